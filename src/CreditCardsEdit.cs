/*
 * Edits one row of the CreditCards table, chosen by the numeric ID given to the constructor. Load
 * reads the row into seven text boxes, and Closing writes them back, trimmed, unless every box is
 * empty. Undo and redo keep whole-form snapshots on two stacks. A snapshot is pushed whenever a
 * box gains focus or an edit menu opens and the fields differ from the top of the undo stack, and
 * counters ic and im decide when such a push must empty the redo stack. Each resize rebuilds the
 * layout for portrait or landscape, and showing or hiding the input panel resizes the tab control
 * around it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using InTheHand.AdoceNet;


namespace CaldeFen
{



	public class CreditCardsEdit : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Tab control height to restore when the input panel hides. It is taken at load and again
		/// after every orientation change.
		/// </summary>
		private int OriginalHeight; 
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabDetails;
		private System.Windows.Forms.TabPage tabNotes;
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// Row key, parsed once in the constructor and used in both the read query and the write
		/// query.
		/// </summary>
		private int _ID = 0;
		/// <summary>
		/// ic goes up on each snapshot push and down on each undo, and im is set to ic on undo.
		/// While im is below ic, opening either edit menu empties the redo stack.
		/// </summary>
		private int ic  = 0;
		private int im  = 0;
		/// <summary>
		/// The bottom entry is the snapshot of the row as loaded. The popups disable Undo while it
		/// is the only entry.
		/// </summary>
		Stack stkUndo = new Stack();
		Stack stkRedo = new Stack();
		System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Panel pnlDetails;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel2;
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
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.MenuItem menuSelectAll;
		private System.Windows.Forms.MenuItem menuClear;
		private System.Windows.Forms.MenuItem menuPaste;
		private System.Windows.Forms.MenuItem menuCopy;
		private System.Windows.Forms.MenuItem menuCut;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuRedo;
		private System.Windows.Forms.MenuItem menuUndo;
		private System.Windows.Forms.MenuItem menuEdit;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menupUndo;
		private System.Windows.Forms.MenuItem menupRedo;
		private System.Windows.Forms.MenuItem menupCut;
		private System.Windows.Forms.MenuItem menupCopy;
		private System.Windows.Forms.MenuItem menupPaste;
		private System.Windows.Forms.MenuItem menupClear;
		private System.Windows.Forms.MenuItem menupSelectAll;
		/// <summary>
		/// Last text box that gained focus, kept after focus leaves so the menu commands act on it.
		/// It is null until a box is focused.
		/// </summary>
		private TextBox thisControl = null;

		public CreditCardsEdit(string ID)
		{
			
			// Int32.Parse throws FormatException for a non-numeric ID, before any control exists.
			_ID = System.Int32.Parse(ID);
			InitializeComponent();
			// Hooked after InitializeComponent, so the ClientSize set there does not run the
			// orientation layout.
			this.Resize += new EventHandler(CreditCardsEdit_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtServicephon = new System.Windows.Forms.TextBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menupUndo = new System.Windows.Forms.MenuItem();
			this.menupRedo = new System.Windows.Forms.MenuItem();
			this.menupCut = new System.Windows.Forms.MenuItem();
			this.menupCopy = new System.Windows.Forms.MenuItem();
			this.menupPaste = new System.Windows.Forms.MenuItem();
			this.menupClear = new System.Windows.Forms.MenuItem();
			this.menupSelectAll = new System.Windows.Forms.MenuItem();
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
			this.pnlDetails.Controls.Add(this.textBox2);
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
			this.textBox2.Location = new System.Drawing.Point(176, 208);
			this.textBox2.Size = new System.Drawing.Size(40, 21);
			this.textBox2.Text = "textBox2";
			this.textBox2.Visible = false;
			this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(-2, 148);
			this.label7.Size = new System.Drawing.Size(81, 15);
			this.label7.Text = "Service phone:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtServicephon.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtServicephon.Location = new System.Drawing.Point(83, 145);
			this.txtServicephon.MaxLength = 255;
			this.txtServicephon.Size = new System.Drawing.Size(133, 20);
			this.txtServicephon.Text = "";
			this.txtServicephon.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtServicephon.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtServicephon.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.contextMenu1.MenuItems.Add(this.menupUndo);
			this.contextMenu1.MenuItems.Add(this.menupRedo);
			this.contextMenu1.MenuItems.Add(this.menupCut);
			this.contextMenu1.MenuItems.Add(this.menupCopy);
			this.contextMenu1.MenuItems.Add(this.menupPaste);
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			this.menupUndo.Text = "Undo";
			this.menupUndo.Click += new System.EventHandler(this.menuUndo_Click);
			this.menupRedo.Text = "Redo";
			this.menupRedo.Click += new System.EventHandler(this.menuRedo_Click);
			this.menupCut.Text = "Cut";
			this.menupCut.Click += new System.EventHandler(this.menuCut_Click);
			this.menupCopy.Text = "Copy";
			this.menupCopy.Click += new System.EventHandler(this.menuCopy_Click);
			this.menupPaste.Text = "Paste";
			this.menupPaste.Click += new System.EventHandler(this.menuPaste_Click);
			this.menupClear.Text = "";
			this.menupClear.Click += new System.EventHandler(this.menuClear_Click);
			this.menupSelectAll.Text = "";
			this.menupSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(3, 122);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.label8.Text = "Owner name:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtOwnername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtOwnername.Location = new System.Drawing.Point(83, 118);
			this.txtOwnername.MaxLength = 255;
			this.txtOwnername.Size = new System.Drawing.Size(133, 20);
			this.txtOwnername.Text = "";
			this.txtOwnername.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtOwnername.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtOwnername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(3, 95);
			this.label3.Size = new System.Drawing.Size(73, 15);
			this.label3.Text = "Valid date:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtValiddate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtValiddate.Location = new System.Drawing.Point(83, 91);
			this.txtValiddate.MaxLength = 255;
			this.txtValiddate.Size = new System.Drawing.Size(133, 20);
			this.txtValiddate.Text = "";
			this.txtValiddate.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtValiddate.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtValiddate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(3, 69);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.label4.Text = "Card num:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtCardnum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtCardnum.Location = new System.Drawing.Point(83, 64);
			this.txtCardnum.MaxLength = 255;
			this.txtCardnum.Size = new System.Drawing.Size(133, 20);
			this.txtCardnum.Text = "";
			this.txtCardnum.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtCardnum.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtCardnum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(2, 41);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.label2.Text = "Type:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtType.Location = new System.Drawing.Point(83, 37);
			this.txtType.MaxLength = 255;
			this.txtType.Size = new System.Drawing.Size(133, 20);
			this.txtType.Text = "";
			this.txtType.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtType.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(2, 13);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.label1.Text = "Bank:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtBank.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtBank.Location = new System.Drawing.Point(83, 10);
			this.txtBank.MaxLength = 255;
			this.txtBank.Size = new System.Drawing.Size(133, 20);
			this.txtBank.Text = "";
			this.txtBank.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtBank.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtBank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 244);
			this.tabNotes.Text = "Notes";
			this.txtNotes.Location = new System.Drawing.Point(0, 24);
			this.txtNotes.MaxLength = 255;
			this.txtNotes.Multiline = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(240, 231);
			this.txtNotes.Text = "";
			this.txtNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
			this.txtNotes.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtNotes.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtNotes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Multiline = true;
			this.textBox1.Size = new System.Drawing.Size(264, 25);
			this.textBox1.Text = "";
			this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
			this.mainMenu.MenuItems.Add(this.menuEdit);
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
			this.menuUndo.Text = "Undo";
			this.menuUndo.Click += new System.EventHandler(this.menuUndo_Click);
			this.menuRedo.Text = "Redo";
			this.menuRedo.Click += new System.EventHandler(this.menuRedo_Click);
			this.menuItem1.Text = "-";
			this.menuCut.Text = "Cut";
			this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
			this.menuCopy.Text = "Copy";
			this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
			this.menuPaste.Text = "Paste";
			this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
			this.menuClear.Text = "Clear";
			this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
			this.menuSelectAll.Text = "Select All";
			this.menuSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
			this.inputPanel2.EnabledChanged += new System.EventHandler(this.inputPanel2_EnabledChanged);
			this.ClientSize = new System.Drawing.Size(252, 305);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Text = "Credit Cards";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CreditCardsEdit_Closing);
			this.Load += new System.EventHandler(this.frmNewRecord_Load);

		}

		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			// The panel's top tracks the bar: Value 0 puts it at 25, and Value 52 (one
			// LargeChange) puts it at -27.
			this.pnlDetails.Top = 25 - ((VScrollBar)sender).Value;
		}

		private void ChangComponentsText()
		{	

		}

		/// <summary>
		/// Captures all seven text fields plus the scroll position. The caller sets tbfocused
		/// afterwards.
		/// </summary>
		private void setSnapshot(ref SnapShotCreditCards sp)
		{
			sp.Bank = this.txtBank.Text;
			sp.Type = this.txtType.Text;
			sp.Validdate = this.txtValiddate.Text;
			sp.Ownername = this.txtOwnername.Text;
			sp.Cardnum = this.txtCardnum.Text;
			sp.Servicephone = this.txtServicephon.Text;
			sp.Notes = this.txtNotes.Text;
			sp.ScrollValue = this.vScrollBar.Value;
		}
		private void getSnapshot(SnapShotCreditCards sp)
		{
			this.txtBank.Text = sp.Bank;
			this.txtType.Text = sp.Type;
			this.txtValiddate.Text = sp.Validdate;
			this.txtOwnername.Text = sp.Ownername;
			this.txtCardnum.Text = sp.Cardnum;
			this.txtServicephon.Text = sp.Servicephone;
			this.txtNotes.Text = sp.Notes;
			// Maximum is 150 in portrait and 156 in landscape. A value saved in landscape, such as
			// 156, is clamped to 150 here, because setting Value above Maximum throws.
			this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, sp.ScrollValue);
		}
		/// <summary>
		/// Compares the seven text fields only and ignores scroll position and focus target, so
		/// scrolling alone never yields a new snapshot.
		/// </summary>
		private bool CompareSnapshot(SnapShotCreditCards sp)
		{
			if (this.txtBank.Text !=  sp.Bank)
				return false;
			
			if (this.txtType.Text != sp.Type)
				return false;
		
			if (this.txtValiddate.Text != sp.Validdate)
				return false;
			
			if (this.txtOwnername.Text != sp.Ownername)
				return false;
			
			if (this.txtCardnum.Text !=  sp.Cardnum)
				return false;
			
			if (this.txtServicephon.Text !=  sp.Servicephone)
				return false;
			
			if (this.txtNotes.Text !=  sp.Notes)
				return false;
			
			return true;;
		} 

		/// <summary>
		/// Raw text is tested, not trimmed. A field holding only spaces makes the record non-empty,
		/// so it is saved, and SaveRecordertoDB's trim then stores it as an empty string.
		/// </summary>
		private bool IsEmptyRecord()
		{
			if (this.txtBank.Text != "")
				return false;
			
			if (this.txtType.Text != "")
				return false;
			
			if (this.txtValiddate.Text != "")
				return false;
			
			if (this.txtOwnername.Text != "")
				return false;
			
			if (this.txtCardnum.Text != "")
				return false;
			
			if (this.txtServicephon.Text != "")
				return false;
			
			if (this.txtNotes.Text != "")
				return false;
			
			return true;
			
		}

		private void LoadRecorderFromDB()
		{
			// On a failure the fields stay as built, empty, and the user is told.
			try
			{ 
				
				// Opens the row by ID. The header box textBox1 gets the card number with two
				// leading spaces, and a DBNull field's ToString gives an empty string.
				using(Recordset db=dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp","select * from CreditCards where ID=" + _ID +""))
				{
					this.textBox1.Text = "  " + db.Fields["Cardnum"].Value.ToString();
					this.txtBank.Text = db.Fields["Bank"].Value.ToString();
					this.txtType.Text = db.Fields["Type"].Value.ToString();
					this.txtCardnum.Text = db.Fields["Cardnum"].Value.ToString();
					this.txtValiddate.Text = db.Fields["Validdate"].Value.ToString();
					this.txtOwnername.Text = db.Fields["Ownername"].Value.ToString();
					this.txtServicephon.Text = db.Fields["Servicephone"].Value.ToString();
					this.txtNotes.Text = db.Fields["Notes"].Value.ToString();
					db.Update();
					db.Close();
				}		
			}
			catch(Exception)
			{
				MessageBox.Show("The record could not be read.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			
		}

		private void SaveRecordertoDB()
		{	
			// Reopens the row by ID and overwrites all seven columns. Any exception is reported
			// but not rethrown, so closing carries on.
			try
			{ 	
				// Values are trimmed before writing.
				using(Recordset db=dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp","select * from CreditCards where ID=" + _ID +""))
				{
					db.Fields["Bank"].Value = this.txtBank.Text.Trim();
					db.Fields["Type"].Value = this.txtType.Text.Trim();
					db.Fields["Cardnum"].Value = this.txtCardnum.Text.Trim();
					db.Fields["Validdate"].Value = this.txtValiddate.Text.Trim();
					db.Fields["Ownername"].Value = this.txtOwnername.Text.Trim();
					db.Fields["Servicephone"].Value = this.txtServicephon.Text.Trim();
					db.Fields["Notes"].Value = this.txtNotes.Text.Trim();
					db.Update();
					db.Close();
				}
			}
			catch(Exception)
			{
				MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		
		private void frmNewRecord_Load(object sender, System.EventArgs e)
		{
			// Saved here, before the input panel can shrink the tab control.
			OriginalHeight = this.tabControl.Height;
			// The edit commands stay off until the first popup works out their state.
			menuUndo.Enabled = false;
			menuRedo.Enabled = false;
			menuCut.Enabled = false;
			menuCopy.Enabled = false;
			menuPaste.Enabled = false;
			menuClear.Enabled = false;
			menuSelectAll.Enabled = false;
			
			// The base snapshot is taken after loading so it holds the stored values. Its focus
			// target is txtBank, so undoing back to it has a box to focus. ic becomes 1 while im
			// stays 0, so the first popup clears the still-empty redo stack.
			this.LoadRecorderFromDB();	
			SnapShotCreditCards sp;
			sp = new SnapShotCreditCards();
			setSnapshot(ref sp);
			sp.tbfocused = this.txtBank;
			stkUndo.Push(sp);
			ic++;
		}
		
		
		private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Runs on every key release but acts only when the box holds exactly one character:
			// typing 'v' into an empty box gives 'V' with the caret after it. Deleting back to one
			// character uppercases that character too.
			if (((TextBox)sender).Text.Length == 1)
			{
				char[] x = ((TextBox)sender).Text.ToCharArray();
				((TextBox)sender).Text = Char.ToUpper(x[0]).ToString();
				((TextBox)sender).SelectionStart = 1;
				((TextBox)sender).SelectionLength = 0;
			
			}
		}
	

		/// <summary>
		/// Also wired to txtNotes. Enter there adds a line; elsewhere it closes the dialog, and so saves.
		/// </summary>
		private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{

				// Up and Down step by 26, the SmallChange, clamped to the bar's range. At 140 in
				// portrait, Down gives min(150, 166) = 150.
				case Keys.Up:{this.vScrollBar.Value = Math.Max(this.vScrollBar.Minimum, this.vScrollBar.Value - 26);break;}
				case Keys.Down:{this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, this.vScrollBar.Value + 26);break;}
				case Keys.Enter:{if (sender != this.txtNotes) this.Close();break;}
				case Keys.Left:case Keys.Right:{break;}
			}
		}
		private void control_LoseFocus(object sender, System.EventArgs e)
		{
			this.inputPanel2.Enabled = false;
		}

		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			// Undo state is judged from the stack before any pending edit is captured, and is
			// recomputed below if a snapshot is pushed.
			if (stkUndo.Count == 1)
				menuUndo.Enabled = false;
			else
				menuUndo.Enabled = true;
		
			if (stkRedo.Count == 0)
				menuRedo.Enabled = false;
			else
				menuRedo.Enabled = true;


			// Captures typing done since the last focus change, so undo has a state to step back
			// over.
			if (!CompareSnapshot((SnapShotCreditCards)stkUndo.Peek()))
			{
				SnapShotCreditCards sp;
				sp = new SnapShotCreditCards();
				setSnapshot(ref sp);
				sp.tbfocused = thisControl;
				this.stkUndo.Push(sp);
				ic++;
				if (stkUndo.Count == 1)
					menuUndo.Enabled = false;
				else
					menuUndo.Enabled = true;
			}
			// Trace: after load ic is 1, two focus pushes make it 3, and an undo sets ic and im to
			// 2. An edit captured here then makes ic 3, which is above 2, so the redo stack is
			// emptied. With no new edit, ic equals im and redo survives.
			if (im < ic)
			{
				while (stkRedo.Count != 0)
				{
					stkRedo.Pop();
				}
				menuRedo.Enabled = false;
			}
			if (thisControl == null)
				return;

			// Cut, Copy and Clear need a selection, Select All needs text, and Paste needs
			// clipboard text.
			if (thisControl.SelectionLength > 0)
			{
				menuCut.Enabled = true;
				menuCopy.Enabled = true;
				menuClear.Enabled = true;
			}
			else
			{
				menuCut.Enabled = false;
				menuCopy.Enabled = false;
				menuClear.Enabled = false;
			}
			if (thisControl.Text != "")
				menuSelectAll.Enabled= true;
			else
				menuSelectAll.Enabled= false;
			if(Clipboard.IsClipboardTextAvailable())
				menuPaste.Enabled = true;
			else
				menuPaste.Enabled = false;
		}

		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			if (stkUndo.Count == 0)
				return;
			// The current state moves to the redo stack, and the entry beneath it is restored.
			stkRedo.Push(stkUndo.Pop());
			SnapShotCreditCards sp = (SnapShotCreditCards)stkUndo.Peek();

			// Fields are restored before Focus, so control_GotFocus finds them equal to the top of
			// the undo stack and pushes nothing.
			getSnapshot(sp);
			sp.tbfocused.Focus();
			// Only txtNotes lives on tab 1, and the other boxes are on tab 0.
			if (sp.tbfocused == this.txtNotes)
			{
				this.tabControl.SelectedIndex = 1;
			}
			else
			{
				this.tabControl.SelectedIndex = 0;
			}
			// ic falls with each undo and im follows it, so a later push puts ic above im and redo
			// is discarded.
			ic--;
			im = ic;
		}

		private void menuRedo_Click(object sender, System.EventArgs e)
		{
			if (stkRedo.Count == 0)
				return;

			// Peeked, not popped, until the fields are restored.
			SnapShotCreditCards sp = (SnapShotCreditCards)stkRedo.Peek();
			getSnapshot(sp);
			
			// Moved to the undo stack before Focus, so control_GotFocus compares against this same
			// snapshot and pushes no duplicate.
			stkUndo.Push(stkRedo.Pop());
			
			sp.tbfocused.Focus();

			
			if (sp.tbfocused == this.txtNotes)
			{
				this.tabControl.SelectedIndex = 1;
			}
			else
			{
				this.tabControl.SelectedIndex = 0;
			}
		}

		private void menuCut_Click(object sender, System.EventArgs e)
		{
			// Reached with Cut enabled only when SelectionLength is above 0. The selected
			// substring goes to the clipboard and is then removed from the text.
			string copy = thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(copy);;
			thisControl.Text = thisControl.Text.Remove(thisControl.SelectionStart,thisControl.SelectionLength);
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			string copy = thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(copy);;
		}

		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			string strDestination = thisControl.Text;
			int SelectionStart = thisControl.SelectionStart;
			// Replaces the selection with the clipboard text. For "abcdef" with start 2, length 2
			// and clipboard "XY", Remove gives "abef" and Insert gives "abXYef".
			string strSource = Clipboard.GetClipboardText();  
			strDestination = strDestination.Remove(SelectionStart, thisControl.SelectionLength);
			strDestination = strDestination.Insert(SelectionStart, strSource);
			thisControl.Text = strDestination;
		}

		private void menuClear_Click(object sender, System.EventArgs e)
		{
			// Empties the whole box, not just the selection. The change becomes a snapshot at the
			// next focus change or popup.
			thisControl.Text = "";
		}

		private void menuSelectAll_Click(object sender, System.EventArgs e)
		{
			thisControl.SelectAll();
		}

		private void menuEdit_Click(object sender, System.EventArgs e)
		{
	
		}


		private void txtTitle_LostFocus(object sender, System.EventArgs e)
		{
			
		}



		private void inputPanel2_EnabledChanged(object sender, System.EventArgs e)
		{
			
			if (inputPanel2.Enabled)
			{
				// With the panel up, the tab control takes the visible desktop height, and the
				// scroll bar and notes box keep margins of 45 and 43 below it.
				this.tabControl.Height = inputPanel2.VisibleDesktop.Height;
				this.vScrollBar.Height = inputPanel2.VisibleDesktop.Height - 45;
				this.txtNotes.Height = this.tabControl.Height - 43;
			}
			else
			{
				
				// Restored from the height saved at load or at the last resize. In portrait, 272
				// gives a bar of 227 and a notes box of 229.
				this.tabControl.Height = OriginalHeight;
				this.vScrollBar.Height = tabControl.Height - 45;
				this.txtNotes.Height = this.tabControl.Height - 43;
			}
		}

		private void control_GotFocus(object sender, System.EventArgs e)
		{
			// The context menu is attached only while a box has focus, and control_LostFocus
			// removes it.
			this.inputPanel2.Enabled = true;
			((TextBox)sender).ContextMenu = this.contextMenu1;
			
			thisControl = (TextBox)sender;
			// A snapshot is pushed when the fields differ from the top of the undo stack, and ic
			// is advanced, so an edit captured after an undo clears the redo stack.
			if (!CompareSnapshot((SnapShotCreditCards)stkUndo.Peek()))
			{
				SnapShotCreditCards sp;
				sp = new SnapShotCreditCards();
				setSnapshot(ref sp);
				sp.tbfocused = (TextBox)sender;
				this.stkUndo.Push(sp);
				ic++;
			}
			int panelTop = this.pnlDetails.Top;

			// A field whose bottom would pass 170 in portrait, or 90 in landscape, is scrolled
			// into view.
			if (Screen.PrimaryScreen.Bounds.Width <= Screen.PrimaryScreen.Bounds.Height)
			{
				
					if (thisControl.Top + thisControl.Height + panelTop > 170)
					{
						// Portrait example: txtServicephon (Top 145, height 20) with panelTop 26
						// gives 191, which is above 170, so Top = 164 - 145 - 20 - 25 = -26 and
						// Value = 26. When Value changes, ValueChanged resets Top to 25 - Value,
						// here -1.
						this.pnlDetails.Top = 164 - thisControl.Top - thisControl.Height - 25;
						this.vScrollBar.Value = -pnlDetails.Top;
					}
			}
					
			else
			{
				if (thisControl.Top + thisControl.Height + panelTop > 90)
				{
					// Landscape uses the lower 90/84 limits. For txtValiddate with panelTop 24: 91
					// + 20 + 24 = 135 > 90, so Top = 84 - 91 - 20 - 25 = -52 and Value = 52.
					this.pnlDetails.Top = 84 - thisControl.Top - thisControl.Height - 25;
					this.vScrollBar.Value = -pnlDetails.Top;	
				}
			}
		}

		private void CreditCardsEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Nothing is written for an all-empty form. Otherwise an empty Bank gets a fixed
			// placeholder before saving.
			if (!this.IsEmptyRecord())
			{
				if (this.txtBank.Text == "")
					this.txtBank.Text = "Unknow";
				this.SaveRecordertoDB();
			}
			// Unhooked so that input panel changes after closing no longer resize this form's
			// controls.
			inputPanel2.EnabledChanged -= new EventHandler(inputPanel2_EnabledChanged);
		}

		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			// Mirrors menuEdit_Popup for the context menu's items and shares the same stacks and
			// counters, so either menu captures pending edits.
			if (stkUndo.Count == 1)
				menupUndo.Enabled = false;
			else
				menupUndo.Enabled = true;
		
			if (stkRedo.Count == 0)
				menupRedo.Enabled = false;
			else
				menupRedo.Enabled = true;


			if (!CompareSnapshot((SnapShotCreditCards)stkUndo.Peek()))
			{
				SnapShotCreditCards sp;
				sp = new SnapShotCreditCards();
				setSnapshot(ref sp);
				sp.tbfocused = thisControl;
				this.stkUndo.Push(sp);
				ic++;
				if (stkUndo.Count == 1)
					menupUndo.Enabled = false;
				else
					menupUndo.Enabled = true;
			}
			if (im < ic)
			{
				while (stkRedo.Count != 0)
				{
					stkRedo.Pop();
				}
				menupRedo.Enabled = false;
			}
			if (thisControl == null)
				return;

			if (thisControl.SelectionLength > 0)
			{
				menupCut.Enabled = true;
				menupCopy.Enabled = true;
				menupClear.Enabled = true;
			}
			else
			{
				menupCut.Enabled = false;
				menupCopy.Enabled = false;
				menupClear.Enabled = false;
			}
			if (thisControl.Text != "")
				menupSelectAll.Enabled= true;
			else
				menupSelectAll.Enabled= false;
			if(Clipboard.IsClipboardTextAvailable())
				menupPaste.Enabled = true;
			else
				menupPaste.Enabled = false;		
		}

		private void textBox1_GotFocus(object sender, System.EventArgs e)
		{
			// Passes focus on to textBox2, which is hidden, so the header box does not stay
			// focused.
			this.textBox2.Focus();
		}

		/// <summary>
		/// Detaches the context menu but leaves thisControl pointing at the box.
		/// </summary>
		private void control_LostFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).ContextMenu = null;
		}

		private void CreditCardsEdit_Resize(object sender, EventArgs e)
		{
			// Orientation comes from the screen's bounds, not from the form's size.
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
			// Re-read after the layout so the input panel handler restores the current
			// orientation's height: 188 in landscape or 272 in portrait.
			OriginalHeight = this.tabControl.Height;
		}

		private void Landscape()
		{
			// Widens the text boxes from 133 to 197 and raises the scroll Maximum to 156. Field
			// positions match portrait, so the control_GotFocus offsets still hold.
			this.tabControl.Size = new System.Drawing.Size(562, 188);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(554, 160);
			this.vScrollBar.Location = new System.Drawing.Point(304, 24);
			this.vScrollBar.Maximum = 156;
			this.vScrollBar.Size = new System.Drawing.Size(16, 146);
			this.pnlDetails.Location = new System.Drawing.Point(0, 24);
			this.pnlDetails.Size = new System.Drawing.Size(296, 736);
			this.textBox2.Location = new System.Drawing.Point(176, 208);
			this.textBox2.Size = new System.Drawing.Size(40, 21);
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
			this.ClientSize = new System.Drawing.Size(562, 353);
		}

		private void Portrait()
		{
			// Repeats the values from InitializeComponent, so returning from landscape restores
			// them.
			this.tabControl.Size = new System.Drawing.Size(252, 272);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(244, 244);
			this.vScrollBar.Location = new System.Drawing.Point(226, 24);
			this.vScrollBar.Maximum = 150;
			this.vScrollBar.Size = new System.Drawing.Size(16, 227);
			this.pnlDetails.Location = new System.Drawing.Point(0, 26);
			this.pnlDetails.Size = new System.Drawing.Size(232, 736);
			this.textBox2.Location = new System.Drawing.Point(176, 208);
			this.textBox2.Size = new System.Drawing.Size(40, 21);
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
