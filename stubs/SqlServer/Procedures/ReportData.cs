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
		// run, its cells those published at @genDate) with its cells for the prompt items, year, period
		// and book (a period in the calendar). @override_line: the line set the run uses.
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
			call["@entity"] = call["@entity_id"];
			call["@lines_id"] = call["@p_lines"];
			call["@columns_id"] = call["@p_cols"];
			if (InCalendar(call, call["@def_year"], call["@def_per"]))
				StoreRunCells(call, ReportGrid(call));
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

		// The lines of the run's line set, each segment item that a line leaves open taking the
		// prompt's (PromptItems).
		[SqlProcedure("p_rpt.GetWorkingLines")]
		static void GetWorkingLines(SqlProcedureCall call)
		{
			DataTable lines = call.Query("select l.* from lines l inner join workline_definitions w on w.set_id=l.set_id where w.entity_id=@entity_id and w.session_id=@session and w.report_id=@report_id and w.rundate=@runDate and l.set_id=@lines and isnull(l.inactive,0)=0 order by l.sequence");
			PromptItems(call, lines);
			call.ResultSets.Add(lines);
		}

		// The grid of a run for the prompt items, year, period and book that the call names, over its
		// line and column sets (below 0: those of the session's run); an error when the period is not
		// in the entity's calendar.
		private static InputGrid ReportGrid(SqlProcedureCall call)
		{
			call["@entity_id"] = call["@entity"];
			if (!InCalendar(call, call["@def_year"], call["@def_per"]))
				throw new SqlException("Period " + call["@def_per"] + " of " + call["@def_year"] + " is not in the calendar.", 50000, null);
			call["@no_form"] = -1;
			DataTable run = RunRow(call);
			foreach (string set in new[] { "lines", "columns" })
				if (run.Rows.Count > 0 && Number(call["@" + set + "_id"], -1) < 0)
					call["@" + set + "_id"] = run.Rows[0][set];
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
			call.ResultSets.Add(StoreRunCells(call, ReportGrid(call)));
		}

		private static DataTable StoreRunCells(SqlProcedureCall call, InputGrid grid)
		{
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
			return cells;
		}

		// The code and label of item of segment n (a tree summary: raw_tree_summary's).
		private static string[] ItemName(SqlProcedureCall call, int n, int item)
		{
			call["@i_seg"] = n;
			call["@i_item"] = item;
			DataTable found = call.Query(item < -1 ? "select code,label from raw_tree_summary where entity_id=@entity and parent_id=@i_item"
				: "select code,label from segment" + n.ToString("00") + " where entity_id=@entity and item_id=@i_item");
			return found.Rows.Count == 0 ? new[] { item.ToString(), "" } : new[] { found.Rows[0][0].ToString(), found.Rows[0][1].ToString() };
		}

		// The cells of lines of their own for accounts (segment items a row, -1 the prompt's), each
		// with its code, label and sign (-1 turns it), over the grid's columns.
		private static DataTable AccountCells(SqlProcedureCall call, InputGrid grid, List<int[]> accounts, List<string[]> names, List<int> signs)
		{
			DataTable lines = grid.Lines.Clone();
			for (int i = 0; i < accounts.Count; i++)
			{
				DataRow line = lines.NewRow();
				line["set_id"] = -1;
				for (int n = 0; n <= 10; n++)
					line["segment_id" + n.ToString("00")] = accounts[i][n];
				line["sequence"] = i + 1;
				line["code"] = names[i][0];
				line["label"] = names[i][1];
				line["line_formula"] = "";
				line["row_type"] = 0;
				line["read_only_input"] = 1;
				line["reverse_sign"] = signs[i] < 0 ? 1 : 0;
				lines.Rows.Add(line);
			}
			grid.Lines = lines;
			call["@g_lines"] = -1;
			DataTable cells = grid.Cells(Convert.ToInt32(call["@reverse"]), Convert.ToInt32(call["@rounding"]));
			cells.TableName = "ReportData";
			return cells;
		}

		// The items of segment n under item (-1: every item that period_data holds for it).
		private static List<int> DrillItems(SqlProcedureCall call, InputGrid grid, int n, int item)
		{
			if (item != -1)
				return grid.Details(n, item);
			return call.Query("select distinct seg" + n.ToString("00") + "_id from period_data where entity_id=@entity and seg" + n.ToString("00") + "_id<>-1 order by 1")
				.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
		}

		// The accounts of the line of a cell (the prompt items) as period_data holds them: every
		// combination of detail items of all segments (full), else the items of @drill_segment.
		private static void AccountsUnder(SqlProcedureCall call, InputGrid grid, int[] items, int drill, bool full, int sign, List<int[]> accounts, List<string[]> names, List<int> signs)
		{
			if (full)
			{
				DataTable line = grid.Lines.Clone();
				DataRow row = line.NewRow();
				row["set_id"] = -1;
				for (int n = 0; n <= 10; n++)
					row["segment_id" + n.ToString("00")] = items[n];
				line.Rows.Add(row);
				int[] single;
				string where = grid.AccountFilter(row, out single);
				foreach (DataRow r in call.Query("select distinct " + string.Join(",", Enumerable.Range(0, 11).Select(n => "seg" + n.ToString("00") + "_id")) + " from period_data where entity_id=@entity and " + where + " order by 1,2,3,4,5,6,7,8,9,10,11").Rows)
				{
					int[] account = Enumerable.Range(0, 11).Select(n => Convert.ToInt32(r[n])).ToArray();
					var parts = Enumerable.Range(0, 11).Where(n => account[n] != -1).Select(n => ItemName(call, n, account[n])).ToList();
					accounts.Add(account);
					names.Add(new[] { string.Join("-", parts.Select(x => x[0])), string.Join(" - ", parts.Select(x => x[1])) });
					signs.Add(sign);
				}
				return;
			}
			if (drill < 0 || drill > 10)
				return;
			foreach (int item in DrillItems(call, grid, drill, items[drill]))
			{
				int[] account = (int[])items.Clone();
				account[drill] = item;
				accounts.Add(account);
				names.Add(ItemName(call, drill, item));
				signs.Add(sign);
			}
		}

		// A drill into a cell: the accounts under its line (the prompt items) for @drill_segment, or
		// for a formula line those under each line that PrepareFormulaDrillDown named (its operator
		// sign on them; the rows are used up). @blookup, @lineGuid, @bb_line, @useAltLabel and
		// @switch_to_full do not change the accounts listed.
		[SqlProcedure("p_rpt.GetDrillDownData")]
		static void GetDrillDownData(SqlProcedureCall call)
		{
			Drill(call, false);
		}

		// A drill into a cell over every segment: each account (combination of detail items) under it.
		[SqlProcedure("p_rpt.GetFullDrillDownData")]
		static void GetFullDrillDownData(SqlProcedureCall call)
		{
			Drill(call, true);
		}

		private static void Drill(SqlProcedureCall call, bool full)
		{
			InputGrid grid = ReportGrid(call);
			int drill = Convert.ToInt32(call["@drill_segment"]);
			var accounts = new List<int[]>();
			var names = new List<string[]>();
			var signs = new List<int>();
			DataTable formula;
			try
			{
				formula = call.Query("select rowcode,operator from " + FormulaTable(call));
				call.Execute("delete " + FormulaTable(call));
			}
			catch (SqlException)
			{
				formula = new DataTable();
			}
			if (formula.Rows.Count > 0)
				foreach (DataRow f in formula.Rows)
				{
					DataRow line = grid.Lines.Rows.Cast<DataRow>().FirstOrDefault(l => l["code"].ToString() == f["rowcode"].ToString() && !InputGrid.IsFormula(l, "line_formula"));
					if (line != null)
						AccountsUnder(call, grid, Enumerable.Range(0, 11).Select(n => grid.Item(line, n)).ToArray(), drill, full, Number(f["operator"], 1), accounts, names, signs);
				}
			else
				AccountsUnder(call, grid, grid.Prompts, drill, full, 1, accounts, names, signs);
			call.ResultSets.Add(AccountCells(call, grid, accounts, names, signs));
		}

		// The run's cells with each line over several accounts followed by one line an account
		// (line_code the report line's, line_label the account's codes).
		[SqlProcedure("p_rpt.GetReportDataFullDetail")]
		static void GetReportDataFullDetail(SqlProcedureCall call)
		{
			InputGrid grid = ReportGrid(call);
			DataTable lines = grid.Lines;
			var accounts = new List<int[]>();
			var names = new List<string[]>();
			var signs = new List<int>();
			foreach (DataRow line in lines.Rows)
			{
				if (InputGrid.IsFormula(line, "line_formula"))
					continue;
				int first = names.Count;
				AccountsUnder(call, grid, Enumerable.Range(0, 11).Select(n => grid.Item(line, n)).ToArray(), -1, true, Number(line["reverse_sign"], 0) == 1 ? -1 : 1, accounts, names, signs);
				for (int i = first; i < names.Count; i++)
					names[i] = new[] { line["code"].ToString(), names[i][0] };
			}
			call.ResultSets.Add(AccountCells(call, grid, accounts, names, signs));
		}

		// The next segment to drill into after @last_drill in the drill order (a comma list of
		// segment numbers; empty: 0 to @num_segs-1) whose prompt item covers more than one item:
		// @ret_val, -1 when none does.
		[SqlProcedure("p_rpt.GetDrillSegment")]
		static void GetDrillSegment(SqlProcedureCall call)
		{
			call["@ret_val"] = -1;
			int segs = Convert.ToInt32(call["@num_segs"]);
			List<int> order = (call["@drillOrder"] is DBNull ? "" : call["@drillOrder"].ToString()).Split(',').Select(x => Number(x.Trim(), -1)).Where(x => x >= 0 && x < segs && x <= 10).ToList();
			if (order.Count == 0)
				order = Enumerable.Range(0, Math.Min(segs, 11)).ToList();
			int last = Convert.ToInt32(call["@last_drill"]);
			call["@no_form"] = -1;
			var grid = new InputGrid(call, "@entity", "@no_form", null, null, "@seg#_id", 0, 0, -1);
			grid.Scenario = Convert.ToInt32(call["@tree_scenario"]);
			foreach (int n in order.Skip(order.IndexOf(last) + 1))
				if (DrillItems(call, grid, n, grid.Prompts[n]).Count > 1)
				{
					call["@ret_val"] = n;
					return;
				}
		}

		private static readonly string[] TransactionColumns = { "posting_date", "module", "batch_nbr", "line_nbr", "ref_nbr", "tran_type", "description", "debit", "credit" };

		// The GL transactions under a cell's accounts (the prompt items) for each data column of the
		// run's column set, in that column's book (when it names one), year and periods.
		[SqlProcedure("p_rpt.GetDetailDrillDownData")]
		static void GetDetailDrillDownData(SqlProcedureCall call)
		{
			call["@lines_id"] = -1;
			InputGrid grid = ReportGrid(call);
			DataTable line = grid.Lines.Clone();
			DataRow row = line.NewRow();
			row["set_id"] = -1;
			for (int n = 0; n <= 10; n++)
				row["segment_id" + n.ToString("00")] = -1;
			line.Rows.Add(row);
			int[] single;
			string where = grid.AccountFilter(row, out single);
			var result = new DataTable();
			int reverse = Convert.ToInt32(call["@reverse"]) == 1 ? -1 : 1;
			foreach (DataRow col in grid.Cols.Rows)
			{
				if (InputGrid.IsFormula(col, "col_formula"))
					continue;
				int book, year, period, first;
				grid.Place(col, out book, out year, out period, out first);
				call["@g_book"] = book;
				call["@g_year"] = year;
				call["@g_first"] = first;
				call["@g_last"] = period;
				call["@col_seq"] = col["sequence"];
				call["@col_code"] = col["code"];
				DataTable found = call.Query("select @col_seq col_seq,@col_code col_code,t.book_code_id,t.year,t.period," + string.Join(",", Enumerable.Range(0, 11).Select(n => "t.seg" + n.ToString("00") + "_id")) + "," +
					string.Join(",", TransactionColumns.Select(c => "t." + c)) + ",t.amount from gl_transactions t where t.entity_id=@entity and (@g_book<0 or t.book_code_id=@g_book) and t.year=@g_year and t.period between @g_first and @g_last and " +
					where.Replace("seg", "t.seg") + " order by t.posting_date,t.batch_nbr,t.line_nbr");
				if (result.Columns.Count == 0)
					result = found.Clone();
				foreach (DataRow t in found.Rows)
				{
					t["amount"] = reverse * Convert.ToDecimal(t["amount"]);
					result.Rows.Add(t.ItemArray);
				}
			}
			result.TableName = "ReportData";
			call.ResultSets.Add(result);
		}

		// The rows of period_data (p_base.ExtractRawData) or gl_transactions (ExtractTransactionData)
		// for a year and period (0 or less: all periods), the segment items given (-1: any; a summary:
		// its detail items) and the books of the column set @columns_id (when it names any), with
		// each item's code.
		[SqlProcedure("p_base.ExtractRawData")]
		static void ExtractRawData(SqlProcedureCall call)
		{
			Extract(call, "period_data", new[] { "integration_type", "batch_name", "user_id" });
		}

		[SqlProcedure("p_base.ExtractTransactionData")]
		static void ExtractTransactionData(SqlProcedureCall call)
		{
			Extract(call, "gl_transactions", TransactionColumns);
		}

		private static void Extract(SqlProcedureCall call, string table, string[] extra)
		{
			call["@no_form"] = -1;
			var grid = new InputGrid(call, "@entity", "@no_form", null, null, "@seg#_id", 0, 0, -1);
			var where = new List<string> { "d.entity_id=@entity", "d.year=@extract_year", "(@extract_period<=0 or d.period=@extract_period)" };
			for (int n = 0; n <= 10; n++)
				if (grid.Prompts[n] != -1)
					where.Add("d.seg" + n.ToString("00") + "_id in (" + string.Join(",", grid.Details(n, grid.Prompts[n])) + ")");
			var books = call.Query("select distinct book_code from columns where set_id=@columns_id and book_code>=0").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
			if (books.Count > 0)
				where.Add("d.book_code_id in (" + string.Join(",", books) + ")");
			string sql = "select d.book_code_id,b.label book_code,d.year,d.period," + string.Join(",", Enumerable.Range(0, 11).Select(n => "d.seg" + n.ToString("00") + "_id,isnull(s" + n + ".code,'') seg" + n.ToString("00") + "_code")) + "," +
				string.Join(",", extra.Select(c => "d." + c)) + ",d.amount from " + table + " d left join book_codes b on b.book_code_id=d.book_code_id" +
				string.Concat(Enumerable.Range(0, 11).Select(n => " left join segment" + n.ToString("00") + " s" + n + " on s" + n + ".item_id=d.seg" + n.ToString("00") + "_id")) +
				" where " + string.Join(" and ", where) + " order by d.book_code_id,d.year,d.period";
			call.ResultSets.Add(call.Query(sql));
		}

		// Publishes a session's run (as its last GetReportData left it) to the report library: the
		// definition (reportreport, labelled @display_label or the report's label), the copies of its
		// sets, lines, segment items and trees (summaries and links), and its cells; the run gets the next library
		// id (@pubreport_id, -1 when the session has no such run), and the report its library node
		// (filed in folder @folder_id the first time) pointing at its latest run. @is_chart_view is
		// not kept.
		[SqlProcedure("p_rpt.AddToReportLibrary")]
		static void AddToReportLibrary(SqlProcedureCall call)
		{
			call["@pubreport_id"] = -1;
			DataTable run = RunRow(call);
			if (run.Rows.Count == 0)
				return;
			call["@p_lines"] = run.Rows[0]["lines"];
			call["@p_cols"] = run.Rows[0]["columns"];
			const string Published = " where entity_id=@entity_id and report_id=@report_id and rundate=@runDate";
			foreach (string t in new[] { "reportreport", "reportreport_map", "reportreport_data", "reportline_definitions", "reportcolumn_definitions", "reportlines", "reportraw_tree_summary", "reportraw_trees" }.Concat(Enumerable.Range(0, 11).Select(n => "reportsegment" + n.ToString("00"))))
				call.Execute("delete " + t + Published);
			var definition = call.Query("select * from reports where 1=0").Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != "lines" && c != "columns").ToList();
			call.Execute("insert into reportreport(" + string.Join(",", definition) + ",lines,columns,rundate,gendate,display_label) select " + string.Join(",", definition.Select(c => "r." + c)) +
				",@p_lines,@p_cols,@runDate,@runDate,case when isnull(@display_label,'')='' then r.label else @display_label end from reports r where r.entity_id=@entity_id and r.report_id=@report_id");
			call.Execute("insert into reportline_definitions select @entity_id,@report_id,@runDate,set_id,name,label,segment_mask from line_definitions where set_id=@p_lines");
			call.Execute("insert into reportcolumn_definitions select @entity_id,@report_id,@runDate,set_id,name,label,segment_mask from column_definitions where set_id=@p_cols");
			call.Execute("insert into reportlines select @entity_id,@report_id,@runDate,set_id,isnull(expand,0),isnull(detail_type,0) from lines where set_id=@p_lines");
			for (int n = 0; n <= 10; n++)
			{
				call.Execute("insert into reportsegment" + n.ToString("00") + " select @entity_id,@report_id,@runDate,item_id,code,label,alt_label,item_type,inactive,is_summary,acct_bal_type from segment" + n.ToString("00") + " where entity_id=@entity_id");
				call.Execute("insert into reportraw_trees select @entity_id,@report_id,@runDate," + n + ",scenario_id,parent_id,child_id,multiplier,root_id,range_id,system_def from raw_trees" + n.ToString("00") + " where entity_id=@entity_id");
			}
			call.Execute("insert into reportraw_tree_summary select @entity_id,@report_id,@runDate,segment_id,parent_id,code,label,scenario_id,alt_label,item_type,acct_bal_type,inactive,is_root,is_range,is_formula,set_ref,system_def,comment,create_date,created_by,modify_date,modify_by from raw_tree_summary where entity_id=@entity_id");
			call.Execute("insert into reportreport_data select @entity_id,@report_id,@runDate," + string.Join(",", InputGrid.Columns) + " from workreport_data where session_id=@session_id and report_id=@report_id and rundate=@runDate");
			call["@pubreport_id"] = Convert.ToInt32(call.Query("select isnull(max(reportlib_id),0)+1 from reportreport_map").Rows[0][0]);
			call.Execute("insert into reportreport_map values(@entity_id,@report_id,@pubreport_id,@runDate)");
			if (call.Execute("update reportreportfolder_map set latest_rundate=@runDate where entity_id=@entity_id and report_id=@report_id") == 0)
			{
				call["@p_node"] = Convert.ToInt32(call.Query("select isnull(min(reportlib_id),-1)-1 from reportreportfolder_map").Rows[0][0]);
				call.Execute("insert into reportreportfolder_map values(@entity_id,@report_id,@p_node,@runDate)");
				call.Execute("insert into reportlibfolders(entity_id,parent,child,child_is_folder) values(@entity_id,case when @folder_id>0 then @folder_id else -1 end,@p_node,1)");
			}
			call.Execute("update reports set last_published_date=GETDATE() where entity_id=@entity_id and report_id=@report_id");
		}

		// p_base.BatchPreLookup for a report (@lookup_type 0): @result 1 when the report @lookup_id
		// exists and the period is in the calendar (else 0); @transok 1 when the upload supports
		// transactions (@trans) or each of the report's data lines names one account.
		private static void ReportPreLookup(SqlProcedureCall call)
		{
			call["@entity_id"] = call["@entity"];
			DataTable report = call.Query("select lines,columns from reports where entity_id=@entity and report_id=@lookup_id");
			if (report.Rows.Count == 0 || !InCalendar(call, call["@year"], call["@period"]))
				return;
			call["@r_lines"] = report.Rows[0]["lines"];
			call["@no_form"] = -1;
			var grid = new InputGrid(call, "@entity", "@no_form", "@r_lines", null, "@s#", (int)call["@year"], (int)call["@period"], -1);
			grid.Scenario = Convert.ToInt32(call["@scenario"]);
			int[] single;
			call["@result"] = 1;
			call["@transok"] = Convert.ToInt32(call["@trans"]) != 0 || grid.Lines.Rows.Cast<DataRow>().Where(l => !InputGrid.IsFormula(l, "line_formula")).All(l => { grid.AccountFilter(l, out single); return single != null; }) ? 1 : 0;
		}

		// The budget details behind a run's cells (@detail_type 1: HR, 2: capital, 3: line items): the
		// detail rows of the book, year, period and accounts of a cell of one account, with the
		// code of its line.
		[SqlProcedure("p_rpt.GetWorkingBudgetDetails")]
		static void GetWorkingBudgetDetails(SqlProcedureCall call)
		{
			int type = Convert.ToInt32(call["@detail_type"]);
			string table = type == 1 ? "p_pln.hr_detail_item" : type == 2 ? "p_pln.cap_detail_item" : "p_pln.line_items";
			Func<int, string> seg = n => type == 3 ? "d.seg" + n.ToString("00") + "_id" : "d.segment_id" + n.ToString("00");
			string sql = "select distinct w.line_code,d.* from " + table + " d inner join workreport_data w on w.entity_id=d.entity_id and w.book_code_id=d.book_code_id and w.year=d.year and w.period=d.period" +
				string.Concat(Enumerable.Range(0, 11).Select(n => " and (w.seg" + n.ToString("00") + "_id=-1 or w.seg" + n.ToString("00") + "_id=" + seg(n) + ")")) +
				" where d.entity_id=@entity_id and w.session_id=@session_id and w.report_id=@report_id and w.rundate=@rundate and (" +
				string.Join(" or ", Enumerable.Range(0, 11).Select(n => "w.seg" + n.ToString("00") + "_id<>-1")) + ") order by w.line_code";
			call.ResultSets.Add(call.Query(sql));
		}

		// The lines of a run's line set (@lines below 0: the run's own) for the full account detail:
		// each line over accounts followed by one line an account (code the line's, label the
		// account's codes, the account's items), as p_rpt.GetReportDataFullDetail gives their cells.
		[SqlProcedure("p_rpt.GetWorkingLinesFullDetail")]
		static void GetWorkingLinesFullDetail(SqlProcedureCall call)
		{
			call["@session_id"] = call["@session"];
			DataTable run = RunRow(call);
			call["@entity"] = call["@entity_id"];
			call["@no_form"] = -1;
			call["@lines_id"] = Number(call["@lines"], -1) >= 0 || run.Rows.Count == 0 ? call["@lines"] : run.Rows[0]["lines"];
			var grid = new InputGrid(call, "@entity", "@no_form", "@lines_id", null, "@seg#_id", 0, 0, -1);
			grid.Scenario = Convert.ToInt32(call["@scenario"]);
			DataTable lines = grid.Lines.Clone();
			foreach (DataRow line in grid.Lines.Rows)
			{
				lines.ImportRow(line);
				if (InputGrid.IsFormula(line, "line_formula"))
					continue;
				var accounts = new List<int[]>();
				var names = new List<string[]>();
				AccountsUnder(call, grid, Enumerable.Range(0, 11).Select(n => grid.Item(line, n)).ToArray(), -1, true, 1, accounts, names, new List<int>());
				for (int i = 0; i < accounts.Count; i++)
				{
					DataRow account = lines.Rows.Add(line.ItemArray);
					for (int n = 0; n <= 10; n++)
						account["segment_id" + n.ToString("00")] = accounts[i][n];
					account["label"] = names[i][0];
				}
			}
			call.ResultSets.Add(lines);
		}
	}
}
