/*
 * Shows the Name, Phonenum and Notes of one EmergencyNumbers row, whose ID the constructor parses.
 * The Load event calls LoadRecordFromDB, which fills the three read-only boxes from a query on
 * PIM.tmp. Every Resize checks whether the primary screen is wider than it is tall, stores the
 * answer in the shared Global.LSM flag, and applies the Landscape or Portrait layout. The
 * scrollbar is shown only in landscape, and it slides pnlDetails inside panel1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using InTheHand.AdoceNet;

namespace CaldeFen
{
	/// <summary>
	/// Shows one emergency contact, chosen by ID, read-only and laid out like EmergencyNumbersNew.
	/// The record is loaded when the form loads; nothing is written back.
	/// </summary>
	public class EmergencyNumbersView : System.Windows.Forms.Form
	{
		/// <summary>
		/// Numeric record key, appended as a number to the SQL text in LoadRecordFromDB.
		/// </summary>
		private int _ID;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtPhonenum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label1;

		public EmergencyNumbersView(string ID)
		{
			// A non-numeric ID makes int.Parse throw here, so the constructor fails before any
			// control is built.
			_ID = int.Parse(ID);
			InitializeComponent();
			// The handler is attached after InitializeComponent, so Landscape and Portrait find
			// their controls already created; until the first Resize the designer layout holds.
			this.Resize += new EventHandler(EmergencyNumbersView_Resize);
		}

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
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPhonenum = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			// 
			// vScrollBar
			// 
			this.vScrollBar.BackColor = System.Drawing.Color.White;
			this.vScrollBar.LargeChange = 52;
			this.vScrollBar.Location = new System.Drawing.Point(230, 0);
			this.vScrollBar.Maximum = 91;
			this.vScrollBar.Size = new System.Drawing.Size(16, 272);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlDetails);
			this.panel1.Size = new System.Drawing.Size(216, 320);
			// 
			// pnlDetails
			// 
			this.pnlDetails.BackColor = System.Drawing.Color.White;
			this.pnlDetails.Controls.Add(this.txtNotes);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.txtPhonenum);
			this.pnlDetails.Controls.Add(this.label3);
			this.pnlDetails.Controls.Add(this.txtName);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Size = new System.Drawing.Size(230, 326);
			// 
			// txtNotes
			// 
			this.txtNotes.Location = new System.Drawing.Point(14, 107);
			this.txtNotes.Multiline = true;
			this.txtNotes.ReadOnly = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(208, 128);
			this.txtNotes.Text = "";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(22, 83);
			this.label4.Size = new System.Drawing.Size(56, 24);
			this.label4.Text = "Notes:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPhonenum
			// 
			this.txtPhonenum.Location = new System.Drawing.Point(88, 51);
			this.txtPhonenum.ReadOnly = true;
			this.txtPhonenum.Size = new System.Drawing.Size(132, 21);
			this.txtPhonenum.Text = "";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(8, 53);
			this.label3.Size = new System.Drawing.Size(72, 24);
			this.label3.Text = "Phone num:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(88, 13);
			this.txtName.ReadOnly = true;
			this.txtName.Size = new System.Drawing.Size(132, 21);
			this.txtName.Text = "";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Size = new System.Drawing.Size(63, 24);
			this.label1.Text = "Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EmergencyNumbersView
			// 
			this.ClientSize = new System.Drawing.Size(666, 369);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.vScrollBar);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.MinimizeBox = false;
			this.Text = "View Emergency Number";
			this.Load += new System.EventHandler(this.frmViewRecord_Load);
		}
		#endregion

		/// <summary>
		/// The value runs from 0 up to Maximum, and the panel's Top becomes its negative; one
		/// SmallChange of 26 puts the panel at Top -26, showing the rows below.
		/// </summary>
		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			// Scrolling moves the details panel up inside panel1.
			pnlDetails.Top = - ((VScrollBar)sender).Value;
		}

		private void LoadRecordFromDB()
		{
			try
			{
				// Only the current row of the recordset is read, which is the single match for
				// this ID.
				using (Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from EmergencyNumbers where ID=" + _ID))
				{
					// If any read throws, for example when no row matches, control jumps to the
					// empty catch, and the boxes already set keep their values.
					txtName.Text = rs.Fields["Name"].Value.ToString();
					txtPhonenum.Text = rs.Fields["Phonenum"].Value.ToString();
					txtNotes.Text = rs.Fields["Notes"].Value.ToString();
					rs.Close();
				}
			}
			catch (System.Exception)
			{
			}
		}

		private void frmViewRecord_Load(object sender, System.EventArgs e)
		{
			LoadRecordFromDB();
		}

		/// <summary>
		/// Orientation comes from the primary screen's bounds, not from the form's own size.
		/// </summary>
		private void EmergencyNumbersView_Resize(object sender, System.EventArgs e)
		{
			// The scrollbar is shown in landscape only, as in EmergencyNumbersNew.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
				// Global.LSM is shared state that records the current orientation.
				Global.LSM = true;
				Landscape();
				this.vScrollBar.Visible = true;
			}
			else
			{
				Global.LSM = false;
				Portrait();
				this.vScrollBar.Visible = false;
			}
		}

		/// <summary>
		/// Each text box is 60 pixels wider than in portrait (132 becomes 192), and the notes box
		/// grows from 208 to 274; the panel is cut to 188 pixels high, which is why the scrollbar
		/// is needed.
		/// </summary>
		private void Landscape()
		{
			vScrollBar.Location = new Point(304, 0);
			vScrollBar.Maximum = 180;
			vScrollBar.Size = new Size(16, 188);
			panel1.Location = new Point(1, 0);
			panel1.Size = new Size(303, 188);
			this.pnlDetails.Location = new Point(2, 2);
			this.pnlDetails.Size = new Size(302, 326);
			this.txtNotes.Location = new Point(14, 107);
			this.txtNotes.Size = new Size(274, 128);
			this.label4.Location = new Point(22, 83);
			this.label4.Size = new Size(56, 24);
			this.txtPhonenum.Location = new Point(88, 51);
			this.txtPhonenum.Size = new Size(192, 21);
			this.label3.Location = new Point(8, 53);
			this.label3.Size = new Size(72, 24);
			this.txtName.Location = new Point(88, 13);
			this.txtName.Size = new Size(192, 21);
			this.label1.Location = new Point(16, 16);
			this.label1.Size = new Size(63, 24);
			base.ClientSize = new Size(546, 345);
		}

		/// <summary>
		/// These values repeat the designer layout, except that panel1 is 226 wide here against 216
		/// in InitializeComponent.
		/// </summary>
		private void Portrait()
		{
			vScrollBar.Size = new Size(16, 272);
			vScrollBar.Location = new Point(230, 0);
			vScrollBar.Maximum = 91;
			panel1.Size = new Size(226, 320);
			this.pnlDetails.Location = new Point(2, 2);
			this.pnlDetails.Size = new Size(230, 326);
			this.txtNotes.Location = new Point(14, 107);
			this.txtNotes.Size = new Size(208, 128);
			this.label4.Location = new Point(22, 83);
			this.label4.Size = new Size(56, 24);
			this.txtPhonenum.Location = new Point(88, 51);
			this.txtPhonenum.Size = new Size(132, 21);
			this.label3.Location = new Point(8, 53);
			this.label3.Size = new Size(72, 24);
			this.txtName.Location = new Point(88, 13);
			this.txtName.Size = new Size(132, 21);
			this.label1.Location = new Point(16, 16);
			this.label1.Size = new Size(63, 24);
			base.ClientSize = new Size(666,369);
		}
	}
}
