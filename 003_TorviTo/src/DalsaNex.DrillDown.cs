/*
 * Client-side calls to a SOAP web service that publishes report output and fetches drill-down data
 * sets, each offered as a blocking call, a Begin/End pair and an event-based Async variant. The
 * blocking and Begin forms hand the operation name and a positional argument array to the base
 * protocol class, which turns them into one wrapped literal SOAP request. The Async forms create a
 * completion delegate once, store it in a field on this proxy, and reuse it. When the request
 * finishes, that delegate receives an InvokeCompletedEventArgs, wraps its results in
 * operation-specific event args and passes them to a raise_ method. Every variant of one operation
 * must send its arguments in the same order as the blocking method's parameters.
 */
namespace TorviTo {
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Convenience overload for callers that do not need to tell overlapping report requests
        /// apart: it supplies no user state.
        /// </summary>
        public void GetReportDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, int iAllowBudDetails) {
            // A null user state comes back as UserState on the completion arguments, so handlers
            // cannot use it to match this call to its result.
            this.GetReportDataAsync(dSession, iReportID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressColumns, iSuppressLines, runDate, bPublished, iIncludeTrans, iDrillType, iLabel, iAllowExpand, bNew, bDrillToDetail, bUseFullAccountLabel, genDate, bShowCodeOnDrilldown, bShowCodeOnFullAccountView, iSwitchToFull, iAllowBudDetails, null);
        }
        
        /// <summary>
        /// Completion callback for GetReportData, run through the SendOrPostCallback that the Async
        /// form registered, so it runs on the synchronization context captured when the call began.
        /// </summary>
        private void OnGetReportDataOperationCompleted(object arg) {
            // The base class always posts an InvokeCompletedEventArgs here, so this cast does not
            // fail for callbacks that came from InvokeAsync.
            System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results, the error, the cancel flag and the caller's user state are copied into the
            // typed arguments, so a handler can read the returned data through them.
            this.raise_GetReportDataCompleted(this, new GetReportDataCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            // Keeps the proxy reachable until the handler has run, so it cannot be collected while
            // its own completion is still being delivered.
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// The attribute fixes the SOAP action header and the request and response namespaces.
        /// Wrapped style puts all parameters as child elements of a single element named after the
        /// operation, and Literal use serializes them by schema rather than SOAP encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DirectPublish", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DirectPublish(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, int iPublishFolder, bool bViewChart, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, int iAllowBudDetails) {
            // Invoke sends the request and blocks until the reply arrives. Array slots are matched
            // to this method's parameters by position, so inserting or reordering a parameter
            // without changing the array in the same way mismatches every later value. For
            // example, iPublishFolder must stay at index 32, right after bUseFullAccountLabel and
            // before bViewChart. The operation returns nothing, so the result array is ignored.
            // Faults from the service surface here as exceptions.
            this.Invoke("DirectPublish", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iRounding,
                        iSuppressColumns,
                        iSuppressLines,
                        runDate,
                        bPublished,
                        iIncludeTrans,
                        iDrillType,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bDrillToDetail,
                        bUseFullAccountLabel,
                        iPublishFolder,
                        bViewChart,
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull,
                        iAllowBudDetails});
        }
        
        /// <summary>
        /// Starts DirectPublish without blocking. The callback fires on a pool thread when the
        /// reply is in, and asyncState is handed back on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginDirectPublish(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, int iPublishFolder, bool bViewChart, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, int iAllowBudDetails, System.AsyncCallback callback, object asyncState) {
            // The operation name selects the DirectPublish metadata, so this array must follow
            // DirectPublish's parameter order, 39 values from dSession to iAllowBudDetails, even
            // though this method adds callback and asyncState after them.
            return this.BeginInvoke("DirectPublish", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iRounding,
                        iSuppressColumns,
                        iSuppressLines,
                        runDate,
                        bPublished,
                        iIncludeTrans,
                        iDrillType,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bDrillToDetail,
                        bUseFullAccountLabel,
                        iPublishFolder,
                        bViewChart,
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull,
                        iAllowBudDetails}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a call started by BeginDirectPublish and must receive the IAsyncResult that
        /// BeginDirectPublish returned. It blocks if the reply has not arrived yet.
        /// </summary>
        public void EndDirectPublish(System.IAsyncResult asyncResult) {
            // Any error from the request is rethrown here. The empty result array is discarded
            // because the operation returns nothing.
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Event-based form: returns at once, and the outcome is reported later through
        /// OnDirectPublishOperationCompleted. The userState is returned on the completion arguments
        /// so callers with several publishes in flight can match each result to its request.
        /// </summary>
        public void DirectPublishAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, int iPublishFolder, bool bViewChart, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, int iAllowBudDetails, object userState) {
            // The delegate is created only on the first Async call and stored on the proxy, so
            // later calls reuse the same instance instead of allocating a new one each time.
            if ((this.DirectPublishOperationCompleted == null)) {
                // Binding to the private handler makes every DirectPublish completion, whatever
                // its user state, go through the same path.
                this.DirectPublishOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDirectPublishOperationCompleted);
            }
            // InvokeAsync captures the current synchronization context and later posts the
            // completion delegate to it, so handlers on a UI thread can touch controls. The
            // argument order must match the blocking DirectPublish method.
            this.InvokeAsync("DirectPublish", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iRounding,
                        iSuppressColumns,
                        iSuppressLines,
                        runDate,
                        bPublished,
                        iIncludeTrans,
                        iDrillType,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bDrillToDetail,
                        bUseFullAccountLabel,
                        iPublishFolder,
                        bViewChart,
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull,
                        iAllowBudDetails}, this.DirectPublishOperationCompleted, userState);
        }

        /// <summary>
        /// Overload without a user state that forwards every report argument unchanged.
        /// </summary>
        public void DirectPublishAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, int iPublishFolder, bool bViewChart, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, int iAllowBudDetails) {
            // Passing null means completions from overlapping publishes cannot be told apart by
            // UserState.
            this.DirectPublishAsync(dSession, iReportID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressColumns, iSuppressLines, runDate, bPublished, iIncludeTrans, iDrillType, iLabel, iAllowExpand, bNew, bDrillToDetail, bUseFullAccountLabel, iPublishFolder, bViewChart, genDate, bShowCodeOnDrilldown, bShowCodeOnFullAccountView, iSwitchToFull, iAllowBudDetails, null);
        }
        
        /// <summary>
        /// Receives the DirectPublish completion on the captured context.
        /// </summary>
        private void OnDirectPublishOperationCompleted(object arg) {
            // The posted object is the base class's InvokeCompletedEventArgs, carrying the error,
            // the cancel flag and the user state.
            System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // DirectPublish has no return value, so plain AsyncCompletedEventArgs are enough and
            // Results is not passed on. Handlers learn of failure only through Error.
            this.raise_DirectPublishCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(args.Error, args.Cancelled, args.UserState));
            // Holds the proxy alive until the completion has been raised.
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same binding as the other operations, but this one returns a DataSet. The DPR block at
        /// the end of the list is sent with the prompts and the line Guid in a single request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDrillDownData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDrillDownData(System.Data.DataSet dSession, int iReportID, int iDrillSegment, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iUseBeginningBalance, int iRounding, int iDrillOption, int iUseAltLabel, decimal runDate, int iSwitchToFull, bool bLookup, System.Guid theLineGuid, bool bDoDPR, int iDPR0, int iDPR1, int iDPR2, int iDPR3, int iDPR4, int iDPR5, int iDPR6, int iDPR7, int iDPR8, int iDPR9, int iDPR10, int iDPRReverse) {
            // The array must follow this method's 43 parameters in order. strDrillOrder sits at
            // index 3 between iDrillSegment and iColumns, and theLineGuid at index 29 after
            // bLookup. A slip shifts every later value into the wrong element.
            object[] results = this.Invoke("GetDrillDownData", new object[] {
                        dSession,
                        iReportID,
                        iDrillSegment,
                        strDrillOrder,
                        iColumns,
                        iLines,
                        iTree,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iUseBeginningBalance,
                        iRounding,
                        iDrillOption,
                        iUseAltLabel,
                        runDate,
                        iSwitchToFull,
                        bLookup,
                        theLineGuid,
                        bDoDPR,
                        iDPR0,
                        iDPR1,
                        iDPR2,
                        iDPR3,
                        iDPR4,
                        iDPR5,
                        iDPR6,
                        iDPR7,
                        iDPR8,
                        iDPR9,
                        iDPR10,
                        iDPRReverse});
            // For a wrapped response the return value is the first entry of the result array. The
            // cast yields null if the service returned no data set, and fails if it returned some
            // other type.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start for GetDrillDownData. Pair it with EndGetDrillDownData to read the
        /// DataSet.
        /// </summary>
        public System.IAsyncResult BeginGetDrillDownData(System.Data.DataSet dSession, int iReportID, int iDrillSegment, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iUseBeginningBalance, int iRounding, int iDrillOption, int iUseAltLabel, decimal runDate, int iSwitchToFull, bool bLookup, System.Guid theLineGuid, bool bDoDPR, int iDPR0, int iDPR1, int iDPR2, int iDPR3, int iDPR4, int iDPR5, int iDPR6, int iDPR7, int iDPR8, int iDPR9, int iDPR10, int iDPRReverse, System.AsyncCallback callback, object asyncState) {
            // Uses the GetDrillDownData metadata, so the values must be in the blocking method's
            // order. callback and asyncState are not part of the request.
            return this.BeginInvoke("GetDrillDownData", new object[] {
                        dSession,
                        iReportID,
                        iDrillSegment,
                        strDrillOrder,
                        iColumns,
                        iLines,
                        iTree,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iUseBeginningBalance,
                        iRounding,
                        iDrillOption,
                        iUseAltLabel,
                        runDate,
                        iSwitchToFull,
                        bLookup,
                        theLineGuid,
                        bDoDPR,
                        iDPR0,
                        iDPR1,
                        iDPR2,
                        iDPR3,
                        iDPR4,
                        iDPR5,
                        iDPR6,
                        iDPR7,
                        iDPR8,
                        iDPR9,
                        iDPR10,
                        iDPRReverse}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the drill-down reply is in, then returns it. A failed request throws here
        /// instead of returning.
        /// </summary>
        public System.Data.DataSet EndGetDrillDownData(System.IAsyncResult asyncResult) {
            // EndInvoke returns the same result layout as Invoke, with the return value first.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 is the DataSet the service returned.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based drill-down request. The DataSet reaches the handler through
        /// GetDrillDownDataCompletedEventArgs, and userState identifies which request produced it.
        /// </summary>
        public void GetDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iDrillSegment, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iUseBeginningBalance, int iRounding, int iDrillOption, int iUseAltLabel, decimal runDate, int iSwitchToFull, bool bLookup, System.Guid theLineGuid, bool bDoDPR, int iDPR0, int iDPR1, int iDPR2, int iDPR3, int iDPR4, int iDPR5, int iDPR6, int iDPR7, int iDPR8, int iDPR9, int iDPR10, int iDPRReverse, object userState) {
            // Lazy, one-time creation of the completion delegate, shared by every later
            // GetDrillDownDataAsync call on this proxy.
            if ((this.GetDrillDownDataOperationCompleted == null)) {
                this.GetDrillDownDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrillDownDataOperationCompleted);
            }
            // Sends the same 43 values in the same order as the blocking GetDrillDownData,
            // followed by the shared completion delegate and the caller's state.
            this.InvokeAsync("GetDrillDownData", new object[] {
                        dSession,
                        iReportID,
                        iDrillSegment,
                        strDrillOrder,
                        iColumns,
                        iLines,
                        iTree,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iUseBeginningBalance,
                        iRounding,
                        iDrillOption,
                        iUseAltLabel,
                        runDate,
                        iSwitchToFull,
                        bLookup,
                        theLineGuid,
                        bDoDPR,
                        iDPR0,
                        iDPR1,
                        iDPR2,
                        iDPR3,
                        iDPR4,
                        iDPR5,
                        iDPR6,
                        iDPR7,
                        iDPR8,
                        iDPR9,
                        iDPR10,
                        iDPRReverse}, this.GetDrillDownDataOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards all drill-down arguments to the user-state overload.
        /// </summary>
        public void GetDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iDrillSegment, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iUseBeginningBalance, int iRounding, int iDrillOption, int iUseAltLabel, decimal runDate, int iSwitchToFull, bool bLookup, System.Guid theLineGuid, bool bDoDPR, int iDPR0, int iDPR1, int iDPR2, int iDPR3, int iDPR4, int iDPR5, int iDPR6, int iDPR7, int iDPR8, int iDPR9, int iDPR10, int iDPRReverse) {
            // The trailing null is the user state, so results from overlapping drill-downs started
            // this way cannot be matched by UserState.
            this.GetDrillDownDataAsync(dSession, iReportID, iDrillSegment, strDrillOrder, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iUseBeginningBalance, iRounding, iDrillOption, iUseAltLabel, runDate, iSwitchToFull, bLookup, theLineGuid, bDoDPR, iDPR0, iDPR1, iDPR2, iDPR3, iDPR4, iDPR5, iDPR6, iDPR7, iDPR8, iDPR9, iDPR10, iDPRReverse, null);
        }
        
        /// <summary>
        /// Completion handler for GetDrillDownData, posted to the context captured when the request
        /// started.
        /// </summary>
        private void OnGetDrillDownDataOperationCompleted(object arg) {
            // Unpacks the base class's completion arguments.
            System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // args.Results is passed on so the typed arguments can expose the returned DataSet,
            // together with any error and the cancel flag.
            this.raise_GetDrillDownDataCompleted(this, new GetDrillDownDataCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            // Prevents collection of the proxy before the handler has run.
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Formula drill-down takes a shorter list than GetDrillDownData: no drill segment, drill
        /// order, line Guid or DPR values, ending with runDate.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetFormulaDrillDownData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFormulaDrillDownData(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate) {
            // The 22 values follow the method's parameters exactly. runDate is last at index 21,
            // and iRounding comes right before it.
            object[] results = this.Invoke("GetFormulaDrillDownData", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iRounding,
                        runDate});
            // The first result entry is the DataSet. It is null when the service sent no data.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the formula drill-down without blocking. The result is read with
        /// EndGetFormulaDrillDownData.
        /// </summary>
        public System.IAsyncResult BeginGetFormulaDrillDownData(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, System.AsyncCallback callback, object asyncState) {
            // Ordered to match the blocking GetFormulaDrillDownData, because the operation name
            // picks that method's metadata.
            return this.BeginInvoke("GetFormulaDrillDownData", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iRounding,
                        runDate}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetFormulaDrillDownData call and blocks until the reply arrives. Errors
        /// from the request are thrown here.
        /// </summary>
        public System.Data.DataSet EndGetFormulaDrillDownData(System.IAsyncResult asyncResult) {
            // Same result layout as the blocking call.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the service's DataSet from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based formula drill-down. The outcome is posted later to
        /// OnGetFormulaDrillDownDataOperationCompleted with userState attached.
        /// </summary>
        public void GetFormulaDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, object userState) {
            // The delegate is built once and cached in the field, so every formula drill-down
            // started this way completes through the same handler.
            if ((this.GetFormulaDrillDownDataOperationCompleted == null)) {
                this.GetFormulaDrillDownDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormulaDrillDownDataOperationCompleted);
            }
            // Values go in the same order as the blocking method. InvokeAsync returns before the
            // reply arrives and posts the completion to the captured synchronization context.
            this.InvokeAsync("GetFormulaDrillDownData", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iRounding,
                        runDate}, this.GetFormulaDrillDownDataOperationCompleted, userState);
        }
    }
}
