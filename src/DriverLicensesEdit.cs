/*
 * Edits one DriverLicenses row of the PIM.tmp database in a form with two tabs. Load reads the row
 * by its numeric ID into nine text boxes, and Closing writes the trimmed values back unless every
 * box is empty. Undo and redo keep whole-form snapshots on two stacks. A snapshot is pushed only
 * when the text differs from the top of the undo stack, a check that runs when a box gets focus or
 * either Edit menu opens. The Edit menu and the per-box context menu share one set of click
 * handlers that act on thisControl, the box that last got focus. Resize picks a fixed portrait or
 * landscape layout, and the soft input panel's EnabledChanged handler shrinks or restores the tab
 * control.
 */
namespace CaldeFen {
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CaldeFen;
    using InTheHand.AdoceNet;
    using Microsoft.WindowsCE.Forms;

    /// <summary>
    /// Holds the text of one record. The ID given to the constructor selects the row for both the
    /// load and the save.
    /// </summary>
    public class DriverLicensesEdit : System.Windows.Forms.Form {
        /// <summary>
        /// Tab control height to restore when the soft input panel closes. It is set at Load and
        /// again after every Resize.
        /// </summary>
        private int OriginalHeight;
        /// <summary>
        /// Snapshots of all nine fields. The bottom entry is the record as loaded, pushed in Load,
        /// and the Undo items are disabled while it is the only entry.
        /// </summary>
        private System.Collections.Stack stkUndo = new Stack();
        /// <summary>
        /// Snapshots taken off stkUndo by Undo. Redo moves them back, and the popups empty this
        /// stack once a new snapshot follows an undo.
        /// </summary>
        private System.Collections.Stack stkRedo = new Stack();
        /// <summary>
        /// The text box that last got focus; every Cut, Copy, Paste, Clear and Select All acts on
        /// it. It is null until the first GotFocus and is not reset on LostFocus.
        /// </summary>
        private TextBox thisControl = null;
        private int _ID;
        int ic = 0;
        int im = 0;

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
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtInfophone;
        private System.Windows.Forms.TextBox txtIssuer;
        private System.Windows.Forms.TextBox txtExpireson;
        private System.Windows.Forms.TextBox txtSince;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.TextBox txtLicense;
        private System.Windows.Forms.TextBox txtOwner;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.MenuItem menuSelectAll;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menupUndo;
        private System.Windows.Forms.MenuItem menupRedo;
        private System.Windows.Forms.MenuItem menupCut;
        private System.Windows.Forms.MenuItem menupCopy;
        private System.Windows.Forms.MenuItem menupPaste;
        private System.Windows.Forms.MenuItem menupClear;
        private System.Windows.Forms.MenuItem menupSelectAll;

        /// <summary>
        /// Int32.Parse throws FormatException for a non-numeric ID, before any control exists. The
        /// parsed int is joined into the SELECT text in both LoadRecorderFormDB and
        /// SaveRecordertoDB. Resize is hooked only after InitializeComponent, so setting ClientSize
        /// there does not run Landscape or Portrait.
        /// </summary>
        public DriverLicensesEdit(string ID) {
            _ID = Int32.Parse(ID);

            InitializeComponent();
            this.Resize += new System.EventHandler(this.DriverLicensesEdit_Resize);
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabDetails = new System.Windows.Forms.TabPage();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtInfophone = new System.Windows.Forms.TextBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menupUndo = new System.Windows.Forms.MenuItem();
            this.menupRedo = new System.Windows.Forms.MenuItem();
            this.menupCut = new System.Windows.Forms.MenuItem();
            this.menupCopy = new System.Windows.Forms.MenuItem();
            this.menupPaste = new System.Windows.Forms.MenuItem();
            this.menupClear = new System.Windows.Forms.MenuItem();
            this.menupSelectAll = new System.Windows.Forms.MenuItem();
            this.label6 = new System.Windows.Forms.Label();
            this.txtIssuer = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtExpireson = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSince = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLicense = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOwner = new System.Windows.Forms.TextBox();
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
            this.vScrollBar.Location = new System.Drawing.Point(226, 24);
            this.vScrollBar.Maximum = 130;
            this.vScrollBar.Size = new System.Drawing.Size(16, 226);
            this.vScrollBar.SmallChange = 26;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            //
            // pnlDetails
            //
            this.pnlDetails.Controls.Add(this.textBox2);
            this.pnlDetails.Controls.Add(this.label5);
            this.pnlDetails.Controls.Add(this.txtInfophone);
            this.pnlDetails.Controls.Add(this.label6);
            this.pnlDetails.Controls.Add(this.txtIssuer);
            this.pnlDetails.Controls.Add(this.label7);
            this.pnlDetails.Controls.Add(this.txtExpireson);
            this.pnlDetails.Controls.Add(this.label8);
            this.pnlDetails.Controls.Add(this.txtSince);
            this.pnlDetails.Controls.Add(this.label3);
            this.pnlDetails.Controls.Add(this.txtCountry);
            this.pnlDetails.Controls.Add(this.label4);
            this.pnlDetails.Controls.Add(this.txtState);
            this.pnlDetails.Controls.Add(this.label2);
            this.pnlDetails.Controls.Add(this.txtLicense);
            this.pnlDetails.Controls.Add(this.label1);
            this.pnlDetails.Controls.Add(this.txtOwner);
            this.pnlDetails.Location = new System.Drawing.Point(0, 26);
            this.pnlDetails.Size = new System.Drawing.Size(232, 336);
            //
            // textBox2
            //
            this.textBox2.Location = new System.Drawing.Point(72, 248);
            this.textBox2.Size = new System.Drawing.Size(104, 21);
            this.textBox2.Text = "textBox2";
            this.textBox2.Visible = false;
            //
            // label5
            //
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(-3, 194);
            this.label5.Size = new System.Drawing.Size(73, 15);
            this.label5.Text = "Info phone:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtInfophone
            //
            this.txtInfophone.ContextMenu = this.contextMenu1;
            this.txtInfophone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtInfophone.Location = new System.Drawing.Point(77, 191);
            this.txtInfophone.MaxLength = 255;
            this.txtInfophone.Size = new System.Drawing.Size(138, 20);
            this.txtInfophone.Text = "";
            this.txtInfophone.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtInfophone.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtInfophone.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
            // label6
            //
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(-3, 165);
            this.label6.Size = new System.Drawing.Size(73, 15);
            this.label6.Text = "Issuer:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtIssuer
            //
            this.txtIssuer.ContextMenu = this.contextMenu1;
            this.txtIssuer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtIssuer.Location = new System.Drawing.Point(77, 164);
            this.txtIssuer.MaxLength = 255;
            this.txtIssuer.Size = new System.Drawing.Size(138, 20);
            this.txtIssuer.Text = "";
            this.txtIssuer.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtIssuer.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtIssuer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            //
            // label7
            //
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(-3, 138);
            this.label7.Size = new System.Drawing.Size(73, 15);
            this.label7.Text = "Expires on:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtExpireson
            //
            this.txtExpireson.ContextMenu = this.contextMenu1;
            this.txtExpireson.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtExpireson.Location = new System.Drawing.Point(77, 138);
            this.txtExpireson.MaxLength = 255;
            this.txtExpireson.Size = new System.Drawing.Size(138, 20);
            this.txtExpireson.Text = "";
            this.txtExpireson.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtExpireson.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtExpireson.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            //
            // label8
            //
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(-3, 112);
            this.label8.Size = new System.Drawing.Size(73, 15);
            this.label8.Text = "Since:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtSince
            //
            this.txtSince.ContextMenu = this.contextMenu1;
            this.txtSince.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtSince.Location = new System.Drawing.Point(77, 112);
            this.txtSince.MaxLength = 255;
            this.txtSince.Size = new System.Drawing.Size(138, 20);
            this.txtSince.Text = "";
            this.txtSince.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtSince.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtSince.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            //
            // label3
            //
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(-3, 86);
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.label3.Text = "Country:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtCountry
            //
            this.txtCountry.ContextMenu = this.contextMenu1;
            this.txtCountry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtCountry.Location = new System.Drawing.Point(77, 86);
            this.txtCountry.MaxLength = 255;
            this.txtCountry.Size = new System.Drawing.Size(138, 20);
            this.txtCountry.Text = "";
            this.txtCountry.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtCountry.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtCountry.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            //
            // label4
            //
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(-3, 61);
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.label4.Text = "State:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtState
            //
            this.txtState.ContextMenu = this.contextMenu1;
            this.txtState.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtState.Location = new System.Drawing.Point(77, 60);
            this.txtState.MaxLength = 255;
            this.txtState.Size = new System.Drawing.Size(138, 20);
            this.txtState.Text = "";
            this.txtState.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtState.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtState.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            //
            // label2
            //
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(-4, 38);
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.label2.Text = "License:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtLicense
            //
            this.txtLicense.ContextMenu = this.contextMenu1;
            this.txtLicense.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtLicense.Location = new System.Drawing.Point(77, 34);
            this.txtLicense.MaxLength = 255;
            this.txtLicense.Size = new System.Drawing.Size(138, 20);
            this.txtLicense.Text = "";
            this.txtLicense.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtLicense.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtLicense.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            //
            // label1
            //
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(-4, 11);
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.label1.Text = "Owner:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtOwner
            //
            this.txtOwner.ContextMenu = this.contextMenu1;
            this.txtOwner.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtOwner.Location = new System.Drawing.Point(77, 8);
            this.txtOwner.MaxLength = 255;
            this.txtOwner.Size = new System.Drawing.Size(138, 20);
            this.txtOwner.Text = "";
            this.txtOwner.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtOwner.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtOwner.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
            // textBox1
            //
            this.textBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Size = new System.Drawing.Size(255, 25);
            this.textBox1.Text = "";
            this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
            //
            // DriverLicensesEdit
            //
            this.ClientSize = new System.Drawing.Size(252, 281);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Text = "Driver Licenses";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
            this.Load += new System.EventHandler(this.frmNewRecord_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DriverLicensesEdit_Closing);
        }
        #endregion

        /// <summary>
        /// The panel top follows the scroll value with a 25-pixel offset: value 0 puts it at 25,
        /// value 52 at -27. This also runs when code sets vScrollBar.Value, as the key handler,
        /// getSnapshot and control_GotFocus do.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, System.EventArgs e) {
            pnlDetails.Top = 25 - ((System.Windows.Forms.VScrollBar)sender).Value;
        }

        private void ChangComponentsText() {
        }

        /// <summary>
        /// Copies the nine field texts and the scroll position into sp; tbfocused is left for the
        /// caller to set. The scroll position lets undo bring the panel back, but CompareSnapshot
        /// ignores it.
        /// </summary>
        private void setSnapshot(ref SnapShotDriverLicenes sp) {
            sp.Owner = txtOwner.Text; 
            sp.License = txtLicense.Text; 
            sp.State = txtState.Text; 
            sp.Country = txtCountry.Text; 
            sp.Since = txtSince.Text; 
            sp.Expireson = txtExpireson.Text; 
            sp.Issuer = txtIssuer.Text; 
            sp.Infophone = txtInfophone.Text; 
            sp.Notes = txtNotes.Text; 
            sp.ScrollValue = vScrollBar.Value;
        }
        /// <summary>
        /// Writes a snapshot back to the boxes. The scroll value is capped at the current Maximum
        /// because a snapshot taken in landscape (Maximum 216) can exceed the portrait Maximum of
        /// 130; for example 150 is restored as 130.
        /// </summary>
        private void getSnapshot(SnapShotDriverLicenes sp) {
            txtOwner.Text = sp.Owner; 
            txtLicense.Text = sp.License; 
            txtState.Text = sp.State; 
            txtCountry.Text = sp.Country; 
            txtSince.Text = sp.Since; 
            txtExpireson.Text = sp.Expireson; 
            txtIssuer.Text = sp.Issuer; 
            txtInfophone.Text = sp.Infophone; 
            txtNotes.Text = sp.Notes; 
            vScrollBar.Value = Math.Min(vScrollBar.Maximum, sp.ScrollValue);
        }

        /// <summary>
        /// True when all nine texts equal the snapshot. ScrollValue and tbfocused are not compared,
        /// so scrolling or moving between boxes alone never adds an undo entry.
        /// </summary>
        private bool CompareSnapshot(SnapShotDriverLicenes sp) {
            if (this.txtOwner.Text != sp.Owner) {
                return false;
            } 
            if (this.txtLicense.Text != sp.License) {
                return false;
            } 
            if (this.txtState.Text != sp.State) {
                return false;
            } 
            if (this.txtCountry.Text != sp.Country) {
                return false;
            } 
            if (this.txtSince.Text != sp.Since) {
                return false;
            } 
            if (this.txtExpireson.Text != sp.Expireson) {
                return false;
            } 
            if (this.txtIssuer.Text != sp.Issuer) {
                return false;
            } 
            if (this.txtInfophone.Text != sp.Infophone) {
                return false;
            } 
            if (this.txtNotes.Text != sp.Notes) {
                return false;
            } 
            return true;
        }

        /// <summary>
        /// True only when all nine boxes hold empty strings. A box holding only spaces counts as
        /// filled, though SaveRecordertoDB would store it trimmed to empty.
        /// </summary>
        private bool IsEmptyRecord() {
            if (this.txtOwner.Text != "") {
                return false;
            } 
            if (this.txtLicense.Text != "") {
                return false;
            } 
            if (this.txtState.Text != "") {
                return false;
            } 
            if (this.txtCountry.Text != "") {
                return false;
            } 
            if (this.txtSince.Text != "") {
                return false;
            } 
            if (this.txtExpireson.Text != "") {
                return false;
            } 
            if (this.txtIssuer.Text != "") {
                return false;
            } 
            if (this.txtInfophone.Text != "") {
                return false;
            } 
            if (this.txtNotes.Text != "") {
                return false;
            } 
            return true;
        }

        /// <summary>
        /// Reads the row whose ID equals _ID and fills the header box and the nine fields, with the
        /// Infophonenum column feeding txtInfophone. Any exception from the query or the field
        /// reads is caught and ignored, so the boxes keep their empty designer text.
        /// </summary>
        private void LoadRecorderFormDB() {
            try {
                using (Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from DriverLicenses where ID=" + _ID)) {
                    // The header box shows the owner with two leading spaces. It is filled here, at
                    // load, and again when Landscape lays the form out.
                    this.textBox1.Text = "  " + rs.Fields["Owner"].Value.ToString(); 
                    this.txtOwner.Text = rs.Fields["Owner"].Value.ToString(); 
                    this.txtLicense.Text = rs.Fields["License"].Value.ToString(); 
                    this.txtState.Text = rs.Fields["State"].Value.ToString(); 
                    this.txtCountry.Text = rs.Fields["Country"].Value.ToString(); 
                    this.txtSince.Text = rs.Fields["Since"].Value.ToString(); 
                    this.txtExpireson.Text = rs.Fields["Expireson"].Value.ToString(); 
                    this.txtIssuer.Text = rs.Fields["Issuer"].Value.ToString(); 
                    this.txtInfophone.Text = rs.Fields["Infophonenum"].Value.ToString(); 
                    this.txtNotes.Text = rs.Fields["Notes"].Value.ToString(); 
                    rs.Close();
                }
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// Reopens the same row, overwrites every column with the trimmed box text and calls
        /// Update. On any exception a warning box is shown and nothing else happens.
        /// DriverLicensesEdit_Closing does not cancel the close, so the form still closes.
        /// </summary>
        private void SaveRecordertoDB() {
            try {
                using (Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from DriverLicenses where ID=" + _ID)) {
                    rs.Fields["Owner"].Value = this.txtOwner.Text.Trim(); 
                    rs.Fields["License"].Value = this.txtLicense.Text.Trim(); 
                    rs.Fields["State"].Value = this.txtState.Text.Trim(); 
                    rs.Fields["Country"].Value = this.txtCountry.Text.Trim(); 
                    rs.Fields["Since"].Value = this.txtSince.Text.Trim(); 
                    rs.Fields["Expireson"].Value = this.txtExpireson.Text.Trim(); 
                    rs.Fields["Issuer"].Value = this.txtIssuer.Text.Trim(); 
                    rs.Fields["Infophonenum"].Value = this.txtInfophone.Text.Trim(); 
                    rs.Fields["Notes"].Value = this.txtNotes.Text.Trim(); 
                    rs.Update();
                    rs.Close();
                }
            }
            catch (System.Exception) {
                MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Keeps the tab height before any input panel change and disables the Edit items until the
        /// first popup. It then loads the record and pushes it as the base undo snapshot. The
        /// snapshot must follow LoadRecorderFormDB, or the base entry would hold empty fields and
        /// undoing back to it would blank the form. txtOwner is recorded as the box to refocus when
        /// this entry is restored.
        /// </summary>
        private void frmNewRecord_Load(object sender, System.EventArgs e) {
            this.OriginalHeight = tabControl.Height;
            this.menuUndo.Enabled = false;
            this.menuRedo.Enabled = false;
            this.menuCut.Enabled = false;
            this.menuCopy.Enabled = false;
            this.menuPaste.Enabled = false;
            this.menuClear.Enabled = false;
            this.menuSelectAll.Enabled = false;
            LoadRecorderFormDB();
            SnapShotDriverLicenes sp = new SnapShotDriverLicenes();
            setSnapshot(ref sp);
            sp.tbfocused = txtOwner;
            stkUndo.Push(sp);
            ic++;
        }
        /// <summary>
        /// Capitalizes a box's text whenever it is exactly one character long after a key is
        /// released: typing "j" into an empty box gives "J", with the caret placed after it. Longer
        /// text is left alone, but deleting back to one character capitalizes that character again.
        /// </summary>
        private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (((System.Windows.Forms.TextBox)sender).Text.Length == 1)
            {
                System.Char[] c = ((System.Windows.Forms.TextBox)sender).Text.ToCharArray();
                ((System.Windows.Forms.TextBox)sender).Text = Char.ToUpper(c[0]).ToString();
                ((System.Windows.Forms.TextBox)sender).SelectionStart = 1;
                ((System.Windows.Forms.TextBox)sender).SelectionLength = 0;
            }
        }

        /// <summary>
        /// Shared by the form and txtNotes. Up and Down move the details scroll by 26, one
        /// SmallChange, clamped to the bar's Minimum and Maximum; at 120 in portrait, Down gives
        /// Min(130, 146) = 130. Left and Right do nothing here.
        /// </summary>
        private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            switch (e.KeyCode) {
                case System.Windows.Forms.Keys.Up:
                    this.vScrollBar.Value = Math.Max(this.vScrollBar.Minimum, this.vScrollBar.Value - 26);
                    break;
                case System.Windows.Forms.Keys.Down:
                    this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, this.vScrollBar.Value + 26);
                    break;
                // txtNotes also routes KeyDown here, so Up/Down pressed in the notes box scrolls the
                // details panel as well; Return there starts a new line, elsewhere it closes the
                // form. Closing triggers the save in DriverLicensesEdit_Closing.
                case System.Windows.Forms.Keys.Return:
                    if (sender != this.txtNotes) this.Close();
                    break;
                case System.Windows.Forms.Keys.Left:
                    break;
                case System.Windows.Forms.Keys.Right:
                    break;
            }
        }

        private void control_LoseFocus(object sender, System.EventArgs e) {
            this.inputPanel2.Enabled = false;
        }

        /// <summary>
        /// Recomputes the Edit menu each time it opens. Typing done since the last snapshot is
        /// first pushed as a new undo entry tagged with thisControl, so it can be undone at once.
        /// </summary>
        private void menuEdit_Popup(object sender, System.EventArgs e) {
            // Exactly one entry means only the loaded record remains, so Undo is disabled.
            this.menuUndo.Enabled = stkUndo.Count != 1;
            this.menuRedo.Enabled = stkRedo.Count != 0;

            if (!(CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek()))) {
                SnapShotDriverLicenes sp = new SnapShotDriverLicenes();
                setSnapshot(ref sp);
                sp.tbfocused = thisControl;
                stkUndo.Push(sp);
                ic++;
                this.menuUndo.Enabled = stkUndo.Count != 1;
            }

            // ic is raised by every snapshot pushed in Load, on focus and in the two menu popups,
            // and lowered by each undo. im holds ic as it was at the last undo. When a new
            // snapshot has been pushed since then, ic exceeds im and the redo entries are dropped,
            // because they no longer follow from the current text.
            if (im < ic) {
                while (stkRedo.Count != 0) {
                    stkRedo.Pop();
                }
                this.menuRedo.Enabled = false;
            }

            // Before any box has had focus, the clipboard items keep the disabled state Load gave
            // them.
            if (thisControl == null) {
                return;
            }

            // Cut, Copy and Clear are enabled only with a selection. Clear is gated the same way,
            // though menuClear_Click empties the whole box.
            if (thisControl.SelectionLength > 0) {
                this.menuCut.Enabled = true;
                this.menuCopy.Enabled = true;
                this.menuClear.Enabled = true;
            }
            else {
                this.menuCut.Enabled = false;
                this.menuCopy.Enabled = false;
                this.menuClear.Enabled = false;
            }
            if (thisControl.Text != "") {
                this.menuSelectAll.Enabled = true;
            }
            else {
                this.menuSelectAll.Enabled = false;
            }
            // Paste is offered only when the clipboard holds text.
            if (Clipboard.IsClipboardTextAvailable()) {
                this.menuPaste.Enabled = true;
            }
            else {
                this.menuPaste.Enabled = false;
            }
        }

        /// <summary>
        /// Moves the top snapshot to stkRedo and restores the one now on top. It then focuses the
        /// box that snapshot recorded and switches to the Notes tab if that box is txtNotes. With
        /// entries [loaded, A, B], Undo shows A and leaves B on stkRedo. The Focus call runs
        /// control_GotFocus, which pushes nothing because the text now equals the top entry.
        /// </summary>
        private void menuUndo_Click(object sender, System.EventArgs e) {
            if (stkUndo.Count == 0) {
                return;
            }

            stkRedo.Push(stkUndo.Pop());
            SnapShotDriverLicenes sp;
            sp = (SnapShotDriverLicenes)stkUndo.Peek();
            getSnapshot(sp);
            sp.tbfocused.Focus();
            if (sp.tbfocused == txtNotes) {
                tabControl.SelectedIndex = 1;
            }
            else {
                tabControl.SelectedIndex = 0;
            }
            // Worked case: after pushes giving ic 3, one Undo makes ic and im both 2. A later
            // change pushes and raises ic to 3, which is above 2, so the next popup empties
            // stkRedo.
            ic--;
            im = ic;
        }

        /// <summary>
        /// Restores the newest redo snapshot and moves it back onto stkUndo, the mirror of an Undo.
        /// ic and im are not changed, so a popup with unchanged text after a redo keeps the
        /// remaining redo entries.
        /// </summary>
        private void menuRedo_Click(object sender, System.EventArgs e) {
            if (stkRedo.Count == 0) {
                return;
            }

            SnapShotDriverLicenes sp;
            sp = (SnapShotDriverLicenes)stkRedo.Peek();
            getSnapshot(sp);
            this.stkUndo.Push(stkRedo.Pop());
            sp.tbfocused.Focus();
            if (sp.tbfocused == txtNotes) {
                tabControl.SelectedIndex = 1;
            }
            else {
                tabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the selected range to the clipboard and rebuilds the text without it. "Smith"
        /// with SelectionStart 1 and SelectionLength 2 puts "mi" on the clipboard and leaves "Sth".
        /// </summary>
        private void menuCut_Click(object sender, System.EventArgs e) {
            string selection = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
            Clipboard.SetClipboardText(selection);
            thisControl.Text = thisControl.Text.Remove(thisControl.SelectionStart, thisControl.SelectionLength);
        }

        private void menuCopy_Click(object sender, System.EventArgs e) {
            string selection = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
            Clipboard.SetClipboardText(selection);
        }

        /// <summary>
        /// Replaces the selection with clipboard text by building a new string. "abcdef" with start
        /// 2 and length 2 becomes "abef", then "abXYef" when "XY" is pasted. With no selection the
        /// text is inserted at the caret.
        /// </summary>
        private void menuPaste_Click(object sender, System.EventArgs e) {
            string origText = thisControl.Text;
            int selectStart = thisControl.SelectionStart;
            string paste = Clipboard.GetClipboardText();
            origText = origText.Remove(selectStart, thisControl.SelectionLength);
            origText = origText.Insert(selectStart, paste);
            thisControl.Text = origText;
        }

        /// <summary>
        /// Empties the whole box, not only the selection.
        /// </summary>
        private void menuClear_Click(object sender, System.EventArgs e) {
            thisControl.Text = "";
        }

        private void menuSelectAll_Click(object sender, System.EventArgs e) {
            thisControl.SelectAll();
        }

        private void menuEdit_Click(object sender, System.EventArgs e) {
        }

        private void txtTitle_LostFocus(object sender, System.EventArgs e) {
         
        }

        /// <summary>
        /// When the soft input panel opens, the tab control shrinks to the visible desktop height;
        /// when it closes, the height returns to OriginalHeight. The scroll bar and notes box keep
        /// fixed margins of 45 and 43 pixels, so with OriginalHeight 272 in portrait they get 227
        /// and 229.
        /// </summary>
        private void inputPanel2_EnabledChanged(object sender, System.EventArgs e) {
            if (this.inputPanel2.Enabled) {
                tabControl.Height = this.inputPanel2.VisibleDesktop.Height;
                vScrollBar.Height = tabControl.Height - 45;
                this.txtNotes.Height = tabControl.Height - 43;
            }
            else {
                tabControl.Height = OriginalHeight;
                vScrollBar.Height = tabControl.Height - 45;
                this.txtNotes.Height = tabControl.Height - 43;
            }
        }

        /// <summary>
        /// Runs for every data box, including txtNotes. It shows the input panel, gives the box the
        /// shared context menu and makes it thisControl. It pushes a snapshot if the text changed
        /// since the last entry, tagged with this newly focused box rather than the one just
        /// edited. It then scrolls the details panel when the box's bottom edge passes a fixed
        /// threshold.
        /// </summary>
        private void control_GotFocus(object sender, System.EventArgs e) {
            this.inputPanel2.Enabled = true;
            ((System.Windows.Forms.TextBox)sender).ContextMenu = this.contextMenu1;
            thisControl = ((System.Windows.Forms.TextBox)sender);
            SnapShotDriverLicenes sp;
            if (!(CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek()))) {
                sp = new SnapShotDriverLicenes();
                setSnapshot(ref sp);
                sp.tbfocused = ((System.Windows.Forms.TextBox)sender);
                stkUndo.Push(sp);
                ic++;
            }

            int panelTop = this.pnlDetails.Top;
            // A square screen uses the portrait thresholds, as the Resize handler lays it out
            // in portrait. The check uses the control's bottom edge in tab coordinates. For example,
            // txtInfophone at scroll 0 gives 191 + 20 + 25 = 236, which is over 170, so the panel
            // is moved up.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) {
                // txtNotes sits on the Notes tab but goes through the same test with its own Top
                // and Height, so focusing it can also move the details panel.
                if (thisControl.Top + thisControl.Height + panelTop > 170) {
                    // The portrait target is 139 - Top - Height, which is -72 for txtInfophone.
                    // Setting Value to 72 then fires vScrollBar_ValueChanged, which moves the
                    // panel again to 25 - 72 = -47.
                    pnlDetails.Top = 140 + 24 - thisControl.Top - thisControl.Height - 25;
                    vScrollBar.Value = -pnlDetails.Top;
                }
            }
            else {
                if (thisControl.Top + thisControl.Height + panelTop > 90) {
                    // The landscape target is 59 - Top - Height, so txtInfophone gives -152 and a
                    // scroll value of 152, under the landscape Maximum of 216.
                    pnlDetails.Top = 60 + 24 - thisControl.Top - thisControl.Height - 25;
                    vScrollBar.Value = -pnlDetails.Top;
                }
            }
        }

        /// <summary>
        /// Saves only records with at least one non-empty field, so a record left blank is not
        /// written. A filled record without an owner is saved as "Unnamed". The close is not
        /// cancelled, even when the save fails. The EnabledChanged handler is removed so the input
        /// panel no longer resizes this form.
        /// </summary>
        private void DriverLicensesEdit_Closing(object sender, CancelEventArgs e) {
            if (!IsEmptyRecord()) {
                if (this.txtOwner.Text == "") {
                    this.txtOwner.Text = "Unnamed";
                }
                SaveRecordertoDB();
            }
            this.inputPanel2.EnabledChanged -= new System.EventHandler(this.inputPanel2_EnabledChanged);
        }

        /// <summary>
        /// Same steps as menuEdit_Popup, applied to the context menu items. Both popups share
        /// stkUndo, stkRedo, ic and im, so a snapshot pushed by either appears in the other.
        /// </summary>
        private void contextMenu1_Popup(object sender, System.EventArgs e) {
            this.menupUndo.Enabled = stkUndo.Count != 1;
            this.menupRedo.Enabled = stkRedo.Count != 0;

            if (!(CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek()))) {
                SnapShotDriverLicenes sp = new SnapShotDriverLicenes();
                setSnapshot(ref sp);
                sp.tbfocused = thisControl;
                stkUndo.Push(sp);
                ic++;
                this.menupUndo.Enabled = stkUndo.Count != 1;
            }


            if (im < ic) {
                while (stkRedo.Count != 0) {
                    stkRedo.Pop();
                }
                this.menupRedo.Enabled = false;
            }

            if (thisControl == null) {
                return;
            }

            if (thisControl.SelectionLength > 0) {
                this.menupCut.Enabled = true;
                this.menupCopy.Enabled = true;
                this.menupClear.Enabled = true;
            }
            else {
                this.menupCut.Enabled = false;
                this.menupCopy.Enabled = false;
                this.menupClear.Enabled = false;
            }
            if (thisControl.Text != "") {
                this.menupSelectAll.Enabled = true;
            }
            else {
                this.menupSelectAll.Enabled = false;
            }
            if (Clipboard.IsClipboardTextAvailable()) {
                this.menupPaste.Enabled = true;
            }
            else {
                this.menupPaste.Enabled = false;
            }
        }

        /// <summary>
        /// Whenever the header box gets focus, it hands focus on to textBox2, which sits hidden on
        /// the details panel.
        /// </summary>
        private void textBox1_GotFocus(object sender, System.EventArgs e) {
            this.textBox2.Focus();
        }

        /// <summary>
        /// Removes the context menu as focus leaves, so only the focused box carries contextMenu1;
        /// control_GotFocus attaches it again.
        /// </summary>
        private void control_LostFocus(object sender, System.EventArgs e) {
            ((System.Windows.Forms.TextBox)sender).ContextMenu = null;
        }

        /// <summary>
        /// Picks the layout from the primary screen's shape, landscape only when the screen is
        /// wider than tall, and records the choice in Global.LSM. OriginalHeight is reset
        /// afterwards so the input panel handler restores the height of the new layout.
        /// </summary>
        private void DriverLicensesEdit_Resize(object sender, System.EventArgs e) {
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) {
                Global.LSM = true;
                Landscape();
            }
            else {
                Global.LSM = false;
                Portrait();
            }
            OriginalHeight = this.tabControl.Height;
        }

        /// <summary>
        /// Fixed landscape layout with wider fields (211 instead of 138) and a shorter scroll bar
        /// whose Maximum is 216. It also refreshes the header text from txtOwner, so owner edits
        /// show there after rotation. The GotFocus handler is removed before it is added, so
        /// repeated calls leave a single subscription.
        /// </summary>
        private void Landscape() {
            this.tabControl.Size = new System.Drawing.Size(642, 188);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(634, 160);
            this.vScrollBar.Location = new System.Drawing.Point(304, 24);
            this.vScrollBar.Maximum = 216;
            this.vScrollBar.Size = new System.Drawing.Size(16, 142);
            this.pnlDetails.Location = new System.Drawing.Point(0, 26);
            this.pnlDetails.Size = new System.Drawing.Size(296, 336);
            this.textBox2.Location = new System.Drawing.Point(72, 248);
            this.textBox2.Size = new System.Drawing.Size(104, 21);
            this.label5.Location = new System.Drawing.Point(-3, 194);
            this.label5.Size = new System.Drawing.Size(73, 15);
            this.txtInfophone.Location = new System.Drawing.Point(77, 191);
            this.txtInfophone.Size = new System.Drawing.Size(211, 20);
            this.label6.Location = new System.Drawing.Point(-3, 165);
            this.label6.Size = new System.Drawing.Size(73, 15);
            this.label6.Text = "Issuer:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIssuer.Location = new System.Drawing.Point(77, 164);
            this.txtIssuer.Size = new System.Drawing.Size(211, 20);
            this.label7.Location = new System.Drawing.Point(-3, 138);
            this.label7.Size = new System.Drawing.Size(73, 15);
            this.txtExpireson.Location = new System.Drawing.Point(77, 138);
            this.txtExpireson.Size = new System.Drawing.Size(211, 20);
            this.label8.Location = new System.Drawing.Point(-3, 112);
            this.label8.Size = new System.Drawing.Size(73, 15);
            this.txtSince.Location = new System.Drawing.Point(77, 112);
            this.txtSince.Size = new System.Drawing.Size(211, 20);
            this.label3.Location = new System.Drawing.Point(-3, 86);
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.txtCountry.Location = new System.Drawing.Point(77, 86);
            this.txtCountry.Size = new System.Drawing.Size(211, 20);
            this.label4.Location = new System.Drawing.Point(-3, 61);
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.txtState.Location = new System.Drawing.Point(77, 60);
            this.txtState.Size = new System.Drawing.Size(211, 20);
            this.label2.Location = new System.Drawing.Point(-4, 38);
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.txtLicense.Location = new System.Drawing.Point(77, 34);
            this.txtLicense.Size = new System.Drawing.Size(211, 20);
            this.label1.Location = new System.Drawing.Point(-4, 11);
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.txtOwner.Location = new System.Drawing.Point(77, 8);
            this.txtOwner.Size = new System.Drawing.Size(211, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(634, 356);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            this.txtNotes.Size = new System.Drawing.Size(320, 146);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Size = new System.Drawing.Size(321, 25);
            this.textBox1.Text = "  " + this.txtOwner.Text;
            this.textBox1.GotFocus -= new System.EventHandler(this.textBox1_GotFocus);
            this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
            this.ClientSize = new System.Drawing.Size(642, 433);
		}

        /// <summary>
        /// Restores the sizes InitializeComponent sets, undoing every change Landscape made except
        /// the header text and its GotFocus subscription.
        /// </summary>
        private void Portrait() {
            this.tabControl.Size = new System.Drawing.Size(252, 272);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(244, 244);
            this.vScrollBar.Location = new System.Drawing.Point(226, 24);
            this.vScrollBar.Maximum = 130;
            this.vScrollBar.Size = new System.Drawing.Size(16, 226);
            this.pnlDetails.Location = new System.Drawing.Point(0, 26);
            this.pnlDetails.Size = new System.Drawing.Size(232, 336);
            this.textBox2.Location = new System.Drawing.Point(72, 248);
            this.textBox2.Size = new System.Drawing.Size(104, 21);
            this.label5.Location = new System.Drawing.Point(-3, 194);
            this.label5.Size = new System.Drawing.Size(73, 15);
            this.txtInfophone.Location = new System.Drawing.Point(77, 191);
            this.txtInfophone.Size = new System.Drawing.Size(138, 20);
            this.label6.Location = new System.Drawing.Point(-3, 165);
            this.label6.Size = new System.Drawing.Size(73, 15);
            this.txtIssuer.Location = new System.Drawing.Point(77, 164);
            this.txtIssuer.Size = new System.Drawing.Size(138, 20);
            this.label7.Location = new System.Drawing.Point(-3, 138);
            this.label7.Size = new System.Drawing.Size(73, 15);
            this.txtExpireson.Location = new System.Drawing.Point(77, 138);
            this.txtExpireson.Size = new System.Drawing.Size(138, 20);
            this.label8.Location = new System.Drawing.Point(-3, 112);
            this.label8.Size = new System.Drawing.Size(73, 15);
            this.txtSince.Location = new System.Drawing.Point(77, 112);
            this.txtSince.Size = new System.Drawing.Size(138, 20);
            this.label3.Location = new System.Drawing.Point(-3, 86);
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.txtCountry.Location = new System.Drawing.Point(77, 86);
            this.txtCountry.Size = new System.Drawing.Size(138, 20);
            this.label4.Location = new System.Drawing.Point(-3, 61);
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.txtState.Location = new System.Drawing.Point(77, 60);
            this.txtState.Size = new System.Drawing.Size(138, 20);
            this.label2.Location = new System.Drawing.Point(-4, 38);
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.txtLicense.Location = new System.Drawing.Point(77, 34);
            this.txtLicense.Size = new System.Drawing.Size(138, 20);
            this.label1.Location = new System.Drawing.Point(-4, 11);
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.txtOwner.Location = new System.Drawing.Point(77, 8);
            this.txtOwner.Size = new System.Drawing.Size(138, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(244, 247);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            this.txtNotes.Size = new System.Drawing.Size(240, 231);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(255, 25);

            this.ClientSize = new System.Drawing.Size(252, 281);
        }
    }
}
