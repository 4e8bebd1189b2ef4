namespace TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetMyDashboardSettingsCompletedEventHandler GetMyDashboardSettingsCompleted;
        
        /// <summary>
        /// Forwards the completion to every handler attached to GetMyDashboardSettingsCompleted.
        /// With no subscribers the event is null and the call does nothing.
        /// </summary>
        protected void raise_GetMyDashboardSettingsCompleted(object sender, GetMyDashboardSettingsCompletedEventArgs e) {
            // The delegate is read once into a local. Delegates are immutable, so a handler
            // removed on another thread after this read cannot null out the call below.
            GetMyDashboardSettingsCompletedEventHandler handler = this.GetMyDashboardSettingsCompleted;
            if ((handler != null)) {
                // Handlers run synchronously on this thread, in the order they were added. An
                // exception from one skips the rest and reaches the caller.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SetupMyDashboardCompletedEventHandler SetupMyDashboardCompleted;
        
        /// <summary>
        /// Uses the same copy-then-test order as above, for SetupMyDashboardCompleted. Sender and
        /// args are passed on untouched.
        /// </summary>
        protected void raise_SetupMyDashboardCompleted(object sender, SetupMyDashboardCompletedEventArgs e) {
            SetupMyDashboardCompletedEventHandler handler = this.SetupMyDashboardCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetCurrentUsersCompletedEventHandler GetCurrentUsersCompleted;
        
        /// <summary>
        /// Raises GetCurrentUsersCompleted with the copy-then-test order. Testing the field
        /// directly would let a concurrent unsubscribe cause a NullReferenceException.
        /// </summary>
        protected void raise_GetCurrentUsersCompleted(object sender, GetCurrentUsersCompletedEventArgs e) {
            GetCurrentUsersCompletedEventHandler handler = this.GetCurrentUsersCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetUsersByLicenseTypeCompletedEventHandler GetUsersByLicenseTypeCompleted;
        
        /// <remarks/>
        public event GetEventsCompletedEventHandler GetEventsCompleted;
        
        /// <remarks/>
        public event ClearEventsCompletedEventHandler ClearEventsCompleted;
        
        /// <remarks/>
        public event GetActivitiesCompletedEventHandler GetActivitiesCompleted;
        
        /// <remarks/>
        public event ClearActivitiesCompletedEventHandler ClearActivitiesCompleted;
        
        /// <remarks/>
        public event PrepareFeedbackSubmissionCompletedEventHandler PrepareFeedbackSubmissionCompleted;
        
        /// <remarks/>
        public event ReportABugCompletedEventHandler ReportABugCompleted;
        
        /// <remarks/>
        public event GetDashboardCompletedEventHandler GetDashboardCompleted;
        
        /// <remarks/>
        public event SaveDashboardCompletedEventHandler SaveDashboardCompleted;
        
        /// <remarks/>
        public event DoValidateLinesCompletedEventHandler DoValidateLinesCompleted;
        
        /// <remarks/>
        public event GetReportGroupsListCompletedEventHandler GetReportGroupsListCompleted;
        
        /// <remarks/>
        public event GetReportGroupCompletedEventHandler GetReportGroupCompleted;
        
        /// <remarks/>
        public event AddReportGroupCompletedEventHandler AddReportGroupCompleted;
        
        /// <remarks/>
        public event DeleteReportGroupCompletedEventHandler DeleteReportGroupCompleted;
        
        /// <remarks/>
        public event GetCatalogViewCompletedEventHandler GetCatalogViewCompleted;
        
        /// <remarks/>
        public event GetCatlogExportDataCompletedEventHandler GetCatlogExportDataCompleted;
        
        /// <remarks/>
        public event RawDataViewCompletedEventHandler RawDataViewCompleted;
        
        /// <remarks/>
        public event InputSaveCompletedEventHandler InputSaveCompleted;
        
        /// <remarks/>
        public event GetInputLockCompletedEventHandler GetInputLockCompleted;
        
        /// <remarks/>
        public event GetHRManagementLockCompletedEventHandler GetHRManagementLockCompleted;
        
        /// <remarks/>
        public event GetCustomManagementLockCompletedEventHandler GetCustomManagementLockCompleted;
        
        /// <remarks/>
        public event GetCollectionsTreeCompletedEventHandler GetCollectionsTreeCompleted;
        
        /// <remarks/>
        public event GetCollectionsListCompletedEventHandler GetCollectionsListCompleted;
        
        /// <remarks/>
        public event LookupCollectionHeaderCompletedEventHandler LookupCollectionHeaderCompleted;
        
        /// <remarks/>
        public event GetReportLibraryTreeCompletedEventHandler GetReportLibraryTreeCompleted;
        
        /// <remarks/>
        public event GetReportsTreeCompletedEventHandler GetReportsTreeCompleted;
        
        /// <summary>
        /// Raises GetReportsTreeCompleted. The args reach handlers as given, so a failed call still
        /// arrives, and handlers must check Error before reading Result.
        /// </summary>
        protected void raise_GetReportsTreeCompleted(object sender, GetReportsTreeCompletedEventArgs e) {
            GetReportsTreeCompletedEventHandler handler = this.GetReportsTreeCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetReportListCompletedEventHandler GetReportListCompleted;
    }
}
