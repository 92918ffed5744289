/*
 * Shows a read-only registration screen: the owner name and code passed to the constructor are
 * stored, then copied into two value labels when the form loads. A Resize handler, attached only
 * after the controls exist, picks one of two fixed layouts by comparing the primary screen's width
 * and height, and it records the choice in Global.LSM. Focus that lands on the header text box is
 * passed on to a hidden box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Sockets;

namespace CaldeFen
{
	/// <summary>
	/// Summary description for Register1.
	/// </summary>
	public class Register1 : System.Windows.Forms.Form
	{
		private string _UserName="";
		private string _Code="";

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblOwnerName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lblcOwnerName;
		private System.Windows.Forms.Label lblcCode;
		private System.Windows.Forms.TextBox textBox2;

		public Register1(string UserName, string Code)
		{
			_UserName = UserName;
			_Code = Code;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The handler is attached after InitializeComponent, so setting ClientSize there does
			// not run the layout code, and the designer layout stays until the form's next resize.
			this.Resize += new System.EventHandler(this.Register1_Resize);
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.lblcCode = new System.Windows.Forms.Label();
			this.lblcOwnerName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblOwnerName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			//
			// panel1
			//
			this.panel1.Controls.Add(this.textBox2);
			this.panel1.Controls.Add(this.lblcCode);
			this.panel1.Controls.Add(this.lblcOwnerName);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.lblOwnerName);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(0, 26);
			this.panel1.Size = new System.Drawing.Size(248, 294);
			//
			// textBox2
			//
			this.textBox2.Location = new System.Drawing.Point(176, 192);
			this.textBox2.Size = new System.Drawing.Size(40, 21);
			this.textBox2.Text = "textBox2";
			this.textBox2.Visible = false;
			//
			// lblcCode
			//
			this.lblcCode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblcCode.Location = new System.Drawing.Point(114, 118);
			this.lblcCode.Size = new System.Drawing.Size(128, 16);
			//
			// lblcOwnerName
			//
			this.lblcOwnerName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblcOwnerName.Location = new System.Drawing.Point(90, 94);
			this.lblcOwnerName.Size = new System.Drawing.Size(128, 16);
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(-3, 117);
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.Text = "Registration Code:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// lblOwnerName
			//
			this.lblOwnerName.Location = new System.Drawing.Point(0, 93);
			this.lblOwnerName.Size = new System.Drawing.Size(88, 16);
			this.lblOwnerName.Text = "Owner Name:";
			this.lblOwnerName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(0, 32);
			this.label1.Size = new System.Drawing.Size(216, 38);
			this.label1.Text = "Thank you for selecting this software. This product is registered to:";
			//
			// textBox1
			//
			this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Multiline = true;
			this.textBox1.Size = new System.Drawing.Size(321, 25);
			this.textBox1.Text = "  Register";
			this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
			//
			// Register1
			//
			this.ClientSize = new System.Drawing.Size(402, 351);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "Pocket SafeHold";
			this.Load += new System.EventHandler(this.Register1_Load);

		}
		#endregion

		private void Register1_Load(object sender, System.EventArgs e)
		{
			this.lblcOwnerName.Text = _UserName;
			this.lblcCode.Text = _Code;
		}

		/// <summary>
		/// Focus that reaches the header box is passed to textBox2, which the designer sets
		/// invisible and which takes no other part in the form.
		/// </summary>
		private void textBox1_GotFocus(object sender, System.EventArgs e)
		{
			this.textBox2.Focus();
		}

		private void Register1_Resize(object sender, System.EventArgs e)
		{
			// The test is strictly greater, so a 320x240 screen selects Landscape, while a 240x320
			// screen or a square screen falls to Portrait.
			if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width>System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
				{
					Global.LSM = true;
					this.Landscape();
				}
			else
				{
					Global.LSM = false;
					this.Portrait();
				}
		}

		/// <summary>
		/// Each value label goes to the right of its caption on the same row; for example, the
		/// owner caption starts at x 41, is 88 wide and ends at 129, and its value starts at x 131.
		/// textBox2 is not moved here.
		/// </summary>
		private void Landscape()
		{
			this.panel1.Location = new System.Drawing.Point(0, 26);
			this.panel1.Size = new System.Drawing.Size(320, 150);
			this.lblcCode.Location = new System.Drawing.Point(80, 128);
			this.lblcCode.Size = new System.Drawing.Size(200, 16);
			this.lblcOwnerName.Location = new System.Drawing.Point(131, 78);
			this.lblcOwnerName.Size = new System.Drawing.Size(158, 16);
			this.label2.Location = new System.Drawing.Point(38, 101);
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.lblOwnerName.Location = new System.Drawing.Point(41, 77);
			this.lblOwnerName.Size = new System.Drawing.Size(88, 16);
			this.label1.Location = new System.Drawing.Point(47, 16);
			this.label1.Size = new System.Drawing.Size(216, 38);
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(321, 25);
			this.ClientSize = new System.Drawing.Size(474, 344);
		}

		/// <summary>
		/// Each value label goes below its caption instead: the owner value sits at y 117 under its
		/// caption at y 93, and the code value sits at y 158 under its caption at y 137.
		/// </summary>
		private void Portrait()
		{
			this.panel1.Location = new System.Drawing.Point(0, 26);
			this.panel1.Size = new System.Drawing.Size(248, 264);
			this.lblcCode.Location = new System.Drawing.Point(30, 158);
			this.lblcCode.Size = new System.Drawing.Size(220, 16);
			this.lblcOwnerName.Location = new System.Drawing.Point(30, 117);
			this.lblcOwnerName.Size = new System.Drawing.Size(128, 16);
			this.label2.Location = new System.Drawing.Point(-3, 137);
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.lblOwnerName.Location = new System.Drawing.Point(0, 93);
			this.lblOwnerName.Size = new System.Drawing.Size(88, 16);
			this.label1.Location = new System.Drawing.Point(3, 32);
			this.label1.Size = new System.Drawing.Size(216, 38);
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(321, 25);
			this.textBox2.Location = new System.Drawing.Point(176, 192);
			this.textBox2.Size = new System.Drawing.Size(40, 21);
			this.ClientSize = new System.Drawing.Size(402, 296);

		}



	}
}
