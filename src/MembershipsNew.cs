/*
 * A Windows CE form for entering one membership record: seven text boxes on a scrolling Details
 * panel plus a multi-line Notes box. When the form closes, the record is inserted into the
 * Memberships table, but only if any box holds text. Undo and redo use two stacks of field
 * snapshots. The form pushes the first snapshot on load; later ones are pushed when a box gains
 * focus or either Edit menu opens, and only if some text differs from the top snapshot. The
 * counters ic and im decide when redo history is dropped. On resize the layout switches between
 * portrait and landscape, and the tab control shrinks while the soft input panel is shown.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CaldeFen
{
	public class MembershipsNew : System.Windows.Forms.Form
	{
		/// <summary>
		/// Goes up by one for each snapshot pushed and down by one for each undo; redo leaves it
		/// unchanged.
		/// </summary>
		private int ic = 0;
		/// <summary>
		/// Set equal to ic after an undo. When a later snapshot pushes ic above it, the next menu
		/// popup empties the redo stack. Example: load gives ic 1; an edit gives ic 2; an undo
		/// makes both 1; a new edit makes ic 2 again, so 1 &lt; 2 and redo is cleared.
		/// </summary>
		private int im = 0;
		/// <summary>
		/// Tab control height that inputPanel2_EnabledChanged restores when the input panel hides;
		/// it is recorded on load and after every resize.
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
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel2;
		private System.Windows.Forms.TextBox txtInfophone;
		private System.Windows.Forms.TextBox txtIssuer;
		private System.Windows.Forms.TextBox txtExpireson;
		private System.Windows.Forms.TextBox txtSince;
		private System.Windows.Forms.TextBox txtState;
		private System.Windows.Forms.TextBox txtLicense;
		private System.Windows.Forms.TextBox txtOwner;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menupUndo;
		private System.Windows.Forms.MenuItem menupRedo;
		private System.Windows.Forms.MenuItem menupCut;
		private System.Windows.Forms.MenuItem menupCopy;
		private System.Windows.Forms.MenuItem menupPaste;
		private System.Windows.Forms.MenuItem menupClear;
		private System.Windows.Forms.MenuItem menupSelectAll;
		private System.Windows.Forms.MenuItem menuSelectAll;

		public MembershipsNew()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Hooked after InitializeComponent, so the portrait or landscape layout is reapplied
			// on every resize.
			this.Resize +=new EventHandler(MembershipsNew_Resize);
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
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtInfophone = new System.Windows.Forms.TextBox();
			this.txtIssuer = new System.Windows.Forms.TextBox();
			this.txtExpireson = new System.Windows.Forms.TextBox();
			this.txtSince = new System.Windows.Forms.TextBox();
			this.txtState = new System.Windows.Forms.TextBox();
			this.txtLicense = new System.Windows.Forms.TextBox();
			this.txtOwner = new System.Windows.Forms.TextBox();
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
			this.vScrollBar.Maximum = 130;
			this.vScrollBar.Size = new System.Drawing.Size(16, 252);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.label5);
			this.pnlDetails.Controls.Add(this.label6);
			this.pnlDetails.Controls.Add(this.label7);
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtInfophone);
			this.pnlDetails.Controls.Add(this.txtIssuer);
			this.pnlDetails.Controls.Add(this.txtExpireson);
			this.pnlDetails.Controls.Add(this.txtSince);
			this.pnlDetails.Controls.Add(this.txtState);
			this.pnlDetails.Controls.Add(this.txtLicense);
			this.pnlDetails.Controls.Add(this.txtOwner);
			this.pnlDetails.Size = new System.Drawing.Size(232, 736);
			this.pnlDetails.GotFocus += new System.EventHandler(this.pnlDetails_GotFocus);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(-2, 190);
			this.label5.Size = new System.Drawing.Size(73, 15);
			this.label5.Text = "Fee:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(0, 158);
			this.label6.Size = new System.Drawing.Size(73, 15);
			this.label6.Text = "Phone num:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(0, 128);
			this.label7.Size = new System.Drawing.Size(73, 15);
			this.label7.Text = "Expires on:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(0, 100);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.label8.Text = "Since:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(0, 72);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.label4.Text = "Member ID:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(0, 46);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.label2.Text = "Owner:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(0, 14);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.label1.Text = "Organization:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtInfophone
			// 
			this.txtInfophone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtInfophone.Location = new System.Drawing.Point(77, 186);
			this.txtInfophone.MaxLength = 255;
			this.txtInfophone.Size = new System.Drawing.Size(138, 20);
			this.txtInfophone.Text = "";
			this.txtInfophone.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtInfophone.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtInfophone.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// txtIssuer
			// 
			this.txtIssuer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtIssuer.Location = new System.Drawing.Point(77, 156);
			this.txtIssuer.MaxLength = 255;
			this.txtIssuer.Size = new System.Drawing.Size(138, 20);
			this.txtIssuer.Text = "";
			this.txtIssuer.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtIssuer.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtIssuer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// txtExpireson
			// 
			this.txtExpireson.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtExpireson.Location = new System.Drawing.Point(77, 127);
			this.txtExpireson.MaxLength = 255;
			this.txtExpireson.Size = new System.Drawing.Size(138, 20);
			this.txtExpireson.Text = "";
			this.txtExpireson.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtExpireson.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtExpireson.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// txtSince
			// 
			this.txtSince.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtSince.Location = new System.Drawing.Point(77, 98);
			this.txtSince.MaxLength = 255;
			this.txtSince.Size = new System.Drawing.Size(138, 20);
			this.txtSince.Text = "";
			this.txtSince.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtSince.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtSince.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// txtState
			// 
			this.txtState.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtState.Location = new System.Drawing.Point(77, 68);
			this.txtState.MaxLength = 255;
			this.txtState.Size = new System.Drawing.Size(138, 20);
			this.txtState.Text = "";
			this.txtState.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtState.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtState.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// txtLicense
			// 
			this.txtLicense.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtLicense.Location = new System.Drawing.Point(78, 11);
			this.txtLicense.MaxLength = 255;
			this.txtLicense.Size = new System.Drawing.Size(138, 20);
			this.txtLicense.Text = "";
			this.txtLicense.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtLicense.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtLicense.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			// 
			// txtOwner
			// 
			this.txtOwner.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtOwner.Location = new System.Drawing.Point(78, 39);
			this.txtOwner.MaxLength = 255;
			this.txtOwner.Size = new System.Drawing.Size(138, 20);
			this.txtOwner.Text = "";
			this.txtOwner.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtOwner.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtOwner.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtNotes.MaxLength = 255;
			this.txtNotes.Multiline = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(240, 256);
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
			// MembershipsNew
			// 
			this.ClientSize = new System.Drawing.Size(252, 281);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Text = "Member Ships";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MembershipsNew_Closing);
			this.Load += new System.EventHandler(this.frmNewRecord_Load);

			this.tabControl.ResumeLayout(false);
			this.tabDetails.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			this.tabNotes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			// The scroll value is the panel's upward offset. A value of 52 puts the panel top at
			// -52, moving the lower fields into view.
			pnlDetails.Top = -vScrollBar.Value;
		}
		private void ChangComponentsText()
		{

		}

		/// <summary>
		/// Copies all eight box texts and the scroll position into sp; the caller fills in
		/// tbfocused itself.
		/// </summary>
		private void setSnapshot(ref SnapShotDriverLicenes sp)
		{
			sp.Owner = txtOwner.Text;
			sp.License = txtLicense.Text;
			sp.State = txtState.Text;
			sp.Since = txtSince.Text;
			sp.Expireson = txtExpireson.Text;
			sp.Issuer = txtIssuer.Text;
			sp.Infophone = txtInfophone.Text;
			sp.Notes = txtNotes.Text;
			sp.ScrollValue = this.vScrollBar.Value;

		}
		private void getSnapshot(SnapShotDriverLicenes sp)
		{
			txtOwner.Text = sp.Owner;
			txtLicense.Text = sp.License;
			txtState.Text = sp.State;
			txtSince.Text = sp.Since;
			txtExpireson.Text = sp.Expireson;
			txtIssuer.Text = sp.Issuer;
			txtInfophone.Text = sp.Infophone;
			txtNotes.Text = sp.Notes;
			// Clamped because a snapshot taken in landscape (Maximum 230) may be restored in
			// portrait (Maximum 130), where 200 would become 130. Setting Value also moves the
			// panel through vScrollBar_ValueChanged.
			this.vScrollBar.Value = Math.Min(vScrollBar.Maximum, sp.ScrollValue);

		}
		/// <summary>
		/// Compares only the eight texts, not the scroll position or focused box, so scrolling
		/// alone never creates an undo step.
		/// </summary>
		private bool CompareSnapshot(SnapShotDriverLicenes sp)
		{
			if (txtOwner.Text != sp.Owner) 
			{
				return false;
			}
			if (txtLicense.Text != sp.License) 
			{
				return false;
			}
			if (txtState.Text != sp.State) 
			{
				return false;
			}
			if (txtSince.Text != sp.Since) 
			{
				return false;
			}
			if (txtExpireson.Text != sp.Expireson) 
			{
				return false;
			}
			if (txtIssuer.Text != sp.Issuer) 
			{
				return false;
			}
			if (txtInfophone.Text != sp.Infophone) 
			{
				return false;
			}
			if (txtNotes.Text != sp.Notes) 
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// True only when every box is exactly empty. A box holding only spaces counts as content,
		/// even though the save trims it.
		/// </summary>
		private bool IsEmptyRecord()
		{
			if (txtOwner.Text != "")
			{
				return false;
			}
			if (txtLicense.Text != "")
			{
				return false;
			}
			if (txtState.Text != "")
			{
				return false;
			}
			if (txtSince.Text != "")
			{
				return false;
			}
			if (txtExpireson.Text != "")
			{
				return false;
			}
			if (txtIssuer.Text != "")
			{
				return false;
			}
			if (txtInfophone.Text != "")
			{
				return false;
			}
			if (txtNotes.Text != "")
			{
				return false;
			}
			return true;
		}
		private void SaveRecordertoDB()
		{
			try
			{
				// Opens a recordset over the Memberships table in PIM.tmp beside the application
				// and appends a single row to it.
				using (InTheHand.AdoceNet.Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp","select * from Memberships"))
				{
					rs.AddNew();

					// The new ID is the largest existing ID, read from a query sorted descending,
					// plus one.
					rs.Fields["ID"].Value = dbaccess.QueryTheMaxID(Global.GetAppPath() + "\\PIM.tmp","select ID from Memberships order by ID desc") + 1;
					rs.Fields["Owner"].Value = this.txtOwner.Text.Trim();
					// The column mapping follows the labels placed beside each box, not the box
					// names: Organization comes from txtLicense, MemberID from txtState, Phonenum
					// from txtIssuer and Fee from txtInfophone.
					rs.Fields["Organization"].Value = this.txtLicense.Text.Trim();
					rs.Fields["MemberID"].Value = this.txtState.Text.Trim();
					rs.Fields["Membersince"].Value = this.txtSince.Text.Trim();
					rs.Fields["Expireson"].Value = this.txtExpireson.Text.Trim();
					rs.Fields["Phonenum"].Value = this.txtIssuer.Text.Trim();
					rs.Fields["Fee"].Value = this.txtInfophone.Text.Trim();
					rs.Fields["Notes"].Value = this.txtNotes.Text.Trim();
					rs.Update();
					rs.Close();
				}
			}
			catch(Exception)
			{
				// Any failure in opening, adding or updating ends up here. The Closing handler
				// does not cancel, so the form still closes and the entry is lost.
				MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
		}


		private void frmNewRecord_Load(object sender, System.EventArgs e)
		{
			OriginalHeight = this.tabControl.Height;

			this.menuUndo.Enabled = false;
			this.menuRedo.Enabled = false;
			this.menuCut.Enabled = false;
			this.menuCopy.Enabled = false;
			this.menuPaste.Enabled = false;
			this.menuClear.Enabled = false;
			this.menuSelectAll.Enabled = false;

			// The baseline snapshot of empty fields is the bottom of the undo stack. The popups
			// keep Undo disabled while it is the only entry, which menuUndo_Click relies on
			// because it peeks after popping.
			SnapShotDriverLicenes sp = new SnapShotDriverLicenes ();
			this.setSnapshot(ref sp);
			sp.tbfocused = this.txtOwner;
			stkUndo.Push(sp);
			ic ++;
		}
		private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Capitalises the first character: when a box holds exactly one character, it is
			// uppercased and the caret is placed after it. This also happens after deleting down
			// to one character, so "a" becomes "A".
			if (((TextBox)sender).Text.Length == 1)
			{
				char[] chText = ((TextBox)sender).Text.ToCharArray();
				((TextBox)sender).Text = Char.ToUpper(chText[0]).ToString();
				((TextBox)sender).SelectionStart = 1;
				((TextBox)sender).SelectionLength = 0;
			}
		}
		Stack stkUndo = new Stack();
		Stack stkRedo = new Stack();
		/// <summary>
		/// Last text box to gain focus. Cut, copy, paste, clear and select-all act on it, and popup
		/// snapshots record it as the focus to restore. It stays null until a box is first focused.
		/// </summary>
		private TextBox thisControl = null;

		private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode) 
			{ 
				case Keys.Up:
					// Steps by 26, the same as SmallChange, clamped to the scroll bar's range.
					// This handler serves both the form and the notes box.
					vScrollBar.Value = Math.Max(vScrollBar.Minimum, vScrollBar.Value - 26);
					break;
				case Keys.Down:
					vScrollBar.Value = Math.Min(vScrollBar.Maximum, vScrollBar.Value + 26);
					break;
				case Keys.Left:
					break;
				case Keys.Right:
					break;
				case Keys.Enter:
					// Enter closes the form, which saves through the Closing handler. This handler
					// is also wired to the notes box, where Enter starts a new line instead.
					if (sender != this.txtNotes) this.Close();
					break;
				default:
					break;
			} 
		}
		private void control_LoseFocus(object sender, System.EventArgs e)
		{
			inputPanel2.Enabled = false;
		}
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			
			// Undo needs more than the baseline entry; Redo needs anything on the redo stack.
			menuUndo.Enabled = (stkUndo.Count == 1) ? false : true;
			menuRedo.Enabled = (stkRedo.Count == 0) ? false : true;

			// Records unsaved typing first, so that an undo chosen from this menu steps back from
			// the text now shown.
			if (!CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek())) 
			{
				SnapShotDriverLicenes sp = new SnapShotDriverLicenes ();
				this.setSnapshot(ref sp);
				sp.tbfocused = thisControl;
				stkUndo.Push(sp);

				ic ++;
				menuUndo.Enabled = (stkUndo.Count == 1) ? false : true;
			}
			// A new snapshot since the last undo means the redo history no longer follows on from
			// the current text.
			if (im < ic)
			{
				while (stkRedo.Count != 0)
				{
					stkRedo.Pop();
				}
				menuRedo.Enabled = false;
			}

			// With no focused box, the clipboard items keep their previous state, which is
			// disabled from load.
			if (thisControl == null) return;

			if(thisControl.SelectionLength > 0)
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

		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			if (stkUndo.Count == 0)
			{
				return;
			}
			// The top of the undo stack always matches the fields on screen, so undo moves it to
			// redo and restores the entry beneath it.
			stkRedo.Push(stkUndo.Pop());
			SnapShotDriverLicenes sp = (SnapShotDriverLicenes)stkUndo.Peek();
			this.getSnapshot(sp);
			sp.tbfocused.Focus();
			if (sp.tbfocused == this.txtNotes) 
			{
				// Switches to the Notes tab when the restored focus is the notes box, and to
				// Details otherwise.
				tabControl.SelectedIndex = 1;
			}
			else
			{
				tabControl.SelectedIndex = 0;
			}
			ic --;
			im = ic;
		}

		private void menuRedo_Click(object sender, System.EventArgs e)
		{
			if (stkRedo.Count == 0) 
			{
				return;
			}
			// Restores the top redo entry, then moves it back onto the undo stack so it again
			// matches the screen. ic and im are left unchanged.
			SnapShotDriverLicenes sp = (SnapShotDriverLicenes)stkRedo.Peek();
			this.getSnapshot(sp);
			stkUndo.Push(stkRedo.Pop());
			sp.tbfocused.Focus();
			if (sp.tbfocused == this.txtNotes) 
			{
				tabControl.SelectedIndex = 1;
			}
			else
			{
				tabControl.SelectedIndex = 0;
			}

		}

		private void menuCut_Click(object sender, System.EventArgs e)
		{
			// Takes the selected text, puts it on the clipboard, then removes it from the box.
			string sTemp = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
			Clipboard.SetClipboardText(sTemp);
			thisControl.Text = thisControl.Text.Remove(thisControl.SelectionStart, thisControl.SelectionLength);
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			string sTemp = thisControl.Text.Substring(thisControl.SelectionStart, thisControl.SelectionLength);
			Clipboard.SetClipboardText(sTemp);
		}

		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			string sTemp = thisControl.Text;
			int start = thisControl.SelectionStart;
			string tstr = Clipboard.GetClipboardText();
			// Replaces the selection with the clipboard text. Example: "abcdef" with start 2 and
			// length 2, pasting "XY", gives "abXYef".
			sTemp = sTemp.Remove(start, thisControl.SelectionLength);
			sTemp = sTemp.Insert(start, tstr);
			thisControl.Text = sTemp;
		}

		private void menuClear_Click(object sender, System.EventArgs e)
		{
			// Empties the whole box, not only the selection.
			thisControl.Text = "";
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

		private void inputPanel2_EnabledChanged(object sender, System.EventArgs e)
		{
			if (inputPanel2.Enabled)
			{
				// While the input panel is up, the tab control fits the visible desktop; the
				// scroll bar is kept 20 shorter and the notes box 18 shorter.
				tabControl.Height = inputPanel2.VisibleDesktop.Height;
				vScrollBar.Height = inputPanel2.VisibleDesktop.Height - 20;
				txtNotes.Height = tabControl.Height - 18;
			}
			else
			{
				tabControl.Height = OriginalHeight;
				vScrollBar.Height = tabControl.Height - 20;
				txtNotes.Height = tabControl.Height - 18;

			}

		}

		private void control_GotFocus(object sender, System.EventArgs e)
		{
			// Shows the input panel and gives this box the context menu, which control_LostFocus
			// removes again, so only the focused box carries it.
			inputPanel2.Enabled = true;
			((TextBox)sender).ContextMenu = contextMenu1;
			thisControl = (TextBox)sender;
			// Snapshots taken on focus advance ic too, so the next popup clears the redo history.
			if (!CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek())) 
			{
				SnapShotDriverLicenes sp = new SnapShotDriverLicenes ();
				this.setSnapshot(ref sp);
				sp.tbfocused = (TextBox)sender;
				stkUndo.Push(sp);
				ic ++;
			}
			#region
			// Scrolls the focused box into view. In portrait, if its bottom lies below 170 on the
			// form, the panel moves so the bottom sits at 164. Example: txtInfophone (top 186,
			// height 20) with the panel at 0 gives 206 > 170, so the panel top becomes -42 and the
			// scroll value 42. Landscape uses 90 and 84, giving -122 and 122.
			int pnlTop = pnlDetails.Top;
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
				if (thisControl.Top + thisControl.Height + pnlTop > 170)
				{
					pnlDetails.Top = 164 - thisControl.Top - thisControl.Height;
					vScrollBar.Value = -pnlDetails.Top;
				}
			}
			else
			{
				if (thisControl.Top + thisControl.Height + pnlTop > 90)
				{
					pnlDetails.Top = 84 - thisControl.Top - thisControl.Height;
					vScrollBar.Value = -pnlDetails.Top;
				}
			}
			#endregion
		}

		private void MembershipsNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Saves only when some box has text; a blank owner is stored as "Unnamed".
			if (!IsEmptyRecord()) 
			{
				if (this.txtOwner.Text.Trim() == "") 
				{
					this.txtOwner.Text = "Unnamed";
				}
				SaveRecordertoDB();
			}
			// Detached so that hiding the input panel after close no longer resizes this form's
			// controls.
			this.inputPanel2.EnabledChanged -=
				new System.EventHandler(inputPanel2_EnabledChanged);
		}

		/// <summary>
		/// Same logic as menuEdit_Popup but for the context menu items. Both popups share the
		/// stacks and the ic/im counters.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			
			menupUndo.Enabled = (stkUndo.Count == 1) ? false : true;
			menupRedo.Enabled = (stkRedo.Count == 0) ? false : true;

			if (!CompareSnapshot((SnapShotDriverLicenes)stkUndo.Peek())) 
			{
				SnapShotDriverLicenes sp = new SnapShotDriverLicenes ();
				this.setSnapshot(ref sp);
				sp.tbfocused = thisControl;
				stkUndo.Push(sp);

				ic ++;
				menupUndo.Enabled = (stkUndo.Count == 1) ? false : true;
			}
			if (im < ic)
			{
				while (stkRedo.Count != 0)
				{
					stkRedo.Pop();
				}
				menupRedo.Enabled = false;
			}

			if (thisControl == null) return;

			if(thisControl.SelectionLength > 0)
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

		private void pnlDetails_GotFocus(object sender, System.EventArgs e)
		{
		}


		private void control_LostFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).ContextMenu = null;
		}

		private void MembershipsNew_Resize(object sender, System.EventArgs e)
		{
			// Orientation is taken from the primary screen's bounds, and the result is published
			// in Global.LSM.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
				Global.LSM = true;
				this.Landscape();
			}
			else
			{
				Global.LSM = false;
				this.Portrait();
			}
			// Taken after the new layout, so that hiding the input panel restores this
			// orientation's height.
			this.OriginalHeight = this.tabControl.Height;

		}

		/// <summary>
		/// Widens the boxes and notes area, shortens the visible panel, and raises the scroll range
		/// to 230 to match.
		/// </summary>
		private void Landscape()
		{
			this.tabControl.Size = new System.Drawing.Size(514, 188);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(506, 160);
			this.vScrollBar.Location = new System.Drawing.Point(304, 0);
			this.vScrollBar.Maximum = 230;
			this.vScrollBar.Size = new System.Drawing.Size(16, 166);
			this.pnlDetails.Size = new System.Drawing.Size(296, 336);
			this.label5.Location = new System.Drawing.Point(-2, 190);
			this.label5.Size = new System.Drawing.Size(73, 15);
			this.label6.Location = new System.Drawing.Point(0, 158);
			this.label6.Size = new System.Drawing.Size(73, 15);
			this.label7.Location = new System.Drawing.Point(0, 128);
			this.label7.Size = new System.Drawing.Size(73, 15);
			this.label8.Location = new System.Drawing.Point(0, 100);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.label4.Location = new System.Drawing.Point(0, 72);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.label2.Location = new System.Drawing.Point(0, 46);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.label1.Location = new System.Drawing.Point(0, 14);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.txtInfophone.Location = new System.Drawing.Point(77, 186);
			this.txtInfophone.Size = new System.Drawing.Size(211, 20);
			this.txtIssuer.Location = new System.Drawing.Point(77, 156);
			this.txtIssuer.Size = new System.Drawing.Size(211, 20);
			this.txtExpireson.Location = new System.Drawing.Point(77, 127);
			this.txtExpireson.Size = new System.Drawing.Size(211, 20);
			this.txtSince.Location = new System.Drawing.Point(77, 98);
			this.txtSince.Size = new System.Drawing.Size(211, 20);
			this.txtState.Location = new System.Drawing.Point(77, 68);
			this.txtState.Size = new System.Drawing.Size(211, 20);
			this.txtLicense.Location = new System.Drawing.Point(78, 11);
			this.txtLicense.Size = new System.Drawing.Size(210, 20);
			this.txtOwner.Location = new System.Drawing.Point(78, 39);
			this.txtOwner.Size = new System.Drawing.Size(210, 20);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(506, 244);
			this.txtNotes.Size = new System.Drawing.Size(320, 166);
			this.ClientSize = new System.Drawing.Size(514, 281);

		}


		/// <summary>
		/// Repeats the designer layout from InitializeComponent, so the two must be changed
		/// together.
		/// </summary>
		private void Portrait()
		{
			this.tabControl.Size = new System.Drawing.Size(252, 272);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(244, 244);
			this.vScrollBar.Location = new System.Drawing.Point(226, 0);
			this.vScrollBar.Maximum = 130;
			this.vScrollBar.Size = new System.Drawing.Size(16, 252);
			this.pnlDetails.Size = new System.Drawing.Size(232, 736);
			this.label5.Location = new System.Drawing.Point(-2, 190);
			this.label5.Size = new System.Drawing.Size(73, 15);
			this.label6.Location = new System.Drawing.Point(0, 158);
			this.label6.Size = new System.Drawing.Size(73, 15);
			this.label7.Location = new System.Drawing.Point(0, 128);
			this.label7.Size = new System.Drawing.Size(73, 15);
			this.label8.Location = new System.Drawing.Point(0, 100);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.label4.Location = new System.Drawing.Point(0, 72);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.label2.Location = new System.Drawing.Point(0, 46);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.label1.Location = new System.Drawing.Point(0, 14);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.txtInfophone.Location = new System.Drawing.Point(77, 186);
			this.txtInfophone.Size = new System.Drawing.Size(138, 20);
			this.txtIssuer.Location = new System.Drawing.Point(77, 156);
			this.txtIssuer.Size = new System.Drawing.Size(138, 20);
			this.txtExpireson.Location = new System.Drawing.Point(77, 127);
			this.txtExpireson.Size = new System.Drawing.Size(138, 20);
			this.txtSince.Location = new System.Drawing.Point(77, 98);
			this.txtSince.Size = new System.Drawing.Size(138, 20);
			this.txtState.Location = new System.Drawing.Point(77, 68);
			this.txtState.Size = new System.Drawing.Size(138, 20);
			this.txtLicense.Location = new System.Drawing.Point(78, 11);
			this.txtLicense.Size = new System.Drawing.Size(138, 20);
			this.txtOwner.Location = new System.Drawing.Point(78, 39);
			this.txtOwner.Size = new System.Drawing.Size(138, 20);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 247);
			this.txtNotes.Size = new System.Drawing.Size(240, 256);
			this.ClientSize = new System.Drawing.Size(252, 281);
		}

	}
}
