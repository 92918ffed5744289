/*
 * Encrypts files through the main window's Encrypt item and checks lvShow, its list of encrypted
 * files. The checks cover its columns, its sort order as saved in the settings file, and the
 * Decrypt and Delete items on a selected row. EncryptFiles writes zero-filled files of the given
 * sizes into a new temp folder. It passes each one through MyOpenDialog_OpenMe and the New form
 * with one shared password, and answers every message box with OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class EncryptedFilesListTests
	{
		const string Password = "secret-pass";

		/// <summary>The main window, with files of these sizes encrypted through its Encrypt item; returns their folder.</summary>
		static string EncryptFiles(out frmMain main, params int[] sizes)
		{
			string dir = Path.Combine(Path.GetTempPath(), "caldefen-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			main = TestApp.Show(new frmMain());
			for (int i = 0; i < sizes.Length; i++)
			{
				File.WriteAllBytes(Path.Combine(dir, "file" + i), new byte[sizes[i]]);
				// Later files are older, by years, with later months.
				File.SetLastWriteTime(Path.Combine(dir, "file" + i), new DateTime(2011 - i, 1 + 5 * i, 1));
				// The chosen file reaches the open handler through the shared
				// Global.OpenDilogFileName, as a path with backslashes in place of slashes.
				Global.OpenDilogFileName = (dir + "/file" + i).Replace('/', '\\');
				TestApp.Call(main, "MyOpenDialog_OpenMe", null, null);
				// OpenForm<New> fetches the New form that the open handler brought up, so the
				// password can be typed and OK pressed on it.
				New encrypt = TestApp.OpenForm<New>();
				TestApp.Type(encrypt, "txtPWD", Password);
				TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Call(encrypt, "btnOK_Click", encrypt, EventArgs.Empty));
				TestApp.Close(encrypt);
			}
			return dir;
		}

		static List<string> Column(frmMain main, int column)
		{
			List<string> cells = new List<string>();
			foreach (ListViewItem item in TestApp.Get<ListView>(main, "lvShow").Items) cells.Add(item.SubItems[column].Text);
			return cells;
		}

		static List<string> Headers(frmMain main)
		{
			List<string> headers = new List<string>();
			foreach (ColumnHeader header in TestApp.Get<ListView>(main, "lvShow").Columns) headers.Add(header.Text);
			return headers;
		}

		[Fact]
		public void EncryptedFilesAreListedWithTheColumnsAndOrderThatOptionsSet()
		{
			frmMain main;
			TestApp.Reset();
			// The sort setting is saved before EncryptFiles creates frmMain. With sizes 300, 20
			// and 1000, sorting by Size gives file1 (20), file0 (300), file2 (1000).
			Global.SaveSetting(Global.GetXMLFileName(), "SortBy", "Size");
			EncryptFiles(out main, 300, 20, 1000);
			Assert.Equal(new[] { "Original", "Encrypted", "Size", "Key Length" }, Headers(main));
			Assert.Equal(new[] { "file1", "file0", "file2" }, Column(main, 0));
			Assert.Equal(new[] { "20", "300", "1000" }, Column(main, 2));

			TestApp.Call(main, "menuOptions_Click", main, EventArgs.Empty);
			frmOptions options = TestApp.OpenForm<frmOptions>();
			// Clearing chbKeySize and closing Options must drop the Key Length column from lvShow
			// in the window that is already open.
			TestApp.Get<CheckBox>(options, "chbKeySize").Checked = false;
			TestApp.Close(options);
			Assert.Equal(new[] { "Original", "Encrypted", "Size" }, Headers(main));
		}

		[Fact]
		public void TimeColumnsSortInTimeOrder()
		{
			frmMain main;
			TestApp.Reset();
			Global.SaveSetting(Global.GetXMLFileName(), "SortBy", "Original File Modified Time");
			Directory.Delete(EncryptFiles(out main, 1, 1, 1), true);
			// All three files are one byte, so only the modified time can order them. A comparison
			// led by the month would put file0 first; the expected order is oldest first.
			Assert.Equal(new[] { "file2", "file1", "file0" }, Column(main, 0));
		}

		[Fact]
		public void DecryptAndDeleteWorkOnTheSelectedRow()
		{
			frmMain main;
			TestApp.Reset();
			string dir = EncryptFiles(out main, 10, 20, 30);
			ListView list = TestApp.Get<ListView>(main, "lvShow");

			list.Items[0].Selected = true;
			TestApp.Call(main, "menuDecrypt_Click", main, EventArgs.Empty);
			frmDecrypt decrypt = TestApp.OpenForm<frmDecrypt>();
			TestApp.Type(decrypt, "txtPWD", Password);
			TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Call(decrypt, "btnOK_Click", decrypt, EventArgs.Empty));
			TestApp.Close(decrypt);
			// Decrypting the first row must restore file0 as its 10 zero bytes and take its row
			// out of the list.
			Assert.Equal(new byte[10], File.ReadAllBytes(Path.Combine(dir, "file0")));
			Assert.Equal(new[] { "file1", "file2" }, Column(main, 0));

			list.Items[0].Selected = true;
			// The messages are joined so Contains can search their text. Answering No to the
			// confirmation must leave both rows.
			Assert.Contains("Are you sure", string.Join("|", TestApp.AnsweringMessageBoxes(DialogResult.No, () => TestApp.Call(main, "menuDelete_Click", main, EventArgs.Empty))));
			Assert.Equal(new[] { "file1", "file2" }, Column(main, 0));
			list.Items[0].Selected = true;
			TestApp.AnsweringMessageBoxes(DialogResult.Yes, () => TestApp.Call(main, "menuDelete_Click", main, EventArgs.Empty));
			Assert.Equal(new[] { "file2" }, Column(main, 0));
			// The delete removes the encrypted copy, named with .enc after the original name,
			// along with its row.
			Assert.False(File.Exists(Path.Combine(dir, "file1.enc")));

			// With EncryptCheckDelete saved as "False", Delete asks nothing: no message box
			// appears even though No would be answered, and the last row goes.
			Global.SaveSetting(Global.GetXMLFileName(), "EncryptCheckDelete", "False");
			list.Items[0].Selected = true;
			Assert.Empty(TestApp.AnsweringMessageBoxes(DialogResult.No, () => TestApp.Call(main, "menuDelete_Click", main, EventArgs.Empty)));
			Assert.Empty(Column(main, 0));
			Directory.Delete(dir, true);
		}
	}
}
