/*
 * Client-side proxy for SOAP operations on columns, number formats, library folders and report
 * data. Each public method packs its arguments into an object array in parameter order and passes
 * it to the SoapHttpClientProtocol base. The base sends a document/literal wrapped request and
 * returns the response values as an object array whose first element is the operation's return
 * value. Most operations come in three forms that make the same remote call: a blocking call
 * through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-based Async
 * call through InvokeAsync. For the event-based form, each operation keeps a SendOrPostCallback
 * field, created on first use, that sends completion to a private On...OperationCompleted handler,
 * which repackages the base class's InvokeCompletedEventArgs and raises the matching Completed
 * event. Every operation sends the DataSet passed as dSession as its first argument.
 */
namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the UpdateNumberFormats call and returns without waiting for the response. The
        /// outcome arrives later through UpdateNumberFormatsCompleted, and userState comes back in
        /// the event args so a caller with several calls in flight can match each completion to its
        /// call.
        /// </summary>
        public void UpdateNumberFormatsAsync(System.Data.DataSet dSession, System.Data.DataSet dNumberFormats, object userState) {
            // The completion delegate is built on the first call and kept in the field, so later
            // calls reuse the same SendOrPostCallback instead of allocating a new one each time.
            if ((this.UpdateNumberFormatsOperationCompleted == null)) {
                this.UpdateNumberFormatsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateNumberFormatsOperationCompleted);
            }
            // The operation name must match the name of the SOAP-attributed method on this class,
            // and the array order must match that method's parameter order, because the base class
            // binds the values to parameters by position.
            this.InvokeAsync("UpdateNumberFormats", new object[] {
                        dSession,
                        dNumberFormats}, this.UpdateNumberFormatsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so a completion started here carries
        /// no caller tag in UserState.
        /// </summary>
        public void UpdateNumberFormatsAsync(System.Data.DataSet dSession, System.Data.DataSet dNumberFormats) {
            this.UpdateNumberFormatsAsync(dSession, dNumberFormats, null);
        }
        
        /// <summary>
        /// Runs when the base class finishes an InvokeAsync call for UpdateNumberFormats; arg is
        /// the InvokeCompletedEventArgs the base class builds, which is why it is cast directly.
        /// </summary>
        private void OnUpdateNumberFormatsOperationCompleted(object arg) {
            // With no subscriber attached, the result, including any error, is dropped without
            // notice.
            if ((this.UpdateNumberFormatsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged, so subscribers
                // should check Error and Cancelled before reading any result.
                this.UpdateNumberFormatsCompleted(this, new UpdateNumberFormatsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The attribute sets the SOAPAction and the request and response namespaces. Wrapped style
        /// puts all arguments inside one element named after the operation, one child element per
        /// parameter in declared order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumnsWhereUsed", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumnsWhereUsed(System.Data.DataSet dSession, int iSetID, int iRole) {
            // Invoke blocks the calling thread until the response has been read and deserialized;
            // SOAP faults and transport errors are thrown from here rather than returned.
            object[] results = this.Invoke("GetColumnsWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole});
            // The results array holds the return value first, followed by any out values; this
            // operation has none, so only index 0 is read.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Begin half of the IAsyncResult pattern: it returns at once, callback runs when the
        /// response arrives, and asyncState is available on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetColumnsWhereUsed(System.Data.DataSet dSession, int iSetID, int iRole, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetColumnsWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole}, callback, asyncState);
        }
        
        /// <summary>
        /// Expects the IAsyncResult returned by BeginGetColumnsWhereUsed; it waits for that call to
        /// finish and rethrows any fault or transport error raised by it.
        /// </summary>
        public System.Data.DataSet EndGetColumnsWhereUsed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based form of GetColumnsWhereUsed: the same three values go out in the same order,
        /// dSession, iSetID, iRole, and the DataSet arrives through GetColumnsWhereUsedCompleted
        /// rather than as a return value.
        /// </summary>
        public void GetColumnsWhereUsedAsync(System.Data.DataSet dSession, int iSetID, int iRole, object userState) {
            if ((this.GetColumnsWhereUsedOperationCompleted == null)) {
                this.GetColumnsWhereUsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnsWhereUsedOperationCompleted);
            }
            this.InvokeAsync("GetColumnsWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole}, this.GetColumnsWhereUsedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same call with a null userState; everything else is forwarded unchanged to the
        /// four-argument overload.
        /// </summary>
        public void GetColumnsWhereUsedAsync(System.Data.DataSet dSession, int iSetID, int iRole) {
            this.GetColumnsWhereUsedAsync(dSession, iSetID, iRole, null);
        }
        
        /// <summary>
        /// Hands the raw Results array to the GetColumnsWhereUsedCompletedEventArgs constructor;
        /// how the DataSet is read out of it is left to that class.
        /// </summary>
        private void OnGetColumnsWhereUsedOperationCompleted(object arg) {
            if ((this.GetColumnsWhereUsedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnsWhereUsedCompleted(this, new GetColumnsWhereUsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding as the other operations here; only the SOAPAction and the
        /// wrapper element name change, both taken from the operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumnHeaders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumnHeaders(System.Data.DataSet dSession, int iSetID) {
            // Two values go out, dSession then iSetID; reordering them here would send each value
            // under the other parameter's element rather than fail at compile time.
            object[] results = this.Invoke("GetColumnHeaders", new object[] {
                        dSession,
                        iSetID});
            // The first response value is cast to DataSet; a value of another type would raise
            // InvalidCastException here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts GetColumnHeaders without blocking; the result or error is collected by passing
        /// the returned IAsyncResult to EndGetColumnHeaders.
        /// </summary>
        public System.IAsyncResult BeginGetColumnHeaders(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetColumnHeaders", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginGetColumnHeaders and returns the DataSet at index 0
        /// of the response values.
        /// </summary>
        public System.Data.DataSet EndGetColumnHeaders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based form: the DataSet comes back through GetColumnHeadersCompleted, with
        /// userState handed back unchanged.
        /// </summary>
        public void GetColumnHeadersAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.GetColumnHeadersOperationCompleted == null)) {
                this.GetColumnHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnHeadersOperationCompleted);
            }
            this.InvokeAsync("GetColumnHeaders", new object[] {
                        dSession,
                        iSetID}, this.GetColumnHeadersOperationCompleted, userState);
        }
        
        public void GetColumnHeadersAsync(System.Data.DataSet dSession, int iSetID) {
            this.GetColumnHeadersAsync(dSession, iSetID, null);
        }

        /// <summary>
        /// Repackages the base class args as GetColumnHeadersCompletedEventArgs and raises
        /// GetColumnHeadersCompleted only when a handler is attached.
        /// </summary>
        private void OnGetColumnHeadersOperationCompleted(object arg) {
            if ((this.GetColumnHeadersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnHeadersCompleted(this, new GetColumnHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Blocking call that takes the same two arguments as GetColumnHeaders, dSession and
        /// iSetID, but names a different operation and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumns(System.Data.DataSet dSession, int iSetID) {
            // Argument order matches the parameter list, dSession then iSetID, which the
            // serializer relies on to name each element.
            object[] results = this.Invoke("GetColumns", new object[] {
                        dSession,
                        iSetID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the IAsyncResult pattern for GetColumns; callback runs on completion and
        /// asyncState rides along on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetColumns(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetColumns", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call started by BeginGetColumns, rethrowing any error from it, and casts the
        /// first response value to DataSet.
        /// </summary>
        public System.Data.DataSet EndGetColumns(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based form of GetColumns; the delegate field is shared by all calls, and each call
        /// is told apart only by its userState.
        /// </summary>
        public void GetColumnsAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.GetColumnsOperationCompleted == null)) {
                this.GetColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnsOperationCompleted);
            }
            this.InvokeAsync("GetColumns", new object[] {
                        dSession,
                        iSetID}, this.GetColumnsOperationCompleted, userState);
        }
        
        public void GetColumnsAsync(System.Data.DataSet dSession, int iSetID) {
            this.GetColumnsAsync(dSession, iSetID, null);
        }

        /// <summary>
        /// Forwards completion to GetColumnsCompleted wrapped in GetColumnsCompletedEventArgs;
        /// without a subscriber the outcome is dropped.
        /// </summary>
        private void OnGetColumnsOperationCompleted(object arg) {
            if ((this.GetColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnsCompleted(this, new GetColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends the whole dColumns DataSet as request payload along with dSession and returns the
        /// int from the response; what the number means is set by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColumns(System.Data.DataSet dSession, System.Data.DataSet dColumns) {
            object[] results = this.Invoke("UpdateColumns", new object[] {
                        dSession,
                        dColumns});
            // The first response value is unboxed straight to int, so the response must carry an
            // int there.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of UpdateColumns; both DataSets are serialized when the request is sent, and
        /// the result is read later through EndUpdateColumns.
        /// </summary>
        public System.IAsyncResult BeginUpdateColumns(System.Data.DataSet dSession, System.Data.DataSet dColumns, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateColumns", new object[] {
                        dSession,
                        dColumns}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the UpdateColumns call to finish and unboxes its int return value, rethrowing
        /// any error raised during the call.
        /// </summary>
        public int EndUpdateColumns(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based form of UpdateColumns; the int arrives through UpdateColumnsCompleted
        /// instead of being returned.
        /// </summary>
        public void UpdateColumnsAsync(System.Data.DataSet dSession, System.Data.DataSet dColumns, object userState) {
            if ((this.UpdateColumnsOperationCompleted == null)) {
                this.UpdateColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColumnsOperationCompleted);
            }
            this.InvokeAsync("UpdateColumns", new object[] {
                        dSession,
                        dColumns}, this.UpdateColumnsOperationCompleted, userState);
        }
        
        public void UpdateColumnsAsync(System.Data.DataSet dSession, System.Data.DataSet dColumns) {
            this.UpdateColumnsAsync(dSession, dColumns, null);
        }

        /// <summary>
        /// Wraps the base class args in UpdateColumnsCompletedEventArgs before raising
        /// UpdateColumnsCompleted.
        /// </summary>
        private void OnUpdateColumnsOperationCompleted(object arg) {
            if ((this.UpdateColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateColumnsCompleted(this, new UpdateColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Blocking call that sends dSession and iSetID and returns the int from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllColumns(System.Data.DataSet dSession, int iSetID) {
            // Same two-value shape as GetColumns, so the same positional rule applies: dSession
            // first, iSetID second.
            object[] results = this.Invoke("RemoveAllColumns", new object[] {
                        dSession,
                        iSetID});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RemoveAllColumns; pair it with EndRemoveAllColumns to read the int or see
        /// any error.
        /// </summary>
        public System.IAsyncResult BeginRemoveAllColumns(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveAllColumns", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginRemoveAllColumns and unboxes its int result.
        /// </summary>
        public int EndRemoveAllColumns(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based form; the int result is delivered through RemoveAllColumnsCompleted together
        /// with userState.
        /// </summary>
        public void RemoveAllColumnsAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.RemoveAllColumnsOperationCompleted == null)) {
                this.RemoveAllColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllColumnsOperationCompleted);
            }
            this.InvokeAsync("RemoveAllColumns", new object[] {
                        dSession,
                        iSetID}, this.RemoveAllColumnsOperationCompleted, userState);
        }
        
        public void RemoveAllColumnsAsync(System.Data.DataSet dSession, int iSetID) {
            this.RemoveAllColumnsAsync(dSession, iSetID, null);
        }

        /// <summary>
        /// Raises RemoveAllColumnsCompleted with the base class results, error, cancel flag and
        /// userState repackaged in RemoveAllColumnsCompletedEventArgs.
        /// </summary>
        private void OnRemoveAllColumnsOperationCompleted(object arg) {
            if ((this.RemoveAllColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAllColumnsCompleted(this, new RemoveAllColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Blocking call that takes only dSession and returns a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLibraryFolders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLibraryFolders(System.Data.DataSet dSession) {
            // One-element argument array: dSession is the only value sent, so the request wrapper
            // holds a single child element.
            object[] results = this.Invoke("GetLibraryFolders", new object[] {
                        dSession});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetLibraryFolders with just dSession, callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginGetLibraryFolders(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLibraryFolders", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginGetLibraryFolders and returns the DataSet at index 0.
        /// </summary>
        public System.Data.DataSet EndGetLibraryFolders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based form; the DataSet arrives through GetLibraryFoldersCompleted.
        /// </summary>
        public void GetLibraryFoldersAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetLibraryFoldersOperationCompleted == null)) {
                this.GetLibraryFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLibraryFoldersOperationCompleted);
            }
            this.InvokeAsync("GetLibraryFolders", new object[] {
                        dSession}, this.GetLibraryFoldersOperationCompleted, userState);
        }
        
        public void GetLibraryFoldersAsync(System.Data.DataSet dSession) {
            this.GetLibraryFoldersAsync(dSession, null);
        }

        /// <summary>
        /// Repackages completion as GetLibraryFoldersCompletedEventArgs and raises the event only
        /// when a handler is attached.
        /// </summary>
        private void OnGetLibraryFoldersOperationCompleted(object arg) {
            if ((this.GetLibraryFoldersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLibraryFoldersCompleted(this, new GetLibraryFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends seventeen values, dSession, iReport, iYear, iPeriod, scenario, the eleven values
        /// seg00 through seg10, then iTransSupport, and returns the int from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PreCheckReportData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PreCheckReportData(System.Data.DataSet dSession, int iReport, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, int iTransSupport) {
            // The array mirrors the parameter list exactly; swapping, say, seg03 and seg04 here
            // would send each value under the other's element with no compile-time error.
            object[] results = this.Invoke("PreCheckReportData", new object[] {
                        dSession,
                        iReport,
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
                        seg10,
                        iTransSupport});
            // Unboxes the first response value as the int result.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form with the same seventeen values in the same order, followed by callback and
        /// asyncState, which are not part of the request.
        /// </summary>
        public System.IAsyncResult BeginPreCheckReportData(System.Data.DataSet dSession, int iReport, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, int iTransSupport, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PreCheckReportData", new object[] {
                        dSession,
                        iReport,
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
                        seg10,
                        iTransSupport}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginPreCheckReportData and unboxes its int result,
        /// rethrowing any error from the call.
        /// </summary>
        public int EndPreCheckReportData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based form; the seventeen values are sent as in the blocking call, and the int
        /// arrives through PreCheckReportDataCompleted.
        /// </summary>
        public void PreCheckReportDataAsync(System.Data.DataSet dSession, int iReport, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, int iTransSupport, object userState) {
            if ((this.PreCheckReportDataOperationCompleted == null)) {
                this.PreCheckReportDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreCheckReportDataOperationCompleted);
            }
            this.InvokeAsync("PreCheckReportData", new object[] {
                        dSession,
                        iReport,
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
                        seg10,
                        iTransSupport}, this.PreCheckReportDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same call with a null userState; all seventeen values are forwarded in order.
        /// </summary>
        public void PreCheckReportDataAsync(System.Data.DataSet dSession, int iReport, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, int iTransSupport) {
            this.PreCheckReportDataAsync(dSession, iReport, iYear, iPeriod, scenario, seg00, seg01, seg02, seg03, seg04, seg05, seg06, seg07, seg08, seg09, seg10, iTransSupport, null);
        }

        /// <summary>
        /// Wraps the base class args in PreCheckReportDataCompletedEventArgs before raising
        /// PreCheckReportDataCompleted.
        /// </summary>
        private void OnPreCheckReportDataOperationCompleted(object arg) {
            if ((this.PreCheckReportDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PreCheckReportDataCompleted(this, new PreCheckReportDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Operation with no return value; the call still waits for the response, so a SOAP fault
        /// from the service still comes back as an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LogReportActivity", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogReportActivity(System.Data.DataSet dSession, string strReportID, bool bPublished) {
            // The results array from Invoke is not kept because the operation returns nothing.
            this.Invoke("LogReportActivity", new object[] {
                        dSession,
                        strReportID,
                        bPublished});
        }
        
        /// <summary>
        /// Begin form of LogReportActivity; strReportID and bPublished are sent along with
        /// dSession.
        /// </summary>
        public System.IAsyncResult BeginLogReportActivity(System.Data.DataSet dSession, string strReportID, bool bPublished, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogReportActivity", new object[] {
                        dSession,
                        strReportID,
                        bPublished}, callback, asyncState);
        }
        
        /// <summary>
        /// Still needed even without a return value: it waits for the call to finish and rethrows
        /// any error raised by it.
        /// </summary>
        public void EndLogReportActivity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Event-based form; completion is reported through LogReportActivityCompleted with no
        /// result value.
        /// </summary>
        public void LogReportActivityAsync(System.Data.DataSet dSession, string strReportID, bool bPublished, object userState) {
            if ((this.LogReportActivityOperationCompleted == null)) {
                this.LogReportActivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogReportActivityOperationCompleted);
            }
            this.InvokeAsync("LogReportActivity", new object[] {
                        dSession,
                        strReportID,
                        bPublished}, this.LogReportActivityOperationCompleted, userState);
        }
        
        public void LogReportActivityAsync(System.Data.DataSet dSession, string strReportID, bool bPublished) {
            this.LogReportActivityAsync(dSession, strReportID, bPublished, null);
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs rather than a result-carrying class, because
        /// there is no return value to pass on.
        /// </summary>
        private void OnLogReportActivityOperationCompleted(object arg) {
            if ((this.LogReportActivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are forwarded; invokeArgs.Results is not
                // passed on.
                this.LogReportActivityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Largest call here, with thirty-seven values; runDate and genDate are decimal rather than
        /// DateTime, so they are serialized as decimal numbers, not as date values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportData(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, int iAllowBudDetails) {
            // Order is dSession, iReportID, iColumns, iLines, iTree, iPrompt0 through iPrompt10,
            // iYear, iPeriod, iBook, iReverse, iRounding, the two suppress values, runDate, then
            // the remaining flags ending with iAllowBudDetails; every position must match the
            // parameter list.
            object[] results = this.Invoke("GetReportData", new object[] {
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
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull,
                        iAllowBudDetails});
            // The first response value is cast to the returned DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form with the same thirty-seven values in the same order; callback and asyncState
        /// follow them and are not sent.
        /// </summary>
        public System.IAsyncResult BeginGetReportData(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, int iAllowBudDetails, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReportData", new object[] {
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
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull,
                        iAllowBudDetails}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginGetReportData and returns the DataSet at index 0,
        /// rethrowing any error from the call.
        /// </summary>
        public System.Data.DataSet EndGetReportData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based form taking all thirty-seven values plus userState; the DataSet is delivered
        /// through the callback held in GetReportDataOperationCompleted.
        /// </summary>
        public void GetReportDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, int iAllowBudDetails, object userState) {
            // As with the other operations, the delegate is created once and then reused for every
            // later GetReportData call.
            if ((this.GetReportDataOperationCompleted == null)) {
                this.GetReportDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportDataOperationCompleted);
            }
            // Same positional array as the blocking call; any change to the parameter list has to
            // be made here, in the blocking call and in the Begin form together.
            this.InvokeAsync("GetReportData", new object[] {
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
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull,
                        iAllowBudDetails}, this.GetReportDataOperationCompleted, userState);
        }
    }
}
#pragma warning restore 1591
