/*
 * Wraps a remote SOAP service behind typed .NET methods. This part of the partial client declares
 * the completion events that callers subscribe to, and implements seven operations for storing
 * working lines, running and configuring integrations, and importing data. Each operation has a
 * blocking form that passes its arguments to the base class Invoke and converts the first element
 * of the reply. It also has two asynchronous overloads that funnel into InvokeAsync, backed by one
 * lazily created SendOrPostCallback field per operation. When a background call ends, the base
 * class runs the matching On...OperationCompleted handler, which repackages the outcome and raises
 * the public Completed event. Six operations take the caller's session DataSet as their first
 * argument; AutoIntegrate takes none.
 */
namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event InsertReportDefinitionHeaderCompletedEventHandler InsertReportDefinitionHeaderCompleted;
        
        /// <remarks/>
        public event DuplicateReportCompletedEventHandler DuplicateReportCompleted;
        
        /// <remarks/>
        public event DuplicateReportCollectionCompletedEventHandler DuplicateReportCollectionCompleted;
        
        /// <remarks/>
        public event RenameReportCompletedEventHandler RenameReportCompleted;
        
        /// <remarks/>
        public event RenameReportFolderCompletedEventHandler RenameReportFolderCompleted;
        
        /// <remarks/>
        public event RenameReportLibraryFolderCompletedEventHandler RenameReportLibraryFolderCompleted;
        
        /// <remarks/>
        public event RenameReportLibraryReportCompletedEventHandler RenameReportLibraryReportCompleted;
        
        /// <remarks/>
        public event ReleaseCollectionLockCompletedEventHandler ReleaseCollectionLockCompleted;
        
        /// <remarks/>
        public event UpdateReportCollectionCompletedEventHandler UpdateReportCollectionCompleted;
        
        /// <remarks/>
        public event RenameCollectionCompletedEventHandler RenameCollectionCompleted;
        
        /// <remarks/>
        public event RenameCollectionFolderCompletedEventHandler RenameCollectionFolderCompleted;
        
        /// <remarks/>
        public event UpdateReportDefinitionHeaderCompletedEventHandler UpdateReportDefinitionHeaderCompleted;
        
        /// <remarks/>
        public event UpdateReportVisibilityCompletedEventHandler UpdateReportVisibilityCompleted;
        
        /// <remarks/>
        public event RemoveAllReportVisibilityCompletedEventHandler RemoveAllReportVisibilityCompleted;
        
        /// <remarks/>
        public event UpdateReportOverridesCompletedEventHandler UpdateReportOverridesCompleted;
        
        /// <remarks/>
        public event UpdateReportHeadersCompletedEventHandler UpdateReportHeadersCompleted;
        
        /// <remarks/>
        public event RemoveAllReportHeadersCompletedEventHandler RemoveAllReportHeadersCompleted;
        
        /// <remarks/>
        public event UpdateReportFootersCompletedEventHandler UpdateReportFootersCompleted;
        
        /// <remarks/>
        public event RemoveAllReportFootersCompletedEventHandler RemoveAllReportFootersCompleted;
        
        /// <remarks/>
        public event GetTreessWhereUsedCompletedEventHandler GetTreessWhereUsedCompleted;
        
        /// <remarks/>
        public event GetRollupsTree2CompletedEventHandler GetRollupsTree2Completed;
        
        /// <remarks/>
        public event DeleteTreeRootCompletedEventHandler DeleteTreeRootCompleted;
        
        /// <remarks/>
        public event InsertTreeSetCompletedEventHandler InsertTreeSetCompleted;
        
        /// <remarks/>
        public event LockTreeCompletedEventHandler LockTreeCompleted;
        
        /// <remarks/>
        public event ReleaseTreeLockCompletedEventHandler ReleaseTreeLockCompleted;
        
        /// <remarks/>
        public event GetTreeCompletedEventHandler GetTreeCompleted;
        
        /// <remarks/>
        public event GetPublishedTreeCompletedEventHandler GetPublishedTreeCompleted;
        
        /// <remarks/>
        public event GetSubTreeCompletedEventHandler GetSubTreeCompleted;
        
        /// <remarks/>
        public event GetTreeScenarioCompletedEventHandler GetTreeScenarioCompleted;
        
        /// <remarks/>
        public event LookupTreeScenarioCompletedEventHandler LookupTreeScenarioCompleted;
        
        /// <remarks/>
        public event UpdateWildcardSummaryCompletedEventHandler UpdateWildcardSummaryCompleted;
        
        /// <remarks/>
        public event AddRangeExceptionsCompletedEventHandler AddRangeExceptionsCompleted;
        
        /// <remarks/>
        public event StoreTreeCompletedEventHandler StoreTreeCompleted;
        
        /// <remarks/>
        public event StoreTree2CompletedEventHandler StoreTree2Completed;
        
        /// <remarks/>
        public event ResumCompletedEventHandler ResumCompleted;
        
        /// <remarks/>
        public event ReindexCompletedEventHandler ReindexCompleted;
        
        /// <remarks/>
        public event ImportSummaryItemsCompletedEventHandler ImportSummaryItemsCompleted;
        
        /// <remarks/>
        public event CleanupImportedSummaryItemsCompletedEventHandler CleanupImportedSummaryItemsCompleted;
        
        /// <remarks/>
        public event DoImportTreeFromCatalogCompletedEventHandler DoImportTreeFromCatalogCompleted;
        
        /// <remarks/>
        public event DoImportTreeRangeFromCatalogCompletedEventHandler DoImportTreeRangeFromCatalogCompleted;
        
        /// <remarks/>
        public event StoreTreeParentsCompletedEventHandler StoreTreeParentsCompleted;
        
        /// <remarks/>
        public event UpdateTreeScenarioCompletedEventHandler UpdateTreeScenarioCompleted;
        
        /// <remarks/>
        public event GetNumberFormatsCompletedEventHandler GetNumberFormatsCompleted;
        
        /// <remarks/>
        public event UpdateNumberFormatsCompletedEventHandler UpdateNumberFormatsCompleted;
        
        /// <remarks/>
        public event GetColumnsWhereUsedCompletedEventHandler GetColumnsWhereUsedCompleted;
        
        /// <remarks/>
        public event GetColumnHeadersCompletedEventHandler GetColumnHeadersCompleted;
        
        /// <remarks/>
        public event GetColumnsCompletedEventHandler GetColumnsCompleted;
        
        /// <remarks/>
        public event UpdateColumnsCompletedEventHandler UpdateColumnsCompleted;
        
        /// <remarks/>
        public event RemoveAllColumnsCompletedEventHandler RemoveAllColumnsCompleted;
        
        /// <remarks/>
        public event DeleteColumnsCompletedEventHandler DeleteColumnsCompleted;
        
        /// <remarks/>
        public event UpdateColumnHeadersCompletedEventHandler UpdateColumnHeadersCompleted;
        
        /// <remarks/>
        public event GetLinesWhereUsedCompletedEventHandler GetLinesWhereUsedCompleted;
        
        /// <remarks/>
        public event GetLinesCompletedEventHandler GetLinesCompleted;
        
        /// <remarks/>
        public event GetExpandedLinesCompletedEventHandler GetExpandedLinesCompleted;
        
        /// <remarks/>
        public event LookupConvertedAcctSetCompletedEventHandler LookupConvertedAcctSetCompleted;
        
        /// <remarks/>
        public event UpdateLineRangeFormulaCompletedEventHandler UpdateLineRangeFormulaCompleted;
        
        /// <remarks/>
        public event UpdateLinesCompletedEventHandler UpdateLinesCompleted;
        
        /// <remarks/>
        public event RemoveAllLinesCompletedEventHandler RemoveAllLinesCompleted;
        
        /// <remarks/>
        public event DeleteLinesCompletedEventHandler DeleteLinesCompleted;
        
        /// <remarks/>
        public event GetLibraryFoldersCompletedEventHandler GetLibraryFoldersCompleted;
        
        /// <remarks/>
        public event PreCheckReportDataCompletedEventHandler PreCheckReportDataCompleted;
        
        /// <remarks/>
        public event LogReportActivityCompletedEventHandler LogReportActivityCompleted;
        
        /// <remarks/>
        public event GetReportDataCompletedEventHandler GetReportDataCompleted;
        
        /// <remarks/>
        public event DirectPublishCompletedEventHandler DirectPublishCompleted;
        
        /// <remarks/>
        public event GetDrillDownDataCompletedEventHandler GetDrillDownDataCompleted;
        
        /// <remarks/>
        public event GetFormulaDrillDownDataCompletedEventHandler GetFormulaDrillDownDataCompleted;
        
        /// <remarks/>
        public event PrepareFormulaDrillDownCompletedEventHandler PrepareFormulaDrillDownCompleted;
        
        /// <remarks/>
        public event GetDrillDownLookAheadCompletedEventHandler GetDrillDownLookAheadCompleted;
        
        /// <remarks/>
        public event GetFullAccountDetailCompletedEventHandler GetFullAccountDetailCompleted;
        
        /// <remarks/>
        public event RemoveReportReferenceCompletedEventHandler RemoveReportReferenceCompleted;
        
        /// <remarks/>
        public event RemoveInputReferenceCompletedEventHandler RemoveInputReferenceCompleted;
        
        /// <remarks/>
        public event GetDetailDrillDownDataCompletedEventHandler GetDetailDrillDownDataCompleted;
        
        /// <remarks/>
        public event GetColumnsTreeCompletedEventHandler GetColumnsTreeCompleted;
        
        /// <remarks/>
        public event FindColumnsFolderCompletedEventHandler FindColumnsFolderCompleted;
        
        /// <remarks/>
        public event InsertColumnsFolderCompletedEventHandler InsertColumnsFolderCompleted;
        
        /// <remarks/>
        public event UpdateColumnsFolderCompletedEventHandler UpdateColumnsFolderCompleted;
        
        /// <remarks/>
        public event DeleteColumnsFolderCompletedEventHandler DeleteColumnsFolderCompleted;
        
        /// <remarks/>
        public event GetColumnHeaderCompletedEventHandler GetColumnHeaderCompleted;
        
        /// <remarks/>
        public event LookupColumnHeaderCompletedEventHandler LookupColumnHeaderCompleted;
        
        /// <remarks/>
        public event ReleaseColumnLockCompletedEventHandler ReleaseColumnLockCompleted;
        
        /// <remarks/>
        public event InsertColumnHeaderCompletedEventHandler InsertColumnHeaderCompleted;
        
        /// <remarks/>
        public event DuplicateColumnsCompletedEventHandler DuplicateColumnsCompleted;
        
        /// <remarks/>
        public event RenameColumnSetCompletedEventHandler RenameColumnSetCompleted;
        
        /// <remarks/>
        public event RenameColumnFolderCompletedEventHandler RenameColumnFolderCompleted;
        
        /// <remarks/>
        public event UpdateColumnHeaderCompletedEventHandler UpdateColumnHeaderCompleted;
        
        /// <remarks/>
        public event GetLinesTreeCompletedEventHandler GetLinesTreeCompleted;
        
        /// <remarks/>
        public event FindLineFolderCompletedEventHandler FindLineFolderCompleted;
        
        /// <remarks/>
        public event InsertLinesFolderCompletedEventHandler InsertLinesFolderCompleted;
        
        /// <remarks/>
        public event UpdateLinesFolderCompletedEventHandler UpdateLinesFolderCompleted;
        
        /// <remarks/>
        public event DeleteLinesFolderCompletedEventHandler DeleteLinesFolderCompleted;
        
        /// <remarks/>
        public event GetLineHeaderCompletedEventHandler GetLineHeaderCompleted;
        
        /// <remarks/>
        public event LookupLineHeaderCompletedEventHandler LookupLineHeaderCompleted;
        
        /// <remarks/>
        public event InsertLinesHeaderCompletedEventHandler InsertLinesHeaderCompleted;
        
        /// <remarks/>
        public event DuplicateLinesCompletedEventHandler DuplicateLinesCompleted;
        
        /// <remarks/>
        public event RenameLineSetCompletedEventHandler RenameLineSetCompleted;
        
        /// <remarks/>
        public event RenameLineFolderCompletedEventHandler RenameLineFolderCompleted;
        
        /// <remarks/>
        public event UpdateLinesHeaderCompletedEventHandler UpdateLinesHeaderCompleted;
        
        /// <remarks/>
        public event ReleaseLineLockCompletedEventHandler ReleaseLineLockCompleted;
        
        /// <remarks/>
        public event GetSetLocksCompletedEventHandler GetSetLocksCompleted;
        
        /// <remarks/>
        public event ClearSetLocksCompletedEventHandler ClearSetLocksCompleted;
        
        /// <remarks/>
        public event GetInputLocksCompletedEventHandler GetInputLocksCompleted;
        
        /// <remarks/>
        public event ReleaseInputScreenLockCompletedEventHandler ReleaseInputScreenLockCompleted;
        
        /// <remarks/>
        public event GetGLItemsCompletedEventHandler GetGLItemsCompleted;
        
        /// <remarks/>
        public event GetInputListCompletedEventHandler GetInputListCompleted;
        
        /// <remarks/>
        public event GetInputTreeCompletedEventHandler GetInputTreeCompleted;
        
        /// <remarks/>
        public event InsertInputFolderCompletedEventHandler InsertInputFolderCompleted;
        
        /// <remarks/>
        public event UpdateInputFolderCompletedEventHandler UpdateInputFolderCompleted;
        
        /// <remarks/>
        public event DeleteInputFolderCompletedEventHandler DeleteInputFolderCompleted;
        
        /// <remarks/>
        public event DeleteInputCompletedEventHandler DeleteInputCompleted;
        
        /// <remarks/>
        public event GetInputDetailPeriodCountCompletedEventHandler GetInputDetailPeriodCountCompleted;
        
        /// <remarks/>
        public event GetInputDefinitionsCompletedEventHandler GetInputDefinitionsCompleted;
        
        /// <remarks/>
        public event GetBasicInputDefinitionCompletedEventHandler GetBasicInputDefinitionCompleted;
        
        /// <remarks/>
        public event GetAuditHistoryCompletedEventHandler GetAuditHistoryCompleted;
        
        /// <remarks/>
        public event ClearAuditHistoryCompletedEventHandler ClearAuditHistoryCompleted;
        
        /// <remarks/>
        public event PrepareInputForImportCompletedEventHandler PrepareInputForImportCompleted;
        
        /// <remarks/>
        public event LookupInputDefinitionCompletedEventHandler LookupInputDefinitionCompleted;
        
        /// <remarks/>
        public event LookupInputDefinitionLabelCompletedEventHandler LookupInputDefinitionLabelCompleted;
        
        /// <remarks/>
        public event GetEmployeeListCompletedEventHandler GetEmployeeListCompleted;
        
        /// <remarks/>
        public event AnnotateInputCompletedEventHandler AnnotateInputCompleted;
        
        /// <remarks/>
        public event RemoveInputAnnotationCompletedEventHandler RemoveInputAnnotationCompleted;
        
        /// <remarks/>
        public event UpdateInputVisibilityCompletedEventHandler UpdateInputVisibilityCompleted;
        
        /// <remarks/>
        public event RemoveAllInputVisibilityCompletedEventHandler RemoveAllInputVisibilityCompleted;
        
        /// <remarks/>
        public event ReleaseInputLockCompletedEventHandler ReleaseInputLockCompleted;
        
        /// <remarks/>
        public event InsertInputDefinitionHeaderCompletedEventHandler InsertInputDefinitionHeaderCompleted;
        
        /// <remarks/>
        public event UpdateInputDefinitionHeaderCompletedEventHandler UpdateInputDefinitionHeaderCompleted;
        
        /// <remarks/>
        public event CopyPlanCompletedEventHandler CopyPlanCompleted;
        
        /// <remarks/>
        public event DuplicateInputCompletedEventHandler DuplicateInputCompleted;
        
        /// <remarks/>
        public event RenameInputCompletedEventHandler RenameInputCompleted;
        
        /// <remarks/>
        public event RenameInputFolderCompletedEventHandler RenameInputFolderCompleted;
        
        /// <remarks/>
        public event PreCheckInputDataCompletedEventHandler PreCheckInputDataCompleted;
        
        /// <remarks/>
        public event GetInputDataCompletedEventHandler GetInputDataCompleted;
        
        /// <remarks/>
        public event LookupInputDataCompletedEventHandler LookupInputDataCompleted;
        
        /// <remarks/>
        public event GetHRMasterDataCompletedEventHandler GetHRMasterDataCompleted;
        
        /// <remarks/>
        public event GetHRDetailDataCompletedEventHandler GetHRDetailDataCompleted;
        
        /// <remarks/>
        public event GetHRDataCompletedEventHandler GetHRDataCompleted;
        
        /// <remarks/>
        public event GetCapitalDataCompletedEventHandler GetCapitalDataCompleted;
        
        /// <remarks/>
        public event CheckPayGradeUsageCompletedEventHandler CheckPayGradeUsageCompleted;
        
        /// <remarks/>
        public event CheckCapitalTypeUsageCompletedEventHandler CheckCapitalTypeUsageCompleted;
        
        /// <remarks/>
        public event ReleaseInputTempDataCompletedEventHandler ReleaseInputTempDataCompleted;
        
        /// <remarks/>
        public event GetInputLockCompletedEventHandler GetInputLockCompleted;
        
        /// <remarks/>
        public event GetCollectionsTreeCompletedEventHandler GetCollectionsTreeCompleted;
        
        /// <remarks/>
        public event GetCollectionsListCompletedEventHandler GetCollectionsListCompleted;
        
        /// <remarks/>
        public event GetReportLibraryTreeCompletedEventHandler GetReportLibraryTreeCompleted;
        
        /// <remarks/>
        public event GetReportsTreeCompletedEventHandler GetReportsTreeCompleted;
        
        /// <remarks/>
        public event GetVersionCompletedEventHandler GetVersionCompleted;
        
        /// <remarks/>
        public event LogoffCompletedEventHandler LogoffCompleted;
        
        /// <remarks/>
        public event KeepAliveCompletedEventHandler KeepAliveCompleted;
        
        /// <remarks/>
        public event CheckForceLogoutCompletedEventHandler CheckForceLogoutCompleted;
        
        /// <remarks/>
        public event ForceLogoutCompletedEventHandler ForceLogoutCompleted;
        
        /// <remarks/>
        public event ForceEntityLogoutCompletedEventHandler ForceEntityLogoutCompleted;
        
        /// <remarks/>
        public event SendMessageCompletedEventHandler SendMessageCompleted;
        
        /// <remarks/>
        public event CheckMessageCompletedEventHandler CheckMessageCompleted;
        
        /// <remarks/>
        public event AboutCompletedEventHandler AboutCompleted;
        
        /// <remarks/>
        public event GetEntityCurrencyDefCompletedEventHandler GetEntityCurrencyDefCompleted;
        
        /// <remarks/>
        public event GetCurrencyDefCompletedEventHandler GetCurrencyDefCompleted;
        
        /// <remarks/>
        public event UpdateCurrencyDefCompletedEventHandler UpdateCurrencyDefCompleted;
        
        /// <remarks/>
        public event GetExchangeRatesCompletedEventHandler GetExchangeRatesCompleted;
        
        /// <remarks/>
        public event UpdateExchangeRatesCompletedEventHandler UpdateExchangeRatesCompleted;
        
        /// <remarks/>
        public event GetDetailColumnsCompletedEventHandler GetDetailColumnsCompleted;
        
        /// <remarks/>
        public event GetColorsCompletedEventHandler GetColorsCompleted;
        
        /// <remarks/>
        public event UpdateColorsCompletedEventHandler UpdateColorsCompleted;
        
        /// <remarks/>
        public event ResetColorsCompletedEventHandler ResetColorsCompleted;
        
        /// <remarks/>
        public event SetDefaultColorsCompletedEventHandler SetDefaultColorsCompleted;
        
        /// <remarks/>
        public event GetCalendarCompletedEventHandler GetCalendarCompleted;
        
        /// <remarks/>
        public event UpdateCalendarCompletedEventHandler UpdateCalendarCompleted;
        
        /// <remarks/>
        public event UpdateDefaultPeriodCompletedEventHandler UpdateDefaultPeriodCompleted;
        
        /// <remarks/>
        public event RemoveAllCalendarItemsCompletedEventHandler RemoveAllCalendarItemsCompleted;
        
        /// <remarks/>
        public event ResetCodeCompletedEventHandler ResetCodeCompleted;
        
        /// <remarks/>
        public event GetAdminUserPanelCompletedEventHandler GetAdminUserPanelCompleted;
        
        /// <remarks/>
        public event UpdateAdminUserPanelCompletedEventHandler UpdateAdminUserPanelCompleted;
        
        /// <remarks/>
        public event AdminUserUpdateCompletedEventHandler AdminUserUpdateCompleted;
        
        /// <remarks/>
        public event GetGLLinksCompletedEventHandler GetGLLinksCompleted;
        
        /// <remarks/>
        public event GetGLIntegrationsCompletedEventHandler GetGLIntegrationsCompleted;
        
        /// <remarks/>
        public event CreateGLLinkCompletedEventHandler CreateGLLinkCompleted;
        
        /// <remarks/>
        public event UpdateGLLinkCompletedEventHandler UpdateGLLinkCompleted;
        
        /// <remarks/>
        public event RemoveGLLinkCompletedEventHandler RemoveGLLinkCompleted;
        
        /// <remarks/>
        public event GetEntitiesCompletedEventHandler GetEntitiesCompleted;
        
        /// <remarks/>
        public event GetEntityGLLinkListCompletedEventHandler GetEntityGLLinkListCompleted;
        
        /// <remarks/>
        public event GetUserEntitiesCompletedEventHandler GetUserEntitiesCompleted;
        
        /// <remarks/>
        public event GetEntityImageCompletedEventHandler GetEntityImageCompleted;
        
        /// <remarks/>
        public event UpdateEntityCompletedEventHandler UpdateEntityCompleted;
        
        /// <remarks/>
        public event GetLicenseCompletedEventHandler GetLicenseCompleted;
        
        /// <remarks/>
        public event UpdateLicenseCompletedEventHandler UpdateLicenseCompleted;
        
        /// <remarks/>
        public event CheckUserLicenseCompletedEventHandler CheckUserLicenseCompleted;
        
        /// <remarks/>
        public event SetupSessionCompletedEventHandler SetupSessionCompleted;
        
        /// <remarks/>
        public event GetUsersWithLoginCompletedEventHandler GetUsersWithLoginCompleted;
        
        /// <remarks/>
        public event GetUsersCompletedEventHandler GetUsersCompleted;
        
        /// <remarks/>
        public event AdminPasswordResetCompletedEventHandler AdminPasswordResetCompleted;
        
        /// <remarks/>
        public event UpdateUsersCompletedEventHandler UpdateUsersCompleted;
        
        /// <remarks/>
        public event GetUserMappingCompletedEventHandler GetUserMappingCompleted;
        
        /// <remarks/>
        public event UpdateUserMappingCompletedEventHandler UpdateUserMappingCompleted;
        
        /// <remarks/>
        public event GetUserAssignmentsCompletedEventHandler GetUserAssignmentsCompleted;
        
        /// <remarks/>
        public event CheckUserAssignmentsCompletedEventHandler CheckUserAssignmentsCompleted;
        
        /// <remarks/>
        public event SetUserAssignmentsCompletedEventHandler SetUserAssignmentsCompleted;
        
        /// <remarks/>
        public event FlattenAssignmentsCompletedEventHandler FlattenAssignmentsCompleted;
        
        /// <remarks/>
        public event GetRolesWithPermissionsCompletedEventHandler GetRolesWithPermissionsCompleted;
        
        /// <remarks/>
        public event UpdateRolesCompletedEventHandler UpdateRolesCompleted;
        
        /// <remarks/>
        public event UpdatePermissionsCompletedEventHandler UpdatePermissionsCompleted;
        
        /// <remarks/>
        public event GetPreferencesCompletedEventHandler GetPreferencesCompleted;
        
        /// <remarks/>
        public event StorePreferencesCompletedEventHandler StorePreferencesCompleted;
        
        /// <remarks/>
        public event GetSystemLockCompletedEventHandler GetSystemLockCompleted;
        
        /// <remarks/>
        public event GetSettingCompletedEventHandler GetSettingCompleted;
        
        /// <remarks/>
        public event GetEntitySettingCompletedEventHandler GetEntitySettingCompleted;
        
        /// <remarks/>
        public event GetSettingsCompletedEventHandler GetSettingsCompleted;
        
        /// <remarks/>
        public event StoreEntityIntSettingCompletedEventHandler StoreEntityIntSettingCompleted;
        
        /// <remarks/>
        public event StoreIntSettingCompletedEventHandler StoreIntSettingCompleted;
        
        /// <remarks/>
        public event StoreStringSettingCompletedEventHandler StoreStringSettingCompleted;
        
        /// <remarks/>
        public event StoreEntityStringSettingCompletedEventHandler StoreEntityStringSettingCompleted;
        
        /// <remarks/>
        public event DeleteSettingCompletedEventHandler DeleteSettingCompleted;
        
        /// <remarks/>
        public event GetDatabaseVersionCompletedEventHandler GetDatabaseVersionCompleted;
        
        /// <remarks/>
        public event GetAccountTypesCompletedEventHandler GetAccountTypesCompleted;
        
        /// <remarks/>
        public event GetBookCodesCompletedEventHandler GetBookCodesCompleted;
        
        /// <remarks/>
        public event UpdateBookCodesCompletedEventHandler UpdateBookCodesCompleted;
        
        /// <remarks/>
        public event FindInTreeCompletedEventHandler FindInTreeCompleted;
        
        /// <remarks/>
        public event GetSegmentsCompletedEventHandler GetSegmentsCompleted;
        
        /// <remarks/>
        public event GetPublishedReportPropertiesCompletedEventHandler GetPublishedReportPropertiesCompleted;
        
        /// <remarks/>
        public event GetPublishedSegmentIDsCompletedEventHandler GetPublishedSegmentIDsCompleted;
        
        /// <remarks/>
        public event GetSegmentIDsCompletedEventHandler GetSegmentIDsCompleted;
        
        /// <remarks/>
        public event GetSegmentIDListCompletedEventHandler GetSegmentIDListCompleted;
        
        /// <remarks/>
        public event GetEntitySegmentIDsCompletedEventHandler GetEntitySegmentIDsCompleted;
        
        /// <remarks/>
        public event GetSegmentCodesCompletedEventHandler GetSegmentCodesCompleted;
        
        /// <remarks/>
        public event GetSegmentRangeCompletedEventHandler GetSegmentRangeCompleted;
        
        /// <remarks/>
        public event CanSelectAllPromptCompletedEventHandler CanSelectAllPromptCompleted;
        
        /// <remarks/>
        public event ImportSegmentItemsCompletedEventHandler ImportSegmentItemsCompleted;
        
        /// <remarks/>
        public event UpdateSegmentsCompletedEventHandler UpdateSegmentsCompleted;
        
        /// <remarks/>
        public event GetSegmentDefinitionsCompletedEventHandler GetSegmentDefinitionsCompleted;
        
        /// <remarks/>
        public event UpdateSegmentDefinitionsCompletedEventHandler UpdateSegmentDefinitionsCompleted;
        
        /// <remarks/>
        public event RunCalculationCompletedEventHandler RunCalculationCompleted;
        
        /// <remarks/>
        public event PublishReportCompletedEventHandler PublishReportCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreWorkingLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreWorkingLines(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, int iReportID, decimal rundate) {
            // Invoke serializes this array in order against the method's parameters, using the
            // wrapped literal style named in the attribute above. The order dSession, dLines,
            // iNumSegments, iReportID, rundate must therefore match the service's signature. A
            // SOAP fault from the service is thrown here as a SoapException before any result is
            // read.
            object[] results = this.Invoke("StoreWorkingLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments,
                        iReportID,
                        rundate});
            // The first element of the reply array is the service's boxed return value, and the
            // cast unboxes it. A reply of 3 yields 3; a missing or non-int value throws instead of
            // producing a default.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreWorkingLinesAsync(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, int iReportID, decimal rundate) {
            // Passing null as userState means this call cannot later be singled out by
            // CancelAsync. The outcome also reaches StoreWorkingLinesCompleted handlers with a
            // null UserState.
            this.StoreWorkingLinesAsync(dSession, dLines, iNumSegments, iReportID, rundate, null);
        }
        
        /// <remarks/>
        public void StoreWorkingLinesAsync(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, int iReportID, decimal rundate, object userState) {
            // The callback delegate is built on first use and cached in the field. Every later
            // asynchronous call of this operation reuses that same delegate instead of allocating
            // a new one.
            if ((this.StoreWorkingLinesOperationCompleted == null)) {
                // The delegate targets OnStoreWorkingLinesOperationCompleted, which is where the
                // base class hands back the finished call.
                this.StoreWorkingLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreWorkingLinesOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. Completion is
            // posted through the synchronization context captured at this point, so in a context
            // such as a UI thread the event fires there rather than on a worker thread. A non-null
            // userState identifies the call to CancelAsync, and the base class rejects reusing one
            // that is still pending.
            this.InvokeAsync("StoreWorkingLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments,
                        iReportID,
                        rundate}, this.StoreWorkingLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the outcome as a plain object because SendOrPostCallback takes a single object
        /// argument. The base class supplies its InvokeCompletedEventArgs here.
        /// </summary>
        private void OnStoreWorkingLinesOperationCompleted(object arg) {
            // With no subscriber, the outcome is discarded without notice, including any error or
            // cancellation. A caller using the asynchronous form must attach a handler before
            // calling StoreWorkingLinesAsync.
            if ((this.StoreWorkingLinesCompleted != null)) {
                // The cast matches what InvokeAsync hands to the callback it was given: the raw
                // results array plus error, cancel flag and user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into this
                // operation's own args type, which is where subscribers read the int reply. A
                // failed call is reported through Error on the event rather than as a thrown
                // exception.
                this.StoreWorkingLinesCompleted(this, new StoreWorkingLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/Integrate", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Integrate(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet) {
            // Sends the session first and the options DataSet second. Both DataSets are written
            // into the request as XML together with their schema. The call blocks until the
            // service replies, and a fault surfaces as a thrown SoapException.
            object[] results = this.Invoke("Integrate", new object[] {
                        dSession,
                        dOptionsSet});
            // Unboxes the int the service returns. A reply of 0 comes back as 0, not as an
            // exception, so the caller decides what each value means.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void IntegrateAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet) {
            // Forwards with a null userState, so the call stays anonymous both to CancelAsync and
            // to IntegrateCompleted handlers.
            this.IntegrateAsync(dSession, dOptionsSet, null);
        }
        
        /// <remarks/>
        public void IntegrateAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, object userState) {
            // The first IntegrateAsync call through either overload creates the callback; later
            // calls reuse it from the field.
            if ((this.IntegrateOperationCompleted == null)) {
                // Binds the cached callback to OnIntegrateOperationCompleted so that finished
                // Integrate calls are routed back into this class.
                this.IntegrateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIntegrateOperationCompleted);
            }
            // Starts the request without blocking. Its outcome arrives later only through
            // OnIntegrateOperationCompleted, on the context captured at this call.
            this.InvokeAsync("Integrate", new object[] {
                        dSession,
                        dOptionsSet}, this.IntegrateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when a background Integrate call ends, whether it succeeded, raised a fault or was
        /// cancelled.
        /// </summary>
        private void OnIntegrateOperationCompleted(object arg) {
            // Raising nothing when no handler is attached means an asynchronous Integrate failure
            // goes unseen.
            if ((this.IntegrateCompleted != null)) {
                // Recovers the base class's completion data from the untyped callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Repackages the outcome as IntegrateCompletedEventArgs and raises the event with
                // this client as sender, so one handler can serve several client instances.
                this.IntegrateCompleted(this, new IntegrateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AutoIntegrate", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AutoIntegrate() {
            // The operation takes no arguments, so an empty array is sent and the request body
            // holds only the wrapper element. Unlike the other operations here, no session DataSet
            // is passed.
            object[] results = this.Invoke("AutoIntegrate", new object[0]);
            // Unboxes the single int the service replies with. As with the other int operations, a
            // non-int reply throws instead of returning a default.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AutoIntegrateAsync() {
            // Delegates to the userState overload with null, which is the only difference between
            // the two asynchronous forms.
            this.AutoIntegrateAsync(null);
        }
        
        /// <remarks/>
        public void AutoIntegrateAsync(object userState) {
            // Same lazy, cached callback pattern as the other operations, kept in a field of its
            // own so completions of different operations never share a handler.
            if ((this.AutoIntegrateOperationCompleted == null)) {
                // Points the cached callback at OnAutoIntegrateOperationCompleted.
                this.AutoIntegrateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoIntegrateOperationCompleted);
            }
            // Passes an empty argument array together with the cached callback. The int result is
            // delivered only through AutoIntegrateCompleted, never as a return value.
            this.InvokeAsync("AutoIntegrate", new object[0], this.AutoIntegrateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the base class once the background AutoIntegrate call finishes.
        /// </summary>
        private void OnAutoIntegrateOperationCompleted(object arg) {
            // Skips raising the event when nothing is subscribed, which drops both the result and
            // any error.
            if ((this.AutoIntegrateCompleted != null)) {
                // Casts the callback argument back to the base class's completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw outcome in AutoIntegrateCompletedEventArgs and raises the event to
                // the subscribers.
                this.AutoIntegrateCompleted(this, new AutoIntegrateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetIntegrationSettings", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetIntegrationSettings(System.Data.DataSet dSession, int iLink) {
            // Sends the session and the int iLink in that order. The value of iLink is passed
            // through untouched, and the service decides which settings it selects.
            object[] results = this.Invoke("GetIntegrationSettings", new object[] {
                        dSession,
                        iLink});
            // Unlike the int operations, this cast is a reference conversion. A null reply becomes
            // a null DataSet rather than an exception, so callers can receive null here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetIntegrationSettingsAsync(System.Data.DataSet dSession, int iLink) {
            // Forwards with a null userState to the full overload.
            this.GetIntegrationSettingsAsync(dSession, iLink, null);
        }
        
        /// <remarks/>
        public void GetIntegrationSettingsAsync(System.Data.DataSet dSession, int iLink, object userState) {
            // The callback field is filled only on the first asynchronous request and reused
            // afterwards.
            if ((this.GetIntegrationSettingsOperationCompleted == null)) {
                // Routes completions to OnGetIntegrationSettingsOperationCompleted.
                this.GetIntegrationSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntegrationSettingsOperationCompleted);
            }
            // Queues the request with the same argument order as the blocking form. Any DataSet
            // result is delivered through GetIntegrationSettingsCompleted.
            this.InvokeAsync("GetIntegrationSettings", new object[] {
                        dSession,
                        iLink}, this.GetIntegrationSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class after the background settings request ends, in any outcome.
        /// </summary>
        private void OnGetIntegrationSettingsOperationCompleted(object arg) {
            // No subscriber means the returned DataSet or the error is dropped.
            if ((this.GetIntegrationSettingsCompleted != null)) {
                // Extracts the base class's completion data from the untyped argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds GetIntegrationSettingsCompletedEventArgs from the raw outcome and raises
                // the event.
                this.GetIntegrationSettingsCompleted(this, new GetIntegrationSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetIntegrationMapping", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetIntegrationMapping(System.Data.DataSet dSession, int iLink) {
            // Takes the same argument shape as GetIntegrationSettings, session then iLink, and
            // also returns a DataSet. The operation name passed here is the only thing that
            // selects the mapping call rather than the settings call.
            object[] results = this.Invoke("GetIntegrationMapping", new object[] {
                        dSession,
                        iLink});
            // A null reply yields a null DataSet rather than throwing; any other non-DataSet reply
            // throws InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetIntegrationMappingAsync(System.Data.DataSet dSession, int iLink) {
            // Forwards with a null userState.
            this.GetIntegrationMappingAsync(dSession, iLink, null);
        }
        
        /// <remarks/>
        public void GetIntegrationMappingAsync(System.Data.DataSet dSession, int iLink, object userState) {
            // Lazily creates and caches the callback on first asynchronous use.
            if ((this.GetIntegrationMappingOperationCompleted == null)) {
                // Binds the callback to OnGetIntegrationMappingOperationCompleted.
                this.GetIntegrationMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntegrationMappingOperationCompleted);
            }
            // Starts the mapping request in the background. The result arrives through
            // GetIntegrationMappingCompleted on the context captured here.
            this.InvokeAsync("GetIntegrationMapping", new object[] {
                        dSession,
                        iLink}, this.GetIntegrationMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the background mapping request finishes, fails or is cancelled.
        /// </summary>
        private void OnGetIntegrationMappingOperationCompleted(object arg) {
            // Without a handler the mapping result is lost.
            if ((this.GetIntegrationMappingCompleted != null)) {
                // Retrieves the completion data passed by the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetIntegrationMappingCompleted with the results, error, cancel flag and
                // user state copied over unchanged.
                this.GetIntegrationMappingCompleted(this, new GetIntegrationMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreIntegrationMapping", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreIntegrationMapping(System.Data.DataSet dSession, System.Data.DataSet dMappingSet) {
            // Sends the session and the mapping DataSet, in that order, as XML with their schemas.
            // It blocks until the service answers with an int, and faults surface as
            // SoapException.
            object[] results = this.Invoke("StoreIntegrationMapping", new object[] {
                        dSession,
                        dMappingSet});
            // Unboxes the int reply. Its meaning is defined by the service, and the client only
            // converts the value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreIntegrationMappingAsync(System.Data.DataSet dSession, System.Data.DataSet dMappingSet) {
            // Forwards with a null userState.
            this.StoreIntegrationMappingAsync(dSession, dMappingSet, null);
        }
        
        /// <remarks/>
        public void StoreIntegrationMappingAsync(System.Data.DataSet dSession, System.Data.DataSet dMappingSet, object userState) {
            // The first asynchronous store request creates the callback; later ones reuse it.
            if ((this.StoreIntegrationMappingOperationCompleted == null)) {
                // Routes completions to OnStoreIntegrationMappingOperationCompleted.
                this.StoreIntegrationMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreIntegrationMappingOperationCompleted);
            }
            // Queues the store request with the same argument order as the blocking form, without
            // waiting for the service.
            this.InvokeAsync("StoreIntegrationMapping", new object[] {
                        dSession,
                        dMappingSet}, this.StoreIntegrationMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the base class when the background store request ends.
        /// </summary>
        private void OnStoreIntegrationMappingOperationCompleted(object arg) {
            // If nothing subscribes, the caller never learns whether the mapping was stored.
            if ((this.StoreIntegrationMappingCompleted != null)) {
                // Casts the callback argument to the base class's completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in StoreIntegrationMappingCompletedEventArgs and raises the
                // event.
                this.StoreIntegrationMappingCompleted(this, new StoreIntegrationMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ImportData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ImportData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            // Sends three DataSets in a fixed order: session, options, then the data to import.
            // All three go out in one request message, so a large dImport produces one large
            // request, and this call blocks until the service finishes.
            object[] results = this.Invoke("ImportData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport});
            // Unboxes the int the service returns after the import. A non-int reply throws here
            // rather than returning a default.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ImportDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            // Forwards with a null userState, so the import cannot be cancelled individually by
            // state.
            this.ImportDataAsync(dSession, dOptionsSet, dImport, null);
        }
        
        /// <remarks/>
        public void ImportDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, object userState) {
            // Lazily creates and caches the import callback on first asynchronous use.
            if ((this.ImportDataOperationCompleted == null)) {
                // Binds the callback to OnImportDataOperationCompleted.
                this.ImportDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportDataOperationCompleted);
            }
            // Queues the three DataSets in the same order as the blocking form. Control returns at
            // once while the service performs the import.
            this.InvokeAsync("ImportData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, this.ImportDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when the background import ends, whether it succeeded, raised a
        /// fault or was cancelled.
        /// </summary>
        private void OnImportDataOperationCompleted(object arg) {
            // With no ImportDataCompleted handler, the import result and any error are silently
            // dropped.
            if ((this.ImportDataCompleted != null)) {
                // Recovers the raw completion data from the untyped argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ImportDataCompleted with the results, error, cancel flag and user state
                // carried over unchanged from the base class.
                this.ImportDataCompleted(this, new ImportDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
