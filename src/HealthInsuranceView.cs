/*
 * A read-only form that loads one HealthInsurance row by its numeric ID and shows its columns in
 * text boxes on a Details tab and a Notes tab, with the plan name repeated in a bold header box
 * above the tabs. The constructor parses the ID and builds the portrait layout, and the Load event
 * then queries the PIM.tmp database in the program folder and fills the boxes. The Details rows
 * sit on a panel much taller than the tab, and the vertical scroll bar slides that panel up. On
 * each Resize the form checks whether the screen is wider than it is high, stores the answer in
 * Global.LSM, and repositions every control for landscape or portrait.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeFen
{
	/// <summary>
	/// Shows one HealthInsurance record read-only, laid out like HealthInsuranceEdit. Nothing is
	/// saved.
	/// </summary>
	public class HealthInsuranceView : System.Windows.Forms.Form
	{
		/// <summary>
		/// Key of the record to show. It is parsed from the constructor's string and appended to
		/// the SQL where clause in LoadRecordFromDB.
		/// </summary>
		int _ID;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabDetails;
		private System.Windows.Forms.TabPage tabNotes;
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// Slides pnlDetails up and down. Its Maximum changes between portrait and landscape
		/// because the visible height of the tab changes.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar;
		/// <summary>
		/// Holds every label and text box pair of the Details tab. It is 736 high, far taller than
		/// the tab, and scrolling changes only its Top.
		/// </summary>
		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtPharmacies;
		private System.Windows.Forms.TextBox txtERcppay;
		private System.Windows.Forms.TextBox txtDrugscopay;
		private System.Windows.Forms.TextBox txtVisitcopay;
		private System.Windows.Forms.TextBox txtPhoneGroup;
		private System.Windows.Forms.TextBox txtMedicalGroup;
		private System.Windows.Forms.TextBox txtMembernum;
		private System.Windows.Forms.TextBox txtInfophone;
		private System.Windows.Forms.TextBox txtHealthplan;
		private System.Windows.Forms.TextBox textBox1;

		/// <summary>
		/// ID must be an integer string; otherwise int.Parse throws before any control exists.
		/// Resize is hooked only after InitializeComponent, so the ClientSize set there does not
		/// run the orientation handler.
		/// </summary>
		public HealthInsuranceView(string ID)
		{
			_ID=int.Parse(ID);
			InitializeComponent();
			this.Resize+=new EventHandler(HealthInsuranceView_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the portrait layout. The coordinates here match those that Portrait() sets, so
		/// the two must change together. The record is read later, in the Load handler, not here.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabDetails = new System.Windows.Forms.TabPage();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.txtPharmacies = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtERcppay = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtDrugscopay = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtVisitcopay = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtPhoneGroup = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtMedicalGroup = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtMembernum = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtInfophone = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtHealthplan = new System.Windows.Forms.TextBox();
			this.tabNotes = new System.Windows.Forms.TabPage();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.tabControl.Controls.Add(this.tabDetails);
			this.tabControl.Controls.Add(this.tabNotes);
			this.tabControl.SelectedIndex=0;
			this.tabControl.Size=new System.Drawing.Size(252, 272);
			this.tabDetails.Controls.Add(this.vScrollBar);
			this.tabDetails.Controls.Add(this.pnlDetails);
			this.tabDetails.Location=new System.Drawing.Point(4, 4);
			this.tabDetails.Size=new System.Drawing.Size(244, 244);
			this.tabDetails.Text = "Details";
			this.vScrollBar.LargeChange=52;
			this.vScrollBar.Location=new System.Drawing.Point(226, 24);
			this.vScrollBar.Maximum=160;
			this.vScrollBar.Size=new System.Drawing.Size(16, 227);
			this.vScrollBar.SmallChange=26;
			this.vScrollBar.ValueChanged+=new System.EventHandler(this.vScrollBar_ValueChanged);
			this.pnlDetails.Controls.Add(this.label12);
			this.pnlDetails.Controls.Add(this.txtPharmacies);
			this.pnlDetails.Controls.Add(this.label5);
			this.pnlDetails.Controls.Add(this.txtERcppay);
			this.pnlDetails.Controls.Add(this.label6);
			this.pnlDetails.Controls.Add(this.txtDrugscopay);
			this.pnlDetails.Controls.Add(this.label7);
			this.pnlDetails.Controls.Add(this.txtVisitcopay);
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.txtPhoneGroup);
			this.pnlDetails.Controls.Add(this.label3);
			this.pnlDetails.Controls.Add(this.txtMedicalGroup);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.txtMembernum);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.txtInfophone);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtHealthplan);
			this.pnlDetails.Location=new System.Drawing.Point(0, 25);
			this.pnlDetails.Size=new System.Drawing.Size(232, 736);
			this.label12.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label12.Location=new System.Drawing.Point(-1, 193);
			this.label12.Size=new System.Drawing.Size(81, 15);
			this.label12.Text="Pharmacies:";
			this.label12.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtPharmacies.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtPharmacies.Location=new System.Drawing.Point(84, 193);
			this.txtPharmacies.ReadOnly=true;
			this.txtPharmacies.Size=new System.Drawing.Size(131, 20);
			this.txtPharmacies.Text="";
			this.label5.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location=new System.Drawing.Point(-1, 170);
			this.label5.Size=new System.Drawing.Size(81, 15);
			this.label5.Text="ER co-pay:";
			this.label5.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtERcppay.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtERcppay.Location=new System.Drawing.Point(84, 170);
			this.txtERcppay.ReadOnly=true;
			this.txtERcppay.Size=new System.Drawing.Size(131, 20);
			this.txtERcppay.Text="";
			this.label6.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label6.Location=new System.Drawing.Point(-1, 147);
			this.label6.Size=new System.Drawing.Size(81, 15);
			this.label6.Text="Drugs co-pay:";
			this.label6.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtDrugscopay.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtDrugscopay.Location=new System.Drawing.Point(84, 147);
			this.txtDrugscopay.ReadOnly=true;
			this.txtDrugscopay.Size=new System.Drawing.Size(131, 20);
			this.txtDrugscopay.Text="";
			this.label7.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label7.Location=new System.Drawing.Point(-1, 123);
			this.label7.Size=new System.Drawing.Size(81, 15);
			this.label7.Text="Visit co-pay:";
			this.label7.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtVisitcopay.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtVisitcopay.Location=new System.Drawing.Point(84, 124);
			this.txtVisitcopay.ReadOnly=true;
			this.txtVisitcopay.Size=new System.Drawing.Size(131, 20);
			this.txtVisitcopay.Text="";
			this.label8.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location=new System.Drawing.Point(-1, 101);
			this.label8.Size=new System.Drawing.Size(81, 15);
			this.label8.Text="Phone Group:";
			this.label8.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtPhoneGroup.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtPhoneGroup.Location=new System.Drawing.Point(84, 101);
			this.txtPhoneGroup.ReadOnly=true;
			this.txtPhoneGroup.Size=new System.Drawing.Size(131, 20);
			this.txtPhoneGroup.Text="";
			this.label3.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location=new System.Drawing.Point(-1, 78);
			this.label3.Size=new System.Drawing.Size(81, 15);
			this.label3.Text="Medical Group:";
			this.label3.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtMedicalGroup.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtMedicalGroup.Location=new System.Drawing.Point(84, 78);
			this.txtMedicalGroup.ReadOnly=true;
			this.txtMedicalGroup.Size=new System.Drawing.Size(131, 20);
			this.txtMedicalGroup.Text="";
			this.label4.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location=new System.Drawing.Point(-1, 56);
			this.label4.Size=new System.Drawing.Size(81, 15);
			this.label4.Text="Member num:";
			this.label4.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtMembernum.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtMembernum.Location=new System.Drawing.Point(84, 55);
			this.txtMembernum.ReadOnly=true;
			this.txtMembernum.Size=new System.Drawing.Size(131, 20);
			this.txtMembernum.Text="";
			this.label2.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location=new System.Drawing.Point(-2, 36);
			this.label2.Size=new System.Drawing.Size(82, 15);
			this.label2.Text="Info phone:";
			this.label2.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtInfophone.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtInfophone.Location=new System.Drawing.Point(84, 32);
			this.txtInfophone.ReadOnly=true;
			this.txtInfophone.Size=new System.Drawing.Size(131, 20);
			this.txtInfophone.Text="";
			this.label1.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location=new System.Drawing.Point(-2, 12);
			this.label1.Size=new System.Drawing.Size(82, 15);
			this.label1.Text="Health plan:";
			this.label1.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.txtHealthplan.Font=new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtHealthplan.Location=new System.Drawing.Point(84, 9);
			this.txtHealthplan.ReadOnly=true;
			this.txtHealthplan.Size=new System.Drawing.Size(131, 20);
			this.txtHealthplan.Text="";
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.Location=new System.Drawing.Point(4, 4);
			this.tabNotes.Size=new System.Drawing.Size(244, 244);
			this.tabNotes.Text = "Notes";
			this.txtNotes.Location=new System.Drawing.Point(0, 24);
			this.txtNotes.Multiline = true;
			this.txtNotes.ReadOnly=true;
			this.txtNotes.ScrollBars=System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size=new System.Drawing.Size(240, 321);
			this.txtNotes.Text="";
			this.textBox1.Font=new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location=new System.Drawing.Point(-1, -1);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly=true;
			this.textBox1.Size=new System.Drawing.Size(257, 25);
			this.textBox1.Text="";
			this.ClientSize=new System.Drawing.Size(252, 281);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.tabControl);
			this.Font=new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.MinimizeBox=false;
			this.Text = "View Health Insurance";
			this.Load+=new System.EventHandler(this.HealthInsuranceView_Load);
		}

		/// <summary>
		/// The panel rests at Top 25, just below the header box, and rises by the bar's value. In
		/// portrait, Maximum is 160 and LargeChange is 52, so WinForms lets Value reach 160 - 52 +
		/// 1 = 109. The panel's Top then goes down to 25 - 109 = -84, and the Pharmacies row at y
		/// 193 shows at 109.
		/// </summary>
		private void vScrollBar_ValueChanged(object sender, EventArgs e)
		{
			this.pnlDetails.Top=25-this.vScrollBar.Value;
		}

		/// <summary>
		/// Copies each column of the row the query returns into its box through ToString(). The
		/// boxes are filled one after another, so an exception part-way through is swallowed with
		/// the earlier boxes already set.
		/// </summary>
		private void LoadRecordFromDB()
		{
			// On failure the boxes stay empty and the form still opens, as in HealthInsuranceEdit.
			try
			{
				// The where clause is built by appending _ID, an int, to the SQL text. The
				// database is PIM.tmp in the folder returned by Global.GetAppPath.
				using (InTheHand.AdoceNet.Recordset r = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from HealthInsurance where ID=" + _ID))
				{
					// The header takes the same Healthplan column as txtHealthplan, indented by
					// two spaces.
					textBox1.Text = "  " + r.Fields["Healthplan"].Value.ToString();
					txtHealthplan.Text = r.Fields["Healthplan"].Value.ToString();
					txtInfophone.Text = r.Fields["Infophone"].Value.ToString();
					txtMembernum.Text = r.Fields["Membernum"].Value.ToString();
					txtMedicalGroup.Text = r.Fields["MedicalGroup"].Value.ToString();
					txtPhoneGroup.Text = r.Fields["PhoneGroup"].Value.ToString();
					txtVisitcopay.Text = r.Fields["Visitcopay"].Value.ToString();
					txtDrugscopay.Text = r.Fields["Drugscopay"].Value.ToString();
					txtERcppay.Text = r.Fields["ERcppay"].Value.ToString();
					txtPharmacies.Text = r.Fields["Pharmacies"].Value.ToString();
					txtNotes.Text = r.Fields["Notes"].Value.ToString();
					r.Close();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs after construction, so the controls that InitializeComponent made already exist
		/// when the record is copied in.
		/// </summary>
		private void HealthInsuranceView_Load(object sender, System.EventArgs e)
		{
			LoadRecordFromDB();
		}

		/// <summary>
		/// Tests the primary screen's bounds, not the form's size, and shares the result with other
		/// screens through Global.LSM. Landscape() and Portrait() set ClientSize, which can raise
		/// Resize again; that second pass takes the same branch because the screen has not changed.
		/// </summary>
		private void HealthInsuranceView_Resize(object sender, EventArgs e)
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
		/// Widens the form to 626 and the text boxes from 131 to 204, while the Details tab shrinks
		/// to 160 high. The scroll range grows to match: Maximum 208 with LargeChange 52 allows
		/// Value up to 157, which moves the panel's Top to -132. The panel is put back at (0, 25),
		/// and the bar's Value is not changed here.
		/// </summary>
		private void Landscape()
		{
			this.tabControl.Size = new System.Drawing.Size(626, 188);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(618, 160);
			this.vScrollBar.Location = new System.Drawing.Point(304, 24);
			this.vScrollBar.Maximum = 208;
			this.vScrollBar.Size = new System.Drawing.Size(16, 142);
			this.pnlDetails.Location = new System.Drawing.Point(0, 25);
			this.pnlDetails.Size = new System.Drawing.Size(300, 736);
			this.label12.Location = new System.Drawing.Point(-1, 193);
			this.label12.Size = new System.Drawing.Size(81, 15);
			this.txtPharmacies.Location = new System.Drawing.Point(84, 193);
			this.txtPharmacies.Size = new System.Drawing.Size(204, 20);
			this.label5.Location = new System.Drawing.Point(-1, 170);
			this.label5.Size = new System.Drawing.Size(81, 15);
			this.txtERcppay.Location = new System.Drawing.Point(84, 170);
			this.txtERcppay.Size = new System.Drawing.Size(204, 20);
			this.label6.Location = new System.Drawing.Point(-1, 147);
			this.label6.Size = new System.Drawing.Size(81, 15);
			this.txtDrugscopay.Location = new System.Drawing.Point(84, 147);
			this.txtDrugscopay.Size = new System.Drawing.Size(204, 20);
			this.label7.Location = new System.Drawing.Point(-1, 123);
			this.label7.Size = new System.Drawing.Size(81, 15);
			this.txtVisitcopay.Location = new System.Drawing.Point(84, 124);
			this.txtVisitcopay.Size = new System.Drawing.Size(204, 20);
			this.label8.Location = new System.Drawing.Point(-1, 101);
			this.label8.Size = new System.Drawing.Size(81, 15);
			this.txtPhoneGroup.Location = new System.Drawing.Point(84, 101);
			this.txtPhoneGroup.Size = new System.Drawing.Size(204, 20);
			this.label3.Location = new System.Drawing.Point(-1, 78);
			this.label3.Size = new System.Drawing.Size(81, 15);
			this.txtMedicalGroup.Location = new System.Drawing.Point(84, 78);
			this.txtMedicalGroup.Size = new System.Drawing.Size(204, 20);
			this.label4.Location = new System.Drawing.Point(-1, 56);
			this.label4.Size = new System.Drawing.Size(81, 15);
			this.txtMembernum.Location = new System.Drawing.Point(84, 55);
			this.txtMembernum.Size = new System.Drawing.Size(204, 20);
			this.label2.Location = new System.Drawing.Point(-2, 36);
			this.label2.Size = new System.Drawing.Size(82, 15);
			this.txtInfophone.Location = new System.Drawing.Point(84, 32);
			this.txtInfophone.Size = new System.Drawing.Size(204, 20);
			this.label1.Location = new System.Drawing.Point(-2, 12);
			this.label1.Size = new System.Drawing.Size(82, 15);
			this.txtHealthplan.Location = new System.Drawing.Point(84, 9);
			this.txtHealthplan.Size = new System.Drawing.Size(204, 20);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(618, 332);
			this.txtNotes.Location = new System.Drawing.Point(0, 24);
			this.txtNotes.Size = new System.Drawing.Size(320, 142);
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(321, 25);
			ClientSize = new System.Drawing.Size(626, 369);
		}

		/// <summary>
		/// Restores the sizes and positions that InitializeComponent sets, including scroll Maximum
		/// 160 and 131-wide text boxes, and returns the panel to (0, 25).
		/// </summary>
		private void Portrait()
		{
			this.tabControl.Size = new System.Drawing.Size(252, 272);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(244, 244);
			this.vScrollBar.Location = new System.Drawing.Point(226, 24);
			this.vScrollBar.Maximum = 160;
			this.vScrollBar.Size = new System.Drawing.Size(16, 227);
			this.pnlDetails.Location = new System.Drawing.Point(0, 25);
			this.pnlDetails.Size = new System.Drawing.Size(232, 736);
			this.label12.Location = new System.Drawing.Point(-1, 193);
			this.label12.Size = new System.Drawing.Size(81, 15);
			this.txtPharmacies.Location = new System.Drawing.Point(84, 193);
			this.txtPharmacies.Size = new System.Drawing.Size(131, 20);
			this.label5.Location = new System.Drawing.Point(-1, 170);
			this.label5.Size = new System.Drawing.Size(81, 15);
			this.txtERcppay.Location = new System.Drawing.Point(84, 170);
			this.txtERcppay.Size = new System.Drawing.Size(131, 20);
			this.label6.Location = new System.Drawing.Point(-1, 147);
			this.label6.Size = new System.Drawing.Size(81, 15);
			this.txtDrugscopay.Location = new System.Drawing.Point(84, 147);
			this.txtDrugscopay.Size = new System.Drawing.Size(131, 20);
			this.label7.Location = new System.Drawing.Point(-1, 123);
			this.label7.Size = new System.Drawing.Size(81, 15);
			this.txtVisitcopay.Location = new System.Drawing.Point(84, 124);
			this.txtVisitcopay.Size = new System.Drawing.Size(131, 20);
			this.label8.Location = new System.Drawing.Point(-1, 101);
			this.label8.Size = new System.Drawing.Size(81, 15);
			this.txtPhoneGroup.Location = new System.Drawing.Point(84, 101);
			this.txtPhoneGroup.Size = new System.Drawing.Size(131, 20);
			this.label3.Location = new System.Drawing.Point(-1, 78);
			this.label3.Size = new System.Drawing.Size(81, 15);
			this.txtMedicalGroup.Location = new System.Drawing.Point(84, 78);
			this.txtMedicalGroup.Size = new System.Drawing.Size(131, 20);
			this.label4.Location = new System.Drawing.Point(-1, 56);
			this.label4.Size = new System.Drawing.Size(81, 15);
			this.txtMembernum.Location = new System.Drawing.Point(84, 55);
			this.txtMembernum.Size = new System.Drawing.Size(131, 20);
			this.label2.Location = new System.Drawing.Point(-2, 36);
			this.label2.Size = new System.Drawing.Size(82, 15);
			this.txtInfophone.Location = new System.Drawing.Point(84, 32);
			this.txtInfophone.Size = new System.Drawing.Size(131, 20);
			this.label1.Location = new System.Drawing.Point(-2, 12);
			this.label1.Size = new System.Drawing.Size(82, 15);
			this.txtHealthplan.Location = new System.Drawing.Point(84, 9);
			this.txtHealthplan.Size = new System.Drawing.Size(131, 20);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 244);
			this.txtNotes.Location = new System.Drawing.Point(0, 24);
			this.txtNotes.Size = new System.Drawing.Size(240, 321);
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(257, 25);
			ClientSize = new System.Drawing.Size(252, 281);
		}
	}
}
