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
			foreach (string table in new[] { "userentity", "usersession", "user_history", "user_assign", "flat_assign" })
				call.Execute("delete " + table + " where user_id=@user_id");
			call.RowsAffected = call.Execute("delete users where user_id=@user_id");
		}

		// Rebuilds flat_assign for @user_id (every user of the entity when the caller passes none)
		// from the active assignments: each combination as assigned, then, segment by segment, a
		// summary item's combination again with each item under it (its links in raw_treesNN, and
		// the detail items that p_base.FlattenTree put in flat_trees, ranges included), until no new
		// combination appears. -1 and -32768 stay as they are.
		[SqlProcedure("p_base.FlatAssignments")]
		static void FlatAssignments(SqlProcedureCall call)
		{
			if (!call.Parameters.Contains("@user_id"))
				call["@user_id"] = DBNull.Value;
			string columns = "segment_id00,segment_id01,segment_id02,segment_id03,segment_id04,segment_id05,segment_id06,segment_id07,segment_id08,segment_id09,segment_id10";
			call.Execute("delete flat_assign where entity_id=@entity_id and (user_id=@user_id or @user_id is null)");
			call.Execute("insert into flat_assign(entity_id,user_id," + columns + ") select distinct entity_id,user_id," + columns + " from user_assign where entity_id=@entity_id and (user_id=@user_id or @user_id is null) and inactive=0");
			for (int added = 1; added > 0; )
			{
				added = 0;
				for (int i = 0; i < 11; i++)
				{
					string segment = string.Format("segment_id{0:00}", i);
					var values = new StringBuilder();
					var same = new StringBuilder();
					for (int j = 0; j < 11; j++)
					{
						string value = j == i ? "t.child_id" : string.Format("f.segment_id{0:00}", j);
						values.Append(",").Append(value);
						same.AppendFormat(" and x.segment_id{0:00}={1}", j, value);
					}
					added += call.Execute("insert into flat_assign(entity_id,user_id," + columns + ") select distinct f.entity_id,f.user_id" + values +
						" from flat_assign f inner join (select entity_id,parent_id,child_id from raw_trees" + segment.Substring(10) + " union select entity_id,parent_id,child_id from flat_trees where segment_id=" + i + ") t on t.entity_id=f.entity_id and t.parent_id=f." + segment +
						" where f.entity_id=@entity_id and (f.user_id=@user_id or @user_id is null) and f." + segment + " not in (-1,-32768)" +
						" and not exists (select 1 from flat_assign x where x.entity_id=f.entity_id and x.user_id=f.user_id" + same + ")");
				}
			}
		}

		// @return_val 1 when one of the user's flattened assignments covers the combination
		// @seg0_id..@seg10_id (an assigned -1 or -32768 covers any item of its segment), else 0.
		[SqlProcedure("p_base.CheckUserAssignments")]
		static void CheckUserAssignments(SqlProcedureCall call)
		{
			var sql = new StringBuilder("select @return_val=count(*) from flat_assign where entity_id=@entity_id and user_id=@user_id");
			for (int i = 0; i < 11; i++)
				sql.AppendFormat(" and (segment_id{0:00}=@seg{1}_id or segment_id{0:00} in (-1,-32768))", i, i);
			call.Execute(sql.ToString());
			call["@return_val"] = (int)call["@return_val"] > 0 ? 1 : 0;
		}
	}
}
