/*
 * Client proxy for a SOAP web service reached over HTTP. Each remote operation is a public method
 * whose name string, passed to the inherited Invoke, BeginInvoke or InvokeAsync, must match the
 * method that carries the SoapDocumentMethod attribute, because the base class looks up parameter
 * and return metadata by that name. An operation can come in three shapes: a blocking call, a
 * Begin/End pair built on IAsyncResult, and an event-based Async call. The Async shape reports
 * back through a cached SendOrPostCallback, then an On...OperationCompleted method, then a
 * raise_... method that fires the matching ...Completed event. Arguments travel as an object array
 * in declared parameter order, and the reply comes back as an object array whose first slot holds
 * the return value.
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
        /// Handlers live in one multicast delegate field. Delegate.Combine and Delegate.Remove each
        /// return a new delegate rather than changing the old one, so the field is replaced whole
        /// on every subscribe or unsubscribe.
        /// </summary>
        public event GetPublishedReportPropertiesCompletedEventHandler GetPublishedReportPropertiesCompleted {
            // Synchronized locks on this instance while the accessor runs. Without it, two threads
            // subscribing at once could both read the old delegate, and one of the additions would
            // be lost.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.getPublishedReportPropertiesCompleted = ((GetPublishedReportPropertiesCompletedEventHandler)(System.Delegate.Combine(this.getPublishedReportPropertiesCompleted, value))); }
            // Removing a handler that was never added leaves the field unchanged. Removing the
            // last handler sets the field back to null, which the raise method treats as having no
            // subscribers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.getPublishedReportPropertiesCompleted = ((GetPublishedReportPropertiesCompletedEventHandler)(System.Delegate.Remove(this.getPublishedReportPropertiesCompleted, value))); }
        }
        
        /// <summary>
        /// Calls every subscriber in subscription order. If a handler throws, later handlers in the
        /// list do not run, and the exception reaches whoever called this method.
        /// </summary>
        protected void raise_GetPublishedReportPropertiesCompleted(object sender, GetPublishedReportPropertiesCompletedEventArgs e) {
            // The field is copied into a local before the null check. A concurrent remove that
            // nulls the field after the check therefore cannot cause a NullReferenceException on
            // the call below.
            GetPublishedReportPropertiesCompletedEventHandler handler = this.getPublishedReportPropertiesCompleted;
            // With no subscribers the completion result is simply dropped; nothing is queued for a
            // handler added later.
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Uses the same add/remove pattern as GetPublishedReportPropertiesCompleted. Each event
        /// has its own backing delegate field, so subscribers to one operation are never called for
        /// another.
        /// </summary>
        public event GetPublishedSegmentIDsCompletedEventHandler GetPublishedSegmentIDsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.getPublishedSegmentIDsCompleted = ((GetPublishedSegmentIDsCompletedEventHandler)(System.Delegate.Combine(this.getPublishedSegmentIDsCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.getPublishedSegmentIDsCompleted = ((GetPublishedSegmentIDsCompletedEventHandler)(System.Delegate.Remove(this.getPublishedSegmentIDsCompleted, value))); }
        }
        
        /// <summary>
        /// Uses the same copy-then-check sequence as raise_GetPublishedReportPropertiesCompleted.
        /// Being protected, it can also be called from a derived class to raise the event directly.
        /// </summary>
        protected void raise_GetPublishedSegmentIDsCompleted(object sender, GetPublishedSegmentIDsCompletedEventArgs e) {
            GetPublishedSegmentIDsCompletedEventHandler handler = this.getPublishedSegmentIDsCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        public event GetSegmentIDsCompletedEventHandler GetSegmentIDsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.getSegmentIDsCompleted = ((GetSegmentIDsCompletedEventHandler)(System.Delegate.Combine(this.getSegmentIDsCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.getSegmentIDsCompleted = ((GetSegmentIDsCompletedEventHandler)(System.Delegate.Remove(this.getSegmentIDsCompleted, value))); }
        }
        
        protected void raise_GetSegmentIDsCompleted(object sender, GetSegmentIDsCompletedEventArgs e) {
            GetSegmentIDsCompletedEventHandler handler = this.getSegmentIDsCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// The lock taken by these accessors is the instance itself, so code elsewhere that locks
        /// on this proxy will also block subscriptions while it holds that lock.
        /// </summary>
        public event GetSegmentIDListCompletedEventHandler GetSegmentIDListCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.getSegmentIDListCompleted = ((GetSegmentIDListCompletedEventHandler)(System.Delegate.Combine(this.getSegmentIDListCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.getSegmentIDListCompleted = ((GetSegmentIDListCompletedEventHandler)(System.Delegate.Remove(this.getSegmentIDListCompleted, value))); }
        }
        
        protected void raise_GetSegmentIDListCompleted(object sender, GetSegmentIDListCompletedEventArgs e) {
            GetSegmentIDListCompletedEventHandler handler = this.getSegmentIDListCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        public event GetEntitySegmentIDsCompletedEventHandler GetEntitySegmentIDsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.getEntitySegmentIDsCompleted = ((GetEntitySegmentIDsCompletedEventHandler)(System.Delegate.Combine(this.getEntitySegmentIDsCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.getEntitySegmentIDsCompleted = ((GetEntitySegmentIDsCompletedEventHandler)(System.Delegate.Remove(this.getEntitySegmentIDsCompleted, value))); }
        }
        
        protected void raise_GetEntitySegmentIDsCompleted(object sender, GetEntitySegmentIDsCompletedEventArgs e) {
            GetEntitySegmentIDsCompletedEventHandler handler = this.getEntitySegmentIDsCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Each event is typed by its own handler delegate, so the compiler rejects a handler
        /// written for one operation's event args if it is attached to another operation's event.
        /// </summary>
        public event GetSegmentCodesCompletedEventHandler GetSegmentCodesCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.getSegmentCodesCompleted = ((GetSegmentCodesCompletedEventHandler)(System.Delegate.Combine(this.getSegmentCodesCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.getSegmentCodesCompleted = ((GetSegmentCodesCompletedEventHandler)(System.Delegate.Remove(this.getSegmentCodesCompleted, value))); }
        }
        
        protected void raise_GetSegmentCodesCompleted(object sender, GetSegmentCodesCompletedEventArgs e) {
            GetSegmentCodesCompletedEventHandler handler = this.getSegmentCodesCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        public event GetSegmentRangeCompletedEventHandler GetSegmentRangeCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.getSegmentRangeCompleted = ((GetSegmentRangeCompletedEventHandler)(System.Delegate.Combine(this.getSegmentRangeCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.getSegmentRangeCompleted = ((GetSegmentRangeCompletedEventHandler)(System.Delegate.Remove(this.getSegmentRangeCompleted, value))); }
        }
        
        protected void raise_GetSegmentRangeCompleted(object sender, GetSegmentRangeCompletedEventArgs e) {
            GetSegmentRangeCompletedEventHandler handler = this.getSegmentRangeCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Handlers added here run synchronously on whichever thread calls
        /// raise_CanSelectAllPromptCompleted, not on a thread of their own.
        /// </summary>
        public event CanSelectAllPromptCompletedEventHandler CanSelectAllPromptCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.canSelectAllPromptCompleted = ((CanSelectAllPromptCompletedEventHandler)(System.Delegate.Combine(this.canSelectAllPromptCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.canSelectAllPromptCompleted = ((CanSelectAllPromptCompletedEventHandler)(System.Delegate.Remove(this.canSelectAllPromptCompleted, value))); }
        }
        
        protected void raise_CanSelectAllPromptCompleted(object sender, CanSelectAllPromptCompletedEventArgs e) {
            CanSelectAllPromptCompletedEventHandler handler = this.canSelectAllPromptCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        public event ImportSegmentItemsCompletedEventHandler ImportSegmentItemsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.importSegmentItemsCompleted = ((ImportSegmentItemsCompletedEventHandler)(System.Delegate.Combine(this.importSegmentItemsCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.importSegmentItemsCompleted = ((ImportSegmentItemsCompletedEventHandler)(System.Delegate.Remove(this.importSegmentItemsCompleted, value))); }
        }
        
        protected void raise_ImportSegmentItemsCompleted(object sender, ImportSegmentItemsCompletedEventArgs e) {
            ImportSegmentItemsCompletedEventHandler handler = this.importSegmentItemsCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Subscribing the same handler twice adds two entries, so it runs twice per completion. A
        /// single remove takes out only the last matching entry.
        /// </summary>
        public event UpdateSegmentsCompletedEventHandler UpdateSegmentsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.updateSegmentsCompleted = ((UpdateSegmentsCompletedEventHandler)(System.Delegate.Combine(this.updateSegmentsCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.updateSegmentsCompleted = ((UpdateSegmentsCompletedEventHandler)(System.Delegate.Remove(this.updateSegmentsCompleted, value))); }
        }
        
        protected void raise_UpdateSegmentsCompleted(object sender, UpdateSegmentsCompletedEventArgs e) {
            UpdateSegmentsCompletedEventHandler handler = this.updateSegmentsCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        public event GetSegmentDefinitionsCompletedEventHandler GetSegmentDefinitionsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.getSegmentDefinitionsCompleted = ((GetSegmentDefinitionsCompletedEventHandler)(System.Delegate.Combine(this.getSegmentDefinitionsCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.getSegmentDefinitionsCompleted = ((GetSegmentDefinitionsCompletedEventHandler)(System.Delegate.Remove(this.getSegmentDefinitionsCompleted, value))); }
        }
        
        protected void raise_GetSegmentDefinitionsCompleted(object sender, GetSegmentDefinitionsCompletedEventArgs e) {
            GetSegmentDefinitionsCompletedEventHandler handler = this.getSegmentDefinitionsCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        public event UpdateSegmentDefinitionsCompletedEventHandler UpdateSegmentDefinitionsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.updateSegmentDefinitionsCompleted = ((UpdateSegmentDefinitionsCompletedEventHandler)(System.Delegate.Combine(this.updateSegmentDefinitionsCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.updateSegmentDefinitionsCompleted = ((UpdateSegmentDefinitionsCompletedEventHandler)(System.Delegate.Remove(this.updateSegmentDefinitionsCompleted, value))); }
        }
        
        protected void raise_UpdateSegmentDefinitionsCompleted(object sender, UpdateSegmentDefinitionsCompletedEventArgs e) {
            UpdateSegmentDefinitionsCompletedEventHandler handler = this.updateSegmentDefinitionsCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Uses the same synchronized add/remove as the events above. The raise method below reads
        /// the field once, so a handler removed during raising may still receive that one call.
        /// </summary>
        public event RunCalculationCompletedEventHandler RunCalculationCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.runCalculationCompleted = ((RunCalculationCompletedEventHandler)(System.Delegate.Combine(this.runCalculationCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.runCalculationCompleted = ((RunCalculationCompletedEventHandler)(System.Delegate.Remove(this.runCalculationCompleted, value))); }
        }
        
        protected void raise_RunCalculationCompleted(object sender, RunCalculationCompletedEventArgs e) {
            RunCalculationCompletedEventHandler handler = this.runCalculationCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        public event PublishReportCompletedEventHandler PublishReportCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.publishReportCompleted = ((PublishReportCompletedEventHandler)(System.Delegate.Combine(this.publishReportCompleted, value))); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.publishReportCompleted = ((PublishReportCompletedEventHandler)(System.Delegate.Remove(this.publishReportCompleted, value))); }
        }
        
        /// <summary>
        /// sender is passed through unchanged. The On...OperationCompleted methods in this file
        /// pass this, so handlers can get the proxy back from sender.
        /// </summary>
        protected void raise_PublishReportCompleted(object sender, PublishReportCompletedEventArgs e) {
            PublishReportCompletedEventHandler handler = this.publishReportCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Construction sets only the endpoint. Timeout, credentials and the other inherited
        /// settings keep their base-class defaults until the caller changes them.
        /// </summary>
        public DalsaNex() {
            try
            {
                // This is the default endpoint. Every Invoke reads the current Url, so setting Url
                // after construction and before the first call redirects all operations.
                this.Url = "http://localhost:31313/torvito.asmx";
                return;
            }
            catch
            {
                // If anything in the try throws, the half-built object is disposed before the
                // exception leaves the constructor, and the caller never receives a reference to
                // it. The bare throw rethrows the original exception with its stack trace intact.
                this.Dispose(true);
                throw;
            }
        }
        
        /// <summary>
        /// The attribute's first string is the SOAPAction header value. Wrapped with Literal means
        /// the request body is one element named after the method, in the given namespace, with one
        /// child element per parameter in declared order. Renaming the method or its parameters
        /// changes the XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteColumns(System.Data.DataSet dSession, int iColumns) {
            // Invoke finds this method's metadata by the name string, matches the array elements
            // to the parameters by position, sends the request and blocks until the reply arrives.
            // A SOAP fault surfaces here as a SoapException. For example, DeleteColumns(session,
            // 3) sends the session DataSet and then 3.
            object[] results = this.Invoke("DeleteColumns", new object[] {
                        dSession,
                        iColumns});
            // The return value comes first in results, ahead of any out or ref values; this method
            // has none. If slot 0 is null or not a boxed int, the unboxing cast throws.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. callback runs when the reply arrives, and
        /// asyncState comes back to the caller on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginDeleteColumns(System.Data.DataSet dSession, int iColumns, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteColumns", new object[] {
                        dSession,
                        iColumns}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult that BeginDeleteColumns returned. It blocks until that
        /// call finishes, so a transport error or SOAP fault from the request is thrown here, not
        /// at Begin.
        /// </summary>
        public int EndDeleteColumns(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Event-based variant: the outcome arrives through raise_DeleteColumnsCompleted instead of
        /// a return value. userState is copied into the completed args, which lets a caller tell
        /// overlapping calls apart.
        /// </summary>
        public void DeleteColumnsAsync(System.Data.DataSet dSession, int iColumns, object userState) {
            // The callback is created on first use and then cached in a field, so later calls
            // reuse one delegate instead of allocating a new one each time.
            if ((this.DeleteColumnsOperationCompleted == null)) {
                this.DeleteColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteColumnsOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context and later posts the cached
            // callback to it. In a UI application, this means the completion handler runs on the
            // thread that started the call.
            this.InvokeAsync("DeleteColumns", new object[] {
                        dSession,
                        iColumns}, this.DeleteColumnsOperationCompleted, userState);
        }

        /// <summary>
        /// Convenience overload that forwards a null userState.
        /// </summary>
        public void DeleteColumnsAsync(System.Data.DataSet dSession, int iColumns) {
            this.DeleteColumnsAsync(dSession, iColumns, null);
        }

        /// <summary>
        /// arg is the InvokeCompletedEventArgs built by the base class. Its Results, Error,
        /// Cancelled and UserState are copied into the operation-specific args so that handlers
        /// receive a typed result.
        /// </summary>
        private void OnDeleteColumnsOperationCompleted(object arg) {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            // sender is this proxy, so handlers shared by several proxies can tell which one
            // completed.
            this.raise_DeleteColumnsCompleted(this, new DeleteColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Two DataSets are sent, session first and column headers second. The array below must
        /// keep that order, or each value is serialized under the other parameter's element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColumnHeaders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColumnHeaders(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaders) {
            object[] results = this.Invoke("UpdateColumnHeaders", new object[] {
                        dSession,
                        dColumnHeaders});
            // The return value is read as an int in the same way as in DeleteColumns.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateColumnHeaders(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaders, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateColumnHeaders", new object[] {
                        dSession,
                        dColumnHeaders}, callback, asyncState);
        }
        
        /// <summary>
        /// A fault from the request started by BeginUpdateColumnHeaders is raised here, when
        /// EndInvoke runs.
        /// </summary>
        public int EndUpdateColumnHeaders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Uses the same lazy creation of a per-operation callback as DeleteColumnsAsync, with a
        /// separate cached field for this operation.
        /// </summary>
        public void UpdateColumnHeadersAsync(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaders, object userState) {
            if ((this.UpdateColumnHeadersOperationCompleted == null)) {
                this.UpdateColumnHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColumnHeadersOperationCompleted);
            }
            this.InvokeAsync("UpdateColumnHeaders", new object[] {
                        dSession,
                        dColumnHeaders}, this.UpdateColumnHeadersOperationCompleted, userState);
        }

        public void UpdateColumnHeadersAsync(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaders) {
            this.UpdateColumnHeadersAsync(dSession, dColumnHeaders, null);
        }

        private void OnUpdateColumnHeadersOperationCompleted(object arg) {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            this.raise_UpdateColumnHeadersCompleted(this, new UpdateColumnHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Returns a DataSet instead of a number. The DataSet is rebuilt from the response XML on
        /// each call, so edits the caller makes to it change nothing on the server unless sent back
        /// through another operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLinesWhereUsed", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLinesWhereUsed(System.Data.DataSet dSession, int iSetID, int iRole) {
            object[] results = this.Invoke("GetLinesWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole});
            // A null results[0] casts to a null DataSet without an error, unlike the int-returning
            // methods, so callers have to allow for null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLinesWhereUsed(System.Data.DataSet dSession, int iSetID, int iRole, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLinesWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetLinesWhereUsed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        public void GetLinesWhereUsedAsync(System.Data.DataSet dSession, int iSetID, int iRole, object userState) {
            // Each operation caches its own callback field, so completions of GetLinesWhereUsed
            // never reach another operation's event.
            if ((this.GetLinesWhereUsedOperationCompleted == null)) {
                this.GetLinesWhereUsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinesWhereUsedOperationCompleted);
            }
            this.InvokeAsync("GetLinesWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole}, this.GetLinesWhereUsedOperationCompleted, userState);
        }

        public void GetLinesWhereUsedAsync(System.Data.DataSet dSession, int iSetID, int iRole) {
            this.GetLinesWhereUsedAsync(dSession, iSetID, iRole, null);
        }

        private void OnGetLinesWhereUsedOperationCompleted(object arg) {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            this.raise_GetLinesWhereUsedCompleted(this, new GetLinesWhereUsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Differs from GetLinesWhereUsed only in its third argument: iNumSegments takes the place
        /// of iRole. Both are sent as plain int elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLines(System.Data.DataSet dSession, int iSetID, int iNumSegments) {
            object[] results = this.Invoke("GetLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLines(System.Data.DataSet dSession, int iSetID, int iNumSegments, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments}, callback, asyncState);
        }
        
        /// <summary>
        /// The DataSet is read back from slot 0 exactly as in the blocking GetLines.
        /// </summary>
        public System.Data.DataSet EndGetLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        public void GetLinesAsync(System.Data.DataSet dSession, int iSetID, int iNumSegments, object userState) {
            if ((this.GetLinesOperationCompleted == null)) {
                this.GetLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinesOperationCompleted);
            }
            this.InvokeAsync("GetLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments}, this.GetLinesOperationCompleted, userState);
        }

        public void GetLinesAsync(System.Data.DataSet dSession, int iSetID, int iNumSegments) {
            this.GetLinesAsync(dSession, iSetID, iNumSegments, null);
        }

        /// <summary>
        /// Maps the completion onto GetLinesCompletedEventArgs and keeps Cancelled and UserState as
        /// the base class reported them.
        /// </summary>
        private void OnGetLinesOperationCompleted(object arg) {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            this.raise_GetLinesCompleted(this, new GetLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Adds the string strLineMask after iNumSegments, so the array below has four elements in
        /// that same order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetExpandedLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetExpandedLines(System.Data.DataSet dSession, int iSetID, int iNumSegments, string strLineMask) {
            object[] results = this.Invoke("GetExpandedLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments,
                        strLineMask});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetExpandedLines(System.Data.DataSet dSession, int iSetID, int iNumSegments, string strLineMask, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExpandedLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments,
                        strLineMask}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetExpandedLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The overload that takes userState does the work; the shorter overload below forwards to
        /// it with null.
        /// </summary>
        public void GetExpandedLinesAsync(System.Data.DataSet dSession, int iSetID, int iNumSegments, string strLineMask, object userState) {
            if ((this.GetExpandedLinesOperationCompleted == null)) {
                this.GetExpandedLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExpandedLinesOperationCompleted);
            }
            this.InvokeAsync("GetExpandedLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments,
                        strLineMask}, this.GetExpandedLinesOperationCompleted, userState);
        }

        public void GetExpandedLinesAsync(System.Data.DataSet dSession, int iSetID, int iNumSegments, string strLineMask) {
            this.GetExpandedLinesAsync(dSession, iSetID, iNumSegments, strLineMask, null);
        }

        /// <summary>
        /// Uses the same mapping as the other completion methods, producing
        /// GetExpandedLinesCompletedEventArgs for the GetExpandedLinesCompleted event.
        /// </summary>
        private void OnGetExpandedLinesOperationCompleted(object arg) {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            this.raise_GetExpandedLinesCompleted(this, new GetExpandedLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// The only operation in this file whose result is a string. Five values go into the array
        /// in declared order, from dSession through iType.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupConvertedAcctSet", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LookupConvertedAcctSet(System.Data.DataSet dSession, string strLookup, int iSegment, int iTree, int iType) {
            object[] results = this.Invoke("LookupConvertedAcctSet", new object[] {
                        dSession,
                        strLookup,
                        iSegment,
                        iTree,
                        iType});
            // A null results[0] gives a null string rather than an exception.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginLookupConvertedAcctSet(System.Data.DataSet dSession, string strLookup, int iSegment, int iTree, int iType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupConvertedAcctSet", new object[] {
                        dSession,
                        strLookup,
                        iSegment,
                        iTree,
                        iType}, callback, asyncState);
        }
        
        public string EndLookupConvertedAcctSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// The cached callback for this operation is created once and then reused on each later
        /// LookupConvertedAcctSetAsync call.
        /// </summary>
        public void LookupConvertedAcctSetAsync(System.Data.DataSet dSession, string strLookup, int iSegment, int iTree, int iType, object userState) {
            if ((this.LookupConvertedAcctSetOperationCompleted == null)) {
                this.LookupConvertedAcctSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupConvertedAcctSetOperationCompleted);
            }
            this.InvokeAsync("LookupConvertedAcctSet", new object[] {
                        dSession,
                        strLookup,
                        iSegment,
                        iTree,
                        iType}, this.LookupConvertedAcctSetOperationCompleted, userState);
        }

        public void LookupConvertedAcctSetAsync(System.Data.DataSet dSession, string strLookup, int iSegment, int iTree, int iType) {
            this.LookupConvertedAcctSetAsync(dSession, strLookup, iSegment, iTree, iType, null);
        }

        /// <summary>
        /// Uses the same mapping as the other completion methods, producing
        /// LookupConvertedAcctSetCompletedEventArgs.
        /// </summary>
        private void OnLookupConvertedAcctSetOperationCompleted(object arg) {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            this.raise_LookupConvertedAcctSetCompleted(this, new LookupConvertedAcctSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Sends a DataTable alongside the session DataSet. Seven values go into the array, with
        /// dTable sixth and iParentSet last, matching the parameter list.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateLineRangeFormula", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLineRangeFormula(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, System.Data.DataTable dTable, int iParentSet) {
            // Blocks on the calling thread until the server replies. For example, a call with
            // iTree 1, iSegment 2 and iID 10 sends {dSession, 1, 2, 10, strCode, dTable,
            // iParentSet}.
            object[] results = this.Invoke("UpdateLineRangeFormula", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        strCode,
                        dTable,
                        iParentSet});
            // The int result is unboxed from slot 0; a null or non-int value there makes the cast
            // throw.
            return ((int)(results[0]));
        }
    }
}
