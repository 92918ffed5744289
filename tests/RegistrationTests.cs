/*
 * Runs the program's entry point and its About screen to check the trial and registration paths: a
 * first start, an expired trial, and a Register screen that refuses bad input without changing
 * reg.dtx. Start runs Main while a timer closes each window it shows, and returns the window types
 * in the order they appeared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class RegistrationTests
	{
		/// <summary>Runs Main, closing each window it opens; returns the types of those windows in order.</summary>
		static List<string> Start()
		{
			List<string> opened = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 100;
			// Every 100 ms, each visible window is recorded by its type name and then closed.
			timer.Tick += delegate
			{
				foreach (Form form in TestApp.OpenForms())
				{
					if (!form.Visible) continue;
					opened.Add(form.GetType().Name);
					form.Close();
				}
			};
			timer.Start();
			// Main is private and static, so it is found by reflection; the timer is stopped even
			// if Main throws.
			try { typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null); }
			finally { timer.Stop(); timer.Dispose(); }
			return opened;
		}

		[Fact]
		public void FirstStartOpensTheMainWindowAndWritesTheDate()
		{
			TestApp.Reset();
			Assert.Equal(new[] { "frmMain" }, Start());
			Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), Program.GetRegistration("FirstStart"));
			Assert.Equal(Program.TrialDays, Program.TrialDaysLeft());
		}

		[Fact]
		public void TrialOverShowsExpiredAndEndsWithoutRegistration()
		{
			TestApp.Reset();
			// A start 31 days before today is past the trial, which leaves 0 days and only the
			// Expired window.
			Program.SaveRegistration("FirstStart", DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			Assert.Equal(0, Program.TrialDaysLeft());
			Assert.Equal(new[] { "Expired" }, Start());
		}

		[Fact]
		public void AboutOpensRegisterWhichRefusesAMissingNameAndAWrongCode()
		{
			TestApp.Reset();
			frmMain main = TestApp.Show(new frmMain());
			TestApp.Call(main, "menuAbout_Click", main, EventArgs.Empty);
			Register register = TestApp.OpenForm<Register>();
			Assert.Contains("30 days", TestApp.Get<Label>(register, "label1").Text);
			// Kept so the test can check that a refused registration leaves reg.dtx unchanged.
			byte[] before = File.ReadAllBytes(Path.Combine(TestApp.Dir, "reg.dtx"));

			TestApp.Type(register, "txtRegCode1", "1234");
			Assert.Contains("You must enter a username", string.Join("|", TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Close(register))));
			// The Register screen must stay open after the missing-name message.
			Assert.True(register.Visible);

			TestApp.Type(register, "txtOwnerName", "someone");
			Assert.Contains("serial number you have entered is incorrect", string.Join("|", TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Close(register))));
			Assert.Equal(before, File.ReadAllBytes(Path.Combine(TestApp.Dir, "reg.dtx")));
			Assert.Equal("False", Program.GetRegistration("Registered"));
			TestApp.Close(main);
		}
	}
}
