// Part of the SQL Server stand-in: the stored procedures of report definitions, report collections
// and the report library (reports, report_assign, p_rpt.report_override, p_rpt.report_collections,
// the folder tables and what publishing stores: reportreport, reportreport_map,
// reportreportfolder_map), written from their callers in ReportsDataAdapter.
using System.Collections.Generic;
using System.Linq;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// A report that the user may see: the entity's administrator role sees every one, a user the
		// reports he owns and those assigned to him, to his role (user_id -role) or to everyone (-32768).
		const string ReportVisible = "(@role_id in (select admin_role from entities where entity_id=@entity_id) or r.owner=@user_id or exists (select 1 from report_assign a where a.entity_id=r.entity_id and a.report_id=r.report_id and a.user_id in (@user_id,-@role_id,-32768)))";

		// The folders of a tree and the items in them (parent -1: the root), in the shape that
		// GetLibraryFolders gives: child, name, description, parent, child_is_folder, rundate.
		static string Folders(string master, string relation)
		{
			return "select f.fid child,f.name name,f.name description,isnull(x.parent,-1) parent,1 child_is_folder,convert(decimal(38,15),0) rundate from " + master +
				" f left join " + relation + " x on x.entity_id=f.entity_id and x.child=f.fid and x.child_is_folder=1 where f.entity_id=@entity_id";
		}

		static string Items(string table, string id, string relation, string where)
		{
			return " union all select r." + id + ",r.name,r.label,isnull(x.parent,-1),0,convert(decimal(38,15),0) from " + table +
				" r left join " + relation + " x on x.entity_id=r.entity_id and x.child=r." + id + " and x.child_is_folder=0 where r.entity_id=@entity_id" + where;
		}

		// The navigation trees (p_base.GetNavBarTree) of reports (@NavBarID 2), of the report
		// library (3) and of report collections (5). In the library a published report is a node (its
		// reportlib_id < -1, filed like a folder) over its runs (reportlib_id > 0, rundate the run's).
		static void ReportNavBarTree(SqlProcedureCall call)
		{
			string sql;
			switch (Convert.ToInt32(call["@NavBarID"]))
			{
				case 2:
					sql = Folders("report_folder_master", "reportfolders") + Items("reports", "report_id", "reportfolders", " and " + ReportVisible);
					break;
				case 3:
					sql = Folders("reportlib_folder_master", "reportlibfolders") +
						" union all select n.reportlib_id,r.name,r.display_label,isnull(x.parent,-1),1,n.latest_rundate from reportreportfolder_map n" +
						" inner join reportreport r on r.entity_id=n.entity_id and r.report_id=n.report_id and r.rundate=n.latest_rundate" +
						" left join reportlibfolders x on x.entity_id=n.entity_id and x.child=n.reportlib_id and x.child_is_folder=1 where n.entity_id=@entity_id and " + ReportVisible +
						" union all select m.reportlib_id,r.name,r.display_label,isnull(x.parent,isnull((select max(n.reportlib_id) from reportreportfolder_map n where n.entity_id=m.entity_id and n.report_id=m.report_id),-1)),0,m.rundate from reportreport_map m" +
						" inner join reportreport r on r.entity_id=m.entity_id and r.report_id=m.report_id and r.rundate=m.rundate" +
						" left join reportlibfolders x on x.entity_id=m.entity_id and x.child=m.reportlib_id and x.child_is_folder=0 where m.entity_id=@entity_id and " + ReportVisible;
					break;
				case 5:
					sql = Folders("report_group_folder_master", "reportgroupfolders") + Items("p_rpt.report_collections", "report_group_id", "reportgroupfolders", "");
					break;
				default:
					throw new SqlException("Unknown navigation bar " + call["@NavBarID"] + ".", 50000, null);
			}
			call.ResultSets.Add(call.Query(sql + " order by 5 desc,2"));
		}

		// The reports the user may see (@source 0), the published runs of them (1), or the report
		// collections (2).
		[SqlProcedure("p_rpt.GetReportList")]
		static void GetReportList(SqlProcedureCall call)
		{
			switch (Convert.ToInt32(call["@source"]))
			{
				case 0:
					call.ResultSets.Add(call.Query("select r.report_id,r.name,r.label,r.lines,r.columns,r.inactive,r.comment from reports r where r.entity_id=@entity_id and " + ReportVisible + " order by r.name"));
					break;
				case 1:
					call.ResultSets.Add(call.Query("select m.reportlib_id,m.report_id,r.name,r.display_label label,m.rundate,r.gendate from reportreport_map m inner join reportreport r on r.entity_id=m.entity_id and r.report_id=m.report_id and r.rundate=m.rundate where m.entity_id=@entity_id and " + ReportVisible + " order by r.name,m.rundate desc"));
					break;
				default:
					call.ResultSets.Add(call.Query("select report_group_id,name,label,inactive,comment from p_rpt.report_collections where entity_id=@entity_id order by name"));
					break;
			}
		}

		// A report's visibility rows (@element_type 1: item_id, user_id, comment, can_generate, as
		// UpdateReportVisibility takes them back, with the user's or role's name) or its overrides (2).
		[SqlProcedure("p_rpt.GetReportElements")]
		static void GetReportElements(SqlProcedureCall call)
		{
			string sql;
			if (Convert.ToInt32(call["@element_type"]) == 1)
				sql = "select a.report_id item_id,a.user_id,a.assign_type,a.comment,a.can_generate,isnull(u.username,isnull(o.name,'')) name from report_assign a" +
					" left join users u on u.user_id=a.user_id left join roles o on o.entity_id=a.entity_id and o.role_id=-a.user_id where a.entity_id=@entity_id and a.report_id=@report_id order by a.assign_type,a.user_id";
			else
			{
				sql = "select override_id,entity_id,report_id,alt_lines";
				for (int i = 0; i < 11; i++)
					sql += string.Format(",segment_id{0:00},expand_seg{0:00}", i);
				sql += ",inactive,comment,0 status from p_rpt.report_override where entity_id=@entity_id and report_id=@report_id order by override_id";
			}
			call.ResultSets.Add(call.Query(sql));
		}

		// Deletes a report definition with everything that hangs on it (@library 0), or from the
		// library a published report with all its runs (@report_id < -1, its node) or one run
		// (@report_id > 0, its reportlib_id). Rows affected: the definitions or runs deleted.
		[SqlProcedure("p_base.RemoveReport")]
		static void RemoveReport(SqlProcedureCall call)
		{
			if (Convert.ToInt32(call["@library"]) == 0)
			{
				foreach (string t in new[] { "report_headers", "report_footers", "p_rpt.report_override", "report_assign", "p_rpt.report_collection_detail" })
					call.Execute("delete " + t + " where report_id=@report_id and report_id in (select report_id from reports where entity_id=@entity_id)");
				call.Execute("delete reportfolders where entity_id=@entity_id and child=@report_id and child_is_folder=0");
				call.RowsAffected = call.Execute("delete reports where entity_id=@entity_id and report_id=@report_id");
				return;
			}
			DataTable runs = call.Query("select m.reportlib_id,m.report_id,m.rundate from reportreport_map m where m.entity_id=@entity_id and (m.reportlib_id=@report_id or" +
				" m.report_id in (select report_id from reportreportfolder_map where entity_id=@entity_id and reportlib_id=@report_id and @report_id<-1))");
			call.RowsAffected = 0;
			foreach (DataRow run in runs.Rows)
			{
				call["@run_lib"] = run[0];
				call["@run_report"] = run[1];
				call["@run_date"] = run[2];
				foreach (string t in PublishedCopies(call))
					call.Execute("delete " + t + " where entity_id=@entity_id and report_id=@run_report and rundate=@run_date");
				call.Execute("delete report_annotations where entity_id=@entity_id and report_id=@run_lib and rundate=@run_date");
				call.Execute("delete reportlibfolders where entity_id=@entity_id and child=@run_lib and child_is_folder=0");
				call.RowsAffected += call.Execute("delete reportreport_map where entity_id=@entity_id and reportlib_id=@run_lib");
				// The report's node follows its latest run, and goes with the last one.
				call.Execute("update reportreportfolder_map set latest_rundate=(select max(rundate) from reportreport_map m where m.entity_id=reportreportfolder_map.entity_id and m.report_id=reportreportfolder_map.report_id) where entity_id=@entity_id and report_id=@run_report");
				call.Execute("delete reportlibfolders where entity_id=@entity_id and child_is_folder=1 and child in (select reportlib_id from reportreportfolder_map where entity_id=@entity_id and report_id=@run_report and latest_rundate is null)");
				call.Execute("delete reportreportfolder_map where entity_id=@entity_id and report_id=@run_report and latest_rundate is null");
			}
		}

		// The tables holding a published run's copies (reportreport and the copies of its sets):
		// every report* table keyed by entity_id, report_id and rundate, but for the library's maps
		// and the annotations, whose report_id is a library id.
		static IEnumerable<string> PublishedCopies(SqlProcedureCall call)
		{
			return TablesWith(call, "main", "report%", "entity_id", "report_id", "rundate").Except(new[] { "reportreport_map", "reportreportfolder_map", "report_annotations" });
		}

		// The tables of a schema whose names are like `like` and that have all the columns given.
		static List<string> TablesWith(SqlProcedureCall call, string schema, string like, params string[] columns)
		{
			var found = new List<string>();
			call["@like"] = like;
			foreach (DataRow t in call.Query("select name from " + schema + ".sqlite_master where type='table' and name like @like").Rows)
			{
				call["@table"] = t[0];
				call["@schema"] = schema;
				var has = call.Query("select name from pragma_table_info(@table,@schema)").Rows.Cast<DataRow>().Select(c => c[0].ToString().ToLowerInvariant()).ToList();
				if (columns.All(has.Contains))
					found.Add((schema == "main" ? "" : schema + ".") + t[0]);
			}
			return found;
		}

		// A viewer of a report run closes it (@isClosing 1): the session's working copy of that run
		// (the work* tables keyed by session, report and run date that preparing it filled) goes.
		[SqlProcedure("p_rpt.UpdateReportCounter")]
		static void UpdateReportCounter(SqlProcedureCall call)
		{
			if (Convert.ToInt32(call["@isClosing"]) == 0)
				return;
			foreach (string schema in new[] { "main", "p_work" })
				foreach (string t in TablesWith(call, schema, "work%", "session_id", "report_id", "rundate"))
					call.Execute("delete " + t + " where session_id=@session_id and report_id=@report_id and rundate=@runDate");
		}

		// Gives each report library folder (@FolderType 0) its full path from the root, as the
		// definitions show their default library folder.
		[SqlProcedure("UpdateFolderPath")]
		static void UpdateFolderPath(SqlProcedureCall call)
		{
			if (Convert.ToInt32(call["@FolderType"]) != 0)
				return;
			var names = new Dictionary<int, string>();
			foreach (DataRow f in call.Query("select fid,name from reportlib_folder_master where entity_id=@entity").Rows)
				names[Convert.ToInt32(f[0])] = f[1].ToString();
			var parents = new Dictionary<int, int>();
			foreach (DataRow x in call.Query("select child,parent from reportlibfolders where entity_id=@entity and child_is_folder=1 and child>0").Rows)
				parents[Convert.ToInt32(x[0])] = Convert.ToInt32(x[1]);
			foreach (int fid in names.Keys)
			{
				string path = names[fid];
				var seen = new HashSet<int> { fid };
				for (int cur = fid, p; parents.TryGetValue(cur, out p) && names.ContainsKey(p) && seen.Add(p); cur = p)
					path = names[p] + "\\" + path;
				call["@fid"] = fid;
				call["@fullpath"] = path;
				call.Execute("update reportlib_folder_master set fullpath=@fullpath where entity_id=@entity and fid=@fid");
			}
		}
	}
}
