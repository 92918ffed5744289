/*
 * Collects a new event record in six text boxes on a Details tab and a Notes tab, and adds it as a
 * row of the Events table when the form closes, unless every box is empty. Undo and redo work on
 * whole-form snapshots. Load pushes the first one, and the focus handler and both menu popups push
 * another whenever the fields differ from the top of stkUndo, so an undo step covers everything
 * typed between two of those moments, not single keystrokes. The Edit menu and the context menu
 * share the same click handlers, which act on thisControl. Resize switches between portrait and
 * landscape layouts, and the soft input panel's EnabledChanged shrinks or restores the tab control
 * height.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using InTheHand.AdoceNet;
using Microsoft.WindowsCE.Forms;

namespace CaldeFen
{
	/// <summary>
	/// Form for entering a new event record.
	/// </summary>
	public class EventsNew : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tab control height to return to when the input panel is disabled; captured in Load and
		/// again after every Resize, so it matches the current orientation.
		/// </summary>
		private int originalheight;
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
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Panel pnlDetails;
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
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menupUndo;
		private System.Windows.Forms.MenuItem menupRedo;
		private System.Windows.Forms.MenuItem menupCut;
		private System.Windows.Forms.MenuItem menupCopy;
		private System.Windows.Forms.MenuItem menupPaste;
		private System.Windows.Forms.MenuItem menupClear;
		private System.Windows.Forms.MenuItem menupSelectAll;
		private System.Windows.Forms.MenuItem menuSelectAll;
		/// <summary>
		/// ic counts snapshots pushed at load, by the focus handler and by the menu popups, minus
		/// undos. im holds ic as it was after the last undo.
		/// </summary>
		private int ic = 0;
		private int im = 0;
		/// <summary>
		/// Snapshots of the whole form. The bottom one is pushed in Load, so a count of 1 means
		/// nothing can be undone, and Peek in the popups and the focus handler has something to
		/// compare against.
		/// </summary>
		private Stack stkUndo=new Stack();
		/// <summary>
		/// Snapshots taken off stkUndo by undo; emptied by either popup once a new snapshot has
		/// been pushed since the last undo.
		/// </summary>
		private Stack stkRedo=new Stack();
		/// <summary>
		/// Text box that last got focus and the target of every clipboard item; null until the
		/// first GotFocus.
		/// </summary>
		private System.Windows.Forms.TextBox thisControl=null;
		public EventsNew()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Hooked after InitializeComponent so the layout follows the screen orientation
			// whenever the form is resized.
			this.Resize+=new EventHandler(EventsNew_Resize);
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
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menupUndo = new System.Windows.Forms.MenuItem();
			this.menupRedo = new System.Windows.Forms.MenuItem();
			this.menupCut = new System.Windows.Forms.MenuItem();
			this.menupCopy = new System.Windows.Forms.MenuItem();
			this.menupPaste = new System.Windows.Forms.MenuItem();
			this.menupClear = new System.Windows.Forms.MenuItem();
			this.menupSelectAll = new System.Windows.Forms.MenuItem();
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
			this.vScrollBar.Location = new System.Drawing.Point(226, 0);
			this.vScrollBar.Maximum = 120;
			this.vScrollBar.Size = new System.Drawing.Size(16, 252);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.Visible = false;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.txtInfoPhonenum);
			this.pnlDetails.Controls.Add(this.label3);
			this.pnlDetails.Controls.Add(this.txtLocation);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.txtEnddate);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.txtBegindate);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtDescription);
			this.pnlDetails.Size = new System.Drawing.Size(232, 736);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(-3, 135);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.label8.Text = "Info Phone :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtInfoPhonenum
			// 
			this.txtInfoPhonenum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtInfoPhonenum.Location = new System.Drawing.Point(77, 135);
			this.txtInfoPhonenum.MaxLength = 255;
			this.txtInfoPhonenum.Size = new System.Drawing.Size(138, 20);
			this.txtInfoPhonenum.Text = "";
			this.txtInfoPhonenum.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtInfoPhonenum.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtInfoPhonenum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(-3, 104);
			this.label3.Size = new System.Drawing.Size(73, 15);
			this.label3.Text = "Location:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLocation
			// 
			this.txtLocation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtLocation.Location = new System.Drawing.Point(77, 104);
			this.txtLocation.MaxLength = 255;
			this.txtLocation.Size = new System.Drawing.Size(138, 20);
			this.txtLocation.Text = "";
			this.txtLocation.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtLocation.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtLocation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(-3, 74);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.label4.Text = "End date:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEnddate
			// 
			this.txtEnddate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtEnddate.Location = new System.Drawing.Point(77, 73);
			this.txtEnddate.MaxLength = 255;
			this.txtEnddate.Size = new System.Drawing.Size(138, 20);
			this.txtEnddate.Text = "";
			this.txtEnddate.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtEnddate.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtEnddate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(-4, 46);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.label2.Text = "Begin date:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBegindate
			// 
			this.txtBegindate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtBegindate.Location = new System.Drawing.Point(77, 42);
			this.txtBegindate.MaxLength = 255;
			this.txtBegindate.Size = new System.Drawing.Size(138, 20);
			this.txtBegindate.Text = "";
			this.txtBegindate.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtBegindate.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtBegindate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(-4, 13);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.label1.Text = "Description:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDescription
			// 
			this.txtDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtDescription.Location = new System.Drawing.Point(77, 10);
			this.txtDescription.MaxLength = 255;
			this.txtDescription.Size = new System.Drawing.Size(138, 20);
			this.txtDescription.Text = "";
			this.txtDescription.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtDescription.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtDescription.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtNotes.MaxLength = 255;
			this.txtNotes.Multiline = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(240, 256);
			this.txtNotes.Text = "";
			this.txtNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
			this.txtNotes.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtNotes.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtNotes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.menuEdit);
			// 
			// menuEdit
			// 
			this.menuEdit.MenuItems.Add(this.menuUndo);
			this.menuEdit.MenuItems.Add(this.menuRedo);
			this.menuEdit.MenuItems.Add(this.menuItem1);
			this.menuEdit.MenuItems.Add(this.menuCut);
			this.menuEdit.MenuItems.Add(this.menuCopy);
			this.menuEdit.MenuItems.Add(this.menuPaste);
			this.menuEdit.MenuItems.Add(this.menuClear);
			this.menuEdit.MenuItems.Add(this.menuSelectAll);
			this.menuEdit.Text = "Edit";
			this.menuEdit.Popup += new System.EventHandler(this.menuEdit_Popup);
			this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
			// 
			// menuUndo
			// 
			this.menuUndo.Text = "Undo";
			this.menuUndo.Click += new System.EventHandler(this.menuUndo_Click);
			// 
			// menuRedo
			// 
			this.menuRedo.Text = "Redo";
			this.menuRedo.Click += new System.EventHandler(this.menuRedo_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// menuCut
			// 
			this.menuCut.Text = "Cut";
			this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
			// 
			// menuCopy
			// 
			this.menuCopy.Text = "Copy";
			this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
			// 
			// menuPaste
			// 
			this.menuPaste.Text = "Paste";
			this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
			// 
			// menuClear
			// 
			this.menuClear.Text = "Clear";
			this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
			// 
			// menuSelectAll
			// 
			this.menuSelectAll.Text = "Select All";
			this.menuSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
			// 
			// inputPanel2
			// 
			this.inputPanel2.EnabledChanged += new System.EventHandler(this.inputPanel2_EnabledChanged);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.Add(this.menupUndo);
			this.contextMenu1.MenuItems.Add(this.menupRedo);
			this.contextMenu1.MenuItems.Add(this.menupCut);
			this.contextMenu1.MenuItems.Add(this.menupCopy);
			this.contextMenu1.MenuItems.Add(this.menupPaste);
			this.contextMenu1.MenuItems.Add(this.menupClear);
			this.contextMenu1.MenuItems.Add(this.menupSelectAll);
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			// 
			// menupUndo
			// 
			this.menupUndo.Text = "Undo";
			this.menupUndo.Click += new System.EventHandler(this.menuUndo_Click);
			// 
			// menupRedo
			// 
			this.menupRedo.Text = "Redo";
			this.menupRedo.Click += new System.EventHandler(this.menuRedo_Click);
			// 
			// menupCut
			// 
			this.menupCut.Text = "Cut";
			this.menupCut.Click += new System.EventHandler(this.menuCut_Click);
			// 
			// menupCopy
			// 
			this.menupCopy.Text = "Copy";
			this.menupCopy.Click += new System.EventHandler(this.menuCopy_Click);
			// 
			// menupPaste
			// 
			this.menupPaste.Text = "Paste";
			this.menupPaste.Click += new System.EventHandler(this.menuPaste_Click);
			// 
			// menupClear
			// 
			this.menupClear.Text = "Clear";
			this.menupClear.Click += new System.EventHandler(this.menuClear_Click);
			// 
			// menupSelectAll
			// 
			this.menupSelectAll.Text = "Select All";
			this.menupSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
			// 
			// EventsNew
			// 
			this.ClientSize = new System.Drawing.Size(252, 289);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Text = "Events";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.EventsNew_Closing);
			this.Load += new System.EventHandler(this.frmNewRecord_Load);

		}
		#endregion


		private void vScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// Scrolling moves the whole details panel up by the scroll value; e.g. Value 26 sets
			// Top to -26, which hides the Description row.
			pnlDetails.Top=-((VScrollBar)sender).Value;
		}

		private void ChangComponentsText()
		{
		}

		/// <summary>
		/// Copies all six fields and the scroll position into sp; the caller sets tbfocused
		/// afterwards.
		/// </summary>
		private void setSnapshot(ref SnapShotEvents sp)
		{
			sp.Description=txtDescription.Text;
			sp.Begindate=txtBegindate.Text;
			sp.Enddate=txtEnddate.Text;
			sp.Location=txtLocation.Text;
			sp.InfoPhonenum=txtInfoPhonenum.Text;
			sp.Notes=txtNotes.Text;
			sp.ScrollValue=vScrollBar.Value;
		}
		private void getSnapshot(SnapShotEvents sp)
		{
			txtDescription.Text=sp.Description;
			txtBegindate.Text=sp.Begindate;
			txtEnddate.Text=sp.Enddate;
			txtLocation.Text=sp.Location;
			txtInfoPhonenum.Text=sp.InfoPhonenum;
			txtNotes.Text=sp.Notes;
			// Clamped because Maximum is 120 in portrait and 180 in landscape; e.g. a ScrollValue
			// of 150 saved in landscape comes back as 120 after a switch to portrait.
			vScrollBar.Value=Math.Max(vScrollBar.Minimum,Math.Min(vScrollBar.Maximum,sp.ScrollValue));
		}
		/// <summary>
		/// Scroll position and focus are ignored, so scrolling or moving between boxes without
		/// typing never adds an undo step.
		/// </summary>
		private bool CompareSnapshot(SnapShotEvents sp)
		{
			if(txtDescription.Text!=sp.Description) return false;
			if(txtBegindate.Text!=sp.Begindate) return false;
			if(txtEnddate.Text!=sp.Enddate) return false;
			if(txtLocation.Text!=sp.Location) return false;
			if(txtInfoPhonenum.Text!=sp.InfoPhonenum) return false;
			if(txtNotes.Text!=sp.Notes) return false;
			return true;
		}

		/// <summary>
		/// Tests the untrimmed text, so a box holding only spaces makes the record count as
		/// non-empty, even though the save trims it down to an empty field.
		/// </summary>
		private bool IsEmptyRecord()
		{
			if(this.txtDescription.Text!="") return false;
			if(this.txtBegindate.Text!="") return false;
			if(this.txtEnddate.Text!="") return false;
			if(this.txtLocation.Text!="") return false;
			if(this.txtInfoPhonenum.Text!="") return false;
			if(this.txtNotes.Text!="") return false;
			return true;
		}

		private void SaveRecordertoDB()
		{
			try
			{
				// Opens the Events table in PIM.tmp under the application path; any exception in
				// opening, filling or updating leads to the warning below, and Closing still lets
				// the form close.
				using (Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath ()+ "\\PIM.tmp" ,"select * from Events"))
				{
					rs.AddNew();
					// The new ID is one more than the highest existing ID; e.g. a highest ID of 41
					// gives 42.
					rs.Fields["ID"].Value=dbaccess.QueryTheMaxID(Global.GetAppPath ()+ "\\PIM.tmp" ,"select ID from Events order by ID desc")+1;
					rs.Fields["Description"].Value=this.txtDescription.Text.Trim();
					rs.Fields["Begindate"].Value=this.txtBegindate.Text.Trim();
					rs.Fields["Enddate"].Value=this.txtEnddate.Text.Trim();
					rs.Fields["Location"].Value=this.txtLocation.Text.Trim();
					rs.Fields["InfoPhonenum"].Value=this.txtInfoPhonenum.Text.Trim();
					rs.Fields["Notes"].Value=this.txtNotes.Text.Trim();
					
					rs.Update ();
					rs.Close ();
				}
			}
			catch(Exception)
			{
				MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Edit items start disabled until the first popup sets them, and the first snapshot is
		/// pushed with Description as its focus box, so undoing back to the start focuses
		/// Description.
		/// </summary>
		private void frmNewRecord_Load(object sender, System.EventArgs e)
		{
			originalheight=tabControl.Height;
			this.menuUndo.Enabled=false;
			this.menuRedo.Enabled=false;
			this.menuCut.Enabled=false;
			this.menuCopy.Enabled=false;
			this.menuPaste.Enabled=false;
			this.menuClear.Enabled=false;
			this.menuSelectAll.Enabled=false;
			SnapShotEvents sp=new SnapShotEvents();
			this.setSnapshot(ref sp);
			sp.tbfocused=this.txtDescription;
			this.stkUndo.Push(sp);
			ic++;
		}

		private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// When a box holds exactly one character it is upper-cased and the caret is put after
			// it; e.g. typing "m" into an empty box gives "M", and deleting "ab" back to "a" gives
			// "A".
			if(((TextBox)sender).Text.Length == 1)
			{
				char[] CurrChar = ((TextBox)sender).Text.ToCharArray();
				((TextBox)sender).Text = Char.ToUpper(CurrChar[0]).ToString();
				((TextBox)sender).SelectionStart = 1;
				((TextBox)sender).SelectionLength = 0;
			}
		}


		private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Up:
					// Up and Down move by 26, the scroll bar's SmallChange, clamped to its range;
					// setting Value fires vScrollBar_ValueChanged, which moves the panel.
					this.vScrollBar.Value=Math.Max(this.vScrollBar.Minimum,this.vScrollBar.Value-26);
					break;
				case Keys.Down:
					this.vScrollBar.Value=Math.Min(this.vScrollBar.Maximum,this.vScrollBar.Value+26);
					break;
				// Enter closes the form, which saves in Closing. This handler is also attached to
				// txtNotes, where Enter starts a new line instead.
				case Keys.Enter:
					if(sender!=this.txtNotes) this.Close();
					break;
				case Keys.Left:
					break;
				case Keys.Right:
					break;
				default:
					break;
			}
		}

		private void control_LoseFocus(object sender, System.EventArgs e)
		{
			// Disabling the panel raises inputPanel2_EnabledChanged, which restores the full
			// heights.
			this.inputPanel2.Enabled=false;
		}

		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			// Undo and redo are first enabled from the stack counts as they stand, then refreshed
			// below if a snapshot gets pushed.
			this.menuUndo.Enabled=((this.stkUndo.Count==1)?false:true);
			this.menuRedo.Enabled=((this.stkRedo.Count==0)?false:true);
			if(!this.CompareSnapshot((SnapShotEvents)this.stkUndo.Peek()))
			{
				SnapShotEvents sp=new SnapShotEvents();
				this.setSnapshot(ref sp);
				sp.tbfocused=this.thisControl;
				this.stkUndo.Push(sp);
				this.ic++;
				this.menuUndo.Enabled=((this.stkUndo.Count==1)?false:true);
			}
			// ic outruns im as soon as a snapshot is pushed after an undo, and then the redo
			// history no longer applies; e.g. after Load ic is 1 and im is 0, so the first popup
			// clears the still-empty redo stack.
			if(this.im<this.ic)
			{
				while(this.stkRedo.Count!=0)
				{
					this.stkRedo.Pop();
				}
				this.menuRedo.Enabled=false;
			}
			// Before any box has had focus, the clipboard items keep the disabled state set in
			// Load.
			if(this.thisControl==null) return;
			if(this.thisControl.SelectionLength>0)
			{
				this.menuCut.Enabled=true;
				this.menuCopy.Enabled=true;
				this.menuClear.Enabled=true;
			}
			else
			{
				this.menuCut.Enabled=false;
				this.menuCopy.Enabled=false;
				this.menuClear.Enabled=false;
			}
			if(this.thisControl.Text!="")
			{
				this.menuSelectAll.Enabled=true;
			}
			else
			{
				this.menuSelectAll.Enabled=false;
			}
			// Paste is offered whenever the clipboard holds text, whether or not anything is
			// selected.
			if(Clipboard.IsClipboardTextAvailable ())
			{
				this.menuPaste.Enabled=true;
			}
			else
			{
				this.menuPaste.Enabled=false;
			}

		}

		/// <summary>
		/// Moves the top snapshot to stkRedo and shows the one beneath it; e.g. undo stack [load,
		/// A, B] becomes [load, A] with fields showing A and redo holding B.
		/// </summary>
		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			if(this.stkUndo.Count==0) return;
			this.stkRedo.Push(this.stkUndo.Pop());
			SnapShotEvents sp=(SnapShotEvents)this.stkUndo.Peek();
			// Fields are restored before Focus so that control_GotFocus finds them equal to the
			// top snapshot and pushes nothing.
			this.getSnapshot(sp);
			sp.tbfocused.Focus ();
			if(sp.tbfocused==this.txtNotes)
			{
				// The Notes box lives on the second tab; every other box is on the first.
				this.tabControl.SelectedIndex=1;
			}
			else
			{
				this.tabControl.SelectedIndex=0;
			}
			this.ic--;
			// Recording im here keeps the redo stack alive through later popups until a new
			// snapshot raises ic again.
			this.im=this.ic;
          
		}

		/// <summary>
		/// Shows the top redo snapshot and moves it back onto stkUndo, restoring before Focus for
		/// the same reason as in undo; ic and im are left as they are.
		/// </summary>
		private void menuRedo_Click(object sender, System.EventArgs e)
		{
              
			if(this.stkRedo.Count==0) return;
			SnapShotEvents sp=(SnapShotEvents)this.stkRedo.Peek();
			
			this.getSnapshot(sp);
			this.stkUndo.Push(this.stkRedo.Pop());
			sp.tbfocused.Focus ();
			if(sp.tbfocused==this.txtNotes)
			{
				this.tabControl.SelectedIndex=1;
			}
			else
			{
				this.tabControl.SelectedIndex=0;
			}
		}

		private void menuCut_Click(object sender, System.EventArgs e)
		{
			// Takes the selected substring, hands it to Clipboard.SetClipboardText and removes it
			// from the box.
			string s=this.thisControl.Text.Substring(this.thisControl.SelectionStart,this.thisControl.SelectionLength);
			Clipboard.SetClipboardText(s);
			this.thisControl.Text=this.thisControl.Text.Remove(this.thisControl.SelectionStart,this.thisControl.SelectionLength);

		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
              
			string s=this.thisControl.Text.Substring(this.thisControl.SelectionStart,this.thisControl.SelectionLength);
			Clipboard.SetClipboardText(s);
		}

		private void menuPaste_Click(object sender, System.EventArgs e)
		{
              
			string sorg=this.thisControl.Text;
			int p=this.thisControl.SelectionStart;
			string s=Clipboard.GetClipboardText();
			// The selection is replaced by the clipboard text at the selection start; e.g. "abcd"
			// with "bc" selected and clipboard "X" becomes "aXd".
			sorg=sorg.Remove(p,this.thisControl.SelectionLength);
			sorg=sorg.Insert(p,s);
			this.thisControl.Text=sorg;

		}

		private void menuClear_Click(object sender, System.EventArgs e)
		{
	
			// Empties the whole box, not only the selection.
			this.thisControl.Text="";
		}

		private void menuSelectAll_Click(object sender, System.EventArgs e)
		{
              
			this.thisControl.SelectAll ();
		}

		private void menuEdit_Click(object sender, System.EventArgs e)
		{
              
		}

		private void txtTitle_LostFocus(object sender, System.EventArgs e)
		{
              
		}

		private void inputPanel2_EnabledChanged(object sender, System.EventArgs e)
		{
			// While the input panel is up the tab control takes the visible desktop height, with
			// the scroll bar 20 and the Notes box 18 shorter; when it goes away the saved height
			// is used with the same offsets.
			if(this.inputPanel2.Enabled)
			{
				this.tabControl.Height=this.inputPanel2.VisibleDesktop.Height;
				this.vScrollBar.Height=this.inputPanel2.VisibleDesktop.Height-20;
				this.txtNotes.Height=this.tabControl.Height-18;
			}
			else
			{
				this.tabControl.Height=this.originalheight;
				this.vScrollBar.Height=this.tabControl.Height-20;
				this.txtNotes.Height=this.tabControl.Height-18;
			}
		}

		/// <summary>
		/// Shows the input panel, gives the box the shared context menu (removed again on
		/// LostFocus), and makes it thisControl. If the fields changed since the last snapshot,
		/// that state is pushed with this box as its focus.
		/// </summary>
		private void control_GotFocus(object sender, System.EventArgs e)
		{
			this.inputPanel2.Enabled=true;
			((TextBox)sender).ContextMenu=this.contextMenu1;
			this.thisControl=(TextBox)sender;
			if(!this.CompareSnapshot((SnapShotEvents)this.stkUndo.Peek()))
			{
				SnapShotEvents sp=new SnapShotEvents();
				this.setSnapshot(ref sp);
				sp.tbfocused=(TextBox)sender;
				this.stkUndo.Push(sp);
				this.ic++;

			}
			int panelTop=this.pnlDetails.Top;
			// Auto-scrolling only happens in landscape, the only layout where the scroll bar is
			// visible.
			if(Screen.PrimaryScreen.Bounds.Width<=Screen.PrimaryScreen.Bounds.Height) return;
			// If the box's bottom edge would sit below 90 on the page, the panel is moved so it
			// lands at 84; e.g. Info Phone at Top 135, Height 20 with the panel at 0 gives Top -71
			// and scroll value 71.
			if(this.thisControl.Top+this.thisControl.Height+panelTop>90)
			{
				this.pnlDetails.Top=84-this.thisControl.Top-this.thisControl.Height;
				this.vScrollBar.Value=-this.pnlDetails.Top;
			}


		}

		/// <summary>
		/// A record is saved only if some box holds text, and a blank Description is replaced with
		/// "Unnamed" first; the input panel handler is then detached so it no longer resizes this
		/// form.
		/// </summary>
		private void EventsNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!this.IsEmptyRecord ())
			{
				if(this.txtDescription.Text=="")
				{
					this.txtDescription.Text="Unnamed";
				}
				this.SaveRecordertoDB ();
			}

			this.inputPanel2.EnabledChanged-=new EventHandler(inputPanel2_EnabledChanged);
		}

		/// <summary>
		/// Same steps as menuEdit_Popup for the context menu items; both popups share the stacks
		/// and counters, so opening either one records the current state.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			this.menupUndo.Enabled=((this.stkUndo.Count==1)?false:true);
			this.menupRedo.Enabled=((this.stkRedo.Count==0)?false:true);
			if(!this.CompareSnapshot((SnapShotEvents)this.stkUndo.Peek()))
			{
				SnapShotEvents sp=new SnapShotEvents();
				this.setSnapshot(ref sp);
				sp.tbfocused=this.thisControl;
				this.stkUndo.Push(sp);
				this.ic++;
				this.menupUndo.Enabled=((this.stkUndo.Count==1)?false:true);
			}
			if(this.im<this.ic)
			{
				while(this.stkRedo.Count!=0)
				{
					this.stkRedo.Pop();
				}
				this.menupRedo.Enabled=false;
			}
			if(this.thisControl==null) return;
			if(this.thisControl.SelectionLength>0)
			{
				this.menupCut.Enabled=true;
				this.menupCopy.Enabled=true;
				this.menupClear.Enabled=true;
			}
			else
			{
				this.menupCut.Enabled=false;
				this.menupCopy.Enabled=false;
				this.menupClear.Enabled=false;
			}
			if(this.thisControl.Text!="")
			{
				this.menupSelectAll.Enabled=true;
			}
			else
			{
				this.menupSelectAll.Enabled=false;
			}
			if(Clipboard.IsClipboardTextAvailable ())
			{
				this.menupPaste.Enabled=true;
			}
			else
			{
				this.menupPaste.Enabled=false;
			}

		}

		/// <summary>
		/// Takes the shared context menu off the box that loses focus, so only the focused box
		/// offers it.
		/// </summary>
		private void control_LostFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).ContextMenu=null;
		}
		private void EventsNew_Resize(object sender, EventArgs e)
		{
			// Landscape is chosen when the screen is wider than tall; the scroll bar is shown only
			// then, since the portrait layout has room for every row.
			if(Screen.PrimaryScreen.Bounds.Width>Screen.PrimaryScreen.Bounds.Height)
			{
				Global.LSM=true;
				Landscape ();
				this.vScrollBar.Visible=true;
			}
			else
			{
				Global.LSM=false;
				this.Portrait ();
				this.vScrollBar.Visible=false;
			}
			// Captured after the layout is applied so the input panel restores the height of the
			// current orientation.
			this.originalheight=this.tabControl.Height;
		}
		/// <summary>
		/// Keeps the portrait positions but widens the text boxes from 138 to 203 and the panel to
		/// 292; the tab control is shorter, so the scroll Maximum is raised to 180.
		/// </summary>
		private void Landscape()
		{
			
			this.tabControl.Size = new System.Drawing.Size(594, 188);

			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(586, 160);

			this.vScrollBar.Location = new System.Drawing.Point(304, 0);
			this.vScrollBar.Maximum = 180;
			this.vScrollBar.Size = new System.Drawing.Size(16, 166);

			this.pnlDetails.Size = new System.Drawing.Size(292, 736);
			this.label8.Location = new System.Drawing.Point(-3, 135);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.txtInfoPhonenum.Location = new System.Drawing.Point(77, 135);
			this.txtInfoPhonenum.Size = new System.Drawing.Size(203, 20);
			this.label3.Location = new System.Drawing.Point(-3, 104);
			this.label3.Size = new System.Drawing.Size(73, 15);
			this.txtLocation.Location = new System.Drawing.Point(77, 104);
			this.txtLocation.Size = new System.Drawing.Size(203, 20);
			this.label4.Location = new System.Drawing.Point(-3, 74);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.txtEnddate.Location = new System.Drawing.Point(77, 73);
			this.txtEnddate.Size = new System.Drawing.Size(203, 20);
			this.label2.Location = new System.Drawing.Point(-4, 46);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.txtBegindate.Location = new System.Drawing.Point(77, 42);
			this.txtBegindate.Size = new System.Drawing.Size(203, 20);
			this.label1.Location = new System.Drawing.Point(-4, 13);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.txtDescription.Location = new System.Drawing.Point(77, 10);
			this.txtDescription.Size = new System.Drawing.Size(203, 20);

			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(586, 244);
			this.txtNotes.Size = new System.Drawing.Size(320, 166);
		
			this.ClientSize = new System.Drawing.Size(594, 313);
		}
		/// <summary>
		/// Puts back the same sizes, positions and scroll Maximum that InitializeComponent sets.
		/// </summary>
		private void Portrait()
		{
			this.tabControl.Size = new System.Drawing.Size(252, 272);

			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(244, 244);

			this.vScrollBar.Location = new System.Drawing.Point(226, 0);
			this.vScrollBar.Maximum = 120;
			this.vScrollBar.Size = new System.Drawing.Size(16, 252);

			this.pnlDetails.Size = new System.Drawing.Size(232, 736);
			this.label8.Location = new System.Drawing.Point(-3, 135);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.txtInfoPhonenum.Location = new System.Drawing.Point(77, 135);
			this.txtInfoPhonenum.Size = new System.Drawing.Size(138, 20);
			this.label3.Location = new System.Drawing.Point(-3, 104);
			this.label3.Size = new System.Drawing.Size(73, 15);
			this.txtLocation.Location = new System.Drawing.Point(77, 104);
			this.txtLocation.Size = new System.Drawing.Size(138, 20);
			this.label4.Location = new System.Drawing.Point(-3, 74);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.txtEnddate.Location = new System.Drawing.Point(77, 73);
			this.txtEnddate.Size = new System.Drawing.Size(138, 20);
			this.label2.Location = new System.Drawing.Point(-4, 46);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.txtBegindate.Location = new System.Drawing.Point(77, 42);
			this.txtBegindate.Size = new System.Drawing.Size(138, 20);
			this.label1.Location = new System.Drawing.Point(-4, 13);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.txtDescription.Location = new System.Drawing.Point(77, 10);
			this.txtDescription.Size = new System.Drawing.Size(138, 20);

			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 247);
			this.txtNotes.Size = new System.Drawing.Size(240, 256);

			this.ClientSize = new System.Drawing.Size(252, 289);

		}
	}
}
