// Part of the SQL Server stand-in: the stored procedures of line sets and column sets (navigation
// trees, where used, expansion and validation of a line set), written from their callers in
// LinesDataAdapter and ColumnsDataAdapter and the tables of db/schema.sql.
using System.Collections.Generic;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The folder master, folder relation and set tables of each navigation tree (NavBarID:
		// 0 lines, 1 columns), and the set table's id column.
		static readonly Dictionary<int, string[]> NavBars = new Dictionary<int, string[]>
		{
			{ 0, new[] { "line_folder_master", "linefolders", "line_definitions", "set_id" } },
			{ 1, new[] { "column_folder_master", "columnfolders", "column_definitions", "set_id" } },
		};

		// A navigation tree: its folders (child_is_folder 1) and sets (0) of the entity, each with
		// the folder it is in (parent, -1: the root); name is the set's id, description its label.
		// Folder and set ids may be equal: child is computed (no key of the result, as SQL Server
		// gives none for a union).
		[SqlProcedure("p_base.GetNavBarTree")]
		static void GetNavBarTree(SqlProcedureCall call)
		{
			string[] t;
			if (!NavBars.TryGetValue(Convert.ToInt32(call["@NavBarID"]), out t))
				throw new SqlException("Unknown navigation bar " + call["@NavBarID"] + ".", 50000, null);
			call.ResultSets.Add(call.Query(
				"select f.fid+0 child,f.name name,f.name description,isnull(r.parent,-1) parent,1 child_is_folder from " + t[0] + " f" +
				" left join " + t[1] + " r on r.entity_id=f.entity_id and r.child=f.fid and r.child_is_folder=1 where f.entity_id=@entity_id" +
				" union all select d." + t[3] + ",d.name,d.label,isnull(r.parent,-1),0 from " + t[2] + " d" +
				" left join " + t[1] + " r on r.entity_id=d.entity_id and r.child=d." + t[3] + " and r.child_is_folder=0 where d.entity_id=@entity_id" +
				" order by child_is_folder desc,name"));
		}
	}
}
