namespace TorviTo {
  using System.Web.Services;
  using System.Web.Services.Protocols;
  using System;
  using System.Xml.Serialization;
  
  
  public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public event DeleteColumnsCompletedEventHandler DeleteColumnsCompleted {
      // The Synchronized attribute on an instance accessor locks on this proxy object itself.
      // Every add and remove on every event of this instance is therefore serialized against each
      // other. Any outside code that locks on the proxy will also contend with subscription.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Delegate.Combine returns the other operand when one side is null. The first subscriber
        // therefore becomes the field itself, and adding a null handler leaves the list unchanged.
        // Subscribing the same handler twice keeps both entries, so it is invoked twice per
        // completion.
        this.dys = (DeleteColumnsCompletedEventHandler)System.Delegate.Combine(this.dys, value);
      }
      // The remove accessor must take the same lock as add. Otherwise two threads could each read
      // the old list and one update would be lost when both write back.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Delegate.Remove drops only the last matching occurrence and returns the list unchanged
        // when the handler is absent. Removing a handler that was added twice leaves one copy
        // subscribed. Removing the only handler sets the field back to null.
        this.dys = (DeleteColumnsCompletedEventHandler)System.Delegate.Remove(this.dys, value);
      }
    }
    
    /// <summary>
    /// Raising is not synchronized. It relies on delegate immutability instead of the lock, so a
    /// handler may subscribe or unsubscribe other handlers while being called without deadlocking.
    /// </summary>
    protected void raise_DeleteColumnsCompleted(object sender, DeleteColumnsCompletedEventArgs e) {
      // The field is read once into a local. A concurrent remove that empties the list between the
      // null test and the call would otherwise turn the call into a null dereference. Handlers
      // removed after this read still receive this one notification.
      DeleteColumnsCompletedEventHandler handler = this.dys;
      // With no subscribers the completion is dropped silently. Nothing is queued for handlers
      // that subscribe later.
      if ((handler != null)) {
        // Handlers run synchronously on the raising thread in subscription order. If one throws,
        // the later ones are skipped and the exception reaches the caller of this method.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event UpdateColumnHeadersCompletedEventHandler UpdateColumnHeadersCompleted {
      // This lock is the same one every other event accessor here uses, because all of them lock
      // on this instance. A subscription to one event waits for a subscription to any other to
      // finish.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // The cast back to the specific handler type is needed because Combine returns the base
        // Delegate type. Both operands share this type, so the cast cannot fail.
        this.dyt = (UpdateColumnHeadersCompletedEventHandler)System.Delegate.Combine(this.dyt, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Unsubscribing with a new delegate instance still works when it targets the same method
        // and object. Removal compares by target and method, not by reference.
        this.dyt = (UpdateColumnHeadersCompletedEventHandler)System.Delegate.Remove(this.dyt, value);
      }
    }
    
    protected void raise_UpdateColumnHeadersCompleted(object sender, UpdateColumnHeadersCompletedEventArgs e) {
      // A field-like event would give the same snapshot behaviour. The explicit field is kept so
      // these raise methods can be called from derived code or from the completion callbacks.
      UpdateColumnHeadersCompletedEventHandler handler = this.dyt;
      if ((handler != null)) {
        // The sender is passed through as given rather than forced to this proxy, so handlers
        // should not assume it is this instance.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetLinesWhereUsedCompletedEventHandler GetLinesWhereUsedCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Adding and removing concurrently on this event is safe because of the instance lock.
        // Subscribing from inside a running handler affects only later raises.
        this.dyu = (GetLinesWhereUsedCompletedEventHandler)System.Delegate.Combine(this.dyu, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dyu = (GetLinesWhereUsedCompletedEventHandler)System.Delegate.Remove(this.dyu, value);
      }
    }
    
    protected void raise_GetLinesWhereUsedCompleted(object sender, GetLinesWhereUsedCompletedEventArgs e) {
      // This snapshot rule applies to every raise method in this class. Each one copies the field
      // once and then works only with the copy.
      GetLinesWhereUsedCompletedEventHandler handler = this.dyu;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetLinesCompletedEventHandler GetLinesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dyv = (GetLinesCompletedEventHandler)System.Delegate.Combine(this.dyv, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dyv = (GetLinesCompletedEventHandler)System.Delegate.Remove(this.dyv, value);
      }
    }
    
    protected void raise_GetLinesCompleted(object sender, GetLinesCompletedEventArgs e) {
      GetLinesCompletedEventHandler handler = this.dyv;
      if ((handler != null)) {
        // Arguments are shared by all handlers in the list. A handler that changes properties on e
        // is visible to the handlers that run after it.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetExpandedLinesCompletedEventHandler GetExpandedLinesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dyw = (GetExpandedLinesCompletedEventHandler)System.Delegate.Combine(this.dyw, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dyw = (GetExpandedLinesCompletedEventHandler)System.Delegate.Remove(this.dyw, value);
      }
    }
    
    protected void raise_GetExpandedLinesCompleted(object sender, GetExpandedLinesCompletedEventArgs e) {
      GetExpandedLinesCompletedEventHandler handler = this.dyw;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event LookupConvertedAcctSetCompletedEventHandler LookupConvertedAcctSetCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dyx = (LookupConvertedAcctSetCompletedEventHandler)System.Delegate.Combine(this.dyx, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dyx = (LookupConvertedAcctSetCompletedEventHandler)System.Delegate.Remove(this.dyx, value);
      }
    }
    
    protected void raise_LookupConvertedAcctSetCompleted(object sender, LookupConvertedAcctSetCompletedEventArgs e) {
      LookupConvertedAcctSetCompletedEventHandler handler = this.dyx;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event UpdateLineRangeFormulaCompletedEventHandler UpdateLineRangeFormulaCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dyy = (UpdateLineRangeFormulaCompletedEventHandler)System.Delegate.Combine(this.dyy, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dyy = (UpdateLineRangeFormulaCompletedEventHandler)System.Delegate.Remove(this.dyy, value);
      }
    }
    
    protected void raise_UpdateLineRangeFormulaCompleted(object sender, UpdateLineRangeFormulaCompletedEventArgs e) {
      UpdateLineRangeFormulaCompletedEventHandler handler = this.dyy;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event UpdateLinesCompletedEventHandler UpdateLinesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // The order of Combine arguments matters. The existing list comes first and the new
        // handler second, so newer handlers run after older ones.
        this.dyz = (UpdateLinesCompletedEventHandler)System.Delegate.Combine(this.dyz, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // If a handler is removed while this event is being raised on another thread, that handler
        // may still be called once more from the earlier snapshot. Handlers must tolerate a call
        // after unsubscription.
        this.dyz = (UpdateLinesCompletedEventHandler)System.Delegate.Remove(this.dyz, value);
      }
    }
    
    protected void raise_UpdateLinesCompleted(object sender, UpdateLinesCompletedEventArgs e) {
      // A completion can arrive after the caller has stopped caring about it. With no subscribers
      // it is discarded here, not an error.
      UpdateLinesCompletedEventHandler handler = this.dyz;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event RemoveAllLinesCompletedEventHandler RemoveAllLinesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dza = (RemoveAllLinesCompletedEventHandler)System.Delegate.Combine(this.dza, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dza = (RemoveAllLinesCompletedEventHandler)System.Delegate.Remove(this.dza, value);
      }
    }
    
    protected void raise_RemoveAllLinesCompleted(object sender, RemoveAllLinesCompletedEventArgs e) {
      RemoveAllLinesCompletedEventHandler handler = this.dza;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event DeleteLinesCompletedEventHandler DeleteLinesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzb = (DeleteLinesCompletedEventHandler)System.Delegate.Combine(this.dzb, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzb = (DeleteLinesCompletedEventHandler)System.Delegate.Remove(this.dzb, value);
      }
    }
    
    protected void raise_DeleteLinesCompleted(object sender, DeleteLinesCompletedEventArgs e) {
      DeleteLinesCompletedEventHandler handler = this.dzb;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event StoreWorkingLinesCompletedEventHandler StoreWorkingLinesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzc = (StoreWorkingLinesCompletedEventHandler)System.Delegate.Combine(this.dzc, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzc = (StoreWorkingLinesCompletedEventHandler)System.Delegate.Remove(this.dzc, value);
      }
    }
    
    protected void raise_StoreWorkingLinesCompleted(object sender, StoreWorkingLinesCompletedEventArgs e) {
      StoreWorkingLinesCompletedEventHandler handler = this.dzc;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event IntegrateCompletedEventHandler IntegrateCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Long integration runs complete later, on whatever thread the completion is raised from.
        // A UI subscriber needs to marshal back itself unless the raiser already runs on the UI
        // context.
        this.dzd = (IntegrateCompletedEventHandler)System.Delegate.Combine(this.dzd, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzd = (IntegrateCompletedEventHandler)System.Delegate.Remove(this.dzd, value);
      }
    }
    
    protected void raise_IntegrateCompleted(object sender, IntegrateCompletedEventArgs e) {
      IntegrateCompletedEventHandler handler = this.dzd;
      if ((handler != null)) {
        // A throwing handler here propagates into the code that reports the integration
        // completion. Other IntegrateCompleted subscribers after it in the list are not notified.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event AutoIntegrateCompletedEventHandler AutoIntegrateCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dze = (AutoIntegrateCompletedEventHandler)System.Delegate.Combine(this.dze, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dze = (AutoIntegrateCompletedEventHandler)System.Delegate.Remove(this.dze, value);
      }
    }
    
    protected void raise_AutoIntegrateCompleted(object sender, AutoIntegrateCompletedEventArgs e) {
      AutoIntegrateCompletedEventHandler handler = this.dze;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetIntegrationSettingsCompletedEventHandler GetIntegrationSettingsCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzf = (GetIntegrationSettingsCompletedEventHandler)System.Delegate.Combine(this.dzf, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzf = (GetIntegrationSettingsCompletedEventHandler)System.Delegate.Remove(this.dzf, value);
      }
    }
    
    protected void raise_GetIntegrationSettingsCompleted(object sender, GetIntegrationSettingsCompletedEventArgs e) {
      GetIntegrationSettingsCompletedEventHandler handler = this.dzf;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetIntegrationMappingCompletedEventHandler GetIntegrationMappingCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzg = (GetIntegrationMappingCompletedEventHandler)System.Delegate.Combine(this.dzg, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzg = (GetIntegrationMappingCompletedEventHandler)System.Delegate.Remove(this.dzg, value);
      }
    }
    
    protected void raise_GetIntegrationMappingCompleted(object sender, GetIntegrationMappingCompletedEventArgs e) {
      GetIntegrationMappingCompletedEventHandler handler = this.dzg;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event StoreIntegrationMappingCompletedEventHandler StoreIntegrationMappingCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzh = (StoreIntegrationMappingCompletedEventHandler)System.Delegate.Combine(this.dzh, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzh = (StoreIntegrationMappingCompletedEventHandler)System.Delegate.Remove(this.dzh, value);
      }
    }
    
    protected void raise_StoreIntegrationMappingCompleted(object sender, StoreIntegrationMappingCompletedEventArgs e) {
      StoreIntegrationMappingCompletedEventHandler handler = this.dzh;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportDataCompletedEventHandler ImportDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Import events follow the same rule as the others. Duplicate subscriptions double the
        // notification, which matters when a handler starts follow-up work such as a refresh.
        this.dzi = (ImportDataCompletedEventHandler)System.Delegate.Combine(this.dzi, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzi = (ImportDataCompletedEventHandler)System.Delegate.Remove(this.dzi, value);
      }
    }
    
    protected void raise_ImportDataCompleted(object sender, ImportDataCompletedEventArgs e) {
      ImportDataCompletedEventHandler handler = this.dzi;
      if ((handler != null)) {
        // When several imports run concurrently on one proxy, each completion raises this same
        // list. Handlers must tell the calls apart from the event arguments, not from call order.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportHRDataCompletedEventHandler ImportHRDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzj = (ImportHRDataCompletedEventHandler)System.Delegate.Combine(this.dzj, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzj = (ImportHRDataCompletedEventHandler)System.Delegate.Remove(this.dzj, value);
      }
    }
    
    protected void raise_ImportHRDataCompleted(object sender, ImportHRDataCompletedEventArgs e) {
      ImportHRDataCompletedEventHandler handler = this.dzj;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportLineItemDataCompletedEventHandler ImportLineItemDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzk = (ImportLineItemDataCompletedEventHandler)System.Delegate.Combine(this.dzk, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzk = (ImportLineItemDataCompletedEventHandler)System.Delegate.Remove(this.dzk, value);
      }
    }
    
    protected void raise_ImportLineItemDataCompleted(object sender, ImportLineItemDataCompletedEventArgs e) {
      ImportLineItemDataCompletedEventHandler handler = this.dzk;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportCustomItemDataCompletedEventHandler ImportCustomItemDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzl = (ImportCustomItemDataCompletedEventHandler)System.Delegate.Combine(this.dzl, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzl = (ImportCustomItemDataCompletedEventHandler)System.Delegate.Remove(this.dzl, value);
      }
    }
    
    protected void raise_ImportCustomItemDataCompleted(object sender, ImportCustomItemDataCompletedEventArgs e) {
      ImportCustomItemDataCompletedEventHandler handler = this.dzl;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event ImportCapitalDataCompletedEventHandler ImportCapitalDataCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzm = (ImportCapitalDataCompletedEventHandler)System.Delegate.Combine(this.dzm, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzm = (ImportCapitalDataCompletedEventHandler)System.Delegate.Remove(this.dzm, value);
      }
    }
    
    protected void raise_ImportCapitalDataCompleted(object sender, ImportCapitalDataCompletedEventArgs e) {
      ImportCapitalDataCompletedEventHandler handler = this.dzm;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetImportSpecificationListCompletedEventHandler GetImportSpecificationListCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzn = (GetImportSpecificationListCompletedEventHandler)System.Delegate.Combine(this.dzn, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzn = (GetImportSpecificationListCompletedEventHandler)System.Delegate.Remove(this.dzn, value);
      }
    }
    
    protected void raise_GetImportSpecificationListCompleted(object sender, GetImportSpecificationListCompletedEventArgs e) {
      GetImportSpecificationListCompletedEventHandler handler = this.dzn;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event LookupImportSpecificationCompletedEventHandler LookupImportSpecificationCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzo = (LookupImportSpecificationCompletedEventHandler)System.Delegate.Combine(this.dzo, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzo = (LookupImportSpecificationCompletedEventHandler)System.Delegate.Remove(this.dzo, value);
      }
    }
    
    protected void raise_LookupImportSpecificationCompleted(object sender, LookupImportSpecificationCompletedEventArgs e) {
      LookupImportSpecificationCompletedEventHandler handler = this.dzo;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetImportSpecificationCompletedEventHandler GetImportSpecificationCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzp = (GetImportSpecificationCompletedEventHandler)System.Delegate.Combine(this.dzp, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzp = (GetImportSpecificationCompletedEventHandler)System.Delegate.Remove(this.dzp, value);
      }
    }
    
    protected void raise_GetImportSpecificationCompleted(object sender, GetImportSpecificationCompletedEventArgs e) {
      GetImportSpecificationCompletedEventHandler handler = this.dzp;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event StoreImportSpecificationCompletedEventHandler StoreImportSpecificationCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzq = (StoreImportSpecificationCompletedEventHandler)System.Delegate.Combine(this.dzq, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzq = (StoreImportSpecificationCompletedEventHandler)System.Delegate.Remove(this.dzq, value);
      }
    }
    
    protected void raise_StoreImportSpecificationCompleted(object sender, StoreImportSpecificationCompletedEventArgs e) {
      StoreImportSpecificationCompletedEventHandler handler = this.dzq;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event DeleteImportBatchCompletedEventHandler DeleteImportBatchCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Subscribe before starting the batch delete. A completion raised while no handler is
        // attached is lost, as the null check shows.
        this.dzr = (DeleteImportBatchCompletedEventHandler)System.Delegate.Combine(this.dzr, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzr = (DeleteImportBatchCompletedEventHandler)System.Delegate.Remove(this.dzr, value);
      }
    }
    
    protected void raise_DeleteImportBatchCompleted(object sender, DeleteImportBatchCompletedEventArgs e) {
      DeleteImportBatchCompletedEventHandler handler = this.dzr;
      if ((handler != null)) {
        // Handlers receive the completion synchronously, so slow work in a handler delays the
        // raiser's return.
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetImportBatchCompletedEventHandler GetImportBatchCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzs = (GetImportBatchCompletedEventHandler)System.Delegate.Combine(this.dzs, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzs = (GetImportBatchCompletedEventHandler)System.Delegate.Remove(this.dzs, value);
      }
    }
    
    protected void raise_GetImportBatchCompleted(object sender, GetImportBatchCompletedEventArgs e) {
      GetImportBatchCompletedEventHandler handler = this.dzs;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event GetImportBatchNamesCompletedEventHandler GetImportBatchNamesCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        this.dzt = (GetImportBatchNamesCompletedEventHandler)System.Delegate.Combine(this.dzt, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzt = (GetImportBatchNamesCompletedEventHandler)System.Delegate.Remove(this.dzt, value);
      }
    }
    
    protected void raise_GetImportBatchNamesCompleted(object sender, GetImportBatchNamesCompletedEventArgs e) {
      GetImportBatchNamesCompletedEventHandler handler = this.dzt;
      if ((handler != null)) {
        handler(sender, e);
      }
    }
    
    /// <remarks/>
    public event RecalculateLineItemsCompletedEventHandler RecalculateLineItemsCompleted {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // This is the last event field of the class and follows the same pattern. Any new event
        // should copy both the Synchronized accessors and the snapshot raise so locking and race
        // behaviour stay uniform.
        this.dzu = (RecalculateLineItemsCompletedEventHandler)System.Delegate.Combine(this.dzu, value);
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.dzu = (RecalculateLineItemsCompletedEventHandler)System.Delegate.Remove(this.dzu, value);
      }
    }
    
    protected void raise_RecalculateLineItemsCompleted(object sender, RecalculateLineItemsCompletedEventArgs e) {
      // The single read makes the null check and the invocation see the same list. Reading the
      // field twice would reopen the race the local exists to close.
      RecalculateLineItemsCompletedEventHandler handler = this.dzu;
      if ((handler != null)) {
        // Exceptions are not caught per handler. Wrap the handler body yourself if a failure must
        // not stop other subscribers.
        handler(sender, e);
      }
    }
  }
}
