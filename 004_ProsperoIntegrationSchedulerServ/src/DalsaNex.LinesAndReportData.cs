/*
 * Exposes remote SOAP operations on lines, line sets, library folders and report data as typed C#
 * methods on a SoapHttpClientProtocol subclass. Each operation takes the same path. A synchronous
 * method packs its arguments into an object array in signature order, passes it to Invoke, and
 * casts the first element of the reply. An Async pair creates a SendOrPostCallback on first use
 * and calls InvokeAsync. A private handler then turns the InvokeCompletedEventArgs into the
 * operation's Completed event. The state these methods share, per operation, is the cached
 * callback delegate and the Completed event, and a handler must be attached before an asynchronous
 * call finishes or its outcome is lost.
 */
namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs as the SendOrPostCallback for the UpdateColumnHeaders asynchronous call. It
        /// receives the framework's InvokeCompletedEventArgs boxed as object and re-raises it as
        /// UpdateColumnHeadersCompletedEventArgs, so subscribers get a typed argument instead of a
        /// raw object.
        /// </summary>
        private void OnUpdateColumnHeadersOperationCompleted(object arg) {
            // The handler is read at completion time, not when the call started. If nothing is
            // attached by then, the reply and any error are dropped, and nothing rethrows them.
            if ((this.UpdateColumnHeadersCompleted != null)) {
                // The cast holds because InvokeAsync passes an InvokeCompletedEventArgs to the
                // callback it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged. A failed call
                // therefore arrives as a set Error rather than a thrown exception, so handlers
                // should test Error and Cancelled before using the result.
                this.UpdateColumnHeadersCompleted(this, new UpdateColumnHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute binds the method to its SOAP action in document/literal wrapped style.
        /// Arguments are written as child elements of a wrapper element named after the operation,
        /// and the reply is read from the matching response wrapper. Invoke finds this metadata
        /// through the method name string it is given, so that string must match this method's
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLinesWhereUsed", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLinesWhereUsed(System.Data.DataSet dSession, int iSetID, int iRole) {
            // Invoke blocks until the HTTP response arrives or the client Timeout expires. A
            // server fault comes back as a SoapException and a transport failure as a
            // WebException, and neither is caught here.
            object[] results = this.Invoke("GetLinesWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole});
            // Invoke returns the return value in slot zero, followed by any out parameters. This
            // operation has none, so only slot zero is read. A nil return element deserializes to
            // null, which this reference cast passes through as a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with a null userState. The completion then carries null UserState, so
        /// calls started this way cannot be told apart in the handler or cancelled one by one
        /// through CancelAsync.
        /// </summary>
        public void GetLinesWhereUsedAsync(System.Data.DataSet dSession, int iSetID, int iRole) {
            this.GetLinesWhereUsedAsync(dSession, iSetID, iRole, null);
        }
        
        /// <summary>
        /// Returns at once. The result arrives later through OnGetLinesWhereUsedOperationCompleted,
        /// posted to the SynchronizationContext captured when this method ran, such as the UI
        /// thread in a Windows Forms app. userState comes back in the completion args and is the
        /// key CancelAsync uses. Each outstanding call needs a distinct non-null userState, or the
        /// framework rejects the duplicate with an ArgumentException.
        /// </summary>
        public void GetLinesWhereUsedAsync(System.Data.DataSet dSession, int iSetID, int iRole, object userState) {
            // The delegate is built on the first asynchronous call of this instance and reused by
            // every later one, so repeated calls create no new callback.
            if ((this.GetLinesWhereUsedOperationCompleted == null)) {
                this.GetLinesWhereUsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinesWhereUsedOperationCompleted);
            }
            // The argument order repeats the synchronous GetLinesWhereUsed signature, because
            // InvokeAsync serializes them with that method's SOAP metadata.
            this.InvokeAsync("GetLinesWhereUsed", new object[] {
                        dSession,
                        iSetID,
                        iRole}, this.GetLinesWhereUsedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the outcome of GetLinesWhereUsedAsync. The Results array it forwards is the
        /// same one whose slot zero the synchronous method casts to DataSet.
        /// </summary>
        private void OnGetLinesWhereUsedOperationCompleted(object arg) {
            if ((this.GetLinesWhereUsedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Sender is this proxy instance. Handlers shared across several proxies can use it
                // to tell them apart.
                this.GetLinesWhereUsedCompleted(this, new GetLinesWhereUsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same pattern as GetLinesWhereUsed, but with iNumSegments in third place. No range check
        /// is made on the client, so zero or negative counts reach the server unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLines(System.Data.DataSet dSession, int iSetID, int iNumSegments) {
            // Slots follow the parameter list. The serializer maps array entries to parameters by
            // position, so reordering either side sends values under the wrong element names.
            object[] results = this.Invoke("GetLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments});
            // A nil return element yields a null DataSet here, not an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState, so the same limits on telling calls apart and cancelling them apply as
        /// for the other short overloads.
        /// </summary>
        public void GetLinesAsync(System.Data.DataSet dSession, int iSetID, int iNumSegments) {
            this.GetLinesAsync(dSession, iSetID, iNumSegments, null);
        }
        
        /// <summary>
        /// Non-blocking variant. Its completion is routed through OnGetLinesOperationCompleted on
        /// the caller's captured SynchronizationContext.
        /// </summary>
        public void GetLinesAsync(System.Data.DataSet dSession, int iSetID, int iNumSegments, object userState) {
            // Created once on first use and reused by every later asynchronous GetLines call.
            if ((this.GetLinesOperationCompleted == null)) {
                this.GetLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinesOperationCompleted);
            }
            this.InvokeAsync("GetLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments}, this.GetLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the raw completion of GetLinesAsync as GetLinesCompletedEventArgs. When no
        /// handler is attached, the result is dropped.
        /// </summary>
        private void OnGetLinesOperationCompleted(object arg) {
            if ((this.GetLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLinesCompleted(this, new GetLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds strLineMask as a fourth argument to the GetLines shape. The string is passed
        /// through as given: nothing here trims, checks or escapes it beyond normal XML
        /// serialization.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetExpandedLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetExpandedLines(System.Data.DataSet dSession, int iSetID, int iNumSegments, string strLineMask) {
            // Four slots in signature order, with strLineMask last to match the parameter list.
            object[] results = this.Invoke("GetExpandedLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments,
                        strLineMask});
            // As with the other DataSet operations, a nil reply becomes null rather than throwing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void GetExpandedLinesAsync(System.Data.DataSet dSession, int iSetID, int iNumSegments, string strLineMask) {
            this.GetExpandedLinesAsync(dSession, iSetID, iNumSegments, strLineMask, null);
        }
        
        /// <summary>
        /// The completion comes back through OnGetExpandedLinesOperationCompleted. Pass a distinct
        /// userState when several expansions may be outstanding at once.
        /// </summary>
        public void GetExpandedLinesAsync(System.Data.DataSet dSession, int iSetID, int iNumSegments, string strLineMask, object userState) {
            // The callback delegate is cached on first use.
            if ((this.GetExpandedLinesOperationCompleted == null)) {
                this.GetExpandedLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExpandedLinesOperationCompleted);
            }
            this.InvokeAsync("GetExpandedLines", new object[] {
                        dSession,
                        iSetID,
                        iNumSegments,
                        strLineMask}, this.GetExpandedLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion of GetExpandedLinesAsync into
        /// GetExpandedLinesCompletedEventArgs, keeping Error, Cancelled and UserState.
        /// </summary>
        private void OnGetExpandedLinesOperationCompleted(object arg) {
            if ((this.GetExpandedLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExpandedLinesCompleted(this, new GetExpandedLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the operations above, this one returns a single string rather than a DataSet. It
        /// takes five arguments, with strLookup ahead of the three ints.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LookupConvertedAcctSet", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LookupConvertedAcctSet(System.Data.DataSet dSession, string strLookup, int iSegment, int iTree, int iType) {
            // Order is dSession, strLookup, iSegment, iTree, iType. UpdateLineRangeFormula below
            // puts iTree before iSegment, so each array must be copied from its own signature, not
            // from a neighbour's.
            object[] results = this.Invoke("LookupConvertedAcctSet", new object[] {
                        dSession,
                        strLookup,
                        iSegment,
                        iTree,
                        iType});
            // A reference cast, so a nil string reply becomes null. Callers comparing the result
            // should allow for that.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the lookup with a null userState.
        /// </summary>
        public void LookupConvertedAcctSetAsync(System.Data.DataSet dSession, string strLookup, int iSegment, int iTree, int iType) {
            this.LookupConvertedAcctSetAsync(dSession, strLookup, iSegment, iTree, iType, null);
        }
        
        /// <summary>
        /// The completion is posted through OnLookupConvertedAcctSetOperationCompleted on the
        /// captured SynchronizationContext.
        /// </summary>
        public void LookupConvertedAcctSetAsync(System.Data.DataSet dSession, string strLookup, int iSegment, int iTree, int iType, object userState) {
            if ((this.LookupConvertedAcctSetOperationCompleted == null)) {
                this.LookupConvertedAcctSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupConvertedAcctSetOperationCompleted);
            }
            // Same five-slot order as the synchronous call.
            this.InvokeAsync("LookupConvertedAcctSet", new object[] {
                        dSession,
                        strLookup,
                        iSegment,
                        iTree,
                        iType}, this.LookupConvertedAcctSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion of LookupConvertedAcctSetAsync in
        /// LookupConvertedAcctSetCompletedEventArgs.
        /// </summary>
        private void OnLookupConvertedAcctSetOperationCompleted(object arg) {
            if ((this.LookupConvertedAcctSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupConvertedAcctSetCompleted(this, new LookupConvertedAcctSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a DataTable beside the session DataSet. A DataTable is serialized with its own
        /// inline schema, which needs a non-empty TableName, or serialization throws before any
        /// request is sent. iParentSet comes last.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateLineRangeFormula", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLineRangeFormula(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, System.Data.DataTable dTable, int iParentSet) {
            // Seven slots, with iTree before iSegment, then iID, strCode, the table and
            // iParentSet.
            object[] results = this.Invoke("UpdateLineRangeFormula", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        strCode,
                        dTable,
                        iParentSet});
            // The unboxing cast needs slot zero to hold a boxed int. A null there would throw
            // NullReferenceException instead of yielding 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void UpdateLineRangeFormulaAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, System.Data.DataTable dTable, int iParentSet) {
            this.UpdateLineRangeFormulaAsync(dSession, iTree, iSegment, iID, strCode, dTable, iParentSet, null);
        }
        
        /// <summary>
        /// The completion arrives through OnUpdateLineRangeFormulaOperationCompleted. The DataTable
        /// is read during serialization of the request, so it should not be changed from another
        /// thread while the call is starting.
        /// </summary>
        public void UpdateLineRangeFormulaAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, System.Data.DataTable dTable, int iParentSet, object userState) {
            if ((this.UpdateLineRangeFormulaOperationCompleted == null)) {
                this.UpdateLineRangeFormulaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLineRangeFormulaOperationCompleted);
            }
            // Same seven-slot order as the synchronous call.
            this.InvokeAsync("UpdateLineRangeFormula", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        strCode,
                        dTable,
                        iParentSet}, this.UpdateLineRangeFormulaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion of UpdateLineRangeFormulaAsync in
        /// UpdateLineRangeFormulaCompletedEventArgs, which carries the int reply inside Results.
        /// </summary>
        private void OnUpdateLineRangeFormulaOperationCompleted(object arg) {
            if ((this.UpdateLineRangeFormulaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLineRangeFormulaCompleted(this, new UpdateLineRangeFormulaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whole DataSet of lines. A DataSet is written as inline schema plus diffgram, so
        /// row states and original values go with it. Rows already committed with AcceptChanges
        /// arrive as unchanged, not as pending edits.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLines(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments) {
            // dLines sits second, between the session and the segment count.
            object[] results = this.Invoke("UpdateLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments});
            // The int reply is unboxed from slot zero, with the same null rule as the other
            // int-returning calls.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void UpdateLinesAsync(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments) {
            this.UpdateLinesAsync(dSession, dLines, iNumSegments, null);
        }
        
        /// <summary>
        /// The completion is posted through OnUpdateLinesOperationCompleted. dLines is serialized
        /// when the request is written, so edits made after this call may or may not be sent.
        /// </summary>
        public void UpdateLinesAsync(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, object userState) {
            if ((this.UpdateLinesOperationCompleted == null)) {
                this.UpdateLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLinesOperationCompleted);
            }
            // Three slots in signature order.
            this.InvokeAsync("UpdateLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments}, this.UpdateLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateLinesCompleted with the unchanged completion fields.
        /// </summary>
        private void OnUpdateLinesOperationCompleted(object arg) {
            if ((this.UpdateLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLinesCompleted(this, new UpdateLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session and a line set id, and returns an int from the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllLines(System.Data.DataSet dSession, int iLineSetID) {
            // Two slots: dSession, then iLineSetID.
            object[] results = this.Invoke("RemoveAllLines", new object[] {
                        dSession,
                        iLineSetID});
            // Unboxes the int reply in slot zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void RemoveAllLinesAsync(System.Data.DataSet dSession, int iLineSetID) {
            this.RemoveAllLinesAsync(dSession, iLineSetID, null);
        }
        
        /// <summary>
        /// Non-blocking form, completed through OnRemoveAllLinesOperationCompleted.
        /// </summary>
        public void RemoveAllLinesAsync(System.Data.DataSet dSession, int iLineSetID, object userState) {
            // The delegate is created on the first call and reused after that.
            if ((this.RemoveAllLinesOperationCompleted == null)) {
                this.RemoveAllLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllLinesOperationCompleted);
            }
            this.InvokeAsync("RemoveAllLines", new object[] {
                        dSession,
                        iLineSetID}, this.RemoveAllLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RemoveAllLinesCompleted with typed args. If no handler is attached at completion,
        /// the result is lost.
        /// </summary>
        private void OnRemoveAllLinesOperationCompleted(object arg) {
            if ((this.RemoveAllLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAllLinesCompleted(this, new RemoveAllLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same two-argument shape as RemoveAllLines, but with iLines as the single int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLines(System.Data.DataSet dSession, int iLines) {
            // Two slots: dSession, then iLines.
            object[] results = this.Invoke("DeleteLines", new object[] {
                        dSession,
                        iLines});
            // The int reply is unboxed from slot zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void DeleteLinesAsync(System.Data.DataSet dSession, int iLines) {
            this.DeleteLinesAsync(dSession, iLines, null);
        }
        
        /// <summary>
        /// The completion comes back through OnDeleteLinesOperationCompleted on the captured
        /// SynchronizationContext.
        /// </summary>
        public void DeleteLinesAsync(System.Data.DataSet dSession, int iLines, object userState) {
            if ((this.DeleteLinesOperationCompleted == null)) {
                this.DeleteLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinesOperationCompleted);
            }
            // Argument order matches DeleteLines.
            this.InvokeAsync("DeleteLines", new object[] {
                        dSession,
                        iLines}, this.DeleteLinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion of DeleteLinesAsync in DeleteLinesCompletedEventArgs.
        /// </summary>
        private void OnDeleteLinesOperationCompleted(object arg) {
            if ((this.DeleteLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinesCompleted(this, new DeleteLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation here whose sole argument is the session DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLibraryFolders", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLibraryFolders(System.Data.DataSet dSession) {
            // A single-slot array, since the wrapper element holds only dSession.
            object[] results = this.Invoke("GetLibraryFolders", new object[] {
                        dSession});
            // A nil reply yields null rather than an empty DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetLibraryFoldersAsync(System.Data.DataSet dSession) {
            this.GetLibraryFoldersAsync(dSession, null);
        }
        
        /// <summary>
        /// Completes through OnGetLibraryFoldersOperationCompleted.
        /// </summary>
        public void GetLibraryFoldersAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetLibraryFoldersOperationCompleted == null)) {
                this.GetLibraryFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLibraryFoldersOperationCompleted);
            }
            // The one-element array matches the synchronous signature.
            this.InvokeAsync("GetLibraryFolders", new object[] {
                        dSession}, this.GetLibraryFoldersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetLibraryFoldersCompleted with the forwarded completion fields.
        /// </summary>
        private void OnGetLibraryFoldersOperationCompleted(object arg) {
            if ((this.GetLibraryFoldersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLibraryFoldersCompleted(this, new GetLibraryFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes seventeen arguments: session, iReport, iYear, iPeriod, scenario, eleven ints seg00
        /// to seg10, and iTransSupport. All are positional ints after the session, so the compiler
        /// cannot catch two swapped values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PreCheckReportData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PreCheckReportData(System.Data.DataSet dSession, int iReport, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, int iTransSupport) {
            // The eleven seg slots must stay in seg00 to seg10 order between scenario and
            // iTransSupport. Shifting one moves every following value into the wrong element.
            object[] results = this.Invoke("PreCheckReportData", new object[] {
                        dSession,
                        iReport,
                        iYear,
                        iPeriod,
                        scenario,
                        seg00,
                        seg01,
                        seg02,
                        seg03,
                        seg04,
                        seg05,
                        seg06,
                        seg07,
                        seg08,
                        seg09,
                        seg10,
                        iTransSupport});
            // The int reply is unboxed from slot zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards all seventeen arguments plus a null userState to the full overload.
        /// </summary>
        public void PreCheckReportDataAsync(System.Data.DataSet dSession, int iReport, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, int iTransSupport) {
            this.PreCheckReportDataAsync(dSession, iReport, iYear, iPeriod, scenario, seg00, seg01, seg02, seg03, seg04, seg05, seg06, seg07, seg08, seg09, seg10, iTransSupport, null);
        }
        
        /// <summary>
        /// Same argument list with userState added. The completion is posted through
        /// OnPreCheckReportDataOperationCompleted.
        /// </summary>
        public void PreCheckReportDataAsync(System.Data.DataSet dSession, int iReport, int iYear, int iPeriod, int scenario, int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, int iTransSupport, object userState) {
            if ((this.PreCheckReportDataOperationCompleted == null)) {
                this.PreCheckReportDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreCheckReportDataOperationCompleted);
            }
            // The array mirrors the synchronous one slot for slot.
            this.InvokeAsync("PreCheckReportData", new object[] {
                        dSession,
                        iReport,
                        iYear,
                        iPeriod,
                        scenario,
                        seg00,
                        seg01,
                        seg02,
                        seg03,
                        seg04,
                        seg05,
                        seg06,
                        seg07,
                        seg08,
                        seg09,
                        seg10,
                        iTransSupport}, this.PreCheckReportDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion of PreCheckReportDataAsync in PreCheckReportDataCompletedEventArgs.
        /// </summary>
        private void OnPreCheckReportDataOperationCompleted(object arg) {
            if ((this.PreCheckReportDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PreCheckReportDataCompleted(this, new PreCheckReportDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns nothing. Invoke still waits for the response, so a server fault still surfaces
        /// as a SoapException even though no value comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/LogReportActivity", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogReportActivity(System.Data.DataSet dSession, string strReportID, bool bPublished) {
            // The returned object array is ignored because the operation has no return value or
            // out parameters.
            this.Invoke("LogReportActivity", new object[] {
                        dSession,
                        strReportID,
                        bPublished});
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void LogReportActivityAsync(System.Data.DataSet dSession, string strReportID, bool bPublished) {
            this.LogReportActivityAsync(dSession, strReportID, bPublished, null);
        }
        
        /// <summary>
        /// Completes through OnLogReportActivityOperationCompleted. Callers that ignore the
        /// completion will not see failures of this asynchronous call.
        /// </summary>
        public void LogReportActivityAsync(System.Data.DataSet dSession, string strReportID, bool bPublished, object userState) {
            if ((this.LogReportActivityOperationCompleted == null)) {
                this.LogReportActivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogReportActivityOperationCompleted);
            }
            // Three slots: dSession, strReportID, then bPublished.
            this.InvokeAsync("LogReportActivity", new object[] {
                        dSession,
                        strReportID,
                        bPublished}, this.LogReportActivityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because there is no result to carry. Handlers see
        /// only Error, Cancelled and UserState.
        /// </summary>
        private void OnLogReportActivityOperationCompleted(object arg) {
            if ((this.LogReportActivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results is not passed on, unlike in the handlers of value-returning
                // operations.
                this.LogReportActivityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes thirty-six arguments: session, report, column, line and tree ids, eleven iPrompt
        /// ints, period and formatting ints, two decimal dates and several flags. It returns the
        /// resulting DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportData(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull) {
            // Every slot must follow the signature. runDate and genDate are decimals placed far
            // apart, so a swap with a neighbouring int is a type mismatch, but swaps among the
            // many ints go unnoticed.
            object[] results = this.Invoke("GetReportData", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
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
                        iBook,
                        iReverse,
                        iRounding,
                        iSuppressColumns,
                        iSuppressLines,
                        runDate,
                        bPublished,
                        iIncludeTrans,
                        iDrillType,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bDrillToDetail,
                        bUseFullAccountLabel,
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull});
            // A nil reply yields a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards all thirty-six arguments and a null userState.
        /// </summary>
        public void GetReportDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull) {
            this.GetReportDataAsync(dSession, iReportID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressColumns, iSuppressLines, runDate, bPublished, iIncludeTrans, iDrillType, iLabel, iAllowExpand, bNew, bDrillToDetail, bUseFullAccountLabel, genDate, bShowCodeOnDrilldown, bShowCodeOnFullAccountView, iSwitchToFull, null);
        }
        
        /// <summary>
        /// Same list plus userState. The completion is posted through
        /// OnGetReportDataOperationCompleted on the captured SynchronizationContext.
        /// </summary>
        public void GetReportDataAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, object userState) {
            if ((this.GetReportDataOperationCompleted == null)) {
                this.GetReportDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportDataOperationCompleted);
            }
            // The array must stay identical to the synchronous one, since both use GetReportData's
            // SOAP metadata.
            this.InvokeAsync("GetReportData", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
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
                        iBook,
                        iReverse,
                        iRounding,
                        iSuppressColumns,
                        iSuppressLines,
                        runDate,
                        bPublished,
                        iIncludeTrans,
                        iDrillType,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bDrillToDetail,
                        bUseFullAccountLabel,
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull}, this.GetReportDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetReportDataCompleted, whose Results slot zero holds the report DataSet when
        /// Error is null.
        /// </summary>
        private void OnGetReportDataOperationCompleted(object arg) {
            if ((this.GetReportDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportDataCompleted(this, new GetReportDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same parameters as GetReportData, with iPublishFolder and bViewChart inserted
        /// after bUseFullAccountLabel and before genDate, for thirty-eight in total. It returns
        /// nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DirectPublish", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DirectPublish(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, int iPublishFolder, bool bViewChart, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull) {
            // Keep iPublishFolder and bViewChart between bUseFullAccountLabel and genDate. Copying
            // GetReportData's array unchanged would shift genDate and the trailing flags.
            this.Invoke("DirectPublish", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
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
                        iBook,
                        iReverse,
                        iRounding,
                        iSuppressColumns,
                        iSuppressLines,
                        runDate,
                        bPublished,
                        iIncludeTrans,
                        iDrillType,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bDrillToDetail,
                        bUseFullAccountLabel,
                        iPublishFolder,
                        bViewChart,
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull});
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void DirectPublishAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, int iPublishFolder, bool bViewChart, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull) {
            this.DirectPublishAsync(dSession, iReportID, iColumns, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, iSuppressColumns, iSuppressLines, runDate, bPublished, iIncludeTrans, iDrillType, iLabel, iAllowExpand, bNew, bDrillToDetail, bUseFullAccountLabel, iPublishFolder, bViewChart, genDate, bShowCodeOnDrilldown, bShowCodeOnFullAccountView, iSwitchToFull, null);
        }
        
        /// <summary>
        /// Completes through OnDirectPublishOperationCompleted. With no return value, the
        /// completion's Error is the only sign of failure.
        /// </summary>
        public void DirectPublishAsync(System.Data.DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew, bool bDrillToDetail, bool bUseFullAccountLabel, int iPublishFolder, bool bViewChart, decimal genDate, bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView, int iSwitchToFull, object userState) {
            if ((this.DirectPublishOperationCompleted == null)) {
                this.DirectPublishOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDirectPublishOperationCompleted);
            }
            // The thirty-eight slots mirror the synchronous DirectPublish array.
            this.InvokeAsync("DirectPublish", new object[] {
                        dSession,
                        iReportID,
                        iColumns,
                        iLines,
                        iTree,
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
                        iBook,
                        iReverse,
                        iRounding,
                        iSuppressColumns,
                        iSuppressLines,
                        runDate,
                        bPublished,
                        iIncludeTrans,
                        iDrillType,
                        iLabel,
                        iAllowExpand,
                        bNew,
                        bDrillToDetail,
                        bUseFullAccountLabel,
                        iPublishFolder,
                        bViewChart,
                        genDate,
                        bShowCodeOnDrilldown,
                        bShowCodeOnFullAccountView,
                        iSwitchToFull}, this.DirectPublishOperationCompleted, userState);
        }
        
        /// <summary>
        /// Like LogReportActivity, this raises a plain AsyncCompletedEventArgs without Results,
        /// because the operation returns nothing.
        /// </summary>
        private void OnDirectPublishOperationCompleted(object arg) {
            if ((this.DirectPublishCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DirectPublishCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
