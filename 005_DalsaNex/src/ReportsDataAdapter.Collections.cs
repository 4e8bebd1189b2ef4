/*
 * Creates, moves, edits and copies report collections and the folders that hold them in a SQL
 * Server database. Each public method, once its input checks pass, refreshes the session, reads
 * entity and user from the session set (falling back to entity 0 and user -1), and runs
 * parameterized SQL on the shared connection. Exceptions raised inside their try blocks are logged
 * through LogEvent rather than rethrown. Placement of folders and collections lives in the
 * reportgroupfolders link table, and InsertCollectionFolderRelationship writes those links.
 * InsertCollectionFolder and DuplicateCollection hand it a new identity, while
 * UpdateCollectionFolder deletes the old link and calls it inside a transaction. The helper
 * expects an open connection and closes it when done, so each caller invokes it last.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Mail;

namespace DalsaNex
{
    /// <summary>
	/// Summary description for ReportsDataAdapter.
	/// </summary>
    public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
    {
        /// <summary>
        /// Insert a folder
        /// 
        /// 65080
        /// Added iParentFolder and strNewFolderName parameters
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="iParentFolder"></param>
        /// <param name="strNewFolderName"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static int InsertCollectionFolder(DataSet dSessionSet, int iParentFolder, string strNewFolderName, SqlConnection connection)
        {
            // Runs before the try block, so an exception it raises reaches the caller instead of
            // being logged here.
            KeepAlive(dSessionSet, connection);

            // The method still proceeds when the session set can't be parsed, using entity 0 and
            // user -1, so the folder is created under entity 0 rather than refused.
            if (!ParseSessionSet(dSessionSet, out decimal session, out int iEntity, out int iRequestingUser))
            {
                session = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }

            // Stays -1 unless the insert runs and the new identity is read back, so callers get -1
            // when that part fails.
            int iNewFolder = -1;
            int iSize = 0;
            string strTableName = "report_group_folder_master";
            string strSQL = "";

            try
            {
                // One batch of two statements. The insert runs first, then SCOPE_IDENTITY() is
                // copied into the output parameter; it returns the identity made by this insert in
                // this scope, not one from a trigger or another session.
                strSQL = "insert into " + strTableName + "(entity_id,name) values(@entity,@name) select @folder_id=SCOPE_IDENTITY()";
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();



                SqlCommand insertCmd = new SqlCommand(strSQL, connection);

                insertCmd.Parameters.Add("@name", SqlDbType.NVarChar, 80);
                insertCmd.Parameters.Add("@entity", SqlDbType.Int);
                insertCmd.Parameters.Add("@folder_id", SqlDbType.Int);
                // Output direction lets ExecuteNonQuery fill @folder_id from the batch's select;
                // without it the new id could not be read back.
                insertCmd.Parameters["@folder_id"].Direction = ParameterDirection.Output;

                insertCmd.Parameters["@name"].Value = strNewFolderName;
                insertCmd.Parameters["@entity"].Value = iEntity;

                try
                {
                    sqlDataAdapter.InsertCommand = insertCmd;
                    sqlDataAdapter.InsertCommand.Connection = connection;
                    // Open is called unconditionally, so the connection must arrive closed.
                    // SqlConnection.Open throws InvalidOperationException on an open connection,
                    // and the catches below would log it and return -1.
                    sqlDataAdapter.InsertCommand.Connection.Open();
                    iSize += sqlDataAdapter.InsertCommand.ExecuteNonQuery();
                    iNewFolder = (int)insertCmd.Parameters["@folder_id"].Value;
                    // Links the new folder under iParentFolder as a folder. The helper catches and
                    // logs its own failures, so the new folder's id is still returned even when
                    // the link row was not written. Nothing after this call may use the
                    // connection, because the helper closes it.
                    InsertCollectionFolderRelationship(iEntity, iRequestingUser, iNewFolder, iParentFolder, true, connection);

                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    // Each catch logs the message with the SQL text being run and the method name,
                    // then swallows the exception, so the caller only sees the -1 result.
                    string error = e.Message;
                    LogEvent(dSessionSet, strSQL, error, "InsertCollectionFolder", connection);
                }
                catch (System.ArgumentException e)
                {
                    string err = e.Message;
                    LogEvent(dSessionSet, strSQL, err, "InsertCollectionFolder", connection);
                }
                catch (System.Exception e)
                {
                    string exc = e.Message;
                    LogEvent(dSessionSet, strSQL, exc, "InsertCollectionFolder", connection);
                }
                finally
                {
                    // Closes on every path. The outer finally closes again, which SqlConnection
                    // allows on an already closed connection.
                    connection.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // The outer handlers catch what is thrown while the command is being built,
                // outside the inner try, such as errors adding or setting parameters.
                string error = e.Message;
                LogEvent(dSessionSet, strSQL, error, "InsertCollectionFolder", connection);
            }
            catch (System.ArgumentException e)
            {
                string err = e.Message;
                LogEvent(dSessionSet, strSQL, err, "InsertCollectionFolder", connection);
            }
            catch (System.Exception e)
            {
                string exc = e.Message;
                LogEvent(dSessionSet, strSQL, exc, "InsertCollectionFolder", connection);
            }
            finally
            {
                connection.Close();
            }

            return iNewFolder;
        }

        /// <summary>
        /// Moves a folder or collection to a new parent folder
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="iNewChildFolder"></param>
        /// <param name="iNewParentFolder"></param>
        /// <param name="isChildFolder"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static int UpdateCollectionFolder(DataSet dSessionSet, int iNewChildFolder, int iNewParentFolder, int isChildFolder, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            // Same fallback as in InsertCollectionFolder: entity 0 and user -1 when the session
            // set can't be parsed.
            if (!ParseSessionSet(dSessionSet, out decimal session, out int iEntity, out int iRequestingUser))
            {
                session = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }

            int iResult = -1;
            int iSize = 0;
            // Stays null until BeginTransaction runs, so the catches hand RollbackQuietly null
            // when Open fails before the transaction begins.
            SqlTransaction t = null;
            string strRelationshipFolder = "reportgroupfolders";
            string strSQL = "";

            try
            {
                // Removes the child's current parent link before a new one is added, so the child
                // has one parent after the move. The delete and the insert that follows run in one
                // transaction, so if the insert fails the child keeps its old parent link.
                strSQL = "delete " + strRelationshipFolder + " where child=@child and child_is_folder=@isFolder and entity_id=@entity";
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                SqlCommand deleteCmd = new SqlCommand(strSQL, connection);

                deleteCmd.Parameters.Add("@child", SqlDbType.Int);
                deleteCmd.Parameters.Add("@entity", SqlDbType.Int);
                deleteCmd.Parameters.Add("@isFolder", SqlDbType.Int);

                deleteCmd.Parameters["@entity"].Value = iEntity;
                deleteCmd.Parameters["@child"].Value = iNewChildFolder;
                // Child ids come from two tables, the folder master and the report collections.
                // The flag keeps a move of one kind from removing the link of the other kind that
                // has the same id.
                deleteCmd.Parameters["@isFolder"].Value = isChildFolder;

                try
                {
                    sqlDataAdapter.DeleteCommand = deleteCmd;
                    sqlDataAdapter.DeleteCommand.Connection = connection;
                    sqlDataAdapter.DeleteCommand.Connection.Open();
                    // The transaction begins after Open and before the delete. The delete command
                    // must be given it, because SqlClient rejects commands on a connection with a
                    // pending local transaction unless their Transaction is set.
                    t = connection.BeginTransaction();
                    deleteCmd.Transaction = t;
                    iSize += sqlDataAdapter.DeleteCommand.ExecuteNonQuery();

                    bool bIsFolder;
                    // Any nonzero isChildFolder maps to true, and the helper then writes 1 into
                    // child_is_folder; only 0 writes 0.
                    if (isChildFolder == 0)
                    {
                        bIsFolder = false;
                    }
                    else
                    {
                        bIsFolder = true;
                    }
                    // Passing t makes the helper run its insert and orphan sweep in this
                    // transaction and commit it there, so the delete becomes permanent only
                    // through that commit. The helper rolls back and logs its own failures without
                    // rethrowing, so the catches below only see errors from the delete stage.
                    InsertCollectionFolderRelationship(iEntity, iRequestingUser, iNewChildFolder, iNewParentFolder, bIsFolder, connection, t);
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    string error = e.Message;
                    // Rolling back restores the deleted link, so the child keeps its old parent;
                    // the error is then logged.
                    RollbackQuietly(t);
                    LogEvent(dSessionSet, strSQL, error, "UpdateCollectionFolder", connection);
                }
                catch (System.ArgumentException e)
                {
                    string err = e.Message;
                    RollbackQuietly(t);
                    LogEvent(dSessionSet, strSQL, err, "UpdateCollectionFolder", connection);
                }
                catch (System.Exception e)
                {
                    string exc = e.Message;
                    RollbackQuietly(t);
                    LogEvent(dSessionSet, strSQL, exc, "UpdateCollectionFolder", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // These outer handlers cover failures while the delete command and its parameters
                // are being set up, before the inner try.
                string error = e.Message;
                LogEvent(dSessionSet, strSQL, error, "UpdateCollectionFolder", connection);
            }
            catch (System.ArgumentException e)
            {
                string err = e.Message;
                LogEvent(dSessionSet, strSQL, err, "UpdateCollectionFolder", connection);
            }
            catch (System.Exception e)
            {
                string exc = e.Message;
                LogEvent(dSessionSet, strSQL, exc, "UpdateCollectionFolder", connection);
            }
            finally
            {
                connection.Close();
            }

            return iResult;
        }

        /// <summary>
        /// Insert a record into the reportgroupfolders table
        /// </summary>
        /// <param name="iEntity"></param>
        /// <param name="iRequestingUser"></param>
        /// <param name="iNewFolder"></param>
        /// <param name="iParentFolder"></param>
        /// <param name="bIsFolder"></param>
        /// <param name="connection"></param>
        /// <param name="transaction">the caller's open transaction, committed here with the new link, or null</param>
        /// <returns></returns>
        private static void InsertCollectionFolderRelationship(int iEntity, int iRequestingUser, int iNewFolder, int iParentFolder,
                                bool bIsFolder, SqlConnection connection, SqlTransaction transaction = null)
        {
            int iSize = 0;
            string strSQL = "";
            string strTableName = "report_group_folder_master";
            string strRelationshipFolder = "reportgroupfolders";
            try
            {
                // The connection is never opened here, so callers must pass it open. When a
                // transaction is given, it must belong to that same connection.
                strSQL = "insert into " + strRelationshipFolder + "(entity_id,parent,child,child_is_folder) values(@entity,@parent,@child,@isFolder)";

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                SqlCommand insertCmd = new SqlCommand(strSQL, connection);

                insertCmd.Parameters.Add("@entity", SqlDbType.Int);
                insertCmd.Parameters.Add("@parent", SqlDbType.Int);
                insertCmd.Parameters.Add("@child", SqlDbType.Int);
                insertCmd.Parameters.Add("@isFolder", SqlDbType.Int);

                insertCmd.Parameters["@entity"].Value = iEntity;
                insertCmd.Parameters["@parent"].Value = iParentFolder;
                insertCmd.Parameters["@child"].Value = iNewFolder;
                // Converts the flag to the 1 or 0 stored in child_is_folder.
                if (bIsFolder)
                {
                    insertCmd.Parameters["@isFolder"].Value = 1;
                }
                else
                {
                    insertCmd.Parameters["@isFolder"].Value = 0;
                }
                // Set even when null. With a caller's transaction the command joins it, which
                // SqlClient requires on a connection with a pending transaction.
                insertCmd.Transaction = transaction;
                try
                {
                    sqlDataAdapter.InsertCommand = insertCmd;
                    sqlDataAdapter.InsertCommand.Connection = connection;
                    iSize += sqlDataAdapter.InsertCommand.ExecuteNonQuery();

                    // 65080 - corrected table name in delete statement
                    //  FK violations can occur if the parent is deleted first
                    strSQL = "update " + strRelationshipFolder +
                    " set parent=-1 where entity_id=@entity and parent not in (select fid from " + strTableName + " where entity_id=@entity ";
                    strSQL += ")";
                    // Reuses the same command, so @entity stays bound with its value for the sweep
                    // statement.
                    sqlDataAdapter.InsertCommand.CommandText = strSQL;
                    // Sweeps every link of the entity, not only the new one: any row whose parent
                    // is not a fid in report_group_folder_master for that entity gets parent -1.
                    // For example, if folder 12 is gone from the master table, links with parent
                    // 12 become -1; rows already at -1 are matched again and stay -1.
                    sqlDataAdapter.InsertCommand.ExecuteNonQuery();
                    if (transaction != null)
                    {
                        // Committing here ends the caller's transaction, so the caller's delete,
                        // this insert and the sweep become permanent together. Without a
                        // transaction, each statement commits on its own as it runs.
                        transaction.Commit();
                    }
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    string error = e.Message;
                    // This also undoes the caller's delete, since they share the transaction. The
                    // failure is logged with entity and user, because this method gets no session
                    // set.
                    RollbackQuietly(transaction);
                    LogEvent(iEntity, iRequestingUser, strSQL, error, "InsertCollectionFolderRelationship", connection);
                }
                catch (System.ArgumentException e)
                {
                    string err = e.Message;
                    RollbackQuietly(transaction);
                    LogEvent(iEntity, iRequestingUser, strSQL, err, "InsertCollectionFolderRelationship", connection);
                }
                catch (System.Exception e)
                {
                    string exc = e.Message;
                    RollbackQuietly(transaction);
                    LogEvent(iEntity, iRequestingUser, strSQL, exc, "InsertCollectionFolderRelationship", connection);
                }
                finally
                {
                    // Closes the caller's connection when done, which is why every caller invokes
                    // this method as its last database step.
                    connection.Close();
                }

            }
            catch (System.Data.SqlClient.SqlException e)
            {
                string error = e.Message;
                LogEvent(iEntity, iRequestingUser, strSQL, error, "InsertCollectionFolderRelationship", connection);
            }
            catch (System.ArgumentException e)
            {
                string err = e.Message;
                LogEvent(iEntity, iRequestingUser, strSQL, err, "InsertCollectionFolderRelationship", connection);
            }
            catch (System.Exception e)
            {
                string exc = e.Message;
                LogEvent(iEntity, iRequestingUser, strSQL, exc, "InsertCollectionFolderRelationship", connection);
            }
            finally
            {
                connection.Close();
            }
            return;
        }

        /// <summary>
        /// Updates collection properties
        /// </summary>
        /// <param name="session"></param>
        /// <param name="dCollection"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static int UpdateCollection(DataSet dSessionSet, DataSet dCollection, SqlConnection connection)
        {
            // dCollection must hold at least one table. A first table other than the report groups
            // table, or an empty one, returns 0 before the session is touched.
            if (dCollection.Tables[0].TableName != ReportGroupsTableName) return 0;

            if (dCollection.Tables[ReportGroupsTableName].Rows.Count == 0) return 0;

            KeepAlive(dSessionSet, connection);

            if (!ParseSessionSet(dSessionSet, out decimal session, out int iEntity, out int iRequestingUser))
            {
                session = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }

            // One adapter and one command serve every row. Parameters are declared once and only
            // their values are reset for each row.
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            // 1.4.8 (12/24/15) 55295.04r All reports > Edit collection properties > Add unlock code option
            // 9.1.002 (4/9/18) 49262.06l p_gui_work(16).05r - Added use_datestamp_folder and include_detail_view to sql.
            string strSQL = "update p_rpt.report_collections set name=@name,label=@label,modify_by=@modify_by,modify_date=GETDATE(), inactive=@inactive, comment=@comment,unlock_code=@unlock_code";
            strSQL += ",no_runtime_options=@no_runtime_options,rpt_year = @rpt_year,rpt_period = @rpt_period,rpt_use_current_year = @rpt_use_current_year" +
            ",rpt_use_current_period = @rpt_use_current_period,rpt_use_default_yr_per = @rpt_use_default_yr_per";
            strSQL += ", default_library_folder=@default_library_folder,excel_options=@excel_options,output_device=@output_device,output_filename=@output_filename" +
                        ",use_datestamp_folder=@use_datestamp_folder,include_detail_view=@include_detail_view,single_file=@single_file where entity_id=@entity and report_group_id=@report_group_id";


            // @name is sized 24 and @label 80, the same sizes DuplicateCollection uses.
            SqlCommand updCmd = new SqlCommand(strSQL, connection);
            updCmd.Parameters.Add("@report_group_id", SqlDbType.Int);
            updCmd.Parameters.Add("@entity", SqlDbType.Int);
            updCmd.Parameters.Add("@name", SqlDbType.NVarChar, 24);
            updCmd.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            updCmd.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
            // 1.4.8 (12/24/15) 55295.04r All reports > Edit collection properties > Add unlock code option
            updCmd.Parameters.Add("@unlock_code", SqlDbType.NVarChar, 250);
            updCmd.Parameters.Add("@modify_by", SqlDbType.Int);
            updCmd.Parameters.Add("@inactive", SqlDbType.SmallInt);
            updCmd.Parameters.Add("@no_runtime_options", SqlDbType.SmallInt);
            updCmd.Parameters.Add("@default_library_folder", SqlDbType.Int);
            updCmd.Parameters.Add("@excel_options", SqlDbType.Int);
            updCmd.Parameters.Add("@output_device", SqlDbType.SmallInt);
            updCmd.Parameters.Add("@output_filename", SqlDbType.NVarChar, 250);
            updCmd.Parameters.Add("@rpt_year", SqlDbType.Int);
            updCmd.Parameters.Add("@rpt_period", SqlDbType.Int);
            updCmd.Parameters.Add("@rpt_use_current_period", SqlDbType.SmallInt);
            updCmd.Parameters.Add("@rpt_use_current_year", SqlDbType.SmallInt);
            updCmd.Parameters.Add("@rpt_use_default_yr_per", SqlDbType.SmallInt);
            // 9.1.002 (4/9/18) 49262.06l p_gui_work(16).05r
            updCmd.Parameters.Add("@use_datestamp_folder", SqlDbType.SmallInt);
            updCmd.Parameters.Add("@include_detail_view", SqlDbType.SmallInt);
            // 2.7.024 (10/18/2021) - 66042 Send in single file
            updCmd.Parameters.Add("@single_file", SqlDbType.SmallInt);

            int iSize = 0;
            int iNewFolder = -1;

            // Each row has its own try, so a row that fails to parse or update is logged and the
            // loop moves on to the next row.
            foreach (DataRow row in dCollection.Tables[ReportGroupsTableName].Rows)
            {
                try
                {
                    // 1.4.8 (12/24/15) 55295.04r All reports > Edit collection properties > Add unlock code option
                    StringBuilder maskData = new StringBuilder("", 5000);
                    // The row's unlock code goes through NativeMethods.Mask into a 5000-character
                    // buffer, and the buffer's text is what gets stored, not the row's text.
                    NativeMethods.Mask(row[ReportsUnlockCodeField].ToString(), maskData, 5000);
                    updCmd.Parameters["@unlock_code"].Value = new SqlString(maskData.ToString());

                    // 67253
                    iNewFolder = int.Parse(row[ReportCollectionIDField].ToString());
                    // The id was parsed into iNewFolder just above for UpdateReportGroupDetails
                    // and is parsed again here as SqlInt32. A non-numeric id throws at the first
                    // parse, and the row is logged and skipped.
                    updCmd.Parameters["@report_group_id"].Value = SqlInt32.Parse(row[ReportCollectionIDField].ToString());

                    updCmd.Parameters["@entity"].Value = iEntity;
                    updCmd.Parameters["@name"].Value = new SqlString(row["name"].ToString());
                    updCmd.Parameters["@label"].Value = new SqlString(row["label"].ToString());
                    // modify_by comes from the session user, not from the row, so with an unparsed
                    // session set it is -1.
                    updCmd.Parameters["@modify_by"].Value = SqlInt32.Parse(iRequestingUser.ToString());
                    updCmd.Parameters["@comment"].Value = new SqlString(row["comment"].ToString());
                    // Numeric fields are read by parsing the cell's text. A DBNull cell gives
                    // empty text, which throws, and the row is skipped; for example, an inactive
                    // cell holding 1 becomes SqlInt16 1.
                    updCmd.Parameters["@inactive"].Value = SqlInt16.Parse(row[ReportsInactiveField].ToString());
                    updCmd.Parameters["@no_runtime_options"].Value = SqlInt16.Parse(row[ReportsNoRuntimeOptionsField].ToString());
                    updCmd.Parameters["@default_library_folder"].Value = SqlInt32.Parse(row[ReportsDefaultLibraryFolder].ToString());
                    updCmd.Parameters["@excel_options"].Value = SqlInt32.Parse(row[ReportsExcelOptionsField].ToString());
                    updCmd.Parameters["@output_device"].Value = SqlInt16.Parse(row[ReportsOutputDeviceField].ToString());
                    updCmd.Parameters["@output_filename"].Value = new SqlString(row[ReportsOutputFilenameField].ToString());

                    updCmd.Parameters["@rpt_year"].Value = SqlInt32.Parse(row[ReportsDefaultYearField].ToString());
                    updCmd.Parameters["@rpt_period"].Value = SqlInt32.Parse(row[ReportsDefaultPeriodField].ToString());
                    updCmd.Parameters["@rpt_use_current_period"].Value = SqlInt16.Parse(row[ReportsUseCurrentPeriodField].ToString());
                    updCmd.Parameters["@rpt_use_current_year"].Value = SqlInt16.Parse(row[ReportsUseCurrentYearField].ToString());
                    updCmd.Parameters["@rpt_use_default_yr_per"].Value = SqlInt16.Parse(row[ReportUseDefaultYearPeriodField].ToString());
                    // 9.1.002 (4/9/18) 49262.06l p_gui_work(16).05r - Use datestamp folder setting for canned report tasks scheduled tasks.
                    updCmd.Parameters["@use_datestamp_folder"].Value = SqlInt16.Parse(row["use_datestamp_folder"].ToString());
                    updCmd.Parameters["@include_detail_view"].Value = SqlInt16.Parse(row[ReportCollectionIncludeDetailViewField].ToString());
                    updCmd.Parameters["@single_file"].Value = SqlInt16.Parse(row[ReportCollectionSingleFileField].ToString());

                    try
                    {
                        sqlDataAdapter.UpdateCommand = updCmd;
                        sqlDataAdapter.UpdateCommand.CommandText = strSQL;
                        sqlDataAdapter.UpdateCommand.Connection = connection;
                        // Opens only when needed, because the finally blocks below close the
                        // connection after each row and the next row must reopen it.
                        if (sqlDataAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            sqlDataAdapter.UpdateCommand.Connection.Open();
                        }

                        // iSize adds up affected rows, so the method returns the total updated
                        // across all rows, or 0 when no row matched its entity and id.
                        iSize += sqlDataAdapter.UpdateCommand.ExecuteNonQuery();

                        // Gets the whole dCollection plus this row's id and runs on the same
                        // connection before the finally closes it.
                        UpdateReportGroupDetails(dSessionSet, dCollection, iNewFolder, connection);

                        // Activity is logged only after both the update and the details call
                        // return without throwing.
                        LogActivity(dSessionSet, "Report Collection", 2, connection, false);
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        string error = e.Message;
                        LogEvent(dSessionSet, strSQL, error, "UpdateCollection", connection);
                    }
                    catch (System.ArgumentException e)
                    {
                        string err = e.Message;
                        LogEvent(dSessionSet, strSQL, err, "UpdateCollection", connection);
                    }
                    catch (System.Exception e)
                    {
                        string exc = e.Message;
                        LogEvent(dSessionSet, strSQL, exc, "UpdateCollection", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    string error = e.Message;
                    LogEvent(dSessionSet, strSQL, error, "UpdateCollection", connection);
                }
                catch (System.ArgumentException e)
                {
                    string err = e.Message;
                    LogEvent(dSessionSet, strSQL, err, "UpdateCollection", connection);
                }
                catch (System.Exception e)
                {
                    string exc = e.Message;
                    LogEvent(dSessionSet, strSQL, exc, "UpdateCollection", connection);
                }
                finally
                {
                    connection.Close();
                }
            }

            // Rows that failed add nothing to the count, so a result below the row count means
            // some rows were logged and skipped.
            return iSize;
        }

        /// <summary>
        /// Duplicates a report collection
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="iParentFolder"></param>
        /// <param name="strNewID"></param>
        /// <param name="strNewName"></param>
        /// <param name="iCollectionToCopy"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static int DuplicateCollection(DataSet dSessionSet, int iParentFolder, string strNewID, string strNewName, int iCollectionToCopy, SqlConnection connection)
        {
            // An empty new id returns 0 and a negative source id returns -1, both before the
            // session is touched. A null strNewID throws here, outside any try.
            if (strNewID.Length == 0) return 0;
            if (iCollectionToCopy < 0) return -1;

            KeepAlive(dSessionSet, connection);

            // Holds the new collection's id despite its name; -1 is returned if it is never read
            // back.
            int iNewFolder = -1;
            int iSize = 0;
            string strSQL = "";

            // Same fallback as the other methods: entity 0 and user -1 when the session set can't
            // be parsed.
            if (!ParseSessionSet(dSessionSet, out decimal session, out int iEntity, out int iRequestingUser))
            {
                session = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }

            try
            {
                // 2.7.024 66042 Send report detail in a single file
                // added inc_detail_view & single_file
                strSQL = "insert into p_rpt.report_collections(entity_id,name,label,created_by,modify_by,inactive,modify_date,comment,unlock_code,no_runtime_options,default_library_folder" +
                    ",excel_options,output_device,output_filename,rpt_year,rpt_period,rpt_use_current_year,rpt_use_current_period" +
                    ",rpt_use_default_yr_per,use_datestamp_folder,include_detail_view,single_file) ";
                // Copies the source row's settings in one insert-select, replacing only name,
                // label, creator, modifier and modify date. The source is matched on both id and
                // entity, so an id that belongs to another entity copies nothing.
                strSQL += "select [entity_id],@name,@label,@user,@user,inactive,GetDate(),comment,unlock_code,no_runtime_options,default_library_folder" +
                    ",excel_options,output_device,output_filename,rpt_year,rpt_period,rpt_use_current_year,rpt_use_current_period,rpt_use_default_yr_per,use_datestamp_folder,include_detail_view,single_file" +
                    " from p_rpt.report_collections where report_group_id=@source and entity_id=@entity select @report_group_id=SCOPE_IDENTITY()";

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();

                SqlCommand insertCmd = new SqlCommand(strSQL, connection);

                insertCmd.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                insertCmd.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                insertCmd.Parameters.Add("@user", SqlDbType.Int);
                insertCmd.Parameters.Add("@source", SqlDbType.Int);
                insertCmd.Parameters.Add("@entity", SqlDbType.Int);
                // 67253
                insertCmd.Parameters.Add("@report_group_id", SqlDbType.Int);
                // As an output parameter, it receives the identity from the batch's closing select
                // after ExecuteNonQuery.
                insertCmd.Parameters["@report_group_id"].Direction = ParameterDirection.Output;

                insertCmd.Parameters["@user"].Value = iRequestingUser;
                insertCmd.Parameters["@name"].Value = strNewID;
                insertCmd.Parameters["@label"].Value = strNewName;
                insertCmd.Parameters["@source"].Value = iCollectionToCopy;
                insertCmd.Parameters["@entity"].Value = iEntity;

                try
                {
                    sqlDataAdapter.InsertCommand = insertCmd;
                    sqlDataAdapter.InsertCommand.Connection = connection;
                    sqlDataAdapter.InsertCommand.Connection.Open();

                    // When no source row matches, nothing is inserted and SCOPE_IDENTITY() is
                    // NULL. The int cast that follows then throws, the catch logs it, and -1 is
                    // returned.
                    iSize += sqlDataAdapter.InsertCommand.ExecuteNonQuery();
                    // 67253
                    iNewFolder = (int)insertCmd.Parameters["@report_group_id"].Value;
                    // The same command is reused for the detail copy. Switching @report_group_id
                    // to Input with the new id lets the next statement read it, while @source and
                    // @entity keep their values.
                    insertCmd.Parameters["@report_group_id"].Direction = ParameterDirection.Input;
                    insertCmd.Parameters["@report_group_id"].Value = iNewFolder;

                    // 67253 Copied report_id and sequence
                    strSQL = "insert into p_rpt.report_collection_detail (entity_id,report_group_id,report_id,sequence) select entity_id,@report_group_id,report_id,sequence from p_rpt.report_collection_detail where report_group_id=@source and entity_id=@entity";
                    // Copies each detail row's report_id and sequence from the source collection
                    // to the new one, so the copy lists the same reports with the same sequence
                    // values.
                    sqlDataAdapter.InsertCommand.CommandText = strSQL;
                    sqlDataAdapter.InsertCommand.ExecuteNonQuery();

                    // Places the copy under iParentFolder as a collection, not a folder, and runs
                    // last because the helper closes the connection. No transaction is passed, so
                    // each statement above commits on its own.
                    InsertCollectionFolderRelationship(iEntity, iRequestingUser, iNewFolder, iParentFolder, false, connection);
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    string error = e.Message;
                    LogEvent(dSessionSet, strSQL, error, "DuplicateCollection", connection);
                }
                catch (System.ArgumentException e)
                {
                    string err = e.Message;
                    LogEvent(dSessionSet, strSQL, err, "DuplicateCollection", connection);
                }
                catch (System.Exception e)
                {
                    string exc = e.Message;
                    LogEvent(dSessionSet, strSQL, exc, "DuplicateCollection", connection);
                }
                finally
                {
                    // Closing again after the helper has already closed the connection is allowed
                    // on a SqlConnection.
                    connection.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                string error = e.Message;
                LogEvent(dSessionSet, strSQL, error, "DuplicateCollection", connection);
            }
            catch (System.ArgumentException e)
            {
                string err = e.Message;
                LogEvent(dSessionSet, strSQL, err, "DuplicateCollection", connection);
            }
            catch (System.Exception e)
            {
                string exc = e.Message;
                LogEvent(dSessionSet, strSQL, exc, "DuplicateCollection", connection);
            }
            finally
            {
                connection.Close();
            }

            // Returns the new collection id, or -1 when any step before it was read back failed.
            return iNewFolder;
        }
    }
}
