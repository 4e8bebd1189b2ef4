/*
 * Builds one DataSet holding what is needed to export a chosen set of reports, line sets and
 * column sets for the session's entity, and separately lists that entity's report groups.
 * CatalogExport sorts the requested element ids into three comma-separated lists. It then runs a
 * fixed sequence of SELECT statements through one shared SqlCommand and SqlDataAdapter, fills each
 * result into its own DataSet and merges it into the returned one. Override rows read partway
 * through extend the line-set list, so they have to be read before the line queries. Each query
 * step catches and logs its own exception and then closes the connection, so a failed step leaves
 * its table out without stopping the steps after it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
    public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
    {
        #region Methods
        /// <summary>
        /// Returns a DataSet of report, line, column and entity-wide tables, plus per-segment tree
        /// tables when bIncludeSegments is true. dExportSet must carry a table named "Exports" with
        /// ElementID and ElementType columns. Database errors are passed to LogEvent rather than
        /// thrown, so the caller gets whatever tables were filled, and the log is the only trace of
        /// a step that failed.
        /// </summary>
        public static DataSet CatalogExport(DataSet dSessionSet, DataSet dExportSet, Boolean bIncludeSegments, SqlConnection connection)
        {
            // Loop counter for the per-segment block at the end, which runs it from 0 through 10.
            int iSegment;
            // SECURITY : Keep session alive
            KeepAlive(dSessionSet, connection);
            // Filled by ParseSessionSet from dSessionSet; iEntityId becomes the @entity_id value
            // for every entity-filtered query below.
            decimal dRowVersion;
            Int32 iEntityId;
            Int32 iUserId;
            // When ParseSessionSet returns false, the else branch overwrites whatever the out
            // parameters were given.
            if (ParseSessionSet(dSessionSet, out dRowVersion, out iEntityId, out iUserId))
            { 
                // ---- Continue
            }
            else
            { 
                // no parameters ? - use defaults
                dRowVersion = decimal.Zero;
                // With these defaults every entity-filtered query below runs for entity 0,
                // including the focus query's first branch.
                iEntityId = 0;
                iUserId = -1;
            }
            // ----
            SqlDataAdapter da = new SqlDataAdapter();
            // ----
            string sReportIds = "";
            // Each list collects ids as text such as "7,12,30" for direct use inside a SQL in
            // (...) clause. They start empty so that the first id gets no leading comma.
            string sLineSetIds = "";
            string sColumnSetIds = "";
            // ----
            DataTable tblExport = dExportSet.Tables["Exports"];
            // ----
            foreach (DataRow rExportRow in tblExport.Rows)
            {
                // Each cell goes through ToString and then int.Parse. A null cell gives empty text
                // and non-numeric text throws FormatException here, outside any try block, so the
                // exception leaves the method before any query runs.
                Int32 iElementId = int.Parse(rExportRow["ElementID"].ToString());
                Int32 iElementType = int.Parse(rExportRow["ElementType"].ToString());
                // ElementType 0 adds to the report list, 1 to the line-set list and 2 to the
                // column-set list; rows with any other type are skipped without notice.
                if (iElementType == 0)
                {
                    // A comma is added only once the list is non-empty, so ids 7 then 12 give "7"
                    // and then "7,12". Because each id has passed through int.Parse, the text
                    // holds only digits, minus signs and commas.
                    if (sReportIds != "")
                        sReportIds = sReportIds + ",";

                    sReportIds = sReportIds + iElementId.ToString();
                }
                else if (iElementType == 1)
                {
                    // Joined the same way as the report list; the override step further down
                    // appends more ids to this list.
                    if (sLineSetIds != "")
                        sLineSetIds = sLineSetIds + ",";

                    sLineSetIds = sLineSetIds + iElementId.ToString();
                }
                else if (iElementType == 2)
                {
                    // Joined the same way; nothing else in the method adds to the column-set list.
                    if (sColumnSetIds != "")
                        sColumnSetIds = sColumnSetIds + ",";

                    sColumnSetIds = sColumnSetIds + iElementId.ToString();
                }
            }
            // ---- Reports
            string sSelectReports =
                "select * from reports where " +
                "entity_id=@entity_id " +
                "and report_id in (" + sReportIds + ")";

            // This one command is reused by every later step, each of which swaps its CommandText
            // and keeps the @entity_id parameter. If no type 0 rows were given, sReportIds is
            // empty and the text ends in an empty in-list; whatever Fill then throws is logged
            // like any other failure.
            SqlCommand cmdReport = new SqlCommand(sSelectReports, connection);
            // Bound once. Query texts that do not mention @entity_id leave it unused, so it can
            // stay on the shared command for the whole method.
            cmdReport.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdReport.Parameters["@entity_id"].Value = iEntityId;

            // The adapter keeps pointing at this same command object for every step; only its text
            // changes.
            da.SelectCommand = cmdReport;

            // Accumulates the whole export. Each later step fills a DataSet of its own and merges
            // it in here, so the result has one table per step name.
            DataSet dsReportList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            // With AcceptChangesDuringFill false the fetched rows stay in the Added state instead
            // of Unchanged, and the merges carry that state into dsReportList. AddWithKey brings
            // primary-key information along, so Merge can match rows by key.
            da.AcceptChangesDuringFill = false;
            try
            {
                // Fill opens the connection if it is closed. If this query fails, dsReportList
                // stays empty but the method carries on to the next step.
                da.Fill(dsReportList, "ReportList");
            }
            catch (SqlException ex)
            {
                // All three catch blocks log the same way: the SQL text, the exception message and
                // the method name go to LogEvent. Nothing is rethrown, and every step below
                // repeats this pattern.
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectReports, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectReports, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectReports, sMessage, "CatalogExport", connection);
            }
            finally
            {
                // Closing in finally means every step ends with the connection closed, whether
                // Fill succeeded or not. The next Fill then has to reopen it.
                connection.Close();
            }
            // ---- Headers
            string sSelectHeaders =
                "select * from report_headers where " +
                "report_id in (" + sReportIds + ")";

            // Reassigns the same command object. The next line overwrites its text, so each step
            // must set its own text before filling.
            da.SelectCommand = cmdReport;
            // Headers are selected by report id alone, with no entity filter; the @entity_id
            // parameter stays attached and unused.
            da.SelectCommand.CommandText = sSelectHeaders;

            // A separate DataSet per step keeps one failed Fill from leaving partial state in
            // dsReportList.
            DataSet dsHeaders = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named ReportHeaderList and is merged into dsReportList once the
                // finally block has closed the connection.
                da.Fill(dsHeaders, "ReportHeaderList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectHeaders, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectHeaders, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectHeaders, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsHeaders);
            // ---- Footers
            string sSelectFooters =
                "select * from report_footers where " +
                "report_id in (" + sReportIds + ")";
            // Footers follow the header step: same report-id list, no entity filter.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectFooters;

            DataSet dsFooters = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named ReportFooterList.
                da.Fill(dsFooters, "ReportFooterList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectFooters, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectFooters, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectFooters, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ---- Overrides
            dsReportList.Merge(dsFooters);

            // This step has to run before the four line steps, because its rows add alternate
            // line-set ids to sLineSetIds and those steps read that list.
            string sSelectOverride =
                "select * from p_rpt.report_override where " +
                "report_id in (" + sReportIds + ")";
            da.SelectCommand = cmdReport;
            // The text again uses only sReportIds, so an empty report list affects this step the
            // same way as the header and footer steps.
            da.SelectCommand.CommandText = sSelectOverride;

            DataSet dsOverride = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The result table is named by ReportOverridesTableName, and the loop below reads
                // its rows back under that same name.
                da.Fill(dsOverride, ReportOverridesTableName);

                // The loop runs only after a successful Fill. If Fill throws, the loop is skipped
                // and sLineSetIds keeps only the requested ids.
                foreach (DataRow rOverrideRow in dsOverride.Tables[ReportOverridesTableName].Rows)
                {
                    // A row with a null field names no alternate line set and is skipped.
                    if (rOverrideRow.IsNull(ReportOverridesAltLinesField)) continue;
                    // Text that does not parse throws FormatException, which the general catch
                    // logs. dsOverride is already filled, so it is still merged, but ids from rows
                    // after the failing one are not added.
                    Int32 iLineId = int.Parse(rOverrideRow[ReportOverridesAltLinesField].ToString());
                    // The same line set can now appear twice: a requested 4 plus an override
                    // naming 4 gives "4,4". An in-list accepts repeats, so each matching row is
                    // still returned once.
                    if (sLineSetIds != "") sLineSetIds = sLineSetIds + ",";
                    sLineSetIds = sLineSetIds + iLineId.ToString();
                }
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectOverride, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectOverride, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectOverride, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsOverride);
            // ---- Line Defs
            string sSelectLineDefs =
                "select * from line_definitions where " +
                "entity_id=@entity_id " +
                "and set_id in (" + sLineSetIds + ")";

            // Line definitions are the only line step filtered by entity as well as by set id;
            // lines, line calcs and line attributes filter by set id alone.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectLineDefs;

            DataSet dsLineDefsList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named LineDefList. If sLineSetIds is still empty, the text ends in
                // an empty in-list and the failure is logged like any other.
                da.Fill(dsLineDefsList, "LineDefList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLineDefs, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLineDefs, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLineDefs, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsLineDefsList);
            // ---- Lines
            string sSelectLines =
                "select * from lines where " +
                "set_id in (" + sLineSetIds + ")";

            // Lines are selected by the same set-id list, including the override ids added above.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectLines;

            DataSet dsLinesList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named LinesList.
                da.Fill(dsLinesList, "LinesList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLines, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLines, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLines, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsLinesList);
            // ---- Line Calcs
            string sSelectLineCalcs =
                "select * from line_calcs where " +
                "set_id in (" + sLineSetIds + ")";

            // Line calcs are selected by the same set-id list.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectLineCalcs;

            DataSet dsLineCalcsList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named LineCalcsList.
                da.Fill(dsLineCalcsList, "LineCalcsList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLineCalcs, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLineCalcs, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLineCalcs, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsLineCalcsList);
            // ---- Line Attributes
            string sSelectLineAttributes =
                "select * from line_attributes where " +
                "set_id in (" + sLineSetIds + ")";

            // Line attributes are selected by the same set-id list; this is the last step that
            // reads sLineSetIds.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectLineAttributes;

            DataSet dsLineAttributesList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named LineAttributesList.
                da.Fill(dsLineAttributesList, "LineAttributesList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLineAttributes, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLineAttributes, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectLineAttributes, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsLineAttributesList);

            // ---- Column Defs
            string sSelectColumnDefs =
                "select * from column_definitions where " +
                "entity_id=@entity_id " +
                "and set_id in (" + sColumnSetIds + ")";

            // The column steps mirror the line steps: definitions filter by entity and set id,
            // while columns and column headers filter by set id only, all from sColumnSetIds.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectColumnDefs;

            DataSet dsColumnDefsList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named ColumnsDefList.
                da.Fill(dsColumnDefsList, "ColumnsDefList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectColumnDefs, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectColumnDefs, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectColumnDefs, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsColumnDefsList);
            // ---- Columns
            string sSelectColumns =
                "select * from columns where " +
                "set_id in (" + sColumnSetIds + ")";

            // Columns are selected by the column-set list alone.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectColumns;

            DataSet dsColumnsList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named ColumnsList.
                da.Fill(dsColumnsList, "ColumnsList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectColumns, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectColumns, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectColumns, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsColumnsList);
            // ---- Column Headers
            string sSelectColumnHeaders =
                "select * from column_headers where " +
                "set_id in (" + sColumnSetIds + ")";

            // Column headers are selected by the column-set list alone; this is the last step that
            // depends on the export rows.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectColumnHeaders;

            DataSet dsColumnHeadersList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named ColumnHeadersList.
                da.Fill(dsColumnHeadersList, "ColumnHeadersList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectColumnHeaders, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectColumnHeaders, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectColumnHeaders, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsColumnHeadersList);
            // ---- Entity
            string sSelectEntity =
                "select * from entities where " +
                "entity_id=@entity_id";

            // From here on, the queries read entity-wide tables using only @entity_id, so their
            // results do not depend on which elements were requested.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectEntity;

            DataSet dsEntityList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named EntitiesList and holds the rows of entities whose id matches
                // the session entity.
                da.Fill(dsEntityList, "EntitiesList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectEntity, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectEntity, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectEntity, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsEntityList);

            // ----
            // ---- Load focus definitions
            // Budget detail attributes are defined on entity 0 for all entities.
            string sSelectFocus =
                "select entity_id,attr_type+4 attr_type,col_num,name,label from transaction_attr"
                + " where entity_id=@entity_id " 
                + " union all select entity_id, attr_type+5 attr_type,col_num,name,label from p_pln.budget_attr"
                + " where entity_id=0";

            // Two sources are combined into one result: transaction attributes for the session
            // entity with attr_type raised by 4, and budget attributes from entity 0 with
            // attr_type raised by 5. A stored attr_type of 1 therefore reads as 5 in the first
            // branch and 6 in the second. union all keeps every row, duplicates included.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectFocus;

            DataSet dsFocusList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // Both branches land in the single table transaction_attr_export, with the columns
                // entity_id, attr_type, col_num, name and label.
                da.Fill(dsFocusList, "transaction_attr_export");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectFocus, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectFocus, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectFocus, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsFocusList);
            // ---- Load GL Year definitions
            string sSelectGLYear =
                "select * from gl_year where " +
                "entity_id=@entity_id";

            // GL year rows are selected by entity alone.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectGLYear;

            DataSet dsGLYearList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named GLYearList.
                da.Fill(dsGLYearList, "GLYearList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectGLYear, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectGLYear, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectGLYear, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsGLYearList);
            // ---- Load GL Calendar definitions
            string sSelectGLCalendar =
                "select * from gl_calendar where " +
                "entity_id=@entity_id";

            // GL calendar rows are selected by entity alone.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectGLCalendar;

            DataSet dsGLCalendarList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named GLCalendarList.
                da.Fill(dsGLCalendarList, "GLCalendarList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectGLCalendar, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectGLCalendar, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectGLCalendar, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsGLCalendarList);
            // ----
            // ---- Load number formats
            string sSelectNumberFormats =
                "select * from number_formats where " +
                "entity_id=@entity_id";

            // Number formats are selected by entity alone.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectNumberFormats;

            DataSet dsNumberFormatsList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named NumberFormatsList.
                da.Fill(dsNumberFormatsList, "NumberFormatsList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectNumberFormats, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectNumberFormats, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectNumberFormats, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsNumberFormatsList);
            // ----
            // ---- Load book codes
            string sSelectBookCodes =
                "select * from book_codes where " +
                "entity_id=@entity_id";

            // Book codes are selected by entity alone.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectBookCodes;

            DataSet dsBookCodesList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named BookCodesList.
                da.Fill(dsBookCodesList, "BookCodesList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectBookCodes, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectBookCodes, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectBookCodes, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsBookCodesList);
            // ---- Load Segment definitions
            string sSelectSegmentDefs =
                "select * from segments where " +
                "entity_id=@entity_id";

            // Segment definitions are always loaded, whatever bIncludeSegments says; only the
            // per-segment tables in the loop depend on that flag.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectSegmentDefs;

            DataSet dsSegmentDefs = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named SegmentDefList.
                da.Fill(dsSegmentDefs, "SegmentDefList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectSegmentDefs, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectSegmentDefs, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectSegmentDefs, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsSegmentDefs);
            // ---- Load Summary definitions
            string sSelectSummaries =
                "select * from raw_tree_summary where " +
                "entity_id=@entity_id";

            // Summary rows come from raw_tree_summary and are selected by entity alone; like the
            // segment definitions, they do not depend on bIncludeSegments.
            da.SelectCommand = cmdReport;
            da.SelectCommand.CommandText = sSelectSummaries;

            DataSet dsSummaryList = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            da.AcceptChangesDuringFill = false;
            try
            {
                // The table is named SummaryList.
                da.Fill(dsSummaryList, "SummaryList");
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectSummaries, sMessage, "CatalogExport", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectSummaries, sMessage, "CatalogExport", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelectSummaries, sMessage, "CatalogExport", connection);
            }
            finally
            {
                connection.Close();
            }
            // ----
            dsReportList.Merge(dsSummaryList);
            // ---- Load raw trees
            for (iSegment = 0; iSegment < 11; iSegment++)
            {
                // ---- Load lookup
                string sSelectSegmentValueLookup =
                    "select * from segment";
                // Each table name is a base name plus a two-digit segment number: 3 gives
                // "segment03" and 10 gives "segment10". The zero is added only below 10, and the
                // loop stops at 10, so every suffix has exactly two digits.
                if (iSegment < 10)
                    sSelectSegmentValueLookup = sSelectSegmentValueLookup + "0";
                sSelectSegmentValueLookup = sSelectSegmentValueLookup + iSegment.ToString();
                // The where clause comes after the suffix, giving for example "select * from
                // segment03 where entity_id=@entity_id".
                sSelectSegmentValueLookup = sSelectSegmentValueLookup + " where entity_id=@entity_id";

                // The command text is set even when bIncludeSegments is false; in that case it is
                // never run.
                da.SelectCommand = cmdReport;
                da.SelectCommand.CommandText = sSelectSegmentValueLookup;
                // Stays empty when segments are excluded, so merging it below adds nothing.
                DataSet dsSegmentValueLookup = new DataSet();
                // ----
                if (bIncludeSegments)
                {
                    // Each of the five per-segment queries runs only when this flag is true, so
                    // with it false the loop makes no database calls. With it true, 11 segments
                    // times 5 queries gives up to 55 extra tables.
                    da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
                    da.AcceptChangesDuringFill = false;
                    try
                    {
                        // The result table takes the same two-digit name as the SQL table, so each
                        // segment's rows stay in their own table after merging, segment00 through
                        // segment10.
                        string sSegmentName = "segment";
                        if (iSegment < 10) sSegmentName = sSegmentName + "0";
                        sSegmentName = sSegmentName + iSegment.ToString();
                        // A missing table or any other error for one segment number is logged, and
                        // the loop goes on to the next query.
                        da.Fill(dsSegmentValueLookup, sSegmentName);
                    }
                    catch (SqlException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectSegmentValueLookup, sMessage, "CatalogExport", connection);
                    }
                    catch (ArgumentException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectSegmentValueLookup, sMessage, "CatalogExport", connection);
                    }
                    catch (System.Exception ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectSegmentValueLookup, sMessage, "CatalogExport", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                // ----
                dsReportList.Merge(dsSegmentValueLookup);

                // ---- Load segment details
                string sSelectSegmentDetail =
                    "select * from segment_detail";
                // Segment detail rows use the same two-digit naming, giving segment_detail00
                // through segment_detail10.
                if (iSegment < 10)
                    sSelectSegmentDetail = sSelectSegmentDetail + "0";
                sSelectSegmentDetail = sSelectSegmentDetail + iSegment.ToString();
                sSelectSegmentDetail = sSelectSegmentDetail + " where entity_id=@entity_id";

                da.SelectCommand = cmdReport;
                da.SelectCommand.CommandText = sSelectSegmentDetail;
                DataSet dsSegmentDetail = new DataSet();
                // ----
                if (bIncludeSegments)
                {
                    da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
                    da.AcceptChangesDuringFill = false;
                    try
                    {
                        // The result table name matches the SQL table name, as in the lookup step.
                        string sSegmentName = "segment_detail";
                        if (iSegment < 10) sSegmentName = sSegmentName + "0";
                        sSegmentName = sSegmentName + iSegment.ToString();
                        da.Fill(dsSegmentDetail, sSegmentName);
                    }
                    catch (SqlException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectSegmentDetail, sMessage, "CatalogExport", connection);
                    }
                    catch (ArgumentException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectSegmentDetail, sMessage, "CatalogExport", connection);
                    }
                    catch (System.Exception ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectSegmentDetail, sMessage, "CatalogExport", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                // ----
                dsReportList.Merge(dsSegmentDetail);

                // ---- Load raw tree
                string sSelectRawTree =
                    "select * from raw_trees";
                // Raw tree rows use the same naming, giving raw_trees00 through raw_trees10.
                if (iSegment < 10)
                    sSelectRawTree = sSelectRawTree + "0";
                sSelectRawTree = sSelectRawTree + iSegment.ToString();
                sSelectRawTree = sSelectRawTree + " where entity_id=@entity_id";

                da.SelectCommand = cmdReport;
                da.SelectCommand.CommandText = sSelectRawTree;
                DataSet dsRawTree = new DataSet();
                // ----
                if (bIncludeSegments)
                {
                    da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
                    da.AcceptChangesDuringFill = false;
                    try
                    {
                        // The result table name matches the SQL table name.
                        string sSegmentName = "raw_trees";
                        if (iSegment < 10) sSegmentName = sSegmentName + "0";
                        sSegmentName = sSegmentName + iSegment.ToString();
                        da.Fill(dsRawTree, sSegmentName);
                    }
                    catch (SqlException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectRawTree, sMessage, "CatalogExport", connection);
                    }
                    catch (ArgumentException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectRawTree, sMessage, "CatalogExport", connection);
                    }
                    catch (System.Exception ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectRawTree, sMessage, "CatalogExport", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                // ----
                dsReportList.Merge(dsRawTree);
                // ---- Load raw tree ranges
                string sSelectRawTreeRanges =
                    "select * from raw_tree_range";
                // Raw tree range rows use the same naming, giving raw_tree_range00 through
                // raw_tree_range10.
                if (iSegment < 10)
                    sSelectRawTreeRanges = sSelectRawTreeRanges + "0";
                sSelectRawTreeRanges = sSelectRawTreeRanges + iSegment.ToString();
                sSelectRawTreeRanges = sSelectRawTreeRanges + " where entity_id=@entity_id";

                da.SelectCommand = cmdReport;
                da.SelectCommand.CommandText = sSelectRawTreeRanges;
                DataSet dsRawTreeRanges = new DataSet();
                // ----
                if (bIncludeSegments)
                {
                    da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
                    da.AcceptChangesDuringFill = false;
                    try
                    {
                        // The result table name matches the SQL table name.
                        string sSegmentName = "raw_tree_range";
                        if (iSegment < 10) sSegmentName = sSegmentName + "0";
                        sSegmentName = sSegmentName + iSegment.ToString();
                        da.Fill(dsRawTreeRanges, sSegmentName);
                    }
                    catch (SqlException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectRawTreeRanges, sMessage, "CatalogExport", connection);
                    }
                    catch (ArgumentException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectRawTreeRanges, sMessage, "CatalogExport", connection);
                    }
                    catch (System.Exception ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectRawTreeRanges, sMessage, "CatalogExport", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                // ----
                dsReportList.Merge(dsRawTreeRanges);
                // ---- Load rar tree exceptions
                string sSelectRawTreeExceptions =
                    "select * from raw_tree_exceptions";
                // Raw tree exception rows use the same naming; this is the last of the five
                // queries per segment.
                if (iSegment < 10)
                    sSelectRawTreeExceptions = sSelectRawTreeExceptions + "0";
                sSelectRawTreeExceptions = sSelectRawTreeExceptions + iSegment.ToString();
                sSelectRawTreeExceptions = sSelectRawTreeExceptions + " where entity_id=@entity_id";

                da.SelectCommand = cmdReport;
                da.SelectCommand.CommandText = sSelectRawTreeExceptions;
                DataSet dsRawTreeExceptions = new DataSet();
                // ----
                if (bIncludeSegments)
                {
                    da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
                    da.AcceptChangesDuringFill = false;
                    try
                    {
                        // The result table name matches the SQL table name.
                        string sSegmentName = "raw_tree_exceptions";
                        if (iSegment < 10) sSegmentName = sSegmentName + "0";
                        sSegmentName = sSegmentName + iSegment.ToString();
                        da.Fill(dsRawTreeExceptions, sSegmentName);
                    }
                    catch (SqlException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectRawTreeExceptions, sMessage, "CatalogExport", connection);
                    }
                    catch (ArgumentException ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectRawTreeExceptions, sMessage, "CatalogExport", connection);
                    }
                    catch (System.Exception ex)
                    {
                        string sMessage = ex.Message;
                        LogEvent(dSessionSet, sSelectRawTreeExceptions, sMessage, "CatalogExport", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                // ----
                dsReportList.Merge(dsRawTreeExceptions);
            }

            // Returned once every step has run, whatever failed along the way; a failed step shows
            // only in the log and as a missing table.
            return dsReportList;
        }
        /// <summary>
        /// Lists the session entity's report groups, ordered by name, in one table named by
        /// ReportGroupsTableName. Session handling and error logging follow the same pattern as
        /// CatalogExport, and a failed query gives back an empty DataSet instead of an exception.
        /// </summary>
        public static DataSet GetReportGroupsList(DataSet dSessionSet, SqlConnection connection)
        {
            // SECURITY : Keep session alive
            KeepAlive(dSessionSet, connection);
            decimal dRowVersion;
            Int32 iEntityId;
            Int32 iUserId;
            // When ParseSessionSet returns false, the defaults below apply and the groups of
            // entity 0 are listed.
            if (ParseSessionSet(dSessionSet, out dRowVersion, out iEntityId, out iUserId))
            { 
                // ---- Continue
            }
            else
            { 
                // no parameters ? - use defaults
                dRowVersion = decimal.Zero;
                iEntityId = 0;
                iUserId = -1;
            }
            // ----
            SqlDataAdapter da = new SqlDataAdapter();
            // ----
            string sSelect = 
                "select report_group_id, name, label,comment from p_rpt.report_collections where entity_id=@entity_id order by name";

            // A fresh command, selecting only report_group_id, name, label and comment for one
            // entity.
            SqlCommand cmdSelect = new SqlCommand(sSelect, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityId;

            da.SelectCommand = cmdSelect;

            // On failure this DataSet stays empty and is still returned.
            DataSet dsReportGroup = new DataSet();
            // ----
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            // AcceptChangesDuringFill keeps its default of true here, so these rows arrive
            // Unchanged, unlike the rows from CatalogExport.
            try
            {
                // AddWithKey brings primary-key information into the table, the same as in every
                // CatalogExport step.
                da.Fill(dsReportGroup, ReportGroupsTableName);
            }
            catch (SqlException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelect, sMessage, "GetReportGroupsList", connection);
            }
            catch (ArgumentException ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelect, sMessage, "GetReportGroupsList", connection);
            }
            catch (System.Exception ex)
            {
                string sMessage = ex.Message;
                LogEvent(dSessionSet, sSelect, sMessage, "GetReportGroupsList", connection);
            }
            finally
            {
                // Closes the connection whether or not the fill succeeded.
                connection.Close();
            }
            // ----
            return dsReportGroup;
        }
        #endregion
    }
}
