#pragma warning disable 1591

namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Runs when a StoreTree call started through InvokeAsync finishes. The base class passes
        /// the completion data as a plain object, so it is cast back here before a typed event is
        /// raised. If no handler is subscribed, the result and any error are dropped without
        /// notice.
        /// </summary>
        private void OnStoreTreeOperationCompleted(object arg) {
            if ((this.StoreTreeCompleted != null)) {
                // The cast holds because the base protocol class hands this callback an
                // InvokeCompletedEventArgs. Any other object would throw InvalidCastException on
                // the thread the completion was posted to.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across unchanged, and this
                // proxy is the sender. A subscriber must therefore check Error and Cancelled
                // itself before trusting the result.
                this.StoreTreeCompleted(this, new StoreTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreTree2", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreTree2(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseCompany, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bResum) {
            // Blocks the calling thread until the response arrives. Invoke maps array positions to
            // message parts, so swapping iTree and iSegment in this array would send each value
            // under the other's name, with no error raised here.
            object[] results = this.Invoke("StoreTree2", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany,
                        bResum});
            // The response array holds the return value first. Unboxing expects a boxed int there:
            // a boxed 3 yields 3, while a null element would throw. A SOAP fault never reaches
            // this line, because Invoke throws a SoapException first.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStoreTree2(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany, bool bResum, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The returned IAsyncResult must later be
            // passed to EndStoreTree2 to collect the value. If a callback is given, it runs when
            // the response is ready, and asyncState comes back as AsyncState on that result.
            return this.BeginInvoke("StoreTree2", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany,
                        bResum}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndStoreTree2(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished yet. It rethrows any exception the
            // request raised, so failures of a BeginStoreTree2 call surface here rather than
            // inside the callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreTree2Async(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany, bool bResum, object userState) {
            // The completion delegate is created only on the first event-based call and kept in a
            // field. Every later StoreTree2Async call on this instance reuses it, so all
            // completions route through OnStoreTree2OperationCompleted.
            if ((this.StoreTree2OperationCompleted == null)) {
                this.StoreTree2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreTree2OperationCompleted);
            }
            // Returns at once. The base class posts the completion through the synchronization
            // context current at this call, so a call made on a UI thread raises
            // StoreTree2Completed back on that thread. userState travels with the call and is the
            // value CancelAsync takes to cancel it.
            this.InvokeAsync("StoreTree2", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        TreeData,
                        bUseCompany,
                        bResum}, this.StoreTree2OperationCompleted, userState);
        }

        /// <remarks/>
        public void StoreTree2Async(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet TreeData, bool bUseCompany, bool bResum) {
            // Forwards with a null userState. Several calls started this way cannot be told apart
            // by UserState in the completion event.
            this.StoreTree2Async(dSession, iTree, iSegment, iRoot, TreeData, bUseCompany, bResum, null);
        }
        
        /// <summary>
        /// Same translation as the other completion handlers, but it feeds StoreTree2Completed. The
        /// whole results array goes into the typed arguments, whose own code decides how the int in
        /// element zero is exposed.
        /// </summary>
        private void OnStoreTree2OperationCompleted(object arg) {
            // A handler subscribed after the response has already been posted is never called for
            // that response. Subscribe before calling StoreTree2Async.
            if ((this.StoreTree2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreTree2Completed(this, new StoreTree2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/Resum", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Resum(System.Data.DataSet dSession, int iSegments) {
            // Two parts are sent: the session data set and the segment count. The order matches
            // the method's own parameters, as in every packing in this class.
            object[] results = this.Invoke("Resum", new object[] {
                        dSession,
                        iSegments});
            // A missing or non-int first element makes this line throw, InvalidCastException for a
            // wrong type and NullReferenceException for null, rather than returning zero.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginResum(System.Data.DataSet dSession, int iSegments, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start for Resum. The IAsyncResult returned here is the only handle
            // EndResum accepts, so the caller must keep it until the result is collected.
            return this.BeginInvoke("Resum", new object[] {
                        dSession,
                        iSegments}, callback, asyncState);
        }

        /// <remarks/>
        public int EndResum(System.IAsyncResult asyncResult) {
            // Calling EndResum with an IAsyncResult from a different Begin method of this proxy
            // would read that call's results array. The unboxing below then works only if that
            // array also held an int first.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void ResumAsync(System.Data.DataSet dSession, int iSegments, object userState) {
            // Lazily builds the Resum completion delegate once per proxy instance. The field is
            // read and written without locking, so two threads racing on a first call may each
            // create a delegate, but both point at the same handler.
            if ((this.ResumOperationCompleted == null)) {
                this.ResumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResumOperationCompleted);
            }
            // The SendOrPostCallback given here is what the base class posts back when the
            // response or an error arrives. Without it, the ResumCompleted event would never fire.
            this.InvokeAsync("Resum", new object[] {
                        dSession,
                        iSegments}, this.ResumOperationCompleted, userState);
        }

        /// <remarks/>
        public void ResumAsync(System.Data.DataSet dSession, int iSegments) {
            // Convenience overload: same request, with no caller token attached to the completion.
            this.ResumAsync(dSession, iSegments, null);
        }

        /// <summary>
        /// Raised only for calls started through ResumAsync; the Begin/End and blocking paths never
        /// reach this handler.
        /// </summary>
        private void OnResumOperationCompleted(object arg) {
            if ((this.ResumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // An exception thrown by a ResumCompleted subscriber propagates on the thread the
                // completion was posted to, not on the thread that started the call.
                this.ResumCompleted(this, new ResumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/Reindex", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Reindex(System.Data.DataSet dSession) {
            // With a single parameter the array still needs to wrap dSession. Invoke reads each
            // element as one parameter, so the data set is sent as the sole message part.
            object[] results = this.Invoke("Reindex", new object[] {
                        dSession});
            // Same unboxing rule as Resum: a boxed int is expected in element zero of the
            // response.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginReindex(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // The only argument besides the Begin/End plumbing is the session. callback may be
            // null, in which case the caller must poll or wait on the returned IAsyncResult before
            // calling EndReindex.
            return this.BeginInvoke("Reindex", new object[] {
                        dSession}, callback, asyncState);
        }

        /// <remarks/>
        public int EndReindex(System.IAsyncResult asyncResult) {
            // Blocks until the reindex response is in if the operation is still running. Any
            // transport or SOAP error from the request is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void ReindexAsync(System.Data.DataSet dSession, object userState) {
            // Same lazy, once-per-instance delegate setup as the other event-based methods, here
            // wired to OnReindexOperationCompleted.
            if ((this.ReindexOperationCompleted == null)) {
                this.ReindexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReindexOperationCompleted);
            }
            // The completion is raised on the context captured now, so UI code can update controls
            // directly from the ReindexCompleted handler.
            this.InvokeAsync("Reindex", new object[] {
                        dSession}, this.ReindexOperationCompleted, userState);
        }

        /// <remarks/>
        public void ReindexAsync(System.Data.DataSet dSession) {
            // Passes null as userState; useful when only one reindex is in flight at a time.
            this.ReindexAsync(dSession, null);
        }

        /// <summary>
        /// Converts the untyped completion into ReindexCompleted, keeping the error and
        /// cancellation flags the caller needs to interpret the result.
        /// </summary>
        private void OnReindexOperationCompleted(object arg) {
            if ((this.ReindexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReindexCompleted(this, new ReindexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ImportSummaryItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable ImportSummaryItems(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIgnoreDups, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseCompany) {
            // dSummaries is sent as a DataTable, which the XML serializer writes together with its
            // schema. The service answers with a DataTable rather than a count.
            object[] results = this.Invoke("ImportSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment,
                        bIgnoreDups,
                        bUseCompany});
            // This is a reference cast, not an unboxing. A null first element yields null here
            // instead of throwing, so callers must check the table before use; any other type
            // throws InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginImportSummaryItems(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, bool bIgnoreDups, bool bUseCompany, System.AsyncCallback callback, object asyncState) {
            // Same six arguments in the same order as the blocking ImportSummaryItems, followed by
            // the Begin/End callback and state.
            return this.BeginInvoke("ImportSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment,
                        bIgnoreDups,
                        bUseCompany}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataTable EndImportSummaryItems(System.IAsyncResult asyncResult) {
            // The table returned here is whatever element zero deserialized to. As in the blocking
            // form, it may be null.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void ImportSummaryItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, bool bIgnoreDups, bool bUseCompany, object userState) {
            // Creates the ImportSummaryItems completion delegate on first use and reuses it for
            // every later call on this proxy.
            if ((this.ImportSummaryItemsOperationCompleted == null)) {
                this.ImportSummaryItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportSummaryItemsOperationCompleted);
            }
            // bIgnoreDups and bUseCompany sit next to each other as plain bools. Swapping them
            // still compiles and sends each flag under the other's name.
            this.InvokeAsync("ImportSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment,
                        bIgnoreDups,
                        bUseCompany}, this.ImportSummaryItemsOperationCompleted, userState);
        }

        /// <remarks/>
        public void ImportSummaryItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, bool bIgnoreDups, bool bUseCompany) {
            // Forwards to the overload above with no caller token.
            this.ImportSummaryItemsAsync(dSession, dSummaries, iTree, iSegment, bIgnoreDups, bUseCompany, null);
        }
        
        /// <summary>
        /// Delivers the imported-items result to ImportSummaryItemsCompleted; when nobody listens,
        /// the returned table is discarded.
        /// </summary>
        private void OnImportSummaryItemsOperationCompleted(object arg) {
            if ((this.ImportSummaryItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments receive the raw results array, so the DataTable stays at
                // index zero as in the synchronous path.
                this.ImportSummaryItemsCompleted(this, new ImportSummaryItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CleanupImportedSummaryItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CleanupImportedSummaryItems(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment) {
            // Takes the same table, tree and segment arguments as ImportSummaryItems, minus the
            // two flags, and returns an int instead of a table.
            object[] results = this.Invoke("CleanupImportedSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment});
            // Unboxes the first response element to int; a null or non-int element throws here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCleanupImportedSummaryItems(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, System.AsyncCallback callback, object asyncState) {
            // Starts the cleanup without blocking. Keep the IAsyncResult for
            // EndCleanupImportedSummaryItems.
            return this.BeginInvoke("CleanupImportedSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCleanupImportedSummaryItems(System.IAsyncResult asyncResult) {
            // Waits for completion if needed and rethrows any failure the cleanup request raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CleanupImportedSummaryItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment, object userState) {
            // Lazy once-per-instance delegate for the cleanup completion path.
            if ((this.CleanupImportedSummaryItemsOperationCompleted == null)) {
                this.CleanupImportedSummaryItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCleanupImportedSummaryItemsOperationCompleted);
            }
            // Four parts are packed in the same order as the blocking call. userState rides along
            // separately and is not sent to the service.
            this.InvokeAsync("CleanupImportedSummaryItems", new object[] {
                        dSession,
                        dSummaries,
                        iTree,
                        iSegment}, this.CleanupImportedSummaryItemsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CleanupImportedSummaryItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSummaries, int iTree, int iSegment) {
            // Null userState variant of the cleanup call.
            this.CleanupImportedSummaryItemsAsync(dSession, dSummaries, iTree, iSegment, null);
        }
        
        /// <summary>
        /// Raises CleanupImportedSummaryItemsCompleted with the result, error and cancellation
        /// state; without subscribers nothing happens.
        /// </summary>
        private void OnCleanupImportedSummaryItemsOperationCompleted(object arg) {
            if ((this.CleanupImportedSummaryItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CleanupImportedSummaryItemsCompleted(this, new CleanupImportedSummaryItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DoImportTreeFromCatalog", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DoImportTreeFromCatalog(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtItems, int iSegment) {
            // The parameter order differs from the StoreTree2 family: iParent and the item table
            // come before iSegment. An argument list copied from another method here would
            // misplace values without a compile error when the types line up.
            object[] results = this.Invoke("DoImportTreeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtItems,
                        iSegment});
            // Expects a boxed int as the first response element, e.g. a boxed 12 returns 12.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginDoImportTreeFromCatalog(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtItems, int iSegment, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start, with arguments in the same order as the blocking
            // DoImportTreeFromCatalog.
            return this.BeginInvoke("DoImportTreeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtItems,
                        iSegment}, callback, asyncState);
        }

        /// <remarks/>
        public int EndDoImportTreeFromCatalog(System.IAsyncResult asyncResult) {
            // EndInvoke pairs with the IAsyncResult from BeginDoImportTreeFromCatalog and rethrows
            // errors from that request.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void DoImportTreeFromCatalogAsync(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtItems, int iSegment, object userState) {
            // Creates the catalog-import completion delegate once and keeps it for reuse.
            if ((this.DoImportTreeFromCatalogOperationCompleted == null)) {
                this.DoImportTreeFromCatalogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoImportTreeFromCatalogOperationCompleted);
            }
            // The completion is posted to the captured context. userState is echoed back unchanged
            // in DoImportTreeFromCatalogCompleted.
            this.InvokeAsync("DoImportTreeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtItems,
                        iSegment}, this.DoImportTreeFromCatalogOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DoImportTreeFromCatalogAsync(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtItems, int iSegment) {
            // Forwards with a null caller token.
            this.DoImportTreeFromCatalogAsync(dSession, iTree, iParent, dtItems, iSegment, null);
        }
        
        /// <summary>
        /// Typed event bridge for DoImportTreeFromCatalogAsync completions.
        /// </summary>
        private void OnDoImportTreeFromCatalogOperationCompleted(object arg) {
            if ((this.DoImportTreeFromCatalogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoImportTreeFromCatalogCompleted(this, new DoImportTreeFromCatalogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DoImportTreeRangeFromCatalog", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DoImportTreeRangeFromCatalog(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtRangeItems, System.Data.DataTable dtExceptionItems, int iSegment) {
            // dtRangeItems and dtExceptionItems are both DataTable, so swapping them compiles and
            // sends each table under the other's name. Keep range items before exception items.
            object[] results = this.Invoke("DoImportTreeRangeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtRangeItems,
                        dtExceptionItems,
                        iSegment});
            // The same int unboxing as the single-item catalog import.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDoImportTreeRangeFromCatalog(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtRangeItems, System.Data.DataTable dtExceptionItems, int iSegment, System.AsyncCallback callback, object asyncState) {
            // Begin form of the range import; the argument order must match the blocking method
            // exactly.
            return this.BeginInvoke("DoImportTreeRangeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtRangeItems,
                        dtExceptionItems,
                        iSegment}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDoImportTreeRangeFromCatalog(System.IAsyncResult asyncResult) {
            // Collects the range-import result and surfaces any error from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DoImportTreeRangeFromCatalogAsync(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtRangeItems, System.Data.DataTable dtExceptionItems, int iSegment, object userState) {
            // Lazy delegate creation for the range-import completion path.
            if ((this.DoImportTreeRangeFromCatalogOperationCompleted == null)) {
                this.DoImportTreeRangeFromCatalogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoImportTreeRangeFromCatalogOperationCompleted);
            }
            // Six parts are packed in the same order as DoImportTreeRangeFromCatalog. The callback
            // field set just above must be non-null by this point for the completion to be
            // delivered.
            this.InvokeAsync("DoImportTreeRangeFromCatalog", new object[] {
                        dSession,
                        iTree,
                        iParent,
                        dtRangeItems,
                        dtExceptionItems,
                        iSegment}, this.DoImportTreeRangeFromCatalogOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DoImportTreeRangeFromCatalogAsync(System.Data.DataSet dSession, int iTree, int iParent, System.Data.DataTable dtRangeItems, System.Data.DataTable dtExceptionItems, int iSegment) {
            // Null-token overload of the range import.
            this.DoImportTreeRangeFromCatalogAsync(dSession, iTree, iParent, dtRangeItems, dtExceptionItems, iSegment, null);
        }
        
        /// <summary>
        /// Raises DoImportTreeRangeFromCatalogCompleted when a range import started through the
        /// event-based method finishes.
        /// </summary>
        private void OnDoImportTreeRangeFromCatalogOperationCompleted(object arg) {
            if ((this.DoImportTreeRangeFromCatalogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoImportTreeRangeFromCatalogCompleted(this, new DoImportTreeRangeFromCatalogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreTreeParents", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet StoreTreeParents(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet ParentData, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseCompany) {
            // Unlike StoreTree2, this call has no bResum flag and returns a DataSet rather than an
            // int.
            object[] results = this.Invoke("StoreTreeParents", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        ParentData,
                        bUseCompany});
            // Reference cast: a null first element returns null, while a non-DataSet element
            // throws InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStoreTreeParents(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet ParentData, bool bUseCompany, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same six arguments in the same order.
            return this.BeginInvoke("StoreTreeParents", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        ParentData,
                        bUseCompany}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndStoreTreeParents(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows failures, so a null return here means the service answered with
            // no data set, not that the call failed.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void StoreTreeParentsAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet ParentData, bool bUseCompany, object userState) {
            // Creates the StoreTreeParents completion delegate on first use.
            if ((this.StoreTreeParentsOperationCompleted == null)) {
                this.StoreTreeParentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreTreeParentsOperationCompleted);
            }
            // The returned DataSet reaches the caller only through StoreTreeParentsCompleted.
            // Subscribe before this call.
            this.InvokeAsync("StoreTreeParents", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iRoot,
                        ParentData,
                        bUseCompany}, this.StoreTreeParentsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void StoreTreeParentsAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iRoot, System.Data.DataSet ParentData, bool bUseCompany) {
            // Null-token overload.
            this.StoreTreeParentsAsync(dSession, iTree, iSegment, iRoot, ParentData, bUseCompany, null);
        }
        
        /// <summary>
        /// Bridges the untyped completion to StoreTreeParentsCompleted.
        /// </summary>
        private void OnStoreTreeParentsOperationCompleted(object arg) {
            if ((this.StoreTreeParentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreTreeParentsCompleted(this, new StoreTreeParentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateTreeScenario", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateTreeScenario(System.Data.DataSet dSession, int iScenarioID, System.Data.DataSet updateSet) {
            // Sends a scenario id and an update data set together with the session. iScenarioID
            // sits between the two data sets, which keeps them from being swapped by mistake.
            object[] results = this.Invoke("UpdateTreeScenario", new object[] {
                        dSession,
                        iScenarioID,
                        updateSet});
            // Unboxes the int result from element zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateTreeScenario(System.Data.DataSet dSession, int iScenarioID, System.Data.DataSet updateSet, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start for the scenario update.
            return this.BeginInvoke("UpdateTreeScenario", new object[] {
                        dSession,
                        iScenarioID,
                        updateSet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateTreeScenario(System.IAsyncResult asyncResult) {
            // Waits for and returns the scenario-update result, rethrowing any request failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateTreeScenarioAsync(System.Data.DataSet dSession, int iScenarioID, System.Data.DataSet updateSet, object userState) {
            // Lazy, reused completion delegate for scenario updates.
            if ((this.UpdateTreeScenarioOperationCompleted == null)) {
                this.UpdateTreeScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTreeScenarioOperationCompleted);
            }
            // userState is kept on the client and handed back in the completion event; it is not
            // part of the message.
            this.InvokeAsync("UpdateTreeScenario", new object[] {
                        dSession,
                        iScenarioID,
                        updateSet}, this.UpdateTreeScenarioOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateTreeScenarioAsync(System.Data.DataSet dSession, int iScenarioID, System.Data.DataSet updateSet) {
            // Null-token overload.
            this.UpdateTreeScenarioAsync(dSession, iScenarioID, updateSet, null);
        }
        
        /// <summary>
        /// Raises UpdateTreeScenarioCompleted with the typed result; without subscribers the
        /// outcome is lost.
        /// </summary>
        private void OnUpdateTreeScenarioOperationCompleted(object arg) {
            if ((this.UpdateTreeScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTreeScenarioCompleted(this, new UpdateTreeScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetNumberFormats", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNumberFormats(System.Data.DataSet dSession, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly) {
            // bActiveOnly is the only filter sent alongside the session. The result is a DataSet,
            // so the same null-versus-throw rule as StoreTreeParents applies.
            object[] results = this.Invoke("GetNumberFormats", new object[] {
                        dSession,
                        bActiveOnly});
            // A null element yields null; a wrong type throws InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetNumberFormats(System.Data.DataSet dSession, bool bActiveOnly, System.AsyncCallback callback, object asyncState) {
            // Begin form of the number-format read.
            return this.BeginInvoke("GetNumberFormats", new object[] {
                        dSession,
                        bActiveOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetNumberFormats(System.IAsyncResult asyncResult) {
            // Collects the DataSet and rethrows any request error.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetNumberFormatsAsync(System.Data.DataSet dSession, bool bActiveOnly, object userState) {
            // Lazy, reused completion delegate for the number-format read.
            if ((this.GetNumberFormatsOperationCompleted == null)) {
                this.GetNumberFormatsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNumberFormatsOperationCompleted);
            }
            // Completion is posted to the captured context and carries the DataSet inside the
            // results array.
            this.InvokeAsync("GetNumberFormats", new object[] {
                        dSession,
                        bActiveOnly}, this.GetNumberFormatsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetNumberFormatsAsync(System.Data.DataSet dSession, bool bActiveOnly) {
            // Null-token overload.
            this.GetNumberFormatsAsync(dSession, bActiveOnly, null);
        }
        
        /// <summary>
        /// Raises GetNumberFormatsCompleted; the Error property there is the only place an
        /// asynchronous failure of this call shows up.
        /// </summary>
        private void OnGetNumberFormatsOperationCompleted(object arg) {
            if ((this.GetNumberFormatsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNumberFormatsCompleted(this, new GetNumberFormatsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateNumberFormats", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateNumberFormats(System.Data.DataSet dSession, System.Data.DataSet dNumberFormats) {
            // Sends the session and the number-format data set and gets back an int.
            object[] results = this.Invoke("UpdateNumberFormats", new object[] {
                        dSession,
                        dNumberFormats});
            // Unboxing requires a boxed int in element zero; null throws NullReferenceException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateNumberFormats(System.Data.DataSet dSession, System.Data.DataSet dNumberFormats, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; pair the returned IAsyncResult with EndUpdateNumberFormats.
            return this.BeginInvoke("UpdateNumberFormats", new object[] {
                        dSession,
                        dNumberFormats}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateNumberFormats(System.IAsyncResult asyncResult) {
            // Waits if needed and rethrows any exception from the update request.
            object[] results = this.EndInvoke(asyncResult);
            // Same int unboxing as the blocking UpdateNumberFormats.
            return ((int)(results[0]));
        }
    }
}

#pragma warning restore 1591
