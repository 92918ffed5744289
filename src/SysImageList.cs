using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CaldeFen
{
	/// <summary>
	/// The file icons of the explorers. The device shell's icons are not here, so the list holds
	/// blank placeholder icons: a folder, an open folder and a file.
	/// </summary>
	public class SysImageList
	{
		private const int FolderIcon = 0;
		private const int OpenFolderIcon = 1;
		private const int FileIcon = 2;
		private System.Windows.Forms.ImageList imageList;

		public SysImageList(SysImageListSize size)
		{
			int side = 16;
			switch (size)
			{
				case SysImageListSize.largeIcons:
					side = 32;
					break;
				case SysImageListSize.extraLargeIcons:
					side = 48;
					break;
			}
			this.imageList = new System.Windows.Forms.ImageList();
			this.imageList.ImageSize = new System.Drawing.Size(side, side);
			for (int i = 0; i <= FileIcon; i++)
			{
				this.imageList.Images.Add(new System.Drawing.Bitmap(side, side));
			}
		}

		internal System.Windows.Forms.ImageList ImageList
		{
			get { return this.imageList; }
		}

		/// <summary>
		/// The icon of a path: a path ending with a backslash is a folder; with forceLoadFromDisk
		/// an existing folder without one is a folder too. Everything else is a file.
		/// </summary>
		public int IconIndex(string fileName, bool forceLoadFromDisk)
		{
			return IconIndex(fileName, forceLoadFromDisk, ShellIconStateConstants.ShellIconStateNormal);
		}

		/// <summary>As IconIndex(fileName, forceLoadFromDisk); ShellIconStateOpen gives a folder the open folder icon.</summary>
		public int IconIndex(string fileName, bool forceLoadFromDisk, ShellIconStateConstants iconState)
		{
			bool isFolder = fileName.EndsWith("\\") || (forceLoadFromDisk && Directory.Exists(fileName));
			if (!isFolder)
			{
				return FileIcon;
			}
			if ((iconState & ShellIconStateConstants.ShellIconStateOpen) != 0)
			{
				return OpenFolderIcon;
			}
			return FolderIcon;
		}
	}

	/// <summary>Gives the explorers' tree and list views the icons of a SysImageList.</summary>
	public class SysImageListHelper
	{
		/// <summary>The handle is the tree's native window, which the list is given to directly here.</summary>
		public static void SetTreeViewImageList(IntPtr treeHandle, System.Windows.Forms.TreeView treeView, SysImageList sysImageList, bool forStateImages)
		{
			if (forStateImages)
			{
				treeView.StateImageList = sysImageList.ImageList;
			}
			else
			{
				treeView.ImageList = sysImageList.ImageList;
			}
		}

		/// <summary>The handle is the list's native window, which the list is given to directly here.</summary>
		public static void SetListViewImageList(IntPtr listViewHandle, System.Windows.Forms.ListView listView, SysImageList sysImageList, bool forStateImages)
		{
			if (forStateImages)
			{
				listView.StateImageList = sysImageList.ImageList;
			}
			else
			{
				listView.SmallImageList = sysImageList.ImageList;
			}
		}
	}
}
