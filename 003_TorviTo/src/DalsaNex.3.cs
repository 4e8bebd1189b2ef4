#pragma warning disable 1591

namespace TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Raises GetReportListCompleted. Reading the field into a local first means a concurrent
        /// remove that sets the field to null between the null check and the call cannot cause a
        /// NullReferenceException; the handlers subscribed at the moment of the read are the ones
        /// invoked. With no subscribers the call does nothing.
        /// </summary>
        protected void raise_GetReportListCompleted(object sender, GetReportListCompletedEventArgs e) {
            // The local copy is required: delegates are immutable, so the snapshot stays valid
            // even if add or remove replaces the field on another thread right after this line.
            GetReportListCompletedEventHandler handler = eay;
            if (handler != null) {
                // Handlers run synchronously on the calling thread, in the order they were added;
                // an exception from one handler stops the rest and propagates to the caller of
                // this method.
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Synchronized accessors lock on this instance, so add and remove are serialized with each
        /// other and with any other Synchronized member or lock(this) on the same proxy. The raise
        /// methods take no lock and rely on the snapshot read instead.
        /// </summary>
        public event GetPublishedReportListCompletedEventHandler GetPublishedReportListCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine returns a new delegate rather than changing the old one, which
                // is why readers holding a snapshot are unaffected. Combining with a null field
                // yields just the value; adding the same handler twice makes it run twice.
                eaz = (GetPublishedReportListCompletedEventHandler)Delegate.Combine(eaz, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops only the last occurrence of the handler, so a handler
                // added twice must be removed twice. Removing a handler that was never added
                // leaves the field unchanged, and removing the last one sets the field to null,
                // which the raise method checks for.
                eaz = (GetPublishedReportListCompletedEventHandler)Delegate.Remove(eaz, value);
            }
        }
        
        /// <summary>
        /// Same snapshot-then-invoke pattern as the other raise methods; a null field means nobody
        /// is listening and the event is skipped.
        /// </summary>
        protected void raise_GetPublishedReportListCompleted(object sender, GetPublishedReportListCompletedEventArgs e) {
            GetPublishedReportListCompletedEventHandler handler = eaz;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Each event below follows the same pattern: a private delegate field changed only inside
        /// synchronized add and remove, and a protected raise method that reads the field once and
        /// invokes it if it is not null.
        /// </summary>
        public event GetItemCountCompletedEventHandler GetItemCountCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                eba = (GetItemCountCompletedEventHandler)Delegate.Combine(eba, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                eba = (GetItemCountCompletedEventHandler)Delegate.Remove(eba, value);
            }
        }
        
        /// <summary>
        /// Raises GetItemCountCompleted from a single snapshot of the field, so a handler that
        /// unsubscribes itself during the call still completes this round.
        /// </summary>
        protected void raise_GetItemCountCompleted(object sender, GetItemCountCompletedEventArgs e) {
            GetItemCountCompletedEventHandler handler = eba;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Accessors for the library folder lookup notification; the cast after Combine or Remove
        /// always succeeds because both operands have this handler type.
        /// </summary>
        public event FindReportLibraryFolderCompletedEventHandler FindReportLibraryFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebb = (FindReportLibraryFolderCompletedEventHandler)Delegate.Combine(ebb, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebb = (FindReportLibraryFolderCompletedEventHandler)Delegate.Remove(ebb, value);
            }
        }
        
        /// <summary>
        /// Raises FindReportLibraryFolderCompleted; with no subscribers the result of the call is
        /// simply not delivered.
        /// </summary>
        protected void raise_FindReportLibraryFolderCompleted(object sender, FindReportLibraryFolderCompletedEventArgs e) {
            FindReportLibraryFolderCompletedEventHandler handler = ebb;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event InsertReportLibraryFolderCompletedEventHandler InsertReportLibraryFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebc = (InsertReportLibraryFolderCompletedEventHandler)Delegate.Combine(ebc, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebc = (InsertReportLibraryFolderCompletedEventHandler)Delegate.Remove(ebc, value);
            }
        }
        
        /// <summary>
        /// Raises InsertReportLibraryFolderCompleted using the local snapshot to avoid a race with
        /// remove.
        /// </summary>
        protected void raise_InsertReportLibraryFolderCompleted(object sender, InsertReportLibraryFolderCompletedEventArgs e) {
            InsertReportLibraryFolderCompletedEventHandler handler = ebc;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event UpdateReportLibraryFolderCompletedEventHandler UpdateReportLibraryFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebd = (UpdateReportLibraryFolderCompletedEventHandler)Delegate.Combine(ebd, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebd = (UpdateReportLibraryFolderCompletedEventHandler)Delegate.Remove(ebd, value);
            }
        }
        
        /// <summary>
        /// Raises UpdateReportLibraryFolderCompleted; handlers see the sender and arguments passed
        /// in unchanged.
        /// </summary>
        protected void raise_UpdateReportLibraryFolderCompleted(object sender, UpdateReportLibraryFolderCompletedEventArgs e) {
            UpdateReportLibraryFolderCompletedEventHandler handler = ebd;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event DeleteReportLibraryFolderCompletedEventHandler DeleteReportLibraryFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebe = (DeleteReportLibraryFolderCompletedEventHandler)Delegate.Combine(ebe, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebe = (DeleteReportLibraryFolderCompletedEventHandler)Delegate.Remove(ebe, value);
            }
        }
        
        /// <summary>
        /// Raises DeleteReportLibraryFolderCompleted using the snapshot read of its field.
        /// </summary>
        protected void raise_DeleteReportLibraryFolderCompleted(object sender, DeleteReportLibraryFolderCompletedEventArgs e) {
            DeleteReportLibraryFolderCompletedEventHandler handler = ebe;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event DeleteReportLibraryReportCompletedEventHandler DeleteReportLibraryReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebf = (DeleteReportLibraryReportCompletedEventHandler)Delegate.Combine(ebf, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebf = (DeleteReportLibraryReportCompletedEventHandler)Delegate.Remove(ebf, value);
            }
        }
        
        /// <summary>
        /// Raises DeleteReportLibraryReportCompleted; an exception in a handler is not caught here.
        /// </summary>
        protected void raise_DeleteReportLibraryReportCompleted(object sender, DeleteReportLibraryReportCompletedEventArgs e) {
            DeleteReportLibraryReportCompletedEventHandler handler = ebf;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event GetPublishedReportDefinitionsCompletedEventHandler GetPublishedReportDefinitionsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebg = (GetPublishedReportDefinitionsCompletedEventHandler)Delegate.Combine(ebg, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebg = (GetPublishedReportDefinitionsCompletedEventHandler)Delegate.Remove(ebg, value);
            }
        }
        
        /// <summary>
        /// Raises GetPublishedReportDefinitionsCompleted through one read of the field.
        /// </summary>
        protected void raise_GetPublishedReportDefinitionsCompleted(object sender, GetPublishedReportDefinitionsCompletedEventArgs e) {
            GetPublishedReportDefinitionsCompletedEventHandler handler = ebg;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event GetLatestPublishedReportIDCompletedEventHandler GetLatestPublishedReportIDCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebh = (GetLatestPublishedReportIDCompletedEventHandler)Delegate.Combine(ebh, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebh = (GetLatestPublishedReportIDCompletedEventHandler)Delegate.Remove(ebh, value);
            }
        }
        
        /// <summary>
        /// Raises GetLatestPublishedReportIDCompleted; a null field means there are no listeners
        /// and nothing happens.
        /// </summary>
        protected void raise_GetLatestPublishedReportIDCompleted(object sender, GetLatestPublishedReportIDCompletedEventArgs e) {
            GetLatestPublishedReportIDCompletedEventHandler handler = ebh;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// The annotation events use the same locking as the others, so subscribing from several
        /// threads cannot lose a handler.
        /// </summary>
        public event AnnotateReportCompletedEventHandler AnnotateReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebi = (AnnotateReportCompletedEventHandler)Delegate.Combine(ebi, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebi = (AnnotateReportCompletedEventHandler)Delegate.Remove(ebi, value);
            }
        }
        
        /// <summary>
        /// Raises AnnotateReportCompleted through the local snapshot.
        /// </summary>
        protected void raise_AnnotateReportCompleted(object sender, AnnotateReportCompletedEventArgs e) {
            AnnotateReportCompletedEventHandler handler = ebi;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event RemoveReportAnnotationCompletedEventHandler RemoveReportAnnotationCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebj = (RemoveReportAnnotationCompletedEventHandler)Delegate.Combine(ebj, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebj = (RemoveReportAnnotationCompletedEventHandler)Delegate.Remove(ebj, value);
            }
        }
        
        /// <summary>
        /// Raises RemoveReportAnnotationCompleted through the local snapshot.
        /// </summary>
        protected void raise_RemoveReportAnnotationCompleted(object sender, RemoveReportAnnotationCompletedEventArgs e) {
            RemoveReportAnnotationCompletedEventHandler handler = ebj;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event FindReportsFolderCompletedEventHandler FindReportsFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebk = (FindReportsFolderCompletedEventHandler)Delegate.Combine(ebk, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebk = (FindReportsFolderCompletedEventHandler)Delegate.Remove(ebk, value);
            }
        }
        
        /// <summary>
        /// Raises FindReportsFolderCompleted; handlers added after the snapshot is taken are not
        /// called for this completion.
        /// </summary>
        protected void raise_FindReportsFolderCompleted(object sender, FindReportsFolderCompletedEventArgs e) {
            FindReportsFolderCompletedEventHandler handler = ebk;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event InsertReportsFolderCompletedEventHandler InsertReportsFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebl = (InsertReportsFolderCompletedEventHandler)Delegate.Combine(ebl, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebl = (InsertReportsFolderCompletedEventHandler)Delegate.Remove(ebl, value);
            }
        }
        
        /// <summary>
        /// Raises InsertReportsFolderCompleted through the local snapshot.
        /// </summary>
        protected void raise_InsertReportsFolderCompleted(object sender, InsertReportsFolderCompletedEventArgs e) {
            InsertReportsFolderCompletedEventHandler handler = ebl;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event UpdateReportsFolderCompletedEventHandler UpdateReportsFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebm = (UpdateReportsFolderCompletedEventHandler)Delegate.Combine(ebm, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebm = (UpdateReportsFolderCompletedEventHandler)Delegate.Remove(ebm, value);
            }
        }
        
        /// <summary>
        /// Raises UpdateReportsFolderCompleted through the local snapshot.
        /// </summary>
        protected void raise_UpdateReportsFolderCompleted(object sender, UpdateReportsFolderCompletedEventArgs e) {
            UpdateReportsFolderCompletedEventHandler handler = ebm;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event DeleteReportFolderCompletedEventHandler DeleteReportFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebn = (DeleteReportFolderCompletedEventHandler)Delegate.Combine(ebn, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebn = (DeleteReportFolderCompletedEventHandler)Delegate.Remove(ebn, value);
            }
        }
        
        /// <summary>
        /// Raises DeleteReportFolderCompleted through the local snapshot.
        /// </summary>
        protected void raise_DeleteReportFolderCompleted(object sender, DeleteReportFolderCompletedEventArgs e) {
            DeleteReportFolderCompletedEventHandler handler = ebn;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event DeleteReportCompletedEventHandler DeleteReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebo = (DeleteReportCompletedEventHandler)Delegate.Combine(ebo, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebo = (DeleteReportCompletedEventHandler)Delegate.Remove(ebo, value);
            }
        }
        
        /// <summary>
        /// Raises DeleteReportCompleted through the local snapshot.
        /// </summary>
        protected void raise_DeleteReportCompleted(object sender, DeleteReportCompletedEventArgs e) {
            DeleteReportCompletedEventHandler handler = ebo;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event FindCollectionFolderCompletedEventHandler FindCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebp = (FindCollectionFolderCompletedEventHandler)Delegate.Combine(ebp, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebp = (FindCollectionFolderCompletedEventHandler)Delegate.Remove(ebp, value);
            }
        }
        
        /// <summary>
        /// Raises FindCollectionFolderCompleted through the local snapshot.
        /// </summary>
        protected void raise_FindCollectionFolderCompleted(object sender, FindCollectionFolderCompletedEventArgs e) {
            FindCollectionFolderCompletedEventHandler handler = ebp;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event InsertCollectionFolderCompletedEventHandler InsertCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebq = (InsertCollectionFolderCompletedEventHandler)Delegate.Combine(ebq, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebq = (InsertCollectionFolderCompletedEventHandler)Delegate.Remove(ebq, value);
            }
        }
        
        /// <summary>
        /// Raises InsertCollectionFolderCompleted through the local snapshot.
        /// </summary>
        protected void raise_InsertCollectionFolderCompleted(object sender, InsertCollectionFolderCompletedEventArgs e) {
            InsertCollectionFolderCompletedEventHandler handler = ebq;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event UpdateCollectionFolderCompletedEventHandler UpdateCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebr = (UpdateCollectionFolderCompletedEventHandler)Delegate.Combine(ebr, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebr = (UpdateCollectionFolderCompletedEventHandler)Delegate.Remove(ebr, value);
            }
        }
        
        /// <summary>
        /// Raises UpdateCollectionFolderCompleted through the local snapshot.
        /// </summary>
        protected void raise_UpdateCollectionFolderCompleted(object sender, UpdateCollectionFolderCompletedEventArgs e) {
            UpdateCollectionFolderCompletedEventHandler handler = ebr;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event DeleteCollectionFolderCompletedEventHandler DeleteCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebs = (DeleteCollectionFolderCompletedEventHandler)Delegate.Combine(ebs, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebs = (DeleteCollectionFolderCompletedEventHandler)Delegate.Remove(ebs, value);
            }
        }
        
        /// <summary>
        /// Raises DeleteCollectionFolderCompleted through the local snapshot.
        /// </summary>
        protected void raise_DeleteCollectionFolderCompleted(object sender, DeleteCollectionFolderCompletedEventArgs e) {
            DeleteCollectionFolderCompletedEventHandler handler = ebs;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event DeleteReportCollectionCompletedEventHandler DeleteReportCollectionCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebt = (DeleteReportCollectionCompletedEventHandler)Delegate.Combine(ebt, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebt = (DeleteReportCollectionCompletedEventHandler)Delegate.Remove(ebt, value);
            }
        }
        
        /// <summary>
        /// Raises DeleteReportCollectionCompleted through the local snapshot.
        /// </summary>
        protected void raise_DeleteReportCollectionCompleted(object sender, DeleteReportCollectionCompletedEventArgs e) {
            DeleteReportCollectionCompletedEventHandler handler = ebt;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event CheckReportGenerationCompletedEventHandler CheckReportGenerationCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebu = (CheckReportGenerationCompletedEventHandler)Delegate.Combine(ebu, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebu = (CheckReportGenerationCompletedEventHandler)Delegate.Remove(ebu, value);
            }
        }
        
        /// <summary>
        /// Raises CheckReportGenerationCompleted through the local snapshot.
        /// </summary>
        protected void raise_CheckReportGenerationCompleted(object sender, CheckReportGenerationCompletedEventArgs e) {
            CheckReportGenerationCompletedEventHandler handler = ebu;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event GetReportDefinitionsCompletedEventHandler GetReportDefinitionsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebv = (GetReportDefinitionsCompletedEventHandler)Delegate.Combine(ebv, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebv = (GetReportDefinitionsCompletedEventHandler)Delegate.Remove(ebv, value);
            }
        }
        
        /// <summary>
        /// Raises GetReportDefinitionsCompleted through the local snapshot.
        /// </summary>
        protected void raise_GetReportDefinitionsCompleted(object sender, GetReportDefinitionsCompletedEventArgs e) {
            GetReportDefinitionsCompletedEventHandler handler = ebv;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event PreviewExpandLinesCompletedEventHandler PreviewExpandLinesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebw = (PreviewExpandLinesCompletedEventHandler)Delegate.Combine(ebw, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebw = (PreviewExpandLinesCompletedEventHandler)Delegate.Remove(ebw, value);
            }
        }
        
        /// <summary>
        /// Raises PreviewExpandLinesCompleted through the local snapshot.
        /// </summary>
        protected void raise_PreviewExpandLinesCompleted(object sender, PreviewExpandLinesCompletedEventArgs e) {
            PreviewExpandLinesCompletedEventHandler handler = ebw;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event PreviewBudgetDetailLinesCompletedEventHandler PreviewBudgetDetailLinesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebx = (PreviewBudgetDetailLinesCompletedEventHandler)Delegate.Combine(ebx, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebx = (PreviewBudgetDetailLinesCompletedEventHandler)Delegate.Remove(ebx, value);
            }
        }
        
        /// <summary>
        /// Raises PreviewBudgetDetailLinesCompleted through the local snapshot.
        /// </summary>
        protected void raise_PreviewBudgetDetailLinesCompleted(object sender, PreviewBudgetDetailLinesCompletedEventArgs e) {
            PreviewBudgetDetailLinesCompletedEventHandler handler = ebx;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// The lock-release notification uses the same synchronized accessors; because they lock on
        /// the proxy, holding a lock on the proxy elsewhere blocks subscribing here.
        /// </summary>
        public event ReleaseReportLockCompletedEventHandler ReleaseReportLockCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                eby = (ReleaseReportLockCompletedEventHandler)Delegate.Combine(eby, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                eby = (ReleaseReportLockCompletedEventHandler)Delegate.Remove(eby, value);
            }
        }
        
        /// <summary>
        /// Raises ReleaseReportLockCompleted through the local snapshot.
        /// </summary>
        protected void raise_ReleaseReportLockCompleted(object sender, ReleaseReportLockCompletedEventArgs e) {
            ReleaseReportLockCompletedEventHandler handler = eby;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event InsertReportDefinitionHeaderCompletedEventHandler InsertReportDefinitionHeaderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ebz = (InsertReportDefinitionHeaderCompletedEventHandler)Delegate.Combine(ebz, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ebz = (InsertReportDefinitionHeaderCompletedEventHandler)Delegate.Remove(ebz, value);
            }
        }
        
        /// <summary>
        /// Raises InsertReportDefinitionHeaderCompleted through the local snapshot.
        /// </summary>
        protected void raise_InsertReportDefinitionHeaderCompleted(object sender, InsertReportDefinitionHeaderCompletedEventArgs e) {
            InsertReportDefinitionHeaderCompletedEventHandler handler = ebz;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event DuplicateReportCompletedEventHandler DuplicateReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                eca = (DuplicateReportCompletedEventHandler)Delegate.Combine(eca, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                eca = (DuplicateReportCompletedEventHandler)Delegate.Remove(eca, value);
            }
        }
        
        /// <summary>
        /// Raises DuplicateReportCompleted through the local snapshot; like every raise method here
        /// it is protected, so only this class or a subclass can fire the event.
        /// </summary>
        protected void raise_DuplicateReportCompleted(object sender, DuplicateReportCompletedEventArgs e) {
            DuplicateReportCompletedEventHandler handler = eca;
            if (handler != null) {
                handler(sender, e);
            }
        }
    }
}

#pragma warning restore 1591
