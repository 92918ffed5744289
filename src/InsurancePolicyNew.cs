/*
 * Collects one new insurance policy on a Windows CE device. Thirteen single-line text boxes sit on
 * a tall panel in a Details tab, scrolled by a scroll bar, and a multiline notes box sits in a
 * Notes tab. Load pushes a first snapshot of all field text onto an undo stack. Later snapshots
 * are pushed whenever a box gains focus or an edit menu opens with text that differs from the
 * stack top, and Undo and Redo move snapshots between two stacks. On closing, a form with any text
 * is written as a new InsurancePolicy row whose ID is the highest ID plus one. Resize switches
 * between portrait and landscape layouts, and each layout sets the scroll range that the focus
 * auto-scroll depends on.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using InTheHand.AdoceNet;
namespace CaldeFen
{
	/// <summary>
	/// Form for entering a new insurance policy record.
	/// </summary>
	public class InsurancePolicyNew : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tab control height to restore when the input panel is hidden. It is set at Load and
		/// again after every Resize, so it always matches the current layout.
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
		/// Scrolls pnlDetails by setting the panel's Top to minus its Value. The panel is 736
		/// pixels tall, far taller than the tab page that holds it.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Panel pnlDetails;
		/// <summary>
		/// Soft input panel. Every text box enables it on focus, and its EnabledChanged handler
		/// shrinks or restores the tabs to fit.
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
		/// Shared context menu. It is attached to a text box only while that box has focus
		/// (GotFocus sets it, LostFocus clears it), so one menu serves all fourteen boxes.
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
		/// ic goes up by one on each undo push and down by one on each undo, and im takes ic's
		/// value right after an undo. A popup that pushes a new snapshot makes im less than ic, and
		/// the redo stack is then emptied. Example: after Load ic=1. An edit followed by opening
		/// the menu gives ic=2, and Undo gives ic=1, im=1. A new edit followed by a popup gives
		/// ic=2 &gt; im=1, so redo is cleared.
		/// </summary>
		int ic = 0;
		int im = 0;

		/// <summary>
		/// The bottom entry is the empty snapshot from Load. Undo is enabled only while more than
		/// that one entry is on the stack, so the load state remains as the base.
		/// </summary>
		System.Collections.Stack stkUndo = new Stack();
		System.Collections.Stack stkRedo = new Stack();
		/// <summary>
		/// Text box that last got focus. All cut, copy, paste, clear and select-all actions work on
		/// it. It stays null until the first box is focused.
		/// </summary>
		TextBox thisControl=null;
		private System.Windows.Forms.MenuItem menuSelectAll;

		public InsurancePolicyNew()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Lays the form out again for the current screen orientation whenever the form is
			// resized.
			Resize +=new EventHandler(InsurancePolicyNew_Resize);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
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
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menupUndo = new System.Windows.Forms.MenuItem();
            this.menupRedo = new System.Windows.Forms.MenuItem();
            this.menupCut = new System.Windows.Forms.MenuItem();
            this.menupCopy = new System.Windows.Forms.MenuItem();
            this.menupPaste = new System.Windows.Forms.MenuItem();
            this.menupClear = new System.Windows.Forms.MenuItem();
            this.menupSelectAll = new System.Windows.Forms.MenuItem();
            this.tabControl.SuspendLayout();
            this.tabDetails.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.tabNotes.SuspendLayout();
            this.SuspendLayout();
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
            this.vScrollBar.Maximum = 170;
            this.vScrollBar.Size = new System.Drawing.Size(16, 252);
            this.vScrollBar.SmallChange = 26;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // pnlDetails
            // 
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
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(-11, 283);
            this.label13.Size = new System.Drawing.Size(93, 15);
            this.label13.Text = "Not Covered:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNotCovered
            // 
            this.txtNotCovered.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtNotCovered.Location = new System.Drawing.Point(85, 283);
            this.txtNotCovered.MaxLength = 255;
            this.txtNotCovered.Size = new System.Drawing.Size(131, 20);
            this.txtNotCovered.Text = "";
            this.txtNotCovered.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtNotCovered.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtNotCovered.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(-12, 259);
            this.label9.Size = new System.Drawing.Size(94, 15);
            this.label9.Text = "Covered:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCovered
            // 
            this.txtCovered.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtCovered.Location = new System.Drawing.Point(85, 259);
            this.txtCovered.MaxLength = 255;
            this.txtCovered.Size = new System.Drawing.Size(131, 20);
            this.txtCovered.Text = "";
            this.txtCovered.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtCovered.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtCovered.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(-11, 236);
            this.label10.Size = new System.Drawing.Size(93, 15);
            this.label10.Text = "Payment type:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPaymenttype
            // 
            this.txtPaymenttype.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtPaymenttype.Location = new System.Drawing.Point(85, 236);
            this.txtPaymenttype.MaxLength = 255;
            this.txtPaymenttype.Size = new System.Drawing.Size(131, 20);
            this.txtPaymenttype.Text = "";
            this.txtPaymenttype.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtPaymenttype.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtPaymenttype.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(-9, 212);
            this.label11.Size = new System.Drawing.Size(91, 15);
            this.label11.Text = "Total cost:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTotalcost
            // 
            this.txtTotalcost.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtTotalcost.Location = new System.Drawing.Point(85, 213);
            this.txtTotalcost.MaxLength = 255;
            this.txtTotalcost.Size = new System.Drawing.Size(131, 20);
            this.txtTotalcost.Text = "";
            this.txtTotalcost.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtTotalcost.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtTotalcost.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(-9, 190);
            this.label12.Size = new System.Drawing.Size(91, 15);
            this.label12.Text = "Deductible:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeductible
            // 
            this.txtDeductible.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtDeductible.Location = new System.Drawing.Point(85, 190);
            this.txtDeductible.MaxLength = 255;
            this.txtDeductible.Size = new System.Drawing.Size(131, 20);
            this.txtDeductible.Text = "";
            this.txtDeductible.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtDeductible.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtDeductible.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(-9, 167);
            this.label5.Size = new System.Drawing.Size(91, 15);
            this.label5.Text = "Emergency num:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmergencynum
            // 
            this.txtEmergencynum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtEmergencynum.Location = new System.Drawing.Point(85, 167);
            this.txtEmergencynum.MaxLength = 255;
            this.txtEmergencynum.Size = new System.Drawing.Size(131, 20);
            this.txtEmergencynum.Text = "";
            this.txtEmergencynum.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtEmergencynum.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtEmergencynum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(-9, 144);
            this.label6.Size = new System.Drawing.Size(91, 15);
            this.label6.Text = "Expires on:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtExpireson
            // 
            this.txtExpireson.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtExpireson.Location = new System.Drawing.Point(85, 144);
            this.txtExpireson.MaxLength = 255;
            this.txtExpireson.Size = new System.Drawing.Size(131, 20);
            this.txtExpireson.Text = "";
            this.txtExpireson.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtExpireson.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtExpireson.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(-9, 120);
            this.label7.Size = new System.Drawing.Size(91, 15);
            this.label7.Text = "Valid since:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtvalidsince
            // 
            this.txtvalidsince.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtvalidsince.Location = new System.Drawing.Point(85, 121);
            this.txtvalidsince.MaxLength = 255;
            this.txtvalidsince.Size = new System.Drawing.Size(131, 20);
            this.txtvalidsince.Text = "";
            this.txtvalidsince.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtvalidsince.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtvalidsince.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(-9, 98);
            this.label8.Size = new System.Drawing.Size(91, 15);
            this.label8.Text = "Agent phone:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAgentphone
            // 
            this.txtAgentphone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtAgentphone.Location = new System.Drawing.Point(85, 98);
            this.txtAgentphone.MaxLength = 255;
            this.txtAgentphone.Size = new System.Drawing.Size(131, 20);
            this.txtAgentphone.Text = "";
            this.txtAgentphone.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtAgentphone.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtAgentphone.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(-9, 75);
            this.label3.Size = new System.Drawing.Size(91, 15);
            this.label3.Text = "Agent:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAgent
            // 
            this.txtAgent.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtAgent.Location = new System.Drawing.Point(85, 75);
            this.txtAgent.MaxLength = 255;
            this.txtAgent.Size = new System.Drawing.Size(131, 20);
            this.txtAgent.Text = "";
            this.txtAgent.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtAgent.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtAgent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(-9, 53);
            this.label4.Size = new System.Drawing.Size(91, 15);
            this.label4.Text = "Policy num:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPolicynum
            // 
            this.txtPolicynum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtPolicynum.Location = new System.Drawing.Point(85, 52);
            this.txtPolicynum.MaxLength = 255;
            this.txtPolicynum.Size = new System.Drawing.Size(131, 20);
            this.txtPolicynum.Text = "";
            this.txtPolicynum.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtPolicynum.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtPolicynum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(-10, 33);
            this.label2.Size = new System.Drawing.Size(92, 15);
            this.label2.Text = "Insured:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInsured
            // 
            this.txtInsured.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtInsured.Location = new System.Drawing.Point(85, 29);
            this.txtInsured.MaxLength = 255;
            this.txtInsured.Size = new System.Drawing.Size(131, 20);
            this.txtInsured.Text = "";
            this.txtInsured.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtInsured.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtInsured.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(-10, 9);
            this.label1.Size = new System.Drawing.Size(92, 15);
            this.label1.Text = "Type:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtType
            // 
            this.txtType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtType.Location = new System.Drawing.Point(85, 6);
            this.txtType.MaxLength = 255;
            this.txtType.Size = new System.Drawing.Size(131, 20);
            this.txtType.Text = "";
            this.txtType.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtType.LostFocus += new System.EventHandler(this.control_LostFocus);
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
            this.txtNotes.MaxLength = 255;
            this.txtNotes.Multiline = true;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(240, 256);
            this.txtNotes.Text = "";
            this.txtNotes.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtNotes.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtNotes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            this.txtNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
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
            // InsurancePolicyNew
            // 
            this.ClientSize = new System.Drawing.Size(252, 497);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Text = "Insurance Policy";
            this.Load += new System.EventHandler(this.frmNewRecord_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.InsurancePolicyNew_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
            this.tabControl.ResumeLayout(false);
            this.tabDetails.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.tabNotes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Maps the scroll position directly to the panel offset. For example, Value 52 gives Top
        /// -52, which moves the fields up by two SmallChange steps.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            pnlDetails.Top = -((VScrollBar)sender).Value;
        }

		private void ChangComponentsText()
		{

			
			
		}
        /// <summary>
        /// Copies the text of all fourteen boxes and the current scroll value into sp. The focused
        /// box is not set here; each caller stores it in tbfocused afterwards.
        /// </summary>
        private void setSnapshot(ref SnapShoInsurancePolicy sp)
        {
          
            sp.Type=txtType.Text;
            sp.Insured=txtInsured.Text;
            sp.Policynum=txtPolicynum.Text;
            sp.Agent=txtAgent.Text;
            sp.Agentphone=txtAgentphone.Text;
            sp.Validsince=txtvalidsince.Text;
            sp.Expireson=txtExpireson.Text;
            sp.Emergencynum=txtEmergencynum.Text;
            sp.Deductible = txtDeductible.Text;
            sp.NotCovered = txtNotCovered.Text;
            sp.Totalcost = txtTotalcost.Text;
            sp.Paymenttype = txtPaymenttype.Text;
            sp.Covered = txtCovered.Text;

            
            
            sp.Notes= txtNotes.Text;
			sp.ScrollValue=vScrollBar.Value;
		}

		/// <summary>
		/// Writes a snapshot's texts back into the boxes. Callers handle focus and tab selection.
		/// </summary>
		private void getSnapshot(SnapShoInsurancePolicy sp)
		{
			
            txtType.Text=sp.Type;
			txtInsured.Text=sp.Insured;
            txtPolicynum.Text=sp.Policynum;
            txtAgent.Text=sp.Agent;
            txtAgentphone.Text=sp.Agentphone;
            txtvalidsince.Text=sp.Validsince;
            txtExpireson.Text=sp.Expireson;
            txtEmergencynum.Text=sp.Emergencynum;
            txtDeductible.Text = sp.Deductible;
            txtNotCovered.Text = sp.NotCovered;
            txtTotalcost.Text = sp.Totalcost;
            txtPaymenttype.Text = sp.Paymenttype;
            txtCovered.Text = sp.Covered;



			txtNotes.Text=sp.Notes;
			// A value stored in landscape can pass the portrait Maximum, so it is held to it.
			vScrollBar.Value=Math.Min(vScrollBar.Maximum, sp.ScrollValue);

			
			

		}
        /// <summary>
        /// Compares the fourteen texts only, not the scroll value, so scrolling alone never creates
        /// an undo entry. It returns false at the first box that differs.
        /// </summary>
        private bool CompareSnapshot(SnapShoInsurancePolicy sp)
        {
            if (this.txtType.Text != sp.Type)


                return false;

            if (this.txtInsured.Text != sp.Insured)

                return false;

            if (this.txtPolicynum.Text != sp.Policynum)

                return false;

            if (this.txtAgent.Text != sp.Agent)

                return false;

            if (this.txtAgentphone.Text != sp.Agentphone)

                return false;

            if (this.txtvalidsince.Text != sp.Validsince)

                return false;

            if (this.txtExpireson.Text != sp.Expireson)

                return false;

            if (this.txtEmergencynum.Text != sp.Emergencynum)

                return false;


            if (this.txtDeductible.Text != sp.Deductible)

                return false;

            if (this.txtNotCovered.Text != sp.NotCovered)

                return false;

            if (this.txtTotalcost.Text != sp.Totalcost)

                return false;


            if (this.txtPaymenttype.Text != sp.Paymenttype)

                return false;


            if (this.txtCovered.Text != sp.Covered)

                return false;






            if (this.txtNotes.Text != sp.Notes)

                return false;






            return true;

        }
        /// <summary>
        /// Returns true only when every box, notes included, is exactly empty. Text made only of
        /// spaces counts as filled, even though the save trims it.
        /// </summary>
        private bool IsEmptyRecord()
        {
            if (this.txtType.Text != "")

                return false;

            if (this.txtInsured.Text != "")

                return false;

            if (this.txtPolicynum.Text != "")

                return false;

            if (this.txtAgent.Text != "")

                return false;

            if (this.txtAgentphone.Text != "")

                return false;

            if (this.txtvalidsince.Text != "")

                return false;

            if (this.txtExpireson.Text != "")

                return false;

            if (this.txtEmergencynum.Text != "")

                return false;


            if (this.txtDeductible.Text != "")

                return false;

            if (this.txtNotCovered.Text != "")

                return false;

            if (this.txtTotalcost.Text != "")

                return false;


            if (this.txtPaymenttype.Text != "")

                return false;


            if (this.txtCovered.Text != "")

                return false;

            if (this.txtNotes.Text != "")

                return false;


            return true;

        }
		/// <summary>
		/// Adds one row to the InsurancePolicy table in PIM.tmp under the application path. Each
		/// column gets the trimmed text of its box; txtvalidsince goes to the Valabilsince column.
		/// </summary>
		private void SaveRecordertoDB()
		{
            

            // Any exception while saving is caught and reported, and the form still closes.
            try
            {

           
				// The using block disposes the recordset even when a later step throws.
				using(InTheHand.AdoceNet.Recordset objRs = dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp","select * from InsurancePolicy"))
				{
                    
					objRs.AddNew();
					// The new ID comes from a separate query that sorts IDs in descending order,
					// plus one. For example, a highest existing ID of 41 gives the new row 42.
					objRs.Fields["ID"].Value=dbaccess.QueryTheMaxID(Global.GetAppPath()+"\\PIM.tmp","select ID from InsurancePolicy order by ID desc") + 1;


                    objRs.Fields["Type"].Value = this.txtType.Text.Trim();
                    objRs.Fields["Insured"].Value = this.txtInsured.Text.Trim();
                    objRs.Fields["Policynum"].Value = this.txtPolicynum.Text.Trim();
                    objRs.Fields["Agent"].Value = this.txtAgent.Text.Trim();
                    objRs.Fields["Agentphone"].Value = this.txtAgentphone.Text.Trim();
                    objRs.Fields["Valabilsince"].Value = this.txtvalidsince.Text.Trim();
                    objRs.Fields["Expireson"].Value = this.txtExpireson.Text.Trim();
                    objRs.Fields["Emergencynum"].Value = this.txtEmergencynum.Text.Trim();
                    objRs.Fields["Deductible"].Value = this.txtDeductible.Text.Trim();
                    objRs.Fields["Totalcost"].Value = this.txtTotalcost.Text.Trim();
                    objRs.Fields["Paymenttype"].Value = this.txtPaymenttype.Text.Trim();
                    objRs.Fields["Covered"].Value = this.txtCovered.Text.Trim();
                    objRs.Fields["NotCovered"].Value = this.txtNotCovered.Text.Trim();
                    objRs.Fields["Notes"].Value = this.txtNotes.Text.Trim();




					// Update commits the added row before the recordset is closed.
					objRs.Update();
					objRs.Close();


				}





            }
            catch (Exception)
            { 
                MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

		}
		
		/// <summary>
		/// Stores the starting tab height and disables every edit item until a popup re-enables the
		/// ones that apply. It then pushes the empty-form snapshot with txtType as its focus. This
		/// push must happen first, because GotFocus and both popups call Peek on the undo stack.
		/// </summary>
		private void frmNewRecord_Load(object sender, System.EventArgs e)
		{
			OriginalHeight=tabControl.Height;

			this.menuUndo.Enabled=false;
			this.menuRedo.Enabled=false;
			this.menuCut.Enabled=false;
			this.menuCopy.Enabled=false;
			this.menuPaste.Enabled=false;
			this.menuClear.Enabled=false;
			this.menuSelectAll.Enabled=false;
			SnapShoInsurancePolicy sp;	
			sp=new SnapShoInsurancePolicy();
			setSnapshot(ref sp);
			sp.tbfocused=txtType;
			stkUndo.Push(sp);
			ic++;


		}
		/// <summary>
		/// Upper-cases the first character when a box holds exactly one character, and puts the
		/// caret after it. For example, typing "a" into an empty box gives "A". Longer text,
		/// including pasted text, is left unchanged.
		/// </summary>
		private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(((TextBox)sender).Text.Length==1)
			{
				char[] c=((TextBox)sender).Text.ToCharArray();
				((TextBox)sender).Text=char.ToUpper(c[0]).ToString();
				((TextBox)sender).SelectionStart=1;
				((TextBox)sender).SelectionLength=0;
			}
		
		}

		/// <summary>
		/// Handles keys for the whole form and for txtNotes. Up and Down move the scroll bar by 26,
		/// the same as its SmallChange, clamped to its range. Setting Value fires ValueChanged,
		/// which moves the panel.
		/// </summary>
		private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Up:
					vScrollBar.Value=Math.Max(vScrollBar.Minimum, vScrollBar.Value-26);
					break;
				case Keys.Down:
					vScrollBar.Value=Math.Min(vScrollBar.Maximum, vScrollBar.Value+26);
					break;
				case Keys.Enter:
					// Enter closes the form, and closing saves the record if any field is filled.
					// In the notes box Enter starts a new line.
					if(sender!=txtNotes)
						this.Close();
					break;
				// Left and Right are ignored, so the scroll position does not change.
				case Keys.Left:
					break;
				case Keys.Right:
					break;
			}
		}

		private void control_LoseFocus(object sender, System.EventArgs e)
		{
			inputPanel2.Enabled=false;
		}

		/// <summary>
		/// Refreshes the Edit menu before it opens. If the fields changed since the last snapshot,
		/// it first saves the current state, so Undo goes back to the state before those edits.
		/// </summary>
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			this.menuUndo.Enabled=! (stkUndo.Count==1);
	
			this.menuRedo.Enabled=! (stkRedo.Count==0);
			// Pushes a snapshot of the pending edits, tagged with the box that has focus.
			if(! CompareSnapshot((SnapShoInsurancePolicy)stkUndo.Peek()))
			{
				SnapShoInsurancePolicy sp;
				sp=new SnapShoInsurancePolicy();
				setSnapshot(ref sp);
				sp.tbfocused=this.thisControl;
				stkUndo.Push(sp);
				ic ++;
				this.menuUndo.Enabled=! (stkUndo.Count==1);
			}
			// A snapshot taken since the last undo starts a new branch, so the redo stack is
			// emptied.
			if(im<ic)
			{
				while(stkRedo.Count!=0)
					stkRedo.Pop();
				this.menuRedo.Enabled=!(stkRedo.Count==0);

			}


			// With no box focused yet, the clipboard and select-all items keep the disabled state
			// set at Load.
			if(thisControl==null)
				return;
			// Cut, copy and clear act on a selection, so they are enabled only when one exists.
			if(thisControl.SelectionLength>0)
			{
				this.menuCut.Enabled=true;
				this.menuCopy.Enabled=true;
				menuClear.Enabled=true;


			}
			else
			{
				this.menuCut.Enabled=false;
				this.menuCopy.Enabled=false;
				menuClear.Enabled=false;


			}
			if(thisControl.Text!="")
			{
				menuSelectAll.Enabled=true;
			}
			else
				menuSelectAll.Enabled=false;

			// Paste is enabled only when the clipboard offers text.
			if(Clipboard.IsClipboardTextAvailable())
			{
				menuPaste.Enabled=true;

			}
			else
			{
				menuPaste.Enabled=false;
				
			}
		}

		/// <summary>
		/// Moves the current snapshot to the redo stack and restores the one below it. It then
		/// focuses the box saved in that snapshot, switching to the Notes tab when that box is
		/// txtNotes. Example: with undo [load, A], A goes to redo, the form returns to the load
		/// state, and txtType gets focus.
		/// </summary>
		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			if(stkUndo.Count==0)
				return;
			SnapShoInsurancePolicy sp;
			stkRedo.Push(stkUndo.Pop());
			
			sp=(SnapShoInsurancePolicy)stkUndo.Peek();
			getSnapshot(sp);
			sp.tbfocused.Focus();
			if(sp.tbfocused==txtNotes)
				tabControl.SelectedIndex=1;
			else
				tabControl.SelectedIndex=0;
			// Lowering ic and setting im equal to it lets the next popup tell whether a new
			// snapshot was pushed after this undo.
			ic --;
			im=ic;
		}

		/// <summary>
		/// Restores the redo top and then moves it back onto the undo stack, so the undo top again
		/// matches the form.
		/// </summary>
		private void menuRedo_Click(object sender, System.EventArgs e)
		{
			SnapShoInsurancePolicy sp;
	
			if(stkRedo.Count==0)
				return;
			sp=(SnapShoInsurancePolicy)stkRedo.Peek();
			this.getSnapshot(sp);
			stkUndo.Push(stkRedo.Pop());
			sp.tbfocused.Focus();
			if(sp.tbfocused==txtNotes)
				tabControl.SelectedIndex=1;
			else
				tabControl.SelectedIndex=0;
		}

		/// <summary>
		/// Copies the selected text to the clipboard, then removes it from the box by rebuilding
		/// the text.
		/// </summary>
		private void menuCut_Click(object sender, System.EventArgs e)
		{
			string s=thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(s);
			thisControl.Text=thisControl.Text.Remove(thisControl.SelectionStart,thisControl.SelectionLength);
			
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			string s=thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(s);
		}

		/// <summary>
		/// Replaces the selection with the clipboard text. For example, "abcd" with selection start
		/// 1, length 2 and clipboard "X" becomes "aXd".
		/// </summary>
		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			string s=thisControl.Text;
			int i=thisControl.SelectionStart;
			string clain=Clipboard.GetClipboardText();
			s=s.Remove(i,thisControl.SelectionLength);
			s=s.Insert(i,clain);
			thisControl.Text=s;
		}

		/// <summary>
		/// Clears the whole box, not only the selection.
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

		/// <summary>
		/// When the input panel appears, the tab control is fitted to the visible desktop height,
		/// with the scroll bar 20 pixels shorter and the notes box 18 pixels shorter. When the
		/// panel hides, the same offsets are applied to OriginalHeight.
		/// </summary>
		private void inputPanel2_EnabledChanged(object sender, System.EventArgs e)
		{
		
			if(inputPanel2.Enabled)
			{
				tabControl.Height=inputPanel2.VisibleDesktop.Height;
				vScrollBar.Height=inputPanel2.VisibleDesktop.Height-20;
				txtNotes.Height=tabControl.Height-18;
			}
			else
			{
				
				tabControl.Height=OriginalHeight;
				vScrollBar.Height=tabControl.Height-20;
				txtNotes.Height=tabControl.Height-18;
			}

		}

        /// <summary>
        /// Shows the input panel, attaches the context menu and records this box as the edit
        /// target. It pushes a snapshot if the text changed since the last one, then scrolls the
        /// panel so the box is not hidden.
        /// </summary>
        private void control_GotFocus(object sender, System.EventArgs e)
        {
            inputPanel2.Enabled = true;
            ((TextBox)sender).ContextMenu = this.contextMenu1;
            thisControl = (TextBox)sender;
            
            if (!CompareSnapshot((SnapShoInsurancePolicy)stkUndo.Peek()))
            {
                SnapShoInsurancePolicy sp = new SnapShoInsurancePolicy();
                setSnapshot(ref sp);
                sp.tbfocused = (TextBox)sender;
                stkUndo.Push(sp);
                ic++;
            }

            // iTop is the panel's current offset, zero or negative. In portrait, a box whose
            // bottom lies below 170 visible pixels is moved so that its bottom sits at 164-25=139.
            // Example: txtNotCovered (Top 283, Height 20) with iTop 0 gives 303 > 170, so Top
            // becomes 164-283-20-25 = -164 and Value becomes 164, inside the portrait Maximum of
            // 170.
            int iTop = pnlDetails.Top;
            // Landscape only when width is greater than height, as in the Resize handler.
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                // Landscape uses a lower threshold of 90 and a target of 84. For txtNotCovered
                // this gives Top 84-303-25 = -244 and Value 244, within the landscape Maximum of
                // 250.
                if (thisControl.Top + thisControl.Height + iTop > 90)
                {
                    pnlDetails.Top = 84 - thisControl.Top - thisControl.Height - 25;
                    vScrollBar.Value = -pnlDetails.Top;
                }

            }
            else
            {
                if (thisControl.Top + thisControl.Height + iTop > 170)
                {
                    pnlDetails.Top = 164 - thisControl.Top - thisControl.Height - 25;
                    vScrollBar.Value = -pnlDetails.Top;
                }
            }
        }

        /// <summary>
        /// Hides the input panel, then saves the record if any box has text. A blank Insured field
        /// gets placeholder text before the save. Afterwards the EnabledChanged handler is
        /// detached, so later input-panel changes no longer resize this form.
        /// </summary>
        private void InsurancePolicyNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.inputPanel2.Enabled = false;
            if (!IsEmptyRecord())
            {
                if (this.txtInsured.Text == "")
                {
                    this.txtInsured.Text = "Unknow";
                }
                this.SaveRecordertoDB();
            }
            this.inputPanel2.EnabledChanged -= new System.EventHandler(this.inputPanel2_EnabledChanged);
        }

        /// <summary>
        /// Works the same way as the Edit menu popup, but for the context menu items. Both menus
        /// share the click handlers, but each keeps its own enabled states.
        /// </summary>
        private void contextMenu1_Popup(object sender, System.EventArgs e)
        {
            this.menupUndo.Enabled=! (stkUndo.Count==1);
	
            this.menupRedo.Enabled=! (stkRedo.Count==0);
            if(! CompareSnapshot((SnapShoInsurancePolicy)stkUndo.Peek()))
            {
                SnapShoInsurancePolicy sp;
                sp=new SnapShoInsurancePolicy();
                setSnapshot(ref sp);
                sp.tbfocused=this.thisControl;
                stkUndo.Push(sp);
                ic ++;
                this.menupUndo.Enabled=! (stkUndo.Count==1);
            }
            if(im<ic)
            {
                while(stkRedo.Count!=0)
                    stkRedo.Pop();
                this.menupRedo.Enabled=!(stkRedo.Count==0);

            }


            if(thisControl==null)
                return;
            if(thisControl.SelectionLength>0)
            {
                this.menupCut.Enabled=true;
                this.menupCopy.Enabled=true;
                menupClear.Enabled=true;


            }
            else
            {
                this.menupCut.Enabled=false;
                this.menupCopy.Enabled=false;
                menupClear.Enabled=false;


            }
            if(thisControl.Text!="")
            {
                menupSelectAll.Enabled=true;
            }
            else
                menupSelectAll.Enabled=false;

            if(Clipboard.IsClipboardTextAvailable())
            {
                menupPaste.Enabled=true;

            }
            else
            {
                menupPaste.Enabled=false;
				
            }

        }

        /// <summary>
        /// Detaches the shared context menu so that it follows focus.
        /// </summary>
        private void control_LostFocus(object sender, System.EventArgs e)
        {
            ((TextBox)sender).ContextMenu = null;
        }

        /// <summary>
        /// Treats width greater than height as landscape and records the choice in Global.LSM.
        /// OriginalHeight is then reset, so hiding the input panel restores the new layout's tab
        /// height.
        /// </summary>
        private void InsurancePolicyNew_Resize(object sender, System.EventArgs e)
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
        /// Landscape layout: the tabs are 270 pixels wider and 84 pixels shorter, and each text box
        /// is 72 pixels wider. Labels and boxes keep their portrait positions. Because less of the
        /// panel is visible, the scroll Maximum rises to 250.
        /// </summary>
        private void Landscape()
        {
            // The tab control becomes 522 by 188.
            this.tabControl.Size = new System.Drawing.Size(252 + 270, 272 - 84);

            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(252 - 8 + 270, 244 - 84);

            this.vScrollBar.Location = new System.Drawing.Point(226 + 78, 0);
            // This Maximum must cover the largest Value that the landscape branch of GotFocus sets
            // (244).
            this.vScrollBar.Maximum = 170 + 80;
            this.vScrollBar.Size = new System.Drawing.Size(16, 252 - 86);

            this.pnlDetails.Size = new System.Drawing.Size(232 + 68, 736);
            

            this.label13.Location = new System.Drawing.Point(-11, 283);
            this.label13.Size = new System.Drawing.Size(93, 15);

            this.txtNotCovered.Location = new System.Drawing.Point(85, 283);
            this.txtNotCovered.Size = new System.Drawing.Size(131 + 72, 20);

            this.label9.Location = new System.Drawing.Point(-12, 259);
            this.label9.Size = new System.Drawing.Size(94, 15);

            this.txtCovered.Location = new System.Drawing.Point(85, 259);
            this.txtCovered.Size = new System.Drawing.Size(131 + 72, 20);

            this.label10.Location = new System.Drawing.Point(-11, 236);
            this.label10.Size = new System.Drawing.Size(93, 15);

            this.txtPaymenttype.Location = new System.Drawing.Point(85, 236);
            this.txtPaymenttype.Size = new System.Drawing.Size(131 + 72, 20);

            this.label11.Location = new System.Drawing.Point(-9, 212);
            this.label11.Size = new System.Drawing.Size(91, 15);

            this.txtTotalcost.Location = new System.Drawing.Point(85, 213);
            this.txtTotalcost.Size = new System.Drawing.Size(131 + 72, 20);

            this.label12.Location = new System.Drawing.Point(-9, 190);
            this.label12.Size = new System.Drawing.Size(91, 15);

            this.txtDeductible.Location = new System.Drawing.Point(85, 190);
            this.txtDeductible.Size = new System.Drawing.Size(131 + 72, 20);

            this.label5.Location = new System.Drawing.Point(-9, 167);
            this.label5.Size = new System.Drawing.Size(91, 15);

            this.txtEmergencynum.Location = new System.Drawing.Point(85, 167);
            this.txtEmergencynum.Size = new System.Drawing.Size(131 + 72, 20);

            this.label6.Location = new System.Drawing.Point(-9, 144);
            this.label6.Size = new System.Drawing.Size(91, 15);

            this.txtExpireson.Location = new System.Drawing.Point(85, 144);
            this.txtExpireson.Size = new System.Drawing.Size(131 + 72, 20);

            this.label7.Location = new System.Drawing.Point(-9, 120);
            this.label7.Size = new System.Drawing.Size(91, 15);

            this.txtvalidsince.Location = new System.Drawing.Point(85, 121);
            this.txtvalidsince.Size = new System.Drawing.Size(131 + 72, 20);

            this.label8.Location = new System.Drawing.Point(-9, 98);
            this.label8.Size = new System.Drawing.Size(91, 15);

            this.txtAgentphone.Location = new System.Drawing.Point(85, 98);
            this.txtAgentphone.Size = new System.Drawing.Size(131 + 72, 20);

            this.label3.Location = new System.Drawing.Point(-9, 75);
            this.label3.Size = new System.Drawing.Size(91, 15);

            this.txtAgent.Location = new System.Drawing.Point(85, 75);
            this.txtAgent.Size = new System.Drawing.Size(131 + 72, 20);

            this.label4.Location = new System.Drawing.Point(-9, 53);
            this.label4.Size = new System.Drawing.Size(91, 15);

            this.txtPolicynum.Location = new System.Drawing.Point(85, 52);
            this.txtPolicynum.Size = new System.Drawing.Size(131 + 72, 20);

            this.label2.Location = new System.Drawing.Point(-10, 33);
            this.label2.Size = new System.Drawing.Size(92, 15);

            this.txtInsured.Location = new System.Drawing.Point(85, 29);
            this.txtInsured.Size = new System.Drawing.Size(131 + 72, 20);

            this.label1.Location = new System.Drawing.Point(-10, 9);
            this.label1.Size = new System.Drawing.Size(92, 15);

            this.txtType.Location = new System.Drawing.Point(85, 6);
            this.txtType.Size = new System.Drawing.Size(131 + 72, 20);



            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(252 - 8 + 270, 244 - 81);

            // The notes box becomes 320 by 166 to fit the shorter tab.
            this.txtNotes.Size = new System.Drawing.Size(240 + 80, 256 - 90);

            this.ClientSize = new System.Drawing.Size(252 + 270, 497);
        }

        /// <summary>
        /// Restores the portrait sizes, positions and scroll Maximum of 170, matching the values
        /// set in InitializeComponent.
        /// </summary>
        private void Portrait()
        {
            this.tabControl.Size = new System.Drawing.Size(252, 272);

            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(244, 244);

            this.vScrollBar.Location = new System.Drawing.Point(226, 0);
            this.vScrollBar.Maximum = 170;
            this.vScrollBar.Size = new System.Drawing.Size(16, 252);

            this.pnlDetails.Size = new System.Drawing.Size(232, 736);


            this.label13.Location = new System.Drawing.Point(-11, 283);
            this.label13.Size = new System.Drawing.Size(93, 15);

            this.txtNotCovered.Location = new System.Drawing.Point(85, 283);
            this.txtNotCovered.Size = new System.Drawing.Size(131, 20);

            this.label9.Location = new System.Drawing.Point(-12, 259);
            this.label9.Size = new System.Drawing.Size(94, 15);

            this.txtCovered.Location = new System.Drawing.Point(85, 259);
            this.txtCovered.Size = new System.Drawing.Size(131, 20);

            this.label10.Location = new System.Drawing.Point(-11, 236);
            this.label10.Size = new System.Drawing.Size(93, 15);

            this.txtPaymenttype.Location = new System.Drawing.Point(85, 236);
            this.txtPaymenttype.Size = new System.Drawing.Size(131, 20);

            this.label11.Location = new System.Drawing.Point(-9, 212);
            this.label11.Size = new System.Drawing.Size(91, 15);

            this.txtTotalcost.Location = new System.Drawing.Point(85, 213);
            this.txtTotalcost.Size = new System.Drawing.Size(131, 20);

            this.label12.Location = new System.Drawing.Point(-9, 190);
            this.label12.Size = new System.Drawing.Size(91, 15);

            this.txtDeductible.Location = new System.Drawing.Point(85, 190);
            this.txtDeductible.Size = new System.Drawing.Size(131, 20);

            this.label5.Location = new System.Drawing.Point(-9, 167);
            this.label5.Size = new System.Drawing.Size(91, 15);

            this.txtEmergencynum.Location = new System.Drawing.Point(85, 167);
            this.txtEmergencynum.Size = new System.Drawing.Size(131, 20);

            this.label6.Location = new System.Drawing.Point(-9, 144);
            this.label6.Size = new System.Drawing.Size(91, 15);

            this.txtExpireson.Location = new System.Drawing.Point(85, 144);
            this.txtExpireson.Size = new System.Drawing.Size(131, 20);

            this.label7.Location = new System.Drawing.Point(-9, 120);
            this.label7.Size = new System.Drawing.Size(91, 15);

            this.txtvalidsince.Location = new System.Drawing.Point(85, 121);
            this.txtvalidsince.Size = new System.Drawing.Size(131, 20);

            this.label8.Location = new System.Drawing.Point(-9, 98);
            this.label8.Size = new System.Drawing.Size(91, 15);

            this.txtAgentphone.Location = new System.Drawing.Point(85, 98);
            this.txtAgentphone.Size = new System.Drawing.Size(131, 20);

            this.label3.Location = new System.Drawing.Point(-9, 75);
            this.label3.Size = new System.Drawing.Size(91, 15);

            this.txtAgent.Location = new System.Drawing.Point(85, 75);
            this.txtAgent.Size = new System.Drawing.Size(131, 20);

            this.label4.Location = new System.Drawing.Point(-9, 53);
            this.label4.Size = new System.Drawing.Size(91, 15);

            this.txtPolicynum.Location = new System.Drawing.Point(85, 52);
            this.txtPolicynum.Size = new System.Drawing.Size(131, 20);

            this.label2.Location = new System.Drawing.Point(-10, 33);
            this.label2.Size = new System.Drawing.Size(92, 15);

            this.txtInsured.Location = new System.Drawing.Point(85, 29);
            this.txtInsured.Size = new System.Drawing.Size(131, 20);

            this.label1.Location = new System.Drawing.Point(-10, 9);
            this.label1.Size = new System.Drawing.Size(92, 15);

            this.txtType.Location = new System.Drawing.Point(85, 6);
            this.txtType.Size = new System.Drawing.Size(131, 20);



            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(244, 244);

            this.txtNotes.Size = new System.Drawing.Size(240, 256);

            this.ClientSize = new System.Drawing.Size(252, 497);
        }

    }
}
