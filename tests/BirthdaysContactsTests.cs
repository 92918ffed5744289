/*
 * Drives the New and Edit screens of Birthdays and Contacts through their txt boxes and checks
 * what reaches the database. It also checks the long-press menu of InsurancePolicyNew. AddThenEdit
 * adds records, reads them back, then edits record 1. Undo and redo are reached by calling the
 * private handlers control_GotFocus and menuEdit_Popup, then menuUndo_Click or menuRedo_Click, in
 * that order.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class BirthdaysContactsTests
	{
		/// <summary>The text fields of a snapshot struct: the table's columns and the screen's txt boxes.</summary>
		static string[] Fields(Type snapshot)
		{
			return snapshot.GetFields().Where(f => f.FieldType == typeof(string)).Select(f => f.Name).ToArray();
		}

		static void Fill(Form form, string[] fields, string suffix)
		{
			foreach (string field in fields) TestApp.Type(form, "txt" + field, field + suffix);
		}

		static void AssertRow(string table, int id, string[] fields, string suffix)
		{
			var row = TestApp.Rows("select * from " + table + " where ID=" + id, fields).Single();
			foreach (string field in fields) Assert.Equal(field + suffix, row[field]);
		}

		static void AddThenEdit(string table, Type snapshot, Func<Form> newForm, Func<string, Form> editForm)
		{
			TestApp.Reset();
			TestApp.OpenPim();
			string[] fields = Fields(snapshot);
			Form added = TestApp.Show(newForm());
			Fill(added, fields, " one");
			TestApp.Close(added);
			// A New screen closed with nothing typed must add no row, since the ID check below
			// expects exactly 1 and 2.
			TestApp.Close(TestApp.Show(newForm()));
			Form second = TestApp.Show(newForm());
			// A record with Notes but no Name must still be saved, and it gets the Name "Unnamed",
			// as row 2 is checked for below.
			TestApp.Type(second, "txtNotes", "no name");
			TestApp.Close(second);

			var rows = TestApp.Rows("select * from " + table + " order by ID", "ID", "Name");
			Assert.Equal(new[] { "1", "2" }, rows.Select(r => r["ID"]));
			Assert.Equal("Unnamed", rows[1]["Name"]);
			AssertRow(table, 1, fields, " one");

			Form edit = TestApp.Show(editForm("1"));
			// The Edit screen must load every field of record 1 before the second fill overwrites
			// them. The last check then shows that editing record 1 left record 2's Notes alone.
			foreach (string field in fields) Assert.Equal(field + " one", TestApp.Get<TextBox>(edit, "txt" + field).Text);
			Fill(edit, fields, " two");
			TestApp.Close(edit);
			AssertRow(table, 1, fields, " two");
			Assert.Equal("no name", TestApp.Rows("select * from " + table + " where ID=2", "Notes")[0]["Notes"]);
		}

		[Fact]
		public void BirthdayIsAddedWithEveryFieldAndTheNextIdThenEdited()
		{
			AddThenEdit("Birthdays", typeof(SnapShotBirthdays), () => new BirthdaysNew(), id => new BirthdaysEdit(id));
		}

		[Fact]
		public void ContactIsAddedWithEveryFieldAndTheNextIdThenEdited()
		{
			AddThenEdit("Contacts", typeof(SnapShotContact), () => new ContactsNew(), id => new ContactsEdit(id));
		}

		[Fact]
		public void UndoAndRedoRestoreEveryField()
		{
			TestApp.Reset();
			foreach (var screen in new[] { Tuple.Create((Form)new BirthdaysNew(), typeof(SnapShotBirthdays)), Tuple.Create((Form)new ContactsNew(), typeof(SnapShotContact)) })
			{
				Form form = TestApp.Show(screen.Item1);
				string[] fields = Fields(screen.Item2);
				Fill(form, fields, " typed");
				// After this focus change and menu popup, one Undo is expected to blank every box
				// at once, and one Redo to bring every typed value back.
				TestApp.Call(form, "control_GotFocus", TestApp.Get<TextBox>(form, "txtName"), EventArgs.Empty);
				TestApp.Call(form, "menuEdit_Popup", form, EventArgs.Empty);
				TestApp.Call(form, "menuUndo_Click", form, EventArgs.Empty);
				foreach (string field in fields) Assert.Equal("", TestApp.Get<TextBox>(form, "txt" + field).Text);
				TestApp.Call(form, "menuRedo_Click", form, EventArgs.Empty);
				foreach (string field in fields) Assert.Equal(field + " typed", TestApp.Get<TextBox>(form, "txt" + field).Text);
				form.Dispose();
			}
		}

		[Fact]
		public void InsurancePolicyLongPressMenuCopiesAndPastes()
		{
			TestApp.Reset();
			Form form = TestApp.Show(new InsurancePolicyNew());
			TestApp.Type(form, "txtType", "Home");
			TestApp.Call(form, "control_GotFocus", TestApp.Get<TextBox>(form, "txtType"), EventArgs.Empty);
			ContextMenu menu = TestApp.Get<ContextMenu>(form, "contextMenu1");
			// Items are picked by position in contextMenu1. Index 6 then index 3 must leave
			// txtType's text on the clipboard, and index 4 must paste it into txtAgent once the
			// focus has moved there.
			menu.MenuItems[6].PerformClick();
			menu.MenuItems[3].PerformClick();
			Assert.Equal("Home", Clipboard.GetClipboardText());
			TestApp.Call(form, "control_GotFocus", TestApp.Get<TextBox>(form, "txtAgent"), EventArgs.Empty);
			menu.MenuItems[4].PerformClick();
			Assert.Equal("Home", TestApp.Get<TextBox>(form, "txtAgent").Text);
			form.Dispose();
		}
	}
}
