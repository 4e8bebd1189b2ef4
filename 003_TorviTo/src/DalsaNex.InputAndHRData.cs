#pragma warning disable 1591

namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts PreCheckInputData without blocking and returns the handle that
        /// EndPreCheckInputData needs. The callback runs on a worker thread when the reply arrives,
        /// not on the caller's synchronization context.
        /// </summary>
        public System.IAsyncResult BeginPreCheckInputData(System.Data.DataSet dSession, int iType, int iInputDefID, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, System.AsyncCallback callback, object asyncState) {
            // The name string must match a method on this class that carries the SOAP method
            // attribute, because the framework reads the wire shape from that method. The array is
            // matched to that method's parameters by position. With sixteen int values in a row, a
            // swapped pair still compiles and silently sends the wrong values.
            return this.BeginInvoke("PreCheckInputData", new object[] {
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
                        seg10}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this exactly once per handle from BeginPreCheckInputData. It blocks until the reply
        /// is in and rethrows any SOAP or transport failure of that call.
        /// </summary>
        public int EndPreCheckInputData(System.IAsyncResult asyncResult) {
            // No parameter is ref or out, so the return value at index 0 is the only entry.
            object[] results = this.EndInvoke(asyncResult);
            // The unboxing cast needs the reply to carry an int. Any other type throws here rather
            // than at the service.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The result comes back through OnPreCheckInputDataOperationCompleted on the
        /// synchronization context that is current at this call, so a UI thread gets its completion
        /// on that same thread. userState tags the call for CancelAsync. It must differ from the
        /// state of any call still pending on this instance, or InvokeAsync throws.
        /// </summary>
        public void PreCheckInputDataAsync(System.Data.DataSet dSession, int iType, int iInputDefID, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, object userState) {
            // The delegate is built on first use and then reused for every later call on this
            // instance.
            if ((this.PreCheckInputDataOperationCompleted == null)) {
                this.PreCheckInputDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreCheckInputDataOperationCompleted);
            }
            // Same positional rule as BeginPreCheckInputData. Keep the three argument lists for
            // this operation in the same order.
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
        
        public void PreCheckInputDataAsync(System.Data.DataSet dSession, int iType, int iInputDefID, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10) {
            this.PreCheckInputDataAsync(dSession, iType, iInputDefID, iYear, iPeriod, scenario, seg00, seg01, seg02, seg03, seg04, seg05, seg06, seg07, seg08, seg09, seg10, null);
        }
        
        /// <summary>
        /// This runs once per finished call. With no subscriber the outcome is dropped, so an error
        /// from a call nobody listens to is never seen.
        /// </summary>
        private void OnPreCheckInputDataOperationCompleted(object arg) {
            if ((this.preCheckInputDataCompletedHandler != null)) {
                // InvokeAsync always hands this callback an InvokeCompletedEventArgs, so the cast
                // holds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error and Cancelled pass through unchanged. Do not read a result when
                // Error is set or Cancelled is true.
                this.raise_PreCheckInputDataCompleted(this, new PreCheckInputDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that waits for the reply or for this instance's Timeout, whichever comes
        /// first. In wrapped literal style each argument is written as a child element named after
        /// its parameter, so renaming a parameter here changes the XML the service receives. The
        /// MarshalAs attribute on bNew only matters for native interop and plays no part in the
        /// SOAP XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew) {
            // The order must follow the parameter list exactly. All values except dSession,
            // runDate and bNew are int (23 of them), so a misplaced one is not caught by the
            // compiler.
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
            // dSession goes out by value. Changes the service makes to it do not come back; only
            // this returned DataSet does.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start for GetInputData. Pair it with exactly one EndGetInputData on the
        /// returned handle.
        /// </summary>
        public System.IAsyncResult BeginGetInputData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, System.AsyncCallback callback, object asyncState) {
            // Must list the same values in the same order as GetInputData, with callback and
            // asyncState kept outside the array.
            return this.BeginInvoke("GetInputData", new object[] {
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
                        bNew}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetInputData(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the call started by BeginGetInputData.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// userState must be unique among this instance's pending calls. The completion comes back
        /// on the caller's synchronization context.
        /// </summary>
        public void GetInputDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, object userState) {
            if ((this.GetInputDataOperationCompleted == null)) {
                this.GetInputDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputDataOperationCompleted);
            }
            // Same order as GetInputData; the completion delegate is shared by all calls of this
            // operation.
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
        
        public void GetInputDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew) {
            this.GetInputDataAsync(dSession, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, null);
        }
        
        /// <summary>
        /// With no subscriber, both the DataSet and any error are discarded.
        /// </summary>
        private void OnGetInputDataOperationCompleted(object arg) {
            if ((this.getInputDataCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetInputDataCompleted(this, new GetInputDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Narrower than GetInputData: it takes no prompts, no iSuppressLines, no iLabel, no
        /// iAllowExpand and no bNew. strLookupSet, rowSeg and numSegs come after runDate. Do not
        /// copy argument lists between the two operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupInputData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LookupInputData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, string strLookupSet, int rowSeg, int numSegs) {
            // Positional match to the parameter list above. Apart from dSession, runDate and
            // strLookupSet every value is int, so swaps compile silently.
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
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of LookupInputData. Its argument order must match the synchronous method.
        /// </summary>
        public System.IAsyncResult BeginLookupInputData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, string strLookupSet, int rowSeg, int numSegs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupInputData", new object[] {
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
                        numSegs}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this once per handle; it rethrows the call's failure.
        /// </summary>
        public System.Data.DataSet EndLookupInputData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// userState must not repeat while an earlier call with the same state is still pending on
        /// this instance.
        /// </summary>
        public void LookupInputDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, string strLookupSet, int rowSeg, int numSegs, object userState) {
            if ((this.LookupInputDataOperationCompleted == null)) {
                this.LookupInputDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupInputDataOperationCompleted);
            }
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
        
        public void LookupInputDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, string strLookupSet, int rowSeg, int numSegs) {
            this.LookupInputDataAsync(dSession, iInputID, iColumns, iLines, iTree, iYear, iPeriod, iBook, iReverse, iRounding, runDate, strLookupSet, rowSeg, numSegs, null);
        }
        
        /// <summary>
        /// The outcome is lost when nothing is subscribed.
        /// </summary>
        private void OnLookupInputDataOperationCompleted(object arg) {
            if ((this.lookupInputDataCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_LookupInputDataCompleted(this, new LookupInputDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same list as GetInputData plus bLoadMaster as the last value. The extra element changes
        /// the request, so this operation is not interchangeable with GetInputData. Neither
        /// MarshalAs attribute affects the XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetHRMasterData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHRMasterData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLoadMaster) {
            // bLoadMaster must stay last to line up with the parameter list; every earlier
            // position matches GetInputData.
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
            // Only this DataSet returns; changes to dSession made by the service are not sent
            // back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetHRMasterData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLoadMaster, System.AsyncCallback callback, object asyncState) {
            // Must stay in step with GetHRMasterData's order, including bLoadMaster at the end.
            return this.BeginInvoke("GetHRMasterData", new object[] {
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
                        bLoadMaster}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until done and rethrows the failure of the started call.
        /// </summary>
        public System.Data.DataSet EndGetHRMasterData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// userState must be unique among this instance's pending calls. Completion is posted to
        /// the caller's synchronization context.
        /// </summary>
        public void GetHRMasterDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLoadMaster, object userState) {
            if ((this.GetHRMasterDataOperationCompleted == null)) {
                this.GetHRMasterDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHRMasterDataOperationCompleted);
            }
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
        
        public void GetHRMasterDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLoadMaster) {
            this.GetHRMasterDataAsync(dSession, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, bLoadMaster, null);
        }
        
        /// <summary>
        /// An error from a call with no subscriber is never surfaced.
        /// </summary>
        private void OnGetHRMasterDataOperationCompleted(object arg) {
            if ((this.getHRMasterDataCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetHRMasterDataCompleted(this, new GetHRMasterDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// hr_uid sits second, right after dSession, so every later value is one place further on
        /// than in GetHRMasterData. Copying an argument list between the two shifts all of them.
        /// The Guid travels as its text form in the XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetHRDetailData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHRDetailData(System.Data.DataSet dSession, System.Guid hr_uid, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLoadMaster) {
            // Positional against the list above; hr_uid must stay at index 1.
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
            // dSession is one-way here too, and only this DataSet comes back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetHRDetailData(System.Data.DataSet dSession, System.Guid hr_uid, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLoadMaster, System.AsyncCallback callback, object asyncState) {
            // Same order as GetHRDetailData, with hr_uid at index 1.
            return this.BeginInvoke("GetHRDetailData", new object[] {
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
                        bLoadMaster}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this once per handle from BeginGetHRDetailData; it rethrows the call's failure.
        /// </summary>
        public System.Data.DataSet EndGetHRDetailData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// userState must differ from any state still pending on this instance. The completion
        /// returns on the caller's synchronization context.
        /// </summary>
        public void GetHRDetailDataAsync(System.Data.DataSet dSession, System.Guid hr_uid, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLoadMaster, object userState) {
            if ((this.GetHRDetailDataOperationCompleted == null)) {
                this.GetHRDetailDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHRDetailDataOperationCompleted);
            }
            // hr_uid at index 1 and bLoadMaster last, as in GetHRDetailData.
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
        
        public void GetHRDetailDataAsync(System.Data.DataSet dSession, System.Guid hr_uid, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNew, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLoadMaster) {
            this.GetHRDetailDataAsync(dSession, hr_uid, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, bLoadMaster, null);
        }
        
        /// <summary>
        /// When nothing is subscribed, both the result and any error of the call are dropped.
        /// </summary>
        private void OnGetHRDetailDataOperationCompleted(object arg) {
            if ((this.getHRDetailDataCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetHRDetailDataCompleted(this, new GetHRDetailDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
