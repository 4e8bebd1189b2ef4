/*
 * Calls a remote SOAP service, through the proxy base class SoapHttpClientProtocol, for a set of
 * report header and footer operations and tree operations. Each operation is a group of members
 * that follows one pattern. A blocking method, present for most operations, packs its arguments
 * into an object array in parameter order, calls Invoke with the operation name and unboxes the
 * first element of the returned array. An Async overload without userState forwards null to one
 * with userState, which fills a per-operation SendOrPostCallback field on first use and calls
 * InvokeAsync. A private handler then raises the matching Completed event, and that event is the
 * only way an async result reaches the caller.
 */
#pragma warning disable 1591

namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Overload for callers with nothing to correlate: it forwards null as userState, so the
        /// UserState that comes back on UpdateReportHeadersCompleted is null.
        /// </summary>
        public void UpdateReportHeadersAsync(System.Data.DataSet dSession, System.Data.DataSet dReportHeaders) {
            this.UpdateReportHeadersAsync(dSession, dReportHeaders, null);
        }
        
        /// <summary>
        /// Starts UpdateReportHeaders without blocking and returns at once. The outcome, including
        /// any fault, comes back later through UpdateReportHeadersCompleted, so subscribe to that
        /// event before calling.
        /// </summary>
        public void UpdateReportHeadersAsync(System.Data.DataSet dSession, System.Data.DataSet dReportHeaders, object userState) {
            // The delegate is made on the first async call and cached in the field. Every later
            // call on this instance reuses it, so all completions pass through
            // OnUpdateReportHeadersOperationCompleted.
            if ((this.UpdateReportHeadersOperationCompleted == null)) {
                this.UpdateReportHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportHeadersOperationCompleted);
            }
            // The array must list dSession before dReportHeaders, matching the service parameter
            // order, because the base class binds the values by position.
            this.InvokeAsync("UpdateReportHeaders", new object[] {
                        dSession,
                        dReportHeaders}, this.UpdateReportHeadersOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class posts this callback to the synchronization context that was current when
        /// InvokeAsync ran, such as a UI thread, or runs it on a pool thread when there is no such
        /// context.
        /// </summary>
        private void OnUpdateReportHeadersOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, including any Error, so a call whose
            // event nobody handles fails silently.
            if ((this.UpdateReportHeadersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Repackages the base-class Results, Error, Cancelled and UserState into this
                // operation's own event args type, which is what subscribers read.
                this.UpdateReportHeadersCompleted(this, new UpdateReportHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllReportHeaders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllReportHeaders(System.Data.DataSet dSession, int iReportID) {
            // Blocks the calling thread until the response arrives. Invoke looks up this method's
            // SOAP metadata by the name string, so the string must stay equal to the C# method
            // name. A fault returned by the server is raised as an exception from Invoke, not as a
            // return value.
            object[] results = this.Invoke("RemoveAllReportHeaders", new object[] {
                        dSession,
                        iReportID});
            // results[0] is the return value. Unboxing to int throws NullReferenceException if it
            // is null and InvalidCastException if it holds another boxed type, so a response
            // without an int result fails here, not in the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveAllReportHeadersAsync(System.Data.DataSet dSession, int iReportID) {
            // Passes null as userState, so RemoveAllReportHeadersCompleted reports a null
            // UserState.
            this.RemoveAllReportHeadersAsync(dSession, iReportID, null);
        }
        
        /// <remarks/>
        public void RemoveAllReportHeadersAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // Caches the completion delegate on first use. The null check means the delegate is
            // never rebuilt while the field is set.
            if ((this.RemoveAllReportHeadersOperationCompleted == null)) {
                this.RemoveAllReportHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllReportHeadersOperationCompleted);
            }
            // For a call such as RemoveAllReportHeadersAsync(s, 7, tag), the body carries dSession
            // and then iReportID = 7, and tag comes back as UserState on the completed event.
            this.InvokeAsync("RemoveAllReportHeaders", new object[] {
                        dSession,
                        iReportID}, this.RemoveAllReportHeadersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base-class completion object. It reaches subscribers only through
        /// RemoveAllReportHeadersCompleted.
        /// </summary>
        private void OnRemoveAllReportHeadersOperationCompleted(object arg) {
            if ((this.RemoveAllReportHeadersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are copied unchanged, so subscribers must check them before
                // they use the int result carried in Results.
                this.RemoveAllReportHeadersCompleted(this, new RemoveAllReportHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportFooters", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportFooters(System.Data.DataSet dSession, System.Data.DataSet dReportFooters) {
            // Same pattern as the header update: a synchronous round trip sending the session
            // DataSet and then the footers DataSet. Both DataSets are written through their own
            // XML serialization, which includes their schema, so a large DataSet makes a large
            // request body.
            object[] results = this.Invoke("UpdateReportFooters", new object[] {
                        dSession,
                        dReportFooters});
            // Unboxes the int reply. A missing or non-int first result throws here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportFootersAsync(System.Data.DataSet dSession, System.Data.DataSet dReportFooters) {
            // Forwards with a null userState, which is what the completed event will report back.
            this.UpdateReportFootersAsync(dSession, dReportFooters, null);
        }
        
        /// <remarks/>
        public void UpdateReportFootersAsync(System.Data.DataSet dSession, System.Data.DataSet dReportFooters, object userState) {
            // Delegate cache for footer updates, built once per instance on the first async call.
            if ((this.UpdateReportFootersOperationCompleted == null)) {
                this.UpdateReportFootersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportFootersOperationCompleted);
            }
            // InvokeAsync queues the request and returns. Arguments go in the order dSession,
            // dReportFooters, which must match the order of the service's parameters.
            this.InvokeAsync("UpdateReportFooters", new object[] {
                        dSession,
                        dReportFooters}, this.UpdateReportFootersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateReportFootersCompleted when it has subscribers and does nothing otherwise.
        /// </summary>
        private void OnUpdateReportFootersOperationCompleted(object arg) {
            if ((this.UpdateReportFootersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw Results array so subscribers get the operation's typed args
                // instead of a bare object array.
                this.UpdateReportFootersCompleted(this, new UpdateReportFootersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllReportFooters", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllReportFooters(System.Data.DataSet dSession, int iReportID) {
            // Blocking call with the same shape as RemoveAllReportHeaders but its own operation
            // name. Passing the header name here would send the header operation instead.
            object[] results = this.Invoke("RemoveAllReportFooters", new object[] {
                        dSession,
                        iReportID});
            // The int reply comes from results[0]. Any error from the server has already surfaced
            // as an exception from Invoke before this line runs.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveAllReportFootersAsync(System.Data.DataSet dSession, int iReportID) {
            // The no-state overload. Its completion carries a null UserState.
            this.RemoveAllReportFootersAsync(dSession, iReportID, null);
        }
        
        /// <remarks/>
        public void RemoveAllReportFootersAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // The footer-removal delegate is cached separately from the header one, so each
            // operation always reaches its own completion handler.
            if ((this.RemoveAllReportFootersOperationCompleted == null)) {
                this.RemoveAllReportFootersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllReportFootersOperationCompleted);
            }
            // iReportID is sent as an int element after dSession. A call with iReportID = 0 is
            // sent as written, with no check here.
            this.InvokeAsync("RemoveAllReportFooters", new object[] {
                        dSession,
                        iReportID}, this.RemoveAllReportFootersOperationCompleted, userState);
        }
        
        /// <summary>
        /// The callback that runs when an asynchronous footer removal finishes.
        /// </summary>
        private void OnRemoveAllReportFootersOperationCompleted(object arg) {
            if ((this.RemoveAllReportFootersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the result, any error and the userState from
                // RemoveAllReportFootersCompletedEventArgs.
                this.RemoveAllReportFootersCompleted(this, new RemoveAllReportFootersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetTreessWhereUsed", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTreessWhereUsed(System.Data.DataSet dSession, int iSegment, int iSetID, int iRole) {
            // Four arguments go out in this exact order. For example GetTreessWhereUsed(s, 2, 15,
            // 1) sends dSession, iSegment = 2, iSetID = 15 and iRole = 1, wrapped in a
            // GetTreessWhereUsed element because of the Wrapped parameter style. The doubled "ss"
            // is part of the operation name and must match the service.
            object[] results = this.Invoke("GetTreessWhereUsed", new object[] {
                        dSession,
                        iSegment,
                        iSetID,
                        iRole});
            // Casting to DataSet lets a null result through as null, unlike the int casts above,
            // so callers must null-check the returned DataSet before use.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetTreessWhereUsedAsync(System.Data.DataSet dSession, int iSegment, int iSetID, int iRole) {
            // Forwards null as userState to the overload below.
            this.GetTreessWhereUsedAsync(dSession, iSegment, iSetID, iRole, null);
        }
        
        /// <remarks/>
        public void GetTreessWhereUsedAsync(System.Data.DataSet dSession, int iSegment, int iSetID, int iRole, object userState) {
            // Per-operation delegate cache. Sharing one field between operations would send
            // completions to the wrong handler and the wrong event.
            if ((this.GetTreessWhereUsedOperationCompleted == null)) {
                this.GetTreessWhereUsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTreessWhereUsedOperationCompleted);
            }
            // The same four values in the same order as the blocking version, so the two paths
            // send identical request bodies.
            this.InvokeAsync("GetTreessWhereUsed", new object[] {
                        dSession,
                        iSegment,
                        iSetID,
                        iRole}, this.GetTreessWhereUsedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires GetTreessWhereUsedCompleted only when someone has subscribed.
        /// </summary>
        private void OnGetTreessWhereUsedOperationCompleted(object arg) {
            if ((this.GetTreessWhereUsedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataSet result travels inside Results. The typed args object exposes it to
                // subscribers.
                this.GetTreessWhereUsedCompleted(this, new GetTreessWhereUsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetRollupsTree2", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRollupsTree2(System.Data.DataSet dSession, int iNumSegments, bool bSortByName) {
            // bSortByName is sent as an XML boolean after iNumSegments. The service sees exactly
            // these three values in this order.
            object[] results = this.Invoke("GetRollupsTree2", new object[] {
                        dSession,
                        iNumSegments,
                        bSortByName});
            // Returns the response DataSet unchanged. A null reply gives a null return, not an
            // exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetRollupsTree2Async(System.Data.DataSet dSession, int iNumSegments, bool bSortByName) {
            // Convenience overload with no userState.
            this.GetRollupsTree2Async(dSession, iNumSegments, bSortByName, null);
        }
        
        /// <remarks/>
        public void GetRollupsTree2Async(System.Data.DataSet dSession, int iNumSegments, bool bSortByName, object userState) {
            // Builds and caches the completion delegate the first time an asynchronous
            // GetRollupsTree2 call is made.
            if ((this.GetRollupsTree2OperationCompleted == null)) {
                this.GetRollupsTree2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRollupsTree2OperationCompleted);
            }
            // Starts the request without waiting. The caller learns the result only through
            // GetRollupsTree2Completed.
            this.InvokeAsync("GetRollupsTree2", new object[] {
                        dSession,
                        iNumSegments,
                        bSortByName}, this.GetRollupsTree2OperationCompleted, userState);
        }
        
        /// <summary>
        /// The completion callback for GetRollupsTree2.
        /// </summary>
        private void OnGetRollupsTree2OperationCompleted(object arg) {
            if ((this.GetRollupsTree2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Cancelled through, so a call cancelled with the base class's CancelAsync
                // still reaches subscribers, with Cancelled set.
                this.GetRollupsTree2Completed(this, new GetRollupsTree2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteTreeRoot", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteTreeRoot(System.Data.DataSet dSession, int iTreeID, string strTreeName, int iScenario, int iSegment, bool bUseCompany) {
            // Six arguments, and their order is the contract with the service: dSession, iTreeID,
            // strTreeName, iScenario, iSegment, bUseCompany. Swapping the two int arguments
            // iScenario and iSegment would still compile but would send the values to the wrong
            // parameters.
            object[] results = this.Invoke("DeleteTreeRoot", new object[] {
                        dSession,
                        iTreeID,
                        strTreeName,
                        iScenario,
                        iSegment,
                        bUseCompany});
            // Unboxes the int reply from the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteTreeRootAsync(System.Data.DataSet dSession, int iTreeID, string strTreeName, int iScenario, int iSegment, bool bUseCompany) {
            // Forwards all six arguments plus a null userState.
            this.DeleteTreeRootAsync(dSession, iTreeID, strTreeName, iScenario, iSegment, bUseCompany, null);
        }
        
        /// <remarks/>
        public void DeleteTreeRootAsync(System.Data.DataSet dSession, int iTreeID, string strTreeName, int iScenario, int iSegment, bool bUseCompany, object userState) {
            // Caches the delegate for DeleteTreeRoot completions.
            if ((this.DeleteTreeRootOperationCompleted == null)) {
                this.DeleteTreeRootOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTreeRootOperationCompleted);
            }
            // The asynchronous path keeps exactly the same argument order as the blocking call
            // above.
            this.InvokeAsync("DeleteTreeRoot", new object[] {
                        dSession,
                        iTreeID,
                        strTreeName,
                        iScenario,
                        iSegment,
                        bUseCompany}, this.DeleteTreeRootOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteTreeRootCompleted when the asynchronous delete finishes.
        /// </summary>
        private void OnDeleteTreeRootOperationCompleted(object arg) {
            if ((this.DeleteTreeRootCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args carry any failure in Error, and Results holds the int reply from
                // the service.
                this.DeleteTreeRootCompleted(this, new DeleteTreeRootCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertTreeSet", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertTreeSet(System.Data.DataSet dSession, int iCopySet, string strNewTreeName) {
            // Sends iCopySet and then strNewTreeName after the session. The string goes as XML
            // text content.
            object[] results = this.Invoke("InsertTreeSet", new object[] {
                        dSession,
                        iCopySet,
                        strNewTreeName});
            // The int reply is unboxed and returned to the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertTreeSetAsync(System.Data.DataSet dSession, int iCopySet, string strNewTreeName) {
            // Forwards to the state-taking overload with null.
            this.InsertTreeSetAsync(dSession, iCopySet, strNewTreeName, null);
        }
        
        /// <remarks/>
        public void InsertTreeSetAsync(System.Data.DataSet dSession, int iCopySet, string strNewTreeName, object userState) {
            // Completion delegate cache for InsertTreeSet.
            if ((this.InsertTreeSetOperationCompleted == null)) {
                this.InsertTreeSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTreeSetOperationCompleted);
            }
            // Returns before the service replies. Results come back only through
            // InsertTreeSetCompleted.
            this.InvokeAsync("InsertTreeSet", new object[] {
                        dSession,
                        iCopySet,
                        strNewTreeName}, this.InsertTreeSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InsertTreeSetCompleted when there are subscribers.
        /// </summary>
        private void OnInsertTreeSetOperationCompleted(object arg) {
            if ((this.InsertTreeSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw completion data to InsertTreeSetCompletedEventArgs.
                this.InsertTreeSetCompleted(this, new InsertTreeSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LockTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LockTree(System.Data.DataSet dSession, int iScenario, bool bLock) {
            // Sends iScenario and the bLock flag and gets a DataSet back, not an int like
            // ReleaseTreeLock. Callers must handle the two calls' results differently.
            object[] results = this.Invoke("LockTree", new object[] {
                        dSession,
                        iScenario,
                        bLock});
            // A null DataSet reply is returned as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void LockTreeAsync(System.Data.DataSet dSession, int iScenario, bool bLock) {
            // No-state overload of LockTreeAsync.
            this.LockTreeAsync(dSession, iScenario, bLock, null);
        }
        
        /// <remarks/>
        public void LockTreeAsync(System.Data.DataSet dSession, int iScenario, bool bLock, object userState) {
            // Delegate cache for LockTree, built once per instance.
            if ((this.LockTreeOperationCompleted == null)) {
                this.LockTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockTreeOperationCompleted);
            }
            // The async call sends the same three arguments as the blocking version.
            this.InvokeAsync("LockTree", new object[] {
                        dSession,
                        iScenario,
                        bLock}, this.LockTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LockTreeCompleted, carrying the DataSet result.
        /// </summary>
        private void OnLockTreeOperationCompleted(object arg) {
            if ((this.LockTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // When Error is set, the Results inside these args do not hold a usable reply.
                this.LockTreeCompleted(this, new LockTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseTreeLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseTreeLock(System.Data.DataSet dSession, int iTree) {
            // Sends only the session and iTree, and returns the service's int result.
            object[] results = this.Invoke("ReleaseTreeLock", new object[] {
                        dSession,
                        iTree});
            // Unboxing throws if the reply holds no int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReleaseTreeLockAsync(System.Data.DataSet dSession, int iTree) {
            // Forwards with a null userState.
            this.ReleaseTreeLockAsync(dSession, iTree, null);
        }
        
        /// <remarks/>
        public void ReleaseTreeLockAsync(System.Data.DataSet dSession, int iTree, object userState) {
            // Delegate cache for ReleaseTreeLock.
            if ((this.ReleaseTreeLockOperationCompleted == null)) {
                this.ReleaseTreeLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseTreeLockOperationCompleted);
            }
            // Starts the call without blocking.
            this.InvokeAsync("ReleaseTreeLock", new object[] {
                        dSession,
                        iTree}, this.ReleaseTreeLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReleaseTreeLockCompleted when the call finishes.
        /// </summary>
        private void OnReleaseTreeLockOperationCompleted(object arg) {
            if ((this.ReleaseTreeLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds ReleaseTreeLockCompletedEventArgs from the base-class completion data.
                this.ReleaseTreeLockCompleted(this, new ReleaseTreeLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTree(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, bool bCheckAssignments, int iCompany) {
            // Six arguments in a fixed order: dSession, iScenario, iSegment, iRoot,
            // bCheckAssignments, iCompany. GetPublishedTree takes the same values plus iReport
            // inserted after iRoot.
            object[] results = this.Invoke("GetTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot,
                        bCheckAssignments,
                        iCompany});
            // Returns the tree DataSet, or null if the service sent none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, bool bCheckAssignments, int iCompany) {
            // No-state overload that forwards all of its arguments.
            this.GetTreeAsync(dSession, iScenario, iSegment, iRoot, bCheckAssignments, iCompany, null);
        }
        
        /// <remarks/>
        public void GetTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, bool bCheckAssignments, int iCompany, object userState) {
            // Completion delegate cache for GetTree.
            if ((this.GetTreeOperationCompleted == null)) {
                this.GetTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTreeOperationCompleted);
            }
            // Must keep the same order as the synchronous call so both paths send the same
            // request.
            this.InvokeAsync("GetTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot,
                        bCheckAssignments,
                        iCompany}, this.GetTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetTreeCompleted with the DataSet result.
        /// </summary>
        private void OnGetTreeOperationCompleted(object arg) {
            if ((this.GetTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetTreeCompletedEventArgs carries the UserState given to GetTreeAsync, which
                // lets a caller tell apart concurrent GetTree calls.
                this.GetTreeCompleted(this, new GetTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPublishedTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPublishedTree(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, int iReport, bool bCheckAssignments, int iCompany) {
            // Seven arguments, with iReport between iRoot and bCheckAssignments. Calling it with
            // the argument list of GetTree would shift every value after iRoot.
            object[] results = this.Invoke("GetPublishedTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot,
                        iReport,
                        bCheckAssignments,
                        iCompany});
            // Returns the response DataSet as it came from the service.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPublishedTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, int iReport, bool bCheckAssignments, int iCompany) {
            // Forwards with a null userState.
            this.GetPublishedTreeAsync(dSession, iScenario, iSegment, iRoot, iReport, bCheckAssignments, iCompany, null);
        }
        
        /// <remarks/>
        public void GetPublishedTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, int iReport, bool bCheckAssignments, int iCompany, object userState) {
            // Delegate cache for GetPublishedTree.
            if ((this.GetPublishedTreeOperationCompleted == null)) {
                this.GetPublishedTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedTreeOperationCompleted);
            }
            // Async version that sends the same seven values in the same order.
            this.InvokeAsync("GetPublishedTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot,
                        iReport,
                        bCheckAssignments,
                        iCompany}, this.GetPublishedTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPublishedTreeCompleted when there are subscribers.
        /// </summary>
        private void OnGetPublishedTreeOperationCompleted(object arg) {
            if ((this.GetPublishedTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for subscribers.
                this.GetPublishedTreeCompleted(this, new GetPublishedTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSubTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSubTree(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot) {
            // Sends dSession, iScenario, iSegment and iRoot, the leading arguments of GetTree
            // without its last two.
            object[] results = this.Invoke("GetSubTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot});
            // The result is a DataSet and may be null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSubTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot) {
            // The no-state form of GetSubTreeAsync.
            this.GetSubTreeAsync(dSession, iScenario, iSegment, iRoot, null);
        }
        
        /// <remarks/>
        public void GetSubTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, object userState) {
            // Completion delegate cache for GetSubTree.
            if ((this.GetSubTreeOperationCompleted == null)) {
                this.GetSubTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubTreeOperationCompleted);
            }
            // Queues the request and returns immediately.
            this.InvokeAsync("GetSubTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot}, this.GetSubTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSubTreeCompleted when the call finishes.
        /// </summary>
        private void OnGetSubTreeOperationCompleted(object arg) {
            if ((this.GetSubTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands Results, Error, Cancelled and UserState to GetSubTreeCompletedEventArgs.
                this.GetSubTreeCompleted(this, new GetSubTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetTreeScenario", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTreeScenario(System.Data.DataSet dSession, int iScenario) {
            // Takes a scenario id and returns a DataSet. LookupTreeScenario below goes from a tree
            // name to an int instead.
            object[] results = this.Invoke("GetTreeScenario", new object[] {
                        dSession,
                        iScenario});
            // A null reply is returned as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetTreeScenarioAsync(System.Data.DataSet dSession, int iScenario) {
            // Forwards null as userState.
            this.GetTreeScenarioAsync(dSession, iScenario, null);
        }
        
        /// <remarks/>
        public void GetTreeScenarioAsync(System.Data.DataSet dSession, int iScenario, object userState) {
            // Delegate cache for GetTreeScenario.
            if ((this.GetTreeScenarioOperationCompleted == null)) {
                this.GetTreeScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTreeScenarioOperationCompleted);
            }
            // Starts the call without blocking.
            this.InvokeAsync("GetTreeScenario", new object[] {
                        dSession,
                        iScenario}, this.GetTreeScenarioOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetTreeScenarioCompleted when the call finishes.
        /// </summary>
        private void OnGetTreeScenarioOperationCompleted(object arg) {
            if ((this.GetTreeScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data to the typed args object.
                this.GetTreeScenarioCompleted(this, new GetTreeScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupTreeScenario", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupTreeScenario(System.Data.DataSet dSession, string strTreeName) {
            // Sends strTreeName after the session and returns an int.
            object[] results = this.Invoke("LookupTreeScenario", new object[] {
                        dSession,
                        strTreeName});
            // The int reply is unboxed. A missing value throws here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void LookupTreeScenarioAsync(System.Data.DataSet dSession, string strTreeName) {
            // Forwards with null as userState.
            this.LookupTreeScenarioAsync(dSession, strTreeName, null);
        }
        
        /// <remarks/>
        public void LookupTreeScenarioAsync(System.Data.DataSet dSession, string strTreeName, object userState) {
            // Delegate cache for LookupTreeScenario.
            if ((this.LookupTreeScenarioOperationCompleted == null)) {
                this.LookupTreeScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupTreeScenarioOperationCompleted);
            }
            // The async call sends the same two arguments.
            this.InvokeAsync("LookupTreeScenario", new object[] {
                        dSession,
                        strTreeName}, this.LookupTreeScenarioOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LookupTreeScenarioCompleted when there are subscribers.
        /// </summary>
        private void OnLookupTreeScenarioOperationCompleted(object arg) {
            if ((this.LookupTreeScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int reply travels in Results inside the typed args.
                this.LookupTreeScenarioCompleted(this, new LookupTreeScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateWildcardSummary", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateWildcardSummary(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, string strLabel, int iType) {
            // Seven arguments: after the session come iTree, iSegment, iID, strCode, strLabel and
            // iType. strCode and strLabel are both strings, so swapping them compiles but sends
            // each value under the other's name.
            object[] results = this.Invoke("UpdateWildcardSummary", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        strCode,
                        strLabel,
                        iType});
            // Returns the int reply from the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateWildcardSummaryAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, string strLabel, int iType) {
            // Forwards all seven values plus a null userState.
            this.UpdateWildcardSummaryAsync(dSession, iTree, iSegment, iID, strCode, strLabel, iType, null);
        }
        
        /// <remarks/>
        public void UpdateWildcardSummaryAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, string strLabel, int iType, object userState) {
            // Delegate cache for UpdateWildcardSummary.
            if ((this.UpdateWildcardSummaryOperationCompleted == null)) {
                this.UpdateWildcardSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWildcardSummaryOperationCompleted);
            }
            // Same argument order as the blocking call.
            this.InvokeAsync("UpdateWildcardSummary", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        strCode,
                        strLabel,
                        iType}, this.UpdateWildcardSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateWildcardSummaryCompleted when the call finishes.
        /// </summary>
        private void OnUpdateWildcardSummaryOperationCompleted(object arg) {
            if ((this.UpdateWildcardSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args from the base-class completion object.
                this.UpdateWildcardSummaryCompleted(this, new UpdateWildcardSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AddRangeExceptions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddRangeExceptions(System.Data.DataSet dSession, int iTree, int iSegment, int iID, System.Data.DataTable dExceptions) {
            // The last argument is a DataTable, not a DataSet. It is written through the
            // DataTable's own XML serialization, so its schema travels with its rows.
            object[] results = this.Invoke("AddRangeExceptions", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        dExceptions});
            // Unboxes the int result from the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddRangeExceptionsAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, System.Data.DataTable dExceptions) {
            // Forwards with a null userState.
            this.AddRangeExceptionsAsync(dSession, iTree, iSegment, iID, dExceptions, null);
        }
        
        /// <remarks/>
        public void AddRangeExceptionsAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, System.Data.DataTable dExceptions, object userState) {
            // Delegate cache for AddRangeExceptions.
            if ((this.AddRangeExceptionsOperationCompleted == null)) {
                this.AddRangeExceptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRangeExceptionsOperationCompleted);
            }
            // Starts the call without blocking. The DataTable should not be changed until the
            // request has been sent, since it is serialized after this call returns.
            this.InvokeAsync("AddRangeExceptions", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        dExceptions}, this.AddRangeExceptionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddRangeExceptionsCompleted when the call finishes.
        /// </summary>
        private void OnAddRangeExceptionsOperationCompleted(object arg) {
            if ((this.AddRangeExceptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for subscribers.
                this.AddRangeExceptionsCompleted(this, new AddRangeExceptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreTree(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany) {
            // Sends the whole TreeData DataSet along with the tree, segment and root ids and the
            // bUseCompany flag. It returns an int.
            object[] results = this.Invoke("StoreTree", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany});
            // Unboxes the int reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreTreeAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany) {
            // Forwards all six arguments with a null userState.
            this.StoreTreeAsync(dSession, iTree, iSegment, iRoot, TreeData, bUseCompany, null);
        }
        
        /// <remarks/>
        public void StoreTreeAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany, object userState) {
            // Delegate cache for StoreTree, built on first use.
            if ((this.StoreTreeOperationCompleted == null)) {
                this.StoreTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreTreeOperationCompleted);
            }
            // Same order as the blocking call, dSession through bUseCompany.
            this.InvokeAsync("StoreTree", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany}, this.StoreTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises StoreTreeCompleted when the call finishes, which is the only way an asynchronous
        /// StoreTree reports success or failure.
        /// </summary>
        private void OnStoreTreeOperationCompleted(object arg) {
            if ((this.StoreTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is copied as is, so a subscriber that ignores it will not notice a store
                // that failed.
                this.StoreTreeCompleted(this, new StoreTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
