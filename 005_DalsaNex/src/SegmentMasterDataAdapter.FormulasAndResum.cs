/*
 * Keeps the formula, range and wildcard links of a segment's account tree in SQL Server and
 * rebuilds the flattened totals. UpdateLineRangeFormula finds or creates a formula row in
 * raw_tree_summary and passes its id to ParseLineFormula. ParseLineFormula replaces that row's
 * children in the segment's raw_trees table, resolving each line's code with FindSegmentItem or,
 * for ranges and wildcards, with UpdateWildcardSummary. LookupConvertedAcctSet reads a code back
 * by its conversion comment, and Resum runs the flattening stored procedures. Each method takes
 * the entity from the session set and opens the shared connection when it is closed; most paths
 * close it in finally, and most failures are logged through LogEvent rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;
using DorraTra;
using NorneNia;

namespace DalsaNex
{
    public sealed partial class SegmentMasterDataAdapter : GarvizaDataAdapter
    {
        #region Private / Protected Methods

        /// <summary>
        /// Looks up an item id by code in segment iSegment for the session's entity. It searches
        /// both the segment master table and the parent_id of raw_tree_summary rows that carry that
        /// code. Returns -1 for an empty code, a segment outside 0 to 9, no match, or a logged
        /// error.
        /// </summary>
        private static int FindSegmentItem(DataSet dSessionSet, int iSegment, string strItem, int iScenario, SqlConnection connection)
        {
            if (strItem == "") return -1;
            // Only segments 0 to 9 are searched; segment 10 and above return -1 without running a
            // query.
            if ((iSegment < 0) || (iSegment > 9)) return -1;
            int iResult = -1;

            string strTreeExt = "";
            // Pads single-digit segments to two digits, so segment 3 gives the table suffix 03.
            if (iSegment < 10) strTreeExt = "0";
            string strTable = SegmentMasterTableName + strTreeExt + iSegment.ToString();

            KeepAlive(dSessionSet, connection);
            decimal dYear;
            int iEntity;
            int iTree;
            // When the session set can't be parsed, entity 0 is used and the lookup still runs
            // rather than failing.
            if (!ParseSessionSet(dSessionSet, out dYear, out iEntity, out iTree))
            {
                dYear = 0;
                iEntity = 0;
                iTree = -1;
            }

            // The union searches the master table and the summary rows in one statement. With
            // several matches the variable keeps whichever row SQL Server assigns last; with no
            // match it stays NULL.
            string sql = "select @item_id=item_id from (";
            sql = sql + "select distinct item_id from " + strTable + " s where entity_id=@entity_id and code=@code";
            sql = sql + " union all select distinct parent_id item_id from raw_tree_summary s where s.entity_id=@entity_id and segment_id=@segment ";
            sql = sql + " and code=@code) x ";

            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            SqlCommand insertCommand = new SqlCommand(sql, connection);
            insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            insertCommand.Parameters["@entity_id"].Value = iEntity;

            // The code parameter has a size of 24, so a longer code is cut to 24 characters before
            // it is sent.
            insertCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
            insertCommand.Parameters["@code"].Value = strItem;
            insertCommand.Parameters.Add("@segment", SqlDbType.Int);
            insertCommand.Parameters["@segment"].Value = iSegment;
            insertCommand.Parameters.Add("@item_id", SqlDbType.Int);
            insertCommand.Parameters["@item_id"].Direction = System.Data.ParameterDirection.Output;
            try
            {
                insertCommand.CommandText = sql;
                dataAdapter.SelectCommand = insertCommand;
                dataAdapter.SelectCommand.Connection = connection;
                if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                    dataAdapter.SelectCommand.Connection.Open();
                // ExecuteNonQuery is enough because the answer comes back only through the
                // @item_id output parameter.
                dataAdapter.SelectCommand.ExecuteNonQuery();
                // A NULL output means no row matched, which maps to -1.
                if (insertCommand.Parameters["@item_id"].Value == DBNull.Value)
                    iResult = -1;
                else
                    iResult = (int)insertCommand.Parameters["@item_id"].Value;
            }
            catch (SqlException e)
            {
                // On any error the message is logged with the SQL text, and the method returns -1.
                string strMsg = e.Message;
                LogEvent(dSessionSet, sql, strMsg, "FindSegmentItem", connection);
            }
            catch (System.ArgumentException e)
            {
                string strMsg = e.Message;
                LogEvent(dSessionSet, sql, strMsg, "FindSegmentItem", connection);
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                LogEvent(dSessionSet, sql, strMsg, "FindSegmentItem", connection);
            }
            finally
            {
                // The connection is closed on success too, so any call that follows has to reopen
                // it through its own state check.
                connection.Close();
            }

            return iResult;
        }
        /// <summary>
        /// Rebuilds the child links of summary row iRoot in the segment's raw_trees table from the
        /// formula lines in dTable. It only runs for iTree -1 and a non-empty code. The old links
        /// for that parent under scenario -1 are deleted first, so the inserts replace them instead
        /// of adding to them.
        /// </summary>
        private static void ParseLineFormula(DataSet dSessionSet, int iTree, int iSegment, string strCode, int iRoot, DataTable dTable, SqlConnection connection)
        {
            if (strCode == "") return;
            if (iTree != (-1)) return;

            string strTreeExt = "";
            if (iSegment < 10) strTreeExt = "0";
            // Same two-digit naming as the master table: segment 2 uses raw_trees02.
            string strRawTable = "raw_trees" + strTreeExt + iSegment.ToString();
            string strSegmentTable = SegmentMasterTableName + strTreeExt + iSegment.ToString();

            KeepAlive(dSessionSet, connection);
            decimal dYear;
            int iEntity;
            int iEntityTree;
            if (!ParseSessionSet(dSessionSet, out dYear, out iEntity, out iEntityTree))
            {
                dYear = 0;
                iEntity = 0;
                iEntityTree = -1;
            }
            string strMasterKey;
            string sql = "";

            // Deleting first means rerunning a formula leaves no stale or duplicate children. The
            // delete is fixed to scenario -1, which is the only iTree this method accepts.
            sql = "delete " + strRawTable + " where entity_id=@entity_id and parent_id=@parent_id and scenario_id=-1";
            // This is a positional insert, so the eight values must follow the column order of the
            // raw_trees table; the last three are always 0.
            string sqli = "insert into " + strRawTable + " values(@entity_id,@scenario_id,@parent_id,@child_id,@multiplier,0,0,0)";

            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            SqlCommand insertCommand = new SqlCommand(sql, connection);
            insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            insertCommand.Parameters["@entity_id"].Value = iEntity;

            insertCommand.Parameters.Add("@scenario_id", SqlDbType.Int);
            insertCommand.Parameters["@scenario_id"].Value = iTree;
            insertCommand.Parameters.Add("@parent_id", SqlDbType.Int);
            insertCommand.Parameters["@parent_id"].Value = iRoot;
            try
            {
                dataAdapter.DeleteCommand = insertCommand;
                dataAdapter.DeleteCommand.Connection = connection;
                if (dataAdapter.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
                    dataAdapter.DeleteCommand.Connection.Open();
                dataAdapter.DeleteCommand.ExecuteNonQuery();

                // @child_id and @multiplier are added only after the delete, which doesn't use
                // them. The same command object is then reused for every insert.
                insertCommand.Parameters.Add("@child_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@multiplier", SqlDbType.Int);

                // From here on, sql holds the insert text, so a logged error shows the statement
                // that failed.
                sql = sqli;
                int iChild = -1;
                // Rows are processed in table order. Each row must have the LineGLLinkField and
                // LineGLLinkOperatorField columns.
                foreach (DataRow r in dTable.Rows)
                {
                    strMasterKey = r[LineGLLinkField].ToString();
                    // A code containing ' TO ', ':', '*' or '?' is treated as a range or wildcard
                    // and resolved to a summary row id. For example, '4000 TO 4999' goes to
                    // UpdateWildcardSummary, while '4000' goes to FindSegmentItem.
                    if ((strMasterKey.IndexOf(" TO ") >= 0) || (strMasterKey.IndexOf(":") >= 0)
                        || (strMasterKey.IndexOf("*") >= 0) || (strMasterKey.IndexOf("?") >= 0))
                    { // wild card, add it to a raw tree summary of code
                        // Passes iTree (always -1 here), the code as both code and label, id -1
                        // and type 0. The summary row is therefore found by code, or created with
                        // acct_bal_type 1.
                        iChild = UpdateWildcardSummary(dSessionSet, iTree, iSegment, strMasterKey, strMasterKey, -1, 0, connection);
                    }
                    else
                        iChild = FindSegmentItem(dSessionSet, iSegment, strMasterKey, iTree, connection);
                    // A line whose code can't be resolved is skipped, and no link is stored for
                    // it.
                    if (iChild != -1)
                    {
                        insertCommand.Parameters["@child_id"].Value = iChild;
                        // The operator field gives the sign: '-' stores multiplier -1, and
                        // anything else, including empty, stores 1.
                        int iMult = 1;
                        if (r[LineGLLinkOperatorField].ToString() == "-")
                            iMult = -1;
                        insertCommand.Parameters["@multiplier"].Value = iMult;

                        insertCommand.CommandText = sql;
                        dataAdapter.InsertCommand = insertCommand;
                        dataAdapter.InsertCommand.Connection = connection;
                        // The lookups above may have closed the connection, so it is checked and
                        // reopened before each insert.
                        if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                            dataAdapter.InsertCommand.Connection.Open();
                        dataAdapter.InsertCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException e)
            {
                // Any error ends the loop. Links inserted before it stay in place, and the message
                // is logged with the statement held in sql.
                string strMsg = e.Message;
                LogEvent(dSessionSet, sql, strMsg, "ParseLineFormula", connection);
            }
            catch (System.ArgumentException e)
            {
                string strMsg = e.Message;
                LogEvent(dSessionSet, sql, strMsg, "ParseLineFormula", connection);
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                LogEvent(dSessionSet, sql, strMsg, "ParseLineFormula", connection);
            }
            finally
            {
                connection.Close();
            }
        }

        #endregion
        #region SQLXML_ReportWriter External methods

        #region GL Segment Functions

        /// <summary>
        /// LookupConvertedAcctSet is used to find the code of a line conversion that was not completed.
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="strLookup"></param>
        /// <param name="iSegment"></param>
        /// <param name="iTree"></param>
        /// <param name="iType"></param>
        /// <returns></returns>
        public static string LookupConvertedAcctSet(DataSet dSessionSet, string strLookup, int iSegment, int iTree, int iType, SqlConnection connection)
        {
            string strResult = "";
            if (strLookup == "") return strResult;
            // Segments 0 to 10 are accepted here. Segment 10 gets no padding and uses suffix 10.
            if ((iSegment < 0) || (iSegment >= 11)) return strResult;

            string strTreeExt = "";
            if (iSegment < 10) strTreeExt = "0";
            string strTable = SegmentMasterTableName + strTreeExt + iSegment.ToString();

            KeepAlive(dSessionSet, connection);
            decimal dYear;
            int iEntity;
            int iTreeEntity;
            if (!ParseSessionSet(dSessionSet, out dYear, out iEntity, out iTreeEntity))
            {
                dYear = 0;
                iEntity = 0;
                iTreeEntity = -1;
            }
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            // Builds the comment text that marks a converted row. For example, iType 4 with lookup
            // 'A' gives 'Converted from Management Reporter Row Range A'. An iType outside 0 to 5
            // leaves only 'Converted from ' without the lookup.
            string strBeg = "Converted from ";
            if (iType == 0)
                strBeg = strBeg + "FRx Account Set " + strLookup;
            else if (iType == 1)
                strBeg = strBeg + "FRx Row Range " + strLookup;
            else if (iType == 2)
                strBeg = strBeg + "FRx Row Sum " + strLookup;
            else if (iType == 3)
                strBeg = strBeg + "Management Reporter Account Set " + strLookup;
            else if (iType == 4)
                strBeg = strBeg + "Management Reporter Row Range " + strLookup;
            else if (iType == 5)
                strBeg = strBeg + "Management Reporter Row Sum " + strLookup;

            // Matches on entity, the given iTree as scenario, segment and the exact comment text.
            string strLocalSql = "select @strCode=code from raw_tree_summary where entity_id=@entity_id and scenario_id=@scenario_id and segment_id=@segment and comment=@comment";

            SqlCommand insertCommand = new SqlCommand(strLocalSql, connection);
            try
            {
                insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                insertCommand.Parameters["@entity_id"].Value = iEntity;

                insertCommand.Parameters.Add("@scenario_id", SqlDbType.Int);
                insertCommand.Parameters["@scenario_id"].Value = iTree;

                insertCommand.Parameters.Add("@strCode", SqlDbType.NVarChar, 250);
                insertCommand.Parameters["@strCode"].Direction = System.Data.ParameterDirection.Output;
                insertCommand.Parameters.Add("@segment", SqlDbType.Int);
                insertCommand.Parameters["@segment"].Value = iSegment;
                // @comment has no size set, so its size is taken from the value.
                insertCommand.Parameters.Add("@comment", SqlDbType.NVarChar);
                insertCommand.Parameters["@comment"].Value = strBeg;
                dataAdapter.SelectCommand = insertCommand;
                dataAdapter.SelectCommand.Connection = connection;
                if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                    dataAdapter.SelectCommand.Connection.Open();
                dataAdapter.SelectCommand.ExecuteNonQuery();

                // If no row matched, the output stays DBNull, and ToString turns that into an
                // empty string, the same result as a failed lookup.
                strResult = insertCommand.Parameters["@strCode"].Value.ToString();
            }
            catch (SqlException e)
            {
                string strMsg = e.Message;
                LogEvent(dSessionSet, strLocalSql, strMsg, "LookupConvertedAcctSet", connection);
            }
            catch (System.ArgumentException e)
            {
                string strMsg = e.Message;
                LogEvent(dSessionSet, strLocalSql, strMsg, "LookupConvertedAcctSet", connection);
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                LogEvent(dSessionSet, strLocalSql, strMsg, "LookupConvertedAcctSet", connection);
            }
            finally
            {
                connection.Close();
            }
            return strResult;
        }
        /// <summary>
        /// This funciton allows you tp update if it hasn't already a reference to the line account range.
        /// </summary>
        /// <param name="strCode"></param>
        /// <param name="iID"></param>
        /// <returns></returns>
        public static int UpdateLineRangeFormula(DataSet dSessionSet, int iTree, int iSegment, string strCode, DataTable dTable, int iID, int iParentSet, SqlConnection connection)
        {
            // Only scenario -1 with a non-empty code and a non-negative parent set is handled.
            // Anything else returns -1 without touching the database.
            if (strCode == "") return -1;
            if (iTree != (-1)) return -1;
            if (iParentSet < 0) return -1;

            string strTreeExt = "";
            if (iSegment < 10) strTreeExt = "0";
            string strRawTable = "raw_trees" + strTreeExt + iSegment.ToString();
            string strSegmentTable = SegmentMasterTableName + strTreeExt + iSegment.ToString();

            KeepAlive(dSessionSet, connection);
            decimal dYear;
            int iEntity;
            int iTreeEntity;
            if (!ParseSessionSet(dSessionSet, out dYear, out iEntity, out iTreeEntity))
            {
                dYear = 0;
                iEntity = 0;
                iTreeEntity = -1;
            }

            // iRoot starts as iID and is returned unchanged if the insert below fails.
            int iRoot = iID;
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            // Counts formula rows already stored for this code and parent set. This query runs
            // outside any try block, so a database error here reaches the caller.
            string sql = "select @result=count(*) from raw_tree_summary where entity_id=@entity_id and scenario_id=@scenario_id and code=@strCode and segment_id=@segment and is_formula=1 and set_ref=@set_ref";
            SqlCommand insertCommand = new SqlCommand(sql, connection);

            insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            insertCommand.Parameters["@entity_id"].Value = iEntity;

            insertCommand.Parameters.Add("@scenario_id", SqlDbType.Int);
            insertCommand.Parameters["@scenario_id"].Value = iTree;
            insertCommand.Parameters.Add("@set_ref", SqlDbType.Int);
            insertCommand.Parameters["@set_ref"].Value = iParentSet;
            insertCommand.Parameters.Add("@strCode", SqlDbType.NVarChar, 250);
            insertCommand.Parameters["@strCode"].Value = strCode;

            insertCommand.Parameters.Add("@result", SqlDbType.Int);
            insertCommand.Parameters["@result"].Direction = System.Data.ParameterDirection.Output;
            insertCommand.Parameters.Add("@segment", SqlDbType.Int);
            insertCommand.Parameters["@segment"].Value = iSegment;

            dataAdapter.SelectCommand = insertCommand;
            dataAdapter.SelectCommand.Connection = connection;
            if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                dataAdapter.SelectCommand.Connection.Open();
            dataAdapter.SelectCommand.ExecuteNonQuery();

            // @strLabel is added after the count; a new formula row uses its code as its label.
            insertCommand.Parameters.Add("@strLabel", SqlDbType.NVarChar, 250);
            insertCommand.Parameters["@strLabel"].Value = strCode;
            if ((int)insertCommand.Parameters["@result"].Value == 0)
            { // need to insert value
                try
                {
                    // Inserts the formula row and reads back its identity in the same batch.
                    // SCOPE_IDENTITY gives the id created by this insert.
                    sql = "insert into raw_tree_summary(entity_id,scenario_id,segment_id,code,label,inactive,is_formula,set_ref) values(@entity_id,@scenario_id,@segment,@strCode,@strLabel,0,1,@set_ref) select @result=SCOPE_IDENTITY()";
                    insertCommand.CommandText = sql;
                    dataAdapter.InsertCommand = insertCommand;
                    dataAdapter.InsertCommand.Connection = connection;
                    if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                        dataAdapter.InsertCommand.Connection.Open();
                    dataAdapter.InsertCommand.ExecuteNonQuery();
                    // @result is declared as int, so the identity arrives as an int and the cast
                    // holds.
                    iRoot = (int)insertCommand.Parameters["@result"].Value;
                    insertCommand.Parameters["@result"].Direction = System.Data.ParameterDirection.Input;

                    // The links for the formula's lines are built under the new row's id.
                    ParseLineFormula(dSessionSet, iTree, iSegment, strCode, iRoot, dTable, connection);
                }
                catch (SqlException e)
                {
                    string strMsg = e.Message;
                    LogEvent(dSessionSet, sql, strMsg, "UpdateLineRangeFormula", connection);
                }
                catch (System.ArgumentException e)
                {
                    string strMsg = e.Message;
                    LogEvent(dSessionSet, sql, strMsg, "UpdateLineRangeFormula", connection);
                }
                catch (Exception e)
                {
                    string strMsg = e.Message;
                    LogEvent(dSessionSet, sql, strMsg, "UpdateLineRangeFormula", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            else
            {
                // An existing row supplies its parent_id as the root. This lookup runs outside the
                // try block, so its errors reach the caller.
                sql = "select @result=parent_id from raw_tree_summary where entity_id=@entity_id and scenario_id=@scenario_id and code=@strCode and segment_id=@segment and set_ref=@set_ref";
                insertCommand.CommandText = sql;
                dataAdapter.SelectCommand = insertCommand;
                dataAdapter.SelectCommand.Connection = connection;
                if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                    dataAdapter.SelectCommand.Connection.Open();
                dataAdapter.SelectCommand.ExecuteNonQuery();
                iRoot = (int)insertCommand.Parameters["@result"].Value;
                try
                {
                    // Existing formulas are parsed again on each call, so their children always
                    // follow the current lines in dTable.
                    ParseLineFormula(dSessionSet, iTree, iSegment, strCode, iRoot, dTable, connection);
                }
                catch (SqlException e)
                {
                    string strMsg = e.Message;
                    LogEvent(dSessionSet, sql, strMsg, "UpdateLineRangeFormula", connection);
                }
                catch (System.ArgumentException e)
                {
                    string strMsg = e.Message;
                    LogEvent(dSessionSet, sql, strMsg, "UpdateLineRangeFormula", connection);
                }
                catch (Exception e)
                {
                    string strMsg = e.Message;
                    LogEvent(dSessionSet, sql, strMsg, "UpdateLineRangeFormula", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            return iRoot;
        }
        /// <summary>
        /// This method allows you to add a range to the summary table if it's not already in.
        /// </summary>
        /// <param name="strCode"></param>
        /// <param name="strLabel"></param>
        /// <param name="iID"></param>
        /// <returns></returns>
        public static int UpdateWildcardSummary(DataSet dSessionSet, int iTree, int iSegment, string strCode, string strLabel, int iID, int iType, SqlConnection connection)
        {
            // Only an empty code is rejected here; the segment number is not range-checked.
            if (strCode == "") return -1;

            string strTreeExt = "";
            if (iSegment < 10) strTreeExt = "0";
            string strRawTable = "raw_trees" + strTreeExt + iSegment.ToString();
            string strSegmentTable = SegmentMasterTableName + strTreeExt + iSegment.ToString();

            KeepAlive(dSessionSet, connection);
            decimal dYear;
            int iEntity;
            int iEntityTree;
            if (!ParseSessionSet(dSessionSet, out dYear, out iEntity, out iEntityTree))
            {
                dYear = 0;
                iEntity = 0;
                iEntityTree = -1;
            }

            // Returns the found or newly created summary id. For a non-base tree whose row already
            // exists it returns iID, and if an error stops the insert it also returns iID.
            int iRoot = iID;
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            string sql = "";
            // There are two lookup modes. For iTree -1 the summary row is found by code. For any
            // other tree it is found by iID as parent_id and must be a range row.
            if (iTree == (-1))
                sql = "select @result=count(*) from raw_tree_summary where entity_id=@entity_id and scenario_id=@scenario_id and code=@strCode and segment_id=@segment";
            else
            {
                if (iTree != (-1))
                    sql = "select @result=count(*) from raw_tree_summary where entity_id=@entity_id and scenario_id=@scenario_id and parent_id=@parent_id and segment_id=@segment and is_range=1";
            }
            SqlCommand insertCommand = new SqlCommand(sql, connection);

            insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            insertCommand.Parameters["@entity_id"].Value = iEntity;

            insertCommand.Parameters.Add("@scenario_id", SqlDbType.Int);
            insertCommand.Parameters["@scenario_id"].Value = iTree;
            // Only the parameter the chosen count uses is added now; the other one is added after
            // the count runs.
            if (iTree != (-1))
            {
                insertCommand.Parameters.Add("@parent_id", SqlDbType.Int);
                insertCommand.Parameters["@parent_id"].Value = iID;
            }
            else
            {
                insertCommand.Parameters.Add("@strCode", SqlDbType.NVarChar, 24);
                insertCommand.Parameters["@strCode"].Value = strCode;
            }
            insertCommand.Parameters.Add("@result", SqlDbType.Int);
            insertCommand.Parameters["@result"].Direction = System.Data.ParameterDirection.Output;
            insertCommand.Parameters.Add("@segment", SqlDbType.Int);
            insertCommand.Parameters["@segment"].Value = iSegment;
            // The count doesn't use @item_type, but the insert and update below do.
            insertCommand.Parameters.Add("@item_type", SqlDbType.Int);
            insertCommand.Parameters["@item_type"].Value = iType;
            dataAdapter.SelectCommand = insertCommand;
            dataAdapter.SelectCommand.Connection = connection;
            if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                dataAdapter.SelectCommand.Connection.Open();
            // This count runs outside any try block, so its errors go to the caller. When called
            // from ParseLineFormula, that method's handlers log them.
            dataAdapter.SelectCommand.ExecuteNonQuery();

            if (iTree != (-1))
            {
                insertCommand.Parameters.Add("@strCode", SqlDbType.NVarChar, 24);
                insertCommand.Parameters["@strCode"].Value = strCode;
            }
            insertCommand.Parameters.Add("@strLabel", SqlDbType.NVarChar, 80);
            insertCommand.Parameters["@strLabel"].Value = strLabel;
            // A count of 0 means there is no matching summary row, so one is created together with
            // its range row.
            if ((int)insertCommand.Parameters["@result"].Value == 0)
            { // need to insert value
                try
                {
                    // acct_bal_type is -1 for item types 1, 3 and 5 and 1 for all others; for
                    // example, iType 3 gives -1 and iType 0 gives 1. The sign is written into the
                    // SQL text instead of being passed as a parameter.
                    int iSign = 1;
                    if ((iType == 1) || (iType == 3) || (iType == 5))
                        iSign = -1;
                    sql = "insert into raw_tree_summary(entity_id,scenario_id,segment_id,code,label,inactive,is_range,item_type,acct_bal_type) values(@entity_id,@scenario_id,@segment,@strCode,@strLabel,0,1,@item_type," + iSign.ToString() + ") select @result=SCOPE_IDENTITY()";
                    insertCommand.CommandText = sql;
                    dataAdapter.InsertCommand = insertCommand;
                    dataAdapter.InsertCommand.Connection = connection;
                    if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                        dataAdapter.InsertCommand.Connection.Open();
                    dataAdapter.InsertCommand.ExecuteNonQuery();
                    iRoot = (int)insertCommand.Parameters["@result"].Value;
                    // Switched to input so that the range insert below sends the new id as its
                    // parent_id.
                    insertCommand.Parameters["@result"].Direction = System.Data.ParameterDirection.Input;

                    string strCodeChild = strCode;

                    insertCommand.Parameters.Add("@strCodeEnd", SqlDbType.NVarChar, 24);

                    insertCommand.Parameters.Add("@strCodeStart", SqlDbType.NVarChar, 24);
                    // A ' TO ' code is split at the separator, and the +4 skips it; '1000 TO 1999'
                    // gives start '1000' and end '1999'. Any other code is a wildcard: '?' becomes
                    // '_' and '*' becomes '%' (the SQL LIKE wildcards), so '4*' gives '4%', stored
                    // as both start and end.
                    int iMark = strCode.IndexOf(" TO ");
                    if (iMark >= 0)
                    {
                        string strSt = strCodeChild.Substring(0, iMark);
                        string strEnd = strCodeChild.Substring(iMark + 4);
                        insertCommand.Parameters["@strCodeEnd"].Value = strEnd;
                        insertCommand.Parameters["@strCodeStart"].Value = strSt;
                    }
                    else
                    {
                        string strRange = strCode;
                        strRange = strRange.Replace("?", "_");
                        strRange = strRange.Replace("*", "%");
                        insertCommand.Parameters["@strCodeStart"].Value = strRange;
                        insertCommand.Parameters["@strCodeEnd"].Value = strRange;
                    }
                    // The range row keeps the original code as range_value. is_wildcard is 0 for '
                    // TO ' ranges and 1 for everything else, including codes that only contain
                    // ':'.
                    sql = "insert into raw_tree_range" + strTreeExt + iSegment.ToString() + "(entity_id,scenario_id,range_value,code_start,code_end,is_wildcard,parent_id) values (@entity_id,@scenario_id,@strCode,@strCodeStart,@strCodeEnd,";
                    if (strCode.IndexOf(" TO ") >= 0)
                        sql = sql + "0";
                    else
                        sql = sql + "1";
                    sql = sql + ",@result)";
                    insertCommand.CommandText = sql;
                    dataAdapter.InsertCommand = insertCommand;
                    dataAdapter.InsertCommand.Connection = connection;
                    if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                        dataAdapter.InsertCommand.Connection.Open();
                    dataAdapter.InsertCommand.ExecuteNonQuery();
                    // The connection is closed here and again in finally; calling Close on a
                    // closed connection is allowed.
                    dataAdapter.InsertCommand.Connection.Close();
                }
                catch (SqlException e)
                {
                    string strMsg = e.Message;
                    LogEvent(dSessionSet, sql, strMsg, "UpdateWildcardSummary", connection);
                }
                catch (System.ArgumentException e)
                {
                    string strMsg = e.Message;
                    LogEvent(dSessionSet, sql, strMsg, "UpdateWildcardSummary", connection);
                }
                catch (Exception e)
                {
                    string strMsg = e.Message;
                    LogEvent(dSessionSet, sql, strMsg, "UpdateWildcardSummary", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            else
            {
                // An existing code on scenario -1 just returns its parent_id. This branch has no
                // try block, so its errors go to the caller.
                if (iTree == (-1))
                {
                    sql = "select @result=parent_id from raw_tree_summary where entity_id=@entity_id and scenario_id=@scenario_id and code=@strCode and segment_id=@segment";
                    insertCommand.CommandText = sql;
                    dataAdapter.SelectCommand = insertCommand;
                    dataAdapter.SelectCommand.Connection = connection;
                    if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                        dataAdapter.SelectCommand.Connection.Open();
                    dataAdapter.SelectCommand.ExecuteNonQuery();
                    iRoot = (int)insertCommand.Parameters["@result"].Value;
                }
                else
                {
                    // This path reuses an existing range row on a scenario tree. Its exceptions
                    // are deleted, the summary row takes the new code, label and type, and its
                    // range row is rewritten with has_exceptions reset to 0, so old exceptions
                    // don't carry over to the new range.
                    try
                    {
                        sql = "delete raw_tree_exceptions" + strTreeExt + iSegment.ToString() + " where entity_id=@entity_id and scenario_id=@scenario_id and range_id=@parent_id";
                        insertCommand.CommandText = sql;
                        dataAdapter.DeleteCommand = insertCommand;
                        dataAdapter.DeleteCommand.Connection = connection;
                        if (dataAdapter.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
                            dataAdapter.DeleteCommand.Connection.Open();
                        dataAdapter.DeleteCommand.ExecuteNonQuery();

                        sql = "update raw_tree_summary set code=@strCode,label=@strLabel,is_range=1,item_type=@item_type where entity_id=@entity_id and scenario_id=@scenario_id and segment_id=@segment and parent_id=@parent_id";
                        insertCommand.CommandText = sql;
                        dataAdapter.UpdateCommand = insertCommand;
                        dataAdapter.UpdateCommand.Connection = connection;
                        if (dataAdapter.UpdateCommand.Connection.State != System.Data.ConnectionState.Open)
                            dataAdapter.UpdateCommand.Connection.Open();
                        dataAdapter.UpdateCommand.ExecuteNonQuery();

                        string strCodeChild = strCode;

                        insertCommand.Parameters.Add("@strCodeEnd", SqlDbType.NVarChar, 24);

                        insertCommand.Parameters.Add("@strCodeStart", SqlDbType.NVarChar, 24);
                        int iMark = strCode.IndexOf(" TO ");
                        if (iMark >= 0)
                        {
                            string strSt = strCodeChild.Substring(0, iMark);
                            string strEnd = strCodeChild.Substring(iMark + 4);
                            insertCommand.Parameters["@strCodeEnd"].Value = strEnd;
                            insertCommand.Parameters["@strCodeStart"].Value = strSt;
                        }
                        else
                        {
                            string strRange = strCode;
                            strRange = strRange.Replace("?", "_");
                            strRange = strRange.Replace("*", "%");
                            insertCommand.Parameters["@strCodeStart"].Value = strRange;
                            insertCommand.Parameters["@strCodeEnd"].Value = strRange;
                        }
                        // Uses the same start, end and is_wildcard rules as for a new range, and
                        // finds the row by parent_id equal to iID.
                        sql = "update raw_tree_range" + strTreeExt + iSegment.ToString() + " set has_exceptions=0,range_value=@strCode,code_start=@strCodeStart,code_end=@strCodeEnd,is_wildcard=";
                        if (strCode.IndexOf(" TO ") >= 0)
                            sql = sql + "0";
                        else
                            sql = sql + "1";
                        sql = sql + " where entity_id=@entity_id and scenario_id=@scenario_id and parent_id=@parent_id";
                        insertCommand.CommandText = sql;
                        dataAdapter.InsertCommand = insertCommand;
                        dataAdapter.InsertCommand.Connection = connection;
                        if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                            dataAdapter.InsertCommand.Connection.Open();
                        dataAdapter.InsertCommand.ExecuteNonQuery();
                        dataAdapter.InsertCommand.Connection.Close();
                    }
                    catch (SqlException e)
                    {
                        string strMsg = e.Message;
                        LogEvent(dSessionSet, sql, strMsg, "UpdateWildcardSummary", connection);
                    }
                    catch (System.ArgumentException e)
                    {
                        string strMsg = e.Message;
                        LogEvent(dSessionSet, sql, strMsg, "UpdateWildcardSummary", connection);
                    }
                    catch (Exception e)
                    {
                        string strMsg = e.Message;
                        LogEvent(dSessionSet, sql, strMsg, "UpdateWildcardSummary", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
            return iRoot;
        }

        /// <summary>
        /// Rebuilds the flattened tree data. With entity 0, which is also the fallback when the
        /// session set can't be parsed, it runs p_base.GlobalFlatten once. Otherwise it runs
        /// p_base.FlattenTree for scenario -1 on each segment from 0 to iSegments - 1, then
        /// p_base.FlatAssignments, and then logs a Resummarize activity.
        /// </summary>
        public static void Resum(DataSet dSessionSet, int iSegments, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dYear;
            int iEntity;
            int iTree;
            if (!ParseSessionSet(dSessionSet, out dYear, out iEntity, out iTree))
            {
                dYear = 0;
                iEntity = 0;
                iTree = -1;
            }
            string sql = "";
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            try
            {
                // A negative iSegments asks for the count to be worked out. Segments are checked
                // from 0 upward, at most 11 of them, and counting stops at the first inactive one.
                // If segments 0 to 2 are active and 3 is not, iSegments becomes 3 even when later
                // segments are active.
                if ((iSegments < 0) && (iEntity != 0))
                {
                    iSegments = 0;
                    for (int i = 0; i < 11; i++)
                    {
                        // Opened before each check so IsSegmentActive gets an open connection
                        // whatever state the previous check left behind.
                        if (connection.State != System.Data.ConnectionState.Open)
                            connection.Open();
                        if (!IsSegmentActive(dSessionSet, i, connection)) break;
                        iSegments++;
                    }
                    if (connection.State != System.Data.ConnectionState.Open)
                        connection.Open();
                }
                // The global procedure takes no parameters, and iSegments is ignored on that path.
                if (iEntity == 0)
                    sql = "p_base.GlobalFlatten";
                else
                    sql = "p_base.FlattenTree";
                SqlCommand insertCommand = new SqlCommand(sql, connection);
                if (iEntity != 0)
                {
                    insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    insertCommand.Parameters["@entity_id"].Value = iEntity;
                    insertCommand.Parameters.Add("@scenario_id", SqlDbType.Int);
                    insertCommand.Parameters["@scenario_id"].Value = -1;
                    // @segment_id gets its value for each segment in the loop below.
                    insertCommand.Parameters.Add("@segment_id", SqlDbType.Int);
                }
                insertCommand.CommandType = CommandType.StoredProcedure;
                // A timeout of 0 lets the procedures run with no time limit.
                insertCommand.CommandTimeout = 0;
                dataAdapter.SelectCommand = insertCommand;
                dataAdapter.SelectCommand.Connection = connection;
                if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                    dataAdapter.SelectCommand.Connection.Open();

                if (iEntity == 0)
                    dataAdapter.SelectCommand.ExecuteNonQuery();
                else
                {
                    // An iSegments of 0 runs no FlattenTree call, but FlatAssignments still runs
                    // and the activity is still logged.
                    for (int i = 0; i < iSegments; i++)
                    {
                        insertCommand.Parameters["@segment_id"].Value = i;
                        dataAdapter.SelectCommand.ExecuteNonQuery();
                    }
                    sql = "p_base.FlatAssignments";
                    // A new command is built because FlatAssignments takes only @entity_id. It
                    // runs on the connection that is still open from the loop.
                    insertCommand = new SqlCommand(sql, connection);

                    insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    insertCommand.Parameters["@entity_id"].Value = iEntity;
                    insertCommand.CommandType = CommandType.StoredProcedure;
                    insertCommand.CommandTimeout = 0;
                    dataAdapter.SelectCommand = insertCommand;
                    dataAdapter.SelectCommand.Connection = connection;
                    dataAdapter.SelectCommand.ExecuteNonQuery();

                    LogActivity(dSessionSet, "Resummarize", 1, connection, false);
                }
                dataAdapter.SelectCommand.Connection.Close();
            }
            catch (SqlException e)
            {
                // Any error stops the remaining steps. Segments already flattened stay as they
                // are, and the current procedure name in sql is logged.
                string strMsg = e.Message;
                LogEvent(dSessionSet, sql, strMsg, "Resum", connection);
            }
            catch (System.ArgumentException e)
            {
                string strMsg = e.Message;
                LogEvent(dSessionSet, sql, strMsg, "Resum", connection);
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                LogEvent(dSessionSet, sql, strMsg, "Resum", connection);
            }
            finally
            {
                connection.Close();
            }
        }

        #endregion

        #endregion
    }
}
