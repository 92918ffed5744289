/*
 * Shows a two-pane file browser: a folder tree above and a detail list of the selected folder's
 * entries below, with Encrypt and Decrypt actions for the selected entry. Load builds the whole
 * folder tree depth-first from the device root and lists the root's entries. Selecting a node
 * turns its tree path into a file-system path, refills the shared FilesInfo list and rebuilds the
 * rows from it. Rows are built in FilesInfo order wherever they are filled, so a selected row
 * index maps straight back to its entry. A draggable splitter and screen-orientation handling
 * rearrange the panes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CaldeFen;


namespace CaldeFen
{
	/// <summary>
	/// Summary description for FileExplorer.
	/// </summary>
	public class   FileExplorer : System.Windows.Forms.Form
	{
		#region 变量定义
		/// <summary>
		/// True between a mouse press and its release on the form; while it is set, mouse moves
		/// drag the splitter image.
		/// </summary>
		private  bool Moving = false;
		#region Win32Api
		/// <summary>
		/// Native call that returns the handle of the window holding mouse capture; Load uses it to
		/// get the native handles of the tree and list controls.
		/// </summary>
		[DllImport("coredll.dll")]
		public static extern System.IntPtr GetCapture();
		#endregion
		private System.Windows.Forms.PictureBox picSplitter;
		private System.Windows.Forms.TreeView tvFolders;
		private System.Windows.Forms.ListView lvFiles;
		/// <summary>
		/// Entries of the folder currently shown, folders first and then files. List view row i
		/// corresponds to FilesInfo[i], so any reorder must be followed by rebuilding the rows.
		/// </summary>
		private ArrayList FilesInfo = new ArrayList();
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuEncrypt;
		private System.Windows.Forms.MenuItem menuDecrypt;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// System small-icon list created in Load. Every icon index for tree nodes and list rows
		/// comes from it, so it must exist before any fill method runs.
		/// </summary>
		private SysImageList sysilsSmall=null;
		/// <summary>
		/// Direction of the next column sort. It flips after every column click and is shared by
		/// all columns.
		/// </summary>
		private bool ASC=true;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbDecrypt;
		private System.Windows.Forms.ToolBarButton tbEncrypt;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// When false, the next Resize skips the orientation layout. Splitter release sets it false
		/// so the dragged pane sizes survive, and Resize sets it back to true.
		/// </summary>
		private bool ModeChange = true;
		#endregion
		
		#region 实现方法
		/// <summary>
		/// Builds the designer parts, then adds a toolbar whose two buttons reuse the Encrypt and
		/// Decrypt menu handlers, and hooks Resize for orientation changes.
		/// </summary>
		public FileExplorer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			//实例化图片控件
			//
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FileExplorer));
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbDecrypt = new System.Windows.Forms.ToolBarButton();
			this.tbEncrypt = new System.Windows.Forms.ToolBarButton();

			// Images 0 and 1 of this list are picked by the ImageIndex values set on the decrypt
			// and encrypt buttons below.
			this.imageList1.Images.Add((System.Drawing.Image)(resources.GetObject("resource")));
			this.imageList1.Images.Add((System.Drawing.Image)(resources.GetObject("resource1")));
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// toolBar1
			// 
			this.Controls.Add(this.toolBar1);
			this.toolBar1.Buttons.Add(this.tbDecrypt);
			this.toolBar1.Buttons.Add(this.tbEncrypt);
			this.toolBar1.ImageList = this.imageList1;
			this.tbDecrypt.ImageIndex = 0;
			this.tbEncrypt.ImageIndex = 1;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			this.Resize+=new EventHandler(FileExplorer_Resize);
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#endregion

		#region 初始化页面
		/// <summary>
		/// Creates the menu, the hidden splitter image, the folder tree and the file list in the
		/// portrait layout (240 pixels wide). It also wires the mouse handlers that drag the
		/// splitter.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FileExplorer));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuEncrypt = new System.Windows.Forms.MenuItem();
			this.menuDecrypt = new System.Windows.Forms.MenuItem();
			this.picSplitter = new System.Windows.Forms.PictureBox();
			this.tvFolders = new System.Windows.Forms.TreeView();
			this.lvFiles = new System.Windows.Forms.ListView();

			this.imageList = new System.Windows.Forms.ImageList();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.Add(this.menuEncrypt);
			this.menuItem1.MenuItems.Add(this.menuDecrypt);
			this.menuItem1.Text = "Edit";
			this.menuItem1.Click += new EventHandler(menuItem1_Click);
			this.menuEncrypt.Text = "Encrypt";
			this.menuEncrypt.Click+=new EventHandler(menuEncrypt_Click);
			this.menuDecrypt.Text = "Decrypt";
			this.menuDecrypt.Click+=new EventHandler(menuDecrypt_Click);
			// 
			// picSplitter
			//
			this.picSplitter.Image = ((System.Drawing.Image)(resources.GetObject("picSplitter.Image")));
			this.picSplitter.Location = new System.Drawing.Point(0, 93);
			this.picSplitter.Size = new System.Drawing.Size(240, 8);
			this.picSplitter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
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
			this.lvFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(lvFiles_ColumnClick);
			//
			// imageList
			//
			this.imageList.Images.Add((System.Drawing.Image)(resources.GetObject("resource")));
			this.imageList.Images.Add((System.Drawing.Image)(resources.GetObject("resource1")));
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// FileExplorer
			//
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.picSplitter);
			this.Controls.Add(this.lvFiles);
			this.Controls.Add(this.tvFolders);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "Pocket SafeHold";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FileExplorer_MouseDown);
			this.Load += new System.EventHandler(this.FileExplorer_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FileExplorer_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FileExplorer_MouseMove);
		}
		#endregion

		#region 窗口过程判断
		private void FileExplorer_Load(object sender, System.EventArgs e)
		{
			// The image list must exist before any node or row asks it for an icon index.
			sysilsSmall = new SysImageList(SysImageListSize.smallIcons);
			//给我们的TreeView控件以及ListView控件设置图片控件
			this.tvFolders.Capture =true;
			IntPtr captureTree = GetCapture();
			this.tvFolders.Capture =false;
			this.lvFiles.Capture =true;
			IntPtr captureList = GetCapture();
			SysImageListHelper.SetTreeViewImageList(captureTree, tvFolders, sysilsSmall, false);
			SysImageListHelper.SetListViewImageList(captureList, lvFiles, sysilsSmall, false);
			this.lvFiles.Capture =false;
			System.IO.Directory.GetDirectories(@"\");
			//设置TreeView的显示方式
			tvFolders.Nodes.Add("Pocket PC");
			// The root node shows the shell icon of the device root, with the open-folder variant
			// when it is selected.
			tvFolders.Nodes[0].ImageIndex=sysilsSmall.IconIndex(@"\",true);  
			tvFolders.Nodes[0].SelectedImageIndex=sysilsSmall.IconIndex(@"\",true,ShellIconStateConstants.ShellIconStateOpen); 
			TreeNode tn= tvFolders.Nodes[tvFolders.Nodes.Count-1];
			// Fills every level of the tree now rather than on expand. The root is passed as the
			// real path \ because its label is not a path.
			FillFlodersTree(ref tn,@"\");
			tvFolders.Nodes[0].Expand();
			//默认填充FilesInfo 和 ListView
			FillArrayList(ref FilesInfo, @"\");
			ResetListView(ref lvFiles, FilesInfo);
		}
		#endregion

		#region "重设FilesInfo和ListView"

		#region "拖动分割条判断"
		/// <summary>
		/// Pressing anywhere on the form shows the 8-pixel splitter centred on the pointer (Top = Y
		/// - 4) and starts a drag.
		/// </summary>
		private void FileExplorer_MouseDown(object sender,System.Windows.Forms.MouseEventArgs e)
		{
			this.picSplitter.Top=e.Y-4;
			this.picSplitter.Visible=true;
			Moving=true;
		}
		private void FileExplorer_MouseMove(object sender,System.Windows.Forms.MouseEventArgs e)
		{
			if(Moving==true)
			{
				this.picSplitter.Top=e.Y-4;
			}
		}
		/// <summary>
		/// Release ends the tree 5 pixels above the pointer and starts the list 10 pixels below the
		/// tree, stretching it to the form's bottom. With the tree at Top 0, releasing at Y=150
		/// gives tree height 145, list top 155, and list height equal to the form height minus 155.
		/// </summary>
		private void FileExplorer_MouseUp(object sender,System.Windows.Forms.MouseEventArgs e)
		{
			tvFolders.Height=e.Y-5;
			lvFiles.Top=tvFolders.Top+tvFolders.Height+10;
			lvFiles.Height=this.Height-lvFiles.Top;
			this.picSplitter.Visible=false;
			Moving=false;
			// Keeps the following Resize from laying the fixed orientation sizes over these
			// dragged ones.
			ModeChange=false;
		}
		#endregion

		#region 填充树
		//以DFS的方式填充,treeview
		private void FillFlodersTree(ref TreeNode tn,string theDirectory) 
		{
			// Adds one node per subdirectory and recurses into it before moving to the next
			// sibling. If an exception occurs at a level, that level's remaining subfolders are
			// left out without notice.
			try 
			{
				string [] dirs=System.IO.Directory.GetDirectories(theDirectory);
				//遍历所有的目录
				foreach(string theDirectoryName in dirs) 
				{
					//添加节点
					tn.Nodes.Add(theDirectoryName.Substring(theDirectoryName.LastIndexOf("\\")+1,theDirectoryName.Length-1-theDirectoryName.LastIndexOf("\\")));
					//取出tn的一个节点
					TreeNode tnn=tn.Nodes[tn.Nodes.Count-1];
					// Turns the node path into a file path. The tree path Pocket PC\Windows\Fonts
					// is trimmed of backslashes, then cut at its first backslash to
					// \Windows\Fonts, which drops the root label.
					string CurDirectoryName=tnn.FullPath.Trim(new char[]{'\\'});
					CurDirectoryName=CurDirectoryName.Substring(CurDirectoryName.IndexOf("\\"),CurDirectoryName.Length-CurDirectoryName.IndexOf("\\"));
					//设置这个节点的一个图片属性信息
					tnn.ImageIndex=sysilsSmall.IconIndex(CurDirectoryName,true);  
					tnn.SelectedImageIndex=sysilsSmall.IconIndex(CurDirectoryName,true,ShellIconStateConstants.ShellIconStateOpen); 
					//以DFS
					FillFlodersTree(ref tnn,CurDirectoryName);
				} 
			}
				//遇到异常时不显示
			catch (Exception) 
			{
			}
		}
		//填充ArrayList
		private void FillArrayList(ref ArrayList al,string FilePath)
		{
			// Cleared first, so a missing folder leaves an empty list rather than stale entries.
			al.Clear();
			if(System.IO.Directory.Exists(FilePath))
			{
				try
				{
					//遍历所有的文件夹
					string[] DirNames=System.IO.Directory.GetDirectories(FilePath);
					FordProcess fp=null;
					// A folder's size is the recursive total of its files from FordProcess, which
					// reports 0 if any part of that walk fails.
					foreach(string sDirectoryName in DirNames)
					{
						sFile sF=new sFile();
						sF.FullName=sDirectoryName;
						sF.Type="Folder";
						sF.Modified =System.IO.Directory.GetLastWriteTime(sDirectoryName).ToString();
						fp=new FordProcess(sDirectoryName);
						sF.Size=fp.GetFolderLenth().ToString();
						// The name is the text after the last backslash, so \Windows\Fonts gives
						// Fonts.
						sF.Name=sDirectoryName.Substring(sDirectoryName.LastIndexOf("\\")+1,sDirectoryName.Length-1-sDirectoryName.LastIndexOf("\\"));
						al.Add(sF);
					}
					//遍历所有的文件
					string[] FileNames=System.IO.Directory.GetFiles(FilePath);
					foreach(string sFileName in FileNames)
					{
						sFile sF=new sFile();
						// A file that cannot be opened is still listed, with size 0.
						try
						{
							using(System.IO.FileStream fs = System.IO.File.OpenRead(sFileName))
							{
								sF.Size=fs.Length.ToString();
							};
						}
						catch(Exception)
						{
							sF.Size="0";
						}
						sF.FullName =sFileName;
						sF.Type ="File";
						sF.Modified =System.IO.File.GetLastWriteTime(sFileName).ToString();
						sF.Name =sFileName.Substring(sFileName.LastIndexOf("\\")+1,sFileName.Length-1-sFileName.LastIndexOf("\\"));
						al.Add(sF);
					}  
				}
				catch(Exception)
				{
					// Any failure while listing the folder discards the partial results.
					al.Clear();
				}
			}
		}
		#endregion
		#region 树的选择事件
		private void tvFolders_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			string tmp="";
			// The root node's path is only its label, so it maps to \. For deeper nodes, removing
			// the label leaves a leading separator, so Pocket PC\Windows becomes \Windows.
			if(tvFolders.SelectedNode.FullPath=="Pocket PC")
			{
				tmp=@"\"+tvFolders.SelectedNode.FullPath.Replace("Pocket PC","");
			}
			else
			{
				tmp=tvFolders.SelectedNode.FullPath.Replace("Pocket PC","");
			}
			FillArrayList(ref FilesInfo, tmp);
			ResetListView(ref lvFiles, FilesInfo);
			if(System.Windows.Forms.Cursor.Current!=null)
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		#endregion
		//生成ListView 属性
		private void ResetListView(ref ListView lv,ArrayList al)
		{
			// Clear removes columns as well as items, so the four columns are re-added on every
			// refill.
			lv.Clear();
			lv.View = System.Windows.Forms.View.Details;
			lv.FullRowSelect=true;
			lv.HeaderStyle=System.Windows.Forms.ColumnHeaderStyle.Clickable;
			// Widths are a third, a fifth, a fifth and four-fifteenths of the list width, which
			// together fill it. At 240 pixels that gives 80, 48, 48 and 64.
			lv.Columns.Add("Name",lv.Width/3,System.Windows.Forms.HorizontalAlignment.Left);
			lv.Columns.Add("Size",lv.Width/5,System.Windows.Forms.HorizontalAlignment.Left);
			lv.Columns.Add("Type",lv.Width/5,System.Windows.Forms.HorizontalAlignment.Left);
			lv.Columns.Add("Modified",4*lv.Width/15,System.Windows.Forms.HorizontalAlignment.Left); 
			foreach(object o in al)
			{
				ListViewItem lvi  = new ListViewItem(((sFile)o).Name);
				lvi.SubItems.Add(Global.FormatSize(((sFile)o).Size));
				lvi.SubItems.Add(((sFile)o).Type);
				lvi.SubItems.Add(((sFile)o).Modified);
				//设置一个路径的图标
				string tmp="";
				// A folder gets a trailing backslash so the shell returns a folder icon.
				if(((sFile)o).Type=="Folder")
				{
					tmp=((sFile)o).FullName+@"\";
				}
				else
				{
					tmp=((sFile)o).FullName;
				}
				lvi.ImageIndex=sysilsSmall.IconIndex(tmp,true);
				lv.Items.Add(lvi);
			}
		}
		#endregion

		#region 菜单的事件处理程序
		private void menuEncrypt_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only the first selected row is used. Its index picks the entry from FilesInfo
				// because rows are added in that list's order, and the encryption form receives
				// the full path.
				if(lvFiles.SelectedIndices.Count >0)
				{
					New n = new New(((sFile)FilesInfo[lvFiles.SelectedIndices[0]]).FullName);
					n.Show();
				}

			}
			catch(Exception)
			{
			}
		}
		private void menuDecrypt_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(lvFiles.SelectedIndices.Count >0)
				{
					// Uses the same row-to-entry lookup as encryption and opens the decryption
					// form on the chosen path.
					frmDecrypt d = new frmDecrypt(((sFile)FilesInfo[lvFiles.SelectedIndices[0]]).FullName);
					d.Show();
				}

			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Picks a comparer by column title and direction, then sorts the list in place. The titles
		/// are the four column headers added in ResetListView.
		/// </summary>
		private void Sort(ref ArrayList AL,String SortBy,bool Asc)
		{
			System.Collections.IComparer TheSort=null;
			switch(SortBy)
			{
				case "Name":
					if (Asc==true)
					{
						TheSort = new SortNameAsc();
					}
					else
					{
						TheSort = new SortNameDesc();
					}
					break;
				case "Size":
					if (Asc==true)
					{
						TheSort = new SortSizeAsc();
					}
					else
					{
						TheSort = new SortSizeDesc();
					}
					break;
				case "Type":
					if (Asc==true)
					{
						TheSort = new SortTypeAsc();
					}
					else
					{
						TheSort = new SortTypeDesc();
					}
					break;
				case "Modified":
					if(Asc==true)
					{
						TheSort = new SortModifiedAsc();
					}
					else
					{
						TheSort = new SortModifiedDesc();
					}
					break;
			}
			AL.Sort(TheSort);
		}
		private void lvFiles_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			
			// Sorts in the current direction, then flips it. Clicks therefore alternate ascending
			// and descending even across columns: Name ascending, then Size descending.
			Sort(ref FilesInfo,lvFiles.Columns[e.Column].Text,this.ASC);
			this.ASC=(this.ASC == true)?false:true;
			// Only the items are cleared, which keeps the columns. Rows are rebuilt in the new
			// FilesInfo order so selection indices still match.
			this.lvFiles.Items.Clear();
			foreach(object o in this.FilesInfo)
			{
				ListViewItem lvi  = new ListViewItem(((sFile)o).Name);
				lvi.SubItems.Add(Global.FormatSize(((sFile)o).Size));
				lvi.SubItems.Add(((sFile)o).Type);
				lvi.SubItems.Add(((sFile)o).Modified);
				//设置一个路径的图标
				string tmp="";
				if(((sFile)o).Type=="Folder")
				{
					tmp=((sFile)o).FullName+@"\";
				}
				else
				{
					tmp=((sFile)o).FullName;
				}
				lvi.ImageIndex=sysilsSmall.IconIndex(tmp,true);
				this.lvFiles.Items.Add(lvi);
			}
		}
		#endregion

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Any button other than Decrypt runs Encrypt. Passing null sender and arguments works
			// because those handlers do not read them.
			if (e.Button == tbDecrypt) 
			{
				menuDecrypt_Click(null,null);
			}
			else
			{
				menuEncrypt_Click(null,null);
			}
		}

		private void FileExplorer_Resize(object sender, System.EventArgs e)
		{
			// Landscape is chosen when the primary screen is wider than it is tall, and Global.LSM
			// records that choice in shared state.
			if(ModeChange)
			{
				if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width>System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
				{
					Global.LSM=true;
					Landscape();
				}
				else
				{
					Global.LSM=false;
					Portrait();
				}
			}
			// Re-arms the orientation layout after a skipped one.
			ModeChange=true;
		}
		/// <summary>
		/// Fixed landscape layout with 320-pixel-wide panes and the list starting at Y=90.
		/// </summary>
		private void Landscape()
		{
			this.picSplitter.Location = new System.Drawing.Point(0, 48);
			this.picSplitter.Size = new System.Drawing.Size(319, 8);
			this.tvFolders.Size = new System.Drawing.Size(320, 83);
			this.lvFiles.Location = new System.Drawing.Point(0, 90);
			this.lvFiles.Size = new System.Drawing.Size(320, 98);
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.ClientSize = new System.Drawing.Size(522, 361);
		}
		/// <summary>
		/// Fixed portrait layout that matches the initial designer values.
		/// </summary>
		private void Portrait()
		{
			this.picSplitter.Location = new System.Drawing.Point(0, 93);
			this.picSplitter.Size = new System.Drawing.Size(240, 8);
			this.tvFolders.Size = new System.Drawing.Size(240, 128);
			this.lvFiles.Location = new System.Drawing.Point(0, 136);
			this.lvFiles.Size = new System.Drawing.Size(240, 132);
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
		}
	}
}
