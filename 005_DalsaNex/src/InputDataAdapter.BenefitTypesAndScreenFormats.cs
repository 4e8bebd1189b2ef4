/*
 * Copies three child tables of an input-definition DataSet into SQL Server tables under the p_pln
 * schema: screen formats, benefit types and spread methods. Each method returns 0 at once when its
 * table is absent or empty. Otherwise it refreshes the session with KeepAlive, takes entity_id
 * from the session DataSet through ParseSessionSet, and walks the rows one at a time with
 * parameterised commands on the shared connection. Screen formats are rebuilt by one delete
 * followed by inserts, while benefit types and spread methods use each row's status to choose a
 * delete, insert or update. A failing row is logged with LogEvent and the loop moves on, and the
 * connection is closed after every row, so each row reopens it. Each method returns the sum of
 * rows affected by the statements it ran.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
namespace DalsaNex
{
    public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {
        // Input Definition table & column name constants

 
        public static int UpdateInputDefScreenFormats(DataSet dSessionSet, DataSet dInputDef, SqlConnection connection)
        {

            // Running total of rows affected by the delete and every insert; for example, a delete
            // that removes 5 stored formats followed by 3 successful inserts returns 8, and a row
            // whose insert throws adds nothing.
            int updatedRecords = 0;
            decimal sequence = 0;
            int entity_id = 0;
            int num_news = 0;

            // IndexOf yields -1 for a table name that is not in the DataSet, so a DataSet without
            // a screen-format table leaves the database untouched.
            if (dInputDef.Tables.IndexOf(InputScreenFormatsTableName) < 0)
                return 0; //the Screen Format table does not exist within the data set.

            if (dInputDef.Tables[InputScreenFormatsTableName].Rows.Count == 0)
                return 0;    //No Screen Format records to update
           
            // Carry out a keep-alive function for the session.
            KeepAlive(dSessionSet, connection);

            // Get GL-Context from session-XML
            // Select methods according to the result of the call
            if (!ParseSessionSet(dSessionSet, out sequence, out entity_id, out num_news))
            {
                // When the session cannot be parsed, the writes still go ahead with entity_id 0,
                // so rows are deleted and inserted under entity 0 rather than being skipped.
                sequence = 0; entity_id = 0;
                num_news = -1;
            }

            // The adapter only holds the commands; they are run directly with ExecuteNonQuery, so
            // the adapter's Update method and DataRow states play no part.
            SqlDataAdapter daInputDefScreenFormats = new SqlDataAdapter();

            // Removes every stored format for one entity and input definition, so the inserts that
            // follow rebuild that set from the DataSet rows.
            string strInputDefScreenFormatsDelete = "delete p_pln.screen_format where entity_id=@entity_id and input_def_id=@input_def_id";

            // The insert names no columns, so the seven values must match the table's column order
            // exactly.
            string strInputDefScreenFormatsInsert = "insert into p_pln.screen_format values(@entity_id,@input_def_id,@screen_id,@field_id,@format_id,@decimals,@editability)";
            // Holds the text of the statement being prepared, so the catch blocks can log which
            // statement a row failed on.
            string strExceptionQuery = "";

            // Define the DELETE command.
            daInputDefScreenFormats.DeleteCommand = new SqlCommand(strInputDefScreenFormatsDelete, connection);
            // Define the INSERT command
            daInputDefScreenFormats.InsertCommand = new SqlCommand(strInputDefScreenFormatsInsert, connection);

            // These counters make each command's parameter collection get built only once; later
            // rows just overwrite the values, because adding the same names again would leave
            // duplicate parameters on the command.
            int iDelete_Parameters = 0;
            int iInsert_Parameters = 0;

            foreach (DataRow r in dInputDef.Tables[InputScreenFormatsTableName].Rows)
            {
                try
                {
                    // The counter is still zero only on the first row, so the delete runs at most
                    // once per call, keyed on that row's input_def_id; later rows with another
                    // input_def_id do not trigger a delete of their own.
                    if (iDelete_Parameters == 0)
                    {
                        //Define the Delete-Query
                        strExceptionQuery = daInputDefScreenFormats.DeleteCommand.CommandText = strInputDefScreenFormatsDelete;
                        // Add table parameters.
                        daInputDefScreenFormats.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                        daInputDefScreenFormats.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                        // The counter is raised before the values are set and the command runs, so
                        // even if this first row then fails, no later row repeats the delete.
                        iDelete_Parameters++;
                        // Set the Current Version of the Delete Parameters
                        daInputDefScreenFormats.DeleteCommand.Parameters["@entity_id"].Value = entity_id;
                        // The cell is read as text and reparsed; an empty or non-numeric
                        // input_def_id throws FormatException, which the general catch below logs
                        // before moving to the next row.
                        daInputDefScreenFormats.DeleteCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(r["input_def_id"].ToString());
                        daInputDefScreenFormats.DeleteCommand.Connection = connection;
                        //Open the connection, once it has been set
                        if (daInputDefScreenFormats.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            // Needed because the finally block closes the connection after each
                            // row; opening a SqlConnection that is already open throws
                            // InvalidOperationException, hence the state check.
                            daInputDefScreenFormats.DeleteCommand.Connection.Open();
                        }
                        // Carry out the query
                        updatedRecords += daInputDefScreenFormats.DeleteCommand.ExecuteNonQuery();
                    }

                    // Define the Insert-Query
                    strExceptionQuery = daInputDefScreenFormats.InsertCommand.CommandText = strInputDefScreenFormatsInsert;
                    // Same one-time parameter setup as the delete; the declared types bound the
                    // values, with screen_id, decimals and editability sent as 16-bit integers.
                    if (iInsert_Parameters == 0)
                    {
                        // Add Table parameters and set them.
                        daInputDefScreenFormats.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                        daInputDefScreenFormats.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                        daInputDefScreenFormats.InsertCommand.Parameters.Add("@screen_id", SqlDbType.SmallInt);
                        daInputDefScreenFormats.InsertCommand.Parameters.Add("@field_id", SqlDbType.Int);
                        daInputDefScreenFormats.InsertCommand.Parameters.Add("@format_id", SqlDbType.Int);
                        daInputDefScreenFormats.InsertCommand.Parameters.Add("@decimals", SqlDbType.SmallInt);
                        daInputDefScreenFormats.InsertCommand.Parameters.Add("@editability", SqlDbType.SmallInt);
                        iInsert_Parameters++;
                    }
                    // Set the current Version of the Insert Parameters
                    daInputDefScreenFormats.InsertCommand.Parameters["@entity_id"].Value = entity_id;

                    // Every value passes through ToString and Parse, so a DBNull cell becomes an
                    // empty string and fails to parse, sending that row to the general catch
                    // without inserting it.
                    daInputDefScreenFormats.InsertCommand.Parameters["@input_def_id"].Value =
                        SqlInt32.Parse(r["input_def_id"].ToString());
                    daInputDefScreenFormats.InsertCommand.Parameters["@field_id"].Value =
                        SqlInt32.Parse(r[InputScreenLayoutFieldIDField].ToString());
                    daInputDefScreenFormats.InsertCommand.Parameters["@format_id"].Value =
                        SqlInt32.Parse(r[InputScreenFormatsFormatIDFieldName].ToString());
                    // SqlInt16.Parse throws OverflowException for text outside -32768 to 32767;
                    // for example, a screen id of 40000 causes the row to be logged and skipped.
                    daInputDefScreenFormats.InsertCommand.Parameters["@screen_id"].Value =
                        SqlInt16.Parse(r[InputScreenLayoutScreenIDField].ToString());
                    daInputDefScreenFormats.InsertCommand.Parameters["@decimals"].Value =
                        SqlInt16.Parse(r["decimals"].ToString());
                    daInputDefScreenFormats.InsertCommand.Parameters["@editability"].Value =
                        SqlInt16.Parse(r[InputScreenFormatsEditabilityFieldName].ToString());
                    daInputDefScreenFormats.InsertCommand.Connection = connection;
                    //Open the connection, once it has been set
                    if (daInputDefScreenFormats.InsertCommand.Connection.State != ConnectionState.Open)
                    {
                        // Reopens the connection that the previous row's finally block closed, so
                        // every insert after the first one reconnects here.
                        daInputDefScreenFormats.InsertCommand.Connection.Open();
                    }
                    // Carry out the query
                    updatedRecords += daInputDefScreenFormats.InsertCommand.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    // Database errors such as a key violation on a duplicate insert land here; the
                    // statement text and message are logged, and the loop continues with the next
                    // row.
                    string strErrorMessage = e.Message;
                    // Log the error
                    LogEvent(dSessionSet, strExceptionQuery, strErrorMessage, "UpdateInputScreenFormats", connection);
                    continue;
                }
                catch (ArgumentException e)
                {
                    // A column name that the row's table lacks makes the DataRow indexer throw
                    // ArgumentException, which is handled the same way.
                    string strErrorMessage = e.Message;
                    // Log the error
                    LogEvent(dSessionSet, strExceptionQuery, strErrorMessage, "UpdateInputScreenFormats", connection);
                    continue;
                }
                catch (Exception e)
                {
                    // Remaining failures, including FormatException and OverflowException from the
                    // Parse calls, are logged the same way, so no exception leaves the loop.
                    string strErrorMessage = e.Message;
                    // Log the error
                    LogEvent(dSessionSet, strExceptionQuery, strErrorMessage, "UpdateInputScreenFormats", connection);
                    continue;
                }
                finally
                {
                    // Runs after every row, whether it succeeded or failed. Because of this, each
                    // statement checks the state and reopens the connection, and the caller gets
                    // the connection back closed.
                    connection.Close();
                }
            }
            // One summary activity entry with code 2 is written, and only when at least one row
            // was affected.
            if (updatedRecords > 0)
                LogActivity(dSessionSet, "Input Screen Formats", 2 /* change */, connection);
            // This is the number of database rows affected, not the number of DataSet rows
            // processed.
            return updatedRecords;
        }

        /// <summary>
        /// Applies benefit-type rows to p_pln.benefit_types according to each row's status. Removed
        /// rows are deleted, added rows are inserted and modified rows are updated, each keyed by
        /// entity_id, input_def_id and benefit_type_uid. A row with any other status is read but
        /// runs no statement. Each successful statement writes its own LogActivity entry: 3 for a
        /// delete, 1 for an insert and 2 for an update.
        /// </summary>
        public static int UpdateInputDefBenefitTypes(DataSet dSessionSet, DataSet dInputDef, SqlConnection connection)
        {
            // IndexOf returns -1 for a table that is not present, so the method does nothing and
            // reports 0 rows.
            if (dInputDef.Tables.IndexOf(InputBenefitTypesTableName) < 0)
                return 0;   // There is no Benefit Table

            if (dInputDef.Tables[InputBenefitTypesTableName].Rows.Count == 0)
                return 0;   // There are no Benefit records to update

            // Carry out a keep-alive function for the session.
            KeepAlive(dSessionSet, connection);

            decimal sequence = 0;
            int entity_id = 0;
            int num_news = 0;
            // Get GL-Context from session-XML
            // Select methods according to the result of the call
            if (!ParseSessionSet(dSessionSet, out sequence, out entity_id, out num_news))
            {
                // If the session cannot be parsed, entity 0 is used for every key below, so
                // statements target entity 0 instead of being skipped.
                sequence = 0; entity_id = 0;
                num_news = -1;
            }
            // Serves only as a holder for the three commands, which are executed directly rather
            // than through the adapter's Update method.
            SqlDataAdapter daInputDefBenefitTypes = new SqlDataAdapter();

            // Deletes exactly one benefit type, matched by its uid within the session's entity and
            // the row's input definition.
            string strInputDefBenefitTypesDelete =
                "delete p_pln.benefit_types where entity_id=@entity_id and input_def_id=@input_def_id and benefit_type_uid=@benefit_type_uid";
            // Rewrites every non-key column. A row whose key matches nothing affects 0 rows and
            // raises no error, so it adds nothing to the count.
            string strInputDefBenefitTypesUpdate =
                "update p_pln.benefit_types set name=@name,base_pay=@base_pay,bonus_pay=@bonus_pay,overtime_pay=@overtime_pay,commission_pay=@commission_pay,comment=@comment where entity_id=@entity_id and input_def_id=@input_def_id and benefit_type_uid=@benefit_type_uid";
            // The insert names no columns, so the nine values must follow the table's column
            // order.
            string strInputDefBenefitTypesInsert =
                "insert into p_pln.benefit_types values(@entity_id,@input_def_id,@benefit_type_uid,@name,@base_pay,@bonus_pay,@overtime_pay,@commission_pay,@comment)";
            // Set to a statement's text before that statement runs, so the catch blocks can log
            // which one a row failed on.
            string strExceptionQuery = "";

            // Define the DELETE command.
            daInputDefBenefitTypes.DeleteCommand = new SqlCommand(strInputDefBenefitTypesDelete, connection);
            // Define the UPDATE command.
            daInputDefBenefitTypes.UpdateCommand = new SqlCommand(strInputDefBenefitTypesUpdate, connection);
            // Define the INSERT command
            daInputDefBenefitTypes.InsertCommand = new SqlCommand(strInputDefBenefitTypesInsert, connection);

            // Independent flags, so each command's parameters are created the first time its
            // branch is taken; for example, a table holding only modified rows never builds the
            // delete or insert parameters.
            int iDelete_Parameters = 0;
            int iInsert_Parameters = 0;
            int iUpdate_Parameters = 0;
            int updatedRecords = 0;

            // Rows are applied in DataSet order, so a removal and an addition of the same uid take
            // effect in the order they appear.
            foreach (DataRow r in dInputDef.Tables[InputBenefitTypesTableName].Rows)
            {
                // The status is parsed from text up to three times per row; an empty or
                // non-numeric status throws FormatException before any statement is chosen, so the
                // log then shows the previous row's statement, or an empty string on the first
                // row.
                try
                {
                    // Delete record
                    if (int.Parse(r["status"].ToString()) == OBJ_REMOVED)
                    {
                        strExceptionQuery = daInputDefBenefitTypes.DeleteCommand.CommandText = strInputDefBenefitTypesDelete;
                        if (iDelete_Parameters == 0)
                        {
                            // Add table parameters.
                            daInputDefBenefitTypes.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daInputDefBenefitTypes.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            // The uid cell must hold GUID text; SqlGuid.Parse throws
                            // FormatException otherwise, and that row is logged and skipped.
                            daInputDefBenefitTypes.DeleteCommand.Parameters.Add("@benefit_type_uid", SqlDbType.UniqueIdentifier);
                            iDelete_Parameters++;
                        }
                        // set the Current Version of the Delete Parameters
                        daInputDefBenefitTypes.DeleteCommand.Parameters["@entity_id"].Value = entity_id;
                        daInputDefBenefitTypes.DeleteCommand.Parameters["@input_def_id"].Value =SqlInt32.Parse(r["input_def_id"].ToString());
                        daInputDefBenefitTypes.DeleteCommand.Parameters["@benefit_type_uid"].Value =
                            SqlGuid.Parse(r["benefit_type_uid"].ToString());
                        daInputDefBenefitTypes.DeleteCommand.Connection = connection;
                        //Open the connection, once it has been set
                        if (daInputDefBenefitTypes.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            // Reopens the connection that the previous row's finally block closed.
                            daInputDefBenefitTypes.DeleteCommand.Connection.Open();
                        }
                        // Carry out the query
                        updatedRecords += daInputDefBenefitTypes.DeleteCommand.ExecuteNonQuery();

                        //Log it
                        LogActivity(dSessionSet, "Benefit Types", 3 /* delete */ ,connection);
                    }
                    else if (int.Parse(r["status"].ToString()) == OBJ_ADDED)
                    {
                        // Added rows are inserted with the same entity, input definition and uid
                        // key that the delete and update use.
                        strExceptionQuery = daInputDefBenefitTypes.InsertCommand.CommandText = strInputDefBenefitTypesInsert;
                        if (iInsert_Parameters == 0)
                        {
                            // Add table parameters.
                            daInputDefBenefitTypes.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daInputDefBenefitTypes.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            daInputDefBenefitTypes.InsertCommand.Parameters.Add("@benefit_type_uid",
                                                                                SqlDbType.UniqueIdentifier);
                            // A size of 24 limits the name; longer strings are cut to that length
                            // when sent rather than rejected.
                            daInputDefBenefitTypes.InsertCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                            daInputDefBenefitTypes.InsertCommand.Parameters.Add("@base_pay", SqlDbType.SmallInt);
                            daInputDefBenefitTypes.InsertCommand.Parameters.Add("@bonus_pay", SqlDbType.SmallInt);
                            daInputDefBenefitTypes.InsertCommand.Parameters.Add("@overtime_pay", SqlDbType.SmallInt);
                            daInputDefBenefitTypes.InsertCommand.Parameters.Add("@commission_pay", SqlDbType.SmallInt);
                            // Comments are likewise limited to 250 characters when sent.
                            daInputDefBenefitTypes.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            iInsert_Parameters++;
                        }
                        // set the Current Version of the Insert Parameters
                        daInputDefBenefitTypes.InsertCommand.Parameters["@entity_id"].Value = entity_id;
                        daInputDefBenefitTypes.InsertCommand.Parameters["@input_def_id"].Value =
                            SqlInt32.Parse(r["input_def_id"].ToString());
                        daInputDefBenefitTypes.InsertCommand.Parameters["@benefit_type_uid"].Value =
                            SqlGuid.Parse(r["benefit_type_uid"].ToString());
                        // ToString on a DBNull cell gives an empty string, so a missing name or
                        // comment is stored as empty text, not NULL.
                        daInputDefBenefitTypes.InsertCommand.Parameters["@name"].Value = new SqlString(r["name"].ToString());
                        daInputDefBenefitTypes.InsertCommand.Parameters["@comment"].Value = new SqlString(r["comment"].ToString());
                        // The four pay columns are parsed as 16-bit integers; text such as "1"
                        // becomes 1, while an empty cell throws FormatException and the insert for
                        // that row is skipped.
                        daInputDefBenefitTypes.InsertCommand.Parameters["@base_pay"].Value =
                            SqlInt16.Parse(r[InputBenefitTypesBasePayField].ToString());
                        daInputDefBenefitTypes.InsertCommand.Parameters["@bonus_pay"].Value =
                            SqlInt16.Parse(r[InputBenefitTypesBonusPayField].ToString());
                        daInputDefBenefitTypes.InsertCommand.Parameters["@overtime_pay"].Value =
                            SqlInt16.Parse(r[InputBenefitTypesOvertimePayField].ToString());
                        daInputDefBenefitTypes.InsertCommand.Parameters["@commission_pay"].Value =
                            SqlInt16.Parse(r[InputBenefitTypesCommissionPayField].ToString());
                        daInputDefBenefitTypes.InsertCommand.Connection = connection;
                        //Open the connection, once it has been set
                        if (daInputDefBenefitTypes.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            daInputDefBenefitTypes.InsertCommand.Connection.Open();
                        }
                        // Carry out the query
                        updatedRecords += daInputDefBenefitTypes.InsertCommand.ExecuteNonQuery();

                        //Log it
                        LogActivity(dSessionSet, "Benefit Types", 1 /* insert */
                                    , connection);
                    }
                    else if (int.Parse(r["status"].ToString()) == OBJ_MODIFIED)
                    {
                        // Modified rows update an existing record in place and never insert one,
                        // even when no record matches.
                        strExceptionQuery = daInputDefBenefitTypes.UpdateCommand.CommandText = strInputDefBenefitTypesUpdate;
                        if (iUpdate_Parameters == 0)
                        {
                            // Add table parameters.
                            daInputDefBenefitTypes.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daInputDefBenefitTypes.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            daInputDefBenefitTypes.UpdateCommand.Parameters.Add("@benefit_type_uid",
                                                                                SqlDbType.UniqueIdentifier);
                            // The update uses the same parameter types and sizes as the insert, so
                            // names and comments are cut to the same lengths.
                            daInputDefBenefitTypes.UpdateCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                            daInputDefBenefitTypes.UpdateCommand.Parameters.Add("@base_pay", SqlDbType.SmallInt);
                            daInputDefBenefitTypes.UpdateCommand.Parameters.Add("@bonus_pay", SqlDbType.SmallInt);
                            daInputDefBenefitTypes.UpdateCommand.Parameters.Add("@overtime_pay", SqlDbType.SmallInt);
                            daInputDefBenefitTypes.UpdateCommand.Parameters.Add("@commission_pay", SqlDbType.SmallInt);
                            daInputDefBenefitTypes.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            iUpdate_Parameters++;
                        }
                        // set the Current Version of the Update Parameters
                        daInputDefBenefitTypes.UpdateCommand.Parameters["@entity_id"].Value = entity_id;
                        // Key values come from the row, except entity_id, which comes from the
                        // session, so an update only reaches records of the session's entity.
                        daInputDefBenefitTypes.UpdateCommand.Parameters["@input_def_id"].Value =SqlInt32.Parse(r["input_def_id"].ToString());
                        daInputDefBenefitTypes.UpdateCommand.Parameters["@benefit_type_uid"].Value =SqlGuid.Parse(r["benefit_type_uid"].ToString());
                        daInputDefBenefitTypes.UpdateCommand.Parameters["@name"].Value = new SqlString(r["name"].ToString());
                        daInputDefBenefitTypes.UpdateCommand.Parameters["@comment"].Value = new SqlString(r["comment"].ToString());
                        daInputDefBenefitTypes.UpdateCommand.Parameters["@base_pay"].Value =SqlInt16.Parse(r[InputBenefitTypesBasePayField].ToString());
                        daInputDefBenefitTypes.UpdateCommand.Parameters["@bonus_pay"].Value =SqlInt16.Parse(r[InputBenefitTypesBonusPayField].ToString());
                        daInputDefBenefitTypes.UpdateCommand.Parameters["@overtime_pay"].Value =SqlInt16.Parse(r[InputBenefitTypesOvertimePayField].ToString());
                        daInputDefBenefitTypes.UpdateCommand.Parameters["@commission_pay"].Value =SqlInt16.Parse(r[InputBenefitTypesCommissionPayField].ToString());
                        daInputDefBenefitTypes.UpdateCommand.Connection = connection;
                        //Open the connection, once it has been set
                        if (daInputDefBenefitTypes.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            // The connection is reopened here as well, because the finally block
                            // closed it after the previous row.
                            daInputDefBenefitTypes.UpdateCommand.Connection.Open();
                        }
                        // Carry out the query
                        updatedRecords += daInputDefBenefitTypes.UpdateCommand.ExecuteNonQuery();

                        //Log it
                        LogActivity(dSessionSet, "Benefit Types", 2 /* change */
                                    , connection);
                    }
                }
                catch (SqlException e)
                {
                    // Errors are logged under the method's name with the statement text, and the
                    // next row is processed.
                    string strErrorMessage = e.Message;
                    // Log the error
                    LogEvent(dSessionSet, strExceptionQuery, strErrorMessage, "UpdateInputDefBenefitTypes", connection);
                    continue;
                }
                catch (ArgumentException e)
                {
                    // A missing column makes the DataRow indexer throw ArgumentException, which is
                    // handled like a database error.
                    string strErrorMessage = e.Message;
                    // Log the error
                    LogEvent(dSessionSet, strExceptionQuery, strErrorMessage, "UpdateInputDefBenefitTypes", connection);
                    continue;
                }
                catch (Exception e)
                {
                    // Parse failures on status, uid or pay values end up here, so every row
                    // failure is logged and none stops the loop.
                    string strErrorMessage = e.Message;
                    // Log the error
                    LogEvent(dSessionSet, strExceptionQuery, strErrorMessage, "UpdateInputDefBenefitTypes", connection);
                    continue;
                }
                finally
                {
                    // Also runs for rows whose status matched no branch, so the connection ends up
                    // closed after every row.
                    connection.Close();
                }
            }
            // No summary activity entry is written here, because each statement already logged its
            // own entry.
            return updatedRecords;
        }



        /// <summary>
        /// Applies spread-method rows to p_pln.spread_methods by status, as with benefit types.
        /// Here one spread method is stored as several records told apart by col_seq, so every
        /// statement is keyed on spread_method_uid together with col_seq. Deletes match on those
        /// two columns alone, while updates also require entity_id and input_def_id to match. Each
        /// successful statement logs an activity entry with code 3, 1 or 2.
        /// </summary>
        public static int UpdateInputSpreadMethods(DataSet dSessionSet, DataSet dInputDef, SqlConnection connection)
        {

            // IndexOf returns -1 when the DataSet has no spread-method table, and the method then
            // reports 0 rows.
            if (dInputDef.Tables.IndexOf(InputSpreadMethodsTableName) < 0)
                return 0; // There is no Spread Method Table

            if (dInputDef.Tables[InputSpreadMethodsTableName].Rows.Count == 0)
                return 0;   // There are no Spread Methods to update

            // Carry out a keep-alive function for the session.
            KeepAlive(dSessionSet, connection);

            decimal sequence=0;
            int entity_id=0;
            int num_news = 0;
            // Get GL-Context from session-XML
            // Select methods according to the result of the call
            if (!ParseSessionSet(dSessionSet, out sequence, out entity_id, out num_news))
            {
                // The entity 0 fallback affects inserts and updates only, since the delete below
                // does not filter on entity.
                sequence = 0; entity_id = 0;
                num_news = -1;
            }
            // Serves only as a holder for the commands, which are executed one at a time with
            // ExecuteNonQuery.
            SqlDataAdapter daInputSpreadMethods = new SqlDataAdapter();
            
            // This delete does not filter on entity_id or input_def_id, so it removes the record
            // with the given uid and col_seq whatever entity it belongs to.
            string strInputSpreadMethodsDelete = "delete p_pln.spread_methods where spread_method_uid=@spread_method_uid and col_seq=@col_seq";
            // The insert lists its columns, so the values only have to follow this list, not the
            // table's physical column order.
            string strInputSpreadMethodsInsert = "insert into p_pln.spread_methods(entity_id, input_def_id, spread_method_uid,name,col_seq,value,comment,num_periods,use_for_hr) ";
            // The leading space keeps the column list and the values clause apart when the two
            // strings are joined.
            strInputSpreadMethodsInsert += " values(@entity_id,@input_def_id,@spread_method_uid,@name,@col_seq,@value,@comment,@num_periods,@use_for_hr) ";
            // Keyed on all four columns; a row whose entity or input definition differs from the
            // stored record affects 0 rows, and no error is raised.
            string strInputSpreadMethodsUpdate = "update p_pln.spread_methods set name=@name,value=@value,comment=@comment,num_periods=@num_periods,use_for_hr=@use_for_hr where spread_method_uid=@spread_method_uid and entity_id=@entity_id and input_def_id=@input_def_id and col_seq=@col_seq";

            string strExceptionQuery = "";

            // Define the DELETE command.
            daInputSpreadMethods.DeleteCommand = new SqlCommand(strInputSpreadMethodsDelete, connection);
            // Define the UPDATE command.
            daInputSpreadMethods.UpdateCommand = new SqlCommand(strInputSpreadMethodsUpdate, connection);
            // Define the INSERT command
            daInputSpreadMethods.InsertCommand = new SqlCommand(strInputSpreadMethodsInsert, connection);

            // Each flag makes its command's parameters get built once, the first time its branch
            // runs.
            int iDelete_Parameters = 0;
            int iInsert_Parameters = 0;
            int iUpdate_Parameters = 0;
            // Sum of rows affected by all deletes, inserts and updates; for example, two deleted
            // columns of one spread method plus one inserted column give 3.
            int updatedRecords = 0;

            // Each DataRow is one column of a spread method, identified by its uid and col_seq.
            foreach (DataRow r in dInputDef.Tables[InputSpreadMethodsTableName].Rows)
            {
                try
                {
                    // Delete record
                    if (int.Parse(r["status"].ToString()) == OBJ_REMOVED)
                    {
                        // Recorded before running so a failure is logged with the delete text.
                        strExceptionQuery = daInputSpreadMethods.DeleteCommand.CommandText = strInputSpreadMethodsDelete;
                        if (iDelete_Parameters == 0)
                        {
                            // Add table parameters.
                            daInputSpreadMethods.DeleteCommand.Parameters.Add("@spread_method_uid", SqlDbType.UniqueIdentifier);
                            // col_seq is sent as a 32-bit integer and, together with the uid,
                            // picks out exactly one record.
                            daInputSpreadMethods.DeleteCommand.Parameters.Add("@col_seq", SqlDbType.Int);
                            iDelete_Parameters++;
                        }
                        // set the Current Version of the Delete Parameters
                        daInputSpreadMethods.DeleteCommand.Parameters["@spread_method_uid"].Value = SqlGuid.Parse(r["spread_method_uid"].ToString());
                        // An empty or non-numeric col_seq throws FormatException, and the delete
                        // for that row is skipped.
                        daInputSpreadMethods.DeleteCommand.Parameters["@col_seq"].Value = SqlInt32.Parse(r["col_seq"].ToString());
                        daInputSpreadMethods.DeleteCommand.Connection = connection;
                        //Open the connection, once it has been set
                        if (daInputSpreadMethods.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            daInputSpreadMethods.DeleteCommand.Connection.Open();
                        }
                        // Carry out the query
                        updatedRecords += daInputSpreadMethods.DeleteCommand.ExecuteNonQuery();

                        //Log it
                        LogActivity(dSessionSet, "Input Spread Method", 3 /* delete */ ,connection);
                    }
                    else if (int.Parse(r["status"].ToString()) == OBJ_ADDED)
                    {
                        // Added rows get the session's entity_id and the row's own input_def_id.
                        strExceptionQuery = daInputSpreadMethods.InsertCommand.CommandText = strInputSpreadMethodsInsert;
                        if (iInsert_Parameters == 0)
                        {
                            // Add table parameters.
                            daInputSpreadMethods.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daInputSpreadMethods.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            daInputSpreadMethods.InsertCommand.Parameters.Add("@spread_method_uid", SqlDbType.UniqueIdentifier);
                            daInputSpreadMethods.InsertCommand.Parameters.Add("@col_seq", SqlDbType.Int);
                            daInputSpreadMethods.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar,250);
                            daInputSpreadMethods.InsertCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                            // The value is the only decimal parameter; it is parsed from the
                            // cell's text by SqlDecimal.Parse.
                            daInputSpreadMethods.InsertCommand.Parameters.Add("@value", SqlDbType.Decimal);
                            daInputSpreadMethods.InsertCommand.Parameters.Add("@num_periods", SqlDbType.SmallInt);
                            daInputSpreadMethods.InsertCommand.Parameters.Add("@use_for_hr", SqlDbType.SmallInt);
                            iInsert_Parameters++;
                        }
                        // set the Current Version of the Insert Parameters
                        daInputSpreadMethods.InsertCommand.Parameters["@entity_id"].Value = entity_id;
                        daInputSpreadMethods.InsertCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(r["input_def_id"].ToString());
                        daInputSpreadMethods.InsertCommand.Parameters["@spread_method_uid"].Value = SqlGuid.Parse(r["spread_method_uid"].ToString());
                        daInputSpreadMethods.InsertCommand.Parameters["@col_seq"].Value = SqlInt32.Parse(r["col_seq"].ToString());
                        daInputSpreadMethods.InsertCommand.Parameters["@comment"].Value = new SqlString(r["comment"].ToString());
                        // A cell of "12.5" becomes the decimal 12.5, while an empty cell fails to
                        // parse and the row is logged and skipped.
                        daInputSpreadMethods.InsertCommand.Parameters["@value"].Value = SqlDecimal.Parse(r[InputSpreadMethodValueField].ToString());
                        daInputSpreadMethods.InsertCommand.Parameters["@name"].Value = new SqlString(r["name"].ToString());
                        // num_periods and use_for_hr are 16-bit integers, so text outside -32768
                        // to 32767 throws OverflowException.
                        daInputSpreadMethods.InsertCommand.Parameters["@num_periods"].Value = SqlInt16.Parse(r[InputSpreadMethodsNumPeriodsField].ToString());
                        daInputSpreadMethods.InsertCommand.Parameters["@use_for_hr"].Value = SqlInt16.Parse(r[InputSpreadMethodUseForHRField].ToString());
                        daInputSpreadMethods.InsertCommand.Connection = connection;
                        //Open the connection, once it has been set
                        if (daInputSpreadMethods.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            // Reopens the connection that the previous row's finally block closed.
                            daInputSpreadMethods.InsertCommand.Connection.Open();
                        }
                        // Carry out the query
                        updatedRecords += daInputSpreadMethods.InsertCommand.ExecuteNonQuery();

                        //Log it
                        LogActivity(dSessionSet, "Input Spread Method", 1 /* insert */ , connection);
                    }
                    else if (int.Parse(r["status"].ToString()) == OBJ_MODIFIED)
                    {
                        // Modified rows rewrite name, value, comment, num_periods and use_for_hr,
                        // but never the key columns.
                        strExceptionQuery = daInputSpreadMethods.UpdateCommand.CommandText = strInputSpreadMethodsUpdate;
                        if (iUpdate_Parameters == 0)
                        {
                            // Add table parameters.
                            daInputSpreadMethods.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daInputSpreadMethods.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            daInputSpreadMethods.UpdateCommand.Parameters.Add("@spread_method_uid", SqlDbType.UniqueIdentifier);
                            daInputSpreadMethods.UpdateCommand.Parameters.Add("@col_seq", SqlDbType.Int);
                            daInputSpreadMethods.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar,250);
                            daInputSpreadMethods.UpdateCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                            daInputSpreadMethods.UpdateCommand.Parameters.Add("@value", SqlDbType.Decimal);
                            daInputSpreadMethods.UpdateCommand.Parameters.Add("@num_periods", SqlDbType.SmallInt);
                            daInputSpreadMethods.UpdateCommand.Parameters.Add("@use_for_hr", SqlDbType.SmallInt);
                            iUpdate_Parameters++;
                        }
                        // set the Current Version of the Update Parameters
                        daInputSpreadMethods.UpdateCommand.Parameters["@entity_id"].Value = entity_id;
                        // Key values for the WHERE clause come from the row, except entity_id,
                        // which comes from the session.
                        daInputSpreadMethods.UpdateCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(r["input_def_id"].ToString());
                        daInputSpreadMethods.UpdateCommand.Parameters["@spread_method_uid"].Value = SqlGuid.Parse(r["spread_method_uid"].ToString());
                        daInputSpreadMethods.UpdateCommand.Parameters["@col_seq"].Value = SqlInt32.Parse(r["col_seq"].ToString());
                        daInputSpreadMethods.UpdateCommand.Parameters["@comment"].Value = new SqlString(r["comment"].ToString());
                        daInputSpreadMethods.UpdateCommand.Parameters["@value"].Value = SqlDecimal.Parse(r[InputSpreadMethodValueField].ToString());
                        daInputSpreadMethods.UpdateCommand.Parameters["@name"].Value = new SqlString(r["name"].ToString());
                        daInputSpreadMethods.UpdateCommand.Parameters["@num_periods"].Value = SqlInt16.Parse(r[InputSpreadMethodsNumPeriodsField].ToString());
                        daInputSpreadMethods.UpdateCommand.Parameters["@use_for_hr"].Value = SqlInt16.Parse(r[InputSpreadMethodUseForHRField].ToString());
                        // The connection is reassigned on each row before the state check and
                        // reopen below.
                        daInputSpreadMethods.UpdateCommand.Connection = connection ;
                        //Open the connection, once it has been set
                        if (daInputSpreadMethods.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            // Opened only when closed, which after the first row is every time,
                            // because the finally block closes it.
                            daInputSpreadMethods.UpdateCommand.Connection.Open();
                        }
                        // Carry out the query
                        updatedRecords += daInputSpreadMethods.UpdateCommand.ExecuteNonQuery();

                        //Log it
                        LogActivity(dSessionSet, "Input Spread Method", 2 /* change */ , connection);
                    }
                }
                catch (SqlException e)
                {
                    // Database errors are logged under the method's name with the failing
                    // statement, and the loop continues.
                    string strErrorMessage = e.Message;
                    // Log the error
                    LogEvent(dSessionSet, strExceptionQuery, strErrorMessage, "UpdateInputSpreadMethods", connection);
                    continue;
                }
                catch (ArgumentException e)
                {
                    // A column missing from the row raises ArgumentException from the DataRow
                    // indexer, which is handled the same way.
                    string strErrorMessage = e.Message;
                    // Log the error
                    LogEvent(dSessionSet, strExceptionQuery, strErrorMessage, "UpdateInputSpreadMethods", connection);
                    continue;
                }
                catch (Exception e)
                {
                    // Remaining failures, such as FormatException or OverflowException from the
                    // parses, are logged, and the row is skipped.
                    string strErrorMessage = e.Message;
                    // Log the error
                    LogEvent(dSessionSet, strExceptionQuery, strErrorMessage, "UpdateInputSpreadMethods", connection);
                    continue;
                }
                finally
                {
                    // The connection is closed after each row, whether it succeeded, failed or
                    // matched no status branch.
                    connection.Close();
                }
            }
            // Returns the affected-row total; no summary activity is written, because each
            // statement logged its own entry.
            return updatedRecords;
        }
    }
}
