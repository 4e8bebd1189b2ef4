// Stand-in for System.Data.SqlClient.SqlConnection (SQL Server): opens the SQLite database file that
// the connection string names ("Data Source=/path/prospero.db") through System.Data.SQLite, with the
// p_base, p_pln, p_rpt and p_work schemas ATTACHed as the files prospero.p_base.db and so on beside it,
// so that names such as p_base.system_messages work unchanged.
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace System.Data.SqlClient
{
	public sealed class SqlConnection : DbConnection
	{
		internal static readonly string[] Schemas = { "p_base", "p_pln", "p_rpt", "p_work" };

		private SQLiteConnection inner;

		public SqlConnection()
		{
		}

		public SqlConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public override string ConnectionString { get; set; }

		/// <summary>
		/// Always main in this stub, whereas SqlClient gives the current database, at first the
		/// Initial Catalog of the connection string.
		/// </summary>
		public override string Database { get { return "main"; } }

		public override string DataSource
		{
			get
			{
				var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
				return builder.ContainsKey("Data Source") ? (string)builder["Data Source"] : "";
			}
		}

		/// <summary>
		/// Empty while closed here, whereas SqlClient throws InvalidOperationException.
		/// </summary>
		public override string ServerVersion { get { return inner == null ? "" : inner.ServerVersion; } }

		public override ConnectionState State { get { return inner == null ? ConnectionState.Closed : ConnectionState.Open; } }

		internal SQLiteConnection Inner
		{
			get
			{
				if (inner == null)
					throw new InvalidOperationException("The connection is closed.");
				return inner;
			}
		}

		// The database file; a relative path is taken from the application's base directory.
		internal string FilePath
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataSource); }
		}

		internal static string SchemaFile(string file, string schema)
		{
			return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), Path.GetFileNameWithoutExtension(file) + "." + schema + Path.GetExtension(file));
		}

		public override void Open()
		{
			if (inner != null)
				throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
			string file = FilePath;
			var builder = new SQLiteConnectionStringBuilder { DataSource = file, FailIfMissing = true, BinaryGUID = false };
			var connection = new SQLiteConnection(builder.ConnectionString);
			try
			{
				connection.Open();
				foreach (string schema in Schemas)
					using (var attach = new SQLiteCommand("ATTACH DATABASE @file AS " + schema, connection))
					{
						attach.Parameters.AddWithValue("@file", SchemaFile(file, schema));
						attach.ExecuteNonQuery();
					}
			}
			catch (SQLiteException e)
			{
				connection.Dispose();
				throw new SqlException("Cannot open database \"" + file + "\": " + e.Message, 4060, e);
			}
			inner = connection;
		}

		public override void Close()
		{
			if (inner != null)
				inner.Dispose();
			inner = null;
		}

		public override void ChangeDatabase(string databaseName)
		{
			// Unsupported here, whereas SqlClient switches the open connection to the named
			// database.
			throw new NotSupportedException();
		}

		public new SqlTransaction BeginTransaction()
		{
			return new SqlTransaction(this, Inner.BeginTransaction());
		}

		/// <summary>
		/// The isolation level is ignored here, whereas SqlClient begins the transaction at the
		/// level asked for.
		/// </summary>
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return BeginTransaction();
		}

		protected override DbCommand CreateDbCommand()
		{
			return new SqlCommand(null, this);
		}

		protected override void Dispose(bool disposing)
		{
			Close();
			base.Dispose(disposing);
		}
	}
}
