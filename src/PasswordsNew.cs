/*
 * Shows a Windows CE form for entering one new password record: five text boxes sit on pnlDetails,
 * and a vertical scrollbar slides that panel up and down inside panel1. Undo and redo keep
 * whole-form snapshots on two stacks. A snapshot is pushed when a text box gains focus or an edit
 * menu opens, but only if the fields differ from the top of the undo stack. Load must push the
 * first snapshot, because the popup, focus and undo handlers all Peek that stack. On closing, a
 * record with any non-empty field is appended to the Passwords table in PIM.tmp, and Resize swaps
 * between landscape and portrait layouts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using InTheHand.AdoceNet;
namespace CaldeFen
{
	public class PasswordsNew : Form
	{
		/// <summary>
		/// Scrollbar height to restore when the input panel closes; set on Load and again after
		/// every Resize.
		/// </summary>
		private int OriginalHeight;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuEdit;
		private System.Windows.Forms.MenuItem menuUndo;
		private System.Windows.Forms.MenuItem menuRedo;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuCut;
		private System.Windows.Forms.MenuItem menuCopy;
		private System.Windows.Forms.MenuItem menuPaste;
		private System.Windows.Forms.MenuItem menuClear;
		private System.Windows.Forms.MenuItem menuSelectAll;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel2;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menupUndo;
		private System.Windows.Forms.MenuItem menupRedo;
		private System.Windows.Forms.MenuItem menupCut;
		private System.Windows.Forms.MenuItem menupCopy;
		private System.Windows.Forms.MenuItem menupPaste;
		private System.Windows.Forms.MenuItem menupClear;
		private System.Windows.Forms.MenuItem menupSelectAll;
		private Panel panel1;
		private Panel pnlDetails;
		private TextBox txtAccess;
		private Label label5;
		private TextBox txtNotes;
		private Label label4;
		private TextBox txtPassword;
		private Label label3;
		private TextBox txtUsername;
		private Label label2;
		private TextBox txtDescription;
		private Label label1;
		/// <summary>
		/// ic goes up by one for each snapshot pushed and down by one on each undo, and undo copies
		/// it into im. The popups clear the redo stack when im &lt; ic, which means a new snapshot
		/// has been pushed since the last undo. After an undo, ic=2 and im=2, so redo survives; a
		/// later edit pushes a snapshot, ic becomes 3 &gt; im, and redo is cleared.
		/// </summary>
		private int ic = 0, im = 0;
		/// <summary>
		/// Holds SnapShotPasswords; the top matches what the form shows, and the bottom is the
		/// snapshot pushed on Load, so Undo is enabled only while Count is not 1.
		/// </summary>
		private Stack stkUndo = new Stack();
		private Stack stkRedo = new Stack();
		/// <summary>
		/// Last text box to gain focus; it stays null until the first focus, and every edit-menu
		/// action works on it.
		/// </summary>
		private TextBox thisControl = null;
	
		public PasswordsNew()
		{
			InitializeComponent();
			this.Resize += new EventHandler(PasswordsNew_Resize);
		}
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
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
			this.mainMenu.MenuItems.Add( this.menuEdit);
			this.menuEdit.MenuItems.Add(this.menuUndo);
			this.menuEdit.MenuItems.Add(this.menuRedo);
			this.menuEdit.MenuItems.Add(this.menuItem1);
			this.menuEdit.MenuItems.Add(this.menuCut);
			this.menuEdit.MenuItems.Add(this.menuCopy);
			this.menuEdit.MenuItems.Add(this.menuPaste);
			this.menuEdit.MenuItems.Add(this.menuClear);
			this.menuEdit.MenuItems.Add(this.menuSelectAll);
			this.menuEdit.Text = "Edit";
			this.menuEdit.Popup += new EventHandler(menuEdit_Popup);
			this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
			
			this.menuUndo.Text = "Undo";
			this.menuUndo.Click += new EventHandler(menuUndo_Click);
			
			this.menuRedo.Text = "Redo";
			this.menuRedo.Click += new EventHandler(menuRedo_Click);
	
			this.menuItem1.Text = "-";	
			
			this.menuCut.Text = "Cut";
			this.menuCut.Click += new EventHandler(menuCut_Click);
			
			this.menuCopy.Text = "Copy";
			this.menuCopy.Click += new EventHandler(menuCopy_Click);
			
			this.menuPaste.Text = "Paste";
			this.menuPaste.Click += new EventHandler(menuPaste_Click);
			
			this.menuClear.Text = "Clear";
			this.menuClear.Click += new EventHandler(menuClear_Click);
			
			this.menuSelectAll.Text = "Select All";
			this.menuSelectAll.Click += new EventHandler(menuSelectAll_Click);

			this.inputPanel2.EnabledChanged += new System.EventHandler(this.inputPanel2_EnabledChanged);
			// 
			// vScrollBar
			// 
			this.vScrollBar.BackColor = System.Drawing.Color.White;
			this.vScrollBar.LargeChange = 52;
			this.vScrollBar.Location = new System.Drawing.Point(226, 0);
			this.vScrollBar.Maximum = 91;
			this.vScrollBar.Size = new System.Drawing.Size(16, 272);
			this.vScrollBar.SmallChange = 26;
			this.vScrollBar.ValueChanged += new EventHandler(vScrollBar_ValueChanged);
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

			this.menupUndo.Text = "Undo";
			this.menupUndo.Click += new EventHandler(menuUndo_Click);
			this.menupRedo.Text = "Redo";
			this.menupRedo.Click += new EventHandler(menuRedo_Click);
			this.menupCut.Text = "Cut";
			this.menupCut.Click += new EventHandler(menuCut_Click);
			this.menupCopy.Text = "Copy";
			this.menupCopy.Click += new EventHandler(menuCopy_Click);
			this.menupPaste.Text = "Paste";
			this.menupPaste.Click += new EventHandler(menuPaste_Click);
			this.menupClear.Text = "Clear";
			this.menupClear.Click += new EventHandler(menuClear_Click);
			this.menupSelectAll.Text = "Select All";
			this.menupSelectAll.Click += new EventHandler(menuSelectAll_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlDetails);
			this.panel1.Size = new System.Drawing.Size(232, 304);
			// 
			// pnlDetails
			// 
			this.pnlDetails.BackColor = System.Drawing.Color.White;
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
			this.txtAccess.Location = new System.Drawing.Point(73, 91);
			this.txtAccess.Size = new System.Drawing.Size(147, 21);
			this.txtAccess.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtAccess.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtAccess.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.txtAccess.Text = "";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(14, 91);
			this.label5.Size = new System.Drawing.Size(56, 24);
			this.label5.Text = "Access:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNotes
			// 
			this.txtNotes.Location = new System.Drawing.Point(11, 146);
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
			this.label4.Location = new System.Drawing.Point(15, 122);
			this.label4.Size = new System.Drawing.Size(56, 24);
			this.label4.Text = "Notes:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(73, 62);
			this.txtPassword.Size = new System.Drawing.Size(147, 21);
			this.txtPassword.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtPassword.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.txtPassword.Text = "";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(4, 62);
			this.label3.Size = new System.Drawing.Size(68, 24);
			this.label3.Text = "Passsword:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUsername
			// 
			this.txtUsername.Location = new System.Drawing.Point(73, 34);
			this.txtUsername.Size = new System.Drawing.Size(147, 21);
			this.txtUsername.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtUsername.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtUsername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.txtUsername.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(4, 34);
			this.label2.Size = new System.Drawing.Size(68, 24);
			this.label2.Text = "User name:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(74, 6);
			this.txtDescription.Size = new System.Drawing.Size(147, 21);
			this.txtDescription.LostFocus += new System.EventHandler(this.control_LostFocus);
			this.txtDescription.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.txtDescription.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
			this.txtDescription.Text = "";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(5, 9);
			this.label1.Size = new System.Drawing.Size(67, 24);
			this.label1.Text = "Description:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PasswordsNew
			// 
			this.ClientSize = new System.Drawing.Size(252, 329);
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Text = "Pass Words";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PasswordsNew_Closing);
			this.Load += new System.EventHandler(this.frmNewRecord_Load);
		}
	
		
		/// <summary>
		/// Moves the panel up by the scroll value; a value of 26 puts pnlDetails.Top at -26 inside
		/// panel1.
		/// </summary>
		private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			this.pnlDetails.Top = (-(((VScrollBar)sender).Value));
		}

		private void ChangComponentsText()
		{
			
		}

		/// <summary>
		/// Copies the five texts and the scroll position into sp; the caller fills in tbfocused
		/// afterwards.
		/// </summary>
		private void setSnapshot(ref SnapShotPasswords sp)
		{
			sp.Description = this.txtDescription.Text;
			sp.Username = this.txtUsername.Text;
			sp.Passsword = this.txtPassword.Text;
			sp.Access = this.txtAccess.Text;
			sp.Notes = this.txtNotes.Text;
			sp.ScrollValue = this.vScrollBar.Value;
		}
		/// <summary>
		/// Restores a snapshot. The scroll value is clamped because Maximum is 160 in landscape but
		/// 91 in portrait, so a value saved in landscape may be out of range after rotating.
		/// </summary>
		private void getSnapshot(SnapShotPasswords sp)
		{
			this.txtDescription.Text = sp.Description;
			this.txtUsername.Text = sp.Username;
			this.txtPassword.Text = sp.Passsword;
			this.txtAccess.Text = sp.Access;
			this.txtNotes.Text = sp.Notes;
			this.vScrollBar.Value = Math.Min(this.vScrollBar.Maximum, sp.ScrollValue);
		}
		/// <summary>
		/// Compares only the five texts, not the scroll value or focus, so scrolling alone never
		/// pushes a snapshot.
		/// </summary>
		private bool CompareSnapshot(SnapShotPasswords sp)
		{
			if (this.txtDescription.Text != sp.Description)
				return false;
			if (this.txtUsername.Text != sp.Username)
				return false;
			if (this.txtPassword.Text != sp.Passsword)
				return false;
			if (this.txtAccess.Text != sp.Access)
				return false;
			if (this.txtNotes.Text != sp.Notes)
				return false;
			return true;
		}

		/// <summary>
		/// Compares against "" without trimming, so a field holding only spaces counts as content,
		/// even though the save trims it.
		/// </summary>
		private bool IsEmptyRecord()
		{
			if (this.txtDescription.Text != "")
				return false;
			if (this.txtUsername.Text != "")
				return false;
			if (this.txtPassword.Text != "")
				return false;
			if (this.txtAccess.Text != "")
				return false;
			if (this.txtNotes.Text != "")
				return false;
			return true;
		}
		
		/// <summary>
		/// Opens the Passwords recordset, gives the new row an ID one above the highest existing
		/// ID, and stores the trimmed texts. Any exception only shows a warning; the Closing
		/// handler does not cancel, so the form still closes.
		/// </summary>
		private void SaveRecordertoDB()
		{
			try 
			{
				using (InTheHand.AdoceNet.Recordset rstMain = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from Passwords")) 
				{
					rstMain.AddNew();
					rstMain.Fields["ID"].Value = (dbaccess.QueryTheMaxID(Global.GetAppPath() + "\\PIM.tmp", "select ID from Passwords order by ID desc") + 1);
					rstMain.Fields["Description"].Value = this.txtDescription.Text.Trim();
					rstMain.Fields["Username"].Value = this.txtUsername.Text.Trim();
					rstMain.Fields["Passsword"].Value = this.txtPassword.Text.Trim();
					rstMain.Fields["Access"].Value = this.txtAccess.Text.Trim();
					rstMain.Fields["Notes"].Value = this.txtNotes.Text.Trim();
					rstMain.Update();
					rstMain.Close();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Edit items start disabled until a popup evaluates them. The base snapshot names
		/// txtUsername as its focus target and leaves ic at 1.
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
			SnapShotPasswords sp = new SnapShotPasswords();
			setSnapshot(ref sp);
			sp.tbfocused = this.txtUsername;
			this.stkUndo.Push(sp);
			this.ic++;            
		}

		/// <summary>
		/// Capitalises the first character: typing "a" into an empty box gives "A" with the caret
		/// after it. It also fires when deleting back to a single character.
		/// </summary>
		private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(((TextBox)sender).Text.Length == 1)
			{
				char [] strChar = ((TextBox)sender).Text.ToCharArray();
				((TextBox)sender).Text = Char.ToUpper(strChar[0]).ToString();
				((TextBox)sender).SelectionStart = 1;
				((TextBox)sender).SelectionLength = 0;
			}
		}
		
		/// <summary>
		/// Up and Down move the scrollbar by SmallChange (26), clamped to its range. Enter closes
		/// the form, which saves through the Closing handler.
		/// </summary>
		private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case System.Windows.Forms.Keys.Up:
					vScrollBar.Value = Math.Max(vScrollBar.Minimum, vScrollBar.Value - vScrollBar.SmallChange);
					break;
				case System.Windows.Forms.Keys.Down:
					vScrollBar.Value = Math.Min(vScrollBar.Maximum, vScrollBar.Value + vScrollBar.SmallChange);
					break;
				case System.Windows.Forms.Keys.Enter:
					this.Close();
					break;
				case System.Windows.Forms.Keys.Left:
				case System.Windows.Forms.Keys.Right:
						break;

			}

		}

		private void control_LoseFocus(object sender, System.EventArgs e)
		{
			this.inputPanel2.Enabled = false;
		}
		
		/// <summary>
		/// If the fields changed since the top snapshot, pushes a new one targeting thisControl and
		/// re-evaluates Undo. Redo is then cleared if im &lt; ic. With no text box focused yet, it
		/// returns early and leaves Cut, Copy, Paste, Clear and Select All as Load set them.
		/// </summary>
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			this.menuUndo.Enabled = !(this.stkUndo.Count == 1);
			this.menuRedo.Enabled = !(this.stkRedo.Count == 0);
			if (!this.CompareSnapshot((SnapShotPasswords)this.stkUndo.Peek()))
			{
				SnapShotPasswords sp = new SnapShotPasswords();
				setSnapshot(ref sp);
				sp.tbfocused = this.thisControl;
				this.stkUndo.Push(sp);
				this.ic++;
				this.menuUndo.Enabled = !(this.stkUndo.Count == 1);
			}
			if (this.im<this.ic)
			{
				while (this.stkRedo.Count!=0)
				{
					this.stkRedo.Pop();
				}
				this.menuRedo.Enabled = false;
			}
			if (this.thisControl == null)
				return;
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
			{
				this.menuSelectAll.Enabled = true;
			}
			else
			{
				this.menuSelectAll.Enabled = false;
			}


			if (Clipboard.IsClipboardTextAvailable())
			{
				this.menuPaste.Enabled = true;
			}
			else
			{
				this.menuPaste.Enabled = false;
			}

		}

		/// <summary>
		/// Moves the current snapshot to the redo stack and shows the one beneath it. Focusing its
		/// text box raises control_GotFocus, which finds the fields equal to the new top and pushes
		/// nothing.
		/// </summary>
		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			
			if (this.stkUndo.Count == 0)
				return;
			SnapShotPasswords snapShot;
			this.stkRedo.Push(this.stkUndo.Pop());
			snapShot = (SnapShotPasswords)this.stkUndo.Peek();
			getSnapshot(snapShot);
			snapShot.tbfocused.Focus();			
			this.ic--;
			this.im = this.ic;
		}

		/// <summary>
		/// Shows the top redo snapshot and moves it back onto the undo stack; ic and im are left
		/// unchanged.
		/// </summary>
		private void menuRedo_Click(object sender, System.EventArgs e)
		{
			if (this.stkRedo.Count == 0)
				return;
			SnapShotPasswords snapShot;
			snapShot = (SnapShotPasswords) this.stkRedo.Peek();
			getSnapshot(snapShot);
			this.stkUndo.Push(this.stkRedo.Pop());
			snapShot.tbfocused.Focus();
		}

		/// <summary>
		/// Puts the selection on the clipboard and removes it from the text. The change is
		/// snapshotted only at the next focus change or menu popup.
		/// </summary>
		private void menuCut_Click(object sender, System.EventArgs e)
		{
			string strTemp = this.thisControl.Text.Substring(this.thisControl.SelectionStart,this.thisControl.SelectionLength);
			Clipboard.SetClipboardText(strTemp);
			this.thisControl.Text = this.thisControl.Text.Remove(this.thisControl.SelectionStart,this.thisControl.SelectionLength);
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			string strTemp = this.thisControl.Text.Substring(this.thisControl.SelectionStart,this.thisControl.SelectionLength);
			Clipboard.SetClipboardText(strTemp);
		}

		/// <summary>
		/// Replaces the selection with the clipboard text: "abcd" with start 1, length 2 and
		/// clipboard "X" becomes "aXd".
		/// </summary>
		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			string str = this.thisControl.Text;
			int start = this.thisControl.SelectionStart;
			string strTemp = Clipboard.GetClipboardText();
			str = str.Remove(start, this.thisControl.SelectionLength);
			str = str.Insert(start, strTemp); 
			this.thisControl.Text = str;
		}

		private void menuClear_Click(object sender, System.EventArgs e)
		{
			this.thisControl.Text = "";
		}

		private void menuSelectAll_Click(object sender, System.EventArgs e)
		{
			this.thisControl.SelectAll();
		}

		private void menuEdit_Click(object sender, System.EventArgs e)
		{
		}

		private void txtTitle_LostFocus(object sender, System.EventArgs e)
		{
		}
				
		/// <summary>
		/// Shrinks the scrollbar to the area left visible by the soft keyboard, and restores the
		/// saved height when the keyboard goes away.
		/// </summary>
		private void inputPanel2_EnabledChanged(object sender, System.EventArgs e)
		{
			if (this.inputPanel2.Enabled)
			{
				this.vScrollBar.Height = this.inputPanel2.VisibleDesktop.Height;
			}
			else
			{
				this.vScrollBar.Height = OriginalHeight;
			}

		}
		
		/// <summary>
		/// Shows the keyboard, gives this box the shared context menu and makes it the edit target.
		/// Edits made in the previous box are snapshotted here, with this box as the snapshot's
		/// focus target.
		/// </summary>
		private void control_GotFocus(object sender, System.EventArgs e)
		{
			this.inputPanel2.Enabled = true;
			((TextBox)sender).ContextMenu = contextMenu1;
			thisControl = (TextBox)sender;
			if (!this.CompareSnapshot((SnapShotPasswords)this.stkUndo.Peek()))
			{
				SnapShotPasswords sp = new SnapShotPasswords();
				setSnapshot(ref sp);
				sp.tbfocused = (TextBox)sender;
				this.stkUndo.Push(sp);
				this.ic++;
			}
		}
		/// <summary>
		/// A record with a blank user name is saved as "Unnamed"; a fully empty form saves nothing.
		/// </summary>
		private void PasswordsNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!this.IsEmptyRecord())
			{
				if (txtUsername.Text.Trim() == "")
					txtUsername.Text = "Unnamed";					
				this.SaveRecordertoDB();
			}
			this.inputPanel2.EnabledChanged -= new System.EventHandler(this.inputPanel2_EnabledChanged);
		}

		/// <summary>
		/// Applies the same rules as menuEdit_Popup to the context-menu items, sharing the same
		/// stacks and counters.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			menupUndo.Enabled = !(stkUndo.Count == 1);
			menupRedo.Enabled = !(stkRedo.Count == 0);
			if (!CompareSnapshot((SnapShotPasswords)this.stkUndo.Peek()))
			{
				SnapShotPasswords sp = new SnapShotPasswords();
				setSnapshot(ref sp);
				sp.tbfocused = this.thisControl;
				this.stkUndo.Push(sp);
				this.ic++;
				this.menupUndo.Enabled = !(stkUndo.Count == 1);
			}
			if (im<ic)
			{
				while (stkRedo.Count!=0)
				{
					stkRedo.Pop();
				}
				this.menupRedo.Enabled = false;
			}
			if (thisControl == null)
				return;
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

		/// <summary>
		/// Detaches the context menu so that only the focused box carries it.
		/// </summary>
		private void control_LostFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).ContextMenu = null;
		}

		/// <summary>
		/// Picks the layout from the screen's shape, records it in Global.LSM, and then takes the
		/// new scrollbar height as the one to restore.
		/// </summary>
		private void PasswordsNew_Resize(object sender, System.EventArgs e)
		{
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
				Global.LSM = true;
				Landscape();
			}
			else
			{
				Global.LSM = false;
				Portrait();
			}
			OriginalHeight = this.vScrollBar.Height;
		}
		
		/// <summary>
		/// Widens the fields for a wider screen. panel1 is only 188 high here, against 304 in
		/// portrait, so Maximum rises to 160 to reach the bottom of pnlDetails.
		/// </summary>
		private void Landscape()
		{
			this.vScrollBar.Location = new System.Drawing.Point(304, 0);
			this.vScrollBar.Maximum = 160;
			this.vScrollBar.Size = new System.Drawing.Size(16, 188);

			this.pnlDetails.Size = new System.Drawing.Size(296, 326);
						
			this.txtAccess.Location = new System.Drawing.Point(73, 91);
			this.txtAccess.Size = new System.Drawing.Size(207, 21);
			this.label5.Location = new System.Drawing.Point(14, 91);
			this.label5.Size = new System.Drawing.Size(56, 24);
			this.txtNotes.Location = new System.Drawing.Point(11, 146);
			this.panel1.Size = new System.Drawing.Size(296, 188);
			this.txtNotes.Size = new System.Drawing.Size(269, 128);
			this.label4.Location = new System.Drawing.Point(15, 122);
			this.label4.Size = new System.Drawing.Size(56, 24);
			this.txtPassword.Location = new System.Drawing.Point(73, 62);
			this.txtPassword.Size = new System.Drawing.Size(207, 21);
			this.label3.Location = new System.Drawing.Point(4, 62);
			this.label3.Size = new System.Drawing.Size(68, 24);
			this.txtUsername.Location = new System.Drawing.Point(73, 34);
			this.txtUsername.Size = new System.Drawing.Size(207, 21);
			this.label2.Location = new System.Drawing.Point(4, 34);
			this.label2.Size = new System.Drawing.Size(68, 24);
			this.txtDescription.Location = new System.Drawing.Point(74, 6);
			this.txtDescription.Size = new System.Drawing.Size(206, 21);
			this.label1.Location = new System.Drawing.Point(5, 9);
			this.label1.Size = new System.Drawing.Size(67, 24);
			this.ClientSize = new System.Drawing.Size(450, 329);

		}

		/// <summary>
		/// Restores the sizes and positions set in InitializeComponent.
		/// </summary>
		private void Portrait()
		{
			this.vScrollBar.Location = new System.Drawing.Point(226, 0);
			this.vScrollBar.Maximum = 91;
			this.vScrollBar.Size = new System.Drawing.Size(16, 272);
			this.panel1.Size = new System.Drawing.Size(232, 304);

			this.pnlDetails.Size = new System.Drawing.Size(230, 326);
			
			this.txtAccess.Location = new System.Drawing.Point(73, 91);
			this.txtAccess.Size = new System.Drawing.Size(147, 21);
			this.label5.Location = new System.Drawing.Point(14, 91);
			this.label5.Size = new System.Drawing.Size(56, 24);
			this.txtNotes.Location = new System.Drawing.Point(11, 146);
			this.txtNotes.Size = new System.Drawing.Size(208, 128);
			this.label4.Location = new System.Drawing.Point(15, 122);
			this.label4.Size = new System.Drawing.Size(56, 24);
			this.txtPassword.Location = new System.Drawing.Point(73, 62);
			this.txtPassword.Size = new System.Drawing.Size(147, 21);
			this.label3.Location = new System.Drawing.Point(4, 62);
			this.label3.Size = new System.Drawing.Size(68, 24);
			this.txtUsername.Location = new System.Drawing.Point(73, 34);
			this.txtUsername.Size = new System.Drawing.Size(147, 21);
			this.label2.Location = new System.Drawing.Point(4, 34);
			this.label2.Size = new System.Drawing.Size(68, 24);
			this.txtDescription.Location = new System.Drawing.Point(74, 6);
			this.txtDescription.Size = new System.Drawing.Size(147, 21);
			this.label1.Location = new System.Drawing.Point(5, 9);
			this.label1.Size = new System.Drawing.Size(67, 24);
			this.ClientSize = new System.Drawing.Size(252, 329);

		}

	}
}
