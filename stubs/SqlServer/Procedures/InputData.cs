// Part of the SQL Server stand-in: the stored procedures of budget data entry through input forms
// (p_pln.input_def's line set and entry column set, period_data, the working tables, annotations,
// audit history, line items, HR, capital and custom entry), written from their callers in
// InputDataAdapter, ColumnsDataAdapter, LinesDataAdapter and GarvizaDataAdapter.PostData.
//
// A form's grid: each line of its line set against each column of its entry column set. A line's
// segment item NN (segment_idNN, -1: the prompt's item, and with no prompt any item) and a
// column's book, year and period pick the figures of period_data; a summary item covers the
// detail items that flat_trees lists under it. Formula lines (line_formula over line codes),
// formula columns (col_formula over column codes) and line_calcs (a line's formula for one column)
// are worked out from those figures.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The integration type under which InputSave holds and posts a form's figures.
		private const string InputSaveType = "~INP_SAVE~";

		// The cells of a form, one row each, as p_pln.GetInputData and LookupWorkingInputData give them.
		private sealed class InputGrid
		{
			internal static readonly string[] Columns = { "line_seq", "line_code", "line_label", "col_seq", "col_code", "row_type", "read_only", "book_code_id", "year", "period",
				"seg00_id", "seg01_id", "seg02_id", "seg03_id", "seg04_id", "seg05_id", "seg06_id", "seg07_id", "seg08_id", "seg09_id", "seg10_id", "amount" };

			private readonly SqlProcedureCall call;
			internal DataRow Form;
			internal DataTable Lines, Cols;
			internal int[] Prompts = new int[11];
			internal int Year, Period, Book, Scenario = -1;

			internal InputGrid(SqlProcedureCall call, string entity, string input, string lines, string columns, string seg, int year, int period, int book)
			{
				this.call = call;
				call["@g_entity"] = call[entity];
				call["@g_input"] = call[input];
				DataTable form = call.Query("select * from p_pln.input_def where entity_id=@g_entity and input_def_id=@g_input");
				Form = form.Rows.Count > 0 ? form.Rows[0] : null;
				call["@g_lines"] = lines != null && Convert.ToInt32(call[lines]) >= 0 ? call[lines] : Form != null ? Form["lines"] : -1;
				call["@g_cols"] = columns != null && Convert.ToInt32(call[columns]) >= 0 ? call[columns] : Form != null ? Form["entry_columns"] : -1;
				for (int n = 0; n <= 10; n++)
					Prompts[n] = seg == null ? -1 : Convert.ToInt32(call[seg.Replace("#", n.ToString())]);
				Year = year;
				Period = period;
				Book = book;
				Lines = call.Query("select * from lines where set_id=@g_lines and isnull(inactive,0)=0 order by sequence");
				Cols = call.Query("select * from columns where set_id=@g_cols and isnull(inactive,0)=0 order by sequence");
			}

			internal static bool IsFormula(DataRow row, string field)
			{
				return row.Table.Columns.Contains(field) && row[field].ToString().Trim().Length > 0;
			}

			private static int Int(object v, int otherwise)
			{
				int i;
				return v == null || v is DBNull || !int.TryParse(v.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? otherwise : i;
			}

			// The item of segment n that a line names (below -1: a tree summary of the set), else the
			// prompt's (-1: any).
			internal int Item(DataRow line, int n)
			{
				int own = Int(line["segment_id" + n.ToString("00")], -1);
				return own != -1 ? own : Prompts[n];
			}

			// The detail items that an item covers: those that flat_trees lists under it, else itself.
			internal List<int> Details(int n, int item)
			{
				call["@g_seg"] = n;
				call["@g_item"] = item;
				call["@g_scenario"] = Scenario;
				var found = call.Query("select distinct child_id from flat_trees where entity_id=@g_entity and segment_id=@g_seg and parent_id=@g_item and (@g_scenario<0 or scenario_id=@g_scenario)")
					.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
				return found.Count > 0 ? found : new List<int> { item };
			}

			// The where clause over period_data (seg00_id ...) for a line's accounts; single is set
			// when the line names one account (segment items -1 stay -1).
			internal string AccountFilter(DataRow line, out int[] single)
			{
				var parts = new List<string>();
				single = new int[11];
				bool many = false;
				for (int n = 0; n <= 10; n++)
				{
					int item = Item(line, n);
					single[n] = item;
					if (item == -1)
						continue;
					List<int> details = Details(n, item);
					many |= details.Count > 1;
					parts.Add("seg" + n.ToString("00") + "_id in (" + string.Join(",", details) + ")");
				}
				if (many)
					single = null;
				return parts.Count == 0 ? "1=1" : string.Join(" and ", parts);
			}

			// A column's book, year and period; bal_type 1 sums the year to the period, 2 the year.
			internal void Place(DataRow col, out int book, out int year, out int period, out int first)
			{
				book = Int(col["book_code"], -1);
				if (book < 0)
					book = Book;
				year = Int(col["year"], 0);
				year = Int(col["uses_base_year"], 0) == 1 ? Year + year : year > 0 ? year : Year;
				period = Int(col["period"], 0);
				period = Int(col["uses_base_period"], 0) == 1 ? Period + period : period > 0 ? period : Period;
				int bal = Int(col["bal_type"], 0);
				first = bal == 1 ? 1 : bal == 2 ? 1 : period;
				if (bal == 2)
					period = 9999;
			}

			internal decimal Figure(string accounts, int book, int year, int first, int last)
			{
				call["@g_book"] = book;
				call["@g_year"] = year;
				call["@g_first"] = first;
				call["@g_last"] = last;
				object v = call.Query("select sum(amount) from period_data where entity_id=@g_entity and book_code_id=@g_book and year=@g_year and period between @g_first and @g_last and " + accounts).Rows[0][0];
				return v is DBNull ? 0m : Convert.ToDecimal(v);
			}

			// Every cell: figures of the data lines and columns, then formula lines, formula columns
			// and line_calcs; @reverse 1 (2: the form's reverse_signs) or a line's reverse_sign turns
			// signs, @rounding 1 shows thousands and 2 millions.
			internal DataTable Cells(int reverse, int rounding)
			{
				if (reverse == 2)
					reverse = Form == null ? 0 : Int(Form["reverse_signs"], 0);
				var table = new DataTable("InputData");
				foreach (string c in Columns)
					table.Columns.Add(c, c == "amount" ? typeof(decimal) : c == "line_code" || c == "line_label" || c == "col_code" ? typeof(string) : typeof(int));
				var values = new Dictionary<string, decimal>[Lines.Rows.Count];
				var colCodes = Cols.Rows.Cast<DataRow>().Select(c => c["code"].ToString()).ToList();
				var accounts = new string[Lines.Rows.Count];
				var singles = new int[Lines.Rows.Count][];
				for (int l = 0; l < Lines.Rows.Count; l++)
				{
					values[l] = new Dictionary<string, decimal>();
					DataRow line = Lines.Rows[l];
					if (IsFormula(line, "line_formula"))
						continue;
					accounts[l] = AccountFilter(line, out singles[l]);
					foreach (DataRow col in Cols.Rows)
					{
						if (IsFormula(col, "col_formula"))
							continue;
						int book, year, period, first;
						Place(col, out book, out year, out period, out first);
						values[l][col["code"].ToString()] = Figure(accounts[l], book, year, first, period);
					}
				}
				var lineCodes = Lines.Rows.Cast<DataRow>().Select(r => r["code"].ToString()).ToList();
				for (int l = 0; l < Lines.Rows.Count; l++)
					if (IsFormula(Lines.Rows[l], "line_formula"))
						foreach (DataRow col in Cols.Rows)
							if (!IsFormula(col, "col_formula"))
								values[l][col["code"].ToString()] = Evaluate(Lines.Rows[l]["line_formula"].ToString(), code => { int i = lineCodes.IndexOf(code); return i < 0 || !values[i].ContainsKey(col["code"].ToString()) ? (decimal?)null : values[i][col["code"].ToString()]; });
				for (int l = 0; l < Lines.Rows.Count; l++)
					foreach (DataRow col in Cols.Rows)
						if (IsFormula(col, "col_formula"))
							values[l][col["code"].ToString()] = Evaluate(col["col_formula"].ToString(), code => values[l].ContainsKey(code) ? values[l][code] : (decimal?)null);
				foreach (DataRow calc in call.Query("select line_sequence,column_code,formula from line_calcs where set_id=@g_lines order by line_sequence,calc_sequence").Rows)
				{
					int l = Lines.Rows.Cast<DataRow>().ToList().FindIndex(r => r["sequence"].ToString() == calc["line_sequence"].ToString());
					if (l >= 0)
						values[l][calc["column_code"].ToString()] = Evaluate(calc["formula"].ToString(), code =>
						{
							if (values[l].ContainsKey(code))
								return values[l][code];
							int i = lineCodes.IndexOf(code);
							return i >= 0 && values[i].ContainsKey(calc["column_code"].ToString()) ? values[i][calc["column_code"].ToString()] : (decimal?)null;
						});
				}
				for (int l = 0; l < Lines.Rows.Count; l++)
				{
					DataRow line = Lines.Rows[l];
					bool lineFormula = IsFormula(line, "line_formula");
					for (int c = 0; c < Cols.Rows.Count; c++)
					{
						DataRow col = Cols.Rows[c];
						int book, year, period, first;
						Place(col, out book, out year, out period, out first);
						bool readOnly = lineFormula || IsFormula(col, "col_formula") || singles[l] == null || first != period
							|| Int(line["read_only_input"], 0) == 1 || Int(col["read_only_input"], 0) == 1;
						decimal amount;
						values[l].TryGetValue(colCodes[c], out amount);
						if (reverse == 1 ^ Int(line["reverse_sign"], 0) == 1)
							amount = -amount;
						if (rounding == 1)
							amount = Math.Round(amount / 1000m, 3);
						else if (rounding == 2)
							amount = Math.Round(amount / 1000000m, 6);
						var row = new List<object> { line["sequence"], line["code"], line["label"], col["sequence"], col["code"], Int(line["row_type"], 0), readOnly ? 1 : 0, book, year, period == 9999 ? -1 : period };
						for (int n = 0; n <= 10; n++)
							row.Add(singles[l] == null ? -1 : singles[l][n]);
						row.Add(amount);
						table.Rows.Add(row.ToArray());
					}
				}
				return table;
			}

			// An arithmetic formula over codes (R10+R20, C2-C1, ABS(R20)); a code with no value counts
			// 0, and so does a formula that does not work out.
			internal static decimal Evaluate(string formula, Func<string, decimal?> value)
			{
				string expr = Regex.Replace(formula, @"(?<![A-Za-z0-9_.])([A-Za-z_][A-Za-z0-9_.]*)(?!\s*\()", m => "(" + (value(m.Value) ?? 0m).ToString(CultureInfo.InvariantCulture) + ")");
				try
				{
					for (int at; (at = expr.ToUpperInvariant().LastIndexOf("ABS(")) >= 0; )
					{
						int end = at + 4;
						for (int depth = 1; depth > 0; end++)
							depth += expr[end] == '(' ? 1 : expr[end] == ')' ? -1 : 0;
						decimal inner = Convert.ToDecimal(new DataTable().Compute(expr.Substring(at + 4, end - at - 5), ""), CultureInfo.InvariantCulture);
						expr = expr.Substring(0, at) + "(" + Math.Abs(inner).ToString(CultureInfo.InvariantCulture) + ")" + expr.Substring(end);
					}
					object v = new DataTable().Compute(expr, "");
					return v is DBNull ? 0m : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					return 0m;
				}
			}
		}

		private static string WorkTable(SqlProcedureCall call)
		{
			return "p_work.workperiod_data_" + ((decimal)call["@session_id"]).ToString();
		}

		// Prepares a session's run of a form: the working copies of its line set (the override's for
		// the prompt items, if one matches), column set, formulas and column headers, and its cells
		// in p_work.workperiod_data_<session>. @override_line: the line set that the run uses.
		[SqlProcedure("p_pln.PrepareInputData")]
		static void PrepareInputData(SqlProcedureCall call)
		{
			call["@override_line"] = -1;
			DataTable form = call.Query("select lines,entry_columns from p_pln.input_def where entity_id=@entity_id and input_def_id=@input_def_id");
			if (form.Rows.Count == 0)
				return;
			string match = string.Join(" and ", Enumerable.Range(0, 11).Select(n => "(segment_id" + n.ToString("00") + "=-1 or segment_id" + n.ToString("00") + "=@seg" + n + "_id)"));
			object alt = call.Query("select alt_lines from p_pln.input_override where entity_id=@entity_id and input_def_id=@input_def_id and isnull(inactive,0)=0 and " + match + " order by override_id").Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();
			call["@p_lines"] = alt ?? form.Rows[0]["lines"];
			call["@p_cols"] = form.Rows[0]["entry_columns"];
			const string Run = " where session_id=@session_id and report_id=@input_def_id and rundate=@runDate";
			foreach (string t in new[] { "workline_definitions", "workline_calcs", "workcolumn_definitions", "workcolumn_headers" })
				call.Execute("delete " + t + Run);
			CopyInto(call, "line_definitions", "workline_definitions", "set_id=@p_lines");
			CopyInto(call, "line_calcs", "workline_calcs", "set_id=@p_lines");
			CopyInto(call, "column_definitions", "workcolumn_definitions", "set_id=@p_cols");
			CopyInto(call, "column_headers", "workcolumn_headers", "set_id=@p_cols");
			call["@entity"] = call["@entity_id"];
			call["@lines_id"] = call["@p_lines"];
			StoreCells(call, new InputGrid(call, "@entity_id", "@input_def_id", "@p_lines", "@p_cols", "@seg#_id", (int)call["@def_year"], (int)call["@def_per"], (int)call["@def_book"]));
			call["@override_line"] = call["@p_lines"];
		}

		// Copies the rows of a set into its working table, column by column as both name them.
		private static void CopyInto(SqlProcedureCall call, string source, string target, string where)
		{
			var from = call.Query("select * from " + source + " where 1=0").Columns.Cast<DataColumn>().Select(c => c.ColumnName);
			var names = call.Query("select * from " + target + " where 1=0").Columns.Cast<DataColumn>().Select(c => c.ColumnName).Intersect(from, StringComparer.OrdinalIgnoreCase).ToList();
			call.Execute("insert into " + target + "(session_id,report_id,rundate," + string.Join(",", names) + ") select @session_id,@input_def_id,@runDate," + string.Join(",", names) + " from " + source + " where " + where);
		}

		// Writes a run's cells to the session's working table (made on first use).
		private static DataTable StoreCells(SqlProcedureCall call, InputGrid grid)
		{
			DataTable cells = grid.Cells(Convert.ToInt32(call["@reverse"]), Convert.ToInt32(call["@rounding"]));
			string work = WorkTable(call);
			try
			{
				call.Execute("create table " + work + " (session_id decimal(38,15), report_id int, entity_id int, rundate decimal(38,15), " + string.Join(", ", InputGrid.Columns.Select(c => c + (c == "amount" ? " decimal(38,15)" : c.EndsWith("code") || c == "line_label" ? " nvarchar(80)" : " int"))) + ")");
			}
			catch (Exception)
			{
				// made by an earlier run of the session
			}
			call["@w_entity"] = grid.Form == null ? call["@entity"] : grid.Form["entity_id"];
			call.Execute("delete " + work + " where report_id=@input_def_id and entity_id=@w_entity and session_id=@session_id and rundate=@runDate");
			string insert = "insert into " + work + " values(@session_id,@input_def_id,@w_entity,@runDate," + string.Join(",", InputGrid.Columns.Select(c => "@w_" + c)) + ")";
			foreach (DataRow r in cells.Rows)
			{
				foreach (string c in InputGrid.Columns)
					call["@w_" + c] = r[c];
				call.Execute(insert);
			}
			return cells;
		}

		// The form's cells for the prompt items, year, period and book, worked out afresh from
		// period_data (so that a save shows at once) and kept as the session's working data.
		[SqlProcedure("p_pln.GetInputData")]
		static void GetInputData(SqlProcedureCall call)
		{
			var grid = new InputGrid(call, "@entity", "@input_def_id", "@lines_id", "@entry_columns_id", "@seg#_id", (int)call["@def_year"], (int)call["@def_per"], (int)call["@def_book"]);
			grid.Scenario = Convert.ToInt32(call["@tree_scenario"]);
			call.ResultSets.Add(StoreCells(call, grid));
		}

		// The session's working cells of a form for the lines whose segment @rowseg item is one of
		// @lookup_items (all lines when the list is empty).
		[SqlProcedure("p_pln.LookupWorkingInputData")]
		static void LookupWorkingInputData(SqlProcedureCall call)
		{
			string items = string.Join(",", call["@lookup_items"].ToString().Split(',').Select(s => s.Trim()).Where(s => Regex.IsMatch(s, @"^-?\d+$")));
			string work = WorkTable(call);
			string sql = "select " + string.Join(",", InputGrid.Columns) + " from " + work + " where report_id=@input_def_id and entity_id=@entity_id and session_id=@session_id and rundate=@runDate";
			int rowseg = Convert.ToInt32(call["@rowseg"]);
			if (items.Length > 0 && rowseg >= 0 && rowseg <= 10)
				sql += " and seg" + rowseg.ToString("00") + "_id in (" + items + ")";
			try
			{
				var table = call.Query(sql + " order by line_seq,col_seq");
				table.TableName = "InputData";
				call.ResultSets.Add(table);
			}
			catch (Exception)
			{
				// no run of the session has made its working table
				call.ResultSets.Add(new DataTable("InputData"));
			}
		}

		// The working copy of the entry column set's columns.
		[SqlProcedure("p_pln.GetWorkingInputColumns")]
		static void GetWorkingInputColumns(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select c.* from columns c inner join workcolumn_definitions w on w.set_id=c.set_id where w.entity_id=@entity_id and w.session_id=@session_id and w.report_id=@input_def_id and w.rundate=@runDate and c.set_id=@columns_id order by c.sequence"));
		}

		// The lines of the run's line set, each segment item that a line leaves open (-1) taking the
		// prompt's.
		[SqlProcedure("p_pln.GetWorkingInputLines")]
		static void GetWorkingInputLines(SqlProcedureCall call)
		{
			DataTable lines = call.Query("select l.* from lines l inner join workline_definitions w on w.set_id=l.set_id where w.entity_id=@entity_id and w.session_id=@session and w.report_id=@input_def_id and w.rundate=@runDate and l.set_id=@lines order by l.sequence");
			PromptItems(call, lines);
			call.ResultSets.Add(lines);
		}

		// Each segment item that a line (not a formula) leaves open (-1) takes the prompt's (@segN_id).
		private static void PromptItems(SqlProcedureCall call, DataTable lines)
		{
			foreach (DataRow line in lines.Rows)
				for (int n = 0; n <= 10; n++)
				{
					string c = "segment_id" + n.ToString("00");
					int prompt = Convert.ToInt32(call["@seg" + n + "_id"]);
					if ((line[c] is DBNull || Convert.ToInt32(line[c]) == -1) && prompt != -1 && !InputGrid.IsFormula(line, "line_formula"))
						line[c] = prompt;
				}
		}

		// Posts the user's held input figures (integration type @integration_id): each replaces the
		// figure posted under that type for its book, year, period and accounts (@reverse_sign 1
		// turns its sign), and with @do_hist 1 the change goes to the form's audit history.
		// @return_val: 0 posted, -2 nothing held, -1 refused: a figure for a period that is not in
		// the entity's calendar (nothing is posted then).
		[SqlProcedure("p_pln.InputSavePost")]
		static void InputSavePost(SqlProcedureCall call)
		{
			DataTable held = HeldInCalendar(call, "");
			if (held == null)
				return;
			int sign = Convert.ToInt32(call["@reverse_sign"]) == 1 ? -1 : 1;
			foreach (DataRow h in held.Rows)
			{
				SetHeldKey(call, h);
				call["@h_amount"] = sign * Convert.ToDecimal(h["amount"]);
				call["@h_currency"] = h["currency_code"];
				PostFigure(call, "@integration_id", Convert.ToInt32(call["@do_hist"]) == 1);
			}
			call.Execute("delete" + Held);
		}

		private const string Held = " from period_data_holding where entity_id=@entity_id and user_id=@user_id and integration_type=@integration_id";

		// The user's held rows of integration type @integration_id (with the extra columns given), or
		// null with @return_val -2 when none are held, or -1 when one is for a period outside the
		// entity's calendar (the held rows are dropped then).
		private static DataTable HeldInCalendar(SqlProcedureCall call, string columns)
		{
			DataTable held = call.Query("select *" + columns + Held);
			call["@return_val"] = held.Rows.Count == 0 ? -2 : 0;
			if (held.Rows.Count > 0 && held.Rows.Cast<DataRow>().Any(h => !InCalendar(call, h["year"], h["period"])))
			{
				call.Execute("delete" + Held);
				call["@return_val"] = -1;
			}
			return Convert.ToInt32(call["@return_val"]) == 0 ? held : null;
		}

		// Sets the key (SetKey) of a held row (no item: -1) and returns it.
		private static object[] SetHeldKey(SqlProcedureCall call, DataRow h)
		{
			var key = new List<object> { h["prospero_book_code_id"], h["year"], h["period"] };
			for (int n = 0; n <= 10; n++)
				key.Add(h["prospero_seg" + n.ToString("00") + "_id"] is DBNull ? -1 : h["prospero_seg" + n.ToString("00") + "_id"]);
			SetKey(call, key.ToArray());
			return key.ToArray();
		}

		// Sets the key @h_book, @h_year, @h_period, @h_seg0 to @h_seg10 (book, year, period, 11 items).
		private static void SetKey(SqlProcedureCall call, object[] key)
		{
			call["@h_book"] = key[0];
			call["@h_year"] = key[1];
			call["@h_period"] = key[2];
			for (int n = 0; n <= 10; n++)
				call["@h_seg" + n] = key[3 + n];
		}

		private static bool InCalendar(SqlProcedureCall call, object year, object period)
		{
			call["@c_year"] = year;
			call["@c_period"] = period;
			return call.Query("select 1 from gl_calendar where entity_id=@entity_id and fiscal_year=@c_year and fiscal_period=@c_period").Rows.Count > 0;
		}

		private const string HeldKey = "entity_id=@entity_id and book_code_id=@h_book and year=@h_year and period=@h_period and seg00_id=@h_seg0 and seg01_id=@h_seg1 and seg02_id=@h_seg2 and seg03_id=@h_seg3 and seg04_id=@h_seg4 and seg05_id=@h_seg5 and seg06_id=@h_seg6 and seg07_id=@h_seg7 and seg08_id=@h_seg8 and seg09_id=@h_seg9 and seg10_id=@h_seg10";
		private const string HeldValues = "@entity_id,@h_book,@h_year,@h_period,@h_seg0,@h_seg1,@h_seg2,@h_seg3,@h_seg4,@h_seg5,@h_seg6,@h_seg7,@h_seg8,@h_seg9,@h_seg10";

		// Replaces the figure of the key @h_* posted under an integration type with @h_amount, noting
		// the change in the audit history of form @input_id when asked.
		private static void PostFigure(SqlProcedureCall call, string type, bool history)
		{
			call["@h_type"] = call[type];
			object old = call.Query("select sum(amount) from period_data where " + HeldKey + " and integration_type=@h_type").Rows[0][0];
			call["@h_old"] = old is DBNull ? 0m : Convert.ToDecimal(old);
			call.Execute("delete period_data where " + HeldKey + " and integration_type=@h_type");
			call.Execute("insert into period_data(entity_id,book_code_id,year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id,amount,currency_code,integration_type,batch_name,user_id) values(" + HeldValues + ",@h_amount,@h_currency,@h_type,@batch_name,@user_id)");
			if (history && (decimal)call["@h_old"] != Convert.ToDecimal(call["@h_amount"]))
				call.Execute("insert into p_pln.input_history(entity_id,input_def_id,user_id,change_date,batch_name,book_code_id,year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id,old_amount,new_amount) values(@entity_id,@input_id,@user_id,GETDATE(),@batch_name,@h_book,@h_year,@h_period,@h_seg0,@h_seg1,@h_seg2,@h_seg3,@h_seg4,@h_seg5,@h_seg6,@h_seg7,@h_seg8,@h_seg9,@h_seg10,@h_old,@h_amount)");
		}

		// Posts the user's held line items (name extra_string_00, label extra_string_01, id upid (a
		// uniqueidentifier that SaveLineItems writes),
		// status extra_int_01: 3 removes the item) of form @input_id, then makes each figure that
		// they touch the sum of its line items. @return_val as p_pln.InputSavePost.
		[SqlProcedure("p_pln.InputSaveLineItemPost")]
		static void InputSaveLineItemPost(SqlProcedureCall call)
		{
			DataTable held = HeldInCalendar(call, ",convert(nvarchar(36),upid) line_item");
			if (held == null)
				return;
			int sign = Convert.ToInt32(call["@reverse_sign"]) == 1 ? -1 : 1;
			var keys = new List<object[]>();
			foreach (DataRow h in held.Rows)
			{
				keys.Add(SetHeldKey(call, h));
				call["@h_item"] = h["line_item"].ToString();
				call.Execute("delete p_pln.line_items where entity_id=@entity_id and input_def_id=@input_id and line_item_id=@h_item and book_code_id=@h_book and year=@h_year and period=@h_period");
				if (Convert.ToInt32(h["extra_int_01"] is DBNull ? 0 : h["extra_int_01"]) == 3)
					continue;
				call["@h_name"] = h["extra_string_00"];
				call["@h_label"] = h["extra_string_01"];
				call["@h_amount"] = sign * Convert.ToDecimal(h["amount"]);
				call["@h_currency"] = h["currency_code"];
				call.Execute("insert into p_pln.line_items(entity_id,input_def_id,line_item_id,name,label,book_code_id,year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id,amount,currency_code,user_id) values(@entity_id,@input_id,@h_item,@h_name,@h_label,@h_book,@h_year,@h_period,@h_seg0,@h_seg1,@h_seg2,@h_seg3,@h_seg4,@h_seg5,@h_seg6,@h_seg7,@h_seg8,@h_seg9,@h_seg10,@h_amount,@h_currency,@user_id)");
			}
			call.Execute("delete" + Held);
			foreach (object[] key in keys)
				LineItemBalance(call, key, Convert.ToInt32(call["@do_hist"]) == 1);
		}

		// Makes the input figure of a key (book, year, period, 11 segment items) the sum of its line
		// items (none: the figure goes).
		private static void LineItemBalance(SqlProcedureCall call, object[] key, bool history)
		{
			SetKey(call, key);
			DataTable sum = call.Query("select sum(amount),max(currency_code),count(*) from p_pln.line_items where " + HeldKey);
			call["@li_type"] = InputSaveType;
			if (Convert.ToInt32(sum.Rows[0][2]) == 0)
			{
				call.Execute("delete period_data where " + HeldKey + " and integration_type=@li_type");
				return;
			}
			call["@h_amount"] = Convert.ToDecimal(sum.Rows[0][0]);
			call["@h_currency"] = sum.Rows[0][1];
			if (!call.Parameters.Contains("@batch_name"))
				call["@batch_name"] = "";
			if (!call.Parameters.Contains("@input_id"))
				call["@input_id"] = call["@input_def_id"];
			PostFigure(call, "@li_type", history);
		}

		// Recalculates the figures of the form's line items for the year and segment items @seg0..
		// (those not passed: any).
		[SqlProcedure("p_pln.recalc_line_items")]
		static void RecalcLineItems(SqlProcedureCall call)
		{
			string where = "entity_id=@entity_id and input_def_id=@input_def_id and year=@year";
			for (int n = 0; n <= 10; n++)
				if (call.Parameters.Contains("@seg" + n))
					where += " and seg" + n.ToString("00") + "_id=@seg" + n;
			foreach (object[] key in call.Query("select distinct book_code_id,year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id from p_pln.line_items where " + where).Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList())
				LineItemBalance(call, key, false);
			call["@return_val"] = 0;
		}

		// The line items of a form for the prompt items (-1: any) and the year.
		[SqlProcedure("p_pln.LookupLineItems")]
		static void LookupLineItems(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select line_item_id,name,label,book_code_id,year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id,amount,currency_code from p_pln.line_items where entity_id=@entity and input_def_id=@input_def_id and (@def_year<=0 or year=@def_year) and (@def_book<0 or book_code_id=@def_book) and "
				+ PromptFilter("seg", "_id") + " order by name,year,period"));
		}

		// Rows whose segment columns (prefix NN suffix) match the prompts @seg0_id.. that are set.
		private static string PromptFilter(string prefix, string suffix)
		{
			return string.Join(" and ", Enumerable.Range(0, 11).Select(n => "(@seg" + n + "_id<0 or " + prefix + n.ToString("00") + suffix + "=@seg" + n + "_id)"));
		}

		// The audit history of a form for the prompt items (-1: any) and the year, newest first,
		// with who made each change.
		[SqlProcedure("p_pln.GetInputHistory")]
		static void GetInputHistory(SqlProcedureCall call)
		{
			DataTable history = call.Query("select h.history_id,h.change_date,isnull(u.username,'') username,h.user_id,h.batch_name,h.book_code_id,h.year,h.period,h.seg00_id,h.seg01_id,h.seg02_id,h.seg03_id,h.seg04_id,h.seg05_id,h.seg06_id,h.seg07_id,h.seg08_id,h.seg09_id,h.seg10_id,h.old_amount,h.new_amount from p_pln.input_history h left join users u on u.user_id=h.user_id where h.entity_id=@entity and h.input_def_id=@input_def_id and (@def_year<=0 or h.year=@def_year) and "
				+ PromptFilter("h.seg", "_id") + " order by h.change_date desc,h.history_id desc");
			if (Convert.ToInt32(call["@reverse"]) == 1)
				foreach (DataRow r in history.Rows)
				{
					r["old_amount"] = -Convert.ToDecimal(r["old_amount"]);
					r["new_amount"] = -Convert.ToDecimal(r["new_amount"]);
				}
			call.ResultSets.Add(history);
		}

		// Clears a form's audit history: all of it (@deleteAll 1) or the changes before
		// @deleteFromDate (SQL Server's day number); the count of rows removed.
		private static int ClearInputHistory(SqlProcedureCall call)
		{
			call["@before"] = new DateTime(1900, 1, 1).AddDays((double)Convert.ToDecimal(call["@deleteFromDate"]));
			return call.Execute("delete p_pln.input_history where entity_id=@entity_id and input_def_id=@input_def_id and (@deleteAll=1 or change_date<@before)");
		}

		// Checks that a form (@lookup_type other than 0, a report's) can take data for the prompt
		// items @s0..@s10, year and period: @result 1 when every line of its line set names one
		// account, -1 when a line covers several (a summary), 0 when the form or the calendar period
		// is missing. Input forms have no transactions (@transok 0).
		[SqlProcedure("p_base.BatchPreLookup")]
		static void BatchPreLookup(SqlProcedureCall call)
		{
			call["@transok"] = 0;
			call["@result"] = 0;
			if (Convert.ToInt32(call["@lookup_type"]) == 0)
			{
				ReportPreLookup(call);
				return;
			}
			call["@entity_id"] = call["@entity"];
			var grid = new InputGrid(call, "@entity", "@lookup_id", null, null, "@s#", (int)call["@year"], (int)call["@period"], -1);
			grid.Scenario = Convert.ToInt32(call["@scenario"]);
			if (grid.Form == null || !InCalendar(call, call["@year"], call["@period"]))
				return;
			int[] single;
			call["@result"] = grid.Lines.Rows.Cast<DataRow>().Where(l => !InputGrid.IsFormula(l, "line_formula")).Any(l => { grid.AccountFilter(l, out single); return single == null; }) ? -1 : 1;
		}

		// The accounts of a form's line set as a where clause over period_data (1=0: none).
		private static string FormAccounts(SqlProcedureCall call, string input)
		{
			var grid = new InputGrid(call, "@entity_id", input, null, null, null, 0, 0, -1);
			var parts = new List<string>();
			int[] single;
			foreach (DataRow line in grid.Lines.Rows)
				if (!InputGrid.IsFormula(line, "line_formula"))
					parts.Add("(" + grid.AccountFilter(line, out single) + ")");
			return parts.Count == 0 ? "1=0" : string.Join(" or ", parts);
		}

		// Copies a plan from a form, book and year to another: the input figures of the source
		// form's accounts (@doBalances), its line items, HR, capital and custom entries, each
		// replacing what the destination held. A plan copied onto itself stays as it is.
		[SqlProcedure("p_pln.CopyPlan")]
		static void CopyPlan(SqlProcedureCall call)
		{
			if (new[] { "input", "book", "year" }.All(k => Convert.ToInt32(call["@source_" + k]) == Convert.ToInt32(call["@dest_" + k])))
				return;
			call["@entity_id"] = call["@entity"];
			call["@t_inp"] = InputSaveType;
			if (Convert.ToInt32(call["@doBalances"]) == 1)
			{
				string accounts = FormAccounts(call, "@source_input");
				call.Execute("delete period_data where entity_id=@entity and book_code_id=@dest_book and year=@dest_year and integration_type=@t_inp and (" + accounts + ")");
				call.Execute("insert into period_data(entity_id,book_code_id,year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id,amount,currency_code,integration_type,batch_name,user_id) select entity_id,@dest_book,@dest_year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id,sum(amount),max(currency_code),@t_inp,'Copy Plan',-1 from period_data where entity_id=@entity and book_code_id=@source_book and year=@source_year and (" + accounts + ") group by entity_id,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id");
			}
			if (Convert.ToInt32(call["@doLineItems"]) == 1)
			{
				const string Cols = "line_item_id,name,label,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id,amount,currency_code,user_id";
				call.Execute("delete p_pln.line_items where entity_id=@entity and input_def_id=@dest_input and book_code_id=@dest_book and year=@dest_year");
				call.Execute("insert into p_pln.line_items(entity_id,input_def_id,book_code_id,year," + Cols + ") select entity_id,@dest_input,@dest_book,@dest_year," + Cols + " from p_pln.line_items where entity_id=@entity and input_def_id=@source_input and book_code_id=@source_book and year=@source_year");
			}
			bool otherForm = Convert.ToInt32(call["@source_input"]) != Convert.ToInt32(call["@dest_input"]);
			if (Convert.ToInt32(call["@doHR"]) == 1 && otherForm)
			{
				CopyRows(call, "p_pln.hr_input", null);
				CopyRows(call, "p_pln.hr_master_input", null);
				CopyRows(call, "p_pln.hr_periods", null);
			}
			if (Convert.ToInt32(call["@doHR"]) == 1)
				CopyRows(call, "p_pln.hr_detail_item", "year");
			if (Convert.ToInt32(call["@doCapital"]) == 1 && otherForm)
				CopyRows(call, "p_pln.capital_input", null);
			if (Convert.ToInt32(call["@doCapital"]) == 1)
				CopyRows(call, "p_pln.cap_detail_item", "year");
			if (Convert.ToInt32(call["@doCustom"]) == 1)
				CopyRows(call, "p_pln.custom_input", "year");
		}

		// Copies a detail table's rows of the source form to the destination form (with a year
		// column, those of the source year to the destination year; with book_code_id, of the book).
		private static void CopyRows(SqlProcedureCall call, string table, string yearColumn)
		{
			var names = call.Query("select * from " + table + " where 1=0").Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
			bool book = names.Contains("book_code_id");
			string source = "entity_id=@entity and input_def_id=@source_input" + (yearColumn == null ? "" : " and " + yearColumn + "=@source_year") + (book ? " and book_code_id=@source_book" : "");
			string dest = "entity_id=@entity and input_def_id=@dest_input" + (yearColumn == null ? "" : " and " + yearColumn + "=@dest_year") + (book ? " and book_code_id=@dest_book" : "");
			call.Execute("delete " + table + " where " + dest);
			call.Execute("insert into " + table + "(" + string.Join(",", names) + ") select " + string.Join(",", names.Select(n => n == "input_def_id" ? "@dest_input" : n == yearColumn ? "@dest_year" : book && n == "book_code_id" ? "@dest_book" : n)) + " from " + table + " where " + source);
		}

		// Clears a form's details of one kind (@item_type 1 line items, 2 HR, 3 capital, 4 custom,
		// 5 its input figures). @prep 1 lists what would go, @prep 0 removes it; with @recalc 1 the
		// figures of removed line items go too.
		[SqlProcedure("p_base.Zap")]
		static void Zap(SqlProcedureCall call)
		{
			const string Form = " where entity_id=@entity_id and input_def_id=@input_def_id";
			int type = Convert.ToInt32(call["@item_type"]);
			bool prep = Convert.ToInt32(call["@prep"]) == 1;
			string[] tables = type == 1 ? new[] { "p_pln.line_items" } : type == 2 ? new[] { "p_pln.hr_input", "p_pln.hr_master_input", "p_pln.hr_periods", "p_pln.hr_detail_item" }
				: type == 3 ? new[] { "p_pln.capital_input", "p_pln.cap_detail_item" } : type == 4 ? new[] { "p_pln.custom_input" } : new string[0];
			if (type == 5)
			{
				call["@t_inp"] = InputSaveType;
				string where = "entity_id=@entity_id and integration_type=@t_inp and (" + FormAccounts(call, "@input_def_id") + ")";
				if (prep)
					call.ResultSets.Add(call.Query("select * from period_data where " + where));
				else
					call.RowsAffected = call.Execute("delete period_data where " + where);
				return;
			}
			if (tables.Length == 0)
				return;
			if (prep)
			{
				call.ResultSets.Add(call.Query("select * from " + tables[0] + Form));
				return;
			}
			List<object[]> keys = type == 1 && Convert.ToInt32(call["@recalc"]) == 1
				? call.Query("select distinct book_code_id,year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id from p_pln.line_items" + Form).Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList()
				: new List<object[]>();
			int rows = 0;
			foreach (string t in tables)
				rows += call.Execute("delete " + t + Form);
			foreach (object[] key in keys)
				LineItemBalance(call, key, false);
			call.RowsAffected = rows;
		}

		// Data entry's detail records for a form and the prompt items (-1: any): HR positions
		// (hr_input; @ismaster 1: the master copies, hr_master_input) with their employees.
		[SqlProcedure("p_pln.LookupHRMasterRecords")]
		static void LookupHRMasterRecords(SqlProcedureCall call)
		{
			bool master = Convert.ToInt32(call["@ismaster"]) == 1;
			call.ResultSets.Add(call.Query("select i.*,isnull(m.emp_id,'') emp_id,m.start_date,m.termination_date,m.years_of_service,isnull(m.inactive,0) master_inactive,m.default_hr_uid from " + (master ? "p_pln.hr_master_input" : "p_pln.hr_input")
				+ " i left join p_pln.hr_master m on m.entity_id=i.entity_id and m.hr_id=i.hr_id where i.entity_id=@entity and i.input_def_id=@input_def_id and " + PromptFilter("i.segment_id", "") + " order by i.name"));
		}

		// The computed HR amounts of a form (of one position with @hr_uid, else all of the prompt
		// items); @is_master 1: the master HR records of the entity.
		[SqlProcedure("p_pln.LookupHRDetailRecords")]
		static void LookupHRDetailRecords(SqlProcedureCall call)
		{
			if (Convert.ToInt32(call["@is_master"]) == 1)
			{
				call.ResultSets.Add(call.Query("select * from p_pln.hr_master where entity_id=@entity order by name"));
				return;
			}
			call["@uid"] = call["@hr_uid"] is Guid && (Guid)call["@hr_uid"] != Guid.Empty ? call["@hr_uid"].ToString() : "";
			call.ResultSets.Add(call.Query("select * from p_pln.hr_detail_item where entity_id=@entity and input_def_id=@input_def_id and (@uid='' or hr_unique_id=@uid) and " + PromptFilter("segment_id", "") + " order by hr_unique_id,year,period,detail_type"));
		}

		// The capital purchases of a form for the prompt items, with their computed amounts in a
		// second set.
		[SqlProcedure("p_pln.LookupCapitalData")]
		static void LookupCapitalData(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select * from p_pln.capital_input where entity_id=@entity and input_def_id=@input_def_id and " + PromptFilter("segment_id", "") + " order by name"));
			call.ResultSets.Add(call.Query("select * from p_pln.cap_detail_item where entity_id=@entity and input_def_id=@input_def_id and " + PromptFilter("segment_id", "") + " order by cap_unique_id,year,period"));
		}

		// The custom entries of a form for the prompt items.
		[SqlProcedure("p_pln.LookupCustomInputData")]
		static void LookupCustomInputData(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select * from p_pln.custom_input where entity_id=@entity and input_def_id=@input_def_id and " + PromptFilter("segment_id", "") + " order by name"));
		}

		// Saves an employee of the entity's HR master (@iStatus 2 adds or changes it, 3 removes it
		// with its positions). @return_val: the rows touched.
		[SqlProcedure("p_pln.SaveHRManagement")]
		static void SaveHRManagement(SqlProcedureCall call)
		{
			const string Master = " where entity_id=@entity_id and default_hr_uid=@default_hr_uid";
			int rows;
			if (Convert.ToInt32(call["@iStatus"]) == 3)
			{
				call.Execute("delete p_pln.hr_input where entity_id=@entity_id and hr_id in (select hr_id from p_pln.hr_master" + Master + ")");
				call.Execute("delete p_pln.hr_master_input where entity_id=@entity_id and hr_id in (select hr_id from p_pln.hr_master" + Master + ")");
				rows = call.Execute("delete p_pln.hr_master" + Master);
			}
			else
			{
				DateTime start;
				call["@start"] = DateTime.TryParse(call["@start_date"].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out start) ? (object)start : DBNull.Value;
				rows = call.Execute("update p_pln.hr_master set emp_id=@emp_id,name=@name,start_date=@start,years_of_service=@years_of_service,inactive=@inactive,modify_by=@user_id,modify_date=GETDATE()" + Master);
				if (rows == 0)
					rows = call.Execute("insert into p_pln.hr_master(entity_id,emp_id,name,start_date,created_by,default_hr_uid,years_of_service,inactive) values(@entity_id,@emp_id,@name,@start,@user_id,@default_hr_uid,@years_of_service,@inactive)");
			}
			call["@return_val"] = rows;
			call.RowsAffected = rows;
		}
	}
}
