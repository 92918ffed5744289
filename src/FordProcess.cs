/*
 * Packs a folder tree into one archive file plus XML listings stored in a database record, and
 * unpacks it again. FordTologFile writes the directory listing, then the file listing with byte
 * lengths, then the concatenated file contents, then the archive size, each into the record the
 * given SQL selects. logFileToFord recreates the directories from the stored listing and then
 * slices the archive back into files by those lengths. The listing and the archive both come from
 * the same depth-first walk, so file order in the XML is the order of bytes in the archive.
 * GetFolderLenth reuses the walk to total a folder's size.
 */
using System;
using System.Windows.Forms;
using InTheHand.AdoceNet;
using System.Xml;
using System.Text;
using System.IO;
using System.Collections;

namespace CaldeFen
{
	/// <summary>
	/// FordProcess 的摘要说明。
	/// </summary>
	public class FordProcess
	{
		/// <summary>
		/// Root of the tree. Every stored path is relative to it, so unpacking under a different
		/// root relocates the tree.
		/// </summary>
		private string _FordPath="";
		/// <summary>
		/// Archive path. The one-argument constructor leaves it empty; of the public methods, only
		/// GetFolderLenth does not use it.
		/// </summary>
		private string _logFileName="";

		public FordProcess(string FordPath, string logFileName)
		{
			this._FordPath=FordPath;
			this._logFileName = logFileName;
		}

		public FordProcess(string FordPath)
		{
			this._FordPath=FordPath;
		}

		/// <summary>
		/// Sums the lengths of every file under the root, including the root's own files. Any
		/// failure to list a folder or open a file returns 0 rather than a partial sum.
		/// </summary>
		public int GetFolderLenth()
		{
			try
			{
				ArrayList tempDirs = new ArrayList();
				ArrayList tempFiles = new ArrayList();
				this.GetAllDirectories(ref tempDirs,this._FordPath);
				this.GetAllFiles(ref tempFiles,tempDirs);
				int FileLength=0;
				foreach(string tempFile in tempFiles)
				{
					using(System.IO.FileStream fs = System.IO.File.OpenRead(tempFile))
					{
						FileLength+=(int)fs.Length;
					};
				}
				return FileLength;
			}
			catch(Exception)
			{
				return 0;
			}
		}
		/// <summary>
		/// Creates the archive's parent directory, which is the text before the last backslash
		/// (\Temp for \Temp\a.dat). It then creates or truncates the archive file.
		/// </summary>
		private FileStream CreatLogFile()
		{
			try
			{
				Directory.CreateDirectory(this._logFileName.Substring(0,this._logFileName.LastIndexOf(@"\")));
				return File.Create(this._logFileName);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		//DFS
		private void GetAllDirectories(ref ArrayList Dirs,string ParentFordName)
		{
			// Adds the start folder only when the list is empty, so callers pass a fresh list. It
			// then appends each subdirectory followed by its own subtree; later steps rely on this
			// depth-first order to match files with archive offsets.
			try
			{
				if(Dirs.Count == 0)
				{
					Dirs.Add(ParentFordName);
				}
				string[] subDirs=System.IO.Directory.GetDirectories(ParentFordName);
				if(subDirs.Length == 0)
				{
					return ;
				}
				else
				{
					foreach(string sDirectory in subDirs)
					{
						Dirs.Add(sDirectory);
						this.GetAllDirectories(ref Dirs,sDirectory);
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// Lists files folder by folder in the order of Dirs. This order fixes both the XML listing
		/// and the archive layout.
		/// </summary>
		private void GetAllFiles(ref ArrayList Files,ArrayList Dirs)
		{
			try
			{
				foreach(object Dir in Dirs)
				{
					string[] files = System.IO.Directory.GetFiles(Dir.ToString());
					foreach(string FilePath in files)
					{
						Files.Add(FilePath);
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// Stores the directory listing in the FordInfo field of the record the SQL selects, then
		/// saves it with Update.
		/// </summary>
		private void MakeFileAboutFords(string SQL)
		{
			try
			{
				using(Recordset rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(),SQL))
				{
					rs.Fields["FordInfo"].Value = MakeFileAboutFords();
					rs.Update();
					rs.Close();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		private void MakeFileAboutFiles(string SQL)
		{
			try
			{
				using(Recordset rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(),SQL))
				{
					rs.Fields["FileInfo"].Value = MakeFileAboutFiles();
					rs.Update();
					rs.Close();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// Each dir element holds the path with the root cut off. The root itself yields empty
		/// text, and root \Data with folder \Data\Sub gives \Sub.
		/// </summary>
		private string MakeFileAboutFords()
		{
			string ElementName="dir";
			ArrayList Dirs = new ArrayList();
			try
			{
				this.GetAllDirectories(ref Dirs,this._FordPath);
				XmlDocument myDoc=new XmlDocument();
				XmlDeclaration declaration = myDoc.CreateXmlDeclaration("1.0",null,null);
				myDoc.AppendChild(declaration);
				XmlElement tmpElem;
				XmlElement rootElem=myDoc.CreateElement("Dirs");
				myDoc.AppendChild(rootElem);
				int j=0;
				foreach(object dir in Dirs)
				{
					string tName=dir.ToString().Substring(this._FordPath.Length,dir.ToString().Length-this._FordPath.Length);
					tmpElem = myDoc.CreateElement(ElementName);
					tmpElem.InnerText = tName;
					myDoc.DocumentElement.AppendChild(tmpElem);
					j++;
				}
				StringBuilder sb = new StringBuilder(2048);
				StringWriter sw = new StringWriter(sb);
				myDoc.Save(sw);
				return sw.ToString();
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		private string MakeFileAboutFiles()
		{
			string ElementName="file";
			ArrayList Dirs = new ArrayList();
			ArrayList Files = new ArrayList();
			string Length;
			try
			{
				this.GetAllDirectories(ref Dirs,this._FordPath);
				this.GetAllFiles(ref Files,Dirs);
				
				XmlDocument myDoc=new XmlDocument();
				XmlDeclaration declaration = myDoc.CreateXmlDeclaration("1.0",null,null);
				myDoc.AppendChild(declaration);
				XmlElement tmpElem;
				XmlElement rootElem=myDoc.CreateElement("Files");
				myDoc.AppendChild(rootElem);
				int j=0;
				foreach(object FileName in Files)
				{
					string Path=FileName.ToString();
					// Each file element holds the relative path and a Length attribute. Unpacking
					// reads that as the first attribute, so no other attribute may be added before
					// it.
					string tFileName=FileName.ToString().Substring(this._FordPath.Length,FileName.ToString().Length-this._FordPath.Length);
					using(System.IO.FileStream fs = System.IO.File.OpenRead(Path))
					{
						Length=fs.Length.ToString();
					};
					tmpElem= myDoc.CreateElement(ElementName);
					tmpElem.SetAttribute("Length",Length);
					tmpElem.InnerText = tFileName;
					myDoc.DocumentElement.AppendChild(tmpElem);
					j++;
				}
				StringBuilder sb = new StringBuilder(2048);
				StringWriter sw = new StringWriter(sb);
				myDoc.Save(sw);
				return sw.ToString();
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// The steps must run in this order, because the archive size is read only after
		/// AppendFiles has written and closed the archive.
		/// </summary>
		public void FordTologFile(string SQL)
		{
			try
			{
				this.MakeFileAboutFords(SQL);
				this.MakeFileAboutFiles(SQL);
				this.AppendFiles();
				this.SaveTempFileLengthAndDeletIt(SQL);
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		
		/// <summary>
		/// Stores the archive's byte length in the FileSize field of the selected record.
		/// </summary>
		private void SaveTempFileLengthAndDeletIt(string SQL)
		{
			try
			{	
				using(Recordset rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(),SQL))
				{
					using(FileStream fs = File.OpenRead(this._logFileName))
					{
						rs.Fields["FileSize"].Value= fs.Length.ToString();
					}
					rs.Update();
					rs.Close();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		private void AppendFiles()
		{
			ArrayList Dirs = new ArrayList();
			ArrayList Files = new ArrayList();
			try
			{
				this.GetAllDirectories(ref Dirs,this._FordPath);
				this.GetAllFiles(ref Files,Dirs);
				using(FileStream logfs = CreatLogFile())
				{
					// The write position carries across files, so each file starts right after the
					// previous one with no separator. The lengths in the XML are what mark the
					// boundaries.
					long Redp=0;
					long Wrdp=0;
					byte[] temp = new byte[4096];
					long Length=0;
					Redp=0;
					foreach(object o in Files)
					{
						temp = new byte[4096];
						Redp = 0;
						using(FileStream fs = File.OpenRead(o.ToString()))
						{
							Length = fs.Length;
							// Copies whole 4096-byte blocks, then the remainder. A 10000-byte file
							// gives two full blocks (8192 bytes) and a 1808-byte tail.
							for(int i=0;i<Length/4096;i++)
							{
								fs.Position = Redp;
								fs.Read(temp,0,4096);
								Redp+=4096;
								//Write
								logfs.Position=Wrdp;
								logfs.Write(temp,0,4096);
								Wrdp+=4096;
							}
							if(Length%4096 !=0)
							{
								fs.Position=Redp;
								fs.Read(temp,0,(int)Length%4096);
								logfs.Position = Wrdp;
								logfs.Write(temp,0,(int)Length%4096);
								Wrdp+=(Length%4096);
							}
							//关闭文件流
							fs.Close();
						}
					}
					logfs.Close();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// Parses the XML stored in the FileInfo field when IsFile is true, or the FordInfo field
		/// otherwise, of the selected record.
		/// </summary>
		private XmlDocument LoadDoc(string SQL,bool IsFile)
		{
			try
			{
				using(Recordset rs = dbaccess.QueryTheRecords(Global.GetCDBFileName(),SQL))
				{
					XmlDocument tmpDoc = new XmlDocument();
					tmpDoc.Load(new StringReader(rs.Fields[(IsFile)?"FileInfo":"FordInfo"].Value.ToString()));
					return tmpDoc;
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		private void CreatFords(string SQL)
		{
			XmlDocument myDoc = null;
			try
			{
				myDoc = this.LoadDoc(SQL,false);
				XmlNodeList nodelist = myDoc.GetElementsByTagName("dir");
				foreach(XmlNode node in nodelist)
				{
					// Runs before file creation so every parent folder exists. The empty root
					// entry recreates the root itself.
					Directory.CreateDirectory(this._FordPath+node.InnerText);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		private void CreatFiles(string SQL)
		{
			XmlDocument myDoc = null;
			try
			{
				myDoc = this.LoadDoc(SQL,true);
				XmlNodeList nodelist = myDoc.GetElementsByTagName("file");
				// The archive read position is shared across files, so each file continues where
				// the previous one ended. Wrdp restarts at 0 for each file.
				long Redp=0;//存储源文件指针
				using(FileStream logfs=File.OpenRead(this._logFileName))
				{
					foreach(XmlNode node in nodelist)
					{
						long Wrdp=0;
						using(FileStream fs = File.Create(this._FordPath+node.InnerText))
						{
							byte[] temp = new byte[4096];
							// This is the Length attribute written during packing. A length of 0
							// creates an empty file and reads nothing.
							long Length=long.Parse(node.Attributes[0].Value);
							for(int i=0;i<Length/4096;i++)
							{
								logfs.Position = Redp;
								fs.Position = Wrdp;
								logfs.Read(temp,0,4096);
								fs.Write(temp,0,4096);
								Redp+=4096;
								Wrdp+=4096;
							}
							if(Length%4096 != 0)
							{
								logfs.Position = Redp;
								logfs.Read(temp,0,(int)Length%4096);
								fs.Write(temp,0,(int)Length%4096);
							
								Redp+=(int)Length%4096;
							}
							//关闭文件流
							fs.Close();
						}
					}
					logfs.Close();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// Directories are created first because File.Create does not create missing folders.
		/// </summary>
		public void logFileToFord(string SQL)
		{
			try
			{
				this.CreatFords(SQL);
				this.CreatFiles(SQL);
			}
			catch(Exception e)
			{
				throw e;
			}
		}
	}
}
