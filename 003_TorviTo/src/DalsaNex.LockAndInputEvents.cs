/*
 * Declares twenty-nine public completion events on this SOAP HTTP client class, each paired with a
 * protected method that fires it. Every event has explicit add and remove accessors marked
 * Synchronized, so subscribing and unsubscribing lock on the client instance, and all the events
 * share that one lock. The raise methods take no lock. Each reads its delegate field once into a
 * local, does nothing when no one is subscribed, and otherwise calls the whole invocation list on
 * the calling thread, passing along the sender and arguments it was given.
 */
namespace TorviTo {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Runtime.CompilerServices;

    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event ReleaseLineLockCompletedEventHandler ReleaseLineLockCompleted {
            // Synchronized on an instance accessor makes the runtime lock on this client object
            // during the combine. Without it, two threads subscribing at once could both read the
            // old list, and one handler would be lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.releaseLineLockCompleted += value; }
            // Removal takes the same instance lock as addition. Removing a handler that was never
            // added leaves the list unchanged, and removing the only handler sets the field back
            // to null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.releaseLineLockCompleted -= value; }
        }
        
        /// <summary>
        /// Passes on the sender it receives instead of supplying this, so handlers see whatever
        /// sender the caller chose.
        /// </summary>
        protected void raise_ReleaseLineLockCompleted(object sender, ReleaseLineLockCompletedEventArgs e) {
            // The field is read exactly once into a local. Delegates are immutable, so a
            // concurrent remove replaces the field but cannot change this snapshot between the
            // check and the call.
            ReleaseLineLockCompletedEventHandler handler = this.releaseLineLockCompleted;
            // Null means no subscribers, so raising with none attached does nothing instead of
            // throwing a NullReferenceException.
            if ((handler != null)) {
                // Handlers run in subscription order on the current thread. If one throws, the
                // exception reaches the caller of this method, and the later handlers in the list
                // are skipped.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSetLocksCompletedEventHandler GetSetLocksCompleted {
            // Every event in this class locks the same object, so subscribing here waits while
            // another thread is inside any other add or remove on this instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getSetLocksCompleted += value; }
            // Unsubscribing is serialized with subscribing, so a remove never works from a list
            // that a concurrent add is about to replace.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getSetLocksCompleted -= value; }
        }
        
        protected void raise_GetSetLocksCompleted(object sender, GetSetLocksCompletedEventArgs e) {
            // Example: with handlers A then B attached, the local holds A and B. If B is removed
            // on another thread while A runs, B is still called this time, and only the next raise
            // sees A alone.
            GetSetLocksCompletedEventHandler handler = this.getSetLocksCompleted;
            if ((handler != null)) {
                // Adding the same handler twice puts it in the list twice, so it runs twice per
                // raise. A single remove drops only its last occurrence.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ClearSetLocksCompletedEventHandler ClearSetLocksCompleted {
            // The lock object is the instance itself, so outside code that locks on this client
            // also blocks this accessor until it releases.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.clearSetLocksCompleted += value; }
            // Remove matches handlers by target and method, so a new delegate built from the same
            // method and object unsubscribes the earlier one.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.clearSetLocksCompleted -= value; }
        }
        
        protected void raise_ClearSetLocksCompleted(object sender, ClearSetLocksCompletedEventArgs e) {
            // This read is not inside the accessor lock. A handler added on another thread just
            // after it is not called for this raise and first runs on the next one.
            ClearSetLocksCompletedEventHandler handler = this.clearSetLocksCompleted;
            if ((handler != null)) {
                // No check is made on e, so a null argument object reaches every handler
                // unchanged.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetInputLocksCompletedEventHandler GetInputLocksCompleted {
            // Holding the lock only for the delegate combine keeps the critical section short; no
            // handler code runs while it is held.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getInputLocksCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getInputLocksCompleted -= value; }
        }
        
        /// <summary>
        /// Being protected and non-virtual, this can be called from derived classes but cannot be
        /// replaced by them.
        /// </summary>
        protected void raise_GetInputLocksCompleted(object sender, GetInputLocksCompletedEventArgs e) {
            // Taking the local copy is what makes the null test below meaningful when subscribers
            // change concurrently.
            GetInputLocksCompletedEventHandler handler = this.getInputLocksCompleted;
            if ((handler != null)) {
                // Each handler gets the same e instance, so any change one handler makes to it is
                // visible to those after it.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ReleaseInputScreenLockCompletedEventHandler ReleaseInputScreenLockCompleted {
            // The add accessor only combines delegates and never raises anything, so subscribing
            // has no side effect beyond the list change.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.releaseInputScreenLockCompleted += value; }
            // After the last handler is removed, the field is null, and the matching raise method
            // becomes a no-op.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.releaseInputScreenLockCompleted -= value; }
        }
        
        protected void raise_ReleaseInputScreenLockCompleted(object sender, ReleaseInputScreenLockCompletedEventArgs e) {
            // The snapshot is taken without synchronization, which is enough because a delegate
            // reference is read atomically.
            ReleaseInputScreenLockCompletedEventHandler handler = this.releaseInputScreenLockCompleted;
            if ((handler != null)) {
                // The call is synchronous, so this method returns only after every subscribed
                // handler has finished.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetGLItemsCompletedEventHandler GetGLItemsCompleted {
            // As with the other events, add and remove here serialize on the client instance
            // rather than on a per-event lock object.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getGLItemsCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getGLItemsCompleted -= value; }
        }
        
        /// <summary>
        /// Fires the same way as the other raise methods here: one read, one null test, one
        /// multicast call.
        /// </summary>
        protected void raise_GetGLItemsCompleted(object sender, GetGLItemsCompletedEventArgs e) {
            GetGLItemsCompletedEventHandler handler = this.getGLItemsCompleted;
            // Skipping the call when the snapshot is null keeps an unsubscribed event from
            // throwing on raise.
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetInputListCompletedEventHandler GetInputListCompleted {
            // Concurrent subscribers are each added exactly once because the combine and the field
            // write happen under one lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getInputListCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getInputListCompleted -= value; }
        }
        
        /// <summary>
        /// A handler that unsubscribes itself while running still finishes, since removal affects
        /// only the field, not this call's snapshot.
        /// </summary>
        protected void raise_GetInputListCompleted(object sender, GetInputListCompletedEventArgs e) {
            GetInputListCompletedEventHandler handler = this.getInputListCompleted;
            // The test checks the local, not the field, so a handler cleared between read and test
            // cannot cause a null call.
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetInputTreeCompletedEventHandler GetInputTreeCompleted {
            // Subscription order is kept, and it decides the order in which handlers are later
            // invoked.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getInputTreeCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getInputTreeCompleted -= value; }
        }
        
        /// <summary>
        /// The arguments object is passed through by reference; this method neither builds nor
        /// inspects it.
        /// </summary>
        protected void raise_GetInputTreeCompleted(object sender, GetInputTreeCompletedEventArgs e) {
            GetInputTreeCompletedEventHandler handler = this.getInputTreeCompleted;
            if ((handler != null)) {
                // A handler that blocks delays the return of this method and of whatever invoked
                // it.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event InsertInputFolderCompletedEventHandler InsertInputFolderCompleted {
            // The Synchronized attribute applies only to this accessor body and does not extend to
            // the raise method below.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.insertInputFolderCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.insertInputFolderCompleted -= value; }
        }
        
        /// <summary>
        /// Calling this from several threads at once is allowed, and each call takes its own
        /// snapshot and invokes it independently.
        /// </summary>
        protected void raise_InsertInputFolderCompleted(object sender, InsertInputFolderCompletedEventArgs e) {
            InsertInputFolderCompletedEventHandler handler = this.insertInputFolderCompleted;
            if ((handler != null)) {
                // If two handlers were subscribed, both receive identical sender and e values in
                // that order.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateInputFolderCompletedEventHandler UpdateInputFolderCompleted {
            // Blocking here while another thread holds the instance lock is expected, even when
            // that thread is touching an unrelated event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.updateInputFolderCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.updateInputFolderCompleted -= value; }
        }
        
        /// <summary>
        /// Not taking the lock here means a handler may subscribe or unsubscribe other events on
        /// this client without deadlocking.
        /// </summary>
        protected void raise_UpdateInputFolderCompleted(object sender, UpdateInputFolderCompletedEventArgs e) {
            UpdateInputFolderCompletedEventHandler handler = this.updateInputFolderCompleted;
            if ((handler != null)) {
                // An exception from the first handler leaves the second uncalled for this raise,
                // but both stay subscribed.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event DeleteInputFolderCompletedEventHandler DeleteInputFolderCompleted {
            // Duplicated subscriptions are not detected; the accessor simply combines whatever
            // delegate it receives.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.deleteInputFolderCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.deleteInputFolderCompleted -= value; }
        }
        
        /// <summary>
        /// Raising with no subscribers costs only the field read and the null test.
        /// </summary>
        protected void raise_DeleteInputFolderCompleted(object sender, DeleteInputFolderCompletedEventArgs e) {
            DeleteInputFolderCompletedEventHandler handler = this.deleteInputFolderCompleted;
            if ((handler != null)) {
                // The multicast call passes the same two values to every target in the snapshot's
                // list.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event DeleteInputCompletedEventHandler DeleteInputCompleted {
            // Removing a null delegate leaves the list unchanged, and adding null leaves it
            // unchanged too.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.deleteInputCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.deleteInputCompleted -= value; }
        }
        
        protected void raise_DeleteInputCompleted(object sender, DeleteInputCompletedEventArgs e) {
            // The snapshot keeps every subscribed handler reachable until this call finishes, even
            // if the field is cleared meanwhile.
            DeleteInputCompletedEventHandler handler = this.deleteInputCompleted;
            if ((handler != null)) {
                // Handlers run on whatever thread calls this method, so any thread affinity they
                // need is up to the caller.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetInputDetailPeriodCountCompletedEventHandler GetInputDetailPeriodCountCompleted {
            // Add and remove are the only writers of the field in this file, and both hold the
            // instance lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getInputDetailPeriodCountCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getInputDetailPeriodCountCompleted -= value; }
        }
        
        /// <summary>
        /// The event args are typed per event, so handlers of this event cannot receive another
        /// event's arguments.
        /// </summary>
        protected void raise_GetInputDetailPeriodCountCompleted(object sender, GetInputDetailPeriodCountCompletedEventArgs e) {
            GetInputDetailPeriodCountCompletedEventHandler handler = this.getInputDetailPeriodCountCompleted;
            if ((handler != null)) {
                // A null snapshot was ruled out just above, so this invocation always has at least
                // one target.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetInputDefinitionsCompletedEventHandler GetInputDefinitionsCompleted {
            // Subscribing from inside a handler of another event here is allowed, because no lock
            // is held while handlers run.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getInputDefinitionsCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getInputDefinitionsCompleted -= value; }
        }
        
        /// <summary>
        /// The local copy makes the null check and the invoke see the same delegate, whatever other
        /// threads do.
        /// </summary>
        protected void raise_GetInputDefinitionsCompleted(object sender, GetInputDefinitionsCompletedEventArgs e) {
            GetInputDefinitionsCompletedEventHandler handler = this.getInputDefinitionsCompleted;
            if ((handler != null)) {
                // The return comes after the last handler in the list returns.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetBasicInputDefinitionCompletedEventHandler GetBasicInputDefinitionCompleted {
            // One lock for all add and remove accessors means contention grows with the number of
            // threads managing subscriptions on one instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getBasicInputDefinitionCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getBasicInputDefinitionCompleted -= value; }
        }
        
        /// <summary>
        /// Same raise shape as the rest: sender and e go straight to the snapshot with no added
        /// logic.
        /// </summary>
        protected void raise_GetBasicInputDefinitionCompleted(object sender, GetBasicInputDefinitionCompletedEventArgs e) {
            GetBasicInputDefinitionCompletedEventHandler handler = this.getBasicInputDefinitionCompleted;
            if ((handler != null)) {
                // An exception thrown here is not caught, so the code that raised the event must
                // handle it.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetAuditHistoryCompletedEventHandler GetAuditHistoryCompleted {
            // Handlers added while a raise is already running are not part of that raise.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getAuditHistoryCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getAuditHistoryCompleted -= value; }
        }
        
        /// <summary>
        /// Any number of raises may overlap, and each one sees the list as it stood at its own
        /// read.
        /// </summary>
        protected void raise_GetAuditHistoryCompleted(object sender, GetAuditHistoryCompletedEventArgs e) {
            GetAuditHistoryCompletedEventHandler handler = this.getAuditHistoryCompleted;
            if ((handler != null)) {
                // Example: if one handler is attached twice plus another once, this call makes
                // three invocations.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ClearAuditHistoryCompletedEventHandler ClearAuditHistoryCompleted {
            // The accessor body is a single combine, so the lock is held only briefly.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.clearAuditHistoryCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.clearAuditHistoryCompleted -= value; }
        }
        
        /// <summary>
        /// Nothing is recorded about the raise; if nobody listens, the arguments are simply
        /// dropped.
        /// </summary>
        protected void raise_ClearAuditHistoryCompleted(object sender, ClearAuditHistoryCompletedEventArgs e) {
            ClearAuditHistoryCompletedEventHandler handler = this.clearAuditHistoryCompleted;
            if ((handler != null)) {
                // Handlers cannot stop later handlers except by throwing.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ZapCompletedEventHandler ZapCompleted {
            // Locking the instance here means subscription waits while the same client object is
            // locked elsewhere.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.zapCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.zapCompleted -= value; }
        }
        
        /// <summary>
        /// The sender need not be this client; the method forwards whatever object it receives.
        /// </summary>
        protected void raise_ZapCompleted(object sender, ZapCompletedEventArgs e) {
            ZapCompletedEventHandler handler = this.zapCompleted;
            if ((handler != null)) {
                // Each target in the invocation list is called once per occurrence, in list order.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event PrepareInputForImportCompletedEventHandler PrepareInputForImportCompleted {
            // Both accessors run under the instance lock, so the field always holds either the old
            // or the new full list.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.prepareInputForImportCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.prepareInputForImportCompleted -= value; }
        }
        
        protected void raise_PrepareInputForImportCompleted(object sender, PrepareInputForImportCompletedEventArgs e) {
            // Reading the field without a lock can miss a subscription made at the same moment,
            // but it never sees a partly built list.
            PrepareInputForImportCompletedEventHandler handler = this.prepareInputForImportCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event LookupInputDefinitionCompletedEventHandler LookupInputDefinitionCompleted {
            // Subscribing a handler that is already present appends another copy instead of being
            // ignored.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.lookupInputDefinitionCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.lookupInputDefinitionCompleted -= value; }
        }
        
        /// <summary>
        /// This method adds no filtering, so every subscriber receives every raise.
        /// </summary>
        protected void raise_LookupInputDefinitionCompleted(object sender, LookupInputDefinitionCompletedEventArgs e) {
            LookupInputDefinitionCompletedEventHandler handler = this.lookupInputDefinitionCompleted;
            if ((handler != null)) {
                // Control returns to the caller only after all handlers finish or one throws.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event LookupInputDefinitionLabelCompletedEventHandler LookupInputDefinitionLabelCompleted {
            // As with all accessors here, this blocks while any other event accessor on the same
            // instance runs.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.lookupInputDefinitionLabelCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.lookupInputDefinitionLabelCompleted -= value; }
        }
        
        /// <summary>
        /// Passing a null sender is allowed and reaches the handlers as null.
        /// </summary>
        protected void raise_LookupInputDefinitionLabelCompleted(object sender, LookupInputDefinitionLabelCompletedEventArgs e) {
            LookupInputDefinitionLabelCompletedEventHandler handler = this.lookupInputDefinitionLabelCompleted;
            if ((handler != null)) {
                // Handlers see the e passed in, so changes they make to it are visible to the
                // caller after the raise.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEmployeeListCompletedEventHandler GetEmployeeListCompleted {
            // The combined delegate stored by this accessor is what the matching raise method
            // snapshots.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.getEmployeeListCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.getEmployeeListCompleted -= value; }
        }
        
        /// <summary>
        /// Safe to call with no subscribers, which makes it a plain no-op.
        /// </summary>
        protected void raise_GetEmployeeListCompleted(object sender, GetEmployeeListCompletedEventArgs e) {
            GetEmployeeListCompletedEventHandler handler = this.getEmployeeListCompleted;
            if ((handler != null)) {
                // A handler removed during this call is still invoked if it was in the snapshot.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event AnnotateInputCompletedEventHandler AnnotateInputCompleted {
            // The lock prevents lost updates when handlers are attached from several threads at
            // once.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.annotateInputCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.annotateInputCompleted -= value; }
        }
        
        /// <summary>
        /// The read, the test and the invoke use one local, so the field is touched only once.
        /// </summary>
        protected void raise_AnnotateInputCompleted(object sender, AnnotateInputCompletedEventArgs e) {
            AnnotateInputCompletedEventHandler handler = this.annotateInputCompleted;
            if ((handler != null)) {
                // Invocation order follows the order in which handlers were added.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveInputAnnotationCompletedEventHandler RemoveInputAnnotationCompleted {
            // Removing one of several identical handlers leaves the others attached and still
            // invoked.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.removeInputAnnotationCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.removeInputAnnotationCompleted -= value; }
        }
        
        /// <summary>
        /// Being protected, this can be reached from derived classes but not from outside callers.
        /// </summary>
        protected void raise_RemoveInputAnnotationCompleted(object sender, RemoveInputAnnotationCompletedEventArgs e) {
            RemoveInputAnnotationCompletedEventHandler handler = this.removeInputAnnotationCompleted;
            if ((handler != null)) {
                // Any exception propagates unchanged, and this method adds no handling of its own.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateInputVisibilityCompletedEventHandler UpdateInputVisibilityCompleted {
            // Add holds the same lock as every other accessor here, so subscribing to any event is
            // serialized with it.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.updateInputVisibilityCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.updateInputVisibilityCompleted -= value; }
        }
        
        /// <summary>
        /// Raising does not modify the subscription list, so repeated raises reach the same
        /// handlers until someone unsubscribes.
        /// </summary>
        protected void raise_UpdateInputVisibilityCompleted(object sender, UpdateInputVisibilityCompletedEventArgs e) {
            UpdateInputVisibilityCompletedEventHandler handler = this.updateInputVisibilityCompleted;
            if ((handler != null)) {
                // Each handler receives the same sender and e objects, not copies.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveAllInputVisibilityCompletedEventHandler RemoveAllInputVisibilityCompleted {
            // After a remove, later raises skip that handler, but a raise already running may
            // still call it.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.removeAllInputVisibilityCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.removeAllInputVisibilityCompleted -= value; }
        }
        
        /// <summary>
        /// The null case covers both never-subscribed and fully-unsubscribed states alike.
        /// </summary>
        protected void raise_RemoveAllInputVisibilityCompleted(object sender, RemoveAllInputVisibilityCompletedEventArgs e) {
            RemoveAllInputVisibilityCompletedEventHandler handler = this.removeAllInputVisibilityCompleted;
            if ((handler != null)) {
                // The call runs synchronously, so it returns only when the last handler returns.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ReleaseInputLockCompletedEventHandler ReleaseInputLockCompleted {
            // The lock on the instance makes the add atomic with respect to all other accessors in
            // this class.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.releaseInputLockCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.releaseInputLockCompleted -= value; }
        }
        
        /// <summary>
        /// No state changes before or after the invoke, so calling this repeatedly is harmless when
        /// there are no subscribers.
        /// </summary>
        protected void raise_ReleaseInputLockCompleted(object sender, ReleaseInputLockCompletedEventArgs e) {
            ReleaseInputLockCompletedEventHandler handler = this.releaseInputLockCompleted;
            if ((handler != null)) {
                // If a handler raises this same event again, the nested call takes a new snapshot
                // and runs to completion first.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event InsertInputDefinitionHeaderCompletedEventHandler InsertInputDefinitionHeaderCompleted {
            // Subscribing twice from the same code path doubles the calls per raise, since
            // duplicates are kept.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.insertInputDefinitionHeaderCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.insertInputDefinitionHeaderCompleted -= value; }
        }
        
        /// <summary>
        /// Follows the same snapshot, check and invoke order; reordering so the field is read twice
        /// would let a concurrent removal slip in between.
        /// </summary>
        protected void raise_InsertInputDefinitionHeaderCompleted(object sender, InsertInputDefinitionHeaderCompletedEventArgs e) {
            InsertInputDefinitionHeaderCompletedEventHandler handler = this.insertInputDefinitionHeaderCompleted;
            if ((handler != null)) {
                // With one handler attached this is a direct call, and with several, each runs in
                // turn.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateInputDefinitionHeaderCompletedEventHandler UpdateInputDefinitionHeaderCompleted {
            // Adds for the last event in the file take the same instance lock as every other
            // accessor above.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.updateInputDefinitionHeaderCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.updateInputDefinitionHeaderCompleted -= value; }
        }
        
        /// <summary>
        /// The last raise method here behaves exactly like the others: one read, a null test, then
        /// a synchronous call.
        /// </summary>
        protected void raise_UpdateInputDefinitionHeaderCompleted(object sender, UpdateInputDefinitionHeaderCompletedEventArgs e) {
            UpdateInputDefinitionHeaderCompletedEventHandler handler = this.updateInputDefinitionHeaderCompleted;
            if ((handler != null)) {
                // Returns normally only if every handler returns normally; the first exception
                // ends the raise.
                handler(sender, e);
            }
        }
    }
}
