// Stand-in for VistaDB's DDA (direct data access) API, the schema calls the database upgrade makes,
// done as SQLite DDL through Mono.Data.Sqlite. The I-names are classes here, under the interface
// names the callers use. SQLite keeps no column lengths or code pages of its own: a column's length
// is read from its declared type, and a changed type is only recorded in the schema, since SQLite
// column types are loose.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace VistaDB.DDA
{
	public static class VistaDBEngine
	{
		public static class Connections
		{
			public static IVistaDBDDA OpenDDA() { return new IVistaDBDDA(); }
		}
	}

	public class IVistaDBDDA : IDisposable
	{
		// The open mode and password are not enforced: no password is ever given.
		public IVistaDBDatabase OpenDatabase(string FileName, VistaDBDatabaseOpenMode Mode, string Password)
		{
			return new IVistaDBDatabase(FileName);
		}

		// Packing rebuilds the file without its free pages; repairing rebuilds the indexes and the
		// file when SQLite's integrity check finds a fault.
		public void PackDatabase(string FileName, string Password) { Run(FileName, "VACUUM"); }

		public void RepairDatabase(string FileName, string Password)
		{
			if (!"ok".Equals(Run(FileName, "PRAGMA integrity_check")))
				Run(FileName, "REINDEX; VACUUM");
		}

		static object Run(string FileName, string Sql)
		{
			using (SqliteConnection Connection = new SqliteConnection("Data Source=" + FileName))
			using (SqliteCommand Command = new SqliteCommand(Sql, Connection))
			{
				Connection.Open();
				return Command.ExecuteScalar();
			}
		}

		public void Dispose() { }
	}

	public class IVistaDBDatabase : IDisposable
	{
		internal readonly string FileName;
		readonly SqliteConnection mConnection;

		internal IVistaDBDatabase(string FileName)
		{
			this.FileName = FileName;
			mConnection = new SqliteConnection("Data Source=" + FileName);
			mConnection.Open();
		}

		object Run(string Sql, bool Scalar, string Value = null)
		{
			using (SqliteCommand Command = new SqliteCommand(Sql, mConnection))
			{
				if (Value != null)
					Command.Parameters.AddWithValue("@Value", Value);
				return Scalar ? Command.ExecuteScalar() : Command.ExecuteNonQuery();
			}
		}

		public int FreeBlocks { get { return Convert.ToInt32(Run("PRAGMA freelist_count", true)); } }

		public bool TableExists(string Name)
		{
			return Convert.ToInt32(Run("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @Value", true, Name)) > 0;
		}

		public IVistaDBTableSchema NewTable(string Name) { return new IVistaDBTableSchema { Name = Name }; }

		public IVistaDBTableSchema TableSchema(string Name)
		{
			IVistaDBTableSchema Schema = NewTable(Name);
			using (SqliteCommand Command = new SqliteCommand("PRAGMA table_info([" + Name + "])", mConnection))
			using (SqliteDataReader Reader = Command.ExecuteReader())
			{
				while (Reader.Read())
				{
					Match Type = Regex.Match(Reader.GetString(2), @"^\s*(\w*)\s*(?:\(\s*(\d+)\s*\))?");
					Schema.Columns.Add(new IVistaDBColumnAttributes
					{
						Name = Reader.GetString(1),
						TypeName = Type.Groups[1].Value,
						MaxLength = Type.Groups[2].Success ? int.Parse(Type.Groups[2].Value) : 0,
						Stored = true
					});
				}
			}
			return Schema;
		}

		public IVistaDBTable CreateTable(IVistaDBTableSchema Schema, bool Exclusive, bool ReadOnly)
		{
			List<string> Columns = Schema.Columns.ConvertAll(Column => Column.Definition);
			Run("CREATE TABLE [" + Schema.Name + "] (" + string.Join(", ", Columns) + ")", false);
			return new IVistaDBTable();
		}

		// Adds the columns added to the schema since it was read.
		public void AlterTable(string Name, IVistaDBTableSchema Schema)
		{
			foreach (IVistaDBColumnAttributes Column in Schema.Columns)
			{
				if (!Column.Stored)
					Run("ALTER TABLE [" + Name + "] ADD COLUMN " + Column.Definition, false);
				Column.Stored = true;
			}
		}

		public void Close() { mConnection.Close(); }
		public void Dispose() { mConnection.Dispose(); }
	}

	public class IVistaDBTableSchema
	{
		internal string Name;
		internal readonly List<IVistaDBColumnAttributes> Columns = new List<IVistaDBColumnAttributes>();

		// SQLite's provider reads a SMALLDATETIME column as text, a DATETIME one as dates.
		static string SqlType(VistaDBType Type)
		{
			return (Type == VistaDBType.SmallDateTime) ? "DATETIME" : Type.ToString().ToUpperInvariant();
		}

		public IVistaDBColumnAttributes this[string Name] { get { return Find(Name); } }

		public IVistaDBColumnAttributes Find(string Name)
		{
			return Columns.Find(Column => string.Equals(Column.Name, Name, StringComparison.OrdinalIgnoreCase));
		}

		public void AddColumn(string Name, VistaDBType Type, int MaxLength = 0)
		{
			Columns.Add(new IVistaDBColumnAttributes { Name = Name, TypeName = SqlType(Type), MaxLength = MaxLength });
		}

		// SQLite columns take NULL and hold no captions or descriptions: nothing to record.
		public void DefineColumnAttributes(string Name, bool AllowNull, bool ReadOnly, bool Encrypted, bool Packed, string Caption, string Description) { }

		public IVistaDBColumnAttributes AlterColumnType(string Name, VistaDBType Type, int MaxLength, int CodePage)
		{
			IVistaDBColumnAttributes Column = Find(Name);
			Column.TypeName = SqlType(Type);
			Column.MaxLength = MaxLength;
			Column.CodePage = CodePage;
			return Column;
		}

		public bool DefineIndex(string Name, string KeyExpression, bool Primary, bool Unique)
		{
			Find(KeyExpression).Key = Primary;
			return true;
		}

		// An identity column is SQLite's own row number.
		public void DefineIdentity(string Name, string Seed, string Step) { Find(Name).Identity = true; }
	}

	public class IVistaDBColumnAttributes
	{
		internal string Name;
		internal string TypeName;
		internal bool Stored;
		internal bool Key;
		internal bool Identity;

		public int MaxLength { get; internal set; }
		public int CodePage { get; internal set; }

		internal string Definition
		{
			get
			{
				if (Identity)
					return "[" + Name + "] INTEGER PRIMARY KEY AUTOINCREMENT";
				return "[" + Name + "] " + TypeName + (MaxLength > 0 ? "(" + MaxLength + ")" : "") + (Key ? " PRIMARY KEY" : "");
			}
		}
	}

	public class IVistaDBTable : IDisposable
	{
		public void Dispose() { }
	}
}
