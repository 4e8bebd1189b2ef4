/*
 * Sends column and line set requests to a remote SOAP web service through the ASP.NET client proxy
 * base class. Each remote operation is a blocking method, an event-based asynchronous method, or
 * both. A blocking method packs its arguments in declared order into an object array, calls Invoke
 * with the operation name, and casts the first element of the reply to an int or a DataSet. An
 * asynchronous method creates a SendOrPostCallback field for its operation on first use, starts
 * InvokeAsync with the same kind of array, and returns at once. The base class later calls a
 * private handler, which wraps the outcome in a typed completed-args object and raises the
 * matching public event. Every call sends the caller's session DataSet first, and async results
 * reach only handlers that are subscribed when the call finishes.
 */
namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void UpdateColumnsFolderAsync(DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            // The callback delegate is built only on the first asynchronous UpdateColumnsFolder
            // call and stored in a field. Later calls reuse it, so every pending request of this
            // operation on this proxy shares one delegate.
            if ((this.UpdateColumnsFolderOperationCompleted == null)) {
                this.UpdateColumnsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColumnsFolderOperationCompleted);
            }
            // The array must list the arguments in the same order as the operation's SOAP
            // parameters, because the base class serializes them by position. For example,
            // (session, 4, 9, 1) sends 4 as iNewChildFolder, 9 as iNewParentFolder and 1 as
            // isChildFolder. The name string must match a proxy method that carries the SOAP
            // method attribute.
            this.InvokeAsync("UpdateColumnsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateColumnsFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class calls this once the UpdateColumnsFolder request has finished, whether it
        /// succeeded, failed or was cancelled. The argument is the completion data that InvokeAsync
        /// built.
        /// </summary>
        private void OnUpdateColumnsFolderOperationCompleted(object arg) {
            // If no handler is subscribed at completion time, the outcome is discarded, including
            // any error, and nothing reports it.
            if ((this.UpdateColumnsFolderCompleted != null)) {
                // The cast relies on InvokeAsync always passing InvokeCompletedEventArgs to the
                // callback it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args, so
                // subscribers can read the reply through the operation-specific type. The sender
                // is this proxy instance.
                this.UpdateColumnsFolderCompleted(this, new UpdateColumnsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteColumnsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteColumnsFolder(System.Data.DataSet dSession, int iFolder) {
            // Invoke blocks the calling thread until the reply arrives. It throws when the service
            // returns a SOAP fault or the transport fails, so no value is returned in those cases.
            object[] results = this.Invoke("DeleteColumnsFolder", new object[] {
                        dSession,
                        iFolder});
            // The first element of the reply array is the operation's return value. The unboxing
            // cast expects an int, so a null or differently typed value raises an exception
            // instead of yielding a default.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteColumnsFolderAsync(System.Data.DataSet dSession, int iFolder) {
            // This overload passes a null user state, so the completed handler has nothing to tell
            // two concurrent DeleteColumnsFolder calls apart.
            this.DeleteColumnsFolderAsync(dSession, iFolder, null);
        }
        
        /// <remarks/>
        public void DeleteColumnsFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            // The completion delegate is created only on first use and reused after that, just as
            // for the other operations.
            if ((this.DeleteColumnsFolderOperationCompleted == null)) {
                this.DeleteColumnsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteColumnsFolderOperationCompleted);
            }
            // This returns before the service replies. For example, (session, 12) sends 12 as
            // iFolder, and the int reply arrives later through DeleteColumnsFolderCompleted.
            this.InvokeAsync("DeleteColumnsFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteColumnsFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteColumnsFolderCompleted with the wrapped outcome, or does nothing when no
        /// handler is attached.
        /// </summary>
        private void OnDeleteColumnsFolderOperationCompleted(object arg) {
            if ((this.DeleteColumnsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args keep the untyped results array together with the error and cancel
                // flags, so a subscriber should check Error before relying on the int reply.
                this.DeleteColumnsFolderCompleted(this, new DeleteColumnsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumnHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumnHeader(System.Data.DataSet dSession, int iSetID, bool bLock) {
            // The arguments go in parameter order: session, set id, then the bLock flag. For
            // example, (session, 3, true) sends 3 as iSetID and true as bLock.
            object[] results = this.Invoke("GetColumnHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock});
            // The cast is to a reference type, so a null first element comes back as a null
            // DataSet without any exception, unlike the int-returning operations.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetColumnHeaderAsync(System.Data.DataSet dSession, int iSetID, bool bLock) {
            // Passes a null user state, with the same set id and bLock values, to the full
            // overload.
            this.GetColumnHeaderAsync(dSession, iSetID, bLock, null);
        }
        
        /// <remarks/>
        public void GetColumnHeaderAsync(System.Data.DataSet dSession, int iSetID, bool bLock, object userState) {
            // Creates the GetColumnHeader completion delegate once and keeps it for later calls.
            if ((this.GetColumnHeaderOperationCompleted == null)) {
                this.GetColumnHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnHeaderOperationCompleted);
            }
            // This sends the same three-element array as the blocking GetColumnHeader, and the
            // DataSet reply reaches GetColumnHeaderCompleted.
            this.InvokeAsync("GetColumnHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock}, this.GetColumnHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// The DataSet reply stays inside the untyped results array until a subscriber reads it
        /// through GetColumnHeaderCompletedEventArgs.
        /// </summary>
        private void OnGetColumnHeaderOperationCompleted(object arg) {
            if ((this.GetColumnHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnHeaderCompleted(this, new GetColumnHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupColumnHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupColumnHeader(System.Data.DataSet dSession, string strColumnName) {
            // After the session, the column name is the only argument. The int reply is returned
            // exactly as the service sent it, and nothing here interprets it.
            object[] results = this.Invoke("LookupColumnHeader", new object[] {
                        dSession,
                        strColumnName});
            // The cast expects a boxed int in the first slot. Any other value throws at this
            // point, not in the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void LookupColumnHeaderAsync(System.Data.DataSet dSession, string strColumnName) {
            // Forwards the name with a null user state.
            this.LookupColumnHeaderAsync(dSession, strColumnName, null);
        }
        
        /// <remarks/>
        public void LookupColumnHeaderAsync(System.Data.DataSet dSession, string strColumnName, object userState) {
            // The delegate for LookupColumnHeader completions is allocated only on the first async
            // lookup.
            if ((this.LookupColumnHeaderOperationCompleted == null)) {
                this.LookupColumnHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupColumnHeaderOperationCompleted);
            }
            // This returns at once. For example, (session, "Price") sends "Price" as
            // strColumnName, and the int reply surfaces through LookupColumnHeaderCompleted.
            this.InvokeAsync("LookupColumnHeader", new object[] {
                        dSession,
                        strColumnName}, this.LookupColumnHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// This marshals the lookup outcome back to the caller through the
        /// LookupColumnHeaderCompleted event.
        /// </summary>
        private void OnLookupColumnHeaderOperationCompleted(object arg) {
            if ((this.LookupColumnHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupColumnHeaderCompleted(this, new LookupColumnHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseColumnLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReleaseColumnLock(System.Data.DataSet dSession, int iSetID) {
            // The set id is sent after the session, and the call blocks until the service answers
            // with an int.
            object[] results = this.Invoke("ReleaseColumnLock", new object[] {
                        dSession,
                        iSetID});
            // The int reply is passed through unchanged, so any meaning of its value is set by the
            // service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReleaseColumnLockAsync(System.Data.DataSet dSession, int iSetID) {
            // Forwards the set id with a null user state.
            this.ReleaseColumnLockAsync(dSession, iSetID, null);
        }
        
        /// <remarks/>
        public void ReleaseColumnLockAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // The ReleaseColumnLock delegate is created once per proxy and shared by all of its
            // async calls.
            if ((this.ReleaseColumnLockOperationCompleted == null)) {
                this.ReleaseColumnLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseColumnLockOperationCompleted);
            }
            // For example, (session, 3) sends 3 as iSetID. The reply arrives later through
            // ReleaseColumnLockCompleted.
            this.InvokeAsync("ReleaseColumnLock", new object[] {
                        dSession,
                        iSetID}, this.ReleaseColumnLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReleaseColumnLockCompleted with the wrapped outcome when a handler is attached.
        /// </summary>
        private void OnReleaseColumnLockOperationCompleted(object arg) {
            if ((this.ReleaseColumnLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReleaseColumnLockCompleted(this, new ReleaseColumnLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertColumnHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertColumnHeader(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName) {
            // Four arguments go in this order: session, parent folder id, new column id string,
            // then new column name string. Swapping the two strings would still compile, because
            // both are strings, but the service would receive them swapped.
            object[] results = this.Invoke("InsertColumnHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName});
            // The int reply in the first slot is unboxed and returned as is.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertColumnHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName) {
            // Passes a null user state together with the folder id and both strings.
            this.InsertColumnHeaderAsync(dSession, iParentFolder, strNewColumnID, strNewColumnName, null);
        }
        
        /// <remarks/>
        public void InsertColumnHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, object userState) {
            // The InsertColumnHeader delegate is built on first use.
            if ((this.InsertColumnHeaderOperationCompleted == null)) {
                this.InsertColumnHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertColumnHeaderOperationCompleted);
            }
            // The array order matches the blocking call. For example, (session, 5, "C1", "Cost")
            // sends 5 as iParentFolder, "C1" as strNewColumnID and "Cost" as strNewColumnName.
            this.InvokeAsync("InsertColumnHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName}, this.InsertColumnHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// This relays the insert outcome to InsertColumnHeaderCompleted subscribers.
        /// </summary>
        private void OnInsertColumnHeaderOperationCompleted(object arg) {
            if ((this.InsertColumnHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertColumnHeaderCompleted(this, new InsertColumnHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateColumns(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, int iColumnToCopy) {
            // Five arguments are sent: the insert-style four, plus iColumnToCopy last. The
            // position of the copied id matters because the base class serializes by position.
            object[] results = this.Invoke("DuplicateColumns", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName,
                        iColumnToCopy});
            // The int reply is unboxed from the first slot. A null or non-int value throws here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DuplicateColumnsAsync(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, int iColumnToCopy) {
            // Forwards all five arguments with a null user state.
            this.DuplicateColumnsAsync(dSession, iParentFolder, strNewColumnID, strNewColumnName, iColumnToCopy, null);
        }
        
        /// <remarks/>
        public void DuplicateColumnsAsync(System.Data.DataSet dSession, int iParentFolder, string strNewColumnID, string strNewColumnName, int iColumnToCopy, object userState) {
            // The DuplicateColumns delegate is lazily created and reused.
            if ((this.DuplicateColumnsOperationCompleted == null)) {
                this.DuplicateColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateColumnsOperationCompleted);
            }
            // For example, (session, 5, "C2", "Cost copy", 8) sends 8 as iColumnToCopy, after the
            // two strings.
            this.InvokeAsync("DuplicateColumns", new object[] {
                        dSession,
                        iParentFolder,
                        strNewColumnID,
                        strNewColumnName,
                        iColumnToCopy}, this.DuplicateColumnsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DuplicateColumnsCompleted when a handler is attached, and otherwise drops the
        /// outcome.
        /// </summary>
        private void OnDuplicateColumnsOperationCompleted(object arg) {
            if ((this.DuplicateColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DuplicateColumnsCompleted(this, new DuplicateColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameColumnSet", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameColumnSet(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Sends the item id followed by two strings, name then label. Both are strings, so
            // only their position tells the service which is which.
            object[] results = this.Invoke("RenameColumnSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            // The int reply is returned without any check of its value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameColumnSetAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // Forwards to the full overload with a null user state.
            this.RenameColumnSetAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <remarks/>
        public void RenameColumnSetAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            // The RenameColumnSet callback is created on first use.
            if ((this.RenameColumnSetOperationCompleted == null)) {
                this.RenameColumnSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameColumnSetOperationCompleted);
            }
            // For example, (session, 2, "Set2", "Second set") sends 2 as iItemID, "Set2" as
            // strItemName and "Second set" as strItemLabel.
            this.InvokeAsync("RenameColumnSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameColumnSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the rename outcome to RenameColumnSetCompleted handlers.
        /// </summary>
        private void OnRenameColumnSetOperationCompleted(object arg) {
            if ((this.RenameColumnSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameColumnSetCompleted(this, new RenameColumnSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameColumnFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameColumnFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Unlike RenameColumnSet, only a label string follows the item id, so there are three
            // arguments in total.
            object[] results = this.Invoke("RenameColumnFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            // The int reply is unboxed and returned.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RenameColumnFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Passes a null user state through.
            this.RenameColumnFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <remarks/>
        public void RenameColumnFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            // The RenameColumnFolder delegate is lazily built.
            if ((this.RenameColumnFolderOperationCompleted == null)) {
                this.RenameColumnFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameColumnFolderOperationCompleted);
            }
            // The argument order matches the blocking RenameColumnFolder call.
            this.InvokeAsync("RenameColumnFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameColumnFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RenameColumnFolderCompleted when a handler is subscribed.
        /// </summary>
        private void OnRenameColumnFolderOperationCompleted(object arg) {
            if ((this.RenameColumnFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameColumnFolderCompleted(this, new RenameColumnFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColumnHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColumnHeader(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaderSet) {
            // Two DataSets are sent: the session first, then the header set to store. The base
            // class serializes both by position.
            object[] results = this.Invoke("UpdateColumnHeader", new object[] {
                        dSession,
                        dColumnHeaderSet});
            // The int reply is returned unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateColumnHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaderSet) {
            // Forwards both DataSets with a null user state.
            this.UpdateColumnHeaderAsync(dSession, dColumnHeaderSet, null);
        }
        
        /// <remarks/>
        public void UpdateColumnHeaderAsync(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaderSet, object userState) {
            // The UpdateColumnHeader callback is created once.
            if ((this.UpdateColumnHeaderOperationCompleted == null)) {
                this.UpdateColumnHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColumnHeaderOperationCompleted);
            }
            // This returns immediately. The DataSet reference passed in is serialized by the base
            // class, not by this method.
            this.InvokeAsync("UpdateColumnHeader", new object[] {
                        dSession,
                        dColumnHeaderSet}, this.UpdateColumnHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome to UpdateColumnHeaderCompleted.
        /// </summary>
        private void OnUpdateColumnHeaderOperationCompleted(object arg) {
            if ((this.UpdateColumnHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateColumnHeaderCompleted(this, new UpdateColumnHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLinesTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLinesTree(System.Data.DataSet dSession) {
            // The session is the only argument, so the array holds a single element.
            object[] results = this.Invoke("GetLinesTree", new object[] {
                        dSession});
            // A null first element yields a null DataSet instead of an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetLinesTreeAsync(System.Data.DataSet dSession) {
            // Passes a null user state.
            this.GetLinesTreeAsync(dSession, null);
        }
        
        /// <remarks/>
        public void GetLinesTreeAsync(System.Data.DataSet dSession, object userState) {
            // The GetLinesTree delegate is built on first use and kept in its field.
            if ((this.GetLinesTreeOperationCompleted == null)) {
                this.GetLinesTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinesTreeOperationCompleted);
            }
            // The one-element array matches the blocking GetLinesTree, and the DataSet reply
            // reaches GetLinesTreeCompleted.
            this.InvokeAsync("GetLinesTree", new object[] {
                        dSession}, this.GetLinesTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the tree result for GetLinesTreeCompleted subscribers.
        /// </summary>
        private void OnGetLinesTreeOperationCompleted(object arg) {
            if ((this.GetLinesTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLinesTreeCompleted(this, new GetLinesTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindLineFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindLineFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // Arguments are sent in this order: session, parent folder id, then the folder name
            // string.
            object[] results = this.Invoke("FindLineFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName});
            // The int reply is returned exactly as the service sent it.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void FindLineFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // Forwards with a null user state.
            this.FindLineFolderAsync(dSession, iParentFolder, strFolderName, null);
        }
        
        /// <remarks/>
        public void FindLineFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            // The FindLineFolder delegate is created once.
            if ((this.FindLineFolderOperationCompleted == null)) {
                this.FindLineFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindLineFolderOperationCompleted);
            }
            // For example, (session, 1, "North") sends 1 as iParentFolder and "North" as
            // strFolderName.
            this.InvokeAsync("FindLineFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindLineFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindLineFolderCompleted with the wrapped reply.
        /// </summary>
        private void OnFindLineFolderOperationCompleted(object arg) {
            if ((this.FindLineFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindLineFolderCompleted(this, new FindLineFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertLinesFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertLinesFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // The argument layout matches FindLineFolder, but the operation name sent is
            // InsertLinesFolder.
            object[] results = this.Invoke("InsertLinesFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            // Unboxes the int reply from the first slot.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertLinesFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // Passes a null user state together with the folder arguments.
            this.InsertLinesFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        /// <remarks/>
        public void InsertLinesFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            // The InsertLinesFolder delegate is lazily created.
            if ((this.InsertLinesFolderOperationCompleted == null)) {
                this.InsertLinesFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertLinesFolderOperationCompleted);
            }
            // The argument order is session, parent folder id, then new folder name.
            this.InvokeAsync("InsertLinesFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertLinesFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome to InsertLinesFolderCompleted.
        /// </summary>
        private void OnInsertLinesFolderOperationCompleted(object arg) {
            if ((this.InsertLinesFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertLinesFolderCompleted(this, new InsertLinesFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateLinesFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLinesFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // This mirrors UpdateColumnsFolderAsync's argument order: child folder, parent folder,
            // then the isChildFolder int.
            object[] results = this.Invoke("UpdateLinesFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            // The int reply is unboxed and returned.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateLinesFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // Forwards all four arguments with a null user state.
            this.UpdateLinesFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
        
        /// <remarks/>
        public void UpdateLinesFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            // The UpdateLinesFolder callback is created on the first async call.
            if ((this.UpdateLinesFolderOperationCompleted == null)) {
                this.UpdateLinesFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLinesFolderOperationCompleted);
            }
            // For example, (session, 4, 9, 0) sends 0 as isChildFolder, in the last position.
            this.InvokeAsync("UpdateLinesFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateLinesFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateLinesFolderCompleted when someone is listening.
        /// </summary>
        private void OnUpdateLinesFolderOperationCompleted(object arg) {
            if ((this.UpdateLinesFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLinesFolderCompleted(this, new UpdateLinesFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteLinesFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLinesFolder(System.Data.DataSet dSession, int iFolder) {
            // Sends the folder id after the session, just as DeleteColumnsFolder does, but under
            // the DeleteLinesFolder operation name.
            object[] results = this.Invoke("DeleteLinesFolder", new object[] {
                        dSession,
                        iFolder});
            // The int reply is returned unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteLinesFolderAsync(System.Data.DataSet dSession, int iFolder) {
            // Passes a null user state.
            this.DeleteLinesFolderAsync(dSession, iFolder, null);
        }
        
        /// <remarks/>
        public void DeleteLinesFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            // The DeleteLinesFolder delegate is lazily built.
            if ((this.DeleteLinesFolderOperationCompleted == null)) {
                this.DeleteLinesFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinesFolderOperationCompleted);
            }
            // Returns at once, and the reply reaches DeleteLinesFolderCompleted.
            this.InvokeAsync("DeleteLinesFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteLinesFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps and raises the delete outcome.
        /// </summary>
        private void OnDeleteLinesFolderOperationCompleted(object arg) {
            if ((this.DeleteLinesFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinesFolderCompleted(this, new DeleteLinesFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLineHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLineHeader(System.Data.DataSet dSession, int iSetID, bool bLock) {
            // Matches GetColumnHeader's layout: session, set id, then the bLock flag.
            object[] results = this.Invoke("GetLineHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock});
            // A null reply comes back as a null DataSet, with no exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetLineHeaderAsync(System.Data.DataSet dSession, int iSetID, bool bLock) {
            // Forwards with a null user state.
            this.GetLineHeaderAsync(dSession, iSetID, bLock, null);
        }
        
        /// <remarks/>
        public void GetLineHeaderAsync(System.Data.DataSet dSession, int iSetID, bool bLock, object userState) {
            // The GetLineHeader delegate is created once and reused.
            if ((this.GetLineHeaderOperationCompleted == null)) {
                this.GetLineHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLineHeaderOperationCompleted);
            }
            // For example, (session, 6, false) sends 6 as iSetID and false as bLock.
            this.InvokeAsync("GetLineHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock}, this.GetLineHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the DataSet outcome to GetLineHeaderCompleted.
        /// </summary>
        private void OnGetLineHeaderOperationCompleted(object arg) {
            if ((this.GetLineHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLineHeaderCompleted(this, new GetLineHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupLineHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupLineHeader(System.Data.DataSet dSession, string strLineName) {
            // The line name is the only argument after the session.
            object[] results = this.Invoke("LookupLineHeader", new object[] {
                        dSession,
                        strLineName});
            // The int reply is returned without interpretation.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void LookupLineHeaderAsync(System.Data.DataSet dSession, string strLineName) {
            // Passes a null user state.
            this.LookupLineHeaderAsync(dSession, strLineName, null);
        }
        
        /// <remarks/>
        public void LookupLineHeaderAsync(System.Data.DataSet dSession, string strLineName, object userState) {
            // The LookupLineHeader callback is built on first use.
            if ((this.LookupLineHeaderOperationCompleted == null)) {
                this.LookupLineHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupLineHeaderOperationCompleted);
            }
            // The argument order is session, then strLineName.
            this.InvokeAsync("LookupLineHeader", new object[] {
                        dSession,
                        strLineName}, this.LookupLineHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LookupLineHeaderCompleted when a handler is attached.
        /// </summary>
        private void OnLookupLineHeaderOperationCompleted(object arg) {
            if ((this.LookupLineHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupLineHeaderCompleted(this, new LookupLineHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertLinesHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertLinesHeader(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName) {
            // The order is session, parent folder, line id string, then line name string. The two
            // strings are told apart only by position.
            object[] results = this.Invoke("InsertLinesHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName});
            // Unboxes the int reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertLinesHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName) {
            // Forwards with a null user state.
            this.InsertLinesHeaderAsync(dSession, iParentFolder, strNewLineID, strNewLineName, null);
        }
        
        /// <remarks/>
        public void InsertLinesHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, object userState) {
            // The InsertLinesHeader delegate is lazily created.
            if ((this.InsertLinesHeaderOperationCompleted == null)) {
                this.InsertLinesHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertLinesHeaderOperationCompleted);
            }
            // For example, (session, 5, "L1", "Main") sends "L1" as strNewLineID and "Main" as
            // strNewLineName.
            this.InvokeAsync("InsertLinesHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName}, this.InsertLinesHeaderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the insert outcome to InsertLinesHeaderCompleted.
        /// </summary>
        private void OnInsertLinesHeaderOperationCompleted(object arg) {
            if ((this.InsertLinesHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertLinesHeaderCompleted(this, new InsertLinesHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateLines(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, int iLineToCopy) {
            // Five arguments, with iLineToCopy last, just as DuplicateColumns places
            // iColumnToCopy.
            object[] results = this.Invoke("DuplicateLines", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName,
                        iLineToCopy});
            // The int reply is unboxed from the first slot. A null or non-int value throws here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DuplicateLinesAsync(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, int iLineToCopy) {
            // Passes the five arguments with a null user state to the DuplicateLinesAsync overload
            // that takes a user state.
            this.DuplicateLinesAsync(dSession, iParentFolder, strNewLineID, strNewLineName, iLineToCopy, null);
        }
    }
}
