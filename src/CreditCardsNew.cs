/*
 * Collects a new credit card record in a two-tab form: six single-line fields on a Details panel,
 * which scrolls by moving the panel against a vertical scroll bar, and a multiline Notes box. All
 * text boxes share focus and key handlers, and the last focused box is what both the Edit menu and
 * the context menu act on. Undo and redo keep whole-form snapshots on two stacks; a new snapshot
 * is pushed only when the texts differ from the top one. Orientation changes reapply a fixed
 * layout, the soft input panel shrinks the tab control, and closing saves a non-empty record as a
 * new database row.
 */
namespace CaldeFen
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;

    public class CreditCardsNew : Form
    {
		/// <summary>
		/// Tab control height to restore when the input panel hides; set on load and again after
		/// every resize so it matches the current layout.
		/// </summary>
		private int OriginalHeight;
        
		/// <summary>
		/// Count of snapshots pushed onto stkUndo minus undos performed; starts at 0 and becomes 1
		/// after the load snapshot.
		/// </summary>
		private int ic=0;
		/// <summary>
		/// Value of ic right after the last undo; once a later push makes ic larger, the next menu
		/// popup empties the redo stack.
		/// </summary>
		private int im=0;
		/// <summary>
		/// Snapshots of form state; the bottom entry is the load-time state, and Undo is enabled
		/// only while more than that one entry is present.
		/// </summary>
		private Stack stkUndo=new Stack();
		private Stack stkRedo=new Stack();
		/// <summary>
		/// Text box that most recently gained focus; cut, copy, paste, clear and select-all all act
		/// on it, and it stays null until a box is focused.
		/// </summary>
		private TextBox thisControl=null;

        #region Windows Form Code
        private TabControl tabControl;
        private TabPage tabDetails;
        private TabPage tabNotes;
        private TextBox txtNotes;
        private MainMenu mainMenu;
        private MenuItem menuEdit;
        private MenuItem menuUndo;
        private MenuItem menuRedo;
        private MenuItem menuItem1;
        private MenuItem menuCut;
        private MenuItem menuCopy;
        private MenuItem menuPaste;
        private MenuItem menuClear;
        private VScrollBar vScrollBar;
        private Panel pnlDetails;
        private InputPanel inputPanel2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label7;
        private Label label8;
        private TextBox txtServicephon;
        private TextBox txtOwnername;
        private TextBox txtValiddate;
        private TextBox txtCardnum;
        private TextBox txtType;
        private TextBox txtBank;
        private ContextMenu contextMenu1;
        private MenuItem menupUndo;
        private MenuItem menupRedo;
        private MenuItem menupCut;
        private MenuItem menupCopy;
        private MenuItem menupPaste;
        private MenuItem menupClear;
        private MenuItem menupSelectAll;
        private MenuItem menuSelectAll;
        public CreditCardsNew()
		{
            //
			// Windows Form Designer support
			//
			InitializeComponent();
            // Subscribed after InitializeComponent, so the designer layout is in place before the
            // first orientation-driven relayout.
            this.Resize += new EventHandler(CreditCardsNew_Resize);
        }

        protected override void Dispose(bool disposing)
        {
			base.Dispose (disposing);
		}
		#endregion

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
            this.vScrollBar.Maximum = 91;
            this.vScrollBar.Size = new System.Drawing.Size(16, 252);
            this.vScrollBar.SmallChange = 26;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // pnlDetails
            // 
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
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(-2, 148);
            this.label7.Size = new System.Drawing.Size(81, 15);
            this.label7.Text = "Service phone:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtServicephon
            // 
            this.txtServicephon.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtServicephon.Location = new System.Drawing.Point(83, 145);
            this.txtServicephon.MaxLength = 255;
            this.txtServicephon.Size = new System.Drawing.Size(133, 20);
            this.txtServicephon.Text = "";
            this.txtServicephon.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtServicephon.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtServicephon.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(3, 122);
            this.label8.Size = new System.Drawing.Size(73, 15);
            this.label8.Text = "Owner name:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOwnername
            // 
            this.txtOwnername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtOwnername.Location = new System.Drawing.Point(83, 118);
            this.txtOwnername.MaxLength = 255;
            this.txtOwnername.Size = new System.Drawing.Size(133, 20);
            this.txtOwnername.Text = "";
            this.txtOwnername.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtOwnername.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtOwnername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(3, 95);
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.label3.Text = "Valid date:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtValiddate
            // 
            this.txtValiddate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtValiddate.Location = new System.Drawing.Point(83, 91);
            this.txtValiddate.MaxLength = 255;
            this.txtValiddate.Size = new System.Drawing.Size(133, 20);
            this.txtValiddate.Text = "";
            this.txtValiddate.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtValiddate.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtValiddate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(3, 69);
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.label4.Text = "Card num:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCardnum
            // 
            this.txtCardnum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtCardnum.Location = new System.Drawing.Point(83, 64);
            this.txtCardnum.MaxLength = 255;
            this.txtCardnum.Size = new System.Drawing.Size(133, 20);
            this.txtCardnum.Text = "";
            this.txtCardnum.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtCardnum.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtCardnum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(2, 41);
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.label2.Text = "Type:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtType
            // 
            this.txtType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtType.Location = new System.Drawing.Point(83, 37);
            this.txtType.MaxLength = 255;
            this.txtType.Size = new System.Drawing.Size(133, 20);
            this.txtType.Text = "";
            this.txtType.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtType.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(2, 13);
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.label1.Text = "Bank:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBank
            // 
            this.txtBank.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtBank.Location = new System.Drawing.Point(83, 10);
            this.txtBank.MaxLength = 255;
            this.txtBank.Size = new System.Drawing.Size(133, 20);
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
            // CreditCardsNew
            // 
            this.ClientSize = new System.Drawing.Size(252, 281);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Text = "Credit Cards";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CreditCardsNew_Closing);
            this.Load += new System.EventHandler(this.frmNewRecord_Load);

        }
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Scrolling moves the panel up by the scroll value, so value 26 puts the panel's top
            // at -26 inside the tab page.
            this.pnlDetails.Top = -((VScrollBar)sender).Value;
        }
        private void ChangComponentsText()
        {

        }

        /// <summary>
        /// Copies all seven field texts and the scroll position into the snapshot; the caller sets
        /// tbfocused afterwards.
        /// </summary>
        private void setSnapshot(ref SnapShotCreditCards sp)
        {			 
            sp.Bank=this.txtBank.Text;
            sp.Type=this.txtType.Text;
            sp.Validdate=this.txtValiddate.Text;
            sp.Ownername=this.txtOwnername.Text;
            sp.Cardnum=this.txtCardnum.Text;
            sp.Servicephone=this.txtServicephon.Text;
            sp.Notes=this.txtNotes.Text;
            sp.ScrollValue=this.vScrollBar.Value;
        }

        private void getSnapshot(SnapShotCreditCards sp)
        {
            this.txtBank.Text=sp.Bank;
            this.txtType.Text=sp.Type;
            this.txtValiddate.Text=sp.Validdate;
            this.txtOwnername.Text=sp.Ownername;
            this.txtCardnum.Text=sp.Cardnum;
            this.txtServicephon.Text=sp.Servicephone;
            this.txtNotes.Text=sp.Notes;
            // Clamped because Maximum differs by layout (91 portrait, 170 landscape); a snapshot
            // taken at 150 in landscape restores as 91 in portrait. Setting Value also moves the
            // panel through vScrollBar_ValueChanged.
            this.vScrollBar.Value=Math.Min(this.vScrollBar.Maximum, sp.ScrollValue);
        }

        /// <summary>
        /// Compares only the seven texts, not ScrollValue or tbfocused, so scrolling or moving
        /// focus alone never creates an undo step.
        /// </summary>
        private bool CompareSnapshot(SnapShotCreditCards sp)
        {
            if (this.txtBank.Text!=sp.Bank)
                return false;
            if (this.txtType.Text!=sp.Type)
                return false;
            if (this.txtValiddate.Text!=sp.Validdate)
                return false;
            if (this.txtOwnername.Text!=sp.Ownername)
                return false;
            if (this.txtCardnum.Text!=sp.Cardnum)
                return false;
            if (this.txtServicephon.Text!=sp.Servicephone)
                return false;
            if (this.txtNotes.Text != sp.Notes)
                return false;
            return true;
        }

        /// <summary>
        /// Tests the raw text, so a field holding only spaces makes the record non-empty even
        /// though SaveRecordertoDB stores it trimmed to an empty string.
        /// </summary>
        private bool IsEmptyRecord()
        {
            if (this.txtBank.Text!="")
                return false;
            if (this.txtType.Text!="")
                return false;
            if (this.txtValiddate.Text!="")
                return false;
            if (this.txtOwnername.Text!="")
                return false;
            if (this.txtCardnum.Text!="")
                return false;
            if (this.txtServicephon.Text!="")
                return false;
            if (this.txtNotes.Text!="")
                return false;
            return true;
        }
        private void SaveRecordertoDB()
        {
            try
            {
                // Opens every CreditCards row from PIM.tmp in the application folder so a new row
                // can be appended to it.
                using (InTheHand.AdoceNet.Recordset records = dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp", "select * from CreditCards"))
                {
                    records.AddNew();
                    // The new ID is one more than what QueryTheMaxID returns for the IDs sorted
                    // descending; a return of 7 gives the new row ID 8.
                    records.Fields["ID"].Value = dbaccess.QueryTheMaxID(Global.GetAppPath()+"\\PIM.tmp", "select ID from CreditCards order by ID desc") + 1; ;
                    records.Fields["Bank"].Value = txtBank.Text.Trim();
                    records.Fields["Type"].Value = txtType.Text.Trim();
                    records.Fields["Cardnum"].Value = txtCardnum.Text.Trim();
                    records.Fields["Validdate"].Value = txtValiddate.Text.Trim();
                    records.Fields["Ownername"].Value = txtOwnername.Text.Trim();
                    records.Fields["Servicephone"].Value = txtServicephon.Text.Trim();
                    records.Fields["Notes"].Value = txtNotes.Text.Trim();
                    records.Update();
                    records.Close();
                }
            }
            catch (Exception)
            {
                // Any failure while opening, filling or updating ends here; the form still closes
                // afterwards, so the entered data is not kept.
                MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void frmNewRecord_Load(object sender, EventArgs e)
        {
            // Captured before any input panel change, so inputPanel2_EnabledChanged has a height
            // to restore to.
            OriginalHeight = this.tabControl.Height;

            this.menuUndo.Enabled=false;
            this.menuRedo.Enabled=false;
            this.menuCut.Enabled=false;
            this.menuCopy.Enabled=false;
            this.menuPaste.Enabled=false;
            this.menuClear.Enabled=false;
            this.menuSelectAll.Enabled=false;
            // The base snapshot is tagged with txtBank, so undoing back to the start puts focus on
            // the first field.
            SnapShotCreditCards sp= new SnapShotCreditCards();            
            setSnapshot(ref sp);
            sp.tbfocused=this.txtBank;
            stkUndo.Push(sp);
            ic++;
        }

        private void txtControl_KeyUp(object sender, KeyEventArgs e)
        {
            // When a box holds exactly one character after a key is released, that character is
            // uppercased and the caret placed after it; typing "v" into an empty field leaves "V".
            // Deleting back to one character triggers the same step.
            if (((TextBox)sender).Text.Length==1)
            {
                char[] cc=((TextBox)sender).Text.ToCharArray();
                ((TextBox)sender).Text=char.ToUpper(cc[0]).ToString();

                ((TextBox)sender).SelectionStart=1;
                ((TextBox)sender).SelectionLength=0;
            }
        }

        private void frmNew_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    {
                        // Steps of 26 match SmallChange; from value 10, Up gives max(0, -16) = 0,
                        // and from 78, Down gives min(91, 104) = 91 in portrait.
                        this.vScrollBar.Value = Math.Max(this.vScrollBar.Minimum, this.vScrollBar.Value - 26);
                        break;
                    }
                case Keys.Down:
                    {
                        this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, this.vScrollBar.Value + 26);
                        break;
                    }
                case Keys.Enter:
                    {
                        // Enter closes the form, and closing saves a non-empty record; in the notes it starts a new line.
                        if (sender != this.txtNotes) this.Close();
                        break;
                    }
                case Keys.Left:
                    {
                        break;
                    }
                case Keys.Right:
                    {
                        break;
                    }
                default:
                    break;
            }
        }

        private void control_LoseFocus(object sender, EventArgs e)
        {
            inputPanel2.Enabled=false;
        }

        private void menuEdit_Popup(object sender, EventArgs e)
        {
            // Undo stays disabled while only the load snapshot remains.
            this.menuUndo.Enabled=!(stkUndo.Count==1);
            this.menuRedo.Enabled = !(stkRedo.Count == 0);
            // Unsaved edits since the last snapshot are captured first, so Undo can revert them;
            // the focus tag is whatever box was last focused and may be null.
            if (!CompareSnapshot((SnapShotCreditCards)stkUndo.Peek()))
            {
                SnapShotCreditCards sp= new SnapShotCreditCards();            
                setSnapshot(ref sp);
                sp.tbfocused=this.thisControl;
                stkUndo.Push(sp);
                ic++;
                this.menuUndo.Enabled=!(stkUndo.Count==1);
            }
            // A snapshot pushed after the last undo makes ic exceed im, so the redo history no
            // longer applies and is discarded.
            if (im<ic)
            {
                while (stkRedo.Count!=0)
                    stkRedo.Pop();
                this.menuRedo.Enabled=false;
            }

            // With no focused box yet, the clipboard items keep the disabled state set on load.
            if (this.thisControl==null) return;
            if (this.thisControl.SelectionLength>0)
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
            if (this.thisControl.Text!="")
            {
                this.menuSelectAll.Enabled=true;
            }
            else
            {
                this.menuSelectAll.Enabled=false;
            }
            if (Clipboard.IsClipboardTextAvailable())
                this.menuPaste.Enabled=true;
            else
                this.menuPaste.Enabled=false;

        }

        /// <summary>
        /// Moves the current snapshot to the redo stack and restores the one beneath it, then
        /// focuses the box it was tagged with and shows the tab that contains it, index 1 for Notes
        /// and 0 for Details.
        /// </summary>
        private void menuUndo_Click(object sender, EventArgs e)
        {
            if (stkUndo.Count==0) return;
            stkRedo.Push(stkUndo.Pop());

            SnapShotCreditCards sp=(SnapShotCreditCards)stkUndo.Peek();

            getSnapshot(sp);
            sp.tbfocused.Focus();
            if (sp.tbfocused==this.txtNotes)
                this.tabControl.SelectedIndex=1;
            else
                this.tabControl.SelectedIndex=0;
            // Keeps im equal to ic so the next popup preserves the redo stack unless a new
            // snapshot is pushed first.
            ic--;
            im=ic;
        }

        private void menuRedo_Click(object sender, EventArgs e)
        {
            if (stkRedo.Count==0) return;
            // Applies the top redo snapshot before moving it back onto the undo stack, so it
            // becomes the current state; ic and im are left unchanged.
            SnapShotCreditCards sp=(SnapShotCreditCards)stkRedo.Peek();
            getSnapshot(sp);
            stkUndo.Push(stkRedo.Pop());
            sp.tbfocused.Focus();
            if (sp.tbfocused==this.txtNotes)
                this.tabControl.SelectedIndex=1;
            else
                this.tabControl.SelectedIndex=0;

        }

        private void menuCut_Click(object sender, EventArgs e)
        {
            // Takes the selected text, puts it on the clipboard, then removes the same range from
            // the box.
            string msg=this.thisControl.Text.Substring(this.thisControl.SelectionStart,this.thisControl.SelectionLength);
            Clipboard.SetClipboardText(msg);
            this.thisControl.Text=this.thisControl.Text.Remove(this.thisControl.SelectionStart,this.thisControl.SelectionLength);
        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            string msg=this.thisControl.Text.Substring(this.thisControl.SelectionStart,this.thisControl.SelectionLength);
            Clipboard.SetClipboardText(msg);
        }
        
        private void menuPaste_Click(object sender, EventArgs e)
        {
            string dest=this.thisControl.Text;
            int start=this.thisControl.SelectionStart;
            string msg=Clipboard.GetClipboardText();
            // The clipboard text replaces the selection; with "1234", selection start 1 and length
            // 2, pasting "x" gives "1x4".
            dest=dest.Remove(start,this.thisControl.SelectionLength);
            dest=dest.Insert(start,msg);
            this.thisControl.Text=dest; 

        }

        private void menuClear_Click(object sender, EventArgs e)
        {
            // Empties the whole box, not only the selection.
            this.thisControl.Text="";
        }

        private void menuSelectAll_Click(object sender, EventArgs e)
        {
            this.thisControl.SelectAll();
        }

        private void menuEdit_Click(object sender, EventArgs e)
        {

        }

        private void txtTitle_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// While the soft keyboard is shown, the tab control shrinks to the visible desktop height,
        /// and the scroll bar and notes box keep fixed margins of 20 and 18 below it; when hidden,
        /// OriginalHeight returns, for example 272 giving a scroll bar of 252 and notes of 254.
        /// </summary>
        private void inputPanel2_EnabledChanged(object sender, EventArgs e)
        {
            if (inputPanel2.Enabled)
            {
                tabControl.Height = inputPanel2.VisibleDesktop.Height;
                vScrollBar.Height = inputPanel2.VisibleDesktop.Height - 20;
                this.txtNotes.Height = this.tabControl.Height - 18;
            }
            else
            {
                this.tabControl.Height = OriginalHeight;
                this.vScrollBar.Height = this.tabControl.Height - 20;
                this.txtNotes.Height = this.tabControl.Height - 18;
            }
        }

        /// <summary>
        /// Shows the soft keyboard, attaches the shared context menu while this box has focus, and
        /// records the box as the edit target.
        /// </summary>
        private void control_GotFocus(object sender, EventArgs e)
        {
            inputPanel2.Enabled=true;
            ((TextBox)sender).ContextMenu=this.contextMenu1;
            this.thisControl=(TextBox)sender;
            // A new undo step is recorded only if text changed while the previous box had focus,
            // and it is tagged with the box now gaining focus.
            if (!CompareSnapshot((SnapShotCreditCards)stkUndo.Peek()))
            {
                SnapShotCreditCards sp= new SnapShotCreditCards();            
                setSnapshot(ref sp);
                sp.tbfocused=((TextBox)sender);
                stkUndo.Push(sp);
                ic++;
            }

            // to record the position of the pnlDetails. when resize, we will use this position to replace it.
            int cur=this.pnlDetails.Top;

            // get the screen orientation
            if (Screen.PrimaryScreen.Bounds.Width <= Screen.PrimaryScreen.Bounds.Height)
            {
                // In portrait, a box whose bottom would sit below 170 on screen is scrolled so its
                // bottom lands at 164.
                if ((this.thisControl.Top+this.thisControl.Height + cur) > 170)
                {
                    this.pnlDetails.Top = 164 - this.thisControl.Top - this.thisControl.Height;
                    this.vScrollBar.Value = -this.pnlDetails.Top;
                }
            }
            else
            {
                // In landscape the limit is 90: txtValiddate (top 91, height 20) at scroll 0 ends
                // at 111, so the panel moves to 84 - 111 = -27 and the scroll value becomes 27.
                if ((this.thisControl.Top + this.thisControl.Height + cur) > 90)
                {
                    this.pnlDetails.Top = 84 - this.thisControl.Top - this.thisControl.Height;
                    this.vScrollBar.Value = -this.pnlDetails.Top;
                }
            }
        }

        private void CreditCardsNew_Closing(object sender, CancelEventArgs e)
        {
            if (!IsEmptyRecord())
            {

                // A placeholder bank name is set before saving because SaveRecordertoDB reads the
                // text boxes directly.
                if (this.txtBank.Text == "")
                    this.txtBank.Text = "Unknow";
                SaveRecordertoDB();
            }
            // Unsubscribed so the input panel no longer resizes this form's controls once it is
            // closing.
            inputPanel2.EnabledChanged -= new EventHandler(inputPanel2_EnabledChanged);
        }

        /// <summary>
        /// Same logic as menuEdit_Popup, applied to the context menu items.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            this.menupUndo.Enabled = !(stkUndo.Count == 1);
            this.menupRedo.Enabled = !(stkRedo.Count == 0);
            if (!CompareSnapshot((SnapShotCreditCards)stkUndo.Peek()))
            {
                SnapShotCreditCards sp = new SnapShotCreditCards();
                setSnapshot(ref sp);
                sp.tbfocused = this.thisControl;
                stkUndo.Push(sp);
                ic++;
                this.menupUndo.Enabled = !(stkUndo.Count == 1);
            }
            if (im < ic)
            {
                while (stkRedo.Count != 0)
                    stkRedo.Pop();
                this.menupRedo.Enabled = false;
            }

            if (this.thisControl == null) return;
            if (this.thisControl.SelectionLength > 0)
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
            if (this.thisControl.Text != "")
            {
                this.menupSelectAll.Enabled = true;
            }
            else
            {
                this.menupSelectAll.Enabled = false;
            }
            if (Clipboard.IsClipboardTextAvailable())
                this.menupPaste.Enabled = true;
            else
                this.menupPaste.Enabled = false;
        }

        /// <summary>
        /// Detaching the menu means the context menu appears only on the box that currently has
        /// focus.
        /// </summary>
        private void control_LostFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).ContextMenu = null;
        }
        private void CreditCardsNew_Resize(object sender, EventArgs e)
        {
            // get the screen orientation
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                // Global.LSM records whether the screen is wider than tall; the layout chosen here
                // matches that test.
                Global.LSM = true;
                Landscape();
            }
            else
            {
                Global.LSM = false;
                Portrait();
            }
            // Refreshed after the relayout so hiding the input panel restores the new layout's
            // height rather than the old one.
            this.OriginalHeight = this.tabControl.Height;
        }
        /// <summary>
        /// Fixed landscape layout: fields widen from 133 to 213, and the scroll range grows to 170
        /// for a 166-high bar on a 342-high panel.
        /// </summary>
        private void Landscape()
        {
            this.tabControl.Size = new System.Drawing.Size(666, 188);

            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(658, 160);
            
            this.vScrollBar.Location = new System.Drawing.Point(304, 0);
            this.vScrollBar.Maximum = 170;
            this.vScrollBar.Size = new System.Drawing.Size(16, 166);

            this.pnlDetails.Size = new System.Drawing.Size(304, 342);
            this.label7.Location = new System.Drawing.Point(-2, 148);
            this.label7.Size = new System.Drawing.Size(81, 15);
            this.txtServicephon.Location = new System.Drawing.Point(83, 145);
            this.txtServicephon.Size = new System.Drawing.Size(213, 20);
            this.label8.Location = new System.Drawing.Point(3, 122);
            this.label8.Size = new System.Drawing.Size(73, 15);
            this.txtOwnername.Location = new System.Drawing.Point(83, 118);
            this.txtOwnername.Size = new System.Drawing.Size(213, 20);
            this.label3.Location = new System.Drawing.Point(3, 95);
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.txtValiddate.Location = new System.Drawing.Point(83, 91);
            this.txtValiddate.Size = new System.Drawing.Size(213, 20);
            this.label4.Location = new System.Drawing.Point(3, 69);
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.txtCardnum.Location = new System.Drawing.Point(83, 64);
            this.txtCardnum.Size = new System.Drawing.Size(213, 20);
            this.label2.Location = new System.Drawing.Point(2, 41);
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.txtType.Location = new System.Drawing.Point(83, 37);
            this.txtType.Size = new System.Drawing.Size(213, 20);
            this.label1.Location = new System.Drawing.Point(2, 13);
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.txtBank.Location = new System.Drawing.Point(83, 10);
            this.txtBank.Size = new System.Drawing.Size(213, 20);
 
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(658, 308);
            this.txtNotes.Size = new System.Drawing.Size(320, 166);
            this.ClientSize = new System.Drawing.Size(666, 434);

        }
        
        /// <summary>
        /// Restores the same sizes and positions that InitializeComponent sets, so switching back
        /// from landscape returns to the designer layout.
        /// </summary>
        private void Portrait()
        {
            this.tabControl.Size = new System.Drawing.Size(252, 272);

            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(244, 244);

            this.vScrollBar.Location = new System.Drawing.Point(226, 0);
            this.vScrollBar.Maximum = 91;
            this.vScrollBar.Size = new System.Drawing.Size(16, 252);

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
            this.txtNotes.Size = new System.Drawing.Size(240, 256);
            this.ClientSize = new System.Drawing.Size(252, 281);
        }
    }
}
