using System;
using InTheHand.AdoceNet;

namespace CaldeFen
{
	/// <summary>Opens the records of a database file for the screens.</summary>
	public class dbaccess
	{
		/// <summary>An open Recordset of the select, on its first row.</summary>
		public static Recordset QueryTheRecords(string dbFile, string sql)
		{
			Recordset rs = new Recordset();
			rs.Open(sql, dbFile);
			return rs;
		}

		/// <summary>The first field of the first row as int, 0 when there is no row.</summary>
		public static int QueryTheMaxID(string dbFile, string sql)
		{
			using (Recordset rs = QueryTheRecords(dbFile, sql))
			{
				if (rs.EOF || rs.Fields[0].Value == DBNull.Value) return 0;
				return Convert.ToInt32(rs.Fields[0].Value);
			}
		}

		/// <summary>Runs a command that returns no records.</summary>
		public static void ExeCommand(string dbFile, string sql)
		{
			QueryTheRecords(dbFile, sql).Close();
		}
	}
}
