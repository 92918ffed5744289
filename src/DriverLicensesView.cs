/*
 * Displays one DriverLicenses row in read-only boxes on a Details/Notes tab form, with the owner's
 * name repeated in a bold header box. The constructor parses the ID and builds the controls. The
 * Load event then calls LoadRecordFromDB, which fills every box from one query on PIM.tmp.
 * Scrolling moves the details panel, and every Resize switches between the Landscape and Portrait
 * layouts according to the primary screen's shape, storing the result in Global.LSM. Both layout
 * methods rewrite the same controls, and Portrait returns them to the values InitializeComponent
 * gives.
 */
namespace CaldeFen {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using CaldeFen;
    using InTheHand.AdoceNet;

    /// <summary>
    /// Shows one DriverLicenses row, chosen by ID, read-only and laid out like DriverLicensesEdit.
    /// The record is loaded in Load; nothing is written back.
    /// </summary>
    public class DriverLicensesView : System.Windows.Forms.Form {
        /// <summary>
        /// Record key parsed from the constructor argument and used only in the WHERE clause of
        /// LoadRecordFromDB.
        /// </summary>
        private int _ID;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabDetails;
        private System.Windows.Forms.TabPage tabNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.Panel pnlDetails;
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
        private System.Windows.Forms.TextBox textBox1;

        public DriverLicensesView(string ID) {
            // Int32.Parse throws for a null, non-numeric or out-of-range string, so an unusable ID
            // stops construction before any control exists.
            _ID = Int32.Parse(ID);
            InitializeComponent();
            // Hooked after InitializeComponent, so the ClientSize assignment made there does not
            // trigger a layout switch.
            this.Resize += new System.EventHandler(this.DriverLicensesView_Resize);
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the portrait layout. Detail rows sit about 26 pixels apart, from Owner at y 8 to
        /// Info phone at y 191, inside a 336-pixel-tall panel. Unlike the credit card view, the
        /// labels here are left-aligned.
        /// </summary>
        private void InitializeComponent() {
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
            this.txtInfophone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtInfophone.Location = new System.Drawing.Point(77, 191);
            this.txtInfophone.ReadOnly = true;
            this.txtInfophone.Size = new System.Drawing.Size(138, 20);
            this.txtInfophone.Text = "";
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
            this.txtIssuer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtIssuer.Location = new System.Drawing.Point(77, 164);
            this.txtIssuer.ReadOnly = true;
            this.txtIssuer.Size = new System.Drawing.Size(138, 20);
            this.txtIssuer.Text = "";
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
            this.txtExpireson.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtExpireson.Location = new System.Drawing.Point(77, 138);
            this.txtExpireson.ReadOnly = true;
            this.txtExpireson.Size = new System.Drawing.Size(138, 20);
            this.txtExpireson.Text = "";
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
            this.txtSince.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtSince.Location = new System.Drawing.Point(77, 112);
            this.txtSince.ReadOnly = true;
            this.txtSince.Size = new System.Drawing.Size(138, 20);
            this.txtSince.Text = "";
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
            this.txtCountry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtCountry.Location = new System.Drawing.Point(77, 86);
            this.txtCountry.ReadOnly = true;
            this.txtCountry.Size = new System.Drawing.Size(138, 20);
            this.txtCountry.Text = "";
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
            this.txtState.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtState.Location = new System.Drawing.Point(77, 60);
            this.txtState.ReadOnly = true;
            this.txtState.Size = new System.Drawing.Size(138, 20);
            this.txtState.Text = "";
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
            this.txtLicense.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtLicense.Location = new System.Drawing.Point(77, 34);
            this.txtLicense.ReadOnly = true;
            this.txtLicense.Size = new System.Drawing.Size(138, 20);
            this.txtLicense.Text = "";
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
            this.txtOwner.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtOwner.Location = new System.Drawing.Point(77, 8);
            this.txtOwner.ReadOnly = true;
            this.txtOwner.Size = new System.Drawing.Size(138, 20);
            this.txtOwner.Text = "";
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
            this.txtNotes.Multiline = true;
            this.txtNotes.ReadOnly = true;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(240, 231);
            this.txtNotes.Text = "";
            //
            // textBox1
            //
            this.textBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(255, 25);
            this.textBox1.Text = "";
            //
            // DriverLicensesView
            //
            this.ClientSize = new System.Drawing.Size(252, 281);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.MinimizeBox = false;
            this.Text = "View Driver License";
            this.Load += new System.EventHandler(this.frmViewRecord_Load);
        }
        #endregion

        /// <summary>
        /// Example: one SmallChange step of 26 gives Top -1, and a LargeChange step of 52 from zero
        /// gives Top -27, moving every row up by the same amount.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, System.EventArgs e) {
            // Scroll value 0 puts the panel at Top 25, just under the header box.
            pnlDetails.Top = 25 - ((System.Windows.Forms.VScrollBar)sender).Value;
        }

        private void LoadRecordFromDB() {
            try {
                // The column names read below match the DriverLicenses table created in MakeData.
                // Reads run in order, so if one throws, the boxes filled before it keep their
                // values and every later box stays empty.
                using (Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from DriverLicenses where ID=" + _ID)) {
                    // The header box shows the owner with two leading spaces.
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

        private void frmViewRecord_Load(object sender, System.EventArgs e) {
            // Runs when the form loads, after InitializeComponent has created every box the query
            // writes into.
            LoadRecordFromDB();
        }

        private void DriverLicensesView_Resize(object sender, System.EventArgs e) {
            // A width greater than the height selects landscape: a 320x240 screen is landscape,
            // while 240x320 or an equal-sided screen is portrait. The test uses the screen, not
            // the form, so resizing the form alone cannot change the choice.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) {
                // Global.LSM is written on each resize, so after any resize it agrees with the
                // layout applied here.
                Global.LSM = true;
                Landscape();
            }
            else {
                Global.LSM = false;
                Portrait();
            }
        }

        /// <summary>
        /// Widens the form to 642 by 433. The details panel grows from 232 to 296 pixels, each box
        /// from 138 to 211, and the scroll bar moves from x 226 to 304. Its Maximum rises from 130
        /// to 216 while its height drops to 142 and the Details page shrinks to 160 pixels tall.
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
            this.tabNotes.Size = new System.Drawing.Size(634, 356);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            this.txtNotes.Size = new System.Drawing.Size(320, 146);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(321, 25);
            // Setting ClientSize may raise Resize again. Because the branch depends only on the
            // screen bounds, the same layout is simply applied once more.
            this.ClientSize = new System.Drawing.Size(642, 433);
        }

        /// <summary>
        /// Restores the same sizes and positions that InitializeComponent sets, so returning to
        /// portrait gives back the form's starting layout.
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
