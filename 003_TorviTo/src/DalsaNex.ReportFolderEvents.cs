/*
 * Gives a SOAP web-service client proxy, a partial class deriving from SoapHttpClientProtocol, a
 * set of public events. Each event is paired with a protected raiser that forwards a sender and an
 * event-args object to whichever handlers are subscribed at that moment. Each event declared here
 * keeps its subscribers in its own delegate field. That field is updated by add and remove
 * accessors that hold the instance lock, so subscriptions made from several threads combine
 * without losing one another. Each raiser reads its delegate once into a local, tests it for null
 * and invokes it, so a raise with no subscriber does nothing. Warning 1591, missing XML
 * documentation on public members, is switched off for the file and restored at its end.
 */
#pragma warning disable 1591

namespace TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Reads the GetReportListCompleted event by name instead of a separate field, which inside
        /// the declaring class yields its current delegate. Copying it into a local still gives one
        /// fixed snapshot to test and call, exactly as the field-based raisers below do.
        /// </summary>
        protected void raise_GetReportListCompleted(object sender, GetReportListCompletedEventArgs e) {
            GetReportListCompletedEventHandler handler = this.GetReportListCompleted;
            // A null delegate means no handler is subscribed, so the raise is skipped quietly
            // instead of throwing NullReferenceException.
            if (handler != null) {
                // Handlers run synchronously on the caller's thread in subscription order. If one
                // throws, the later ones are not called and the exception reaches whoever called
                // this raiser.
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Declared with explicit add and remove accessors, so its subscribers live in the
        /// getPublishedReportListCompleted field. Code in this class must read that field, not the
        /// event name, to reach the handlers, which is what the matching raiser does.
        /// </summary>
        public event GetPublishedReportListCompletedEventHandler GetPublishedReportListCompleted {
            // Synchronized on an instance accessor locks on the proxy object itself, so every add
            // and remove on this instance, for any of these events, runs one at a time. Without
            // it, two threads could both read the old list and one subscription would be lost.
            // Outside code that locks the same proxy object also holds these accessors back until
            // it lets go.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine builds a new delegate and leaves the old one unchanged. With
                // the field null and handler A added, the result is just A; adding B then gives a
                // list that calls A, then B. The cast is needed because Combine returns the base
                // Delegate type.
                getPublishedReportListCompleted = (GetPublishedReportListCompletedEventHandler)Delegate.Combine(getPublishedReportListCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last matching occurrence: removing A from A, B, A
                // leaves A, B. Removing a handler that was never added returns the list unchanged.
                // Removing the only handler yields null, which the raiser treats as no
                // subscribers.
                getPublishedReportListCompleted = (GetPublishedReportListCompletedEventHandler)Delegate.Remove(getPublishedReportListCompleted, value);
            }
        }
        
        /// <summary>
        /// Takes no lock. The accessors always store a new delegate instead of changing the old
        /// one, so the local copy cannot change once read. A handler removed mid-raise may still be
        /// called this once, and one added mid-raise waits for the next raise.
        /// </summary>
        protected void raise_GetPublishedReportListCompleted(object sender, GetPublishedReportListCompletedEventArgs e) {
            GetPublishedReportListCompletedEventHandler handler = getPublishedReportListCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Adding the same handler twice stores it twice. A raise then calls it twice, and one
        /// remove takes away only one of the two copies.
        /// </summary>
        public event GetItemCountCompletedEventHandler GetItemCountCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                getItemCountCompleted = (GetItemCountCompletedEventHandler)Delegate.Combine(getItemCountCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                getItemCountCompleted = (GetItemCountCompletedEventHandler)Delegate.Remove(getItemCountCompleted, value);
            }
        }
        
        /// <summary>
        /// The sender is passed through as given, not replaced with this proxy, so handlers see
        /// whatever object the caller chose. The same e instance reaches every handler in turn.
        /// </summary>
        protected void raise_GetItemCountCompleted(object sender, GetItemCountCompletedEventArgs e) {
            GetItemCountCompletedEventHandler handler = getItemCountCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Has its own field, separate from every other event's, so handlers added here are never
        /// called by another raiser.
        /// </summary>
        public event FindReportLibraryFolderCompletedEventHandler FindReportLibraryFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                findReportLibraryFolderCompleted = (FindReportLibraryFolderCompletedEventHandler)Delegate.Combine(findReportLibraryFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Unsubscribing a null value leaves the field as it was, since Delegate.Remove
                // returns the source when the value to remove is null. Subscribing null is
                // likewise a no-op, because Combine returns the other operand.
                findReportLibraryFolderCompleted = (FindReportLibraryFolderCompletedEventHandler)Delegate.Remove(findReportLibraryFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// Being protected, this raiser is reachable only from this class and classes derived from
        /// it. Other code can subscribe and unsubscribe but cannot fire the event.
        /// </summary>
        protected void raise_FindReportLibraryFolderCompleted(object sender, FindReportLibraryFolderCompletedEventArgs e) {
            FindReportLibraryFolderCompletedEventHandler handler = findReportLibraryFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event InsertReportLibraryFolderCompletedEventHandler InsertReportLibraryFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // The field is reassigned with a new delegate, not appended to in place. This is
                // why the accessor holds the lock across both the read and the write.
                insertReportLibraryFolderCompleted = (InsertReportLibraryFolderCompletedEventHandler)Delegate.Combine(insertReportLibraryFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                insertReportLibraryFolderCompleted = (InsertReportLibraryFolderCompletedEventHandler)Delegate.Remove(insertReportLibraryFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// With no subscriber, nothing observes the outcome carried in e; the raiser neither stores
        /// nor returns it.
        /// </summary>
        protected void raise_InsertReportLibraryFolderCompleted(object sender, InsertReportLibraryFolderCompletedEventArgs e) {
            InsertReportLibraryFolderCompletedEventHandler handler = insertReportLibraryFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// A handler that subscribes to this event from inside another handler during a raise is
        /// not called in that raise, because the raiser already holds its own snapshot.
        /// </summary>
        public event UpdateReportLibraryFolderCompletedEventHandler UpdateReportLibraryFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                updateReportLibraryFolderCompleted = (UpdateReportLibraryFolderCompletedEventHandler)Delegate.Combine(updateReportLibraryFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                updateReportLibraryFolderCompleted = (UpdateReportLibraryFolderCompletedEventHandler)Delegate.Remove(updateReportLibraryFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// The handlers run outside the lock taken by the accessors, so a handler may add or remove
        /// subscriptions on this proxy without blocking on that lock.
        /// </summary>
        protected void raise_UpdateReportLibraryFolderCompleted(object sender, UpdateReportLibraryFolderCompletedEventArgs e) {
            UpdateReportLibraryFolderCompletedEventHandler handler = updateReportLibraryFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// DeleteReportLibraryFolderCompleted, DeleteReportFolderCompleted and
        /// DeleteCollectionFolderCompleted each keep a distinct field. A handler meant to hear all
        /// three must be attached to each one.
        /// </summary>
        public event DeleteReportLibraryFolderCompletedEventHandler DeleteReportLibraryFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                deleteReportLibraryFolderCompleted = (DeleteReportLibraryFolderCompletedEventHandler)Delegate.Combine(deleteReportLibraryFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                deleteReportLibraryFolderCompleted = (DeleteReportLibraryFolderCompletedEventHandler)Delegate.Remove(deleteReportLibraryFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// Raising from several threads at once is not serialized here. Each call works from its
        /// own snapshot, so the same handler can run on two threads at the same time.
        /// </summary>
        protected void raise_DeleteReportLibraryFolderCompleted(object sender, DeleteReportLibraryFolderCompletedEventArgs e) {
            DeleteReportLibraryFolderCompletedEventHandler handler = deleteReportLibraryFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Has its own field, distinct from the one behind DeleteReportCompleted, so the two events
        /// are subscribed and raised independently.
        /// </summary>
        public event DeleteReportLibraryReportCompletedEventHandler DeleteReportLibraryReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                deleteReportLibraryReportCompleted = (DeleteReportLibraryReportCompletedEventHandler)Delegate.Combine(deleteReportLibraryReportCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                deleteReportLibraryReportCompleted = (DeleteReportLibraryReportCompletedEventHandler)Delegate.Remove(deleteReportLibraryReportCompleted, value);
            }
        }
        
        /// <summary>
        /// Testing the local rather than the field matters here as everywhere in the file. A remove
        /// on another thread between the test and the call could set the field to null, and
        /// invoking the field then would throw.
        /// </summary>
        protected void raise_DeleteReportLibraryReportCompleted(object sender, DeleteReportLibraryReportCompletedEventArgs e) {
            DeleteReportLibraryReportCompletedEventHandler handler = deleteReportLibraryReportCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Remove matches a handler by method and target object. A fresh delegate wrapping the same
        /// instance method on the same object removes the earlier subscription, but a second,
        /// separately written lambda does not match the first.
        /// </summary>
        public event GetPublishedReportDefinitionsCompletedEventHandler GetPublishedReportDefinitionsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                getPublishedReportDefinitionsCompleted = (GetPublishedReportDefinitionsCompletedEventHandler)Delegate.Combine(getPublishedReportDefinitionsCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                getPublishedReportDefinitionsCompleted = (GetPublishedReportDefinitionsCompletedEventHandler)Delegate.Remove(getPublishedReportDefinitionsCompleted, value);
            }
        }
        
        /// <summary>
        /// Each handler receives the same sender and e that the caller passed; the raiser builds no
        /// event-args object of its own.
        /// </summary>
        protected void raise_GetPublishedReportDefinitionsCompleted(object sender, GetPublishedReportDefinitionsCompletedEventArgs e) {
            GetPublishedReportDefinitionsCompletedEventHandler handler = getPublishedReportDefinitionsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Delegate.Combine throws ArgumentException when the two delegates differ in type. The
        /// accessor's typed value parameter means a mismatched handler is already rejected at
        /// compile time.
        /// </summary>
        public event GetLatestPublishedReportIDCompletedEventHandler GetLatestPublishedReportIDCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                getLatestPublishedReportIDCompleted = (GetLatestPublishedReportIDCompletedEventHandler)Delegate.Combine(getLatestPublishedReportIDCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                getLatestPublishedReportIDCompleted = (GetLatestPublishedReportIDCompletedEventHandler)Delegate.Remove(getLatestPublishedReportIDCompleted, value);
            }
        }
        
        /// <summary>
        /// With one subscriber the snapshot is a single delegate and the call goes straight to it.
        /// With several, the multicast delegate walks its invocation list in the order the handlers
        /// were added.
        /// </summary>
        protected void raise_GetLatestPublishedReportIDCompleted(object sender, GetLatestPublishedReportIDCompletedEventArgs e) {
            GetLatestPublishedReportIDCompletedEventHandler handler = getLatestPublishedReportIDCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// The lock covers only the Combine or Remove and the field store, so subscribing takes
        /// just a brief hold on the instance.
        /// </summary>
        public event AnnotateReportCompletedEventHandler AnnotateReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                annotateReportCompleted = (AnnotateReportCompletedEventHandler)Delegate.Combine(annotateReportCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                annotateReportCompleted = (AnnotateReportCompletedEventHandler)Delegate.Remove(annotateReportCompleted, value);
            }
        }
        
        /// <summary>
        /// A handler that throws stops the rest of this raise only. The field is untouched, so
        /// every handler is still subscribed for the next raise.
        /// </summary>
        protected void raise_AnnotateReportCompleted(object sender, AnnotateReportCompletedEventArgs e) {
            AnnotateReportCompletedEventHandler handler = annotateReportCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Each add or remove copies the whole invocation list into a new delegate, so its cost
        /// grows with the number of handlers already subscribed.
        /// </summary>
        public event RemoveReportAnnotationCompletedEventHandler RemoveReportAnnotationCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                removeReportAnnotationCompleted = (RemoveReportAnnotationCompletedEventHandler)Delegate.Combine(removeReportAnnotationCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                removeReportAnnotationCompleted = (RemoveReportAnnotationCompletedEventHandler)Delegate.Remove(removeReportAnnotationCompleted, value);
            }
        }
        
        /// <summary>
        /// Here too the raiser reads the field without the lock. A read of a reference field cannot
        /// be torn, and the delegate it points to never changes afterwards.
        /// </summary>
        protected void raise_RemoveReportAnnotationCompleted(object sender, RemoveReportAnnotationCompletedEventArgs e) {
            RemoveReportAnnotationCompletedEventHandler handler = removeReportAnnotationCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Holding a handler in this field keeps the handler's target object reachable for as long
        /// as the proxy is. Unsubscribing is what releases it.
        /// </summary>
        public event FindReportsFolderCompletedEventHandler FindReportsFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                findReportsFolderCompleted = (FindReportsFolderCompletedEventHandler)Delegate.Combine(findReportsFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                findReportsFolderCompleted = (FindReportsFolderCompletedEventHandler)Delegate.Remove(findReportsFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// Handlers see exactly the e passed in, so any change one handler makes to a mutable part
        /// of it is visible to the handlers after it.
        /// </summary>
        protected void raise_FindReportsFolderCompleted(object sender, FindReportsFolderCompletedEventArgs e) {
            FindReportsFolderCompletedEventHandler handler = findReportsFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Has its own backing field like the others; the shared piece is the instance lock taken
        /// by every accessor in the file.
        /// </summary>
        public event InsertReportsFolderCompletedEventHandler InsertReportsFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                insertReportsFolderCompleted = (InsertReportsFolderCompletedEventHandler)Delegate.Combine(insertReportsFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                insertReportsFolderCompleted = (InsertReportsFolderCompletedEventHandler)Delegate.Remove(insertReportsFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// If an earlier handler in the list throws, a later handler for this event never runs for
        /// that raise.
        /// </summary>
        protected void raise_InsertReportsFolderCompleted(object sender, InsertReportsFolderCompletedEventArgs e) {
            InsertReportsFolderCompletedEventHandler handler = insertReportsFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Because of the instance lock, adding a handler here briefly waits while another thread
        /// is adding to or removing from any other event on the same proxy.
        /// </summary>
        public event UpdateReportsFolderCompletedEventHandler UpdateReportsFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                updateReportsFolderCompleted = (UpdateReportsFolderCompletedEventHandler)Delegate.Combine(updateReportsFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                updateReportsFolderCompleted = (UpdateReportsFolderCompletedEventHandler)Delegate.Remove(updateReportsFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// A handler removed on another thread after the local is read still runs once in this
        /// raise.
        /// </summary>
        protected void raise_UpdateReportsFolderCompleted(object sender, UpdateReportsFolderCompletedEventArgs e) {
            UpdateReportsFolderCompletedEventHandler handler = updateReportsFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Distinct from DeleteReportLibraryFolderCompleted and DeleteCollectionFolderCompleted, so
        /// a handler here hears only raises of this event.
        /// </summary>
        public event DeleteReportFolderCompletedEventHandler DeleteReportFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                deleteReportFolderCompleted = (DeleteReportFolderCompletedEventHandler)Delegate.Combine(deleteReportFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                deleteReportFolderCompleted = (DeleteReportFolderCompletedEventHandler)Delegate.Remove(deleteReportFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// The raiser returns only after every handler has returned, because invocation is
        /// synchronous.
        /// </summary>
        protected void raise_DeleteReportFolderCompleted(object sender, DeleteReportFolderCompletedEventArgs e) {
            DeleteReportFolderCompletedEventHandler handler = deleteReportFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Separate from DeleteReportLibraryReportCompleted and DeleteReportCollectionCompleted;
        /// each has its own field and raiser.
        /// </summary>
        public event DeleteReportCompletedEventHandler DeleteReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                deleteReportCompleted = (DeleteReportCompletedEventHandler)Delegate.Combine(deleteReportCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                deleteReportCompleted = (DeleteReportCompletedEventHandler)Delegate.Remove(deleteReportCompleted, value);
            }
        }
        
        /// <summary>
        /// With the field null the method returns at once, so raising costs almost nothing when
        /// nobody listens.
        /// </summary>
        protected void raise_DeleteReportCompleted(object sender, DeleteReportCompletedEventArgs e) {
            DeleteReportCompletedEventHandler handler = deleteReportCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// From A, B, C, removing B leaves A, C, and a later raise calls A, then C.
        /// </summary>
        public event FindCollectionFolderCompletedEventHandler FindCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                findCollectionFolderCompleted = (FindCollectionFolderCompletedEventHandler)Delegate.Combine(findCollectionFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                findCollectionFolderCompleted = (FindCollectionFolderCompletedEventHandler)Delegate.Remove(findCollectionFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// Uses the same snapshot-then-invoke steps as every field-based raiser, so the null-race
        /// reasoning above applies unchanged.
        /// </summary>
        protected void raise_FindCollectionFolderCompleted(object sender, FindCollectionFolderCompletedEventArgs e) {
            FindCollectionFolderCompletedEventHandler handler = findCollectionFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Adding a handler from inside a handler of this same event during a raise is allowed; it
        /// first runs on the next raise.
        /// </summary>
        public event InsertCollectionFolderCompletedEventHandler InsertCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                insertCollectionFolderCompleted = (InsertCollectionFolderCompletedEventHandler)Delegate.Combine(insertCollectionFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                insertCollectionFolderCompleted = (InsertCollectionFolderCompletedEventHandler)Delegate.Remove(insertCollectionFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// Subscribers are invoked in the order they were added, not grouped by target object.
        /// </summary>
        protected void raise_InsertCollectionFolderCompleted(object sender, InsertCollectionFolderCompletedEventArgs e) {
            InsertCollectionFolderCompletedEventHandler handler = insertCollectionFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Removing a handler twice after adding it once is harmless. The second Remove finds no
        /// match and returns the list unchanged.
        /// </summary>
        public event UpdateCollectionFolderCompletedEventHandler UpdateCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                updateCollectionFolderCompleted = (UpdateCollectionFolderCompletedEventHandler)Delegate.Combine(updateCollectionFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                updateCollectionFolderCompleted = (UpdateCollectionFolderCompletedEventHandler)Delegate.Remove(updateCollectionFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// The sender and e arrive unchanged, so handlers may compare sender with the proxy they
        /// subscribed on to tell sources apart.
        /// </summary>
        protected void raise_UpdateCollectionFolderCompleted(object sender, UpdateCollectionFolderCompletedEventArgs e) {
            UpdateCollectionFolderCompletedEventHandler handler = updateCollectionFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Subscribing A twice and removing A once still leaves one A, so this event keeps firing
        /// to A until a second remove.
        /// </summary>
        public event DeleteCollectionFolderCompletedEventHandler DeleteCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                deleteCollectionFolderCompleted = (DeleteCollectionFolderCompletedEventHandler)Delegate.Combine(deleteCollectionFolderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                deleteCollectionFolderCompleted = (DeleteCollectionFolderCompletedEventHandler)Delegate.Remove(deleteCollectionFolderCompleted, value);
            }
        }
        
        /// <summary>
        /// An exception from a handler passes through this method unchanged; no catch here shields
        /// the remaining handlers or the caller.
        /// </summary>
        protected void raise_DeleteCollectionFolderCompleted(object sender, DeleteCollectionFolderCompletedEventArgs e) {
            DeleteCollectionFolderCompletedEventHandler handler = deleteCollectionFolderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Has its own field, so subscriptions here do not affect DeleteReportCompleted or the
        /// folder-deletion events.
        /// </summary>
        public event DeleteReportCollectionCompletedEventHandler DeleteReportCollectionCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                deleteReportCollectionCompleted = (DeleteReportCollectionCompletedEventHandler)Delegate.Combine(deleteReportCollectionCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                deleteReportCollectionCompleted = (DeleteReportCollectionCompletedEventHandler)Delegate.Remove(deleteReportCollectionCompleted, value);
            }
        }
        
        /// <summary>
        /// Each raise takes one snapshot. Two raises in quick succession may see different lists if
        /// a subscription changed in between.
        /// </summary>
        protected void raise_DeleteReportCollectionCompleted(object sender, DeleteReportCollectionCompletedEventArgs e) {
            DeleteReportCollectionCompletedEventHandler handler = deleteReportCollectionCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Adding and removing for this event serialize on the same instance lock as all the others
        /// here.
        /// </summary>
        public event CheckReportGenerationCompletedEventHandler CheckReportGenerationCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                checkReportGenerationCompleted = (CheckReportGenerationCompletedEventHandler)Delegate.Combine(checkReportGenerationCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                checkReportGenerationCompleted = (CheckReportGenerationCompletedEventHandler)Delegate.Remove(checkReportGenerationCompleted, value);
            }
        }
        
        /// <summary>
        /// The handler list is read once per call, so changes made while handlers run affect only
        /// later raises.
        /// </summary>
        protected void raise_CheckReportGenerationCompleted(object sender, CheckReportGenerationCompletedEventArgs e) {
            CheckReportGenerationCompletedEventHandler handler = checkReportGenerationCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Kept apart from GetPublishedReportDefinitionsCompleted; each has its own field, so
        /// subscribing to one does not deliver the other.
        /// </summary>
        public event GetReportDefinitionsCompletedEventHandler GetReportDefinitionsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                getReportDefinitionsCompleted = (GetReportDefinitionsCompletedEventHandler)Delegate.Combine(getReportDefinitionsCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                getReportDefinitionsCompleted = (GetReportDefinitionsCompletedEventHandler)Delegate.Remove(getReportDefinitionsCompleted, value);
            }
        }
        
        /// <summary>
        /// Forwards whatever sender and e it is given; a null e is passed on to handlers unchanged.
        /// </summary>
        protected void raise_GetReportDefinitionsCompleted(object sender, GetReportDefinitionsCompletedEventArgs e) {
            GetReportDefinitionsCompletedEventHandler handler = getReportDefinitionsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Removing the last handler sets the field back to null, and the raiser then skips the
        /// call entirely.
        /// </summary>
        public event PreviewExpandLinesCompletedEventHandler PreviewExpandLinesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                previewExpandLinesCompleted = (PreviewExpandLinesCompletedEventHandler)Delegate.Combine(previewExpandLinesCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                previewExpandLinesCompleted = (PreviewExpandLinesCompletedEventHandler)Delegate.Remove(previewExpandLinesCompleted, value);
            }
        }
        
        /// <summary>
        /// Handlers run one after another on the raising thread, so a slow handler delays every
        /// handler after it.
        /// </summary>
        protected void raise_PreviewExpandLinesCompleted(object sender, PreviewExpandLinesCompletedEventArgs e) {
            PreviewExpandLinesCompletedEventHandler handler = previewExpandLinesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// The delegate cast is only ever given delegates of this event's handler type, so it never
        /// fails for typed input.
        /// </summary>
        public event PreviewBudgetDetailLinesCompletedEventHandler PreviewBudgetDetailLinesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                previewBudgetDetailLinesCompleted = (PreviewBudgetDetailLinesCompletedEventHandler)Delegate.Combine(previewBudgetDetailLinesCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                previewBudgetDetailLinesCompleted = (PreviewBudgetDetailLinesCompletedEventHandler)Delegate.Remove(previewBudgetDetailLinesCompleted, value);
            }
        }
        
        /// <summary>
        /// With two handlers A and B added in that order, a raise calls A and then B with the same
        /// sender and e.
        /// </summary>
        protected void raise_PreviewBudgetDetailLinesCompleted(object sender, PreviewBudgetDetailLinesCompletedEventArgs e) {
            PreviewBudgetDetailLinesCompletedEventHandler handler = previewBudgetDetailLinesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Adding or removing on this event waits if another thread holds the proxy instance lock.
        /// </summary>
        public event ReleaseReportLockCompletedEventHandler ReleaseReportLockCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                releaseReportLockCompleted = (ReleaseReportLockCompletedEventHandler)Delegate.Combine(releaseReportLockCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                releaseReportLockCompleted = (ReleaseReportLockCompletedEventHandler)Delegate.Remove(releaseReportLockCompleted, value);
            }
        }
        
        /// <summary>
        /// Reading the field into a local once keeps the null test and the call on the same
        /// delegate.
        /// </summary>
        protected void raise_ReleaseReportLockCompleted(object sender, ReleaseReportLockCompletedEventArgs e) {
            ReleaseReportLockCompletedEventHandler handler = releaseReportLockCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Stores its handlers in its own field, independent of every other event on the proxy.
        /// </summary>
        public event InsertReportDefinitionHeaderCompletedEventHandler InsertReportDefinitionHeaderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                insertReportDefinitionHeaderCompleted = (InsertReportDefinitionHeaderCompletedEventHandler)Delegate.Combine(insertReportDefinitionHeaderCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                insertReportDefinitionHeaderCompleted = (InsertReportDefinitionHeaderCompletedEventHandler)Delegate.Remove(insertReportDefinitionHeaderCompleted, value);
            }
        }
        
        /// <summary>
        /// If no handler is subscribed, the call returns without doing anything and leaves e
        /// unused.
        /// </summary>
        protected void raise_InsertReportDefinitionHeaderCompleted(object sender, InsertReportDefinitionHeaderCompletedEventArgs e) {
            InsertReportDefinitionHeaderCompletedEventHandler handler = insertReportDefinitionHeaderCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// The last event here follows the same pattern: each add builds a longer list and each
        /// remove a shorter one, with the lock held around the field write.
        /// </summary>
        public event DuplicateReportCompletedEventHandler DuplicateReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                duplicateReportCompleted = (DuplicateReportCompletedEventHandler)Delegate.Combine(duplicateReportCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                duplicateReportCompleted = (DuplicateReportCompletedEventHandler)Delegate.Remove(duplicateReportCompleted, value);
            }
        }
        
        /// <summary>
        /// The last raiser likewise takes no lock and calls the snapshot synchronously, passing an
        /// exception from any handler back to its caller.
        /// </summary>
        protected void raise_DuplicateReportCompleted(object sender, DuplicateReportCompletedEventArgs e) {
            DuplicateReportCompletedEventHandler handler = duplicateReportCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
    }
}

#pragma warning restore 1591
