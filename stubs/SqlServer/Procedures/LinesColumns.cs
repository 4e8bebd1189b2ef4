// Part of the SQL Server stand-in: the stored procedures of line sets and column sets (navigation
// trees, where used, expansion and validation of a line set, a report's account detail lines, the
// attribute values a line may filter on), written from their callers in LinesDataAdapter,
// ColumnsDataAdapter and ReportDataDataAdapter and the tables of db/schema.sql.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The folder master, folder relation and set tables of the navigation trees of line sets
		// (NavBarID 0) and column sets (1), and the set table's id column; input forms (4) are in Inputs.cs.
		static readonly Dictionary<int, string[]> NavBars = new Dictionary<int, string[]>
		{
			{ 0, new[] { "line_folder_master", "linefolders", "line_definitions", "set_id" } },
			{ 1, new[] { "column_folder_master", "columnfolders", "column_definitions", "set_id" } },
		};

		// A navigation tree: its folders (child_is_folder 1) and sets (0) of the entity, each with
		// the folder it is in (parent, -1: the root); name is the set's name, description its label.
		[SqlProcedure("p_base.GetNavBarTree")]
		static void GetNavBarTree(SqlProcedureCall call)
		{
			if (Convert.ToInt32(call["@NavBarID"]) == 4)
			{
				InputNavBarTree(call);   // input forms (Inputs.cs)
				return;
			}
			string[] t;
			if (!NavBars.TryGetValue(Convert.ToInt32(call["@NavBarID"]), out t))
			{
				ReportNavBarTree(call);
				return;
			}
			call.ResultSets.Add(call.Query(
				"select f.fid child,f.name name,f.name description,isnull(r.parent,-1) parent,1 child_is_folder from " + t[0] + " f" +
				" left join " + t[1] + " r on r.entity_id=f.entity_id and r.child=f.fid and r.child_is_folder=1 where f.entity_id=@entity_id" +
				" union all select d." + t[3] + ",d.name,d.label,isnull(r.parent,-1),0 from " + t[2] + " d" +
				" left join " + t[1] + " r on r.entity_id=d.entity_id and r.child=d." + t[3] + " and r.child_is_folder=0 where d.entity_id=@entity_id" +
				" order by child_is_folder desc,name"));
		}

		// The sets that use a line set (@setType 1) or a column set (2): reports, input forms and
		// their overrides (alternate lines) that name it, as type, id, name and label. The reports and
		// input forms are other jobs' tables: one that the database does not hold uses no set.
		[SqlProcedure("p_base.WhereUsed")]
		static void WhereUsed(SqlProcedureCall call)
		{
			var users = new List<string>();
			if (Convert.ToInt32(call["@setType"]) == 1)
			{
				users.Add("select 'Report' type,report_id id,name,label from reports where entity_id=@entity_id and lines=@lookup");
				users.Add("select 'Input Form',input_def_id,name,label from p_pln.input_def where entity_id=@entity_id and lines=@lookup");
				users.Add("select distinct 'Report Override',r.report_id,r.name,r.label from p_rpt.report_override o inner join reports r on r.entity_id=o.entity_id and r.report_id=o.report_id where o.entity_id=@entity_id and o.alt_lines=@lookup");
				users.Add("select distinct 'Input Form Override',i.input_def_id,i.name,i.label from p_pln.input_override o inner join p_pln.input_def i on i.entity_id=o.entity_id and i.input_def_id=o.input_def_id where o.entity_id=@entity_id and o.alt_lines=@lookup");
			}
			else if (Convert.ToInt32(call["@setType"]) == 2)
			{
				users.Add("select 'Report' type,report_id id,name,label from reports where entity_id=@entity_id and columns=@lookup");
				users.Add("select 'Input Form',input_def_id,name,label from p_pln.input_def where entity_id=@entity_id and (entry_columns=@lookup or compare_columns=@lookup)");
			}
			var result = new DataTable();
			result.Columns.Add("type", typeof(string));
			result.Columns.Add("id", typeof(int));
			result.Columns.Add("name", typeof(string));
			result.Columns.Add("label", typeof(string));
			foreach (string sql in users)
			{
				DataTable found;
				try
				{
					found = call.Query(sql);
				}
				catch (SqlException)
				{
					continue;
				}
				foreach (DataRow r in found.Rows)
					result.Rows.Add(r[0], Convert.ToInt32(r[1]), r[2], r[3]);
			}
			call.ResultSets.Add(result);
		}

		// The detail items of segment item or tree node @id of a segment: an item is itself; a range
		// node the items of its ranges (RangeItems), inactive ones only with hidden; a summary node
		// the items of its children. An id that is neither is itself.
		static List<int> DetailItems(SqlProcedureCall call, int segment, int id, bool hidden, HashSet<int> seen)
		{
			string nn = segment.ToString("00");
			call["@x_segment"] = segment;
			call["@x_id"] = id;
			DataTable node = call.Query("select is_range from raw_tree_summary where entity_id=@entity_id and segment_id=@x_segment and parent_id=@x_id");
			if (node.Rows.Count == 0)
				return new List<int> { id };
			var items = new List<int>();
			if (!seen.Add(id))
				return items;
			if (Convert.ToInt32(node.Rows[0][0]) != 0)
			{
				call["@f_entity"] = call["@entity_id"];
				var inactive = new HashSet<int>(call.Query("select item_id from segment" + nn + " where entity_id=@entity_id and inactive<>0").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
				foreach (DataRow range in call.Query("select parent_id,scenario_id,code_start,code_end,is_wildcard,has_exceptions from raw_tree_range" + nn + " where entity_id=@entity_id and parent_id=@x_id").Rows)
					items.AddRange(RangeItems(call, nn, range).Where(i => hidden || !inactive.Contains(i)));
			}
			else
				foreach (int child in call.Query("select child_id from raw_trees" + nn + " where entity_id=@entity_id and parent_id=@x_id").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList())
					items.AddRange(DetailItems(call, segment, child, hidden, seen));
			return items.Distinct().ToList();
		}

		// The codes of the items and tree nodes of a segment, by id.
		static Dictionary<int, string> Codes(SqlProcedureCall call, int segment)
		{
			call["@x_segment"] = segment;
			var codes = new Dictionary<int, string>();
			foreach (DataRow r in call.Query("select item_id,code from segment" + segment.ToString("00") + " where entity_id=@entity_id union all select parent_id,code from raw_tree_summary where entity_id=@entity_id and segment_id=@x_segment").Rows)
				codes[Convert.ToInt32(r[0])] = r[1].ToString();
			return codes;
		}

		// The lines of set @set with each line that names accounts (segment items, or tree nodes with
		// ids from -2 down; -1 names none) and no formula repeated once for each detail account that
		// it covers, on the segments of mask (character n '1' expands segment n; no mask expands every
		// segment). Each row also has the codes of its segment items (segment_codeNN) and its line's
		// sequence (seq); sequence numbers the rows.
		static DataTable ExpandLines(SqlProcedureCall call, string mask)
		{
			bool hidden = Convert.ToInt32(call.Query("select isnull(max(range_include_hidden),0) from line_definitions where set_id=@set").Rows[0][0]) != 0;
			DataTable lines = call.Query("select l.* from lines l inner join line_definitions d on d.set_id=l.set_id where d.set_id=@set and d.entity_id=@entity_id order by l.sequence");
			DataTable result = lines.Clone();
			var codes = new Dictionary<int, string>[11];
			for (int n = 0; n <= 10; n++)
			{
				result.Columns.Add("segment_code" + n.ToString("00"), typeof(string));
				codes[n] = Codes(call, n);
			}
			result.Columns.Add("seq", typeof(int));
			foreach (DataRow line in lines.Rows)
			{
				var combinations = new List<int[]> { new int[11] };
				bool formula = line["line_formula"].ToString().Trim().Length > 0;
				for (int n = 0; n <= 10; n++)
				{
					int id = Convert.ToInt32(line["segment_id" + n.ToString("00")]);
					bool expand = !formula && id != -1 && (string.IsNullOrEmpty(mask) || (n < mask.Length && mask[n] == '1'));
					List<int> items = expand ? DetailItems(call, n, id, hidden, new HashSet<int>()) : new List<int> { id };
					combinations = combinations.SelectMany(c => items.Select(i => { var k = (int[])c.Clone(); k[n] = i; return k; })).ToList();
				}
				foreach (int[] c in combinations)
				{
					DataRow row = result.NewRow();
					row.ItemArray = line.ItemArray.Concat(new object[11]).Concat(new[] { line["sequence"] }).ToArray();
					row["sequence"] = result.Rows.Count + 1;
					for (int n = 0; n <= 10; n++)
					{
						string code;
						row["segment_id" + n.ToString("00")] = c[n];
						row["segment_code" + n.ToString("00")] = codes[n].TryGetValue(c[n], out code) ? code : "";
					}
					result.Rows.Add(row);
				}
			}
			return result;
		}

		// A line set expanded to its detail accounts (see ExpandLines).
		[SqlProcedure("p_base.GetExpandedLineSetSQL")]
		static void GetExpandedLineSetSQL(SqlProcedureCall call)
		{
			call["@set"] = call["@line_id"];
			call.ResultSets.Add(ExpandLines(call, call["@line_seg_mask"] as string));
		}

		// Checks line set @lines: every segment item or tree node that a line names exists and
		// covers accounts, no detail account is in two lines, and each formula names lines of the
		// set (a name before "(" is a function). One row (sequence, code, label, message) for each
		// fault; none when the set is valid.
		[SqlProcedure("p_rpt.ValidateLineSet")]
		static void ValidateLineSet(SqlProcedureCall call)
		{
			call["@set"] = call["@lines"];
			call["@entity_id"] = call["@entity"];
			var result = new DataTable("Validate");
			result.Columns.Add("sequence", typeof(int));
			result.Columns.Add("code", typeof(string));
			result.Columns.Add("label", typeof(string));
			result.Columns.Add("message", typeof(string));
			DataTable lines = ExpandLines(call, "");
			DataTable set = call.Query("select l.* from lines l inner join line_definitions d on d.set_id=l.set_id where d.set_id=@set and d.entity_id=@entity_id order by l.sequence");
			var codes = new HashSet<string>(set.Rows.Cast<DataRow>().Select(r => r["code"].ToString()), StringComparer.OrdinalIgnoreCase);
			var owner = new Dictionary<string, string>();
			var known = new Dictionary<int, string>[11];
			for (int n = 0; n <= 10; n++)
				known[n] = Codes(call, n);
			var reported = new HashSet<string>();
			foreach (DataRow line in lines.Rows)
			{
				Action<string> fault = m => { if (reported.Add(line["seq"] + m)) result.Rows.Add(line["seq"], line["code"], line["label"], m); };
				string formula = line["line_formula"].ToString();
				if (formula.Trim().Length > 0)
				{
					foreach (Match m in Regex.Matches(formula, @"(?>[A-Za-z_][A-Za-z0-9_.]*)(?!\s*\()"))
						if (!codes.Contains(m.Value))
							fault("The formula names " + m.Value + ", which is not a line of the set.");
					continue;
				}
				var ids = Enumerable.Range(0, 11).Select(n => Convert.ToInt32(line["segment_id" + n.ToString("00")])).ToArray();
				if (ids.All(id => id == -1))
					continue;
				for (int n = 0; n <= 10; n++)
					if (ids[n] != -1 && !known[n].ContainsKey(ids[n]))
						fault("Segment " + n + " has no item " + ids[n] + ".");
				string account = string.Join("-", Enumerable.Range(0, 11).Where(n => ids[n] != -1).Select(n => line["segment_code" + n.ToString("00")]));
				string first;
				if (!owner.TryGetValue(account, out first))
					owner[account] = line["code"].ToString();
				else if (first != line["code"].ToString())
					fault("Account " + account + " is also in line " + first + ".");
			}
			foreach (DataRow line in set.Rows)
				for (int n = 0; n <= 10; n++)
				{
					int id = Convert.ToInt32(line["segment_id" + n.ToString("00")]);
					if (line["line_formula"].ToString().Trim().Length == 0 && id != -1 && known[n].ContainsKey(id) && DetailItems(call, n, id, true, new HashSet<int>()).Count == 0)
						result.Rows.Add(line["sequence"], line["code"], line["label"], known[n][id] + " of segment " + n + " covers no accounts.");
				}
			call.ResultSets.Add(result);
		}

		// Stores one account detail line of a report run (see p_rpt.account_detail_lines): @pass 0,
		// the first line, first drops the lines this session stored for the report before; the
		// segments that the caller does not pass (@segN) are -1.
		[SqlProcedure("p_rpt.SetAccountDetailLines")]
		static void SetAccountDetailLines(SqlProcedureCall call)
		{
			if (Convert.ToInt32(call["@pass"]) == 0)
				call.Execute("delete p_rpt.account_detail_lines where entity_id=@entity_id and report_id=@report_id and session_id=@session_id");
			for (int n = 0; n <= 10; n++)
				if (!call.Parameters.Contains("@seg" + n))
					call["@seg" + n] = -1;
			DataTable columns = call.Query("select * from p_rpt.account_detail_lines where 1=0");
			string names = string.Join(",", columns.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			string values = string.Join(",", columns.Columns.Cast<DataColumn>().Select(c => c.ColumnName == "user_id" ? "@user" : c.ColumnName == "rundate" ? "@runDate" : "@" + c.ColumnName));
			call.RowsAffected = call.Execute("insert into p_rpt.account_detail_lines(" + names + ") values(" + values + ")");
		}

		// The values of transaction attribute @lookup_field (transaction_attr, attr_type 0: its name
		// is the column of gl_transactions that holds it) in the entity's transactions of @year (0:
		// any) on the accounts @s0..@s10 (-1: any; a tree node: its detail items) that contain
		// @search_term, one row (attribute) for each value.
		[SqlProcedure("p_rpt.TransactionAttributeSearch")]
		static void TransactionAttributeSearch(SqlProcedureCall call)
		{
			call["@entity_id"] = call["@entity"];
			var result = new DataTable();
			result.Columns.Add("attribute", typeof(string));
			DataTable attr = call.Query("select name from transaction_attr where entity_id=@entity and attr_type=0 and col_num=@lookup_field");
			string column = attr.Rows.Count == 0 ? "" : attr.Rows[0][0].ToString();
			if (!call.Query("select * from gl_transactions where 1=0").Columns.Cast<DataColumn>().Any(c => c.ColumnName.Equals(column, StringComparison.OrdinalIgnoreCase)))
			{
				call.ResultSets.Add(result);
				return;
			}
			string where = " where entity_id=@entity and (@year<=0 or year=@year) and convert(nvarchar(250)," + column + ") like '%'+isnull(@search_term,'')+'%'";
			for (int n = 0; n <= 10; n++)
			{
				int id = Convert.ToInt32(call["@s" + n]);
				if (id != -1)
					where += " and seg" + n.ToString("00") + "_id in (" + string.Join(",", DetailItems(call, n, id, true, new HashSet<int>())) + ")";
			}
			foreach (DataRow r in call.Query("select distinct convert(nvarchar(250)," + column + ") from gl_transactions" + where + " order by 1").Rows)
				result.Rows.Add(r[0]);
			call.ResultSets.Add(result);
		}
	}
}
