/*
 * Client-side proxy methods that forward each call to a remote SOAP operation of the same name and
 * hand back its reply. An operation can be reached in up to three styles. The blocking style uses
 * Invoke. The Begin/End pair uses BeginInvoke and EndInvoke around an IAsyncResult. The
 * event-based style uses InvokeAsync with a lazily created SendOrPostCallback, which turns the raw
 * InvokeCompletedEventArgs into typed event args. Every style packs its arguments into an object
 * array in parameter order and reads the return value from element 0 of the result array. The
 * callback fields are stored per instance, so one proxy object serves all three styles.
 */
namespace TorviTo {
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts UpdateLineRangeFormula without blocking. BeginInvoke finds the method named by
        /// the string on this class to read its SOAP attribute and parameter names, so the seven
        /// values must stay in that method's parameter order. Keep the returned IAsyncResult for
        /// EndUpdateLineRangeFormula. If a callback is given, it runs when the reply has been read
        /// and is not posted back to the caller's synchronization context.
        /// </summary>
        public System.IAsyncResult BeginUpdateLineRangeFormula(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, System.Data.DataTable dTable, int iParentSet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateLineRangeFormula", new object[] {
                        dSession,
                        iTree,
                        iSegment,
                        iID,
                        strCode,
                        dTable,
                        iParentSet}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginUpdateLineRangeFormula and waits if the reply has not
        /// arrived yet. A SOAP fault or transport failure from the call is thrown here, not from
        /// the Begin method.
        /// </summary>
        public int EndUpdateLineRangeFormula(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 holds the operation's return value. Any further elements would hold out or
            // ref values in parameter order.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based form. InvokeAsync captures the synchronization context current at this call
        /// and posts the completion through it, so a call started on a UI thread completes on that
        /// thread. A non-null userState identifies the call for CancelAsync and must differ from
        /// the userState of every call still pending on this proxy.
        /// </summary>
        public void UpdateLineRangeFormulaAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, System.Data.DataTable dTable, int iParentSet, object userState) {
            // The delegate is built on the first event-based call and stored in the field, and
            // every later call reuses it instead of allocating a new one.
            if ((this.UpdateLineRangeFormulaOperationCompleted == null)) {
                this.UpdateLineRangeFormulaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLineRangeFormulaOperationCompleted);
            }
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
        /// Uses a null userState. Several such calls can be pending at once, but none can be
        /// singled out for cancellation by state.
        /// </summary>
        public void UpdateLineRangeFormulaAsync(System.Data.DataSet dSession, int iTree, int iSegment, int iID, string strCode, System.Data.DataTable dTable, int iParentSet) {
            this.UpdateLineRangeFormulaAsync(dSession, iTree, iSegment, iID, strCode, dTable, iParentSet, null);
        }
        
        /// <summary>
        /// Receives the generic completion args on the captured context. When
        /// updateLineRangeFormulaCompleted is null, the reply and any error are dropped with no
        /// notice. Otherwise Results, Error, Cancelled and UserState are wrapped and passed to
        /// raise_UpdateLineRangeFormulaCompleted.
        /// </summary>
        private void OnUpdateLineRangeFormulaOperationCompleted(object arg) {
            if ((this.updateLineRangeFormulaCompleted != null)) {
                // The cast holds because InvokeAsync hands its callback an
                // InvokeCompletedEventArgs. Results is passed on even when Error is set or
                // Cancelled is true, so the typed args decide how it is read.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_UpdateLineRangeFormulaCompleted(this, new UpdateLineRangeFormulaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binds the operation as document/literal, wrapped. The request body is one element named
        /// after the operation, with one child per parameter named after that parameter, and the
        /// reply is wrapped the same way. Renaming the method or a parameter therefore changes the
        /// XML the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLines(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments) {
            // Blocks the calling thread until the reply arrives or the proxy's Timeout elapses.
            // Invoke matches the values by position to this method's parameters, so dSession,
            // dLines and iNumSegments must stay in this order, and a SOAP fault surfaces as an
            // exception.
            object[] results = this.Invoke("UpdateLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments});
            // Invoke has already deserialized the reply against this method's int return type, so
            // the cast only unboxes it.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking UpdateLines. It returns at once, and the IAsyncResult is the only handle to
        /// the pending call: pass it to EndUpdateLines, or wait on its AsyncWaitHandle.
        /// </summary>
        public System.IAsyncResult BeginUpdateLines(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments}, callback, asyncState);
        }
        
        /// <summary>
        /// Accepts the IAsyncResult from BeginUpdateLines on this proxy. It waits if the call is
        /// still running, and it returns the same int, or throws the same exception, that the
        /// blocking UpdateLines would.
        /// </summary>
        public int EndUpdateLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns before the request completes. The int reaches the caller only through
        /// OnUpdateLinesOperationCompleted. Network and service errors arrive there as Error
        /// instead of being thrown here.
        /// </summary>
        public void UpdateLinesAsync(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, object userState) {
            // The delegate is created once per proxy instance and reused by later calls.
            if ((this.UpdateLinesOperationCompleted == null)) {
                this.UpdateLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLinesOperationCompleted);
            }
            this.InvokeAsync("UpdateLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments}, this.UpdateLinesOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState; the userState rule on the four-argument overload
        /// applies.
        /// </summary>
        public void UpdateLinesAsync(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments) {
            this.UpdateLinesAsync(dSession, dLines, iNumSegments, null);
        }
        
        /// <summary>
        /// Runs once for each UpdateLinesAsync call that completes. If updateLinesCompleted is
        /// null, the result is discarded.
        /// </summary>
        private void OnUpdateLinesOperationCompleted(object arg) {
            if ((this.updateLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_UpdateLinesCompleted(this, new UpdateLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same document/literal wrapped binding as the other operations. Only the
        /// operation name, and with it the SOAPAction value and the wrapper element, differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllLines(System.Data.DataSet dSession, int iLineSetID) {
            // Sends dSession and iLineSetID as the two child elements of the request wrapper and
            // holds the thread until the service answers.
            object[] results = this.Invoke("RemoveAllLines", new object[] {
                        dSession,
                        iLineSetID});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of RemoveAllLines. asyncState comes back as IAsyncResult.AsyncState, so a
        /// caller can use it to tell concurrent calls apart inside the callback.
        /// </summary>
        public System.IAsyncResult BeginRemoveAllLines(System.Data.DataSet dSession, int iLineSetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveAllLines", new object[] {
                        dSession,
                        iLineSetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for RemoveAllLines to finish, then returns its int or rethrows the error it
        /// raised.
        /// </summary>
        public int EndRemoveAllLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Background RemoveAllLines. The reply and any service error arrive later through
        /// OnRemoveAllLinesOperationCompleted rather than from this method.
        /// </summary>
        public void RemoveAllLinesAsync(System.Data.DataSet dSession, int iLineSetID, object userState) {
            if ((this.RemoveAllLinesOperationCompleted == null)) {
                this.RemoveAllLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllLinesOperationCompleted);
            }
            this.InvokeAsync("RemoveAllLines", new object[] {
                        dSession,
                        iLineSetID}, this.RemoveAllLinesOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState. Such calls may overlap but cannot be cancelled by state.
        /// </summary>
        public void RemoveAllLinesAsync(System.Data.DataSet dSession, int iLineSetID) {
            this.RemoveAllLinesAsync(dSession, iLineSetID, null);
        }
        
        /// <summary>
        /// Wraps the generic completion args in RemoveAllLinesCompletedEventArgs and forwards them
        /// to raise_RemoveAllLinesCompleted, but only when removeAllLinesCompleted is non-null.
        /// </summary>
        private void OnRemoveAllLinesOperationCompleted(object arg) {
            if ((this.removeAllLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_RemoveAllLinesCompleted(this, new RemoveAllLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Because the style is wrapped, the single int iLines travels as its own named child
        /// element inside the DeleteLines wrapper, not as the bare body.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLines(System.Data.DataSet dSession, int iLines) {
            // Synchronous DeleteLines: sends two values in parameter order while the calling
            // thread waits for the reply.
            object[] results = this.Invoke("DeleteLines", new object[] {
                        dSession,
                        iLines});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of DeleteLines. Pair each call with one EndDeleteLines on the returned
        /// IAsyncResult to get the int or the error.
        /// </summary>
        public System.IAsyncResult BeginDeleteLines(System.Data.DataSet dSession, int iLines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLines", new object[] {
                        dSession,
                        iLines}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until DeleteLines finishes and then unboxes element 0 of the result array.
        /// </summary>
        public int EndDeleteLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based DeleteLines. If the calling thread has no synchronization context, the
        /// default one is captured, and the completion then runs on a thread-pool thread instead of
        /// the caller's thread.
        /// </summary>
        public void DeleteLinesAsync(System.Data.DataSet dSession, int iLines, object userState) {
            if ((this.DeleteLinesOperationCompleted == null)) {
                this.DeleteLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinesOperationCompleted);
            }
            this.InvokeAsync("DeleteLines", new object[] {
                        dSession,
                        iLines}, this.DeleteLinesOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState, matching the other two-argument convenience overloads.
        /// </summary>
        public void DeleteLinesAsync(System.Data.DataSet dSession, int iLines) {
            this.DeleteLinesAsync(dSession, iLines, null);
        }
        
        /// <summary>
        /// Completion handler for DeleteLinesAsync. When deleteLinesCompleted is null, it returns
        /// without raising anything.
        /// </summary>
        private void OnDeleteLinesOperationCompleted(object arg) {
            if ((this.deleteLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_DeleteLinesCompleted(this, new DeleteLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped binding for StoreWorkingLines: each of the five parameters becomes its own named
        /// child element, and rundate is written as an XML Schema decimal.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreWorkingLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreWorkingLines(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, int iReportID, decimal rundate) {
            // Sends the five values in declaration order. rundate is a decimal number, not a
            // DateTime, so the serializer applies no time-zone handling to it.
            object[] results = this.Invoke("StoreWorkingLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments,
                        iReportID,
                        rundate});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of StoreWorkingLines. It takes the same five values in the same order,
        /// followed by the callback and state shared by every Begin method.
        /// </summary>
        public System.IAsyncResult BeginStoreWorkingLines(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, int iReportID, decimal rundate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StoreWorkingLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments,
                        iReportID,
                        rundate}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a StoreWorkingLines call and unboxes its int reply. Any fault from the call is
        /// thrown here.
        /// </summary>
        public int EndStoreWorkingLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based StoreWorkingLines. The values are packed in the same order as the blocking
        /// form, and completion is routed through StoreWorkingLinesOperationCompleted.
        /// </summary>
        public void StoreWorkingLinesAsync(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, int iReportID, decimal rundate, object userState) {
            if ((this.StoreWorkingLinesOperationCompleted == null)) {
                this.StoreWorkingLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreWorkingLinesOperationCompleted);
            }
            this.InvokeAsync("StoreWorkingLines", new object[] {
                        dSession,
                        dLines,
                        iNumSegments,
                        iReportID,
                        rundate}, this.StoreWorkingLinesOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState, so overlapping calls need no distinct state objects.
        /// </summary>
        public void StoreWorkingLinesAsync(System.Data.DataSet dSession, System.Data.DataSet dLines, int iNumSegments, int iReportID, decimal rundate) {
            this.StoreWorkingLinesAsync(dSession, dLines, iNumSegments, iReportID, rundate, null);
        }
        
        /// <summary>
        /// Builds StoreWorkingLinesCompletedEventArgs from the generic args only if
        /// storeWorkingLinesCompleted is set. Otherwise the outcome is lost.
        /// </summary>
        private void OnStoreWorkingLinesOperationCompleted(object arg) {
            if ((this.storeWorkingLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_StoreWorkingLinesCompleted(this, new StoreWorkingLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped binding for Integrate, with two DataSet children in the request element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/Integrate", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Integrate(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet) {
            // Sends the session DataSet and the options DataSet. XmlSerializer's DataSet support
            // writes each one into its own wrapper element.
            object[] results = this.Invoke("Integrate", new object[] {
                        dSession,
                        dOptionsSet});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of Integrate. The callback and asyncState behave as in the other Begin
        /// methods.
        /// </summary>
        public System.IAsyncResult BeginIntegrate(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Integrate", new object[] {
                        dSession,
                        dOptionsSet}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for Integrate, returns element 0 as an int, and rethrows any fault from the call.
        /// </summary>
        public int EndIntegrate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based Integrate. The stored delegate is created on first use and shared by all
        /// later IntegrateAsync calls on this proxy.
        /// </summary>
        public void IntegrateAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, object userState) {
            if ((this.IntegrateOperationCompleted == null)) {
                this.IntegrateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIntegrateOperationCompleted);
            }
            this.InvokeAsync("Integrate", new object[] {
                        dSession,
                        dOptionsSet}, this.IntegrateOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void IntegrateAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet) {
            this.IntegrateAsync(dSession, dOptionsSet, null);
        }
        
        /// <summary>
        /// Forwards the outcome to raise_IntegrateCompleted only when integrateCompleted is
        /// non-null.
        /// </summary>
        private void OnIntegrateOperationCompleted(object arg) {
            if ((this.integrateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_IntegrateCompleted(this, new IntegrateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for a parameterless operation, so the wrapped request element carries no
        /// children.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AutoIntegrate", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AutoIntegrate() {
            // new object[0] supplies the zero arguments. No session DataSet is sent, which sets
            // this apart from every other operation here.
            object[] results = this.Invoke("AutoIntegrate", new object[0]);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of AutoIntegrate. Only the callback and state are needed.
        /// </summary>
        public System.IAsyncResult BeginAutoIntegrate(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AutoIntegrate", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Waits for AutoIntegrate and unboxes its int reply.
        /// </summary>
        public int EndAutoIntegrate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based AutoIntegrate. userState is the only argument and follows the same
        /// uniqueness rule as the other Async methods.
        /// </summary>
        public void AutoIntegrateAsync(object userState) {
            if ((this.AutoIntegrateOperationCompleted == null)) {
                this.AutoIntegrateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoIntegrateOperationCompleted);
            }
            this.InvokeAsync("AutoIntegrate", new object[0], this.AutoIntegrateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void AutoIntegrateAsync() {
            this.AutoIntegrateAsync(null);
        }
        
        /// <summary>
        /// Raises the typed completion only when autoIntegrateCompleted is non-null.
        /// </summary>
        private void OnAutoIntegrateOperationCompleted(object arg) {
            if ((this.autoIntegrateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_AutoIntegrateCompleted(this, new AutoIntegrateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for an operation whose reply is a DataSet instead of an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetIntegrationSettings", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetIntegrationSettings(System.Data.DataSet dSession, int iLink) {
            // Sends dSession and iLink and waits for the reply DataSet.
            object[] results = this.Invoke("GetIntegrationSettings", new object[] {
                        dSession,
                        iLink});
            // This is a reference cast, not unboxing: a null element 0 yields a null DataSet
            // instead of an exception, unlike the int-returning operations.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetIntegrationSettings. The DataSet is obtained later from
        /// EndGetIntegrationSettings.
        /// </summary>
        public System.IAsyncResult BeginGetIntegrationSettings(System.Data.DataSet dSession, int iLink, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIntegrationSettings", new object[] {
                        dSession,
                        iLink}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call to finish and rethrows any fault from it.
        /// </summary>
        public System.Data.DataSet EndGetIntegrationSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The same reference cast as the blocking form, so a null reply passes through as
            // null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetIntegrationSettings. The reply DataSet reaches the caller through the
        /// typed completion args.
        /// </summary>
        public void GetIntegrationSettingsAsync(System.Data.DataSet dSession, int iLink, object userState) {
            if ((this.GetIntegrationSettingsOperationCompleted == null)) {
                this.GetIntegrationSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntegrationSettingsOperationCompleted);
            }
            this.InvokeAsync("GetIntegrationSettings", new object[] {
                        dSession,
                        iLink}, this.GetIntegrationSettingsOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetIntegrationSettingsAsync(System.Data.DataSet dSession, int iLink) {
            this.GetIntegrationSettingsAsync(dSession, iLink, null);
        }
        
        /// <summary>
        /// Wraps the outcome in GetIntegrationSettingsCompletedEventArgs when
        /// getIntegrationSettingsCompleted is non-null.
        /// </summary>
        private void OnGetIntegrationSettingsOperationCompleted(object arg) {
            if ((this.getIntegrationSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetIntegrationSettingsCompleted(this, new GetIntegrationSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for GetIntegrationMapping. It has the same two-parameter shape and DataSet reply
        /// as GetIntegrationSettings under a different operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetIntegrationMapping", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetIntegrationMapping(System.Data.DataSet dSession, int iLink) {
            // Sends dSession and iLink in that order.
            object[] results = this.Invoke("GetIntegrationMapping", new object[] {
                        dSession,
                        iLink});
            // A reference cast, so a null element 0 is returned as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetIntegrationMapping.
        /// </summary>
        public System.IAsyncResult BeginGetIntegrationMapping(System.Data.DataSet dSession, int iLink, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIntegrationMapping", new object[] {
                        dSession,
                        iLink}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and casts element 0 to DataSet, rethrowing any fault first.
        /// </summary>
        public System.Data.DataSet EndGetIntegrationMapping(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based GetIntegrationMapping, completing through
        /// GetIntegrationMappingOperationCompleted.
        /// </summary>
        public void GetIntegrationMappingAsync(System.Data.DataSet dSession, int iLink, object userState) {
            if ((this.GetIntegrationMappingOperationCompleted == null)) {
                this.GetIntegrationMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntegrationMappingOperationCompleted);
            }
            this.InvokeAsync("GetIntegrationMapping", new object[] {
                        dSession,
                        iLink}, this.GetIntegrationMappingOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetIntegrationMappingAsync(System.Data.DataSet dSession, int iLink) {
            this.GetIntegrationMappingAsync(dSession, iLink, null);
        }
        
        /// <summary>
        /// Raises the typed completion only when getIntegrationMappingCompleted is non-null.
        /// </summary>
        private void OnGetIntegrationMappingOperationCompleted(object arg) {
            if ((this.getIntegrationMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_GetIntegrationMappingCompleted(this, new GetIntegrationMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for StoreIntegrationMapping: a DataSet goes out and an int comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreIntegrationMapping", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreIntegrationMapping(System.Data.DataSet dSession, System.Data.DataSet dMappingSet) {
            // Sends the session DataSet followed by the mapping DataSet, in parameter order.
            object[] results = this.Invoke("StoreIntegrationMapping", new object[] {
                        dSession,
                        dMappingSet});
            // Unboxes the int reply deserialized by Invoke.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of StoreIntegrationMapping.
        /// </summary>
        public System.IAsyncResult BeginStoreIntegrationMapping(System.Data.DataSet dSession, System.Data.DataSet dMappingSet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StoreIntegrationMapping", new object[] {
                        dSession,
                        dMappingSet}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for StoreIntegrationMapping and returns its int, or throws its error.
        /// </summary>
        public int EndStoreIntegrationMapping(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based StoreIntegrationMapping. The stored delegate is created once and reused.
        /// </summary>
        public void StoreIntegrationMappingAsync(System.Data.DataSet dSession, System.Data.DataSet dMappingSet, object userState) {
            if ((this.StoreIntegrationMappingOperationCompleted == null)) {
                this.StoreIntegrationMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreIntegrationMappingOperationCompleted);
            }
            this.InvokeAsync("StoreIntegrationMapping", new object[] {
                        dSession,
                        dMappingSet}, this.StoreIntegrationMappingOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void StoreIntegrationMappingAsync(System.Data.DataSet dSession, System.Data.DataSet dMappingSet) {
            this.StoreIntegrationMappingAsync(dSession, dMappingSet, null);
        }
        
        /// <summary>
        /// Forwards the outcome to raise_StoreIntegrationMappingCompleted when
        /// storeIntegrationMappingCompleted is non-null.
        /// </summary>
        private void OnStoreIntegrationMappingOperationCompleted(object arg) {
            if ((this.storeIntegrationMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_StoreIntegrationMappingCompleted(this, new StoreIntegrationMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ImportData, the first of several operations here that take a session
        /// DataSet, an options DataSet and a payload DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ImportData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ImportData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            // The three DataSets are sent in the order dSession, dOptionsSet, dImport. Swapping
            // two of them would still compile but would fill the wrong elements.
            object[] results = this.Invoke("ImportData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of ImportData, with the same argument order as the blocking form.
        /// </summary>
        public System.IAsyncResult BeginImportData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ImportData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for ImportData and unboxes its int reply.
        /// </summary>
        public int EndImportData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based ImportData, completing through ImportDataOperationCompleted on the captured
        /// context.
        /// </summary>
        public void ImportDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, object userState) {
            if ((this.ImportDataOperationCompleted == null)) {
                this.ImportDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportDataOperationCompleted);
            }
            this.InvokeAsync("ImportData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, this.ImportDataOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void ImportDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            this.ImportDataAsync(dSession, dOptionsSet, dImport, null);
        }
        
        /// <summary>
        /// Raises the typed completion only when importDataCompleted is non-null.
        /// </summary>
        private void OnImportDataOperationCompleted(object arg) {
            if ((this.importDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_ImportDataCompleted(this, new ImportDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ImportHRData, with the same three-DataSet shape as ImportData.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ImportHRData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ImportHRData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            // Sends dSession, dOptionsSet and dImport in parameter order and waits for the int
            // reply.
            object[] results = this.Invoke("ImportHRData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of ImportHRData.
        /// </summary>
        public System.IAsyncResult BeginImportHRData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ImportHRData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends ImportHRData, rethrowing any fault and otherwise unboxing element 0.
        /// </summary>
        public int EndImportHRData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based ImportHRData. The delegate is built on first use.
        /// </summary>
        public void ImportHRDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, object userState) {
            if ((this.ImportHRDataOperationCompleted == null)) {
                this.ImportHRDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportHRDataOperationCompleted);
            }
            this.InvokeAsync("ImportHRData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, this.ImportHRDataOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void ImportHRDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            this.ImportHRDataAsync(dSession, dOptionsSet, dImport, null);
        }
        
        /// <summary>
        /// Forwards the outcome to raise_ImportHRDataCompleted when importHRDataCompleted is
        /// non-null.
        /// </summary>
        private void OnImportHRDataOperationCompleted(object arg) {
            if ((this.importHRDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_ImportHRDataCompleted(this, new ImportHRDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ImportLineItemData, another three-DataSet import that returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ImportLineItemData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ImportLineItemData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            // Positional packing again: the array order must follow the parameter order.
            object[] results = this.Invoke("ImportLineItemData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of ImportLineItemData.
        /// </summary>
        public System.IAsyncResult BeginImportLineItemData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ImportLineItemData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for ImportLineItemData and unboxes its int reply.
        /// </summary>
        public int EndImportLineItemData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based ImportLineItemData.
        /// </summary>
        public void ImportLineItemDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, object userState) {
            if ((this.ImportLineItemDataOperationCompleted == null)) {
                this.ImportLineItemDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportLineItemDataOperationCompleted);
            }
            this.InvokeAsync("ImportLineItemData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, this.ImportLineItemDataOperationCompleted, userState);
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void ImportLineItemDataAsync(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            this.ImportLineItemDataAsync(dSession, dOptionsSet, dImport, null);
        }
        
        /// <summary>
        /// Raises the typed completion only when importLineItemDataCompleted is non-null.
        /// </summary>
        private void OnImportLineItemDataOperationCompleted(object arg) {
            if ((this.importLineItemDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raise_ImportLineItemDataCompleted(this, new ImportLineItemDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ImportCustomItemData, with the same three-DataSet request shape as the other
        /// imports.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ImportCustomItemData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ImportCustomItemData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport) {
            // Blocking call that sends the three DataSets in parameter order.
            object[] results = this.Invoke("ImportCustomItemData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport});
            // Unboxes the int reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of ImportCustomItemData. Keep the IAsyncResult for EndImportCustomItemData.
        /// </summary>
        public System.IAsyncResult BeginImportCustomItemData(System.Data.DataSet dSession, System.Data.DataSet dOptionsSet, System.Data.DataSet dImport, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ImportCustomItemData", new object[] {
                        dSession,
                        dOptionsSet,
                        dImport}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes ImportCustomItemData, waiting if needed and throwing any fault from the call.
        /// </summary>
        public int EndImportCustomItemData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is the operation's int return value.
            return ((int)(results[0]));
        }
    }
}
