namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void UpdateReportLibraryFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            // The callback delegate is created on the first asynchronous call and reused for every
            // later call on this instance, so all of them complete through the same handler.
            if ((this.UpdateReportLibraryFolderOperationCompleted == null)) {
                this.UpdateReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportLibraryFolderOperationCompleted);
            }
            // InvokeAsync returns before the server answers. The reply, or any exception the call
            // raised, reaches the completion callback later inside the event arguments and is
            // never thrown here. The operation name must stay the name of a method on this class
            // that carries SoapDocumentMethodAttribute. The array must list that method's
            // parameters in the same order.
            this.InvokeAsync("UpdateReportLibraryFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateReportLibraryFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the asynchronous call has finished. The argument is the
        /// InvokeCompletedEventArgs that InvokeAsync hands to its callback, so the cast holds for
        /// calls started by this class.
        /// </summary>
        private void OnUpdateReportLibraryFolderOperationCompleted(object arg) {
            // With no subscriber, the outcome of the call is dropped without notice, and that
            // includes any error it carried. Subscribe before starting the call if failures
            // matter.
            if ((this.UpdateReportLibraryFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. A handler
                // should check Error and Cancelled before it reads the result.
                this.UpdateReportLibraryFolderCompleted(this, new UpdateReportLibraryFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportLibraryFolder(System.Data.DataSet dSession, int iFolder) {
            // The attribute uses literal, wrapped style, so each parameter name becomes an XML
            // element name inside one element named after the method. Renaming dSession or iFolder
            // changes the message the service receives, even though the C# still compiles. Invoke
            // blocks until the reply arrives and throws on a SOAP fault or a transport error, so
            // the next line runs only after a successful reply.
            object[] results = this.Invoke("DeleteReportLibraryFolder", new object[] {
                        dSession,
                        iFolder});
            // The reply carries a single value in the first slot. Unboxing it as int throws if
            // that slot is null or holds another type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReportLibraryFolderAsync(System.Data.DataSet dSession, int iFolder) {
            // Passes a null user state, so the completed event cannot tell this call apart from
            // other pending calls to the same operation.
            this.DeleteReportLibraryFolderAsync(dSession, iFolder, null);
        }
        
        /// <remarks/>
        public void DeleteReportLibraryFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            // Created once and then shared by every DeleteReportLibraryFolder call made through
            // this instance.
            if ((this.DeleteReportLibraryFolderOperationCompleted == null)) {
                this.DeleteReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportLibraryFolderOperationCompleted);
            }
            // Same argument order as the synchronous call; the reply is reported through
            // DeleteReportLibraryFolderCompleted.
            this.InvokeAsync("DeleteReportLibraryFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteReportLibraryFolderOperationCompleted, userState);
        }
        
        private void OnDeleteReportLibraryFolderOperationCompleted(object arg) {
            // If nobody is subscribed, the returned int and any error are discarded.
            if ((this.DeleteReportLibraryFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReportLibraryFolderCompleted(this, new DeleteReportLibraryFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportLibraryReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportLibraryReport(System.Data.DataSet dSession, int iReportID) {
            // Same wrapped, literal encoding as the other operations, so iReportID travels under
            // that element name. Renaming it changes the request.
            object[] results = this.Invoke("DeleteReportLibraryReport", new object[] {
                        dSession,
                        iReportID});
            // Unboxing throws when the first result is missing or is not an int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReportLibraryReportAsync(System.Data.DataSet dSession, int iReportID) {
            this.DeleteReportLibraryReportAsync(dSession, iReportID, null);
        }
        
        /// <remarks/>
        public void DeleteReportLibraryReportAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // Lazily built once and reused for every DeleteReportLibraryReport call on this
            // instance.
            if ((this.DeleteReportLibraryReportOperationCompleted == null)) {
                this.DeleteReportLibraryReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportLibraryReportOperationCompleted);
            }
            this.InvokeAsync("DeleteReportLibraryReport", new object[] {
                        dSession,
                        iReportID}, this.DeleteReportLibraryReportOperationCompleted, userState);
        }
        
        private void OnDeleteReportLibraryReportOperationCompleted(object arg) {
            // An unsubscribed event means the outcome of the call is lost.
            if ((this.DeleteReportLibraryReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReportLibraryReportCompleted(this, new DeleteReportLibraryReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPublishedReportDefinitions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPublishedReportDefinitions(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, bool bLatest) {
            // The five values go out in this order, and the two bool flags sit next to each other.
            // Swapping bLock and bLatest compiles without complaint but asks the server for
            // something else.
            object[] results = this.Invoke("GetPublishedReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        bLatest});
            // A null reply casts to a null DataSet rather than throwing, so callers must check the
            // result before use.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPublishedReportDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, bool bLatest) {
            this.GetPublishedReportDefinitionsAsync(dSession, iNumSegs, iSetID, bLock, bLatest, null);
        }
        
        /// <remarks/>
        public void GetPublishedReportDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock, bool bLatest, object userState) {
            // Created on first use and shared by all later GetPublishedReportDefinitions calls.
            if ((this.GetPublishedReportDefinitionsOperationCompleted == null)) {
                this.GetPublishedReportDefinitionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedReportDefinitionsOperationCompleted);
            }
            this.InvokeAsync("GetPublishedReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        bLatest}, this.GetPublishedReportDefinitionsOperationCompleted, userState);
        }
        
        private void OnGetPublishedReportDefinitionsOperationCompleted(object arg) {
            // With no subscriber the returned DataSet and any error are dropped.
            if ((this.GetPublishedReportDefinitionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPublishedReportDefinitionsCompleted(this, new GetPublishedReportDefinitionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLatestPublishedReportID", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetLatestPublishedReportID(System.Data.DataSet dSession, int iSetID) {
            // Blocks until the service replies. A fault surfaces as an exception, not as a return
            // value.
            object[] results = this.Invoke("GetLatestPublishedReportID", new object[] {
                        dSession,
                        iSetID});
            // A missing or non-int first result makes this unboxing throw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetLatestPublishedReportIDAsync(System.Data.DataSet dSession, int iSetID) {
            this.GetLatestPublishedReportIDAsync(dSession, iSetID, null);
        }
        
        /// <remarks/>
        public void GetLatestPublishedReportIDAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // The delegate is built once and then reused for this operation.
            if ((this.GetLatestPublishedReportIDOperationCompleted == null)) {
                this.GetLatestPublishedReportIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestPublishedReportIDOperationCompleted);
            }
            this.InvokeAsync("GetLatestPublishedReportID", new object[] {
                        dSession,
                        iSetID}, this.GetLatestPublishedReportIDOperationCompleted, userState);
        }
        
        private void OnGetLatestPublishedReportIDOperationCompleted(object arg) {
            // Without a subscriber the returned id and any error are discarded.
            if ((this.GetLatestPublishedReportIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestPublishedReportIDCompleted(this, new GetLatestPublishedReportIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AnnotateReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AnnotateReport(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            // Both arguments are DataSets, so the compiler cannot catch dSession and
            // dAnnotationInfo being swapped. The service receives them in this order.
            object[] results = this.Invoke("AnnotateReport", new object[] {
                        dSession,
                        dAnnotationInfo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AnnotateReportAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            this.AnnotateReportAsync(dSession, dAnnotationInfo, null);
        }
        
        /// <remarks/>
        public void AnnotateReportAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, object userState) {
            // Created once and reused for all AnnotateReport calls on this instance.
            if ((this.AnnotateReportOperationCompleted == null)) {
                this.AnnotateReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnnotateReportOperationCompleted);
            }
            // Argument order must stay in step with AnnotateReport above.
            this.InvokeAsync("AnnotateReport", new object[] {
                        dSession,
                        dAnnotationInfo}, this.AnnotateReportOperationCompleted, userState);
        }
        
        private void OnAnnotateReportOperationCompleted(object arg) {
            // An unsubscribed event loses both the result and any error.
            if ((this.AnnotateReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AnnotateReportCompleted(this, new AnnotateReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveReportAnnotation", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveReportAnnotation(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            // Both arguments are DataSets, so swapping them still compiles. This order must match
            // RemoveReportAnnotation's parameter list.
            object[] results = this.Invoke("RemoveReportAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveReportAnnotationAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            this.RemoveReportAnnotationAsync(dSession, dAnnotationInfo, null);
        }
        
        /// <remarks/>
        public void RemoveReportAnnotationAsync(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, object userState) {
            // Built on first use and shared by later calls to this operation.
            if ((this.RemoveReportAnnotationOperationCompleted == null)) {
                this.RemoveReportAnnotationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveReportAnnotationOperationCompleted);
            }
            this.InvokeAsync("RemoveReportAnnotation", new object[] {
                        dSession,
                        dAnnotationInfo}, this.RemoveReportAnnotationOperationCompleted, userState);
        }
        
        private void OnRemoveReportAnnotationOperationCompleted(object arg) {
            // No subscriber means the outcome is dropped.
            if ((this.RemoveReportAnnotationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveReportAnnotationCompleted(this, new RemoveReportAnnotationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindReportsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindReportsFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // strFolderName is the only string and goes last. The element names come from these
            // parameter names, so renaming one alters the request.
            object[] results = this.Invoke("FindReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName});
            // Unboxing throws if the reply's first value is null or not an int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void FindReportsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            this.FindReportsFolderAsync(dSession, iParentFolder, strFolderName, null);
        }
        
        /// <remarks/>
        public void FindReportsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            // Created once per instance and reused for every FindReportsFolder call.
            if ((this.FindReportsFolderOperationCompleted == null)) {
                this.FindReportsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindReportsFolderOperationCompleted);
            }
            this.InvokeAsync("FindReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindReportsFolderOperationCompleted, userState);
        }
        
        private void OnFindReportsFolderOperationCompleted(object arg) {
            // Without a subscriber the returned int and any error are discarded.
            if ((this.FindReportsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindReportsFolderCompleted(this, new FindReportsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertReportsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertReportsFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // Same layout as FindReportsFolder: parent folder first, then the new name.
            object[] results = this.Invoke("InsertReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertReportsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            this.InsertReportsFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        /// <remarks/>
        public void InsertReportsFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            // Lazily created and then shared by every InsertReportsFolder call.
            if ((this.InsertReportsFolderOperationCompleted == null)) {
                this.InsertReportsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertReportsFolderOperationCompleted);
            }
            this.InvokeAsync("InsertReportsFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertReportsFolderOperationCompleted, userState);
        }
        
        private void OnInsertReportsFolderOperationCompleted(object arg) {
            // The outcome is lost when no handler is attached.
            if ((this.InsertReportsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertReportsFolderCompleted(this, new InsertReportsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportsFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportsFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // The three int arguments share one type, so swapping iNewChildFolder,
            // iNewParentFolder and isChildFolder still compiles but sends different values to the
            // server. Their order here must match the method's parameter list.
            object[] results = this.Invoke("UpdateReportsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReportsFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            this.UpdateReportsFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
        
        /// <remarks/>
        public void UpdateReportsFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            // Built once, then reused for all UpdateReportsFolder calls on this instance.
            if ((this.UpdateReportsFolderOperationCompleted == null)) {
                this.UpdateReportsFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReportsFolderOperationCompleted);
            }
            // Keep the three int arguments in the same order as the synchronous call; a swap
            // compiles but changes the request.
            this.InvokeAsync("UpdateReportsFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateReportsFolderOperationCompleted, userState);
        }
        
        private void OnUpdateReportsFolderOperationCompleted(object arg) {
            // No subscriber means the result and any error are dropped.
            if ((this.UpdateReportsFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateReportsFolderCompleted(this, new UpdateReportsFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportFolder(System.Data.DataSet dSession, int iFolder) {
            // Blocks until the reply arrives, and a SOAP fault is thrown from here.
            object[] results = this.Invoke("DeleteReportFolder", new object[] {
                        dSession,
                        iFolder});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReportFolderAsync(System.Data.DataSet dSession, int iFolder) {
            this.DeleteReportFolderAsync(dSession, iFolder, null);
        }
        
        /// <remarks/>
        public void DeleteReportFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            // Created on first use and shared afterwards.
            if ((this.DeleteReportFolderOperationCompleted == null)) {
                this.DeleteReportFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportFolderOperationCompleted);
            }
            this.InvokeAsync("DeleteReportFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteReportFolderOperationCompleted, userState);
        }
        
        private void OnDeleteReportFolderOperationCompleted(object arg) {
            // If no handler is attached, the outcome is discarded.
            if ((this.DeleteReportFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReportFolderCompleted(this, new DeleteReportFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReport(System.Data.DataSet dSession, int iReportID) {
            // Same pattern as the other delete calls: one id, with the int result read from the
            // first slot.
            object[] results = this.Invoke("DeleteReport", new object[] {
                        dSession,
                        iReportID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReportAsync(System.Data.DataSet dSession, int iReportID) {
            this.DeleteReportAsync(dSession, iReportID, null);
        }
        
        /// <remarks/>
        public void DeleteReportAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // Built once and reused for all DeleteReport calls.
            if ((this.DeleteReportOperationCompleted == null)) {
                this.DeleteReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportOperationCompleted);
            }
            this.InvokeAsync("DeleteReport", new object[] {
                        dSession,
                        iReportID}, this.DeleteReportOperationCompleted, userState);
        }
        
        private void OnDeleteReportOperationCompleted(object arg) {
            // The outcome is dropped without a subscriber.
            if ((this.DeleteReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReportCompleted(this, new DeleteReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindCollectionFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // Parent folder id first, then the name. The order and parameter names must match what
            // the service expects.
            object[] results = this.Invoke("FindCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void FindCollectionFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            this.FindCollectionFolderAsync(dSession, iParentFolder, strFolderName, null);
        }
        
        /// <remarks/>
        public void FindCollectionFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            // Created once per instance for this operation.
            if ((this.FindCollectionFolderOperationCompleted == null)) {
                this.FindCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindCollectionFolderOperationCompleted);
            }
            this.InvokeAsync("FindCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindCollectionFolderOperationCompleted, userState);
        }
        
        private void OnFindCollectionFolderOperationCompleted(object arg) {
            // With no handler, the returned int and any error are lost.
            if ((this.FindCollectionFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindCollectionFolderCompleted(this, new FindCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertCollectionFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // Mirrors InsertReportsFolder but targets the collection operation; the name string
            // goes last.
            object[] results = this.Invoke("InsertCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertCollectionFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            this.InsertCollectionFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        /// <remarks/>
        public void InsertCollectionFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            // Lazily built and reused for every InsertCollectionFolder call.
            if ((this.InsertCollectionFolderOperationCompleted == null)) {
                this.InsertCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertCollectionFolderOperationCompleted);
            }
            this.InvokeAsync("InsertCollectionFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertCollectionFolderOperationCompleted, userState);
        }
        
        private void OnInsertCollectionFolderOperationCompleted(object arg) {
            // An unsubscribed event discards the outcome.
            if ((this.InsertCollectionFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertCollectionFolderCompleted(this, new InsertCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateCollectionFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // Three int arguments of one type; a swap compiles but sends different values.
            object[] results = this.Invoke("UpdateCollectionFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateCollectionFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            this.UpdateCollectionFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
        
        /// <remarks/>
        public void UpdateCollectionFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder, object userState) {
            // Created on first use and shared by later calls.
            if ((this.UpdateCollectionFolderOperationCompleted == null)) {
                this.UpdateCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCollectionFolderOperationCompleted);
            }
            // Argument order must stay identical to UpdateCollectionFolder above.
            this.InvokeAsync("UpdateCollectionFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder}, this.UpdateCollectionFolderOperationCompleted, userState);
        }
        
        private void OnUpdateCollectionFolderOperationCompleted(object arg) {
            // Without a subscriber the result and any error are dropped.
            if ((this.UpdateCollectionFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCollectionFolderCompleted(this, new UpdateCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteCollectionFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteCollectionFolder(System.Data.DataSet dSession, int iFolder) {
            // Blocks until the reply arrives; a fault surfaces as an exception.
            object[] results = this.Invoke("DeleteCollectionFolder", new object[] {
                        dSession,
                        iFolder});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteCollectionFolderAsync(System.Data.DataSet dSession, int iFolder) {
            this.DeleteCollectionFolderAsync(dSession, iFolder, null);
        }
        
        /// <remarks/>
        public void DeleteCollectionFolderAsync(System.Data.DataSet dSession, int iFolder, object userState) {
            // Built once and then reused for this operation.
            if ((this.DeleteCollectionFolderOperationCompleted == null)) {
                this.DeleteCollectionFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCollectionFolderOperationCompleted);
            }
            this.InvokeAsync("DeleteCollectionFolder", new object[] {
                        dSession,
                        iFolder}, this.DeleteCollectionFolderOperationCompleted, userState);
        }
        
        private void OnDeleteCollectionFolderOperationCompleted(object arg) {
            // No handler means the outcome is discarded.
            if ((this.DeleteCollectionFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCollectionFolderCompleted(this, new DeleteCollectionFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportCollection", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportCollection(System.Data.DataSet dSession, int iReportID) {
            // iReportID is sent under that element name, so renaming it changes the request.
            object[] results = this.Invoke("DeleteReportCollection", new object[] {
                        dSession,
                        iReportID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReportCollectionAsync(System.Data.DataSet dSession, int iReportID) {
            this.DeleteReportCollectionAsync(dSession, iReportID, null);
        }
        
        /// <remarks/>
        public void DeleteReportCollectionAsync(System.Data.DataSet dSession, int iReportID, object userState) {
            // Created once per instance and reused.
            if ((this.DeleteReportCollectionOperationCompleted == null)) {
                this.DeleteReportCollectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportCollectionOperationCompleted);
            }
            this.InvokeAsync("DeleteReportCollection", new object[] {
                        dSession,
                        iReportID}, this.DeleteReportCollectionOperationCompleted, userState);
        }
        
        private void OnDeleteReportCollectionOperationCompleted(object arg) {
            // The outcome is lost when nobody subscribes.
            if ((this.DeleteReportCollectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReportCollectionCompleted(this, new DeleteReportCollectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckReportGeneration", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckReportGeneration(System.Data.DataSet dSession, int iSetID, int iRole) {
            // iSetID and iRole are both int, so only their position tells the server which is
            // which. Keep this order in step with the parameter list.
            object[] results = this.Invoke("CheckReportGeneration", new object[] {
                        dSession,
                        iSetID,
                        iRole});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckReportGenerationAsync(System.Data.DataSet dSession, int iSetID, int iRole) {
            this.CheckReportGenerationAsync(dSession, iSetID, iRole, null);
        }
        
        /// <remarks/>
        public void CheckReportGenerationAsync(System.Data.DataSet dSession, int iSetID, int iRole, object userState) {
            // Lazily built and shared by every CheckReportGeneration call.
            if ((this.CheckReportGenerationOperationCompleted == null)) {
                this.CheckReportGenerationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckReportGenerationOperationCompleted);
            }
            // Keep iSetID before iRole, matching the synchronous method.
            this.InvokeAsync("CheckReportGeneration", new object[] {
                        dSession,
                        iSetID,
                        iRole}, this.CheckReportGenerationOperationCompleted, userState);
        }
        
        private void OnCheckReportGenerationOperationCompleted(object arg) {
            // Without a subscriber the returned int and any error are dropped.
            if ((this.CheckReportGenerationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckReportGenerationCompleted(this, new CheckReportGenerationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportDefinitions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportDefinitions(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock) {
            // Same as GetPublishedReportDefinitions but without bLatest. The four values must stay
            // in this order.
            object[] results = this.Invoke("GetReportDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock});
            // As with the published variant, a null reply comes back as a null DataSet without any
            // exception.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetReportDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, bool bLock) {
            // Passes a null user state to the overload that takes one, so concurrent calls cannot
            // be told apart in the completed event.
            this.GetReportDefinitionsAsync(dSession, iNumSegs, iSetID, bLock, null);
        }
    }
}
