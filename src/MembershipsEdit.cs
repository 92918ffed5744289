/*
 * Edits one row of the Memberships table, chosen by the numeric ID passed to the constructor, in a
 * two-tab form on Windows CE. Load fills eight text boxes from the row, and Closing writes them
 * back trimmed unless every box is empty. Undo and redo use two stacks of field snapshots; a
 * snapshot is pushed on Load, when a text box gains focus and when the Edit or context menu opens,
 * but only if the fields differ from the top snapshot. Both menus share click handlers that act on
 * the last focused box. Resize swaps portrait and landscape layouts, the input panel shrinks the
 * tabs, and the scroll bar moves the details panel.
 */
namespace CaldeFen
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using InTheHand.AdoceNet;
    using Microsoft.WindowsCE.Forms;
    using System.Collections;

    /// <summary>
    /// All handlers share the two snapshot stacks, the ic/im counters and thisControl. The Edit and
    /// context menu items reach the same click handlers, so the two menus stay in step.
    /// </summary>
    public class MembershipsEdit : Form
    {
        /// <summary>
        /// Full tab control height that is restored when the input panel hides. Load captures it
        /// (272 from the designer), and every Resize captures it again: 272 in portrait, 188 in
        /// landscape.
        /// </summary>
        private int OriginalHeight;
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
        /// Key of the row to edit. Because it is an int, the SQL text that Load and Save build from
        /// it holds only digits and a sign.
        /// </summary>
        private int _ID = 0;
        private VScrollBar vScrollBar;
        private Panel pnlDetails;
        private InputPanel inputPanel2;
        private Label label1;
        private Label label2;
        /// <summary>
        /// ic counts undo snapshots pushed by Load, the popups and on focus; undo decrements it. im
        /// records ic at the last undo. When a new snapshot makes ic exceed im, the redo stack is
        /// emptied.
        /// </summary>
        private int ic = 0, im = 0;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        /// <summary>
        /// Control names do not match their columns. As the labels and the load/save code show,
        /// txtLicense holds Organization, txtState MemberID, txtIssuer Phonenum and txtInfophone
        /// Fee.
        /// </summary>
        private TextBox txtInfophone;
        private TextBox txtIssuer;
        private TextBox txtExpireson;
        private TextBox txtSince;
        private TextBox txtState;
        private TextBox txtLicense;
        private TextBox txtOwner;
        /// <summary>
        /// Hidden box that receives focus handed on from the header box textBox1.
        /// </summary>
        private TextBox textBox2;
        private MenuItem menuSelectAll;
        /// <summary>
        /// Bold header across the top, filled with the owner name prefixed by two spaces on Load.
        /// Save never reads it.
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// Each entry holds all eight field texts, the scroll value and the text box that was
        /// focused when it was taken. The bottom entry is the baseline pushed by Load.
        /// </summary>
        private Stack stkUndo = new Stack();
        private Stack stkRedo = new Stack();
        private ContextMenu contextMenu1;
        /// <summary>
        /// Last text box that gained focus, and the target of Cut, Copy, Paste, Clear and Select
        /// All. control_LostFocus does not reset it, so it keeps pointing at the previous box after
        /// focus moves away.
        /// </summary>
        private TextBox thisControl = null;
        private MenuItem menupUndo;
        private MenuItem menupRedo;
        private MenuItem menupCut;
        private MenuItem menupCopy;
        private MenuItem menupPaste;
        private MenuItem menupSelectAll;
        private MenuItem menupClear;
       
        /// <summary>
        /// int.Parse throws FormatException for a non-numeric ID before any control exists. Resize
        /// is hooked only after InitializeComponent, so setting ClientSize there does not trigger
        /// the layout switch.
        /// </summary>
        public MembershipsEdit(string ID)
        {
            _ID = int.Parse(ID);
            InitializeComponent();
            Resize += new EventHandler(MembershipsEdit_Resize);
        }
        
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            
        }

        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tabDetails = new TabPage();
            this.textBox1 = new TextBox();
            this.vScrollBar = new VScrollBar();
            this.pnlDetails = new Panel();
            this.textBox2 = new TextBox();
            this.label5 = new Label();
            this.txtInfophone = new TextBox();
            this.label6 = new Label();
            this.txtIssuer = new TextBox();
            this.label7 = new Label();
            this.txtExpireson = new TextBox();
            this.label8 = new Label();
            this.txtSince = new TextBox();
            this.label4 = new Label();
            this.txtState = new TextBox();
            this.label2 = new Label();
            this.txtLicense = new TextBox();
            this.label1 = new Label();
            this.txtOwner = new TextBox();
            this.tabNotes = new TabPage();
            this.txtNotes = new TextBox();
            this.mainMenu = new MainMenu();
            this.menuEdit = new MenuItem();
            this.menuUndo = new MenuItem();
            this.menuRedo = new MenuItem();
            this.menuItem1 = new MenuItem();
            this.menuCut = new MenuItem();
            this.menuCopy = new MenuItem();
            this.menuPaste = new MenuItem();
            this.menuClear = new MenuItem();
            this.menuSelectAll = new MenuItem();
            this.inputPanel2 = new InputPanel();
            this.contextMenu1 = new ContextMenu();
            this.menupUndo = new MenuItem();
            this.menupRedo = new MenuItem();
            this.menupCut = new MenuItem();
            this.menupCopy = new MenuItem();
            this.menupPaste = new MenuItem();
            this.menupSelectAll= new MenuItem();
            this.menupClear = new MenuItem();

            this.tabControl.Controls.Add(this.tabDetails);
            this.tabControl.Controls.Add(this.tabNotes);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(252, 272);
            this.tabDetails.Controls.Add(this.vScrollBar);
            this.tabDetails.Controls.Add(this.pnlDetails);
            this.tabDetails.Location = new Point(4, 4);
            this.tabDetails.Size = new Size(244, 244);
            this.tabDetails.Text = "Details";
            this.vScrollBar.LargeChange = 52;
            this.vScrollBar.Location = new Point(226, 25);
            this.vScrollBar.Maximum = 130;
            this.vScrollBar.Size = new Size(16, 225);
            this.vScrollBar.SmallChange = 26;
            this.vScrollBar.ValueChanged += new EventHandler(this.vScrollBar_ValueChanged);
            this.pnlDetails.Controls.Add(this.textBox2);
            this.pnlDetails.Controls.Add(this.label5);
            this.pnlDetails.Controls.Add(this.txtInfophone);
            this.pnlDetails.Controls.Add(this.label6);
            this.pnlDetails.Controls.Add(this.txtIssuer);
            this.pnlDetails.Controls.Add(this.label7);
            this.pnlDetails.Controls.Add(this.txtExpireson);
            this.pnlDetails.Controls.Add(this.label8);
            this.pnlDetails.Controls.Add(this.txtSince);
            this.pnlDetails.Controls.Add(this.label4);
            this.pnlDetails.Controls.Add(this.txtState);
            this.pnlDetails.Controls.Add(this.label2);
            this.pnlDetails.Controls.Add(this.txtLicense);
            this.pnlDetails.Controls.Add(this.label1);
            this.pnlDetails.Controls.Add(this.txtOwner);
            this.pnlDetails.Location = new Point(0, 26);
            this.pnlDetails.Size = new Size(232, 336);
            this.textBox2.Location = new Point(72, 248);
            this.textBox2.Size = new Size(104, 21);
            this.textBox2.Text = "textBox2";
            this.textBox2.Visible = false;
            this.label5.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.label5.Location = new Point(-3, 188);
            this.label5.Size = new Size(73, 15);
            this.label5.Text = "Fee:";
            this.label5.TextAlign = ContentAlignment.TopRight;
            this.txtInfophone.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.txtInfophone.Location = new Point(77, 185);
            this.txtInfophone.MaxLength = 255;
            this.txtInfophone.Size = new Size(138, 20);
            this.txtInfophone.Text = "";
            this.txtInfophone.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtInfophone.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtInfophone.KeyUp += new KeyEventHandler(this.txtControl_KeyUp);
            this.label6.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.label6.Location = new Point(-3, 157);
            this.label6.Size = new Size(73, 15);
            this.label6.Text = "Phone num:";
            this.label6.TextAlign = ContentAlignment.TopRight;
            this.txtIssuer.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.txtIssuer.Location = new Point(77, 156);
            this.txtIssuer.MaxLength = 255;
            this.txtIssuer.Size = new Size(138, 20);
            this.txtIssuer.Text = "";
            this.txtIssuer.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtIssuer.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtIssuer.KeyUp += new KeyEventHandler(this.txtControl_KeyUp);
            this.label7.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.label7.Location = new Point(-3, 127);
            this.label7.Size = new Size(73, 15);
            this.label7.Text = "Expires on:";
            this.label7.TextAlign = ContentAlignment.TopRight;
            this.txtExpireson.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.txtExpireson.Location = new Point(77, 127);
            this.txtExpireson.MaxLength = 255;
            this.txtExpireson.Size = new Size(138, 20);
            this.txtExpireson.Text = "";
            this.txtExpireson.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtExpireson.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtExpireson.KeyUp += new KeyEventHandler(this.txtControl_KeyUp);
            this.label8.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.label8.Location = new Point(-3, 99);
            this.label8.Size = new Size(73, 15);
            this.label8.Text = "Since:";
            this.label8.TextAlign = ContentAlignment.TopRight;
            this.txtSince.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.txtSince.Location = new Point(77, 99);
            this.txtSince.MaxLength = 255;
            this.txtSince.Size = new Size(138, 20);
            this.txtSince.Text = "";
            this.txtSince.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtSince.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtSince.KeyUp += new KeyEventHandler(this.txtControl_KeyUp);
            this.label4.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.label4.Location = new Point(-3, 71);
            this.label4.Size = new Size(73, 15);
            this.label4.Text = "Member ID:";
            this.label4.TextAlign = ContentAlignment.TopRight;

            this.txtState.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.txtState.Location = new Point(77, 70);
            this.txtState.MaxLength = 255;
            this.txtState.Size = new Size(138, 20);
            this.txtState.Text = "";
            this.txtState.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtState.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtState.KeyUp += new KeyEventHandler(this.txtControl_KeyUp);
            this.label2.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.label2.Location = new Point(-4, 46);
            this.label2.Size = new Size(73, 15);
            this.label2.Text = "Owner:";
            this.label2.TextAlign = ContentAlignment.TopRight;
            this.txtLicense.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.txtLicense.Location = new Point(77, 16);
            this.txtLicense.MaxLength = 255;
            this.txtLicense.Size = new Size(138, 20);
            this.txtLicense.Text = "";
            this.txtLicense.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtLicense.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtLicense.KeyUp += new KeyEventHandler(this.txtControl_KeyUp);
            this.label1.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.label1.Location = new Point(-4, 18);
            this.label1.Size = new Size(73, 15);
            this.label1.Text = "Organization:";
            this.label1.TextAlign = ContentAlignment.TopRight;
            this.txtOwner.Font = new Font("Arial", 8.25f, FontStyle.Regular);
            this.txtOwner.Location = new Point(76, 43);
            this.txtOwner.MaxLength = 255;
            this.txtOwner.Size = new Size(138, 20);
            this.txtOwner.Text = "";
            this.txtOwner.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtOwner.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtOwner.KeyUp += new KeyEventHandler(this.txtControl_KeyUp);
            this.tabNotes.Controls.Add(this.txtNotes);
            this.tabNotes.Location = new Point(4, 4);
            this.tabNotes.Size = new Size(244, 244);
            this.tabNotes.Text = "Notes";
            this.txtNotes.Location = new Point(0, 24);
            this.txtNotes.MaxLength = 255;
            this.txtNotes.Multiline = true;
            this.txtNotes.ScrollBars = ScrollBars.Vertical;
            this.txtNotes.Size = new Size(240, 231);
            this.txtNotes.Text = "";
            this.txtNotes.KeyDown += new KeyEventHandler(this.frmNew_KeyDown);
            this.txtNotes.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtNotes.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtNotes.KeyUp += new KeyEventHandler(this.txtControl_KeyUp);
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
            this.menuEdit.Popup += new EventHandler(this.menuEdit_Popup);
            this.menuEdit.Click += new EventHandler(this.menuEdit_Click);
            this.menuUndo.Text = "Undo";
            this.menuUndo.Click += new EventHandler(this.menuUndo_Click);
            this.menuRedo.Text = "Redo";
            this.menuRedo.Click += new EventHandler(this.menuRedo_Click);
            this.menuItem1.Text = "-";
            this.menuCut.Text = "Cut";
            this.menuCut.Click += new EventHandler(this.menuCut_Click);
            this.menuCopy.Text = "Copy";
            this.menuCopy.Click += new EventHandler(this.menuCopy_Click);
            this.menuPaste.Text = "Paste";
            this.menuPaste.Click += new EventHandler(this.menuPaste_Click);
            this.menuClear.Text = "Clear";
            this.menuClear.Click += new EventHandler(this.menuClear_Click);
            this.menuSelectAll.Text = "Select All";
            this.menuSelectAll.Click += new EventHandler(this.menuSelectAll_Click);
            this.inputPanel2.EnabledChanged += new EventHandler(this.inputPanel2_EnabledChanged);
            this.textBox1.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            this.textBox1.ForeColor = SystemColors.Highlight;
            this.textBox1.Location = new Point(-1, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Size = new Size(255, 25);
            this.textBox1.Text = "";
            this.textBox1.GotFocus += new EventHandler(this.textBox1_GotFocus_1);
            this.contextMenu1.MenuItems.Add(this.menupUndo);
            this.contextMenu1.MenuItems.Add(this.menupRedo);
            this.contextMenu1.MenuItems.Add(this.menupCut);
            this.contextMenu1.MenuItems.Add(this.menupCopy);
            this.contextMenu1.MenuItems.Add(this.menupPaste);
            this.contextMenu1.MenuItems.Add(this.menupClear);
            this.contextMenu1.MenuItems.Add(this.menupSelectAll);
            this.contextMenu1.Popup += new EventHandler(this.contextMenu1_Popup);
            this.menupUndo.Text = "Undo";
            this.menupUndo.Click += new EventHandler(this.menuUndo_Click);
            this.menupRedo.Text = "Redo";
            this.menupRedo.Click += new EventHandler(this.menuRedo_Click);
            this.menupCut.Text = "Cut";
            this.menupCut.Click += new EventHandler(this.menuCut_Click);
            this.menupCopy.Text = "Copy";
            this.menupCopy.Click += new EventHandler(this.menuCopy_Click);
            this.menupPaste.Text = "Paste";
            this.menupPaste.Click += new EventHandler(this.menuPaste_Click);
            this.menupSelectAll.Text = "Select All";
            this.menupSelectAll.Click += new EventHandler(this.menuSelectAll_Click);
            this.menupClear.Text = "Clear";
            this.menupClear.Click += new EventHandler(this.menuClear_Click);
            
            this.ClientSize = new Size(252, 297);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tabControl);
            this.Font = new Font("Arial", 9f, FontStyle.Regular);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Text = "Member Ships";
            this.KeyDown += new KeyEventHandler(this.frmNew_KeyDown);
            this.Closing += new CancelEventHandler(this.MembershipsEdit_Closing);
            this.Load += new EventHandler(this.frmNewRecord_Load);
        }

        /// <summary>
        /// Moves the details panel up by the scroll value. Value 0 puts its top at 25, and
        /// portrait's Maximum 130 puts it at -105. Dragging the bar stops at Maximum - LargeChange
        /// + 1 (79 in portrait), while the arrow keys in frmNew_KeyDown can set values up to
        /// Maximum.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            pnlDetails.Top = 25 - (sender as VScrollBar).Value;
        }

        private void ChangComponentsText()
        {
        }

        /// <summary>
        /// Copies every field's current text and the scroll value into sp. The caller sets
        /// tbfocused separately after this call.
        /// </summary>
        private void setSnapshot(ref SnapShotDriverLicenes sp)
        {
            sp.Owner = this.txtOwner.Text;
            sp.License = this.txtLicense.Text;
            sp.State = this.txtState.Text;
            sp.Since = this.txtSince.Text;
            sp.Expireson = this.txtExpireson.Text;
            sp.Issuer = this.txtIssuer.Text;
            sp.Infophone = this.txtInfophone.Text;
            sp.Notes = this.txtNotes.Text;
            sp.ScrollValue = this.vScrollBar.Value;
        }

        /// <summary>
        /// Restores text and scroll from a snapshot. The scroll value is clamped to the current
        /// Maximum: a snapshot with 200 taken in landscape (Maximum 230) restores as 130 in
        /// portrait.
        /// </summary>
        private void getSnapshot(SnapShotDriverLicenes sp)
        {
            this.txtOwner.Text = sp.Owner;
            this.txtLicense.Text = sp.License;
            this.txtState.Text = sp.State;
            this.txtSince.Text = sp.Since;
            this.txtExpireson.Text = sp.Expireson;
            this.txtIssuer.Text = sp.Issuer;
            this.txtInfophone.Text = sp.Infophone;
            this.txtNotes.Text = sp.Notes;
            this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, sp.ScrollValue);
        }

        /// <summary>
        /// Compares only the eight texts, not ScrollValue or tbfocused, so scrolling alone never
        /// creates a new undo step.
        /// </summary>
        private bool CompareSnapshot(SnapShotDriverLicenes sp)
        {
            if (this.txtOwner.Text != sp.Owner) return false;
            if (this.txtLicense.Text != sp.License) return false;
            if (this.txtState.Text != sp.State) return false;
            if (this.txtSince.Text != sp.Since) return false;
            if (this.txtExpireson.Text != sp.Expireson) return false;
            if (this.txtIssuer.Text != sp.Issuer) return false;
            if (this.txtInfophone.Text != sp.Infophone) return false;
            if (this.txtNotes.Text != sp.Notes) return false;
            return true;
        }


        /// <summary>
        /// Uses exact comparison with no trimming, so a box holding only spaces counts as content,
        /// and Closing will then save the record.
        /// </summary>
        private bool IsEmptyRecord()
        {
            if (this.txtOwner.Text != "") return false;
            if (this.txtLicense.Text != "") return false;
            if (this.txtState.Text != "") return false;
            if (this.txtSince.Text != "") return false;
            if (this.txtExpireson.Text != "") return false;
            if (this.txtIssuer.Text != "") return false;
            if (this.txtInfophone.Text != "") return false;
            if (this.txtNotes.Text != "") return false;
            return true;
        }

        /// <summary>
        /// Reads the single row for _ID into the boxes. Any exception is swallowed, which leaves
        /// the boxes as they were, empty on first load, and the baseline snapshot then records
        /// those empty values.
        /// </summary>
        private void LoadRecorderFormDB()
        {
            try
            {
                string connString = Global.GetAppPath() + @"\PIM.tmp";
                using (Recordset rs = dbaccess.QueryTheRecords(connString, "select * from Memberships where ID=" + _ID.ToString()))
                {
                    textBox1.Text = "  " + rs.Fields["Owner"].Value.ToString();
                    txtOwner.Text = rs.Fields["Owner"].Value.ToString();
                    txtLicense.Text = rs.Fields["Organization"].Value.ToString();
                    txtState.Text = rs.Fields["MemberID"].Value.ToString();
                    txtSince.Text = rs.Fields["Membersince"].Value.ToString();
                    txtExpireson.Text = rs.Fields["Expireson"].Value.ToString();
                    txtIssuer.Text = rs.Fields["Phonenum"].Value.ToString();
                    txtInfophone.Text = rs.Fields["Fee"].Value.ToString();
                    txtNotes.Text = rs.Fields["Notes"].Value.ToString();
                    rs.Close();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Writes the boxes back to the same row and calls Update. Any exception, including a
        /// failed query or update, ends in the warning box instead of escaping from Closing.
        /// </summary>
        private void SaveRecordertoDB()
        {
            try
            {
                string connString = Global.GetAppPath() + @"\PIM.tmp";
                // Only the row returned for _ID is updated. If none exists, nothing is saved and
                // a warning is shown.
                using (Recordset rs = dbaccess.QueryTheRecords(connString, "select * from Memberships where ID=" + _ID.ToString()))
                {
                    // Values are stored trimmed, but the boxes are not changed, so the form still
                    // shows the untrimmed text.
                    rs.Fields["Owner"].Value = txtOwner.Text.Trim();
                    rs.Fields["Organization"].Value = txtLicense.Text.Trim();
                    rs.Fields["MemberID"].Value = txtState.Text.Trim();
                    rs.Fields["Membersince"].Value = txtSince.Text.Trim();
                    rs.Fields["Expireson"].Value = txtExpireson.Text.Trim();
                    rs.Fields["Phonenum"].Value = txtIssuer.Text.Trim();
                    rs.Fields["Fee"].Value = txtInfophone.Text.Trim();
                    rs.Fields["Notes"].Value = txtNotes.Text.Trim();
                    rs.Update();
                    rs.Close();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Disables every edit command until the first menu popup re-evaluates them. It then loads
        /// the row and pushes the baseline snapshot, which counts as ic = 1.
        /// </summary>
        private void frmNewRecord_Load(object sender, EventArgs e)
        {
            OriginalHeight = tabControl.Height;
            menuUndo.Enabled = false;
            menuRedo.Enabled = false;
            menuCut.Enabled = false;
            menuCopy.Enabled = false;
            menuPaste.Enabled = false;
            menuClear.Enabled= false;
            menuSelectAll.Enabled = false;
            LoadRecorderFormDB();
            SnapShotDriverLicenes sp = new SnapShotDriverLicenes();
            setSnapshot(ref sp);
            // The baseline names txtOwner as its focused box, so undoing back to it focuses Owner
            // and selects the Details tab.
            sp.tbfocused = this.txtOwner;
            stkUndo.Push(sp);
            ic++;
        }

        /// <summary>
        /// Capitalises the first character typed into an empty box: when the text becomes "a", it
        /// is replaced by "A". This runs on every key-up while the length is 1, including in
        /// txtNotes.
        /// </summary>
        private void txtControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (((TextBox)sender).Text.Length == 1)
            {
                // Assigning Text moves the caret, so it is placed back after the single character
                // with nothing selected.
                char[] value = ((TextBox)sender).Text.ToCharArray();
                ((TextBox)sender).Text = char.ToUpper(value[0]).ToString();
                ((TextBox)sender).SelectionStart = 1;
                ((TextBox)sender).SelectionLength = 0;
            }
        }

        /// <summary>
        /// Handles keys for both the form and txtNotes, so Up and Down in the notes box also move
        /// the details scroll bar.
        /// </summary>
        private void frmNew_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // The step of 26 matches SmallChange and is clamped to the bar's range. From
                    // 10, Up gives 0 rather than -16.
                    vScrollBar.Value = Math.Max(vScrollBar.Minimum, vScrollBar.Value - 26);
                    break;

                case Keys.Down:
                    vScrollBar.Value = Math.Min(vScrollBar.Maximum, vScrollBar.Value + 26);
                    break;
                // Enter closes the form, and Closing then saves the record. This handler is also
                // wired to txtNotes, where Enter starts a new line instead.
                case Keys.Enter:
                    if (sender != this.txtNotes) this.Close();
                    break;
            }
        }

        private void control_LoseFocus(object sender, EventArgs e)
        {
            this.inputPanel2.Enabled = false;
        }

        /// <summary>
        /// Undo/Redo enablement is read first; a snapshot pushed below re-evaluates Undo. Cut, Copy
        /// and Clear depend on a selection, Select All on non-empty text, and Paste on clipboard
        /// text.
        /// </summary>
        private void menuEdit_Popup(object sender, EventArgs e)
        {
            // Undo stays disabled while only Load's baseline is on the stack, so that baseline is
            // never popped through this menu.
            this.menuUndo.Enabled = (stkUndo.Count != 1);
            this.menuRedo.Enabled = (stkRedo.Count != 0);

            if (!CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek())) // changes since the last snapshot
            {
                SnapShotDriverLicenes sp2 = new SnapShotDriverLicenes();
                setSnapshot(ref sp2);
                sp2.tbfocused = thisControl;
                stkUndo.Push(sp2);
                ic++;
                this.menuUndo.Enabled = (stkUndo.Count != 1);
            }
            // A trace of the two counters: Load makes ic 1 and im 0. An edit followed by a popup
            // makes ic 2, and undo then sets ic and im to 1. A later popup with no new edit leaves
            // im == ic, so redo survives. A new edit pushes ic to 2 and clears it.
            if (im < ic)
            {
                while (stkRedo.Count != 0)
                {
                    stkRedo.Pop();
                }
                this.menuRedo.Enabled = false;
            }

            // With no box focused yet, the method returns here, so Cut, Copy, Paste, Clear and
            // Select All keep their previous state, which is disabled after Load.
            if (thisControl == null) return;
            if (thisControl.SelectionLength > 0)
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
            if (thisControl.Text != "")
            {
                this.menuSelectAll.Enabled = true;
            }
            else
            {
                this.menuSelectAll.Enabled = false;
            }
            if ((Clipboard.IsClipboardTextAvailable()))
            {
                this.menuPaste.Enabled = true;
            }
            else
            {
                this.menuPaste.Enabled = false;
            }
        }

        /// <summary>
        /// Moves the top snapshot to the redo stack and restores the one beneath it. It then
        /// focuses that snapshot's box and shows the Notes tab (index 1) for txtNotes, or Details
        /// (index 0) for any other box.
        /// </summary>
        private void menuUndo_Click(object sender, EventArgs e)
        {
            if (stkUndo.Count == 0) return;
            stkRedo.Push(stkUndo.Pop());
            SnapShotDriverLicenes sp = (SnapShotDriverLicenes)stkUndo.Peek();
            getSnapshot(sp);
            sp.tbfocused.Focus();
            if (sp.tbfocused == txtNotes)
            {
                tabControl.SelectedIndex = 1;
            }
            else
            {
                tabControl.SelectedIndex = 0;
            }
            // Setting im to the lowered ic lets popups keep redo until a new snapshot pushes ic
            // above im again.
            ic--;
            im = ic;
        }

        /// <summary>
        /// Restores the top redo snapshot and moves it back onto the undo stack. It leaves ic and
        /// im unchanged.
        /// </summary>
        private void menuRedo_Click(object sender, EventArgs e)
        {
            if (stkRedo.Count == 0) return;
            SnapShotDriverLicenes sp = (SnapShotDriverLicenes)stkRedo.Peek();
            getSnapshot(sp);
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

        /// <summary>
        /// Copies the selected substring to the clipboard and removes it from the box by rebuilding
        /// Text.
        /// </summary>
        private void menuCut_Click(object sender, EventArgs e)
        {
            string cuttext = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
            Clipboard.SetClipboardText(cuttext);
            thisControl.Text = thisControl.Text.Remove(thisControl.SelectionStart, thisControl.SelectionLength);
        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            string cuttext = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
            Clipboard.SetClipboardText(cuttext);
        }

        /// <summary>
        /// Replaces the selection with the clipboard text at SelectionStart. For "abcdef" with
        /// selection start 2 and length 2 and clipboard "XY", the result is "abXYef". With no
        /// selection, the text is simply inserted at the caret.
        /// </summary>
        private void menuPaste_Click(object sender, EventArgs e)
        {
            string txt = thisControl.Text;
            int start = thisControl.SelectionStart;
            string pastetext = Clipboard.GetClipboardText();
            txt = txt.Remove(start, thisControl.SelectionLength);
            txt = txt.Insert(start, pastetext);
            thisControl.Text = txt;
        }
        /// <summary>
        /// Empties the whole box, not only the selection, even though the menus enable Clear only
        /// when something is selected.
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
        /// When the input panel opens, the tab control takes the visible desktop height, and the
        /// scroll bar and notes box are 45 and 43 pixels shorter. When it closes, the saved
        /// OriginalHeight applies: in portrait 272 gives a 227-pixel bar and a 229-pixel notes box.
        /// </summary>
        private void inputPanel2_EnabledChanged(object sender, EventArgs e)
        {
            if (inputPanel2.Enabled == true)
            {
                this.tabControl.Height = inputPanel2.VisibleDesktop.Height;
                this.vScrollBar.Height = inputPanel2.VisibleDesktop.Height - 45;
                this.txtNotes.Height = this.tabControl.Height - 43;
            }
            else
            {
                this.tabControl.Height = this.OriginalHeight;
                this.vScrollBar.Height = this.tabControl.Height - 45;
                this.txtNotes.Height = this.tabControl.Height - 43;
            }

        }

      
        /// <summary>
        /// Runs for every editable box. It shows the input panel, attaches the shared context menu,
        /// records the box as thisControl, snapshots pending changes, and scrolls the panel so the
        /// box sits above the input panel.
        /// </summary>
        private void control_GotFocus(object sender, EventArgs e)
        {

            // The context menu is attached here and removed again in control_LostFocus, so only
            // the focused box carries it.
            this.inputPanel2.Enabled = true;
            ((TextBox)sender).ContextMenu = contextMenu1;

            

            thisControl = (TextBox)sender;
            // A snapshot pushed here raises ic, so the next popup drops the redo history.
            if (!CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek()))
            {
                SnapShotDriverLicenes sp2 = new SnapShotDriverLicenes();
                setSnapshot(ref sp2);
                sp2.tbfocused = (TextBox)sender;
                stkUndo.Push(sp2);
                ic++;

            }
            int adjust = pnlDetails.Top;

            // If the box's bottom falls below 170 (portrait) or 90 (landscape), the bar is moved
            // to lift it. For txtInfophone in portrait at top 25, 185 + 20 + 25 = 230, which is
            // more than 170. Value becomes 66, and ValueChanged sets the panel top to -41, putting
            // the box's bottom at 164.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
            {
                if (thisControl.Top + thisControl.Height + adjust > 170)
                {
                    pnlDetails.Top = 164 - thisControl.Top - thisControl.Height - 25;
                    vScrollBar.Value = -pnlDetails.Top;
                }

             }
            else
            {
                if (thisControl.Top + thisControl.Height + adjust > 90)
                {
                    pnlDetails.Top = 84 - thisControl.Top - thisControl.Height - 25;
                    vScrollBar.Value = -pnlDetails.Top;
                }
            }
 
        }

        /// <summary>
        /// Saves only when some box has text, and a blank Owner is stored as "Unnamed". Closing is
        /// never cancelled, so the form closes even after a failed save.
        /// </summary>
        private void MembershipsEdit_Closing(object sender, CancelEventArgs e)
        {
            
            if (!IsEmptyRecord())
            {
                if (this.txtOwner.Text.Trim() == "")
                {
                    this.txtOwner.Text = "Unnamed";
                }
                this.SaveRecordertoDB();
            }

            // After this line, showing or hiding the input panel no longer resizes the form's
            // controls.
            this.inputPanel2.EnabledChanged -= new EventHandler(this.inputPanel2_EnabledChanged);
            
        }

        private void textBox1_GotFocus(object sender, EventArgs e)
        {
            this.textBox2.Focus();
        }

        /// <summary>
        /// Hands focus on to textBox2, so the header box does not keep the caret.
        /// </summary>
        private void textBox1_GotFocus_1(object sender, EventArgs e)
        {
            this.textBox2.Focus();
        }

        /// <summary>
        /// Mirrors menuEdit_Popup for the context-menu items: it makes the same snapshot push and
        /// the same redo clearing, and uses the same enable rules.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            this.menupUndo.Enabled = (stkUndo.Count != 1);
            this.menupRedo.Enabled = (stkRedo.Count != 0);

            if (!CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek())) // changes since the last snapshot
            {
                SnapShotDriverLicenes sp2 = new SnapShotDriverLicenes();
                setSnapshot(ref sp2);
                sp2.tbfocused = thisControl;
                stkUndo.Push(sp2);
                ic++;
                this.menupUndo.Enabled = (stkUndo.Count != 1);
            }
            if (im < ic)
            {
                while (stkRedo.Count != 0)
                {
                    stkRedo.Pop();
                }
                this.menupRedo.Enabled = false;
            }

            if (thisControl == null) return;
            if (thisControl.SelectionLength > 0)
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
            if (thisControl.Text != "")
            {
                this.menupSelectAll.Enabled = true;
            }
            else
            {
                this.menupSelectAll.Enabled = false;
            }

            
            if ((Clipboard.IsClipboardTextAvailable()))
            {
                this.menupPaste.Enabled = true;
            }
            else
            {
                this.menupPaste.Enabled = false;
            }
        }

        private void control_LostFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).ContextMenu = null;
        }

        /// <summary>
        /// Picks the layout from the screen's shape, where landscape means wider than tall, and
        /// publishes it in Global.LSM. It then re-captures OriginalHeight so that hiding the input
        /// panel restores the new layout's height.
        /// </summary>
        private void MembershipsEdit_Resize(object sender, EventArgs e)
        {
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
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
        /// Widens the form to 562, the text boxes to 211 or 212 and the notes box to 320, and
        /// shortens the tabs to 188. It moves the scroll bar to x 304 with Maximum 230, giving more
        /// scroll range for the shorter viewport.
        /// </summary>
        private void Landscape()
        {
            tabControl.Size = new System.Drawing.Size(562, 188);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(554, 160);
            this.vScrollBar.Location = new System.Drawing.Point(304, 25);
            this.vScrollBar.Maximum = 230;
            this.vScrollBar.Size = new System.Drawing.Size(16, 142);

            this.pnlDetails.Location = new System.Drawing.Point(0, 26);
            this.pnlDetails.Size = new System.Drawing.Size(296, 336);
            this.textBox2.Location = new System.Drawing.Point(72, 248);
            this.textBox2.Size = new System.Drawing.Size(104, 21);

            this.label5.Location = new System.Drawing.Point(-3, 188);
            this.label5.Size = new System.Drawing.Size(73, 15);

            this.txtInfophone.Location = new System.Drawing.Point(77, 185);
            this.txtInfophone.Size = new System.Drawing.Size(211, 20);

            this.label6.Location = new System.Drawing.Point(-3, 157);
            this.label6.Size = new System.Drawing.Size(73, 15);
            this.txtIssuer.Location = new System.Drawing.Point(77, 156);
            this.txtIssuer.Size = new System.Drawing.Size(211, 20);

            this.label7.Location = new System.Drawing.Point(-3, 127);
            this.label7.Size = new System.Drawing.Size(73, 15);
            this.txtExpireson.Location = new System.Drawing.Point(77, 127);
            this.txtExpireson.Size = new System.Drawing.Size(211, 20);

            this.label8.Location = new System.Drawing.Point(-3, 99);
            this.label8.Size = new System.Drawing.Size(73, 15);

            this.txtSince.Location = new System.Drawing.Point(77, 99);
            this.txtSince.Size = new System.Drawing.Size(211, 20);

            this.label4.Location = new System.Drawing.Point(-3, 71);
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.txtState.Location = new System.Drawing.Point(77, 70);
            this.txtState.Size = new System.Drawing.Size(211, 20);

            this.label2.Location = new System.Drawing.Point(-4, 46);
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.txtLicense.Location = new System.Drawing.Point(77, 16);
            this.txtLicense.Size = new System.Drawing.Size(211, 20);

            this.label1.Location = new System.Drawing.Point(-4, 18);
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.txtOwner.Location = new System.Drawing.Point(76, 43);
            this.txtOwner.Size = new System.Drawing.Size(212, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(554, 160);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            this.txtNotes.Size = new System.Drawing.Size(320, 142);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(321, 25);

            this.ClientSize = new System.Drawing.Size(562, 297);

            


        }

        /// <summary>
        /// Sets the same sizes, positions and scroll Maximum of 130 that InitializeComponent uses,
        /// so switching back from landscape restores the designer layout.
        /// </summary>
        private void Portrait()
        {

            tabControl.Size = new System.Drawing.Size(252, 272);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(244, 244);
            this.vScrollBar.Location = new System.Drawing.Point(226, 25);
            this.vScrollBar.Maximum = 130;
            this.vScrollBar.Size = new System.Drawing.Size(16, 225);

            this.pnlDetails.Location = new System.Drawing.Point(0, 26);
            this.pnlDetails.Size = new System.Drawing.Size(232, 336);
            this.textBox2.Location = new System.Drawing.Point(72, 248);
            this.textBox2.Size = new System.Drawing.Size(104, 21);

            this.label5.Location = new System.Drawing.Point(-3, 188);
            this.label5.Size = new System.Drawing.Size(73, 15);

            this.txtInfophone.Location = new System.Drawing.Point(77, 185);
            this.txtInfophone.Size = new System.Drawing.Size(138, 20);

            this.label6.Location = new System.Drawing.Point(-3, 157);
            this.label6.Size = new System.Drawing.Size(73, 15);
            this.txtIssuer.Location = new System.Drawing.Point(77, 156);
            this.txtIssuer.Size = new System.Drawing.Size(138, 20);

            this.label7.Location = new System.Drawing.Point(-3, 127);
            this.label7.Size = new System.Drawing.Size(73, 15);
            this.txtExpireson.Location = new System.Drawing.Point(77, 127);
            this.txtExpireson.Size = new System.Drawing.Size(138, 20);

            this.label8.Location = new System.Drawing.Point(-3, 99);
            this.label8.Size = new System.Drawing.Size(73, 15);

            this.txtSince.Location = new System.Drawing.Point(77, 99);
            this.txtSince.Size = new System.Drawing.Size(138, 20);

            this.label4.Location = new System.Drawing.Point(-3, 71);
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.txtState.Location = new System.Drawing.Point(77, 70);
            this.txtState.Size = new System.Drawing.Size(138, 20);

            this.label2.Location = new System.Drawing.Point(-4, 46);
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.txtLicense.Location = new System.Drawing.Point(77, 16);
            this.txtLicense.Size = new System.Drawing.Size(138, 20);

            this.label1.Location = new System.Drawing.Point(-4, 18);
            this.label1.Size = new System.Drawing.Size(73, 15);

            this.txtOwner.Location = new System.Drawing.Point(76, 43);
            this.txtOwner.Size = new System.Drawing.Size(138, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(244, 244);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            this.txtNotes.Size = new System.Drawing.Size(240, 231);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(255, 25);
            this.ClientSize = new System.Drawing.Size(252, 297);
        }

   }

}
