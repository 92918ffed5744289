/*
 * Changes two options in the window that the main window's Options menu opens, then checks that
 * closing it writes them to the XML settings and that reopening shows them.
 */
using System;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class OptionsTests
	{
		[Fact]
		public void OptionsChangedThroughTheMainWindowAreKept()
		{
			TestApp.Reset();
			frmMain main = TestApp.Show(new frmMain());
			TestApp.Call(main, "menuOptions_Click", main, EventArgs.Empty);
			frmOptions options = TestApp.OpenForm<frmOptions>();
			TestApp.Get<ComboBox>(options, "cmbAccounts").Text = "Owner";
			// The check below expects this box to be stored under the setting EncryptCheckDelete.
			TestApp.Get<CheckBox>(options, "ckbConfirmDelete").Checked = false;
			TestApp.Close(options);

			Assert.Equal("Owner", Global.GetSetting(Global.GetXMLFileName(), "Accounts"));
			Assert.Equal("False", Global.GetSetting(Global.GetXMLFileName(), "EncryptCheckDelete"));
			TestApp.Call(main, "menuOptions_Click", main, EventArgs.Empty);
			options = TestApp.OpenForm<frmOptions>();
			Assert.Equal("Owner", TestApp.Get<ComboBox>(options, "cmbAccounts").Text);
			Assert.False(TestApp.Get<CheckBox>(options, "ckbConfirmDelete").Checked);
			TestApp.Close(options);
			TestApp.Close(main);
		}
	}
}
