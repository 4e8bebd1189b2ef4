namespace TorviTo
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event DuplicateReportCollectionCompletedEventHandler DuplicateReportCollectionCompleted {
            // Synchronized on an instance accessor locks on this proxy object, so concurrent
            // subscribe and unsubscribe calls on the same instance cannot lose a handler through a
            // racing read-modify-write of the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecb += value; }
            // Removing a handler that was never added leaves the field unchanged, and removing the
            // last one sets the field back to null, so any code that raises through ecb must check
            // for null first.
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecb -= value; }
        }
        
        /// <remarks/>
        public event RenameReportCompletedEventHandler RenameReportCompleted {
            // Every event in this class follows the same pattern: a custom add and remove pair
            // over its own private delegate field, both locked on the instance. A new event should
            // get its own field, because two events sharing a field would fire each other's
            // subscribers.
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecc += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecc -= value; }
        }
        
        /// <remarks/>
        public event RenameReportFolderCompletedEventHandler RenameReportFolderCompleted {
            // Delegate combination produces a new delegate instance, so a reader that copied ecd
            // before this assignment keeps invoking the old handler list, which is why raising
            // from a local copy stays consistent.
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecd += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecd -= value; }
        }
        
        /// <remarks/>
        public event RenameReportLibraryFolderCompletedEventHandler RenameReportLibraryFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ece += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ece -= value; }
        }
        
        /// <remarks/>
        public event RenameReportLibraryReportCompletedEventHandler RenameReportLibraryReportCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecf += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecf -= value; }
        }
        
        /// <remarks/>
        public event ReleaseCollectionLockCompletedEventHandler ReleaseCollectionLockCompleted {
            // Adding the same handler twice puts it in the invocation list twice, so it runs twice
            // per completion, and one remove takes out only the last matching entry.
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecg += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecg -= value; }
        }
        
        /// <remarks/>
        public event UpdateReportCollectionCompletedEventHandler UpdateReportCollectionCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ech += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ech -= value; }
        }
        
        /// <remarks/>
        public event RenameCollectionCompletedEventHandler RenameCollectionCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { eci += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { eci -= value; }
        }
        
        /// <remarks/>
        public event RenameCollectionFolderCompletedEventHandler RenameCollectionFolderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecj += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecj -= value; }
        }
        
        /// <remarks/>
        public event UpdateReportDefinitionHeaderCompletedEventHandler UpdateReportDefinitionHeaderCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { eck += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { eck -= value; }
        }
        
        /// <remarks/>
        public event UpdateReportVisibilityCompletedEventHandler UpdateReportVisibilityCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecl += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecl -= value; }
        }
        
        /// <remarks/>
        public event RemoveAllReportVisibilityCompletedEventHandler RemoveAllReportVisibilityCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecm += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecm -= value; }
        }
        
        /// <remarks/>
        public event UpdateReportOverridesCompletedEventHandler UpdateReportOverridesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecn += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecn -= value; }
        }
        
        /// <remarks/>
        public event UpdateReportHeadersCompletedEventHandler UpdateReportHeadersCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { eco += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { eco -= value; }
        }
        
        /// <remarks/>
        public event RemoveAllReportHeadersCompletedEventHandler RemoveAllReportHeadersCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecp += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecp -= value; }
        }
        
        /// <remarks/>
        public event UpdateReportFootersCompletedEventHandler UpdateReportFootersCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecq += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecq -= value; }
        }
        
        /// <remarks/>
        public event RemoveAllReportFootersCompletedEventHandler RemoveAllReportFootersCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecr += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecr -= value; }
        }
        
        /// <remarks/>
        public event GetTreessWhereUsedCompletedEventHandler GetTreessWhereUsedCompleted {
            // The doubled letter in GetTreessWhereUsed is part of the public event and delegate
            // type names, so renaming it would break every subscriber that refers to them.
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecs += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecs -= value; }
        }
        
        /// <remarks/>
        public event GetReportSideTreeCompletedEventHandler GetReportSideTreeCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ect += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ect -= value; }
        }
        
        /// <remarks/>
        public event GetRollupsTree2CompletedEventHandler GetRollupsTree2Completed {
            // Locking on this also contends with any outside code that locks the same proxy
            // instance, so callers holding such a lock for long will delay subscription here.
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecu += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecu -= value; }
        }
        
        /// <remarks/>
        public event DeleteTreeRootCompletedEventHandler DeleteTreeRootCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecv += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecv -= value; }
        }
        
        /// <remarks/>
        public event InsertTreeSetCompletedEventHandler InsertTreeSetCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecw += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecw -= value; }
        }
        
        /// <remarks/>
        public event LockTreeCompletedEventHandler LockTreeCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecx += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecx -= value; }
        }
        
        /// <remarks/>
        public event ReleaseTreeLockCompletedEventHandler ReleaseTreeLockCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecy += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecy -= value; }
        }
        
        /// <remarks/>
        public event GetTreeCompletedEventHandler GetTreeCompleted {
            // Handlers are held strongly through ecz, so a subscriber stays reachable for as long
            // as this proxy does unless it unsubscribes.
            [MethodImpl(MethodImplOptions.Synchronized)] add { ecz += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { ecz -= value; }
        }
        
        /// <remarks/>
        public event GetPublishedTreeCompletedEventHandler GetPublishedTreeCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { eda += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { eda -= value; }
        }
        
        /// <remarks/>
        public event GetSubTreeCompletedEventHandler GetSubTreeCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { edb += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { edb -= value; }
        }
        
        /// <remarks/>
        public event GetTreeScenarioCompletedEventHandler GetTreeScenarioCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)] add { edc += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { edc -= value; }
        }
        
        /// <remarks/>
        public event LookupTreeScenarioCompletedEventHandler LookupTreeScenarioCompleted {
            // Because the lock is taken per instance, separate proxy instances keep independent
            // subscriber lists, and a handler added on one never receives completions from
            // another.
            [MethodImpl(MethodImplOptions.Synchronized)] add { edd += value; }
            [MethodImpl(MethodImplOptions.Synchronized)] remove { edd -= value; }
        }
    }
}
