/*
 * Stores report visibility assignments and report header rows from DataSets into SQL Server
 * tables, scoped to the entity read from a session DataSet. Each method calls KeepAlive and reads
 * the entity id through ParseSessionSet. It then runs parameterised statements on the caller's
 * connection, opening it when needed and closing it in finally blocks. StoreReportVisibility
 * writes user assignments (assign_type 1) and then passes the same table to the role overloads of
 * AddRoleReportVisibility, which derive assign_type 2 rows from the permissions table. Errors
 * inside the statement blocks are logged through LogEvent and swallowed, so callers see only a row
 * count.
 */
namespace DalsaNex
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;

    public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
    {
        /// <summary>
        /// Replaces the user-level assignments (assign_type 1) of a report with the rows of
        /// dReportVisibility and returns how many inserts wrote a row. The old rows are deleted
        /// once, just before the first insert, using the report_id of that row. Assignments for
        /// other report ids later in the table are therefore added without being cleared first.
        /// Each insert writes only when the report belongs to the session's entity. Afterwards the
        /// dataset overload of AddRoleReportVisibility adds role rows, and its count is not part of
        /// the return value.
        /// </summary>
        public static int StoreReportVisibility(System.Data.DataSet dSessionSet, System.Data.DataSet dReportVisibility, SqlConnection connection)
        {
            // check it is one of our datasets
            if (dReportVisibility.Tables[0].TableName != ReportVisibilityTableName)
                return 0;

            // if there are no records, return
            if (dReportVisibility.Tables[ReportVisibilityTableName].Rows.Count == 0)
                return 0;

            // The table checks above run outside any try block, so a DataSet with no tables throws
            // IndexOutOfRangeException to the caller instead of being logged.
            KeepAlive(dSessionSet, connection);
			
			decimal iSessionID;
			int iEntityID;
			int userClass;
			// When the session set cannot be parsed, entity 0 is bound into every statement below,
			// so the delete and the exists check only match rows stored under entity id 0.
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out userClass))
			{
				iSessionID = 0;
				iEntityID = 0;
				userClass = -1; // error
			}
			
            // The adapter only holds the command; statements run through ExecuteNonQuery directly
            // and no Fill or Update call is made on it.
            SqlDataAdapter updateAdapter = new SqlDataAdapter();
            string strSQL = "";

            // Only assign_type 1 rows are removed, so role rows (assign_type 2) written by
            // AddRoleReportVisibility survive this delete.
            string deletestrSQL = "delete report_assign where report_id=@report_id and entity_id=@entity_id and assign_type=1";
            // The insert/select with where exists writes nothing and returns 0 affected rows,
            // without raising an error, when report_id is not one of the entity's reports.
            string insertstrSQL = "insert into report_assign(entity_id,user_id,report_id,assign_type,inactive,comment,can_generate) select @entity_id,@user_id,@report_id,1,0,@comment,@can_generate" +
                                  " where exists (select 1 from reports where report_id=@report_id and entity_id=@entity_id)";
            // One command serves both statements: it starts with the delete text and is switched
            // to the insert text on the first row, so every parameter either text needs is
            // declared once up front.
            SqlCommand command = new SqlCommand(deletestrSQL, connection);

            // Add Parameters to SQLCommand
            command.Parameters.Add("@entity_id", SqlDbType.Int);
            command.Parameters.Add("@report_id", SqlDbType.Int);
            command.Parameters.Add("@user_id", SqlDbType.Int);
            // With a size of 250 set, longer comment strings are cut to 250 characters when the
            // parameter is sent.
            command.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
            command.Parameters.Add("@can_generate", SqlDbType.SmallInt);

            //now perform sql inserts
            int iTotalRecords = 0;
            // iRowAdded counts rows the inserts actually wrote; rows filtered by the exists check
            // or lost to an error add nothing. iTotalRecords only decides whether the one-time
            // delete has run.
            int iRowAdded = 0;
            foreach (DataRow dr in dReportVisibility.Tables[ReportVisibilityTableName].Rows)
            {
                // Parsing happens inside this try. A DBNull cell gives an empty string,
                // SqlInt32.Parse throws, and the row is logged and skipped. A column missing from
                // the table throws ArgumentException and is handled the same way.
                try
                {

                    command.Parameters["@entity_id"].Value = iEntityID;
                    command.Parameters["@report_id"].Value = SqlInt32.Parse(dr[ReportsVisibilityReportIDField].ToString());
                    command.Parameters["@user_id"].Value = SqlInt32.Parse(dr[ReportsVisibilityUserIDField].ToString());
                    command.Parameters["@comment"].Value = new SqlString(dr["comment"].ToString());
                    // SqlInt16.Parse throws OverflowException for values outside -32768..32767,
                    // for example 40000, which skips the row.
                    command.Parameters["@can_generate"].Value = SqlInt16.Parse(dr[ReportsVisibilityCanGenerateField].ToString());

                    // first time in , delete all report assign records, we dont need to delete them each record we write
                    if (iTotalRecords == 0)
                    {
                        // iTotalRecords is incremented only after this block. If the first row
                        // fails to parse or the delete throws, the next row tries the delete
                        // again, this time with its own report_id.
                        strSQL = deletestrSQL;
                        updateAdapter.DeleteCommand = command;
                        updateAdapter.DeleteCommand.Connection = connection;
                        updateAdapter.DeleteCommand.Connection.Open();
                        updateAdapter.DeleteCommand.ExecuteNonQuery();
                    }

                    iTotalRecords++;

                    try
                    {
                        // From here on the command keeps the insert text; later rows go straight
                        // to the insert and the delete text is never restored.
                        strSQL = insertstrSQL;
                        updateAdapter.UpdateCommand = command;
                        updateAdapter.UpdateCommand.CommandText = strSQL;
                        updateAdapter.UpdateCommand.Connection = connection;
                        // The state check matters because on the first row the delete has already
                        // opened the connection, while on later rows the previous row's finally
                        // has closed it.
                        if (updateAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            updateAdapter.UpdateCommand.Connection.Open();
                        }
                        // ExecuteNonQuery returns 1 when the row is inserted and 0 when the exists
                        // filter rejects it.
                        iRowAdded += updateAdapter.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (SqlException oSqlCommandEx)
                    {
                        // Insert failures are caught here so one bad row does not stop the rest;
                        // the outer catches below only see parse or delete errors.
                        string strMessage = oSqlCommandEx.Message;
                        LogEvent(dSessionSet, strSQL, strMessage, "StoreReportVisibility", connection);
                    }
                    catch (ArgumentException argEx)
                    {
                        string strMessage = argEx.Message;
                        LogEvent(dSessionSet, strSQL, strMessage, "StoreReportVisibility", connection);
                    }
                    catch (Exception exp)
                    {
                        string strMessage = exp.Message;
                        LogEvent(dSessionSet, strSQL, strMessage, "StoreReportVisibility", connection);
                    }
                    finally
                    {
                        // The connection is closed after every row, so each insert reopens it; the
                        // outer finally then closes it again, which does nothing on a closed
                        // connection.
                        connection.Close();
                    }
                }
                catch (SqlException oSqlCommandEx)
                {
                    string strMessage = oSqlCommandEx.Message;
                    // For a parse failure strSQL still holds whatever statement text was last
                    // assigned, so the logged SQL may belong to an earlier row.
                    LogEvent(dSessionSet, strSQL, strMessage, "StoreReportVisibility", connection);
                }
                catch (ArgumentException argEx)
                {
                    string strMessage = argEx.Message;
                    LogEvent(dSessionSet, strSQL, strMessage, "StoreReportVisibility", connection);
                }
                catch (Exception exp)
                {
                    string strMessage = exp.Message;
                    LogEvent(dSessionSet, strSQL, strMessage, "StoreReportVisibility", connection);
                }
                finally
                {
                    connection.Close();
                }

            }

            //write all roles for these reports
            AddRoleReportVisibility(dSessionSet, dReportVisibility, connection);

            // Only the user-level insert count is returned; role rows added by the call above are
            // not included.
            return (iRowAdded);
        }

        /// <summary>
        /// Adds role assignments for each report id in the visibility table by calling the
        /// single-report overload once per row and summing its counts. For example, three rows that
        /// each gain two roles return 6. A repeated report id adds nothing the second time, because
        /// the single-report insert skips roles already assigned to that report.
        /// </summary>
        public static int AddRoleReportVisibility(System.Data.DataSet dSessionSet, System.Data.DataSet dReportVisibility, SqlConnection connection)
        {
            // check it is one of our datasets
            if (dReportVisibility.Tables[0].TableName != ReportVisibilityTableName)
                return 0;

            // if there are no records, return
            if (dReportVisibility.Tables[ReportVisibilityTableName].Rows.Count == 0)
                return 0;

            KeepAlive(dSessionSet, connection);
			
			decimal iSessionID;
			int iEntityID;
			int userClass;
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out userClass))
			{
				iSessionID = 0;
				iEntityID = 0;
				userClass = -1; // error
			}

            int iRecordsAdded = 0;
            foreach (DataRow dr in dReportVisibility.Tables[ReportVisibilityTableName].Rows)
            {
                // Int32.Parse of a bad report id throws into the catch below and is logged with
                // the placeholder text "looper". The single-report overload catches its own
                // database errors, so those are logged there instead.
                try
                {
                    //write all roles for these reports
                    iRecordsAdded += AddRoleReportVisibility(dSessionSet, Int32.Parse(dr[ReportsVisibilityReportIDField].ToString()), connection);
                }
                catch (Exception exp)
                {
                    string strMessage = exp.Message;
                    LogEvent(dSessionSet, "looper", strMessage, "AddRoleReportVisibility", connection);
                }
                finally
                {
                    connection.Close();
                }

            }

            return (iRecordsAdded);
        }

        /// <summary>
        /// Inserts a role-level assignment (assign_type 2) for report iReportID for each role of
        /// the session's entity that has permission 30 with granted = 1 and also a permission 9
        /// row. The entity's admin_role and roles already assigned to the report are skipped.
        /// Returns the number of rows inserted, or 0 for a negative id or any error.
        /// </summary>
        public static int AddRoleReportVisibility(System.Data.DataSet dSessionSet, int iReportID, SqlConnection connection)
        {
            // Zero is not rejected; it reaches the query, which inserts nothing unless the entity
            // owns a report with id 0.
            if (iReportID < 0)
                return 0; 

            KeepAlive(dSessionSet, connection);
			
			decimal iSessionID;
			int iEntityID;
			int userClass;
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out userClass))
			{
				iSessionID = 0;
				iEntityID = 0;
				userClass = -1; // error
			}
			
            SqlDataAdapter updateAdapter = new SqlDataAdapter();
            // A role is stored in the user_id column as its negated id, so role 7 is written as
            // -7. can_generate copies the granted value of that role's permission 9 row. The comma
            // joins are inner joins, so a role with no permission 9 row gets no assignment.
            string strSQL = "insert into report_assign (entity_id,user_id,report_id,assign_type,inactive,comment,can_generate) select r.entity_id,p.role_id * -1,report_id,2,0,'',g.granted from reports r, permissions p, permissions g where r.entity_id = @entity_id" +
                            " and p.entity_id = @entity_id and g.entity_id = @entity_id and p.permission_id = 30 and p.granted = 1 and g.permission_id = 9 " +
                            " and p.role_id = g.role_id";

            // The not in test negates role_id the same way, so a role already present for this
            // report under any assign_type is skipped and repeated calls add no duplicates.
            strSQL += " and r.report_id=@report_id " +
                        "and p.role_id*-1 not in (select user_id from report_assign where entity_id=@entity_id and report_id=@report_id)" +
                         " and p.role_id not in (select admin_role from entities where entity_id=@entity_id)";

            SqlCommand command = new SqlCommand(strSQL, connection);

            // Add Parameters to SQLCommand
            command.Parameters.Add("@entity_id", SqlDbType.Int);
            command.Parameters.Add("@report_id", SqlDbType.Int);


            //now perform sql inserts
            int iRowAdded = 0;
            try
            {

                // Only @entity_id and @report_id are bound; everything else the insert writes
                // comes from the joined tables or from literals in the select.
                command.Parameters["@entity_id"].Value = iEntityID;
                command.Parameters["@report_id"].Value = iReportID;

                updateAdapter.UpdateCommand = command;
                updateAdapter.UpdateCommand.CommandText = strSQL;
                updateAdapter.UpdateCommand.Connection = connection;
                if (updateAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                {
                    updateAdapter.UpdateCommand.Connection.Open();
                }
                // Returns the number of role rows inserted, for example 3 when three qualifying
                // roles had no assignment for the report yet.
                iRowAdded += updateAdapter.UpdateCommand.ExecuteNonQuery();
            }
            catch (SqlException oSqlCommandEx)
            {
                string strMessage = oSqlCommandEx.Message;
                LogEvent(dSessionSet, strSQL, strMessage, "AddRoleReportVisibility", connection);
            }
            catch (ArgumentException argEx)
            {
                string strMessage = argEx.Message;
                LogEvent(dSessionSet, strSQL, strMessage, "AddRoleReportVisibility", connection);
            }
            catch (Exception exp)
            {
                string strMessage = exp.Message;
                LogEvent(dSessionSet, strSQL, strMessage, "AddRoleReportVisibility", connection);
            }
            finally
            {
                connection.Close();
            }

            return (iRowAdded);
        }

        /// <summary>
        /// Rebuilds every role-level assignment (assign_type 2) for the session's entity. It
        /// deletes them all, then inserts one row per report for each qualifying role. The
        /// permission and admin_role rules match the single-report overload, but there is no report
        /// filter and no not in check, because the delete has just removed the existing role rows.
        /// </summary>
        public static int AddRoleReportVisibility(System.Data.DataSet dSessionSet, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

			decimal iSessionID;
			int iEntityID;
			int userClass;
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out userClass))
			{
				iSessionID = 0;
				iEntityID = 0;
				userClass = -1; // error
			}
			
            SqlDataAdapter updateAdapter = new SqlDataAdapter();
            string strSQL = @"insert into report_assign (entity_id,user_id,report_id,assign_type,inactive,comment,can_generate) select r.entity_id,p.role_id * -1,report_id,2,0,'',g.granted";
            strSQL += @" from reports r, permissions p, permissions g where r.entity_id = @entity_id and p.entity_id = @entity_id and g.entity_id = @entity_id and p.permission_id = 30";

            strSQL += @" and p.granted = 1 and g.permission_id = 9 and p.role_id = g.role_id and p.role_id not in (select admin_role from entities where entity_id=@entity_id)";

            // Only assign_type 2 rows are removed, so user assignments written by
            // StoreReportVisibility survive a rebuild.
            string deletestrSQL = "delete report_assign where entity_id=@entity_id and assign_type=2";
            // Both the delete and the insert use only @entity_id, so a single parameter serves the
            // whole command.
            SqlCommand command = new SqlCommand(deletestrSQL, connection);

            // Add Parameters to SQLCommand
            command.Parameters.Add("@entity_id", SqlDbType.Int);

            //now perform sql inserts
            int iRowAdded = 0;
            try
            {

                command.Parameters["@entity_id"].Value = iEntityID;

                updateAdapter.UpdateCommand = command;

                // delete all of them first
                updateAdapter.UpdateCommand.CommandText = deletestrSQL;
                updateAdapter.UpdateCommand.Connection = connection;
                if (updateAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                {
                    updateAdapter.UpdateCommand.Connection.Open();
                }
                // The delete count goes into the same total. Removing 5 old role rows and
                // inserting 6 new ones returns 11, not the number of assignments that now exist.
                iRowAdded += updateAdapter.UpdateCommand.ExecuteNonQuery();

                // now insert
                deletestrSQL = strSQL;
                updateAdapter.UpdateCommand.CommandText = deletestrSQL;
                // The connection opened for the delete is still open here, so the insert runs
                // without another state check.
                iRowAdded += updateAdapter.UpdateCommand.ExecuteNonQuery();
            }
            catch (SqlException oSqlCommandEx)
            {
                string strMessage = oSqlCommandEx.Message;
                LogEvent(dSessionSet, deletestrSQL, strMessage, "AddRoleReportVisibility", connection);
            }
            catch (ArgumentException argEx)
            {
                string strMessage = argEx.Message;
                LogEvent(dSessionSet, deletestrSQL, strMessage, "AddRoleReportVisibility", connection);
            }
            catch (Exception exp)
            {
                string strMessage = exp.Message;
                LogEvent(dSessionSet, deletestrSQL, strMessage, "AddRoleReportVisibility", connection);
            }
            finally
            {
                connection.Close();
            }

            return (iRowAdded);
        }

        /// <summary>
        /// Deletes every assignment row for one report within the session's entity, both user rows
        /// (assign_type 1) and role rows (assign_type 2). Returns the number of rows removed, or 0
        /// if the delete failed. A report id belonging to another entity matches nothing and
        /// returns 0.
        /// </summary>
        public static int RemoveAllReportVisibility(System.Data.DataSet dSessionSet, int iReportID, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            int iRows = 0;
			
			decimal iSessionID;
			int iEntityID;
			int userClass;
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out userClass))
			{
				iSessionID = 0;
				iEntityID = 0;
				userClass = -1; // error
			}
			
            SqlDataAdapter updateAdapter = new SqlDataAdapter();
            string strSQL = "";

            // DELETE report assign records
            string deletestrSQL = "delete report_assign where report_id=@report_id and entity_id=@entity_id";
            SqlCommand command = new SqlCommand(deletestrSQL, connection);

            // Add Parameters to SQLCommand
            command.Parameters.Add("@report_id", SqlDbType.Int);
            command.Parameters.Add("@entity_id", SqlDbType.Int);

            try
            {

                command.Parameters["@report_id"].Value = iReportID;
                command.Parameters["@entity_id"].Value = iEntityID;
                strSQL = deletestrSQL;
                updateAdapter.DeleteCommand = command;
                updateAdapter.DeleteCommand.Connection = connection;
                // Open is called with no state check, so the connection must be closed on entry;
                // otherwise Open throws, the error is logged and 0 is returned.
                updateAdapter.DeleteCommand.Connection.Open();
                iRows = updateAdapter.DeleteCommand.ExecuteNonQuery();

            }
            catch (SqlException oSqlCommandEx)
            {
                string strMessage = oSqlCommandEx.Message;
                LogEvent(dSessionSet, strSQL, strMessage, "RemoveAllReportVisibility", connection);
            }
            catch (ArgumentException argEx)
            {
                string strMessage = argEx.Message;
                LogEvent(dSessionSet, strSQL, strMessage, "RemoveAllReportVisibility", connection);
            }
            catch (Exception exp)
            {
                string strMessage = exp.Message;
                LogEvent(dSessionSet, strSQL, strMessage, "RemoveAllReportVisibility", connection);
            }
            finally
            {
                connection.Close();
            }

            return (iRows);
        }

        /// <summary>
        /// Replaces the header rows of a report with the rows of dReportHeaders and returns how
        /// many inserts wrote a row. It follows the StoreReportVisibility pattern: one command
        /// holding every parameter, a single delete keyed by the first processed row's report_id,
        /// then one insert per row. Each insert writes only when the report belongs to the
        /// session's entity. Header rows for other report ids in the table are added without their
        /// old rows being deleted, and no role step follows.
        /// </summary>
        public static int StoreReportHeader(System.Data.DataSet dSessionSet, System.Data.DataSet dReportHeaders, SqlConnection connection)
        {
            // check it is one of our datasets
            if (dReportHeaders.Tables[0].TableName != ReportsHeaderTableName)
                return 0;

            // if there are no records, return
            if (dReportHeaders.Tables[ReportsHeaderTableName].Rows.Count == 0)
                return 0;

            KeepAlive(dSessionSet, connection);
			
			decimal iSessionID;
			int iEntityID;
			int userClass;
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out userClass))
			{
				iSessionID = 0;
				iEntityID = 0;
				userClass = -1; // error
			}
			
            SqlDataAdapter updateAdapter = new SqlDataAdapter();
            string strSQL = "";

            // The subquery limits the delete to reports owned by the session's entity, so a report
            // id belonging to another entity deletes nothing.
            string deletestrSQL = "delete report_headers where report_id=@report_id and report_id in (select report_id from reports where entity_id=@entity_id)";

            // The insert names no columns, so the select list must match the column order and
            // count of report_headers exactly. The order is: report id and row number; text, font,
            // fore and back colour for the left, centre and right cells; the literals 0 and an
            // empty string; the three use-default-font flags; then 36 border values. The border
            // values are type, thickness and colour for the left, right, top and bottom edge of
            // each cell. Adding or reordering a table column breaks this statement.
            string insertstrSQL = "insert into report_headers select " +
            "@report_id,@header_row_num," +
            "@left_text,@left_font,@left_forecolor,@left_backcolor," +
            "@center_text,@center_font,@center_forecolor,@center_backcolor," +
            "@right_text,@right_font,@right_forecolor,@right_backcolor," +
            "0," +
            "''," +
            "@left_use_default_font," +
            "@center_use_default_font," +
            "@right_use_default_font," +
            @"@left_left_line_type,@left_left_line_thickness, @left_left_line_color,@left_right_line_type, @left_right_line_thickness,@left_right_line_color,@left_top_line_type, @left_top_line_thickness,@left_top_line_color,@left_bottom_line_type,@left_bottom_line_thickness, @left_bottom_line_color," +
            @"@center_left_line_type,@center_left_line_thickness, @center_left_line_color,@center_right_line_type, @center_right_line_thickness,@center_right_line_color,@center_top_line_type, @center_top_line_thickness,@center_top_line_color,@center_bottom_line_type,@center_bottom_line_thickness, @center_bottom_line_color," +
            @"@right_left_line_type,@right_left_line_thickness, @right_left_line_color,@right_right_line_type, @right_right_line_thickness,@right_right_line_color,@right_top_line_type, @right_top_line_thickness,@right_top_line_color,@right_bottom_line_type,@right_bottom_line_thickness, @right_bottom_line_color" +
            " where exists (select 1 from reports where report_id=@report_id and entity_id=@entity_id)";


            // The delete text uses only @report_id and @entity_id; the other parameters are
            // declared now so the same command can later run the insert.
            SqlCommand command = new SqlCommand(deletestrSQL, connection);

            // Add Parameters to SQLCommand
            command.Parameters.Add("@report_id", SqlDbType.Int);
            command.Parameters.Add("@entity_id", SqlDbType.Int);
            command.Parameters.Add("@header_row_num", SqlDbType.Int);

            // Text parameters are sized at 250 and font names at 80, so longer values are cut to
            // those lengths when sent.
            command.Parameters.Add("@left_text", SqlDbType.NVarChar, 250);
            command.Parameters.Add("@left_font", SqlDbType.NVarChar, 80);
            command.Parameters.Add("@left_forecolor", SqlDbType.Int);
            command.Parameters.Add("@left_backcolor", SqlDbType.Int);
            command.Parameters.Add("@left_use_default_font", SqlDbType.SmallInt);

            command.Parameters.Add("@center_text", SqlDbType.NVarChar, 250);
            command.Parameters.Add("@center_font", SqlDbType.NVarChar, 80);
            command.Parameters.Add("@center_forecolor", SqlDbType.Int);
            command.Parameters.Add("@center_backcolor", SqlDbType.Int);
            command.Parameters.Add("@center_use_default_font", SqlDbType.SmallInt);

            command.Parameters.Add("@right_text", SqlDbType.NVarChar, 250);
            command.Parameters.Add("@right_font", SqlDbType.NVarChar, 80);
            command.Parameters.Add("@right_forecolor", SqlDbType.Int);
            command.Parameters.Add("@right_backcolor", SqlDbType.Int);
            command.Parameters.Add("@right_use_default_font", SqlDbType.SmallInt);

            // Parameters are bound by name, so the order of these declarations and of the
            // assignments below does not need to follow the insert's select list.
            command.Parameters.Add("@left_left_line_type", SqlDbType.Int);
            command.Parameters.Add("@left_left_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@left_left_line_color", SqlDbType.Int);
            command.Parameters.Add("@left_right_line_type", SqlDbType.Int);
            command.Parameters.Add("@left_right_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@left_right_line_color", SqlDbType.Int);
            command.Parameters.Add("@left_top_line_type", SqlDbType.Int);
            command.Parameters.Add("@left_top_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@left_top_line_color", SqlDbType.Int);
            command.Parameters.Add("@left_bottom_line_type", SqlDbType.Int);
            command.Parameters.Add("@left_bottom_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@left_bottom_line_color", SqlDbType.Int);

            command.Parameters.Add("@center_left_line_type", SqlDbType.Int);
            command.Parameters.Add("@center_left_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@center_left_line_color", SqlDbType.Int);
            command.Parameters.Add("@center_right_line_type", SqlDbType.Int);
            command.Parameters.Add("@center_right_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@center_right_line_color", SqlDbType.Int);
            command.Parameters.Add("@center_top_line_type", SqlDbType.Int);
            command.Parameters.Add("@center_top_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@center_top_line_color", SqlDbType.Int);
            command.Parameters.Add("@center_bottom_line_type", SqlDbType.Int);
            command.Parameters.Add("@center_bottom_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@center_bottom_line_color", SqlDbType.Int);

            command.Parameters.Add("@right_left_line_type", SqlDbType.Int);
            command.Parameters.Add("@right_left_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@right_left_line_color", SqlDbType.Int);
            command.Parameters.Add("@right_right_line_type", SqlDbType.Int);
            command.Parameters.Add("@right_right_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@right_right_line_color", SqlDbType.Int);
            command.Parameters.Add("@right_top_line_type", SqlDbType.Int);
            command.Parameters.Add("@right_top_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@right_top_line_color", SqlDbType.Int);
            command.Parameters.Add("@right_bottom_line_type", SqlDbType.Int);
            command.Parameters.Add("@right_bottom_line_thickness", SqlDbType.Int);
            command.Parameters.Add("@right_bottom_line_color", SqlDbType.Int);

            //now perform sql inserts
            int iTotalRecords = 0;
            int iRowAdded = 0;
            foreach (DataRow dr in dReportHeaders.Tables[ReportsHeaderTableName].Rows)
            {
                try
                {
                    // Each value is parsed from the cell's string form. A DBNull in a text column
                    // becomes an empty string, but in any numeric column it makes Parse throw, and
                    // the whole row is logged and skipped.
                    command.Parameters["@report_id"].Value = SqlInt32.Parse(dr["report_id"].ToString());
                    command.Parameters["@entity_id"].Value = iEntityID;
                    command.Parameters["@header_row_num"].Value = SqlInt32.Parse(dr[ReportsHeadersHeaderRowNumField].ToString());
                    command.Parameters["@left_text"].Value = new SqlString(dr[ReportsHeadersLeftTextField].ToString());
                    command.Parameters["@left_font"].Value = new SqlString(dr[ReportsHeadersLeftFontField].ToString());
                    command.Parameters["@left_forecolor"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftForeColorField].ToString());
                    command.Parameters["@left_backcolor"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftBackColorField].ToString());
                    command.Parameters["@left_use_default_font"].Value = SqlInt16.Parse(dr[ReportsHeadersLeftUseDefaultFont].ToString());
                    command.Parameters["@center_text"].Value = new SqlString(dr[ReportsHeadersCenterTextField].ToString());
                    command.Parameters["@center_font"].Value = new SqlString(dr[ReportsHeadersCenterFontField].ToString());
                    command.Parameters["@center_forecolor"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterForeColorField].ToString());
                    command.Parameters["@center_backcolor"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterBackColorField].ToString());
                    command.Parameters["@center_use_default_font"].Value = SqlInt16.Parse(dr[ReportsHeadersCenterUseDefaultFont].ToString());
                    command.Parameters["@right_text"].Value = new SqlString(dr[ReportsHeadersRightTextField].ToString());
                    command.Parameters["@right_font"].Value = new SqlString(dr[ReportsHeadersRightFontField].ToString());
                    command.Parameters["@right_forecolor"].Value = SqlInt32.Parse(dr[ReportsHeadersRightForeColorField].ToString());
                    command.Parameters["@right_backcolor"].Value = SqlInt32.Parse(dr[ReportsHeadersRightBackColorField].ToString());
                    command.Parameters["@right_use_default_font"].Value = SqlInt16.Parse(dr[ReportsHeadersRightUseDefaultFont].ToString());

                    command.Parameters["@left_left_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftLeftLineTypeField].ToString());
                    command.Parameters["@left_left_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftLeftLineThicknessField].ToString());
                    command.Parameters["@left_right_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftRightLineThicknessField].ToString());
                    command.Parameters["@left_top_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftTopLineThicknessField].ToString());
                    command.Parameters["@left_bottom_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftBottomLineThicknessField].ToString());
                    command.Parameters["@left_left_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftLeftLineColorField].ToString());
                    command.Parameters["@left_right_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftRightLineTypeField].ToString());
                    command.Parameters["@left_right_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftRightLineColorField].ToString());
                    command.Parameters["@left_top_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftTopLineTypeField].ToString());
                    command.Parameters["@left_top_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftTopLineColorField].ToString());
                    command.Parameters["@left_bottom_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftBottomLineTypeField].ToString());
                    command.Parameters["@left_bottom_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersLeftBottomLineColorField].ToString());

                    command.Parameters["@center_left_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterLeftLineTypeField].ToString());
                    command.Parameters["@center_left_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterLeftLineThicknessField].ToString());
                    command.Parameters["@center_right_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterRightLineThicknessField].ToString());
                    command.Parameters["@center_top_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterTopLineThicknessField].ToString());
                    command.Parameters["@center_bottom_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterBottomLineThicknessField].ToString());
                    command.Parameters["@center_left_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterLeftLineColorField].ToString());
                    command.Parameters["@center_right_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterRightLineTypeField].ToString());
                    command.Parameters["@center_right_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterRightLineColorField].ToString());
                    command.Parameters["@center_top_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterTopLineTypeField].ToString());
                    command.Parameters["@center_top_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterTopLineColorField].ToString());
                    command.Parameters["@center_bottom_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterBottomLineTypeField].ToString());
                    command.Parameters["@center_bottom_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersCenterBottomLineColorField].ToString());

                    command.Parameters["@right_left_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersRightLeftLineTypeField].ToString());
                    command.Parameters["@right_left_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersRightLeftLineThicknessField].ToString());
                    command.Parameters["@right_right_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersRightRightLineThicknessField].ToString());
                    command.Parameters["@right_top_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersRightTopLineThicknessField].ToString());
                    command.Parameters["@right_bottom_line_thickness"].Value = SqlInt32.Parse(dr[ReportsHeadersRightBottomLineThicknessField].ToString());
                    command.Parameters["@right_left_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersRightLeftLineColorField].ToString());
                    command.Parameters["@right_right_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersRightRightLineTypeField].ToString());
                    command.Parameters["@right_right_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersRightRightLineColorField].ToString());
                    command.Parameters["@right_top_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersRightTopLineTypeField].ToString());
                    command.Parameters["@right_top_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersRightTopLineColorField].ToString());
                    command.Parameters["@right_bottom_line_type"].Value = SqlInt32.Parse(dr[ReportsHeadersRightBottomLineTypeField].ToString());
                    command.Parameters["@right_bottom_line_color"].Value = SqlInt32.Parse(dr[ReportsHeadersRightBottomLineColorField].ToString());

                    // first time in , delete all report header records, we dont need to delete them each record we write
                    if (iTotalRecords == 0)
                    {
                        // iTotalRecords rises only after this block, so a first row that fails to
                        // parse defers the delete to the next row, which then deletes by its own
                        // report_id.
                        strSQL = deletestrSQL;
                        updateAdapter.DeleteCommand = command;
                        updateAdapter.DeleteCommand.Connection = connection;
                        updateAdapter.DeleteCommand.Connection.Open();
                        updateAdapter.DeleteCommand.ExecuteNonQuery();
                    }

                    iTotalRecords++;

                    try
                    {
                        strSQL = insertstrSQL;
                        updateAdapter.UpdateCommand = command;
                        updateAdapter.UpdateCommand.CommandText = strSQL;
                        updateAdapter.UpdateCommand.Connection = connection;
                        // The delete path leaves the connection open on the first row, while the
                        // finally below closes it after every row, hence the state check.
                        if (updateAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            updateAdapter.UpdateCommand.Connection.Open();
                        }
                        // Adds 1 when the header row is written and 0 when the exists filter
                        // rejects a report of another entity.
                        iRowAdded += updateAdapter.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (SqlException oSqlCommandEx)
                    {
                        string strMessage = oSqlCommandEx.Message;
                        LogEvent(dSessionSet, strSQL, strMessage, "StoreReportHeaders", connection);
                    }
                    catch (ArgumentException argEx)
                    {
                        string strMessage = argEx.Message;
                        LogEvent(dSessionSet, strSQL, strMessage, "StoreReportHeaders", connection);
                    }
                    catch (Exception exp)
                    {
                        string strMessage = exp.Message;
                        LogEvent(dSessionSet, strSQL, strMessage, "StoreReportHeaders", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                catch (SqlException oSqlCommandEx)
                {
                    string strMessage = oSqlCommandEx.Message;
                    // A parse failure is logged with whatever statement text strSQL last held,
                    // which may come from an earlier row.
                    LogEvent(dSessionSet, strSQL, strMessage, "StoreReportHeaders", connection);
                }
                catch (ArgumentException argEx)
                {
                    string strMessage = argEx.Message;
                    LogEvent(dSessionSet, strSQL, strMessage, "StoreReportHeaders", connection);
                }
                catch (Exception exp)
                {
                    string strMessage = exp.Message;
                    LogEvent(dSessionSet, strSQL, strMessage, "StoreReportHeaders", connection);
                }
                finally
                {
                    connection.Close();
                }

            }

            // Only successful header inserts are counted; the delete count is not included.
            return (iRowAdded);
        }
    }
}
