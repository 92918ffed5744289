using System;
using System.Collections;

namespace CaldeFen
{
	/// <summary>
	/// The orders of the explorers' file list (ArrayList of sFile) when a column is clicked. Names
	/// and types compare as text ignoring case, sizes as numbers of bytes and Modified as times.
	/// </summary>
	internal class FileSort
	{
		internal static int Name(object x, object y)
		{
			return String.Compare(((sFile)x).Name, ((sFile)y).Name, true);
		}

		internal static int Size(object x, object y)
		{
			return Int64.Parse(((sFile)x).Size).CompareTo(Int64.Parse(((sFile)y).Size));
		}

		internal static int Type(object x, object y)
		{
			return String.Compare(((sFile)x).Type, ((sFile)y).Type, true);
		}

		internal static int Modified(object x, object y)
		{
			return DateTime.Parse(((sFile)x).Modified).CompareTo(DateTime.Parse(((sFile)y).Modified));
		}
	}

	public class SortNameAsc : IComparer
	{
		public int Compare(object x, object y)
		{
			return FileSort.Name(x, y);
		}
	}

	public class SortNameDesc : IComparer
	{
		public int Compare(object x, object y)
		{
			return FileSort.Name(y, x);
		}
	}

	public class SortSizeAsc : IComparer
	{
		public int Compare(object x, object y)
		{
			return FileSort.Size(x, y);
		}
	}

	public class SortSizeDesc : IComparer
	{
		public int Compare(object x, object y)
		{
			return FileSort.Size(y, x);
		}
	}

	public class SortTypeAsc : IComparer
	{
		public int Compare(object x, object y)
		{
			return FileSort.Type(x, y);
		}
	}

	public class SortTypeDesc : IComparer
	{
		public int Compare(object x, object y)
		{
			return FileSort.Type(y, x);
		}
	}

	public class SortModifiedAsc : IComparer
	{
		public int Compare(object x, object y)
		{
			return FileSort.Modified(x, y);
		}
	}

	public class SortModifiedDesc : IComparer
	{
		public int Compare(object x, object y)
		{
			return FileSort.Modified(y, x);
		}
	}
}
