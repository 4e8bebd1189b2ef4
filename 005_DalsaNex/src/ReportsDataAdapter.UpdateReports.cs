/*
 * Writes edited report definitions from a DataSet back to the reports table, and removes a report
 * through a stored procedure. UpdateReports builds one parameterized UPDATE and declares its
 * parameter types once. It then refills the parameter values from each row of the reports table,
 * runs the command, and sums the affected-row counts. DeleteReport makes a single call to
 * p_base.RemoveReport and then clears the report's folder entries. Both methods first pass the
 * session DataSet to KeepAlive and ParseSessionSet, take the entity and user from it, and log
 * failures through LogEvent instead of throwing, so the caller gets back a count.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Text;

namespace DalsaNex
{
    public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
    {

        /// <summary>
        /// Returns the total number of database rows changed across all input rows. A row that
        /// fails to parse or execute adds nothing to that total, and the loop moves on to the next
        /// row. The shared connection is closed after every row and reopened for the next one.
        /// </summary>
        public static int UpdateReports (
                                System.Data.DataSet dSessionSet,                            
                                System.Data.DataSet dReports,
                                System.Data.SqlClient.SqlConnection connection)
        {
            // Only the first table of dReports is checked by name. If that table is not the
            // reports table, nothing is written and 0 is returned, even if the reports table sits
            // at another index.
            if( dReports.Tables[0].TableName != ReportsTableName )
                return 0;

            // An empty reports table returns 0 before KeepAlive or ParseSessionSet are called, so
            // no session work happens for a no-op update.
            if( dReports.Tables[ReportsTableName].Rows.Count == 0 )
                return 0;

            GarvizaDataAdapter.KeepAlive( dSessionSet, connection );

            decimal dbid;
            int iEntity, iUser;
            // If the session DataSet cannot be parsed, the update still runs with entity 0 and
            // user -1. The WHERE clause then matches only reports stored under entity 0, and
            // modify_by and owner are written as -1.
            if( ParseSessionSet( dSessionSet, out dbid, out iEntity, out iUser ) == false )
            {
                dbid = 0;
                iEntity = 0;
                iUser = -1;
            }

            // The adapter is only used as a holder for UpdateCommand below. Execution goes through
            // ExecuteNonQuery, not adapter.Update, so the DataSet's row states are neither read
            // nor changed.
            SqlDataAdapter sqlDA = new SqlDataAdapter();

            //the prompt_segment_idNN parameters are added in a loop
            string strUpdateCommand = "update reports set name=@name,label=@label,lines=@lines,columns=@columns, "
                + "tree_scenario=@tree_scenario,modify_by=@modify_by,modify_date=GETDATE(), "
                + "is_public=@public, owner=@owner, inactive=@inactive, comment=@comment,"
                + "unlock_code=@unlock_code,allow_chart=@allow_chart,default_chart=@default_chart,"
                + "chart_type=@chart_type,chart_is_3d=@chart_is_3d,drill_order=@drill_order,"
                + "number_format=@number_format,decimals=@decimals";

            // strPad is reused by all three prompt_segment_id loops. Each loop resets it before
            // use, so a value left over from one loop never leaks into the next.
            string strPad = "";

            // Appends eleven SET pairs, for j = 0 through 10. Indexes below 10 get a leading zero,
            // so j = 3 gives ",prompt_segment_id03=@prompt_segment_id03" and j = 10 gives
            // ",prompt_segment_id10=@prompt_segment_id10". This naming must match the loops that
            // add the parameters and fill their values, or the command fails when it executes.
            for( int j = 0; j < 11; j++ )
            {
                strPad = "";
                if( j < 10 )
                    strPad = "0";

                strUpdateCommand = strUpdateCommand + ",prompt_segment_id" + strPad + j.ToString() 
                                + "=@prompt_segment_id" + strPad + j.ToString();
            }

            // This fragment starts with a comma because the loop above leaves the string ending on
            // the last prompt_segment_id pair.
            strUpdateCommand = strUpdateCommand +
                ",rpt_year=@rpt_year,rpt_period=@rpt_period,rpt_use_current_year=@rpt_use_current_year," +
                "rpt_use_current_period=@rpt_use_current_period,rpt_use_default_yr_per="
                + "@rpt_use_default_yr_per," +
                "rpt_reverse_signs=@rpt_reverse_signs," +
                "rpt_suppress=@rpt_suppress,use_default_font=@use_default_font," +
                "calc_order=@calc_order," +
                "rounding=@rounding,paper_size=@paper_size,chart_data_labels=@chart_data_labels," +
                "chart_legend=@chart_legend,covered_single=@covered_single,covered_plural=@covered_plural," +
                "use_default_covered=@use_default_covered,"
                + "format_order=@format_order,no_prompt_override=@no_prompt_override," +
                "rpt_suppress_cols=@rpt_suppress_cols,rpt_allow_show_hidden=@rpt_allow_show_hidden,"
                + "no_runtime_options=@no_runtime_options,extra_column_space=@extra_column_space,"
                + "extra_line_space=@extra_line_space";

            // This fragment deliberately ends with a trailing comma, because the next fragment
            // begins directly with prompt_lines. Dropping either comma would produce invalid SQL.
            strUpdateCommand = strUpdateCommand + ", left_margin=@lmargin, right_margin=@rmargin, "
                + "top_margin=@tmargin,bottom_margin=@bmargin,page_orientation=@orientation,"
                + "font=@font,forecolor=@forecolor,"
                + "backcolor=@backcolor,default_library_folder=@default_library_folder,"
                + "use_alt_label=@use_alt_label,drilldown_type=@drilldown_type,include_trans=@include_trans,"
                + "allow_expand=@allow_expand,excel_options=@excel_options,print_scaling=@print_scaling,"
                + "output_device=@output_device,"
                + "output_filename=@output_filename,show_code_on_drilldown=@show_code_on_drilldown,"
                + "show_drill_label=@show_drill_label,include_detail_rows=@include_detail_rows,"
                + "allow_detail_drilldown=@allow_detail_drilldown,use_full_account_label=@use_full_account_label,"
                + "show_elapsed_time=@show_elapsed_time,use_datestamp_folder=@use_datestamp_folder,"
                + "show_code_on_fullaccount=@show_code_on_fullaccount,"
                + "switch_to_account_drill=@switch_to_account_drill," ;

            // The WHERE clause filters on both entity_id and report_id. A row's report_id
            // therefore only updates a report belonging to the session's entity, never a report
            // with the same id under another entity.
            strUpdateCommand = strUpdateCommand + "prompt_lines =@prompt_lines,freeze_columns=@freeze_columns,"
                + "tab_prefix=@tab_prefix,allow_sidebar=@allow_sidebar,input_def_filter=@input_def_filter,"
                + "show_empty=@show_empty,rounding_order=@rounding_order,suppress_dpr_on_drilldown=@suppress_dpr_on_drilldown,"
                + "allow_bud_details=@allow_bud_details "
                + "where entity_id=@entity and report_id=@report_id";

            // The command text is fixed at this point. The same SqlCommand object is reused for
            // every row, with only its parameter values changing between executions.
            SqlCommand sqlCommand = new SqlCommand( strUpdateCommand, connection );

            //Add the parameters after the update command is set
            sqlCommand.Parameters.Add("@report_id", SqlDbType.Int);
            sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
            // The NVarChar sizes given here set how much of each string value is sent. A column
            // wider in the database still receives at most this many characters.
            sqlCommand.Parameters.Add("@name",SqlDbType.NVarChar, 24);
            sqlCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            sqlCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
            sqlCommand.Parameters.Add("@unlock_code", SqlDbType.NVarChar,250);
            sqlCommand.Parameters.Add("@drill_order", SqlDbType.NVarChar, 23);
            sqlCommand.Parameters.Add("@font", SqlDbType.NVarChar, 80);
            sqlCommand.Parameters.Add("@forecolor", SqlDbType.Int);
            sqlCommand.Parameters.Add("@backcolor", SqlDbType.Int);
            sqlCommand.Parameters.Add("@lines", SqlDbType.Int);
            sqlCommand.Parameters.Add("@columns", SqlDbType.Int);
            sqlCommand.Parameters.Add("@tree_scenario", SqlDbType.Int);
            sqlCommand.Parameters.Add("@modify_by", SqlDbType.Int);
            // SmallInt parameters are later filled with SqlInt16.Parse. A row value outside -32768
            // to 32767, or one that is not numeric, throws before execution and skips that row.
            sqlCommand.Parameters.Add("@public", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@inactive", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@allow_chart", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@default_chart", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@chart_type", SqlDbType.Int);
            sqlCommand.Parameters.Add("@chart_is_3d", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@number_format", SqlDbType.Int);
            sqlCommand.Parameters.Add("@decimals", SqlDbType.Int);
            sqlCommand.Parameters.Add("@orientation", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@rpt_year", SqlDbType.Int);
            sqlCommand.Parameters.Add("@rpt_period", SqlDbType.Int);
            sqlCommand.Parameters.Add("@rpt_use_current_period", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@rpt_use_current_year", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@rpt_use_default_yr_per", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@rpt_reverse_signs", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@rpt_suppress", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@rpt_suppress_cols", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@rpt_allow_show_hidden", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@use_default_font", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@owner", SqlDbType.Int);
            sqlCommand.Parameters.Add("@calc_order", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@rounding", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@paper_size", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@chart_data_labels", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@chart_legend", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@covered_single", SqlDbType.NVarChar, 250);
            sqlCommand.Parameters.Add("@covered_plural", SqlDbType.NVarChar, 250);
            sqlCommand.Parameters.Add("@use_default_covered", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@format_order", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@no_prompt_override", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@no_runtime_options", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@extra_column_space", SqlDbType.Int);
            sqlCommand.Parameters.Add("@extra_line_space", SqlDbType.Int);
            sqlCommand.Parameters.Add("@default_library_folder", SqlDbType.Int);
            sqlCommand.Parameters.Add("@use_alt_label", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@drilldown_type", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@include_trans", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@allow_expand", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@excel_options", SqlDbType.Int);
            sqlCommand.Parameters.Add("@print_scaling", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@output_device", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@use_datestamp_folder", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@output_filename", SqlDbType.NVarChar, 250);
            sqlCommand.Parameters.Add("@show_code_on_drilldown", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@show_drill_label", SqlDbType.NVarChar, 23);
            sqlCommand.Parameters.Add("@include_detail_rows", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@allow_detail_drilldown", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@use_full_account_label", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@show_elapsed_time", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@show_code_on_fullaccount", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@switch_to_account_drill", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@prompt_lines", SqlDbType.Int);
            sqlCommand.Parameters.Add("@freeze_columns", SqlDbType.Int);
            sqlCommand.Parameters.Add("@tab_prefix", SqlDbType.NVarChar, 10);
            sqlCommand.Parameters.Add("@allow_sidebar", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@input_def_filter", SqlDbType.Int);
            sqlCommand.Parameters.Add("@show_empty", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@rounding_order", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@suppress_dpr_on_drilldown", SqlDbType.SmallInt);
            sqlCommand.Parameters.Add("@allow_bud_details", SqlDbType.SmallInt);

            // Adds @prompt_segment_id00 through @prompt_segment_id10 as Int parameters. The
            // padding rule is the same as in the SET loop above, so both produce matching names.
            for( int k = 0; k < 11; k++ )
            {
                strPad = "";
                if( k < 10 )
                    strPad = "0";

                string strThisPrompt = "@prompt_segment_id" + strPad + k.ToString();
                sqlCommand.Parameters.Add( strThisPrompt, SqlDbType.Int );
            }

            // The margin parameters use short names (@lmargin and so on) that differ from their
            // column names. The SET clause above maps them, for example left_margin=@lmargin.
            sqlCommand.Parameters.Add( "@lmargin", SqlDbType.Int );
            sqlCommand.Parameters.Add( "@rmargin", SqlDbType.Int );
            sqlCommand.Parameters.Add( "@tmargin", SqlDbType.Int );
            sqlCommand.Parameters.Add( "@bmargin", SqlDbType.Int );

            int iRows = 0;
            // Each row is handled in its own try block, so one bad row does not stop the rest.
            // Values are read by column name, which means every column referenced below must exist
            // in the table.
            foreach (System.Data.DataRow rowReport in dReports.Tables[ReportsTableName].Rows)
            {
                try
                {
                    // The buffer is created with a capacity of 5000, and the same limit is passed
                    // to Mask. The builder's contents after the call become the @unlock_code
                    // value, not the raw unlock code from the row.
                    StringBuilder lpsUnlockMask = new StringBuilder("", 5000  );
                    NativeMethods.Mask(rowReport[ReportsUnlockCodeField].ToString(), lpsUnlockMask, 5000);

                    sqlCommand.Parameters["@unlock_code"].Value = new SqlString(lpsUnlockMask.ToString());
                    // Every numeric value goes through ToString and then Parse. A DBNull cell
                    // yields an empty string, which makes the Parse throw; the outer catch then
                    // logs the error and the row is not updated.
                    sqlCommand.Parameters["@report_id"].Value = SqlInt32.Parse(rowReport["report_id"].ToString());
                    // The entity always comes from the session, never from the row, so the WHERE
                    // clause is scoped to the caller's entity.
                    sqlCommand.Parameters["@entity"].Value = iEntity;
                    sqlCommand.Parameters["@lines"].Value = SqlInt32.Parse(rowReport[ReportsLinesIDField].ToString());
                    sqlCommand.Parameters["@columns"].Value = SqlInt32.Parse(rowReport[ReportsColumnsIDField].ToString());
                    sqlCommand.Parameters["@tree_scenario"].Value = SqlInt32.Parse(rowReport[ReportsTreeIDField].ToString());
                    sqlCommand.Parameters["@name"].Value = new SqlString(rowReport["name"].ToString());
                    sqlCommand.Parameters["@label"].Value = new SqlString(rowReport["label"].ToString());
                    // modify_by is set from the session user, not from the row. modify_date is set
                    // by GETDATE() in the SQL text instead of through a parameter.
                    sqlCommand.Parameters["@modify_by"].Value = SqlInt32.Parse(iUser.ToString());
                    sqlCommand.Parameters["@public"].Value = SqlInt16.Parse(rowReport[ReportsIsPublicField].ToString());
                    sqlCommand.Parameters["@comment"].Value = new SqlString(rowReport["comment"].ToString());
                    sqlCommand.Parameters["@inactive"].Value = SqlInt16.Parse(rowReport[ReportsInactiveField].ToString());
                    sqlCommand.Parameters["@allow_chart"].Value = SqlInt16.Parse(rowReport[ReportsAllowChartField].ToString());
                    sqlCommand.Parameters["@default_chart"].Value = SqlInt16.Parse(rowReport[ReportsDefaultChartField].ToString());
                    sqlCommand.Parameters["@chart_type"].Value = SqlInt32.Parse(rowReport[ReportsChartTypeField].ToString());
                    sqlCommand.Parameters["@chart_is_3d"].Value = SqlInt16.Parse(rowReport[ReportsChartIs3DField].ToString());
                    sqlCommand.Parameters["@drill_order"].Value = new SqlString(rowReport[ReportsDrillOrderField].ToString());
                    sqlCommand.Parameters["@number_format"].Value = SqlInt32.Parse(rowReport[ReportsNumberFormatField].ToString());
                    sqlCommand.Parameters["@font"].Value = new SqlString(rowReport[ReportsFontField].ToString());
                    sqlCommand.Parameters["@forecolor"].Value = SqlInt32.Parse(rowReport[ReportsForecolorField].ToString());
                    sqlCommand.Parameters["@backcolor"].Value = SqlInt32.Parse(rowReport[ReportsBackcolorField].ToString());
                    sqlCommand.Parameters["@decimals"].Value = SqlInt32.Parse(rowReport[ReportsDecimalsField].ToString());
                    sqlCommand.Parameters["@lmargin"].Value = SqlInt32.Parse(rowReport[ReportsLeftMarginField].ToString());
                    sqlCommand.Parameters["@rmargin"].Value = SqlInt32.Parse(rowReport[ReportsRightMarginField].ToString());
                    sqlCommand.Parameters["@tmargin"].Value = SqlInt32.Parse(rowReport[ReportsTopMarginField].ToString());
                    sqlCommand.Parameters["@bmargin"].Value = SqlInt32.Parse(rowReport[ReportsBottomMarginField].ToString());
                    sqlCommand.Parameters["@orientation"].Value = SqlInt16.Parse(rowReport[ReportsOrientationField].ToString());
                    sqlCommand.Parameters["@rpt_year"].Value = SqlInt32.Parse(rowReport[ReportsDefaultYearField].ToString());
                    sqlCommand.Parameters["@rpt_period"].Value = SqlInt32.Parse(rowReport[ReportsDefaultPeriodField].ToString());
                    sqlCommand.Parameters["@rpt_use_current_period"].Value = SqlInt16.Parse(rowReport[ReportsUseCurrentPeriodField].ToString());
                    sqlCommand.Parameters["@rpt_use_current_year"].Value = SqlInt16.Parse(rowReport[ReportsUseCurrentYearField].ToString());
                    sqlCommand.Parameters["@rpt_use_default_yr_per"].Value = SqlInt16.Parse(rowReport[ReportUseDefaultYearPeriodField].ToString());
                    sqlCommand.Parameters["@rpt_reverse_signs"].Value = SqlInt16.Parse(rowReport[ReportReverseSignField].ToString());
                    sqlCommand.Parameters["@rpt_suppress"].Value = SqlInt16.Parse(rowReport[ReportSuppressZeroLinesField].ToString());
                    sqlCommand.Parameters["@rpt_suppress_cols"].Value = SqlInt16.Parse(rowReport[ReportSuppressZeroColumnsField].ToString());
                    sqlCommand.Parameters["@rpt_allow_show_hidden"].Value = SqlInt16.Parse(rowReport[ReportAllowShowHiddenColumnsField].ToString());
                    sqlCommand.Parameters["@calc_order"].Value = SqlInt16.Parse(rowReport[ReportsCalcOrderField].ToString());
                    sqlCommand.Parameters["@rounding"].Value = SqlInt16.Parse(rowReport[ReportsRoundingField].ToString());
                    sqlCommand.Parameters["@paper_size"].Value = SqlInt16.Parse(rowReport[ReportsPaperSizeField].ToString());
                    sqlCommand.Parameters["@chart_data_labels"].Value = SqlInt16.Parse(rowReport[ReportsChartDataLabelsField].ToString());
                    sqlCommand.Parameters["@chart_legend"].Value = SqlInt16.Parse(rowReport[ReportsChartLegendField].ToString());
                    sqlCommand.Parameters["@covered_single"].Value = new SqlString(rowReport[ReportsPeriodCoveredSingleField].ToString());
                    sqlCommand.Parameters["@covered_plural"].Value = new SqlString(rowReport[ReportsPeriodCoveredPluralField].ToString());
                    sqlCommand.Parameters["@use_default_covered"].Value = SqlInt16.Parse(rowReport[ReportsPeriodUseDefaultCovered].ToString());
                    sqlCommand.Parameters["@format_order"].Value = SqlInt16.Parse(rowReport[ReportsFormatOrderField].ToString());
                    sqlCommand.Parameters["@no_prompt_override"].Value = SqlInt16.Parse(rowReport[ReportsNoPromptOverrideField].ToString());
                    sqlCommand.Parameters["@no_runtime_options"].Value = SqlInt16.Parse(rowReport[ReportsNoRuntimeOptionsField].ToString());
                    sqlCommand.Parameters["@extra_column_space"].Value = SqlInt32.Parse(rowReport[ReportsExtraColumnSpaceField].ToString());
                    sqlCommand.Parameters["@extra_line_space"].Value = SqlInt32.Parse(rowReport[ReportsExtraLineSpaceField].ToString());
                    sqlCommand.Parameters["@use_default_font"].Value = SqlInt16.Parse(rowReport[ReportsUseDefaultFontField].ToString());
                    // owner is also written from the session user rather than read from the row,
                    // so every saved report gets the updating user as its owner.
                    sqlCommand.Parameters["@owner"].Value = iUser;
                    sqlCommand.Parameters["@default_library_folder"].Value = SqlInt32.Parse(rowReport[ReportsDefaultLibraryFolder].ToString());
                    sqlCommand.Parameters["@use_alt_label"].Value = SqlInt16.Parse(rowReport[ReportsUseAltLabelField].ToString());
                    sqlCommand.Parameters["@drilldown_type"].Value = SqlInt16.Parse(rowReport[ReportsDrillDownTypeField].ToString());
                    sqlCommand.Parameters["@include_trans"].Value = SqlInt16.Parse(rowReport[ReportsIncludeTransDetailField].ToString());
                    sqlCommand.Parameters["@allow_expand"].Value = SqlInt16.Parse(rowReport[ReportsAllowExpandField].ToString());
                    sqlCommand.Parameters["@excel_options"].Value = SqlInt32.Parse(rowReport[ReportsExcelOptionsField].ToString());
                    sqlCommand.Parameters["@print_scaling"].Value = SqlInt16.Parse(rowReport[ReportsPrintScalingField].ToString());
                    sqlCommand.Parameters["@output_device"].Value = SqlInt16.Parse(rowReport[ReportsOutputDeviceField].ToString());
                    // This column is read by its literal name rather than through a field constant
                    // like its neighbours. Renaming the column means changing this string.
                    sqlCommand.Parameters["@use_datestamp_folder"].Value = SqlInt16.Parse(rowReport["use_datestamp_folder"].ToString());
                    sqlCommand.Parameters["@output_filename"].Value = new SqlString(rowReport[ReportsOutputFilenameField].ToString());
                    sqlCommand.Parameters["@show_code_on_drilldown"].Value = SqlInt16.Parse(rowReport[ReportsShowCodeOnDrilldownField].ToString());
                    sqlCommand.Parameters["@show_drill_label"].Value = new SqlString(rowReport[ReportsShowLabelOnDrilldownField].ToString());
                    sqlCommand.Parameters["@include_detail_rows"].Value = SqlInt16.Parse(rowReport[ReportsIncludeDetailRowsField].ToString());
                    sqlCommand.Parameters["@allow_detail_drilldown"].Value = SqlInt16.Parse(rowReport[ReportsAllowDetailDrillDownField].ToString());
                    sqlCommand.Parameters["@use_full_account_label"].Value = SqlInt16.Parse(rowReport[ReportsUseFullAccountLabelField].ToString());
                    sqlCommand.Parameters["@show_elapsed_time"].Value = SqlInt16.Parse(rowReport[ReportsShowElapsedTimeField].ToString());
                    sqlCommand.Parameters["@show_code_on_fullaccount"].Value = SqlInt16.Parse(rowReport[ReportsShowCodeOnFullAccountField].ToString());
                    sqlCommand.Parameters["@switch_to_account_drill"].Value = SqlInt16.Parse(rowReport[ReportsSwitchToAccountDrilldownField].ToString());
                    sqlCommand.Parameters["@prompt_lines"].Value = SqlInt32.Parse(rowReport[ReportsPromptLinesField].ToString());
                    sqlCommand.Parameters["@freeze_columns"].Value = SqlInt32.Parse(rowReport[ReportsFreezeColumnsField].ToString());
                    sqlCommand.Parameters["@tab_prefix"].Value = new SqlString(rowReport[ReportsTabPrefixField].ToString());
                    sqlCommand.Parameters["@allow_sidebar"].Value = SqlInt16.Parse(rowReport[ReportsAllowSidebarField].ToString());
                    sqlCommand.Parameters["@input_def_filter"].Value = SqlInt32.Parse(rowReport[ReportsInputDefFilterField].ToString());
                    sqlCommand.Parameters["@show_empty"].Value = SqlInt16.Parse(rowReport[ReportsShowEmptyField].ToString());
                    sqlCommand.Parameters["@rounding_order"].Value = SqlInt16.Parse(rowReport[ReportsRoundingOrder].ToString());
                    sqlCommand.Parameters["@suppress_dpr_on_drilldown"].Value = SqlInt16.Parse(rowReport[ReportsSuppressDPR].ToString());
                    sqlCommand.Parameters["@allow_bud_details"].Value = SqlInt16.Parse(rowReport[ReportsAllowBudDetails].ToString());

                    // Fills the eleven prompt segment parameters from row columns of the same name
                    // without the @ prefix. For example, m = 7 reads column "prompt_segment_id07"
                    // into @prompt_segment_id07, and m = 10 reads "prompt_segment_id10".
                    for( int m = 0; m < 11; m++ )
                    {
                        strPad = "";
                        if( m < 10 )
                            strPad = "0";

                        string strThisPrompt = "@prompt_segment_id" + strPad + m.ToString();
                        string strField = "prompt_segment_id" + strPad + m.ToString();

                        sqlCommand.Parameters[strThisPrompt].Value = SqlInt32.Parse( 
                            rowReport[strField].ToString() );
                    }

                    try
                    {
                        // The command, its text and its connection are reassigned on every row.
                        // They are the same objects each time, so this has no effect beyond the
                        // first row.
                        sqlDA.UpdateCommand = sqlCommand;
                        sqlDA.UpdateCommand.CommandText = strUpdateCommand;
                        sqlDA.UpdateCommand.Connection = connection;
                        // The connection is opened only if it is not already open. This check is
                        // needed because the finally blocks close it after every row, so every row
                        // after the first has to reopen it.
                        if( sqlDA.UpdateCommand.Connection.State != ConnectionState.Open )
                            sqlDA.UpdateCommand.Connection.Open();

                        // ExecuteNonQuery returns the number of rows the UPDATE changed. A
                        // report_id that matches nothing under the session entity adds 0 without
                        // raising an error.
                        iRows += sqlDA.UpdateCommand.ExecuteNonQuery();

                        // Activity is logged once per successfully updated row, under the "Report
                        // Definition" label with code 2. DeleteReport logs the same label with
                        // code 3.
                        GarvizaDataAdapter.LogActivity( dSessionSet, "Report Definition", 2, connection, false );
                    }
                    catch (SqlException sqlEx)
                    {
                        string strError = sqlEx.Message;
                        GarvizaDataAdapter.LogEvent( dSessionSet, strUpdateCommand, strError, "UpdateReports", connection );
                    }
                    catch (ArgumentException argEx)
                    {
                        string strError = argEx.Message;
                        GarvizaDataAdapter.LogEvent( dSessionSet, strUpdateCommand, strError, "UpdateReports", connection );
                    }
                    catch (Exception sx)
                    {
                        string strError = sx.Message;
                        GarvizaDataAdapter.LogEvent( dSessionSet, strUpdateCommand, strError, "UpdateReports", connection );
                    }
                    finally
                    {
                        // The connection is closed after each row, whether it succeeded or failed.
                        // The outer finally closes it again, and closing an already closed
                        // SqlConnection does not throw.
                        connection.Close();
                    }
                }
                catch (SqlException sqlEx)
                {
                    string strError = sqlEx.Message;
                    GarvizaDataAdapter.LogEvent( dSessionSet, strUpdateCommand, strError, "UpdateReports", connection );
                }
                catch (ArgumentException argEx)
                {
                    string strError = argEx.Message;
                    GarvizaDataAdapter.LogEvent( dSessionSet, strUpdateCommand, strError, "UpdateReports", connection );
                }
                catch (Exception sx)
                {
                    string strError = sx.Message;
                    GarvizaDataAdapter.LogEvent( dSessionSet, strUpdateCommand, strError, "UpdateReports", connection );
                }
                finally
                {
                    connection.Close();
                }
            }
            // The returned total counts only rows the database actually changed, so it can be
            // lower than the number of input rows.
            return iRows;

        }

        /// <summary>
        /// Removes one report through the stored procedure and then deletes its folder entries.
        /// Returns the value ExecuteNonQuery gives for the procedure call, or 0 if the call fails
        /// or the guard rejects the input.
        /// </summary>
        public static int DeleteReport (
            System.Data.DataSet dSessionSet,
            int iReport,
            bool bLibrary,
            System.Data.SqlClient.SqlConnection connection)
        {
            // A negative report id is rejected only for non-library deletes. When bLibrary is
            // true, any id, including a negative one, is passed on to the procedure.
            if( bLibrary == false && iReport < 0 )
                return 0;

            GarvizaDataAdapter.KeepAlive( dSessionSet, connection );

            decimal dbid;
            int iEntity, iUser;
            // The same fallback applies here as in UpdateReports: on a parse failure, the
            // procedure receives entity 0, and DeleteFolderRelationship receives entity 0 and user
            // -1.
            if( ParseSessionSet( dSessionSet, out dbid, out iEntity, out iUser ) == false )
            {
                dbid = 0;
                iEntity = 0;
                iUser = -1;
            }

            SqlDataAdapter sqlDA = new SqlDataAdapter();

            string strUpdateCommand = "p_base.RemoveReport";
            SqlCommand sqlCommand = new SqlCommand( strUpdateCommand, connection );
            // The name is run as a stored procedure. The parameters below are bound by name to the
            // procedure's arguments, so their names must match the procedure's declaration.
            sqlCommand.CommandType = CommandType.StoredProcedure;
            // A CommandTimeout of 0 lets the procedure run without any time limit, instead of the
            // default 30 seconds.
            sqlCommand.CommandTimeout = 0;  //no timeout for deletes

            int iRows = 0;

            try
            {
                sqlCommand.Parameters.Add("@report_id", SqlDbType.Int);
                sqlCommand.Parameters["@report_id"].Value = iReport;

                sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                sqlCommand.Parameters["@entity_id"].Value = iEntity;

                // The library flag is sent as an Int, 1 for true and 0 for false, rather than as a
                // bit.
                sqlCommand.Parameters.Add("@library", SqlDbType.Int );
                if( bLibrary == true )
                    sqlCommand.Parameters["@library"].Value = 1;
                else
                    sqlCommand.Parameters["@library"].Value = 0;


                // As in UpdateReports, the adapter only holds the command; the call itself goes
                // through ExecuteNonQuery.
                sqlDA.DeleteCommand = sqlCommand;

                sqlDA.DeleteCommand.Connection = connection;
                // The connection is opened here without checking its state first. An exception
                // raised at this point is caught below, logged under "DeleteReport", and 0 is
                // returned.
                sqlDA.DeleteCommand.Connection.Open();

                // For a stored procedure, the value returned is the affected-row count the
                // procedure reports. That count depends on the procedure's own statements and
                // settings.
                iRows = sqlDA.DeleteCommand.ExecuteNonQuery();

                // The label logged depends on bLibrary ("Published Report" or "Report
                // Definition"), and both use code 3.
                if( bLibrary == true )
                {
                    GarvizaDataAdapter.LogActivity( dSessionSet, "Published Report", 3, connection, false );
                }
                else
                {
                    GarvizaDataAdapter.LogActivity( dSessionSet, "Report Definition", 3, connection, false );
                }
                //get rid of any report folder entries
                DeleteFolderRelationship( iEntity, iUser, iReport, false, bLibrary, connection );
            }
            catch (SqlException sqlEx)
            {
                string strError = sqlEx.Message;
                GarvizaDataAdapter.LogEvent( dSessionSet, strUpdateCommand, strError, "DeleteReport", connection );
            }
            catch (ArgumentException argEx)
            {
                string strError = argEx.Message;
                GarvizaDataAdapter.LogEvent( dSessionSet, strUpdateCommand, strError, "DeleteReport", connection );
            }
            catch (Exception sx)
            {
                string strError = sx.Message;
                GarvizaDataAdapter.LogEvent( dSessionSet, strUpdateCommand, strError, "DeleteReport", connection );
            }
            finally
            {
                // The connection is closed on every path, so the caller always gets it back
                // closed, whatever state it was in before.
                connection.Close();
            }
            return iRows;
        }
    }
}
