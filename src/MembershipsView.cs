/*
 * Shows one Memberships record, read-only, for the numeric ID passed to the constructor. After the
 * controls are built, the Load event runs one query and copies that row's columns into the text
 * boxes on a Details tab and a Notes tab. A vertical scroll bar slides the Details panel so that
 * rows below the tab's height can be reached. Each Resize checks the primary screen's shape, sets
 * Global.LSM and then applies either a landscape or a portrait layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using InTheHand.AdoceNet;

namespace CaldeFen
{
	/// <summary>
	/// Shows one Memberships record read-only, laid out like MembershipsEdit. Nothing is saved.
	/// The boxes are named after the columns they show; each sits beside the label of its column
	/// as in MembershipsEdit.
	/// </summary>
	public class MembershipsView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabDetails;
		private System.Windows.Forms.TabPage tabNotes;
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// Row key, set once in the constructor and put into the query's where clause.
		/// </summary>
		private int _ID = 0;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtFee;
		private System.Windows.Forms.TextBox txtPhonenum;
		private System.Windows.Forms.TextBox txtExpireson;
		private System.Windows.Forms.TextBox txtMembersince;
		private System.Windows.Forms.TextBox txtMemberID;
		private System.Windows.Forms.TextBox txtOwner;
		private System.Windows.Forms.TextBox txtOrganization;
		private System.Windows.Forms.TextBox textBox1;

		public MembershipsView(string ID)
		{
			// Parsed before any control exists, so a null, non-numeric or out-of-range string
			// throws here and no form is made. Because the value is kept as an int, the query text
			// gets only a number.
			_ID = int.Parse(ID);
			InitializeComponent();
			// Wired only after InitializeComponent, so the ClientSize set there does not trigger a
			// layout pass; layouts come only from later resizes.
			this.Resize += new EventHandler(MembershipsView_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// These starting positions and sizes are the same as the ones Portrait sets, so a change
		/// to one has to be made in the other as well.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.txtFee = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtPhonenum = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtExpireson = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtMembersince = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtMemberID = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtOwner = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtOrganization = new System.Windows.Forms.TextBox();
			this.tabNotes = new System.Windows.Forms.TabPage();
			this.txtNotes = new System.Windows.Forms.TextBox();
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
			this.vScrollBar.Location = new System.Drawing.Point(226, 25);
			this.vScrollBar.Maximum = 130;
			this.vScrollBar.Size = new System.Drawing.Size(16, 225);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			//
			// pnlDetails
			//
			this.pnlDetails.Controls.Add(this.label5);
			this.pnlDetails.Controls.Add(this.txtFee);
			this.pnlDetails.Controls.Add(this.label6);
			this.pnlDetails.Controls.Add(this.txtPhonenum);
			this.pnlDetails.Controls.Add(this.label7);
			this.pnlDetails.Controls.Add(this.txtExpireson);
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.txtMembersince);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.txtMemberID);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.txtOwner);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtOrganization);
			this.pnlDetails.Location = new System.Drawing.Point(0, 26);
			this.pnlDetails.Size = new System.Drawing.Size(232, 336);
			//
			// label5
			//
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(-3, 188);
			this.label5.Size = new System.Drawing.Size(73, 15);
			this.label5.Text = "Fee:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtFee
			//
			this.txtFee.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtFee.Location = new System.Drawing.Point(77, 185);
			this.txtFee.ReadOnly = true;
			this.txtFee.Size = new System.Drawing.Size(138, 20);
			this.txtFee.Text = "";
			//
			// label6
			//
			this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(-3, 157);
			this.label6.Size = new System.Drawing.Size(73, 15);
			this.label6.Text = "Phone num:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtPhonenum
			//
			this.txtPhonenum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtPhonenum.Location = new System.Drawing.Point(77, 156);
			this.txtPhonenum.ReadOnly = true;
			this.txtPhonenum.Size = new System.Drawing.Size(138, 20);
			this.txtPhonenum.Text = "";
			//
			// label7
			//
			this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(-3, 127);
			this.label7.Size = new System.Drawing.Size(73, 15);
			this.label7.Text = "Expires on:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtExpireson
			//
			this.txtExpireson.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtExpireson.Location = new System.Drawing.Point(77, 127);
			this.txtExpireson.ReadOnly = true;
			this.txtExpireson.Size = new System.Drawing.Size(138, 20);
			this.txtExpireson.Text = "";
			//
			// label8
			//
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(-3, 99);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.label8.Text = "Since:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtMembersince
			//
			this.txtMembersince.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtMembersince.Location = new System.Drawing.Point(77, 99);
			this.txtMembersince.ReadOnly = true;
			this.txtMembersince.Size = new System.Drawing.Size(138, 20);
			this.txtMembersince.Text = "";
			//
			// label4
			//
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(-3, 71);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.label4.Text = "Member ID:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtMemberID
			//
			this.txtMemberID.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtMemberID.Location = new System.Drawing.Point(77, 70);
			this.txtMemberID.ReadOnly = true;
			this.txtMemberID.Size = new System.Drawing.Size(138, 20);
			this.txtMemberID.Text = "";
			//
			// label2
			//
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(-4, 46);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.label2.Text = "Owner:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtOwner
			//
			this.txtOwner.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtOwner.Location = new System.Drawing.Point(76, 43);
			this.txtOwner.ReadOnly = true;
			this.txtOwner.Size = new System.Drawing.Size(138, 20);
			this.txtOwner.Text = "";
			//
			// label1
			//
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(-4, 18);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.label1.Text = "Organization:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// txtOrganization
			//
			this.txtOrganization.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtOrganization.Location = new System.Drawing.Point(77, 16);
			this.txtOrganization.ReadOnly = true;
			this.txtOrganization.Size = new System.Drawing.Size(138, 20);
			this.txtOrganization.Text = "";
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
			this.txtNotes.Multiline = true;
			this.txtNotes.ReadOnly = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(240, 231);
			this.txtNotes.Text = "";
			//
			// textBox1
			//
			this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(255, 25);
			this.textBox1.Text = "";
			//
			// MembershipsView
			//
			this.ClientSize = new System.Drawing.Size(252, 297);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.MinimizeBox = false;
			this.Text = "View Membership";
			this.Load += new System.EventHandler(this.MembershipsView_Load);
		}
		#endregion

		/// <summary>
		/// Scrolling moves the panel up by the scroll value. With Maximum 130 and LargeChange 52,
		/// the user can reach at most 130 - 52 + 1 = 79, so Top runs from 25 down to -54. One
		/// SmallChange (Value 26) gives Top -1.
		/// </summary>
		private void vScrollBar_ValueChanged(object sender, EventArgs e)
		{
			pnlDetails.Top = 25 - (sender as VScrollBar).Value;
		}

		/// <summary>
		/// Fills every box from the first row the query returns. The owner name is shown twice: in
		/// the bold header box with two leading spaces and in the Owner box.
		/// </summary>
		private void LoadRecordFromDB()
		{
			// On failure the boxes stay empty and the form still opens, as in MembershipsEdit.
			try
			{
				// The using block disposes the recordset even when a field read throws part-way.
				// In that case the boxes filled before the failure keep their text.
				using (Recordset rs = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from Memberships where ID=" + _ID))
				{
					textBox1.Text = "  " + rs.Fields["Owner"].Value.ToString();
					txtOrganization.Text = rs.Fields["Organization"].Value.ToString();
					txtOwner.Text = rs.Fields["Owner"].Value.ToString();
					txtMemberID.Text = rs.Fields["MemberID"].Value.ToString();
					txtMembersince.Text = rs.Fields["Membersince"].Value.ToString();
					txtExpireson.Text = rs.Fields["Expireson"].Value.ToString();
					txtPhonenum.Text = rs.Fields["Phonenum"].Value.ToString();
					txtFee.Text = rs.Fields["Fee"].Value.ToString();
					txtNotes.Text = rs.Fields["Notes"].Value.ToString();
					// Closed explicitly before the using block disposes it.
					rs.Close();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs when the form is first shown, so the query happens then and not at construction.
		/// </summary>
		private void MembershipsView_Load(object sender, EventArgs e)
		{
			LoadRecordFromDB();
		}

		/// <summary>
		/// Orientation is judged from the primary screen, not from this form's size. A 320x240
		/// screen gives landscape, and a square screen counts as portrait. Global.LSM keeps the
		/// result where other code can read it.
		/// </summary>
		private void MembershipsView_Resize(object sender, EventArgs e)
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
		}

		/// <summary>
		/// Widens the tab control to 562 and most boxes from 138 to 211 (Owner to 212), and moves
		/// the scroll bar to x=304. Label positions stay as in portrait. The scroll bar shrinks to
		/// 142 high with Maximum 230, so Value can reach 230 - 52 + 1 = 179, putting the panel's
		/// Top at -154.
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
			this.label5.Location = new System.Drawing.Point(-3, 188);
			this.label5.Size = new System.Drawing.Size(73, 15);
			this.txtFee.Location = new System.Drawing.Point(77, 185);
			this.txtFee.Size = new System.Drawing.Size(211, 20);
			this.label6.Location = new System.Drawing.Point(-3, 157);
			this.label6.Size = new System.Drawing.Size(73, 15);
			this.txtPhonenum.Location = new System.Drawing.Point(77, 156);
			this.txtPhonenum.Size = new System.Drawing.Size(211, 20);
			this.label7.Location = new System.Drawing.Point(-3, 127);
			this.label7.Size = new System.Drawing.Size(73, 15);
			this.txtExpireson.Location = new System.Drawing.Point(77, 127);
			this.txtExpireson.Size = new System.Drawing.Size(211, 20);
			this.label8.Location = new System.Drawing.Point(-3, 99);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.txtMembersince.Location = new System.Drawing.Point(77, 99);
			this.txtMembersince.Size = new System.Drawing.Size(211, 20);
			this.label4.Location = new System.Drawing.Point(-3, 71);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.txtMemberID.Location = new System.Drawing.Point(77, 70);
			this.txtMemberID.Size = new System.Drawing.Size(211, 20);
			this.label2.Location = new System.Drawing.Point(-4, 46);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.txtOwner.Location = new System.Drawing.Point(76, 43);
			this.txtOwner.Size = new System.Drawing.Size(212, 20);
			this.label1.Location = new System.Drawing.Point(-4, 18);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.txtOrganization.Location = new System.Drawing.Point(77, 16);
			this.txtOrganization.Size = new System.Drawing.Size(211, 20);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(554, 160);
			this.txtNotes.Location = new System.Drawing.Point(0, 24);
			this.txtNotes.Size = new System.Drawing.Size(320, 142);
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(321, 25);
			// Setting ClientSize may raise Resize again. The handler then applies these same
			// values, so the layout does not change further.
			this.ClientSize = new System.Drawing.Size(562, 297);
		}

		/// <summary>
		/// Restores exactly the values InitializeComponent sets, so turning back from landscape
		/// gives the starting layout.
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
			this.label5.Location = new System.Drawing.Point(-3, 188);
			this.label5.Size = new System.Drawing.Size(73, 15);
			this.txtFee.Location = new System.Drawing.Point(77, 185);
			this.txtFee.Size = new System.Drawing.Size(138, 20);
			this.label6.Location = new System.Drawing.Point(-3, 157);
			this.label6.Size = new System.Drawing.Size(73, 15);
			this.txtPhonenum.Location = new System.Drawing.Point(77, 156);
			this.txtPhonenum.Size = new System.Drawing.Size(138, 20);
			this.label7.Location = new System.Drawing.Point(-3, 127);
			this.label7.Size = new System.Drawing.Size(73, 15);
			this.txtExpireson.Location = new System.Drawing.Point(77, 127);
			this.txtExpireson.Size = new System.Drawing.Size(138, 20);
			this.label8.Location = new System.Drawing.Point(-3, 99);
			this.label8.Size = new System.Drawing.Size(73, 15);
			this.txtMembersince.Location = new System.Drawing.Point(77, 99);
			this.txtMembersince.Size = new System.Drawing.Size(138, 20);
			this.label4.Location = new System.Drawing.Point(-3, 71);
			this.label4.Size = new System.Drawing.Size(73, 15);
			this.txtMemberID.Location = new System.Drawing.Point(77, 70);
			this.txtMemberID.Size = new System.Drawing.Size(138, 20);
			this.label2.Location = new System.Drawing.Point(-4, 46);
			this.label2.Size = new System.Drawing.Size(73, 15);
			this.txtOwner.Location = new System.Drawing.Point(76, 43);
			this.txtOwner.Size = new System.Drawing.Size(138, 20);
			this.label1.Location = new System.Drawing.Point(-4, 18);
			this.label1.Size = new System.Drawing.Size(73, 15);
			this.txtOrganization.Location = new System.Drawing.Point(77, 16);
			this.txtOrganization.Size = new System.Drawing.Size(138, 20);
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
