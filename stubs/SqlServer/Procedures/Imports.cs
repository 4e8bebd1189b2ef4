// Part of the SQL Server stand-in: the stored procedures of file imports, written from their
// callers in InputDataAdapter (ImportHRFile, ImportCustomItemFile, ImportCapitalFile) and
// GarvizaDataAdapter.PostLineItemImport, and the record of a file import's batch that
// p_base.RawPost keeps for EntitiesDataAdapter.ImportDataFile (import_batch_data).
//
// Each import procedure takes what the adapter staged in its p_pln.*_import_holding table for the
// entity, form and user, places the rows on the form by their segment codes (segmentNN.code of the
// entity; a blank code: no item, -1), and clears the staging rows. A row that names a segment code
// the entity lacks is left out.
using System.Collections.Generic;
using System.Linq;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The integration code under which ImportDataFile holds and posts a file's figures.
		private const string FileImportType = "~IMP_FILE~";

		// The item ids of a staged row's segment codes (codeNN columns of prefix), or null when a code
		// names no item of the entity @i_entity; ids (idNN columns, not null, not -1) win over codes.
		private static int[] ImportItems(SqlProcedureCall call, DataRow row, string prefix, string idPrefix)
		{
			var ids = new int[11];
			for (int n = 0; n <= 10; n++)
			{
				ids[n] = -1;
				string idColumn = idPrefix + n.ToString("00");
				if (idPrefix != null && row.Table.Columns.Contains(idColumn) && !(row[idColumn] is DBNull) && Convert.ToInt32(row[idColumn]) != -1)
				{
					ids[n] = Convert.ToInt32(row[idColumn]);
					continue;
				}
				string code = row[prefix + n.ToString("00")].ToString().Trim();
				if (code.Length == 0)
					continue;
				call["@i_code"] = code;
				DataTable item = call.Query("select item_id from segment" + n.ToString("00") + " where entity_id=@i_entity and code=@i_code");
				if (item.Rows.Count == 0)
					return null;
				ids[n] = Convert.ToInt32(item.Rows[0][0]);
			}
			return ids;
		}

		// Sets @i_seg0..@i_seg10 and gives the where clause that matches them (columns prefixNNsuffix).
		private static string SetItems(SqlProcedureCall call, int[] ids, string prefix, string suffix = "")
		{
			for (int n = 0; n <= 10; n++)
				call["@i_seg" + n] = ids[n];
			return string.Join(" and ", Enumerable.Range(0, 11).Select(n => prefix + n.ToString("00") + suffix + "=@i_seg" + n));
		}

		private static string ItemValues()
		{
			return string.Join(",", Enumerable.Range(0, 11).Select(n => "@i_seg" + n));
		}

		private static string ItemColumns(string prefix, string suffix = "")
		{
			return string.Join(",", Enumerable.Range(0, 11).Select(n => prefix + n.ToString("00") + suffix));
		}

		// The uniqueidentifier of the row that matches, else a new one.
		private static object KeptId(SqlProcedureCall call, string select)
		{
			DataTable found = call.Query(select);
			return found.Rows.Count > 0 && !(found.Rows[0][0] is DBNull) ? (object)found.Rows[0][0].ToString() : Guid.NewGuid();
		}

		// ImportDataFile's rows, as p_base.RawPost posts them: each goes to import_batch_data under
		// the batch name with the codes that the file gave; a row whose segment codes or book the
		// entity lacks gets its error code there and is taken out of the post.
		private static void RecordImportBatch(SqlProcedureCall call, DataTable held, Func<string[], int[]> items, Func<string, int> book)
		{
			foreach (DataRow h in held.Rows.Cast<DataRow>().ToList())
			{
				var codes = Enumerable.Range(0, 11).Select(n => h["gl_seg" + n.ToString("00")].ToString()).ToArray();
				int[] ids = items(codes);
				int error = Enumerable.Range(0, 11).Any(n => codes[n].Length > 0 && ids[n] == -1) ? 1 : book(h["gl_book_code"].ToString()) == -1 ? 2 : 0;
				for (int n = 0; n <= 10; n++)
					call["@b_seg" + n] = codes[n];
				call["@b_book"] = h["gl_book_code"];
				call["@b_period"] = h["period"];
				call["@b_year"] = h["year"];
				call["@b_amount"] = h["amount"];
				call["@b_currency"] = h["currency_code"];
				call["@b_error"] = error;
				call["@b_posted"] = error == 0 ? 1 : 0;
				call.Execute("insert into import_batch_data(entity_id,name," + string.Join(",", Enumerable.Range(0, 11).Select(n => "seg" + n.ToString("00") + "_code"))
					+ ",book_code,period,year,amount,native_amount,currency_code,integration_type,error_code,posted,create_date,created_by) values(@entity_id,@batch_name,"
					+ string.Join(",", Enumerable.Range(0, 11).Select(n => "@b_seg" + n)) + ",@b_book,@b_period,@b_year,@b_amount,@b_amount,@b_currency,@integration_id,@b_error,@b_posted,GETDATE(),@user_id)");
				if (error != 0)
					held.Rows.Remove(h);
			}
		}

		// Makes the staged employees positions of the form: each employee (by emp_id) is added to or
		// updated in the entity's HR master (hire date and years of service when the file has them),
		// and its position on the form for the same segment items is replaced, with its pay grade
		// (by code) and its staged allocations by period (hr_periods).
		[SqlProcedure("p_pln.import_hr_data")]
		static void ImportHRData(SqlProcedureCall call)
		{
			const string Staged = " where entity_id=@entity and input_def_id=@input_def_id and user_id=@user_id";
			call["@i_entity"] = call["@entity"];
			DataTable periods = call.Query("select * from p_pln.hr_import_periods_holding" + Staged);
			foreach (DataRow h in call.Query("select * from p_pln.hr_import_holding" + Staged).Rows)
			{
				int[] ids = ImportItems(call, h, "segment_code", null);
				if (ids == null)
					continue;
				call["@i_emp"] = h["emp_id"];
				call["@i_name"] = h["emp_name"];
				call["@i_hire"] = h["hire_date"];
				call["@i_years"] = h["years_of_service"] is DBNull ? 0 : h["years_of_service"];
				const string Employee = " from p_pln.hr_master where entity_id=@entity and emp_id=@i_emp";
				if (call.Query("select hr_id" + Employee).Rows.Count == 0)
					call.Execute("insert into p_pln.hr_master(entity_id,emp_id,name,start_date,created_by,default_hr_uid,years_of_service) values(@entity,@i_emp,@i_name,case when @includes_hire_date=1 then @i_hire else null end,@user_id,'" + Guid.NewGuid() + "',case when @includes_years_of_service=1 then @i_years else 0 end)");
				else
					call.Execute("update p_pln.hr_master set name=@i_name,start_date=case when @includes_hire_date=1 then @i_hire else start_date end,years_of_service=case when @includes_years_of_service=1 then @i_years else years_of_service end,modify_by=@user_id,modify_date=GETDATE() where entity_id=@entity and emp_id=@i_emp");
				call["@i_hr"] = call.Query("select hr_id" + Employee).Rows[0][0];
				call["@i_grade_name"] = h["pay_grade_name"];
				DataTable grade = call.Query("select paygrade_uid from p_pln.paygrade_def where entity_id=@entity and input_def_id=@input_def_id and code=@i_grade_name");
				call["@i_grade"] = grade.Rows.Count > 0 ? grade.Rows[0][0] : DBNull.Value;
				string position = " where entity_id=@entity and input_def_id=@input_def_id and hr_id=@i_hr and " + SetItems(call, ids, "segment_id");
				foreach (DataRow old in call.Query("select hr_unique_id from p_pln.hr_input" + position).Rows)
				{
					call["@i_old"] = old[0];
					call.Execute("delete p_pln.hr_periods where entity_id=@entity and input_def_id=@input_def_id and hr_unique_id=@i_old");
				}
				call.Execute("delete p_pln.hr_input" + position);
				call["@i_uid"] = Guid.NewGuid();
				var copied = h.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
					.Where(c => !new[] { "entity_id", "input_def_id", "emp_id", "emp_name", "hire_date", "pay_grade_name", "user_id", "years_of_service" }.Contains(c) && !c.StartsWith("segment_code")).ToList();
				foreach (string c in copied)
					call["@h_" + c] = h[c];
				call.Execute("insert into p_pln.hr_input(entity_id,input_def_id,hr_id,name," + ItemColumns("segment_id") + ",pay_grade_id,paygrade_uid,hr_unique_id,created_by," + string.Join(",", copied)
					+ ") values(@entity,@input_def_id,@i_hr,@i_name," + ItemValues() + ",-1,@i_grade,@i_uid,@user_id," + string.Join(",", copied.Select(c => "@h_" + c)) + ")");
				foreach (DataRow p in periods.Rows)
					if (p["emp_id"].ToString() == h["emp_id"].ToString() && Enumerable.Range(0, 11).All(n => p["segment_code" + n.ToString("00")].ToString() == h["segment_code" + n.ToString("00")].ToString()))
					{
						call["@i_period"] = p["period"];
						call["@i_allocation"] = p["allocation"];
						call.Execute("insert into p_pln.hr_periods(entity_id,input_def_id,hr_unique_id,col_seq,allocation) values(@entity,@input_def_id,@i_uid,@i_period,@i_allocation)");
					}
			}
			call.Execute("delete p_pln.hr_import_holding" + Staged);
			call.Execute("delete p_pln.hr_import_periods_holding" + Staged);
		}

		// Makes the staged line items of the form (by name, one id for an item's periods) at the
		// form's book: @remove_existing 1 first removes the form's items of the same accounts and
		// year, else an item replaces the one of its name for the same period; @reverse_sign 1 turns
		// the signs; @recalc 1 makes each figure touched the sum of its items. @return_val: 0
		// imported, -2 nothing staged.
		[SqlProcedure("p_pln.import_line_items")]
		static void ImportLineItems(SqlProcedureCall call)
		{
			const string Staged = " where entity_id=@entity_id and input_def_id=@input_def_id and user_id=@user_id";
			DataTable staged = call.Query("select * from p_pln.lineitem_import_holding" + Staged);
			call["@return_val"] = staged.Rows.Count == 0 ? -2 : 0;
			call["@i_entity"] = call["@entity_id"];
			DataTable books = call.Query("select c.book_code from columns c inner join p_pln.input_def d on d.entry_columns=c.set_id where d.entity_id=@entity_id and d.input_def_id=@input_def_id and c.book_code>=0 order by c.sequence");
			if (books.Rows.Count == 0)
				books = call.Query("select min(book_code_id) from book_codes where entity_id=@entity_id");
			call["@i_book"] = books.Rows[0][0] is DBNull ? -1 : books.Rows[0][0];
			int sign = Convert.ToInt32(call["@reverse_sign"]) == 1 ? -1 : 1;
			var keys = new List<object[]>();
			var cleared = new HashSet<string>();
			foreach (DataRow s in staged.Rows)
			{
				int[] ids = ImportItems(call, s, "segment_code", "segment_id");
				if (ids == null)
					continue;
				string accounts = "entity_id=@entity_id and input_def_id=@input_def_id and book_code_id=@i_book and year=@i_year and " + SetItems(call, ids, "seg", "_id");
				call["@i_year"] = s["year"];
				call["@i_period"] = s["period"];
				call["@i_name"] = s["line_id"];
				if (Convert.ToInt32(call["@remove_existing"]) == 1 && cleared.Add(s["year"] + "|" + string.Join("|", ids)))
				{
					keys.AddRange(call.Query("select distinct book_code_id,year,period," + ItemColumns("seg", "_id") + " from p_pln.line_items where " + accounts).Rows.Cast<DataRow>().Select(r => r.ItemArray));
					call.Execute("delete p_pln.line_items where " + accounts);
				}
				call["@i_item"] = KeptId(call, "select line_item_id from p_pln.line_items where " + accounts + " and name=@i_name");
				call.Execute("delete p_pln.line_items where " + accounts + " and period=@i_period and name=@i_name");
				call["@i_label"] = s["line_label"];
				call["@i_amount"] = sign * Convert.ToDecimal(s["amount"] is DBNull ? 0m : s["amount"]);
				call.Execute("insert into p_pln.line_items(entity_id,input_def_id,line_item_id,name,label,book_code_id,year,period," + ItemColumns("seg", "_id") + ",amount,user_id) values(@entity_id,@input_def_id,@i_item,@i_name,@i_label,@i_book,@i_year,@i_period," + ItemValues() + ",@i_amount,@user_id)");
				keys.Add(new object[] { call["@i_book"], s["year"], s["period"] }.Concat(ids.Cast<object>()).ToArray());
			}
			call.Execute("delete p_pln.lineitem_import_holding" + Staged);
			if (Convert.ToInt32(call["@recalc"]) == 1)
				foreach (object[] key in keys.Distinct(new SameValues()).ToList())
					LineItemBalance(call, key, false);
		}

		// Makes the staged custom entries of the form, by custom type and value (codes of the form's
		// types and values); an entry replaces the one of its name, segment items and year.
		[SqlProcedure("p_pln.import_custom_data")]
		static void ImportCustomData(SqlProcedureCall call)
		{
			const string Staged = " where entity_id=@entity and input_def_id=@input_def_id and user_id=@user_id";
			call["@i_entity"] = call["@entity"];
			foreach (DataRow s in call.Query("select * from p_pln.customitem_import_holding" + Staged).Rows)
			{
				int[] ids = ImportItems(call, s, "segment_code", null);
				if (ids == null)
					continue;
				call["@i_type_name"] = s["custom_type_name"];
				call["@i_value_name"] = s["custom_value_name"];
				DataTable type = call.Query("select cstm_type_uid from p_pln.customtype_def where entity_id=@entity and input_def_id=@input_def_id and code=@i_type_name");
				DataTable value = call.Query("select cstm_value_uid from p_pln.customvalue_def where entity_id=@entity and input_def_id=@input_def_id and code=@i_value_name");
				call["@i_type"] = type.Rows.Count > 0 ? type.Rows[0][0] : DBNull.Value;
				call["@i_value"] = value.Rows.Count > 0 ? value.Rows[0][0] : DBNull.Value;
				foreach (string c in new[] { "custom_name", "custom_label", "year", "start_period", "end_period", "units", "rates", "information1", "information2" })
					call["@h_" + c] = s[c];
				string entry = " where entity_id=@entity and input_def_id=@input_def_id and name=@h_custom_name and year=@h_year and " + SetItems(call, ids, "segment_id");
				call["@i_id"] = KeptId(call, "select custom_id from p_pln.custom_input" + entry);
				call.Execute("delete p_pln.custom_input" + entry);
				call.Execute("insert into p_pln.custom_input(entity_id,input_def_id,custom_id,name,label," + ItemColumns("segment_id") + ",start_per,end_per,year,cstm_type_uid,cstm_value_uid,units,rates,information1,information2) values(@entity,@input_def_id,@i_id,@h_custom_name,@h_custom_label," + ItemValues()
					+ ",@h_start_period,@h_end_period,@h_year,@i_type,@i_value,@h_units,@h_rates,@h_information1,@h_information2)");
			}
			call.Execute("delete p_pln.customitem_import_holding" + Staged);
		}

		// Makes the staged capital purchases of the form, by capital type (name of the form's type);
		// a purchase replaces the one of its name and segment items.
		[SqlProcedure("p_pln.import_capital_data")]
		static void ImportCapitalData(SqlProcedureCall call)
		{
			const string Staged = " where entity_id=@entity and input_def_id=@input_def_id and user_id=@user_id";
			call["@i_entity"] = call["@entity"];
			foreach (DataRow s in call.Query("select * from p_pln.capital_import_holding" + Staged).Rows)
			{
				int[] ids = ImportItems(call, s, "segment_code", null);
				if (ids == null)
					continue;
				call["@i_type_name"] = s["capital_type_name"];
				DataTable type = call.Query("select capital_type_uid from p_pln.capital_type_def where entity_id=@entity and input_def_id=@input_def_id and name=@i_type_name");
				call["@i_type"] = type.Rows.Count > 0 ? type.Rows[0][0] : DBNull.Value;
				foreach (string c in new[] { "capital_name", "capital_label", "purchase_date", "depreciation_start_date", "purchase_num", "purchase_price", "use_default_price" })
					call["@h_" + c] = s[c];
				string purchase = " where entity_id=@entity and input_def_id=@input_def_id and name=@h_capital_name and " + SetItems(call, ids, "segment_id");
				call["@i_id"] = KeptId(call, "select capital_id from p_pln.capital_input" + purchase);
				call.Execute("delete p_pln.capital_input" + purchase);
				call.Execute("insert into p_pln.capital_input(entity_id,input_def_id,capital_id,name,label," + ItemColumns("segment_id") + ",purchase_price,purchase_date,depreciation_start,purchase_num,use_default,created_by,capital_type_uid) values(@entity,@input_def_id,@i_id,@h_capital_name,@h_capital_label," + ItemValues()
					+ ",@h_purchase_price,@h_purchase_date,@h_depreciation_start_date,@h_purchase_num,@h_use_default_price,@user_id,@i_type)");
			}
			call.Execute("delete p_pln.capital_import_holding" + Staged);
		}
	}
}
