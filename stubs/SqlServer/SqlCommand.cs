// Stand-in for System.Data.SqlClient.SqlCommand (SQL Server): runs a T-SQL batch on the SQLite
// database, statement by statement as TSql translates it, with the command's parameters as the
// batch's variables (`select @x = ...` sets them; OUTPUT parameters get their final values), or
// calls the stored procedure registered under CommandText (see Procedures/SqlProcedures.cs).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlClient
{
	public sealed class SqlCommand : DbCommand
	{
		private readonly SqlParameterCollection parameters = new SqlParameterCollection();

		public SqlCommand()
		{
			CommandTimeout = 30;
			CommandType = CommandType.Text;
		}

		public SqlCommand(string cmdText, SqlConnection connection) : this()
		{
			CommandText = cmdText;
			Connection = connection;
		}

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public new SqlConnection Connection { get; set; }
		public new SqlParameterCollection Parameters { get { return parameters; } }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		protected override DbConnection DbConnection
		{
			get { return Connection; }
			set { Connection = (SqlConnection)value; }
		}

		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
		/// <summary>
		/// Stored but never read, so commands join the connection's SQLite transaction regardless,
		/// whereas SqlClient throws when a connection with a pending transaction runs a command not
		/// given that transaction.
		/// </summary>
		protected override DbTransaction DbTransaction { get; set; }

		/// <summary>
		/// Empty here, whereas SqlClient's Cancel asks the server to stop the running command.
		/// </summary>
		public override void Cancel()
		{
		}

		public override void Prepare()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return new SqlParameter();
		}

		public override int ExecuteNonQuery()
		{
			int rows;
			Run(CommandBehavior.Default, true, out rows).Close();
			return rows;
		}

		public new SqlDataReader ExecuteReader()
		{
			int rows;
			return Run(CommandBehavior.Default, false, out rows);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			int rows;
			return Run(behavior, false, out rows);
		}

		public override object ExecuteScalar()
		{
			int rows;
			using (SqlDataReader reader = Run(CommandBehavior.Default, false, out rows))
				return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
		}

		private SqlDataReader Run(CommandBehavior behavior, bool nonQuery, out int rows)
		{
			if (string.IsNullOrEmpty(CommandText))
				throw new InvalidOperationException("The CommandText property has not been initialized.");
			if (Connection == null || Connection.State != ConnectionState.Open)
				throw new InvalidOperationException("The command requires an open and available Connection. The connection's current state is closed.");
			foreach (SqlParameter p in parameters.All)
				if (p.Direction == ParameterDirection.Output)
					p.Value = DBNull.Value;
			try
			{
				if (CommandType == CommandType.StoredProcedure)
					return SqlProcedures.Run(Connection, CommandText, parameters, out rows);
				List<TSqlStatement> statements = TSql.Translate(CommandText);
				rows = -1;
				if (!nonQuery && statements.Count == 1 && statements[0].IsQuery && statements[0].Assigns == null)
				{
					SQLiteCommand command = Prepare(Connection, statements[0], parameters.All);
					return new SqlDataReader(command.ExecuteReader(behavior), statements[0].ColumnTypes, command) { Compound = statements[0].Compound };
				}
				// The whole batch runs before this returns, with its result sets buffered and
				// behavior ignored, whereas SqlClient streams each result set and honours flags
				// such as CloseConnection.
				return SqlDataReader.Over(RunBatch(Connection, statements, parameters.All, out rows));
			}
			catch (SQLiteException e)
			{
				throw SqlException.From(e);
			}
		}

		// Runs the statements in order; returns the result sets of the plain SELECTs.
		internal static List<DataTable> RunBatch(SqlConnection connection, List<TSqlStatement> statements, IEnumerable<SqlParameter> variables, out int rows)
		{
			var tables = new List<DataTable>();
			rows = -1;
			foreach (TSqlStatement st in statements)
				using (SQLiteCommand command = Prepare(connection, st, variables))
				{
					if (st.Assigns != null)
					{
						using (SQLiteDataReader r = command.ExecuteReader())
							while (r.Read())
								for (int i = 0; i < st.Assigns.Count; i++)
									Variable(variables, st.Assigns[i]).SetFromDb(r.GetValue(i));
					}
					else if (st.IsQuery)
					{
						var table = new DataTable();
						using (var r = new SqlDataReader(command.ExecuteReader(), st.ColumnTypes, null) { Compound = st.Compound })
							table.Load(r);
						tables.Add(table);
					}
					else
						rows = Math.Max(rows, 0) + command.ExecuteNonQuery();
				}
			return tables;
		}

		private static SQLiteCommand Prepare(SqlConnection connection, TSqlStatement st, IEnumerable<SqlParameter> variables)
		{
			var command = new SQLiteCommand(st.Sql, connection.Inner);
			foreach (string name in st.Variables)
				command.Parameters.Add(new SQLiteParameter(name, Variable(variables, name).DbValue));
			return command;
		}

		private static SqlParameter Variable(IEnumerable<SqlParameter> variables, string name)
		{
			foreach (SqlParameter p in variables)
				if (string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase))
					return p;
			throw new SqlException("Must declare the scalar variable \"" + name + "\".", 137, null);
		}
	}
}
