// Part of the SQL Server stand-in: the stored procedures of entities and their reference data
// (entities, roles, userentity, currency_definition, number_formats, book_codes, flat_books,
// account_types, transaction_attr, gl_calendar, gl_year), written from their callers in
// EntitiesDataAdapter and BookCodesDataAdapter.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The base structure of a new entity (its entities row is already inserted): the roles and the
		// reference data of @sourceEntity, copied; @adminUser mapped to it in its admin role; and its
		// current tree scenario.
		[SqlProcedure("p_base.CreateEntity")]
		static void CreateEntity(SqlProcedureCall call)
		{
			// Each role copied gets a new role_id (an identity, as InsertRoles reads it), with its permissions; the copy of the source's administrator role is the new entity's.
			foreach (DataRow role in call.Query("select role_id from roles where entity_id=@sourceEntity order by role_id").Rows)
			{
				call["@sourceRole"] = role[0];
				call["@newRole"] = 0;
				call.Execute("insert into roles(entity_id,name,message,readonly,disabled,license_type) select @newEntity,name,message,readonly,disabled,license_type from roles where entity_id=@sourceEntity and role_id=@sourceRole");
				call.Execute("select @newRole=SCOPE_IDENTITY()");
				call.Execute("insert into permissions(entity_id,role_id,permission_id,granted,view_order,view_group) select @newEntity,@newRole,permission_id,granted,view_order,view_group from permissions where entity_id=@sourceEntity and role_id=@sourceRole");
				call.Execute("update entities set admin_role=@newRole where entity_id=@newEntity and @sourceRole=(select admin_role from entities where entity_id=@sourceEntity)");
			}
			call.Execute("insert into userentity(entity_id,user_id,role_id,mapped) select entity_id,@adminUser,admin_role,1 from entities where entity_id=@newEntity and @adminUser>0");
			// Every other user gets a row in the new entity, as InsertUsers gives a new user one in every entity.
			call.Execute("insert into userentity(entity_id,user_id) select @newEntity,user_id from users where user_id<>@adminUser");
			call.Execute("insert into currency_definition(entity_id,code,label,currency_symbol,currency_default,currency_unit,inactive) select @newEntity,code,label,currency_symbol,currency_default,currency_unit,inactive from currency_definition where entity_id=@sourceEntity");
			call.Execute("insert into number_formats(entity_id,format_name,format_string,inactive,comment) select @newEntity,format_name,format_string,inactive,comment from number_formats where entity_id=@sourceEntity order by format_id");
			call.Execute("insert into book_codes(entity_id,label,inactive,comment,is_default,allow_data_entry,budget_open_years) select @newEntity,label,inactive,comment,is_default,allow_data_entry,budget_open_years from book_codes where entity_id=@sourceEntity order by book_code_id");
			call.Execute("insert into account_types(entity_id,type_id,label) select @newEntity,type_id,label from account_types where entity_id=@sourceEntity");
			call.Execute("insert into transaction_attr(entity_id,attr_type,col_num,name,label) select @newEntity,attr_type,col_num,name,label from transaction_attr where entity_id=@sourceEntity");
			call.Execute("insert into gl_calendar(entity_id,fiscal_period,fiscal_year,description,end_date,period_end_date) select @newEntity,fiscal_period,fiscal_year,description,end_date,period_end_date from gl_calendar where entity_id=@sourceEntity");
			call.Execute("insert into gl_year(entity_id,fiscal_year,begin_date,end_date,num_periods,current_period,period_begin_date,period_end_date) select @newEntity,fiscal_year,begin_date,end_date,num_periods,current_period,period_begin_date,period_end_date from gl_year where entity_id=@sourceEntity");
			// The entity's own current tree scenario (scenario ids are shared by all entities).
			call["@tree_scenario"] = 0;
			call.Execute("insert into raw_tree_scenarios(entity_id,name) values(@newEntity,'Current') select @tree_scenario=SCOPE_IDENTITY()");
			call.Execute("update entities set current_tree_scenario_id=@tree_scenario where entity_id=@newEntity");
			call["@entity_id"] = call["@newEntity"];
			FlattenBooks(call);
		}

		// Removes the entity: its rows in every table (of every schema) that has an entity_id column.
		[SqlProcedure("p_base.RemoveEntity")]
		static void RemoveEntity(SqlProcedureCall call)
		{
			var tables = new List<string>();
			foreach (string schema in new[] { "main" }.Concat(SqlConnection.Schemas))
				foreach (DataRow table in call.Query("select name from " + schema + ".sqlite_master where type='table'").Rows)
					foreach (DataRow column in call.Query("select name from pragma_table_info('" + table[0] + "','" + schema + "')").Rows)
						if (string.Equals(column["name"].ToString(), "entity_id", StringComparison.OrdinalIgnoreCase))
							tables.Add((schema == "main" ? "" : schema + ".") + table[0]);
			foreach (string table in tables)
				call.Execute("delete " + table + " where entity_id=@deleteEntity");
		}

		// Rebuilds flat_books for the entity: a row for each active book that allows data entry and
		// each year (four digits) that its budget_open_years lists.
		[SqlProcedure("p_base.FlattenBooks")]
		static void FlattenBooks(SqlProcedureCall call)
		{
			call.Execute("delete flat_books where entity_id=@entity_id");
			foreach (DataRow book in call.Query("select book_code_id,budget_open_years from book_codes where entity_id=@entity_id and inactive=0 and allow_data_entry<>0").Rows)
				foreach (Match year in Regex.Matches(book[1].ToString(), @"\b\d{4}\b"))
				{
					call["@flat_book"] = book[0];
					call["@flat_year"] = int.Parse(year.Value);
					call.Execute("insert into flat_books(entity_id,book_code_id,fiscal_year) select @entity_id,@flat_book,@flat_year where not exists (select 1 from flat_books where entity_id=@entity_id and book_code_id=@flat_book and fiscal_year=@flat_year)");
				}
		}

		// Deletes one item of the entity by type: 11 (DeleteItemBookCode) a book code, 12
		// (DeleteItemNumberFormat) a number format; 0 to 10 are segment items (the segment number).
		[SqlProcedure("DeleteItem")]
		static void DeleteItem(SqlProcedureCall call)
		{
			switch (Convert.ToInt32(call["@item_type"]))
			{
				case 11:
					call.RowsAffected = call.Execute("delete book_codes where entity_id=@entity_id and book_code_id=@item_id");
					break;
				case 12:
					call.RowsAffected = call.Execute("delete number_formats where entity_id=@entity_id and format_id=@item_id");
					break;
				default:
					DeleteSegmentItem(call);
					break;
			}
		}

		// The segment items' part of DeleteItem, written with the segment tables.
		static partial void DeleteSegmentItem(SqlProcedureCall call);
	}
}
