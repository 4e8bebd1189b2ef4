// Part of the SQL Server stand-in: the staging procedures of 002's Colleague, Colleague Ethos and
// Epicor 7 (Lannetor) connectors, written from the connectors' calls. Each connector hands the ERP's
// rows to its procedure step by step as JSON (@integrate_step, @json); the procedure turns them
// into segment items, book codes, the calendar, held figures (period_data_holding, which
// p_base.RawPost posts) and staged transactions (p_rpt.gl_transaction_staging, which
// p_base.GLTransactionPost posts), like p_rpt.gl_integration_Acumatica (Integration.cs, whose
// helpers these share).
//
// Accounts arrive as whole account strings ("10-100000-51000-01") or as segment codes; segment n of
// the ERP is the entity's segment n (segment01 on). A staged transaction names its book, account and
// remaining segments by ids, as GLTransactionPost reads them: ledger_id the book code's id,
// account_id the segment01 item, sub_id a p_rpt.gl_ac_dimension_lookup row (seg_num -1) of the codes
// of segments 2 on joined, which GLTransactionPost splits again by the segments' lengths (so each
// code is read back when it has its segment's full length, as the ERPs' account strings do).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// Colleague (ColleagueAPIConnector): -99 prepare; 88 account types; 1 to 4 the values of the
		// segments Fund, Department, Object, Special; 90 segment items; 91 books; 80 fiscal years
		// (with the calendar); 94 nothing to do; 990 transactions; 991 period balances; 992
		// beginning balances (period 0); 993 budgets. The connector posts after each year itself.
		[SqlProcedure("p_rpt.gl_integration_ECLGAPI")]
		static void GlIntegrationColleague(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = JsonRows(call);
			switch (step)
			{
				case -99:
					ErpPrepare(call);
					break;
				case 88:
					AccountTypes(call, rows, "acctType", "description");
					break;
				case 90:
					SegmentItems(call);
					break;
				case 91:
					ErpBooks(call);
					break;
				case 80:    // fiscal years: each year's months from its start date (1 January when none)
					foreach (JObject r in rows)
					{
						int year = Convert.ToInt32(Int(r, "fiscalYear"));
						DateTime start = Date(r, "startDate") as DateTime? ?? new DateTime(year, 1, 1);
						int periods = Int(r, "periods") == null ? 12 : Convert.ToInt32(Int(r, "periods"));
						for (int p = 1; p <= periods; p++)
							Insert(call, "p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date)", year, p, start.AddMonths(p - 1).ToString("MMMM yyyy", CultureInfo.InvariantCulture), start.AddMonths(p - 1), start.AddMonths(p).AddDays(-1));
					}
					Calendar(call);
					break;
				case 990:
					foreach (JObject r in rows)
						ErpTransaction(call, "ACTUAL", Convert.ToInt32(Int(r, "year")), Convert.ToInt32(Int(r, "period")), AccountCodes(Str(r, "glNumber")), Date(r, "date"),
							Str(r, "source"), Str(r, "batch"), Int(r, "line"), Str(r, "reference"), Str(r, "description"), Dec(r, "debit"), Dec(r, "credit"));
					break;
				case 991:
					foreach (JObject r in rows)
						ErpHold(call, "ACTUAL", Convert.ToInt32(Int(r, "year")), Convert.ToInt32(Int(r, "period")), AccountCodes(Str(r, "glNumber")), Dec(r, "debit") - Dec(r, "credit"), "");
					break;
				case 992:
					foreach (JObject r in rows)
						ErpHold(call, "ACTUAL", Convert.ToInt32(Int(r, "fiscalYear")), 0, AccountCodes(Str(r, "glNumber")), Dec(r, "amount"), "");
					break;
				case 993:
					foreach (JObject r in rows)
						ErpHold(call, Str(r, "budget").Length > 0 ? Str(r, "budget") : "BUDGET.ORIGINAL", Convert.ToInt32(Int(r, "fiscalYear")), Convert.ToInt32(Int(r, "period")), AccountCodes(Str(r, "glNumber")), Dec(r, "amount"), "");
					break;
				default:    // the values of segment @integrate_step
					if (step >= 1 && step <= 10)
						foreach (JObject r in rows)
							Insert(call, "p_rpt.gl_segment_staging(entity_id,user_id,seg_num,source_id,code,label,account_type)", step, null, Str(r, "code"), Str(r, "description"), First(r, "acctType"));
					break;
			}
		}

		// Colleague Ethos (ColleagueEthosAPIConnector): -99 prepare (and the fiscal years); 96
		// account types; 80 the accounting string's subcomponents; 81 their values, which go to the
		// segment whose label is the subcomponent's title; 90 segment items; 91 books; 86 fiscal
		// years (with their ids); 89 fiscal periods (a page at a time); 92 calendar; 94 and 82
		// nothing to do; 985 ledger activities (a page at a time, from several connections at
		// once); 990 the year's activities staged as transactions; 95 and as held figures.
		[SqlProcedure("p_rpt.gl_integration_VelvavanEthos")]
		static void GlIntegrationColleagueEthos(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = JsonRows(call);
			switch (step)
			{
				case -99:
					ErpPrepare(call);
					call.Execute("delete p_rpt.gl_year_staging where entity_id=@garviza_entity_id and user_id=@user_id");
					call.Execute("delete transaction_data_holding where entity_id=@garviza_entity_id and user_id=@user_id and integration_type=@integration_code");
					break;
				case 96:
					AccountTypes(call, rows, "acctType", "description");
					break;
				case 80:    // subcomponents: kept as seg_num -2 rows (code: id, label: title) for step 81
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_segment_staging(entity_id,user_id,seg_num,source_id,code,label,account_type)", -2, null, Str(r, "id"), Str(r, "title"), null);
					break;
				case 81:
					foreach (JObject r in rows)
					{
						call["@code"] = r["subComponent"] is JObject ? (string)r["subComponent"]["id"] : "";
						call["@seg"] = DBNull.Value;
						call.Execute("select @seg=g.segment_id from p_rpt.gl_segment_staging c inner join segments g on g.entity_id=c.entity_id and upper(g.label)=upper(c.label) where c.entity_id=@garviza_entity_id and c.user_id=@user_id and c.seg_num=-2 and c.code=@code and g.segment_id between 1 and 10");
						if (!(call["@seg"] is DBNull))
							Insert(call, "p_rpt.gl_segment_staging(entity_id,user_id,seg_num,source_id,code,label,account_type)", call["@seg"], null, Str(r, "code"), Str(r, "title"), null);
					}
					break;
				case 90:
					SegmentItems(call);
					break;
				case 91:
					ErpBooks(call);
					break;
				case 86:
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_year_staging(entity_id,user_id,fiscal_year,uid,title,start_on,end_on)", ((DateTime)Date(r, "endOn")).Year, Str(r, "id"), Str(r, "title"), Date(r, "startOn"), Date(r, "endOn"));
					break;
				case 89:
					foreach (JObject r in rows)
					{
						call["@code"] = r["fiscalYear"] is JObject ? (string)r["fiscalYear"]["id"] : "";
						call["@item"] = DBNull.Value;
						call.Execute("select @item=fiscal_year from p_rpt.gl_year_staging where entity_id=@garviza_entity_id and user_id=@user_id and uid=@code");
						if (!(call["@item"] is DBNull))
							Insert(call, "p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date)", call["@item"], Int(r, "period"), Str(r, "title"), Date(r, "startOn"), Date(r, "endOn"));
					}
					break;
				case 92:
					Calendar(call);
					break;
				case 985:   // the fiscal period is the staged period that holds the transaction date
					foreach (JObject r in rows)
					{
						JToken amount = r["amount"] ?? new JObject();
						decimal value = amount["value"] == null ? 0m : (decimal)amount["value"];
						bool credit = string.Equals(Str(r, "type"), "credit", StringComparison.OrdinalIgnoreCase);
						ErpLine(call, "P", Date(r, "transactionDate"), Str(r, "accountingString"), (string)amount["currency"] ?? "", credit ? 0m : value, credit ? value : 0m, "GL", Str(r, "documentId"), null, Str(r, "documentId"), Str(r, "description"));
					}
					break;
				case 990:
					ErpLinesToTransactions(call, "ACTUAL");
					break;
				case 95:
					ErpLinesToFigures(call, "ACTUAL");
					break;
			}
		}

		// A transaction line of the ERP in transaction_data_holding (its segment codes, amount, the
		// fiscal period of the entity's calendar that holds its date, and in unique_id its module,
		// batch, line and reference joined by '|'); a line outside the calendar is left out.
		static void ErpLine(SqlProcedureCall call, string status, object date, string account, string currency, decimal debit, decimal credit, string module, string batch, object line, string reference, string description)
		{
			if (date == null || !ErpPeriod(call, (DateTime)date))
				return;
			var values = new List<object>(AccountCodes(account));
			values.AddRange(new object[] { call["@fin_period"], call["@fin_year"], debit - credit, debit - credit, description, date, currency, call["@integration_code"], status, string.Join("|", module, batch, line, reference) });
			Insert(call, "transaction_data_holding(entity_id,user_id,gl_seg00,gl_seg01,gl_seg02,gl_seg03,gl_seg04,gl_seg05,gl_seg06,gl_seg07,gl_seg08,gl_seg09,gl_seg10,period,year,amount,native_amount,description,date_applied,currency_code,integration_type,status,unique_id)", values.ToArray());
		}

		// @fin_year and @fin_period: the period of the entity's calendar that holds a date.
		static bool ErpPeriod(SqlProcedureCall call, DateTime date)
		{
			call["@date"] = date.Date;
			call["@fin_year"] = call["@fin_period"] = DBNull.Value;
			call.Execute("select @fin_year=fiscal_year,@fin_period=fiscal_period from gl_calendar where entity_id=@garviza_entity_id and end_date=(select min(end_date) from gl_calendar where entity_id=@garviza_entity_id and end_date>=@date)");
			return !(call["@fin_year"] is DBNull);
		}

		// The held lines' posted ones (status P) staged as transactions of a book.
		static void ErpLinesToTransactions(SqlProcedureCall call, string book)
		{
			foreach (DataRow t in call.Query("select * from transaction_data_holding where entity_id=@garviza_entity_id and user_id=@user_id and integration_type=@integration_code and status='P'").Rows)
			{
				string[] codes = Enumerable.Range(0, 11).Select(n => t["gl_seg" + n.ToString("00")].ToString()).ToArray();
				string[] source = (t["unique_id"].ToString() + "|||").Split('|');
				decimal amount = Convert.ToDecimal(t["amount"]);
				ErpTransaction(call, book, Convert.ToInt32(t["year"]), Convert.ToInt32(t["period"]), codes, t["date_applied"] is DBNull ? null : t["date_applied"],
					source[0], source[1], source[2].Length == 0 ? null : (object)int.Parse(source[2]), source[3], t["description"].ToString(), amount > 0 ? amount : 0m, amount < 0 ? -amount : 0m);
			}
		}

		// The held posted lines summed by fiscal year, period and segment codes into held figures of a
		// book; the lines are done with (but those that the condition done leaves out).
		static void ErpLinesToFigures(SqlProcedureCall call, string book, string done = "")
		{
			const string Held = " from transaction_data_holding where entity_id=@garviza_entity_id and user_id=@user_id and integration_type=@integration_code";
			const string Codes = "gl_seg00,gl_seg01,gl_seg02,gl_seg03,gl_seg04,gl_seg05,gl_seg06,gl_seg07,gl_seg08,gl_seg09,gl_seg10";
			foreach (DataRow f in call.Query("select year,period,currency_code," + Codes + ",sum(amount) amount" + Held + " and status='P' group by year,period,currency_code," + Codes).Rows)
				ErpHold(call, book, Convert.ToInt32(f["year"]), Convert.ToInt32(f["period"]), Enumerable.Range(0, 11).Select(n => f["gl_seg" + n.ToString("00")].ToString()).ToArray(), Convert.ToDecimal(f["amount"]), f["currency_code"].ToString());
			call.Execute("delete" + Held + done);
		}

		// Epicor 7 (LannetorEpicor7Connector, from the link whose proc_name names Lannetor), once a
		// year: -99 prepare; 88 account types; 1 on the values of each segment; 90 segment items;
		// 86 the full accounts and 96, 94 nothing to do; 89 the periods, numbered from each year's
		// first period (period_type 1001; a year is named after the calendar year it ends in); 92
		// calendar; 87 books and 91 book codes; 93 currencies; 99 posted (P) and unposted (U)
		// journal lines (each replacing the line held under its key); 98 beginning balances (period 0
		// of the year that starts the next day); 85 period balances; 97 budgets; 95 the posted lines
		// as held figures and staged transactions, kept for the next incremental run, which adds the
		// lines entered since and takes its period balances' periods from them.
		// Dates are the ERP's day numbers (day 693596 is 1 January 1900).
		[SqlProcedure("p_rpt.gl_integration_GBEpicorAPI")]
		static void GlIntegrationEpicor7(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = JsonRows(call);
			switch (step)
			{
				case -99:   // an incremental run (@refresh 0) keeps the posted lines held by earlier runs, whoever ran them
					ErpPrepare(call);
					call.Execute("delete transaction_data_holding where entity_id=@garviza_entity_id and integration_type=@integration_code and (@refresh=1 or status<>'P')");
					call.Execute("update transaction_data_holding set user_id=@user_id where entity_id=@garviza_entity_id and integration_type=@integration_code");
					break;
				case 88:
					AccountTypes(call, rows, "prosp_type_code", "type_description");
					break;
				case 90:
					SegmentItems(call);
					break;
				case 89:
					int year = 0, period = 0;
					foreach (JObject r in rows.OfType<JObject>().OrderBy(r => (DateTime)Date(r, "period_start_date")))
					{
						DateTime start = (DateTime)Date(r, "period_start_date");
						if (Str(r, "period_type") == "1001")
						{
							year = start.Month != 1 ? start.Year + 1 : start.Year;
							period = 0;
						}
						period++;
						if (year > 0)
							Insert(call, "p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date)", year, period, Str(r, "period_description"), start, Date(r, "period_end_date"));
					}
					break;
				case 92:
					Calendar(call);
					break;
				case 87:
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_books_staging(entity_id,name,label,user_id)", "@garviza_entity_id", new object[] { Str(r, "item"), Str(r, "info"), call["@user_id"] });
					break;
				case 91:
					ErpBooks(call);
					break;
				case 93:
					call.Execute("insert into currency_definition(entity_id,code,label,currency_default,inactive) select distinct @garviza_entity_id,s.code,s.label,s.default_currency,0 from p_rpt.gl_currency_staging s where s.entity_id=@garviza_entity_id and s.user_id=@user_id and not exists (select 1 from currency_definition c where c.entity_id=@garviza_entity_id and c.code=s.code)");
					break;
				case 99:
					foreach (JObject r in rows)
					{
						decimal balance = Dec(r, "balance");
						call["@code"] = string.Join("|", Str(r, "tjtype"), Str(r, "tsdoc"), Int(r, "tseq"), Str(r, "tdoc"));
						call.Execute("delete transaction_data_holding where entity_id=@garviza_entity_id and user_id=@user_id and integration_type=@integration_code and unique_id=@code");
						ErpLine(call, Str(r, "status"), EpicorDate(r, "date_applied"), EpicorAccount(r), Str(r, "nat_cur_code"), balance > 0 ? balance : 0m, balance < 0 ? -balance : 0m,
							Str(r, "tjtype"), Str(r, "tsdoc"), Int(r, "tseq"), Str(r, "tdoc"), Str(r, "tdesc"));
					}
					break;
				case 98:
					foreach (JObject r in rows)
						if (ErpPeriod(call, ((DateTime)EpicorDate(r, "date_applied")).AddDays(1)))
							ErpHold(call, "Actuals", Convert.ToInt32(call["@fin_year"]), 0, AccountCodes(EpicorAccount(r)), Dec(r, "balance"), Str(r, "nat_cur_code"));
					break;
				case 85:
				case 97:
					foreach (JObject r in rows)
						if (ErpPeriod(call, (DateTime)EpicorDate(r, "date_applied")))
							ErpHold(call, step == 85 ? "Actuals" : Str(r, "book"), Convert.ToInt32(call["@fin_year"]), Convert.ToInt32(call["@fin_period"]), AccountCodes(EpicorAccount(r)), Dec(r, "balance"), Str(r, "nat_cur_code"));
					break;
				case 95:
					ErpLinesToTransactions(call, "Actuals");
					ErpLinesToFigures(call, "Actuals", " and status<>'P'");
					break;
				default:    // the values of segment @integrate_step
					if (step >= 1 && step <= 10)
						foreach (JObject r in rows)
							Insert(call, "p_rpt.gl_segment_staging(entity_id,user_id,seg_num,source_id,code,label,account_type)", step, null, Str(r, "code"), Str(r, "description"), Str(r, "account_type"));
					break;
			}
		}

		static object EpicorDate(JObject row, string field)
		{
			object day = Int(row, field);
			return day == null ? null : (object)new DateTime(1900, 1, 1).AddDays(Convert.ToInt32(day) - 693596);
		}

		// The account string of a row's seg1 to seg10.
		static string EpicorAccount(JObject row)
		{
			return string.Join("-", Enumerable.Range(1, 10).Select(n => Str(row, "seg" + n)));
		}

		// @json's rows: a JSON array, else none (an error body or an empty export).
		static JArray JsonRows(SqlProcedureCall call)
		{
			string json = call["@json"] is string ? ((string)call["@json"]).Trim() : "";
			return json.StartsWith("[") ? JArray.Parse(json) : new JArray();
		}

		// Prepare: empty this user's staging and held figures of the integration code; the entity gets
		// its segment slots 0 to 10.
		static void ErpPrepare(SqlProcedureCall call)
		{
			foreach (string table in new[] { "gl_segment_staging", "gl_currency_staging", "gl_period_staging", "gl_books_staging", "gl_transaction_staging" })
				call.Execute("delete p_rpt." + table + MineErp);
			call.Execute("delete period_data_holding" + MineErp + " and integration_type=@integration_code");
			SegmentSlots(call);
		}

		// The ERP's account types become the entity's account types (type id and label).
		static void AccountTypes(SqlProcedureCall call, JArray rows, string id, string label)
		{
			foreach (JObject r in rows)
			{
				call["@type_id"] = Int(r, id);
				call["@label"] = Str(r, label);
				if (call.Execute("update account_types set label=@label where entity_id=@garviza_entity_id and type_id=@type_id") == 0)
					call.Execute("insert into account_types(entity_id,type_id,label) values(@garviza_entity_id,@type_id,@label)");
			}
		}

		// Books: the user's p_rpt.gl_books_staging rows become book codes; gl_book_staging keeps each
		// book code's id as its ledger id for the transactions.
		static void ErpBooks(SqlProcedureCall call)
		{
			call.Execute("insert into book_codes(entity_id,label,inactive,comment,is_default,allow_data_entry,budget_open_years) select distinct @garviza_entity_id,s.name,0,s.label,0,0,'' from p_rpt.gl_books_staging s where s.entity_id=@garviza_entity_id and s.user_id=@user_id and not exists (select 1 from book_codes b where b.entity_id=@garviza_entity_id and b.label=s.name)");
			call.Execute("insert into p_rpt.gl_book_staging(entity_id,user_id,ledger_id,ledger_cd,descr) select @garviza_entity_id,@user_id,b.book_code_id,b.label,b.comment from book_codes b where b.entity_id=@garviza_entity_id and b.label in (select name from p_rpt.gl_books_staging where entity_id=@garviza_entity_id and user_id=@user_id) and not exists (select 1 from p_rpt.gl_book_staging g where g.entity_id=@garviza_entity_id and g.ledger_id=b.book_code_id)");
			call.Execute("delete p_rpt.gl_books_staging where entity_id=@garviza_entity_id and user_id=@user_id");
		}

		// Segment codes 1 on of an account string whose parts are joined by '-'.
		static string[] AccountCodes(string account)
		{
			var codes = Enumerable.Repeat("", 11).ToArray();
			string[] parts = account.Split('-');
			for (int n = 0; n < parts.Length && n + 1 <= 10; n++)
				codes[n + 1] = parts[n].Trim();
			return codes;
		}

		// A figure of a book, fiscal year and period for segment codes, held under the integration code.
		static void ErpHold(SqlProcedureCall call, string book, int year, int period, string[] codes, decimal amount, string currency)
		{
			var values = new List<object> { call["@integration_code"], book, period, year, amount, currency };
			values.AddRange(codes);
			Insert(call, "period_data_holding(entity_id,user_id,integration_type,gl_book_code,period,year,amount,currency_code,gl_seg00,gl_seg01,gl_seg02,gl_seg03,gl_seg04,gl_seg05,gl_seg06,gl_seg07,gl_seg08,gl_seg09,gl_seg10)", values.ToArray());
		}

		// A transaction line of a book, fiscal year and period for segment codes, staged for
		// GLTransactionPost with the ids that it looks up.
		static void ErpTransaction(SqlProcedureCall call, string book, int year, int period, string[] codes, object date, string module, string batch, object line, string reference, string description, decimal debit, decimal credit)
		{
			call["@code"] = book;
			call["@item"] = DBNull.Value;
			call.Execute("select @item=book_code_id from book_codes where entity_id=@garviza_entity_id and label=@code");
			object ledger = call["@item"];
			call["@code"] = codes[1];
			call["@item"] = DBNull.Value;
			call.Execute("select @item=item_id from segment01 where entity_id=@garviza_entity_id and code=@code");
			object account = call["@item"];
			if (!(account is DBNull))
				ErpLookup(call, 1, account, codes[1]);
			string sub = string.Concat(codes.Skip(2));
			object subId = DBNull.Value;
			if (sub.Length > 0)
			{
				call["@code"] = sub;
				call["@item"] = DBNull.Value;
				call.Execute("select @item=item_id from p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num=-1 and code=@code");
				if (call["@item"] is DBNull)
				{
					call.Execute("select @item=isnull(max(item_id),0)+1 from p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num=-1");
					ErpLookup(call, -1, call["@item"], sub);
				}
				subId = call["@item"];
			}
			Insert(call, "p_rpt.gl_transaction_staging(entity_id,user_id,branch_id,module,batch_nbr,line_nbr,ledger_id,account_id,sub_id,ref_nbr,debit,credit,tran_type,tran_class,tran_desc,tran_date,fin_period_id)",
				null, module, batch, line, ledger, account, subId, reference, debit, credit, module, "", description, date, year.ToString("0000") + period.ToString("00"));
		}

		static void ErpLookup(SqlProcedureCall call, int seg, object id, string code)
		{
			call["@seg"] = seg;
			call["@item"] = id;
			call["@code"] = code;
			call.Execute("delete p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num=@seg and item_id=@item");
			call.Execute("insert into p_rpt.gl_ac_dimension_lookup(entity_id,seg_num,item_id,code,label) values(@garviza_entity_id,@seg,@item,@code,@code)");
		}
	}
}
