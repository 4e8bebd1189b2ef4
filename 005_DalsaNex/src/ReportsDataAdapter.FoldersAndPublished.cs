/*
 * Reads published reports, their stored settings and the navigation tree from SQL Server, and
 * creates, finds, moves and deletes entries in a two-table folder hierarchy: a master table that
 * gives each folder an id and a name, and a link table of parent/child rows flagged by
 * child_is_folder. Each public method first calls KeepAlive, then takes the entity and user from
 * the session DataSet through ParseSessionSet, falling back to entity 0 and user -1 when parsing
 * fails. The bLibrary flag switches the folder methods between the report tables and the reportlib
 * tables. Errors raised inside the query steps are logged through LogEvent and not rethrown, and a
 * finally block closes the connection, so callers get a sentinel result such as -1 or an empty
 * DataSet instead of an exception. Deleting and creating folders chain into relationship helpers
 * that run on the same connection after the master-table change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DalsaNex
{
    public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
    {
        /// <summary>
        /// Returns the reportlib_id of the newest map row for iReportID under the session's entity.
        /// The result is the id when a row exists, -1 when no row matches, and 0 when the query
        /// throws, because latest_id keeps its starting value after a logged exception.
        /// </summary>
        public static int GetLatestPublishedReportID(DataSet dSessionSet, int iReportID, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal rundate;
            int entity_id, user_id;

            // When the session cannot be parsed, the query still runs with entity 0 and user -1,
            // so it looks up rows filed under entity 0 instead of failing.
            if (!ParseSessionSet(dSessionSet, out rundate, out entity_id, out user_id))
            {
                rundate = 0;
                entity_id = 0;
                user_id = -1;
            }

            // 0 is what the caller receives if the query throws; the success path always
            // overwrites it with either an id or -1.
            int latest_id = 0;

            SqlDataAdapter sqlAdapter = new SqlDataAdapter();
            // top(1) with rundate descending makes the assignment take the newest row. When
            // nothing matches, no assignment happens and the output parameter comes back as
            // DBNull.
            string strSQL = "select top(1) @latest_id=reportlib_id from reportreport_map where entity_id=@entity_id and report_id=@report_id order by rundate desc";
            SqlCommand sqlCommand = new SqlCommand(strSQL, connection);

            sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCommand.Parameters["@entity_id"].Value = entity_id;

            sqlCommand.Parameters.Add("@report_id", SqlDbType.Int);
            sqlCommand.Parameters["@report_id"].Value = iReportID;

            sqlCommand.Parameters.Add("@latest_id", SqlDbType.Int);
            sqlCommand.Parameters["@latest_id"].Direction = ParameterDirection.Output;

            sqlAdapter.SelectCommand = sqlCommand;
            sqlAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // The connection is opened only when it is not already open, so a connection left
                // open by KeepAlive or by the caller is reused as it is.
                if (sqlAdapter.SelectCommand.Connection.State != ConnectionState.Open)
                {
                    sqlAdapter.SelectCommand.Connection.Open();
                }

                sqlAdapter.SelectCommand.ExecuteNonQuery();

                // DBNull.ToString() yields an empty string, so empty text marks the no-row case.
                // For example, a report with no map rows gives "" and the method returns -1, while
                // a stored 57 gives "57" and is cast back to int.
                if (sqlCommand.Parameters["@latest_id"].Value.ToString().Length != 0)
                {
                    latest_id = (int)sqlCommand.Parameters["@latest_id"].Value;
                }
                else
                {
                    latest_id = -1;
                }

            }
            catch (SqlException ex)
            {
                // All three handlers do the same thing: they log the message with the SQL text
                // under this method's name and carry on, so the method returns 0 instead of
                // throwing.
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetLatestPublishedReportID", connection);
            }
            catch (ArgumentException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetLatestPublishedReportID", connection);
            }
            catch (Exception ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetLatestPublishedReportID", connection);
            }
            finally
            {
                // The connection is closed even when the caller passed it in open, so it is always
                // handed back closed.
                connection.Close();
            }

            return latest_id;

        }

        /// <summary>
        /// Looks up iReportID as a reportlib_id to find its report_id and run date, then loads that
        /// report through GetReports, passing the run date as both the rundate and the generation
        /// date. Returns an empty DataSet when no row matches or when an error is logged.
        /// </summary>
        public static DataSet GetPublishedReports(DataSet dSessionSet,int iNumSegs,int iReportID,bool bLatest,SqlConnection connection)
        {
            // Fetch a specific report from the reports package
            KeepAlive(dSessionSet, connection);

            decimal rundate;
            int entity_id, user_id;

            if (!ParseSessionSet(dSessionSet, out rundate, out entity_id, out user_id))
            {
                rundate = 0;
                entity_id = 0;
                user_id = -1;
            }

            SqlDataAdapter sqlAdapter = new SqlDataAdapter();
            string strSQL = "";

            // A negative iReportID selects the folder-map query. That query takes the run date
            // from latest_rundate in reportreportfolder_map and matches only map rows whose
            // rundate equals it. Any other value reads the rundate directly from reportreport_map.
            if (iReportID < 0)  // Get any specific report
            {
                strSQL = "select @report_id=m.report_id,@rundate=latest_rundate,@gendate=latest_rundate from reportreport_map m inner join reportreportfolder_map f on m.entity_id=f.entity_id and m.report_id =f.report_id and m.rundate=f.latest_rundate where f.entity_id=@entity_id and f.reportlib_id=@reportlib_id";
            }        
            else
            {
                strSQL = "select @report_id=report_id,@rundate=rundate,@gendate=rundate from reportreport_map where entity_id=@entity_id and reportlib_id=@reportlib_id";
            }
        
            SqlCommand sqlCommand = new SqlCommand(strSQL, connection);

            sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCommand.Parameters["@entity_id"].Value = entity_id;

            sqlCommand.Parameters.Add("@reportlib_id", SqlDbType.Int);
            // Both statements bind iReportID to @reportlib_id, so the argument is a reportlib id
            // rather than a report_id. In this method @report_id is only an output.
            sqlCommand.Parameters["@reportlib_id"].Value = iReportID;

            sqlCommand.Parameters.Add("@report_id", SqlDbType.Int);
            sqlCommand.Parameters["@report_id"].Direction=ParameterDirection.Output;
            sqlCommand.Parameters.Add("@rundate", SqlDbType.Decimal);
            // The decimal outputs get precision 38 with 15 fractional digits. @gendate gets
            // identical settings because both queries assign it the same column as @rundate.
            sqlCommand.Parameters["@rundate"].Precision = 38;
            sqlCommand.Parameters["@rundate"].Scale=15;
            sqlCommand.Parameters["@rundate"].Direction = ParameterDirection.Output;
            sqlCommand.Parameters.Add("@gendate", SqlDbType.Decimal);
            sqlCommand.Parameters["@gendate"].Precision = 38;
            sqlCommand.Parameters["@gendate"].Scale = 15;
            sqlCommand.Parameters["@gendate"].Direction = ParameterDirection.Output;

            sqlAdapter.SelectCommand = sqlCommand;

            DataSet oDataSet = new DataSet();
            sqlAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            // Here -1 means no report was found and 0 means a date is missing. These defaults stay
            // in effect if the query throws.
            int latest_id = -1;
            decimal rpt_rundate = 0, rpt_gendate = 0;

            // Get the record for this report
            try
            {
                if (sqlAdapter.SelectCommand.Connection.State != ConnectionState.Open)
                {
                    sqlAdapter.SelectCommand.Connection.Open();
                }

                sqlAdapter.SelectCommand.ExecuteNonQuery();

                // A NULL output means the select matched no row, so latest_id stays -1 and the
                // GetReports call below is skipped.
                if (sqlCommand.Parameters["@report_id"].Value == System.DBNull.Value)
                {
                    latest_id = -1;
                }
                else
                {
                    latest_id = (int)sqlCommand.Parameters["@report_id"].Value;
                }

                // Missing dates are mapped to 0 instead of being cast, because the decimal cast
                // below would throw on DBNull.
                if (sqlCommand.Parameters["@rundate"].Value == System.DBNull.Value)
                {
                    rpt_rundate = 0;
                }
                else
                {
                    rpt_rundate = (decimal)sqlCommand.Parameters["@rundate"].Value;
                }

                if (sqlCommand.Parameters["@gendate"].Value == System.DBNull.Value)
                {
                    rpt_gendate = 0;
                }
                else
                {
                    rpt_gendate = (decimal)sqlCommand.Parameters["@gendate"].Value;
                }


                // Only a report that was found gets loaded; otherwise the empty DataSet created
                // above is returned. iNumSegs and the two resolved dates are passed through
                // unchanged.
                if (latest_id >= 0)
                {
                    oDataSet = GetReports(dSessionSet, iNumSegs,latest_id, false, true, rpt_rundate, rpt_gendate, connection);
                }
            }
            catch (SqlException ex)
            {
                // A logged error leaves oDataSet as it was: empty, unless GetReports had already
                // returned.
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetPublishedReports", connection);
            }
            catch (ArgumentException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetPublishedReports", connection);
            }
            catch (Exception ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetPublishedReports", connection);
            }
            finally
            {
                // Close
                connection.Close();
            }

            return oDataSet;

        }

        /// <summary>
        /// Loads the stored settings of the report published as reportlib id iReportID into the
        /// table ReportsTableName. Each prompt segment from 0 to iNumSegs-1 adds an id column, a
        /// code column and a label column. The SQL is built as text because the column list and the
        /// number of joins depend on iNumSegs; only the entity and report ids are passed as
        /// parameters.
        /// </summary>
        public static DataSet GetPublishedReportProperties(DataSet dSessionSet,int iNumSegs, int iReportID, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal rundate;
            int entity_id, user_id;

            if (!ParseSessionSet(dSessionSet, out rundate, out entity_id, out user_id))
            {
                rundate = 0;
                entity_id = 0;
                user_id = -1;
            }

            SqlDataAdapter sqlAdapter = new SqlDataAdapter();
            string strSQL = "select r.name,r.label,";

            string tag="";

            for(int iSeg=0;iSeg<iNumSegs;iSeg++)
            {
                tag="";
                // Segment numbers below 10 get a leading zero so every suffix has at least two
                // digits. Segment 3 gets tag "0" and suffix 03; segment 12 gets no tag and suffix
                // 12.
                if (iSeg < 10) tag = "0";

                // Each segment adds its stored prompt id, plus the code and label from its joined
                // alias sNN. ISNULL turns an unmatched join into empty strings. The trailing comma
                // is consumed by the fixed column list that follows. With iNumSegs of 0 or less,
                // no segment columns or joins are added.
                strSQL += "r.prompt_segment_id" + tag + iSeg.ToString();
                strSQL += ",ISNULL(s" + tag + iSeg.ToString() + ".code,'') prompt_segment_code" + tag + iSeg.ToString();
                strSQL += ",ISNULL(s" + tag + iSeg.ToString() + ".label,'') prompt_segment_label" + tag + iSeg.ToString();
                strSQL += ",";
            }

            strSQL += " rpt_year,rpt_period, r.rundate,r.drilldown_type,r.include_trans,r.allow_expand,r.rpt_reverse_signs,r.rpt_suppress,r.rpt_suppress_cols,r.rounding,r.show_code_on_drilldown,r.show_drill_label,r.include_detail_rows,r.display_label,r.allow_detail_drilldown,r.use_full_account_label,show_elapsed_time,r.show_code_on_fullaccount,r.switch_to_account_drill,";
            strSQL += "r.prompt_lines,r.freeze_columns,r.tab_prefix,r.allow_sidebar,r.input_def_filter,r.show_empty,r.rounding_order,r.suppress_dpr_on_drilldown,r.allow_bud_details ";
            // Joining reportreport_map on entity, report and rundate ties each report row to its
            // published map row. The final filter on m.reportlib_id relies on this join.
            strSQL += " from reportreport r inner join reportreport_map m on r.entity_id=m.entity_id and r.report_id=m.report_id and r.rundate=m.rundate ";

            // join the appropriate segment tables
            for (int iSeg = 0; iSeg < iNumSegs;iSeg++)
            {
                tag = "";

                if (iSeg < 10) tag = "0";
                
                // Each segment alias is a derived table of that segment's items from
                // reportsegmentNN. It is restricted to the same entity and published report, so
                // the outer left join brings in no items from other reports.
                strSQL += " left join (select s.report_id,s.rundate,s.entity_id, item_id,code,label from reportsegment" + tag + iSeg.ToString() + " s inner join reportreport_map m on s.entity_id=m.entity_id and s.report_id=m.report_id and s.rundate=m.rundate where s.entity_id=@entity_id and m.reportlib_id=@report_id  ";
                // Tree summary nodes for the same segment are appended with union all, using their
                // parent_id as item_id. This way a prompt id that names a summary node still finds
                // a code and a label. Here the segment number is written without the zero tag, as
                // in segment_id=3.
                strSQL += " union all select s.report_id,s.rundate,s.entity_id,parent_id,code,label from reportraw_tree_summary s inner join reportreport_map m on s.entity_id=m.entity_id and s.report_id=m.report_id and s.rundate=m.rundate where s.entity_id=@entity_id and segment_id=" + iSeg.ToString() + " and m.reportlib_id=@report_id)";
                // The alias is joined on item id plus entity, report and rundate, so a segment
                // value matches only rows of the exact report run being described.
                strSQL += " s" + tag + iSeg.ToString() + " on s" + tag + iSeg.ToString() + ".item_id=r.prompt_segment_id" + tag + iSeg.ToString() + " and s" + tag + iSeg.ToString() + ".entity_id=r.entity_id and s" + tag + iSeg.ToString() + ".report_id=r.report_id and s" + tag + iSeg.ToString() + ".rundate=r.rundate ";
             }
           
            // where is appended
            strSQL += " where r.entity_id=@entity_id and m.reportlib_id=@report_id";

            SqlCommand sqlCommand = new SqlCommand(strSQL, connection);

            sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCommand.Parameters["@entity_id"].Value = entity_id;

            sqlCommand.Parameters.Add("@report_id", SqlDbType.Int);
            // @report_id carries iReportID, but every part of the query compares it with
            // m.reportlib_id, so callers pass a reportlib id.
            sqlCommand.Parameters["@report_id"].Value = iReportID;

            sqlAdapter.SelectCommand = sqlCommand;

            DataSet oDataSet = new DataSet();
            sqlAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // CheckForOrphanedSessions runs on the same connection before the fill. If it
                // throws, the fill is skipped and the error is logged like a query error.
                CheckForOrphanedSessions(connection);

                sqlAdapter.SelectCommand.CommandText = strSQL;
                // Fill opens the connection itself when it is closed and closes it again
                // afterwards. Because of AddWithKey it also adds key information, and the result
                // table is named ReportsTableName. The CommandText assignment sets the same text
                // the command was built with.
                sqlAdapter.Fill(oDataSet, ReportsTableName);

            }
            catch (SqlException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetPublishedReportProperties", connection);
            }
            catch (ArgumentException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetPublishedReportProperties", connection);
            }
            catch (Exception ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetPublishedReportProperties", connection);
            }
            finally
            {
                // Close
                connection.Close();
            }

            return oDataSet;
        }

        /// <summary>
        /// Fills ReportsTreeTableName with the navigation tree that the stored procedure
        /// p_base.GetNavBarTree returns for the session entity, the given role and the session
        /// user. bLibrary picks which tree is requested.
        /// </summary>
        public static DataSet GetReportsTree(DataSet dSessionSet,int iRole,bool bLibrary, SqlConnection connection)
        {
            //
            // Fetch Reports for TreeView
            //
            KeepAlive(dSessionSet, connection);

            decimal rundate;
            int entity_id, user_id;

            if (!ParseSessionSet(dSessionSet, out rundate, out entity_id, out user_id))
            {
                rundate = 0;
                entity_id = 0;
                user_id = -1;
            }

            SqlDataAdapter sqlAdapter = new SqlDataAdapter();
            string strSQL = "p_base.GetNavBarTree";
            SqlCommand sqlCommand = new SqlCommand(strSQL, connection);

            sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCommand.Parameters["@entity_id"].Value = entity_id;

            sqlCommand.Parameters.Add("@NavBarID", SqlDbType.Int);

            // The library tree is requested with NavBarID 3 and the reports tree with 2.
            if (bLibrary)
            {
                sqlCommand.Parameters["@NavBarID"].Value = 3;
            }
            else
            {
                sqlCommand.Parameters["@NavBarID"].Value = 2;
            }

            sqlCommand.Parameters.Add("@role_id", SqlDbType.Int);
            sqlCommand.Parameters["@role_id"].Value = iRole;

            sqlCommand.Parameters.Add("@user_id", SqlDbType.Int);
            // When the session could not be parsed, this sends user -1 to the procedure.
            sqlCommand.Parameters["@user_id"].Value = user_id;

            sqlCommand.CommandType = CommandType.StoredProcedure;
            // A CommandTimeout of 0 lets the procedure run with no client-side time limit.
            sqlCommand.CommandTimeout = 0;
                      
            sqlAdapter.SelectCommand = sqlCommand;

            DataSet oDataSet = new DataSet();
            sqlAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // On error, the DataSet is returned without the tree table.
                sqlAdapter.Fill(oDataSet, ReportsTreeTableName);
            }
            catch (SqlException ex)	
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetReportsTree", connection);
            }
            catch (ArgumentException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetReportsTree", connection);
            }
            catch (Exception ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "GetReportsTree", connection);
            }
            finally
            {
                // Close
                connection.Close();
            }

            return oDataSet;
        }

        /// <summary>
        /// Takes a folder out of the link table while keeping its contents. Children of the folder
        /// are moved up to the folder's own parent, then the folder's link row is deleted, and for
        /// library folders the folder paths are recomputed. When bIsFolder is false, no statement
        /// is executed. Errors are logged with the entity and user passed in, because this method
        /// receives already-parsed values instead of a session DataSet.
        /// </summary>
        private static void DeleteFolderRelationship(int iEntity, int iRequestingUser, int iFolder, bool bIsFolder,bool bLibrary, SqlConnection connection)
        {
            int iCount = 0;
            string strSQL = "";
            // tbl selects the link table and is concatenated into the SQL, so only these two fixed
            // names can reach the statement.
            string tbl = "reportfolders";

            if (bLibrary)
            {
                tbl = "reportlibfolders";
            }

            try
            {
                if (bIsFolder)
                {
                    // Update the kids to have the folder's parent as their parent
                    strSQL = "update " + tbl + " set parent=(select parent from " + tbl + " where entity_id=@entity and child=@child and child_is_folder=@isFolder) where entity_id=@entity and parent=@child";
                    // The adapter only holds the commands; each one is run directly with
                    // ExecuteNonQuery.
                    SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                    SqlCommand sqlCommand = new SqlCommand(strSQL, connection);

                    sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
                    sqlCommand.Parameters.Add("@child", SqlDbType.Int);
                    sqlCommand.Parameters.Add("@isFolder", SqlDbType.Int);

                    sqlCommand.Parameters["@entity"].Value = iEntity;
                    sqlCommand.Parameters["@child"].Value = iFolder;


                    // This code runs only when bIsFolder is true, so the test yields 1 here. The
                    // update and the delete therefore address folder link rows.
                    if (bIsFolder || (bLibrary && iFolder < -1))
                    {
                        sqlCommand.Parameters["@isFolder"].Value = 1;
                    }
                    else
                    {
                        sqlCommand.Parameters["@isFolder"].Value = 0;
                    }

                    try
                    {
                        sqlAdapter.InsertCommand = sqlCommand;
                        sqlAdapter.InsertCommand.Connection = connection;

                        // DeleteFolder hands over a connection it has already opened, so on that
                        // path the open is skipped.
                        if (sqlAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            sqlAdapter.InsertCommand.Connection.Open();
                        }

                        // Re-parenting has to come before the delete, because the subquery reads
                        // the folder's own link row to find its parent. The update moves both
                        // folder and non-folder children, since it does not filter on
                        // child_is_folder. If the folder has no link row, the subquery yields NULL
                        // and the children's parent becomes NULL. For example, if folder 9 sits
                        // under 4 and holds item 21, then item 21 ends up under 4.
                        iCount += sqlAdapter.InsertCommand.ExecuteNonQuery();

                        // Now we can remove the folder
                        strSQL = "delete " + tbl + " where entity_id=@entity and child=@child and child_is_folder=@isFolder";
                        // The same command and parameters are reused with new text, which deletes
                        // only the row where the folder itself is the child.
                        sqlAdapter.InsertCommand.CommandText = strSQL;
                        sqlAdapter.InsertCommand.ExecuteNonQuery();

                        // For library folders, the UpdateFolderPath procedure then runs on the
                        // same connection. It receives only the entity and a FolderType, not the
                        // folder id.
                        if (bLibrary && bIsFolder)
                        {
                            // recompute the folder path for this child folder
                            strSQL = "UpdateFolderPath";
                            SqlCommand sqlUpdFolderPathCommand = new SqlCommand(strSQL, connection);

                            sqlUpdFolderPathCommand.Parameters.Add("@entity", SqlDbType.Int);
                            sqlUpdFolderPathCommand.Parameters["@entity"].Value = iEntity;
                            sqlUpdFolderPathCommand.Parameters.Add("@FolderType", SqlDbType.Int);
                            sqlUpdFolderPathCommand.Parameters["@FolderType"].Value = 0;
                            sqlUpdFolderPathCommand.CommandType = CommandType.StoredProcedure;
                            sqlAdapter.SelectCommand = sqlUpdFolderPathCommand;
                            sqlAdapter.SelectCommand.ExecuteNonQuery();
                        }
                    }
                    catch (SqlException ex)
                    {
                        // Errors are logged with whichever SQL was running at the time, because
                        // strSQL is reassigned before each step.
                        string strErrorDescription = ex.Message;
                        LogEvent(iEntity, iRequestingUser, strSQL, strErrorDescription, "DeleteReportFolderRelationship", connection);
                    }
                    catch (ArgumentException ex)
                    {
                        string strErrorDescription = ex.Message;
                        LogEvent(iEntity, iRequestingUser, strSQL, strErrorDescription, "DeleteReportFolderRelationship", connection);
                    }
                    catch (Exception ex)
                    {
                        string strErrorDescription = ex.Message;
                        LogEvent(iEntity, iRequestingUser, strSQL, strErrorDescription, "DeleteReportFolderRelationship", connection);
                    }
                    finally
                    {
                        // The inner finally closes the connection and the outer one closes it
                        // again, so the caller gets it back closed.
                        connection.Close();
                    }
                }
            }
            catch (SqlException ex)
            {
                // The outer handlers catch failures that happen while the first command is being
                // built, before the inner try is reached.
                string strErrorDescription = ex.Message;
                LogEvent(iEntity, iRequestingUser, strSQL, strErrorDescription, "DeleteReportFolderRelationship", connection);
            }
            catch (ArgumentException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(iEntity, iRequestingUser, strSQL, strErrorDescription, "DeleteReportFolderRelationship", connection);
            }
            catch (Exception ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(iEntity, iRequestingUser, strSQL, strErrorDescription, "DeleteReportFolderRelationship", connection);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Deletes folder iFolder from the master table, then detaches it from the hierarchy
        /// through DeleteFolderRelationship, which moves its children to its parent. Returns the
        /// number of master rows deleted, which is 0 when the entity has no such folder, or -1 when
        /// the delete throws.
        /// </summary>
        public static int DeleteFolder(DataSet dSessionSet, int iFolder, bool bLibrary, SqlConnection connection)
        {
            //
            // Delete a folder
            //
            KeepAlive(dSessionSet, connection);

            int iRetVal = -1;
            int iCount = 0;
            string strSQL = "";
            decimal rundate;
            int entity_id, user_id;

            if (!ParseSessionSet(dSessionSet, out rundate, out entity_id, out user_id))
            {
                rundate = 0;
                entity_id = 0;
                user_id = -1;
            }

            string folderMasterTbl = "report_folder_master";

            if (bLibrary)
            {
                folderMasterTbl = "reportlib_folder_master";
            }

            try
            {
                // fid identifies the folder in the master table. The entity filter keeps the
                // delete inside the session's entity.
                strSQL = "delete " + folderMasterTbl + " where fid=@child and entity_id=@entity";

                SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                SqlCommand sqlCommand = new SqlCommand(strSQL, connection);

                sqlCommand.Parameters.Add("@child", SqlDbType.Int);
                sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
                sqlCommand.Parameters["@entity"].Value = entity_id;

                sqlCommand.Parameters["@child"].Value = iFolder;
                try
                {
                    sqlAdapter.DeleteCommand = sqlCommand;
                    sqlAdapter.DeleteCommand.Connection = connection;
                    sqlAdapter.DeleteCommand.Connection.Open();

                    iCount += sqlAdapter.DeleteCommand.ExecuteNonQuery();

                    // Now we can remove relationships
                    DeleteFolderRelationship(entity_id, user_id, iFolder, true, bLibrary, connection);
                    // No transaction spans the two steps. DeleteFolderRelationship logs its own
                    // failures, so the count of deleted master rows is returned even if the link
                    // rows were left unchanged.
                    iRetVal = iCount;
                }
                catch (SqlException ex)
                {
                    // Failures here are logged against the session under the name
                    // DeleteReportFolder.
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "DeleteReportFolder", connection);
                }
                catch (ArgumentException ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "DeleteReportFolder", connection);
                }
                catch (Exception ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "DeleteReportFolder", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (SqlException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "DeleteReportFolder", connection);
            }
            catch (ArgumentException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "DeleteReportFolder", connection);
            }
            catch (Exception ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "DeleteReportFolder", connection);
            }
            finally
            {
                connection.Close();
            }

            return iRetVal;
        }

        /// <summary>
        /// Returns the id of a child folder named strFolderName directly under iParentFolder, or -1
        /// when there is none or when the lookup throws.
        /// </summary>
        public static int FindFolder(DataSet dSessionSet, int iParentFolder, string strFolderName, bool bLibrary, SqlConnection connection)
        {
            //
            // Find a folder
            //
            KeepAlive(dSessionSet, connection);

            int iRetVal = -1;
            int iCount = 0;
            string strSQL = "";
            decimal rundate;
            int entity_id, user_id;

            if (!ParseSessionSet(dSessionSet, out rundate, out entity_id, out user_id))
            {
                rundate = 0;
                entity_id = 0;
                user_id = -1;
            }

            string folderMasterTbl = "report_folder_master";
            string folderTbl = "reportfolders";

            if (bLibrary)
            {
                folderMasterTbl = "reportlib_folder_master";
                folderTbl = "reportlibfolders";
            }

            try
            {
                // The master table supplies the name and the link table supplies the placement.
                // Only rows flagged child_is_folder=1 count, so a non-folder child with the same
                // parent and id is not matched.
                strSQL = "select @folder_id=fid from " + folderMasterTbl + " m inner join " + folderTbl + " r on m.entity_id=r.entity_id and m.fid=r.child where m.entity_id=@entity and child_is_folder=1 and parent=@parent and name=@name";
                SqlDataAdapter sqlAdapter = new SqlDataAdapter();

                SqlCommand sqlCommand = new SqlCommand(strSQL, connection);

                // The name is sent as nvarchar of size 80, the same size InsertFolder uses when it
                // stores names.
                sqlCommand.Parameters.Add("@name", SqlDbType.NVarChar, 80);
                sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
                sqlCommand.Parameters.Add("@parent", SqlDbType.Int);
                sqlCommand.Parameters.Add("@folder_id", SqlDbType.Int);
                sqlCommand.Parameters["@folder_id"].Direction = ParameterDirection.Output;

                sqlCommand.Parameters["@parent"].Value = iParentFolder;
                sqlCommand.Parameters["@name"].Value = strFolderName;
                sqlCommand.Parameters["@entity"].Value = entity_id;


                try
                {
                    sqlAdapter.SelectCommand = sqlCommand;
                    sqlAdapter.SelectCommand.Connection = connection;
                    sqlAdapter.SelectCommand.Connection.Open();

                    // ExecuteNonQuery is enough here because the result comes back only through
                    // the @folder_id output parameter.
                    iCount += sqlAdapter.SelectCommand.ExecuteNonQuery();

                    // DBNull means no row matched, which gives -1.
                    if (sqlCommand.Parameters["@folder_id"].Value == System.DBNull.Value)
                    {
                        iRetVal = -1;
                    }
                    else
                    {
                        iRetVal = (int)sqlCommand.Parameters["@folder_id"].Value;
                    }

                }
                catch (SqlException ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "FindReportFolder", connection);
                }
                catch (ArgumentException ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "FindReportFolder", connection);
                }
                catch (Exception ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "FindReportFolder", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (SqlException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "FindReportFolder", connection);
            }
            catch (ArgumentException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "FindReportFolder", connection);
            }
            catch (Exception ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "FindReportFolder", connection);
            }
            finally
            {
                connection.Close();
            }

            return iRetVal;
        }
               
        /// <summary>
        /// Creates a folder row for the session entity, reads its new id and links it below
        /// iParentFolder through InsertFolderRelationship. Returns the new folder id, or -1 when
        /// the insert fails.
        /// </summary>
        public static int InsertFolder(DataSet dSessionSet, int iParentFolder, string strNewFolderName, bool bLibrary, SqlConnection connection)
        {
            //
            // Insert a folder
            //
            KeepAlive(dSessionSet, connection);

            decimal rundate;
            int entity_id, user_id;

            if (!ParseSessionSet(dSessionSet, out rundate, out entity_id, out user_id))
            {
                rundate = 0;
                entity_id = 0;
                user_id = -1;
            }

            int iRetVal = -1;
            int iCount = 0;
            string folderMasterTbl = "report_folder_master";

            if (bLibrary)
            {
                folderMasterTbl = "reportlib_folder_master";
            }

            string strSQL = "";
            try
            {
                // The insert and the select run in one batch, so SCOPE_IDENTITY returns the
                // identity value from this insert's scope, not one created by a trigger or by
                // another session.
                strSQL = "insert into " + folderMasterTbl + "(entity_id,name) values(@entity,@name) select @folder_id=SCOPE_IDENTITY()";
                SqlDataAdapter sqlAdapter = new SqlDataAdapter();

                SqlCommand sqlCommand = new SqlCommand(strSQL, connection);

                sqlCommand.Parameters.Add("@name", SqlDbType.NVarChar, 80);
                sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
                sqlCommand.Parameters.Add("@folder_id", SqlDbType.Int);
                sqlCommand.Parameters["@folder_id"].Direction = ParameterDirection.Output;

                sqlCommand.Parameters["@name"].Value = strNewFolderName;
                sqlCommand.Parameters["@entity"].Value = entity_id;

                try
                {
                    sqlAdapter.InsertCommand = sqlCommand;
                    sqlAdapter.InsertCommand.Connection = connection;
                    sqlAdapter.InsertCommand.Connection.Open();
                    iCount += sqlAdapter.InsertCommand.ExecuteNonQuery();
                    // The id is stored before the relationship call, so if that call throws, the
                    // exception is logged and the new id is still returned.
                    iRetVal = (int)sqlCommand.Parameters["@folder_id"].Value;


                    // The new id is passed as a folder child (true) of iParentFolder, and bLibrary
                    // is forwarded unchanged.
                    InsertFolderRelationship(entity_id, user_id, iRetVal, iParentFolder, true, bLibrary, connection);

                }
                catch (SqlException ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "InsertReportFolder", connection);
                }
                catch (ArgumentException ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "InsertReportFolder", connection);
                }
                catch (Exception ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "InsertReportFolder", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (SqlException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "InsertReportFolder", connection);
            }
            catch (ArgumentException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "InsertReportFolder", connection);
            }
            catch (Exception ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "InsertReportFolder", connection);
            }
            finally
            {
                connection.Close();
            }

            return iRetVal;
        }
               
        /// <summary>
        /// Moves an item to a new parent. Every existing link row for iNewChildFolder with the
        /// given child_is_folder flag is deleted, then one relationship to iNewParentFolder is
        /// inserted. Returns the number of old link rows removed, which is 0 for an item that had
        /// no parent yet, or -1 after a logged error.
        /// </summary>
        public static int UpdateFolder(DataSet dSessionSet, int iNewChildFolder, int iNewParentFolder, int isChildFolder, bool bLibrary, SqlConnection connection)
        {
            //
            // For a valid iNewChildFolder, insert a parent / child relationship with the iNewParentFolder.  All original entries of iNewChildFolder will be removed
            KeepAlive(dSessionSet, connection);

            decimal rundate;
            int entity_id, user_id;

            if (!ParseSessionSet(dSessionSet, out rundate, out entity_id, out user_id))
            {
                rundate = 0;
                entity_id = 0;
                user_id = -1;
            }

            int iRetVal = -1;
            int iCount = 0;
            // Only the link table is touched; the moved item's master row and name stay as they
            // are.
            string folderTbl = "reportfolders";
            
            if(bLibrary)
            {
                folderTbl = "reportlibfolders";
            }

            string strSQL = "";
            try
            {
                // The child_is_folder filter keeps folder ids and non-folder ids apart in the
                // shared child column. Moving non-folder item 42 therefore does not remove the
                // links of folder 42.
                strSQL = "delete " + folderTbl + " where child=@child and child_is_folder=@isFolder and entity_id=@entity";
                SqlDataAdapter sqlAdapter = new SqlDataAdapter();

                SqlCommand sqlCommand = new SqlCommand(strSQL, connection);
                sqlCommand.Parameters.Add("@child", SqlDbType.Int);
                sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
                sqlCommand.Parameters.Add("@isFolder", SqlDbType.Int);

                sqlCommand.Parameters["@entity"].Value = entity_id;
                sqlCommand.Parameters["@child"].Value = iNewChildFolder;
                sqlCommand.Parameters["@isFolder"].Value = isChildFolder;

                try
                {
                    sqlAdapter.DeleteCommand = sqlCommand;
                    sqlAdapter.DeleteCommand.Connection = connection;
                    sqlAdapter.DeleteCommand.Connection.Open();

                    iCount += sqlAdapter.DeleteCommand.ExecuteNonQuery();

                    bool bFolder;

                    // Any non-zero isChildFolder is treated as a folder; only 0 passes false.
                    if (isChildFolder == 0)
                    {
                        bFolder = false;
                    }
                    else
                    {
                        bFolder = true;
                    }

                    // For example, moving item 42 with isChildFolder 0 to folder 7 deletes its old
                    // rows where child=42 and child_is_folder=0, then inserts the relationship
                    // that puts 42 under 7.
                    InsertFolderRelationship(entity_id, user_id, iNewChildFolder, iNewParentFolder, bFolder, bLibrary, connection);
                    // iRetVal is set only after the insert returns, so a logged failure in either
                    // step leaves the result at -1.
                    iRetVal = iCount;
                }
                catch (SqlException ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "UpdateReportFolder", connection);
                }
                catch (ArgumentException ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "UpdateReportFolder", connection);
                }
                catch (Exception ex)
                {
                    string strErrorDescription = ex.Message;
                    LogEvent(dSessionSet, strSQL, strErrorDescription, "UpdateReportFolder", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (SqlException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "UpdateReportFolder", connection);
            }
            catch (ArgumentException ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "UpdateReportFolder", connection);
            }
            catch (Exception ex)
            {
                string strErrorDescription = ex.Message;
                LogEvent(dSessionSet, strSQL, strErrorDescription, "UpdateReportFolder", connection);
            }
            finally
            {
                connection.Close();
            }

            return iRetVal;
        }
    }
}
