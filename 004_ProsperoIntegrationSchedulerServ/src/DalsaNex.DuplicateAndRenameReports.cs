/*
 * Calls remote web service operations as SOAP requests over HTTP, with the members grouped by
 * operation name. Each synchronous method puts its arguments into an object array in parameter
 * order and passes it to the inherited Invoke with the operation name. It then unboxes the first
 * returned value as an int. Each Async overload without a state argument forwards with a null
 * userState. The full Async overload fills a per-operation SendOrPostCallback field on first use
 * and starts InvokeAsync; when the request ends, the matching private On...Completed method wraps
 * the outcome and raises that operation's Completed event. Every operation takes the session
 * DataSet as its first argument.
 */
namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void GetReportDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, object userState) {
            // The SendOrPostCallback is built only on the first async call and then kept in this
            // field, so later GetReportDefinitionsAsync calls reuse the same delegate; the null
            // check only skips rebuilding it.
            if ((this.GetReportDefinitionsOperationCompleted == null)) {
                this.GetReportDefinitionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportDefinitionsOperationCompleted);
            }
            // InvokeAsync returns at once and runs the request in the background. When the request
            // ends, the cached callback is posted through the synchronization context that was
            // current when this call was made, so a caller on a UI thread gets the completion on
            // that thread. Values are serialized by position, so their order must follow the
            // operation's parameters: session, iNumSegs, iSetID, bLock.
            this.InvokeAsync("GetReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock}, this.GetReportDefinitionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished GetReportDefinitions request. If nothing is subscribed to
        /// GetReportDefinitionsCompleted, the result and any error are dropped without notice, so
        /// attach handlers before calling GetReportDefinitionsAsync.
        /// </summary>
        private void OnGetReportDefinitionsOperationCompleted(object arg) {
            if ((this.GetReportDefinitionsCompleted != null)) {
                // The base class posts an InvokeCompletedEventArgs as the callback argument. The
                // cast exposes the raw Results array, the Error that is set when the call failed,
                // the Cancelled flag and the caller's userState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values pass through unchanged, so a handler can pair an outcome with
                // its request through UserState. For example, two overlapping calls started with
                // states "A" and "B" raise this event twice, and each raise carries its own state.
                this.GetReportDefinitionsCompleted(this, new GetReportDefinitionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PreviewExpandLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PreviewExpandLines(System.Data.DataSet dSession, int iSetID) {
            // Invoke blocks the calling thread until the reply arrives or the request times out.
            // Under the wrapped literal style, dSession and iSetID are written as child elements
            // of a single request element named after the operation. An error reply from the
            // server is raised as an exception, not returned as a value.
            object[] results = this.Invoke("PreviewExpandLines", new object[] {
                        dSession,
                        iSetID});
            // Index 0 of the array Invoke returns is the operation's return value. It is unboxed
            // to int and handed back as received; its meaning is not checked here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void PreviewExpandLinesAsync(System.Data.DataSet dSession, int iSetID) {
            // Forwards with a null userState, so handlers of PreviewExpandLinesCompleted have no
            // state to tell overlapping PreviewExpandLines calls apart.
            this.PreviewExpandLinesAsync(dSession, iSetID, null);
        }
        
        /// <remarks/>
        public void PreviewExpandLinesAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // The cached delegate targets the private handler, not the event. The Completed event
            // is therefore read only when a call finishes, so a handler added after
            // PreviewExpandLinesAsync returns but before the reply arrives still receives the
            // result.
            if ((this.PreviewExpandLinesOperationCompleted == null)) {
                this.PreviewExpandLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreviewExpandLinesOperationCompleted);
            }
            // userState is not sent to the server. It travels only with the local completion, so
            // the handler gets back exactly the object passed here.
            this.InvokeAsync("PreviewExpandLines", new object[] {
                        dSession,
                        iSetID}, this.PreviewExpandLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raising is skipped when no subscriber exists, so a failed PreviewExpandLines call with
        /// no subscriber goes unnoticed.
        /// </summary>
        private void OnPreviewExpandLinesOperationCompleted(object arg) {
            if ((this.PreviewExpandLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The wrapper gets the Results array intact. Its first element is the same int the
                // synchronous PreviewExpandLines would have returned for the same request.
                this.PreviewExpandLinesCompleted(this, new PreviewExpandLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseReportLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseReportLock(System.Data.DataSet dSession, int iSetID) {
            // Waits for the reply on the calling thread. Calling this from a UI thread holds that
            // thread for the whole round trip; ReleaseReportLockAsync avoids this.
            object[] results = this.Invoke("ReleaseReportLock", new object[] {
                        dSession,
                        iSetID});
            // The int is returned without interpretation; callers decide which values count as
            // success.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReleaseReportLockAsync(System.Data.DataSet dSession, int iSetID) {
            // Shorthand for the three-argument overload with no caller state.
            this.ReleaseReportLockAsync(dSession, iSetID, null);
        }
        
        /// <remarks/>
        public void ReleaseReportLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // Each operation has its own callback field. Completions of ReleaseReportLock calls
            // are routed only to OnReleaseReportLockOperationCompleted and are never mixed with
            // results of other operations running on the same proxy.
            if ((this.ReleaseReportLockOperationCompleted == null)) {
                this.ReleaseReportLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseReportLockOperationCompleted);
            }
            // Starts the request and returns before the server answers. Any outcome, including
            // failure, reaches the caller only through ReleaseReportLockCompleted.
            this.InvokeAsync("ReleaseReportLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseReportLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// If the request failed, the exception is not thrown here. It travels in invokeArgs.Error
        /// inside the event args, so handlers must check for it themselves.
        /// </summary>
        private void OnReleaseReportLockOperationCompleted(object arg) {
            if ((this.ReleaseReportLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy instance, so one handler shared by several proxies can
                // see which proxy finished.
                this.ReleaseReportLockCompleted(this, new ReleaseReportLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertReportDefinitionHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertReportDefinitionHeader(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName) {
            // Sends four values in order: the session, iParentFolder, strNewReportID and
            // strNewReportName. The strings are sent exactly as given; this method does no checks
            // of its own, such as on length or duplicate ids.
            object[] results = this.Invoke("InsertReportDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName});
            // Unboxes the first reply value. If the request failed, Invoke has already thrown, so
            // this line runs only after a successful reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertReportDefinitionHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName) {
            // Passes null as userState and otherwise behaves like the five-argument overload.
            this.InsertReportDefinitionHeaderAsync(dSession, iParentFolder, strNewReportID, strNewReportName, null);
        }
        
        /// <remarks/>
        public void InsertReportDefinitionHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, object userState) {
            // Filled on the first InsertReportDefinitionHeaderAsync call and reused by every later
            // one on this proxy instance.
            if ((this.InsertReportDefinitionHeaderOperationCompleted == null)) {
                this.InsertReportDefinitionHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertReportDefinitionHeaderOperationCompleted);
            }
            // The argument order must match the synchronous InsertReportDefinitionHeader, because
            // both send the same positional array under the same operation name.
            this.InvokeAsync("InsertReportDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName}, this.InsertReportDefinitionHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's completion notice into the typed
        /// InsertReportDefinitionHeaderCompleted event, provided a handler is attached.
        /// </summary>
        private void OnInsertReportDefinitionHeaderOperationCompleted(object arg) {
            if ((this.InsertReportDefinitionHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Cancelled flag is forwarded as received, so handlers should check it along
                // with Error before using the results.
                this.InsertReportDefinitionHeaderCompleted(this, new InsertReportDefinitionHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateReport(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy) {
            // Five values are sent in one request: the session, the target folder id, the new id
            // and name, and iReportToCopy last. The method returns only after the whole reply is
            // in.
            object[] results = this.Invoke("DuplicateReport", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy});
            // Returns the reply's first value as an int, exactly as received.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DuplicateReportAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy) {
            // Convenience form with no userState; completions raised from it carry a null
            // UserState.
            this.DuplicateReportAsync(dSession, iParentFolder, strNewReportID, strNewReportName, iReportToCopy, null);
        }
        
        /// <remarks/>
        public void DuplicateReportAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy, object userState) {
            // Same lazy setup as the other operations. It is repeated per operation because each
            // one needs its own handler method.
            if ((this.DuplicateReportOperationCompleted == null)) {
                this.DuplicateReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateReportOperationCompleted);
            }
            // Positional order here must stay identical to the synchronous DuplicateReport.
            // Swapping strNewReportID and strNewReportName, for example, would still compile,
            // since both are strings, but would send each value in the other's place.
            this.InvokeAsync("DuplicateReport", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy}, this.DuplicateReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called through the captured synchronization context after a DuplicateReport request
        /// ends. It does nothing unless DuplicateReportCompleted has subscribers.
        /// </summary>
        private void OnDuplicateReportOperationCompleted(object arg) {
            if ((this.DuplicateReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into a
                // DuplicateReportCompletedEventArgs, the typed object handlers receive.
                this.DuplicateReportCompleted(this, new DuplicateReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateReportCollection", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateReportCollection(System.Data.DataSet dSession, int iParentFolder, string strNewID, string strNewName, int iCollectionToCopy) {
            // Same shape as DuplicateReport, but it sends strNewID, strNewName and
            // iCollectionToCopy under the DuplicateReportCollection operation. Like every
            // synchronous call here, it blocks until the reply arrives.
            object[] results = this.Invoke("DuplicateReportCollection", new object[] {
                        dSession,
                        iParentFolder,
                        strNewID,
                        strNewName,
                        iCollectionToCopy});
            // Unboxes index 0 of the reply array to the int the caller receives.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DuplicateReportCollectionAsync(System.Data.DataSet dSession, int iParentFolder, string strNewID, string strNewName, int iCollectionToCopy) {
            // Delegates with a null userState.
            this.DuplicateReportCollectionAsync(dSession, iParentFolder, strNewID, strNewName, iCollectionToCopy, null);
        }
        
        /// <remarks/>
        public void DuplicateReportCollectionAsync(System.Data.DataSet dSession, int iParentFolder, string strNewID, string strNewName, int iCollectionToCopy, object userState) {
            // The callback field is set once; later calls skip this block.
            if ((this.DuplicateReportCollectionOperationCompleted == null)) {
                this.DuplicateReportCollectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateReportCollectionOperationCompleted);
            }
            // Starts the request and returns; the int result arrives later in
            // DuplicateReportCollectionCompleted.
            this.InvokeAsync("DuplicateReportCollection", new object[] {
                        dSession,
                        iParentFolder,
                        strNewID,
                        strNewName,
                        iCollectionToCopy}, this.DuplicateReportCollectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked when a DuplicateReportCollection request finishes, whether it succeeded, failed
        /// or was cancelled.
        /// </summary>
        private void OnDuplicateReportCollectionOperationCompleted(object arg) {
            if ((this.DuplicateReportCollectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args are built from the base class's completion data without changing
                // any of it.
                this.DuplicateReportCollectionCompleted(this, new DuplicateReportCollectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameReport(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Sends the session, iItemID, strItemName and strItemLabel in that order. The two
            // strings are separate parameters, and both are sent even if they are equal.
            object[] results = this.Invoke("RenameReport", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            // The first element of the reply is returned as an int; no other reply values are
            // read.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameReportAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Overload without caller state; it forwards null.
            this.RenameReportAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <remarks/>
        public void RenameReportAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            // Caches the delegate for OnRenameReportOperationCompleted on first use.
            if ((this.RenameReportOperationCompleted == null)) {
                this.RenameReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameReportOperationCompleted);
            }
            // Returns immediately; a failure here is reported through RenameReportCompleted
            // instead of being thrown to the caller.
            this.InvokeAsync("RenameReport", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// If no handler is attached, the completed RenameReport result is discarded.
        /// </summary>
        private void OnRenameReportOperationCompleted(object arg) {
            if ((this.RenameReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive this proxy as sender and the typed
                // RenameReportCompletedEventArgs built from the completion data.
                this.RenameReportCompleted(this, new RenameReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameReportFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameReportFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Unlike RenameReport, only one string, strItemLabel, is sent with the session and
            // iItemID.
            object[] results = this.Invoke("RenameReportFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            // Returns the reply's first value, unboxed to int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameReportFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Forwards with null userState.
            this.RenameReportFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <remarks/>
        public void RenameReportFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            // Set once per proxy instance, then reused.
            if ((this.RenameReportFolderOperationCompleted == null)) {
                this.RenameReportFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameReportFolderOperationCompleted);
            }
            // The three values follow the same order as the synchronous RenameReportFolder.
            this.InvokeAsync("RenameReportFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameReportFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RenameReportFolderCompleted only when a handler is subscribed.
        /// </summary>
        private void OnRenameReportFolderOperationCompleted(object arg) {
            if ((this.RenameReportFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed call arrives here with Error set; it is passed along rather than
                // thrown.
                this.RenameReportFolderCompleted(this, new RenameReportFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameReportLibraryFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Blocks while the RenameReportLibraryFolder request runs, then reads the reply.
            object[] results = this.Invoke("RenameReportLibraryFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            // The reply's first element is the int returned to the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameReportLibraryFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Shorthand overload with a null userState.
            this.RenameReportLibraryFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <remarks/>
        public void RenameReportLibraryFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            // Creates the completion delegate on the first async call only.
            if ((this.RenameReportLibraryFolderOperationCompleted == null)) {
                this.RenameReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameReportLibraryFolderOperationCompleted);
            }
            // The call is queued in the background and this method returns without waiting.
            this.InvokeAsync("RenameReportLibraryFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameReportLibraryFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for RenameReportLibraryFolder requests; it does nothing without
        /// subscribers.
        /// </summary>
        private void OnRenameReportLibraryFolderOperationCompleted(object arg) {
            if ((this.RenameReportLibraryFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the four completion values in RenameReportLibraryFolderCompletedEventArgs
                // for the handlers.
                this.RenameReportLibraryFolderCompleted(this, new RenameReportLibraryFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameReportLibraryReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameReportLibraryReport(System.Data.DataSet dSession, int iItemID, string strItemLabel, decimal rundate) {
            // rundate is a decimal and is serialized as a decimal value, with no conversion to a
            // date type here. It is the fourth value, after the session, iItemID and strItemLabel.
            object[] results = this.Invoke("RenameReportLibraryReport", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel,
                        rundate});
            // Unboxes the int in the first slot of the reply array.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameReportLibraryReportAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, decimal rundate) {
            // Forwards with null userState, keeping rundate unchanged.
            this.RenameReportLibraryReportAsync(dSession, iItemID, strItemLabel, rundate, null);
        }
        
        /// <remarks/>
        public void RenameReportLibraryReportAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, decimal rundate, object userState) {
            // Lazy, one-time creation of the completion delegate for this operation.
            if ((this.RenameReportLibraryReportOperationCompleted == null)) {
                this.RenameReportLibraryReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameReportLibraryReportOperationCompleted);
            }
            // rundate must stay in fourth position to match the synchronous
            // RenameReportLibraryReport.
            this.InvokeAsync("RenameReportLibraryReport", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel,
                        rundate}, this.RenameReportLibraryReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RenameReportLibraryReportCompleted when the request ends, if any handler is
        /// attached.
        /// </summary>
        private void OnRenameReportLibraryReportOperationCompleted(object arg) {
            if ((this.RenameReportLibraryReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState comes back unchanged, so it can identify which rename finished when
                // several overlap.
                this.RenameReportLibraryReportCompleted(this, new RenameReportLibraryReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseCollectionLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseCollectionLock(System.Data.DataSet dSession, int iSetID) {
            // Sends the session and iSetID, the same argument pair as ReleaseReportLock, but under
            // the ReleaseCollectionLock operation name.
            object[] results = this.Invoke("ReleaseCollectionLock", new object[] {
                        dSession,
                        iSetID});
            // Returns the reply's first value as an int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReleaseCollectionLockAsync(System.Data.DataSet dSession, int iSetID) {
            // Null-state overload.
            this.ReleaseCollectionLockAsync(dSession, iSetID, null);
        }
        
        /// <remarks/>
        public void ReleaseCollectionLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // The delegate is built once and stored for reuse.
            if ((this.ReleaseCollectionLockOperationCompleted == null)) {
                this.ReleaseCollectionLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseCollectionLockOperationCompleted);
            }
            // Returns before the server replies; the outcome comes through
            // ReleaseCollectionLockCompleted.
            this.InvokeAsync("ReleaseCollectionLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseCollectionLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing when ReleaseCollectionLockCompleted has no subscribers.
        /// </summary>
        private void OnReleaseCollectionLockOperationCompleted(object arg) {
            if ((this.ReleaseCollectionLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Error through, so handlers learn of failures only by checking it.
                this.ReleaseCollectionLockCompleted(this, new ReleaseCollectionLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportCollection", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportCollection(System.Data.DataSet dSession, System.Data.DataSet dCollectionSet) {
            // Both arguments are DataSets. A DataSet is written into the request as its schema
            // plus its data as a DiffGram, so the size of the request grows with the rows in
            // dCollectionSet.
            object[] results = this.Invoke("UpdateReportCollection", new object[] {
                        dSession,
                        dCollectionSet});
            // The reply's first value is unboxed and returned.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportCollectionAsync(System.Data.DataSet dSession, System.Data.DataSet dCollectionSet) {
            // Forwards with a null userState.
            this.UpdateReportCollectionAsync(dSession, dCollectionSet, null);
        }
        
        /// <remarks/>
        public void UpdateReportCollectionAsync(System.Data.DataSet dSession, System.Data.DataSet dCollectionSet, object userState) {
            // Creates the shared completion delegate on first use.
            if ((this.UpdateReportCollectionOperationCompleted == null)) {
                this.UpdateReportCollectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportCollectionOperationCompleted);
            }
            // The DataSet arguments go into the request in order: session first, then
            // dCollectionSet.
            this.InvokeAsync("UpdateReportCollection", new object[] {
                        dSession,
                        dCollectionSet}, this.UpdateReportCollectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after an UpdateReportCollection request ends.
        /// </summary>
        private void OnUpdateReportCollectionOperationCompleted(object arg) {
            if ((this.UpdateReportCollectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds UpdateReportCollectionCompletedEventArgs from the completion data and
                // raises the event with this proxy as sender.
                this.UpdateReportCollectionCompleted(this, new UpdateReportCollectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameCollection", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameCollection(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Same four-value shape as RenameReport (session, iItemID, strItemName, strItemLabel),
            // but it targets the RenameCollection operation.
            object[] results = this.Invoke("RenameCollection", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            // Returns the first reply value as an int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameCollectionAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Convenience overload; the state is null.
            this.RenameCollectionAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <remarks/>
        public void RenameCollectionAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            // Delegate cached on the first async call.
            if ((this.RenameCollectionOperationCompleted == null)) {
                this.RenameCollectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameCollectionOperationCompleted);
            }
            // Starts the request in the background; RenameCollectionCompleted reports the result.
            this.InvokeAsync("RenameCollection", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameCollectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips raising when no handler is attached.
        /// </summary>
        private void OnRenameCollectionOperationCompleted(object arg) {
            if ((this.RenameCollectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards all completion data unchanged.
                this.RenameCollectionCompleted(this, new RenameCollectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameCollectionFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Sends the session, iItemID and strItemLabel, and waits for the reply.
            object[] results = this.Invoke("RenameCollectionFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            // Unboxes and returns the reply's first value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameCollectionFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Forwards with null userState.
            this.RenameCollectionFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <remarks/>
        public void RenameCollectionFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            // One-time creation of this operation's completion delegate.
            if ((this.RenameCollectionFolderOperationCompleted == null)) {
                this.RenameCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameCollectionFolderOperationCompleted);
            }
            // Arguments must keep the same order as the synchronous RenameCollectionFolder.
            this.InvokeAsync("RenameCollectionFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameCollectionFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler; it does nothing without subscribers.
        /// </summary>
        private void OnRenameCollectionFolderOperationCompleted(object arg) {
            if ((this.RenameCollectionFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers get Results, Error, Cancelled and UserState through
                // RenameCollectionFolderCompletedEventArgs.
                this.RenameCollectionFolderCompleted(this, new RenameCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportDefinitionHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportDefinitionHeader(System.Data.DataSet dSession, System.Data.DataSet dReportSet) {
            // dReportSet is serialized whole as a DataSet, with its schema and data, after the
            // session DataSet.
            object[] results = this.Invoke("UpdateReportDefinitionHeader", new object[] {
                        dSession,
                        dReportSet});
            // Returns the int from index 0 of the reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportDefinitionHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dReportSet) {
            // Null-state overload.
            this.UpdateReportDefinitionHeaderAsync(dSession, dReportSet, null);
        }
        
        /// <remarks/>
        public void UpdateReportDefinitionHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dReportSet, object userState) {
            // The delegate is built once and reused.
            if ((this.UpdateReportDefinitionHeaderOperationCompleted == null)) {
                this.UpdateReportDefinitionHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportDefinitionHeaderOperationCompleted);
            }
            // Returns before the server finishes; the result arrives through
            // UpdateReportDefinitionHeaderCompleted.
            this.InvokeAsync("UpdateReportDefinitionHeader", new object[] {
                        dSession,
                        dReportSet}, this.UpdateReportDefinitionHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completed event only when a handler exists.
        /// </summary>
        private void OnUpdateReportDefinitionHeaderOperationCompleted(object arg) {
            if ((this.UpdateReportDefinitionHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through for handlers to check.
                this.UpdateReportDefinitionHeaderCompleted(this, new UpdateReportDefinitionHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportVisibility", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportVisibility(System.Data.DataSet dSession, System.Data.DataSet dReportVisibility) {
            // Sends the session and the dReportVisibility DataSet; it blocks until the reply
            // arrives.
            object[] results = this.Invoke("UpdateReportVisibility", new object[] {
                        dSession,
                        dReportVisibility});
            // The reply's first value, unboxed to int, is the result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportVisibilityAsync(System.Data.DataSet dSession, System.Data.DataSet dReportVisibility) {
            // Forwards with a null userState.
            this.UpdateReportVisibilityAsync(dSession, dReportVisibility, null);
        }
        
        /// <remarks/>
        public void UpdateReportVisibilityAsync(System.Data.DataSet dSession, System.Data.DataSet dReportVisibility, object userState) {
            // Caches the completion delegate on first use.
            if ((this.UpdateReportVisibilityOperationCompleted == null)) {
                this.UpdateReportVisibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportVisibilityOperationCompleted);
            }
            // Background request; the outcome goes to UpdateReportVisibilityCompleted.
            this.InvokeAsync("UpdateReportVisibility", new object[] {
                        dSession,
                        dReportVisibility}, this.UpdateReportVisibilityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing if UpdateReportVisibilityCompleted has no subscribers.
        /// </summary>
        private void OnUpdateReportVisibilityOperationCompleted(object arg) {
            if ((this.UpdateReportVisibilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the completion data into typed event args for handlers.
                this.UpdateReportVisibilityCompleted(this, new UpdateReportVisibilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllReportVisibility", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllReportVisibility(System.Data.DataSet dSession, int iReportID) {
            // Takes only the session and iReportID, with no DataSet of rows, and sends them under
            // RemoveAllReportVisibility.
            object[] results = this.Invoke("RemoveAllReportVisibility", new object[] {
                        dSession,
                        iReportID});
            // Returns the reply's first value as an int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveAllReportVisibilityAsync(System.Data.DataSet dSession, int iReportID) {
            // Null-state shorthand.
            this.RemoveAllReportVisibilityAsync(dSession, iReportID, null);
        }
        
        /// <remarks/>
        public void RemoveAllReportVisibilityAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // Lazy creation of this operation's callback.
            if ((this.RemoveAllReportVisibilityOperationCompleted == null)) {
                this.RemoveAllReportVisibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllReportVisibilityOperationCompleted);
            }
            // Starts the request and returns at once.
            this.InvokeAsync("RemoveAllReportVisibility", new object[] {
                        dSession,
                        iReportID}, this.RemoveAllReportVisibilityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for RemoveAllReportVisibility; it does nothing without subscribers.
        /// </summary>
        private void OnRemoveAllReportVisibilityOperationCompleted(object arg) {
            if ((this.RemoveAllReportVisibilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data unchanged to RemoveAllReportVisibilityCompleted
                // handlers.
                this.RemoveAllReportVisibilityCompleted(this, new RemoveAllReportVisibilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportOverrides", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportOverrides(System.Data.DataSet dSession, System.Data.DataSet dReportOverrides) {
            // Sends the session and the dReportOverrides DataSet, and waits on the calling thread
            // for the reply.
            object[] results = this.Invoke("UpdateReportOverrides", new object[] {
                        dSession,
                        dReportOverrides});
            // Unboxes index 0 of the reply to the returned int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportOverridesAsync(System.Data.DataSet dSession, System.Data.DataSet dReportOverrides) {
            // Forwards with null userState.
            this.UpdateReportOverridesAsync(dSession, dReportOverrides, null);
        }
        
        /// <remarks/>
        public void UpdateReportOverridesAsync(System.Data.DataSet dSession, System.Data.DataSet dReportOverrides, object userState) {
            // The completion delegate is created once per proxy instance.
            if ((this.UpdateReportOverridesOperationCompleted == null)) {
                this.UpdateReportOverridesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportOverridesOperationCompleted);
            }
            // The DataSets are sent in order, session first.
            this.InvokeAsync("UpdateReportOverrides", new object[] {
                        dSession,
                        dReportOverrides}, this.UpdateReportOverridesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateReportOverridesCompleted when the request ends, if anyone is subscribed.
        /// </summary>
        private void OnUpdateReportOverridesOperationCompleted(object arg) {
            if ((this.UpdateReportOverridesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is forwarded, not thrown, so handlers must check it.
                this.UpdateReportOverridesCompleted(this, new UpdateReportOverridesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportHeaders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportHeaders(System.Data.DataSet dSession, System.Data.DataSet dReportHeaders) {
            // Sends the session and the dReportHeaders DataSet under UpdateReportHeaders, and
            // blocks until the server replies or the request times out.
            object[] results = this.Invoke("UpdateReportHeaders", new object[] {
                        dSession,
                        dReportHeaders});
            // Returns the int held in the first slot of the reply array, as received.
            return ((int)(results[0]));
        }
    }
}
