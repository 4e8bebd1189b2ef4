/*
 * Client wrapper for remote SOAP operations on line sets, line folders, set and input locks, GL
 * items, and the input list, tree, folders and definitions. Each operation is offered as a
 * blocking method, as event-based asynchronous overloads, or as both. A blocking method puts its
 * arguments into an object array in declaration order, passes that array and the operation name to
 * the base class's Invoke, and converts the first element of the reply. An asynchronous method
 * creates its completion delegate on first use, keeps it in an instance field, and passes it to
 * InvokeAsync with the same array and a caller token; a private handler then raises the
 * operation's Completed event with an operation-specific event-args object. Every operation shown
 * takes the session DataSet as its first argument.
 */
namespace ProsperoIntegrationSchedulerService.TorviTo {
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The attribute sets the SOAP action and the request and response namespaces. With Literal
        /// use and Wrapped style, the arguments travel as child elements of a wrapper named after
        /// the operation. The parameter names below therefore become element names on the wire, and
        /// renaming one changes the request the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameLineSet", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameLineSet(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Invoke finds this operation's SOAP metadata by the name string, serializes each
            // array entry against the parameter in the same position, sends the request and blocks
            // until the reply is read. A SOAP fault from the service arrives as a thrown
            // exception, not as a return value.
            object[] results = this.Invoke("RenameLineSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            // The reply's single return value is at index zero and is unboxed directly to int. A
            // reply of another type throws InvalidCastException, and a null value throws
            // NullReferenceException. The meaning of the number is defined by the service.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts DuplicateLines without blocking the caller, and the outcome reaches the caller
        /// only through the DuplicateLinesCompleted event. The parent folder, new line ID, new line
        /// name and the line to copy are sent in that order. userState is handed back in the event
        /// arguments so concurrent calls can be told apart.
        /// </summary>
        public void DuplicateLinesAsync(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, int iLineToCopy, object userState) {
            // The completion delegate is built on the first asynchronous call and kept in this
            // field. Later calls on the same instance reuse it instead of allocating a new one
            // each time.
            if ((this.DuplicateLinesOperationCompleted == null)) {
                this.DuplicateLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateLinesOperationCompleted);
            }
            // The name string must equal the operation name whose SOAP attribute describes the
            // request, because InvokeAsync looks the metadata up by that name. The array must list
            // the arguments in that operation's parameter order.
            this.InvokeAsync("DuplicateLines", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName,
                        iLineToCopy}, this.DuplicateLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync calls this once the request ends, whether it succeeded, failed or was
        /// cancelled. The call is posted through the synchronization context captured when the
        /// request started.
        /// </summary>
        private void OnDuplicateLinesOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is dropped without notice.
            // Attach a handler to DuplicateLinesCompleted before starting the call, or the result
            // is lost.
            if ((this.DuplicateLinesCompleted != null)) {
                // The parameter is typed object only because of the SendOrPostCallback signature.
                // The base class supplies InvokeCompletedEventArgs here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. Handlers should
                // check Error and Cancelled before using the result.
                this.DuplicateLinesCompleted(this, new DuplicateLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Use the five-argument overload when several renames may be
        /// running at once and handlers need to tell them apart.
        /// </summary>
        public void RenameLineSetAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            this.RenameLineSetAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <summary>
        /// Sends the same four values as the blocking RenameLineSet. The answer arrives through
        /// RenameLineSetCompleted rather than as a return value.
        /// </summary>
        public void RenameLineSetAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            if ((this.RenameLineSetOperationCompleted == null)) {
                this.RenameLineSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameLineSetOperationCompleted);
            }
            // The order item ID, name, label must match RenameLineSet's parameter list, because
            // arguments are matched by position.
            this.InvokeAsync("RenameLineSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameLineSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when a RenameLineSet request ends. It wraps the outcome for RenameLineSetCompleted
        /// and raises that event only when a handler is attached.
        /// </summary>
        private void OnRenameLineSetOperationCompleted(object arg) {
            if ((this.RenameLineSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameLineSetCompleted(this, new RenameLineSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike RenameLineSet, this sends only an item ID and a label, with no separate name
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameLineFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameLineFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // The operation name passed here selects the attribute above, which sets the SOAP
            // action header for the request.
            object[] results = this.Invoke("RenameLineFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            // The int status is returned unchanged, and no check is made on its value here.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the overload that takes userState, with the token set to null.
        /// </summary>
        public void RenameLineFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            this.RenameLineFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <summary>
        /// Returns as soon as the request is queued. The result and any error come later through
        /// RenameLineFolderCompleted.
        /// </summary>
        public void RenameLineFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            if ((this.RenameLineFolderOperationCompleted == null)) {
                this.RenameLineFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameLineFolderOperationCompleted);
            }
            // Three arguments in the order of RenameLineFolder's parameters: session, item ID,
            // label.
            this.InvokeAsync("RenameLineFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameLineFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a RenameLineFolderCompleted subscriber, the int result and any exception are
        /// discarded.
        /// </summary>
        private void OnRenameLineFolderOperationCompleted(object arg) {
            if ((this.RenameLineFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameLineFolderCompleted(this, new RenameLineFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two DataSets, the session and the header set, and both are serialized in full,
        /// schema included, into one request. Large header sets make the request large.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateLinesHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLinesHeader(System.Data.DataSet dSession, System.Data.DataSet dLineHeaderSet) {
            // The header DataSet is sent as given, so any row states it carries travel with it.
            object[] results = this.Invoke("UpdateLinesHeader", new object[] {
                        dSession,
                        dLineHeaderSet});
            // The int reply is passed through unchanged; its meaning is set by the service.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null as the token.
        /// </summary>
        public void UpdateLinesHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dLineHeaderSet) {
            this.UpdateLinesHeaderAsync(dSession, dLineHeaderSet, null);
        }
        
        /// <summary>
        /// Non-blocking form of UpdateLinesHeader. The DataSets should not be changed while the
        /// request may still be serializing them.
        /// </summary>
        public void UpdateLinesHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dLineHeaderSet, object userState) {
            if ((this.UpdateLinesHeaderOperationCompleted == null)) {
                this.UpdateLinesHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLinesHeaderOperationCompleted);
            }
            // Both DataSets go out in the same order as the blocking method's parameters.
            this.InvokeAsync("UpdateLinesHeader", new object[] {
                        dSession,
                        dLineHeaderSet}, this.UpdateLinesHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's completion data into UpdateLinesHeaderCompletedEventArgs and
        /// raises UpdateLinesHeaderCompleted, if subscribed.
        /// </summary>
        private void OnUpdateLinesHeaderOperationCompleted(object arg) {
            if ((this.UpdateLinesHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLinesHeaderCompleted(this, new UpdateLinesHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a set ID to the ReleaseLineLock operation and blocks until the service answers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseLineLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseLineLock(System.Data.DataSet dSession, int iSetID) {
            // The session DataSet is sent with the set ID, so the service can tie the release to
            // that session.
            object[] results = this.Invoke("ReleaseLineLock", new object[] {
                        dSession,
                        iSetID});
            // Unboxes the int status from the first reply element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null-token shorthand for ReleaseLineLockAsync.
        /// </summary>
        public void ReleaseLineLockAsync(System.Data.DataSet dSession, int iSetID) {
            this.ReleaseLineLockAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Queues the lock release and returns at once. The caller learns the outcome only through
        /// ReleaseLineLockCompleted.
        /// </summary>
        public void ReleaseLineLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.ReleaseLineLockOperationCompleted == null)) {
                this.ReleaseLineLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseLineLockOperationCompleted);
            }
            // Arguments follow ReleaseLineLock's parameter order.
            this.InvokeAsync("ReleaseLineLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseLineLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReleaseLineLockCompleted with the wrapped outcome when a handler is attached;
        /// otherwise it does nothing.
        /// </summary>
        private void OnReleaseLineLockOperationCompleted(object arg) {
            if ((this.ReleaseLineLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReleaseLineLockCompleted(this, new ReleaseLineLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet rather than an int. The bAdmin flag is passed through untouched, and
        /// what it changes is decided by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSetLocks", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSetLocks(System.Data.DataSet dSession, bool bAdmin) {
            // The bool is serialized as its own element next to the session.
            object[] results = this.Invoke("GetSetLocks", new object[] {
                        dSession,
                        bAdmin});
            // An explicit cast of a null reference succeeds. If the reply carries no DataSet, the
            // caller receives null instead of an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends a set type and a set ID, in that order. Swapping the two int arguments compiles
        /// without error but targets a different item.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ClearSetLocks", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearSetLocks(System.Data.DataSet dSession, int iSetType, int iSetID) {
            // The positional array must keep session, set type, set ID in parameter order.
            object[] results = this.Invoke("ClearSetLocks", new object[] {
                        dSession,
                        iSetType,
                        iSetID});
            // Unboxes the int status returned for the clear request.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that starts GetSetLocks with a null userState.
        /// </summary>
        public void GetSetLocksAsync(System.Data.DataSet dSession, bool bAdmin) {
            this.GetSetLocksAsync(dSession, bAdmin, null);
        }
        
        /// <summary>
        /// Non-blocking GetSetLocks. The DataSet is delivered through GetSetLocksCompleted, not
        /// returned.
        /// </summary>
        public void GetSetLocksAsync(System.Data.DataSet dSession, bool bAdmin, object userState) {
            if ((this.GetSetLocksOperationCompleted == null)) {
                this.GetSetLocksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSetLocksOperationCompleted);
            }
            // Session and admin flag are sent in the same order as the blocking method.
            this.InvokeAsync("GetSetLocks", new object[] {
                        dSession,
                        bAdmin}, this.GetSetLocksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSetLocksCompleted only when subscribed; otherwise the fetched DataSet is
        /// discarded.
        /// </summary>
        private void OnGetSetLocksOperationCompleted(object arg) {
            if ((this.GetSetLocksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSetLocksCompleted(this, new GetSetLocksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Null-token form of ClearSetLocksAsync.
        /// </summary>
        public void ClearSetLocksAsync(System.Data.DataSet dSession, int iSetType, int iSetID) {
            this.ClearSetLocksAsync(dSession, iSetType, iSetID, null);
        }
        
        /// <summary>
        /// Queues ClearSetLocks. The ClearSetLocksOperationCompleted field is filled on the first
        /// call and reused afterwards.
        /// </summary>
        public void ClearSetLocksAsync(System.Data.DataSet dSession, int iSetType, int iSetID, object userState) {
            if ((this.ClearSetLocksOperationCompleted == null)) {
                this.ClearSetLocksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearSetLocksOperationCompleted);
            }
            // Set type comes before set ID, matching ClearSetLocks.
            this.InvokeAsync("ClearSetLocks", new object[] {
                        dSession,
                        iSetType,
                        iSetID}, this.ClearSetLocksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data in ClearSetLocksCompletedEventArgs for subscribers of
        /// ClearSetLocksCompleted.
        /// </summary>
        private void OnClearSetLocksOperationCompleted(object arg) {
            if ((this.ClearSetLocksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearSetLocksCompleted(this, new ClearSetLocksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as GetSetLocks but calls the GetInputLocks operation. The bool flag is
        /// forwarded as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputLocks", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputLocks(System.Data.DataSet dSession, bool bAdmin) {
            // The operation name string decides which SOAP action is sent, so it must stay
            // identical to the method name.
            object[] results = this.Invoke("GetInputLocks", new object[] {
                        dSession,
                        bAdmin});
            // Returns the reply DataSet, or null when the reply carries none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Releases by lock ID, not by set ID as ReleaseLineLock does, so callers need an ID
        /// obtained from the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseInputScreenLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseInputScreenLock(System.Data.DataSet dSession, int iLockID) {
            // Session and lock ID are sent in parameter order.
            object[] results = this.Invoke("ReleaseInputScreenLock", new object[] {
                        dSession,
                        iLockID});
            // Unboxes the int status from index zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts GetInputLocks with no caller token.
        /// </summary>
        public void GetInputLocksAsync(System.Data.DataSet dSession, bool bAdmin) {
            this.GetInputLocksAsync(dSession, bAdmin, null);
        }
        
        /// <summary>
        /// The result DataSet arrives in GetInputLocksCompleted. userState is handed back there to
        /// match the reply to the request.
        /// </summary>
        public void GetInputLocksAsync(System.Data.DataSet dSession, bool bAdmin, object userState) {
            if ((this.GetInputLocksOperationCompleted == null)) {
                this.GetInputLocksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputLocksOperationCompleted);
            }
            // Arguments mirror GetInputLocks: session, then the admin flag.
            this.InvokeAsync("GetInputLocks", new object[] {
                        dSession,
                        bAdmin}, this.GetInputLocksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetInputLocksCompleted when subscribed; without a subscriber, errors from this
        /// call are not seen anywhere.
        /// </summary>
        private void OnGetInputLocksOperationCompleted(object arg) {
            if ((this.GetInputLocksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInputLocksCompleted(this, new GetInputLocksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Null-token shorthand for ReleaseInputScreenLockAsync.
        /// </summary>
        public void ReleaseInputScreenLockAsync(System.Data.DataSet dSession, int iLockID) {
            this.ReleaseInputScreenLockAsync(dSession, iLockID, null);
        }
        
        /// <summary>
        /// Non-blocking lock release. The delegate field is created on first use.
        /// </summary>
        public void ReleaseInputScreenLockAsync(System.Data.DataSet dSession, int iLockID, object userState) {
            if ((this.ReleaseInputScreenLockOperationCompleted == null)) {
                this.ReleaseInputScreenLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseInputScreenLockOperationCompleted);
            }
            // Session and lock ID are sent in the order of the blocking method.
            this.InvokeAsync("ReleaseInputScreenLock", new object[] {
                        dSession,
                        iLockID}, this.ReleaseInputScreenLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the outcome of ReleaseInputScreenLock to ReleaseInputScreenLockCompleted if a
        /// handler is attached.
        /// </summary>
        private void OnReleaseInputScreenLockOperationCompleted(object arg) {
            if ((this.ReleaseInputScreenLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReleaseInputScreenLockCompleted(this, new ReleaseInputScreenLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a lookup type and a link value, both forwarded without checks, and returns the
        /// service's DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetGLItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGLItems(System.Data.DataSet dSession, int iLookupType, int iLink) {
            // The two ints are matched by position, so lookup type must come before link.
            object[] results = this.Invoke("GetGLItems", new object[] {
                        dSession,
                        iLookupType,
                        iLink});
            // Returns the reply DataSet, or null when none is present.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts GetGLItems with a null userState.
        /// </summary>
        public void GetGLItemsAsync(System.Data.DataSet dSession, int iLookupType, int iLink) {
            this.GetGLItemsAsync(dSession, iLookupType, iLink, null);
        }
        
        /// <summary>
        /// The GL items DataSet comes back through GetGLItemsCompleted.
        /// </summary>
        public void GetGLItemsAsync(System.Data.DataSet dSession, int iLookupType, int iLink, object userState) {
            if ((this.GetGLItemsOperationCompleted == null)) {
                this.GetGLItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGLItemsOperationCompleted);
            }
            // Argument order matches GetGLItems.
            this.InvokeAsync("GetGLItems", new object[] {
                        dSession,
                        iLookupType,
                        iLink}, this.GetGLItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGLItemsCompleted when subscribed and otherwise drops the result.
        /// </summary>
        private void OnGetGLItemsOperationCompleted(object arg) {
            if ((this.GetGLItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGLItemsCompleted(this, new GetGLItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Role and filter type are passed as plain ints. GetInputTree takes the same arguments but
        /// calls a different operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputList(System.Data.DataSet dSession, int iRole, int iFilterType) {
            // The name string selects GetInputList's metadata, so this request cannot be confused
            // with GetInputTree's.
            object[] results = this.Invoke("GetInputList", new object[] {
                        dSession,
                        iRole,
                        iFilterType});
            // Returns the list DataSet, or null when the reply has none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-token shorthand for GetInputListAsync.
        /// </summary>
        public void GetInputListAsync(System.Data.DataSet dSession, int iRole, int iFilterType) {
            this.GetInputListAsync(dSession, iRole, iFilterType, null);
        }
        
        /// <summary>
        /// Queues GetInputList; the result reaches the caller through GetInputListCompleted.
        /// </summary>
        public void GetInputListAsync(System.Data.DataSet dSession, int iRole, int iFilterType, object userState) {
            if ((this.GetInputListOperationCompleted == null)) {
                this.GetInputListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputListOperationCompleted);
            }
            // Role comes before filter type, matching GetInputList.
            this.InvokeAsync("GetInputList", new object[] {
                        dSession,
                        iRole,
                        iFilterType}, this.GetInputListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the list result to GetInputListCompleted subscribers.
        /// </summary>
        private void OnGetInputListOperationCompleted(object arg) {
            if ((this.GetInputListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInputListCompleted(this, new GetInputListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameter list as GetInputList but a separate operation and SOAP action. Swapping
        /// the two methods compiles but changes which operation runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputTree(System.Data.DataSet dSession, int iRole, int iFilterType) {
            // Role and filter type are sent in this order.
            object[] results = this.Invoke("GetInputTree", new object[] {
                        dSession,
                        iRole,
                        iFilterType});
            // Returns the tree DataSet as the service supplies it; no shape checks are made here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts GetInputTree with a null userState.
        /// </summary>
        public void GetInputTreeAsync(System.Data.DataSet dSession, int iRole, int iFilterType) {
            this.GetInputTreeAsync(dSession, iRole, iFilterType, null);
        }
        
        /// <summary>
        /// Delivers the tree DataSet later through GetInputTreeCompleted.
        /// </summary>
        public void GetInputTreeAsync(System.Data.DataSet dSession, int iRole, int iFilterType, object userState) {
            if ((this.GetInputTreeOperationCompleted == null)) {
                this.GetInputTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputTreeOperationCompleted);
            }
            // Argument order matches GetInputTree.
            this.InvokeAsync("GetInputTree", new object[] {
                        dSession,
                        iRole,
                        iFilterType}, this.GetInputTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetInputTreeCompleted when a handler is attached.
        /// </summary>
        private void OnGetInputTreeOperationCompleted(object arg) {
            if ((this.GetInputTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInputTreeCompleted(this, new GetInputTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the parent folder ID and the new folder name and returns the service's int reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertInputFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertInputFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // A null strNewFolderName is still sent as part of the request; any validation is done
            // by the service.
            object[] results = this.Invoke("InsertInputFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            // Unboxes the int result from index zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null-token form of InsertInputFolderAsync.
        /// </summary>
        public void InsertInputFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            this.InsertInputFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        /// <summary>
        /// Queues InsertInputFolder; the int reply comes through InsertInputFolderCompleted.
        /// </summary>
        public void InsertInputFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            if ((this.InsertInputFolderOperationCompleted == null)) {
                this.InsertInputFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertInputFolderOperationCompleted);
            }
            // Parent folder comes before name, as in InsertInputFolder.
            this.InvokeAsync("InsertInputFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertInputFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps and raises the InsertInputFolder outcome for subscribers.
        /// </summary>
        private void OnInsertInputFolderOperationCompleted(object arg) {
            if ((this.InsertInputFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertInputFolderCompleted(this, new InsertInputFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes three ints after the session: iNewChildFolder, iNewParentFolder and isChildFolder.
        /// All are passed through without checks, and their order matters because they share a
        /// type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateInputFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateInputFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // The three ints go out in declaration order; swapping any two still compiles.
            object[] results = this.Invoke("UpdateInputFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            // Returns the int reply unchanged.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void UpdateInputFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            this.UpdateInputFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
        
        /// <summary>
        /// Non-blocking UpdateInputFolder; the result reaches the caller through
        /// UpdateInputFolderCompleted.
        /// </summary>
        public void UpdateInputFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            if ((this.UpdateInputFolderOperationCompleted == null)) {
                this.UpdateInputFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInputFolderOperationCompleted);
            }
            // Same positional order as UpdateInputFolder.
            this.InvokeAsync("UpdateInputFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateInputFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateInputFolderCompleted only when subscribed.
        /// </summary>
        private void OnUpdateInputFolderOperationCompleted(object arg) {
            if ((this.UpdateInputFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateInputFolderCompleted(this, new UpdateInputFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one folder ID to the DeleteInputFolder operation and blocks for the int reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteInputFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteInputFolder(System.Data.DataSet dSession, int iFolder) {
            // Session and folder ID are sent in parameter order.
            object[] results = this.Invoke("DeleteInputFolder", new object[] {
                        dSession,
                        iFolder});
            // Unboxes the int status.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts DeleteInputFolder with no caller token.
        /// </summary>
        public void DeleteInputFolderAsync(System.Data.DataSet dSession, int iFolder) {
            this.DeleteInputFolderAsync(dSession, iFolder, null);
        }
        
        /// <summary>
        /// Queues the folder delete; the outcome arrives only through DeleteInputFolderCompleted.
        /// </summary>
        public void DeleteInputFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            if ((this.DeleteInputFolderOperationCompleted == null)) {
                this.DeleteInputFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteInputFolderOperationCompleted);
            }
            // Argument order matches DeleteInputFolder.
            this.InvokeAsync("DeleteInputFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteInputFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a DeleteInputFolderCompleted handler, a failed delete is not reported.
        /// </summary>
        private void OnDeleteInputFolderOperationCompleted(object arg) {
            if ((this.DeleteInputFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteInputFolderCompleted(this, new DeleteInputFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deletes by input ID, a separate operation from DeleteInputFolder.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteInput", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteInput(System.Data.DataSet dSession, int iInputID) {
            // Session and input ID are sent in that order.
            object[] results = this.Invoke("DeleteInput", new object[] {
                        dSession,
                        iInputID});
            // Returns the int reply from index zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null-token shorthand for DeleteInputAsync.
        /// </summary>
        public void DeleteInputAsync(System.Data.DataSet dSession, int iInputID) {
            this.DeleteInputAsync(dSession, iInputID, null);
        }
        
        /// <summary>
        /// Queues DeleteInput and returns immediately.
        /// </summary>
        public void DeleteInputAsync(System.Data.DataSet dSession, int iInputID, object userState) {
            if ((this.DeleteInputOperationCompleted == null)) {
                this.DeleteInputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteInputOperationCompleted);
            }
            // Argument order matches DeleteInput.
            this.InvokeAsync("DeleteInput", new object[] {
                        dSession,
                        iInputID}, this.DeleteInputOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteInputCompleted when subscribed.
        /// </summary>
        private void OnDeleteInputOperationCompleted(object arg) {
            if ((this.DeleteInputCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteInputCompleted(this, new DeleteInputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an int count for a set ID, which makes this a query even though it shares the
        /// int return of the update operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputDetailPeriodCount", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetInputDetailPeriodCount(System.Data.DataSet dSession, int iSetID) {
            // Session and set ID are sent positionally.
            object[] results = this.Invoke("GetInputDetailPeriodCount", new object[] {
                        dSession,
                        iSetID});
            // Unboxes the count from the first reply element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the count query with a null userState.
        /// </summary>
        public void GetInputDetailPeriodCountAsync(System.Data.DataSet dSession, int iSetID) {
            this.GetInputDetailPeriodCountAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// The count arrives later through GetInputDetailPeriodCountCompleted.
        /// </summary>
        public void GetInputDetailPeriodCountAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            if ((this.GetInputDetailPeriodCountOperationCompleted == null)) {
                this.GetInputDetailPeriodCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputDetailPeriodCountOperationCompleted);
            }
            // Argument order matches GetInputDetailPeriodCount.
            this.InvokeAsync("GetInputDetailPeriodCount", new object[] {
                        dSession,
                        iSetID}, this.GetInputDetailPeriodCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the count result to GetInputDetailPeriodCountCompleted subscribers.
        /// </summary>
        private void OnGetInputDetailPeriodCountOperationCompleted(object arg) {
            if ((this.GetInputDetailPeriodCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInputDetailPeriodCountCompleted(this, new GetInputDetailPeriodCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a segment count, set ID, lock flag and natural segment after the session. bLock is
        /// forwarded as given, and what it changes is decided by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputDefinitions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputDefinitions(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg) {
            // Five values in declaration order; iNumSegs, iSetID and iNaturalSeg share a type, so
            // mixing them up still compiles.
            object[] results = this.Invoke("GetInputDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg});
            // Returns the definitions DataSet, or null when the reply has none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-token form of GetInputDefinitionsAsync.
        /// </summary>
        public void GetInputDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg) {
            this.GetInputDefinitionsAsync(dSession, iNumSegs, iSetID, bLock, iNaturalSeg, null);
        }
        
        /// <summary>
        /// Queues GetInputDefinitions; the DataSet comes through GetInputDefinitionsCompleted.
        /// </summary>
        public void GetInputDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg, object userState) {
            if ((this.GetInputDefinitionsOperationCompleted == null)) {
                this.GetInputDefinitionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputDefinitionsOperationCompleted);
            }
            // Same argument order as GetInputDefinitions.
            this.InvokeAsync("GetInputDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg}, this.GetInputDefinitionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetInputDefinitionsCompleted when a handler is attached.
        /// </summary>
        private void OnGetInputDefinitionsOperationCompleted(object arg) {
            if ((this.GetInputDefinitionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInputDefinitionsCompleted(this, new GetInputDefinitionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameter list as GetInputDefinitions but calls the separate
        /// GetBasicInputDefinition operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetBasicInputDefinition", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBasicInputDefinition(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg) {
            // The operation name is the only difference from the GetInputDefinitions request, so
            // it decides which service method runs.
            object[] results = this.Invoke("GetBasicInputDefinition", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg});
            // Returns the reply DataSet, or null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts GetBasicInputDefinition with a null userState.
        /// </summary>
        public void GetBasicInputDefinitionAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg) {
            this.GetBasicInputDefinitionAsync(dSession, iNumSegs, iSetID, bLock, iNaturalSeg, null);
        }
        
        /// <summary>
        /// Queues the request; the DataSet arrives through GetBasicInputDefinitionCompleted.
        /// </summary>
        public void GetBasicInputDefinitionAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg, object userState) {
            if ((this.GetBasicInputDefinitionOperationCompleted == null)) {
                this.GetBasicInputDefinitionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBasicInputDefinitionOperationCompleted);
            }
            // Five arguments in the order of GetBasicInputDefinition's parameters.
            this.InvokeAsync("GetBasicInputDefinition", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg}, this.GetBasicInputDefinitionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetBasicInputDefinitionCompleted when subscribed; otherwise the result and any
        /// error are dropped.
        /// </summary>
        private void OnGetBasicInputDefinitionOperationCompleted(object arg) {
            if ((this.GetBasicInputDefinitionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBasicInputDefinitionCompleted(this, new GetBasicInputDefinitionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
