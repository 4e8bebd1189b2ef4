// Stand-in for System.Data.SqlClient.SqlDataAdapter (SQL Server): holds the four commands; Fill
// (DbDataAdapter's, with MissingSchemaAction.AddWithKey giving the key columns) reads SelectCommand.
using System;
using System.Data.Common;

namespace System.Data.SqlClient
{
	public sealed class SqlDataAdapter : DbDataAdapter
	{
		public SqlDataAdapter()
		{
		}

		public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
		{
			SelectCommand = new SqlCommand(selectCommandText, selectConnection);
		}

		public new SqlCommand SelectCommand
		{
			get { return (SqlCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}

		public new SqlCommand InsertCommand
		{
			get { return (SqlCommand)base.InsertCommand; }
			set { base.InsertCommand = value; }
		}

		public new SqlCommand UpdateCommand
		{
			get { return (SqlCommand)base.UpdateCommand; }
			set { base.UpdateCommand = value; }
		}

		public new SqlCommand DeleteCommand
		{
			get { return (SqlCommand)base.DeleteCommand; }
			set { base.DeleteCommand = value; }
		}
	}
}
