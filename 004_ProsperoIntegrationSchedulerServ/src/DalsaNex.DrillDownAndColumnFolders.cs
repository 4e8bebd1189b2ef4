/*
 * Calls remote SOAP operations for report drill-down data, report and input references, and column
 * folders, each through one blocking method and a pair of event-based asynchronous methods.
 * Blocking calls pass the method name and an ordered argument array to Invoke, which serializes
 * them under the attribute's namespace, waits for the reply and returns an object array whose
 * first element is cast to the return type. Asynchronous calls create one SendOrPostCallback per
 * operation on first use and pass it, with the caller's userState, to InvokeAsync. That callback
 * relays the finished call's results, error, cancellation flag and userState to the operation's
 * Completed event. Every operation sends the session DataSet as its first argument.
 */
namespace ProsperoIntegrationSchedulerService.TorviTo {
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Wrapped literal document style writes each argument as a child element of a wrapper
        /// element named after the operation. Array index is matched to signature position, so the
        /// array below must list the parameters in signature order. The string given to Invoke must
        /// also be this method's name, because the base class uses it to find the method's SOAP
        /// metadata.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDrillDownData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDrillDownData(System.Data.DataSet dSession, int iReportID, int iDrillSegment, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iUseBeginningBalance, int iRounding, int iDrillOption, int iUseAltLabel, decimal runDate, int iSwitchToFull) {
            // Invoke blocks until the reply arrives and returns an object array with the return
            // value at index 0, ahead of any out values. All 28 arguments go out in one request,
            // and the DataSet is read back from index 0. A SOAP fault surfaces as an exception
            // from Invoke, not as a null result.
            return ((System.Data.DataSet)(this.Invoke("GetDrillDownData", new object[] {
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
                        iSwitchToFull}))[0]);
        }
        
        /// <summary>
        /// Convenience overload that starts the same call with a null userState, so completion
        /// handlers receive null as UserState.
        /// </summary>
        public void GetDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iDrillSegment, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iUseBeginningBalance, int iRounding, int iDrillOption, int iUseAltLabel, decimal runDate, int iSwitchToFull) {
            this.GetDrillDownDataAsync(dSession, iReportID, iDrillSegment, strDrillOrder, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iUseBeginningBalance, iRounding, iDrillOption, iUseAltLabel, runDate, iSwitchToFull, null);
        }

        /// <summary>
        /// Returns at once while the request runs in the background. The DataSet reaches the caller
        /// only through GetDrillDownDataCompleted, raised on the synchronization context that was
        /// current when this method was called.
        /// </summary>
        public void GetDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iDrillSegment, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iUseBeginningBalance, int iRounding, int iDrillOption, int iUseAltLabel, decimal runDate, int iSwitchToFull, object userState) {
            // The callback delegate is built on first use and kept in a field, so later calls
            // reuse the same instance instead of allocating a new one each time.
            if ((this.GetDrillDownDataOperationCompleted == null)) {
                this.GetDrillDownDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrillDownDataOperationCompleted);
            }
            // Same 28 values in the same order as the blocking call; the stored callback and
            // userState go along so the completion is routed back to this caller.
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
                        iSwitchToFull}, this.GetDrillDownDataOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when the background call finishes. With no subscriber to GetDrillDownDataCompleted,
        /// the result and any error are dropped without notice.
        /// </summary>
        private void OnGetDrillDownDataOperationCompleted(object arg) {
            if ((this.GetDrillDownDataCompleted != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs, which is what makes
                // this cast hold; its Results array carries the DataSet at index 0 when the call
                // succeeded.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed to the typed event args together with Error,
                // Cancelled and UserState, so handlers see failure and cancellation next to the
                // result.
                this.GetDrillDownDataCompleted(this, new GetDrillDownDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends 22 arguments. Compared with GetDrillDownData it drops the drill segment, the drill
        /// order and the label, drill-option and beginning-balance flags, and it keeps iReverse
        /// before iRounding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetFormulaDrillDownData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFormulaDrillDownData(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate) {
            // Element 0 of the reply is cast to DataSet; a nil element comes back as null, because
            // a reference cast passes null through instead of throwing.
            return ((System.Data.DataSet)(this.Invoke("GetFormulaDrillDownData", new object[] {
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
                        runDate}))[0]);
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload that does the work.
        /// </summary>
        public void GetFormulaDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate) {
            this.GetFormulaDrillDownDataAsync(dSession, iReportID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetFormulaDrillDownData; the DataSet reaches the caller only
        /// through GetFormulaDrillDownDataCompleted.
        /// </summary>
        public void GetFormulaDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, object userState) {
            // Creates the per-operation callback on first use. It points at
            // OnGetFormulaDrillDownDataOperationCompleted, which turns the library's generic
            // completion into the typed event.
            if ((this.GetFormulaDrillDownDataOperationCompleted == null)) {
                this.GetFormulaDrillDownDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormulaDrillDownDataOperationCompleted);
            }
            // The array must stay identical in content and order to the blocking call, because
            // both are serialized against the same method metadata.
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
        
        /// <summary>
        /// Relays the completion only when a handler is attached, and relies on InvokeAsync
        /// delivering InvokeCompletedEventArgs for the cast.
        /// </summary>
        private void OnGetFormulaDrillDownDataOperationCompleted(object arg) {
            if ((this.GetFormulaDrillDownDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormulaDrillDownDataCompleted(this, new GetFormulaDrillDownDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns no value, so only the call's effect on the service and any fault matter to the
        /// caller. The DataTable is written as XML and needs a TableName, or serialization fails
        /// before the request is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PrepareFormulaDrillDown", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PrepareFormulaDrillDown(System.Data.DataSet dSession, System.Data.DataTable dFormulaTable) {
            // The object array Invoke returns is discarded; success is shown only by the absence
            // of an exception.
            this.Invoke("PrepareFormulaDrillDown", new object[] {
                        dSession,
                        dFormulaTable});
        }
        
        /// <summary>
        /// Forwards with a null userState, so handlers receive null as UserState.
        /// </summary>
        public void PrepareFormulaDrillDownAsync(System.Data.DataSet dSession, System.Data.DataTable dFormulaTable) {
            this.PrepareFormulaDrillDownAsync(dSession, dFormulaTable, null);
        }
        
        /// <summary>
        /// Starts the call without waiting; the outcome, which carries no result value, arrives
        /// through PrepareFormulaDrillDownCompleted.
        /// </summary>
        public void PrepareFormulaDrillDownAsync(System.Data.DataSet dSession, System.Data.DataTable dFormulaTable, object userState) {
            if ((this.PrepareFormulaDrillDownOperationCompleted == null)) {
                this.PrepareFormulaDrillDownOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareFormulaDrillDownOperationCompleted);
            }
            // Sends the session and the formula table in the same two-element order as the
            // blocking call.
            this.InvokeAsync("PrepareFormulaDrillDown", new object[] {
                        dSession,
                        dFormulaTable}, this.PrepareFormulaDrillDownOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised when the call ends. If no handler is attached nothing is reported, not even an
        /// error.
        /// </summary>
        private void OnPrepareFormulaDrillDownOperationCompleted(object arg) {
            if ((this.PrepareFormulaDrillDownCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no return value there are no Results to pass on, so the plain
                // AsyncCompletedEventArgs carrying only Error, Cancelled and UserState is used
                // instead of a typed args class.
                this.PrepareFormulaDrillDownCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns an int, and its argument order differs from GetDrillDownData. Here iDrillSegment
        /// is second and iNumSegs third, the report id iReport sits after iPeriod, and there is no
        /// book, reverse or rounding value. Reordering the array to look like a neighbouring method
        /// would pair values with the wrong parameter names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDrillDownLookAhead", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDrillDownLookAhead(System.Data.DataSet dSession, int iDrillSegment, int iNumSegs, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReport, decimal runDate, int iSwitchToFull) {
            // Element 0 is unboxed to int, so it must hold a boxed int exactly; any other boxed
            // type there throws InvalidCastException at this cast.
            return ((int)(this.Invoke("GetDrillDownLookAhead", new object[] {
                        dSession,
                        iDrillSegment,
                        iNumSegs,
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
                        iReport,
                        runDate,
                        iSwitchToFull})[0]));
        }
        
        /// <summary>
        /// Forwards all 23 arguments with a null userState.
        /// </summary>
        public void GetDrillDownLookAheadAsync(System.Data.DataSet dSession, int iDrillSegment, int iNumSegs, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReport, decimal runDate, int iSwitchToFull) {
            this.GetDrillDownLookAheadAsync(dSession, iDrillSegment, iNumSegs, strDrillOrder, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iReport, runDate, iSwitchToFull, null);
        }
        
        /// <summary>
        /// Begins the look-ahead call without blocking; the int result is delivered through
        /// GetDrillDownLookAheadCompleted.
        /// </summary>
        public void GetDrillDownLookAheadAsync(System.Data.DataSet dSession, int iDrillSegment, int iNumSegs, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReport, decimal runDate, int iSwitchToFull, object userState) {
            if ((this.GetDrillDownLookAheadOperationCompleted == null)) {
                this.GetDrillDownLookAheadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrillDownLookAheadOperationCompleted);
            }
            // Same 23 arguments in the same order as the blocking form: session, segment, count,
            // order, then columns, lines, tree, the eleven prompts, year, period, report, runDate
            // and the switch flag.
            this.InvokeAsync("GetDrillDownLookAhead", new object[] {
                        dSession,
                        iDrillSegment,
                        iNumSegs,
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
                        iReport,
                        runDate,
                        iSwitchToFull}, this.GetDrillDownLookAheadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished call's Results, with the int at index 0, into the typed args for
        /// GetDrillDownLookAheadCompleted; skipped when no handler is attached.
        /// </summary>
        private void OnGetDrillDownLookAheadOperationCompleted(object arg) {
            if ((this.GetDrillDownLookAheadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDrillDownLookAheadCompleted(this, new GetDrillDownLookAheadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The widest request here, with 33 arguments mixing int, bool and two decimals: runDate
        /// sits mid-list and genDate is last. Because the argument array is object[], swapping an
        /// int and a bool still compiles and fails only at run time, when serialization casts each
        /// entry to its parameter type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetFullAccountDetail", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFullAccountDetail(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate) {
            // Blocks the calling thread for the whole request, until the service answers or the
            // Timeout inherited from the base class runs out; only element 0 of the reply is read.
            return ((System.Data.DataSet)(this.Invoke("GetFullAccountDetail", new object[] {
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
                        genDate}))[0]);
        }
        
        /// <summary>
        /// Forwards all 33 arguments unchanged with a null userState.
        /// </summary>
        public void GetFullAccountDetailAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate) {
            this.GetFullAccountDetailAsync(dSession, iReportID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressColumns, iSuppressLines, runDate, bPublished, iIncludeTrans, iDrillType, iLabel, iAllowExpand, bNew, bDrillToDetail, bUseFullAccountLabel, genDate, null);
        }
        
        /// <summary>
        /// Starts GetFullAccountDetail without waiting; the DataSet comes back through
        /// GetFullAccountDetailCompleted, on the context captured at this call.
        /// </summary>
        public void GetFullAccountDetailAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, object userState) {
            if ((this.GetFullAccountDetailOperationCompleted == null)) {
                this.GetFullAccountDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFullAccountDetailOperationCompleted);
            }
            // Mirrors the blocking call element for element. A new parameter must go in at the
            // same position in both signatures, both arrays and the forwarding overload.
            this.InvokeAsync("GetFullAccountDetail", new object[] {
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
                        genDate}, this.GetFullAccountDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing when GetFullAccountDetailCompleted has no handler; otherwise it passes
        /// Results, Error, Cancelled and UserState to the typed args.
        /// </summary>
        private void OnGetFullAccountDetailOperationCompleted(object arg) {
            if ((this.GetFullAccountDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFullAccountDetailCompleted(this, new GetFullAccountDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends the session, a report id and runDate, and returns the int the service replies
        /// with; this client reads no meaning into that number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveReportReference", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveReportReference(System.Data.DataSet dSession, int iReport, decimal runDate) {
            // Unboxes element 0 of the reply to int.
            return ((int)(this.Invoke("RemoveReportReference", new object[] {
                        dSession,
                        iReport,
                        runDate})[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RemoveReportReferenceAsync(System.Data.DataSet dSession, int iReport, decimal runDate) {
            this.RemoveReportReferenceAsync(dSession, iReport, runDate, null);
        }
        
        /// <summary>
        /// Begins RemoveReportReference in the background; the int result is delivered through
        /// RemoveReportReferenceCompleted.
        /// </summary>
        public void RemoveReportReferenceAsync(System.Data.DataSet dSession, int iReport, decimal runDate, object userState) {
            if ((this.RemoveReportReferenceOperationCompleted == null)) {
                this.RemoveReportReferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveReportReferenceOperationCompleted);
            }
            this.InvokeAsync("RemoveReportReference", new object[] {
                        dSession,
                        iReport,
                        runDate}, this.RemoveReportReferenceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RemoveReportReferenceCompleted only when a handler is attached, wrapping the
        /// library's completion data in the typed args.
        /// </summary>
        private void OnRemoveReportReferenceOperationCompleted(object arg) {
            if ((this.RemoveReportReferenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveReportReferenceCompleted(this, new RemoveReportReferenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same shape as RemoveReportReference but takes an input id instead of a report id. The
        /// three values go out in the order session, iInput, runDate.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveInputReference", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveInputReference(System.Data.DataSet dSession, int iInput, decimal runDate) {
            // The return value always comes first in Invoke's array, so index 0 is read and
            // unboxed to int.
            return ((int)(this.Invoke("RemoveInputReference", new object[] {
                        dSession,
                        iInput,
                        runDate})[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RemoveInputReferenceAsync(System.Data.DataSet dSession, int iInput, decimal runDate) {
            this.RemoveInputReferenceAsync(dSession, iInput, runDate, null);
        }
        
        /// <summary>
        /// Non-blocking form; the int result arrives through RemoveInputReferenceCompleted, and the
        /// callback field is filled on first use.
        /// </summary>
        public void RemoveInputReferenceAsync(System.Data.DataSet dSession, int iInput, decimal runDate, object userState) {
            if ((this.RemoveInputReferenceOperationCompleted == null)) {
                this.RemoveInputReferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveInputReferenceOperationCompleted);
            }
            this.InvokeAsync("RemoveInputReference", new object[] {
                        dSession,
                        iInput,
                        runDate}, this.RemoveInputReferenceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skipped when no handler is attached; otherwise the results, error, cancellation flag and
        /// userState go to the typed args.
        /// </summary>
        private void OnRemoveInputReferenceOperationCompleted(object arg) {
            if ((this.RemoveInputReferenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveInputReferenceCompleted(this, new RemoveInputReferenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes 19 arguments. Unlike GetFormulaDrillDownData and GetFullAccountDetail, it puts
        /// iRounding before iReverse and sends no lines, tree or book value. Copying an argument
        /// list from a neighbouring method would swap those two values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDetailDrillDownData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDetailDrillDownData(System.Data.DataSet dSession, int iReportID, int iColumns, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iRounding, int iReverse, decimal runDate) {
            // Casts element 0 to DataSet; a nil element yields null rather than an exception.
            return ((System.Data.DataSet)(this.Invoke("GetDetailDrillDownData", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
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
                        iRounding,
                        iReverse,
                        runDate}))[0]);
        }
        
        /// <summary>
        /// Forwards all 19 arguments with a null userState.
        /// </summary>
        public void GetDetailDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iRounding, int iReverse, decimal runDate) {
            this.GetDetailDrillDownDataAsync(dSession, iReportID, iColumns, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iRounding, iReverse, runDate, null);
        }
        
        /// <summary>
        /// Starts the detail request without waiting; the DataSet arrives through
        /// GetDetailDrillDownDataCompleted.
        /// </summary>
        public void GetDetailDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iRounding, int iReverse, decimal runDate, object userState) {
            if ((this.GetDetailDrillDownDataOperationCompleted == null)) {
                this.GetDetailDrillDownDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetailDrillDownDataOperationCompleted);
            }
            this.InvokeAsync("GetDetailDrillDownData", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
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
                        iRounding,
                        iReverse,
                        runDate}, this.GetDetailDrillDownDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion to GetDetailDrillDownDataCompleted only when it has a handler.
        /// </summary>
        private void OnGetDetailDrillDownDataOperationCompleted(object arg) {
            if ((this.GetDetailDrillDownDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetailDrillDownDataCompleted(this, new GetDetailDrillDownDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The smallest request here: a one-element array holding only the session DataSet, with a
        /// DataSet returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumnsTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumnsTree(System.Data.DataSet dSession) {
            // Index 0 of the reply is cast to DataSet.
            return ((System.Data.DataSet)(this.Invoke("GetColumnsTree", new object[] {
                        dSession})[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetColumnsTreeAsync(System.Data.DataSet dSession) {
            this.GetColumnsTreeAsync(dSession, null);
        }
        
        /// <summary>
        /// Non-blocking form; the DataSet arrives through GetColumnsTreeCompleted once the
        /// background call finishes.
        /// </summary>
        public void GetColumnsTreeAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetColumnsTreeOperationCompleted == null)) {
                this.GetColumnsTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnsTreeOperationCompleted);
            }
            this.InvokeAsync("GetColumnsTree", new object[] {
                        dSession}, this.GetColumnsTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skipped when GetColumnsTreeCompleted has no handler; otherwise it wraps the completion
        /// data in the typed args.
        /// </summary>
        private void OnGetColumnsTreeOperationCompleted(object arg) {
            if ((this.GetColumnsTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnsTreeCompleted(this, new GetColumnsTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a parent folder id and a folder name and returns an int. The name is sent
        /// unchanged, with no trimming or case folding here, so any matching rules are the
        /// service's.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindColumnsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindColumnsFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // Unboxes element 0 of the reply to int.
            return ((int)(this.Invoke("FindColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName})[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindColumnsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            this.FindColumnsFolderAsync(dSession, iParentFolder, strFolderName, null);
        }
        
        /// <summary>
        /// Starts the lookup in the background; the int arrives through FindColumnsFolderCompleted.
        /// </summary>
        public void FindColumnsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            if ((this.FindColumnsFolderOperationCompleted == null)) {
                this.FindColumnsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindColumnsFolderOperationCompleted);
            }
            this.InvokeAsync("FindColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindColumnsFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindColumnsFolderCompleted only when a handler is attached.
        /// </summary>
        private void OnFindColumnsFolderOperationCompleted(object arg) {
            if ((this.FindColumnsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindColumnsFolderCompleted(this, new FindColumnsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same argument shape as FindColumnsFolder: session, parent folder id, name. Only the SOAP
        /// action and the name passed to Invoke tell the two requests apart, so both strings must
        /// say InsertColumnsFolder.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertColumnsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertColumnsFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // Unboxes the service's int reply from element 0.
            return ((int)(this.Invoke("InsertColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName})[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void InsertColumnsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            this.InsertColumnsFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        /// <summary>
        /// Non-blocking insert; the int reply arrives through InsertColumnsFolderCompleted.
        /// </summary>
        public void InsertColumnsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            if ((this.InsertColumnsFolderOperationCompleted == null)) {
                this.InsertColumnsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertColumnsFolderOperationCompleted);
            }
            this.InvokeAsync("InsertColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertColumnsFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skipped when InsertColumnsFolderCompleted has no handler; otherwise it passes the
        /// completion data on in the typed args.
        /// </summary>
        private void OnInsertColumnsFolderOperationCompleted(object arg) {
            if ((this.InsertColumnsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertColumnsFolderCompleted(this, new InsertColumnsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes two folder ids and isChildFolder, which is sent as an int rather than a bool, so
        /// callers pass a number. Returns the service's int reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColumnsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColumnsFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // Four arguments in signature order; element 0 of the reply is unboxed to int.
            return ((int)(this.Invoke("UpdateColumnsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder})[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null, like the other paired async overloads in
        /// this class.
        /// </summary>
        public void UpdateColumnsFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            this.UpdateColumnsFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
    }
}
