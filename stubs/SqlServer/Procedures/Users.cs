// Part of the SQL Server stand-in: the stored procedures of users, roles and assignments (users,
// userentity, roles, permissions, user_assign, flat_assign), written from their callers in
// UserDataAdapter and RolesDataAdapter.
using System.Text;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The roles of @entity, one row each, with the grant of permission_id N-1 as permissionN
		// (1..36) and a status 0 for the client to mark its changes in.
		[SqlProcedure("GetRolesAndPermissions")]
		static void GetRolesAndPermissions(SqlProcedureCall call)
		{
			var sql = new StringBuilder("select r.entity_id,r.role_id,r.name,r.disabled,r.readonly,r.message,r.license_type");
			for (int i = 0; i < 36; i++)
				sql.Append(",convert(smallint,isnull((select p.granted from permissions p where p.entity_id=r.entity_id and p.role_id=r.role_id and p.permission_id=" + i + "),0)) permission" + (i + 1));
			sql.Append(",0 status from roles r where r.entity_id=@entity order by r.role_id");
			call.ResultSets.Add(call.Query(sql.ToString()));
		}

		// Removes the user with everything that is theirs: entity mappings, sessions, password
		// history, assignments; the rows affected are the users removed.
		[SqlProcedure("RemoveUser")]
		static void RemoveUser(SqlProcedureCall call)
		{
			foreach (string table in new[] { "userentity", "usersession", "user_history" })
				call.Execute("delete " + table + " where user_id=@user_id");
			call.RowsAffected = call.Execute("delete users where user_id=@user_id");
		}
	}
}
