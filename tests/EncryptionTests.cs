/*
 * Covers the password page of frmOptions and the Passwords New and Edit screens. ChangePassword
 * fills the old, new and confirm boxes on tab index 2, presses button1 and returns every message
 * shown, joined by "|". The first change, from an empty old password, sets a password. A later
 * change with the wrong old password must leave reg.dtx byte for byte unchanged, with no reg.tmp
 * left behind.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class EncryptionTests
	{
		static frmOptions PasswordTab()
		{
			frmOptions options = TestApp.Show(new frmOptions());
			options.tabControl1.SelectedIndex = 2;
			return options;
		}

		static string ChangePassword(string oldPassword, string newPassword)
		{
			frmOptions options = PasswordTab();
			TestApp.Type(options, "txtOldPWD", oldPassword);
			TestApp.Type(options, "txtNewPWD", newPassword);
			TestApp.Type(options, "txtConfirm", newPassword);
			string message = string.Join("|", TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Call(options, "button1_Click", options, EventArgs.Empty)));
			TestApp.Close(options);
			return message;
		}

		[Fact]
		public void PasswordIsSetThenChangedOnlyWithTheRightOldPassword()
		{
			TestApp.Reset();
			Assert.Contains("successfully changed", ChangePassword("", "first-password"));
			Assert.Contains("successfully changed", ChangePassword("first-password", "second-password"));
			byte[] before = File.ReadAllBytes(Path.Combine(TestApp.Dir, "reg.dtx"));

			// The old password given here was already replaced by the second change, so this
			// request must be refused.
			Assert.Contains("Old password is wrong", ChangePassword("first-password", "third-password"));
			Assert.Equal(before, File.ReadAllBytes(Path.Combine(TestApp.Dir, "reg.dtx")));
			Assert.False(File.Exists(Path.Combine(TestApp.Dir, "reg.tmp")));
		}

		[Fact]
		public void PasswordRecordIsAddedThenEditedInTheDecryptedDatabase()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			PasswordsNew added = TestApp.Show(new PasswordsNew());
			TestApp.Type(added, "txtDescription", "Mail");
			TestApp.Type(added, "txtPassword", "secret");
			TestApp.Close(added);

			// The column Passsword is queried with the spelling the table uses. A record saved
			// with no user name gets "Unnamed" in Username.
			var rows = TestApp.Rows("select * from Passwords", "ID", "Description", "Username", "Passsword");
			Assert.Single(rows);
			Assert.Equal("1", rows[0]["ID"]);
			Assert.Equal("Unnamed", rows[0]["Username"]);
			Assert.Equal("secret", rows[0]["Passsword"]);

			PasswordsEdit edit = TestApp.Show(new PasswordsEdit("1"));
			Assert.Equal("Mail", TestApp.Get<TextBox>(edit, "txtDescription").Text);
			TestApp.Type(edit, "txtUsername", "me");
			TestApp.Close(edit);
			Assert.Equal("me", TestApp.Rows("select * from Passwords where ID=1", "Username")[0]["Username"]);
		}
	}
}
