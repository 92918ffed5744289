using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CaldeFen.AES;

namespace CaldeFen
{
	public class Program
	{
		/// <summary>How many days the trial runs from the first start.</summary>
		public const int TrialDays = 30;

		/// <summary>
		/// The main entry point for the application. Unregistered, the program runs while the trial
		/// has days left; after that Expired is shown first, and the main window opens only if it
		/// registered the program.
		/// </summary>
		[STAThread]
		static void Main()
		{
			if (GetRegistration("Registered") != "True" && TrialDaysLeft() <= 0)
			{
				Application.Run(new Expired());
				if (GetRegistration("Registered") != "True") return;
			}
			Application.Run(new frmMain());
		}

		/// <summary>The days of the trial left, counted from the first start, which the first call writes.</summary>
		public static int TrialDaysLeft()
		{
			string firstStart = GetRegistration("FirstStart");
			if (firstStart == "")
			{
				firstStart = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
				SaveRegistration("FirstStart", firstStart);
			}
			int used = (int)(DateTime.Today - DateTime.ParseExact(firstStart, "yyyy-MM-dd", CultureInfo.InvariantCulture)).TotalDays;
			return Math.Max(0, TrialDays - used);
		}

		/// <summary>One element of reg.dtx, read as Login reads it.</summary>
		public static string GetRegistration(string name)
		{
			try
			{
				return Global.GetSetting(DecryptRegistration(), name);
			}
			finally
			{
				File.Delete(Global.GetAppPath() + "\\reg.tmp");
			}
		}

		public static void SaveRegistration(string name, string value)
		{
			try
			{
				Global.SaveSetting(DecryptRegistration(), name, value);
				new EncodeAndDecodeFile(Global.GetAppPath() + "\\reg.tmp", Global.GetAppPath() + "\\reg.dtx", "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256).EncryptEx(1024);
			}
			finally
			{
				File.Delete(Global.GetAppPath() + "\\reg.tmp");
			}
		}

		/// <summary>Decrypts reg.dtx into reg.tmp and cuts it after the Options document.</summary>
		private static string DecryptRegistration()
		{
			string regFile = Global.GetAppPath() + "\\reg.tmp";
			new EncodeAndDecodeFile(Global.GetAppPath() + "\\reg.dtx", regFile, "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256).Decrypt((int)new FileInfo(Global.GetAppPath() + "\\reg.dtx").Length);
			string text = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(regFile));
			using (FileStream stream = File.OpenWrite(regFile))
			{
				stream.SetLength(text.IndexOf("</Options>") + 10);
			}
			return regFile;
		}
	}
}
