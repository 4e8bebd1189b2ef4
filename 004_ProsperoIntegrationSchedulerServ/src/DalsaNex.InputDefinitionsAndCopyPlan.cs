/*
 * Forwards a set of named operations on input definitions (audit history, import preparation,
 * lookups, annotations, visibility, locks, header edits, plan copies, duplication and renames) to
 * a SOAP web service, with the caller's session DataSet as the first argument of every call. Each
 * operation has a blocking method and two async overloads. The blocking method packs its arguments
 * into an object array, sends them through the inherited Invoke and casts the first returned
 * element to the declared return type. The async path lazily creates a SendOrPostCallback field,
 * hands everything to InvokeAsync, and later raises the operation's Completed event from a private
 * handler. Array positions must follow the parameter list, and the parameter names become the XML
 * element names on the wire.
 */
namespace ProsperoIntegrationSchedulerService.TorviTo {

    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Blocking call. The attribute fixes the SOAPAction and the request and response
        /// namespaces. Wrapped literal style writes each parameter as a child element named after
        /// it, so renaming a parameter changes the XML the server receives. Seventeen values go
        /// out: the session, the input id, eleven prompt integers, year, period, the reverse flag
        /// and runDate, which is a decimal rather than a DateTime.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetAuditHistory", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAuditHistory(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReverse, decimal runDate) {
            // Invoke finds this method's metadata by the name string, so the string must equal the
            // method name. It matches the array to the parameters by position, so iPrompt0 through
            // iPrompt10 must stay in ascending order between iInputID and iYear.
            object[] results = this.Invoke("GetAuditHistory", new object[] {
                        dSession,
                        iInputID,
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
                        iReverse,
                        runDate});
            // Index 0 holds the return value because the method has no out parameters. The
            // reference cast yields null if the reply carried no DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState. The DataSet is never returned here and reaches the caller only
        /// through GetAuditHistoryCompleted.
        /// </summary>
        public void GetAuditHistoryAsync(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReverse, decimal runDate) {
            this.GetAuditHistoryAsync(dSession, iInputID, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iReverse, runDate, null);
        }
        
        /// <summary>
        /// userState is handed back unchanged in the completion event args. A caller with several
        /// GetAuditHistory requests in flight can give each one its own object to tell the replies
        /// apart.
        /// </summary>
        public void GetAuditHistoryAsync(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReverse, decimal runDate, object userState) {
            // The callback delegate is built on the first async call only and kept in this field,
            // so later calls reuse the same SendOrPostCallback.
            if ((this.GetAuditHistoryOperationCompleted == null)) {
                this.GetAuditHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuditHistoryOperationCompleted);
            }
            // InvokeAsync returns at once while the request runs in the background. The callback
            // is posted through the synchronization context captured at this point, so a call made
            // on a UI thread gets its completion event on that thread. The argument order must
            // mirror the blocking call exactly.
            this.InvokeAsync("GetAuditHistory", new object[] {
                        dSession,
                        iInputID,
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
                        iReverse,
                        runDate}, this.GetAuditHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that InvokeAsync produced for one finished
        /// GetAuditHistoryAsync request.
        /// </summary>
        private void OnGetAuditHistoryOperationCompleted(object arg) {
            // With no subscriber, the reply is dropped silently, including any Error it carries.
            if ((this.GetAuditHistoryCompleted != null)) {
                // The cast holds because InvokeAsync always posts InvokeCompletedEventArgs to the
                // callback it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed along as the raw object array, unconverted, and Error,
                // Cancelled and UserState are copied across as they are.
                this.GetAuditHistoryCompleted(this, new GetAuditHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session, an input id, a clear-all flag and a decimal cutoff, and returns the
        /// server's integer result, which this proxy does not interpret.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ClearAuditHistory", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearAuditHistory(System.Data.DataSet dSession, int iInputID, bool bClearAll, decimal deleteFromDate) {
            // Both bClearAll and deleteFromDate are always sent, whatever the flag's value, so the
            // server receives a cutoff even when it clears everything.
            object[] results = this.Invoke("ClearAuditHistory", new object[] {
                        dSession,
                        iInputID,
                        bClearAll,
                        deleteFromDate});
            // This is an unboxing, so a null or non-int first element throws instead of yielding
            // zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, leaving the outcome visible only through
        /// ClearAuditHistoryCompleted.
        /// </summary>
        public void ClearAuditHistoryAsync(System.Data.DataSet dSession, int iInputID, bool bClearAll, decimal deleteFromDate) {
            this.ClearAuditHistoryAsync(dSession, iInputID, bClearAll, deleteFromDate, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup and background dispatch as the other async overloads, here with
        /// four arguments.
        /// </summary>
        public void ClearAuditHistoryAsync(System.Data.DataSet dSession, int iInputID, bool bClearAll, decimal deleteFromDate, object userState) {
            if ((this.ClearAuditHistoryOperationCompleted == null)) {
                this.ClearAuditHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearAuditHistoryOperationCompleted);
            }
            // The four values must be in the same order as in the blocking ClearAuditHistory, or
            // they land in the wrong XML elements.
            this.InvokeAsync("ClearAuditHistory", new object[] {
                        dSession,
                        iInputID,
                        bClearAll,
                        deleteFromDate}, this.ClearAuditHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion data into ClearAuditHistoryCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnClearAuditHistoryOperationCompleted(object arg) {
            // Unsubscribed completions are discarded, so a caller that needs to know about
            // failures must attach a handler before starting the call.
            if ((this.ClearAuditHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearAuditHistoryCompleted(this, new ClearAuditHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends five values: the session, a segment count, a set id, a lock flag and a
        /// natural-segment number. It returns whatever DataSet the server builds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PrepareInputForImport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet PrepareInputForImport(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg) {
            // bLock travels as a boolean element alongside the integers, and all five keep the
            // declared order.
            object[] results = this.Invoke("PrepareInputForImport", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg});
            // Null comes back if the response held no DataSet element.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The null userState forwarded here means callers cannot tell concurrent
        /// PrepareInputForImport replies apart.
        /// </summary>
        public void PrepareInputForImportAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg) {
            this.PrepareInputForImportAsync(dSession, iNumSegs, iSetID, bLock, iNaturalSeg, null);
        }
        
        /// <summary>
        /// Queues the request in the background after making sure the completion callback exists.
        /// </summary>
        public void PrepareInputForImportAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg, object userState) {
            // First use creates the delegate, and every later PrepareInputForImportAsync call
            // reuses it.
            if ((this.PrepareInputForImportOperationCompleted == null)) {
                this.PrepareInputForImportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareInputForImportOperationCompleted);
            }
            // This argument list has to stay identical in order to the synchronous one.
            this.InvokeAsync("PrepareInputForImport", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg}, this.PrepareInputForImportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PrepareInputForImportCompleted after the background call ends, whether it
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void OnPrepareInputForImportOperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.PrepareInputForImportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataSet stays inside Results, unconverted, when it is handed to the typed
                // args.
                this.PrepareInputForImportCompleted(this, new PrepareInputForImportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an input name string and returns the integer the server associates with it. The
        /// string is sent exactly as given, with no trimming or case folding on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupInputDefinition", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupInputDefinition(System.Data.DataSet dSession, string strInputName) {
            // Only two values go out: the session and the name.
            object[] results = this.Invoke("LookupInputDefinition", new object[] {
                        dSession,
                        strInputName});
            // Unboxed straight to int, so a missing result throws rather than defaulting.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that supplies a null userState.
        /// </summary>
        public void LookupInputDefinitionAsync(System.Data.DataSet dSession, string strInputName) {
            this.LookupInputDefinitionAsync(dSession, strInputName, null);
        }
        
        /// <summary>
        /// Starts the name lookup without blocking; the id arrives in
        /// LookupInputDefinitionCompleted.
        /// </summary>
        public void LookupInputDefinitionAsync(System.Data.DataSet dSession, string strInputName, object userState) {
            // The callback is created lazily on first use.
            if ((this.LookupInputDefinitionOperationCompleted == null)) {
                this.LookupInputDefinitionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupInputDefinitionOperationCompleted);
            }
            // The session comes first and the name second, as in the blocking method.
            this.InvokeAsync("LookupInputDefinition", new object[] {
                        dSession,
                        strInputName}, this.LookupInputDefinitionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for LookupInputDefinitionAsync.
        /// </summary>
        private void OnLookupInputDefinitionOperationCompleted(object arg) {
            // Skipped entirely when nobody subscribed.
            if ((this.LookupInputDefinitionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results, Error, Cancelled and UserState into
                // LookupInputDefinitionCompletedEventArgs.
                this.LookupInputDefinitionCompleted(this, new LookupInputDefinitionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reverse direction of LookupInputDefinition: it takes an integer id and returns a
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupInputDefinitionLabel", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LookupInputDefinitionLabel(System.Data.DataSet dSession, int iInputDef) {
            // The id is sent as an int element named iInputDef.
            object[] results = this.Invoke("LookupInputDefinitionLabel", new object[] {
                        dSession,
                        iInputDef});
            // A reference cast, so an absent string comes back as null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void LookupInputDefinitionLabelAsync(System.Data.DataSet dSession, int iInputDef) {
            this.LookupInputDefinitionLabelAsync(dSession, iInputDef, null);
        }
        
        /// <summary>
        /// Non-blocking variant; the label is delivered through
        /// LookupInputDefinitionLabelCompleted.
        /// </summary>
        public void LookupInputDefinitionLabelAsync(System.Data.DataSet dSession, int iInputDef, object userState) {
            // The delegate is created lazily and reused by later calls.
            if ((this.LookupInputDefinitionLabelOperationCompleted == null)) {
                this.LookupInputDefinitionLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupInputDefinitionLabelOperationCompleted);
            }
            // Two arguments, in the same order as the blocking method.
            this.InvokeAsync("LookupInputDefinitionLabel", new object[] {
                        dSession,
                        iInputDef}, this.LookupInputDefinitionLabelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion into LookupInputDefinitionLabelCompletedEventArgs.
        /// </summary>
        private void OnLookupInputDefinitionLabelOperationCompleted(object arg) {
            // No subscriber means the label is discarded.
            if ((this.LookupInputDefinitionLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupInputDefinitionLabelCompleted(this, new LookupInputDefinitionLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the session and one integer input id, and returns the server's DataSet, or null if
        /// none was sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetEmployeeList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEmployeeList(System.Data.DataSet dSession, int iInput) {
            // The integer parameter is named iInput here, not iInputID, and that name becomes its
            // XML element, so it must keep this spelling.
            object[] results = this.Invoke("GetEmployeeList", new object[] {
                        dSession,
                        iInput});
            // Casts the first result to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetEmployeeListAsync(System.Data.DataSet dSession, int iInput) {
            this.GetEmployeeListAsync(dSession, iInput, null);
        }
        
        /// <summary>
        /// Starts the request in the background; the list is delivered through
        /// GetEmployeeListCompleted.
        /// </summary>
        public void GetEmployeeListAsync(System.Data.DataSet dSession, int iInput, object userState) {
            // The callback is built once and reused.
            if ((this.GetEmployeeListOperationCompleted == null)) {
                this.GetEmployeeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmployeeListOperationCompleted);
            }
            // The session goes first and the integer second.
            this.InvokeAsync("GetEmployeeList", new object[] {
                        dSession,
                        iInput}, this.GetEmployeeListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for GetEmployeeListAsync.
        /// </summary>
        private void OnGetEmployeeListOperationCompleted(object arg) {
            // Without a handler, both the DataSet and any error are lost.
            if ((this.GetEmployeeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmployeeListCompleted(this, new GetEmployeeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both arguments are whole DataSets, and each is serialized in full into the request, so
        /// their size drives the message size. The server's integer reply is returned as is.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AnnotateInput", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AnnotateInput(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            // The annotation DataSet follows the session; the array order must not swap them,
            // because both have the same CLR type and a swap would still compile.
            object[] results = this.Invoke("AnnotateInput", new object[] {
                        dSession,
                        dAnnotationInfo});
            // Unboxing to int throws if the reply lacks a value.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AnnotateInputAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            this.AnnotateInputAsync(dSession, dAnnotationInfo, null);
        }
        
        /// <summary>
        /// Same shape as the other async overloads, with two DataSet arguments.
        /// </summary>
        public void AnnotateInputAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, object userState) {
            // The delegate is created on the first call only.
            if ((this.AnnotateInputOperationCompleted == null)) {
                this.AnnotateInputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnnotateInputOperationCompleted);
            }
            // Session first, annotation data second, exactly as in the blocking AnnotateInput.
            this.InvokeAsync("AnnotateInput", new object[] {
                        dSession,
                        dAnnotationInfo}, this.AnnotateInputOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AnnotateInputCompleted once the background call finishes.
        /// </summary>
        private void OnAnnotateInputOperationCompleted(object arg) {
            // The completion is dropped if nothing is listening.
            if ((this.AnnotateInputCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AnnotateInputCompleted(this, new AnnotateInputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same two-DataSet signature as AnnotateInput but sent under a different action name, so
        /// the server tells the two apart by SOAPAction and wrapper element, not by the arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveInputAnnotation", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveInputAnnotation(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            // The same ordering rule applies: session first, then the annotation DataSet.
            object[] results = this.Invoke("RemoveInputAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo});
            // Returns the unboxed integer reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RemoveInputAnnotationAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            this.RemoveInputAnnotationAsync(dSession, dAnnotationInfo, null);
        }
        
        /// <summary>
        /// Non-blocking removal; its outcome arrives in RemoveInputAnnotationCompleted.
        /// </summary>
        public void RemoveInputAnnotationAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, object userState) {
            // The callback is created lazily.
            if ((this.RemoveInputAnnotationOperationCompleted == null)) {
                this.RemoveInputAnnotationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveInputAnnotationOperationCompleted);
            }
            // The argument order matches the synchronous call.
            this.InvokeAsync("RemoveInputAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo}, this.RemoveInputAnnotationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for RemoveInputAnnotationAsync.
        /// </summary>
        private void OnRemoveInputAnnotationOperationCompleted(object arg) {
            // Ignored when no subscriber is attached.
            if ((this.RemoveInputAnnotationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveInputAnnotationCompleted(this, new RemoveInputAnnotationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and a DataSet of visibility data, and returns an integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateInputVisibility", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateInputVisibility(System.Data.DataSet dSession, System.Data.DataSet dInputVisibility) {
            // Both are DataSets, so order is the only thing that keeps them apart.
            object[] results = this.Invoke("UpdateInputVisibility", new object[] {
                        dSession,
                        dInputVisibility});
            // Unboxed to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdateInputVisibilityAsync(System.Data.DataSet dSession, System.Data.DataSet dInputVisibility) {
            this.UpdateInputVisibilityAsync(dSession, dInputVisibility, null);
        }
        
        /// <summary>
        /// Starts UpdateInputVisibility in the background.
        /// </summary>
        public void UpdateInputVisibilityAsync(System.Data.DataSet dSession, System.Data.DataSet dInputVisibility, object userState) {
            // The callback is built on first use.
            if ((this.UpdateInputVisibilityOperationCompleted == null)) {
                this.UpdateInputVisibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInputVisibilityOperationCompleted);
            }
            // Same two arguments, same order.
            this.InvokeAsync("UpdateInputVisibility", new object[] {
                        dSession,
                        dInputVisibility}, this.UpdateInputVisibilityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateInputVisibilityCompleted after the call ends.
        /// </summary>
        private void OnUpdateInputVisibilityOperationCompleted(object arg) {
            // Without a handler, nothing happens.
            if ((this.UpdateInputVisibilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateInputVisibilityCompleted(this, new UpdateInputVisibilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike UpdateInputVisibility, this sends only an input id, not a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllInputVisibility", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllInputVisibility(System.Data.DataSet dSession, int iInputID) {
            // The session is followed by the single integer id.
            object[] results = this.Invoke("RemoveAllInputVisibility", new object[] {
                        dSession,
                        iInputID});
            // The integer result is returned unboxed.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RemoveAllInputVisibilityAsync(System.Data.DataSet dSession, int iInputID) {
            this.RemoveAllInputVisibilityAsync(dSession, iInputID, null);
        }
        
        /// <summary>
        /// The asynchronous form of RemoveAllInputVisibility.
        /// </summary>
        public void RemoveAllInputVisibilityAsync(System.Data.DataSet dSession, int iInputID, object userState) {
            // The delegate is created lazily.
            if ((this.RemoveAllInputVisibilityOperationCompleted == null)) {
                this.RemoveAllInputVisibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllInputVisibilityOperationCompleted);
            }
            // Two arguments, in declared order.
            this.InvokeAsync("RemoveAllInputVisibility", new object[] {
                        dSession,
                        iInputID}, this.RemoveAllInputVisibilityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for RemoveAllInputVisibilityAsync.
        /// </summary>
        private void OnRemoveAllInputVisibilityOperationCompleted(object arg) {
            // The result is discarded if no one subscribed.
            if ((this.RemoveAllInputVisibilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAllInputVisibilityCompleted(this, new RemoveAllInputVisibilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a set id and returns an integer. The parameter is named iSetID, like the set id
        /// argument of PrepareInputForImport.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseInputLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseInputLock(System.Data.DataSet dSession, int iSetID) {
            // The session is followed by the set id.
            object[] results = this.Invoke("ReleaseInputLock", new object[] {
                        dSession,
                        iSetID});
            // Unboxing throws on a missing value.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ReleaseInputLockAsync(System.Data.DataSet dSession, int iSetID) {
            this.ReleaseInputLockAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Sends the release request without waiting for it.
        /// </summary>
        public void ReleaseInputLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // The callback is created once.
            if ((this.ReleaseInputLockOperationCompleted == null)) {
                this.ReleaseInputLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseInputLockOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("ReleaseInputLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseInputLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReleaseInputLockCompleted when the reply arrives.
        /// </summary>
        private void OnReleaseInputLockOperationCompleted(object arg) {
            // Skipped without a subscriber, so a failed release through this path goes unnoticed
            // unless someone listens.
            if ((this.ReleaseInputLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReleaseInputLockCompleted(this, new ReleaseInputLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a parent folder id plus a new id string and a new name string, and returns the
        /// integer reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertInputDefinitionHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertInputDefinitionHeader(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName) {
            // Both strings have the same type, so strNewReportID must stay before
            // strNewReportName; swapping them would compile and silently send the wrong values.
            object[] results = this.Invoke("InsertInputDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName});
            // Unboxed to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void InsertInputDefinitionHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName) {
            this.InsertInputDefinitionHeaderAsync(dSession, iParentFolder, strNewReportID, strNewReportName, null);
        }
        
        /// <summary>
        /// The asynchronous form of InsertInputDefinitionHeader.
        /// </summary>
        public void InsertInputDefinitionHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, object userState) {
            // The delegate is created on first use.
            if ((this.InsertInputDefinitionHeaderOperationCompleted == null)) {
                this.InsertInputDefinitionHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertInputDefinitionHeaderOperationCompleted);
            }
            // Four values, in the same order as the synchronous method.
            this.InvokeAsync("InsertInputDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName}, this.InsertInputDefinitionHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for InsertInputDefinitionHeaderAsync.
        /// </summary>
        private void OnInsertInputDefinitionHeaderOperationCompleted(object arg) {
            // Nothing is raised without a handler.
            if ((this.InsertInputDefinitionHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertInputDefinitionHeaderCompleted(this, new InsertInputDefinitionHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the header data as a DataSet rather than as separate fields, and returns an
        /// integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateInputDefinitionHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateInputDefinitionHeader(System.Data.DataSet dSession, System.Data.DataSet dInputDef) {
            // Session first, then the definition DataSet.
            object[] results = this.Invoke("UpdateInputDefinitionHeader", new object[] {
                        dSession,
                        dInputDef});
            // The integer reply is unboxed.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdateInputDefinitionHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dInputDef) {
            this.UpdateInputDefinitionHeaderAsync(dSession, dInputDef, null);
        }
        
        /// <summary>
        /// Queues UpdateInputDefinitionHeader in the background.
        /// </summary>
        public void UpdateInputDefinitionHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dInputDef, object userState) {
            // The delegate is built lazily.
            if ((this.UpdateInputDefinitionHeaderOperationCompleted == null)) {
                this.UpdateInputDefinitionHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInputDefinitionHeaderOperationCompleted);
            }
            // Same two-argument order.
            this.InvokeAsync("UpdateInputDefinitionHeader", new object[] {
                        dSession,
                        dInputDef}, this.UpdateInputDefinitionHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateInputDefinitionHeaderCompleted with the call's outcome.
        /// </summary>
        private void OnUpdateInputDefinitionHeaderOperationCompleted(object arg) {
            // Dropped if unsubscribed.
            if ((this.UpdateInputDefinitionHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateInputDefinitionHeaderCompleted(this, new UpdateInputDefinitionHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends eleven values: the session, then a source book, definition and year, then the
        /// matching destination triple, and four independent boolean flags. It returns an integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CopyPlan", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CopyPlan(System.Data.DataSet dSession, int iSourceBook, int iSourceDef, int iSourceYear, int iDestBook, int iDestDef, int iDestYear, bool bBalances, bool bLineItems, bool bHR, bool bCapital) {
            // The six integers and the four booleans are each same-typed runs, so a slip in their
            // order compiles but sends, for example, a destination year as a source year.
            object[] results = this.Invoke("CopyPlan", new object[] {
                        dSession,
                        iSourceBook,
                        iSourceDef,
                        iSourceYear,
                        iDestBook,
                        iDestDef,
                        iDestYear,
                        bBalances,
                        bLineItems,
                        bHR,
                        bCapital});
            // Unboxed to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards all ten operation arguments with a null userState.
        /// </summary>
        public void CopyPlanAsync(System.Data.DataSet dSession, int iSourceBook, int iSourceDef, int iSourceYear, int iDestBook, int iDestDef, int iDestYear, bool bBalances, bool bLineItems, bool bHR, bool bCapital) {
            this.CopyPlanAsync(dSession, iSourceBook, iSourceDef, iSourceYear, iDestBook, iDestDef, iDestYear, bBalances, bLineItems, bHR, bCapital, null);
        }
        
        /// <summary>
        /// The asynchronous form of CopyPlan; a long-running copy does not block the caller here.
        /// </summary>
        public void CopyPlanAsync(System.Data.DataSet dSession, int iSourceBook, int iSourceDef, int iSourceYear, int iDestBook, int iDestDef, int iDestYear, bool bBalances, bool bLineItems, bool bHR, bool bCapital, object userState) {
            // The callback is created on the first async copy and reused.
            if ((this.CopyPlanOperationCompleted == null)) {
                this.CopyPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyPlanOperationCompleted);
            }
            // The eleven values must keep exactly the order used by the blocking CopyPlan.
            this.InvokeAsync("CopyPlan", new object[] {
                        dSession,
                        iSourceBook,
                        iSourceDef,
                        iSourceYear,
                        iDestBook,
                        iDestDef,
                        iDestYear,
                        bBalances,
                        bLineItems,
                        bHR,
                        bCapital}, this.CopyPlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for CopyPlanAsync.
        /// </summary>
        private void OnCopyPlanOperationCompleted(object arg) {
            // With no subscriber, the copy result and any error are lost.
            if ((this.CopyPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyPlanCompleted(this, new CopyPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same first four arguments as InsertInputDefinitionHeader, plus the id of an existing
        /// item to copy as the last value. It returns an integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateInput", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateInput(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy) {
            // iReportToCopy goes last, after the two strings.
            object[] results = this.Invoke("DuplicateInput", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy});
            // The integer reply is unboxed.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DuplicateInputAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy) {
            this.DuplicateInputAsync(dSession, iParentFolder, strNewReportID, strNewReportName, iReportToCopy, null);
        }
        
        /// <summary>
        /// Starts DuplicateInput in the background.
        /// </summary>
        public void DuplicateInputAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy, object userState) {
            // The delegate is created lazily.
            if ((this.DuplicateInputOperationCompleted == null)) {
                this.DuplicateInputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateInputOperationCompleted);
            }
            // Five values, in the same order as the synchronous method.
            this.InvokeAsync("DuplicateInput", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy}, this.DuplicateInputOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DuplicateInputCompleted when the reply arrives.
        /// </summary>
        private void OnDuplicateInputOperationCompleted(object arg) {
            // Ignored without a handler.
            if ((this.DuplicateInputCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DuplicateInputCompleted(this, new DuplicateInputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an item id with both a new name and a new label, and returns an integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameInput", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameInput(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // strItemName precedes strItemLabel, and both are strings, so order alone keeps them
            // apart.
            object[] results = this.Invoke("RenameInput", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            // Unboxed to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RenameInputAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            this.RenameInputAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <summary>
        /// The asynchronous form of RenameInput.
        /// </summary>
        public void RenameInputAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            // The callback is created on first use.
            if ((this.RenameInputOperationCompleted == null)) {
                this.RenameInputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameInputOperationCompleted);
            }
            // Same four-argument order as the blocking RenameInput.
            this.InvokeAsync("RenameInput", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameInputOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for RenameInputAsync.
        /// </summary>
        private void OnRenameInputOperationCompleted(object arg) {
            // Nothing is raised if no one subscribed.
            if ((this.RenameInputCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameInputCompleted(this, new RenameInputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike RenameInput, this sends only a label for the item, with no separate name, and
        /// returns an integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameInputFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameInputFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // The session, the item id and the label, in that order.
            object[] results = this.Invoke("RenameInputFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            // The integer reply is unboxed.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RenameInputFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            this.RenameInputFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <summary>
        /// Starts RenameInputFolder without blocking.
        /// </summary>
        public void RenameInputFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            // The delegate is built lazily and then reused.
            if ((this.RenameInputFolderOperationCompleted == null)) {
                this.RenameInputFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameInputFolderOperationCompleted);
            }
            // Three values, in the same order as the synchronous method; the stored callback
            // receives the completion.
            this.InvokeAsync("RenameInputFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameInputFolderOperationCompleted, userState);
        }
    }
}
