/*
 * Writes edited input definitions from a DataSet back to the p_pln.input_def table, and removes a
 * single definition through a stored procedure. UpdateInputDef builds one parameterized UPDATE
 * statement and one SqlCommand. For each row of the definitions table it fills every parameter
 * from the row, runs the update, logs the activity and calls the related-table update methods with
 * the whole DataSet. DeleteInput runs the removal procedure with the definition id, entity and
 * user, logs it and removes the folder relationship. Both methods read entity and user from the
 * session set, catch and log exceptions through LogEvent, close the connection in finally blocks
 * and return the row count that ExecuteNonQuery reported.
 */
using System;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

using System.Web.Security;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace DalsaNex
{
    public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {
        /// <summary>
        /// Update all changes to the definitions in the underlying datasource. When
        /// isn't successful we catch the exceptions, log them to the SQL Server, and
        /// keep going. We do not bubble exceptions up to the client. It is expected that
        /// the caller will check the return value and if 0 is returned, they can then qury
        /// the logs to find out what had happened.
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="dInputDef"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static int UpdateInputDef(DataSet dSessionSet, DataSet dInputDef, SqlConnection connection)
        {
            /// validate the data set given
            /// 
            if (dInputDef.Tables.IndexOf(InputDefTableName) < 0)
            {
                /// Nothing to update
                /// 
                return 0;
            }
            else
            {
                // A table that exists but has no rows also returns 0. A caller seeing 0 cannot
                // tell from the value alone whether there was nothing to write or every row
                // failed.
                if (dInputDef.Tables[InputDefTableName].Rows.Count == 0)
                {
                    /// Nothing to update
                    /// 
                    return 0;
                }
            }

            /// Try to keep the connection alive. Only checks for new data when last checked has expired.
            /// 
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            // Of the values parsed from the session, entity goes into the WHERE clause and userid
            // into modify_by for every row.
            decimal entityIdent;
            int entity;
            int userid;

            // When the session set cannot be parsed, the method still goes on with entity 0 and
            // user -1. The UPDATE then matches only definitions whose entity_id is 0, and for any
            // it matches it writes -1 into modify_by.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out entityIdent, out entity, out userid))
            {
                entityIdent = 0; entity = 0; userid = -1;
            }

            // The adapter serves only as a holder for the update command. Its Update method is not
            // called here; the command is run directly with ExecuteNonQuery further down.
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            // One UPDATE text serves every row, and only the parameter values change from row to
            // row. modify_date is set by the server with GETDATE(), so it needs no parameter.
            // Every @name in this text must have a matching parameter added below, or execution
            // fails with a SqlException for an undeclared variable.
            string SqlString = "update p_pln.input_def set name=@name,label=@label,lines=@lines,entry_columns=@entry_columns, compare_columns=@compare_columns,modify_by=@modify_by,modify_date=GETDATE(), ";
            SqlString += "is_public=@public, inactive=@inactive, comment=@comment,unlock_code=@unlock_code,number_format=@number_format,decimals=@decimals";
            
            // Suffix reused by the three default_segment_id loops (statement text, parameter
            // creation, parameter filling); each loop resets it before use.
            string szSuffix = "";
            // Appends the eleven default_segment_id assignments. Indices below 10 get a leading
            // zero so every name ends in two digits: i = 3 gives default_segment_id03 and i = 10
            // gives default_segment_id10. The same rule is repeated when the parameters are added
            // and when they are filled, so all three loops must stay in step.
            for (int i = 0; i < 11; i++)
            {
                // Reset on every pass so that i = 10 does not keep the "0" set for i = 9 and
                // produce default_segment_id010.
                szSuffix = "";

                if (i < 10)
                {
                    szSuffix = "0";
                }
                SqlString += ",default_segment_id" + szSuffix + i.ToString() + "=@default_segment_id" + szSuffix + i.ToString();
            }

            SqlString += ",reverse_signs=@reverse_signs,suppress=@suppress,calc_order=@calc_order,rounding=@rounding,format_order=@format_order,allow_show_hidden=@allow_show_hidden,font=@font,forecolor=@forecolor,backcolor=@backcolor";
            SqlString += ", use_alt_label=@use_alt_label,allow_expand=@allow_expand,period_option=@period_option,input_year=@input_year, input_period=@input_period,input_use_current_year=@input_use_current_year,input_use_current_period=@input_use_current_period";
            SqlString += ", use_line_items=@use_line_items,use_hr=@use_hr,use_capital=@use_capital,enable_workflow=@enable_workflow,enable_audit_history=@enable_audit_history,read_only=@read_only,annual_hr=@annual_hr,use_pay_types=@use_pay_types,always_use_default_rows=@always_use_default_rows,use_default_font=@use_default_font,hr_increase_periods=@hr_increase_periods,hr_benefit_filters=@hr_benefit_filters,enable_commissions=@enable_commissions,enable_increases=@enable_increases,enable_filters=@enable_filters,";
            // The twenty user_field_name columns (00 through 19) and the eleven rate_filter_name
            // columns (00 through 10) are written out by hand here. Their parameters are generated
            // by loops below, so adding or removing one means changing both places.
            SqlString += "user_field_name00=@user_field_name00,user_field_name01=@user_field_name01,user_field_name02=@user_field_name02,user_field_name03=@user_field_name03,user_field_name04=@user_field_name04,user_field_name05=@user_field_name05,user_field_name06=@user_field_name06,user_field_name07=@user_field_name07,user_field_name08=@user_field_name08,user_field_name09=@user_field_name09,user_field_name10=@user_field_name10,";
            SqlString += "user_field_name11=@user_field_name11,user_field_name12=@user_field_name12,user_field_name13=@user_field_name13,user_field_name14=@user_field_name14,user_field_name15=@user_field_name15,user_field_name16=@user_field_name16,user_field_name17=@user_field_name17,user_field_name18=@user_field_name18,user_field_name19=@user_field_name19,";
            SqlString += "hide_filtered_segments = @hide_filtered_segments,allow_zero_asset=@allow_zero_asset,hours_per_year=@hours_per_year,prevent_entry=@prevent_entry,history_no_change_text=@history_no_change_text, ";
            SqlString += " show_row_code=@show_row_code,hr_info_name1=@hr_info_name1,hr_info_name2=@hr_info_name2,hrsc=@hrsc,hrsce=@hrsce,prevent_capital_entry=@prevent_capital_entry,";
            SqlString += "use_custom=@use_custom,enable_unitsrates=@enable_unitsrates,custom_name=@custom_name,custom_segment_name1=@custom_segment_name1,custom_segment_name2=@custom_segment_name2,freeze_columns=@freeze_columns,custom_entry_screen_name=@custom_entry_screen_name,custom_entry_units_name=@custom_entry_units_name,custom_entry_rates_name=@custom_entry_rates_name,";
            SqlString += "rate_filter_name00=@rate_filter_name00,rate_filter_name01=@rate_filter_name01,rate_filter_name02=@rate_filter_name02,rate_filter_name03=@rate_filter_name03,rate_filter_name04=@rate_filter_name04,rate_filter_name05=@rate_filter_name05,rate_filter_name06=@rate_filter_name06,rate_filter_name07=@rate_filter_name07,rate_filter_name08=@rate_filter_name08,rate_filter_name09=@rate_filter_name09,rate_filter_name10=@rate_filter_name10,enable_rate_filters=@enable_rate_filters,num_rate_filters=@num_rate_filters,full_salary=@full_salary,";
            SqlString += "enable_bonuses=@enable_bonuses,enable_profitsharing=@enable_profitsharing,hr_bonuses=@hr_bonuses,bonus_field_name00=@bonus_field_name00,bonus_field_name01=@bonus_field_name01,bonus_field_name02=@bonus_field_name02,bonus_field_name03=@bonus_field_name03,bonus_field_name04=@bonus_field_name04,hr_profit_sharing_levels=@hr_profit_sharing_levels,custom_information1=@custom_information1,custom_information2=@custom_information2 ";
            // The WHERE clause limits the update to one definition of the session's entity. If no
            // table row matches, ExecuteNonQuery returns 0 and nothing is added to the count, but
            // the activity log and related-table updates still run.
            SqlString += " where entity_id=@entity and input_def_id=@input_def_id";
            
            // The command and its parameter collection are created once and reused for every row.
            // Each pass overwrites every parameter value before executing, so no value from an
            // earlier row carries into the next.
            SqlCommand cmd = new SqlCommand(SqlString, connection);

            /// modification master command, all columns are passed through this one.
            /// 
            cmd.Parameters.Add("@input_def_id", SqlDbType.Int);
            cmd.Parameters.Add("@entity", SqlDbType.Int);
            // SQL Server binds these parameters by name, so the order of the Add calls does not
            // have to follow the order of the columns in the statement.
            cmd.Parameters.Add("@name", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            // comment and unlock_code both allow 250 characters. The unlock code value is the text
            // produced by NativeMethods.Mask in the loop, not the row's own string.
            cmd.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
            cmd.Parameters.Add("@unlock_code", SqlDbType.NVarChar, 250);
            cmd.Parameters.Add("@lines", SqlDbType.Int);
            cmd.Parameters.Add("@entry_columns", SqlDbType.Int);
            cmd.Parameters.Add("@compare_columns", SqlDbType.Int);
            cmd.Parameters.Add("@modify_by", SqlDbType.Int);  
            cmd.Parameters.Add("@font", SqlDbType.NVarChar, 80);
            cmd.Parameters.Add("@forecolor", SqlDbType.Int);
            cmd.Parameters.Add("@backcolor", SqlDbType.Int);
            // The statement maps is_public=@public, so this parameter name differs from its column
            // name.
            cmd.Parameters.Add("@public", SqlDbType.SmallInt);
            cmd.Parameters.Add("@inactive", SqlDbType.SmallInt);
            cmd.Parameters.Add("@number_format", SqlDbType.Int);
            cmd.Parameters.Add("@decimals", SqlDbType.Int);
            cmd.Parameters.Add("@reverse_signs", SqlDbType.SmallInt);
            cmd.Parameters.Add("@suppress", SqlDbType.SmallInt);
            cmd.Parameters.Add("@allow_show_hidden", SqlDbType.SmallInt);
            cmd.Parameters.Add("@calc_order", SqlDbType.SmallInt);
            cmd.Parameters.Add("@rounding", SqlDbType.SmallInt);
            cmd.Parameters.Add("@format_order", SqlDbType.SmallInt);
            cmd.Parameters.Add("@use_alt_label", SqlDbType.SmallInt);
            cmd.Parameters.Add("@allow_expand", SqlDbType.SmallInt);
            cmd.Parameters.Add("@input_year", SqlDbType.Int);
            cmd.Parameters.Add("@input_period", SqlDbType.Int);
            cmd.Parameters.Add("@input_use_current_period", SqlDbType.SmallInt);
            cmd.Parameters.Add("@input_use_current_year", SqlDbType.SmallInt);
            cmd.Parameters.Add("@period_option", SqlDbType.SmallInt);
            cmd.Parameters.Add("@use_line_items", SqlDbType.SmallInt);
            cmd.Parameters.Add("@use_hr", SqlDbType.SmallInt);
            cmd.Parameters.Add("@use_capital", SqlDbType.SmallInt);
            cmd.Parameters.Add("@enable_workflow", SqlDbType.SmallInt);
            cmd.Parameters.Add("@enable_audit_history", SqlDbType.SmallInt);
            cmd.Parameters.Add("@read_only", SqlDbType.SmallInt);
            cmd.Parameters.Add("@annual_hr", SqlDbType.SmallInt);
            cmd.Parameters.Add("@use_pay_types", SqlDbType.SmallInt);
            cmd.Parameters.Add("@always_use_default_rows", SqlDbType.SmallInt);
            cmd.Parameters.Add("@hr_increase_periods", SqlDbType.SmallInt);
            cmd.Parameters.Add("@hr_benefit_filters", SqlDbType.SmallInt);
            cmd.Parameters.Add("@enable_commissions", SqlDbType.SmallInt);
            cmd.Parameters.Add("@enable_increases", SqlDbType.SmallInt);
            cmd.Parameters.Add("@enable_filters", SqlDbType.SmallInt);
            cmd.Parameters.Add("@use_default_font", SqlDbType.SmallInt);
            cmd.Parameters.Add("@hide_filtered_segments", SqlDbType.SmallInt);
            cmd.Parameters.Add("@allow_zero_asset", SqlDbType.SmallInt);
            cmd.Parameters.Add("@hours_per_year", SqlDbType.Int);
            cmd.Parameters.Add("@prevent_entry", SqlDbType.SmallInt);
            cmd.Parameters.Add("@prevent_capital_entry", SqlDbType.SmallInt);
            cmd.Parameters.Add("@history_no_change_text", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@show_row_code", SqlDbType.SmallInt);
            cmd.Parameters.Add("@hr_info_name1", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@hr_info_name2", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@hrsc", SqlDbType.NVarChar, 250);
            // @hrsc is text while @hrsce is an integer. Both are filled near the end of the row
            // loop, and only hrsc passes through NativeMethods.Mask first.
            cmd.Parameters.Add("@hrsce", SqlDbType.Int);

            cmd.Parameters.Add("@use_custom", SqlDbType.SmallInt);
            cmd.Parameters.Add("@enable_unitsrates", SqlDbType.SmallInt);
            cmd.Parameters.Add("@custom_name", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@custom_segment_name1", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@custom_segment_name2", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@freeze_columns", SqlDbType.Int);
            cmd.Parameters.Add("@custom_entry_screen_name", SqlDbType.NVarChar, 40);
            cmd.Parameters.Add("@custom_entry_units_name", SqlDbType.NVarChar, 40);
            cmd.Parameters.Add("@custom_entry_rates_name", SqlDbType.NVarChar, 40);
            cmd.Parameters.Add("@enable_rate_filters", SqlDbType.SmallInt);
            cmd.Parameters.Add("@num_rate_filters", SqlDbType.SmallInt);

            cmd.Parameters.Add("@full_salary", SqlDbType.SmallInt);
            cmd.Parameters.Add("@enable_bonuses", SqlDbType.SmallInt);
            cmd.Parameters.Add("@enable_profitsharing", SqlDbType.SmallInt);
            cmd.Parameters.Add("@hr_bonuses", SqlDbType.SmallInt);
            cmd.Parameters.Add("@bonus_field_name00", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@bonus_field_name01", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@bonus_field_name02", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@bonus_field_name03", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@bonus_field_name04", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@hr_profit_sharing_levels", SqlDbType.SmallInt);
            cmd.Parameters.Add("@custom_information1", SqlDbType.NVarChar, 24);
            cmd.Parameters.Add("@custom_information2", SqlDbType.NVarChar, 24);

            // Generates @default_segment_id00 through @default_segment_id10 with the same
            // two-digit naming as the statement text.
            for (int i = 0; i < 11; i++)
            {
                szSuffix = "";

                if (i < 10)
                {
                    szSuffix = "0";
                }
                string szParameter = "@default_segment_id" + szSuffix + i.ToString();
                cmd.Parameters.Add(szParameter, SqlDbType.Int);
            }

            // Twenty parameters, @user_field_name00 to @user_field_name19, matching the
            // hand-written assignments in the statement.
            for (int i = 0; i < 20; i++)
            {
                string szIndex = "@user_field_name";
                if (i < 10)
                {
                    szIndex += "0";
                }
                szIndex += i.ToString();
                cmd.Parameters.Add(szIndex, SqlDbType.NVarChar, 24);
            }

            // Eleven parameters, @rate_filter_name00 to @rate_filter_name10; j = 10 appends no
            // zero and yields @rate_filter_name10.
            for (int j = 0; j < 11; j++)
            {
                string szParameter = "@rate_filter_name";
                if (j < 10)
                {
                    szParameter += "0";
                }
                szParameter += j.ToString();
                cmd.Parameters.Add(szParameter, SqlDbType.NVarChar, 24);
            }


            // Running total of rows the database reports as updated; this total is the method's
            // result. For example, three definition rows where the second fails to parse return 2,
            // provided the other two each match one table row.
            int rowcount = 0;

            // Each row is handled on its own: a failure is logged and the loop moves to the next
            // row, so one bad row does not stop the rest.
            foreach (DataRow row in dInputDef.Tables[InputDefTableName].Rows)
            {
                // This outer try covers filling the parameters. A column missing from the row
                // raises ArgumentException. A DBNull or non-numeric value makes the Parse calls
                // throw FormatException, and a number outside the Int16 range makes SqlInt16.Parse
                // throw OverflowException; both of these land in the general Exception handler.
                try
                {
                    // The builder gets a capacity of 5000, and the same 5000 is passed to Mask
                    // alongside it. The stored unlock code is read back from the builder after the
                    // call.
                    StringBuilder hrscString = new StringBuilder("", 5000);

                    NativeMethods.Mask(row[InputDefUnlockCodeField].ToString(), hrscString, 5000);
                    cmd.Parameters["@unlock_code"].Value = new SqlString(hrscString.ToString());
					
                    // input_def_id and entity form the WHERE clause. entity comes from the
                    // session, not from the row, so a row can only update a definition belonging
                    // to the session's entity.
                    cmd.Parameters["@input_def_id"].Value = SqlInt32.Parse(row["input_def_id"].ToString());
                    cmd.Parameters["@entity"].Value = entity;
                    cmd.Parameters["@lines"].Value = SqlInt32.Parse(row[InputDefLinesIDField].ToString());
                    cmd.Parameters["@entry_columns"].Value = SqlInt32.Parse(row[InputDefColumnsIDField].ToString());
                    cmd.Parameters["@compare_columns"].Value = SqlInt32.Parse(row[InputDefColumnsID2Field].ToString());
                    cmd.Parameters["@name"].Value = new SqlString(row["name"].ToString());
                    cmd.Parameters["@label"].Value = new SqlString(row["label"].ToString());
                    // modify_by is the session user for every row. It is turned into a string and
                    // parsed back into a SqlInt32.
                    cmd.Parameters["@modify_by"].Value = SqlInt32.Parse(userid.ToString());
                    // The flag columns go through SqlInt16.Parse, so the row must hold integer
                    // text between -32768 and 32767. A value such as "True" or 40000 makes the row
                    // fail and be logged rather than written.
                    cmd.Parameters["@public"].Value = SqlInt16.Parse(row[InputDefIsPublicField].ToString());
                    cmd.Parameters["@comment"].Value = new SqlString(row["comment"].ToString());
                    cmd.Parameters["@inactive"].Value = SqlInt16.Parse(row["inactive"].ToString());
                    cmd.Parameters["@number_format"].Value = SqlInt32.Parse(row[InputDefNumberFormatField].ToString());
                    cmd.Parameters["@decimals"].Value = SqlInt32.Parse(row["decimals"].ToString());
                    cmd.Parameters["@reverse_signs"].Value = SqlInt16.Parse(row["reverse_signs"].ToString());
                    cmd.Parameters["@suppress"].Value = SqlInt16.Parse(row[InputDefSuppressZeroLinesField].ToString());
                    cmd.Parameters["@allow_show_hidden"].Value = SqlInt16.Parse(row[InputDefAllowShowHiddenColumnsField].ToString());
                    cmd.Parameters["@calc_order"].Value = SqlInt16.Parse(row[InputDefCalcOrderField].ToString());
                    cmd.Parameters["@rounding"].Value = SqlInt16.Parse(row[InputDefRoundingField].ToString());
                    cmd.Parameters["@format_order"].Value = SqlInt16.Parse(row[InputDefFormatOrderField].ToString());
                    cmd.Parameters["@use_alt_label"].Value = SqlInt16.Parse(row[InputDefUseAltLabelField].ToString());
                    cmd.Parameters["@allow_expand"].Value = SqlInt16.Parse(row[InputDefAllowExpandField].ToString());
                    cmd.Parameters["@font"].Value = new SqlString(row[InputDefFontField].ToString());
                    // Colors are parsed as 32-bit integers, so the row must hold them as numbers
                    // rather than as color names.
                    cmd.Parameters["@forecolor"].Value = SqlInt32.Parse(row[InputDefForecolorField].ToString());
                    cmd.Parameters["@backcolor"].Value = SqlInt32.Parse(row[InputDefBackcolorField].ToString());
                    cmd.Parameters["@input_year"].Value = SqlInt32.Parse(row[InputDefaultYearField].ToString());
                    cmd.Parameters["@input_period"].Value = SqlInt32.Parse(row[InputDefaultPeriodField].ToString());
                    cmd.Parameters["@input_use_current_period"].Value = SqlInt16.Parse(row[InputUseCurrentPeriodField].ToString());
                    cmd.Parameters["@input_use_current_year"].Value = SqlInt16.Parse(row[InputUseCurrentYearField].ToString());
                    cmd.Parameters["@period_option"].Value = SqlInt16.Parse(row[InputPeriodOptionField].ToString());
                    cmd.Parameters["@use_line_items"].Value = SqlInt16.Parse(row[InputUseLineItemsField].ToString());
                    cmd.Parameters["@use_hr"].Value = SqlInt16.Parse(row[InputUseHRField].ToString());
                    cmd.Parameters["@use_custom"].Value = SqlInt16.Parse(row[InputUseCustomField].ToString());
                    cmd.Parameters["@use_capital"].Value = SqlInt16.Parse(row[InputUseCapitalField].ToString());
                    cmd.Parameters["@enable_workflow"].Value = SqlInt16.Parse(row[InputEnableWorkflowField].ToString());
                    cmd.Parameters["@enable_audit_history"].Value = SqlInt16.Parse(row[InputEnableAuditHistoryField].ToString());
                    cmd.Parameters["@read_only"].Value = SqlInt16.Parse(row["read_only"].ToString());
                    cmd.Parameters["@annual_hr"].Value = SqlInt16.Parse(row[InputAnnualHRField].ToString());
                    cmd.Parameters["@use_pay_types"].Value = SqlInt16.Parse(row[InputUsePayTypesField].ToString());
                    cmd.Parameters["@always_use_default_rows"].Value = SqlInt16.Parse(row[InputAlwaysUseDefaultRowsField].ToString());
                    cmd.Parameters["@use_default_font"].Value = SqlInt16.Parse(row[InputUseDefaultFontField].ToString());
                    cmd.Parameters["@hr_increase_periods"].Value = SqlInt16.Parse(row[InputHRIncreasePeriodsField].ToString());
                    cmd.Parameters["@hr_benefit_filters"].Value = SqlInt16.Parse(row["hr_benefit_filters"].ToString());
                    cmd.Parameters["@enable_commissions"].Value = SqlInt16.Parse(row[InputEnableCommissionsField].ToString());
                    cmd.Parameters["@enable_increases"].Value = SqlInt16.Parse(row[InputEnableIncreasesField].ToString());
                    cmd.Parameters["@enable_filters"].Value = SqlInt16.Parse(row[InputEnableFiltersField].ToString());
                    cmd.Parameters["@hide_filtered_segments"].Value = SqlInt16.Parse(row[InputHideFilteredSegmentsField].ToString());
                    cmd.Parameters["@allow_zero_asset"].Value = SqlInt16.Parse(row[InputAllowZeroAssetField].ToString());
                    cmd.Parameters["@hours_per_year"].Value = SqlInt32.Parse(row[InputHoursPerYearField].ToString());
                    cmd.Parameters["@prevent_entry"].Value = SqlInt16.Parse(row[InputPreventHREntryField].ToString());
                    cmd.Parameters["@prevent_capital_entry"].Value = SqlInt16.Parse(row[InputPreventCapitalEntryField].ToString());
                    cmd.Parameters["@history_no_change_text"].Value = new SqlString(row[InputHistoryNoChangeField].ToString());
                    cmd.Parameters["@show_row_code"].Value = SqlInt16.Parse(row[InputShowRowCodeField].ToString());
                    cmd.Parameters["@hr_info_name1"].Value = new SqlString(row[InputInfoName1Field].ToString());
                    cmd.Parameters["@hr_info_name2"].Value = new SqlString(row[InputInfoName2Field].ToString());                    
                    cmd.Parameters["@enable_unitsrates"].Value = SqlInt16.Parse(row[InputEnableUnitsRatesField].ToString());
                    cmd.Parameters["@custom_name"].Value = new SqlString(row[InputCustomNameField].ToString());
                    cmd.Parameters["@custom_segment_name1"].Value = new SqlString(row[InputCustomSegment1Field].ToString());
                    cmd.Parameters["@custom_segment_name2"].Value = new SqlString(row[InputCustomSegment2Field].ToString());
                    cmd.Parameters["@freeze_columns"].Value = SqlInt32.Parse(row[InputFreezeColumnsField].ToString());
                    cmd.Parameters["@custom_entry_screen_name"].Value = new SqlString(row[InputCustomEntryScreenName].ToString());
                    cmd.Parameters["@custom_entry_units_name"].Value = new SqlString(row[InputCustomEntryUnitsName].ToString());
                    cmd.Parameters["@custom_entry_rates_name"].Value = new SqlString(row[InputCustomEntryRatesName].ToString());
                    // enable_rate_filters and num_rate_filters are stored as given. Nothing here
                    // checks the count against how many of the eleven rate_filter_name values are
                    // filled in.
                    cmd.Parameters["@enable_rate_filters"].Value = SqlInt16.Parse(row[InputEnableRateFiltersName].ToString());
                    cmd.Parameters["@num_rate_filters"].Value = SqlInt16.Parse(row[InputNumRateFiltersName].ToString());
                    
                    cmd.Parameters["@full_salary"].Value = SqlInt16.Parse(row[InputFullyAllocateSalaryName].ToString());
                    cmd.Parameters["@enable_bonuses"].Value = SqlInt16.Parse(row[InputHREnableBonusesName].ToString());
                    cmd.Parameters["@enable_profitsharing"].Value = SqlInt16.Parse(row[InputHREnableProfitSharingName].ToString());
                    cmd.Parameters["@hr_bonuses"].Value = SqlInt16.Parse(row[InputHRBonusesFieldName].ToString());
                    cmd.Parameters["@hr_profit_sharing_levels"].Value = SqlInt16.Parse(row[InputHRProfitSharingLevels].ToString());
                    cmd.Parameters["@bonus_field_name00"].Value = new SqlString(row[InputBonusFieldName00].ToString());
                    cmd.Parameters["@bonus_field_name01"].Value = new SqlString(row[InputBonusFieldName01].ToString());
                    cmd.Parameters["@bonus_field_name02"].Value = new SqlString(row[InputBonusFieldName02].ToString());
                    cmd.Parameters["@bonus_field_name03"].Value = new SqlString(row[InputBonusFieldName03].ToString());
                    cmd.Parameters["@bonus_field_name04"].Value = new SqlString(row[InputBonusFieldName04].ToString());
                    cmd.Parameters["@custom_information1"].Value = new SqlString(row[InputCustomInformation1Label].ToString());
                    cmd.Parameters["@custom_information2"].Value = new SqlString(row[InputCustomInformation2Label].ToString());

                    StringBuilder hrsString = new StringBuilder("", 5000);

                    // The HR text passes through Mask in the same way as the unlock code before it
                    // is stored.
                    NativeMethods.Mask(row[InputHRSCField].ToString(), hrsString, 5000);
                    cmd.Parameters["@hrsc"].Value = new SqlString(hrsString.ToString());

                    // hrsce is parsed straight from the row, unlike hrsc.
                    cmd.Parameters["@hrsce"].Value = SqlInt32.Parse(row[InputHRSCEField].ToString());

                    // Fills the generated parameters. The row's column names are the parameter
                    // names without the @, so the data table must contain default_segment_id00
                    // through default_segment_id10 or the row fails with an ArgumentException.
                    for (int i = 0; i < 11; i++)
                    {
                        szSuffix = "";

                        if (i < 10)
                        {
                            szSuffix = "0";
                        }
                        string szParameter = "@default_segment_id" + szSuffix + i.ToString();
                        string szValueField = "default_segment_id" + szSuffix + i.ToString();
                        cmd.Parameters[szParameter].Value = SqlInt32.Parse(row[szValueField].ToString());
                    }

                    // Builds each column name once and adds @ to get the parameter name; for
                    // example, i = 7 gives column user_field_name07 and parameter
                    // @user_field_name07.
                    for (int i = 0; i < 20; i++)
                    {
                        string szUserDataField = "user_field_name";

                        if (i < 10)
                        {
                            szUserDataField += "0";
                        }
                        szUserDataField += i.ToString();
                        cmd.Parameters["@" + szUserDataField].Value = new SqlString(row[szUserDataField].ToString());
                    }

                    // Same pattern for rate_filter_name00 through rate_filter_name10; all eleven
                    // columns must exist in the row.
                    for (int i = 0; i < 11; i++)
                    {
                        string szUserDataField = "rate_filter_name";

                        if (i < 10)
                        {
                            szUserDataField += "0";
                        }
                        szUserDataField += i.ToString();
                        cmd.Parameters["@" + szUserDataField].Value = new SqlString(row[szUserDataField].ToString());
                    }

                    // This inner try covers execution and the follow-up work. A database error
                    // here is logged under the same method name as a parsing error in the outer
                    // block.
                    try
                    {
                        dataAdapter.UpdateCommand = cmd;
                        dataAdapter.UpdateCommand.CommandText = SqlString;
                        dataAdapter.UpdateCommand.Connection = connection;

                        // The finally blocks close the connection at the end of each row, so every
                        // row after the first reopens it here. The check also avoids calling Open
                        // on a connection that is already open, which would throw.
                        if (dataAdapter.UpdateCommand.Connection.State != ConnectionState.Open)
                        {
                            dataAdapter.UpdateCommand.Connection.Open();
                        }
                        int rows_updated = dataAdapter.UpdateCommand.ExecuteNonQuery();
                        // The count is added before the activity log and related-table calls. A
                        // row whose UPDATE ran therefore still counts even if a later step throws.
                        rowcount += rows_updated;

                       
                        // One MODIFIED activity entry is written for each executed row, even when
                        // the UPDATE matched no table row.
                        GarvizaDataAdapter.LogActivity(dSessionSet, "Input Definition", (int)GLUtilities.Utils.GarvizaUpdateType.MODIFIED, connection, false);


                        /// Process the related tables.
                        /// 
                        UpdateInputDefOverrides(dSessionSet, dInputDef, connection);
                        // Each related-table method gets the whole dInputDef rather than the
                        // current row, so all of them run once for every definition row. They run
                        // in this fixed order, and if one throws, the ones after it are skipped
                        // for that row.
                        UpdateInputDefScreenLayouts(dSessionSet, dInputDef, connection);
                        UpdateInputDefScreenFormats(dSessionSet, dInputDef, connection);
                        UpdateInputDefBenefitTypes(dSessionSet, dInputDef, connection);
                        UpdateInputSpreadMethods(dSessionSet,dInputDef,connection);
                        UpdateInputDefHRSetup(dSessionSet, dInputDef, connection);
                        UpdateInputDefBenefitFilters(dSessionSet, dInputDef, connection);
                        UpdateInputDefBenefitSetup(dSessionSet, dInputDef, connection);
                        UpdateInputDefCapitalTypes(dSessionSet, dInputDef, connection);

                        UpdateInputDefCustomSegments(dSessionSet, dInputDef, connection);
                        UpdateInputDefCustomRates(dSessionSet, dInputDef, connection);
                        UpdateInputDefCustomTypes(dSessionSet, dInputDef, connection);

                        UpdateInputDefRateFilters(dSessionSet, dInputDef, connection);

                        UpdateInputDefCustomValueDef(dSessionSet, dInputDef, connection);
                    }
                    catch (SqlException sql_ex)
                    {
                        /// Error in updating the current data source. Do we have a valid connection?
                        /// 
                        string mess = sql_ex.Message;

                        // The logged statement is the UPDATE text with parameter names, not the
                        // values of the failing row.
                        GarvizaDataAdapter.LogEvent(dSessionSet, SqlString, mess, "UpdateInputDef", connection);


                        /// Keep going..
                        /// 
                    }
                    catch (ArgumentException arg_ex)
                    {
                        // An ArgumentException from execution or from any related-table update is
                        // logged, and the loop moves on to the next row.
                        string mess = arg_ex.Message;

                        GarvizaDataAdapter.LogEvent(dSessionSet, SqlString, mess, "UpdateInputDef", connection);

                        /// keep going
                        /// 
                    }
                    catch (Exception ex)
                    {
                        // Any other exception raised during execution or the related-table updates
                        // ends work on this row only.
                        string mess = ex.Message;

                        GarvizaDataAdapter.LogEvent(dSessionSet, SqlString, mess, "UpdateInputDef", connection);


                        /// keep going
                    }
                    finally
                    {
                        // Closes the connection after each row whether it succeeded or not. The
                        // outer finally closes it again, which SqlConnection accepts on a
                        // connection that is already closed.
                        connection.Close();
                    }
                    // Moves to the next row; the outer finally still runs before the next
                    // iteration starts.
                    continue;
                }
                catch (SqlException sql_ex)
                {
                    /// Error in updating the current data source. Do we have a valid connection?
                    /// 
                    string mess = sql_ex.Message;

                    // Catches errors raised while filling parameters, before the inner try is
                    // entered. The row is then skipped without being executed.
                    GarvizaDataAdapter.LogEvent(dSessionSet, SqlString, mess, "UpdateInputDef", connection);


                    /// Keep going..
                    /// 
                }
                catch (ArgumentException arg_ex)
                {
                    string mess = arg_ex.Message;

                    GarvizaDataAdapter.LogEvent(dSessionSet, SqlString, mess, "UpdateInputDef", connection);

                    /// keep going
                    /// 
                }
                catch (Exception ex)
                {
                    string mess = ex.Message;

                    GarvizaDataAdapter.LogEvent(dSessionSet, SqlString, mess, "UpdateInputDef", connection);


                    /// keep going
                }
                finally
                {
                    // Ensures the connection is closed even when parameter filling failed before
                    // the inner block was reached.
                    connection.Close();
                }

            }

            // The count covers only the main UPDATE statements; rows changed by the related-table
            // methods are not included.
            return rowcount;
        }



        /// <summary>
        /// Removes one input definition by id through the RemoveInputDefinition stored procedure,
        /// then logs a DELETED activity and removes the folder relationship. Errors are caught and
        /// logged rather than thrown. The result is ExecuteNonQuery's row count, or 0 if the
        /// procedure call did not return.
        /// </summary>
        public static int DeleteInput(DataSet dSessionSet, int iInput, SqlConnection connection)
        {
            /// Try to keep the connection alive. Only checks for new data when last checked has expired.
            /// 
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            decimal entityIdent;
            int entityId;
            int userid;

            // As in UpdateInputDef, a session set that cannot be parsed leaves entity 0 and user
            // -1, and the procedure is still called with those values.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out entityIdent, out entityId, out userid))
            {
                entityIdent = 0; entityId = 0; userid = -1;
            }

            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            // The procedure name is the command text, so on failure the log records this name
            // alone as the statement.
            string SqlString = "[p_pln].[RemoveInputDefinition]";

            SqlCommand cmd = new SqlCommand(SqlString, connection);
            cmd.CommandType = CommandType.StoredProcedure;
            // A timeout of 0 lets the procedure run with no client-side time limit.
            cmd.CommandTimeout = 0;

            // Stays 0 unless ExecuteNonQuery returns. The value it returns comes from the
            // procedure's own row counts and is -1 if the procedure suppresses them with SET
            // NOCOUNT ON.
            int retRows = 0;

            try
            {
                // Adding and setting parameters sits inside the try, so a failure here is also
                // logged and the method returns 0.
                cmd.Parameters.Add("@input_def_id", SqlDbType.Int);
                cmd.Parameters["@input_def_id"].Value = iInput;
                cmd.Parameters.Add("@entity", SqlDbType.Int);
                cmd.Parameters["@entity"].Value = entityId;

                cmd.Parameters.Add("@user", SqlDbType.Int);
                cmd.Parameters["@user"].Value = userid;


                dataAdapter.DeleteCommand = cmd;
                dataAdapter.DeleteCommand.Connection = connection;
                dataAdapter.DeleteCommand.Connection.Open();

                retRows = dataAdapter.DeleteCommand.ExecuteNonQuery();

                // The activity log and folder cleanup run only after the procedure has returned.
                // If either throws, retRows keeps the count already returned, so a nonzero result
                // does not show that the folder relationship was removed.
                GarvizaDataAdapter.LogActivity(dSessionSet, "Input Definition", (int)GLUtilities.Utils.GarvizaUpdateType.DELETED, connection, false);

                // The relationship is removed using the session's entity and user together with
                // the same definition id passed to the procedure.
                DeleteFolderRelationship(entityId, userid, iInput, false, connection);
            }
            catch (SqlException sql_ex)
            {
                /// Keep going
                /// 
                string mess = sql_ex.Message;

                // Logged with the procedure name as the statement and DeleteInput as the source
                // method.
                GarvizaDataAdapter.LogEvent(dSessionSet, SqlString, mess, "DeleteInput", connection);

            }
            catch (ArgumentException arg_ex)
            {
                string mess = arg_ex.Message;

                GarvizaDataAdapter.LogEvent(dSessionSet, SqlString, mess, "DeleteInput", connection);

                /// keep going
                /// 
            }
            catch (Exception ex)
            {
                string mess = ex.Message;

                GarvizaDataAdapter.LogEvent(dSessionSet, SqlString, mess, "DeleteInput", connection);
            }
            finally
            {
                // Closes the connection on every path, after success or after any of the handlers
                // above.
                connection.Close();
            }

            return retRows;

        }
    }
}
