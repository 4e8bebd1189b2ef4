/*
 * Client-side proxy methods for six SOAP operations on a remote service, all carried on the
 * DalsaNex web-service client. Three operations read report-style DataSets (GetHRData,
 * GetCapitalData and GetCustomEntryData), two save an edited DataSet (SaveHRManagement and
 * SaveCustomManagement), and one returns a usage count for a pay grade (CheckPayGradeUsage). Most
 * operations come in three calling styles that share one wire format: a blocking call through
 * Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-based Async overload
 * through InvokeAsync. Each Async overload lazily creates a cached SendOrPostCallback field. When
 * the call finishes, that callback converts the library's InvokeCompletedEventArgs into an
 * operation-specific event argument and raises the matching completed event only if a handler is
 * attached. The session DataSet travels as the first argument of every operation.
 */
namespace TorviTo {
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Makes a blocking GetHRData request and returns the DataSet from the response. The
        /// attribute fixes the SOAP action and the request and response namespaces. With
        /// document/literal, wrapped style, the parameters are serialized as child elements of one
        /// wrapper element named after the operation, so parameter names and order are part of the
        /// contract with the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetHRData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHRData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            // Invoke looks up this method's serialization metadata by the string name, so the name
            // must match the method exactly. The array must list the 27 arguments in signature
            // order: the session, five layout ints, iPrompt0 to iPrompt10, six period and format
            // ints, runDate, iLabel, iAllowExpand, bNew and bLoadMaster. A SOAP fault from the
            // server surfaces here as an exception.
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
            // Invoke returns the return value at index 0. The cast assumes the response element
            // deserialized as a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the same GetHRData request without blocking and returns the IAsyncResult that
        /// EndGetHRData needs. It takes 29 parameters: the 27 request values, then the library's
        /// callback and caller state, which are not sent to the server.
        /// </summary>
        public System.IAsyncResult BeginGetHRData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster, System.AsyncCallback callback, object asyncState) {
            // The argument order here has to stay identical to the synchronous GetHRData, because
            // both calls serialize against the same method metadata.
            return this.BeginInvoke("GetHRData", new object[] {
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
        /// Completes a call started by BeginGetHRData. It blocks until the response arrives if it
        /// has not arrived yet.
        /// </summary>
        public System.Data.DataSet EndGetHRData(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any transport error or SOAP fault raised during the background
            // call, so failures appear here rather than in BeginGetHRData.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 holds the returned DataSet, as in the synchronous path.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Convenience overload that starts the event-based call with a null userState. A null
        /// state is not distinct, so it cannot tell apart several calls that are pending at the
        /// same time.
        /// </summary>
        public void GetHRDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            this.GetHRDataAsync(dSession, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, bLoadMaster, null);
        }
        
        /// <summary>
        /// Starts GetHRData in the event-based pattern. The result is delivered later through
        /// OnGetHRDataOperationCompleted instead of being returned.
        /// </summary>
        public void GetHRDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster, object userState) {
            // The completion delegate is built on first use and kept in a field, so later calls
            // reuse one SendOrPostCallback instead of allocating a new one each time.
            if ((this.GetHRDataOperationCompleted == null)) {
                this.GetHRDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHRDataOperationCompleted);
            }
            // InvokeAsync runs the request in the background and posts the completion delegate
            // back through the synchronization context captured at the call. userState is handed
            // back unchanged in the completion arguments so the caller can match each response to
            // its request.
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
        /// Receives the library's completion notice for GetHRData and forwards it as a
        /// GetHRDataCompletedEventArgs.
        /// </summary>
        private void OnGetHRDataOperationCompleted(object arg) {
            // When no handler is attached, the result, including any error, is dropped without
            // raising anything.
            if ((this.getHRDataCompletedHandler != null)) {
                // For InvokeAsync completions, the argument passed to the SendOrPostCallback is an
                // InvokeCompletedEventArgs, which carries the raw result array, the error, the
                // cancellation flag and the user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed through as received, so any typed access to the
                // DataSet is left to GetHRDataCompletedEventArgs and to whoever reads it.
                this.raise_GetHRDataCompleted(this, new GetHRDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetCapitalData request. Its parameter list matches GetHRData except that it has
        /// no bLoadMaster, so it sends 26 values instead of 27.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCapitalData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCapitalData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew) {
            // The array must stay in signature order and end at bNew. Adding or reordering entries
            // would misalign it with the serialization metadata for this method.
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
            // Returns the deserialized DataSet found at index 0 of the response values.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the GetCapitalData pair. It takes 28 parameters: the 26 request values,
        /// the callback and the caller state.
        /// </summary>
        public System.IAsyncResult BeginGetCapitalData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCapitalData", new object[] {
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
        
        /// <summary>
        /// Ends a GetCapitalData call started by BeginGetCapitalData. It blocks if the call is
        /// still pending and rethrows any failure from the request.
        /// </summary>
        public System.Data.DataSet EndGetCapitalData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based GetCapitalData call with a null userState, so the completion
        /// cannot identify which of several pending calls it belongs to.
        /// </summary>
        public void GetCapitalDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew) {
            this.GetCapitalDataAsync(dSession, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, null);
        }
        
        /// <summary>
        /// Event-based GetCapitalData. The cached completion delegate routes the response to
        /// OnGetCapitalDataOperationCompleted.
        /// </summary>
        public void GetCapitalDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, object userState) {
            // Same lazy, one-time creation of the completion delegate as the other Async
            // overloads, using this operation's own field.
            if ((this.GetCapitalDataOperationCompleted == null)) {
                this.GetCapitalDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCapitalDataOperationCompleted);
            }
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
        /// Converts the GetCapitalData completion into GetCapitalDataCompletedEventArgs and raises
        /// the event only when a handler is present.
        /// </summary>
        private void OnGetCapitalDataOperationCompleted(object arg) {
            if ((this.getCapitalDataCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied over as is. When Error is
                // set, Results is not meant to be read.
                this.raise_GetCapitalDataCompleted(this, new GetCapitalDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetCustomEntryData request. It has the same 27-parameter shape as GetHRData,
        /// including bLoadMaster, but it is sent under its own SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCustomEntryData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCustomEntryData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            // The order of the 27 values must match the signature, with bLoadMaster last.
            object[] results = this.Invoke("GetCustomEntryData", new object[] {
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
            // The DataSet is read from index 0 of Invoke's result array.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the GetCustomEntryData pair. The IAsyncResult it returns must be passed to
        /// EndGetCustomEntryData to get the DataSet or the error.
        /// </summary>
        public System.IAsyncResult BeginGetCustomEntryData(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCustomEntryData", new object[] {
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
        /// Waits for and unwraps the GetCustomEntryData response. Errors from the background
        /// request are rethrown here.
        /// </summary>
        public System.Data.DataSet EndGetCustomEntryData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Starts the event-based GetCustomEntryData call with a null userState.
        /// </summary>
        public void GetCustomEntryDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster) {
            this.GetCustomEntryDataAsync(dSession, iInputID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, bLoadMaster, null);
        }
        
        /// <summary>
        /// Event-based GetCustomEntryData. The completion arrives through
        /// OnGetCustomEntryDataOperationCompleted on the captured synchronization context.
        /// </summary>
        public void GetCustomEntryDataAsync(System.Data.DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster, object userState) {
            if ((this.GetCustomEntryDataOperationCompleted == null)) {
                this.GetCustomEntryDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomEntryDataOperationCompleted);
            }
            this.InvokeAsync("GetCustomEntryData", new object[] {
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
                        bLoadMaster}, this.GetCustomEntryDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the GetCustomEntryData completion in GetCustomEntryDataCompletedEventArgs and
        /// raises it only if a handler is subscribed.
        /// </summary>
        private void OnGetCustomEntryDataOperationCompleted(object arg) {
            if ((this.getCustomEntryDataCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetCustomEntryDataCompleted(this, new GetCustomEntryDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking SaveHRManagement request. It sends the session, the DataSet to save, two flags
        /// and an int, and returns a DataSet from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SaveHRManagement", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SaveHRManagement(System.Data.DataSet dSession, System.Data.DataSet dSave, bool bRecalc, bool bMaster, int iInputDef) {
            // The five values are serialized in signature order: dSession, dSave, bRecalc,
            // bMaster, iInputDef.
            object[] results = this.Invoke("SaveHRManagement", new object[] {
                        dSession,
                        dSave,
                        bRecalc,
                        bMaster,
                        iInputDef});
            // Index 0 carries the DataSet the operation returns.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of SaveHRManagement. The same five values are sent, followed by the callback
        /// and the caller state.
        /// </summary>
        public System.IAsyncResult BeginSaveHRManagement(System.Data.DataSet dSession, System.Data.DataSet dSave, bool bRecalc, bool bMaster, int iInputDef, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveHRManagement", new object[] {
                        dSession,
                        dSave,
                        bRecalc,
                        bMaster,
                        iInputDef}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a SaveHRManagement call. It blocks until the response arrives and rethrows any
        /// failure.
        /// </summary>
        public System.Data.DataSet EndSaveHRManagement(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Starts the event-based SaveHRManagement call with a null userState.
        /// </summary>
        public void SaveHRManagementAsync(System.Data.DataSet dSession, System.Data.DataSet dSave, bool bRecalc, bool bMaster, int iInputDef) {
            this.SaveHRManagementAsync(dSession, dSave, bRecalc, bMaster, iInputDef, null);
        }
        
        /// <summary>
        /// Event-based SaveHRManagement, following the same cached-delegate and InvokeAsync flow as
        /// the read operations.
        /// </summary>
        public void SaveHRManagementAsync(System.Data.DataSet dSession, System.Data.DataSet dSave, bool bRecalc, bool bMaster, int iInputDef, object userState) {
            if ((this.SaveHRManagementOperationCompleted == null)) {
                this.SaveHRManagementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveHRManagementOperationCompleted);
            }
            this.InvokeAsync("SaveHRManagement", new object[] {
                        dSession,
                        dSave,
                        bRecalc,
                        bMaster,
                        iInputDef}, this.SaveHRManagementOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the SaveHRManagement completed event with SaveHRManagementCompletedEventArgs,
        /// which carries the raw Results.
        /// </summary>
        private void OnSaveHRManagementOperationCompleted(object arg) {
            if ((this.saveHRManagementCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_SaveHRManagementCompleted(this, new SaveHRManagementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking SaveCustomManagement request. Its arguments match SaveHRManagement, but the
        /// method returns nothing, so success is shown only by the absence of an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SaveCustomManagement", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveCustomManagement(System.Data.DataSet dSession, System.Data.DataSet dSave, bool bRecalc, bool bMaster, int iInputDef) {
            // The result array from Invoke is discarded because the operation defines no return
            // value.
            this.Invoke("SaveCustomManagement", new object[] {
                        dSession,
                        dSave,
                        bRecalc,
                        bMaster,
                        iInputDef});
        }
        
        /// <summary>
        /// Begin half of SaveCustomManagement. The same five values are sent, plus the callback and
        /// the caller state.
        /// </summary>
        public System.IAsyncResult BeginSaveCustomManagement(System.Data.DataSet dSession, System.Data.DataSet dSave, bool bRecalc, bool bMaster, int iInputDef, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveCustomManagement", new object[] {
                        dSession,
                        dSave,
                        bRecalc,
                        bMaster,
                        iInputDef}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is still required. It waits for completion and rethrows any failure, even
        /// though there is no value to return.
        /// </summary>
        public void EndSaveCustomManagement(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Starts the event-based SaveCustomManagement call with a null userState.
        /// </summary>
        public void SaveCustomManagementAsync(System.Data.DataSet dSession, System.Data.DataSet dSave, bool bRecalc, bool bMaster, int iInputDef) {
            this.SaveCustomManagementAsync(dSession, dSave, bRecalc, bMaster, iInputDef, null);
        }
        
        /// <summary>
        /// Event-based SaveCustomManagement. The completion is routed through
        /// OnSaveCustomManagementOperationCompleted.
        /// </summary>
        public void SaveCustomManagementAsync(System.Data.DataSet dSession, System.Data.DataSet dSave, bool bRecalc, bool bMaster, int iInputDef, object userState) {
            if ((this.SaveCustomManagementOperationCompleted == null)) {
                this.SaveCustomManagementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCustomManagementOperationCompleted);
            }
            this.InvokeAsync("SaveCustomManagement", new object[] {
                        dSession,
                        dSave,
                        bRecalc,
                        bMaster,
                        iInputDef}, this.SaveCustomManagementOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles SaveCustomManagement completion. Because no value comes back, only the status
        /// fields are forwarded.
        /// </summary>
        private void OnSaveCustomManagementOperationCompleted(object arg) {
            if ((this.saveCustomManagementCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the general AsyncCompletedEventArgs instead of an operation-specific type,
                // so Results is not passed on and handlers can read only Error, Cancelled and
                // UserState.
                this.raise_SaveCustomManagementCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking CheckPayGradeUsage request. It sends the session, an int and the pay grade
        /// Guid, and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckPayGradeUsage", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckPayGradeUsage(System.Data.DataSet dSession, int iInputDef, System.Guid pgUID) {
            // The three values are serialized in the order dSession, iInputDef, pgUID.
            object[] results = this.Invoke("CheckPayGradeUsage", new object[] {
                        dSession,
                        iInputDef,
                        pgUID});
            // Unboxes the int stored at index 0 of the response values.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of CheckPayGradeUsage. The same three values are sent, plus the callback and
        /// the caller state.
        /// </summary>
        public System.IAsyncResult BeginCheckPayGradeUsage(System.Data.DataSet dSession, int iInputDef, System.Guid pgUID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckPayGradeUsage", new object[] {
                        dSession,
                        iInputDef,
                        pgUID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a CheckPayGradeUsage call, rethrows any failure from the request and unboxes
        /// the int at index 0.
        /// </summary>
        public int EndCheckPayGradeUsage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
}
