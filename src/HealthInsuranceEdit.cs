/*
 * Edits one HealthInsurance row, picked by the numeric ID given to the constructor, in a two-tab
 * form of text boxes, and writes it back when the form closes unless every box is empty. Load
 * reads the row into the boxes and pushes an as-loaded snapshot onto stkUndo. After that, each box
 * gaining focus and each Edit or context menu popup pushes a new snapshot if the boxes differ from
 * the top one, and Undo and Redo move snapshots between stkUndo and stkRedo, with ic and im
 * deciding when redo history is dropped. thisControl, set on focus, is the box that cut, copy,
 * paste, clear and select-all act on. The details panel scrolls under vScrollBar, focus scrolls a
 * box into view, and the layout is rebuilt for portrait or landscape on each Resize and shortened
 * while the soft input panel is up.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.WindowsCE.Forms;

namespace CaldeFen
{
	public class HealthInsuranceEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Key of the row that is read and updated; it is put straight into both select statements.
        /// </summary>
        int _ID;
        /// <summary>
        /// Tab control height with the input panel down; taken in Load and after each Resize, and
        /// put back when the panel hides.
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
        private InputPanel inputPanel2;
        /// <summary>
        /// ic rises with each snapshot pushed onto stkUndo and falls with each undo, and each undo
        /// sets im to ic. A push after an undo leaves im &lt; ic, and the next popup then empties
        /// stkRedo. Trace: Load leaves ic 1, im 0; an edit plus a popup makes ic 2; undo makes ic
        /// 1, im 1; a new edit and popup makes ic 2 &gt; im, so the redo entry is dropped.
        /// </summary>
        private int ic = 0;
        private int im = 0;
        /// <summary>
        /// The bottom of stkUndo is the as-loaded snapshot from Load. The menus offer Undo only
        /// while more than that one entry is held, because Undo restores from the entry left
        /// beneath the one it pops.
        /// </summary>
        Stack stkUndo = new Stack();
        Stack stkRedo = new Stack();
        /// <summary>
        /// Last box that gained focus through control_GotFocus; null until then, and kept after the
        /// box loses focus.
        /// </summary>
        System.Windows.Forms.TextBox thisControl = null;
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
        private MenuItem menuSelectAll;
        private System.Windows.Forms.TextBox textBox1;
        private TextBox textBox2;
        private ContextMenu contextMenu1;
        private MenuItem menupUndo;
        private MenuItem menupRedo;
        private MenuItem menupCut;
        private MenuItem menupCopy;
        private MenuItem menupPaste;
        private MenuItem menupClear;
        private MenuItem menupSelectAll;

        /// <summary>
        /// ID must parse as an int, or the constructor throws before the form is built. Resize is
        /// hooked after InitializeComponent, so the sizes set there do not run the orientation
        /// layout.
        /// </summary>
        public HealthInsuranceEdit(string ID)
		{
            _ID=int.Parse(ID);
			InitializeComponent();
			this.Resize+=new EventHandler(HealthInsuranceEdit_Resize);
		}

		protected override void Dispose(bool disposing)
		{
            base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the portrait layout. The Details tab holds pnlDetails (736 tall) beside
		/// vScrollBar (0 to 160, steps 26 and 52), and Notes holds txtNotes. Each data box gets the
		/// shared focus, lost-focus and KeyUp handlers; only txtNotes and the form get
		/// frmNew_KeyDown. textBox1 sits above the tabs as a heading, and textBox2 is hidden inside
		/// the panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.textBox2 = new System.Windows.Forms.TextBox();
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
			this.textBox1 = new System.Windows.Forms.TextBox();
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
			this.tabControl.SelectedIndex=0;
			this.tabControl.Size=new System.Drawing.Size(252, 272);
			this.tabDetails.Controls.Add(this.vScrollBar);
			this.tabDetails.Controls.Add(this.pnlDetails);
			this.tabDetails.Location=new System.Drawing.Point(4, 4);
			this.tabDetails.Size=new System.Drawing.Size(244, 244);
			this.tabDetails.Text = "Details";
			this.vScrollBar.LargeChange=52;
			this.vScrollBar.Location=new System.Drawing.Point(226, 24);
			this.vScrollBar.Maximum=160;
			this.vScrollBar.Size=new System.Drawing.Size(16, 227);
			this.vScrollBar.SmallChange=26;
			this.vScrollBar.ValueChanged+=new System.EventHandler(this.vScrollBar_ValueChanged);
			this.pnlDetails.Controls.Add(this.textBox2);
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
			this.pnlDetails.Location=new System.Drawing.Point(0, 25);
			this.pnlDetails.Size=new System.Drawing.Size(232, 736);
			this.textBox2.Font=new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.textBox2.Location=new System.Drawing.Point(-12, 208);
			this.textBox2.Multiline = true;
			this.textBox2.Size=new System.Drawing.Size(257, 25);
			this.textBox2.Text="";
			this.textBox2.Visible = false;
			this.label12.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label12.Location=new System.Drawing.Point(-1, 193);
			this.label12.Size=new System.Drawing.Size(81, 15);
			this.label12.Text="Pharmacies:";
			this.label12.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtPharmacies.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtPharmacies.Location=new System.Drawing.Point(84, 193);
			this.txtPharmacies.MaxLength=255;
			this.txtPharmacies.Size=new System.Drawing.Size(131, 20);
			this.txtPharmacies.Text="";
            this.txtPharmacies.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtPharmacies.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtPharmacies.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label5.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location=new System.Drawing.Point(-1, 170);
			this.label5.Size=new System.Drawing.Size(81, 15);
			this.label5.Text="ER co-pay:";
			this.label5.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtERcppay.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtERcppay.Location=new System.Drawing.Point(84, 170);
			this.txtERcppay.MaxLength=255;
			this.txtERcppay.Size=new System.Drawing.Size(131, 20);
			this.txtERcppay.Text="";
            this.txtERcppay.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtERcppay.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtERcppay.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label6.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label6.Location=new System.Drawing.Point(-1, 147);
			this.label6.Size=new System.Drawing.Size(81, 15);
			this.label6.Text="Drugs co-pay:";
			this.label6.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtDrugscopay.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtDrugscopay.Location=new System.Drawing.Point(84, 147);
			this.txtDrugscopay.MaxLength=255;
			this.txtDrugscopay.Size=new System.Drawing.Size(131, 20);
			this.txtDrugscopay.Text="";
            this.txtDrugscopay.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtDrugscopay.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtDrugscopay.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label7.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label7.Location=new System.Drawing.Point(-1, 123);
			this.label7.Size=new System.Drawing.Size(81, 15);
			this.label7.Text="Visit co-pay:";
			this.label7.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtVisitcopay.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtVisitcopay.Location=new System.Drawing.Point(84, 124);
			this.txtVisitcopay.MaxLength=255;
			this.txtVisitcopay.Size=new System.Drawing.Size(131, 20);
			this.txtVisitcopay.Text="";
            this.txtVisitcopay.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtVisitcopay.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtVisitcopay.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label8.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location=new System.Drawing.Point(-1, 101);
			this.label8.Size=new System.Drawing.Size(81, 15);
			this.label8.Text="Phone Group:";
			this.label8.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtPhoneGroup.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtPhoneGroup.Location=new System.Drawing.Point(84, 101);
			this.txtPhoneGroup.MaxLength=255;
			this.txtPhoneGroup.Size=new System.Drawing.Size(131, 20);
			this.txtPhoneGroup.Text="";
            this.txtPhoneGroup.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtPhoneGroup.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtPhoneGroup.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label3.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location=new System.Drawing.Point(-1, 78);
			this.label3.Size=new System.Drawing.Size(81, 15);
			this.label3.Text="Medical Group:";
			this.label3.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtMedicalGroup.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtMedicalGroup.Location=new System.Drawing.Point(84, 78);
			this.txtMedicalGroup.MaxLength=255;
			this.txtMedicalGroup.Size=new System.Drawing.Size(131, 20);
			this.txtMedicalGroup.Text="";
            this.txtMedicalGroup.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtMedicalGroup.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtMedicalGroup.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label4.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location=new System.Drawing.Point(-1, 56);
			this.label4.Size=new System.Drawing.Size(81, 15);
			this.label4.Text="Member num:";
			this.label4.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtMembernum.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtMembernum.Location=new System.Drawing.Point(84, 55);
			this.txtMembernum.MaxLength=255;
			this.txtMembernum.Size=new System.Drawing.Size(131, 20);
			this.txtMembernum.Text="";
            this.txtMembernum.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtMembernum.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtMembernum.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label2.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location=new System.Drawing.Point(-2, 36);
			this.label2.Size=new System.Drawing.Size(82, 15);
			this.label2.Text="Info phone:";
			this.label2.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtInfophone.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtInfophone.Location=new System.Drawing.Point(84, 32);
			this.txtInfophone.MaxLength=255;
			this.txtInfophone.Size=new System.Drawing.Size(131, 20);
			this.txtInfophone.Text="";
            this.txtInfophone.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtInfophone.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtInfophone.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.label1.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location=new System.Drawing.Point(-2, 12);
			this.label1.Size=new System.Drawing.Size(82, 15);
			this.label1.Text="Health plan:";
			this.label1.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtHealthplan.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtHealthplan.Location=new System.Drawing.Point(84, 9);
			this.txtHealthplan.MaxLength=255;
			this.txtHealthplan.Size=new System.Drawing.Size(131, 20);
			this.txtHealthplan.Text="";
            this.txtHealthplan.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtHealthplan.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtHealthplan.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.Location=new System.Drawing.Point(4, 4);
			this.tabNotes.Size=new System.Drawing.Size(244, 244);
			this.tabNotes.Text = "Notes";
			this.txtNotes.Location=new System.Drawing.Point(0, 24);
			this.txtNotes.MaxLength=255;
			this.txtNotes.Multiline = true;
			this.txtNotes.ScrollBars=System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size=new System.Drawing.Size(240, 321);
			this.txtNotes.Text="";
            this.txtNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
            this.txtNotes.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtNotes.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtNotes.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.contextMenu1.MenuItems.Add(this.menupUndo);
			this.contextMenu1.MenuItems.Add(this.menupRedo);
			this.contextMenu1.MenuItems.Add(this.menupCut);
			this.contextMenu1.MenuItems.Add(this.menupCopy);
			this.contextMenu1.MenuItems.Add(this.menupPaste);
			this.contextMenu1.MenuItems.Add(this.menupClear);
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			this.menupUndo.Text="Undo";
			this.menupUndo.Click+=new System.EventHandler(this.menuUndo_Click);
			this.menupRedo.Text="Redo";
			this.menupRedo.Click+=new System.EventHandler(this.menuRedo_Click);
			this.menupCut.Text="Cut";
			this.menupCut.Click+=new System.EventHandler(this.menuCut_Click);
			this.menupCopy.Text="Copy";
			this.menupCopy.Click+=new System.EventHandler(this.menuCopy_Click);
			this.menupPaste.Text="Paste";
			this.menupPaste.Click+=new System.EventHandler(this.menuPaste_Click);
			this.menupClear.Text="Clear";
			this.menupClear.Click+=new System.EventHandler(this.menuClear_Click);
			this.menupSelectAll.Text="";
			this.menupSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
			this.mainMenu.MenuItems.Add(this.menuEdit);
			this.menuEdit.MenuItems.Add(this.menuUndo);
			this.menuEdit.MenuItems.Add(this.menuRedo);
			this.menuEdit.MenuItems.Add(this.menuItem1);
			this.menuEdit.MenuItems.Add(this.menuCut);
			this.menuEdit.MenuItems.Add(this.menuCopy);
			this.menuEdit.MenuItems.Add(this.menuPaste);
			this.menuEdit.MenuItems.Add(this.menuClear);
			this.menuEdit.MenuItems.Add(this.menuSelectAll);
			this.menuEdit.Text="Edit";
			this.menuEdit.Popup += new System.EventHandler(this.menuEdit_Popup);
			this.menuEdit.Click+=new System.EventHandler(this.menuEdit_Click);
			this.menuUndo.Text="Undo";
			this.menuUndo.Click+=new System.EventHandler(this.menuUndo_Click);
			this.menuRedo.Text="Redo";
			this.menuRedo.Click+=new System.EventHandler(this.menuRedo_Click);
			this.menuItem1.Text="-";
			this.menuCut.Text="Cut";
			this.menuCut.Click+=new System.EventHandler(this.menuCut_Click);
			this.menuCopy.Text="Copy";
			this.menuCopy.Click+=new System.EventHandler(this.menuCopy_Click);
			this.menuPaste.Text="Paste";
			this.menuPaste.Click+=new System.EventHandler(this.menuPaste_Click);
			this.menuClear.Text="Clear";
			this.menuClear.Click+=new System.EventHandler(this.menuClear_Click);
			this.menuSelectAll.Text="Select All";
			this.menuSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
			this.inputPanel2.EnabledChanged += new System.EventHandler(this.inputPanel2_EnabledChanged);
			this.textBox1.Font=new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location=new System.Drawing.Point(-1, -1);
			this.textBox1.Multiline = true;
			this.textBox1.Size=new System.Drawing.Size(257, 25);
			this.textBox1.Text="";
			this.textBox1.GotFocus+=new System.EventHandler(this.textBox1_GotFocus);
			this.ClientSize=new System.Drawing.Size(252, 281);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.tabControl);
			this.Font=new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu=this.mainMenu;
			this.MinimizeBox=false;
			this.Text = "Health Insurnace";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
            this.Closing+=new CancelEventHandler(this.HealthInsuranceEdit_Closing);
			this.Load+=new System.EventHandler(this.frmNewRecord_Load);
		}
		
		/// <summary>
		/// Moves the panel up by the bar value from its resting top of 25. Value 0 puts it at 25
		/// and the portrait maximum 160 at -135, bringing the lower boxes into view.
		/// </summary>
		private void vScrollBar_ValueChanged(object sender, EventArgs e)
		{
			this.pnlDetails.Top=25-this.vScrollBar.Value;
		}
		
		private void ChangComponentsText()
		{
			#region Details
			#endregion

			#region Notes
			#endregion
		}

        /// <summary>
        /// Copies all ten boxes and the scroll position into sp; the caller sets tbfocused
        /// afterwards.
        /// </summary>
        private void setSnapshot(ref SnapShotHealthInsurance sp)
        {
            sp.Healthplan = txtHealthplan.Text;
            sp.Infophone = txtInfophone.Text;
            sp.Membernum = txtMembernum.Text;
            sp.MedicalGroup = txtMedicalGroup.Text;
            sp.PhoneGroup = txtPhoneGroup.Text;
            sp.Visitcopay = txtVisitcopay.Text;
            sp.ERcppay = txtERcppay.Text;
            sp.Drugscopay = txtDrugscopay.Text;
            sp.Pharmacies = txtPharmacies.Text;
            sp.Notes = txtNotes.Text;
            sp.ScrollValue = vScrollBar.Value;
        }

        /// <summary>
        /// Writes a snapshot back into the boxes. No handler here reacts to Text being set, so
        /// restoring pushes no undo entry; only the caller changes the stacks. Setting the bar
        /// value moves the panel through vScrollBar_ValueChanged.
        /// </summary>
        private void getSnapshot(SnapShotHealthInsurance sp)
        {
            txtHealthplan.Text = sp.Healthplan;
            txtInfophone.Text = sp.Infophone;
            txtMembernum.Text = sp.Membernum;
            txtMedicalGroup.Text = sp.MedicalGroup;
            txtPhoneGroup.Text = sp.PhoneGroup;
            txtVisitcopay.Text = sp.Visitcopay;
            txtERcppay.Text = sp.ERcppay;
            txtDrugscopay.Text = sp.Drugscopay;
            txtPharmacies.Text = sp.Pharmacies;
            txtNotes.Text = sp.Notes;
            // A value stored in landscape can pass the portrait Maximum, so it is held to it.
            vScrollBar.Value = Math.Min(vScrollBar.Maximum, sp.ScrollValue);
        }

        /// <summary>
        /// Compares the ten texts only. ScrollValue and tbfocused are left out, so scrolling or
        /// moving between boxes alone is not a change and pushes no snapshot.
        /// </summary>
        private bool CompareSnapshot(SnapShotHealthInsurance sp)
        {
            if (txtHealthplan.Text != sp.Healthplan) { return false; }
            if (txtInfophone.Text != sp.Infophone) { return false; }
            if (txtMembernum.Text != sp.Membernum) { return false; }
            if (txtVisitcopay.Text != sp.Visitcopay) { return false; }
            if (txtMedicalGroup.Text != sp.MedicalGroup) { return false; }
            if (txtPhoneGroup.Text != sp.PhoneGroup) { return false; }
            if (txtERcppay.Text != sp.ERcppay) { return false; }
            if (txtDrugscopay.Text != sp.Drugscopay) { return false; }
            if (txtPharmacies.Text != sp.Pharmacies) { return false; }
            if (txtNotes.Text != sp.Notes) { return false; }
            return true;
        }

        /// <summary>
        /// True only when all ten boxes hold empty strings; a box holding only spaces counts as
        /// filled, though the save trims it.
        /// </summary>
        private bool IsEmptyRecord()
        {
            if (txtHealthplan.Text != "") { return false; }
            if (txtInfophone.Text != "") { return false; }
            if (txtMembernum.Text != "") { return false; }
            if (txtVisitcopay.Text != "") { return false; }
            if (txtMedicalGroup.Text != "") { return false; }
            if (txtPhoneGroup.Text != "") { return false; }
            if (txtERcppay.Text != "") { return false; }
            if (txtDrugscopay.Text != "") { return false; }
            if (txtPharmacies.Text != "") { return false; }
            if (txtNotes.Text != "") { return false; }
            return true;
        }

        private void LoadRecorderFormDB()
        {
            // A failure is reported. A failure part-way leaves the earlier fields filled and the
            // rest blank.
            try
            {
                using (InTheHand.AdoceNet.Recordset r = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from HealthInsurance where ID=" + _ID))
                {
                    // textBox1 gets the plan name as loaded; nothing in this form updates it when
                    // txtHealthplan is edited.
                    textBox1.Text = r.Fields["Healthplan"].Value.ToString();
                    txtHealthplan.Text = r.Fields["Healthplan"].Value.ToString();
                    txtInfophone.Text = r.Fields["Infophone"].Value.ToString();
                    txtMembernum.Text = r.Fields["Membernum"].Value.ToString();
                    txtMedicalGroup.Text = r.Fields["MedicalGroup"].Value.ToString();
                    txtPhoneGroup.Text = r.Fields["PhoneGroup"].Value.ToString();
                    txtVisitcopay.Text = r.Fields["Visitcopay"].Value.ToString();
                    txtDrugscopay.Text = r.Fields["Drugscopay"].Value.ToString();
                    txtERcppay.Text = r.Fields["ERcppay"].Value.ToString();
                    txtPharmacies.Text = r.Fields["Pharmacies"].Value.ToString();
                    txtNotes.Text = r.Fields["Notes"].Value.ToString();
                    r.Close();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("The record could not be read.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void SaveRecordertoDB()
        {
            // Updates only the row selected by ID and inserts nothing. A failure is reported, and
            // the form still closes.
            try
            {
                // The row is reread and edited in place. Trim drops leading and trailing white
                // space before storing, so " 12 " is saved as "12".
                using (InTheHand.AdoceNet.Recordset r = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from HealthInsurance where ID=" + _ID))
                {
                    r.Fields["Healthplan"].Value = txtHealthplan.Text.Trim();
                    r.Fields["Infophone"].Value = txtInfophone.Text.Trim();
                    r.Fields["Membernum"].Value = txtMembernum.Text.Trim();
                    r.Fields["MedicalGroup"].Value = txtMedicalGroup.Text.Trim();
                    r.Fields["PhoneGroup"].Value = txtPhoneGroup.Text.Trim();
                    r.Fields["Visitcopay"].Value = txtVisitcopay.Text.Trim();
                    r.Fields["Drugscopay"].Value = txtDrugscopay.Text.Trim();
                    r.Fields["ERcppay"].Value = txtERcppay.Text.Trim();
                    r.Fields["Pharmacies"].Value = txtPharmacies.Text.Trim();
                    r.Fields["Notes"].Value = txtNotes.Text.Trim();
                    r.Update();
                    r.Close();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

		/// <summary>
		/// Order matters. OriginalHeight is taken before any input panel change, the Edit items
		/// start disabled until the first popup sets them, and the base snapshot is taken only
		/// after the row is loaded so it matches the boxes. Its tbfocused is txtHealthplan, the box
		/// an undo back to the loaded state will focus.
		/// </summary>
		private void frmNewRecord_Load(object sender, System.EventArgs e)
		{
            this.OriginalHeight = this.tabControl.Height;

            menuUndo.Enabled = false;
            menuRedo.Enabled = false;
            menuCut.Enabled = false;
            menuCopy.Enabled = false;
            menuPaste.Enabled = false;
            menuClear.Enabled = false;
            menuSelectAll.Enabled = false;

            LoadRecorderFormDB();
            SnapShotHealthInsurance sp;
            sp = new SnapShotHealthInsurance();
            setSnapshot(ref sp);
            sp.tbfocused = txtHealthplan;
            stkUndo.Push(sp);
            // ic becomes 1 while im stays 0, so the first popup clears stkRedo, which is empty
            // then.
            ic++;
		}

        /// <summary>
        /// Capitalizes a box whose whole text is one character and puts the caret after it: typing
        /// "a" into an empty box gives "A". It runs on every key release, so deleting back to a
        /// single letter capitalizes that letter too.
        /// </summary>
        private void txtControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (((TextBox)sender).Text.Length == 1)
            {
                char[] temp = ((TextBox)sender).Text.ToCharArray();
                ((TextBox)sender).Text = char.ToUpper(temp[0]).ToString();
                ((TextBox)sender).SelectionStart = 1;
                ((TextBox)sender).SelectionLength = 0;
            }
        }

		/// <summary>
		/// txtNotes routes its KeyDown here too. Enter closes the form, and closing saves the
		/// record, except in the notes, where Enter starts a new line.
		/// </summary>
		private void frmNew_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
					// Each press moves one SmallChange (26), held to the bar's range.
					vScrollBar.Value=Math.Max(vScrollBar.Minimum, vScrollBar.Value-26);
					break;
				case Keys.Down:
					// Held to Maximum: from 150 in portrait, Down gives 160, not 176.
					vScrollBar.Value=Math.Min(vScrollBar.Maximum, vScrollBar.Value+26);
					break;
				case Keys.Enter:
					// The form and txtNotes are the only KeyDown sources wired to this handler, so
					// this test tells them apart.
					if (sender != txtNotes)
						this.Close();
					break;
				case Keys.Left:
					break;
				case Keys.Right:
					break;
			}
		}

		private void control_LoseFocus(object sender, EventArgs e)
		{
			this.inputPanel2.Enabled=false;
		}

        /// <summary>
        /// Refreshes the Edit items each time the menu opens. It first records any unsnapshotted
        /// change, so Undo has a state to step back to, then drops stkRedo if a new snapshot
        /// follows an undo, then sets Cut, Copy, Clear, Select All and Paste from thisControl's
        /// selection, its text and the clipboard.
        /// </summary>
        private void menuEdit_Popup(object sender, EventArgs e)
        {
            // Undo pops the top and restores the entry beneath, so it needs at least two entries.
            menuUndo.Enabled = (stkUndo.Count == 1) ? false : true;
            menuRedo.Enabled = (stkRedo.Count == 0) ? false : true;

            if (!CompareSnapshot((SnapShotHealthInsurance)stkUndo.Peek()))
            {
                SnapShotHealthInsurance sp;
                sp = new SnapShotHealthInsurance();
                setSnapshot(ref sp);
                sp.tbfocused = thisControl;
                stkUndo.Push(sp);
                ic++;
                // Checked again after the push, since the new entry makes Undo available.
                menuUndo.Enabled = (stkUndo.Count == 1) ? false : true;
            }
            if (im < ic)
            {
                while (stkRedo.Count != 0)
                    stkRedo.Pop();
                menuRedo.Enabled = false;
            }

            // Before any box has had focus, the clipboard items keep the disabled state Load gave
            // them.
            if (thisControl == null)
                return;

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
            {
                menuSelectAll.Enabled = true;
            }
            else
            {
                menuSelectAll.Enabled = false;
            }

            if (Clipboard.IsClipboardTextAvailable()) menuPaste.Enabled = true;
            else menuPaste.Enabled = false;

        }

        /// <summary>
        /// Moves the top snapshot to stkRedo, restores the one beneath, then focuses that
        /// snapshot's box and shows its tab. With [loaded, edit1] on stkUndo, undo leaves [loaded]
        /// and fills the boxes from it.
        /// </summary>
        private void menuUndo_Click(object sender, EventArgs e)
        {
            if (stkUndo.Count == 0)
                return;

            stkRedo.Push(stkUndo.Pop());
            SnapShotHealthInsurance sp = (SnapShotHealthInsurance)stkUndo.Peek();
            getSnapshot(sp);
            sp.tbfocused.Focus();
            if (sp.tbfocused == txtNotes)
                tabControl.SelectedIndex = 1;
            else
                tabControl.SelectedIndex = 0;
            ic--;
            // Marks this undo point; any later push makes ic exceed im.
            im = ic;
        }

        /// <summary>
        /// Restores the top of stkRedo before moving it to stkUndo, so the new undo top equals the
        /// boxes and the next popup pushes nothing. ic and im are left as they are.
        /// </summary>
        private void menuRedo_Click(object sender, EventArgs e)
        {
            if (stkRedo.Count == 0)
                return;

            SnapShotHealthInsurance sp = (SnapShotHealthInsurance)stkRedo.Peek();
            getSnapshot(sp);
            stkUndo.Push(stkRedo.Pop());
            sp.tbfocused.Focus();
            if (sp.tbfocused == txtNotes)
                tabControl.SelectedIndex = 1;
            else
                tabControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies the selected text out, then removes it; the box's text is rewritten whole.
        /// </summary>
        private void menuCut_Click(object sender, EventArgs e)
        {
            string got = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
            Clipboard.SetClipboardText(got);

            thisControl.Text = thisControl.Text.Remove(thisControl.SelectionStart, thisControl.SelectionLength);
        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            string got = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
            Clipboard.SetClipboardText(got);
        }

        /// <summary>
        /// Replaces the selection with the clipboard text, or inserts at the caret when nothing is
        /// selected. "abcdef" with start 2, length 2 and clipboard "XY" becomes "abef", then
        /// "abXYef".
        /// </summary>
        private void menuPaste_Click(object sender, EventArgs e)
        {
            string got = thisControl.Text;
            int pasteplace = thisControl.SelectionStart;
            string thePaste = Clipboard.GetClipboardText();

            got = got.Remove(pasteplace, thisControl.SelectionLength);
            got = got.Insert(pasteplace, thePaste);
            thisControl.Text = got;
        }

        /// <summary>
        /// Empties the whole box, not only the selection.
        /// </summary>
        private void menuClear_Click(object sender, EventArgs e)
        {
            thisControl.Text = "";
        }

        private void menuSelectAll_Click(object sender, EventArgs e)
        {
            thisControl.SelectAll();
        }


        private void menuEdit_Click(object sender, EventArgs e)
        {

        }

        private void txtTitle_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fits the tabs into the screen area left visible by the soft input panel while it shows,
        /// and goes back to OriginalHeight when it hides. The bar is kept 45 and the notes box 43
        /// shorter than the tab control: with the portrait height 272, the bar is 227 and the notes
        /// box 229.
        /// </summary>
        private void inputPanel2_EnabledChanged(object sender, EventArgs e)
        {
            if (inputPanel2.Enabled)
            {
                tabControl.Height = inputPanel2.VisibleDesktop.Height;
                vScrollBar.Height = inputPanel2.VisibleDesktop.Height - 45;
                
                txtNotes.Height = tabControl.Height - 43;
            }
            else
            {
                tabControl.Height = OriginalHeight;
                vScrollBar.Height = tabControl.Height - 45;
                txtNotes.Height = tabControl.Height - 43;
            }
        }

        /// <summary>
        /// Runs for every data box, txtNotes included. It shows the input panel, lends the box the
        /// shared context menu, makes it thisControl, records a snapshot of any change made before
        /// the move, then scrolls the details so the box's bottom edge is in view.
        /// </summary>
        private void control_GotFocus(object sender, EventArgs e)
        {
            inputPanel2.Enabled = true;
            ((TextBox)sender).ContextMenu = contextMenu1;
            thisControl = (TextBox)sender;
            SnapShotHealthInsurance sp;
            // Raises ic like the popups, so the next popup clears the redo history.
            if (!CompareSnapshot((SnapShotHealthInsurance)stkUndo.Peek()))
            {
                sp = new SnapShotHealthInsurance();
                setSnapshot(ref sp);
                sp.tbfocused = (TextBox)sender;
                stkUndo.Push(sp);
                ic++;
            }

            int ptp = pnlDetails.Top;
            // Portrait unless the screen is wider than tall, as Resize decides it.
            if (Screen.PrimaryScreen.Bounds.Width <= Screen.PrimaryScreen.Bounds.Height)
            {
                // Setting Value runs vScrollBar_ValueChanged, which resets Top to 25 - Value, so
                // the box's bottom lands at 164. Example: txtPharmacies (top 193, height 20) with
                // panel top 25 gives 238 > 170, so Top = 164 - 193 - 20 - 25 = -74 and Value 74,
                // then the final Top is -49 and the bottom -49 + 213 = 164.
                if (thisControl.Top + thisControl.Height + ptp > 170)
                {
                    pnlDetails.Top = 164 - thisControl.Top - thisControl.Height - 25;
                    vScrollBar.Value = -pnlDetails.Top;
                }
            }
            else
            {
                // Same rule with a shorter window: the bottom lands at 84, and txtPharmacies gets
                // Value 54.
                if (thisControl.Top + thisControl.Height + ptp > 90)
                {
                    pnlDetails.Top = 84 - thisControl.Top - thisControl.Height - 25;
                    vScrollBar.Value = -pnlDetails.Top;
                }
            }
        }

        /// <summary>
        /// Hiding the input panel first puts the tab heights back through
        /// inputPanel2_EnabledChanged. An all-blank record is not saved; otherwise a blank plan
        /// name is stored as "Unnamed".
        /// </summary>
        private void HealthInsuranceEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.inputPanel2.Enabled = false;
            if (!IsEmptyRecord())
            {
                if (txtHealthplan.Text == "") txtHealthplan.Text = "Unnamed";
                SaveRecordertoDB();
            }
            this.inputPanel2.EnabledChanged -= new System.EventHandler(this.inputPanel2_EnabledChanged);
        }

        /// <summary>
        /// Same steps as menuEdit_Popup for the context menu's copies of the items. Both handlers
        /// share ic, im and the stacks, so opening either one can push a snapshot or drop redo.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            menupUndo.Enabled = (stkUndo.Count == 1) ? false : true;
            menupRedo.Enabled = (stkRedo.Count == 0) ? false : true;

            if (!CompareSnapshot((SnapShotHealthInsurance)stkUndo.Peek()))
            {
                SnapShotHealthInsurance sp;
                sp = new SnapShotHealthInsurance();
                setSnapshot(ref sp);
                sp.tbfocused = thisControl;
                stkUndo.Push(sp);
                ic++;
                menupUndo.Enabled = (stkUndo.Count == 1) ? false : true;
            }

            if (im < ic)
            {
                while (stkRedo.Count != 0)
                    stkRedo.Pop();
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
            {
                menupSelectAll.Enabled = true;
            }
            else
            {
                menupSelectAll.Enabled = false;
            }

            if (Clipboard.IsClipboardTextAvailable())
                menupPaste.Enabled = true;
            else
                menupPaste.Enabled = false;

        }

        /// <summary>
        /// textBox1 serves as a heading: focus on it is passed straight on to textBox2.
        /// </summary>
        private void textBox1_GotFocus(object sender, EventArgs e)
        {
            textBox2.Focus();
        }

        /// <summary>
        /// Takes the shared context menu back, so it appears only on the box that has focus.
        /// </summary>
        private void control_LostFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).ContextMenu = null;
        }

        /// <summary>
        /// Orientation is judged from the screen, not the form: wider than tall is landscape.
        /// OriginalHeight is taken again because each layout sets its own tab height, 272 in
        /// portrait and 188 in landscape.
        /// </summary>
        private void HealthInsuranceEdit_Resize(object sender, EventArgs e)
        {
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
            OriginalHeight = tabControl.Height;
        }

        /// <summary>
        /// Landscape layout: wider boxes (204) and a shorter bar (142) whose Maximum rises to 208,
        /// since less of the 736-tall panel shows at once. Labels and boxes keep their portrait
        /// positions.
        /// </summary>
        private void Landscape()
        {
            this.tabControl.Size = new System.Drawing.Size(626, 188);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(618, 160);
            this.vScrollBar.Location = new System.Drawing.Point(304, 24);
            this.vScrollBar.Maximum = 208;
            this.vScrollBar.Size = new System.Drawing.Size(16, 142);
            this.pnlDetails.Location = new System.Drawing.Point(0, 25);
            this.pnlDetails.Size = new System.Drawing.Size(300, 736);
            this.textBox2.Location = new System.Drawing.Point(-12, 248);
            this.textBox2.Size = new System.Drawing.Size(257, 25);
            this.label12.Location = new System.Drawing.Point(-1, 193);
            this.label12.Size = new System.Drawing.Size(81, 15);
            this.txtPharmacies.Location = new System.Drawing.Point(84, 193);
            this.txtPharmacies.Size = new System.Drawing.Size(204, 20);
            this.label5.Location = new System.Drawing.Point(-1, 170);
            this.label5.Size = new System.Drawing.Size(81, 15);
            this.txtERcppay.Location = new System.Drawing.Point(84, 170);
            this.txtERcppay.Size = new System.Drawing.Size(204, 20);
            this.label6.Location = new System.Drawing.Point(-1, 147);
            this.label6.Size = new System.Drawing.Size(81, 15);
            this.txtDrugscopay.Location = new System.Drawing.Point(84, 147);
            this.txtDrugscopay.Size = new System.Drawing.Size(204, 20);
            this.label7.Location = new System.Drawing.Point(-1, 123);
            this.label7.Size = new System.Drawing.Size(81, 15);
            this.txtVisitcopay.Location = new System.Drawing.Point(84, 124);
            this.txtVisitcopay.Size = new System.Drawing.Size(204, 20);
            this.label8.Location = new System.Drawing.Point(-1, 101);
            this.label8.Size = new System.Drawing.Size(81, 15);
            this.txtPhoneGroup.Location = new System.Drawing.Point(84, 101);
            this.txtPhoneGroup.Size = new System.Drawing.Size(204, 20);
            this.label3.Location = new System.Drawing.Point(-1, 78);
            this.label3.Size = new System.Drawing.Size(81, 15);
            this.txtMedicalGroup.Location = new System.Drawing.Point(84, 78);
            this.txtMedicalGroup.Size = new System.Drawing.Size(204, 20);
            this.label4.Location = new System.Drawing.Point(-1, 56);
            this.label4.Size = new System.Drawing.Size(81, 15);
            this.txtMembernum.Location = new System.Drawing.Point(84, 55);
            this.txtMembernum.Size = new System.Drawing.Size(204, 20);
            this.label2.Location = new System.Drawing.Point(-2, 36);
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.txtInfophone.Location = new System.Drawing.Point(84, 32);
            this.txtInfophone.Size = new System.Drawing.Size(204, 20);
            this.label1.Location = new System.Drawing.Point(-2, 12);
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.txtHealthplan.Location = new System.Drawing.Point(84, 9);
            this.txtHealthplan.Size = new System.Drawing.Size(204, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(618, 332);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            this.txtNotes.Size = new System.Drawing.Size(320, 142);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(321, 25);
            ClientSize = new System.Drawing.Size(626, 369);
        }

        /// <summary>
        /// Puts back the portrait sizes that InitializeComponent sets, with vScrollBar Maximum 160.
        /// </summary>
        private void Portrait()
        {
            this.tabControl.Size = new System.Drawing.Size(252, 272);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(244, 244);
            this.vScrollBar.Location = new System.Drawing.Point(226, 24);
            this.vScrollBar.Maximum = 160;
            this.vScrollBar.Size = new System.Drawing.Size(16, 227);
            this.pnlDetails.Location = new System.Drawing.Point(0, 25);
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
            this.textBox2.Location = new System.Drawing.Point(-12, 208);
            this.textBox2.Size = new System.Drawing.Size(257, 25);
            this.label12.Location = new System.Drawing.Point(-1, 193);
            this.label12.Size = new System.Drawing.Size(81, 15);
            this.txtPharmacies.Location = new System.Drawing.Point(84, 193);
            this.txtPharmacies.Size = new System.Drawing.Size(131, 20);
            this.label5.Location = new System.Drawing.Point(-1, 170);
            this.label5.Size = new System.Drawing.Size(81, 15);
            this.txtERcppay.Location = new System.Drawing.Point(84, 170);
            this.txtERcppay.Size = new System.Drawing.Size(131, 20);
            this.label6.Location = new System.Drawing.Point(-1, 147);
            this.label6.Size = new System.Drawing.Size(81, 15);
            this.txtDrugscopay.Location = new System.Drawing.Point(84, 147);
            this.txtDrugscopay.Size = new System.Drawing.Size(131, 20);
            this.label7.Location = new System.Drawing.Point(-1, 123);
            this.label7.Size = new System.Drawing.Size(81, 15);
            this.txtVisitcopay.Location = new System.Drawing.Point(84, 124);
            this.txtVisitcopay.Size = new System.Drawing.Size(131, 20);
            this.label8.Location = new System.Drawing.Point(-1, 101);
            this.label8.Size = new System.Drawing.Size(81, 15);
            this.txtPhoneGroup.Location = new System.Drawing.Point(84, 101);
            this.txtPhoneGroup.Size = new System.Drawing.Size(131, 20);
            this.label3.Location = new System.Drawing.Point(-1, 78);
            this.label3.Size = new System.Drawing.Size(81, 15);
            this.txtMedicalGroup.Location = new System.Drawing.Point(84, 78);
            this.txtMedicalGroup.Size = new System.Drawing.Size(131, 20);
            this.label4.Location = new System.Drawing.Point(-1, 56);
            this.label4.Size = new System.Drawing.Size(81, 15);
            this.txtMembernum.Location = new System.Drawing.Point(84, 55);
            this.txtMembernum.Size = new System.Drawing.Size(131, 20);
            this.label2.Location = new System.Drawing.Point(-2, 36);
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.txtInfophone.Location = new System.Drawing.Point(84, 32);
            this.txtInfophone.Size = new System.Drawing.Size(131, 20);
            this.label1.Location = new System.Drawing.Point(-2, 12);
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.txtHealthplan.Location = new System.Drawing.Point(84, 9);
            this.txtHealthplan.Size = new System.Drawing.Size(131, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(244, 244);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            this.txtNotes.Size = new System.Drawing.Size(240, 321);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(257, 25);
            ClientSize = new System.Drawing.Size(252, 281);
        }



    }
}
