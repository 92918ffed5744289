/*
 * A Windows CE form that loads one row of the Passwords table by ID and shows its five fields in
 * text boxes on a panel that scrolls vertically. On close it writes the trimmed texts back, unless
 * every field is empty. Undo and redo keep snapshots of all field texts plus the scroll position
 * in two stacks. A snapshot is pushed on load, and again when a field gains focus or either edit
 * menu pops up, but only if the texts differ from the top snapshot. The main and context menus
 * share click handlers that act on thisControl. Resizing switches between two fixed layouts chosen
 * by screen orientation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using InTheHand.AdoceNet;
using Microsoft.WindowsCE.Forms;


namespace CaldeFen
{
	public class PasswordsEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Key of the row being edited, parsed from the constructor argument; int.Parse throws on
		/// non-numeric text, so the form is not built then.
		/// </summary>
		private int _ID;
		/// <summary>
		/// Scrollbar height to restore when the input panel hides; taken on load and again after
		/// every resize, so it follows the current layout.
		/// </summary>
		private int OriginalHeight;
		/// <summary>
		/// ic rises with each snapshot pushed on load, popup or focus and falls on undo; im
		/// is set to ic on undo. When ic passes im, a new edit came after the last undo and the
		/// redo stack is dropped.
		/// </summary>
		int ic = 0, im = 0;

		/// <summary>
		/// The bottom entry is the snapshot pushed on load; both popups treat a count of one as
		/// nothing to undo.
		/// </summary>
		Stack stkUndo = new Stack();
		Stack stkRedo = new Stack();
		/// <summary>
		/// Text box that last got focus and the target of every edit command; null until a field is
		/// focused, and losing focus does not reset it.
		/// </summary>
		TextBox thisControl = null;

		/// <summary>
		/// The Resize handler is attached after InitializeComponent, so the designer layout is in
		/// place before the first orientation switch.
		/// </summary>
		public PasswordsEdit(string ID)
		{
			_ID = int.Parse(ID);
			InitializeComponent();
			base.Resize+=new EventHandler(PasswordsEdit_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuEdit;
		private System.Windows.Forms.MenuItem menuUndo;
		private System.Windows.Forms.MenuItem menuRedo;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuCut;
		private System.Windows.Forms.MenuItem menuCopy;
		private System.Windows.Forms.MenuItem menuPaste;
		private System.Windows.Forms.MenuItem menuClear;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel2;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.MenuItem menuSelectAll;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menupUndo;
		private System.Windows.Forms.MenuItem menupRedo;
		private System.Windows.Forms.MenuItem menupCut;
		private System.Windows.Forms.MenuItem menupCopy;
		private System.Windows.Forms.MenuItem menupPaste;
		private System.Windows.Forms.MenuItem menupClear;
		private System.Windows.Forms.MenuItem menupSelectAll;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.TextBox textBox2;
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
		private void InitializeComponent()
		{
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
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menupUndo = new System.Windows.Forms.MenuItem();
			this.menupRedo = new System.Windows.Forms.MenuItem();
			this.menupCut = new System.Windows.Forms.MenuItem();
			this.menupCopy = new System.Windows.Forms.MenuItem();
			this.menupPaste = new System.Windows.Forms.MenuItem();
			this.menupClear = new System.Windows.Forms.MenuItem();
			this.menupSelectAll = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.textBox2 = new System.Windows.Forms.TextBox();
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
			this.menuEdit.Popup+=new EventHandler(menuEdit_Popup);
			this.menuEdit.Click+=new System.EventHandler(this.menuEdit_Click);
			//
			// menuUndo
			//
			this.menuUndo.Text = "Undo";
			this.menuUndo.Click+=new System.EventHandler(this.menuUndo_Click);
			//
			// menuRedo
			//
			this.menuRedo.Text = "Redo";
			this.menuRedo.Click+=new System.EventHandler(this.menuRedo_Click);
			//
			// menuItem1
			//
			this.menuItem1.Text = "-";
			//
			// menuCut
			//
			this.menuCut.Text = "Cut";
			this.menuCut.Click+=new System.EventHandler(this.menuCut_Click);
			//
			// menuCopy
			//
			this.menuCopy.Text = "Copy";
			this.menuCopy.Click+=new System.EventHandler(this.menuCopy_Click);
			//
			// menuPaste
			//
			this.menuPaste.Text = "Paste";
			this.menuPaste.Click+=new System.EventHandler(this.menuPaste_Click);
			//
			// menuClear
			//
			this.menuClear.Text = "Clear";
			this.menuClear.Click+=new System.EventHandler(this.menuClear_Click);
			//
			// menuSelectAll
			//
			this.menuSelectAll.Text = "Select All";
			this.menuSelectAll.Click+=new System.EventHandler(this.menuSelectAll_Click);
			//
			// inputPanel2
			//
			this.inputPanel2.EnabledChanged+=new System.EventHandler(this.inputPanel2_EnabledChanged);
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
			this.textBox1.Size = new System.Drawing.Size(257, 25);
			this.textBox1.Text = "";
			this.textBox1.GotFocus+=new System.EventHandler(this.textBox1_GotFocus);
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
			this.contextMenu1.Popup+=new EventHandler(contextMenu1_Popup);
			//
			// menupUndo
			//
			this.menupUndo.Text = "Undo";
			this.menupUndo.Click+=new System.EventHandler(this.menuUndo_Click);
			//
			// menupRedo
			//
			this.menupRedo.Text = "Redo";
			this.menupRedo.Click+=new System.EventHandler(this.menuRedo_Click);
			//
			// menupCut
			//
			this.menupCut.Text = "Cut";
			this.menupCut.Click+=new System.EventHandler(this.menuCut_Click);
			//
			// menupCopy
			//
			this.menupCopy.Text = "Copy";
			this.menupCopy.Click+=new System.EventHandler(this.menuCopy_Click);
			//
			// menupPaste
			//
			this.menupPaste.Text = "Paste";
			this.menupPaste.Click+=new System.EventHandler(this.menuPaste_Click);
			//
			// menupClear
			//
			this.menupClear.Text = "Clear";
			this.menupClear.Click+=new System.EventHandler(this.menuClear_Click);
			//
			// menupSelectAll
			//
			this.menupSelectAll.Text = "Select All";
			this.menupSelectAll.Click+=new System.EventHandler(this.menuSelectAll_Click);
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
			this.pnlDetails.Controls.Add(this.textBox2);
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
			// textBox2
			//
			this.textBox2.Location = new System.Drawing.Point(144, 280);
			this.textBox2.Size = new System.Drawing.Size(32, 21);
			this.textBox2.Text = "textBox2";
			this.textBox2.Visible = false;
			//
			// txtAccess
			//
			this.txtAccess.Location = new System.Drawing.Point(75, 84);
			this.txtAccess.Size = new System.Drawing.Size(147, 21);
			this.txtAccess.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtAccess.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtAccess.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(208, 128);
			this.txtNotes.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtNotes.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtNotes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtPassword.Size = new System.Drawing.Size(147, 21);
			this.txtPassword.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtPassword.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtUsername.Size = new System.Drawing.Size(147, 21);
			this.txtUsername.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtUsername.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtUsername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			this.txtDescription.Size = new System.Drawing.Size(147, 21);
			this.txtDescription.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtDescription.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtDescription.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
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
			// PasswordsEdit
			//
			this.ClientSize = new System.Drawing.Size(252, 361);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Text = "Pass Words";
			this.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
			this.Closing+=new CancelEventHandler(this.PasswordsEdit_Closing);
			this.Load+=new System.EventHandler(this.frmNewRecord_Load);
		}
		#endregion

		/// <summary>
		/// Slides the details panel up inside the clipping panel1 by the scroll value; e.g. value
		/// 52 puts its top at -52, showing the Access row (y 84) at y 32.
		/// </summary>
		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			this.pnlDetails.Top = -((VScrollBar)sender).Value;
		}
		
		private void ChangComponentsText()
		{
		}

		/// <summary>
		/// Copies the five texts and the scroll value into the snapshot; each caller sets tbfocused
		/// afterwards.
		/// </summary>
		private void setSnapshot(ref SnapShotPasswords sp)
		{
			sp.Description = txtDescription.Text;
			sp.Username = txtUsername.Text;
			sp.Passsword= txtPassword.Text;
			sp.Access = txtAccess.Text;
			sp.Notes = txtNotes.Text;
			sp.ScrollValue = vScrollBar.Value;
		}

		/// <summary>
		/// The scroll value is capped at the current Maximum because the snapshot may come from the
		/// other layout; e.g. 140 saved in landscape (Maximum 160) becomes 91 in portrait.
		/// </summary>
		private void getSnapshot(SnapShotPasswords sp)
		{
			txtDescription.Text = sp.Description;
			txtUsername.Text = sp.Username;
			txtPassword.Text = sp.Passsword;
			txtAccess.Text = sp.Access;
			txtNotes.Text = sp.Notes;
			vScrollBar.Value = Math.Min(vScrollBar.Maximum, sp.ScrollValue);
		}
		
		/// <summary>
		/// Scroll position is not compared, so scrolling alone never pushes an undo step.
		/// </summary>
		private bool CompareSnapshot(SnapShotPasswords sp)
		{
			if(txtDescription.Text != sp.Description) return false;
			if(txtUsername.Text != sp.Username) return false;
			if(txtPassword.Text != sp.Passsword) return false;
			if(txtAccess.Text != sp.Access) return false;
			if(txtNotes.Text != sp.Notes) return false;
			return true;
		}

		/// <summary>
		/// Uses untrimmed text, so a field holding only spaces counts as content and the record is
		/// saved.
		/// </summary>
		private bool IsEmptyRecord()
		{
			if(txtDescription.Text != "") return false;
			if(txtUsername.Text != "") return false;
			if(txtPassword.Text != "") return false;
			if(txtAccess.Text != "") return false;
			if(txtNotes.Text != "") return false;
			return true;
		}
		
		/// <summary>
		/// Rewrites the row selected by _ID in PIM.tmp under the application path, storing each
		/// field trimmed of surrounding whitespace.
		/// </summary>
		private void SaveRecordertoDB()
		{
			try
			{
				// On an error a warning is shown and closing the form still goes ahead.
				using (Recordset rd = dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp", "select * from Passwords where ID=" + _ID))
				{
					rd.Fields["Description"].Value = txtDescription.Text.Trim();
					rd.Fields["Username"].Value = txtUsername.Text.Trim();
					rd.Fields["Passsword"].Value = txtPassword.Text.Trim();
					rd.Fields["Access"].Value = txtAccess.Text.Trim();
					rd.Fields["Notes"].Value = txtNotes.Text.Trim();
					rd.Update();
					rd.Close();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}			
		}

		/// <summary>
		/// The header box gets the description with two leading spaces. Any exception is swallowed,
		/// so fields set before the failure keep their values and the rest stay empty.
		/// </summary>
		private void LoadRecordFromDB()
		{
			try
			{
				using (Recordset rd = dbaccess.QueryTheRecords(Global.GetAppPath()+"\\PIM.tmp", "select * from Passwords where ID=" + _ID))
				{
					textBox1.Text = "  " + rd.Fields["Description"].Value.ToString();
					txtDescription.Text = rd.Fields["Description"].Value.ToString();
					txtUsername.Text = rd.Fields["Username"].Value.ToString();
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

		#region Events
		/// <summary>
		/// Edit items start disabled and are only recomputed when a menu pops up. The first
		/// snapshot is taken after loading, so undo can return to the stored record, and it names
		/// txtDescription so that undo has a box to focus.
		/// </summary>
		private void frmNewRecord_Load(object sender, System.EventArgs e)
		{
			OriginalHeight = vScrollBar.Height;

			menuUndo.Enabled = false;
			menuRedo.Enabled = false;
			menuCut.Enabled = false;
			menuCopy.Enabled = false;
			menuPaste.Enabled = false;
			menuClear.Enabled = false;
			menuSelectAll.Enabled = false;	

			LoadRecordFromDB();
			SnapShotPasswords	snap = new SnapShotPasswords();
			setSnapshot(ref snap);
			snap.tbfocused = txtDescription;
			stkUndo.Push(snap);
			ic++;
		}

		/// <summary>
		/// When a box holds exactly one character, that character is uppercased and the caret is
		/// put after it; e.g. typing "a" into an empty box gives "A". This also fires when deleting
		/// leaves one character.
		/// </summary>
		private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (((TextBox)sender).Text.Length == 1)
			{
				char[] c = ((TextBox)sender).Text.ToCharArray();

				((TextBox)sender).Text = char.ToUpper(c[0]).ToString();
				((TextBox)sender).SelectionStart = 1;
				((TextBox)sender).SelectionLength = 0;
			}
		}

		/// <summary>
		/// Up and Down step by 26, the scrollbar's SmallChange, clamped to its range; e.g. in
		/// portrait, value 80 plus Down gives min(91, 106) = 91. Enter closes the form, which saves
		/// through the Closing handler.
		/// </summary>
		private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Up:
					vScrollBar.Value = Math.Max(vScrollBar.Minimum, vScrollBar.Value - 26);
					break;

				case Keys.Down:	
					vScrollBar.Value = Math.Min(vScrollBar.Maximum, vScrollBar.Value + 26);
					break;

				case Keys.Enter:
					Close();
					break;

				case Keys.Right:
				case Keys.Left:
					break;
			}
		}

		private void control_LoseFocus(object sender, EventArgs e)
		{
			inputPanel2.Enabled=false;
		}

		/// <summary>
		/// Undo is enabled when more than the load snapshot is stacked. Unsaved edits are pushed
		/// first so they can be undone, and the redo stack is emptied once a push follows the last
		/// undo.
		/// </summary>
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			menuUndo.Enabled = (stkUndo.Count != 1);
			menuRedo.Enabled = (stkRedo.Count != 0);

			if(!CompareSnapshot((SnapShotPasswords)stkUndo.Peek()))
			{
				SnapShotPasswords	snap = new SnapShotPasswords();
				setSnapshot(ref snap);
				snap.tbfocused = thisControl;
				stkUndo.Push(snap);
				ic++;
				menuUndo.Enabled = (stkUndo.Count != 1);
			}
			
			// e.g. load gives ic 1; edit then popup gives ic 2; undo sets ic and im to 1; another
			// edit then popup gives ic 2 > im, so redo entries are dropped.
			if(im < ic)
			{
				while(stkRedo.Count!=0)
				{
					stkRedo.Pop();
				}
				menuRedo.Enabled = false;
			}

			// Until a field has been focused, Cut, Copy, Paste, Clear and Select All keep the
			// disabled state set on load.
			if (thisControl == null) return;

			if (thisControl.SelectionLength > 0)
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

			if(thisControl.Text != "") menuSelectAll.Enabled = true;
			else menuSelectAll.Enabled = false;

			if(Clipboard.IsClipboardTextAvailable()) menuPaste.Enabled=true;
			else menuPaste.Enabled = false;
		}

		/// <summary>
		/// e.g. with stack [load, A], A moves to redo and the load snapshot is shown; focus goes to
		/// the box stored with it.
		/// </summary>
		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			if(stkUndo.Count == 0) return;

			stkRedo.Push(stkUndo.Pop());
			SnapShotPasswords	snap = (SnapShotPasswords)stkUndo.Peek();
			getSnapshot(snap);
			snap.tbfocused.Focus();
			ic--;
			im = ic;
		}

		/// <summary>
		/// Restores the top redo snapshot, then moves it back onto undo, so the undo top again
		/// matches what is shown; ic and im are left unchanged.
		/// </summary>
		private void menuRedo_Click(object sender, System.EventArgs e)
		{
			if(stkRedo.Count == 0) return;
			
			SnapShotPasswords	snap = (SnapShotPasswords)stkRedo.Peek();
			getSnapshot(snap);
			stkUndo.Push(stkRedo.Pop());
			snap.tbfocused.Focus();		
		}

		/// <summary>
		/// e.g. text "abcdef" with selection start 2, length 3 puts "cde" on the clipboard and
		/// leaves "abf".
		/// </summary>
		private void menuCut_Click(object sender, System.EventArgs e)
		{
			string mycut = thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(mycut);
			
			thisControl.Text = thisControl.Text.Remove(thisControl.SelectionStart,thisControl.SelectionLength);
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			string mycopy = thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(mycopy);
		}

		/// <summary>
		/// Replaces the selection with the clipboard text; e.g. "abcdef" with start 1, length 2 and
		/// clipboard "XY" becomes "adef", then "aXYdef".
		/// </summary>
		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			string tmp = thisControl.Text;
			int start = thisControl.SelectionStart;
			string clipData = Clipboard.GetClipboardText();

			tmp = tmp.Remove(start,thisControl.SelectionLength);
			tmp = tmp.Insert(start,clipData);

			thisControl.Text = tmp;
		}

		/// <summary>
		/// Empties the whole box, not only the selection.
		/// </summary>
		private void menuClear_Click(object sender, System.EventArgs e)
		{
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

		/// <summary>
		/// While the soft input panel is shown, the scrollbar is shortened to the visible desktop
		/// height minus 25 pixels; when it hides, the layout's height is restored.
		/// </summary>
		private void inputPanel2_EnabledChanged(object sender, System.EventArgs e)
		{
			if(inputPanel2.Enabled)
				vScrollBar.Height = inputPanel2.VisibleDesktop.Height - 25;
			else
				vScrollBar.Height = OriginalHeight;
		}

		/// <summary>
		/// Shows the input panel and attaches the shared context menu to this box only. A snapshot
		/// taken here records the newly focused box, so undo returns focus to it.
		/// </summary>
		private void control_GotFocus (object sender, EventArgs e)
		{
			inputPanel2.Enabled=true;	
			((TextBox)sender).ContextMenu = contextMenu1;      
			thisControl = (TextBox)sender;
			// Like the menu popups, this push raises ic.
			if(!CompareSnapshot((SnapShotPasswords)stkUndo.Peek()))
			{
				SnapShotPasswords	snap = new SnapShotPasswords();
				setSnapshot(ref snap);
				snap.tbfocused = (TextBox)sender;
				stkUndo.Push(snap);
				ic++;
			}
		}
		
		/// <summary>
		/// A blank or whitespace user name is stored as "Unnamed". The input panel handler is then
		/// detached, so later panel changes no longer resize this form.
		/// </summary>
		private void PasswordsEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!IsEmptyRecord())
			{
				if(txtUsername.Text.Trim() == "")
					txtUsername.Text = "Unnamed";

				SaveRecordertoDB();
			}

 			inputPanel2.EnabledChanged-=new EventHandler(inputPanel2_EnabledChanged);			
		}

		/// <summary>
		/// Mirrors menuEdit_Popup for the context menu items, using the same stacks and counters,
		/// so an edit is recorded by whichever menu opens first.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			menupUndo.Enabled = (stkUndo.Count != 1);
			menupRedo.Enabled = (stkRedo.Count != 0);

			if(!CompareSnapshot((SnapShotPasswords)stkUndo.Peek()))
			{
				SnapShotPasswords	snap = new SnapShotPasswords();
				setSnapshot(ref snap);
				snap.tbfocused = thisControl;
				stkUndo.Push(snap);
				ic++;
				menupUndo.Enabled = (stkUndo.Count != 1);
			}
			
			if(im < ic)
			{
				while(stkRedo.Count!=0)
				{
					stkRedo.Pop();
				}
				menupRedo.Enabled = false;
			}

			if (thisControl == null) return;

			if (thisControl.SelectionLength > 0)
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

			if(thisControl.Text != "") menupSelectAll.Enabled = true;
			else menupSelectAll.Enabled = false;

			if(Clipboard.IsClipboardTextAvailable()) menupPaste.Enabled=true;
			else menupPaste.Enabled = false;

		}
				/// <summary>
				/// The header box is not edited; focus is sent on to textBox2.
				/// </summary>
				private void textBox1_GotFocus(object sender, System.EventArgs e)
		{
			textBox2.Focus();
		}

		/// <summary>
		/// Detaches the context menu, so only the focused box carries it.
		/// </summary>
		private void control_LostFocus(object sender, EventArgs e)
		{
			((TextBox)sender).ContextMenu = null;
		}

		/// <summary>
		/// Orientation comes from the primary screen bounds and is published in Global.LSM.
		/// OriginalHeight is read after the layout is applied, giving 164 in landscape and 247 in
		/// portrait.
		/// </summary>
		private void PasswordsEdit_Resize(object sender, EventArgs e)
		{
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
	
			OriginalHeight = vScrollBar.Height;
		}

		/// <summary>
		/// Fields widen from 147 to 205 and the notes box from 208 to 267; positions match
		/// portrait, and the scrollbar Maximum rises to 160.
		/// </summary>
		private void Landscape()
		{
			vScrollBar.Location = new Point(304,24);
			vScrollBar.Maximum = 160;
			vScrollBar.Size = new System.Drawing.Size(16, 164);

			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(321, 25);

			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Size = new System.Drawing.Size(296, 160);
			pnlDetails.Size = new System.Drawing.Size(296, 326);

			textBox2.Location = new System.Drawing.Point(144,280);
			textBox2.Size = new System.Drawing.Size(32,21);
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

			this.ClientSize = new System.Drawing.Size(498, 361);
		}

		/// <summary>
		/// Restores the same sizes and positions InitializeComponent sets, including scrollbar
		/// Maximum 91.
		/// </summary>
		private void Portrait()
		{
			vScrollBar.Location = new Point(226, 25);
			vScrollBar.Maximum = 91;
			vScrollBar.Size = new System.Drawing.Size(16, 247);

			this.textBox1.Location = new System.Drawing.Point(-1, 0);
			this.textBox1.Size = new System.Drawing.Size(257, 25);

			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Size = new System.Drawing.Size(232, 256);
			pnlDetails.Size = new System.Drawing.Size(230, 326);

			textBox2.Location = new System.Drawing.Point(144,280);
			textBox2.Size = new System.Drawing.Size(32,21);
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
	#endregion
}
