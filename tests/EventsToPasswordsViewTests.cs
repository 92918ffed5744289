/*
 * Opens each View screen of Events, Health Insurance, Insurance Policy, Memberships and Passwords
 * on a record 7. Every listed column of that record, plus Notes, holds its name followed by "
 * value". Each box is found from the label beside it and must show that column read-only. Every
 * box is then overwritten with "changed", and closing the screen must leave the stored row as it
 * was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class EventsToPasswordsViewTests
	{
		/// <summary>All controls of a screen, nested ones included.</summary>
		static IEnumerable<Control> All(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandchild in All(child)) yield return grandchild;
			}
		}

		// Each field is "label text=column"; the box beside a label (same panel, nearest Top) must
		// show that column. Notes has its own box, txtNotes.
		[Theory]
		[InlineData("EventsView", "Events", "Description:=Description|Begin date:=Begindate|End date:=Enddate|Location:=Location|Info Phone :=InfoPhonenum")]
		[InlineData("HealthInsuranceView", "HealthInsurance", "Health plan:=Healthplan|Info phone:=Infophone|Member num:=Membernum|Medical Group:=MedicalGroup|Phone Group:=PhoneGroup|Visit co-pay:=Visitcopay|Drugs co-pay:=Drugscopay|ER co-pay:=ERcppay|Pharmacies:=Pharmacies")]
		[InlineData("InsurancePolicyView", "InsurancePolicy", "Type:=Type|Insured:=Insured|Policy num:=Policynum|Agent:=Agent|Agent phone:=Agentphone|Valid since:=Valabilsince|Expires on:=Expireson|Emergency num:=Emergencynum|Deductible:=Deductible|Total cost:=Totalcost|Payment type:=Paymenttype|Covered:=Covered|Not Covered:=NotCovered")]
		[InlineData("MembershipsView", "Memberships", "Organization:=Organization|Owner:=Owner|Member ID:=MemberID|Since:=Membersince|Expires on:=Expireson|Phone num:=Phonenum|Fee:=Fee")]
		[InlineData("PasswordsView", "Passwords", "Description:=Description|User name:=Username|Passsword:=Passsword|Access:=Access")]
		public void StoredRecordIsShownUnderItsLabelsAndLeftUnchanged(string view, string table, string fields)
		{
			TestApp.Reset();
			TestApp.OpenPim();
			// Each pair is label text then column name: "Member ID:=MemberID" gives { "Member
			// ID:", "MemberID" }.
			string[][] pairs = fields.Split('|').Select(f => f.Split('=')).ToArray();
			string[] columns = pairs.Select(p => p[1]).Concat(new[] { "Notes" }).ToArray();
			using (InTheHand.AdoceNet.Recordset rs = dbaccess.QueryTheRecords(Path.Combine(TestApp.Dir, "PIM.tmp"), "select * from " + table))
			{
				rs.AddNew();
				rs.Fields["ID"].Value = 7;
				foreach (string column in columns) rs.Fields[column].Value = column + " value";
				rs.Update();
			}

			// The View type is looked up by name in the assembly that holds Global, and its
			// constructor gets the ID as the string "7".
			Form form = TestApp.Show((Form)Activator.CreateInstance(typeof(Global).Assembly.GetType("CaldeFen." + view), "7"));
			List<Control> controls = All(form).ToList();
			foreach (string[] pair in pairs)
			{
				Label label = controls.OfType<Label>().Single(l => l.Text == pair[0]);
				// Among the TextBoxes in the label's own parent, the one whose Top is closest to
				// the label's Top is taken. On a tie, the stable OrderBy keeps the one that comes
				// first in the Controls collection.
				TextBox box = label.Parent.Controls.OfType<TextBox>().OrderBy(t => Math.Abs(t.Top - label.Top)).First();
				Assert.Equal(pair[1] + " value", box.Text);
				Assert.True(box.ReadOnly, pair[0]);
				// Each box is given new text so that, if closing the screen saved it, the row
				// check below would fail.
				box.Text = "changed";
			}
			TextBox notes = TestApp.Get<TextBox>(form, "txtNotes");
			Assert.Equal("Notes value", notes.Text);
			Assert.True(notes.ReadOnly);
			notes.Text = "changed";
			TestApp.Close(form);

			// Single() also fails if closing the screen added another row with ID 7.
			foreach (KeyValuePair<string, string> field in TestApp.Rows("select * from " + table + " where ID=7", columns).Single())
				Assert.Equal(field.Key + " value", field.Value);
		}
	}
}
