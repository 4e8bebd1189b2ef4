/*
 * Client-side proxy calls to a SOAP web service for line headers, set and input-screen locks, GL
 * item lookups, an input list and tree, and input folders. Each operation reaches the server
 * through the base protocol's Invoke, BeginInvoke/EndInvoke or InvokeAsync, passing the operation
 * name as a string and the arguments as an object array whose order must match the parameters of
 * the synchronous method with that name. A session DataSet goes first in every call. Each reply is
 * read from element 0 of the results array. The event-based variants keep one lazily created
 * SendOrPostCallback per operation, which routes completion into a private handler that builds
 * typed event args and passes them to the matching raise_ method.
 */
namespace TorviTo {
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateLinesHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLinesHeader(System.Data.DataSet dSession, System.Data.DataSet dLineHeaderSet) {
            // Invoke blocks until the reply arrives. It finds the method on this class whose name
            // equals the string and reads that method's SoapDocumentMethod attribute for the
            // action, namespaces and wrapped literal layout, so the string must stay identical to
            // the method name. A SOAP fault returned by the server is thrown here as an exception,
            // not returned as a value.
            object[] results = this.Invoke("UpdateLinesHeader", new object[] {
                        dSession,
                        dLineHeaderSet});
            // The results array holds the return value first, followed by any out or ref values;
            // this operation has none, so element 0 is the whole answer. The cast unboxes, so it
            // succeeds only when the deserialized value is exactly an int: a reply of 3 gives
            // results = {3} and returns 3, and a null element throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateLinesHeader(System.Data.DataSet dSession, System.Data.DataSet dLineHeaderSet, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the IAsyncResult that
            // EndUpdateLinesHeader needs later. callback runs when the reply or an error arrives,
            // and asyncState rides along unchanged on the IAsyncResult. Because the same name
            // string is used, the wire format still comes from the attribute on the synchronous
            // UpdateLinesHeader method.
            return this.BeginInvoke("UpdateLinesHeader", new object[] {
                        dSession,
                        dLineHeaderSet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateLinesHeader(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still pending, then either returns the
            // deserialized results or rethrows the failure, so an error from the Begin call first
            // shows up here. Pass it the IAsyncResult from BeginUpdateLinesHeader, not one from
            // another operation.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes exactly as the blocking form does, so both paths fail the same way if the
            // reply is not an int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateLinesHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dLineHeaderSet, object userState) {
            // The delegate is created on first use and kept in the field, so later
            // UpdateLinesHeaderAsync calls reuse the same instance instead of allocating a new one
            // each time.
            if ((this.UpdateLinesHeaderOperationCompleted == null)) {
                this.UpdateLinesHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLinesHeaderOperationCompleted);
            }
            // InvokeAsync returns at once. It later posts completion through the
            // SynchronizationContext captured at this call, so in a UI application the completed
            // handler runs on the calling UI thread. userState tells overlapping calls apart;
            // reusing a non-null userState while an earlier call with that state is still pending
            // makes InvokeAsync throw.
            this.InvokeAsync("UpdateLinesHeader", new object[] {
                        dSession,
                        dLineHeaderSet}, this.UpdateLinesHeaderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateLinesHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dLineHeaderSet) {
            // Passes null as userState, so completions of calls made through this overload cannot
            // be told apart by their state object.
            this.UpdateLinesHeaderAsync(dSession, dLineHeaderSet, null);
        }
        
        /// <summary>
        /// Reached only through the callback stored in UpdateLinesHeaderOperationCompleted. arg is
        /// the InvokeCompletedEventArgs that InvokeAsync supplies, which is why a direct cast is
        /// used.
        /// </summary>
        private void OnUpdateLinesHeaderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Copies Results, Error, Cancelled and UserState into the operation-specific args and
            // passes them to raise_UpdateLinesHeaderCompleted with this proxy as sender. The raw
            // results array is not unboxed here; that is left to the args object.
            this.raise_UpdateLinesHeaderCompleted(this, new UpdateLinesHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseLineLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseLineLock(System.Data.DataSet dSession, int iSetID) {
            // The array is positional: element 0 is serialized as the first parameter and element
            // 1 as the second, so dSession and iSetID must stay in the same order as the method
            // signature.
            object[] results = this.Invoke("ReleaseLineLock", new object[] {
                        dSession,
                        iSetID});
            // Same int unboxing as UpdateLinesHeader; a reply of 0 simply returns 0, and any
            // meaning of particular values is decided by the server.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReleaseLineLock(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            // The APM start for ReleaseLineLock. The lock is released only once the server has
            // processed the request, which the caller learns by calling EndReleaseLineLock.
            return this.BeginInvoke("ReleaseLineLock", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndReleaseLineLock(System.IAsyncResult asyncResult) {
            // Blocks until the request started by BeginReleaseLineLock completes, and rethrows any
            // error from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReleaseLineLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // Creates the shared completion delegate for this operation only once.
            if ((this.ReleaseLineLockOperationCompleted == null)) {
                this.ReleaseLineLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseLineLockOperationCompleted);
            }
            // Non-blocking release of the same set lock; completion and any error arrive later
            // through OnReleaseLineLockOperationCompleted instead of as a return value.
            this.InvokeAsync("ReleaseLineLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseLineLockOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ReleaseLineLockAsync(System.Data.DataSet dSession, int iSetID) {
            // Forwards with a null userState, so overlapping releases made this way cannot be
            // matched to their completions by state.
            this.ReleaseLineLockAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Converts the generic completion data into ReleaseLineLockCompletedEventArgs before
        /// anything outside this class sees it.
        /// </summary>
        private void OnReleaseLineLockOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Error and Cancelled are forwarded as they are, so subscribers must check them before
            // relying on Results.
            this.raise_ReleaseLineLockCompleted(this, new ReleaseLineLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSetLocks", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSetLocks(System.Data.DataSet dSession, bool bAdmin) {
            // bAdmin is sent as a plain boolean alongside the session. The reply is a whole
            // DataSet whose tables are rebuilt from the XML the server returns.
            object[] results = this.Invoke("GetSetLocks", new object[] {
                        dSession,
                        bAdmin});
            // A reference cast, not an unboxing: if results[0] is null it passes through as null
            // instead of throwing, unlike the int casts used elsewhere, so callers should check
            // for null before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSetLocks(System.Data.DataSet dSession, bool bAdmin, System.AsyncCallback callback, object asyncState) {
            // Starts GetSetLocks in the background; the DataSet is only available from
            // EndGetSetLocks.
            return this.BeginInvoke("GetSetLocks", new object[] {
                        dSession,
                        bAdmin}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetSetLocks(System.IAsyncResult asyncResult) {
            // Waits for the background GetSetLocks call if needed, and rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same reference cast as the blocking form, so a null reply comes back as null here as
            // well.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSetLocksAsync(System.Data.DataSet dSession, bool bAdmin, object userState) {
            // Lazily sets up the callback that all GetSetLocksAsync calls share.
            if ((this.GetSetLocksOperationCompleted == null)) {
                this.GetSetLocksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSetLocksOperationCompleted);
            }
            // The reply DataSet is not returned here; it reaches subscribers through
            // GetSetLocksCompletedEventArgs on the captured context.
            this.InvokeAsync("GetSetLocks", new object[] {
                        dSession,
                        bAdmin}, this.GetSetLocksOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetSetLocksAsync(System.Data.DataSet dSession, bool bAdmin) {
            // Forwards with no userState.
            this.GetSetLocksAsync(dSession, bAdmin, null);
        }
        
        /// <summary>
        /// Completion handler for GetSetLocksAsync; it runs on the context captured when the call
        /// started.
        /// </summary>
        private void OnGetSetLocksOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The raw results array goes into the args object unconverted, so the DataSet cast
            // happens there, not here.
            this.raise_GetSetLocksCompleted(this, new GetSetLocksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ClearSetLocks", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearSetLocks(System.Data.DataSet dSession, int iSetType, int iSetID) {
            // The only lock operation here with three arguments; iSetType comes before iSetID, and
            // the array order must keep to that.
            object[] results = this.Invoke("ClearSetLocks", new object[] {
                        dSession,
                        iSetType,
                        iSetID});
            // Unboxed int reply, as with the other lock operations.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginClearSetLocks(System.Data.DataSet dSession, int iSetType, int iSetID, System.AsyncCallback callback, object asyncState) {
            // Background start of ClearSetLocks with both integers in signature order.
            return this.BeginInvoke("ClearSetLocks", new object[] {
                        dSession,
                        iSetType,
                        iSetID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndClearSetLocks(System.IAsyncResult asyncResult) {
            // Finishes the background ClearSetLocks call; errors from the request surface at this
            // point.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ClearSetLocksAsync(System.Data.DataSet dSession, int iSetType, int iSetID, object userState) {
            // One delegate per proxy instance, created on first use and shared by every
            // ClearSetLocksAsync call.
            if ((this.ClearSetLocksOperationCompleted == null)) {
                this.ClearSetLocksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearSetLocksOperationCompleted);
            }
            // Queues the clear request and returns immediately; the outcome arrives through
            // OnClearSetLocksOperationCompleted.
            this.InvokeAsync("ClearSetLocks", new object[] {
                        dSession,
                        iSetType,
                        iSetID}, this.ClearSetLocksOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ClearSetLocksAsync(System.Data.DataSet dSession, int iSetType, int iSetID) {
            // Overload without userState; it forwards null.
            this.ClearSetLocksAsync(dSession, iSetType, iSetID, null);
        }
        
        /// <summary>
        /// Runs once for each ClearSetLocksAsync call, when its request finishes or fails.
        /// </summary>
        private void OnClearSetLocksOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the outcome for subscribers of the ClearSetLocks completion; an exception from
            // the request arrives in Error and is not thrown.
            this.raise_ClearSetLocksCompleted(this, new ClearSetLocksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputLocks", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputLocks(System.Data.DataSet dSession, bool bAdmin) {
            // Same shape as GetSetLocks: a session DataSet and a boolean in, a DataSet out. Only
            // the operation name string differs, and that string selects the SOAP action and the
            // reply element.
            object[] results = this.Invoke("GetInputLocks", new object[] {
                        dSession,
                        bAdmin});
            // Null passes through the reference cast without an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInputLocks(System.Data.DataSet dSession, bool bAdmin, System.AsyncCallback callback, object asyncState) {
            // Background start of GetInputLocks.
            return this.BeginInvoke("GetInputLocks", new object[] {
                        dSession,
                        bAdmin}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetInputLocks(System.IAsyncResult asyncResult) {
            // Completes the background GetInputLocks call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetInputLocksAsync(System.Data.DataSet dSession, bool bAdmin, object userState) {
            // Lazy, one-time creation of the shared completion delegate.
            if ((this.GetInputLocksOperationCompleted == null)) {
                this.GetInputLocksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputLocksOperationCompleted);
            }
            // Event-based form; the DataSet reaches subscribers through
            // GetInputLocksCompletedEventArgs.
            this.InvokeAsync("GetInputLocks", new object[] {
                        dSession,
                        bAdmin}, this.GetInputLocksOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetInputLocksAsync(System.Data.DataSet dSession, bool bAdmin) {
            // Forwards with a null userState.
            this.GetInputLocksAsync(dSession, bAdmin, null);
        }
        
        private void OnGetInputLocksOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands the wrapped outcome to raise_GetInputLocksCompleted with this proxy as sender.
            this.raise_GetInputLocksCompleted(this, new GetInputLocksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseInputScreenLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseInputScreenLock(System.Data.DataSet dSession, int iLockID) {
            // Takes a lock id, whereas ReleaseLineLock takes a set id; both are plain ints on the
            // wire, so passing the wrong kind of id is not caught here.
            object[] results = this.Invoke("ReleaseInputScreenLock", new object[] {
                        dSession,
                        iLockID});
            // Unboxes the int reply; a missing or non-int value throws instead of returning a
            // default.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReleaseInputScreenLock(System.Data.DataSet dSession, int iLockID, System.AsyncCallback callback, object asyncState) {
            // Background start of ReleaseInputScreenLock.
            return this.BeginInvoke("ReleaseInputScreenLock", new object[] {
                        dSession,
                        iLockID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndReleaseInputScreenLock(System.IAsyncResult asyncResult) {
            // Completes the background release and surfaces its error, if any.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReleaseInputScreenLockAsync(System.Data.DataSet dSession, int iLockID, object userState) {
            // The callback is created once and reused by every later ReleaseInputScreenLockAsync
            // call.
            if ((this.ReleaseInputScreenLockOperationCompleted == null)) {
                this.ReleaseInputScreenLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseInputScreenLockOperationCompleted);
            }
            // Non-blocking release; the result is delivered on the context that was current when
            // this call was made.
            this.InvokeAsync("ReleaseInputScreenLock", new object[] {
                        dSession,
                        iLockID}, this.ReleaseInputScreenLockOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ReleaseInputScreenLockAsync(System.Data.DataSet dSession, int iLockID) {
            // Forwards with a null userState.
            this.ReleaseInputScreenLockAsync(dSession, iLockID, null);
        }
        
        private void OnReleaseInputScreenLockOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Turns the generic completion data into ReleaseInputScreenLockCompletedEventArgs and
            // raises it.
            this.raise_ReleaseInputScreenLockCompleted(this, new ReleaseInputScreenLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetGLItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGLItems(System.Data.DataSet dSession, int iLookupType, int iLink) {
            // iLookupType and iLink are sent as two separate ints, in this order, after the
            // session; the server's meaning for them does not show in this code.
            object[] results = this.Invoke("GetGLItems", new object[] {
                        dSession,
                        iLookupType,
                        iLink});
            // Returns whatever DataSet the server built, or null if results[0] is null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGLItems(System.Data.DataSet dSession, int iLookupType, int iLink, System.AsyncCallback callback, object asyncState) {
            // Background start of GetGLItems with the same three arguments in signature order.
            return this.BeginInvoke("GetGLItems", new object[] {
                        dSession,
                        iLookupType,
                        iLink}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGLItems(System.IAsyncResult asyncResult) {
            // Finishes GetGLItems and returns its DataSet, or rethrows the request's error.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGLItemsAsync(System.Data.DataSet dSession, int iLookupType, int iLink, object userState) {
            // Lazy, one-time creation of the shared GetGLItems completion delegate.
            if ((this.GetGLItemsOperationCompleted == null)) {
                this.GetGLItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGLItemsOperationCompleted);
            }
            // Queues the lookup; the DataSet later reaches subscribers through
            // GetGLItemsCompletedEventArgs.
            this.InvokeAsync("GetGLItems", new object[] {
                        dSession,
                        iLookupType,
                        iLink}, this.GetGLItemsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetGLItemsAsync(System.Data.DataSet dSession, int iLookupType, int iLink) {
            // Forwards with null as userState.
            this.GetGLItemsAsync(dSession, iLookupType, iLink, null);
        }
        
        private void OnGetGLItemsOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Raises the GetGLItems completion with the copied results, error, cancel flag and
            // state.
            this.raise_GetGLItemsCompleted(this, new GetGLItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputList(System.Data.DataSet dSession, int iRole, int iFilterType) {
            // GetInputList and GetInputTree take identical arguments and differ only in the
            // operation name string. Copying one into the other without changing the string would
            // silently call the wrong operation.
            object[] results = this.Invoke("GetInputList", new object[] {
                        dSession,
                        iRole,
                        iFilterType});
            // Reference cast of the reply; a null result is passed through as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInputList(System.Data.DataSet dSession, int iRole, int iFilterType, System.AsyncCallback callback, object asyncState) {
            // Background start of GetInputList.
            return this.BeginInvoke("GetInputList", new object[] {
                        dSession,
                        iRole,
                        iFilterType}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetInputList(System.IAsyncResult asyncResult) {
            // Completes the GetInputList request and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetInputListAsync(System.Data.DataSet dSession, int iRole, int iFilterType, object userState) {
            // Creates the shared completion delegate only on first use.
            if ((this.GetInputListOperationCompleted == null)) {
                this.GetInputListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputListOperationCompleted);
            }
            // The list DataSet arrives later through GetInputListCompletedEventArgs, not as a
            // return value.
            this.InvokeAsync("GetInputList", new object[] {
                        dSession,
                        iRole,
                        iFilterType}, this.GetInputListOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetInputListAsync(System.Data.DataSet dSession, int iRole, int iFilterType) {
            // Forwards with a null userState.
            this.GetInputListAsync(dSession, iRole, iFilterType, null);
        }
        
        private void OnGetInputListOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps and raises the GetInputList completion on the captured context.
            this.raise_GetInputListCompleted(this, new GetInputListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputTree(System.Data.DataSet dSession, int iRole, int iFilterType) {
            // Same arguments as GetInputList, but sent as the GetInputTree operation, so the
            // server answers with that operation's reply.
            object[] results = this.Invoke("GetInputTree", new object[] {
                        dSession,
                        iRole,
                        iFilterType});
            // Null-tolerant cast; an empty reply gives null rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInputTree(System.Data.DataSet dSession, int iRole, int iFilterType, System.AsyncCallback callback, object asyncState) {
            // Background start of GetInputTree.
            return this.BeginInvoke("GetInputTree", new object[] {
                        dSession,
                        iRole,
                        iFilterType}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetInputTree(System.IAsyncResult asyncResult) {
            // Returns the tree DataSet once the background request ends, or rethrows its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetInputTreeAsync(System.Data.DataSet dSession, int iRole, int iFilterType, object userState) {
            // Lazy, one-time creation of the shared GetInputTree delegate.
            if ((this.GetInputTreeOperationCompleted == null)) {
                this.GetInputTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputTreeOperationCompleted);
            }
            // Queues the tree request; the result comes back through
            // OnGetInputTreeOperationCompleted.
            this.InvokeAsync("GetInputTree", new object[] {
                        dSession,
                        iRole,
                        iFilterType}, this.GetInputTreeOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetInputTreeAsync(System.Data.DataSet dSession, int iRole, int iFilterType) {
            // Forwards with no userState.
            this.GetInputTreeAsync(dSession, iRole, iFilterType, null);
        }
        
        private void OnGetInputTreeOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Raises the GetInputTree completion with this proxy as sender.
            this.raise_GetInputTreeCompleted(this, new GetInputTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertInputFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertInputFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // The only operation here that sends a string. It goes after the parent folder id,
            // matching the signature order.
            object[] results = this.Invoke("InsertInputFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            // Returns the server's int reply unchanged; this code does not interpret the value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertInputFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, System.AsyncCallback callback, object asyncState) {
            // Background start of InsertInputFolder with the name string included.
            return this.BeginInvoke("InsertInputFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertInputFolder(System.IAsyncResult asyncResult) {
            // Completes the folder insert and rethrows any error from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertInputFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            // The callback is built once and reused by every later insert.
            if ((this.InsertInputFolderOperationCompleted == null)) {
                this.InsertInputFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertInputFolderOperationCompleted);
            }
            // Non-blocking insert; the int reply reaches subscribers through
            // InsertInputFolderCompletedEventArgs.
            this.InvokeAsync("InsertInputFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertInputFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void InsertInputFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // Forwards with a null userState.
            this.InsertInputFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        private void OnInsertInputFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps and raises the insert completion.
            this.raise_InsertInputFolderCompleted(this, new InsertInputFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateInputFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateInputFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // Four ints are sent in this order. isChildFolder is an int, not a bool, so it travels
            // as a number, and any value the caller passes is sent as it is.
            object[] results = this.Invoke("UpdateInputFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            // Unboxed int reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateInputFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, System.AsyncCallback callback, object asyncState) {
            // Background start of UpdateInputFolder with all four arguments in signature order.
            return this.BeginInvoke("UpdateInputFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateInputFolder(System.IAsyncResult asyncResult) {
            // Completes the folder update and surfaces its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateInputFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            // Lazy creation of the shared UpdateInputFolder delegate.
            if ((this.UpdateInputFolderOperationCompleted == null)) {
                this.UpdateInputFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInputFolderOperationCompleted);
            }
            // Queues the update; the outcome arrives later on the captured context.
            this.InvokeAsync("UpdateInputFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateInputFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateInputFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // Forwards with a null userState.
            this.UpdateInputFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
        
        private void OnUpdateInputFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps and raises the UpdateInputFolder completion.
            this.raise_UpdateInputFolderCompleted(this, new UpdateInputFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteInputFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteInputFolder(System.Data.DataSet dSession, int iFolder) {
            // Deletes by folder id alone, with no confirmation step here; the request goes out as
            // soon as this call runs.
            object[] results = this.Invoke("DeleteInputFolder", new object[] {
                        dSession,
                        iFolder});
            // Unboxed int reply from the delete.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteInputFolder(System.Data.DataSet dSession, int iFolder, System.AsyncCallback callback, object asyncState) {
            // Background start of DeleteInputFolder.
            return this.BeginInvoke("DeleteInputFolder", new object[] {
                        dSession,
                        iFolder}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteInputFolder(System.IAsyncResult asyncResult) {
            // Completes the folder delete and rethrows its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteInputFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            // The shared delete callback is created once, on first use.
            if ((this.DeleteInputFolderOperationCompleted == null)) {
                this.DeleteInputFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteInputFolderOperationCompleted);
            }
            // Non-blocking delete; success or failure is reported only through the completion
            // event.
            this.InvokeAsync("DeleteInputFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteInputFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DeleteInputFolderAsync(System.Data.DataSet dSession, int iFolder) {
            // Forwards with a null userState.
            this.DeleteInputFolderAsync(dSession, iFolder, null);
        }
        
        private void OnDeleteInputFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps and raises the DeleteInputFolder completion.
            this.raise_DeleteInputFolderCompleted(this, new DeleteInputFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteInput", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteInput(System.Data.DataSet dSession, int iInputID) {
            // Deletes a single input by iInputID, as opposed to DeleteInputFolder, which takes a
            // folder id; both ids are plain ints and are not checked here.
            object[] results = this.Invoke("DeleteInput", new object[] {
                        dSession,
                        iInputID});
            // Unboxed int reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteInput(System.Data.DataSet dSession, int iInputID, System.AsyncCallback callback, object asyncState) {
            // Background start of DeleteInput.
            return this.BeginInvoke("DeleteInput", new object[] {
                        dSession,
                        iInputID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteInput(System.IAsyncResult asyncResult) {
            // Completes the input delete and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteInputAsync(System.Data.DataSet dSession, int iInputID, object userState) {
            // Lazy, one-time creation of the DeleteInput delegate.
            if ((this.DeleteInputOperationCompleted == null)) {
                this.DeleteInputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteInputOperationCompleted);
            }
            // Queues the delete; its result arrives through DeleteInputCompletedEventArgs.
            this.InvokeAsync("DeleteInput", new object[] {
                        dSession,
                        iInputID}, this.DeleteInputOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DeleteInputAsync(System.Data.DataSet dSession, int iInputID) {
            // Forwards with a null userState.
            this.DeleteInputAsync(dSession, iInputID, null);
        }
        
        private void OnDeleteInputOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps and raises the DeleteInput completion.
            this.raise_DeleteInputCompleted(this, new DeleteInputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputDetailPeriodCount", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetInputDetailPeriodCount(System.Data.DataSet dSession, int iSetID) {
            // A blocking count request keyed by set id. It follows the same pattern as the other
            // operations: the name string must match this method and the array order must match
            // its parameters.
            object[] results = this.Invoke("GetInputDetailPeriodCount", new object[] {
                        dSession,
                        iSetID});
            // The count comes back as a boxed int and is unboxed here; a null or non-int element
            // throws instead of returning zero.
            return ((int)(results[0]));
        }
    }
}
