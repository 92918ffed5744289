/*
 * Checks the New and Edit screens of Health Insurance and Insurance Policy by calling their
 * private handlers through TestApp: a save that fails on close, undo and redo, keyboard scrolling,
 * and scrolling after the screen turns or becomes square. Screens starts from a fresh PIM.tmp with
 * a row of ID 1 in each table and returns the four screens in the order that the pairs in Fields
 * follow. Tests that resize the screen put the size back in finally, because later tests share it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	/// <summary>The New and Edit screens of Health Insurance and Insurance Policy.</summary>
	public class HealthInsuranceInsurancePolicyTests
	{
		/// <summary>
		/// Two text boxes per screen, in the order Screens returns them: screen i uses Fields[2 *
		/// i] and Fields[2 * i + 1], so screen 2, Insurance Policy New, gets txtType and
		/// txtInsured.
		/// </summary>
		static readonly string[] Fields = { "txtHealthplan", "txtInfophone", "txtHealthplan", "txtInfophone", "txtType", "txtInsured", "txtType", "txtInsured" };

		/// <summary>The four screens, the Edit ones on a stored record with ID 1.</summary>
		static Form[] Screens()
		{
			TestApp.Reset();
			TestApp.OpenPim();
			// The Edit screens are built on ID 1, so each table gets that row before they are
			// constructed.
			foreach (string table in new[] { "HealthInsurance", "InsurancePolicy" })
				dbaccess.ExeCommand(Path.Combine(TestApp.Dir, "PIM.tmp"), "insert into " + table + " (ID) values (1)");
			return new Form[] { new HealthInsuranceNew(), new HealthInsuranceEdit("1"), new InsurancePolicyNew(), new InsurancePolicyEdit("1") };
		}

		/// <summary>
		/// Raises the Edit menu's popup handler; the tests call it after edits and before using
		/// undo or redo or reading the redo item.
		/// </summary>
		static void Popup(Form form)
		{
			TestApp.Call(form, "menuEdit_Popup", form, EventArgs.Empty);
		}

		[Fact]
		public void ASaveThatFailsOnCloseIsReported()
		{
			Form[] forms = Screens();
			for (int i = 0; i < forms.Length; i++) TestApp.Type(TestApp.Show(forms[i]), Fields[2 * i], "Plan");
			// With PIM.tmp gone, every save on close fails, and the text typed above gives each
			// screen something to save.
			File.Delete(Path.Combine(TestApp.Dir, "PIM.tmp"));
			foreach (Form form in forms)
			{
				// Exactly one message box is expected, and the screen must still end up disposed.
				Assert.Equal(new[] { "The record could not be saved." }, TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Close(form)));
				Assert.True(form.IsDisposed);
			}
		}

		[Fact]
		public void AnEditAfterAnUndoDropsTheRedoHistory()
		{
			Form[] forms = Screens();
			for (int i = 0; i < forms.Length; i++)
			{
				Form form = TestApp.Show(forms[i]);
				TextBox first = TestApp.Get<TextBox>(form, Fields[2 * i]), second = TestApp.Get<TextBox>(form, Fields[2 * i + 1]);
				TestApp.Call(form, "control_GotFocus", first, EventArgs.Empty);
				first.Text = "One";
				Popup(form);
				TestApp.Call(form, "menuUndo_Click", form, EventArgs.Empty);
				first.Text = "Two";
				TestApp.Call(form, "control_GotFocus", second, EventArgs.Empty);
				Popup(form);
				Assert.False(TestApp.Get<MenuItem>(form, "menuRedo").Enabled);
				TestApp.Call(form, "menuRedo_Click", form, EventArgs.Empty);
				Assert.Equal("Two", first.Text);
				form.Dispose();
			}
		}

		[Fact]
		public void KeysKeepTheScrollBarInRangeAndEnterInTheNotesKeepsTheScreenOpen()
		{
			foreach (Form form in Screens())
			{
				TestApp.Show(form);
				VScrollBar bar = TestApp.Get<VScrollBar>(form, "vScrollBar");
				TestApp.Call(form, "frmNew_KeyDown", form, new KeyEventArgs(Keys.Up));
				Assert.Equal(bar.Minimum, bar.Value);
				// Twelve presses are more than the range needs, so the value must stop at Maximum.
				for (int i = 0; i < 12; i++) TestApp.Call(form, "frmNew_KeyDown", form, new KeyEventArgs(Keys.Down));
				Assert.Equal(bar.Maximum, bar.Value);
				TestApp.Call(form, "frmNew_KeyDown", TestApp.Get<TextBox>(form, "txtNotes"), new KeyEventArgs(Keys.Enter));
				TestApp.Pump();
				Assert.False(form.IsDisposed);
				form.Dispose();
			}
		}

		[Fact]
		public void UndoAfterTurningToPortraitRestoresAScrollTakenInLandscape()
		{
			Form[] forms = Screens();
			try
			{
				for (int i = 0; i < forms.Length; i++)
				{
					Form form = TestApp.Show(forms[i]);
					TextBox first = TestApp.Get<TextBox>(form, Fields[2 * i]);
					VScrollBar bar = TestApp.Get<VScrollBar>(form, "vScrollBar");
					TestApp.Call(form, "control_GotFocus", first, EventArgs.Empty);
					TestApp.Turn(form, 320, 240);
					bar.Value = bar.Maximum;
					first.Text = "One";
					Popup(form);
					TestApp.Turn(form, 240, 320);
					first.Text = "Two";
					Popup(form);
					// Undo must bring back both the text and the scroll taken in landscape,
					// checked as the bar at its Maximum.
					TestApp.Call(form, "menuUndo_Click", form, EventArgs.Empty);
					Assert.Equal("One", first.Text);
					Assert.Equal(bar.Maximum, bar.Value);
					form.Dispose();
				}
			}
			finally { TestApp.TurnBack(); }
		}

		[Fact]
		public void OnASquareScreenALowerBoxScrollsIntoViewWithinThePortraitRange()
		{
			Form[] forms = Screens();
			try
			{
				foreach (Form form in new[] { forms[2], forms[3] })
				{
					TestApp.Turn(TestApp.Show(form), 240, 240);
					TestApp.Call(form, "control_GotFocus", TestApp.Get<TextBox>(form, "txtNotCovered"), EventArgs.Empty);
					// On a 240x240 screen, focusing the lower box must scroll the bar to a value
					// from 1 to 170.
					Assert.InRange(TestApp.Get<VScrollBar>(form, "vScrollBar").Value, 1, 170);
					form.Dispose();
				}
			}
			finally { TestApp.TurnBack(); }
		}
	}
}
