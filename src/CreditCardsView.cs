/*
 * Displays one CreditCards row in read-only text boxes on a Details/Notes tab form, with the card
 * number repeated in a bold header box above the tabs. The constructor parses the ID and builds
 * the controls. The Load event then calls LoadRecordFromDB, which fills every box from a single
 * query. A vertical scroll bar slides the details panel, and each Resize re-lays the form for a
 * landscape or portrait screen, recording the choice in Global.LSM. Portrait restores the values
 * InitializeComponent sets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using InTheHand.AdoceNet;


namespace CaldeFen
{
	/// <summary>
	/// Shows one CreditCards row, chosen by ID, read-only and laid out like CreditCardsEdit.
	/// Nothing is written back.
	/// </summary>
	public class CreditCardsView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabDetails;
		private System.Windows.Forms.TabPage tabNotes;
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// Row key used in the WHERE clause of LoadRecordFromDB. It is set once by the constructor
		/// and not changed afterwards.
		/// </summary>
		private int _ID = 0;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtServicephon;
		private System.Windows.Forms.TextBox txtOwnername;
		private System.Windows.Forms.TextBox txtValiddate;
		private System.Windows.Forms.TextBox txtCardnum;
		private System.Windows.Forms.TextBox txtType;
		private System.Windows.Forms.TextBox txtBank;
		private System.Windows.Forms.TextBox textBox1;

		public CreditCardsView(string ID)
		{
			// Int32.Parse throws on a null, non-numeric or out-of-range string, so a bad ID fails
			// here, before any control is created.
			_ID = System.Int32.Parse(ID);
			InitializeComponent();
			// Subscribed after InitializeComponent, so the ClientSize assignment made while
			// building the form does not run the landscape/portrait switch.
			this.Resize += new EventHandler(CreditCardsView_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the portrait layout: a 252x272 tab control, a 736-pixel-tall details panel inside
		/// the Details page, and the header box laid over the top of the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.txtServicephon = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtOwnername = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtValiddate = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCardnum = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtType = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtBank = new System.Windows.Forms.TextBox();
			this.tabNotes = new System.Windows.Forms.TabPage();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.tabControl.Controls.Add(this.tabDetails);
			this.tabControl.Controls.Add(this.tabNotes);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(252, 272);
			this.tabDetails.Controls.Add(this.vScrollBar);
			this.tabDetails.Controls.Add(this.pnlDetails);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(244, 244);
			this.tabDetails.Text = "Details";
			this.vScrollBar.LargeChange = 52;
			this.vScrollBar.Location = new System.Drawing.Point(226, 24);
			this.vScrollBar.Maximum = 150;
			this.vScrollBar.Size = new System.Drawing.Size(16, 227);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			this.pnlDetails.Controls.Add(this.label7);
			this.pnlDetails.Controls.Add(this.txtServicephon);
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.txtOwnername);
			this.pnlDetails.Controls.Add(this.label3);
			this.pnlDetails.Controls.Add(this.txtValiddate);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.txtCardnum);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.txtType);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtBank);
			this.pnlDetails.Location = new System.Drawing.Point(0, 26);
			this.pnlDetails.Size = new System.Drawing.Size(232, 736);
			this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(-2, 148);
			this.label7.Size = new System.Drawing.Size(81, 15);
			this.label7.Text = "Service phone:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtServicephon.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtServicephon.Location = new System.Drawing.Point(83, 145);
			this.txtServicephon.ReadOnly = true;
			this.txtServicephon.Size = new System.Drawing.Size(133, 20);
			this.txtServicephon.Text = "";
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(3, 122);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.label8.Text = "Owner name:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtOwnername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtOwnername.Location = new System.Drawing.Point(83, 118);
			this.txtOwnername.ReadOnly = true;
			this.txtOwnername.Size = new System.Drawing.Size(133, 20);
			this.txtOwnername.Text = "";
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(3, 95);
			this.label3.Size = new System.Drawing.Size(73, 15);
			this.label3.Text = "Valid date:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtValiddate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtValiddate.Location = new System.Drawing.Point(83, 91);
			this.txtValiddate.ReadOnly = true;
			this.txtValiddate.Size = new System.Drawing.Size(133, 20);
			this.txtValiddate.Text = "";
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(3, 69);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.label4.Text = "Card num:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtCardnum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtCardnum.Location = new System.Drawing.Point(83, 64);
			this.txtCardnum.ReadOnly = true;
			this.txtCardnum.Size = new System.Drawing.Size(133, 20);
			this.txtCardnum.Text = "";
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(2, 41);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.label2.Text = "Type:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtType.Location = new System.Drawing.Point(83, 37);
			this.txtType.ReadOnly = true;
			this.txtType.Size = new System.Drawing.Size(133, 20);
			this.txtType.Text = "";
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(2, 13);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.label1.Text = "Bank:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtBank.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtBank.Location = new System.Drawing.Point(83, 10);
			this.txtBank.ReadOnly = true;
			this.txtBank.Size = new System.Drawing.Size(133, 20);
			this.txtBank.Text = "";
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 244);
			this.tabNotes.Text = "Notes";
			this.txtNotes.Location = new System.Drawing.Point(0, 24);
			this.txtNotes.Multiline = true;
			this.txtNotes.ReadOnly = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(240, 231);
			this.txtNotes.Text = "";
			this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(264, 25);
			this.textBox1.Text = "";
			this.ClientSize = new System.Drawing.Size(252, 305);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.MinimizeBox = false;
			this.Text = "View Credit Card";
			this.Load += new System.EventHandler(this.frmViewRecord_Load);
		}

		/// <summary>
		/// Example: one SmallChange step of 26 moves Top from 25 to -1, and a value of 100 moves it
		/// to -75, lifting every label and box by that much.
		/// </summary>
		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			// The panel moves up one pixel per scroll unit from a 25-pixel top.
			this.pnlDetails.Top = 25 - ((VScrollBar)sender).Value;
		}

		private void LoadRecordFromDB()
		{
			// Any failure is swallowed, and the fields stay empty, as in CreditCardsEdit.
			try
			{ 
				// The query runs against PIM.tmp in the application folder. The field names read
				// below must match the CreditCards columns created in MakeData.
				using(Recordset db=dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp","select * from CreditCards where ID=" + _ID))
				{
					// The header shows the card number with two leading spaces, and the same value
					// also fills txtCardnum. Each column is converted with ToString, so every box
					// shows the text form of what the column holds.
					this.textBox1.Text = "  " + db.Fields["Cardnum"].Value.ToString();
					this.txtBank.Text = db.Fields["Bank"].Value.ToString();
					this.txtType.Text = db.Fields["Type"].Value.ToString();
					this.txtCardnum.Text = db.Fields["Cardnum"].Value.ToString();
					this.txtValiddate.Text = db.Fields["Validdate"].Value.ToString();
					this.txtOwnername.Text = db.Fields["Ownername"].Value.ToString();
					this.txtServicephon.Text = db.Fields["Servicephone"].Value.ToString();
					this.txtNotes.Text = db.Fields["Notes"].Value.ToString();
					db.Close();
				}		
			}
			catch(Exception)
			{
			}
		}

		private void frmViewRecord_Load(object sender, System.EventArgs e)
		{
			// Runs when the form loads, after InitializeComponent has created every box the load
			// writes into.
			this.LoadRecordFromDB();
		}

		private void CreditCardsView_Resize(object sender, EventArgs e)
		{
			// The layout follows the primary screen's shape, not the form's size. A 320x240 screen
			// is wider than tall and takes the landscape branch; 240x320, or a square screen,
			// takes portrait.
			if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
			{
				// Global.LSM is written on every resize, so after a resize it matches the last
				// layout applied here.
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
		/// Widens the form to 562 pixels: each text box grows from 133 to 197, the details panel
		/// from 232 to 296, and the scroll bar moves from x 226 to 304, just right of the wider
		/// panel.
		/// </summary>
		private void Landscape()
		{
			this.tabControl.Size = new System.Drawing.Size(562, 188);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(554, 160);
			this.vScrollBar.Location = new System.Drawing.Point(304, 24);
			this.vScrollBar.Maximum = 156;
			this.vScrollBar.Size = new System.Drawing.Size(16, 146);
			this.pnlDetails.Location = new System.Drawing.Point(0, 24);
			this.pnlDetails.Size = new System.Drawing.Size(296, 736);
			this.label7.Location = new System.Drawing.Point(-2, 148);
			this.label7.Size = new System.Drawing.Size(81, 15);
			this.txtServicephon.Location = new System.Drawing.Point(83, 145);
			this.txtServicephon.Size = new System.Drawing.Size(197, 20);
			this.label8.Location = new System.Drawing.Point(3, 122);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.txtOwnername.Location = new System.Drawing.Point(83, 118);
			this.txtOwnername.Size = new System.Drawing.Size(197, 20);
			this.label3.Location = new System.Drawing.Point(3, 95);
			this.label3.Size = new System.Drawing.Size(73, 15);
			this.txtValiddate.Location = new System.Drawing.Point(83, 91);
			this.txtValiddate.Size = new System.Drawing.Size(197, 20);
			this.label4.Location = new System.Drawing.Point(3, 69);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.txtCardnum.Location = new System.Drawing.Point(83, 64);
			this.txtCardnum.Size = new System.Drawing.Size(197, 20);
			this.label2.Location = new System.Drawing.Point(2, 41);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.txtType.Location = new System.Drawing.Point(83, 37);
			this.txtType.Size = new System.Drawing.Size(197, 20);
			this.label1.Location = new System.Drawing.Point(2, 13);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.txtBank.Location = new System.Drawing.Point(83, 10);
			this.txtBank.Size = new System.Drawing.Size(197, 20);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(554, 348);
			this.txtNotes.Location = new System.Drawing.Point(0, 24);
			this.txtNotes.Size = new System.Drawing.Size(320, 146);
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(321, 25);
			// Setting ClientSize can raise Resize again. Because the branch depends only on the
			// screen bounds, the handler picks this same layout and reapplies identical values.
			this.ClientSize = new System.Drawing.Size(562, 353);
		}

		/// <summary>
		/// Restores exactly the sizes and positions set by InitializeComponent, so switching back
		/// from landscape returns the form to its first layout.
		/// </summary>
		private void Portrait()
		{
			this.tabControl.Size = new System.Drawing.Size(252, 272);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(244, 244);
			this.vScrollBar.Location = new System.Drawing.Point(226, 24);
			this.vScrollBar.Maximum = 150;
			this.vScrollBar.Size = new System.Drawing.Size(16, 227);
			this.pnlDetails.Location = new System.Drawing.Point(0, 26);
			this.pnlDetails.Size = new System.Drawing.Size(232, 736);
			this.label7.Location = new System.Drawing.Point(-2, 148);
			this.label7.Size = new System.Drawing.Size(81, 15);
			this.txtServicephon.Location = new System.Drawing.Point(83, 145);
			this.txtServicephon.Size = new System.Drawing.Size(133, 20);
			this.label8.Location = new System.Drawing.Point(3, 122);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.txtOwnername.Location = new System.Drawing.Point(83, 118);
			this.txtOwnername.Size = new System.Drawing.Size(133, 20);
			this.label3.Location = new System.Drawing.Point(3, 95);
			this.label3.Size = new System.Drawing.Size(73, 15);
			this.txtValiddate.Location = new System.Drawing.Point(83, 91);
			this.txtValiddate.Size = new System.Drawing.Size(133, 20);
			this.label4.Location = new System.Drawing.Point(3, 69);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.txtCardnum.Location = new System.Drawing.Point(83, 64);
			this.txtCardnum.Size = new System.Drawing.Size(133, 20);
			this.label2.Location = new System.Drawing.Point(2, 41);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.txtType.Location = new System.Drawing.Point(83, 37);
			this.txtType.Size = new System.Drawing.Size(133, 20);
			this.label1.Location = new System.Drawing.Point(2, 13);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.txtBank.Location = new System.Drawing.Point(83, 10);
			this.txtBank.Size = new System.Drawing.Size(133, 20);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 244);
			this.txtNotes.Location = new System.Drawing.Point(0, 24);
			this.txtNotes.Size = new System.Drawing.Size(240, 231);
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(264, 25);
			this.ClientSize = new System.Drawing.Size(252, 305);
		}
	}

}
