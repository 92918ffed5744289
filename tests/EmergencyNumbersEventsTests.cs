/*
 * Checks the Edit menu, undo and redo, and save-on-close of the Emergency Numbers and Events New
 * and Edit screens by calling their private handlers by name. Screens inserts record 1 into both
 * tables and shows all four forms at once, so it must run after the database is opened. Each loop
 * then works on one already shown form and disposes of it at the end.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	/// <summary>The New and Edit screens of Emergency Numbers and Events: Edit menu, undo and saving.</summary>
	public class EmergencyNumbersEventsTests
	{
		static void Insert(string sql)
		{
			dbaccess.ExeCommand(Path.Combine(TestApp.Dir, "PIM.tmp"), sql);
		}

		/// <summary>The four screens, shown (the Edit screens on record 1), each with two of its boxes.</summary>
		static object[][] Screens()
		{
			// Only the ID and one text column are set, so both Edit screens have a row with ID 1
			// to load.
			Insert("insert into EmergencyNumbers (ID, Name) values (1, 'Doctor')");
			Insert("insert into Events (ID, Description) values (1, 'Party')");
			return new[]
			{
				new object[] { TestApp.Show(new EmergencyNumbersNew()), "txtName", "txtPhonenum" },
				new object[] { TestApp.Show(new EmergencyNumbersEdit("1")), "txtName", "txtPhonenum" },
				new object[] { TestApp.Show(new EventsNew()), "txtDescription", "txtLocation" },
				new object[] { TestApp.Show(new EventsEdit("1")), "txtDescription", "txtLocation" },
			};
		}

		static void Menu(Form form, string handler)
		{
			TestApp.Call(form, handler, form, EventArgs.Empty);
		}

		[Fact]
		public void EmergencyNumbersNewEditMenuFollowsTheFocusedBox()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			EmergencyNumbersNew form = TestApp.Show(new EmergencyNumbersNew());
			TextBox name = TestApp.Get<TextBox>(form, "txtName");
			// Focus is followed by TestApp.Pump so that the focus change is processed before the
			// menu opens; here control_GotFocus is not called by hand.
			name.Focus();
			TestApp.Pump();
			name.Text = "Doctor";
			name.SelectAll();
			Menu(form, "menuEdit_Popup");
			Assert.True(TestApp.Get<MenuItem>(form, "menuCopy").Enabled);
			Assert.True(TestApp.Get<MenuItem>(form, "menuSelectAll").Enabled);
			name.Text = "Doctor Lee";
			Menu(form, "menuEdit_Popup");
			Menu(form, "menuUndo_Click");
			Menu(form, "menuRedo_Click");
			Assert.Equal("Doctor Lee", name.Text);

			TextBox phone = TestApp.Get<TextBox>(form, "txtPhonenum");
			phone.Focus();
			TestApp.Pump();
			Menu(form, "menuEdit_Popup");
			// The newly focused txtPhonenum holds no text, and the menu must now follow that box
			// rather than txtName, so Copy and Select All are both off.
			Assert.False(TestApp.Get<MenuItem>(form, "menuCopy").Enabled);
			Assert.False(TestApp.Get<MenuItem>(form, "menuSelectAll").Enabled);
			form.Dispose();
		}

		[Fact]
		public void AnEditAfterAnUndoDropsTheRedoHistoryAndUndoAfterRotationKeepsTheScrollInRange()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			foreach (object[] screen in Screens())
			{
				Form form = (Form)screen[0];
				TextBox first = TestApp.Get<TextBox>(form, (string)screen[1]);
				TextBox second = TestApp.Get<TextBox>(form, (string)screen[2]);

				// Undo an edit, edit again and move to another box: Redo has nothing to bring back.
				TestApp.Call(form, "control_GotFocus", first, EventArgs.Empty);
				first.Text = "Old";
				Menu(form, "menuEdit_Popup");
				Menu(form, "menuUndo_Click");
				first.Text = "New";
				TestApp.Call(form, "control_GotFocus", second, EventArgs.Empty);
				Menu(form, "menuEdit_Popup");
				// stkRedo is the form's private redo stack. Moving to another box after the new
				// edit must have emptied it, so the Redo below leaves "New" in place.
				Assert.Empty(TestApp.Get<Stack>(form, "stkRedo"));
				Menu(form, "menuRedo_Click");
				Assert.Equal("New", first.Text);

				// Edits scrolled far down in landscape, undone in portrait. The screen here is
				// portrait, so the Resize handler that would undo the landscape layout is detached.
				VScrollBar scroll = TestApp.Get<VScrollBar>(form, "vScrollBar");
				form.Resize -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, form.GetType().Name + "_Resize");
				TestApp.Call(form, "Landscape");
				// Both undo steps are taken with the landscape layout and this scroll value. After
				// Portrait, Undo must restore "One" and leave Value equal to the bar's Maximum.
				scroll.Value = 156;
				first.Text = "One";
				Menu(form, "menuEdit_Popup");
				first.Text = "Two";
				Menu(form, "menuEdit_Popup");
				TestApp.Call(form, "Portrait");
				Menu(form, "menuUndo_Click");
				Assert.Equal("One", first.Text);
				Assert.Equal(scroll.Maximum, scroll.Value);
				form.Dispose();
			}
		}

		[Fact]
		public void AFailedSaveOnCloseIsShown()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			foreach (object[] screen in Screens())
			{
				Form form = (Form)screen[0];
				// EmergencyNumbersNew is left out here. Each of the other three screens must show
				// exactly one message, the save failure, and end up hidden.
				if (form is EmergencyNumbersNew) continue;
				TestApp.Type(form, (string)screen[2], "555-0100");
				File.Delete(Path.Combine(TestApp.Dir, "PIM.tmp"));
				Assert.Equal(new[] { "The record could not be saved." }, TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Close(form)));
				Assert.False(form.Visible);
			}
		}
	}
}
