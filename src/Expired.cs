/*
 * Provides a Windows CE registration form that checks an owner name and a three-part registration
 * code and records a valid registration in an encrypted settings file. The user's input is checked
 * only when the form closes: Register_Closing chooses the fixed-phrase check or the arithmetic
 * check IsRightCode. On success it decrypts reg.dtx to reg.tmp, trims and updates that file, then
 * encrypts it back over reg.dtx. Resize and soft-keyboard events move the controls between
 * portrait and landscape layouts. In landscape, a scroll bar shifts the inner panel so the fields
 * stay visible above the keyboard.
 */
namespace CaldeFen
{
	using System;
	using CaldeFen.AES;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	/// <summary>
	/// Summary description for Expired.
	/// </summary>
	public class Expired : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtRegCode3;
		private System.Windows.Forms.TextBox txtRegCode2;
		private System.Windows.Forms.TextBox txtRegCode1;
		private System.Windows.Forms.TextBox txtOwnerName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblOwnerName;
		private System.Windows.Forms.Label label1;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		/// <summary>
		/// When true, Register_Closing checks a single fixed phrase instead of IsRightCode, and the
		/// code boxes jump to the next box after 4 characters instead of 5.
		/// </summary>
		private bool _IsMyLove = false;
		private string _Expired = "";
		public Expired()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Resize +=new EventHandler(Register_Resize);
		}
		public Expired(bool IsMyLove)
		{
			_IsMyLove = IsMyLove;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Prefills the owner name with the phrase that the two-string IsRightCode overload
			// expects.
			this.txtOwnerName.Text = "Hitting meens love";
			this.Resize +=new EventHandler(Register_Resize);
		}

		public Expired(string From)
		{
			_Expired = From;

			InitializeComponent();
			this.textBox1.Text = "   Trial Expired";
			this.label1.Text = "Your trial has expired, please enter your name and registration code.";
			this.Resize +=new EventHandler(Register_Resize);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtRegCode3 = new System.Windows.Forms.TextBox();
			this.txtRegCode2 = new System.Windows.Forms.TextBox();
			this.txtRegCode1 = new System.Windows.Forms.TextBox();
			this.txtOwnerName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblOwnerName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Multiline = true;
			this.textBox1.Size = new System.Drawing.Size(321, 25);
			this.textBox1.Text = "  Register";
			this.textBox1.GotFocus +=new EventHandler(textBox1_GotFocus);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Size = new System.Drawing.Size(240, 248);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.textBox2);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.txtRegCode3);
			this.panel2.Controls.Add(this.txtRegCode2);
			this.panel2.Controls.Add(this.txtRegCode1);
			this.panel2.Controls.Add(this.txtOwnerName);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.lblOwnerName);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(4, 0);
			this.panel2.Size = new System.Drawing.Size(228, 264); 
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(200, 208);
			this.textBox2.Size = new System.Drawing.Size(8, 21);
			this.textBox2.Text = "textBox2";
			this.textBox2.Visible = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(71, 142);
			this.label4.Size = new System.Drawing.Size(16, 16);
			this.label4.Text = "--";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(145, 142);
			this.label3.Size = new System.Drawing.Size(16, 16);
			this.label3.Text = "--";
			// 
			// txtRegCode3
			// 
			this.txtRegCode3.Location = new System.Drawing.Point(162, 139);
			this.txtRegCode3.MaxLength = 5;
			this.txtRegCode3.Size = new System.Drawing.Size(50, 21);
			this.txtRegCode3.Text = "";
			this.txtRegCode3.GotFocus +=new EventHandler(Text_GotFocus);
			// 
			// txtRegCode2
			// 
			this.txtRegCode2.Location = new System.Drawing.Point(88, 139);
			this.txtRegCode2.MaxLength = 5;
			this.txtRegCode2.Size = new System.Drawing.Size(50, 21);
			this.txtRegCode2.Text = "";
			this.txtRegCode2.GotFocus +=new EventHandler(Text_GotFocus);
			this.txtRegCode2.TextChanged +=new EventHandler(txtRegCode2_TextChanged);
			// 
			// txtRegCode1
			// 
			this.txtRegCode1.Location = new System.Drawing.Point(14, 139);
			this.txtRegCode1.MaxLength = 5;
			this.txtRegCode1.Size = new System.Drawing.Size(50, 21);
			this.txtRegCode1.Text = "";
			this.txtRegCode1.GotFocus +=new EventHandler(Text_GotFocus);
			this.txtRegCode1.TextChanged +=new EventHandler(txtRegCode1_TextChanged);
			// 
			// txtOwnerName
			// 
			this.txtOwnerName.Location = new System.Drawing.Point(96, 93);
			this.txtOwnerName.Size = new System.Drawing.Size(120, 21);
			this.txtOwnerName.Text = "";
			this.txtOwnerName.GotFocus +=new EventHandler(Text_GotFocus);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 117);
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.Text = "Registration Code:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOwnerName
			// 
			this.lblOwnerName.Location = new System.Drawing.Point(6, 93);
			this.lblOwnerName.Size = new System.Drawing.Size(88, 16);
			this.lblOwnerName.Text = "Owner Name:";
			this.lblOwnerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 10);
			this.label1.Size = new System.Drawing.Size(216, 70);
			this.label1.Text = "Your trial has expired, please enter your name and registration code.";
			// 
			// inputPanel1
			// 
			this.inputPanel1.EnabledChanged +=new EventHandler(inputPanel1_EnabledChanged);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(264, 48);
			this.vScrollBar1.Maximum = 91;
			this.vScrollBar1.Size = new System.Drawing.Size(16, 152);
			this.vScrollBar1.Visible = false;
			this.vScrollBar1.ValueChanged +=new EventHandler(vScrollBar1_ValueChanged);
			// 
			// Expired
			// 
			this.ClientSize = new System.Drawing.Size(298, 304);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "Pocket SafeHold";
			this.Closing +=new CancelEventHandler(Register_Closing);
			this.Load +=new EventHandler(Register_Load);
		}
		#endregion

		private void Register_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Each code part must be 5 bytes, or indexing throws; Register_Closing catches that as a
		/// wrong code. UseNameValue is the byte sum of the name and Len its length, and Len is
		/// never 0 here because an empty name is rejected earlier. Each check returns false at its
		/// first mismatch. Example for "AB": the sum is 131 and Len is 2, so RegCode1[0] must be
		/// 262 % 26 + 65 = 67, which is 'C'.
		/// </summary>
		private bool IsRightCode(byte[] UseName, byte[] RegCode1, byte[] RegCode2, byte[] RegCode3)
		{
			int Len=0;
			int Result = 0;
			int UseNameValue = 0;

			Len = UseName.Length;
			foreach(byte item in UseName)
			{
				UseNameValue += item;
			}

			Result = Len * UseNameValue % 26 + 65;
			if (Result != RegCode1[0])
			{
				return false;
			}
							
			// The value % 43 + 48 falls in 48..90. The loop rehashes any result from 58 to 64, so
			// the checked character is a digit or an uppercase letter. For "AB": (262 + 67) % 43 +
			// 48 = 76, which is 'L'.
			Result = (UseNameValue*Len + (RegCode1[0])) % 43 + 48;
			while (Result > 57 && Result < 65)
			{
				Result =(UseNameValue*Len + (Result)) % 43 + 48;				
			}
			if (Result != RegCode1[1])
			{
				return false;
			}
			
			Result = (UseNameValue*Len + (RegCode1[0]) + RegCode1[1]) % 43 + 48; ;
			while (Result > 57 && Result < 65)
			{
				Result =(UseNameValue*Len + (Result)) % 43 + 48;				
			}
			if (Result != RegCode1[2])
			{
				return false;
			}

			Result =(UseNameValue*Len + (RegCode1[0]) + RegCode1[2]) % 43 + 48;
			while (Result > 57 && Result < 65)
			{
				Result =(UseNameValue*Len + (Result)) % 43 + 48;				
			}
			if (Result != RegCode1[3])
			{
				return false;
			}

			Result =(UseNameValue*Len + (RegCode1[2]) + RegCode1[3]) % 43 + 48;
			while (Result > 57 && Result < 65)
			{
				Result =(UseNameValue*Len + (Result)) % 43 + 48;				
			}
			if (Result != RegCode1[4])
			{
				return false;
			}

			// Part 2 is checked only by its byte sum, which must be five times the average name
			// byte. The average drops by 26 first when it is above 90. For "AB": 131 / 2 = 65, so
			// the sum must be 325, for example "AAAAA".
			Result = (UseNameValue / Len)*5;
			if ((UseNameValue / Len)>90)
				Result = (UseNameValue / Len-26)*5;

			if (RegCode2[0]+RegCode2[1]+RegCode2[2]+RegCode2[3]+RegCode2[4]!=Result)
				return false;

			// This check has no rehash loop, so RegCode3[0] may fall in the 58..64 range. For
			// "AB": (325 + 131) % 43 + 48 = 74.
			if ((Result + UseNameValue)%43+48 != RegCode3[0])
				return false;

			// RegCode3[1] is always a digit. For "AB": 456 % 10 + 48 = 54, which is '6'.
			if ((Result + UseNameValue)%10+48 != RegCode3[1])
				return false;

			Result =(Result + RegCode1[1] + RegCode3[1]) % 43 + 48;
			while (Result > 57 && Result < 65)
			{
				Result =(UseNameValue*Len + (Result)) % 43 + 48;				
			}
			if (Result != RegCode3[2])
			{
				return false;
			}

			Result =(UseNameValue + RegCode3[0] + RegCode3[1]) % 43 + 48;
			while (Result > 57 && Result < 65)
			{
				Result =(UseNameValue*Len + (Result)) % 43 + 48;				
			}
			if (Result != RegCode3[3])
			{
				return false;
			}

			Result =(UseNameValue + RegCode3[2] + RegCode3[3]) % 43 + 48;
			while (Result > 57 && Result < 65)
			{
				Result =(UseNameValue*Len + (Result)) % 43 + 48;				
			}
			if (Result != RegCode3[4])
			{
				return false;
			}
			return true;	
		}

		/// <summary>
		/// Sends focus to the hidden textBox2, so the title box never keeps the caret.
		/// </summary>
		private void textBox1_GotFocus(object sender, System.EventArgs e)
		{
			this.textBox2.Focus();
		}

		/// <summary>
		/// Validation happens on close. With every field empty the form closes without registering.
		/// An empty name cancels the close, while a wrong code shows a warning and lets the form
		/// close unregistered.
		/// </summary>
		private void Register_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The panel is disabled before the handler is detached, so the landscape handler can
			// still hide the scroll bar for that change.
			this.inputPanel1.Enabled = false;
			inputPanel1.EnabledChanged -= new EventHandler(inputPanel1_EnabledChanged);
			if (this.txtOwnerName.Text=="" && this.txtRegCode1.Text=="" && this.txtRegCode2.Text=="" && this.txtRegCode3.Text=="")
				return;
			if (this.txtOwnerName.Text == "")
			{
				MessageBox.Show("You must enter a username","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				e.Cancel = true;
				return;
			}
			
			if (_IsMyLove)
			{
				// In this mode the three parts are joined with spaces and compared as one phrase.
				// A mismatch closes the form silently.
				if (!IsRightCode(this.txtOwnerName.Text, this.txtRegCode1.Text + " " + this.txtRegCode2.Text+ " " + this.txtRegCode3.Text))
				{
					return;
				}
			}
			else
			{
				try
				{
					if (!IsRightCode(this.txtOwnerName.Text, this.txtRegCode1.Text,this.txtRegCode2.Text,this.txtRegCode3.Text))
					{
						MessageBox.Show("The serial number you have entered is incorrect, only the trial version of the product will be enabled. To re-enter a correct serial number, please go to About in the Help menu item.", "Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
						return;
					}
				}
				catch(Exception)
				{
					MessageBox.Show("The serial number you have entered is incorrect, only the trial version of the product will be enabled. To re-enter a correct serial number, please go to About in the Help menu item.","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
					return;
				}
			}

			EncodeAndDecodeFile fd = new EncodeAndDecodeFile(Global.GetAppPath()+"\\reg.dtx",Global.GetAppPath()+"\\reg.tmp","ENCRYPTION_KEY_PLACEHOLDER",Aes.KeySize.Bits256);
			long OldFileSize;
			using (FileStream OldFile = File.OpenRead(Global.GetAppPath()+"\\reg.dtx"))
			{
				OldFileSize = OldFile.Length;
			}
			// Decrypts the stored registration into reg.tmp, passing the size of the encrypted
			// file.
			fd.Decrypt(Convert.ToInt32(OldFileSize));
			int len;
			using (FileStream Fs = File.OpenRead(Global.GetAppPath()+"\\reg.tmp"))
			{
				System.Text.Encoding enc = System.Text.Encoding.ASCII;
				Byte[] buf = new byte[4096];
				// Only up to 4096 bytes are read. Unused buffer bytes stay zero and become NUL
				// characters, which do not affect the search below.
				Fs.Read(buf, 0, (int)Fs.Length);
				char[] chars = new char[enc.GetCharCount(buf,0,buf.Length)];
				enc.GetChars(buf, 0, buf.Length, chars, 0);
				string content = new string(chars);
				// Adding 10, the length of "</Options>", gives the offset just past the closing
				// tag. The file is cut there, so any bytes after the XML are dropped before the
				// settings are written.
				len = content.IndexOf("</Options>")+10;
			}
			using (FileStream Fc = File.OpenWrite(Global.GetAppPath()+"\\reg.tmp"))
			{
				Fc.SetLength(len);
			}

			// These three settings are written into the plain temporary file, then encrypted back
			// over reg.dtx. The temporary copy is deleted afterwards.
			Global.SaveSetting(Global.GetAppPath()+"\\reg.tmp","Registered","True");
			Global.SaveSetting(Global.GetAppPath()+"\\reg.tmp","OwerName",this.txtOwnerName.Text);
            Global.SaveSetting(Global.GetAppPath()+"\\reg.tmp","Code",this.txtRegCode1.Text+"-"+this.txtRegCode2.Text+"-"+this.txtRegCode3.Text);

			int FileSize;
			using (FileStream Fnew = File.OpenRead(Global.GetAppPath()+"\\reg.tmp"))
			{
				FileSize = (int)Fnew.Length;
			}
			EncodeAndDecodeFile fd2 = new EncodeAndDecodeFile(Global.GetAppPath()+"\\reg.tmp",Global.GetAppPath()+"\\reg.dtx","ENCRYPTION_KEY_PLACEHOLDER",Aes.KeySize.Bits256);
			fd2.EncryptEx(1024);
			if (File.Exists(Global.GetAppPath()+"\\reg.tmp"))
			{
				File.Delete(Global.GetAppPath()+"\\reg.tmp");
			}
			MessageBox.Show("Registration Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Moves focus on to the third box once the second is full, with 4 characters in
		/// fixed-phrase mode and 5 otherwise. MaxLength caps each box at 5.
		/// </summary>
		private void txtRegCode2_TextChanged(object sender, System.EventArgs e)
		{
			if (_IsMyLove)
			{
				if (this.txtRegCode2.Text.Length == 4)
				{
					this.txtRegCode3.Focus();
				}	
				return;
			}
			if (this.txtRegCode2.Text.Length == 5)
			{
				this.txtRegCode3.Focus();
			}
		}

		private void txtRegCode1_TextChanged(object sender, System.EventArgs e)
		{
			if (_IsMyLove)
			{
				if (this.txtRegCode1.Text.Length == 4)
				{
					this.txtRegCode2.Focus();
				}	
				return;
			}
			if (this.txtRegCode1.Text.Length == 5)
			{
				this.txtRegCode2.Focus();
			}
		}
		/// <summary>
		/// Shared by every input box, it opens the soft keyboard whenever one gains focus.
		/// </summary>
		private void Text_GotFocus(object sender, EventArgs e)
		{
			inputPanel1.Enabled = true;
		}
		/// <summary>
		/// Converts each string to ASCII bytes for the arithmetic check. Characters outside ASCII
		/// become '?' bytes before summing.
		/// </summary>
		private bool IsRightCode(string UseName, string RegCode1, string RegCode2, string RegCode3)
		{
			return IsRightCode(System.Text.Encoding.ASCII.GetBytes(UseName), 
				System.Text.Encoding.ASCII.GetBytes(RegCode1),
				System.Text.Encoding.ASCII.GetBytes(RegCode2),
				System.Text.Encoding.ASCII.GetBytes(RegCode3)
				);
		}
		
		/// <summary>
		/// Returns true only for the exact fixed name and phrase. The comparison is case-sensitive.
		/// </summary>
		private bool IsRightCode(string UserName, string Code)
		{
			if (UserName == "Hitting meens love" && Code == "Alex love Sam")
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// The scroll bar is reset and hidden first, so the panel is unshifted before its layout is
		/// rebuilt. Orientation comes from the screen bounds, not the form size, and is stored in
		/// Global.LSM for other code to read.
		/// </summary>
		private void Register_Resize(object sender, System.EventArgs e)
		{
			this.vScrollBar1.Value = 0;
			this.vScrollBar1.Visible = false;
			if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
			{
				Global.LSM = true;
				Landscape();
			}
			else
			{
				Global.LSM = false;
				Portrait();
			}
		}
		/// <summary>
		/// The landscape layout widens both panels and moves the controls right. It also gives the
		/// scroll bar a range of up to 120, so the value of 70 set when the keyboard opens is in
		/// range.
		/// </summary>
		private void Landscape()
		{
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(321,25);
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Size = new System.Drawing.Size(304, 164);
			this.panel2.Location = new System.Drawing.Point(4, 0);
			this.panel2.Size = new System.Drawing.Size(292, 264); 

			this.label4.Location = new System.Drawing.Point(96, 131);				
			this.label4.Size = new System.Drawing.Size(16, 16);				

			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(168, 131);		
			this.label3.Size = new System.Drawing.Size(16, 16);		
			//
			// txtRegCode3
			//
			this.txtRegCode3.Location = new System.Drawing.Point(184, 128);		
			this.txtRegCode3.Size = new System.Drawing.Size(50, 21);		
			//
			// txtRegCode2
			//
			this.txtRegCode2.Location = new System.Drawing.Point(112, 128);		
			this.txtRegCode2.Size = new System.Drawing.Size(50, 21);		
			//
			// txtRegCode1
			//
			this.txtRegCode1.Location = new System.Drawing.Point(40, 128);		
			this.txtRegCode1.Size = new System.Drawing.Size(50, 21);		
			//
			// txtOwnerName
			//
			this.txtOwnerName.Location = new System.Drawing.Point(120, 82);		
			this.txtOwnerName.Size = new System.Drawing.Size(120, 21);		
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(24, 106);		
			this.label2.Size = new System.Drawing.Size(120, 16);				
			//
			// lblOwnerName
			//
			this.lblOwnerName.Location = new System.Drawing.Point(32, 82);		
			this.lblOwnerName.Size = new System.Drawing.Size(88, 16);		
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(8, 10);		
			this.label1.Size = new System.Drawing.Size(280, 70);			

			this.vScrollBar1.LargeChange = 50;
			this.vScrollBar1.Location = new System.Drawing.Point(304, 24);
			this.vScrollBar1.Maximum = 120;
			this.vScrollBar1.Size = new System.Drawing.Size(16, 164);
			this.vScrollBar1.SmallChange = 26;

			// The client area is enlarged to fit the wider landscape arrangement.
			this.ClientSize = new System.Drawing.Size(402, 312);
		}

		/// <summary>
		/// Restores the same positions and sizes that InitializeComponent sets, so switching back
		/// from landscape matches the startup layout.
		/// </summary>
		private void Portrait()
		{
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(321,25);
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Size = new System.Drawing.Size(240, 248);
			this.panel2.Location = new System.Drawing.Point(4, 0);
			this.panel2.Size = new System.Drawing.Size(228, 264); 

			this.label4.Location = new System.Drawing.Point(71, 142);
			this.label4.Size = new System.Drawing.Size(16, 16);				
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(145, 142);		
			this.label3.Size = new System.Drawing.Size(16, 16);		
			//
			// txtRegCode3
			//
			this.txtRegCode3.Location = new System.Drawing.Point(162, 139);		
			this.txtRegCode3.Size = new System.Drawing.Size(50, 21);		
			//
			// txtRegCode2
			//
			this.txtRegCode2.Location = new System.Drawing.Point(88, 139);		
			this.txtRegCode2.Size = new System.Drawing.Size(50, 21);		
			//
			// txtRegCode1
			//
			this.txtRegCode1.Location = new System.Drawing.Point(14, 139);		
			this.txtRegCode1.Size = new System.Drawing.Size(50, 21);		
			//
			// txtOwnerName
			//
			this.txtOwnerName.Location = new System.Drawing.Point(96, 93);		
			this.txtOwnerName.Size = new System.Drawing.Size(120, 21);		
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(3, 117);		
			this.label2.Size = new System.Drawing.Size(120, 16);				
			//
			// lblOwnerName
			//
			this.lblOwnerName.Location = new System.Drawing.Point(6, 93);		
			this.lblOwnerName.Size = new System.Drawing.Size(88, 16);		
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(8, 10);		
			this.label1.Size = new System.Drawing.Size(216, 70);			
			//
			// textBox2
			//
			this.textBox2.Location = new System.Drawing.Point(200, 208);
			this.textBox2.Size = new System.Drawing.Size(8, 21);

			this.vScrollBar1.Location = new System.Drawing.Point(264, 48);
			this.vScrollBar1.Size = new System.Drawing.Size(16, 152);

			this.ClientSize = new System.Drawing.Size(298, 304);

		}

		/// <summary>
		/// Moves panel2 up by the scroll value inside panel1, which clips it. For example, a value
		/// of 70 hides the top 70 pixels and brings the code boxes up.
		/// </summary>
		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{				
			this.panel2.Top = -this.vScrollBar1.Value;
		}

		/// <summary>
		/// This acts only in landscape, where the keyboard would cover the fields. Opening it shows
		/// the bar and scrolls to 70, sized to the desktop area still visible, and closing it hides
		/// the bar and unscrolls the panel. In portrait the layout is left as it is.
		/// </summary>
		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
		    if( Screen.PrimaryScreen.Bounds.Width  > Screen.PrimaryScreen.Bounds.Height )
			{
				if (this.inputPanel1.Enabled)
				{
					this.vScrollBar1.Visible = true;
					this.vScrollBar1.Value = 70;
					this.vScrollBar1.Height = this.inputPanel1.VisibleDesktop.Height - 24;
				}
				else
				{
					this.vScrollBar1.Visible = false;
					this.vScrollBar1.Value = 0;
					this.vScrollBar1.Height = this.inputPanel1.VisibleDesktop.Height - 50;
				}
			}
		
		}

	
	}
}
