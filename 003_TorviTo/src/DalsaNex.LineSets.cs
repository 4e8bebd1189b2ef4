/*
 * Turns calls on a remote SOAP web service into typed C# methods, one group of members per remote
 * operation on folders and line sets. Each operation comes in four shapes: a blocking call, a
 * Begin/End pair built on IAsyncResult, and two event-based Async overloads. The Async overloads
 * report back through a private handler that raises a Completed event. Every call sends a session
 * DataSet as its first argument and reads the server's answer from slot 0 of the returned object
 * array, as either a DataSet or an int. The only state an operation keeps is its
 * SendOrPostCallback field, created on the first event-based call and reused after that.
 */
namespace TorviTo {
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute sets the SOAPAction header and a wrapped literal body. Each parameter
        /// becomes a child element named after the parameter, inside an element named after the
        /// method, so renaming a parameter here changes what the server receives. The Begin and
        /// Async members below pass this method's name string, so they get the same settings from
        /// this one attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetAttributeFilterLookup", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAttributeFilterLookup(System.Data.DataSet dSession, int iField, int iYear, string strFilter, int s0, int s1, int s2, int s3, int s4, int s5, int s6, int s7, int s8, int s9, int s10) {
            // Invoke finds this method's metadata by the name string, so the string must equal the
            // C# method name exactly. It matches the array to the parameters by position, so the
            // order must follow the signature, with s0 to s10 sent as eleven separate int
            // elements.
            object[] results = this.Invoke("GetAttributeFilterLookup", new object[] {
                        dSession,
                        iField,
                        iYear,
                        strFilter,
                        s0,
                        s1,
                        s2,
                        s3,
                        s4,
                        s5,
                        s6,
                        s7,
                        s8,
                        s9,
                        s10});
            // Slot 0 holds the deserialized return value. A server fault or transport error is
            // thrown out of Invoke before this line, so reaching it means the reply parsed. A null
            // DataSet in the reply stays null after the cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Returns at once without waiting for the reply. The callback, if given, runs when the
        /// reply arrives, and the returned IAsyncResult must be passed to
        /// EndGetAttributeFilterLookup to get the DataSet.
        /// </summary>
        public System.IAsyncResult BeginGetAttributeFilterLookup(System.Data.DataSet dSession, int iField, int iYear, string strFilter, int s0, int s1, int s2, int s3, int s4, int s5, int s6, int s7, int s8, int s9, int s10, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAttributeFilterLookup", new object[] {
                        dSession,
                        iField,
                        iYear,
                        strFilter,
                        s0,
                        s1,
                        s2,
                        s3,
                        s4,
                        s5,
                        s6,
                        s7,
                        s8,
                        s9,
                        s10}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call is still running, and any error from the request is thrown
        /// here rather than from the Begin call.
        /// </summary>
        public System.Data.DataSet EndGetAttributeFilterLookup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The completion delegate is built on the first call and stored, so later calls reuse it.
        /// InvokeAsync captures the caller's synchronization context, so in a Windows Forms app,
        /// for example, the Completed event is raised on the UI thread. userState comes back
        /// unchanged in the event args so concurrent calls can be told apart.
        /// </summary>
        public void GetAttributeFilterLookupAsync(System.Data.DataSet dSession, int iField, int iYear, string strFilter, int s0, int s1, int s2, int s3, int s4, int s5, int s6, int s7, int s8, int s9, int s10, object userState) {
            if ((this.GetAttributeFilterLookupOperationCompleted == null)) {
                this.GetAttributeFilterLookupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAttributeFilterLookupOperationCompleted);
            }
            this.InvokeAsync("GetAttributeFilterLookup", new object[] {
                        dSession,
                        iField,
                        iYear,
                        strFilter,
                        s0,
                        s1,
                        s2,
                        s3,
                        s4,
                        s5,
                        s6,
                        s7,
                        s8,
                        s9,
                        s10}, this.GetAttributeFilterLookupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes null as userState, so a Completed handler cannot tell two calls started through
        /// this overload apart.
        /// </summary>
        public void GetAttributeFilterLookupAsync(System.Data.DataSet dSession, int iField, int iYear, string strFilter, int s0, int s1, int s2, int s3, int s4, int s5, int s6, int s7, int s8, int s9, int s10) {
            this.GetAttributeFilterLookupAsync(dSession, iField, iYear, strFilter, s0, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, null);
        }
        
        /// <summary>
        /// Runs after the call finishes, with arg holding the raw outcome. If no handler is
        /// attached, the result and any error are dropped, and the caller never learns of them.
        /// </summary>
        private void OnGetAttributeFilterLookupOperationCompleted(object arg) {
            if ((this.GetAttributeFilterLookupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array, error, cancel flag and user state are handed to the typed
                // args. Handlers need Error and Cancelled to tell a failed or cancelled call from
                // a real answer.
                this.GetAttributeFilterLookupCompleted(this, new GetAttributeFilterLookupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the session, so the returned DataSet depends on no other input from this
        /// side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLinesTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLinesTree(System.Data.DataSet dSession) {
            // Even a single argument goes in an object array, because Invoke takes its parameters
            // as an array in signature order.
            object[] results = this.Invoke("GetLinesTree", new object[] {
                        dSession});
            // A null reply passes through as null, so callers should expect that rather than an
            // empty DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Follows the same Begin pattern: nothing blocks here, and the reply is collected by
        /// passing this IAsyncResult to EndGetLinesTree.
        /// </summary>
        public System.IAsyncResult BeginGetLinesTree(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLinesTree", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <summary>
        /// Errors from the request are thrown here, not from BeginGetLinesTree.
        /// </summary>
        public System.Data.DataSet EndGetLinesTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// This field is separate from the other operations' fields, so each completion goes to its
        /// own handler and event and never to another operation's.
        /// </summary>
        public void GetLinesTreeAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetLinesTreeOperationCompleted == null)) {
                this.GetLinesTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinesTreeOperationCompleted);
            }
            this.InvokeAsync("GetLinesTree", new object[] {
                        dSession}, this.GetLinesTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Starts the call with a null userState; the Completed event still fires, but it has no
        /// token to match it to a particular call.
        /// </summary>
        public void GetLinesTreeAsync(System.Data.DataSet dSession) {
            this.GetLinesTreeAsync(dSession, null);
        }
        
        /// <summary>
        /// If GetLinesTreeCompleted has no subscribers when the reply arrives, the tree is thrown
        /// away.
        /// </summary>
        private void OnGetLinesTreeOperationCompleted(object arg) {
            if ((this.GetLinesTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLinesTreeCompleted(this, new GetLinesTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bare int taken from the server's reply. What a not-found or error value looks
        /// like is decided by the service, not by this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindLineFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindLineFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            object[] results = this.Invoke("FindLineFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName});
            // Unboxing needs slot 0 to hold a boxed int. A null would throw
            // NullReferenceException, and any other type would throw InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The folder id and name are sent in signature order; the result comes back only through
        /// EndFindLineFolder.
        /// </summary>
        public System.IAsyncResult BeginFindLineFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindLineFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, callback, asyncState);
        }
        
        /// <summary>
        /// The same unboxing rule applies to the value returned by EndInvoke.
        /// </summary>
        public int EndFindLineFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The client does no checks on iParentFolder or strFolderName. Both go to the server
        /// exactly as the caller passed them.
        /// </summary>
        public void FindLineFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            if ((this.FindLineFolderOperationCompleted == null)) {
                this.FindLineFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindLineFolderOperationCompleted);
            }
            this.InvokeAsync("FindLineFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindLineFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses a null userState, so a CancelAsync call on the base class cannot single out this
        /// request by its state.
        /// </summary>
        public void FindLineFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            this.FindLineFolderAsync(dSession, iParentFolder, strFolderName, null);
        }
        
        /// <summary>
        /// The typed args carry the raw results; the int is only read from them inside the handler.
        /// </summary>
        private void OnFindLineFolderOperationCompleted(object arg) {
            if ((this.FindLineFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindLineFolderCompleted(this, new FindLineFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal shape, with the new folder's name carried in a strNewFolderName
        /// element; renaming that parameter changes the element the server reads.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertLinesFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertLinesFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            object[] results = this.Invoke("InsertLinesFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            // The int returned is whatever the service answers; this line only unboxes it.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin variant: returns at once, and EndInsertLinesFolder must be called to get the int
        /// or the error.
        /// </summary>
        public System.IAsyncResult BeginInsertLinesFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertLinesFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, callback, asyncState);
        }
        
        public int EndInsertLinesFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Each call reuses the stored delegate; only the first call creates it.
        /// </summary>
        public void InsertLinesFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            if ((this.InsertLinesFolderOperationCompleted == null)) {
                this.InsertLinesFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertLinesFolderOperationCompleted);
            }
            this.InvokeAsync("InsertLinesFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertLinesFolderOperationCompleted, userState);
        }
        
        public void InsertLinesFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            this.InsertLinesFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        /// <summary>
        /// A folder insert that completes with no subscriber is silent, so the caller has no other
        /// way to see its outcome.
        /// </summary>
        private void OnInsertLinesFolderOperationCompleted(object arg) {
            if ((this.InsertLinesFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertLinesFolderCompleted(this, new InsertLinesFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// isChildFolder is an int rather than a bool, so it travels as an integer element and the
        /// client accepts any int value for it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateLinesFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLinesFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // The four values must stay in this order. iNewChildFolder and iNewParentFolder are
            // both ints, so swapping them would still compile but send the ids reversed.
            object[] results = this.Invoke("UpdateLinesFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Carries the same four arguments as the blocking call, followed by the callback and state
        /// that the base class keeps for EndUpdateLinesFolder.
        /// </summary>
        public System.IAsyncResult BeginUpdateLinesFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateLinesFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the server's int the same way as the blocking call, so it throws the same
        /// exceptions if slot 0 is null or of another type.
        /// </summary>
        public int EndUpdateLinesFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The completion delegate is created once and then shared by every later
        /// UpdateLinesFolderAsync call on this instance.
        /// </summary>
        public void UpdateLinesFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            if ((this.UpdateLinesFolderOperationCompleted == null)) {
                this.UpdateLinesFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLinesFolderOperationCompleted);
            }
            this.InvokeAsync("UpdateLinesFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateLinesFolderOperationCompleted, userState);
        }
        
        public void UpdateLinesFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            this.UpdateLinesFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
        
        /// <summary>
        /// Raises UpdateLinesFolderCompleted only if a handler is attached at the moment the reply
        /// arrives.
        /// </summary>
        private void OnUpdateLinesFolderOperationCompleted(object arg) {
            if ((this.UpdateLinesFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLinesFolderCompleted(this, new UpdateLinesFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and a single folder id, and reads an int answer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteLinesFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLinesFolder(System.Data.DataSet dSession, int iFolder) {
            object[] results = this.Invoke("DeleteLinesFolder", new object[] {
                        dSession,
                        iFolder});
            // If a successful reply held no int, unboxing would throw here rather than return a
            // default.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteLinesFolder(System.Data.DataSet dSession, int iFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLinesFolder", new object[] {
                        dSession,
                        iFolder}, callback, asyncState);
        }
        
        /// <summary>
        /// A failed delete request is thrown from this method, not from BeginDeleteLinesFolder.
        /// </summary>
        public int EndDeleteLinesFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The userState given here comes back in DeleteLinesFolderCompletedEventArgs so the
        /// handler can link the reply to this call.
        /// </summary>
        public void DeleteLinesFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            if ((this.DeleteLinesFolderOperationCompleted == null)) {
                this.DeleteLinesFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinesFolderOperationCompleted);
            }
            this.InvokeAsync("DeleteLinesFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteLinesFolderOperationCompleted, userState);
        }
        
        public void DeleteLinesFolderAsync(System.Data.DataSet dSession, int iFolder) {
            this.DeleteLinesFolderAsync(dSession, iFolder, null);
        }
        
        /// <summary>
        /// With no handler attached, a delete's result, including any error, is discarded.
        /// </summary>
        private void OnDeleteLinesFolderOperationCompleted(object arg) {
            if ((this.DeleteLinesFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinesFolderCompleted(this, new DeleteLinesFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// bLock is sent as an XML boolean element alongside iSetID. What the server does with it
        /// is outside this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLineHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLineHeader(System.Data.DataSet dSession, int iSetID, bool bLock) {
            // iSetID and bLock follow dSession in signature order, matching the element order the
            // attribute produces.
            object[] results = this.Invoke("GetLineHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts GetLineHeader without blocking; EndGetLineHeader returns the DataSet.
        /// </summary>
        public System.IAsyncResult BeginGetLineHeader(System.Data.DataSet dSession, int iSetID, bool bLock, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLineHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock}, callback, asyncState);
        }
        
        /// <summary>
        /// A null reply comes back as null, the same as from the blocking form.
        /// </summary>
        public System.Data.DataSet EndGetLineHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Stores the delegate on first use so every later GetLineHeaderAsync call uses the same
        /// completion path.
        /// </summary>
        public void GetLineHeaderAsync(System.Data.DataSet dSession, int iSetID, bool bLock, object userState) {
            if ((this.GetLineHeaderOperationCompleted == null)) {
                this.GetLineHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLineHeaderOperationCompleted);
            }
            this.InvokeAsync("GetLineHeader", new object[] {
                        dSession,
                        iSetID,
                        bLock}, this.GetLineHeaderOperationCompleted, userState);
        }
        
        public void GetLineHeaderAsync(System.Data.DataSet dSession, int iSetID, bool bLock) {
            this.GetLineHeaderAsync(dSession, iSetID, bLock, null);
        }
        
        /// <summary>
        /// Hands the outcome to GetLineHeaderCompleted subscribers. If there are none, the header
        /// data is lost.
        /// </summary>
        private void OnGetLineHeaderOperationCompleted(object arg) {
            if ((this.GetLineHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLineHeaderCompleted(this, new GetLineHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up by line name and returns an int from the service. The client adds nothing to
        /// the string before sending it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupLineHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupLineHeader(System.Data.DataSet dSession, string strLineName) {
            object[] results = this.Invoke("LookupLineHeader", new object[] {
                        dSession,
                        strLineName});
            // Unboxing rule: slot 0 must be a boxed int, or this line throws.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin variant of the name lookup; the int is read through EndLookupLineHeader.
        /// </summary>
        public System.IAsyncResult BeginLookupLineHeader(System.Data.DataSet dSession, string strLineName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupLineHeader", new object[] {
                        dSession,
                        strLineName}, callback, asyncState);
        }
        
        public int EndLookupLineHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// userState is held by the base class until completion and then handed back unchanged in
        /// the event args.
        /// </summary>
        public void LookupLineHeaderAsync(System.Data.DataSet dSession, string strLineName, object userState) {
            if ((this.LookupLineHeaderOperationCompleted == null)) {
                this.LookupLineHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupLineHeaderOperationCompleted);
            }
            this.InvokeAsync("LookupLineHeader", new object[] {
                        dSession,
                        strLineName}, this.LookupLineHeaderOperationCompleted, userState);
        }
        
        public void LookupLineHeaderAsync(System.Data.DataSet dSession, string strLineName) {
            this.LookupLineHeaderAsync(dSession, strLineName, null);
        }
        
        /// <summary>
        /// The int from the lookup reaches callers only through LookupLineHeaderCompleted.
        /// </summary>
        private void OnLookupLineHeaderOperationCompleted(object arg) {
            if ((this.LookupLineHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupLineHeaderCompleted(this, new LookupLineHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two strings after the parent folder id, strNewLineID and then strNewLineName, and
        /// sends them as separately named elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertLinesHeader", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertLinesHeader(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName) {
            // The array order must match the signature. Swapping the two strings here would
            // compile and send the id and name reversed without any error.
            object[] results = this.Invoke("InsertLinesHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same four arguments as the blocking call; the result is read through
        /// EndInsertLinesHeader.
        /// </summary>
        public System.IAsyncResult BeginInsertLinesHeader(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertLinesHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName}, callback, asyncState);
        }
        
        public int EndInsertLinesHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The event-based form keeps the same argument order, and its completion goes only to
        /// InsertLinesHeaderCompleted.
        /// </summary>
        public void InsertLinesHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, object userState) {
            if ((this.InsertLinesHeaderOperationCompleted == null)) {
                this.InsertLinesHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertLinesHeaderOperationCompleted);
            }
            this.InvokeAsync("InsertLinesHeader", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName}, this.InsertLinesHeaderOperationCompleted, userState);
        }
        
        public void InsertLinesHeaderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName) {
            this.InsertLinesHeaderAsync(dSession, iParentFolder, strNewLineID, strNewLineName, null);
        }
        
        /// <summary>
        /// A completed insert with no subscriber leaves the caller unaware of the new id or of a
        /// failure.
        /// </summary>
        private void OnInsertLinesHeaderOperationCompleted(object arg) {
            if ((this.InsertLinesHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertLinesHeaderCompleted(this, new InsertLinesHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes five arguments, with iLineToCopy last, after the parent folder and the new line's
        /// id and name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DuplicateLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DuplicateLines(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, int iLineToCopy) {
            // Ints and strings alternate here, so a reordering that keeps the types in place, such
            // as swapping the two strings, would not be caught by the compiler.
            object[] results = this.Invoke("DuplicateLines", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName,
                        iLineToCopy});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of DuplicateLines, with the callback and state after the five operation
        /// arguments.
        /// </summary>
        public System.IAsyncResult BeginDuplicateLines(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, int iLineToCopy, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DuplicateLines", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName,
                        iLineToCopy}, callback, asyncState);
        }
        
        /// <summary>
        /// Any error from the duplicate request is thrown here when EndInvoke runs.
        /// </summary>
        public int EndDuplicateLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The stored delegate is created lazily on the first DuplicateLinesAsync call and then
        /// reused for every later call.
        /// </summary>
        public void DuplicateLinesAsync(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, int iLineToCopy, object userState) {
            if ((this.DuplicateLinesOperationCompleted == null)) {
                this.DuplicateLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateLinesOperationCompleted);
            }
            this.InvokeAsync("DuplicateLines", new object[] {
                        dSession,
                        iParentFolder,
                        strNewLineID,
                        strNewLineName,
                        iLineToCopy}, this.DuplicateLinesOperationCompleted, userState);
        }
        
        public void DuplicateLinesAsync(System.Data.DataSet dSession, int iParentFolder, string strNewLineID, string strNewLineName, int iLineToCopy) {
            this.DuplicateLinesAsync(dSession, iParentFolder, strNewLineID, strNewLineName, iLineToCopy, null);
        }
        
        /// <summary>
        /// DuplicateLinesCompleted is raised only if a handler is attached; otherwise the result is
        /// dropped.
        /// </summary>
        private void OnDuplicateLinesOperationCompleted(object arg) {
            if ((this.DuplicateLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DuplicateLinesCompleted(this, new DuplicateLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends both a name and a label for the item, while RenameLineFolder below sends only a
        /// label.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameLineSet", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameLineSet(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            // strItemName and strItemLabel are both strings, so their positions must follow the
            // signature or the server gets them swapped.
            object[] results = this.Invoke("RenameLineSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginRenameLineSet(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameLineSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the int reply exactly as the blocking RenameLineSet does.
        /// </summary>
        public int EndRenameLineSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The userState passed in comes back in RenameLineSetCompletedEventArgs.
        /// </summary>
        public void RenameLineSetAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel, object userState) {
            if ((this.RenameLineSetOperationCompleted == null)) {
                this.RenameLineSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameLineSetOperationCompleted);
            }
            this.InvokeAsync("RenameLineSet", new object[] {
                        dSession,
                        iItemID,
                        strItemName,
                        strItemLabel}, this.RenameLineSetOperationCompleted, userState);
        }
        
        public void RenameLineSetAsync(System.Data.DataSet dSession, int iItemID, string strItemName, string strItemLabel) {
            this.RenameLineSetAsync(dSession, iItemID, strItemName, strItemLabel, null);
        }
        
        /// <summary>
        /// Without a subscriber, the rename's result and any error are not reported anywhere.
        /// </summary>
        private void OnRenameLineSetOperationCompleted(object arg) {
            if ((this.RenameLineSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameLineSetCompleted(this, new RenameLineSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Renames with an item id and a label only; there is no separate name argument, unlike
        /// RenameLineSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RenameLineFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RenameLineFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            // Three arguments in signature order: session, item id, label.
            object[] results = this.Invoke("RenameLineFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginRenameLineFolder(System.Data.DataSet dSession, int iItemID, string strItemLabel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameLineFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, callback, asyncState);
        }
        
        /// <summary>
        /// Errors from the folder rename are thrown here, at EndInvoke, not when the call starts.
        /// </summary>
        public int EndRenameLineFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Creates the completion delegate on the first call and reuses it for later calls.
        /// </summary>
        public void RenameLineFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel, object userState) {
            if ((this.RenameLineFolderOperationCompleted == null)) {
                this.RenameLineFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameLineFolderOperationCompleted);
            }
            this.InvokeAsync("RenameLineFolder", new object[] {
                        dSession,
                        iItemID,
                        strItemLabel}, this.RenameLineFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Starts the rename with a null userState, which leaves the handler nothing to tell
        /// concurrent renames apart.
        /// </summary>
        public void RenameLineFolderAsync(System.Data.DataSet dSession, int iItemID, string strItemLabel) {
            this.RenameLineFolderAsync(dSession, iItemID, strItemLabel, null);
        }
        
        /// <summary>
        /// Runs when the rename completes and forwards the raw outcome to
        /// RenameLineFolderCompleted.
        /// </summary>
        private void OnRenameLineFolderOperationCompleted(object arg) {
            if ((this.RenameLineFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the raw results, error, cancel flag and state; the int
                // result is taken from them in the handler, not here.
                this.RenameLineFolderCompleted(this, new RenameLineFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
