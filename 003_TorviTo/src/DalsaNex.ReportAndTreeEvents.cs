/*
 * Declares the completion events for report, collection and tree operations on the DalsaNex SOAP
 * client proxy. Each event has its own delegate field and a protected raise_ method. Subscribing
 * and unsubscribing go through add and remove accessors marked MethodImplOptions.Synchronized,
 * which lock on the proxy instance, so concurrent changes to a field are serialized. Raising takes
 * no lock: each raise_ method reads its field once into a local and returns quietly when no
 * handler is attached. Otherwise it invokes the whole handler list synchronously on the calling
 * thread, passing along the sender and arguments it was given. Every event follows this same
 * pattern, so any one of them shows how the rest behave.
 */
namespace TorviTo
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event DuplicateReportCollectionCompletedEventHandler DuplicateReportCollectionCompleted {
            // Synchronized on an instance accessor locks on this proxy object, so two threads
            // subscribing at once are serialized. Without the lock, the read-combine-write on
            // duplicateReportCollectionCompleted could drop one of the two new subscribers.
            [MethodImpl(MethodImplOptions.Synchronized)] add { duplicateReportCollectionCompleted += value; }
            // Removing a handler that was never added leaves the field unchanged, and removing the
            // last one sets the field back to null, so any code that raises through duplicateReportCollectionCompleted must check
            // for null first.
            [MethodImpl(MethodImplOptions.Synchronized)] remove { duplicateReportCollectionCompleted -= value; }
        }
        
        /// <summary>
        /// Protected, so only this class and its subclasses can fire the event. The sender is
        /// passed through unchanged and need not be this proxy, and e reaches the handlers without
        /// any null check.
        /// </summary>
        protected void raise_DuplicateReportCollectionCompleted(object sender, DuplicateReportCollectionCompletedEventArgs e) {
            // The field is read exactly once into a local. A remove on another thread after this
            // line may set the field to null, but it cannot make the null test and the invocation
            // see different values.
            DuplicateReportCollectionCompletedEventHandler handler = this.duplicateReportCollectionCompleted;
            if ((handler != null)) {
                // Handlers run synchronously on the calling thread in the order they were added.
                // If one throws, the ones after it are skipped and the exception reaches whoever
                // called this raise_ method.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RenameReportCompletedEventHandler RenameReportCompleted {
            // Adding the same handler twice stores it twice, so it runs twice per raise: add A,
            // add A, add B gives the invocation list A, A, B.
            [MethodImpl(MethodImplOptions.Synchronized)] add { renameReportCompleted += value; }
            // Removal takes out only the last matching occurrence: removing A from A, A, B leaves
            // A, B, so a raise then calls A once and B once.
            [MethodImpl(MethodImplOptions.Synchronized)] remove { renameReportCompleted -= value; }
        }
        
        /// <summary>
        /// An exception from a handler is not caught here, so a caller that must keep going after
        /// raising RenameReportCompleted has to catch it itself.
        /// </summary>
        protected void raise_RenameReportCompleted(object sender, RenameReportCompletedEventArgs e) {
            RenameReportCompletedEventHandler handler = this.renameReportCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RenameReportFolderCompletedEventHandler RenameReportFolderCompleted {
            // Delegate combination produces a new delegate instance, so a reader that copied renameReportFolderCompleted
            // before this assignment keeps invoking the old handler list, which is why raising
            // from a local copy stays consistent.
            [MethodImpl(MethodImplOptions.Synchronized)] add { renameReportFolderCompleted += value; }
            // Matching uses delegate equality, so a different lambda written at unsubscribe time
            // does not equal the one added earlier and leaves renameReportFolderCompleted
            // unchanged. Keep the same delegate instance in order to detach it.
            [MethodImpl(MethodImplOptions.Synchronized)] remove { renameReportFolderCompleted -= value; }
        }
        
        /// <summary>
        /// Calling this while no one is subscribed is harmless: handler is null and the method
        /// returns without effect.
        /// </summary>
        protected void raise_RenameReportFolderCompleted(object sender, RenameReportFolderCompletedEventArgs e) {
            RenameReportFolderCompletedEventHandler handler = this.renameReportFolderCompleted;
            if ((handler != null)) {
                // Handlers see the field as it was at the copy above: one added after the copy
                // misses this raise, and one removed after it still receives it once.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RenameReportLibraryFolderCompletedEventHandler RenameReportLibraryFolderCompleted {
            // The lock is held only while the new combined delegate is built and stored, not while
            // handlers run. A handler that subscribes or unsubscribes during a raise therefore
            // takes this lock freshly and does not block on the raise.
            [MethodImpl(MethodImplOptions.Synchronized)] add { renameReportLibraryFolderCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { renameReportLibraryFolderCompleted -= value; }
        }
        
        /// <summary>
        /// Every handler attached to RenameReportLibraryFolderCompleted receives this same e
        /// instance, so changes one handler makes to any mutable state on e are seen by the
        /// handlers after it.
        /// </summary>
        protected void raise_RenameReportLibraryFolderCompleted(object sender, RenameReportLibraryFolderCompletedEventArgs e) {
            RenameReportLibraryFolderCompletedEventHandler handler = this.renameReportLibraryFolderCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RenameReportLibraryReportCompletedEventHandler RenameReportLibraryReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { renameReportLibraryReportCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { renameReportLibraryReportCompleted -= value; }
        }
        
        protected void raise_RenameReportLibraryReportCompleted(object sender, RenameReportLibraryReportCompletedEventArgs e) {
            RenameReportLibraryReportCompletedEventHandler handler = this.renameReportLibraryReportCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ReleaseCollectionLockCompletedEventHandler ReleaseCollectionLockCompleted {
            // Passing null here leaves releaseCollectionLockCompleted as it was, because combining
            // a delegate with null yields the non-null side unchanged.
            [MethodImpl(MethodImplOptions.Synchronized)] add { releaseCollectionLockCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { releaseCollectionLockCompleted -= value; }
        }
        
        protected void raise_ReleaseCollectionLockCompleted(object sender, ReleaseCollectionLockCompletedEventArgs e) {
            ReleaseCollectionLockCompletedEventHandler handler = this.releaseCollectionLockCompleted;
            if ((handler != null)) {
                // A handler that raises ReleaseCollectionLockCompleted again from its own body
                // re-enters this method and runs the full list again before the outer call
                // continues.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateReportCollectionCompletedEventHandler UpdateReportCollectionCompleted {
            // Adding a combined delegate appends its whole list: with A already attached, adding
            // (B + C) gives A, B, C.
            [MethodImpl(MethodImplOptions.Synchronized)] add { updateReportCollectionCompleted += value; }
            // Removing a combined delegate matches only a contiguous run. From A, B, C, removing
            // (B + C) leaves A, while removing (A + C) leaves all three because A and C are not
            // adjacent.
            [MethodImpl(MethodImplOptions.Synchronized)] remove { updateReportCollectionCompleted -= value; }
        }
        
        protected void raise_UpdateReportCollectionCompleted(object sender, UpdateReportCollectionCompletedEventArgs e) {
            UpdateReportCollectionCompletedEventHandler handler = this.updateReportCollectionCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RenameCollectionCompletedEventHandler RenameCollectionCompleted {
            // Like every accessor here, this only edits renameCollectionCompleted and never raises
            // the event, so subscribing after a raise does not replay earlier notifications.
            [MethodImpl(MethodImplOptions.Synchronized)] add { renameCollectionCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { renameCollectionCompleted -= value; }
        }
        
        protected void raise_RenameCollectionCompleted(object sender, RenameCollectionCompletedEventArgs e) {
            RenameCollectionCompletedEventHandler handler = this.renameCollectionCompleted;
            if ((handler != null)) {
                // A handler that unsubscribes itself while running does not stop the rest of this
                // raise, because the remove builds a new delegate and leaves the local copy's list
                // intact.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RenameCollectionFolderCompletedEventHandler RenameCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { renameCollectionFolderCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { renameCollectionFolderCompleted -= value; }
        }
        
        protected void raise_RenameCollectionFolderCompleted(object sender, RenameCollectionFolderCompletedEventArgs e) {
            RenameCollectionFolderCompletedEventHandler handler = this.renameCollectionFolderCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateReportDefinitionHeaderCompletedEventHandler UpdateReportDefinitionHeaderCompleted {
            // The field name differs from the event name only in the case of its first letter. The
            // accessors and raise_UpdateReportDefinitionHeaderCompleted must all refer to this
            // same field, or subscribers would never be called.
            [MethodImpl(MethodImplOptions.Synchronized)] add { updateReportDefinitionHeaderCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { updateReportDefinitionHeaderCompleted -= value; }
        }
        
        protected void raise_UpdateReportDefinitionHeaderCompleted(object sender, UpdateReportDefinitionHeaderCompletedEventArgs e) {
            UpdateReportDefinitionHeaderCompletedEventHandler handler = this.updateReportDefinitionHeaderCompleted;
            if ((handler != null)) {
                // Each raise_ method is typed by its own args class, so passing args built for
                // another event fails at compile time instead of reaching the wrong handlers.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateReportVisibilityCompletedEventHandler UpdateReportVisibilityCompleted {
            // When several threads subscribe at once, handlers enter the list in the order their
            // add calls acquired the lock, not the order in which the threads started.
            [MethodImpl(MethodImplOptions.Synchronized)] add { updateReportVisibilityCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { updateReportVisibilityCompleted -= value; }
        }
        
        protected void raise_UpdateReportVisibilityCompleted(object sender, UpdateReportVisibilityCompletedEventArgs e) {
            UpdateReportVisibilityCompletedEventHandler handler = this.updateReportVisibilityCompleted;
            if ((handler != null)) {
                // The multicast delegate is invoked as a single call, so handlers are not isolated
                // from one another. Per-handler control would need a walk over
                // handler.GetInvocationList().
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveAllReportVisibilityCompletedEventHandler RemoveAllReportVisibilityCompleted {
            // An instance-method handler matches on removal only when both its target object and
            // its method are the same. Removing one object's method therefore leaves another
            // instance's subscription to the same method in place.
            [MethodImpl(MethodImplOptions.Synchronized)] add { removeAllReportVisibilityCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { removeAllReportVisibilityCompleted -= value; }
        }
        
        protected void raise_RemoveAllReportVisibilityCompleted(object sender, RemoveAllReportVisibilityCompletedEventArgs e) {
            RemoveAllReportVisibilityCompletedEventHandler handler = this.removeAllReportVisibilityCompleted;
            if ((handler != null)) {
                // Handlers that cast sender to DalsaNex depend on whatever the caller of
                // raise_RemoveAllReportVisibilityCompleted supplied, since nothing here checks it.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateReportOverridesCompletedEventHandler UpdateReportOverridesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { updateReportOverridesCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { updateReportOverridesCompleted -= value; }
        }
        
        protected void raise_UpdateReportOverridesCompleted(object sender, UpdateReportOverridesCompletedEventArgs e) {
            UpdateReportOverridesCompletedEventHandler handler = this.updateReportOverridesCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateReportHeadersCompletedEventHandler UpdateReportHeadersCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { updateReportHeadersCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { updateReportHeadersCompleted -= value; }
        }
        
        protected void raise_UpdateReportHeadersCompleted(object sender, UpdateReportHeadersCompletedEventArgs e) {
            UpdateReportHeadersCompletedEventHandler handler = this.updateReportHeadersCompleted;
            if ((handler != null)) {
                // By the time raise_UpdateReportHeadersCompleted returns, every handler has
                // returned too, and any slow handler delays the caller by the same amount.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveAllReportHeadersCompletedEventHandler RemoveAllReportHeadersCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { removeAllReportHeadersCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { removeAllReportHeadersCompleted -= value; }
        }
        
        protected void raise_RemoveAllReportHeadersCompleted(object sender, RemoveAllReportHeadersCompletedEventArgs e) {
            RemoveAllReportHeadersCompletedEventHandler handler = this.removeAllReportHeadersCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateReportFootersCompletedEventHandler UpdateReportFootersCompleted {
            // The lock object is the proxy itself, so subscribing to UpdateReportFootersCompleted
            // shares one lock with every other event in this class. Adds on different events wait
            // for each other even though they touch separate fields.
            [MethodImpl(MethodImplOptions.Synchronized)] add { updateReportFootersCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { updateReportFootersCompleted -= value; }
        }
        
        protected void raise_UpdateReportFootersCompleted(object sender, UpdateReportFootersCompletedEventArgs e) {
            UpdateReportFootersCompletedEventHandler handler = this.updateReportFootersCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveAllReportFootersCompletedEventHandler RemoveAllReportFootersCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { removeAllReportFootersCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { removeAllReportFootersCompleted -= value; }
        }
        
        protected void raise_RemoveAllReportFootersCompleted(object sender, RemoveAllReportFootersCompletedEventArgs e) {
            RemoveAllReportFootersCompletedEventHandler handler = this.removeAllReportFootersCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetTreessWhereUsedCompletedEventHandler GetTreessWhereUsedCompleted {
            // The name GetTreessWhereUsedCompleted is used as declared, and subscribers must use
            // that spelling; the backing field getTreessWhereUsedCompleted follows it.
            [MethodImpl(MethodImplOptions.Synchronized)] add { getTreessWhereUsedCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { getTreessWhereUsedCompleted -= value; }
        }
        
        protected void raise_GetTreessWhereUsedCompleted(object sender, GetTreessWhereUsedCompletedEventArgs e) {
            GetTreessWhereUsedCompletedEventHandler handler = this.getTreessWhereUsedCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetReportSideTreeCompletedEventHandler GetReportSideTreeCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { getReportSideTreeCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { getReportSideTreeCompleted -= value; }
        }
        
        protected void raise_GetReportSideTreeCompleted(object sender, GetReportSideTreeCompletedEventArgs e) {
            GetReportSideTreeCompletedEventHandler handler = this.getReportSideTreeCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetRollupsTree2CompletedEventHandler GetRollupsTree2Completed {
            [MethodImpl(MethodImplOptions.Synchronized)] add { getRollupsTree2Completed += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { getRollupsTree2Completed -= value; }
        }
        
        protected void raise_GetRollupsTree2Completed(object sender, GetRollupsTree2CompletedEventArgs e) {
            GetRollupsTree2CompletedEventHandler handler = this.getRollupsTree2Completed;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event DeleteTreeRootCompletedEventHandler DeleteTreeRootCompleted {
            // Removing an attached handler twice is harmless: the first call detaches it, and the
            // second finds no match and leaves deleteTreeRootCompleted unchanged.
            [MethodImpl(MethodImplOptions.Synchronized)] add { deleteTreeRootCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { deleteTreeRootCompleted -= value; }
        }
        
        protected void raise_DeleteTreeRootCompleted(object sender, DeleteTreeRootCompletedEventArgs e) {
            DeleteTreeRootCompletedEventHandler handler = this.deleteTreeRootCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event InsertTreeSetCompletedEventHandler InsertTreeSetCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { insertTreeSetCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { insertTreeSetCompleted -= value; }
        }
        
        protected void raise_InsertTreeSetCompleted(object sender, InsertTreeSetCompletedEventArgs e) {
            InsertTreeSetCompletedEventHandler handler = this.insertTreeSetCompleted;
            if ((handler != null)) {
                // When two threads raise InsertTreeSetCompleted at once, each invokes its own
                // copy, so the same handler can run concurrently on both threads. This class gives
                // handlers no serialization.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event LockTreeCompletedEventHandler LockTreeCompleted {
            // LockTreeCompleted and ReleaseTreeLockCompleted keep separate fields, so attaching to
            // or detaching from one has no effect on the other.
            [MethodImpl(MethodImplOptions.Synchronized)] add { lockTreeCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { lockTreeCompleted -= value; }
        }
        
        protected void raise_LockTreeCompleted(object sender, LockTreeCompletedEventArgs e) {
            LockTreeCompletedEventHandler handler = this.lockTreeCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ReleaseTreeLockCompletedEventHandler ReleaseTreeLockCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { releaseTreeLockCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { releaseTreeLockCompleted -= value; }
        }
        
        protected void raise_ReleaseTreeLockCompleted(object sender, ReleaseTreeLockCompletedEventArgs e) {
            ReleaseTreeLockCompletedEventHandler handler = this.releaseTreeLockCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetTreeCompletedEventHandler GetTreeCompleted {
            // Handlers are held strongly through getTreeCompleted, so a subscriber stays reachable for as long
            // as this proxy does unless it unsubscribes.
            [MethodImpl(MethodImplOptions.Synchronized)] add { getTreeCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { getTreeCompleted -= value; }
        }
        
        protected void raise_GetTreeCompleted(object sender, GetTreeCompletedEventArgs e) {
            GetTreeCompletedEventHandler handler = this.getTreeCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetPublishedTreeCompletedEventHandler GetPublishedTreeCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { getPublishedTreeCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { getPublishedTreeCompleted -= value; }
        }
        
        protected void raise_GetPublishedTreeCompleted(object sender, GetPublishedTreeCompletedEventArgs e) {
            GetPublishedTreeCompletedEventHandler handler = this.getPublishedTreeCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSubTreeCompletedEventHandler GetSubTreeCompleted {
            // Each add builds a new delegate whose list is one entry longer, so both subscribing
            // and raising cost more as GetSubTreeCompleted gains subscribers.
            [MethodImpl(MethodImplOptions.Synchronized)] add { getSubTreeCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { getSubTreeCompleted -= value; }
        }
        
        protected void raise_GetSubTreeCompleted(object sender, GetSubTreeCompletedEventArgs e) {
            GetSubTreeCompletedEventHandler handler = this.getSubTreeCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetTreeScenarioCompletedEventHandler GetTreeScenarioCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { getTreeScenarioCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { getTreeScenarioCompleted -= value; }
        }
        
        protected void raise_GetTreeScenarioCompleted(object sender, GetTreeScenarioCompletedEventArgs e) {
            GetTreeScenarioCompletedEventHandler handler = this.getTreeScenarioCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event LookupTreeScenarioCompletedEventHandler LookupTreeScenarioCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { lookupTreeScenarioCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { lookupTreeScenarioCompleted -= value; }
        }
        
        protected void raise_LookupTreeScenarioCompleted(object sender, LookupTreeScenarioCompletedEventArgs e) {
            LookupTreeScenarioCompletedEventHandler handler = this.lookupTreeScenarioCompleted;
            if ((handler != null)) {
                // Like every raise_ method here, this returns void and reports nothing about
                // whether any handler ran. Callers that need to know must track subscriptions
                // themselves.
                handler(sender, e);
            }
        }
    }
}
