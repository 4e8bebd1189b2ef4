#pragma warning disable 1591

namespace TorviTo {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        private void OnGetCurrencyDefOperationCompleted(object arg) {
            // InvokeAsync hands its completion data to this callback as a plain object, so it is
            // cast back to InvokeCompletedEventArgs; anything else passed here would throw
            // InvalidCastException.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // With no handler attached, the result, error and cancel flag are dropped here and
            // nothing else in this class sees them.
            if ((this.getCurrencyDefCompletedHandler != null)) {
                // Results, Error, Cancelled and UserState are passed on as received, so a failed
                // call reaches the handler with its exception in Error instead of being thrown on
                // this thread.
                this.raise_GetCurrencyDefCompleted(this, new GetCurrencyDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateCurrencyDef", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateCurrencyDef(System.Data.DataSet dSession, System.Data.DataSet dCurrencyDef) {
            // The string "UpdateCurrencyDef" selects this method's SOAP attribute, and the array
            // order must match the parameter order above because the wrapped request element is
            // built from both. Invoke blocks until the response arrives and throws on a SOAP fault
            // or a transport error.
            object[] results = this.Invoke("UpdateCurrencyDef", new object[] {
                        dSession,
                        dCurrencyDef});
            // results[0] is the response's return value; unboxing it to int throws
            // NullReferenceException if it is null and InvalidCastException if it is not an int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateCurrencyDef(System.Data.DataSet dSession, System.Data.DataSet dCurrencyDef, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking; the returned IAsyncResult must later be
            // given to EndUpdateCurrencyDef, and callback, if not null, runs once the response is
            // in.
            return this.BeginInvoke("UpdateCurrencyDef", new object[] {
                        dSession,
                        dCurrencyDef}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateCurrencyDef(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running and rethrows here any failure of the
            // call, not in BeginUpdateCurrencyDef.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxed exactly as in the blocking call, so the same two exceptions can occur.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateCurrencyDefAsync(System.Data.DataSet dSession, System.Data.DataSet dCurrencyDef, object userState) {
            // The delegate is built on first use and kept in the field, so later calls reuse it
            // instead of allocating a new one.
            if ((this.UpdateCurrencyDefOperationCompleted == null)) {
                // Binding to OnUpdateCurrencyDefOperationCompleted is what routes the finished
                // call toward the event handler.
                this.UpdateCurrencyDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCurrencyDefOperationCompleted);
            }
            // userState comes back unchanged in the completion arguments, letting a caller with
            // several calls in flight tell them apart.
            this.InvokeAsync("UpdateCurrencyDef", new object[] {
                        dSession,
                        dCurrencyDef}, this.UpdateCurrencyDefOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateCurrencyDefAsync(System.Data.DataSet dSession, System.Data.DataSet dCurrencyDef) {
            // Sends null as userState; callers that must match completions to requests should use
            // the three-argument overload.
            this.UpdateCurrencyDefAsync(dSession, dCurrencyDef, null);
        }
        /// <remarks/>
        private void OnUpdateCurrencyDefOperationCompleted(object arg) {
            // Same cast as in the other completion callbacks; the args still hold the undecoded
            // result array.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // A null handler field means the outcome of this update, including any error, is
            // discarded.
            if ((this.updateCurrencyDefCompletedHandler != null)) {
                // The wrapped args keep the full result array; how its first element is read is
                // left to UpdateCurrencyDefCompletedEventArgs.
                this.raise_UpdateCurrencyDefCompleted(this, new UpdateCurrencyDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetExchangeRates", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetExchangeRates(System.Data.DataSet dSession) {
            // Only the session DataSet is sent, as a one-element array matching the single
            // parameter.
            object[] results = this.Invoke("GetExchangeRates", new object[] {
                        dSession});
            // A reference cast of a null result gives null without an exception, so callers must
            // check for a missing DataSet themselves.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetExchangeRates(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // The name must stay "GetExchangeRates" so BeginInvoke finds the attribute on the
            // synchronous method.
            return this.BeginInvoke("GetExchangeRates", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetExchangeRates(System.IAsyncResult asyncResult) {
            // Any error raised while fetching the rates surfaces from this call.
            object[] results = this.EndInvoke(asyncResult);
            // As in the blocking call, a null result comes back as null rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetExchangeRatesAsync(System.Data.DataSet dSession, object userState) {
            // Lazy creation as in the other Async methods; the field keeps one delegate per client
            // instance.
            if ((this.GetExchangeRatesOperationCompleted == null)) {
                // Completion is routed to OnGetExchangeRatesOperationCompleted below.
                this.GetExchangeRatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExchangeRatesOperationCompleted);
            }
            // The request is queued and this method returns at once; the outcome only arrives
            // through the completion callback.
            this.InvokeAsync("GetExchangeRates", new object[] {
                        dSession}, this.GetExchangeRatesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetExchangeRatesAsync(System.Data.DataSet dSession) {
            // Forwards with a null userState.
            this.GetExchangeRatesAsync(dSession, null);
        }
        /// <remarks/>
        private void OnGetExchangeRatesOperationCompleted(object arg) {
            // Cast back from the object the asynchronous machinery passes in.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Without a handler in getExchangeRatesCompletedHandler the fetched DataSet is not
            // delivered anywhere.
            if ((this.getExchangeRatesCompletedHandler != null)) {
                // Error and Cancelled go along with Results, so handlers should check them before
                // reading the DataSet.
                this.raise_GetExchangeRatesCompleted(this, new GetExchangeRatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateExchangeRates", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateExchangeRates(System.Data.DataSet dSession, System.Data.DataSet dRates) {
            // Sends the session and the rates DataSet in that order; swapping them in the array
            // would put the rates where the server reads the session.
            object[] results = this.Invoke("UpdateExchangeRates", new object[] {
                        dSession,
                        dRates});
            // The int reply is unboxed; a null or non-int reply throws as described for
            // UpdateCurrencyDef.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateExchangeRates(System.Data.DataSet dSession, System.Data.DataSet dRates, System.AsyncCallback callback, object asyncState) {
            // Same argument order as the blocking call, with callback and asyncState passed
            // through to BeginInvoke.
            return this.BeginInvoke("UpdateExchangeRates", new object[] {
                        dSession,
                        dRates}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateExchangeRates(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the update started by BeginUpdateExchangeRates.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the int reply the same way the blocking call does.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateExchangeRatesAsync(System.Data.DataSet dSession, System.Data.DataSet dRates, object userState) {
            // Created once and cached in the field, as for the other operations.
            if ((this.UpdateExchangeRatesOperationCompleted == null)) {
                // Ties the finished update to OnUpdateExchangeRatesOperationCompleted.
                this.UpdateExchangeRatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateExchangeRatesOperationCompleted);
            }
            // Non-blocking; the reply or error is only visible to the handler reached through the
            // callback.
            this.InvokeAsync("UpdateExchangeRates", new object[] {
                        dSession,
                        dRates}, this.UpdateExchangeRatesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateExchangeRatesAsync(System.Data.DataSet dSession, System.Data.DataSet dRates) {
            // Convenience overload with a null userState.
            this.UpdateExchangeRatesAsync(dSession, dRates, null);
        }
        /// <remarks/>
        private void OnUpdateExchangeRatesOperationCompleted(object arg) {
            // Recovers the completion data from the object argument.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // This check reads updateExchangeRatesCompleted; if it is null the reply is dropped.
            if ((this.updateExchangeRatesCompleted != null)) {
                // Builds the operation's event args from the four completion values and hands them
                // to raise_UpdateExchangeRatesCompleted.
                this.raise_UpdateExchangeRatesCompleted(this, new UpdateExchangeRatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDetailColumns", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDetailColumns(System.Data.DataSet dSession) {
            // One-element argument array: the session alone identifies what to fetch.
            object[] results = this.Invoke("GetDetailColumns", new object[] {
                        dSession});
            // Returns whatever DataSet the server sent, or null if the result was empty.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDetailColumns(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of GetDetailColumns; pair it with EndGetDetailColumns.
            return this.BeginInvoke("GetDetailColumns", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetDetailColumns(System.IAsyncResult asyncResult) {
            // Blocks until the call finishes and throws if it failed.
            object[] results = this.EndInvoke(asyncResult);
            // Same null-tolerant reference cast as the blocking version.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetailColumnsAsync(System.Data.DataSet dSession, object userState) {
            // First Async call creates the cached delegate; later calls skip this.
            if ((this.GetDetailColumnsOperationCompleted == null)) {
                // Routes completion to OnGetDetailColumnsOperationCompleted.
                this.GetDetailColumnsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetailColumnsOperationCompleted);
            }
            // Fire-and-forget from the caller's view; results come back through the event path.
            this.InvokeAsync("GetDetailColumns", new object[] {
                        dSession}, this.GetDetailColumnsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetDetailColumnsAsync(System.Data.DataSet dSession) {
            // Forwards with no userState.
            this.GetDetailColumnsAsync(dSession, null);
        }
        /// <remarks/>
        private void OnGetDetailColumnsOperationCompleted(object arg) {
            // Cast of the completion object, as elsewhere.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Gated on getDetailColumnsCompleted; nothing is raised when it is null.
            if ((this.getDetailColumnsCompleted != null)) {
                // Passes the columns result, error, cancel flag and user state on unchanged.
                this.raise_GetDetailColumnsCompleted(this, new GetDetailColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColors", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColors(System.Data.DataSet dSession) {
            // Only the session is sent; the colors returned depend on the server's view of that
            // session.
            object[] results = this.Invoke("GetColors", new object[] {
                        dSession});
            // A null result gives a null DataSet rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetColors(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Begin half of GetColors; the IAsyncResult must go to EndGetColors.
            return this.BeginInvoke("GetColors", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetColors(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the colors request.
            object[] results = this.EndInvoke(asyncResult);
            // Cast matches the blocking GetColors.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetColorsAsync(System.Data.DataSet dSession, object userState) {
            // Lazily creates the shared completion delegate.
            if ((this.GetColorsOperationCompleted == null)) {
                // Binds completion to OnGetColorsOperationCompleted.
                this.GetColorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColorsOperationCompleted);
            }
            // Queues the request and returns without waiting.
            this.InvokeAsync("GetColors", new object[] {
                        dSession}, this.GetColorsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetColorsAsync(System.Data.DataSet dSession) {
            // Null userState overload.
            this.GetColorsAsync(dSession, null);
        }
        /// <remarks/>
        private void OnGetColorsOperationCompleted(object arg) {
            // Unwraps the object argument into InvokeCompletedEventArgs.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Checks getColorsCompleted; a null field drops the result.
            if ((this.getColorsCompleted != null)) {
                // Forwards the colors outcome to raise_GetColorsCompleted.
                this.raise_GetColorsCompleted(this, new GetColorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColors", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColors(System.Data.DataSet dSession, System.Data.DataSet dColors) {
            // dColors follows dSession in the array to match the declared parameter order.
            object[] results = this.Invoke("UpdateColors", new object[] {
                        dSession,
                        dColors});
            // Unboxes the int reply; null or a non-int value throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateColors(System.Data.DataSet dSession, System.Data.DataSet dColors, System.AsyncCallback callback, object asyncState) {
            // Starts UpdateColors without blocking.
            return this.BeginInvoke("UpdateColors", new object[] {
                        dSession,
                        dColors}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateColors(System.IAsyncResult asyncResult) {
            // Waits for and rethrows any failure of the colors update.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxed as in UpdateColors.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateColorsAsync(System.Data.DataSet dSession, System.Data.DataSet dColors, object userState) {
            // Delegate cached on first use.
            if ((this.UpdateColorsOperationCompleted == null)) {
                // Connects completion to OnUpdateColorsOperationCompleted.
                this.UpdateColorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColorsOperationCompleted);
            }
            // Sends both DataSets asynchronously; the reply only reaches a handler.
            this.InvokeAsync("UpdateColors", new object[] {
                        dSession,
                        dColors}, this.UpdateColorsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateColorsAsync(System.Data.DataSet dSession, System.Data.DataSet dColors) {
            // Defaults userState to null.
            this.UpdateColorsAsync(dSession, dColors, null);
        }
        /// <remarks/>
        private void OnUpdateColorsOperationCompleted(object arg) {
            // Recovers the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // With updateColorsCompleted null the update's reply and any error are discarded.
            if ((this.updateColorsCompleted != null)) {
                // Wraps and forwards the outcome to raise_UpdateColorsCompleted.
                this.raise_UpdateColorsCompleted(this, new UpdateColorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ResetColors", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ResetColors(System.Data.DataSet dSession, bool bFactoryDefault) {
            // bFactoryDefault is boxed into the object array and written as a boolean element; a
            // call with true sends {dSession, true}.
            object[] results = this.Invoke("ResetColors", new object[] {
                        dSession,
                        bFactoryDefault});
            // Same int unboxing rule as the other update calls.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResetColors(System.Data.DataSet dSession, bool bFactoryDefault, System.AsyncCallback callback, object asyncState) {
            // Passes the flag through to BeginInvoke in the same position as the blocking call.
            return this.BeginInvoke("ResetColors", new object[] {
                        dSession,
                        bFactoryDefault}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndResetColors(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the reset.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the reply to int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ResetColorsAsync(System.Data.DataSet dSession, bool bFactoryDefault, object userState) {
            // Builds the cached delegate the first time.
            if ((this.ResetColorsOperationCompleted == null)) {
                // Routes completion to OnResetColorsOperationCompleted.
                this.ResetColorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetColorsOperationCompleted);
            }
            // The flag is sent second, after the session, matching ResetColors.
            this.InvokeAsync("ResetColors", new object[] {
                        dSession,
                        bFactoryDefault}, this.ResetColorsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ResetColorsAsync(System.Data.DataSet dSession, bool bFactoryDefault) {
            // Null userState overload.
            this.ResetColorsAsync(dSession, bFactoryDefault, null);
        }
        /// <remarks/>
        private void OnResetColorsOperationCompleted(object arg) {
            // Cast of the completion object.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Reads resetColorsCompleted; if null, nothing is raised.
            if ((this.resetColorsCompleted != null)) {
                // Forwards the reset outcome with its error and cancel state.
                this.raise_ResetColorsCompleted(this, new ResetColorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SetDefaultColors", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetDefaultColors(System.Data.DataSet dSession, bool bAllUsers) {
            // bAllUsers goes second in the array, after the session; a call with false sends
            // {dSession, false}.
            object[] results = this.Invoke("SetDefaultColors", new object[] {
                        dSession,
                        bAllUsers});
            // Reply unboxed to int, with the usual exceptions for null or another type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetDefaultColors(System.Data.DataSet dSession, bool bAllUsers, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of SetDefaultColors.
            return this.BeginInvoke("SetDefaultColors", new object[] {
                        dSession,
                        bAllUsers}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSetDefaultColors(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the call.
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as the blocking call.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SetDefaultColorsAsync(System.Data.DataSet dSession, bool bAllUsers, object userState) {
            // Delegate created lazily and cached.
            if ((this.SetDefaultColorsOperationCompleted == null)) {
                // Completion goes to OnSetDefaultColorsOperationCompleted.
                this.SetDefaultColorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDefaultColorsOperationCompleted);
            }
            // Queues the call; the flag keeps its position after the session.
            this.InvokeAsync("SetDefaultColors", new object[] {
                        dSession,
                        bAllUsers}, this.SetDefaultColorsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void SetDefaultColorsAsync(System.Data.DataSet dSession, bool bAllUsers) {
            // Defaults userState to null.
            this.SetDefaultColorsAsync(dSession, bAllUsers, null);
        }
        /// <remarks/>
        private void OnSetDefaultColorsOperationCompleted(object arg) {
            // Unwraps the completion object.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Gated on setDefaultColorsCompleted being non-null.
            if ((this.setDefaultColorsCompleted != null)) {
                // Hands the outcome to raise_SetDefaultColorsCompleted.
                this.raise_SetDefaultColorsCompleted(this, new SetDefaultColorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCalendar", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCalendar(System.Data.DataSet dSession) {
            // Only the session is sent for the calendar request.
            object[] results = this.Invoke("GetCalendar", new object[] {
                        dSession});
            // A null result is returned as null, not thrown.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCalendar(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Begin half of GetCalendar.
            return this.BeginInvoke("GetCalendar", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCalendar(System.IAsyncResult asyncResult) {
            // Waits for the calendar call and rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same reference cast as the blocking call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCalendarAsync(System.Data.DataSet dSession, object userState) {
            // Cached delegate, created on first use.
            if ((this.GetCalendarOperationCompleted == null)) {
                // Routes completion to OnGetCalendarOperationCompleted.
                this.GetCalendarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCalendarOperationCompleted);
            }
            // Non-blocking calendar fetch; the DataSet arrives only via the handler.
            this.InvokeAsync("GetCalendar", new object[] {
                        dSession}, this.GetCalendarOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetCalendarAsync(System.Data.DataSet dSession) {
            // Forwards with null userState.
            this.GetCalendarAsync(dSession, null);
        }
        /// <remarks/>
        private void OnGetCalendarOperationCompleted(object arg) {
            // Cast of the completion object.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // When getCalendarCompleted is null the calendar result is dropped.
            if ((this.getCalendarCompleted != null)) {
                // Forwards results, error, cancel flag and user state.
                this.raise_GetCalendarCompleted(this, new GetCalendarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateCalendar", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateCalendar(System.Data.DataSet dSession, System.Data.DataSet dCalendar) {
            // Session first, calendar DataSet second, matching the parameter list.
            object[] results = this.Invoke("UpdateCalendar", new object[] {
                        dSession,
                        dCalendar});
            // Unboxed int reply, with the same failure cases as other updates.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateCalendar(System.Data.DataSet dSession, System.Data.DataSet dCalendar, System.AsyncCallback callback, object asyncState) {
            // Starts UpdateCalendar asynchronously.
            return this.BeginInvoke("UpdateCalendar", new object[] {
                        dSession,
                        dCalendar}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateCalendar(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the calendar update.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the int reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateCalendarAsync(System.Data.DataSet dSession, System.Data.DataSet dCalendar, object userState) {
            // Delegate created once and reused.
            if ((this.UpdateCalendarOperationCompleted == null)) {
                // Connects completion to OnUpdateCalendarOperationCompleted.
                this.UpdateCalendarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCalendarOperationCompleted);
            }
            // Sends both DataSets without blocking.
            this.InvokeAsync("UpdateCalendar", new object[] {
                        dSession,
                        dCalendar}, this.UpdateCalendarOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateCalendarAsync(System.Data.DataSet dSession, System.Data.DataSet dCalendar) {
            // Null userState overload.
            this.UpdateCalendarAsync(dSession, dCalendar, null);
        }
        /// <remarks/>
        private void OnUpdateCalendarOperationCompleted(object arg) {
            // Recovers the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Requires updateCalendarCompleted to be set for anything to be raised.
            if ((this.updateCalendarCompleted != null)) {
                // Forwards the update outcome to raise_UpdateCalendarCompleted.
                this.raise_UpdateCalendarCompleted(this, new UpdateCalendarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateDefaultPeriod", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateDefaultPeriod(System.Data.DataSet dSession, int iPeriod, int iYear) {
            // Both ints are boxed in parameter order: a call with iPeriod 3 and iYear 7 sends
            // {dSession, 3, 7}; swapping the two entries here would send 7 as the period.
            object[] results = this.Invoke("UpdateDefaultPeriod", new object[] {
                        dSession,
                        iPeriod,
                        iYear});
            // Reply unboxed to int; null or a non-int value throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateDefaultPeriod(System.Data.DataSet dSession, int iPeriod, int iYear, System.AsyncCallback callback, object asyncState) {
            // Keeps the same period-then-year order as the blocking call.
            return this.BeginInvoke("UpdateDefaultPeriod", new object[] {
                        dSession,
                        iPeriod,
                        iYear}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateDefaultPeriod(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the period update.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the reply to int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateDefaultPeriodAsync(System.Data.DataSet dSession, int iPeriod, int iYear, object userState) {
            // Lazily builds the cached delegate.
            if ((this.UpdateDefaultPeriodOperationCompleted == null)) {
                // Routes completion to OnUpdateDefaultPeriodOperationCompleted.
                this.UpdateDefaultPeriodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDefaultPeriodOperationCompleted);
            }
            // Same three-value array as the blocking call, sent asynchronously.
            this.InvokeAsync("UpdateDefaultPeriod", new object[] {
                        dSession,
                        iPeriod,
                        iYear}, this.UpdateDefaultPeriodOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateDefaultPeriodAsync(System.Data.DataSet dSession, int iPeriod, int iYear) {
            // Defaults userState to null.
            this.UpdateDefaultPeriodAsync(dSession, iPeriod, iYear, null);
        }
        /// <remarks/>
        private void OnUpdateDefaultPeriodOperationCompleted(object arg) {
            // Cast of the completion object.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Skips raising when updateDefaultPeriodCompleted is null.
            if ((this.updateDefaultPeriodCompleted != null)) {
                // Forwards the outcome with error and cancel state.
                this.raise_UpdateDefaultPeriodCompleted(this, new UpdateDefaultPeriodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllCalendarItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllCalendarItems(System.Data.DataSet dSession) {
            // Sends only the session; no filter is passed, so the request names no particular
            // items.
            object[] results = this.Invoke("RemoveAllCalendarItems", new object[] {
                        dSession});
            // Unboxes the int reply, throwing on null or another type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveAllCalendarItems(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Begin half of RemoveAllCalendarItems.
            return this.BeginInvoke("RemoveAllCalendarItems", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndRemoveAllCalendarItems(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the removal.
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as the blocking call.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveAllCalendarItemsAsync(System.Data.DataSet dSession, object userState) {
            // Delegate cached after first creation.
            if ((this.RemoveAllCalendarItemsOperationCompleted == null)) {
                // Completion goes to OnRemoveAllCalendarItemsOperationCompleted.
                this.RemoveAllCalendarItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllCalendarItemsOperationCompleted);
            }
            // Non-blocking; whether the removal succeeded is only visible to the handler.
            this.InvokeAsync("RemoveAllCalendarItems", new object[] {
                        dSession}, this.RemoveAllCalendarItemsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void RemoveAllCalendarItemsAsync(System.Data.DataSet dSession) {
            // Null userState overload.
            this.RemoveAllCalendarItemsAsync(dSession, null);
        }
        /// <remarks/>
        private void OnRemoveAllCalendarItemsOperationCompleted(object arg) {
            // Unwraps the completion object.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // If removeAllCalendarItemsCompleted is null the outcome, including any error, is
            // lost.
            if ((this.removeAllCalendarItemsCompleted != null)) {
                // Forwards the outcome to raise_RemoveAllCalendarItemsCompleted.
                this.raise_RemoveAllCalendarItemsCompleted(this, new RemoveAllCalendarItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ResetCode", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResetCode(System.Data.DataSet dSession, string Code) {
            // Code is sent as a string after the session; the server's reply is a DataSet, not an
            // int status.
            object[] results = this.Invoke("ResetCode", new object[] {
                        dSession,
                        Code});
            // Null result yields a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResetCode(System.Data.DataSet dSession, string Code, System.AsyncCallback callback, object asyncState) {
            // Same two-argument order as ResetCode.
            return this.BeginInvoke("ResetCode", new object[] {
                        dSession,
                        Code}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndResetCode(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the call.
            object[] results = this.EndInvoke(asyncResult);
            // Reference cast, tolerant of null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ResetCodeAsync(System.Data.DataSet dSession, string Code, object userState) {
            // Cached delegate created on first use.
            if ((this.ResetCodeOperationCompleted == null)) {
                // Routes completion to OnResetCodeOperationCompleted.
                this.ResetCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetCodeOperationCompleted);
            }
            // Queues the request with the code after the session.
            this.InvokeAsync("ResetCode", new object[] {
                        dSession,
                        Code}, this.ResetCodeOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ResetCodeAsync(System.Data.DataSet dSession, string Code) {
            // Defaults userState to null.
            this.ResetCodeAsync(dSession, Code, null);
        }
        /// <remarks/>
        private void OnResetCodeOperationCompleted(object arg) {
            // Cast of the completion object.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Nothing is raised while resetCodeCompleted is null.
            if ((this.resetCodeCompleted != null)) {
                // Forwards the DataSet result with error and cancel state.
                this.raise_ResetCodeCompleted(this, new ResetCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetAdminUserPanel", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAdminUserPanel(System.Data.DataSet dSession, string Code1, string Code2, string Code3, int iType) {
            // Five values in fixed order: session, Code1, Code2, Code3, then iType; the three
            // strings share a type, so a swap among them still compiles but sends the values to
            // the wrong parameters.
            object[] results = this.Invoke("GetAdminUserPanel", new object[] {
                        dSession,
                        Code1,
                        Code2,
                        Code3,
                        iType});
            // A null result comes back as a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAdminUserPanel(System.Data.DataSet dSession, string Code1, string Code2, string Code3, int iType, System.AsyncCallback callback, object asyncState) {
            // Same five-value order as GetAdminUserPanel, with callback and state passed through.
            return this.BeginInvoke("GetAdminUserPanel", new object[] {
                        dSession,
                        Code1,
                        Code2,
                        Code3,
                        iType}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetAdminUserPanel(System.IAsyncResult asyncResult) {
            // Waits for the call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reference cast matching the blocking call.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}

#pragma warning restore 1591
