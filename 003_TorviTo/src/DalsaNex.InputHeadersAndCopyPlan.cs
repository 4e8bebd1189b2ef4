/*
 * Client-side calls to a remote SOAP service. Each public method packs its arguments, session
 * DataSet first, into an object array and hands it to the SoapHttpClientProtocol base class. The
 * base class serializes the request, sends it over HTTP and returns the deserialized reply, which
 * is unboxed here as an int. Most operations come in three forms: a blocking call, a Begin/End
 * pair where End must receive the IAsyncResult its own Begin returned, and an event-based Async
 * call. The event-based form keeps one lazily created SendOrPostCallback field per operation on
 * the instance. When a reply, fault or cancellation arrives, the matching On...Completed handler
 * wraps the base class's InvokeCompletedEventArgs in an operation-specific args object and passes
 * it to that operation's raise_ method.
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
        /// Starts the call without blocking. InvokeAsync captures the current synchronization
        /// context, so on a UI thread the completion handler is posted back to that thread.
        /// userState is returned unchanged in the completed args, which lets a caller tell
        /// overlapping calls apart.
        /// </summary>
        public void AnnotateInputAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, object userState) {
            // The delegate is built on the first async call and kept in the field, so later calls
            // reuse one instance instead of allocating a new one per request.
            if ((this.AnnotateInputOperationCompleted == null)) {
                this.AnnotateInputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnnotateInputOperationCompleted);
            }
            // The operation name must match a method on this class that carries the SOAP
            // attribute, because the base class reads that method's metadata to build the request.
            // The array must follow that method's parameter order.
            this.InvokeAsync("AnnotateInput", new object[] {
                        dSession,
                        dAnnotationInfo}, this.AnnotateInputOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes a null userState, so completions from several concurrent calls made through this
        /// overload cannot be told apart by their state.
        /// </summary>
        public void AnnotateInputAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            this.AnnotateInputAsync(dSession, dAnnotationInfo, null);
        }
        
        /// <summary>
        /// The handler raises the event whether the call succeeded, failed or was cancelled.
        /// Subscribers must therefore check Error and Cancelled before they read any result.
        /// </summary>
        private void OnAnnotateInputOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_AnnotateInputCompleted(this, new AnnotateInputCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            // Keeps the proxy reachable until the event has been raised, in case the caller
            // dropped its own reference right after starting the call.
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Wrapped literal style puts all arguments inside one element named after the operation,
        /// in the given request namespace. Each parameter becomes a child element named after the
        /// parameter, so renaming a parameter changes what goes on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveInputAnnotation", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveInputAnnotation(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            // Blocks until the reply arrives. A SOAP fault from the service surfaces as a
            // SoapException, and transport failures surface as web exceptions. The array holds the
            // return value first, followed by any out values; this operation has none.
            object[] results = this.Invoke("RemoveInputAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo});
            // The reply element is deserialized as a boxed int, so this cast unboxes it. The
            // meaning of the number is set by the service.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Returns at once. The callback, if given, runs on whichever thread completes the request,
        /// with no synchronization context involved. asyncState comes back in the result's
        /// AsyncState.
        /// </summary>
        public System.IAsyncResult BeginRemoveInputAnnotation(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveInputAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the call has not finished yet. Any exception raised by the remote call is
        /// rethrown here, not in Begin, so every Begin should be paired with this End.
        /// </summary>
        public int EndRemoveInputAnnotation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Uses its own callback field, so completions of this operation are routed only to its own
        /// handler and event, even while other operations are in flight.
        /// </summary>
        public void RemoveInputAnnotationAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, object userState) {
            if ((this.RemoveInputAnnotationOperationCompleted == null)) {
                this.RemoveInputAnnotationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveInputAnnotationOperationCompleted);
            }
            // Both DataSets are serialized with their schema and rows as XML elements. A large
            // DataSet therefore makes a correspondingly large request.
            this.InvokeAsync("RemoveInputAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo}, this.RemoveInputAnnotationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Convenience overload. Callers that need to match completions to requests should use the
        /// overload that takes userState.
        /// </summary>
        public void RemoveInputAnnotationAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            this.RemoveInputAnnotationAsync(dSession, dAnnotationInfo, null);
        }
        
        /// <summary>
        /// The argument is the args object the base class passes to the callback. It carries the
        /// reply array, any error, the cancel flag and the caller's state.
        /// </summary>
        private void OnRemoveInputAnnotationOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_RemoveInputAnnotationCompleted(this, new RemoveInputAnnotationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same wire layout as the annotation calls. The second DataSet travels under the element
        /// name dInputVisibility, taken from the parameter name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateInputVisibility", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateInputVisibility(System.Data.DataSet dSession, System.Data.DataSet dInputVisibility) {
            // Positional: index 0 is the session and index 1 the visibility DataSet. Swapping them
            // would compile, because both are DataSets, but the service would receive each under
            // the wrong element.
            object[] results = this.Invoke("UpdateInputVisibility", new object[] {
                        dSession,
                        dInputVisibility});
            return ((int)(results[0]));
        }

        /// <summary>
        /// APM start for the visibility update. The returned IAsyncResult must be kept and passed
        /// to EndUpdateInputVisibility.
        /// </summary>
        public System.IAsyncResult BeginUpdateInputVisibility(System.Data.DataSet dSession, System.Data.DataSet dInputVisibility, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateInputVisibility", new object[] {
                        dSession,
                        dInputVisibility}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any fault from the remote call, then unboxes the first reply value as the
        /// integer result.
        /// </summary>
        public int EndUpdateInputVisibility(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The completion handler is bound once and stored, then each request is queued with the
        /// caller's state for later matching.
        /// </summary>
        public void UpdateInputVisibilityAsync(System.Data.DataSet dSession, System.Data.DataSet dInputVisibility, object userState) {
            if ((this.UpdateInputVisibilityOperationCompleted == null)) {
                this.UpdateInputVisibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInputVisibilityOperationCompleted);
            }
            this.InvokeAsync("UpdateInputVisibility", new object[] {
                        dSession,
                        dInputVisibility}, this.UpdateInputVisibilityOperationCompleted, userState);
        }
        
        public void UpdateInputVisibilityAsync(System.Data.DataSet dSession, System.Data.DataSet dInputVisibility) {
            this.UpdateInputVisibilityAsync(dSession, dInputVisibility, null);
        }
        
        /// <summary>
        /// Converts the base args into the visibility-specific args before raising, so subscribers
        /// get a typed result view.
        /// </summary>
        private void OnUpdateInputVisibilityOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_UpdateInputVisibilityCompleted(this, new UpdateInputVisibilityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Takes a plain int identifier instead of a DataSet. The value is boxed into the argument
        /// array and written as an integer element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllInputVisibility", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllInputVisibility(System.Data.DataSet dSession, int iInputID) {
            // Boxing the int here is required because the base class accepts arguments only as
            // objects.
            object[] results = this.Invoke("RemoveAllInputVisibility", new object[] {
                        dSession,
                        iInputID});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Same argument order as the blocking form, followed by the callback and state, which the
        /// base class consumes and does not send.
        /// </summary>
        public System.IAsyncResult BeginRemoveAllInputVisibility(System.Data.DataSet dSession, int iInputID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveAllInputVisibility", new object[] {
                        dSession,
                        iInputID}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called with the IAsyncResult returned by BeginRemoveAllInputVisibility, not one
        /// from a different operation.
        /// </summary>
        public int EndRemoveAllInputVisibility(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// If the callback field already holds a delegate, it is reused, and only the request
        /// itself is new.
        /// </summary>
        public void RemoveAllInputVisibilityAsync(System.Data.DataSet dSession, int iInputID, object userState) {
            if ((this.RemoveAllInputVisibilityOperationCompleted == null)) {
                this.RemoveAllInputVisibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllInputVisibilityOperationCompleted);
            }
            this.InvokeAsync("RemoveAllInputVisibility", new object[] {
                        dSession,
                        iInputID}, this.RemoveAllInputVisibilityOperationCompleted, userState);
        }
        
        public void RemoveAllInputVisibilityAsync(System.Data.DataSet dSession, int iInputID) {
            this.RemoveAllInputVisibilityAsync(dSession, iInputID, null);
        }
        
        /// <summary>
        /// Unpacks the base args and raises the typed completion event for this operation only.
        /// </summary>
        private void OnRemoveAllInputVisibilityOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_RemoveAllInputVisibilityCompleted(this, new RemoveAllInputVisibilityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// One integer identifier plus the session are sent. The integer result is returned
        /// unchanged to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseInputLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseInputLock(System.Data.DataSet dSession, int iSetID) {
            object[] results = this.Invoke("ReleaseInputLock", new object[] {
                        dSession,
                        iSetID});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Non-blocking form of the lock release. Exceptions from the call appear only when
        /// EndReleaseInputLock is called.
        /// </summary>
        public System.IAsyncResult BeginReleaseInputLock(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReleaseInputLock", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching request finishes, then unboxes its integer reply.
        /// </summary>
        public int EndReleaseInputLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Queues the release with the caller's state. The stored callback later posts the outcome
        /// through the captured context.
        /// </summary>
        public void ReleaseInputLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.ReleaseInputLockOperationCompleted == null)) {
                this.ReleaseInputLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseInputLockOperationCompleted);
            }
            this.InvokeAsync("ReleaseInputLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseInputLockOperationCompleted, userState);
        }
        
        public void ReleaseInputLockAsync(System.Data.DataSet dSession, int iSetID) {
            this.ReleaseInputLockAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Raises the lock-release event even on failure, so handlers must check Error before
        /// reading the result.
        /// </summary>
        private void OnReleaseInputLockOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_ReleaseInputLockCompleted(this, new ReleaseInputLockCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Sends four values as separate elements in signature order. The two strings are
        /// serialized as text elements next to the integer folder value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertInputDefinitionHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertInputDefinitionHeader(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName) {
            // Both strings share one type, so passing the report name where the report ID belongs
            // would compile and would be sent under the wrong element.
            object[] results = this.Invoke("InsertInputDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The four request values are followed by the callback and state, which stay local to the
        /// client.
        /// </summary>
        public System.IAsyncResult BeginInsertInputDefinitionHeader(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertInputDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the integer the service returned for the header insert after rethrowing any call
        /// failure.
        /// </summary>
        public int EndInsertInputDefinitionHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based insert. The completion is raised through the header-insert event rather than
        /// being returned from this method.
        /// </summary>
        public void InsertInputDefinitionHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, object userState) {
            if ((this.InsertInputDefinitionHeaderOperationCompleted == null)) {
                this.InsertInputDefinitionHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertInputDefinitionHeaderOperationCompleted);
            }
            this.InvokeAsync("InsertInputDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName}, this.InsertInputDefinitionHeaderOperationCompleted, userState);
        }
        
        public void InsertInputDefinitionHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName) {
            this.InsertInputDefinitionHeaderAsync(dSession, iParentFolder, strNewReportID, strNewReportName, null);
        }
        
        /// <summary>
        /// Wraps the base outcome in header-insert args, copying results, error, cancel flag and
        /// state in that order.
        /// </summary>
        private void OnInsertInputDefinitionHeaderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_InsertInputDefinitionHeaderCompleted(this, new InsertInputDefinitionHeaderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// The whole definition travels as one DataSet, so every table and row it contains is
        /// serialized into the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateInputDefinitionHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateInputDefinitionHeader(System.Data.DataSet dSession, System.Data.DataSet dInputDef) {
            object[] results = this.Invoke("UpdateInputDefinitionHeader", new object[] {
                        dSession,
                        dInputDef});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateInputDefinitionHeader(System.Data.DataSet dSession, System.Data.DataSet dInputDef, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateInputDefinitionHeader", new object[] {
                        dSession,
                        dInputDef}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the integer reply after any fault from the update has been rethrown.
        /// </summary>
        public int EndUpdateInputDefinitionHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Stores the completion delegate on first use, then starts the update without waiting for
        /// it.
        /// </summary>
        public void UpdateInputDefinitionHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dInputDef, object userState) {
            if ((this.UpdateInputDefinitionHeaderOperationCompleted == null)) {
                this.UpdateInputDefinitionHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInputDefinitionHeaderOperationCompleted);
            }
            this.InvokeAsync("UpdateInputDefinitionHeader", new object[] {
                        dSession,
                        dInputDef}, this.UpdateInputDefinitionHeaderOperationCompleted, userState);
        }
        
        public void UpdateInputDefinitionHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dInputDef) {
            this.UpdateInputDefinitionHeaderAsync(dSession, dInputDef, null);
        }
        
        /// <summary>
        /// Raises the header-update event with the outcome copied from the base class's args.
        /// </summary>
        private void OnUpdateInputDefinitionHeaderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_UpdateInputDefinitionHeaderCompleted(this, new UpdateInputDefinitionHeaderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Twelve arguments are sent in one request: the session, three source integers, three
        /// destination integers, then five flags. Each flag becomes its own boolean element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CopyPlan", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CopyPlan(
                    System.Data.DataSet dSession, 
                    int iSourceBook, 
                    int iSourceDef, 
                    int iSourceYear, 
                    int iDestBook, 
                    int iDestDef, 
                    int iDestYear, 
                    bool bBalances, 
                    bool bLineItems, 
                    bool bHR, 
                    bool bCapital, 
                    bool bCustom) {
            // Order matters and most values share a type. For example, with source book 5 and
            // destination book 9, index 1 must hold 5 and index 4 must hold 9. Swapping the two
            // integers compiles and sends the copy in the other direction.
            object[] results = this.Invoke("CopyPlan", new object[] {
                        dSession,
                        iSourceBook,
                        iSourceDef,
                        iSourceYear,
                        iDestBook,
                        iDestDef,
                        iDestYear,
                        bBalances,
                        bLineItems,
                        bHR,
                        bCapital,
                        bCustom});
            // The integer reply is passed back unchanged. Its meaning is defined by the service.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Fourteen parameters: the twelve request values in the same order as the blocking call,
        /// followed by the callback and state.
        /// </summary>
        public System.IAsyncResult BeginCopyPlan(System.Data.DataSet dSession, int iSourceBook, int iSourceDef, int iSourceYear, int iDestBook, int iDestDef, int iDestYear, bool bBalances, bool bLineItems, bool bHR, bool bCapital, bool bCustom, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CopyPlan", new object[] {
                        dSession,
                        iSourceBook,
                        iSourceDef,
                        iSourceYear,
                        iDestBook,
                        iDestDef,
                        iDestYear,
                        bBalances,
                        bLineItems,
                        bHR,
                        bCapital,
                        bCustom}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the copy started by BeginCopyPlan and rethrows any failure before unboxing the
        /// reply.
        /// </summary>
        public int EndCopyPlan(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based copy. The completion reaches the caller through the copy event, carrying the
        /// userState given here.
        /// </summary>
        public void CopyPlanAsync(System.Data.DataSet dSession, int iSourceBook, int iSourceDef, int iSourceYear, int iDestBook, int iDestDef, int iDestYear, bool bBalances, bool bLineItems, bool bHR, bool bCapital, bool bCustom, object userState) {
            if ((this.CopyPlanOperationCompleted == null)) {
                this.CopyPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyPlanOperationCompleted);
            }
            this.InvokeAsync("CopyPlan", new object[] {
                        dSession,
                        iSourceBook,
                        iSourceDef,
                        iSourceYear,
                        iDestBook,
                        iDestDef,
                        iDestYear,
                        bBalances,
                        bLineItems,
                        bHR,
                        bCapital,
                        bCustom}, this.CopyPlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards all twelve values unchanged and adds a null state, so concurrent copies cannot
        /// be told apart by their state.
        /// </summary>
        public void CopyPlanAsync(System.Data.DataSet dSession, int iSourceBook, int iSourceDef, int iSourceYear, int iDestBook, int iDestDef, int iDestYear, bool bBalances, bool bLineItems, bool bHR, bool bCapital, bool bCustom) {
            this.CopyPlanAsync(dSession, iSourceBook, iSourceDef, iSourceYear, iDestBook, iDestDef, iDestYear, bBalances, bLineItems, bHR, bCapital, bCustom, null);
        }
        
        /// <summary>
        /// Turns the base outcome into copy-specific args and raises the copy event.
        /// </summary>
        private void OnCopyPlanOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_CopyPlanCompleted(this, new CopyPlanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Five values: the same four as the header insert, followed by the identifier of the item
        /// to copy as the last element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateInput", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateInput(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy) {
            // The identifier of the item to copy sits at index 4. Keeping it last keeps it
            // distinct from the folder integer at index 1.
            object[] results = this.Invoke("DuplicateInput", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the duplicate call and returns its IAsyncResult for EndDuplicateInput.
        /// </summary>
        public System.IAsyncResult BeginDuplicateInput(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DuplicateInput", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure of the duplicate call, then returns its integer reply.
        /// </summary>
        public int EndDuplicateInput(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Reuses the stored duplicate callback and sends the five values together with the
        /// caller's state.
        /// </summary>
        public void DuplicateInputAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy, object userState) {
            if ((this.DuplicateInputOperationCompleted == null)) {
                this.DuplicateInputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateInputOperationCompleted);
            }
            this.InvokeAsync("DuplicateInput", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy}, this.DuplicateInputOperationCompleted, userState);
        }
        
        /// <summary>
        /// Adds a null state and delegates to the full overload.
        /// </summary>
        public void DuplicateInputAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy) {
            this.DuplicateInputAsync(dSession, iParentFolder, strNewReportID, strNewReportName, iReportToCopy, null);
        }
        
        /// <summary>
        /// Raises the duplicate event with the copied outcome, whether or not the call succeeded.
        /// </summary>
        private void OnDuplicateInputOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_DuplicateInputCompleted(this, new DuplicateInputCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Sends the item identifier with two separate strings, name then label. The service
        /// receives them as separate elements, so their order decides which value it treats as
        /// which.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameInput", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameInput(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            object[] results = this.Invoke("RenameInput", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginRenameInput(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameInput", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the rename reply after any failure has been rethrown.
        /// </summary>
        public int EndRenameInput(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Stores the rename callback on first use and queues the request with the caller's state.
        /// </summary>
        public void RenameInputAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            if ((this.RenameInputOperationCompleted == null)) {
                this.RenameInputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameInputOperationCompleted);
            }
            this.InvokeAsync("RenameInput", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameInputOperationCompleted, userState);
        }
        
        public void RenameInputAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            this.RenameInputAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <summary>
        /// Raises the rename event with its typed args built from the base outcome.
        /// </summary>
        private void OnRenameInputOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_RenameInputCompleted(this, new RenameInputCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unlike RenameInput, this operation sends only a label string after the item identifier,
        /// so there are three values in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameInputFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameInputFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            object[] results = this.Invoke("RenameInputFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginRenameInputFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameInputFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the folder rename started by BeginRenameInputFolder and returns its integer
        /// reply.
        /// </summary>
        public int EndRenameInputFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Queues the folder rename with the caller's state, using a callback field separate from
        /// the item rename.
        /// </summary>
        public void RenameInputFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            if ((this.RenameInputFolderOperationCompleted == null)) {
                this.RenameInputFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameInputFolderOperationCompleted);
            }
            this.InvokeAsync("RenameInputFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameInputFolderOperationCompleted, userState);
        }
        
        public void RenameInputFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            this.RenameInputFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <summary>
        /// Raises the folder-rename event with the copied outcome.
        /// </summary>
        private void OnRenameInputFolderOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_RenameInputFolderCompleted(this, new RenameInputFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Seventeen values: the session, five integers, then eleven numbered segment integers.
        /// Each is sent as its own element under its parameter name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PreCheckInputData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PreCheckInputData(System.Data.DataSet dSession, int iType, int iInputDefID, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10) {
            // Positions follow the signature. For example, scenario sits at index 5, seg00 at
            // index 6 and seg10 at index 16. All of these are ints, so a misplaced argument still
            // compiles.
            object[] results = this.Invoke("PreCheckInputData", new object[] {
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
                        seg10});
            // Returns the service's integer answer to the pre-check unchanged.
            return ((int)(results[0]));
        }
    }
}
