// Stand-in for VistaDB, the embedded database engine the data layer was written for: its column
// types, its ADO.NET provider (VistaDB.Provider) and the namespaces the code only names in `using`
// lines. The provider hands on to SQLite through Mono.Data.Sqlite, so a company file is a SQLite
// file; the DDA schema API is in VistaDB.DDA.cs.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace VistaDB
{
	public enum VistaDBType { Char, NVarChar, Text, Int, Bit, DateTime, SmallDateTime, Decimal, Image, TinyInt }

	public enum VistaDBDatabaseOpenMode { ExclusiveReadWrite }
}

namespace VistaDB.Diagnostic
{
	// Only named in `using` lines; a namespace reaches another assembly only through a type.
	internal static class NamespaceHolder { }
}

namespace VistaDB.Utility
{
	internal static class NamespaceHolder { }
}

namespace VistaDB.Provider
{
	/// <summary>
	/// Connection to a database file. Of the keys Data Source, Open Mode and Password only the file
	/// reaches SQLite: no password is ever given, and SQLite takes a file as it is opened.
	/// </summary>
	public class VistaDBConnection : DbConnection
	{
		internal readonly SqliteConnection Inner;

		public VistaDBConnection(string ConnectionString)
		{
			this.ConnectionString = ConnectionString;
			DbConnectionStringBuilder Keys = new DbConnectionStringBuilder();
			Keys.ConnectionString = ConnectionString;
			Inner = new SqliteConnection("Data Source=" + Keys["Data Source"]);
		}

		public VistaDBConnection(VistaDB.DDA.IVistaDBDatabase Database) : this("Data Source=" + Database.FileName) { }

		public override string ConnectionString { get; set; }
		public override string Database { get { return ""; } }
		public override string DataSource { get { return Inner.DataSource; } }
		public override string ServerVersion { get { return Inner.ServerVersion; } }
		public override ConnectionState State { get { return Inner.State; } }
		public override void Open() { Inner.Open(); }
		public override void Close() { Inner.Close(); }
		public override void ChangeDatabase(string Name) { Inner.ChangeDatabase(Name); }
		protected override DbTransaction BeginDbTransaction(IsolationLevel Level) { return Inner.BeginTransaction(Level); }
		protected override DbCommand CreateDbCommand() { return new VistaDBCommand(null, this); }

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
				Inner.Dispose();
			base.Dispose(Disposing);
		}
	}

	/// <summary>
	/// SQL command. The VistaDB forms SQLite words otherwise are rewritten as the text is set:
	/// "SELECT TOP n ..." becomes "SELECT ... LIMIT n" and @@IDENTITY becomes last_insert_rowid().
	/// </summary>
	public class VistaDBCommand : DbCommand
	{
		static readonly Regex SelectTop = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		readonly SqliteCommand mInner = new SqliteCommand();
		VistaDBConnection mConnection;

		public VistaDBCommand() { }

		public VistaDBCommand(string CommandText, VistaDBConnection Connection)
		{
			this.CommandText = CommandText;
			this.Connection = Connection;
		}

		public override string CommandText
		{
			get { return mInner.CommandText; }
			set
			{
				string Sql = (value ?? "").Replace("@@IDENTITY", "last_insert_rowid()");
				Match Top = SelectTop.Match(Sql);
				mInner.CommandText = Top.Success ? "SELECT " + Top.Groups[2].Value + " LIMIT " + Top.Groups[1].Value : Sql;
			}
		}

		protected override DbConnection DbConnection
		{
			get { return mConnection; }
			set
			{
				mConnection = (VistaDBConnection)value;
				mInner.Connection = mConnection == null ? null : mConnection.Inner;
			}
		}

		protected override DbParameterCollection DbParameterCollection { get { return mInner.Parameters; } }
		protected override DbTransaction DbTransaction { get { return mInner.Transaction; } set { mInner.Transaction = (SqliteTransaction)value; } }
		public override int CommandTimeout { get { return mInner.CommandTimeout; } set { mInner.CommandTimeout = value; } }
		public override CommandType CommandType { get { return mInner.CommandType; } set { mInner.CommandType = value; } }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get { return mInner.UpdatedRowSource; } set { mInner.UpdatedRowSource = value; } }
		public override void Cancel() { mInner.Cancel(); }
		public override void Prepare() { mInner.Prepare(); }
		protected override DbParameter CreateDbParameter() { return mInner.CreateParameter(); }
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior Behavior) { return mInner.ExecuteReader(Behavior); }
		public override int ExecuteNonQuery() { return mInner.ExecuteNonQuery(); }
		public override object ExecuteScalar() { return mInner.ExecuteScalar(); }

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
				mInner.Dispose();
			base.Dispose(Disposing);
		}
	}

	public static class VistaDBParameters
	{
		/// <summary>
		/// Parameters.Add(name, type, size, source column) of a VistaDB command.
		/// </summary>
		public static DbParameter Add(this DbParameterCollection Parameters, string Name, VistaDBType Type, int Size, string SourceColumn)
		{
			DbType Db;
			switch (Type)
			{
				case VistaDBType.Int: Db = DbType.Int32; break;
				case VistaDBType.TinyInt: Db = DbType.Byte; break;
				case VistaDBType.Bit: Db = DbType.Boolean; break;
				case VistaDBType.DateTime: case VistaDBType.SmallDateTime: Db = DbType.DateTime; break;
				case VistaDBType.Decimal: Db = DbType.Decimal; break;
				case VistaDBType.Image: Db = DbType.Binary; break;
				default: Db = DbType.String; break;
			}
			SqliteParameter Parameter = new SqliteParameter(Name, Db, Size, SourceColumn);
			Parameters.Add(Parameter);
			return Parameter;
		}
	}

	public delegate void VistaDBRowUpdatedEventHandler(object sender, VistaDBRowUpdatedEventArgs e);

	public class VistaDBRowUpdatedEventArgs : RowUpdatedEventArgs
	{
		public VistaDBRowUpdatedEventArgs(DataRow Row, IDbCommand Command, StatementType Type, DataTableMapping Mapping)
			: base(Row, Command, Type, Mapping) { }
	}

	public class VistaDBDataAdapter : DbDataAdapter
	{
		public VistaDBDataAdapter(string SelectCommandText, string ConnectionString)
			: this(SelectCommandText, new VistaDBConnection(ConnectionString)) { }

		public VistaDBDataAdapter(string SelectCommandText, VistaDBConnection Connection)
		{
			SelectCommand = new VistaDBCommand(SelectCommandText, Connection);
		}

		public event VistaDBRowUpdatedEventHandler RowUpdated;

		// Raised before each row is sent; a command builder supplies the row's command here.
		internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

		protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow Row, IDbCommand Command, StatementType Type, DataTableMapping Mapping)
		{
			return new VistaDBRowUpdatedEventArgs(Row, Command, Type, Mapping);
		}

		protected override void OnRowUpdated(RowUpdatedEventArgs e)
		{
			if (RowUpdated != null)
				RowUpdated(this, (VistaDBRowUpdatedEventArgs)e);
		}

		protected override void OnRowUpdating(RowUpdatingEventArgs e)
		{
			if (RowUpdating != null)
				RowUpdating(this, e);
		}
	}

	/// <summary>
	/// Makes the INSERT, UPDATE and DELETE commands of a VistaDB data adapter from its SELECT.
	/// Rows are matched on their key alone.
	/// </summary>
	public class VistaDBCommandBuilder : DbCommandBuilder
	{
		public VistaDBCommandBuilder(DbDataAdapter Adapter)
		{
			QuotePrefix = "[";
			QuoteSuffix = "]";
			ConflictOption = ConflictOption.OverwriteChanges;
			DataAdapter = Adapter;
		}

		protected override void ApplyParameterInfo(DbParameter Parameter, DataRow Row, StatementType Type, bool WhereClause)
		{
			Parameter.DbType = (DbType)Row[SchemaTableColumn.ProviderType];
		}

		protected override string GetParameterName(int Ordinal) { return "@p" + Ordinal; }
		protected override string GetParameterName(string Name) { return "@" + Name; }
		protected override string GetParameterPlaceholder(int Ordinal) { return GetParameterName(Ordinal); }

		protected override void SetRowUpdatingHandler(DbDataAdapter Adapter)
		{
			if (Adapter == DataAdapter)
				((VistaDBDataAdapter)Adapter).RowUpdating -= OnRowUpdating;
			else
				((VistaDBDataAdapter)Adapter).RowUpdating += OnRowUpdating;
		}

		void OnRowUpdating(object Sender, RowUpdatingEventArgs e)
		{
			RowUpdatingHandler(e);
		}
	}
}
