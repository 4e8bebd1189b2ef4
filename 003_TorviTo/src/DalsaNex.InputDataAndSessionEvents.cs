/*
 * Holds the completion-event wiring for the SOAP client DalsaNex, a SoapHttpClientProtocol
 * subclass. Each operation gets a private delegate field, a public event whose add and remove
 * accessors edit that field, and a protected raise_ method that fires it. Delegate.Combine and
 * Delegate.Remove never change a list in place; they build a new invocation list and store it back
 * in the field. Each raise_ method reads its field once, and when nobody is subscribed the call
 * does nothing. Each event/raise pair shares only its own field. Three raise_ methods pass the
 * plain AsyncCompletedEventArgs instead of an operation-specific args type.
 */
namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Backing store for CopyPlanCompleted. It holds the combined invocation list, is null
        /// while nobody is subscribed, and is read only through raise_CopyPlanCompleted.
        /// </summary>
        private CopyPlanCompletedEventHandler copyPlanCompletedHandler;
        
        /// <summary>
        /// Same role for DuplicateInputCompleted. Only that event's accessors write it, and only
        /// raise_DuplicateInputCompleted reads it.
        /// </summary>
        private DuplicateInputCompletedEventHandler duplicateInputCompletedHandler;
        
        private RenameInputCompletedEventHandler renameInputCompletedHandler;
        
        private RenameInputFolderCompletedEventHandler renameInputFolderCompletedHandler;
        
        /// <summary>
        /// Like every delegate field here, it starts as null through default field initialization.
        /// The first add therefore calls Combine with a null left operand.
        /// </summary>
        private PreCheckInputDataCompletedEventHandler preCheckInputDataCompletedHandler;
        
        private GetInputDataCompletedEventHandler getInputDataCompletedHandler;
        
        private LookupInputDataCompletedEventHandler lookupInputDataCompletedHandler;
        
        /// <summary>
        /// Backing list for GetHRMasterDataCompleted. It is kept apart from the GetHRDetailData and
        /// GetHRData fields below, so subscribing to one of those events never fires the others.
        /// </summary>
        private GetHRMasterDataCompletedEventHandler getHRMasterDataCompletedHandler;
        
        private GetHRDetailDataCompletedEventHandler getHRDetailDataCompletedHandler;
        
        private GetHRDataCompletedEventHandler getHRDataCompletedHandler;
        
        private GetCapitalDataCompletedEventHandler getCapitalDataCompletedHandler;
        
        private GetCustomEntryDataCompletedEventHandler getCustomEntryDataCompletedHandler;
        
        private SaveHRManagementCompletedEventHandler saveHRManagementCompletedHandler;
        
        /// <summary>
        /// Its raise method hands subscribers a plain AsyncCompletedEventArgs, so this field's
        /// delegate type has to accept that base argument type.
        /// </summary>
        private SaveCustomManagementCompletedEventHandler saveCustomManagementCompletedHandler;

        private CheckPayGradeUsageCompletedEventHandler checkPayGradeUsageCompletedHandler;

        private CheckCapitalTypeUsageCompletedEventHandler checkCapitalTypeUsageCompletedHandler;

        /// <summary>
        /// Like the SaveCustomManagement field, this one is fired with the base
        /// AsyncCompletedEventArgs rather than a derived args class.
        /// </summary>
        private ReleaseInputTempDataCompletedEventHandler releaseInputTempDataCompletedHandler;
        
        private GetVersionCompletedEventHandler getVersionCompletedHandler;
        
        /// <summary>
        /// Logoff is the third event raised with the base AsyncCompletedEventArgs. Its handlers
        /// receive only Error, Cancelled and UserState.
        /// </summary>
        private LogoffCompletedEventHandler logoffCompletedHandler;
        
        private KeepAliveCompletedEventHandler keepAliveCompletedHandler;
        
        private CheckForceLogoutCompletedEventHandler checkForceLogoutCompletedHandler;
        
        private ForceLogoutCompletedEventHandler forceLogoutCompletedHandler;
        
        private ForceEntityLogoutCompletedEventHandler forceEntityLogoutCompletedHandler;
        
        private SendMessageCompletedEventHandler sendMessageCompletedHandler;
        
        private CheckMessageCompletedEventHandler checkMessageCompletedHandler;
        
        private AboutCompletedEventHandler aboutCompletedHandler;
        
        private GetEntityCurrencyDefCompletedEventHandler getEntityCurrencyDefCompletedHandler;
        
        private GetCurrencyDefCompletedEventHandler getCurrencyDefCompletedHandler;

        private UpdateCurrencyDefCompletedEventHandler updateCurrencyDefCompletedHandler;

        /// <summary>
        /// Backing store for GetExchangeRatesCompleted. Only the add and remove accessors at the
        /// end of the class touch it.
        /// </summary>
        private GetExchangeRatesCompletedEventHandler getExchangeRatesCompletedHandler;
        
        /// <remarks/>
        public event CopyPlanCompletedEventHandler CopyPlanCompleted {
            add {
                // Combine(null, h1) returns h1 itself, and a later add of h2 yields a new delegate
                // with invocation list [h1, h2]. The cast is needed because Combine is typed to
                // return System.Delegate. If value is null, the field keeps its current list.
                this.copyPlanCompletedHandler = ((CopyPlanCompletedEventHandler)(System.Delegate.Combine(this.copyPlanCompletedHandler, value)));
            }
            remove {
                // Remove drops the last matching occurrence, so [h1, h2, h1] minus h1 becomes [h1,
                // h2]. Removing the only remaining handler returns null. Removing a handler that
                // was never added returns the list unchanged, without throwing.
                this.copyPlanCompletedHandler = ((CopyPlanCompletedEventHandler)(System.Delegate.Remove(this.copyPlanCompletedHandler, value)));
            }
        }
        
        protected void raise_CopyPlanCompleted(object sender, CopyPlanCompletedEventArgs e) {
            // The field is read once into a local so the null check and the call see the same
            // list. If another thread clears the field in between, the call still uses the earlier
            // snapshot instead of a null reference. A handler removed after the snapshot may
            // therefore still run once.
            CopyPlanCompletedEventHandler handler = this.copyPlanCompletedHandler;
            if ((handler != null)) {
                // A multicast call runs each handler synchronously on this thread, in subscription
                // order. If one handler throws, the later ones are skipped and the exception
                // reaches whoever called this method.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event DuplicateInputCompletedEventHandler DuplicateInputCompleted {
            add {
                // Adding the same handler twice puts it in the list twice. It then runs twice per
                // completion until it has been removed twice.
                this.duplicateInputCompletedHandler = ((DuplicateInputCompletedEventHandler)(System.Delegate.Combine(this.duplicateInputCompletedHandler, value)));
            }
            remove {
                // Removal matches by delegate equality, meaning the same method on the same
                // target. An instance method bound to a different object does not match and leaves
                // the list as it was.
                this.duplicateInputCompletedHandler = ((DuplicateInputCompletedEventHandler)(System.Delegate.Remove(this.duplicateInputCompletedHandler, value)));
            }
        }
        
        protected void raise_DuplicateInputCompleted(object sender, DuplicateInputCompletedEventArgs e) {
            DuplicateInputCompletedEventHandler handler = this.duplicateInputCompletedHandler;
            // A null handler means nobody is subscribed. The completion is then silently dropped,
            // and the args object e goes unused.
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RenameInputCompletedEventHandler RenameInputCompleted {
            add {
                // Every add allocates a fresh delegate and stores it here. A raise that already
                // copied the older list keeps running that older list.
                this.renameInputCompletedHandler = ((RenameInputCompletedEventHandler)(System.Delegate.Combine(this.renameInputCompletedHandler, value)));
            }
            remove {
                // After the last RenameInputCompleted handler is removed, the field is null again,
                // and raising becomes a no-op.
                this.renameInputCompletedHandler = ((RenameInputCompletedEventHandler)(System.Delegate.Remove(this.renameInputCompletedHandler, value)));
            }
        }
        
        /// <summary>
        /// The sender is forwarded as given, not replaced with this. The caller decides which
        /// object handlers see as the source.
        /// </summary>
        protected void raise_RenameInputCompleted(object sender, RenameInputCompletedEventArgs e) {
            RenameInputCompletedEventHandler handler = this.renameInputCompletedHandler;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RenameInputFolderCompletedEventHandler RenameInputFolderCompleted {
            add {
                // Worked case: handlers a and b are added, then a is removed. The field goes null
                // → a → [a, b] → b, so only b runs afterwards.
                this.renameInputFolderCompletedHandler = ((RenameInputFolderCompletedEventHandler)(System.Delegate.Combine(this.renameInputFolderCompletedHandler, value)));
            }
            remove {
                // Removing with a null value returns the current list unchanged, so the field is
                // left as it was.
                this.renameInputFolderCompletedHandler = ((RenameInputFolderCompletedEventHandler)(System.Delegate.Remove(this.renameInputFolderCompletedHandler, value)));
            }
        }
        
        protected void raise_RenameInputFolderCompleted(object sender, RenameInputFolderCompletedEventArgs e) {
            RenameInputFolderCompletedEventHandler handler = this.renameInputFolderCompletedHandler;
            // The check uses the local copy, not the field. Testing the field and then calling
            // through it again could see two different values.
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event PreCheckInputDataCompletedEventHandler PreCheckInputDataCompleted {
            add {
                // The cast back to the concrete handler type never fails here, because both
                // operands are either null or of this same delegate type.
                this.preCheckInputDataCompletedHandler = ((PreCheckInputDataCompletedEventHandler)(System.Delegate.Combine(this.preCheckInputDataCompletedHandler, value)));
            }
            remove {
                this.preCheckInputDataCompletedHandler = ((PreCheckInputDataCompletedEventHandler)(System.Delegate.Remove(this.preCheckInputDataCompletedHandler, value)));
            }
        }
        
        protected void raise_PreCheckInputDataCompleted(object sender, PreCheckInputDataCompletedEventArgs e) {
            PreCheckInputDataCompletedEventHandler handler = this.preCheckInputDataCompletedHandler;
            if ((handler != null)) {
                // The same args instance goes to every subscriber. If one handler changes a
                // mutable property on e, the handlers after it see that change.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetInputDataCompletedEventHandler GetInputDataCompleted {
            add {
                // Subscribing inside a GetInputDataCompleted handler does not affect the current
                // raise, which already holds its snapshot. The new handler runs from the next
                // raise onward.
                this.getInputDataCompletedHandler = ((GetInputDataCompletedEventHandler)(System.Delegate.Combine(this.getInputDataCompletedHandler, value)));
            }
            remove {
                this.getInputDataCompletedHandler = ((GetInputDataCompletedEventHandler)(System.Delegate.Remove(this.getInputDataCompletedHandler, value)));
            }
        }
        
        /// <summary>
        /// Protected, so outside code cannot fire this event directly; it only subscribes through
        /// the public event.
        /// </summary>
        protected void raise_GetInputDataCompleted(object sender, GetInputDataCompletedEventArgs e) {
            GetInputDataCompletedEventHandler handler = this.getInputDataCompletedHandler;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event LookupInputDataCompletedEventHandler LookupInputDataCompleted {
            add {
                // Combine is associative on lists: adding x to [a, b] gives [a, b, x]. Existing
                // order is always preserved, and new handlers go at the end.
                this.lookupInputDataCompletedHandler = ((LookupInputDataCompletedEventHandler)(System.Delegate.Combine(this.lookupInputDataCompletedHandler, value)));
            }
            remove {
                this.lookupInputDataCompletedHandler = ((LookupInputDataCompletedEventHandler)(System.Delegate.Remove(this.lookupInputDataCompletedHandler, value)));
            }
        }
        
        protected void raise_LookupInputDataCompleted(object sender, LookupInputDataCompletedEventArgs e) {
            LookupInputDataCompletedEventHandler handler = this.lookupInputDataCompletedHandler;
            // Null is reached either before any subscription or after every handler has been
            // removed again. Both cases skip the call.
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetHRMasterDataCompletedEventHandler GetHRMasterDataCompleted {
            add {
                // Master, detail and combined HR completions use three independent lists. A
                // handler meant for all three must be added to each event.
                this.getHRMasterDataCompletedHandler = ((GetHRMasterDataCompletedEventHandler)(System.Delegate.Combine(this.getHRMasterDataCompletedHandler, value)));
            }
            remove {
                this.getHRMasterDataCompletedHandler = ((GetHRMasterDataCompletedEventHandler)(System.Delegate.Remove(this.getHRMasterDataCompletedHandler, value)));
            }
        }
        
        protected void raise_GetHRMasterDataCompleted(object sender, GetHRMasterDataCompletedEventArgs e) {
            GetHRMasterDataCompletedEventHandler handler = this.getHRMasterDataCompletedHandler;
            if ((handler != null)) {
                // Runs every GetHRMasterDataCompleted subscriber in order. The return value of
                // each handler, if any, is not collected here.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetHRDetailDataCompletedEventHandler GetHRDetailDataCompleted {
            add {
                this.getHRDetailDataCompletedHandler = ((GetHRDetailDataCompletedEventHandler)(System.Delegate.Combine(this.getHRDetailDataCompletedHandler, value)));
            }
            remove {
                // Unsubscribing a handler that was added to GetHRDataCompleted has no effect on
                // this list; Remove simply returns it unchanged.
                this.getHRDetailDataCompletedHandler = ((GetHRDetailDataCompletedEventHandler)(System.Delegate.Remove(this.getHRDetailDataCompletedHandler, value)));
            }
        }
        
        protected void raise_GetHRDetailDataCompleted(object sender, GetHRDetailDataCompletedEventArgs e) {
            GetHRDetailDataCompletedEventHandler handler = this.getHRDetailDataCompletedHandler;
            if ((handler != null)) {
                // As with the other raise methods, nothing here catches exceptions. A handler that
                // throws ends the raise for the subscribers after it.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetHRDataCompletedEventHandler GetHRDataCompleted {
            add {
                this.getHRDataCompletedHandler = ((GetHRDataCompletedEventHandler)(System.Delegate.Combine(this.getHRDataCompletedHandler, value)));
            }
            remove {
                this.getHRDataCompletedHandler = ((GetHRDataCompletedEventHandler)(System.Delegate.Remove(this.getHRDataCompletedHandler, value)));
            }
        }
        
        protected void raise_GetHRDataCompleted(object sender, GetHRDataCompletedEventArgs e) {
            GetHRDataCompletedEventHandler handler = this.getHRDataCompletedHandler;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetCapitalDataCompletedEventHandler GetCapitalDataCompleted {
            add {
                // The whole Combine result replaces the field in one assignment. Readers never see
                // a partly built list.
                this.getCapitalDataCompletedHandler = ((GetCapitalDataCompletedEventHandler)(System.Delegate.Combine(this.getCapitalDataCompletedHandler, value)));
            }
            remove {
                this.getCapitalDataCompletedHandler = ((GetCapitalDataCompletedEventHandler)(System.Delegate.Remove(this.getCapitalDataCompletedHandler, value)));
            }
        }
        
        protected void raise_GetCapitalDataCompleted(object sender, GetCapitalDataCompletedEventArgs e) {
            GetCapitalDataCompletedEventHandler handler = this.getCapitalDataCompletedHandler;
            if ((handler != null)) {
                // Subscribers receive e typed as GetCapitalDataCompletedEventArgs, exactly as the
                // caller passed it.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetCustomEntryDataCompletedEventHandler GetCustomEntryDataCompleted {
            add {
                // Same Combine pattern as every other event here. Duplicates are kept, and null
                // values are ignored.
                this.getCustomEntryDataCompletedHandler = ((GetCustomEntryDataCompletedEventHandler)(System.Delegate.Combine(this.getCustomEntryDataCompletedHandler, value)));
            }
            remove {
                this.getCustomEntryDataCompletedHandler = ((GetCustomEntryDataCompletedEventHandler)(System.Delegate.Remove(this.getCustomEntryDataCompletedHandler, value)));
            }
        }
        
        protected void raise_GetCustomEntryDataCompleted(object sender, GetCustomEntryDataCompletedEventArgs e) {
            GetCustomEntryDataCompletedEventHandler handler = this.getCustomEntryDataCompletedHandler;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SaveHRManagementCompletedEventHandler SaveHRManagementCompleted {
            add {
                // Attaching a handler here does not attach it to SaveCustomManagementCompleted.
                // The two save events keep separate fields.
                this.saveHRManagementCompletedHandler = ((SaveHRManagementCompletedEventHandler)(System.Delegate.Combine(this.saveHRManagementCompletedHandler, value)));
            }
            remove {
                this.saveHRManagementCompletedHandler = ((SaveHRManagementCompletedEventHandler)(System.Delegate.Remove(this.saveHRManagementCompletedHandler, value)));
            }
        }
        
        protected void raise_SaveHRManagementCompleted(object sender, SaveHRManagementCompletedEventArgs e) {
            SaveHRManagementCompletedEventHandler handler = this.saveHRManagementCompletedHandler;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SaveCustomManagementCompletedEventHandler SaveCustomManagementCompleted {
            add {
                this.saveCustomManagementCompletedHandler = ((SaveCustomManagementCompletedEventHandler)(System.Delegate.Combine(this.saveCustomManagementCompletedHandler, value)));
            }
            remove {
                this.saveCustomManagementCompletedHandler = ((SaveCustomManagementCompletedEventHandler)(System.Delegate.Remove(this.saveCustomManagementCompletedHandler, value)));
            }
        }
        
        /// <summary>
        /// The parameter is the base AsyncCompletedEventArgs, so subscribers get only Error,
        /// Cancelled and UserState and no typed result value.
        /// </summary>
        protected void raise_SaveCustomManagementCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            SaveCustomManagementCompletedEventHandler handler = this.saveCustomManagementCompletedHandler;
            if ((handler != null)) {
                // When the handler is non-null, every subscriber gets the same base args object in
                // subscription order.
                handler(sender, e);
            }
        }

        /// <remarks/>
        public event CheckPayGradeUsageCompletedEventHandler CheckPayGradeUsageCompleted {
            add {
                // Each subscription creates a new CheckPayGradeUsageCompleted list. Removal
                // follows the same last-occurrence rule described for CopyPlanCompleted.
                this.checkPayGradeUsageCompletedHandler = ((CheckPayGradeUsageCompletedEventHandler)(System.Delegate.Combine(this.checkPayGradeUsageCompletedHandler, value)));
            }
            remove {
                this.checkPayGradeUsageCompletedHandler = ((CheckPayGradeUsageCompletedEventHandler)(System.Delegate.Remove(this.checkPayGradeUsageCompletedHandler, value)));
            }
        }
        
        protected void raise_CheckPayGradeUsageCompleted(object sender, CheckPayGradeUsageCompletedEventArgs e) {
            CheckPayGradeUsageCompletedEventHandler handler = this.checkPayGradeUsageCompletedHandler;
            if ((handler != null)) {
                // Handlers get CheckPayGradeUsageCompletedEventArgs unchanged, and the sender is
                // whatever the caller provided.
                handler(sender, e);
            }
        }

        /// <remarks/>
        public event CheckCapitalTypeUsageCompletedEventHandler CheckCapitalTypeUsageCompleted {
            add {
                // The add accessor for capital-type usage follows the same pattern, with no
                // validation of the incoming delegate beyond what Combine itself does.
                this.checkCapitalTypeUsageCompletedHandler = ((CheckCapitalTypeUsageCompletedEventHandler)(System.Delegate.Combine(this.checkCapitalTypeUsageCompletedHandler, value)));
            }
            remove {
                this.checkCapitalTypeUsageCompletedHandler = ((CheckCapitalTypeUsageCompletedEventHandler)(System.Delegate.Remove(this.checkCapitalTypeUsageCompletedHandler, value)));
            }
        }
        
        protected void raise_CheckCapitalTypeUsageCompleted(object sender, CheckCapitalTypeUsageCompletedEventArgs e) {
            CheckCapitalTypeUsageCompletedEventHandler handler = this.checkCapitalTypeUsageCompletedHandler;
            if ((handler != null)) {
                // If nobody is subscribed, this completion goes unnoticed, because the method
                // neither stores nor queues e.
                handler(sender, e);
            }
        }

        /// <remarks/>
        public event ReleaseInputTempDataCompletedEventHandler ReleaseInputTempDataCompleted {
            add {
                this.releaseInputTempDataCompletedHandler = ((ReleaseInputTempDataCompletedEventHandler)(System.Delegate.Combine(this.releaseInputTempDataCompletedHandler, value)));
            }
            remove {
                this.releaseInputTempDataCompletedHandler = ((ReleaseInputTempDataCompletedEventHandler)(System.Delegate.Remove(this.releaseInputTempDataCompletedHandler, value)));
            }
        }
        
        /// <summary>
        /// Like SaveCustomManagement and Logoff, this raise takes the base AsyncCompletedEventArgs.
        /// A handler can only check Error or Cancelled, not read a result.
        /// </summary>
        protected void raise_ReleaseInputTempDataCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            ReleaseInputTempDataCompletedEventHandler handler = this.releaseInputTempDataCompletedHandler;
            if ((handler != null)) {
                // The handler list was captured just above, so handlers added during this call run
                // only on a later raise.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetVersionCompletedEventHandler GetVersionCompleted {
            add {
                // Because each add creates a new list, a handler subscribed twice to
                // GetVersionCompleted also needs two removes before it stops running.
                this.getVersionCompletedHandler = ((GetVersionCompletedEventHandler)(System.Delegate.Combine(this.getVersionCompletedHandler, value)));
            }
            remove {
                this.getVersionCompletedHandler = ((GetVersionCompletedEventHandler)(System.Delegate.Remove(this.getVersionCompletedHandler, value)));
            }
        }
        
        protected void raise_GetVersionCompleted(object sender, GetVersionCompletedEventArgs e) {
            GetVersionCompletedEventHandler handler = this.getVersionCompletedHandler;
            if ((handler != null)) {
                // The version completion args are forwarded by reference; no copy is made per
                // subscriber.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event LogoffCompletedEventHandler LogoffCompleted {
            add {
                this.logoffCompletedHandler = ((LogoffCompletedEventHandler)(System.Delegate.Combine(this.logoffCompletedHandler, value)));
            }
            remove {
                this.logoffCompletedHandler = ((LogoffCompletedEventHandler)(System.Delegate.Remove(this.logoffCompletedHandler, value)));
            }
        }
        
        /// <summary>
        /// Subscribers to LogoffCompleted receive the base AsyncCompletedEventArgs. Any failure can
        /// only be read from its Error property.
        /// </summary>
        protected void raise_LogoffCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            LogoffCompletedEventHandler handler = this.logoffCompletedHandler;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event KeepAliveCompletedEventHandler KeepAliveCompleted {
            add {
                // KeepAliveCompleted keeps its own list, separate from the logoff and force-logout
                // events. Each must be subscribed separately.
                this.keepAliveCompletedHandler = ((KeepAliveCompletedEventHandler)(System.Delegate.Combine(this.keepAliveCompletedHandler, value)));
            }
            remove {
                this.keepAliveCompletedHandler = ((KeepAliveCompletedEventHandler)(System.Delegate.Remove(this.keepAliveCompletedHandler, value)));
            }
        }
        
        protected void raise_KeepAliveCompleted(object sender, KeepAliveCompletedEventArgs e) {
            KeepAliveCompletedEventHandler handler = this.keepAliveCompletedHandler;
            if ((handler != null)) {
                // KeepAliveCompleted subscribers run synchronously here. A slow handler delays the
                // return of this method for every caller.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event CheckForceLogoutCompletedEventHandler CheckForceLogoutCompleted {
            add {
                // Same add pattern: the result of Combine replaces the field, and a null value
                // leaves it unchanged.
                this.checkForceLogoutCompletedHandler = ((CheckForceLogoutCompletedEventHandler)(System.Delegate.Combine(this.checkForceLogoutCompletedHandler, value)));
            }
            remove {
                this.checkForceLogoutCompletedHandler = ((CheckForceLogoutCompletedEventHandler)(System.Delegate.Remove(this.checkForceLogoutCompletedHandler, value)));
            }
        }
        
        protected void raise_CheckForceLogoutCompleted(object sender, CheckForceLogoutCompletedEventArgs e) {
            CheckForceLogoutCompletedEventHandler handler = this.checkForceLogoutCompletedHandler;
            if ((handler != null)) {
                // The args reach every CheckForceLogoutCompleted handler in the order they were
                // added.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ForceLogoutCompletedEventHandler ForceLogoutCompleted {
            add {
                // ForceLogoutCompleted and ForceEntityLogoutCompleted use separate fields. A
                // handler on one is never called for the other.
                this.forceLogoutCompletedHandler = ((ForceLogoutCompletedEventHandler)(System.Delegate.Combine(this.forceLogoutCompletedHandler, value)));
            }
            remove {
                this.forceLogoutCompletedHandler = ((ForceLogoutCompletedEventHandler)(System.Delegate.Remove(this.forceLogoutCompletedHandler, value)));
            }
        }
        
        protected void raise_ForceLogoutCompleted(object sender, ForceLogoutCompletedEventArgs e) {
            ForceLogoutCompletedEventHandler handler = this.forceLogoutCompletedHandler;
            if ((handler != null)) {
                // Since the local copy is used, clearing the ForceLogoutCompleted field during the
                // raise cannot cause a null call.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ForceEntityLogoutCompletedEventHandler ForceEntityLogoutCompleted {
            add {
                // Adding to ForceEntityLogoutCompleted appends at the end of its invocation list.
                // It never reorders earlier handlers.
                this.forceEntityLogoutCompletedHandler = ((ForceEntityLogoutCompletedEventHandler)(System.Delegate.Combine(this.forceEntityLogoutCompletedHandler, value)));
            }
            remove {
                this.forceEntityLogoutCompletedHandler = ((ForceEntityLogoutCompletedEventHandler)(System.Delegate.Remove(this.forceEntityLogoutCompletedHandler, value)));
            }
        }
        
        protected void raise_ForceEntityLogoutCompleted(object sender, ForceEntityLogoutCompletedEventArgs e) {
            ForceEntityLogoutCompletedEventHandler handler = this.forceEntityLogoutCompletedHandler;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SendMessageCompletedEventHandler SendMessageCompleted {
            add {
                // SendMessageCompleted and CheckMessageCompleted keep separate lists, so message
                // sends and message checks report to different subscribers.
                this.sendMessageCompletedHandler = ((SendMessageCompletedEventHandler)(System.Delegate.Combine(this.sendMessageCompletedHandler, value)));
            }
            remove {
                this.sendMessageCompletedHandler = ((SendMessageCompletedEventHandler)(System.Delegate.Remove(this.sendMessageCompletedHandler, value)));
            }
        }
        
        protected void raise_SendMessageCompleted(object sender, SendMessageCompletedEventArgs e) {
            SendMessageCompletedEventHandler handler = this.sendMessageCompletedHandler;
            if ((handler != null)) {
                // Forwards sender and SendMessageCompletedEventArgs unchanged to each subscriber
                // in turn.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event CheckMessageCompletedEventHandler CheckMessageCompleted {
            add {
                // Combine with a null value returns the existing list, so adding null to
                // CheckMessageCompleted changes nothing.
                this.checkMessageCompletedHandler = ((CheckMessageCompletedEventHandler)(System.Delegate.Combine(this.checkMessageCompletedHandler, value)));
            }
            remove {
                this.checkMessageCompletedHandler = ((CheckMessageCompletedEventHandler)(System.Delegate.Remove(this.checkMessageCompletedHandler, value)));
            }
        }
        
        protected void raise_CheckMessageCompleted(object sender, CheckMessageCompletedEventArgs e) {
            CheckMessageCompletedEventHandler handler = this.checkMessageCompletedHandler;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event AboutCompletedEventHandler AboutCompleted {
            add {
                // AboutCompleted uses the same accessor pair, and its list is read only by
                // raise_AboutCompleted below.
                this.aboutCompletedHandler = ((AboutCompletedEventHandler)(System.Delegate.Combine(this.aboutCompletedHandler, value)));
            }
            remove {
                this.aboutCompletedHandler = ((AboutCompletedEventHandler)(System.Delegate.Remove(this.aboutCompletedHandler, value)));
            }
        }
        
        protected void raise_AboutCompleted(object sender, AboutCompletedEventArgs e) {
            AboutCompletedEventHandler handler = this.aboutCompletedHandler;
            if ((handler != null)) {
                // Handlers see AboutCompletedEventArgs unchanged; nothing in this method changes
                // or checks e.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEntityCurrencyDefCompletedEventHandler GetEntityCurrencyDefCompleted {
            add {
                // The entity-level currency definition event is kept apart from
                // GetCurrencyDefCompleted. The two lists never mix.
                this.getEntityCurrencyDefCompletedHandler = ((GetEntityCurrencyDefCompletedEventHandler)(System.Delegate.Combine(this.getEntityCurrencyDefCompletedHandler, value)));
            }
            remove {
                this.getEntityCurrencyDefCompletedHandler = ((GetEntityCurrencyDefCompletedEventHandler)(System.Delegate.Remove(this.getEntityCurrencyDefCompletedHandler, value)));
            }
        }
        
        protected void raise_GetEntityCurrencyDefCompleted(object sender, GetEntityCurrencyDefCompletedEventArgs e) {
            GetEntityCurrencyDefCompletedEventHandler handler = this.getEntityCurrencyDefCompletedHandler;
            if ((handler != null)) {
                // If any GetEntityCurrencyDefCompleted handler throws, the remaining handlers in
                // the snapshot do not run.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetCurrencyDefCompletedEventHandler GetCurrencyDefCompleted {
            add {
                // Each GetCurrencyDefCompleted subscription creates a new list stored in one
                // assignment. Order follows the order of the adds.
                this.getCurrencyDefCompletedHandler = ((GetCurrencyDefCompletedEventHandler)(System.Delegate.Combine(this.getCurrencyDefCompletedHandler, value)));
            }
            remove {
                this.getCurrencyDefCompletedHandler = ((GetCurrencyDefCompletedEventHandler)(System.Delegate.Remove(this.getCurrencyDefCompletedHandler, value)));
            }
        }
        
        protected void raise_GetCurrencyDefCompleted(object sender, GetCurrencyDefCompletedEventArgs e) {
            GetCurrencyDefCompletedEventHandler handler = this.getCurrencyDefCompletedHandler;
            if ((handler != null)) {
                // Calls the snapshot taken above. A handler removed while this raise is running
                // may still run this time.
                handler(sender, e);
            }
        }

        /// <remarks/>
        public event UpdateCurrencyDefCompletedEventHandler UpdateCurrencyDefCompleted {
            add {
                // Handlers for UpdateCurrencyDefCompleted build up here in the order they are
                // added, with duplicates kept.
                this.updateCurrencyDefCompletedHandler = ((UpdateCurrencyDefCompletedEventHandler)(System.Delegate.Combine(this.updateCurrencyDefCompletedHandler, value)));
            }
            remove {
                this.updateCurrencyDefCompletedHandler = ((UpdateCurrencyDefCompletedEventHandler)(System.Delegate.Remove(this.updateCurrencyDefCompletedHandler, value)));
            }
        }
        
        protected void raise_UpdateCurrencyDefCompleted(object sender, UpdateCurrencyDefCompletedEventArgs e) {
            UpdateCurrencyDefCompletedEventHandler handler = this.updateCurrencyDefCompletedHandler;
            if ((handler != null)) {
                // Forwards the UpdateCurrencyDefCompleted args to all subscribers synchronously,
                // one after another.
                handler(sender, e);
            }
        }

        /// <remarks/>
        public event GetExchangeRatesCompletedEventHandler GetExchangeRatesCompleted {
            add {
                // The GetExchangeRatesCompleted list grows here by the same Combine rule, and null
                // values leave it unchanged.
                this.getExchangeRatesCompletedHandler = ((GetExchangeRatesCompletedEventHandler)(System.Delegate.Combine(this.getExchangeRatesCompletedHandler, value)));
            }
            remove {
                // Removing the last GetExchangeRatesCompleted handler sets the field back to null.
                // Removing one that was never added leaves the field unchanged.
                this.getExchangeRatesCompletedHandler = ((GetExchangeRatesCompletedEventHandler)(System.Delegate.Remove(this.getExchangeRatesCompletedHandler, value)));
            }
        }
    }
}
