/*
 * Builds a contact from 28 detail boxes and a notes box, keeps a snapshot-based undo and redo
 * history of those fields, and on closing adds a non-empty record to the Contacts table of
 * PIM.tmp. Load pushes a snapshot of the empty form. Focus changes and the opening of either menu
 * push a new snapshot whenever the boxes differ from the top one. Undo and Redo move snapshots
 * between the two stacks and copy them back into the boxes. The cut, copy, paste, clear and
 * select-all commands act on the box stored in thisControl, which control_GotFocus sets. Resize
 * picks a portrait or landscape layout from the screen bounds, and the input panel handler shrinks
 * or restores the tab control around the soft keyboard.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InTheHand.AdoceNet;
using Microsoft.WindowsCE.Forms;

namespace CaldeFen
{
	/// <summary>
	/// Entry form for one contact. The details scroll on their tab, every edit command acts on
	/// the text box that last got focus, and a non-empty record is saved when the form closes.
	/// </summary>
	public class ContactsNew : System.Windows.Forms.Form
	{
		/// <summary>
		/// The tab control height restored when the soft keyboard hides. Load sets it, and each
		/// Resize sets it again so that it matches the current orientation.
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
		/// <summary>
		/// A separator item with the text "-" between Redo and Cut in the Edit menu.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuCut;
		private System.Windows.Forms.MenuItem menuCopy;
		private System.Windows.Forms.MenuItem menuPaste;
		private System.Windows.Forms.MenuItem menuClear;
		private System.Windows.Forms.MenuItem menuSelectAll;
		/// <summary>
		/// The bar is not inside pnlDetails, so it stays in place while the panel moves. Its Value
		/// is the panel's upward offset, from 0 to 520 in portrait or 0 to 600 in landscape.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar;
		/// <summary>
		/// 672 pixels tall, much taller than the 244-pixel page, so only a window of the rows shows
		/// at a time. Every row keeps the same vertical position in both layouts.
		/// </summary>
		private System.Windows.Forms.Panel pnlDetails;
		/// <summary>
		/// Shown on every text box focus. Its EnabledChanged handler resizes the tab control, the
		/// scroll bar and the notes box.
		/// </summary>
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtJobtitle;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDepartment;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtCompany;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtWorktel;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtWorkfax;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtWorkaddr;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtMobiletel;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtWebpage;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtOfficeloc;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtHometel;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtCategories;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtOtheraddr;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtPager;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtCartel;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtHomefax;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtWork2tel;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox txtHome2tel;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtRatiotel;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox txtEmail2;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txtEmail3;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox txtAssistant;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txtAssistanttel;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox txtBirthday;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox txtAnniversary;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtSpouse;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox txtChildren;
		/// <summary>
		/// Attached only to the box that has focus; control_LostFocus detaches it again.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu1;
		/// <summary>
		/// The context items share their Click handlers with the matching Edit menu items, so both
		/// menus change the same stacks and the same box.
		/// </summary>
		private System.Windows.Forms.MenuItem menupUndo;
		private System.Windows.Forms.MenuItem menupRedo;
		private System.Windows.Forms.MenuItem menupCut;
		private System.Windows.Forms.MenuItem menupCopy;
		private System.Windows.Forms.MenuItem menupPaste;
		private System.Windows.Forms.MenuItem menupClear;
		private System.Windows.Forms.MenuItem menupSelectAll;
		/// <summary>
		/// ic counts snapshots pushed at load, on focus and by the menu popups, less one per undo; im
		/// is set to ic by each undo, so im &lt; ic means a snapshot was pushed after the last undo.
		/// </summary>
		private int ic = 0;
		/// <summary>
		/// Example: Load leaves ic at 1 and im at 0. An edit followed by opening a menu pushes, so
		/// ic is 2. Undo sets ic to 1 and im to 1. If the next popup finds no change, im equals ic
		/// and Redo stays available. If a further edit is pushed, ic becomes 2 again, im &lt; ic,
		/// and the redo stack is emptied. menuRedo_Click leaves both counters alone.
		/// </summary>
		private int im = 0;
		/// <summary>
		/// Both stacks hold SnapShotContact entries. The top of stkUndo is the state shown, and the
		/// bottom is the empty form pushed on Load.
		/// </summary>
		private Stack stkUndo = new Stack();
		/// <summary>
		/// Receives each snapshot that Undo pops. Redo moves it back, and the popups empty the
		/// stack once a new snapshot has been pushed after the last undo.
		/// </summary>
		private Stack stkRedo = new Stack();
		/// <summary>
		/// The box that last got focus, and the target of every edit command. It is null until a
		/// box is focused. LostFocus does not clear it, so the commands still act on that box after
		/// focus moves to a menu. The Edit items start disabled at Load and are enabled only by a
		/// popup that finds this field set.
		/// </summary>
		private System.Windows.Forms.TextBox thisControl = null;

		/// <summary>
		/// Resize is hooked after InitializeComponent, so the designer's own sizing runs without
		/// calling Landscape or Portrait.
		/// </summary>
		public ContactsNew()
		{
			InitializeComponent();
			this.Resize += new EventHandler(ContactsNew_Resize);
		}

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
			this.label1 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtJobtitle = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDepartment = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCompany = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtWorktel = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtWorkfax = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtWorkaddr = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtMobiletel = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtWebpage = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtOfficeloc = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtHometel = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtCategories = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtOtheraddr = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtPager = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txtCartel = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtHomefax = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtWork2tel = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtHome2tel = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txtRatiotel = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.txtEmail2 = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txtEmail3 = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.txtAssistant = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.txtAssistanttel = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.txtBirthday = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.txtAnniversary = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtSpouse = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtChildren = new System.Windows.Forms.TextBox();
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
			this.vScrollBar.Maximum = 520;
			this.vScrollBar.Size = new System.Drawing.Size(16, 252);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtName);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.txtJobtitle);
			this.pnlDetails.Controls.Add(this.label3);
			this.pnlDetails.Controls.Add(this.txtDepartment);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.txtCompany);
			this.pnlDetails.Controls.Add(this.label5);
			this.pnlDetails.Controls.Add(this.txtWorktel);
			this.pnlDetails.Controls.Add(this.label6);
			this.pnlDetails.Controls.Add(this.txtWorkfax);
			this.pnlDetails.Controls.Add(this.label7);
			this.pnlDetails.Controls.Add(this.txtWorkaddr);
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.txtEmail);
			this.pnlDetails.Controls.Add(this.label9);
			this.pnlDetails.Controls.Add(this.txtMobiletel);
			this.pnlDetails.Controls.Add(this.label10);
			this.pnlDetails.Controls.Add(this.txtWebpage);
			this.pnlDetails.Controls.Add(this.label11);
			this.pnlDetails.Controls.Add(this.txtOfficeloc);
			this.pnlDetails.Controls.Add(this.label12);
			this.pnlDetails.Controls.Add(this.txtHometel);
			this.pnlDetails.Controls.Add(this.label13);
			this.pnlDetails.Controls.Add(this.txtCategories);
			this.pnlDetails.Controls.Add(this.label14);
			this.pnlDetails.Controls.Add(this.txtOtheraddr);
			this.pnlDetails.Controls.Add(this.label15);
			this.pnlDetails.Controls.Add(this.txtPager);
			this.pnlDetails.Controls.Add(this.label16);
			this.pnlDetails.Controls.Add(this.txtCartel);
			this.pnlDetails.Controls.Add(this.label17);
			this.pnlDetails.Controls.Add(this.txtHomefax);
			this.pnlDetails.Controls.Add(this.label18);
			this.pnlDetails.Controls.Add(this.txtWork2tel);
			this.pnlDetails.Controls.Add(this.label19);
			this.pnlDetails.Controls.Add(this.txtHome2tel);
			this.pnlDetails.Controls.Add(this.label20);
			this.pnlDetails.Controls.Add(this.txtRatiotel);
			this.pnlDetails.Controls.Add(this.label21);
			this.pnlDetails.Controls.Add(this.txtEmail2);
			this.pnlDetails.Controls.Add(this.label22);
			this.pnlDetails.Controls.Add(this.txtEmail3);
			this.pnlDetails.Controls.Add(this.label23);
			this.pnlDetails.Controls.Add(this.txtAssistant);
			this.pnlDetails.Controls.Add(this.label24);
			this.pnlDetails.Controls.Add(this.txtAssistanttel);
			this.pnlDetails.Controls.Add(this.label25);
			this.pnlDetails.Controls.Add(this.txtBirthday);
			this.pnlDetails.Controls.Add(this.label26);
			this.pnlDetails.Controls.Add(this.txtAnniversary);
			this.pnlDetails.Controls.Add(this.label27);
			this.pnlDetails.Controls.Add(this.txtSpouse);
			this.pnlDetails.Controls.Add(this.label28);
			this.pnlDetails.Controls.Add(this.txtChildren);
			this.pnlDetails.Size = new System.Drawing.Size(232, 672);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(-1, 12);
			this.label1.Size = new System.Drawing.Size(81, 15);
			this.label1.Text = "Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtName
			// 
			this.txtName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtName.Location = new System.Drawing.Point(84, 9);
			this.txtName.MaxLength = 255;
			this.txtName.Size = new System.Drawing.Size(131, 20);
			this.txtName.Text = "";
			this.txtName.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtName.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(-1, 35);
			this.label2.Size = new System.Drawing.Size(81, 15);
			this.label2.Text = "Job title:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtJobtitle
			// 
			this.txtJobtitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtJobtitle.Location = new System.Drawing.Point(84, 32);
			this.txtJobtitle.MaxLength = 255;
			this.txtJobtitle.Size = new System.Drawing.Size(131, 20);
			this.txtJobtitle.Text = "";
			this.txtJobtitle.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtJobtitle.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtJobtitle.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(-1, 58);
			this.label3.Size = new System.Drawing.Size(81, 15);
			this.label3.Text = "Department:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDepartment
			// 
			this.txtDepartment.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtDepartment.Location = new System.Drawing.Point(84, 55);
			this.txtDepartment.MaxLength = 255;
			this.txtDepartment.Size = new System.Drawing.Size(131, 20);
			this.txtDepartment.Text = "";
			this.txtDepartment.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtDepartment.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtDepartment.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(-1, 81);
			this.label4.Size = new System.Drawing.Size(81, 15);
			this.label4.Text = "Company:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCompany
			// 
			this.txtCompany.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtCompany.Location = new System.Drawing.Point(84, 78);
			this.txtCompany.MaxLength = 255;
			this.txtCompany.Size = new System.Drawing.Size(131, 20);
			this.txtCompany.Text = "";
			this.txtCompany.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtCompany.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtCompany.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(-1, 104);
			this.label5.Size = new System.Drawing.Size(81, 15);
			this.label5.Text = "Work tel:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWorktel
			// 
			this.txtWorktel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWorktel.Location = new System.Drawing.Point(84, 101);
			this.txtWorktel.MaxLength = 255;
			this.txtWorktel.Size = new System.Drawing.Size(131, 20);
			this.txtWorktel.Text = "";
			this.txtWorktel.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtWorktel.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtWorktel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(-1, 127);
			this.label6.Size = new System.Drawing.Size(81, 15);
			this.label6.Text = "Work fax:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWorkfax
			// 
			this.txtWorkfax.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWorkfax.Location = new System.Drawing.Point(84, 124);
			this.txtWorkfax.MaxLength = 255;
			this.txtWorkfax.Size = new System.Drawing.Size(131, 20);
			this.txtWorkfax.Text = "";
			this.txtWorkfax.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtWorkfax.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtWorkfax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(-1, 150);
			this.label7.Size = new System.Drawing.Size(81, 15);
			this.label7.Text = "Work addr:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWorkaddr
			// 
			this.txtWorkaddr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWorkaddr.Location = new System.Drawing.Point(84, 147);
			this.txtWorkaddr.MaxLength = 255;
			this.txtWorkaddr.Size = new System.Drawing.Size(131, 20);
			this.txtWorkaddr.Text = "";
			this.txtWorkaddr.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtWorkaddr.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtWorkaddr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(-1, 173);
			this.label8.Size = new System.Drawing.Size(81, 15);
			this.label8.Text = "Email:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEmail
			// 
			this.txtEmail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtEmail.Location = new System.Drawing.Point(84, 170);
			this.txtEmail.MaxLength = 255;
			this.txtEmail.Size = new System.Drawing.Size(131, 20);
			this.txtEmail.Text = "";
			this.txtEmail.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtEmail.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtEmail.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label9.Location = new System.Drawing.Point(-1, 196);
			this.label9.Size = new System.Drawing.Size(81, 15);
			this.label9.Text = "Mobile tel:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMobiletel
			// 
			this.txtMobiletel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtMobiletel.Location = new System.Drawing.Point(84, 193);
			this.txtMobiletel.MaxLength = 255;
			this.txtMobiletel.Size = new System.Drawing.Size(131, 20);
			this.txtMobiletel.Text = "";
			this.txtMobiletel.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtMobiletel.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtMobiletel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label10.Location = new System.Drawing.Point(-1, 219);
			this.label10.Size = new System.Drawing.Size(81, 15);
			this.label10.Text = "Web page:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWebpage
			// 
			this.txtWebpage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWebpage.Location = new System.Drawing.Point(84, 216);
			this.txtWebpage.MaxLength = 255;
			this.txtWebpage.Size = new System.Drawing.Size(131, 20);
			this.txtWebpage.Text = "";
			this.txtWebpage.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtWebpage.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtWebpage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label11.Location = new System.Drawing.Point(-1, 242);
			this.label11.Size = new System.Drawing.Size(81, 15);
			this.label11.Text = "Office loc:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOfficeloc
			// 
			this.txtOfficeloc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtOfficeloc.Location = new System.Drawing.Point(84, 239);
			this.txtOfficeloc.MaxLength = 255;
			this.txtOfficeloc.Size = new System.Drawing.Size(131, 20);
			this.txtOfficeloc.Text = "";
			this.txtOfficeloc.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtOfficeloc.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtOfficeloc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label12.Location = new System.Drawing.Point(-1, 265);
			this.label12.Size = new System.Drawing.Size(81, 15);
			this.label12.Text = "Home tel:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtHometel
			// 
			this.txtHometel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtHometel.Location = new System.Drawing.Point(84, 262);
			this.txtHometel.MaxLength = 255;
			this.txtHometel.Size = new System.Drawing.Size(131, 20);
			this.txtHometel.Text = "";
			this.txtHometel.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtHometel.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtHometel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label13.Location = new System.Drawing.Point(-1, 288);
			this.label13.Size = new System.Drawing.Size(81, 15);
			this.label13.Text = "Categories:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCategories
			// 
			this.txtCategories.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtCategories.Location = new System.Drawing.Point(84, 285);
			this.txtCategories.MaxLength = 255;
			this.txtCategories.Size = new System.Drawing.Size(131, 20);
			this.txtCategories.Text = "";
			this.txtCategories.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtCategories.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtCategories.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label14.Location = new System.Drawing.Point(-1, 311);
			this.label14.Size = new System.Drawing.Size(81, 15);
			this.label14.Text = "Other addr:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOtheraddr
			// 
			this.txtOtheraddr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtOtheraddr.Location = new System.Drawing.Point(84, 308);
			this.txtOtheraddr.MaxLength = 255;
			this.txtOtheraddr.Size = new System.Drawing.Size(131, 20);
			this.txtOtheraddr.Text = "";
			this.txtOtheraddr.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtOtheraddr.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtOtheraddr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label15.Location = new System.Drawing.Point(-1, 334);
			this.label15.Size = new System.Drawing.Size(81, 15);
			this.label15.Text = "Pager:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPager
			// 
			this.txtPager.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtPager.Location = new System.Drawing.Point(84, 331);
			this.txtPager.MaxLength = 255;
			this.txtPager.Size = new System.Drawing.Size(131, 20);
			this.txtPager.Text = "";
			this.txtPager.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtPager.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtPager.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label16.Location = new System.Drawing.Point(-1, 357);
			this.label16.Size = new System.Drawing.Size(81, 15);
			this.label16.Text = "Car tel:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCartel
			// 
			this.txtCartel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtCartel.Location = new System.Drawing.Point(84, 354);
			this.txtCartel.MaxLength = 255;
			this.txtCartel.Size = new System.Drawing.Size(131, 20);
			this.txtCartel.Text = "";
			this.txtCartel.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtCartel.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtCartel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label17.Location = new System.Drawing.Point(-1, 380);
			this.label17.Size = new System.Drawing.Size(81, 15);
			this.label17.Text = "Home fax:";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtHomefax
			// 
			this.txtHomefax.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtHomefax.Location = new System.Drawing.Point(84, 377);
			this.txtHomefax.MaxLength = 255;
			this.txtHomefax.Size = new System.Drawing.Size(131, 20);
			this.txtHomefax.Text = "";
			this.txtHomefax.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtHomefax.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtHomefax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label18.Location = new System.Drawing.Point(-1, 403);
			this.label18.Size = new System.Drawing.Size(81, 15);
			this.label18.Text = "Work2 tel:";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWork2tel
			// 
			this.txtWork2tel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWork2tel.Location = new System.Drawing.Point(84, 400);
			this.txtWork2tel.MaxLength = 255;
			this.txtWork2tel.Size = new System.Drawing.Size(131, 20);
			this.txtWork2tel.Text = "";
			this.txtWork2tel.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtWork2tel.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtWork2tel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label19.Location = new System.Drawing.Point(-1, 426);
			this.label19.Size = new System.Drawing.Size(81, 15);
			this.label19.Text = "Home2 tel:";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtHome2tel
			// 
			this.txtHome2tel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtHome2tel.Location = new System.Drawing.Point(84, 423);
			this.txtHome2tel.MaxLength = 255;
			this.txtHome2tel.Size = new System.Drawing.Size(131, 20);
			this.txtHome2tel.Text = "";
			this.txtHome2tel.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtHome2tel.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtHome2tel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label20.Location = new System.Drawing.Point(-1, 449);
			this.label20.Size = new System.Drawing.Size(81, 15);
			this.label20.Text = "Ratio tel:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRatiotel
			// 
			this.txtRatiotel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtRatiotel.Location = new System.Drawing.Point(84, 446);
			this.txtRatiotel.MaxLength = 255;
			this.txtRatiotel.Size = new System.Drawing.Size(131, 20);
			this.txtRatiotel.Text = "";
			this.txtRatiotel.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtRatiotel.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtRatiotel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label21.Location = new System.Drawing.Point(-1, 472);
			this.label21.Size = new System.Drawing.Size(81, 15);
			this.label21.Text = "E-mail2:";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEmail2
			// 
			this.txtEmail2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtEmail2.Location = new System.Drawing.Point(84, 469);
			this.txtEmail2.MaxLength = 255;
			this.txtEmail2.Size = new System.Drawing.Size(131, 20);
			this.txtEmail2.Text = "";
			this.txtEmail2.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtEmail2.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtEmail2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label22.Location = new System.Drawing.Point(-1, 495);
			this.label22.Size = new System.Drawing.Size(81, 15);
			this.label22.Text = "E-mail3:";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEmail3
			// 
			this.txtEmail3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtEmail3.Location = new System.Drawing.Point(84, 492);
			this.txtEmail3.MaxLength = 255;
			this.txtEmail3.Size = new System.Drawing.Size(131, 20);
			this.txtEmail3.Text = "";
			this.txtEmail3.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtEmail3.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtEmail3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label23.Location = new System.Drawing.Point(-1, 518);
			this.label23.Size = new System.Drawing.Size(81, 15);
			this.label23.Text = "Assistant:";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAssistant
			// 
			this.txtAssistant.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtAssistant.Location = new System.Drawing.Point(84, 515);
			this.txtAssistant.MaxLength = 255;
			this.txtAssistant.Size = new System.Drawing.Size(131, 20);
			this.txtAssistant.Text = "";
			this.txtAssistant.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtAssistant.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtAssistant.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label24.Location = new System.Drawing.Point(-1, 541);
			this.label24.Size = new System.Drawing.Size(81, 15);
			this.label24.Text = "Assistant tel:";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAssistanttel
			// 
			this.txtAssistanttel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtAssistanttel.Location = new System.Drawing.Point(84, 538);
			this.txtAssistanttel.MaxLength = 255;
			this.txtAssistanttel.Size = new System.Drawing.Size(131, 20);
			this.txtAssistanttel.Text = "";
			this.txtAssistanttel.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtAssistanttel.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtAssistanttel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label25
			// 
			this.label25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label25.Location = new System.Drawing.Point(-1, 564);
			this.label25.Size = new System.Drawing.Size(81, 15);
			this.label25.Text = "Birthday:";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtBirthday
			// 
			this.txtBirthday.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtBirthday.Location = new System.Drawing.Point(84, 561);
			this.txtBirthday.MaxLength = 255;
			this.txtBirthday.Size = new System.Drawing.Size(131, 20);
			this.txtBirthday.Text = "";
			this.txtBirthday.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtBirthday.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtBirthday.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label26.Location = new System.Drawing.Point(-1, 587);
			this.label26.Size = new System.Drawing.Size(81, 15);
			this.label26.Text = "Anniversary:";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAnniversary
			// 
			this.txtAnniversary.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtAnniversary.Location = new System.Drawing.Point(84, 584);
			this.txtAnniversary.MaxLength = 255;
			this.txtAnniversary.Size = new System.Drawing.Size(131, 20);
			this.txtAnniversary.Text = "";
			this.txtAnniversary.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtAnniversary.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtAnniversary.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label27.Location = new System.Drawing.Point(-1, 610);
			this.label27.Size = new System.Drawing.Size(81, 15);
			this.label27.Text = "Spouse:";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSpouse
			// 
			this.txtSpouse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtSpouse.Location = new System.Drawing.Point(84, 607);
			this.txtSpouse.MaxLength = 255;
			this.txtSpouse.Size = new System.Drawing.Size(131, 20);
			this.txtSpouse.Text = "";
			this.txtSpouse.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtSpouse.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtSpouse.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label28.Location = new System.Drawing.Point(-1, 633);
			this.label28.Size = new System.Drawing.Size(81, 15);
			this.label28.Text = "Children:";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtChildren
			// 
			this.txtChildren.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtChildren.Location = new System.Drawing.Point(84, 630);
			this.txtChildren.MaxLength = 255;
			this.txtChildren.Size = new System.Drawing.Size(131, 20);
			this.txtChildren.Text = "";
			this.txtChildren.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtChildren.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtChildren.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtNotes.Size = new System.Drawing.Size(240, 254);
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
			// ContactsNew
			// 
			this.ClientSize = new System.Drawing.Size(252, 281);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Text = "Contacts";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ContactsNew_Closing);
			this.Load += new System.EventHandler(this.frmNewRecord_Load);
		}
		#endregion

		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			// The panel moves up by exactly the scroll value: 26 puts its Top at -26.
			this.pnlDetails.Top = -((System.Windows.Forms.VScrollBar)(sender)).Value;
		}

		/// <summary>
		/// Copies all 29 boxes and the scroll position into the given snapshot. It leaves tbfocused
		/// alone; each caller sets that field right after this call.
		/// </summary>
		private void setSnapshot(ref SnapShotContact sp)
		{
			sp.Name = this.txtName.Text;
			sp.Jobtitle = this.txtJobtitle.Text;
			sp.Department = this.txtDepartment.Text;
			sp.Company = this.txtCompany.Text;
			sp.Worktel = this.txtWorktel.Text;
			sp.Workfax = this.txtWorkfax.Text;
			sp.Workaddr = this.txtWorkaddr.Text;
			sp.Email = this.txtEmail.Text;
			sp.Mobiletel = this.txtMobiletel.Text;
			sp.Webpage = this.txtWebpage.Text;
			sp.Officeloc = this.txtOfficeloc.Text;
			sp.Hometel = this.txtHometel.Text;
			sp.Categories = this.txtCategories.Text;
			sp.Otheraddr = this.txtOtheraddr.Text;
			sp.Pager = this.txtPager.Text;
			sp.Cartel = this.txtCartel.Text;
			sp.Homefax = this.txtHomefax.Text;
			sp.Work2tel = this.txtWork2tel.Text;
			sp.Home2tel = this.txtHome2tel.Text;
			sp.Ratiotel = this.txtRatiotel.Text;
			sp.Email2 = this.txtEmail2.Text;
			sp.Email3 = this.txtEmail3.Text;
			sp.Assistant = this.txtAssistant.Text;
			sp.Assistanttel = this.txtAssistanttel.Text;
			sp.Birthday = this.txtBirthday.Text;
			sp.Anniversary = this.txtAnniversary.Text;
			sp.Spouse = this.txtSpouse.Text;
			sp.Children = this.txtChildren.Text;
			sp.Notes = this.txtNotes.Text;
			// Stored so that undo and redo also bring back the part of the details that was in
			// view. CompareSnapshot ignores this value.
			sp.ScrollValue = this.vScrollBar.Value;
		}
		/// <summary>
		/// The reverse of setSnapshot. It writes the boxes and the scroll position but does not
		/// move focus or change the tab; menuUndo_Click and menuRedo_Click do that afterwards.
		/// </summary>
		private void getSnapshot(SnapShotContact sp)
		{
			this.txtName.Text = sp.Name;
			this.txtJobtitle.Text = sp.Jobtitle;
			this.txtDepartment.Text = sp.Department;
			this.txtCompany.Text = sp.Company;
			this.txtWorktel.Text = sp.Worktel;
			this.txtWorkfax.Text = sp.Workfax;
			this.txtWorkaddr.Text = sp.Workaddr;
			this.txtEmail.Text = sp.Email;
			this.txtMobiletel.Text = sp.Mobiletel;
			this.txtWebpage.Text = sp.Webpage;
			this.txtOfficeloc.Text = sp.Officeloc;
			this.txtHometel.Text = sp.Hometel;
			this.txtCategories.Text = sp.Categories;
			this.txtOtheraddr.Text = sp.Otheraddr;
			this.txtPager.Text = sp.Pager;
			this.txtCartel.Text = sp.Cartel;
			this.txtHomefax.Text = sp.Homefax;
			this.txtWork2tel.Text = sp.Work2tel;
			this.txtHome2tel.Text = sp.Home2tel;
			this.txtRatiotel.Text = sp.Ratiotel;
			this.txtEmail2.Text = sp.Email2;
			this.txtEmail3.Text = sp.Email3;
			this.txtAssistant.Text = sp.Assistant;
			this.txtAssistanttel.Text = sp.Assistanttel;
			this.txtBirthday.Text = sp.Birthday;
			this.txtAnniversary.Text = sp.Anniversary;
			this.txtSpouse.Text = sp.Spouse;
			this.txtChildren.Text = sp.Children;
			this.txtNotes.Text = sp.Notes;
			// A snapshot taken in landscape can hold a value up to 600, while the portrait Maximum
			// is 520. For example, 560 is clamped to 520 here. A Value above Maximum would make
			// ScrollBar throw ArgumentOutOfRangeException.
			this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, sp.ScrollValue);
		}
		/// <summary>
		/// Only the text fields are compared, so scrolling or moving focus alone never adds an undo
		/// step.
		/// </summary>
		private bool CompareSnapshot(SnapShotContact sp)
		{
			// The checks stop at the first box that differs. Their order does not change the
			// result.
			if (this.txtName.Text != sp.Name)
				return false;
			if (this.txtJobtitle.Text != sp.Jobtitle)
				return false;
			if (this.txtDepartment.Text != sp.Department)
				return false;
			if (this.txtCompany.Text != sp.Company)
				return false;
			if (this.txtWorktel.Text != sp.Worktel)
				return false;
			if (this.txtWorkfax.Text != sp.Workfax)
				return false;
			if (this.txtWorkaddr.Text != sp.Workaddr)
				return false;
			if (this.txtEmail.Text != sp.Email)
				return false;
			if (this.txtMobiletel.Text != sp.Mobiletel)
				return false;
			if (this.txtWebpage.Text != sp.Webpage)
				return false;
			if (this.txtOfficeloc.Text != sp.Officeloc)
				return false;
			if (this.txtHometel.Text != sp.Hometel)
				return false;
			if (this.txtCategories.Text != sp.Categories)
				return false;
			if (this.txtOtheraddr.Text != sp.Otheraddr)
				return false;
			if (this.txtPager.Text != sp.Pager)
				return false;
			if (this.txtCartel.Text != sp.Cartel)
				return false;
			if (this.txtHomefax.Text != sp.Homefax)
				return false;
			if (this.txtWork2tel.Text != sp.Work2tel)
				return false;
			if (this.txtHome2tel.Text != sp.Home2tel)
				return false;
			if (this.txtRatiotel.Text != sp.Ratiotel)
				return false;
			if (this.txtEmail2.Text != sp.Email2)
				return false;
			if (this.txtEmail3.Text != sp.Email3)
				return false;
			if (this.txtAssistant.Text != sp.Assistant)
				return false;
			if (this.txtAssistanttel.Text != sp.Assistanttel)
				return false;
			if (this.txtBirthday.Text != sp.Birthday)
				return false;
			if (this.txtAnniversary.Text != sp.Anniversary)
				return false;
			if (this.txtSpouse.Text != sp.Spouse)
				return false;
			if (this.txtChildren.Text != sp.Children)
				return false;
			if (this.txtNotes.Text != sp.Notes)
				return false;
			// True means the screen already matches the snapshot. Callers then push nothing, so
			// moving focus between boxes without editing does not grow the undo stack.
			return true;
		}
		/// <summary>
		/// A field holding only spaces counts as filled here, though it is saved trimmed to an empty
		/// string.
		/// </summary>
		private bool IsEmptyRecord()
		{
			if (this.txtName.Text != "")
				return false;
			if (this.txtJobtitle.Text != "")
				return false;
			if (this.txtDepartment.Text != "")
				return false;
			if (this.txtCompany.Text != "")
				return false;
			if (this.txtWorktel.Text != "")
				return false;
			if (this.txtWorkfax.Text != "")
				return false;
			if (this.txtWorkaddr.Text != "")
				return false;
			if (this.txtEmail.Text != "")
				return false;
			if (this.txtMobiletel.Text != "")
				return false;
			if (this.txtWebpage.Text != "")
				return false;
			if (this.txtOfficeloc.Text != "")
				return false;
			if (this.txtHometel.Text != "")
				return false;
			if (this.txtCategories.Text != "")
				return false;
			if (this.txtOtheraddr.Text != "")
				return false;
			if (this.txtPager.Text != "")
				return false;
			if (this.txtCartel.Text != "")
				return false;
			if (this.txtHomefax.Text != "")
				return false;
			if (this.txtWork2tel.Text != "")
				return false;
			if (this.txtHome2tel.Text != "")
				return false;
			if (this.txtRatiotel.Text != "")
				return false;
			if (this.txtEmail2.Text != "")
				return false;
			if (this.txtEmail3.Text != "")
				return false;
			if (this.txtAssistant.Text != "")
				return false;
			if (this.txtAssistanttel.Text != "")
				return false;
			if (this.txtBirthday.Text != "")
				return false;
			if (this.txtAnniversary.Text != "")
				return false;
			if (this.txtSpouse.Text != "")
				return false;
			if (this.txtChildren.Text != "")
				return false;
			if (this.txtNotes.Text != "")
				return false;
			// All 29 boxes, notes included, must be exactly "" for Closing to skip the save.
			return true;
		}
		/// <summary>
		/// Opens the Contacts table of PIM.tmp in the application folder, appends one row holding
		/// the trimmed text of every box, and commits it. Closing is its only caller.
		/// </summary>
		private void SaveRecordertoDB()
		{
			try
			{
				// The using block disposes the recordset even when a field assignment throws
				// part-way, before Update is reached.
				using (Recordset rstContact = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from Contacts"))
				{
					// The ID is read by a second, separate query on the same file while the new
					// row is still pending.
					rstContact.AddNew();
					// The new ID is the highest existing ID plus one, or 1 in an empty table.
					rstContact.Fields["ID"].Value = dbaccess.QueryTheMaxID(Global.GetAppPath() + "\\PIM.tmp", "select ID from Contacts order by ID desc") + 1;
					// Trim removes leading and trailing white space, so a name of "  Ann " is
					// stored as "Ann" and a field of spaces is stored as "".
					rstContact.Fields["Name"].Value = this.txtName.Text.Trim();
					rstContact.Fields["Jobtitle"].Value = this.txtJobtitle.Text.Trim();
					rstContact.Fields["Department"].Value = this.txtDepartment.Text.Trim();
					rstContact.Fields["Company"].Value = this.txtCompany.Text.Trim();
					rstContact.Fields["Worktel"].Value = this.txtWorktel.Text.Trim();
					rstContact.Fields["Workfax"].Value = this.txtWorkfax.Text.Trim();
					rstContact.Fields["Workaddr"].Value = this.txtWorkaddr.Text.Trim();
					rstContact.Fields["Email"].Value = this.txtEmail.Text.Trim();
					rstContact.Fields["Mobiletel"].Value = this.txtMobiletel.Text.Trim();
					rstContact.Fields["Webpage"].Value = this.txtWebpage.Text.Trim();
					rstContact.Fields["Officeloc"].Value = this.txtOfficeloc.Text.Trim();
					rstContact.Fields["Hometel"].Value = this.txtHometel.Text.Trim();
					rstContact.Fields["Categories"].Value = this.txtCategories.Text.Trim();
					rstContact.Fields["Otheraddr"].Value = this.txtOtheraddr.Text.Trim();
					rstContact.Fields["Pager"].Value = this.txtPager.Text.Trim();
					rstContact.Fields["Cartel"].Value = this.txtCartel.Text.Trim();
					rstContact.Fields["Homefax"].Value = this.txtHomefax.Text.Trim();
					rstContact.Fields["Work2tel"].Value = this.txtWork2tel.Text.Trim();
					rstContact.Fields["Home2tel"].Value = this.txtHome2tel.Text.Trim();
					rstContact.Fields["Ratiotel"].Value = this.txtRatiotel.Text.Trim();
					rstContact.Fields["Email2"].Value = this.txtEmail2.Text.Trim();
					rstContact.Fields["Email3"].Value = this.txtEmail3.Text.Trim();
					rstContact.Fields["Assistant"].Value = this.txtAssistant.Text.Trim();
					rstContact.Fields["Assistanttel"].Value = this.txtAssistanttel.Text.Trim();
					rstContact.Fields["Birthday"].Value = this.txtBirthday.Text.Trim();
					rstContact.Fields["Anniversary"].Value = this.txtAnniversary.Text.Trim();
					rstContact.Fields["Spouse"].Value = this.txtSpouse.Text.Trim();
					rstContact.Fields["Children"].Value = this.txtChildren.Text.Trim();
					rstContact.Fields["Notes"].Value = this.txtNotes.Text.Trim();
					// The new row is written only by this call. An exception thrown earlier jumps
					// to the catch and skips it.
					rstContact.Update();
					rstContact.Close();
				}
			}
			catch (Exception)
			{
				// Any failure ends here. The exception itself is discarded, and Closing does not
				// cancel, so the form still closes after this message.
				MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Runs once before the form first shows. It records the starting height, disables every
		/// Edit item until a popup works out their state, and seeds the undo stack.
		/// </summary>
		private void frmNewRecord_Load(object sender, System.EventArgs e)
		{
			// The height restored when the soft keyboard hides; Resize takes it again after each
			// layout.
			this.OriginalHeight = this.tabControl.Height;
			// The context menu items are not touched here; contextMenu1_Popup sets them each time
			// that menu opens.
			this.menuUndo.Enabled = false;
			this.menuRedo.Enabled = false;
			this.menuCut.Enabled = false;
			this.menuCopy.Enabled = false;
			this.menuPaste.Enabled = false;
			this.menuClear.Enabled = false;
			this.menuSelectAll.Enabled = false;
			// This snapshot of the empty form stays at the bottom of the undo stack; undoing back
			// to it puts focus on the first field.
			SnapShotContact sp = new SnapShotContact();
			this.setSnapshot(ref sp);
			sp.tbfocused = this.txtName;
			this.stkUndo.Push(sp);
			// ic becomes 1 and im stays 0, so the first popup after this always takes its
			// redo-clearing branch, on a redo stack that is still empty.
			ic++;
		}

		/// <summary>
		/// Wired to all 29 boxes, notes included. KeyUp fires for every key, including Backspace,
		/// so deleting "ab" back to "a" also turns it into "A".
		/// </summary>
		private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only a field holding exactly one character is changed, so "a" becomes "A". Assigning
			// Text moves the caret to the start, so it is put back after the character.
			if (((TextBox)sender).Text.Length == 1)
			{
				// Only the first character is used, since the length was just checked to be 1.
				char[] text = ((TextBox)sender).Text.ToCharArray();
				((TextBox)sender).Text = char.ToUpper(text[0]).ToString();
				((TextBox)sender).SelectionStart = 1;
				((TextBox)sender).SelectionLength = 0;
			}
		}

		/// <summary>
		/// txtNotes routes its KeyDown here too; Enter there starts a new line, elsewhere it closes the
		/// form, and closing saves the record.
		/// </summary>
		private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Up and Down are handled alike in portrait and landscape. Setting Value moves the
				// panel through vScrollBar_ValueChanged.
				case Keys.Up:
					// One SmallChange (26), clamped to the bar's range.
					this.vScrollBar.Value = Math.Max(this.vScrollBar.Minimum, this.vScrollBar.Value - 26);
					break;
				case Keys.Down:
					// Example: at 510 in portrait, 510 + 26 = 536 is clamped to 520.
					this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, this.vScrollBar.Value + 26);
					break;
				case Keys.Enter:
					// Close raises Closing, which saves any non-empty record, so Enter commits the
					// contact.
					if (sender != this.txtNotes) this.Close();
					break;
				// Left and Right break at once, the same as any key not listed.
				case Keys.Left:
				case Keys.Right:
					break;
			}
		}

		/// <summary>
		/// Runs each time the Edit menu opens. It records pending edits as an undo step, empties
		/// the redo history when that history is stale, and enables the clipboard items from the
		/// state of the focused box.
		/// </summary>
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			// A count of 1 means only the empty-form snapshot from Load is left, and it is never
			// undone.
			this.menuUndo.Enabled = (this.stkUndo.Count != 1);
			this.menuRedo.Enabled = (this.stkRedo.Count != 0);
			// Pending typing is captured here before Undo is offered, so Undo steps back from what
			// is on screen.
			if (!CompareSnapshot((SnapShotContact)this.stkUndo.Peek()))
			{
				SnapShotContact sp = new SnapShotContact();
				this.setSnapshot(ref sp);
				sp.tbfocused = this.thisControl;
				this.stkUndo.Push(sp);
				ic++;
				// Enabled is worked out again because the push has just grown the stack.
				this.menuUndo.Enabled = (this.stkUndo.Count != 1);
			}
			// A snapshot was pushed since the last undo, so the redo history is emptied.
			if (im < ic)
			{
				while (this.stkRedo.Count != 0)
					this.stkRedo.Pop();
				this.menuRedo.Enabled = false;
			}
			// With no box focused yet, the undo bookkeeping above still runs, but the clipboard
			// items keep the disabled state set at Load.
			if (this.thisControl == null)
				return;
			// Cut, Copy and Clear are enabled only when there is a selection, although
			// menuClear_Click empties the whole box.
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
				this.menuSelectAll.Enabled = true;
			else
				this.menuSelectAll.Enabled = false;
			// Paste depends only on the clipboard holding text. With no selection, the text is
			// inserted at the caret.
			if (Clipboard.IsClipboardTextAvailable())
				this.menuPaste.Enabled = true;
			else
				this.menuPaste.Enabled = false;
		}

		/// <summary>
		/// Example: with the undo stack [empty, A, B] and B on screen, B moves to the redo stack, A
		/// is copied into the boxes, and focus goes to A's box.
		/// </summary>
		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			if (this.stkUndo.Count == 0)
				return;
			this.stkRedo.Push(this.stkUndo.Pop());
			SnapShotContact sp = (SnapShotContact)this.stkUndo.Peek();
			this.getSnapshot(sp);
			// The fields were just restored from the top entry, so control_GotFocus pushes nothing.
			sp.tbfocused.Focus();
			// The Notes box lives on tab 1 and every other box on tab 0. The matching tab is
			// selected so that the focused box is visible.
			if (sp.tbfocused == this.txtNotes)
				this.tabControl.SelectedIndex = 1;
			else
				this.tabControl.SelectedIndex = 0;
			// ic drops by one, and im is set equal to it, so a popup with no new edits keeps the
			// redo stack.
			ic--;
			im = ic;
		}
		/// <summary>
		/// Example: with the redo stack [B], B is copied into the boxes and pushed back onto the
		/// undo stack, which becomes [empty, A, B].
		/// </summary>
		private void menuRedo_Click(object sender, System.EventArgs e)
		{
			if (this.stkRedo.Count == 0)
				return;
			SnapShotContact sp = (SnapShotContact)this.stkRedo.Peek();
			this.getSnapshot(sp);
			// Pushed back before Focus, so control_GotFocus finds it on top and pushes nothing.
			this.stkUndo.Push(this.stkRedo.Pop());
			sp.tbfocused.Focus();
			if (sp.tbfocused == this.txtNotes)
				this.tabControl.SelectedIndex = 1;
			else
				this.tabControl.SelectedIndex = 0;
		}
		/// <summary>
		/// Example: "abcdef" with start 1 and length 2 puts "bc" on the clipboard and leaves
		/// "adef". The edit is not pushed here; it is recorded at the next focus change or menu
		/// popup.
		/// </summary>
		private void menuCut_Click(object sender, System.EventArgs e)
		{
			string s = this.thisControl.Text.Substring(this.thisControl.SelectionStart, this.thisControl.SelectionLength);
			Clipboard.SetClipboardText(s);
			this.thisControl.Text = this.thisControl.Text.Remove(this.thisControl.SelectionStart, this.thisControl.SelectionLength);
		}
		/// <summary>
		/// Leaves the box unchanged, so the undo history is not affected.
		/// </summary>
		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			string s = this.thisControl.Text.Substring(this.thisControl.SelectionStart, this.thisControl.SelectionLength);
			Clipboard.SetClipboardText(s);
		}
		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			string s1 = this.thisControl.Text;
			int i = this.thisControl.SelectionStart;
			string s2 = Clipboard.GetClipboardText();
			// The selection is replaced by the clipboard text: "abcdef", start 2, length 3 and
			// clipboard "XY" give "abXYf".
			s1 = s1.Remove(i, this.thisControl.SelectionLength);
			s1 = s1.Insert(i, s2);
			this.thisControl.Text = s1;
		}
		/// <summary>
		/// Empties the whole box, whatever the selection is.
		/// </summary>
		private void menuClear_Click(object sender, System.EventArgs e)
		{
			this.thisControl.Text = "";
		}
		/// <summary>
		/// Only the selection changes, not the text, so the next popup pushes no snapshot for this
		/// command.
		/// </summary>
		private void menuSelectAll_Click(object sender, System.EventArgs e)
		{
			this.thisControl.SelectAll();
		}

		private void inputPanel2_EnabledChanged(object sender, System.EventArgs e)
		{
			// The tab control takes the height the soft keyboard leaves, or its own height again
			// when the keyboard hides; the bar and the notes follow it.
			if (this.inputPanel2.Enabled)
				this.tabControl.Height = this.inputPanel2.VisibleDesktop.Height;
			else
				this.tabControl.Height = this.OriginalHeight;
			// Example: a visible desktop 188 pixels high gives a tab control of 188, a bar of 168
			// and a notes box of 170, the same sizes the landscape layout uses. Restoring a
			// portrait height of 272 gives 252 and 254, the designer values.
			this.vScrollBar.Height = this.tabControl.Height - 20;
			this.txtNotes.Height = this.tabControl.Height - 18;
		}

		/// <summary>
		/// Shows the soft keyboard, makes the sender the target of the edit commands, records any
		/// edits made in the previous box, and scrolls the details so the box is in view.
		/// </summary>
		private void control_GotFocus(object sender, System.EventArgs e)
		{
			// Enabling the input panel raises EnabledChanged when it was hidden, which shrinks the
			// tab control before the scroll check below runs.
			this.inputPanel2.Enabled = true;
			((TextBox)sender).ContextMenu = this.contextMenu1;
			// Every edit command from now on acts on this box.
			thisControl = (TextBox)sender;
			// The snapshot records edits made before this focus change, but it is tagged with the
			// newly focused box. Undoing back to it therefore focuses that box.
			if (!CompareSnapshot((SnapShotContact)this.stkUndo.Peek()))
			{
				SnapShotContact sp = new SnapShotContact();
				this.setSnapshot(ref sp);
				sp.tbfocused = (TextBox)sender;
				this.stkUndo.Push(sp);
				ic++;
			}
			// The notes box fills its own tab, so the details scrolling does not apply to it.
			if (thisControl == this.txtNotes)
				return;
			// dh is the panel's Top, which is zero or negative, so Top + Height + dh is the box's
			// bottom edge as it appears in the page.
			int dh = pnlDetails.Top;
			// A box whose bottom lies below 170 (90 in landscape) in the page is brought up so its
			// bottom sits at 164 (84); setting Value moves the panel through ValueChanged.
			if (Screen.PrimaryScreen.Bounds.Width <= Screen.PrimaryScreen.Bounds.Height)
			{
				// Example in portrait: txtEmail has Top 170 and Height 20, and with dh at 0 its
				// bottom is 190, which is above the limit of 170. Value becomes 170 + 20 − 164 =
				// 26. Only the lower limit is checked, so a box scrolled out above the page is
				// left where it is. The largest value set is 486 for txtChildren, which is within
				// the Maximum of 520.
				if ((thisControl.Top + thisControl.Height + dh) > 170)
					this.vScrollBar.Value = thisControl.Top + thisControl.Height - 164;
			}
			else
			{
				// Example in landscape: txtCompany's bottom is 78 + 20 = 98, above the limit of
				// 90, so Value becomes 14. For txtChildren it becomes 566, which is within the
				// Maximum of 600.
				if ((thisControl.Top + thisControl.Height + dh) > 90)
					this.vScrollBar.Value = thisControl.Top + thisControl.Height - 84;
			}
		}

		/// <summary>
		/// Runs on every close, including a close started by Enter through frmNew_KeyDown. The
		/// record is saved before the handler is removed.
		/// </summary>
		private void ContactsNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!IsEmptyRecord())
			{
				// A record with other fields filled but no name is saved under "Unnamed".
				if (this.txtName.Text == "")
					this.txtName.Text = "Unnamed";
				// "Unnamed" is written into txtName itself, so SaveRecordertoDB reads it like any
				// other typed name.
				SaveRecordertoDB();
			}
			// After this, the input panel no longer resizes the controls of this form.
			this.inputPanel2.EnabledChanged -= new System.EventHandler(this.inputPanel2_EnabledChanged);
		}

		/// <summary>
		/// Mirrors menuEdit_Popup for the context menu items and shares its undo counters and
		/// stacks.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			// The same stacks and counters as menuEdit_Popup, so a step pushed by either menu
			// counts once for both.
			this.menupUndo.Enabled = (this.stkUndo.Count != 1);
			this.menupRedo.Enabled = (this.stkRedo.Count != 0);
			if (!CompareSnapshot((SnapShotContact)this.stkUndo.Peek()))
			{
				SnapShotContact sp = new SnapShotContact();
				this.setSnapshot(ref sp);
				sp.tbfocused = this.thisControl;
				this.stkUndo.Push(sp);
				ic++;
				this.menupUndo.Enabled = (this.stkUndo.Count != 1);
			}
			if (im < ic)
			{
				while (this.stkRedo.Count != 0)
					this.stkRedo.Pop();
				this.menupRedo.Enabled = false;
			}
			// The context menu is attached only in control_GotFocus, which sets thisControl first,
			// so this early return applies only to the Edit menu's twin.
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
				this.menupSelectAll.Enabled = true;
			else
				this.menupSelectAll.Enabled = false;
			if (Clipboard.IsClipboardTextAvailable())
				this.menupPaste.Enabled = true;
			else
				this.menupPaste.Enabled = false;
		}

		/// <summary>
		/// Detaching the menu here leaves contextMenu1 on one box at a time. thisControl keeps
		/// pointing at this box.
		/// </summary>
		private void control_LostFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).ContextMenu = null;
		}

		/// <summary>
		/// The orientation comes from the screen bounds, not from the form's size. A square screen
		/// counts as portrait, which matches the test in control_GotFocus.
		/// </summary>
		private void ContactsNew_Resize(object sender, System.EventArgs e)
		{
			if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
			{
				// Global.LSM holds the chosen orientation for code outside this form.
				Global.LSM = true;
				this.Landscape();
			}
			else
			{
				Global.LSM = false;
				this.Portrait();
			}
			// Taken after the layout, so the input panel handler restores the height of the
			// current orientation.
			OriginalHeight = this.tabControl.Height;
		}

		/// <summary>
		/// Lays the form out 320 by 188. The boxes widen to 204 while every row keeps its vertical
		/// position, so the scroll offsets in control_GotFocus still match the rows.
		/// </summary>
		private void Landscape()
		{
			this.tabControl.Size = new System.Drawing.Size(320, 188);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(312, 160);
			this.vScrollBar.Location = new System.Drawing.Point(304, 0);
			// The landscape page shows less of the details, so the bar travels further.
			this.vScrollBar.Maximum = 600;
			this.vScrollBar.Size = new System.Drawing.Size(16, 168);
			// The panel widens to 300 but stays 672 tall. Only the bar's Maximum changes, not its
			// SmallChange or LargeChange.
			this.pnlDetails.Size = new System.Drawing.Size(300, 672);
			this.label1.Location = new System.Drawing.Point(-1, 12);
			this.label1.Size = new System.Drawing.Size(81, 15);
			this.txtName.Location = new System.Drawing.Point(84, 9);
			this.txtName.Size = new System.Drawing.Size(204, 20);
			this.label2.Location = new System.Drawing.Point(-1, 35);
			this.label2.Size = new System.Drawing.Size(81, 15);
			this.txtJobtitle.Location = new System.Drawing.Point(84, 32);
			this.txtJobtitle.Size = new System.Drawing.Size(204, 20);
			this.label3.Location = new System.Drawing.Point(-1, 58);
			this.label3.Size = new System.Drawing.Size(81, 15);
			this.txtDepartment.Location = new System.Drawing.Point(84, 55);
			this.txtDepartment.Size = new System.Drawing.Size(204, 20);
			this.label4.Location = new System.Drawing.Point(-1, 81);
			this.label4.Size = new System.Drawing.Size(81, 15);
			this.txtCompany.Location = new System.Drawing.Point(84, 78);
			this.txtCompany.Size = new System.Drawing.Size(204, 20);
			this.label5.Location = new System.Drawing.Point(-1, 104);
			this.label5.Size = new System.Drawing.Size(81, 15);
			this.txtWorktel.Location = new System.Drawing.Point(84, 101);
			this.txtWorktel.Size = new System.Drawing.Size(204, 20);
			this.label6.Location = new System.Drawing.Point(-1, 127);
			this.label6.Size = new System.Drawing.Size(81, 15);
			this.txtWorkfax.Location = new System.Drawing.Point(84, 124);
			this.txtWorkfax.Size = new System.Drawing.Size(204, 20);
			this.label7.Location = new System.Drawing.Point(-1, 150);
			this.label7.Size = new System.Drawing.Size(81, 15);
			this.txtWorkaddr.Location = new System.Drawing.Point(84, 147);
			this.txtWorkaddr.Size = new System.Drawing.Size(204, 20);
			this.label8.Location = new System.Drawing.Point(-1, 173);
			this.label8.Size = new System.Drawing.Size(81, 15);
			this.txtEmail.Location = new System.Drawing.Point(84, 170);
			this.txtEmail.Size = new System.Drawing.Size(204, 20);
			this.label9.Location = new System.Drawing.Point(-1, 196);
			this.label9.Size = new System.Drawing.Size(81, 15);
			this.txtMobiletel.Location = new System.Drawing.Point(84, 193);
			this.txtMobiletel.Size = new System.Drawing.Size(204, 20);
			this.label10.Location = new System.Drawing.Point(-1, 219);
			this.label10.Size = new System.Drawing.Size(81, 15);
			this.txtWebpage.Location = new System.Drawing.Point(84, 216);
			this.txtWebpage.Size = new System.Drawing.Size(204, 20);
			this.label11.Location = new System.Drawing.Point(-1, 242);
			this.label11.Size = new System.Drawing.Size(81, 15);
			this.txtOfficeloc.Location = new System.Drawing.Point(84, 239);
			this.txtOfficeloc.Size = new System.Drawing.Size(204, 20);
			this.label12.Location = new System.Drawing.Point(-1, 265);
			this.label12.Size = new System.Drawing.Size(81, 15);
			this.txtHometel.Location = new System.Drawing.Point(84, 262);
			this.txtHometel.Size = new System.Drawing.Size(204, 20);
			this.label13.Location = new System.Drawing.Point(-1, 288);
			this.label13.Size = new System.Drawing.Size(81, 15);
			this.txtCategories.Location = new System.Drawing.Point(84, 285);
			this.txtCategories.Size = new System.Drawing.Size(204, 20);
			this.label14.Location = new System.Drawing.Point(-1, 311);
			this.label14.Size = new System.Drawing.Size(81, 15);
			this.txtOtheraddr.Location = new System.Drawing.Point(84, 308);
			this.txtOtheraddr.Size = new System.Drawing.Size(204, 20);
			this.label15.Location = new System.Drawing.Point(-1, 334);
			this.label15.Size = new System.Drawing.Size(81, 15);
			this.txtPager.Location = new System.Drawing.Point(84, 331);
			this.txtPager.Size = new System.Drawing.Size(204, 20);
			this.label16.Location = new System.Drawing.Point(-1, 357);
			this.label16.Size = new System.Drawing.Size(81, 15);
			this.txtCartel.Location = new System.Drawing.Point(84, 354);
			this.txtCartel.Size = new System.Drawing.Size(204, 20);
			this.label17.Location = new System.Drawing.Point(-1, 380);
			this.label17.Size = new System.Drawing.Size(81, 15);
			this.txtHomefax.Location = new System.Drawing.Point(84, 377);
			this.txtHomefax.Size = new System.Drawing.Size(204, 20);
			this.label18.Location = new System.Drawing.Point(-1, 403);
			this.label18.Size = new System.Drawing.Size(81, 15);
			this.txtWork2tel.Location = new System.Drawing.Point(84, 400);
			this.txtWork2tel.Size = new System.Drawing.Size(204, 20);
			this.label19.Location = new System.Drawing.Point(-1, 426);
			this.label19.Size = new System.Drawing.Size(81, 15);
			this.txtHome2tel.Location = new System.Drawing.Point(84, 423);
			this.txtHome2tel.Size = new System.Drawing.Size(204, 20);
			this.label20.Location = new System.Drawing.Point(-1, 449);
			this.label20.Size = new System.Drawing.Size(81, 15);
			this.txtRatiotel.Location = new System.Drawing.Point(84, 446);
			this.txtRatiotel.Size = new System.Drawing.Size(204, 20);
			this.label21.Location = new System.Drawing.Point(-1, 472);
			this.label21.Size = new System.Drawing.Size(81, 15);
			this.txtEmail2.Location = new System.Drawing.Point(84, 469);
			this.txtEmail2.Size = new System.Drawing.Size(204, 20);
			this.label22.Location = new System.Drawing.Point(-1, 495);
			this.label22.Size = new System.Drawing.Size(81, 15);
			this.txtEmail3.Location = new System.Drawing.Point(84, 492);
			this.txtEmail3.Size = new System.Drawing.Size(204, 20);
			this.label23.Location = new System.Drawing.Point(-1, 518);
			this.label23.Size = new System.Drawing.Size(81, 15);
			this.txtAssistant.Location = new System.Drawing.Point(84, 515);
			this.txtAssistant.Size = new System.Drawing.Size(204, 20);
			this.label24.Location = new System.Drawing.Point(-1, 541);
			this.label24.Size = new System.Drawing.Size(81, 15);
			this.txtAssistanttel.Location = new System.Drawing.Point(84, 538);
			this.txtAssistanttel.Size = new System.Drawing.Size(204, 20);
			this.label25.Location = new System.Drawing.Point(-1, 564);
			this.label25.Size = new System.Drawing.Size(81, 15);
			this.txtBirthday.Location = new System.Drawing.Point(84, 561);
			this.txtBirthday.Size = new System.Drawing.Size(204, 20);
			this.label26.Location = new System.Drawing.Point(-1, 587);
			this.label26.Size = new System.Drawing.Size(81, 15);
			this.txtAnniversary.Location = new System.Drawing.Point(84, 584);
			this.txtAnniversary.Size = new System.Drawing.Size(204, 20);
			this.label27.Location = new System.Drawing.Point(-1, 610);
			this.label27.Size = new System.Drawing.Size(81, 15);
			this.txtSpouse.Location = new System.Drawing.Point(84, 607);
			this.txtSpouse.Size = new System.Drawing.Size(204, 20);
			this.label28.Location = new System.Drawing.Point(-1, 633);
			this.label28.Size = new System.Drawing.Size(81, 15);
			this.txtChildren.Location = new System.Drawing.Point(84, 630);
			this.txtChildren.Size = new System.Drawing.Size(204, 20);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(312, 160);
			this.txtNotes.Size = new System.Drawing.Size(312, 170);
			// The client area is set to the same 320 by 188 size as the tab control.
			this.ClientSize = new System.Drawing.Size(320, 188);
		}

		/// <summary>
		/// Puts back exactly the sizes and positions set by InitializeComponent, so rotating to
		/// landscape and back leaves the designer layout.
		/// </summary>
		private void Portrait()
		{
			this.tabControl.Size = new System.Drawing.Size(252, 272);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(244, 244);
			this.vScrollBar.Location = new System.Drawing.Point(226, 0);
			// The scroll Value is not reset here. getSnapshot is the only place in this form that
			// clamps a Value to the current Maximum.
			this.vScrollBar.Maximum = 520;
			this.vScrollBar.Size = new System.Drawing.Size(16, 252);
			this.pnlDetails.Size = new System.Drawing.Size(232, 672);
			this.label1.Location = new System.Drawing.Point(-1, 12);
			this.label1.Size = new System.Drawing.Size(81, 15);
			this.txtName.Location = new System.Drawing.Point(84, 9);
			this.txtName.Size = new System.Drawing.Size(131, 20);
			this.label2.Location = new System.Drawing.Point(-1, 35);
			this.label2.Size = new System.Drawing.Size(81, 15);
			this.txtJobtitle.Location = new System.Drawing.Point(84, 32);
			this.txtJobtitle.Size = new System.Drawing.Size(131, 20);
			this.label3.Location = new System.Drawing.Point(-1, 58);
			this.label3.Size = new System.Drawing.Size(81, 15);
			this.txtDepartment.Location = new System.Drawing.Point(84, 55);
			this.txtDepartment.Size = new System.Drawing.Size(131, 20);
			this.label4.Location = new System.Drawing.Point(-1, 81);
			this.label4.Size = new System.Drawing.Size(81, 15);
			this.txtCompany.Location = new System.Drawing.Point(84, 78);
			this.txtCompany.Size = new System.Drawing.Size(131, 20);
			this.label5.Location = new System.Drawing.Point(-1, 104);
			this.label5.Size = new System.Drawing.Size(81, 15);
			this.txtWorktel.Location = new System.Drawing.Point(84, 101);
			this.txtWorktel.Size = new System.Drawing.Size(131, 20);
			this.label6.Location = new System.Drawing.Point(-1, 127);
			this.label6.Size = new System.Drawing.Size(81, 15);
			this.txtWorkfax.Location = new System.Drawing.Point(84, 124);
			this.txtWorkfax.Size = new System.Drawing.Size(131, 20);
			this.label7.Location = new System.Drawing.Point(-1, 150);
			this.label7.Size = new System.Drawing.Size(81, 15);
			this.txtWorkaddr.Location = new System.Drawing.Point(84, 147);
			this.txtWorkaddr.Size = new System.Drawing.Size(131, 20);
			this.label8.Location = new System.Drawing.Point(-1, 173);
			this.label8.Size = new System.Drawing.Size(81, 15);
			this.txtEmail.Location = new System.Drawing.Point(84, 170);
			this.txtEmail.Size = new System.Drawing.Size(131, 20);
			this.label9.Location = new System.Drawing.Point(-1, 196);
			this.label9.Size = new System.Drawing.Size(81, 15);
			this.txtMobiletel.Location = new System.Drawing.Point(84, 193);
			this.txtMobiletel.Size = new System.Drawing.Size(131, 20);
			this.label10.Location = new System.Drawing.Point(-1, 219);
			this.label10.Size = new System.Drawing.Size(81, 15);
			this.txtWebpage.Location = new System.Drawing.Point(84, 216);
			this.txtWebpage.Size = new System.Drawing.Size(131, 20);
			this.label11.Location = new System.Drawing.Point(-1, 242);
			this.label11.Size = new System.Drawing.Size(81, 15);
			this.txtOfficeloc.Location = new System.Drawing.Point(84, 239);
			this.txtOfficeloc.Size = new System.Drawing.Size(131, 20);
			this.label12.Location = new System.Drawing.Point(-1, 265);
			this.label12.Size = new System.Drawing.Size(81, 15);
			this.txtHometel.Location = new System.Drawing.Point(84, 262);
			this.txtHometel.Size = new System.Drawing.Size(131, 20);
			this.label13.Location = new System.Drawing.Point(-1, 288);
			this.label13.Size = new System.Drawing.Size(81, 15);
			this.txtCategories.Location = new System.Drawing.Point(84, 285);
			this.txtCategories.Size = new System.Drawing.Size(131, 20);
			this.label14.Location = new System.Drawing.Point(-1, 311);
			this.label14.Size = new System.Drawing.Size(81, 15);
			this.txtOtheraddr.Location = new System.Drawing.Point(84, 308);
			this.txtOtheraddr.Size = new System.Drawing.Size(131, 20);
			this.label15.Location = new System.Drawing.Point(-1, 334);
			this.label15.Size = new System.Drawing.Size(81, 15);
			this.txtPager.Location = new System.Drawing.Point(84, 331);
			this.txtPager.Size = new System.Drawing.Size(131, 20);
			this.label16.Location = new System.Drawing.Point(-1, 357);
			this.label16.Size = new System.Drawing.Size(81, 15);
			this.txtCartel.Location = new System.Drawing.Point(84, 354);
			this.txtCartel.Size = new System.Drawing.Size(131, 20);
			this.label17.Location = new System.Drawing.Point(-1, 380);
			this.label17.Size = new System.Drawing.Size(81, 15);
			this.txtHomefax.Location = new System.Drawing.Point(84, 377);
			this.txtHomefax.Size = new System.Drawing.Size(131, 20);
			this.label18.Location = new System.Drawing.Point(-1, 403);
			this.label18.Size = new System.Drawing.Size(81, 15);
			this.txtWork2tel.Location = new System.Drawing.Point(84, 400);
			this.txtWork2tel.Size = new System.Drawing.Size(131, 20);
			this.label19.Location = new System.Drawing.Point(-1, 426);
			this.label19.Size = new System.Drawing.Size(81, 15);
			this.txtHome2tel.Location = new System.Drawing.Point(84, 423);
			this.txtHome2tel.Size = new System.Drawing.Size(131, 20);
			this.label20.Location = new System.Drawing.Point(-1, 449);
			this.label20.Size = new System.Drawing.Size(81, 15);
			this.txtRatiotel.Location = new System.Drawing.Point(84, 446);
			this.txtRatiotel.Size = new System.Drawing.Size(131, 20);
			this.label21.Location = new System.Drawing.Point(-1, 472);
			this.label21.Size = new System.Drawing.Size(81, 15);
			this.txtEmail2.Location = new System.Drawing.Point(84, 469);
			this.txtEmail2.Size = new System.Drawing.Size(131, 20);
			this.label22.Location = new System.Drawing.Point(-1, 495);
			this.label22.Size = new System.Drawing.Size(81, 15);
			this.txtEmail3.Location = new System.Drawing.Point(84, 492);
			this.txtEmail3.Size = new System.Drawing.Size(131, 20);
			this.label23.Location = new System.Drawing.Point(-1, 518);
			this.label23.Size = new System.Drawing.Size(81, 15);
			this.txtAssistant.Location = new System.Drawing.Point(84, 515);
			this.txtAssistant.Size = new System.Drawing.Size(131, 20);
			this.label24.Location = new System.Drawing.Point(-1, 541);
			this.label24.Size = new System.Drawing.Size(81, 15);
			this.txtAssistanttel.Location = new System.Drawing.Point(84, 538);
			this.txtAssistanttel.Size = new System.Drawing.Size(131, 20);
			this.label25.Location = new System.Drawing.Point(-1, 564);
			this.label25.Size = new System.Drawing.Size(81, 15);
			this.txtBirthday.Location = new System.Drawing.Point(84, 561);
			this.txtBirthday.Size = new System.Drawing.Size(131, 20);
			this.label26.Location = new System.Drawing.Point(-1, 587);
			this.label26.Size = new System.Drawing.Size(81, 15);
			this.txtAnniversary.Location = new System.Drawing.Point(84, 584);
			this.txtAnniversary.Size = new System.Drawing.Size(131, 20);
			this.label27.Location = new System.Drawing.Point(-1, 610);
			this.label27.Size = new System.Drawing.Size(81, 15);
			this.txtSpouse.Location = new System.Drawing.Point(84, 607);
			this.txtSpouse.Size = new System.Drawing.Size(131, 20);
			this.label28.Location = new System.Drawing.Point(-1, 633);
			this.label28.Size = new System.Drawing.Size(81, 15);
			this.txtChildren.Location = new System.Drawing.Point(84, 630);
			this.txtChildren.Size = new System.Drawing.Size(131, 20);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 244);
			this.txtNotes.Size = new System.Drawing.Size(240, 254);
			// 281 high against the tab control's 272, the same gap as in the designer layout.
			this.ClientSize = new System.Drawing.Size(252, 281);
		}
	}
}
