/*
 * Holds the names of the database tables and columns used by the input definition and input save
 * features, together with two static methods that release edit locks through a caller-supplied
 * SqlConnection. Both methods take the same path: they return 0 for a negative id, call KeepAlive
 * with the session DataSet, read the session id with ParseSessionSet, open the connection, run one
 * parameterized statement, log any exception through LogEvent instead of throwing it, and close
 * the connection in a finally block. The connection is the only state the methods share with the
 * caller, and each call leaves it closed. The class is partial, so its other partial declarations
 * can also see these private constants.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
	// This is ALL STATIC InputDataAdapter and the following apply.
	// - All direct calls should pass a valid SqlConnection in Connection
	public sealed partial class InputDataAdapter : GarvizaDataAdapter
	{
		/// <summary>
		/// Fixed at -1. Both release methods below reject every negative id, so passing this value
		/// to either of them returns 0 without running any SQL.
		/// </summary>
		private const int TREE_ROOT_ID = -1;

		/* input capital types def table fields */
		private const string InputCapitalTypesTableName = "capital_type_def";
		/// <summary>
		/// Column names for the capital type table named just above. Like every constant in this
		/// class they are compile-time literals that the compiler copies into each place that uses
		/// them, so renaming a column means editing only the string here.
		/// </summary>
		private const string InputCapitalTypesStatus = "status";
		private const string InputCapitalTypesUniqueID = "capital_type_uid";
		private const string InputCapitalTypesInputDefId = "input_def_id";
		private const string InputCapitalTypesComment = "comment";
		private const string InputCapitalTypesNameField = "name";
		private const string InputCapitalTypesLabelField = "label";
		/// <summary>
		/// InputCapitalTypesUsefulLifeField and InputCapitalTypesUsefulLife both hold "useful_life"
		/// but are separate constants. Changing one leaves any code that uses the other on the old
		/// text.
		/// </summary>
		private const string InputCapitalTypesUsefulLifeField = "useful_life";
		private const string InputCapitalTypesUsefulLife = "useful_life";
		private const string InputCapitalTypesDepreciationType = "depreciation_type";
		private const string InputCapitalTypesDefaultPrice = "default_price";

		/* input annotations table fields */
		private const string InputAnnotationsTable = "input_annotations";
		/// <summary>
		/// Columns of the input_annotations table. These constants link a comment to its author,
		/// run date and entity.
		/// </summary>
		private const string InputAnnotationsCommentIDField = "comment_id";
		private const string InputAnnotationsCommentField = "comment";
		/// <summary>
		/// Holds the same "comment_by" text as InputAnnotationsCommentByField below. An edit to one
		/// of the two constants does not carry over to the other.
		/// </summary>
		private const string InputAnnotationsCommentUserNameField = "comment_by";
		private const string InputAnnotationsRunDateField = "rundate";
		private const string InputAnnotationsEntityIDField = "entity_id";

		/* For 4.1+ integration('_uid') */
		private const string InputAnnotationsInputIDField = "input_id";
		/// <summary>
		/// Further annotation columns that place a comment by row and column number, date and type.
		/// </summary>
		private const string InputAnnotationsCommentByField = "comment_by";
		private const string InputAnnotationsRowNumField = "row_num";
		private const string InputAnnotationsColumnNumField = "column_num";
		private const string InputAnnotationsCommentDateField = "comment_date";
		private const string InputAnnotationsCommentTypeField = "comment_type";
		/// <summary>
		/// Despite the constant's name, the column text is comment_link_id. When writing SQL
		/// against it, go by the string.
		/// </summary>
		private const string InputAnnotationsCommentItemIDField = "comment_link_id";

		/* input_visibility table field names */
		private const string InputVisibilityTableName = "Visibility";
		/// <summary>
		/// Columns of the Visibility table. The input reference column is item_id, not input_id.
		/// </summary>
		private const string InputVisibilityInputIDField = "item_id";
		private const string InputVisibilityUserIDField = "user_id";
		private const string InputVisibilityRoleIDField = "role_id";
		private const string InputVisibilityCommentField = "comment";
		private const string InputVisibilityCanGenerateField = "can_generate";

		/* table/field names used for building data structures for Input Save */
		private const string InputTreeTableName = "InputTreeData";
		/// <summary>
		/// Names of the tables and fields gathered for an input save. The mixed-case spellings must
		/// match exactly wherever the same names are used elsewhere.
		/// </summary>
		private const string InputDefTableName = "InputDef";
		private const string InputOverridesTableName = "InputOverrides";
		private const string InputSpreadMethodsTableName = "SpreadMethods";
		private const string InputTableName = "InputData";
		private const string InputLineItemsTableName = "InputLineItemsData";
		private const string InputHistoryTableName = "InputHistory";

		/* screen layout fields and table name */
		private const string InputScreenLayoutTableName = "InputScreenLayoutTableName";

		/* screen formats */
		private const string InputScreenFormatsTableName = "InputScreenFormatsTableName";
		/// <summary>
		/// Column names read from the screen formats table. That table's name constant above simply
		/// repeats its own identifier as its value.
		/// </summary>
		private const string InputScreenFormatsFormatIDFieldName = "format_id";
		private const string InputScreenFormatsDecimalsFieldName = "decimals";
		private const string InputScreenFormatsEditabilityFieldName = "editability";

		/* Input overrides fields */
		private const string InputOverridesStatusField = "status";
		/// <summary>
		/// Columns of the input overrides data. The status and comment names repeat in most groups
		/// below, so a shared string does not mean a shared table.
		/// </summary>
		private const string InputOverrideIDField = "override_id";
		private const string InputOverridesAltLinesField = "alt_lines";
		private const string InputOverridesInputDefIdField = "input_def_id";
		private const string InputOverridesCommentField = "comment";

		/* Input Save spread methods field names */
		private const string InputSpreadMethodsStatusField = "status";
		/// <summary>
		/// Spread method columns. The column number is stored in col_seq, the same text that the
		/// custom rates period and the HR periods groups use.
		/// </summary>
		private const string InputSpreadMethodsIDField = "spread_method_uid";
		private const string InputSpreadMethodsInputDefIdField = "input_def_id";
		private const string InputSpreadMethodsNameField = "name";
		private const string InputSpreadMethodsColumnNumberField = "col_seq";
		private const string InputSpreadMethodsEntityIdField = "entity_id";
		private const string InputSpreadMethodValueField = "value";
		private const string InputSpreadMethodsCommentField = "comment";
		private const string InputSpreadMethodsNumPeriodsField = "num_periods";
		private const string InputSpreadMethodUseForHRField = "use_for_hr";

		/* InputScreenCustomSegment table definition */
		private const string InputScreenCustomSegmentTableName = "custom_seg";
		/// <summary>
		/// Columns of the custom_seg table. Each segment row carries its own custom_segment_uid as
		/// well as a segment_id and a line_id.
		/// </summary>
		private const string InputScreenCustomSegmentStatusField = "status";
		private const string InputScreenCustomSegmentInputDefIdField = "input_def_id";
		private const string InputScreenCustomSegmentSegmentField = "segment_id";
		private const string InputScreenCustomSegmentCodeField = "code";
		private const string InputScreenCustomSegmentLabelField = "label";
		private const string InputScreenCustomSegmentLineIDField = "line_id";
		private const string InputScreenCustomSegmentUIDField = "custom_segment_uid";
		private const string InputScreenCustomSegmentCommentField = "comment";

		/* InputScreenCustomRates table definition */
		private const string InputScreenCustomRatesTableName = "custom_rates";
		/// <summary>
		/// Columns of the custom_rates table. Rates are keyed per period by col_seq and hold their
		/// number in amount.
		/// </summary>
		private const string InputScreenCustomRatesStatusField = "status";
		private const string InputScreenCustomRatesInputDefIdField = "input_def_id";
		private const string InputScreenCustomRatesCodeField = "code";
		private const string InputScreenCustomRatesLabelField = "label";
		private const string InputScreenCustomRatesLockedField = "locked";
		/// <summary>
		/// Holds the same custom_segment_uid text as InputScreenCustomSegmentUIDField. Both
		/// constants therefore name a column of that spelling, while the rate's own key is
		/// custom_rate_uid.
		/// </summary>
		private const string InputScreenCustomRatesUIDField = "custom_segment_uid";
		private const string InputScreenCustomRateUIDField = "custom_rate_uid";
		private const string InputScreenCustomRatesCommentField = "comment";
		/// <summary>
		/// The period constant maps to col_seq and the value constant to amount. The constant names
		/// and the column names differ here, so use the strings.
		/// </summary>
		private const string InputScreenCustomRatesPeriodField = "col_seq";
		private const string InputScreenCustomRatesValueField = "amount";

		// input benefit types fields
		private const string InputBenefitTypesTableName = "benefit_types";
		/// <summary>
		/// Columns of benefit_types. Besides the name and comment, the table has one column for
		/// each pay kind: base, bonus, overtime and commission.
		/// </summary>
		private const string InputBenefitTypesStatusField = "status";
		private const string InputBenefitTypesInputDefIdField = "input_def_id";
		private const string InputBenefitTypesUIDField = "benefit_type_uid";
		private const string InputBenefitTypesNameField = "name";
		private const string InputBenefitTypesCommentField = "comment";
		private const string InputBenefitTypesBasePayField = "base_pay";
		private const string InputBenefitTypesBonusPayField = "bonus_pay";
		private const string InputBenefitTypesOvertimePayField = "overtime_pay";
		private const string InputBenefitTypesCommissionPayField = "commission_pay";

		/* InputScreenLayout fields */
		private const string InputScreenLayoutStatusField = "status";
		/// <summary>
		/// Columns of the screen layout data, which tie a role, a field and a screen to an input
		/// definition with an enabled column.
		/// </summary>
		private const string InputScreenLayoutRoleIDField = "role_id";
		private const string InputScreenLayoutFieldIDField = "field_id";
		private const string InputScreenLayoutInputDefIdField = "input_def_id";
		private const string InputScreenLayoutEnabledField = "enabled";
		private const string InputScreenLayoutScreenIDField = "screen_id";

		/* input_def fields */
		private const string InputDefNameField = "name";
		/// <summary>
		/// Columns of input_def, the input definition table whose edit_session column
		/// ReleaseInputDefLock clears.
		/// </summary>
		private const string InputDefLabelField = "label";
		private const string InputDefEntityIDField = "entity_id";
		private const string InputDefIDField = "input_def_id";
		private const string InputDefLinesIDField = "lines_id";
		private const string InputDefLinesNameField = "lines_name";
		private const string InputDefColumnsIDField = "columns_id";
		private const string InputDefColumnsNameField = "columns_name";
		private const string InputDefColumnsID2Field = "columns_id2";
		private const string InputDefColumnsName2Field = "columns_name2";
		private const string InputDefCreateDateField = "create_date";
		private const string InputDefModifyDateField = "modify_date";
		private const string InputDefCreatedByField = "created_by";
		/// <summary>
		/// The modify-user column is spelled modify_by, not modified_by.
		/// </summary>
		private const string InputDefModifiedByField = "modify_by";
		private const string InputDefIsPublicField = "is_public";
		private const string InputDefInactiveField = "inactive";
		private const string InputDefCommentField = "comment";
		private const string InputDefStatusField = "status";
		private const string InputDefUnlockCodeField = "unlock_code";
		private const string InputDefNumberFormatField = "number_format";
		private const string InputDefDecimalsField = "decimals";
		/// <summary>
		/// The text reverse_signs is also held by InputSaveReverseSignField, and read_only by
		/// InputReadOnlyField. Each pair is two separate constants.
		/// </summary>
		private const string InputDefReverseSignField = "reverse_signs";
		private const string InputDefSuppressZeroLinesField = "suppress";
		private const string InputDefAllowShowHiddenColumnsField = "allow_show_hidden";
		private const string InputDefCalcOrderField = "calc_order";
		private const string InputDefRoundingField = "rounding";
		private const string InputDefFormatOrderField = "format_order";
		private const string InputDefUseAltLabelField = "use_alt_label";
		private const string InputDefAllowExpandField = "allow_expand";
		private const string InputDefReadOnlyField = "read_only";
		private const string InputDefForecolorField = "forecolor";
		private const string InputDefBackcolorField = "backcolor";
		private const string InputDefFontField = "font";
		/// <summary>
		/// Default year and period columns for an input definition, followed by the columns that
		/// say whether to use the current year and period instead, and the period option column.
		/// </summary>
		private const string InputDefaultYearField = "input_year";
		private const string InputDefaultPeriodField = "input_period";
		private const string InputUseCurrentYearField = "input_use_current_year";
		private const string InputUseCurrentPeriodField = "input_use_current_period";
		private const string InputPeriodOptionField = "period_option";

		/// <summary>
		/// Columns that switch the feature areas of an input definition on or off, including line
		/// items, HR, capital and custom entry, plus custom segment naming and frozen columns.
		/// </summary>
		private const string InputUseLineItemsField = "use_line_items";
		private const string InputUseHRField = "use_hr";
		private const string InputUseCapitalField = "use_capital";
		private const string InputUseCustomField = "use_custom";
		private const string InputEnableUnitsRatesField = "enable_unitsrates";
		private const string InputCustomNameField = "custom_name";
		private const string InputCustomSegment1Field = "custom_segment_name1";
		private const string InputCustomSegment2Field = "custom_segment_name2";
		private const string InputFreezeColumnsField = "freeze_columns";

		// Custom Screen Fields
		private const string InputCustomEntryScreenName = "custom_entry_screen_name";
		/// <summary>
		/// Column names for the labels and rate-filter settings of the custom entry screen.
		/// </summary>
		private const string InputCustomEntryUnitsName = "custom_entry_units_name";
		private const string InputCustomEntryRatesName = "custom_entry_rates_name";
		private const string InputEnableRateFiltersName = "enable_rate_filters";
		private const string InputNumRateFiltersName = "num_rate_filters";

		// HR Sreen Fields
		private const string InputFullyAllocateSalaryName = "full_salary";
		/// <summary>
		/// HR screen option columns for bonuses and profit sharing. These are followed by five
		/// bonus label columns numbered 00 to 04 and a profit sharing level column.
		/// </summary>
		private const string InputHREnableBonusesName = "enable_bonuses";
		private const string InputHREnableProfitSharingName = "enable_profitsharing";
		private const string InputHRBonusesFieldName = "hr_bonuses";
		private const string InputBonusFieldName00 = "bonus_field_name00";
		private const string InputBonusFieldName01 = "bonus_field_name01";
		private const string InputBonusFieldName02 = "bonus_field_name02";
		private const string InputBonusFieldName03 = "bonus_field_name03";
		private const string InputBonusFieldName04 = "bonus_field_name04";
		private const string InputHRProfitSharingLevels = "hr_profit_sharing_levels";

		/// <summary>
		/// A mix of input_def option columns for HR, capital, workflow, history and display
		/// settings.
		/// </summary>
		private const string InputCustomInformation1Label = "custom_information1";
		private const string InputCustomInformation2Label = "custom_information2";
		private const string InputEnableWorkflowField = "enable_workflow";
		private const string InputEnableAuditHistoryField = "enable_audit_history";
		private const string InputReadOnlyField = "read_only";
		private const string InputAnnualHRField = "annual_hr";
		private const string InputUsePayTypesField = "use_pay_types";
		private const string InputAlwaysUseDefaultRowsField = "always_use_default_rows";
		private const string InputUseDefaultFontField = "use_default_font";
		private const string InputHRIncreasePeriodsField = "hr_increase_periods";
		private const string InputHRBenefitFiltersField = "hr_benefit_filters";
		private const string InputEnableCommissionsField = "enable_commissions";
		private const string InputEnableIncreasesField = "enable_increases";
		private const string InputEnableFiltersField = "enable_filters";
		private const string InputHideFilteredSegmentsField = "hide_filtered_segments";
		private const string InputAllowZeroAssetField = "allow_zero_asset";
		private const string InputHoursPerYearField = "hours_per_year";
		private const string InputPreventHREntryField = "prevent_entry";
		private const string InputPreventCapitalEntryField = "prevent_capital_entry";
		private const string InputHistoryNoChangeField = "history_no_change_text";

		private const string InputShowRowCodeField = "show_row_code";

		/// <summary>
		/// HR information label columns. The hrsc and hrsce strings are used exactly as spelled.
		/// </summary>
		private const string InputInfoName1Field = "hr_info_name1";
		private const string InputInfoName2Field = "hr_info_name2";
		private const string InputHRSCField = "hrsc";
		private const string InputHRSCEField = "hrsce";

		/* Input Save fields and table names */
		private const string InputSaveAmountField = "Amount";
		/// <summary>
		/// Field and table names of the input save structure. Unlike most columns in this class,
		/// the first six are capitalized.
		/// </summary>
		private const string InputSavePeriodField = "Period";
		private const string InputSaveYearField = "Year";
		private const string InputSaveBookCodeIDField = "BookID";
		private const string InputSaveBookCodeField = "BookCode";
		private const string InputSaveCurrencyCodeField = "CurrencyCode";
		private const string InputSaveDataTable = "InputSave";
		private const string InputSaveOptionsTable = "InputSaveOptions";
		private const string InputSaveInputSetName = "inpset_name";

		/// <summary>
		/// Save option names for the batch, integration code, clearing posted data and sign
		/// reversal.
		/// </summary>
		private const string InputSaveBatchName = "batch_name";
		private const string InputSaveIntegrationCode = "integration_code";
		private const string InputSaveClearPostedField = "clear_posted";
		private const string InputSaveReverseSignField = "reverse_signs";

		/* Boundary (what will be saved) data strucutre and field names */
		private const string InputSaveLineItemsDataTable = "InputSaveLineItems";
		/// <summary>
		/// Line item save fields. The item id maps to name and the label to label, matching the
		/// capital and custom save groups further down.
		/// </summary>
		private const string InputSaveLineItemIDField = "name";
		private const string InputSaveLineItemLabelField = "label";
		private const string InputSaveStatusFlag = "status";
		private const string InputSaveInternalIDFlag = "line_item_id";

		/// <summary>
		/// Names of the HR and capital detail tables and of the HR save data table, followed by the
		/// per-employee HR columns.
		/// </summary>
		private const string InputSaveHRDetailTable = "InputSaveHRDetailItems";
		private const string InputSaveCapitalDetailTable = "InputSaveCapitalDetailItems";
		private const string InputSaveHRDataTable = "InputSaveHRData";
		/// <summary>
		/// Per-employee HR columns. The internal id is hr_id, while hr_unique_id is a separate
		/// column that the hr_periods group also uses.
		/// </summary>
		private const string InputSaveHREmployeeIDField = "emp_id";
		private const string InputSaveHREmployeeNameField = "name";
		private const string InputSaveHRInternalIDFlag = "hr_id";
		private const string InputSaveHRStatusField = "status";
		private const string InputSaveHRUniqueID = "hr_unique_id";
		private const string InputSaveHREmployeeBaseSalaryField = "pay_rate";
		private const string InputSaveHREmployeeBonusAmtField = "bonus";
		private const string InputSaveHREmployeeBonusPeriodsField = "bonus_periods";
		private const string InputSaveHREmployeeIncreaseAmt1Field = "increase1";
		private const string InputSaveHREmployeeIncreasePeriod1Field = "increase_period1";
		private const string InputSaveHREmployeeIncreaseAmt2Field = "increase2";
		private const string InputSaveHREmployeeIncreasePeriod2Field = "increase_period2";
		private const string InputSaveHREmployeeBonusEvenlySpreadField = "bonus_even_spread";
		private const string InputSaveHREmployeeBonusAccruedField = "bonus_accrued";
		private const string InputSaveHREmployeeUseDefaultSalaryField = "use_default_salary";
		private const string InputSaveHREmployeeUseDefaultIncreaseField = "use_default_increase";
		private const string InputSaveHREmployeeUseDefaultBonusField = "use_default_bonus";
		private const string InputSaveHREmployeeStartPeriodField = "start_per";
		private const string InputSaveHREmployeeEndPeriodField = "end_per";
		private const string InputSaveHREmployeeAllocationField = "allocation";
		private const string InputSaveHRHireDateField = "start_date";
		private const string InputSaveHRTerminationDateField = "termination_date";
		private const string InputSaveHRYearsOfServiceField = "years_of_service";
		private const string InputSaveHRInactiveField = "inactive";
		private const string InputSaveHRCommentField = "comment";
		private const string InputSaveHRPayGradeID = "pay_grade_id";
		private const string InputSaveRevenuePortionField = "revenue_portion";
		private const string InputSaveCommissionRateField = "commission_rate";
		private const string InputSaveUseDefaultCommissionField = "use_default_commission";
		private const string InputSaveHREmployeeOvertimePercentField = "overtime_percent";
		private const string InputSaveHRUseDefaultOvertimeField = "use_default_overtime";

		/// <summary>
		/// Pay grade links on an HR row. The paygrade_uid text matches InputPayGradeUniqueIdField,
		/// and paygrade_master_uid matches InputPayGradeMasterUniqueIdField.
		/// </summary>
		private const string InputSaveHRPayGradeUniqueIDField = "paygrade_uid";
		private const string InputSaveHRInfo2Field = "info2";

		private const string InputSaveHRPayGradeMasterUniqueIDField = "paygrade_master_uid";
		private const string InputSaveMasterHRUIDField = "default_hr_uid";

		private const string InputSavePositionHeadcount = "position_hc";

		/* HR Specific bonus and profit sharing fields */
		public const string InputSaveHRUseDefaultBonus1Field = "use_default_bonus1";
		public const string InputSaveHRUseDefaultBonus2Field = "use_default_bonus2";
		public const string InputSaveHRUseDefaultBonus3Field = "use_default_bonus3";
		public const string InputSaveHRUseDefaultBonus4Field = "use_default_bonus4";
		public const string InputSaveHRBonusAmount1Field = "bonus_amount1";
		public const string InputSaveHRBonusPeriods1Field = "bonus_periods1";
		public const string InputSaveHRBonusAmount2Field = "bonus_amount2";
		public const string InputSaveHRBonusPeriods2Field = "bonus_periods2";
		public const string InputSaveHRBonusAmount3Field = "bonus_amount3";
		public const string InputSaveHRBonusPeriods3Field = "bonus_periods3";
		public const string InputSaveHRBonusAmount4Field = "bonus_amount4";
		public const string InputSaveHRBonusPeriods4Field = "bonus_periods4";

		/// <summary>
		/// Public profit sharing fields: one delay, three rate and limit pairs numbered 1 to 3, and
		/// a use-default switch.
		/// </summary>
		public const string InputSaveHRProfitSharingDelayField = "profit_share_delay";
		public const string InputSaveHRProfitSharingRate1Field = "profit_share_rate1";
		public const string InputSaveHRProfitSharingRate2Field = "profit_share_rate2";
		public const string InputSaveHRProfitSharingRate3Field = "profit_share_rate3";
		public const string InputSaveHRProfitSharingLimit1Field = "profit_share_limit1";
		public const string InputSaveHRProfitSharingLimit2Field = "profit_share_limit2";
		public const string InputSaveHRProfitSharingLimit3Field = "profit_share_limit3";
		public const string InputSaveHRUseDefaultProfitSharingField = "use_default_profit_share";

		/* HR periods fields */
		private const string InputSaveHRPeriodsTable = "hr_periods";
		/// <summary>
		/// Columns of hr_periods. Each row gives the allocation of one HR record, found by
		/// hr_unique_id, for one col_seq period.
		/// </summary>
		private const string InputSavePeriodsStatusField = "status";
		private const string InputSavePeriodsHRUniqueIDField = "hr_unique_id";
		private const string InputSavePeriods_col_seq_Field = "col_seq";
		private const string InputSaveHRPeriodsAllocationField = "allocation";

		/* Capital Save fields */
		private const string InputSaveCapitalDataTable = "InputSaveCapitalData";
		/// <summary>
		/// Capital save columns. The item id is name and the unique id is capital_id, and the
		/// capital_type_uid text matches InputCapitalTypesUniqueID.
		/// </summary>
		private const string InputSaveCapitalStatusField = "status";
		private const string InputSaveCapitalId = "name";
		private const string InputSaveCapitalLabel = "label";
		private const string InputSaveCapitalUniqueId = "capital_id";
		private const string InputSaveCapitalPurchasePrice = "purchase_price";
		private const string InputSaveCapitalPurchaseDate = "purchase_date";
		private const string InputSaveCapitalDepreciationStart = "depreciation_start";
		private const string InputSaveCapitalPurchaseNum = "purchase_num";
		private const string InputSaveCapitalUseDefault = "use_default";
		private const string InputSaveCapitalTypeUniqueId = "capital_type_uid";

		/* Custom Save fields */
		private const string InputSaveCustomEntryDetailTableName = "InputSaveCustomData";
		/// <summary>
		/// Custom entry save columns. A row spans the periods from start_per to end_per, and rate
		/// fields are stored as field_uid and field_amount pairs.
		/// </summary>
		private const string InputSaveCustomStatusFieldName = "status";
		private const string InputSaveCustomID = "name";
		private const string InputSaveCustomName = "label";
		private const string InputSaveCustomUniqueID = "custom_id";
		private const string InputSaveCustomStartPer = "start_per";
		private const string InputSaveCustomEndPer = "end_per";
		private const string InputSaveCustomCount = "count";
		private const string InputSaveCustomTypeUID = "custom_type_uid";
		private const string InputSaveCustomRateFieldUID = "field_uid";
		private const string InputSaveCustomRateFieldValue = "field_amount";
		private const string InputSaveCustomYearField = "year";
		private const string InputSaveCustomInformation1 = "information1";
		private const string InputSaveCustomInformation2 = "information2";

		/// <summary>
		/// Three distinct int values, 0, 1 and 2. Any new constant added beside them needs a value
		/// that none of them already uses.
		/// </summary>
		private const int InputCustomEntryDefObject_Types = 0;
		private const int InputCustomEntryDefObject_Values = 1;
		private const int InputCustomEntryInfoLists = 2;

		// Custom Entry Types
		private const string InputCustomEntryTypesTableName = "custom_entry_types";
		/// <summary>
		/// Columns of custom_entry_types. The key is cstm_type_uid, and the table also has an
		/// inactive column.
		/// </summary>
		private const string InputCustomEntryTypesStatusField = "status";
		private const string InputCustomEntryTypesUIDField = "cstm_type_uid";
		private const string InputCustomEntryTypesCodeField = "code";
		private const string InputCustomEntryTypesLabelField = "label";
		private const string InputCustomEntryTypesInputDefIdField = "input_def_id";
		private const string InputCustomEntryTypesCommentField = "comment";
		private const string InputCustomEntryTypesInactiveField = "inactive";

		// Custom Info Lists
		private const string InputCustomInfoListsTableName = "custom_info_lists";

		// Custom Entry Values
		private const string InputCustomEntryValuesTableName = "custom_entry_values";
		/// <summary>
		/// Columns of custom_entry_values. They match the types group apart from the cstm_value_uid
		/// key and the extra rate column.
		/// </summary>
		private const string InputCustomEntryValuesStatusField = "status";
		private const string InputCustomEntryValuesUIDField = "cstm_value_uid";
		private const string InputCustomEntryValuesCodeField = "code";
		private const string InputCustomEntryValuesLabelField = "label";
		private const string InputCustomEntryValuesInputDefIdField = "input_def_id";
		private const string InputCustomEntryValuesCommentField = "comment";
		private const string InputCustomEntryValuesInactiveField = "inactive";
		private const string InputCustomEntryValuesRateField = "rate";

		// Custom Rate Filters
		private const string InputCustomRateFiltersDefTableName = "custom_rate_filter";
		/// <summary>
		/// Columns of custom_rate_filter. The rate_filter_map name that follows is a separate
		/// table.
		/// </summary>
		private const string InputCustomRateFilterStatusField = "status";
		private const string InputCustomRateFilterUniqueIDField = "filter_id";
		private const string InputCustomRateFilterInputDefIdField = "input_def_id";
		private const string InputCustomRateFilterFieldField = "filter_field";
		private const string InputCustomRateFilterCodeField = "code";
		private const string InputCustomRateFilterLabelField = "label";
		private const string InputCustomRateFilterCommentField = "comment";
		private const string InputCustomRateFilterMapTableName = "rate_filter_map";

		// PayGradeMaster
		private const string InputPayGradeMasterTableName = "pay_grade_master";
		/// <summary>
		/// Table names for the pay grade and pay type definitions, separate from the
		/// pay_grade_master table named above them.
		/// </summary>
		private const string InputPayGradeDefTableName = "paygrade_def";
		private const string InputPayTypesTableName = "paytypes_def";		

		/* Pay Grade Def fields */
		private const string InputPayGradeId = "pay_grade_id";
		/// <summary>
		/// Key and input definition columns of the pay grade tables.
		/// </summary>
		private const string InputPayGradeInputDefIdField = "input_def_id";

		private const string InputPayGradeCodeField = "code";
		private const string InputPayGradeLabelField = "label";
		private const string InputPayGradeBaseSalaryField = "base_salary";
		private const string InputPayGradeBonusAmount0Field = "bonus_amount";
		private const string InputPayGradeBonusPercent0Field = "bonus_percent";

		/// <summary>
		/// Private pay grade bonus columns. Their strings match the public InputSaveHRBonusAmount
		/// and InputSaveHRBonusPeriods constants, but the two groups are independent.
		/// </summary>
		private const string InputPayGradeBonusAmount1Field = "bonus_amount1";
		private const string InputPayGradeBonusAmount2Field = "bonus_amount2";
		private const string InputPayGradeBonusAmount3Field = "bonus_amount3";
		private const string InputPayGradeBonusAmount4Field = "bonus_amount4";
		private const string InputPayGradeBonusAccruedField = "bonus_accrued";
		private const string InputPayGradeBonusPeriods0Field = "bonus_periods";
		private const string InputPayGradeBonusPeriods1Field = "bonus_periods1";
		private const string InputPayGradeBonusPeriods2Field = "bonus_periods2";
		private const string InputPayGradeBonusPeriods3Field = "bonus_periods3";
		private const string InputPayGradeBonusPeriods4Field = "bonus_periods4";
		private const string InputPayGradePFShareDelayField = "profit_share_delay";
		private const string InputPayGradePFShareRate1Field = "profit_share_rate1";
		private const string InputPayGradePFShareRate2Field = "profit_share_rate2";
		private const string InputPayGradePFShareRate3Field = "profit_share_rate3";
		private const string InputPayGradePFShareLimit1Field = "profit_share_limit1";
		private const string InputPayGradePFShareLimit2Field = "profit_share_limit2";
		private const string InputPayGradePFShareLimit3Field = "profit_share_limit3";				
		private const string InputPayGradeBonusEvenlySpreadField = "bonus_even_spread";
		/// <summary>
		/// Two salary increases, each stored as an amount, a percent and a period, followed by the
		/// pay calculation, account, commission and spread method columns.
		/// </summary>
		private const string InputPayGradeIncreaseAmount1Field = "increase_amount1";
		private const string InputPayGradeIncreasePercent1Field = "increase_percent1";
		private const string InputPayGradeIncreasePeriod1Field = "increase_period1";
		private const string InputPayGradeIncreaseAmount2Field = "increase_amount2";
		private const string InputPayGradeIncreasePercent2Field = "increase_percent2";
		private const string InputPayGradeIncreasePeriod2Field = "increase_period2";
		private const string InputPayGradePayCalcTypeField = "pay_calc_type";
		private const string InputPayGradeRevenueAccountField = "revenue_acct";
		private const string InputPayGradeCommissionAccountField = "commission_acct";
		private const string InputPayGradeCommissionRateField = "commission_rate";
		private const string InputPayGradeSpreadMethodUIDField = "spread_method_uid";

		/* Pay Type fields */
		private const string InputPayTypeId = "pay_type_id";
		private const string InputPayTypePercentField = "pay_type_percent"; // Previous DB Field
		private const string InputPayFactorField = "pay_factor";
		private const string InputPayTypeCalculateBenefitsField = "calculate_benefits";
		private const string InputPayTypeCalculateTaxesField = "calculate_taxes";
		private const string InputPayTypeCalculateBonusField = "calculate_bonus";
		/// <summary>
		/// Pay grade status and master status are stored in two different columns, status and
		/// master_status.
		/// </summary>
		private const string InputPayGradeStatusField = "status";
		private const string InputPayGradeMasterStatusField = "master_status";
		private const string InputPayTypePayAccountField = "pay_account";
		private const string InputPayTypeBonusAccountField = "bonus_acct";
		private const string InputPayTypeHoursAccountField = "hours_account";
		private const string InputPayTypeHeadsAccountField = "heads_account";
		private const string InputPayTypeFTEAccountField = "fte_account";

		/* PayTypes Map fields */
		private const string InputPayGradeMapCodeField = "ptcode";
		private const string InputPayGradeMapLabelField = "ptlabel";
		private const string InputPayGradeUniqueIdField = "paygrade_uid";
		private const string InputPayGradeMasterUniqueIdField = "paygrade_master_uid";

		// HR Benefit Types
		private const string InputHRBenefitsDefTableName = "hr_benefits";

		/* Benefit fields */
		private const string InputBenefitIdField = "benefit_id";
		/// <summary>
		/// Columns of the hr_benefits table, covering rate, limits, fixed-rate switch and
		/// increment. Entries link to benefit_types through benefit_type_uid.
		/// </summary>
		private const string InputBenefitCodeField = "code";
		private const string InputBenefitLabelField = "label";
		private const string InputBenefitResultAccountField = "result_account";
		private const string InputBenefitRateField = "rate";
		private const string InputBenefitTypeUIDField = "benefit_type_uid";
		private const string InputBenefitSalaryLimitField = "salary_limit";
		private const string InputBenefitBenefitLimitField = "benefit_limit";
		private const string InputBenefitIsFixedRateField = "is_fixed_rate";
		private const string InputBenefitIncrementField = "increment";
		private const string InputBenefitStatusField = "status";
		private const string InputBenefitInputDefIdField = "input_def_id";
		private const string InputBenefitUniqueIDField = "benefit_uid";
		private const string InputBenefitFTEorHeadcount = "fte_or_headcount";

		// HR Items Data
		private const string InputHRItemsTableName = "hr_input";
		/// <summary>
		/// Names of the HR, capital and custom input item tables.
		/// </summary>
		private const string InputCapitalItemsTableName = "capital_input";
		private const string InputCustomDataTableName = "custom_input";

		// HR Benefit Filters
		private const string InputHRBenefitFiltersDefTableName = "hr_benefit_filters";
		/// <summary>
		/// Columns of hr_benefit_filters. The map to these filters lives in hr_benefit_filter_map.
		/// </summary>
		private const string InputBenefitFilterStatusField = "status";
		private const string InputBenefitFilterUniqueIDField = "filter_id";
		private const string InputBenefitFilterInputDefIdField = "input_def_id";
		private const string InputBenefitFilterFieldField = "filter_field";
		private const string InputBenefitFilterCodeField = "code";
		private const string InputBenefitFilterLabelField = "label";
		private const string InputBenefitFilterCommentField = "comment";
		private const string InputHRBenefitFilterMapTableName = "hr_benefit_filter_map";

		// Old HR Master
		private const string HRMasterTableName = "hr_master";

		/// <summary>
		/// Name of the custom master table, kept alongside the HR master table name.
		/// </summary>
		private const string CustomMasterTableName = "custom_master";
		/// <summary>
		/// Private, so no code outside the class can create an instance. Because the class is
		/// sealed, it also cannot be subclassed, and callers can reach it only through its static
		/// members.
		/// </summary>
		private InputDataAdapter()
		{
		}

		// Release the InputDef lock held by this session
		public static int ReleaseInputDefLock(DataSet dSessionSet, int iSetID, SqlConnection connection)
		{
			// Clears the edit_session mark on one input_def row, but only when the mark belongs to
			// the caller's session. Returns the number of rows the update changed, or 0 when the
			// id is negative or the statement fails.
			int recsAffected = 0;

			// A negative id returns 0 at once, before KeepAlive runs and before the connection is
			// touched.
			if (iSetID < 0)
				return recsAffected;

			// This call comes before the try block. An exception from it, or from ParseSessionSet
			// on the next statement, reaches the caller unlogged and leaves the connection as it
			// was.
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

			decimal decSessionID;
			int iThisUser, iRestrictedToUser;
			// Only decSessionID goes into the SQL below. The two user values are filled in here
			// but play no part in the statement.
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iThisUser, out iRestrictedToUser))
			{
				// If the session set cannot be parsed, the session id falls back to 0. The update
				// then matches only rows whose edit_session is already 0, so setting it to 0
				// changes no stored value.
				decSessionID = 0m;
				iThisUser = 0;
				iRestrictedToUser = -1;
			}

			// Worked example: with input_def_id 12 and edit_session 345 stored, a caller whose
			// session is 345 clears the row and gets 1. A caller with session 678 matches nothing
			// and gets 0.
			string strSQL = "update p_pln.input_def set edit_session=0 where input_def_id=@input_def_id and edit_session=@sessionID";

			// The adapter only holds the command. The statement is run directly through
			// ExecuteNonQuery, not through the adapter's Update method.
			SqlDataAdapter sqlDA = new SqlDataAdapter();
			SqlCommand sqlCmd = new SqlCommand(strSQL, connection);

			try
			{
				// The input definition id is sent as Int and the session id as Decimal, the same
				// type that ParseSessionSet returns.
				sqlCmd.Parameters.Add("@input_def_id", SqlDbType.Int);
				sqlCmd.Parameters["@input_def_id"].Value = iSetID;
				sqlCmd.Parameters.Add("@sessionID", SqlDbType.Decimal);
				sqlCmd.Parameters["@sessionID"].Value = decSessionID;

				sqlDA.UpdateCommand = sqlCmd;
				sqlDA.UpdateCommand.Connection = connection;
				// The method opens the connection itself. SqlConnection.Open throws
				// InvalidOperationException on a connection that is already open, and this method
				// catches that, logs it and returns 0, so the caller must pass the connection
				// closed.
				sqlDA.UpdateCommand.Connection.Open();
				// ExecuteNonQuery returns the number of rows the update touched. The only ways to
				// get a result above 1 are several rows sharing the id or, in the fallback case,
				// rows already at 0.
				recsAffected += sqlDA.UpdateCommand.ExecuteNonQuery();
			}
			catch (SqlException ex)
			{
				// All three handlers do the same thing: pass the SQL text, the exception message
				// and the operation name to LogEvent, together with the still-open connection. No
				// exception leaves the method once the try block has started.
				string ExceptionString = ex.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strSQL, ExceptionString, "ReleaseInputDefLock", connection);
			}
			catch (ArgumentException ex)
			{
				string ExceptionString = ex.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strSQL, ExceptionString, "ReleaseInputDefLock", connection);
			}
			catch (Exception ex)
			{
				string ExceptionString = ex.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strSQL, ExceptionString, "ReleaseInputDefLock", connection);
			}
			finally
			{
				// Runs after both success and failure, so the connection is always closed on
				// return. Closing a connection that never opened raises no error.
				connection.Close();
			}

			// A result of 0 can mean a negative id, a lock held by another session, or a logged
			// failure. Callers cannot tell these cases apart from the number alone.
			return recsAffected;
		}


		// Release the given Input Lock
		public static int ReleaseLock(DataSet dSessionSet, int iLockID, SqlConnection connection)
		{
			// Deletes one row from input_locks, chosen by its lock id, and returns the number of
			// rows deleted. The result is 0 for a negative id, for an id with no row, or when the
			// statement fails.
			int recsAffected = 0;

			// A negative lock id returns 0 without calling KeepAlive or opening the connection.
			if (iLockID < 0)
				return recsAffected;

			// Outside the try block, as in ReleaseInputDefLock, so exceptions from KeepAlive or
			// ParseSessionSet reach the caller.
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

			decimal decSessionID;
			int iThisUser, iRestrictedToUser;
			// The parsed session values and their fallbacks are not bound into the delete below.
			// Which row is deleted depends on iLockID alone.
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iThisUser, out iRestrictedToUser))
			{
				decSessionID = 0m;
				iThisUser = 0;
				iRestrictedToUser = -1;
			}

			// The delete is filtered only by input_lock_id. For example, lock id 7 removes the row
			// whose input_lock_id is 7 whichever session created it, and returns 1 if that row
			// exists or 0 if it does not.
			string strSQL = "delete p_pln.input_locks where input_lock_id=@input_lock_id";

			SqlDataAdapter sqlDA = new SqlDataAdapter();
			SqlCommand sqlCmd = new SqlCommand(strSQL, connection);

			try
			{
				// The lock id is the only parameter, sent as Int.
				sqlCmd.Parameters.Add("@input_lock_id", SqlDbType.Int);
				sqlCmd.Parameters["@input_lock_id"].Value = iLockID;

				sqlDA.UpdateCommand = sqlCmd;
				sqlDA.UpdateCommand.Connection = connection;
				// The same precondition as ReleaseInputDefLock applies: an already open connection
				// makes Open throw, and the method then logs the error and returns 0.
				sqlDA.UpdateCommand.Connection.Open();
				// The delete is run through the adapter's UpdateCommand slot. The slot only holds
				// the command, so its name has no effect on the statement.
				recsAffected += sqlDA.UpdateCommand.ExecuteNonQuery();
			}
			catch (SqlException ex)
			{
				string ExceptionString = ex.Message;
				// The operation name logged here is ReleaseInputLock, not the method's name.
				// Anyone searching the event log for failures of this method should search for
				// that text.
				GarvizaDataAdapter.LogEvent(dSessionSet, strSQL, ExceptionString, "ReleaseInputLock", connection);
			}
			catch (ArgumentException ex)
			{
				string ExceptionString = ex.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strSQL, ExceptionString, "ReleaseInputLock", connection);
			}
			catch (Exception ex)
			{
				string ExceptionString = ex.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strSQL, ExceptionString, "ReleaseInputLock", connection);
			}
			finally
			{
				// Closes the connection on every path after the checks at the top. A caller that
				// reuses the connection must expect it to be closed when this method returns.
				connection.Close();
			}

			// 0 or the deleted row count. A failure is visible only through the logged event,
			// never as an exception from inside the try block.
			return recsAffected;
		}
	}
}
