namespace TorviTo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindReportsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindReportsFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // The string must match the name of the attributed method, because the proxy looks up
            // the SOAP action, the namespaces and the wrapped element layout from that attribute.
            // Renaming the C# method without changing this string makes the call fail when the
            // method metadata is resolved.
            object[] results = this.Invoke("FindReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName});
            // The first slot of the result array holds the decoded return value, and it is unboxed
            // here as an int. If the service's return type changes, this cast and the method
            // signature must change with it, or the call fails at run time after the round trip
            // has already happened.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFindReportsFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName, System.AsyncCallback callback, object asyncState) {
            // Starts the request and returns at once. The callback runs when the response arrives,
            // which may be on a worker thread rather than the caller's, so UI code touched from it
            // needs marshalling.
            return this.BeginInvoke("FindReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndFindReportsFolder(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult returned by the matching Begin call. A SOAP fault or
            // transport error raised during the call is thrown here, not from Begin, so error
            // handling belongs around the End call.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void FindReportsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            // The delegate is created on first use and then reused for later calls on this
            // instance. Two threads making the first call together can each create one, and the
            // last assignment wins. Both point at the same handler, so the outcome is the same
            // either way.
            if ((this.FindReportsFolderOperationCompleted == null)) {
                this.FindReportsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindReportsFolderOperationCompleted);
            }
            // The completion is posted through the synchronization context captured at this point.
            // Calling from a UI thread therefore raises the completed event back on that thread. A
            // non-null userState that is still attached to a pending call is rejected, so each
            // concurrent call needs its own state object.
            this.InvokeAsync("FindReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindReportsFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void FindReportsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // Passes a null userState. Such calls cannot be told apart in the completion event or
            // cancelled one by one, but they can run concurrently.
            this.FindReportsFolderAsync(dSession, iParentFolder, strFolderName, null);
        }
        
        private void OnFindReportsFolderOperationCompleted(object arg) {
            // The base class posts an InvokeCompletedEventArgs here. Results, Error, Cancelled and
            // UserState are forwarded unchanged, so on failure or cancellation the results array
            // cannot be relied on. Only the typed event args decide how it is read.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_FindReportsFolderCompleted(this, new FindReportsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertReportsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertReportsFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // The folder name goes out as a string element. A null string is still sent and is not
            // turned into an empty name by this proxy.
            object[] results = this.Invoke("InsertReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertReportsFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, System.AsyncCallback callback, object asyncState) {
            // The Begin form builds the same argument array as the synchronous call, so any change
            // to the parameter list must be made in all three argument arrays.
            return this.BeginInvoke("InsertReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertReportsFolder(System.IAsyncResult asyncResult) {
            // The value unboxed here must agree with the int returned by InsertReportsFolder.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertReportsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            // The delegate is cached per instance, as in every Async method in this class.
            if ((this.InsertReportsFolderOperationCompleted == null)) {
                this.InsertReportsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertReportsFolderOperationCompleted);
            }
            this.InvokeAsync("InsertReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertReportsFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void InsertReportsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // The null userState overload cannot be cancelled on its own through CancelAsync.
            this.InsertReportsFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        private void OnInsertReportsFolderOperationCompleted(object arg) {
            // A cast failure here would mean the base class posted something else. Only
            // InvokeAsync with this delegate reaches this handler.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_InsertReportsFolderCompleted(this, new InsertReportsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportsFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // isChildFolder is sent as an int, not a bool, so the server receives the numeric
            // value the caller passes. The wire type follows this declaration.
            object[] results = this.Invoke("UpdateReportsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            // The int result is returned to the caller as it stands. Nothing here interprets it,
            // so any meaning given to particular values is decided by the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateReportsFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, System.AsyncCallback callback, object asyncState) {
            // The argument order is identical to UpdateReportsFolder, and the two must be kept in
            // step.
            return this.BeginInvoke("UpdateReportsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateReportsFolder(System.IAsyncResult asyncResult) {
            // Faults from the update call surface at this point.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportsFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            if ((this.UpdateReportsFolderOperationCompleted == null)) {
                this.UpdateReportsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportsFolderOperationCompleted);
            }
            this.InvokeAsync("UpdateReportsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateReportsFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateReportsFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            this.UpdateReportsFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
        
        private void OnUpdateReportsFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_UpdateReportsFolderCompleted(this, new UpdateReportsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportFolder(System.Data.DataSet dSession, int iFolder) {
            // Only the session and the folder id are sent. The service decides what happens to the
            // folder's contents, and this proxy adds no check beforehand.
            object[] results = this.Invoke("DeleteReportFolder", new object[] {
                        dSession,
                        iFolder});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteReportFolder(System.Data.DataSet dSession, int iFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteReportFolder", new object[] {
                        dSession,
                        iFolder}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteReportFolder(System.IAsyncResult asyncResult) {
            // End must be called exactly once per Begin to collect the result or the exception.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReportFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            if ((this.DeleteReportFolderOperationCompleted == null)) {
                this.DeleteReportFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportFolderOperationCompleted);
            }
            this.InvokeAsync("DeleteReportFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteReportFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DeleteReportFolderAsync(System.Data.DataSet dSession, int iFolder) {
            this.DeleteReportFolderAsync(dSession, iFolder, null);
        }
        
        private void OnDeleteReportFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_DeleteReportFolderCompleted(this, new DeleteReportFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReport(System.Data.DataSet dSession, int iReportID) {
            // The report id is sent as is. A zero or negative id is not filtered here and reaches
            // the server unchanged.
            object[] results = this.Invoke("DeleteReport", new object[] {
                        dSession,
                        iReportID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteReport(System.Data.DataSet dSession, int iReportID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteReport", new object[] {
                        dSession,
                        iReportID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteReport(System.IAsyncResult asyncResult) {
            // Faults from the delete call are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReportAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // The delegate is created lazily so instances that never use the event-based form
            // never allocate it.
            if ((this.DeleteReportOperationCompleted == null)) {
                this.DeleteReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportOperationCompleted);
            }
            this.InvokeAsync("DeleteReport", new object[] {
                        dSession,
                        iReportID}, this.DeleteReportOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DeleteReportAsync(System.Data.DataSet dSession, int iReportID) {
            this.DeleteReportAsync(dSession, iReportID, null);
        }
        
        private void OnDeleteReportOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_DeleteReportCompleted(this, new DeleteReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindCollectionFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // This mirrors FindReportsFolder with the same parameter shape, but it targets a
            // separate SOAP action. Keep the two names distinct when editing, because swapping the
            // strings would silently call the other operation.
            object[] results = this.Invoke("FindCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFindCollectionFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndFindCollectionFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void FindCollectionFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            if ((this.FindCollectionFolderOperationCompleted == null)) {
                this.FindCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindCollectionFolderOperationCompleted);
            }
            this.InvokeAsync("FindCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindCollectionFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void FindCollectionFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            this.FindCollectionFolderAsync(dSession, iParentFolder, strFolderName, null);
        }
        
        private void OnFindCollectionFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_FindCollectionFolderCompleted(this, new FindCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertCollectionFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // This returns an int from the first result slot, just like the reports folder insert.
            object[] results = this.Invoke("InsertCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertCollectionFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertCollectionFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertCollectionFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            if ((this.InsertCollectionFolderOperationCompleted == null)) {
                this.InsertCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertCollectionFolderOperationCompleted);
            }
            this.InvokeAsync("InsertCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertCollectionFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void InsertCollectionFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            this.InsertCollectionFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        private void OnInsertCollectionFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_InsertCollectionFolderCompleted(this, new InsertCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateCollectionFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // This has the same four-parameter layout as UpdateReportsFolder. The order of child,
            // parent and flag must match the service's collection variant.
            object[] results = this.Invoke("UpdateCollectionFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateCollectionFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateCollectionFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateCollectionFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateCollectionFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            if ((this.UpdateCollectionFolderOperationCompleted == null)) {
                this.UpdateCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCollectionFolderOperationCompleted);
            }
            this.InvokeAsync("UpdateCollectionFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateCollectionFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateCollectionFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            this.UpdateCollectionFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
        
        private void OnUpdateCollectionFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_UpdateCollectionFolderCompleted(this, new UpdateCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteCollectionFolder(System.Data.DataSet dSession, int iFolder) {
            // The folder id is sent unchanged, and no local check is made for zero or negative
            // values.
            object[] results = this.Invoke("DeleteCollectionFolder", new object[] {
                        dSession,
                        iFolder});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteCollectionFolder(System.Data.DataSet dSession, int iFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteCollectionFolder", new object[] {
                        dSession,
                        iFolder}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteCollectionFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteCollectionFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            if ((this.DeleteCollectionFolderOperationCompleted == null)) {
                this.DeleteCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCollectionFolderOperationCompleted);
            }
            this.InvokeAsync("DeleteCollectionFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteCollectionFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DeleteCollectionFolderAsync(System.Data.DataSet dSession, int iFolder) {
            this.DeleteCollectionFolderAsync(dSession, iFolder, null);
        }
        
        private void OnDeleteCollectionFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_DeleteCollectionFolderCompleted(this, new DeleteCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportCollection", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportCollection(System.Data.DataSet dSession, int iReportID) {
            // DeleteReportCollection takes a report id, not a folder id. Passing a folder id here
            // type-checks but targets a different record.
            object[] results = this.Invoke("DeleteReportCollection", new object[] {
                        dSession,
                        iReportID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteReportCollection(System.Data.DataSet dSession, int iReportID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteReportCollection", new object[] {
                        dSession,
                        iReportID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteReportCollection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReportCollectionAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            if ((this.DeleteReportCollectionOperationCompleted == null)) {
                this.DeleteReportCollectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportCollectionOperationCompleted);
            }
            this.InvokeAsync("DeleteReportCollection", new object[] {
                        dSession,
                        iReportID}, this.DeleteReportCollectionOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DeleteReportCollectionAsync(System.Data.DataSet dSession, int iReportID) {
            this.DeleteReportCollectionAsync(dSession, iReportID, null);
        }
        
        private void OnDeleteReportCollectionOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_DeleteReportCollectionCompleted(this, new DeleteReportCollectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckReportGeneration", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckReportGeneration(System.Data.DataSet dSession, int iSetID, int iRole) {
            // iRole is sent as a plain int next to the set id. The proxy does no validation, so
            // range rules live on the server.
            object[] results = this.Invoke("CheckReportGeneration", new object[] {
                        dSession,
                        iSetID,
                        iRole});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckReportGeneration(System.Data.DataSet dSession, int iSetID, int iRole, System.AsyncCallback callback, object asyncState) {
            // The Begin form must list dSession, iSetID and iRole in the same order as the
            // synchronous call.
            return this.BeginInvoke("CheckReportGeneration", new object[] {
                        dSession,
                        iSetID,
                        iRole}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCheckReportGeneration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckReportGenerationAsync(System.Data.DataSet dSession, int iSetID, int iRole, object userState) {
            if ((this.CheckReportGenerationOperationCompleted == null)) {
                this.CheckReportGenerationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckReportGenerationOperationCompleted);
            }
            this.InvokeAsync("CheckReportGeneration", new object[] {
                        dSession,
                        iSetID,
                        iRole}, this.CheckReportGenerationOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CheckReportGenerationAsync(System.Data.DataSet dSession, int iSetID, int iRole) {
            this.CheckReportGenerationAsync(dSession, iSetID, iRole, null);
        }
        
        private void OnCheckReportGenerationOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_CheckReportGenerationCompleted(this, new CheckReportGenerationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportDefinitions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportDefinitions(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock) {
            // bLock is sent as a boolean element, and iNumSegs and iSetID as ints, in this exact
            // order. The server's wrapped request must declare the same four elements.
            object[] results = this.Invoke("GetReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock});
            // The result is a reference type, so no unboxing occurs. A null result element reaches
            // the caller as null instead of failing here, so callers should test the returned
            // DataSet before reading its tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetReportDefinitions(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, System.AsyncCallback callback, object asyncState) {
            // The four arguments follow the synchronous order, and bLock comes last.
            return this.BeginInvoke("GetReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetReportDefinitions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // As with the synchronous form, a null DataSet passes straight through. Exceptions
            // from the call are rethrown by EndInvoke before this cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetReportDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, object userState) {
            // The delegate is shared by every GetReportDefinitions call made on this instance.
            if ((this.GetReportDefinitionsOperationCompleted == null)) {
                this.GetReportDefinitionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportDefinitionsOperationCompleted);
            }
            this.InvokeAsync("GetReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock}, this.GetReportDefinitionsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetReportDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock) {
            // The userState is null, so completions can only be matched to calls through captured
            // state elsewhere.
            this.GetReportDefinitionsAsync(dSession, iNumSegs, iSetID, bLock, null);
        }
        
        private void OnGetReportDefinitionsOperationCompleted(object arg) {
            // The typed event args receive the raw results array. The DataSet is read from it
            // there.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetReportDefinitionsCompleted(this, new GetReportDefinitionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PreviewExpandLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PreviewExpandLines(System.Data.DataSet dSession, int iSetID) {
            // PreviewExpandLines has the same two-argument shape as the delete calls. The int
            // result is unboxed from the first result slot just as elsewhere.
            object[] results = this.Invoke("PreviewExpandLines", new object[] {
                        dSession,
                        iSetID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPreviewExpandLines(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PreviewExpandLines", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndPreviewExpandLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void PreviewExpandLinesAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // The delegate is cached like the others, but it is created only when the event-based
            // form is first used.
            if ((this.PreviewExpandLinesOperationCompleted == null)) {
                this.PreviewExpandLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreviewExpandLinesOperationCompleted);
            }
            this.InvokeAsync("PreviewExpandLines", new object[] {
                        dSession,
                        iSetID}, this.PreviewExpandLinesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void PreviewExpandLinesAsync(System.Data.DataSet dSession, int iSetID) {
            // This forwards with a null userState.
            this.PreviewExpandLinesAsync(dSession, iSetID, null);
        }
    } 
}
