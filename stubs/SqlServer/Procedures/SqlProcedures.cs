// Stand-in for SQL Server's stored procedures: each procedure that the code calls is a static method
// of the partial class SqlProcedures in this folder, marked [SqlProcedure("p_base.Name")] and taking
// a SqlProcedureCall. Names match as SQL Server resolves them: brackets and case do not count, and a
// name without a schema is dbo's.
//
//     [SqlProcedure("p_base.SendMessage")]
//     static void SendMessage(SqlProcedureCall call)
//     {
//         call.Execute("insert into p_base.system_messages(...) select ... where session_id=@session");
//         call["@result"] = 1;
//     }
using System;
using System.Collections.Generic;
using System.Reflection;

namespace System.Data.SqlClient
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class SqlProcedureAttribute : Attribute
	{
		public SqlProcedureAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	internal static partial class SqlProcedures
	{
		private static Dictionary<string, Action<SqlProcedureCall>> registry;

		private static string Key(string name)
		{
			name = name.Replace("[", "").Replace("]", "").Trim().ToLowerInvariant();
			return name.Contains(".") ? name : "dbo." + name;
		}

		internal static SqlDataReader Run(SqlConnection connection, string name, SqlParameterCollection parameters, out int rows)
		{
			if (registry == null)
			{
				var found = new Dictionary<string, Action<SqlProcedureCall>>();
				foreach (MethodInfo m in typeof(SqlProcedures).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
					foreach (SqlProcedureAttribute a in m.GetCustomAttributes(typeof(SqlProcedureAttribute), false))
						found[Key(a.Name)] = (Action<SqlProcedureCall>)Delegate.CreateDelegate(typeof(Action<SqlProcedureCall>), m);
				registry = found;
			}
			Action<SqlProcedureCall> procedure;
			if (!registry.TryGetValue(Key(name), out procedure))
				throw new SqlException("Could not find stored procedure '" + name + "'.", 2812, null);
			var call = new SqlProcedureCall(connection, parameters);
			procedure(call);
			rows = call.RowsAffected;
			return SqlDataReader.Over(call.ResultSets);
		}
	}

	// One call of a stored procedure: its connection (open), the caller's parameters (set the OUTPUT
	// ones), the result sets it returns, and T-SQL run with the parameters as variables.
	internal sealed class SqlProcedureCall
	{
		private readonly SqlParameterCollection locals = new SqlParameterCollection();

		internal SqlProcedureCall(SqlConnection connection, SqlParameterCollection parameters)
		{
			Connection = connection;
			Parameters = parameters;
			ResultSets = new List<DataTable>();
			RowsAffected = -1;
		}

		public SqlConnection Connection { get; private set; }
		public SqlParameterCollection Parameters { get; private set; }
		public List<DataTable> ResultSets { get; private set; }
		public int RowsAffected { get; set; }

		// A parameter's value (DBNull when NULL); setting a name the caller did not pass makes a local
		// variable that later T-SQL of this call can use.
		public object this[string name]
		{
			get { return (locals.Contains(name) ? locals[name] : Parameters[name]).ClrValue; }
			set { (Parameters.Contains(name) ? Parameters[name] : locals.Contains(name) ? locals[name] : locals.Add(name, SqlDbType.Variant)).SetFromDb(value); }
		}

		// Runs T-SQL with the parameters and locals as variables (`select @x = ...` sets them; an error
		// is a SqlException, as the caller sees it);
		// returns the rows that INSERT, UPDATE and DELETE touched.
		public int Execute(string sql)
		{
			int rows;
			Batch(sql, out rows);
			return rows;
		}

		// The first result set of T-SQL run as Execute runs it.
		public DataTable Query(string sql)
		{
			int rows;
			List<DataTable> tables = Batch(sql, out rows);
			return tables.Count > 0 ? tables[0] : new DataTable();
		}

		private List<DataTable> Batch(string sql, out int rows)
		{
			var variables = new List<SqlParameter>();
			foreach (SqlParameter p in locals.All)
				variables.Add(p);
			foreach (SqlParameter p in Parameters.All)
				variables.Add(p);
			try
			{
				return SqlCommand.RunBatch(Connection, TSql.Translate(sql), variables, out rows);
			}
			catch (System.Data.SQLite.SQLiteException e)
			{
				throw SqlException.From(e);
			}
		}
	}
}
