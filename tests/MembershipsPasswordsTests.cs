/*
 * Runs the Memberships and Passwords New and Edit screens through undo and redo across a turn of
 * the screen, the scroll range of a square screen, and a save that fails on close. The helpers
 * call the screens' private handlers by name through TestApp, and each test starts from Reset and
 * a decrypted PIM.tmp with a row of ID 1 that the Edit screens open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class MembershipsPasswordsTests
	{
		/// <summary>
		/// Adds a row that has only ID 1 to the given table in PIM.tmp.
		/// </summary>
		static void AddRow(string table)
		{
			dbaccess.ExeCommand(Path.Combine(TestApp.Dir, "PIM.tmp"), "insert into " + table + " (ID) values (1)");
		}

		static void Key(Form form, Keys key)
		{
			TestApp.Call(form, "frmNew_KeyDown", form, new KeyEventArgs(key));
		}

		static void Menu(Form form, string handler)
		{
			TestApp.Call(form, handler, form, EventArgs.Empty);
		}

		[Fact]
		public void UndoAndRedoFollowRotationScrollingAndNewEdits()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			AddRow("Memberships");
			AddRow("Passwords");
			try
			{
				foreach (Form form in new Form[] { new MembershipsNew(), new MembershipsEdit("1"), new PasswordsNew(), new PasswordsEdit("1") })
					UndoAndRedo(form);
			}
			finally { TestApp.TurnBack(); }
		}

		static void UndoAndRedo(Form form)
		{
			// Memberships and Passwords screens use different boxes for the same checks.
			bool memberships = form is MembershipsNew || form is MembershipsEdit;
			TextBox first = TestApp.Get<TextBox>(form, memberships ? "txtOwner" : "txtDescription");
			TextBox second = TestApp.Get<TextBox>(form, memberships ? "txtState" : "txtUsername");
			VScrollBar bar = TestApp.Get<VScrollBar>(form, "vScrollBar");
			TestApp.Show(form);
			first.Focus();
			TestApp.Pump();
			// Focusing a box must make it the screen's thisControl.
			Assert.Same(first, TestApp.Get<TextBox>(form, "thisControl"));

			Key(form, Keys.Up);
			Assert.Equal(0, bar.Value);

			// Scrolled down in landscape, then turned back to portrait.
			TestApp.Turn(form, 320, 240);
			TestApp.Type(form, "txtNotes", "note");
			first.Text = "A";
			// After undo and redo, back in portrait, the bar is expected at its Maximum.
			for (int i = 0; i < 7; i++) Key(form, Keys.Down);
			Menu(form, "menuEdit_Popup");
			TestApp.Turn(form, 240, 320);
			Assert.Equal("note", TestApp.Get<TextBox>(form, "txtNotes").Text);
			// Undo followed by redo must restore both the text and the scroll position taken in
			// landscape.
			Menu(form, "menuUndo_Click");
			Menu(form, "menuRedo_Click");
			Assert.Equal("A", first.Text);
			Assert.Equal(bar.Maximum, bar.Value);

			// An edit after an undo, then another box takes the focus: the old redo is gone.
			Menu(form, "menuUndo_Click");
			first.Text = "B";
			TestApp.Call(form, "control_GotFocus", second, EventArgs.Empty);
			Menu(form, "menuEdit_Popup");
			// The redo item is not checked for MembershipsNew.
			if (!(form is MembershipsNew)) Assert.False(TestApp.Get<MenuItem>(form, "menuRedo").Enabled);
			form.Dispose();
		}

		[Fact]
		public void MembershipsNotesTakeTheFocusOnASquareScreen()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			AddRow("Memberships");
			try
			{
				foreach (Form form in new Form[] { new MembershipsNew(), new MembershipsEdit("1") })
				{
					TestApp.Show(form);
					TestApp.Call(form, "control_GotFocus", TestApp.Get<TextBox>(form, "txtOwner"), EventArgs.Empty);
					TestApp.Turn(form, 240, 240);
					TestApp.Call(form, "control_GotFocus", TestApp.Get<TextBox>(form, "txtNotes"), EventArgs.Empty);
					VScrollBar bar = TestApp.Get<VScrollBar>(form, "vScrollBar");
					// On the square screen the range tops out at 130, and focusing the notes must
					// scroll within it.
					Assert.Equal(130, bar.Maximum);
					Assert.InRange(bar.Value, 1, 130);
					form.Dispose();
				}
			}
			finally { TestApp.TurnBack(); }
		}

		[Fact]
		public void MembershipsSaveFailureOnCloseIsReported()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			AddRow("Memberships");
			Form[] forms = { TestApp.Show(new MembershipsNew()), TestApp.Show(new MembershipsEdit("1")) };
			// The screens are shown while PIM.tmp exists and the file is deleted only afterwards,
			// so the failure comes from the save on close.
			File.Delete(Path.Combine(TestApp.Dir, "PIM.tmp"));
			foreach (Form form in forms)
			{
				TestApp.Type(form, "txtOwner", "Ann");
				Assert.Equal(new[] { "The record could not be saved." }, TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Close(form)));
			}
		}
	}
}
