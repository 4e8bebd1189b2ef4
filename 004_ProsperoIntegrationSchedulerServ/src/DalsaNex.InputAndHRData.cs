/*
 * Calls a remote SOAP service over HTTP for input-grid, HR, capital, usage-check, temp-data and
 * lock operations, all sharing a session DataSet as their first argument. Each synchronous method
 * packs its parameters, in declaration order, into an object array for the base class's Invoke and
 * casts element zero of the reply to its return type. Each asynchronous pair routes through one
 * full overload, which creates a per-operation SendOrPostCallback field on first use and hands it
 * to InvokeAsync. The matching On…Completed method then turns the raw InvokeCompletedEventArgs
 * into a typed event. A handler must be attached to the Completed event before the reply arrives,
 * or the result is dropped.
 */
#pragma warning disable 1591

namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for the RenameInputFolder async call, run by the base class's async
        /// machinery once the reply, fault or cancellation is known. If no handler is attached to
        /// RenameInputFolderCompleted at that moment, the outcome is discarded without any error.
        /// </summary>
        private void OnRenameInputFolderOperationCompleted(object arg) {
            if ((this.RenameInputFolderCompleted != null)) {
                // InvokeAsync always hands this callback an InvokeCompletedEventArgs, so the cast
                // holds for calls started by this class. Any other object passed in would throw
                // InvalidCastException here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the typed
                // args, so a server fault reaches the handler as the Error property instead of
                // being thrown. The handler must check Error before reading any result.
                this.RenameInputFolderCompleted(this, new RenameInputFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal, wrapped: the arguments are serialized as child elements of one wrapper
        /// element named after the operation, in the namespace given here, and the first string
        /// becomes the SOAPAction header. By default each element takes its parameter's name, so
        /// renaming a parameter changes the XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PreCheckInputData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PreCheckInputData(System.Data.DataSet dSession, int iType, int iInputDefID, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10) {
            // Invoke blocks until the HTTP reply is parsed. It serializes this array by position
            // against the method's parameter list, so the 17 entries must stay in the same order
            // as the parameters. A SOAP fault is raised as SoapException and a transport failure
            // as WebException.
            object[] results = this.Invoke("PreCheckInputData", new object[] {
                        dSession,
                        iType,
                        iInputDefID,
                        iYear,
                        iPeriod,
                        scenario,
                        seg00,
                        seg01,
                        seg02,
                        seg03,
                        seg04,
                        seg05,
                        seg06,
                        seg07,
                        seg08,
                        seg09,
                        seg10});
            // Element zero of the reply holds the return value. The explicit cast unboxes it to
            // int and throws if the reply carried a value of another type.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. The completed event then reports null
        /// in its UserState, so overlapping PreCheckInputData calls started this way cannot be told
        /// apart by their events.
        /// </summary>
        public void PreCheckInputDataAsync(System.Data.DataSet dSession, int iType, int iInputDefID, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10) {
            this.PreCheckInputDataAsync(dSession, iType, iInputDefID, iYear, iPeriod, scenario, seg00, seg01, seg02, seg03, seg04, seg05, seg06, seg07, seg08, seg09, seg10, null);
        }
        
        /// <summary>
        /// Starts PreCheckInputData without blocking and returns at once. The outcome arrives later
        /// through PreCheckInputDataCompleted, on the synchronization context current when this
        /// method was called, or on a thread-pool thread if there was none.
        /// </summary>
        public void PreCheckInputDataAsync(System.Data.DataSet dSession, int iType, int iInputDefID, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, object userState) {
            // The callback delegate is built only on the first async call and kept in the field.
            // Every later call reuses the same delegate instead of allocating a new one.
            if ((this.PreCheckInputDataOperationCompleted == null)) {
                this.PreCheckInputDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreCheckInputDataOperationCompleted);
            }
            // The argument array mirrors the synchronous overload entry for entry. userState is
            // stored with the pending call and handed back in the completed event args.
            this.InvokeAsync("PreCheckInputData", new object[] {
                        dSession,
                        iType,
                        iInputDefID,
                        iYear,
                        iPeriod,
                        scenario,
                        seg00,
                        seg01,
                        seg02,
                        seg03,
                        seg04,
                        seg05,
                        seg06,
                        seg07,
                        seg08,
                        seg09,
                        seg10}, this.PreCheckInputDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PreCheckInputDataCompleted once the async call finishes. The null check means an
        /// unsubscribed event quietly swallows the integer result, including any error.
        /// </summary>
        private void OnPreCheckInputDataOperationCompleted(object arg) {
            if ((this.PreCheckInputDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is passed on, not just element zero, so the typed args
                // class decides which element to expose as the result.
                this.PreCheckInputDataCompleted(this, new PreCheckInputDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// GetInputData returns a DataSet and takes 26 values. In order these are the session,
        /// iInputID, iColumns, iLines and iTree, the eleven prompts iPrompt0 to iPrompt10, then
        /// iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, the decimal runDate, iLabel,
        /// iAllowExpand and the flag bNew.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew) {
            // Positions matter: iPrompt10 is entry 16 (counting from one) and iYear entry 17.
            // Swapping two int parameters compiles without complaint but sends each value under
            // the other's element name.
            object[] results = this.Invoke("GetInputData", new object[] {
                        dSession,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew});
            // Casting a null reference to DataSet yields null rather than throwing. If the reply's
            // first element is null, callers get null back and must check for it before reading
            // tables.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards to the full overload with a null userState. Its parameter list must match the
        /// synchronous GetInputData so callers can switch between the two freely.
        /// </summary>
        public void GetInputDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew) {
            this.GetInputDataAsync(dSession, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetInputData. The returned DataSet is delivered only through
        /// GetInputDataCompleted, so a handler has to be attached before the call completes.
        /// </summary>
        public void GetInputDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, object userState) {
            // Creates the callback once per client instance. The same delegate then serves every
            // later GetInputData async call.
            if ((this.GetInputDataOperationCompleted == null)) {
                this.GetInputDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputDataOperationCompleted);
            }
            // Same 26 entries in the same order as the blocking call, followed by the callback
            // field and the caller's userState.
            this.InvokeAsync("GetInputData", new object[] {
                        dSession,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew}, this.GetInputDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires GetInputDataCompleted with typed args built from the raw results. When no handler
        /// is attached, the DataSet and any error are dropped.
        /// </summary>
        private void OnGetInputDataOperationCompleted(object arg) {
            if ((this.GetInputDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInputDataCompleted(this, new GetInputDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// LookupInputData takes 14 values and carries no prompt values. After the session come
        /// iInputID, iColumns, iLines, iTree, iYear, iPeriod, iBook, iReverse, iRounding and
        /// runDate, then the one string argument strLookupSet, followed by rowSeg and numSegs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupInputData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LookupInputData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, string strLookupSet, int rowSeg, int numSegs) {
            // Note where runDate sits: entry 11 here, but entry 23 in GetInputData. The lookup
            // call does not share the longer list's layout, so values cannot be copied between the
            // two by position.
            object[] results = this.Invoke("LookupInputData", new object[] {
                        dSession,
                        iInputID,
                        iColumns,
                        iLines,
                        iTree,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iRounding,
                        runDate,
                        strLookupSet,
                        rowSeg,
                        numSegs});
            // Same unchecked cast as the other DataSet calls: a null first element gives a null
            // DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-userState shortcut for LookupInputData. It adds nothing beyond forwarding the 14
        /// arguments.
        /// </summary>
        public void LookupInputDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, string strLookupSet, int rowSeg, int numSegs) {
            this.LookupInputDataAsync(dSession, iInputID, iColumns, iLines, iTree, iYear, iPeriod, iBook, iReverse, iRounding, runDate, strLookupSet, rowSeg, numSegs, null);
        }
        
        /// <summary>
        /// Starts the lookup asynchronously. The caller's userState comes back unchanged in
        /// LookupInputDataCompleted, which lets several pending lookups be matched to their
        /// replies.
        /// </summary>
        public void LookupInputDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, string strLookupSet, int rowSeg, int numSegs, object userState) {
            // Lazily binds OnLookupInputDataOperationCompleted. The field stays set for the
            // lifetime of the client.
            if ((this.LookupInputDataOperationCompleted == null)) {
                this.LookupInputDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupInputDataOperationCompleted);
            }
            // The 14 arguments are packed exactly as in LookupInputData so the server sees
            // identical requests from both forms.
            this.InvokeAsync("LookupInputData", new object[] {
                        dSession,
                        iInputID,
                        iColumns,
                        iLines,
                        iTree,
                        iYear,
                        iPeriod,
                        iBook,
                        iReverse,
                        iRounding,
                        runDate,
                        strLookupSet,
                        rowSeg,
                        numSegs}, this.LookupInputDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LookupInputDataCompleted once the async lookup ends. With no subscriber, nothing
        /// happens.
        /// </summary>
        private void OnLookupInputDataOperationCompleted(object arg) {
            if ((this.LookupInputDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupInputDataCompleted(this, new LookupInputDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetHRMasterData takes the same 26 values as GetInputData plus a trailing bLoadMaster
        /// flag, 27 in all. The flag must stay last in both the signature and the array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetHRMasterData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHRMasterData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            // The array ends with bNew then bLoadMaster, entries 26 and 27. Both are bools, so a
            // swap would compile and silently invert their meaning on the server.
            object[] results = this.Invoke("GetHRMasterData", new object[] {
                        dSession,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bLoadMaster});
            // Returns the reply's first element as a DataSet. A server fault never reaches this
            // line, because Invoke throws first.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full async overload, keeping the 27 arguments in order.
        /// </summary>
        public void GetHRMasterDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            this.GetHRMasterDataAsync(dSession, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, bLoadMaster, null);
        }
        
        /// <summary>
        /// Async GetHRMasterData. The typed result is available only inside
        /// GetHRMasterDataCompleted, after checking the args' Error and Cancelled flags.
        /// </summary>
        public void GetHRMasterDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster, object userState) {
            // One-time creation of the completion delegate for this operation, reused on every
            // later call.
            if ((this.GetHRMasterDataOperationCompleted == null)) {
                this.GetHRMasterDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHRMasterDataOperationCompleted);
            }
            // Same 27 entries as the blocking call, then the callback and userState consumed by
            // InvokeAsync.
            this.InvokeAsync("GetHRMasterData", new object[] {
                        dSession,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bLoadMaster}, this.GetHRMasterDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished GetHRMasterData call to subscribers. If none are attached, the
        /// outcome is lost.
        /// </summary>
        private void OnGetHRMasterDataOperationCompleted(object arg) {
            if ((this.GetHRMasterDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHRMasterDataCompleted(this, new GetHRMasterDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetHRDetailData matches GetHRMasterData except for a Guid, hr_uid, inserted as the
        /// second argument, giving 28 values. Everything after it shifts one place, so iInputID is
        /// entry 3 here instead of entry 2.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetHRDetailData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHRDetailData(System.Data.DataSet dSession, System.Guid hr_uid, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            // The Guid is serialized as text in its XML element. The order here must track the
            // signature, with hr_uid directly after the session DataSet.
            object[] results = this.Invoke("GetHRDetailData", new object[] {
                        dSession,
                        hr_uid,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bLoadMaster});
            // Casts element zero of the reply to a DataSet. A null element produces a null result
            // rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload. hr_uid is forwarded in the same second position as the
        /// signature.
        /// </summary>
        public void GetHRDetailDataAsync(System.Data.DataSet dSession, System.Guid hr_uid, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            this.GetHRDetailDataAsync(dSession, hr_uid, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, bLoadMaster, null);
        }
        
        /// <summary>
        /// Non-blocking GetHRDetailData. The DataSet is handed back through
        /// GetHRDetailDataCompleted together with the caller's userState.
        /// </summary>
        public void GetHRDetailDataAsync(System.Data.DataSet dSession, System.Guid hr_uid, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster, object userState) {
            // Creates the GetHRDetailData callback on first use only.
            if ((this.GetHRDetailDataOperationCompleted == null)) {
                this.GetHRDetailDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHRDetailDataOperationCompleted);
            }
            // 28 entries, identical in order to the synchronous request, followed by callback and
            // userState.
            this.InvokeAsync("GetHRDetailData", new object[] {
                        dSession,
                        hr_uid,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bLoadMaster}, this.GetHRDetailDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetHRDetailDataCompleted with the raw results wrapped in typed args, or does
        /// nothing if the event has no handler.
        /// </summary>
        private void OnGetHRDetailDataOperationCompleted(object arg) {
            if ((this.GetHRDetailDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHRDetailDataCompleted(this, new GetHRDetailDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetHRData has the same 27-parameter list as GetHRMasterData and differs only in the
        /// operation name sent. Calling one where the other was meant compiles cleanly and reaches
        /// a different server operation with identical values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetHRData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHRData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            // Operation name and argument order here must match the attribute and the signature
            // above. The name string picks which method's metadata Invoke uses for serialization.
            object[] results = this.Invoke("GetHRData", new object[] {
                        dSession,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bLoadMaster});
            // Unchecked cast of the reply's first element to DataSet, the same as the other data
            // calls.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full async overload with null userState.
        /// </summary>
        public void GetHRDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            this.GetHRDataAsync(dSession, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, bLoadMaster, null);
        }
        
        /// <summary>
        /// Async form of GetHRData. The result is delivered only through GetHRDataCompleted.
        /// </summary>
        public void GetHRDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster, object userState) {
            // Builds the completion delegate once and keeps it in the field for reuse.
            if ((this.GetHRDataOperationCompleted == null)) {
                this.GetHRDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHRDataOperationCompleted);
            }
            // Same 27-entry array as the synchronous GetHRData, plus callback and state.
            this.InvokeAsync("GetHRData", new object[] {
                        dSession,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bLoadMaster}, this.GetHRDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetHRDataCompleted once the reply is in. An unsubscribed event drops the result
        /// silently.
        /// </summary>
        private void OnGetHRDataOperationCompleted(object arg) {
            if ((this.GetHRDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHRDataCompleted(this, new GetHRDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetCapitalData takes exactly the 26 values of GetInputData in the same order, with no
        /// bLoadMaster flag. An argument list built for one fits the other.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCapitalData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCapitalData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew) {
            // Packs the 26 values positionally for Invoke. Any reordering must be made in the
            // signature and here together.
            object[] results = this.Invoke("GetCapitalData", new object[] {
                        dSession,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew});
            // Returns the first reply element cast to DataSet, or null if that element is null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience overload for GetCapitalData.
        /// </summary>
        public void GetCapitalDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew) {
            this.GetCapitalDataAsync(dSession, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, null);
        }
        
        /// <summary>
        /// Starts GetCapitalData asynchronously and returns immediately. The result arrives through
        /// GetCapitalDataCompleted.
        /// </summary>
        public void GetCapitalDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, object userState) {
            // The callback field is filled on first use and reused after that.
            if ((this.GetCapitalDataOperationCompleted == null)) {
                this.GetCapitalDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCapitalDataOperationCompleted);
            }
            // Mirrors the synchronous request's 26 entries, followed by the callback and
            // userState.
            this.InvokeAsync("GetCapitalData", new object[] {
                        dSession,
                        iInputID,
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
                        iSuppressLines,
                        runDate,
                        iLabel,
                        iAllowExpand,
                        bNew}, this.GetCapitalDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the raw completion into GetCapitalDataCompletedEventArgs and raises the event
        /// if a handler is attached.
        /// </summary>
        private void OnGetCapitalDataOperationCompleted(object arg) {
            if ((this.GetCapitalDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCapitalDataCompleted(this, new GetCapitalDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// CheckPayGradeUsage sends only three values: the session, the int iInputDef and a Guid
        /// pgUID. It returns the server's integer answer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckPayGradeUsage", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckPayGradeUsage(System.Data.DataSet dSession, int iInputDef, System.Guid pgUID) {
            // Short array: session, iInputDef, pgUID, in that order.
            object[] results = this.Invoke("CheckPayGradeUsage", new object[] {
                        dSession,
                        iInputDef,
                        pgUID});
            // Unboxes element zero to int. The cast throws if the reply element is null or of
            // another type.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void CheckPayGradeUsageAsync(System.Data.DataSet dSession, int iInputDef, System.Guid pgUID) {
            this.CheckPayGradeUsageAsync(dSession, iInputDef, pgUID, null);
        }
        
        /// <summary>
        /// Async usage check. The integer result comes back through CheckPayGradeUsageCompleted.
        /// </summary>
        public void CheckPayGradeUsageAsync(System.Data.DataSet dSession, int iInputDef, System.Guid pgUID, object userState) {
            // Creates the completion delegate once per client instance.
            if ((this.CheckPayGradeUsageOperationCompleted == null)) {
                this.CheckPayGradeUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckPayGradeUsageOperationCompleted);
            }
            this.InvokeAsync("CheckPayGradeUsage", new object[] {
                        dSession,
                        iInputDef,
                        pgUID}, this.CheckPayGradeUsageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckPayGradeUsageCompleted, or drops the result when nothing is subscribed.
        /// </summary>
        private void OnCheckPayGradeUsageOperationCompleted(object arg) {
            if ((this.CheckPayGradeUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckPayGradeUsageCompleted(this, new CheckPayGradeUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as CheckPayGradeUsage, three values with an integer result, but the Guid is
        /// ctUID and the operation name differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckCapitalTypeUsage", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckCapitalTypeUsage(System.Data.DataSet dSession, int iInputDef, System.Guid ctUID) {
            // Session, iInputDef and ctUID, packed in signature order.
            object[] results = this.Invoke("CheckCapitalTypeUsage", new object[] {
                        dSession,
                        iInputDef,
                        ctUID});
            // Unboxes the integer answer from element zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null-userState shortcut that forwards the three arguments.
        /// </summary>
        public void CheckCapitalTypeUsageAsync(System.Data.DataSet dSession, int iInputDef, System.Guid ctUID) {
            this.CheckCapitalTypeUsageAsync(dSession, iInputDef, ctUID, null);
        }
        
        /// <summary>
        /// Async form. The outcome is reported through CheckCapitalTypeUsageCompleted.
        /// </summary>
        public void CheckCapitalTypeUsageAsync(System.Data.DataSet dSession, int iInputDef, System.Guid ctUID, object userState) {
            // Lazily creates and caches the completion callback.
            if ((this.CheckCapitalTypeUsageOperationCompleted == null)) {
                this.CheckCapitalTypeUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCapitalTypeUsageOperationCompleted);
            }
            this.InvokeAsync("CheckCapitalTypeUsage", new object[] {
                        dSession,
                        iInputDef,
                        ctUID}, this.CheckCapitalTypeUsageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckCapitalTypeUsageCompleted with typed args if a handler exists.
        /// </summary>
        private void OnCheckCapitalTypeUsageOperationCompleted(object arg) {
            if ((this.CheckCapitalTypeUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCapitalTypeUsageCompleted(this, new CheckCapitalTypeUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ReleaseInputTempData returns nothing: it sends the session, iInputID and runDate and
        /// only confirms the call completed. A fault still throws from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseInputTempData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReleaseInputTempData(System.Data.DataSet dSession, int iInputID, decimal runDate) {
            // The results array from Invoke is ignored, because this operation returns no value.
            this.Invoke("ReleaseInputTempData", new object[] {
                        dSession,
                        iInputID,
                        runDate});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ReleaseInputTempDataAsync(System.Data.DataSet dSession, int iInputID, decimal runDate) {
            this.ReleaseInputTempDataAsync(dSession, iInputID, runDate, null);
        }
        
        /// <summary>
        /// Starts the release without blocking. Completion, or an error, arrives through
        /// ReleaseInputTempDataCompleted.
        /// </summary>
        public void ReleaseInputTempDataAsync(System.Data.DataSet dSession, int iInputID, decimal runDate, object userState) {
            // One-time creation of the completion delegate for this operation.
            if ((this.ReleaseInputTempDataOperationCompleted == null)) {
                this.ReleaseInputTempDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseInputTempDataOperationCompleted);
            }
            this.InvokeAsync("ReleaseInputTempData", new object[] {
                        dSession,
                        iInputID,
                        runDate}, this.ReleaseInputTempDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the void operation. Only the error, cancellation flag and
        /// userState are forwarded.
        /// </summary>
        private void OnReleaseInputTempDataOperationCompleted(object arg) {
            if ((this.ReleaseInputTempDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The plain AsyncCompletedEventArgs is used here instead of a typed subclass,
                // because there is no result to carry and invokeArgs.Results is not passed on.
                this.ReleaseInputTempDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetInputLock takes 13 values, the session, iInputID and the eleven prompts iPrompt0 to
        /// iPrompt10, and returns a DataSet. Only a blocking form appears here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputLock(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10) {
            // Array order: session, iInputID, then iPrompt0 through iPrompt10. iPrompt10 is the
            // 13th and last entry.
            object[] results = this.Invoke("GetInputLock", new object[] {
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
                        iPrompt10});
            // Casts the reply's first element to DataSet. A null element gives null, and a fault
            // has already been thrown by Invoke.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}

#pragma warning restore 1591
