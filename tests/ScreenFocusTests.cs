/*
 * Checks that the notes box of four Edit screens, on their second tab, and the owner name box of
 * the Register screen can take the focus at the default screen size. Each Edit screen opens a row
 * with ID 1, added to its table through a recordset beforehand.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	/// <summary>The screens on the device's 240x320 screen, where the README runs them.</summary>
	public class ScreenFocusTests
	{
		static void AssertTakesTheFocus(TextBox box)
		{
			box.Focus();
			// The message loop processes the focus change before Focused is read.
			TestApp.Pump();
			Assert.True(box.Focused);
		}

		[Fact]
		public void NotesOfTheModifyScreensAndOwnerNameOfAboutTakeTheFocus()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			foreach (string table in new[] { "Events", "HealthInsurance", "InsurancePolicy", "Memberships" })
				using (InTheHand.AdoceNet.Recordset rs = dbaccess.QueryTheRecords(Path.Combine(TestApp.Dir, "PIM.tmp"), "select * from " + table))
				{
					rs.AddNew();
					rs.Fields["ID"].Value = 1;
					rs.Update();
				}
			foreach (Form form in new Form[] { new EventsEdit("1"), new HealthInsuranceEdit("1"), new InsurancePolicyEdit("1"), new MembershipsEdit("1") })
			{
				TestApp.Show(form);
				TestApp.Get<TabControl>(form, "tabControl").SelectedIndex = 1;
				AssertTakesTheFocus(TestApp.Get<TextBox>(form, "txtNotes"));
				form.Dispose();
			}

			frmMain main = TestApp.Show(new frmMain());
			TestApp.Call(main, "menuAbout_Click", main, EventArgs.Empty);
			AssertTakesTheFocus(TestApp.Get<TextBox>(TestApp.OpenForm<Register>(), "txtOwnerName"));
			main.Dispose();
		}
	}
}
