// Part of the SQL Server stand-in: the stored procedures of the chart of accounts (segments,
// segmentNN, segment_detailNN, raw_tree_summary, raw_treesNN, raw_tree_rangeNN,
// raw_tree_exceptionsNN, flat_trees), written from their callers in SegmentMasterDataAdapter and
// EntitiesDataAdapter. Summary items are numbered down from -2 and detail items up from 1, so a
// tree link's child_id names either; flat_trees holds every summary's detail items.
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The two-digit suffix of a segment's tables: segment 3 is segment03, raw_trees03, ...
		static string Seg(object segment)
		{
			return Convert.ToInt32(segment).ToString("00");
		}

		// @source 1: read the copies that p_rpt.AddToReportLibrary stored with library run
		// @pubreport_id (Copy) in place of the live tables. The copies keep no company labels.
		static bool Published(SqlProcedureCall call)
		{
			return call.Parameters.Contains("@source") && Convert.ToInt32(call["@source"]) == 1;
		}

		static string Copy(string table, string where)
		{
			return "(select c.* from " + table + " c inner join reportreport_map m on m.entity_id=c.entity_id and m.report_id=c.report_id and m.rundate=c.rundate where m.reportlib_id=@pubreport_id" + where + ")";
		}

		// Stores one segment definition: updates the entity's segment row, or adds it when the
		// entity has none for that segment yet.
		[SqlProcedure("UpdateSegmentDefinition")]
		static void UpdateSegmentDefinition(SqlProcedureCall call)
		{
			int rows = call.Execute("update segments set code=@code,label=@label,default_code=@default_code,max_length=@max_length,presum=@presum,active=@active,natural_account=@natural_account,variable_length=@variable_length,default_summary=@default_summary,default_item=@default_item,acct_drill_label=@acct_drill_label where entity_id=@entity_id and segment_id=@segment_id");
			if (rows == 0)
				rows = call.Execute("insert into segments(entity_id,segment_id,code,label,active,max_length,presum,natural_account,default_code,variable_length,default_summary,acct_drill_label,default_item) values(@entity_id,@segment_id,@code,@label,@active,@max_length,@presum,@natural_account,@default_code,@variable_length,@default_summary,@acct_drill_label,@default_item)");
			call.RowsAffected = rows;
		}

		// DeleteItem's part for segment items (@item_type 0 to 10, the segment number): deletes item
		// @item_id, its labels, its links in the segment's trees and its place in the flattened
		// trees. Rows affected: the items deleted, or -1 when there was no such item.
		static partial void DeleteSegmentItem(SqlProcedureCall call)
		{
			int type = Convert.ToInt32(call["@item_type"]);
			string seg = Seg(type);
			int rows = call.Execute("delete segment" + seg + " where entity_id=@entity_id and item_id=@item_id");
			call.Execute("delete segment_detail" + seg + " where entity_id=@entity_id and item_id=@item_id");
			if (type == 0)
				call.Execute("delete segment_detail" + seg + " where entity_id=@entity_id and segment0_id=@item_id");
			call.Execute("delete raw_trees" + seg + " where entity_id=@entity_id and child_id=@item_id");
			call.Execute("delete flat_trees where entity_id=@entity_id and segment_id=@item_type and child_id=@item_id");
			call.RowsAffected = rows > 0 ? rows : -1;
		}

		// Before an item is changed (@crudop 2): the range exceptions that name its old code take
		// its new code.
		[SqlProcedure("p_base.UpdateLineRowTree")]
		static void UpdateLineRowTree(SqlProcedureCall call)
		{
			string seg = Seg(call["@segment_id"]);
			call["@old_code"] = DBNull.Value;
			call.Execute("select @old_code=code from segment" + seg + " where entity_id=@entity_id and item_id=@item_id");
			if (call["@old_code"] is DBNull || Convert.ToInt32(call["@crudop"]) != 2)
				return;
			call.Execute("update raw_tree_exceptions" + seg + " set exception_code=@code where entity_id=@entity_id and exception_code=@old_code");
		}

		// Rebuilds flat_trees for one segment of the entity: every summary item of tree scenario
		// @scenario_id (-1: of every scenario) gets a row for each detail item under it, through its
		// links and ranges, with the product of the multipliers on the way (summed over the ways).
		[SqlProcedure("p_base.FlattenTree")]
		static void FlattenTree(SqlProcedureCall call)
		{
			Flatten(call, Convert.ToInt32(call["@entity_id"]), Convert.ToInt32(call["@scenario_id"]), Convert.ToInt32(call["@segment_id"]));
		}

		// Every segment of every entity, all scenarios.
		[SqlProcedure("p_base.GlobalFlatten")]
		static void GlobalFlatten(SqlProcedureCall call)
		{
			foreach (DataRow e in call.Query("select entity_id from entities").Rows)
				for (int segment = 0; segment < 11; segment++)
					Flatten(call, Convert.ToInt32(e[0]), -1, segment);
		}

		static void Flatten(SqlProcedureCall call, int entity, int scenario, int segment)
		{
			string seg = Seg(segment);
			call["@f_entity"] = entity;
			call["@f_scenario"] = scenario;
			call["@f_segment"] = segment;
			const string Scenario = " and (@f_scenario=-1 or scenario_id=@f_scenario)";
			call.Execute("delete flat_trees where entity_id=@f_entity and segment_id=@f_segment" + Scenario);
			var summaries = new Dictionary<int, int>();     // summary -> its scenario
			foreach (DataRow r in call.Query("select parent_id,scenario_id from raw_tree_summary where entity_id=@f_entity and segment_id=@f_segment" + Scenario).Rows)
				summaries[Convert.ToInt32(r[0])] = Convert.ToInt32(r[1]);
			if (summaries.Count == 0)
				return;
			var links = new Dictionary<int, List<KeyValuePair<int, int>>>();
			foreach (DataRow r in call.Query("select parent_id,child_id,multiplier from raw_trees" + seg + " where entity_id=@f_entity" + Scenario).Rows)
			{
				int parent = Convert.ToInt32(r[0]);
				if (!links.ContainsKey(parent))
					links[parent] = new List<KeyValuePair<int, int>>();
				links[parent].Add(new KeyValuePair<int, int>(Convert.ToInt32(r[1]), r[2] is DBNull ? 1 : Convert.ToInt32(r[2])));
			}
			var ranges = new Dictionary<int, List<int>>();
			foreach (DataRow r in call.Query("select parent_id,scenario_id,code_start,code_end,is_wildcard,has_exceptions from raw_tree_range" + seg + " where entity_id=@f_entity" + Scenario).Rows)
				ranges[Convert.ToInt32(r[0])] = RangeItems(call, seg, r);
			var flat = new Dictionary<int, Dictionary<int, int>>();
			var rows = new List<string>();
			foreach (int summary in summaries.Keys)
				foreach (KeyValuePair<int, int> item in Expand(summary, links, ranges, summaries, flat, new HashSet<int>()))
					if (item.Value != 0)
						rows.Add("(" + entity + "," + summaries[summary] + "," + segment + "," + summary + "," + item.Key + "," + item.Value + ")");
			for (int i = 0; i < rows.Count; i += 400)
				call.Execute("insert into flat_trees(entity_id,scenario_id,segment_id,parent_id,child_id,multiplier) values " + string.Join(",", rows.Skip(i).Take(400)));
		}

		// The detail items of one range: codes between code_start and code_end, or like code_start
		// for a wildcard ("1000:1999" is a range too), less the range's exceptions.
		static List<int> RangeItems(SqlProcedureCall call, string seg, DataRow range)
		{
			call["@f_range"] = range["parent_id"];
			call["@f_range_scenario"] = range["scenario_id"];
			string start = range["code_start"].ToString(), end = range["code_end"].ToString();
			bool wildcard = Convert.ToInt32(range["is_wildcard"]) == 1;
			if (wildcard && start.Contains(":") && start.IndexOfAny(new[] { '%', '_' }) < 0)
			{
				wildcard = false;
				end = start.Substring(start.IndexOf(':') + 1);
				start = start.Substring(0, start.IndexOf(':'));
			}
			call["@f_start"] = start.Trim();
			call["@f_end"] = end.Trim();
			string sql = "select item_id from segment" + seg + " where entity_id=@f_entity and " + (wildcard ? "code like @f_start" : "code between @f_start and @f_end");
			if (Convert.ToInt32(range["has_exceptions"]) == 1)
				sql += " and code not in (select exception_code from raw_tree_exceptions" + seg + " where entity_id=@f_entity and scenario_id=@f_range_scenario and range_id=@f_range)";
			return call.Query(sql).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
		}

		static Dictionary<int, int> Expand(int summary, Dictionary<int, List<KeyValuePair<int, int>>> links, Dictionary<int, List<int>> ranges,
			Dictionary<int, int> summaries, Dictionary<int, Dictionary<int, int>> flat, HashSet<int> path)
		{
			Dictionary<int, int> items;
			if (flat.TryGetValue(summary, out items))
				return items;
			items = new Dictionary<int, int>();
			if (!path.Add(summary))
				return items;        // a loop in the links adds nothing more
			Action<int, int> add = (item, m) => items[item] = (items.ContainsKey(item) ? items[item] : 0) + m;
			List<int> range;
			if (ranges.TryGetValue(summary, out range))
				foreach (int item in range)
					add(item, 1);
			List<KeyValuePair<int, int>> children;
			if (links.TryGetValue(summary, out children))
				foreach (KeyValuePair<int, int> child in children)
				{
					if (summaries.ContainsKey(child.Key))
						foreach (KeyValuePair<int, int> item in Expand(child.Key, links, ranges, summaries, flat, path))
							add(item.Key, item.Value * child.Value);
					else if (child.Key >= 0)
						add(child.Key, child.Value);
				}
			path.Remove(summary);
			flat[summary] = items;
			return items;
		}

		// The links of a tree scenario and segment, as the client's tree shows them: a row
		// (-1, root) for each root summary, then each link parent -> child, with the child's code,
		// label and kind (a detail item under its label for company item @company, when given). A
		// @root below -1 gives the tree under that summary only. @source 1: the tree as published.
		[SqlProcedure("p_base.GetTree")]
		static void GetTree(SqlProcedureCall call)
		{
			string seg = Seg(call["@segment_id"]);
			bool published = Published(call);
			string summary = published ? Copy("reportraw_tree_summary", "") : "raw_tree_summary";
			if (!call.Parameters.Contains("@company") || published)
				call["@company"] = -1;
			const string Child = "isnull(s.code,i.code) code,isnull(s.label,isnull(d.label,i.label)) label,isnull(s.alt_label,isnull(d.alt_label,i.alt_label)) alt_label,isnull(s.item_type,i.item_type) item_type,isnull(s.inactive,i.inactive) inactive," +
				"convert(smallint,case when s.parent_id is null then 0 else 1 end) is_summary,convert(smallint,isnull(s.is_range,0)) is_range,isnull(s.comment,'') comment,convert(smallint,isnull(t.system_def,isnull(s.system_def,0))) system_def,convert(int,1) selectable";
			DataTable links = call.Query("select t.parent_id,t.child_id,convert(int,t.multiplier) multiplier,convert(int,t.range_id) range_id," + Child +
				" from " + (published ? Copy("reportraw_trees", " and c.segment_id=@segment_id") : "raw_trees" + seg) + " t inner join " + summary + " p on p.entity_id=t.entity_id and p.parent_id=t.parent_id and p.segment_id=@segment_id" +
				" left join " + summary + " s on s.entity_id=t.entity_id and s.parent_id=t.child_id" +
				" left join " + (published ? Copy("reportsegment" + seg, "") : "segment" + seg) + " i on i.entity_id=t.entity_id and i.item_id=t.child_id" +
				" left join segment_detail" + seg + " d on d.entity_id=t.entity_id and d.item_id=t.child_id and d.segment0_id=@company and @segment_id>0" +
				" where t.entity_id=@entity_id and t.scenario_id=@scenario_id order by t.parent_id,code");
			DataTable roots = call.Query("select convert(int,-1) parent_id,s.parent_id child_id,convert(int,1) multiplier,convert(int,0) range_id,s.code,s.label,s.alt_label,s.item_type,s.inactive," +
				"convert(smallint,1) is_summary,convert(smallint,s.is_range) is_range,isnull(s.comment,'') comment,convert(smallint,s.system_def) system_def,convert(int,1) selectable" +
				" from " + summary + " s where s.entity_id=@entity_id and s.scenario_id=@scenario_id and s.segment_id=@segment_id" +
				" and (s.parent_id=@root or (@root>=-1 and s.is_root=1)) order by s.code");
			DataTable tree = roots.Clone();
			var under = new HashSet<int>();
			foreach (DataRow r in roots.Rows)
			{
				tree.ImportRow(r);
				under.Add(Convert.ToInt32(r["child_id"]));
			}
			// The links under the roots, level by level (a link whose parent is not reached is left out).
			var pending = links.Rows.Cast<DataRow>().ToList();
			for (bool more = true; more; )
			{
				more = false;
				foreach (DataRow r in pending.ToList())
					if (under.Contains(Convert.ToInt32(r["parent_id"])))
					{
						tree.ImportRow(r);
						under.Add(Convert.ToInt32(r["child_id"]));
						pending.Remove(r);
						more = true;
					}
			}
			call.ResultSets.Add(tree);
		}

		// @result 1 when @child_id is @parent_id or lies under summary @parent_id in the segment's
		// trees: a detail item through flat_trees, a summary through the links.
		[SqlProcedure("p_base.FindInTree")]
		static void FindInTree(SqlProcedureCall call)
		{
			int parent = Convert.ToInt32(call["@parent_id"]), child = Convert.ToInt32(call["@child_id"]);
			if (parent == child)
			{
				call["@result"] = 1;
				return;
			}
			if (child >= 0)
			{
				call.Execute("select @result=count(*) from flat_trees where entity_id=@entity_id and segment_id=@segment_id and parent_id=@parent_id and child_id=@child_id");
				return;
			}
			var links = call.Query("select parent_id,child_id from raw_trees" + Seg(call["@segment_id"]) + " where entity_id=@entity_id").Rows.Cast<DataRow>()
				.ToLookup(r => Convert.ToInt32(r[0]), r => Convert.ToInt32(r[1]));
			var seen = new HashSet<int> { parent };
			var next = new Queue<int>(seen);
			while (next.Count > 0)
				foreach (int c in links[next.Dequeue()])
					if (seen.Add(c))
						next.Enqueue(c);
			call["@result"] = seen.Contains(child) ? 1 : 0;
		}

		// The items of segment @segmentID: its detail items, and with @showSummary the summary items
		// of tree scenario @scenario_id (ranges with @includeRanges, system-made ones with
		// @showSystem); @ActiveOnly leaves out inactive ones, @strSegCode (when given) picks one code,
		// @company (0 or more) the items that company item has labels for, under those labels; @source
		// 1: the items as published with library run @pubreport_id.
		[SqlProcedure("p_base.GetSegmentIDs")]
		static void GetSegmentIDs(SqlProcedureCall call)
		{
			string code = call["@strSegCode"].ToString().Trim();
			int company = call.Parameters.Contains("@company") ? Convert.ToInt32(call["@company"]) : -1;
			call.ResultSets.Add(SegmentItems(call, code.Length > 0 ? new[] { code } : null, company >= 0 ? new[] { company } : null));
		}

		// As GetSegmentIDs, for comma-separated lists of codes (@strSegCode) and company codes
		// (@strCompanyCode); an empty list takes all.
		[SqlProcedure("p_base.GetSegmentIDList")]
		static void GetSegmentIDList(SqlProcedureCall call)
		{
			string[] codes = List(call["@strSegCode"]);
			int[] companies = null;
			string[] companyCodes = List(call["@strCompanyCode"]);
			if (companyCodes != null)
				companies = call.Query("select item_id,code from segment00 where entity_id=@entity_id").Rows.Cast<DataRow>()
					.Where(r => companyCodes.Contains(r[1].ToString(), StringComparer.OrdinalIgnoreCase)).Select(r => Convert.ToInt32(r[0])).ToArray();
			call.ResultSets.Add(SegmentItems(call, codes, companies));
		}

		// Codes and labels of segment @segmentID (item @SegID alone when it is not -1), under the
		// labels of company item @CompanyID when that is 0 or more.
		[SqlProcedure("p_base.GetSegmentCodes")]
		static void GetSegmentCodes(SqlProcedureCall call)
		{
			int company = Convert.ToInt32(call["@CompanyID"]);
			DataTable items = SegmentItems(call, null, company >= 0 ? new[] { company } : null);
			int id = Convert.ToInt32(call["@SegID"]);
			if (id != -1)
				foreach (DataRow r in items.Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["item_id"]) != id).ToList())
					items.Rows.Remove(r);
			call.ResultSets.Add(items);
		}

		static string[] List(object value)
		{
			string[] codes = value.ToString().Split(',').Select(c => c.Trim()).Where(c => c.Length > 0).ToArray();
			return codes.Length > 0 ? codes : null;
		}

		static DataTable SegmentItems(SqlProcedureCall call, string[] codes, int[] companies)
		{
			int segment = Convert.ToInt32(call["@segmentID"]);
			string seg = Seg(segment);
			bool published = Published(call);
			bool byCompany = companies != null && segment > 0 && !published;
			string label = byCompany ? "isnull(d.label,i.label)" : "i.label", alt = byCompany ? "isnull(d.alt_label,i.alt_label)" : "i.alt_label";
			string sql = "select i.entity_id,i.item_id,i.code," + label + " label," + label + " orig_label," + alt + " alt_label,i.item_type,i.inactive,i.is_summary,i.acct_bal_type," +
				"convert(smallint,0) is_range,convert(smallint,0) system_def,convert(int,0) status from " + (published ? Copy("reportsegment" + seg, "") : "segment" + seg) + " i";
			if (byCompany)
				sql += " inner join (select item_id,max(label) label,max(alt_label) alt_label from segment_detail" + seg + " where entity_id=@entity_id and segment0_id in (" + string.Join(",", companies) + ") group by item_id) d on d.item_id=i.item_id";
			sql += " where i.entity_id=@entity_id";
			if (companies != null && segment == 0)
				sql += " and i.item_id in (" + string.Join(",", companies) + ")";
			if (Convert.ToInt32(call["@ActiveOnly"]) == 1)
				sql += " and i.inactive=0";
			if (Convert.ToInt32(call["@showSummary"]) == 1)
			{
				sql += " union all select s.entity_id,s.parent_id item_id,s.code,s.label,s.label orig_label,s.alt_label,s.item_type,s.inactive,convert(smallint,1) is_summary,s.acct_bal_type," +
					"convert(smallint,s.is_range) is_range,convert(smallint,s.system_def) system_def,convert(int,0) status from " + (published ? Copy("reportraw_tree_summary", "") : "raw_tree_summary") + " s" +
					" where s.entity_id=@entity_id and s.segment_id=@segmentID and s.scenario_id=@scenario_id";
				if (Convert.ToInt32(call["@includeRanges"]) != 1)
					sql += " and s.is_range=0";
				if (Convert.ToInt32(call["@showSystem"]) != 1)
					sql += " and s.system_def=0";
				if (Convert.ToInt32(call["@ActiveOnly"]) == 1)
					sql += " and s.inactive=0";
			}
			DataTable items = call.Query("select * from (" + sql + ") x order by code");
			if (codes != null)
				foreach (DataRow r in items.Rows.Cast<DataRow>().Where(r => !codes.Contains(r["code"].ToString(), StringComparer.OrdinalIgnoreCase)).ToList())
					items.Rows.Remove(r);
			return items;
		}

		// Adds (@crudop 1, the new id in @new_item), changes (2) or removes (3) summary item
		// @parent_id of a segment's tree scenario; a removed summary takes its links, range and
		// exceptions with it.
		[SqlProcedure("p_base.StoreTreeParents")]
		static void StoreTreeParents(SqlProcedureCall call)
		{
			string seg = Seg(call["@segment_id"]);
			switch (Convert.ToInt32(call["@crudop"]))
			{
				case 1:
					call.RowsAffected = call.Execute("insert into raw_tree_summary(entity_id,scenario_id,segment_id,code,label,alt_label,item_type,acct_bal_type,inactive,is_root,comment,created_by,modify_by,modify_date) " +
						"values(@entity_id,@scenario_id,@segment_id,@code,@label,@alt_label,@item_type,case when @item_type in (1,3,5) then -1 else 1 end,@inactive,@is_root,@comment,@user,@user,getdate()) select @new_item=SCOPE_IDENTITY()");
					break;
				case 2:
					call.RowsAffected = call.Execute("update raw_tree_summary set code=@code,label=@label,alt_label=@alt_label,item_type=@item_type,acct_bal_type=case when @item_type in (1,3,5) then -1 else 1 end," +
						"inactive=@inactive,is_root=@is_root,comment=@comment,modify_by=@user,modify_date=getdate() where entity_id=@entity_id and scenario_id=@scenario_id and segment_id=@segment_id and parent_id=@parent_id");
					call["@new_item"] = call["@parent_id"];
					break;
				case 3:
					call.RowsAffected = RemoveSummaries(call, seg, new[] { Convert.ToInt32(call["@parent_id"]) });
					call["@new_item"] = call["@parent_id"];
					break;
			}
		}

		// Removes the tree under summary @tree_id: the root and every summary under it that no
		// other part of the segment's trees links to, with their links, ranges and exceptions.
		[SqlProcedure("RemoveTree")]
		static void RemoveTree(SqlProcedureCall call)
		{
			string seg = Seg(call["@segment_id"]);
			int root = Convert.ToInt32(call["@tree_id"]);
			var links = call.Query("select parent_id,child_id from raw_trees" + seg + " where entity_id=@entity_id").Rows.Cast<DataRow>()
				.Select(r => new KeyValuePair<int, int>(Convert.ToInt32(r[0]), Convert.ToInt32(r[1]))).ToList();
			var gone = new HashSet<int> { root };
			for (bool more = true; more; )
			{
				more = false;
				// A summary under the tree goes when every link to it comes from the tree.
				foreach (int c in links.Where(l => gone.Contains(l.Key) && l.Value < -1 && !gone.Contains(l.Value)).Select(l => l.Value).Distinct().ToList())
					if (links.Where(l => l.Value == c).All(l => gone.Contains(l.Key)))
						more = gone.Add(c) || more;
			}
			call.RowsAffected = RemoveSummaries(call, seg, gone);
		}

		static int RemoveSummaries(SqlProcedureCall call, string seg, IEnumerable<int> ids)
		{
			string list = string.Join(",", ids);
			call.Execute("delete raw_tree_exceptions" + seg + " where entity_id=@entity_id and range_id in (" + list + ")");
			call.Execute("delete raw_tree_range" + seg + " where entity_id=@entity_id and parent_id in (" + list + ")");
			call.Execute("delete raw_trees" + seg + " where entity_id=@entity_id and (parent_id in (" + list + ") or child_id in (" + list + "))");
			call.Execute("delete flat_trees where entity_id=@entity_id and parent_id in (" + list + ")");
			return call.Execute("delete raw_tree_summary where entity_id=@entity_id and parent_id in (" + list + ")");
		}

		// The trees a report's side bar offers, laid out as GetRollupsTree2 lays out the roll-ups
		// tree: under a header for each active segment below @numSegs (segment 0 only when the
		// entity uses companies), the root summaries of the report's tree scenario (the entity's
		// current one for no report), by name or by code.
		[SqlProcedure("p_base.GetTreeBarTrees")]
		static void GetTreeBarTrees(SqlProcedureCall call)
		{
			call["@scenario"] = 0;
			call.Execute("select @scenario=current_tree_scenario_id from entities where entity_id=@entity_id");
			if (Convert.ToInt32(call["@report_id"]) >= 0)
				call.Execute("select @scenario=tree_scenario from reports where entity_id=@entity_id and report_id=@report_id");
			const string Rest = "0 sorter,'' create_date,'' modify_date,' ' created_by,' ' modify_by,convert(smallint,1) multiplier,";
			call.ResultSets.Add(call.Query("select -1 parent,(@scenario*10)+g.segment_id child,'' code,(convert(nvarchar(1),g.segment_id) + g.label) name,1 child_is_folder,1 segment_header,'' unlock_code,'' comment," + Rest +
				"convert(smallint,0) system_def,convert(int,1) selectable from segments g inner join entities e on e.entity_id=g.entity_id where g.entity_id=@entity_id and g.active=1 and g.segment_id<@numSegs and (g.segment_id>0 or e.use_company=1) " +
				"union all select (@scenario*10)+r.segment_id parent,r.parent_id child,r.code,r.label name,0 child_is_folder,0 segment_header,'' unlock_code,isnull(r.comment,'') comment," + Rest +
				"convert(smallint,r.system_def) system_def,convert(int,1) selectable from raw_tree_summary r inner join segments g on g.entity_id=r.entity_id and g.segment_id=r.segment_id and g.active=1 inner join entities e on e.entity_id=r.entity_id " +
				"where r.entity_id=@entity_id and r.scenario_id=@scenario and r.is_root=1 and r.segment_id<@numSegs and (r.segment_id>0 or e.use_company=1) " +
				"order by segment_header desc,parent," + (Convert.ToInt32(call["@sort_by_name"]) == 1 ? "name" : "code")));
		}

		// Rebuilds the database's indexes.
		[SqlProcedure("p_base.DoReindex")]
		static void DoReindex(SqlProcedureCall call)
		{
			call.Execute("reindex");
		}
	}
}
