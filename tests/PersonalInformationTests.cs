/*
 * Tests the Accounts list reached by logging in: which records it shows, how search, letter
 * buttons and column clicks narrow and order it, delete confirmation, each category's New, View
 * and Edit screens, and every default sort. Store writes a password and Accounts rows into an
 * encrypted pim.dtx and removes PIM.tmp. Login then opens the Login screen from the main window's
 * menu and clicks its button, and Shown reads the list after the message loop has run. Several
 * tests check that PIM.tmp is gone once the list closes or the login fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CaldeFen;
using CaldeFen.AES;
using InTheHand.AdoceNet;
using Xunit;

namespace CaldeFen.Tests
{
	public class PersonalInformationTests
	{
		const string Password = "password1";

		/// <summary>A password, and Accounts records with these banks stored in pim.dtx.</summary>
		static void Store(params string[] banks)
		{
			TestApp.Reset();
			Program.SaveRegistration("PWD", Password);
			TestApp.OpenPim();
			using (Recordset rs = dbaccess.QueryTheRecords(Path.Combine(TestApp.Dir, "PIM.tmp"), "select * from Accounts"))
				for (int i = 0; i < banks.Length; i++)
				{
					rs.AddNew();
					// IDs run from 1 in the order given, so the stored order can differ from the
					// list's sorted order.
					rs.Fields["ID"].Value = i + 1;
					rs.Fields["Bank"].Value = banks[i];
					rs.Update();
				}
			// Encrypted with the same key and 256-bit AES that TestApp.OpenPim decrypts with;
			// PIM.tmp is then deleted so that only pim.dtx holds the records, as before a login.
			new EncodeAndDecodeFile(Path.Combine(TestApp.Dir, "PIM.tmp"), Path.Combine(TestApp.Dir, "pim.dtx"), "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256).EncryptEx(1024);
			File.Delete(Path.Combine(TestApp.Dir, "PIM.tmp"));
		}

		/// <summary>Opens Accounts from the main window's menu and logs in; returns the messages shown.</summary>
		static List<string> Login(string password)
		{
			// Reuses a main window left open by an earlier login instead of showing a second one.
			frmMain main = TestApp.OpenForm<frmMain>() ?? TestApp.Show(new frmMain());
			MenuItem menuPersonal = TestApp.Get<MenuItem>(main, "menuPersonal");
			menuPersonal.MenuItems[0].PerformClick();
			Login login = TestApp.OpenForm<Login>();
			TestApp.Type(login, "textBox1", password);
			// Message boxes that the click opens are answered OK, and their texts are returned.
			return TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Call(login, "button1_Click", login, EventArgs.Empty));
		}

		static List<string> Shown(Accounts accounts)
		{
			// The list is read only after pending messages have run, so it reflects the latest
			// change.
			TestApp.Pump();
			List<string> banks = new List<string>();
			foreach (ListViewItem item in TestApp.Get<ListView>(accounts, "lvShow").Items) banks.Add(item.Text);
			return banks;
		}

		[Fact]
		public void LoginListsTheStoredRecordsAndClosingKeepsThemEncrypted()
		{
			Store("Beta", "Alpha");
			Login(Password);
			Accounts accounts = TestApp.OpenForm<Accounts>();
			// Stored as Beta then Alpha, the banks are listed in alphabetical order.
			Assert.Equal(new[] { "Alpha", "Beta" }, Shown(accounts));
			TestApp.Close(accounts);
			Assert.False(File.Exists(Path.Combine(TestApp.Dir, "PIM.tmp")));

			Login(Password);
			Assert.Equal(new[] { "Alpha", "Beta" }, Shown(TestApp.OpenForm<Accounts>()));
		}

		[Fact]
		public void LoginReadsARegistrationFileOfOver4096Bytes()
		{
			Store("Alpha");
			// A 5000-character value makes the registration file larger than 4096 bytes, and the
			// temporary reg.tmp must be gone after the login.
			Program.SaveRegistration("OwerName", new string('A', 5000));
			Login(Password);
			Assert.Equal(new[] { "Alpha" }, Shown(TestApp.OpenForm<Accounts>()));
			Assert.False(File.Exists(Path.Combine(TestApp.Dir, "reg.tmp")));
		}

		[Fact]
		public void LoginWithoutThePasswordOpensNoRecords()
		{
			TestApp.Reset();
			TestApp.Show(new frmMain());
			TestApp.Get<MenuItem>(TestApp.OpenForm<frmMain>(), "menuPersonal").MenuItems[0].PerformClick();
			TestApp.Pump();
			Assert.Null(TestApp.OpenForm<Login>());
			// Without a stored password no Login screen opens; the options screen opens on its
			// third tab instead.
			Assert.Equal(2, TestApp.OpenForm<frmOptions>().tabControl1.SelectedIndex);

			Store("Alpha");
			Assert.Contains("Password must be at least 8 characters long", string.Join("|", Login("wrong-password")));
			Assert.Null(TestApp.OpenForm<Accounts>());
			Assert.False(File.Exists(Path.Combine(TestApp.Dir, "PIM.tmp")));
		}

		[Fact]
		public void SearchLettersAndColumnSortNarrowAndOrderTheList()
		{
			Store("Bravo", "Alpha", "Beta", "Charlie", "Delta");
			Login(Password);
			Accounts accounts = TestApp.OpenForm<Accounts>();
			TestApp.Type(accounts, "txtFindBy", "B");
			// Typing B narrows the five banks to Beta and Bravo, in sorted order.
			Assert.Equal(new[] { "Beta", "Bravo" }, Shown(accounts));

			TestApp.Get<Button>(accounts, "btnAlphabe2").PerformClick();
			Assert.Equal(new[] { "Charlie", "Delta" }, Shown(accounts));
			// The first click on column 0 keeps the ascending order, and the second click reverses
			// it.
			TestApp.Call(accounts, "lvShow_ColumnClick", accounts, new ColumnClickEventArgs(0));
			Assert.Equal(new[] { "Charlie", "Delta" }, Shown(accounts));
			TestApp.Call(accounts, "lvShow_ColumnClick", accounts, new ColumnClickEventArgs(0));
			Assert.Equal(new[] { "Delta", "Charlie" }, Shown(accounts));

			TestApp.Get<Button>(accounts, "btnAlphabe10").PerformClick();
			Assert.Equal(5, Shown(accounts).Count);
		}

		[Fact]
		public void DeleteAsksFirstOnlyWhenTheOptionSaysSo()
		{
			Store("Alpha", "Beta");
			Login(Password);
			Accounts accounts = TestApp.OpenForm<Accounts>();
			ListView list = TestApp.Get<ListView>(accounts, "lvShow");
			list.Items[0].Selected = true;
			Assert.Contains("Are you sure", string.Join("|", TestApp.AnsweringMessageBoxes(DialogResult.No, () => TestApp.Call(accounts, "menuDelete_Click", accounts, EventArgs.Empty))));
			Assert.Equal(new[] { "Alpha", "Beta" }, Shown(accounts));
			list.Items[0].Selected = true;
			// Answering Yes deletes the selected first row, Alpha.
			TestApp.AnsweringMessageBoxes(DialogResult.Yes, () => TestApp.Call(accounts, "menuDelete_Click", accounts, EventArgs.Empty));
			Assert.Equal(new[] { "Beta" }, Shown(accounts));

			// With PIMCheckDelete off no message box opens, so the No answer is never used and
			// Beta is deleted.
			Global.SaveSetting(Global.GetXMLFileName(), "PIMCheckDelete", "False");
			list.Items[0].Selected = true;
			Assert.Empty(TestApp.AnsweringMessageBoxes(DialogResult.No, () => TestApp.Call(accounts, "menuDelete_Click", accounts, EventArgs.Empty)));
			Assert.Empty(Shown(accounts));
		}

		[Fact]
		public void EveryCategoryOpensItsOwnScreensAndTheListFollowsThem()
		{
			Store();
			Login(Password);
			Accounts accounts = TestApp.OpenForm<Accounts>();
			ComboBox navigation = TestApp.Get<ComboBox>(accounts, "cmbNavigation");
			for (int i = 0; i < navigation.Items.Count; i++)
			{
				navigation.SelectedIndex = i;
				// The category name without spaces serves as both the table name and the prefix of
				// its screens' type names, followed by New, View or Edit.
				string category = ((string)navigation.Items[i]).Replace(" ", "");
				using (Recordset rs = dbaccess.QueryTheRecords(Path.Combine(TestApp.Dir, "PIM.tmp"), "select * from " + category))
				{
					rs.AddNew();
					rs.Fields["ID"].Value = 1;
					// The field named by the screen's strFindByWho is filled, yet the list stays
					// empty until a New screen closes.
					rs.Fields[TestApp.Get<string>(accounts, "strFindByWho")].Value = category;
					rs.Update();
				}
				Assert.Empty(Shown(accounts));
				TestApp.Call(accounts, "toolBar1_ButtonClick", accounts, new ToolBarButtonClickEventArgs(TestApp.Get<ToolBarButton>(accounts, "tbNew")));
				TestApp.Close(TestApp.OpenForms().Find(f => f.Visible && f.GetType().Name == category + "New"));
				// Closing the New screen refreshes the list, which must now hold exactly one row.
				Assert.Single(Shown(accounts));
				foreach (string[] button in new[] { new[] { "tbView", "View" }, new[] { "tbEdit", "Edit" } })
				{
					TestApp.Get<ListView>(accounts, "lvShow").Items[0].Selected = true;
					TestApp.Call(accounts, "toolBar1_ButtonClick", accounts, new ToolBarButtonClickEventArgs(TestApp.Get<ToolBarButton>(accounts, button[0])));
					Form screen = TestApp.OpenForms().Find(f => f.Visible && f.GetType().Name == category + button[1]);
					Assert.NotNull(screen);
					TestApp.Close(screen);
				}
			}
		}

		[Fact]
		public void AModifiedRecordShowsInTheListOnceItsScreenCloses()
		{
			Store("Alpha", "Beta");
			Login(Password);
			Accounts accounts = TestApp.OpenForm<Accounts>();
			ListView list = TestApp.Get<ListView>(accounts, "lvShow");
			list.Items[0].Selected = true;
			TestApp.Call(accounts, "toolBar1_ButtonClick", accounts, new ToolBarButtonClickEventArgs(TestApp.Get<ToolBarButton>(accounts, "tbEdit")));
			AccountsEdit edit = TestApp.OpenForm<AccountsEdit>();
			TestApp.Type(edit, "txtBank", "Gamma");
			TestApp.Close(edit);
			// Alpha, renamed Gamma, is listed after Beta once the edit screen closes.
			Assert.Equal(new[] { "Beta", "Gamma" }, Shown(accounts));

			list.Items[1].Selected = true;
			TestApp.Call(accounts, "toolBar1_ButtonClick", accounts, new ToolBarButtonClickEventArgs(TestApp.Get<ToolBarButton>(accounts, "tbView")));
			Assert.Equal("Gamma", TestApp.Get<TextBox>(TestApp.OpenForm<AccountsView>(), "txtBank").Text);
		}

		[Fact]
		public void EveryDefaultSortThatOptionsOffersOrdersTheList()
		{
			Store();
			// Store removed PIM.tmp, so it is decrypted again for the screens built below.
			TestApp.OpenPim();
			frmOptions options = new frmOptions();
			// An Accounts screen is built only to read the category list; each category's default
			// sorts come from its combo box on the options screen, and Emergency Numbers uses
			// cmbEmergency.
			foreach (string category in TestApp.Get<ComboBox>(new Accounts("Accounts"), "cmbNavigation").Items)
				foreach (string item in TestApp.Get<ComboBox>(options, category == "Emergency Numbers" ? "cmbEmergency" : "cmb" + category.Replace(" ", "")).Items)
				{
					Global.SaveSetting(Global.GetXMLFileName(), category.Replace(" ", ""), item);
					Accounts accounts = new Accounts(category);
					// Each default sort is saved, loaded and searched, and the test passes as long
					// as none of them throws.
					TestApp.Call(accounts, "Accounts_Load", null, null);
					TestApp.Type(accounts, "txtFindBy", "x");
					accounts.Dispose();
				}
		}
	}
}
