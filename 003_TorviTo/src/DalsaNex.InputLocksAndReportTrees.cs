/*
 * Wraps remote SOAP operations as typed methods on DalsaNex, a SoapHttpClientProtocol proxy, in up
 * to three styles per operation: a blocking call, a Begin/End pair built on IAsyncResult, and an
 * event-based Async method. The Async method routes its completion through a private
 * On…OperationCompleted handler to a public …Completed event. Every style packs its arguments into
 * an object array in a fixed order and passes it to the base class with the operation's name, then
 * casts element zero of the returned array to a DataSet or an int. Shared state is limited to one
 * lazily created SendOrPostCallback field per operation and whatever handlers callers attach to
 * the completion events. A Begin call must be paired with its End call to obtain either the result
 * or the error.
 */
namespace TorviTo {
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the call without blocking and returns at once. BeginInvoke looks up the proxy
        /// method by the name passed, so the string must match that method exactly. The
        /// IAsyncResult it returns is what EndGetCatalogView needs, and callback, if given, runs
        /// once the response has arrived.
        /// </summary>
        public System.IAsyncResult BeginGetCatalogView(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // The array order is the order of the child elements the request carries, so it must
            // follow the method's parameter order.
            object[] parameters = new object[] {
                    dSession};
            return this.BeginInvoke("GetCatalogView", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Waits, if needed, for the call started by BeginGetCatalogView to finish. Errors from
        /// that call, such as a SOAP fault or a transport failure, are thrown here rather than from
        /// the Begin method.
        /// </summary>
        public System.Data.DataSet EndGetCatalogView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Element zero holds the operation's return value. A null value casts to a null
            // DataSet without throwing, so callers should check for null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based form of GetCatalogView. It returns immediately, and the result is later
        /// delivered through the GetCatalogViewCompleted event, tagged with userState so a handler
        /// can tell concurrent calls apart.
        /// </summary>
        public void GetCatalogViewAsync(System.Data.DataSet dSession, object userState) {
            // The delegate is built on first use and cached in the field, so later calls reuse the
            // same SendOrPostCallback instead of allocating a new one.
            if ((this.GetCatalogViewOperationCompleted == null)) {
                this.GetCatalogViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCatalogViewOperationCompleted);
            }
            object[] parameters = new object[] {
                    dSession};
            // InvokeAsync captures the caller's synchronization context. The cached callback is
            // therefore posted back to that context when the call ends, for example the UI thread
            // in a forms application.
            this.InvokeAsync("GetCatalogView", parameters, this.GetCatalogViewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers receive no caller tag for
        /// this call.
        /// </summary>
        public void GetCatalogViewAsync(System.Data.DataSet dSession) {
            this.GetCatalogViewAsync(dSession, null);
        }
        
        /// <summary>
        /// Runs on the captured context after InvokeAsync finishes. If no handler is attached to
        /// GetCatalogViewCompleted, the result and any error are dropped silently.
        /// </summary>
        private void OnGetCatalogViewOperationCompleted(object arg) {
            if ((this.GetCatalogViewCompleted != null)) {
                // The base class always hands this callback an InvokeCompletedEventArgs, so the
                // cast matches what InvokeAsync supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array, error, cancel flag and caller state are copied into the
                // typed event args, which read the DataSet from the results when a handler asks
                // for it.
                this.GetCatalogViewCompleted(this, new GetCatalogViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking export call with three arguments. Literal use with Wrapped style sends
        /// dSession, dExport and bIncludeSegments as child elements of one element named after the
        /// operation, in the order the array below lists them. The operation name keeps its
        /// spelling as written, and every string below must match it letter for letter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCatlogExportData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCatlogExportData(System.Data.DataSet dSession, System.Data.DataSet dExport, bool bIncludeSegments) {
            // Invoke serializes the request, waits for the response on the calling thread, and
            // throws on a SOAP fault or HTTP failure instead of returning.
            object[] results = this.Invoke("GetCatlogExportData", new object[] {
                        dSession,
                        dExport,
                        bIncludeSegments});
            // The single return value is expected to be a DataSet. A null response yields null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the export call. The bool argument is boxed into the object array like the
        /// DataSets and sent in third position.
        /// </summary>
        public System.IAsyncResult BeginGetCatlogExportData(System.Data.DataSet dSession, System.Data.DataSet dExport, bool bIncludeSegments, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession,
                    dExport,
                    bIncludeSegments};
            return this.BeginInvoke("GetCatlogExportData", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetCatlogExportData call and throws any error the call produced.
        /// </summary>
        public System.Data.DataSet EndGetCatlogExportData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based export. The outcome arrives through GetCatlogExportDataCompleted on the
        /// caller's synchronization context.
        /// </summary>
        public void GetCatlogExportDataAsync(System.Data.DataSet dSession, System.Data.DataSet dExport, bool bIncludeSegments, object userState) {
            // Lazily creates and caches the completion delegate, as each Async method in this
            // class does.
            if ((this.GetCatlogExportDataOperationCompleted == null)) {
                this.GetCatlogExportDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCatlogExportDataOperationCompleted);
            }
            object[] parameters = new object[] {
                    dSession,
                    dExport,
                    bIncludeSegments};
            // The operation name and the cached callback tie this request to
            // OnGetCatlogExportDataOperationCompleted.
            this.InvokeAsync("GetCatlogExportData", parameters, this.GetCatlogExportDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same as the four-argument overload with a null userState.
        /// </summary>
        public void GetCatlogExportDataAsync(System.Data.DataSet dSession, System.Data.DataSet dExport, bool bIncludeSegments) {
            this.GetCatlogExportDataAsync(dSession, dExport, bIncludeSegments, null);
        }
        
        /// <summary>
        /// Raises GetCatlogExportDataCompleted only when a handler is attached. Otherwise the
        /// finished call leaves no trace.
        /// </summary>
        private void OnGetCatlogExportDataOperationCompleted(object arg) {
            if ((this.GetCatlogExportDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCatlogExportDataCompleted(this, new GetCatlogExportDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call with seven positional arguments. The four ints and the bool are boxed into
        /// the array, and swapping two int arguments of the same type would compile but send wrong
        /// values, so keep their order unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RawDataView", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RawDataView(System.Data.DataSet dSession, int iSegments, System.Data.DataSet dFilterSet, int iYear, int iPeriod, int iBook, bool bTransactions) {
            // The array order must match the parameter list, because the wrapped request is built
            // element by element from it.
            object[] results = this.Invoke("RawDataView", new object[] {
                        dSession,
                        iSegments,
                        dFilterSet,
                        iYear,
                        iPeriod,
                        iBook,
                        bTransactions});
            // Returns the DataSet found in element zero, or null if the response carried none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RawDataView. It takes the same seven arguments followed by callback and
        /// asyncState, which the base class keeps for the matching End call.
        /// </summary>
        public System.IAsyncResult BeginRawDataView(System.Data.DataSet dSession, int iSegments, System.Data.DataSet dFilterSet, int iYear, int iPeriod, int iBook, bool bTransactions, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession,
                    iSegments,
                    dFilterSet,
                    iYear,
                    iPeriod,
                    iBook,
                    bTransactions};
            // The string names the same operation as the blocking method, so both forms reach the
            // same SOAP action.
            return this.BeginInvoke("RawDataView", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until a pending RawDataView call finishes, then returns its DataSet or throws its
        /// error.
        /// </summary>
        public System.Data.DataSet EndRawDataView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based RawDataView. The completion is posted through the cached delegate to
        /// RawDataViewCompleted.
        /// </summary>
        public void RawDataViewAsync(System.Data.DataSet dSession, int iSegments, System.Data.DataSet dFilterSet, int iYear, int iPeriod, int iBook, bool bTransactions, object userState) {
            if ((this.RawDataViewOperationCompleted == null)) {
                this.RawDataViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRawDataViewOperationCompleted);
            }
            // Built separately from the Begin form's array but in the same order. A change to one
            // must be repeated in the other.
            object[] parameters = new object[] {
                    dSession,
                    iSegments,
                    dFilterSet,
                    iYear,
                    iPeriod,
                    iBook,
                    bTransactions};
            // Starts the request and returns at once. Results flow only through the completion
            // callback.
            this.InvokeAsync("RawDataView", parameters, this.RawDataViewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Overload without userState. It forwards null, so the completion event carries no caller
        /// tag.
        /// </summary>
        public void RawDataViewAsync(System.Data.DataSet dSession, int iSegments, System.Data.DataSet dFilterSet, int iYear, int iPeriod, int iBook, bool bTransactions) {
            this.RawDataViewAsync(dSession, iSegments, dFilterSet, iYear, iPeriod, iBook, bTransactions, null);
        }
        
        /// <summary>
        /// Wraps the base class's completion data in RawDataViewCompletedEventArgs and raises the
        /// event if anyone listens.
        /// </summary>
        private void OnRawDataViewOperationCompleted(object arg) {
            if ((this.RawDataViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RawDataViewCompleted(this, new RawDataViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking save call that returns an int rather than a DataSet. Its five arguments go out
        /// in the order dSession, dOptionsSet, dInput, iInput, bHist.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InputSave", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InputSave(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dInput, int iInput, bool bHist) {
            // Invoke throws on any server fault, so the return line below is reached only when the
            // call succeeds.
            object[] results = this.Invoke("InputSave", new object[] {
                        dSession,
                        dOptionsSet,
                        dInput,
                        iInput,
                        bHist});
            // Unboxing with (int) requires element zero to be a boxed int. If it is null, the cast
            // throws NullReferenceException, and if it is another type, it throws
            // InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of InputSave. The IAsyncResult must be passed to EndInputSave to get the int
        /// back.
        /// </summary>
        public System.IAsyncResult BeginInputSave(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dInput, int iInput, bool bHist, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession,
                    dOptionsSet,
                    dInput,
                    iInput,
                    bHist};
            return this.BeginInvoke("InputSave", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Ends an InputSave call and applies the same unboxing as the blocking form, with the same
        /// exceptions.
        /// </summary>
        public int EndInputSave(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based InputSave. The int result is delivered through InputSaveCompleted.
        /// </summary>
        public void InputSaveAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dInput, int iInput, bool bHist, object userState) {
            if ((this.InputSaveOperationCompleted == null)) {
                this.InputSaveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInputSaveOperationCompleted);
            }
            object[] parameters = new object[] {
                    dSession,
                    dOptionsSet,
                    dInput,
                    iInput,
                    bHist};
            // Starts the save asynchronously, routed through the cached
            // InputSaveOperationCompleted delegate.
            this.InvokeAsync("InputSave", parameters, this.InputSaveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void InputSaveAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dInput, int iInput, bool bHist) {
            this.InputSaveAsync(dSession, dOptionsSet, dInput, iInput, bHist, null);
        }
        
        /// <summary>
        /// Builds InputSaveCompletedEventArgs from the base class's results and raises
        /// InputSaveCompleted only if it has subscribers.
        /// </summary>
        private void OnInputSaveOperationCompleted(object arg) {
            if ((this.InputSaveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InputSaveCompleted(this, new InputSaveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call taking a DataSet, an id and eleven int arguments numbered 0 through 10.
        /// They travel purely by position, so for example passing a value meant for iPrompt3 into
        /// iPrompt4 is not caught at compile time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputLock(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10) {
            // Thirteen elements in parameter order. Each of the eleven prompt ints is boxed
            // separately.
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
            // Returns the DataSet from element zero, or null when none was sent back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetInputLock with the same thirteen arguments followed by the callback and
        /// state.
        /// </summary>
        public System.IAsyncResult BeginGetInputLock(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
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
                    iPrompt10};
            return this.BeginInvoke("GetInputLock", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the GetInputLock call finishes and returns its DataSet, or throws its
        /// error.
        /// </summary>
        public System.Data.DataSet EndGetInputLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetInputLock. Results arrive through GetInputLockCompleted.
        /// </summary>
        public void GetInputLockAsync(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, object userState) {
            if ((this.GetInputLockOperationCompleted == null)) {
                this.GetInputLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputLockOperationCompleted);
            }
            object[] parameters = new object[] {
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
                    iPrompt10};
            // Same thirteen-element array as the other two forms, handed to InvokeAsync with the
            // cached callback.
            this.InvokeAsync("GetInputLock", parameters, this.GetInputLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Overload without userState. It forwards every argument plus null.
        /// </summary>
        public void GetInputLockAsync(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10) {
            this.GetInputLockAsync(dSession, iInputID, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, null);
        }
        
        /// <summary>
        /// Raises GetInputLockCompleted with the wrapped results when a handler is attached.
        /// </summary>
        private void OnGetInputLockOperationCompleted(object arg) {
            if ((this.GetInputLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInputLockCompleted(this, new GetInputLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call with a session, a bool and an id. The bool precedes the id in both the
        /// signature and the request, so the argument order here must stay as declared.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetHRManagementLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHRManagementLock(System.Data.DataSet dSession, bool bMaster, int iInputID) {
            // The bool is boxed into the array alongside the int and sent in second position.
            object[] results = this.Invoke("GetHRManagementLock", new object[] {
                        dSession,
                        bMaster,
                        iInputID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetHRManagementLock. Pair it with EndGetHRManagementLock.
        /// </summary>
        public System.IAsyncResult BeginGetHRManagementLock(System.Data.DataSet dSession, bool bMaster, int iInputID, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession,
                    bMaster,
                    iInputID};
            return this.BeginInvoke("GetHRManagementLock", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call completes, then returns the DataSet or rethrows the error.
        /// </summary>
        public System.Data.DataSet EndGetHRManagementLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetHRManagementLock. Completion goes to GetHRManagementLockCompleted via the
        /// cached delegate.
        /// </summary>
        public void GetHRManagementLockAsync(System.Data.DataSet dSession, bool bMaster, int iInputID, object userState) {
            if ((this.GetHRManagementLockOperationCompleted == null)) {
                this.GetHRManagementLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHRManagementLockOperationCompleted);
            }
            object[] parameters = new object[] {
                    dSession,
                    bMaster,
                    iInputID};
            this.InvokeAsync("GetHRManagementLock", parameters, this.GetHRManagementLockOperationCompleted, userState);
        }
        
        public void GetHRManagementLockAsync(System.Data.DataSet dSession, bool bMaster, int iInputID) {
            this.GetHRManagementLockAsync(dSession, bMaster, iInputID, null);
        }
        
        /// <summary>
        /// Dispatches the finished call to GetHRManagementLockCompleted only if it has subscribers.
        /// </summary>
        private void OnGetHRManagementLockOperationCompleted(object arg) {
            if ((this.GetHRManagementLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHRManagementLockCompleted(this, new GetHRManagementLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same argument shape as GetHRManagementLock but a different SOAP action and operation
        /// name, so the two can only be told apart by the string passed to Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCustomManagementLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCustomManagementLock(System.Data.DataSet dSession, bool bMaster, int iInputID) {
            // Invoke resolves "GetCustomManagementLock" to this method's attribute to build the
            // request.
            object[] results = this.Invoke("GetCustomManagementLock", new object[] {
                        dSession,
                        bMaster,
                        iInputID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetCustomManagementLock.
        /// </summary>
        public System.IAsyncResult BeginGetCustomManagementLock(System.Data.DataSet dSession, bool bMaster, int iInputID, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession,
                    bMaster,
                    iInputID};
            return this.BeginInvoke("GetCustomManagementLock", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns its DataSet, or throws its error.
        /// </summary>
        public System.Data.DataSet EndGetCustomManagementLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetCustomManagementLock, reporting through GetCustomManagementLockCompleted.
        /// </summary>
        public void GetCustomManagementLockAsync(System.Data.DataSet dSession, bool bMaster, int iInputID, object userState) {
            if ((this.GetCustomManagementLockOperationCompleted == null)) {
                this.GetCustomManagementLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomManagementLockOperationCompleted);
            }
            object[] parameters = new object[] {
                    dSession,
                    bMaster,
                    iInputID};
            this.InvokeAsync("GetCustomManagementLock", parameters, this.GetCustomManagementLockOperationCompleted, userState);
        }
        
        public void GetCustomManagementLockAsync(System.Data.DataSet dSession, bool bMaster, int iInputID) {
            this.GetCustomManagementLockAsync(dSession, bMaster, iInputID, null);
        }
        
        /// <summary>
        /// Raises GetCustomManagementLockCompleted with the wrapped results when a handler is
        /// attached.
        /// </summary>
        private void OnGetCustomManagementLockOperationCompleted(object arg) {
            if ((this.GetCustomManagementLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustomManagementLockCompleted(this, new GetCustomManagementLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call sending the session and an int role. The DataSet it returns is whatever
        /// element zero of the response holds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCollectionsTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCollectionsTree(System.Data.DataSet dSession, int iRole) {
            object[] results = this.Invoke("GetCollectionsTree", new object[] {
                        dSession,
                        iRole});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetCollectionsTree with the same two arguments.
        /// </summary>
        public System.IAsyncResult BeginGetCollectionsTree(System.Data.DataSet dSession, int iRole, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession,
                    iRole};
            return this.BeginInvoke("GetCollectionsTree", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a GetCollectionsTree call and returns its DataSet, or throws its error.
        /// </summary>
        public System.Data.DataSet EndGetCollectionsTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetCollectionsTree, delivering its result through
        /// GetCollectionsTreeCompleted.
        /// </summary>
        public void GetCollectionsTreeAsync(System.Data.DataSet dSession, int iRole, object userState) {
            if ((this.GetCollectionsTreeOperationCompleted == null)) {
                this.GetCollectionsTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCollectionsTreeOperationCompleted);
            }
            object[] parameters = new object[] {
                    dSession,
                    iRole};
            this.InvokeAsync("GetCollectionsTree", parameters, this.GetCollectionsTreeOperationCompleted, userState);
        }
        
        public void GetCollectionsTreeAsync(System.Data.DataSet dSession, int iRole) {
            this.GetCollectionsTreeAsync(dSession, iRole, null);
        }
        
        /// <summary>
        /// Forwards completion data to GetCollectionsTreeCompleted when there are subscribers.
        /// </summary>
        private void OnGetCollectionsTreeOperationCompleted(object arg) {
            if ((this.GetCollectionsTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCollectionsTreeCompleted(this, new GetCollectionsTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call whose only argument is the session DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCollectionsList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCollectionsList(System.Data.DataSet dSession) {
            object[] results = this.Invoke("GetCollectionsList", new object[] {
                        dSession});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetCollectionsList.
        /// </summary>
        public System.IAsyncResult BeginGetCollectionsList(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession};
            return this.BeginInvoke("GetCollectionsList", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataSet of a finished GetCollectionsList call, or throws its error.
        /// </summary>
        public System.Data.DataSet EndGetCollectionsList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetCollectionsList. The result arrives through GetCollectionsListCompleted.
        /// </summary>
        public void GetCollectionsListAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetCollectionsListOperationCompleted == null)) {
                this.GetCollectionsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCollectionsListOperationCompleted);
            }
            object[] parameters = new object[] {
                    dSession};
            this.InvokeAsync("GetCollectionsList", parameters, this.GetCollectionsListOperationCompleted, userState);
        }
        
        public void GetCollectionsListAsync(System.Data.DataSet dSession) {
            this.GetCollectionsListAsync(dSession, null);
        }
        
        /// <summary>
        /// Raises GetCollectionsListCompleted only when a handler is attached.
        /// </summary>
        private void OnGetCollectionsListOperationCompleted(object arg) {
            if ((this.GetCollectionsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCollectionsListCompleted(this, new GetCollectionsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking lookup that sends a collection name as a string and returns an int. A null
        /// strCollectionName is still placed in the array and handed to the serializer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupCollectionHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupCollectionHeader(System.Data.DataSet dSession, string strCollectionName) {
            object[] results = this.Invoke("LookupCollectionHeader", new object[] {
                        dSession,
                        strCollectionName});
            // Same unboxing rule as InputSave: a missing value throws NullReferenceException
            // instead of yielding zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of LookupCollectionHeader. Its End method unboxes the int the same way.
        /// </summary>
        public System.IAsyncResult BeginLookupCollectionHeader(System.Data.DataSet dSession, string strCollectionName, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession,
                    strCollectionName};
            return this.BeginInvoke("LookupCollectionHeader", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the lookup and unboxes the int result, or throws the call's error.
        /// </summary>
        public int EndLookupCollectionHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based lookup. The int result is delivered through LookupCollectionHeaderCompleted.
        /// </summary>
        public void LookupCollectionHeaderAsync(System.Data.DataSet dSession, string strCollectionName, object userState) {
            if ((this.LookupCollectionHeaderOperationCompleted == null)) {
                this.LookupCollectionHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupCollectionHeaderOperationCompleted);
            }
            object[] parameters = new object[] {
                    dSession,
                    strCollectionName};
            this.InvokeAsync("LookupCollectionHeader", parameters, this.LookupCollectionHeaderOperationCompleted, userState);
        }
        
        public void LookupCollectionHeaderAsync(System.Data.DataSet dSession, string strCollectionName) {
            this.LookupCollectionHeaderAsync(dSession, strCollectionName, null);
        }
        
        /// <summary>
        /// Raises LookupCollectionHeaderCompleted with the wrapped results if anyone listens.
        /// </summary>
        private void OnLookupCollectionHeaderOperationCompleted(object arg) {
            if ((this.LookupCollectionHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupCollectionHeaderCompleted(this, new LookupCollectionHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call sending the session and an int role, with the same argument shape as
        /// GetCollectionsTree but a different operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportLibraryTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportLibraryTree(System.Data.DataSet dSession, int iRole) {
            object[] results = this.Invoke("GetReportLibraryTree", new object[] {
                        dSession,
                        iRole});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetReportLibraryTree.
        /// </summary>
        public System.IAsyncResult BeginGetReportLibraryTree(System.Data.DataSet dSession, int iRole, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession,
                    iRole};
            return this.BeginInvoke("GetReportLibraryTree", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataSet of a finished GetReportLibraryTree call, or throws its error.
        /// </summary>
        public System.Data.DataSet EndGetReportLibraryTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetReportLibraryTree, completing through GetReportLibraryTreeCompleted.
        /// </summary>
        public void GetReportLibraryTreeAsync(System.Data.DataSet dSession, int iRole, object userState) {
            if ((this.GetReportLibraryTreeOperationCompleted == null)) {
                this.GetReportLibraryTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportLibraryTreeOperationCompleted);
            }
            object[] parameters = new object[] {
                    dSession,
                    iRole};
            this.InvokeAsync("GetReportLibraryTree", parameters, this.GetReportLibraryTreeOperationCompleted, userState);
        }
        
        public void GetReportLibraryTreeAsync(System.Data.DataSet dSession, int iRole) {
            this.GetReportLibraryTreeAsync(dSession, iRole, null);
        }
        
        /// <summary>
        /// Dispatches to GetReportLibraryTreeCompleted only when subscribers exist.
        /// </summary>
        private void OnGetReportLibraryTreeOperationCompleted(object arg) {
            if ((this.GetReportLibraryTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportLibraryTreeCompleted(this, new GetReportLibraryTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call taking the session and an int role. Within this class it is offered only
        /// as the blocking form and a Begin/End pair, with no event-based method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportsTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportsTree(System.Data.DataSet dSession, int iRole) {
            object[] results = this.Invoke("GetReportsTree", new object[] {
                        dSession,
                        iRole});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetReportsTree. The returned IAsyncResult must go to EndGetReportsTree.
        /// </summary>
        public System.IAsyncResult BeginGetReportsTree(System.Data.DataSet dSession, int iRole, System.AsyncCallback callback, object asyncState) {
            object[] parameters = new object[] {
                    dSession,
                    iRole};
            return this.BeginInvoke("GetReportsTree", parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the GetReportsTree call finishes, then returns the DataSet from element
        /// zero, or null if none was returned, and throws any error the call raised.
        /// </summary>
        public System.Data.DataSet EndGetReportsTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
