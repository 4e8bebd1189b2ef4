// Stand-in for System.Data.SqlClient.SqlTransaction (SQL Server): a transaction on the connection's
// SQLite database, which every command on that connection joins. Like SQL Server's, it has no
// connection any more once committed or rolled back, or once its connection is closed.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlClient
{
	public sealed class SqlTransaction : DbTransaction
	{
		private readonly SqlConnection connection;
		private readonly SQLiteTransaction inner;

		internal SqlTransaction(SqlConnection connection, SQLiteTransaction inner)
		{
			this.connection = connection;
			this.inner = inner;
		}

		public override IsolationLevel IsolationLevel { get { return inner.IsolationLevel; } }

		protected override DbConnection DbConnection
		{
			get { return connection.State == ConnectionState.Open && inner.Connection == connection.Inner ? connection : null; }
		}

		public override void Commit()
		{
			inner.Commit();
		}

		public override void Rollback()
		{
			inner.Rollback();
		}
	}
}
