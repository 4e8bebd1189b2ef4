/*
 * Forwards calls for imports, import specifications, import batches, line-item recalculation,
 * dashboard settings and user lists to a remote SOAP service, using the base
 * SoapHttpClientProtocol to send each one as a wrapped, literal document message. An operation can
 * have up to three forms: a blocking call that goes through Invoke and casts the first returned
 * value, a Begin/End pair built on BeginInvoke and EndInvoke, and an event-style Async call built
 * on InvokeAsync. The event-style path keeps one SendOrPostCallback per operation in a field. That
 * callback is built on first use and then reused; it copies the raw InvokeCompletedEventArgs into
 * an operation-specific args object and passes it to the matching raise_ method. Every call takes
 * a dSession DataSet as its first argument and passes it through unchanged.
 */
namespace TorviTo
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts ImportCustomItemData without blocking and returns nothing, so the outcome is only
        /// seen when the completion callback fires. The values are packed in the order dSession,
        /// dOptionsSet, dImport. The base class binds them by position to the declared parameters
        /// of the method named by the string, so this order must match that signature.
        /// </summary>
        public void ImportCustomItemDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, object userState) {
            // The callback delegate is built only on the first event-style call and stored in the
            // field. Every later call reuses the same delegate instead of allocating a new one.
            if ((this.ImportCustomItemDataOperationCompleted == null)) {
                this.ImportCustomItemDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportCustomItemDataOperationCompleted);
            }
            // InvokeAsync returns at once. Completion is posted back through the synchronization
            // context that is current at this call, so a call started on a UI thread gets its
            // completion on that thread. userState comes back unchanged in the completion args,
            // which lets a handler tell overlapping calls apart.
            this.InvokeAsync("ImportCustomItemData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, this.ImportCustomItemDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes a null userState. With that state, a completion handler has nothing to tell two
        /// overlapping ImportCustomItemData calls apart.
        /// </summary>
        public void ImportCustomItemDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            this.ImportCustomItemDataAsync(dSession, dOptionsSet, dImport, null);
        }
        
        /// <summary>
        /// InvokeAsync hands an InvokeCompletedEventArgs to this callback, so the cast matches the
        /// only caller wired up through the field.
        /// </summary>
        private void OnImportCustomItemDataOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Error and Cancelled are not checked here. A failed or cancelled call is still
            // reported through the same raise_ method, with the exception or cancel flag carried
            // inside the typed args next to Results and UserState.
            this.raise_ImportCustomItemDataCompleted(this, new ImportCustomItemDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// The attribute sets the SOAP action and the request and response namespaces. Wrapped
        /// means the three DataSets travel as child elements of one element named after the
        /// operation. Literal means they are written by schema, without SOAP section-5 encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ImportCapitalData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ImportCapitalData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            // Invoke blocks the calling thread until the reply arrives. A SOAP fault from the
            // server is thrown here as a SoapException, and an HTTP or network failure as a
            // WebException.
            object[] results = this.Invoke("ImportCapitalData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport});
            // The reply's return value sits at index 0 of the results array. The unboxing cast
            // throws InvalidCastException if that element is not an int, and
            // NullReferenceException if it is null.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request as ImportCapitalData but returns an IAsyncResult at once.
        /// callback runs when the reply is in, and asyncState is exposed as the result's
        /// AsyncState. Each call should be paired with EndImportCapitalData on the returned object.
        /// </summary>
        public System.IAsyncResult BeginImportCapitalData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ImportCapitalData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the request is still running. Any fault or transport error from the
        /// Begin path is rethrown here, not in the callback. The int is then read from index 0, as
        /// in the blocking form.
        /// </summary>
        public int EndImportCapitalData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-style form of ImportCapitalData. It has no IAsyncResult and no return value, and
        /// the int result reaches the caller only through OnImportCapitalDataOperationCompleted.
        /// </summary>
        public void ImportCapitalDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, object userState) {
            // Same lazy, reuse-once setup as for the other event-style calls. The field is only
            // read and written here and never reset.
            if ((this.ImportCapitalDataOperationCompleted == null)) {
                this.ImportCapitalDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportCapitalDataOperationCompleted);
            }
            this.InvokeAsync("ImportCapitalData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, this.ImportCapitalDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null userState overload. Completion args for calls started through it carry null as
        /// UserState.
        /// </summary>
        public void ImportCapitalDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            this.ImportCapitalDataAsync(dSession, dOptionsSet, dImport, null);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs from InvokeAsync for ImportCapitalData. The
        /// Results array is handed on without reading index 0 here.
        /// </summary>
        private void OnImportCapitalDataOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The raw results array is passed into the typed args object unconverted, so any
            // conversion to int happens inside that args type.
            this.raise_ImportCapitalDataCompleted(this, new ImportCapitalDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Unlike the two import calls above, this operation takes an int rather than a DataSet
        /// after dSession, and its reply is read as a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetImportSpecificationList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetImportSpecificationList(System.Data.DataSet dSession, int iType) {
            // Two values, dSession then iType, packed in the same positional order as the method's
            // parameters.
            object[] results = this.Invoke("GetImportSpecificationList", new object[] {
                        dSession,
                        iType});
            // A reference-type cast passes null through, so a null result element yields a null
            // DataSet rather than an exception. A non-DataSet value throws InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form for GetImportSpecificationList. The IAsyncResult must go back to
        /// EndGetImportSpecificationList, not to an End method of another operation.
        /// </summary>
        public System.IAsyncResult BeginGetImportSpecificationList(System.Data.DataSet dSession, int iType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetImportSpecificationList", new object[] {
                        dSession,
                        iType}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the request finishes if it has not already, rethrows any error from it, and
        /// then casts index 0 to DataSet just like the blocking call.
        /// </summary>
        public System.Data.DataSet EndGetImportSpecificationList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The DataSet result of this event-style call is delivered only in the completion args.
        /// Its lazy callback field is separate from every other operation's field.
        /// </summary>
        public void GetImportSpecificationListAsync(System.Data.DataSet dSession, int iType, object userState) {
            if ((this.GetImportSpecificationListOperationCompleted == null)) {
                this.GetImportSpecificationListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetImportSpecificationListOperationCompleted);
            }
            this.InvokeAsync("GetImportSpecificationList", new object[] {
                        dSession,
                        iType}, this.GetImportSpecificationListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload. It forwards iType unchanged to the four-argument form.
        /// </summary>
        public void GetImportSpecificationListAsync(System.Data.DataSet dSession, int iType) {
            this.GetImportSpecificationListAsync(dSession, iType, null);
        }
        
        /// <summary>
        /// Wraps the outcome of GetImportSpecificationList in its own typed args. Because each
        /// operation has its own callback, results of different operations are never mixed in one
        /// handler.
        /// </summary>
        private void OnGetImportSpecificationListOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetImportSpecificationListCompleted(this, new GetImportSpecificationListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Adds a string argument after iType. All three values go into the wrapped request element
        /// in declared order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupImportSpecification", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LookupImportSpecification(System.Data.DataSet dSession, int iType, string strName) {
            // strName is sent as given. Nothing here trims, checks or rejects it before the
            // request is made.
            object[] results = this.Invoke("LookupImportSpecification", new object[] {
                        dSession,
                        iType,
                        strName});
            // The lookup reply is cast from index 0. A null element becomes a null DataSet, so
            // callers that use the result directly must handle null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form with the same three request values followed by callback and asyncState. Those
        /// last two are used only on the client side and are never sent.
        /// </summary>
        public System.IAsyncResult BeginLookupImportSpecification(System.Data.DataSet dSession, int iType, string strName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupImportSpecification", new object[] {
                        dSession,
                        iType,
                        strName}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a call started by BeginLookupImportSpecification, rethrowing its failure if it had
        /// one, and returns the DataSet from index 0.
        /// </summary>
        public System.Data.DataSet EndLookupImportSpecification(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style lookup. Passing the same userState for two pending calls makes their
        /// completions indistinguishable to the handler.
        /// </summary>
        public void LookupImportSpecificationAsync(System.Data.DataSet dSession, int iType, string strName, object userState) {
            if ((this.LookupImportSpecificationOperationCompleted == null)) {
                this.LookupImportSpecificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupImportSpecificationOperationCompleted);
            }
            this.InvokeAsync("LookupImportSpecification", new object[] {
                        dSession,
                        iType,
                        strName}, this.LookupImportSpecificationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload for the lookup. It forwards strName and iType unchanged.
        /// </summary>
        public void LookupImportSpecificationAsync(System.Data.DataSet dSession, int iType, string strName) {
            this.LookupImportSpecificationAsync(dSession, iType, strName, null);
        }
        
        /// <summary>
        /// Converts the lookup's completion into LookupImportSpecificationCompletedEventArgs.
        /// UserState is carried through so the handler can match it to the call that started it.
        /// </summary>
        private void OnLookupImportSpecificationOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_LookupImportSpecificationCompleted(this, new LookupImportSpecificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Takes a System.Guid key instead of a name or type number. It uses the same wrapped,
        /// literal binding as the rest of this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetImportSpecification", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetImportSpecification(System.Data.DataSet dSession, System.Guid pgUID) {
            // pgUID is a value type, so placing it in the object array boxes a copy. Changes made
            // to the caller's variable after this point do not affect the request.
            object[] results = this.Invoke("GetImportSpecification", new object[] {
                        dSession,
                        pgUID});
            // Reads the specification DataSet from index 0 of the reply. A null element gives
            // null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form keyed by pgUID. The Guid is boxed when the array is built, so its value is
        /// fixed at the time of this call.
        /// </summary>
        public System.IAsyncResult BeginGetImportSpecification(System.Data.DataSet dSession, System.Guid pgUID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetImportSpecification", new object[] {
                        dSession,
                        pgUID}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the Guid-keyed call, rethrowing any error it had, and casts index 0 to DataSet.
        /// </summary>
        public System.Data.DataSet EndGetImportSpecification(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style form keyed by pgUID. The callback field is filled on first use only.
        /// </summary>
        public void GetImportSpecificationAsync(System.Data.DataSet dSession, System.Guid pgUID, object userState) {
            if ((this.GetImportSpecificationOperationCompleted == null)) {
                this.GetImportSpecificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetImportSpecificationOperationCompleted);
            }
            this.InvokeAsync("GetImportSpecification", new object[] {
                        dSession,
                        pgUID}, this.GetImportSpecificationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload that forwards pgUID unchanged.
        /// </summary>
        public void GetImportSpecificationAsync(System.Data.DataSet dSession, System.Guid pgUID) {
            this.GetImportSpecificationAsync(dSession, pgUID, null);
        }
        
        /// <summary>
        /// Builds GetImportSpecificationCompletedEventArgs from the raw completion and passes it on
        /// through raise_GetImportSpecificationCompleted.
        /// </summary>
        private void OnGetImportSpecificationOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetImportSpecificationCompleted(this, new GetImportSpecificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Sends two DataSets, a Guid and an int, and reads an int back. The position of each value
        /// in the array has to match this signature exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreImportSpecification", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreImportSpecification(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Guid pgUID, int iType) {
            // The order is dSession, dOptionsSet, pgUID, iType. Because the base class binds
            // values by position, putting iType before pgUID here would fail at serialization with
            // a type mismatch.
            object[] results = this.Invoke("StoreImportSpecification", new object[] {
                        dSession,
                        dOptionsSet,
                        pgUID,
                        iType});
            // Unboxes the int returned for the store. This throws if the reply element is null or
            // of another type.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of StoreImportSpecification, with the four request values in the same order
        /// as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginStoreImportSpecification(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Guid pgUID, int iType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StoreImportSpecification", new object[] {
                        dSession,
                        dOptionsSet,
                        pgUID,
                        iType}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the store request and unboxes index 0 as an int.
        /// </summary>
        public int EndStoreImportSpecification(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-style store. The int outcome is carried only inside
        /// StoreImportSpecificationCompletedEventArgs.
        /// </summary>
        public void StoreImportSpecificationAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Guid pgUID, int iType, object userState) {
            if ((this.StoreImportSpecificationOperationCompleted == null)) {
                this.StoreImportSpecificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreImportSpecificationOperationCompleted);
            }
            this.InvokeAsync("StoreImportSpecification", new object[] {
                        dSession,
                        dOptionsSet,
                        pgUID,
                        iType}, this.StoreImportSpecificationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload that forwards all four values in order.
        /// </summary>
        public void StoreImportSpecificationAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Guid pgUID, int iType) {
            this.StoreImportSpecificationAsync(dSession, dOptionsSet, pgUID, iType, null);
        }
        
        /// <summary>
        /// Hands the store's raw completion data to its typed args without looking at Error.
        /// </summary>
        private void OnStoreImportSpecificationOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_StoreImportSpecificationCompleted(this, new StoreImportSpecificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Identifies the batch by strName alone, after dSession, and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteImportBatch", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteImportBatch(System.Data.DataSet dSession, string strName) {
            // Two values in declared order. strName is passed through unchanged, including when it
            // is null or empty.
            object[] results = this.Invoke("DeleteImportBatch", new object[] {
                        dSession,
                        strName});
            // Unboxes the delete call's int from index 0. A null element here throws
            // NullReferenceException.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of DeleteImportBatch. Pair it with EndDeleteImportBatch to observe errors.
        /// </summary>
        public System.IAsyncResult BeginDeleteImportBatch(System.Data.DataSet dSession, string strName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteImportBatch", new object[] {
                        dSession,
                        strName}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and finishes the delete request, rethrowing its error, then unboxes the int.
        /// </summary>
        public int EndDeleteImportBatch(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-style delete. userState is returned unchanged in
        /// DeleteImportBatchCompletedEventArgs.
        /// </summary>
        public void DeleteImportBatchAsync(System.Data.DataSet dSession, string strName, object userState) {
            if ((this.DeleteImportBatchOperationCompleted == null)) {
                this.DeleteImportBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteImportBatchOperationCompleted);
            }
            this.InvokeAsync("DeleteImportBatch", new object[] {
                        dSession,
                        strName}, this.DeleteImportBatchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload for the delete call.
        /// </summary>
        public void DeleteImportBatchAsync(System.Data.DataSet dSession, string strName) {
            this.DeleteImportBatchAsync(dSession, strName, null);
        }
        
        /// <summary>
        /// Completion path for the delete call. The typed args get Results, Error, Cancelled and
        /// UserState as received.
        /// </summary>
        private void OnDeleteImportBatchOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_DeleteImportBatchCompleted(this, new DeleteImportBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Uses the same two-value request shape as DeleteImportBatch but reads a DataSet back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetImportBatch", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetImportBatch(System.Data.DataSet dSession, string strName) {
            // dSession and strName are packed in declared order for the wrapped request.
            object[] results = this.Invoke("GetImportBatch", new object[] {
                        dSession,
                        strName});
            // A null result element becomes a null DataSet rather than throwing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetImportBatch, with the request values packed as in the blocking form.
        /// </summary>
        public System.IAsyncResult BeginGetImportBatch(System.Data.DataSet dSession, string strName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetImportBatch", new object[] {
                        dSession,
                        strName}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends GetImportBatch, rethrowing any failure, and casts index 0 to DataSet.
        /// </summary>
        public System.Data.DataSet EndGetImportBatch(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style GetImportBatch, with its own lazily created callback field.
        /// </summary>
        public void GetImportBatchAsync(System.Data.DataSet dSession, string strName, object userState) {
            if ((this.GetImportBatchOperationCompleted == null)) {
                this.GetImportBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetImportBatchOperationCompleted);
            }
            this.InvokeAsync("GetImportBatch", new object[] {
                        dSession,
                        strName}, this.GetImportBatchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload that forwards strName unchanged.
        /// </summary>
        public void GetImportBatchAsync(System.Data.DataSet dSession, string strName) {
            this.GetImportBatchAsync(dSession, strName, null);
        }
        
        /// <summary>
        /// Wraps the batch reply in GetImportBatchCompletedEventArgs for
        /// raise_GetImportBatchCompleted.
        /// </summary>
        private void OnGetImportBatchOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetImportBatchCompleted(this, new GetImportBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// The only request value is dSession, so the wrapped element carries a single child.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetImportBatchNames", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetImportBatchNames(System.Data.DataSet dSession) {
            // A one-element array still has to be passed, because Invoke always takes its
            // parameters as an array.
            object[] results = this.Invoke("GetImportBatchNames", new object[] {
                        dSession});
            // Casts the names reply from index 0. A null element gives a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form with just dSession plus the client-side callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginGetImportBatchNames(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetImportBatchNames", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes GetImportBatchNames, rethrowing any error, and returns the DataSet.
        /// </summary>
        public System.Data.DataSet EndGetImportBatchNames(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style form. The single request value is wrapped in an array exactly as in the
        /// blocking call.
        /// </summary>
        public void GetImportBatchNamesAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetImportBatchNamesOperationCompleted == null)) {
                this.GetImportBatchNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetImportBatchNamesOperationCompleted);
            }
            this.InvokeAsync("GetImportBatchNames", new object[] {
                        dSession}, this.GetImportBatchNamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload that forwards dSession only.
        /// </summary>
        public void GetImportBatchNamesAsync(System.Data.DataSet dSession) {
            this.GetImportBatchNamesAsync(dSession, null);
        }
        
        /// <summary>
        /// Turns the raw completion into GetImportBatchNamesCompletedEventArgs.
        /// </summary>
        private void OnGetImportBatchNamesOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetImportBatchNamesCompleted(this, new GetImportBatchNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Sends two DataSets followed by three ints and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RecalculateLineItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RecalculateLineItems(System.Data.DataSet dSession, System.Data.DataSet dRecalc, int iInputDef, int iYear, int iNumSegs) {
            // iInputDef, iYear and iNumSegs are all int, so swapping any two of them here would
            // still bind and serialize without error and silently send the wrong values. Their
            // positions must follow the signature.
            object[] results = this.Invoke("RecalculateLineItems", new object[] {
                        dSession,
                        dRecalc,
                        iInputDef,
                        iYear,
                        iNumSegs});
            // Unboxes the recalculation's int result from index 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of RecalculateLineItems. The five request values come before callback and
        /// asyncState, in the same order as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginRecalculateLineItems(System.Data.DataSet dSession, System.Data.DataSet dRecalc, int iInputDef, int iYear, int iNumSegs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecalculateLineItems", new object[] {
                        dSession,
                        dRecalc,
                        iInputDef,
                        iYear,
                        iNumSegs}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends RecalculateLineItems, rethrowing any failure, and unboxes the int.
        /// </summary>
        public int EndRecalculateLineItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-style recalculation. All five values go to InvokeAsync in the same order as in the
        /// blocking form.
        /// </summary>
        public void RecalculateLineItemsAsync(System.Data.DataSet dSession, System.Data.DataSet dRecalc, int iInputDef, int iYear, int iNumSegs, object userState) {
            if ((this.RecalculateLineItemsOperationCompleted == null)) {
                this.RecalculateLineItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecalculateLineItemsOperationCompleted);
            }
            this.InvokeAsync("RecalculateLineItems", new object[] {
                        dSession,
                        dRecalc,
                        iInputDef,
                        iYear,
                        iNumSegs}, this.RecalculateLineItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload that forwards the five values unchanged.
        /// </summary>
        public void RecalculateLineItemsAsync(System.Data.DataSet dSession, System.Data.DataSet dRecalc, int iInputDef, int iYear, int iNumSegs) {
            this.RecalculateLineItemsAsync(dSession, dRecalc, iInputDef, iYear, iNumSegs, null);
        }
        
        /// <summary>
        /// Copies the recalculation's completion into RecalculateLineItemsCompletedEventArgs for
        /// its raise_ method.
        /// </summary>
        private void OnRecalculateLineItemsOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_RecalculateLineItemsCompleted(this, new RecalculateLineItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Takes dSession and an int and returns a DataSet. The request shape matches
        /// GetImportSpecificationList, but the operation name is different.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetMyDashboardSettings", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMyDashboardSettings(System.Data.DataSet dSession, int iType) {
            // Packs dSession then iType for the wrapped request.
            object[] results = this.Invoke("GetMyDashboardSettings", new object[] {
                        dSession,
                        iType});
            // Casts the settings reply. A null element yields null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetMyDashboardSettings, to be paired with EndGetMyDashboardSettings.
        /// </summary>
        public System.IAsyncResult BeginGetMyDashboardSettings(System.Data.DataSet dSession, int iType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMyDashboardSettings", new object[] {
                        dSession,
                        iType}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the settings call, rethrowing any error, and returns the DataSet.
        /// </summary>
        public System.Data.DataSet EndGetMyDashboardSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style settings call. Its callback field is created on first use.
        /// </summary>
        public void GetMyDashboardSettingsAsync(System.Data.DataSet dSession, int iType, object userState) {
            if ((this.GetMyDashboardSettingsOperationCompleted == null)) {
                this.GetMyDashboardSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyDashboardSettingsOperationCompleted);
            }
            this.InvokeAsync("GetMyDashboardSettings", new object[] {
                        dSession,
                        iType}, this.GetMyDashboardSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload that forwards iType.
        /// </summary>
        public void GetMyDashboardSettingsAsync(System.Data.DataSet dSession, int iType) {
            this.GetMyDashboardSettingsAsync(dSession, iType, null);
        }
        
        /// <summary>
        /// Wraps the settings completion in GetMyDashboardSettingsCompletedEventArgs.
        /// </summary>
        private void OnGetMyDashboardSettingsOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetMyDashboardSettingsCompleted(this, new GetMyDashboardSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Sends a second DataSet, dDashboard, after dSession and reads an int back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SetupMyDashboard", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetupMyDashboard(System.Data.DataSet dSession, System.Data.DataSet dDashboard) {
            // The two DataSets are packed in declared order. Swapping them would still bind,
            // because both have the same type, so their order matters.
            object[] results = this.Invoke("SetupMyDashboard", new object[] {
                        dSession,
                        dDashboard});
            // Unboxes the int result. A null or non-int element throws.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of SetupMyDashboard with both DataSets in the same order as the blocking
        /// call.
        /// </summary>
        public System.IAsyncResult BeginSetupMyDashboard(System.Data.DataSet dSession, System.Data.DataSet dDashboard, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetupMyDashboard", new object[] {
                        dSession,
                        dDashboard}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes SetupMyDashboard, rethrowing any failure, and unboxes the int.
        /// </summary>
        public int EndSetupMyDashboard(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-style form. The int outcome arrives inside SetupMyDashboardCompletedEventArgs.
        /// </summary>
        public void SetupMyDashboardAsync(System.Data.DataSet dSession, System.Data.DataSet dDashboard, object userState) {
            if ((this.SetupMyDashboardOperationCompleted == null)) {
                this.SetupMyDashboardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetupMyDashboardOperationCompleted);
            }
            this.InvokeAsync("SetupMyDashboard", new object[] {
                        dSession,
                        dDashboard}, this.SetupMyDashboardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload that forwards both DataSets.
        /// </summary>
        public void SetupMyDashboardAsync(System.Data.DataSet dSession, System.Data.DataSet dDashboard) {
            this.SetupMyDashboardAsync(dSession, dDashboard, null);
        }
        
        /// <summary>
        /// Passes the setup call's raw completion on to raise_SetupMyDashboardCompleted, wrapped in
        /// typed args.
        /// </summary>
        private void OnSetupMyDashboardOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_SetupMyDashboardCompleted(this, new SetupMyDashboardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Takes an int named iEntity after dSession and returns a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCurrentUsers", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCurrentUsers(System.Data.DataSet dSession, int iEntity) {
            // Packs dSession then iEntity in declared order.
            object[] results = this.Invoke("GetCurrentUsers", new object[] {
                        dSession,
                        iEntity});
            // Casts the reply to DataSet. A null element passes through as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetCurrentUsers, to be paired with EndGetCurrentUsers.
        /// </summary>
        public System.IAsyncResult BeginGetCurrentUsers(System.Data.DataSet dSession, int iEntity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentUsers", new object[] {
                        dSession,
                        iEntity}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes GetCurrentUsers, rethrowing any failure, and returns the DataSet.
        /// </summary>
        public System.Data.DataSet EndGetCurrentUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style form with its own lazily built callback.
        /// </summary>
        public void GetCurrentUsersAsync(System.Data.DataSet dSession, int iEntity, object userState) {
            if ((this.GetCurrentUsersOperationCompleted == null)) {
                this.GetCurrentUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentUsersOperationCompleted);
            }
            this.InvokeAsync("GetCurrentUsers", new object[] {
                        dSession,
                        iEntity}, this.GetCurrentUsersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload that forwards iEntity.
        /// </summary>
        public void GetCurrentUsersAsync(System.Data.DataSet dSession, int iEntity) {
            this.GetCurrentUsersAsync(dSession, iEntity, null);
        }
        
        /// <summary>
        /// Wraps the completion in GetCurrentUsersCompletedEventArgs for its raise_ method.
        /// </summary>
        private void OnGetCurrentUsersOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_GetCurrentUsersCompleted(this, new GetCurrentUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Like GetImportBatchNames, this call sends only dSession and returns a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetUsersByLicenseType", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUsersByLicenseType(System.Data.DataSet dSession) {
            // A single-element array is still required by Invoke.
            object[] results = this.Invoke("GetUsersByLicenseType", new object[] {
                        dSession});
            // A null result element gives a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form taking only dSession plus the client-side callback and state.
        /// </summary>
        public System.IAsyncResult BeginGetUsersByLicenseType(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUsersByLicenseType", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes GetUsersByLicenseType, rethrowing any failure, and returns the DataSet.
        /// </summary>
        public System.Data.DataSet EndGetUsersByLicenseType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style form. The field is set to a delegate for
        /// OnGetUsersByLicenseTypeOperationCompleted on first use and reused after that.
        /// </summary>
        public void GetUsersByLicenseTypeAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetUsersByLicenseTypeOperationCompleted == null)) {
                this.GetUsersByLicenseTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsersByLicenseTypeOperationCompleted);
            }
            this.InvokeAsync("GetUsersByLicenseType", new object[] {
                        dSession}, this.GetUsersByLicenseTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-state overload that forwards dSession only.
        /// </summary>
        public void GetUsersByLicenseTypeAsync(System.Data.DataSet dSession) {
            this.GetUsersByLicenseTypeAsync(dSession, null);
        }
    }
}
