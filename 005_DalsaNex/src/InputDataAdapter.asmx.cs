/*
 * Saves edited planning data from an input DataSet into SQL Server tables in the p_pln schema.
 * There is one static method for each target: HR period allocations, capital detail lines and
 * capital items. Each method returns 0 if its input table is absent and IntegrationNoData if the
 * table is empty. Otherwise it reads the entity and profile from the session DataSet, builds its
 * parameterised SQL text once and walks the rows in order, reusing one SqlCommand per statement
 * kind whose parameters are added on first use and whose values are overwritten for each row. The
 * shared connection is opened before each row's statement and closed after every row. A row that
 * throws is logged through LogEvent with the statement it was running and is then skipped, so the
 * returned count covers only the statements that completed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace DalsaNex
{
    public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {

        /// <summary>
        /// Applies each hr_periods row as a delete, insert or update, chosen by its status column,
        /// and returns the total number of database rows affected. iInput becomes input_def_id in
        /// every statement and the entity comes from the session. The method does not read the
        /// options DataSet or the history flag.
        /// </summary>
        public static Int32 SaveHRPeriodData(DataSet dSessionSet, DataSet dOptionsSet, DataSet dInput, Int32 iInput, bool bHist, SqlConnection connection )
        {
            // A missing table yields 0, while a table that is present but empty yields
            // IntegrationNoData, so callers can tell the two cases apart.
            if(dInput.Tables.IndexOf("hr_periods") < 0)
            {
                return 0;
            }

            if(dInput.Tables["hr_periods"].Rows.Count == 0)
                return IntegrationNoData;

            KeepAlive(dSessionSet,connection);

            Decimal dUserId;
            Int32 iEntityId;
            Int32 iProfileId;

            // When the session cannot be parsed, the save still runs with entity 0 and profile -1
            // rather than stopping.
            if(ParseSessionSet(dSessionSet, out dUserId, out iEntityId, out iProfileId) == false)
            {
                dUserId = 0;
                iEntityId = 0;
                iProfileId = -1;
            }

            SqlDataAdapter cmdAdapter = new SqlDataAdapter();

            // The delete keys on entity, input and hr_unique_id only, so it removes every col_seq
            // row stored for that id. The update below also matches col_seq and so changes a
            // single cell.
            String sDeleteCommand = "delete p_pln.hr_periods where entity_id=@entity_id and input_def_id=@input_def_id and hr_unique_id=@hr_unique_id";
            // The insert has no column list, so its values must follow the table's column order:
            // entity, input, id, col_seq, then allocation.
            String sInsertCommand = "insert into p_pln.hr_periods values(@entity_id,@input_def_id,@hr_unique_id,@col_seq,@allocation)";
            String sUpdateCommand = "update p_pln.hr_periods set allocation=@allocation where entity_id=@entity_id and input_def_id=@input_def_id and hr_unique_id=@hr_unique_id and col_seq=@col_seq";
            // Holds the text of the statement being run so the catch blocks can log which one
            // failed. It stays empty if a row throws before any branch assigns it, for example on
            // a status that is not a number.
            String sCurrentSqlCommand = "";
            cmdAdapter.DeleteCommand = new SqlCommand(sDeleteCommand, connection);
            cmdAdapter.UpdateCommand = new SqlCommand(sUpdateCommand, connection);
            cmdAdapter.InsertCommand = new SqlCommand(sInsertCommand, connection);

            // These counters act as flags. Parameters are added to each command only the first
            // time it is used; later rows only overwrite the values of the parameters already
            // there.
            Int32 iDeleteParamsSet = 0;
            Int32 iInsertParamsSet = 0;
            Int32 iUpdateParamsSet = 0;
            Int32 iAffectedRecords = 0;
            // Each row has its own try block, so one bad row is logged and the loop goes on to the
            // next row.
            foreach(DataRow drRow in dInput.Tables["hr_periods"].Rows)
            {
                // The status column is parsed with int.Parse in each branch that is tested. Text
                // that is not a number throws FormatException, which falls to the general catch. A
                // number that matches none of the three SaveAction values runs no statement but
                // still reaches the finally.
                try
                {
                    //Delete
                    if(int.Parse(drRow["status"].ToString()) == (int)SaveAction.Deleting)
                    {
                        // One chained assignment sets the command text and records it for logging.
                        sCurrentSqlCommand = cmdAdapter.DeleteCommand.CommandText = sDeleteCommand;
                        if (iDeleteParamsSet == 0)
                        {
                            cmdAdapter.DeleteCommand.Parameters.Add("@entity_id",System.Data.SqlDbType.Int);
                            cmdAdapter.DeleteCommand.Parameters.Add("@input_def_id",System.Data.SqlDbType.Int);
                            cmdAdapter.DeleteCommand.Parameters.Add("@hr_unique_id",System.Data.SqlDbType.UniqueIdentifier);
                            iDeleteParamsSet++;
                        }
                        // SqlGuid.Parse throws on an empty or malformed id. A DBNull cell becomes
                        // an empty string through ToString, so a row with a null id is logged and
                        // skipped before any SQL runs.
                        cmdAdapter.DeleteCommand.Parameters["@hr_unique_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["hr_unique_id"].ToString());
                        cmdAdapter.DeleteCommand.Parameters["@entity_id"].Value = iEntityId;
                        cmdAdapter.DeleteCommand.Parameters["@input_def_id"].Value = iInput;

                        cmdAdapter.DeleteCommand.Connection = connection;
                        // The finally below closes the connection after each row, so every row has
                        // to reopen it here before executing.
                        if(cmdAdapter.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            cmdAdapter.DeleteCommand.Connection.Open();
                        }
                        // ExecuteNonQuery returns the number of rows the delete removed. That can
                        // be several, one per col_seq, or zero if nothing matched.
                        iAffectedRecords += cmdAdapter.DeleteCommand.ExecuteNonQuery();
                    }
                    //Insert
                    else if(int.Parse(drRow["status"].ToString()) == (int)SaveAction.Inserting)
                    {
                        sCurrentSqlCommand = cmdAdapter.InsertCommand.CommandText = sInsertCommand;
                        if (iInsertParamsSet == 0)
                        {
                            cmdAdapter.InsertCommand.Parameters.Add("@entity_id",System.Data.SqlDbType.Int);
                            cmdAdapter.InsertCommand.Parameters.Add("@input_def_id",System.Data.SqlDbType.Int);
                            cmdAdapter.InsertCommand.Parameters.Add("@hr_unique_id",System.Data.SqlDbType.UniqueIdentifier);
                            cmdAdapter.InsertCommand.Parameters.Add("@allocation",System.Data.SqlDbType.Decimal);
                            cmdAdapter.InsertCommand.Parameters.Add("@col_seq",System.Data.SqlDbType.Int);
                            iInsertParamsSet++;
                        }
                        cmdAdapter.InsertCommand.Parameters["@entity_id"].Value = iEntityId;
                        cmdAdapter.InsertCommand.Parameters["@input_def_id"].Value = iInput;
                        cmdAdapter.InsertCommand.Parameters["@hr_unique_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["hr_unique_id"].ToString());
                        // Allocation and col_seq are parsed from the row's text form. If either
                        // fails to parse as SqlDecimal or SqlInt32, the row is logged and skipped
                        // before its insert runs.
                        cmdAdapter.InsertCommand.Parameters["@allocation"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drRow["allocation"].ToString());
                        cmdAdapter.InsertCommand.Parameters["@col_seq"].Value = System.Data.SqlTypes.SqlInt32.Parse(drRow["col_seq"].ToString());

                        cmdAdapter.InsertCommand.Connection = connection;
                        if (cmdAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            cmdAdapter.InsertCommand.Connection.Open();
                        }
                        iAffectedRecords += cmdAdapter.InsertCommand.ExecuteNonQuery();

                    }
                    //Update
                    else if(int.Parse(drRow["status"].ToString()) == (int)SaveAction.Updating)
                    {
                        // Update rows supply the same five values as inserts. If no stored row
                        // matches all four key columns, ExecuteNonQuery returns 0, the total is
                        // unchanged and no row is inserted in its place.
                        sCurrentSqlCommand = cmdAdapter.UpdateCommand.CommandText = sUpdateCommand;
                        if (iUpdateParamsSet == 0)
                        {
                            cmdAdapter.UpdateCommand.Parameters.Add("@entity_id",System.Data.SqlDbType.Int);
                            cmdAdapter.UpdateCommand.Parameters.Add("@input_def_id",System.Data.SqlDbType.Int);
                            cmdAdapter.UpdateCommand.Parameters.Add("@hr_unique_id",System.Data.SqlDbType.UniqueIdentifier);
                            cmdAdapter.UpdateCommand.Parameters.Add("@allocation",System.Data.SqlDbType.Decimal);
                            cmdAdapter.UpdateCommand.Parameters.Add("@col_seq",System.Data.SqlDbType.Int);
                            iUpdateParamsSet++;
                        }
                        cmdAdapter.UpdateCommand.Parameters["@entity_id"].Value = iEntityId;
                        cmdAdapter.UpdateCommand.Parameters["@input_def_id"].Value = iInput;
                        cmdAdapter.UpdateCommand.Parameters["@hr_unique_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["hr_unique_id"].ToString());
                        cmdAdapter.UpdateCommand.Parameters["@allocation"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drRow["allocation"].ToString());
                        cmdAdapter.UpdateCommand.Parameters["@col_seq"].Value = System.Data.SqlTypes.SqlInt32.Parse(drRow["col_seq"].ToString());

                        cmdAdapter.UpdateCommand.Connection = connection;
                        if (cmdAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            cmdAdapter.UpdateCommand.Connection.Open();
                        }
                        iAffectedRecords += cmdAdapter.UpdateCommand.ExecuteNonQuery();

                    }
                }
                catch(SqlException ex)
                {
                    // All three catch blocks do the same thing: they log the message with the
                    // current statement text and the method name, and then the loop continues.
                    String sErrMessage = ex.Message;
                    LogEvent(dSessionSet,sCurrentSqlCommand,sErrMessage,"SaveHRPeriodData",connection);
                }
                catch(ArgumentException ex)
                {
                    String sErrMessage = ex.Message;
                    LogEvent(dSessionSet,sCurrentSqlCommand,sErrMessage,"SaveHRPeriodData",connection);
                }
                catch(Exception ex)
                {
                    String sErrMessage = ex.Message;
                    LogEvent(dSessionSet,sCurrentSqlCommand,sErrMessage,"SaveHRPeriodData",connection);
                }
                finally
                {
                    // Runs after every row, whether it succeeded, failed or matched no status, so
                    // the connection is closed between rows and when the method returns.
                    connection.Close();
                }
            }
            // Example: a delete that removes 3 period rows, one insert and one update that matches
            // give a return value of 5.
            return iAffectedRecords;
        }

        /// <summary>
        /// Replaces the detail lines of each capital item in the input table. For the first row
        /// with a given capital_id, it deletes all stored detail lines for that id; then it inserts
        /// every row as a new line. Rows here carry no status, so every row is inserted.
        /// </summary>
        public static Int32 SaveCapitalDetailData(DataSet dSessionSet, DataSet dOptionsSet, DataSet dInput, Int32 iInput, bool bHist, SqlConnection connection )
        {
            if(dInput.Tables.IndexOf(InputSaveCapitalDetailTable) < 0)
            {
                return 0;
            }

            if(dInput.Tables[InputSaveCapitalDetailTable].Rows.Count == 0)
                return IntegrationNoData;

            KeepAlive(dSessionSet,connection);

            Decimal dUserId;
            Int32 iEntityId;
            Int32 iProfileId;

            if(ParseSessionSet(dSessionSet, out dUserId, out iEntityId, out iProfileId) == false)
            {
                dUserId = 0;
                iEntityId = 0;
                iProfileId = -1;
            }

            SqlDataAdapter cmdAdapter = new SqlDataAdapter();

            // The delete keys on cap_unique_id, which is filled from the row's capital_id column.
            String sDeleteCommand = "delete p_pln.cap_detail_item where entity_id=@entity_id and input_def_id=@input_def_id and cap_unique_id=@cap_unique_id ";
            String sInsertCommand = "insert into p_pln.cap_detail_item(entity_id,input_def_id,cap_unique_id";
            // Builds the eleven segment column names with a two-digit suffix. For example, i=0
            // appends segment_id00, i=9 appends segment_id09, and i=10 skips the extra zero to
            // give segment_id10.
            for(int i=0; i<11;i++)
            {
                sInsertCommand +=",segment_id";
                if(i<10)
                {
                    sInsertCommand +="0";					
                }
                sInsertCommand +=i.ToString();
            }

            sInsertCommand+=",book_code_id,year,period,amount,detail_type,detail_name,detail_desc)";
            sInsertCommand+= " values(@entity_id,@input_def_id,@cap_unique_id";
            // The matching parameter names have no padding: @seg0 through @seg10, eleven in all,
            // in the same order as the columns above.
            for(int i=0; i<11;i++)
            {
                sInsertCommand +=",@seg"; 
                sInsertCommand +=i.ToString();
            }
            sInsertCommand+= ",@book_code_id,@year,@period,@amount,@detail_type,@detail_name,@detail_desc)";
            String sCurrentSqlCommand = "";
            cmdAdapter.DeleteCommand = new SqlCommand(sDeleteCommand, connection);
            cmdAdapter.InsertCommand = new SqlCommand(sInsertCommand, connection);

            Int32 iDeleteParamsSet = 0;
            Int32 iInsertParamsSet = 0;
            Int32 iAffectedRecords = 0;
            // Sizes the array that records the capital ids already handled. An empty table has
            // already returned, so the array always gets the row count here, and there can be no
            // more distinct ids than rows.
            Int32 iNumberRows = 1; 
            if(dInput.Tables[InputSaveCapitalDetailTable].Rows.Count>0)
                iNumberRows = dInput.Tables[InputSaveCapitalDetailTable].Rows.Count;
            String[] CapitalIdSet = new String[iNumberRows];
            int iIndex = 0;
            foreach(DataRow drRow in dInput.Tables[InputSaveCapitalDetailTable].Rows)
            {
                try
                {
                    // Array.IndexOf compares strings by value. Unused slots hold null, and a row's
                    // id string does not match them.
                    string CapitalId = drRow["capital_id"].ToString();
                    int iContains = Array.IndexOf(CapitalIdSet,CapitalId);
                    bool isContains = false;
                    // The id is recorded before its delete runs, so if that delete throws, later
                    // rows with the same id insert without another delete. Example: rows with ids
                    // A, A, B run delete A, insert, insert, delete B, insert.
                    if(iContains == -1)
                    {
                        CapitalIdSet[iIndex] = CapitalId;
                        iIndex ++;
                        isContains = true;
                    }

                    /*Detail may have more than one line that is created for same capital*/
                    if(isContains == true)
                    {
                        //Delete first beofre inputing the new lines for the capital
                        sCurrentSqlCommand = cmdAdapter.DeleteCommand.CommandText = sDeleteCommand;
                        if (iDeleteParamsSet == 0)
                        {
                            cmdAdapter.DeleteCommand.Parameters.Add("@entity_id",System.Data.SqlDbType.Int);
                            cmdAdapter.DeleteCommand.Parameters.Add("@input_def_id",System.Data.SqlDbType.Int);
                            cmdAdapter.DeleteCommand.Parameters.Add("@cap_unique_id",System.Data.SqlDbType.UniqueIdentifier);
                            iDeleteParamsSet++;
                        }
                        // The delete and the insert parse the same capital_id. A malformed id
                        // therefore fails at the delete for a first occurrence and at the insert
                        // for later rows.
                        cmdAdapter.DeleteCommand.Parameters["@cap_unique_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["capital_id"].ToString());
                        cmdAdapter.DeleteCommand.Parameters["@entity_id"].Value = iEntityId;
                        cmdAdapter.DeleteCommand.Parameters["@input_def_id"].Value = iInput;
                        cmdAdapter.DeleteCommand.Connection = connection;
                        if(cmdAdapter.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            cmdAdapter.DeleteCommand.Connection.Open();
                        }
                        // Rows removed by the delete are added to the same total as inserted rows,
                        // so the return value counts both.
                        iAffectedRecords += cmdAdapter.DeleteCommand.ExecuteNonQuery();
                    }

                    //Insert the detail data
                    sCurrentSqlCommand = cmdAdapter.InsertCommand.CommandText = sInsertCommand;
                    // The insert parameter set is built once. The eleven @seg parameters are added
                    // in a loop to match the generated statement text.
                    if (iInsertParamsSet == 0)
                    {
                        cmdAdapter.InsertCommand.Parameters.Add("@entity_id",System.Data.SqlDbType.Int);
                        cmdAdapter.InsertCommand.Parameters.Add("@input_def_id",System.Data.SqlDbType.Int);
                        cmdAdapter.InsertCommand.Parameters.Add("@cap_unique_id",System.Data.SqlDbType.UniqueIdentifier);
                        cmdAdapter.InsertCommand.Parameters.Add("@book_code_id",System.Data.SqlDbType.Int);
                        cmdAdapter.InsertCommand.Parameters.Add("@year",System.Data.SqlDbType.Int);
                        cmdAdapter.InsertCommand.Parameters.Add("@period",System.Data.SqlDbType.Int);
                        cmdAdapter.InsertCommand.Parameters.Add("@detail_type",System.Data.SqlDbType.Int);
                        // detail_name and detail_desc are sent as NVarChar parameters of size 100.
                        cmdAdapter.InsertCommand.Parameters.Add("@detail_name",System.Data.SqlDbType.NVarChar,100);
                        cmdAdapter.InsertCommand.Parameters.Add("@detail_desc",System.Data.SqlDbType.NVarChar,100);
                        cmdAdapter.InsertCommand.Parameters.Add("@amount",System.Data.SqlDbType.Decimal);
                        for(int i=0;i<11;i++)
                        {
                            String sParamName = "@seg"+i.ToString();
                            cmdAdapter.InsertCommand.Parameters.Add(sParamName,System.Data.SqlDbType.Int);
                        }
                        iInsertParamsSet++;
                    }

                    cmdAdapter.InsertCommand.Parameters["@entity_id"].Value = iEntityId;
                    cmdAdapter.InsertCommand.Parameters["@input_def_id"].Value = iInput;
                    cmdAdapter.InsertCommand.Parameters["@cap_unique_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["capital_id"].ToString());
                    cmdAdapter.InsertCommand.Parameters["@year"].Value = System.Data.SqlTypes.SqlInt32.Parse(drRow["year"].ToString());
                    // The book code and the amount come from the columns named by
                    // InputSaveBookCodeIDField and InputScreenCustomRatesValueField.
                    cmdAdapter.InsertCommand.Parameters["@book_code_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drRow[InputSaveBookCodeIDField].ToString());
                    // A null name or description is sent as an empty string rather than a database
                    // NULL, because DBNull.ToString returns String.Empty.
                    cmdAdapter.InsertCommand.Parameters["@detail_name"].Value = new SqlString(drRow["detail_name"].ToString());
                    cmdAdapter.InsertCommand.Parameters["@detail_desc"].Value = new SqlString(drRow["detail_desc"].ToString());
                    cmdAdapter.InsertCommand.Parameters["@period"].Value = System.Data.SqlTypes.SqlInt32.Parse(drRow["period"].ToString());
                    cmdAdapter.InsertCommand.Parameters["@detail_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(drRow["detail_type"].ToString());
                    cmdAdapter.InsertCommand.Parameters["@amount"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drRow[InputScreenCustomRatesValueField].ToString());
                    // Each @segN takes its value from the input column named by
                    // InputScreenCustomSegmentSegmentField plus the two-digit suffix. So @seg3
                    // reads the column ending in 03 and @seg10 reads the one ending in 10. A
                    // missing column throws ArgumentException and a non-numeric value throws
                    // FormatException; both are logged.
                    for(int i = 0; i<11; i++)
                    {
                        String sParaName = "@seg"+i.ToString();
                        string sColName = InputScreenCustomSegmentSegmentField;
                        if(i<10)
                        {
                            sColName +="0";					
                        }
                        sColName +=i.ToString();
                        cmdAdapter.InsertCommand.Parameters[sParaName].Value = SqlInt32.Parse(drRow[sColName].ToString());
                    }

                    cmdAdapter.InsertCommand.Connection = connection;
                    if (cmdAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                    {
                        cmdAdapter.InsertCommand.Connection.Open();
                    }
                    // No transaction spans a row's statements. A delete that has already run for
                    // this capital stays in effect even if this insert then fails.
                    iAffectedRecords += cmdAdapter.InsertCommand.ExecuteNonQuery();
                }
                catch(SqlException ex)
                {
                    String sErrMessage = ex.Message;
                    LogEvent(dSessionSet,sCurrentSqlCommand,sErrMessage,"SaveCapitalDetail",connection);
                }
                catch(ArgumentException ex)
                {
                    String sErrMessage = ex.Message;
                    LogEvent(dSessionSet,sCurrentSqlCommand,sErrMessage,"SaveCapitalDetail",connection);
                }
                catch(Exception ex)
                {
                    String sErrMessage = ex.Message;
                    LogEvent(dSessionSet,sCurrentSqlCommand,sErrMessage,"SaveCapitalDetail",connection);
                }
                finally
                {
                    // The connection is closed after each row, and the next row's delete or insert
                    // opens it again.
                    connection.Close();
                }
            }
            // Example: rows A, A, B, where A had 4 stored lines and B had none, give 4 + 2 + 0 + 1
            // = 7.
            return iAffectedRecords;
        }

        /// <summary>
        /// Applies each capital_input row as a delete, insert or update, chosen by its status
        /// column, and logs an activity after each statement that completes. It returns the total
        /// number of database rows affected.
        /// </summary>
        public static Int32 SaveCapitalData(DataSet dSessionSet, DataSet dOptionsSet, DataSet dInput, Int32 iInput, bool bHist, SqlConnection connection )
        {
            if(dInput.Tables.IndexOf(InputSaveCapitalDataTable) < 0)
            {
                return 0;
            }

            if(dInput.Tables[InputSaveCapitalDataTable].Rows.Count == 0)
            return IntegrationNoData;

            KeepAlive(dSessionSet,connection);

            Decimal dUserId;
            Int32 iEntityId;
            Int32 iProfileId;

            if(ParseSessionSet(dSessionSet, out dUserId, out iEntityId, out iProfileId) == false)
            {
                dUserId = 0;
                iEntityId = 0;
                iProfileId = -1;
            }

            SqlDataAdapter cmdAdapter = new SqlDataAdapter();

            // The delete keys on entity, input and capital_id, so it removes the item for this
            // entity and input definition only.
            String sDeleteCommand = "delete p_pln.capital_input where entity_id=@entity_id and input_def_id=@input_def_id and capital_id=@capital_id";
            // The column list is built in the same way as in SaveCapitalDetailData: name and
            // label, then the eleven segment columns segment_id00 to segment_id10.
            String sInsertCommand = "insert into p_pln.capital_input(entity_id,input_def_id,capital_id,name,label";

            for(int i=0; i<11;i++)
            {
                sInsertCommand +=",segment_id";
                if(i<10)
                {
                    sInsertCommand +="0";					
                }
                sInsertCommand +=i.ToString();
            }

            // created_by is filled from @user_id, which is given the profile id from the session,
            // not the parsed user id.
            sInsertCommand+=",purchase_price,purchase_date,depreciation_start,purchase_num,use_default,created_by,capital_type_uid) ";
            sInsertCommand+="values(@entity_id,@input_def_id,@capital_id,@name,@label";

            for(int i=0; i<11;i++)
            {
                sInsertCommand +=",@seg"; 
                sInsertCommand +=i.ToString();
            }
            // purchase_date and depreciation_start are sent as text and converted to datetime by
            // SQL Server's convert with style 120, the yyyy-mm-dd hh:mi:ss form. The row's strings
            // must be in that form, or the statement fails and the row is logged.
            sInsertCommand+=",@purchase_price,convert(datetime,@purchase_date,120),convert(datetime,@depreciation_start,120),@purchase_num,@use_default,@user_id,@capital_type_uid)";

            // The update sets modify_by from the profile id and modify_date from the server clock,
            // and leaves the segment columns and created_by as stored. Its WHERE clause matches
            // input_def_id and capital_id.
            String sUpdateCommand = "update p_pln.capital_input set name=@name,label=@label,purchase_price=@purchase_price,purchase_date=convert(datetime,@purchase_date,120),depreciation_start=convert(datetime,@depreciation_start,120),purchase_num=@purchase_num,use_default=@use_default,modify_by=@user_id,modify_date=GETDATE(),capital_type_uid=@capital_type_uid";
            sUpdateCommand += " where input_def_id=@input_def_id and capital_id=@capital_id";
            String sCurrentSqlCommand = "";
            cmdAdapter.DeleteCommand = new SqlCommand(sDeleteCommand, connection);
            cmdAdapter.UpdateCommand = new SqlCommand(sUpdateCommand, connection);
            cmdAdapter.InsertCommand = new SqlCommand(sInsertCommand, connection);

            Int32 iDeleteParamsSet = 0;
            Int32 iInsertParamsSet = 0;
            Int32 iUpdateParamsSet = 0;
            Int32 iAffectedRecords = 0;
            foreach(DataRow drRow in dInput.Tables[InputSaveCapitalDataTable].Rows)
            {
                try
                {
                    //Delete
                    if(int.Parse(drRow["status"].ToString()) == (int)SaveAction.Deleting)
                    {
                        sCurrentSqlCommand = cmdAdapter.DeleteCommand.CommandText = sDeleteCommand;
                        if (iDeleteParamsSet == 0)
                        {
                            cmdAdapter.DeleteCommand.Parameters.Add("@entity_id",System.Data.SqlDbType.Int);
                            cmdAdapter.DeleteCommand.Parameters.Add("@input_def_id",System.Data.SqlDbType.Int);
                            cmdAdapter.DeleteCommand.Parameters.Add("@capital_id",System.Data.SqlDbType.UniqueIdentifier);
                            iDeleteParamsSet++;
                        }
                        cmdAdapter.DeleteCommand.Parameters["@capital_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["capital_id"].ToString());
                        cmdAdapter.DeleteCommand.Parameters["@entity_id"].Value = iEntityId;
                        cmdAdapter.DeleteCommand.Parameters["@input_def_id"].Value = iInput;
                        cmdAdapter.DeleteCommand.Connection = connection;
                        if(cmdAdapter.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            cmdAdapter.DeleteCommand.Connection.Open();
                        }
                        iAffectedRecords += cmdAdapter.DeleteCommand.ExecuteNonQuery();
                        // LogActivity runs only after ExecuteNonQuery returns, even if no row
                        // matched. If the statement throws, control jumps to the catch and no
                        // activity is recorded. The activity type tells deletes, new items and
                        // changes apart.
                        LogActivity(dSessionSet,"Save Capital",(int)ActivityType.DeleteCapital,connection,false);
                    }
                    //Insert
                    else if(int.Parse(drRow["status"].ToString()) == (int)SaveAction.Inserting)
                    {
                        sCurrentSqlCommand = cmdAdapter.InsertCommand.CommandText = sInsertCommand;
                        if (iInsertParamsSet == 0)
                        {
                            cmdAdapter.InsertCommand.Parameters.Add("@entity_id",System.Data.SqlDbType.Int);
                            cmdAdapter.InsertCommand.Parameters.Add("@input_def_id",System.Data.SqlDbType.Int);
                            cmdAdapter.InsertCommand.Parameters.Add("@capital_id",System.Data.SqlDbType.UniqueIdentifier);
                            cmdAdapter.InsertCommand.Parameters.Add("@capital_type_uid",System.Data.SqlDbType.UniqueIdentifier);
                            cmdAdapter.InsertCommand.Parameters.Add("@purchase_num",System.Data.SqlDbType.Int);
                            // The parameter sizes set the length of the name (24 characters) and
                            // label (80 characters). The two dates are NVarChar because they are
                            // sent as text for the convert in the statement.
                            cmdAdapter.InsertCommand.Parameters.Add("@name",System.Data.SqlDbType.NVarChar,24);
                            cmdAdapter.InsertCommand.Parameters.Add("@label",System.Data.SqlDbType.NVarChar,80);
                            cmdAdapter.InsertCommand.Parameters.Add("@purchase_price",System.Data.SqlDbType.Decimal);
                            cmdAdapter.InsertCommand.Parameters.Add("@purchase_date",System.Data.SqlDbType.NVarChar,250);
                            cmdAdapter.InsertCommand.Parameters.Add("@depreciation_start",System.Data.SqlDbType.NVarChar,250);	
                            cmdAdapter.InsertCommand.Parameters.Add("@use_default",System.Data.SqlDbType.SmallInt);
                            cmdAdapter.InsertCommand.Parameters.Add("@user_id",System.Data.SqlDbType.Int);
                            for(int i=0;i<11;i++)
                            {
                                String sParamName = "@seg"+i.ToString();
                                cmdAdapter.InsertCommand.Parameters.Add(sParamName,System.Data.SqlDbType.Int);
                            }
                            iInsertParamsSet++;
                        }
                        cmdAdapter.InsertCommand.Parameters["@entity_id"].Value = iEntityId;
                        cmdAdapter.InsertCommand.Parameters["@input_def_id"].Value = iInput;
                        cmdAdapter.InsertCommand.Parameters["@capital_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["capital_id"].ToString());
                        cmdAdapter.InsertCommand.Parameters["@capital_type_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["capital_type_uid"].ToString());
                        cmdAdapter.InsertCommand.Parameters["@name"].Value = new SqlString(drRow["name"].ToString());
                        cmdAdapter.InsertCommand.Parameters["@label"].Value = new SqlString(drRow["label"].ToString());
                        // Purchase number, use-default flag and both dates are read from columns
                        // named by constants rather than by literal names.
                        cmdAdapter.InsertCommand.Parameters["@purchase_num"].Value = SqlInt32.Parse(drRow[InputSaveCapitalPurchaseNum].ToString());
                        cmdAdapter.InsertCommand.Parameters["@purchase_price"].Value = SqlDecimal.Parse(drRow["purchase_price"].ToString());
                        // use_default must parse as a 16-bit integer to match the SmallInt
                        // parameter. A value outside -32768 to 32767 throws OverflowException and
                        // the row is logged.
                        cmdAdapter.InsertCommand.Parameters["@use_default"].Value = SqlInt16.Parse(drRow[InputSaveCapitalUseDefault].ToString());					
                        cmdAdapter.InsertCommand.Parameters["@purchase_date"].Value = new SqlString(drRow[InputSaveCapitalPurchaseDate].ToString());
                        cmdAdapter.InsertCommand.Parameters["@depreciation_start"].Value = new SqlString(drRow[InputSaveCapitalDepreciationStart].ToString());					
                        // The profile id is written as the creator. It is -1 when the session
                        // could not be parsed.
                        cmdAdapter.InsertCommand.Parameters["@user_id"].Value = iProfileId;
                        // Uses the same segment mapping as SaveCapitalDetailData, with @segN
                        // filled from the column ending in the two-digit form of N.
                        for(int i = 0; i<11; i++)
                        {
                            String sParaName = "@seg"+i.ToString();
                            string sColName = InputScreenCustomSegmentSegmentField;
                            if(i<10)
                            {
                                sColName +="0";					
                            }
                            sColName +=i.ToString();
                            cmdAdapter.InsertCommand.Parameters[sParaName].Value = SqlInt32.Parse(drRow[sColName].ToString());
                        }
                        cmdAdapter.InsertCommand.Connection = connection;
                        if (cmdAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            cmdAdapter.InsertCommand.Connection.Open();
                        }
                        iAffectedRecords += cmdAdapter.InsertCommand.ExecuteNonQuery();
                        LogActivity(dSessionSet,"Capital Save",(int)ActivityType.NewCapital,connection,false);
                    }
                    //Update
                    else if(int.Parse(drRow["status"].ToString()) == (int)SaveAction.Updating)
                    {
                        sCurrentSqlCommand = cmdAdapter.UpdateCommand.CommandText = sUpdateCommand;

                        // The update parameter set has no @seg entries because the update
                        // statement does not set the segment columns.
                        if (iUpdateParamsSet == 0)
                        {
                            cmdAdapter.UpdateCommand.Parameters.Add("@entity_id",System.Data.SqlDbType.Int);
                            cmdAdapter.UpdateCommand.Parameters.Add("@input_def_id",System.Data.SqlDbType.Int);
                            cmdAdapter.UpdateCommand.Parameters.Add("@capital_id",System.Data.SqlDbType.UniqueIdentifier);
                            cmdAdapter.UpdateCommand.Parameters.Add("@capital_type_uid",System.Data.SqlDbType.UniqueIdentifier);
                            cmdAdapter.UpdateCommand.Parameters.Add("@purchase_num",System.Data.SqlDbType.Int);
                            cmdAdapter.UpdateCommand.Parameters.Add("@name",System.Data.SqlDbType.NVarChar,24);
                            cmdAdapter.UpdateCommand.Parameters.Add("@label",System.Data.SqlDbType.NVarChar,80);
                            cmdAdapter.UpdateCommand.Parameters.Add("@purchase_price",System.Data.SqlDbType.Decimal);
                            cmdAdapter.UpdateCommand.Parameters.Add("@purchase_date",System.Data.SqlDbType.NVarChar,250);
                            cmdAdapter.UpdateCommand.Parameters.Add("@depreciation_start",System.Data.SqlDbType.NVarChar,250);		
                            cmdAdapter.UpdateCommand.Parameters.Add("@use_default",System.Data.SqlDbType.SmallInt);
                            cmdAdapter.UpdateCommand.Parameters.Add("@user_id",System.Data.SqlDbType.Int);
                            iUpdateParamsSet++;
                        }
                        cmdAdapter.UpdateCommand.Parameters["@entity_id"].Value = iEntityId;
                        cmdAdapter.UpdateCommand.Parameters["@input_def_id"].Value = iInput;
                        cmdAdapter.UpdateCommand.Parameters["@capital_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["capital_id"].ToString());
                        cmdAdapter.UpdateCommand.Parameters["@capital_type_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drRow["capital_type_uid"].ToString());
                        cmdAdapter.UpdateCommand.Parameters["@name"].Value = new SqlString(drRow["name"].ToString());
                        cmdAdapter.UpdateCommand.Parameters["@label"].Value = new SqlString(drRow["label"].ToString());
                        cmdAdapter.UpdateCommand.Parameters["@purchase_num"].Value = SqlInt32.Parse(drRow[InputSaveCapitalPurchaseNum].ToString());
                        cmdAdapter.UpdateCommand.Parameters["@purchase_price"].Value = SqlDecimal.Parse(drRow["purchase_price"].ToString());
                        cmdAdapter.UpdateCommand.Parameters["@use_default"].Value = SqlInt16.Parse(drRow[InputSaveCapitalUseDefault].ToString());					
                        cmdAdapter.UpdateCommand.Parameters["@purchase_date"].Value = new SqlString(drRow[InputSaveCapitalPurchaseDate].ToString());
                        cmdAdapter.UpdateCommand.Parameters["@depreciation_start"].Value = new SqlString(drRow[InputSaveCapitalDepreciationStart].ToString());
                        // The update writes the profile id into modify_by. It is -1 when the
                        // session could not be parsed.
                        cmdAdapter.UpdateCommand.Parameters["@user_id"].Value = iProfileId;

                        cmdAdapter.UpdateCommand.Connection = connection;
                        if (cmdAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            cmdAdapter.UpdateCommand.Connection.Open();
                        }
                        iAffectedRecords += cmdAdapter.UpdateCommand.ExecuteNonQuery();
                        // Like the insert and delete branches, this records its activity only
                        // after the update has executed without throwing.
                        LogActivity(dSessionSet,"Capital Save",(int)ActivityType.ModifyCapital,connection,false);
                    }
                }
                catch(SqlException ex)
                {
                    String sErrMessage = ex.Message;
                    LogEvent(dSessionSet,sCurrentSqlCommand,sErrMessage,"SaveCapitalData",connection);
                }
                catch(ArgumentException ex)
                {
                    String sErrMessage = ex.Message;
                    LogEvent(dSessionSet,sCurrentSqlCommand,sErrMessage,"SaveCapitalData",connection);
                }
                catch(Exception ex)
                {
                    String sErrMessage = ex.Message;
                    LogEvent(dSessionSet,sCurrentSqlCommand,sErrMessage,"SaveCapitalData",connection);
                }
                finally
                {
                    // Closing here after each row means the next row's branch reopens the
                    // connection before running its statement.
                    connection.Close();
                }
            }
            // The total adds the rows removed by deletes to the rows written by inserts and
            // updates; rows that failed add nothing.
            return iAffectedRecords;
        }
    }
}
