/*
 * Calls the operations of a remote SOAP service for trees, summary-item imports, number formats
 * and column sets through the DalsaNex client proxy. Each operation has a blocking method, which
 * packs its arguments into an object array in signature order, calls Invoke and casts the first
 * reply element to the return type. Each also has Async overloads: the shorter one forwards with a
 * null userState, and the longer one builds the operation's SendOrPostCallback field on first use
 * and hands it to InvokeAsync. When a reply arrives, the matching On...OperationCompleted method
 * unpacks the InvokeCompletedEventArgs and raises that operation's Completed event with typed
 * event args. Every operation takes a DataSet named dSession as its first argument, and the only
 * state these methods touch is the per-operation callback fields and Completed events.
 */
namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute sets the SOAPAction header and the request and response namespaces.
        /// Literal use with Wrapped style writes the arguments as child elements of one wrapper
        /// element named after the operation, so each parameter name below becomes an element name
        /// the service must recognise.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreTree2", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreTree2(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany, bool bResum) {
            // Invoke finds this method's SOAP description by the name string, so the string must
            // match the C# method name exactly. The arguments are matched to parameters by
            // position, so the array must follow the signature order. The call blocks until the
            // reply is read, and it throws on a SOAP fault or transport error.
            object[] results = this.Invoke("StoreTree2", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany,
                        bResum});
            // The reply array holds the return value at index 0. For example, a reply of 5 arrives
            // as results = {5} and is unboxed to 5. A reply element of another type makes the
            // unboxing throw instead of returning.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passing a null userState means this call's completion carries no token to tell it apart
        /// from other pending StoreTree2 calls.
        /// </summary>
        public void StoreTree2Async(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany, bool bResum) {
            this.StoreTree2Async(dSession, iTree, iSegment, iRoot, TreeData, bUseCompany, bResum, null);
        }
        
        /// <summary>
        /// userState comes back unchanged as UserState in the completion args, and it is the key
        /// CancelAsync uses to cancel this specific pending call.
        /// </summary>
        public void StoreTree2Async(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany, bool bResum, object userState) {
            // The callback delegate is created only on the first asynchronous StoreTree2 call and
            // kept in the field, so later calls reuse the same instance that wraps
            // OnStoreTree2OperationCompleted.
            if ((this.StoreTree2OperationCompleted == null)) {
                this.StoreTree2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreTree2OperationCompleted);
            }
            // InvokeAsync returns at once. The callback is posted later through the
            // synchronization context that was current at this call, so a call started on a UI
            // thread raises its event on that thread. The argument order must match the blocking
            // call.
            this.InvokeAsync("StoreTree2", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany,
                        bResum}, this.StoreTree2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when a StoreTree2 reply, fault or cancellation arrives. If no handler is attached,
        /// the outcome is dropped, including any Error.
        /// </summary>
        private void OnStoreTree2OperationCompleted(object arg) {
            if ((this.StoreTree2Completed != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, which is what makes
                // this cast hold.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed or cancelled call still raises this event, so handlers should check
                // Error and Cancelled before reading the integer result.
                this.StoreTree2Completed(this, new StoreTree2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal wrapped binding as the other operations, with its own SOAPAction.
        /// Renaming iSegments would change the element name sent in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/Resum", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Resum(System.Data.DataSet dSession, int iSegments) {
            // Sends two wrapped elements, dSession first and iSegments second, and waits for the
            // single-value reply.
            object[] results = this.Invoke("Resum", new object[] {
                        dSession,
                        iSegments});
            // A reply of 0 returns 0. A missing return element gives a null first entry, and
            // unboxing null to int throws rather than returning 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so no token distinguishes this Resum call from others
        /// still pending.
        /// </summary>
        public void ResumAsync(System.Data.DataSet dSession, int iSegments) {
            this.ResumAsync(dSession, iSegments, null);
        }
        
        /// <summary>
        /// The Resum result reaches callers only through ResumCompleted, never as a return value,
        /// because this method returns void.
        /// </summary>
        public void ResumAsync(System.Data.DataSet dSession, int iSegments, object userState) {
            // Lazily creates and caches the callback, so repeated ResumAsync calls share one
            // delegate bound to OnResumOperationCompleted.
            if ((this.ResumOperationCompleted == null)) {
                this.ResumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResumOperationCompleted);
            }
            // The array order mirrors the synchronous Resum call. The supplied userState, or null,
            // is what the completion args report back.
            this.InvokeAsync("Resum", new object[] {
                        dSession,
                        iSegments}, this.ResumOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped base-class callback to the typed ResumCompleted event.
        /// </summary>
        private void OnResumOperationCompleted(object arg) {
            if ((this.ResumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are passed straight through. Results still holds the raw reply
                // array, and its first entry is the integer the blocking call would have returned.
                this.ResumCompleted(this, new ResumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reindex takes only the session DataSet, so its wrapper element contains a single child.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/Reindex", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Reindex(System.Data.DataSet dSession) {
            // A one-element argument array: Invoke still expects an array even when the operation
            // has one parameter.
            object[] results = this.Invoke("Reindex", new object[] {
                        dSession});
            // The integer reply is returned as is; no meaning is assigned to particular values
            // here.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the overload with userState, supplying null.
        /// </summary>
        public void ReindexAsync(System.Data.DataSet dSession) {
            this.ReindexAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion is reported through ReindexCompleted.
        /// </summary>
        public void ReindexAsync(System.Data.DataSet dSession, object userState) {
            // Sets up the cached callback on first use only.
            if ((this.ReindexOperationCompleted == null)) {
                this.ReindexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReindexOperationCompleted);
            }
            // Starts the request and returns without waiting.
            this.InvokeAsync("Reindex", new object[] {
                        dSession}, this.ReindexOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured synchronization context once the Reindex call finishes, fails or is
        /// cancelled.
        /// </summary>
        private void OnReindexOperationCompleted(object arg) {
            if ((this.ReindexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A handler attached after the reply arrives does not see this result; only
                // handlers present when this line runs are invoked.
                this.ReindexCompleted(this, new ReindexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DataTable parameters and return values are serialised as XML with their schema inside
        /// the wrapper element, the same way the DataSet arguments are.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ImportSummaryItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable ImportSummaryItems(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, bool bIgnoreDups, bool bUseCompany) {
            // Six arguments in signature order: dSession, dSummaries, iTree, iSegment,
            // bIgnoreDups, bUseCompany. Swapping the two bools in the array would send each value
            // under the other's element name.
            object[] results = this.Invoke("ImportSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment,
                        bIgnoreDups,
                        bUseCompany});
            // Casting to DataTable gives null when the reply element is null, unlike the
            // int-returning operations, which throw in that case.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes every argument through unchanged and adds a null userState.
        /// </summary>
        public void ImportSummaryItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, bool bIgnoreDups, bool bUseCompany) {
            this.ImportSummaryItemsAsync(dSession, dSummaries, iTree, iSegment, bIgnoreDups, bUseCompany, null);
        }
        
        /// <summary>
        /// Same parameters as the blocking ImportSummaryItems, plus the userState that is echoed in
        /// ImportSummaryItemsCompletedEventArgs.
        /// </summary>
        public void ImportSummaryItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, bool bIgnoreDups, bool bUseCompany, object userState) {
            // The callback is built once and reused for every later ImportSummaryItemsAsync call.
            if ((this.ImportSummaryItemsOperationCompleted == null)) {
                this.ImportSummaryItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportSummaryItemsOperationCompleted);
            }
            // The dSummaries table is serialised when the request is written, so changes a caller
            // makes to it while the call is pending may or may not be sent.
            this.InvokeAsync("ImportSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment,
                        bIgnoreDups,
                        bUseCompany}, this.ImportSummaryItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base-class completion into the ImportSummaryItemsCompleted event. The
        /// DataTable result is still in the raw Results array.
        /// </summary>
        private void OnImportSummaryItemsOperationCompleted(object arg) {
            if ((this.ImportSummaryItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With Error set, Results should not be relied on; the typed args carry Error and
                // Cancelled so handlers can check them first.
                this.ImportSummaryItemsCompleted(this, new ImportSummaryItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same dSummaries table shape as ImportSummaryItems, along with the same iTree
        /// and iSegment pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CleanupImportedSummaryItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CleanupImportedSummaryItems(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment) {
            // The four arguments go in signature order, with dSummaries second.
            object[] results = this.Invoke("CleanupImportedSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment});
            // An integer reply; a mismatched reply type makes this unboxing throw.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant of CleanupImportedSummaryItemsAsync.
        /// </summary>
        public void CleanupImportedSummaryItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment) {
            this.CleanupImportedSummaryItemsAsync(dSession, dSummaries, iTree, iSegment, null);
        }
        
        /// <summary>
        /// The cleanup result reaches callers only through CleanupImportedSummaryItemsCompleted.
        /// </summary>
        public void CleanupImportedSummaryItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, object userState) {
            // Creates the shared callback on first use.
            if ((this.CleanupImportedSummaryItemsOperationCompleted == null)) {
                this.CleanupImportedSummaryItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCleanupImportedSummaryItemsOperationCompleted);
            }
            // Queues the request; the argument order must match the blocking
            // CleanupImportedSummaryItems.
            this.InvokeAsync("CleanupImportedSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment}, this.CleanupImportedSummaryItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CleanupImportedSummaryItemsCompleted only when at least one handler is attached.
        /// </summary>
        private void OnCleanupImportedSummaryItemsOperationCompleted(object arg) {
            if ((this.CleanupImportedSummaryItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results, Error, Cancelled and UserState unchanged into the typed args.
                this.CleanupImportedSummaryItemsCompleted(this, new CleanupImportedSummaryItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The import takes a parent identifier, iParent, and a table of items rather than a
        /// DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DoImportTreeFromCatalog", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DoImportTreeFromCatalog(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtItems, int iSegment) {
            // Note that iSegment is last here, after dtItems, unlike StoreTree2, where it follows
            // iTree. The array has to track each signature separately.
            object[] results = this.Invoke("DoImportTreeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtItems,
                        iSegment});
            // Returns the service's integer reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null as the userState.
        /// </summary>
        public void DoImportTreeFromCatalogAsync(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtItems, int iSegment) {
            this.DoImportTreeFromCatalogAsync(dSession, iTree, iParent, dtItems, iSegment, null);
        }
        
        /// <summary>
        /// The same five arguments as the blocking import, plus userState.
        /// </summary>
        public void DoImportTreeFromCatalogAsync(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtItems, int iSegment, object userState) {
            // Builds the callback delegate only if it has not been created yet.
            if ((this.DoImportTreeFromCatalogOperationCompleted == null)) {
                this.DoImportTreeFromCatalogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoImportTreeFromCatalogOperationCompleted);
            }
            // The order is dSession, iTree, iParent, dtItems, iSegment, exactly as declared.
            this.InvokeAsync("DoImportTreeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtItems,
                        iSegment}, this.DoImportTreeFromCatalogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the import outcome to DoImportTreeFromCatalogCompleted handlers.
        /// </summary>
        private void OnDoImportTreeFromCatalogOperationCompleted(object arg) {
            if ((this.DoImportTreeFromCatalogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is true when the pending call was cancelled through CancelAsync with
                // its userState.
                this.DoImportTreeFromCatalogCompleted(this, new DoImportTreeFromCatalogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two separate DataTables are sent, dtRangeItems and then dtExceptionItems, each under its
        /// own element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DoImportTreeRangeFromCatalog", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DoImportTreeRangeFromCatalog(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtRangeItems, System.Data.DataTable dtExceptionItems, int iSegment) {
            // Swapping the two tables in this array would send range items as exception items and
            // the reverse, with no error on the client side.
            object[] results = this.Invoke("DoImportTreeRangeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtRangeItems,
                        dtExceptionItems,
                        iSegment});
            // The integer reply is unboxed and returned.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand for the range import.
        /// </summary>
        public void DoImportTreeRangeFromCatalogAsync(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtRangeItems, System.Data.DataTable dtExceptionItems, int iSegment) {
            this.DoImportTreeRangeFromCatalogAsync(dSession, iTree, iParent, dtRangeItems, dtExceptionItems, iSegment, null);
        }
        
        /// <summary>
        /// Takes the same six arguments as the blocking range import, plus userState.
        /// </summary>
        public void DoImportTreeRangeFromCatalogAsync(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtRangeItems, System.Data.DataTable dtExceptionItems, int iSegment, object userState) {
            // Reuses the cached callback after the first call.
            if ((this.DoImportTreeRangeFromCatalogOperationCompleted == null)) {
                this.DoImportTreeRangeFromCatalogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoImportTreeRangeFromCatalogOperationCompleted);
            }
            // The argument order must stay aligned with the synchronous
            // DoImportTreeRangeFromCatalog signature.
            this.InvokeAsync("DoImportTreeRangeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtRangeItems,
                        dtExceptionItems,
                        iSegment}, this.DoImportTreeRangeFromCatalogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the range-import completion to its typed event.
        /// </summary>
        private void OnDoImportTreeRangeFromCatalogOperationCompleted(object arg) {
            if ((this.DoImportTreeRangeFromCatalogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw completion values into
                // DoImportTreeRangeFromCatalogCompletedEventArgs.
                this.DoImportTreeRangeFromCatalogCompleted(this, new DoImportTreeRangeFromCatalogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet, unlike StoreTree2, although the leading arguments (dSession, iTree,
        /// iSegment, iRoot) are the same.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreTreeParents", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet StoreTreeParents(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet ParentData, bool bUseCompany) {
            // ParentData is sent fifth and bUseCompany sixth; there is no bResum argument here.
            object[] results = this.Invoke("StoreTreeParents", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        ParentData,
                        bUseCompany});
            // A null reply element yields a null DataSet rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void StoreTreeParentsAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet ParentData, bool bUseCompany) {
            this.StoreTreeParentsAsync(dSession, iTree, iSegment, iRoot, ParentData, bUseCompany, null);
        }
        
        /// <summary>
        /// Its completion is reported through StoreTreeParentsCompleted.
        /// </summary>
        public void StoreTreeParentsAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet ParentData, bool bUseCompany, object userState) {
            // Sets up the delegate on first use.
            if ((this.StoreTreeParentsOperationCompleted == null)) {
                this.StoreTreeParentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreTreeParentsOperationCompleted);
            }
            // Sends the arguments in the same order as the synchronous call.
            this.InvokeAsync("StoreTreeParents", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        ParentData,
                        bUseCompany}, this.StoreTreeParentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires StoreTreeParentsCompleted when the parents call finishes.
        /// </summary>
        private void OnStoreTreeParentsOperationCompleted(object arg) {
            if ((this.StoreTreeParentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The returned DataSet stays inside Results.
                this.StoreTreeParentsCompleted(this, new StoreTreeParentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a scenario identifier and a DataSet of updates; there is no tree or segment
        /// argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateTreeScenario", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateTreeScenario(System.Data.DataSet dSession, int iScenarioID, System.Data.DataSet updateSet) {
            // Three arguments: dSession, iScenarioID, updateSet.
            object[] results = this.Invoke("UpdateTreeScenario", new object[] {
                        dSession,
                        iScenarioID,
                        updateSet});
            // An integer reply comes back as the first element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void UpdateTreeScenarioAsync(System.Data.DataSet dSession, int iScenarioID, System.Data.DataSet updateSet) {
            this.UpdateTreeScenarioAsync(dSession, iScenarioID, updateSet, null);
        }
        
        /// <summary>
        /// Its outcome is reported through UpdateTreeScenarioCompleted.
        /// </summary>
        public void UpdateTreeScenarioAsync(System.Data.DataSet dSession, int iScenarioID, System.Data.DataSet updateSet, object userState) {
            // Creates the callback once.
            if ((this.UpdateTreeScenarioOperationCompleted == null)) {
                this.UpdateTreeScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTreeScenarioOperationCompleted);
            }
            // Starts the asynchronous update and returns.
            this.InvokeAsync("UpdateTreeScenario", new object[] {
                        dSession,
                        iScenarioID,
                        updateSet}, this.UpdateTreeScenarioOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateTreeScenarioCompleted if handlers exist.
        /// </summary>
        private void OnUpdateTreeScenarioOperationCompleted(object arg) {
            if ((this.UpdateTreeScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTreeScenarioCompleted(this, new UpdateTreeScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The single flag bActiveOnly is sent as a boolean element alongside the session.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetNumberFormats", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNumberFormats(System.Data.DataSet dSession, bool bActiveOnly) {
            // Sends dSession, then bActiveOnly.
            object[] results = this.Invoke("GetNumberFormats", new object[] {
                        dSession,
                        bActiveOnly});
            // The DataSet reply is returned directly; null passes through as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Shorthand without a userState.
        /// </summary>
        public void GetNumberFormatsAsync(System.Data.DataSet dSession, bool bActiveOnly) {
            this.GetNumberFormatsAsync(dSession, bActiveOnly, null);
        }
        
        /// <summary>
        /// The formats DataSet arrives through GetNumberFormatsCompleted.
        /// </summary>
        public void GetNumberFormatsAsync(System.Data.DataSet dSession, bool bActiveOnly, object userState) {
            // Lazily creates the callback.
            if ((this.GetNumberFormatsOperationCompleted == null)) {
                this.GetNumberFormatsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNumberFormatsOperationCompleted);
            }
            // Queues the request on the base class.
            this.InvokeAsync("GetNumberFormats", new object[] {
                        dSession,
                        bActiveOnly}, this.GetNumberFormatsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion into the typed GetNumberFormatsCompleted event.
        /// </summary>
        private void OnGetNumberFormatsOperationCompleted(object arg) {
            if ((this.GetNumberFormatsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNumberFormatsCompleted(this, new GetNumberFormatsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whole DataSet of number formats back to the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateNumberFormats", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateNumberFormats(System.Data.DataSet dSession, System.Data.DataSet dNumberFormats) {
            // Sends dSession, then dNumberFormats.
            object[] results = this.Invoke("UpdateNumberFormats", new object[] {
                        dSession,
                        dNumberFormats});
            // Returns the integer reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdateNumberFormatsAsync(System.Data.DataSet dSession, System.Data.DataSet dNumberFormats) {
            this.UpdateNumberFormatsAsync(dSession, dNumberFormats, null);
        }
        
        /// <summary>
        /// The result is reported through UpdateNumberFormatsCompleted.
        /// </summary>
        public void UpdateNumberFormatsAsync(System.Data.DataSet dSession, System.Data.DataSet dNumberFormats, object userState) {
            // Builds the delegate on first use.
            if ((this.UpdateNumberFormatsOperationCompleted == null)) {
                this.UpdateNumberFormatsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateNumberFormatsOperationCompleted);
            }
            // Sends the two DataSets in signature order.
            this.InvokeAsync("UpdateNumberFormats", new object[] {
                        dSession,
                        dNumberFormats}, this.UpdateNumberFormatsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateNumberFormatsCompleted when the update finishes.
        /// </summary>
        private void OnUpdateNumberFormatsOperationCompleted(object arg) {
            if ((this.UpdateNumberFormatsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateNumberFormatsCompleted(this, new UpdateNumberFormatsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a set identifier and a role integer; both are sent as plain int elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumnsWhereUsed", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumnsWhereUsed(System.Data.DataSet dSession, int iSetID, int iRole) {
            // Sends dSession, iSetID, iRole.
            object[] results = this.Invoke("GetColumnsWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole});
            // Returns the DataSet reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void GetColumnsWhereUsedAsync(System.Data.DataSet dSession, int iSetID, int iRole) {
            this.GetColumnsWhereUsedAsync(dSession, iSetID, iRole, null);
        }
        
        /// <summary>
        /// Completes through GetColumnsWhereUsedCompleted.
        /// </summary>
        public void GetColumnsWhereUsedAsync(System.Data.DataSet dSession, int iSetID, int iRole, object userState) {
            // Creates the callback once.
            if ((this.GetColumnsWhereUsedOperationCompleted == null)) {
                this.GetColumnsWhereUsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnsWhereUsedOperationCompleted);
            }
            // Keeps the same argument order as the synchronous call.
            this.InvokeAsync("GetColumnsWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole}, this.GetColumnsWhereUsedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches the where-used result to its typed event.
        /// </summary>
        private void OnGetColumnsWhereUsedOperationCompleted(object arg) {
            if ((this.GetColumnsWhereUsedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnsWhereUsedCompleted(this, new GetColumnsWhereUsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same argument shape as GetColumns: session plus iSetID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumnHeaders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumnHeaders(System.Data.DataSet dSession, int iSetID) {
            // Sends the session and the set identifier.
            object[] results = this.Invoke("GetColumnHeaders", new object[] {
                        dSession,
                        iSetID});
            // The DataSet reply is cast and returned.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null.
        /// </summary>
        public void GetColumnHeadersAsync(System.Data.DataSet dSession, int iSetID) {
            this.GetColumnHeadersAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Its result arrives through GetColumnHeadersCompleted.
        /// </summary>
        public void GetColumnHeadersAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // Lazily builds the callback.
            if ((this.GetColumnHeadersOperationCompleted == null)) {
                this.GetColumnHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnHeadersOperationCompleted);
            }
            // Starts the call without blocking.
            this.InvokeAsync("GetColumnHeaders", new object[] {
                        dSession,
                        iSetID}, this.GetColumnHeadersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetColumnHeadersCompleted.
        /// </summary>
        private void OnGetColumnHeadersOperationCompleted(object arg) {
            if ((this.GetColumnHeadersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnHeadersCompleted(this, new GetColumnHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Its arguments match GetColumnHeaders; only the operation name and the SOAPAction differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColumns(System.Data.DataSet dSession, int iSetID) {
            // The method name string is what selects this operation rather than GetColumnHeaders.
            object[] results = this.Invoke("GetColumns", new object[] {
                        dSession,
                        iSetID});
            // Returns the columns DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void GetColumnsAsync(System.Data.DataSet dSession, int iSetID) {
            this.GetColumnsAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Its result arrives through GetColumnsCompleted.
        /// </summary>
        public void GetColumnsAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // Creates the delegate on first use.
            if ((this.GetColumnsOperationCompleted == null)) {
                this.GetColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColumnsOperationCompleted);
            }
            // Queues the GetColumns request.
            this.InvokeAsync("GetColumns", new object[] {
                        dSession,
                        iSetID}, this.GetColumnsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches the columns result to GetColumnsCompleted.
        /// </summary>
        private void OnGetColumnsOperationCompleted(object arg) {
            if ((this.GetColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColumnsCompleted(this, new GetColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a full DataSet of columns, the counterpart of the DataSet that GetColumns returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColumns(System.Data.DataSet dSession, System.Data.DataSet dColumns) {
            // Sends dSession, then dColumns.
            object[] results = this.Invoke("UpdateColumns", new object[] {
                        dSession,
                        dColumns});
            // The integer reply is unboxed.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null.
        /// </summary>
        public void UpdateColumnsAsync(System.Data.DataSet dSession, System.Data.DataSet dColumns) {
            this.UpdateColumnsAsync(dSession, dColumns, null);
        }
        
        /// <summary>
        /// Its outcome arrives through UpdateColumnsCompleted.
        /// </summary>
        public void UpdateColumnsAsync(System.Data.DataSet dSession, System.Data.DataSet dColumns, object userState) {
            // Builds the callback once.
            if ((this.UpdateColumnsOperationCompleted == null)) {
                this.UpdateColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColumnsOperationCompleted);
            }
            // Starts the update asynchronously.
            this.InvokeAsync("UpdateColumns", new object[] {
                        dSession,
                        dColumns}, this.UpdateColumnsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateColumnsCompleted.
        /// </summary>
        private void OnUpdateColumnsOperationCompleted(object arg) {
            if ((this.UpdateColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateColumnsCompleted(this, new UpdateColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only a set identifier, with no column data.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllColumns(System.Data.DataSet dSession, int iSetID) {
            // Sends dSession and iSetID.
            object[] results = this.Invoke("RemoveAllColumns", new object[] {
                        dSession,
                        iSetID});
            // Returns the integer reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void RemoveAllColumnsAsync(System.Data.DataSet dSession, int iSetID) {
            this.RemoveAllColumnsAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Its result arrives through RemoveAllColumnsCompleted.
        /// </summary>
        public void RemoveAllColumnsAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // Creates the delegate lazily.
            if ((this.RemoveAllColumnsOperationCompleted == null)) {
                this.RemoveAllColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllColumnsOperationCompleted);
            }
            // Queues the request.
            this.InvokeAsync("RemoveAllColumns", new object[] {
                        dSession,
                        iSetID}, this.RemoveAllColumnsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches the completion to RemoveAllColumnsCompleted.
        /// </summary>
        private void OnRemoveAllColumnsOperationCompleted(object arg) {
            if ((this.RemoveAllColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAllColumnsCompleted(this, new RemoveAllColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a single integer, iColumns, in place of a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteColumns(System.Data.DataSet dSession, int iColumns) {
            // Sends dSession and iColumns.
            object[] results = this.Invoke("DeleteColumns", new object[] {
                        dSession,
                        iColumns});
            // Returns the integer reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null.
        /// </summary>
        public void DeleteColumnsAsync(System.Data.DataSet dSession, int iColumns) {
            this.DeleteColumnsAsync(dSession, iColumns, null);
        }
        
        /// <summary>
        /// Its result arrives through DeleteColumnsCompleted.
        /// </summary>
        public void DeleteColumnsAsync(System.Data.DataSet dSession, int iColumns, object userState) {
            // Builds the callback on first use.
            if ((this.DeleteColumnsOperationCompleted == null)) {
                this.DeleteColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteColumnsOperationCompleted);
            }
            // Sends the request without waiting.
            this.InvokeAsync("DeleteColumns", new object[] {
                        dSession,
                        iColumns}, this.DeleteColumnsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteColumnsCompleted.
        /// </summary>
        private void OnDeleteColumnsOperationCompleted(object arg) {
            if ((this.DeleteColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteColumnsCompleted(this, new DeleteColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a DataSet of column headers, pairing with GetColumnHeaders.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColumnHeaders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColumnHeaders(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaders) {
            // Sends dSession, then dColumnHeaders.
            object[] results = this.Invoke("UpdateColumnHeaders", new object[] {
                        dSession,
                        dColumnHeaders});
            // The integer reply is returned.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void UpdateColumnHeadersAsync(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaders) {
            this.UpdateColumnHeadersAsync(dSession, dColumnHeaders, null);
        }
        
        /// <summary>
        /// Its completion is delivered through the callback that wraps
        /// OnUpdateColumnHeadersOperationCompleted.
        /// </summary>
        public void UpdateColumnHeadersAsync(System.Data.DataSet dSession, System.Data.DataSet dColumnHeaders, object userState) {
            // Creates that callback only once and caches it.
            if ((this.UpdateColumnHeadersOperationCompleted == null)) {
                this.UpdateColumnHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColumnHeadersOperationCompleted);
            }
            // Starts the header update and returns at once.
            this.InvokeAsync("UpdateColumnHeaders", new object[] {
                        dSession,
                        dColumnHeaders}, this.UpdateColumnHeadersOperationCompleted, userState);
        }
    }
}
