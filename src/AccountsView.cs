/*
 * Shows one Accounts row read-only, found by the numeric ID given to the constructor. The row is
 * read once on Load into read-only text boxes, and the bank name also appears in a bold header box
 * above the tabs. The Details panel starts 26 pixels down, under that 25-high header, and the
 * scroll bar moves it upward from there. Resize switches between fixed portrait and landscape
 * layouts, and nothing is ever written back to the table.
 */
namespace CaldeFen
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using InTheHand.AdoceNet;

	/// <summary>
	/// Shows one Accounts row, chosen by the ID passed to the constructor, read-only and laid out
	/// like AccountsEdit. The row is loaded when the form loads; nothing is written back.
	/// </summary>
	public class AccountsView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabDetails;
		private System.Windows.Forms.TabPage tabNotes;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// Row ID, parsed once in the constructor and used in the query on Load.
		/// </summary>
		private int _ID;
		private System.Windows.Forms.TextBox txtType;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtCustomerser;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtPinNum;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtAccountsNum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtOwner;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtBank;

		/// <summary>
		/// Int32.Parse throws FormatException for text that is not an integer, so a bad ID fails
		/// here, before any control is created.
		/// </summary>
		public AccountsView(string ID)
		{
			_ID = Int32.Parse(ID);
			InitializeComponent();
			this.Resize += new EventHandler(AccountsView_Resize);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.txtType = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCustomerser = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPinNum = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtAccountsNum = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtOwner = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtBank = new System.Windows.Forms.TextBox();
			this.tabNotes = new System.Windows.Forms.TabPage();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabDetails);
			this.tabControl.Controls.Add(this.tabNotes);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(252, 272);
			// 
			// tabDetails
			// 
			this.tabDetails.Controls.Add(this.vScrollBar);
			this.tabDetails.Controls.Add(this.pnlDetails);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(244, 244);
			this.tabDetails.Text = "Details";
			// 
			// vScrollBar
			// 
			this.vScrollBar.LargeChange = 52;
			this.vScrollBar.Location = new System.Drawing.Point(226, 25);
			this.vScrollBar.Maximum = 120;
			this.vScrollBar.Size = new System.Drawing.Size(16, 227);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.txtType);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.txtCustomerser);
			this.pnlDetails.Controls.Add(this.label5);
			this.pnlDetails.Controls.Add(this.txtPinNum);
			this.pnlDetails.Controls.Add(this.label6);
			this.pnlDetails.Controls.Add(this.txtAccountsNum);
			this.pnlDetails.Controls.Add(this.label3);
			this.pnlDetails.Controls.Add(this.txtOwner);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtBank);
			this.pnlDetails.Location = new System.Drawing.Point(0, 26);
			this.pnlDetails.Size = new System.Drawing.Size(232, 286);
			// 
			// txtType
			// 
			this.txtType.Location = new System.Drawing.Point(94, 43);
			this.txtType.ReadOnly = true;
			this.txtType.Size = new System.Drawing.Size(129, 21);
			this.txtType.Text = "";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(-11, 160);
			this.label4.Size = new System.Drawing.Size(101, 24);
			this.label4.Text = "Customer service:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCustomerser
			// 
			this.txtCustomerser.Location = new System.Drawing.Point(95, 160);
			this.txtCustomerser.ReadOnly = true;
			this.txtCustomerser.Size = new System.Drawing.Size(128, 21);
			this.txtCustomerser.Text = "";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(16, 134);
			this.label5.Size = new System.Drawing.Size(73, 24);
			this.label5.Text = "Pin Number:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtPinNum
			// 
			this.txtPinNum.Location = new System.Drawing.Point(95, 132);
			this.txtPinNum.ReadOnly = true;
			this.txtPinNum.Size = new System.Drawing.Size(128, 21);
			this.txtPinNum.Text = "";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(-14, 104);
			this.label6.Size = new System.Drawing.Size(104, 24);
			this.label6.Text = "Account Number:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtAccountsNum
			// 
			this.txtAccountsNum.Location = new System.Drawing.Point(95, 104);
			this.txtAccountsNum.ReadOnly = true;
			this.txtAccountsNum.Size = new System.Drawing.Size(128, 21);
			this.txtAccountsNum.Text = "";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(16, 74);
			this.label3.Size = new System.Drawing.Size(73, 24);
			this.label3.Text = "Owner:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtOwner
			// 
			this.txtOwner.Location = new System.Drawing.Point(94, 74);
			this.txtOwner.ReadOnly = true;
			this.txtOwner.Size = new System.Drawing.Size(129, 21);
			this.txtOwner.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(16, 43);
			this.label2.Size = new System.Drawing.Size(73, 24);
			this.label2.Text = "Type:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(16, 11);
			this.label1.Size = new System.Drawing.Size(73, 24);
			this.label1.Text = "Bank:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtBank
			// 
			this.txtBank.Location = new System.Drawing.Point(94, 11);
			this.txtBank.ReadOnly = true;
			this.txtBank.Size = new System.Drawing.Size(129, 21);
			this.txtBank.Text = "";
			// 
			// tabNotes
			// 
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 247);
			this.tabNotes.Text = "Notes";
			// 
			// txtNotes
			// 
			this.txtNotes.Location = new System.Drawing.Point(0, 22);
			this.txtNotes.Multiline = true;
			this.txtNotes.ReadOnly = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(240, 231);
			this.txtNotes.Text = "";
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(265, 25);
			this.textBox1.Text = "";
			// 
			// AccountsView
			// 
			this.ClientSize = new System.Drawing.Size(252, 313);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.MinimizeBox = false;
			this.Text = "View Account";
			this.Load += new System.EventHandler(this.frmViewRecord_Load);

		}

		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			// A scroll value of 0 puts the panel at 25, just under the 25-high header box.
			pnlDetails.Top = 25- ((VScrollBar)sender).Value;
		}

		/// <summary>
		/// Selects the row whose ID equals _ID and copies each field into its box through ToString.
		/// The header box gets the bank name after two leading spaces. Any exception is caught and
		/// ignored, and boxes not yet filled stay empty.
		/// </summary>
		private void LoadRecordFromDB()
		{
			try
			{
				// _ID is an int, so the text added to the query is always a number.
				using (Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp", "select * from Accounts where ID=" + _ID))
				{
					textBox1.Text = "  " + rs.Fields["Bank"].Value.ToString();
					this.txtBank.Text = rs.Fields["Bank"].Value.ToString();
					this.txtType.Text = rs.Fields["Type"].Value.ToString();
					this.txtOwner.Text = rs.Fields["Owner"].Value.ToString();
					this.txtAccountsNum.Text = rs.Fields["AccountNumber"].Value.ToString();
					this.txtPinNum.Text = rs.Fields["PinNumber"].Value.ToString();
					this.txtCustomerser.Text = rs.Fields["Customerservice"].Value.ToString();
					this.txtNotes.Text = rs.Fields["Notes"].Value.ToString();
					rs.Close();
				}
			}
			catch (Exception e)
			{
			}
		}

		/// <summary>
		/// The query runs on Load rather than in the constructor, so every box it fills already
		/// exists.
		/// </summary>
		private void frmViewRecord_Load(object sender, System.EventArgs e)
		{
			LoadRecordFromDB();
		}

		/// <summary>
		/// Same orientation test and Global.LSM update as the entry form. This form has no input
		/// panel, so no height needs saving.
		/// </summary>
		private void AccountsView_Resize(object sender, System.EventArgs e)
		{
			if(Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
			{
				Global.LSM=true;	
				Landscape();
			}
			else
			{
				Global.LSM=false;	
				Portrait();
			}
		}

		/// <summary>
		/// Landscape layout with a 586 by 361 client area and wider fields. The scroll bar shrinks
		/// to 142 pixels high and its Maximum rises from 120 to 178.
		/// </summary>
		private void Landscape()
		{
			tabControl.Size = new Size(586,188);
			tabDetails.Location = new Point(4,4);
			tabDetails.Size = new Size(578,160);

			vScrollBar.Maximum = 178;
			vScrollBar.Location = new Point(304,24);
			vScrollBar.Size = new Size(16,142);

			pnlDetails.Location = new Point(0,26);
			pnlDetails.Size = new Size(304,286);

			txtType.Location = new Point(94,43);
			txtType.Size = new Size(194,21);

			label4.Location = new Point(-11,160);
			label4.Size = new Size(101,24);
			
			txtCustomerser.Location = new Point(95,160);
			txtCustomerser.Size = new Size(193,21);

			label5.Location = new Point(16,134);
			label5.Size = new Size(73,24);

			txtPinNum.Location = new Point(95,132);
			txtPinNum.Size = new Size(193,21);

			label6.Location = new Point(-14,104);
			label6.Size = new Size(104,24);

			txtAccountsNum.Location = new Point(95,104);
			txtAccountsNum.Size = new Size(193,21);

			label3.Location = new Point(16,74);
			label3.Size = new Size(73,24);

			txtOwner.Location = new Point(94,74);
			txtOwner.Size = new Size(194,21);

			label2.Location = new Point(16,43);
			label2.Size = new Size(73,24);

			label1.Location = new Point(16,11);
			label1.Size = new Size(73,24);

			txtBank.Location = new Point(94,11);
			txtBank.Size = new Size(194,21);

			tabNotes.Location = new Point(4,4);
			tabNotes.Size = new Size(578,160);

			txtNotes.Location = new Point(0,22);
			txtNotes.Size = new Size(320,146);

			textBox1.Location = new Point(-1,0);
			textBox1.Size = new Size(321,25);

			this.ClientSize = new Size(586,361);
		}

		/// <summary>
		/// Portrait layout with a 252 by 313 client area, fields 128 or 129 pixels wide and a
		/// scroll Maximum of 120.
		/// </summary>
		private void Portrait()
		{
			tabControl.Size = new Size(252,272);
			tabDetails.Location = new Point(4,4);
			tabDetails.Size = new Size(244,244);

			vScrollBar.Maximum = 120;
			vScrollBar.Location = new Point(226,25);
			vScrollBar.Size = new Size(16,227);

			pnlDetails.Location = new Point(0,26);
			pnlDetails.Size = new Size(232,286);

			txtType.Location = new Point(94,43);
			txtType.Size = new Size(129,21);

			label4.Location = new Point(-11,160);
			label4.Size = new Size(101,24);
			
			txtCustomerser.Location = new Point(95,160);
			txtCustomerser.Size = new Size(128,21);

			label5.Location = new Point(16,134);
			label5.Size = new Size(73,24);

			txtPinNum.Location = new Point(95,132);
			txtPinNum.Size = new Size(128,21);

			label6.Location = new Point(-14,104);
			label6.Size = new Size(104,24);

			txtAccountsNum.Location = new Point(95,104);
			txtAccountsNum.Size = new Size(128,21);

			label3.Location = new Point(16,74);
			label3.Size = new Size(73,24);

			txtOwner.Location = new Point(94,74);
			txtOwner.Size = new Size(129,21);

			label2.Location = new Point(16,43);
			label2.Size = new Size(73,24);

			label1.Location = new Point(16,11);
			label1.Size = new Size(73,24);

			txtBank.Location = new Point(94,11);
			txtBank.Size = new Size(129,21);

			tabNotes.Location = new Point(4,4);
			tabNotes.Size = new Size(244,244);

			txtNotes.Location = new Point(0,22);
			txtNotes.Size = new Size(240,231);

			textBox1.Location = new Point(-1,0);
			textBox1.Size = new Size(265,25);

			this.ClientSize = new Size(252,313);
		}

	}
}
