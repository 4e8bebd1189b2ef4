#region Imports

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Configuration;

#endregion // Imports

namespace DalsaNex
{
    #region ReportDataDataAdapter

    /// <summary>
    /// Holds only static members. KeepAlive, ParseSessionSet, LogEvent, LogActivity and the session
    /// field-name constants are called unqualified, so they are inherited through
    /// GarvizaDataAdapter. All methods share a single caller-supplied SqlConnection and leave it
    /// closed when they return.
    /// </summary>
    public sealed class ReportDataDataAdapter : GarvizaDataAdapter
    {
        #region Configuration

        /// <summary>
        /// Table name that every main Fill writes into, so callers look up the stored-procedure
        /// rows under this name. The helper sets merged before the Fill sit alongside it in the
        /// same DataSet. Renaming it changes what every caller must read.
        /// </summary>
        public const string ReportTableName = "ReportData";
        /// <summary>
        /// Second result table, filled only by GetDrillDownData when bDoDPR is true. It holds the
        /// same procedure's rows produced with the alternate segment values.
        /// </summary>
        public const string DPRTableName = "DPRData";
        /// <summary>
        /// Result table filled only by SearchTransactionAttributes.
        /// </summary>
        public const string TransAttributeSearchTableName = "TransSearch";

        #endregion // Configuration

        #region Constructors

        /// <summary>
        /// The private constructor prevents instances; every member is called through the type
        /// name.
        /// </summary>
        private ReportDataDataAdapter() { }

        #endregion // Constructors

        #region Public Methods

        #region GetReportData

        /// <summary>
        /// Builds the full DataSet for one report view. Steps: prepare or refresh the working
        /// definition, merge column, line, header and footer sets, add annotations and budget
        /// details when requested, then fill the main data from p_rpt.GetReportData. Many
        /// arguments, such as iSuppressColumns, bDrillToDetail and iSwitchToFull, only take effect
        /// when bNewReportRun is true, because only PrepareWorkingReportDefinition receives them.
        /// </summary>
        public static DataSet GetReportData(DataSet dSessionSet, int iReportID, int iColumns, int iLines, int iTree,
            int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding,
            int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand,
            bool bNewReportRun, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull,
            int iAllowBudDetails,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            // When the session set cannot be parsed, the method keeps going with session 0, entity
            // 0 and user -1, and those values reach the stored procedure. It does not stop early.
            // Every method in this class repeats this fallback.
            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            DataSet theDataSet = new DataSet();
            DataSet curDataSet;

            string strCommand = "";

            // -1 marks the case where no working definition was prepared in this call. It stays -1
            // on the UpdateReference branch, so the caller's iLines is kept.
            int numRows = -1;

            // See whether we are running a report for the first time in this session.
            // We can test to see if this report ID (with run date etc) is already poured
            // into the report_header staging table in this session id, as working copies are performed
            // for each individual report run session.
            // However, if the report is coming up as a result of a period range or any other attribute
            // change, we need to update the data...
            // This section of code determines if this is a new report run
            if (bNewReportRun == true)
            {
                // For a new run, the working definition is rebuilt from every prompt and display
                // option. Its integer result is later used in place of the lines id for all line
                // queries and for @lines_id.
                numRows = ReportsDataAdapter.PrepareWorkingReportDefinition(dSessionSet, iReportID, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                    iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding,
                    iSuppressColumns, iSuppressLines, runDate, bPublished, iIncludeTrans, iDrillType, iLabel, iAllowExpand,
                    bDrillToDetail, bUseFullAccountLabel, genDate, bShowCodeOnDrilldown, bShowCodeOnFullAccountView, iSwitchToFull, iColumns, iLines, iAllowBudDetails, connection);
            }
            else
            {
                // Don't forget to switch it back on again each time...
                UpdateReference(dSessionSet, iReportID, runDate, connection);
            }

            // Example: with bNewReportRun true and PrepareWorkingReportDefinition returning 42,
            // iLines becomes 42 for GetReportLines, GetReportLineCalcs, GetReportLinesHeader and
            // @lines_id. With bNewReportRun false, numRows stays -1 and the caller's iLines is
            // used unchanged.
            if (numRows != -1)
            {
                iLines = numRows;
            }

            // The helper results are merged one after another into theDataSet. Merge matches
            // tables by name, so distinct table names from each helper end up as separate tables.
            // Because the sets load before the main Fill, a failure in the procedure still returns
            // the column, line, header and footer tables.
            curDataSet = ColumnsDataAdapter.GetReportColumns(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ColumnsDataAdapter.GetReportColumnHeader(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ColumnsDataAdapter.GetReportColumnHeaders(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            // The prompt values and iReverse passed here are the same ones sent to the main
            // procedure, so the line set and the data rows are built from one set of segment
            // selections.
            curDataSet = LinesDataAdapter.GetReportLines(dSessionSet, iReportID, iLines, iTree,
                iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                iReverse, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = LinesDataAdapter.GetReportLineCalcs(dSessionSet, iLines, iReportID, runDate, 11, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = LinesDataAdapter.GetReportLinesHeader(dSessionSet, iLines, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ReportsDataAdapter.GetWorkingReportHeaders(dSessionSet, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ReportsDataAdapter.GetWorkingReportFooters(dSessionSet, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            // Annotations are looked up by genDate, not runDate. They are only added for published
            // reports.
            if (bPublished == true)
            {
                curDataSet = ReportsDataAdapter.GetReportAnnotations(dSessionSet, iReportID, genDate, connection);
                theDataSet.Merge(curDataSet);
            }

            // Any nonzero iAllowBudDetails, not only 1, adds three more working detail sets: HR,
            // capital and line-item.
            if (iAllowBudDetails != 0)
            {
                curDataSet = ReportsDataAdapter.GetWorkingHRDetails(dSessionSet, iReportID, runDate, connection);
                theDataSet.Merge(curDataSet);

                curDataSet = ReportsDataAdapter.GetWorkingCapitalDetails(dSessionSet, iReportID, runDate, connection);
                theDataSet.Merge(curDataSet);
                curDataSet = ReportsDataAdapter.GetWorkingLineItemDetails(dSessionSet, iReportID, runDate, connection);
                theDataSet.Merge(curDataSet);
            }

            // The main source is a stored procedure.
            strCommand = "p_rpt.GetReportData";

            SqlCommand selectCmd = new SqlCommand(strCommand, connection);

            // The session id goes as a plain Decimal, with no precision or scale set. Only
            // @runDate gets an explicit decimal shape.
            selectCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            selectCmd.Parameters["@session_id"].Value = dSession;

            selectCmd.Parameters.Add("@report_id", SqlDbType.Int);
            selectCmd.Parameters["@report_id"].Value = iReportID;

            selectCmd.Parameters.Add("@runDate", SqlDbType.Decimal);
            // @runDate is sent as decimal(38,15), so up to 15 fractional digits of runDate reach
            // the server. For example, 12.5 is sent as 12.500000000000000.
            selectCmd.Parameters["@runDate"].Precision = 38;
            selectCmd.Parameters["@runDate"].Scale = 15;
            selectCmd.Parameters["@runDate"].Value = runDate;

            selectCmd.Parameters.Add("@entity", SqlDbType.Int);
            selectCmd.Parameters["@entity"].Value = iEntity;

            selectCmd.Parameters.Add("@user_id", SqlDbType.Int);
            selectCmd.Parameters["@user_id"].Value = iUserID;

            selectCmd.Parameters.Add("@lines_id", SqlDbType.Int);
            selectCmd.Parameters["@lines_id"].Value = iLines;

            selectCmd.Parameters.Add("@columns_id", SqlDbType.Int);
            selectCmd.Parameters["@columns_id"].Value = iColumns;

            selectCmd.Parameters.Add("@tree_scenario", SqlDbType.Int);
            selectCmd.Parameters["@tree_scenario"].Value = iTree;

            // iPrompt0 to iPrompt10 map one to one onto @seg0_id to @seg10_id. Keeping this order
            // is required, because the procedure binds parameters by name.
            selectCmd.Parameters.Add("@seg0_id", SqlDbType.Int);
            selectCmd.Parameters["@seg0_id"].Value = iPrompt0;
            selectCmd.Parameters.Add("@seg1_id", SqlDbType.Int);
            selectCmd.Parameters["@seg1_id"].Value = iPrompt1;
            selectCmd.Parameters.Add("@seg2_id", SqlDbType.Int);
            selectCmd.Parameters["@seg2_id"].Value = iPrompt2;
            selectCmd.Parameters.Add("@seg3_id", SqlDbType.Int);
            selectCmd.Parameters["@seg3_id"].Value = iPrompt3;
            selectCmd.Parameters.Add("@seg4_id", SqlDbType.Int);
            selectCmd.Parameters["@seg4_id"].Value = iPrompt4;
            selectCmd.Parameters.Add("@seg5_id", SqlDbType.Int);
            selectCmd.Parameters["@seg5_id"].Value = iPrompt5;
            selectCmd.Parameters.Add("@seg6_id", SqlDbType.Int);
            selectCmd.Parameters["@seg6_id"].Value = iPrompt6;
            selectCmd.Parameters.Add("@seg7_id", SqlDbType.Int);
            selectCmd.Parameters["@seg7_id"].Value = iPrompt7;
            selectCmd.Parameters.Add("@seg8_id", SqlDbType.Int);
            selectCmd.Parameters["@seg8_id"].Value = iPrompt8;
            selectCmd.Parameters.Add("@seg9_id", SqlDbType.Int);
            selectCmd.Parameters["@seg9_id"].Value = iPrompt9;
            selectCmd.Parameters.Add("@seg10_id", SqlDbType.Int);
            selectCmd.Parameters["@seg10_id"].Value = iPrompt10;

            selectCmd.Parameters.Add("@def_year", SqlDbType.Int);
            selectCmd.Parameters["@def_year"].Value = iYear;

            selectCmd.Parameters.Add("@def_per", SqlDbType.Int);
            selectCmd.Parameters["@def_per"].Value = iPeriod;

            selectCmd.Parameters.Add("@def_book", SqlDbType.Int);
            selectCmd.Parameters["@def_book"].Value = iBook;

            selectCmd.Parameters.Add("@reverse", SqlDbType.Int);
            selectCmd.Parameters["@reverse"].Value = iReverse;

            selectCmd.Parameters.Add("@rounding", SqlDbType.Int);
            selectCmd.Parameters["@rounding"].Value = iRounding;

            selectCmd.CommandType = CommandType.StoredProcedure;
            // A timeout of 0 means no time limit for the command, so a long report run waits until
            // the server finishes.
            selectCmd.CommandTimeout = 0;

            dataadapter.SelectCommand = selectCmd;
            // AddWithKey brings primary-key information into the filled table, so Merge and Fill
            // can match rows by key rather than only appending them.
            dataadapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // Fill opens the connection itself when it is closed and closes it again
                // afterwards. An already open connection is left open, which is why the finally
                // block closes it anyway.
                dataadapter.Fill(theDataSet, ReportTableName);
            }
            catch (SqlException E)
            {
                // Errors are logged with the procedure name and the method label. Nothing is
                // rethrown, so the caller gets back the merged helper tables, possibly without a
                // ReportData table.
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetReportData", connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetReportData", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetReportData", connection);
            }
            finally
            {
                connection.Close();
            }

            return theDataSet;
        }

        #endregion // GetReportData

        #region Direct Publish Report

        /// <summary>
        /// Prepares a fresh working definition regardless of bNewReportRun and then publishes the
        /// run to the report library. No report data is loaded into a DataSet here, and nothing is
        /// returned to the caller.
        /// </summary>
        public static void DirectPublishReport(DataSet dSessionSet, int iReportID, int iColumns, int iLines, int iTree,
            int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding,
            int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand,
            bool bNewReportRun, bool bDrillToDetail, bool bUseFullAccountLabel, int iPublishFolder, bool bViewChart, decimal genDate,
            bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, int iAllowBudDetails,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            DataSet theDataSet = new DataSet();

            int numRows = -1;

            // This always runs, so the definition on the server reflects the supplied prompts and
            // options before PublishReport reads it. The returned row count is not used further in
            // this method.
            numRows = ReportsDataAdapter.PrepareWorkingReportDefinition(dSessionSet, iReportID, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding,
                iSuppressColumns, iSuppressLines, runDate, bPublished, iIncludeTrans, iDrillType, iLabel, iAllowExpand,
                bDrillToDetail, bUseFullAccountLabel, genDate, bShowCodeOnDrilldown, bShowCodeOnFullAccountView, iSwitchToFull, iColumns, iLines, iAllowBudDetails, connection);

            // The display name passed to PublishReport is an empty string. Any failure inside
            // PublishReport is logged there and does not reach this caller.
            PublishReport(dSessionSet, iReportID, runDate, iPublishFolder, bViewChart, "", connection);
        }

        #endregion

        #region Get Formula Drill Down Data

        public static DataSet GetFormulaDrillDownData(DataSet dSessionSet, int iReportID, int iColumns, int iLines, int iTree,
            int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding,
            decimal runDate, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            // Don't forget to switch it back on again each time...
            UpdateReference(dSessionSet, iReportID, runDate, connection);

            return null;
        }

        #endregion // Get Formula Drill Down Data

        #region Get Drill Down Data

        /// <summary>
        /// Loads drill-down rows for one line. The column and header sets are merged first; no line
        /// or line-calc sets are merged. When bDoDPR is true, the same procedure is run a second
        /// time with the iDPR segment values, and those rows go into the DPRData table.
        /// </summary>
        public static DataSet GetDrillDownData(DataSet dSessionSet, int iReportID, int iDrillSegment, string strDrillOrder, int iColumns, int iLines, int iTree,
            int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook,
            int iReverse, int iUseBeginningBalance, int iRounding, int iDrillOption, int iUseAltLabel,
            decimal runDate, int iSwitchToFull, bool bLookup, Guid theLineGuid, bool bDoDPR,
            int iDPR0, int iDPR1, int iDPR2, int iDPR3, int iDPR4, int iDPR5,
            int iDPR6, int iDPR7, int iDPR8, int iDPR9, int iDPR10, int iDPRReverse,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            DataSet theDataSet = new DataSet();

            string strCommand = "";

            // Only column sets, the lines header and the working headers and footers are merged
            // here. Line definitions and line calcs are not loaded for drill-downs.
            DataSet curDataSet = ColumnsDataAdapter.GetReportColumns(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ColumnsDataAdapter.GetReportColumnHeader(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ColumnsDataAdapter.GetReportColumnHeaders(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = LinesDataAdapter.GetReportLinesHeader(dSessionSet, iLines, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ReportsDataAdapter.GetWorkingReportHeaders(dSessionSet, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ReportsDataAdapter.GetWorkingReportFooters(dSessionSet, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            // The main source is a stored procedure.

            // Different Drill Down Types may produce different stored procedure calls.
            if (iDrillOption == 0)
            {
                strCommand = "p_rpt.GetDrillDownData";
            }
            else
            {
                // Any nonzero iDrillOption, such as 1 or 2, selects the full drill-down procedure.
                // Both procedures get the identical parameter list built below.
                strCommand = "p_rpt.GetFullDrillDownData";
            }
            SqlCommand selectCmd = new SqlCommand(strCommand, connection);

            selectCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            selectCmd.Parameters["@session_id"].Value = dSession;

            selectCmd.Parameters.Add("@runDate", SqlDbType.Decimal);
            selectCmd.Parameters["@runDate"].Precision = 38;
            selectCmd.Parameters["@runDate"].Scale = 15;
            selectCmd.Parameters["@runDate"].Value = runDate;

            selectCmd.Parameters.Add("@report_id", SqlDbType.Int);
            selectCmd.Parameters["@report_id"].Value = iReportID;

            selectCmd.Parameters.Add("@entity", SqlDbType.Int);
            selectCmd.Parameters["@entity"].Value = iEntity;

            selectCmd.Parameters.Add("@user_id", SqlDbType.Int);
            selectCmd.Parameters["@user_id"].Value = iUserID;

            selectCmd.Parameters.Add("@drill_segment", SqlDbType.Int);
            selectCmd.Parameters["@drill_segment"].Value = iDrillSegment;
            // @drillOrder is declared with a size of 23, so longer input strings are cut to 23
            // characters when sent.
            selectCmd.Parameters.Add("@drillOrder", SqlDbType.NVarChar, 23);
            selectCmd.Parameters["@drillOrder"].Value = strDrillOrder;

            selectCmd.Parameters.Add("@lines_id", SqlDbType.Int);
            selectCmd.Parameters["@lines_id"].Value = iLines;

            selectCmd.Parameters.Add("@columns_id", SqlDbType.Int);
            selectCmd.Parameters["@columns_id"].Value = iColumns;

            selectCmd.Parameters.Add("@tree_scenario", SqlDbType.Int);
            selectCmd.Parameters["@tree_scenario"].Value = iTree;

            selectCmd.Parameters.Add("@seg0_id", SqlDbType.Int);
            selectCmd.Parameters["@seg0_id"].Value = iPrompt0;
            selectCmd.Parameters.Add("@seg1_id", SqlDbType.Int);
            selectCmd.Parameters["@seg1_id"].Value = iPrompt1;
            selectCmd.Parameters.Add("@seg2_id", SqlDbType.Int);
            selectCmd.Parameters["@seg2_id"].Value = iPrompt2;
            selectCmd.Parameters.Add("@seg3_id", SqlDbType.Int);
            selectCmd.Parameters["@seg3_id"].Value = iPrompt3;
            selectCmd.Parameters.Add("@seg4_id", SqlDbType.Int);
            selectCmd.Parameters["@seg4_id"].Value = iPrompt4;
            selectCmd.Parameters.Add("@seg5_id", SqlDbType.Int);
            selectCmd.Parameters["@seg5_id"].Value = iPrompt5;
            selectCmd.Parameters.Add("@seg6_id", SqlDbType.Int);
            selectCmd.Parameters["@seg6_id"].Value = iPrompt6;
            selectCmd.Parameters.Add("@seg7_id", SqlDbType.Int);
            selectCmd.Parameters["@seg7_id"].Value = iPrompt7;
            selectCmd.Parameters.Add("@seg8_id", SqlDbType.Int);
            selectCmd.Parameters["@seg8_id"].Value = iPrompt8;
            selectCmd.Parameters.Add("@seg9_id", SqlDbType.Int);
            selectCmd.Parameters["@seg9_id"].Value = iPrompt9;
            selectCmd.Parameters.Add("@seg10_id", SqlDbType.Int);
            selectCmd.Parameters["@seg10_id"].Value = iPrompt10;

            selectCmd.Parameters.Add("@def_year", SqlDbType.Int);
            selectCmd.Parameters["@def_year"].Value = iYear;
            selectCmd.Parameters.Add("@def_per", SqlDbType.Int);
            selectCmd.Parameters["@def_per"].Value = iPeriod;
            selectCmd.Parameters.Add("@def_book", SqlDbType.Int);
            selectCmd.Parameters["@def_book"].Value = iBook;

            selectCmd.Parameters.Add("@reverse", SqlDbType.Int);
            selectCmd.Parameters["@reverse"].Value = iReverse;

            selectCmd.Parameters.Add("@bb_line", SqlDbType.Int);
            selectCmd.Parameters["@bb_line"].Value = iUseBeginningBalance;

            selectCmd.Parameters.Add("@rounding", SqlDbType.Int);
            selectCmd.Parameters["@rounding"].Value = iRounding;

            selectCmd.Parameters.Add("@useAltLabel", SqlDbType.Int);
            selectCmd.Parameters["@useAltLabel"].Value = iUseAltLabel;

            selectCmd.Parameters.Add("@switch_to_full", SqlDbType.Int);
            selectCmd.Parameters["@switch_to_full"].Value = iSwitchToFull;

            selectCmd.Parameters.Add("@blookup", SqlDbType.SmallInt);
            // The bool is sent as SmallInt 1 or 0, because the procedure takes a number rather
            // than a bit.
            int blookup = 0;
            if (bLookup == true)
                blookup = 1;
            selectCmd.Parameters["@blookup"].Value = blookup;

            selectCmd.Parameters.Add("@lineGuid", SqlDbType.UniqueIdentifier);
            // The line Guid is sent as a uniqueidentifier exactly as given.
            selectCmd.Parameters["@lineGuid"].Value = theLineGuid;

            selectCmd.CommandType = CommandType.StoredProcedure;

            selectCmd.CommandTimeout = 0;

            dataadapter.SelectCommand = selectCmd;

            dataadapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                dataadapter.Fill(theDataSet, ReportTableName);
            }
            catch (SqlException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetDrillDownData", connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetDrillDownData", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetDrillDownData", connection);
            }
            finally
            {
                connection.Close();
            }

            // The second pass runs even if the first Fill failed and was logged. Both outcomes
            // land in the same DataSet under different table names.
            if (bDoDPR == true)
            {
                try
                {
                    // Only the eleven segment parameters and @reverse are replaced. Session,
                    // dates, lines, columns, drill segment, order, rounding and the other flags
                    // keep their first-pass values, and the same procedure chosen by iDrillOption
                    // runs again.
                    selectCmd.Parameters["@seg0_id"].Value = iDPR0;
                    selectCmd.Parameters["@seg1_id"].Value = iDPR1;
                    selectCmd.Parameters["@seg2_id"].Value = iDPR2;
                    selectCmd.Parameters["@seg3_id"].Value = iDPR3;
                    selectCmd.Parameters["@seg4_id"].Value = iDPR4;
                    selectCmd.Parameters["@seg5_id"].Value = iDPR5;
                    selectCmd.Parameters["@seg6_id"].Value = iDPR6;
                    selectCmd.Parameters["@seg7_id"].Value = iDPR7;
                    selectCmd.Parameters["@seg8_id"].Value = iDPR8;
                    selectCmd.Parameters["@seg9_id"].Value = iDPR9;
                    selectCmd.Parameters["@seg10_id"].Value = iDPR10;

                    selectCmd.Parameters["@reverse"].Value = iDPRReverse;

                    // The connection was closed by the first finally block, so it is opened here.
                    // Fill then leaves it open, and the finally below closes it.
                    connection.Open();
                    dataadapter.Fill(theDataSet, DPRTableName);
                }
                catch (SqlException E)
                {
                    string str = E.Message;
                    // A distinct method label lets logged failures of the alternate pass be told
                    // apart from the primary Fill.
                    LogEvent(dSessionSet, strCommand, str, "GetDPRDrillDownData", connection);
                }
                catch (ArgumentException E)
                {
                    string str = E.Message;
                    LogEvent(dSessionSet, strCommand, str, "GetDPRDrillDownData", connection);
                }
                catch (Exception E)
                {
                    string str = E.Message;
                    LogEvent(dSessionSet, strCommand, str, "GetDPRDrillDownData", connection);
                }
                finally
                {
                    connection.Close();
                }
            }

            return theDataSet;
        }

        #endregion // Get Drill Down Data

        #region Full Account Detail

        /// <summary>
        /// Returns the same kind of DataSet as GetReportData, but the rows come from
        /// p_rpt.GetReportDataFullDetail. The working definition is never rebuilt here; only the
        /// reference is refreshed. So bNewReportRun and the display options are not passed to any
        /// call.
        /// </summary>
        public static DataSet GetFullAccountDetail(DataSet dSessionSet, int iReportID, int iColumns, int iLines, int iTree,
            int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding,
            int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand,
            bool bNewReportRun, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            DataSet theDataSet = new DataSet();

            string strCommand = "";

            // When we are doing a drilldown, we really want the full definition
            // but a subsample of the data that is on the report

            // Don't forget to switch it back on again each time...
            UpdateReference(dSessionSet, iReportID, runDate, connection);

            // The same column, line, calc, header and footer sets as GetReportData are merged, but
            // without annotations or budget details.
            DataSet curDataSet = ColumnsDataAdapter.GetReportColumns(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ColumnsDataAdapter.GetReportColumnHeader(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ColumnsDataAdapter.GetReportColumnHeaders(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = LinesDataAdapter.GetReportLines(dSessionSet, iReportID, iLines, iTree,
                iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                iReverse, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = LinesDataAdapter.GetReportLineCalcs(dSessionSet, iLines, iReportID, runDate, 11, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = LinesDataAdapter.GetReportLinesHeader(dSessionSet, iLines, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ReportsDataAdapter.GetWorkingReportHeaders(dSessionSet, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ReportsDataAdapter.GetWorkingReportFooters(dSessionSet, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            // The main source is a stored procedure.
            strCommand = "p_rpt.GetReportDataFullDetail";

            // The full-detail procedure takes exactly the same parameters as p_rpt.GetReportData,
            // so both parameter lists must change together.
            SqlCommand selectCmd = new SqlCommand(strCommand, connection);

            selectCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            selectCmd.Parameters["@session_id"].Value = dSession;

            selectCmd.Parameters.Add("@report_id", SqlDbType.Int);
            selectCmd.Parameters["@report_id"].Value = iReportID;

            selectCmd.Parameters.Add("@runDate", SqlDbType.Decimal);
            selectCmd.Parameters["@runDate"].Precision = 38;
            selectCmd.Parameters["@runDate"].Scale = 15;
            selectCmd.Parameters["@runDate"].Value = runDate;

            selectCmd.Parameters.Add("@entity", SqlDbType.Int);
            selectCmd.Parameters["@entity"].Value = iEntity;

            selectCmd.Parameters.Add("@user_id", SqlDbType.Int);
            selectCmd.Parameters["@user_id"].Value = iUserID;

            selectCmd.Parameters.Add("@lines_id", SqlDbType.Int);
            selectCmd.Parameters["@lines_id"].Value = iLines;

            selectCmd.Parameters.Add("@columns_id", SqlDbType.Int);
            selectCmd.Parameters["@columns_id"].Value = iColumns;

            selectCmd.Parameters.Add("@tree_scenario", SqlDbType.Int);
            selectCmd.Parameters["@tree_scenario"].Value = iTree;

            selectCmd.Parameters.Add("@seg0_id", SqlDbType.Int);
            selectCmd.Parameters["@seg0_id"].Value = iPrompt0;
            selectCmd.Parameters.Add("@seg1_id", SqlDbType.Int);
            selectCmd.Parameters["@seg1_id"].Value = iPrompt1;
            selectCmd.Parameters.Add("@seg2_id", SqlDbType.Int);
            selectCmd.Parameters["@seg2_id"].Value = iPrompt2;
            selectCmd.Parameters.Add("@seg3_id", SqlDbType.Int);
            selectCmd.Parameters["@seg3_id"].Value = iPrompt3;
            selectCmd.Parameters.Add("@seg4_id", SqlDbType.Int);
            selectCmd.Parameters["@seg4_id"].Value = iPrompt4;
            selectCmd.Parameters.Add("@seg5_id", SqlDbType.Int);
            selectCmd.Parameters["@seg5_id"].Value = iPrompt5;
            selectCmd.Parameters.Add("@seg6_id", SqlDbType.Int);
            selectCmd.Parameters["@seg6_id"].Value = iPrompt6;
            selectCmd.Parameters.Add("@seg7_id", SqlDbType.Int);
            selectCmd.Parameters["@seg7_id"].Value = iPrompt7;
            selectCmd.Parameters.Add("@seg8_id", SqlDbType.Int);
            selectCmd.Parameters["@seg8_id"].Value = iPrompt8;
            selectCmd.Parameters.Add("@seg9_id", SqlDbType.Int);
            selectCmd.Parameters["@seg9_id"].Value = iPrompt9;
            selectCmd.Parameters.Add("@seg10_id", SqlDbType.Int);
            selectCmd.Parameters["@seg10_id"].Value = iPrompt10;

            selectCmd.Parameters.Add("@def_year", SqlDbType.Int);
            selectCmd.Parameters["@def_year"].Value = iYear;

            selectCmd.Parameters.Add("@def_per", SqlDbType.Int);
            selectCmd.Parameters["@def_per"].Value = iPeriod;

            selectCmd.Parameters.Add("@def_book", SqlDbType.Int);
            selectCmd.Parameters["@def_book"].Value = iBook;

            selectCmd.Parameters.Add("@reverse", SqlDbType.Int);
            selectCmd.Parameters["@reverse"].Value = iReverse;

            selectCmd.Parameters.Add("@rounding", SqlDbType.Int);
            selectCmd.Parameters["@rounding"].Value = iRounding;

            selectCmd.CommandType = CommandType.StoredProcedure;

            selectCmd.CommandTimeout = 0;

            dataadapter.SelectCommand = selectCmd;

            dataadapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                dataadapter.Fill(theDataSet, ReportTableName);
            }
            catch (SqlException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetFullAccountDetail", connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetFullAccountDetail", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetFullAccountDetail", connection);
            }
            finally
            {
                connection.Close();
            }

            return theDataSet;
        }

        #endregion // Full Account Detail

        #region Prepare Formula Drill Down

        /// <summary>
        /// Replaces this session's formula drill-down rows with the rows of dtFormulaTable. The
        /// target is a per-session work table whose name ends with the session id, so two sessions
        /// never share rows. Each row needs RowCode and OperatorSign columns.
        /// </summary>
        public static void PrepareFormulaDrillDown(DataSet dSessionSet, DataTable dtFormulaTable, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            #region Get Session parameters

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            #endregion // Get Session parameters

            string strCommand = "";

            // Delete any existing rows for this session
            strCommand = "delete p_work.temp_formula_drilldown_" + dSession.ToString();
            // With the fallback session 0, the table name ends in 0.
            SqlCommand updateCmd = new SqlCommand(strCommand, connection);
            updateCmd.CommandType = CommandType.Text;
            updateCmd.CommandTimeout = 0;

            try
            {
                // Open throws if the connection is already open. That lands in the outer catch,
                // and neither the delete nor any insert runs.
                connection.Open();
                updateCmd.ExecuteNonQuery();

                // The insert lists no columns, so the work table's column order must be row code
                // first, then operator. strCommand is switched before the loop so that logged row
                // errors show the insert text.
                strCommand = "insert into p_work.temp_formula_drilldown_" + dSession.ToString() + " values(@rowcode,@operator)";

                // The parameters are added only after the delete has run, so the delete went
                // without parameters. The same command object is then reused for every insert.
                updateCmd.Parameters.Add("@rowcode", SqlDbType.NVarChar, 24);
                updateCmd.Parameters.Add("@operator", SqlDbType.Int);

                updateCmd.CommandText = strCommand;

                // Each row is inserted on its own, and a failing row is logged and skipped.
                // Example: rows ("A10","1"), ("A20","x") and ("A30","-1") insert A10 and A30; "x"
                // fails SqlInt32.Parse and is logged. An empty table leaves the work table emptied
                // by the delete.
                foreach (DataRow drLine in dtFormulaTable.Rows)
                {
                    try
                    {
                        // RowCode is sent as NVarChar(24), so longer codes are cut to 24
                        // characters.
                        updateCmd.Parameters["@rowcode"].Value = new SqlString(drLine["RowCode"].ToString());
                        updateCmd.Parameters["@operator"].Value = SqlInt32.Parse(drLine["OperatorSign"].ToString());
                        updateCmd.ExecuteNonQuery();
                    }
                    catch (SqlException E)
                    {
                        string str = E.Message;
                        LogEvent(dSessionSet, strCommand, str, "PrepareFormulaDrillDown", connection);
                    }
                    catch (ArgumentException E)
                    {
                        string str = E.Message;
                        LogEvent(dSessionSet, strCommand, str, "PrepareFormulaDrillDown", connection);
                    }
                    catch (Exception E)
                    {
                        string str = E.Message;
                        LogEvent(dSessionSet, strCommand, str, "PrepareFormulaDrillDown", connection);
                    }
                }
                // Returning inside the try still runs the finally block, so the connection is
                // closed on every path.
                return;
            }
            catch (SqlException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "PrepareFormulaDrillDown", connection);
                return;
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "PrepareFormulaDrillDown", connection);
                return;
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "PrepareFormulaDrillDown", connection);
                return;
            }
            finally
            {
                connection.Close();
            }
        }

        #endregion // Prepare Formula Drill Down

        #region Get Drill Down Look Ahead

        public static int GetDrillDownLookAhead(DataSet dSessionSet, int iDrillSegment, int iNumSegs,
            string strDrillOrder, int iColumns, int iLines, int iTree,
            int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReport,
            decimal runDate, int iSwitchToFull,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            int numLevel = -1;

            string strCommand = "";

            strCommand = "p_rpt.GetDrillSegment";

            SqlCommand curSQLCommand = new SqlCommand(strCommand, connection);

            curSQLCommand.Parameters.Add("@entity", SqlDbType.Int);
            curSQLCommand.Parameters["@entity"].Value = iEntity;
            curSQLCommand.Parameters.Add("@columns_id", SqlDbType.Int);
            curSQLCommand.Parameters["@columns_id"].Value = iColumns;
            curSQLCommand.Parameters.Add("@last_drill", SqlDbType.Int);
            curSQLCommand.Parameters["@last_drill"].Value = iDrillSegment;
            curSQLCommand.Parameters.Add("@drillOrder", SqlDbType.NVarChar, 23);
            curSQLCommand.Parameters["@drillOrder"].Value = strDrillOrder;
            curSQLCommand.Parameters.Add("@num_segs", SqlDbType.Int);
            curSQLCommand.Parameters["@num_segs"].Value = iNumSegs;
            curSQLCommand.Parameters.Add("@tree_scenario", SqlDbType.Int);
            curSQLCommand.Parameters["@tree_scenario"].Value = iTree;
            curSQLCommand.Parameters.Add("@seg0_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg0_id"].Value = iPrompt0;
            curSQLCommand.Parameters.Add("@seg1_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg1_id"].Value = iPrompt1;
            curSQLCommand.Parameters.Add("@seg2_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg2_id"].Value = iPrompt2;
            curSQLCommand.Parameters.Add("@seg3_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg3_id"].Value = iPrompt3;
            curSQLCommand.Parameters.Add("@seg4_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg4_id"].Value = iPrompt4;
            curSQLCommand.Parameters.Add("@seg5_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg5_id"].Value = iPrompt5;
            curSQLCommand.Parameters.Add("@seg6_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg6_id"].Value = iPrompt6;
            curSQLCommand.Parameters.Add("@seg7_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg7_id"].Value = iPrompt7;
            curSQLCommand.Parameters.Add("@seg8_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg8_id"].Value = iPrompt8;
            curSQLCommand.Parameters.Add("@seg9_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg9_id"].Value = iPrompt9;
            curSQLCommand.Parameters.Add("@seg10_id", SqlDbType.Int);
            curSQLCommand.Parameters["@seg10_id"].Value = iPrompt10;
            curSQLCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
            curSQLCommand.Parameters["@session_id"].Value = dSession;
            curSQLCommand.Parameters.Add("@runDate", SqlDbType.Decimal);
            curSQLCommand.Parameters["@runDate"].Precision = 38;
            curSQLCommand.Parameters["@runDate"].Scale = 15;
            curSQLCommand.Parameters["@runDate"].Value = runDate;
            curSQLCommand.Parameters.Add("@report_id", SqlDbType.Int);
            curSQLCommand.Parameters["@report_id"].Value = iReport;
            curSQLCommand.Parameters.Add("@switch_to_full", SqlDbType.Int);
            curSQLCommand.Parameters["@switch_to_full"].Value = iSwitchToFull;

            // @ret_val is an output parameter. Its value is readable only after Fill has read all
            // result sets and closed the reader.
            curSQLCommand.Parameters.Add("@ret_val", SqlDbType.Int);
            curSQLCommand.Parameters["@ret_val"].Direction = ParameterDirection.Output;

            curSQLCommand.CommandType = CommandType.StoredProcedure;

            curSQLCommand.CommandTimeout = 0;

            dataadapter.SelectCommand = curSQLCommand;

            dataadapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            // This DataSet exists only so Fill can run the procedure. Its rows are discarded when
            // the method returns.
            DataSet theDataSet = new DataSet();

            try
            {
                dataadapter.Fill(theDataSet, ReportTableName);
                // If the procedure leaves @ret_val null, the cast throws InvalidCastException. The
                // general catch logs it and numLevel stays -1.
                numLevel = (int)curSQLCommand.Parameters["@ret_val"].Value;
            }
            catch (SqlException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetDrillDownLookAhead", connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetDrillDownLookAhead", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetDrillDownLookAhead", connection);
            }
            finally
            {
                connection.Close();
            }

            return numLevel;
        }

        #endregion // Get Drill Down Look Ahead

        #region Remove Reference

        public static int RemoveReference(DataSet dSessionSet, int iReport, decimal runDate,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            int result = -1;

            string strCommand = "";

                // Now we switch off this report as a reference
            strCommand = "p_rpt.UpdateReportCounter";

            SqlCommand updateCmd = new SqlCommand(strCommand, connection);

            updateCmd.Parameters.Add("@entity_id", SqlDbType.Int);
            updateCmd.Parameters["@entity_id"].Value = iEntity;
            updateCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            updateCmd.Parameters["@session_id"].Value = dSession;
            updateCmd.Parameters.Add("@runDate", SqlDbType.Decimal);
            updateCmd.Parameters["@runDate"].Precision = 38;
            updateCmd.Parameters["@runDate"].Scale = 15;
            updateCmd.Parameters["@runDate"].Value = runDate;
            updateCmd.Parameters.Add("@report_id", SqlDbType.Int);
            updateCmd.Parameters["@report_id"].Value = iReport;
                // 1 here, and 0 in UpdateReference, is the only parameter difference between the
                // two methods.
                updateCmd.Parameters.Add("@isClosing", SqlDbType.Int);
                updateCmd.Parameters["@isClosing"].Value = 1;

                updateCmd.CommandType = CommandType.StoredProcedure;

            updateCmd.CommandTimeout = 0;

            dataadapter.SelectCommand = updateCmd;

            try
            {
                // The connection must be closed on entry. Open on an already open connection
                // throws, and that ends in the catch blocks without running the procedure.
                connection.Open();
                updateCmd.ExecuteNonQuery();
            }
            catch (SqlException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "RemoveReportReference", connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "RemoveReportReference", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "RemoveReportReference", connection);
            }
            finally
            {
                connection.Close();
            }

            return result;
        }

        #endregion

        #region Update Reference

        public static int UpdateReference(DataSet dSessionSet, int iReport, decimal runDate,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            int result = -1;

            string strCommand = "";

            strCommand = "p_rpt.UpdateReportCounter";

            SqlCommand updateCmd = new SqlCommand(strCommand, connection);

            updateCmd.Parameters.Add("@entity_id", SqlDbType.Int);
            updateCmd.Parameters["@entity_id"].Value = iEntity;
            updateCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            updateCmd.Parameters["@session_id"].Value = dSession;
            updateCmd.Parameters.Add("@runDate", SqlDbType.Decimal);
            updateCmd.Parameters["@runDate"].Precision = 38;
            updateCmd.Parameters["@runDate"].Scale = 15;
            updateCmd.Parameters["@runDate"].Value = runDate;
            updateCmd.Parameters.Add("@report_id", SqlDbType.Int);
            updateCmd.Parameters["@report_id"].Value = iReport;
            updateCmd.Parameters.Add("@isClosing", SqlDbType.Int);
            updateCmd.Parameters["@isClosing"].Value = 0;

            updateCmd.CommandType = CommandType.StoredProcedure;

            updateCmd.CommandTimeout = 0;

            dataadapter.SelectCommand = updateCmd;

            try
            {
                // As in RemoveReference, this expects a closed connection. Callers reach it with
                // whatever state KeepAlive left, and an open connection makes this call log an
                // error and skip the update.
                connection.Open();
                updateCmd.ExecuteNonQuery();
            }
            catch (SqlException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "UpdateReference", connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "UpdateReference", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "UpdateReference", connection);
            }
            finally
            {
                connection.Close();
            }

            return result;
        }

        #endregion

        #region GetDetailDrillDownData

        /// <summary>
        /// Loads transaction-level drill-down rows from p_rpt.GetDetailDrillDownData into
        /// ReportData. Only column sets and working headers and footers are merged first. The
        /// procedure gets no user, lines, tree or book values, and the prompts are the only segment
        /// filter.
        /// </summary>
        public static DataSet GetDetailDrillDownData(DataSet dSessionSet, int iReportID, int iColumns,
            int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod,
            int iRounding, int iReverse, decimal runDate,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            DataSet theDataSet = new DataSet();

            string strCommand = "";

            DataSet curDataSet = ColumnsDataAdapter.GetReportColumns(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ColumnsDataAdapter.GetReportColumnHeader(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ColumnsDataAdapter.GetReportColumnHeaders(dSessionSet, iColumns, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ReportsDataAdapter.GetWorkingReportHeaders(dSessionSet, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            curDataSet = ReportsDataAdapter.GetWorkingReportFooters(dSessionSet, iReportID, runDate, connection);
            theDataSet.Merge(curDataSet);

            // The main source is a stored procedure.
            strCommand = "p_rpt.GetDetailDrillDownData";

            SqlCommand selectCmd = new SqlCommand(strCommand, connection);

            selectCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            selectCmd.Parameters["@session_id"].Value = dSession;

            selectCmd.Parameters.Add("@report_id", SqlDbType.Int);
            selectCmd.Parameters["@report_id"].Value = iReportID;

            selectCmd.Parameters.Add("@runDate", SqlDbType.Decimal);
            selectCmd.Parameters["@runDate"].Precision = 38;
            selectCmd.Parameters["@runDate"].Scale = 15;
            selectCmd.Parameters["@runDate"].Value = runDate;

            selectCmd.Parameters.Add("@entity", SqlDbType.Int);
            selectCmd.Parameters["@entity"].Value = iEntity;

            // Only the column set id is sent. Line selection comes from the report id and the
            // working definition on the server.
            selectCmd.Parameters.Add("@columns_id", SqlDbType.Int);
            selectCmd.Parameters["@columns_id"].Value = iColumns;

            selectCmd.Parameters.Add("@seg0_id", SqlDbType.Int);
            selectCmd.Parameters["@seg0_id"].Value = iPrompt0;
            selectCmd.Parameters.Add("@seg1_id", SqlDbType.Int);
            selectCmd.Parameters["@seg1_id"].Value = iPrompt1;
            selectCmd.Parameters.Add("@seg2_id", SqlDbType.Int);
            selectCmd.Parameters["@seg2_id"].Value = iPrompt2;
            selectCmd.Parameters.Add("@seg3_id", SqlDbType.Int);
            selectCmd.Parameters["@seg3_id"].Value = iPrompt3;
            selectCmd.Parameters.Add("@seg4_id", SqlDbType.Int);
            selectCmd.Parameters["@seg4_id"].Value = iPrompt4;
            selectCmd.Parameters.Add("@seg5_id", SqlDbType.Int);
            selectCmd.Parameters["@seg5_id"].Value = iPrompt5;
            selectCmd.Parameters.Add("@seg6_id", SqlDbType.Int);
            selectCmd.Parameters["@seg6_id"].Value = iPrompt6;
            selectCmd.Parameters.Add("@seg7_id", SqlDbType.Int);
            selectCmd.Parameters["@seg7_id"].Value = iPrompt7;
            selectCmd.Parameters.Add("@seg8_id", SqlDbType.Int);
            selectCmd.Parameters["@seg8_id"].Value = iPrompt8;
            selectCmd.Parameters.Add("@seg9_id", SqlDbType.Int);
            selectCmd.Parameters["@seg9_id"].Value = iPrompt9;
            selectCmd.Parameters.Add("@seg10_id", SqlDbType.Int);
            selectCmd.Parameters["@seg10_id"].Value = iPrompt10;

            selectCmd.Parameters.Add("@def_year", SqlDbType.Int);
            selectCmd.Parameters["@def_year"].Value = iYear;

            selectCmd.Parameters.Add("@def_per", SqlDbType.Int);
            selectCmd.Parameters["@def_per"].Value = iPeriod;

            selectCmd.Parameters.Add("@rounding", SqlDbType.Int);
            selectCmd.Parameters["@rounding"].Value = iRounding;

            selectCmd.Parameters.Add("@reverse", SqlDbType.Int);
            selectCmd.Parameters["@reverse"].Value = iReverse;

            selectCmd.CommandType = CommandType.StoredProcedure;

            selectCmd.CommandTimeout = 0;

            dataadapter.SelectCommand = selectCmd;

            dataadapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                dataadapter.Fill(theDataSet, ReportTableName);
            }
            catch (SqlException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetDetailDrillDownData", connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetDetailDrillDownData", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "GetDetailDrillDownData", connection);
            }
            finally
            {
                connection.Close();
            }

            return theDataSet;
        }

        #endregion

        #region SearchTransactionAttributes

        /// <summary>
        /// Searches transaction attribute values for one lookup field and year, filtered by a
        /// search term and by eleven segment values s0 to s10. The matches are returned in the
        /// TransSearch table. This method does not use the session id; only the entity and user go
        /// to the procedure.
        /// </summary>
        public static DataSet SearchTransactionAttributes(
            DataSet dSessionSet,
            int iField,
            int iYear,
            string strFilter,
            int s0, int s1, int s2, int s3, int s4, int s5, int s6, int s7, int s8, int s9, int s10,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            // The main source is a stored procedure.
            string strCommand = "p_rpt.TransactionAttributeSearch";

            SqlCommand selectCmd = new SqlCommand(strCommand, connection);

            selectCmd.Parameters.Add("@entity", SqlDbType.Int);
            selectCmd.Parameters["@entity"].Value = iEntity;

            selectCmd.Parameters.Add("@user_id", SqlDbType.Int);
            selectCmd.Parameters["@user_id"].Value = iUserID;

            selectCmd.Parameters.Add("@year", SqlDbType.Int);
            selectCmd.Parameters["@year"].Value = iYear;

            selectCmd.Parameters.Add("@lookup_field", SqlDbType.SmallInt);
            // @lookup_field is SmallInt. An iField outside -32768 to 32767 fails when the command
            // runs, is logged, and an empty DataSet is returned.
            selectCmd.Parameters["@lookup_field"].Value = iField;
            // Search terms longer than 250 characters are cut to that size when sent.
            selectCmd.Parameters.Add("@search_term", SqlDbType.NVarChar, 250);
            selectCmd.Parameters["@search_term"].Value = strFilter;

            selectCmd.Parameters.Add("@s0", SqlDbType.Int);
            selectCmd.Parameters["@s0"].Value = s0;
            selectCmd.Parameters.Add("@s1", SqlDbType.Int);
            selectCmd.Parameters["@s1"].Value = s1;
            selectCmd.Parameters.Add("@s2", SqlDbType.Int);
            selectCmd.Parameters["@s2"].Value = s2;
            selectCmd.Parameters.Add("@s3", SqlDbType.Int);
            selectCmd.Parameters["@s3"].Value = s3;
            selectCmd.Parameters.Add("@s4", SqlDbType.Int);
            selectCmd.Parameters["@s4"].Value = s4;
            selectCmd.Parameters.Add("@s5", SqlDbType.Int);
            selectCmd.Parameters["@s5"].Value = s5;
            selectCmd.Parameters.Add("@s6", SqlDbType.Int);
            selectCmd.Parameters["@s6"].Value = s6;
            selectCmd.Parameters.Add("@s7", SqlDbType.Int);
            selectCmd.Parameters["@s7"].Value = s7;
            selectCmd.Parameters.Add("@s8", SqlDbType.Int);
            selectCmd.Parameters["@s8"].Value = s8;
            selectCmd.Parameters.Add("@s9", SqlDbType.Int);
            selectCmd.Parameters["@s9"].Value = s9;
            selectCmd.Parameters.Add("@s10", SqlDbType.Int);
            selectCmd.Parameters["@s10"].Value = s10;

            selectCmd.CommandType = CommandType.StoredProcedure;

            selectCmd.CommandTimeout = 0;

            dataadapter.SelectCommand = selectCmd;

            DataSet theDataSet = new DataSet();

            dataadapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // On failure, the returned DataSet has no TransSearch table at all, because
                // nothing else is merged into it.
                dataadapter.Fill(theDataSet, TransAttributeSearchTableName);
            }
            catch (SqlException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "SearchTransactionAttributes", connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "SearchTransactionAttributes", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "SearchTransactionAttributes", connection);
            }
            finally
            {
                connection.Close();
            }

            return theDataSet;
        }

        #endregion

        #region RawDataView

        /// <summary>
        /// Extracts raw balances, or transactions when bTransactions is true, for a year and
        /// period. The extract is narrowed by optional column and segment filters taken from
        /// dFilterSet. The column definition named by the filter is merged in after the data.
        /// </summary>
        public static DataSet RawDataView(DataSet dSessionSet,
            int iSegments,
            DataSet dFilterSet,
            int iYear,
            int iPeriod,
            int iBook,
            bool bTransactions,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            // The main source is a stored procedure.
            string strCommand = "p_base.ExtractRawData";

            if (bTransactions == true)
            {
                // The transaction extract receives exactly the same parameters as the raw extract.
                strCommand = "p_base.ExtractTransactionData";
            }

            SqlCommand selectCmd = new SqlCommand(strCommand, connection);

            selectCmd.Parameters.Add("@entity", SqlDbType.Int);
            selectCmd.Parameters["@entity"].Value = iEntity;

            selectCmd.Parameters.Add("@user_id", SqlDbType.Int);
            selectCmd.Parameters["@user_id"].Value = iUserID;

            selectCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            selectCmd.Parameters["@session_id"].Value = dSession;

            // @columns_id gets a value only when a "col" filter row is present.
            selectCmd.Parameters.Add("@columns_id", SqlDbType.Int);

            // theColumns records the column set actually requested, so that GetColumns later loads
            // that same definition. It stays -1 when no "col" filter is given.
            int theColumns = -1;

            selectCmd.Parameters.Add("@extract_year", SqlDbType.Int);
            selectCmd.Parameters["@extract_year"].Value = iYear;

            selectCmd.Parameters.Add("@extract_period", SqlDbType.Int);
            selectCmd.Parameters["@extract_period"].Value = iPeriod;

            // All eleven segment parameters start at -1, so any segment without a matching filter
            // row is sent as -1.
            for (int j = 0; j < 11; j++)
            {
                string strSeg = "@seg" + j.ToString() + "_id";
                selectCmd.Parameters.Add(strSeg, SqlDbType.Int);
                selectCmd.Parameters[strSeg].Value = -1;
            }

            // Look for "RawDataViewOptions" and it's "FilterOn" parameters
            // within the given dataset coming in

            if (dFilterSet.Tables[0].TableName == "RawDataViewOptions")
            {
                // Filters apply only when the first table is named RawDataViewOptions. Example:
                // rows (col, 5) and (seg3, 120) send @columns_id 5 and @seg3_id 120, and every
                // other segment stays -1. If two rows name the same target, the later row wins.
                foreach (DataRow drFilter in dFilterSet.Tables["RawDataViewOptions"].Rows)
                {
                    if (drFilter["FilterOn"].ToString() == "col")
                    {
                        // int.Parse runs before the try block. A non-numeric FilterValue therefore
                        // throws straight to the caller instead of being logged.
                        selectCmd.Parameters["@columns_id"].Value = theColumns = int.Parse(drFilter["FilterValue"].ToString());
                    }
                    for (int j = 0; j < 11; j++)
                    {
                        string strSeg = "seg" + j.ToString();
                        if (drFilter["FilterOn"].ToString() == strSeg)
                        {
                            selectCmd.Parameters["@" + strSeg + "_id"].Value = int.Parse(drFilter["FilterValue"].ToString());
                        }
                    }
                }
            }

            selectCmd.CommandType = CommandType.StoredProcedure;

            selectCmd.CommandTimeout = 0;

            dataadapter.SelectCommand = selectCmd;

            DataSet theDataSet = new DataSet();

            dataadapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                dataadapter.Fill(theDataSet, ReportTableName);

                // GetColumns runs inside the try. If the extract Fill fails, no column definition
                // is merged and the DataSet comes back empty.
                DataSet curDataSet = ColumnsDataAdapter.GetColumns(dSessionSet, theColumns, connection);
                theDataSet.Merge(curDataSet);
            }
            catch (SqlException E)
            {
                string str = E.Message;
                string strType = "RawDataView";
                // The log label follows bTransactions, so failures of the two extracts are
                // recorded under different names.
                if (bTransactions == true)
                    strType = "TransactionDataView";
                LogEvent(dSessionSet, strCommand, str, strType, connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                string strType = "RawDataView";
                if (bTransactions == true)
                    strType = "TransactionDataView";
                LogEvent(dSessionSet, strCommand, str, strType, connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                string strType = "RawDataView";
                if (bTransactions == true)
                    strType = "TransactionDataView";
                LogEvent(dSessionSet, strCommand, str, strType, connection);
            }
            finally
            {
                connection.Close();
            }

            return theDataSet;
        }

        #endregion

        #region Report Publisher

        public static int PublishReport(DataSet dSessionSet, int iReportID, decimal runDate,
            int iPublishFolder, bool bChartView, string strDisplayName,
            SqlConnection connection)
        {
            int iPublishResult = -1;

            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity;
            int iUserID;

            if (ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID) == false)
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            string strCommand = "p_rpt.AddToReportLibrary";

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            SqlCommand updateCmd = new SqlCommand(strCommand, connection);

            updateCmd.Parameters.Add("@entity_id", SqlDbType.Int);
            updateCmd.Parameters["@entity_id"].Value = iEntity;

            updateCmd.Parameters.Add("@report_id", SqlDbType.Int);
            updateCmd.Parameters["@report_id"].Value = iReportID;

            updateCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            updateCmd.Parameters["@session_id"].Value = dSession;

            updateCmd.Parameters.Add("@runDate", SqlDbType.Decimal);
            updateCmd.Parameters["@runDate"].Precision = 38;
            updateCmd.Parameters["@runDate"].Scale = 15;
            updateCmd.Parameters["@runDate"].Value = runDate;

            updateCmd.Parameters.Add("@folder_id", SqlDbType.Int);

            updateCmd.Parameters["@folder_id"].Value = iPublishFolder;

            updateCmd.Parameters.Add("@is_chart_view", SqlDbType.Int);

            // The bool is sent as the integer 1 or 0.
            if (bChartView == true)
            {
                updateCmd.Parameters["@is_chart_view"].Value = 1;
            }
            else
            {
                updateCmd.Parameters["@is_chart_view"].Value = 0;
            }

            // Display names longer than 80 characters are cut to 80 when sent.
            updateCmd.Parameters.Add("@display_label", SqlDbType.NVarChar, 80);
            updateCmd.Parameters["@display_label"].Value = strDisplayName;

            updateCmd.Parameters.Add("@pubreport_id", SqlDbType.Int);
            updateCmd.Parameters["@pubreport_id"].Direction = ParameterDirection.Output;

            updateCmd.CommandType = CommandType.StoredProcedure;

            updateCmd.CommandTimeout = 0;

            dataadapter.SelectCommand = updateCmd;

            dataadapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                dataadapter.UpdateCommand = updateCmd;
                dataadapter.UpdateCommand.Connection = connection;
                // The command runs directly rather than through an adapter update. The explicit
                // Open requires a closed connection, as in UpdateReference.
                dataadapter.UpdateCommand.Connection.Open();
                dataadapter.UpdateCommand.ExecuteNonQuery();
                // If the procedure returns no id, the cast of the null output throws. The catch
                // logs it, and -1 is returned.
                iPublishResult = (int)updateCmd.Parameters["@pubreport_id"].Value;
            }
            catch (SqlException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "PublishReport", connection);
            }
            catch (ArgumentException E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "PublishReport", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSessionSet, strCommand, str, "PublishReport", connection);
            }
            finally
            {
                connection.Close();
            }

            return iPublishResult;
        }

        #endregion

        #region Log Report Activity

        /// <summary>
        /// Records a report run or open as session activity. It writes the report id and an action
        /// word into the first session row, then hands the session set to LogActivity. The caller's
        /// DataSet is changed in place, and the connection is not closed here.
        /// </summary>
        public static void LogReportActivity(DataSet dSession, string strReportID, bool bPublished, SqlConnection connection)
        {
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (ParseSessionSet(dSession, out dSessionID, out iEntityID, out iUserID) == false)
            {
                dSessionID = 0;
                iEntityID = 0;
                iUserID = -1;
            }

            // The session table must contain at least one row; with none, Rows[0] throws and
            // nothing is logged.
            DataRow dr = dSession.Tables[SessionTableName].Rows[0];

            dr[SessionActivityInfo1Field] = strReportID;
            // An unpublished report is logged as "Run". A published one is logged as "Open".
            if (bPublished == false)
            {
                dr[SessionActivityInfo2Field] = "Run";
            }
            else
            {
                dr[SessionActivityInfo2Field] = "Open";
            }

            LogActivity(dSession, "Report", 0, connection, false);

            return;
        }

        #endregion

        #region UploadReportData

        /// <summary>
        /// Checks whether uploaded data can be matched to a report before the batch runs, by
        /// calling p_base.BatchPreLookup. It returns 0 when the procedure reports no result, 1 for
        /// an acceptable match and -1 for an unsupported mismatch. Unlike the other methods, it
        /// does not call KeepAlive first.
        /// </summary>
        public static int PreCheckReportData(DataSet dSession, int iReport,
            int iYear, int iPeriod, int scenario,
            int seg00, int seg01, int seg02, int seg03, int seg04,
            int seg05, int seg06, int seg07, int seg08, int seg09, int seg10,
            int iTransSupport, SqlConnection connection)
        {
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (ParseSessionSet(dSession, out dSessionID, out iEntityID, out iUserID) == false)
            {
                dSessionID = 0;
                iEntityID = 0;
                iUserID = -1;
            }

            int theResult = 0;
            int theTransOK = 0;

            SqlDataAdapter dataadapter = new SqlDataAdapter();

            string strCommand = "";
            strCommand = "p_base.BatchPreLookup";

            SqlCommand cmd = new SqlCommand(strCommand, connection);

            cmd.Parameters.Add("@entity", SqlDbType.Int);
            cmd.Parameters["@entity"].Value = iEntityID;
            cmd.Parameters.Add("@lookup_id", SqlDbType.Int);
            cmd.Parameters["@lookup_id"].Value = iReport;
            cmd.Parameters.Add("@lookup_type", SqlDbType.Int);
            cmd.Parameters["@lookup_type"].Value = 0; // report lookup is 0, account lookup is 1

            cmd.Parameters.Add("@year", SqlDbType.Int);
            cmd.Parameters["@year"].Value = iYear;
            cmd.Parameters.Add("@period", SqlDbType.Int);
            cmd.Parameters["@period"].Value = iPeriod;
            cmd.Parameters.Add("@scenario", SqlDbType.Int);
            cmd.Parameters["@scenario"].Value = scenario;
            cmd.Parameters.Add("@trans", SqlDbType.Int);
            cmd.Parameters["@trans"].Value = iTransSupport;

            cmd.Parameters.Add("@transok", SqlDbType.Int);
            cmd.Parameters["@transok"].Direction = ParameterDirection.Output;

            cmd.Parameters.Add("@result", SqlDbType.Int);
            cmd.Parameters["@result"].Direction = ParameterDirection.Output;

            // Holds the segment value for the current loop step. The switch covers 0 to 10,
            // matching the loop bounds, so every parameter gets its own argument.
            int iSegValue = -1;

            // Adds @s0 to @s10 in order. seg00 goes to @s0, seg10 to @s10, and so on.
            for (int i = 0; i <= 10; i++)
            {
                cmd.Parameters.Add("@s" + i.ToString(), SqlDbType.Int);

                switch (i)
                {
                    case 0:
                        iSegValue = seg00;
                        break;
                    case 1:
                        iSegValue = seg01;
                        break;
                    case 2:
                        iSegValue = seg02;
                        break;
                    case 3:
                        iSegValue = seg03;
                        break;
                    case 4:
                        iSegValue = seg04;
                        break;
                    case 5:
                        iSegValue = seg05;
                        break;
                    case 6:
                        iSegValue = seg06;
                        break;
                    case 7:
                        iSegValue = seg07;
                        break;
                    case 8:
                        iSegValue = seg08;
                        break;
                    case 9:
                        iSegValue = seg09;
                        break;
                    case 10:
                        iSegValue = seg10;
                        break;
                    default:
                        break;
                }

                cmd.Parameters["@s" + i.ToString()].Value = iSegValue;
            }

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.CommandTimeout = 0;

                dataadapter.SelectCommand = cmd;

                dataadapter.SelectCommand.Connection = connection;
                // This is the only method here that accepts an already open connection. It opens
                // the connection only when needed and still closes it in the finally block.
                if (dataadapter.SelectCommand.Connection.State != ConnectionState.Open)
                {
                    dataadapter.SelectCommand.Connection.Open();
                }
                dataadapter.SelectCommand.ExecuteNonQuery();

                // If either output comes back null, its cast throws and the error is logged.
                // theResult then keeps its last assignment: 0, or the raw @result when only
                // @transok was null.
                theResult = (int)cmd.Parameters["@result"].Value;
                theTransOK = (int)cmd.Parameters["@transok"].Value;

                // Return value -> there is one OR there are MANY
                // -1 =  there is potential mismatch of account attributes
                // and there are multiple matches that do not meet the supported criteria
                if (theResult != 0)
                {
                    // Example: @result 3 with @transok 2 gives 1. @result 3 with @transok 0 gives
                    // -1. @result 0 returns 0, whatever @transok is.
                    if (theTransOK >= 1)
                    {
                        theResult = 1;     // one match -> continue
                    }
                    else
                    {
                        theResult = -1;    // there is more than one possble match, and there are unsupported criteria 
                                           // differences between the report and the data 
                    }
                }
            }
            catch (SqlException exSQL)
            {
                string str = exSQL.Message;
                LogEvent(dSession, strCommand, str, "PreCheckReportData", connection);
            }
            catch (ArgumentException exArg)
            {
                string str = exArg.Message;
                LogEvent(dSession, strCommand, str, "PreCheckReportData", connection);
            }
            catch (Exception E)
            {
                string str = E.Message;
                LogEvent(dSession, strCommand, str, "PreCheckReportData", connection);
            }
            finally
            {
                connection.Close();
            }

            // On any logged failure before the outputs are read, 0 is returned. Callers cannot
            // tell this apart from a procedure result of 0.
            return theResult;
        }

        #endregion

        #endregion
    }

    #endregion // ReportDataDataAdapter
}
