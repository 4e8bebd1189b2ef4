// Stand-in for System.Data.SqlClient.SqlException (SQL Server): an error of the database, with SQL
// Server's error number where SQLite reports the same fault (2627 duplicate key, 547 foreign key or
// check constraint, 515 NULL into a NOT NULL column); other SQLite errors are 50000.
using System;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlClient
{
	public sealed class SqlException : DbException
	{
		internal SqlException(string message, int number, Exception innerException) : base(message, innerException)
		{
			Number = number;
		}

		public int Number { get; private set; }

		internal static SqlException From(SQLiteException e)
		{
			string m = e.Message;
			int number = m.Contains("UNIQUE constraint failed") ? 2627
				: m.Contains("FOREIGN KEY constraint failed") || m.Contains("CHECK constraint failed") ? 547
				: m.Contains("NOT NULL constraint failed") ? 515
				: 50000;
			return new SqlException(m, number, e);
		}
	}
}
