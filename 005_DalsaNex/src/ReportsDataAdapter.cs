/*
 * Reads and updates report definitions in SQL Server through static methods, using column and
 * table name constants declared at the top. Every public method follows one sequence: call
 * KeepAlive and ParseSessionSet on the session DataSet, falling back to session 0, entity 0 and
 * user -1 when parsing fails. It then builds a parameterized command on the caller's connection,
 * runs it inside a try, and passes any caught exception's message to LogEvent with the SQL text
 * and a label. Errors raised inside those try blocks are not rethrown; they surface as a 0 row
 * count, a -1 result or an empty DataSet. The connection is closed in finally whether or not the
 * caller had opened it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
	public sealed partial class ReportsDataAdapter: GarvizaDataAdapter
	{
		#region Constants

        #region Annotations
        
        /// <summary>
        /// Annotation constants name the comment table and its columns; a comment is located by
        /// entity, report, run date and a row and column number.
        /// </summary>
        private const string ReportAnnotationsTable = "report_annotations";

		private const string ReportAnnotationsCommentIDField = "comment_id";
		private const string ReportAnnotationsCommentField = "comment";
		/// <summary>
		/// ReportAnnotationsCommentUserNameField and ReportAnnotationsCommentByField both hold
		/// "comment_by", so either constant refers to the same column.
		/// </summary>
		private const string ReportAnnotationsCommentUserNameField = "comment_by";

		private const string ReportAnnotationsRunDateField = "rundate";

		private const string ReportAnnotationsEntityIDField = "entity_id";
		private const string ReportAnnotationsReportIDField = "report_id";

		private const string ReportAnnotationsCommentByField = "comment_by";

		private const string ReportAnnotationsRowNumField = "row_num";
		private const string ReportAnnotationsColumnNumField = "column_num";
		private const string ReportAnnotationsCommentDateField = "comment_date";
		private const string ReportAnnotationsCommentTypeField = "comment_type";
		
		private const string ReportAnnotationsCommentItemIDField = "comment_link_id";
        #endregion

        #region Visibility
		/// <summary>
		/// Visibility rows tie an item, held in the item_id column, to a user or a role, with a
		/// can_generate flag alongside.
		/// </summary>
		private const string ReportVisibilityTableName = "Visibility";

		private const string ReportsVisibilityReportIDField = "item_id";
		private const string ReportsVisibilityUserIDField = "user_id";
		private const string ReportsVisibilityRoleIDField = "role_id";
		private const string ReportsVisibilityCommentField = "comment";
		private const string ReportsVisibilityCanGenerateField = "can_generate";
		#endregion

		#region ReportsTree

		private const string ReportsTreeTableName = "ReportsTreeData";
        #endregion

        #region Reports

        private const int TREE_ROOT_ID = -1;

		/// <summary>
		/// At least some of these strings name DataTables inside returned DataSets rather than
		/// database tables. For example, GetReportHeaders reads report_headers but fills a table
		/// called ReportHeaders, so callers must look up results by these names.
		/// </summary>
		private const string ReportsTableName = "Reports";
		private const string ReportsHeaderTableName = "ReportHeaders";
		private const string ReportsFooterTableName = "ReportFooters";
		private const string ReportsHRDetailTableName = "ReportHRDetails";
		private const string ReportsCapitalDetailTableName = "ReportCapitalDetails";
		private const string ReportsLineItemDetailTableName = "ReportLineItemDetails";

		private const string ReportsNameField = "name";
		private const string ReportsLabelField = "label";
		
		private const string ReportsEntityIDField = "entity_id";
		
		/// <summary>
		/// The same "report_id" string is also held by ReportsHeadersReportIDField,
		/// ReportAnnotationsReportIDField and ReportOverridesInputDefIdField, so all of them
		/// address the same column name in their own tables.
		/// </summary>
		private const string ReportsReportIDField = "report_id";
		private const string ReportsLinesIDField = "lines_id";
		private const string ReportsLinesNameField = "lines_name";
		private const string ReportsColumnsIDField = "columns_id";
		private const string ReportsColumnsNameField = "columns_name";
		private const string ReportsTreeIDField = "tree_id";
		private const string ReportsTreeNameField = "tree_name";


		private const string ReportsCreateDateField = "create_date";
		private const string ReportsModifyDateField = "modify_date";
		private const string ReportsCreatedByField = "created_by";
		private const string ReportsModifiedByField = "modify_by";
		
		private const string ReportsIsPublicField = "is_public";
		
		private const string ReportsOwnerField = "owner";
		
		private const string ReportsInactiveField = "inactive";
		
		private const string ReportsCommentField = "comment";
		
		private const string ReportsStatusField = "status";

		private const string ReportsUnlockCodeField = "unlock_code";
		
		private const string ReportsFontField = "font";
		
		private const string ReportsForecolorField = "forecolor";
		
		private const string ReportsBackcolorField = "backcolor";
		
		private const string ReportsAllowChartField = "allow_chart";
		
		private const string ReportsDefaultChartField = "default_chart";
		
		private const string ReportsChartTypeField = "chart_type";
		
		private const string ReportsChartIs3DField = "chart_is_3d";
		
		private const string ReportsDrillOrderField = "drill_order";
		
		private const string ReportsNumberFormatField = "number_format";
		
		private const string ReportsDecimalsField = "decimals";

		private const string ReportsDefaultYearField = "rpt_year";
		
		private const string ReportsDefaultPeriodField = "rpt_period";

		private const string ReportsUseCurrentYearField = "rpt_use_current_year";
		
		private const string ReportsUseCurrentPeriodField = "rpt_use_current_period";

		/// <summary>
		/// Column names here do not always follow the constant names; this one is
		/// "rpt_use_default_yr_per". Always copy the string value, not the constant name, when
		/// writing SQL by hand.
		/// </summary>
		private const string ReportUseDefaultYearPeriodField = "rpt_use_default_yr_per";
		
		private const string ReportReverseSignField = "rpt_reverse_signs";

		private const string ReportSuppressZeroLinesField = "rpt_suppress";
		
		private const string ReportSuppressZeroColumnsField = "rpt_suppress_cols";
		
		private const string ReportAllowShowHiddenColumnsField = "rpt_allow_show_hidden";
		
		private const string ReportsLeftMarginField = "left_margin";
		
		private const string ReportsRightMarginField = "right_margin";
		
		private const string ReportsTopMarginField = "top_margin";
		
		private const string ReportsBottomMarginField = "bottom_margin";
		
		private const string ReportsOrientationField = "page_orientation";
		
		private const string ReportsUseDefaultFontField = "use_default_font";
		
		private const string ReportsCalcOrderField = "calc_order";
		
		private const string ReportsPaperSizeField = "paper_size";

		private const string ReportsRoundingField = "rounding";

		private const string ReportsChartLegendField = "chart_legend";

		private const string ReportsChartDataLabelsField = "chart_data_labels";

		private const string ReportsPeriodCoveredSingleField = "covered_single";

		private const string ReportsPeriodCoveredPluralField = "covered_plural";

		private const string ReportsPeriodUseDefaultCovered = "use_default_covered";

		private const string ReportsFormatOrderField = "format_order";

		private const string ReportsNoPromptOverrideField = "no_prompt_override";

		private const string ReportsNoRuntimeOptionsField = "no_runtime_options";

		private const string ReportsExtraColumnSpaceField = "extra_column_space";

		private const string ReportsExtraLineSpaceField = "extra_line_space";

		private const string ReportsDefaultLibraryFolder = "default_library_folder";

		private const string ReportsUseAltLabelField = "use_alt_label";

		private const string ReportsDrillDownTypeField = "drilldown_type";

		private const string ReportsIncludeTransDetailField = "include_trans";

		private const string ReportsAllowExpandField = "allow_expand";

		private const string ReportsPrintScalingField = "print_scaling";

		private const string ReportsExcelOptionsField = "excel_options";

		private const string ReportsOutputDeviceField = "output_device";

		private const string ReportsOutputUseDateStampField = "use_datestamp_folder";

		private const string ReportsOutputFilenameField = "output_filename";

		private const string ReportsShowCodeOnDrilldownField = "show_code_on_drilldown";

		private const string ReportsShowCodeOnFullAccountField = "show_code_on_fullaccount";

		private const string ReportsSwitchToAccountDrilldownField = "switch_to_account_drill";

		private const string ReportsPromptLinesField = "prompt_lines";

		private const string ReportsShowLabelOnDrilldownField = "show_drill_label";

		private const string ReportsIncludeDetailRowsField = "include_detail_rows";

		private const string ReportsAllowDetailDrillDownField = "allow_detail_drilldown";

		private const string ReportsUseFullAccountLabelField = "use_full_account_label";

		private const string ReportsShowElapsedTimeField = "show_elapsed_time";

		private const string ReportsFreezeColumnsField = "freeze_columns";

		private const string ReportsTabPrefixField = "tab_prefix";

		private const string ReportsAllowSidebarField = "allow_sidebar";

		private const string ReportsInputDefFilterField = "input_def_filter";

		private const string ReportsShowEmptyField = "show_empty";

        private const string ReportsRoundingOrder = "rounding_order";

        private const string ReportsSuppressDPR = "suppress_dpr_on_drilldown";

        private const string ReportsAllowBudDetails = "allow_bud_details";

		#region Headers/Footers/ReportsLines/ReportsColumns

		/// <summary>
		/// These header and footer column names match, one for one, the columns listed in the
		/// select text of GetReportHeaders. There, each of the left, center and right cells carries
		/// text, font, colors and a default-font flag, plus a type, thickness and color for each of
		/// its four border lines.
		/// </summary>
		private const string ReportsHeadersReportIDField = "report_id";
		private const string ReportsHeadersHeaderRowNumField = "header_row_num";
		private const string ReportsHeadersFooterRowNumField = "footer_row_num";
		private const string ReportsHeadersLeftTextField = "left_text";
		private const string ReportsHeadersLeftFontField = "left_font";
		private const string ReportsHeadersLeftForeColorField = "left_forecolor";
		private const string ReportsHeadersLeftBackColorField = "left_backcolor";
		private const string ReportsHeadersLeftUseDefaultFont = "left_use_default_font";
		private const string ReportsHeadersCenterTextField = "center_text";
		private const string ReportsHeadersCenterFontField = "center_font";
		private const string ReportsHeadersCenterForeColorField = "center_forecolor";
		private const string ReportsHeadersCenterBackColorField = "center_backcolor";
		private const string ReportsHeadersCenterUseDefaultFont = "center_use_default_font";
		private const string ReportsHeadersRightTextField = "right_text";
		private const string ReportsHeadersRightFontField = "right_font";
		private const string ReportsHeadersRightForeColorField = "right_forecolor";
		private const string ReportsHeadersRightBackColorField = "right_backcolor";
		private const string ReportsHeadersRightUseDefaultFont = "right_use_default_font";

		private const string ReportsHeadersLeftLeftLineTypeField = "left_left_line_type";
		private const string ReportsHeadersLeftLeftLineThicknessField = "left_left_line_thickness";
		private const string ReportsHeadersLeftLeftLineColorField = "left_left_line_color";

		private const string ReportsHeadersLeftRightLineTypeField = "left_right_line_type";
		private const string ReportsHeadersLeftRightLineThicknessField = "left_right_line_thickness";
		private const string ReportsHeadersLeftRightLineColorField = "left_right_line_color";

		private const string ReportsHeadersLeftTopLineTypeField = "left_top_line_type";
		private const string ReportsHeadersLeftTopLineThicknessField = "left_top_line_thickness";
		private const string ReportsHeadersLeftTopLineColorField = "left_top_line_color";

		private const string ReportsHeadersLeftBottomLineTypeField = "left_bottom_line_type";
		private const string ReportsHeadersLeftBottomLineThicknessField = "left_bottom_line_thickness";
		private const string ReportsHeadersLeftBottomLineColorField = "left_bottom_line_color";

		private const string ReportsHeadersCenterLeftLineTypeField = "center_left_line_type";
		private const string ReportsHeadersCenterLeftLineThicknessField = "center_left_line_thickness";
		private const string ReportsHeadersCenterLeftLineColorField = "center_left_line_color";

		private const string ReportsHeadersCenterRightLineTypeField = "center_right_line_type";
		private const string ReportsHeadersCenterRightLineThicknessField = "center_right_line_thickness";
		private const string ReportsHeadersCenterRightLineColorField = "center_right_line_color";

		private const string ReportsHeadersCenterTopLineTypeField = "center_top_line_type";
		private const string ReportsHeadersCenterTopLineThicknessField = "center_top_line_thickness";
		private const string ReportsHeadersCenterTopLineColorField = "center_top_line_color";

		private const string ReportsHeadersCenterBottomLineTypeField = "center_bottom_line_type";
		private const string ReportsHeadersCenterBottomLineThicknessField = "center_bottom_line_thickness";
		private const string ReportsHeadersCenterBottomLineColorField = "center_bottom_line_color";

		private const string ReportsHeadersRightLeftLineTypeField = "right_left_line_type";
		private const string ReportsHeadersRightLeftLineThicknessField = "right_left_line_thickness";
		private const string ReportsHeadersRightLeftLineColorField = "right_left_line_color";

		private const string ReportsHeadersRightRightLineTypeField = "right_right_line_type";
		private const string ReportsHeadersRightRightLineThicknessField = "right_right_line_thickness";
		private const string ReportsHeadersRightRightLineColorField = "right_right_line_color";

		private const string ReportsHeadersRightTopLineTypeField = "right_top_line_type";
		private const string ReportsHeadersRightTopLineThicknessField = "right_top_line_thickness";
		private const string ReportsHeadersRightTopLineColorField = "right_top_line_color";

		private const string ReportsHeadersRightBottomLineTypeField = "right_bottom_line_type";
		private const string ReportsHeadersRightBottomLineThicknessField = "right_bottom_line_thickness";
        private const string ReportsHeadersRightBottomLineColorField = "right_bottom_line_color";
        #endregion

        #endregion

        #region ReportGroups

        /// <summary>
        /// Names the table that ReleaseCollectionLock updates, though that query writes it with the
        /// p_rpt schema prefix.
        /// </summary>
        private const string ReportGroupsTableName = "report_collections";

		/// <summary>
		/// report_group_id is the key column that ReleaseCollectionLock matches against its iSetID
		/// argument.
		/// </summary>
		private const string ReportCollectionIDField = "report_group_id";

		/// <summary>
		/// Holds the same "use_datestamp_folder" string as ReportsOutputUseDateStampField, for the
		/// collections table.
		/// </summary>
		private const string ReportCollectionUseDateStampFolderField = "use_datestamp_folder";

		private const string ReportCollectionIncludeDetailViewField = "include_detail_view";

        private const string ReportCollectionSingleFileField = "single_file";
        
        private const string ReportGroupDetailSaveTableName = "report_collection_detail_save";

		private const string ReportGroupDetailTableName = "report_collection_detail";

		private const string ReportGroupDetailsSequenceField = "sequence";
		#endregion

        #region ReportOverrides
        /// <summary>
        /// Name of the DataTable that GetReportOverrides fills from the p_rpt.GetReportElements
        /// procedure.
        /// </summary>
        private const string ReportOverridesTableName = "ReportOverrides";

		private const string ReportOverridesStatusField = "status";

		private const string ReportOverrideIDField = "override_id";

		private const string ReportOverridesAltLinesField = "alt_lines";

		private const string ReportOverridesInputDefIdField = "report_id";

		private const string ReportOverridesCommentField = "comment";
        #endregion

        #endregion

        /// <summary>
        /// A private constructor stops instances being created, so every shown member is reached
        /// through the type itself.
        /// </summary>
        private ReportsDataAdapter()
		{}

		/// <summary>
		/// Clears the edit lock on one report, but only when the lock belongs to the current
		/// session. Returns the number of rows the update changed: 1 when the lock was released,
		/// and 0 when iSetID is negative, another session holds the lock, no such report exists, or
		/// an exception was logged.
		/// </summary>
		public static int ReleaseLock(DataSet dSessionSet,
		               int iSetID, 
		               SqlConnection connection)
		{
			int iResult = 0;
			
			// A negative id returns 0 before any database work, so KeepAlive is not called for it.
			if(iSetID < 0)
			{
				return(iResult);
			}


			// KeepAlive runs with the caller's connection before the session is parsed; it is done
			// first here and in every other method.
			KeepAlive(dSessionSet, connection);

			decimal mSessionID;
			int mEntityID, mSessionUserID;

			if(!ParseSessionSet(dSessionSet,
				out mSessionID,
				out mEntityID,
				out mSessionUserID
				)
				)
			{
				// With the fallback session 0, the update can only match rows whose edit_session
				// is already 0. It can still report 1 for such a row, although nothing was locked.
				mSessionID = 0;
				mEntityID = 0; 
				mSessionUserID = -1;
			}

			// The edit_session condition makes the release conditional. For example, if report 12
			// has edit_session 5, session 5 gets back 1 and the lock clears, while session 7 gets
			// back 0 and the lock stays.
			string sql = "update reports set edit_session=0 where report_id=@report_id and edit_session=@sessionID";


			// The adapter only carries the command as its UpdateCommand; the statement runs
			// directly through ExecuteNonQuery, not through an adapter Update call.
			SqlDataAdapter da = new SqlDataAdapter();
			SqlCommand cmdUpdate = new SqlCommand(sql, connection);

			try
			{
				cmdUpdate.Parameters.Add("@report_id", SqlDbType.Int);
				cmdUpdate.Parameters["@report_id"].Value = iSetID;
				
				cmdUpdate.Parameters.Add("@sessionID", SqlDbType.Decimal);
				// The session id is passed as a Decimal to match how edit_session is compared; it
				// is the parsed or fallback value from above.
				cmdUpdate.Parameters["@sessionID"].Value = mSessionID;

				da.UpdateCommand = cmdUpdate;
				da.UpdateCommand.Connection = connection;
				// Open is called explicitly. If the connection is already open, it throws
				// InvalidOperationException, which the final catch logs, and the method returns 0.
				da.UpdateCommand.Connection.Open();
				// ExecuteNonQuery returns the rows affected, and that count becomes the method
				// result.
				iResult += da.UpdateCommand.ExecuteNonQuery();
			}
			catch(SqlException e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"ReleaseReportLock", 
					connection);
			}
			catch(System.ArgumentException e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"ReleaseReportLock", 
					connection);
			}
			catch(Exception e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"ReleaseReportLock", 
					connection);
			}
			finally
			{
				// Closing runs on every path, including after a failed Open, so the caller always
				// gets the connection back closed.
				connection.Close();
			}
			return(iResult);
		}

		/// <summary>
		/// Same conditional release as ReleaseLock, but for a report collection keyed by
		/// report_group_id. It returns 1 on release and 0 for a negative id, a lock held by another
		/// session, a missing row, or a logged error.
		/// </summary>
		public static int ReleaseCollectionLock(DataSet dSessionSet,
								   int iSetID, 
								   SqlConnection connection)
		{
			int iResult = 0;
			
			if(iSetID < 0)
			{
				return(iResult);
			}

			KeepAlive(dSessionSet, connection);

			decimal mSessionID;
			int mEntityID, mSessionUserID;

			if(!ParseSessionSet(dSessionSet,
				out mSessionID,
				out mEntityID,
				out mSessionUserID
				)
				)
			{
				mSessionID = 0;
				mEntityID = 0; 
				mSessionUserID = -1;
			}

			// The table is schema-qualified as p_rpt.report_collections here, while ReleaseLock's
			// query names its table without a schema.
			string sql = "update p_rpt.report_collections" + 
				" set edit_session=0 where" +
				" report_group_id=@report_group_id" + 
				" and edit_session=@sessionID";


			SqlDataAdapter da = new SqlDataAdapter();
			SqlCommand cmdUpdate = new SqlCommand(sql, connection);

			try
			{
				cmdUpdate.Parameters.Add("@report_group_id", SqlDbType.Int);
				cmdUpdate.Parameters["@report_group_id"].Value = iSetID;
				
				cmdUpdate.Parameters.Add("@sessionID", SqlDbType.Decimal);
				cmdUpdate.Parameters["@sessionID"].Value = mSessionID;

				da.UpdateCommand = cmdUpdate;
				da.UpdateCommand.Connection = connection;
				da.UpdateCommand.Connection.Open();
				iResult += da.UpdateCommand.ExecuteNonQuery();
				
			}
			catch(SqlException e)
			{
				// Errors are logged under the label "ReleaseCollectionLock" and otherwise
				// swallowed, leaving iResult at 0.
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
						sql, 
						exceptionString, 
						"ReleaseCollectionLock", 
						connection);
			}
			catch(System.ArgumentException e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
						sql, 
						exceptionString, 
						"ReleaseCollectionLock", 
						connection);
			}
			catch(Exception e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
						sql, 
						exceptionString, 
						"ReleaseCollectionLock", 
						connection);
			}
			finally
			{
				connection.Close();
			}

			return(iResult);
		}

		public static int PrepareWorkingReportDefinition(DataSet dSessionSet,
				int iReportID,
				int iPrompt0,
				int iPrompt1,
				int iPrompt2,
				int iPrompt3,
				int iPrompt4,
				int iPrompt5,
				int iPrompt6,
				int iPrompt7,
				int iPrompt8,
				int iPrompt9,
				int iPrompt10,
				int iYear,
				int iPeriod,
				int iBook,
				int iReverse,
				int iRounding,
				int iSuppressColumns,
				int iSuppressLines,
				decimal runDate,
				bool bPublished,
				int iIncludeTrans,
				int iDrillType,
				int iLabel,
				int iAllowExpand,
				bool bDrillToDetail,
				bool bUseFullAccountLabel,
				decimal genDate,
				bool bShowCodeOnDrilldown,
				bool bShowCodeOnFullAccountView,
				int iSwitchToFull,
				int iColumnsID,
				int iLinesID,
                int iAllowBudDetails,
				SqlConnection connection
			)
		{
			// Unlike the lock methods, there is no early return on a negative report id, so any id
			// is sent to the procedure.
			KeepAlive(dSessionSet, connection);

			decimal mSessionID;
			int mEntityID, mSessionUserID;

			if(!ParseSessionSet(dSessionSet,
				out mSessionID,
				out mEntityID,
				out mSessionUserID
				)
				)
			{
				mSessionID = 0;
				mEntityID = 0; 
				mSessionUserID = -1;
			}

			// The text is only a procedure name; CommandType is set to StoredProcedure further
			// down, before execution, so the parameters bind to the procedure by name.
			string sql = "p_rpt.PrepareReportData";

			SqlCommand cmd = new SqlCommand(sql, connection);
				
			// Parameter adds and the following assignments happen outside the try, so an exception
			// thrown here reaches the caller instead of being logged.
			cmd.Parameters.Add("@entity_id", SqlDbType.Int);
			cmd.Parameters["@entity_id"].Value = mEntityID;

			cmd.Parameters.Add("@report_id", SqlDbType.Int);
			cmd.Parameters["@report_id"].Value = iReportID;

			cmd.Parameters.Add("@user_id", SqlDbType.Int);
			cmd.Parameters["@user_id"].Value = mSessionUserID;

			// iPrompt0 through iPrompt10 map in order onto @seg0_id through @seg10_id; swapping
			// two arguments at the call site silently changes which segment gets which value.
			cmd.Parameters.Add("@seg0_id", SqlDbType.Int);
			cmd.Parameters["@seg0_id"].Value = iPrompt0;
			cmd.Parameters.Add("@seg1_id", SqlDbType.Int);
			cmd.Parameters["@seg1_id"].Value = iPrompt1;
			cmd.Parameters.Add("@seg2_id", SqlDbType.Int);
			cmd.Parameters["@seg2_id"].Value = iPrompt2;
			cmd.Parameters.Add("@seg3_id", SqlDbType.Int);
			cmd.Parameters["@seg3_id"].Value = iPrompt3;
			cmd.Parameters.Add("@seg4_id", SqlDbType.Int);
			cmd.Parameters["@seg4_id"].Value = iPrompt4;
			cmd.Parameters.Add("@seg5_id", SqlDbType.Int);
			cmd.Parameters["@seg5_id"].Value = iPrompt5;
			cmd.Parameters.Add("@seg6_id", SqlDbType.Int);
			cmd.Parameters["@seg6_id"].Value = iPrompt6;
			cmd.Parameters.Add("@seg7_id", SqlDbType.Int);
			cmd.Parameters["@seg7_id"].Value = iPrompt7;
			cmd.Parameters.Add("@seg8_id", SqlDbType.Int);
			cmd.Parameters["@seg8_id"].Value = iPrompt8;
			cmd.Parameters.Add("@seg9_id", SqlDbType.Int);
			cmd.Parameters["@seg9_id"].Value = iPrompt9;
			cmd.Parameters.Add("@seg10_id", SqlDbType.Int);
			cmd.Parameters["@seg10_id"].Value = iPrompt10;

			cmd.Parameters.Add("@def_year", SqlDbType.Int);
			cmd.Parameters["@def_year"].Value = iYear;

			cmd.Parameters.Add("@def_per", SqlDbType.Int);
			cmd.Parameters["@def_per"].Value = iPeriod;

			cmd.Parameters.Add("@def_book", SqlDbType.Int);
			cmd.Parameters["@def_book"].Value = iBook;
		
			cmd.Parameters.Add("@reverse", SqlDbType.Int);
			cmd.Parameters["@reverse"].Value = iReverse;

			cmd.Parameters.Add("@rounding", SqlDbType.Int);
			cmd.Parameters["@rounding"].Value = iRounding;

			cmd.Parameters.Add("@session_id", SqlDbType.Decimal);
			cmd.Parameters["@session_id"].Value = mSessionID;
		
			// runDate and genDate are sent as decimal(38,15), so any fractional digits in the
			// caller's value are carried to the procedure up to 15 decimal places.
			cmd.Parameters.Add("@runDate", SqlDbType.Decimal);
			cmd.Parameters["@runDate"].Precision = 38;
			cmd.Parameters["@runDate"].Scale = 15;
			cmd.Parameters["@runDate"].Value = runDate;

			cmd.Parameters.Add("@genDate", SqlDbType.Decimal);
			cmd.Parameters["@genDate"].Precision = 38;
			cmd.Parameters["@genDate"].Scale = 15;
			cmd.Parameters["@genDate"].Value = genDate;

			cmd.Parameters.Add("@suppressColumns", SqlDbType.Int);
			cmd.Parameters["@suppressColumns"].Value = iSuppressColumns;

			cmd.Parameters.Add("@suppressLines", SqlDbType.Int);
			cmd.Parameters["@suppressLines"].Value = iSuppressLines;
			
			cmd.Parameters.Add("@trans", SqlDbType.Int);
			cmd.Parameters["@trans"].Value = iIncludeTrans;

			cmd.Parameters.Add("@drilltype", SqlDbType.Int);
			cmd.Parameters["@drilltype"].Value = iDrillType;

			cmd.Parameters.Add("@altLabel", SqlDbType.Int);
			cmd.Parameters["@altLabel"].Value = iLabel;
	
			cmd.Parameters.Add("@allowexpand", SqlDbType.Int);
			cmd.Parameters["@allowexpand"].Value = iAllowExpand;

            cmd.Parameters.Add("@allowbuddetails", SqlDbType.Int);
            cmd.Parameters["@allowbuddetails"].Value = iAllowBudDetails;

            // The flags go to the procedure as 1 or 0. bDrillToDetail, bShowCodeOnDrilldown and
            // bShowCodeOnFullAccountView are converted through if/else into SmallInt values.
            cmd.Parameters.Add("@allowdrilltodetail", SqlDbType.SmallInt);
			if(bDrillToDetail)
			{
				cmd.Parameters["@allowdrilltodetail"].Value = 1;
			}
			else
			{
				cmd.Parameters["@allowdrilltodetail"].Value = 0;
			}
			cmd.Parameters.Add("@use_full_account_label", SqlDbType.SmallInt);
			cmd.Parameters["@use_full_account_label"].Value = bUseFullAccountLabel;


			cmd.Parameters.Add("@show_code_on_drilldown", SqlDbType.SmallInt);
			if(bShowCodeOnDrilldown)
			{
				cmd.Parameters["@show_code_on_drilldown"].Value = 1;
			}
			else
			{
				cmd.Parameters["@show_code_on_drilldown"].Value = 0;
			}
			
			cmd.Parameters.Add("@show_code_on_fullaccount", SqlDbType.SmallInt);
			if(bShowCodeOnFullAccountView)
			{
				cmd.Parameters["@show_code_on_fullaccount"].Value = 1;
			}
			else
			{
				cmd.Parameters["@show_code_on_fullaccount"].Value = 0;
			}	

			// bPublished is turned into an Int @source value: 1 when true and 0 when false.
			cmd.Parameters.Add("@source", SqlDbType.Int);
			if(bPublished)
			{
				cmd.Parameters["@source"].Value = 1;
			}
			else
			{
				cmd.Parameters["@source"].Value = 0;
			}	

			cmd.Parameters.Add("@switch_to_full", SqlDbType.Int);
			cmd.Parameters["@switch_to_full"].Value = iSwitchToFull;	

			// @override_line has no input value; the procedure sets it, and it is read back after
			// execution as the method result.
			cmd.Parameters.Add("@override_line", SqlDbType.Int);
			cmd.Parameters["@override_line"].Direction = System.Data.ParameterDirection.Output;
			
			// The caller's columns and lines ids are passed through as @columns_id_temp and
			// @lines_id_temp without any check.
			cmd.Parameters.Add("@columns_id_temp", SqlDbType.Int);
			cmd.Parameters["@columns_id_temp"].Value = iColumnsID;

			cmd.Parameters.Add("@lines_id_temp", SqlDbType.Int);
			cmd.Parameters["@lines_id_temp"].Value = iLinesID;


			cmd.CommandType = CommandType.StoredProcedure;
			// A CommandTimeout of 0 lets ADO.NET wait without limit for the procedure to finish.
			cmd.CommandTimeout = 0;

			// -1 stays the result when Open, execution or reading the output fails, so callers can
			// tell failure apart from a real override line.
			int iResult = -1;

			try
			{
				connection.Open();
				cmd.ExecuteNonQuery();

				// The output value is cast straight to int. If the procedure leaves it as DBNull,
				// the cast throws InvalidCastException, the final catch logs it, and the method
				// returns -1.
				iResult =  (int)cmd.Parameters["@override_line"].Value;
			}
			catch(System.Net.WebException webe)
			{
				string exceptionString = webe.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"PrepareWorkingReportDefinition", 
					connection);
			}
			catch(SqlException e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"PrepareWorkingReportDefinition", 
					connection);
			}
			catch (System.ArgumentException e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"PrepareWorkingReportDefinition", 
					connection);
			}
			catch(Exception e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"PrepareWorkingReportDefinition", 
					connection);
			}
			finally
			{
				connection.Close();
			}
			return iResult;
		}

		/// <summary>
		/// Fetches a report's elements through p_rpt.GetReportElements with a fixed element type
		/// and the caller's segment count. It returns them in a new DataSet whose single table is
		/// named ReportOverrides. On error the DataSet comes back without that table, or only
		/// partly filled, so callers must check for the table before using it.
		/// </summary>
		public static DataSet GetReportOverrides(DataSet dSessionSet, 
			int iReportDef,
			int iNumSegs,
			SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			decimal mSessionID;
			int mEntityID, mSessionUserID;

			if(!ParseSessionSet(dSessionSet,
				out mSessionID,
				out mEntityID,
				out mSessionUserID
				)
				)
			{
				mSessionID = 0;
				mEntityID = 0; 
				mSessionUserID = -1;
			}

			SqlDataAdapter da = new SqlDataAdapter();

			string sql = "p_rpt.GetReportElements";

			SqlCommand cmd = new SqlCommand(sql, connection);

			cmd.Parameters.Add("@entity_id", SqlDbType.Int);
			cmd.Parameters["@entity_id"].Value = mEntityID;

			cmd.Parameters.Add("@report_id", SqlDbType.Int);
			cmd.Parameters["@report_id"].Value = iReportDef;

			// The element type is always 2 for this method; the argument list gives no way to
			// request other types.
			cmd.Parameters.Add("@element_type", SqlDbType.SmallInt);
			cmd.Parameters["@element_type"].Value = 2;

			cmd.Parameters.Add("@user_id", SqlDbType.Int);
			cmd.Parameters["@user_id"].Value = mSessionUserID;
		
			// iNumSegs is forwarded unchanged as @num_segs.
			cmd.Parameters.Add("@num_segs", SqlDbType.Int);
			cmd.Parameters["@num_segs"].Value = iNumSegs;

		
			da.SelectCommand = cmd;
			da.SelectCommand.CommandType = CommandType.StoredProcedure;

			DataSet ds = new DataSet();

			// AddWithKey makes Fill also load primary key and schema details, so rows in the
			// returned table can be found by key.
			da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			
			try
			{
				// CommandText is reassigned to the same procedure name it already held;
				// CommandType was set to StoredProcedure just above.
				da.SelectCommand.CommandText = sql;
				// Fill opens the connection itself when it is closed and closes it again
				// afterwards. The Close in finally still runs on every path.
				da.Fill(ds, ReportOverridesTableName);
			}
			catch(SqlException e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"GetReportOverrides", 
					connection);
			}
			catch (System.ArgumentException e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"GetReportOverrides", 
					connection);
			}
			catch(Exception e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"GetReportOverrides", 
					connection);
			}
			finally
			{
				// The connection is closed even if the caller passed it in already open.
				connection.Close();
			}
			return(ds);
		}

		/// <summary>
		/// Reads every header row for one report, sorted by header_row_num, into a DataSet table
		/// named ReportHeaders. On any logged error the DataSet is returned empty or partly filled.
		/// </summary>
		public static DataSet GetReportHeaders(DataSet dSessionSet, 
			int iReportID,
			SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			decimal mSessionID;
			int mEntityID, mSessionUserID;

			if(!ParseSessionSet(dSessionSet,
				out mSessionID,
				out mEntityID,
				out mSessionUserID
				)
				)
			{
				mSessionID = 0;
				mEntityID = 0; 
				mSessionUserID = -1;
			}

			SqlDataAdapter da = new SqlDataAdapter();
			// The query reads the report_headers table directly and filters on @report_id.
			// Ordering by header_row_num means row 1 precedes row 2 in the DataTable, so callers
			// can rely on table order rather than sorting again.
			string sql = "select" +
				" report_id" +
				",header_row_num" +
				",left_text" +
				",left_font" +
				",left_forecolor" +
				",left_backcolor" +
				",left_use_default_font" +
				",center_text" +
				",center_font" +
				",center_forecolor" +
				",center_backcolor" +
				",center_use_default_font" +
				",right_text" +
				",right_font" +
				",right_forecolor" +
				",right_backcolor" +
				",right_use_default_font" +
				",inactive" +
				",comment" +

				",left_left_line_type" +
				",left_left_line_thickness" +
				",left_left_line_color" +

				",left_right_line_type" +
				",left_right_line_thickness" +
				",left_right_line_color" +

				",left_top_line_type" +
				",left_top_line_thickness" +
				",left_top_line_color" +

				",left_bottom_line_type" +
				",left_bottom_line_thickness" +
				",left_bottom_line_color" +

				",center_left_line_type" +
				",center_left_line_thickness" +
				",center_left_line_color" +

				",center_right_line_type" +
				",center_right_line_thickness" +
				",center_right_line_color" +

				",center_top_line_type" +
				",center_top_line_thickness" +
				",center_top_line_color" +

				",center_bottom_line_type" +
				",center_bottom_line_thickness" +
				",center_bottom_line_color" +

				",right_left_line_type" +
				",right_left_line_thickness" +
				",right_left_line_color" +

				",right_right_line_type" +
				",right_right_line_thickness" +
				",right_right_line_color" +

				",right_top_line_type" +
				",right_top_line_thickness" +
				",right_top_line_color" +

				",right_bottom_line_type" +
				",right_bottom_line_thickness" +
				",right_bottom_line_color" +

				" FROM report_headers" +

				" where report_id=@report_id" +
				" order by header_row_num";


			// Only one parameter is bound; the session values parsed above do not enter this
			// query, so any session receives the same headers for a given report id.
			SqlCommand cmd = new SqlCommand(sql, connection);

			cmd.Parameters.Add("@report_id", SqlDbType.Int);
			cmd.Parameters["@report_id"].Value = iReportID;

			da.SelectCommand = cmd;

			DataSet ds = new DataSet();

			// With AddWithKey, the table receives whatever key the database defines for
			// report_headers, which lets later code find rows by key.
			da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			try
			{
				da.SelectCommand.CommandText = sql;
				// The result table is named by ReportsHeaderTableName, not report_headers, so
				// lookups on the returned DataSet must use "ReportHeaders".
				da.Fill(ds, ReportsHeaderTableName);
			}
			catch(SqlException e)
			{
				// Each catch logs under "GetReportHeaders" with the full select text, then falls
				// through to return the DataSet as it stands.
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"GetReportHeaders", 
					connection);
			}
			catch (System.ArgumentException e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"GetReportHeaders", 
					connection);
			}
			catch(Exception e)
			{
				string exceptionString = e.Message;
				LogEvent(dSessionSet,
					sql, 
					exceptionString, 
					"GetReportHeaders", 
					connection);
			}
			finally
			{
				connection.Close();
			}
			return(ds);
		}

	}
}
