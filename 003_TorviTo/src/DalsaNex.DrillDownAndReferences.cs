/*
 * Client-side SOAP proxy calls for drill-down, account-detail, reference-removal and column-tree
 * operations, all sent through the SoapHttpClientProtocol base class. Most operations come in
 * several calling styles: a blocking call, a Begin/End pair built on IAsyncResult, and an
 * event-based Async call that runs an On...OperationCompleted handler when it finishes. Every
 * style uses the same operation name string and packs its arguments into an object array in one
 * fixed order. The event-based path creates its SendOrPostCallback once, stores it on the
 * instance, and reuses it for later calls. The handler wraps the base class's
 * InvokeCompletedEventArgs in an operation-specific args object and passes it to the matching
 * raise_...Completed method.
 */
namespace TorviTo {
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void GetFormulaDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate) {
            // Passes null as the user state, so a caller using this overload cannot tell two
            // overlapping GetFormulaDrillDownData completions apart by state. All twenty-two
            // arguments are forwarded in the same order as the overload that takes a user state.
            this.GetFormulaDrillDownDataAsync(dSession, iReportID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, null);
        }

        /// <summary>
        /// Completion handler for the event-based GetFormulaDrillDownData call. It is registered as
        /// the SendOrPostCallback given to InvokeAsync. The base class calls it with an
        /// InvokeCompletedEventArgs boxed as object.
        /// </summary>
        private void OnGetFormulaDrillDownDataOperationCompleted(object arg) {
            // The cast holds because the base class always passes InvokeCompletedEventArgs to
            // callbacks registered through InvokeAsync. Calling this method directly with any
            // other object throws InvalidCastException.
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results, Error, Cancelled and UserState are copied unchanged into the typed args.
            // When Error is set, a subscriber that reads the typed result should expect an
            // exception instead of a value.
            this.raise_GetFormulaDrillDownDataCompleted(this, new GetFormulaDrillDownDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PrepareFormulaDrillDown", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PrepareFormulaDrillDown(System.Data.DataSet dSession, System.Data.DataTable dFormulaTable) {
            // Blocking call with no return value. The base class finds the SOAP metadata by
            // matching this name string to the attributed method of the same name. The object
            // array must match that method's two parameters in count and order. A SOAP fault from
            // the server surfaces here as an exception.
            this.Invoke("PrepareFormulaDrillDown", new object[] {
                        dSession,
                        dFormulaTable});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPrepareFormulaDrillDown(System.Data.DataSet dSession, System.Data.DataTable dFormulaTable, System.AsyncCallback callback, object asyncState) {
            // Begin half of the IAsyncResult pattern. It reuses the metadata of the attributed
            // PrepareFormulaDrillDown method, so the name string and argument order must stay in
            // step with it. Pass the returned IAsyncResult to EndPrepareFormulaDrillDown.
            return this.BeginInvoke("PrepareFormulaDrillDown", new object[] {
                        dSession,
                        dFormulaTable}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPrepareFormulaDrillDown(System.IAsyncResult asyncResult) {
            // The result is discarded because the operation returns nothing. EndInvoke still has
            // to be called: it finishes the request and rethrows any error from the call, which
            // would otherwise go unseen.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PrepareFormulaDrillDownAsync(System.Data.DataSet dSession, System.Data.DataTable dFormulaTable, object userState) {
            // The callback is created on first use only and then reused by every later
            // PrepareFormulaDrillDownAsync call on this proxy instance.
            if ((this.PrepareFormulaDrillDownOperationCompleted == null)) {
                // Binds the delegate to this instance's completion handler. The base class uses it
                // to send the result back through the synchronization context captured when the
                // call started.
                this.PrepareFormulaDrillDownOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareFormulaDrillDownOperationCompleted);
            }
            // Starts the request and returns without waiting for it. The outcome reaches
            // OnPrepareFormulaDrillDownOperationCompleted, together with userState, so overlapping
            // calls can be told apart.
            this.InvokeAsync("PrepareFormulaDrillDown", new object[] {
                        dSession,
                        dFormulaTable}, this.PrepareFormulaDrillDownOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void PrepareFormulaDrillDownAsync(System.Data.DataSet dSession, System.Data.DataTable dFormulaTable) {
            // Convenience overload that sends a null user state.
            this.PrepareFormulaDrillDownAsync(dSession, dFormulaTable, null);
        }
        
        /// <summary>
        /// Completion handler for PrepareFormulaDrillDown. The operation returns nothing, so no
        /// typed result args are built.
        /// </summary>
        private void OnPrepareFormulaDrillDownOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Uses the plain AsyncCompletedEventArgs because there is no return value. Only the
            // error, the cancellation flag and the user state are passed on, and e.Results is
            // ignored.
            this.raise_PrepareFormulaDrillDownCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDrillDownLookAhead", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDrillDownLookAhead(System.Data.DataSet dSession, int iDrillSegment, int iNumSegs, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReport, decimal runDate, int iSwitchToFull) {
            // Sends twenty-three values whose positions must match the GetDrillDownLookAhead
            // parameter list exactly. Most of them are ints, so swapping two of them, such as
            // iYear and iPeriod, would still compile and serialize without complaint but would
            // send wrong values.
            object[] results = this.Invoke("GetDrillDownLookAhead", new object[] {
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
                        iSwitchToFull});
            // With wrapped SOAP, Invoke puts the return value in results[0], ahead of any out
            // parameters. The cast to int assumes the response carried that value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDrillDownLookAhead(System.Data.DataSet dSession, int iDrillSegment, int iNumSegs, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReport, decimal runDate, int iSwitchToFull, System.AsyncCallback callback, object asyncState) {
            // Builds the same twenty-three-value array as the blocking call, in the same order.
            // callback and asyncState are passed through to the base class for use when the
            // request finishes.
            return this.BeginInvoke("GetDrillDownLookAhead", new object[] {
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
                        iSwitchToFull}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetDrillDownLookAhead(System.IAsyncResult asyncResult) {
            // Blocks until the request tied to asyncResult finishes if it has not already done so.
            // It rethrows any error from the call.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the int return value from the first slot, just as the blocking
            // GetDrillDownLookAhead does.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDrillDownLookAheadAsync(System.Data.DataSet dSession, int iDrillSegment, int iNumSegs, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReport, decimal runDate, int iSwitchToFull, object userState) {
            // Creates the completion callback once per proxy instance. Later calls reuse the
            // cached delegate instead of allocating a new one.
            if ((this.GetDrillDownLookAheadOperationCompleted == null)) {
                this.GetDrillDownLookAheadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrillDownLookAheadOperationCompleted);
            }
            // Starts the request without blocking the caller. The argument order must match the
            // attributed GetDrillDownLookAhead method, and userState travels with the call to the
            // completion handler.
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
        
        /// <remarks/>
        public void GetDrillDownLookAheadAsync(System.Data.DataSet dSession, int iDrillSegment, int iNumSegs, string strDrillOrder, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReport, decimal runDate, int iSwitchToFull) {
            // Forwards all twenty-three arguments unchanged and adds a null user state.
            this.GetDrillDownLookAheadAsync(dSession, iDrillSegment, iNumSegs, strDrillOrder, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iReport, runDate, iSwitchToFull, null);
        }
        
        /// <summary>
        /// Receives the finished GetDrillDownLookAhead call on the captured synchronization
        /// context, then builds typed completion args from it.
        /// </summary>
        private void OnGetDrillDownLookAheadOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // GetDrillDownLookAheadCompletedEventArgs gets the raw Results array. The int result
            // is read from it later, so a failed call still reaches subscribers, with Error set.
            this.raise_GetDrillDownLookAheadCompleted(this, new GetDrillDownLookAheadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetFullAccountDetail", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFullAccountDetail(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate) {
            // The largest call in this file: thirty-three values, mixing ints, bools and two
            // decimals. iReverse comes before iRounding here, while GetDetailDrillDownData uses
            // the opposite order, so copying an argument list between the two needs care.
            object[] results = this.Invoke("GetFullAccountDetail", new object[] {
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
                        genDate});
            // Casts the first result slot to DataSet. This is the return value that the wrapped
            // response holds for GetFullAccountDetail.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFullAccountDetail(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, System.AsyncCallback callback, object asyncState) {
            // Same thirty-three-value array, in the same order as the blocking call, followed by
            // callback and asyncState for the IAsyncResult pattern.
            return this.BeginInvoke("GetFullAccountDetail", new object[] {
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
                        genDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetFullAccountDetail(System.IAsyncResult asyncResult) {
            // Finishes the GetFullAccountDetail request started by BeginGetFullAccountDetail. It
            // blocks if the request is still running, and rethrows any error from the call.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the DataSet result from the first slot, matching what the blocking call
            // returns.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetFullAccountDetailAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, object userState) {
            // Lazily creates the completion delegate for GetFullAccountDetail and keeps it on the
            // instance for reuse.
            if ((this.GetFullAccountDetailOperationCompleted == null)) {
                this.GetFullAccountDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFullAccountDetailOperationCompleted);
            }
            // Starts the request in the background. The argument positions must match the
            // attributed method. The completion handler receives userState so overlapping calls
            // can be told apart.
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
        
        /// <remarks/>
        public void GetFullAccountDetailAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate) {
            // Adds a null user state and forwards the thirty-three arguments in order.
            this.GetFullAccountDetailAsync(dSession, iReportID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressColumns, iSuppressLines, runDate, bPublished, iIncludeTrans, iDrillType, iLabel, iAllowExpand, bNew, bDrillToDetail, bUseFullAccountLabel, genDate, null);
        }
        
        /// <summary>
        /// Completion handler for the event-based GetFullAccountDetail call. It converts the base
        /// class's args into the typed form.
        /// </summary>
        private void OnGetFullAccountDetailOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes the untyped Results array through. Reading the DataSet from it is left to
            // GetFullAccountDetailCompletedEventArgs.
            this.raise_GetFullAccountDetailCompleted(this, new GetFullAccountDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveReportReference", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveReportReference(System.Data.DataSet dSession, int iReport, decimal runDate) {
            // Sends the session, the report number and the decimal run value, in that order, which
            // must match the attributed method's parameters.
            object[] results = this.Invoke("RemoveReportReference", new object[] {
                        dSession,
                        iReport,
                        runDate});
            // The int return value comes back in the first slot of the results array.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveReportReference(System.Data.DataSet dSession, int iReport, decimal runDate, System.AsyncCallback callback, object asyncState) {
            // Begin half of RemoveReportReference. Complete it with EndRemoveReportReference,
            // passing the same IAsyncResult.
            return this.BeginInvoke("RemoveReportReference", new object[] {
                        dSession,
                        iReport,
                        runDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndRemoveReportReference(System.IAsyncResult asyncResult) {
            // Waits for the request if needed and rethrows any error from the call.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the int result exactly as the blocking call does.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveReportReferenceAsync(System.Data.DataSet dSession, int iReport, decimal runDate, object userState) {
            // The completion delegate for RemoveReportReference is built once and then cached on
            // the proxy.
            if ((this.RemoveReportReferenceOperationCompleted == null)) {
                this.RemoveReportReferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveReportReferenceOperationCompleted);
            }
            // Starts the call without blocking. The result, or an error, later reaches
            // OnRemoveReportReferenceOperationCompleted along with userState.
            this.InvokeAsync("RemoveReportReference", new object[] {
                        dSession,
                        iReport,
                        runDate}, this.RemoveReportReferenceOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void RemoveReportReferenceAsync(System.Data.DataSet dSession, int iReport, decimal runDate) {
            // Same as the four-argument overload, with a null user state.
            this.RemoveReportReferenceAsync(dSession, iReport, runDate, null);
        }
        
        /// <summary>
        /// Completion handler for RemoveReportReference. It casts the argument to the
        /// InvokeCompletedEventArgs that the base class supplies.
        /// </summary>
        private void OnRemoveReportReferenceOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the results, error, cancellation flag and user state in the typed args. The
            // int result is then read by that type.
            this.raise_RemoveReportReferenceCompleted(this, new RemoveReportReferenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveInputReference", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveInputReference(System.Data.DataSet dSession, int iInput, decimal runDate) {
            // Sends the session, the input number and the run value in parameter order. The shape
            // matches RemoveReportReference, except that the second value is iInput instead of
            // iReport.
            object[] results = this.Invoke("RemoveInputReference", new object[] {
                        dSession,
                        iInput,
                        runDate});
            // The int return value is read from results[0].
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveInputReference(System.Data.DataSet dSession, int iInput, decimal runDate, System.AsyncCallback callback, object asyncState) {
            // Starts RemoveInputReference on the IAsyncResult pattern. It must be completed with
            // EndRemoveInputReference.
            return this.BeginInvoke("RemoveInputReference", new object[] {
                        dSession,
                        iInput,
                        runDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndRemoveInputReference(System.IAsyncResult asyncResult) {
            // Blocks until the request finishes if it is still running, then returns the results
            // or rethrows the call's error.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the first slot as int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveInputReferenceAsync(System.Data.DataSet dSession, int iInput, decimal runDate, object userState) {
            // The callback is created on the first event-based call and reused afterwards.
            if ((this.RemoveInputReferenceOperationCompleted == null)) {
                this.RemoveInputReferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveInputReferenceOperationCompleted);
            }
            // Background call. Its outcome and userState are delivered to
            // OnRemoveInputReferenceOperationCompleted.
            this.InvokeAsync("RemoveInputReference", new object[] {
                        dSession,
                        iInput,
                        runDate}, this.RemoveInputReferenceOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void RemoveInputReferenceAsync(System.Data.DataSet dSession, int iInput, decimal runDate) {
            // Forwards the arguments with a null user state.
            this.RemoveInputReferenceAsync(dSession, iInput, runDate, null);
        }
        
        /// <summary>
        /// Completion handler for the event-based RemoveInputReference call.
        /// </summary>
        private void OnRemoveInputReferenceOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Builds RemoveInputReferenceCompletedEventArgs from the raw completion data,
            // including any error.
            this.raise_RemoveInputReferenceCompleted(this, new RemoveInputReferenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDetailDrillDownData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDetailDrillDownData(System.Data.DataSet dSession, int iReportID, int iColumns, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iRounding, int iReverse, decimal runDate) {
            // Sends nineteen values, with no line or tree arguments. Note that iRounding comes
            // before iReverse here, the opposite of GetFullAccountDetail. Keep the order matched
            // to this method's own parameter list.
            object[] results = this.Invoke("GetDetailDrillDownData", new object[] {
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
                        runDate});
            // Returns the DataSet from the first result slot of the wrapped response.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDetailDrillDownData(System.Data.DataSet dSession, int iReportID, int iColumns, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iRounding, int iReverse, decimal runDate, System.AsyncCallback callback, object asyncState) {
            // Builds the same nineteen-value array as the blocking call, in the same order, then
            // adds callback and asyncState.
            return this.BeginInvoke("GetDetailDrillDownData", new object[] {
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
                        runDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetDetailDrillDownData(System.IAsyncResult asyncResult) {
            // Completes the call started by BeginGetDetailDrillDownData, waiting if needed and
            // rethrowing any error.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first slot to DataSet, matching the blocking method.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetailDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iRounding, int iReverse, decimal runDate, object userState) {
            // Lazily creates and caches the completion delegate for GetDetailDrillDownData.
            if ((this.GetDetailDrillDownDataOperationCompleted == null)) {
                this.GetDetailDrillDownDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetailDrillDownDataOperationCompleted);
            }
            // Starts the request without blocking. userState is handed back with the result, so
            // callers can match completions to requests.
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
        
        /// <remarks/>
        public void GetDetailDrillDownDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iRounding, int iReverse, decimal runDate) {
            // Adds a null user state and forwards all nineteen arguments.
            this.GetDetailDrillDownDataAsync(dSession, iReportID, iColumns, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iRounding, iReverse, runDate, null);
        }
        
        /// <summary>
        /// Completion handler for the event-based GetDetailDrillDownData call.
        /// </summary>
        private void OnGetDetailDrillDownDataOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes the raw Results array and status into
            // GetDetailDrillDownDataCompletedEventArgs, which reads the DataSet result from it.
            this.raise_GetDetailDrillDownDataCompleted(this, new GetDetailDrillDownDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumnsTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumnsTree(System.Data.DataSet dSession) {
            // Sends only the session DataSet. The blocking call returns whatever the service sends
            // back as its result.
            object[] results = this.Invoke("GetColumnsTree", new object[] {
                        dSession});
            // Reads the DataSet result from the first slot of the results array.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetColumnsTree(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Starts GetColumnsTree on the IAsyncResult pattern. Pass the returned value to
            // EndGetColumnsTree to get the result.
            return this.BeginInvoke("GetColumnsTree", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetColumnsTree(System.IAsyncResult asyncResult) {
            // Finishes the request, blocking if it has not yet completed, and rethrows any error
            // from the call.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result slot to DataSet, the same value the blocking GetColumnsTree
            // returns.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
