// Part of the SQL Server stand-in: the staging procedures of 002's Elite3EConnector, KineticAPIConnector
// and MIPAPIConnector, written from their callers (the connectors' IntegrateStep* constants) on the
// tables of the schema's section "GL links and integration". What they share with the Acumatica
// connector (prepare, segment items, calendar, currencies) is done as Integration.cs does it; their
// figures go to period_data_holding by segment codes and their transactions to
// p_rpt.gl_transaction_staging, for the same p_base.RawPost and p_base.GLTransactionPost.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// Elite 3E, one @integrate_step at a time; @json carries the rows of that step. Steps up to
		// 70 are the values of segment @integrate_step (GLNatural or the segment's own set).
		[SqlProcedure("p_rpt.gl_integration_Elite3EAPI")]
		static void GlIntegrationElite3E(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = JsonRows(call);
			switch (step)
			{
				case -99:   // prepare: as Acumatica's, and this user's Elite staging emptied
					GlIntegrationAcumatica(call);
					foreach (string table in new[] { "gl_books_staging", "gl_full_account_staging", "gl_account_class_staging", "gl_account_figure_staging", "gl_account_detail_staging" })
						call.Execute("delete p_rpt." + table + MineErp);
					break;
				case 71:    // the full accounts (GLAcct): index, segment codes one after another
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_full_account_staging(entity_id,user_id,account_index,account_code,label)", Str(r, "AcctIndex"), Str(r, "UnMaskedAlias"), Str(r, "Description"));
					break;
				case 72:    // the full account list has served the run
					call.Execute("delete p_rpt.gl_full_account_staging" + MineErp);
					break;
				case 88:    // account classes and categories
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_account_class_staging(entity_id,user_id,class,category)", Str(r, "GLAcctClass"), Str(r, "GLAcctCategoryList"));
					break;
				case 96:    // new account classes become the entity's account types
					AccountTypes(call);
					break;
				case 89:    // fiscal periods (UnitPeriod)
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date)", Int(r, "FiscalYear"), Int(r, "PeriodNumber"), Str(r, "PeriodNameLookup"), Date(r, "BegDate"), Date(r, "EndDate"));
					break;
				case 90:    // segment values into segment items
				case 92:    // calendar
				case 93:    // currencies
					GlIntegrationAcumatica(call);
					break;
				case 91:    // GL types and budgets into book codes
					Books(call);
					break;
				case 94:    // transaction detail fields: gl_transactions has fixed columns
					break;
				case 95:    // the year's figures held, its detail staged for posting
					HoldByCodes(call, EliteCodes(call), true);
					break;
				case 97:    // budget amounts of a version, with their line (account, budget)
					foreach (JObject r in rows)
					{
						JObject line = r["GLBudgetLine1"] as JObject ?? new JObject();
						for (int p = 1; p <= 12; p++)
							Insert(call, "p_rpt.gl_account_figure_staging(entity_id,user_id,kind,book,account_index,fin_year,period,amount,currency_code)",
								1, Str(line, "GLBudget"), Str(line, "GLAccount"), Convert.ToInt32(call["@year"].ToString().Trim()), p, Dec(r, "Period" + p.ToString("00")), Str(line, "Currency"));
					}
					break;
				case 98:    // the firm's period summaries (GLFirmSumm): debits less credits of each period
					foreach (JObject r in rows)
						for (int p = 1; p <= 12; p++)
							Insert(call, "p_rpt.gl_account_figure_staging(entity_id,user_id,kind,book,account_index,fin_year,period,amount,currency_code)",
								0, Str(r, "GLType"), Str(r, "GLAcct"), Int(r, "FiscalYear"), p, Dec(r, "Period" + p.ToString("00") + "DR") - Dec(r, "Period" + p.ToString("00") + "CR"), Str(r, "Currency"));
					break;
				case 99:    // GL detail lines
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_account_detail_staging(entity_id,user_id,batch,line,tran_date,account_index,book,description,debit,credit,tran_type)",
							Str(r, "GLDetailIndex"), Int(r, "LineNum"), Date(r, "TranDate"), Str(r, "GLAcct"), Str(r, "GLType"), Str(r, "Description"), Dec(r, "TranDR"), Dec(r, "TranCR"), Str(r, "LineType"));
					break;
				default:    // the values of one segment
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_segment_staging(entity_id,user_id,seg_num,source_id,code,label,account_type)",
							step, null, First(r, "GLNat", "GLValue"), First(r, "Description"), First(r, "GLAcctClass"));
					break;
			}
		}

		// Step 96: account classes not yet known get the next type ids.
		static void AccountTypes(SqlProcedureCall call)
		{
			foreach (DataRow r in call.Query("select distinct class from p_rpt.gl_account_class_staging" + MineErp + " and class<>'' order by class").Rows)
			{
				call["@label"] = r[0];
				if (call.Query("select 1 from account_types where entity_id=@garviza_entity_id and label=@label").Rows.Count == 0)
					call.Execute("insert into account_types(entity_id,type_id,label) select @garviza_entity_id,isnull(max(type_id),-1)+1,@label from account_types where entity_id=@garviza_entity_id");
			}
			call.Execute("delete p_rpt.gl_account_class_staging" + MineErp);
		}

		// Step 91: the staged books (p_rpt.gl_books_staging) become book codes, and are numbered in
		// p_rpt.gl_book_staging as the posting of transactions knows them.
		static void Books(SqlProcedureCall call)
		{
			call.Execute("insert into book_codes(entity_id,label,inactive,comment,is_default,allow_data_entry,budget_open_years) select distinct @garviza_entity_id,s.name,0,s.label,0,0,'' from p_rpt.gl_books_staging s where s.entity_id=@garviza_entity_id and s.user_id=@user_id and not exists (select 1 from book_codes b where b.entity_id=@garviza_entity_id and b.label=s.name)");
			call.Execute("delete p_rpt.gl_book_staging where entity_id=@garviza_entity_id");
			call.Execute("insert into p_rpt.gl_book_staging(entity_id,user_id,ledger_id,ledger_cd,descr) select @garviza_entity_id,@user_id,book_code_id,label,comment from book_codes where entity_id=@garviza_entity_id");
		}

		// Elite's segment codes of an account index: its full account (step 71) split by the lengths
		// of the entity's active segments from 1 on.
		static Func<string, string[]> EliteCodes(SqlProcedureCall call)
		{
			var accounts = new Dictionary<string, string>();
			foreach (DataRow r in call.Query("select account_index,account_code from p_rpt.gl_full_account_staging" + MineErp).Rows)
				accounts[r[0].ToString()] = r[1].ToString();
			var lengths = call.Query("select max_length from segments where entity_id=@garviza_entity_id and segment_id>=1 and active=1 and max_length>0 order by segment_id").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
			return index =>
			{
				string code;
				if (!accounts.TryGetValue(index, out code))
					code = index;
				var split = Enumerable.Repeat("", 11).ToArray();
				for (int n = 0, at = 0; n < lengths.Count && n + 1 <= 10 && at < code.Length; at += lengths[n], n++)
					split[n + 1] = code.Substring(at, Math.Min(lengths[n], code.Length - at)).Trim();
				if (lengths.Count == 0)
					split[1] = code;
				return split;
			};
		}

		// Step 95 of the connectors that stage figures by account (p_rpt.gl_account_figure_staging) and
		// detail lines (p_rpt.gl_account_detail_staging): the figures of the year @year go to
		// period_data_holding with the segment codes of their account; with toTransactionStaging the
		// detail lines (in the staged calendar's periods of that year) go on to p_rpt.gl_transaction_staging.
		static void HoldByCodes(SqlProcedureCall call, Func<string, string[]> codes, bool toTransactionStaging)
		{
			string year = call["@year"].ToString().Trim();
			HoldFigures(call, codes, int.Parse(year, CultureInfo.InvariantCulture));
			if (!toTransactionStaging)
				return;
			var periods = call.Query("select period_nbr,start_date,fin_date from p_rpt.gl_period_staging" + MineErp + " and fin_year=@fin_year").Rows.Cast<DataRow>().ToList();
			ToTransactionStaging(call, codes, t =>
			{
				DateTime date = Convert.ToDateTime(t["tran_date"]);
				DataRow period = periods.FirstOrDefault(p => Convert.ToDateTime(p["start_date"]).Date <= date.Date && date.Date <= Convert.ToDateTime(p["fin_date"]).Date);
				return period == null ? null : year + Convert.ToInt32(period["period_nbr"]).ToString("00");
			});
		}

		static void HoldFigures(SqlProcedureCall call, Func<string, string[]> codes, int year)
		{
			call["@fin_year"] = year;
			foreach (DataRow f in call.Query("select book,account_index,period,sum(amount) amount,max(currency_code) currency_code from p_rpt.gl_account_figure_staging" + MineErp + " and fin_year=@fin_year group by book,account_index,period").Rows)
			{
				var values = new List<object> { call["@integration_code"], f["book"], f["period"], year, Convert.ToDecimal(f["amount"]), f["currency_code"].ToString() };
				values.AddRange(codes(f["account_index"].ToString()));
				Insert(call, "period_data_holding(entity_id,user_id,integration_type,gl_book_code,period,year,amount,currency_code,gl_seg00,gl_seg01,gl_seg02,gl_seg03,gl_seg04,gl_seg05,gl_seg06,gl_seg07,gl_seg08,gl_seg09,gl_seg10)", values.ToArray());
			}
			call.Execute("delete p_rpt.gl_account_figure_staging" + MineErp + " and fin_year=@fin_year");
		}

		// The staged detail lines into p_rpt.gl_transaction_staging for p_base.GLTransactionPost (lines
		// outside finPeriod's periods are dropped): the account is an index, or a key of codes that
		// gets one (p_rpt.gl_ac_dimension_lookup seg_num -2); its codes are recorded as that posting
		// reads them (segment 1 under seg_num 1, the later ones one after another under -1).
		static void ToTransactionStaging(SqlProcedureCall call, Func<string, string[]> codes, Func<DataRow, string> finPeriod)
		{
			var books = call.Query("select ledger_cd,ledger_id from p_rpt.gl_book_staging where entity_id=@garviza_entity_id").Rows.Cast<DataRow>().ToDictionary(r => r[0].ToString(), r => r[1], StringComparer.OrdinalIgnoreCase);
			var ids = new Dictionary<string, int>();
			foreach (DataRow t in call.Query("select * from p_rpt.gl_account_detail_staging" + MineErp).Rows)
			{
				string period = finPeriod(t);
				if (period == null)
					continue;
				string index = t["account_index"].ToString();
				int id;
				if (!ids.TryGetValue(index, out id))
				{
					call["@key"] = index;
					if (!int.TryParse(index, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
					{
						call["@item"] = DBNull.Value;
						call.Execute("select @item=max(item_id) from p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num=-2 and code=@key");
						if (call["@item"] is DBNull)
						{
							call.Execute("select @item=isnull(max(item_id),1000000)+1 from p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num=-2");
							call.Execute("insert into p_rpt.gl_ac_dimension_lookup(entity_id,seg_num,item_id,code,label) values(@garviza_entity_id,-2,@item,@key,'')");
						}
						id = Convert.ToInt32(call["@item"]);
					}
					ids[index] = id;
					string[] split = codes(index);
					call["@item"] = id;
					call["@natural"] = split[1];
					call["@rest"] = string.Concat(split.Skip(2));
					call.Execute("delete p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num in (1,-1) and item_id=@item");
					call.Execute("insert into p_rpt.gl_ac_dimension_lookup(entity_id,seg_num,item_id,code,label) values(@garviza_entity_id,1,@item,@natural,'')");
					call.Execute("insert into p_rpt.gl_ac_dimension_lookup(entity_id,seg_num,item_id,code,label) values(@garviza_entity_id,-1,@item,@rest,'')");
				}
				object ledger;
				string module = t["module"] is DBNull || t["module"].ToString() == "" ? "GL" : t["module"].ToString();
				Insert(call, "p_rpt.gl_transaction_staging(entity_id,user_id,branch_id,module,batch_nbr,line_nbr,ledger_id,account_id,sub_id,ref_nbr,debit,credit,tran_type,tran_class,tran_desc,tran_date,fin_period_id)",
					null, module, t["batch"], t["line"], books.TryGetValue(t["book"].ToString(), out ledger) ? ledger : null, id, id, t["batch"],
					t["debit"], t["credit"], t["tran_type"], "", t["description"], Convert.ToDateTime(t["tran_date"]), period);
			}
			call.Execute("delete p_rpt.gl_account_detail_staging" + MineErp);
		}

		// Kinetic, one @integrate_step at a time; @json carries the rows of that step. Steps up to 70
		// are the values (COASegValues) of segment @integrate_step. Figures and detail lines carry the
		// ERP's SegValue1..10, which p_rpt.gl_segdef_map turns into the entity's segments.
		[SqlProcedure("p_rpt.gl_integration_KineticAPI")]
		static void GlIntegrationKinetic(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = JsonRows(call);
			switch (step)
			{
				case -99:   // prepare, as Elite's
				case 90:    // segment values into segment items
				case 91:    // books into book codes
				case 92:    // calendar
				case 93:    // currencies
				case 94:
				case 96:    // account categories into account types
					GlIntegrationElite3E(call);
					break;
				case 88:    // account categories
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_account_class_staging(entity_id,user_id,class,category)", Str(r, "Description"), Str(r, "Type"));
					break;
				case 89:    // fiscal periods
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date)", Int(r, "FiscalYear"), Int(r, "FiscalPeriod"), "Period " + Str(r, "FiscalPeriod"), Date(r, "StartDate"), Date(r, "EndDate"));
					break;
				case 95:    // the year's figures held; the detail lines wait for p_base.GLTransactionPost2
					HoldByCodes(call, key => key.Split('|'), false);
					break;
				case 97:    // budget details
				case 98:    // period balances
					foreach (JObject r in rows)
					{
						string p = step == 97 ? "GLBudgetDtl_" : "";
						Insert(call, "p_rpt.gl_account_figure_staging(entity_id,user_id,kind,book,account_index,fin_year,period,amount,currency_code)",
							step == 97 ? 1 : 0, Str(r, step == 97 ? p + "BudgetCodeID" : "BookID"), KineticKey(call, r, p), Int(r, p + "FiscalYear"), Int(r, p + "FiscalPeriod"),
							step == 97 ? Dec(r, p + "BudgetAmt") : Dec(r, "BalanceAmt"), "");
					}
					break;
				case 99:    // posted journal lines
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_account_detail_staging(entity_id,user_id,batch,line,tran_date,account_index,book,description,debit,credit,tran_type,module,fin_year,period)",
							Str(r, "GLJrnDtl_JournalNum"), Int(r, "GLJrnDtl_JournalLine"), Date(r, "GLJrnDtl_JEDate"), KineticKey(call, r, "GLJrnDtl_"), Str(r, "GLJrnDtl_BookID"), Str(r, "GLJrnDtl_Description"),
							Dec(r, "GLJrnDtl_DebitAmount"), Dec(r, "GLJrnDtl_CreditAmount"), Str(r, "GLJrnDtl_JournalCode"), Str(r, "GLJrnDtl_SourceModule"), Int(r, "GLJrnDtl_FiscalYear"), Int(r, "GLJrnDtl_FiscalPeriod"));
					break;
				case 9999:  // unposted journal lines: neither figures nor posted detail
					break;
				default:    // the values of one segment
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_segment_staging(entity_id,user_id,seg_num,source_id,code,label,account_type)",
							step, null, Str(r, "SegmentCode"), First(r, "SegmentName", "SegmentDesc"), First(r, "Category"));
					break;
			}
		}

		// The entity's segment codes (0 to 10, joined by '|') of a Kinetic row's SegValue1..10, through
		// the ERP segment numbers of p_rpt.gl_segdef_map.
		static string KineticKey(SqlProcedureCall call, JObject row, string prefix)
		{
			var codes = Enumerable.Repeat("", 11).ToArray();
			foreach (DataRow m in call.Query("select distinct source_seg,dest_seg from p_rpt.gl_segdef_map where entity_id=@garviza_entity_id").Rows)
			{
				int dest = Convert.ToInt32(m[1]);
				if (dest >= 0 && dest <= 10)
					codes[dest] = Str(row, prefix + "SegValue" + Convert.ToInt32(m[0]));
			}
			return string.Join("|", codes);
		}

		// Posts the user's staged detail lines (p_rpt.gl_account_detail_staging, accounts as segment
		// codes joined by '|') under the integration code and company item: with @refresh 1 they
		// replace what the code posted for the same years and periods, else the lines of the same
		// journals. @return_val: 0 posted, -2 nothing to post.
		[SqlProcedure("p_base.GLTransactionPost2")]
		static void GLTransactionPost2(SqlProcedureCall call)
		{
			PostStagedLines(call, "p_rpt.gl_account_detail_staging", (t, map) =>
			{
				var line = new List<object> { map.BookId(t["book"].ToString()), t["fin_year"], t["period"] };
				line.AddRange(map.Ids(t["account_index"].ToString().Split('|')).Cast<object>());
				line.AddRange(new object[] { t["tran_date"], t["module"], t["batch"], t["line"], t["batch"], t["tran_type"], t["description"], t["debit"], t["credit"] });
				return line.ToArray();
			});
		}

		// MIP, one @integrate_step at a time; @json carries the rows of that step: the chart's codes
		// (180), the GL types (96), posted GL and budget lines (985, 987). The lines' accounts are
		// their accountNumber (natural segment) and dimensions (code: a segment's label, valueCode);
		// budget lines get their book from their session's budget version (p_rpt.gl_MIP_budver_staging,
		// kept from run to run as the connector only asks for the sessions since its last run).
		[SqlProcedure("p_rpt.gl_integration_MIPAPI")]
		static void GlIntegrationMIP(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = JsonRows(call);
			switch (step)
			{
				case -99:   // prepare, as Elite's
				case 90:    // segment values into segment items
				case 91:    // books into book codes
				case 94:
					GlIntegrationElite3E(call);
					break;
				case 180:   // the chart's codes of each segment
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_segment_staging(entity_id,user_id,seg_num,source_id,code,label,account_type)",
							Int(r, "segmentId"), null, Str(r, "code"), First(r, "title", "description"), First(r, "glType"));
					break;
				case 96:    // GL account types
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_account_class_staging(entity_id,user_id,class,category)", First(r, "title", "description", "id"), Str(r, "id"));
					AccountTypes(call);
					break;
				case 92:    // the calendar: years of @year that the entity lacks get twelve calendar months
					foreach (string y in call["@year"].ToString().Split(',').Select(y => y.Trim()).Where(y => y.Length == 4))
					{
						call["@fin_year"] = int.Parse(y, CultureInfo.InvariantCulture);
						if (call.Query("select 1 from gl_year where entity_id=@garviza_entity_id and fiscal_year=@fin_year").Rows.Count > 0)
							continue;
						for (int p = 1; p <= 12; p++)
						{
							var begin = new DateTime((int)call["@fin_year"], p, 1);
							Insert(call, "p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date)", call["@fin_year"], p, begin.ToString("MMMM yyyy", CultureInfo.InvariantCulture), begin, begin.AddMonths(1).AddDays(-1));
						}
					}
					Calendar(call);
					break;
				case 985:   // posted GL lines
				case 987:   // posted budget lines
					MipLines(call, rows, step == 987);
					break;
				case 990:   // posted lines and
				case 991:   // end balances (GetPeriodBalances): all are summed at step 95, once the budget's lines are staged too
					break;
				case 95:    // the staged lines summed into figures, actual (kind 0) and budget (kind 1), and held; the posted lines staged for p_base.GLTransactionPost
					call.Execute("delete p_rpt.gl_account_figure_staging" + MineErp);
					call.Execute("insert into p_rpt.gl_account_figure_staging(entity_id,user_id,kind,book,account_index,fin_year,period,amount,currency_code) select entity_id,user_id,case when module='BUDGET' then 1 else 0 end,book,account_index,fin_year,period,sum(debit-credit),'' from p_rpt.gl_account_detail_staging" + MineErp + " group by entity_id,user_id,module,book,account_index,fin_year,period");
					foreach (DataRow y in call.Query("select distinct fin_year from p_rpt.gl_account_figure_staging" + MineErp).Rows)
						HoldFigures(call, key => key.Split('|'), Convert.ToInt32(y[0]));
					call.Execute("delete p_rpt.gl_account_detail_staging" + MineErp + " and module='BUDGET'");
					ToTransactionStaging(call, key => key.Split('|'), t => Convert.ToInt32(t["fin_year"]).ToString("0000") + Convert.ToInt32(t["period"]).ToString("00"));
					break;
			}
		}

		// Steps 985 and 987: each line once (by session, document and line id), with its account's
		// codes, its book and the fiscal year and period of the entity's calendar that hold its date.
		static void MipLines(SqlProcedureCall call, JArray rows, bool budget)
		{
			var labels = call.Query("select segment_id,label,natural_account from segments where entity_id=@garviza_entity_id and segment_id between 0 and 10").Rows.Cast<DataRow>().ToList();
			int natural = labels.Where(l => Convert.ToInt32(l["natural_account"]) == 1).Select(l => Convert.ToInt32(l["segment_id"])).DefaultIfEmpty(Convert.ToInt32(call["@nat_seg"])).First();
			var sessions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow b in call.Query("select session,budver from p_rpt.gl_MIP_budver_staging where entity_id=@garviza_entity_id").Rows)
				sessions[b[0].ToString()] = b[1].ToString();
			foreach (JObject r in rows)
			{
				var codes = Enumerable.Repeat("", 11).ToArray();
				codes[natural] = Str(r, "accountNumber");
				foreach (JObject d in (r["dimensions"] as JArray ?? new JArray()).OfType<JObject>())
				{
					DataRow seg = labels.FirstOrDefault(l => string.Equals(l["label"].ToString(), Str(d, "code"), StringComparison.OrdinalIgnoreCase));
					if (seg != null)
						codes[Convert.ToInt32(seg["segment_id"])] = Str(d, "valueCode");
				}
				string book = "Actual", session = Str(r, "sessionId");
				if (budget && !sessions.TryGetValue(session, out book))
					continue;
				DateTime date = Convert.ToDateTime(Date(r, r["effectiveDate"] != null ? "effectiveDate" : "postingDate"));
				call["@date"] = date;
				call["@fin_year"] = call["@period"] = DBNull.Value;
				call.Execute("select @fin_year=fiscal_year from gl_year where entity_id=@garviza_entity_id and begin_date<=@date and end_date>=@date");
				call.Execute("select @period=min(fiscal_period) from gl_calendar where entity_id=@garviza_entity_id and fiscal_year=@fin_year and end_date>=@date");
				call["@batch"] = session + "/" + Str(r, "documentNumber");
				call["@line"] = Int(r, "id");
				call["@module"] = budget ? "BUDGET" : "GL";
				if (call["@period"] is DBNull || call.Query("select 1 from p_rpt.gl_account_detail_staging" + MineErp + " and batch=@batch and line=@line and module=@module").Rows.Count > 0)
					continue;
				Insert(call, "p_rpt.gl_account_detail_staging(entity_id,user_id,batch,line,tran_date,account_index,book,description,debit,credit,tran_type,module,fin_year,period)",
					call["@batch"], call["@line"], date, string.Join("|", codes), book, Str(r, "description"), Dec(r, "debitAmount"), Dec(r, "creditAmount"), Str(r, "documentType"), call["@module"], call["@fin_year"], call["@period"]);
			}
		}
	}
}
