/*
 * Declares the shared data shapes for the rest of the program: a holder of five static hashtables,
 * value structs that each keep one record's fields as strings with a scroll position and a focused
 * text box, and enums of numeric flags and format IDs. None of these types contains logic. They
 * carry values between other code, and the static tables are process-wide state for any code that
 * uses them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Sockets;

internal class SharedTables
{
	/// <summary>
	/// The five tables have no initializers, so each is null until some code assigns it, and
	/// because they are static there is one of each for the whole process.
	/// </summary>
	internal static Hashtable Table1;
	internal static Hashtable Table2;
	internal static Hashtable Table3;
	internal static Hashtable Table4;
	internal static Hashtable Table5;
}

namespace CaldeFen
{
	/// <summary>
	/// Holds one account record as plain strings plus a scroll offset and the TextBox that had
	/// focus; copying the struct copies the TextBox reference, so every copy still points at the
	/// same live control.
	/// </summary>
	internal struct Snapshot 
	{
		public string Bank;
		public string Type;
		public string Owner;
		public string AccountNumber;
		public string PinNumber;
		public string Customerservice;
		public string Notes;
		public int ScrollValue;
		public System.Windows.Forms.TextBox tbfocused;
	}
	/// <summary>
	/// Follows the same layout as the other snapshot structs, with every contact field held as free
	/// text, so Birthday and Anniversary are strings and nothing here checks their format.
	/// </summary>
	public struct SnapShotContact
	{
		public string Name; 
		public string Jobtitle; 
		public string Department;
		public string Company;
		public string Worktel;
		public string Workfax;
		public string Workaddr;
		public string Email;
		public string Mobiletel;
		public string Webpage;
		public string Officeloc;
		public string Hometel;
		public string Categories;
		public string Otheraddr;
		public string Pager;
		public string Cartel;
		public string Homefax;
		public string Work2tel;
		public string Home2tel;
		public string Ratiotel;
		public string Email2;
		public string Email3;
		public string Assistant;
		public string Assistanttel;
		public string Birthday;
		public string Anniversary;
		public string Spouse;
		public string Children;
		public string Notes;
		public int ScrollValue;
		public System.Windows.Forms.TextBox tbfocused;
	}

	public struct SnapShotPasswords
	{
		public string Description; 
		public string Username;
		public string Passsword;
		public string Access;
		public string Notes;
		public int ScrollValue;
		public System.Windows.Forms.TextBox tbfocused;
	}

	public struct SnapShotEvents
	{
		public string Description; 
		public string Begindate;
		public string Enddate;
		public string Location;
		public string InfoPhonenum;
		public string Notes;
		public int ScrollValue;
		public System.Windows.Forms.TextBox tbfocused;
	}
	public struct SnapShotBirthdays
	{
		public string Name; 
		public string Birthday;
		public string Giftidea;
		public string Notes;
		public int ScrollValue;
		public System.Windows.Forms.TextBox tbfocused;
	}

	public struct SnapShotHealthInsurance
	{
		public string Healthplan; 
		public string Infophone;
		public string Membernum;
		public string MedicalGroup;
		public string PhoneGroup;
		public string Visitcopay;
		public string Drugscopay;
		public string ERcppay;
		public string Pharmacies;
		public string Notes;
		public int ScrollValue;
		public System.Windows.Forms.TextBox tbfocused;
	}

	public struct SnapShotCreditCards
	{
		public string Type; 
		public string Bank;
		public string Cardnum;
		public string Validdate;
		public string Ownername;
		public string Servicephone;
		public string Notes;
		public int ScrollValue;
		public System.Windows.Forms.TextBox tbfocused;
	}

	public struct SnapShoInsurancePolicy
	{
		public string Type; 
		public string Insured;
		public string Policynum;
		public string Agent;
		public string Agentphone;
		public string Validsince;
		public string Expireson;
		public string Emergencynum;
		public string Totalcost;
		public string Paymenttype;
		public string Covered;
		public string NotCovered;
		public string Deductible;
		public string Notes;
		public int ScrollValue;
		public System.Windows.Forms.TextBox tbfocused;
	}

	public struct SnapShotDriverLicenes
	{
		public string Owner; 
		public string License;
		public string State;
		public string Country;
		public string Since;
		public string Expireson;
		public string Issuer;
		public string Infophone;
		public string Notes;
		public int ScrollValue;
		public System.Windows.Forms.TextBox tbfocused;
	}

	/// <summary>
	/// Because Fixed is zero, Fixed | ZeroInit = 0x0000 | 0x0040 = 0x0040, the same number as both
	/// ZeroInit and LPtr; converting 0x40 back to this enum cannot tell those two members apart.
	/// </summary>
	public enum MemoryAllocFlags : uint
	{
		Fixed = 0x0000,
		ZeroInit = 0x0040,
		LPtr = 0x0040,
	}
	/// <summary>
	/// The numbering skips 3, and the members are sequential IDs rather than bits, so they must not
	/// be combined with |.
	/// </summary>
	internal enum ClipboardFormats : uint
	{
		Text = 1,
		Bitmap = 2,
		SymbolicLink = 4,
		Dif = 5,
		Tiff = 6,
		OemText = 7,
		Dib = 8,
		Palette = 9,
		PenData = 10,
		Riff = 11,
		WaveAudio = 12,
		UnicodeText = 13
	}
	/// <summary>
	/// ILD_NORMAL is zero, so OR-ing it in changes nothing (ILD_TRANSPARENT | ILD_NORMAL is still
	/// 0x1) and a bit test cannot detect it; the other members are separate bits that can be
	/// combined.
	/// </summary>
	[Flags()]
	public enum ImageListDrawItemConstants
	{
		ILD_NORMAL = 0,
		ILD_TRANSPARENT = 0x1,
		ILD_BLEND25 = 0x2,
		ILD_SELECTED = 0x4,
		ILD_MASK = 0x00000010,
		ILD_IMAGE = 0x00000020,
		ILD_ROP = 0x00000040,
		ILD_PRESERVEALPHA = 0x00001000,
		ILD_SCALE = 0x00002000,
		ILD_DPISCALE = 0x00004000
	}
	[Flags()]
	public enum ImageListDrawStateConstants
	{
		ILS_NORMAL = 0x00000000,
		ILS_GLOW = 0x00000001,
		ILS_SHADOW = 0x00000002,
		ILS_SATURATE = 0x00000004,
		ILS_ALPHA = 0x00000008,
	}
	/// <summary>
	/// The members are bits, so LinkOverlay | Selected gives 0x00018000, and Normal, being zero,
	/// means no flags set.
	/// </summary>
	[Flags()]
	public enum ShellIconStateConstants
	{
		ShellIconStateNormal = 0x00000000,
		ShellIconStateLinkOverlay = 0x00008000,
		ShellIconStateSelected = 0x00010000,
		ShellIconStateOpen = 0x00000002,
		ShellIconAddOverlays = 0x00000020
	}
	/// <summary>
	/// The members have no explicit values, so they are 0, 1 and 2 in the order listed.
	/// </summary>
	public enum SysImageListSize
	{
		largeIcons,
		smallIcons,
		extraLargeIcons
	}
	public struct sFile
	{
		public string FullName;
		public string Name;
		/// <summary>
		/// Size (bytes) and Modified (a time) are kept as text; the column sorts compare them by value.
		/// </summary>
		public string Size;
		public string Modified;
		public string Type;
	}

	public struct ListViewHead
	{
		public string dbName;
		public string userName;
		public string UpDown;
	}
}
