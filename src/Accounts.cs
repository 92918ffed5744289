/*
 * Shows the records of one category in a list view, read from a local database file. A category
 * switcher, a prefix search box, letter-group buttons and clickable column headers for sorting sit
 * above the list. The category name picks the table (with spaces removed) and the column set that
 * MakeInfoArrayList builds, and FillListView fills the rows while keeping the ID list in step with
 * them row for row. Search, letter buttons and sorting share strOriginalSQL, a query ending in
 * "order by ", with strOrderBy appended, so a filter and a sort combine. New, View, Modify and
 * Delete open a screen for the category, and the list reloads when that screen closes. On closing,
 * the working database file is encrypted and then deleted.
 */
using System;
using CaldeFen.AES;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;
using InTheHand.AdoceNet;
namespace CaldeFen
{
	/// <summary>
	/// Summary description for Accounts
	/// </summary>
	public class Accounts : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cmbNavigation;
		private System.Windows.Forms.TextBox txtFindBy;
		private System.Windows.Forms.Button btnAlphabe10;
		private System.Windows.Forms.Button btnAlphabe9;
		private System.Windows.Forms.Button btnAlphabe8;
		private System.Windows.Forms.Button btnAlphabe7;
		private System.Windows.Forms.Button btnAlphabe6;
		private System.Windows.Forms.Button btnAlphabe5;
		private System.Windows.Forms.Button btnAlphabe4;
		private System.Windows.Forms.Button btnAlphabe3;
		private System.Windows.Forms.Button btnAlphabe2;
		private System.Windows.Forms.Button btnAlphabe1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuEdit;
		private System.Windows.Forms.MenuItem menuItem1;		//New
		private System.Windows.Forms.MenuItem menuItem2;		//View
		private System.Windows.Forms.MenuItem menuItem3;		//Modify
		private System.Windows.Forms.MenuItem menuItem4;		//Delete
		private System.Windows.Forms.ListView lvShow;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuNew;
		private System.Windows.Forms.MenuItem menuView;
		private System.Windows.Forms.MenuItem menuModify;
		private System.Windows.Forms.MenuItem menuDelete;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbNew;
		private System.Windows.Forms.ToolBarButton tbView;
		private System.Windows.Forms.ToolBarButton tbEdit;
		private System.Windows.Forms.ToolBarButton tbDelete;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Current category name as shown in the navigation box, such as "Credit Cards". With
		/// spaces removed it is also the table name and the settings key.
		/// </summary>
		private string _FormName = "";
		/// <summary>
		/// Ordered column descriptors for the current category. Index 0 is the first list column
		/// and the field the letter buttons search. Each index matches the list view column of the
		/// same index, which lvShow_ColumnClick relies on.
		/// </summary>
		private ArrayList Info = new ArrayList();
		/// <summary>
		/// Query prefix that ends in "order by ", so that strOrderBy can be appended. It holds the
		/// active filter, set by the search box or the letter buttons.
		/// </summary>
		private string strOriginalSQL = "";
		/// <summary>
		/// Sort clause appended to strOriginalSQL: the category's default field from Options.xml,
		/// or "field asc" or "field desc" after a column click.
		/// </summary>
		private string strOrderBy = "";
		/// <summary>
		/// Field that the search box matches as a prefix, read from the same Options.xml setting as
		/// the default sort.
		/// </summary>
		private string strFindByWho = "";
		/// <summary>
		/// Record IDs as strings, in the same order as the rows of lvShow, so that ID[i] is the key
		/// of row i. Each refill goes through FillListView, which keeps the two aligned.
		/// </summary>
		private ArrayList ID = new ArrayList();
		/// <summary>
		/// Height of the list view, recorded on load and after each resize.
		/// </summary>
		private int OriginalHeight;
		[DllImport("coredll.dll")]
		private static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
		const int LVS_EX_GRADIENT = 0x20000000;
		/// <summary>
		/// LVM_FIRST (0x1000) plus 54, which gives 0x1036.
		/// </summary>
		const int LVM_SETEXTENDEDLISTVIEWSTYLE = 0x1000 + 54;
		[DllImport("coredll.dll")]
		public extern static IntPtr GetCapture();
		public Accounts(string FormName)
		{
			//
			// Required for Windows Form Designer support
			//
			_FormName = FormName;
			// The designer controls must exist before the gradient is set and the category text is
			// written into the combo box.
			InitializeComponent();
			SetGradient(lvShow);
			cmbNavigation.Text = _FormName;

			// A second image list and the toolbar are built here, after InitializeComponent, from
			// the same four resource images.
			imageList1 = new System.Windows.Forms.ImageList();
			this.tbNew = new System.Windows.Forms.ToolBarButton();
			this.tbView = new System.Windows.Forms.ToolBarButton();
			this.tbEdit = new System.Windows.Forms.ToolBarButton();
			this.tbDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Accounts));
			imageList1.Images.Add((Image)rm.GetObject("resource"));
			imageList1.Images.Add((Image)rm.GetObject("resource1"));
			imageList1.Images.Add((Image)rm.GetObject("resource2"));
			imageList1.Images.Add((Image)rm.GetObject("resource3"));
			imageList1.ImageSize = new System.Drawing.Size(16, 16);

			// Add the toolbar to the form.
			this.Controls.Add(this.toolBar1);

			// Attach buttons to the toolbar.
			if(this.toolBar1.Buttons.Count == 0)
			{
				// The toolbar was created a few lines above, so its button list is empty and all
				// four buttons are added. Their order is New, View, Edit, Delete.
				this.toolBar1.Buttons.Add(this.tbNew);
				this.toolBar1.Buttons.Add(this.tbView);
				this.toolBar1.Buttons.Add(this.tbEdit);
				this.toolBar1.Buttons.Add(this.tbDelete);
			}

			// Associate the image list control with this toolbar.
			this.toolBar1.ImageList = imageList1;

			// Set the button image index.
			this.tbNew.ImageIndex = 0;
			// Each image index matches the order in which the images were added to imageList1
			// above.
			this.tbView.ImageIndex = 1;
			this.tbEdit.ImageIndex = 2;
			this.tbDelete.ImageIndex = 3;

			// Add the ButtonClick event handler.
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// Resize switches between the portrait and landscape layouts.
			this.Resize += new EventHandler(this.Accounts_Resize);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Accounts));
	this.cmbNavigation = new System.Windows.Forms.ComboBox();
	this.txtFindBy = new System.Windows.Forms.TextBox();
	this.btnAlphabe10 = new System.Windows.Forms.Button();
	this.btnAlphabe9 = new System.Windows.Forms.Button();
	this.btnAlphabe8 = new System.Windows.Forms.Button();
	this.btnAlphabe7 = new System.Windows.Forms.Button();
	this.btnAlphabe6 = new System.Windows.Forms.Button();
	this.btnAlphabe5 = new System.Windows.Forms.Button();
	this.btnAlphabe4 = new System.Windows.Forms.Button();
	this.btnAlphabe3 = new System.Windows.Forms.Button();
	this.btnAlphabe2 = new System.Windows.Forms.Button();
	this.btnAlphabe1 = new System.Windows.Forms.Button();
	this.mainMenu1 = new System.Windows.Forms.MainMenu();
	this.menuEdit = new System.Windows.Forms.MenuItem();
	this.menuItem1 = new System.Windows.Forms.MenuItem();
	this.menuItem2 = new System.Windows.Forms.MenuItem();
	this.menuItem3 = new System.Windows.Forms.MenuItem();
	this.menuItem4 = new System.Windows.Forms.MenuItem();
	this.lvShow = new System.Windows.Forms.ListView();
	this.contextMenu1 = new System.Windows.Forms.ContextMenu();
	this.menuNew = new System.Windows.Forms.MenuItem();
	this.menuView = new System.Windows.Forms.MenuItem();
	this.menuModify = new System.Windows.Forms.MenuItem();
	this.menuDelete = new System.Windows.Forms.MenuItem();
	this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
	this.imageList = new System.Windows.Forms.ImageList();
	// 
	// cmbNavigation
	// 
	this.cmbNavigation.Items.Add("Accounts");
	this.cmbNavigation.Items.Add("Birthdays");
	this.cmbNavigation.Items.Add("Contacts");
	this.cmbNavigation.Items.Add("Credit Cards");
	this.cmbNavigation.Items.Add("Driver Licenses");
	this.cmbNavigation.Items.Add("Emergency Numbers");
	this.cmbNavigation.Items.Add("Events");
	this.cmbNavigation.Items.Add("Health Insurance");
	this.cmbNavigation.Items.Add("Insurance Policy");
	this.cmbNavigation.Items.Add("Memberships");
	this.cmbNavigation.Items.Add("Passwords");
	this.cmbNavigation.Location = new System.Drawing.Point(3, 2);
	this.cmbNavigation.Size = new System.Drawing.Size(141, 23);
	this.cmbNavigation.SelectedIndexChanged += new System.EventHandler(this.cmbNavigation_SelectedIndexChanged);
	// 
	// txtFindBy
	// 
	this.txtFindBy.Location = new System.Drawing.Point(146, 2);
	this.txtFindBy.Size = new System.Drawing.Size(86, 21);
	this.txtFindBy.Text = "Find By";
	this.txtFindBy.LostFocus += new System.EventHandler(this.txtFindBy_LostFocus);
	this.txtFindBy.GotFocus += new System.EventHandler(this.txtFindBy_GotFocus);
	this.txtFindBy.TextChanged += new System.EventHandler(this.txtFindBy_TextChanged);
	// 
	// btnAlphabe10
	// 
	this.btnAlphabe10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe10.Location = new System.Drawing.Point(-2, 25);
	this.btnAlphabe10.Size = new System.Drawing.Size(24, 16);
	this.btnAlphabe10.Text = "all";
	this.btnAlphabe10.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// btnAlphabe9
	// 
	this.btnAlphabe9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe9.Location = new System.Drawing.Point(217, 25);
	this.btnAlphabe9.Size = new System.Drawing.Size(25, 16);
	this.btnAlphabe9.Text = "xyz";
	this.btnAlphabe9.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// btnAlphabe8
	// 
	this.btnAlphabe8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe8.Location = new System.Drawing.Point(192, 25);
	this.btnAlphabe8.Size = new System.Drawing.Size(26, 16);
	this.btnAlphabe8.Text = "uvw";
	this.btnAlphabe8.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// btnAlphabe7
	// 
	this.btnAlphabe7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe7.Location = new System.Drawing.Point(169, 25);
	this.btnAlphabe7.Size = new System.Drawing.Size(24, 16);
	this.btnAlphabe7.Text = "rst";
	this.btnAlphabe7.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// btnAlphabe6
	// 
	this.btnAlphabe6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe6.Location = new System.Drawing.Point(142, 25);
	this.btnAlphabe6.Size = new System.Drawing.Size(28, 16);
	this.btnAlphabe6.Text = "opq";
	this.btnAlphabe6.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// btnAlphabe5
	// 
	this.btnAlphabe5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe5.Location = new System.Drawing.Point(119, 25);
	this.btnAlphabe5.Size = new System.Drawing.Size(24, 16);
	this.btnAlphabe5.Text = "lmn";
	this.btnAlphabe5.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// btnAlphabe4
	// 
	this.btnAlphabe4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe4.Location = new System.Drawing.Point(96, 25);
	this.btnAlphabe4.Size = new System.Drawing.Size(24, 16);
	this.btnAlphabe4.Text = "ijk";
	this.btnAlphabe4.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// btnAlphabe3
	// 
	this.btnAlphabe3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe3.Location = new System.Drawing.Point(71, 25);
	this.btnAlphabe3.Size = new System.Drawing.Size(26, 16);
	this.btnAlphabe3.Text = "fgh";
	this.btnAlphabe3.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// btnAlphabe2
	// 
	this.btnAlphabe2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe2.Location = new System.Drawing.Point(46, 25);
	this.btnAlphabe2.Size = new System.Drawing.Size(26, 16);
	this.btnAlphabe2.Text = "cde";
	this.btnAlphabe2.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// btnAlphabe1
	// 
	this.btnAlphabe1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
	this.btnAlphabe1.Location = new System.Drawing.Point(21, 25);
	this.btnAlphabe1.Size = new System.Drawing.Size(26, 16);
	this.btnAlphabe1.Text = "#ab";
	this.btnAlphabe1.Click += new System.EventHandler(this.btnAlphabe_Click);
	// 
	// mainMenu1
	// 
	this.mainMenu1.MenuItems.Add(this.menuEdit);
	// 
	// menuEdit
	// 
	this.menuEdit.MenuItems.Add(this.menuItem1);
	this.menuEdit.MenuItems.Add(this.menuItem2);
	this.menuEdit.MenuItems.Add(this.menuItem3);
	this.menuEdit.MenuItems.Add(this.menuItem4);
	this.menuEdit.Text = "Edit";
	this.menuEdit.Popup += new System.EventHandler(this.menuEdit_Popup);
	this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
	// 
	// menuItem1
	// 
	this.menuItem1.Text = "New";
	this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
	// 
	// menuItem2
	// 
	this.menuItem2.Text = "View";
	this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
	// 
	// menuItem3
	// 
	this.menuItem3.Text = "Modify";
	this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
	// 
	// menuItem4
	// 
	this.menuItem4.Text = "Delete";
	this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
	// 
	// lvShow
	// 
	this.lvShow.ContextMenu = this.contextMenu1;
	this.lvShow.Location = new System.Drawing.Point(0, 42);
	this.lvShow.Size = new System.Drawing.Size(240, 227);
	this.lvShow.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvShow_ColumnClick);
	// 
	// contextMenu1
	// 
	this.contextMenu1.MenuItems.Add(this.menuNew);
	this.contextMenu1.MenuItems.Add(this.menuView);
	this.contextMenu1.MenuItems.Add(this.menuModify);
	this.contextMenu1.MenuItems.Add(this.menuDelete);
	this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
	// 
	// menuNew
	// 
	this.menuNew.Text = "New";
	this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
	// 
	// menuView
	// 
	this.menuView.Text = "View";
	this.menuView.Click += new System.EventHandler(this.menuView_Click);
	// 
	// menuModify
	// 
	this.menuModify.Text = "Modify";
	this.menuModify.Click += new System.EventHandler(this.menuModify_Click);
	// 
	// menuDelete
	// 
	this.menuDelete.Text = "Delete";
	this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
	// 
	// inputPanel1
	// 
	this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
	// 
	// imageList
	// 
	this.imageList.Images.Add((System.Drawing.Image)(resources.GetObject("resource")));
	this.imageList.Images.Add((System.Drawing.Image)(resources.GetObject("resource1")));
	this.imageList.Images.Add((System.Drawing.Image)(resources.GetObject("resource2")));
	this.imageList.Images.Add((System.Drawing.Image)(resources.GetObject("resource3")));
	this.imageList.ImageSize = new System.Drawing.Size(16, 16);
	// 
	// Accounts
	// 
	this.Controls.Add(this.lvShow);
	this.Controls.Add(this.btnAlphabe10);
	this.Controls.Add(this.btnAlphabe9);
	this.Controls.Add(this.btnAlphabe8);
	this.Controls.Add(this.btnAlphabe7);
	this.Controls.Add(this.btnAlphabe6);
	this.Controls.Add(this.btnAlphabe5);
	this.Controls.Add(this.btnAlphabe4);
	this.Controls.Add(this.btnAlphabe3);
	this.Controls.Add(this.btnAlphabe2);
	this.Controls.Add(this.btnAlphabe1);
	this.Controls.Add(this.txtFindBy);
	this.Controls.Add(this.cmbNavigation);
	this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
	this.Menu = this.mainMenu1;
	this.MinimizeBox = false;
	this.Text = "Pocket SafeHold";
	this.Closing += new System.ComponentModel.CancelEventHandler(this.Accounts_Closing);
	this.GotFocus += new System.EventHandler(this.Accounts_GotFocus);
	this.Load += new System.EventHandler(this.Accounts_Load);
		}
		#endregion


		/// <summary>
		/// Gets the native window handle by briefly capturing the mouse on the list view and asking
		/// the system which window holds the capture. That handle is then sent the extended-style
		/// message that turns on the gradient background.
		/// </summary>
		private void SetGradient(ListView listView)
		{
			// While capture is set, GetCapture returns the list view's window.
			listView.Capture = true;

			IntPtr hWnd = GetCapture();
			SendMessage(hWnd, LVM_SETEXTENDEDLISTVIEWSTYLE, 0, LVS_EX_GRADIENT);
			// Releases the capture at once so that the list view does not keep grabbing taps.
			listView.Capture = false;
			listView.Refresh();
		}

		/// <summary>
		/// Also called again by cmbNavigation_SelectedIndexChanged to rebuild everything for a
		/// newly chosen category. The order is settings, then columns, then rows, and FillListView
		/// needs Info filled first.
		/// </summary>
		private void Accounts_Load(object sender, System.EventArgs e)
		{
			OriginalHeight = this.lvShow.Height;
			// The setting is keyed by the category without spaces, for example "Credit Cards"
			// becomes "CreditCards". Its value, also stripped of spaces, serves as both the search
			// field and the default sort field.
			strFindByWho = strOrderBy = Global.GetSetting(Global.GetAppPath()+"\\Options.xml",_FormName.Replace(" ", "")).Replace(" ","");
			MakeInfoArrayList(ref Info, _FormName);
			MakeListViewHead(ref lvShow, Info);
			FillListView(ref lvShow, Info, "select * from "+_FormName.Replace(" ","")+" order by "+strOrderBy,ref ID);
			// Resets the shared prefix to an unfiltered query, dropping any earlier filter.
			strOriginalSQL = "select * from "+_FormName.Replace(" ","")+" order by ";
			// If this changes the box text, TextChanged fires. It runs the query again with an
			// empty prefix and sets strOriginalSQL to a "like '%'" filter, which matches every
			// non-null value.
			txtFindBy.Text = "Find By "+strFindByWho;
		}

		private void cmbNavigation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Switching category reuses this same form. Load rebuilds the columns, the settings
			// and the rows for the new table.
			_FormName = cmbNavigation.Text = (string)cmbNavigation.SelectedItem;
			Accounts_Load(null,null);
		}


		private void Accounts_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//---------------Encrypt and delete the temp file-------------------------
			inputPanel1.EnabledChanged -= new System.EventHandler(this.inputPanel1_EnabledChanged);
			// Copies the working database PIM.tmp into the encrypted file pim.dtx, then removes
			// PIM.tmp. Any exception is swallowed, so the form closes even if this step fails.
			try
			{
				FileStream fsdb = File.OpenRead(Global.GetAppPath() + "\\PIM.tmp");
				long dbLength = fsdb.Length;
				fsdb.Close();
				EncodeAndDecodeFile EAD = new EncodeAndDecodeFile(Global.GetAppPath() + "\\PIM.tmp", Global.GetAppPath() + "\\pim.dtx", "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256);
				EAD.EncryptEx(1024);
				if (File.Exists(Global.GetAppPath() + "\\PIM.tmp") == true) File.Delete(Global.GetAppPath() + "\\PIM.tmp");
			}
			catch (Exception)
			{
			}
		}



		/// <summary>
		/// Columns 0 to 2 each get a third of the list width, so 80 pixels on a 240-wide list.
		/// Later columns get width -2, which makes the list view size them to their header text.
		/// Clear also removes any columns from an earlier category.
		/// </summary>
		public void MakeListViewHead(ref ListView lv, ArrayList al)
		{
			lv.Clear();
			lv.View = System.Windows.Forms.View.Details;
			lv.FullRowSelect = true;
			lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			int i = 0;
			foreach (Object o in al)
			{
				if (i == 0 || i == 1 || i == 2)
				{
					lv.Columns.Add(((ListViewHead)o).userName, lv.Width / 3, System.Windows.Forms.HorizontalAlignment.Left);
				}
				else
					lv.Columns.Add(((ListViewHead)o).userName, -2, System.Windows.Forms.HorizontalAlignment.Left);
				i++;
			}
		}

		/// <summary>
		/// Runs SQL against PIM.tmp and adds one row per record. The text comes from the field of
		/// al[0], followed by a subitem for each later descriptor in order. The record's ID field
		/// is added to alID at the same time, so row i and alID[i] always refer to the same record.
		/// If al is empty, for example an unknown category, the method returns at once and the list
		/// and the IDs are left unchanged.
		/// </summary>
		public void FillListView(ref ListView lv, ArrayList al, String SQL, ref ArrayList alID)
		{
			if(al.Count == 0)
				return;

			lv.Items.Clear();
			alID.Clear();

			using(Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp",SQL))
			{
				while (!rs.EOF)
				{
					// Every field named in al must exist in the table, or the field lookup fails.
					ListViewItem lvw = new ListViewItem(rs.Fields[((ListViewHead)al[0]).dbName].Value.ToString());
					alID.Add(rs.Fields["ID"].Value.ToString());
					for (int i=1; i <al.Count; i++)
						lvw.SubItems.Add(rs.Fields[((ListViewHead)al[i]).dbName].Value.ToString());
					lv.Items.Add(lvw);
					rs.MoveNext();
				}
				rs.Close();
			}
		}



		/// <summary>
		/// Builds the ordered column list for category fn. Each entry pairs a database field name
		/// with a header caption, and every column starts with sort direction "asc". A category not
		/// named here leaves the list empty.
		/// </summary>
		private void MakeInfoArrayList(ref ArrayList al, String fn)
		{
			al.Clear();

			ListViewHead lvh = new ListViewHead();
			// Sets the default direction once, and each entry added below carries it.
			lvh.UpDown = "asc";

			switch (fn)
			{
				case "Accounts":
					// The same lvh is reassigned and added again for each column. The lines keep
					// the three steps in order: set dbName, set userName, then Add.
					lvh.dbName = "Bank";
					lvh.userName = "Bank";
					al.Add(lvh);
					lvh.dbName = "Type";
					lvh.userName = "Type";
					al.Add(lvh);
					lvh.dbName = "Owner";
					lvh.userName = "Owner";
					al.Add(lvh);
					lvh.dbName = "AccountNumber";
					lvh.userName = "Account Number";
					al.Add(lvh);
					lvh.dbName = "PinNumber";
					lvh.userName = "Pin Number";
					al.Add(lvh);
					lvh.dbName = "Customerservice";
					lvh.userName = "Customer service";
					al.Add(lvh);
					break;
				case "Birthdays":
					lvh.dbName = "Name";
					lvh.userName = "Name";
					al.Add(lvh);
					lvh.dbName = "Birthday";
					lvh.userName = "Birthday";
					al.Add(lvh);
					lvh.dbName = "Giftidea";
					lvh.userName = "Gift idea";
					al.Add(lvh);
					break;
				case "Contacts":
					lvh.dbName = "Name";
					lvh.userName = "Name";
					al.Add(lvh);
					lvh.dbName = "Jobtitle";
					lvh.userName = "Job title";
					al.Add(lvh);
					lvh.dbName = "Department";
					lvh.userName = "Department";
					al.Add(lvh);
					lvh.dbName = "Company";
					lvh.userName = "Company";
					al.Add(lvh);
					lvh.dbName = "Worktel";
					lvh.userName = "Work tel";
					al.Add(lvh);
					lvh.dbName = "Workfax";
					lvh.userName = "Work fax";
					al.Add(lvh);
					lvh.dbName = "Workaddr";
					lvh.userName = "Work addr";
					al.Add(lvh);
					lvh.dbName = "Email";
					lvh.userName = "Email";
					al.Add(lvh);
					lvh.dbName = "Mobiletel";
					lvh.userName = "Mobile tel";
					al.Add(lvh);
					lvh.dbName = "Webpage";
					lvh.userName = "Web page";
					al.Add(lvh);
					lvh.dbName = "Officeloc";
					lvh.userName = "Office loc";
					al.Add(lvh);
					lvh.dbName = "Hometel";
					lvh.userName = "Home tel";
					al.Add(lvh);
					lvh.dbName = "Categories";
					lvh.userName = "Categories";
					al.Add(lvh);
					lvh.dbName = "Otheraddr";
					lvh.userName = "Other addr";
					al.Add(lvh);
					lvh.dbName = "Pager";
					lvh.userName = "Pager";
					al.Add(lvh);
					lvh.dbName = "Cartel";
					lvh.userName = "Car tel";
					al.Add(lvh);
					lvh.dbName = "Homefax";
					lvh.userName = "Home fax";
					al.Add(lvh);
					lvh.dbName = "Work2tel";
					lvh.userName = "Work2 tel";
					al.Add(lvh);
					lvh.dbName = "Home2tel";
					lvh.userName = "Home2 tel";
					al.Add(lvh);
					lvh.dbName = "Ratiotel";
					lvh.userName = "Ratiotel";
					al.Add(lvh);
					lvh.dbName = "Email2";
					lvh.userName = "Email2";
					al.Add(lvh);
					lvh.dbName = "Email3";
					lvh.userName = "Email3";
					al.Add(lvh);
					lvh.dbName = "Assistant";
					lvh.userName = "Assistant";
					al.Add(lvh);
					lvh.dbName = "Assistanttel";
					lvh.userName = "Assistant tel";
					al.Add(lvh);
					lvh.dbName = "Birthday";
					lvh.userName = "Birthday";
					al.Add(lvh);
					lvh.dbName = "Anniversary";
					lvh.userName = "Anniversary";
					al.Add(lvh);
					lvh.dbName = "Spouse";
					lvh.userName = "Spouse";
					al.Add(lvh);
					lvh.dbName = "Children";
					lvh.userName = "Children";
					al.Add(lvh);
					break;
				case "Credit Cards":
					lvh.dbName = "Ownername";
					lvh.userName = "Owner name";
					al.Add(lvh);
					lvh.dbName = "Cardnum";
					lvh.userName = "Card num";
					al.Add(lvh);
					lvh.dbName = "Type";
					lvh.userName = "Type";
					al.Add(lvh);
					lvh.dbName = "Bank";
					lvh.userName = "Bank";
					al.Add(lvh);
					lvh.dbName = "Validdate";
					lvh.userName = "Valid date";
					al.Add(lvh);
					lvh.dbName = "Servicephone";
					lvh.userName = "Service phone";
					al.Add(lvh);
					break;
				case "Driver Licenses":
					lvh.dbName = "Owner";
					lvh.userName = "Owner";
					al.Add(lvh);
					lvh.dbName = "License";
					lvh.userName = "License";
					al.Add(lvh);
					lvh.dbName = "State";
					lvh.userName = "State";
					al.Add(lvh);
					lvh.dbName = "Country";
					lvh.userName = "Country";
					al.Add(lvh);
					lvh.dbName = "Since";
					lvh.userName = "Since";
					al.Add(lvh);
					lvh.dbName = "Expireson";
					lvh.userName = "Expires on";
					al.Add(lvh);
					lvh.dbName = "Issuer";
					lvh.userName = "Issuer";
					al.Add(lvh);
					lvh.dbName = "Infophonenum";
					lvh.userName = "Info phonenum";
					al.Add(lvh);
					break;
				case "Emergency Numbers":
					lvh.dbName = "Name";
					lvh.userName = "Name";
					al.Add(lvh);
					lvh.dbName = "Phonenum";
					lvh.userName = "Phone num";
					al.Add(lvh);
					lvh.dbName = "Notes";
					lvh.userName = "Notes";
					al.Add(lvh);
					break;
				case "Events":
					lvh.dbName = "Description";
					lvh.userName = "Description";
					al.Add(lvh);
					lvh.dbName = "Begindate";
					lvh.userName = "Begindate";
					al.Add(lvh);
					lvh.dbName = "Enddate";
					lvh.userName = "Enddate";
					al.Add(lvh);
					lvh.dbName = "Location";
					lvh.userName = "Location";
					al.Add(lvh);
					lvh.dbName = "InfoPhonenum";
					lvh.userName = "Info phonenum";
					al.Add(lvh);
					break;
				case "Health Insurance":
					lvh.dbName = "Healthplan";
					lvh.userName = "Health plan";
					al.Add(lvh);
					lvh.dbName = "Infophone";
					lvh.userName = "Info phone";
					al.Add(lvh);
					lvh.dbName = "Membernum";
					lvh.userName = "Member num";
					al.Add(lvh);
					lvh.dbName = "MedicalGroup";
					lvh.userName = "Medical Group";
					al.Add(lvh);
					lvh.dbName = "PhoneGroup";
					lvh.userName = "Phone Group";
					al.Add(lvh);
					lvh.dbName = "Visitcopay";
					lvh.userName = "Visit co-pay";
					al.Add(lvh);
					lvh.dbName = "Drugscopay";
					lvh.userName = "Drugs co-pay";
					al.Add(lvh);
					lvh.dbName = "ERcppay";
					lvh.userName = "ER co-pay";
					al.Add(lvh);
					lvh.dbName = "Pharmacies";
					lvh.userName = "Pharmacies";
					al.Add(lvh);
					break;
				case "Insurance Policy":
					lvh.dbName = "Insured";
					lvh.userName = "Insured";
					al.Add(lvh);
					lvh.dbName = "Type";
					lvh.userName = "Type";
					al.Add(lvh);
					lvh.dbName = "Policynum";
					lvh.userName = "Policy num";
					al.Add(lvh);
					lvh.dbName = "Agent";
					lvh.userName = "Agent";
					al.Add(lvh);
					lvh.dbName = "Agentphone";
					lvh.userName = "Agent phone";
					al.Add(lvh);
					lvh.dbName = "Valabilsince";
					lvh.userName = "Valabil since";
					al.Add(lvh);
					lvh.dbName = "Expireson";
					lvh.userName = "Expires on";
					al.Add(lvh);
					lvh.dbName = "Emergencynum";
					lvh.userName = "Emergency num";
					al.Add(lvh);
					lvh.dbName = "Deductible";
					lvh.userName = "Deductible";
					al.Add(lvh);
					lvh.dbName = "Totalcost";
					lvh.userName = "Total cost";
					al.Add(lvh);
					lvh.dbName = "Paymenttype";
					lvh.userName = "Payment type";
					al.Add(lvh);
					lvh.dbName = "Covered";
					lvh.userName = "Covered";
					al.Add(lvh);
					lvh.dbName = "NotCovered";
					lvh.userName = "Not Covered";
					al.Add(lvh);
					break;
				case "Memberships":
					lvh.dbName = "Owner";
					lvh.userName = "Owner";
					al.Add(lvh);
					lvh.dbName = "Organization";
					lvh.userName = "Organization";
					al.Add(lvh);
					lvh.dbName = "MemberID";
					lvh.userName = "Member ID";
					al.Add(lvh);
					lvh.dbName = "Membersince";
					lvh.userName = "Member since";
					al.Add(lvh);
					lvh.dbName = "Expireson";
					lvh.userName = "Expires on";
					al.Add(lvh);
					lvh.dbName = "Phonenum";
					lvh.userName = "Phone num";
					al.Add(lvh);
					lvh.dbName = "Fee";
					lvh.userName = "Fee";
					al.Add(lvh);
					break;
				case "Passwords":
					lvh.dbName = "Username";
					lvh.userName = "Username";
					al.Add(lvh);
					lvh.dbName = "Passsword";
					lvh.userName = "Password";
					al.Add(lvh);
					lvh.dbName = "Description";
					lvh.userName = "Description";
					al.Add(lvh);
					lvh.dbName = "Access";
					lvh.userName = "Access";
					al.Add(lvh);
					break;
			}
		}

		private void menuEdit_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Clears the placeholder so that typing starts empty and shows the soft keyboard. The
		/// cleared text fires TextChanged, which lists all records.
		/// </summary>
		private void txtFindBy_GotFocus(object sender, System.EventArgs e)
		{
			txtFindBy.Text = "";

			inputPanel1.Enabled = true;
		}

		private void txtFindBy_LostFocus(object sender, System.EventArgs e)
		{
			// Restores the placeholder. The change fires TextChanged, which sees the placeholder
			// and runs the query unfiltered.
			txtFindBy.Text = "Find By "+strFindByWho;
		}

		/// <summary>
		/// Treats the placeholder text as an empty search. Single quotes are doubled so that they
		/// stay inside the SQL string literal. For example, with search field Bank and input "O'B",
		/// the filter becomes "Bank like 'O''B%'". The prefix is also saved in strOriginalSQL, so a
		/// later column sort keeps the filter.
		/// </summary>
		private void txtFindBy_TextChanged(object sender, System.EventArgs e)
		{
			String sFindBy = "";
			if(txtFindBy.Text != "Find By "+strFindByWho)
				sFindBy = txtFindBy.Text.Replace("'", "''");
			String SQL = "select * from "+_FormName.Replace(" ","")+" where "+strFindByWho+" like '"+sFindBy+"%' order by "+strOrderBy;
			strOriginalSQL = "select * from "+_FormName.Replace(" ","")+" where "+strFindByWho+" like '"+sFindBy+"%' order by ";
			lvShow.Items.Clear();

			FillListView(ref lvShow, Info, SQL, ref ID);
		}

		/// <summary>
		/// Sorts by the clicked column using the direction it currently holds, then flips the
		/// stored direction for the next click. For example, the first click on column 0 of
		/// Accounts sorts by "Bank asc" and stores "desc", so the next click sorts by "Bank desc".
		/// </summary>
		private void lvShow_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			strOrderBy = ((ListViewHead)Info[e.Column]).dbName + " " + ((ListViewHead)Info[e.Column]).UpDown;
			lvShow.Items.Clear();
			FillListView(ref lvShow, Info, strOriginalSQL+strOrderBy,ref ID);
			int ii = e.Column;
			// A fresh descriptor with the flipped direction replaces Info[ii], and the other
			// columns keep their own directions.
			ListViewHead lvh = new ListViewHead();
			lvh.dbName = ((ListViewHead)Info[ii]).dbName;
			lvh.userName = ((ListViewHead)Info[ii]).userName;
			if(((ListViewHead)Info[ii]).UpDown == "asc")
			{
				lvh.UpDown = "desc";
				Info[ii] = lvh;
			}
			else
			{
				lvh.UpDown = "asc";
				Info[ii] = lvh;
			}
		}

		/// <summary>
		/// Filters on the first column's field by the letters on the tapped button, with "#"
		/// replaced by the ten digits. For example, "#ab" becomes "0123456789ab", which is 12
		/// characters and gives twelve "like" terms. "cde" gives three. The "all" button clears the
		/// search box instead, and its TextChanged handler then lists every record.
		/// </summary>
		private void btnAlphabe_Click(object sender, System.EventArgs e)
		{
			String strAlphabe = ((Button)sender).Text;
			strAlphabe=strAlphabe.Replace("#","0123456789");
			if(strAlphabe == "all")
			{
				txtFindBy.Text = "";
				return;
			}
			// This must come before strOriginalSQL is built below. Setting the text can raise
			// TextChanged, which overwrites strOriginalSQL with the search-box filter.
			txtFindBy.Text = "Find By "+strFindByWho;

			char[] letters = strAlphabe.ToCharArray();
			String char1 = null;
			foreach(Char ch in letters)
			{
				char1 += ch;
			}
			// Only two lengths reach here: 3 for the plain letter groups and 12 for the digit
			// group, so this test chooses between three terms and twelve.
			if(char1.Length > 3)
			{
				strOriginalSQL = "select * from "+_FormName.Replace(" ","")+" where "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(0, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(1, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(2, 1)+"%' "
					+"or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(3, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(4, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(5, 1)+"%' "
					+"or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(6, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(7, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(8, 1)+"%' "
					+"or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(9, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(10, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(11, 1)+"%' order by ";
			}
			else
			{
				strOriginalSQL = "select * from "+_FormName.Replace(" ","")+" where "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(0, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(1, 1)+"%' or "+((ListViewHead)Info[0]).dbName+" like '"+char1.Substring(2, 1)+"%' order by ";
			}
			String SQL = strOriginalSQL+strOrderBy;
			lvShow.Items.Clear();
			FillListView(ref lvShow, Info, SQL,ref ID);
		}

		/// <summary>
		/// Opens the New screen for the current category. It is not modal, so the reload is hooked
		/// to that screen's Closed event.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			switch (_FormName)
			{
				case "Accounts":
					AccountsNew an = new AccountsNew();
					an.Show();
					break;
				case "Birthdays":
					BirthdaysNew bn = new BirthdaysNew();
					bn.Show();
					break;
				case "Contacts":
					ContactsNew cn = new ContactsNew();
					cn.Show();
					break;
				case "Credit Cards":
					CreditCardsNew cc = new CreditCardsNew();
					cc.Show();
					break;
				case "Driver Licenses":
					DriverLicensesNew dln = new DriverLicensesNew();
					dln.Show();
					break;
				case "Emergency Numbers":
					EmergencyNumbersNew enn = new EmergencyNumbersNew();
					enn.Show();
					break;
				case "Events":
					EventsNew evn = new EventsNew();
					evn.Show();
					break;
				case "Health Insurance":
					HealthInsuranceNew hin = new HealthInsuranceNew();
					hin.Show();
					break;
				case "Insurance Policy":
					InsurancePolicyNew ipn = new InsurancePolicyNew();
					ipn.Show();
					break;
				case "Memberships":
					MembershipsNew mn = new MembershipsNew();
					mn.Show();
					break;
				case "Passwords":
					PasswordsNew pn = new PasswordsNew();
					pn.Show();
					break;
				default:
					break;
			}
			ReloadWhenShownScreenCloses();
		}

		/// <summary>
		/// Fills in any empty query part from the defaults, then reloads the rows with the current
		/// filter and sort. It runs whenever the form gets focus and after a screen opened from
		/// here closes, so changes made on that screen appear in the list.
		/// </summary>
		private void Accounts_GotFocus(object sender, System.EventArgs e)
		{
			if(strFindByWho == "")
			{
				strFindByWho = Global.GetSetting(Global.GetAppPath()+"\\Options.xml",_FormName.Replace(" ","")).Replace(" ","");
			}
			if(strOriginalSQL == "")
			{
				strOriginalSQL = "select * from "+_FormName.Replace(" ","")+" order by ";
			}
			if(strOrderBy == "")
			{
				strOrderBy = Global.GetSetting(Global.GetAppPath()+"\\Options.xml",_FormName.Replace(" ","")).Replace(" ","");
			}
			lvShow.Items.Clear();
			FillListView(ref lvShow, Info, strOriginalSQL+strOrderBy, ref ID);
		}

		/// <summary>
		/// On the device, closing a screen that the list opened gives the focus back to the list,
		/// which reloads in Accounts_GotFocus; here the close of the screen just shown raises it
		/// while the list is still open.
		/// </summary>
		private void ReloadWhenShownScreenCloses()
		{
			// Takes the newest open form as the screen just shown. If nothing new was opened, that
			// form may be this list, and then no reload is hooked.
			Form screen = Application.OpenForms[Application.OpenForms.Count - 1];
			// The IsDisposed check skips the reload if this list has already closed by the time
			// the other screen closes.
			if(screen != this) screen.Closed += delegate { if(!IsDisposed) Accounts_GotFocus(this, EventArgs.Empty); };
		}

		/// <summary>
		/// Opens the Modify screen for the first selected row. The row index maps to the record key
		/// through the ID list that FillListView built alongside the rows.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			if(lvShow.SelectedIndices.Count > 0)
			{
				int i = lvShow.SelectedIndices[0];
				switch (_FormName)
				{
					case "Accounts":
						AccountsEdit ae = new AccountsEdit((string)ID[i]);
						ae.Show();
						break;
					case "Birthdays":
						BirthdaysEdit be = new BirthdaysEdit((string)ID[i]);
						be.Show();
						break;
					case "Contacts":
						ContactsEdit ce = new ContactsEdit((string)ID[i]);
						ce.Show();
						break;
					case "Credit Cards":
						CreditCardsEdit cc = new CreditCardsEdit((string)ID[i]);
						cc.Show();
						break;
					case "Driver Licenses":
						DriverLicensesEdit dle = new DriverLicensesEdit((string)ID[i]);
						dle.Show();
						break;
					case "Emergency Numbers":
						EmergencyNumbersEdit ene = new EmergencyNumbersEdit((string)ID[i]);
						ene.Show();
						break;
					case "Events":
						EventsEdit eve = new EventsEdit((string)ID[i]);
						eve.Show();
						break;
					case "Health Insurance":
						HealthInsuranceEdit hie = new HealthInsuranceEdit((string)ID[i]);
						hie.Show();
						break;
					case "Insurance Policy":
						InsurancePolicyEdit ipe = new InsurancePolicyEdit((string)ID[i]);
						ipe.Show();
						break;
					case "Memberships":
						MembershipsEdit me = new MembershipsEdit((string)ID[i]);
						me.Show();
						break;
					case "Passwords":
						PasswordsEdit pe = new PasswordsEdit((string)ID[i]);
						pe.Show();
						break;
					default:
						break;
				}
			}
			ReloadWhenShownScreenCloses();
		}

		/// <summary>
		/// Opens the read-only View screen for the first selected row. The key is found the same
		/// way as in Modify.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			if(lvShow.SelectedIndices.Count > 0)
			{
				int i = lvShow.SelectedIndices[0];
				switch (_FormName)
				{
					case "Accounts":
						AccountsView av = new AccountsView((string)ID[i]);
						av.Show();
						break;
					case "Birthdays":
						BirthdaysView bv = new BirthdaysView((string)ID[i]);
						bv.Show();
						break;
					case "Contacts":
						ContactsView cv = new ContactsView((string)ID[i]);
						cv.Show();
						break;
					case "Credit Cards":
						CreditCardsView ccv = new CreditCardsView((string)ID[i]);
						ccv.Show();
						break;
					case "Driver Licenses":
						DriverLicensesView dlv = new DriverLicensesView((string)ID[i]);
						dlv.Show();
						break;
					case "Emergency Numbers":
						EmergencyNumbersView env = new EmergencyNumbersView((string)ID[i]);
						env.Show();
						break;
					case "Events":
						EventsView eve = new EventsView((string)ID[i]);
						eve.Show();
						break;
					case "Health Insurance":
						HealthInsuranceView hiv = new HealthInsuranceView((string)ID[i]);
						hiv.Show();
						break;
					case "Insurance Policy":
						InsurancePolicyView ipv = new InsurancePolicyView((string)ID[i]);
						ipv.Show();
						break;
					case "Memberships":
						MembershipsView mv = new MembershipsView((string)ID[i]);
						mv.Show();
						break;
					case "Passwords":
						PasswordsView pv = new PasswordsView((string)ID[i]);
						pv.Show();
						break;
					default:
						break;
				}
			}
			ReloadWhenShownScreenCloses();
		}

		/// <summary>
		/// Deletes the record behind the last selected row, selected by its ID. If the Options.xml
		/// setting PIMCheckDelete is "True", it asks for confirmation first. After a delete the
		/// list reloads with the unfiltered query and the current sort, so any active filter is
		/// dropped. Any exception from reading the selection or from the database is swallowed, and
		/// the list stays as it was.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			try
			{
				int i = lvShow.SelectedIndices[lvShow.SelectedIndices.Count-1];
				String SQL = "select * from "+_FormName.Replace(" ","")+" where ID="+ID[i];
				if(lvShow.SelectedIndices.Count > 0)
				{
					if(Global.GetSetting(Global.GetAppPath()+"\\Options.xml","PIMCheckDelete") == "True")
					{
						if(MessageBox.Show("Are you sure you want to delete this record?","Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.Yes)
						{
							using(Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp",SQL))
							{
								rs.Delete();
								rs.Close();
							}
							FillListView(ref lvShow, Info, "select * from "+_FormName.Replace(" ","")+" order by "+strOrderBy,ref ID);
						}
					}
					else
					{
						using(Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp",SQL))
						{
							rs.Delete();
							rs.Close();
						}
						FillListView(ref lvShow, Info, "select * from "+_FormName.Replace(" ","")+" order by "+strOrderBy,ref ID);
					}
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// View, Modify and Delete need a selected row, so they are enabled only when one exists.
		/// New is always available.
		/// </summary>
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			if(lvShow.SelectedIndices.Count > 0)
			{
				menuItem2.Enabled = true;
				menuItem3.Enabled = true;
				menuItem4.Enabled = true;
			}
			else
			{
				menuItem2.Enabled = false;
				menuItem3.Enabled = false;
				menuItem4.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule as the Edit menu, applied to the list view's context menu.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			if(lvShow.SelectedIndices.Count > 0)
			{
				menuView.Enabled = true;
				menuModify.Enabled = true;
				menuDelete.Enabled = true;
			}
			else
			{
				menuView.Enabled = false;
				menuModify.Enabled = false;
				menuDelete.Enabled = false;
			}
		}

		/// <summary>
		/// The context menu and toolbar handlers forward to the Edit menu handlers, so each action
		/// has one implementation.
		/// </summary>
		private void menuNew_Click(object sender, System.EventArgs e)
		{
			menuItem1_Click(null, null);
		}

		private void menuView_Click(object sender, System.EventArgs e)
		{
			menuItem2_Click(null, null);
		}

		private void menuModify_Click(object sender, System.EventArgs e)
		{
			menuItem3_Click(null, null);
		}

		private void menuDelete_Click(object sender, System.EventArgs e)
		{
			menuItem4_Click(null, null);
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Evaluate the Button property to determine which button was clicked.
			if(e.Button == this.tbNew) {menuNew_Click(null, null);}
			if(e.Button == this.tbView) {menuView_Click(null, null);}
			// Edit goes straight to the Modify handler, while the other buttons go through the
			// context-menu handlers. All four end in the same Edit-menu code.
			if(e.Button == this.tbEdit) {menuItem3_Click(null, null);}
			if(e.Button == this.tbDelete) {menuDelete_Click(null, null);}
		}

		/// <summary>
		/// Fits the list into the screen area the soft keyboard leaves uncovered, below the
		/// letter-button row. With buttons at Top 25 and Height 16, that row ends at 41, so 43 is
		/// subtracted. For example, a visible desktop 200 high gives a list 157 high.
		/// </summary>
		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
			lvShow.Height = inputPanel1.VisibleDesktop.Height - (btnAlphabe1.Top + btnAlphabe1.Height + 2);
		}

		private void Accounts_Resize(object sender, System.EventArgs e)
		{
			lvShow.FullRowSelect = true;
			// Treats any screen wider than it is tall as landscape. The choice is recorded in
			// Global.LSM before the matching fixed layout is applied.
			if(Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
			{
				Global.LSM = true;
				Landscape();
			}
			else
			{
				Global.LSM = false;
				Portrait();
			}
			OriginalHeight = this.lvShow.Height;
		}

		/// <summary>
		/// Fixed pixel layout for a 320-wide screen. The ten letter buttons sit at a 32-pixel pitch
		/// from 0 to 320, each 33 wide so that neighbours overlap by one pixel.
		/// </summary>
		private void Landscape()
		{
			cmbNavigation.Location = new System.Drawing.Point(3,2);
			cmbNavigation.Size = new System.Drawing.Size(213, 23);
			txtFindBy.Location = new System.Drawing.Point(232,2);
			txtFindBy.Size = new System.Drawing.Size(86, 21);

			lvShow.Location = new System.Drawing.Point(0, 42);
			lvShow.Size = new System.Drawing.Size(320, 146);

			btnAlphabe10.Location = new System.Drawing.Point(0, 25);
			btnAlphabe10.Size = new System.Drawing.Size(33, 16);
			btnAlphabe9.Location = new System.Drawing.Point(288, 25);
			btnAlphabe9.Size = new System.Drawing.Size(32, 16);
			btnAlphabe8.Location = new System.Drawing.Point(256, 25);
			btnAlphabe8.Size = new System.Drawing.Size(33, 16);
			btnAlphabe7.Location = new System.Drawing.Point(224, 25);
			btnAlphabe7.Size = new System.Drawing.Size(33, 16);
			btnAlphabe6.Location = new System.Drawing.Point(192, 25);
			btnAlphabe6.Size = new System.Drawing.Size(33, 16);
			btnAlphabe5.Location = new System.Drawing.Point(160, 25);
			btnAlphabe5.Size = new System.Drawing.Size(33, 16);
			btnAlphabe4.Location = new System.Drawing.Point(128, 25);
			btnAlphabe4.Size = new System.Drawing.Size(33, 16);
			btnAlphabe3.Location = new System.Drawing.Point(96, 25);
			btnAlphabe3.Size = new System.Drawing.Size(33, 16);
			btnAlphabe2.Location = new System.Drawing.Point(64, 25);
			btnAlphabe2.Size = new System.Drawing.Size(33, 16);
			btnAlphabe1.Location = new System.Drawing.Point(32, 25);
			btnAlphabe1.Size = new System.Drawing.Size(33, 16);

			this.ClientSize = new System.Drawing.Size(442, 281);
		}

		/// <summary>
		/// Restores the same positions and sizes that InitializeComponent sets for a 240-wide
		/// portrait screen.
		/// </summary>
		private void Portrait()
		{
			cmbNavigation.Location = new System.Drawing.Point(3,2);
			cmbNavigation.Size = new System.Drawing.Size(141, 23);
			txtFindBy.Location = new System.Drawing.Point(146,2);
			txtFindBy.Size = new System.Drawing.Size(86, 21);

			btnAlphabe10.Location = new System.Drawing.Point(-2, 25);
			btnAlphabe10.Size = new System.Drawing.Size(24, 16);
			btnAlphabe9.Location = new System.Drawing.Point(217, 25);
			btnAlphabe9.Size = new System.Drawing.Size(25, 16);
			btnAlphabe8.Location = new System.Drawing.Point(192, 25);
			btnAlphabe8.Size = new System.Drawing.Size(26, 16);
			btnAlphabe7.Location = new System.Drawing.Point(169, 25);
			btnAlphabe7.Size = new System.Drawing.Size(24, 16);
			btnAlphabe6.Location = new System.Drawing.Point(142, 25);
			btnAlphabe6.Size = new System.Drawing.Size(28, 16);
			btnAlphabe5.Location = new System.Drawing.Point(119, 25);
			btnAlphabe5.Size = new System.Drawing.Size(24, 16);
			btnAlphabe4.Location = new System.Drawing.Point(96, 25);
			btnAlphabe4.Size = new System.Drawing.Size(24, 16);
			btnAlphabe3.Location = new System.Drawing.Point(71, 25);
			btnAlphabe3.Size = new System.Drawing.Size(26, 16);
			btnAlphabe2.Location = new System.Drawing.Point(46, 25);
			btnAlphabe2.Size = new System.Drawing.Size(26, 16);
			btnAlphabe1.Location = new System.Drawing.Point(21, 25);
			btnAlphabe1.Size = new System.Drawing.Size(26, 16);

			lvShow.Location = new System.Drawing.Point(0, 42);
			lvShow.Size = new System.Drawing.Size(240, 227);
		}
	}
}
