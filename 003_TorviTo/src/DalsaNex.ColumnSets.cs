/*
 * Exposes remote SOAP operations on column folders and column headers as methods of DalsaNex,
 * which derives from SoapHttpClientProtocol. Most operations come in three forms: a blocking call
 * through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-based form
 * through InvokeAsync. The event-based form reports back through a per-operation
 * SendOrPostCallback field, a private On...Completed handler and a public ...Completed event.
 * Every call sends the dSession DataSet first and then the operation's own arguments in a fixed
 * order, and the blocking and End forms return the first element of the reply.
 */
namespace TorviTo {
    #pragma warning disable 1591
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts GetColumnsTree without blocking and returns at once; the outcome arrives later
        /// through GetColumnsTreeCompleted. userState comes back unchanged in the event arguments,
        /// so a caller with several calls in flight can tell the replies apart, and it is also the
        /// key HttpWebClientProtocol.CancelAsync takes to cancel a pending call.
        /// </summary>
        public void GetColumnsTreeAsync(System.Data.DataSet dSession, object userState) {
            // The delegate is built only on first use and then kept in the field, so repeated
            // calls share one callback instance instead of allocating a new one each time.
            if ((this.GetColumnsTreeOperationCompleted == null)) {
                this.GetColumnsTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnsTreeOperationCompleted);
            }
            // InvokeAsync captures the current synchronization context when the call starts and
            // later posts the callback to it, so under a UI context the completion handler runs on
            // the thread that started the call. The string must name a method of this class that
            // carries SoapDocumentMethodAttribute, because the protocol looks up the SOAP metadata
            // by that name.
            this.InvokeAsync("GetColumnsTree", new object[] {
                        dSession}, this.GetColumnsTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Overload that passes a null userState; replies to overlapping GetColumnsTree calls made
        /// this way cannot be told apart by state in the completion event.
        /// </summary>
        public void GetColumnsTreeAsync(System.Data.DataSet dSession) {
            this.GetColumnsTreeAsync(dSession, null);
        }
        
        /// <summary>
        /// Runs when InvokeAsync posts the finished call back. arg is the InvokeCompletedEventArgs
        /// that the protocol builds, so the cast below holds.
        /// </summary>
        private void OnGetColumnsTreeOperationCompleted(object arg) {
            // The event is read only when the reply is processed, so if no handler is attached at
            // that moment, the result, any error and the cancel flag are dropped without notice.
            // Attach handlers before starting the call.
            if ((this.GetColumnsTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw Results array, the error, the cancel flag and the caller's
                // userState in the operation's own event-args type, so subscribers get a typed
                // result instead of an object array.
                this.GetColumnsTreeCompleted(this, new GetColumnsTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal use with Wrapped style means the request body is one element named after the
        /// operation, in the given request namespace, with one child element per parameter named
        /// after the C# parameter. Renaming a parameter here therefore changes the XML sent to the
        /// server; the first argument is the SOAPAction value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindColumnsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindColumnsFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // Blocking call: the thread waits until the reply arrives or the request fails. A SOAP
            // fault returned by the server surfaces here as a SoapException. The array order must
            // match this method's parameter order, because the values are serialized positionally
            // against its signature.
            object[] results = this.Invoke("FindColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName});
            // The reply's first and only element is unboxed to int, so the server's return element
            // must deserialize as an int. For example, a reply carrying 17 gives results = { 17 },
            // and 17 is returned.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the asynchronous pattern. The returned IAsyncResult must be handed to
        /// EndFindColumnsFolder to get the value. callback, if given, is called when the request
        /// completes, without being posted to the caller's synchronization context.
        /// </summary>
        public System.IAsyncResult BeginFindColumnsFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginFindColumnsFolder if it has not finished yet.
        /// EndInvoke rethrows any fault or transport error captured during the call, so such errors
        /// appear here rather than at Begin.
        /// </summary>
        public int EndFindColumnsFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based form of FindColumnsFolder: the same three arguments are sent, and the int
        /// result reaches FindColumnsFolderCompleted subscribers through
        /// FindColumnsFolderCompletedEventArgs.
        /// </summary>
        public void FindColumnsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            // A null field means no asynchronous FindColumnsFolder call has been made on this
            // instance yet; the first call fills it, and every later call reuses it.
            if ((this.FindColumnsFolderOperationCompleted == null)) {
                this.FindColumnsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindColumnsFolderOperationCompleted);
            }
            this.InvokeAsync("FindColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindColumnsFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes a null userState; use the four-argument overload when the reply must be matched
        /// to its request or the call may need cancelling.
        /// </summary>
        public void FindColumnsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            this.FindColumnsFolderAsync(dSession, iParentFolder, strFolderName, null);
        }
        
        /// <summary>
        /// Completion side of FindColumnsFolderAsync, posted through the captured synchronization
        /// context.
        /// </summary>
        private void OnFindColumnsFolderOperationCompleted(object arg) {
            // With no subscriber at completion time, the reply and any error are discarded.
            if ((this.FindColumnsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindColumnsFolderCompleted(this, new FindColumnsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped, literal document binding as the other operations; the parameter names
        /// iParentFolder and strNewFolderName become the element names on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertColumnsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertColumnsFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // Sends the parent folder id and the new folder name after the session and blocks for
            // the reply; server faults are thrown as SoapException.
            object[] results = this.Invoke("InsertColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            // The int from the reply is returned unchanged; nothing on this side checks or
            // interprets its value.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of InsertColumnsFolder; pair each call with exactly one
        /// EndInsertColumnsFolder call using the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginInsertColumnsFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching Begin call finishes, then unboxes the first reply element to
        /// int, rethrowing any error raised while the call ran.
        /// </summary>
        public int EndInsertColumnsFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based InsertColumnsFolder; the caller's thread is not blocked, and the result is
        /// raised through InsertColumnsFolderCompleted.
        /// </summary>
        public void InsertColumnsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            // The callback field is created once per instance and then reused by all later
            // InsertColumnsFolderAsync calls.
            if ((this.InsertColumnsFolderOperationCompleted == null)) {
                this.InsertColumnsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertColumnsFolderOperationCompleted);
            }
            this.InvokeAsync("InsertColumnsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertColumnsFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Convenience overload with no userState.
        /// </summary>
        public void InsertColumnsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            this.InsertColumnsFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        /// <summary>
        /// Receives the finished InsertColumnsFolder call and hands it to subscribers as
        /// InsertColumnsFolderCompletedEventArgs.
        /// </summary>
        private void OnInsertColumnsFolderOperationCompleted(object arg) {
            if ((this.InsertColumnsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertColumnsFolderCompleted(this, new InsertColumnsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal binding: iNewChildFolder, iNewParentFolder and isChildFolder are each
        /// sent as an integer element named after the parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColumnsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColumnsFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // isChildFolder is an int, not a bool, so any number passed is sent as is; no range
            // check is done on this side. The argument order follows the method signature.
            object[] results = this.Invoke("UpdateColumnsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            // Unboxes the first reply element to int and returns it.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of UpdateColumnsFolder with the same four arguments in the same order as the
        /// blocking call.
        /// </summary>
        public System.IAsyncResult BeginUpdateColumnsFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateColumnsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call started by BeginUpdateColumnsFolder, blocking if it is still running and
        /// rethrowing any failure it recorded.
        /// </summary>
        public int EndUpdateColumnsFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based UpdateColumnsFolder; the result is delivered through
        /// UpdateColumnsFolderCompleted on the context captured when this method runs.
        /// </summary>
        public void UpdateColumnsFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            // Lazily creates and caches the completion delegate for this operation.
            if ((this.UpdateColumnsFolderOperationCompleted == null)) {
                this.UpdateColumnsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColumnsFolderOperationCompleted);
            }
            this.InvokeAsync("UpdateColumnsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateColumnsFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void UpdateColumnsFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            this.UpdateColumnsFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
        
        /// <summary>
        /// Raises UpdateColumnsFolderCompleted with the typed args, or does nothing if no handler
        /// is attached at completion time.
        /// </summary>
        private void OnUpdateColumnsFolderOperationCompleted(object arg) {
            if ((this.UpdateColumnsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateColumnsFolderCompleted(this, new UpdateColumnsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal binding with a single integer argument after the session; the element is
        /// named iFolder.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteColumnsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteColumnsFolder(System.Data.DataSet dSession, int iFolder) {
            // Blocking call that sends the session and the folder id and waits for the reply.
            object[] results = this.Invoke("DeleteColumnsFolder", new object[] {
                        dSession,
                        iFolder});
            // Unboxes and returns the int in the reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of DeleteColumnsFolder; keep the returned IAsyncResult for
        /// EndDeleteColumnsFolder.
        /// </summary>
        public System.IAsyncResult BeginDeleteColumnsFolder(System.Data.DataSet dSession, int iFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteColumnsFolder", new object[] {
                        dSession,
                        iFolder}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the DeleteColumnsFolder call and returns its int, rethrowing any captured
        /// fault.
        /// </summary>
        public int EndDeleteColumnsFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based DeleteColumnsFolder; completion is reported through
        /// DeleteColumnsFolderCompleted together with the caller's userState.
        /// </summary>
        public void DeleteColumnsFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            if ((this.DeleteColumnsFolderOperationCompleted == null)) {
                this.DeleteColumnsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteColumnsFolderOperationCompleted);
            }
            this.InvokeAsync("DeleteColumnsFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteColumnsFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void DeleteColumnsFolderAsync(System.Data.DataSet dSession, int iFolder) {
            this.DeleteColumnsFolderAsync(dSession, iFolder, null);
        }
        
        /// <summary>
        /// Forwards the finished DeleteColumnsFolder call to subscribers, if there are any.
        /// </summary>
        private void OnDeleteColumnsFolderOperationCompleted(object arg) {
            if ((this.DeleteColumnsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteColumnsFolderCompleted(this, new DeleteColumnsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal binding; bLock is sent as an XML boolean, and iSetID as an integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumnHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumnHeader(System.Data.DataSet dSession, int iSetID, bool bLock) {
            // Unlike most operations here, this one returns a DataSet, which the serializer
            // rebuilds from its XML schema and data in the reply.
            object[] results = this.Invoke("GetColumnHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock});
            // A reference cast: if the reply carries no DataSet, null is returned instead of an
            // exception being thrown. In the int-returning methods, a null would make the unboxing
            // throw.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetColumnHeader; EndGetColumnHeader yields the DataSet.
        /// </summary>
        public System.IAsyncResult BeginGetColumnHeader(System.Data.DataSet dSession, int iSetID, bool bLock, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetColumnHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if needed, then casts the first reply element to DataSet; errors from the call
        /// are rethrown here.
        /// </summary>
        public System.Data.DataSet EndGetColumnHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetColumnHeader; subscribers to GetColumnHeaderCompleted receive the DataSet
        /// through GetColumnHeaderCompletedEventArgs.
        /// </summary>
        public void GetColumnHeaderAsync(System.Data.DataSet dSession, int iSetID, bool bLock, object userState) {
            // One cached delegate per instance for this operation, created on first use.
            if ((this.GetColumnHeaderOperationCompleted == null)) {
                this.GetColumnHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnHeaderOperationCompleted);
            }
            this.InvokeAsync("GetColumnHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock}, this.GetColumnHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void GetColumnHeaderAsync(System.Data.DataSet dSession, int iSetID, bool bLock) {
            this.GetColumnHeaderAsync(dSession, iSetID, bLock, null);
        }
        
        /// <summary>
        /// Posts the GetColumnHeader outcome to subscribers through the typed args.
        /// </summary>
        private void OnGetColumnHeaderOperationCompleted(object arg) {
            if ((this.GetColumnHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnHeaderCompleted(this, new GetColumnHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal binding; only a column name string follows the session.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupColumnHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupColumnHeader(System.Data.DataSet dSession, string strColumnName) {
            // Blocking lookup by strColumnName; a null string is passed to the serializer as it
            // is.
            object[] results = this.Invoke("LookupColumnHeader", new object[] {
                        dSession,
                        strColumnName});
            // Unboxes the int in the reply; what its values mean is left to the caller.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of LookupColumnHeader.
        /// </summary>
        public System.IAsyncResult BeginLookupColumnHeader(System.Data.DataSet dSession, string strColumnName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupColumnHeader", new object[] {
                        dSession,
                        strColumnName}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends LookupColumnHeader and returns its int, rethrowing any failure.
        /// </summary>
        public int EndLookupColumnHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based LookupColumnHeader; the result arrives through LookupColumnHeaderCompleted.
        /// </summary>
        public void LookupColumnHeaderAsync(System.Data.DataSet dSession, string strColumnName, object userState) {
            if ((this.LookupColumnHeaderOperationCompleted == null)) {
                this.LookupColumnHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupColumnHeaderOperationCompleted);
            }
            this.InvokeAsync("LookupColumnHeader", new object[] {
                        dSession,
                        strColumnName}, this.LookupColumnHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Calls the full overload with null userState.
        /// </summary>
        public void LookupColumnHeaderAsync(System.Data.DataSet dSession, string strColumnName) {
            this.LookupColumnHeaderAsync(dSession, strColumnName, null);
        }
        
        /// <summary>
        /// Delivers the LookupColumnHeader reply to subscribers, or drops it if there are none.
        /// </summary>
        private void OnLookupColumnHeaderOperationCompleted(object arg) {
            if ((this.LookupColumnHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupColumnHeaderCompleted(this, new LookupColumnHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal binding with the session and a single iSetID integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseColumnLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseColumnLock(System.Data.DataSet dSession, int iSetID) {
            // Blocking call that sends iSetID and waits for the server's int reply.
            object[] results = this.Invoke("ReleaseColumnLock", new object[] {
                        dSession,
                        iSetID});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of ReleaseColumnLock.
        /// </summary>
        public System.IAsyncResult BeginReleaseColumnLock(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReleaseColumnLock", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends ReleaseColumnLock, returning the unboxed int or rethrowing the captured error.
        /// </summary>
        public int EndReleaseColumnLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based ReleaseColumnLock, completed through ReleaseColumnLockCompleted.
        /// </summary>
        public void ReleaseColumnLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.ReleaseColumnLockOperationCompleted == null)) {
                this.ReleaseColumnLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseColumnLockOperationCompleted);
            }
            this.InvokeAsync("ReleaseColumnLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseColumnLockOperationCompleted, userState);
        }
        
        public void ReleaseColumnLockAsync(System.Data.DataSet dSession, int iSetID) {
            this.ReleaseColumnLockAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Hands the ReleaseColumnLock outcome to subscribers as
        /// ReleaseColumnLockCompletedEventArgs.
        /// </summary>
        private void OnReleaseColumnLockOperationCompleted(object arg) {
            if ((this.ReleaseColumnLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReleaseColumnLockCompleted(this, new ReleaseColumnLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal binding with four parameters; strNewColumnID and strNewColumnName go as
        /// separate string elements, so swapping them at a call site is not caught at compile time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertColumnHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertColumnHeader(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName) {
            // Blocking call; the argument order is session, parent folder, column id, column name.
            object[] results = this.Invoke("InsertColumnHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of InsertColumnHeader with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginInsertColumnHeader(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertColumnHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends InsertColumnHeader and unboxes its int result.
        /// </summary>
        public int EndInsertColumnHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based InsertColumnHeader; the result is raised through
        /// InsertColumnHeaderCompleted.
        /// </summary>
        public void InsertColumnHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, object userState) {
            if ((this.InsertColumnHeaderOperationCompleted == null)) {
                this.InsertColumnHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertColumnHeaderOperationCompleted);
            }
            this.InvokeAsync("InsertColumnHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName}, this.InsertColumnHeaderOperationCompleted, userState);
        }
        
        public void InsertColumnHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName) {
            this.InsertColumnHeaderAsync(dSession, iParentFolder, strNewColumnID, strNewColumnName, null);
        }
        
        /// <summary>
        /// Forwards the completed InsertColumnHeader call to subscribers.
        /// </summary>
        private void OnInsertColumnHeaderOperationCompleted(object arg) {
            if ((this.InsertColumnHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertColumnHeaderCompleted(this, new InsertColumnHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal binding; like InsertColumnHeader, but with a fifth integer,
        /// iColumnToCopy, sent last.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateColumns(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, int iColumnToCopy) {
            // Blocking call with five arguments in signature order; only the first reply element
            // is read.
            object[] results = this.Invoke("DuplicateColumns", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName,
                        iColumnToCopy});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of DuplicateColumns; every argument is captured in the array before this
        /// method returns.
        /// </summary>
        public System.IAsyncResult BeginDuplicateColumns(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, int iColumnToCopy, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DuplicateColumns", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName,
                        iColumnToCopy}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends DuplicateColumns and unboxes the returned int.
        /// </summary>
        public int EndDuplicateColumns(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based DuplicateColumns, completed through DuplicateColumnsCompleted.
        /// </summary>
        public void DuplicateColumnsAsync(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, int iColumnToCopy, object userState) {
            if ((this.DuplicateColumnsOperationCompleted == null)) {
                this.DuplicateColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateColumnsOperationCompleted);
            }
            this.InvokeAsync("DuplicateColumns", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName,
                        iColumnToCopy}, this.DuplicateColumnsOperationCompleted, userState);
        }
        
        public void DuplicateColumnsAsync(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, int iColumnToCopy) {
            this.DuplicateColumnsAsync(dSession, iParentFolder, strNewColumnID, strNewColumnName, iColumnToCopy, null);
        }
        
        /// <summary>
        /// Delivers the DuplicateColumns outcome, if any handler is attached.
        /// </summary>
        private void OnDuplicateColumnsOperationCompleted(object arg) {
            if ((this.DuplicateColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DuplicateColumnsCompleted(this, new DuplicateColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal binding; sends both strItemName and strItemLabel for the item, whereas
        /// RenameColumnFolder sends only a label.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameColumnSet", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameColumnSet(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Blocking call with item id, name and label after the session.
            object[] results = this.Invoke("RenameColumnSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RenameColumnSet.
        /// </summary>
        public System.IAsyncResult BeginRenameColumnSet(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameColumnSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends RenameColumnSet and returns the unboxed int.
        /// </summary>
        public int EndRenameColumnSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based RenameColumnSet, completed through RenameColumnSetCompleted.
        /// </summary>
        public void RenameColumnSetAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            if ((this.RenameColumnSetOperationCompleted == null)) {
                this.RenameColumnSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameColumnSetOperationCompleted);
            }
            this.InvokeAsync("RenameColumnSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameColumnSetOperationCompleted, userState);
        }
        
        public void RenameColumnSetAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            this.RenameColumnSetAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <summary>
        /// Forwards the RenameColumnSet reply to subscribers.
        /// </summary>
        private void OnRenameColumnSetOperationCompleted(object arg) {
            if ((this.RenameColumnSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameColumnSetCompleted(this, new RenameColumnSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal binding with an item id and a single label string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameColumnFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameColumnFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Blocking call; there is no name argument here, only iItemID and strItemLabel.
            object[] results = this.Invoke("RenameColumnFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RenameColumnFolder.
        /// </summary>
        public System.IAsyncResult BeginRenameColumnFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameColumnFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends RenameColumnFolder and unboxes its int.
        /// </summary>
        public int EndRenameColumnFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based RenameColumnFolder, completed through RenameColumnFolderCompleted.
        /// </summary>
        public void RenameColumnFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            if ((this.RenameColumnFolderOperationCompleted == null)) {
                this.RenameColumnFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameColumnFolderOperationCompleted);
            }
            this.InvokeAsync("RenameColumnFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameColumnFolderOperationCompleted, userState);
        }
        
        public void RenameColumnFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            this.RenameColumnFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <summary>
        /// Delivers the RenameColumnFolder outcome to any attached handler.
        /// </summary>
        private void OnRenameColumnFolderOperationCompleted(object arg) {
            if ((this.RenameColumnFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameColumnFolderCompleted(this, new RenameColumnFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Wrapped literal binding whose second argument is a whole DataSet rather than scalar
        /// fields.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColumnHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColumnHeader(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaderSet) {
            // dColumnHeaderSet is written as schema plus diffgram, so row states such as added,
            // modified or deleted travel with it; the caller's pending changes decide what the
            // server receives.
            object[] results = this.Invoke("UpdateColumnHeader", new object[] {
                        dSession,
                        dColumnHeaderSet});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of UpdateColumnHeader; the DataSet is serialized when the request is written,
        /// so changing it before the request is sent can alter what is transmitted.
        /// </summary>
        public System.IAsyncResult BeginUpdateColumnHeader(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaderSet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateColumnHeader", new object[] {
                        dSession,
                        dColumnHeaderSet}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends UpdateColumnHeader and returns its int, rethrowing any fault.
        /// </summary>
        public int EndUpdateColumnHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based UpdateColumnHeader, completed through UpdateColumnHeaderCompleted.
        /// </summary>
        public void UpdateColumnHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaderSet, object userState) {
            if ((this.UpdateColumnHeaderOperationCompleted == null)) {
                this.UpdateColumnHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColumnHeaderOperationCompleted);
            }
            this.InvokeAsync("UpdateColumnHeader", new object[] {
                        dSession,
                        dColumnHeaderSet}, this.UpdateColumnHeaderOperationCompleted, userState);
        }
        
        public void UpdateColumnHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaderSet) {
            this.UpdateColumnHeaderAsync(dSession, dColumnHeaderSet, null);
        }
        
        /// <summary>
        /// Forwards the UpdateColumnHeader reply to subscribers as typed args.
        /// </summary>
        private void OnUpdateColumnHeaderOperationCompleted(object arg) {
            if ((this.UpdateColumnHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateColumnHeaderCompleted(this, new UpdateColumnHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    #pragma warning restore 1591
}
