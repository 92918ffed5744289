using System;

namespace CaldeFen
{
	/// <summary>Text on the system clipboard, as the editing menus of the screens use it.</summary>
	public class Clipboard
	{
		public static bool IsClipboardTextAvailable()
		{
			return System.Windows.Forms.Clipboard.ContainsText();
		}

		public static void SetClipboardText(string text)
		{
			System.Windows.Forms.Clipboard.SetText(text);
		}

		public static string GetClipboardText()
		{
			return System.Windows.Forms.Clipboard.GetText();
		}
	}
}
