/*
 * Drives the AccountsNew, AccountsEdit and EmergencyNumbersEdit windows through TestApp against
 * the PIM.tmp database in TestApp.Dir. Each test resets and opens the database, seeds rows with
 * plain SQL, types into named controls and closes the window, then reads the table back. The tests
 * expect the save to happen when the window closes.
 */
using System.IO;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class AccountsNewEmergencyEditTests
	{
		/// <summary>
		/// Runs the statement through dbaccess.ExeCommand on PIM.tmp, the same path the screens
		/// use.
		/// </summary>
		static void Insert(string sql)
		{
			dbaccess.ExeCommand(Path.Combine(TestApp.Dir, "PIM.tmp"), sql);
		}

		[Fact]
		public void AccountsNewAddsTheTypedRecordWithTheNextId()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			// With 4 as the highest ID, the new record is expected at 5, which is one more than
			// the maximum.
			Insert("insert into Accounts (ID, Bank) values (4, 'Old bank')");
			AccountsNew added = TestApp.Show(new AccountsNew());
			TestApp.Type(added, "txtBank", "First Bank");
			TestApp.Type(added, "cmbType", "Saving");
			TestApp.Type(added, "txtOwner", "Ann Lee");
			TestApp.Type(added, "txtAccountsNum", "12-345");
			TestApp.Type(added, "txtPinNum", "9876");
			TestApp.Type(added, "txtCustomerser", "555-0100");
			TestApp.Type(added, "txtNotes", "joint account");
			TestApp.Close(added);

			var rows = TestApp.Rows("select * from Accounts where ID=5", "Bank", "Type", "Owner", "AccountNumber", "PinNumber", "Customerservice", "Notes");
			Assert.Single(rows);
			Assert.Equal("First Bank", rows[0]["Bank"]);
			Assert.Equal("Saving", rows[0]["Type"]);
			Assert.Equal("Ann Lee", rows[0]["Owner"]);
			Assert.Equal("12-345", rows[0]["AccountNumber"]);
			Assert.Equal("9876", rows[0]["PinNumber"]);
			Assert.Equal("555-0100", rows[0]["Customerservice"]);
			Assert.Equal("joint account", rows[0]["Notes"]);
			// Two rows in all shows that exactly one record was added and the seeded one was kept.
			Assert.Equal(2, TestApp.Rows("select * from Accounts", "ID").Count);
		}

		[Fact]
		public void EmptyAccountsNewAddsNothing()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			// Closing without typing anything must leave Accounts empty.
			TestApp.Close(TestApp.Show(new AccountsNew()));
			Assert.Empty(TestApp.Rows("select * from Accounts", "ID"));
		}

		[Fact]
		public void AccountsEditSavesTheChangeUnderTheRecordsOwnId()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			// A second row is seeded so the test can show that the edit touches only ID 3, keeps
			// its ID and adds no row.
			Insert("insert into Accounts (ID, Bank) values (3, 'Old bank')");
			Insert("insert into Accounts (ID, Bank) values (4, 'Other bank')");
			AccountsEdit edit = TestApp.Show(new AccountsEdit("3"));
			TestApp.Type(edit, "txtBank", "New bank");
			TestApp.Close(edit);

			var rows = TestApp.Rows("select * from Accounts order by ID", "ID", "Bank");
			Assert.Equal(new[] { "3", "4" }, new[] { rows[0]["ID"], rows[1]["ID"] });
			Assert.Equal(new[] { "New bank", "Other bank" }, new[] { rows[0]["Bank"], rows[1]["Bank"] });
		}

		[Fact]
		public void EmergencyNumbersEditShowsTheStoredRecordAndSavesTheChange()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			Insert("insert into EmergencyNumbers (ID, Name, Phonenum, Notes) values (3, 'Doctor', '555-0100', 'night line')");
			Insert("insert into EmergencyNumbers (ID, Name, Phonenum, Notes) values (4, 'Police', '110', '')");
			EmergencyNumbersEdit edit = TestApp.Show(new EmergencyNumbersEdit("3"));
			// The edit window is expected to load the stored values as soon as it is shown.
			Assert.Equal("Doctor", TestApp.Get<TextBox>(edit, "txtName").Text);
			Assert.Equal("555-0100", TestApp.Get<TextBox>(edit, "txtPhonenum").Text);
			Assert.Equal("night line", TestApp.Get<TextBox>(edit, "txtNotes").Text);
			TestApp.Type(edit, "txtPhonenum", "555-0199");
			TestApp.Close(edit);

			var rows = TestApp.Rows("select * from EmergencyNumbers order by ID", "ID", "Name", "Phonenum", "Notes");
			Assert.Equal(2, rows.Count);
			// Fields that were not typed keep their stored values, and only Phonenum changes; row
			// 4 stays as seeded.
			Assert.Equal(new[] { "3", "Doctor", "555-0199", "night line" }, new[] { rows[0]["ID"], rows[0]["Name"], rows[0]["Phonenum"], rows[0]["Notes"] });
			Assert.Equal("110", rows[1]["Phonenum"]);
		}
	}
}
