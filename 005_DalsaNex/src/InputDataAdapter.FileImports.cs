using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace DalsaNex
{
    public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {
        /// <summary>
        /// Copies a line-item import table into p_pln.lineitem_import_holding and, when any row
        /// lands there, posts it through PostLineItemImport. Each data row is spread into one
        /// insert per "Period N" column, so a row with twelve period columns produces twelve
        /// holding rows that share the row's name, label and segment values. Returns
        /// IntegrationInvalidOptions or IntegrationNoData from the entry checks,
        /// IntegrationPostFailed when posting reports failure, and IntegrationError for a
        /// SqlException or general exception.
        /// </summary>
        public static int ImportLineItemFile(DataSet dSessionSet, DataSet dOptionsSet, DataSet dImport, SqlConnection connection)
        {
            // The entry checks run outside the try block and before the connection is opened, so a
            // rejected call leaves the connection untouched. An options set with no tables at all
            // throws from the indexer instead of returning a code.
            if (dOptionsSet.Tables[0].TableName != "IntegrationOptions")
            {
                return IntegrationInvalidOptions;
            }

            // Only the first options row is read later, so one row is enough and any extra rows
            // are ignored.
            if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count == 0)
            {
                return IntegrationInvalidOptions;
            }

            // IntegrationNoData covers both a wrongly named first import table and an empty one,
            // so the return value does not tell the two apart.
            if (dImport.Tables[0].TableName != ImportLineItemDataTableName)
            {
                return IntegrationNoData;
            }

            if (dImport.Tables[ImportLineItemDataTableName].Rows.Count == 0)
            {
                return IntegrationNoData;
            }

            KeepAlive(dSessionSet, connection);

            decimal dStartTime;
            int iEntityId;
            int iUserId;

            // When the session set cannot be parsed, the import still runs, with entity 0 and user
            // -1 stamped on every holding row.
            if (!ParseSessionSet(dSessionSet, out dStartTime, out iEntityId, out iUserId))
            {
                dStartTime = (decimal)0.0;
                iEntityId = 0;
                iUserId = -1;
            }

            // sQuery collects the column list and sBuildParams the matching VALUES list. Both grow
            // in step in the column loop below and are joined once it ends, so position N in one
            // always lines up with position N in the other.
            string sQuery =
                "insert into p_pln.lineitem_import_holding (entity_id,user_id, input_def_id,line_id,line_label,year,period,amount ";

            string sBuildParams = ") values(@entity,@user_id,@input_def_id,@name,@label,@year,@period,@amount ";

            int iRetVal = 0;
            using (var cmd = new SqlDataAdapter())
            {
                // A single command serves the whole import, and only its parameter values change
                // per insert. The eight fixed parameters match the eight fixed columns in order,
                // with @name feeding line_id and @label feeding line_label.
                var cmdio = new SqlCommand(sQuery, connection);

                cmdio.Parameters.Add("@entity", SqlDbType.Int);

                cmdio.Parameters.Add("@user_id", SqlDbType.Int);

                cmdio.Parameters.Add("@input_def_id", SqlDbType.Int);

                // SqlClient cuts longer input strings to the parameter size, so names beyond 24
                // characters and labels beyond 80 are truncated rather than rejected.
                cmdio.Parameters.Add("@name", SqlDbType.NVarChar, 24);

                cmdio.Parameters.Add("@label", SqlDbType.NVarChar, 80);

                cmdio.Parameters.Add("@year", SqlDbType.Int);

                cmdio.Parameters.Add("@period", SqlDbType.Int);

                cmdio.Parameters.Add("@amount", SqlDbType.Decimal);

                try
                {
                    // The first pass over the columns only decides which extra columns and
                    // parameters the INSERT gets. It assigns no values.
                    for (int iSetCount = 0; iSetCount < dImport.Tables[ImportLineItemDataTableName].Columns.Count; iSetCount++)
                    {
                        // A column is kept when its name does not start with the six-character
                        // ImportDataIgnoreField prefix and consists only of letters, digits and
                        // underscores. The length test stops Substring from throwing on names
                        // shorter than six characters, which cannot carry the prefix anyway.
                        if ((dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Length < 6
                        || (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(0, 6) != ImportDataIgnoreField))
                        && IsSafeImportColumnName(dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName))
                        {
                            // Columns whose names start with segment_code become NVarChar(24)
                            // parameters named after the column. For example, segment_code03 adds
                            // ",segment_code03" to the column list and ",@segment_code03" to the
                            // values list. This test runs first, so a name that matches both
                            // prefixes is treated as text.
                            if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Length >= 12
                               && dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(0, 12) == "segment_code")
                            {
                                cmdio.Parameters.Add("@" + dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName, SqlDbType.NVarChar, 24);

                                sQuery += ",";
                                sQuery += dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName;
                                sBuildParams += ",@";
                                sBuildParams += dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName;
                            }
                            else
                            {
                                // Columns that start with the ten-character
                                // InputScreenCustomSegmentSegmentField prefix are added the same
                                // way but typed as Int, and their cells are parsed as integers in
                                // the second pass.
                                if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Length >= 10
                                   && dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(0, 10) == InputScreenCustomSegmentSegmentField)
                                {
                                    cmdio.Parameters.Add("@" + dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName, SqlDbType.Int);

                                    sQuery += ",";
                                    sQuery += dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName;
                                    sBuildParams += ",@";
                                    sBuildParams += dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName;
                                }
                                else
                                {
                                    // Kept names that match none of the prefixes add nothing to
                                    // the statement. name and label, for example, are already
                                    // covered by the fixed @name and @label parameters.
                                    if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Length >= 7)
                                    {
                                        if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(0, 7) == "comment")
                                        {
                                            cmdio.Parameters.Add("@comment", SqlDbType.NVarChar, 250);

                                            sQuery += ",";
                                            sQuery += dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName;
                                            sBuildParams += ",@";
                                            sBuildParams += dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Closing the values list and appending it gives, for example, "...
                    // period,amount ,segment_code01) values(@entity,...,@period,@amount
                    // ,@segment_code01)".
                    sBuildParams += ")";

                    sQuery += sBuildParams;

                    cmdio.CommandText = sQuery;

                    // The connection is opened only after the statement text is complete.
                    // SqlConnection.Open throws InvalidOperationException on a connection that is
                    // already open, and the general catch turns that into IntegrationError.
                    connection.Open();

                    int iRowsInserted = 0;
                    // Entity, user and input definition are the same for every insert, so they are
                    // set once before the row loop and not changed again.
                    cmdio.Parameters["@entity"].Value = iEntityId;
                    cmdio.Parameters["@user_id"].Value = iUserId;

                    // input_def_id is read as text from the first options row and parsed. A blank
                    // or non-integer value throws FormatException before any insert and ends in
                    // IntegrationError.
                    int iInputDefId = int.Parse((dOptionsSet.Tables["IntegrationOptions"].Rows[0]["input_def_id"].ToString()));

                    cmdio.Parameters["@input_def_id"].Value = iInputDefId;
                        
                    // For each data row, a second pass over the columns fills the parameters
                    // created in the first pass. A third pass then sends one insert per period
                    // column.
                    foreach (DataRow row in dImport.Tables[ImportLineItemDataTableName].Rows)	//cycle through the set of data here
                    {
                        for (int iSetCount = 0; iSetCount < dImport.Tables[ImportLineItemDataTableName].Columns.Count; iSetCount++)
                        {
                            string sColumnName = dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName;

                            // Uses the same filter as the first pass, so only columns that could
                            // have been given a parameter there are considered here.
                            if ((dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Length < 6
                               || (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(0, 6) != ImportDataIgnoreField))
                               && IsSafeImportColumnName(dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName))
                            {
                                if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Length >= 12
                                   && dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(0, 12) == "segment_code")
                                {
                                    // Segment codes are sent as the cell's ToString text. A DBNull
                                    // cell becomes an empty string, not SQL NULL.
                                    cmdio.Parameters["@" + dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName].Value
                                            = new SqlString(row[iSetCount].ToString());
                                }
                                else
                                {
                                    if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Length >= 10
                                       && dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(0, 10) == InputScreenCustomSegmentSegmentField)
                                    {
                                        // SqlInt32.Parse throws FormatException on a blank or
                                        // non-integer cell, which abandons the whole import
                                        // through the general catch. Inserts already sent stay in
                                        // the holding table, because no transaction is opened
                                        // here.
                                        cmdio.Parameters["@" + dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName].Value
                                            = SqlInt32.Parse(row[iSetCount].ToString());
                                    }
                                    else
                                    {
                                        // The year column is matched by its exact name rather than
                                        // by prefix, and its cell is parsed as an integer in the
                                        // same way.
                                        if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName == InputSaveYearField)
                                        {
                                            cmdio.Parameters["@" + dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName].Value
                                                    = SqlInt32.Parse(row[iSetCount].ToString());
                                        }
                                        else
                                        {
                                            if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName == "comment")
                                            {
                                                cmdio.Parameters["@" + dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName].Value
                                                        = new SqlString(row[iSetCount].ToString());
                                            }
                                            else
                                            {
                                                // name and label are matched by exact name. Because
                                                // the command is reused, each row's values overwrite
                                                // the previous row's values in the same parameters.
                                                if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName == "name")
                                                {
                                                    cmdio.Parameters["@" + dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName].Value
                                                        = new SqlString(row[iSetCount].ToString());
                                                }
                                                else
                                                {
                                                    if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName == "label")
                                                    {
                                                        cmdio.Parameters["@" + dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName].Value
                                                            = new SqlString(row[iSetCount].ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }                                        
                                }
                            }

                        }

                        //do the periods separately
                        for (int iSetCount = 0; iSetCount < dImport.Tables[ImportLineItemDataTableName].Columns.Count; iSetCount++)
                        {
                            // The third pass checks only the ignore prefix, not the letter-digit
                            // rule. "Period N" contains a space, but its name never enters the SQL
                            // text; only the number after the space is used, as a parameter value.
                            if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Length < 6
                               || (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(0, 6) != ImportDataIgnoreField))
                            {
                                if (dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Length >= 7
                                   && dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(0, 7) == "Period ")
                                {
                                    // Everything after the seven-character "Period " prefix is
                                    // taken as the period number, so "Period 12" gives "12".
                                    string sCount = dImport.Tables[ImportLineItemDataTableName].Columns[iSetCount].ColumnName.Substring(7).ToString();

                                    // A suffix that is not an integer, such as "Period Q1", throws
                                    // FormatException and ends the import with IntegrationError.
                                    cmdio.Parameters["@period"].Value = SqlInt32.Parse(sCount);
                                        
                                    // Blank cells and cells that IsNumeric rejects are stored with
                                    // an amount of 0 rather than skipped, so every period column
                                    // still produces a holding row.
                                    if (row[iSetCount].ToString() == "" || !IsNumeric(row[iSetCount].ToString()))
                                    {
                                        cmdio.Parameters["@amount"].Value = 0;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // If SqlDecimal.Parse still rejects the text with a
                                            // FormatException, the amount falls back to 0 as well.
                                            // Other exception types are not caught at this level.
                                            cmdio.Parameters["@amount"].Value = SqlDecimal.Parse(row[iSetCount].ToString());
                                        }
                                        catch(FormatException fe)
                                        {
                                            string sMsg = fe.Message;

                                            cmdio.Parameters["@amount"].Value = 0;
                                        }
                                    }

                                    // One insert is sent per period column per data row, so 3 rows
                                    // with 12 period columns send 36 inserts. iRowsInserted sums
                                    // the affected-row counts the server reports.
                                    iRowsInserted += cmdio.ExecuteNonQuery();
                                }
                            }
                        }
                    }

                    // Posting is skipped when nothing was inserted, for example when the table has
                    // no Period columns, and iRetVal then stays 0.
                    if (iRowsInserted > 0)
                    {
                        string sBatchNamePrefix = "~IMP_FILE~";

                        DataRow options = dOptionsSet.Tables["IntegrationOptions"].Rows[0];

                        // The prefix is written back into the caller's options row, so the change
                        // is visible in dOptionsSet after the call returns.
                        options["integration_code"] = sBatchNamePrefix;

                        string sBatchName = options["batch_name"].ToString();

                        // Both flags are parsed as short from the first options row. A DBNull or
                        // non-numeric value throws FormatException, which gives IntegrationError
                        // and skips posting.
                        short sReverseSigns = short.Parse((options["reverse_signs"].ToString()));
                        short sRemoveExistingItems = short.Parse(options[IntegrationOptionsRemoveExistingItems].ToString());

                        // PostLineItemImport receives the batch name and prefix, the two parsed
                        // flags and the input definition id, along with fixed literal arguments.
                        // Its raw return code is translated just below.
                        iRetVal =	PostLineItemImport(dSessionSet,
                            sBatchName,
                            sBatchNamePrefix,
                            1,
                            sReverseSigns,
                            sRemoveExistingItems,
                            iInputDefId,
                            true,
                            0,
                            "",
                            "",
                            "",
                            connection);
                        
                        // The post result is translated as follows: 0 and -2 become 0, while -1
                        // and every other value become IntegrationPostFailed.
                        if(iRetVal == 0)
                        {
                            iRetVal = 0;
                        }
                        else
                        {
                            if (iRetVal == -1)
                            {
                                iRetVal = IntegrationPostFailed;
                            }
                            else
                            {
                                if (iRetVal == -2) //- because we're doing replace, no local transactions will exist
                                {
                                    iRetVal = 0;
                                }
                                else
                                {
                                    iRetVal = IntegrationPostFailed;
                                }
                            }
                        }
                        
                        
                    }

                    // The activity entry is written after posting whatever the post result was,
                    // but it is not reached when an exception is thrown.
                    LogActivity(dSessionSet, "File Import", 1, connection, false);
            
                    cmdio.Connection.Close();
                }
                catch (SqlException e)
                {
                    // A SqlException or a general exception changes the result to
                    // IntegrationError. An ArgumentException is only logged, so the method returns
                    // whatever iRetVal held, which may still be 0.
                    string sMsg = e.Message;
                    // sQuery holds the insert text built so far, so the logged statement shows
                    // which columns the failing command had.
                    LogEvent(dSessionSet, sQuery, sMsg, "ImportLineItemFile", connection);
                    iRetVal = IntegrationError;
                }
                catch (ArgumentException e)
                {
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sQuery, sMsg, "ImportLineItemFile", connection);
                }
                catch (Exception e)
                {
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sQuery, sMsg, "ImportLineItemFile", connection);
                    iRetVal = IntegrationError;
                }
                finally
                {
                    // The finally block closes the connection on every path, including paths that
                    // already closed it. Closing a closed SqlConnection has no effect.
                    connection.Close();
                }
            }
                
            return (iRetVal);
        }

        /// <summary>
        /// Accepts a column name only if every character is a letter, a digit or an underscore;
        /// this restricts the names the first pass splices into SQL text. char.IsLetterOrDigit
        /// accepts Unicode letters and digits, not only ASCII, and an empty name returns true
        /// because the loop never runs.
        /// </summary>
        private static bool IsSafeImportColumnName(string sColumnName)
        {
            foreach (char cChar in sColumnName)
            {
                if (!char.IsLetterOrDigit(cChar) && cChar != '_')
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the p_pln.recalc_line_items stored procedure once per row of the recalc table. Each
        /// call passes that row's segment values with the given entity, user, input definition and
        /// year. Failures are visible only through LogEvent.
        /// </summary>
        public static int RecalculateLineItems(DataSet dSessionSet, DataSet dRecalc, int iInputDef, int iYear, int iNumSegs, SqlConnection connection)
        {
            // Unlike the import methods, a wrong or empty table returns 0, the same value as a
            // completed run.
            if (dRecalc.Tables[0].TableName != RecalcLineItemBalanceTableName)
            {
                return 0;
            }

            if (dRecalc.Tables[RecalcLineItemBalanceTableName].Rows.Count == 0)
            {
                return 0;
            }

            KeepAlive(dSessionSet, connection);

            decimal dStartTime;
            int iEntityId;
            int iUserId;

            // As in the imports, an unparsable session set falls back to entity 0 and user -1.
            if (!ParseSessionSet(dSessionSet, out dStartTime, out iEntityId, out iUserId))
            {
                dStartTime = (decimal)0.0;
                iEntityId = 0;
                iUserId = -1;
            }

            string sProc = "p_pln.recalc_line_items";

            using (SqlDataAdapter cmd = new SqlDataAdapter())
            {
                SqlCommand cmdio = new SqlCommand(sProc, connection);

                cmdio.CommandText = sProc;
                cmdio.CommandType = CommandType.StoredProcedure;
                // A CommandTimeout of 0 lets each procedure call run without a client-side time
                // limit.
                cmdio.CommandTimeout = 0;

                cmdio.Parameters.Add("@entity_id", SqlDbType.Int);

                cmdio.Parameters.Add("@user_id", SqlDbType.Int);

                cmdio.Parameters.Add("@return_val", SqlDbType.Int);
                cmdio.Parameters["@return_val"].Value = 0;
                cmdio.Parameters["@return_val"].Direction = ParameterDirection.Output;


                cmdio.Parameters["@entity_id"].Value = iEntityId;
                cmdio.Parameters["@user_id"].Value = iUserId;

                cmdio.Parameters.Add("@input_def_id", SqlDbType.Int);
                cmdio.Parameters["@input_def_id"].Value = iInputDef;

                cmdio.Parameters.Add("@year", SqlDbType.Int);
                cmdio.Parameters["@year"].Value = iYear;

                string sParmName = "";

                // Adds one Int parameter per segment, named without zero padding, so iNumSegs 3
                // gives @seg0, @seg1 and @seg2. An iNumSegs of 0 or less adds none.
                for (int iSegCount = 0; iSegCount < iNumSegs; iSegCount++)
                {
                    sParmName = "@seg" + iSegCount.ToString();
                    cmdio.Parameters.Add(sParmName, SqlDbType.Int);
                }

                try
                {
                    connection.Open();

                    foreach (DataRow row in dRecalc.Tables[RecalcLineItemBalanceTableName].Rows)	//cycle through the set of data here
                    {
                        for (int iSegCount = 0; iSegCount < iNumSegs; iSegCount++)
                        {
                            // Each parameter is filled from the row column with the same name
                            // minus the @, so row["seg1"] feeds @seg1. A missing column throws
                            // ArgumentException and a non-integer value throws FormatException;
                            // either one stops the remaining rows.
                            sParmName = "seg" + iSegCount.ToString();
                            cmdio.Parameters["@" + sParmName].Value = SqlInt32.Parse(row[sParmName].ToString());
                        }

                        // Each row makes its own procedure call, with entity, user, input
                        // definition and year unchanged between calls.
                        cmdio.ExecuteNonQuery();
                    }

                    // The activity is logged only when every row was processed without an
                    // exception.
                    LogActivity(dSessionSet, "Recalculate Line Item Balances", 1, connection, false);
            
                    cmdio.Connection.Close();
                }
                catch (SqlException e)
                {
                    // Exceptions are logged with the procedure name and then swallowed, so the
                    // return value stays the same.
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sProc, sMsg, "RecalculateLineItems", connection);
                }
                catch (ArgumentException e)
                {
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sProc, sMsg, "RecalculateLineItems", connection);
                }
                catch (Exception e)
                {
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sProc, sMsg, "RecalculateLineItems", connection);
                }
                finally
                {
                    connection.Close();
                }
            }

            return 0;	//no need to return anything - it will be what we expect
        }

        /// <summary>
        /// Replaces the caller's rows in p_pln.customitem_import_holding with the import table and,
        /// if any insert succeeded, runs p_pln.import_custom_data on them. A row that fails is
        /// logged, skipped and marks the result IntegrationError, but the remaining rows and the
        /// final procedure still run.
        /// </summary>
        public static int ImportCustomItemFile(DataSet dSessionSet, DataSet dOptionsSet, DataSet dImport, SqlConnection connection)
        {
            if (dOptionsSet.Tables[0].TableName != "IntegrationOptions")
            {
                return IntegrationInvalidOptions;
            }

            if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count == 0)
            {
                return IntegrationInvalidOptions;
            }

            if (dImport.Tables[0].TableName != ImportCustomItemDataTableName)
            {
                return IntegrationNoData;
            }

            if (dImport.Tables[ImportCustomItemDataTableName].Rows.Count == 0)
            {
                return IntegrationNoData;
            }

            KeepAlive(dSessionSet, connection);

            decimal dStartTime;
            int iEntityId;
            int iUserId;

            if (!ParseSessionSet(dSessionSet, out dStartTime, out iEntityId, out iUserId))
            {
                dStartTime = (decimal)0.0;
                iEntityId = 0;
                iUserId = -1;
            }

            // Unlike in ImportLineItemFile, input_def_id is parsed outside the try block, so a
            // non-integer value throws to the caller instead of being logged.
            int iInputDefId = int.Parse((dOptionsSet.Tables["IntegrationOptions"].Rows[0]["input_def_id"].ToString()));

            string sQuery =
                "insert into p_pln.customitem_import_holding(entity_id, input_def_id,custom_name,custom_label,year,";

            // Writes eleven segment columns with two-digit suffixes: 0 to 9 get a leading 0
            // (segment_code00 to segment_code09), and 10 is written as segment_code10.
            for (int iSegCount = 0; iSegCount < 11; iSegCount++)
            {
                sQuery += "segment_code";

                if (iSegCount < 10)
                {
                    sQuery += "0";
                }

                sQuery += iSegCount.ToString();
                sQuery += ",";
            }

            sQuery +=
                "custom_type_name, custom_value_name,start_period,end_period,units,rates,information1,information2,user_id)";

            // The values list mirrors the column list in the same order, using the same eleven
            // padded segment names with an @ prefix.
            sQuery += " values(@entity,@input_def_id,@custom_name,@custom_label,@year,";

            for (int iSegCount = 0; iSegCount < 11; iSegCount++)
            {
                sQuery += "@segment_code";

                if (iSegCount < 10)
                {
                    sQuery += "0";
                }

                sQuery += iSegCount.ToString();
                sQuery += ",";
            }

            sQuery += "@custom_type_name,@custom_value_name,@start_period,@end_period,@units,@rates,@information1,@information2,@user_id)";

            // The finished insert text is saved here, because sQuery is later reassigned to
            // whichever statement is about to run so the error log shows it.
            string sInsertQuery = sQuery;

            // Removes this entity, input definition and user's earlier holding rows, so each
            // import starts from an empty set for that combination.
            string sDeleteQuery = "delete p_pln.customitem_import_holding where entity_id=@entity and input_def_id=@input_def_id and user_id=@user_id";

            int iRetVal = 0;
            using (SqlDataAdapter cmd = new SqlDataAdapter())
            {
                SqlCommand cmdio = new SqlCommand(sQuery, connection);

                try
                {
                    cmdio.Parameters.Add("@entity", SqlDbType.Int);

                    cmdio.Parameters.Add("@input_def_id", SqlDbType.Int);

                    cmdio.Parameters.Add("@user_id", SqlDbType.Int);

                    // The connection is opened once for the delete and the inserts. Only the three
                    // key parameters exist on the command when the delete runs.
                    connection.Open();

                    cmdio.Parameters["@entity"].Value = iEntityId;
                    cmdio.Parameters["@user_id"].Value = iUserId;
                    cmdio.Parameters["@input_def_id"].Value = iInputDefId;
                    // CommandText and sQuery change together, so a failure of the delete is logged
                    // with the delete text.
                    cmdio.CommandText = sQuery = sDeleteQuery;
                    cmdio.ExecuteNonQuery();

                    // The remaining insert parameters are added to the same command after the
                    // delete, and they keep their values from row to row.
                    cmdio.Parameters.Add("@custom_name", SqlDbType.NVarChar, 24);
                    cmdio.Parameters.Add("@custom_label", SqlDbType.NVarChar, 80);

                    string sParameter = "";
                    for (int iSegCount = 0; iSegCount < 11; iSegCount++)
                    {
                        sParameter = "@segment_code";

                        if (iSegCount < 10)
                        {
                            sParameter += "0";
                        }

                        sParameter += iSegCount.ToString();

                        cmdio.Parameters.Add(sParameter, SqlDbType.NVarChar, 24);
                    }

                    cmdio.Parameters.Add("@custom_type_name", SqlDbType.NVarChar, 24);
                    cmdio.Parameters.Add("@custom_value_name", SqlDbType.NVarChar, 24);
                    cmdio.Parameters.Add("@year", SqlDbType.Int);
                    cmdio.Parameters.Add("@start_period", SqlDbType.Int);
                    cmdio.Parameters.Add("@end_period", SqlDbType.Int);
                    cmdio.Parameters.Add("@units", SqlDbType.Decimal);
                    cmdio.Parameters.Add("@rates", SqlDbType.Decimal);
                    cmdio.Parameters.Add("@information1", SqlDbType.NVarChar, 100);
                    cmdio.Parameters.Add("@information2", SqlDbType.NVarChar, 100);

                    cmdio.CommandText = sQuery;

                    int iRowsInserted = 0;
                    // Switches the command back to the insert text. The key parameters set before
                    // the delete still hold their values.
                    cmdio.CommandText = sQuery = sInsertQuery;

                    foreach (DataRow row in dImport.Tables[ImportCustomItemDataTableName].Rows)	//cycle through the set of data here
                    {
                        // Each row has its own try block, so a bad row is logged, marks the result
                        // IntegrationError, and the loop moves on to the next row.
                        try 
                        {
                            // A column missing from the import table makes the DataRow indexer
                            // throw ArgumentException. Because the same names are read for every
                            // row, every row would then fail in the same way.
                            cmdio.Parameters["@custom_name"].Value = new SqlString(row["name"].ToString());
                            cmdio.Parameters["@custom_label"].Value = new SqlString(row["label"].ToString());
                            cmdio.Parameters["@information1"].Value = new SqlString(row["information1"].ToString());
                            cmdio.Parameters["@information2"].Value = new SqlString(row["information2"].ToString());

                            for (int iSegCount = 0; iSegCount < 11; iSegCount++)
                            {
                                sParameter = "segment_code";

                                if (iSegCount < 10)
                                {
                                    sParameter += "0";
                                }

                                sParameter += iSegCount.ToString();

                                // The row column and the parameter share the padded name, so
                                // row["segment_code10"] feeds @segment_code10. Cells are sent as
                                // text, with DBNull sent as an empty string.
                                cmdio.Parameters["@" + sParameter].Value = new SqlString(row[sParameter].ToString());
                            }

                            cmdio.Parameters["@custom_type_name"].Value = new SqlString(row[ImportCustomTypeName].ToString());
                            cmdio.Parameters["@custom_value_name"].Value = new SqlString(row[ImportCustomValueName].ToString());
                            // year, start_per and end_per must parse as integers, and the units
                            // and rate cells as decimals. A blank cell throws FormatException and
                            // skips the row.
                            cmdio.Parameters["@year"].Value = SqlInt32.Parse(row["year"].ToString());
                            cmdio.Parameters["@start_period"].Value = SqlInt32.Parse(row["start_per"].ToString());
                            cmdio.Parameters["@end_period"].Value = SqlInt32.Parse(row["end_per"].ToString());
                            cmdio.Parameters["@units"].Value = SqlDecimal.Parse(row[ImportCustomUnits].ToString());
                            cmdio.Parameters["@rates"].Value = SqlDecimal.Parse(row["rate"].ToString());


                            // The connection is reopened before an insert whenever it is not open,
                            // so rows after a failed one are still attempted on an open
                            // connection.
                            if (connection.State != ConnectionState.Open)
                            {
                                connection.Open();
                            }

                            iRowsInserted += cmdio.ExecuteNonQuery();
                        }
                        catch (SqlException e)
                        {
                            string sMsg = e.Message;
                            LogEvent(dSessionSet, sQuery, sMsg, "ImportCustomItemFile", connection);
                            // Any failed row sets IntegrationError, and later successful rows do
                            // not reset it.
                            iRetVal = IntegrationError;
                        }
                        catch (ArgumentException e)
                        {
                            string sMsg = e.Message;
                            LogEvent(dSessionSet, sQuery, sMsg, "ImportCustomItemFile", connection);
                            iRetVal = IntegrationError;
                        }
                        catch (Exception e)
                        {
                            string sMsg = e.Message;
                            LogEvent(dSessionSet, sQuery, sMsg, "ImportCustomItemFile", connection);
                            iRetVal = IntegrationError;
                        }
                    }

                    // The procedure runs when at least one insert succeeded, even if other rows
                    // failed, so it works on whatever rows reached the holding table.
                    if (iRowsInserted > 0)
                    {
                        sQuery = "p_pln.import_custom_data";

                        // cmd2 is keyed by the same entity, user and input definition as the
                        // delete and the inserts.
                        SqlCommand cmd2 = new SqlCommand(sQuery, connection);
                        cmd2.CommandText = sQuery;
                        cmd2.CommandType = CommandType.StoredProcedure;
                        cmd2.CommandTimeout = 0;

                        cmd2.Parameters.Add("@entity", SqlDbType.Int);

                        cmd2.Parameters.Add("@user_id", SqlDbType.Int);

                        cmd2.Parameters.Add("@input_def_id", SqlDbType.Int);

                        cmd2.Parameters["@entity"].Value = iEntityId;
                        cmd2.Parameters["@input_def_id"].Value = iInputDefId;
                        cmd2.Parameters["@user_id"].Value = iUserId;

                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Open();
                        }

                        cmd2.ExecuteNonQuery();

                        // cmd2.Connection is the same connection object, so it is already closed
                        // when LogActivity is called below.
                        cmd2.Connection.Close();
                    }

                    LogActivity(dSessionSet, "Custom Item Import", 1, connection, false);

                    cmdio.Connection.Close();
                }
                catch (SqlException e)
                {
                    // Only this outer SqlException path sets IntegrationError. The outer
                    // ArgumentException and general handlers log the error and keep the current
                    // result.
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sQuery, sMsg, "ImportCustomItemFile", connection);
                    iRetVal = IntegrationError;
                }
                catch (ArgumentException e)
                {
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sQuery, sMsg, "ImportCustomItemFile", connection);
                }
                catch (Exception e)
                {
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sQuery, sMsg, "ImportCustomItemFile", connection);
                }
                finally
                {
                    connection.Close();
                }
            }


            return iRetVal;
        }

        /// <summary>
        /// Follows the same flow as ImportCustomItemFile for capital rows: it clears the caller's
        /// rows in p_pln.capital_import_holding and inserts one row per import row with eleven
        /// segment codes. If any insert succeeded, it then runs p_pln.import_capital_data. Per-row
        /// failures are logged and set IntegrationError without stopping the loop.
        /// </summary>
        public static int ImportCapitalFile(DataSet dSessionSet, DataSet dOptionsSet, DataSet dImport, SqlConnection connection)
        {
            if (dOptionsSet.Tables[0].TableName != "IntegrationOptions")
            {
                return IntegrationInvalidOptions;
            }

            if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count == 0)
            {
                return IntegrationInvalidOptions;
            }

            if (dImport.Tables[0].TableName != ImportCapitalDataTableName)
            {
                return IntegrationNoData;
            }

            if (dImport.Tables[ImportCapitalDataTableName].Rows.Count == 0)
            {
                return IntegrationNoData;
            }

            KeepAlive(dSessionSet, connection);

            decimal dStartTime;
            int iEntityId;
            int iUserId;

            if (!ParseSessionSet(dSessionSet, out dStartTime, out iEntityId, out iUserId))
            {
                dStartTime = (decimal)0.0;
                iEntityId = 0;
                iUserId = -1;
            }

            // As in the custom-item import, input_def_id is parsed outside the try block, so a bad
            // value throws to the caller.
            int iInputDefId = int.Parse((dOptionsSet.Tables["IntegrationOptions"].Rows[0]["input_def_id"].ToString()));

            // The column list places the same eleven padded segment names, segment_code00 to
            // segment_code10, between the date columns and capital_type_name.
            string sQuery =
                "insert into p_pln.capital_import_holding(entity_id, input_def_id,capital_name,capital_label,purchase_date,depreciation_start_date,";

            for (int iSegCount = 0; iSegCount < 11; iSegCount++)
            {
                sQuery += "segment_code";

                if (iSegCount < 10)
                {
                    sQuery += "0";
                }

                sQuery += iSegCount.ToString();
                sQuery += ",";
            }

            // Both dates are sent as text and converted on the server with CONVERT style 120, the
            // yyyy-mm-dd hh:mi:ss form. Text the server cannot read that way fails the insert for
            // that row with a SqlException.
            sQuery +=
                "capital_type_name,purchase_num,purchase_price,use_default_price,user_id) values( @entity,@input_def_id,@capital_name,@capital_label,convert(datetime,@purchase_date,120),convert(datetime,@depreciation_start_date,120),";

            for (int iSegCount = 0; iSegCount < 11; iSegCount++)
            {
                sQuery += "@segment_code";

                if (iSegCount < 10)
                {
                    sQuery += "0";
                }

                sQuery += iSegCount.ToString();
                sQuery += ",";
            }

            sQuery += "@capital_type_name,@purchase_num,@purchase_price,@use_default_price,@user_id)";

            string sInsertQuery = sQuery;

            // As with custom items, this clears the holding rows for the same entity, input
            // definition and user before inserting.
            string sDeleteQuery = "delete p_pln.capital_import_holding where entity_id=@entity and input_def_id=@input_def_id and user_id=@user_id";

            int iRetVal = 0;
            using (var cmd = new SqlDataAdapter())
            {
                var cmdio = new SqlCommand(sQuery, connection);

                try
                {
                    cmdio.Parameters.Add("@entity", SqlDbType.Int);

                    cmdio.Parameters.Add("@input_def_id", SqlDbType.Int);

                    cmdio.Parameters.Add("@user_id", SqlDbType.Int);

                    connection.Open();

                    cmdio.Parameters["@entity"].Value = iEntityId;
                    cmdio.Parameters["@user_id"].Value = iUserId;
                    cmdio.Parameters["@input_def_id"].Value = iInputDefId;
                    // CommandText and sQuery change together, so a failure of the delete is logged
                    // with the delete text.
                    cmdio.CommandText = sQuery = sDeleteQuery;
                    cmdio.ExecuteNonQuery();

                    cmdio.Parameters.Add("@capital_name", SqlDbType.NVarChar, 24);
                    cmdio.Parameters.Add("@capital_label", SqlDbType.NVarChar, 80);

                    string sParameter = "";
                    for (int iSegCount = 0; iSegCount < 11; iSegCount++)
                    {
                        sParameter = "@segment_code";

                        if (iSegCount < 10)
                        {
                            sParameter += "0";
                        }

                        sParameter += iSegCount.ToString();

                        cmdio.Parameters.Add(sParameter, SqlDbType.NVarChar, 24);
                    }

                    cmdio.Parameters.Add("@capital_type_name", SqlDbType.NVarChar, 24);
                    // The dates are plain NVarChar(250) parameters; conversion to datetime happens
                    // inside the statement, not on the client.
                    cmdio.Parameters.Add("@purchase_date", SqlDbType.NVarChar, 250);
                    cmdio.Parameters.Add("@depreciation_start_date", SqlDbType.NVarChar, 250);
                    cmdio.Parameters.Add("@purchase_num", SqlDbType.Int);
                    cmdio.Parameters.Add("@purchase_price", SqlDbType.Decimal);
                    // use_default_price is SmallInt, so its cell must parse as a 16-bit integer,
                    // from -32768 to 32767.
                    cmdio.Parameters.Add("@use_default_price", SqlDbType.SmallInt);

                    cmdio.CommandText = sQuery;

                    int iRowsInserted = 0;
                    // Switches back to the insert text. The key parameter values set for the
                    // delete carry over to every insert.
                    cmdio.CommandText = sQuery = sInsertQuery;

                    foreach (DataRow row in dImport.Tables[ImportCapitalDataTableName].Rows)	//cycle through the set of data here
                    {
                        try
                        {
                            // capital_name is fed from the row's capital_id column, and
                            // capital_label from the column named by Import_Capital_Name.
                            cmdio.Parameters["@capital_name"].Value = new SqlString(row["capital_id"].ToString());
                            cmdio.Parameters["@capital_label"].Value = new SqlString(row[Import_Capital_Name].ToString());

                            for (int iSegCount = 0; iSegCount < 11; iSegCount++)
                            {
                                sParameter = "segment_code";

                                if (iSegCount < 10)
                                {
                                    sParameter += "0";
                                }

                                sParameter += iSegCount.ToString();

                                cmdio.Parameters["@" + sParameter].Value = new SqlString(row[sParameter].ToString());
                            }

                            cmdio.Parameters["@capital_type_name"].Value = new SqlString(row[Import_Capital_Type_Field].ToString());
                            // purchase_num, purchase_price and use_default_price are parsed on the
                            // client, so a blank or non-numeric cell throws FormatException and
                            // skips the row. The date cells pass through unparsed.
                            cmdio.Parameters["@purchase_num"].Value = SqlInt32.Parse(row[Import_Capital_Num_Field].ToString());
                            cmdio.Parameters["@purchase_price"].Value = SqlDecimal.Parse(row["purchase_price"].ToString());
                            cmdio.Parameters["@use_default_price"].Value = SqlInt16.Parse(row[Import_Capital_Use_Default_Price_Field].ToString());
                            cmdio.Parameters["@purchase_date"].Value = new SqlString(row[Import_Capital_Purchased_Date_Field].ToString());
                            cmdio.Parameters["@depreciation_start_date"].Value = new SqlString(row[Import_Capital_Depreciation_Start_Date_Field].ToString());

                            // Each successful insert adds its affected-row count to iRowsInserted,
                            // which decides whether the procedure below runs.
                            iRowsInserted += cmdio.ExecuteNonQuery();
                        }
                        catch (SqlException e)
                        {
                            string sMsg = e.Message;
                            LogEvent(dSessionSet, sQuery, sMsg, "ImportCapitalFile", connection);
                            // Any failed row sets IntegrationError for the whole call, while the
                            // loop continues with the next row.
                            iRetVal = IntegrationError;
                        }
                        catch (ArgumentException e)
                        {
                            string sMsg = e.Message;
                            LogEvent(dSessionSet, sQuery, sMsg, "ImportCapitalFile", connection);
                            iRetVal = IntegrationError;
                        }
                        catch (Exception e)
                        {
                            string sMsg = e.Message;
                            LogEvent(dSessionSet, sQuery, sMsg, "ImportCapitalFile", connection);
                            iRetVal = IntegrationError;
                        }
                    }

                    // The procedure runs when at least one row reached the holding table, even if
                    // other rows failed.
                    if (iRowsInserted > 0)
                    {
                        sQuery = "p_pln.import_capital_data";

                        // Built with an object initializer as a stored procedure call with no
                        // client time limit. Its three key parameters are filled just below from
                        // the ids used for the holding rows.
                        var cmd2 = new SqlCommand(sQuery, connection)
                            {
                                CommandText = sQuery, 
                                CommandType = CommandType.StoredProcedure, 
                                CommandTimeout = 0,
                                Parameters =
                                    {
                                        {"@entity", SqlDbType.Int}, {"@user_id", SqlDbType.Int}, {"@input_def_id", SqlDbType.Int}
                                    }
                            };

                        cmd2.Parameters["@entity"].Value = iEntityId;
                        cmd2.Parameters["@input_def_id"].Value = iInputDefId;
                        cmd2.Parameters["@user_id"].Value = iUserId;

                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Open();
                        }

                        cmd2.ExecuteNonQuery();

                        // This closes the shared connection, so LogActivity below receives it
                        // closed.
                        cmd2.Connection.Close();
                    }

                    LogActivity(dSessionSet, "Capital Import", 1, connection, false);

                    cmdio.Connection.Close();
                }
                catch (SqlException e)
                {
                    // Only this outer SqlException path changes the result to IntegrationError.
                    // The other outer handlers log the error and leave iRetVal as it was.
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sQuery, sMsg, "ImportCapitalFile", connection);
                    iRetVal = IntegrationError;
                }
                catch (ArgumentException e)
                {
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sQuery, sMsg, "ImportCapitalFile", connection);
                }
                catch (Exception e)
                {
                    string sMsg = e.Message;
                    LogEvent(dSessionSet, sQuery, sMsg, "ImportCapitalFile", connection);
                }
                finally
                {
                    connection.Close();
                }
            }


            return iRetVal;
        }
    }
}
