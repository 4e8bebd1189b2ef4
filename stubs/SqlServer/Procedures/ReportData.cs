// Part of the SQL Server stand-in: the stored procedures of report runs, drill-downs, raw data views
// and publishing (the work* tables of a session's run, workreport_data, the report library's
// reportreport tables), written from their callers in ReportDataDataAdapter, ReportsDataAdapter,
// ColumnsDataAdapter and LinesDataAdapter.
//
// A report's cells are worked out as a form's are (InputGrid, InputData.cs): each line of its line
// set against each column of its column set, over period_data; a run's cells come back in the
// shape of p_pln.GetInputData's (line_seq, line_code, ..., seg00_id..seg10_id, amount). A drill-down
// lists the accounts under a cell's line as lines of their own, in the same shape.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		private const string ReportRunKey = " where session_id=@session_id and report_id=@report_id and rundate=@runDate";

		private static int Number(object v, int otherwise)
		{
			int i;
			return v == null || v is DBNull || !int.TryParse(v.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? otherwise : i;
		}

		// Copies the rows of source into a run's working table, column by column as both name them.
		private static void CopyRun(SqlProcedureCall call, string source, string target, string where)
		{
			var key = new[] { "session_id", "report_id", "rundate" };
			var from = call.Query("select * from " + source + " where 1=0").Columns.Cast<DataColumn>().Select(c => c.ColumnName);
			var names = call.Query("select * from " + target + " where 1=0").Columns.Cast<DataColumn>().Select(c => c.ColumnName)
				.Where(c => !key.Contains(c, StringComparer.OrdinalIgnoreCase)).Intersect(from, StringComparer.OrdinalIgnoreCase).ToList();
			call.Execute("insert into " + target + "(session_id,report_id,rundate," + string.Join(",", names) + ") select @session_id,@report_id,@runDate," + string.Join(",", names) + " from " + source + " where " + where);
		}

		// Prepares a session's run of a report: the working copies of its line set (an override's
		// for the prompt items, if one matches, else @lines_id_temp when given), column set, formulas,
		// column headers and report headers and footers, and the run's row (@source 1: a published
		// run, its cells those published at @genDate). @override_line: the line set the run uses.
		[SqlProcedure("p_rpt.PrepareReportData")]
		static void PrepareReportData(SqlProcedureCall call)
		{
			call["@override_line"] = -1;
			DataTable report = call.Query("select lines,columns from reports where entity_id=@entity_id and report_id=@report_id");
			if (report.Rows.Count == 0)
				return;
			string match = string.Join(" and ", Enumerable.Range(0, 11).Select(n => "(segment_id" + n.ToString("00") + "=-1 or segment_id" + n.ToString("00") + "=@seg" + n + "_id)"));
			object alt = call.Query("select alt_lines from p_rpt.report_override where entity_id=@entity_id and report_id=@report_id and isnull(inactive,0)=0 and alt_lines>=0 and " + match + " order by override_id").Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();
			call["@p_lines"] = alt ?? (Number(call["@lines_id_temp"], -1) >= 0 ? call["@lines_id_temp"] : report.Rows[0]["lines"]);
			call["@p_cols"] = Number(call["@columns_id_temp"], -1) >= 0 ? call["@columns_id_temp"] : report.Rows[0]["columns"];
			foreach (string t in new[] { "workline_definitions", "workline_calcs", "workcolumn_definitions", "workcolumn_headers", "workreport_headers", "workreport_footers", "workreport_runs", "workreport_data" })
				call.Execute("delete " + t + ReportRunKey);
			CopyRun(call, "line_definitions", "workline_definitions", "set_id=@p_lines");
			CopyRun(call, "line_calcs", "workline_calcs", "set_id=@p_lines");
			CopyRun(call, "column_definitions", "workcolumn_definitions", "set_id=@p_cols");
			CopyRun(call, "column_headers", "workcolumn_headers", "set_id=@p_cols");
			CopyRun(call, "report_headers", "workreport_headers", "report_id=@report_id and isnull(inactive,0)=0");
			CopyRun(call, "report_footers", "workreport_footers", "report_id=@report_id and isnull(inactive,0)=0");
			call.Execute("insert into workreport_runs(session_id,report_id,rundate,entity_id,lines,columns,source,gendate) values(@session_id,@report_id,@runDate,@entity_id,@p_lines,@p_cols,@source,@genDate)");
			string formulas = FormulaTable(call);
			try
			{
				call.Execute("create table " + formulas + " (rowcode nvarchar(24), operator int)");
			}
			catch (Exception)
			{
				// made by an earlier run of the session
			}
			call.Execute("delete " + formulas);
			call["@override_line"] = call["@p_lines"];
		}

		// The session's formula drill-down rows (PrepareFormulaDrillDown fills them).
		private static string FormulaTable(SqlProcedureCall call)
		{
			return "p_work.temp_formula_drilldown_" + Convert.ToDecimal(call["@session_id"]).ToString(CultureInfo.InvariantCulture);
		}

		// The working copy of the run's columns.
		[SqlProcedure("p_rpt.GetWorkingColumns")]
		static void GetWorkingColumns(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select c.* from columns c inner join workcolumn_definitions w on w.set_id=c.set_id where w.entity_id=@entity_id and w.session_id=@session_id and w.report_id=@report_id and w.rundate=@runDate and c.set_id=@columns_id and isnull(c.inactive,0)=0 order by c.sequence"));
		}

		// The lines of the run's line set, each segment item that a line leaves open (-1) taking the
		// prompt's.
		[SqlProcedure("p_rpt.GetWorkingLines")]
		static void GetWorkingLines(SqlProcedureCall call)
		{
			DataTable lines = call.Query("select l.* from lines l inner join workline_definitions w on w.set_id=l.set_id where w.entity_id=@entity_id and w.session_id=@session and w.report_id=@report_id and w.rundate=@runDate and l.set_id=@lines and isnull(l.inactive,0)=0 order by l.sequence");
			foreach (DataRow line in lines.Rows)
				for (int n = 0; n <= 10; n++)
				{
					string c = "segment_id" + n.ToString("00");
					int prompt = Convert.ToInt32(call["@seg" + n + "_id"]);
					if (Number(line[c], -1) == -1 && prompt != -1 && !InputGrid.IsFormula(line, "line_formula"))
						line[c] = prompt;
				}
			call.ResultSets.Add(lines);
		}

		// The grid of a run for the prompt items, year, period and book that the call names; null when
		// the period is not in the entity's calendar.
		private static InputGrid ReportGrid(SqlProcedureCall call)
		{
			call["@entity_id"] = call["@entity"];
			if (!InCalendar(call, call["@def_year"], call["@def_per"]))
				throw new SqlException("Period " + call["@def_per"] + " of " + call["@def_year"] + " is not in the calendar.", 50000, null);
			call["@no_form"] = -1;
			var grid = new InputGrid(call, "@entity", "@no_form", "@lines_id", "@columns_id", "@seg#_id", Convert.ToInt32(call["@def_year"]), Convert.ToInt32(call["@def_per"]), Number(call.Parameters.Contains("@def_book") ? call["@def_book"] : null, -1));
			grid.Scenario = Number(call.Parameters.Contains("@tree_scenario") ? call["@tree_scenario"] : null, -1);
			return grid;
		}

		private static DataTable RunRow(SqlProcedureCall call)
		{
			return call.Query("select * from workreport_runs" + ReportRunKey);
		}

		// A run's cells: worked out afresh from period_data (a figure changed since shows), or for a
		// published run those published; kept as the run's working data for publishing.
		[SqlProcedure("p_rpt.GetReportData")]
		static void GetReportData(SqlProcedureCall call)
		{
			InputGrid grid = ReportGrid(call);
			DataTable run = RunRow(call);
			DataTable cells;
			if (run.Rows.Count > 0 && Number(run.Rows[0]["source"], 0) == 1)
			{
				call["@r_gendate"] = run.Rows[0]["gendate"];
				cells = call.Query("select " + string.Join(",", InputGrid.Columns) + " from reportreport_data where entity_id=@entity and report_id=@report_id and rundate=@r_gendate order by line_seq,col_seq");
			}
			else
				cells = grid.Cells(Convert.ToInt32(call["@reverse"]), Convert.ToInt32(call["@rounding"]));
			cells.TableName = "ReportData";
			call.Execute("delete workreport_data" + ReportRunKey);
			string insert = "insert into workreport_data values(@session_id,@report_id,@runDate,@entity," + string.Join(",", InputGrid.Columns.Select(c => "@w_" + c)) + ")";
			foreach (DataRow r in cells.Rows)
			{
				foreach (string c in InputGrid.Columns)
					call["@w_" + c] = r[c];
				call.Execute(insert);
			}
			call.ResultSets.Add(cells);
		}
	}
}
