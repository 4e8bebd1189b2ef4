/*
 * Client-side calls to a SOAP web service that previews budget detail lines, releases report and
 * collection locks, creates, duplicates and renames reports, report collections and their folders,
 * and updates a collection from a DataSet. Each operation is exposed four ways over one wire call:
 * a blocking method that sends its arguments and unboxes the integer reply, a Begin/End pair, and
 * two event-based Async overloads whose completion handler hands the outcome to a Completed event.
 * Every call sends the caller's session DataSet as its first argument. The only shared state is
 * one lazily created SendOrPostCallback per operation and the event backing fields that the
 * completion handlers test before raising. The Begin and Async variants pass the blocking method's
 * name as a string, so that name, its parameter order and its SOAP attribute must stay in step.
 */
namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs after an asynchronous PreviewExpandLines call finishes; the base class passes an
        /// InvokeCompletedEventArgs as the untyped arg, so the cast in this method relies on that
        /// contract.
        /// </summary>
        private void OnPreviewExpandLinesOperationCompleted(object arg) {
            // With no subscriber the field is null and nothing is raised, so the reply and any
            // error from the call are dropped without notice.
            if ((this.previewExpandLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the typed
                // args, so subscribers must check Error and Cancelled before they trust the
                // result.
                this.raise_PreviewExpandLinesCompleted(this, new PreviewExpandLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped style: the request body is one element named after the
        /// operation in the service namespace, holding one child per parameter named after the C#
        /// parameter, so renaming dSession or iSetID changes the XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PreviewBudgetDetailLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PreviewBudgetDetailLines(System.Data.DataSet dSession, int iSetID) {
            // Invoke finds this method's SOAP metadata by the string name, serializes the array
            // values in declared parameter order, blocks until the reply arrives, and throws a
            // SoapException on a SOAP fault before any result is read.
            object[] results = this.Invoke("PreviewBudgetDetailLines", new object[] {
                        dSession,
                        iSetID});
            // results holds the deserialized return value first; a reply element of 3 gives {3}
            // and this returns 3.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin/End form: the request is sent with the same name and arguments as the blocking
        /// call, callback fires when the reply arrives, and asyncState travels on the returned
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginPreviewBudgetDetailLines(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PreviewBudgetDetailLines", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from BeginPreviewBudgetDetailLines; EndInvoke waits if needed and
        /// rethrows any fault or transport error from the call here rather than in the callback.
        /// </summary>
        public int EndPreviewBudgetDetailLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based form: returns at once, and the outcome arrives through the
        /// PreviewBudgetDetailLines completed event with userState echoed back so concurrent calls
        /// can be told apart or cancelled.
        /// </summary>
        public void PreviewBudgetDetailLinesAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // The delegate is built on first use and then reused for every later call on this
            // proxy instance.
            if ((this.PreviewBudgetDetailLinesOperationCompleted == null)) {
                this.PreviewBudgetDetailLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreviewBudgetDetailLinesOperationCompleted);
            }
            // InvokeAsync posts the completion back through the callback on the synchronization
            // context captured at call time, which for a UI caller means the handler runs on the
            // caller's thread.
            this.InvokeAsync("PreviewBudgetDetailLines", new object[] {
                        dSession,
                        iSetID}, this.PreviewBudgetDetailLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, leaving no per-call token to tell
        /// overlapping calls apart.
        /// </summary>
        public void PreviewBudgetDetailLinesAsync(System.Data.DataSet dSession, int iSetID) {
            this.PreviewBudgetDetailLinesAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Same forwarding as the other completion handlers, typed for PreviewBudgetDetailLines.
        /// </summary>
        private void OnPreviewBudgetDetailLinesOperationCompleted(object arg) {
            if ((this.previewBudgetDetailLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the integer reply when there is no error; on error or
                // cancellation subscribers must read Error and Cancelled instead.
                this.raise_PreviewBudgetDetailLinesCompleted(this, new PreviewBudgetDetailLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal layout as above, so the element names come from the parameter names
        /// dSession and iSetID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseReportLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseReportLock(System.Data.DataSet dSession, int iSetID) {
            // Sends the session and set identifier and blocks for the integer reply; a SOAP fault
            // surfaces as an exception here.
            object[] results = this.Invoke("ReleaseReportLock", new object[] {
                        dSession,
                        iSetID});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of ReleaseReportLock; the returned IAsyncResult must go to
        /// EndReleaseReportLock to collect the reply.
        /// </summary>
        public System.IAsyncResult BeginReleaseReportLock(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReleaseReportLock", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the first result as the operation's integer reply; faults from the call are
        /// rethrown from EndInvoke.
        /// </summary>
        public int EndReleaseReportLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The completion reaches subscribers only through the ReleaseReportLock completed event,
        /// which must be attached before the call for the outcome to be seen.
        /// </summary>
        public void ReleaseReportLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.ReleaseReportLockOperationCompleted == null)) {
                this.ReleaseReportLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseReportLockOperationCompleted);
            }
            this.InvokeAsync("ReleaseReportLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseReportLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Calls the full overload with a null userState.
        /// </summary>
        public void ReleaseReportLockAsync(System.Data.DataSet dSession, int iSetID) {
            this.ReleaseReportLockAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Forwards the base-class completion args as ReleaseReportLockCompletedEventArgs, or drops
        /// them when nothing is subscribed.
        /// </summary>
        private void OnReleaseReportLockOperationCompleted(object arg) {
            if ((this.releaseReportLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_ReleaseReportLockCompleted(this, new ReleaseReportLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four parameters are serialized as four child elements in the order iParentFolder,
        /// strNewReportID and strNewReportName after the session.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertReportDefinitionHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertReportDefinitionHeader(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName) {
            // The object array order must match the method signature exactly, because Invoke pairs
            // values with parameters by position, not by name.
            object[] results = this.Invoke("InsertReportDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Argument list mirrors the blocking call, with the callback and state appended for the
        /// Begin/End pattern.
        /// </summary>
        public System.IAsyncResult BeginInsertReportDefinitionHeader(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertReportDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same integer the blocking InsertReportDefinitionHeader would have returned
        /// for this request.
        /// </summary>
        public int EndInsertReportDefinitionHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The delegate field is shared by every InsertReportDefinitionHeaderAsync call on this
        /// instance, so all of them complete through the same handler.
        /// </summary>
        public void InsertReportDefinitionHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, object userState) {
            if ((this.InsertReportDefinitionHeaderOperationCompleted == null)) {
                this.InsertReportDefinitionHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertReportDefinitionHeaderOperationCompleted);
            }
            this.InvokeAsync("InsertReportDefinitionHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName}, this.InsertReportDefinitionHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null userState overload; with several calls in flight the completed events cannot be
        /// matched to their requests.
        /// </summary>
        public void InsertReportDefinitionHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName) {
            this.InsertReportDefinitionHeaderAsync(dSession, iParentFolder, strNewReportID, strNewReportName, null);
        }
        
        /// <summary>
        /// Completion path for InsertReportDefinitionHeader; the null test on the backing field
        /// keeps an unsubscribed proxy from raising.
        /// </summary>
        private void OnInsertReportDefinitionHeaderOperationCompleted(object arg) {
            if ((this.insertReportDefinitionHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_InsertReportDefinitionHeaderCompleted(this, new InsertReportDefinitionHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal operation with five parameters; the reply is a single integer element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateReport(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy) {
            // The values are sent in order: session, parent folder, new identifier, new name, then
            // the source report identifier; for example {dSession, 4, "A1", "Copy", 9} puts 9 in
            // the last child element.
            object[] results = this.Invoke("DuplicateReport", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of DuplicateReport; the argument array must keep the same order as the
        /// blocking call because both resolve to the same method metadata.
        /// </summary>
        public System.IAsyncResult BeginDuplicateReport(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DuplicateReport", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the reply started by BeginDuplicateReport and unboxes it to int.
        /// </summary>
        public int EndDuplicateReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based DuplicateReport; the base class uses userState as the key for this pending
        /// call.
        /// </summary>
        public void DuplicateReportAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy, object userState) {
            if ((this.DuplicateReportOperationCompleted == null)) {
                this.DuplicateReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateReportOperationCompleted);
            }
            // Returns immediately; errors from this call arrive in the event args, not as
            // exceptions here.
            this.InvokeAsync("DuplicateReport", new object[] {
                        dSession,
                        iParentFolder,
                        strNewReportID,
                        strNewReportName,
                        iReportToCopy}, this.DuplicateReportOperationCompleted, userState);
        }
        
        public void DuplicateReportAsync(System.Data.DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy) {
            this.DuplicateReportAsync(dSession, iParentFolder, strNewReportID, strNewReportName, iReportToCopy, null);
        }
        
        /// <summary>
        /// Builds DuplicateReportCompletedEventArgs from the base-class result only when a
        /// subscriber is attached.
        /// </summary>
        private void OnDuplicateReportOperationCompleted(object arg) {
            if ((this.duplicateReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_DuplicateReportCompleted(this, new DuplicateReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like DuplicateReport but for a collection; element names strNewID, strNewName and
        /// iCollectionToCopy come from the parameter names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateReportCollection", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateReportCollection(System.Data.DataSet dSession, int iParentFolder, string strNewID, string strNewName, int iCollectionToCopy) {
            // Blocking call; the last array entry is the identifier of the collection being
            // copied.
            object[] results = this.Invoke("DuplicateReportCollection", new object[] {
                        dSession,
                        iParentFolder,
                        strNewID,
                        strNewName,
                        iCollectionToCopy});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of DuplicateReportCollection, sharing the blocking method's SOAP metadata
        /// through the name string.
        /// </summary>
        public System.IAsyncResult BeginDuplicateReportCollection(System.Data.DataSet dSession, int iParentFolder, string strNewID, string strNewName, int iCollectionToCopy, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DuplicateReportCollection", new object[] {
                        dSession,
                        iParentFolder,
                        strNewID,
                        strNewName,
                        iCollectionToCopy}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes results[0]; any server fault is rethrown here.
        /// </summary>
        public int EndDuplicateReportCollection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The callback delegate is created on first use and kept in
        /// DuplicateReportCollectionOperationCompleted.
        /// </summary>
        public void DuplicateReportCollectionAsync(System.Data.DataSet dSession, int iParentFolder, string strNewID, string strNewName, int iCollectionToCopy, object userState) {
            if ((this.DuplicateReportCollectionOperationCompleted == null)) {
                this.DuplicateReportCollectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateReportCollectionOperationCompleted);
            }
            this.InvokeAsync("DuplicateReportCollection", new object[] {
                        dSession,
                        iParentFolder,
                        strNewID,
                        strNewName,
                        iCollectionToCopy}, this.DuplicateReportCollectionOperationCompleted, userState);
        }
        
        public void DuplicateReportCollectionAsync(System.Data.DataSet dSession, int iParentFolder, string strNewID, string strNewName, int iCollectionToCopy) {
            this.DuplicateReportCollectionAsync(dSession, iParentFolder, strNewID, strNewName, iCollectionToCopy, null);
        }
        
        /// <summary>
        /// Forwards the finished DuplicateReportCollection call to subscribers, or does nothing
        /// when none exist.
        /// </summary>
        private void OnDuplicateReportCollectionOperationCompleted(object arg) {
            if ((this.duplicateReportCollectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_DuplicateReportCollectionCompleted(this, new DuplicateReportCollectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both strItemName and strItemLabel are sent, in that order, after the item identifier.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameReport(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Swapping strItemName and strItemLabel in this array would send each value under the
            // other's element, since position decides the pairing.
            object[] results = this.Invoke("RenameReport", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RenameReport with the same four arguments.
        /// </summary>
        public System.IAsyncResult BeginRenameReport(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameReport", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the integer reply of RenameReport.
        /// </summary>
        public int EndRenameReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based RenameReport; the reply and userState come back through the RenameReport
        /// completed event.
        /// </summary>
        public void RenameReportAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            if ((this.RenameReportOperationCompleted == null)) {
                this.RenameReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameReportOperationCompleted);
            }
            this.InvokeAsync("RenameReport", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameReportOperationCompleted, userState);
        }
        
        public void RenameReportAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            this.RenameReportAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <summary>
        /// Forwards the RenameReport outcome as RenameReportCompletedEventArgs when the backing
        /// field is set.
        /// </summary>
        private void OnRenameReportOperationCompleted(object arg) {
            if ((this.renameReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_RenameReportCompleted(this, new RenameReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Folder rename sends only a label, unlike RenameReport which also sends a name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameReportFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameReportFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Three values in order: session, item identifier, label.
            object[] results = this.Invoke("RenameReportFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RenameReportFolder.
        /// </summary>
        public System.IAsyncResult BeginRenameReportFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameReportFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the integer reply of RenameReportFolder; faults rethrow here.
        /// </summary>
        public int EndRenameReportFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The delegate is reused across calls, so every RenameReportFolderAsync completes through
        /// the same handler.
        /// </summary>
        public void RenameReportFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            if ((this.RenameReportFolderOperationCompleted == null)) {
                this.RenameReportFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameReportFolderOperationCompleted);
            }
            this.InvokeAsync("RenameReportFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameReportFolderOperationCompleted, userState);
        }
        
        public void RenameReportFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            this.RenameReportFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <summary>
        /// Raises the RenameReportFolder completed event only when a subscriber exists.
        /// </summary>
        private void OnRenameReportFolderOperationCompleted(object arg) {
            if ((this.renameReportFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_RenameReportFolderCompleted(this, new RenameReportFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same three-parameter shape as RenameReportFolder but bound to a separate operation name
        /// and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameReportLibraryFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Session, item identifier and label, sent in that order.
            object[] results = this.Invoke("RenameReportLibraryFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RenameReportLibraryFolder.
        /// </summary>
        public System.IAsyncResult BeginRenameReportLibraryFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameReportLibraryFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the integer reply of RenameReportLibraryFolder.
        /// </summary>
        public int EndRenameReportLibraryFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based RenameReportLibraryFolder; outcome delivered through its completed event
        /// with userState echoed back.
        /// </summary>
        public void RenameReportLibraryFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            if ((this.RenameReportLibraryFolderOperationCompleted == null)) {
                this.RenameReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameReportLibraryFolderOperationCompleted);
            }
            this.InvokeAsync("RenameReportLibraryFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameReportLibraryFolderOperationCompleted, userState);
        }
        
        public void RenameReportLibraryFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            this.RenameReportLibraryFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <summary>
        /// Wraps the base-class result as RenameReportLibraryFolderCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnRenameReportLibraryFolderOperationCompleted(object arg) {
            if ((this.renameReportLibraryFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_RenameReportLibraryFolderCompleted(this, new RenameReportLibraryFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The rundate parameter is a decimal and is serialized as an XML decimal element after the
        /// label.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameReportLibraryReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameReportLibraryReport(System.Data.DataSet dSession, int iItemID, string strItemLabel, decimal rundate) {
            // Four values in order: session, item identifier, label, rundate.
            object[] results = this.Invoke("RenameReportLibraryReport", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel,
                        rundate});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RenameReportLibraryReport, with rundate before the callback and state.
        /// </summary>
        public System.IAsyncResult BeginRenameReportLibraryReport(System.Data.DataSet dSession, int iItemID, string strItemLabel, decimal rundate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameReportLibraryReport", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel,
                        rundate}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the integer reply of RenameReportLibraryReport.
        /// </summary>
        public int EndRenameReportLibraryReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based RenameReportLibraryReport; the delegate field is created once and then
        /// reused.
        /// </summary>
        public void RenameReportLibraryReportAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, decimal rundate, object userState) {
            if ((this.RenameReportLibraryReportOperationCompleted == null)) {
                this.RenameReportLibraryReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameReportLibraryReportOperationCompleted);
            }
            this.InvokeAsync("RenameReportLibraryReport", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel,
                        rundate}, this.RenameReportLibraryReportOperationCompleted, userState);
        }
        
        public void RenameReportLibraryReportAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, decimal rundate) {
            this.RenameReportLibraryReportAsync(dSession, iItemID, strItemLabel, rundate, null);
        }
        
        /// <summary>
        /// Forwards the RenameReportLibraryReport outcome only when a subscriber is attached.
        /// </summary>
        private void OnRenameReportLibraryReportOperationCompleted(object arg) {
            if ((this.renameReportLibraryReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_RenameReportLibraryReportCompleted(this, new RenameReportLibraryReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same two-parameter shape as ReleaseReportLock, but sent under its own operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseCollectionLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseCollectionLock(System.Data.DataSet dSession, int iSetID) {
            // Blocks until the service replies, then returns its integer result.
            object[] results = this.Invoke("ReleaseCollectionLock", new object[] {
                        dSession,
                        iSetID});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of ReleaseCollectionLock.
        /// </summary>
        public System.IAsyncResult BeginReleaseCollectionLock(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReleaseCollectionLock", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the integer reply of ReleaseCollectionLock; errors from the call are rethrown
        /// here.
        /// </summary>
        public int EndReleaseCollectionLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based ReleaseCollectionLock; the result arrives through its completed event.
        /// </summary>
        public void ReleaseCollectionLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.ReleaseCollectionLockOperationCompleted == null)) {
                this.ReleaseCollectionLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseCollectionLockOperationCompleted);
            }
            this.InvokeAsync("ReleaseCollectionLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseCollectionLockOperationCompleted, userState);
        }
        
        public void ReleaseCollectionLockAsync(System.Data.DataSet dSession, int iSetID) {
            this.ReleaseCollectionLockAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Wraps the result as ReleaseCollectionLockCompletedEventArgs when the backing field is
        /// non-null.
        /// </summary>
        private void OnReleaseCollectionLockOperationCompleted(object arg) {
            if ((this.releaseCollectionLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_ReleaseCollectionLockCompleted(this, new ReleaseCollectionLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends two DataSets, the session and the collection data, each serialized as its own
        /// child element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportCollection", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportCollection(System.Data.DataSet dSession, System.Data.DataSet dCollectionSet) {
            // The whole dCollectionSet is serialized into the request, so larger DataSets mean
            // larger request bodies and longer blocking.
            object[] results = this.Invoke("UpdateReportCollection", new object[] {
                        dSession,
                        dCollectionSet});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of UpdateReportCollection with both DataSets.
        /// </summary>
        public System.IAsyncResult BeginUpdateReportCollection(System.Data.DataSet dSession, System.Data.DataSet dCollectionSet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateReportCollection", new object[] {
                        dSession,
                        dCollectionSet}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the integer reply of UpdateReportCollection.
        /// </summary>
        public int EndUpdateReportCollection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based UpdateReportCollection; the callback delegate is created on first use.
        /// </summary>
        public void UpdateReportCollectionAsync(System.Data.DataSet dSession, System.Data.DataSet dCollectionSet, object userState) {
            if ((this.UpdateReportCollectionOperationCompleted == null)) {
                this.UpdateReportCollectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportCollectionOperationCompleted);
            }
            this.InvokeAsync("UpdateReportCollection", new object[] {
                        dSession,
                        dCollectionSet}, this.UpdateReportCollectionOperationCompleted, userState);
        }
        
        public void UpdateReportCollectionAsync(System.Data.DataSet dSession, System.Data.DataSet dCollectionSet) {
            this.UpdateReportCollectionAsync(dSession, dCollectionSet, null);
        }
        
        /// <summary>
        /// Forwards the UpdateReportCollection outcome to subscribers, or drops it when none are
        /// attached.
        /// </summary>
        private void OnUpdateReportCollectionOperationCompleted(object arg) {
            if ((this.updateReportCollectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_UpdateReportCollectionCompleted(this, new UpdateReportCollectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameter shape as RenameReport, sending both a name and a label for a collection
        /// item.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameCollection", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameCollection(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Session, item identifier, name, label in that order; the order must match the
            // signature.
            object[] results = this.Invoke("RenameCollection", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RenameCollection.
        /// </summary>
        public System.IAsyncResult BeginRenameCollection(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameCollection", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the integer reply of RenameCollection.
        /// </summary>
        public int EndRenameCollection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based RenameCollection; userState comes back in the completed event args.
        /// </summary>
        public void RenameCollectionAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            if ((this.RenameCollectionOperationCompleted == null)) {
                this.RenameCollectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameCollectionOperationCompleted);
            }
            this.InvokeAsync("RenameCollection", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameCollectionOperationCompleted, userState);
        }
        
        public void RenameCollectionAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            this.RenameCollectionAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <summary>
        /// Raises the RenameCollection completed event only when a subscriber exists.
        /// </summary>
        private void OnRenameCollectionOperationCompleted(object arg) {
            if ((this.renameCollectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_RenameCollectionCompleted(this, new RenameCollectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three-parameter label rename for a collection folder, bound to its own SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameCollectionFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Sends session, item identifier and label, and blocks for the integer reply.
            object[] results = this.Invoke("RenameCollectionFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RenameCollectionFolder; the IAsyncResult it returns identifies this
        /// pending call.
        /// </summary>
        public System.IAsyncResult BeginRenameCollectionFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameCollectionFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, callback, asyncState);
        }
    }
}
