/*
 * Collects one new Accounts row. The Details tab scrolls and holds the bank, type, owner, account
 * number, PIN and customer service fields, and the Notes tab holds free text. When a text box
 * gains focus it becomes the target of the Edit and context menus, the input panel opens, and the
 * Details panel scrolls to that box. A snapshot of the six text fields goes onto the undo stack
 * whenever focus moves or a menu opens and the fields differ from the top snapshot. When the form
 * closes, a form holding any text is written to the Accounts table. Resize switches between fixed
 * portrait and landscape layouts.
 */
namespace CaldeFen
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.ComponentModel;
	using InTheHand.AdoceNet;
	using Microsoft.WindowsCE.Forms;

	/// <summary>
	/// Entry form for one new Accounts row. Undo and redo keep snapshots of the six text fields
	/// on two stacks, and a non-empty record is added to the database when the form closes.
	/// </summary>
	public class AccountsNew : System.Windows.Forms.Form
	{
		/// <summary>
		/// Height of the tab control while the input panel is hidden. It is set on Load and after
		/// each orientation layout, and restored when the panel is disabled.
		/// </summary>
		private int OriginalHeight;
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
		private System.Windows.Forms.MenuItem menuSelectAll;
		private System.Windows.Forms.ComboBox cmbType;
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
		/// Goes up by one with each snapshot pushed by Load, a popup or a focus change, and down by
		/// one with each undo. Redo leaves it alone, so it can fall behind stkUndo.Count.
		/// </summary>
		private int ic = 0;
		/// <summary>
		/// Value of ic at the last undo. Comparing it with ic tells whether the redo stack still
		/// applies.
		/// </summary>
		private int im = 0;
		/// <summary>
		/// Snapshots with the newest on top. The bottom entry is the empty-form baseline from Load,
		/// so Undo is only offered while more than one entry is present.
		/// </summary>
		private Stack stkUndo = new Stack();
		/// <summary>
		/// Snapshots removed by Undo, with the newest on top. A popup empties it once ic rises
		/// above im.
		/// </summary>
		private Stack stkRedo=new Stack();
		/// <summary>
		/// Last text box that got focus, or null until the first focus. Cut, copy, paste, clear and
		/// select all act on it.
		/// </summary>
		private TextBox thisControl=null;
		private ContextMenu contextMenu1;
		private MenuItem menupUndo;
		private MenuItem menupRedo;
		private MenuItem menupCopy;
		private MenuItem menupPaste;
		private MenuItem menupClear;
		private MenuItem menupSelectAll;
		private MenuItem menupCut;

		public AccountsNew()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Hooked after InitializeComponent, so the designer's ClientSize assignment does not
			// run the orientation handler while controls are still being built.
			this.Resize += new EventHandler(AccountsNew_Resize);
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
			this.cmbType = new System.Windows.Forms.ComboBox();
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
			this.vScrollBar.Maximum = 91;
			this.vScrollBar.Size = new System.Drawing.Size(16, 252);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.cmbType);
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
			this.pnlDetails.Size = new System.Drawing.Size(232, 286);
			// 
			// cmbType
			// 
			this.cmbType.Items.Add("Checking");
			this.cmbType.Items.Add("Saving");
			this.cmbType.Items.Add("401K");
			this.cmbType.Location = new System.Drawing.Point(94, 43);
			this.cmbType.Size = new System.Drawing.Size(129, 23);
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
			this.txtCustomerser.MaxLength = 255;
			this.txtCustomerser.Size = new System.Drawing.Size(128, 21);
			this.txtCustomerser.Text = "";
			this.txtCustomerser.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtCustomerser.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtCustomerser.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtPinNum.MaxLength = 255;
			this.txtPinNum.Size = new System.Drawing.Size(128, 21);
			this.txtPinNum.Text = "";
			this.txtPinNum.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtPinNum.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtPinNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtAccountsNum.MaxLength = 255;
			this.txtAccountsNum.Size = new System.Drawing.Size(128, 21);
			this.txtAccountsNum.Text = "";
			this.txtAccountsNum.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtAccountsNum.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtAccountsNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtOwner.MaxLength = 255;
			this.txtOwner.Size = new System.Drawing.Size(129, 21);
			this.txtOwner.Text = "";
			this.txtOwner.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtOwner.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtOwner.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtBank.MaxLength = 255;
			this.txtBank.Size = new System.Drawing.Size(129, 21);
			this.txtBank.Text = "";
			this.txtBank.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtBank.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtBank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// tabNotes
			// 
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 244);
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
			// AccountsNew
			// 
			this.ClientSize = new System.Drawing.Size(252, 288);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Text = "Accounts";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AccountsNew_Closing);
			this.Load += new System.EventHandler(this.frmNewRecord_Load);

		}

		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			// The panel moves up by the scroll value; the portrait maximum of 91 puts it at -91.
			pnlDetails.Top = - ((VScrollBar)sender).Value;
		}

		#region Private Functions

		private void ChangComponentsText()
		{
		}
		#region Private Functions For Undo/Redo/Copy/Paste/Cut etc...
		/// <summary>
		/// Copies the six text fields into sp. The Type combo box and tbfocused are not touched, so
		/// callers set tbfocused themselves.
		/// </summary>
		private void setSnapshot(ref Snapshot sp)
		{
			sp.Bank = txtBank.Text;
			sp.Owner = txtOwner.Text;
			sp.AccountNumber = txtAccountsNum.Text;
			sp.PinNumber = txtPinNum.Text;
			sp.Customerservice = txtCustomerser.Text;
			sp.Notes = txtNotes.Text;
		}

		/// <summary>
		/// Writes the six stored texts back into their boxes. cmbType keeps its current selection,
		/// so undo and redo never change the account type.
		/// </summary>
		private void getSnapshot(Snapshot sp)
		{
			txtBank.Text=sp.Bank;
			txtOwner.Text=sp.Owner;
			txtAccountsNum.Text=sp.AccountNumber;
			txtPinNum.Text=sp.PinNumber;
			txtCustomerser.Text=sp.Customerservice;
			txtNotes.Text=sp.Notes;
		}
		
		/// <summary>
		/// Returns true only when all six stored texts equal the current ones. String != compares
		/// by value, so a new snapshot is pushed only when some text actually differs.
		/// </summary>
		private bool CompareSnapshot(Snapshot snapshot)
		{
			if(snapshot.Bank!=txtBank.Text)return false;
			if(snapshot.Owner!=txtOwner.Text)return false;
			if(snapshot.AccountNumber!=txtAccountsNum.Text)return false;
			if(snapshot.PinNumber!=txtPinNum.Text)return false;
			if(snapshot.Customerservice!=txtCustomerser.Text)return false;
			if(snapshot.Notes!=txtNotes.Text)return false;
			return true;
		}
		#endregion

		/// <summary>
		/// The record counts as empty when all six text boxes are "". The Type combo box is not
		/// checked, so choosing only a type saves nothing. Whitespace-only text counts as content,
		/// though it is trimmed when saved.
		/// </summary>
		private bool IsEmptyRecord()
		{
			if (txtBank.Text != "") return false;
			if (txtOwner.Text != "") return false;
			if (txtAccountsNum.Text != "") return false;
			if (txtPinNum.Text != "") return false;
			if (txtCustomerser.Text != "") return false;
			if (txtNotes.Text != "") return false;
			return true;
		}

		/// <summary>
		/// Appends one row to the Accounts table in PIM.tmp under the application path. It uses the
		/// trimmed text of each field and the combo box text for Type. On any exception it shows a
		/// warning and the row is not written; closing goes ahead either way.
		/// </summary>
		private void SaveRecordertoDB()
		{
			try
			{
				using (Recordset rs =	dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp", "select * from Accounts"))
				{
					rs.AddNew();
					// The new ID is the highest existing ID plus one, or 1 in an empty table.
					rs.Fields["ID"].Value = dbaccess.QueryTheMaxID(Global.GetAppPath()+"\\PIM.tmp", "select ID from Accounts order by ID desc")+1;
					rs.Fields["Bank"].Value = this.txtBank.Text.Trim();
					rs.Fields["Type"].Value = this.cmbType.Text.Trim();
					rs.Fields["Owner"].Value = this.txtOwner.Text.Trim();
					rs.Fields["AccountNumber"].Value = this.txtAccountsNum.Text.Trim();
					rs.Fields["PinNumber"].Value = this.txtPinNum.Text.Trim();
					rs.Fields["Customerservice"].Value = this.txtCustomerser.Text.Trim();
					rs.Fields["Notes"].Value = this.txtNotes.Text.Trim();
					// Update commits the values set since AddNew. Nothing reaches the table before
					// this call.
					rs.Update();
					rs.Close();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}
		#endregion

		#region Event operations

		private void frmNewRecord_Load(object sender, System.EventArgs e)
		{
			OriginalHeight=tabControl.Height;
			// All Edit items start disabled. menuEdit_Popup works them out again each time the
			// menu opens.
			menuUndo.Enabled=false;
			menuRedo.Enabled=false;
			menuCut.Enabled=false;
			menuCopy.Enabled=false;
			menuPaste.Enabled=false;
			menuClear.Enabled=false;
			menuSelectAll.Enabled=false;
			Snapshot snapshot;
			snapshot=new Snapshot();
			// Baseline snapshot of the empty form. It stays at the bottom of the undo stack, and
			// ic starts at 1.
			setSnapshot(ref snapshot);			
			// The baseline names txtBank as its focus target, so undoing back to the empty form
			// puts focus on Bank.
			snapshot.tbfocused=txtBank;
			stkUndo.Push(snapshot);
			ic++;
		}

		/// <summary>
		/// Wired to the five single-line fields only. Whenever a key release leaves exactly one
		/// character, that character becomes upper case and the caret moves after it. Example:
		/// typing "c" gives "C"; later keys change nothing because the length is then above 1.
		/// Deleting back down to one character also upper-cases it.
		/// </summary>
		private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (((TextBox)sender).Text.Length==1)
			{
				char[] temp=((TextBox)sender).Text.ToCharArray();
				((TextBox)sender).Text=System.Char.ToUpper(temp[0]).ToString();
				((TextBox)sender).SelectionStart=1;
				((TextBox)sender).SelectionLength=0;
			}
		}

		/// <summary>
		/// Handles keys for the form and for the Notes box. Up and Down move the scroll bar by 26,
		/// the same as its SmallChange, clamped to Minimum and Maximum. Setting Value raises
		/// ValueChanged, which moves the panel. Example in portrait: from 80, Down gives min(91,
		/// 106) = 91.
		/// </summary>
		private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
					vScrollBar.Value = Math.Max(vScrollBar.Minimum, vScrollBar.Value - 26);
					break;
				case Keys.Down:
					vScrollBar.Value = Math.Min(vScrollBar.Maximum, vScrollBar.Value + 26);
					break;
				// Enter closes the form, which saves through the Closing handler; in the notes it starts a new line.
				case Keys.Enter:
					if (sender != this.txtNotes) this.Close();
					break;
			}
		}

		private void control_LoseFocus(object sender, System.EventArgs e)
		{
			inputPanel2.Enabled=false;
		}

		/// <summary>
		/// Refreshes the Edit menu each time it opens. Typing since the last snapshot is pushed
		/// first, so it becomes its own undo step. Redo history is then dropped if ic is above im.
		/// While no box has had focus, the clipboard items keep their previous state.
		/// </summary>
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			// A single entry is only the baseline, so Undo needs at least two.
			menuUndo.Enabled=(stkUndo.Count==1)?false:true;
			menuRedo.Enabled=(stkRedo.Count==0)?false:true;
			if (!CompareSnapshot((Snapshot)stkUndo.Peek()))
			{
				Snapshot snapshot;
				snapshot=new Snapshot();
				setSnapshot(ref snapshot);
				snapshot.tbfocused = thisControl;
				stkUndo.Push(snapshot);
				ic++;
				// Worked out again because the push may have just made Undo possible.
				menuUndo.Enabled=(stkUndo.Count==1)?false:true;
			}

			// ic counts snapshots pushed, and im records ic at the last undo. im < ic means
			// something was edited after undoing, so redo history is dropped. Example: load
			// (ic=1), edit and open the menu (ic=2), undo (ic=im=1). Opening the menu again keeps
			// redo; another edit makes ic=2 and clears it.
			if (im<ic) 
			{
				while(stkRedo.Count!=0)
				{
					stkRedo.Pop();
				}
				menuRedo.Enabled=false;
			}
			if (thisControl==null) return ;
			// Cut, Copy and Clear need a selection, Select All needs text, and Paste needs text on
			// the clipboard.
			if (thisControl.SelectionLength>0)	
			{
				menuCut.Enabled=true;
				menuCopy.Enabled=true;
				menuClear.Enabled=true;
			}
			else 
			{
				menuCut.Enabled=false;
				menuCopy.Enabled=false;
				menuClear.Enabled=false;
			}
			if (thisControl.Text!="") menuSelectAll.Enabled=true;
			else menuSelectAll.Enabled=false;
			if (Clipboard.IsClipboardTextAvailable()) menuPaste.Enabled=true;
			else menuPaste.Enabled=false;
		}

		/// <summary>
		/// Moves the top snapshot to the redo stack and restores the one now on top. It then
		/// focuses the box that snapshot recorded and shows its tab. Example: after Load and two
		/// edits ic is 3; undo restores the first edit, and ic and im both become 2.
		/// </summary>
		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			if (stkUndo.Count==0)return;
			stkRedo.Push(stkUndo.Pop());
			Snapshot sp=(Snapshot)stkUndo.Peek();
			getSnapshot(sp);			
			// If this raises control_GotFocus, the fields already match the top snapshot, so no
			// new snapshot is pushed.
			sp.tbfocused.Focus();
			if (sp.tbfocused==txtNotes) tabControl.SelectedIndex=1; 
			else tabControl.SelectedIndex=0;
			ic--;
			im=ic;
		}

		/// <summary>
		/// Restores the newest undone snapshot and moves it back onto the undo stack. ic and im
		/// stay as they are, so a later popup that finds no change keeps the rest of the redo
		/// stack.
		/// </summary>
		private void menuRedo_Click(object sender, System.EventArgs e)
		{	
			if (stkRedo.Count==0)return;
			Snapshot sp=(Snapshot)stkRedo.Peek();
			getSnapshot(sp);
			stkUndo.Push(stkRedo.Pop());
			sp.tbfocused.Focus();
			if (sp.tbfocused==txtNotes) tabControl.SelectedIndex=1;
			else  tabControl.SelectedIndex=0;
		}

		/// <summary>
		/// Puts the selected text of the last-focused box on the clipboard, then removes it by
		/// rebuilding Text with Remove at SelectionStart.
		/// </summary>
		private void menuCut_Click(object sender, System.EventArgs e)
		{
			string strselected = thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(strselected);
			thisControl.Text=thisControl.Text.Remove(thisControl.SelectionStart,thisControl.SelectionLength);
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			string strselected = thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(strselected);
		}

		/// <summary>
		/// Replaces the selection with the clipboard text, or inserts it at the caret when nothing
		/// is selected. Example: "abcd" with "bc" selected (start 1, length 2) and "X" on the
		/// clipboard becomes "aXd".
		/// </summary>
		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			string strtemp=thisControl.Text;
			int cursorPos=thisControl.SelectionStart;
			string textclipboard=Clipboard.GetClipboardText();
			strtemp=strtemp.Remove(cursorPos,thisControl.SelectionLength);
			strtemp=strtemp.Insert(cursorPos,textclipboard);
			thisControl.Text=strtemp;
		}

		/// <summary>
		/// Empties the whole box, not just the selection.
		/// </summary>
		private void menuClear_Click(object sender, System.EventArgs e)
		{
			thisControl.Text="";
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

		#endregion

		private void inputPanel2_EnabledChanged(object sender, System.EventArgs e)
		{
			if (inputPanel2.Enabled)
			{	
				// VisibleDesktop is the area left above the input panel. The scrollbar and Notes
				// box are kept 20 and 18 pixels shorter to leave room for the tab strip.
				tabControl.Height = inputPanel2.VisibleDesktop.Height;
				vScrollBar.Height = inputPanel2.VisibleDesktop.Height - 20;
				txtNotes.Height=tabControl.Height-18;
			}
			else
			{
				// Hiding the panel restores the height saved for the current orientation.
				tabControl.Height =OriginalHeight;
				vScrollBar.Height = tabControl.Height - 20;
				txtNotes.Height=tabControl.Height-18;
			}
		}

		/// <summary>
		/// Runs for all six text boxes. It shows the input panel, gives the box the shared context
		/// menu (control_LostFocus removes it again) and makes the box thisControl. If the fields
		/// changed since the top snapshot it pushes a new one, and that snapshot records the box
		/// now gaining focus. Finally it scrolls the Details panel toward the box.
		/// </summary>
		private void control_GotFocus(object sender, System.EventArgs e)
		{
			inputPanel2.Enabled=true; 
			((TextBox)sender).ContextMenu=contextMenu1;
			Snapshot snapshot;
			thisControl=(TextBox)sender;
			if(!CompareSnapshot((Snapshot)stkUndo.Peek()))
			{
				snapshot=new Snapshot();
				setSnapshot(ref snapshot);
				snapshot.tbfocused=(TextBox)sender;
				stkUndo.Push(snapshot);
				ic++;
			}

			int panelTop = pnlDetails.Top; 
			// Portrait is taller than wide. If the field's bottom edge falls below 170 (90 in
			// landscape), the panel is moved so that edge sits at 164 (84). Example, portrait:
			// Customer service (top 160, height 21) gives Top = 164-160-21 = -17 and a scroll
			// value of 17.
			if(Screen.PrimaryScreen.Bounds.Width <= Screen.PrimaryScreen.Bounds.Height)
			{
				if((thisControl.Top+thisControl.Height+panelTop) > 170)
				{
 
					pnlDetails.Top = 164-thisControl.Top - thisControl.Height;
					vScrollBar.Value = -pnlDetails.Top;
					return;
				}
			}
			else
			{
				if((thisControl.Top+thisControl.Height+panelTop) > 90)
				{
					pnlDetails.Top = 84 - thisControl.Top - thisControl.Height;
					vScrollBar.Value = -pnlDetails.Top;
				}
			}
		}

		/// <summary>
		/// Runs whenever the form closes, whether by Enter or by the window's close. Disabling the
		/// input panel first runs inputPanel2_EnabledChanged, which restores the tab height. A form
		/// holding any text is saved, and an empty Bank is filled with a placeholder name first.
		/// The handler is detached last, so later input panel changes no longer reach this form.
		/// </summary>
		private void AccountsNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			inputPanel2.Enabled=false; 
			if (!IsEmptyRecord())
			{
				if (txtBank.Text == "")
					txtBank.Text = "Unknow";
				SaveRecordertoDB();
			}
			inputPanel2.EnabledChanged -= new System.EventHandler(inputPanel2_EnabledChanged) ;
		}

		/// <summary>
		/// Same steps as menuEdit_Popup, applied to the context menu items. Both menus share the
		/// two stacks and ic and im, so a snapshot pushed by either one counts for both.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			menupUndo.Enabled=(stkUndo.Count==1)?false:true;
			menupRedo.Enabled=(stkRedo.Count==0)?false:true;
			if (!CompareSnapshot((Snapshot)stkUndo.Peek()))
			{
				Snapshot snapshot;
				snapshot=new Snapshot();
				setSnapshot(ref snapshot);
				snapshot.tbfocused=thisControl;
				stkUndo.Push(snapshot);
				ic++;
				menupUndo.Enabled=(stkUndo.Count==1)?false:true;
			}

			if (im<ic) 
			{
				while(stkRedo.Count!=0)
				{
					stkRedo.Pop();
				}
				menupRedo.Enabled=false;
			}
			if (thisControl==null) return ;
			if (thisControl.SelectionLength>0)	
			{
				menupCut.Enabled=true;
				menupCopy.Enabled=true;
				menupClear.Enabled=true;
			}
			else 
			{
				menupCut.Enabled=false;
				menupCopy.Enabled=false;
				menupClear.Enabled=false;
			}
			if (thisControl.Text!="") menupSelectAll.Enabled=true;
			else menupSelectAll.Enabled=false;
			if (Clipboard.IsClipboardTextAvailable()) menupPaste.Enabled=true;
			else menupPaste.Enabled=false;
		}

		/// <summary>
		/// Works with control_GotFocus so the shared context menu is attached to only one box at a
		/// time.
		/// </summary>
		private void control_LostFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).ContextMenu=null;
		}

		/// <summary>
		/// Picks the layout from the screen's shape, treating wider than tall as landscape, and
		/// stores the choice in Global.LSM. OriginalHeight is refreshed afterwards, so hiding the
		/// input panel restores the height of the new orientation: 188 in landscape, 272 in
		/// portrait.
		/// </summary>
		private void AccountsNew_Resize(object sender, System.EventArgs e)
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
			OriginalHeight=tabControl.Height;
		}

		/// <summary>
		/// Fixed landscape layout with wider fields (193 or 194 instead of 128 or 129) and a 586 by
		/// 336 client area. Vertical positions are the same as in Portrait.
		/// </summary>
		private void Landscape()
		{
			tabControl.Size = new Size(586,188);
			tabDetails.Location = new Point(4,4);
			tabDetails.Size = new Size(578,160);

			// Landscape shows less of the panel, so the scroll range is larger than portrait's
			// 91.
			vScrollBar.Maximum = 170;
			vScrollBar.Location = new Point(304,0);
			vScrollBar.Size = new Size(16,166);

			pnlDetails.Location = new Point(0,0);
			pnlDetails.Size = new Size(304,286);

			cmbType.Location = new Point(94,43);
			cmbType.Size = new Size(194,23);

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

			txtNotes.Location = new Point(0,0);
			txtNotes.Size = new Size(320,166);

			this.ClientSize = new Size(586,336);
		}

		/// <summary>
		/// Repeats the portrait values set in InitializeComponent, so turning back restores the
		/// designer layout.
		/// </summary>
		private void Portrait()
		{
			tabControl.Size = new Size(252,272);
			tabDetails.Location = new Point(4,4);
			tabDetails.Size = new Size(244,244);

			vScrollBar.Maximum = 91;
			vScrollBar.Location = new Point(226,0);
			vScrollBar.Size = new Size(16,252);

			pnlDetails.Location = new Point(0,0);
			pnlDetails.Size = new Size(232,286);

			cmbType.Location = new Point(94,43);
			cmbType.Size = new Size(129,23);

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

			txtNotes.Location = new Point(0,0);
			txtNotes.Size = new Size(240,256);

			this.ClientSize = new Size(252,288);
		}

	}
}
