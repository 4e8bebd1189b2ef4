/*
 * Adds a series of public events to a SOAP client proxy. Each event is backed by a delegate field
 * and has explicit add and remove accessors plus a protected raise method. Subscribing and
 * unsubscribing go through Delegate.Combine and Delegate.Remove inside accessors marked
 * Synchronized, so they lock on the proxy instance itself, and every subscription change across
 * all events of one object runs one at a time. Each raise method copies the field into a local,
 * tests it for null, and calls the whole invocation list synchronously on the calling thread. No
 * call order is required: raising with no subscribers does nothing, and handlers may be added or
 * removed at any time.
 */
namespace TorviTo {
  using System.Web.Services;
  using System.Web.Services.Protocols;
  using System;
  using System.Xml.Serialization;
  
  
  public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public event DeleteColumnsCompletedEventHandler DeleteColumnsCompleted {
      // Synchronized on an instance accessor locks on the proxy object itself. Every other add and
      // remove accessor in this class uses that same lock, so subscription changes to different
      // events on one instance run one at a time. Any outside code that locks on the proxy also
      // waits with them.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Delegate.Combine builds a new invocation list rather than altering the old one, and it
        // returns Delegate, hence the cast. When the field is still null the result is just the
        // new handler. When the value is null the field is returned unchanged. Example: adding h1
        // then h2 leaves the list h1, h2.
        this.deleteColumnsCompleted = (DeleteColumnsCompletedEventHandler)System.Delegate.Combine(this.deleteColumnsCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Delegate.Remove takes out the last occurrence of the given handler, matched by target
        // and method. A handler that was never added leaves the field as it was, and removing the
        // only handler sets the field to null.
        this.deleteColumnsCompleted = (DeleteColumnsCompletedEventHandler)System.Delegate.Remove(this.deleteColumnsCompleted, value);
      }
    }
    
    /// <summary>
    /// Protected, so only this class and its subclasses can fire the event. It holds no lock, so a
    /// handler may subscribe or unsubscribe while it runs without waiting on anything here.
    /// </summary>
    protected void raise_DeleteColumnsCompleted(object sender, DeleteColumnsCompletedEventArgs e) {
      // Reading the field once into a local means a concurrent remove that empties the list
      // between the null test and the call cannot cause a null invocation. The snapshot also keeps
      // the list as it stood, so a handler removed meanwhile may still run once.
      DeleteColumnsCompletedEventHandler handler = this.deleteColumnsCompleted;
      if ((handler != null)) {
        // Handlers run synchronously on the caller's thread in subscription order, each receiving
        // the same sender and args object. If one throws, the exception leaves this method and the
        // handlers after it are skipped.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event UpdateColumnHeadersCompletedEventHandler UpdateColumnHeadersCompleted {
      // This is the same instance lock as the accessors above, so two threads adding handlers to
      // this event and to the previous one still queue behind each other.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Subscribing the same handler twice puts it in the list twice, so it is called twice per
        // raise. Example: add h, add h, and one raise calls h two times.
        this.updateColumnHeadersCompleted = (UpdateColumnHeadersCompletedEventHandler)System.Delegate.Combine(this.updateColumnHeadersCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // With h subscribed twice, one remove leaves a single h in the list; a second remove is
        // needed before raising stops reaching it.
        this.updateColumnHeadersCompleted = (UpdateColumnHeadersCompletedEventHandler)System.Delegate.Remove(this.updateColumnHeadersCompleted, value);
      }
    }
    
    protected void raise_UpdateColumnHeadersCompleted(object sender, UpdateColumnHeadersCompletedEventArgs e) {
      // A null local means no subscribers. Testing the local rather than the field keeps the test
      // and the call on the same list.
      UpdateColumnHeadersCompletedEventHandler handler = this.updateColumnHeadersCompleted;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetLinesWhereUsedCompletedEventHandler GetLinesWhereUsedCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // If the value passed in is itself a multicast delegate with targets a and b, both are
        // appended in that order after the existing entries.
        this.getLinesWhereUsedCompleted = (GetLinesWhereUsedCompletedEventHandler)System.Delegate.Combine(this.getLinesWhereUsedCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Removing a multicast value drops its entries only where they appear as one contiguous
        // run in the current list; otherwise the list comes back unchanged.
        this.getLinesWhereUsedCompleted = (GetLinesWhereUsedCompletedEventHandler)System.Delegate.Remove(this.getLinesWhereUsedCompleted, value);
      }
    }
    
    /// <summary>
    /// Sender is forwarded exactly as given rather than replaced with this proxy, so handlers see
    /// whatever object the caller supplies.
    /// </summary>
    protected void raise_GetLinesWhereUsedCompleted(object sender, GetLinesWhereUsedCompletedEventArgs e) {
      GetLinesWhereUsedCompletedEventHandler handler = this.getLinesWhereUsedCompleted;
      // With no handlers attached the call does nothing and the args object is simply dropped.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetLinesCompletedEventHandler GetLinesCompleted {
      // The lock is the object's monitor, so a change here waits while an add or remove on any
      // other event of the same instance is in progress.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // The cast back to the handler type succeeds because both operands share that type and
        // Combine returns a delegate of it.
        this.getLinesCompleted = (GetLinesCompletedEventHandler)System.Delegate.Combine(this.getLinesCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Because removal matches by target and method, unsubscribing needs a delegate for the
        // same method on the same target that was added.
        this.getLinesCompleted = (GetLinesCompletedEventHandler)System.Delegate.Remove(this.getLinesCompleted, value);
      }
    }
    
    protected void raise_GetLinesCompleted(object sender, GetLinesCompletedEventArgs e) {
      GetLinesCompletedEventHandler handler = this.getLinesCompleted;
      if ((handler != null)) {
        // Every handler gets the same args instance, so a change one handler makes to it is
        // visible to the handlers after it.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetExpandedLinesCompletedEventHandler GetExpandedLinesCompleted {
      // This add accessor carries the same attribute as the remove accessor below, so an add and a
      // remove on this event cannot interleave their read and write of the field.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Reading the field, combining and writing back all happen under the one lock. Without
        // that, two concurrent subscribers could each read the old list and one handler would be
        // lost.
        this.getExpandedLinesCompleted = (GetExpandedLinesCompletedEventHandler)System.Delegate.Combine(this.getExpandedLinesCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.getExpandedLinesCompleted = (GetExpandedLinesCompletedEventHandler)System.Delegate.Remove(this.getExpandedLinesCompleted, value);
      }
    }
    
    /// <summary>
    /// Has no return value and never writes the field, so raising cannot change who is subscribed.
    /// </summary>
    protected void raise_GetExpandedLinesCompleted(object sender, GetExpandedLinesCompletedEventArgs e) {
      GetExpandedLinesCompletedEventHandler handler = this.getExpandedLinesCompleted;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event LookupConvertedAcctSetCompletedEventHandler LookupConvertedAcctSetCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Passing null as the handler is harmless: Combine returns the current list and the field
        // keeps its value.
        this.lookupConvertedAcctSetCompleted = (LookupConvertedAcctSetCompletedEventHandler)System.Delegate.Combine(this.lookupConvertedAcctSetCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Passing null to remove likewise returns the current list, leaving subscribers as they
        // were.
        this.lookupConvertedAcctSetCompleted = (LookupConvertedAcctSetCompletedEventHandler)System.Delegate.Remove(this.lookupConvertedAcctSetCompleted, value);
      }
    }
    
    protected void raise_LookupConvertedAcctSetCompleted(object sender, LookupConvertedAcctSetCompletedEventArgs e) {
      LookupConvertedAcctSetCompletedEventHandler handler = this.lookupConvertedAcctSetCompleted;
      // The field is read outside the lock. That is workable because assigning a reference is
      // atomic, so the worst case is seeing the list from just before a concurrent change.
      if ((handler != null)) {
        // A handler that unsubscribes itself during this call still finishes, and the later
        // handlers in the snapshot still run.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event UpdateLineRangeFormulaCompletedEventHandler UpdateLineRangeFormulaCompleted {
      // Separate proxy instances have separate monitors, so subscriptions on two different proxies
      // never wait for each other.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Invocation follows subscription order, so a handler that must see the result first has
        // to be added first.
        this.updateLineRangeFormulaCompleted = (UpdateLineRangeFormulaCompletedEventHandler)System.Delegate.Combine(this.updateLineRangeFormulaCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.updateLineRangeFormulaCompleted = (UpdateLineRangeFormulaCompletedEventHandler)System.Delegate.Remove(this.updateLineRangeFormulaCompleted, value);
      }
    }
    
    protected void raise_UpdateLineRangeFormulaCompleted(object sender, UpdateLineRangeFormulaCompletedEventArgs e) {
      // The field is read once here, so a handler added after this point is not called for this
      // raise.
      UpdateLineRangeFormulaCompletedEventHandler handler = this.updateLineRangeFormulaCompleted;
      if ((handler != null)) {
        // Exceptions from handlers are not caught here and reach whoever called this method.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event UpdateLinesCompletedEventHandler UpdateLinesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Each add allocates a new list; a raise already running keeps the list it copied.
        this.updateLinesCompleted = (UpdateLinesCompletedEventHandler)System.Delegate.Combine(this.updateLinesCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // After the final handler is removed the field becomes null, which the raise method below
        // treats as no subscribers.
        this.updateLinesCompleted = (UpdateLinesCompletedEventHandler)System.Delegate.Remove(this.updateLinesCompleted, value);
      }
    }
    
    protected void raise_UpdateLinesCompleted(object sender, UpdateLinesCompletedEventArgs e) {
      UpdateLinesCompletedEventHandler handler = this.updateLinesCompleted;
      // A non-null value always holds at least one handler, since Remove returns null rather than
      // an empty list.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event RemoveAllLinesCompletedEventHandler RemoveAllLinesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Combine appends, so a handler added after the others is the last to run for this event.
        this.removeAllLinesCompleted = (RemoveAllLinesCompletedEventHandler)System.Delegate.Combine(this.removeAllLinesCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Only the last match is removed. Example: with the list h1, h2, h1, removing h1 leaves
        // h1, h2.
        this.removeAllLinesCompleted = (RemoveAllLinesCompletedEventHandler)System.Delegate.Remove(this.removeAllLinesCompleted, value);
      }
    }
    
    protected void raise_RemoveAllLinesCompleted(object sender, RemoveAllLinesCompletedEventArgs e) {
      // The local copy means the list used for the call cannot be swapped out partway through the
      // call.
      RemoveAllLinesCompletedEventHandler handler = this.removeAllLinesCompleted;
      if ((handler != null)) {
        // A slow handler delays the caller, because nothing here hands the call off to another
        // thread.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event DeleteLinesCompletedEventHandler DeleteLinesCompleted {
      // This takes the instance lock, so it also contends with any lock the proxy's own code takes
      // on this object.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // With the field null and h added, the field becomes h itself rather than a one-element
        // list wrapper.
        this.deleteLinesCompleted = (DeleteLinesCompletedEventHandler)System.Delegate.Combine(this.deleteLinesCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Unsubscribing a handler from a different target instance of the same method does not
        // match and removes nothing.
        this.deleteLinesCompleted = (DeleteLinesCompletedEventHandler)System.Delegate.Remove(this.deleteLinesCompleted, value);
      }
    }
    
    protected void raise_DeleteLinesCompleted(object sender, DeleteLinesCompletedEventArgs e) {
      DeleteLinesCompletedEventHandler handler = this.deleteLinesCompleted;
      if ((handler != null)) {
        // The sender and args are passed through unchanged to each subscriber in turn.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event StoreWorkingLinesCompletedEventHandler StoreWorkingLinesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Each subscribe replaces the field with a new combined delegate, so earlier copies of the
        // field are never modified.
        this.storeWorkingLinesCompleted = (StoreWorkingLinesCompletedEventHandler)System.Delegate.Combine(this.storeWorkingLinesCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Removing when the field is null returns null, so unsubscribing before any subscribe is a
        // no-op.
        this.storeWorkingLinesCompleted = (StoreWorkingLinesCompletedEventHandler)System.Delegate.Remove(this.storeWorkingLinesCompleted, value);
      }
    }
    
    protected void raise_StoreWorkingLinesCompleted(object sender, StoreWorkingLinesCompletedEventArgs e) {
      StoreWorkingLinesCompletedEventHandler handler = this.storeWorkingLinesCompleted;
      // The null test prevents a NullReferenceException when the event has never had a handler.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event IntegrateCompletedEventHandler IntegrateCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // The new handler is placed after any already present; example: with h1 subscribed, adding
        // h2 gives h1 then h2.
        this.integrateCompleted = (IntegrateCompletedEventHandler)System.Delegate.Combine(this.integrateCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Remove is matched against the invocation list as it stands under the lock, so it cannot
        // miss a handler that another thread is adding at the same moment.
        this.integrateCompleted = (IntegrateCompletedEventHandler)System.Delegate.Remove(this.integrateCompleted, value);
      }
    }
    
    protected void raise_IntegrateCompleted(object sender, IntegrateCompletedEventArgs e) {
      IntegrateCompletedEventHandler handler = this.integrateCompleted;
      // Raising with a null list is legal and does nothing, so callers need no subscriber check of
      // their own.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event AutoIntegrateCompletedEventHandler AutoIntegrateCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Holding the object's monitor during Combine keeps this event's list consistent with
        // concurrent adds and removes on the same proxy.
        this.autoIntegrateCompleted = (AutoIntegrateCompletedEventHandler)System.Delegate.Combine(this.autoIntegrateCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // If the handler appears once, the result is the remaining handlers in their original
        // order.
        this.autoIntegrateCompleted = (AutoIntegrateCompletedEventHandler)System.Delegate.Remove(this.autoIntegrateCompleted, value);
      }
    }
    
    protected void raise_AutoIntegrateCompleted(object sender, AutoIntegrateCompletedEventArgs e) {
      AutoIntegrateCompletedEventHandler handler = this.autoIntegrateCompleted;
      // The local, not the field, decides both whether to call and what to call.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetIntegrationSettingsCompletedEventHandler GetIntegrationSettingsCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Adding a handler to this event does not affect the other events' fields; only the lock
        // is shared among them.
        this.getIntegrationSettingsCompleted = (GetIntegrationSettingsCompletedEventHandler)System.Delegate.Combine(this.getIntegrationSettingsCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Delegate.Remove returns a new list, so any snapshot a running raise already holds still
        // contains the removed handler.
        this.getIntegrationSettingsCompleted = (GetIntegrationSettingsCompletedEventHandler)System.Delegate.Remove(this.getIntegrationSettingsCompleted, value);
      }
    }
    
    protected void raise_GetIntegrationSettingsCompleted(object sender, GetIntegrationSettingsCompletedEventArgs e) {
      GetIntegrationSettingsCompletedEventHandler handler = this.getIntegrationSettingsCompleted;
      // Since the field can turn null at any moment through remove, only the copied value is
      // tested.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetIntegrationMappingCompletedEventHandler GetIntegrationMappingCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // A multicast value such as a + b is flattened into the list, so later a and b can each be
        // removed on their own.
        this.getIntegrationMappingCompleted = (GetIntegrationMappingCompletedEventHandler)System.Delegate.Combine(this.getIntegrationMappingCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Removing the multicast value a + b works only while a and b still sit next to each other
        // in that order.
        this.getIntegrationMappingCompleted = (GetIntegrationMappingCompletedEventHandler)System.Delegate.Remove(this.getIntegrationMappingCompleted, value);
      }
    }
    
    protected void raise_GetIntegrationMappingCompleted(object sender, GetIntegrationMappingCompletedEventArgs e) {
      GetIntegrationMappingCompletedEventHandler handler = this.getIntegrationMappingCompleted;
      // Skipping the call when null keeps the args object from being used when nobody listens.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event StoreIntegrationMappingCompletedEventHandler StoreIntegrationMappingCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // The result is cast back from Delegate because Combine is not generic.
        this.storeIntegrationMappingCompleted = (StoreIntegrationMappingCompletedEventHandler)System.Delegate.Combine(this.storeIntegrationMappingCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Unsubscribing is also serialized with the add above, so the field never reflects a
        // half-applied change.
        this.storeIntegrationMappingCompleted = (StoreIntegrationMappingCompletedEventHandler)System.Delegate.Remove(this.storeIntegrationMappingCompleted, value);
      }
    }
    
    protected void raise_StoreIntegrationMappingCompleted(object sender, StoreIntegrationMappingCompletedEventArgs e) {
      StoreIntegrationMappingCompletedEventHandler handler = this.storeIntegrationMappingCompleted;
      // The snapshot fixes the handler set for this raise regardless of concurrent subscription
      // changes.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportDataCompletedEventHandler ImportDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Subscribing a handler already present adds a second entry instead of being ignored.
        this.importDataCompleted = (ImportDataCompletedEventHandler)System.Delegate.Combine(this.importDataCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // When every entry is removed the field becomes null, not an empty delegate.
        this.importDataCompleted = (ImportDataCompletedEventHandler)System.Delegate.Remove(this.importDataCompleted, value);
      }
    }
    
    protected void raise_ImportDataCompleted(object sender, ImportDataCompletedEventArgs e) {
      ImportDataCompletedEventHandler handler = this.importDataCompleted;
      // A non-null local holds at least one handler.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportHRDataCompletedEventHandler ImportHRDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // The lock here is the same one taken by every accessor in this class, so subscribing to
        // this event waits for subscription changes on all the others.
        this.importHRDataCompleted = (ImportHRDataCompletedEventHandler)System.Delegate.Combine(this.importHRDataCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Only the last matching entry goes, so a handler subscribed twice needs two removals.
        this.importHRDataCompleted = (ImportHRDataCompletedEventHandler)System.Delegate.Remove(this.importHRDataCompleted, value);
      }
    }
    
    protected void raise_ImportHRDataCompleted(object sender, ImportHRDataCompletedEventArgs e) {
      ImportHRDataCompletedEventHandler handler = this.importHRDataCompleted;
      // A handler added while this method runs takes effect only from the next raise.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportLineItemDataCompletedEventHandler ImportLineItemDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // A handler is called once for each time it was added, and in the order of adding.
        this.importLineItemDataCompleted = (ImportLineItemDataCompletedEventHandler)System.Delegate.Combine(this.importLineItemDataCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Removing a handler that is not in the list changes nothing and throws nothing.
        this.importLineItemDataCompleted = (ImportLineItemDataCompletedEventHandler)System.Delegate.Remove(this.importLineItemDataCompleted, value);
      }
    }
    
    protected void raise_ImportLineItemDataCompleted(object sender, ImportLineItemDataCompletedEventArgs e) {
      ImportLineItemDataCompletedEventHandler handler = this.importLineItemDataCompleted;
      // Invoking through the local copy means a concurrent removal cannot make this call hit null.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportCustomItemDataCompletedEventHandler ImportCustomItemDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Combine with a null field yields the handler itself, so the first subscription needs no
        // special case.
        this.importCustomItemDataCompleted = (ImportCustomItemDataCompletedEventHandler)System.Delegate.Combine(this.importCustomItemDataCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // The remove accessor locks the same monitor as the add above, so the two cannot
        // interleave.
        this.importCustomItemDataCompleted = (ImportCustomItemDataCompletedEventHandler)System.Delegate.Remove(this.importCustomItemDataCompleted, value);
      }
    }
    
    protected void raise_ImportCustomItemDataCompleted(object sender, ImportCustomItemDataCompletedEventArgs e) {
      ImportCustomItemDataCompletedEventHandler handler = this.importCustomItemDataCompleted;
      // Without subscribers this method is a no-op and returns at once.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportCapitalDataCompletedEventHandler ImportCapitalDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Adding under the instance lock keeps a concurrent subscriber's handler from being
        // overwritten.
        this.importCapitalDataCompleted = (ImportCapitalDataCompletedEventHandler)System.Delegate.Combine(this.importCapitalDataCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Matching is by target and method, so the removed handler must be equal to one that was
        // added.
        this.importCapitalDataCompleted = (ImportCapitalDataCompletedEventHandler)System.Delegate.Remove(this.importCapitalDataCompleted, value);
      }
    }
    
    protected void raise_ImportCapitalDataCompleted(object sender, ImportCapitalDataCompletedEventArgs e) {
      ImportCapitalDataCompletedEventHandler handler = this.importCapitalDataCompleted;
      // Reading the field into a local first keeps the test and the call on one unchanging list.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetImportSpecificationListCompletedEventHandler GetImportSpecificationListCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // The new list ends with the added handler, so that handler runs after all earlier
        // subscribers.
        this.getImportSpecificationListCompleted = (GetImportSpecificationListCompletedEventHandler)System.Delegate.Combine(this.getImportSpecificationListCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // A null value passed to remove leaves the field as it was.
        this.getImportSpecificationListCompleted = (GetImportSpecificationListCompletedEventHandler)System.Delegate.Remove(this.getImportSpecificationListCompleted, value);
      }
    }
    
    protected void raise_GetImportSpecificationListCompleted(object sender, GetImportSpecificationListCompletedEventArgs e) {
      GetImportSpecificationListCompletedEventHandler handler = this.getImportSpecificationListCompleted;
      // The null check means raising before any subscription is safe to call.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event LookupImportSpecificationCompletedEventHandler LookupImportSpecificationCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Repeated subscription of one handler produces repeated calls per raise.
        this.lookupImportSpecificationCompleted = (LookupImportSpecificationCompletedEventHandler)System.Delegate.Combine(this.lookupImportSpecificationCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Removing the last occurrence preserves the order of the handlers that remain.
        this.lookupImportSpecificationCompleted = (LookupImportSpecificationCompletedEventHandler)System.Delegate.Remove(this.lookupImportSpecificationCompleted, value);
      }
    }
    
    protected void raise_LookupImportSpecificationCompleted(object sender, LookupImportSpecificationCompletedEventArgs e) {
      LookupImportSpecificationCompletedEventHandler handler = this.lookupImportSpecificationCompleted;
      // The field is not re-read here, so the list used is the one copied just above.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetImportSpecificationCompletedEventHandler GetImportSpecificationCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Delegates are immutable, so this assignment is the only point where the subscriber set
        // changes.
        this.getImportSpecificationCompleted = (GetImportSpecificationCompletedEventHandler)System.Delegate.Combine(this.getImportSpecificationCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // If this removes the only handler, the field becomes null and later raises do nothing.
        this.getImportSpecificationCompleted = (GetImportSpecificationCompletedEventHandler)System.Delegate.Remove(this.getImportSpecificationCompleted, value);
      }
    }
    
    protected void raise_GetImportSpecificationCompleted(object sender, GetImportSpecificationCompletedEventArgs e) {
      GetImportSpecificationCompletedEventHandler handler = this.getImportSpecificationCompleted;
      // A handler added after the snapshot waits for the next raise.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event StoreImportSpecificationCompletedEventHandler StoreImportSpecificationCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Subscribing under the proxy's monitor serializes this with every other event's accessors
        // on the instance.
        this.storeImportSpecificationCompleted = (StoreImportSpecificationCompletedEventHandler)System.Delegate.Combine(this.storeImportSpecificationCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // A handler that was never added leaves the list unchanged.
        this.storeImportSpecificationCompleted = (StoreImportSpecificationCompletedEventHandler)System.Delegate.Remove(this.storeImportSpecificationCompleted, value);
      }
    }
    
    protected void raise_StoreImportSpecificationCompleted(object sender, StoreImportSpecificationCompletedEventArgs e) {
      StoreImportSpecificationCompletedEventHandler handler = this.storeImportSpecificationCompleted;
      // The null test guards only this snapshot; the field itself may change right after.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event DeleteImportBatchCompletedEventHandler DeleteImportBatchCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Combine appends value's invocation list after the current one.
        this.deleteImportBatchCompleted = (DeleteImportBatchCompletedEventHandler)System.Delegate.Combine(this.deleteImportBatchCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Remove returns the original list when nothing matches, so an unknown handler is ignored.
        this.deleteImportBatchCompleted = (DeleteImportBatchCompletedEventHandler)System.Delegate.Remove(this.deleteImportBatchCompleted, value);
      }
    }
    
    protected void raise_DeleteImportBatchCompleted(object sender, DeleteImportBatchCompletedEventArgs e) {
      DeleteImportBatchCompletedEventHandler handler = this.deleteImportBatchCompleted;
      // This method neither handles nor catches a handler's exception.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetImportBatchCompletedEventHandler GetImportBatchCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Adding the same handler again schedules another call of it for each raise.
        this.getImportBatchCompleted = (GetImportBatchCompletedEventHandler)System.Delegate.Combine(this.getImportBatchCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Removing once undoes one add only.
        this.getImportBatchCompleted = (GetImportBatchCompletedEventHandler)System.Delegate.Remove(this.getImportBatchCompleted, value);
      }
    }
    
    protected void raise_GetImportBatchCompleted(object sender, GetImportBatchCompletedEventArgs e) {
      GetImportBatchCompletedEventHandler handler = this.getImportBatchCompleted;
      // Only the snapshot decides which handlers are called.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetImportBatchNamesCompletedEventHandler GetImportBatchNamesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // The lock covers read, combine and write, so concurrent adds do not lose each other's
        // handler.
        this.getImportBatchNamesCompleted = (GetImportBatchNamesCompletedEventHandler)System.Delegate.Combine(this.getImportBatchNamesCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // If removing leaves no handlers, the field becomes null.
        this.getImportBatchNamesCompleted = (GetImportBatchNamesCompletedEventHandler)System.Delegate.Remove(this.getImportBatchNamesCompleted, value);
      }
    }
    
    protected void raise_GetImportBatchNamesCompleted(object sender, GetImportBatchNamesCompletedEventArgs e) {
      GetImportBatchNamesCompletedEventHandler handler = this.getImportBatchNamesCompleted;
      // A null snapshot means no handlers, so nothing is invoked.
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event RecalculateLineItemsCompletedEventHandler RecalculateLineItemsCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // The handler added last is the last one this event invokes.
        this.recalculateLineItemsCompleted = (RecalculateLineItemsCompletedEventHandler)System.Delegate.Combine(this.recalculateLineItemsCompleted, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // This lock is the monitor the other accessors use, so a remove here waits for any add or
        // remove in progress on the same proxy.
        this.recalculateLineItemsCompleted = (RecalculateLineItemsCompletedEventHandler)System.Delegate.Remove(this.recalculateLineItemsCompleted, value);
      }
    }
    
    protected void raise_RecalculateLineItemsCompleted(object sender, RecalculateLineItemsCompletedEventArgs e) {
      RecalculateLineItemsCompletedEventHandler handler = this.recalculateLineItemsCompleted;
      // Copying the field keeps a concurrent remove from turning the list null between the check
      // and the call.
      if ((handler != null)) {
        // Handlers run synchronously in subscription order, and an exception from one stops the
        // rest and reaches the caller.
        handler(sender, e);
      }
    }
  }
}
