/*
 * Loads report definitions and report annotations from SQL Server and writes annotation changes
 * back, as static members of a partial data-adapter class. Every method starts the same way: it
 * calls KeepAlive, reads the connection, entity and user ids from the session DataSet through
 * ParseSessionSet, and falls back to 0, 0 and -1 if that fails. It then builds parameterized SQL
 * and runs it on the caller's connection. GetReports assembles one wide query whose columns and
 * joins change with the published flag, the segment count and the report id, and it can first
 * claim a report for editing. The preview and permission checks each return a single count through
 * an output parameter. No method throws a database failure to its caller: each logs the message
 * and SQL text through LogEvent, closes the connection in finally, and returns what it has, which
 * may be an empty or partial DataSet, 0 or -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace DalsaNex
{
	public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
	{
        /// <summary>
        /// Builds and runs the report query for the session's entity. An iReportID of -1 returns
        /// every report row without segment joins. An id of 0 or more returns that report, with its
        /// header, footer, visibility and override tables merged into the same DataSet. bPublished
        /// switches the source from the live report tables to the report* snapshot tables keyed by
        /// rundate and gendate. When bLock is set and a single report is requested, the method
        /// tries to claim the report for this session before reading it.
        /// </summary>
        public static DataSet GetReports(
            DataSet dSessionSet,
            int iNumSegs,
            int iReportID,
            bool bLock,
            bool bPublished,
            decimal dRunDate,
            decimal dGenDate,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            Decimal theConnectionID;
            int theEntityID;
            int theUserID;
            // If the session set cannot be parsed, the query is still built and run, filtered to
            // entity 0, and the lock uses session id 0.
            if (!ParseSessionSet(dSessionSet, out theConnectionID, out theEntityID, out theUserID))
            {
                theConnectionID = 0;
                theEntityID = 0;
                theUserID = -1;
            }
            SqlDataAdapter adapter = new SqlDataAdapter();

            // The select is built by plain concatenation, so every fragment must end with a comma
            // or a space for the next one to join cleanly. The column aliases here become the
            // DataTable column names that callers read. Names and labels go through ISNULL, so an
            // unmatched left join yields an empty string instead of DBNull, and a missing segment
            // mask defaults to twelve zero characters.
            String sSelect = "select r.entity_id, r.report_id, r.name, r.label, r.lines lines_id, ISNULL(l.name,'') lines_name, ISNULL(l.label,'') lines_label,r.columns columns_id, ISNULL(c.name,'') columns_name, ISNULL(c.label,'') columns_label,r.tree_scenario tree_id, ISNULL(t.name,'') tree_name,";
            sSelect += "r.create_date,ISNULL(u.username,' ') created_by, ISNULL(r.modify_date,'') modify_date, ISNULL(um.username,' ') modify_by,r.is_public,";
            sSelect += "ISNULL(uo.username,' ') owned_by,r.owner owner_id,r.inactive,ISNULL(r.comment,'') comment,ISNULL(r.unlock_code,'') unlock_code, r.left_margin,r.right_margin, ";
            sSelect += "r.top_margin,r.bottom_margin, r.page_orientation, r.forecolor,r.backcolor,r.rpt_period,r.rpt_year,ISNULL(r.font,'') font, isnull(c.segment_mask,'000000000000') col_segs,isnull(l.segment_mask,'000000000000') line_segs, r.allow_chart,r.default_chart,r.chart_type,r.chart_is_3d,r.drill_order, r.number_format,r.decimals,r.rpt_use_current_year,r.rpt_use_current_period,r.rpt_use_default_yr_per,r.rpt_reverse_signs,r.rpt_suppress,r.use_default_font,r.calc_order,r.rounding,r.paper_size,r.chart_data_labels,r.chart_legend,r.covered_single,r.covered_plural,r.use_default_covered,r.format_order,r.no_prompt_override,r.rpt_suppress_cols,r.rpt_allow_show_hidden,r.no_runtime_options,r.extra_column_space,r.extra_line_space,";
            // Prompt Segments
            if (iReportID != -1)
            {
                // Eleven prompt-segment slots, numbered 00 to 10, are emitted whenever a report id
                // is given. The first iNumSegs slots get a code and label from their s-join, and
                // the rest get empty literals, so the table shape does not depend on the segment
                // count. The zero pad applies only for i below 10: i=3 gives prompt_segment_id03
                // and i=10 gives prompt_segment_id10. With iNumSegs=4, slots 00 to 03 read s00 to
                // s03 and slots 04 to 10 return ''.
                string sign = "";
                for (int i = 0; i < iNumSegs; i++)
                {
                    sign = "";
                    if (i < 10) { sign = "0"; }
                    sSelect = sSelect + "r.prompt_segment_id" + sign + i.ToString();
                    sSelect = sSelect + ",ISNULL(s" + sign + i.ToString() + ".code,'') prompt_segment_code" + sign + i.ToString();
                    sSelect = sSelect + ",ISNULL(s" + sign + i.ToString() + ".label,'') prompt_segment_label" + sign + i.ToString();
                    sSelect = sSelect + ",";
                }
                // The padding loop still reads each slot's segment id from the report row and
                // blanks only the code and label. If iNumSegs is 11 or more, this loop runs zero
                // times.
                for (int i = iNumSegs; i < 11; i++)
                {
                    sign = "";
                    if (i < 10) { sign = "0"; }
                    sSelect = sSelect + "r.prompt_segment_id" + sign + i.ToString();
                    sSelect = sSelect + ",'' prompt_segment_code" + sign + i.ToString();
                    sSelect = sSelect + ",'' prompt_segment_label" + sign + i.ToString();
                    sSelect = sSelect + ",";
                }
            }
            // default_library_folder is resolved to a folder path through the lf join, and a
            // folder with no match gives ''. locked_by comes from the session holding
            // edit_session.
            sSelect += " r.edit_session, ISNULL(us.username,' ') locked_by,ISNULL(r.last_used_date,'') last_used_date, default_library_folder, isnull(lf.fullpath,'') library_name,";



            // Unpublished reports have no run, so published is 0, rundate and gendate are zero
            // decimals, and display_label repeats the label. Published rows report 1, echo the
            // requested @rundate, and take gendate and display_label from the snapshot row.
            if (!bPublished)
            {
                sSelect = sSelect + "convert(int,0) published, convert(decimal,0) rundate,convert(decimal,0) gendate,r.label display_label,";
            }
            else
            {
                sSelect = sSelect + "convert(int,1) published, @rundate rundate,r.gendate,r.display_label,";
            }


            // expand_counter and bud_detail_counter come from the lc and lbc subqueries joined
            // below. They count the lines in the report's line set that have expand<>0 and
            // detail_type>0, or give 0 when no line matches. For an unpublished report these are
            // the same counts that PreviewExpandLines and PreviewBudgetDetailLines return for that
            // set.
            sSelect = sSelect + "r.use_alt_label,r.drilldown_type,r.include_trans,r.allow_expand,r.excel_options,r.print_scaling,r.output_device,r.output_filename,isnull(lc.c,0) expand_counter,isnull(lbc.c,0) bud_detail_counter,ISNULL(r.last_published_date,'') last_published_date,";
            sSelect = sSelect + "r.show_code_on_drilldown,r.show_drill_label,r.include_detail_rows,r.allow_detail_drilldown,r.use_full_account_label,r.show_elapsed_time,r.use_datestamp_folder,r.show_code_on_fullaccount,r.switch_to_account_drill,r.prompt_lines,r.freeze_columns,r.tab_prefix,";
            sSelect = sSelect + "r.allow_sidebar,r.input_def_filter, r.show_empty,r.rounding_order,r.suppress_dpr_on_drilldown,r.allow_bud_details, ISNULL(i.name,'') input_name, ISNULL(i.label,'') input_label,";
            // Only the unpublished from clause joins pl. Published mode therefore returns empty
            // literals so the prompt_lines_name and prompt_lines_label columns still exist.
            if (!bPublished)
            {
                sSelect = sSelect + "ISNULL(pl.name,'') prompt_lines_name, ISNULL(pl.label,'') prompt_lines_label,";
            }
            else
            {
                sSelect = sSelect + "'' prompt_lines_name,'' prompt_lines_label,";
            }
            // Appends the literal 0 and then the alias, giving a constant column named status with
            // value 0 on every row. It is the last select column, so no comma follows it.
            sSelect = sSelect + 0 + " ";
            sSelect = sSelect + "status";


            // The from clause must declare every alias used in the select list: l, c, t, i, lc,
            // lbc, lf, u, um, uo, s, us and the s00-style segment aliases. The two branches mirror
            // the two select branches above.
            sSelect = sSelect + " from ";
            if (!bPublished)
            {
                // Definitions are matched by entity and set id. lc and lbc are grouped per set_id
                // across the whole lines table and joined on r.lines alone.
                sSelect = sSelect + "reports r left join line_definitions l on r.entity_id=l.entity_id and r.lines=l.set_id left join column_definitions c on r.entity_id=c.entity_id and r.columns=c.set_id ";
                sSelect = sSelect + " left join line_definitions pl on r.entity_id=pl.entity_id and r.prompt_lines=pl.set_id ";
                sSelect = sSelect + " left join p_pln.input_def i on i.entity_id=r.entity_id and i.input_def_id=r.input_def_filter ";
                sSelect = sSelect + "left join raw_tree_scenarios t on r.entity_id=t.entity_id and r.tree_scenario=t.scenario_id ";
                sSelect = sSelect + " left join (select set_id,count(*) c from lines where expand<>0 group by set_id)  lc on lc.set_id=r.lines ";
                sSelect = sSelect + " left join (select set_id,count(*) c from lines where detail_type>0 group by set_id)  lbc on lbc.set_id=r.lines ";

            }
            else
            {
                // The published joins also match on rundate and report_id, because the snapshot
                // definition tables hold one copy per report run.
                sSelect = sSelect + "reportreport r left join reportline_definitions l on r.entity_id=l.entity_id and r.lines=l.set_id and r.rundate=l.rundate and r.report_id=l.report_id left join reportcolumn_definitions c on r.entity_id=c.entity_id and r.columns=c.set_id and r.rundate=c.rundate and r.report_id=c.report_id  ";
                sSelect = sSelect + "left join raw_tree_scenarios t on r.entity_id=t.entity_id and r.tree_scenario=t.scenario_id ";
                sSelect = sSelect + " left join p_pln.input_def i on i.entity_id=r.entity_id and i.input_def_id=r.input_def_filter ";
                sSelect = sSelect + " left join (select set_id,count(*) c from reportlines where expand<>0 group by set_id)  lc on lc.set_id=r.lines ";
                sSelect = sSelect + " left join (select set_id,count(*) c from reportlines where detail_type>0 group by set_id)  lbc on lbc.set_id=r.lines ";
            }
            sSelect = sSelect + " left join reportlib_folder_master lf on lf.entity_id=r.entity_id and lf.fid=r.default_library_folder ";
            // Creator, modifier and owner are each resolved through their own alias of users.
            sSelect = sSelect + "left join users u on r.created_by =u.user_id left join users um on r.modify_by=um.user_id left join users uo on r.owner=uo.user_id ";
            // edit_session is linked to usersession, and from there to a user, to name whoever
            // holds the report. locked_by is a single blank when no session matches.
            sSelect = sSelect + "left join usersession s on r.edit_session=s.session_id and r.entity_id=s.entity_id left join users us on us.user_id=s.user_id ";

            // Add join tables with raw_tree_summary for prompt segments
            if (iReportID != -1)
            {
                // Each active prompt segment gets its own derived table, aliased s00, s01 and so
                // on, to match the aliases in the select list. The table unions the segment's own
                // items with summary nodes for that segment number, with parent_id renamed to
                // item_id, so a prompt segment id can resolve to either kind. Only the first
                // iNumSegs segments are joined, because the padded slots were given literals.
                string sign = "";
                for (int i = 0; i < iNumSegs; i++)
                {
                    sign = "";
                    if (i < 10) { sign = "0"; }
                    if (!bPublished)
                    {
                        sSelect = sSelect + " left join (select entity_id, item_id,code,label from segment" + sign + i.ToString() + " where entity_id=@entity_id union all select entity_id,parent_id,code,label from raw_tree_summary where entity_id=@entity_id and segment_id=" + i.ToString() + ")";
                        sSelect = sSelect + " s" + sign + i.ToString() + " on s" + sign + i.ToString() + ".item_id=r.prompt_segment_id" + sign + i.ToString() + " and s" + sign + i.ToString() + ".entity_id=r.entity_id";
                    }
                    else
                    {
                        // The published variant reads the snapshot tables. Rows are narrowed by
                        // @rundate and @report_id inside the subquery and again in the join
                        // condition.
                        sSelect = sSelect + " left join (select report_id,rundate,entity_id, item_id,code,label from reportsegment" + sign + i.ToString() + " where entity_id=@entity_id and rundate=@rundate and report_id=@report_id  union all select report_id,rundate,entity_id,parent_id,code,label from reportraw_tree_summary where entity_id=@entity_id and segment_id=" + i.ToString() + " and report_id=@report_id and rundate=@rundate)";
                        sSelect = sSelect + " s" + sign + i.ToString() + " on s" + sign + i.ToString() + ".item_id=r.prompt_segment_id" + sign + i.ToString() + " and s" + sign + i.ToString() + ".entity_id=r.entity_id and s" + sign + i.ToString() + ".report_id=r.report_id and s" + sign + i.ToString() + ".rundate=r.rundate ";
                    }
                }
            }
            // The query is always scoped to the session's entity. The report id filter and the
            // gendate filter are added only when they apply.
            sSelect = sSelect + " where r.entity_id=@entity_id ";
            if (iReportID != -1)
            {
                sSelect = sSelect + " and r.report_id=@report_id";
            }
            if (bPublished)
            {
                sSelect = sSelect + " and r.gendate=@gendate";
            }


            // One command object serves two purposes. It is created with the lock statement, and
            // after any lock its CommandText is replaced by the select while every parameter stays
            // bound. The update sets edit_session only where it is still 0, so a report already
            // held by another session stays with that session and no row changes. The parameters
            // bound below therefore cover both statements; @entity_id is used only by the select.
            String sSelectLock = "update reports set edit_session=@sessionID where report_id=@report_id and edit_session=0";
            SqlCommand cmdSelect = new SqlCommand(sSelectLock, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = theEntityID;

            // @report_id is bound for any id other than -1, while @sessionID is bound only for ids
            // of 0 or more. The lock and the merges below also require an id of 0 or more.
            if (iReportID != -1)
            {
                // if we got a specific report id, add the value as a parm 
                cmdSelect.Parameters.Add("@report_id", SqlDbType.Int);
                cmdSelect.Parameters["@report_id"].Value = iReportID;
            }
            if (iReportID >= 0)
            {
                cmdSelect.Parameters.Add("@sessionID", SqlDbType.Decimal);
                cmdSelect.Parameters["@sessionID"].Value = theConnectionID;
            }
            if (bPublished)
            {
                // Both dates are passed as decimal(38,15), so up to 15 fractional digits reach the
                // comparison with the snapshot columns.
                cmdSelect.Parameters.Add("@rundate", SqlDbType.Decimal);
                cmdSelect.Parameters["@rundate"].Precision = 38;
                cmdSelect.Parameters["@rundate"].Scale = 15;
                cmdSelect.Parameters["@rundate"].Value = dRunDate;
                cmdSelect.Parameters.Add("@gendate", SqlDbType.Decimal);
                cmdSelect.Parameters["@gendate"].Precision = 38;
                cmdSelect.Parameters["@gendate"].Scale = 15;
                cmdSelect.Parameters["@gendate"].Value = dGenDate;
            }


            // Create the SelectCommand. 
            adapter.SelectCommand = cmdSelect;
            DataSet ds = new DataSet();

            // AddWithKey makes Fill load primary-key and column metadata along with the data, so
            // the filled table carries keys and column constraints.
            adapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            if (iReportID >= 0)
            {
                // For a single report, the header, footer, visibility and override tables are
                // fetched by their own methods and merged into ds before the main query runs. The
                // caller then gets everything in one DataSet. These calls sit outside the try, so
                // an exception escaping them is not caught here.
                DataSet dHeaderFooterSet = GetReportHeaders(dSessionSet, iReportID, connection);
                ds.Merge(dHeaderFooterSet);
                DataSet dFooterSet = GetReportFooters(dSessionSet, iReportID, connection);
                ds.Merge(dFooterSet);
                DataSet dVisibilitySet = GetReportVisibility(dSessionSet, iReportID, connection);
                ds.Merge(dVisibilitySet);
                DataSet dOverrideSet = GetReportOverrides(dSessionSet, iReportID, iNumSegs, connection);
                ds.Merge(dOverrideSet);
            }
            try
            {
                if (iReportID >= 0)
                {
                    // CheckForOrphanedSessions runs on every single-report read, before the lock
                    // attempt and whether or not bLock is set.
                    CheckForOrphanedSessions(connection);
                    // lock the report if specified
                    if (bLock)
                    {
                        // The lock statement is executed directly, and the connection is closed
                        // again. Fill below opens a closed connection itself and closes it when it
                        // is done.
                        adapter.SelectCommand.Connection = connection;
                        if (adapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                            adapter.SelectCommand.Connection.Open();
                        adapter.SelectCommand.ExecuteNonQuery();
                        adapter.SelectCommand.Connection.Close();
                    }
                }
                // then get the values no matter what
                sSelectLock = sSelect;
                // Reusing sSelectLock for the select text means a failure during Fill logs the
                // select statement, while a failure during the lock logs the update statement.
                adapter.SelectCommand.CommandText = sSelectLock;
                // Call Fill to populate the Dataset.
                adapter.Fill(ds, ReportsTableName);
                // Columns built from expressions can arrive read-only when key schema is loaded.
                // These four columns, status, comment and the unlock-code and font fields named by
                // the class constants, are reopened so callers can edit them on the returned rows.
                ds.Tables[ReportsTableName].Columns["status"].ReadOnly = false;
                ds.Tables[ReportsTableName].Columns["comment"].ReadOnly = false;
                ds.Tables[ReportsTableName].Columns[ReportsUnlockCodeField].ReadOnly = false;
                ds.Tables[ReportsTableName].Columns[ReportsFontField].ReadOnly = false;
            }
            catch (SqlException exp)
            {
                // The failure is logged and swallowed. The DataSet is still returned and may hold
                // only the merged tables, with no reports table at all.
                String sMessage = exp.Message;
                LogEvent(dSessionSet, sSelectLock, sMessage, "GetReports", connection);
            }
            catch (ArgumentException exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelectLock, remarks, "GetReports", connection);
            }
            catch (Exception exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelectLock, remarks, "GetReports", connection);
            }
            finally
            {
                // The connection is closed on every path, even when the caller passed it in open.
                connection.Close();
            }
            return ds;
        }

        /// <summary>
        /// Counts the lines in line set iSetID whose expand flag is non-zero. The select assigns
        /// the count to an output parameter instead of returning a result set, so ExecuteNonQuery
        /// is enough to run it. The query filters only on set_id; the parsed entity and user ids
        /// are not used.
        /// </summary>
        public static int PreviewExpandLines(
            DataSet dSessionSet,
            int iSetID,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            Decimal theConnectionID;
            int theEntityID;
            int theUserID;
            if (!ParseSessionSet(dSessionSet, out theConnectionID, out theEntityID, out theUserID))
            {
                theConnectionID = 0;
                theEntityID = 0;
                theUserID = -1;
            }

            SqlDataAdapter adapter = new SqlDataAdapter();

            String sSelect = "select @counter=count(*) from lines where expand<>0 and set_id=@set_id";
            // Create the SelectCommand.
            SqlCommand cmdSelect = new SqlCommand(sSelect, connection);
            // This stays 0 when anything below throws, so a caller cannot tell an error apart from
            // a set with no expanding lines.
            int iNumLinesToExpand = 0;
            try
            {
                cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
                cmdSelect.Parameters["@set_id"].Value = iSetID;

                cmdSelect.Parameters.Add("@counter", SqlDbType.Int);
                cmdSelect.Parameters["@counter"].Direction = ParameterDirection.Output;

                adapter.SelectCommand = cmdSelect;
                adapter.SelectCommand.CommandText = sSelect;

                adapter.SelectCommand.Connection = connection;
                if (adapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                    adapter.SelectCommand.Connection.Open();
                adapter.SelectCommand.ExecuteNonQuery();
                // count(*) always yields a value, so after a successful run the output parameter
                // holds an int and the cast does not meet DBNull.
                iNumLinesToExpand = (int)cmdSelect.Parameters["@counter"].Value;
            }
            catch (SqlException exp)
            {
                String sMessage = exp.Message;
                LogEvent(dSessionSet, sSelect, sMessage, "PreviewExpandLines", connection);
            }
            catch (ArgumentException exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelect, remarks, "PreviewExpandLines", connection);
            }
            catch (Exception exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelect, remarks, "PreviewExpandLines", connection);
            }
            finally
            {
                connection.Close();
            }
            return iNumLinesToExpand;
        }


        /// <summary>
        /// Follows the same pattern as PreviewExpandLines, but counts lines whose detail_type is
        /// greater than 0. For example, a set whose lines have detail types 0, 2 and 1 returns 2.
        /// Any failure returns 0.
        /// </summary>
        public static int PreviewBudgetDetailLines(
        DataSet dSessionSet,
        int iSetID,
        SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            Decimal theConnectionID;
            int theEntityID;
            int theUserID;
            if (!ParseSessionSet(dSessionSet, out theConnectionID, out theEntityID, out theUserID))
            {
                theConnectionID = 0;
                theEntityID = 0;
                theUserID = -1;
            }

            SqlDataAdapter adapter = new SqlDataAdapter();

            String sSelect = "select @counter=count(*) from lines where detail_type>0 and set_id=@set_id";
            // Create the SelectCommand.
            SqlCommand cmdSelect = new SqlCommand(sSelect, connection);
            int iNumLinesToDetail = 0;
            try
            {
                cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
                cmdSelect.Parameters["@set_id"].Value = iSetID;

                cmdSelect.Parameters.Add("@counter", SqlDbType.Int);
                cmdSelect.Parameters["@counter"].Direction = ParameterDirection.Output;

                adapter.SelectCommand = cmdSelect;
                adapter.SelectCommand.CommandText = sSelect;

                adapter.SelectCommand.Connection = connection;
                if (adapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                    adapter.SelectCommand.Connection.Open();
                adapter.SelectCommand.ExecuteNonQuery();
                iNumLinesToDetail = (int)cmdSelect.Parameters["@counter"].Value;
            }
            catch (SqlException exp)
            {
                String sMessage = exp.Message;
                LogEvent(dSessionSet, sSelect, sMessage, "PreviewBudgetDetailLines", connection);
            }
            catch (ArgumentException exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelect, remarks, "PreviewBudgetDetailLines", connection);
            }
            catch (Exception exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelect, remarks, "PreviewBudgetDetailLines", connection);
            }
            finally
            {
                connection.Close();
            }

            return iNumLinesToDetail;
        }

        /// <summary>
        /// Returns how many assignment rows grant generate permission on report iSetID. A row
        /// counts if it is assigned to the session user, to the negated iRole, or to the fixed
        /// value -32768. A result above 0 means at least one grant applies, and any failure returns
        /// 0.
        /// </summary>
        public static int CheckReportGeneration(
            DataSet dSessionSet,
            int iSetID,
            int iRole,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            Decimal theConnectionID;
            int theEntityID;
            int theUserID;
            if (!ParseSessionSet(dSessionSet, out theConnectionID, out theEntityID, out theUserID))
            {
                theConnectionID = 0;
                theEntityID = 0;
                theUserID = -1;
            }

            SqlDataAdapter adapter = new SqlDataAdapter();

            // The role is matched as its negation, so role 5 matches rows with user_id -5. Because
            // the where clause requires a.can_generate = 1, every counted row has a matching
            // assignment.
            String sSelect = "select @counter=count(*) from (select isnull(a.can_generate,0) vis from reports r left join report_assign a on r.report_id = a.report_id and r.entity_id = a.entity_id where r.report_id = @report_id and (a.user_id = @user_id or a.user_id = @role_id * -1 or a.user_id = -32768) and a.can_generate = 1) x";
            // Create the SelectCommand.
            SqlCommand cmdSelect = new SqlCommand(sSelect, connection);
            int iCanGenerate = 0;
            try
            {
                cmdSelect.Parameters.Add("@report_id", SqlDbType.Int);
                cmdSelect.Parameters["@report_id"].Value = iSetID;

                cmdSelect.Parameters.Add("@user_id", SqlDbType.Int);
                // With the fallback user id of -1, the @user_id test matches the same rows as role
                // 1 would.
                cmdSelect.Parameters["@user_id"].Value = theUserID;

                cmdSelect.Parameters.Add("@role_id", SqlDbType.Int);
                cmdSelect.Parameters["@role_id"].Value = iRole;

                cmdSelect.Parameters.Add("@counter", SqlDbType.Int);
                cmdSelect.Parameters["@counter"].Direction = ParameterDirection.Output;

                adapter.SelectCommand = cmdSelect;
                adapter.SelectCommand.CommandText = sSelect;

                adapter.SelectCommand.Connection = connection;
                if (adapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                    adapter.SelectCommand.Connection.Open();
                adapter.SelectCommand.ExecuteNonQuery();
                iCanGenerate = (int)cmdSelect.Parameters["@counter"].Value;

            }
            catch (SqlException exp)
            {
                String sMessage = exp.Message;
                LogEvent(dSessionSet, sSelect, sMessage, "CheckReportGeneration", connection);
            }
            catch (ArgumentException exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelect, remarks, "CheckReportGeneration", connection);
            }
            catch (Exception exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelect, remarks, "CheckReportGeneration", connection);
            }
            finally
            {
                connection.Close();
            }

            return iCanGenerate;
        }

        /// <summary>
        /// Loads every annotation recorded for one report run into the ReportAnnotationsTable
        /// table, together with the commenter's username. iReportID is matched against the map
        /// table's report_id, and annotations join through reportlib_id. The returned report_id
        /// column therefore holds the map's reportlib_id value. Rows come ordered by row number,
        /// with the newest comment first within each row.
        /// </summary>
        public static DataSet GetReportAnnotations(
            DataSet dSessionSet,
            int iReportID,
            decimal runDate,
            SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            Decimal theConnectionID;
            int theEntityID;
            int theUserID;
            if (!ParseSessionSet(dSessionSet, out theConnectionID, out theEntityID, out theUserID))
            {
                theConnectionID = 0;
                theEntityID = 0;
                theUserID = -1;
            }
            SqlDataAdapter adapter = new SqlDataAdapter();

            String sSelect = "select comment_id,a.rundate,a.report_id,row_num,column_num";
            // All eleven prompt-segment columns, 00 to 10, are selected whatever the entity's
            // segment count, matching the columns that AnnotateReport inserts.
            for (int i = 0; i < 11; i++)
            {
                sSelect += ",prompt_segment_id";
                if (i < 10) { sSelect += "0"; }
                sSelect += i.ToString();
            }
            sSelect += ",comment,isnull(u.username,'') comment_by,a.comment_by comment_by_id,comment_date,comment_type,comment_link_id  from report_annotations a inner join reportreport_map m on a.entity_id=m.entity_id and a.rundate=m.rundate and a.report_id=m.reportlib_id left join users u on a.comment_by=u.user_id where a.entity_id=@entity_id and m.report_id=@report_id and a.rundate=@rundate";
            sSelect += " order by row_num,comment_date desc";
            SqlCommand cmdSelect = new SqlCommand(sSelect, connection);
            cmdSelect.Parameters.Add("@report_id", SqlDbType.Int);
            cmdSelect.Parameters["@report_id"].Value = iReportID;

            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = theEntityID;

            // The run date uses the same decimal(38,15) shape as in GetReports, so it compares
            // with the stored rundate at full scale.
            cmdSelect.Parameters.Add("@rundate", SqlDbType.Decimal);
            cmdSelect.Parameters["@rundate"].Precision = 38;
            cmdSelect.Parameters["@rundate"].Scale = 15;

            cmdSelect.Parameters["@rundate"].Value = runDate;

            adapter.SelectCommand = cmdSelect;
            DataSet ds = new DataSet();

            adapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            try
            {
                adapter.SelectCommand.CommandText = sSelect;
                // On failure nothing is filled, and the returned DataSet has no annotation table.
                adapter.Fill(ds, ReportAnnotationsTable);
            }
            catch (SqlException exp)
            {
                String sMessage = exp.Message;
                LogEvent(dSessionSet, sSelect, sMessage, "GetReportAnnotations", connection);
            }
            catch (ArgumentException exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelect, remarks, "GetReportAnnotations", connection);
            }
            catch (Exception exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sSelect, remarks, "GetReportAnnotations", connection);
            }
            finally
            {
                connection.Close();
            }
            return ds;

        }


        /// <summary>
        /// Commits changes to a report annotation
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="dAnnotationInfo"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static int AnnotateReport(
            DataSet dSessionSet,
            DataSet dAnnotationInfo,
            SqlConnection connection)
        {
            // retVal starts at -1 and ends as the id of the last row processed. That is the new
            // identity for an insert or the existing id for an update; ids of earlier rows are not
            // returned.
            int retVal = -1;

            // Only the first table's name is checked. A DataSet whose first table has another
            // name, or whose annotation table is empty, returns -1 without touching the database.
            if (dAnnotationInfo.Tables[0].TableName != ReportAnnotationsTable) { return -1; } // Table does not exist. Error!

            if (dAnnotationInfo.Tables[ReportAnnotationsTable].Rows.Count == 0) { return -1; }
            KeepAlive(dSessionSet, connection);
            Decimal theConnectionID;
            int theEntityID;
            int theUserID;
            if (!ParseSessionSet(dSessionSet, out theConnectionID, out theEntityID, out theUserID))
            {
                theConnectionID = 0;
                theEntityID = 0;
                theUserID = -1;
            }
            SqlDataAdapter adapter = new SqlDataAdapter();

            String sUpdate = "";
            try
            {
                int iComment_id = -1;
                // Each row is sent as its own statement, and this method opens no transaction. If
                // a row fails, for example on an unparsable report_id or link id, the rows before
                // it stay written, the rest are skipped, and retVal keeps the last successful id.
                foreach (DataRow dRow in dAnnotationInfo.Tables[ReportAnnotationsTable].Rows)
                {
                    // Get comment ID. If it is <0, insert a new record in the database, otherwise update
                    iComment_id = Int32.Parse(dRow[ReportAnnotationsCommentIDField].ToString());
                    // The command starts with whatever sUpdate held from the previous row. Its
                    // text is replaced before execution, once the row's operation is known.
                    SqlCommand cmdExec = new SqlCommand(sUpdate, connection);

                    // These don't change
                    cmdExec.Parameters.Add("@entity_id", SqlDbType.Int);
                    // These parameters are bound on both paths. The update statement uses only
                    // @comment, @comment_id and @entity_id, and leaves the rest unused.
                    cmdExec.Parameters["@entity_id"].Value = theEntityID;

                    cmdExec.Parameters.Add("@report_id", SqlDbType.Int);
                    cmdExec.Parameters["@report_id"].Value = SqlInt32.Parse(dRow["report_id"].ToString());
                    // @comment_id gets a value only on the update path. On insert it becomes an
                    // output that SCOPE_IDENTITY fills.
                    cmdExec.Parameters.Add("@comment_id", SqlDbType.Int);

                    cmdExec.Parameters.Add("@rundate", SqlDbType.Decimal);
                    cmdExec.Parameters["@rundate"].Precision = 38;
                    cmdExec.Parameters["@rundate"].Scale = 15;
                    cmdExec.Parameters["@rundate"].Value = SqlDecimal.Parse(dRow[ReportAnnotationsRunDateField].ToString());

                    cmdExec.Parameters.Add("@comment_by", SqlDbType.Int);
                    // The author is always the session user, never a value from the row, and it is
                    // -1 when the session could not be parsed.
                    cmdExec.Parameters["@comment_by"].Value = theUserID;

                    cmdExec.Parameters.Add("@row_num", SqlDbType.Int);
                    cmdExec.Parameters["@row_num"].Value = SqlInt32.Parse(dRow[ReportAnnotationsRowNumField].ToString());

                    // The comment is bound as nvarchar with a size of 1000.
                    cmdExec.Parameters.Add("@comment", SqlDbType.NVarChar, 1000);
                    cmdExec.Parameters["@comment"].Value = new SqlString(dRow["comment"].ToString());

                    cmdExec.Parameters.Add("@comment_type", SqlDbType.SmallInt);
                    cmdExec.Parameters["@comment_type"].Value = SqlInt16.Parse(dRow[ReportAnnotationsCommentTypeField].ToString());

                    cmdExec.Parameters.Add("@comment_link_id", SqlDbType.UniqueIdentifier);
                    // comment_link_id must parse as a GUID. An empty or malformed value throws a
                    // FormatException, which the general handler below catches.
                    cmdExec.Parameters["@comment_link_id"].Value = SqlGuid.Parse(dRow[ReportAnnotationsCommentItemIDField].ToString());

                    // Check what type of Update Operation needs to take place.
                    if (iComment_id < 0)
                    {
                        // A new annotation stores all eleven prompt-segment ids from the row,
                        // which ties it to that exact segment selection. Each of these columns
                        // must exist in the row and parse as an int.
                        for (int i = 0; i < 11; i++)
                        {
                            string sign = "prompt_segment_id";
                            if (i < 10) { sign += "0"; }
                            sign += i.ToString();
                            cmdExec.Parameters.Add("@" + sign, SqlDbType.Int);
                            cmdExec.Parameters["@" + sign].Value = SqlInt32.Parse(dRow[sign].ToString());
                        }

                        sUpdate = "insert into report_annotations(entity_id,rundate,report_id,comment_by,row_num";
                        for (int i = 0; i < 11; i++)
                        {
                            sUpdate += ",prompt_segment_id";
                            if (i < 10) { sUpdate += "0"; }
                            sUpdate += i.ToString();
                        }
                        sUpdate += ",comment,comment_date,comment_type,comment_link_id) values (@entity_id,@rundate,@report_id,@comment_by,@row_num";
                        for (int i = 0; i < 11; i++)
                        {
                            sUpdate += ",@prompt_segment_id";
                            if (i < 10) { sUpdate += "0"; }
                            sUpdate += i.ToString();
                        }
                        // comment_date comes from the server clock through GETDATE. SCOPE_IDENTITY
                        // returns the identity created by this insert and writes it into the
                        // @comment_id output.
                        sUpdate += ",@comment,GETDATE(),@comment_type,@comment_link_id) select @comment_id=SCOPE_IDENTITY()";
                        cmdExec.Parameters["@comment_id"].Direction = ParameterDirection.Output;
                    }
                    else
                    {

                        // An existing annotation can only have its text changed; rundate, row,
                        // type, link and segments keep their inserted values. The entity_id test
                        // limits the update to the session's entity.
                        sUpdate = "update report_annotations set comment=@comment where comment_id=@comment_id and entity_id=@entity_id";
                        cmdExec.Parameters["@comment_id"].Value = iComment_id;
                    }

                    // Create the UpdateCommand
                    adapter.UpdateCommand = cmdExec;
                    adapter.UpdateCommand.CommandText = sUpdate;
                    adapter.UpdateCommand.Connection = connection;
                    if (adapter.UpdateCommand.Connection.State != System.Data.ConnectionState.Open)
                        adapter.UpdateCommand.Connection.Open();

                    // Execute the Update Statement
                    adapter.UpdateCommand.ExecuteNonQuery();
                    if (iComment_id < 0)
                    {
                        // Reads the identity that the insert placed in the output parameter.
                        retVal = (int)cmdExec.Parameters["@comment_id"].Value;
                    }
                    else { retVal = iComment_id; }

                }
            }
            catch (SqlException exp)
            {
                // sUpdate is assigned only after a row's parameters are parsed. A parse failure on
                // a later row therefore logs the previous row's statement, or an empty string on
                // the first row.
                String sMessage = exp.Message;
                LogEvent(dSessionSet, sUpdate, sMessage, "AnnotateReport", connection);
            }
            catch (ArgumentException exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sUpdate, remarks, "AnnotateReport", connection);
            }
            catch (Exception exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sUpdate, remarks, "AnnotateReport", connection);
            }
            finally
            {
                connection.Close();
            }
            return retVal;
        }


        /// <summary>
        /// Removes a report annotation
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="dAnnotationInfo"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static int RemoveReportAnnotation(
            DataSet dSessionSet,
            DataSet dAnnotationInfo,
            SqlConnection connection)
        {
            // retVal is the id of the last row sent for deletion, or -1 when no row had an id of 0
            // or more.
            int retVal = -1;

            // Applies the same guard as AnnotateReport: a wrong first table, or an empty
            // annotation table, returns -1 with no database call.
            if (dAnnotationInfo.Tables[0].TableName != ReportAnnotationsTable) { return -1; } // Table does not exist. Error!

            if (dAnnotationInfo.Tables[ReportAnnotationsTable].Rows.Count == 0) { return -1; }
            KeepAlive(dSessionSet, connection);
            Decimal theConnectionID;
            int theEntityID;
            int theUserID;
            if (!ParseSessionSet(dSessionSet, out theConnectionID, out theEntityID, out theUserID))
            {
                theConnectionID = 0;
                theEntityID = 0;
                theUserID = -1;
            }
            SqlDataAdapter adapter = new SqlDataAdapter();

            String sDelete = "";
            try
            {
                int iComment_id = -1;
                foreach (DataRow dRow in dAnnotationInfo.Tables[ReportAnnotationsTable].Rows)
                {
                    // Get comment ID. Only existing records (ID >= 0) are deleted
                    iComment_id = Int32.Parse(dRow[ReportAnnotationsCommentIDField].ToString());
                    // The command text is empty until a deletable row sets it below.
                    SqlCommand cmdExec = new SqlCommand(sDelete, connection);

                    cmdExec.Parameters.Add("@comment_id", SqlDbType.Int);
                    cmdExec.Parameters.Add("@entity_id", SqlDbType.Int);
                    cmdExec.Parameters["@entity_id"].Value = theEntityID;
                    // Rows with a negative comment id were never stored, so they are skipped.
                    // Deletion is scoped by entity as well as id, so an id from another entity
                    // deletes nothing. ExecuteNonQuery's row count is not checked, so retVal is
                    // set even when no row matched.
                    if (iComment_id >= 0)
                    {
                        sDelete = "delete report_annotations where comment_id=@comment_id and entity_id=@entity_id";
                        cmdExec.Parameters["@comment_id"].Value = iComment_id;

                        // Create the DeleteCommand
                        adapter.DeleteCommand = cmdExec;
                        adapter.DeleteCommand.CommandText = sDelete;
                        adapter.DeleteCommand.Connection = connection;
                        if (adapter.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
                            adapter.DeleteCommand.Connection.Open();

                        // Execute the Delete Statement
                        adapter.DeleteCommand.ExecuteNonQuery();
                        retVal = iComment_id;

                    }
                }
            }
            catch (SqlException exp)
            {
                String sMessage = exp.Message;
                LogEvent(dSessionSet, sDelete, sMessage, "RemoveReportAnnotation", connection);
            }
            catch (ArgumentException exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sDelete, remarks, "RemoveReportAnnotation", connection);
            }
            catch (Exception exp)
            {
                string remarks = exp.Message;
                LogEvent(dSessionSet, sDelete, remarks, "RemoveReportAnnotation", connection);
            }
            finally
            {
                // The connection is closed after the loop, whether all rows were processed or an
                // exception stopped it part way.
                connection.Close();
            }
            return retVal;
        }

    }
}
