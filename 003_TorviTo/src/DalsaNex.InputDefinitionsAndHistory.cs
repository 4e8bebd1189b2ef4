/*
 * A SOAP client for a remote web service that handles input definitions, audit history, lookups,
 * an employee list and annotations, written as one part of a partial class built on
 * SoapHttpClientProtocol. Each remote operation is reached in up to three ways: a blocking call
 * through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-style call
 * through InvokeAsync whose completion lands in a private On...Completed handler. Every call in
 * this part sends a session DataSet as its first value, and the remaining values follow the
 * method's parameter order. The framework finds each operation by the name string passed to
 * Invoke, so that string, the attributed method's name and the argument order must stay in step.
 * The event-style calls share a lazily created SendOrPostCallback per operation, kept in a field
 * and reused for every later call.
 */
namespace TorviTo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts GetInputDetailPeriodCount without blocking; the caller must later pass the
        /// returned IAsyncResult to EndGetInputDetailPeriodCount to get the count or the exception.
        /// </summary>
        public System.IAsyncResult BeginGetInputDetailPeriodCount(System.Data.DataSet dSession, int iSetID, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke looks the operation up by this name string and serializes the two values
            // in this order, so renaming or reordering here breaks the request.
            return this.BeginInvoke("GetInputDetailPeriodCount", new object[] {
                        dSession,
                        iSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginGetInputDetailPeriodCount finishes; a server fault
        /// or transport error is thrown here rather than at Begin time.
        /// </summary>
        public int EndGetInputDetailPeriodCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The return value is the first element of the results array; unboxing to int throws
            // if the response carried no value, since null cannot unbox to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-style variant: the result arrives through the completion event, and userState is
        /// handed back unchanged as UserState so a caller with several calls in flight can match
        /// each completion to its request.
        /// </summary>
        public void GetInputDetailPeriodCountAsync(System.Data.DataSet dSession, int iSetID, object userState) {
            // The callback delegate is created on the first async call only and then reused by
            // every later GetInputDetailPeriodCount call on this client.
            if ((this.GetInputDetailPeriodCountOperationCompleted == null)) {
                this.GetInputDetailPeriodCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputDetailPeriodCountOperationCompleted);
            }
            // InvokeAsync posts the completion through the callback above, which routes it to
            // OnGetInputDetailPeriodCountOperationCompleted.
            this.InvokeAsync("GetInputDetailPeriodCount", new object[] {
                        dSession,
                        iSetID}, this.GetInputDetailPeriodCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so completions from these calls
        /// cannot be told apart by UserState.
        /// </summary>
        public void GetInputDetailPeriodCountAsync(System.Data.DataSet dSession, int iSetID) {
            this.GetInputDetailPeriodCountAsync(dSession, iSetID, null);
        }
        
        /// <summary>
        /// Receives the raw InvokeCompletedEventArgs from the framework and rewraps them in the
        /// operation's own event args type.
        /// </summary>
        private void OnGetInputDetailPeriodCountOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, including any error, so a caller of
            // the Async method must subscribe first to see failures.
            if ((this.getInputDetailPeriodCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through untouched; the
                // results array is handed over as-is, not unpacked here.
                this.raise_GetInputDetailPeriodCountCompleted(this, new GetInputDetailPeriodCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches input definitions as a DataSet. The attribute sets the SOAPAction value and the
        /// XML namespace of the request and response wrappers, and Wrapped with Literal use means
        /// the five values travel as child elements of one element named after the operation,
        /// following the schema without SOAP encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetInputDefinitions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetInputDefinitions(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg) {
            // Invoke blocks the calling thread until the response is parsed; the five values are
            // sent in signature order: session, iNumSegs, iSetID, bLock, iNaturalSeg.
            object[] results = this.Invoke("GetInputDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg});
            // The DataSet returned by the service is the single result; a missing value casts to
            // null rather than throwing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of GetInputDefinitions with the same five values in the same order as
        /// the blocking call.
        /// </summary>
        public System.IAsyncResult BeginGetInputDefinitions(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInputDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetInputDefinitions call and rethrows any failure that happened while
        /// it ran.
        /// </summary>
        public System.Data.DataSet EndGetInputDefinitions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style GetInputDefinitions; the completion handler is built once and cached in
        /// GetInputDefinitionsOperationCompleted.
        /// </summary>
        public void GetInputDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg, object userState) {
            if ((this.GetInputDefinitionsOperationCompleted == null)) {
                this.GetInputDefinitionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputDefinitionsOperationCompleted);
            }
            this.InvokeAsync("GetInputDefinitions", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg}, this.GetInputDefinitionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState shortcut for the overload above.
        /// </summary>
        public void GetInputDefinitionsAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg) {
            this.GetInputDefinitionsAsync(dSession, iNumSegs, iSetID, bLock, iNaturalSeg, null);
        }
        
        /// <summary>
        /// Turns the framework completion into GetInputDefinitionsCompletedEventArgs and raises the
        /// event only if someone is subscribed.
        /// </summary>
        private void OnGetInputDefinitionsOperationCompleted(object arg) {
            if ((this.getInputDefinitionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetInputDefinitionsCompleted(this, new GetInputDefinitionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same five-value signature as GetInputDefinitions but a different operation name and
        /// SOAPAction, so the service can answer differently for identical inputs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetBasicInputDefinition", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBasicInputDefinition(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg) {
            // Only the operation name string separates this request from GetInputDefinitions and
            // PrepareInputForImport, which send the same five values.
            object[] results = this.Invoke("GetBasicInputDefinition", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetBasicInputDefinition; pair each call with exactly one
        /// EndGetBasicInputDefinition.
        /// </summary>
        public System.IAsyncResult BeginGetBasicInputDefinition(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBasicInputDefinition", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataSet from the completed call, or throws the error it met.
        /// </summary>
        public System.Data.DataSet EndGetBasicInputDefinition(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style GetBasicInputDefinition with a cached completion delegate.
        /// </summary>
        public void GetBasicInputDefinitionAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg, object userState) {
            if ((this.GetBasicInputDefinitionOperationCompleted == null)) {
                this.GetBasicInputDefinitionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBasicInputDefinitionOperationCompleted);
            }
            this.InvokeAsync("GetBasicInputDefinition", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg}, this.GetBasicInputDefinitionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes a null userState through to the full overload.
        /// </summary>
        public void GetBasicInputDefinitionAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg) {
            this.GetBasicInputDefinitionAsync(dSession, iNumSegs, iSetID, bLock, iNaturalSeg, null);
        }
        
        /// <summary>
        /// Completion for GetBasicInputDefinition; silently ignored when the event has no
        /// subscriber.
        /// </summary>
        private void OnGetBasicInputDefinitionOperationCompleted(object arg) {
            if ((this.getBasicInputDefinitionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetBasicInputDefinitionCompleted(this, new GetBasicInputDefinitionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches audit history as a DataSet; the signature is long because the prompts are sent
        /// as eleven separate integers instead of an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetAuditHistory", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAuditHistory(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReverse, decimal runDate) {
            // Seventeen values in all: session (1), iInputID (2), iPrompt0 to iPrompt10 (3 to 13),
            // iYear (14), iPeriod (15), iReverse (16), runDate (17); the position of each prompt
            // must match the parameter order or the wrong element name carries the value.
            object[] results = this.Invoke("GetAuditHistory", new object[] {
                        dSession,
                        iInputID,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iReverse,
                        runDate});
            // The audit rows come back as a DataSet in the first result slot.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin variant of GetAuditHistory; the same seventeen values precede callback and
        /// asyncState.
        /// </summary>
        public System.IAsyncResult BeginGetAuditHistory(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReverse, decimal runDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAuditHistory", new object[] {
                        dSession,
                        iInputID,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iReverse,
                        runDate}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a BeginGetAuditHistory call and yields its DataSet or rethrows its error.
        /// </summary>
        public System.Data.DataSet EndGetAuditHistory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style GetAuditHistory; userState follows the seventeen values and is echoed back
        /// in the completion.
        /// </summary>
        public void GetAuditHistoryAsync(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReverse, decimal runDate, object userState) {
            if ((this.GetAuditHistoryOperationCompleted == null)) {
                this.GetAuditHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuditHistoryOperationCompleted);
            }
            this.InvokeAsync("GetAuditHistory", new object[] {
                        dSession,
                        iInputID,
                        iPrompt0,
                        iPrompt1,
                        iPrompt2,
                        iPrompt3,
                        iPrompt4,
                        iPrompt5,
                        iPrompt6,
                        iPrompt7,
                        iPrompt8,
                        iPrompt9,
                        iPrompt10,
                        iYear,
                        iPeriod,
                        iReverse,
                        runDate}, this.GetAuditHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards all seventeen values with a null userState.
        /// </summary>
        public void GetAuditHistoryAsync(System.Data.DataSet dSession, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReverse, decimal runDate) {
            this.GetAuditHistoryAsync(dSession, iInputID, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iReverse, runDate, null);
        }
        
        /// <summary>
        /// Wraps the completion in GetAuditHistoryCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnGetAuditHistoryOperationCompleted(object arg) {
            if ((this.getAuditHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetAuditHistoryCompleted(this, new GetAuditHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Clears audit history for one input and returns an int from the service; bClearAll and
        /// deleteFromDate are sent as given, with no checks on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ClearAuditHistory", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearAuditHistory(System.Data.DataSet dSession, int iInputID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bClearAll, decimal deleteFromDate) {
            // Four values in order: session, iInputID, bClearAll, deleteFromDate.
            object[] results = this.Invoke("ClearAuditHistory", new object[] {
                        dSession,
                        iInputID,
                        bClearAll,
                        deleteFromDate});
            // Unboxing to int throws if the service returned no value.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of ClearAuditHistory; the four values precede callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginClearAuditHistory(System.Data.DataSet dSession, int iInputID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bClearAll, decimal deleteFromDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearAuditHistory", new object[] {
                        dSession,
                        iInputID,
                        bClearAll,
                        deleteFromDate}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a ClearAuditHistory call and unboxes its int result.
        /// </summary>
        public int EndClearAuditHistory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-style ClearAuditHistory using the cached ClearAuditHistoryOperationCompleted
        /// delegate.
        /// </summary>
        public void ClearAuditHistoryAsync(System.Data.DataSet dSession, int iInputID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bClearAll, decimal deleteFromDate, object userState) {
            if ((this.ClearAuditHistoryOperationCompleted == null)) {
                this.ClearAuditHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearAuditHistoryOperationCompleted);
            }
            this.InvokeAsync("ClearAuditHistory", new object[] {
                        dSession,
                        iInputID,
                        bClearAll,
                        deleteFromDate}, this.ClearAuditHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void ClearAuditHistoryAsync(System.Data.DataSet dSession, int iInputID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bClearAll, decimal deleteFromDate) {
            this.ClearAuditHistoryAsync(dSession, iInputID, bClearAll, deleteFromDate, null);
        }
        
        /// <summary>
        /// Raises the ClearAuditHistory completion only when a handler exists; errors are otherwise
        /// lost.
        /// </summary>
        private void OnClearAuditHistoryOperationCompleted(object arg) {
            if ((this.clearAuditHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_ClearAuditHistoryCompleted(this, new ClearAuditHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Remote Zap operation taking an input id, two flags and a type number and returning a
        /// DataSet; the flags and number go across as they are.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/Zap", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Zap(System.Data.DataSet dSession, int iInputID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bClearAll, int iType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRecalc) {
            // Five values in order: session, iInputID, bClearAll, iType, bRecalc; swapping the two
            // bool arguments at a call site compiles but changes the request.
            object[] results = this.Invoke("Zap", new object[] {
                        dSession,
                        iInputID,
                        bClearAll,
                        iType,
                        bRecalc});
            // The DataSet returned by Zap, or null if the response had none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of Zap; finish it with EndZap using the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginZap(System.Data.DataSet dSession, int iInputID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bClearAll, int iType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRecalc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Zap", new object[] {
                        dSession,
                        iInputID,
                        bClearAll,
                        iType,
                        bRecalc}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the Zap call if needed, then returns its DataSet or throws its error.
        /// </summary>
        public System.Data.DataSet EndZap(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style Zap; the completion delegate is created on first use and reused.
        /// </summary>
        public void ZapAsync(System.Data.DataSet dSession, int iInputID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bClearAll, int iType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRecalc, object userState) {
            if ((this.ZapOperationCompleted == null)) {
                this.ZapOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZapOperationCompleted);
            }
            this.InvokeAsync("Zap", new object[] {
                        dSession,
                        iInputID,
                        bClearAll,
                        iType,
                        bRecalc}, this.ZapOperationCompleted, userState);
        }
        
        /// <summary>
        /// Shortcut that sends a null userState.
        /// </summary>
        public void ZapAsync(System.Data.DataSet dSession, int iInputID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bClearAll, int iType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRecalc) {
            this.ZapAsync(dSession, iInputID, bClearAll, iType, bRecalc, null);
        }
        
        /// <summary>
        /// Routes the Zap completion to the event when a subscriber is attached.
        /// </summary>
        private void OnZapOperationCompleted(object arg) {
            if ((this.zapCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_ZapCompleted(this, new ZapCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same five-value signature as GetInputDefinitions, sent under the PrepareInputForImport
        /// operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PrepareInputForImport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet PrepareInputForImport(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg) {
            // Values in order: session, iNumSegs, iSetID, bLock, iNaturalSeg.
            object[] results = this.Invoke("PrepareInputForImport", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg});
            // The service's DataSet reply is the only result value.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of PrepareInputForImport.
        /// </summary>
        public System.IAsyncResult BeginPrepareInputForImport(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PrepareInputForImport", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes PrepareInputForImport and rethrows any failure from the call.
        /// </summary>
        public System.Data.DataSet EndPrepareInputForImport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style PrepareInputForImport with its own cached completion delegate.
        /// </summary>
        public void PrepareInputForImportAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg, object userState) {
            if ((this.PrepareInputForImportOperationCompleted == null)) {
                this.PrepareInputForImportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareInputForImportOperationCompleted);
            }
            this.InvokeAsync("PrepareInputForImport", new object[] {
                        dSession,
                        iNumSegs,
                        iSetID,
                        bLock,
                        iNaturalSeg}, this.PrepareInputForImportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload of the call above.
        /// </summary>
        public void PrepareInputForImportAsync(System.Data.DataSet dSession, int iNumSegs, int iSetID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLock, int iNaturalSeg) {
            this.PrepareInputForImportAsync(dSession, iNumSegs, iSetID, bLock, iNaturalSeg, null);
        }
        
        /// <summary>
        /// Wraps the completion in PrepareInputForImportCompletedEventArgs if anyone listens.
        /// </summary>
        private void OnPrepareInputForImportOperationCompleted(object arg) {
            if ((this.prepareInputForImportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_PrepareInputForImportCompleted(this, new PrepareInputForImportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Resolves an input definition name to an int on the server; the name string is sent
        /// unchanged, so trimming or case handling is up to the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupInputDefinition", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupInputDefinition(System.Data.DataSet dSession, string strInputName) {
            // Two values: session, then the name.
            object[] results = this.Invoke("LookupInputDefinition", new object[] {
                        dSession,
                        strInputName});
            // The int result sits in slot zero; a missing value makes the unboxing throw.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of LookupInputDefinition.
        /// </summary>
        public System.IAsyncResult BeginLookupInputDefinition(System.Data.DataSet dSession, string strInputName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupInputDefinition", new object[] {
                        dSession,
                        strInputName}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends LookupInputDefinition and unboxes the int it returned.
        /// </summary>
        public int EndLookupInputDefinition(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-style LookupInputDefinition; userState is echoed back in the completion args.
        /// </summary>
        public void LookupInputDefinitionAsync(System.Data.DataSet dSession, string strInputName, object userState) {
            if ((this.LookupInputDefinitionOperationCompleted == null)) {
                this.LookupInputDefinitionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupInputDefinitionOperationCompleted);
            }
            this.InvokeAsync("LookupInputDefinition", new object[] {
                        dSession,
                        strInputName}, this.LookupInputDefinitionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Sends a null userState.
        /// </summary>
        public void LookupInputDefinitionAsync(System.Data.DataSet dSession, string strInputName) {
            this.LookupInputDefinitionAsync(dSession, strInputName, null);
        }
        
        /// <summary>
        /// Raises the LookupInputDefinition completion only when subscribed.
        /// </summary>
        private void OnLookupInputDefinitionOperationCompleted(object arg) {
            if ((this.lookupInputDefinitionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_LookupInputDefinitionCompleted(this, new LookupInputDefinitionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reverse of LookupInputDefinition in shape: takes an int and returns a string label from
        /// the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupInputDefinitionLabel", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LookupInputDefinitionLabel(System.Data.DataSet dSession, int iInputDef) {
            // Two values: session, then the integer iInputDef.
            object[] results = this.Invoke("LookupInputDefinitionLabel", new object[] {
                        dSession,
                        iInputDef});
            // Unlike the int-returning calls, a missing result casts to a null string instead of
            // throwing, so callers should allow for null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Begin half of LookupInputDefinitionLabel.
        /// </summary>
        public System.IAsyncResult BeginLookupInputDefinitionLabel(System.Data.DataSet dSession, int iInputDef, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupInputDefinitionLabel", new object[] {
                        dSession,
                        iInputDef}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the label from the finished call, which may be null as in the blocking form.
        /// </summary>
        public string EndLookupInputDefinitionLabel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Event-style label lookup with a cached completion delegate.
        /// </summary>
        public void LookupInputDefinitionLabelAsync(System.Data.DataSet dSession, int iInputDef, object userState) {
            if ((this.LookupInputDefinitionLabelOperationCompleted == null)) {
                this.LookupInputDefinitionLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupInputDefinitionLabelOperationCompleted);
            }
            this.InvokeAsync("LookupInputDefinitionLabel", new object[] {
                        dSession,
                        iInputDef}, this.LookupInputDefinitionLabelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void LookupInputDefinitionLabelAsync(System.Data.DataSet dSession, int iInputDef) {
            this.LookupInputDefinitionLabelAsync(dSession, iInputDef, null);
        }
        
        /// <summary>
        /// Passes the label completion to the event when a subscriber is attached.
        /// </summary>
        private void OnLookupInputDefinitionLabelOperationCompleted(object arg) {
            if ((this.lookupInputDefinitionLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_LookupInputDefinitionLabelCompleted(this, new LookupInputDefinitionLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet for the given input number; the rows come from the service as sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetEmployeeList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEmployeeList(System.Data.DataSet dSession, int iInput) {
            // Two values: session, then iInput.
            object[] results = this.Invoke("GetEmployeeList", new object[] {
                        dSession,
                        iInput});
            // The DataSet reply is the only result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetEmployeeList.
        /// </summary>
        public System.IAsyncResult BeginGetEmployeeList(System.Data.DataSet dSession, int iInput, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmployeeList", new object[] {
                        dSession,
                        iInput}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends GetEmployeeList, returning the DataSet or rethrowing the error.
        /// </summary>
        public System.Data.DataSet EndGetEmployeeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-style GetEmployeeList; the first call creates the completion delegate and later
        /// calls reuse it.
        /// </summary>
        public void GetEmployeeListAsync(System.Data.DataSet dSession, int iInput, object userState) {
            if ((this.GetEmployeeListOperationCompleted == null)) {
                this.GetEmployeeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmployeeListOperationCompleted);
            }
            this.InvokeAsync("GetEmployeeList", new object[] {
                        dSession,
                        iInput}, this.GetEmployeeListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetEmployeeListAsync(System.Data.DataSet dSession, int iInput) {
            this.GetEmployeeListAsync(dSession, iInput, null);
        }
        
        /// <summary>
        /// Rewraps the completion as GetEmployeeListCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnGetEmployeeListOperationCompleted(object arg) {
            if ((this.getEmployeeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetEmployeeListCompleted(this, new GetEmployeeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends annotation data as a second DataSet alongside the session and returns the
        /// service's int result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AnnotateInput", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AnnotateInput(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo) {
            // Both DataSets are serialized into the request in this order: session first, then the
            // annotation data.
            object[] results = this.Invoke("AnnotateInput", new object[] {
                        dSession,
                        dAnnotationInfo});
            // Unboxing throws if the service sent back no value.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of AnnotateInput; the two DataSets precede callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginAnnotateInput(System.Data.DataSet dSession, System.Data.DataSet dAnnotationInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AnnotateInput", new object[] {
                        dSession,
                        dAnnotationInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the AnnotateInput call ends, then returns its int or throws the error it
        /// met.
        /// </summary>
        public int EndAnnotateInput(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Only the first element of the results array is read; the reply carries the return
            // value there.
            return ((int)(results[0]));
        }
    }
}
