/*
 * Shows a password prompt on Windows CE that guards opening the Accounts form. On load it decrypts
 * reg.dtx into reg.tmp, trims the plain text just past the closing Options tag, reads the PWD
 * setting from it and deletes the temporary file. If no password is stored, it closes itself and
 * opens the options form on its third tab. A matching entry decrypts pim.dtx into PIM.tmp before
 * Accounts is shown, and resizing switches between landscape and portrait layouts.
 */
using System;
using CaldeFen.AES;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace CaldeFen
{
	public class Login : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Kept only to be passed on to the Accounts constructor after a successful login.
		/// </summary>
		private string _FormName			=	"";
		/// <summary>
		/// Empty until Login_Load reads the PWD setting; button1_Click compares the typed text
		/// against it.
		/// </summary>
		private string	PassWord			=	"";
		private System.Windows.Forms.Button button3;
		private Microsoft.WindowsCE.Forms.InputPanel	inputPanel1;

		public Login(string	FormName)
		{
			_FormName	=	FormName;
			InitializeComponent();
			this.Resize					+=	new System.EventHandler(this.Login_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Login));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Size = new System.Drawing.Size(272, 48);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 56);
			this.label1.Size = new System.Drawing.Size(72, 24);
			this.label1.Text = "Password:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(75, 55);
			this.textBox1.PasswordChar = '*';
			this.textBox1.Size = new System.Drawing.Size(133, 21);
			this.textBox1.Text = "";
			this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(83, 85);
			this.button1.Size = new System.Drawing.Size(58, 24);
			this.button1.Text = "Login";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(223, 46);
			this.pictureBox2.Size = new System.Drawing.Size(8, 80);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(0, 46);
			this.pictureBox3.Size = new System.Drawing.Size(8, 80);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(0, 118);
			this.pictureBox4.Size = new System.Drawing.Size(224, 8);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(150, 85);
			this.button2.Size = new System.Drawing.Size(58, 24);
			this.button2.Text = "Cancel";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(15, 85);
			this.button3.Size = new System.Drawing.Size(58, 24);
			this.button3.Text = "Change";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// Login
			// 
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ClientSize = new System.Drawing.Size(224, 120);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Location = new System.Drawing.Point(7, 96);
			this.Menu = this.mainMenu1;
			this.Text = "Login";
			this.Load += new System.EventHandler(this.Login_Load);

		}

		private void Login_Load(object sender, System.EventArgs e)
		{
			textBox1.Focus();
			// Decrypts reg.dtx into reg.tmp with a 256-bit key; Decrypt is given the encrypted
			// file's length in bytes.
			EncodeAndDecodeFile		_encodeAndDecodeFile	=	new EncodeAndDecodeFile(Global.GetAppPath() + "\\reg.dtx", Global.GetAppPath() + "\\reg.tmp","ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256);
			long							encodedLength;
			using(FileStream				encodedStream			=	File.OpenRead(Global.GetAppPath() + "\\reg.dtx"))
			{
				encodedLength										=	encodedStream.Length;
			}
			_encodeAndDecodeFile.Decrypt((int)encodedLength);

			int								lengthWhereToStop;
			using(FileStream				stream					=	File.OpenRead(Global.GetAppPath() + "\\reg.tmp"))
			{
				// ASCII maps one byte to one char, so a char index found below is also a byte
				// offset in reg.tmp.
				System.Text.Encoding		encoding				=	System.Text.Encoding.ASCII;
				byte[]						buffer					=	new Byte[stream.Length];
				stream.Read(buffer, 0, (int)stream.Length);

				char[]						cBuffer					=	new char[encoding.GetCharCount(buffer, 0, buffer.Length)];
				encoding.GetChars(buffer, 0, buffer.Length, cBuffer, 0);
				string						swBuffer				=	new string(cBuffer);

				// Ten is the length of "</Options>", so the cut keeps the tag itself: a tag
				// starting at index 500 gives a length of 510. If the tag is missing, IndexOf
				// returns -1 and the length becomes 9.
				lengthWhereToStop									=	swBuffer.IndexOf("</Options>") + 10;
			}
			using(FileStream				myStream1				=	File.OpenWrite(Global.GetAppPath() + "\\reg.tmp"))
			{
				// Truncates reg.tmp to end right after the tag, dropping any bytes that follow it
				// before the setting is read.
				myStream1.SetLength(lengthWhereToStop);
			}
			if((PassWord = Global.GetSetting(Global.GetAppPath() + "\\reg.tmp", "PWD"))	==	"")
			{
				// BeginInvoke queues Close to run after Load returns instead of closing the form
				// in the middle of its own Load.
				this.BeginInvoke(new MethodInvoker(this.Close));
				frmOptions temp = new	frmOptions();
				// Index 2 selects the third tab of the options form.
				temp.tabControl1.SelectedIndex	=	2;
				temp.Show();
			}
			// Removes the decrypted copy once the password has been read, whether or not one was
			// found.
			if(System.IO.File.Exists(Global.GetAppPath() + "\\reg.tmp"))					System.IO.File.Delete(Global.GetAppPath() + "\\reg.tmp");
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled			=	false;
			if(PassWord	==	textBox1.Text)
			{
				Cursor.Current							=	Cursors.WaitCursor;
				EncodeAndDecodeFile		_encodeAndDecodeFile	=	new EncodeAndDecodeFile(Global.GetAppPath() + "\\pim.dtx", Global.GetAppPath() + "\\PIM.tmp","ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256);
				long					encodedLength;
				using(FileStream		encodedStream			=	File.OpenRead(Global.GetAppPath() + "\\pim.dtx"))
				{
					encodedLength								=	encodedStream.Length;
				}
				// Writes the decrypted data to PIM.tmp before the Accounts form is created, using
				// the encrypted length and a value of 1024.
				_encodeAndDecodeFile.DecryptEx((int)encodedLength, 1024);
				Accounts _Accounts							=	new	Accounts(_FormName);
				_Accounts.Show();
				// Puts back the wait cursor set above before this form closes.
				if(Cursor.Current != null)	Cursor.Current	=	Cursors.Default;
				this.Close();
			}
			else	MessageBox.Show("Password must be at least 8 characters long. Please check the password and try again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled		=	false;
			this.Close();
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			// Opens the options form on its third tab with the old-password box disabled, without
			// checking the typed password first.
			inputPanel1.Enabled		=	false;
			this.Close();
			frmOptions	temp = new frmOptions();
			temp.tabControl1.SelectedIndex		=	2;
			temp.txtOldPWD.Enabled				=	false;
			temp.Show();
		}

		private void textBox1_GotFocus(object sender, System.EventArgs e)
		{
			// Turns on the soft input panel while the password box has focus; each button handler
			// turns it off again.
			inputPanel1.Enabled		=	true;
		}

		private void Login_Resize(object sender, System.EventArgs e)
		{
			// A wider-than-tall screen picks landscape, and a square screen counts as portrait;
			// Global.LSM records the choice for other code.
			if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
				Global.LSM	=	true;
				this.Landscape();
			}
			else
			{
				Global.LSM	=	false;
				this.Portrait();
			}
		}
		private	void	Landscape()
		{
			// Landscape differs from Portrait in three ways: the banner is narrowed to 224, the
			// frame pictures shrink to 1 pixel and move up to 38, and the form moves to (50, 20).
			pictureBox1.Size				=	new				System.Drawing.Size(224, 48);

			label1.Location					=	new				System.Drawing.Point(8, 56);
			label1.Size						=	new				System.Drawing.Size(72, 24);

			textBox1.Location				=	new				System.Drawing.Point(75, 55);
			textBox1.Size					=	new				System.Drawing.Size(133, 21);

			button1.Location				=	new				System.Drawing.Point(83, 85);
			button1.Size					=	new				System.Drawing.Size(54, 24);

			pictureBox2.Location			=	new				System.Drawing.Point(223, 38);
			pictureBox2.Size				=	new				System.Drawing.Size(1, 80);

			pictureBox3.Location			=	new				System.Drawing.Point(0, 38);
			pictureBox3.Size				=	new				System.Drawing.Size(1, 80);

			pictureBox4.Location			=	new				System.Drawing.Point(0, 118);
			pictureBox4.Size				=	new				System.Drawing.Size(224, 1);

			button2.Location				=	new				System.Drawing.Point(150, 85);
			button2.Size					=	new				System.Drawing.Size(54, 24);

			button3.Location				=	new				System.Drawing.Point(15, 85);
			button3.Size					=	new				System.Drawing.Size(54, 24);

			this.ClientSize					=	new				System.Drawing.Size(224, 120);
			this.Location					=	new				System.Drawing.Point(50, 20);
		}
		private	void	Portrait()
		{
			// Mostly restores the InitializeComponent layout and position (7, 96), but the buttons
			// stay 54 wide instead of 58.
			pictureBox1.Size				=	new				System.Drawing.Size(272, 48);

			label1.Location					=	new				System.Drawing.Point(8, 56);
			label1.Size						=	new				System.Drawing.Size(72, 24);

			textBox1.Location				=	new				System.Drawing.Point(75, 55);
			textBox1.Size					=	new				System.Drawing.Size(133, 21);

			button1.Location				=	new				System.Drawing.Point(83, 85);
			button1.Size					=	new				System.Drawing.Size(54, 24);

			pictureBox2.Location			=	new				System.Drawing.Point(223, 46);
			pictureBox2.Size				=	new				System.Drawing.Size(8, 80);

			pictureBox3.Location			=	new				System.Drawing.Point(0, 46);
			pictureBox3.Size				=	new				System.Drawing.Size(8, 80);

			pictureBox4.Location			=	new				System.Drawing.Point(0, 118);
			pictureBox4.Size				=	new				System.Drawing.Size(224, 8);

			button2.Location				=	new				System.Drawing.Point(150, 85);
			button2.Size					=	new				System.Drawing.Size(54, 24);

			button3.Location				=	new				System.Drawing.Point(15, 85);
			button3.Size					=	new				System.Drawing.Size(54, 24);

			this.ClientSize					=	new				System.Drawing.Size(224, 120);
			this.Location					=	new				System.Drawing.Point(7, 96);
		}
	}
}
