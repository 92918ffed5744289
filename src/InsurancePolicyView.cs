/*
 * A read-only form that loads one InsurancePolicy row by its numeric ID. It shows thirteen of the
 * row's columns in text boxes on a Details tab, the Notes column on a Notes tab, and the insured
 * name in a bold header box above the tabs. The constructor parses the ID and builds the portrait
 * layout, and the Load event then queries the PIM.tmp database in the program folder and fills the
 * boxes. The Details rows sit on a panel taller than the tab, and the vertical scroll bar moves
 * that panel up. On each Resize the form checks whether the primary screen is wider than it is
 * high, records this in Global.LSM, and applies the landscape or portrait positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using InTheHand.AdoceNet;


namespace CaldeFen
{
	/// <summary>
	/// Shows one InsurancePolicy record read-only, laid out like InsurancePolicyEdit. Nothing is
	/// saved.
	/// </summary>
	public class InsurancePolicyView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabDetails;
		private System.Windows.Forms.TabPage tabNotes;
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// Moves pnlDetails through vScrollBar_ValueChanged. Its Maximum is 170 in portrait and 290
		/// in landscape, because the landscape tab is shorter.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar;
		/// <summary>
		/// Holds all thirteen label and box rows, from Type at y 6 down to Not Covered at y 283. It
		/// is 736 high, so only part of it is visible at once.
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
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtNotCovered;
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
		/// <summary>
		/// Bold header above the tabs that shows the Insured column with two leading spaces.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;

		/// <summary>
		/// Record key appended to the where clause. It is an int, so the clause always gets a plain
		/// number.
		/// </summary>
		private int _ID;

		/// <summary>
		/// A non-numeric or null ID makes int.Parse throw before the form is built. Resize is
		/// hooked after InitializeComponent, so setting ClientSize during construction does not run
		/// the orientation code.
		/// </summary>
		public InsurancePolicyView(String ID)
		{
			_ID = int.Parse(ID);
			InitializeComponent();
			this.Resize += new EventHandler(InsurancePolicyView_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the portrait layout. The control positions and sizes here match those in
		/// Portrait(), so a change to one must be copied to the other. No data is read here.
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
			this.textBox1 = new System.Windows.Forms.TextBox();
			// tabControl
			this.tabControl.Controls.Add(this.tabDetails);
			this.tabControl.Controls.Add(this.tabNotes);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(252, 272);
			// tabDetails
			this.tabDetails.Controls.Add(this.vScrollBar);
			this.tabDetails.Controls.Add(this.pnlDetails);
			this.tabDetails.Location = new System.Drawing.Point(4, 4);
			this.tabDetails.Size = new System.Drawing.Size(244, 244);
			this.tabDetails.Text = "Details";
			// vScrollBar
			this.vScrollBar.LargeChange = 52;
			this.vScrollBar.Location = new System.Drawing.Point(226, 24);
			this.vScrollBar.Maximum = 170;
			this.vScrollBar.Size = new System.Drawing.Size(16, 225);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			// pnlDetails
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
			// label13
			this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label13.Location = new System.Drawing.Point(-4, 283);
			this.label13.Size = new System.Drawing.Size(85, 15);
			this.label13.Text = "Not Covered:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtNotCovered
			this.txtNotCovered.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtNotCovered.Location = new System.Drawing.Point(85, 283);
			this.txtNotCovered.ReadOnly = true;
			this.txtNotCovered.Size = new System.Drawing.Size(131, 20);
			this.txtNotCovered.Text = "";
			// label9
			this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label9.Location = new System.Drawing.Point(-5, 259);
			this.label9.Size = new System.Drawing.Size(86, 15);
			this.label9.Text = "Covered:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtCovered
			this.txtCovered.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtCovered.Location = new System.Drawing.Point(85, 259);
			this.txtCovered.ReadOnly = true;
			this.txtCovered.Size = new System.Drawing.Size(131, 20);
			this.txtCovered.Text = "";
			// label10
			this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label10.Location = new System.Drawing.Point(-4, 236);
			this.label10.Size = new System.Drawing.Size(85, 15);
			this.label10.Text = "Payment type:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtPaymenttype
			this.txtPaymenttype.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtPaymenttype.Location = new System.Drawing.Point(85, 236);
			this.txtPaymenttype.ReadOnly = true;
			this.txtPaymenttype.Size = new System.Drawing.Size(131, 20);
			this.txtPaymenttype.Text = "";
			// label11
			this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label11.Location = new System.Drawing.Point(-8, 212);
			this.label11.Size = new System.Drawing.Size(91, 15);
			this.label11.Text = "Total cost:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtTotalcost
			this.txtTotalcost.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtTotalcost.Location = new System.Drawing.Point(85, 213);
			this.txtTotalcost.ReadOnly = true;
			this.txtTotalcost.Size = new System.Drawing.Size(131, 20);
			this.txtTotalcost.Text = "";
			// label12
			this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label12.Location = new System.Drawing.Point(-8, 190);
			this.label12.Size = new System.Drawing.Size(91, 15);
			this.label12.Text = "Deductible:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtDeductible
			this.txtDeductible.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtDeductible.Location = new System.Drawing.Point(85, 190);
			this.txtDeductible.ReadOnly = true;
			this.txtDeductible.Size = new System.Drawing.Size(131, 20);
			this.txtDeductible.Text = "";
			// label5
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(-8, 167);
			this.label5.Size = new System.Drawing.Size(91, 15);
			this.label5.Text = "Emergency num:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtEmergencynum
			this.txtEmergencynum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtEmergencynum.Location = new System.Drawing.Point(85, 167);
			this.txtEmergencynum.ReadOnly = true;
			this.txtEmergencynum.Size = new System.Drawing.Size(131, 20);
			this.txtEmergencynum.Text = "";
			// label6
			this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(-8, 144);
			this.label6.Size = new System.Drawing.Size(91, 15);
			this.label6.Text = "Expires on:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtExpireson
			this.txtExpireson.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtExpireson.Location = new System.Drawing.Point(85, 144);
			this.txtExpireson.ReadOnly = true;
			this.txtExpireson.Size = new System.Drawing.Size(131, 20);
			this.txtExpireson.Text = "";
			// label7
			this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(-8, 120);
			this.label7.Size = new System.Drawing.Size(91, 15);
			this.label7.Text = "Valid since:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtvalidsince
			this.txtvalidsince.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtvalidsince.Location = new System.Drawing.Point(85, 121);
			this.txtvalidsince.ReadOnly = true;
			this.txtvalidsince.Size = new System.Drawing.Size(131, 20);
			this.txtvalidsince.Text = "";
			// label8
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(-8, 98);
			this.label8.Size = new System.Drawing.Size(91, 15);
			this.label8.Text = "Agent phone:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtAgentphone
			this.txtAgentphone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtAgentphone.Location = new System.Drawing.Point(85, 98);
			this.txtAgentphone.ReadOnly = true;
			this.txtAgentphone.Size = new System.Drawing.Size(131, 20);
			this.txtAgentphone.Text = "";
			// label3
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(-8, 75);
			this.label3.Size = new System.Drawing.Size(91, 15);
			this.label3.Text = "Agent:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtAgent
			this.txtAgent.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtAgent.Location = new System.Drawing.Point(85, 75);
			this.txtAgent.ReadOnly = true;
			this.txtAgent.Size = new System.Drawing.Size(131, 20);
			this.txtAgent.Text = "";
			// label4
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(-8, 53);
			this.label4.Size = new System.Drawing.Size(91, 15);
			this.label4.Text = "Policy num:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtPolicynum
			this.txtPolicynum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtPolicynum.Location = new System.Drawing.Point(85, 52);
			this.txtPolicynum.ReadOnly = true;
			this.txtPolicynum.Size = new System.Drawing.Size(131, 20);
			this.txtPolicynum.Text = "";
			// label2
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(-9, 33);
			this.label2.Size = new System.Drawing.Size(84, 15);
			this.label2.Text = "Insured:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtInsured
			this.txtInsured.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtInsured.Location = new System.Drawing.Point(85, 29);
			this.txtInsured.ReadOnly = true;
			this.txtInsured.Size = new System.Drawing.Size(131, 20);
			this.txtInsured.Text = "";
			// label1
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(-9, 9);
			this.label1.Size = new System.Drawing.Size(84, 15);
			this.label1.Text = "Type:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtType
			this.txtType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtType.Location = new System.Drawing.Point(85, 6);
			this.txtType.ReadOnly = true;
			this.txtType.Size = new System.Drawing.Size(131, 20);
			this.txtType.Text = "";
			// tabNotes
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.Location = new System.Drawing.Point(4, 4);
			this.tabNotes.Size = new System.Drawing.Size(244, 244);
			this.tabNotes.Text = "Notes";
			// txtNotes
			this.txtNotes.Location = new System.Drawing.Point(0, 24);
			this.txtNotes.Multiline = true;
			this.txtNotes.ReadOnly = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(240, 231);
			this.txtNotes.Text = "";
			// textBox1
			this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(257, 25);
			this.textBox1.Text = "";
			// InsurancePolicyView
			this.ClientSize = new System.Drawing.Size(252, 465);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.MinimizeBox = false;
			this.Text = "View Insurance Policy";
			this.Load += new System.EventHandler(this.InsurancePolicyView_Load);
		}
		#endregion

		/// <summary>
		/// Only vScrollBar is wired to this handler, so the cast of sender is to that bar. The
		/// panel rests at Top 25 and rises by Value. In portrait, Maximum 170 and LargeChange 52
		/// let Value reach 170 - 52 + 1 = 119, which puts Top at -94 and brings the Not Covered row
		/// at y 283 up to 189.
		/// </summary>
		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			this.pnlDetails.Top = 25 - ((VScrollBar)sender).Value;
		}

		/// <summary>
		/// Copies each column of the first row the query returns into its box through ToString().
		/// The assignments run in order, so an exception part-way through is swallowed with the
		/// earlier boxes already filled.
		/// </summary>
		private void LoadRecordFromDB()
		{
			// On failure the boxes stay empty and the form still opens, as in InsurancePolicyEdit.
			try
			{
				// The database is PIM.tmp in the folder returned by Global.GetAppPath. The table
				// and column names in this method must match that database.
				using (Recordset r = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp",
							"select * from InsurancePolicy where ID=" + _ID))
				{
					// The header uses the same Insured column as txtInsured, indented by two
					// spaces.
					this.textBox1.Text = "  " + (r.Fields["Insured"].Value).ToString();
					this.txtType.Text = (r.Fields["Type"].Value).ToString();
					this.txtInsured.Text = (r.Fields["Insured"].Value).ToString();
					this.txtPolicynum.Text = (r.Fields["Policynum"].Value).ToString();
					this.txtAgent.Text = (r.Fields["Agent"].Value).ToString();
					this.txtAgentphone.Text = (r.Fields["Agentphone"].Value).ToString();
					// The column is read as Valabilsince and shown in the box labelled Valid
					// since, so renaming the box does not rename the column.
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
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Loading waits for the Load event, after the constructor has built every box that
		/// LoadRecordFromDB writes to.
		/// </summary>
		private void InsurancePolicyView_Load(object sender, System.EventArgs e)
		{
			LoadRecordFromDB();
		}

		/// <summary>
		/// Decides on the primary screen's width against its height, not the form's own size, and
		/// shares the result through Global.LSM. Setting ClientSize in Landscape() or Portrait()
		/// can raise Resize again, and that second pass picks the same branch.
		/// </summary>
		void InsurancePolicyView_Resize(object sender, EventArgs e)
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
		/// Makes the form 578 wide, widens the boxes from 131 to 203, and shortens the Details tab
		/// to 160. To match, Maximum rises to 290, which with LargeChange 52 allows Value up to 239
		/// and a panel Top of 25 - 239 = -214. The panel goes back to (0, 25), and the bar's Value
		/// is left unchanged.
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
		/// Puts back the values from InitializeComponent: a 252 by 272 tab control, scroll Maximum
		/// 170, and 131-wide boxes. Like Landscape(), it moves the panel back to (0, 25).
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
