/*
 * Shows one row of the Passwords table from PIM.tmp in the application folder, in read-only boxes
 * under a title box. The constructor parses the ID, and Load queries the row with that ID. The
 * details sit in pnlDetails, which is taller than the panel1 holding it, and the vertical scroll
 * bar moves it up so panel1 works as a window onto it. Resize picks one of two fixed layouts and
 * stores the orientation in Global.LSM.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using InTheHand.AdoceNet;


namespace CaldeFen
{
	/// <summary>
	/// Shows one Passwords record read-only, laid out like PasswordsEdit. Nothing is saved.
	/// </summary>
	public class PasswordsView : System.Windows.Forms.Form
	{
		/// <summary>
		/// Row key, placed directly into the query text by LoadRecordFromDB.
		/// </summary>
		private int _ID;

		public PasswordsView(string ID)
		{
			// Parsed before InitializeComponent, so a non-numeric ID throws before any control is
			// built.
			_ID = int.Parse(ID);
			InitializeComponent();
			base.Resize+=new EventHandler(PasswordsView_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.TextBox txtAccess;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtUsername;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// pnlDetails is 326 pixels tall inside the 256-pixel panel1, so its lower part is reached
		/// only through vScrollBar.
		/// </summary>
		private void InitializeComponent()
		{
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.txtAccess = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtUsername = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			//
			// vscrollBar
			//
			this.vScrollBar.BackColor =  System.Drawing.Color.White;
			this.vScrollBar.LargeChange = 52;
			this.vScrollBar.Location = new System.Drawing.Point(226, 25);
			this.vScrollBar.Maximum = 91;
			this.vScrollBar.Size = new System.Drawing.Size(16, 247);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged+=new System.EventHandler(this.vScrollBar_ValueChanged);
			//
			// TextBox1
			//
			this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(257, 25);
			this.textBox1.Text = "";
			//
			// panel1
			//
			this.panel1.Controls.Add(this.pnlDetails);
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Size = new System.Drawing.Size(232, 256);
			//
			// pnlDetails
			//
			this.pnlDetails.BackColor =  System.Drawing.Color.White;
			this.pnlDetails.Controls.Add(this.txtAccess);
			this.pnlDetails.Controls.Add(this.label5);
			this.pnlDetails.Controls.Add(this.txtNotes);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.txtPassword);
			this.pnlDetails.Controls.Add(this.label3);
			this.pnlDetails.Controls.Add(this.txtUsername);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.txtDescription);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Size = new System.Drawing.Size(230, 326);
			//
			// txtAccess
			//
			this.txtAccess.Location = new System.Drawing.Point(75, 84);
			this.txtAccess.ReadOnly = true;
			this.txtAccess.Size = new System.Drawing.Size(147, 21);
			this.txtAccess.Text = "";
			//
			// label5
			//
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(16, 84);
			this.label5.Size = new System.Drawing.Size(56, 24);
			this.label5.Text = "Access:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtNotes
			//
			this.txtNotes.Location = new System.Drawing.Point(13, 140);
			this.txtNotes.Multiline = true;
			this.txtNotes.ReadOnly = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(208, 128);
			this.txtNotes.Text = "";
			//
			// label4
			//
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(17, 116);
			this.label4.Size = new System.Drawing.Size(56, 24);
			this.label4.Text = "Notes:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(75, 57);
			this.txtPassword.ReadOnly = true;
			this.txtPassword.Size = new System.Drawing.Size(147, 21);
			this.txtPassword.Text = "";
			//
			// label3
			//
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(6, 57);
			this.label3.Size = new System.Drawing.Size(68, 24);
			this.label3.Text = "Passsword:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtUsername
			//
			this.txtUsername.Location = new System.Drawing.Point(75, 30);
			this.txtUsername.ReadOnly = true;
			this.txtUsername.Size = new System.Drawing.Size(147, 21);
			this.txtUsername.Text = "";
			//
			// label2
			//
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(6, 30);
			this.label2.Size = new System.Drawing.Size(68, 24);
			this.label2.Text = "User name:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtDescription
			//
			this.txtDescription.Location = new System.Drawing.Point(76, 4);
			this.txtDescription.ReadOnly = true;
			this.txtDescription.Size = new System.Drawing.Size(147, 21);
			this.txtDescription.Text = "";
			//
			// label1
			//
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(7, 4);
			this.label1.Size = new System.Drawing.Size(67, 24);
			this.label1.Text = "Description:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// PasswordsView
			//
			this.ClientSize = new System.Drawing.Size(252, 361);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.MinimizeBox = false;
			this.Text = "View Password";
			this.Load+=new System.EventHandler(this.PasswordsView_Load);
		}
		#endregion

		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			// The panel moves up by the scroll value, e.g. value 52 puts its top at -52. With
			// Maximum 91 and LargeChange 52 the highest reachable value is 91 - 52 + 1 = 40.
			this.pnlDetails.Top = -((VScrollBar)sender).Value;
		}

		private void LoadRecordFromDB()
		{
			try
			{
				// On failure the boxes stay empty and the form still opens, as in PasswordsEdit.
				using (Recordset rd = dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp", "select * from Passwords where ID=" + _ID))
				{
					// The title box shows the description with two leading spaces as an indent.
					textBox1.Text = "  " + rd.Fields["Description"].Value.ToString();
					txtDescription.Text = rd.Fields["Description"].Value.ToString();
					txtUsername.Text = rd.Fields["Username"].Value.ToString();
					// The column is read under the name Passsword, spelled with three s.
					txtPassword.Text = rd.Fields["Passsword"].Value.ToString();
					txtAccess.Text = rd.Fields["Access"].Value.ToString();
					txtNotes.Text = rd.Fields["Notes"].Value.ToString();
					rd.Close();
				}
			}
			catch (Exception)
			{
			}
		}

		private void PasswordsView_Load(object sender, System.EventArgs e)
		{
			LoadRecordFromDB();
		}

		private void PasswordsView_Resize(object sender, EventArgs e)
		{
			// Same orientation test as in New: only wider than tall counts as landscape.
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
		}

		private void Landscape()
		{
			vScrollBar.Location = new Point(304,24);
			// Landscape shows only 160 of pnlDetails' 326 pixels, so the maximum rises to 160.
			// With LargeChange still 52, values up to 109 can be reached.
			vScrollBar.Maximum = 160;
			vScrollBar.Size = new System.Drawing.Size(16, 164);

			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(321, 25);

			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Size = new System.Drawing.Size(296, 160);
			pnlDetails.Size = new System.Drawing.Size(296, 326);

			txtAccess.Location = new System.Drawing.Point(75, 84);
			txtAccess.Size = new System.Drawing.Size(205, 21);
			label5.Location = new System.Drawing.Point(16,84);
			label5.Size = new System.Drawing.Size(56,24);
			txtNotes.Location = new System.Drawing.Point(13,140);
			txtNotes.Size = new System.Drawing.Size(267,128);
			label4.Location = new System.Drawing.Point(17,116);
			label4.Size = new System.Drawing.Size(56,24);
			txtPassword.Location = new System.Drawing.Point(75,57);
			txtPassword.Size = new System.Drawing.Size(205,21);
			label3.Location = new System.Drawing.Point(6,57);
			label3.Size = new System.Drawing.Size(68,24);
			txtUsername.Location = new System.Drawing.Point(75,30);
			txtUsername.Size = new System.Drawing.Size(205,21);
			label2.Location = new System.Drawing.Point(6,30);
			label2.Size = new System.Drawing.Size(68,24);
			txtDescription.Location = new System.Drawing.Point(76, 4);
			txtDescription.Size = new System.Drawing.Size(204, 21);
			label1.Location = new System.Drawing.Point(7,4);
			label1.Size = new System.Drawing.Size(67,24);

			// ClientSize widens to 498 here, and Portrait sets it back.
			this.ClientSize = new System.Drawing.Size(498, 361);
		}

		private void Portrait()
		{
			// Restores the InitializeComponent values, including Maximum 91 and the 252 by 361
			// client size.
			vScrollBar.Location = new Point(226, 25);
			vScrollBar.Maximum = 91;
			vScrollBar.Size = new System.Drawing.Size(16, 247);

			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(257, 25);

			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Size = new System.Drawing.Size(232, 256);
			pnlDetails.Size = new System.Drawing.Size(230, 326);

			txtAccess.Location = new System.Drawing.Point(75, 84);
			txtAccess.Size = new System.Drawing.Size(147, 21);
			label5.Location = new System.Drawing.Point(16,84);
			label5.Size = new System.Drawing.Size(56,24);
			txtNotes.Location = new System.Drawing.Point(13,140);
			txtNotes.Size = new System.Drawing.Size(208,128);
			label4.Location = new System.Drawing.Point(17,116);
			label4.Size = new System.Drawing.Size(56,24);
			txtPassword.Location = new System.Drawing.Point(75,57);
			txtPassword.Size = new System.Drawing.Size(147,21);
			label3.Location = new System.Drawing.Point(6,57);
			label3.Size = new System.Drawing.Size(68,24);
			txtUsername.Location = new System.Drawing.Point(75,30);
			txtUsername.Size = new System.Drawing.Size(147,21);
			label2.Location = new System.Drawing.Point(6,30);
			label2.Size = new System.Drawing.Size(68,24);
			txtDescription.Location = new System.Drawing.Point(76, 4);
			txtDescription.Size = new System.Drawing.Size(147, 21);
			label1.Location = new System.Drawing.Point(7,4);
			label1.Size = new System.Drawing.Size(67,24);

			this.ClientSize = new System.Drawing.Size(252, 361);
		}
	}
}
