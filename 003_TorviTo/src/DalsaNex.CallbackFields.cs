namespace TorviTo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each field here holds one System.Threading.SendOrPostCallback, a delegate that takes a
        /// single object state argument and returns nothing. There is one field per service
        /// operation. As private instance fields they start out null and stay null until some part
        /// of this partial class assigns them, so any code that passes one on has to allow for a
        /// null value. Every file of the partial class DalsaNex compiles into the same type, so
        /// code in any of those files can read and assign these fields even though they are
        /// private.
        /// </summary>
        private System.Threading.SendOrPostCallback DeleteColumnsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateColumnHeadersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLinesWhereUsedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExpandedLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupConvertedAcctSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLineRangeFormulaOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreWorkingLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback IntegrateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutoIntegrateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntegrationSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntegrationMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreIntegrationMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportHRDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportLineItemDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportCustomItemDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportCapitalDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImportSpecificationListOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupImportSpecificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImportSpecificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreImportSpecificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteImportBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImportBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImportBatchNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecalculateLineItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyDashboardSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetupMyDashboardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersByLicenseTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActivitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearActivitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrepareFeedbackSubmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportABugOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDashboardOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDashboardOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoValidateLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportGroupsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddReportGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReportGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCatalogViewOperationCompleted;
        
        /// <summary>
        /// GetCatlogExportData is spelled the same way here and in getCatlogExportDataCompleted.
        /// The pairing between the two lists follows the operation name, so renaming only one side
        /// breaks the match.
        /// </summary>
        private System.Threading.SendOrPostCallback GetCatlogExportDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback RawDataViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback InputSaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInputLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHRManagementLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomManagementLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCollectionsTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCollectionsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupCollectionHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportLibraryTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportsTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublishedReportListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindReportLibraryFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertReportLibraryFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReportLibraryFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReportLibraryFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReportLibraryReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublishedReportDefinitionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLatestPublishedReportIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnnotateReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveReportAnnotationOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindReportsFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertReportsFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReportsFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReportFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindCollectionFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertCollectionFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCollectionFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCollectionFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReportCollectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckReportGenerationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportDefinitionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreviewExpandLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreviewBudgetDetailLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReleaseReportLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertReportDefinitionHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicateReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicateReportCollectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameReportFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameReportLibraryFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameReportLibraryReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReleaseCollectionLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReportCollectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameCollectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameCollectionFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReportDefinitionHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReportVisibilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllReportVisibilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReportOverridesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReportHeadersOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllReportHeadersOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReportFootersOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllReportFootersOperationCompleted;
        
        /// <summary>
        /// GetTreessWhereUsed is spelled the same way here and in getTreessWhereUsedCompleted. Both
        /// names have to change together or not at all.
        /// </summary>
        private System.Threading.SendOrPostCallback GetTreessWhereUsedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportSideTreeOperationCompleted;
        
        /// <summary>
        /// GetRollupsTree2 has only the one numbered form in this list, and its handler field is
        /// getRollupsTree2Completed.
        /// </summary>
        private System.Threading.SendOrPostCallback GetRollupsTree2OperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTreeRootOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTreeSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback LockTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReleaseTreeLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublishedTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTreeScenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupTreeScenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWildcardSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRangeExceptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreTreeOperationCompleted;
        
        /// <summary>
        /// StoreTree and StoreTree2 are separate operations, each with its own callback and handler
        /// field. A value assigned to one of them never reaches the other.
        /// </summary>
        private System.Threading.SendOrPostCallback StoreTree2OperationCompleted;
        
        /// <summary>
        /// ResumOperationCompleted pairs with resumCompleted. This name is distinct from Reindex,
        /// the next entry, and neither field is shared with the other.
        /// </summary>
        private System.Threading.SendOrPostCallback ResumOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReindexOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportSummaryItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CleanupImportedSummaryItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoImportTreeFromCatalogOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoImportTreeRangeFromCatalogOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreTreeParentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTreeScenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNumberFormatsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateNumberFormatsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColumnsWhereUsedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColumnHeadersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColumnsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateColumnsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllColumnsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLibraryFoldersOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreCheckReportDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogReportActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback DirectPublishOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDrillDownDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormulaDrillDownDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrepareFormulaDrillDownOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDrillDownLookAheadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFullAccountDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveReportReferenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveInputReferenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetailDrillDownDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColumnsTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindColumnsFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertColumnsFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateColumnsFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteColumnsFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColumnHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupColumnHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReleaseColumnLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertColumnHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicateColumnsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameColumnSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameColumnFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateColumnHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAttributeFilterLookupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLinesTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindLineFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertLinesFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLinesFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLinesFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLineHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupLineHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertLinesHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicateLinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameLineSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameLineFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLinesHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReleaseLineLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSetLocksOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearSetLocksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInputLocksOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReleaseInputScreenLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGLItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInputListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInputTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertInputFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInputFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteInputFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteInputOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInputDetailPeriodCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInputDefinitionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBasicInputDefinitionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAuditHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearAuditHistoryOperationCompleted;
        
        /// <summary>
        /// ZapOperationCompleted pairs with zapCompleted, in the same position in the handler list.
        /// </summary>
        private System.Threading.SendOrPostCallback ZapOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrepareInputForImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupInputDefinitionOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupInputDefinitionLabelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmployeeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnnotateInputOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveInputAnnotationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInputVisibilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllInputVisibilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReleaseInputLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertInputDefinitionHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInputDefinitionHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicateInputOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameInputOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameInputFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreCheckInputDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInputDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupInputDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHRMasterDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHRDetailDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHRDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCapitalDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomEntryDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveHRManagementOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveCustomManagementOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPayGradeUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCapitalTypeUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReleaseInputTempDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoffOperationCompleted;
        
        private System.Threading.SendOrPostCallback KeepAliveOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckForceLogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback ForceLogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback ForceEntityLogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback AboutOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntityCurrencyDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrencyDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCurrencyDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExchangeRatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateExchangeRatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetailColumnsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateColorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetColorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDefaultColorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCalendarOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCalendarOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDefaultPeriodOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllCalendarItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdminUserPanelOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAdminUserPanelOperationCompleted;
        
        private System.Threading.SendOrPostCallback AdminUserUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGLLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGLIntegrationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateGLLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGLLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveGLLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntityGLLinkListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserEntitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntityImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateEntityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetupSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersWithLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback AdminPasswordResetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserAssignmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserAssignmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUserAssignmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback FlattenAssignmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRolesWithPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPreferencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback StorePreferencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntitySettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreEntityIntSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreIntSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreStringSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreEntityStringSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDatabaseVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBookCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBookCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindInTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSegmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublishedReportPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublishedSegmentIDsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSegmentIDsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSegmentIDListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntitySegmentIDsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSegmentCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSegmentRangeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CanSelectAllPromptOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportSegmentItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSegmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSegmentDefinitionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSegmentDefinitionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RunCalculationOperationCompleted;
        
        /// <summary>
        /// This is the last callback field and pairs with publishReportCompleted, the last handler
        /// field. Adding an operation means adding an entry here and a matching entry at the end of
        /// the handler list. That keeps the two lists the same length and in the same order.
        /// </summary>
        private System.Threading.SendOrPostCallback PublishReportOperationCompleted;
        
        /// <summary>
        /// This list holds one handler field per operation, and it runs in the same order as the
        /// SendOrPostCallback list above. Both lists have 305 entries, so the Nth callback field
        /// and the Nth handler field belong to the same operation (for example,
        /// DeleteColumnsOperationCompleted goes with deleteColumnsCompleted). Each field has its
        /// own delegate type named after its operation rather than a shared type. Because of that,
        /// assigning a handler meant for one operation to another operation's field does not
        /// compile. Every field is null until a handler is attached. Delegates are immutable, so
        /// adding or removing a handler replaces the value stored in the field instead of changing
        /// the old delegate. Code that copies one of these fields into a local before invoking it
        /// keeps a stable reference even if the field is reassigned on another thread in the
        /// meantime.
        /// </summary>
        private DeleteColumnsCompletedEventHandler deleteColumnsCompleted;
        
        private UpdateColumnHeadersCompletedEventHandler updateColumnHeadersCompleted;
        
        private GetLinesWhereUsedCompletedEventHandler getLinesWhereUsedCompleted;
        
        private GetLinesCompletedEventHandler getLinesCompleted;
        
        private GetExpandedLinesCompletedEventHandler getExpandedLinesCompleted;
        
        private LookupConvertedAcctSetCompletedEventHandler lookupConvertedAcctSetCompleted;
        
        private UpdateLineRangeFormulaCompletedEventHandler updateLineRangeFormulaCompleted;
        
        private UpdateLinesCompletedEventHandler updateLinesCompleted;
        
        private RemoveAllLinesCompletedEventHandler removeAllLinesCompleted;
        
        private DeleteLinesCompletedEventHandler deleteLinesCompleted;
        
        private StoreWorkingLinesCompletedEventHandler storeWorkingLinesCompleted;
        
        private IntegrateCompletedEventHandler integrateCompleted;
        
        private AutoIntegrateCompletedEventHandler autoIntegrateCompleted;
        
        private GetIntegrationSettingsCompletedEventHandler getIntegrationSettingsCompleted;
        
        private GetIntegrationMappingCompletedEventHandler getIntegrationMappingCompleted;
        
        private StoreIntegrationMappingCompletedEventHandler storeIntegrationMappingCompleted;
        
        private ImportDataCompletedEventHandler importDataCompleted;
        
        private ImportHRDataCompletedEventHandler importHRDataCompleted;
        
        private ImportLineItemDataCompletedEventHandler importLineItemDataCompleted;
        
        private ImportCustomItemDataCompletedEventHandler importCustomItemDataCompleted;
        
        private ImportCapitalDataCompletedEventHandler importCapitalDataCompleted;
        
        private GetImportSpecificationListCompletedEventHandler getImportSpecificationListCompleted;
        
        private LookupImportSpecificationCompletedEventHandler lookupImportSpecificationCompleted;
        
        private GetImportSpecificationCompletedEventHandler getImportSpecificationCompleted;
        
        private StoreImportSpecificationCompletedEventHandler storeImportSpecificationCompleted;
        
        private DeleteImportBatchCompletedEventHandler deleteImportBatchCompleted;
        
        private GetImportBatchCompletedEventHandler getImportBatchCompleted;
        
        private GetImportBatchNamesCompletedEventHandler getImportBatchNamesCompleted;
        
        private RecalculateLineItemsCompletedEventHandler recalculateLineItemsCompleted;
        
        private GetMyDashboardSettingsCompletedEventHandler getMyDashboardSettingsCompleted;
        
        private SetupMyDashboardCompletedEventHandler setupMyDashboardCompleted;
        
        private GetCurrentUsersCompletedEventHandler getCurrentUsersCompleted;
        
        private GetUsersByLicenseTypeCompletedEventHandler getUsersByLicenseTypeCompleted;
        
        private GetEventsCompletedEventHandler getEventsCompleted;
        
        private ClearEventsCompletedEventHandler clearEventsCompleted;
        
        private GetActivitiesCompletedEventHandler getActivitiesCompleted;
        
        private ClearActivitiesCompletedEventHandler clearActivitiesCompleted;
        
        private PrepareFeedbackSubmissionCompletedEventHandler prepareFeedbackSubmissionCompleted;
        
        private ReportABugCompletedEventHandler reportABugCompleted;
        
        private GetDashboardCompletedEventHandler getDashboardCompleted;
        
        private SaveDashboardCompletedEventHandler saveDashboardCompleted;
        
        private DoValidateLinesCompletedEventHandler doValidateLinesCompleted;
        
        private GetReportGroupsListCompletedEventHandler getReportGroupsListCompleted;
        
        private GetReportGroupCompletedEventHandler getReportGroupCompleted;
        
        private AddReportGroupCompletedEventHandler addReportGroupCompleted;
        
        private DeleteReportGroupCompletedEventHandler deleteReportGroupCompleted;
        
        private GetCatalogViewCompletedEventHandler getCatalogViewCompleted;
        
        private GetCatlogExportDataCompletedEventHandler getCatlogExportDataCompleted;
        
        private RawDataViewCompletedEventHandler rawDataViewCompleted;
        
        private InputSaveCompletedEventHandler inputSaveCompleted;
        
        private GetInputLockCompletedEventHandler getInputLockCompleted;
        
        private GetHRManagementLockCompletedEventHandler getHRManagementLockCompleted;
        
        private GetCustomManagementLockCompletedEventHandler getCustomManagementLockCompleted;
        
        private GetCollectionsTreeCompletedEventHandler getCollectionsTreeCompleted;
        
        private GetCollectionsListCompletedEventHandler getCollectionsListCompleted;
        
        private LookupCollectionHeaderCompletedEventHandler lookupCollectionHeaderCompleted;
        
        private GetReportLibraryTreeCompletedEventHandler getReportLibraryTreeCompleted;
        
        private GetReportsTreeCompletedEventHandler getReportsTreeCompleted;
        
        private GetReportListCompletedEventHandler getReportListCompleted;
        
        private GetPublishedReportListCompletedEventHandler getPublishedReportListCompleted;
        
        private GetItemCountCompletedEventHandler getItemCountCompleted;
        
        private FindReportLibraryFolderCompletedEventHandler findReportLibraryFolderCompleted;
        
        private InsertReportLibraryFolderCompletedEventHandler insertReportLibraryFolderCompleted;
        
        private UpdateReportLibraryFolderCompletedEventHandler updateReportLibraryFolderCompleted;
        
        private DeleteReportLibraryFolderCompletedEventHandler deleteReportLibraryFolderCompleted;
        
        private DeleteReportLibraryReportCompletedEventHandler deleteReportLibraryReportCompleted;
        
        private GetPublishedReportDefinitionsCompletedEventHandler getPublishedReportDefinitionsCompleted;
        
        private GetLatestPublishedReportIDCompletedEventHandler getLatestPublishedReportIDCompleted;
        
        private AnnotateReportCompletedEventHandler annotateReportCompleted;
        
        private RemoveReportAnnotationCompletedEventHandler removeReportAnnotationCompleted;
        
        private FindReportsFolderCompletedEventHandler findReportsFolderCompleted;
        
        private InsertReportsFolderCompletedEventHandler insertReportsFolderCompleted;
        
        private UpdateReportsFolderCompletedEventHandler updateReportsFolderCompleted;
        
        private DeleteReportFolderCompletedEventHandler deleteReportFolderCompleted;
        
        private DeleteReportCompletedEventHandler deleteReportCompleted;
        
        private FindCollectionFolderCompletedEventHandler findCollectionFolderCompleted;
        
        private InsertCollectionFolderCompletedEventHandler insertCollectionFolderCompleted;
        
        private UpdateCollectionFolderCompletedEventHandler updateCollectionFolderCompleted;
        
        private DeleteCollectionFolderCompletedEventHandler deleteCollectionFolderCompleted;
        
        private DeleteReportCollectionCompletedEventHandler deleteReportCollectionCompleted;
        
        private CheckReportGenerationCompletedEventHandler checkReportGenerationCompleted;
        
        private GetReportDefinitionsCompletedEventHandler getReportDefinitionsCompleted;
        
        private PreviewExpandLinesCompletedEventHandler previewExpandLinesCompleted;
        
        private PreviewBudgetDetailLinesCompletedEventHandler previewBudgetDetailLinesCompleted;
        
        private ReleaseReportLockCompletedEventHandler releaseReportLockCompleted;
        
        private InsertReportDefinitionHeaderCompletedEventHandler insertReportDefinitionHeaderCompleted;
        
        private DuplicateReportCompletedEventHandler duplicateReportCompleted;
        
        private DuplicateReportCollectionCompletedEventHandler duplicateReportCollectionCompleted;
        
        private RenameReportCompletedEventHandler renameReportCompleted;
        
        private RenameReportFolderCompletedEventHandler renameReportFolderCompleted;
        
        private RenameReportLibraryFolderCompletedEventHandler renameReportLibraryFolderCompleted;
        
        private RenameReportLibraryReportCompletedEventHandler renameReportLibraryReportCompleted;
        
        private ReleaseCollectionLockCompletedEventHandler releaseCollectionLockCompleted;
        
        private UpdateReportCollectionCompletedEventHandler updateReportCollectionCompleted;
        
        private RenameCollectionCompletedEventHandler renameCollectionCompleted;
        
        private RenameCollectionFolderCompletedEventHandler renameCollectionFolderCompleted;
        
        private UpdateReportDefinitionHeaderCompletedEventHandler updateReportDefinitionHeaderCompleted;
        
        private UpdateReportVisibilityCompletedEventHandler updateReportVisibilityCompleted;
        
        private RemoveAllReportVisibilityCompletedEventHandler removeAllReportVisibilityCompleted;
        
        private UpdateReportOverridesCompletedEventHandler updateReportOverridesCompleted;
        
        private UpdateReportHeadersCompletedEventHandler updateReportHeadersCompleted;
        
        private RemoveAllReportHeadersCompletedEventHandler removeAllReportHeadersCompleted;
        
        private UpdateReportFootersCompletedEventHandler updateReportFootersCompleted;
        
        private RemoveAllReportFootersCompletedEventHandler removeAllReportFootersCompleted;
        
        private GetTreessWhereUsedCompletedEventHandler getTreessWhereUsedCompleted;
        
        private GetReportSideTreeCompletedEventHandler getReportSideTreeCompleted;
        
        private GetRollupsTree2CompletedEventHandler getRollupsTree2Completed;
        
        private DeleteTreeRootCompletedEventHandler deleteTreeRootCompleted;
        
        private InsertTreeSetCompletedEventHandler insertTreeSetCompleted;
        
        private LockTreeCompletedEventHandler lockTreeCompleted;
        
        private ReleaseTreeLockCompletedEventHandler releaseTreeLockCompleted;
        
        private GetTreeCompletedEventHandler getTreeCompleted;
        
        private GetPublishedTreeCompletedEventHandler getPublishedTreeCompleted;
        
        private GetSubTreeCompletedEventHandler getSubTreeCompleted;
        
        private GetTreeScenarioCompletedEventHandler getTreeScenarioCompleted;
        
        private LookupTreeScenarioCompletedEventHandler lookupTreeScenarioCompleted;
        
        private UpdateWildcardSummaryCompletedEventHandler updateWildcardSummaryCompleted;
        
        private AddRangeExceptionsCompletedEventHandler addRangeExceptionsCompleted;
        
        private StoreTreeCompletedEventHandler storeTreeCompleted;
        
        private StoreTree2CompletedEventHandler storeTree2Completed;
        
        private ResumCompletedEventHandler resumCompleted;
        
        private ReindexCompletedEventHandler reindexCompleted;
        
        private ImportSummaryItemsCompletedEventHandler importSummaryItemsCompleted;
        
        private CleanupImportedSummaryItemsCompletedEventHandler cleanupImportedSummaryItemsCompleted;
        
        private DoImportTreeFromCatalogCompletedEventHandler doImportTreeFromCatalogCompleted;
        
        private DoImportTreeRangeFromCatalogCompletedEventHandler doImportTreeRangeFromCatalogCompleted;
        
        private StoreTreeParentsCompletedEventHandler storeTreeParentsCompleted;
        
        private UpdateTreeScenarioCompletedEventHandler updateTreeScenarioCompleted;
        
        private GetNumberFormatsCompletedEventHandler getNumberFormatsCompleted;
        
        private UpdateNumberFormatsCompletedEventHandler updateNumberFormatsCompleted;
        
        private GetColumnsWhereUsedCompletedEventHandler getColumnsWhereUsedCompleted;
        
        private GetColumnHeadersCompletedEventHandler getColumnHeadersCompleted;
        
        private GetColumnsCompletedEventHandler getColumnsCompleted;
        
        private UpdateColumnsCompletedEventHandler updateColumnsCompleted;
        
        private RemoveAllColumnsCompletedEventHandler removeAllColumnsCompleted;
        
        private GetLibraryFoldersCompletedEventHandler getLibraryFoldersCompleted;
        
        /// <summary>
        /// preCheckReportDataCompleted and preCheckInputDataCompleted are separate fields with
        /// separate delegate types. A handler attached to one is never called for the other.
        /// </summary>
        private PreCheckReportDataCompletedEventHandler preCheckReportDataCompleted;
        
        private LogReportActivityCompletedEventHandler logReportActivityCompleted;
        
        private GetReportDataCompletedEventHandler getReportDataCompleted;
        
        private DirectPublishCompletedEventHandler directPublishCompleted;
        
        private GetDrillDownDataCompletedEventHandler getDrillDownDataCompleted;
        
        private GetFormulaDrillDownDataCompletedEventHandler getFormulaDrillDownDataCompleted;
        
        private PrepareFormulaDrillDownCompletedEventHandler prepareFormulaDrillDownCompleted;
        
        private GetDrillDownLookAheadCompletedEventHandler getDrillDownLookAheadCompleted;
        
        private GetFullAccountDetailCompletedEventHandler getFullAccountDetailCompleted;
        
        private RemoveReportReferenceCompletedEventHandler removeReportReferenceCompleted;
        
        private RemoveInputReferenceCompletedEventHandler removeInputReferenceCompleted;
        
        private GetDetailDrillDownDataCompletedEventHandler getDetailDrillDownDataCompleted;
        
        private GetColumnsTreeCompletedEventHandler getColumnsTreeCompleted;
        
        private FindColumnsFolderCompletedEventHandler findColumnsFolderCompleted;
        
        private InsertColumnsFolderCompletedEventHandler insertColumnsFolderCompleted;
        
        private UpdateColumnsFolderCompletedEventHandler updateColumnsFolderCompleted;
        
        private DeleteColumnsFolderCompletedEventHandler deleteColumnsFolderCompleted;
        
        private GetColumnHeaderCompletedEventHandler getColumnHeaderCompleted;
        
        private LookupColumnHeaderCompletedEventHandler lookupColumnHeaderCompleted;
        
        private ReleaseColumnLockCompletedEventHandler releaseColumnLockCompleted;
        
        private InsertColumnHeaderCompletedEventHandler insertColumnHeaderCompleted;
        
        private DuplicateColumnsCompletedEventHandler duplicateColumnsCompleted;
        
        private RenameColumnSetCompletedEventHandler renameColumnSetCompleted;
        
        private RenameColumnFolderCompletedEventHandler renameColumnFolderCompleted;
        
        private UpdateColumnHeaderCompletedEventHandler updateColumnHeaderCompleted;
        
        private GetAttributeFilterLookupCompletedEventHandler getAttributeFilterLookupCompleted;
        
        private GetLinesTreeCompletedEventHandler getLinesTreeCompleted;
        
        private FindLineFolderCompletedEventHandler findLineFolderCompleted;
        
        private InsertLinesFolderCompletedEventHandler insertLinesFolderCompleted;
        
        private UpdateLinesFolderCompletedEventHandler updateLinesFolderCompleted;
        
        private DeleteLinesFolderCompletedEventHandler deleteLinesFolderCompleted;
        
        private GetLineHeaderCompletedEventHandler getLineHeaderCompleted;
        
        private LookupLineHeaderCompletedEventHandler lookupLineHeaderCompleted;
        
        private InsertLinesHeaderCompletedEventHandler insertLinesHeaderCompleted;
        
        private DuplicateLinesCompletedEventHandler duplicateLinesCompleted;
        
        private RenameLineSetCompletedEventHandler renameLineSetCompleted;
        
        private RenameLineFolderCompletedEventHandler renameLineFolderCompleted;
        
        private UpdateLinesHeaderCompletedEventHandler updateLinesHeaderCompleted;
        
        private ReleaseLineLockCompletedEventHandler releaseLineLockCompleted;
        
        private GetSetLocksCompletedEventHandler getSetLocksCompleted;
        
        private ClearSetLocksCompletedEventHandler clearSetLocksCompleted;
        
        private GetInputLocksCompletedEventHandler getInputLocksCompleted;
        
        /// <summary>
        /// releaseInputScreenLockCompleted, releaseInputLockCompleted and
        /// releaseInputTempDataCompleted each belong to a different operation. Their names overlap,
        /// so match them against the callback list by position and full name.
        /// </summary>
        private ReleaseInputScreenLockCompletedEventHandler releaseInputScreenLockCompleted;
        
        private GetGLItemsCompletedEventHandler getGLItemsCompleted;
        
        private GetInputListCompletedEventHandler getInputListCompleted;
        
        private GetInputTreeCompletedEventHandler getInputTreeCompleted;
        
        private InsertInputFolderCompletedEventHandler insertInputFolderCompleted;
        
        private UpdateInputFolderCompletedEventHandler updateInputFolderCompleted;
        
        private DeleteInputFolderCompletedEventHandler deleteInputFolderCompleted;
        
        private DeleteInputCompletedEventHandler deleteInputCompleted;
        
        private GetInputDetailPeriodCountCompletedEventHandler getInputDetailPeriodCountCompleted;
        
        private GetInputDefinitionsCompletedEventHandler getInputDefinitionsCompleted;
        
        private GetBasicInputDefinitionCompletedEventHandler getBasicInputDefinitionCompleted;
        
        private GetAuditHistoryCompletedEventHandler getAuditHistoryCompleted;
        
        private ClearAuditHistoryCompletedEventHandler clearAuditHistoryCompleted;
        
        private ZapCompletedEventHandler zapCompleted;
        
        private PrepareInputForImportCompletedEventHandler prepareInputForImportCompleted;
        
        private LookupInputDefinitionCompletedEventHandler lookupInputDefinitionCompleted;
        
        private LookupInputDefinitionLabelCompletedEventHandler lookupInputDefinitionLabelCompleted;
        
        private GetEmployeeListCompletedEventHandler getEmployeeListCompleted;
        
        private AnnotateInputCompletedEventHandler annotateInputCompleted;
        
        private RemoveInputAnnotationCompletedEventHandler removeInputAnnotationCompleted;
        
        private UpdateInputVisibilityCompletedEventHandler updateInputVisibilityCompleted;
        
        private RemoveAllInputVisibilityCompletedEventHandler removeAllInputVisibilityCompleted;
        
        private ReleaseInputLockCompletedEventHandler releaseInputLockCompleted;
        
        private InsertInputDefinitionHeaderCompletedEventHandler insertInputDefinitionHeaderCompleted;
        
        private UpdateInputDefinitionHeaderCompletedEventHandler updateInputDefinitionHeaderCompleted;
        
        private CopyPlanCompletedEventHandler copyPlanCompleted;
        
        private DuplicateInputCompletedEventHandler duplicateInputCompleted;
        
        private RenameInputCompletedEventHandler renameInputCompleted;
        
        private RenameInputFolderCompletedEventHandler renameInputFolderCompleted;
        
        private PreCheckInputDataCompletedEventHandler preCheckInputDataCompleted;
        
        private GetInputDataCompletedEventHandler getInputDataCompleted;
        
        private LookupInputDataCompletedEventHandler lookupInputDataCompleted;
        
        private GetHRMasterDataCompletedEventHandler getHRMasterDataCompleted;
        
        private GetHRDetailDataCompletedEventHandler getHRDetailDataCompleted;
        
        private GetHRDataCompletedEventHandler getHRDataCompleted;
        
        private GetCapitalDataCompletedEventHandler getCapitalDataCompleted;
        
        private GetCustomEntryDataCompletedEventHandler getCustomEntryDataCompleted;
        
        private SaveHRManagementCompletedEventHandler saveHRManagementCompleted;
        
        private SaveCustomManagementCompletedEventHandler saveCustomManagementCompleted;
        
        private CheckPayGradeUsageCompletedEventHandler checkPayGradeUsageCompleted;
        
        private CheckCapitalTypeUsageCompletedEventHandler checkCapitalTypeUsageCompleted;
        
        private ReleaseInputTempDataCompletedEventHandler releaseInputTempDataCompleted;
        
        private GetVersionCompletedEventHandler getVersionCompleted;
        
        private LogoffCompletedEventHandler logoffCompleted;
        
        private KeepAliveCompletedEventHandler keepAliveCompleted;
        
        private CheckForceLogoutCompletedEventHandler checkForceLogoutCompleted;
        
        private ForceLogoutCompletedEventHandler forceLogoutCompleted;
        
        private ForceEntityLogoutCompletedEventHandler forceEntityLogoutCompleted;
        
        private SendMessageCompletedEventHandler sendMessageCompleted;
        
        private CheckMessageCompletedEventHandler checkMessageCompleted;
        
        private AboutCompletedEventHandler aboutCompleted;
        
        private GetEntityCurrencyDefCompletedEventHandler getEntityCurrencyDefCompleted;
        
        private GetCurrencyDefCompletedEventHandler getCurrencyDefCompleted;
        
        private UpdateCurrencyDefCompletedEventHandler updateCurrencyDefCompleted;
        
        private GetExchangeRatesCompletedEventHandler getExchangeRatesCompleted;
        
        private UpdateExchangeRatesCompletedEventHandler updateExchangeRatesCompleted;
        
        private GetDetailColumnsCompletedEventHandler getDetailColumnsCompleted;
        
        private GetColorsCompletedEventHandler getColorsCompleted;
        
        private UpdateColorsCompletedEventHandler updateColorsCompleted;
        
        private ResetColorsCompletedEventHandler resetColorsCompleted;
        
        private SetDefaultColorsCompletedEventHandler setDefaultColorsCompleted;
        
        private GetCalendarCompletedEventHandler getCalendarCompleted;
        
        private UpdateCalendarCompletedEventHandler updateCalendarCompleted;
        
        private UpdateDefaultPeriodCompletedEventHandler updateDefaultPeriodCompleted;
        
        private RemoveAllCalendarItemsCompletedEventHandler removeAllCalendarItemsCompleted;
        
        private ResetCodeCompletedEventHandler resetCodeCompleted;
        
        private GetAdminUserPanelCompletedEventHandler getAdminUserPanelCompleted;
        
        private UpdateAdminUserPanelCompletedEventHandler updateAdminUserPanelCompleted;
        
        private AdminUserUpdateCompletedEventHandler adminUserUpdateCompleted;
        
        private GetGLLinksCompletedEventHandler getGLLinksCompleted;
        
        private GetGLIntegrationsCompletedEventHandler getGLIntegrationsCompleted;
        
        private CreateGLLinkCompletedEventHandler createGLLinkCompleted;
        
        private UpdateGLLinkCompletedEventHandler updateGLLinkCompleted;
        
        private RemoveGLLinkCompletedEventHandler removeGLLinkCompleted;
        
        private GetEntitiesCompletedEventHandler getEntitiesCompleted;
        
        private GetEntityGLLinkListCompletedEventHandler getEntityGLLinkListCompleted;
        
        private GetUserEntitiesCompletedEventHandler getUserEntitiesCompleted;
        
        private GetEntityImageCompletedEventHandler getEntityImageCompleted;
        
        private UpdateEntityCompletedEventHandler updateEntityCompleted;
        
        private GetLicenseCompletedEventHandler getLicenseCompleted;
        
        private UpdateLicenseCompletedEventHandler updateLicenseCompleted;
        
        private CheckUserLicenseCompletedEventHandler checkUserLicenseCompleted;
        
        private SetupSessionCompletedEventHandler setupSessionCompleted;
        
        private GetUsersWithLoginCompletedEventHandler getUsersWithLoginCompleted;
        
        private GetUsersCompletedEventHandler getUsersCompleted;
        
        private AdminPasswordResetCompletedEventHandler adminPasswordResetCompleted;
        
        private UpdateUsersCompletedEventHandler updateUsersCompleted;
        
        private GetUserMappingCompletedEventHandler getUserMappingCompleted;
        
        private UpdateUserMappingCompletedEventHandler updateUserMappingCompleted;
        
        private GetUserAssignmentsCompletedEventHandler getUserAssignmentsCompleted;
        
        private CheckUserAssignmentsCompletedEventHandler checkUserAssignmentsCompleted;
        
        private SetUserAssignmentsCompletedEventHandler setUserAssignmentsCompleted;
        
        private FlattenAssignmentsCompletedEventHandler flattenAssignmentsCompleted;
        
        private GetRolesWithPermissionsCompletedEventHandler getRolesWithPermissionsCompleted;
        
        private UpdateRolesCompletedEventHandler updateRolesCompleted;
        
        private UpdatePermissionsCompletedEventHandler updatePermissionsCompleted;
        
        private GetPreferencesCompletedEventHandler getPreferencesCompleted;
        
        private StorePreferencesCompletedEventHandler storePreferencesCompleted;
        
        private GetSystemLockCompletedEventHandler getSystemLockCompleted;
        
        private GetSettingCompletedEventHandler getSettingCompleted;
        
        private GetEntitySettingCompletedEventHandler getEntitySettingCompleted;
        
        private GetSettingsCompletedEventHandler getSettingsCompleted;
        
        private StoreEntityIntSettingCompletedEventHandler storeEntityIntSettingCompleted;
        
        private StoreIntSettingCompletedEventHandler storeIntSettingCompleted;
        
        private StoreStringSettingCompletedEventHandler storeStringSettingCompleted;
        
        private StoreEntityStringSettingCompletedEventHandler storeEntityStringSettingCompleted;
        
        private DeleteSettingCompletedEventHandler deleteSettingCompleted;
        
        private GetDatabaseVersionCompletedEventHandler getDatabaseVersionCompleted;
        
        private GetAccountTypesCompletedEventHandler getAccountTypesCompleted;
        
        private GetBookCodesCompletedEventHandler getBookCodesCompleted;
        
        private UpdateBookCodesCompletedEventHandler updateBookCodesCompleted;
        
        private FindInTreeCompletedEventHandler findInTreeCompleted;
        
        private GetSegmentsCompletedEventHandler getSegmentsCompleted;
        
        private GetPublishedReportPropertiesCompletedEventHandler getPublishedReportPropertiesCompleted;
        
        private GetPublishedSegmentIDsCompletedEventHandler getPublishedSegmentIDsCompleted;
        
        private GetSegmentIDsCompletedEventHandler getSegmentIDsCompleted;
        
        private GetSegmentIDListCompletedEventHandler getSegmentIDListCompleted;
        
        private GetEntitySegmentIDsCompletedEventHandler getEntitySegmentIDsCompleted;
        
        private GetSegmentCodesCompletedEventHandler getSegmentCodesCompleted;
        
        private GetSegmentRangeCompletedEventHandler getSegmentRangeCompleted;
        
        private CanSelectAllPromptCompletedEventHandler canSelectAllPromptCompleted;
        
        private ImportSegmentItemsCompletedEventHandler importSegmentItemsCompleted;
        
        private UpdateSegmentsCompletedEventHandler updateSegmentsCompleted;
        
        private GetSegmentDefinitionsCompletedEventHandler getSegmentDefinitionsCompleted;
        
        private UpdateSegmentDefinitionsCompletedEventHandler updateSegmentDefinitionsCompleted;
        
        private RunCalculationCompletedEventHandler runCalculationCompleted;
        
        /// <summary>
        /// This is the last handler field and pairs with PublishReportOperationCompleted at the end
        /// of the callback list.
        /// </summary>
        private PublishReportCompletedEventHandler publishReportCompleted;
    }
}
