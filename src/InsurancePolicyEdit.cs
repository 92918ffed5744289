/*
 * Edits one insurance policy record in a form with two tabs: a scrolling details panel and a notes
 * box. The record is the row whose ID is passed to the constructor; the Load handler reads it, and
 * the Closing handler writes it back unless every field is blank. Undo and redo keep snapshots of
 * all fourteen text fields on two stacks. A snapshot is pushed when a field gains focus or an edit
 * menu opens and the fields differ from the top of the undo stack. The focus and popup handlers
 * peek that stack, so they depend on Load pushing the first snapshot. Resizing switches between a
 * landscape and a portrait layout according to the screen's shape.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using InTheHand.AdoceNet;


namespace CaldeFen
{
    public class InsurancePolicyEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tab control height for the current layout. It is recorded at Load and after each resize,
        /// and restored when the input panel is disabled.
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
        /// <summary>
        /// Moves pnlDetails up and down; its value is the number of pixels the panel sits above its
        /// resting Top of 25.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar;
        /// <summary>
        /// The panel is 736 pixels tall inside a 244-pixel tab, so only part of it shows and it is
        /// scrolled by changing its Top.
        /// </summary>
        private System.Windows.Forms.Panel pnlDetails;
        /// <summary>
        /// Soft input panel. It is enabled whenever a field gains focus, and its EnabledChanged
        /// handler shrinks or restores the tab control.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCovered;
        private System.Windows.Forms.TextBox txtPaymenttype;
        private System.Windows.Forms.TextBox txtTotalcost;
        private System.Windows.Forms.TextBox txtDeductible;
        private System.Windows.Forms.TextBox txtEmergencynum;
        private System.Windows.Forms.TextBox txtExpireson;
        private System.Windows.Forms.TextBox txtvalidsince;
        private System.Windows.Forms.TextBox txtAgentphone;
        private System.Windows.Forms.TextBox txtAgent;
        private System.Windows.Forms.TextBox txtPolicynum;
        private System.Windows.Forms.TextBox txtInsured;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtNotCovered;
        /// <summary>
        /// Header box above the tabs; Load fills it with two spaces followed by the insured name.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Hidden box that receives focus passed on from textBox1. It has no focus handlers, so it
        /// takes no snapshot and does not open the input panel.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.MenuItem menuSelectAll;
        /// <summary>
        /// Context menu that is attached only to the text box that currently has focus.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menupUndo;
        private System.Windows.Forms.MenuItem menupRedo;
        private System.Windows.Forms.MenuItem menupCut;
        private System.Windows.Forms.MenuItem menupCopy;
        private System.Windows.Forms.MenuItem menupPaste;
        private System.Windows.Forms.MenuItem menupClear;
        private System.Windows.Forms.MenuItem menupSelectAll;
        

        /// <summary>
        /// Record ID parsed in the constructor and concatenated into the select used for both load
        /// and save.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Counts snapshots pushed, minus undos; redo does not change it. Load leaves it at 1.
        /// </summary>
        int ic = 0;
        /// <summary>
        /// Holds ic as it was after the last undo. While im &lt; ic, a snapshot has been pushed
        /// since then, and the next popup empties the redo stack. Trace: Load gives ic=1; an edit
        /// then a focus change gives ic=2; Undo gives ic=im=1; a new edit pushed at popup gives
        /// ic=2 &gt; im, so redo is cleared.
        /// </summary>
        int im = 0;
        /// <summary>
        /// Snapshots with the newest state on top. The bottom entry is the record as loaded, and
        /// both popups enable Undo only when more than that one entry exists.
        /// </summary>
        Stack stkUndo = new Stack();
        /// <summary>
        /// Snapshots taken off the undo stack by Undo, waiting to be reapplied by Redo.
        /// </summary>
        Stack stkRedo = new Stack();

        /// <summary>
        /// Last text box that gained focus, and the target of cut, copy, paste, clear and select
        /// all. It stays null until a field is focused, and the popups stop early while it is null.
        /// </summary>
        TextBox thisControl = null;
        
        /// <summary>
        /// int.Parse throws on an ID that is not a whole number, before any control is built.
        /// </summary>
        public InsurancePolicyEdit(String ID)
        {
            _ID = int.Parse(ID);
            InitializeComponent();
            // Attached after InitializeComponent so the handler never runs against controls that
            // do not exist yet.
            this.Resize += new EventHandler(InsurancePolicyEdit_Resize);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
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
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNotCovered = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCovered = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPaymenttype = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTotalcost = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDeductible = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEmergencynum = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtExpireson = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtvalidsince = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAgentphone = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAgent = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPolicynum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInsured = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.TextBox();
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
            this.vScrollBar.Maximum = 170;
            this.vScrollBar.Size = new System.Drawing.Size(16, 225);
            this.vScrollBar.SmallChange = 26;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.textBox2);
            this.pnlDetails.Controls.Add(this.label13);
            this.pnlDetails.Controls.Add(this.txtNotCovered);
            this.pnlDetails.Controls.Add(this.label9);
            this.pnlDetails.Controls.Add(this.txtCovered);
            this.pnlDetails.Controls.Add(this.label10);
            this.pnlDetails.Controls.Add(this.txtPaymenttype);
            this.pnlDetails.Controls.Add(this.label11);
            this.pnlDetails.Controls.Add(this.txtTotalcost);
            this.pnlDetails.Controls.Add(this.label12);
            this.pnlDetails.Controls.Add(this.txtDeductible);
            this.pnlDetails.Controls.Add(this.label5);
            this.pnlDetails.Controls.Add(this.txtEmergencynum);
            this.pnlDetails.Controls.Add(this.label6);
            this.pnlDetails.Controls.Add(this.txtExpireson);
            this.pnlDetails.Controls.Add(this.label7);
            this.pnlDetails.Controls.Add(this.txtvalidsince);
            this.pnlDetails.Controls.Add(this.label8);
            this.pnlDetails.Controls.Add(this.txtAgentphone);
            this.pnlDetails.Controls.Add(this.label3);
            this.pnlDetails.Controls.Add(this.txtAgent);
            this.pnlDetails.Controls.Add(this.label4);
            this.pnlDetails.Controls.Add(this.txtPolicynum);
            this.pnlDetails.Controls.Add(this.label2);
            this.pnlDetails.Controls.Add(this.txtInsured);
            this.pnlDetails.Controls.Add(this.label1);
            this.pnlDetails.Controls.Add(this.txtType);
            this.pnlDetails.Location = new System.Drawing.Point(0, 25);
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(80, 358);
            this.textBox2.Size = new System.Drawing.Size(72, 21);
            this.textBox2.Text = "textBox2";
            this.textBox2.Visible = false;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(-4, 283);
            this.label13.Size = new System.Drawing.Size(85, 15);
            this.label13.Text = "Not Covered:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNotCovered
            // 
            this.txtNotCovered.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtNotCovered.Location = new System.Drawing.Point(85, 283);
            this.txtNotCovered.MaxLength = 255;
            this.txtNotCovered.Size = new System.Drawing.Size(131, 20);
            this.txtNotCovered.Text = "";
            this.txtNotCovered.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtNotCovered.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtNotCovered.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(-5, 259);
            this.label9.Size = new System.Drawing.Size(86, 15);
            this.label9.Text = "Covered:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCovered
            // 
            this.txtCovered.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtCovered.Location = new System.Drawing.Point(85, 259);
            this.txtCovered.MaxLength = 255;
            this.txtCovered.Size = new System.Drawing.Size(131, 20);
            this.txtCovered.Text = "";
            this.txtCovered.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtCovered.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtCovered.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(-4, 236);
            this.label10.Size = new System.Drawing.Size(85, 15);
            this.label10.Text = "Payment type:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPaymenttype
            // 
            this.txtPaymenttype.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtPaymenttype.Location = new System.Drawing.Point(85, 236);
            this.txtPaymenttype.MaxLength = 255;
            this.txtPaymenttype.Size = new System.Drawing.Size(131, 20);
            this.txtPaymenttype.Text = "";
            this.txtPaymenttype.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtPaymenttype.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtPaymenttype.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(-8, 212);
            this.label11.Size = new System.Drawing.Size(91, 15);
            this.label11.Text = "Total cost:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTotalcost
            // 
            this.txtTotalcost.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtTotalcost.Location = new System.Drawing.Point(85, 213);
            this.txtTotalcost.MaxLength = 255;
            this.txtTotalcost.Size = new System.Drawing.Size(131, 20);
            this.txtTotalcost.Text = "";
            this.txtTotalcost.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtTotalcost.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtTotalcost.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(-8, 190);
            this.label12.Size = new System.Drawing.Size(91, 15);
            this.label12.Text = "Deductible:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDeductible
            // 
            this.txtDeductible.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtDeductible.Location = new System.Drawing.Point(85, 190);
            this.txtDeductible.MaxLength = 255;
            this.txtDeductible.Size = new System.Drawing.Size(131, 20);
            this.txtDeductible.Text = "";
            this.txtDeductible.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtDeductible.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtDeductible.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(-8, 167);
            this.label5.Size = new System.Drawing.Size(91, 15);
            this.label5.Text = "Emergency num:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtEmergencynum
            // 
            this.txtEmergencynum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtEmergencynum.Location = new System.Drawing.Point(85, 167);
            this.txtEmergencynum.MaxLength = 255;
            this.txtEmergencynum.Size = new System.Drawing.Size(131, 20);
            this.txtEmergencynum.Text = "";
            this.txtEmergencynum.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtEmergencynum.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtEmergencynum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(-8, 144);
            this.label6.Size = new System.Drawing.Size(91, 15);
            this.label6.Text = "Expires on:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtExpireson
            // 
            this.txtExpireson.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtExpireson.Location = new System.Drawing.Point(85, 144);
            this.txtExpireson.MaxLength = 255;
            this.txtExpireson.Size = new System.Drawing.Size(131, 20);
            this.txtExpireson.Text = "";
            this.txtExpireson.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtExpireson.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtExpireson.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(-8, 120);
            this.label7.Size = new System.Drawing.Size(91, 15);
            this.label7.Text = "Valid since:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtvalidsince
            // 
            this.txtvalidsince.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtvalidsince.Location = new System.Drawing.Point(85, 121);
            this.txtvalidsince.MaxLength = 255;
            this.txtvalidsince.Size = new System.Drawing.Size(131, 20);
            this.txtvalidsince.Text = "";
            this.txtvalidsince.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtvalidsince.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtvalidsince.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(-8, 98);
            this.label8.Size = new System.Drawing.Size(91, 15);
            this.label8.Text = "Agent phone:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAgentphone
            // 
            this.txtAgentphone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtAgentphone.Location = new System.Drawing.Point(85, 98);
            this.txtAgentphone.MaxLength = 255;
            this.txtAgentphone.Size = new System.Drawing.Size(131, 20);
            this.txtAgentphone.Text = "";
            this.txtAgentphone.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtAgentphone.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtAgentphone.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(-8, 75);
            this.label3.Size = new System.Drawing.Size(91, 15);
            this.label3.Text = "Agent:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAgent
            // 
            this.txtAgent.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtAgent.Location = new System.Drawing.Point(85, 75);
            this.txtAgent.MaxLength = 255;
            this.txtAgent.Size = new System.Drawing.Size(131, 20);
            this.txtAgent.Text = "";
            this.txtAgent.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtAgent.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtAgent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(-8, 53);
            this.label4.Size = new System.Drawing.Size(91, 15);
            this.label4.Text = "Policy num:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPolicynum
            // 
            this.txtPolicynum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtPolicynum.Location = new System.Drawing.Point(85, 52);
            this.txtPolicynum.MaxLength = 255;
            this.txtPolicynum.Size = new System.Drawing.Size(131, 20);
            this.txtPolicynum.Text = "";
            this.txtPolicynum.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtPolicynum.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtPolicynum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(-9, 33);
            this.label2.Size = new System.Drawing.Size(84, 15);
            this.label2.Text = "Insured:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtInsured
            // 
            this.txtInsured.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtInsured.Location = new System.Drawing.Point(85, 29);
            this.txtInsured.MaxLength = 255;
            this.txtInsured.Size = new System.Drawing.Size(131, 20);
            this.txtInsured.Text = "";
            this.txtInsured.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtInsured.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtInsured.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(-9, 9);
            this.label1.Size = new System.Drawing.Size(84, 15);
            this.label1.Text = "Type:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtType
            // 
            this.txtType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtType.Location = new System.Drawing.Point(85, 6);
            this.txtType.MaxLength = 255;
            this.txtType.Size = new System.Drawing.Size(131, 20);
            this.txtType.Text = "";
            this.txtType.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtType.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            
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
            this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Size = new System.Drawing.Size(257, 25);
            this.textBox1.Text = "";
            this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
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
            // InsurancePolicyEdit
            // 
            this.ClientSize = new System.Drawing.Size(252, 465);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Text = "Insurance Policy";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.InsurancePolicyEdit_Closing);
            this.Load += new System.EventHandler(this.frmNewRecord_Load);

        }
        #endregion

        private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            // The 25 is the panel's resting Top. Example: a value of 52 puts the panel at Top -27,
            // hiding its first 52 pixels.
            this.pnlDetails.Top = 25 - ((VScrollBar)sender).Value;
        }

        private void ChangComponentsText()
        {

        }

        /// <summary>
        /// Copies the fourteen field texts and the scroll position into sp. Callers set tbfocused
        /// themselves afterwards.
        /// </summary>
        private void setSnapshot(ref SnapShoInsurancePolicy sp)
        {

            sp.Type = this.txtType.Text;
            sp.Insured = this.txtInsured.Text;
            sp.Policynum = this.txtPolicynum.Text;
            sp.Agent = this.txtAgent.Text;
            sp.Agentphone = this.txtAgentphone.Text;
            sp.Validsince = this.txtvalidsince.Text;
            sp.Expireson = this.txtExpireson.Text;
            sp.Emergencynum = this.txtEmergencynum.Text;
            sp.Deductible = this.txtDeductible.Text;
            sp.NotCovered = this.txtNotCovered.Text;
            sp.Totalcost = this.txtTotalcost.Text;
            sp.Paymenttype = this.txtPaymenttype.Text;
            sp.Covered = this.txtCovered.Text;
            sp.Notes = this.txtNotes.Text;

            sp.ScrollValue = this.vScrollBar.Value;
        }

        /// <summary>
        /// Writes a snapshot back into the fields; tbfocused is left for the caller to act on.
        /// </summary>
        private void getSnapshot(SnapShoInsurancePolicy sp)
        {
            this.txtType.Text = sp.Type;
            this.txtInsured.Text = sp.Insured;
            this.txtPolicynum.Text = sp.Policynum;
            this.txtAgent.Text = sp.Agent;
            this.txtAgentphone.Text = sp.Agentphone;
            this.txtvalidsince.Text = sp.Validsince;
            this.txtExpireson.Text = sp.Expireson;
            this.txtEmergencynum.Text = sp.Emergencynum;
            this.txtDeductible.Text = sp.Deductible;
            this.txtNotCovered.Text = sp.NotCovered;
            this.txtTotalcost.Text = sp.Totalcost;
            this.txtPaymenttype.Text = sp.Paymenttype;
            this.txtCovered.Text = sp.Covered;
            this.txtNotes.Text = sp.Notes;

            // A value stored in landscape can pass the portrait Maximum, so it is held to it.
            this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, sp.ScrollValue);


        }

        /// <summary>
        /// Returns false at the first field that differs from sp. ScrollValue is not compared, so
        /// scrolling alone never creates an undo step.
        /// </summary>
        private bool CompareSnapshot(SnapShoInsurancePolicy sp)
        {
            if ((txtType.Text) != (sp.Type))
            {
                return false;
            }
            if ((txtInsured.Text) != (sp.Insured))
            {
                return false;
            }
            if ((txtPolicynum.Text) != (sp.Policynum))
            {
                return false;
            }
            if ((txtAgent.Text) != (sp.Agent))
            {
                return false;
            }
            if ((txtAgentphone.Text) != (sp.Agentphone))
            {
                return false;
            }
            if ((txtvalidsince.Text) != (sp.Validsince))
            {
                return false;
            }
            if ((txtExpireson.Text) != (sp.Expireson))
            {
                return false;
            }
            if ((txtEmergencynum.Text) != (sp.Emergencynum))
            {
                return false;
            }
            if ((txtDeductible.Text) != (sp.Deductible))
            {
                return false;
            }
            if ((txtNotCovered.Text) != (sp.NotCovered))
            {
                return false;
            }
            if ((txtTotalcost.Text) != (sp.Totalcost))
            {
                return false;
            }
            if ((txtPaymenttype.Text) != (sp.Paymenttype))
            {
                return false;
            }
            if ((txtCovered.Text) != (sp.Covered))
            {
                return false;
            }
            if ((txtNotes.Text) != (sp.Notes))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Comparisons are against "" exactly. A field holding only spaces counts as filled, even
        /// though the save trims it to empty.
        /// </summary>
        private bool IsEmptyRecord()
        {
            if (txtType.Text != "")
                return false;
            if (txtInsured.Text != "")
                return false;
            if (txtPolicynum.Text != "")
                return false;
            if (txtAgent.Text != "")
                return false;
            if (txtAgentphone.Text != "")
                return false;
            if (txtvalidsince.Text != "")
                return false;
            if (txtExpireson.Text != "")
                return false;
            if (txtEmergencynum.Text != "")
                return false;
            if (txtDeductible.Text != "")
                return false;
            if (txtNotCovered.Text != "")
                return false;
            if (txtTotalcost.Text != "")
                return false;
            if (txtPaymenttype.Text != "")
                return false;
            if (txtCovered.Text != "")
                return false;
            if (txtNotes.Text != "")
                return false;
            return true;
        }
        /// <summary>
        /// Fills the fields from the row with this form's ID. If any exception occurs, it shows a
        /// warning; fields already read keep their values and the rest stay as they were.
        /// </summary>
        private void LoadRecorderFromDB()
        {
            try
            {
                // The database path is the application folder plus "PIM.tmp", and the ID is joined
                // straight into the SQL text.
                using (Recordset r = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp",
                            "select * from InsurancePolicy where ID=" + _ID))
                {
                    this.txtType.Text = (r.Fields["Type"].Value).ToString();
                    this.txtInsured.Text = (r.Fields["Insured"].Value).ToString();
                    // The header repeats the insured name with a two-space indent; it is not
                    // included in snapshots or in the save.
                    this.textBox1.Text = "  " + (r.Fields["Insured"].Value).ToString();
                    this.txtPolicynum.Text = (r.Fields["Policynum"].Value).ToString();
                    this.txtAgent.Text = (r.Fields["Agent"].Value).ToString();
                    this.txtAgentphone.Text = (r.Fields["Agentphone"].Value).ToString();
                    // The database column Valabilsince holds the value shown in txtvalidsince; the
                    // save uses the same pairing.
                    this.txtvalidsince.Text = (r.Fields["Valabilsince"].Value).ToString();
                    this.txtExpireson.Text = (r.Fields["Expireson"].Value).ToString();
                    this.txtEmergencynum.Text = (r.Fields["Emergencynum"].Value).ToString();
                    this.txtDeductible.Text = (r.Fields["Deductible"].Value).ToString();
                    this.txtTotalcost.Text = (r.Fields["Totalcost"].Value).ToString();
                    this.txtPaymenttype.Text = (r.Fields["Paymenttype"].Value).ToString();
                    this.txtCovered.Text = (r.Fields["Covered"].Value).ToString();
                    this.txtNotCovered.Text = (r.Fields["NotCovered"].Value).ToString();
                    this.txtNotes.Text = (r.Fields["Notes"].Value).ToString();

                    r.Close();
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("The record could not be read.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Reopens the same row, overwrites every column with the trimmed field text, and commits
        /// with Update. A failure only shows a warning; the form still closes, because the Closing
        /// handler does not cancel.
        /// </summary>
        private void SaveRecordertoDB()
        {
            try
            {
                using (Recordset r = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp",
                            "select * from InsurancePolicy where ID=" + _ID))
                {
                    r.Fields["Type"].Value = this.txtType.Text.Trim();
                    r.Fields["Insured"].Value = this.txtInsured.Text.Trim();
                    r.Fields["Policynum"].Value = this.txtPolicynum.Text.Trim();
                    r.Fields["Agent"].Value = this.txtAgent.Text.Trim();
                    r.Fields["Agentphone"].Value = this.txtAgentphone.Text.Trim();
                    r.Fields["Valabilsince"].Value = this.txtvalidsince.Text.Trim();
                    r.Fields["Expireson"].Value = this.txtExpireson.Text.Trim();
                    r.Fields["Emergencynum"].Value = this.txtEmergencynum.Text.Trim();
                    r.Fields["Deductible"].Value = this.txtDeductible.Text.Trim();
                    r.Fields["Totalcost"].Value = this.txtTotalcost.Text.Trim();
                    r.Fields["Paymenttype"].Value = this.txtPaymenttype.Text.Trim();
                    r.Fields["Covered"].Value = this.txtCovered.Text.Trim();
                    r.Fields["NotCovered"].Value = this.txtNotCovered.Text.Trim();
                    r.Fields["Notes"].Value = this.txtNotes.Text.Trim();

                    // Without Update the assignments above are not written; Close follows only
                    // after it succeeds.
                    r.Update();
                    r.Close();
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Runs once, before any field can take focus. It records the portrait height, disables the
        /// edit items until a popup sets them, loads the record, and pushes the base snapshot.
        /// </summary>
        private void frmNewRecord_Load(object sender, System.EventArgs e)
        {
            OriginalHeight = tabControl.Height;

            //menu options disabled
            this.menuUndo.Enabled = false;
            this.menuRedo.Enabled = false;
            this.menuCut.Enabled = false;
            this.menuCopy.Enabled = false;
            this.menuPaste.Enabled = false;
            this.menuClear.Enabled = false;
            this.menuSelectAll.Enabled = false;

            //load data
            this.LoadRecorderFromDB();

            //add the first snapshot
            SnapShoInsurancePolicy sp = new SnapShoInsurancePolicy();

            setSnapshot(ref sp);
            // Tagged with txtType, so undoing back to the loaded state puts focus in the first
            // field.
            sp.tbfocused = this.txtType;
            stkUndo.Push(sp);
            // ic becomes 1 while im is 0, so the first popup clears the empty redo stack.
            ic++;
        }

        /// <summary>
        /// After a key is released, a box holding exactly one character has it upper-cased and the
        /// caret placed after it. Example: typing "a" into an empty box gives "A". Deleting "bc"
        /// down to "b" also gives "B", while longer text is left alone.
        /// </summary>
        private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (((TextBox)sender).Text.Length == 1)
            {
                char[] ch = ((TextBox)sender).Text.ToCharArray();
                ((TextBox)sender).Text = Char.ToUpper(ch[0]).ToString();
                ((TextBox)sender).SelectionStart = 1;
                ((TextBox)sender).SelectionLength = 0;
            }
        }

        /// <summary>
        /// Handles keys for the form and also for txtNotes, which is wired to this same handler.
        /// </summary>
        private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter closes the form, which saves through the Closing handler. The notes box
                // sends its KeyDown here as well, where Enter starts a new line instead.
                case Keys.Enter:
                    if (sender != this.txtNotes)
                        this.Close();
                    break;

                case Keys.Up:
                    // Arrow keys move the panel by 26 pixels, the same as the scroll bar's
                    // SmallChange, held to the scroll bar's range.
                    this.vScrollBar.Value = Math.Max(this.vScrollBar.Minimum, this.vScrollBar.Value - 26);
                    break;
                case Keys.Down:
                    // Example: a value of 160 becomes min(170, 186) = 170 under the portrait
                    // Maximum.
                    this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, this.vScrollBar.Value + 26);
                    break;

                // Left and Right are left to the focused text box for moving the caret.
                case Keys.Left:
                case Keys.Right:
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Disabling the panel fires inputPanel2_EnabledChanged, which restores the full tab
        /// height.
        /// </summary>
        private void control_LoseFocus(object sender, System.EventArgs e)
        {
            this.inputPanel2.Enabled = false;
        }

        /// <summary>
        /// Brings the undo state up to date before the Edit menu shows. It pushes a snapshot if the
        /// fields changed, clears redo if anything was pushed since the last undo, and then enables
        /// the clipboard items from thisControl's selection and text.
        /// </summary>
        private void menuEdit_Popup(object sender, System.EventArgs e)
        {
            // Count 1 means only the loaded state remains, which cannot be undone past.
            menuUndo.Enabled = (stkUndo.Count != 1);
            menuRedo.Enabled = (stkRedo.Count != 0);
            // The push comes before the im < ic test, so an edit made just before opening the menu
            // is counted and discards the old redo entries.
            if (CompareSnapshot((SnapShoInsurancePolicy)(stkUndo.Peek())) == false)
            {
                SnapShoInsurancePolicy sp = new SnapShoInsurancePolicy();
                setSnapshot(ref sp);
                sp.tbfocused = thisControl;
                stkUndo.Push(sp);
                ic++;
                menuUndo.Enabled = (stkUndo.Count != 1);
            }
            if (im < ic)
            {
                while (stkRedo.Count != 0)
                {
                    stkRedo.Pop();
                }
                menuRedo.Enabled = false;

            }

            // Before any field has had focus, the clipboard items keep whatever state Load or an
            // earlier popup gave them.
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
            if (Clipboard.IsClipboardTextAvailable())
            {
                menuPaste.Enabled = true;
            }
            else
            {
                menuPaste.Enabled = false;
            }
        }

        /// <summary>
        /// Moves the current snapshot to the redo stack and restores the one beneath it. It then
        /// focuses that snapshot's box and shows the tab that holds it.
        /// </summary>
        private void menuUndo_Click(object sender, System.EventArgs e)
        {
            if (stkUndo.Count == 0)
                return;
            stkRedo.Push(stkUndo.Pop());
            SnapShoInsurancePolicy sp = (SnapShoInsurancePolicy)(stkUndo.Peek());
            // Fields are restored before Focus, so control_GotFocus, which runs on focus, finds
            // them equal to the top snapshot and pushes nothing.
            getSnapshot(sp);
            sp.tbfocused.Focus();

            // txtNotes is the only field on the second tab; every other field lives on Details.
            if (sp.tbfocused == this.txtNotes)
            {
                this.tabControl.SelectedIndex = 1;
            }
            else
            {
                this.tabControl.SelectedIndex = 0;
            }
            ic--;
            // Setting im equal to ic keeps the redo stack alive at the next popup unless a new
            // snapshot is pushed first.
            im = ic;
        }

        /// <summary>
        /// Reapplies the top redo snapshot and returns it to the undo stack, then focuses its box
        /// and switches tabs as Undo does. ic and im are left unchanged.
        /// </summary>
        private void menuRedo_Click(object sender, System.EventArgs e)
        {
            if (stkRedo.Count == 0)
                return;
            SnapShoInsurancePolicy sp = (SnapShoInsurancePolicy)(stkRedo.Peek());
            // Fields are set before the snapshot moves and before Focus, so the focus handler sees
            // no difference and pushes nothing.
            getSnapshot(sp);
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
            // Takes the selected span from thisControl; the menus enable Cut only when
            // SelectionLength is above zero.
            String sel = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
            Clipboard.SetClipboardText(sel);
            // Assigning Text directly makes no snapshot; the change is picked up at the next focus
            // change or popup.
            thisControl.Text = thisControl.Text.Remove(thisControl.SelectionStart, thisControl.SelectionLength);
        }

        private void menuCopy_Click(object sender, System.EventArgs e)
        {
            String sel = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
            Clipboard.SetClipboardText(sel);
        }

        /// <summary>
        /// Replaces the selection with the clipboard text, or inserts it at the caret when nothing
        /// is selected. Example: with "abcd", a selection starting at 1 with length 2, and a
        /// clipboard holding "X", the result is "aXd".
        /// </summary>
        private void menuPaste_Click(object sender, System.EventArgs e)
        {
            String text = thisControl.Text;
            int cursel = thisControl.SelectionStart;
            String paste = Clipboard.GetClipboardText();
            text = text.Remove(cursel, thisControl.SelectionLength);
            text = text.Insert(cursel, paste);
            thisControl.Text = text;
        }

        private void menuClear_Click(object sender, System.EventArgs e)
        {
            // Empties the whole box, not just the selection, although the menus enable Clear only
            // when something is selected.
            thisControl.Text = "";
        }

        private void menuSelectAll_Click(object sender, System.EventArgs e)
        {
            // The menus enable Select All only when the box has text.
            thisControl.SelectAll();
        }

        private void menuEdit_Click(object sender, System.EventArgs e)
        {

        }

        private void txtTitle_LostFocus(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Fits the tabs above the soft keyboard while it is shown, and returns to the layout
        /// height when it is hidden.
        /// </summary>
        private void inputPanel2_EnabledChanged(object sender, System.EventArgs e)
        {
            if (inputPanel2.Enabled)
            {
                tabControl.Height = inputPanel2.VisibleDesktop.Height;
                // The scroll bar is kept 45 pixels shorter and the notes box 43 pixels shorter
                // than the tab control. Example: with OriginalHeight 272, the scroll bar becomes
                // 227 and the notes box 229.
                vScrollBar.Height = inputPanel2.VisibleDesktop.Height - 45;
                txtNotes.Height = tabControl.Height - 43;
            }
            else
            {
                // OriginalHeight is refreshed on every resize, so this restores the height of the
                // current layout.
                tabControl.Height = OriginalHeight;
                vScrollBar.Height = tabControl.Height - 45;
                txtNotes.Height = tabControl.Height - 43;

            }
        }

        /// <summary>
        /// Runs whenever a field gains focus. It opens the input panel, moves the context menu and
        /// thisControl to this box, and records a snapshot of any edits made since the last one. It
        /// then scrolls the panel so the box's bottom edge is in view.
        /// </summary>
        private void control_GotFocus(object sender, System.EventArgs e)
        {
            inputPanel2.Enabled = true;
            ((TextBox)sender).ContextMenu = contextMenu1;
            thisControl = (TextBox)sender;

            if (CompareSnapshot((SnapShoInsurancePolicy)(stkUndo.Peek())) == false)
            {
                SnapShoInsurancePolicy sp = new SnapShoInsurancePolicy();
                setSnapshot(ref sp);
                // The snapshot is tagged with the box now gaining focus, so undoing to it returns
                // focus here.
                sp.tbfocused = (TextBox)sender;
                stkUndo.Push(sp);
                ic++;
            }
            int scrolltop = this.pnlDetails.Top;
            // Portrait is treated as width not greater than height, as in the resize handler.
            if (Screen.PrimaryScreen.Bounds.Width <= Screen.PrimaryScreen.Bounds.Height)
            {
                // 170 and 164 are portrait limits in panel pixels; the landscape branch uses 90
                // and 84 for its shorter tab.
                if (thisControl.Top + thisControl.Height + scrolltop > 170)
                {

                    // Example: txtNotCovered (Top 283, Height 20) with the panel at Top 25 gives
                    // 328 > 170. Top is set to 164-283-20-25 = -164 and the value to 164. When
                    // that value differs from the old one, vScrollBar_ValueChanged then resets Top
                    // to 25-164 = -139.
                    this.pnlDetails.Top = 164 - this.thisControl.Top - this.thisControl.Height - 25;
                    this.vScrollBar.Value = -this.pnlDetails.Top;

                }
            }
            else
            {
                if (thisControl.Top + thisControl.Height + scrolltop > 90)
                {

                    // Example: txtAgentphone (Top 98, Height 20) at panel Top 25 gives 143 > 90.
                    // Top becomes 84-98-20-25 = -59, and the value becomes 59.
                    this.pnlDetails.Top = 84 - this.thisControl.Top - this.thisControl.Height - 25;
                    this.vScrollBar.Value = -this.pnlDetails.Top;
                }
            }
        }

        /// <summary>
        /// Saves unless every field is blank. A blank Insured gets a placeholder text first. When
        /// all fields are empty nothing is written, so the stored row keeps its earlier values.
        /// </summary>
        private void InsurancePolicyEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs while EnabledChanged is still attached, so the tab heights are restored before
            // the handler is removed.
            inputPanel2.Enabled = false;
            if (IsEmptyRecord() == false)
            {
                if (txtInsured.Text == "")
                {
                    txtInsured.Text = "Unknow";
                }
                SaveRecordertoDB();
            }
            // Removed so that later changes to the shared input panel's state no longer call into
            // this closing form.
            inputPanel2.EnabledChanged -= new EventHandler(inputPanel2_EnabledChanged);
        }

        /// <summary>
        /// Mirrors menuEdit_Popup for the context menu items. Both popups share the stacks and the
        /// ic/im counters, so whichever opens first does the push and the redo clear.
        /// </summary>
        private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
            menupUndo.Enabled = (stkUndo.Count != 1);
            menupRedo.Enabled = (stkRedo.Count != 0);
            if (CompareSnapshot((SnapShoInsurancePolicy)(stkUndo.Peek())) == false)
            {
                SnapShoInsurancePolicy sp = new SnapShoInsurancePolicy();
                setSnapshot(ref sp);
                sp.tbfocused = thisControl;
                stkUndo.Push(sp);
                ic++;
                menupUndo.Enabled = (stkUndo.Count != 1);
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
            {
                menupSelectAll.Enabled = true;
            }
            else
            {
                menupSelectAll.Enabled = false;
            }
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
        /// Passes focus on to textBox2 whenever the header box receives it.
        /// </summary>
        private void textBox1_GotFocus(object sender, EventArgs e)
        {
            textBox2.Focus();
        }

        /// <summary>
        /// Detaches the context menu so that only the focused box carries it.
        /// </summary>
        private void control_LostFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).ContextMenu = null;
        }

        /// <summary>
        /// Treats width greater than height as landscape and lays out to match. It then records the
        /// new tab height for inputPanel2_EnabledChanged to restore.
        /// </summary>
        void InsurancePolicyEdit_Resize(object sender, EventArgs e)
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
        /// Widens the form to 578 and the fields from 131 to 203 pixels, and raises the scroll
        /// Maximum to 290 against the portrait 170. The tab drops to 188 pixels tall, which is why
        /// the focus handler uses the smaller 90/84 limits in landscape.
        /// </summary>
        private void Landscape()
        {
            this.tabControl.Size = new System.Drawing.Size(578, 188);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(570, 160);
            this.vScrollBar.Location = new System.Drawing.Point(304, 24);
            this.vScrollBar.Maximum = 290;
            this.vScrollBar.Size = new System.Drawing.Size(16, 142);
            this.pnlDetails.Location = new System.Drawing.Point(0, 25);
            this.pnlDetails.Size = new System.Drawing.Size(300, 736);
            this.textBox2.Location = new System.Drawing.Point(80, 358);
            this.textBox2.Size = new System.Drawing.Size(72, 21);
            this.label13.Location = new System.Drawing.Point(-4, 283);
            this.label13.Size = new System.Drawing.Size(85, 15);
            this.txtNotCovered.Location = new System.Drawing.Point(85, 283);
            this.txtNotCovered.Size = new System.Drawing.Size(203, 20);
            this.label9.Location = new System.Drawing.Point(-5, 259);
            this.label9.Size = new System.Drawing.Size(86, 15);
            this.txtCovered.Location = new System.Drawing.Point(85, 259);
            this.txtCovered.Size = new System.Drawing.Size(203, 20);
            this.label10.Location = new System.Drawing.Point(-4, 236);
            this.label10.Size = new System.Drawing.Size(85, 15);
            this.txtPaymenttype.Location = new System.Drawing.Point(85, 236);
            this.txtPaymenttype.Size = new System.Drawing.Size(203, 20);
            this.label11.Location = new System.Drawing.Point(-8, 212);
            this.label11.Size = new System.Drawing.Size(91, 15);
            this.txtTotalcost.Location = new System.Drawing.Point(85, 213);
            this.txtTotalcost.Size = new System.Drawing.Size(203, 20);
            this.label12.Location = new System.Drawing.Point(-8, 190);
            this.label12.Size = new System.Drawing.Size(91, 15);
            this.txtDeductible.Location = new System.Drawing.Point(85, 190);
            this.txtDeductible.Size = new System.Drawing.Size(203, 20);
            this.label5.Location = new System.Drawing.Point(-8, 167);
            this.label5.Size = new System.Drawing.Size(91, 15);
            this.txtEmergencynum.Location = new System.Drawing.Point(85, 167);
            this.txtEmergencynum.Size = new System.Drawing.Size(203, 20);
            this.label6.Location = new System.Drawing.Point(-8, 144);
            this.label6.Size = new System.Drawing.Size(91, 15);
            this.txtExpireson.Location = new System.Drawing.Point(85, 144);
            this.txtExpireson.Size = new System.Drawing.Size(203, 20);
            this.label7.Location = new System.Drawing.Point(-8, 120);
            this.label7.Size = new System.Drawing.Size(91, 15);
            this.txtvalidsince.Location = new System.Drawing.Point(85, 121);
            this.txtvalidsince.Size = new System.Drawing.Size(203, 20);
            this.label8.Location = new System.Drawing.Point(-8, 98);
            this.label8.Size = new System.Drawing.Size(91, 15);
            this.txtAgentphone.Location = new System.Drawing.Point(85, 98);
            this.txtAgentphone.Size = new System.Drawing.Size(203, 20);
            this.label3.Location = new System.Drawing.Point(-8, 75);
            this.label3.Size = new System.Drawing.Size(91, 15);
            this.txtAgent.Location = new System.Drawing.Point(85, 75);
            this.txtAgent.Size = new System.Drawing.Size(203, 20);
            this.label4.Location = new System.Drawing.Point(-8, 53);
            this.label4.Size = new System.Drawing.Size(91, 15);
            this.txtPolicynum.Location = new System.Drawing.Point(85, 52);
            this.txtPolicynum.Size = new System.Drawing.Size(203, 20);
            this.label2.Location = new System.Drawing.Point(-9, 33);
            this.label2.Size = new System.Drawing.Size(84, 15);
            this.txtInsured.Location = new System.Drawing.Point(85, 29);
            this.txtInsured.Size = new System.Drawing.Size(203, 20);
            this.label1.Location = new System.Drawing.Point(-9, 9);
            this.label1.Size = new System.Drawing.Size(84, 15);
            this.txtType.Location = new System.Drawing.Point(85, 6);
            this.txtType.Size = new System.Drawing.Size(203, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(570, 163);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            this.txtNotes.Size = new System.Drawing.Size(320, 142);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(321, 25);
            
            this.ClientSize = new System.Drawing.Size(578, 465);
           
        }

        /// <summary>
        /// Restores the same sizes and positions that InitializeComponent sets, including the 170
        /// scroll Maximum and the 252-pixel-wide form.
        /// </summary>
        private void Portrait()
        {
            this.tabControl.Size = new System.Drawing.Size(252, 272);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(244, 244);
            this.vScrollBar.Location = new System.Drawing.Point(226, 24);
            this.vScrollBar.Maximum = 170;
            this.vScrollBar.Size = new System.Drawing.Size(16, 225);
            this.pnlDetails.Location = new System.Drawing.Point(0, 25);
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
            this.textBox2.Location = new System.Drawing.Point(80, 358);
            this.textBox2.Size = new System.Drawing.Size(72, 21);
            this.label13.Location = new System.Drawing.Point(-4, 283);
            this.label13.Size = new System.Drawing.Size(85, 15);
            this.txtNotCovered.Location = new System.Drawing.Point(85, 283);
            this.txtNotCovered.Size = new System.Drawing.Size(131, 20);
            this.label9.Location = new System.Drawing.Point(-5, 259);
            this.label9.Size = new System.Drawing.Size(86, 15);
            this.txtCovered.Location = new System.Drawing.Point(85, 259);
            this.txtCovered.Size = new System.Drawing.Size(131, 20);
            this.label10.Location = new System.Drawing.Point(-4, 236);
            this.label10.Size = new System.Drawing.Size(85, 15);
            this.txtPaymenttype.Location = new System.Drawing.Point(85, 236);
            this.txtPaymenttype.Size = new System.Drawing.Size(131, 20);
            this.label11.Location = new System.Drawing.Point(-8, 212);
            this.label11.Size = new System.Drawing.Size(91, 15);
            this.txtTotalcost.Location = new System.Drawing.Point(85, 213);
            this.txtTotalcost.Size = new System.Drawing.Size(131, 20);
            this.label12.Location = new System.Drawing.Point(-8, 190);
            this.label12.Size = new System.Drawing.Size(91, 15);
            this.txtDeductible.Location = new System.Drawing.Point(85, 190);
            this.txtDeductible.Size = new System.Drawing.Size(131, 20);
            this.label5.Location = new System.Drawing.Point(-8, 167);
            this.label5.Size = new System.Drawing.Size(91, 15);
            this.txtEmergencynum.Location = new System.Drawing.Point(85, 167);
            this.txtEmergencynum.Size = new System.Drawing.Size(131, 20);
            this.label6.Location = new System.Drawing.Point(-8, 144);
            this.label6.Size = new System.Drawing.Size(91, 15);
            this.txtExpireson.Location = new System.Drawing.Point(85, 144);
            this.txtExpireson.Size = new System.Drawing.Size(131, 20);
            this.label7.Location = new System.Drawing.Point(-8, 120);
            this.label7.Size = new System.Drawing.Size(91, 15);
            this.txtvalidsince.Location = new System.Drawing.Point(85, 121);
            this.txtvalidsince.Size = new System.Drawing.Size(131, 20);
            this.label8.Location = new System.Drawing.Point(-8, 98);
            this.label8.Size = new System.Drawing.Size(91, 15);
            this.txtAgentphone.Location = new System.Drawing.Point(85, 98);
            this.txtAgentphone.Size = new System.Drawing.Size(131, 20);
            this.label3.Location = new System.Drawing.Point(-8, 75);
            this.label3.Size = new System.Drawing.Size(91, 15);
            this.txtAgent.Location = new System.Drawing.Point(85, 75);
            this.txtAgent.Size = new System.Drawing.Size(131, 20);
            this.label4.Location = new System.Drawing.Point(-8, 53);
            this.label4.Size = new System.Drawing.Size(91, 15);
            this.txtPolicynum.Location = new System.Drawing.Point(85, 52);
            this.txtPolicynum.Size = new System.Drawing.Size(131, 20);
            this.label2.Location = new System.Drawing.Point(-9, 33);
            this.label2.Size = new System.Drawing.Size(84, 15);
            this.txtInsured.Location = new System.Drawing.Point(85, 29);
            this.txtInsured.Size = new System.Drawing.Size(131, 20);
            this.label1.Location = new System.Drawing.Point(-9, 9);
            this.label1.Size = new System.Drawing.Size(84, 15);
            this.txtType.Location = new System.Drawing.Point(85, 6);
            this.txtType.Size = new System.Drawing.Size(131, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(244, 244);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            this.txtNotes.Size = new System.Drawing.Size(240, 231);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(257, 25);
           
            this.ClientSize = new System.Drawing.Size(252, 465);
        }
    }
}
