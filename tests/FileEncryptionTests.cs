/*
 * Exercises encryption and decryption of single files and whole folders through the New and
 * frmDecrypt forms. It checks the files on disk and the EncryptInfo table in the database named by
 * Global.GetCDBFileName. Press shows a form, types the password and any output file, clicks OK and
 * returns the messages joined by "|". Encrypt first picks the key length by combo index. Each test
 * gets its own temp folder: the app is given backslash paths, while the test reads and writes
 * through slash paths. The last test lists a folder in FileExplorer and MyOpenDialog and sorts the
 * rows by column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CaldeFen;
using Xunit;

namespace CaldeFen.Tests
{
	public class FileEncryptionTests
	{
		/// <summary>A new temp folder: its Linux path and its device path (backslashes).</summary>
		static string[] TempFolder()
		{
			string unix = Path.Combine(Path.GetTempPath(), "caldefen-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(unix);
			return new[] { unix, unix.Replace('/', '\\') };
		}

		/// <summary>
		/// When outFile is null, txtOutFile is left as the form set it. The form is closed after
		/// the messages are collected.
		/// </summary>
		static string Press<T>(T form, string password, string outFile = null) where T : Form
		{
			TestApp.Show(form);
			TestApp.Type(form, "txtPWD", password);
			if (outFile != null) TestApp.Type(form, "txtOutFile", outFile);
			string messages = string.Join("|", TestApp.AnsweringMessageBoxes(DialogResult.OK, () => TestApp.Call(form, "btnOK_Click", form, EventArgs.Empty)));
			TestApp.Close(form);
			return messages;
		}

		static string Encrypt(string path, string password, int keyLength)
		{
			New encrypt = new New(path);
			// keyLength is a position in cmbKeyLength. Index 2 is the one the first test expects
			// to be stored with KeySize "256 bites".
			TestApp.Get<ComboBox>(encrypt, "cmbKeyLength").SelectedIndex = keyLength;
			return Press(encrypt, password);
		}

		static List<string> Rows(string field)
		{
			List<string> rows = new List<string>();
			// Reads one column of every EncryptInfo row as text. An empty table gives an empty
			// list.
			using (InTheHand.AdoceNet.Recordset rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(), "select * from EncryptInfo"))
				for (; !rs.EOF; rs.MoveNext()) rows.Add(rs.Fields[field].Value.ToString());
			return rows;
		}

		[Fact]
		public void FileIsEncryptedThenDecryptedOnlyWithItsPassword()
		{
			TestApp.Reset();
			string[] dir = TempFolder();
			byte[] plain = new byte[5000];
			// A fixed seed gives the same 5000 random bytes on every run, so the round trip is
			// checked on binary content.
			new Random(1).NextBytes(plain);
			File.WriteAllBytes(dir[0] + "/note.txt", plain);
			string password = "Sym b0ls~15chr!";

			// A successful encryption must remove the original and store exactly one row naming
			// the .enc file by its backslash path.
			Assert.Contains("encrypted successfully", Encrypt(dir[1] + "\\note.txt", password, 2));
			Assert.False(File.Exists(dir[0] + "/note.txt"));
			Assert.Equal(new[] { dir[1] + "\\note.txt.enc" }, Rows("NewFileName"));
			Assert.Equal(new[] { "256 bites" }, Rows("KeySize"));

			// A password that differs only in its last character must be refused, leaving the .enc
			// file and its row in place.
			Assert.Contains("Wrong password", Press(new frmDecrypt(dir[1] + "\\note.txt.enc"), "Sym b0ls~15chr?"));
			Assert.True(File.Exists(dir[0] + "/note.txt.enc"));
			Assert.Single(Rows("ID"));

			// The right password must restore the exact bytes and remove both the .enc file and
			// its row.
			Assert.Contains("decrypted successfully", Press(new frmDecrypt(dir[1] + "\\note.txt.enc"), password));
			Assert.Equal(plain, File.ReadAllBytes(dir[0] + "/note.txt"));
			Assert.False(File.Exists(dir[0] + "/note.txt.enc"));
			Assert.Empty(Rows("ID"));
			Directory.Delete(dir[0], true);
		}

		[Fact]
		public void ReplacingAnEncryptedFileLeavesOneRowThatDecryptsTheNewContent()
		{
			TestApp.Reset();
			string[] dir = TempFolder();
			File.WriteAllText(dir[0] + "/a.txt", "first");
			Encrypt(dir[1] + "\\a.txt", "FirstPass1", 0);
			File.WriteAllText(dir[0] + "/a.txt", "second");
			// Encrypting a.txt again while a.txt.enc exists must warn that the existing file is
			// replaced and keep a single row. Only the second password then decrypts it, to the
			// second content.
			Assert.Contains("replace the existing file", Encrypt(dir[1] + "\\a.txt", "SecondPass2", 0));
			Assert.Single(Rows("ID"));
			Assert.Contains("decrypted successfully", Press(new frmDecrypt(dir[1] + "\\a.txt.enc"), "SecondPass2"));
			Assert.Equal("second", File.ReadAllText(dir[0] + "/a.txt"));
			Directory.Delete(dir[0], true);
		}

		[Fact]
		public void FolderIsPackedEncryptedAndRestored()
		{
			TestApp.Reset();
			string[] dir = TempFolder();
			string[] files = { "/pack/a.bin", "/pack/sub/b.txt", "/pack/sub/deeper/c.dat", "/pack/sub/d.txt" };
			Directory.CreateDirectory(dir[0] + "/pack/sub/deeper");
			Directory.CreateDirectory(dir[0] + "/pack/empty");
			// File i holds 4000·i + 7 copies of the i-th letter: a.bin gets 7 'a's, b.txt 4007
			// 'b's, c.dat 8007 'c's and d.txt 12007 'd's. Files of different sizes at three depths
			// are packed together.
			for (int i = 0; i < files.Length; i++) File.WriteAllText(dir[0] + files[i], new string((char)('a' + i), 4000 * i + 7));

			// The folder is passed with no extension and comes back as pack.enc. The empty
			// subfolder must also survive the round trip.
			Assert.Contains("encrypted successfully", Encrypt(dir[1] + "\\pack", "folder-pass", 0));
			Assert.False(Directory.Exists(dir[0] + "/pack"));
			Assert.Contains("decrypted successfully", Press(new frmDecrypt(dir[1] + "\\pack.enc"), "folder-pass"));

			for (int i = 0; i < files.Length; i++) Assert.Equal(new string((char)('a' + i), 4000 * i + 7), File.ReadAllText(dir[0] + files[i]));
			Assert.True(Directory.Exists(dir[0] + "/pack/empty"));
			Assert.Empty(Rows("ID"));
			Directory.Delete(dir[0], true);
		}

		[Fact]
		public void DecryptionThatFailsSaysSoAndLeavesNoTempFile()
		{
			TestApp.Reset();
			string[] dir = TempFolder();
			File.WriteAllText(dir[0] + "/note.txt", "plain");
			Encrypt(dir[1] + "\\note.txt", "file-pass", 0);
			// A folder named note.txt now sits where the decrypted file must go, so decryption
			// must fail, say so without any success message, and keep note.txt.enc.
			Directory.CreateDirectory(dir[0] + "/note.txt");
			string messages = Press(new frmDecrypt(dir[1] + "\\note.txt.enc"), "file-pass");
			Assert.Contains("could not be decrypted", messages);
			Assert.DoesNotContain("successfully", messages);
			Assert.True(File.Exists(dir[0] + "/note.txt.enc"));

			Directory.CreateDirectory(dir[0] + "/pack");
			File.WriteAllText(dir[0] + "/pack/a.txt", "in a folder");
			Encrypt(dir[1] + "\\pack", "folder-pass", 0);
			// A file named pack likewise blocks restoring the folder. The app folder's files are
			// listed first, so the Subset check shows that no new file was left there.
			File.WriteAllText(dir[0] + "/pack", "a file in the way");
			string[] appFiles = Directory.GetFiles(Global.GetAppPath());
			messages = Press(new frmDecrypt(dir[1] + "\\pack.enc"), "folder-pass");
			Assert.Contains("could not be decrypted", messages);
			Assert.DoesNotContain("successfully", messages);
			Assert.Subset(new HashSet<string>(appFiles), new HashSet<string>(Directory.GetFiles(Global.GetAppPath())));
			// Both failed decryptions keep their rows, so two remain.
			Assert.Equal(2, Rows("ID").Count);

			// An output name with no backslash in it, as a path written with slashes.
			Assert.Contains("decrypted successfully", Press(new frmDecrypt(dir[1] + "\\note.txt.enc"), "file-pass", dir[0] + "/plain.txt"));
			Assert.Equal("plain", File.ReadAllText(dir[0] + "/plain.txt"));
			Directory.Delete(dir[0], true);
		}

		[Fact]
		public void ExplorersListAFolderAndSortItsColumnsByValue()
		{
			TestApp.Reset();
			string[] dir = TempFolder();
			Directory.CreateDirectory(dir[0] + "/big");
			File.WriteAllBytes(dir[0] + "/big/inner", new byte[100]);
			File.WriteAllBytes(dir[0] + "/9.txt", new byte[9]);
			File.WriteAllBytes(dir[0] + "/10.txt", new byte[10]);
			File.SetLastWriteTime(dir[0] + "/9.txt", new DateTime(2009, 12, 1));
			File.SetLastWriteTime(dir[0] + "/10.txt", new DateTime(2010, 1, 1));
			Directory.SetLastWriteTime(dir[0] + "/big", new DateTime(2011, 6, 1));

			foreach (Form explorer in new Form[] { new FileExplorer(), new MyOpenDialog() })
			{
				// Gives the private sysilsSmall field a list of small system icons before the
				// listing is built through FillArrayList and ResetListView, which are called
				// directly by name.
				explorer.GetType().GetField("sysilsSmall", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(explorer, new SysImageList(SysImageListSize.smallIcons));
				ListView list = TestApp.Get<ListView>(explorer, "lvFiles");
				ArrayList files = TestApp.Get<ArrayList>(explorer, "FilesInfo");
				// FillArrayList gets the form's private FilesInfo list and the backslash path, and
				// ResetListView fills lvFiles from that list. Two files and one subfolder give
				// three rows.
				TestApp.Call(explorer, "FillArrayList", files, dir[1]);
				TestApp.Call(explorer, "ResetListView", list, files);
				Assert.Equal(3, list.Items.Count);

				// Sorting by size (column 1) must compare byte counts: 9, 10, then 100 for big,
				// whose size counts the 100-byte file inside. Comparing the digits as text would
				// put 10 before 9.
				TestApp.Call(explorer, "lvFiles_ColumnClick", list, new ColumnClickEventArgs(1));
				Assert.Equal("9.txt|10.txt|big", Names(list));
				Assert.Equal("Folder", list.Items[2].SubItems[2].Text);
				Assert.Equal("100 B", list.Items[2].SubItems[1].Text);

				// Sorting by time (column 3) is expected newest first: big, then 10.txt, then
				// 9.txt. The time of 9.txt falls in the last month of the year before 10.txt's.
				TestApp.Call(explorer, "lvFiles_ColumnClick", list, new ColumnClickEventArgs(3));
				Assert.Equal("big|10.txt|9.txt", Names(list));
				explorer.Dispose();
			}
			Directory.Delete(dir[0], true);
		}

		/// <summary>The names of the list's rows; here a listing's names keep the part after the folder's last backslash.</summary>
		static string Names(ListView list)
		{
			List<string> names = new List<string>();
			// LastIndexOf returns -1 when the text holds no '/', so the whole text is kept.
			foreach (ListViewItem item in list.Items) names.Add(item.Text.Substring(item.Text.LastIndexOf('/') + 1));
			return string.Join("|", names.ToArray());
		}
	}
}
