/*
 * Shows a Windows CE form for entering one new health insurance record, with nine single-line
 * fields on a scrollable Details tab and a free-text Notes tab, and saves it as a new database row
 * when the form closes with any field filled. Undo and redo work on whole-form snapshots kept on
 * two stacks: a snapshot of every field's text and the scroll position is pushed whenever focus
 * moves or an Edit or context menu opens and the text differs from the top of the undo stack. The
 * Edit menu and the context menu share one set of click handlers and the same stacks and counters,
 * and both act on the text box that last got focus. Focus also turns on the soft input panel,
 * whose show and hide events shrink or restore the tab control. Resize switches between a portrait
 * and a landscape layout by comparing screen width and height.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace CaldeFen
{
    /// <summary>
    /// Form for one new record; its fields start empty and the record is written only from the
    /// Closing handler.
    /// </summary>
    public class HealthInsuranceNew : Form
    {
        /// <summary>
        /// Tab control height with no input panel showing, taken at Load and again after every
        /// Resize, and put back when the input panel is turned off.
        /// </summary>
        private int OriginalHeight = 0;
        /// <summary>
        /// Page 0 is Details and page 1 is Notes; undo and redo pick the page by these indexes.
        /// </summary>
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
        /// <summary>
        /// Scrolls pnlDetails by setting its Top to the negative of Value, from 0 up to Maximum
        /// (140 in portrait, 180 in landscape).
        /// </summary>
        private VScrollBar vScrollBar;
        /// <summary>
        /// A 736-pixel-high panel holding every label and single-line field; moving its Top slides
        /// all the rows together under the tab page.
        /// </summary>
        private Panel pnlDetails;
        /// <summary>
        /// Soft input panel; enabled when a text box gets focus, and its EnabledChanged handler
        /// resizes the tab control, scroll bar and notes box.
        /// </summary>
        private InputPanel inputPanel2;
        /// <summary>
        /// Counts undo pushes: raised by one on each push and lowered by one on each undo. Load
        /// leaves it at 1.
        /// </summary>
        private int ic = 0;
        /// <summary>
        /// Set equal to ic after each undo. A later push makes ic larger than im, and the next menu
        /// popup then empties the redo stack, so redo survives only until new text is recorded.
        /// </summary>
        private int im = 0;
        /// <summary>
        /// Holds SnapShotHealthInsurance items; the top one is the last recorded state of the
        /// fields. Load puts in the empty starting state, and the menus keep Undo disabled while
        /// that is the only item.
        /// </summary>
        private Stack stkUndo = new Stack();
        /// <summary>
        /// Snapshots taken off by undo, restored in last-in order by redo, and emptied by a popup
        /// once new edits are recorded.
        /// </summary>
        private Stack stkRedo = new Stack();
        /// <summary>
        /// Text box that last got focus, used as the target of Cut, Copy, Paste, Clear and Select
        /// All. It stays null until some box gets focus, and the popups stop early in that case.
        /// </summary>
        private TextBox thisControl = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label12;
        private TextBox txtPharmacies;
        private TextBox txtERcppay;
        private TextBox txtDrugscopay;
        private TextBox txtVisitcopay;
        private TextBox txtPhoneGroup;
        private TextBox txtMedicalGroup;
        private TextBox txtMembernum;
        private TextBox txtInfophone;
        private TextBox txtHealthplan;
        private ContextMenu contextMenu1;
        private MenuItem menupUndo;
        private MenuItem menupRedo;
        private MenuItem menupCut;
        private MenuItem menupCopy;
        private MenuItem menupPaste;
        private MenuItem menupClear;
        private MenuItem menupSelectAll;
        private MenuItem menuSelectAll;
        /// <summary>
        /// Resize is hooked after InitializeComponent, so the controls exist before any layout
        /// switch runs.
        /// </summary>
        public HealthInsuranceNew()
        {
            InitializeComponent();
            this.Resize += new EventHandler(HealthInsuranceNew_Resize);
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls with the portrait layout that Portrait() also applies. Every text
        /// box gets the same GotFocus, LostFocus and KeyUp handlers, and each context menu item
        /// calls the same handler as its Edit menu twin.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabDetails = new System.Windows.Forms.TabPage();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPharmacies = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtERcppay = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDrugscopay = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtVisitcopay = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPhoneGroup = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMedicalGroup = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMembernum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInfophone = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHealthplan = new System.Windows.Forms.TextBox();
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
            this.vScrollBar.Maximum = 140;
            this.vScrollBar.Size = new System.Drawing.Size(16, 252);
            this.vScrollBar.SmallChange = 26;
            this.vScrollBar.ValueChanged += new EventHandler(vScrollBar_ValueChanged);
            //
            // pnlDetails
            //
            this.pnlDetails.Controls.Add(this.label12);
            this.pnlDetails.Controls.Add(this.txtPharmacies);
            this.pnlDetails.Controls.Add(this.label5);
            this.pnlDetails.Controls.Add(this.txtERcppay);
            this.pnlDetails.Controls.Add(this.label6);
            this.pnlDetails.Controls.Add(this.txtDrugscopay);
            this.pnlDetails.Controls.Add(this.label7);
            this.pnlDetails.Controls.Add(this.txtVisitcopay);
            this.pnlDetails.Controls.Add(this.label8);
            this.pnlDetails.Controls.Add(this.txtPhoneGroup);
            this.pnlDetails.Controls.Add(this.label3);
            this.pnlDetails.Controls.Add(this.txtMedicalGroup);
            this.pnlDetails.Controls.Add(this.label4);
            this.pnlDetails.Controls.Add(this.txtMembernum);
            this.pnlDetails.Controls.Add(this.label2);
            this.pnlDetails.Controls.Add(this.txtInfophone);
            this.pnlDetails.Controls.Add(this.label1);
            this.pnlDetails.Controls.Add(this.txtHealthplan);
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
            //
            // label12
            //
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(-1, 193);
            this.label12.Size = new System.Drawing.Size(81, 15);
            this.label12.Text = "Pharmacies:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtPharmacies
            //
            this.txtPharmacies.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtPharmacies.Location = new System.Drawing.Point(84, 193);
            this.txtPharmacies.MaxLength = 255;
            this.txtPharmacies.Size = new System.Drawing.Size(131, 20);
            this.txtPharmacies.Text = "";
            this.txtPharmacies.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtPharmacies.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtPharmacies.KeyUp += new KeyEventHandler(txtControl_KeyUp);
            //
            // label5
            //
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(-1, 170);
            this.label5.Size = new System.Drawing.Size(81, 15);
            this.label5.Text = "ER co-pay:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtERcppay
            //
            this.txtERcppay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtERcppay.Location = new System.Drawing.Point(84, 170);
            this.txtERcppay.MaxLength = 255;
            this.txtERcppay.Size = new System.Drawing.Size(131, 20);
            this.txtERcppay.Text = "";
            this.txtERcppay.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtERcppay.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtERcppay.KeyUp += new KeyEventHandler(txtControl_KeyUp);
            //
            // label6
            //
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(-1, 147);
            this.label6.Size = new System.Drawing.Size(81, 15);
            this.label6.Text = "Drugs co-pay:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtDrugscopay
            //
            this.txtDrugscopay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtDrugscopay.Location = new System.Drawing.Point(84, 147);
            this.txtDrugscopay.MaxLength = 255;
            this.txtDrugscopay.Size = new System.Drawing.Size(131, 20);
            this.txtDrugscopay.Text = "";
            this.txtDrugscopay.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtDrugscopay.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtDrugscopay.KeyUp += new KeyEventHandler(txtControl_KeyUp);
            //
            // label7
            //
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(-1, 123);
            this.label7.Size = new System.Drawing.Size(81, 15);
            this.label7.Text = "Visit co-pay:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtVisitcopay
            //
            this.txtVisitcopay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtVisitcopay.Location = new System.Drawing.Point(84, 124);
            this.txtVisitcopay.MaxLength = 255;
            this.txtVisitcopay.Size = new System.Drawing.Size(131, 20);
            this.txtVisitcopay.Text = "";
            this.txtVisitcopay.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtVisitcopay.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtVisitcopay.KeyUp += new KeyEventHandler(txtControl_KeyUp);
            //
            // label8
            //
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(-1, 101);
            this.label8.Size = new System.Drawing.Size(81, 15);
            this.label8.Text = "Phone Group:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtPhoneGroup
            //
            this.txtPhoneGroup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtPhoneGroup.Location = new System.Drawing.Point(84, 101);
            this.txtPhoneGroup.MaxLength = 255;
            this.txtPhoneGroup.Size = new System.Drawing.Size(131, 20);
            this.txtPhoneGroup.Text = "";
            this.txtPhoneGroup.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtPhoneGroup.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtPhoneGroup.KeyUp += new KeyEventHandler(txtControl_KeyUp);
            //
            // label3
            //
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(-1, 78);
            this.label3.Size = new System.Drawing.Size(81, 15);
            this.label3.Text = "Medical Group:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtMedicalGroup
            //
            this.txtMedicalGroup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtMedicalGroup.Location = new System.Drawing.Point(84, 78);
            this.txtMedicalGroup.MaxLength = 255;
            this.txtMedicalGroup.Size = new System.Drawing.Size(131, 20);
            this.txtMedicalGroup.Text = "";
            this.txtMedicalGroup.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtMedicalGroup.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtMedicalGroup.KeyUp += new KeyEventHandler(txtControl_KeyUp);
            //
            // label4
            //
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(-1, 56);
            this.label4.Size = new System.Drawing.Size(81, 15);
            this.label4.Text = "Member num:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtMembernum
            //
            this.txtMembernum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtMembernum.Location = new System.Drawing.Point(84, 55);
            this.txtMembernum.MaxLength = 255;
            this.txtMembernum.Size = new System.Drawing.Size(131, 20);
            this.txtMembernum.Text = "";
            this.txtMembernum.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtMembernum.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtMembernum.KeyUp += new KeyEventHandler(txtControl_KeyUp);
            //
            // label2
            //
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(-2, 36);
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.Text = "Info phone:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtInfophone
            //
            this.txtInfophone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtInfophone.Location = new System.Drawing.Point(84, 32);
            this.txtInfophone.MaxLength = 255;
            this.txtInfophone.Size = new System.Drawing.Size(131, 20);
            this.txtInfophone.Text = "";
            this.txtInfophone.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtInfophone.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtInfophone.KeyUp += new KeyEventHandler(txtControl_KeyUp);
            //
            // label1
            //
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(-2, 12);
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.Text = "Health plan:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtHealthplan
            //
            this.txtHealthplan.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtHealthplan.Location = new System.Drawing.Point(84, 9);
            this.txtHealthplan.MaxLength = 255;
            this.txtHealthplan.Size = new System.Drawing.Size(131, 20);
            this.txtHealthplan.Text = "";
            this.txtHealthplan.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtHealthplan.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtHealthplan.KeyUp += new KeyEventHandler(txtControl_KeyUp);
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
            this.txtNotes.KeyDown += new KeyEventHandler(frmNew_KeyDown);
            this.txtNotes.LostFocus += new System.EventHandler(control_LostFocus);
            this.txtNotes.GotFocus += new System.EventHandler(control_GotFocus);
            this.txtNotes.KeyUp += new KeyEventHandler(txtControl_KeyUp);
            //
            // mainMenu
            //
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
            this.inputPanel2.EnabledChanged += new EventHandler(inputPanel2_EnabledChanged);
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
            this.contextMenu1.Popup += new EventHandler(contextMenu1_Popup);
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
            // HealthInsuranceNew
            //
            this.ClientSize = new System.Drawing.Size(252, 281);
            this.Controls.Add(this.tabControl);

            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Text = "Health Insurnace";
            this.KeyDown += new KeyEventHandler(frmNew_KeyDown);
            this.Closing += new CancelEventHandler(HealthInsuranceNew_Closing);

            this.Load += new EventHandler(frmNewRecord_Load);
        }

        #region form

        /// <summary>
        /// Example: Value 52 puts the panel's Top at -52, so the first field row sits 52 pixels
        /// above the top of the page.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.pnlDetails.Top = -((System.Windows.Forms.VScrollBar)(sender)).Value;
        }
        private void ChangComponentsText()
        {
        }

        /// <summary>
        /// Copies the ten text fields and the scroll value into sp. It leaves tbfocused alone, so
        /// each caller sets that after this call.
        /// </summary>
        private void setSnapshot(ref SnapShotHealthInsurance sp)
        {
            sp.Healthplan = this.txtHealthplan.Text;
            sp.Infophone = this.txtInfophone.Text;
            sp.Membernum = this.txtMembernum.Text;
            sp.MedicalGroup = this.txtMedicalGroup.Text;
            sp.PhoneGroup = this.txtPhoneGroup.Text;
            sp.Visitcopay = this.txtVisitcopay.Text;
            sp.ERcppay = this.txtERcppay.Text;
            sp.Drugscopay = this.txtDrugscopay.Text;
            sp.Pharmacies = this.txtPharmacies.Text;
            sp.Notes = this.txtNotes.Text;
            sp.ScrollValue = this.vScrollBar.Value;
        }
        /// <summary>
        /// Writes a snapshot back into the ten fields and the scroll bar. It neither changes focus
        /// nor selects a tab; undo and redo do that after calling it.
        /// </summary>
        private void getSnapshot(SnapShotHealthInsurance  sp)
        {
            this.txtHealthplan.Text = sp.Healthplan;
            this.txtInfophone.Text = sp.Infophone;
            this.txtMembernum.Text = sp.Membernum;
            this.txtMedicalGroup.Text = sp.MedicalGroup;
            this.txtPhoneGroup.Text = sp.PhoneGroup;
            this.txtVisitcopay.Text = sp.Visitcopay;
            this.txtERcppay.Text = sp.ERcppay;
            this.txtDrugscopay.Text = sp.Drugscopay;
            this.txtPharmacies.Text = sp.Pharmacies;
            this.txtNotes.Text = sp.Notes;
            // A value stored in landscape can pass the portrait Maximum, so it is held to the
            // bar's current Maximum. It also raises ValueChanged, which moves the panel.
            this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, sp.ScrollValue);
        }
        /// <summary>
        /// True only when all ten texts equal the snapshot's. The scroll value and the focused box
        /// are not compared, so scrolling or moving between fields alone never adds an undo step.
        /// </summary>
        private bool CompareSnapshot(SnapShotHealthInsurance sp)
        {
            if (this.txtHealthplan.Text != sp.Healthplan)
                return false;
            if (this.txtInfophone.Text != sp.Infophone)
                return false;
            if (this.txtMembernum.Text != sp.Membernum)
                return false;
            if (this.txtVisitcopay.Text != sp.Visitcopay)
                return false;
            if (this.txtMedicalGroup.Text != sp.MedicalGroup)
                return false;
            if (this.txtPhoneGroup.Text != sp.PhoneGroup)
                return false;
            if (this.txtERcppay.Text != sp.ERcppay)
                return false;
            if (this.txtDrugscopay.Text != sp.Drugscopay)
                return false;
            if (this.txtPharmacies.Text != sp.Pharmacies)
                return false;
            if (this.txtNotes.Text != sp.Notes)
                return false;
            return true;
        }
        /// <summary>
        /// True only when all ten fields are exactly "". A field holding only spaces counts as
        /// filled, even though the save trims it to empty.
        /// </summary>
        private bool IsEmptyRecord()
        {
            if (this.txtHealthplan.Text != "")
                return false;
            if (this.txtInfophone.Text != "")
                return false;
            if (this.txtMembernum.Text != "")
                return false;
            if (this.txtVisitcopay.Text != "")
                return false;
            if (this.txtMedicalGroup.Text != "")
                return false;
            if (this.txtPhoneGroup.Text != "")
                return false;
            if (this.txtERcppay.Text != "")
                return false;
            if (this.txtDrugscopay.Text != "")
                return false;
            if (this.txtPharmacies.Text != "")
                return false;
            if (this.txtNotes.Text != "")
                return false;
            return true;
        }
        /// <summary>
        /// Adds one row to the HealthInsurance table in PIM.tmp in the application folder, with
        /// each field's trimmed text.
        /// </summary>
        private void SaveRecordertoDB()
        {

            // Any error while opening or writing is reported, and closing goes on.
            try
            {
                using (InTheHand.AdoceNet.Recordset RsNewAccount = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from HealthInsurance"))
                {
                    RsNewAccount.AddNew();
                    // The new ID is the value QueryTheMaxID returns for the descending ID query,
                    // plus one; if the highest existing ID is 41, the row gets 42.
                    RsNewAccount.Fields["ID"].Value = dbaccess.QueryTheMaxID(Global.GetAppPath() + "\\PIM.tmp", "select ID from HealthInsurance order by ID desc") + 1;
                    RsNewAccount.Fields["Healthplan"].Value = this.txtHealthplan.Text.Trim();
                    RsNewAccount.Fields["Infophone"].Value = this.txtInfophone.Text.Trim();
                    RsNewAccount.Fields["Membernum"].Value = this.txtMembernum.Text.Trim();
                    RsNewAccount.Fields["MedicalGroup"].Value = this.txtMedicalGroup.Text.Trim();
                    RsNewAccount.Fields["PhoneGroup"].Value = this.txtPhoneGroup.Text.Trim();
                    RsNewAccount.Fields["Visitcopay"].Value = this.txtVisitcopay.Text.Trim();
                    RsNewAccount.Fields["Drugscopay"].Value = this.txtDrugscopay.Text.Trim();
                    RsNewAccount.Fields["ERcppay"].Value = this.txtERcppay.Text.Trim();
                    RsNewAccount.Fields["Pharmacies"].Value = this.txtPharmacies.Text.Trim();
                    RsNewAccount.Fields["Notes"].Value = this.txtNotes.Text.Trim();
                    RsNewAccount.Update();
                    RsNewAccount.Close();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        //Form Events
        private void frmNewRecord_Load(object sender, EventArgs e)
        {
            // Taken at Load, before any field has focus, so the input panel is not yet raising the
            // height change.
            OriginalHeight = this.tabControl.Height;
            // Edit items start disabled; menuEdit_Popup sets them from the real state when the
            // menu opens.
            this.menuUndo.Enabled = false;
            this.menuRedo.Enabled = false;
            this.menuCut.Enabled = false;
            this.menuCopy.Enabled = false;
            this.menuPaste.Enabled = false;
            this.menuClear.Enabled = false;
            this.menuSelectAll.Enabled = false;
            // Base snapshot of the empty form, tied to the first field, so undoing back to the
            // start puts focus on Health plan. ic becomes 1 here.
            SnapShotHealthInsurance s = new SnapShotHealthInsurance();
            this.setSnapshot(ref s);
            s.tbfocused = this.txtHealthplan;
            this.stkUndo.Push(s);
            ic++;
        }
        /// <summary>
        /// When a box holds exactly one character after a key is released, that character is made
        /// upper case. Because this runs on every key release, erasing a box back to "a" also turns
        /// it into "A".
        /// </summary>
        private void txtControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (((TextBox)sender).Text.Length == 1)
            {
                // Assigning Text moves the caret, so it is put back after the one character with
                // nothing selected, letting typing go on.
                char[] text = ((TextBox)sender).Text.ToCharArray();
                ((TextBox)sender).Text = char.ToUpper(text[0]).ToString();
                ((TextBox)sender).SelectionStart = 1;
                ((TextBox)sender).SelectionLength = 0;
            }
        }
        #endregion

        //User Buttons
        private void frmNew_KeyDown(object sender, KeyEventArgs e)
        {
            // txtNotes also routes KeyDown here, so arrow keys typed in the notes box act on the
            // form as well. Enter there starts a new line.
            switch (e.KeyCode)
            {
                // Steps by 26, the scroll bar's SmallChange, held at Minimum; from Value 10 it
                // goes to 0, not -16.
                case Keys.Up:
                    this.vScrollBar.Value = Math.Max(this.vScrollBar.Minimum, this.vScrollBar.Value - 26);
                    break;
                // Held at Maximum; in portrait, from Value 130 it goes to 140, not 156.
                case Keys.Down:
                    this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, this.vScrollBar.Value + 26);
                    break;
                case Keys.Enter:
                    // Closing raises HealthInsuranceNew_Closing, which saves any non-empty record.
                    if (sender != this.txtNotes)
                        base.Close();
                    break;
                // Left and Right are left to the focused control.
                case Keys.Left:
                    break;
                case Keys.Right:
                    break;
                default:
                    break;
            }
        }
        private void control_LoseFocus(object sender, EventArgs e)
        {
            this.inputPanel2.Enabled = false;
        }
        /// <summary>
        /// Sets the Edit menu's items before it shows. Undo needs more than the base snapshot, and
        /// redo needs a non-empty redo stack.
        /// </summary>
        private void menuEdit_Popup(object sender, EventArgs e)
        {
            if (stkUndo.Count == 1)
                menuUndo.Enabled = false;
            else
                menuUndo.Enabled = true;
            if (stkRedo.Count == 0)
                menuRedo.Enabled = false;
            else
                menuRedo.Enabled = true;
            // Text typed since the last push is recorded now, so Undo becomes available for edits
            // made in a field that still has focus.
            if (!CompareSnapshot((SnapShotHealthInsurance)(this.stkUndo.Peek())))
            {
                SnapShotHealthInsurance s = new SnapShotHealthInsurance();
                this.setSnapshot(ref s);
                s.tbfocused = this.thisControl;
                this.stkUndo.Push(s);
                ic++;
                if (this.stkUndo.Count == 1)
                    this.menuUndo.Enabled = false;
                else
                    this.menuUndo.Enabled = true;
            }
            // New snapshots were pushed since the last undo, so the redo history no longer matches
            // the text and is dropped.
            if (im < ic)
            {
                while (this.stkRedo.Count != 0)
                    this.stkRedo.Pop();
                menuRedo.Enabled = false;
            }

            // make Cut, Copy, Paste and Clear buttons
            if (this.thisControl == null)
                return;
            // Cut, Copy and Clear need a selection, Select All needs some text, and Paste needs
            // text on the clipboard.
            if (this.thisControl.SelectionLength > 0)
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
            if (this.thisControl.Text != "")
            {
                this.menuSelectAll.Enabled = true;
            }
            else
            {
                this.menuSelectAll.Enabled = false;
            }

            if (Clipboard.IsClipboardTextAvailable())
            {
                this.menuPaste.Enabled = true;
            }
            else
            {
                this.menuPaste.Enabled = false;
            }
        }
        /// <summary>
        /// Moves the current snapshot to the redo stack, then restores the one now on top, focuses
        /// the box stored with it, and shows Notes if that box is txtNotes, Details otherwise.
        /// </summary>
        private void menuUndo_Click(object sender, EventArgs e)
        {
            if (this.stkUndo.Count == 0)
                return;
            this.stkRedo.Push(this.stkUndo.Pop());
            SnapShotHealthInsurance s = (SnapShotHealthInsurance)this.stkUndo.Peek();
            this.getSnapshot(s);
            s.tbfocused.Focus();
            if (s.tbfocused == this.txtNotes)
                this.tabControl.SelectedIndex = 1;
            else
                this.tabControl.SelectedIndex = 0;
            // Keeps im equal to ic, so the redo stack just filled is kept until a new push raises
            // ic again.
            ic--;
            im = ic;
        }
        /// <summary>
        /// Restores the redo stack's top snapshot, then moves it back onto the undo stack. ic and
        /// im are not changed, so redo alone never causes the redo history to be cleared.
        /// </summary>
        private void menuRedo_Click(object sender, EventArgs e)
        {
            if (this.stkRedo.Count == 0)
                return;
            SnapShotHealthInsurance s = (SnapShotHealthInsurance)this.stkRedo.Peek();
            this.getSnapshot(s);
            this.stkUndo.Push(this.stkRedo.Pop());
            s.tbfocused.Focus();
            if (s.tbfocused == this.txtNotes)
                this.tabControl.SelectedIndex = 1;
            else
                this.tabControl.SelectedIndex = 0;
        }
        /// <summary>
        /// Copies the selected span to the clipboard and removes it from the text. For "Blue Cross"
        /// with the selection at 4 and length 6, the clipboard gets " Cross" and the box keeps
        /// "Blue". No snapshot is pushed here; the next focus change or popup records the change.
        /// </summary>
        private void menuCut_Click(object sender, EventArgs e)
        {
            string s = this.thisControl.Text.Substring(this.thisControl.SelectionStart, this.thisControl.SelectionLength);
            Clipboard.SetClipboardText(s);
            this.thisControl.Text = this.thisControl.Text.Remove(this.thisControl.SelectionStart, this.thisControl.SelectionLength);
        }
        private void menuCopy_Click(object sender, EventArgs e)
        {
            string s = this.thisControl.Text.Substring(this.thisControl.SelectionStart, this.thisControl.SelectionLength);
            Clipboard.SetClipboardText(s);
        }
        /// <summary>
        /// Replaces the selection with the clipboard text. For "abcdef" with the selection at 2 and
        /// length 3, and "XY" on the clipboard, Remove gives "abf" and Insert gives "abXYf".
        /// </summary>
        private void menuPaste_Click(object sender, EventArgs e)
        {
            string s1 = this.thisControl.Text;
            int i = this.thisControl.SelectionStart;
            string s2 = Clipboard.GetClipboardText();
            s1 = s1.Remove(i, this.thisControl.SelectionLength);
            s1 = s1.Insert(i, s2);
            this.thisControl.Text = s1;
        }
        /// <summary>
        /// Empties the whole box, not only the selection, although the menus enable Clear only when
        /// something is selected.
        /// </summary>
        private void menuClear_Click(object sender, EventArgs e)
        {
            this.thisControl.Text = "";
        }
        /// <summary>
        /// Selects the whole text of the last focused box.
        /// </summary>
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
        /// With the input panel shown, the tab control takes the height of the desktop area still
        /// visible, and the scroll bar and notes box are made 20 and 18 pixels shorter than that.
        /// With the panel hidden, the heights are rebuilt from OriginalHeight; for 272 that gives a
        /// 252-pixel scroll bar and a 254-pixel notes box.
        /// </summary>
        private void inputPanel2_EnabledChanged(object sender, EventArgs e)
        {
            if (this.inputPanel2.Enabled)
            {
                this.tabControl.Height = this.inputPanel2.VisibleDesktop.Height;
                this.vScrollBar.Height = this.inputPanel2.VisibleDesktop.Height - 20;
                this.txtNotes.Height = this.tabControl.Height - 18;
            }
            else
            {
                this.tabControl.Height = this.OriginalHeight;
                this.vScrollBar.Height = this.tabControl.Height - 20;
                this.txtNotes.Height = this.tabControl.Height - 18;
            }
        }
        /// <summary>
        /// Runs for every text box, including txtNotes. It shows the input panel, gives only this
        /// box the context menu (LostFocus takes it away again), makes the box the clipboard
        /// target, records any unrecorded edit, and scrolls the details panel so the box can be
        /// seen.
        /// </summary>
        private void control_GotFocus(object sender, EventArgs e)
        {
            this.inputPanel2.Enabled = true;

            ((TextBox)sender).ContextMenu = this.contextMenu1; // Context Menu

            thisControl = (TextBox)sender;

            // push undo

            if (!CompareSnapshot((SnapShotHealthInsurance)(this.stkUndo.Peek())))
            {
                SnapShotHealthInsurance s = new SnapShotHealthInsurance();
                this.setSnapshot(ref s);
                s.tbfocused = (TextBox)sender;
                this.stkUndo.Push(s);
                ic++;
            }

            // move panel to focused control
            int dh = pnlDetails.Top;

            // A square screen counts as portrait here, as it does in HealthInsuranceNew_Resize.
            if (Screen.PrimaryScreen.Bounds.Width <= Screen.PrimaryScreen.Bounds.Height)
            {
                // Scrolls only downward toward a box whose bottom is below the visible limit; a
                // box scrolled off above stays hidden. Example in portrait: txtPharmacies (Top
                // 193, Height 20) at dh 0 ends at 213, past 170, so Top becomes 164 - 213 = -49
                // and Value becomes 49.
                if ((thisControl.Top + thisControl.Height + dh) > 170)
                {
                    pnlDetails.Top = 164 - thisControl.Top - thisControl.Height;
                    vScrollBar.Value = -pnlDetails.Top;
                }
            }
            else
            {
                // Landscape shows less height, so the limit is 90. The same box gives Top 84 - 213
                // = -129 and Value 129, within the landscape Maximum of 180.
                if ((thisControl.Top + thisControl.Height + dh) > 90)
                {
                    pnlDetails.Top = 84 - thisControl.Top - thisControl.Height;
                    vScrollBar.Value = -pnlDetails.Top;
                }
            }
        }

        /// <summary>
        /// Hides the input panel, and saves the record only if some field has text. An empty Health
        /// plan is filled with "Unnamed" before the save. After that, the EnabledChanged handler is
        /// detached.
        /// </summary>
        private void HealthInsuranceNew_Closing(object sender, CancelEventArgs e)
        {
            this.inputPanel2.Enabled = false;
            if (!IsEmptyRecord())
            {
                if (this.txtHealthplan.Text == "")
                    this.txtHealthplan.Text = "Unnamed";
                SaveRecordertoDB();
            }
            this.inputPanel2.EnabledChanged -= new System.EventHandler(this.inputPanel2_EnabledChanged);
        } //on form close

        /// <summary>
        /// Context menu twin of menuEdit_Popup, setting the menup items. It shares the same stacks,
        /// ic and im, so a snapshot pushed by either popup counts for both.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            if (stkUndo.Count == 1)
                menupUndo.Enabled = false;
            else
                menupUndo.Enabled = true;
            if (stkRedo.Count == 0)
                menupRedo.Enabled = false;
            else
                menupRedo.Enabled = true;
            if (!CompareSnapshot((SnapShotHealthInsurance)(this.stkUndo.Peek())))
            {
                SnapShotHealthInsurance s = new SnapShotHealthInsurance();
                this.setSnapshot(ref s);
                s.tbfocused = this.thisControl;
                this.stkUndo.Push(s);
                ic++;
                if (this.stkUndo.Count == 1)
                    this.menupUndo.Enabled = false;
                else
                    this.menupUndo.Enabled = true;
            }
            // The same redo rule as the Edit menu: new snapshots since the last undo clear the
            // redo stack.
            if (im < ic)
            {
                while (this.stkRedo.Count != 0)
                    this.stkRedo.Pop();
                menupRedo.Enabled = false;
            }

            // make Cut, Copy, Paste and Clear buttons
            if (this.thisControl == null)
                return;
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
            {
                this.menupPaste.Enabled = true;
            }
            else
            {
                this.menupPaste.Enabled = false;
            }
        }

        /// <summary>
        /// Removes the context menu from the box losing focus, so only the focused box shows it.
        /// </summary>
        private void control_LostFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).ContextMenu = null;//ContextMenu
        }

        /// <summary>
        /// Uses landscape when the screen is wider than tall, and portrait otherwise. Global.LSM
        /// stores the chosen orientation for other code to read.
        /// </summary>
        private void HealthInsuranceNew_Resize(object sender, EventArgs e)
        {
            //check orientation of the device
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                Global.LSM = true;
                //Landscape mode      
                this.Landscape();
            }
            else
            {
                Global.LSM = false;
                this.Portrait();
            }
            // Takes the tab height of the layout just applied, 188 for landscape and 272 for
            // portrait, so hiding the input panel restores the right size.
            OriginalHeight = tabControl.Height;
        }

        /// <summary>
        /// Same field positions as portrait, but each field is 204 pixels wide instead of 131 and
        /// the scroll bar moves to x 304. The tab control drops to 188 pixels high, so the scroll
        /// bar shrinks to 166 and its range grows.
        /// </summary>
        private void Landscape()
        {
            //
            //tabControl
            //
            this.tabControl.Size = new System.Drawing.Size(626, 188);
            //
            // tabDetails
            //
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(618, 160);
            //
            // vScrollBar
            //
            this.vScrollBar.Location = new System.Drawing.Point(304, 0);
            // Set to 180 here and 140 in Portrait; getSnapshot clamps stored scroll values to
            // whichever one is current.
            this.vScrollBar.Maximum = 180;
            this.vScrollBar.Size = new System.Drawing.Size(16, 166);
            //
            // pnlDetails
            //
            this.pnlDetails.Size = new System.Drawing.Size(300, 736);
            //
            // label12
            //
            this.label12.Location = new System.Drawing.Point(-1, 193);
            this.label12.Size = new System.Drawing.Size(81, 15);
            //
            // txtPharmacies
            //
            this.txtPharmacies.Location = new System.Drawing.Point(84, 193);
            this.txtPharmacies.Size = new System.Drawing.Size(204, 20);
            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(-1, 170);
            this.label5.Size = new System.Drawing.Size(81, 15);
            //
            // txtERcppay
            //
            this.txtERcppay.Location = new System.Drawing.Point(84, 170);
            this.txtERcppay.Size = new System.Drawing.Size(204, 20);
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(-1, 147);
            this.label6.Size = new System.Drawing.Size(81, 15);
            //
            // txtDrugscopay
            //
            this.txtDrugscopay.Location = new System.Drawing.Point(84, 147);
            this.txtDrugscopay.Size = new System.Drawing.Size(204, 20);
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(-1, 123);
            this.label7.Size = new System.Drawing.Size(81, 15);
            //
            // txtVisitcopay
            //
            this.txtVisitcopay.Location = new System.Drawing.Point(84, 124);
            this.txtVisitcopay.Size = new System.Drawing.Size(204, 20);
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(-1, 101);
            this.label8.Size = new System.Drawing.Size(81, 15);
            //
            // txtPhoneGroup
            //
            this.txtPhoneGroup.Location = new System.Drawing.Point(84, 101);
            this.txtPhoneGroup.Size = new System.Drawing.Size(204, 20);
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(-1, 78);
            this.label3.Size = new System.Drawing.Size(81, 15);
            //
            // txtMedicalGroup
            //
            this.txtMedicalGroup.Location = new System.Drawing.Point(84, 78);
            this.txtMedicalGroup.Size = new System.Drawing.Size(204, 20);
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(-1, 56);
            this.label4.Size = new System.Drawing.Size(81, 15);
            //
            // txtMembernum
            //
            this.txtMembernum.Location = new System.Drawing.Point(84, 55);
            this.txtMembernum.Size = new System.Drawing.Size(204, 20);
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(-2, 36);
            this.label2.Size = new System.Drawing.Size(82, 15);
            //
            // txtInfophone
            //
            this.txtInfophone.Location = new System.Drawing.Point(84, 32);
            this.txtInfophone.Size = new System.Drawing.Size(204, 20);
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(-2, 12);
            this.label1.Size = new System.Drawing.Size(82, 15);
            //
            // txtHealthplan
            //
            this.txtHealthplan.Location = new System.Drawing.Point(84, 9);
            this.txtHealthplan.Size = new System.Drawing.Size(204, 20);
            //
            // tabNotes
            //
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(618, 244);
            //
            // txtNotes
            //
            this.txtNotes.Size = new System.Drawing.Size(320, 166);
            //
            this.ClientSize = new System.Drawing.Size(626, 321);
        }

        /// <summary>
        /// Applies the same sizes and positions that InitializeComponent sets, undoing Landscape.
        /// </summary>
        private void Portrait()
        {
            //
            //tabControl
            //
            this.tabControl.Size = new System.Drawing.Size(252, 272);
            //
            // tabDetails
            //
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(244, 244);
            //
            // vScrollBar
            //
            this.vScrollBar.Location = new System.Drawing.Point(226, 0);
            this.vScrollBar.Maximum = 140;
            this.vScrollBar.Size = new System.Drawing.Size(16, 252);
            //
            // pnlDetails
            //
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
            //
            // label12
            //
            this.label12.Location = new System.Drawing.Point(-1, 193);
            this.label12.Size = new System.Drawing.Size(81, 15);
            //
            // txtPharmacies
            //
            this.txtPharmacies.Location = new System.Drawing.Point(84, 193);
            this.txtPharmacies.Size = new System.Drawing.Size(131, 20);
            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(-1, 170);
            this.label5.Size = new System.Drawing.Size(81, 15);
            //
            // txtERcppay
            //
            this.txtERcppay.Location = new System.Drawing.Point(84, 170);
            this.txtERcppay.Size = new System.Drawing.Size(131, 20);
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(-1, 147);
            this.label6.Size = new System.Drawing.Size(81, 15);
            //
            // txtDrugscopay
            //
            this.txtDrugscopay.Location = new System.Drawing.Point(84, 147);
            this.txtDrugscopay.Size = new System.Drawing.Size(131, 20);
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(-1, 123);
            this.label7.Size = new System.Drawing.Size(81, 15);
            //
            // txtVisitcopay
            //
            this.txtVisitcopay.Location = new System.Drawing.Point(84, 124);
            this.txtVisitcopay.Size = new System.Drawing.Size(131, 20);
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(-1, 101);
            this.label8.Size = new System.Drawing.Size(81, 15);
            //
            // txtPhoneGroup
            //
            this.txtPhoneGroup.Location = new System.Drawing.Point(84, 101);
            this.txtPhoneGroup.Size = new System.Drawing.Size(131, 20);
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(-1, 78);
            this.label3.Size = new System.Drawing.Size(81, 15);
            //
            // txtMedicalGroup
            //
            this.txtMedicalGroup.Location = new System.Drawing.Point(84, 78);
            this.txtMedicalGroup.Size = new System.Drawing.Size(131, 20);
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(-1, 56);
            this.label4.Size = new System.Drawing.Size(81, 15);
            //
            // txtMembernum
            //
            this.txtMembernum.Location = new System.Drawing.Point(84, 55);
            this.txtMembernum.Size = new System.Drawing.Size(131, 20);
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(-2, 36);
            this.label2.Size = new System.Drawing.Size(82, 15);
            //
            // txtInfophone
            //
            this.txtInfophone.Location = new System.Drawing.Point(84, 32);
            this.txtInfophone.Size = new System.Drawing.Size(131, 20);
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(-2, 12);
            this.label1.Size = new System.Drawing.Size(82, 15);
            //
            // txtHealthplan
            //
            this.txtHealthplan.Location = new System.Drawing.Point(84, 9);
            this.txtHealthplan.Size = new System.Drawing.Size(131, 20);
            //
            // tabNotes
            //
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(244, 244);
            //
            // txtNotes
            //
            this.txtNotes.Size = new System.Drawing.Size(240, 256);
            //
            this.ClientSize = new System.Drawing.Size(252, 281);
        }
    }
}
