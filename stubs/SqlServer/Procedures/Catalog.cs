// Part of the SQL Server stand-in: the stored procedure of the catalog (the reports, line sets and
// column sets that can be exported to a .prx file), written from its caller ReportsDataAdapter.GetCatalogView
// and the lists that ProsperoExporter's ReadImportDefinitions makes of a .prx for the same choice.

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// One list of the entity's definitions that the user may see (public, or owned by the user):
		// @source 0 the reports with the names of their line and column sets, 1 the line sets, 2 the
		// column sets; with who made and last changed each (user names), ordered by name.
		[SqlProcedure("p_rpt.GetReportCatalog")]
		static void GetReportCatalog(SqlProcedureCall call)
		{
			const string users = " left join users u on u.user_id=d.created_by left join users um on um.user_id=d.modify_by";
			const string visible = " where d.entity_id=@entity_id and (d.is_public<>0 or d.owner=@user_id) order by d.name";
			switch (Convert.ToInt32(call["@source"]))
			{
				case 0:
					call.ResultSets.Add(call.Query("select d.report_id,d.name,d.label,d.lines,isnull(l.name,'') line_name,d.columns,isnull(c.name,'') column_name," +
						"d.create_date,d.modify_date,isnull(u.username,' ') created_by,isnull(um.username,' ') modify_by,d.last_used_date from reports d" +
						" left join line_definitions l on l.entity_id=d.entity_id and l.set_id=d.lines left join column_definitions c on c.entity_id=d.entity_id and c.set_id=d.columns" +
						users + visible));
					break;
				case 1:
				case 2:
					call.ResultSets.Add(call.Query("select d.set_id,d.name,d.label,d.create_date,d.modify_date,isnull(u.username,' ') created_by,isnull(um.username,' ') modify_by,d.last_used_date from " +
						(Convert.ToInt32(call["@source"]) == 1 ? "line_definitions" : "column_definitions") + " d" + users + visible));
					break;
			}
		}
	}
}
