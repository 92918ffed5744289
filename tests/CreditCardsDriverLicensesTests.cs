/*
 * Runs the same undo, redo and save-on-close checks over the New and Edit screens of Accounts,
 * Credit Cards, Driver Licenses, Birthdays and Contacts. Each test collects the names of the
 * screens that fail, so one assertion reports them all. Screens builds fresh forms on each call.
 * The Edit screens load record 1, which OpenPimWithRecords inserts with only its ID set, so the
 * database must be open before Screens is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class CreditCardsDriverLicensesTests
	{
		/// <summary>Opens PIM.tmp with a record 1 in each table that the Edit screens below open.</summary>
		static void OpenPimWithRecords()
		{
			TestApp.OpenPim();
			foreach (string table in new[] { "Accounts", "CreditCards", "DriverLicenses", "Birthdays", "Contacts" })
				dbaccess.ExeCommand(Path.Combine(TestApp.Dir, "PIM.tmp"), "insert into " + table + " (ID) values (1)");
		}

		/// <summary>The New and Edit screens, each with two of its boxes; the Accounts screens keep no scroll position in their undo steps.</summary>
		static Tuple<Form, string, string>[] Screens()
		{
			return new[]
			{
				Tuple.Create((Form)new AccountsNew(), "txtBank", "txtOwner"),
				Tuple.Create((Form)new AccountsEdit("1"), "txtBank", "txtOwner"),
				Tuple.Create((Form)new CreditCardsNew(), "txtBank", "txtType"),
				Tuple.Create((Form)new CreditCardsEdit("1"), "txtBank", "txtType"),
				Tuple.Create((Form)new DriverLicensesNew(), "txtOwner", "txtLicense"),
				Tuple.Create((Form)new DriverLicensesEdit("1"), "txtOwner", "txtLicense"),
				Tuple.Create((Form)new BirthdaysNew(), "txtName", "txtGiftidea"),
				Tuple.Create((Form)new BirthdaysEdit("1"), "txtName", "txtGiftidea"),
				Tuple.Create((Form)new ContactsNew(), "txtName", "txtJobtitle"),
				Tuple.Create((Form)new ContactsEdit("1"), "txtName", "txtJobtitle"),
			};
		}

		/// <summary>
		/// Setting Text, then calling control_GotFocus for another box and menuEdit_Popup, is the
		/// sequence these tests use to turn an edit into an undo step before Undo or Redo runs.
		/// </summary>
		static void EditThenMoveOn(Form form, TextBox box, string text, TextBox next)
		{
			box.Text = text;
			TestApp.Call(form, "control_GotFocus", next, EventArgs.Empty);
			TestApp.Call(form, "menuEdit_Popup", form, EventArgs.Empty);
		}

		[Fact]
		public void AnEditAfterUndoDropsTheRedoHistory()
		{
			TestApp.Reset();
			OpenPimWithRecords();
			List<string> stale = new List<string>();
			foreach (var screen in Screens())
			{
				Form form = TestApp.Show(screen.Item1);
				TextBox first = TestApp.Get<TextBox>(form, screen.Item2), second = TestApp.Get<TextBox>(form, screen.Item3);
				EditThenMoveOn(form, first, "Old", second);
				TestApp.Call(form, "menuUndo_Click", form, EventArgs.Empty);
				EditThenMoveOn(form, first, "New", second);
				TestApp.Call(form, "menuRedo_Click", form, EventArgs.Empty);
				// After an Undo and a fresh edit, a Redo that still replayed the older step would
				// change the text away from "New", and that screen is recorded as stale.
				if (first.Text != "New") stale.Add(form.GetType().Name);
				form.Dispose();
			}
			Assert.Empty(stale);
		}

		[Fact]
		public void UndoAndRedoAfterTurningToPortraitKeepTheScrollBarInRange()
		{
			TestApp.Reset();
			OpenPimWithRecords();
			List<string> failed = new List<string>();
			// Skip(2) drops AccountsNew and AccountsEdit, the first two entries, so only screens
			// with a scroll bar to restore are checked.
			foreach (var screen in Screens().Skip(2))
			{
				Form form = TestApp.Show(screen.Item1);
				TextBox first = TestApp.Get<TextBox>(form, screen.Item2);
				VScrollBar bar = TestApp.Get<VScrollBar>(form, "vScrollBar");
				// The test screen stays portrait: the Resize that Landscape raises would lay the form out in portrait again.
				form.Resize -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, form.GetType().GetMethod(form.GetType().Name + "_Resize", BindingFlags.Instance | BindingFlags.NonPublic));
				TestApp.Call(form, "Landscape");
				TestApp.Call(form, "control_GotFocus", first, EventArgs.Empty);
				// Both undo steps are taken with the bar at its landscape Maximum. After Portrait,
				// undo and redo are expected to leave the text at "New" and Value equal to the
				// bar's current Maximum.
				bar.Value = bar.Maximum;
				EditThenMoveOn(form, first, "Old", first);
				EditThenMoveOn(form, first, "New", first);
				TestApp.Call(form, "Portrait");
				// A handler that throws reaches here wrapped in TargetInvocationException by the
				// reflective call, and that screen counts as a failure instead of ending the loop.
				try
				{
					TestApp.Call(form, "menuUndo_Click", form, EventArgs.Empty);
					TestApp.Call(form, "menuRedo_Click", form, EventArgs.Empty);
					if (first.Text != "New" || bar.Value != bar.Maximum) failed.Add(form.GetType().Name);
				}
				catch (TargetInvocationException) { failed.Add(form.GetType().Name); }
				form.Dispose();
			}
			Assert.Empty(failed);
		}

		[Fact]
		public void ARecordThatCannotBeSavedOnCloseIsReported()
		{
			TestApp.Reset();
			List<string> silent = new List<string>();
			foreach (var screen in Screens())
			{
				// The database is opened again for each screen, because the previous pass deleted
				// PIM.tmp.
				OpenPimWithRecords();
				Form form = TestApp.Show(screen.Item1);
				TestApp.Type(form, screen.Item2, "Lost");
				// Deleting PIM.tmp while the screen is open makes its save on close fail. The
				// screen must then show the expected message, which AnsweringMessageBoxes returns
				// while answering OK.
				File.Delete(Path.Combine(TestApp.Dir, "PIM.tmp"));
				if (!TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Close(form)).Contains("The record could not be saved.")) silent.Add(form.GetType().Name);
			}
			Assert.Empty(silent);
		}
	}
}
