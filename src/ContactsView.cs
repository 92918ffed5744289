/*
 * Displays one Contacts record in a form with a bold header box and a two-tab control. The Details
 * page holds a tall panel of 28 label and text-box rows that a separate scroll bar slides up and
 * down; the Notes page holds one multiline box. The constructor stores the parsed ID and builds
 * the controls, then the Load event runs a single query and copies each column into its box. Every
 * later resize re-lays out all controls for landscape or portrait, depending on the primary
 * screen's shape, and records that choice in Global.LSM.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeFen
{
	/// <summary>
	/// Shows one Contacts row, chosen by ID, read-only: the fields of SnapShotContact in a
	/// scrolling details panel laid out like HealthInsuranceEdit, and the Notes on their own tab.
	/// Nothing is written back.
	/// </summary>
	public class ContactsView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Numeric record key, set once in the constructor and used only to build the WHERE clause
        /// in LoadRecordFromDB.
        /// </summary>
        int _ID;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabDetails;
        private System.Windows.Forms.TabPage tabNotes;
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// A standalone scroll bar, not the panel's own scrolling. Only its ValueChanged handler
		/// links it to pnlDetails, by moving the panel's Top.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar;
		/// <summary>
		/// Much taller than the tab page (736 px against 244 in portrait), so only a window of the
		/// rows shows at any time. Scrolling works by moving this whole panel rather than its
		/// children.
		/// </summary>
		private System.Windows.Forms.Panel pnlDetails;
        /// <summary>
        /// Caption labels, one per row. labelN sits beside the Nth text box in the order the panel
        /// adds them.
        /// </summary>
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        /// <summary>
        /// One read-only box per Contacts column. Each is filled only by LoadRecordFromDB, and its
        /// name matches the column it shows.
        /// </summary>
        private TextBox txtName;
        private TextBox txtJobtitle;
        private TextBox txtDepartment;
        private TextBox txtCompany;
        private TextBox txtWorktel;
        private TextBox txtWorkfax;
        private TextBox txtWorkaddr;
        private TextBox txtEmail;
        private TextBox txtMobiletel;
        private TextBox txtWebpage;
        private TextBox txtOfficeloc;
        private TextBox txtHometel;
        private TextBox txtCategories;
        private TextBox txtOtheraddr;
        private TextBox txtPager;
        private TextBox txtCartel;
        private TextBox txtHomefax;
        private TextBox txtWork2tel;
        private TextBox txtHome2tel;
        private TextBox txtRatiotel;
        private TextBox txtEmail2;
        private TextBox txtEmail3;
        private TextBox txtAssistant;
        private TextBox txtAssistanttel;
        private TextBox txtBirthday;
        private TextBox txtAnniversary;
        private TextBox txtSpouse;
        private TextBox txtChildren;
        /// <summary>
        /// Header strip across the top of the form, outside the tab control, showing the contact's
        /// name in bold Highlight colour. It is added to the form's Controls before tabControl, so
        /// it sits in front of the tab control where the two overlap.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;

        /// <summary>
        /// ID must be a decimal integer string; int.Parse throws on null, non-numeric or
        /// out-of-range text, and the form is then never built.
        /// </summary>
        public ContactsView(string ID)
		{
            _ID=int.Parse(ID);
			InitializeComponent();
			// Hooked only after InitializeComponent, so the ClientSize set there does not trigger
			// a layout pass. The portrait sizes built there match Portrait() exactly.
			this.Resize+=new EventHandler(ContactsView_Resize);
		}

		/// <summary>
		/// Only defers to the base Form; the child controls are disposed through the Controls tree
		/// they were added to.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the portrait layout. The 28 rows step 23 px apart: labels at x -1, 81 wide and
		/// right-aligned, y = 11 + 23·(n−1), so label28 lands at 632. Each box sits 2 px higher at
		/// x 84. The scroll bar moves 26 px per arrow and 52 per page, with Maximum 597. Controls
		/// must be created before they are configured and added, and the Load handler wired here is
		/// what fills them.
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
			this.textBox1 = new System.Windows.Forms.TextBox();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabDetails);
			this.tabControl.Controls.Add(this.tabNotes);
			this.tabControl.SelectedIndex=0;
			this.tabControl.Size=new System.Drawing.Size(252, 272);
			// 
			// tabDetails
			// 
			this.tabDetails.Controls.Add(this.vScrollBar);
			this.tabDetails.Controls.Add(this.pnlDetails);
			this.tabDetails.Location=new System.Drawing.Point(4, 4);
			this.tabDetails.Size=new System.Drawing.Size(244, 244);
			this.tabDetails.Text = "Details";
			// 
			// vScrollBar
			// 
			this.vScrollBar.LargeChange=52;
			this.vScrollBar.Location=new System.Drawing.Point(226, 24);
			this.vScrollBar.Maximum=597;
			this.vScrollBar.Size=new System.Drawing.Size(16, 227);
			this.vScrollBar.SmallChange=26;
			this.vScrollBar.ValueChanged+=new System.EventHandler(this.vScrollBar_ValueChanged);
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
			this.pnlDetails.Location=new System.Drawing.Point(0, 25);
			this.pnlDetails.Size=new System.Drawing.Size(232, 736);
			// 
			// label1
			// 
			this.label1.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location=new System.Drawing.Point(-1, 11);
			this.label1.Size=new System.Drawing.Size(81, 15);
			this.label1.Text="Name:";
			this.label1.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtName
			// 
			this.txtName.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtName.Location=new System.Drawing.Point(84, 9);
			this.txtName.ReadOnly=true;
			this.txtName.Size=new System.Drawing.Size(131, 20);
			this.txtName.Text="";
			// 
			// label2
			// 
			this.label2.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location=new System.Drawing.Point(-1, 34);
			this.label2.Size=new System.Drawing.Size(81, 15);
			this.label2.Text="Job title:";
			this.label2.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtJobtitle
			// 
			this.txtJobtitle.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtJobtitle.Location=new System.Drawing.Point(84, 32);
			this.txtJobtitle.ReadOnly=true;
			this.txtJobtitle.Size=new System.Drawing.Size(131, 20);
			this.txtJobtitle.Text="";
			// 
			// label3
			// 
			this.label3.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location=new System.Drawing.Point(-1, 57);
			this.label3.Size=new System.Drawing.Size(81, 15);
			this.label3.Text="Department:";
			this.label3.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDepartment
			// 
			this.txtDepartment.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtDepartment.Location=new System.Drawing.Point(84, 55);
			this.txtDepartment.ReadOnly=true;
			this.txtDepartment.Size=new System.Drawing.Size(131, 20);
			this.txtDepartment.Text="";
			// 
			// label4
			// 
			this.label4.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location=new System.Drawing.Point(-1, 80);
			this.label4.Size=new System.Drawing.Size(81, 15);
			this.label4.Text="Company:";
			this.label4.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCompany
			// 
			this.txtCompany.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtCompany.Location=new System.Drawing.Point(84, 78);
			this.txtCompany.ReadOnly=true;
			this.txtCompany.Size=new System.Drawing.Size(131, 20);
			this.txtCompany.Text="";
			// 
			// label5
			// 
			this.label5.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location=new System.Drawing.Point(-1, 103);
			this.label5.Size=new System.Drawing.Size(81, 15);
			this.label5.Text="Work tel:";
			this.label5.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWorktel
			// 
			this.txtWorktel.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWorktel.Location=new System.Drawing.Point(84, 101);
			this.txtWorktel.ReadOnly=true;
			this.txtWorktel.Size=new System.Drawing.Size(131, 20);
			this.txtWorktel.Text="";
			// 
			// label6
			// 
			this.label6.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label6.Location=new System.Drawing.Point(-1, 126);
			this.label6.Size=new System.Drawing.Size(81, 15);
			this.label6.Text="Work fax:";
			this.label6.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWorkfax
			// 
			this.txtWorkfax.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWorkfax.Location=new System.Drawing.Point(84, 124);
			this.txtWorkfax.ReadOnly=true;
			this.txtWorkfax.Size=new System.Drawing.Size(131, 20);
			this.txtWorkfax.Text="";
			// 
			// label7
			// 
			this.label7.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label7.Location=new System.Drawing.Point(-1, 149);
			this.label7.Size=new System.Drawing.Size(81, 15);
			this.label7.Text="Work addr:";
			this.label7.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWorkaddr
			// 
			this.txtWorkaddr.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWorkaddr.Location=new System.Drawing.Point(84, 147);
			this.txtWorkaddr.ReadOnly=true;
			this.txtWorkaddr.Size=new System.Drawing.Size(131, 20);
			this.txtWorkaddr.Text="";
			// 
			// label8
			// 
			this.label8.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location=new System.Drawing.Point(-1, 172);
			this.label8.Size=new System.Drawing.Size(81, 15);
			this.label8.Text="Email:";
			this.label8.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEmail
			// 
			this.txtEmail.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtEmail.Location=new System.Drawing.Point(84, 170);
			this.txtEmail.ReadOnly=true;
			this.txtEmail.Size=new System.Drawing.Size(131, 20);
			this.txtEmail.Text="";
			// 
			// label9
			// 
			this.label9.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label9.Location=new System.Drawing.Point(-1, 195);
			this.label9.Size=new System.Drawing.Size(81, 15);
			this.label9.Text="Mobile tel:";
			this.label9.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMobiletel
			// 
			this.txtMobiletel.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtMobiletel.Location=new System.Drawing.Point(84, 193);
			this.txtMobiletel.ReadOnly=true;
			this.txtMobiletel.Size=new System.Drawing.Size(131, 20);
			this.txtMobiletel.Text="";
			// 
			// label10
			// 
			this.label10.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label10.Location=new System.Drawing.Point(-1, 218);
			this.label10.Size=new System.Drawing.Size(81, 15);
			this.label10.Text="Web page:";
			this.label10.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWebpage
			// 
			this.txtWebpage.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWebpage.Location=new System.Drawing.Point(84, 216);
			this.txtWebpage.ReadOnly=true;
			this.txtWebpage.Size=new System.Drawing.Size(131, 20);
			this.txtWebpage.Text="";
			// 
			// label11
			// 
			this.label11.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label11.Location=new System.Drawing.Point(-1, 241);
			this.label11.Size=new System.Drawing.Size(81, 15);
			this.label11.Text="Office loc:";
			this.label11.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOfficeloc
			// 
			this.txtOfficeloc.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtOfficeloc.Location=new System.Drawing.Point(84, 239);
			this.txtOfficeloc.ReadOnly=true;
			this.txtOfficeloc.Size=new System.Drawing.Size(131, 20);
			this.txtOfficeloc.Text="";
			// 
			// label12
			// 
			this.label12.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label12.Location=new System.Drawing.Point(-1, 264);
			this.label12.Size=new System.Drawing.Size(81, 15);
			this.label12.Text="Home tel:";
			this.label12.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtHometel
			// 
			this.txtHometel.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtHometel.Location=new System.Drawing.Point(84, 262);
			this.txtHometel.ReadOnly=true;
			this.txtHometel.Size=new System.Drawing.Size(131, 20);
			this.txtHometel.Text="";
			// 
			// label13
			// 
			this.label13.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label13.Location=new System.Drawing.Point(-1, 287);
			this.label13.Size=new System.Drawing.Size(81, 15);
			this.label13.Text="Categories:";
			this.label13.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCategories
			// 
			this.txtCategories.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtCategories.Location=new System.Drawing.Point(84, 285);
			this.txtCategories.ReadOnly=true;
			this.txtCategories.Size=new System.Drawing.Size(131, 20);
			this.txtCategories.Text="";
			// 
			// label14
			// 
			this.label14.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label14.Location=new System.Drawing.Point(-1, 310);
			this.label14.Size=new System.Drawing.Size(81, 15);
			this.label14.Text="Other addr:";
			this.label14.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOtheraddr
			// 
			this.txtOtheraddr.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtOtheraddr.Location=new System.Drawing.Point(84, 308);
			this.txtOtheraddr.ReadOnly=true;
			this.txtOtheraddr.Size=new System.Drawing.Size(131, 20);
			this.txtOtheraddr.Text="";
			// 
			// label15
			// 
			this.label15.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label15.Location=new System.Drawing.Point(-1, 333);
			this.label15.Size=new System.Drawing.Size(81, 15);
			this.label15.Text="Pager:";
			this.label15.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPager
			// 
			this.txtPager.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtPager.Location=new System.Drawing.Point(84, 331);
			this.txtPager.ReadOnly=true;
			this.txtPager.Size=new System.Drawing.Size(131, 20);
			this.txtPager.Text="";
			// 
			// label16
			// 
			this.label16.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label16.Location=new System.Drawing.Point(-1, 356);
			this.label16.Size=new System.Drawing.Size(81, 15);
			this.label16.Text="Car tel:";
			this.label16.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCartel
			// 
			this.txtCartel.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtCartel.Location=new System.Drawing.Point(84, 354);
			this.txtCartel.ReadOnly=true;
			this.txtCartel.Size=new System.Drawing.Size(131, 20);
			this.txtCartel.Text="";
			// 
			// label17
			// 
			this.label17.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label17.Location=new System.Drawing.Point(-1, 379);
			this.label17.Size=new System.Drawing.Size(81, 15);
			this.label17.Text="Home fax:";
			this.label17.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtHomefax
			// 
			this.txtHomefax.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtHomefax.Location=new System.Drawing.Point(84, 377);
			this.txtHomefax.ReadOnly=true;
			this.txtHomefax.Size=new System.Drawing.Size(131, 20);
			this.txtHomefax.Text="";
			// 
			// label18
			// 
			this.label18.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label18.Location=new System.Drawing.Point(-1, 402);
			this.label18.Size=new System.Drawing.Size(81, 15);
			this.label18.Text="Work2 tel:";
			this.label18.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWork2tel
			// 
			this.txtWork2tel.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtWork2tel.Location=new System.Drawing.Point(84, 400);
			this.txtWork2tel.ReadOnly=true;
			this.txtWork2tel.Size=new System.Drawing.Size(131, 20);
			this.txtWork2tel.Text="";
			// 
			// label19
			// 
			this.label19.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label19.Location=new System.Drawing.Point(-1, 425);
			this.label19.Size=new System.Drawing.Size(81, 15);
			this.label19.Text="Home2 tel:";
			this.label19.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtHome2tel
			// 
			this.txtHome2tel.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtHome2tel.Location=new System.Drawing.Point(84, 423);
			this.txtHome2tel.ReadOnly=true;
			this.txtHome2tel.Size=new System.Drawing.Size(131, 20);
			this.txtHome2tel.Text="";
			// 
			// label20
			// 
			this.label20.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label20.Location=new System.Drawing.Point(-1, 448);
			this.label20.Size=new System.Drawing.Size(81, 15);
			this.label20.Text="Ratio tel:";
			this.label20.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRatiotel
			// 
			this.txtRatiotel.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtRatiotel.Location=new System.Drawing.Point(84, 446);
			this.txtRatiotel.ReadOnly=true;
			this.txtRatiotel.Size=new System.Drawing.Size(131, 20);
			this.txtRatiotel.Text="";
			// 
			// label21
			// 
			this.label21.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label21.Location=new System.Drawing.Point(-1, 471);
			this.label21.Size=new System.Drawing.Size(81, 15);
			this.label21.Text="E-mail2:";
			this.label21.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEmail2
			// 
			this.txtEmail2.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtEmail2.Location=new System.Drawing.Point(84, 469);
			this.txtEmail2.ReadOnly=true;
			this.txtEmail2.Size=new System.Drawing.Size(131, 20);
			this.txtEmail2.Text="";
			// 
			// label22
			// 
			this.label22.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label22.Location=new System.Drawing.Point(-1, 494);
			this.label22.Size=new System.Drawing.Size(81, 15);
			this.label22.Text="E-mail3:";
			this.label22.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEmail3
			// 
			this.txtEmail3.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtEmail3.Location=new System.Drawing.Point(84, 492);
			this.txtEmail3.ReadOnly=true;
			this.txtEmail3.Size=new System.Drawing.Size(131, 20);
			this.txtEmail3.Text="";
			// 
			// label23
			// 
			this.label23.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label23.Location=new System.Drawing.Point(-1, 517);
			this.label23.Size=new System.Drawing.Size(81, 15);
			this.label23.Text="Assistant:";
			this.label23.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAssistant
			// 
			this.txtAssistant.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtAssistant.Location=new System.Drawing.Point(84, 515);
			this.txtAssistant.ReadOnly=true;
			this.txtAssistant.Size=new System.Drawing.Size(131, 20);
			this.txtAssistant.Text="";
			// 
			// label24
			// 
			this.label24.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label24.Location=new System.Drawing.Point(-1, 540);
			this.label24.Size=new System.Drawing.Size(81, 15);
			this.label24.Text="Assistant tel:";
			this.label24.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAssistanttel
			// 
			this.txtAssistanttel.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtAssistanttel.Location=new System.Drawing.Point(84, 538);
			this.txtAssistanttel.ReadOnly=true;
			this.txtAssistanttel.Size=new System.Drawing.Size(131, 20);
			this.txtAssistanttel.Text="";
			// 
			// label25
			// 
			this.label25.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label25.Location=new System.Drawing.Point(-1, 563);
			this.label25.Size=new System.Drawing.Size(81, 15);
			this.label25.Text="Birthday:";
			this.label25.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtBirthday
			// 
			this.txtBirthday.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtBirthday.Location=new System.Drawing.Point(84, 561);
			this.txtBirthday.ReadOnly=true;
			this.txtBirthday.Size=new System.Drawing.Size(131, 20);
			this.txtBirthday.Text="";
			// 
			// label26
			// 
			this.label26.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label26.Location=new System.Drawing.Point(-1, 586);
			this.label26.Size=new System.Drawing.Size(81, 15);
			this.label26.Text="Anniversary:";
			this.label26.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAnniversary
			// 
			this.txtAnniversary.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtAnniversary.Location=new System.Drawing.Point(84, 584);
			this.txtAnniversary.ReadOnly=true;
			this.txtAnniversary.Size=new System.Drawing.Size(131, 20);
			this.txtAnniversary.Text="";
			// 
			// label27
			// 
			this.label27.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label27.Location=new System.Drawing.Point(-1, 609);
			this.label27.Size=new System.Drawing.Size(81, 15);
			this.label27.Text="Spouse:";
			this.label27.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSpouse
			// 
			this.txtSpouse.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtSpouse.Location=new System.Drawing.Point(84, 607);
			this.txtSpouse.ReadOnly=true;
			this.txtSpouse.Size=new System.Drawing.Size(131, 20);
			this.txtSpouse.Text="";
			// 
			// label28
			// 
			this.label28.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label28.Location=new System.Drawing.Point(-1, 632);
			this.label28.Size=new System.Drawing.Size(81, 15);
			this.label28.Text="Children:";
			this.label28.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtChildren
			// 
			this.txtChildren.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtChildren.Location=new System.Drawing.Point(84, 630);
			this.txtChildren.ReadOnly=true;
			this.txtChildren.Size=new System.Drawing.Size(131, 20);
			this.txtChildren.Text="";
			// 
			// tabNotes
			// 
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.Location=new System.Drawing.Point(4, 4);
			this.tabNotes.Size=new System.Drawing.Size(244, 244);
			this.tabNotes.Text = "Notes";
			// 
			// txtNotes
			// 
			this.txtNotes.Location=new System.Drawing.Point(0, 24);
			this.txtNotes.Multiline = true;
			this.txtNotes.ReadOnly=true;
			this.txtNotes.ScrollBars=System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size=new System.Drawing.Size(240, 321);
			this.txtNotes.Text="";
			// 
			// textBox1
			// 
			this.textBox1.Font=new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location=new System.Drawing.Point(-1, -1);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly=true;
			this.textBox1.Size=new System.Drawing.Size(257, 25);
			this.textBox1.Text="";
			// 
			// ContactsView
			// 
			this.ClientSize=new System.Drawing.Size(252, 281);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.tabControl);
			this.Font=new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.MinimizeBox=false;
			this.Text = "View Contact";
			this.Load+=new System.EventHandler(this.frmViewRecord_Load);
		}

		/// <summary>
		/// Value is subtracted, so a larger Value pulls the rows up. With LargeChange 52 the user
		/// can reach at most Maximum − 52 + 1: in portrait 597 − 51 = 546, giving Top = 25 − 546 =
		/// −521, which puts txtChildren (y 630) at 109 inside the tab page; in landscape 645 − 51 =
		/// 594 gives Top −569.
		/// </summary>
		private void vScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The panel rests at 25, under the header box, when Value is 0.
			this.pnlDetails.Top=25-this.vScrollBar.Value;
		}

        /// <summary>
        /// Runs once, from the Load event. It opens a recordset for the one row whose ID equals _ID
        /// and copies each named column's Value.ToString() into the matching box. Column names must
        /// match the Contacts table exactly. An exception partway through leaves the boxes already
        /// set filled and the rest blank.
        /// </summary>
        private void LoadRecordFromDB()
        {
            // Any failure is swallowed and the fields stay blank, as in the Edit screens.
            try
            {
                // The database path is built from the application folder plus PIM.tmp. _ID is an
                // int, so the WHERE clause holds only digits and an optional minus sign. The using
                // block disposes the recordset even when a field read throws.
                using (InTheHand.AdoceNet.Recordset r = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from Contacts where ID=" + _ID))
                {
                    // The two leading spaces inset the name from the header box's left edge.
                    textBox1.Text = "  " + r.Fields["Name"].Value.ToString();
                    // Name is read twice: once for the header and once for its row on the Details
                    // page.
                    txtName.Text = r.Fields["Name"].Value.ToString();
                    txtJobtitle.Text = r.Fields["Jobtitle"].Value.ToString();
                    txtDepartment.Text = r.Fields["Department"].Value.ToString();
                    txtCompany.Text = r.Fields["Company"].Value.ToString();
                    txtWorktel.Text = r.Fields["Worktel"].Value.ToString();
                    txtWorkfax.Text = r.Fields["Workfax"].Value.ToString();
                    txtWorkaddr.Text = r.Fields["Workaddr"].Value.ToString();
                    txtEmail.Text = r.Fields["Email"].Value.ToString();
                    txtMobiletel.Text = r.Fields["Mobiletel"].Value.ToString();
                    txtWebpage.Text = r.Fields["Webpage"].Value.ToString();
                    txtOfficeloc.Text = r.Fields["Officeloc"].Value.ToString();
                    txtHometel.Text = r.Fields["Hometel"].Value.ToString();
                    txtCategories.Text = r.Fields["Categories"].Value.ToString();
                    txtOtheraddr.Text = r.Fields["Otheraddr"].Value.ToString();
                    txtPager.Text = r.Fields["Pager"].Value.ToString();
                    txtCartel.Text = r.Fields["Cartel"].Value.ToString();
                    txtHomefax.Text = r.Fields["Homefax"].Value.ToString();
                    txtWork2tel.Text = r.Fields["Work2tel"].Value.ToString();
                    txtHome2tel.Text = r.Fields["Home2tel"].Value.ToString();
                    txtRatiotel.Text = r.Fields["Ratiotel"].Value.ToString();
                    txtEmail2.Text = r.Fields["Email2"].Value.ToString();
                    txtEmail3.Text = r.Fields["Email3"].Value.ToString();
                    txtAssistant.Text = r.Fields["Assistant"].Value.ToString();
                    txtAssistanttel.Text = r.Fields["Assistanttel"].Value.ToString();
                    txtBirthday.Text = r.Fields["Birthday"].Value.ToString();
                    txtAnniversary.Text = r.Fields["Anniversary"].Value.ToString();
                    txtSpouse.Text = r.Fields["Spouse"].Value.ToString();
                    txtChildren.Text = r.Fields["Children"].Value.ToString();
                    // Notes has no row on the Details panel; it goes only to the multiline box on
                    // the Notes tab.
                    txtNotes.Text = r.Fields["Notes"].Value.ToString();
                    // Closed explicitly before the using block disposes it.
                    r.Close();
                }
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Load fires after the constructor, so _ID is already set and every box exists when the
		/// query runs.
		/// </summary>
		private void frmViewRecord_Load(object sender, System.EventArgs e)
		{
			LoadRecordFromDB();
		}

        /// <summary>
        /// Reads the primary screen's bounds, not the form's size, so the choice of layout follows
        /// the device orientation. A square screen counts as portrait because the test is strictly
        /// greater-than.
        /// </summary>
        private void ContactsView_Resize(object sender, EventArgs e)
        {
            // For example, a 320×240 screen gives 320 > 240 and takes the landscape branch, while
            // 240×320 takes portrait.
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                // Global.LSM is shared program-wide state, rewritten on every resize of this form,
                // so whichever form resized last sets it.
                Global.LSM = true;
                Landscape();
            }
            else
            {
                // Cleared before the portrait layout, mirroring the landscape branch.
                Global.LSM = false;
                Portrait();
            }
        }

        /// <summary>
        /// Every row keeps its portrait position; only widths grow. Boxes go from 131 to 204 px, so
        /// their right edge is 84 + 204 = 288, inside the 300 px panel, and the scroll bar moves to
        /// x 304 just past it. Setting ClientSize at the end can raise Resize again, but that
        /// nested pass reads the same screen bounds, picks this branch again and sets the same
        /// sizes.
        /// </summary>
        private void Landscape()
        {
            // Sizes of HealthInsuranceEdit; the scroll Maximum grows by 437 for the 19 extra rows.
            this.tabControl.Size = new System.Drawing.Size(626, 188);
            // The tab page keeps its (4, 4) origin but becomes wider and shorter than in portrait.
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(618, 160);
            // x 304 places the bar just right of the 300 px wide panel; it is 142 px tall, to fit
            // the shorter page.
            this.vScrollBar.Location = new System.Drawing.Point(304, 24);
            // A larger Maximum lets the rows scroll farther, because fewer of them fit in the
            // shorter landscape page.
            this.vScrollBar.Maximum = 645;
            this.vScrollBar.Size = new System.Drawing.Size(16, 142);
            this.pnlDetails.Location = new System.Drawing.Point(0, 25);
            // Resets Top to 25, as at Value 0. The panel's height stays 736 in both layouts.
            this.pnlDetails.Size = new System.Drawing.Size(300, 736);
            this.label1.Location = new System.Drawing.Point(-1, 11);
            this.label1.Size = new System.Drawing.Size(81, 15);
            this.txtName.Location = new System.Drawing.Point(84, 9);
            // Each box is widened; its Location is restated unchanged from the portrait layout.
            this.txtName.Size = new System.Drawing.Size(204, 20);
            this.label2.Location = new System.Drawing.Point(-1, 34);
            this.label2.Size = new System.Drawing.Size(81, 15);
            this.txtJobtitle.Location = new System.Drawing.Point(84, 32);
            this.txtJobtitle.Size = new System.Drawing.Size(204, 20);
            this.label3.Location = new System.Drawing.Point(-1, 57);
            this.label3.Size = new System.Drawing.Size(81, 15);
            this.txtDepartment.Location = new System.Drawing.Point(84, 55);
            this.txtDepartment.Size = new System.Drawing.Size(204, 20);
            this.label4.Location = new System.Drawing.Point(-1, 80);
            this.label4.Size = new System.Drawing.Size(81, 15);
            this.txtCompany.Location = new System.Drawing.Point(84, 78);
            this.txtCompany.Size = new System.Drawing.Size(204, 20);
            this.label5.Location = new System.Drawing.Point(-1, 103);
            this.label5.Size = new System.Drawing.Size(81, 15);
            this.txtWorktel.Location = new System.Drawing.Point(84, 101);
            this.txtWorktel.Size = new System.Drawing.Size(204, 20);
            this.label6.Location = new System.Drawing.Point(-1, 126);
            this.label6.Size = new System.Drawing.Size(81, 15);
            this.txtWorkfax.Location = new System.Drawing.Point(84, 124);
            this.txtWorkfax.Size = new System.Drawing.Size(204, 20);
            this.label7.Location = new System.Drawing.Point(-1, 149);
            this.label7.Size = new System.Drawing.Size(81, 15);
            this.txtWorkaddr.Location = new System.Drawing.Point(84, 147);
            this.txtWorkaddr.Size = new System.Drawing.Size(204, 20);
            this.label8.Location = new System.Drawing.Point(-1, 172);
            this.label8.Size = new System.Drawing.Size(81, 15);
            this.txtEmail.Location = new System.Drawing.Point(84, 170);
            this.txtEmail.Size = new System.Drawing.Size(204, 20);
            this.label9.Location = new System.Drawing.Point(-1, 195);
            this.label9.Size = new System.Drawing.Size(81, 15);
            this.txtMobiletel.Location = new System.Drawing.Point(84, 193);
            this.txtMobiletel.Size = new System.Drawing.Size(204, 20);
            this.label10.Location = new System.Drawing.Point(-1, 218);
            this.label10.Size = new System.Drawing.Size(81, 15);
            this.txtWebpage.Location = new System.Drawing.Point(84, 216);
            this.txtWebpage.Size = new System.Drawing.Size(204, 20);
            this.label11.Location = new System.Drawing.Point(-1, 241);
            this.label11.Size = new System.Drawing.Size(81, 15);
            this.txtOfficeloc.Location = new System.Drawing.Point(84, 239);
            this.txtOfficeloc.Size = new System.Drawing.Size(204, 20);
            this.label12.Location = new System.Drawing.Point(-1, 264);
            this.label12.Size = new System.Drawing.Size(81, 15);
            this.txtHometel.Location = new System.Drawing.Point(84, 262);
            this.txtHometel.Size = new System.Drawing.Size(204, 20);
            this.label13.Location = new System.Drawing.Point(-1, 287);
            this.label13.Size = new System.Drawing.Size(81, 15);
            this.txtCategories.Location = new System.Drawing.Point(84, 285);
            this.txtCategories.Size = new System.Drawing.Size(204, 20);
            this.label14.Location = new System.Drawing.Point(-1, 310);
            this.label14.Size = new System.Drawing.Size(81, 15);
            this.txtOtheraddr.Location = new System.Drawing.Point(84, 308);
            this.txtOtheraddr.Size = new System.Drawing.Size(204, 20);
            this.label15.Location = new System.Drawing.Point(-1, 333);
            this.label15.Size = new System.Drawing.Size(81, 15);
            this.txtPager.Location = new System.Drawing.Point(84, 331);
            this.txtPager.Size = new System.Drawing.Size(204, 20);
            this.label16.Location = new System.Drawing.Point(-1, 356);
            this.label16.Size = new System.Drawing.Size(81, 15);
            this.txtCartel.Location = new System.Drawing.Point(84, 354);
            this.txtCartel.Size = new System.Drawing.Size(204, 20);
            this.label17.Location = new System.Drawing.Point(-1, 379);
            this.label17.Size = new System.Drawing.Size(81, 15);
            this.txtHomefax.Location = new System.Drawing.Point(84, 377);
            this.txtHomefax.Size = new System.Drawing.Size(204, 20);
            this.label18.Location = new System.Drawing.Point(-1, 402);
            this.label18.Size = new System.Drawing.Size(81, 15);
            this.txtWork2tel.Location = new System.Drawing.Point(84, 400);
            this.txtWork2tel.Size = new System.Drawing.Size(204, 20);
            this.label19.Location = new System.Drawing.Point(-1, 425);
            this.label19.Size = new System.Drawing.Size(81, 15);
            this.txtHome2tel.Location = new System.Drawing.Point(84, 423);
            this.txtHome2tel.Size = new System.Drawing.Size(204, 20);
            this.label20.Location = new System.Drawing.Point(-1, 448);
            this.label20.Size = new System.Drawing.Size(81, 15);
            this.txtRatiotel.Location = new System.Drawing.Point(84, 446);
            this.txtRatiotel.Size = new System.Drawing.Size(204, 20);
            this.label21.Location = new System.Drawing.Point(-1, 471);
            this.label21.Size = new System.Drawing.Size(81, 15);
            this.txtEmail2.Location = new System.Drawing.Point(84, 469);
            this.txtEmail2.Size = new System.Drawing.Size(204, 20);
            this.label22.Location = new System.Drawing.Point(-1, 494);
            this.label22.Size = new System.Drawing.Size(81, 15);
            this.txtEmail3.Location = new System.Drawing.Point(84, 492);
            this.txtEmail3.Size = new System.Drawing.Size(204, 20);
            this.label23.Location = new System.Drawing.Point(-1, 517);
            this.label23.Size = new System.Drawing.Size(81, 15);
            this.txtAssistant.Location = new System.Drawing.Point(84, 515);
            this.txtAssistant.Size = new System.Drawing.Size(204, 20);
            this.label24.Location = new System.Drawing.Point(-1, 540);
            this.label24.Size = new System.Drawing.Size(81, 15);
            this.txtAssistanttel.Location = new System.Drawing.Point(84, 538);
            this.txtAssistanttel.Size = new System.Drawing.Size(204, 20);
            this.label25.Location = new System.Drawing.Point(-1, 563);
            this.label25.Size = new System.Drawing.Size(81, 15);
            this.txtBirthday.Location = new System.Drawing.Point(84, 561);
            this.txtBirthday.Size = new System.Drawing.Size(204, 20);
            this.label26.Location = new System.Drawing.Point(-1, 586);
            this.label26.Size = new System.Drawing.Size(81, 15);
            this.txtAnniversary.Location = new System.Drawing.Point(84, 584);
            this.txtAnniversary.Size = new System.Drawing.Size(204, 20);
            this.label27.Location = new System.Drawing.Point(-1, 609);
            this.label27.Size = new System.Drawing.Size(81, 15);
            this.txtSpouse.Location = new System.Drawing.Point(84, 607);
            this.txtSpouse.Size = new System.Drawing.Size(204, 20);
            this.label28.Location = new System.Drawing.Point(-1, 632);
            this.label28.Size = new System.Drawing.Size(81, 15);
            this.txtChildren.Location = new System.Drawing.Point(84, 630);
            this.txtChildren.Size = new System.Drawing.Size(204, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            // The Notes page is given a different height from the Details page in this layout.
            this.tabNotes.Size = new System.Drawing.Size(618, 332);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            // The notes box is 320 wide, about half the 626 px form, and matches the header's
            // width.
            this.txtNotes.Size = new System.Drawing.Size(320, 142);
            // The header moves from y -1, as built in InitializeComponent, to y 0 in both layouts.
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(321, 25);
            // Setting ClientSize last means every child has its landscape size and position before
            // the form itself changes size.
            ClientSize = new System.Drawing.Size(626, 369);
        }

        /// <summary>
        /// Restores the exact sizes InitializeComponent built, so turning the device back to
        /// portrait undoes every change Landscape made. The two methods set the same list of
        /// properties, so a control added to one needs a matching line in the other.
        /// </summary>
        private void Portrait()
        {
            // 252 wide fills the 252 px client area, with the header box drawn in front across its
            // top.
            this.tabControl.Size = new System.Drawing.Size(252, 272);
            this.tabDetails.Location = new System.Drawing.Point(4, 4);
            this.tabDetails.Size = new System.Drawing.Size(244, 244);
            this.vScrollBar.Location = new System.Drawing.Point(226, 24);
            // Back to the design-time 597; the reachable Value falls to 546, as traced in
            // vScrollBar_ValueChanged.
            this.vScrollBar.Maximum = 597;
            this.vScrollBar.Size = new System.Drawing.Size(16, 227);
            this.pnlDetails.Location = new System.Drawing.Point(0, 25);
            this.pnlDetails.Size = new System.Drawing.Size(232, 736);
            this.label1.Location = new System.Drawing.Point(-1, 11);
            this.label1.Size = new System.Drawing.Size(81, 15);
            this.txtName.Location = new System.Drawing.Point(84, 9);
            // 131 px leaves the box's right edge at 84 + 131 = 215, inside the 232 px panel and
            // clear of the scroll bar at x 226.
            this.txtName.Size = new System.Drawing.Size(131, 20);
            this.label2.Location = new System.Drawing.Point(-1, 34);
            this.label2.Size = new System.Drawing.Size(81, 15);
            this.txtJobtitle.Location = new System.Drawing.Point(84, 32);
            this.txtJobtitle.Size = new System.Drawing.Size(131, 20);
            this.label3.Location = new System.Drawing.Point(-1, 57);
            this.label3.Size = new System.Drawing.Size(81, 15);
            this.txtDepartment.Location = new System.Drawing.Point(84, 55);
            this.txtDepartment.Size = new System.Drawing.Size(131, 20);
            this.label4.Location = new System.Drawing.Point(-1, 80);
            this.label4.Size = new System.Drawing.Size(81, 15);
            this.txtCompany.Location = new System.Drawing.Point(84, 78);
            this.txtCompany.Size = new System.Drawing.Size(131, 20);
            this.label5.Location = new System.Drawing.Point(-1, 103);
            this.label5.Size = new System.Drawing.Size(81, 15);
            this.txtWorktel.Location = new System.Drawing.Point(84, 101);
            this.txtWorktel.Size = new System.Drawing.Size(131, 20);
            this.label6.Location = new System.Drawing.Point(-1, 126);
            this.label6.Size = new System.Drawing.Size(81, 15);
            this.txtWorkfax.Location = new System.Drawing.Point(84, 124);
            this.txtWorkfax.Size = new System.Drawing.Size(131, 20);
            this.label7.Location = new System.Drawing.Point(-1, 149);
            this.label7.Size = new System.Drawing.Size(81, 15);
            this.txtWorkaddr.Location = new System.Drawing.Point(84, 147);
            this.txtWorkaddr.Size = new System.Drawing.Size(131, 20);
            this.label8.Location = new System.Drawing.Point(-1, 172);
            this.label8.Size = new System.Drawing.Size(81, 15);
            this.txtEmail.Location = new System.Drawing.Point(84, 170);
            this.txtEmail.Size = new System.Drawing.Size(131, 20);
            this.label9.Location = new System.Drawing.Point(-1, 195);
            this.label9.Size = new System.Drawing.Size(81, 15);
            this.txtMobiletel.Location = new System.Drawing.Point(84, 193);
            this.txtMobiletel.Size = new System.Drawing.Size(131, 20);
            this.label10.Location = new System.Drawing.Point(-1, 218);
            this.label10.Size = new System.Drawing.Size(81, 15);
            this.txtWebpage.Location = new System.Drawing.Point(84, 216);
            this.txtWebpage.Size = new System.Drawing.Size(131, 20);
            this.label11.Location = new System.Drawing.Point(-1, 241);
            this.label11.Size = new System.Drawing.Size(81, 15);
            this.txtOfficeloc.Location = new System.Drawing.Point(84, 239);
            this.txtOfficeloc.Size = new System.Drawing.Size(131, 20);
            this.label12.Location = new System.Drawing.Point(-1, 264);
            this.label12.Size = new System.Drawing.Size(81, 15);
            this.txtHometel.Location = new System.Drawing.Point(84, 262);
            this.txtHometel.Size = new System.Drawing.Size(131, 20);
            this.label13.Location = new System.Drawing.Point(-1, 287);
            this.label13.Size = new System.Drawing.Size(81, 15);
            this.txtCategories.Location = new System.Drawing.Point(84, 285);
            this.txtCategories.Size = new System.Drawing.Size(131, 20);
            this.label14.Location = new System.Drawing.Point(-1, 310);
            this.label14.Size = new System.Drawing.Size(81, 15);
            this.txtOtheraddr.Location = new System.Drawing.Point(84, 308);
            this.txtOtheraddr.Size = new System.Drawing.Size(131, 20);
            this.label15.Location = new System.Drawing.Point(-1, 333);
            this.label15.Size = new System.Drawing.Size(81, 15);
            this.txtPager.Location = new System.Drawing.Point(84, 331);
            this.txtPager.Size = new System.Drawing.Size(131, 20);
            this.label16.Location = new System.Drawing.Point(-1, 356);
            this.label16.Size = new System.Drawing.Size(81, 15);
            this.txtCartel.Location = new System.Drawing.Point(84, 354);
            this.txtCartel.Size = new System.Drawing.Size(131, 20);
            this.label17.Location = new System.Drawing.Point(-1, 379);
            this.label17.Size = new System.Drawing.Size(81, 15);
            this.txtHomefax.Location = new System.Drawing.Point(84, 377);
            this.txtHomefax.Size = new System.Drawing.Size(131, 20);
            this.label18.Location = new System.Drawing.Point(-1, 402);
            this.label18.Size = new System.Drawing.Size(81, 15);
            this.txtWork2tel.Location = new System.Drawing.Point(84, 400);
            this.txtWork2tel.Size = new System.Drawing.Size(131, 20);
            this.label19.Location = new System.Drawing.Point(-1, 425);
            this.label19.Size = new System.Drawing.Size(81, 15);
            this.txtHome2tel.Location = new System.Drawing.Point(84, 423);
            this.txtHome2tel.Size = new System.Drawing.Size(131, 20);
            this.label20.Location = new System.Drawing.Point(-1, 448);
            this.label20.Size = new System.Drawing.Size(81, 15);
            this.txtRatiotel.Location = new System.Drawing.Point(84, 446);
            this.txtRatiotel.Size = new System.Drawing.Size(131, 20);
            this.label21.Location = new System.Drawing.Point(-1, 471);
            this.label21.Size = new System.Drawing.Size(81, 15);
            this.txtEmail2.Location = new System.Drawing.Point(84, 469);
            this.txtEmail2.Size = new System.Drawing.Size(131, 20);
            this.label22.Location = new System.Drawing.Point(-1, 494);
            this.label22.Size = new System.Drawing.Size(81, 15);
            this.txtEmail3.Location = new System.Drawing.Point(84, 492);
            this.txtEmail3.Size = new System.Drawing.Size(131, 20);
            this.label23.Location = new System.Drawing.Point(-1, 517);
            this.label23.Size = new System.Drawing.Size(81, 15);
            this.txtAssistant.Location = new System.Drawing.Point(84, 515);
            this.txtAssistant.Size = new System.Drawing.Size(131, 20);
            this.label24.Location = new System.Drawing.Point(-1, 540);
            this.label24.Size = new System.Drawing.Size(81, 15);
            this.txtAssistanttel.Location = new System.Drawing.Point(84, 538);
            this.txtAssistanttel.Size = new System.Drawing.Size(131, 20);
            this.label25.Location = new System.Drawing.Point(-1, 563);
            this.label25.Size = new System.Drawing.Size(81, 15);
            this.txtBirthday.Location = new System.Drawing.Point(84, 561);
            this.txtBirthday.Size = new System.Drawing.Size(131, 20);
            this.label26.Location = new System.Drawing.Point(-1, 586);
            this.label26.Size = new System.Drawing.Size(81, 15);
            this.txtAnniversary.Location = new System.Drawing.Point(84, 584);
            this.txtAnniversary.Size = new System.Drawing.Size(131, 20);
            this.label27.Location = new System.Drawing.Point(-1, 609);
            this.label27.Size = new System.Drawing.Size(81, 15);
            this.txtSpouse.Location = new System.Drawing.Point(84, 607);
            this.txtSpouse.Size = new System.Drawing.Size(131, 20);
            this.label28.Location = new System.Drawing.Point(-1, 632);
            this.label28.Size = new System.Drawing.Size(81, 15);
            this.txtChildren.Location = new System.Drawing.Point(84, 630);
            this.txtChildren.Size = new System.Drawing.Size(131, 20);
            this.tabNotes.Location = new System.Drawing.Point(4, 4);
            this.tabNotes.Size = new System.Drawing.Size(244, 244);
            this.txtNotes.Location = new System.Drawing.Point(0, 24);
            // The notes box keeps its design height of 321, which is taller than the 244 px page.
            this.txtNotes.Size = new System.Drawing.Size(240, 321);
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Size = new System.Drawing.Size(257, 25);
            // Restores the design client size of 252×281; as in Landscape, this can raise one
            // nested Resize that takes the same branch.
            ClientSize = new System.Drawing.Size(252, 281);
        }
    }
}
