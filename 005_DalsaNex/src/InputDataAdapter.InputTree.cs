/*
 * Loads and maintains input definitions for the entity taken from a session DataSet. GetInputs and
 * GetBasicInputs build one select for the definition row, with zero-padded per-segment default
 * codes, then merge related tables from other adapters into a single DataSet. GetInputs can first
 * claim an edit lock by stamping the caller's session on the row. The name and label lookups
 * return values through output parameters, and the navigation tree comes from a stored procedure.
 * Deleting a folder removes its master row before re-parenting its children. Each public method
 * calls KeepAlive and ParseSessionSet first, closes the passed connection in finally, and logs
 * exceptions from its try block through LogEvent instead of throwing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.Services;


using DorraTra;

namespace DalsaNex{
	/// <summary>
	/// Summary description for InputDataAdapter
	/// </summary>
	sealed public partial class InputDataAdapter:GarvizaDataAdapter
	{
        /// <summary>
        /// GetInputs
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <returns></returns>
        public static DataSet GetInputs(DataSet dSessionSet,int iNumSegs,int iInputID, bool bLock, bool bPublished,decimal dRunDate,int iNaturalSeg,SqlConnection connection){

            // KeepAlive runs before session parsing and outside the try block, so any exception it
            // throws reaches the caller instead of being logged here.
            KeepAlive(dSessionSet,connection);
            decimal dSessionID;
            int iEntity;
            int iRequestingUser;
            // If ParseSessionSet reports failure the method does not stop. It carries on with
            // entity 0, session 0 and user -1, so the queries below run against entity 0. A lock
            // taken with session 0 leaves edit_session at 0, the same value the update treats as
            // unlocked.
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iRequestingUser)){
                dSessionID = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }
            
            // One adapter serves both steps. Its SelectCommand first holds the lock update and
            // later, with CommandText swapped, the main select, so both statements share one
            // parameter collection.
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            
            // The select text is assembled piece by piece. The aliases lines_id, columns_id and
            // columns_id2 rename the raw set ids so the caller sees the line set, entry column set
            // and compare column set side by side with their names and labels.
            string cmdString = "select i.entity_id, i.input_def_id, i.name, i.label, lines lines_id, ISNULL(l.name,'') lines_name, ISNULL(l.label,'') lines_label,entry_columns columns_id, ISNULL(c.name,'') columns_name, ISNULL(c.label,'') columns_label,compare_columns columns_id2, ISNULL(c2.name,'') columns_name2, ISNULL(c2.label,'') columns_label2,";
            cmdString += "i.create_date,ISNULL(u.username,' ') created_by, ISNULL(i.modify_date,'') modify_date, ISNULL(um.username,' ') modify_by,i.is_public,ISNULL(i.font,'') font,i.forecolor,i.backcolor,";
            cmdString += "i.inactive,ISNULL(i.comment,'') comment,ISNULL(i.unlock_code,'') unlock_code,c.segment_mask col_segs,c2.segment_mask col_segs,l.segment_mask line_segs, i.number_format,i.decimals,i.reverse_signs,i.suppress,i.calc_order,i.rounding,i.format_order,i.allow_show_hidden,";

            // Default-segment columns are only added when a single input is requested. For a
            // full-entity listing (iInputID equal to NULL_ARG) the rows carry none of them.
            if (iInputID != Globals.NULL_ARG){
                string sPad = "";
                // Segments below iNumSegs get their code and label from the joined s00, s01...
                // tables. Numbers under 10 are zero-padded, so segment 3 yields
                // default_segment_id03, default_segment_code03 and default_segment_label03, while
                // segment 10 stays "10".
                for (int iSegmentNum = 0; iSegmentNum < iNumSegs; iSegmentNum++){
                    sPad = "";
                    if (iSegmentNum < 10){sPad = "0";}
                    cmdString += "i.default_segment_id" + sPad + iSegmentNum.ToString();
                    cmdString += ",ISNULL(s" + sPad + iSegmentNum.ToString() + ".code,'') default_segment_code" + sPad + iSegmentNum.ToString();
                    cmdString += ",ISNULL(s" + sPad + iSegmentNum.ToString() + ".label,'') default_segment_label" + sPad + iSegmentNum.ToString();
                    cmdString += ",";
                }
                // The remaining slots up to segment 10 still return the stored default_segment_id,
                // but with '' for code and label. The result therefore has eleven triples (00 to
                // 10) whenever iNumSegs is 11 or less. For example, with iNumSegs = 3, segments 00
                // to 02 are looked up and 03 to 10 get blank code and label.
                for (int iSegmentNum = iNumSegs; iSegmentNum < 11; iSegmentNum++){
                    sPad = "";
                    if (iSegmentNum < 10){sPad = "0";}
                    cmdString += "i.default_segment_id" + sPad + iSegmentNum.ToString();
                    cmdString += ",'' default_segment_code" + sPad + iSegmentNum.ToString();
                    cmdString += ",'' default_segment_label" + sPad + iSegmentNum.ToString();
                    cmdString += ",";
                }
            }
            // locked_by resolves edit_session through usersession to the locking user's name; when
            // no session matches, ISNULL gives a single space. last_used_date is returned shifted
            // by two.
            cmdString += " i.edit_session, ISNULL(us.username,' ') locked_by,ISNULL(i.last_used_date-2,'') last_used_date, ";
            cmdString += "use_alt_label,allow_expand,read_only,period_option,input_year, input_period,input_use_current_year,input_use_current_period,use_line_items,use_hr,use_capital,";
            cmdString += "enable_workflow,enable_audit_history,read_only,annual_hr,use_pay_types,always_use_default_rows,i.use_default_font,i.hr_increase_periods,i.hr_benefit_filters,i.enable_commissions,i.enable_increases,i.enable_filters,";
            cmdString += "user_field_name00,user_field_name01,user_field_name02,user_field_name03,user_field_name04,user_field_name05,user_field_name06,user_field_name07,user_field_name08,user_field_name09,user_field_name10,";
            cmdString += "user_field_name11,user_field_name12,user_field_name13,user_field_name14,user_field_name15,user_field_name16,user_field_name17,user_field_name18,user_field_name19,";
            cmdString += "hide_filtered_segments,allow_zero_asset,hours_per_year,prevent_entry,history_no_change_text,";
            cmdString += "show_row_code,hr_info_name1,hr_info_name2,ISNULL(i.hrsc,'') hrsc,hrsce,prevent_capital_entry,use_custom,enable_unitsrates,custom_name,custom_segment_name1,custom_segment_name2,freeze_columns,custom_entry_screen_name,custom_entry_units_name,custom_entry_rates_name,";
            cmdString += "rate_filter_name00,rate_filter_name01,rate_filter_name02,rate_filter_name03,rate_filter_name04,rate_filter_name05,rate_filter_name06,rate_filter_name07,rate_filter_name08,rate_filter_name09,rate_filter_name10,enable_rate_filters,num_rate_filters,full_salary,";
            cmdString += "enable_bonuses,enable_profitsharing,hr_bonuses,bonus_field_name00,bonus_field_name01,bonus_field_name02,bonus_field_name03,bonus_field_name04,hr_profit_sharing_levels,custom_information1,custom_information2,";
            // The constant 0 aliased as status gives every returned row a status column that
            // exists only in the DataSet. It is made writable after the fill so callers can set
            // it.
            cmdString += "0 ";
            cmdString += "status";
            cmdString += " from ";
            
            if (!bPublished){
                // These left joins are keyed on entity_id and set_id, so an input whose line set
                // or entry/compare column set is missing is still returned. The ISNULL wrappers
                // then give '' names and labels, while the segment_mask columns come back null.
                cmdString += "p_pln.input_def i left join line_definitions l on i.entity_id=l.entity_id and i.lines=l.set_id left join column_definitions c on i.entity_id=c.entity_id and i.entry_columns=c.set_id ";
                cmdString += "left join column_definitions c2 on i.entity_id=c2.entity_id and i.compare_columns=c2.set_id ";
            }
            cmdString += "left join users u on i.created_by =u.user_id left join users um on i.modify_by=um.user_id ";
            // The usersession join matches edit_session against session ids of the same entity
            // only, so a session of another entity never shows as the lock holder.
            cmdString += "left join usersession s on i.edit_session=s.session_id and i.entity_id=s.entity_id left join users us on us.user_id=s.user_id ";

            if (iInputID != Globals.NULL_ARG){
                string sPad = "";
                for (int iSegmentNum = 0; iSegmentNum < iNumSegs; iSegmentNum++){
                    sPad = "";
                    if (iSegmentNum < 10){sPad = "0";}
                    if (!bPublished){
                        // Each segment's lookup table is a union of that segment's item rows and
                        // its summary rows from raw_tree_summary, with the summary's parent_id
                        // playing the role of item_id. A default segment id can therefore resolve
                        // to either an item or a summary node. The table name is padded
                        // (segment03), but the segment_id filter uses the bare number (3).
                        cmdString += " left join (select entity_id, item_id,code,label from segment" + sPad + iSegmentNum.ToString() + " where entity_id=@entity_id union all select entity_id,parent_id,code,label from raw_tree_summary where entity_id=@entity_id and segment_id=" + iSegmentNum.ToString() + ")";
                        cmdString += " s" + sPad + iSegmentNum.ToString() + " on s" + sPad + iSegmentNum.ToString() + ".item_id=i.default_segment_id" + sPad + iSegmentNum.ToString() + " and s" + sPad + iSegmentNum.ToString() + ".entity_id=i.entity_id";
                    }
                }
            }
            // With no input id the filter is on entity only, so the select returns every input
            // definition of the entity.
            cmdString += " where i.entity_id=@entity_id ";
            if (iInputID != Globals.NULL_ARG){
                cmdString += " and i.input_def_id=@input_def_id";
            }

            // The lock update only changes a row whose edit_session is 0, so a definition already
            // held by another session keeps its holder. The affected-row count is not checked; the
            // caller learns who holds the lock from locked_by in the returned row.
            string cmdUpdateEditString = "update p_pln.input_def set edit_session=@sessionID where entity_id=@entity_id and input_def_id=@input_def_id and edit_session=0";

            //the command currently being run, for use in error handling
            string errorLogCommandString = cmdUpdateEditString;

            // Parameters attached here stay with the adapter's SelectCommand after its text is
            // replaced, so the later select reuses @entity_id and @input_def_id. @sessionID is
            // referenced only by the update.
            SqlCommand sqlUpdateEditCommand = new SqlCommand(cmdUpdateEditString, connection);
            sqlUpdateEditCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlUpdateEditCommand.Parameters["@entity_id"].Value = iEntity;
            if (iInputID != Globals.NULL_ARG){
                sqlUpdateEditCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                sqlUpdateEditCommand.Parameters["@input_def_id"].Value = iInputID;
            }
            // The two conditions differ: @input_def_id is added for any value other than NULL_ARG,
            // but @sessionID only for values above it. The update itself only runs for ids above
            // NULL_ARG, so whenever it runs it has both parameters.
            if (Globals.NULL_ARG < iInputID){
                 sqlUpdateEditCommand.Parameters.Add("@sessionID", SqlDbType.Decimal);
               sqlUpdateEditCommand.Parameters["@sessionID"].Value = dSessionID;
            }
            sqlDataAdapter.SelectCommand = sqlUpdateEditCommand ;
            DataSet dsRet = new DataSet();
            
            // AddWithKey brings primary-key information from the database so the Merge calls below
            // match rows by key instead of appending copies. It also marks computed columns such
            // as the ISNULL expressions as read-only, which is why several are unlocked after the
            // fill.
            sqlDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            //get the visiblity of the input regardless of whether this succeeds - it'll work off of a default if no visibility defined
            if (iInputID > Globals.NULL_ARG){
                // This call sits outside the try block, so an exception from it is not logged by
                // the handlers below and escapes to the caller. Its tables are merged before the
                // definition itself is loaded.
                DataSet dsVis = GetInputVisibility(dSessionSet,iInputID ,connection);
                dsRet.Merge(dsVis);
            }
            

            try{
                // If we get a single user, we're getting something to edit - so get the lock
                if (iInputID > Globals.NULL_ARG){
                    //before doing anything else, make sure to remove hanging sessions 
                    CheckForOrphanedSessions(connection);

                    // mark that this input is being edited
                    if(bLock){
                        // The connection is opened only when needed because ExecuteNonQuery
                        // requires an open connection. It is closed straight afterwards, and the
                        // following Fill opens and closes a closed connection by itself.
                        sqlDataAdapter.SelectCommand.Connection = connection;
                        if (sqlDataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open){
                            sqlDataAdapter.SelectCommand.Connection.Open();
                        }
                        sqlDataAdapter.SelectCommand.ExecuteNonQuery();
                        sqlDataAdapter.SelectCommand.Connection.Close();
                    }
                }

                // ok here we go - get the input
                errorLogCommandString = cmdString;
                // The same command object now runs the select. errorLogCommandString was switched
                // just before, so any failure from here on, including one in the helper calls
                // below, is logged with the select text.
                sqlDataAdapter.SelectCommand.CommandText  = cmdString;
                sqlDataAdapter.Fill(dsRet,InputDefTableName);
                // These columns are unlocked so callers can edit status, comment, unlock code,
                // font and hrsc in the returned DataSet; assigning to a read-only column would
                // throw ReadOnlyException.
                dsRet.Tables[InputDefTableName].Columns["status"].ReadOnly=false;
                dsRet.Tables[InputDefTableName].Columns["comment"].ReadOnly=false;
                dsRet.Tables[InputDefTableName].Columns[InputDefUnlockCodeField].ReadOnly=false;
                dsRet.Tables[InputDefTableName].Columns[InputDefFontField].ReadOnly=false;
                dsRet.Tables[InputDefTableName].Columns[InputHRSCField].ReadOnly=false;

                //get any overrides here
                DataSet dsOverrides = GetInputOverrides(dSessionSet, iInputID,iNumSegs,connection);
                // Each helper returns its own DataSet, and Merge folds its tables into dsRet. Rows
                // with matching primary keys in the same table are combined rather than
                // duplicated, so a later merge can overwrite values from an earlier one.
                dsRet.Merge(dsOverrides);

                // get any spread methods set up for this input
                DataSet dsSpreadMethods = GetInputSpreadMethods(dSessionSet, iInputID, connection);
                dsRet.Merge(dsSpreadMethods);

                // get the pay grade values for this input
                DataSet dsPayGrade = GetMasterPayGrades(dSessionSet,connection);
                dsRet.Merge(dsPayGrade);

                // get the pay grades setup here
                DataSet dsInputPayGrades = GetPayGrades(dSessionSet, iInputID,iNumSegs, connection);
                dsRet.Merge(dsInputPayGrades);

                // get the pay types setup here
                DataSet dsPayTypes = GetPayTypes(dSessionSet, iInputID, iNumSegs, connection);
                dsRet.Merge(dsPayTypes);

                // get the hr benefits, if any, for this run
                DataSet dsBenefits = GetHRBenefits(dSessionSet, iInputID, iNumSegs, connection);
                dsRet.Merge(dsBenefits);

                // get definitions for benefits filters
                DataSet dsBenefitsFilters = GetBenefitFilters(dSessionSet, iInputID,Globals.NULL_ARG, connection);
                dsRet.Merge(dsBenefitsFilters);

                // get the benefit filter map
                DataSet dsBenefitFilterMap = GetBenefitFilterMap(dSessionSet, iInputID, Globals.NULL_ARG, connection);
                dsRet.Merge(dsBenefitFilterMap);

                // get capital types
                DataSet dsCapital = GetCapitalTypes(dSessionSet, iInputID,iNaturalSeg,iNumSegs, connection);
                dsRet.Merge(dsCapital);

                // get screen layouts
                DataSet dsScreenLayouts = GetInputScreenLayouts(dSessionSet, iInputID, 1, connection);
                dsRet.Merge(dsScreenLayouts);

                // get type ids for the benefits on the screen
                DataSet dsBenefitTypes = GetInputBenefitTypes(dSessionSet, iInputID, connection);
                dsRet.Merge(dsBenefitTypes);

                // now get screen formats
                DataSet dsScreenFormats = GetInputScreenFormats(dSessionSet, iInputID, 1, connection);
                dsRet.Merge(dsScreenFormats);

                // now get custom entry types
                DataSet dsCustomTypes = GetCustomEntryTypes(dSessionSet, iInputID, 1, connection);
                dsRet.Merge(dsCustomTypes);

                // now get custom entry values
                DataSet dsCustomValues = GetCustomEntryValues(dSessionSet, iInputID, 1, connection);
                dsRet.Merge(dsCustomValues);

                // get definitions for rate filters
                DataSet dsRateFilter = GetRateFilters(dSessionSet, iInputID, Globals.NULL_ARG, connection);
                dsRet.Merge(dsRateFilter);

                // get the rate filter map
                DataSet dsRateFilterMap = GetRateFilterMap(dSessionSet, iInputID, Globals.NULL_ARG, connection);
                dsRet.Merge(dsRateFilterMap);

                DataSet dsCustomNames = GetCustomInfoLists(dSessionSet, iInputID, Globals.NULL_ARG, connection);
                dsRet.Merge(dsCustomNames);

                // This return still runs the finally block, so the connection is closed after the
                // whole set of merges.
                return (dsRet);

            }catch (SqlException sqlError){
                // On failure the partially filled dsRet is returned rather than null, so a caller
                // sees only the tables loaded before the error and must detect failure by what is
                // missing.
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, errorLogCommandString, message, "GetInputs",connection);
                return(dsRet);}
            catch (ArgumentException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent (dSessionSet,errorLogCommandString,message,"GetInputs",connection);
                return (dsRet);}
            catch (Exception theException){
                    string message = theException.Message;
                    GarvizaDataAdapter.LogEvent (dSessionSet,errorLogCommandString,message,"GetInputs",connection);
                    return (dsRet);}
            finally{
                // Every exit from the try block closes the caller's connection, so callers must
                // reopen it for later work.
                connection.Close ();
            }
        }
        /// <summary>
        /// Builds the same definition select as GetInputs but takes no lock and loads no
        /// visibility, override, pay or benefit tables. Instead, for each returned definition row
        /// it loads that row's column set, its top-level column headers and the full multi-level
        /// header rows through ColumnsDataAdapter.
        /// </summary>
        public static DataSet GetBasicInputs(DataSet dSessionSet,int iNumSegs,int iInputID, bool bLock, bool bPublished,decimal dRunDate,int iNaturalSeg,SqlConnection connection){

            KeepAlive(dSessionSet,connection);
            decimal dSessionID;
            int iEntity;
            int iRequestingUser;
            // Same fallback as GetInputs: entity 0, session 0 and user -1 when the session set
            // cannot be parsed.
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iRequestingUser)){
                dSessionID = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }
            
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            
            // The query text matches GetInputs, including the padded default-segment columns for
            // 00 to 10, so both methods produce the same InputDefTableName columns.
            string cmdString = "select i.entity_id, i.input_def_id, i.name, i.label, lines lines_id, ISNULL(l.name,'') lines_name, ISNULL(l.label,'') lines_label,entry_columns columns_id, ISNULL(c.name,'') columns_name, ISNULL(c.label,'') columns_label,compare_columns columns_id2, ISNULL(c2.name,'') columns_name2, ISNULL(c2.label,'') columns_label2,";
            cmdString += "i.create_date,ISNULL(u.username,' ') created_by, ISNULL(i.modify_date,'') modify_date, ISNULL(um.username,' ') modify_by,i.is_public,ISNULL(i.font,'') font,i.forecolor,i.backcolor,";
            cmdString += "i.inactive,ISNULL(i.comment,'') comment,ISNULL(i.unlock_code,'') unlock_code,c.segment_mask col_segs,c2.segment_mask col_segs,l.segment_mask line_segs, i.number_format,i.decimals,i.reverse_signs,i.suppress,i.calc_order,i.rounding,i.format_order,i.allow_show_hidden,";
            
            if (iInputID != Globals.NULL_ARG){
                string sPad = "";
                for (int iSegmentNum = 0; iSegmentNum < iNumSegs; iSegmentNum++){
                    sPad = "";
                    if (iSegmentNum < 10){sPad = "0";}
                    cmdString += "i.default_segment_id" + sPad + iSegmentNum.ToString();
                    cmdString += ",ISNULL(s" + sPad + iSegmentNum.ToString() + ".code,'') default_segment_code" + sPad + iSegmentNum.ToString();
                    cmdString += ",ISNULL(s" + sPad + iSegmentNum.ToString() + ".label,'') default_segment_label" + sPad + iSegmentNum.ToString();
                    cmdString += ",";
                }
                for (int iSegmentNum = iNumSegs; iSegmentNum < 11; iSegmentNum++){
                    sPad = "";
                    if (iSegmentNum < 10){sPad = "0";}
                    cmdString += "i.default_segment_id" + sPad + iSegmentNum.ToString();
                    cmdString += ",'' default_segment_code" + sPad + iSegmentNum.ToString();
                    cmdString += ",'' default_segment_label" + sPad + iSegmentNum.ToString();
                    cmdString += ",";
                }
            }
            cmdString += " i.edit_session, ISNULL(us.username,' ') locked_by,ISNULL(i.last_used_date-2,'') last_used_date, ";
            cmdString += "use_alt_label,allow_expand,read_only,period_option,input_year, input_period,input_use_current_year,input_use_current_period,use_line_items,use_hr,use_capital,";
            cmdString += "enable_workflow,enable_audit_history,read_only,annual_hr,use_pay_types,always_use_default_rows,i.use_default_font,i.hr_increase_periods,i.hr_benefit_filters,i.enable_commissions,i.enable_increases,i.enable_filters,";
            cmdString += "user_field_name00,user_field_name01,user_field_name02,user_field_name03,user_field_name04,user_field_name05,user_field_name06,user_field_name07,user_field_name08,user_field_name09,user_field_name10,";
            cmdString += "user_field_name11,user_field_name12,user_field_name13,user_field_name14,user_field_name15,user_field_name16,user_field_name17,user_field_name18,user_field_name19,";
            cmdString += "hide_filtered_segments,allow_zero_asset,hours_per_year,prevent_entry,history_no_change_text,";
            cmdString += "show_row_code,hr_info_name1,hr_info_name2,ISNULL(i.hrsc,'') hrsc,hrsce,prevent_capital_entry,use_custom,enable_unitsrates,custom_name,custom_segment_name1,custom_segment_name2,freeze_columns,custom_entry_screen_name,custom_entry_units_name,custom_entry_rates_name,";
            cmdString += "rate_filter_name00,rate_filter_name01,rate_filter_name02,rate_filter_name03,rate_filter_name04,rate_filter_name05,rate_filter_name06,rate_filter_name07,rate_filter_name08,rate_filter_name09,rate_filter_name10,enable_rate_filters,num_rate_filters,full_salary,";
            cmdString += "enable_bonuses,enable_profitsharing,hr_bonuses,bonus_field_name00,bonus_field_name01,bonus_field_name02,bonus_field_name03,bonus_field_name04,hr_profit_sharing_levels,custom_information1,custom_information2,";
            cmdString += "0 ";
            cmdString += "status";
            cmdString += " from ";
            
            if (!bPublished){
                cmdString += "p_pln.input_def i left join line_definitions l on i.entity_id=l.entity_id and i.lines=l.set_id left join column_definitions c on i.entity_id=c.entity_id and i.entry_columns=c.set_id ";
                cmdString += "left join column_definitions c2 on i.entity_id=c2.entity_id and i.compare_columns=c2.set_id ";
            }
            cmdString += "left join users u on i.created_by =u.user_id left join users um on i.modify_by=um.user_id ";
            cmdString += "left join usersession s on i.edit_session=s.session_id and i.entity_id=s.entity_id left join users us on us.user_id=s.user_id ";

            if (iInputID != Globals.NULL_ARG){
                string sPad = "";
                for (int iSegmentNum = 0; iSegmentNum < iNumSegs; iSegmentNum++){
                    sPad = "";
                    if (iSegmentNum < 10){sPad = "0";}
                    if (!bPublished){
                        cmdString += " left join (select entity_id, item_id,code,label from segment" + sPad + iSegmentNum.ToString() + " where entity_id=@entity_id union all select entity_id,parent_id,code,label from raw_tree_summary where entity_id=@entity_id and segment_id=" + iSegmentNum.ToString() + ")";
                        cmdString += " s" + sPad + iSegmentNum.ToString() + " on s" + sPad + iSegmentNum.ToString() + ".item_id=i.default_segment_id" + sPad + iSegmentNum.ToString() + " and s" + sPad + iSegmentNum.ToString() + ".entity_id=i.entity_id";
                    }
                }
            }
            cmdString += " where i.entity_id=@entity_id ";
            if (iInputID != Globals.NULL_ARG){
                cmdString += " and i.input_def_id=@input_def_id";
            }

            //save the input for use in error handling
            string errorLogCommandString = cmdString;

            DataSet dsRet = new DataSet();
            
            sqlDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            // This command only ever runs the select; @sessionID is added but the query text never
            // references it.
            SqlCommand sqlUpdateEditCommand = new SqlCommand(cmdString, connection);
            sqlUpdateEditCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlUpdateEditCommand.Parameters["@entity_id"].Value = iEntity;
            if (iInputID != Globals.NULL_ARG){
                sqlUpdateEditCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                sqlUpdateEditCommand.Parameters["@input_def_id"].Value = iInputID;
            }
            if (Globals.NULL_ARG < iInputID){
                 sqlUpdateEditCommand.Parameters.Add("@sessionID", SqlDbType.Decimal);
                sqlUpdateEditCommand.Parameters["@sessionID"].Value = dSessionID;
                }
            sqlDataAdapter.SelectCommand = sqlUpdateEditCommand ;

            try{
                // ok here we go - get the input
                sqlDataAdapter.SelectCommand.CommandText  = cmdString;
                // Fill opens and closes a closed connection itself; the column lookups below
                // receive the same connection.
                sqlDataAdapter.Fill(dsRet,InputDefTableName);
                dsRet.Tables[InputDefTableName].Columns["status"].ReadOnly=false;
                dsRet.Tables[InputDefTableName].Columns["comment"].ReadOnly=false;
                dsRet.Tables[InputDefTableName].Columns[InputDefUnlockCodeField].ReadOnly=false;
                // Unlike GetInputs, the hrsc column is left read-only here.
                dsRet.Tables[InputDefTableName].Columns[InputDefFontField].ReadOnly=false;


                // dRunID stays 0, so all three ColumnsDataAdapter calls ask for run 0.
                decimal dRunID=0;
                // With a specific iInputID this loop typically runs once. With NULL_ARG it runs
                // once per definition of the entity, passing NULL_ARG as the input id to each
                // column lookup. If two definitions share a column set, Merge combines their
                // key-matched rows.
                foreach (DataRow dr in dsRet.Tables[InputDefTableName].Rows){
                        // A null columns id turns into "" through ToString, and int.Parse then
                        // throws FormatException. The general catch logs it and returns what was
                        // merged so far, so later rows are skipped.
                        int iColumnsID = int.Parse(dr[InputDefColumnsIDField].ToString());

                        // get the column definition
                        DataSet dsCols = ColumnsDataAdapter.GetInputColumns(dSessionSet,iColumnsID,iInputID,dRunID,connection);
                        dsRet.Merge(dsCols);

                        // get the column header definitions - but multilevel, just the top headers
                        DataSet dsColHeads = ColumnsDataAdapter.GetInputColumnHeader(dSessionSet,iColumnsID,iInputID,dRunID,connection);
                        dsRet.Merge(dsColHeads);

                        // get the column header definitions - but multilevel, every header, every row
                        DataSet dsColHeadRows = ColumnsDataAdapter.GetInputColumnHeaders(dSessionSet,iColumnsID,iInputID,dRunID,connection);
                        dsRet.Merge(dsColHeadRows);
                    }

                return (dsRet);

            }catch (SqlException sqlError){
                string message = sqlError.Message;
                // errorLogCommandString stays the select text for every failure in this method,
                // including failures inside the column lookups.
                GarvizaDataAdapter.LogEvent(dSessionSet, errorLogCommandString, message, "GetBasicInputs",connection);
                return(dsRet);}
            catch (ArgumentException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent (dSessionSet,errorLogCommandString,message,"GetBasicInputs",connection);
                return (dsRet);}
            catch (Exception theException){
                    string message = theException.Message;
                    GarvizaDataAdapter.LogEvent (dSessionSet,errorLogCommandString,message,"GetBasicInputs",connection);
                    return (dsRet);}
            finally{
                connection.Close ();
            }
        }
        /// <summary>
        /// LookupInputDefinition based on the passed name
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="strInputName"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static int LookupInputDefinition(DataSet dSessionSet,string strInputName,SqlConnection connection){
            
            KeepAlive(dSessionSet,connection);
            decimal dSessionID;
            int iEntity;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iRequestingUser)){
                dSessionID = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }
            
            // NULL_ARG is the result both when no definition has the name and when any query error
            // occurs, so callers test against NULL_ARG rather than catching exceptions.
            int iInputDefID = Globals.NULL_ARG;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            
            // The select assigns into the output parameter instead of returning rows, so Fill adds
            // no result table and the id comes back only through @input_def_id.
            string cmdString = "select @input_def_id=i.input_def_id from p_pln.input_def i where i.entity_id=@entity_id and i.name=@input_name";

            SqlCommand sqlCommand = new SqlCommand(cmdString, connection);
            sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCommand.Parameters["@entity_id"].Value = iEntity;
            sqlCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
            sqlCommand.Parameters["@input_def_id"].Direction = ParameterDirection.Output;
            sqlCommand.Parameters.Add("@input_name", SqlDbType.NVarChar,40);
            sqlCommand.Parameters["@input_name"].Value = strInputName;
            sqlDataAdapter.SelectCommand = sqlCommand ;
            DataSet dsRet = new DataSet();
            sqlDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            
            try{

                sqlDataAdapter.Fill(dsRet,InputDefTableName);
                // When no row matches, the output parameter holds DBNull, whose ToString is empty,
                // so the length test leaves iInputDefID at NULL_ARG. If several rows share the
                // name within the entity, the variable ends up with one of their ids.
                if (sqlCommand.Parameters["@input_def_id"].Value.ToString().Length != 0){
                    // The parameter is declared SqlDbType.Int, so its Value comes back as a boxed
                    // int and the direct cast unboxes it.
                    iInputDefID = (int)(sqlCommand.Parameters["@input_def_id"].Value);
                }

                return (iInputDefID);

            }catch (SqlException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, cmdString, message, "LookupInputDefinition (name)",connection);
                return(iInputDefID);}
            catch (ArgumentException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent (dSessionSet,cmdString,message,"LookupInputDefinition (name)",connection);
                return (iInputDefID);}
            catch (Exception theException){
                    string message = theException.Message;
                    GarvizaDataAdapter.LogEvent (dSessionSet,cmdString,message,"LookupInputDefinition (name)",connection);
                    return (iInputDefID);}
            finally{
                connection.Close ();
            }
        }
        /// <summary>
        /// Returns the label, not the name, of one input definition. It returns "" when there is no
        /// such definition or when an error occurs.
        /// </summary>
        public static string GetInputDefinitionLabel(DataSet dSessionSet,int iInputDef ,SqlConnection connection){
            
            KeepAlive(dSessionSet,connection);
            decimal dSessionID;
            int iEntity;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iRequestingUser)){
                dSessionID = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }
            
            string strRet="";
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            
            // As in LookupInputDefinition, the select writes into an output parameter and returns
            // no rows; the label arrives through @input_name, sized 80 characters.
            string cmdString = "select @input_name=i.label from p_pln.input_def i where i.entity_id=@entity_id and i.input_def_id=@input_def_id";

            SqlCommand sqlCommand = new SqlCommand(cmdString, connection);
            sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCommand.Parameters["@entity_id"].Value = iEntity;
            sqlCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
            sqlCommand.Parameters["@input_def_id"].Value = iInputDef;
            sqlCommand.Parameters.Add("@input_name", SqlDbType.NVarChar,80);
            sqlCommand.Parameters["@input_name"].Direction = ParameterDirection.Output;
            sqlDataAdapter.SelectCommand = sqlCommand ;
            DataSet dsRet = new DataSet();
            sqlDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            
            try{

                sqlDataAdapter.Fill(dsRet,InputDefTableName);
                // DBNull becomes "" here, so a missing definition and a null label look the same
                // to the caller.
                strRet = sqlCommand.Parameters["@input_name"].Value.ToString();
                return (strRet);

            }catch (SqlException sqlError){
                string message = sqlError.Message;
                // Log entries from this method carry the tag GetInputDefinitionHeaderInfo, so that
                // is the name to search for in the event log.
                GarvizaDataAdapter.LogEvent(dSessionSet, cmdString, message, "GetInputDefinitionHeaderInfo",connection);
                return(strRet);}
            catch (ArgumentException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent (dSessionSet,cmdString,message,"GetInputDefinitionHeaderInfo",connection);
                return (strRet);}
            catch (Exception theException){
                    string message = theException.Message;
                    GarvizaDataAdapter.LogEvent (dSessionSet,cmdString,message,"GetInputDefinitionHeaderInfo",connection);
                    return (strRet);}
            finally{
                connection.Close ();
            }
        }
        /// <summary>
        /// GetInputTree
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="iRole"></param>
        /// <param name="iFilterType"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static DataSet GetInputTree(DataSet dSessionSet,int iRole, int iFilterType,SqlConnection connection){
            
            KeepAlive(dSessionSet,connection);
            decimal dSessionID;
            int iEntity;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iRequestingUser)){
                dSessionID = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }
            
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            
            // setup the input tree for all inputs - This will be passed into GetNavBarTree, a sproc responsible for
            // returning the inputs file structure for an entity, for the current user
            string cmdString = "p_base.GetNavBarTree";
            
            SqlCommand sqlCommand = new SqlCommand(cmdString, connection);
            sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCommand.Parameters["@entity_id"].Value = iEntity;
            sqlCommand.Parameters.Add("@NavBarID", SqlDbType.Int);
            // NavBarID is fixed at 4 for this call. Role, requesting user and filter type are
            // passed through unchanged, so the user is -1 when the session set could not be
            // parsed.
            sqlCommand.Parameters["@NavBarID"].Value =  4;
            sqlCommand.Parameters.Add("@role_id", SqlDbType.Int);
            sqlCommand.Parameters["@role_id"].Value = iRole;
            sqlCommand.Parameters.Add("@user_id", SqlDbType.Int);
            sqlCommand.Parameters["@user_id"].Value = iRequestingUser;
            sqlCommand.Parameters.Add("@filter_type", SqlDbType.Int);
            sqlCommand.Parameters["@filter_type"].Value = iFilterType;
            sqlCommand.CommandType = CommandType.StoredProcedure;
            // CommandTimeout 0 lets the procedure run with no client-side time limit, so a slow
            // tree build blocks the calling thread instead of raising a timeout.
            sqlCommand.CommandTimeout = 0;

            sqlDataAdapter.SelectCommand = sqlCommand ;

            DataSet dsRet = new DataSet();
            sqlDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            
            try{

                // The procedure's first result set lands in InputTreeTableName. Fill adds any
                // further result sets as tables named with numeric suffixes on that name.
                sqlDataAdapter.Fill(dsRet,InputTreeTableName);

                return (dsRet);

            }catch (SqlException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, cmdString, message, "GetInputTree",connection);
                return(dsRet);}
            catch (ArgumentException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent (dSessionSet,cmdString,message,"GetInputTree",connection);
                return (dsRet);}
            catch (Exception theException){
                    string message = theException.Message;
                    GarvizaDataAdapter.LogEvent (dSessionSet,cmdString,message,"GetInputTree",connection);
                    return (dsRet);}
            finally{
                connection.Close ();
            }
        }
        
        /// <summary>
        /// DeleteFolderRelationship
        /// </summary>
        /// <param name="iEntity"></param>
        /// <param name="iRequestingUser"></param>
        /// <param name="iFolder"></param>
        /// <param name="bIsFolder"></param>
        /// <param name="connection"></param>
        private static void DeleteFolderRelationship(int iEntity, int iRequestingUser, int iFolder, bool bIsFolder, SqlConnection connection){
            
            // This method requires an already open connection: it never opens one itself, and both
            // statements run through ExecuteNonQuery. DeleteFolder opens the connection before
            // calling it.
            int iNumFolders = 0;
            string cmdString = "";
            // Rows in this table link a parent to a child, with a child_is_folder flag, and are
            // always scoped by entity_id.
            string cmdInputFoldersTable = "p_base.inputfolders";
            try{
                // With bIsFolder false nothing is executed and the method just returns.
                if (bIsFolder){
                    //take the folder off the plan (removing it if it's being used where you're having the folder)
                    cmdString = "update " + cmdInputFoldersTable + " set parent=(select parent from " + cmdInputFoldersTable + " where entity_id=@entity and child=@child and child_is_folder=@isFolder) where entity_id=@entity and parent=@child";
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                    SqlCommand sqlCommand = new SqlCommand(cmdString, connection);
                    // @entity limits both the update and the delete to this entity.
                    sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
                    sqlCommand.Parameters.Add("@child", SqlDbType.Int);
                    sqlCommand.Parameters.Add("@isFolder", SqlDbType.Int);
                    sqlCommand.Parameters["@entity"].Value = iEntity;
                    sqlCommand.Parameters["@child"].Value = iFolder;
                    if (bIsFolder){
                        sqlCommand.Parameters["@isFolder"].Value = 1;
                    }else{
                        sqlCommand.Parameters["@isFolder"].Value = 0;
                    }
                    try{
                        // The adapter only holds the command here; ExecuteNonQuery runs it
                        // directly, and the update's affected-row count is added to iNumFolders.
                        sqlDataAdapter.InsertCommand = sqlCommand;
                        sqlDataAdapter.InsertCommand.Connection = connection;
                        iNumFolders += sqlDataAdapter.InsertCommand.ExecuteNonQuery();
                        // The delete reuses the same command and parameters with new text. It
                        // removes only the row where the folder itself is the child, since its
                        // child rows were already moved by the update.
                        cmdString = "delete " + cmdInputFoldersTable + " where entity_id=@entity and child=@child and child_is_folder=@isFolder";
                        sqlDataAdapter.InsertCommand.CommandText = cmdString;
                        sqlDataAdapter.InsertCommand.ExecuteNonQuery();
                    }catch (SqlException sqlError){
                        string message = sqlError.Message;
                        GarvizaDataAdapter.LogEvent(iEntity, iRequestingUser, cmdString, message, "DeleteInputFolderRelationship",connection);
                    }catch (ArgumentException sqlError){
                        string message = sqlError.Message;
                        GarvizaDataAdapter.LogEvent (iEntity, iRequestingUser,cmdString,message,"DeleteInputFolderRelationship",connection);
                    }catch (Exception theException){
                        string message = theException.Message;
                        GarvizaDataAdapter.LogEvent (iEntity,iRequestingUser,cmdString,message,"DeleteInputFolderRelationship",connection);
                    }finally{
                        // This inner finally closes the shared connection, so the caller's
                        // connection is closed when this method returns.
                        connection.Close ();
                    }
                }
                return;
        
            }catch (SqlException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent(iEntity, iRequestingUser, cmdString, message, "DeleteInputFolderRelationship",connection);
                return;}
            catch (ArgumentException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent (iEntity, iRequestingUser,cmdString,message,"DeleteInputFolderRelationship",connection);
                return ;}
            catch (Exception theException){
                string message = theException.Message;
                GarvizaDataAdapter.LogEvent (iEntity,iRequestingUser,cmdString,message,"DeleteInputFolderRelationship",connection);
                return ;}
            finally{
                connection.Close ();
            }
        }
        /// <summary>
        /// DeleteFolder
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="iFolder"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static int DeleteFolder(DataSet dSessionSet,int iFolder,SqlConnection connection){

            KeepAlive(dSessionSet,connection);
            int iRet = -1;
            int iNumFolders=0;
            string cmdString="";
            decimal dSessionID;
            int iEntity;
            int iRequestingUser;
            // Same fallback as the other methods: with an unparsed session set, the deletes below
            // target entity 0.
            if(!ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iRequestingUser)){
                dSessionID = 0;
                iEntity = 0;
                iRequestingUser = -1;
            }
            // The folder is removed in two places: its master row here, and its parent and child
            // links in p_base.inputfolders through DeleteFolderRelationship.
            string cmdString_Folder = "p_base.input_folder_master";
            try{
                // take the folder out of the interior table (no chance for data definitions, never an actual Folder here)
                cmdString = "delete " + cmdString_Folder + " where fid=@child and entity_id=@entity";
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                SqlCommand sqlCommand = new SqlCommand(cmdString, connection);
                sqlCommand.Parameters.Add("@child", SqlDbType.Int);
                sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
                sqlCommand.Parameters["@entity"].Value = iEntity;
                sqlCommand.Parameters["@child"].Value = iFolder;
                try{
                    sqlDataAdapter.DeleteCommand = sqlCommand;
                    sqlDataAdapter.DeleteCommand.Connection = connection;
                    // Open is needed because ExecuteNonQuery and the relationship helper both
                    // require an open connection. If the caller passes a connection that is
                    // already open, Open throws InvalidOperationException, which the general catch
                    // logs, and nothing is deleted.
                    sqlDataAdapter.DeleteCommand.Connection.Open();
                    // The helper is only reached when this delete does not throw. A delete that
                    // matches no row still goes on to re-parent and unlink the folder.
                    iNumFolders += sqlDataAdapter.DeleteCommand.ExecuteNonQuery();
                    // remove it from the tree

                    //take the folder off the plan (removing it if it's being used where you're having the folder)
                    DeleteFolderRelationship(iEntity, iRequestingUser, iFolder, true, connection);

                }catch (SqlException sqlError){
                    string message = sqlError.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, cmdString, message, "DeleteInputFolder",connection);
                }catch (ArgumentException sqlError){
                    string message = sqlError.Message;
                    GarvizaDataAdapter.LogEvent (dSessionSet, cmdString, message, "DeleteInputFolder",connection);
                }catch (Exception theException){
                    string message = theException.Message;
                    GarvizaDataAdapter.LogEvent (dSessionSet, cmdString, message, "DeleteInputFolder",connection);

                }finally{
                    // The helper has already closed the connection by this point when it ran;
                    // closing a closed SqlConnection again does nothing, as does the outer
                    // finally.
                    connection.Close ();
                }
                return (iRet);

            }catch (SqlException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, cmdString, message, "DeleteInputFolder",connection);
                return(iRet);}
            catch (ArgumentException sqlError){
                string message = sqlError.Message;
                GarvizaDataAdapter.LogEvent (dSessionSet, cmdString, message, "DeleteInputFolder",connection);
                return (iRet);}
            catch (Exception theException){
                    string message = theException.Message;
                    GarvizaDataAdapter.LogEvent (dSessionSet, cmdString, message, "DeleteInputFolder",connection);
                    return (iRet);}
            finally{
                connection.Close ();
            }
        }
    }
}
