/*
 * A Windows CE form that decrypts a file listed in the EncryptInfo table of the local database. On
 * load it finds the row whose NewFileName matches the given path and fills the output path, key
 * size, stored file size and row ID from it. The FileInfo column picks the route: empty means one
 * file is decrypted straight to the output, non-empty means the data is decrypted to a temporary
 * file and FordProcess rebuilds the output from it. Pressing Decrypt runs the checks in a fixed
 * order, then decrypts and deletes both the encrypted file and its row. Resize switches between
 * two fixed layouts and records the orientation in Global.LSM.
 */
namespace CaldeFen
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.IO;
    using Microsoft.WindowsCE.Forms;
    using InTheHand.AdoceNet;
    using CaldeFen.AES;

    public class frmDecrypt : Form
    {
        /// <summary>
        /// Set from the row's FileInfo column on load: true when it is empty. It picks the branch
        /// in btnOK_Click and stays true if no row is found.
        /// </summary>
        private bool IsEncryptFile = true;
        /// <summary>
        /// Path passed to the constructor. It may arrive wrapped in double quotes, which
        /// frmDecrypt_Load strips.
        /// </summary>
        private string FileName = "";
        private Panel panel1;
        private Label label5;
        private Button btnOK;
        private TextBox txtPWD;
        private Button btnSaveas;
        private TextBox txtOutFile;
        private TextBox txtFileName;
        private Label label4;
        private Label label2;
        private Label label1;
        private Label lblKeyLength;
        private MainMenu mainMenu1;
        /// <summary>
        /// Stored FileSize of the row, passed to Decrypt. It stays 0 when no matching row is found.
        /// </summary>
        private int FileLength;
        /// <summary>
        /// Key of the matched row, used by the password check, the FordProcess query and the final
        /// delete. It stays 0 when no row matched, so IsPWDValied then looks up ID=0.
        /// </summary>
        private int ID;
        private SaveFileDialog saveFileDialog1;
        private InputPanel inputPanel1;


        [DllImport("CoreDll.dll")]
        public static extern int GetSystemMemoryDivision(ref uint lpdwStorePages, ref uint lpdwRamPages, ref uint lpdwPageSize);
        /// <summary>
        /// Used only by ValidateHasEnoughMemerySpace. A false return means the query failed and the
        /// counters were not filled.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool GetDiskFreeSpaceEx(string directory, ref ulong lpFreeBytesAvailableToCaller,
        ref ulong lpTotalNumberOfBytes, ref ulong lpTotalNumberOfFreeBytes);

        /// <summary>
        /// Only the path is stored here; the database lookup waits for the Load event, when the
        /// controls exist.
        /// </summary>
        public frmDecrypt(string _FileName)
        {
            this.InitializeComponent();
            FileName=_FileName;  
            this.Resize +=new EventHandler(frmDecrypt_Resize);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblKeyLength = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtPWD = new System.Windows.Forms.TextBox();
            this.btnSaveas = new System.Windows.Forms.Button();
            this.txtOutFile = new System.Windows.Forms.TextBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.panel1.Controls.Add(this.lblKeyLength);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.txtPWD);
            this.panel1.Controls.Add(this.btnSaveas);
            this.panel1.Controls.Add(this.txtOutFile);
            this.panel1.Controls.Add(this.txtFileName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(-8, -5);
            this.panel1.Size = new System.Drawing.Size(256, 280);
            this.panel1.GotFocus += new EventHandler(panel1_GotFocus);
            // 
            // lblKeyLength
            // 
            this.lblKeyLength.Location = new System.Drawing.Point(90, 56);
            this.lblKeyLength.Size = new System.Drawing.Size(143, 24);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 56);
            this.label5.Size = new System.Drawing.Size(80, 24);
            this.label5.Text = "Key Length:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(96, 161);
            this.btnOK.Size = new System.Drawing.Size(64, 22);
            this.btnOK.Text = "Decrypt";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtPWD
            // 
            this.txtPWD.Location = new System.Drawing.Point(89, 85);
            this.txtPWD.PasswordChar = '*';
            this.txtPWD.Size = new System.Drawing.Size(145, 21);
            this.txtPWD.Text = "";
            this.txtPWD.GotFocus += new EventHandler(txtPWD_GotFocus);
            // 
            // btnSaveas
            // 
            this.btnSaveas.Location = new System.Drawing.Point(208, 120);
            this.btnSaveas.Size = new System.Drawing.Size(26, 21);
            this.btnSaveas.Text = "...";
            this.btnSaveas.Click += new System.EventHandler(this.btnSaveas_Click);
            // 
            // txtOutFile
            // 
            this.txtOutFile.Location = new System.Drawing.Point(88, 120);
            this.txtOutFile.Size = new System.Drawing.Size(112, 21);
            this.txtOutFile.Text = "";
            this.txtOutFile.GotFocus += new EventHandler(txtPWD_GotFocus);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(88, 23);
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(145, 21);
            this.txtFileName.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 123);
            this.label4.Size = new System.Drawing.Size(80, 24);
            this.label4.Text = "OutPut:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 85);
            this.label2.Size = new System.Drawing.Size(80, 24);
            this.label2.Text = "Password:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Size = new System.Drawing.Size(80, 24);
            this.label1.Text = "File:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "";
            // 
            // frmDecrypt
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Text = "Pocket SafeHold";
            this.Load += new System.EventHandler(this.frmDecrypt_Load);
        }

        private void frmDecrypt_Load(object sender, System.EventArgs e)
        {
            // Surrounding quotes are removed so File.Exists and the SQL match see the bare path,
            // e.g. "\"\\a.enc\"" becomes "\\a.enc".
            FileName=FileName.Trim(new char[] { '"' });
            try
            {
                string Filepathname = null;
                txtFileName.Text = FileName;
                // On a missing file the form stays open with empty fields; only the file name box
                // is filled.
                if (!File.Exists(txtFileName.Text.Trim()))
                {
                    MessageBox.Show("The File is not exists!");
                    return;
                }
                // Single quotes are doubled so the name fits inside the SQL literal, e.g. it's.enc
                // becomes it''s.enc.
                string strSQL = "select * from EncryptInfo where NewFileName='" + txtFileName.Text.Replace("'", "''") + "'";
                // Only the first matching row is read. If there is none, every field keeps its
                // default.
                using (Recordset tem_rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(), strSQL))
                if (!tem_rs.EOF)
                {
                    txtFileName.Text = tem_rs.Fields["NewFileName"].Value.ToString();
                    txtOutFile.Text = tem_rs.Fields["OldFileName"].Value.ToString();
                    lblKeyLength.Text = tem_rs.Fields["KeySize"].Value.ToString();
                    Filepathname = tem_rs.Fields["FileInfo"].Value.ToString();
                    // int.Parse throws on a non-numeric value, which lands in the catch below.
                    FileLength = int.Parse(tem_rs.Fields["FileSize"].Value.ToString());
                    ID = (int)tem_rs.Fields["ID"].Value;
                    if (Filepathname != "")
                    {
                        IsEncryptFile = false;
                    }
                    else
                    {
                        IsEncryptFile = true;
                    }
                    tem_rs.Close();
                }
            }
            catch (Exception)
            {
                // Any failure while reading the row, including the cast of ID, ends up here.
                // Fields set before the failure keep their values.
                MessageBox.Show("The record could not be read.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

        }

        private void btnSaveas_Click(object sender, System.EventArgs e)
        {
            // The dialog opens on the current output name, and its filter is built from that
            // name's extension.
            saveFileDialog1.FileName = txtOutFile.Text;
            if (txtOutFile.Text.LastIndexOf(".") >= 0)
            {
                // At most three characters after the last dot are used. For "report.docx" the dot
                // is at 6 and the length is 11, so Min(3, 4) = 3, which gives "doc" and the filter
                // "doc(*.doc)|*.doc". A trailing dot yields an empty extension.
                string exce = txtOutFile.Text.Substring(txtOutFile.Text.LastIndexOf(".") + 1, Math.Min(3, txtOutFile.Text.Length - txtOutFile.Text.LastIndexOf(".") - 1));
                saveFileDialog1.Filter = exce + "(*." + exce + ")|*." + exce;
            }
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(saveFileDialog1.FileName))
                {
                    // Dots are trimmed from both ends of the chosen name. Both branches set the
                    // same text; only the one for an existing file also selects it.
                    txtOutFile.Text = saveFileDialog1.FileName.Trim(new char[] { '.' });
                    txtOutFile.SelectAll();
                }
                else
                {
                    txtOutFile.Text = saveFileDialog1.FileName.Trim(new char[] { '.' });
                }
            }
        }

        private void panel1_GotFocus(object sender, System.EventArgs e)
        {
     
        }

        /// <summary>
        /// The checks run in this order: output characters, password, overwrite prompt, free space.
        /// Each failure shows a message and returns before any file or row is touched.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (!this.ValidateOutFile(this.txtOutFile.Text))
            {
                MessageBox.Show("The file name contains invalid characters after decryption.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (!this.IsPWDValied(this.txtPWD.Text))
            {
                MessageBox.Show("Wrong password entered. Please check the password and try again. Note password must be at least 6 characters long and shorter than 16 characters.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // Directories are checked too, because the FileInfo branch writes its output as a
            // directory.
            if (File.Exists(txtOutFile.Text.Trim()) || Directory.Exists(txtOutFile.Text.Trim()))
            {
                if (MessageBox.Show("The file name already exists, replace the existing file?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }
            // The encrypted file's size is the estimate of the space the decrypted output needs.
            if (!this.ValidateHasEnoughMemerySpace(this.txtFileName.Text.Trim(), this.txtOutFile.Text.Trim()))
            {
                MessageBox.Show("Not enough space to output the decrypted file. Please select your destination and try again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Single-file route. The encrypted file and its row are removed only after Decrypt
            // returns without throwing.
            if (IsEncryptFile)
            {
                try
                {
                    CaldeFen.EncodeAndDecodeFile aef = new EncodeAndDecodeFile(txtFileName.Text, txtOutFile.Text.Trim(), txtPWD.Text, this.GetKeySize(lblKeyLength.Text));
                    aef.Decrypt(this.FileLength);
                    File.Delete(txtFileName.Text.Trim());
                    dbaccess.ExeCommand(Global.GetCDBFileName(), "Delete from EncryptInfo where ID=" + ID);
                    if (Cursor.Current != null)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    MessageBox.Show("The file has been decrypted successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                catch (Exception)
                {
                    if (Cursor.Current != null)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    MessageBox.Show("The file could not be decrypted.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                try
                {
                    // FileInfo route: the data is first decrypted to a fixed-name file in the
                    // application folder.
                    CaldeFen.EncodeAndDecodeFile aef = new EncodeAndDecodeFile(txtFileName.Text.Trim(), Global.GetAppPath() + "\\bitchsuckitdown.txt", txtPWD.Text, this.GetKeySize(lblKeyLength.Text));
                    aef.Decrypt(this.FileLength);
                    // An existing output directory is deleted recursively before FordProcess
                    // writes the output, with the row selected by ID.
                    if (Directory.Exists(txtOutFile.Text))
                    {
                        Directory.Delete(txtOutFile.Text, true);
                    }
                    FordProcess fp = new FordProcess(txtOutFile.Text.Trim(), Global.GetAppPath() + "\\bitchsuckitdown.txt");
                    fp.logFileToFord("select * from EncryptInfo where ID=" + ID);
                    File.Delete(txtFileName.Text.Trim());
                    File.Delete(Global.GetAppPath() + "\\bitchsuckitdown.txt");
                    dbaccess.ExeCommand(Global.GetCDBFileName(), "Delete from EncryptInfo where ID=" + ID);
                    if (Cursor.Current != null)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    MessageBox.Show("The file has been decrypted successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                catch (Exception)
                {
                    // The temporary file is removed on failure as well as on success.
                    File.Delete(Global.GetAppPath() + "\\bitchsuckitdown.txt");
                    if (Cursor.Current != null)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    MessageBox.Show("The file could not be decrypted.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Compares the encrypted file's size with the total free bytes of the output's folder. The
        /// folder is the text up to and including the last backslash, e.g. "\\Storage
        /// Card\\out.doc" gives "\\Storage Card\\". With no backslash, -1 + 1 = 0 gives an empty
        /// string. When the API call fails it returns true, so the check does not block decryption.
        /// A size equal to the free space counts as not enough.
        /// </summary>
        private bool ValidateHasEnoughMemerySpace(string FileName, string OutputFileName)
        {
            ulong f_size = 0;
            ulong freeBytes = 0, total = 0, totalFree = 0;
            string drive = OutputFileName.Substring(0, OutputFileName.LastIndexOf("\\") + 1);
            if (!GetDiskFreeSpaceEx(drive, ref freeBytes, ref total, ref totalFree))
            {
                return true;
            }
            using (FileStream fs = File.OpenRead(FileName))
            {
                f_size = (ulong)fs.Length;
            }
            if (f_size >= totalFree)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the row by ID, decrypts its PWD column with DecryptText and compares the result
        /// with the typed text exactly, after trimming trailing NUL characters. A missing row
        /// returns false. No length rule is applied here.
        /// </summary>
        private bool IsPWDValied(string PWD)
        {
            string strSQL = "select * from EncryptInfo where ID=" + ID;
            using (Recordset tem_rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(), strSQL))
            {
                if (tem_rs.EOF)
                {
                    return false;
                }
                else if (PWD == this.DecryptText(tem_rs.Fields["PWD"].Value.ToString()).TrimEnd(new char[] { '\0' }))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private bool ValidateOutFile(string OutFileName)
        {
            // Rejects names containing : * ? < > or |. Backslashes are allowed, so full paths
            // pass.
            if ((((OutFileName.IndexOf(":") >= 0) || (OutFileName.IndexOf("*") >= 0)) || ((OutFileName.IndexOf("?") >= 0) || (OutFileName.IndexOf("<") >= 0))) || ((OutFileName.IndexOf(">") >= 0) || (OutFileName.IndexOf("|") >= 0)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the KeySize text to an AES key size. The strings must match the stored text
        /// exactly; any other value, including empty, falls back to 128 bits.
        /// </summary>
        private Aes.KeySize GetKeySize(string KeySize)
        {
            switch (KeySize)
            {
                case "128 bites":
                    {
                        return Aes.KeySize.Bits128;
                    }
                case "192 bites":
                    {
                        return Aes.KeySize.Bits192;
                    }
                case "256 bites":
                    {
                        return Aes.KeySize.Bits256;
                    }
            }
            return Aes.KeySize.Bits128;
        }

        /// <summary>
        /// Base64-decodes the stored text and runs a single AES-256 inverse cipher with a key built
        /// from a fixed string. out_str is 16 bytes, so the result is always 16 ASCII characters;
        /// the caller trims the NUL padding.
        /// </summary>
        private string DecryptText(string inStr)
        {
            byte[] out_str = new byte[16];
            System.Text.Encoding ascii = System.Text.Encoding.ASCII;
            System.Text.Encoding unicode = System.Text.Encoding.Unicode;

            byte[] in_str = Convert.FromBase64String(inStr);

            byte[] unicodeKey = System.Text.Encoding.Unicode.GetBytes("YOUR_KEY_HERE");
            // Converting Unicode to ASCII gives one byte per character, so the key length equals
            // the string's character count.
            byte[] eKey = System.Text.Encoding.Convert(unicode, ascii, unicodeKey);
            Aes agg_aes = new Aes(Aes.KeySize.Bits256, eKey);
            agg_aes.InvCipher(in_str, out_str);
            return System.Text.Encoding.ASCII.GetString(out_str, 0, 16);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Width greater than height counts as landscape. Global.LSM is shared state that other
        /// code can read.
        /// </summary>
        private void frmDecrypt_Resize(object sender, EventArgs e)
        {

            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
            {
                Global.LSM = true;
                Landscape();
                return;
            }

            Global.LSM = false;
            Portrait();
        }

        /*
         * Name:Landscape/Portait  
         * Parameters:None 
         * Return: None 
         * Description: Change the controls' location and size according 
         * to the orientation of the device's screen.
         * */
        private void Landscape()
        {
            // Same positions as in portrait, but the text boxes are wider and the Decrypt and
            // "..." buttons move right to use the extra width.
            this.panel1.Location = new Point(-8, -5);
            this.panel1.Size = new Size(308, 469);

            this.lblKeyLength.Location = new Point(90, 56);
            this.lblKeyLength.Size = new System.Drawing.Size(198, 24);

            this.label5.Location = new Point(10, 56);
            this.label5.Size = new Size(80, 24);

            this.btnOK.Location = new Point(128, 161);
            this.btnOK.Size = new Size(64, 22);

            this.txtPWD.Location = new Point(89, 85);
            this.txtPWD.Size = new Size(199, 21);

            this.btnSaveas.Location = new Point(262, 120);
            this.btnSaveas.Size = new Size(26, 21);

            this.txtOutFile.Location = new Point(88, 120);
            this.txtOutFile.Size = new Size(168, 21);

            this.txtFileName.Location = new Point(88, 23);
            this.txtFileName.Size = new Size(200, 21);

            this.label4.Location = new Point(8, 123);
            this.label4.Size = new Size(80, 24);

            this.label2.Location = new Point(8, 85);
            this.label2.Size = new Size(80, 24);

            this.label1.Location = new Point(8, 23);
            this.label1.Size = new Size(80, 24);
            // Only landscape sets ClientSize. Portrait leaves it as it is.
            this.ClientSize = new System.Drawing.Size(610, 320);
        }

        /// <summary>
        /// These values repeat the layout in InitializeComponent, so going back to portrait
        /// restores the starting layout.
        /// </summary>
        private void Portrait()
        {

            this.panel1.Location = new Point(-8, -5);
            this.panel1.Size = new Size(256, 280);

            this.lblKeyLength.Location = new Point(90, 56);
            this.lblKeyLength.Size = new System.Drawing.Size(143, 24);

            this.label5.Location = new Point(10, 56);
            this.label5.Size = new Size(80, 24);

            this.btnOK.Location = new Point(96, 161);
            this.btnOK.Size = new Size(64, 22);

            this.txtPWD.Location = new Point(89, 85);
            this.txtPWD.Size = new Size(145, 21);

            this.btnSaveas.Location = new Point(208, 120);
            this.btnSaveas.Size = new Size(26, 21);

            this.txtOutFile.Location = new Point(88, 120);
            this.txtOutFile.Size = new Size(112, 21);

            this.txtFileName.Location = new Point(88, 23);
            this.txtFileName.Size = new Size(145, 21);

            this.label4.Location = new Point(8, 123);
            this.label4.Size = new Size(80, 24);

            this.label2.Location = new Point(8, 85);
            this.label2.Size = new Size(80, 24);

            this.label1.Location = new Point(8, 23);
            this.label1.Size = new Size(80, 24);

            // The font is reset only here; Landscape keeps the current one.
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);

        }

        /// <summary>
        /// Shared by the password and output boxes so the soft keyboard appears when either gets
        /// focus. It is not turned off anywhere in this class.
        /// </summary>
        private void txtPWD_GotFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = true;
        }
    }
}
