#pragma warning disable 1591

namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts a DeleteTreeRoot call without blocking: InvokeAsync returns at once and later
        /// posts the outcome to DeleteTreeRootOperationCompleted. The userState value comes back
        /// unchanged as UserState in the completion arguments, so a caller with several deletions
        /// in flight can tell them apart. It is also the value CancelAsync matches on.
        /// </summary>
        public void DeleteTreeRootAsync(System.Data.DataSet dSession, int iTreeID, string strTreeName, int iScenario, int iSegment, bool bUseCompany, object userState) {
            // The callback is built on the first async call and then reused, so every later
            // DeleteTreeRoot call shares this one delegate instance.
            if ((this.DeleteTreeRootOperationCompleted == null)) {
                this.DeleteTreeRootOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTreeRootOperationCompleted);
            }
            // The array order must match the web method's parameter order because values are
            // serialized by position: session, tree ID, tree name, scenario, segment, then the
            // company flag. Swapping iScenario and iSegment would still compile but send each
            // value under the wrong element.
            this.InvokeAsync("DeleteTreeRoot", new object[] {
                        dSession,
                        iTreeID,
                        strTreeName,
                        iScenario,
                        iSegment,
                        bUseCompany}, this.DeleteTreeRootOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes a null userState, so calls started through this overload all report the same null
        /// UserState and cannot be told apart in the handler.
        /// </summary>
        public void DeleteTreeRootAsync(System.Data.DataSet dSession, int iTreeID, string strTreeName, int iScenario, int iSegment, bool bUseCompany) {
            this.DeleteTreeRootAsync(dSession, iTreeID, strTreeName, iScenario, iSegment, bUseCompany, null);
        }
        
        /// <summary>
        /// Runs on the synchronization context captured when InvokeAsync was called, such as a UI
        /// thread. arg holds the outcome of exactly one DeleteTreeRoot call.
        /// </summary>
        private void OnDeleteTreeRootOperationCompleted(object arg) {
            // With no handler attached, the outcome is dropped, including any Error, so a failed
            // deletion goes unnoticed.
            if ((this.deleteTreeRootCompleted != null)) {
                // The cast holds because InvokeAsync always hands its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across unchanged, so a failed
                // or cancelled call reaches the handler through Error or Cancelled instead of as a
                // thrown exception.
                this.raise_DeleteTreeRootCompleted(this, new DeleteTreeRootCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute sets the SOAPAction header and the namespaces of the request and response
        /// wrapper elements. Invoke finds this attribute through the method name string it is
        /// given, so renaming the method without changing that string breaks the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertTreeSet", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertTreeSet(System.Data.DataSet dSession, int iCopySet, string strNewTreeName) {
            // Blocks the calling thread until the response arrives. A SOAP fault from the server
            // surfaces here as a SoapException, and a transport failure as a WebException.
            object[] results = this.Invoke("InsertTreeSet", new object[] {
                        dSession,
                        iCopySet,
                        strNewTreeName});
            // results[0] carries the web method's return value; the cast unboxes it to int, and
            // unboxing a null would throw a NullReferenceException.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking. The returned IAsyncResult must later go to
        /// EndInsertTreeSet, and callback, when given, runs once the response is ready.
        /// </summary>
        public System.IAsyncResult BeginInsertTreeSet(System.Data.DataSet dSession, int iCopySet, string strNewTreeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTreeSet", new object[] {
                        dSession,
                        iCopySet,
                        strNewTreeName}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits until the call begun by BeginInsertTreeSet has finished. Errors that occurred
        /// during the call are thrown here, not from Begin.
        /// </summary>
        public int EndInsertTreeSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the same way as the blocking form, so both paths give the same int for the
            // same response.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based InsertTreeSet: iCopySet and strNewTreeName follow the session in that order.
        /// The int result reaches subscribers through OnInsertTreeSetOperationCompleted.
        /// </summary>
        public void InsertTreeSetAsync(System.Data.DataSet dSession, int iCopySet, string strNewTreeName, object userState) {
            // Built on first use and never cleared afterwards, so later calls skip this
            // allocation.
            if ((this.InsertTreeSetOperationCompleted == null)) {
                this.InsertTreeSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTreeSetOperationCompleted);
            }
            this.InvokeAsync("InsertTreeSet", new object[] {
                        dSession,
                        iCopySet,
                        strNewTreeName}, this.InsertTreeSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same as the overload above with a null userState.
        /// </summary>
        public void InsertTreeSetAsync(System.Data.DataSet dSession, int iCopySet, string strNewTreeName) {
            this.InsertTreeSetAsync(dSession, iCopySet, strNewTreeName, null);
        }
        
        /// <summary>
        /// Wraps the raw completion in InsertTreeSetCompletedEventArgs only when
        /// insertTreeSetCompleted is non-null. It passes this proxy as sender to
        /// raise_InsertTreeSetCompleted.
        /// </summary>
        private void OnInsertTreeSetOperationCompleted(object arg) {
            if ((this.insertTreeSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_InsertTreeSetCompleted(this, new InsertTreeSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// LockTree sends a scenario number and the bLock flag exactly as given. The reply is a
        /// DataSet, not a status code.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LockTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LockTree(System.Data.DataSet dSession, int iScenario, bool bLock) {
            // Blocks until the server replies. The DataSet returned is built from the response
            // XML, so changes made to it locally do not reach the server unless another call sends
            // them back.
            object[] results = this.Invoke("LockTree", new object[] {
                        dSession,
                        iScenario,
                        bLock});
            // A null in results[0] passes through as a null DataSet instead of throwing, unlike
            // the int-returning operations in this class.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of LockTree; pair every call with EndLockTree so the result, or any
        /// error, is collected.
        /// </summary>
        public System.IAsyncResult BeginLockTree(System.Data.DataSet dSession, int iScenario, bool bLock, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LockTree", new object[] {
                        dSession,
                        iScenario,
                        bLock}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure from the call and otherwise returns the DataSet the server sent.
        /// </summary>
        public System.Data.DataSet EndLockTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based LockTree: the DataSet outcome is delivered through
        /// OnLockTreeOperationCompleted on the captured context.
        /// </summary>
        public void LockTreeAsync(System.Data.DataSet dSession, int iScenario, bool bLock, object userState) {
            // Lazily creates the shared completion callback on the first async LockTree call.
            if ((this.LockTreeOperationCompleted == null)) {
                this.LockTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockTreeOperationCompleted);
            }
            this.InvokeAsync("LockTree", new object[] {
                        dSession,
                        iScenario,
                        bLock}, this.LockTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload of LockTreeAsync.
        /// </summary>
        public void LockTreeAsync(System.Data.DataSet dSession, int iScenario, bool bLock) {
            this.LockTreeAsync(dSession, iScenario, bLock, null);
        }
        
        /// <summary>
        /// Builds LockTreeCompletedEventArgs from the invoke outcome only when lockTreeCompleted
        /// has a value, then hands it to raise_LockTreeCompleted.
        /// </summary>
        private void OnLockTreeOperationCompleted(object arg) {
            if ((this.lockTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_LockTreeCompleted(this, new LockTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ReleaseTreeLock is keyed on iTree, while LockTree above takes iScenario, so the two
        /// calls do not share a parameter. The reply is an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseTreeLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseTreeLock(System.Data.DataSet dSession, int iTree) {
            // Two-element request: session, then the tree number.
            object[] results = this.Invoke("ReleaseTreeLock", new object[] {
                        dSession,
                        iTree});
            // Unboxes the int return value, which is the first and only element used from results.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of ReleaseTreeLock; the IAsyncResult it returns is required by
        /// EndReleaseTreeLock.
        /// </summary>
        public System.IAsyncResult BeginReleaseTreeLock(System.Data.DataSet dSession, int iTree, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReleaseTreeLock", new object[] {
                        dSession,
                        iTree}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Begin call, rethrowing any error that occurred while it ran.
        /// </summary>
        public int EndReleaseTreeLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based ReleaseTreeLock; userState is echoed back so each release can be matched to
        /// its completion.
        /// </summary>
        public void ReleaseTreeLockAsync(System.Data.DataSet dSession, int iTree, object userState) {
            if ((this.ReleaseTreeLockOperationCompleted == null)) {
                this.ReleaseTreeLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseTreeLockOperationCompleted);
            }
            this.InvokeAsync("ReleaseTreeLock", new object[] {
                        dSession,
                        iTree}, this.ReleaseTreeLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void ReleaseTreeLockAsync(System.Data.DataSet dSession, int iTree) {
            this.ReleaseTreeLockAsync(dSession, iTree, null);
        }
        
        /// <summary>
        /// Forwards the outcome as ReleaseTreeLockCompletedEventArgs through
        /// raise_ReleaseTreeLockCompleted, but only if releaseTreeLockCompleted is set.
        /// </summary>
        private void OnReleaseTreeLockOperationCompleted(object arg) {
            if ((this.releaseTreeLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_ReleaseTreeLockCompleted(this, new ReleaseTreeLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetTree takes six arguments: scenario, segment, root, an assignment-check flag and a
        /// company number, after the session. It returns the tree as a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTree(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, bool bCheckAssignments, int iCompany) {
            // The order here (scenario, segment, root, flag, company) has to match the server
            // method exactly, because the wrapped request is built from this array by position.
            object[] results = this.Invoke("GetTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot,
                        bCheckAssignments,
                        iCompany});
            // Returns whatever DataSet the server sent; a null reply comes back as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking GetTree, with the same six arguments in the same order as the blocking
        /// form.
        /// </summary>
        public System.IAsyncResult BeginGetTree(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, bool bCheckAssignments, int iCompany, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot,
                        bCheckAssignments,
                        iCompany}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the DataSet from a BeginGetTree call, or throws the error that call hit.
        /// </summary>
        public System.Data.DataSet EndGetTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetTree; the DataSet is delivered through OnGetTreeOperationCompleted.
        /// </summary>
        public void GetTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, bool bCheckAssignments, int iCompany, object userState) {
            // Creates the reusable callback once, on the first GetTreeAsync call.
            if ((this.GetTreeOperationCompleted == null)) {
                this.GetTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTreeOperationCompleted);
            }
            this.InvokeAsync("GetTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot,
                        bCheckAssignments,
                        iCompany}, this.GetTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, bool bCheckAssignments, int iCompany) {
            this.GetTreeAsync(dSession, iScenario, iSegment, iRoot, bCheckAssignments, iCompany, null);
        }
        
        /// <summary>
        /// Wraps and raises the GetTree outcome only when getTreeCompleted is non-null.
        /// </summary>
        private void OnGetTreeOperationCompleted(object arg) {
            if ((this.getTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetTreeCompleted(this, new GetTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same arguments as GetTree plus iReport, which sits between iRoot and bCheckAssignments.
        /// Callers copying a GetTree call must insert it at that position.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPublishedTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPublishedTree(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, int iReport, bool bCheckAssignments, int iCompany) {
            // Seven-element request; iReport is the fifth element, after iRoot.
            object[] results = this.Invoke("GetPublishedTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot,
                        iReport,
                        bCheckAssignments,
                        iCompany});
            // Passes the returned DataSet through as sent; a null reply stays null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetPublishedTree, with arguments in the same order as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginGetPublishedTree(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, int iReport, bool bCheckAssignments, int iCompany, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPublishedTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot,
                        iReport,
                        bCheckAssignments,
                        iCompany}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the published-tree DataSet, or rethrows the call's error.
        /// </summary>
        public System.Data.DataSet EndGetPublishedTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetPublishedTree, completing through OnGetPublishedTreeOperationCompleted.
        /// </summary>
        public void GetPublishedTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, int iReport, bool bCheckAssignments, int iCompany, object userState) {
            // The completion delegate is created on first use and shared by later calls.
            if ((this.GetPublishedTreeOperationCompleted == null)) {
                this.GetPublishedTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedTreeOperationCompleted);
            }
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
        /// Null-userState overload.
        /// </summary>
        public void GetPublishedTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, int iReport, bool bCheckAssignments, int iCompany) {
            this.GetPublishedTreeAsync(dSession, iScenario, iSegment, iRoot, iReport, bCheckAssignments, iCompany, null);
        }
        
        /// <summary>
        /// Builds GetPublishedTreeCompletedEventArgs and raises it only when
        /// getPublishedTreeCompleted is set.
        /// </summary>
        private void OnGetPublishedTreeOperationCompleted(object arg) {
            if ((this.getPublishedTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetPublishedTreeCompleted(this, new GetPublishedTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetSubTree sends only scenario, segment and root after the session, with no assignment
        /// flag or company number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSubTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSubTree(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot) {
            // Four-element request in server parameter order.
            object[] results = this.Invoke("GetSubTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot});
            // Returns the DataSet from the first result slot.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking GetSubTree; finish it with EndGetSubTree.
        /// </summary>
        public System.IAsyncResult BeginGetSubTree(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the sub-tree DataSet, or rethrows the error from the call.
        /// </summary>
        public System.Data.DataSet EndGetSubTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetSubTree with the lazily cached completion callback.
        /// </summary>
        public void GetSubTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot, object userState) {
            if ((this.GetSubTreeOperationCompleted == null)) {
                this.GetSubTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubTreeOperationCompleted);
            }
            this.InvokeAsync("GetSubTree", new object[] {
                        dSession,
                        iScenario,
                        iSegment,
                        iRoot}, this.GetSubTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetSubTreeAsync(System.Data.DataSet dSession, int iScenario, int iSegment, int iRoot) {
            this.GetSubTreeAsync(dSession, iScenario, iSegment, iRoot, null);
        }
        
        /// <summary>
        /// Forwards the outcome as GetSubTreeCompletedEventArgs when getSubTreeCompleted has a
        /// value.
        /// </summary>
        private void OnGetSubTreeOperationCompleted(object arg) {
            if ((this.getSubTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetSubTreeCompleted(this, new GetSubTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetTreeScenario fetches a DataSet for a single scenario number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetTreeScenario", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTreeScenario(System.Data.DataSet dSession, int iScenario) {
            // Two-element request: session, then scenario.
            object[] results = this.Invoke("GetTreeScenario", new object[] {
                        dSession,
                        iScenario});
            // Returns the server's DataSet; a null reply stays null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetTreeScenario.
        /// </summary>
        public System.IAsyncResult BeginGetTreeScenario(System.Data.DataSet dSession, int iScenario, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTreeScenario", new object[] {
                        dSession,
                        iScenario}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns its DataSet, or throws its error.
        /// </summary>
        public System.Data.DataSet EndGetTreeScenario(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetTreeScenario; the callback is created once and reused.
        /// </summary>
        public void GetTreeScenarioAsync(System.Data.DataSet dSession, int iScenario, object userState) {
            if ((this.GetTreeScenarioOperationCompleted == null)) {
                this.GetTreeScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTreeScenarioOperationCompleted);
            }
            this.InvokeAsync("GetTreeScenario", new object[] {
                        dSession,
                        iScenario}, this.GetTreeScenarioOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetTreeScenarioAsync(System.Data.DataSet dSession, int iScenario) {
            this.GetTreeScenarioAsync(dSession, iScenario, null);
        }
        
        /// <summary>
        /// Raises GetTreeScenarioCompletedEventArgs only when getTreeScenarioCompleted is non-null.
        /// </summary>
        private void OnGetTreeScenarioOperationCompleted(object arg) {
            if ((this.getTreeScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetTreeScenarioCompleted(this, new GetTreeScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// LookupTreeScenario sends a tree name as a string and gets back an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupTreeScenario", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupTreeScenario(System.Data.DataSet dSession, string strTreeName) {
            // The name is sent exactly as given, with no trimming or case change on this side.
            object[] results = this.Invoke("LookupTreeScenario", new object[] {
                        dSession,
                        strTreeName});
            // Unboxes the int result; a null result would throw here.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of LookupTreeScenario.
        /// </summary>
        public System.IAsyncResult BeginLookupTreeScenario(System.Data.DataSet dSession, string strTreeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupTreeScenario", new object[] {
                        dSession,
                        strTreeName}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the lookup and returns the int, or rethrows the call's error.
        /// </summary>
        public int EndLookupTreeScenario(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based lookup, completing through OnLookupTreeScenarioOperationCompleted.
        /// </summary>
        public void LookupTreeScenarioAsync(System.Data.DataSet dSession, string strTreeName, object userState) {
            if ((this.LookupTreeScenarioOperationCompleted == null)) {
                this.LookupTreeScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupTreeScenarioOperationCompleted);
            }
            this.InvokeAsync("LookupTreeScenario", new object[] {
                        dSession,
                        strTreeName}, this.LookupTreeScenarioOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void LookupTreeScenarioAsync(System.Data.DataSet dSession, string strTreeName) {
            this.LookupTreeScenarioAsync(dSession, strTreeName, null);
        }
        
        /// <summary>
        /// Wraps the outcome as LookupTreeScenarioCompletedEventArgs for
        /// raise_LookupTreeScenarioCompleted when lookupTreeScenarioCompleted is set.
        /// </summary>
        private void OnLookupTreeScenarioOperationCompleted(object arg) {
            if ((this.lookupTreeScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_LookupTreeScenarioCompleted(this, new LookupTreeScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// UpdateWildcardSummary sends tree, segment, ID, code, label and type after the session.
        /// The reply is an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateWildcardSummary", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateWildcardSummary(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, string strLabel, int iType) {
            // Seven-element request. strCode precedes strLabel, so swapping those two strings
            // would not be caught at compile time.
            object[] results = this.Invoke("UpdateWildcardSummary", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        strCode,
                        strLabel,
                        iType});
            // Unboxes the int returned by the server.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking UpdateWildcardSummary with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginUpdateWildcardSummary(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, string strLabel, int iType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateWildcardSummary", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        strCode,
                        strLabel,
                        iType}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the update and returns its int, or rethrows the error.
        /// </summary>
        public int EndUpdateWildcardSummary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based UpdateWildcardSummary with a lazily created, shared completion callback.
        /// </summary>
        public void UpdateWildcardSummaryAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, string strLabel, int iType, object userState) {
            if ((this.UpdateWildcardSummaryOperationCompleted == null)) {
                this.UpdateWildcardSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWildcardSummaryOperationCompleted);
            }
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
        /// Null-userState overload.
        /// </summary>
        public void UpdateWildcardSummaryAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, string strLabel, int iType) {
            this.UpdateWildcardSummaryAsync(dSession, iTree, iSegment, iID, strCode, strLabel, iType, null);
        }
        
        private void OnUpdateWildcardSummaryOperationCompleted(object arg) {
            // Unlike the other completion methods above, this one invokes
            // UpdateWildcardSummaryCompleted directly instead of going through a raise_ method.
            // The null check is what stops an invocation with no subscribers from throwing.
            if ((this.UpdateWildcardSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWildcardSummaryCompleted(this, new UpdateWildcardSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddRangeExceptions sends its exceptions as a DataTable, not a DataSet, along with tree,
        /// segment and ID. The reply is an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AddRangeExceptions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddRangeExceptions(System.Data.DataSet dSession, int iTree, int iSegment, int iID, System.Data.DataTable dExceptions) {
            // The DataTable is serialized into the request; DataTable XML serialization requires a
            // non-empty TableName, so an unnamed table fails before anything is sent.
            object[] results = this.Invoke("AddRangeExceptions", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        dExceptions});
            // Unboxes the int result.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of AddRangeExceptions; the same table rules apply when the request is
        /// written.
        /// </summary>
        public System.IAsyncResult BeginAddRangeExceptions(System.Data.DataSet dSession, int iTree, int iSegment, int iID, System.Data.DataTable dExceptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddRangeExceptions", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        dExceptions}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call and returns the int, or rethrows its error.
        /// </summary>
        public int EndAddRangeExceptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based AddRangeExceptions with the cached completion callback.
        /// </summary>
        public void AddRangeExceptionsAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, System.Data.DataTable dExceptions, object userState) {
            if ((this.AddRangeExceptionsOperationCompleted == null)) {
                this.AddRangeExceptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRangeExceptionsOperationCompleted);
            }
            this.InvokeAsync("AddRangeExceptions", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        dExceptions}, this.AddRangeExceptionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void AddRangeExceptionsAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, System.Data.DataTable dExceptions) {
            this.AddRangeExceptionsAsync(dSession, iTree, iSegment, iID, dExceptions, null);
        }
        
        private void OnAddRangeExceptionsOperationCompleted(object arg) {
            // Like UpdateWildcardSummary, this invokes the AddRangeExceptionsCompleted delegate
            // directly, and only when it is non-null.
            if ((this.AddRangeExceptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRangeExceptionsCompleted(this, new AddRangeExceptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// StoreTree uploads a whole TreeData DataSet for a tree, segment and root, plus the
        /// company flag. The reply is an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreTree(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany) {
            // Six-element request; TreeData sits fifth, between iRoot and bUseCompany.
            object[] results = this.Invoke("StoreTree", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany});
            // Unboxes the int returned by the server.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking StoreTree, which serializes TreeData when the request is written.
        /// </summary>
        public System.IAsyncResult BeginStoreTree(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StoreTree", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the store and returns its int, or rethrows the error from the call.
        /// </summary>
        public int EndStoreTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based StoreTree, reporting completion through StoreTreeOperationCompleted.
        /// </summary>
        public void StoreTreeAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany, object userState) {
            // Creates the shared completion callback on the first StoreTreeAsync call only.
            if ((this.StoreTreeOperationCompleted == null)) {
                this.StoreTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreTreeOperationCompleted);
            }
            this.InvokeAsync("StoreTree", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany}, this.StoreTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload of StoreTreeAsync.
        /// </summary>
        public void StoreTreeAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany) {
            this.StoreTreeAsync(dSession, iTree, iSegment, iRoot, TreeData, bUseCompany, null);
        }
    }
}

#pragma warning restore 1591
