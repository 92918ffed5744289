/*
 * Provides a Windows CE form for entering one new driver-license record on a scrolling Details tab
 * and a Notes tab. When the form closes, it saves the record as a new row in the DriverLicenses
 * table, unless every box is empty. Undo and redo work on whole-form snapshots. A snapshot is
 * pushed when a box gains focus, or the Edit or context menu opens, and the text differs from the
 * top of the undo stack. The box that last gained focus is the one the clipboard commands act on.
 * Orientation changes and the input panel resize the layout, and gaining focus scrolls the details
 * panel so the focused box stays in view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using InTheHand.AdoceNet;
using Microsoft.WindowsCE.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CaldeFen
{
    /// <summary>
    /// The form holds an edit history made of snapshot objects on two stacks. Two counters decide
    /// when the redo history is out of date. Every menu command acts on the text box held in
    /// thisControl.
    /// </summary>
    public class DriverLicensesNew : Form
    {
        /// <summary>
        /// Height of tabControl while the input panel is hidden. It is captured on Load and after
        /// each Resize, so hiding the panel restores the current orientation's height.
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
        /// Counts snapshots pushed, minus one for each undo. It starts at 1 after Load pushes the
        /// first snapshot.
        /// </summary>
        private int ic = 0;
        /// <summary>
        /// Set equal to ic after each undo. When ic later rises above it, a new snapshot has been
        /// pushed since that undo, and the menu popups empty the redo stack.
        /// </summary>
        private int im = 0;
        /// <summary>
        /// The bottom entry is the state at Load. The menus treat a count of 1 as nothing to undo.
        /// </summary>
        Stack stkUndo = new Stack();
        Stack stkRedo = new Stack();
        /// <summary>
        /// The text box that last gained focus, or null before any box has focus. Cut, copy, paste,
        /// clear and select all act on it.
        /// </summary>
        private TextBox thisControl = null;
        public DriverLicensesNew()
        {
            InitializeComponent();
            // Hooked after InitializeComponent, so the designer's own size settings do not trigger
            // the orientation layout.
            this.Resize += new EventHandler(DriverLicensesNew_Resize);
        }
        protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#region Windows Forms Designer generated code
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
            this.label5 = new System.Windows.Forms.Label();
            this.txtInfophone = new System.Windows.Forms.TextBox();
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
            this.vScrollBar.ValueChanged += new System.EventHandler( this.vScrollBar_ValueChanged );
            // 
            // pnlDetails
            // 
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
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(-3, 194);
            this.label5.Size = new System.Drawing.Size(73, 15);
            this.label5.Text = "Info phone:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtInfophone
            // 
            this.txtInfophone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtInfophone.Location = new System.Drawing.Point(77, 191);
            this.txtInfophone.MaxLength = 255;
            this.txtInfophone.Size = new System.Drawing.Size(138, 20);
            this.txtInfophone.Text = "";
            this.txtInfophone.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtInfophone.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtInfophone.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(-3, 165);
            this.label6.Size = new System.Drawing.Size(73, 15);
            this.label6.Text = "Issuer:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtIssuer
            // 
            this.txtIssuer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtIssuer.Location = new System.Drawing.Point(77, 164);
            this.txtIssuer.MaxLength = 255;
            this.txtIssuer.Size = new System.Drawing.Size(138, 20);
            this.txtIssuer.Text = "";
            this.txtIssuer.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtIssuer.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtIssuer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(-3, 138);
            this.label7.Size = new System.Drawing.Size(73, 15);
            this.label7.Text = "Expires on:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtExpireson
            // 
            this.txtExpireson.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtExpireson.Location = new System.Drawing.Point(77, 138);
            this.txtExpireson.MaxLength = 255;
            this.txtExpireson.Size = new System.Drawing.Size(138, 20);
            this.txtExpireson.Text = "";
            this.txtExpireson.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtExpireson.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtExpireson.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(-3, 112);
            this.label8.Size = new System.Drawing.Size(73, 15);
            this.label8.Text = "Since:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSince
            // 
            this.txtSince.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtSince.Location = new System.Drawing.Point(77, 112);
            this.txtSince.MaxLength = 255;
            this.txtSince.Size = new System.Drawing.Size(138, 20);
            this.txtSince.Text = "";
            this.txtSince.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtSince.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtSince.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(-3, 86);
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.label3.Text = "Country:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCountry
            // 
            this.txtCountry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtCountry.Location = new System.Drawing.Point(77, 86);
            this.txtCountry.MaxLength = 255;
            this.txtCountry.Size = new System.Drawing.Size(138, 20);
            this.txtCountry.Text = "";
            this.txtCountry.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtCountry.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtCountry.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(-3, 61);
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.label4.Text = "State:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtState
            // 
            this.txtState.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtState.Location = new System.Drawing.Point(77, 60);
            this.txtState.MaxLength = 255;
            this.txtState.Size = new System.Drawing.Size(138, 20);
            this.txtState.Text = "";
            this.txtState.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtState.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtState.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(-4, 38);
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.label2.Text = "License:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLicense
            // 
            this.txtLicense.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtLicense.Location = new System.Drawing.Point(77, 34);
            this.txtLicense.MaxLength = 255;
            this.txtLicense.Size = new System.Drawing.Size(138, 20);
            this.txtLicense.Text = "";
            this.txtLicense.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtLicense.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtLicense.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(-4, 11);
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.label1.Text = "Owner:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtOwner
            // 
            this.txtOwner.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtOwner.Location = new System.Drawing.Point(77, 8);
            this.txtOwner.MaxLength = 255;
            this.txtOwner.Size = new System.Drawing.Size(138, 20);
            this.txtOwner.Text = "";
            this.txtOwner.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtOwner.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtOwner.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
            // DriverLicensesNew
            // 
            this.ClientSize = new System.Drawing.Size(252, 273);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Text = "Driver Licenses";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DriverLicensesNew_Closing);
            this.Load += new System.EventHandler(this.frmNewRecord_Load);

        }
		#endregion

        #region local data

        private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            // The panel moves up by the scroll value. For example, a value of 52 puts
            // pnlDetails.Top at -52, which shows the rows from y 52 down.
            pnlDetails.Top = -((VScrollBar)sender).Value;
        }

        private void ChangComponentsText()
        {
           
        }

        /// <summary>
        /// Copies the nine box texts and the scroll position into sp. The caller sets tbfocused
        /// itself.
        /// </summary>
        private void setSnapshot( ref SnapShotDriverLicenes sp )
        {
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
        /// Writes a snapshot back into the boxes. The scroll value is capped at the current
        /// Maximum, because the snapshot may come from the other orientation. For example, 150
        /// saved in landscape (Maximum 196) becomes 100 in portrait.
        /// </summary>
        private void getSnapshot( SnapShotDriverLicenes sp )
        {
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
        /// Compares only the nine texts and ignores ScrollValue and tbfocused. Scrolling or moving
        /// focus alone therefore never adds a snapshot.
        /// </summary>
        private bool CompareSnapshot( SnapShotDriverLicenes sp )
        {
            if( txtOwner.Text != sp.Owner ) { return false; }
            if( txtLicense.Text != sp.License ) { return false; }
            if( txtState.Text != sp.State ) { return false; }
            if( txtCountry.Text != sp.Country ) { return false; }
            if( txtSince.Text != sp.Since ) { return false; }
            if( txtExpireson.Text != sp.Expireson ) { return false; }
            if( txtIssuer.Text != sp.Issuer ) { return false; }
            if( txtInfophone.Text != sp.Infophone ) { return false; }
            if( txtNotes.Text != sp.Notes ) { return false; }

            return true;
        }

        /// <summary>
        /// Checks the raw text, so a box holding only spaces makes the record non-empty, even
        /// though the save trims it to an empty string.
        /// </summary>
        private bool IsEmptyRecord()
        {
            if( txtOwner.Text != "" ) { return false; }
            if( txtLicense.Text != "" ) { return false; }
            if( txtState.Text != "" ) { return false; }
            if( txtCountry.Text != "" ) { return false; }
            if( txtSince.Text != "" ) { return false; }
            if( txtExpireson.Text != "" ) { return false; }
            if( txtIssuer.Text != "" ) { return false; }
            if( txtInfophone.Text != "" ) { return false; }
            if( txtNotes.Text != "" ) { return false; }
            return true;
        }
        #endregion

        private void SaveRecordertoDB()
        {
            try
            {
                // Opens the records of DriverLicenses in the PIM.tmp file under the application
                // path. The using block disposes the recordset even if a step throws.
                using (Recordset recNew = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from DriverLicenses"))
                {
                    recNew.AddNew();
                    // The new ID is one more than the value QueryTheMaxID returns for the
                    // descending ID query. For example, if the highest existing ID is 41, the new
                    // row gets 42.
                    recNew.Fields["ID"].Value = dbaccess.QueryTheMaxID(Global.GetAppPath() + "\\PIM.tmp", "select ID from DriverLicenses order by ID desc")+1;
                    recNew.Fields["Owner"].Value = txtOwner.Text.Trim();
                    recNew.Fields["License"].Value = txtLicense.Text.Trim();
                    recNew.Fields["State"].Value = txtState.Text.Trim();
                    recNew.Fields["Country"].Value = txtCountry.Text.Trim();
                    recNew.Fields["Since"].Value = txtSince.Text.Trim();
                    recNew.Fields["Expireson"].Value = txtExpireson.Text.Trim();
                    recNew.Fields["Issuer"].Value = txtIssuer.Text.Trim();
                    // The Info phone box maps to the Infophonenum column. The other columns match
                    // their box names.
                    recNew.Fields["Infophonenum"].Value = txtInfophone.Text.Trim();
                    recNew.Fields["Notes"].Value = txtNotes.Text.Trim();
                    recNew.Update();
                    recNew.Close();
                }
            }
            catch (System.Exception)
            {
                // A failed save only shows this warning. The Closing handler does not cancel, so
                // the form still closes and the typed data is lost.
                MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        #region Event Handling

        private void frmNewRecord_Load(object sender, System.EventArgs e)
        {
            // Records the layout height before the input panel can shrink it.
            OriginalHeight = tabControl.Height;
            //
            // disable the menu items
            //
            menuUndo.Enabled = false;
            // Every Edit item stays disabled until the first popup, which also covers the case
            // where no box has gained focus yet.
            menuRedo.Enabled = false;
            menuCut.Enabled = false;
            menuCopy.Enabled = false;
            menuPaste.Enabled = false;
            menuClear.Enabled = false;
            menuSelectAll.Enabled = false;

            //
            // work the history (Undo and Redo)
            //
            SnapShotDriverLicenes sp;
            //
            // place the inital state onto the undo stack and increment counter
            //
            sp = new SnapShotDriverLicenes();
            // This base snapshot is the state that undo finally returns to. Its focus target is
            // the Owner box.
            setSnapshot( ref sp );
            sp.tbfocused = txtOwner;
			stkUndo.Push( sp );
			ic++;
        }
        
        private void txtControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release. Whenever a box holds exactly one character, that
            // character is made upper case and the caret is put after it. For example, typing "m"
            // into an empty box gives "M". Deleting back to one character upper-cases what
            // remains.
            if (((System.Windows.Forms.TextBox)sender).Text.Length == 1)
            {
                char[] c = ((System.Windows.Forms.TextBox)sender).Text.ToCharArray();
                ((System.Windows.Forms.TextBox)sender).Text = char.ToUpper(c[0]).ToString();
                ((System.Windows.Forms.TextBox)sender).SelectionStart = 1;
                ((System.Windows.Forms.TextBox)sender).SelectionLength = 0;
            }
        }

        private void frmNew_KeyDown( object sender, KeyEventArgs e )
        {
            switch( e.KeyCode )
            {
                case Keys.Up:
                    // Steps by 26, the same as SmallChange, and is clamped at Minimum. From 10, Up
                    // gives 0, not -16.
                    vScrollBar.Value = Math.Max(vScrollBar.Minimum, vScrollBar.Value - 26);
                    break;
                case Keys.Down:
                    // Clamped at Maximum. With Maximum 100 and value 90, Down gives 100. Changing
                    // the value moves the panel through vScrollBar_ValueChanged.
                    vScrollBar.Value = Math.Min(vScrollBar.Maximum, vScrollBar.Value + 26);
                    break;
                // Closing the form runs the Closing handler, which saves the record. This handler
                // is also attached to the Notes box, where Enter starts a new line instead.
                case Keys.Enter:
                    {
                        if (sender != this.txtNotes) this.Close();
                    }
                    break;
                // Left and Right are listed but do nothing, so they are left to the text box.
                case Keys.Left:
                case Keys.Right:
                    break;
            }
        }

		private void control_LoseFocus(object sender, EventArgs e)
		{
			// close the input panel
			inputPanel2.Enabled = false;
		}
		
		/// <summary>
		/// Takes a snapshot before enabling Undo if the text changed since the last one, so edits
		/// made without a focus change can be undone.
		/// </summary>
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			// Undo and Redo
			menuUndo.Enabled = ( stkUndo.Count == 1 ) ? false : true;
			menuRedo.Enabled = ( stkRedo.Count == 0 ) ? false : true;

			// The stack's top is compared with the current text. A new entry is pushed only if
			// they differ, which keeps duplicate states off the stack.
			if( !CompareSnapshot( (SnapShotDriverLicenes)stkUndo.Peek() ) )
			{
				SnapShotDriverLicenes sp;
				sp = new SnapShotDriverLicenes();
				setSnapshot( ref sp );
				// Records the box in use, so undoing back to this state refocuses it.
				sp.tbfocused = thisControl;
				stkUndo.Push( sp );
				ic++;
				menuUndo.Enabled = ( stkUndo.Count == 1 ) ? false : true;
			}
			
			// if the counter is lower than the increment then things have happened
			// disable the redo stack too by popping the contents off to nowhere
			if( im < ic )
			{
				while( stkRedo.Count != 0 )
				{
					stkRedo.Pop();
				}
				menuRedo.Enabled = false;
			}
			
			// Cut Copy and Clear
			if( thisControl == null )
			{
				return;
			}
			// Cut, copy and clear need a selection.
			if( thisControl.SelectionLength > 0 )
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
			
			// Select all
			if( thisControl.Text != "" )
			{
				menuSelectAll.Enabled = true;
			}
			else
			{
				menuSelectAll.Enabled = false;
			}
			
			// Paste
			if( Clipboard.IsClipboardTextAvailable() )
			{
				menuPaste.Enabled = true;
			}
			else
			{
				menuPaste.Enabled = false;
			}
		}
		
		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			if( stkUndo.Count == 0 )
			{
				return;
			}
			SnapShotDriverLicenes sp;
            //
            // add this on the redo stack. That way the last one typed into can be get back if wanted
            //
            stkRedo.Push(stkUndo.Pop());
            sp = (SnapShotDriverLicenes)stkUndo.Peek();
            getSnapshot(sp);
            // Focus goes to the box recorded in the restored snapshot. The tab holding it is
            // selected: index 1 for Notes, 0 for every details box.
            sp.tbfocused.Focus();
            if( sp.tbfocused == txtNotes )
            {
                tabControl.SelectedIndex = 1;
            }
            else
            {
                tabControl.SelectedIndex = 0;
            }
            // Lowers the push counter and resets the marker. A later snapshot then makes ic exceed
            // im, which clears redo at the next popup.
            ic--;
			im = ic;
		
		}

		private void menuRedo_Click(object sender, System.EventArgs e)
		{
			if( stkRedo.Count == 0 )
			{
				return;
			}
			SnapShotDriverLicenes sp;
			//
			// since it is the redo event, pick the last snapshot from that and update
			// the current control with it
			sp = (SnapShotDriverLicenes)stkRedo.Peek();
            getSnapshot(sp);
            //
            // push on the stack the last one and then
            //
            stkUndo.Push(stkRedo.Pop());
            sp.tbfocused.Focus();
            if (sp.tbfocused == txtNotes)
            {
                tabControl.SelectedIndex = 1;
            }
            else
            {
                tabControl.SelectedIndex = 0;
            }
		
		}

		private void menuCut_Click(object sender, System.EventArgs e)
		{			
			// Get the string and put it on the clipboard
			string s;
			// Example: the text is "Hello" with SelectionStart 1 and SelectionLength 3. "ell" goes
			// to the clipboard and the box becomes "Ho".
			s = thisControl.Text.Substring( thisControl.SelectionStart, thisControl.SelectionLength );
			Clipboard.SetClipboardText( s );
			thisControl.Text = thisControl.Text.Remove( thisControl.SelectionStart, thisControl.SelectionLength );
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			// Get the string and put it on the clipboard
			string s;
			// Copies the selected substring without changing the box.
			s = thisControl.Text.Substring( thisControl.SelectionStart, thisControl.SelectionLength );			
			Clipboard.SetClipboardText( s );
		}

		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			string orgText, pasteText;
			int selstart;
			
			orgText = thisControl.Text;
			selstart = thisControl.SelectionStart;			
            pasteText = Clipboard.GetClipboardText();
			// if selection then remove first
			orgText = orgText.Remove( selstart, thisControl.SelectionLength );

			orgText = orgText.Insert( selstart, pasteText );
			thisControl.Text = orgText;
		}

		private void menuClear_Click(object sender, System.EventArgs e)
		{
			// Empties the whole box, not only the selected part.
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
            // While the input panel is shown, the tab control shrinks to the visible desktop
            // height. The scroll bar is 20 shorter and the Notes box 18 shorter.
            if( inputPanel2.Enabled == true )
			{
                tabControl.Height = this.inputPanel2.VisibleDesktop.Height;
				vScrollBar.Height = this.inputPanel2.VisibleDesktop.Height-20;
				txtNotes.Height = tabControl.Height -18;
			}
			else
			{
                // When the panel hides, the stored height returns and the scroll bar and Notes box
                // are sized from it.
                tabControl.Height = OriginalHeight;
				vScrollBar.Height = tabControl.Height - 20;
				txtNotes.Height = tabControl.Height - 18;
			}
		}
        
        private void control_GotFocus(object sender, EventArgs e)
        {
            // Showing the input panel raises EnabledChanged, which shrinks the layout.
            inputPanel2.Enabled = true;
            ((TextBox)sender).ContextMenu = this.contextMenu1;
            thisControl = (TextBox)sender;
            SnapShotDriverLicenes snapshot;
            // Any edit made in the box being left is pushed here. The snapshot's focus target is
            // the newly focused box, so undo returns focus there.
            if (!CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek()))
            {
                // add the current state onto the undo stack
                snapshot = new SnapShotDriverLicenes();
                setSnapshot( ref snapshot );
                snapshot.tbfocused = (TextBox)sender;
                stkUndo.Push(snapshot);
                ic++;
            }

            int Y = this.pnlDetails.Top;
			// Portrait when the screen is not wider than it is tall. Here a box whose bottom lies
			// below 170 on screen is scrolled so its bottom sits at 164.
			if( Screen.PrimaryScreen.Bounds.Width <= Screen.PrimaryScreen.Bounds.Height )
			{
				if( thisControl.Top + thisControl.Height + Y > (170) )
				{
					// Example: the Info phone box (Top 191, Height 20) with the panel at 0 has its
					// bottom at 211, which is over 170. The panel Top becomes 164 - 191 - 20 = -47
					// and the scroll value 47.
					pnlDetails.Top = (164) - thisControl.Top-thisControl.Height;
					vScrollBar.Value = -pnlDetails.Top;
				}
			}
			else
			{
				// In landscape less height is visible, so the limit is 90 and the target is 84.
				if( thisControl.Top + thisControl.Height + Y > (90) )
				{
					pnlDetails.Top = (84) - thisControl.Top-thisControl.Height;
					vScrollBar.Value = -pnlDetails.Top;
				}
			}
        }       

		private void DriverLicensesNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // A form with every box empty closes without writing a row.
            if (!IsEmptyRecord())
            {
                if (txtOwner.Text == "")
                {
                    // A record with no owner is saved under this default name.
                    txtOwner.Text = "Unnamed";
                }
                SaveRecordertoDB();
            }

            // unhook the events
            inputPanel2.EnabledChanged-=new System.EventHandler(this.inputPanel2_EnabledChanged);


        }

        /// <summary>
        /// Works like menuEdit_Popup but sets the context menu's items. It takes the same snapshot
        /// and clears redo on the same im and ic test.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            // Undo and Redo
            menupUndo.Enabled = (stkUndo.Count == 1) ? false : true;
            menupRedo.Enabled = (stkRedo.Count == 0) ? false : true;

            // Either menu can push the pending edit first. The other popup then finds the state
            // equal and pushes nothing.
            if (!CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek()))
            {
                SnapShotDriverLicenes sp;
                sp = new SnapShotDriverLicenes();
                setSnapshot(ref sp);
                sp.tbfocused = thisControl;
                stkUndo.Push(sp);
                ic++;
                menupUndo.Enabled = (stkUndo.Count == 1) ? false : true;
            }

            // if the counter is lower than the increment then things have happened
            // disable the redo stack too by popping the contents off to nowhere
            if (im < ic)
            {
                while (stkRedo.Count != 0)
                {
                    stkRedo.Pop();
                }
                menupRedo.Enabled = false;
            }

            // Cut Copy and Clear
            if (thisControl == null)
            {
                return;
            }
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

            // Select all
            if (thisControl.Text != "")
            {
                menupSelectAll.Enabled = true;
            }
            else
            {
                menupSelectAll.Enabled = false;
            }

            // Paste
            if (Clipboard.IsClipboardTextAvailable())
            {
                menupPaste.Enabled = true;
            }
            else
            {
                menupPaste.Enabled = false;
            }
        }		

		/// <summary>
		/// Removes the context menu attached in control_GotFocus.
		/// </summary>
		private void control_LostFocus(object sender, System.EventArgs e)
		{
            ((TextBox)sender).ContextMenu = null;
		}

        private void DriverLicensesNew_Resize(object sender, EventArgs e)
 		{
			//Get the orientation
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

            // Taken after the new layout, so hiding the input panel restores the height of the
            // current orientation: 188 in landscape, 272 in portrait.
            OriginalHeight = tabControl.Height;			
		}

		private void Landscape()
		{
            // The form widens to 634 and the tab control is 188 high. The boxes widen from 138 to
            // 211 and the scroll bar moves right to x 304.
            this.tabControl.Size = new System.Drawing.Size(634, 188);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(626, 160);
            this.vScrollBar.Location = new System.Drawing.Point(304, 0);
            // The panel keeps a height of 736 but shows a shorter area here, so the scroll range
            // goes up to 196.
            this.vScrollBar.Maximum = 196;
            this.vScrollBar.Size = new System.Drawing.Size(16, 166);
            this.pnlDetails.Size = new System.Drawing.Size(296, 736);
            this.label5.Location = new System.Drawing.Point(-3, 194);
            this.label5.Size = new System.Drawing.Size(73, 15);
            this.txtInfophone.Location = new System.Drawing.Point(77, 191);
            this.txtInfophone.Size = new System.Drawing.Size(211, 20);
            this.label6.Location = new System.Drawing.Point(-3, 165);
            this.label6.Size = new System.Drawing.Size(73, 15);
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
            this.tabNotes.Size = new System.Drawing.Size(626, 160);
            this.txtNotes.Size = new System.Drawing.Size(320, 166);
            ClientSize = new System.Drawing.Size(634, 337);
		}
        
		private void Portrait()
		{
            // Restores the portrait sizes. Each value equals the designer's, except the scroll
            // Maximum.
            this.tabControl.Size = new System.Drawing.Size(252, 272);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(244, 244);
            this.vScrollBar.Location = new System.Drawing.Point(226, 0);
            // getSnapshot caps restored scroll values at this Maximum.
            this.vScrollBar.Maximum = 100;
            this.vScrollBar.Size = new System.Drawing.Size(16, 252);
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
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
            this.tabNotes.Size = new System.Drawing.Size(244, 244);
            this.txtNotes.Size = new System.Drawing.Size(240, 256);
		    ClientSize = new System.Drawing.Size(252, 273);
		}
        #endregion

	}
}
