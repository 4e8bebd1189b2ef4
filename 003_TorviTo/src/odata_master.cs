/*
 * Declares, in the TorviTo namespace, one public delegate type per operation name, each fixing the
 * signature a handler must have to be attached to that operation's completion event in the
 * event-based asynchronous pattern. Each delegate takes the object raising the event and an
 * arguments object. The types hold no state and call nothing; they only constrain which methods
 * and lambdas can subscribe. All but two pair with an arguments type named after their operation,
 * while DirectPublish and FlattenAssignments use the framework's AsyncCompletedEventArgs directly.
 */
namespace TorviTo {


    /// <summary>
    /// Like every delegate here, this one is a sealed class deriving from System.MulticastDelegate.
    /// A handler is any method or lambda returning void that takes an object sender and an
    /// AboutCompletedEventArgs. The sender is whatever object the raising code passes as its first
    /// argument.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void AboutCompletedEventHandler(object sender, AboutCompletedEventArgs e);
    
    /// <summary>
    /// The global:: prefix makes System resolve from the root namespace. This way a type or
    /// namespace named System inside TorviTo, or in any enclosing scope, cannot capture these
    /// references and change which attribute or type is meant.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void AddRangeExceptionsCompletedEventHandler(object sender, AddRangeExceptionsCompletedEventArgs e);
    
    /// <summary>
    /// GeneratedCodeAttribute is metadata only and changes nothing at run time. Analyzers and tools
    /// that read it may treat the delegate as generated code and skip style or quality warnings for
    /// it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void AddReportGroupCompletedEventHandler(object sender, AddReportGroupCompletedEventArgs e);
    
    /// <summary>
    /// Each delegate is its own type, so two delegates with identical parameter lists still cannot
    /// be assigned to each other. A handler method binds to any of them through a method group
    /// conversion, but a delegate instance created for one type cannot be stored in a variable of
    /// another.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void AdminPasswordResetCompletedEventHandler(object sender, AdminPasswordResetCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void AdminUserUpdateCompletedEventHandler(object sender, AdminUserUpdateCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void AnnotateInputCompletedEventHandler(object sender, AnnotateInputCompletedEventArgs e);
    
    /// <summary>
    /// Combining handlers with += builds a new immutable delegate whose invocation list keeps
    /// subscription order. When it is invoked, the handlers run one after another on the raising
    /// thread, and an exception from one stops the later ones from running.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void AnnotateReportCompletedEventHandler(object sender, AnnotateReportCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void AutoIntegrateCompletedEventHandler(object sender, AutoIntegrateCompletedEventArgs e);
    
    /// <summary>
    /// Invoking a delegate variable that holds null throws NullReferenceException, so raising code
    /// has to test for null or call ?.Invoke. When -= removes the last handler, the result is null
    /// again, not an empty delegate.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CanSelectAllPromptCompletedEventHandler(object sender, CanSelectAllPromptCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CheckCapitalTypeUsageCompletedEventHandler(object sender, CheckCapitalTypeUsageCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CheckForceLogoutCompletedEventHandler(object sender, CheckForceLogoutCompletedEventArgs e);
    
    /// <summary>
    /// Removing a handler with -= matches on target object and method. A lambda written out again
    /// at another place is a different instance and removes nothing, so keep the delegate instance
    /// in a field when it must later be detached.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CheckMessageCompletedEventHandler(object sender, CheckMessageCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CheckPayGradeUsageCompletedEventHandler(object sender, CheckPayGradeUsageCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CheckReportGenerationCompletedEventHandler(object sender, CheckReportGenerationCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CheckUserAssignmentsCompletedEventHandler(object sender, CheckUserAssignmentsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CheckUserLicenseCompletedEventHandler(object sender, CheckUserLicenseCompletedEventArgs e);
    
    /// <summary>
    /// The pairing of this delegate's name with CleanupImportedSummaryItemsCompletedEventArgs is
    /// only a naming convention. The compiler checks parameter types, not names, so renaming either
    /// type must be carried to every declaration and handler that mentions it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CleanupImportedSummaryItemsCompletedEventHandler(object sender, CleanupImportedSummaryItemsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void ClearActivitiesCompletedEventHandler(object sender, ClearActivitiesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void ClearAuditHistoryCompletedEventHandler(object sender, ClearAuditHistoryCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void ClearEventsCompletedEventHandler(object sender, ClearEventsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void ClearSetLocksCompletedEventHandler(object sender, ClearSetLocksCompletedEventArgs e);

    /// <summary>
    /// A subscription keeps the handler's target object reachable for as long as the delegate
    /// holding it is reachable. An object that attaches one of its instance methods to a long-lived
    /// completion event therefore stays in memory until it detaches.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CopyPlanCompletedEventHandler(object sender, CopyPlanCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void CreateGLLinkCompletedEventHandler(object sender, CreateGLLinkCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteCollectionFolderCompletedEventHandler(object sender, DeleteCollectionFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteColumnsCompletedEventHandler(object sender, DeleteColumnsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteColumnsFolderCompletedEventHandler(object sender, DeleteColumnsFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteImportBatchCompletedEventHandler(object sender, DeleteImportBatchCompletedEventArgs e);
    
    /// <summary>
    /// An async lambda bound to one of these delegates becomes an async void method. The raiser
    /// regains control at the first incomplete await and never sees exceptions thrown after it;
    /// those surface on the synchronization context that was current when the handler started.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteInputCompletedEventHandler(object sender, DeleteInputCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteInputFolderCompletedEventHandler(object sender, DeleteInputFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteLinesCompletedEventHandler(object sender, DeleteLinesCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteLinesFolderCompletedEventHandler(object sender, DeleteLinesFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteReportCollectionCompletedEventHandler(object sender, DeleteReportCollectionCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteReportCompletedEventHandler(object sender, DeleteReportCompletedEventArgs e);
    
    /// <summary>
    /// Method group conversions allow parameter contravariance. A method whose second parameter is
    /// a base class of the declared arguments type can be attached, provided the arguments type is
    /// a reference type deriving from it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteReportFolderCompletedEventHandler(object sender, DeleteReportFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteReportGroupCompletedEventHandler(object sender, DeleteReportGroupCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteReportLibraryFolderCompletedEventHandler(object sender, DeleteReportLibraryFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteReportLibraryReportCompletedEventHandler(object sender, DeleteReportLibraryReportCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteSettingCompletedEventHandler(object sender, DeleteSettingCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DeleteTreeRootCompletedEventHandler(object sender, DeleteTreeRootCompletedEventArgs e);
    
    /// <summary>
    /// DirectPublishCompletedEventHandler is one of only two delegates here typed on
    /// AsyncCompletedEventArgs itself. That type exposes Error, Cancelled and UserState but no
    /// result value, so a handler learns only whether the call failed or was cancelled, plus the
    /// state object the caller supplied.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DirectPublishCompletedEventHandler(object sender, global::System.ComponentModel.AsyncCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DoImportTreeFromCatalogCompletedEventHandler(object sender, DoImportTreeFromCatalogCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DoImportTreeRangeFromCatalogCompletedEventHandler(object sender, DoImportTreeRangeFromCatalogCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DoValidateLinesCompletedEventHandler(object sender, DoValidateLinesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DuplicateColumnsCompletedEventHandler(object sender, DuplicateColumnsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DuplicateInputCompletedEventHandler(object sender, DuplicateInputCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DuplicateLinesCompletedEventHandler(object sender, DuplicateLinesCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DuplicateReportCollectionCompletedEventHandler(object sender, DuplicateReportCollectionCompletedEventArgs e);
    
    /// <summary>
    /// None of these delegates is generic or declares in or out variance. There is therefore no
    /// implicit conversion between them, or to System.EventHandler&lt;T&gt;, even where the
    /// signatures line up.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void DuplicateReportCompletedEventHandler(object sender, DuplicateReportCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void FindCollectionFolderCompletedEventHandler(object sender, FindCollectionFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void FindColumnsFolderCompletedEventHandler(object sender, FindColumnsFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void FindInTreeCompletedEventHandler(object sender, FindInTreeCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void FindLineFolderCompletedEventHandler(object sender, FindLineFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void FindReportLibraryFolderCompletedEventHandler(object sender, FindReportLibraryFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void FindReportsFolderCompletedEventHandler(object sender, FindReportsFolderCompletedEventArgs e);
    
    /// <summary>
    /// This is the second delegate typed on AsyncCompletedEventArgs, like DirectPublish. A single
    /// method taking object and AsyncCompletedEventArgs, or object and EventArgs, can be bound to
    /// both, though each event still needs an instance of its own delegate type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void FlattenAssignmentsCompletedEventHandler(object sender, global::System.ComponentModel.AsyncCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void ForceEntityLogoutCompletedEventHandler(object sender, ForceEntityLogoutCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void ForceLogoutCompletedEventHandler(object sender, ForceLogoutCompletedEventArgs e);

    /// <summary>
    /// These delegate types are public, so code in other assemblies can declare handlers against
    /// them. Changing a parameter type or removing a delegate here breaks every method and lambda
    /// bound to it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetAccountTypesCompletedEventHandler(object sender, GetAccountTypesCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetActivitiesCompletedEventHandler(object sender, GetActivitiesCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetAdminUserPanelCompletedEventHandler(object sender, GetAdminUserPanelCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetAttributeFilterLookupCompletedEventHandler(object sender, GetAttributeFilterLookupCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetAuditHistoryCompletedEventHandler(object sender, GetAuditHistoryCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetBasicInputDefinitionCompletedEventHandler(object sender, GetBasicInputDefinitionCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetBookCodesCompletedEventHandler(object sender, GetBookCodesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCalendarCompletedEventHandler(object sender, GetCalendarCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCapitalDataCompletedEventHandler(object sender, GetCapitalDataCompletedEventArgs e);
    
    /// <summary>
    /// The delegates appear in ordinal alphabetical order of their full names, for example
    /// GetCollectionsList before GetCollectionsTree. The order has no effect on behaviour; keeping
    /// it only helps locate a delegate among the rest.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCatalogViewCompletedEventHandler(object sender, GetCatalogViewCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCatlogExportDataCompletedEventHandler(object sender, GetCatlogExportDataCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCollectionsListCompletedEventHandler(object sender, GetCollectionsListCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCollectionsTreeCompletedEventHandler(object sender, GetCollectionsTreeCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetColorsCompletedEventHandler(object sender, GetColorsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetColumnHeaderCompletedEventHandler(object sender, GetColumnHeaderCompletedEventArgs e);
    
    /// <summary>
    /// GetColumnHeaderCompletedEventHandler and GetColumnHeadersCompletedEventHandler differ by one
    /// letter and take different argument types. Binding a handler written for one to the other
    /// fails to compile, unless the handler's second parameter is a type both arguments types
    /// derive from.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetColumnHeadersCompletedEventHandler(object sender, GetColumnHeadersCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetColumnsCompletedEventHandler(object sender, GetColumnsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetColumnsTreeCompletedEventHandler(object sender, GetColumnsTreeCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetColumnsWhereUsedCompletedEventHandler(object sender, GetColumnsWhereUsedCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCurrencyDefCompletedEventHandler(object sender, GetCurrencyDefCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCurrentUsersCompletedEventHandler(object sender, GetCurrentUsersCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCustomEntryDataCompletedEventHandler(object sender, GetCustomEntryDataCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetCustomManagementLockCompletedEventHandler(object sender, GetCustomManagementLockCompletedEventArgs e);
    
    /// <summary>
    /// Invoking a multicast delegate returns after the last handler finishes. Because every
    /// delegate here returns void, nothing flows back from the handlers to the raiser except
    /// exceptions.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetDashboardCompletedEventHandler(object sender, GetDashboardCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetDatabaseVersionCompletedEventHandler(object sender, GetDatabaseVersionCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetDetailColumnsCompletedEventHandler(object sender, GetDetailColumnsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetDetailDrillDownDataCompletedEventHandler(object sender, GetDetailDrillDownDataCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetDrillDownDataCompletedEventHandler(object sender, GetDrillDownDataCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetDrillDownLookAheadCompletedEventHandler(object sender, GetDrillDownLookAheadCompletedEventArgs e);
    
    /// <summary>
    /// Delegate.Target holds the instance for a handler bound to an instance method and is null for
    /// a static method. This, together with Method, identifies each subscriber when a handler list
    /// is inspected.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetEmployeeListCompletedEventHandler(object sender, GetEmployeeListCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetEntitiesCompletedEventHandler(object sender, GetEntitiesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetEntityCurrencyDefCompletedEventHandler(object sender, GetEntityCurrencyDefCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetEntityGLLinkListCompletedEventHandler(object sender, GetEntityGLLinkListCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetEntityImageCompletedEventHandler(object sender, GetEntityImageCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetEntitySegmentIDsCompletedEventHandler(object sender, GetEntitySegmentIDsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetEntitySettingCompletedEventHandler(object sender, GetEntitySettingCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetEventsCompletedEventHandler(object sender, GetEventsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetExchangeRatesCompletedEventHandler(object sender, GetExchangeRatesCompletedEventArgs e);
    
    /// <summary>
    /// GetInvocationList returns the attached handlers as separate delegates, in invocation order.
    /// Looping over it lets raising code call each handler inside its own try block, so one failing
    /// handler does not keep the others from running.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetExpandedLinesCompletedEventHandler(object sender, GetExpandedLinesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetFormulaDrillDownDataCompletedEventHandler(object sender, GetFormulaDrillDownDataCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetFullAccountDetailCompletedEventHandler(object sender, GetFullAccountDetailCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetGLIntegrationsCompletedEventHandler(object sender, GetGLIntegrationsCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetGLItemsCompletedEventHandler(object sender, GetGLItemsCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetGLLinksCompletedEventHandler(object sender, GetGLLinksCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetHRDataCompletedEventHandler(object sender, GetHRDataCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetHRDetailDataCompletedEventHandler(object sender, GetHRDetailDataCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetHRManagementLockCompletedEventHandler(object sender, GetHRManagementLockCompletedEventArgs e);
    
    /// <summary>
    /// Two delegates of the same type are equal when their invocation lists hold the same targets
    /// and methods in the same order. Because -= removes the last matching occurrence, a handler
    /// attached twice needs two removals.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetHRMasterDataCompletedEventHandler(object sender, GetHRMasterDataCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetImportBatchCompletedEventHandler(object sender, GetImportBatchCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetImportBatchNamesCompletedEventHandler(object sender, GetImportBatchNamesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetImportSpecificationCompletedEventHandler(object sender, GetImportSpecificationCompletedEventArgs e);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetImportSpecificationListCompletedEventHandler(object sender, GetImportSpecificationListCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetInputDataCompletedEventHandler(object sender, GetInputDataCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetInputDefinitionsCompletedEventHandler(object sender, GetInputDefinitionsCompletedEventArgs e);
    
    /// <summary>
    /// Like the rest, GetInputDetailPeriodCountCompletedEventHandler lives in TorviTo. Moving a
    /// delegate to another namespace changes its full name and breaks any reference or reflection
    /// lookup that uses the qualified name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetInputDetailPeriodCountCompletedEventHandler(object sender, GetInputDetailPeriodCountCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetInputListCompletedEventHandler(object sender, GetInputListCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetInputLockCompletedEventHandler(object sender, GetInputLockCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetInputLocksCompletedEventHandler(object sender, GetInputLocksCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetInputTreeCompletedEventHandler(object sender, GetInputTreeCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetIntegrationMappingCompletedEventHandler(object sender, GetIntegrationMappingCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetIntegrationSettingsCompletedEventHandler(object sender, GetIntegrationSettingsCompletedEventArgs e);
    
    /// <summary>
    /// Each handler receives the sender only as object. A method attached to completion events from
    /// several raisers must therefore cast or compare sender to tell which one called it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void GetItemCountCompletedEventHandler(object sender, GetItemCountCompletedEventArgs e);
}
