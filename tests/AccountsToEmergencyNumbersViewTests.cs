/*
 * Checks each record View screen against a record with ID 2 that the test writes straight into
 * PIM.tmp. Every text box on the screen, nested ones included, must be read-only. Each column's
 * marker value must appear in some box. Closing the screen must leave the stored row as it was.
 * Each column is filled with "v" plus its name, so AccountNumber holds "vAccountNumber".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CaldeFen;
using InTheHand.AdoceNet;
using Xunit;

namespace CaldeFen.Tests
{
	public class AccountsToEmergencyNumbersViewTests
	{
		[Theory]
		[InlineData(typeof(AccountsView), "Accounts", "Bank Type Owner AccountNumber PinNumber Customerservice Notes")]
		[InlineData(typeof(BirthdaysView), "Birthdays", "Name Birthday Giftidea Notes")]
		[InlineData(typeof(ContactsView), "Contacts", "Name Jobtitle Department Company Worktel Workfax Workaddr Email Mobiletel Webpage Officeloc Hometel Categories Otheraddr Pager Cartel Homefax Work2tel Home2tel Ratiotel Email2 Email3 Assistant Assistanttel Birthday Anniversary Spouse Children Notes")]
		[InlineData(typeof(CreditCardsView), "CreditCards", "Type Bank Cardnum Validdate Ownername Servicephone Notes")]
		[InlineData(typeof(DriverLicensesView), "DriverLicenses", "Owner License State Country Since Expireson Issuer Infophonenum Notes")]
		[InlineData(typeof(EmergencyNumbersView), "EmergencyNumbers", "Name Phonenum Notes")]
		public void StoredRecordIsShownReadOnlyAndLeftUnchanged(Type screen, string table, string columns)
		{
			TestApp.Reset();
			TestApp.OpenPim();
			string[] fields = columns.Split(' ');
			// The row goes in through a Recordset on the table itself rather than through a New
			// screen, so the View screen is the only form that touches it before the check.
			using (Recordset rs = dbaccess.QueryTheRecords(Path.Combine(TestApp.Dir, "PIM.tmp"), "select * from " + table))
			{
				rs.AddNew();
				rs.Fields["ID"].Value = 2;
				foreach (string field in fields) rs.Fields[field].Value = "v" + field;
				rs.Update();
			}

			// The screen's constructor takes the record ID as a string, "2", which matches the ID
			// written above.
			Form view = TestApp.Show((Form)Activator.CreateInstance(screen, "2"));
			List<string> shown = new List<string>();
			foreach (TextBox box in Boxes(view))
			{
				Assert.True(box.ReadOnly, "a text box of " + screen.Name + " is editable");
				shown.Add(box.Text);
			}
			foreach (string field in fields) Assert.Contains("v" + field, shown);
			TestApp.Close(view);

			var rows = TestApp.Rows("select * from " + table, fields);
			Assert.Single(rows);
			foreach (string field in fields) Assert.Equal("v" + field, rows[0][field]);
		}

		/// <summary>
		/// Walks the control tree depth first. It yields a child that is a TextBox and then still
		/// searches inside that child, so boxes inside panels are found too.
		/// </summary>
		static IEnumerable<TextBox> Boxes(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				if (child is TextBox) yield return (TextBox)child;
				foreach (TextBox box in Boxes(child)) yield return box;
			}
		}
	}
}
