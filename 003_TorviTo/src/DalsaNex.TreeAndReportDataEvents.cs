/*
 * Declares the completion events for 29 operations of a SOAP HTTP client, and for each event a
 * protected raise method that forwards a sender and event arguments to whoever has subscribed.
 * Every raise method follows the same steps: it copies the event's delegate into a local, checks
 * that local for null, and invokes it with both arguments unchanged. There is no state other than
 * the event delegates themselves, and no call order between events. The raise methods are
 * protected, so only this class or a derived type can fire them. Most take an operation-specific
 * arguments type. LogReportActivity, DirectPublish and PrepareFormulaDrillDown take the base
 * AsyncCompletedEventArgs instead.
 */
namespace TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public event UpdateWildcardSummaryCompletedEventHandler UpdateWildcardSummaryCompleted;

        /// <remarks/>
        public event AddRangeExceptionsCompletedEventHandler AddRangeExceptionsCompleted;

        /// <remarks/>
        public event StoreTreeCompletedEventHandler StoreTreeCompleted;

        /// <remarks/>
        public event StoreTree2CompletedEventHandler StoreTree2Completed;

        /// <remarks/>
        public event ResumCompletedEventHandler ResumCompleted;

        /// <remarks/>
        public event ReindexCompletedEventHandler ReindexCompleted;

        /// <remarks/>
        public event ImportSummaryItemsCompletedEventHandler ImportSummaryItemsCompleted;

        /// <remarks/>
        public event CleanupImportedSummaryItemsCompletedEventHandler CleanupImportedSummaryItemsCompleted;

        /// <remarks/>
        public event DoImportTreeFromCatalogCompletedEventHandler DoImportTreeFromCatalogCompleted;

        /// <remarks/>
        public event DoImportTreeRangeFromCatalogCompletedEventHandler DoImportTreeRangeFromCatalogCompleted;

        /// <remarks/>
        public event StoreTreeParentsCompletedEventHandler StoreTreeParentsCompleted;

        /// <remarks/>
        public event UpdateTreeScenarioCompletedEventHandler UpdateTreeScenarioCompleted;

        /// <remarks/>
        public event GetNumberFormatsCompletedEventHandler GetNumberFormatsCompleted;

        /// <remarks/>
        public event UpdateNumberFormatsCompletedEventHandler UpdateNumberFormatsCompleted;

        /// <remarks/>
        public event GetColumnsWhereUsedCompletedEventHandler GetColumnsWhereUsedCompleted;

        /// <remarks/>
        public event GetColumnHeadersCompletedEventHandler GetColumnHeadersCompleted;

        /// <remarks/>
        public event GetColumnsCompletedEventHandler GetColumnsCompleted;

        /// <remarks/>
        public event UpdateColumnsCompletedEventHandler UpdateColumnsCompleted;

        /// <remarks/>
        public event RemoveAllColumnsCompletedEventHandler RemoveAllColumnsCompleted;

        /// <remarks/>
        public event GetLibraryFoldersCompletedEventHandler GetLibraryFoldersCompleted;

        /// <remarks/>
        public event PreCheckReportDataCompletedEventHandler PreCheckReportDataCompleted;

        /// <remarks/>
        public event LogReportActivityCompletedEventHandler LogReportActivityCompleted;

        /// <remarks/>
        public event GetReportDataCompletedEventHandler GetReportDataCompleted;

        /// <remarks/>
        public event DirectPublishCompletedEventHandler DirectPublishCompleted;

        /// <remarks/>
        public event GetDrillDownDataCompletedEventHandler GetDrillDownDataCompleted;

        /// <remarks/>
        public event GetFormulaDrillDownDataCompletedEventHandler GetFormulaDrillDownDataCompleted;

        /// <remarks/>
        public event PrepareFormulaDrillDownCompletedEventHandler PrepareFormulaDrillDownCompleted;

        /// <remarks/>
        public event GetDrillDownLookAheadCompletedEventHandler GetDrillDownLookAheadCompleted;

        /// <remarks/>
        public event GetFullAccountDetailCompletedEventHandler GetFullAccountDetailCompleted;

        /// <remarks/>
        protected void raise_UpdateWildcardSummaryCompleted(object value0, UpdateWildcardSummaryCompletedEventArgs value1) {
            // The delegate is read once into a local so that the null check and the call see the
            // same value. If another thread removed the last handler between a check on the field
            // and a call through it, the field could turn null and the call would throw
            // NullReferenceException.
            UpdateWildcardSummaryCompletedEventHandler e = this.UpdateWildcardSummaryCompleted;
            // With no subscribers the local is null and the method does nothing, so a completion
            // that nobody listens for is dropped without error.
            if ((e != null)) {
                // A multicast delegate runs its handlers one after another, in subscription order,
                // on the thread that called this method. value0 and value1 reach each handler
                // exactly as they were passed in.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_AddRangeExceptionsCompleted(object value0, AddRangeExceptionsCompletedEventArgs value1) {
            // The same snapshot is used here. A handler added or removed after this read does not
            // affect the current raise, because delegates are immutable and subscribing replaces
            // the field rather than changing this copy.
            AddRangeExceptionsCompletedEventHandler e = this.AddRangeExceptionsCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_StoreTreeCompleted(object value0, StoreTreeCompletedEventArgs value1) {
            StoreTreeCompletedEventHandler e = this.StoreTreeCompleted;
            if ((e != null)) {
                // Nothing here catches exceptions. If one handler throws, the handlers after it in
                // the invocation list do not run, and the exception passes out of this method to
                // its caller.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_StoreTree2Completed(object value0, StoreTree2CompletedEventArgs value1) {
            StoreTree2CompletedEventHandler e = this.StoreTree2Completed;
            if ((e != null)) {
                // Both StoreTree and StoreTree2 have their own event and their own arguments type,
                // so subscribing to one does not deliver completions of the other.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_ResumCompleted(object value0, ResumCompletedEventArgs value1) {
            ResumCompletedEventHandler e = this.ResumCompleted;
            if ((e != null)) {
                // value1 is not checked for null before it is forwarded. Any such check is left to
                // the subscriber.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_ReindexCompleted(object value0, ReindexCompletedEventArgs value1) {
            ReindexCompletedEventHandler e = this.ReindexCompleted;
            if ((e != null)) {
                // Each handler returns void, so nothing a subscriber does comes back to this
                // method or changes what later handlers receive, unless they share the argument
                // object.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_ImportSummaryItemsCompleted(object value0, ImportSummaryItemsCompletedEventArgs value1) {
            ImportSummaryItemsCompletedEventHandler e = this.ImportSummaryItemsCompleted;
            if ((e != null)) {
                // All subscribers receive the same value1 instance, so changes one handler makes
                // to that object are visible to the handlers that run after it.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_CleanupImportedSummaryItemsCompleted(object value0, CleanupImportedSummaryItemsCompletedEventArgs value1) {
            CleanupImportedSummaryItemsCompletedEventHandler e = this.CleanupImportedSummaryItemsCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_DoImportTreeFromCatalogCompleted(object value0, DoImportTreeFromCatalogCompletedEventArgs value1) {
            DoImportTreeFromCatalogCompletedEventHandler e = this.DoImportTreeFromCatalogCompleted;
            if ((e != null)) {
                // value0 is passed through untouched as the sender. It is not replaced with this
                // client, so handlers see whatever object the caller chose.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_DoImportTreeRangeFromCatalogCompleted(object value0, DoImportTreeRangeFromCatalogCompletedEventArgs value1) {
            DoImportTreeRangeFromCatalogCompletedEventHandler e = this.DoImportTreeRangeFromCatalogCompleted;
            if ((e != null)) {
                // The delegate type and the arguments type must match this event. Passing an
                // arguments object for a different operation would not compile.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_StoreTreeParentsCompleted(object value0, StoreTreeParentsCompletedEventArgs value1) {
            StoreTreeParentsCompletedEventHandler e = this.StoreTreeParentsCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_UpdateTreeScenarioCompleted(object value0, UpdateTreeScenarioCompletedEventArgs value1) {
            UpdateTreeScenarioCompletedEventHandler e = this.UpdateTreeScenarioCompleted;
            if ((e != null)) {
                // Invocation is synchronous, so this method returns only after every subscribed
                // handler has finished.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetNumberFormatsCompleted(object value0, GetNumberFormatsCompletedEventArgs value1) {
            GetNumberFormatsCompletedEventHandler e = this.GetNumberFormatsCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_UpdateNumberFormatsCompleted(object value0, UpdateNumberFormatsCompletedEventArgs value1) {
            UpdateNumberFormatsCompletedEventHandler e = this.UpdateNumberFormatsCompleted;
            if ((e != null)) {
                // A handler that unsubscribes itself during this call still lets the rest of the
                // current list run, because the list was fixed when the local was read.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetColumnsWhereUsedCompleted(object value0, GetColumnsWhereUsedCompletedEventArgs value1) {
            GetColumnsWhereUsedCompletedEventHandler e = this.GetColumnsWhereUsedCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetColumnHeadersCompleted(object value0, GetColumnHeadersCompletedEventArgs value1) {
            GetColumnHeadersCompletedEventHandler e = this.GetColumnHeadersCompleted;
            if ((e != null)) {
                // The null test compares only the copied local. The event field itself is not read
                // again after the copy.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetColumnsCompleted(object value0, GetColumnsCompletedEventArgs value1) {
            GetColumnsCompletedEventHandler e = this.GetColumnsCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_UpdateColumnsCompleted(object value0, UpdateColumnsCompletedEventArgs value1) {
            UpdateColumnsCompletedEventHandler e = this.UpdateColumnsCompleted;
            if ((e != null)) {
                // The handler receives the event arguments type declared for this operation, which
                // matches the delegate type copied into the local.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_RemoveAllColumnsCompleted(object value0, RemoveAllColumnsCompletedEventArgs value1) {
            RemoveAllColumnsCompletedEventHandler e = this.RemoveAllColumnsCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetLibraryFoldersCompleted(object value0, GetLibraryFoldersCompletedEventArgs value1) {
            GetLibraryFoldersCompletedEventHandler e = this.GetLibraryFoldersCompleted;
            if ((e != null)) {
                // A handler that blocks or runs for a long time holds up this method and every
                // handler after it in the list.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_PreCheckReportDataCompleted(object value0, PreCheckReportDataCompletedEventArgs value1) {
            PreCheckReportDataCompletedEventHandler e = this.PreCheckReportDataCompleted;
            if ((e != null)) {
                // The same copy, test and call sequence applies to this report check as to every
                // other event in the class.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_LogReportActivityCompleted(object value0, System.ComponentModel.AsyncCompletedEventArgs value1) {
            // The parameter is the base AsyncCompletedEventArgs, so subscribers get only what that
            // type carries: Error, Cancelled and UserState. There is no operation-specific
            // arguments type here.
            LogReportActivityCompletedEventHandler e = this.LogReportActivityCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetReportDataCompleted(object value0, GetReportDataCompletedEventArgs value1) {
            GetReportDataCompletedEventHandler e = this.GetReportDataCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_DirectPublishCompleted(object value0, System.ComponentModel.AsyncCompletedEventArgs value1) {
            DirectPublishCompletedEventHandler e = this.DirectPublishCompleted;
            if ((e != null)) {
                // As with LogReportActivity, only the base completion arguments are forwarded, so
                // handlers can learn whether the call failed or was cancelled but receive no other
                // data.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetDrillDownDataCompleted(object value0, GetDrillDownDataCompletedEventArgs value1) {
            GetDrillDownDataCompletedEventHandler e = this.GetDrillDownDataCompleted;
            if ((e != null)) {
                // Subscribing the same handler twice makes it run twice here, because each
                // subscription is a separate entry in the delegate list.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetFormulaDrillDownDataCompleted(object value0, GetFormulaDrillDownDataCompletedEventArgs value1) {
            GetFormulaDrillDownDataCompletedEventHandler e = this.GetFormulaDrillDownDataCompleted;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_PrepareFormulaDrillDownCompleted(object value0, System.ComponentModel.AsyncCompletedEventArgs value1) {
            PrepareFormulaDrillDownCompletedEventHandler e = this.PrepareFormulaDrillDownCompleted;
            if ((e != null)) {
                // PrepareFormulaDrillDown and GetFormulaDrillDownData raise separate events, and
                // only the latter has its own arguments type. A handler on one is not called when
                // the other completes.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetDrillDownLookAheadCompleted(object value0, GetDrillDownLookAheadCompletedEventArgs value1) {
            GetDrillDownLookAheadCompletedEventHandler e = this.GetDrillDownLookAheadCompleted;
            if ((e != null)) {
                // Raising from several threads at once is possible, since each call works on its
                // own snapshot. Handlers therefore need to tolerate being run concurrently.
                e(value0, value1);
            }
        }

        /// <remarks/>
        protected void raise_GetFullAccountDetailCompleted(object value0, GetFullAccountDetailCompletedEventArgs value1) {
            GetFullAccountDetailCompletedEventHandler e = this.GetFullAccountDetailCompleted;
            if ((e != null)) {
                // The last event follows the same pattern. Adding a new operation here means
                // declaring its event and a matching raise method that uses this same copy and
                // null check.
                e(value0, value1);
            }
        }
    }
}
