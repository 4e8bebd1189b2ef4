/*
 * Client-side SOAP proxy calls for a report-library service. Each remote operation can be called
 * three ways: as a blocking call, as a Begin/End pair that follows the IAsyncResult pattern, or as
 * an event-based Async call whose completion goes back through a private handler. Every variant
 * packs its arguments into an object array in the declared order and passes it, with the operation
 * name, to the inherited SoapHttpClientProtocol machinery. It then reads the single return value
 * from the first slot of the result array. Each operation has its own SendOrPostCallback field,
 * created on the first Async call and reused afterwards; the matching handler wraps the library's
 * completion data and passes it to a raise_ method.
 */
namespace TorviTo {
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts the request without blocking the caller and returns at once. The outcome arrives
        /// later through OnGetReportsTreeOperationCompleted, on the synchronization context
        /// captured when the call began (for example a UI thread). userState comes back unchanged
        /// in the completed args, so overlapping calls can be told apart, and CancelAsync can
        /// target this call by the same object.
        /// </summary>
        public void GetReportsTreeAsync(System.Data.DataSet dSession, int iRole, object userState) {
            // The callback field is null until the first Async call of this operation. It is built
            // here once and reused by every later call on this proxy instance, so there is no new
            // delegate per request.
            if ((this.GetReportsTreeOperationCompleted == null)) {
                this.GetReportsTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportsTreeOperationCompleted);
            }
            // Array order must match the operation's declared parameter order because values are
            // serialized by position; here dSession goes first, then iRole. No value is returned
            // here; results travel through the callback instead.
            this.InvokeAsync("GetReportsTree", new object[] {
                        dSession,
                        iRole}, this.GetReportsTreeOperationCompleted, userState);
        }

        /// <summary>
        /// Convenience overload that passes null as userState, so the completed args carry null and
        /// cannot distinguish several of these calls running at once.
        /// </summary>
        public void GetReportsTreeAsync(System.Data.DataSet dSession, int iRole) {
            this.GetReportsTreeAsync(dSession, iRole, null);
        }

        /// <summary>
        /// The library calls this when the request finishes, succeeds, fails or is cancelled. arg
        /// is the InvokeCompletedEventArgs that InvokeAsync produced, so the direct cast matches
        /// what the library posts.
        /// </summary>
        private void OnGetReportsTreeOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results, Error, Cancelled and UserState are forwarded unchanged into the
            // operation-specific args. On a fault or cancellation, the Error and Cancelled values,
            // not the results, tell the receiver what happened.
            this.raise_GetReportsTreeCompleted(this, new GetReportsTreeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        /// <summary>
        /// Document/literal, wrapped binding: the request and the response are each one wrapper
        /// element named after the operation, in the given namespaces. The first argument becomes
        /// the SOAPAction value sent with the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportList(System.Data.DataSet dSession, int iRole) {
            // Invoke blocks until the response is read. It finds this method's SOAP metadata by
            // the name string, so the string must stay equal to the method name. A SOAP fault or
            // transport error surfaces as an exception here, not as a return value.
            object[] results = this.Invoke("GetReportList", new object[] {
                        dSession,
                        iRole});
            // The return value is always the first element of the result array. A null DataSet
            // from the service passes through this reference cast as null, so callers must handle
            // null.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Starts the same request without blocking. callback is invoked when the call completes,
        /// and asyncState is exposed as the returned IAsyncResult's AsyncState. The returned object
        /// must be given to EndGetReportList to obtain the result or the error.
        /// </summary>
        public System.IAsyncResult BeginGetReportList(System.Data.DataSet dSession, int iRole, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReportList", new object[] {
                        dSession,
                        iRole}, callback, asyncState);
        }

        /// <summary>
        /// EndInvoke waits if the call is still running, then returns the results or rethrows
        /// whatever failed during the call. Pass only an IAsyncResult from BeginGetReportList,
        /// since the first result is cast to DataSet.
        /// </summary>
        public System.Data.DataSet EndGetReportList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Uses the same lazily created callback scheme as the other Async methods. The field is
        /// separate per operation, so a completion of this call always reaches
        /// OnGetReportListOperationCompleted and never another operation's handler.
        /// </summary>
        public void GetReportListAsync(System.Data.DataSet dSession, int iRole, object userState) {
            if ((this.GetReportListOperationCompleted == null)) {
                this.GetReportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportListOperationCompleted);
            }
            // Operation name and argument order here must match GetReportList exactly. The call
            // shares the proxy's URL, credentials and timeout settings with the blocking and Begin
            // variants.
            this.InvokeAsync("GetReportList", new object[] {
                        dSession,
                        iRole}, this.GetReportListOperationCompleted, userState);
        }

        /// <summary>
        /// Passes null as userState; use the three-argument overload when several list requests may
        /// be outstanding at the same time.
        /// </summary>
        public void GetReportListAsync(System.Data.DataSet dSession, int iRole) {
            this.GetReportListAsync(dSession, iRole, null);
        }

        /// <summary>
        /// Converts the library's generic completion data into GetReportListCompletedEventArgs,
        /// which carries the same Results array that the synchronous path reads from slot zero.
        /// </summary>
        private void OnGetReportListOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetReportListCompleted(this, new GetReportListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        /// <summary>
        /// Same document/literal wrapped binding as the other operations. Only the action and the
        /// wrapper element name differ, and both follow the operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPublishedReportList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPublishedReportList(System.Data.DataSet dSession, int iRole) {
            // Same call shape as GetReportList. For example, with iRole 3 the sent array is
            // {dSession, 3}, and the DataSet in results[0] is returned. A fault throws instead of
            // returning.
            object[] results = this.Invoke("GetPublishedReportList", new object[] {
                        dSession,
                        iRole});
            // A null DataSet from the service passes through as null; the reference cast cannot
            // fail on null.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Non-blocking counterpart; pair it with EndGetPublishedReportList on the same
        /// IAsyncResult, or the result and any error are never observed.
        /// </summary>
        public System.IAsyncResult BeginGetPublishedReportList(System.Data.DataSet dSession, int iRole, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPublishedReportList", new object[] {
                        dSession,
                        iRole}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any error from the call when invoked; blocks until completion if the request is
        /// still pending.
        /// </summary>
        public System.Data.DataSet EndGetPublishedReportList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The callback field is created on the first use and reused after that. The completion is
        /// posted to the context that was current when this method ran.
        /// </summary>
        public void GetPublishedReportListAsync(System.Data.DataSet dSession, int iRole, object userState) {
            if ((this.GetPublishedReportListOperationCompleted == null)) {
                this.GetPublishedReportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedReportListOperationCompleted);
            }
            // Arguments go as {dSession, iRole}, in the same order as the synchronous call.
            this.InvokeAsync("GetPublishedReportList", new object[] {
                        dSession,
                        iRole}, this.GetPublishedReportListOperationCompleted, userState);
        }

        /// <summary>
        /// Null-userState shortcut; the completed args then carry null as their state.
        /// </summary>
        public void GetPublishedReportListAsync(System.Data.DataSet dSession, int iRole) {
            this.GetPublishedReportListAsync(dSession, iRole, null);
        }

        /// <summary>
        /// Wraps the completion into GetPublishedReportListCompletedEventArgs and passes it on
        /// through raise_GetPublishedReportListCompleted.
        /// </summary>
        private void OnGetPublishedReportListOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetPublishedReportListCompleted(this, new GetPublishedReportListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetItemCount", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetItemCount(System.Data.DataSet dSession, int iType, string strReport) {
            // A null strReport is still placed in the array; how it is serialized and what the
            // service does with it are decided past this call.
            object[] results = this.Invoke("GetItemCount", new object[] {
                        dSession,
                        iType,
                        strReport});
            // The unboxing cast needs a boxed int in slot zero. A null there throws
            // NullReferenceException rather than yielding zero.
            return ((int)(results[0]));
        }

        /// <summary>
        /// asyncState is returned through IAsyncResult.AsyncState, which lets one callback serve
        /// several outstanding item-count requests.
        /// </summary>
        public System.IAsyncResult BeginGetItemCount(System.Data.DataSet dSession, int iType, string strReport, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetItemCount", new object[] {
                        dSession,
                        iType,
                        strReport}, callback, asyncState);
        }

        /// <summary>
        /// Returns the count or rethrows the call's error. The same unboxing rule applies as in the
        /// blocking method.
        /// </summary>
        public int EndGetItemCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// The callback field is initialised on first call and reused afterwards. The three
        /// arguments are sent in declared order.
        /// </summary>
        public void GetItemCountAsync(System.Data.DataSet dSession, int iType, string strReport, object userState) {
            if ((this.GetItemCountOperationCompleted == null)) {
                this.GetItemCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemCountOperationCompleted);
            }
            this.InvokeAsync("GetItemCount", new object[] {
                        dSession,
                        iType,
                        strReport}, this.GetItemCountOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with null userState.
        /// </summary>
        public void GetItemCountAsync(System.Data.DataSet dSession, int iType, string strReport) {
            this.GetItemCountAsync(dSession, iType, strReport, null);
        }

        /// <summary>
        /// Forwards the completed call's data into GetItemCountCompletedEventArgs without reading
        /// the int itself, so a failed call does not throw here.
        /// </summary>
        private void OnGetItemCountOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetItemCountCompleted(this, new GetItemCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindReportLibraryFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // Order is {dSession, iParentFolder, strFolderName}; if the two middle types ever
            // change, the array must change with them.
            object[] results = this.Invoke("FindReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName});
            // Unboxes the int in slot zero; a missing value throws instead of returning a default.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Pair with EndFindReportLibraryFolder; the callback runs when the response or an error is
        /// ready.
        /// </summary>
        public System.IAsyncResult BeginFindReportLibraryFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, callback, asyncState);
        }

        /// <summary>
        /// Waits for the call if needed and rethrows its error; otherwise returns the unboxed int.
        /// </summary>
        public int EndFindReportLibraryFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Per-operation callback field, lazily created; completion is posted to the caller's
        /// synchronization context.
        /// </summary>
        public void FindReportLibraryFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            if ((this.FindReportLibraryFolderOperationCompleted == null)) {
                this.FindReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindReportLibraryFolderOperationCompleted);
            }
            this.InvokeAsync("FindReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindReportLibraryFolderOperationCompleted, userState);
        }

        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void FindReportLibraryFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            this.FindReportLibraryFolderAsync(dSession, iParentFolder, strFolderName, null);
        }

        /// <summary>
        /// Builds FindReportLibraryFolderCompletedEventArgs from the library's completion data and
        /// raises it.
        /// </summary>
        private void OnFindReportLibraryFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_FindReportLibraryFolderCompleted(this, new FindReportLibraryFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertReportLibraryFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            object[] results = this.Invoke("InsertReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            // Unboxing cast: a non-int or null return value throws here.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Non-blocking form; asyncState rides on the returned IAsyncResult until
        /// EndInsertReportLibraryFolder is called.
        /// </summary>
        public System.IAsyncResult BeginInsertReportLibraryFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any error from the insert call; otherwise returns the int from slot zero.
        /// </summary>
        public int EndInsertReportLibraryFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// The callback is created once and reused. The arguments are sent as {dSession,
        /// iParentFolder, strNewFolderName}.
        /// </summary>
        public void InsertReportLibraryFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            if ((this.InsertReportLibraryFolderOperationCompleted == null)) {
                this.InsertReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertReportLibraryFolderOperationCompleted);
            }
            this.InvokeAsync("InsertReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertReportLibraryFolderOperationCompleted, userState);
        }

        /// <summary>
        /// Passes null for userState.
        /// </summary>
        public void InsertReportLibraryFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            this.InsertReportLibraryFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }

        /// <summary>
        /// Wraps and raises the insert completion without inspecting its result.
        /// </summary>
        private void OnInsertReportLibraryFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_InsertReportLibraryFolderCompleted(this, new InsertReportLibraryFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportLibraryFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // For example, (dSession, 7, 4, 1) is sent as {dSession, 7, 4, 1}. Swapping the two
            // folder arguments in this array would silently send them to the wrong parameters.
            object[] results = this.Invoke("UpdateReportLibraryFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            // Unboxes the int return value; null throws.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Begin form with the same four values in the same order; finish it with
        /// EndUpdateReportLibraryFolder.
        /// </summary>
        public System.IAsyncResult BeginUpdateReportLibraryFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateReportLibraryFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows the update's error, or returns its int result once finished.
        /// </summary>
        public int EndUpdateReportLibraryFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Lazily creates this operation's callback and sends the four values in declared order.
        /// </summary>
        public void UpdateReportLibraryFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            if ((this.UpdateReportLibraryFolderOperationCompleted == null)) {
                this.UpdateReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportLibraryFolderOperationCompleted);
            }
            this.InvokeAsync("UpdateReportLibraryFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateReportLibraryFolderOperationCompleted, userState);
        }

        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void UpdateReportLibraryFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            this.UpdateReportLibraryFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }

        /// <summary>
        /// Wraps and raises the update completion for subscribers.
        /// </summary>
        private void OnUpdateReportLibraryFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_UpdateReportLibraryFolderCompleted(this, new UpdateReportLibraryFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportLibraryFolder(System.Data.DataSet dSession, int iFolder) {
            object[] results = this.Invoke("DeleteReportLibraryFolder", new object[] {
                        dSession,
                        iFolder});
            // Unboxing cast on slot zero.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Start with this method and finish with EndDeleteReportLibraryFolder on the returned
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginDeleteReportLibraryFolder(System.Data.DataSet dSession, int iFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteReportLibraryFolder", new object[] {
                        dSession,
                        iFolder}, callback, asyncState);
        }

        /// <summary>
        /// Waits if needed, rethrows a failure, and otherwise returns the int.
        /// </summary>
        public int EndDeleteReportLibraryFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// The callback is reused after the first call; iFolder is sent as the second element.
        /// </summary>
        public void DeleteReportLibraryFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            if ((this.DeleteReportLibraryFolderOperationCompleted == null)) {
                this.DeleteReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportLibraryFolderOperationCompleted);
            }
            this.InvokeAsync("DeleteReportLibraryFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteReportLibraryFolderOperationCompleted, userState);
        }

        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void DeleteReportLibraryFolderAsync(System.Data.DataSet dSession, int iFolder) {
            this.DeleteReportLibraryFolderAsync(dSession, iFolder, null);
        }

        /// <summary>
        /// Raises the delete-folder completion through raise_DeleteReportLibraryFolderCompleted.
        /// </summary>
        private void OnDeleteReportLibraryFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_DeleteReportLibraryFolderCompleted(this, new DeleteReportLibraryFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportLibraryReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportLibraryReport(System.Data.DataSet dSession, int iReportID) {
            object[] results = this.Invoke("DeleteReportLibraryReport", new object[] {
                        dSession,
                        iReportID});
            // Unboxing cast; a null return value throws.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Begin form; the result is read only through EndDeleteReportLibraryReport.
        /// </summary>
        public System.IAsyncResult BeginDeleteReportLibraryReport(System.Data.DataSet dSession, int iReportID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteReportLibraryReport", new object[] {
                        dSession,
                        iReportID}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any error from the call, otherwise returns the int.
        /// </summary>
        public int EndDeleteReportLibraryReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Lazily built callback; the request carries {dSession, iReportID}.
        /// </summary>
        public void DeleteReportLibraryReportAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            if ((this.DeleteReportLibraryReportOperationCompleted == null)) {
                this.DeleteReportLibraryReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportLibraryReportOperationCompleted);
            }
            this.InvokeAsync("DeleteReportLibraryReport", new object[] {
                        dSession,
                        iReportID}, this.DeleteReportLibraryReportOperationCompleted, userState);
        }

        /// <summary>
        /// Passes null for userState.
        /// </summary>
        public void DeleteReportLibraryReportAsync(System.Data.DataSet dSession, int iReportID) {
            this.DeleteReportLibraryReportAsync(dSession, iReportID, null);
        }

        /// <summary>
        /// Wraps and raises the delete-report completion.
        /// </summary>
        private void OnDeleteReportLibraryReportOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_DeleteReportLibraryReportCompleted(this, new DeleteReportLibraryReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPublishedReportDefinitions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPublishedReportDefinitions(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, bool bLatest) {
            // For example, (dSession, 10, 3, true, false) is sent as {dSession, 10, 3, true,
            // false}; the DataSet in results[0] is returned.
            object[] results = this.Invoke("GetPublishedReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        bLatest});
            // A null DataSet passes through the cast as null.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Begin form with the same five values; complete it with EndGetPublishedReportDefinitions.
        /// </summary>
        public System.IAsyncResult BeginGetPublishedReportDefinitions(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, bool bLatest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPublishedReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        bLatest}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows the call's error or returns the DataSet.
        /// </summary>
        public System.Data.DataSet EndGetPublishedReportDefinitions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The callback is created once and reused; the five values keep their declared order in
        /// the request.
        /// </summary>
        public void GetPublishedReportDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, bool bLatest, object userState) {
            if ((this.GetPublishedReportDefinitionsOperationCompleted == null)) {
                this.GetPublishedReportDefinitionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedReportDefinitionsOperationCompleted);
            }
            this.InvokeAsync("GetPublishedReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        bLatest}, this.GetPublishedReportDefinitionsOperationCompleted, userState);
        }

        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetPublishedReportDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, bool bLatest) {
            this.GetPublishedReportDefinitionsAsync(dSession, iNumSegs, iSetID, bLock, bLatest, null);
        }

        /// <summary>
        /// Wraps and raises the definitions completion.
        /// </summary>
        private void OnGetPublishedReportDefinitionsOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetPublishedReportDefinitionsCompleted(this, new GetPublishedReportDefinitionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLatestPublishedReportID", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetLatestPublishedReportID(System.Data.DataSet dSession, int iSetID) {
            object[] results = this.Invoke("GetLatestPublishedReportID", new object[] {
                        dSession,
                        iSetID});
            // The unboxing cast throws if the response holds no int.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Begin form; finish it with EndGetLatestPublishedReportID.
        /// </summary>
        public System.IAsyncResult BeginGetLatestPublishedReportID(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLatestPublishedReportID", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }

        /// <summary>
        /// Returns the int or rethrows the error from the call.
        /// </summary>
        public int EndGetLatestPublishedReportID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Lazily created callback; the request carries {dSession, iSetID}.
        /// </summary>
        public void GetLatestPublishedReportIDAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.GetLatestPublishedReportIDOperationCompleted == null)) {
                this.GetLatestPublishedReportIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestPublishedReportIDOperationCompleted);
            }
            this.InvokeAsync("GetLatestPublishedReportID", new object[] {
                        dSession,
                        iSetID}, this.GetLatestPublishedReportIDOperationCompleted, userState);
        }

        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void GetLatestPublishedReportIDAsync(System.Data.DataSet dSession, int iSetID) {
            this.GetLatestPublishedReportIDAsync(dSession, iSetID, null);
        }

        /// <summary>
        /// Wraps and raises the completion through raise_GetLatestPublishedReportIDCompleted.
        /// </summary>
        private void OnGetLatestPublishedReportIDOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetLatestPublishedReportIDCompleted(this, new GetLatestPublishedReportIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AnnotateReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AnnotateReport(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            object[] results = this.Invoke("AnnotateReport", new object[] {
                        dSession,
                        dAnnotationInfo});
            // Unboxes the int return value.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Begin form with both DataSets; complete it with EndAnnotateReport.
        /// </summary>
        public System.IAsyncResult BeginAnnotateReport(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AnnotateReport", new object[] {
                        dSession,
                        dAnnotationInfo}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows the error or returns the int.
        /// </summary>
        public int EndAnnotateReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// The callback is created on first use; the order {dSession, dAnnotationInfo} matches the
        /// blocking call.
        /// </summary>
        public void AnnotateReportAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, object userState) {
            if ((this.AnnotateReportOperationCompleted == null)) {
                this.AnnotateReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnnotateReportOperationCompleted);
            }
            this.InvokeAsync("AnnotateReport", new object[] {
                        dSession,
                        dAnnotationInfo}, this.AnnotateReportOperationCompleted, userState);
        }

        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void AnnotateReportAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            this.AnnotateReportAsync(dSession, dAnnotationInfo, null);
        }

        /// <summary>
        /// Wraps and raises the annotate completion.
        /// </summary>
        private void OnAnnotateReportOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_AnnotateReportCompleted(this, new AnnotateReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveReportAnnotation", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveReportAnnotation(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            object[] results = this.Invoke("RemoveReportAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo});
            // Unboxing cast on slot zero; null throws.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Begin form; finish it with EndRemoveReportAnnotation.
        /// </summary>
        public System.IAsyncResult BeginRemoveReportAnnotation(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveReportAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows the call's error or returns its int.
        /// </summary>
        public int EndRemoveReportAnnotation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Lazily created callback; both DataSets are sent in declared order.
        /// </summary>
        public void RemoveReportAnnotationAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, object userState) {
            if ((this.RemoveReportAnnotationOperationCompleted == null)) {
                this.RemoveReportAnnotationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveReportAnnotationOperationCompleted);
            }
            this.InvokeAsync("RemoveReportAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo}, this.RemoveReportAnnotationOperationCompleted, userState);
        }

        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void RemoveReportAnnotationAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            this.RemoveReportAnnotationAsync(dSession, dAnnotationInfo, null);
        }

        /// <summary>
        /// Wraps and raises the remove-annotation completion through
        /// raise_RemoveReportAnnotationCompleted.
        /// </summary>
        private void OnRemoveReportAnnotationOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_RemoveReportAnnotationCompleted(this, new RemoveReportAnnotationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

}
