/*
 * Shows the rows of the EncryptInfo table from the database that Global.GetCDBFileName names, and
 * opens the program's other windows from the menu. Load builds the shared Global.ListViewShowHead
 * from Options.xml, and FillListView then rebuilds the columns and rows from it. That rebuild also
 * runs on every Activated and when New, frmDecrypt or frmOptions closes. NewFileNames follows the
 * list row by row, so Decrypt and Delete can turn a selected index into the encrypted file's path.
 * Encrypt goes from MyOpenDialog, through its OpenMe event, to New.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using InTheHand.AdoceNet;

namespace CaldeFen
{
	/// <summary>
	/// The main window: the list of the encrypted files, and the menu that opens the parts of the
	/// program.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The columns of EncryptInfo that the list can show, in the order frmOptions.FillArrayList
		/// adds them: field (also the Options.xml element that switches it on), header, and the
		/// SortBy text that names it. The first is always shown.
		/// </summary>
		private static readonly string[,] Columns =
		{
			{ "OldName", "Original", "Original File Name" },
			{ "NewName", "Encrypted", "Encrypted File Name" },
			{ "FileSize", "Size", "Size" },
			{ "KeySize", "Key Length", "Key Length" },
			{ "OldFileCreatTime", "Original Create", "Original File Create Time" },
			{ "OldFileModifyTime", "Original Modified", "Original File Modified Time" },
			{ "NewFileCreatTime", "Encrypted Create", "Encrypted File Create Time" },
			{ "NewFileModifyTime", "Encrypted Modified", "Encrypted File Modified Time" },
			{ "OldFileName", "Original Whole Name", "Original File Whole Name" },
			{ "NewFileName", "Encrypted Whole Name", "Encrypted File Whole Name" }
		};
		/// <summary>
		/// Index i holds the NewFileName of list row i; both are filled in the same loop and
		/// cleared together, so an index stays valid only until the next FillListView.
		/// </summary>
		private ArrayList NewFileNames = new ArrayList();

		private System.Windows.Forms.ListView lvShow;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuEncrypt;
		private System.Windows.Forms.MenuItem menuDecrypt;
		private System.Windows.Forms.MenuItem menuDelete;
		private System.Windows.Forms.MenuItem menuPersonal;
		private System.Windows.Forms.MenuItem menuTools;
		private System.Windows.Forms.MenuItem menuFileExplorer;
		private System.Windows.Forms.MenuItem menuOptions;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuAbout;

		public frmMain()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lvShow = new System.Windows.Forms.ListView();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuEncrypt = new System.Windows.Forms.MenuItem();
			this.menuDecrypt = new System.Windows.Forms.MenuItem();
			this.menuDelete = new System.Windows.Forms.MenuItem();
			this.menuPersonal = new System.Windows.Forms.MenuItem();
			this.menuTools = new System.Windows.Forms.MenuItem();
			this.menuFileExplorer = new System.Windows.Forms.MenuItem();
			this.menuOptions = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			//
			// lvShow
			//
			this.lvShow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvShow.FullRowSelect = true;
			this.lvShow.View = System.Windows.Forms.View.Details;
			//
			// mainMenu1
			//
			this.mainMenu1.MenuItems.Add(this.menuFile);
			this.mainMenu1.MenuItems.Add(this.menuPersonal);
			this.mainMenu1.MenuItems.Add(this.menuTools);
			this.mainMenu1.MenuItems.Add(this.menuHelp);
			//
			// menuFile
			//
			this.menuFile.MenuItems.Add(this.menuEncrypt);
			this.menuFile.MenuItems.Add(this.menuDecrypt);
			this.menuFile.MenuItems.Add(this.menuDelete);
			this.menuFile.Text = "File";
			this.menuFile.Popup += new System.EventHandler(this.menuFile_Popup);
			//
			// menuEncrypt
			//
			this.menuEncrypt.Text = "Encrypt";
			this.menuEncrypt.Click += new System.EventHandler(this.menuEncrypt_Click);
			//
			// menuDecrypt
			//
			this.menuDecrypt.Text = "Decrypt";
			this.menuDecrypt.Click += new System.EventHandler(this.menuDecrypt_Click);
			//
			// menuDelete
			//
			this.menuDelete.Text = "Delete";
			this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
			//
			// menuPersonal
			//
			foreach (string category in new string[] { "Accounts", "Birthdays", "Contacts", "Credit Cards", "Driver Licenses", "Emergency Numbers", "Events", "Health Insurance", "Insurance Policy", "Memberships", "Passwords" })
				this.menuPersonal.MenuItems.Add(new System.Windows.Forms.MenuItem(category, new System.EventHandler(this.menuCategory_Click)));
			this.menuPersonal.Text = "Personal Information";
			//
			// menuTools
			//
			this.menuTools.MenuItems.Add(this.menuFileExplorer);
			this.menuTools.MenuItems.Add(this.menuOptions);
			this.menuTools.Text = "Tools";
			//
			// menuFileExplorer
			//
			this.menuFileExplorer.Text = "File Explorer";
			this.menuFileExplorer.Click += new System.EventHandler(this.menuFileExplorer_Click);
			//
			// menuOptions
			//
			this.menuOptions.Text = "Options";
			this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);
			//
			// menuHelp
			//
			this.menuHelp.MenuItems.Add(this.menuAbout);
			this.menuHelp.Text = "Help";
			//
			// menuAbout
			//
			this.menuAbout.Text = "About";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			//
			// frmMain
			//
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lvShow);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.Text = "Encrypted Files";
			this.Activated += new System.EventHandler(this.frmMain_Activated);
			this.Load += new System.EventHandler(this.frmMain_Load);
		}
		#endregion

		/// <summary>Fills Global.ListViewShowHead from Options.xml, as frmOptions.FillArrayList fills it from its check boxes.</summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// Global.ListViewShowHead is static and shared, so it is emptied first, or the columns
			// would be added twice.
			Global.ListViewShowHead.Clear();
			for (int i = 0; i < Columns.GetLength(0); i++)
			{
				// Column 0 (OldName) is added whatever the settings say; any other column needs
				// its element to read exactly "True", and any other value leaves it out.
				if (i > 0 && Global.GetSetting(Global.GetXMLFileName(), Columns[i, 0]) != "True") continue;
				ListViewHead theItem = new ListViewHead();
				theItem.dbName = Columns[i, 0];
				theItem.userName = Columns[i, 1];
				theItem.UpDown = "asc";
				Global.ListViewShowHead.Add(theItem);
			}
			// This must run after the heads are built, because FillListView takes its columns from
			// Global.ListViewShowHead.
			FillListView();
		}

		/// <summary>The list is made again whenever the window comes back, after Options, New or frmDecrypt; here their close raises it.</summary>
		private void frmMain_Activated(object sender, System.EventArgs e)
		{
			FillListView();
		}

		/// <summary>The EncryptInfo rows, one column per Global.ListViewShowHead entry, sorted by the SortBy option.</summary>
		private void FillListView()
		{
			// OldName is the fallback when SortBy matches no third-column text; for example,
			// "Size" gives FileSize. Only field names from Columns can reach the order by clause.
			string strOrderBy = "OldName";
			string sortBy = Global.GetSetting(Global.GetXMLFileName(), "SortBy");
			for (int i = 0; i < Columns.GetLength(0); i++)
				if (Columns[i, 2] == sortBy) strOrderBy = Columns[i, 0];

			// ListView.Clear removes the columns as well as the items, so the columns are added
			// again below on every fill.
			lvShow.Clear();
			NewFileNames.Clear();
			foreach (ListViewHead head in Global.ListViewShowHead)
				lvShow.Columns.Add(head.userName, lvShow.Width / 3, System.Windows.Forms.HorizontalAlignment.Left);
			// With no heads there is no field for the item text, so the query is skipped and the
			// list stays empty.
			if (Global.ListViewShowHead.Count == 0) return;
			using (Recordset rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(), "select * from EncryptInfo order by " + strOrderBy))
			{
				while (!rs.EOF)
				{
					// The first head's field gives the item text and the others give the
					// sub-items. NewFileName is recorded even when its column is hidden, and a
					// DBNull field shows as an empty string.
					ListViewItem lvw = new ListViewItem(rs.Fields[((ListViewHead)Global.ListViewShowHead[0]).dbName].Value.ToString());
					NewFileNames.Add(rs.Fields["NewFileName"].Value.ToString());
					for (int i = 1; i < Global.ListViewShowHead.Count; i++)
						lvw.SubItems.Add(rs.Fields[((ListViewHead)Global.ListViewShowHead[i]).dbName].Value.ToString());
					lvShow.Items.Add(lvw);
					rs.MoveNext();
				}
				rs.Close();
			}
		}

		private void menuFile_Popup(object sender, System.EventArgs e)
		{
			// Decrypt and Delete need a selected row.
			menuDecrypt.Enabled = menuDelete.Enabled = lvShow.SelectedIndices.Count > 0;
		}

		/// <summary>
		/// The dialog is shown modeless, and the chosen file is handled only when it raises OpenMe.
		/// </summary>
		private void menuEncrypt_Click(object sender, System.EventArgs e)
		{
			MyOpenDialog temp = new MyOpenDialog();
			temp.OpenMe += new EventHandler(this.MyOpenDialog_OpenMe);
			temp.Show();
		}

		/// <summary>MyOpenDialog leaves the chosen path in Global.OpenDilogFileName.</summary>
		private void MyOpenDialog_OpenMe(object sender, System.EventArgs e)
		{
			// An empty path means nothing was chosen, so New is not opened.
			if (Global.OpenDilogFileName == "") return;
			New temp = new New(Global.OpenDilogFileName);
			// When New closes, the list is refreshed so that the new encrypted file appears.
			temp.Closed += new EventHandler(this.frmMain_Activated);
			temp.Show();
		}

		private void menuDecrypt_Click(object sender, System.EventArgs e)
		{
			// Popup already disables this item when no row is selected; the check still keeps
			// NewFileNames from being indexed with nothing selected.
			if (lvShow.SelectedIndices.Count == 0) return;
			// Only the first selected row is used. Its position in NewFileNames matches because
			// the list is never re-sorted after filling.
			frmDecrypt temp = new frmDecrypt((string)NewFileNames[lvShow.SelectedIndices[0]]);
			temp.Closed += new EventHandler(this.frmMain_Activated);
			temp.Show();
		}

		private void menuDelete_Click(object sender, System.EventArgs e)
		{
			if (lvShow.SelectedIndices.Count == 0) return;
			string fileName = (string)NewFileNames[lvShow.SelectedIndices[0]];
			// The question is asked only when EncryptCheckDelete is "True"; otherwise the file is
			// deleted without asking.
			if (Global.GetSetting(Global.GetXMLFileName(), "EncryptCheckDelete") == "True"
				&& MessageBox.Show("Are you sure you want to delete this encrypted file?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				return;
			// The first EncryptInfo row whose NewFileName matches is removed. If no row matches,
			// nothing is deleted from the table.
			using (Recordset rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(), "select * from EncryptInfo"))
			{
				while (!rs.EOF && rs.Fields["NewFileName"].Value.ToString() != fileName) rs.MoveNext();
				if (!rs.EOF) rs.Delete();
				rs.Close();
			}
			// A file that is already gone still has its record removed, and the refresh brings
			// NewFileNames back in step with the list.
			if (File.Exists(fileName)) File.Delete(fileName);
			FillListView();
		}

		/// <summary>Each category of the personal information opens behind the password.</summary>
		private void menuCategory_Click(object sender, System.EventArgs e)
		{
			// The clicked item's text names the category, for example "Credit Cards", and Login
			// gets it as is.
			Login temp = new Login(((MenuItem)sender).Text);
			temp.Show();
		}

		private void menuFileExplorer_Click(object sender, System.EventArgs e)
		{
			FileExplorer temp = new FileExplorer();
			temp.Show();
		}

		private void menuOptions_Click(object sender, System.EventArgs e)
		{
			frmOptions	temp	=	new frmOptions();
			temp.Closed += new EventHandler(this.frmMain_Activated);
			temp.Show();
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			// Each GetRegistration call decrypts reg.dtx again. A registered copy shows Register1
			// with the owner and code; otherwise Register gets the days left as text, and the
			// first call writes FirstStart.
			if (Program.GetRegistration("Registered") == "True")
				new Register1(Program.GetRegistration("OwerName"), Program.GetRegistration("Code")).Show();
			else
				new Register(Program.TrialDaysLeft().ToString()).Show();
		}
	}
}
