/*
 * Wraps remote SOAP operations on DalsaNex as client methods: string and entity string settings,
 * setting deletion, database version, account types, book codes, segment trees, published report
 * properties and published segment IDs. Most operations come in four forms. The blocking form
 * passes its arguments to Invoke in declared order and unboxes the first result. The Begin/End
 * pair does the same across an IAsyncResult the caller must hand back. The Async form queues the
 * call with InvokeAsync and sends completion through a private On...Completed handler, which
 * builds typed event args and calls a raise_ method only when the matching lowercase completion
 * field is non-null. Every operation sends a DataSet session as its first argument.
 */
namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

		/// <remarks/>
        public System.IAsyncResult BeginStoreStringSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, System.AsyncCallback callback, object asyncState) {
            // Starts StoreStringSetting without blocking the caller. With wrapped literal SOAP,
            // the array entries become child elements of the request in this order, so the order
            // must match the parameters of the attributed StoreStringSetting method. Keep the
            // returned IAsyncResult: it is the only way to get the int result through
            // EndStoreStringSetting.
            return this.BeginInvoke("StoreStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue}, callback, asyncState);
        }

        /// <remarks/>
        public int EndStoreStringSetting(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the response has not arrived yet. Any SOAP fault or transport
            // error from the call is thrown here, not from the Begin method.
            object[] results = this.EndInvoke(asyncResult);
            // The return value is always at index 0 of the results array. The unboxing cast needs
            // a boxed int, which the deserializer builds from the declared int return type.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void StoreStringSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, object userState) {
            // The callback delegate is created on the first async call and kept in this field.
            // Later StoreStringSetting async calls on the same instance reuse it instead of
            // allocating a new delegate each time.
            if ((this.StoreStringSettingOperationCompleted == null)) {
                this.StoreStringSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreStringSettingOperationCompleted);
            }
            // InvokeAsync returns at once. When the call succeeds, fails or is cancelled, the
            // callback receives an InvokeCompletedEventArgs, posted through the synchronization
            // context captured at this call, such as the UI thread of a forms application.
            this.InvokeAsync("StoreStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue}, this.StoreStringSettingOperationCompleted, userState);
        }

        /// <remarks/>
        public void StoreStringSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue) {
            // Passing null as userState means subscribers can't tell this call apart from others
            // by its state object, and CancelAsync can't single it out.
            this.StoreStringSettingAsync(dSession, iSetting, bEnable, strValue, null);
        }

        /// <summary>
        /// Runs once for each finished StoreStringSettingAsync call and turns the general
        /// completion data into the operation's own event args.
        /// </summary>
        private void OnStoreStringSettingOperationCompleted(object arg) {
            // If nothing is set on storeStringSettingCompleted, the outcome, including any error,
            // is dropped without notice. Callers of the Async form therefore need to subscribe
            // before starting the call.
            if ((this.storeStringSettingCompleted != null)) {
                // The cast holds because InvokeAsync hands its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged, so subscribers
                // see the same error and state object the infrastructure recorded.
                this.raise_StoreStringSettingCompleted(this, new StoreStringSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreEntityStringSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreEntityStringSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, int iTargetEntity) {
            // Invoke blocks until the service answers. It finds this method's SOAP attribute
            // through the name string, so the string must stay equal to the method name or the
            // call fails before anything is sent. Compared with StoreStringSetting, this adds
            // iTargetEntity as a fifth element.
            object[] results = this.Invoke("StoreEntityStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue,
                        iTargetEntity});
            // A fault returned by the service surfaces as an exception from Invoke, so this cast
            // only runs on a successful reply.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginStoreEntityStringSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, int iTargetEntity, System.AsyncCallback callback, object asyncState) {
            // The same five values, in the same order as the blocking form, feed BeginInvoke. A
            // callback passed here runs on a worker thread, unlike the Async form, which posts to
            // the captured context.
            return this.BeginInvoke("StoreEntityStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue,
                        iTargetEntity}, callback, asyncState);
        }

        /// <remarks/>
        public int EndStoreEntityStringSetting(System.IAsyncResult asyncResult) {
            // Passing an IAsyncResult from a different Begin method reads the wrong call's
            // results, so pair it with BeginStoreEntityStringSetting.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void StoreEntityStringSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, int iTargetEntity, object userState) {
            // The delegate is cached in its own field, separate from the StoreStringSetting one,
            // so each operation routes its completions to its own handler.
            if ((this.StoreEntityStringSettingOperationCompleted == null)) {
                this.StoreEntityStringSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreEntityStringSettingOperationCompleted);
            }
            // The operation name passed to InvokeAsync decides which SOAP action is sent. The
            // cached delegate decides which handler, and so which event, reports the result.
            this.InvokeAsync("StoreEntityStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue,
                        iTargetEntity}, this.StoreEntityStringSettingOperationCompleted, userState);
        }

        /// <remarks/>
        public void StoreEntityStringSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, int iTargetEntity) {
            // A convenience overload that forwards every argument unchanged and adds a null
            // userState.
            this.StoreEntityStringSettingAsync(dSession, iSetting, bEnable, strValue, iTargetEntity, null);
        }

        private void OnStoreEntityStringSettingOperationCompleted(object arg) {
            // Completion reaches subscribers only through raise_StoreEntityStringSettingCompleted,
            // and only when storeEntityStringSettingCompleted is non-null at the time the call
            // finishes.
            if ((this.storeEntityStringSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The new args carry the raw results array. Index 0 still holds the boxed int
                // return value, or nothing useful when Error is set.
                this.raise_StoreEntityStringSettingCompleted(this, new StoreEntityStringSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteSetting(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Both DataSets are serialized into the request body. updateSet is not a ref
            // parameter, so nothing the service does to it comes back; only the int in results[0]
            // returns.
            object[] results = this.Invoke("DeleteSetting", new object[] {
                        dSession,
                        updateSet});
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginDeleteSetting(System.Data.DataSet dSession, System.Data.DataSet updateSet, System.AsyncCallback callback, object asyncState) {
            // Same two-argument order as the blocking DeleteSetting. Passing the two DataSets the
            // other way round still compiles, because they share a type, but it sends a different
            // request.
            return this.BeginInvoke("DeleteSetting", new object[] {
                        dSession,
                        updateSet}, callback, asyncState);
        }

        /// <remarks/>
        public int EndDeleteSetting(System.IAsyncResult asyncResult) {
            // Rethrows any error from the remote DeleteSetting, so a caller using a callback must
            // still call this inside a try block to learn of failures.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void DeleteSettingAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            // The DeleteSetting completion delegate is created lazily, the same way as the other
            // operations in this class.
            if ((this.DeleteSettingOperationCompleted == null)) {
                this.DeleteSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSettingOperationCompleted);
            }
            // updateSet is serialized when the request is written, so changing it after this call
            // returns and before the request goes out can change what is sent.
            this.InvokeAsync("DeleteSetting", new object[] {
                        dSession,
                        updateSet}, this.DeleteSettingOperationCompleted, userState);
        }

        /// <remarks/>
        public void DeleteSettingAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Forwards with a null userState.
            this.DeleteSettingAsync(dSession, updateSet, null);
        }

        private void OnDeleteSettingOperationCompleted(object arg) {
            // When no handler is attached to deleteSettingCompleted, a failed delete raises
            // nothing the caller can see.
            if ((this.deleteSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // DeleteSettingCompletedEventArgs receives the same four values every handler in
                // this class passes on.
                this.raise_DeleteSettingCompleted(this, new DeleteSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDatabaseVersion", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetDatabaseVersion(System.Data.DataSet dSession) {
            // Sends only the session DataSet; the request element carries one child.
            object[] results = this.Invoke("GetDatabaseVersion", new object[] {
                        dSession});
            // The answer is read as a decimal. For example, a reply of 3.2 arrives as a boxed 3.2m
            // and unboxes cleanly, but casting to double here would throw, because unboxing needs
            // the exact boxed type.
            return ((decimal)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetDatabaseVersion(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Same single argument as the blocking form. The decimal is available only after
            // EndGetDatabaseVersion.
            return this.BeginInvoke("GetDatabaseVersion", new object[] {
                        dSession}, callback, asyncState);
        }

        /// <remarks/>
        public decimal EndGetDatabaseVersion(System.IAsyncResult asyncResult) {
            // Waits for and unwraps the reply started by BeginGetDatabaseVersion.
            object[] results = this.EndInvoke(asyncResult);
            return ((decimal)(results[0]));
        }

        /// <remarks/>
        public void GetDatabaseVersionAsync(System.Data.DataSet dSession, object userState) {
            // The delegate is created on first use and reused by later GetDatabaseVersion async
            // calls.
            if ((this.GetDatabaseVersionOperationCompleted == null)) {
                this.GetDatabaseVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDatabaseVersionOperationCompleted);
            }
            // The userState given by the caller is carried to the completion event unchanged and
            // can be used there to match the reply to its request.
            this.InvokeAsync("GetDatabaseVersion", new object[] {
                        dSession}, this.GetDatabaseVersionOperationCompleted, userState);
        }

        /// <remarks/>
        public void GetDatabaseVersionAsync(System.Data.DataSet dSession) {
            // Forwards with a null userState.
            this.GetDatabaseVersionAsync(dSession, null);
        }

        private void OnGetDatabaseVersionOperationCompleted(object arg) {
            // getDatabaseVersionCompleted decides whether the version reply is reported at all.
            if ((this.getDatabaseVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results go into GetDatabaseVersionCompletedEventArgs. The decimal is
                // still boxed at index 0 of the array it holds.
                this.raise_GetDatabaseVersionCompleted(this, new GetDatabaseVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetAccountTypes", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountTypes(System.Data.DataSet dSession) {
            // Asks the service for account types with only the session as input.
            object[] results = this.Invoke("GetAccountTypes", new object[] {
                        dSession});
            // The DataSet returned here is deserialized from the response XML. It is a new object,
            // separate from the dSession passed in.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAccountTypes(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must go to EndGetAccountTypes to receive the DataSet.
            return this.BeginInvoke("GetAccountTypes", new object[] {
                        dSession}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetAccountTypes(System.IAsyncResult asyncResult) {
            // Blocks until GetAccountTypes completes, then yields the deserialized DataSet or
            // throws the call's error.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetAccountTypesAsync(System.Data.DataSet dSession, object userState) {
            // The GetAccountTypes completion delegate is cached on first use.
            if ((this.GetAccountTypesOperationCompleted == null)) {
                this.GetAccountTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountTypesOperationCompleted);
            }
            // Queues GetAccountTypes. The DataSet result reaches subscribers later through
            // OnGetAccountTypesOperationCompleted.
            this.InvokeAsync("GetAccountTypes", new object[] {
                        dSession}, this.GetAccountTypesOperationCompleted, userState);
        }

        /// <remarks/>
        public void GetAccountTypesAsync(System.Data.DataSet dSession) {
            // Forwards with a null userState.
            this.GetAccountTypesAsync(dSession, null);
        }

        private void OnGetAccountTypesOperationCompleted(object arg) {
            // Nothing is raised unless getAccountTypesCompleted is set.
            if ((this.getAccountTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAccountTypesCompletedEventArgs gets the results array, whose first entry is
                // the returned DataSet.
                this.raise_GetAccountTypesCompleted(this, new GetAccountTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetBookCodes", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBookCodes(System.Data.DataSet dSession, bool bActiveOnly) {
            // bActiveOnly is written as an XML boolean element after the session. The whole result
            // arrives as one DataSet.
            object[] results = this.Invoke("GetBookCodes", new object[] {
                        dSession,
                        bActiveOnly});
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetBookCodes(System.Data.DataSet dSession, bool bActiveOnly, System.AsyncCallback callback, object asyncState) {
            // Begin form of GetBookCodes, with the same session-then-flag order.
            return this.BeginInvoke("GetBookCodes", new object[] {
                        dSession,
                        bActiveOnly}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetBookCodes(System.IAsyncResult asyncResult) {
            // Unboxing is not involved here. The cast only checks that results[0] is a DataSet
            // reference.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetBookCodesAsync(System.Data.DataSet dSession, bool bActiveOnly, object userState) {
            // The GetBookCodes completion delegate is created once and kept for reuse.
            if ((this.GetBookCodesOperationCompleted == null)) {
                this.GetBookCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBookCodesOperationCompleted);
            }
            // Returns immediately; book codes are delivered through the completion event.
            this.InvokeAsync("GetBookCodes", new object[] {
                        dSession,
                        bActiveOnly}, this.GetBookCodesOperationCompleted, userState);
        }

        /// <remarks/>
        public void GetBookCodesAsync(System.Data.DataSet dSession, bool bActiveOnly) {
            // Forwards with a null userState.
            this.GetBookCodesAsync(dSession, bActiveOnly, null);
        }

        private void OnGetBookCodesOperationCompleted(object arg) {
            // Book code results are reported only when getBookCodesCompleted is non-null.
            if ((this.getBookCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results for GetBookCodes subscribers.
                this.raise_GetBookCodesCompleted(this, new GetBookCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateBookCodes", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateBookCodes(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Sends updateSet alongside the session and reads back a single int. The shape matches
            // DeleteSetting, but the SOAP action differs.
            object[] results = this.Invoke("UpdateBookCodes", new object[] {
                        dSession,
                        updateSet});
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginUpdateBookCodes(System.Data.DataSet dSession, System.Data.DataSet updateSet, System.AsyncCallback callback, object asyncState) {
            // Begin form of UpdateBookCodes; both DataSets share a type, so argument order
            // matters.
            return this.BeginInvoke("UpdateBookCodes", new object[] {
                        dSession,
                        updateSet}, callback, asyncState);
        }

        /// <remarks/>
        public int EndUpdateBookCodes(System.IAsyncResult asyncResult) {
            // Returns the int reply, or throws the call's error.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void UpdateBookCodesAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            // Lazily creates the UpdateBookCodes completion delegate.
            if ((this.UpdateBookCodesOperationCompleted == null)) {
                this.UpdateBookCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBookCodesOperationCompleted);
            }
            // Queues UpdateBookCodes. Completion is reported through
            // OnUpdateBookCodesOperationCompleted.
            this.InvokeAsync("UpdateBookCodes", new object[] {
                        dSession,
                        updateSet}, this.UpdateBookCodesOperationCompleted, userState);
        }

        /// <remarks/>
        public void UpdateBookCodesAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Forwards with a null userState.
            this.UpdateBookCodesAsync(dSession, updateSet, null);
        }

        private void OnUpdateBookCodesOperationCompleted(object arg) {
            // The outcome is dropped unless updateBookCodesCompleted is set.
            if ((this.updateBookCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds UpdateBookCodesCompletedEventArgs from the four completion values.
                this.raise_UpdateBookCodesCompleted(this, new UpdateBookCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindInTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FindInTree(System.Data.DataSet dSession, int iSegmentSet, int iParent, int iChild) {
            // The three ints go in the order iSegmentSet, iParent, iChild. Swapping iParent and
            // iChild compiles, because they share a type, but sends a different question to the
            // service.
            object[] results = this.Invoke("FindInTree", new object[] {
                        dSession,
                        iSegmentSet,
                        iParent,
                        iChild});
            // The reply is unboxed as bool, which needs a boxed Boolean at results[0].
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginFindInTree(System.Data.DataSet dSession, int iSegmentSet, int iParent, int iChild, System.AsyncCallback callback, object asyncState) {
            // Same four values, in the same order, as the blocking FindInTree.
            return this.BeginInvoke("FindInTree", new object[] {
                        dSession,
                        iSegmentSet,
                        iParent,
                        iChild}, callback, asyncState);
        }

        /// <remarks/>
        public bool EndFindInTree(System.IAsyncResult asyncResult) {
            // Yields the bool reply for the matching BeginFindInTree, or throws its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void FindInTreeAsync(System.Data.DataSet dSession, int iSegmentSet, int iParent, int iChild, object userState) {
            // The FindInTree completion delegate is created on first use.
            if ((this.FindInTreeOperationCompleted == null)) {
                this.FindInTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindInTreeOperationCompleted);
            }
            // Queues the tree lookup; the bool answer arrives through the completion event.
            this.InvokeAsync("FindInTree", new object[] {
                        dSession,
                        iSegmentSet,
                        iParent,
                        iChild}, this.FindInTreeOperationCompleted, userState);
        }

        /// <remarks/>
        public void FindInTreeAsync(System.Data.DataSet dSession, int iSegmentSet, int iParent, int iChild) {
            // Forwards with a null userState.
            this.FindInTreeAsync(dSession, iSegmentSet, iParent, iChild, null);
        }

        private void OnFindInTreeOperationCompleted(object arg) {
            // FindInTree results are reported only when findInTreeCompleted is non-null.
            if ((this.findInTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the four completion values into FindInTreeCompletedEventArgs.
                this.raise_FindInTreeCompleted(this, new FindInTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSegments", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSegments(System.Data.DataSet dSession, int iSegmentSet, int iFilter) {
            // iSegmentSet and iFilter follow the session in this order and are serialized as int
            // elements.
            object[] results = this.Invoke("GetSegments", new object[] {
                        dSession,
                        iSegmentSet,
                        iFilter});
            // The segments come back as one deserialized DataSet at results[0].
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetSegments(System.Data.DataSet dSession, int iSegmentSet, int iFilter, System.AsyncCallback callback, object asyncState) {
            // Begin form of GetSegments, with the same three arguments in the same order.
            return this.BeginInvoke("GetSegments", new object[] {
                        dSession,
                        iSegmentSet,
                        iFilter}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetSegments(System.IAsyncResult asyncResult) {
            // Ends the call begun by BeginGetSegments and returns its DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetSegmentsAsync(System.Data.DataSet dSession, int iSegmentSet, int iFilter, object userState) {
            // Caches the GetSegments completion delegate.
            if ((this.GetSegmentsOperationCompleted == null)) {
                this.GetSegmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentsOperationCompleted);
            }
            // Queues GetSegments; OnGetSegmentsOperationCompleted handles the reply.
            this.InvokeAsync("GetSegments", new object[] {
                        dSession,
                        iSegmentSet,
                        iFilter}, this.GetSegmentsOperationCompleted, userState);
        }

        /// <remarks/>
        public void GetSegmentsAsync(System.Data.DataSet dSession, int iSegmentSet, int iFilter) {
            // Forwards with a null userState.
            this.GetSegmentsAsync(dSession, iSegmentSet, iFilter, null);
        }

        private void OnGetSegmentsOperationCompleted(object arg) {
            // Segment results are reported only when getSegmentsCompleted is set.
            if ((this.getSegmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the GetSegments results for subscribers.
                this.raise_GetSegmentsCompleted(this, new GetSegmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPublishedReportProperties", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPublishedReportProperties(System.Data.DataSet dSession, int iNumSegs, int iReportID) {
            // iNumSegs comes before iReportID. Both are ints, so swapping them compiles and
            // changes the request.
            object[] results = this.Invoke("GetPublishedReportProperties", new object[] {
                        dSession,
                        iNumSegs,
                        iReportID});
            // Returns the report properties as a DataSet deserialized from the reply.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetPublishedReportProperties(System.Data.DataSet dSession, int iNumSegs, int iReportID, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same order: session, iNumSegs, iReportID.
            return this.BeginInvoke("GetPublishedReportProperties", new object[] {
                        dSession,
                        iNumSegs,
                        iReportID}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetPublishedReportProperties(System.IAsyncResult asyncResult) {
            // Completes the call started by BeginGetPublishedReportProperties.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetPublishedReportPropertiesAsync(System.Data.DataSet dSession, int iNumSegs, int iReportID, object userState) {
            // Creates the delegate for this operation on first use.
            if ((this.GetPublishedReportPropertiesOperationCompleted == null)) {
                this.GetPublishedReportPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedReportPropertiesOperationCompleted);
            }
            // Queues the request; the reply goes to
            // OnGetPublishedReportPropertiesOperationCompleted.
            this.InvokeAsync("GetPublishedReportProperties", new object[] {
                        dSession,
                        iNumSegs,
                        iReportID}, this.GetPublishedReportPropertiesOperationCompleted, userState);
        }

        /// <remarks/>
        public void GetPublishedReportPropertiesAsync(System.Data.DataSet dSession, int iNumSegs, int iReportID) {
            // Forwards with a null userState.
            this.GetPublishedReportPropertiesAsync(dSession, iNumSegs, iReportID, null);
        }

        private void OnGetPublishedReportPropertiesOperationCompleted(object arg) {
            // Nothing is raised unless getPublishedReportPropertiesCompleted is non-null.
            if ((this.getPublishedReportPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args for published report property subscribers.
                this.raise_GetPublishedReportPropertiesCompleted(this, new GetPublishedReportPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPublishedSegmentIDs", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPublishedSegmentIDs(System.Data.DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges, int iScenario, string strLookupSeg, bool bActiveOnly, bool bSystem, int iPublishedReport, int iCompany) {
            // Eleven values go out by position. Four bools, five ints and one string sit next to
            // one another, so swapping two same-typed neighbours such as bShowSummary and
            // bShowRanges, or iPublishedReport and iCompany, still compiles but changes the
            // request.
            object[] results = this.Invoke("GetPublishedSegmentIDs", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        bActiveOnly,
                        bSystem,
                        iPublishedReport,
                        iCompany});
            // The reply DataSet is taken from index 0, the same as for every other DataSet
            // operation here.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetPublishedSegmentIDs(System.Data.DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges, int iScenario, string strLookupSeg, bool bActiveOnly, bool bSystem, int iPublishedReport, int iCompany, System.AsyncCallback callback, object asyncState) {
            // Must list the eleven values in exactly the blocking form's order, followed by
            // callback and asyncState, which BeginInvoke takes separately.
            return this.BeginInvoke("GetPublishedSegmentIDs", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        bActiveOnly,
                        bSystem,
                        iPublishedReport,
                        iCompany}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetPublishedSegmentIDs(System.IAsyncResult asyncResult) {
            // Blocks until the segment ID call completes, then casts its DataSet reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetPublishedSegmentIDsAsync(System.Data.DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges, int iScenario, string strLookupSeg, bool bActiveOnly, bool bSystem, int iPublishedReport, int iCompany, object userState) {
            // Lazily creates the GetPublishedSegmentIDs completion delegate.
            if ((this.GetPublishedSegmentIDsOperationCompleted == null)) {
                this.GetPublishedSegmentIDsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedSegmentIDsOperationCompleted);
            }
            // Same eleven-value order again; userState is passed beside the array, not inside it.
            this.InvokeAsync("GetPublishedSegmentIDs", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        bActiveOnly,
                        bSystem,
                        iPublishedReport,
                        iCompany}, this.GetPublishedSegmentIDsOperationCompleted, userState);
        }

        /// <remarks/>
        public void GetPublishedSegmentIDsAsync(System.Data.DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges, int iScenario, string strLookupSeg, bool bActiveOnly, bool bSystem, int iPublishedReport, int iCompany) {
            // Forwards all eleven arguments unchanged with a null userState.
            this.GetPublishedSegmentIDsAsync(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges, iScenario, strLookupSeg, bActiveOnly, bSystem, iPublishedReport, iCompany, null);
        }

        private void OnGetPublishedSegmentIDsOperationCompleted(object arg) {
            // Segment ID results are reported only when getPublishedSegmentIDsCompleted is set.
            if ((this.getPublishedSegmentIDsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion values in GetPublishedSegmentIDsCompletedEventArgs and
                // raises them through raise_GetPublishedSegmentIDsCompleted.
                this.raise_GetPublishedSegmentIDsCompleted(this, new GetPublishedSegmentIDsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
