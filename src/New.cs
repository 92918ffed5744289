/*
 * Collects a source path, an output path, a password and an AES key length, checks them, then
 * records the job as an EncryptInfo row before encrypting the data. btnOK_Click drives the whole
 * path. The validation helpers run first. The row is added and committed next, and the data is
 * encrypted through EncodeAndDecodeFile. The output's timestamps are then written back to the row,
 * and only after that is the source deleted. A failure inside the try deletes the row with the new
 * ID again. New_Resize swaps between two fixed layouts and stores the orientation in Global.LSM.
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

    /// <summary>
    /// Encrypts a file or a folder (packed by FordProcess first) into the output file, adds its
    /// EncryptInfo row and removes the original; frmDecrypt undoes it.
    /// </summary>
    public class New : Form
    {
        /// <summary>
        /// Source path from the constructor. New_Load strips surrounding double quotes from it, so
        /// a quoted path such as "\My Documents\a.txt" is used unquoted by every later check.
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
        private ComboBox cmbKeyLength;
        private MainMenu mainMenu1;
        private SaveFileDialog saveFileDialog1;
        private InputPanel inputPanel1;


        /// <summary>
        /// Platform call into coredll.dll. ValidateHasEnoughMemerySpace reads only the third out
        /// value, the total free bytes, and does not look at the return value.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool GetDiskFreeSpaceEx(string directory, ref ulong lpFreeBytesAvailableToCaller,
        ref ulong lpTotalNumberOfBytes, ref ulong lpTotalNumberOfFreeBytes);

        /// <summary>
        /// The Resize handler is attached after InitializeComponent, so Landscape and Portrait
        /// never run before the controls they move exist.
        /// </summary>
        public New(string _FileName)
        {
            this.InitializeComponent();
            FileName = _FileName;
            this.Resize += new EventHandler(New_Resize);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the portrait layout. The three combo texts must match GetKeySize's case labels
        /// exactly, because the selected text is passed there and is also stored verbatim in the
        /// KeySize column. Both text boxes share txtPWD_GotFocus.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbKeyLength = new System.Windows.Forms.ComboBox();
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
            this.panel1.Controls.Add(this.cmbKeyLength);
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
            // 
            // cmbKeyLength
            // 
            this.cmbKeyLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyLength.Items.Add("128 bites");
            this.cmbKeyLength.Items.Add("192 bites");
            this.cmbKeyLength.Items.Add("256 bites");
            this.cmbKeyLength.Location = new System.Drawing.Point(89, 53);
            this.cmbKeyLength.Size = new System.Drawing.Size(145, 22);
            this.cmbKeyLength.SelectedIndex = 0;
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
            this.btnOK.Text = "Encrypt";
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
            // New
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Text = "Encrypt";
            this.Load += new System.EventHandler(this.New_Load);
        }

        /// <summary>
        /// If the path is neither a file nor a folder, only a message is shown and the output box
        /// stays empty. Otherwise the default output is the source plus ".enc", e.g. \My
        /// Documents\a.txt becomes \My Documents\a.txt.enc.
        /// </summary>
        private void New_Load(object sender, System.EventArgs e)
        {
            FileName = FileName.Trim(new char[] { '"' });
            txtFileName.Text = FileName;
            if (!File.Exists(FileName) && !Directory.Exists(FileName))
            {
                MessageBox.Show("The File is not exists!");
                return;
            }
            txtOutFile.Text = FileName + ".enc";
        }

        /// <summary>
        /// The dialog starts at the current output path. The chosen name has leading and trailing
        /// dots trimmed before it is shown. When a file with the dialog's name already exists, the
        /// text is selected.
        /// </summary>
        private void btnSaveas_Click(object sender, System.EventArgs e)
        {
            saveFileDialog1.FileName = txtOutFile.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtOutFile.Text = saveFileDialog1.FileName.Trim(new char[] { '.' });
                if (File.Exists(saveFileDialog1.FileName))
                {
                    txtOutFile.SelectAll();
                }
            }
        }

        /// <summary>
        /// Each check returns early with its own message, in this order: the source exists, the
        /// output name has no invalid characters, the password meets the rules, any overwrite is
        /// confirmed, and there is enough free space.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (!File.Exists(FileName) && !Directory.Exists(FileName))
            {
                MessageBox.Show("The File is not exists!");
                return;
            }
            if (!this.ValidateOutFile(this.txtOutFile.Text))
            {
                MessageBox.Show("The encrypted file name contains invalid characters.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (!this.IsPWDValied(this.txtPWD.Text))
            {
                MessageBox.Show("Invalid password. Note password must be at least 6 characters long and shorter than 16 characters, of English letters, digits and signs.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (File.Exists(txtOutFile.Text.Trim()) || Directory.Exists(txtOutFile.Text.Trim()))
            {
                if (MessageBox.Show("The file name already exists, replace the existing file?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }
            // For a folder the size comes from FordProcess.GetFolderLenth; for a file the length
            // is cast to int. The same number feeds the free-space check and the FileSize column.
            bool IsFord = Directory.Exists(FileName);
            int FileLength = IsFord ? new FordProcess(FileName).GetFolderLenth() : (int)new FileInfo(FileName).Length;
            if (!this.ValidateHasEnoughMemerySpace(FileLength, this.txtOutFile.Text.Trim()))
            {
                MessageBox.Show("Not enough space to output the encrypted file. Please select your destination and try again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            string OutFile = txtOutFile.Text.Trim();
            // New ID is the largest existing ID plus one. The catch block and the later timestamp
            // update both find the row by this value.
            int ID = dbaccess.QueryTheMaxID(Global.GetCDBFileName(), "select ID from EncryptInfo order by ID desc") + 1;
            try
            {
                using (Recordset rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(), "select * from EncryptInfo"))
                {
                    // A replaced encrypted file loses its old row, as the main window's Delete removes it.
                    while (!rs.EOF)
                    {
                        if (rs.Fields["NewFileName"].Value.ToString() == OutFile) rs.Delete();
                        else rs.MoveNext();
                    }
                    rs.AddNew();
                    rs.Fields["ID"].Value = ID;
                    // Name columns keep the text after the last backslash; with no backslash
                    // LastIndexOf gives -1 and the whole path is kept.
                    rs.Fields["OldName"].Value = FileName.Substring(FileName.LastIndexOf("\\") + 1);
                    rs.Fields["NewName"].Value = OutFile.Substring(OutFile.LastIndexOf("\\") + 1);
                    rs.Fields["OldFileName"].Value = FileName;
                    rs.Fields["NewFileName"].Value = OutFile;
                    rs.Fields["FileSize"].Value = FileLength;
                    rs.Fields["KeySize"].Value = cmbKeyLength.Text;
                    // The PWD column holds EncryptText's Base64 block, not the typed password.
                    rs.Fields["PWD"].Value = this.EncryptText(txtPWD.Text);
                    rs.Fields["FileInfo"].Value = "";
                    rs.Fields["FordInfo"].Value = "";
                    // Source times come from the folder or the file to match IsFord, and are
                    // stored as yyyy-MM-dd HH:mm:ss text.
                    rs.Fields["OldFileCreatTime"].Value = (IsFord ? Directory.GetCreationTime(FileName) : File.GetCreationTime(FileName)).ToString("yyyy-MM-dd HH:mm:ss");
                    rs.Fields["OldFileModifyTime"].Value = (IsFord ? Directory.GetLastWriteTime(FileName) : File.GetLastWriteTime(FileName)).ToString("yyyy-MM-dd HH:mm:ss");
                    // The row is committed before any encryption, so the query passed to
                    // FordTologFile below can select it by ID.
                    rs.Update();
                    rs.Close();
                }
                if (IsFord)
                {
                    // A folder is first packed into Ford.tmp in the application folder. That file
                    // is then encrypted like a single file and deleted.
                    FordProcess fp = new FordProcess(FileName, Global.GetAppPath() + "\\Ford.tmp");
                    fp.FordTologFile("select * from EncryptInfo where ID=" + ID);
                    CaldeFen.EncodeAndDecodeFile aef = new EncodeAndDecodeFile(Global.GetAppPath() + "\\Ford.tmp", OutFile, txtPWD.Text, this.GetKeySize(cmbKeyLength.Text));
                    aef.Encrypt();
                    File.Delete(Global.GetAppPath() + "\\Ford.tmp");
                }
                else
                {
                    CaldeFen.EncodeAndDecodeFile aef = new EncodeAndDecodeFile(FileName, OutFile, txtPWD.Text, this.GetKeySize(cmbKeyLength.Text));
                    aef.Encrypt();
                }
                // The output file's times only exist once Encrypt has written it, so the row is
                // reopened by ID for this second update.
                using (Recordset rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(), "select * from EncryptInfo where ID=" + ID))
                {
                    rs.Fields["NewFileCreatTime"].Value = File.GetCreationTime(OutFile).ToString("yyyy-MM-dd HH:mm:ss");
                    rs.Fields["NewFileModifyTime"].Value = File.GetLastWriteTime(OutFile).ToString("yyyy-MM-dd HH:mm:ss");
                    rs.Update();
                    rs.Close();
                }
            }
            catch (Exception)
            {
                // Undoes the row added above by deleting only the row with this ID.
                dbaccess.ExeCommand(Global.GetCDBFileName(), "Delete from EncryptInfo where ID=" + ID);
                if (Cursor.Current != null)
                {
                    Cursor.Current = Cursors.Default;
                }
                MessageBox.Show("The file could not be encrypted.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The original is removed only once its encrypted file and row are complete.
            if (IsFord)
            {
                // Recursive delete removes the folder together with everything inside it.
                Directory.Delete(FileName, true);
            }
            else
            {
                File.Delete(FileName);
            }
            if (Cursor.Current != null)
            {
                Cursor.Current = Cursors.Default;
            }
            MessageBox.Show("The file has been encrypted successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private bool ValidateHasEnoughMemerySpace(int FileLength, string OutputFileName)
        {
            ulong freeBytes = 0, total = 0, totalFree = 0;
            // Keeps the text before the last backslash, e.g. \Storage Card\x.enc gives \Storage
            // Card. Math.Max keeps the length at zero or more when there is no backslash.
            string drive = OutputFileName.Substring(0, Math.Max(0, OutputFileName.LastIndexOf("\\")));
            GetDiskFreeSpaceEx(drive, ref freeBytes, ref total, ref totalFree);
            // Equal counts also fail, e.g. 5000 bytes to write with 5000 bytes free returns false.
            if ((ulong)FileLength >= totalFree)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// frmDecrypt reads the password back as 16 ASCII bytes, so it takes 6 to 15 printable
        /// ASCII characters.
        /// </summary>
        private bool IsPWDValied(string PWD)
        {
            // A length of 16 is already rejected, so a 7-character password passes while both a
            // 5-character and a 16-character one fail.
            if (PWD.Length < 6 || PWD.Length >= 16)
            {
                return false;
            }
            foreach (char c in PWD)
            {
                if (c < ' ' || c > '~')
                {
                    return false;
                }
            }
            return true;
        }

        private bool ValidateOutFile(string OutFileName)
        {
            // Rejects any of : * ? < > |. Backslash is allowed, so folder paths pass, but a
            // drive-letter path is refused because of its colon.
            if ((((OutFileName.IndexOf(":") >= 0) || (OutFileName.IndexOf("*") >= 0)) || ((OutFileName.IndexOf("?") >= 0) || (OutFileName.IndexOf("<") >= 0))) || ((OutFileName.IndexOf(">") >= 0) || (OutFileName.IndexOf("|") >= 0)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any text other than the three listed values falls back to 128 bits.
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

        /// <summary>The password as frmDecrypt.DecryptText reads it back: one AES block, in Base64.</summary>
        private string EncryptText(string inStr)
        {
            // The password is copied into a zero-filled 16-byte block, so a shorter password ends
            // in zero bytes. IsPWDValied keeps it under 16 ASCII characters, so it always fits.
            byte[] in_str = new byte[16];
            byte[] out_str = new byte[16];
            byte[] eKey = System.Text.Encoding.ASCII.GetBytes("YOUR_KEY_HERE");

            System.Text.Encoding.ASCII.GetBytes(inStr, 0, inStr.Length, in_str, 0);
            // Aes is built with Bits256 and the fixed ASCII key. One Cipher call turns the 16
            // input bytes into 16 output bytes, and Base64 makes them 24 characters.
            Aes agg_aes = new Aes(Aes.KeySize.Bits256, eKey);
            agg_aes.Cipher(in_str, out_str);
            return Convert.ToBase64String(out_str);
        }


        private void New_Resize(object sender, EventArgs e)
        {

            // Only a screen wider than tall counts as landscape; a square screen takes the
            // portrait layout.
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
            // Same vertical positions as Portrait with wider fields. Only this layout sets
            // ClientSize.
            this.panel1.Location = new Point(-8, -5);
            this.panel1.Size = new Size(308, 469);

            this.cmbKeyLength.Location = new Point(89, 53);
            this.cmbKeyLength.Size = new System.Drawing.Size(199, 22);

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
            this.ClientSize = new System.Drawing.Size(610, 320);
        }

        private void Portrait()
        {

            // Restores the InitializeComponent sizes and resets the font, but leaves ClientSize as
            // Landscape set it.
            this.panel1.Location = new Point(-8, -5);
            this.panel1.Size = new Size(256, 280);

            this.cmbKeyLength.Location = new Point(89, 53);
            this.cmbKeyLength.Size = new System.Drawing.Size(145, 22);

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

            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);

        }

        private void txtPWD_GotFocus(object sender, EventArgs e)
        {
            // Enabling the input panel raises the soft keyboard for either box. Nothing in this
            // form disables it again.
            this.inputPanel1.Enabled = true;
        }
    }
}
