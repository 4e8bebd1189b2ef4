#pragma warning disable 1591

namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public int EndRenameCollectionFolder(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call started with this handle finishes. It rethrows any
            // SOAP fault or transport exception that call raised, and it returns the response
            // values with the operation's return value at index 0.
            object[] results = this.EndInvoke(asyncResult);
            // The unboxing expects the response to hold an int. A null or a value of another type
            // at index 0 throws here instead of yielding 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameCollectionFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            // The completion delegate is built on the first Async call and reused by every later
            // one. If two first calls overlap, the second assignment only replaces the delegate
            // with an equivalent one.
            if ((this.RenameCollectionFolderOperationCompleted == null)) {
                this.RenameCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameCollectionFolderOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the completion
            // callback runs there, for example on a forms UI thread, rather than on an arbitrary
            // pool thread. The object array is bound by position to the parameters of the method
            // named by the string, so its order matters.
            this.InvokeAsync("RenameCollectionFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameCollectionFolderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void RenameCollectionFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Passes null as userState. The completion args then carry null, and the caller cannot
            // tell overlapping calls of this operation apart by that value.
            this.RenameCollectionFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <summary>
        /// Runs in the context captured by InvokeAsync and receives the base class's completion
        /// data boxed as object.
        /// </summary>
        private void OnRenameCollectionFolderOperationCompleted(object arg) {
            // InvokeAsync hands its callback an InvokeCompletedEventArgs, so this cast matches
            // what the base class posts.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results, Error, Cancelled and UserState are copied unchanged into the
            // operation-specific args. When the call failed, Error holds the exception and the
            // caller must check it before using the result.
            this.raise_RenameCollectionFolderCompleted(this, new RenameCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Literal use with the Wrapped style puts one element named after the operation in the
        /// stated namespace into the SOAP body, with one child element per parameter, named after
        /// the C# parameter. Renaming dSession or dReportSet therefore changes the message the
        /// server receives. The first argument is the SOAPAction value sent in the HTTP header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportDefinitionHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportDefinitionHeader(System.Data.DataSet dSession, System.Data.DataSet dReportSet) {
            // Invoke blocks the calling thread until the response arrives or the Timeout property
            // expires. A SOAP fault surfaces as SoapException and an HTTP failure as WebException.
            // Each DataSet argument is serialized with its schema and as a diffgram, so added,
            // modified and deleted row states travel with it. An AcceptChanges beforehand would
            // mark them all unchanged.
            object[] results = this.Invoke("UpdateReportDefinitionHeader", new object[] {
                        dSession,
                        dReportSet});
            // If the server answers 5, the response element is read into a boxed int and results
            // becomes a one-element array; the unboxing yields 5.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateReportDefinitionHeader(System.Data.DataSet dSession, System.Data.DataSet dReportSet, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke returns at once. The callback, if any, runs on a pool thread when the
            // response is in, and the result or error is only available by passing the returned
            // handle to EndUpdateReportDefinitionHeader.
            return this.BeginInvoke("UpdateReportDefinitionHeader", new object[] {
                        dSession,
                        dReportSet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateReportDefinitionHeader(System.IAsyncResult asyncResult) {
            // Must receive the handle from BeginUpdateReportDefinitionHeader. If the response has
            // not yet arrived, this call waits for it.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportDefinitionHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dReportSet, object userState) {
            // The field is shared across calls, so the handler named here is the single point
            // where every Async completion of this operation is turned into its event.
            if ((this.UpdateReportDefinitionHeaderOperationCompleted == null)) {
                this.UpdateReportDefinitionHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportDefinitionHeaderOperationCompleted);
            }
            // The call is queued and this method returns without a result. The int answer reaches
            // the caller only through the completion event raised from
            // OnUpdateReportDefinitionHeaderOperationCompleted.
            this.InvokeAsync("UpdateReportDefinitionHeader", new object[] {
                        dSession,
                        dReportSet}, this.UpdateReportDefinitionHeaderOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateReportDefinitionHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dReportSet) {
            // This overload leaves userState null, as do the other short Async overloads in the
            // class.
            this.UpdateReportDefinitionHeaderAsync(dSession, dReportSet, null);
        }
        
        private void OnUpdateReportDefinitionHeaderOperationCompleted(object arg) {
            // The arg always comes from the base class's InvokeAsync machinery, so the downcast
            // does not fail for completions routed through the field set above.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // With no subscribers raise_ drops the completion silently, and the
            // returned value is lost.
            this.raise_UpdateReportDefinitionHeaderCompleted(this, new UpdateReportDefinitionHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// The action string and the operation name agree with UpdateReportVisibility. The base
        /// class resolves the Begin and Async forms back to this attributed method by that name, so
        /// the C# name and the string must change together.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportVisibility", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportVisibility(System.Data.DataSet dSession, System.Data.DataSet dReportVisibility) {
            // The array order must remain dSession, dReportVisibility to match the parameter list.
            // Swapping the two DataSets compiles, because both are DataSet, but sends each under
            // the other's element name.
            object[] results = this.Invoke("UpdateReportVisibility", new object[] {
                        dSession,
                        dReportVisibility});
            // Unboxing a missing or null return value throws NullReferenceException here. A value
            // of another type throws InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateReportVisibility(System.Data.DataSet dSession, System.Data.DataSet dReportVisibility, System.AsyncCallback callback, object asyncState) {
            // The asyncState given here comes back as AsyncState on the handle, both in the
            // callback and when it is later passed to EndUpdateReportVisibility.
            return this.BeginInvoke("UpdateReportVisibility", new object[] {
                        dSession,
                        dReportVisibility}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateReportVisibility(System.IAsyncResult asyncResult) {
            // Calling this twice with the same handle, or with one not from
            // BeginUpdateReportVisibility, is outside the pattern the base class supports.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportVisibilityAsync(System.Data.DataSet dSession, System.Data.DataSet dReportVisibility, object userState) {
            // Only the first Async call of this operation allocates the delegate. After that, the
            // null test always fails and the stored one is passed on.
            if ((this.UpdateReportVisibilityOperationCompleted == null)) {
                this.UpdateReportVisibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportVisibilityOperationCompleted);
            }
            // No request is sent synchronously on this thread, and no exception from the server is
            // thrown here. Failures come back in the Error property of the completion args.
            this.InvokeAsync("UpdateReportVisibility", new object[] {
                        dSession,
                        dReportVisibility}, this.UpdateReportVisibilityOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateReportVisibilityAsync(System.Data.DataSet dSession, System.Data.DataSet dReportVisibility) {
            // Equivalent to passing null as the final userState argument.
            this.UpdateReportVisibilityAsync(dSession, dReportVisibility, null);
        }
        
        /// <summary>
        /// All Async requests of this operation share this one handler. The UserState copied below
        /// is the only per-call value that tells them apart.
        /// </summary>
        private void OnUpdateReportVisibilityOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Cancelled and Error are passed through as reported by the base class, so a call
            // cancelled with CancelAsync still raises the completion, with Cancelled true.
            this.raise_UpdateReportVisibilityCompleted(this, new UpdateReportVisibilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// The operation takes an int report identifier rather than a DataSet, so the wrapped
        /// request has two child elements: the session DataSet and one integer element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllReportVisibility", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllReportVisibility(System.Data.DataSet dSession, int iReportID) {
            // iReportID is sent exactly as given. No range check happens here, so 0 or a negative
            // value reaches the server as-is.
            object[] results = this.Invoke("RemoveAllReportVisibility", new object[] {
                        dSession,
                        iReportID});
            // The int answer is returned without interpretation; any meaning of particular values
            // is left to the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveAllReportVisibility(System.Data.DataSet dSession, int iReportID, System.AsyncCallback callback, object asyncState) {
            // Boxing iReportID into the array copies its value, so later changes to the caller's
            // variable do not affect the pending request.
            return this.BeginInvoke("RemoveAllReportVisibility", new object[] {
                        dSession,
                        iReportID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndRemoveAllReportVisibility(System.IAsyncResult asyncResult) {
            // If the remote call failed, the exception is thrown from here, not from
            // BeginRemoveAllReportVisibility.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveAllReportVisibilityAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // Each operation keeps its own completion field. Using one operation does not
            // initialize the delegate of another.
            if ((this.RemoveAllReportVisibilityOperationCompleted == null)) {
                this.RemoveAllReportVisibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllReportVisibilityOperationCompleted);
            }
            // Like the other Async calls, this returns immediately, and the session DataSet is
            // serialized when the request is written.
            this.InvokeAsync("RemoveAllReportVisibility", new object[] {
                        dSession,
                        iReportID}, this.RemoveAllReportVisibilityOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void RemoveAllReportVisibilityAsync(System.Data.DataSet dSession, int iReportID) {
            // Delegates to the full overload with a null userState.
            this.RemoveAllReportVisibilityAsync(dSession, iReportID, null);
        }
        
        /// <summary>
        /// The handler only translates the base completion into the operation's own args type; it
        /// does no processing of the result itself.
        /// </summary>
        private void OnRemoveAllReportVisibilityOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The int result stays boxed inside Results until a consumer of the event args reads
            // it.
            this.raise_RemoveAllReportVisibilityCompleted(this, new RemoveAllReportVisibilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Same wrapping rules as the other update operations: the child element names come from
        /// dSession and dReportOverrides.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportOverrides", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportOverrides(System.Data.DataSet dSession, System.Data.DataSet dReportOverrides) {
            // Both DataSets travel in full, with schema and row states, in one request.
            object[] results = this.Invoke("UpdateReportOverrides", new object[] {
                        dSession,
                        dReportOverrides});
            // The response's first value is unboxed as the return value. A null or missing value
            // throws instead of defaulting to 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateReportOverrides(System.Data.DataSet dSession, System.Data.DataSet dReportOverrides, System.AsyncCallback callback, object asyncState) {
            // The returned handle can be waited on through its AsyncWaitHandle, or left for the
            // callback, before EndUpdateReportOverrides is called.
            return this.BeginInvoke("UpdateReportOverrides", new object[] {
                        dSession,
                        dReportOverrides}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateReportOverrides(System.IAsyncResult asyncResult) {
            // Pairs with BeginUpdateReportOverrides. If the request is still in flight, this
            // blocks until it completes.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportOverridesAsync(System.Data.DataSet dSession, System.Data.DataSet dReportOverrides, object userState) {
            // The shared delegate points at OnUpdateReportOverridesOperationCompleted for every
            // Async call of this operation.
            if ((this.UpdateReportOverridesOperationCompleted == null)) {
                this.UpdateReportOverridesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportOverridesOperationCompleted);
            }
            // The completion is raised through OnUpdateReportOverridesOperationCompleted in the
            // captured context once the response or an error arrives.
            this.InvokeAsync("UpdateReportOverrides", new object[] {
                        dSession,
                        dReportOverrides}, this.UpdateReportOverridesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateReportOverridesAsync(System.Data.DataSet dSession, System.Data.DataSet dReportOverrides) {
            // Shorthand overload with no userState.
            this.UpdateReportOverridesAsync(dSession, dReportOverrides, null);
        }
        
        /// <summary>
        /// Receives the boxed InvokeCompletedEventArgs posted by the base class.
        /// </summary>
        private void OnUpdateReportOverridesOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Error, if set, is carried in the new args rather than thrown, so a failed update is
            // only seen by code that checks it.
            this.raise_UpdateReportOverridesCompleted(this, new UpdateReportOverridesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Headers are sent as the dReportHeaders DataSet under that element name, inside the
        /// operation's wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportHeaders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportHeaders(System.Data.DataSet dSession, System.Data.DataSet dReportHeaders) {
            // The session DataSet goes first and the headers DataSet second, as the server-side
            // parameter order requires under wrapped binding.
            object[] results = this.Invoke("UpdateReportHeaders", new object[] {
                        dSession,
                        dReportHeaders});
            // The int answer from the server is returned unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateReportHeaders(System.Data.DataSet dSession, System.Data.DataSet dReportHeaders, System.AsyncCallback callback, object asyncState) {
            // Starts the same request as UpdateReportHeaders without blocking. The caller owns the
            // handle and must finish it with EndUpdateReportHeaders.
            return this.BeginInvoke("UpdateReportHeaders", new object[] {
                        dSession,
                        dReportHeaders}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateReportHeaders(System.IAsyncResult asyncResult) {
            // Exceptions from the remote call are thrown here, on the thread that calls End.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportHeadersAsync(System.Data.DataSet dSession, System.Data.DataSet dReportHeaders, object userState) {
            // A lazily created, per-operation delegate, shared by every Async call of
            // UpdateReportHeaders.
            if ((this.UpdateReportHeadersOperationCompleted == null)) {
                this.UpdateReportHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportHeadersOperationCompleted);
            }
            // The request runs in the background, and completion is reported in the captured
            // synchronization context.
            this.InvokeAsync("UpdateReportHeaders", new object[] {
                        dSession,
                        dReportHeaders}, this.UpdateReportHeadersOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateReportHeadersAsync(System.Data.DataSet dSession, System.Data.DataSet dReportHeaders) {
            // Uses null as the userState.
            this.UpdateReportHeadersAsync(dSession, dReportHeaders, null);
        }
        
        /// <summary>
        /// This handler is the bridge from the base class's generic completion to the
        /// operation-specific event.
        /// </summary>
        private void OnUpdateReportHeadersOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The args are built fresh for each completion, so values in them belong to that one
            // call.
            this.raise_UpdateReportHeadersCompleted(this, new UpdateReportHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Mirrors RemoveAllReportVisibility: a session DataSet plus one int element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllReportHeaders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllReportHeaders(System.Data.DataSet dSession, int iReportID) {
            // iReportID travels as a plain integer, with no client-side check of its value.
            object[] results = this.Invoke("RemoveAllReportHeaders", new object[] {
                        dSession,
                        iReportID});
            // The int in the first response slot is unboxed and returned.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveAllReportHeaders(System.Data.DataSet dSession, int iReportID, System.AsyncCallback callback, object asyncState) {
            // Returns immediately with a handle for EndRemoveAllReportHeaders.
            return this.BeginInvoke("RemoveAllReportHeaders", new object[] {
                        dSession,
                        iReportID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndRemoveAllReportHeaders(System.IAsyncResult asyncResult) {
            // Blocks until the response is in if it is not already, then rethrows any failure or
            // returns the value.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveAllReportHeadersAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // The delegate is created once and reused by all later RemoveAllReportHeadersAsync
            // calls.
            if ((this.RemoveAllReportHeadersOperationCompleted == null)) {
                this.RemoveAllReportHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllReportHeadersOperationCompleted);
            }
            // The call returns immediately; the answer comes only through the completion event.
            this.InvokeAsync("RemoveAllReportHeaders", new object[] {
                        dSession,
                        iReportID}, this.RemoveAllReportHeadersOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void RemoveAllReportHeadersAsync(System.Data.DataSet dSession, int iReportID) {
            // Passes a null userState.
            this.RemoveAllReportHeadersAsync(dSession, iReportID, null);
        }
        
        /// <summary>
        /// Runs once per completed Async RemoveAllReportHeaders call.
        /// </summary>
        private void OnRemoveAllReportHeadersOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // All four fields of the base completion are forwarded unchanged.
            this.raise_RemoveAllReportHeadersCompleted(this, new RemoveAllReportHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// The footers DataSet is sent under the dReportFooters element name inside the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportFooters", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportFooters(System.Data.DataSet dSession, System.Data.DataSet dReportFooters) {
            // The request carries the session DataSet and the footers DataSet, both with schema
            // and row states.
            object[] results = this.Invoke("UpdateReportFooters", new object[] {
                        dSession,
                        dReportFooters});
            // Unboxing expects an int in the first response slot.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateReportFooters(System.Data.DataSet dSession, System.Data.DataSet dReportFooters, System.AsyncCallback callback, object asyncState) {
            // The asyncState is stored on the handle for the caller's own use; it is not sent to
            // the server.
            return this.BeginInvoke("UpdateReportFooters", new object[] {
                        dSession,
                        dReportFooters}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateReportFooters(System.IAsyncResult asyncResult) {
            // Must be given the handle from BeginUpdateReportFooters to obtain the result or the
            // exception.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportFootersAsync(System.Data.DataSet dSession, System.Data.DataSet dReportFooters, object userState) {
            // This is the only assignment to the field, and it happens on the first Async call.
            if ((this.UpdateReportFootersOperationCompleted == null)) {
                this.UpdateReportFootersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportFootersOperationCompleted);
            }
            // Returns immediately, and failures arrive as Error in the completion args.
            this.InvokeAsync("UpdateReportFooters", new object[] {
                        dSession,
                        dReportFooters}, this.UpdateReportFootersOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateReportFootersAsync(System.Data.DataSet dSession, System.Data.DataSet dReportFooters) {
            // The userState is left null.
            this.UpdateReportFootersAsync(dSession, dReportFooters, null);
        }
        
        /// <summary>
        /// Invoked through the shared delegate with the base completion data.
        /// </summary>
        private void OnUpdateReportFootersOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps Results, Error, Cancelled and UserState in the footers-specific args type.
            this.raise_UpdateReportFootersCompleted(this, new UpdateReportFootersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// The wrapped request has two children: the session DataSet and the integer report
        /// identifier.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllReportFooters", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllReportFooters(System.Data.DataSet dSession, int iReportID) {
            // The value of iReportID is copied into the array when it is boxed.
            object[] results = this.Invoke("RemoveAllReportFooters", new object[] {
                        dSession,
                        iReportID});
            // The returned int is passed back without interpretation.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveAllReportFooters(System.Data.DataSet dSession, int iReportID, System.AsyncCallback callback, object asyncState) {
            // Returns a handle that EndRemoveAllReportFooters must receive.
            return this.BeginInvoke("RemoveAllReportFooters", new object[] {
                        dSession,
                        iReportID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndRemoveAllReportFooters(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the remote call, then unboxes the int answer.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveAllReportFootersAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // Same lazy, one-time delegate creation as the other operations.
            if ((this.RemoveAllReportFootersOperationCompleted == null)) {
                this.RemoveAllReportFootersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllReportFootersOperationCompleted);
            }
            // The operation runs in the background; completion reaches
            // OnRemoveAllReportFootersOperationCompleted.
            this.InvokeAsync("RemoveAllReportFooters", new object[] {
                        dSession,
                        iReportID}, this.RemoveAllReportFootersOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void RemoveAllReportFootersAsync(System.Data.DataSet dSession, int iReportID) {
            // Short overload with a null userState.
            this.RemoveAllReportFootersAsync(dSession, iReportID, null);
        }
        
        /// <summary>
        /// Converts the generic completion into the footers-removal event.
        /// </summary>
        private void OnRemoveAllReportFootersOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the base completion values as they are.
            this.raise_RemoveAllReportFootersCompleted(this, new RemoveAllReportFootersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// The operation name keeps its doubled letter in the action string, in the Invoke name
        /// string and in the method name. All three must stay identical, or the base class cannot
        /// match the call to its SOAP metadata.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetTreessWhereUsed", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTreessWhereUsed(System.Data.DataSet dSession, int iSegment, int iSetID, int iRole) {
            // The four arguments are bound by position: dSession, iSegment, iSetID, iRole.
            // Swapping two of the int arguments compiles but sends each value under the wrong
            // element name.
            object[] results = this.Invoke("GetTreessWhereUsed", new object[] {
                        dSession,
                        iSegment,
                        iSetID,
                        iRole});
            // Unlike the int operations, a null first value passes this cast and is returned as
            // null, so callers must check for null before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTreessWhereUsed(System.Data.DataSet dSession, int iSegment, int iSetID, int iRole, System.AsyncCallback callback, object asyncState) {
            // Same four arguments in the same order as the blocking call, plus the callback and
            // state for the Begin/End pattern.
            return this.BeginInvoke("GetTreessWhereUsed", new object[] {
                        dSession,
                        iSegment,
                        iSetID,
                        iRole}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetTreessWhereUsed(System.IAsyncResult asyncResult) {
            // Returns the DataSet built from the response, or null if the response held none.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetTreessWhereUsedAsync(System.Data.DataSet dSession, int iSegment, int iSetID, int iRole, object userState) {
            // The delegate is created once and shared by all GetTreessWhereUsedAsync calls.
            if ((this.GetTreessWhereUsedOperationCompleted == null)) {
                this.GetTreessWhereUsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTreessWhereUsedOperationCompleted);
            }
            // The argument order matches the synchronous method, because the base class binds this
            // array to that method's parameters.
            this.InvokeAsync("GetTreessWhereUsed", new object[] {
                        dSession,
                        iSegment,
                        iSetID,
                        iRole}, this.GetTreessWhereUsedOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetTreessWhereUsedAsync(System.Data.DataSet dSession, int iSegment, int iSetID, int iRole) {
            // Leaves userState null, so overlapping calls of this lookup are indistinguishable by
            // state.
            this.GetTreessWhereUsedAsync(dSession, iSegment, iSetID, iRole, null);
        }
        
        /// <summary>
        /// The single completion handler for every Async call of this operation.
        /// </summary>
        private void OnGetTreessWhereUsedOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The DataSet result remains inside Results until read from the event args.
            this.raise_GetTreessWhereUsedCompleted(this, new GetTreessWhereUsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// The bool parameters carry MarshalAs U1, which governs only unmanaged interop marshaling.
        /// In the SOAP body they are written as true or false, and the decimal rundate is written
        /// as an XML decimal.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportSideTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportSideTree(System.Data.DataSet dSession, int iNumSegments, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSortByName, int iReportID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bPublished, decimal rundate) {
            // Six arguments are bound by position to the parameters: index 0 dSession, 1
            // iNumSegments, 2 bSortByName, 3 iReportID, 4 bPublished, 5 rundate. Keeping this
            // order is required for the wrapped element names to line up.
            object[] results = this.Invoke("GetReportSideTree", new object[] {
                        dSession,
                        iNumSegments,
                        bSortByName,
                        iReportID,
                        bPublished,
                        rundate});
            // A null response value is returned as null rather than as an empty DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetReportSideTree(System.Data.DataSet dSession, int iNumSegments, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSortByName, int iReportID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bPublished, decimal rundate, System.AsyncCallback callback, object asyncState) {
            // The Begin form must list the same six arguments, in the same order, as the blocking
            // GetReportSideTree.
            return this.BeginInvoke("GetReportSideTree", new object[] {
                        dSession,
                        iNumSegments,
                        bSortByName,
                        iReportID,
                        bPublished,
                        rundate}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetReportSideTree(System.IAsyncResult asyncResult) {
            // Blocks if needed, rethrows remote failures, and otherwise returns the first response
            // value.
            object[] results = this.EndInvoke(asyncResult);
            // The cast accepts null, so a missing result shows up as a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetReportSideTreeAsync(System.Data.DataSet dSession, int iNumSegments, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSortByName, int iReportID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bPublished, decimal rundate, object userState) {
            // The first Async call stores the delegate; later calls reuse it.
            if ((this.GetReportSideTreeOperationCompleted == null)) {
                this.GetReportSideTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportSideTreeOperationCompleted);
            }
            // The argument array must keep the same six-element order as GetReportSideTree.
            this.InvokeAsync("GetReportSideTree", new object[] {
                        dSession,
                        iNumSegments,
                        bSortByName,
                        iReportID,
                        bPublished,
                        rundate}, this.GetReportSideTreeOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetReportSideTreeAsync(System.Data.DataSet dSession, int iNumSegments, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSortByName, int iReportID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bPublished, decimal rundate) {
            // Passes all six arguments through, with a null userState.
            this.GetReportSideTreeAsync(dSession, iNumSegments, bSortByName, iReportID, bPublished, rundate, null);
        }
        
        /// <summary>
        /// Handles every completion of GetReportSideTreeAsync through the shared delegate.
        /// </summary>
        private void OnGetReportSideTreeOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Builds the operation-specific args from the base completion without altering its
            // values.
            this.raise_GetReportSideTreeCompleted(this, new GetReportSideTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Three parameters: the session DataSet, an int and a bool sort flag, each sent as its own
        /// child element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetRollupsTree2", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRollupsTree2(System.Data.DataSet dSession, int iNumSegments, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSortByName) {
            // The array order dSession, iNumSegments, bSortByName must follow the parameter list.
            object[] results = this.Invoke("GetRollupsTree2", new object[] {
                        dSession,
                        iNumSegments,
                        bSortByName});
            // Returns the server's DataSet, or null if the response carried none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRollupsTree2(System.Data.DataSet dSession, int iNumSegments, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSortByName, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same three arguments, followed by the callback and state.
            return this.BeginInvoke("GetRollupsTree2", new object[] {
                        dSession,
                        iNumSegments,
                        bSortByName}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetRollupsTree2(System.IAsyncResult asyncResult) {
            // The matching End call for BeginGetRollupsTree2; it rethrows any failure of the
            // remote call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetRollupsTree2Async(System.Data.DataSet dSession, int iNumSegments, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSortByName, object userState) {
            // The delegate is lazily created once for this operation.
            if ((this.GetRollupsTree2OperationCompleted == null)) {
                this.GetRollupsTree2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRollupsTree2OperationCompleted);
            }
            // Queued in the background, with the result delivered through the completion event.
            this.InvokeAsync("GetRollupsTree2", new object[] {
                        dSession,
                        iNumSegments,
                        bSortByName}, this.GetRollupsTree2OperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetRollupsTree2Async(System.Data.DataSet dSession, int iNumSegments, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSortByName) {
            // Null userState shorthand.
            this.GetRollupsTree2Async(dSession, iNumSegments, bSortByName, null);
        }
        
        /// <summary>
        /// The bridge from the base completion to the GetRollupsTree2 event.
        /// </summary>
        private void OnGetRollupsTree2OperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The DataSet answer is forwarded inside Results together with Error and Cancelled.
            this.raise_GetRollupsTree2Completed(this, new GetRollupsTree2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Six parameters, including a string and a bool flag. The wrapped body lists them as child
        /// elements in parameter order, each named after its C# parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteTreeRoot", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteTreeRoot(System.Data.DataSet dSession, int iTreeID, string strTreeName, int iScenario, int iSegment, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseCompany) {
            // Arguments are bound by position, so iTreeID, iScenario and iSegment, all ints, must
            // not be reordered, since nothing would flag the mix-up at compile time.
            object[] results = this.Invoke("DeleteTreeRoot", new object[] {
                        dSession,
                        iTreeID,
                        strTreeName,
                        iScenario,
                        iSegment,
                        bUseCompany});
            // The int answer is unboxed from the first response slot; a null there throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteTreeRoot(System.Data.DataSet dSession, int iTreeID, string strTreeName, int iScenario, int iSegment, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseCompany, System.AsyncCallback callback, object asyncState) {
            // Same six arguments as the blocking DeleteTreeRoot, in the same order, plus the
            // callback and state.
            return this.BeginInvoke("DeleteTreeRoot", new object[] {
                        dSession,
                        iTreeID,
                        strTreeName,
                        iScenario,
                        iSegment,
                        bUseCompany}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteTreeRoot(System.IAsyncResult asyncResult) {
            // Waits for the DeleteTreeRoot call begun with this handle and rethrows any exception
            // it raised.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes and returns the int that the server placed first in the response.
            return ((int)(results[0]));
        }
    }
}

#pragma warning restore 1591
