/*
 * Writes client-side changes for one numbered segment master table back to SQL Server, and reads
 * that table's rows out again. Insert, update and delete each walk the rows of a DataSet whose
 * first table must carry the segment table's name, and each picks rows by their status column. For
 * every chosen row they run a parameterised command on the passed connection, opening and closing
 * it per row, and log the activity. A failing row is logged and the loop moves on. When at least
 * one row changed, each writer then runs p_base.FlattenTree for the segment and
 * p_base.FlatAssignments for the entity. GetSegmentIDs fills a table of the same name through
 * p_base.GetSegmentIDs, so the set it returns has the shape the writers expect back.
 */
using System;
using System.Web.Services;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
    public sealed partial class SegmentMasterDataAdapter : GarvizaDataAdapter
    {
        # region Public methods

        /********************************************************************
         * SegmentMasterDataAdapter.InsertSegments (Static method)
         * Creates one or more new records in segment table.
         * Original label is automatically set = label
         * Parameters - dSessionSet | DataSet | session parameters
         *              iSegmentSet | int | segment value
         *              insertSet | DataSet | changes from client
         *              bUseCompany | bool | true if seg value is company
         *              connection | SqlConnection | database connection
         * Return value - count of rows inserted | int
         ********************************************************************/
        public static int InsertSegments( DataSet dSessionSet, int iSegmentSet, DataSet insertSet, bool bUseCompany, SqlConnection connection)
        {
            // The table name is the master prefix plus the segment number padded to two digits:
            // segment 3 gives prefix + "03" and segment 12 gives prefix + "12". Every method here
            // rebuilds the name the same way, and the incoming DataSet's tables are matched
            // against it.
            string strSegTable = SegmentMasterTableName;

            if (iSegmentSet < 10)
            {
                strSegTable = strSegTable + "0";
            }
            strSegTable = strSegTable + iSegmentSet.ToString();

            // Only the first table of the set is checked. If it names another segment, the call
            // does nothing and reports 0 rows, so a set built for segment 4 cannot be written into
            // segment 5.
            if (insertSet.Tables[0].TableName != strSegTable)
            {
                return 0;
            }

            if (insertSet.Tables[strSegTable].Rows.Count == 0)
            {
                return 0;
            }

            // KeepAlive runs before the session is parsed. If parsing fails, the method still goes
            // on with entity 0 and user -1, so rows are then written under entity 0 rather than
            // rejected.
            KeepAlive(dSessionSet, connection);
            decimal decSession;
            int iEntityID;
            int iUserID;
            if (!ParseSessionSet(dSessionSet, out decSession, out iEntityID, out iUserID))
            {
                decSession = 0;
                iEntityID = 0;
                iUserID = -1;
            }
            // iCreated sums the row counts returned by each insert, so it counts only inserts that
            // reached ExecuteNonQuery. It also gates the tree rebuild after the loop.
            int iCreated = 0;
            SqlDataAdapter sqldaInsert = new SqlDataAdapter();
            // The batch inserts and then selects SCOPE_IDENTITY into the output parameter
            // @NewSegmentID. That gives the identity created by this insert in this scope, not one
            // created by a trigger. Only the table name is concatenated; all values travel as
            // parameters.
            string sqlstrInsert = "insert into " + strSegTable + "(entity_id,code,label,alt_label,item_type,attribute0,attribute1,attribute2,attribute3,attribute4,attribute5,attribute6,attribute7,attribute8,attribute9,inactive,is_summary,acct_bal_type)";
            sqlstrInsert = sqlstrInsert + " values (@entity_id,@code,@label,@alt_label,@item_type,@attribute0,@attribute1,@attribute2,@attribute3,@attribute4,@attribute5,@attribute6,@attribute7,@attribute8,@attribute9,@inactive,@is_summary,@bal_type ) select @NewSegmentID=SCOPE_IDENTITY()";
            SqlCommand sqlcomInsert = new SqlCommand(sqlstrInsert, connection);
            // Parameters are declared once and reused for every row, and each row only assigns new
            // values. The sizes, 24 for code and alt label and 80 for label, bound the strings
            // sent to the server.
            sqlcomInsert.Parameters.Add("@code", SqlDbType.NVarChar, 24);
            sqlcomInsert.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            sqlcomInsert.Parameters.Add("@alt_label", SqlDbType.NVarChar, 24);
            sqlcomInsert.Parameters.Add("@item_type", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@inactive", SqlDbType.SmallInt);
            sqlcomInsert.Parameters.Add("@is_summary", SqlDbType.SmallInt);
            sqlcomInsert.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute0", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute1", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute2", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute3", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute4", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute5", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute6", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute7", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute8", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@attribute9", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@NewSegmentID", SqlDbType.Int);
            sqlcomInsert.Parameters.Add("@bal_type", SqlDbType.SmallInt);
            // Marking @NewSegmentID as output lets the value selected by the batch be read after
            // ExecuteNonQuery.
            sqlcomInsert.Parameters["@NewSegmentID"].Direction = ParameterDirection.Output;
            // Each row gets its own try block, so a failure on one row is logged and the loop
            // moves to the next. Rows already inserted stay inserted.
            foreach (DataRow dr in insertSet.Tables[strSegTable].Rows)
            {
                try
                {
                    // Only rows flagged Created are inserted; other rows in the same table are
                    // skipped silently. A status that is not a number makes Int32.Parse throw,
                    // which lands in the general catch, so that row is logged and skipped.
                    if (Int32.Parse(dr["status"].ToString()) != (int)Persistence.Created)
                    {
                        continue;
                    }
                    // Values are read through ToString and then parsed again. A DBNull code or
                    // label therefore becomes an empty string. A DBNull inactive or item_type
                    // makes the SqlInt16 or SqlInt32 parse throw, and that row is logged and
                    // skipped.
                    sqlcomInsert.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(dr["code"].ToString());
                    sqlcomInsert.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(dr["label"].ToString());
                    sqlcomInsert.Parameters["@alt_label"].Value = new System.Data.SqlTypes.SqlString(dr["alt_label"].ToString());
                    sqlcomInsert.Parameters["@inactive"].Value = System.Data.SqlTypes.SqlInt16.Parse(dr["inactive"].ToString());
                    sqlcomInsert.Parameters["@is_summary"].Value = System.Data.SqlTypes.SqlInt16.Parse(dr[SegmentMasterIsSummary].ToString());
                    sqlcomInsert.Parameters["@item_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["item_type"].ToString());
                    // entity_id comes from the session, not from the row, so every new item
                    // belongs to the session's entity.
                    sqlcomInsert.Parameters["@entity_id"].Value = iEntityID;
                    // All ten attribute columns start at -1 for a new item; the row's own
                    // attribute values are not read.
                    sqlcomInsert.Parameters["@attribute0"].Value = -1;
                    sqlcomInsert.Parameters["@attribute1"].Value = -1;
                    sqlcomInsert.Parameters["@attribute2"].Value = -1;
                    sqlcomInsert.Parameters["@attribute3"].Value = -1;
                    sqlcomInsert.Parameters["@attribute4"].Value = -1;
                    sqlcomInsert.Parameters["@attribute5"].Value = -1;
                    sqlcomInsert.Parameters["@attribute6"].Value = -1;
                    sqlcomInsert.Parameters["@attribute7"].Value = -1;
                    sqlcomInsert.Parameters["@attribute8"].Value = -1;
                    sqlcomInsert.Parameters["@attribute9"].Value = -1;
                    // Header, sub heading and asset items get AccountOperator.None as balance
                    // type, and every other item type gets AccountOperator.Add. UpdateSegments
                    // applies the same rule, so an item's balance type is derived the same way on
                    // insert and on edit.
                    if ((int)dr["item_type"] == (int)ItemType.Header || (int)dr["item_type"] == (int)ItemType.SubHeading || (int)dr["item_type"] == (int)ItemType.Asset)
                    {
                        // no operator for these item types
                        sqlcomInsert.Parameters["@bal_type"].Value = (int)AccountOperator.None;
                    }
                    else
                    {
                        // debit for everything else
                        sqlcomInsert.Parameters["@bal_type"].Value = (int)AccountOperator.Add;
                    }
                    // The adapter only holds the command here; the insert runs through a direct
                    // ExecuteNonQuery. The connection is opened per row and closed again both
                    // below and in finally, because SqlConnection.Open throws if the connection is
                    // already open when the next row starts.
                    sqldaInsert.InsertCommand = sqlcomInsert;
                    sqldaInsert.InsertCommand.Connection = connection;
                    sqldaInsert.InsertCommand.Connection.Open();
                    iCreated = iCreated + sqldaInsert.InsertCommand.ExecuteNonQuery();

                    // The new identity is written back into the client row, together with status 0
                    // and an original label equal to the label, so the caller's DataSet reflects
                    // what was stored.
                    int iRecordID = (int)sqlcomInsert.Parameters["@NewSegmentID"].Value;
                    dr["item_id"] = iRecordID;
                    dr["status"] = 0;
                    dr[SegmentMasterOrigLabelField] = dr["label"];
                    // The row's code goes into the session's activity info field before
                    // LogActivity, which receives the session set. Each row overwrites the
                    // previous row's value.
                    dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = dr["code"].ToString();
                    string activity = "Segment ";
                    // When bUseCompany is true the logged number is shifted by one, so segment 2
                    // is logged as "Segment 3"; otherwise it is logged as "Segment 2".
                    if (bUseCompany)
                    {
                        activity = activity + (iSegmentSet+1).ToString();
                    }
                    else
                    {
                        activity = activity + iSegmentSet.ToString();
                    }
                    LogActivity(dSessionSet, activity, (int)Persistence.Created, connection, false);
                    // Detail rows are written with the new item id, so this call must follow the
                    // insert and the read of @NewSegmentID.
                    InsertSegmentDetail(dSessionSet, iSegmentSet, iRecordID, dr["code"].ToString(), dr["label"].ToString(), dr["alt_label"].ToString(), connection);
                    sqldaInsert.InsertCommand.Connection.Close();
                }

                catch (SqlException sqlex)
                {
                    // The three handlers differ only in the exception type they catch. Each logs
                    // the insert text with the message, and the row is dropped without rethrowing.
                    string strError = sqlex.Message;
                    LogEvent(dSessionSet, sqlstrInsert, strError, "InsertSegments", connection);
                }

                catch (ArgumentException argex)
                {
                    string strError = argex.Message;
                    LogEvent(dSessionSet, sqlstrInsert, strError, "InsertSegments", connection);
                }

                catch (Exception ex)
                {
                    string strError = ex.Message;
                    LogEvent(dSessionSet, sqlstrInsert, strError, "InsertSegments", connection);
                }
                finally
                {
                    // Closing in finally covers the paths where an exception left the connection
                    // open, so the next row's Open can succeed.
                    connection.Close();
                }
            }
            // recalc tree
            if (iCreated > 0)
            {
                try
                {
                    // sqlstrInsert is reused to hold the name of the procedure now running, so a
                    // failure is logged against the step that failed.
                    sqlstrInsert = "p_base.FlattenTree";
                    SqlCommand sqlcomFlattenTree = new SqlCommand(sqlstrInsert, connection);
                    sqlcomFlattenTree.Parameters.Add("@entity_id", SqlDbType.Int);
                    sqlcomFlattenTree.Parameters["@entity_id"].Value = iEntityID;
                    sqlcomFlattenTree.Parameters.Add("@scenario_id", SqlDbType.Int);
                    // FlattenTree receives All.All as scenario and the segment number as segment.
                    // It runs once per call rather than per row, and only when at least one row
                    // was inserted.
                    sqlcomFlattenTree.Parameters["@scenario_id"].Value = (int)All.All;
                    sqlcomFlattenTree.Parameters.Add("@segment_id", SqlDbType.Int);
                    sqlcomFlattenTree.Parameters["@segment_id"].Value = iSegmentSet;
                    sqlcomFlattenTree.CommandType = CommandType.StoredProcedure;
                    // A CommandTimeout of 0 makes ADO.NET wait without limit for the procedure.
                    sqlcomFlattenTree.CommandTimeout = 0;

                    sqldaInsert.SelectCommand = sqlcomFlattenTree;
                    sqldaInsert.SelectCommand.Connection = connection;
                    sqldaInsert.SelectCommand.Connection.Open();
                    // The adapter again only holds the command. ExecuteNonQuery runs the procedure
                    // directly, and its row count is ignored.
                    sqldaInsert.SelectCommand.ExecuteNonQuery();

                    // recalc vouchers
                    sqlstrInsert = "p_base.FlatAssignments";
                    SqlCommand sqlcomFlatVouchers = new SqlCommand(sqlstrInsert, connection);
                    sqlcomFlatVouchers.Parameters.Add("@entity_id", SqlDbType.Int);
                    sqlcomFlatVouchers.Parameters["@entity_id"].Value = iEntityID;
                    sqlcomFlatVouchers.CommandType = CommandType.StoredProcedure;
                    sqlcomFlatVouchers.CommandTimeout = 0;

                    sqldaInsert.SelectCommand = sqlcomFlatVouchers;
                    sqldaInsert.SelectCommand.Connection = connection;
                    // FlatAssignments runs on the connection still open from the FlattenTree step,
                    // so it must come after that Open. If FlattenTree throws, FlatAssignments does
                    // not run at all.
                    sqldaInsert.SelectCommand.ExecuteNonQuery();
                }

                catch (SqlException sqlex)
                {
                    string strError = sqlex.Message;
                    LogEvent(dSessionSet, sqlstrInsert, strError, "InsertSegments", connection);
                }

                catch (ArgumentException argex)
                {
                    string strError = argex.Message;
                    LogEvent(dSessionSet, sqlstrInsert, strError, "InsertSegments", connection);
                }

                catch (Exception ex)
                {
                    string strError = ex.Message;
                    LogEvent(dSessionSet, sqlstrInsert, strError, "InsertSegments", connection);
                }
                finally
                {
                    connection.Close();
                }
            }

            // The count covers inserted rows only. Failures inside the loop show up in the event
            // log, not in the return value.
            return iCreated;
        }


        /********************************************************************
         * SegmentMasterDataAdapter.UpdateSegments (Static method)
         * Updates one or more records in segment table.
         * Parameters - dSessionSet | DataSet | session parameters
         *              iSegmentSet | int | segment value
         *              updateSet | DataSet | changes from client
         *              iFilter | int | 
         *              iDefault | int |
         *              bUseCompany | bool | true if seg value is company
         *              connection | SqlConnection | database connection
         * Return value - count of rows updated | int
         ********************************************************************/
        public static int UpdateSegments(DataSet dSessionSet, int iSegmentSet, DataSet updateSet, int iFilter, int iDefault, bool bUseCompany, SqlConnection connection)
        {
            // The table name is built as in InsertSegments, and the first table must carry it or
            // nothing is updated.
            string strSegTable = SegmentMasterTableName;

            if (iSegmentSet < 10)
            {
                strSegTable = strSegTable + "0";
            }
            strSegTable = strSegTable + iSegmentSet.ToString();

            if (updateSet.Tables[0].TableName != strSegTable)
            {
                return 0;
            }

            if (updateSet.Tables[strSegTable].Rows.Count == 0)
            {
                return 0;
            }

            KeepAlive(dSessionSet, connection);
            decimal decSession;
            int iEntityID;
            int iUserID;
            if (!ParseSessionSet(dSessionSet, out decSession, out iEntityID, out iUserID))
            {
                decSession = 0;
                iEntityID = 0;
                iUserID = -1;
            }
            // iUpdated adds the rows changed by each master update and, later, by the header
            // default update.
            int iUpdated = 0;
            SqlDataAdapter sqldaUpdate = new SqlDataAdapter();
            SqlDataAdapter sqldaUpdateTree = new SqlDataAdapter();
            // sqlstrUpdate holds the text of whichever statement is current, tree procedure or
            // master update, so the catch blocks log the one that failed.
            string sqlstrUpdate = "";
            string sqlstrUpdateTree = "p_base.UpdateLineRowTree";
            // The update matches on both item_id and entity_id. A row id that does not exist for
            // the session's entity changes nothing and adds 0 to the count.
            string sqlstrUpdateSegment = "update " + strSegTable + " set code=@code,label=@label,alt_label=@alt_label,item_type=@item_type,inactive=@inactive,acct_bal_type=@bal_type where item_id=@item_id and entity_id=@entity_id";
            SqlCommand sqlcomUpdateSegment = new SqlCommand(sqlstrUpdateSegment, connection);
            SqlCommand sqlcomUpdateTree = new SqlCommand(sqlstrUpdateTree, connection);
            sqlcomUpdateTree.Parameters.Add("@code", SqlDbType.NVarChar, 24);
            sqlcomUpdateTree.Parameters.Add("@crudop", SqlDbType.SmallInt);
            sqlcomUpdateTree.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlcomUpdateTree.Parameters.Add("@segment_id", SqlDbType.Int);
            sqlcomUpdateTree.Parameters.Add("@item_id", SqlDbType.Int);
            sqlcomUpdateTree.Parameters.Add("@user_id", SqlDbType.Int);
            sqlcomUpdateTree.CommandType = CommandType.StoredProcedure;
            sqlcomUpdateSegment.Parameters.Add("@code", SqlDbType.NVarChar, 24);
            sqlcomUpdateSegment.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            sqlcomUpdateSegment.Parameters.Add("@alt_label", SqlDbType.NVarChar, 24);
            sqlcomUpdateSegment.Parameters.Add("@item_type", SqlDbType.Int);
            sqlcomUpdateSegment.Parameters.Add("@inactive", SqlDbType.SmallInt);
            sqlcomUpdateSegment.Parameters.Add("@item_id", SqlDbType.Int);
            sqlcomUpdateSegment.Parameters.Add("@bal_type", SqlDbType.SmallInt);
            sqlcomUpdateSegment.Parameters.Add("@entity_id", SqlDbType.Int);
            // currItem is set for each row from the item id field and passed to
            // UpdateSegmentDetail as the item.
            int currItem = -1;
            foreach (DataRow dr in updateSet.Tables[strSegTable].Rows)
            {
                try
                {
                    // Only Modified rows are processed; Created or Deleted rows in the same set
                    // are left to the other methods.
                    if (Int32.Parse(dr["status"].ToString()) != (int)Persistence.Modified)
                    {
                        continue;
                    }
                    currItem = Int32.Parse(dr[SegmentMasterIDField].ToString());
                    // update detail
                    if (iFilter >= 0)   // update filtered segments
                    {
                        // With a filter of zero or more, the detail update runs for that filter.
                        // Unless the filter equals iDefault, the row then stops here: no tree
                        // update, no master update, no activity log and nothing added to iUpdated.
                        // For example, iFilter 2 with iDefault 0 touches only detail rows.
                        UpdateSegmentDetail(dSessionSet,iSegmentSet,iFilter,iDefault,currItem,dr["code"].ToString(), dr["label"].ToString(), dr["alt_label"].ToString(),"",connection);
                        if (iFilter != iDefault)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // Without a filter, segment 0 passes the item itself as the filter and an
                        // empty original label. Other segments pass the negative filter and the
                        // row's original label field.
                        if (iSegmentSet == 0)
                        {
                            UpdateSegmentDetail(dSessionSet, iSegmentSet, currItem, iDefault, currItem, dr["code"].ToString(), dr["label"].ToString(), dr["alt_label"].ToString(), "", connection);
                        }
                        else
                        {
                            UpdateSegmentDetail(dSessionSet, iSegmentSet, iFilter, iDefault, currItem, dr["code"].ToString(), dr["label"].ToString(), dr["alt_label"].ToString(), dr[SegmentMasterOrigLabelField].ToString(), connection);
                        }
                    }
                    // update tree
                    sqlstrUpdate = sqlstrUpdateTree;
                    // The tree procedure runs before the master row is updated, with its own open
                    // and close. It receives crudop Modified and the session's user id.
                    sqlcomUpdateTree.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(dr["code"].ToString());
                    sqlcomUpdateTree.Parameters["@crudop"].Value = (int)Persistence.Modified;
                    sqlcomUpdateTree.Parameters["@segment_id"].Value = iSegmentSet;
                    sqlcomUpdateTree.Parameters["@item_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[SegmentMasterIDField].ToString());
                    sqlcomUpdateTree.Parameters["@entity_id"].Value = iEntityID;
                    sqlcomUpdateTree.Parameters["@user_id"].Value = iUserID;
                    sqldaUpdateTree.UpdateCommand = sqlcomUpdateTree;
                    sqldaUpdateTree.UpdateCommand.Connection = connection;
                    sqldaUpdateTree.UpdateCommand.Connection.Open();
                    sqldaUpdateTree.UpdateCommand.ExecuteNonQuery();
                    // Closing here lets the master update below open the same connection again.
                    sqldaUpdateTree.UpdateCommand.Connection.Close();
                    // update segment
                    sqlstrUpdate = sqlstrUpdateSegment;
                    // The master update takes code, labels, item type and inactive from the row.
                    // Attributes and is_summary are not part of this statement.
                    sqlcomUpdateSegment.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(dr["code"].ToString());
                    sqlcomUpdateSegment.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(dr["label"].ToString());
                    sqlcomUpdateSegment.Parameters["@alt_label"].Value = new System.Data.SqlTypes.SqlString(dr["alt_label"].ToString());
                    sqlcomUpdateSegment.Parameters["@inactive"].Value = System.Data.SqlTypes.SqlInt16.Parse(dr["inactive"].ToString());
                    sqlcomUpdateSegment.Parameters["@item_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["item_type"].ToString());
                    sqlcomUpdateSegment.Parameters["@item_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[SegmentMasterIDField].ToString());
                    sqlcomUpdateSegment.Parameters["@entity_id"].Value = iEntityID;
                    // The balance type follows the same rule as in InsertSegments: None for
                    // header, sub heading and asset, and Add for the rest.
                    if ((int)dr["item_type"] == (int)ItemType.Header || (int)dr["item_type"] == (int)ItemType.SubHeading || (int)dr["item_type"] == (int)ItemType.Asset)
                    {
                        // no operator for these item types
                        sqlcomUpdateSegment.Parameters["@bal_type"].Value = (int)AccountOperator.None;
                    }
                    else
                    {
                        // debit for everything else
                        sqlcomUpdateSegment.Parameters["@bal_type"].Value = (int)AccountOperator.Add;
                    }
                    sqldaUpdate.UpdateCommand = sqlcomUpdateSegment;
                    sqldaUpdate.UpdateCommand.Connection = connection;
                    sqldaUpdate.UpdateCommand.Connection.Open();
                    // Only this statement's affected count is added. The tree procedure and the
                    // detail updates are not counted.
                    iUpdated = iUpdated + sqldaUpdate.UpdateCommand.ExecuteNonQuery();
                    // Activity is logged only after the master update succeeds, with the code
                    // placed in the session first.
                    dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = dr["code"].ToString();
                    string activity = "Segment ";
                    if (bUseCompany)
                    {
                        activity = activity + (iSegmentSet + 1).ToString();
                    }
                    else
                    {
                        activity = activity + iSegmentSet.ToString();
                    }
                    LogActivity(dSessionSet, activity, (int)Persistence.Modified, connection, false);
                    sqldaUpdate.UpdateCommand.Connection.Close();
                }

                catch (SqlException sqlex)
                {
                    string strError = sqlex.Message;
                    LogEvent(dSessionSet, sqlstrUpdate, strError, "UpdateSegments", connection);
                }

                catch (ArgumentException argex)
                {
                    string strError = argex.Message;
                    LogEvent(dSessionSet, sqlstrUpdate, strError, "UpdateSegments", connection);
                }

                catch (InvalidCastException icastex)
                {
                    // InvalidCastException gets its own handler here; the direct int unboxing of
                    // item_type is one place it can come from. Like the others, this handler logs
                    // the error and the loop moves to the next row.
                    string strError = icastex.Message;
                    LogEvent(dSessionSet, sqlstrUpdate, strError, "UpdateSegments", connection);
                }

                catch (Exception ex)
                {
                    string strError = ex.Message;
                    LogEvent(dSessionSet, sqlstrUpdate, strError, "UpdateSegments", connection);
                }
                finally
                {
                    // finally closes the connection after every row, including rows that hit
                    // continue, so each iteration starts with the connection closed.
                    connection.Close();
                }
            }

            // update segment header default
            if (iUpdated > 0)
            {
                try
                {
                    // The header row in segments keeps a copy of its default item's code. After
                    // codes change, this join copies the current code from the segment table into
                    // default_code for this entity and segment. Its affected count is added to
                    // iUpdated, so two edited rows plus one header give 3.
                    sqlstrUpdate = "update segments set default_code=i.code from segments s inner join " + strSegTable + " i on s.entity_id=i.entity_id and s.default_item=i.item_id where s.entity_id=@entity_id and s.segment_id=@seg";
                    SqlCommand sqlcomUpdateDefault = new SqlCommand(sqlstrUpdate, connection);
                    sqlcomUpdateDefault.Parameters.Add("@entity_id", SqlDbType.Int);
                    sqlcomUpdateDefault.Parameters["@entity_id"].Value = iEntityID;
                    sqlcomUpdateDefault.Parameters.Add("@seg", SqlDbType.Int);
                    sqlcomUpdateDefault.Parameters["@seg"].Value = iSegmentSet;
                    SqlDataAdapter sqldaUpdateDefault = new SqlDataAdapter();
                    sqldaUpdateDefault.UpdateCommand = sqlcomUpdateDefault;
                    sqldaUpdateDefault.UpdateCommand.Connection = connection;
                    sqldaUpdateDefault.UpdateCommand.Connection.Open();
                    iUpdated = iUpdated + sqldaUpdateDefault.UpdateCommand.ExecuteNonQuery();
                    sqldaUpdateDefault.UpdateCommand.Connection.Close();

                    // recalc tree
                    sqlstrUpdate = "p_base.FlattenTree";
                    // FlattenTree and FlatAssignments follow as in InsertSegments, inside the same
                    // try. If the header update throws, neither procedure runs.
                    SqlCommand sqlcomFlattenTree = new SqlCommand(sqlstrUpdate, connection);
                    sqlcomFlattenTree.Parameters.Add("@entity_id", SqlDbType.Int);
                    sqlcomFlattenTree.Parameters["@entity_id"].Value = iEntityID;
                    sqlcomFlattenTree.Parameters.Add("@scenario_id", SqlDbType.Int);
                    sqlcomFlattenTree.Parameters["@scenario_id"].Value = (int)All.All;
                    sqlcomFlattenTree.Parameters.Add("@segment_id", SqlDbType.Int);
                    sqlcomFlattenTree.Parameters["@segment_id"].Value = iSegmentSet;
                    sqlcomFlattenTree.CommandType = CommandType.StoredProcedure;
                    sqlcomFlattenTree.CommandTimeout = 0;

                    sqldaUpdate.SelectCommand = sqlcomFlattenTree;
                    sqldaUpdate.SelectCommand.Connection = connection;
                    sqldaUpdate.SelectCommand.Connection.Open();
                    sqldaUpdate.SelectCommand.ExecuteNonQuery();

                    // recalc vouchers
                    sqlstrUpdate = "p_base.FlatAssignments";
                    SqlCommand sqlcomFlatVouchers = new SqlCommand(sqlstrUpdate, connection);
                    sqlcomFlatVouchers.Parameters.Add("@entity_id", SqlDbType.Int);
                    sqlcomFlatVouchers.Parameters["@entity_id"].Value = iEntityID;
                    sqlcomFlatVouchers.CommandType = CommandType.StoredProcedure;
                    sqlcomFlatVouchers.CommandTimeout = 0;

                    sqldaUpdate.SelectCommand = sqlcomFlatVouchers;
                    sqldaUpdate.SelectCommand.Connection = connection;
                    // This runs on the connection opened for FlattenTree just above.
                    sqldaUpdate.SelectCommand.ExecuteNonQuery();
                }

                catch (SqlException sqlex)
                {
                    string strError = sqlex.Message;
                    LogEvent(dSessionSet, sqlstrUpdate, strError, "UpdateSegments", connection);
                }

                catch (ArgumentException argex)
                {
                    string strError = argex.Message;
                    LogEvent(dSessionSet, sqlstrUpdate, strError, "UpdateSegments", connection);
                }

                catch (Exception ex)
                {
                    string strError = ex.Message;
                    LogEvent(dSessionSet, sqlstrUpdate, strError, "UpdateSegments", connection);
                }
                finally
                {
                    connection.Close();
                }

                
            }

            // The total mixes master rows and header rows. A filter that skips the master update
            // can return 0 even though detail rows changed.
            return iUpdated;
        }

        /********************************************************************
         * SegmentMasterDataAdapter.DeleteSegments (Static method)
         * Deletes one or more records in segment table.
         * Parameters - dSessionSet | DataSet | session parameters
         *              iSegmentSet | int | segment value
         *              deleteSet | DataSet | changes from client
         *              bUseCompany | bool | true if seg value is company
         *              connection | SqlConnection | database connection
         * Return value - count of rows deleted | int
         ********************************************************************/
        public static int DeleteSegments(DataSet dSessionSet, int iSegmentSet, DataSet deleteSet, bool bUseCompany, SqlConnection connection)
        {
            string strSegTable = SegmentMasterTableName;

            if (iSegmentSet < 10)
            {
                strSegTable = strSegTable + "0";
            }
            strSegTable = strSegTable + iSegmentSet.ToString();

            if (deleteSet.Tables[0].TableName != strSegTable)
            {
                return 0;
            }

            if (deleteSet.Tables[strSegTable].Rows.Count == 0)
            {
                return 0;
            }

            KeepAlive(dSessionSet, connection);
            decimal decSession;
            int iEntityID;
            int iUserID;
            if (!ParseSessionSet(dSessionSet, out decSession, out iEntityID, out iUserID))
            {
                decSession = 0;
                iEntityID = 0;
                iUserID = -1;
            }
            // iSuccess turns to -1 once any DeleteItem call returns -1, and the return value
            // multiplies it in. A negative result therefore means at least one delete came back
            // without an affected row count.
            int iDeleted = 0;
            int iSuccess = 1;
            SqlDataAdapter sqldaUpdate = new SqlDataAdapter();
            // DeleteItem is called without a schema prefix, unlike the p_base procedures. Its
            // @item_type parameter receives the segment number, not the row's item_type.
            string sqlstr = "DeleteItem";
            SqlCommand sqlcom = new SqlCommand(sqlstr, connection);
            sqlcom.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlcom.Parameters["@entity_id"].Value = iEntityID;
            sqlcom.Parameters.Add("@item_type", SqlDbType.Int);
            sqlcom.Parameters["@item_type"].Value = iSegmentSet;
            sqlcom.Parameters.Add("@item_id", SqlDbType.Int);
            // Entity and session are set once for the whole call; only @item_id changes per row.
            sqlcom.Parameters.Add("@session_id", SqlDbType.Decimal);
            sqlcom.Parameters["@session_id"].Value = decSession;
            sqlcom.CommandType = CommandType.StoredProcedure;

            foreach (DataRow dr in deleteSet.Tables[strSegTable].Rows)
            {
                try
                {
                    // Only rows flagged Deleted are sent to the procedure.
                    if (Int32.Parse(dr["status"].ToString()) != (int)Persistence.Deleted)
                    {
                        continue;
                    }
                    sqlcom.Parameters["@item_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[SegmentMasterIDField].ToString());
                    // The connection is opened directly here, closed below and closed again in
                    // finally.
                    connection.Open();
                    // ExecuteNonQuery returns -1 when no affected row count comes back. Such a row
                    // is not added to iDeleted but flips iSuccess.
                    if (sqlcom.ExecuteNonQuery() == -1)
                        iSuccess = -1;
                    else
                        iDeleted++;
                    dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = dr["code"].ToString();
                    string activity = "Segment ";
                    if (bUseCompany)
                    {
                        activity = activity + (iSegmentSet + 1).ToString();
                    }
                    else
                    {
                        activity = activity + iSegmentSet.ToString();
                    }
                    // Activity is logged even when the delete returned -1.
                    LogActivity(dSessionSet, activity, (int)Persistence.Deleted, connection, false);
                    sqlcom.Connection.Close();
                }

                catch (SqlException sqlex)
                {
                    string strError = sqlex.Message;
                    LogEvent(dSessionSet, sqlstr, strError, "DeleteSegments", connection);
                }

                catch (ArgumentException argex)
                {
                    string strError = argex.Message;
                    LogEvent(dSessionSet, sqlstr, strError, "DeleteSegments", connection);
                }

                catch (Exception ex)
                {
                    string strError = ex.Message;
                    LogEvent(dSessionSet, sqlstr, strError, "DeleteSegments", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            // recalc tree
            if (iDeleted > 0)
            {
                try
                {
                    // Flattening runs only when at least one delete was counted. If every call
                    // returned -1, it is skipped.
                    sqlstr = "p_base.FlattenTree";
                    SqlCommand sqlcomFlattenTree = new SqlCommand(sqlstr, connection);
                    sqlcomFlattenTree.Parameters.Add("@entity_id", SqlDbType.Int);
                    sqlcomFlattenTree.Parameters["@entity_id"].Value = iEntityID;
                    sqlcomFlattenTree.Parameters.Add("@scenario_id", SqlDbType.Int);
                    sqlcomFlattenTree.Parameters["@scenario_id"].Value = (int)All.All;
                    sqlcomFlattenTree.Parameters.Add("@segment_id", SqlDbType.Int);
                    sqlcomFlattenTree.Parameters["@segment_id"].Value = iSegmentSet;
                    sqlcomFlattenTree.CommandType = CommandType.StoredProcedure;
                    sqlcomFlattenTree.CommandTimeout = 0;

                    sqldaUpdate.SelectCommand = sqlcomFlattenTree;
                    sqldaUpdate.SelectCommand.Connection = connection;
                    sqldaUpdate.SelectCommand.Connection.Open();
                    sqldaUpdate.SelectCommand.ExecuteNonQuery();

                    // recalc vouchers
                    sqlstr = "p_base.FlatAssignments";
                    SqlCommand sqlcomFlatVouchers = new SqlCommand(sqlstr, connection);
                    sqlcomFlatVouchers.Parameters.Add("@entity_id", SqlDbType.Int);
                    sqlcomFlatVouchers.Parameters["@entity_id"].Value = iEntityID;
                    sqlcomFlatVouchers.CommandType = CommandType.StoredProcedure;
                    sqlcomFlatVouchers.CommandTimeout = 0;

                    sqldaUpdate.SelectCommand = sqlcomFlatVouchers;
                    sqldaUpdate.SelectCommand.Connection = connection;
                    sqldaUpdate.SelectCommand.ExecuteNonQuery();
                }

                catch (SqlException sqlex)
                {
                    string strError = sqlex.Message;
                    LogEvent(dSessionSet, sqlstr, strError, "DeleteSegments", connection);
                }

                catch (ArgumentException argex)
                {
                    string strError = argex.Message;
                    LogEvent(dSessionSet, sqlstr, strError, "DeleteSegments", connection);
                }

                catch (Exception ex)
                {
                    string strError = ex.Message;
                    LogEvent(dSessionSet, sqlstr, strError, "DeleteSegments", connection);
                }
                finally
                {
                    connection.Close();
                }
            }

            // For example, four Deleted rows with three counted and one returning -1 give 3 * -1 =
            // -3. Four counted give 4, and no Deleted rows give 0.
            return (iDeleted * iSuccess);
        }

        /// <summary>
        /// Reads one segment's items through p_base.GetSegmentIDs into a new DataSet whose single
        /// table is named like the segment table. Each boolean flag becomes Binary.True or
        /// Binary.False. bPublished picks the source, and iReport, iScenario, strSeg and iCompany
        /// pass through unchanged. A negative segment or an inactive segment returns an empty
        /// DataSet. An exception returns the set as far as Fill got.
        /// </summary>
        public static DataSet GetSegmentIDs(DataSet dSessionSet, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges, int iScenario, string strSeg, bool bActiveOnly, bool bSystem, int iReport, bool bPublished, int iCompany, SqlConnection connection)
        {
            DataSet SegmentDS = new DataSet();
            if (iSegmentSet < 0)
            {
                return SegmentDS;
            }
            // An inactive segment yields an empty DataSet rather than an error, before the session
            // is touched.
            if (!IsSegmentActive(dSessionSet, iSegmentSet, connection))
            {
                return SegmentDS;
            }
            KeepAlive(dSessionSet, connection);
            decimal decSession;
            int iEntityID;
            int iUserID;
            if (!ParseSessionSet(dSessionSet, out decSession, out iEntityID, out iUserID))
            {
                decSession = 0;
                iEntityID = 0;
                iUserID = -1;
            }
            // sqlstr names the procedure and is also the text logged on failure.
            string sqlstr = "p_base.GetSegmentIDs";
            try
            {
                SqlCommand sqlcom = new SqlCommand(sqlstr, connection);
                sqlcom.Parameters.Add("@pubreport_id", SqlDbType.Int);
                sqlcom.Parameters["@pubreport_id"].Value = iReport;
                sqlcom.Parameters.Add("@entity_id", SqlDbType.Int);
                sqlcom.Parameters["@entity_id"].Value = iEntityID;
                sqlcom.Parameters.Add("@user_id", SqlDbType.Int);
                sqlcom.Parameters["@user_id"].Value = iUserID;
                sqlcom.Parameters.Add("@scenario_id", SqlDbType.Int);
                sqlcom.Parameters["@scenario_id"].Value = iScenario;
                sqlcom.Parameters.Add("@isNatural", SqlDbType.SmallInt);
                if (bNatural)
                    sqlcom.Parameters["@isNatural"].Value = (int)Binary.True;
                else
                    sqlcom.Parameters["@isNatural"].Value = (int)Binary.False;
                sqlcom.Parameters.Add("@showSummary", SqlDbType.SmallInt);
                if (bShowSummary)
                    sqlcom.Parameters["@showSummary"].Value = (int)Binary.True;
                else
                    sqlcom.Parameters["@showSummary"].Value = (int)Binary.False;
                sqlcom.Parameters.Add("@segmentID", SqlDbType.Int);
                sqlcom.Parameters["@segmentID"].Value = iSegmentSet;
                sqlcom.Parameters.Add("@includeRanges", SqlDbType.SmallInt);
                if (bShowRanges)
                    sqlcom.Parameters["@includeRanges"].Value = (int)Binary.True;
                else
                    sqlcom.Parameters["@includeRanges"].Value = (int)Binary.False;
                sqlcom.Parameters.Add("@showSystem", SqlDbType.SmallInt);
                if (bSystem)
                    sqlcom.Parameters["@showSystem"].Value = (int)Binary.True;
                else
                    sqlcom.Parameters["@showSystem"].Value = (int)Binary.False;
                sqlcom.Parameters.Add("@ActiveOnly", SqlDbType.SmallInt);
                if (bActiveOnly)
                    sqlcom.Parameters["@ActiveOnly"].Value = (int)Binary.True;
                else
                    sqlcom.Parameters["@ActiveOnly"].Value = (int)Binary.False;
                sqlcom.Parameters.Add("@strSegCode", SqlDbType.NVarChar, 24);
                sqlcom.Parameters["@strSegCode"].Value = strSeg;
                sqlcom.Parameters.Add("@source", SqlDbType.Int);
                // bPublished selects the V7Balances source; otherwise the Balances source is used.
                if(bPublished)
                    sqlcom.Parameters["@source"].Value = (int)PostingSource.V7Balances;
                else
                    sqlcom.Parameters["@source"].Value = (int)PostingSource.Balances;
                sqlcom.Parameters.Add("@company", SqlDbType.Int);
                sqlcom.Parameters["@company"].Value = iCompany;
                sqlcom.CommandType = CommandType.StoredProcedure;
                // A timeout of 0 lets the procedure run without an ADO.NET time limit.
                sqlcom.CommandTimeout = 0;   // wait as long as it takes

                // The adapter is built from the procedure name and connection, then its
                // SelectCommand is replaced with the fully parameterised command.
                SqlDataAdapter da = new SqlDataAdapter(sqlstr, connection);
                da.SelectCommand = sqlcom;
                // add the schema to the table.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                // The table gets the same name that InsertSegments, UpdateSegments and
                // DeleteSegments check in Tables[0]. The returned set can therefore be edited and
                // passed back to them.
                string strSegTable = SegmentMasterTableName;
                if (iSegmentSet < 10)
                {
                    strSegTable = strSegTable + "0";
                }
                strSegTable = strSegTable + iSegmentSet.ToString();
                // Fill opens and closes a closed connection on its own; the finally block still
                // closes it in case it was open beforehand.
                da.Fill(SegmentDS, strSegTable);
            }

            catch (SqlException sqlex)
            {
                string strError = sqlex.Message;
                LogEvent(dSessionSet, sqlstr, strError, "GetSegmentIDs", connection);
            }

            catch (ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, sqlstr, strError, "GetSegmentIDs", connection);
            }

            catch (Exception ex)
            {
                string strError = ex.Message;
                LogEvent(dSessionSet, sqlstr, strError, "GetSegmentIDs", connection);
            }
            finally
            {
                connection.Close();
            }
            // After an exception the DataSet is returned as it stands, so callers see no table or
            // a partly filled one rather than an error.
            return SegmentDS;
        }
        # endregion
    }
    
}
