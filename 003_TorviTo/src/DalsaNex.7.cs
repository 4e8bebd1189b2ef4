namespace TorviTo {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Runtime.CompilerServices;

    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event ReleaseLineLockCompletedEventHandler ReleaseLineLockCompleted {
            // The Synchronized flag on an instance accessor locks on this whole client object, so
            // every add and remove below serializes on the same monitor. Any other code that locks
            // on this instance will contend with subscribers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efk += value; }
            // The += and -= on the backing field are a read, a combine and a write. Without the
            // lock, two threads changing the same event at once could lose one of the changes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efk -= value; }
        }
        
        /// <remarks/>
        public event GetSetLocksCompletedEventHandler GetSetLocksCompleted {
            // Each event has its own backing field, but all of them share one lock, so a slow
            // subscriber change on one event delays changes on every other event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efl += value; }
            // Removing a handler that was never added leaves the field as it was, and removing the
            // last handler sets the field back to null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efl -= value; }
        }
        
        /// <remarks/>
        public event ClearSetLocksCompletedEventHandler ClearSetLocksCompleted {
            // Adding null does nothing. Adding the same handler twice means it runs twice per
            // completion, and one removal takes away only one of those copies.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efm += value; }
            // Delegates are immutable, so each change stores a new delegate in the field. A copy
            // read before invoking stays valid even if a handler is removed while it runs.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efm -= value; }
        }
        
        /// <remarks/>
        public event GetInputLocksCompletedEventHandler GetInputLocksCompleted {
            // The lock guards only the field update, not the handlers themselves. Handlers run
            // outside it, on whatever thread raises the event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efn += value; }
            // Like the other removals here, this only detaches the handler from future completions
            // of this event on this client instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efn -= value; }
        }
        
        /// <remarks/>
        public event ReleaseInputScreenLockCompletedEventHandler ReleaseInputScreenLockCompleted {
            // Subscriptions belong to the instance. A handler added here is never seen by another
            // client object, even if that object calls the same service.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efo += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efo -= value; }
        }
        
        /// <remarks/>
        public event GetGLItemsCompletedEventHandler GetGLItemsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efp += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efp -= value; }
        }
        
        /// <remarks/>
        public event GetInputListCompletedEventHandler GetInputListCompleted {
            // The input list and input tree events keep separate fields, so a handler for one
            // never fires for the other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efq += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efq -= value; }
        }
        
        /// <remarks/>
        public event GetInputTreeCompletedEventHandler GetInputTreeCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efr += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efr -= value; }
        }
        
        /// <remarks/>
        public event InsertInputFolderCompletedEventHandler InsertInputFolderCompleted {
            // The three folder events (insert, update and delete) are independent. A handler added
            // to one is never called when the others complete.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efs += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efs -= value; }
        }
        
        /// <remarks/>
        public event UpdateInputFolderCompletedEventHandler UpdateInputFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.eft += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.eft -= value; }
        }
        
        /// <remarks/>
        public event DeleteInputFolderCompletedEventHandler DeleteInputFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efu += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efu -= value; }
        }
        
        /// <remarks/>
        public event DeleteInputCompletedEventHandler DeleteInputCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efv += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efv -= value; }
        }
        
        /// <remarks/>
        public event GetInputDetailPeriodCountCompletedEventHandler GetInputDetailPeriodCountCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efw += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efw -= value; }
        }
        
        /// <remarks/>
        public event GetInputDefinitionsCompletedEventHandler GetInputDefinitionsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efx += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efx -= value; }
        }
        
        /// <remarks/>
        public event GetBasicInputDefinitionCompletedEventHandler GetBasicInputDefinitionCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efy += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efy -= value; }
        }
        
        /// <remarks/>
        public event GetAuditHistoryCompletedEventHandler GetAuditHistoryCompleted {
            // Subscribing here does not start the audit history request. It only chooses who is
            // told when that request finishes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.efz += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.efz -= value; }
        }
        
        /// <remarks/>
        public event ClearAuditHistoryCompletedEventHandler ClearAuditHistoryCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.ega += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.ega -= value; }
        }
        
        /// <remarks/>
        public event ZapCompletedEventHandler ZapCompleted {
            // The Zap event follows the same pattern as every other event in this class. Keep the
            // Synchronized attribute on both accessors so its field updates stay serialized like
            // the rest.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egb += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egb -= value; }
        }
        
        /// <remarks/>
        public event PrepareInputForImportCompletedEventHandler PrepareInputForImportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egc += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egc -= value; }
        }
        
        /// <remarks/>
        public event LookupInputDefinitionCompletedEventHandler LookupInputDefinitionCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egd += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egd -= value; }
        }
        
        /// <remarks/>
        public event LookupInputDefinitionLabelCompletedEventHandler LookupInputDefinitionLabelCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.ege += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.ege -= value; }
        }
        
        /// <remarks/>
        public event GetEmployeeListCompletedEventHandler GetEmployeeListCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egf += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egf -= value; }
        }
        
        /// <remarks/>
        public event AnnotateInputCompletedEventHandler AnnotateInputCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egg += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egg -= value; }
        }
        
        /// <remarks/>
        public event RemoveInputAnnotationCompletedEventHandler RemoveInputAnnotationCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egh += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egh -= value; }
        }
        
        /// <remarks/>
        public event UpdateInputVisibilityCompletedEventHandler UpdateInputVisibilityCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egi += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egi -= value; }
        }
        
        /// <remarks/>
        public event RemoveAllInputVisibilityCompletedEventHandler RemoveAllInputVisibilityCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egj += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egj -= value; }
        }
        
        /// <remarks/>
        public event ReleaseInputLockCompletedEventHandler ReleaseInputLockCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egk += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egk -= value; }
        }
        
        /// <remarks/>
        public event InsertInputDefinitionHeaderCompletedEventHandler InsertInputDefinitionHeaderCompleted {
            // The insert and update definition header events each take their own delegate type, so
            // a handler has to match the signature of the event it is attached to.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egl += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egl -= value; }
        }
        
        /// <remarks/>
        public event UpdateInputDefinitionHeaderCompletedEventHandler UpdateInputDefinitionHeaderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.egm += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.egm -= value; }
        }
    }
}
