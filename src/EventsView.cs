/*
 * Shows one Events row on a two-tab form, with a bold header box above the tabs. The Details tab
 * holds five labelled read-only boxes on a panel, and the Notes tab holds a multiline box. The
 * constructor parses the ID, builds the controls and hooks Resize; the Load event then runs
 * LoadRecordFromDB, which fills the header and every box from a query on PIM.tmp. Each Resize
 * compares the primary screen's width with its height, sets the shared Global.LSM flag, and
 * applies Landscape or Portrait. The scrollbar, hidden by the designer, is shown only in
 * landscape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeFen
{
	/// <summary>
	/// Shows one Events record read-only, laid out like EventsEdit. Nothing is saved.
	/// </summary>
	public class EventsView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabDetails;
		private System.Windows.Forms.TabPage tabNotes;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtInfoPhonenum;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.TextBox txtEnddate;
		private System.Windows.Forms.TextBox txtBegindate;
		private System.Windows.Forms.TextBox txtDescription;
		/// <summary>
		/// Header strip above the tab control; it shows the event's description in bold, in the
		/// highlight colour.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;

		/// <summary>
		/// Numeric record key, appended to the SQL text in LoadRecordFromDB.
		/// </summary>
		private int _ID;

		public EventsView( string ID )
		{
			// A non-numeric ID throws FormatException here, before any control exists.
			_ID = int.Parse( ID );
			InitializeComponent();
			// The handler is attached after the controls exist, because Landscape and Portrait
			// move them; until the first Resize the designer layout and the hidden scrollbar stay
			// in place.
			this.Resize += new EventHandler( EventsView_Resize );
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the portrait layout; Portrait later sets the same positions and sizes again, so a
		/// change made here must also be made there.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.txtInfoPhonenum = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtEnddate = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtBegindate = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.tabNotes = new System.Windows.Forms.TabPage();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			//
			// tabControl
			//
			this.tabControl.Controls.Add( this.tabDetails );
			this.tabControl.Controls.Add( this.tabNotes );
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size( 252, 272 );
			//
			// tabDetails
			//
			this.tabDetails.Controls.Add( this.vScrollBar );
			this.tabDetails.Controls.Add( this.pnlDetails );
			this.tabDetails.Location = new System.Drawing.Point( 4, 4 );
			this.tabDetails.Size = new System.Drawing.Size( 244, 244 );
			this.tabDetails.Text = "Details";
			//
			// vScrollBar
			//
			this.vScrollBar.LargeChange = 52;
			this.vScrollBar.Location = new System.Drawing.Point( 226, 24 );
			this.vScrollBar.Maximum = 150;
			this.vScrollBar.Size = new System.Drawing.Size( 16, 225 );
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.Visible = false;
			this.vScrollBar.ValueChanged += new System.EventHandler( this.vScrollBar_ValueChanged );
			//
			// pnlDetails
			//
			this.pnlDetails.Controls.Add( this.label8 );
			this.pnlDetails.Controls.Add( this.txtInfoPhonenum );
			this.pnlDetails.Controls.Add( this.label3 );
			this.pnlDetails.Controls.Add( this.txtLocation );
			this.pnlDetails.Controls.Add( this.label4 );
			this.pnlDetails.Controls.Add( this.txtEnddate );
			this.pnlDetails.Controls.Add( this.label2 );
			this.pnlDetails.Controls.Add( this.txtBegindate );
			this.pnlDetails.Controls.Add( this.label1 );
			this.pnlDetails.Controls.Add( this.txtDescription );
			this.pnlDetails.Location = new System.Drawing.Point( 0, 20 );
			this.pnlDetails.Size = new System.Drawing.Size( 232, 272 );
			//
			// label8
			//
			this.label8.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.label8.Location = new System.Drawing.Point( -3, 118 );
			this.label8.Size = new System.Drawing.Size( 73, 15 );
			this.label8.Text = "Info Phone :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtInfoPhonenum
			//
			this.txtInfoPhonenum.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.txtInfoPhonenum.Location = new System.Drawing.Point( 77, 118 );
			this.txtInfoPhonenum.ReadOnly = true;
			this.txtInfoPhonenum.Size = new System.Drawing.Size( 138, 20 );
			this.txtInfoPhonenum.Text = "";
			//
			// Label3
			//
			this.label3.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.label3.Location = new System.Drawing.Point( -3, 91 );
			this.label3.Size = new System.Drawing.Size( 73, 15 );
			this.label3.Text = "Location:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtLocation
			//
			this.txtLocation.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.txtLocation.Location = new System.Drawing.Point( 77, 91 );
			this.txtLocation.ReadOnly = true;
			this.txtLocation.Size = new System.Drawing.Size( 138, 20 );
			this.txtLocation.Text = "";
			//
			// Label4
			//
			this.label4.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.label4.Location = new System.Drawing.Point( -3, 65 );
			this.label4.Size = new System.Drawing.Size( 73, 15 );
			this.label4.Text = "End date:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtEnddate
			//
			this.txtEnddate.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.txtEnddate.Location = new System.Drawing.Point( 77, 64 );
			this.txtEnddate.ReadOnly = true;
			this.txtEnddate.Size = new System.Drawing.Size( 138, 20 );
			this.txtEnddate.Text = "";
			//
			// Label2
			//
			this.label2.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.label2.Location = new System.Drawing.Point( -4, 41 );
			this.label2.Size = new System.Drawing.Size( 73, 15 );
			this.label2.Text = "Begin date:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtBegindate
			//
			this.txtBegindate.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.txtBegindate.Location = new System.Drawing.Point( 77, 37 );
			this.txtBegindate.ReadOnly = true;
			this.txtBegindate.Size = new System.Drawing.Size( 138, 20 );
			this.txtBegindate.Text = "";
			//
			// Label1
			//
			this.label1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.label1.Location = new System.Drawing.Point( -4, 13 );
			this.label1.Size = new System.Drawing.Size( 73, 15 );
			this.label1.Text = "Description:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtDescription
			//
			this.txtDescription.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular );
			this.txtDescription.Location = new System.Drawing.Point( 77, 10 );
			this.txtDescription.ReadOnly = true;
			this.txtDescription.Size = new System.Drawing.Size( 138, 20 );
			this.txtDescription.Text = "";
			//
			// tabNotes
			//
			this.tabNotes.Controls.Add( this.txtNotes );
			this.tabNotes.Location = new System.Drawing.Point( 4, 4 );
			this.tabNotes.Size = new System.Drawing.Size( 244, 244 );
			this.tabNotes.Text = "Notes";
			//
			// txtNotes
			//
			this.txtNotes.Location = new System.Drawing.Point( 0, 24 );
			this.txtNotes.Multiline = true;
			this.txtNotes.ReadOnly = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size( 240, 226 );
			this.txtNotes.Text = "";
			//
			// textBox1
			//
			this.textBox1.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Bold );
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point( -1, 0 );
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size( 265, 25 );
			this.textBox1.Text = "";
			//
			// EventsView
			//
			this.ClientSize = new System.Drawing.Size( 252, 281 );
			this.Controls.Add( this.textBox1 );
			this.Controls.Add( this.tabControl );
			this.Font = new System.Drawing.Font( "Arial", 9F, System.Drawing.FontStyle.Regular );
			this.MinimizeBox = false;
			this.Text = "View Event";
			this.Load += new System.EventHandler( this.EventsView_Load );

		}
		#endregion

		/// <summary>
		/// The panel's Top is the negative of the scroll value; with Maximum 150 and LargeChange
		/// 52, the furthest the user can scroll is 150 - 52 + 1 = 99, which puts the panel at Top
		/// -99.
		/// </summary>
		private void vScrollBar_ValueChanged( object sender, System.EventArgs e )
		{
			pnlDetails.Top = -( (VScrollBar)sender ).Value;
		}

		private void LoadRecordFromDB()
		{
			try
			{
				// On failure the boxes stay empty and the form still opens, as in EventsEdit.
				using ( InTheHand.AdoceNet.Recordset Query1 = dbaccess.QueryTheRecords( Global.GetAppPath() + "\\PIM.tmp",
					"select * from Events where ID=" + _ID ) )
				{
					// The two leading spaces indent the description inside the header box.
					textBox1.Text = "  " + Query1.Fields[ "Description" ].Value.ToString();

					// Each field is read by column name and converted to text; if any read throws,
					// the boxes after it stay unfilled.
					txtDescription.Text = Query1.Fields[ "Description" ].Value.ToString();
					txtBegindate.Text = Query1.Fields[ "Begindate" ].Value.ToString();
					txtEnddate.Text = Query1.Fields[ "Enddate" ].Value.ToString();
					txtLocation.Text = Query1.Fields[ "Location" ].Value.ToString();
					txtInfoPhonenum.Text = Query1.Fields[ "InfoPhonenum" ].Value.ToString();
					txtNotes.Text = Query1.Fields[ "Notes" ].Value.ToString();

					// The recordset is closed explicitly before the using block disposes it.
					Query1.Close();
				}
			}
			catch ( System.Exception )
			{
			}
		}

		private void EventsView_Load( object sender, System.EventArgs e )
		{
			LoadRecordFromDB();
		}

		private void EventsView_Resize( object sender, System.EventArgs e )
		{
			// The choice depends on the screen's shape, not on the form's size.
			if ( Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height )
			{
				// Global.LSM is shared state that records the current orientation.
				Global.LSM = true;
				this.Landscape();
				this.vScrollBar.Visible = true;
			}
			else
			{
				Global.LSM = false;
				this.Portrait();
				this.vScrollBar.Visible = false;
			}
		}

		/// <summary>
		/// Sizes are written as portrait values plus offsets: labels move to x = 67 - 70 = -3,
		/// boxes to x = -3 + 80 = 77, and boxes widen by 73 to 211. The rows are spread further
		/// apart, so the Info Phone row moves from y 118 to 135.
		/// </summary>
		private void Landscape()
		{
			tabControl.Size = new System.Drawing.Size( 570, 188 );

			this.tabDetails.Location = new System.Drawing.Point( 4, 4 );
			this.tabDetails.Size = new System.Drawing.Size( 562, 160 );
			// 297 + 7 = 304 places the bar at the right edge of the 296-wide details panel set
			// below.
			this.vScrollBar.Location = new System.Drawing.Point( 297 + 7, 24 );
			// Maximum grows by 30 to 180 because the Details tab is only 160 high in landscape.
			this.vScrollBar.Maximum = 150 + 30;
			this.vScrollBar.Size = new System.Drawing.Size( 16, 142 );
			this.pnlDetails.Location = new System.Drawing.Point( 0, 25 );
			this.pnlDetails.Size = new System.Drawing.Size( 232 + 64, 272 );

			this.label8.Location = new System.Drawing.Point( 67 - 70, 135 );
			this.label8.Size = new System.Drawing.Size( 73, 15 );

			this.txtInfoPhonenum.Location = new System.Drawing.Point( 67 - 70 + 80, 135 );
			this.txtInfoPhonenum.Size = new System.Drawing.Size( 138 + 73, 20 );

			this.label3.Location = new System.Drawing.Point( 67 - 70, 104 );
			this.label3.Size = new System.Drawing.Size( 73, 15 );

			this.txtLocation.Location = new System.Drawing.Point( 67 - 70 + 80, 104 );
			this.txtLocation.Size = new System.Drawing.Size( 138 + 73, 20 );

			this.label4.Location = new System.Drawing.Point( 67 - 70, 74 );
			this.label4.Size = new System.Drawing.Size( 73, 15 );

			this.txtEnddate.Location = new System.Drawing.Point( 67 - 70 + 80, 73 );
			this.txtEnddate.Size = new System.Drawing.Size( 138 + 73, 20 );

			this.label2.Location = new System.Drawing.Point( 67 - 71, 46 );
			this.label2.Size = new System.Drawing.Size( 73, 15 );

			this.txtBegindate.Location = new System.Drawing.Point( 67 - 70 + 80, 42 );
			this.txtBegindate.Size = new System.Drawing.Size( 138 + 73, 20 );

			this.label1.Location = new System.Drawing.Point( 67 - 71, 13 );
			this.label1.Size = new System.Drawing.Size( 73, 15 );

			this.txtDescription.Location = new System.Drawing.Point( 67 - 70 + 80, 10 );
			this.txtDescription.Size = new System.Drawing.Size( 138 + 73, 20 );

			this.tabNotes.Location = new System.Drawing.Point( 4, 4 );
			this.tabNotes.Size = new System.Drawing.Size( 562, 244 );
			this.txtNotes.Location = new System.Drawing.Point( 0, 24 );
			// The notes box fills the 320-wide strip to the left of the wider landscape form.
			this.txtNotes.Size = new System.Drawing.Size( 320, 142 );

			this.textBox1.Location = new System.Drawing.Point( -1, 0 );
			this.textBox1.Size = new System.Drawing.Size( 321, 25 );

			// 252 + 318 by 281 + 40 gives a 570 by 321 client area, which matches the tab
			// control's 570 width.
			this.ClientSize = new System.Drawing.Size( 252+318, 281+40 );
		}

		/// <summary>
		/// Restores exactly the values set in InitializeComponent, so switching orientations back
		/// and forth returns the form to its designer layout.
		/// </summary>
		private void Portrait()
		{
			tabControl.Size = new System.Drawing.Size( 252, 272 );

			this.tabDetails.Location = new System.Drawing.Point( 4, 4 );
			this.tabDetails.Size = new System.Drawing.Size( 244, 244 );
			this.vScrollBar.Location = new System.Drawing.Point( 226, 24 );
			this.vScrollBar.Maximum = 150;
			this.vScrollBar.Size = new System.Drawing.Size( 16, 225 );
			this.pnlDetails.Location = new System.Drawing.Point( 0, 20 );
			this.pnlDetails.Size = new System.Drawing.Size( 232, 272 );
			this.label8.Location = new System.Drawing.Point( -3, 118 );
			this.label8.Size = new System.Drawing.Size( 73, 15 );
			this.txtInfoPhonenum.Location = new System.Drawing.Point( 77, 118 );
			this.txtInfoPhonenum.Size = new System.Drawing.Size( 138, 20 );
			this.label3.Location = new System.Drawing.Point( -3, 91 );
			this.label3.Size = new System.Drawing.Size( 73, 15 );
			this.txtLocation.Location = new System.Drawing.Point( 77, 91 );
			this.txtLocation.Size = new System.Drawing.Size( 138, 20 );
			this.label4.Location = new System.Drawing.Point( -3, 65 );
			this.label4.Size = new System.Drawing.Size( 73, 15 );
			this.txtEnddate.Location = new System.Drawing.Point( 77, 64 );
			this.txtEnddate.Size = new System.Drawing.Size( 138, 20 );
			this.label2.Location = new System.Drawing.Point( -4, 41 );
			this.label2.Size = new System.Drawing.Size( 73, 15 );
			this.txtBegindate.Location = new System.Drawing.Point( 77, 37 );
			this.txtBegindate.Size = new System.Drawing.Size( 138, 20 );
			this.label1.Location = new System.Drawing.Point( -4, 13 );
			this.label1.Size = new System.Drawing.Size( 73, 15 );
			this.txtDescription.Location = new System.Drawing.Point( 77, 10 );
			this.txtDescription.Size = new System.Drawing.Size( 138, 20 );
			this.tabNotes.Location = new System.Drawing.Point( 4, 4 );
			this.tabNotes.Size = new System.Drawing.Size( 244, 244 );
			this.txtNotes.Location = new System.Drawing.Point( 0, 24 );
			this.txtNotes.Size = new System.Drawing.Size( 240, 226 );
			this.textBox1.Location = new System.Drawing.Point( -1, 0 );
			this.textBox1.Size = new System.Drawing.Size( 265, 25 );
			this.ClientSize = new System.Drawing.Size( 252, 281 );
		}
	}
}
