using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CaldeFen;
using CaldeFen.AES;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaldeFen.Tests
{
	/// <summary>
	/// The program's files as shipped (src/Data, which the build copies into shipped/), put back
	/// before each test, and small ways to drive its screens: private members by name, the message
	/// loop, and message boxes answered on their own.
	/// </summary>
	public static class TestApp
	{
		static readonly string Shipped = Path.Combine(Global.GetAppPath(), "shipped");

		public static string Dir { get { return Global.GetAppPath(); } }

		/// <summary>Puts the shipped files back and removes what earlier tests left.</summary>
		public static void Reset()
		{
			foreach (Form form in new List<Form>(OpenForms())) form.Dispose();
			foreach (string file in Directory.GetFiles(Shipped)) File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)), true);
			foreach (string name in new[] { "PIM.tmp", "reg.tmp" }) File.Delete(Path.Combine(Dir, name));
		}

		/// <summary>Decrypts pim.dtx into PIM.tmp, as Login does.</summary>
		public static void OpenPim()
		{
			string pim = Path.Combine(Dir, "pim.dtx");
			new EncodeAndDecodeFile(pim, Path.Combine(Dir, "PIM.tmp"), "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256).DecryptEx((int)new FileInfo(pim).Length, 1024);
		}

		/// <summary>The rows of a select on PIM.tmp, each a map of field name to text.</summary>
		public static List<Dictionary<string, string>> Rows(string sql, params string[] fields)
		{
			List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
			using (InTheHand.AdoceNet.Recordset rs = dbaccess.QueryTheRecords(Path.Combine(Dir, "PIM.tmp"), sql))
			{
				for (; !rs.EOF; rs.MoveNext())
				{
					Dictionary<string, string> row = new Dictionary<string, string>();
					foreach (string field in fields) row[field] = rs.Fields[field].Value.ToString();
					rows.Add(row);
				}
			}
			return rows;
		}

		public static T Get<T>(object target, string name)
		{
			return (T)Member(target, name).GetValue(target);
		}

		public static object Call(object target, string name, params object[] args)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) return method.Invoke(target, args);
			}
			throw new MissingMethodException(target.GetType().Name, name);
		}

		/// <summary>Sets the text of a named text box (or other control) of a screen.</summary>
		public static void Type(object form, string control, string text)
		{
			Get<Control>(form, control).Text = text;
		}

		// Mono keeps the screen's size in a private field: the device turned or a square screen
		// stand in for it here, and the form lays itself out again as on the device.
		static readonly FieldInfo ScreenBounds = typeof(Screen).GetField("bounds", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>Gives the screen this size and raises the form's Resize handler.</summary>
		public static void Turn(Form form, int width, int height)
		{
			ScreenBounds.SetValue(Screen.PrimaryScreen, new System.Drawing.Rectangle(0, 0, width, height));
			Call(form, form.GetType().Name + "_Resize", form, EventArgs.Empty);
		}

		/// <summary>Puts the device's 240x320 screen back.</summary>
		public static void TurnBack()
		{
			ScreenBounds.SetValue(Screen.PrimaryScreen, new System.Drawing.Rectangle(0, 0, 240, 320));
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++) Application.DoEvents();
		}

		public static List<Form> OpenForms()
		{
			List<Form> forms = new List<Form>();
			foreach (Form form in Application.OpenForms) forms.Add(form);
			return forms;
		}

		public static T OpenForm<T>() where T : Form
		{
			foreach (Form form in OpenForms()) if (form is T && form.Visible) return (T)form;
			return null;
		}

		/// <summary>Shows the form and runs the message loop once.</summary>
		public static T Show<T>(T form) where T : Form
		{
			form.Show();
			Pump();
			return form;
		}

		/// <summary>Closes the form as the user does, raising Closing, and runs the message loop.</summary>
		public static void Close(Form form)
		{
			form.Close();
			Pump();
		}

		/// <summary>
		/// Runs the action while a timer answers every message box that it opens with the given
		/// button, and returns the texts of those message boxes.
		/// </summary>
		public static List<string> AnsweringMessageBoxes(DialogResult answer, Action action)
		{
			List<string> texts = new List<string>();
			List<Form> before = OpenForms();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in OpenForms())
				{
					if (before.Contains(form) || !form.Modal) continue;
					texts.Add(MessageText(form));
					form.DialogResult = answer;
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}

		static string MessageText(Form form)
		{
			FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return field == null ? form.Text : (string)field.GetValue(form);
		}

		static FieldInfo Member(object target, string name)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (field != null) return field;
			}
			throw new MissingFieldException(target.GetType().Name, name);
		}
	}
}
