/*
 * Writes the rows the user edited on two input screens, custom unit rates and input overrides,
 * back to the p_pln tables in SQL Server, with at most one statement per row. Both methods follow
 * the same path: return 0 if the input table is missing or empty, call KeepAlive, read the entity
 * id from the session set, and build a delete, an insert and an update command. They then walk the
 * rows and pick a command from each row's status column. Parameters are added to a command the
 * first time it is used; after that only their values change. The shared connection is opened on
 * demand and closed after every row, and each failure is logged so the loop goes on.
 */
namespace DalsaNex
{
    using NorneNia;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Data adapter class for the screens in the input workbook.
    /// </summary>
    public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {
        /// Constants with the table names that are common between more than one input screen.




        /// <name>InputDataAdapter.UpdateInputDefCustomRates</name>
        /// <type>Static Method</type>
        /// <purpose>Updates the custom unit rates with the information entered
        /// by the user in the back-end database. This method retrieves the changes in the input definition dataset.
        /// <returns type="int">
        /// The number of successful operations performed on the back-end database, or 
        /// zero if the update failed.
        /// </returns>
        /// <remarks>
        /// The input definition dataset contains two logical groups of attributes. The first group defines 
        /// the segment inputs that are currently under modification. The second group contains the 
        /// actual data about the input. 
        /// The custom rates table contains the input data:
        ///    - custom_segment_uid
        ///    - custom_rate_uid
        ///    ....
        /// </remarks>
        public static int UpdateInputDefCustomRates(DataSet dSessionSet, DataSet dInputDef, SqlConnection connection)
        {
            //iStatus   1-Insert 2-Udpdate 3-Delete 4-Synchronize 

            // Check that the screens are defined and dInputDef is correct
            if (dInputDef.Tables.IndexOf(InputScreenCustomSegmentTableName) < 0)
                return 0;
            // The guard looks at the custom segment table. The rows that are written come from the
            // custom rates table, which the loop below indexes directly.
            if (dInputDef.Tables[InputScreenCustomSegmentTableName].Rows.Count == 0)
                return 0;

            // Initialize the update counters
            int inplus = 0;
            // inplus, upplus and delplus act as first-use flags rather than counts. Each goes from
            // 0 to 1 once, so its command's parameter collection is built only for the first row
            // of that kind. updated is the running sum of rows reported by ExecuteNonQuery.
            int upplus = 0;
            int delplus = 0;
            int updated = 0;

            // Keep connection alive
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            // Set-up the SQL Queries
            SqlDataAdapter sqlAdapter = new SqlDataAdapter();
            // A rate cell is identified by segment uid, rate uid and col_seq. The delete uses only
            // these three. The update below also matches input_def_id.
            string deleteCreditQuery = "delete p_pln.custom_unit_rates "
                                    + "where custom_segment_uid=@custom_segment_uid and custom_rate_uid=@custom_rate_uid and col_seq=@col_seq";
            // The insert writes the eleven segment columns segment_id00 to segment_id10, one value
            // for each of the eleven parameters added in the loop further down.
            string insertCreditQuery = "insert into p_pln.custom_unit_rates(entity_id, input_def_id, custom_segment_uid,custom_rate_uid,code,label,locked,segment_id00,segment_id01,segment_id02,segment_id03,segment_id04,segment_id05,segment_id06,segment_id07,segment_id08,segment_id09,segment_id10,col_seq,amount,comment) ";
            insertCreditQuery += " values(@entity_id,@input_def_id,@custom_segment_uid,@custom_rate_uid,@code,@label,@locked,@segment_id00,@segment_id01,@segment_id02,@segment_id03,@segment_id04,@segment_id05,@segment_id06,@segment_id07,@segment_id08,@segment_id09,@segment_id10,@col_seq,@amount,@comment)";
            // The update changes only code, label, locked, comment and amount. The key columns and
            // segment ids of an existing rate are never rewritten.
            string updateCreditQuery = "update p_pln.custom_unit_rates set code=@code,label=@label,locked=@locked,comment=@comment,amount=@amount ";
            updateCreditQuery += " where custom_segment_uid=@custom_segment_uid and input_def_id=@input_def_id and col_seq=@col_seq and custom_rate_uid=@custom_rate_uid";
            // transaction holder
            string qrylog = "";
            // The adapter only holds the three commands. Each command is run directly with
            // ExecuteNonQuery for one row at a time, and the adapter's own Update is not used.
            sqlAdapter.DeleteCommand = new SqlCommand(deleteCreditQuery, connection);
            sqlAdapter.UpdateCommand = new SqlCommand(updateCreditQuery, connection);
            sqlAdapter.InsertCommand = new SqlCommand(insertCreditQuery, connection);

            //Parse the session sets.
            decimal SessionID;
            int EntityID;
            int SetupID;

            // Retrieve the session, entity and setup values	
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out SessionID, out EntityID, out SetupID))
            {
                // If the session set cannot be parsed, inserts go ahead with entity 0 rather than
                // stopping. SessionID and SetupID are not read again in this method.
                SessionID = 0;
                EntityID = 0;
                SetupID = -1;
            }

            // The row status picks the statement. A row whose status matches none of OBJ_REMOVED,
            // OBJ_ADDED or OBJ_MODIFIED runs nothing, but the finally block still closes the
            // connection for it.
            foreach (DataRow dr in dInputDef.Tables[InputScreenCustomRatesTableName].Rows)
            {
                // Every exception from one row is caught inside the loop, so a bad row is logged
                // and skipped and the remaining rows are still processed.
                try
                {
                    //Delete operation
                    if (int.Parse(dr["status"].ToString()) == OBJ_REMOVED)
                    {
                        // qrylog keeps the text of the statement being prepared so the catch
                        // blocks can log it. If the status parse itself throws, qrylog still holds
                        // the previous row's text, or "" on the first row.
                        qrylog = sqlAdapter.DeleteCommand.CommandText = deleteCreditQuery;
                        // Without this flag a second deleted row would add the same three
                        // parameter names again to the collection that the first row filled.
                        if (delplus == 0)
                        {
                            // Delete command parameters
                            sqlAdapter.DeleteCommand.Parameters.Add("@custom_segment_uid", SqlDbType.UniqueIdentifier);
                            sqlAdapter.DeleteCommand.Parameters.Add("@custom_rate_uid", SqlDbType.UniqueIdentifier);
                            sqlAdapter.DeleteCommand.Parameters.Add("@col_seq", SqlDbType.Int);
                            delplus++;
                        }

                        // The row value is turned into text and parsed. An empty or DBNull cell
                        // therefore raises a parse exception, which the general catch logs. A
                        // missing column raises ArgumentException from the DataRow indexer.
                        sqlAdapter.DeleteCommand.Parameters["@custom_segment_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(dr["custom_segment_uid"].ToString());
                        sqlAdapter.DeleteCommand.Parameters["@custom_rate_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(dr[InputScreenCustomRateUIDField].ToString());
                        sqlAdapter.DeleteCommand.Parameters["@col_seq"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["col_seq"].ToString());
                        sqlAdapter.DeleteCommand.Connection = connection;
                        // The finally block closes the connection after every row, so from the
                        // second row on this check reopens it before each statement.
                        if (sqlAdapter.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            sqlAdapter.DeleteCommand.Connection.Open();
                        }
                        // ExecuteNonQuery returns the rows affected. A delete that matches nothing
                        // adds 0, so the result counts rows changed, not rows processed.
                        updated += sqlAdapter.DeleteCommand.ExecuteNonQuery();
                        // The activity code 3 matches the delete code in the status legend at the
                        // top of the method. It is logged only after the statement ran without
                        // throwing.
                        GarvizaDataAdapter.LogActivity(dSessionSet, "Custom Rates", 3, connection);

                    }
                    ///Insert operation
                    else if (int.Parse(dr["status"].ToString()) == OBJ_ADDED)
                    {
                        qrylog = sqlAdapter.InsertCommand.CommandText = insertCreditQuery;
                        if (inplus == 0)
                        {
                            // Insert command parameters
                            sqlAdapter.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            sqlAdapter.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            sqlAdapter.InsertCommand.Parameters.Add("@custom_segment_uid", SqlDbType.UniqueIdentifier);
                            sqlAdapter.InsertCommand.Parameters.Add("@col_seq", SqlDbType.Int);
                            sqlAdapter.InsertCommand.Parameters.Add("@custom_rate_uid", SqlDbType.UniqueIdentifier);
                            sqlAdapter.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            sqlAdapter.InsertCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                            sqlAdapter.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                            sqlAdapter.InsertCommand.Parameters.Add("@locked", SqlDbType.SmallInt);
                            sqlAdapter.InsertCommand.Parameters.Add("@amount", SqlDbType.Decimal);
                            // Command paramters of the numbered type.
                            for (int i = 0; i < 11; i++)
                            {
                                // The zero padding gives two-digit names. For example, i = 3
                                // yields "@segment_id03" and i = 10 yields "@segment_id10",
                                // matching the placeholders in the insert text.
                                string suffix = (i < 10) ? "0" : "";
                                sqlAdapter.InsertCommand.Parameters.Add("@segment_id" + suffix + i.ToString(), SqlDbType.Int);
                            }
                            inplus++;
                        }

                        // EntityID comes from the session set, not from the row, so every inserted
                        // rate belongs to the session's entity, or to 0 if parsing failed.
                        sqlAdapter.InsertCommand.Parameters["@entity_id"].Value = EntityID;
                        sqlAdapter.InsertCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["input_def_id"].ToString());
                        sqlAdapter.InsertCommand.Parameters["@custom_segment_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(dr["custom_segment_uid"].ToString());
                        sqlAdapter.InsertCommand.Parameters["@col_seq"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["col_seq"].ToString());
                        sqlAdapter.InsertCommand.Parameters["@custom_rate_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(dr[InputScreenCustomRateUIDField].ToString());
                        sqlAdapter.InsertCommand.Parameters["@comment"].Value = new System.Data.SqlTypes.SqlString(dr["comment"].ToString());
                        sqlAdapter.InsertCommand.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(dr["code"].ToString());
                        sqlAdapter.InsertCommand.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(dr["label"].ToString());
                        // locked must hold integer text in the Int16 range. Text such as "True"
                        // fails the parse and sends the row to the catch blocks.
                        sqlAdapter.InsertCommand.Parameters["@locked"].Value = System.Data.SqlTypes.SqlInt16.Parse(dr[InputScreenCustomRatesLockedField].ToString());
                        sqlAdapter.InsertCommand.Parameters["@amount"].Value = System.Data.SqlTypes.SqlDecimal.Parse(dr[InputScreenCustomRatesValueField].ToString());
                        // Each segment id is read from a row column named by the segment field
                        // constant plus the same two-digit suffix as the parameter. All eleven
                        // columns must exist and hold integers, or the insert is not run.
                        for (int i = 0; i < 11; i++)
                        {
                            string suffix = (i < 10) ? "0" : "";
                            string p = "@segment_id" + suffix + i.ToString();
                            string q = InputScreenCustomSegmentSegmentField + suffix + i.ToString();
                            sqlAdapter.InsertCommand.Parameters[p].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[q].ToString());
                        }
                        sqlAdapter.InsertCommand.Connection = connection;
                        if (sqlAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            sqlAdapter.InsertCommand.Connection.Open();
                        }
                        updated += sqlAdapter.InsertCommand.ExecuteNonQuery();

                        // Prepare the log information
                        int isegment = int.Parse(dr[InputScreenCustomSegmentSegmentField].ToString());

                        GarvizaDataAdapter.LogActivity(dSessionSet, "Custom Rates", 1, connection);

                    }
                    ///Update operation
                    else if (int.Parse(dr["status"].ToString()) == OBJ_MODIFIED)
                    {
                        qrylog = sqlAdapter.UpdateCommand.CommandText = updateCreditQuery;
                        if (upplus == 0)
                        {
                            // Update command parameters
                            sqlAdapter.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            sqlAdapter.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            sqlAdapter.UpdateCommand.Parameters.Add("@custom_segment_uid", SqlDbType.UniqueIdentifier);
                            sqlAdapter.UpdateCommand.Parameters.Add("@col_seq", SqlDbType.Int);
                            sqlAdapter.UpdateCommand.Parameters.Add("@custom_rate_uid", SqlDbType.UniqueIdentifier);
                            sqlAdapter.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            sqlAdapter.UpdateCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                            sqlAdapter.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                            sqlAdapter.UpdateCommand.Parameters.Add("@locked", SqlDbType.SmallInt);
                            sqlAdapter.UpdateCommand.Parameters.Add("@amount", SqlDbType.Decimal);
                            upplus++;
                        }

                        // @entity_id gets a value here even though the update text does not use
                        // it. The WHERE clause matches on the segment uid, input_def_id, col_seq
                        // and rate uid taken from the row.
                        sqlAdapter.UpdateCommand.Parameters["@entity_id"].Value = EntityID;
                        sqlAdapter.UpdateCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["input_def_id"].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@custom_segment_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(dr["custom_segment_uid"].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@col_seq"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["col_seq"].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@custom_rate_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(dr[InputScreenCustomRateUIDField].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@comment"].Value = new System.Data.SqlTypes.SqlString(dr["comment"].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(dr["code"].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(dr["label"].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@locked"].Value = System.Data.SqlTypes.SqlInt16.Parse(dr[InputScreenCustomRatesLockedField].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@amount"].Value = System.Data.SqlTypes.SqlDecimal.Parse(dr[InputScreenCustomRatesValueField].ToString());
                        sqlAdapter.UpdateCommand.Connection = connection;
                        if (sqlAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            sqlAdapter.UpdateCommand.Connection.Open();
                        }
                        // An update that matches no stored rate adds 0 to the total and still logs
                        // activity code 2.
                        updated += sqlAdapter.UpdateCommand.ExecuteNonQuery();

                        // Prepare the log information
                        int isegment = int.Parse(dr[InputScreenCustomSegmentSegmentField].ToString());

                        // Update tracking
                        GarvizaDataAdapter.LogActivity(dSessionSet, "Custom Rates", 2, connection);

                    }
                }
                catch (SqlException ex)
                {
                    // The message and the statement text in qrylog go to LogEvent under this
                    // method's name. The three catch blocks behave the same, so the exception type
                    // changes nothing about how the row is handled.
                    string Err1 = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, qrylog, Err1, "UpdateInputDefCustomRates", connection);
                }
                catch (ArgumentException ex)
                {
                    string Err2 = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, qrylog, Err2, "UpdateInputDefCustomRates", connection);
                }
                catch (Exception ex)
                {
                    string Err3 = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, qrylog, Err3, "UpdateInputDefCustomRates", connection);
                }
                finally
                {
                    // Closing happens after every row, whether it succeeded, failed or was
                    // skipped. LogActivity and LogEvent have already been called with the
                    // connection before this point.
                    connection.Close();
                }
            }
            // The total is the sum of affected-row counts from the statements that succeeded. Rows
            // that threw add nothing, so an all-failing batch also returns 0.
            return updated;
        }

        /// <name>InputDataAdapter.UpdateInputDefOverrides</name>
        /// <type>Static Method</type>
        /// <purpose>Updates the input overrides with the 
        /// information entered.
        /// <returns type="int">
        /// The number of successful operations performed on the back-end database, or 
        /// zero if the update failed.
        /// </returns>
        public static int UpdateInputDefOverrides(DataSet dSessionSet, DataSet dInputDef, SqlConnection connection)
        {
            //iStatus   1-Insert 2-Udpdate 3-Delete 4-Synchronize 

            // Check that the screens are defined and dInputDef is correct
            if (dInputDef.Tables.IndexOf(InputOverridesTableName) < 0)
                return 0;
            // Unlike the custom rates method, this guard checks the same table that the loop
            // walks.
            if (dInputDef.Tables[InputOverridesTableName].Rows.Count == 0)
                return 0;

            // Keep connection alive
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            //Parse the session sets.
            decimal SessionID;
            int EntityID;
            int SetupID;

            // Retrieve the session, entity and setup values	
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out SessionID, out EntityID, out SetupID))
            {
                // On a failed parse the overrides are inserted under entity 0. SessionID and
                // SetupID are not used again below.
                SessionID = 0;
                EntityID = 0;
                SetupID = -1;
            }

            // Set-up the SQL Queries
            SqlDataAdapter sqlAdapter = new SqlDataAdapter();
            // Overrides are keyed by override_id alone for both the delete and the update. The
            // insert supplies no override_id value.
            string deleteCreditQuery = "delete p_pln.input_override "
                                    + "where override_id=@override_id";
            // Build the insert query.
            string insertCreditQuery = "insert into p_pln.input_override(entity_id, input_def_id, alt_lines";
            string suffix = "";
            for (int i = 0; i < 11; i++)
            {
                suffix = "";
                if (i < 10)
                {
                    suffix = "0";
                }
                // This builds the column list ",segment_id00" through ",segment_id10", eleven
                // columns in all. The suffix is "0" for i from 0 to 9 and empty for 10.
                insertCreditQuery = insertCreditQuery + ",segment_id" + suffix + i.ToString();
            }
            // The values list starts after the segment columns are closed. Its placeholders are
            // then appended in the same order, so column and value positions line up.
            insertCreditQuery += ",inactive, comment) values(@entity_id,@input_def_id,@alt_lines";
            for (int i = 0; i < 11; i++)
            {
                suffix = "";
                if (i < 10)
                {
                    suffix = "0";
                }
                insertCreditQuery = insertCreditQuery + ",@segment_id" + suffix + i.ToString();
            }
            // inactive is written as the literal 0, so every newly inserted override starts
            // active, whatever the row holds.
            insertCreditQuery += ",0,@comment)";
            // Build the update query.
            string updateCreditQuery = "update p_pln.input_override set alt_lines=@alt_lines";
            for (int i = 0; i < 11; i++)
            {
                suffix = "";
                if (i < 10)
                {
                    suffix = "0";
                }
                // For i = 4 this appends ",segment_id04=@segment_id04". An update rewrites all
                // eleven segment ids as well as alt_lines and comment.
                updateCreditQuery = updateCreditQuery + ",segment_id" + suffix + i.ToString() + "=@segment_id" + suffix + i.ToString();
            }
            // The finished text reads "update p_pln.input_override set
            // alt_lines=@alt_lines,segment_id00=@segment_id00,…,segment_id10=@segment_id10,comment=@comment
            // where override_id=@override_id".
            updateCreditQuery += ",comment=@comment where override_id=@override_id";
            // transaction holder
            string qrylog = "";
            sqlAdapter.DeleteCommand = new SqlCommand(deleteCreditQuery, connection);
            sqlAdapter.UpdateCommand = new SqlCommand(updateCreditQuery, connection);
            sqlAdapter.InsertCommand = new SqlCommand(insertCreditQuery, connection);

            // Initialize the update counters
            int inplus = 0;
            int upplus = 0;
            int delplus = 0;
            int updated = 0;

            // Each row is handled on its own with the same status dispatch, per-row catch and
            // per-row close as the custom rates method.
            foreach (DataRow dr in dInputDef.Tables[InputOverridesTableName].Rows)
            {
                try
                {
                    //Delete operation
                    if (int.Parse(dr["status"].ToString()) == OBJ_REMOVED)
                    {
                        // qrylog is set before any parameter work so that a failure while binding
                        // values is logged with the delete text.
                        qrylog = sqlAdapter.DeleteCommand.CommandText = deleteCreditQuery;
                        if (delplus == 0)
                        {
                            // Command parameters
                            sqlAdapter.DeleteCommand.Parameters.Add("@override_id", SqlDbType.Int);
                            delplus++;
                        }

                        // The override id column must hold integer text. An empty cell fails
                        // SqlInt32.Parse and the row is logged and skipped.
                        sqlAdapter.DeleteCommand.Parameters["@override_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[InputOverrideIDField].ToString());
                        sqlAdapter.DeleteCommand.Connection = connection;
                        if (sqlAdapter.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            sqlAdapter.DeleteCommand.Connection.Open();
                        }
                        updated += sqlAdapter.DeleteCommand.ExecuteNonQuery();

                        // For tracking purposes:
                        GarvizaDataAdapter.LogActivity(dSessionSet, "Input Overrides", 3, connection, true);

                    }
                    ///Insert operation
                    else if (int.Parse(dr["status"].ToString()) == OBJ_ADDED)
                    {
                        // The insert command gets four named parameters plus eleven segment
                        // parameters, fifteen in total, added on the first inserted row only.
                        qrylog = sqlAdapter.InsertCommand.CommandText = insertCreditQuery;
                        if (inplus == 0)
                        {
                            // Insert command parameters
                            sqlAdapter.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            sqlAdapter.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            sqlAdapter.InsertCommand.Parameters.Add("@alt_lines", SqlDbType.Int);
                            sqlAdapter.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            // Command paramters of the numbered type.
                            for (int i = 0; i < 11; i++)
                            {
                                suffix = "";
                                if (i < 10)
                                {
                                    suffix = "0";
                                }
                                string p = "@segment_id" + suffix + i.ToString();
                                sqlAdapter.InsertCommand.Parameters.Add(p, SqlDbType.Int);
                            }
                            inplus++;
                        }

                        // The entity comes from the session set. input_def_id, alt_lines and
                        // comment come from the row.
                        sqlAdapter.InsertCommand.Parameters["@entity_id"].Value = EntityID;
                        sqlAdapter.InsertCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["input_def_id"].ToString());
                        sqlAdapter.InsertCommand.Parameters["@alt_lines"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[InputOverridesAltLinesField].ToString());
                        sqlAdapter.InsertCommand.Parameters["@comment"].Value = new System.Data.SqlTypes.SqlString(dr["comment"].ToString());
                        // Command parameters
                        for (int i = 0; i < 11; i++)
                        {
                            suffix = "";
                            if (i < 10)
                            {
                                suffix = "0";
                            }
                            string p = "@segment_id" + suffix + i.ToString();
                            string q = InputScreenCustomSegmentSegmentField + suffix + i.ToString();
                            // Segment values are read from the same segment-field column names
                            // that the custom rates method uses, built from that constant plus the
                            // two-digit suffix.
                            sqlAdapter.InsertCommand.Parameters[p].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[q].ToString());
                        }
                        sqlAdapter.InsertCommand.Connection = connection;
                        if (sqlAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            sqlAdapter.InsertCommand.Connection.Open();
                        }
                        updated += sqlAdapter.InsertCommand.ExecuteNonQuery();

                        GarvizaDataAdapter.LogActivity(dSessionSet, "Input Overrides", 1, connection, true);

                    }
                    ///Update operation
                    else if (int.Parse(dr["status"].ToString()) == OBJ_MODIFIED)
                    {
                        // The update's parameters are override_id, alt_lines, comment and the
                        // eleven segment ids. There is no entity or input definition parameter,
                        // because the WHERE clause uses only override_id.
                        qrylog = sqlAdapter.UpdateCommand.CommandText = updateCreditQuery;
                        if (upplus == 0)
                        {
                            // Command parameters
                            sqlAdapter.UpdateCommand.Parameters.Add("@override_id", SqlDbType.Int);
                            sqlAdapter.UpdateCommand.Parameters.Add("@alt_lines", SqlDbType.Int);
                            sqlAdapter.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            // Command paramters of the numbered type.
                            for (int i = 0; i < 11; i++)
                            {
                                suffix = "";
                                if (i < 10)
                                {
                                    suffix = "0";
                                }
                                string p = "@segment_id" + suffix + i.ToString();
                                string q = InputScreenCustomSegmentSegmentField + suffix + i.ToString();
                                sqlAdapter.UpdateCommand.Parameters.Add(p, SqlDbType.Int);
                            }
                            upplus++;
                        }

                        // The target row is chosen only by this id, so a wrong or stale id updates
                        // nothing and adds 0 to the total.
                        sqlAdapter.UpdateCommand.Parameters["@override_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[InputOverrideIDField].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@alt_lines"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[InputOverridesAltLinesField].ToString());
                        sqlAdapter.UpdateCommand.Parameters["@comment"].Value = new System.Data.SqlTypes.SqlString(dr["comment"].ToString());
                        // Command parameters
                        for (int i = 0; i < 11; i++)
                        {
                            suffix = "";
                            if (i < 10)
                            {
                                suffix = "0";
                            }
                            string p = "@segment_id" + suffix + i.ToString();
                            string q = InputScreenCustomSegmentSegmentField + suffix + i.ToString();
                            sqlAdapter.UpdateCommand.Parameters[p].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[q].ToString());
                        }
                        sqlAdapter.UpdateCommand.Connection = connection;
                        if (sqlAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            sqlAdapter.UpdateCommand.Connection.Open();
                        }
                        // The affected-row count is added before logging. If LogActivity throws
                        // afterwards, the count stays in the total but the row is also logged as
                        // an error.
                        updated += sqlAdapter.UpdateCommand.ExecuteNonQuery();

                        GarvizaDataAdapter.LogActivity(dSessionSet, "Input Overrides", 2, connection, true);

                    }
                }
                catch (SqlException ex)
                {
                    // Failures are logged under the label "UpdateInputOverrides" together with the
                    // statement text last stored in qrylog.
                    string Err1 = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, qrylog, Err1, "UpdateInputOverrides", connection);
                }
                catch (ArgumentException ex)
                {
                    string Err2 = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, qrylog, Err2, "UpdateInputOverrides", connection);
                }
                catch (Exception ex)
                {
                    string Err3 = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, qrylog, Err3, "UpdateInputOverrides", connection);
                }
                finally
                {
                    // The connection is closed after every row, so the next row's statement
                    // reopens it through the state check before executing.
                    connection.Close();
                }
            }
            // The return value sums the rows affected by successful deletes, inserts and updates,
            // and is 0 when no statement succeeded or the table guard returned early.
            return updated;
        }
    }
}
