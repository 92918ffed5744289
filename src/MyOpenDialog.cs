/*
 * Lets the user browse the device's folders in a tree and the selected folder's contents in a
 * detail list, then publishes the chosen path through Global.OpenDilogFileName and the OpenMe
 * event. On load it walks the whole folder tree from the root and lists the root's contents.
 * Selecting a tree node refills the shared FilesInfo list and rebuilds the list view from it, so
 * list row i shows FilesInfo[i]. Column clicks sort FilesInfo in place, and dragging on the form
 * background moves a splitter that resizes the tree and list on release. Closing publishes the
 * path unless Cancel was chosen.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;

namespace CaldeFen
{
	/// <summary>
	/// Dialog for choosing a file or folder on the device.
	/// </summary>
	public class MyOpenDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox picSplitter;
		private System.Windows.Forms.TreeView tvFolders;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuOpen;
		private System.Windows.Forms.MenuItem menuCancel;
		private System.Windows.Forms.MenuItem menuEdit;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbOpen;
		private System.Windows.Forms.ToolBarButton tbBack;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// True only between a mouse-down and mouse-up on the form background; mouse-move
		/// repositions the splitter only while it is set.
		/// </summary>
		bool Moving =false;
		/// <summary>
		/// Holds sFile entries for the current folder, folders first, then files; the menu handlers
		/// and Closing index it with list view row numbers, so it must stay in the same order as
		/// the list rows.
		/// </summary>
		ArrayList FilesInfo=new ArrayList();
		/// <summary>
		/// Direction of the next column sort; it flips after every click whatever the column, so a
		/// click on a new column may sort descending.
		/// </summary>
		bool ASC=true;
		/// <summary>
		/// Cleared only by Cancel; any other way of closing the form leaves it true and so
		/// publishes a path.
		/// </summary>
		bool bOpenDialog=true;
		/// <summary>
		/// Created in Load; every icon lookup uses it, so the fill and list methods must not run
		/// before Load.
		/// </summary>
		private SysImageList sysilsSmall=null;		
		/// <summary>
		/// Returns the native handle of the window holding mouse capture; Load uses it to get the
		/// controls' handles.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint="GetCapture")]
		public static extern IntPtr GetCapture();	
		private EventHandler openMeHandler;
		public event EventHandler OpenMe
		{
			// Synchronized add and remove lock the instance, so two concurrent subscriptions
			// cannot lose a combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				openMeHandler = (EventHandler)Delegate.Combine(openMeHandler,value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				openMeHandler = (EventHandler)Delegate.Remove(openMeHandler,value);
			}
		}

		/// <summary>
		/// Resize sets this back to true after each call, so a false value skips at most one
		/// relayout.
		/// </summary>
		private bool ModeChange=true;
		public MyOpenDialog()
		{
			InitializeComponent();
			// Both image lists load the same two resources; index 0 is the Open button image and
			// index 1 is the Back button image.
			System.Resources.ResourceManager resources=new System.Resources.ResourceManager(typeof(MyOpenDialog));
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbOpen = new System.Windows.Forms.ToolBarButton();
			this.tbBack = new System.Windows.Forms.ToolBarButton();
			// 
			// imageList1
			// 
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imageList1.ImageSize=new System.Drawing.Size(16,16);
		//
		// toolBar1
		// 
		this.Controls.Add(this.toolBar1);
		this.toolBar1.Buttons.Add(tbOpen);
		this.toolBar1.Buttons.Add(tbBack);
		this.toolBar1.ImageList = imageList1;
		this.tbOpen.ImageIndex = 0;
		this.tbBack.ImageIndex = 1;  
              // 
		// OpenDialog
		// 
		
		toolBar1.ButtonClick +=new ToolBarButtonClickEventHandler(toolBar1_ButtonClick);
		Resize +=new EventHandler(MyOpenDialog_Resize);
		
		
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MyOpenDialog));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuEdit = new System.Windows.Forms.MenuItem();
			this.menuOpen = new System.Windows.Forms.MenuItem();
			this.menuCancel = new System.Windows.Forms.MenuItem();
			this.picSplitter = new System.Windows.Forms.PictureBox();
			this.tvFolders = new System.Windows.Forms.TreeView();
			this.lvFiles = new System.Windows.Forms.ListView();
			this.imageList = new System.Windows.Forms.ImageList();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuEdit);
			// 
			// menuEdit
			// 
			this.menuEdit.MenuItems.Add(this.menuOpen);
			this.menuEdit.MenuItems.Add(this.menuCancel);
			this.menuEdit.Text = "Edit";
			// 
			// menuOpen
			// 
			this.menuOpen.Text = "Open...";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// menuCancel
			// 
			this.menuCancel.Text = "Cancel...";
			this.menuCancel.Click += new System.EventHandler(this.menuCancel_Click);
			// 
			// picSplitter
			// 
			this.picSplitter.Location = new System.Drawing.Point(0, 93);
			this.picSplitter.Size = new System.Drawing.Size(240, 8);
			this.picSplitter.Visible = false;
			// 
			// tvFolders
			// 
			this.tvFolders.ImageIndex = -1;
			this.tvFolders.SelectedImageIndex = -1;
			this.tvFolders.Size = new System.Drawing.Size(240, 128);
			this.tvFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFolders_AfterSelect);
			// 
			// lvFiles
			// 
			this.lvFiles.Location = new System.Drawing.Point(0, 136);
			this.lvFiles.Size = new System.Drawing.Size(240, 132);
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.lvFiles.ItemActivate += new System.EventHandler(this.lvFiles_ItemActivate);
			this.lvFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvFiles_ColumnClick);

			this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			
			// 
			// MyOpenDialog
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.picSplitter);
			this.Controls.Add(this.lvFiles);
			this.Controls.Add(this.tvFolders);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "Pocket SafeHold";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyOpenDialog_MouseDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OpenDialog_Closing);
			this.Load += new System.EventHandler(this.MyOpenDialog_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MyOpenDialog_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyOpenDialog_MouseMove);

		}
		#endregion

		private void MyOpenDialog_Load(object sender, System.EventArgs e)
		{
			//Init Small Icons
			sysilsSmall=new SysImageList(SysImageListSize.smallIcons);
			// Giving a control capture and calling GetCapture straight away yields that control's
			// native handle; capture is released again so normal input resumes.
			this.tvFolders.Capture=true;
			IntPtr tvCapt=GetCapture();this.tvFolders.Capture=false;
			this.lvFiles.Capture=true;
			IntPtr lvCapt=GetCapture();
			SysImageListHelper.SetTreeViewImageList(tvCapt,this.tvFolders,sysilsSmall,false);
			SysImageListHelper.SetListViewImageList(lvCapt,this.lvFiles,sysilsSmall,false);			
			this.lvFiles.Capture=false;
			
			Directory.GetDirectories("\\");			
			// The root label is display text, not a path; path code elsewhere strips it from
			// FullPath.
			tvFolders.Nodes.Add("Pocket PC");
			tvFolders.Nodes[0].ImageIndex=sysilsSmall.IconIndex("\\",true);
			tvFolders.Nodes[0].SelectedImageIndex=sysilsSmall.IconIndex("\\",true,ShellIconStateConstants.ShellIconStateOpen);
			TreeNode t=tvFolders.Nodes[tvFolders.Nodes.Count-1];
			// Walks every subfolder of the device once at startup, so later folder selection needs
			// no tree refill.
			FillFlodersTree(ref t,"\\");						
			tvFolders.Nodes[0].Expand();
			
			this.FillArrayList(ref FilesInfo,"\\");			
			this.ResetListView(ref lvFiles,FilesInfo);	
		}

		private void MyOpenDialog_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The bar is 8 pixels tall, so subtracting 4 centres it on the touch point.
			this.picSplitter.Top = e.Y - 4;
			this.picSplitter.Visible = true;
			Moving=true;	
		}

		private void MyOpenDialog_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.Moving)
				this.picSplitter.Top = e.Y - 4;
		}

		private void MyOpenDialog_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Example: release at Y=100 with the tree at top 0 gives a tree height of 95, a list
			// top of 105, and a list filling the form from 105 down.
			this.tvFolders.Height = e.Y - 5;
			this.lvFiles.Top=tvFolders.Top+(tvFolders.Height)+10;
			this.lvFiles.Height=this.Height-this.lvFiles.Top;
			this.picSplitter.Visible = false;
			Moving=false;
		}

		/// <summary>
		/// Adds a child node per subdirectory and recurses into it; an exception stops only the
		/// remaining siblings at that level, and nodes already added stay.
		/// </summary>
		private void FillFlodersTree(ref TreeNode tn,string theDirectory)
		{
			try
			{
				string[] dirs;
				dirs=Directory.GetDirectories(theDirectory);
				
				foreach(string d in dirs)
				{
					// Keeps the text after the last backslash, e.g. "\Windows\Fonts" becomes
					// "Fonts".
					tn.Nodes.Add(d.Substring(d.LastIndexOf("\\")+1,d.Length-1-d.LastIndexOf("\\")));
					TreeNode t=tn.Nodes[tn.Nodes.Count-1];
					// Rebuilds the real path from the node: "Pocket PC\Windows\Fonts" trimmed of
					// backslashes, then taken from its first backslash, becomes "\Windows\Fonts".
					t.ImageIndex=sysilsSmall.IconIndex(t.FullPath.Trim(new char[]{'\\'}).Substring(t.FullPath.Trim(new char[]{'\\'}).IndexOf("\\"),t.FullPath.Trim(new char[]{'\\'}).Length-t.FullPath.Trim(new char[]{'\\'}).IndexOf("\\")),true);
					t.SelectedImageIndex=sysilsSmall.IconIndex(t.FullPath.Trim(new char[]{'\\'}).Substring(t.FullPath.Trim(new char[]{'\\'}).IndexOf("\\"),t.FullPath.Trim(new char[]{'\\'}).Length-t.FullPath.Trim(new char[]{'\\'}).IndexOf("\\")),true,ShellIconStateConstants.ShellIconStateOpen);

					FillFlodersTree(ref t,t.FullPath.Trim(new char[]{'\\'}).Substring(t.FullPath.Trim(new char[]{'\\'}).IndexOf("\\"),t.FullPath.Trim(new char[]{'\\'}).Length-t.FullPath.Trim(new char[]{'\\'}).IndexOf("\\")));
				}
			}
			catch(Exception)
			{
				return;
			}
		}
		
		/// <summary>
		/// Clears the list first; a missing path leaves it empty, and any listing exception clears
		/// the partial results too.
		/// </summary>
		private void FillArrayList(ref ArrayList al,string FilePath)
		{
			al.Clear();
			if(Directory.Exists(FilePath))
			{
				try
				{
					string[] dirs;
					dirs=Directory.GetDirectories(FilePath);
				
					foreach(string d in dirs)
					{
						sFile sf=new sFile();
						sf.FullName=d;
						sf.Type="Folder";
						sf.Modified=Directory.GetLastWriteTime(d).ToString();
						FordProcess FP=new FordProcess(d);
						sf.Size=FP.GetFolderLenth().ToString();
						sf.Name=d.Substring(d.LastIndexOf("\\")+1,d.Length-1-d.LastIndexOf("\\"));
						al.Add(sf);
					
					}

					string[] files;
					files=Directory.GetFiles(FilePath);
					foreach(string f in files)
					{
						sFile sf=new sFile();
						try
						{							
							// Size is read by opening the file; an unreadable or locked file still
							// gets an entry with size "0".
							using (FileStream fs=File.OpenRead(f))
							{
								sf.Size=fs.Length.ToString();
							}
						}
						catch
						{
							sf.Size="0";
						}

						sf.FullName=f;
						sf.Type="File";
						sf.Modified=File.GetLastWriteTime(f).ToString();
						sf.Name=f.Substring(f.LastIndexOf("\\")+1,f.Length-1-f.LastIndexOf("\\"));
						al.Add(sf);
					}
				}
				catch(Exception)
				{
					al.Clear();
					;
				}
			}
		}

		private void tvFolders_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			Cursor.Current=Cursors.WaitCursor;		
			string Pth="";
			// The root maps to "\"; other nodes keep the backslash after the label, e.g. "Pocket
			// PC\Windows" becomes "\Windows".
			if(tvFolders.SelectedNode.FullPath=="Pocket PC")
			{
				Pth="\\"+tvFolders.SelectedNode.FullPath.Replace("Pocket PC","");
			}
			else
			{
				Pth=tvFolders.SelectedNode.FullPath.Replace("Pocket PC","");
			}
			FillArrayList(ref FilesInfo,Pth);
			ResetListView(ref lvFiles,FilesInfo);
			if(Cursor.Current!=null)
			{
				Cursor.Current=Cursors.Default;
			}
		}

		/// <summary>
		/// Rebuilds columns on every call; widths are 1/3, 1/5, 1/5 and 4/15 of the list width,
		/// e.g. 80, 48, 48 and 64 for 240. The header texts double as sort keys in Sort.
		/// </summary>
		private void ResetListView(ref ListView lv,ArrayList al)
		{
			lv.Clear();
			lv.View=View.Details;
			lv.FullRowSelect=true;
			lv.HeaderStyle=ColumnHeaderStyle.Clickable;
			lv.Columns.Add("Name",lv.Width/3,HorizontalAlignment.Left);
			lv.Columns.Add("Size",lv.Width/5,HorizontalAlignment.Left);
			lv.Columns.Add("Type",lv.Width/5,HorizontalAlignment.Left);
			lv.Columns.Add("Modified",4*lv.Width/15,HorizontalAlignment.Left);	
			
			foreach(Object o in al)
			{
				ListViewItem lvi=new ListViewItem(((sFile)o).Name);
				lvi.SubItems.Add(Global.FormatSize(((sFile)o).Size));
				lvi.SubItems.Add(((sFile)o).Type);
				lvi.SubItems.Add(((sFile)o).Modified);
				string fn="";
				// A folder gets a trailing backslash so it is shown with the folder icon.
				if(((sFile)o).Type=="Folder")
				{
					fn=((sFile)o).FullName+"\\";
				}
				else
				{
					fn=((sFile)o).FullName;
				}
				lvi.ImageIndex=sysilsSmall.IconIndex(fn,true);
				lv.Items.Add(lvi);
			}
		}

		private void menuEncrypt_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Uses the first selected row as an index into FilesInfo; any exception while
				// opening the form is swallowed.
				if(lvFiles.SelectedIndices.Count>0)
				{
					New newForm=new New(((sFile) FilesInfo[lvFiles.SelectedIndices[0]]).FullName);
					newForm.Show();		
				}
			}
			catch(Exception)
			{
				;
			}
		}

		private void menuDecrypt_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(lvFiles.SelectedIndices.Count>0)
				{
					frmDecrypt Decrypt=new frmDecrypt(((sFile) FilesInfo[lvFiles.SelectedIndices[0]]).FullName);
					Decrypt.Show();			
				}
			}
			catch(Exception)
			{
				;
			}
		}

		/// <summary>
		/// The column header text picks the comparer, which sorts the list in place.
		/// </summary>
		private void Sort(ref ArrayList AL,string SortBy,bool Asc)
		{			
			IComparer comp=null;
			switch(SortBy)
			{
				case "Name":
					if(Asc) comp=new SortNameAsc();
					else comp=new SortNameDesc();
					break;
				case "Size":
					if(Asc) comp=new SortSizeAsc();
					else comp=new SortSizeDesc();
					break;
				case "Type":
					if(Asc) comp=new SortTypeAsc();
					else comp=new SortTypeDesc();
					break;
				case "Modified":
					if(Asc) comp=new SortModifiedAsc();
					else comp=new SortModifiedDesc();
					break;
			}
			AL.Sort(comp);
		}

		/// <summary>
		/// Only the rows are rebuilt; the columns and their widths stay, and the row order again
		/// matches FilesInfo.
		/// </summary>
		private void lvFiles_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			this.Sort(ref FilesInfo,this.lvFiles.Columns[e.Column].Text,ASC);
			ASC=!ASC;
			
			lvFiles.Items.Clear();
			foreach(Object o in FilesInfo)
			{
				ListViewItem lvi=new ListViewItem(((sFile)o).Name);
				lvi.SubItems.Add(Global.FormatSize(((sFile)o).Size));
				lvi.SubItems.Add(((sFile)o).Type);
				lvi.SubItems.Add(((sFile)o).Modified);
				string fn="";
				if(((sFile)o).Type=="Folder")
				{
					fn=((sFile)o).FullName+"\\";
				}
				else
				{
					fn=((sFile)o).FullName;
				}
				lvi.ImageIndex=sysilsSmall.IconIndex(fn,true);
				lvFiles.Items.Add(lvi);
			}
		}

		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			bOpenDialog=true;																													  
			this.Close();
		}

		private void menuCancel_Click(object sender, System.EventArgs e)
		{
			bOpenDialog=false;
			this.Close();
		}

		/// <summary>
		/// Prefers the selected list row's full path; otherwise it uses the tree node, dropping the
		/// 9-character label, so "Pocket PC\Windows" becomes "\Windows" and the root gives an empty
		/// string. Any exception also gives an empty string.
		/// </summary>
		private void OpenDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(bOpenDialog)
			{
				try
				{
					//Using selected position in ListView to get Path to use it for open
					//existing file or create new on selected point
					//Or using Selected in TreeView node...	
					//used selected index in lvFiles for more reliable 	
					if(lvFiles.SelectedIndices.Count>0)
					{
						Global.OpenDilogFileName=((sFile) FilesInfo[lvFiles.SelectedIndices[0]]).FullName;
					}
					else
					{
						if(tvFolders.SelectedNode.FullPath=="Pocket PC")
						{
							Global.OpenDilogFileName="";
						}
						else
						{
							Global.OpenDilogFileName=tvFolders.SelectedNode.FullPath.Substring(9);
						}
					}
				}
				catch(Exception)
				{
					Global.OpenDilogFileName="";
				}
				// Raised after the path is stored, so handlers read Global.OpenDilogFileName.
				if(openMeHandler!=null)//if openMeHandler is not null then call the delegated method.
				{					
					openMeHandler(null,null);
				}
			}
		
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Any button other than Open, which here is Back, acts as Cancel.
			if (e.Button == tbOpen)
			{
				menuOpen_Click(null,null);
				return;
			}
			menuCancel_Click(null,null);
		}

		private void MyOpenDialog_Resize(object sender, System.EventArgs e)
		{
			// Chooses the layout from the screen shape and records it in Global.LSM for other
			// forms.
			if(ModeChange) // is change called from the reals resize event
			{
				//Change the layout if we are in the Landscape mode...
				if(Screen.PrimaryScreen.Bounds.Width>Screen.PrimaryScreen.Bounds.Height)
				{
					Global.LSM=true;
					this.Landscape();
				}
				else
				{
					Global.LSM=false;
					this.Portrait();
				}
			}
			ModeChange=true;
		}

		private void Landscape()
		{
			this.picSplitter.Location=new Point(0,48);
			this.picSplitter.Size=new Size(319,8);
			this.tvFolders.Size=new Size(320,83);
			
			this.lvFiles.Location=new Point(0,90);
			this.lvFiles.Size=new Size(320,98);
			this.lvFiles.View=View.Details;			
			// Landscape uses fixed sizes and, unlike Portrait, also sets the client size.
			this.ClientSize=new Size(522,361);
		}
		
		
		private void Portrait()
		{
			this.picSplitter.Location=new Point(0,93);
			this.picSplitter.Size=new Size(240,8);
			this.tvFolders.Size=new Size(240,128);
			this.lvFiles.Location=new Point(0,136);
			this.lvFiles.Size=new Size(240,132);
			this.lvFiles.View=View.Details;
			
			this.imageList.ImageSize=new Size(16,16);
		}
		
		/// <summary>
		/// Activating a row closes the dialog as Open, even for a folder, rather than browsing into
		/// it.
		/// </summary>
		private void lvFiles_ItemActivate(object sender, System.EventArgs e)
		{
			menuOpen_Click(null,null);
		}
	}
}
