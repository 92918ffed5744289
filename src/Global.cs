using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;

namespace CaldeFen
{
	/// <summary>
	/// Values and helpers that every screen shares: the program's folder and its files, the
	/// settings kept in XML files, and the screen orientation.
	/// </summary>
	public class Global
	{
		/// <summary>True while the screen is wider than high (landscape).</summary>
		public static bool LSM = false;
		/// <summary>The columns (ListViewHead) that the list of encrypted files shows.</summary>
		public static ArrayList ListViewShowHead = new ArrayList();
		/// <summary>The path chosen in MyOpenDialog.</summary>
		public static string OpenDilogFileName = "";

		public static string GetAppPath()
		{
			return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
		}

		public static string GetXMLFileName()
		{
			return GetAppPath() + "\\Options.xml";
		}

		public static string GetCDBFileName()
		{
			return GetAppPath() + "\\Encrypt.cdb";
		}

		/// <summary>The text of the first element with that name in the XML file, "" where there is none.</summary>
		public static string GetSetting(string fileName, string name)
		{
			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			XmlNodeList nodes = document.GetElementsByTagName(name);
			return nodes.Count == 0 ? "" : nodes[0].InnerText;
		}

		/// <summary>Sets the text of the element with that name, adding it under the root where there is none.</summary>
		public static void SaveSetting(string fileName, string name, string value)
		{
			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			XmlNodeList nodes = document.GetElementsByTagName(name);
			XmlNode node = nodes.Count == 0 ? document.DocumentElement.AppendChild(document.CreateElement(name)) : nodes[0];
			node.InnerText = value;
			document.Save(fileName);
		}

		/// <summary>A size in bytes as the file lists show it: bytes, KB or MB.</summary>
		public static string FormatSize(string size)
		{
			double bytes = Convert.ToDouble(size);
			if (bytes < 1024) return bytes + " B";
			if (bytes < 1024 * 1024) return (bytes / 1024).ToString("0.#") + " KB";
			return (bytes / (1024 * 1024)).ToString("0.#") + " MB";
		}
	}
}
