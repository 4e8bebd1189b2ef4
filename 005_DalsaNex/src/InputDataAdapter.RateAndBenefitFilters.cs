/*
 * Reads and writes filter rows and benefit-to-filter mappings in the p_pln schema for one input
 * definition, always scoped to the entity taken from the session dataset. The three Get methods
 * each run one parameterized select and fill a new DataSet. The three Update methods walk rows of
 * a caller-supplied DataSet and send delete, insert or update statements one row at a time. Each
 * method that gets past its early checks calls KeepAlive and ParseSessionSet first and closes the
 * passed connection before it returns. Database and parsing errors are logged through LogEvent and
 * swallowed rather than thrown, so results must be checked instead of relying on exceptions.
 */
namespace DalsaNex {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    using System;
    using System.Data.SqlTypes;
    using System.Data.SqlClient;
    using System.Data;

    /// <summary>
    /// This class contains static methods to manipulate user input/output
    /// data from the database.
    /// </summary>
    /// <remarks>
    /// This object is responsible uploading, downloading, and modifying
    /// benefit user input (currently custom and HR only).
    /// </remarks>
    public sealed partial class InputDataAdapter : GarvizaDataAdapter {
        /// <summary>
        /// This method takes an input reference ID and returns a data set
        /// containing the available filter objects for the specified benefit.
        /// </summary>
        /// <param name="dSessionSet">
        /// Dataset used to keep the session alive.
        /// </param>
        /// <param name="iInputID">
        /// The Prospero ID reference number for the input definition that is being requested.
        /// </param>
        /// <param name="iFilterField">Benefit field that contains unique IDs of filters.</param>
        /// <param name="connection">Database connection object.</param>
        /// <returns>
        /// A dataset with all Prospero benefit filter for a given benefit.
        /// </returns>
        /// <example>
        /// <code>
        /// A typical result dataset contains one table with the following columns.
        /// <list type="bullet">
        /// <item><description>entity_id</description></item>
        /// <item><description>input_def_id</description></item>
        /// <item><description>filter_field</description></item>
        /// <item><description>filter_id</description></item>
        /// <item><description>code</description></item>
        /// <item><description>label</description></item>
        /// <item><description>comment</description></item>
        /// </list>
        /// </code>
        /// </example>
        public static DataSet GetBenefitFilters(DataSet dSessionSet, int iInputID, int iFilterField, SqlConnection connection) {
            // Runs before the session set is parsed and before the select, on the same connection
            // the select will use.
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            decimal sessionId = 0M;
            int entityID = 0, userID = -1;

            // ParseSessionSet may have written its out values before returning false, so they are
            // reset explicitly. The select then still runs, bound to entity 0, and the caller gets
            // whatever rows exist for entity 0 instead of an error.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityID, out userID)) {
                sessionId = 0;
                entityID = 0;
                userID = -1;
            }

            SqlDataAdapter dbAdapter = new SqlDataAdapter();

            // Only the entity and the input definition narrow the select, so every filter field
            // stored for that input comes back in one table.
            String sqlString = "select * from p_pln.hr_benefit_filters where entity_id=@entity_id and input_def_id=@input_def_id";

            SqlCommand cmdProspero = new SqlCommand(sqlString, connection);
            // entity_id is bound from the parsed session, not from an argument, so the returned
            // rows are always those of the session's entity, or of entity 0 when parsing failed.
            cmdProspero.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdProspero.Parameters["@entity_id"].Value = entityID;
            cmdProspero.Parameters.Add("@input_def_id", SqlDbType.Int);
            cmdProspero.Parameters["@input_def_id"].Value = iInputID;

            cmdProspero.CommandType = CommandType.Text;
            dbAdapter.SelectCommand = cmdProspero;

            DataSet dInputDefSet = new DataSet();

            // AddWithKey copies the database table's primary key into the filled DataTable, so
            // callers can locate rows with Rows.Find and the key columns keep their constraints
            // while edited.
            dbAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {
                // Fill opens a closed connection by itself. The table is named hr_benefit_filters,
                // the same name UpdateInputDefBenefitFilters looks for, so a set read here can be
                // edited, given a status column, and passed back.
                dbAdapter.Fill(dInputDefSet, "hr_benefit_filters");
            }
            catch (SqlException exSql) {
                // The failure is logged with the select text and the method falls through to
                // return the DataSet, which may then hold no hr_benefit_filters table, so callers
                // should test for the table rather than expect an exception.
                String error = exSql.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "GetBenefitFilters", connection);
            }
            catch (ArgumentException exArg) {
                string error = exArg.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "GetBenefitFilters", connection);
            }
            catch (Exception ex) {
                String error = ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "GetBenefitFilters", connection);
            }
            finally {
                // The connection is closed even though the caller supplied it and whatever its
                // state on entry, so a caller that sends further commands on it must reopen it.
                connection.Close();
            }

            return dInputDefSet;
            }

        /// <summary>
        /// This method inserts or updates an input value filter based on
        /// the value of the status field.
        /// </summary>
        /// <param name="dSessionSet">
        /// Dataset used to keep the session alive.
        /// </param>
        /// <param name="dInputDef">
        /// A Dataset containing the elements of the input value filters.
        /// </param>
        /// <returns>status code</returns>
        /// <example>
        /// <code>
        /// The following is a typical code fragment for carrying out the operations for this routine.
        /// <code>
        /// foreach(DataRow drbIF in dsIF.Tables["input_value_filters"].Rows)
        /// {
        ///	    databaseAdapter.UpdateInputDefBenefitFilters(dSessionSet, dsIF, databaseConn);
        ///     // now update the parent map objects
        ///     // this updates the perennial and flow filter maps
        ///     InputBenefitStatusField = new DataColumn("status", typeof(int));
        ///     InputBenefitStatusField.DefaultValue = 0;
        ///     drbIF.Table.Columns.Add(InputBenefitStatusField);
        ///     if (databaseAdapter.UpdateBenefitFilterMap(dSessionSet, dsIF, drbIF, databaseConn) == 0)
        ///     {
        ///			dAlert.UpdateAlert("Error updating mapping tables.", DateTime.Now.ToString(), "Error", "Session Error");
        ///     }
        /// }
        /// </code>
        /// This code queuries the database and updates the local query results.
        /// </code>
        /// </example>
        public static int UpdateInputDefBenefitFilters(DataSet dSessionSet, DataSet dInputDef,
                    SqlConnection connection)
        {
            // Returns 0 before touching the session or the database when the set has no
            // hr_benefit_filters table. The same 0 is returned when rows exist but no statement
            // affected anything, so 0 alone does not tell these cases apart.
            if (dInputDef.Tables.IndexOf("hr_benefit_filters") < 0)
            {
                return 0;
            }

            // if no changes found get out of function early
            if (dInputDef.Tables["hr_benefit_filters"].Rows.Count == 0)
            {
                return 0;
            }

            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            decimal sessionId = 0M;
            int entityID = 0, userID = -1;

            // Same fallback as in the Get methods: with an unparsed session every statement below
            // is bound to entity 0.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityID, out userID))
            {
                sessionId = 0;
                entityID = 0;
                userID = -1;
            }

            SqlDataAdapter dbAdapter = new SqlDataAdapter();

            // A stored filter is identified by entity, input definition, filter field and filter
            // id together, and the delete and update both match on all four.
            string deleteString =
                @"delete p_pln.hr_benefit_filters where entity_id=@entity_id and input_def_id=@input_def_id and filter_field=@filter_field and filter_id=@filter_id";
            string insertString = @"insert into p_pln.hr_benefit_filters(entity_id,input_def_id,filter_field,filter_id,code,label,comment) ";
            insertString += "values(@entity_id,@input_def_id,@filter_field,@filter_id,@code,@label,@comment)";
            // Only code, label and comment change here. entity_id is set to the value it is
            // matched on, and the other key columns are matched but not written, so moving a
            // filter to a new key takes a removed row plus an added row.
            string updateString = @"update p_pln.hr_benefit_filters set entity_id=@entity_id,code=@code,label=@label,comment=@comment where entity_id=@entity_id and input_def_id=@input_def_id and filter_field=@filter_field and filter_id=@filter_id";

            // these are here for debugging purposes only
            string sqlString = "";

            // point to the prepared sql statements
            dbAdapter.DeleteCommand = new SqlCommand(deleteString, connection);
            // The three commands are built once and reused for every row of the loop; between rows
            // only their parameter values change.
            dbAdapter.UpdateCommand = new SqlCommand(updateString, connection);
            dbAdapter.InsertCommand = new SqlCommand(insertString, connection);

            // iDelete, iInsert and iUpdate record whether each command's parameters have been
            // added yet. iReturnCode accumulates the rows affected by every statement executed.
            int iDelete = 0, iInsert = 0, iUpdate = 0, iReturnCode = 0;
            // Each row has its own try block, so a failing row is logged and skipped while later
            // rows are still written, and a failure does not undo statements this loop already
            // executed.
            foreach (DataRow drIF in dInputDef.Tables["hr_benefit_filters"].Rows)
            {
                try
                {
                    // The status column must exist and hold an integer. A missing column raises
                    // ArgumentException, and a DBNull value renders as an empty string that
                    // int.Parse rejects; both are caught below and only that row is skipped. A
                    // status matching none of the three constants falls through every branch and
                    // the row is ignored without logging.
                    int rowStatus = int.Parse(drIF["status"].ToString());
                    if (rowStatus == OBJ_REMOVED)
                    {
                        // Now setup the parameters.
                        sqlString = dbAdapter.DeleteCommand.CommandText = deleteString;

                        // Parameters are added only the first time a removed row is seen, because
                        // the same command object serves every removed row; later rows only
                        // overwrite the values below. Adding them again would give the command a
                        // second parameter of the same name.
                        if (iDelete == 0)
                        {
                            dbAdapter.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dbAdapter.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            dbAdapter.DeleteCommand.Parameters.Add("@filter_field", SqlDbType.Int);
                            dbAdapter.DeleteCommand.Parameters.Add("@filter_id", SqlDbType.UniqueIdentifier);
                            iDelete++;
                        }

                        // filter_id must be text that SqlGuid.Parse accepts. A DBNull value
                        // becomes an empty string, the parse throws, and the row is logged and
                        // skipped before anything runs.
                        dbAdapter.DeleteCommand.Parameters["@filter_id"].Value = SqlGuid.Parse(drIF["filter_id"].ToString());
                        // entity_id comes from the session, never from the row, so any entity_id
                        // column in the row has no effect on which stored rows are touched.
                        dbAdapter.DeleteCommand.Parameters["@entity_id"].Value = entityID;
                        dbAdapter.DeleteCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drIF["input_def_id"].ToString());
                        dbAdapter.DeleteCommand.Parameters["@filter_field"].Value = SqlInt32.Parse(drIF["filter_field"].ToString());
                        // Reassigned and reopened on every row because the finally block below
                        // closes the connection after each row.
                        dbAdapter.DeleteCommand.Connection = connection;
                        if (dbAdapter.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            dbAdapter.DeleteCommand.Connection.Open();
                        }

                        // ExecuteNonQuery returns the number of rows the delete matched, so a
                        // removed row that is no longer stored adds 0 to the total.
                        iReturnCode += dbAdapter.DeleteCommand.ExecuteNonQuery();
                        // Activity is logged only after the statement ran without throwing; in
                        // this file the integer passed is 3 after deletes, 1 after inserts and 2
                        // after updates.
                        GarvizaDataAdapter.LogActivity(dSessionSet, "HR Benefit Filter", 3, connection, false);
                    }
                    else if (int.Parse(drIF["status"].ToString()) == OBJ_ADDED)
                    {
                        // Now setup the parameters.
                        sqlString = dbAdapter.InsertCommand.CommandText = insertString;

                        // SqlClient binds parameters by name, so their order here need not follow
                        // the column list. The NVarChar sizes declare code, label and comment as
                        // 24, 80 and 250 characters.
                        if (iInsert == 0)
                        {
                            dbAdapter.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dbAdapter.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            dbAdapter.InsertCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                            dbAdapter.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                            dbAdapter.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            dbAdapter.InsertCommand.Parameters.Add("@filter_id", SqlDbType.UniqueIdentifier);
                            dbAdapter.InsertCommand.Parameters.Add("@filter_field", SqlDbType.Int);
                            iInsert++;
                        }

                        dbAdapter.InsertCommand.Parameters["@entity_id"].Value = entityID;
                        dbAdapter.InsertCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drIF["input_def_id"].ToString());
                        // ToString turns a DBNull code, label or comment into an empty string, so
                        // those columns receive empty text rather than NULL.
                        dbAdapter.InsertCommand.Parameters["@code"].Value = new SqlString(drIF["code"].ToString());
                        dbAdapter.InsertCommand.Parameters["@label"].Value = new SqlString(drIF["label"].ToString());
                        dbAdapter.InsertCommand.Parameters["@comment"].Value = new SqlString(drIF["comment"].ToString());
                        dbAdapter.InsertCommand.Parameters["@filter_id"].Value = SqlGuid.Parse(drIF["filter_id"].ToString());
                        dbAdapter.InsertCommand.Parameters["@filter_field"].Value = SqlInt32.Parse(drIF["filter_field"].ToString());
                        dbAdapter.InsertCommand.Connection = connection;
                        if (dbAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            dbAdapter.InsertCommand.Connection.Open();
                        }

                        // Worked example: one removed row that matches, two added rows and one
                        // modified row whose key is no longer stored give 1 + 1 + 1 + 0, so the
                        // method returns 3.
                        iReturnCode += dbAdapter.InsertCommand.ExecuteNonQuery();
                        GarvizaDataAdapter.LogActivity(dSessionSet, "HR Benefit Filter", 1, connection, false);
                    }
                    else if (int.Parse(drIF["status"].ToString()) == OBJ_MODIFIED)
                    {
                        // Now setup the parameters.
                        sqlString = dbAdapter.UpdateCommand.CommandText = updateString;

                        // Same one-time setup as for inserts, on the separate update command
                        // object.
                        if (iUpdate == 0)
                        {
                            dbAdapter.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dbAdapter.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            dbAdapter.UpdateCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                            dbAdapter.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                            dbAdapter.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            dbAdapter.UpdateCommand.Parameters.Add("@filter_id", SqlDbType.UniqueIdentifier);
                            dbAdapter.UpdateCommand.Parameters.Add("@filter_field", SqlDbType.Int);
                            iUpdate++;
                        }

                        dbAdapter.UpdateCommand.Parameters["@entity_id"].Value = entityID;
                        dbAdapter.UpdateCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drIF["input_def_id"].ToString());
                        dbAdapter.UpdateCommand.Parameters["@code"].Value = new SqlString(drIF["code"].ToString());
                        dbAdapter.UpdateCommand.Parameters["@label"].Value = new SqlString(drIF["label"].ToString());
                        dbAdapter.UpdateCommand.Parameters["@comment"].Value = new SqlString(drIF["comment"].ToString());
                        // The key values bound here decide which stored row the update touches.
                        // When none matches, ExecuteNonQuery returns 0 and no error is logged,
                        // although LogActivity still runs.
                        dbAdapter.UpdateCommand.Parameters["@filter_id"].Value = SqlGuid.Parse(drIF["filter_id"].ToString());
                        dbAdapter.UpdateCommand.Parameters["@filter_field"].Value = SqlInt32.Parse(drIF["filter_field"].ToString());
                        dbAdapter.UpdateCommand.Connection = connection;
                        if (dbAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            dbAdapter.UpdateCommand.Connection.Open();
                        }

                        iReturnCode += dbAdapter.UpdateCommand.ExecuteNonQuery();
                        GarvizaDataAdapter.LogActivity(dSessionSet, "HR Benefit Filter", 2, connection, false);
                    }
                }
                catch (SqlException exSql)
                {
                    // sqlString holds the statement text prepared most recently, which can belong
                    // to an earlier row or still be empty when the status parse failed, so the
                    // logged SQL is not always the statement that failed.
                    string error = exSql.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateInputDefBenefitFilters", connection);
                }
                catch (ArgumentException exArg)
                {
                    string error = exArg.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateInputDefBenefitFilters", connection);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateInputDefBenefitFilters", connection);
                }
                finally
                {
                    // Runs after every row, handled or ignored, so the connection is opened and
                    // closed once per executed statement and is closed when the method returns.
                    connection.Close();
                }
            }

            // The total is rows affected across all deletes, inserts and updates, not the number
            // of input rows processed.
            return iReturnCode;
        }
        /// <summary>
        /// This method takes an input reference ID and returns a data set
        /// containing the filter map relationships for the existing filters.
        /// </summary>
        /// <param name="dSessionSet">
        /// Dataset used to keep the session alive.
        /// </param>
        /// <param name="iInputID">
        /// The Prospero ID reference number for the input definition that is being requested.
        /// </param>
        /// <param name="iFilterField">
        /// Benefit field that contains unique IDs of filters.
        /// </param>
        /// <param name="connection">
        /// Database connection object.
        /// </param>
        /// <returns>
        /// A dataset with Prospero custom value filter map for a given benefit.
        /// </returns>
        /// <example>
        /// <code>
        /// A typical result dataset contains one table with the following columns.
        /// <list type="bullet">
        /// <item><description> entity_id</description></item>
        /// <item><description> input_def_id</description></item>
        /// <item><description> filter_field</description></item>
        /// <item><description> benefit_id</description></item>
        /// <item><description> filter_id</description></item>
        /// </list>
        /// </code>
        /// </example>
        public static DataSet GetRateFilterMap(DataSet dSessionSet, int iInputID, int iFilterField, SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            decimal sessionId = 0M;
            int entityID = 0, userID = -1;

            // An unparsed session leaves the select bound to entity 0, exactly as in
            // GetBenefitFilters.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityID, out userID))
            {
                sessionId = 0;
                entityID = 0;
                userID = -1;
            }

            SqlDataAdapter dbAdapter = new SqlDataAdapter();

            // Mapping rows link filters to benefits; like the other selects, only entity and input
            // definition narrow it, so every mapping for the input comes back.
            String sqlString =
                    @"select * from p_pln.custom_value_filter_map where entity_id=@entity_id and input_def_id=@input_def_id";

            SqlCommand cmdProspero = new SqlCommand(sqlString, connection);
            cmdProspero.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdProspero.Parameters["@entity_id"].Value = entityID;
            cmdProspero.Parameters.Add("@input_def_id", SqlDbType.Int);
            cmdProspero.Parameters["@input_def_id"].Value = iInputID;

            cmdProspero.CommandType = CommandType.Text;
            dbAdapter.SelectCommand = cmdProspero;

            DataSet dInputDefSet = new DataSet();

            // AddWithKey brings the stored primary key into the result table, so mapping rows can
            // be looked up by key on the client.
            dbAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // The result table is named by InputCustomRateFilterMapTableName rather than by
                // the SQL table name, so callers must look it up through that constant.
                dbAdapter.Fill(dInputDefSet, InputCustomRateFilterMapTableName);
            }
            catch (SqlException exSql)
            {
                // As in the other readers, the error is logged and the DataSet is still returned,
                // possibly without the named table.
                String error = exSql.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "GetRateFilterMap", connection);
            }
            catch (ArgumentException exArg)
            {
                string error = exArg.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "GetRateFilterMap", connection);
            }
            catch (Exception ex)
            {
                String error = ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "GetRateFilterMap", connection);
            }
            finally
            {
                // The caller's connection is closed here whether or not Fill succeeded.
                connection.Close();
            }

            return dInputDefSet;
        }

        /// <summary>
        /// This method takes an input reference ID and returns a data set
        /// containing the filter objects for the specified input.
        /// </summary>
        /// <param name="dSessionSet">
        /// Dataset used to keep the session alive.
        /// </param>
        /// <param name="iInputID">
        /// The Prospero ID reference number for the input definition that is being requested.
        /// </param>
        /// <param name="iFilterField">
        /// Benefit field that contains unique IDs of filters.
        /// </param>
        /// <param name="connection">
        /// Database connection object.
        /// </param>
        /// <returns>
        /// A dataset with Prospero custom value filters for a given benefit.
        /// </returns>
        /// <example>
        /// <code>
        /// A typical result dataset contains one table with the following columns.
        /// <list type="bullet">
        /// <item><description> entity_id</description></item>
        /// <item><description> input_def_id</description></item>
        /// <item><description> filter_field</description></item>
        /// <item><description> filter_id</description></item>
        /// <item><description> code</description></item>
        /// <item><description> label</description></item>
        /// <item><description> comment</description></item>
        /// </list>
        /// </code>
        /// </example>
        public static DataSet GetRateFilters(DataSet dSessionSet, int iInputID, int iFilterField, SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            decimal sessionId = 0M;
            int entityID = 0, userID = -1;

            // Same reset to entity 0 and user -1 when the session set cannot be parsed.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityID, out userID))
            {
                sessionId = 0;
                entityID = 0;
                userID = -1;
            }

            SqlDataAdapter dbAdapter = new SqlDataAdapter();

            // Reads custom_value_filters, the table UpdateInputDefRateFilters writes, with the
            // same column layout as the HR benefit filters.
            String sqlString = @"select * from p_pln.custom_value_filters where entity_id=@entity_id and input_def_id=@input_def_id";

            SqlCommand cmdProspero = new SqlCommand(sqlString, connection);
            cmdProspero.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdProspero.Parameters["@entity_id"].Value = entityID;
            cmdProspero.Parameters.Add("@input_def_id", SqlDbType.Int);
            cmdProspero.Parameters["@input_def_id"].Value = iInputID;

            cmdProspero.CommandType = CommandType.Text;
            dbAdapter.SelectCommand = cmdProspero;

            DataSet dInputDefSet = new DataSet();

            dbAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // Fills under InputCustomRateFiltersDefTableName, the name
                // UpdateInputDefRateFilters checks, so a set read here can be edited and passed
                // back once each row carries a status column.
                dbAdapter.Fill(dInputDefSet, InputCustomRateFiltersDefTableName);
            }
            catch (SqlException exSql)
            {
                String error = exSql.Message;
                // Failures are logged under GetRateFilters and swallowed; the method then returns
                // the DataSet as it stands.
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "GetRateFilters", connection);
            }
            catch (ArgumentException exArg)
            {
                string error = exArg.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "GetRateFilters", connection);
            }
            catch (Exception ex)
            {
                String error = ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "GetRateFilters", connection);
            }
            finally
            {
                // Closes the connection on every path, so the caller must reopen it before using
                // it again.
                connection.Close();
            }

            return dInputDefSet;
        }

        /// <summary>
        /// Applies the status-marked rows of the InputCustomRateFiltersDefTableName table to
        /// p_pln.custom_value_filters with the same per-row delete, insert or update logic as
        /// UpdateInputDefBenefitFilters, and returns the total rows affected.
        /// </summary>
        public static int UpdateInputDefRateFilters(DataSet dSessionSet, DataSet dInputDef,
                    SqlConnection connection) {
            // Returns 0 without contacting the database when the table is absent, and likewise
            // when it is present but empty.
            if(dInputDef.Tables.IndexOf(InputCustomRateFiltersDefTableName) < 0) {
                return 0;
            }

            // if no changes found get out of function early
            if(dInputDef.Tables[InputCustomRateFiltersDefTableName].Rows.Count == 0) {
                return 0;
            }

            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            decimal sessionId = 0M;
            int entityID = 0, userID = -1;

            // With an unparsed session every statement below writes under entity 0.
            if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityID, out userID)) {
                sessionId = 0;
                entityID = 0;
                userID = -1;
            }

            SqlDataAdapter dbAdapter = new SqlDataAdapter();

            // Rows are matched on entity, input definition, filter field and filter id; the delete
            // removes at most the rows sharing all four.
            string deleteString =
                @"delete p_pln.custom_value_filters where entity_id=@entity_id and input_def_id=@input_def_id and filter_field=@filter_field and filter_id=@filter_id";
            string insertString = @"insert into p_pln.custom_value_filters(entity_id,input_def_id,filter_field,filter_id,code,label,comment) ";
            insertString += "values(@entity_id,@input_def_id,@filter_field,@filter_id,@code,@label,@comment)";
            // The update writes code, label and comment only; the matched key columns stay as they
            // are.
            string updateString = @"update p_pln.custom_value_filters set entity_id=@entity_id,code=@code,label=@label,comment=@comment where entity_id=@entity_id and input_def_id=@input_def_id and filter_field=@filter_field and filter_id=@filter_id";

            // these are here for debugging purposes only
            string sqlString = "";

            // point to the prepared sql statements
            dbAdapter.DeleteCommand = new SqlCommand(deleteString, connection);
            dbAdapter.UpdateCommand = new SqlCommand(updateString, connection);
            dbAdapter.InsertCommand = new SqlCommand(insertString, connection);

            // The three flags guard one-time parameter setup; iReturnCode sums the rows affected.
            int iDelete = 0, iInsert = 0, iUpdate = 0, iReturnCode = 0;
            // Each row is tried on its own, so one bad row is logged and the rest are still
            // applied.
            foreach(DataRow drIF in dInputDef.Tables[InputCustomRateFiltersDefTableName].Rows) {
                try {
                    // A missing or non-integer status is caught below and skips only that row;
                    // unknown status values are ignored silently.
                    int rowStatus = int.Parse(drIF["status"].ToString());
                    if(rowStatus == OBJ_REMOVED) {
                        // Now setup the parameters.
                        sqlString = dbAdapter.DeleteCommand.CommandText = deleteString;

                        // Parameters are added on the first removed row only and reused for every
                        // later one.
                        if(iDelete == 0) {
                            dbAdapter.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dbAdapter.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            dbAdapter.DeleteCommand.Parameters.Add("@filter_field", SqlDbType.Int);
                            dbAdapter.DeleteCommand.Parameters.Add("@filter_id", SqlDbType.UniqueIdentifier);
                            iDelete++;
                        }

                        // A filter_id that is DBNull or not GUID text makes SqlGuid.Parse throw,
                        // and the row is logged and skipped.
                        dbAdapter.DeleteCommand.Parameters["@filter_id"].Value = SqlGuid.Parse(drIF["filter_id"].ToString());
                        // The entity always comes from the session, never from the row's own
                        // columns.
                        dbAdapter.DeleteCommand.Parameters["@entity_id"].Value = entityID;
                        dbAdapter.DeleteCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drIF["input_def_id"].ToString());
                        dbAdapter.DeleteCommand.Parameters["@filter_field"].Value = SqlInt32.Parse(drIF["filter_field"].ToString());
                        // The finally block closes the connection after each row, so it is
                        // reattached and reopened here each time.
                        dbAdapter.DeleteCommand.Connection = connection;
                        if(dbAdapter.DeleteCommand.Connection.State != ConnectionState.Open) {
                            dbAdapter.DeleteCommand.Connection.Open();
                        }

                        // Adds the number of rows the delete matched, 0 when the filter is already
                        // gone.
                        iReturnCode += dbAdapter.DeleteCommand.ExecuteNonQuery();
                        // Logged only after the statement ran without throwing, with 3 for a
                        // delete as in the HR benefit version.
                        GarvizaDataAdapter.LogActivity(dSessionSet, "Rate Filter", 3, connection, false);
                    }
                    else if(int.Parse(drIF["status"].ToString()) == OBJ_ADDED) {
                        // Now setup the parameters.
                        sqlString = dbAdapter.InsertCommand.CommandText = insertString;

                        // Insert parameters are added on the first added row only; sizes 24, 80
                        // and 250 declare code, label and comment lengths.
                        if(iInsert == 0) {
                            dbAdapter.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dbAdapter.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            dbAdapter.InsertCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                            dbAdapter.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                            dbAdapter.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            dbAdapter.InsertCommand.Parameters.Add("@filter_id", SqlDbType.UniqueIdentifier);
                            dbAdapter.InsertCommand.Parameters.Add("@filter_field", SqlDbType.Int);
                            iInsert++;
                        }

                        dbAdapter.InsertCommand.Parameters["@entity_id"].Value = entityID;
                        dbAdapter.InsertCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drIF["input_def_id"].ToString());
                        // DBNull code, label or comment values become empty strings via ToString
                        // rather than NULL.
                        dbAdapter.InsertCommand.Parameters["@code"].Value = new SqlString(drIF["code"].ToString());
                        dbAdapter.InsertCommand.Parameters["@label"].Value = new SqlString(drIF["label"].ToString());
                        dbAdapter.InsertCommand.Parameters["@comment"].Value = new SqlString(drIF["comment"].ToString());
                        dbAdapter.InsertCommand.Parameters["@filter_id"].Value = SqlGuid.Parse(drIF["filter_id"].ToString());
                        dbAdapter.InsertCommand.Parameters["@filter_field"].Value = SqlInt32.Parse(drIF["filter_field"].ToString());
                        dbAdapter.InsertCommand.Connection = connection;
                        if(dbAdapter.InsertCommand.Connection.State != ConnectionState.Open) {
                            dbAdapter.InsertCommand.Connection.Open();
                        }

                        // A successful insert normally adds 1 to the total.
                        iReturnCode += dbAdapter.InsertCommand.ExecuteNonQuery();
                        GarvizaDataAdapter.LogActivity(dSessionSet, "Rate Filter", 1, connection, false);
                    }
                    else if(int.Parse(drIF["status"].ToString()) == OBJ_MODIFIED) {
                        // Now setup the parameters.
                        sqlString = dbAdapter.UpdateCommand.CommandText = updateString;

                        if(iUpdate == 0) {
                            dbAdapter.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dbAdapter.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            dbAdapter.UpdateCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                            dbAdapter.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                            dbAdapter.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            dbAdapter.UpdateCommand.Parameters.Add("@filter_id", SqlDbType.UniqueIdentifier);
                            dbAdapter.UpdateCommand.Parameters.Add("@filter_field", SqlDbType.Int);
                            iUpdate++;
                        }

                        // Same bindings as for inserts; the key values choose which stored row is
                        // updated.
                        dbAdapter.UpdateCommand.Parameters["@entity_id"].Value = entityID;
                        dbAdapter.UpdateCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drIF["input_def_id"].ToString());
                        dbAdapter.UpdateCommand.Parameters["@code"].Value = new SqlString(drIF["code"].ToString());
                        dbAdapter.UpdateCommand.Parameters["@label"].Value = new SqlString(drIF["label"].ToString());
                        dbAdapter.UpdateCommand.Parameters["@comment"].Value = new SqlString(drIF["comment"].ToString());
                        dbAdapter.UpdateCommand.Parameters["@filter_id"].Value = SqlGuid.Parse(drIF["filter_id"].ToString());
                        dbAdapter.UpdateCommand.Parameters["@filter_field"].Value = SqlInt32.Parse(drIF["filter_field"].ToString());
                        dbAdapter.UpdateCommand.Connection = connection;
                        if(dbAdapter.UpdateCommand.Connection.State != ConnectionState.Open) {
                            dbAdapter.UpdateCommand.Connection.Open();
                        }

                        // An update whose key matches no stored row adds 0 and raises no error.
                        iReturnCode += dbAdapter.UpdateCommand.ExecuteNonQuery();
                        GarvizaDataAdapter.LogActivity(dSessionSet, "Rate Filter", 2, connection, false);
                    }
                }
                catch(SqlException exSql) {
                    string error = exSql.Message;
                    // The logged SQL is whatever statement text was prepared last, which may come
                    // from an earlier row or be empty.
                    GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateInputDefRateFilters", connection);
                }
                catch(ArgumentException exArg) {
                    string error = exArg.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateInputDefRateFilters", connection);
                }
                catch(Exception ex) {
                    string error = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateInputDefRateFilters", connection);
                }
                finally {
                    // The connection is closed after every row and is closed when the loop ends.
                    connection.Close();
                }
            }

            // Worked example: two added rows and one removed row that matches return 3.
            return iReturnCode;
        }

        /// <summary>
        /// Replaces the filter mapping of one benefit: deletes every hr_benefit_filter_map row for
        /// the benefit in dBenefitRow, then, unless that benefit's status is OBJ_REMOVED, inserts
        /// each row of the InputHRBenefitFilterMapTableName table whose benefit id matches, and
        /// returns the number inserted.
        /// </summary>
        public static int UpdateBenefitFilterMap(DataSet dSessionSet, DataSet dInputDef, DataRow dBenefitRow,
                    SqlConnection connection) {
            // With the map table missing or empty the method returns 0 before the delete, so an
            // empty table leaves the benefit's stored mappings in place instead of clearing them.
            if(dInputDef.Tables.IndexOf(InputHRBenefitFilterMapTableName) < 0) {
                return 0;
            }
            if(dInputDef.Tables[InputHRBenefitFilterMapTableName].Rows.Count == 0) {
                return 0;
            }

            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            decimal sessionId = 0M;
            int entityID = 0, userID = -1;

            if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityID, out userID)) {
                sessionId = 0;
                entityID = 0;
                userID = -1;
            }

            SqlDataAdapter dbAdapter = new SqlDataAdapter();

            // Deletes by benefit rather than by filter, so all of the benefit's mappings for this
            // entity and input definition go at once; changes are made by delete followed by
            // insert, with no update statement.
            string deleteString =
                @"delete p_pln.hr_benefit_filter_map where entity_id=@entity_id and input_def_id=@input_def_id and benefit_id=@benefit_id";
            string insertString = @"insert into p_pln.hr_benefit_filter_map(entity_id,input_def_id,filter_field,benefit_id,filter_id) ";
            insertString += "values(@entity_id,@input_def_id,@filter_field,@benefit_id,@filter_id)";

            // these are here for debugging purposes only
            string sqlString = "";

            // point to the prepared sql statements
            dbAdapter.DeleteCommand = new SqlCommand(deleteString, connection);
            dbAdapter.InsertCommand = new SqlCommand(insertString, connection);

            // iUpdate first holds the delete count and is then reset to 0, so the value returned
            // counts inserts only.
            int iDelete = 0, iInsert = 0, iUpdate = 0;

            // Parsed outside any try block, so a missing status column or non-integer value in
            // dBenefitRow throws to the caller after KeepAlive has run and before anything is
            // deleted.
            int iStatus = int.Parse(dBenefitRow["status"].ToString());

            // tell the system to delete the existing map on this benefit(benefit_uid)
            try {
                sqlString = dbAdapter.DeleteCommand.CommandText = deleteString;

                // iDelete is 0 on this single pass, so these parameters are added exactly once.
                if(iDelete == 0) {
                    dbAdapter.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    dbAdapter.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                    dbAdapter.DeleteCommand.Parameters.Add("@benefit_id", SqlDbType.UniqueIdentifier);
                    iDelete++;
                }

                dbAdapter.DeleteCommand.Parameters["@entity_id"].Value = entityID;
                // input_def_id and the benefit id come from dBenefitRow, the benefit being saved,
                // and InputBenefitUniqueIDField names the column holding that benefit's GUID.
                dbAdapter.DeleteCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(dBenefitRow["input_def_id"].ToString());
                dbAdapter.DeleteCommand.Parameters["@benefit_id"].Value = SqlGuid.Parse(dBenefitRow[InputBenefitUniqueIDField].ToString());
                dbAdapter.DeleteCommand.Connection = connection;
                if(dbAdapter.DeleteCommand.Connection.State != ConnectionState.Open) {
                    dbAdapter.DeleteCommand.Connection.Open();
                }

                // The delete count is kept only until the reset that follows the finally block.
                iUpdate = dbAdapter.DeleteCommand.ExecuteNonQuery();
            }
            catch(SqlException exSql) {
                string error = exSql.Message;
                // A failed delete is logged but does not stop the method; the insert loop below
                // still runs.
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateBenefitFilterMap", connection);
            }
            catch(ArgumentException exArg) {
                string error = exArg.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateBenefitFilterMap", connection);
            }
            catch(Exception ex) {
                string error = ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateBenefitFilterMap", connection);
            }
            finally {
                // The connection is closed before the inserts; each insert reopens it.
                connection.Close();
            }

            // reintroduce the data for the mapping table if this is not a delete status
            iUpdate = 0;
            // Every map row is visited, but only those belonging to dBenefitRow's benefit are
            // written, so one map table can hold rows for several benefits and each call writes
            // one benefit's share.
            foreach(DataRow dr in dInputDef.Tables[InputHRBenefitFilterMapTableName].Rows) {
                try {
                    String benefit_id1 = dBenefitRow[InputBenefitUniqueIDField].ToString();
                    String benefit_id2 = dr[InputBenefitUniqueIDField].ToString();
                    // The ids are compared as text with CompareTo, so both columns must render to
                    // the same string for a row to be used.
                    if(benefit_id1.CompareTo(benefit_id2) != 0) {
                        continue;
                    }

                    // perform the insert
                    if(iStatus != OBJ_REMOVED) {
                        // Now setup the parameters.
                        sqlString = dbAdapter.InsertCommand.CommandText = insertString;
                        // Reached only when the benefit is not removed; for a removed benefit
                        // every matching row is skipped, the delete above stands, and the method
                        // returns 0. Parameters are added on the first insert and reused
                        // afterwards.
                        if(iInsert == 0) {
                            dbAdapter.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dbAdapter.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            dbAdapter.InsertCommand.Parameters.Add("@filter_id", SqlDbType.UniqueIdentifier);
                            dbAdapter.InsertCommand.Parameters.Add("@benefit_id", SqlDbType.UniqueIdentifier);
                            dbAdapter.InsertCommand.Parameters.Add("@filter_field", SqlDbType.Int);
                            iInsert++;
                        }

                        dbAdapter.InsertCommand.Parameters["@entity_id"].Value = entityID;
                        dbAdapter.InsertCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(dr["input_def_id"].ToString());
                        // filter_id and filter_field come from each map row, so a benefit with
                        // three matching map rows produces three inserts and returns 3 when all
                        // succeed.
                        dbAdapter.InsertCommand.Parameters["@filter_id"].Value = SqlGuid.Parse(dr["filter_id"].ToString());
                        // Bound from dBenefitRow; it equals the map row's id as text because of
                        // the check above.
                        dbAdapter.InsertCommand.Parameters["@benefit_id"].Value = SqlGuid.Parse(dBenefitRow[InputBenefitUniqueIDField].ToString());
                        dbAdapter.InsertCommand.Parameters["@filter_field"].Value = SqlInt32.Parse(dr["filter_field"].ToString());
                        dbAdapter.InsertCommand.Connection = connection;

                        if(dbAdapter.InsertCommand.Connection.State != ConnectionState.Open) {
                            dbAdapter.InsertCommand.Connection.Open();
                        }

                        // Counts successful inserts only; a failing row adds nothing and the loop
                        // moves on.
                        iUpdate += dbAdapter.InsertCommand.ExecuteNonQuery();
                    }
                }
                catch(SqlException exSql) {
                    string error = exSql.Message;
                    // Insert failures are logged under UpdateBenefitFilterMap with the insert text
                    // and do not stop later rows.
                    GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateBenefitFilterMap", connection);
                }
                catch(ArgumentException exArg) {
                    string error = exArg.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateBenefitFilterMap", connection);
                }
                catch(Exception ex) {
                    string error = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sqlString, error, "UpdateBenefitFilterMap", connection);
                }
                finally {
                    // Closes the connection after each map row, including rows skipped by the id
                    // check.
                    connection.Close();
                }
            }

            // For example, a benefit with status OBJ_REMOVED returns 0 even when its delete
            // removed mappings, because only inserts are counted.
            return iUpdate;
        }
    }
}
