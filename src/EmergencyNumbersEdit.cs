/*
 * Loads the row of the EmergencyNumbers table whose ID came to the constructor into three text
 * boxes, and on closing writes the trimmed texts back unless all three are empty. Load pushes the
 * first snapshot. Focus changes and the opening of either edit menu push another only when the
 * texts differ from the top of stkUndo. Undo and redo move snapshots between the two stacks, and a
 * push made after an undo empties stkRedo at the next menu popup. The clipboard commands act on
 * the last focused box, and Resize swaps between a landscape and a portrait layout.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using InTheHand.AdoceNet;

namespace CaldeFen
{
	/// <summary>
	/// Editor for one emergency contact, chosen by the ID passed to the constructor. The row is
	/// loaded when the form loads and written back when it closes. Edits are tracked as whole-form
	/// snapshots on two stacks.
	/// </summary>
	public class EmergencyNumbersEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parsed once in the constructor and joined into the select text of both the load and the
		/// save query, so both always address the same row.
		/// </summary>
		private int _ID;
		/// <summary>
		/// Scrollbar height for the current orientation. It is taken on Load and again after each
		/// Resize, and it is put back when the input panel closes.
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
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.MenuItem menuSelectAll;
		private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPhonenum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		/// <summary>
		/// Counts snapshots pushed by Load, the focus handler and the two menu popups, less one per
		/// undo. The popups compare it with im to tell a fresh edit from an undo.
		/// </summary>
		private int ic=0;
		/// <summary>
		/// Set equal to ic after each undo. When a later push raises ic above it, the next popup
		/// takes that as a fresh edit and empties stkRedo. Redo leaves both counters alone, so
		/// redoing never clears the remaining redo snapshots.
		/// </summary>
		private int im=0;
		/// <summary>
		/// The top of stkUndo is the current state, and the bottom is the record as loaded on
		/// Load. The popups treat a count of 1 as nothing to undo.
		/// </summary>
		private Stack stkUndo = new Stack();
		/// <summary>
		/// Holds snapshots taken off stkUndo by undo, with the most recently undone on top. Redo
		/// moves them back one at a time.
		/// </summary>
		private Stack stkRedo = new Stack();
		/// <summary>
		/// The text box that most recently got focus. It stays null until a box is focused, and
		/// while it is null the popups leave the clipboard items as Load set them.
		/// </summary>
		private TextBox thisControl = null;


		/// <summary>
		/// int.Parse throws on text that is not a whole number, so a bad ID fails here, before any
		/// control exists.
		/// </summary>
		public EmergencyNumbersEdit(string ID)
		{
			_ID = int.Parse(ID);
			InitializeComponent();
			this.Resize += new EventHandler(EmergencyNumbersEdit_Resize);
		}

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
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPhonenum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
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
            // vScrollBar
            // 
            this.vScrollBar.BackColor = System.Drawing.Color.White;
            this.vScrollBar.LargeChange = 52;
            this.vScrollBar.Location = new System.Drawing.Point(230, 24);
            this.vScrollBar.Maximum = 91;
            this.vScrollBar.Size = new System.Drawing.Size(16, 248);
            this.vScrollBar.SmallChange = 26;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlDetails);
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Size = new System.Drawing.Size(216, 296);
            // 
            // pnlDetails
            // 
            this.pnlDetails.BackColor = System.Drawing.Color.White;
            this.pnlDetails.Controls.Add(this.textBox2);
            this.pnlDetails.Controls.Add(this.txtNotes);
            this.pnlDetails.Controls.Add(this.label4);
            this.pnlDetails.Controls.Add(this.txtPhonenum);
            this.pnlDetails.Controls.Add(this.label3);
            this.pnlDetails.Controls.Add(this.txtName);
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
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(14, 107);
            this.txtNotes.Multiline = true;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(208, 128);
            this.txtNotes.Text = "";
            this.txtNotes.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtNotes.GotFocus += new System.EventHandler(this.control_GotFocus);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(22, 83);
            this.label4.Size = new System.Drawing.Size(56, 24);
            this.label4.Text = "Notes:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPhonenum
            // 
            this.txtPhonenum.Location = new System.Drawing.Point(88, 51);
            this.txtPhonenum.Size = new System.Drawing.Size(132, 21);
            this.txtPhonenum.Text = "";
            this.txtPhonenum.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtPhonenum.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtPhonenum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(8, 53);
            this.label3.Size = new System.Drawing.Size(72, 24);
            this.label3.Text = "Phone num:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(88, 13);
            this.txtName.Size = new System.Drawing.Size(132, 21);
            this.txtName.Text = "";
            this.txtName.LostFocus += new System.EventHandler(this.control_LostFocus);
            this.txtName.GotFocus += new System.EventHandler(this.control_GotFocus);
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControl_KeyUp);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Size = new System.Drawing.Size(63, 24);
            this.label1.Text = "Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Size = new System.Drawing.Size(257, 25);
            this.textBox1.Text = "";
            this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
            // 
            // EmergencyNumbersEdit
            // 
            this.ClientSize = new System.Drawing.Size(666, 369);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.vScrollBar);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Text = "Emergency Numbers";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EmergencyNumbersEdit_Closing);
            this.Load += new System.EventHandler(this.frmNewRecord_Load);
        }
		#endregion
 
        private void vScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            // Scrolling moves the details panel up inside panel1, below the header box. For
            // example, a Value of 26 gives Top = -26.
            pnlDetails.Top = - ((VScrollBar)sender).Value;
        }

        private void ChangComponentsText()
        {
            
        }
		/// <summary>
		/// Copies the three texts and the scroll position into the snapshot. The phone text goes
		/// into the field named Birthday, and getSnapshot reads it back from there.
		/// </summary>
		private void setSnapshot(ref SnapShotBirthdays sp)
		{
            sp.Name = txtName.Text;
            sp.Birthday = txtPhonenum.Text;
			sp.Notes = txtNotes.Text;
            sp.ScrollValue = vScrollBar.Value;
		}
		/// <summary>
		/// The scroll value is clamped because Maximum is 180 in landscape and 91 in portrait. For
		/// example, a snapshot taken at 150 in landscape and restored in portrait sets Value to 91.
		/// Setting Value raises ValueChanged, which moves pnlDetails to match.
		/// </summary>
		private void getSnapshot(SnapShotBirthdays sp)
		{
            txtName.Text = sp.Name;
            txtPhonenum.Text = sp.Birthday;
			txtNotes.Text = sp.Notes;
            vScrollBar.Value = Math.Max(vScrollBar.Minimum, Math.Min(vScrollBar.Maximum, sp.ScrollValue));
		}
		/// <summary>
		/// Only the three texts are compared. Scrolling alone or moving focus without typing never
		/// makes the form differ from the top snapshot, so neither pushes one.
		/// </summary>
		private bool CompareSnapshot(SnapShotBirthdays sp) 
		{
            if (txtName.Text != sp.Name)
            {
                return false;
            }
            if (txtPhonenum.Text != sp.Birthday)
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
		/// Text made only of spaces counts as not empty here, although the save trims it.
		/// </summary>
		private bool IsEmptyRecord()
		{
			// Check Name.
            if (txtName.Text != "")
			{
				return false;
			}
			// Check Phone number.
            if (txtPhonenum.Text != "")
			{
				return false;
			}
			if (txtNotes.Text != "")
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Reopens the same row by ID, writes the trimmed texts and updates it. Any exception only
		/// shows a warning, and the closing still goes ahead, so unsaved edits are then lost.
		/// </summary>
		private void SaveRecordertoDB()
		{
			try
			{
				using (Recordset rstAccount = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from EmergencyNumbers where ID=" + _ID))
				{
				    rstAccount.Fields["Name"].Value = txtName.Text.Trim();
                    rstAccount.Fields["Phonenum"].Value = txtPhonenum.Text.Trim();
                    rstAccount.Fields["Notes"].Value = txtNotes.Text.Trim();
                    rstAccount.Update();
                    rstAccount.Close();
				}
			}
			catch (System.Exception)
			{
				MessageBox.Show("The record could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
		}
		/// <summary>
		/// Each field is turned into a string with ToString and shown. The header box textBox1 gets
		/// the name as well.
		/// </summary>
		private void LoadRecordFromDB()
		{
			try
			{
				using (Recordset rstAccount = dbaccess.QueryTheRecords(Global.GetAppPath() + "\\PIM.tmp", "select * from EmergencyNumbers where ID=" + _ID))
				{
					// The header repeats the name with two leading spaces as an indent.
					textBox1.Text = "  " + rstAccount.Fields["Name"].Value.ToString();
					txtName.Text = rstAccount.Fields["Name"].Value.ToString();
					txtPhonenum.Text = rstAccount.Fields["Phonenum"].Value.ToString();
					txtNotes.Text = rstAccount.Fields["Notes"].Value.ToString();
					rstAccount.Close();
				}
			}
			catch (System.Exception)
			{
				// On failure the fields stay empty.
				return;
			}
		}
		/// <summary>
		/// OriginalHeight is kept so the scrollbar can be restored after the input panel closes.
		/// The first snapshot holds the loaded record and points at txtName, so undoing back to
		/// the start focuses it.
		/// </summary>
		private void frmNewRecord_Load(object sender, System.EventArgs e)
		{
			// Remember the Height of VScrollbar.
            OriginalHeight = this.vScrollBar.Height;			
			// Set the Menuitems statements.
			menuUndo.Enabled = false;
			menuRedo.Enabled = false;
			menuCut.Enabled = false;
			menuCopy.Enabled = false;
			menuPaste.Enabled = false;
			menuClear.Enabled = false;
			menuSelectAll.Enabled = false;
			// The record has to be loaded before the first snapshot is taken, so that the bottom
			// of stkUndo holds the stored values and not blank boxes.
			LoadRecordFromDB();
			// Push the first Snapshot.
			SnapShotBirthdays sp = new SnapShotBirthdays();
			setSnapshot(ref sp);
            sp.tbfocused = this.txtName;
			stkUndo.Push(sp);
			ic++;
		}
		/// <summary>
		/// When a box holds exactly one character, it is turned to upper case, so "a" becomes "A".
		/// The caret is put back after it so typing continues at the end. This handler is attached
		/// only to the name and phone boxes.
		/// </summary>
		private void txtControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (((TextBox)sender).Text.Length==1) 
			{
				char[] tmp=((TextBox)sender).Text.ToCharArray();
				((TextBox)sender).Text=char.ToUpper(tmp[0]).ToString();
				((TextBox)sender).SelectionStart=1;
				((TextBox)sender).SelectionLength=0;
			}
		}
		/// <summary>
		/// Up and Down step by 26, the same as SmallChange, and are clamped to the scrollbar range.
		/// For example, Down at 80 in portrait gives Min(91, 106) = 91.
		/// </summary>
		private void frmNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode) 
			{
				// Closing runs EmergencyNumbersEdit_Closing, which saves the changes.
				case Keys.Enter:
					this.Close();
					break;
                case Keys.Up:
                    vScrollBar.Value = Math.Max(vScrollBar.Minimum, vScrollBar.Value - 26);
                    break;
                case Keys.Down:
                    vScrollBar.Value = Math.Min(vScrollBar.Maximum, vScrollBar.Value + 26);
                    break;
				case Keys.Left:
				case Keys.Right:
					return;
			}
		}
		private void control_LoseFocus(object sender, System.EventArgs e)
		{
			inputPanel2.Enabled=false;
		}
		/// <summary>
		/// A snapshot is pushed when the Edit menu opens, because typing alone pushes none. The
		/// Undo state is worked out again after the push, since the stack count has changed. Once
		/// ic is above im, stkRedo is emptied. After Load, ic is 1 and im is 0, so the first popup
		/// clears the already empty stack.
		/// </summary>
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			menuUndo.Enabled=(stkUndo.Count!=1);
			menuRedo.Enabled=(stkRedo.Count!=0);
			if (!(CompareSnapshot((SnapShotBirthdays)stkUndo.Peek()))) 
			{
				// Push a new Snapshot.
				SnapShotBirthdays sp = new SnapShotBirthdays();
				setSnapshot(ref sp);
				sp.tbfocused=thisControl;
				stkUndo.Push(sp);
				ic++;
				menuUndo.Enabled=(stkUndo.Count!=1);
			}
			if (im<ic) 
			{
				while (stkRedo.Count!=0) 
				{
					stkRedo.Pop();
				}
				menuRedo.Enabled=false;
			}
			// Without a focused box, the clipboard items keep the states they had before.
			if (thisControl==null) 
			{
				return;
			}
			if (thisControl.SelectionLength>0) 
			{
				menuCut.Enabled=true;
				menuCopy.Enabled=true;
				menuClear.Enabled=true;
			} 
			else 
			{
				menuCut.Enabled=false;
				menuCopy.Enabled=false;
				menuClear.Enabled=false;
			}

			if (thisControl.Text!="") 
			{
				menuSelectAll.Enabled=true;
			} 
			else 
			{
				menuSelectAll.Enabled=false;
			}
			if (Clipboard.IsClipboardTextAvailable()) 
			{
				menuPaste.Enabled=true;
			} 
			else 
			{
				menuPaste.Enabled=false;
			}
		}
		/// <summary>
		/// The top snapshot moves to stkRedo, and the one below is restored and focused. That focus
		/// runs control_GotFocus, which finds the texts equal to the new top and pushes nothing.
		/// Lowering ic and setting im to it keeps stkRedo until a new change is pushed.
		/// </summary>
		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			if (stkUndo.Count==0) 
			{
				return;
			}
			stkRedo.Push(stkUndo.Pop());
			SnapShotBirthdays sp = (SnapShotBirthdays)stkUndo.Peek();
			getSnapshot(sp);
			sp.tbfocused.Focus();
			ic--;
			im=ic;
		}
		/// <summary>
		/// The redo snapshot is restored before it is moved, so its texts match the new top of
		/// stkUndo. The focus handler that then runs pushes nothing.
		/// </summary>
		private void menuRedo_Click(object sender, System.EventArgs e)
		{
			if (stkRedo.Count==0) 
			{
				return;
			}
			SnapShotBirthdays sp = (SnapShotBirthdays)stkRedo.Peek();
			getSnapshot(sp);
			stkUndo.Push(stkRedo.Pop());
			sp.tbfocused.Focus();
		}
		/// <summary>
		/// Copies the selected text to the clipboard and then removes it. For example, "Hello" with
		/// SelectionStart 1 and SelectionLength 3 copies "ell" and leaves "Ho".
		/// </summary>
		private void menuCut_Click(object sender, System.EventArgs e)
		{
			string sel=thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(sel);
			thisControl.Text=thisControl.Text.Remove(thisControl.SelectionStart,thisControl.SelectionLength);
		}
		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			string sel=thisControl.Text.Substring(thisControl.SelectionStart,thisControl.SelectionLength);
			Clipboard.SetClipboardText(sel);
		}                    
		/// <summary>
		/// Replaces the selection with the clipboard text at the selection start. For example,
		/// "Hello" with a selection at 1 of length 3 and "XY" on the clipboard becomes "HXYo".
		/// </summary>
		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			string TheString=thisControl.Text;
			int loc=thisControl.SelectionStart;
			string paste=Clipboard.GetClipboardText();
			TheString=TheString.Remove(loc,thisControl.SelectionLength);
			TheString=TheString.Insert(loc,paste);
			thisControl.Text=TheString;
		}
		private void menuClear_Click(object sender, System.EventArgs e)
		{
			thisControl.Text="";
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
			// While the input panel is shown, the scrollbar shrinks to the visible desktop height
			// less the 25-high header box, so its lower end stays reachable.
			if(inputPanel2.Enabled)
			this.vScrollBar.Height=inputPanel2.VisibleDesktop.Height - 25;
			else 
			this.vScrollBar.Height=this.OriginalHeight;

		}
		/// <summary>
		/// Shows the input panel and attaches the shared context menu to this box only;
		/// control_LostFocus takes it off again. thisControl is set before the snapshot check, so
		/// the clipboard items act on this box.
		/// </summary>
		private void control_GotFocus(object sender, System.EventArgs e)
		{
			inputPanel2.Enabled=true;
			((TextBox)sender).ContextMenu=this.contextMenu1;
			this.thisControl=(TextBox)sender;
			// This push records the newly focused box and, as a fresh edit, raises ic.
			if (!CompareSnapshot((SnapShotBirthdays)stkUndo.Peek())) 
			{
				// Push a new Snapshot.
				SnapShotBirthdays sp = new SnapShotBirthdays();
				setSnapshot(ref sp);
				sp.tbfocused=(TextBox)sender;
				stkUndo.Push(sp);
				ic++;
			}		
		}
		/// <summary>
		/// A record with a phone number or notes but no name is saved as "Unnamed". A form left
		/// with all three boxes empty writes nothing to the database.
		/// </summary>
		private void EmergencyNumbersEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Check DB.
			if (!IsEmptyRecord()) 
			{
                if (txtName.Text == "")
				{
                    txtName.Text = "Unnamed";
				}
				SaveRecordertoDB();
			}
			inputPanel2.EnabledChanged -= new EventHandler(inputPanel2_EnabledChanged);
		}

		private void textBox1_GotFocus(object sender, System.EventArgs e)
		{
			// The header box is display only. Focus is passed to the hidden textBox2.
			textBox2.Focus();
		}

		/// <summary>
		/// Does the same work as menuEdit_Popup for the context menu items. Both popups share the
		/// stacks and both counters, so a snapshot pushed by one is the top that the other compares
		/// against.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			menupUndo.Enabled=(stkUndo.Count!=1);
			menupRedo.Enabled=(stkRedo.Count!=0);
			if (!(CompareSnapshot((SnapShotBirthdays)stkUndo.Peek()))) 
			{
				// Push a new Snapshot.
				SnapShotBirthdays sp = new SnapShotBirthdays();
				setSnapshot(ref sp);
				sp.tbfocused=thisControl;
				stkUndo.Push(sp);
				ic++;
				menupUndo.Enabled=(stkUndo.Count!=1);
			}
			if (im<ic) 
			{
				while (stkRedo.Count!=0) 
				{
					stkRedo.Pop();
				}
				menupRedo.Enabled=false;
			}
			if (thisControl==null) 
			{
				return;
			}
			if (thisControl.SelectionLength>0) 
			{
				menupCut.Enabled=true;
				menupCopy.Enabled=true;
				menupClear.Enabled=true;
			} 
			else 
			{
				menupCut.Enabled=false;
				menupCopy.Enabled=false;
				menupClear.Enabled=false;
			}
			if (thisControl.Text!="") 
			{
				menupSelectAll.Enabled=true;
			} 
			else 
			{
				menupSelectAll.Enabled=false;
			}
			if (Clipboard.IsClipboardTextAvailable()) 
			{
				menupPaste.Enabled=true;
			} 
			else 
			{
				menupPaste.Enabled=false;
			}
		}

		/// <summary>
		/// Removing the menu here means the context menu only ever appears on the box that has
		/// focus.
		/// </summary>
		private void control_LostFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).ContextMenu=null;
		}

        /// <summary>
        /// The screen is taken as landscape when it is wider than tall, and the shared Global.LSM
        /// flag is set to match. The scrollbar is shown only in landscape. The height is read after
        /// the layout is applied, so the input panel handler restores the height of the current
        /// orientation.
        /// </summary>
        private void EmergencyNumbersEdit_Resize(object sender, System.EventArgs e)
        {
			// Handle Landscape Mode
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
                Global.LSM = true;
                Landscape();
                this.vScrollBar.Visible = true;
			}
            else
			{
                Global.LSM = false;
                Portrait();
                this.vScrollBar.Visible = false;
			}
            OriginalHeight = this.vScrollBar.Height;
        }
		/// <summary>
		/// The boxes are widened to fill the wider panel. The vertical positions of the details
		/// controls match the portrait layout, so scroll values keep the same meaning.
		/// </summary>
		private void Landscape()
		{
            vScrollBar.Location = new Point(304, 24);
            vScrollBar.Maximum = 180;
            vScrollBar.Size = new Size(16, 164);
            this.textBox1.Location = new Point(-1, 0);
            this.textBox1.Size = new Size(321, 25);
            panel1.Location = new Point(1, 24);
            panel1.Size = new Size(303, 164);
            this.pnlDetails.Location = new Point(2, 2);
            // pnlDetails is taller than panel1 (326 against 164), and the scrollbar reaches the
            // rest of it.
            this.pnlDetails.Size = new Size(302, 326);
            this.txtNotes.Location = new Point(14, 107);
            this.txtNotes.Size = new Size(274, 128);
            this.label4.Location = new Point(22, 83);
            this.label4.Size = new Size(56, 24);
            this.txtPhonenum.Location = new Point(88, 51);
            this.txtPhonenum.Size = new Size(192, 21);
            this.label3.Location = new Point(8, 53);
            this.label3.Size = new Size(72, 24);
            this.txtName.Location = new Point(88, 13);
            this.txtName.Size = new Size(192, 21);
            this.label1.Location = new Point(16, 16);
            this.label1.Size = new Size(63, 24);
            base.ClientSize = new Size(546, 345);
		}
		/// <summary>
		/// Puts back the designer layout, with panel1 widened to 226. The scrollbar Maximum goes
		/// back to 91.
		/// </summary>
		private void Portrait()
		{
            vScrollBar.Size = new Size(16, 248);
            vScrollBar.Location = new Point(230, 24);
            vScrollBar.Maximum = 91;
            this.textBox1.Location = new Point(-1, 0);
            this.textBox1.Size = new Size(257, 25);
            panel1.Location = new Point(0, 24);
            panel1.Size = new Size(226, 296);
            this.pnlDetails.Location = new Point(2, 2);
            this.pnlDetails.Size = new Size(230, 326);
            this.txtNotes.Location = new Point(14, 107);
            this.txtNotes.Size = new Size(208, 128);
            this.label4.Location = new Point(22, 83);
            this.label4.Size = new Size(56, 24);
            this.txtPhonenum.Location = new Point(88, 51);
            this.txtPhonenum.Size = new Size(132, 21);
            this.label3.Location = new Point(8, 53);
            this.label3.Size = new Size(72, 24);
            this.txtName.Location = new Point(88, 13);
            this.txtName.Size = new Size(132, 21);
            this.label1.Location = new Point(16, 16);
            this.label1.Size = new Size(63, 24);
			base.ClientSize = new Size(666,369);
		}
	}
}
