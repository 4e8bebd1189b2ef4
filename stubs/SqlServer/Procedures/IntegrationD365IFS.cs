// Part of the SQL Server stand-in: the staging procedures of 002's D365 Business Central, D365
// Finance and Operations and IFS connectors, written from their callers (D365BCIntegrator,
// D365FOIntegrator, IFSAPIConnector) on the tables of the schema's section "GL links and
// integration". Each connector hands the ERP's JSON, or rows it inserted itself into the staging
// tables, to its p_rpt.gl_integration_<connector> one @integrate_step at a time; the procedure
// turns them into segment items, account types, book codes, the calendar, currencies and held
// figures (period_data_holding), which p_base.RawPost then posts as for Acumatica, and detail
// lines (p_rpt.gl_transaction_staging) for p_base.GLTransactionPost. The ERPs name accounts and
// dimension values by code, so their entries are staged by code (p_rpt.gl_erp_entry_staging) and
// summed by fiscal period of the entity's calendar.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// D365 Business Central (D365BCIntegrator): step 1 the chart of accounts, 2 to 86 the values
		// of the dimension staged as that segment, 87 budget names, 88 account categories, 89
		// accounting periods, 98 and 99 general ledger entries (closing / of the year) with their
		// dimension set lines; budget entries arrive in transaction_data_holding as '~D365BC~'.
		[SqlProcedure("p_rpt.gl_integration_D365BC")]
		static void GlIntegrationD365BC(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = ErpRows(call);
			switch (step)
			{
				case -99:
					ErpPrepare(call, "~D365BC~");
					break;
				case 87:    // budget names (the ACTUAL book is added at step 91)
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_book_staging(entity_id,user_id,ledger_id,ledger_cd,descr)", null, Str(r, "Name"), Str(r, "Description"));
					break;
				case 88:    // account categories: subcategories numbered by entry
					foreach (JObject r in rows)
						ErpAccountType(call, Int(r, "Entry_No"), Str(r, "Description"));
					break;
				case 89:    // accounting periods: a period flagged New_Fiscal_Year starts a year, named by the
							// calendar year it ends in; a period ends the day before the next one starts
					ErpPeriods(call, rows.OfType<JObject>().OrderBy(r => r["Starting_Date"].ToObject<DateTime>())
						.Select(r => Tuple.Create(r["Starting_Date"].ToObject<DateTime>(), r["New_Fiscal_Year"] != null && r["New_Fiscal_Year"].ToObject<bool>(), Str(r, "Name"))).ToList());
					break;
				case 90:
					SegmentItems(call);
					ErpAccountItemTypes(call);
					break;
				case 91:
					ErpBooks(call, "ACTUAL");
					break;
				case 92:
					Calendar(call);
					break;
				case 93:
					ErpCurrencies(call);
					break;
				case 94:    // transaction detail fields: gl_transactions has fixed columns
				case 96:    // account types: loaded at step 88, given to the accounts at step 90
					break;
				case 95:    // the figures of the year's entries and budgets, held under the integration code
				case 97:    // the opening balances of an incremental run: its closing entries
					ErpHold(call, "~D365BC~");
					break;
				case 98:
				case 99:
					var segments = ErpDimensionSegments(call);
					foreach (JObject r in rows)
					{
						var dims = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
						foreach (JObject d in (r["dimensionSetLines"] as JArray ?? new JArray()).OfType<JObject>())
							dims[Str(d, "code")] = Str(d, "valueCode");
						ErpEntry(call, segments, step == 98 ? 1 : 0, Str(r, "id"), Date(r, "postingDate"), Str(r, "documentNumber"), Str(r, "documentType"), "ACTUAL",
							Str(r, "accountNumber"), Str(r, "description"), Dec(r, "debitAmount"), Dec(r, "creditAmount"), "", null, null, dims);
					}
					break;
				default:    // 1: accounts; 2 to 86: dimension values
					if (step < 1 || step > 86)
						break;
					foreach (JObject r in rows)
						ErpSegmentValue(call, step, First(r, "No", "code"), First(r, "Name", "displayName"), First(r, "Account_Subcategory_Descript"));
					break;
			}
		}

		// D365 Finance and Operations (D365FOIntegrator): step 1 the main accounts, 2 to 86 the values
		// of the financial dimension staged as that segment; books arrive in gl_books_staging and
		// fiscal periods in gl_calendar_staging; 990 general journal entries and 991 their account
		// lines (kept per entity across runs, a full run starts them afresh), 99 turns the kept lines
		// into entries by code and fiscal period, 95 holds those of @year.
		[SqlProcedure("p_rpt.gl_integration_D365FO")]
		static void GlIntegrationD365FO(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = ErpRows(call);
			switch (step)
			{
				case -99:
					ErpPrepare(call, "~D365FO~");
					if (Convert.ToInt32(call["@refresh"]) == 1)
					{
						call.Execute("delete p_rpt.gl_D365GJE_Staging where entity_id=@garviza_entity_id");
						call.Execute("delete p_rpt.gl_D365GJAE_Staging where entity_id=@garviza_entity_id");
					}
					break;
				case 90:
					SegmentItems(call);
					ErpAccountItemTypes(call);
					break;
				case 91:    // the books that the connector staged (ACTUAL among them)
					call.Execute("insert into p_rpt.gl_book_staging(entity_id,user_id,ledger_cd,descr) select entity_id,user_id,name,label from p_rpt.gl_books_staging" + MineErp);
					ErpBooks(call, null);
					break;
				case 92:    // the staged fiscal periods (an opening period is period 0) into the calendar
					call.Execute("insert into p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date) select entity_id,user_id,fiscal_year,fiscal_period,name,start_date,end_date from p_rpt.gl_calendar_staging" + MineErp);
					Calendar(call);
					break;
				case 921:   // calendar periods of the BI entity: the same periods arrive in gl_calendar_staging
				case 94:
					break;
				case 93:
					ErpCurrencies(call);
					break;
				case 95:
					int year;
					ErpHold(call, "~D365FO~", int.TryParse(call["@year"].ToString().Trim(), out year) ? year : 0);
					break;
				case 990:
					foreach (JObject r in rows)
					{
						call["@key"] = Int64(r, "SourceKey");
						call.Execute("delete p_rpt.gl_D365GJE_Staging where entity_id=@garviza_entity_id and SourceKey=@key");
						call["@journal"] = Str(r, "JournalNumber");
						call["@date"] = Date(r, "AccountingDate") ?? DBNull.Value;
						call["@period_name"] = Str(r, "FiscalCalendarPeriod");
						call["@document"] = Str(r, "DocumentNumber");
						call["@voucher"] = Str(r, "SubledgerVoucher");
						call.Execute("insert into p_rpt.gl_D365GJE_Staging(entity_id,SourceKey,JournalNumber,AccountingDate,FiscalCalendarPeriod,DocumentNumber,SubledgerVoucher) values(@garviza_entity_id,@key,@journal,@date,@period_name,@document,@voucher)");
					}
					break;
				case 991:
					foreach (JObject r in rows)
					{
						call["@key"] = Int64(r, "SourceKey");
						call.Execute("delete p_rpt.gl_D365GJAE_Staging where entity_id=@garviza_entity_id and SourceKey=@key");
						call["@entry"] = Int64(r, "GeneralJournalEntry");
						call["@posting_type"] = Str(r, "PostingType");
						call["@amount"] = Dec(r, "AccountingCurrencyAmount");
						call["@currency"] = Str(r, "TransactionCurrencyCode");
						call["@text"] = Cut(Str(r, "Text"), 250);
						call["@account"] = Str(r, "MainAccount");
						call["@dimensions"] = Str(r, "LedgerDimensionValuesJson");
						call.Execute("insert into p_rpt.gl_D365GJAE_Staging(entity_id,SourceKey,GeneralJournalEntry,PostingType,AccountingCurrencyAmount,TransactionCurrencyCode,Text,MainAccount,LedgerDimensionValuesJson) values(@garviza_entity_id,@key,@entry,@posting_type,@amount,@currency,@text,@account,@dimensions)");
					}
					break;
				case 99:
					D365FOEntries(call);
					break;
				default:    // 1: main accounts; 2 to 86: dimension values (totals are not posted to)
					if (step < 1 || step > 86)
						break;
					foreach (JObject r in rows)
						if (!string.Equals(Str(r, "IsTotal"), "Yes", StringComparison.OrdinalIgnoreCase))
							ErpSegmentValue(call, step, First(r, "MainAccountId", "DimensionValue"), First(r, "Name", "Description"), First(r, "AccountCategoryDescription"));
					break;
			}
		}

		// Step 99: every kept account line of the entity as an entry; its fiscal period is the
		// calendar period named by its journal entry's FiscalCalendarPeriod in the year of its
		// accounting date (else the period of the date), its dimensions those of
		// LedgerDimensionValuesJson ({"Dimension":"value",...}).
		static void D365FOEntries(SqlProcedureCall call)
		{
			call.Execute("delete p_rpt.gl_erp_entry_staging" + MineErp);
			var segments = ErpDimensionSegments(call);
			var calendar = call.Query("select c.fiscal_year,c.fiscal_period,c.description,y.begin_date,y.end_date from gl_calendar c inner join gl_year y on y.entity_id=c.entity_id and y.fiscal_year=c.fiscal_year where c.entity_id=@garviza_entity_id").Rows.Cast<DataRow>().ToList();
			foreach (DataRow l in call.Query("select l.*,e.JournalNumber,e.AccountingDate,e.FiscalCalendarPeriod from p_rpt.gl_D365GJAE_Staging l inner join p_rpt.gl_D365GJE_Staging e on e.entity_id=l.entity_id and e.SourceKey=l.GeneralJournalEntry where l.entity_id=@garviza_entity_id").Rows)
			{
				object date = l["AccountingDate"];
				DataRow period = date is DBNull ? null : calendar.FirstOrDefault(c => c["description"].ToString() == l["FiscalCalendarPeriod"].ToString()
					&& Convert.ToDateTime(c["begin_date"]).Date <= Convert.ToDateTime(date).Date && Convert.ToDateTime(c["end_date"]).Date >= Convert.ToDateTime(date).Date);
				var dimensions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				string json = l["LedgerDimensionValuesJson"].ToString().Trim();
				if (json.StartsWith("{"))
					foreach (JProperty p in JObject.Parse(json).Properties())
						dimensions[p.Name] = p.Value.ToString();
				decimal amount = Convert.ToDecimal(l["AccountingCurrencyAmount"]);
				ErpEntry(call, segments, 0, l["SourceKey"].ToString(), date, l["JournalNumber"].ToString(), l["PostingType"].ToString(), "ACTUAL", l["MainAccount"].ToString(), l["Text"].ToString(),
					amount > 0 ? amount : 0, amount < 0 ? -amount : 0, "", period == null ? null : period["fiscal_year"], period == null ? null : period["fiscal_period"], dimensions);
			}
		}

		static object Int64(JObject row, string field) { object v = First(row, field); return v == null ? null : (object)long.Parse((string)v, System.Globalization.CultureInfo.InvariantCulture); }

		// IFS (IFSAPIConnector): step 1 the values of code part A (accounts), 2 to 86 those of the code
		// part staged as that segment, 88 account types; books arrive in gl_books_staging and
		// accounting periods in gl_calendar_staging; 990 voucher rows (kept in transaction_data_holding
		// as '~IFS~' and staged for p_base.GLTransactionPost: the detail), 991 the period balances of the company and 992 its consolidation
		// balances, held as figures at once (the connector posts without a data step): a figure is the
		// period's balance amount, and a consolidation balance only where the company has none.
		[SqlProcedure("p_rpt.gl_integration_IFS")]
		static void GlIntegrationIFS(SqlProcedureCall call)
		{
			int step = Convert.ToInt32(call["@integrate_step"]);
			JArray rows = ErpRows(call);
			switch (step)
			{
				case -99:
					ErpPrepare(call, "~IFS~");
					call.Execute("delete p_rpt.gl_account_type_staging" + MineErp);
					break;
				case 88:
					foreach (JObject r in rows)
						Insert(call, "p_rpt.gl_account_type_staging(entity_id,user_id,code,label)", Str(r, "AccntType"), First(r, "Description", "AccntType"));
					break;
				case 96:    // the staged account types that the entity lacks, numbered after its others
					foreach (DataRow t in call.Query("select distinct label from p_rpt.gl_account_type_staging" + MineErp).Rows)
					{
						call["@type_label"] = t[0];
						call.Execute("insert into account_types(entity_id,type_id,label) select @garviza_entity_id,(select isnull(max(type_id),0)+1 from account_types where entity_id=@garviza_entity_id),@type_label where not exists (select 1 from account_types where entity_id=@garviza_entity_id and label=@type_label)");
					}
					break;
				case 90:    // items; an account takes the type named by its account type code
					SegmentItems(call);
					call.Execute("update p_rpt.gl_segment_staging set account_type=(select max(a.label) from p_rpt.gl_account_type_staging a where a.entity_id=@garviza_entity_id and a.user_id=@user_id and a.code=p_rpt.gl_segment_staging.account_type)" + MineErp + " and seg_num=1");
					ErpAccountItemTypes(call);
					break;
				case 91:
					call.Execute("insert into p_rpt.gl_book_staging(entity_id,user_id,ledger_cd,descr) select entity_id,user_id,name,label from p_rpt.gl_books_staging" + MineErp);
					ErpBooks(call, null);
					break;
				case 92:
					call.Execute("insert into p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date) select entity_id,user_id,fiscal_year,fiscal_period,name,start_date,end_date from p_rpt.gl_calendar_staging" + MineErp);
					Calendar(call);
					break;
				case 93:
					ErpCurrencies(call);
					break;
				case 990:   // voucher rows: the detail of the figures, by code, period and voucher, and for drill-down
					{
						var parts = IFSCodeParts(call);
						string[] none = ErpNone(call);
						string company = ErpCompany(call);
						var ids = new Dictionary<string, int>();
						foreach (JObject r in rows)
						{
							var values = new List<object>();
							string[] codes = IFSCodes(r, parts);
							codes[0] = company;
							for (int n = 2; n <= 10; n++)
								if (codes[n].Length == 0 && none[n] != null)
									codes[n] = none[n];
							decimal amount = Dec(r, "Amount");
							ErpTransaction(call, ids, codes, (int)Int(r, "AccountingYear"), (int)Int(r, "AccountingPeriod"), Str(r, "VoucherType"), Str(r, "VoucherNo"), Int(r, "RowNo"), "ACTUAL",
								amount > 0 ? amount : 0, amount < 0 ? -amount : 0, Str(r, "Text"), Date(r, "VoucherDate"));
							for (int n = 0; n <= 10; n++)
								values.AddRange(new object[] { codes[n], -1 });
							values.AddRange(new object[] { "ACTUAL", -1, Int(r, "AccountingPeriod"), Int(r, "AccountingYear"), Dec(r, "Amount"), Dec(r, "CurrencyAmount"), Cut(Str(r, "Text"), 250), Date(r, "VoucherDate"), Str(r, "CurrencyCode"), "~IFS~", null,
								Str(r, "VoucherType") + "_" + Str(r, "VoucherNo") + "_" + Str(r, "RowNo") });
							Insert(call, "transaction_data_holding(entity_id,user_id,gl_seg00,garviza_seg00_id,gl_seg01,garviza_seg01_id,gl_seg02,garviza_seg02_id,gl_seg03,garviza_seg03_id,gl_seg04,garviza_seg04_id,gl_seg05,garviza_seg05_id,gl_seg06,garviza_seg06_id,gl_seg07,garviza_seg07_id,gl_seg08,garviza_seg08_id,gl_seg09,garviza_seg09_id,gl_seg10,garviza_seg10_id,gl_book_code,garviza_book_code_id,period,year,amount,native_amount,description,date_applied,currency_code,integration_type,status,unique_id)", values.ToArray());
						}
					}
					break;
				case 991:
				case 992:
					{
						var parts = IFSCodeParts(call);
						var segments = ErpDimensionSegments(call);
						foreach (JObject r in rows)
						{
							if (string.Equals(Str(r, "SimulationVoucher"), "TRUE", StringComparison.OrdinalIgnoreCase))
								continue;
							string[] codes = IFSCodes(r, parts);
							var dimensions = new Dictionary<string, string>();
							foreach (var seg in segments)
								dimensions[seg.Key] = codes[seg.Value];
							string yearPeriod = Str(r, "YearPeriod");
							object year = step == 991 ? Int(r, "AccountingYear") : int.Parse(yearPeriod.Substring(0, 4));
							object period = step == 991 ? Int(r, "AccountingPeriod") : int.Parse(yearPeriod.Substring(5));
							decimal amount = Dec(r, step == 991 ? "AmountBalance" : "BalanceAmount");
							ErpEntry(call, segments, step == 991 ? 2 : 3, "", null, "", "", "ACTUAL", codes[1], "", amount > 0 ? amount : 0, amount < 0 ? -amount : 0, "", year, period, dimensions);
						}
						ErpHold(call, null, 0, step == 992);
					}
					break;
				case 94:    // transaction detail fields: gl_transactions has fixed columns
					break;
				default:    // 1: accounts (code part A) with their account type; 2 to 86: code part values
					if (step < 1 || step > 86)
						break;
					foreach (JObject r in rows)
					{
						call["@code_part"] = Str(r, "CodePart");
						call["@seg"] = step;
						call.Execute("delete p_rpt.gl_ifs_code_parts where entity_id=@garviza_entity_id and (code_part=@code_part or seg_num=@seg)");
						call.Execute("insert into p_rpt.gl_ifs_code_parts(entity_id,code_part,seg_num) values(@garviza_entity_id,@code_part,@seg)");
						ErpSegmentValue(call, step, First(r, "CodePartValue"), First(r, "Description"), First(r, "AccntType"));
					}
					break;
			}
		}

		// The entity's segment of each code part (B to J) whose values were brought in.
		static Dictionary<string, int> IFSCodeParts(SqlProcedureCall call)
		{
			var parts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow p in call.Query("select code_part,seg_num from p_rpt.gl_ifs_code_parts where entity_id=@garviza_entity_id").Rows)
				parts[p[0].ToString()] = Convert.ToInt32(p[1]);
			return parts;
		}

		// A row's codes by segment: Account in segment 1, CodeB to CodeJ in their code parts' segments.
		static string[] IFSCodes(JObject row, Dictionary<string, int> parts)
		{
			var codes = Enumerable.Repeat("", 11).ToArray();
			codes[1] = Str(row, "Account");
			foreach (char part in "BCDEFGHIJ")
			{
				int seg;
				if (parts.TryGetValue(part.ToString(), out seg) && seg >= 2 && seg <= 10)
					codes[seg] = Str(row, "Code" + part);
			}
			return codes;
		}

		// The code of a segment's "{none}" item (2 to 10): the segment's default code, or underscores
		// of its length.
		static string[] ErpNone(SqlProcedureCall call)
		{
			var none = new string[11];
			foreach (DataRow s in call.Query("select segment_id,default_item,default_code,max_length from segments where entity_id=@garviza_entity_id and active=1 and segment_id between 2 and 10").Rows)
				none[Convert.ToInt32(s["segment_id"])] = Convert.ToInt32(s["default_item"]) >= 0 ? s["default_code"].ToString() : new string('_', Math.Max(1, Convert.ToInt32(s["max_length"])));
			return none;
		}

		// The company code of the entity's link @link.
		static string ErpCompany(SqlProcedureCall call)
		{
			call["@company_code"] = "";
			call.Execute("select @company_code=isnull(company_code,'') from entity_gl_link where entity_id=@garviza_entity_id and sequence=@link");
			return call["@company_code"].ToString();
		}

		// One detail line into p_rpt.gl_transaction_staging for p_base.GLTransactionPost, under the
		// ids that it reads back (p_rpt.gl_ac_dimension_lookup): the company's and the account's item
		// ids as branch and account, and for the codes of segments 2 to 10 one id (numbered from
		// 2000001, its key (the codes, or a digest of long ones) recorded under seg_num -3) recorded
		// segment by segment; the ledger is the book's (step 91). Texts are cut to the columns' sizes.
		static void ErpTransaction(SqlProcedureCall call, Dictionary<string, int> ids, string[] codes, int year, int period, string module, string batch, object line, string book,
			decimal debit, decimal credit, string description, object date)
		{
			Func<string, string, int, int> id = (key, find, seg) =>
			{
				int found;
				if (ids.TryGetValue(key, out found))
					return found;
				call["@item"] = -1;
				call.Execute(find);
				found = Convert.ToInt32(call["@item"]);
				call["@seg"] = seg;
				if (found >= 0 && seg >= 0)
				{
					call.Execute("delete p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num=@seg and item_id=@item");
					call.Execute("insert into p_rpt.gl_ac_dimension_lookup(entity_id,seg_num,item_id,code,label) values(@garviza_entity_id,@seg,@item,@code,'')");
				}
				return ids[key] = found;
			};
			call["@code"] = codes[0];
			int branch = codes[0].Length == 0 ? -1 : id("0|" + codes[0], "select @item=item_id from segment00 where entity_id=@garviza_entity_id and code=@code", 0);
			call["@code"] = codes[1];
			int account = id("1|" + codes[1], "select @item=item_id from segment01 where entity_id=@garviza_entity_id and code=@code", 1);
			string key = string.Join("|", codes.Skip(2));
			if (key.Length > 50)
				using (var md5 = System.Security.Cryptography.MD5.Create())
					key = "#" + BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key))).Replace("-", "");
			call["@code"] = key;
			int sub = id("sub|" + key, "select @item=isnull(max(item_id),-1) from p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num=-3 and code=@code", -1);
			if (sub < 0)
			{
				call.Execute("select @item=isnull(max(item_id),2000000)+1 from p_rpt.gl_ac_dimension_lookup where entity_id=@garviza_entity_id and seg_num=-3");
				sub = ids["sub|" + key] = Convert.ToInt32(call["@item"]);
				call.Execute("insert into p_rpt.gl_ac_dimension_lookup(entity_id,seg_num,item_id,code,label) values(@garviza_entity_id,-3,@item,@code,'')");
				for (int n = 2; n <= 10; n++)
				{
					call["@seg"] = n;
					call["@code"] = codes[n];
					call.Execute("insert into p_rpt.gl_ac_dimension_lookup(entity_id,seg_num,item_id,code,label) values(@garviza_entity_id,@seg,@item,@code,'')");
				}
			}
			call["@code"] = book;
			int ledger = id("book|" + book, "select @item=isnull(max(ledger_id),-1) from p_rpt.gl_book_staging where entity_id=@garviza_entity_id and ledger_cd=@code", -1);
			int number;
			Insert(call, "p_rpt.gl_transaction_staging(entity_id,user_id,branch_id,module,batch_nbr,line_nbr,ledger_id,account_id,sub_id,ref_nbr,debit,credit,tran_type,tran_class,tran_desc,tran_date,fin_period_id)",
				branch < 0 ? null : (object)branch, Cut(module.Length == 0 ? "GL" : module, 10), Cut(batch, 30), int.TryParse(Convert.ToString(line), out number) ? (object)number : null, ledger < 0 ? null : (object)ledger, account < 0 ? null : (object)account, sub,
				Cut(batch, 30), debit, credit, Cut(module, 10), "", Cut(description, 250), date, year.ToString("0000") + period.ToString("00"));
		}

		static string Cut(string text, int length)
		{
			return text.Length > length ? text.Substring(0, length) : text;
		}

		static JArray ErpRows(SqlProcedureCall call)
		{
			string json = call["@json"] is string ? ((string)call["@json"]).Trim() : "";
			return json.StartsWith("[") ? JArray.Parse(json) : json.StartsWith("{") ? new JArray(JObject.Parse(json)) : new JArray();
		}

		// Step -99: empties this user's staging and the connector's staged budget lines; the entity
		// gets its segment slots 0 to 10.
		static void ErpPrepare(SqlProcedureCall call, string tag)
		{
			foreach (string table in new[] { "gl_segment_staging", "gl_currency_staging", "gl_period_staging", "gl_book_staging", "gl_books_staging", "gl_calendar_staging", "gl_erp_entry_staging", "gl_transaction_staging" })
				call.Execute("delete p_rpt." + table + MineErp);
			call["@tag"] = tag;
			call.Execute("delete transaction_data_holding" + MineErp + " and integration_type=@tag");
			SegmentSlots(call);
		}

		static void ErpSegmentValue(SqlProcedureCall call, int seg, object code, object label, object type)
		{
			string text = (label ?? code ?? "").ToString();
			Insert(call, "p_rpt.gl_segment_staging(entity_id,user_id,seg_num,code,label,alt_label,account_type)", seg, code ?? "", text, text.Length > 24 ? text.Substring(0, 24) : text, type);
		}

		static void ErpAccountType(SqlProcedureCall call, object id, string label)
		{
			if (id == null)
				return;
			call["@type_id"] = id;
			call["@type_label"] = label;
			call.Execute("insert into account_types(entity_id,type_id,label) select @garviza_entity_id,@type_id,@type_label where not exists (select 1 from account_types where entity_id=@garviza_entity_id and type_id=@type_id)");
		}

		// Step 90: the accounts staged with the name of an account type take that type.
		static void ErpAccountItemTypes(SqlProcedureCall call)
		{
			call.Execute("update segment01 set item_type=(select max(t.type_id) from account_types t inner join p_rpt.gl_segment_staging s on s.account_type=t.label where t.entity_id=@garviza_entity_id and s.entity_id=@garviza_entity_id and s.user_id=@user_id and s.seg_num=1 and s.code=segment01.code) " +
				"where entity_id=@garviza_entity_id and code in (select s.code from p_rpt.gl_segment_staging s inner join account_types t on t.label=s.account_type and t.entity_id=@garviza_entity_id where s.entity_id=@garviza_entity_id and s.user_id=@user_id and s.seg_num=1)");
		}

		// Periods in date order (start, starts a fiscal year, name) into gl_period_staging.
		static void ErpPeriods(SqlProcedureCall call, List<Tuple<DateTime, bool, string>> periods)
		{
			int year = 0, period = 0;
			for (int i = 0; i < periods.Count; i++)
			{
				DateTime start = periods[i].Item1;
				if (periods[i].Item2 || year == 0)
				{
					year = start.Month == 1 ? start.Year : start.Year + 1;
					period = 0;
				}
				period++;
				DateTime end = i + 1 < periods.Count ? periods[i + 1].Item1.AddDays(-1) : start.AddMonths(1).AddDays(-1);
				Insert(call, "p_rpt.gl_period_staging(entity_id,user_id,fin_year,period_nbr,descr,start_date,fin_date)", year, period, periods[i].Item3, start, end);
			}
		}

		// Step 91: the actuals book and the staged ledgers or budgets become book codes, whose ids
		// are the staged books' ledger ids.
		static void ErpBooks(SqlProcedureCall call, string actual)
		{
			if (actual != null)
				Insert(call, "p_rpt.gl_book_staging(entity_id,user_id,ledger_id,ledger_cd,descr)", null, actual, actual);
			call.Execute("insert into book_codes(entity_id,label,inactive,comment,is_default,allow_data_entry,budget_open_years) select @garviza_entity_id,s.ledger_cd,0,max(s.descr),0,0,'' from p_rpt.gl_book_staging s where s.entity_id=@garviza_entity_id and s.user_id=@user_id and s.ledger_cd<>'' and not exists (select 1 from book_codes b where b.entity_id=@garviza_entity_id and b.label=s.ledger_cd) group by s.ledger_cd");
			call.Execute("update p_rpt.gl_book_staging set ledger_id=(select max(b.book_code_id) from book_codes b where b.entity_id=@garviza_entity_id and b.label=p_rpt.gl_book_staging.ledger_cd)" + MineErp);
		}

		// Step 93: the staged currencies that the entity lacks, the company's own as its default.
		static void ErpCurrencies(SqlProcedureCall call)
		{
			call.Execute("insert into currency_definition(entity_id,code,label,currency_symbol,currency_default,currency_unit,inactive) select @garviza_entity_id,s.code,max(s.label),max(s.symbol),max(s.default_currency),max(s.currency_unit),0 from p_rpt.gl_currency_staging s " +
				"where s.entity_id=@garviza_entity_id and s.user_id=@user_id and s.code<>'' and not exists (select 1 from currency_definition c where c.entity_id=@garviza_entity_id and c.code=s.code) group by s.code");
		}

		// The active segments 2 to 10 by label (the dimensions' names).
		static Dictionary<string, int> ErpDimensionSegments(SqlProcedureCall call)
		{
			var segments = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow s in call.Query("select segment_id,label from segments where entity_id=@garviza_entity_id and active=1 and segment_id between 2 and 10").Rows)
				segments[s["label"].ToString()] = Convert.ToInt32(s["segment_id"]);
			return segments;
		}

		// One general ledger entry by codes; dimensions go to the segment of their name.
		static void ErpEntry(SqlProcedureCall call, Dictionary<string, int> segments, int kind, string entry, object date, string document, string type, string book, string account, string description,
			decimal debit, decimal credit, string currency, object year, object period, Dictionary<string, string> dimensions)
		{
			var segs = new object[9];
			foreach (var d in dimensions)
			{
				int seg;
				if (segments.TryGetValue(d.Key, out seg))
					segs[seg - 2] = d.Value;
			}
			var values = new List<object> { kind, Cut(entry, 50), date, Cut(document, 50), Cut(type, 50), book, account, Cut(description, 250), debit, credit, currency, year, period };
			values.AddRange(segs);
			Insert(call, "p_rpt.gl_erp_entry_staging(entity_id,user_id,kind,entry_no,posting_date,document_number,document_type,book,account,description,debit,credit,currency_code,fiscal_year,fiscal_period,seg02,seg03,seg04,seg05,seg06,seg07,seg08,seg09,seg10)", values.ToArray());
		}

		// Steps 95 and 97: the staged entries and the connector's staged lines (integration_type
		// @tag), of the year onlyYear when given, summed by book, fiscal year and period and segment
		// codes, into period_data_holding
		// under @integration_code. A line without its fiscal period takes the entity's calendar
		// period of its date (none: it is left out); segment 0 is the link's company; a segment without
		// a code takes the segment's default code, or underscores of its length (the connectors'
		// "{none}" item). With skipHeld, a figure whose year, period and segments 1 to 10 are held
		// already is left out.
		static void ErpHold(SqlProcedureCall call, string tag, int onlyYear = 0, bool skipHeld = false)
		{
			var calendar = call.Query("select c.fiscal_year,c.fiscal_period,c.end_date,y.begin_date from gl_calendar c inner join gl_year y on y.entity_id=c.entity_id and y.fiscal_year=c.fiscal_year where c.entity_id=@garviza_entity_id order by c.end_date").Rows.Cast<DataRow>().ToList();
			string[] none = ErpNone(call);
			int companyItem = call["@company_item"] is DBNull ? -1 : Convert.ToInt32(call["@company_item"]);
			string companyCode = ErpCompany(call);
			var held = new HashSet<string>();
			if (skipHeld)
				foreach (DataRow h in call.Query("select year,period,gl_seg01,gl_seg02,gl_seg03,gl_seg04,gl_seg05,gl_seg06,gl_seg07,gl_seg08,gl_seg09,gl_seg10 from period_data_holding" + MineErp + " and integration_type=@integration_code").Rows)
					held.Add(string.Join("|", h.ItemArray));
			var sums = new Dictionary<string, object[]>();
			var ledgers = new Dictionary<string, int>();
			Func<object, object, object, string, int, string[], int[], decimal, string, object[]> add = (year, period, date, bookCode, bookId, codes, ids, amount, currency) =>
			{
				if (year is DBNull || year == null || Convert.ToInt32(year) < 0)
				{
					year = null;
					if (date is DBNull || date == null)
						return null;
					DateTime day = Convert.ToDateTime(date).Date;
					DataRow p = calendar.FirstOrDefault(c => Convert.ToDateTime(c["end_date"]).Date >= day && !(c["begin_date"] is DBNull) && Convert.ToDateTime(c["begin_date"]).Date <= day);
					if (p == null)
						return null;
					year = p["fiscal_year"];
					period = p["fiscal_period"];
				}
				if (onlyYear > 0 && Convert.ToInt32(year) != onlyYear)
					return null;
				for (int n = 2; n <= 10; n++)
					if (string.IsNullOrEmpty(codes[n]) && none[n] != null)
						codes[n] = none[n];
				if (skipHeld && held.Contains(string.Join("|", new object[] { year, period }.Concat(codes.Skip(1)))))
					return null;
				string key = string.Join("|", new object[] { bookCode, year, period, currency }.Concat(codes).Concat(ids.Cast<object>()));
				object[] sum;
				if (!sums.TryGetValue(key, out sum))
				{
					var values = new List<object> { call["@integration_code"], bookCode, Convert.ToInt32(period), Convert.ToInt32(year), 0m, currency ?? "" };
					values.AddRange(codes);
					values.Add(bookId >= 0 ? (object)bookId : null);
					values.AddRange(ids.Select(i => i >= 0 ? (object)i : null));
					sums[key] = sum = values.ToArray();
				}
				sum[4] = (decimal)sum[4] + amount;
				return new[] { year, period };
			};
			foreach (DataRow e in call.Query("select *" + " from p_rpt.gl_erp_entry_staging" + MineErp).Rows)
			{
				var codes = new string[11];
				codes[0] = companyCode;
				codes[1] = e["account"].ToString();
				for (int n = 2; n <= 10; n++)
					codes[n] = e["seg" + n.ToString("00")].ToString();
				var ids = Enumerable.Repeat(-1, 11).ToArray();
				ids[0] = companyItem;
				object[] at = add(e["fiscal_year"], e["fiscal_period"], e["posting_date"], e["book"].ToString(), -1, codes, ids, Convert.ToDecimal(e["debit"]) - Convert.ToDecimal(e["credit"]), e["currency_code"].ToString());
				if (at != null && Convert.ToInt32(e["kind"]) <= 1)
					ErpTransaction(call, ledgers, codes, Convert.ToInt32(at[0]), Convert.ToInt32(at[1]), e["document_type"].ToString(), e["document_number"].ToString(), e["entry_no"], e["book"].ToString(),
						Convert.ToDecimal(e["debit"]), Convert.ToDecimal(e["credit"]), e["description"].ToString(), e["posting_date"]);
			}
			call["@tag"] = tag ?? "";
			foreach (DataRow h in call.Query("select * from transaction_data_holding" + MineErp + " and integration_type=@tag and @tag<>''").Rows)
			{
				var codes = Enumerable.Range(0, 11).Select(n => h["gl_seg" + n.ToString("00")].ToString()).ToArray();
				var ids = Enumerable.Range(0, 11).Select(n => h["garviza_seg" + n.ToString("00") + "_id"] is DBNull ? -1 : Convert.ToInt32(h["garviza_seg" + n.ToString("00") + "_id"])).ToArray();
				add(h["year"], h["period"], h["date_applied"], h["gl_book_code"].ToString(), h["garviza_book_code_id"] is DBNull ? -1 : Convert.ToInt32(h["garviza_book_code_id"]), codes, ids, Convert.ToDecimal(h["amount"]), h["currency_code"].ToString());
			}
			foreach (object[] sum in sums.Values)
				Insert(call, "period_data_holding(entity_id,user_id,integration_type,gl_book_code,period,year,amount,currency_code,gl_seg00,gl_seg01,gl_seg02,gl_seg03,gl_seg04,gl_seg05,gl_seg06,gl_seg07,gl_seg08,gl_seg09,gl_seg10,prospero_book_code_id,prospero_seg00_id,prospero_seg01_id,prospero_seg02_id,prospero_seg03_id,prospero_seg04_id,prospero_seg05_id,prospero_seg06_id,prospero_seg07_id,prospero_seg08_id,prospero_seg09_id,prospero_seg10_id)", sum);
			foreach (object year in sums.Values.Select(s => s[3]).Distinct())
			{
				call["@held_year"] = year;
				call.Execute("insert into p_rpt.gl_D365BC_integration_periods(entity_id,year) select @garviza_entity_id,@held_year where @tag='~D365BC~' and not exists (select 1 from p_rpt.gl_D365BC_integration_periods where entity_id=@garviza_entity_id and year=@held_year)");
			}
			call.Execute("delete p_rpt.gl_erp_entry_staging" + MineErp);
			call.Execute("delete transaction_data_holding" + MineErp + " and integration_type=@tag and @tag<>''");
		}
	}
}
