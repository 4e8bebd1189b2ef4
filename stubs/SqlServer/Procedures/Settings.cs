// Part of the SQL Server stand-in: the stored procedures of colours, dashboards and the history
// logs (colors, user_dashboard, events, activities), written from their callers in
// EntitiesDataAdapter and SettingsDataAdapter.
namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// The colours of a user in an entity (in entity 0 the factory palette, user -1, which
		// UpdateColors edits there). A user without colours of their own gets a copy of the
		// entity's default (user -1), else of the factory palette, for UpdateColors to change.
		[SqlProcedure("p_base.GetUserColors")]
		static void GetUserColors(SqlProcedureCall call)
		{
			call["@owner"] = (int)call["@entity_id"] == 0 ? -1 : call["@user_id"];
			const string Copy = "insert into colors select @entity_id,@owner,color_id,label,forecolor,backcolor,sort_order,single_color,comment from colors where ";
			if (call.Query("select color_id from colors where entity_id=@entity_id and user_id=@owner").Rows.Count == 0
				&& call.Execute(Copy + "entity_id=@entity_id and user_id=-1") <= 0)
				call.Execute(Copy + "entity_id=0 and user_id=-1");
			call.ResultSets.Add(call.Query("select color_id,label,forecolor,backcolor,sort_order,single_color,comment,convert(int,0) status from colors where entity_id=@entity_id and user_id=@owner order by sort_order,color_id"));
		}

		// The user's dashboard selections of one type in the entity, in the order saved.
		[SqlProcedure("p_base.GetUserDashboard")]
		static void GetUserDashboard(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select entity_id,user_id,report_id,dashboard_id,dashboard_type,source,use_latest,tile_size from user_dashboard where entity_id=@entity_id and user_id=@user and dashboard_type=@type order by dashboard_id"));
		}

		// Clears the activities (@item_type 1) or events (2) of the entity (entity 0: of every
		// entity): all of them (@deleteAll 1) or those before @deleteFromDate, a date as SQL Server
		// counts it in days from 1900-01-01. Item type 0: the audit history of form @input_def_id
		// (InputDataAdapter.ClearAuditHistory; see InputData.cs).
		[SqlProcedure("p_base.ClearHistoryItems")]
		static void ClearHistoryItems(SqlProcedureCall call)
		{
			string table, date;
			switch (Convert.ToInt32(call["@item_type"]))
			{
				case 1: table = "activities"; date = "activity_date"; break;
				case 2: table = "events"; date = "event_date"; break;
				case 0: call.RowsAffected = ClearInputHistory(call); return;
				default: call.RowsAffected = 0; return;
			}
			call["@before"] = new DateTime(1900, 1, 1).AddDays((double)Convert.ToDecimal(call["@deleteFromDate"]));
			call.RowsAffected = call.Execute("delete " + table + " where (@entity_id=0 or entity_id=@entity_id) and (@deleteAll=1 or " + date + "<@before)");
		}
	}
}
