// Part of the SQL Server stand-in: the stored procedures of input form definitions (copy, removal,
// the input navigation tree) and of the locks on forms and sets (input entry locks, set edit locks),
// written from their callers in InputDataAdapter and EntitiesDataAdapter and the tables of
// db/schema.sql.
using System.Collections.Generic;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The tables that hold an input form's rows, with the column naming the form.
		static readonly string[][] InputParts =
		{
			new[] { "p_pln.input_assign", "input_id" },
			new[] { "p_pln.input_override", "input_def_id" },
			new[] { "p_pln.spread_methods", "input_def_id" },
			new[] { "p_pln.input_locks", "input_def_id" },
			new[] { "p_pln.hr_benefit_filters", "input_def_id" },
			new[] { "p_pln.hr_benefit_filter_map", "input_def_id" },
			new[] { "p_pln.custom_value_filters", "input_def_id" },
			new[] { "p_pln.custom_value_filter_map", "input_def_id" },
			new[] { "p_pln.screen_layout", "input_def_id" },
			new[] { "p_pln.screen_format", "input_def_id" },
			new[] { "p_pln.benefit_types", "input_def_id" },
			new[] { "p_pln.capital_type_def", "input_def_id" },
			new[] { "p_pln.customtype_def", "input_def_id" },
			new[] { "p_pln.customvalue_def", "input_def_id" },
			new[] { "p_pln.paygrade_def", "input_def_id" },
			new[] { "p_pln.paygradetype", "input_def_id" },
			new[] { "p_pln.hr_benefits", "input_def_id" },
			new[] { "p_pln.custom_segment", "input_def_id" },
			new[] { "p_pln.custom_unit_rates", "input_def_id" },
		};

		// Removes input form @input_def_id of entity @entity with its visibility, overrides, spread
		// methods, entry locks, filters, screens, HR setup, capital and custom types and its place in
		// the folder tree; the rows affected are those of all.
		[SqlProcedure("p_pln.RemoveInputDefinition")]
		static void RemoveInputDefinition(SqlProcedureCall call)
		{
			int rows = call.Execute("delete p_pln.input_def where input_def_id=@input_def_id and entity_id=@entity");
			if (rows == 0)
			{
				call.RowsAffected = 0;
				return;
			}
			foreach (string[] part in InputParts)
				rows += call.Execute("delete " + part[0] + " where " + part[1] + "=@input_def_id and entity_id=@entity");
			rows += call.Execute("delete p_base.inputfolders where child=@input_def_id and child_is_folder=0 and entity_id=@entity");
			call.RowsAffected = rows;
		}

		// Copies input form @source under name @name and label @label, created by @user, unlocked,
		// with the rows of its parts (not its entry locks); the copied parts get new uids, mapped alike
		// wherever one part names another (the entity's pay grade master list is shared, not copied);
		// @input_def_id is the copy. A name already taken in the entity fails as the unique key does.
		[SqlProcedure("p_pln.CopyInputDefinition")]
		static void CopyInputDefinition(SqlProcedureCall call)
		{
			DataTable source = call.Query("select * from p_pln.input_def where input_def_id=@source");
			if (source.Rows.Count == 0)
				throw new SqlException("Input definition " + call["@source"] + " does not exist.", 50000, null);
			var columns = new List<string>();
			foreach (DataColumn c in source.Columns)
				if (c.ColumnName != "input_def_id" && c.ColumnName != "name" && c.ColumnName != "label" && c.ColumnName != "created_by"
					&& c.ColumnName != "create_date" && c.ColumnName != "modify_by" && c.ColumnName != "modify_date"
					&& c.ColumnName != "edit_session" && c.ColumnName != "last_used_date")
					columns.Add(c.ColumnName);
			string copied = string.Join(",", columns);
			call.Execute("insert into p_pln.input_def(name,label,created_by,create_date,modify_by,modify_date,edit_session," + copied + ")" +
				" select @name,@label,@user,getdate(),@user,getdate(),0," + copied + " from p_pln.input_def where input_def_id=@source");
			call.Execute("select @input_def_id=input_def_id from p_pln.input_def where entity_id=(select entity_id from p_pln.input_def where input_def_id=@source) and name=@name");
			var uids = new Dictionary<Guid, Guid>();
			foreach (string[] part in InputParts)
			{
				if (part[0] == "p_pln.input_locks")
					continue;
				foreach (DataRow row in call.Query("select * from " + part[0] + " where " + part[1] + "=@source").Rows)
				{
					var names = new List<string>();
					var values = new List<string>();
					foreach (DataColumn c in row.Table.Columns)
					{
						if (c.ColumnName == "override_id")
							continue;
						object value = row[c];
						if (c.ColumnName == part[1])
							value = call["@input_def_id"];
						else if (value is Guid && c.ColumnName != "paygrade_master_uid")
						{
							Guid uid;
							if (!uids.TryGetValue((Guid)value, out uid))
								uids[(Guid)value] = uid = Guid.NewGuid();
							value = uid;
						}
						call["@v" + names.Count] = value;
						values.Add("@v" + names.Count);
						names.Add(c.ColumnName);
					}
					call.Execute("insert into " + part[0] + "(" + string.Join(",", names) + ") values(" + string.Join(",", values) + ")");
				}
			}
		}

		// The input navigation tree (p_base.GetNavBarTree, NavBarID 4): the entity's input folders and
		// the forms that @user_id sees (with @role_id above 0: assigned to the user, to role @role_id
		// or to everyone; else every form), filtered by @filter_type as GetInputList filters (0 HR,
		// 1 line items, 2 capital, 3 custom); name is the form's id, description its label.
		static void InputNavBarTree(SqlProcedureCall call)
		{
			string filter = "";
			switch (Convert.ToInt32(call["@filter_type"]))
			{
				case 0: filter = " and d.use_hr=1"; break;
				case 1: filter = " and d.use_line_items=1"; break;
				case 2: filter = " and d.use_capital=1"; break;
				case 3: filter = " and d.use_custom=1"; break;
			}
			call.ResultSets.Add(call.Query(
				"select f.fid+0 child,f.name name,f.name description,isnull(r.parent,-1) parent,1 child_is_folder from p_base.input_folder_master f" +
				" left join p_base.inputfolders r on r.entity_id=f.entity_id and r.child=f.fid and r.child_is_folder=1 where f.entity_id=@entity_id" +
				" union all select d.input_def_id,d.name,d.label,isnull(r.parent,-1),0 from p_pln.input_def d" +
				" left join p_base.inputfolders r on r.entity_id=d.entity_id and r.child=d.input_def_id and r.child_is_folder=0 where d.entity_id=@entity_id" +
				" and (@role_id<=0 or exists (select 1 from p_pln.input_assign a where a.entity_id=d.entity_id and a.input_id=d.input_def_id" +
				" and (a.user_id=@user_id or a.user_id=-@role_id or a.user_id=-32768)))" + filter +
				" order by child_is_folder desc,name"));
		}

		// The fields of a form's entry screens: every role's (@define 1, to define them), else those
		// of the role that user @user_id has in the entity.
		[SqlProcedure("p_pln.GetInputScreenLayout")]
		static void GetInputScreenLayout(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select entity_id,input_def_id,screen_id,role_id,field_id,enabled from p_pln.screen_layout" +
				" where entity_id=@entity_id and input_def_id=@input_def_id and (@define=1 or role_id in" +
				" (select role_id from userentity where entity_id=@entity_id and user_id=@user_id)) order by screen_id,role_id,field_id"));
		}

		// The formats of the fields of a form's entry screens.
		[SqlProcedure("p_pln.GetInputScreenFormats")]
		static void GetInputScreenFormats(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select entity_id,input_def_id,screen_id,field_id,format_id,decimals,editability from p_pln.screen_format" +
				" where entity_id=@entity_id and input_def_id=@input_def_id order by screen_id,field_id"));
		}

		// A form's HR benefit types, each with status 0 for the caller to mark.
		[SqlProcedure("p_pln.GetHRBenefitTypes")]
		static void GetHRBenefitTypes(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select entity_id,input_def_id,benefit_type_uid,name,base_pay,bonus_pay,overtime_pay,commission_pay,comment,0 status" +
				" from p_pln.benefit_types where entity_id=@entity_id and input_def_id=@input_def_id order by name"));
		}

		// A form's capital types, each with status 0 for the caller to mark.
		[SqlProcedure("p_pln.GetCapitalTypes")]
		static void GetCapitalTypes(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select *,0 status from p_pln.capital_type_def where entity_id=@entity_id and input_def_id=@input_def_id order by name"));
		}

		// A form's custom entry definitions by @type: 0 its entry types, 1 its entry values, each with
		// status 0 for the caller to mark; 2 the lists of its two custom information fields (the
		// values entered in them, p_pln.custom_input of budget data entry).
		[SqlProcedure("p_pln.GetCustomEntryData")]
		static void GetCustomEntryData(SqlProcedureCall call)
		{
			switch (Convert.ToInt32(call["@type"]))
			{
				case 0:
					call.ResultSets.Add(call.Query("select *,0 status from p_pln.customtype_def where entity_id=@entity_id and input_def_id=@input_def_id order by code"));
					break;
				case 1:
					call.ResultSets.Add(call.Query("select *,0 status from p_pln.customvalue_def where entity_id=@entity_id and input_def_id=@input_def_id order by code"));
					break;
				default:
					call.ResultSets.Add(call.Query("select distinct 1 list,information1 value from p_pln.custom_input where entity_id=@entity_id and input_def_id=@input_def_id and isnull(information1,'')<>''" +
						" union select distinct 2,information2 from p_pln.custom_input where entity_id=@entity_id and input_def_id=@input_def_id and isnull(information2,'')<>'' order by 1,2"));
					break;
			}
		}

		// Pay grades: the entity's master list (@master 1, with master_status 0), or a form's pay grades,
		// one row for each of its pay types (pay_type_id -1 when it has none) with the pay type's code
		// and label (ptcode, ptlabel), figures and accounts, each with status 0 and master_status 0
		// for the caller to mark (UpdateInputDefHRSetup saves both from such rows).
		[SqlProcedure("p_pln.GetPayGrades")]
		static void GetPayGrades(SqlProcedureCall call)
		{
			if (Convert.ToInt32(call["@master"]) == 1)
			{
				call.ResultSets.Add(call.Query("select *,0 master_status from p_pln.pay_grade_master where entity_id=@entity_id order by code"));
				return;
			}
			string types = "";
			foreach (string account in new[] { "pay_account", "bonus_acct", "bonus1_acct", "bonus2_acct", "bonus3_acct", "bonus4_acct", "profit_sharing_acct", "hours_account", "heads_account", "fte_account" })
				for (int i = 0; i < 11; i++)
					types += ",isnull(t." + account + "_" + i.ToString("00") + ",-1) " + account + "_" + i.ToString("00");
			call.ResultSets.Add(call.Query("select g.*,isnull(t.pay_type_id,-1) pay_type_id,isnull(t.code,'') ptcode,isnull(t.label,'') ptlabel," +
				"isnull(t.pay_type_percent,0) pay_type_percent,isnull(t.pay_factor,0) pay_factor" + types +
				",isnull(t.calculate_benefits,0) calculate_benefits,isnull(t.calculate_taxes,0) calculate_taxes,isnull(t.calculate_bonus,0) calculate_bonus,0 status,0 master_status" +
				" from p_pln.paygrade_def g left join p_pln.paygradetype t on t.entity_id=g.entity_id and t.input_def_id=g.input_def_id and t.paygrade_uid=g.paygrade_uid" +
				" where g.entity_id=@entity_id and g.input_def_id=@input_def_id order by g.code,t.pay_type_id"));
		}

		// The pay types that a form's pay grades use.
		[SqlProcedure("p_pln.GetPayTypes")]
		static void GetPayTypes(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select distinct pay_type_id,code,label from p_pln.paygradetype" +
				" where entity_id=@entity_id and input_def_id=@input_def_id order by pay_type_id"));
		}

		// A form's HR benefits, each with status 0 for the caller to mark.
		[SqlProcedure("p_pln.GetHRBenefits")]
		static void GetHRBenefits(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select *,0 status from p_pln.hr_benefits where entity_id=@entity_id and input_def_id=@input_def_id order by code"));
		}

		// A form's custom segments, each with status 0 for the caller to mark.
		[SqlProcedure("p_pln.GetCustomSegmentItems")]
		static void GetCustomSegmentItems(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select *,0 status from p_pln.custom_segment where entity_id=@entity_id and input_def_id=@input_def_id order by segment_id,code"));
		}

		// The unit rates of a form's custom segments, each with status 0 for the caller to mark.
		[SqlProcedure("p_pln.GetCustomRates")]
		static void GetCustomRates(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select *,0 status from p_pln.custom_unit_rates where entity_id=@entity_id and input_def_id=@input_def_id order by code,col_seq"));
		}

		// After a form's custom entry types and values change (UpdateInputDefCustomValueDef): the
		// custom entries of the form that name a type or value (a uid, not NULL or Guid.Empty) that the
		// form no longer defines go.
		[SqlProcedure("p_pln.VerifyCustomValues")]
		static void VerifyCustomValues(SqlProcedureCall call)
		{
			call["@none"] = Guid.Empty;
			call.Execute("delete p_pln.custom_input where entity_id=@entity_id and input_def_id=@input_def_id" +
				" and ((isnull(cstm_type_uid,@none)<>@none and cstm_type_uid not in (select cstm_type_uid from p_pln.customtype_def where entity_id=@entity_id and input_def_id=@input_def_id))" +
				" or (isnull(cstm_value_uid,@none)<>@none and cstm_value_uid not in (select cstm_value_uid from p_pln.customvalue_def where entity_id=@entity_id and input_def_id=@input_def_id)))");
		}

		// The employees that can be added to input form @input_def_id: the active ones of the entity's
		// employee list (p_pln.hr_master, kept by HR management) not yet on the form (p_pln.hr_input).
		[SqlProcedure("p_pln.GetEmployeeAddList")]
		static void GetEmployeeAddList(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select * from p_pln.hr_master where entity_id=@entity_id and isnull(inactive,0)=0 and hr_id not in" +
				" (select hr_id from p_pln.hr_input where entity_id=@entity_id and input_def_id=@input_def_id and hr_id is not null) order by name"));
		}

		// Takes (or finds) an entry lock of session @session_id on input form @input_def_id: @locktype
		// 0 (DataConstants.Set.ManagementLockType.Generic) on the segment items @seg0_id..@seg10_id,
		// 1 (HR) and 2 (Custom) on the form's management. Locks of sessions that are gone are dropped
		// first. Returns the lock row; locked is 1 when another session holds it (the caller may
		// not enter), 0 when it is this session's.
		[SqlProcedure("p_pln.GetInputLock")]
		static void GetInputLock(SqlProcedureCall call)
		{
			string match = "input_def_id=@input_def_id and lock_type=@locktype";
			for (int i = 0; i < 11; i++)
			{
				string name = "@seg" + i + "_id";
				if (!call.Parameters.Contains(name))
					call[name] = -1;
				match += " and seg" + i + "_id=" + name;
			}
			call.Execute("delete p_pln.input_locks where session_id not in (select session_id from usersession)");
			call["@lock_id"] = DBNull.Value;
			call.Execute("select @lock_id=input_lock_id from p_pln.input_locks where " + match + " and session_id<>@session_id");
			if (call["@lock_id"] == DBNull.Value)
				call.Execute("select @lock_id=input_lock_id from p_pln.input_locks where " + match + " and session_id=@session_id");
			if (call["@lock_id"] == DBNull.Value && call.Execute(
				"insert into p_pln.input_locks(entity_id,input_def_id,lock_type,session_id,user_id,seg0_id,seg1_id,seg2_id,seg3_id,seg4_id,seg5_id,seg6_id,seg7_id,seg8_id,seg9_id,seg10_id)" +
				" select entity_id,@input_def_id,@locktype,session_id,user_id,@seg0_id,@seg1_id,@seg2_id,@seg3_id,@seg4_id,@seg5_id,@seg6_id,@seg7_id,@seg8_id,@seg9_id,@seg10_id from usersession where session_id=@session_id") > 0)
				call.Execute("select @lock_id=max(input_lock_id) from p_pln.input_locks where session_id=@session_id");
			call.ResultSets.Add(call.Query(
				"select l.input_lock_id,l.input_def_id,l.lock_type,l.session_id,l.user_id,isnull(u.username,'') username,isnull(s.hostname,'') hostname,l.lock_date," +
				" case when l.session_id=@session_id then 0 else 1 end locked from p_pln.input_locks l left join users u on u.user_id=l.user_id" +
				" left join usersession s on s.session_id=l.session_id where l.input_lock_id=@lock_id"));
		}

		// The entry locks on the input forms of entity @entity_id: every one for an administrator
		// (@isAdmin 1), else those of user @user.
		[SqlProcedure("p_pln.GetInputLocks")]
		static void GetInputLocks(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query(
				"select l.input_lock_id,l.input_def_id,isnull(i.name,'') name,isnull(i.label,'') label,l.lock_type," +
				"l.seg0_id,l.seg1_id,l.seg2_id,l.seg3_id,l.seg4_id,l.seg5_id,l.seg6_id,l.seg7_id,l.seg8_id,l.seg9_id,l.seg10_id," +
				"l.session_id,l.user_id,isnull(u.username,'') username,isnull(s.hostname,'') hostname,l.lock_date" +
				" from p_pln.input_locks l left join p_pln.input_def i on i.input_def_id=l.input_def_id left join users u on u.user_id=l.user_id" +
				" left join usersession s on s.session_id=l.session_id where l.entity_id=@entity_id and (@isAdmin=1 or l.user_id=@user)" +
				" order by i.name,l.input_lock_id"));
		}

		// The sets whose edit lock a session holds (edit_session not 0), by the set types that
		// ClearSetLocks (EntitiesDataAdapter.ClearOrphanedLock) clears: 1 line sets, 2 column sets,
		// 3 reports, 4 tree scenarios, 5 input forms, 6 report collections; with the session's user.
		// Every lock of entity @entity_id for an administrator (@isAdmin 1), else those of user @user.
		// The tables of other jobs that the database does not hold have no locks.
		static readonly string[][] LockedSets =
		{
			new[] { "1", "line_definitions", "set_id", "label" },
			new[] { "2", "column_definitions", "set_id", "label" },
			new[] { "3", "reports", "report_id", "label" },
			new[] { "4", "raw_tree_scenarios", "scenario_id", "name" },
			new[] { "5", "p_pln.input_def", "input_def_id", "label" },
			new[] { "6", "p_rpt.report_collections", "report_group_id", "label" },
		};

		[SqlProcedure("p_base.GetSetLocks")]
		static void GetSetLocks(SqlProcedureCall call)
		{
			var result = new DataTable();
			result.Columns.Add("set_type", typeof(int));
			result.Columns.Add("set_id", typeof(int));
			result.Columns.Add("name", typeof(string));
			result.Columns.Add("label", typeof(string));
			result.Columns.Add("edit_session", typeof(decimal));
			result.Columns.Add("user_id", typeof(int));
			result.Columns.Add("username", typeof(string));
			result.Columns.Add("hostname", typeof(string));
			foreach (string[] set in LockedSets)
			{
				DataTable found;
				try
				{
					found = call.Query("select t." + set[2] + ",t.name,t." + set[3] + ",t.edit_session,s.user_id,isnull(u.username,''),isnull(s.hostname,'') from " + set[1] + " t" +
						" left join usersession s on s.session_id=t.edit_session left join users u on u.user_id=s.user_id" +
						" where t.entity_id=@entity_id and t.edit_session<>0 and (@isAdmin=1 or s.user_id=@user) order by t.name");
				}
				catch (SqlException)
				{
					continue;
				}
				foreach (DataRow r in found.Rows)
					result.Rows.Add(int.Parse(set[0]), Convert.ToInt32(r[0]), r[1], r[2], Convert.ToDecimal(r[3]), r[4] == DBNull.Value ? -1 : Convert.ToInt32(r[4]), r[5], r[6]);
			}
			call.ResultSets.Add(result);
		}

		// Drops what session @session_id prepared to enter input form @input_id at run date @runDate
		// (p_pln.PrepareInputData): the working copies of its line and column sets and its cells.
		[SqlProcedure("p_pln.CleanInputData")]
		static void CleanInputData(SqlProcedureCall call)
		{
			call["@input_def_id"] = call["@input_id"];
			foreach (string t in new[] { "workline_definitions", "workline_calcs", "workcolumn_definitions", "workcolumn_headers" })
				call.Execute("delete " + t + " where session_id=@session_id and report_id=@input_def_id and rundate=@runDate");
			try
			{
				call.Execute("delete " + WorkTable(call) + " where report_id=@input_def_id and entity_id=@entity_id and session_id=@session_id and rundate=@runDate");
			}
			catch (SqlException)
			{
				// no cells: the session has not opened the form
			}
		}
	}
}
