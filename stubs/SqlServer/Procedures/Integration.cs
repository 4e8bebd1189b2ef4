// Part of the SQL Server stand-in: the stored procedures of GL links and integration, written from
// their callers in EntitiesDataAdapter (Integrate, GetGLItems), GarvizaDataAdapter (PostData,
// PostTransactions) and 002's AcumaticaConnector, on the tables of the schema's section "GL links
// and integration": the connector hands the ERP's JSON to p_rpt.gl_integration_Acumatica step by
// step, which stages it and turns it into segment items, book codes, currencies and held figures;
// p_base.RawPost posts the held figures and p_base.GLTransactionPost the transactions.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The years of a link's integration: its Year settings (setting_type 1), or where those are
		// missing or '*', the fiscal years last staged from the ERP, else the current year.
		[SqlProcedure("p_rpt.LookupIntegrationYears")]
		static void LookupIntegrationYears(SqlProcedureCall call)
		{
			var years = new List<string>();
			foreach (DataRow r in call.Query("select string_value from gl_integration_settings where entity_id=@garviza_entity_id and gl_link_id=@link_seq and setting_type=1").Rows)
				years.AddRange(r[0].ToString().Split(',').Select(y => y.Trim()).Where(y => y.Length > 0));
			if (years.Count == 0 || years.Contains("*"))
			{
				years = call.Query("select distinct fin_year from p_rpt.gl_period_staging where entity_id=@garviza_entity_id order by fin_year").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
				if (years.Count == 0)
					years.Add(DateTime.Today.Year.ToString(CultureInfo.InvariantCulture));
			}
			call["@return_val"] = string.Join(",", years.Distinct());
		}

		// Records an ERP item of an entity (map_type 1: a segment of the link's chart) once, keeping
		// its label and numbers up to date; @iPID is its row.
		[SqlProcedure("p_rpt.D365CompanyMapper")]
		static void D365CompanyMapper(SqlProcedureCall call)
		{
			const string Match = " where entity_id=@garviza_entity_id and d365ID=@d365ID and map_type=@maptype";
			if (call.Execute("update p_rpt.gl_d365companymap set name=@label,company_id=@company_id,company_code=@company_code" + Match) == 0)
				call.Execute("insert into p_rpt.gl_d365companymap(entity_id,d365ID,name,map_type,company_id,company_code) values(@garviza_entity_id,@d365ID,@label,@maptype,@company_id,@company_code)");
			call.Execute("select @iPID=max(pID) from p_rpt.gl_d365companymap" + Match);
		}

		// This user's rows of the entity being integrated (staging tables, held figures).
		const string MineErp = " where entity_id=@garviza_entity_id and user_id=@user_id";

		// The entity gets its segment slots 0 to 10 (the connectors only update segments rows).
		static void SegmentSlots(SqlProcedureCall call)
		{
			for (int seg = 0; seg <= 10; seg++)
			{
				call["@seg"] = seg;
				call.Execute("insert into segments(entity_id,segment_id,label) select @garviza_entity_id,@seg,'Segment ' + convert(nvarchar(2),@seg) where exists (select 1 from entities where entity_id=@garviza_entity_id) and not exists (select 1 from segments where entity_id=@garviza_entity_id and segment_id=@seg)");
			}
		}

		// The Acumatica connector's staging, one @integrate_step at a time (AcumaticaConnector's
		// IntegrateStep* constants; 0 to 89 other than 87 and 88 are the segment values of
		// seg_num @integrate_step). @json carries the ERP's rows of that step.
		[SqlProcedure("p_rpt.gl_integration_Acumatica")]
		static void GlIntegrationAcumatica(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = JsonRows(call);
			switch (step)
			{
				case -99:   // prepare: empty this user's staging; the entity gets its segment slots 0 to 10
					foreach (string table in new[] { "gl_segment_staging", "gl_currency_staging", "gl_period_staging", "gl_book_staging", "gl_balance_staging", "gl_transaction_staging" })
						call.Execute("delete p_rpt." + table + MineErp);
					SegmentSlots(call);
					break;
				case 87:    // ledgers
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_book_staging(entity_id,user_id,ledger_id,ledger_cd,descr)", Int(r, "LedgerID"), Str(r, "LedgerCD"), Str(r, "Descr"));
					break;
				case 88:    // account classes: Acumatica's account types need no table of their own here
				case 94:    // transaction detail fields: gl_transactions has fixed columns
				case 96:
					break;
				case 89:    // fiscal periods
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date)", Int(r, "FinYear"), Int(r, "PeriodNbr"), Str(r, "Descr"), Date(r, "StartDate"), Date(r, "FinDate"));
					break;
				case 90:    // segment values into segment items, and the ERP ids of the values
					SegmentItems(call);
					break;
				case 91:    // ledgers into book codes
					call.Execute("insert into book_codes(entity_id,label,inactive,comment,is_default,allow_data_entry,budget_open_years) select distinct @garviza_entity_id,s.ledger_cd,0,s.descr,0,0,'' from p_rpt.gl_book_staging s where s.entity_id=@garviza_entity_id and s.user_id=@user_id and not exists (select 1 from book_codes b where b.entity_id=@garviza_entity_id and b.label=s.ledger_cd)");
					break;
				case 92:    // calendar: the staged fiscal years replace the entity's periods of those years
					Calendar(call);
					break;
				case 93:    // currencies
					call.Execute("insert into currency_definition(entity_id,code,label,currency_default,inactive) select distinct @garviza_entity_id,s.code,s.label,s.default_currency,0 from p_rpt.gl_currency_staging s where s.entity_id=@garviza_entity_id and s.user_id=@user_id and not exists (select 1 from currency_definition c where c.entity_id=@garviza_entity_id and c.code=s.code)");
					break;
				case 95:    // the year's figures into period_data_holding under the integration code
					HoldFigures(call);
					break;
				case 97:    // budgets
				case 98:    // balances (GLHistory)
					foreach (JObject r in rows)
					{
						decimal debit = Dec(r, "FinPtdDebit"), credit = Dec(r, "FinPtdCredit");
						Insert(call, "p_rpt.gl_balance_staging(entity_id,user_id,kind,ledger_id,branch_id,account_id,sub_id,fin_period_id,debit,credit,amount,currency_code)",
							step == 98 ? 0 : 1, Int(r, "LedgerID"), Int(r, "BranchID"), Int(r, "AccountID"), Int(r, "SubID"), Str(r, "FinPeriodID"),
							debit, credit, step == 98 ? debit - credit : Dec(r, "Amount"), Str(r, "CuryID"));
					}
					break;
				case 99:    // transactions
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_transaction_staging(entity_id,user_id,branch_id,module,batch_nbr,line_nbr,ledger_id,account_id,sub_id,ref_nbr,debit,credit,tran_type,tran_class,tran_desc,tran_date,fin_period_id)",
							Int(r, "BranchID"), Str(r, "Module"), Str(r, "BatchNbr"), Int(r, "LineNbr"), Int(r, "LedgerID"), Int(r, "AccountID"), Int(r, "SubID"), Str(r, "RefNbr"),
							Dec(r, "DebitAmt"), Dec(r, "CreditAmt"), Str(r, "TranType"), Str(r, "TranClass"), Str(r, "TranDesc"), Date(r, "TranDate"), Str(r, "FinPeriodID"));
					break;
				default:    // the values of one segment (branches, accounts, whole subaccounts, subaccount segments)
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_segment_staging(entity_id,user_id,seg_num,source_id,code,label,account_type)",
							step, First(r, "BranchID", "AccountID", "SubID"), First(r, "BranchCD", "AccountCD", "SubCD", "Value", "No", "code"),
							First(r, "AcctName", "Description", "Descr", "Name", "displayName"), First(r, "Type", "Account_Type"));
					break;
			}
		}

		// Step 90: new codes become items of segment00 (branch), segment01 (account) and segment02 on
		// (subaccount segments); with @seglabels 1 the labels of known items follow the ERP.
		static void SegmentItems(SqlProcedureCall call)
		{
			foreach (DataRow s in call.Query("select distinct seg_num from p_rpt.gl_segment_staging where entity_id=@garviza_entity_id and user_id=@user_id").Rows)
			{
				int seg = Convert.ToInt32(s[0]);
				call["@seg"] = seg;
				call.Execute("delete p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num=@seg");
				call.Execute("insert into p_rpt.gl_ac_dimension_lookup(entity_id,seg_num,item_id,code,label) select entity_id,seg_num,source_id,code,label from p_rpt.gl_segment_staging where entity_id=@garviza_entity_id and user_id=@user_id and seg_num=@seg and source_id is not null");
				if (seg < 0 || seg > 10)
					continue;
				string table = "segment" + seg.ToString("00");
				call.Execute("insert into " + table + "(entity_id,code,label,alt_label,item_type,inactive,is_summary,acct_bal_type) select distinct @garviza_entity_id,s.code,s.label,substring(s.label,1,24),0,0,0,1 from p_rpt.gl_segment_staging s where s.entity_id=@garviza_entity_id and s.user_id=@user_id and s.seg_num=@seg and s.code<>'' and not exists (select 1 from " + table + " i where i.entity_id=@garviza_entity_id and i.code=s.code)");
				if (Convert.ToInt32(call["@seglabels"]) == 1)
					call.Execute("update " + table + " set label=(select max(s.label) from p_rpt.gl_segment_staging s where s.entity_id=@garviza_entity_id and s.user_id=@user_id and s.seg_num=@seg and s.code=" + table + ".code) where entity_id=@garviza_entity_id and code in (select code from p_rpt.gl_segment_staging where entity_id=@garviza_entity_id and user_id=@user_id and seg_num=@seg)");
			}
		}

		// Step 92: gl_calendar gets the staged periods of each year, gl_year the year's dates and
		// number of periods (its default period stays).
		static void Calendar(SqlProcedureCall call)
		{
			foreach (DataRow y in call.Query("select distinct fin_year from p_rpt.gl_period_staging where entity_id=@garviza_entity_id and user_id=@user_id").Rows)
			{
				call["@fin_year"] = y[0];
				call.Execute("delete gl_calendar where entity_id=@garviza_entity_id and fiscal_year=@fin_year");
				call.Execute("insert into gl_calendar(entity_id,fiscal_period,fiscal_year,description,end_date,period_end_date) select distinct @garviza_entity_id,period_nbr,fin_year,descr,fin_date,convert(int,fin_date) from p_rpt.gl_period_staging where entity_id=@garviza_entity_id and user_id=@user_id and fin_year=@fin_year");
				call["@begin"] = call["@end"] = call["@periods"] = DBNull.Value;
				call.Execute("select @begin=min(start_date),@end=max(fin_date),@periods=count(distinct period_nbr) from p_rpt.gl_period_staging where entity_id=@garviza_entity_id and user_id=@user_id and fin_year=@fin_year");
				if (call.Execute("update gl_year set begin_date=@begin,end_date=@end,num_periods=@periods,period_begin_date=convert(int,@begin),period_end_date=convert(int,@end) where entity_id=@garviza_entity_id and fiscal_year=@fin_year") == 0)
					call.Execute("insert into gl_year(entity_id,fiscal_year,begin_date,end_date,num_periods,current_period,period_begin_date,period_end_date) values(@garviza_entity_id,@fin_year,@begin,@end,@periods,0,convert(int,@begin),convert(int,@end))");
			}
		}

		// Step 95: the year's transactions (summed), balances and budgets, as held figures with the
		// codes and ids of their book and segment items.
		static void HoldFigures(SqlProcedureCall call)
		{
			string year = call["@year"].ToString().Trim();
			call["@year_like"] = year + "%";
			var figures = call.Query(
				"select ledger_id,branch_id,account_id,sub_id,fin_period_id,sum(debit-credit) amount,'' currency_code from p_rpt.gl_transaction_staging where entity_id=@garviza_entity_id and user_id=@user_id and fin_period_id like @year_like group by ledger_id,branch_id,account_id,sub_id,fin_period_id " +
				"union all select ledger_id,branch_id,account_id,sub_id,fin_period_id,amount,isnull(currency_code,'') from p_rpt.gl_balance_staging where entity_id=@garviza_entity_id and user_id=@user_id and fin_period_id like @year_like");
			var map = new ErpCodes(call);
			foreach (DataRow f in figures.Rows)
			{
				string period = f["fin_period_id"].ToString();
				string[] codes = map.Codes(f);
				int[] ids = map.Ids(codes);
				string book = map.Book(f["ledger_id"]);
				var values = new List<object> { call["@integration_code"], book, int.Parse(period.Substring(4)), int.Parse(period.Substring(0, 4)), Convert.ToDecimal(f["amount"]), f["currency_code"].ToString() };
				values.AddRange(codes);
				values.Add(map.BookId(book));
				values.AddRange(ids.Cast<object>());
				Insert(call, "period_data_holding(entity_id,user_id,integration_type,gl_book_code,period,year,amount,currency_code,gl_seg00,gl_seg01,gl_seg02,gl_seg03,gl_seg04,gl_seg05,gl_seg06,gl_seg07,gl_seg08,gl_seg09,gl_seg10,prospero_book_code_id,prospero_seg00_id,prospero_seg01_id,prospero_seg02_id,prospero_seg03_id,prospero_seg04_id,prospero_seg05_id,prospero_seg06_id,prospero_seg07_id,prospero_seg08_id,prospero_seg09_id,prospero_seg10_id)", values.ToArray());
			}
			call.Execute("delete p_rpt.gl_balance_staging where entity_id=@garviza_entity_id and user_id=@user_id and fin_period_id like @year_like");
		}

		// Posts the user's held figures of an integration code as a batch: @clear_posted 1 first
		// removes what that code posted before for the same books, years and periods; @reverse_sign 1
		// posts the amounts with the opposite sign. Codes without ids are looked up among the
		// entity's items. A file import's rows (~IMP_FILE~) are kept in import_batch_data too, and
		// those naming codes that the entity lacks are not posted (Imports.cs). @return_val: 0
		// posted, -2 nothing to post.
		[SqlProcedure("p_base.RawPost")]
		static void RawPost(SqlProcedureCall call)
		{
			const string Held = " from period_data_holding where entity_id=@entity_id and user_id=@user_id and integration_type=@integration_id";
			DataTable held = call.Query("select *" + Held);
			if (held.Rows.Count == 0)
			{
				call["@return_val"] = -2;
				return;
			}
			var map = new ErpCodes(call, "@entity_id");
			if (call["@integration_id"].ToString() == FileImportType)
				RecordImportBatch(call, held, map.Ids, map.BookId);
			int sign = Convert.ToInt32(call["@reverse_sign"]) == 1 ? -1 : 1;
			var rows = new List<object[]>();
			foreach (DataRow h in held.Rows)
			{
				var codes = Enumerable.Range(0, 11).Select(n => h["gl_seg" + n.ToString("00")].ToString()).ToArray();
				int[] ids = map.Ids(codes);
				for (int n = 0; n <= 10; n++)
					if (!(h["prospero_seg" + n.ToString("00") + "_id"] is DBNull))
						ids[n] = Convert.ToInt32(h["prospero_seg" + n.ToString("00") + "_id"]);
				object book = h["prospero_book_code_id"] is DBNull ? map.BookId(h["gl_book_code"].ToString()) : Convert.ToInt32(h["prospero_book_code_id"]);
				var values = new List<object> { book, h["year"], h["period"] };
				values.AddRange(ids.Cast<object>());
				values.AddRange(new object[] { sign * Convert.ToDecimal(h["amount"]), h["currency_code"], call["@integration_id"], call["@batch_name"], call["@user_id"] });
				rows.Add(values.ToArray());
			}
			if (Convert.ToInt32(call["@clear_posted"]) == 1)
				foreach (object[] r in rows.Select(r => new[] { r[0], r[1], r[2] }).Distinct(new SameValues()))
				{
					call["@book"] = r[0];
					call["@post_year"] = r[1];
					call["@post_period"] = r[2];
					call.Execute("delete period_data where entity_id=@entity_id and integration_type=@integration_id and book_code_id=@book and year=@post_year and period=@post_period");
				}
			foreach (object[] r in rows)
				Insert(call, "period_data(entity_id,book_code_id,year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id,amount,currency_code,integration_type,batch_name,user_id)", "@entity_id", r);
			call.Execute("delete" + Held);
			call["@return_val"] = 0;
		}

		// Posts the user's staged transactions under the integration code and company item: with
		// @refresh 1 they replace what the code posted for the same years and periods, else the
		// lines of the same batches. @return_val: 0 posted, -2 nothing to post.
		[SqlProcedure("p_base.GLTransactionPost")]
		static void GLTransactionPost(SqlProcedureCall call)
		{
			PostStagedLines(call, "p_rpt.gl_transaction_staging", (t, map) =>
			{
				string period = t["fin_period_id"].ToString();
				var line = new List<object> { map.BookId(map.Book(t["ledger_id"])), int.Parse(period.Substring(0, 4)), int.Parse(period.Substring(4)) };
				line.AddRange(map.Ids(map.Codes(t)).Cast<object>());
				line.AddRange(new object[] { t["tran_date"], t["module"], t["batch_nbr"], t["line_nbr"], t["ref_nbr"], t["tran_type"], t["tran_desc"], t["debit"], t["credit"] });
				return line.ToArray();
			});
		}

		// Posts the user's rows of a staging table as detail lines (gl_transactions) under the
		// integration code and company item; line gives a row's values in gl_transactions' order
		// from book_code_id to credit (book, year, period, 11 items, posting date, module, batch,
		// line, reference, type, description, debit, credit). With @refresh 1 they replace what the
		// code posted for the same years and periods, else the lines of the same module and batch.
		// @return_val: 0 posted, -2 nothing to post.
		static void PostStagedLines(SqlProcedureCall call, string staging, Func<DataRow, ErpCodes, object[]> line)
		{
			string staged = " from " + staging + " where entity_id=@entity_id and user_id=@user_id";
			DataTable rows = call.Query("select *" + staged);
			if (rows.Rows.Count == 0)
			{
				call["@return_val"] = -2;
				return;
			}
			var map = new ErpCodes(call, "@entity_id");
			bool refresh = Convert.ToInt32(call["@refresh"]) == 1;
			var cleared = new HashSet<string>();
			foreach (DataRow t in rows.Rows)
			{
				object[] v = line(t, map);
				call["@post_year"] = v[1];
				call["@post_period"] = v[2];
				call["@module"] = v[15];
				call["@batch"] = v[16];
				if (cleared.Add(refresh ? v[1] + "|" + v[2] : v[15] + "|" + v[16]))
					call.Execute("delete gl_transactions where entity_id=@entity_id and integration_id=@integration_id and " + (refresh ? "year=@post_year and period=@post_period" : "module=@module and batch_nbr=@batch"));
				decimal debit = Convert.ToDecimal(v[21]), credit = Convert.ToDecimal(v[22]);
				var values = new List<object> { call["@integration_id"], call["@company_item"] };
				values.AddRange(v.Take(21));
				values.AddRange(new object[] { debit, credit, debit - credit, call["@user_id"] });
				Insert(call, "gl_transactions(entity_id,integration_id,company_item,book_code_id,year,period,seg00_id,seg01_id,seg02_id,seg03_id,seg04_id,seg05_id,seg06_id,seg07_id,seg08_id,seg09_id,seg10_id,posting_date,module,batch_nbr,line_nbr,ref_nbr,tran_type,description,debit,credit,amount,user_id)", "@entity_id", values.ToArray());
			}
			call.Execute("delete" + staged);
			call["@return_val"] = 0;
		}

		// The entity's codes of the ERP's ids (p_rpt.gl_ac_dimension_lookup: branch -> segment00,
		// account -> segment01, a whole subaccount split by the lengths of segments 2 on), its item
		// ids of codes, and its book codes of ledgers.
		sealed class ErpCodes
		{
			private readonly SqlProcedureCall call;
			private readonly string entity;
			private readonly Dictionary<string, string> names = new Dictionary<string, string>();
			private readonly List<int> lengths = new List<int>();

			public ErpCodes(SqlProcedureCall call, string entity = "@garviza_entity_id")
			{
				this.call = call;
				this.entity = entity;
				foreach (DataRow r in call.Query("select seg_num,item_id,code from p_rpt.gl_ac_dimension_lookup where entity_id=" + entity).Rows)
					names[r[0] + "|" + r[1]] = r[2].ToString();
				foreach (DataRow r in call.Query("select ledger_id,ledger_cd from p_rpt.gl_book_staging where entity_id=" + entity).Rows)
					names["book|" + r[0]] = r[1].ToString();
				foreach (DataRow r in call.Query("select max_length from segments where entity_id=" + entity + " and segment_id>=2 and active=1 and max_length>0 order by segment_id").Rows)
					lengths.Add(Convert.ToInt32(r[0]));
			}

			private string Name(string key)
			{
				string name;
				return names.TryGetValue(key, out name) ? name : "";
			}

			public string Book(object ledger)
			{
				return Name("book|" + ledger);
			}

			public string[] Codes(DataRow row)
			{
				var codes = new string[11];
				for (int n = 0; n < 11; n++)
					codes[n] = "";
				codes[0] = Name("0|" + row["branch_id"]);
				codes[1] = Name("1|" + row["account_id"]);
				string sub = Name("-1|" + row["sub_id"]).Replace("-", "");
				if (lengths.Count == 0)
					codes[2] = sub;
				for (int n = 0, at = 0; n < lengths.Count && n + 2 <= 10 && at < sub.Length; at += lengths[n], n++)
					codes[n + 2] = sub.Substring(at, Math.Min(lengths[n], sub.Length - at));
				// A subaccount recorded segment by segment (seg_num 2 to 10) needs no split.
				for (int n = 2; n <= 10; n++)
					if (names.ContainsKey(n + "|" + row["sub_id"]))
						codes[n] = Name(n + "|" + row["sub_id"]);
				return codes;
			}

			public int[] Ids(string[] codes)
			{
				var ids = new int[11];
				for (int n = 0; n < 11; n++)
				{
					ids[n] = -1;
					if (codes[n].Length == 0)
						continue;
					call["@code"] = codes[n];
					call["@item"] = -1;
					call.Execute("select @item=item_id from segment" + n.ToString("00") + " where entity_id=" + entity + " and code=@code");
					ids[n] = Convert.ToInt32(call["@item"]);
				}
				return ids;
			}

			public int BookId(string book)
			{
				call["@code"] = book;
				call["@item"] = -1;
				call.Execute("select @item=book_code_id from book_codes where entity_id=" + entity + " and label=@code");
				return Convert.ToInt32(call["@item"]);
			}
		}

		sealed class SameValues : IEqualityComparer<object[]>
		{
			public bool Equals(object[] a, object[] b) { return a.Select(Convert.ToString).SequenceEqual(b.Select(Convert.ToString)); }
			public int GetHashCode(object[] a) { return string.Join("|", a.Select(Convert.ToString)).GetHashCode(); }
		}

		// insert into <table(columns)>: the entity and user of the staging procedure, then the values.
		static void Insert(SqlProcedureCall call, string into, params object[] values)
		{
			Insert(call, into, "@garviza_entity_id,@user_id", values);
		}

		static void Insert(SqlProcedureCall call, string into, string first, object[] values)
		{
			var names = new List<string>();
			for (int i = 0; i < values.Length; i++)
			{
				call["@v" + i] = values[i] ?? DBNull.Value;
				names.Add("@v" + i);
			}
			call.Execute("insert into " + into + " values(" + first + "," + string.Join(",", names) + ")");
		}

		static object First(JObject row, params string[] fields)
		{
			foreach (string f in fields)
				if (row[f] != null && row[f].Type != JTokenType.Null)
					return row[f].ToString().Trim();
			return null;
		}

		static string Str(JObject row, string field) { return (string)First(row, field) ?? ""; }
		static object Int(JObject row, string field) { object v = First(row, field); return v == null ? null : (object)int.Parse((string)v, CultureInfo.InvariantCulture); }
		static decimal Dec(JObject row, string field) { object v = First(row, field); return v == null ? 0m : decimal.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture); }
		static object Date(JObject row, string field) { return row[field] == null || row[field].Type == JTokenType.Null ? null : (object)row[field].ToObject<DateTime>(); }
	}
}
