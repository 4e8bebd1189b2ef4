// Stand-in for creating the product's SQL Server database: makes a new, empty SQLite database file
// (and its p_base, p_pln, p_rpt and p_work files) for a connection string and runs a schema script
// written in SQL Server's dialect (db/schema.sql: CREATE TABLE with SQL Server types, identity
// columns, GO or ; between statements, seed INSERTs) through the same T-SQL translation as the code's SQL.
using System;
using System.IO;

namespace System.Data.SqlClient
{
	public static class SqlServerDatabase
	{
		public static void Create(string connectionString, string schemaFile)
		{
			var connection = new SqlConnection(connectionString);
			string file = connection.FilePath;
			File.WriteAllBytes(file, new byte[0]);
			foreach (string schema in SqlConnection.Schemas)
				File.WriteAllBytes(SqlConnection.SchemaFile(file, schema), new byte[0]);
			connection.Open();
			try
			{
				using (var transaction = connection.Inner.BeginTransaction())
				{
					new SqlCommand(File.ReadAllText(schemaFile), connection).ExecuteNonQuery();
					transaction.Commit();
				}
			}
			finally
			{
				connection.Close();
			}
		}
	}
}
