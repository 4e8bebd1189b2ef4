#pragma warning disable 1591

namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for ClearActivities, run through the callback given to InvokeAsync.
        /// The library's InvokeCompletedEventArgs arrives typed as object. Its Results, Error,
        /// Cancelled and UserState are copied into a ClearActivitiesCompletedEventArgs. If no
        /// handler is attached, the completion is dropped, so a server error stays unseen unless
        /// someone subscribes before the call finishes.
        /// </summary>
        private void OnClearActivitiesOperationCompleted(object arg) {
            // Checking the event for null before raising it avoids a NullReferenceException when
            // nothing has subscribed.
            if ((this.ClearActivitiesCompleted != null)) {
                // The cast is needed because SendOrPostCallback passes its state only as object;
                // anything other than InvokeCompletedEventArgs would throw InvalidCastException
                // here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearActivitiesCompleted(this, new ClearActivitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute fixes the SOAPAction header and the XML namespace of the request and
        /// response wrapper elements. Literal with Wrapped sends the parameters as child elements
        /// of one element named after the operation. Changing any URI here stops the request from
        /// matching what the server expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PrepareFeedbackSubmission", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrepareFeedbackSubmission(System.Data.DataSet dSession, System.Data.DataSet dReport) {
            // Invoke looks up this method's serialization metadata by the name string, so the
            // string must stay equal to the C# method name. The array must follow the parameter
            // list, here the session DataSet then the report DataSet, both written out as XML.
            object[] results = this.Invoke("PrepareFeedbackSubmission", new object[] {
                        dSession,
                        dReport});
            // The return value is the first element. A reply with no value yields null here
            // instead of an exception, because string is a reference type. A SOAP fault never
            // reaches this line, since Invoke throws a SoapException first.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with a null user state. The completion then carries no state to tell it
        /// apart from other pending PrepareFeedbackSubmission calls, and CancelAsync has no state
        /// object to target it with.
        /// </summary>
        public void PrepareFeedbackSubmissionAsync(System.Data.DataSet dSession, System.Data.DataSet dReport) {
            this.PrepareFeedbackSubmissionAsync(dSession, dReport, null);
        }
        
        public void PrepareFeedbackSubmissionAsync(System.Data.DataSet dSession, System.Data.DataSet dReport, object userState) {
            // The delegate is built once and stored in the field, so later calls reuse the same
            // callback. Operations that share this instance share the field.
            if ((this.PrepareFeedbackSubmissionOperationCompleted == null)) {
                this.PrepareFeedbackSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareFeedbackSubmissionOperationCompleted);
            }
            // InvokeAsync returns at once. The result comes later through the cached callback,
            // which is posted to the synchronization context that was current when this call was
            // made. With no context, it runs on a pool thread. A non-null userState is also the
            // key CancelAsync uses, and the library refuses a userState that a pending call
            // already holds.
            this.InvokeAsync("PrepareFeedbackSubmission", new object[] {
                        dSession,
                        dReport}, this.PrepareFeedbackSubmissionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async PrepareFeedbackSubmission ends, whether it succeeded, failed or was
        /// cancelled. The outcome travels only through the event-args, so a failure is reported in
        /// Error, not thrown here.
        /// </summary>
        private void OnPrepareFeedbackSubmissionOperationCompleted(object arg) {
            if ((this.PrepareFeedbackSubmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array is passed whole. The typed event-args object decides how its
                // first element is exposed to subscribers.
                this.PrepareFeedbackSubmissionCompleted(this, new PrepareFeedbackSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReportABug", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReportABug(System.Data.DataSet dSession, System.Data.DataSet reportSet, int iBugReport) {
            // Three values go in order: session, report DataSet, then the integer, which is
            // written as an xsd int element. Swapping the two DataSets would still compile and
            // serialize, but the server would receive them in the wrong places.
            object[] results = this.Invoke("ReportABug", new object[] {
                        dSession,
                        reportSet,
                        iBugReport});
            // Unboxing results[0] to int throws NullReferenceException if the reply held no value,
            // and InvalidCastException if it held anything other than a boxed int. What the
            // returned number means is decided by the server.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that forwards with a null user state, so this call cannot be singled out later
        /// by state.
        /// </summary>
        public void ReportABugAsync(System.Data.DataSet dSession, System.Data.DataSet reportSet, int iBugReport) {
            this.ReportABugAsync(dSession, reportSet, iBugReport, null);
        }
        
        public void ReportABugAsync(System.Data.DataSet dSession, System.Data.DataSet reportSet, int iBugReport, object userState) {
            // On the first ReportABugAsync call the field is null and gets a delegate to
            // OnReportABugOperationCompleted. Every later call skips this branch.
            if ((this.ReportABugOperationCompleted == null)) {
                this.ReportABugOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportABugOperationCompleted);
            }
            // The argument array must match ReportABug's parameter order exactly, as in the
            // blocking version, because both serialize through the same operation metadata.
            this.InvokeAsync("ReportABug", new object[] {
                        dSession,
                        reportSet,
                        iBugReport}, this.ReportABugOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReportABugCompleted with the copied outcome. It does nothing when there are no
        /// subscribers, and then the returned integer is lost.
        /// </summary>
        private void OnReportABugOperationCompleted(object arg) {
            if ((this.ReportABugCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportABugCompleted(this, new ReportABugCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDashboard", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDashboard(System.Data.DataSet dSession, int iType, int iRole) {
            // iType and iRole are sent as plain integers after the session. Their meaning is
            // defined on the server side, and this proxy passes them through unchecked.
            object[] results = this.Invoke("GetDashboard", new object[] {
                        dSession,
                        iType,
                        iRole});
            // Casting to DataSet gives null for an empty reply rather than throwing, so callers
            // must check before reading tables. The DataSet is rebuilt from the response XML and
            // is separate from dSession.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the four-argument overload with a null user state.
        /// </summary>
        public void GetDashboardAsync(System.Data.DataSet dSession, int iType, int iRole) {
            this.GetDashboardAsync(dSession, iType, iRole, null);
        }
        
        public void GetDashboardAsync(System.Data.DataSet dSession, int iType, int iRole, object userState) {
            // The completion delegate is created lazily once per instance; the check keeps the
            // same delegate across repeated GetDashboardAsync calls.
            if ((this.GetDashboardOperationCompleted == null)) {
                this.GetDashboardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDashboardOperationCompleted);
            }
            this.InvokeAsync("GetDashboard", new object[] {
                        dSession,
                        iType,
                        iRole}, this.GetDashboardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the outcome of an async GetDashboard to GetDashboardCompleted subscribers. Any
        /// server failure is carried in the event-args' Error instead of being thrown on this
        /// thread.
        /// </summary>
        private void OnGetDashboardOperationCompleted(object arg) {
            if ((this.GetDashboardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDashboardCompleted(this, new GetDashboardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SaveDashboard", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveDashboard(System.Data.DataSet dSession, int iType, System.Data.DataSet dDashboard) {
            // dDashboard goes last, after iType, matching the declared order. Each element lands
            // in the XML element named for the parameter at the same position.
            object[] results = this.Invoke("SaveDashboard", new object[] {
                        dSession,
                        iType,
                        dDashboard});
            // Same unboxing rule as the other integer operations: a missing or non-int first
            // result throws here, not inside Invoke.
            return ((int)(results[0]));
        }
        
        public void SaveDashboardAsync(System.Data.DataSet dSession, int iType, System.Data.DataSet dDashboard) {
            this.SaveDashboardAsync(dSession, iType, dDashboard, null);
        }
        
        public void SaveDashboardAsync(System.Data.DataSet dSession, int iType, System.Data.DataSet dDashboard, object userState) {
            // Lazily creates and caches the SaveDashboard completion delegate on this instance.
            if ((this.SaveDashboardOperationCompleted == null)) {
                this.SaveDashboardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDashboardOperationCompleted);
            }
            this.InvokeAsync("SaveDashboard", new object[] {
                        dSession,
                        iType,
                        dDashboard}, this.SaveDashboardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveDashboardCompleted only when it has subscribers; otherwise the
        /// saved-dashboard result is discarded.
        /// </summary>
        private void OnSaveDashboardOperationCompleted(object arg) {
            if ((this.SaveDashboardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveDashboardCompleted(this, new SaveDashboardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DoValidateLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet DoValidateLines(System.Data.DataSet dSession, int iSet, int iScenario) {
            // The session DataSet and two integers, iSet and iScenario, are sent in that order.
            // The reply is a DataSet, not a status code.
            object[] results = this.Invoke("DoValidateLines", new object[] {
                        dSession,
                        iSet,
                        iScenario});
            // A null reply passes through as null; the cast throws only if the first element is
            // some non-DataSet object.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void DoValidateLinesAsync(System.Data.DataSet dSession, int iSet, int iScenario) {
            this.DoValidateLinesAsync(dSession, iSet, iScenario, null);
        }
        
        public void DoValidateLinesAsync(System.Data.DataSet dSession, int iSet, int iScenario, object userState) {
            // First use installs the callback to OnDoValidateLinesOperationCompleted. Later calls
            // reuse it.
            if ((this.DoValidateLinesOperationCompleted == null)) {
                this.DoValidateLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoValidateLinesOperationCompleted);
            }
            this.InvokeAsync("DoValidateLines", new object[] {
                        dSession,
                        iSet,
                        iScenario}, this.DoValidateLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for DoValidateLinesAsync; it copies the library's result fields into
        /// DoValidateLinesCompletedEventArgs for subscribers.
        /// </summary>
        private void OnDoValidateLinesOperationCompleted(object arg) {
            if ((this.DoValidateLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoValidateLinesCompleted(this, new DoValidateLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportGroupsList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportGroupsList(System.Data.DataSet dSession) {
            // The only argument is the session DataSet, so the array holds a single element.
            object[] results = this.Invoke("GetReportGroupsList", new object[] {
                        dSession});
            // Returns the first result as a DataSet, or null when the server returned none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetReportGroupsListAsync(System.Data.DataSet dSession) {
            // Forwards with no user state; such a call cannot be picked out for CancelAsync.
            this.GetReportGroupsListAsync(dSession, null);
        }
        
        public void GetReportGroupsListAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetReportGroupsListOperationCompleted == null)) {
                this.GetReportGroupsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportGroupsListOperationCompleted);
            }
            // Single-element argument array, mirroring the blocking GetReportGroupsList.
            this.InvokeAsync("GetReportGroupsList", new object[] {
                        dSession}, this.GetReportGroupsListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetReportGroupsListCompleted if subscribed; otherwise it does nothing.
        /// </summary>
        private void OnGetReportGroupsListOperationCompleted(object arg) {
            if ((this.GetReportGroupsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportGroupsListCompleted(this, new GetReportGroupsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportGroup", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportGroup(System.Data.DataSet dSession, int iGroup, bool bLock) {
            // bLock is serialized as an xsd boolean element after iGroup. Its effect on the
            // server's data is not visible from this proxy.
            object[] results = this.Invoke("GetReportGroup", new object[] {
                        dSession,
                        iGroup,
                        bLock});
            // A null first result comes back as null, so the caller must check it before use.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetReportGroupAsync(System.Data.DataSet dSession, int iGroup, bool bLock) {
            this.GetReportGroupAsync(dSession, iGroup, bLock, null);
        }
        
        public void GetReportGroupAsync(System.Data.DataSet dSession, int iGroup, bool bLock, object userState) {
            // Caches the GetReportGroup completion delegate on first use.
            if ((this.GetReportGroupOperationCompleted == null)) {
                this.GetReportGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportGroupOperationCompleted);
            }
            this.InvokeAsync("GetReportGroup", new object[] {
                        dSession,
                        iGroup,
                        bLock}, this.GetReportGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the async GetReportGroup result to subscribers, including when the call failed
        /// or was cancelled.
        /// </summary>
        private void OnGetReportGroupOperationCompleted(object arg) {
            if ((this.GetReportGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportGroupCompleted(this, new GetReportGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AddReportGroup", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddReportGroup(System.Data.DataSet dSession, string strName, string strLabel) {
            // The two strings are sent after the session in declared order, strName before
            // strLabel. Swapping the arguments at a call site still compiles and silently sends
            // the values into each other's elements.
            object[] results = this.Invoke("AddReportGroup", new object[] {
                        dSession,
                        strName,
                        strLabel});
            // Unboxes the integer result. It throws if the reply lacks one, so a server that
            // returns nothing here surfaces as an exception in the caller.
            return ((int)(results[0]));
        }
        
        public void AddReportGroupAsync(System.Data.DataSet dSession, string strName, string strLabel) {
            this.AddReportGroupAsync(dSession, strName, strLabel, null);
        }
        
        public void AddReportGroupAsync(System.Data.DataSet dSession, string strName, string strLabel, object userState) {
            // Lazily sets up the AddReportGroup callback once per instance.
            if ((this.AddReportGroupOperationCompleted == null)) {
                this.AddReportGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddReportGroupOperationCompleted);
            }
            this.InvokeAsync("AddReportGroup", new object[] {
                        dSession,
                        strName,
                        strLabel}, this.AddReportGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the AddReportGroup outcome to subscribers, or drops it when there are none.
        /// </summary>
        private void OnAddReportGroupOperationCompleted(object arg) {
            if ((this.AddReportGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddReportGroupCompleted(this, new AddReportGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportGroup", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportGroup(System.Data.DataSet dSession, int iGroup) {
            // Sends the session and the group number; the integer reply is unboxed below.
            object[] results = this.Invoke("DeleteReportGroup", new object[] {
                        dSession,
                        iGroup});
            // A missing result throws NullReferenceException on unboxing; any status meaning of
            // the number comes from the server.
            return ((int)(results[0]));
        }
        
        public void DeleteReportGroupAsync(System.Data.DataSet dSession, int iGroup) {
            this.DeleteReportGroupAsync(dSession, iGroup, null);
        }
        
        public void DeleteReportGroupAsync(System.Data.DataSet dSession, int iGroup, object userState) {
            if ((this.DeleteReportGroupOperationCompleted == null)) {
                this.DeleteReportGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportGroupOperationCompleted);
            }
            // Two-element argument array in the same order as DeleteReportGroup.
            this.InvokeAsync("DeleteReportGroup", new object[] {
                        dSession,
                        iGroup}, this.DeleteReportGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteReportGroupCompleted when subscribed.
        /// </summary>
        private void OnDeleteReportGroupOperationCompleted(object arg) {
            if ((this.DeleteReportGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReportGroupCompleted(this, new DeleteReportGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCatalogView", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCatalogView(System.Data.DataSet dSession) {
            // Sends only the session DataSet; the server chooses what goes into the returned
            // catalog data.
            object[] results = this.Invoke("GetCatalogView", new object[] {
                        dSession});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetCatalogViewAsync(System.Data.DataSet dSession) {
            this.GetCatalogViewAsync(dSession, null);
        }
        
        public void GetCatalogViewAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetCatalogViewOperationCompleted == null)) {
                this.GetCatalogViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCatalogViewOperationCompleted);
            }
            this.InvokeAsync("GetCatalogView", new object[] {
                        dSession}, this.GetCatalogViewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetCatalogViewAsync; failures arrive through Error in the
        /// event-args.
        /// </summary>
        private void OnGetCatalogViewOperationCompleted(object arg) {
            if ((this.GetCatalogViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCatalogViewCompleted(this, new GetCatalogViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCatlogExportData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCatlogExportData(System.Data.DataSet dSession, System.Data.DataSet dExport, bool bIncludeSegments) {
            // The operation name string must stay spelled as GetCatlogExportData, matching both
            // the method name and the SOAPAction URI, or Invoke will not find the method's
            // metadata. dExport and bIncludeSegments follow the session in declared order.
            object[] results = this.Invoke("GetCatlogExportData", new object[] {
                        dSession,
                        dExport,
                        bIncludeSegments});
            // The export comes back as a DataSet, or null if the reply carried no value.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetCatlogExportDataAsync(System.Data.DataSet dSession, System.Data.DataSet dExport, bool bIncludeSegments) {
            this.GetCatlogExportDataAsync(dSession, dExport, bIncludeSegments, null);
        }
        
        public void GetCatlogExportDataAsync(System.Data.DataSet dSession, System.Data.DataSet dExport, bool bIncludeSegments, object userState) {
            // Creates the completion delegate for GetCatlogExportData once and keeps it.
            if ((this.GetCatlogExportDataOperationCompleted == null)) {
                this.GetCatlogExportDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCatlogExportDataOperationCompleted);
            }
            this.InvokeAsync("GetCatlogExportData", new object[] {
                        dSession,
                        dExport,
                        bIncludeSegments}, this.GetCatlogExportDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCatlogExportDataCompleted with the copied results when there is a subscriber.
        /// </summary>
        private void OnGetCatlogExportDataOperationCompleted(object arg) {
            if ((this.GetCatlogExportDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCatlogExportDataCompleted(this, new GetCatlogExportDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RawDataView", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RawDataView(System.Data.DataSet dSession, int iSegments, System.Data.DataSet dFilterSet, int iYear, int iPeriod, int iBook, bool bTransactions) {
            // Seven values are packed by position. Index 0 is dSession, 1 is iSegments, 2 is
            // dFilterSet, 3 is iYear, 4 is iPeriod, 5 is iBook and 6 is bTransactions. Because
            // iYear, iPeriod and iBook are all int, a mix-up at a call site compiles silently and
            // sends the wrong element values.
            object[] results = this.Invoke("RawDataView", new object[] {
                        dSession,
                        iSegments,
                        dFilterSet,
                        iYear,
                        iPeriod,
                        iBook,
                        bTransactions});
            // Returns the first result cast to DataSet; a null reply stays null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RawDataViewAsync(System.Data.DataSet dSession, int iSegments, System.Data.DataSet dFilterSet, int iYear, int iPeriod, int iBook, bool bTransactions) {
            // Forwards all seven arguments unchanged, adding a null user state.
            this.RawDataViewAsync(dSession, iSegments, dFilterSet, iYear, iPeriod, iBook, bTransactions, null);
        }
        
        public void RawDataViewAsync(System.Data.DataSet dSession, int iSegments, System.Data.DataSet dFilterSet, int iYear, int iPeriod, int iBook, bool bTransactions, object userState) {
            // Lazily caches the RawDataView completion delegate.
            if ((this.RawDataViewOperationCompleted == null)) {
                this.RawDataViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRawDataViewOperationCompleted);
            }
            // The array order must match the blocking RawDataView exactly, since both use the same
            // operation metadata.
            this.InvokeAsync("RawDataView", new object[] {
                        dSession,
                        iSegments,
                        dFilterSet,
                        iYear,
                        iPeriod,
                        iBook,
                        bTransactions}, this.RawDataViewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the RawDataView outcome, including any Error, to RawDataViewCompleted
        /// subscribers.
        /// </summary>
        private void OnRawDataViewOperationCompleted(object arg) {
            if ((this.RawDataViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RawDataViewCompleted(this, new RawDataViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InputSave", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InputSave(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dInput, int iInput, bool bHist) {
            // Five values go in order: session, options DataSet, input DataSet, iInput and bHist.
            // The two trailing values are sent as xsd int and xsd boolean elements.
            object[] results = this.Invoke("InputSave", new object[] {
                        dSession,
                        dOptionsSet,
                        dInput,
                        iInput,
                        bHist});
            // Unboxes the integer reply; an empty or non-int result throws here.
            return ((int)(results[0]));
        }
        
        public void InputSaveAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dInput, int iInput, bool bHist) {
            this.InputSaveAsync(dSession, dOptionsSet, dInput, iInput, bHist, null);
        }
        
        public void InputSaveAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dInput, int iInput, bool bHist, object userState) {
            // First call installs the InputSave callback; later calls reuse it.
            if ((this.InputSaveOperationCompleted == null)) {
                this.InputSaveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInputSaveOperationCompleted);
            }
            this.InvokeAsync("InputSave", new object[] {
                        dSession,
                        dOptionsSet,
                        dInput,
                        iInput,
                        bHist}, this.InputSaveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InputSaveCompleted only when it has subscribers.
        /// </summary>
        private void OnInputSaveOperationCompleted(object arg) {
            if ((this.InputSaveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InputSaveCompleted(this, new InputSaveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportList(System.Data.DataSet dSession, int iRole) {
            // Sends the session and iRole, and returns the server's report list as a DataSet.
            object[] results = this.Invoke("GetReportList", new object[] {
                        dSession,
                        iRole});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetReportListAsync(System.Data.DataSet dSession, int iRole) {
            // Forwards with a null user state.
            this.GetReportListAsync(dSession, iRole, null);
        }
        
        public void GetReportListAsync(System.Data.DataSet dSession, int iRole, object userState) {
            if ((this.GetReportListOperationCompleted == null)) {
                this.GetReportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportListOperationCompleted);
            }
            // Two-element argument array in declared order, as in GetReportList.
            this.InvokeAsync("GetReportList", new object[] {
                        dSession,
                        iRole}, this.GetReportListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the async GetReportList result to subscribers.
        /// </summary>
        private void OnGetReportListOperationCompleted(object arg) {
            if ((this.GetReportListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportListCompleted(this, new GetReportListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPublishedReportList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPublishedReportList(System.Data.DataSet dSession, int iRole) {
            // Same argument shape as GetReportList, but it calls the separate
            // GetPublishedReportList operation, so the two cannot share a name string.
            object[] results = this.Invoke("GetPublishedReportList", new object[] {
                        dSession,
                        iRole});
            // A null reply is returned as null rather than as an empty DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetPublishedReportListAsync(System.Data.DataSet dSession, int iRole) {
            this.GetPublishedReportListAsync(dSession, iRole, null);
        }
        
        public void GetPublishedReportListAsync(System.Data.DataSet dSession, int iRole, object userState) {
            // Lazily creates and caches the GetPublishedReportList completion delegate.
            if ((this.GetPublishedReportListOperationCompleted == null)) {
                this.GetPublishedReportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedReportListOperationCompleted);
            }
            this.InvokeAsync("GetPublishedReportList", new object[] {
                        dSession,
                        iRole}, this.GetPublishedReportListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPublishedReportListCompleted when subscribed; otherwise the result is dropped.
        /// </summary>
        private void OnGetPublishedReportListOperationCompleted(object arg) {
            if ((this.GetPublishedReportListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPublishedReportListCompleted(this, new GetPublishedReportListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetItemCount", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetItemCount(System.Data.DataSet dSession, int iType, string strReport) {
            // iType and strReport follow the session in declared order.
            object[] results = this.Invoke("GetItemCount", new object[] {
                        dSession,
                        iType,
                        strReport});
            // Unboxes the integer count; a missing value throws NullReferenceException here.
            return ((int)(results[0]));
        }
        
        public void GetItemCountAsync(System.Data.DataSet dSession, int iType, string strReport) {
            this.GetItemCountAsync(dSession, iType, strReport, null);
        }
        
        public void GetItemCountAsync(System.Data.DataSet dSession, int iType, string strReport, object userState) {
            // Caches the GetItemCount callback on first use.
            if ((this.GetItemCountOperationCompleted == null)) {
                this.GetItemCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemCountOperationCompleted);
            }
            this.InvokeAsync("GetItemCount", new object[] {
                        dSession,
                        iType,
                        strReport}, this.GetItemCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the GetItemCount outcome to subscribers, with any failure carried in Error.
        /// </summary>
        private void OnGetItemCountOperationCompleted(object arg) {
            if ((this.GetItemCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemCountCompleted(this, new GetItemCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindReportLibraryFolder(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            // Sends the parent folder number and the folder name to look up beneath it.
            object[] results = this.Invoke("FindReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName});
            // Returns the server's integer answer; its meaning for a name that is not found is set
            // by the server.
            return ((int)(results[0]));
        }
        
        public void FindReportLibraryFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName) {
            this.FindReportLibraryFolderAsync(dSession, iParentFolder, strFolderName, null);
        }
        
        public void FindReportLibraryFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strFolderName, object userState) {
            // Lazily installs the FindReportLibraryFolder callback.
            if ((this.FindReportLibraryFolderOperationCompleted == null)) {
                this.FindReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindReportLibraryFolderOperationCompleted);
            }
            this.InvokeAsync("FindReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strFolderName}, this.FindReportLibraryFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindReportLibraryFolderCompleted when something has subscribed.
        /// </summary>
        private void OnFindReportLibraryFolderOperationCompleted(object arg) {
            if ((this.FindReportLibraryFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindReportLibraryFolderCompleted(this, new FindReportLibraryFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/InsertReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertReportLibraryFolder(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            // Same shape as FindReportLibraryFolder but sent to the InsertReportLibraryFolder
            // operation: session, parent folder number, new folder name.
            object[] results = this.Invoke("InsertReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName});
            // Unboxes the integer reply; a reply with no value throws.
            return ((int)(results[0]));
        }
        
        public void InsertReportLibraryFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName) {
            this.InsertReportLibraryFolderAsync(dSession, iParentFolder, strNewFolderName, null);
        }
        
        public void InsertReportLibraryFolderAsync(System.Data.DataSet dSession, int iParentFolder, string strNewFolderName, object userState) {
            // Caches the InsertReportLibraryFolder completion delegate once per instance.
            if ((this.InsertReportLibraryFolderOperationCompleted == null)) {
                this.InsertReportLibraryFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertReportLibraryFolderOperationCompleted);
            }
            this.InvokeAsync("InsertReportLibraryFolder", new object[] {
                        dSession,
                        iParentFolder,
                        strNewFolderName}, this.InsertReportLibraryFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the async InsertReportLibraryFolder outcome to subscribers.
        /// </summary>
        private void OnInsertReportLibraryFolderOperationCompleted(object arg) {
            if ((this.InsertReportLibraryFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertReportLibraryFolderCompleted(this, new InsertReportLibraryFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateReportLibraryFolder", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateReportLibraryFolder(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // Four values in order: session, iNewChildFolder, iNewParentFolder, then
            // isChildFolder, which is an int and not a bool. All three trailing values are
            // integers, so their positions must be kept by hand at call sites.
            object[] results = this.Invoke("UpdateReportLibraryFolder", new object[] {
                        dSession,
                        iNewChildFolder,
                        iNewParentFolder,
                        isChildFolder});
            // Unboxes the integer result; a missing value throws NullReferenceException.
            return ((int)(results[0]));
        }
        
        public void UpdateReportLibraryFolderAsync(System.Data.DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder) {
            // Forwards to the five-argument overload with a null user state, so this call cannot
            // be singled out for CancelAsync.
            this.UpdateReportLibraryFolderAsync(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, null);
        }
    }
}

#pragma warning restore 1591
