// Makes the data files shipped beside the exe with the program's own classes (see README.md).
// Not part of the build: run from src/Data after a build, as the README says.
using System;
using System.IO;
using CaldeFen;
using CaldeFen.AES;

/// <summary>
/// Console entry point that writes its files into the current directory, so it must be run from the
/// folder where they should end up.
/// </summary>
class MakeData
{
	/// <summary>
	/// Each entry is the body of one CREATE TABLE statement, without the leading keywords. Every
	/// table starts with an integer ID and stores all other columns as text. The view forms read
	/// rows by these column names.
	/// </summary>
	static readonly string[] Tables =
	{
		"Accounts (ID integer, Bank text, Type text, Owner text, AccountNumber text, PinNumber text, Customerservice text, Notes text)",
		"Birthdays (ID integer, Name text, Birthday text, Giftidea text, Notes text)",
		"Contacts (ID integer, Name text, Jobtitle text, Department text, Company text, Worktel text, Workfax text, Workaddr text, Email text, Mobiletel text, Webpage text, Officeloc text, Hometel text, Categories text, Otheraddr text, Pager text, Cartel text, Homefax text, Work2tel text, Home2tel text, Ratiotel text, Email2 text, Email3 text, Assistant text, Assistanttel text, Birthday text, Anniversary text, Spouse text, Children text, Notes text)",
		"CreditCards (ID integer, Type text, Bank text, Cardnum text, Validdate text, Ownername text, Servicephone text, Notes text)",
		"DriverLicenses (ID integer, Owner text, License text, State text, Country text, Since text, Expireson text, Issuer text, Infophonenum text, Notes text)",
		"EmergencyNumbers (ID integer, Name text, Phonenum text, Notes text)",
		"Events (ID integer, Description text, Begindate text, Enddate text, Location text, InfoPhonenum text, Notes text)",
		"HealthInsurance (ID integer, Healthplan text, Infophone text, Membernum text, MedicalGroup text, PhoneGroup text, Visitcopay text, Drugscopay text, ERcppay text, Pharmacies text, Notes text)",
		"InsurancePolicy (ID integer, Type text, Insured text, Policynum text, Agent text, Agentphone text, Valabilsince text, Expireson text, Emergencynum text, Totalcost text, Paymenttype text, Covered text, NotCovered text, Deductible text, Notes text)",
		"Memberships (ID integer, Organization text, Owner text, MemberID text, Membersince text, Expireson text, Phonenum text, Fee text, Notes text)",
		"Passwords (ID integer, Description text, Username text, Passsword text, Access text, Notes text)",
	};

	static void Main()
	{
		string here = Directory.GetCurrentDirectory();
		// Each entry becomes its own create table command against pim.cdb in the working
		// directory.
		foreach (string table in Tables) dbaccess.ExeCommand(here + "/pim.cdb", "create table " + table);
		// The finished database is encrypted into pim.dtx with a 256-bit AES key size. The plain
		// copy is then deleted, so only the encrypted file remains.
		new EncodeAndDecodeFile(here + "/pim.cdb", here + "/pim.dtx", "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256).Encrypt();
		File.Delete(here + "/pim.cdb");

		// The registration options start with an empty PWD, Registered set to False, and an empty
		// owner name and code. They are encrypted the same way into reg.dtx, and the plain XML is
		// removed.
		File.WriteAllText(here + "/reg.xml", "<Options><PWD></PWD><Registered>False</Registered><OwerName></OwerName><Code></Code></Options>");
		new EncodeAndDecodeFile(here + "/reg.xml", here + "/reg.dtx", "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256).Encrypt();
		File.Delete(here + "/reg.xml");

		// Encrypt.cdb is not encrypted here and holds only the empty EncryptInfo table.
		dbaccess.ExeCommand(here + "/Encrypt.cdb", "create table EncryptInfo (ID integer, OldName text, NewName text, OldFileName text, NewFileName text, FileSize integer, KeySize text, PWD text, FileInfo text, FordInfo text, OldFileCreatTime text, OldFileModifyTime text, NewFileCreatTime text, NewFileModifyTime text)");
	}
}
