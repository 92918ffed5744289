/*
 * Edits one row of the Events table on a Windows CE form. The row is read by ID when the form
 * loads and written back when it closes, unless every field is empty. Six text boxes hold the
 * fields, five on the Details tab and one on Notes. Undo and redo work on whole-form snapshots
 * kept in two stacks; a snapshot is recorded only when a text box gains focus or an edit menu
 * opens and the text differs from the top of the undo stack. Edit commands act on whichever text
 * box last got focus, and the layout switches between portrait and landscape on each resize.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace CaldeFen
{
	/// <summary>
	/// Form for viewing and editing a single event.
	/// </summary>
	public class EventsEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tab control height of the current layout without the input panel; the input panel
		/// handler restores it when the panel is hidden.
		/// </summary>
		private int OriginalHeight;

		#region WINDOW CONTROLS

		private System.Windows.Forms.TabControl tabControl;

		private System.Windows.Forms.TabPage tabDetails;
		private System.Windows.Forms.TabPage tabNotes;

		private System.Windows.Forms.TextBox txtNotes;

		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuEdit;
		private System.Windows.Forms.MenuItem menuUndo;
		private System.Windows.Forms.MenuItem menuRedo;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuCut;
		private System.Windows.Forms.MenuItem menuCopy;
		private System.Windows.Forms.MenuItem menuPaste;
		private System.Windows.Forms.MenuItem menuClear;

		/// <summary>
		/// Visible only in landscape; its Value is how far the details panel is shifted upward.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar;

		private System.Windows.Forms.Panel pnlDetails;
		/// <summary>
		/// Software input panel, enabled whenever a field gains focus; its EnabledChanged handler
		/// resizes the tab control around it.
		/// </summary>
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel2;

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
		/// Header box showing the loaded description with two leading spaces.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// Hidden box that receives focus when the header box is tapped.
		/// </summary>
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.MenuItem menuSelectAll;

		/// <summary>
		/// Shared context menu, attached to the focused text box and detached again when that box
		/// loses focus.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menupUndo;
		private System.Windows.Forms.MenuItem menupRedo;
		private System.Windows.Forms.MenuItem menupCut;
		private System.Windows.Forms.MenuItem menupCopy;
		private System.Windows.Forms.MenuItem menupPaste;
		private System.Windows.Forms.MenuItem menupSelectAll;
		private System.Windows.Forms.MenuItem menupClear;
		#endregion

		/// <summary>
		/// Key of the Events row, concatenated into the load and save queries.
		/// </summary>
		private int _ID;

		/// <summary>
		/// Incremented on every snapshot push and decremented on undo; after Load it is 1.
		/// </summary>
		private int ic = 0;
		/// <summary>
		/// Set to ic on each undo, so im &lt; ic means a snapshot was pushed since the last undo.
		/// </summary>
		private int im = 0;
		/// <summary>
		/// Snapshots of all fields; the bottom entry is the state just after loading and the top is
		/// the last recorded state.
		/// </summary>
		private Stack stkUndo = new Stack();
		/// <summary>
		/// Snapshots removed by undo, waiting to be redone; cleared once new input is recorded.
		/// </summary>
		private Stack stkRedo = new Stack();
		/// <summary>
		/// Last text box that got focus and the target of cut, copy, paste, clear and select all;
		/// null until any field is focused.
		/// </summary>
		private TextBox thisControl = null;

		/// <summary>
		/// int.Parse throws FormatException for a non-numeric ID. Resize is hooked after
		/// InitializeComponent, so the designer's ClientSize assignment does not run the
		/// orientation switch.
		/// </summary>
		public EventsEdit( string ID )
		{
			_ID = int.Parse( ID );
			InitializeComponent();
			this.Resize += new EventHandler( EventsEdit_Resize );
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
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.textBox2 = new System.Windows.Forms.TextBox();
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
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menupUndo = new System.Windows.Forms.MenuItem();
			this.menupRedo = new System.Windows.Forms.MenuItem();
			this.menupCut = new System.Windows.Forms.MenuItem();
			this.menupCopy = new System.Windows.Forms.MenuItem();
			this.menupPaste = new System.Windows.Forms.MenuItem();
			this.menupClear = new System.Windows.Forms.MenuItem();
			this.menupSelectAll = new System.Windows.Forms.MenuItem();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuEdit = new System.Windows.Forms.MenuItem();
			this.menuUndo = new System.Windows.Forms.MenuItem();
			this.menuRedo = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuCut = new System.Windows.Forms.MenuItem();
			this.menuCopy = new System.Windows.Forms.MenuItem();
			this.menuPaste = new System.Windows.Forms.MenuItem();
			this.menuClear = new System.Windows.Forms.MenuItem();
			this.menuSelectAll = new System.Windows.Forms.MenuItem();
			this.inputPanel2 = new Microsoft.WindowsCE.Forms.InputPanel();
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
			this.pnlDetails.Controls.Add( this.textBox2 );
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
			// textBox2
			//
			this.textBox2.Location = new System.Drawing.Point( 8, 192 );
			this.textBox2.Size = new System.Drawing.Size( 216, 21 );
			this.textBox2.Text = "textBox2";
			this.textBox2.Visible = false;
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
			this.txtInfoPhonenum.MaxLength = 255;
			this.txtInfoPhonenum.Size = new System.Drawing.Size( 138, 20 );
			this.txtInfoPhonenum.Text = "";
			this.txtInfoPhonenum.LostFocus += new System.EventHandler( this.control_LostFocus );
			this.txtInfoPhonenum.GotFocus += new System.EventHandler( this.control_GotFocus );
			this.txtInfoPhonenum.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtControl_KeyUp );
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
			this.txtLocation.MaxLength = 255;
			this.txtLocation.Size = new System.Drawing.Size( 138, 20 );
			this.txtLocation.Text = "";
			this.txtLocation.LostFocus += new System.EventHandler( this.control_LostFocus );
			this.txtLocation.GotFocus += new System.EventHandler( this.control_GotFocus );
			this.txtLocation.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtControl_KeyUp );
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
			this.txtEnddate.MaxLength = 255;
			this.txtEnddate.Size = new System.Drawing.Size( 138, 20 );
			this.txtEnddate.Text = "";
			this.txtEnddate.LostFocus += new System.EventHandler( this.control_LostFocus );
			this.txtEnddate.GotFocus += new System.EventHandler( this.control_GotFocus );
			this.txtEnddate.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtControl_KeyUp );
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
			this.txtBegindate.MaxLength = 255;
			this.txtBegindate.Size = new System.Drawing.Size( 138, 20 );
			this.txtBegindate.Text = "";
			this.txtBegindate.LostFocus += new System.EventHandler( this.control_LostFocus );
			this.txtBegindate.GotFocus += new System.EventHandler( this.control_GotFocus );
			this.txtBegindate.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtControl_KeyUp );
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
			this.txtDescription.MaxLength = 255;
			this.txtDescription.Size = new System.Drawing.Size( 138, 20 );
			this.txtDescription.Text = "";
			this.txtDescription.LostFocus += new System.EventHandler( this.control_LostFocus );
			this.txtDescription.GotFocus += new System.EventHandler( this.control_GotFocus );
			this.txtDescription.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtControl_KeyUp );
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
			this.txtNotes.MaxLength = 255;
			this.txtNotes.Multiline = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size( 240, 226 );
			this.txtNotes.Text = "";
			this.txtNotes.KeyDown += new System.Windows.Forms.KeyEventHandler( this.frmNew_KeyDown );
			this.txtNotes.LostFocus += new System.EventHandler( this.control_LostFocus );
			this.txtNotes.GotFocus += new System.EventHandler( this.control_GotFocus );
			this.txtNotes.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtControl_KeyUp );
			//
			// contextMenu1
			//
			this.contextMenu1.MenuItems.Add( this.menupUndo );
			this.contextMenu1.MenuItems.Add( this.menupRedo );
			this.contextMenu1.MenuItems.Add( this.menupCut );
			this.contextMenu1.MenuItems.Add( this.menupCopy );
			this.contextMenu1.MenuItems.Add( this.menupPaste );
			this.contextMenu1.MenuItems.Add( this.menupClear );
			this.contextMenu1.MenuItems.Add( this.menupSelectAll );
			this.contextMenu1.Popup += new System.EventHandler( this.contextMenu1_Popup );
			// 
			// menupUndo
			// 
			this.menupUndo.Text = "Undo";
			this.menupUndo.Click += new System.EventHandler( this.menuUndo_Click );
			// 
			// menupRedo
			// 
			this.menupRedo.Text = "Redo";
			this.menupRedo.Click += new System.EventHandler( this.menuRedo_Click );
			// 
			// menupCut
			// 
			this.menupCut.Text = "Cut";
			this.menupCut.Click += new System.EventHandler( this.menuCut_Click );
			// 
			// menupCopy
			// 
			this.menupCopy.Text = "Copy";
			this.menupCopy.Click += new System.EventHandler( this.menuCopy_Click );
			// 
			// menupPaste
			// 
			this.menupPaste.Text = "Paste";
			this.menupPaste.Click += new System.EventHandler( this.menuPaste_Click );
			// 
			// menupClear
			// 
			this.menupClear.Text = "Clear";
			this.menupClear.Click += new System.EventHandler( this.menuClear_Click );
			// 
			// menupSelectAll
			// 
			this.menupSelectAll.Text = "Select All";
			this.menupSelectAll.Click += new System.EventHandler( this.menuSelectAll_Click );
			//
			// mainMenu
			//
			this.mainMenu.MenuItems.Add( this.menuEdit );
			//
			// menuEdit
			//
			this.menuEdit.MenuItems.Add( this.menuUndo );
			this.menuEdit.MenuItems.Add( this.menuRedo );
			this.menuEdit.MenuItems.Add( this.menuItem1 );
			this.menuEdit.MenuItems.Add( this.menuCut );
			this.menuEdit.MenuItems.Add( this.menuCopy );
			this.menuEdit.MenuItems.Add( this.menuPaste );
			this.menuEdit.MenuItems.Add( this.menuClear );
			this.menuEdit.MenuItems.Add( this.menuSelectAll );
			this.menuEdit.Text = "Edit";
			this.menuEdit.Popup += new System.EventHandler( this.menuEdit_Popup );
			this.menuEdit.Click += new System.EventHandler( this.menuEdit_Click );
			//
			// menuUndo
			//
			this.menuUndo.Text = "Undo";
			this.menuUndo.Click += new System.EventHandler( this.menuUndo_Click );
			//
			// menuRedo
			//
			this.menuRedo.Text = "Redo";
			this.menuRedo.Click += new System.EventHandler( this.menuRedo_Click );
			//
			// menuItem1
			//
			this.menuItem1.Text = "-";
			//
			// menuCut
			//
			this.menuCut.Text = "Cut";
			this.menuCut.Click += new System.EventHandler( this.menuCut_Click );
			//
			// menuCopy
			//
			this.menuCopy.Text = "Copy";
			this.menuCopy.Click += new System.EventHandler( this.menuCopy_Click );
			//
			// menuPaste
			//
			this.menuPaste.Text = "Paste";
			this.menuPaste.Click += new System.EventHandler( this.menuPaste_Click );
			//
			// menuClear
			//
			this.menuClear.Text = "Clear";
			this.menuClear.Click += new System.EventHandler( this.menuClear_Click );
			//
			// menuSelectAll
			//
			this.menuSelectAll.Text = "Select All";
			this.menuSelectAll.Click += new System.EventHandler( this.menuSelectAll_Click );
			//
			// inputPanel2
			//
			this.inputPanel2.EnabledChanged += new System.EventHandler( this.inputPanel2_EnabledChanged );
			//
			// textBox1
			//
			this.textBox1.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Bold );
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point( -1, 0 );
			this.textBox1.Multiline = true;
			this.textBox1.Size = new System.Drawing.Size( 265, 25 );
			this.textBox1.Text = "";
			this.textBox1.GotFocus += new System.EventHandler( this.textBox1_GotFocus );
			//
			// EventsEdit
			//
			this.ClientSize = new System.Drawing.Size( 252, 281 );
			this.Controls.Add( this.textBox1 );
			this.Controls.Add( this.tabControl );
			this.Font = new System.Drawing.Font( "Arial", 9F, System.Drawing.FontStyle.Regular );
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Text = "Events";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.frmNew_KeyDown );
			this.Closing += new System.ComponentModel.CancelEventHandler( this.EventsEdit_Closing );
			this.Load += new System.EventHandler( this.frmNewRecord_Load );

		}
		#endregion

		/// <summary>
		/// Maps the scroll position straight to the panel offset, so a value of 52 places the
		/// panel's top at -52.
		/// </summary>
		private void vScrollBar_ValueChanged( object sender, System.EventArgs e )
		{
			pnlDetails.Top = -( (VScrollBar)sender ).Value;
		}

		private void ChangComponentsText()
		{
		}

		/// <summary>
		/// Copies the six field texts and the scroll position into the snapshot; the caller sets
		/// tbfocused afterwards.
		/// </summary>
		private void setSnapshot( ref SnapShotEvents sp )
		{
			sp.Description = this.txtDescription.Text;
			sp.Begindate = this.txtBegindate.Text;
			sp.Enddate = this.txtEnddate.Text;
			sp.Location = this.txtLocation.Text;
			sp.InfoPhonenum = this.txtInfoPhonenum.Text;
			sp.Notes = this.txtNotes.Text;
			sp.ScrollValue = this.vScrollBar.Value;
		}

		/// <summary>
		/// Writes a snapshot back into the controls.
		/// </summary>
		private void getSnapshot( SnapShotEvents sp )
		{
			txtDescription.Text = sp.Description;
			txtBegindate.Text = sp.Begindate;
			txtEnddate.Text = sp.Enddate;
			txtLocation.Text = sp.Location;
			txtInfoPhonenum.Text = sp.InfoPhonenum;
			txtNotes.Text = sp.Notes;
			// Maximum is 180 in landscape and 150 in portrait, so a value of 170 recorded in
			// landscape becomes 150 when restored in portrait.
			vScrollBar.Value = Math.Max( vScrollBar.Minimum, Math.Min( vScrollBar.Maximum, sp.ScrollValue ) );
		}

		/// <summary>
		/// Compares only the six texts, so scrolling or moving focus without typing never adds an
		/// undo entry.
		/// </summary>
		private bool CompareSnapshot( SnapShotEvents sp )
		{
			if ( this.txtDescription.Text != sp.Description )
				return false;
			if ( txtBegindate.Text != sp.Begindate )
				return false;
			if ( txtEnddate.Text != sp.Enddate )
				return false;
			if ( txtLocation.Text != sp.Location )
				return false;
			if ( txtInfoPhonenum.Text != sp.InfoPhonenum )
				return false;

			if ( txtNotes.Text != sp.Notes )
				return false;
			return true;
		}

		/// <summary>
		/// True only when all six fields are exactly empty; a field holding only spaces still
		/// counts as content, although the save trims it to empty.
		/// </summary>
		private bool IsEmptyRecord()
		{
			if ( txtDescription.Text != "" )
				return false;
			if ( txtBegindate.Text != "" )
				return false;
			if ( txtEnddate.Text != "" )
				return false;
			if ( txtLocation.Text != "" )
				return false;
			if ( txtInfoPhonenum.Text != "" )
				return false;
			if ( txtNotes.Text != "" )
				return false;

			return true;
		}

		private void LoadRecorderFromDB()
		{
			// Any failure, including a missing row, is swallowed and leaves the fields empty, so
			// the closing handler then skips saving.
			try
			{
				using ( InTheHand.AdoceNet.Recordset Query1 = dbaccess.QueryTheRecords( Global.GetAppPath() + "\\PIM.tmp",
					"select * from Events where ID=" + _ID ) )
				{

					// Shows the description in the header box as well as in its own field.
					textBox1.Text = "  " + Query1.Fields[ "Description" ].Value.ToString();

					txtDescription.Text = Query1.Fields[ "Description" ].Value.ToString();
					txtBegindate.Text = Query1.Fields[ "Begindate" ].Value.ToString();
					txtEnddate.Text = Query1.Fields[ "Enddate" ].Value.ToString();
					txtLocation.Text = Query1.Fields[ "Location" ].Value.ToString();
					txtInfoPhonenum.Text = Query1.Fields[ "InfoPhonenum" ].Value.ToString();
					txtNotes.Text = Query1.Fields[ "Notes" ].Value.ToString();

					Query1.Close();
				}
			}
			catch ( System.Exception )
			{
			}

		}

		/// <summary>
		/// Re-opens the same row and overwrites all six columns with trimmed text.
		/// </summary>
		private void SaveRecordertoDB()
		{
			try
			{
				using ( InTheHand.AdoceNet.Recordset Query2 = dbaccess.QueryTheRecords( Global.GetAppPath() + "\\PIM.tmp",
					"select * from Events where ID=" + _ID ) )
				{

					Query2.Fields[ "Description" ].Value = this.txtDescription.Text.Trim();
					Query2.Fields[ "Begindate" ].Value = this.txtBegindate.Text.Trim();
					Query2.Fields[ "Enddate" ].Value = this.txtEnddate.Text.Trim();
					Query2.Fields[ "Location" ].Value = this.txtLocation.Text.Trim();
					Query2.Fields[ "InfoPhonenum" ].Value = this.txtInfoPhonenum.Text.Trim();
					Query2.Fields[ "Notes" ].Value = this.txtNotes.Text.Trim();
					Query2.Update();
					
					Query2.Close();
				}
			}
			catch ( System.Exception )
			{
				// The closing handler does not cancel the close, so the form still closes after
				// this warning.
				MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Runs once after construction: disables the edit items, loads the row and records the
		/// loaded state as the first undo entry.
		/// </summary>
		private void frmNewRecord_Load( object sender, System.EventArgs e )
		{

			// Taken before any input panel change so the hidden-panel handler has a height to
			// restore.
			OriginalHeight = tabControl.Height;

			// Undo, redo and the editing commands stay disabled until a popup handler evaluates
			// them.
			this.menuUndo.Enabled = false;
			this.menuRedo.Enabled = false;

			this.menuCut.Enabled = false;
			this.menuCopy.Enabled = false;
			this.menuPaste.Enabled = false;
			this.menuClear.Enabled = false;
			this.menuSelectAll.Enabled = false;


			LoadRecorderFromDB();

			// This base snapshot is the undo floor; the popups disable Undo while it is the only
			// entry.
			SnapShotEvents sp = new SnapShotEvents();
			this.setSnapshot( ref sp );
			sp.tbfocused = txtDescription;
			this.stkUndo.Push( sp );
			ic++;
		}

		/// <summary>
		/// When a box holds exactly one character, that character is uppercased and the caret
		/// placed after it, so typing "a" into an empty field gives "A".
		/// </summary>
		private void txtControl_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			if ( ( (TextBox)sender ).Text.Length == 1 )
			{
				char[] cc = ( ( (TextBox)sender ).Text ).ToCharArray();
				( (TextBox)sender ).Text = Char.ToUpper( cc[ 0 ] ).ToString();
				( (TextBox)sender ).SelectionStart = 1;
				( (TextBox)sender ).SelectionLength = 0 ;

			}
		}

		/// <summary>
		/// Attached to the form and to txtNotes.
		/// </summary>
		private void frmNew_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			switch ( e.KeyCode )
			{
				case System.Windows.Forms.Keys.Up:
					// Steps by SmallChange (26), clamped to Minimum, so from 10 Up gives 0;
					// setting Value moves the panel through vScrollBar_ValueChanged.
					vScrollBar.Value = Math.Max( vScrollBar.Minimum, vScrollBar.Value - this.vScrollBar.SmallChange );
					break;
				case System.Windows.Forms.Keys.Down:
					vScrollBar.Value = Math.Min( vScrollBar.Maximum, vScrollBar.Value + this.vScrollBar.SmallChange );
					break;
				case System.Windows.Forms.Keys.Enter:
					// Enter closes the form, and closing triggers the save in EventsEdit_Closing; in
					// the notes it starts a new line.
					if ( sender != this.txtNotes ) this.Close();
					break;
				case System.Windows.Forms.Keys.Left:
					break;
				case System.Windows.Forms.Keys.Right:
					break;
			}
		}

		private void control_LoseFocus( object sender, System.EventArgs e )
		{
			this.inputPanel2.Enabled = false;

		}
		/// <summary>
		/// Refreshes the Edit menu each time it opens: records pending typing as a snapshot,
		/// discards redo history when new input exists, then enables items for the focused box.
		/// </summary>
		private void menuEdit_Popup( object sender, System.EventArgs e )
		{
			// A count of 1 means only the loaded state is left, so there is nothing to undo.
			this.menuUndo.Enabled = this.stkUndo.Count != 1;
			this.menuRedo.Enabled = this.stkRedo.Count > 0;

			// Typing since the last snapshot is recorded here, credited to the last focused box.
			if ( !( this.CompareSnapshot( (SnapShotEvents)this.stkUndo.Peek() ) ) )
			{
				SnapShotEvents sp = new SnapShotEvents();
				this.setSnapshot( ref sp );
				sp.tbfocused = thisControl;
				this.stkUndo.Push( sp );
				ic++;
				this.menuUndo.Enabled = this.stkUndo.Count != 1;
			}
			// Trace: Load gives ic 1, im 0. Undo after one edit gives ic 1, im 1, and Redo stays
			// available; typing again and opening the menu pushes, making ic 2 > im 1, so the redo
			// stack is emptied.
			if ( im < ic )
			{
				while ( this.stkRedo.Count != 0 )
				{
					this.stkRedo.Pop();
				}
				this.menuRedo.Enabled = false;
			}


			// With no focused box, Cut, Copy, Clear, Select All and Paste keep their previous
			// state, disabled from Load.
			if ( thisControl == null )
				return;
			if ( thisControl.SelectionLength > 0 )
			{
				this.menuCut.Enabled = true;
				this.menuCopy.Enabled = true;
				this.menuClear.Enabled = true;
			}
			else
			{
				this.menuCut.Enabled = false;
				this.menuCopy.Enabled = false;
				this.menuClear.Enabled = false;
			}
			if ( thisControl.Text != "" )
			{
				this.menuSelectAll.Enabled = true;
			}
			else
			{
				this.menuSelectAll.Enabled = false;
			}
			// Paste depends only on whether the clipboard holds text, not on the selection.
			if ( Clipboard.IsClipboardTextAvailable() )
			{
				this.menuPaste.Enabled = true;
			}
			else
			{
				this.menuPaste.Enabled = false;
			}
		}

		/// <summary>
		/// Moves the current state to the redo stack and restores the one beneath it, returning to
		/// the tab of the box it names.
		/// </summary>
		private void menuUndo_Click( object sender, System.EventArgs e )
		{
			if ( stkUndo.Count == 0 )
				return;
			this.stkRedo.Push( this.stkUndo.Pop() );
			SnapShotEvents sp = (SnapShotEvents)this.stkUndo.Peek();
			getSnapshot( sp );
			// getSnapshot runs before Focus, so control_GotFocus finds the fields equal to the top
			// snapshot and pushes nothing.
			sp.tbfocused.Focus();
			if ( sp.tbfocused == txtNotes )
			{
				tabControl.SelectedIndex = 1;
			}
			else
			{
				tabControl.SelectedIndex = 0;
			}
			ic--;
			im = ic;
		}

		/// <summary>
		/// Restores the top redo snapshot and moves it back onto the undo stack; ic and im are left
		/// unchanged.
		/// </summary>
		private void menuRedo_Click( object sender, System.EventArgs e )
		{
			if ( stkRedo.Count == 0 )
				return;
			SnapShotEvents sp = (SnapShotEvents)this.stkRedo.Peek();
			getSnapshot( sp );
			// The push precedes Focus so control_GotFocus compares against the redone snapshot,
			// which matches; focusing first would compare with the older top and push a duplicate.
			this.stkUndo.Push( this.stkRedo.Pop() );
			sp.tbfocused.Focus();
			if ( sp.tbfocused == txtNotes )
			{
				tabControl.SelectedIndex = 1;
			}
			else
			{
				tabControl.SelectedIndex = 0;
			}

		}

		/// <summary>
		/// Copies the selection to the clipboard and removes it; with "Meeting room", start 8 and
		/// length 4, the clipboard gets "room" and the box keeps "Meeting ".
		/// </summary>
		private void menuCut_Click( object sender, System.EventArgs e )
		{
			string strTmp;
			strTmp = this.thisControl.Text.Substring( this.thisControl.SelectionStart, this.thisControl.SelectionLength );
			Clipboard.SetClipboardText( strTmp );
			this.thisControl.Text = this.thisControl.Text.Remove( this.thisControl.SelectionStart, this.thisControl.SelectionLength );
		}


		/// <summary>
		/// Copies the selected substring without changing the text.
		/// </summary>
		private void menuCopy_Click( object sender, System.EventArgs e )
		{
			string strTmp;
			strTmp = this.thisControl.Text.Substring( this.thisControl.SelectionStart, this.thisControl.SelectionLength );
			Clipboard.SetClipboardText( strTmp );
		}

		/// <summary>
		/// Replaces the selection with the clipboard text, or inserts at the caret when nothing is
		/// selected: "Room 1" with start 5, length 1 and clipboard "12" becomes "Room 12".
		/// </summary>
		private void menuPaste_Click( object sender, System.EventArgs e )
		{
			string strTmp;
			int iTmp;
			string strPaste;
			strTmp = this.thisControl.Text;
			iTmp = this.thisControl.SelectionStart;
			strPaste = Clipboard.GetClipboardText();

			strTmp = strTmp.Remove( iTmp, this.thisControl.SelectionLength );
			strTmp = strTmp.Insert( iTmp, strPaste );

			this.thisControl.Text = strTmp;

		}

		/// <summary>
		/// Empties the whole focused box, not only the selection.
		/// </summary>
		private void menuClear_Click( object sender, System.EventArgs e )
		{
			this.thisControl.Text  = "";
		}

		private void menuSelectAll_Click( object sender, System.EventArgs e )
		{
			this.thisControl.SelectAll();
		}

		private void menuEdit_Click( object sender, System.EventArgs e )
		{
		}

		private void txtTitle_LostFocus( object sender, System.EventArgs e )
		{
		}

		/// <summary>
		/// Fits the tab control to the screen area left above the input panel; the scrollbar is
		/// kept 45 pixels and the notes box 43 pixels shorter than it.
		/// </summary>
		private void inputPanel2_EnabledChanged( object sender, System.EventArgs e )
		{
			if ( this.inputPanel2.Enabled )
			{
				this.tabControl.Height = this.inputPanel2.VisibleDesktop.Height;
				this.vScrollBar.Height = this.inputPanel2.VisibleDesktop.Height - 45;
				this.txtNotes.Height = this.tabControl.Height - 43;
			}
			else
			{
				// In portrait the original 272 restores the scrollbar to 227 and the notes box to
				// 229.
				this.tabControl.Height = this.OriginalHeight;
				this.vScrollBar.Height = this.tabControl.Height - 45;
				this.txtNotes.Height = this.tabControl.Height - 43;
			}
		}

		/// <summary>
		/// Makes the box the edit target, records any typing made elsewhere, and in landscape
		/// scrolls low fields into view.
		/// </summary>
		private void control_GotFocus( object sender, System.EventArgs e )
		{
			// Showing the input panel raises inputPanel2_EnabledChanged, which shrinks the tab
			// control.
			inputPanel2.Enabled = true;
			( (TextBox)sender ).ContextMenu = this.contextMenu1;
			this.thisControl = (TextBox)sender;
			SnapShotEvents sp;
			// Like the menu popups, this push advances ic, so the next popup clears the redo
			// stack.
			if ( !( CompareSnapshot( (SnapShotEvents)this.stkUndo.Peek() ) ) )
			{
				sp = new SnapShotEvents();
				setSnapshot( ref sp );
				sp.tbfocused = ( (TextBox)sender );
				this.stkUndo.Push( sp );
				ic++;
			}
			// Field positions are relative to the panel, so the panel's current offset is added to
			// find where the field appears.
			int panelTop = this.pnlDetails.Top;
			// A square screen counts as portrait, as in EventsEdit_Resize.
			if ( ( Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height ) )
			{
				// Landscape Mode
				if ( thisControl.Top + thisControl.Height + panelTop > 90 )
				{
					// For txtInfoPhonenum in landscape (Top 135, Height 20, panel at 25) the sum
					// 180 exceeds 90, giving a panel top of 84 - 135 - 20 - 25 = -96 and a scroll
					// value of 96, within the landscape Maximum of 180.
					this.pnlDetails.Top = 84 - thisControl.Top - thisControl.Height - 25;
					this.vScrollBar.Value = -this.pnlDetails.Top;
				}
			}
		}

		/// <summary>
		/// Saves on close unless every field is empty; a blank description is saved as "Unnamed".
		/// </summary>
		private void EventsEdit_Closing( object sender, System.ComponentModel.CancelEventArgs e )
		{
			if ( !IsEmptyRecord() )
			{
				if ( txtDescription.Text == "" )
				{
					txtDescription.Text = "Unnamed";
				}
				SaveRecordertoDB();
			}

			// After this, input panel changes no longer resize this form's controls.
			inputPanel2.EnabledChanged -= inputPanel2_EnabledChanged;
		}

		/// <summary>
		/// Same logic as menuEdit_Popup for the context menu items; both read the same stacks and
		/// counters but keep their own enabled states.
		/// </summary>
		private void contextMenu1_Popup( object sender, System.EventArgs e )
		{
			this.menupUndo.Enabled = this.stkUndo.Count != 1;
			this.menupRedo.Enabled = this.stkRedo.Count > 0;

			if ( !( this.CompareSnapshot( (SnapShotEvents)this.stkUndo.Peek() ) ) )
			{
				SnapShotEvents sp = new SnapShotEvents();
				this.setSnapshot( ref sp );
				sp.tbfocused = thisControl;
				this.stkUndo.Push( sp );
				ic++;
				this.menupUndo.Enabled = this.stkUndo.Count != 1;
			}
			if ( im < ic )
			{
				while ( this.stkRedo.Count != 0 )
				{
					this.stkRedo.Pop();
				}
				this.menupRedo.Enabled = false;
			}

			if ( thisControl == null )
				return;
			if ( thisControl.SelectionLength > 0 )
			{
				this.menupCut.Enabled = true;
				this.menupCopy.Enabled = true;
				this.menupClear.Enabled = true;
			}
			else
			{
				this.menupCut.Enabled = false;
				this.menupCopy.Enabled = false;
				this.menupClear.Enabled = false;
			}
			if ( thisControl.Text != "" )
			{
				this.menupSelectAll.Enabled = true;
			}
			else
			{
				this.menupSelectAll.Enabled = false;
			}
			if ( Clipboard.IsClipboardTextAvailable() )
			{
				this.menupPaste.Enabled = true;
			}
			else
			{
				this.menupPaste.Enabled = false;
			}
		}

		/// <summary>
		/// Focus landing on the header box is handed to textBox2, which has no focus handlers, so
		/// thisControl is unchanged.
		/// </summary>
		private void textBox1_GotFocus( object sender, System.EventArgs e )
		{
			this.textBox2.Focus();
		}

		/// <summary>
		/// Keeps the shared context menu on the focused box only.
		/// </summary>
		private void control_LostFocus( object sender, System.EventArgs e )
		{
			( (TextBox)sender ).ContextMenu = null;
		}


		/// <summary>
		/// Every resize re-applies the layout for the current screen orientation, sets Global.LSM
		/// to match and shows the scrollbar only in landscape.
		/// </summary>
		private void EventsEdit_Resize( object sender, System.EventArgs e )
		{
			if ( Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height )
			{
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
			// Captured after the layout so the input panel handler restores the new orientation's
			// height.
			OriginalHeight = this.tabControl.Height;
		}

		/// <summary>
		/// Wider layout: text boxes grow by 73 pixels, rows are spread further apart and the scroll
		/// range grows to 180 for the taller field stack.
		/// </summary>
		private void Landscape()
		{

			tabControl.Size = new System.Drawing.Size( 570, 188 );

			this.tabDetails.Location = new System.Drawing.Point( 4, 4 );
			this.tabDetails.Size = new System.Drawing.Size( 562, 160 );
			this.vScrollBar.Location = new System.Drawing.Point( 297 + 7, 24 );
			this.vScrollBar.Maximum = 150 + 30;
			this.vScrollBar.Size = new System.Drawing.Size( 16, 142 );
			this.pnlDetails.Location = new System.Drawing.Point( 0, 25 );
			this.pnlDetails.Size = new System.Drawing.Size( 232 + 64, 272 );
			this.textBox2.Location = new System.Drawing.Point( 8, 192 );
			this.textBox2.Size = new System.Drawing.Size( 216, 21 );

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
			this.txtNotes.Size = new System.Drawing.Size( 320, 142 );

			this.textBox1.Location = new System.Drawing.Point( -1, 0 );
			this.textBox1.Size = new System.Drawing.Size( 321, 25 );

			// Landscape client area is 570 by 321.
			this.ClientSize = new System.Drawing.Size( 252+318, 281+40 );
		}

		/// <summary>
		/// Resets every control to the same positions and sizes as InitializeComponent.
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
			this.textBox2.Location = new System.Drawing.Point( 8, 192 );
			this.textBox2.Size = new System.Drawing.Size( 216, 21 );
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
