// Stand-in for InTheHand.AdoceNet, the Pocket Access (.cdb) database access of the device.
// A Recordset here runs its select on an SQLite file through Mono.Data.Sqlite, keeps the rows it
// read, and writes the current row back with parameters on Update (an insert after AddNew) or
// removes it on Delete. Integer values come back as Int32 where they fit.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace InTheHand.AdoceNet
{
	public class Field
	{
		private readonly Recordset owner;
		private readonly string name;

		internal Field(Recordset owner, string name)
		{
			this.owner = owner;
			this.name = name;
		}

		public object Value
		{
			get { return owner.GetValue(name); }
			set { owner.SetValue(name, value); }
		}
	}

	public class Fields
	{
		private readonly Recordset owner;

		internal Fields(Recordset owner)
		{
			this.owner = owner;
		}

		public Field this[string name]
		{
			get { return new Field(owner, name); }
		}

		public Field this[int index]
		{
			get { return new Field(owner, owner.ColumnName(index)); }
		}
	}

	public class Recordset : IDisposable
	{
		private SqliteConnection connection;
		private string table;
		private readonly List<string> columns = new List<string>();
		private readonly List<object[]> rows = new List<object[]>();
		private readonly List<long> rowIds = new List<long>();
		private readonly Dictionary<string, object> changes = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private int position;
		private bool adding;

		public Fields Fields
		{
			get { return new Fields(this); }
		}

		public bool EOF
		{
			get { return !adding && position >= rows.Count; }
		}

		/// <summary>Opens the database file and runs the select, standing on its first row.</summary>
		public void Open(string source, string databaseFile)
		{
			connection = new SqliteConnection("Data Source=" + databaseFile.Replace('\\', '/'));
			connection.Open();
			Match from = Regex.Match(source, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase);
			table = from.Success ? from.Groups[1].Value : null;
			string query = Regex.Replace(source, @"^\s*select\s", "select rowid as __rowid__, ", RegexOptions.IgnoreCase);
			using (SqliteCommand command = new SqliteCommand(query, connection))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				for (int i = 1; i < reader.FieldCount; i++) columns.Add(reader.GetName(i));
				while (reader.Read())
				{
					rowIds.Add(Convert.ToInt64(reader.GetValue(0)));
					object[] row = new object[columns.Count];
					for (int i = 0; i < row.Length; i++) row[i] = FromDatabase(reader.GetValue(i + 1));
					rows.Add(row);
				}
			}
			position = 0;
		}

		public void MoveNext()
		{
			changes.Clear();
			position++;
		}

		public void AddNew()
		{
			changes.Clear();
			adding = true;
		}

		/// <summary>Writes the current row: an insert after AddNew, else an update of the changed fields.</summary>
		public void Update()
		{
			if (changes.Count == 0 && !adding) return;
			using (SqliteCommand command = new SqliteCommand(connection))
			{
				List<string> names = new List<string>(changes.Keys);
				for (int i = 0; i < names.Count; i++) command.Parameters.AddWithValue("@p" + i, changes[names[i]] ?? DBNull.Value);
				if (adding)
				{
					List<string> marks = new List<string>();
					for (int i = 0; i < names.Count; i++) marks.Add("@p" + i);
					command.CommandText = "insert into " + table + " (" + string.Join(", ", names.ToArray()) + ") values (" + string.Join(", ", marks.ToArray()) + ")";
					command.ExecuteNonQuery();
					command.CommandText = "select last_insert_rowid()";
					long rowId = Convert.ToInt64(command.ExecuteScalar());
					object[] row = new object[columns.Count];
					foreach (string name in names) if (columns.IndexOf(name) >= 0) row[columns.IndexOf(name)] = changes[name];
					rows.Insert(position, row);
					rowIds.Insert(position, rowId);
					adding = false;
				}
				else
				{
					CheckRow();
					List<string> sets = new List<string>();
					for (int i = 0; i < names.Count; i++) sets.Add(names[i] + " = @p" + i);
					command.CommandText = "update " + table + " set " + string.Join(", ", sets.ToArray()) + " where rowid = @rowid";
					command.Parameters.AddWithValue("@rowid", rowIds[position]);
					command.ExecuteNonQuery();
					foreach (string name in names) if (columns.IndexOf(name) >= 0) rows[position][columns.IndexOf(name)] = changes[name];
				}
			}
			changes.Clear();
		}

		/// <summary>Removes the current row from its table.</summary>
		public void Delete()
		{
			CheckRow();
			using (SqliteCommand command = new SqliteCommand("delete from " + table + " where rowid = @rowid", connection))
			{
				command.Parameters.AddWithValue("@rowid", rowIds[position]);
				command.ExecuteNonQuery();
			}
			rows.RemoveAt(position);
			rowIds.RemoveAt(position);
			changes.Clear();
		}

		public void Close()
		{
			if (connection == null) return;
			connection.Close();
			connection.Dispose();
			connection = null;
		}

		public void Dispose()
		{
			Close();
		}

		internal string ColumnName(int index)
		{
			return columns[index];
		}

		internal object GetValue(string name)
		{
			object changed;
			if (changes.TryGetValue(name, out changed)) return changed;
			int index = IndexOf(name);
			if (adding) return DBNull.Value;
			CheckRow();
			return rows[position][index];
		}

		internal void SetValue(string name, object value)
		{
			IndexOf(name);
			changes[name] = value;
		}

		private int IndexOf(string name)
		{
			for (int i = 0; i < columns.Count; i++)
				if (string.Equals(columns[i], name, StringComparison.OrdinalIgnoreCase)) return i;
			throw new ArgumentException("No field named " + name + " in " + table);
		}

		private void CheckRow()
		{
			if (position >= rows.Count) throw new InvalidOperationException("No current record.");
		}

		private static object FromDatabase(object value)
		{
			if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue) return (int)(long)value;
			return value;
		}
	}
}
