/*
 * Client-side SOAP proxy calls for sessions, licensing, users, roles and permissions, preferences
 * and settings, segments, reports, events, activities and dashboards on a remote web service.
 * Operations mostly come in three forms: a blocking method that passes its arguments as a
 * positional object array to Invoke and casts element 0 of the reply, a Begin/End pair on the
 * IAsyncResult model, and an event-based XAsync method that creates a SendOrPostCallback once,
 * stores it in a field and hands it to InvokeAsync. Invoke and its variants find the operation's
 * SOAP metadata by the method-name string, so that string must match a method on this class that
 * carries SoapDocumentMethodAttribute. Completion handlers wrap the framework's
 * InvokeCompletedEventArgs in typed args and pass them either to a raise_ helper or, when a
 * subscriber exists, straight to a completion event. Most calls carry a session DataSet as their
 * first argument; GetVersion, GetUsersWithLogin and RunCalculation do not.
 */
namespace TorviTo {
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetVersion", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetVersion() {
            // GetVersion has no parameters, so an empty array is sent. Invoke blocks until the
            // reply arrives, or until the Timeout property (100000 ms by default) runs out, and
            // throws a SoapException when the server answers with a fault.
            object[] results = this.Invoke("GetVersion", new object[0]);
            // The reply's GetVersionResult element is deserialized using the declared decimal
            // return type, so element 0 is a boxed decimal and the unboxing cast matches it. If
            // the signature's type is changed, this cast has to change with it.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState) {
            // Starts GetVersion without blocking. The returned IAsyncResult has to go to
            // EndGetVersion, because only there does the return value, or any failure, come back
            // to the caller.
            return this.BeginInvoke("GetVersion", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public decimal EndGetVersion(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call begun by BeginGetVersion is still running, and rethrows
            // any exception the request raised, such as a SoapException or a WebException.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 holds the same decimal as in the blocking path. Any out values would
            // follow it at later indexes, and GetVersion has none.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetVersionAsync(object userState) {
            // The completion delegate is built on the first event-based call and kept in this
            // field, so repeated GetVersionAsync calls on one proxy reuse a single delegate.
            if ((this.GetVersionOperationCompleted == null)) {
                // Binds the delegate to OnGetVersionOperationCompleted. The framework calls it
                // with an InvokeCompletedEventArgs once the reply or an error arrives.
                this.GetVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionOperationCompleted);
            }
            // InvokeAsync returns at once. The completion callback is posted to the
            // synchronization context that was current when this line ran, so a call started on a
            // UI thread finishes on that same thread.
            this.InvokeAsync("GetVersion", new object[0], this.GetVersionOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetVersionAsync() {
            // Passes null as userState, so overlapping GetVersion calls share no token that could
            // tell their completions apart or be handed to CancelAsync.
            this.GetVersionAsync(null);
        }
        
        /// <summary>
        /// Runs on the captured context after a GetVersionAsync call ends, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnGetVersionOperationCompleted(object arg) {
            // The framework's argument is always an InvokeCompletedEventArgs for calls started
            // through InvokeAsync. The cast exposes its Results, Error, Cancelled and UserState.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands the raw Results array on unchanged, with Error and Cancelled beside it;
            // picking element 0 out of the array is left to GetVersionCompletedEventArgs.
            this.raise_GetVersionCompleted(this, new GetVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/Logoff", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Logoff(System.Data.DataSet dSession) {
            // Logoff returns void, so the array Invoke returns is discarded. Failures still
            // surface as exceptions thrown from this call.
            this.Invoke("Logoff", new object[] {
                        dSession});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogoff(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Begins Logoff asynchronously with the session DataSet as its only argument.
            // Completion must be collected through EndLogoff.
            return this.BeginInvoke("Logoff", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLogoff(System.IAsyncResult asyncResult) {
            // No value comes back, but EndInvoke still has to be called. It waits for the request
            // and rethrows any fault or transport error from it.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void LogoffAsync(System.Data.DataSet dSession, object userState) {
            // Creates the Logoff completion delegate once per proxy instance and reuses it for all
            // later LogoffAsync calls.
            if ((this.LogoffOperationCompleted == null)) {
                // Points the delegate at OnLogoffOperationCompleted.
                this.LogoffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogoffOperationCompleted);
            }
            // The session is wrapped in a Logoff request element. Under the Wrapped style the
            // child element is named after the parameter, dSession, so renaming that parameter
            // changes the XML the server receives.
            this.InvokeAsync("Logoff", new object[] {
                        dSession}, this.LogoffOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void LogoffAsync(System.Data.DataSet dSession) {
            // Overload without a caller token. It forwards null as userState.
            this.LogoffAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion for Logoff carries no Results, because the operation has no return value.
        /// </summary>
        private void OnLogoffOperationCompleted(object arg) {
            // Casting to InvokeCompletedEventArgs gives access to Error, Cancelled and UserState.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Uses the plain AsyncCompletedEventArgs because there is no result to expose.
            // Subscribers only learn whether the call failed or was cancelled.
            this.raise_LogoffCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/KeepAlive", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal KeepAlive(System.Data.DataSet dSession, string host, int iUser) {
            // The three arguments are placed in declaration order (session, host, user id). The
            // serializer matches them to parameters by position, so reordering this array without
            // changing the signature would misalign the request.
            object[] results = this.Invoke("KeepAlive", new object[] {
                        dSession,
                        host,
                        iUser});
            // KeepAlive returns a decimal, unboxed here from element 0 of the reply.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginKeepAlive(System.Data.DataSet dSession, string host, int iUser, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of KeepAlive with the same three positional arguments as the
            // blocking call.
            return this.BeginInvoke("KeepAlive", new object[] {
                        dSession,
                        host,
                        iUser}, callback, asyncState);
        }
        
        /// <remarks/>
        public decimal EndKeepAlive(System.IAsyncResult asyncResult) {
            // Waits for the matching BeginKeepAlive call and rethrows its error, if any.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the decimal KeepAlive result.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void KeepAliveAsync(System.Data.DataSet dSession, string host, int iUser, object userState) {
            // Lazily creates the KeepAlive completion delegate the first time the event-based form
            // is used.
            if ((this.KeepAliveOperationCompleted == null)) {
                // The callback target is OnKeepAliveOperationCompleted.
                this.KeepAliveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKeepAliveOperationCompleted);
            }
            // Queues KeepAlive without blocking. The userState given here comes back unchanged in
            // the completion args.
            this.InvokeAsync("KeepAlive", new object[] {
                        dSession,
                        host,
                        iUser}, this.KeepAliveOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void KeepAliveAsync(System.Data.DataSet dSession, string host, int iUser) {
            // Convenience overload that supplies null for userState.
            this.KeepAliveAsync(dSession, host, iUser, null);
        }
        
        /// <summary>
        /// Completion path for KeepAliveAsync, run on the context captured when the call started.
        /// </summary>
        private void OnKeepAliveOperationCompleted(object arg) {
            // Reads the framework's completion data for the KeepAlive call.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Builds KeepAliveCompletedEventArgs from the raw results and passes it to
            // raise_KeepAliveCompleted.
            this.raise_KeepAliveCompleted(this, new KeepAliveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckForceLogout", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckForceLogout(System.Data.DataSet dSession, bool bCheckSession) {
            // Sends the session and the bCheckSession flag. The bool is serialized as the text
            // true or false inside the bCheckSession element.
            object[] results = this.Invoke("CheckForceLogout", new object[] {
                        dSession,
                        bCheckSession});
            // Unboxes the bool answer returned in element 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckForceLogout(System.Data.DataSet dSession, bool bCheckSession, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of CheckForceLogout. Pair it with EndCheckForceLogout.
            return this.BeginInvoke("CheckForceLogout", new object[] {
                        dSession,
                        bCheckSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndCheckForceLogout(System.IAsyncResult asyncResult) {
            // Blocks until CheckForceLogout finishes, then returns its results array or rethrows
            // the failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same bool unboxing as in the blocking call.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckForceLogoutAsync(System.Data.DataSet dSession, bool bCheckSession, object userState) {
            // Creates the CheckForceLogout callback once and caches it in its field.
            if ((this.CheckForceLogoutOperationCompleted == null)) {
                // Targets OnCheckForceLogoutOperationCompleted.
                this.CheckForceLogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckForceLogoutOperationCompleted);
            }
            // Starts CheckForceLogout through the event-based pattern with the two positional
            // arguments.
            this.InvokeAsync("CheckForceLogout", new object[] {
                        dSession,
                        bCheckSession}, this.CheckForceLogoutOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CheckForceLogoutAsync(System.Data.DataSet dSession, bool bCheckSession) {
            // Calls the four-argument form with a null userState.
            this.CheckForceLogoutAsync(dSession, bCheckSession, null);
        }
        
        /// <summary>
        /// Runs when CheckForceLogoutAsync completes.
        /// </summary>
        private void OnCheckForceLogoutOperationCompleted(object arg) {
            // The framework passes the completion data as an InvokeCompletedEventArgs.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the results in CheckForceLogoutCompletedEventArgs and forwards them to
            // raise_CheckForceLogoutCompleted.
            this.raise_CheckForceLogoutCompleted(this, new CheckForceLogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ForceLogout", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ForceLogout(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage) {
            // Sends the session followed by two strings, strLockMessage then strLogoutMessage. A
            // null string is allowed by the language and is handed to the serializer unchanged.
            object[] results = this.Invoke("ForceLogout", new object[] {
                        dSession,
                        strLockMessage,
                        strLogoutMessage});
            // ForceLogout yields an int, unboxed from the first result element.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginForceLogout(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage, System.AsyncCallback callback, object asyncState) {
            // Starts ForceLogout asynchronously. The arguments keep the same order as the blocking
            // call.
            return this.BeginInvoke("ForceLogout", new object[] {
                        dSession,
                        strLockMessage,
                        strLogoutMessage}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndForceLogout(System.IAsyncResult asyncResult) {
            // Collects the ForceLogout outcome and rethrows a stored exception if the call failed.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the int ForceLogout result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ForceLogoutAsync(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage, object userState) {
            // The ForceLogout delegate is allocated only on first use.
            if ((this.ForceLogoutOperationCompleted == null)) {
                // Binds the delegate to OnForceLogoutOperationCompleted.
                this.ForceLogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnForceLogoutOperationCompleted);
            }
            // Event-based start of ForceLogout.
            this.InvokeAsync("ForceLogout", new object[] {
                        dSession,
                        strLockMessage,
                        strLogoutMessage}, this.ForceLogoutOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ForceLogoutAsync(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage) {
            // Shorter overload that uses null as the caller token.
            this.ForceLogoutAsync(dSession, strLockMessage, strLogoutMessage, null);
        }
        
        /// <summary>
        /// Completion handler for ForceLogoutAsync.
        /// </summary>
        private void OnForceLogoutOperationCompleted(object arg) {
            // Gets the result array and status flags from the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards ForceLogoutCompletedEventArgs through raise_ForceLogoutCompleted.
            this.raise_ForceLogoutCompleted(this, new ForceLogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ForceEntityLogout", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ForceEntityLogout(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage, int iTargetEntity) {
            // Same shape as ForceLogout plus a fourth argument, iTargetEntity. It travels as its
            // own element named after the parameter.
            object[] results = this.Invoke("ForceEntityLogout", new object[] {
                        dSession,
                        strLockMessage,
                        strLogoutMessage,
                        iTargetEntity});
            // Unboxes the int result of ForceEntityLogout.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginForceEntityLogout(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage, int iTargetEntity, System.AsyncCallback callback, object asyncState) {
            // Begins ForceEntityLogout with all four arguments in declaration order.
            return this.BeginInvoke("ForceEntityLogout", new object[] {
                        dSession,
                        strLockMessage,
                        strLogoutMessage,
                        iTargetEntity}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndForceEntityLogout(System.IAsyncResult asyncResult) {
            // Waits for ForceEntityLogout and surfaces any exception it raised.
            object[] results = this.EndInvoke(asyncResult);
            // The int result is taken from element 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ForceEntityLogoutAsync(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage, int iTargetEntity, object userState) {
            // Creates the ForceEntityLogout completion delegate on first call.
            if ((this.ForceEntityLogoutOperationCompleted == null)) {
                // Targets OnForceEntityLogoutOperationCompleted.
                this.ForceEntityLogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnForceEntityLogoutOperationCompleted);
            }
            // Queues ForceEntityLogout; InvokeAsync does not block.
            this.InvokeAsync("ForceEntityLogout", new object[] {
                        dSession,
                        strLockMessage,
                        strLogoutMessage,
                        iTargetEntity}, this.ForceEntityLogoutOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ForceEntityLogoutAsync(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage, int iTargetEntity) {
            // Uses null for userState.
            this.ForceEntityLogoutAsync(dSession, strLockMessage, strLogoutMessage, iTargetEntity, null);
        }
        
        /// <summary>
        /// Handles completion of ForceEntityLogoutAsync.
        /// </summary>
        private void OnForceEntityLogoutOperationCompleted(object arg) {
            // Casts the framework argument to reach Results and the status fields.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the data in ForceEntityLogoutCompletedEventArgs and passes it to
            // raise_ForceEntityLogoutCompleted.
            this.raise_ForceEntityLogoutCompleted(this, new ForceEntityLogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SendMessage", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SendMessage(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage) {
            // SendMessage takes the same parameter list as ForceLogout, but it is a separate
            // operation: the string passed to Invoke decides which SOAP action is sent.
            object[] results = this.Invoke("SendMessage", new object[] {
                        dSession,
                        strLockMessage,
                        strLogoutMessage});
            // Unboxes the int returned by SendMessage.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendMessage(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage, System.AsyncCallback callback, object asyncState) {
            // Asynchronous SendMessage start. Completion goes through EndSendMessage.
            return this.BeginInvoke("SendMessage", new object[] {
                        dSession,
                        strLockMessage,
                        strLogoutMessage}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSendMessage(System.IAsyncResult asyncResult) {
            // Blocks until SendMessage ends and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int SendMessage result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SendMessageAsync(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage, object userState) {
            // The SendMessage delegate is created lazily and then reused.
            if ((this.SendMessageOperationCompleted == null)) {
                // Binds to OnSendMessageOperationCompleted.
                this.SendMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMessageOperationCompleted);
            }
            // Starts SendMessage with the event-based pattern.
            this.InvokeAsync("SendMessage", new object[] {
                        dSession,
                        strLockMessage,
                        strLogoutMessage}, this.SendMessageOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void SendMessageAsync(System.Data.DataSet dSession, string strLockMessage, string strLogoutMessage) {
            // Null userState overload.
            this.SendMessageAsync(dSession, strLockMessage, strLogoutMessage, null);
        }
        
        /// <summary>
        /// Runs when SendMessageAsync finishes.
        /// </summary>
        private void OnSendMessageOperationCompleted(object arg) {
            // Reads the InvokeCompletedEventArgs the framework supplies.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes SendMessageCompletedEventArgs to raise_SendMessageCompleted.
            this.raise_SendMessageCompleted(this, new SendMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckMessage", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckMessage(System.Data.DataSet dSession) {
            // Only the session is sent. The reply's single string is returned from element 0.
            object[] results = this.Invoke("CheckMessage", new object[] {
                        dSession});
            // A reference cast rather than an unboxing, so a null element 0 comes back as a null
            // string instead of throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckMessage(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Starts CheckMessage asynchronously.
            return this.BeginInvoke("CheckMessage", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndCheckMessage(System.IAsyncResult asyncResult) {
            // Ends the CheckMessage call and rethrows any stored error.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to string; null passes through.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CheckMessageAsync(System.Data.DataSet dSession, object userState) {
            // Caches the CheckMessage delegate after its first creation.
            if ((this.CheckMessageOperationCompleted == null)) {
                // Targets OnCheckMessageOperationCompleted.
                this.CheckMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckMessageOperationCompleted);
            }
            // Queues CheckMessage without blocking.
            this.InvokeAsync("CheckMessage", new object[] {
                        dSession}, this.CheckMessageOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CheckMessageAsync(System.Data.DataSet dSession) {
            // Forwards with a null userState.
            this.CheckMessageAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion handler for CheckMessageAsync.
        /// </summary>
        private void OnCheckMessageOperationCompleted(object arg) {
            // Gets the result and status data from the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Raises the typed CheckMessage completion through raise_CheckMessageCompleted.
            this.raise_CheckMessageCompleted(this, new CheckMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/About", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet About(System.Data.DataSet dSession) {
            // Sends the session and expects a DataSet back. The response DataSet is rebuilt on the
            // client from the schema and data in the reply.
            object[] results = this.Invoke("About", new object[] {
                        dSession});
            // Reference cast to DataSet; a null element yields null rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAbout(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Begins About asynchronously.
            return this.BeginInvoke("About", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndAbout(System.IAsyncResult asyncResult) {
            // Waits for About and returns its results array, rethrowing on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void AboutAsync(System.Data.DataSet dSession, object userState) {
            // Lazily creates the About completion delegate.
            if ((this.AboutOperationCompleted == null)) {
                // Binds to OnAboutOperationCompleted.
                this.AboutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAboutOperationCompleted);
            }
            // Event-based About call.
            this.InvokeAsync("About", new object[] {
                        dSession}, this.AboutOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void AboutAsync(System.Data.DataSet dSession) {
            // Supplies null for userState.
            this.AboutAsync(dSession, null);
        }
        
        /// <summary>
        /// Runs when AboutAsync ends.
        /// </summary>
        private void OnAboutOperationCompleted(object arg) {
            // Accesses Results, Error, Cancelled and UserState.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands AboutCompletedEventArgs to raise_AboutCompleted.
            this.raise_AboutCompleted(this, new AboutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetEntityCurrencyDef", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEntityCurrencyDef(System.Data.DataSet dSession, int iEntity, bool bActiveOnly) {
            // Arguments: session, entity id, then the bActiveOnly flag, serialized in this order
            // into the GetEntityCurrencyDef element.
            object[] results = this.Invoke("GetEntityCurrencyDef", new object[] {
                        dSession,
                        iEntity,
                        bActiveOnly});
            // Returns the DataSet produced by GetEntityCurrencyDef.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEntityCurrencyDef(System.Data.DataSet dSession, int iEntity, bool bActiveOnly, System.AsyncCallback callback, object asyncState) {
            // Starts GetEntityCurrencyDef with the same three arguments.
            return this.BeginInvoke("GetEntityCurrencyDef", new object[] {
                        dSession,
                        iEntity,
                        bActiveOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetEntityCurrencyDef(System.IAsyncResult asyncResult) {
            // Blocks until GetEntityCurrencyDef completes, rethrowing any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetEntityCurrencyDefAsync(System.Data.DataSet dSession, int iEntity, bool bActiveOnly, object userState) {
            // The GetEntityCurrencyDef delegate is made once per proxy.
            if ((this.GetEntityCurrencyDefOperationCompleted == null)) {
                // Targets OnGetEntityCurrencyDefOperationCompleted.
                this.GetEntityCurrencyDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntityCurrencyDefOperationCompleted);
            }
            // Queues GetEntityCurrencyDef; the callback runs on the captured context.
            this.InvokeAsync("GetEntityCurrencyDef", new object[] {
                        dSession,
                        iEntity,
                        bActiveOnly}, this.GetEntityCurrencyDefOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetEntityCurrencyDefAsync(System.Data.DataSet dSession, int iEntity, bool bActiveOnly) {
            // Overload passing null as userState.
            this.GetEntityCurrencyDefAsync(dSession, iEntity, bActiveOnly, null);
        }
        
        /// <summary>
        /// Handles completion of GetEntityCurrencyDefAsync.
        /// </summary>
        private void OnGetEntityCurrencyDefOperationCompleted(object arg) {
            // Casts to the framework's completion args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_GetEntityCurrencyDefCompleted.
            this.raise_GetEntityCurrencyDefCompleted(this, new GetEntityCurrencyDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCurrencyDef", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCurrencyDef(System.Data.DataSet dSession, bool bActiveOnly) {
            // Like GetEntityCurrencyDef but with no entity id: only the session and bActiveOnly
            // are sent.
            object[] results = this.Invoke("GetCurrencyDef", new object[] {
                        dSession,
                        bActiveOnly});
            // Unwraps the returned DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCurrencyDef(System.Data.DataSet dSession, bool bActiveOnly, System.AsyncCallback callback, object asyncState) {
            // Asynchronous GetCurrencyDef start.
            return this.BeginInvoke("GetCurrencyDef", new object[] {
                        dSession,
                        bActiveOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCurrencyDef(System.IAsyncResult asyncResult) {
            // Waits for GetCurrencyDef and returns its results, or rethrows.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCurrencyDefAsync(System.Data.DataSet dSession, bool bActiveOnly, object userState) {
            // Caches the GetCurrencyDef callback after first creation.
            if ((this.GetCurrencyDefOperationCompleted == null)) {
                // The callback is created from a method name, so
                // OnGetCurrencyDefOperationCompleted must exist on the class for this line to
                // compile.
                this.GetCurrencyDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrencyDefOperationCompleted);
            }
            // Starts GetCurrencyDef with the event-based pattern.
            this.InvokeAsync("GetCurrencyDef", new object[] {
                        dSession,
                        bActiveOnly}, this.GetCurrencyDefOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetCurrencyDefAsync(System.Data.DataSet dSession, bool bActiveOnly) {
            // Null userState convenience form.
            this.GetCurrencyDefAsync(dSession, bActiveOnly, null);
        }
        
        /// <summary>
        /// Completion handler for the GetEntityImage operation. It follows the same wrapping
        /// pattern as the other raise_-based handlers.
        /// </summary>
        private void OnGetEntityImageOperationCompleted(object arg) {
            // Casts the framework's argument to reach the result array.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Builds GetEntityImageCompletedEventArgs and passes it to
            // raise_GetEntityImageCompleted.
            this.raise_GetEntityImageCompleted(this, new GetEntityImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateEntity", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateEntity(System.Data.DataSet dSession, int iCopyFromEntity, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer, System.Data.DataSet updateSet) {
            // The byte array is marked base64Binary, so it is sent as base64 text. Every 3 bytes
            // become 4 characters, so a 300-byte buffer grows to 400 characters. The two DataSets
            // travel with their schemas.
            object[] results = this.Invoke("UpdateEntity", new object[] {
                        dSession,
                        iCopyFromEntity,
                        buffer,
                        updateSet});
            // Unboxes the int result of UpdateEntity.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateEntity(System.Data.DataSet dSession, int iCopyFromEntity, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer, System.Data.DataSet updateSet, System.AsyncCallback callback, object asyncState) {
            // The Begin form repeats the base64Binary attribute on buffer. It must match the
            // blocking method, whose metadata Invoke looks up by name.
            return this.BeginInvoke("UpdateEntity", new object[] {
                        dSession,
                        iCopyFromEntity,
                        buffer,
                        updateSet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateEntity(System.IAsyncResult asyncResult) {
            // Waits for UpdateEntity and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int UpdateEntity result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateEntityAsync(System.Data.DataSet dSession, int iCopyFromEntity, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer, System.Data.DataSet updateSet, object userState) {
            // Lazily creates the UpdateEntity completion delegate.
            if ((this.UpdateEntityOperationCompleted == null)) {
                // Binds to OnUpdateEntityOperationCompleted.
                this.UpdateEntityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEntityOperationCompleted);
            }
            // Queues UpdateEntity with its four positional arguments. The buffer array is read
            // when the request is serialized, so it should not be changed while the call is
            // pending.
            this.InvokeAsync("UpdateEntity", new object[] {
                        dSession,
                        iCopyFromEntity,
                        buffer,
                        updateSet}, this.UpdateEntityOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateEntityAsync(System.Data.DataSet dSession, int iCopyFromEntity, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer, System.Data.DataSet updateSet) {
            // Forwards to the full overload with null userState.
            this.UpdateEntityAsync(dSession, iCopyFromEntity, buffer, updateSet, null);
        }
        
        /// <summary>
        /// Runs when UpdateEntityAsync completes.
        /// </summary>
        private void OnUpdateEntityOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes UpdateEntityCompletedEventArgs to raise_UpdateEntityCompleted.
            this.raise_UpdateEntityCompleted(this, new UpdateEntityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetLicense", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLicense(System.Data.DataSet dSession) {
            // Requests license data for the session. The reply is a DataSet.
            object[] results = this.Invoke("GetLicense", new object[] {
                        dSession});
            // Casts the returned object to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLicense(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Begins GetLicense without blocking.
            return this.BeginInvoke("GetLicense", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetLicense(System.IAsyncResult asyncResult) {
            // Completes GetLicense, rethrowing any stored error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetLicenseAsync(System.Data.DataSet dSession, object userState) {
            // Creates the GetLicense callback on first use only.
            if ((this.GetLicenseOperationCompleted == null)) {
                // Targets OnGetLicenseOperationCompleted.
                this.GetLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicenseOperationCompleted);
            }
            // Event-based GetLicense call.
            this.InvokeAsync("GetLicense", new object[] {
                        dSession}, this.GetLicenseOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetLicenseAsync(System.Data.DataSet dSession) {
            // Uses null for userState.
            this.GetLicenseAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion handler for GetLicenseAsync.
        /// </summary>
        private void OnGetLicenseOperationCompleted(object arg) {
            // Casts to the framework's completion args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands the typed args to raise_GetLicenseCompleted.
            this.raise_GetLicenseCompleted(this, new GetLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateLicense", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLicense(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // A DataSet argument is written as an inline schema plus a diffgram, so row states
            // such as Added, Modified and Deleted in updateSet reach the server. Calling
            // AcceptChanges before this call would clear those states.
            object[] results = this.Invoke("UpdateLicense", new object[] {
                        dSession,
                        updateSet});
            // Unboxes the int UpdateLicense result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateLicense(System.Data.DataSet dSession, System.Data.DataSet updateSet, System.AsyncCallback callback, object asyncState) {
            // Starts UpdateLicense asynchronously with the session and the update DataSet.
            return this.BeginInvoke("UpdateLicense", new object[] {
                        dSession,
                        updateSet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateLicense(System.IAsyncResult asyncResult) {
            // Waits for UpdateLicense and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result from element 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateLicenseAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            // UpdateLicense delegate is allocated once and cached.
            if ((this.UpdateLicenseOperationCompleted == null)) {
                // Binds to OnUpdateLicenseOperationCompleted.
                this.UpdateLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLicenseOperationCompleted);
            }
            // Queues UpdateLicense. updateSet is serialized from its row states when the request
            // is written.
            this.InvokeAsync("UpdateLicense", new object[] {
                        dSession,
                        updateSet}, this.UpdateLicenseOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateLicenseAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Null userState overload.
            this.UpdateLicenseAsync(dSession, updateSet, null);
        }
        
        /// <summary>
        /// Runs when UpdateLicenseAsync finishes.
        /// </summary>
        private void OnUpdateLicenseOperationCompleted(object arg) {
            // Gets the results and status.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards UpdateLicenseCompletedEventArgs to raise_UpdateLicenseCompleted.
            this.raise_UpdateLicenseCompleted(this, new UpdateLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckUserLicense", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckUserLicense(System.Data.DataSet dSession, int iUser) {
            // Sends the session and a user id; the int reply is unboxed on the next line.
            object[] results = this.Invoke("CheckUserLicense", new object[] {
                        dSession,
                        iUser});
            // Unboxes the CheckUserLicense int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUserLicense(System.Data.DataSet dSession, int iUser, System.AsyncCallback callback, object asyncState) {
            // Begins CheckUserLicense.
            return this.BeginInvoke("CheckUserLicense", new object[] {
                        dSession,
                        iUser}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCheckUserLicense(System.IAsyncResult asyncResult) {
            // Collects the CheckUserLicense outcome, rethrowing on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckUserLicenseAsync(System.Data.DataSet dSession, int iUser, object userState) {
            // Creates the CheckUserLicense delegate once.
            if ((this.CheckUserLicenseOperationCompleted == null)) {
                // Targets OnCheckUserLicenseOperationCompleted.
                this.CheckUserLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserLicenseOperationCompleted);
            }
            // Event-based CheckUserLicense start.
            this.InvokeAsync("CheckUserLicense", new object[] {
                        dSession,
                        iUser}, this.CheckUserLicenseOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CheckUserLicenseAsync(System.Data.DataSet dSession, int iUser) {
            // Null userState forward.
            this.CheckUserLicenseAsync(dSession, iUser, null);
        }
        
        /// <summary>
        /// Handles completion of CheckUserLicenseAsync.
        /// </summary>
        private void OnCheckUserLicenseOperationCompleted(object arg) {
            // Casts to InvokeCompletedEventArgs.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes the typed args to raise_CheckUserLicenseCompleted.
            this.raise_CheckUserLicenseCompleted(this, new CheckUserLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SetupSession", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetupSession(System.Data.DataSet dSession, bool bBudgeting, int iStep) {
            // Sends the session, the bBudgeting flag and an int step value, in that positional
            // order.
            object[] results = this.Invoke("SetupSession", new object[] {
                        dSession,
                        bBudgeting,
                        iStep});
            // Unboxes the int SetupSession result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetupSession(System.Data.DataSet dSession, bool bBudgeting, int iStep, System.AsyncCallback callback, object asyncState) {
            // Starts SetupSession asynchronously.
            return this.BeginInvoke("SetupSession", new object[] {
                        dSession,
                        bBudgeting,
                        iStep}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSetupSession(System.IAsyncResult asyncResult) {
            // Waits for SetupSession, rethrowing any error.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SetupSessionAsync(System.Data.DataSet dSession, bool bBudgeting, int iStep, object userState) {
            // SetupSession delegate is made on first use.
            if ((this.SetupSessionOperationCompleted == null)) {
                // Binds to OnSetupSessionOperationCompleted.
                this.SetupSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetupSessionOperationCompleted);
            }
            // Queues SetupSession.
            this.InvokeAsync("SetupSession", new object[] {
                        dSession,
                        bBudgeting,
                        iStep}, this.SetupSessionOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void SetupSessionAsync(System.Data.DataSet dSession, bool bBudgeting, int iStep) {
            // Overload with null userState.
            this.SetupSessionAsync(dSession, bBudgeting, iStep, null);
        }
        
        /// <summary>
        /// Completion handler for SetupSessionAsync.
        /// </summary>
        private void OnSetupSessionOperationCompleted(object arg) {
            // Extracts the framework's completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards SetupSessionCompletedEventArgs via raise_SetupSessionCompleted.
            this.raise_SetupSessionCompleted(this, new SetupSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetUsersWithLogin", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUsersWithLogin(int iEntity, string strUser, string strPassword, bool bIntegrated) {
            // Takes no session DataSet. The entity id, user name, password and integrated flag are
            // written as plain elements of the SOAP body, so the password text is part of the
            // request XML.
            object[] results = this.Invoke("GetUsersWithLogin", new object[] {
                        iEntity,
                        strUser,
                        strPassword,
                        bIntegrated});
            // Returns the DataSet the server sends back for the login.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUsersWithLogin(int iEntity, string strUser, string strPassword, bool bIntegrated, System.AsyncCallback callback, object asyncState) {
            // Begins GetUsersWithLogin; the credentials stay in the argument array until the
            // request is written.
            return this.BeginInvoke("GetUsersWithLogin", new object[] {
                        iEntity,
                        strUser,
                        strPassword,
                        bIntegrated}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUsersWithLogin(System.IAsyncResult asyncResult) {
            // Blocks for GetUsersWithLogin and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUsersWithLoginAsync(int iEntity, string strUser, string strPassword, bool bIntegrated, object userState) {
            // Creates the GetUsersWithLogin callback once.
            if ((this.GetUsersWithLoginOperationCompleted == null)) {
                // Targets OnGetUsersWithLoginOperationCompleted.
                this.GetUsersWithLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsersWithLoginOperationCompleted);
            }
            // Queues GetUsersWithLogin with four positional arguments.
            this.InvokeAsync("GetUsersWithLogin", new object[] {
                        iEntity,
                        strUser,
                        strPassword,
                        bIntegrated}, this.GetUsersWithLoginOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetUsersWithLoginAsync(int iEntity, string strUser, string strPassword, bool bIntegrated) {
            // Passes null for userState.
            this.GetUsersWithLoginAsync(iEntity, strUser, strPassword, bIntegrated, null);
        }
        
        /// <summary>
        /// Runs when GetUsersWithLoginAsync completes.
        /// </summary>
        private void OnGetUsersWithLoginOperationCompleted(object arg) {
            // Casts to reach the results and flags.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands GetUsersWithLoginCompletedEventArgs to raise_GetUsersWithLoginCompleted.
            this.raise_GetUsersWithLoginCompleted(this, new GetUsersWithLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetUsers", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUsers(System.Data.DataSet dSession, bool bMappedOnly) {
            // Sends the session and the bMappedOnly flag; a DataSet comes back.
            object[] results = this.Invoke("GetUsers", new object[] {
                        dSession,
                        bMappedOnly});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUsers(System.Data.DataSet dSession, bool bMappedOnly, System.AsyncCallback callback, object asyncState) {
            // Asynchronous GetUsers start.
            return this.BeginInvoke("GetUsers", new object[] {
                        dSession,
                        bMappedOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUsers(System.IAsyncResult asyncResult) {
            // Waits for GetUsers and returns its results, or rethrows.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUsersAsync(System.Data.DataSet dSession, bool bMappedOnly, object userState) {
            // Caches the GetUsers delegate after first creation.
            if ((this.GetUsersOperationCompleted == null)) {
                // Binds to OnGetUsersOperationCompleted.
                this.GetUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsersOperationCompleted);
            }
            // Event-based GetUsers call.
            this.InvokeAsync("GetUsers", new object[] {
                        dSession,
                        bMappedOnly}, this.GetUsersOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetUsersAsync(System.Data.DataSet dSession, bool bMappedOnly) {
            // Null userState overload.
            this.GetUsersAsync(dSession, bMappedOnly, null);
        }
        
        /// <summary>
        /// Completion handler for GetUsersAsync.
        /// </summary>
        private void OnGetUsersOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards GetUsersCompletedEventArgs to raise_GetUsersCompleted.
            this.raise_GetUsersCompleted(this, new GetUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AdminPasswordReset", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AdminPasswordReset(System.Data.DataSet dSession, int iUser, string strPassword) {
            // Arguments are session, user id and the new password string; the password is written
            // as element text in the request body.
            object[] results = this.Invoke("AdminPasswordReset", new object[] {
                        dSession,
                        iUser,
                        strPassword});
            // Unboxes the int AdminPasswordReset result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAdminPasswordReset(System.Data.DataSet dSession, int iUser, string strPassword, System.AsyncCallback callback, object asyncState) {
            // Begins AdminPasswordReset.
            return this.BeginInvoke("AdminPasswordReset", new object[] {
                        dSession,
                        iUser,
                        strPassword}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndAdminPasswordReset(System.IAsyncResult asyncResult) {
            // Completes AdminPasswordReset, rethrowing any stored exception.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AdminPasswordResetAsync(System.Data.DataSet dSession, int iUser, string strPassword, object userState) {
            // Creates the AdminPasswordReset delegate once.
            if ((this.AdminPasswordResetOperationCompleted == null)) {
                // Targets OnAdminPasswordResetOperationCompleted.
                this.AdminPasswordResetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdminPasswordResetOperationCompleted);
            }
            // Queues AdminPasswordReset without blocking.
            this.InvokeAsync("AdminPasswordReset", new object[] {
                        dSession,
                        iUser,
                        strPassword}, this.AdminPasswordResetOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void AdminPasswordResetAsync(System.Data.DataSet dSession, int iUser, string strPassword) {
            // Forwards with a null caller token.
            this.AdminPasswordResetAsync(dSession, iUser, strPassword, null);
        }
        
        /// <summary>
        /// Runs when AdminPasswordResetAsync finishes.
        /// </summary>
        private void OnAdminPasswordResetOperationCompleted(object arg) {
            // Casts to the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes the typed args to raise_AdminPasswordResetCompleted.
            this.raise_AdminPasswordResetCompleted(this, new AdminPasswordResetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateUsers", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateUsers(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // updateSet is sent as a diffgram, so only rows whose state shows a change carry
            // change information to the server.
            object[] results = this.Invoke("UpdateUsers", new object[] {
                        dSession,
                        updateSet});
            // Unboxes the int UpdateUsers result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateUsers(System.Data.DataSet dSession, System.Data.DataSet updateSet, System.AsyncCallback callback, object asyncState) {
            // Starts UpdateUsers asynchronously.
            return this.BeginInvoke("UpdateUsers", new object[] {
                        dSession,
                        updateSet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateUsers(System.IAsyncResult asyncResult) {
            // Waits for UpdateUsers and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateUsersAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            // UpdateUsers delegate is created lazily.
            if ((this.UpdateUsersOperationCompleted == null)) {
                // Binds to OnUpdateUsersOperationCompleted.
                this.UpdateUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUsersOperationCompleted);
            }
            // Event-based UpdateUsers call.
            this.InvokeAsync("UpdateUsers", new object[] {
                        dSession,
                        updateSet}, this.UpdateUsersOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateUsersAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Null userState form.
            this.UpdateUsersAsync(dSession, updateSet, null);
        }
        
        /// <summary>
        /// Completion handler for UpdateUsersAsync.
        /// </summary>
        private void OnUpdateUsersOperationCompleted(object arg) {
            // Casts to read the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards UpdateUsersCompletedEventArgs to raise_UpdateUsersCompleted.
            this.raise_UpdateUsersCompleted(this, new UpdateUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetUserMapping", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserMapping(System.Data.DataSet dSession, int iUser) {
            // Sends the session and a user id; the mapping comes back as a DataSet.
            object[] results = this.Invoke("GetUserMapping", new object[] {
                        dSession,
                        iUser});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserMapping(System.Data.DataSet dSession, int iUser, System.AsyncCallback callback, object asyncState) {
            // Begins GetUserMapping.
            return this.BeginInvoke("GetUserMapping", new object[] {
                        dSession,
                        iUser}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserMapping(System.IAsyncResult asyncResult) {
            // Waits for GetUserMapping and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserMappingAsync(System.Data.DataSet dSession, int iUser, object userState) {
            // Creates the GetUserMapping callback on first use.
            if ((this.GetUserMappingOperationCompleted == null)) {
                // Targets OnGetUserMappingOperationCompleted.
                this.GetUserMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserMappingOperationCompleted);
            }
            // Queues GetUserMapping.
            this.InvokeAsync("GetUserMapping", new object[] {
                        dSession,
                        iUser}, this.GetUserMappingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetUserMappingAsync(System.Data.DataSet dSession, int iUser) {
            // Null userState overload.
            this.GetUserMappingAsync(dSession, iUser, null);
        }
        
        /// <summary>
        /// Runs when GetUserMappingAsync ends.
        /// </summary>
        private void OnGetUserMappingOperationCompleted(object arg) {
            // Reads the framework's completion args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands GetUserMappingCompletedEventArgs to raise_GetUserMappingCompleted.
            this.raise_GetUserMappingCompleted(this, new GetUserMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateUserMapping", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateUserMapping(System.Data.DataSet dSession, System.Data.DataSet dUserMapping) {
            // The second DataSet is named dUserMapping, and that name becomes its element name in
            // the wrapped request.
            object[] results = this.Invoke("UpdateUserMapping", new object[] {
                        dSession,
                        dUserMapping});
            // Unboxes the int UpdateUserMapping result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateUserMapping(System.Data.DataSet dSession, System.Data.DataSet dUserMapping, System.AsyncCallback callback, object asyncState) {
            // Starts UpdateUserMapping asynchronously.
            return this.BeginInvoke("UpdateUserMapping", new object[] {
                        dSession,
                        dUserMapping}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateUserMapping(System.IAsyncResult asyncResult) {
            // Completes UpdateUserMapping, rethrowing any error.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateUserMappingAsync(System.Data.DataSet dSession, System.Data.DataSet dUserMapping, object userState) {
            // Caches the UpdateUserMapping delegate.
            if ((this.UpdateUserMappingOperationCompleted == null)) {
                // Binds to OnUpdateUserMappingOperationCompleted.
                this.UpdateUserMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserMappingOperationCompleted);
            }
            // Event-based UpdateUserMapping call.
            this.InvokeAsync("UpdateUserMapping", new object[] {
                        dSession,
                        dUserMapping}, this.UpdateUserMappingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateUserMappingAsync(System.Data.DataSet dSession, System.Data.DataSet dUserMapping) {
            // Passes null for userState.
            this.UpdateUserMappingAsync(dSession, dUserMapping, null);
        }
        
        /// <summary>
        /// Completion handler for UpdateUserMappingAsync.
        /// </summary>
        private void OnUpdateUserMappingOperationCompleted(object arg) {
            // Casts to reach the results.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_UpdateUserMappingCompleted.
            this.raise_UpdateUserMappingCompleted(this, new UpdateUserMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetUserAssignments", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserAssignments(System.Data.DataSet dSession, int iUser, int iActive, int iCompany) {
            // Four arguments in order: session, iUser, iActive, iCompany. The three ints are all
            // the same type, so swapping two of them compiles but sends the wrong values.
            object[] results = this.Invoke("GetUserAssignments", new object[] {
                        dSession,
                        iUser,
                        iActive,
                        iCompany});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserAssignments(System.Data.DataSet dSession, int iUser, int iActive, int iCompany, System.AsyncCallback callback, object asyncState) {
            // Begins GetUserAssignments with the same argument order.
            return this.BeginInvoke("GetUserAssignments", new object[] {
                        dSession,
                        iUser,
                        iActive,
                        iCompany}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserAssignments(System.IAsyncResult asyncResult) {
            // Waits for GetUserAssignments and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserAssignmentsAsync(System.Data.DataSet dSession, int iUser, int iActive, int iCompany, object userState) {
            // Creates the GetUserAssignments delegate once.
            if ((this.GetUserAssignmentsOperationCompleted == null)) {
                // Targets OnGetUserAssignmentsOperationCompleted.
                this.GetUserAssignmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserAssignmentsOperationCompleted);
            }
            // Queues GetUserAssignments.
            this.InvokeAsync("GetUserAssignments", new object[] {
                        dSession,
                        iUser,
                        iActive,
                        iCompany}, this.GetUserAssignmentsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetUserAssignmentsAsync(System.Data.DataSet dSession, int iUser, int iActive, int iCompany) {
            // Null userState overload.
            this.GetUserAssignmentsAsync(dSession, iUser, iActive, iCompany, null);
        }
        
        /// <summary>
        /// Runs when GetUserAssignmentsAsync completes.
        /// </summary>
        private void OnGetUserAssignmentsOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes GetUserAssignmentsCompletedEventArgs to raise_GetUserAssignmentsCompleted.
            this.raise_GetUserAssignmentsCompleted(this, new GetUserAssignmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckUserAssignments", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckUserAssignments(System.Data.DataSet dSession, System.Data.DataSet dAssignments) {
            // Sends an assignments DataSet with the session; an int comes back.
            object[] results = this.Invoke("CheckUserAssignments", new object[] {
                        dSession,
                        dAssignments});
            // Unboxes the CheckUserAssignments int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUserAssignments(System.Data.DataSet dSession, System.Data.DataSet dAssignments, System.AsyncCallback callback, object asyncState) {
            // Starts CheckUserAssignments asynchronously.
            return this.BeginInvoke("CheckUserAssignments", new object[] {
                        dSession,
                        dAssignments}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCheckUserAssignments(System.IAsyncResult asyncResult) {
            // Collects the CheckUserAssignments outcome.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckUserAssignmentsAsync(System.Data.DataSet dSession, System.Data.DataSet dAssignments, object userState) {
            // Caches the CheckUserAssignments delegate.
            if ((this.CheckUserAssignmentsOperationCompleted == null)) {
                // Binds to OnCheckUserAssignmentsOperationCompleted.
                this.CheckUserAssignmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserAssignmentsOperationCompleted);
            }
            // Event-based CheckUserAssignments call.
            this.InvokeAsync("CheckUserAssignments", new object[] {
                        dSession,
                        dAssignments}, this.CheckUserAssignmentsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CheckUserAssignmentsAsync(System.Data.DataSet dSession, System.Data.DataSet dAssignments) {
            // Forwards with null userState.
            this.CheckUserAssignmentsAsync(dSession, dAssignments, null);
        }
        
        /// <summary>
        /// Completion handler for CheckUserAssignmentsAsync.
        /// </summary>
        private void OnCheckUserAssignmentsOperationCompleted(object arg) {
            // Casts to the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_CheckUserAssignmentsCompleted.
            this.raise_CheckUserAssignmentsCompleted(this, new CheckUserAssignmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SetUserAssignments", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetUserAssignments(System.Data.DataSet dSession, System.Data.DataSet dAssignments, int iUser) {
            // Same DataSet as CheckUserAssignments plus a trailing user id; here the DataSet comes
            // before the int, matching the signature order.
            object[] results = this.Invoke("SetUserAssignments", new object[] {
                        dSession,
                        dAssignments,
                        iUser});
            // Unboxes the int SetUserAssignments result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetUserAssignments(System.Data.DataSet dSession, System.Data.DataSet dAssignments, int iUser, System.AsyncCallback callback, object asyncState) {
            // Begins SetUserAssignments.
            return this.BeginInvoke("SetUserAssignments", new object[] {
                        dSession,
                        dAssignments,
                        iUser}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSetUserAssignments(System.IAsyncResult asyncResult) {
            // Waits for SetUserAssignments, rethrowing any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SetUserAssignmentsAsync(System.Data.DataSet dSession, System.Data.DataSet dAssignments, int iUser, object userState) {
            // Creates the SetUserAssignments callback once.
            if ((this.SetUserAssignmentsOperationCompleted == null)) {
                // Targets OnSetUserAssignmentsOperationCompleted.
                this.SetUserAssignmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUserAssignmentsOperationCompleted);
            }
            // Queues SetUserAssignments.
            this.InvokeAsync("SetUserAssignments", new object[] {
                        dSession,
                        dAssignments,
                        iUser}, this.SetUserAssignmentsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void SetUserAssignmentsAsync(System.Data.DataSet dSession, System.Data.DataSet dAssignments, int iUser) {
            // Null userState form.
            this.SetUserAssignmentsAsync(dSession, dAssignments, iUser, null);
        }
        
        /// <summary>
        /// Runs when SetUserAssignmentsAsync ends.
        /// </summary>
        private void OnSetUserAssignmentsOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands the typed args to raise_SetUserAssignmentsCompleted.
            this.raise_SetUserAssignmentsCompleted(this, new SetUserAssignmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FlattenAssignments", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FlattenAssignments(System.Data.DataSet dSession, int iUser) {
            // Void operation: the returned array is ignored, but a fault still throws from here.
            this.Invoke("FlattenAssignments", new object[] {
                        dSession,
                        iUser});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFlattenAssignments(System.Data.DataSet dSession, int iUser, System.AsyncCallback callback, object asyncState) {
            // Begins FlattenAssignments with session and user id.
            return this.BeginInvoke("FlattenAssignments", new object[] {
                        dSession,
                        iUser}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndFlattenAssignments(System.IAsyncResult asyncResult) {
            // No value is returned, but EndInvoke is still needed to wait for the call and to see
            // its exception.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void FlattenAssignmentsAsync(System.Data.DataSet dSession, int iUser, object userState) {
            // Lazily creates the FlattenAssignments delegate.
            if ((this.FlattenAssignmentsOperationCompleted == null)) {
                // Binds to OnFlattenAssignmentsOperationCompleted.
                this.FlattenAssignmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFlattenAssignmentsOperationCompleted);
            }
            // Queues FlattenAssignments.
            this.InvokeAsync("FlattenAssignments", new object[] {
                        dSession,
                        iUser}, this.FlattenAssignmentsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void FlattenAssignmentsAsync(System.Data.DataSet dSession, int iUser) {
            // Null userState overload.
            this.FlattenAssignmentsAsync(dSession, iUser, null);
        }
        
        /// <summary>
        /// Completion handler for FlattenAssignmentsAsync. There is no result to carry.
        /// </summary>
        private void OnFlattenAssignmentsOperationCompleted(object arg) {
            // Casts to reach Error, Cancelled and UserState.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Uses the plain AsyncCompletedEventArgs, as the void Logoff completion does, since
            // there are no Results.
            this.raise_FlattenAssignmentsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetRolesWithPermissions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRolesWithPermissions(System.Data.DataSet dSession) {
            // Sends only the session and receives roles and permissions as one DataSet.
            object[] results = this.Invoke("GetRolesWithPermissions", new object[] {
                        dSession});
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRolesWithPermissions(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Starts GetRolesWithPermissions asynchronously.
            return this.BeginInvoke("GetRolesWithPermissions", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetRolesWithPermissions(System.IAsyncResult asyncResult) {
            // Waits for GetRolesWithPermissions and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetRolesWithPermissionsAsync(System.Data.DataSet dSession, object userState) {
            // Caches the GetRolesWithPermissions delegate.
            if ((this.GetRolesWithPermissionsOperationCompleted == null)) {
                // Targets OnGetRolesWithPermissionsOperationCompleted.
                this.GetRolesWithPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRolesWithPermissionsOperationCompleted);
            }
            // Event-based GetRolesWithPermissions call.
            this.InvokeAsync("GetRolesWithPermissions", new object[] {
                        dSession}, this.GetRolesWithPermissionsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetRolesWithPermissionsAsync(System.Data.DataSet dSession) {
            // Passes null for userState.
            this.GetRolesWithPermissionsAsync(dSession, null);
        }
        
        /// <summary>
        /// Runs when GetRolesWithPermissionsAsync completes.
        /// </summary>
        private void OnGetRolesWithPermissionsOperationCompleted(object arg) {
            // Casts to the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_GetRolesWithPermissionsCompleted.
            this.raise_GetRolesWithPermissionsCompleted(this, new GetRolesWithPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateRoles", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateRoles(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Sends role changes as a DataSet diffgram alongside the session.
            object[] results = this.Invoke("UpdateRoles", new object[] {
                        dSession,
                        updateSet});
            // Unboxes the int UpdateRoles result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateRoles(System.Data.DataSet dSession, System.Data.DataSet updateSet, System.AsyncCallback callback, object asyncState) {
            // Begins UpdateRoles.
            return this.BeginInvoke("UpdateRoles", new object[] {
                        dSession,
                        updateSet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateRoles(System.IAsyncResult asyncResult) {
            // Completes UpdateRoles, rethrowing any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateRolesAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            // UpdateRoles delegate is made on first use.
            if ((this.UpdateRolesOperationCompleted == null)) {
                // Binds to OnUpdateRolesOperationCompleted.
                this.UpdateRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRolesOperationCompleted);
            }
            // Queues UpdateRoles.
            this.InvokeAsync("UpdateRoles", new object[] {
                        dSession,
                        updateSet}, this.UpdateRolesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateRolesAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Null userState form.
            this.UpdateRolesAsync(dSession, updateSet, null);
        }
        
        /// <summary>
        /// Completion handler for UpdateRolesAsync.
        /// </summary>
        private void OnUpdateRolesOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes UpdateRolesCompletedEventArgs to raise_UpdateRolesCompleted.
            this.raise_UpdateRolesCompleted(this, new UpdateRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdatePermissions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePermissions(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Same signature as UpdateRoles; only the operation string, and with it the SOAP
            // action, differs.
            object[] results = this.Invoke("UpdatePermissions", new object[] {
                        dSession,
                        updateSet});
            // Unboxes the int UpdatePermissions result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdatePermissions(System.Data.DataSet dSession, System.Data.DataSet updateSet, System.AsyncCallback callback, object asyncState) {
            // Starts UpdatePermissions asynchronously.
            return this.BeginInvoke("UpdatePermissions", new object[] {
                        dSession,
                        updateSet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdatePermissions(System.IAsyncResult asyncResult) {
            // Waits for UpdatePermissions and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePermissionsAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            // Caches the UpdatePermissions delegate.
            if ((this.UpdatePermissionsOperationCompleted == null)) {
                // Targets OnUpdatePermissionsOperationCompleted.
                this.UpdatePermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePermissionsOperationCompleted);
            }
            // Event-based UpdatePermissions call.
            this.InvokeAsync("UpdatePermissions", new object[] {
                        dSession,
                        updateSet}, this.UpdatePermissionsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdatePermissionsAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Null userState overload.
            this.UpdatePermissionsAsync(dSession, updateSet, null);
        }
        
        /// <summary>
        /// Runs when UpdatePermissionsAsync ends.
        /// </summary>
        private void OnUpdatePermissionsOperationCompleted(object arg) {
            // Casts to the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_UpdatePermissionsCompleted.
            this.raise_UpdatePermissionsCompleted(this, new UpdatePermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPreferences", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPreferences(System.Data.DataSet dSession) {
            // Fetches preferences for the session as a DataSet.
            object[] results = this.Invoke("GetPreferences", new object[] {
                        dSession});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPreferences(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Begins GetPreferences.
            return this.BeginInvoke("GetPreferences", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetPreferences(System.IAsyncResult asyncResult) {
            // Waits for GetPreferences, rethrowing any error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPreferencesAsync(System.Data.DataSet dSession, object userState) {
            // Creates the GetPreferences delegate once.
            if ((this.GetPreferencesOperationCompleted == null)) {
                // Binds to OnGetPreferencesOperationCompleted.
                this.GetPreferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPreferencesOperationCompleted);
            }
            // Queues GetPreferences.
            this.InvokeAsync("GetPreferences", new object[] {
                        dSession}, this.GetPreferencesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetPreferencesAsync(System.Data.DataSet dSession) {
            // Passes null as userState.
            this.GetPreferencesAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion handler for GetPreferencesAsync.
        /// </summary>
        private void OnGetPreferencesOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands GetPreferencesCompletedEventArgs to raise_GetPreferencesCompleted.
            this.raise_GetPreferencesCompleted(this, new GetPreferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StorePreferences", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StorePreferences(System.Data.DataSet dSession, System.Data.DataSet dPreferences) {
            // Sends a preferences DataSet named dPreferences; that name is the element name in the
            // request.
            object[] results = this.Invoke("StorePreferences", new object[] {
                        dSession,
                        dPreferences});
            // Unboxes the int StorePreferences result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStorePreferences(System.Data.DataSet dSession, System.Data.DataSet dPreferences, System.AsyncCallback callback, object asyncState) {
            // Starts StorePreferences asynchronously.
            return this.BeginInvoke("StorePreferences", new object[] {
                        dSession,
                        dPreferences}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndStorePreferences(System.IAsyncResult asyncResult) {
            // Completes StorePreferences and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StorePreferencesAsync(System.Data.DataSet dSession, System.Data.DataSet dPreferences, object userState) {
            // Caches the StorePreferences delegate.
            if ((this.StorePreferencesOperationCompleted == null)) {
                // Targets OnStorePreferencesOperationCompleted.
                this.StorePreferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStorePreferencesOperationCompleted);
            }
            // Event-based StorePreferences call.
            this.InvokeAsync("StorePreferences", new object[] {
                        dSession,
                        dPreferences}, this.StorePreferencesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void StorePreferencesAsync(System.Data.DataSet dSession, System.Data.DataSet dPreferences) {
            // Null userState overload.
            this.StorePreferencesAsync(dSession, dPreferences, null);
        }
        
        /// <summary>
        /// Runs when StorePreferencesAsync finishes.
        /// </summary>
        private void OnStorePreferencesOperationCompleted(object arg) {
            // Casts to reach results and flags.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_StorePreferencesCompleted.
            this.raise_StorePreferencesCompleted(this, new StorePreferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSystemLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSystemLock(System.Data.DataSet dSession) {
            // Sends only the session; lock information comes back as a DataSet.
            object[] results = this.Invoke("GetSystemLock", new object[] {
                        dSession});
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSystemLock(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Begins GetSystemLock.
            return this.BeginInvoke("GetSystemLock", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetSystemLock(System.IAsyncResult asyncResult) {
            // Waits for GetSystemLock and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSystemLockAsync(System.Data.DataSet dSession, object userState) {
            // Creates the GetSystemLock delegate once.
            if ((this.GetSystemLockOperationCompleted == null)) {
                // Binds to OnGetSystemLockOperationCompleted.
                this.GetSystemLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSystemLockOperationCompleted);
            }
            // Queues GetSystemLock.
            this.InvokeAsync("GetSystemLock", new object[] {
                        dSession}, this.GetSystemLockOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetSystemLockAsync(System.Data.DataSet dSession) {
            // Null userState form.
            this.GetSystemLockAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion handler for GetSystemLockAsync.
        /// </summary>
        private void OnGetSystemLockOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes GetSystemLockCompletedEventArgs to raise_GetSystemLockCompleted.
            this.raise_GetSystemLockCompleted(this, new GetSystemLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSetting(System.Data.DataSet dSession, int iSettingToGet) {
            // Sends the session and a numeric setting selector. The number is passed through
            // unchanged and interpreted only by the server.
            object[] results = this.Invoke("GetSetting", new object[] {
                        dSession,
                        iSettingToGet});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSetting(System.Data.DataSet dSession, int iSettingToGet, System.AsyncCallback callback, object asyncState) {
            // Starts GetSetting asynchronously.
            return this.BeginInvoke("GetSetting", new object[] {
                        dSession,
                        iSettingToGet}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetSetting(System.IAsyncResult asyncResult) {
            // Waits for GetSetting, rethrowing any error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSettingAsync(System.Data.DataSet dSession, int iSettingToGet, object userState) {
            // Caches the GetSetting delegate.
            if ((this.GetSettingOperationCompleted == null)) {
                // Targets OnGetSettingOperationCompleted.
                this.GetSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSettingOperationCompleted);
            }
            // Event-based GetSetting call.
            this.InvokeAsync("GetSetting", new object[] {
                        dSession,
                        iSettingToGet}, this.GetSettingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetSettingAsync(System.Data.DataSet dSession, int iSettingToGet) {
            // Passes null for userState.
            this.GetSettingAsync(dSession, iSettingToGet, null);
        }
        
        /// <summary>
        /// Runs when GetSettingAsync ends.
        /// </summary>
        private void OnGetSettingOperationCompleted(object arg) {
            // Casts to the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_GetSettingCompleted.
            this.raise_GetSettingCompleted(this, new GetSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetEntitySetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEntitySetting(System.Data.DataSet dSession, int iSettingToGet, int iTargetEntity) {
            // GetSetting plus iTargetEntity, sent as a third element after the selector.
            object[] results = this.Invoke("GetEntitySetting", new object[] {
                        dSession,
                        iSettingToGet,
                        iTargetEntity});
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEntitySetting(System.Data.DataSet dSession, int iSettingToGet, int iTargetEntity, System.AsyncCallback callback, object asyncState) {
            // Begins GetEntitySetting.
            return this.BeginInvoke("GetEntitySetting", new object[] {
                        dSession,
                        iSettingToGet,
                        iTargetEntity}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetEntitySetting(System.IAsyncResult asyncResult) {
            // Completes GetEntitySetting and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetEntitySettingAsync(System.Data.DataSet dSession, int iSettingToGet, int iTargetEntity, object userState) {
            // Creates the GetEntitySetting delegate on first use.
            if ((this.GetEntitySettingOperationCompleted == null)) {
                // Binds to OnGetEntitySettingOperationCompleted.
                this.GetEntitySettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntitySettingOperationCompleted);
            }
            // Queues GetEntitySetting.
            this.InvokeAsync("GetEntitySetting", new object[] {
                        dSession,
                        iSettingToGet,
                        iTargetEntity}, this.GetEntitySettingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetEntitySettingAsync(System.Data.DataSet dSession, int iSettingToGet, int iTargetEntity) {
            // Null userState form.
            this.GetEntitySettingAsync(dSession, iSettingToGet, iTargetEntity, null);
        }
        
        /// <summary>
        /// Completion handler for GetEntitySettingAsync.
        /// </summary>
        private void OnGetEntitySettingOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands the typed args to raise_GetEntitySettingCompleted.
            this.raise_GetEntitySettingCompleted(this, new GetEntitySettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSettings", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSettings(System.Data.DataSet dSession) {
            // Returns all settings for the session in one DataSet, with no selector argument.
            object[] results = this.Invoke("GetSettings", new object[] {
                        dSession});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSettings(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Starts GetSettings asynchronously.
            return this.BeginInvoke("GetSettings", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetSettings(System.IAsyncResult asyncResult) {
            // Waits for GetSettings and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSettingsAsync(System.Data.DataSet dSession, object userState) {
            // Caches the GetSettings delegate.
            if ((this.GetSettingsOperationCompleted == null)) {
                // Targets OnGetSettingsOperationCompleted.
                this.GetSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSettingsOperationCompleted);
            }
            // Event-based GetSettings call.
            this.InvokeAsync("GetSettings", new object[] {
                        dSession}, this.GetSettingsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetSettingsAsync(System.Data.DataSet dSession) {
            // Null userState overload.
            this.GetSettingsAsync(dSession, null);
        }
        
        /// <summary>
        /// Runs when GetSettingsAsync completes.
        /// </summary>
        private void OnGetSettingsOperationCompleted(object arg) {
            // Casts to reach results.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_GetSettingsCompleted.
            this.raise_GetSettingsCompleted(this, new GetSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreEntityIntSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreEntityIntSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, int iTargetEntity) {
            // Five arguments in order: session, setting id, enable flag, int value, target entity.
            // Three of them are ints, so the compiler cannot catch a misplaced one.
            object[] results = this.Invoke("StoreEntityIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue,
                        iTargetEntity});
            // Unboxes the int StoreEntityIntSetting result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStoreEntityIntSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, int iTargetEntity, System.AsyncCallback callback, object asyncState) {
            // Begins StoreEntityIntSetting with the same five arguments in the same order.
            return this.BeginInvoke("StoreEntityIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue,
                        iTargetEntity}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndStoreEntityIntSetting(System.IAsyncResult asyncResult) {
            // Waits for StoreEntityIntSetting, rethrowing any error.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreEntityIntSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, int iTargetEntity, object userState) {
            // Creates the StoreEntityIntSetting delegate once.
            if ((this.StoreEntityIntSettingOperationCompleted == null)) {
                // Binds to OnStoreEntityIntSettingOperationCompleted.
                this.StoreEntityIntSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreEntityIntSettingOperationCompleted);
            }
            // Queues StoreEntityIntSetting.
            this.InvokeAsync("StoreEntityIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue,
                        iTargetEntity}, this.StoreEntityIntSettingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void StoreEntityIntSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, int iTargetEntity) {
            // Null userState overload.
            this.StoreEntityIntSettingAsync(dSession, iSetting, bEnable, iValue, iTargetEntity, null);
        }
        
        /// <summary>
        /// Completion handler for StoreEntityIntSettingAsync.
        /// </summary>
        private void OnStoreEntityIntSettingOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes the typed args to raise_StoreEntityIntSettingCompleted.
            this.raise_StoreEntityIntSettingCompleted(this, new StoreEntityIntSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreIntSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreIntSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue) {
            // Same as StoreEntityIntSetting without the target entity. Four elements are sent.
            object[] results = this.Invoke("StoreIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue});
            // Unboxes the int StoreIntSetting result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStoreIntSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, System.AsyncCallback callback, object asyncState) {
            // Starts StoreIntSetting asynchronously.
            return this.BeginInvoke("StoreIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndStoreIntSetting(System.IAsyncResult asyncResult) {
            // Completes StoreIntSetting and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreIntSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, object userState) {
            // Caches the StoreIntSetting delegate.
            if ((this.StoreIntSettingOperationCompleted == null)) {
                // Targets OnStoreIntSettingOperationCompleted.
                this.StoreIntSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreIntSettingOperationCompleted);
            }
            // Event-based StoreIntSetting call.
            this.InvokeAsync("StoreIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue}, this.StoreIntSettingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void StoreIntSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue) {
            // Passes null for userState.
            this.StoreIntSettingAsync(dSession, iSetting, bEnable, iValue, null);
        }
        
        /// <summary>
        /// Runs when StoreIntSettingAsync finishes.
        /// </summary>
        private void OnStoreIntSettingOperationCompleted(object arg) {
            // Casts to the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_StoreIntSettingCompleted.
            this.raise_StoreIntSettingCompleted(this, new StoreIntSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreStringSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreStringSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue) {
            // The string counterpart of StoreIntSetting: strValue replaces the int, and a null
            // string is handed to the serializer as is.
            object[] results = this.Invoke("StoreStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue});
            // Unboxes the int StoreStringSetting result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginImportSegmentItems(System.Data.DataSet dSession, System.Data.DataTable dSegments, int iSegment, bool bIgnoreDups, bool bUseCompany, System.AsyncCallback callback, object asyncState) {
            // Sends a DataTable rather than a DataSet. Serializing a DataTable requires its
            // TableName to be set, otherwise writing the request throws InvalidOperationException.
            return this.BeginInvoke("ImportSegmentItems", new object[] {
                        dSession,
                        dSegments,
                        iSegment,
                        bIgnoreDups,
                        bUseCompany}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndImportSegmentItems(System.IAsyncResult asyncResult) {
            // Waits for ImportSegmentItems and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ImportSegmentItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSegments, int iSegment, bool bIgnoreDups, bool bUseCompany, object userState) {
            // Creates the ImportSegmentItems delegate once.
            if ((this.ImportSegmentItemsOperationCompleted == null)) {
                // Binds to OnImportSegmentItemsOperationCompleted.
                this.ImportSegmentItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportSegmentItemsOperationCompleted);
            }
            // Queues ImportSegmentItems with five positional arguments, the two bools last.
            this.InvokeAsync("ImportSegmentItems", new object[] {
                        dSession,
                        dSegments,
                        iSegment,
                        bIgnoreDups,
                        bUseCompany}, this.ImportSegmentItemsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ImportSegmentItemsAsync(System.Data.DataSet dSession, System.Data.DataTable dSegments, int iSegment, bool bIgnoreDups, bool bUseCompany) {
            // Null userState overload.
            this.ImportSegmentItemsAsync(dSession, dSegments, iSegment, bIgnoreDups, bUseCompany, null);
        }
        
        /// <summary>
        /// Completion handler for ImportSegmentItemsAsync.
        /// </summary>
        private void OnImportSegmentItemsOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands the typed args to raise_ImportSegmentItemsCompleted.
            this.raise_ImportSegmentItemsCompleted(this, new ImportSegmentItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateSegments", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateSegments(System.Data.DataSet dSession, int iSegmentSet, System.Data.DataSet updateSet, int iFilter, int iDefault, bool bUseCompany) {
            // Six arguments: session, segment set id, update DataSet, filter, default and the
            // bUseCompany flag. The order must match the signature.
            object[] results = this.Invoke("UpdateSegments", new object[] {
                        dSession,
                        iSegmentSet,
                        updateSet,
                        iFilter,
                        iDefault,
                        bUseCompany});
            // Unboxes the int UpdateSegments result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateSegments(System.Data.DataSet dSession, int iSegmentSet, System.Data.DataSet updateSet, int iFilter, int iDefault, bool bUseCompany, System.AsyncCallback callback, object asyncState) {
            // Begins UpdateSegments with all six arguments.
            return this.BeginInvoke("UpdateSegments", new object[] {
                        dSession,
                        iSegmentSet,
                        updateSet,
                        iFilter,
                        iDefault,
                        bUseCompany}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateSegments(System.IAsyncResult asyncResult) {
            // Completes UpdateSegments, rethrowing on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSegmentsAsync(System.Data.DataSet dSession, int iSegmentSet, System.Data.DataSet updateSet, int iFilter, int iDefault, bool bUseCompany, object userState) {
            // Caches the UpdateSegments delegate.
            if ((this.UpdateSegmentsOperationCompleted == null)) {
                // Targets OnUpdateSegmentsOperationCompleted.
                this.UpdateSegmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSegmentsOperationCompleted);
            }
            // Event-based UpdateSegments call.
            this.InvokeAsync("UpdateSegments", new object[] {
                        dSession,
                        iSegmentSet,
                        updateSet,
                        iFilter,
                        iDefault,
                        bUseCompany}, this.UpdateSegmentsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateSegmentsAsync(System.Data.DataSet dSession, int iSegmentSet, System.Data.DataSet updateSet, int iFilter, int iDefault, bool bUseCompany) {
            // Forwards with null userState.
            this.UpdateSegmentsAsync(dSession, iSegmentSet, updateSet, iFilter, iDefault, bUseCompany, null);
        }
        
        /// <summary>
        /// Runs when UpdateSegmentsAsync ends.
        /// </summary>
        private void OnUpdateSegmentsOperationCompleted(object arg) {
            // Casts to reach results.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes the typed args to raise_UpdateSegmentsCompleted.
            this.raise_UpdateSegmentsCompleted(this, new UpdateSegmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSegmentDefinitions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSegmentDefinitions(System.Data.DataSet dSession) {
            // Fetches segment definitions as a DataSet for the session.
            object[] results = this.Invoke("GetSegmentDefinitions", new object[] {
                        dSession});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSegmentDefinitions(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Starts GetSegmentDefinitions asynchronously.
            return this.BeginInvoke("GetSegmentDefinitions", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetSegmentDefinitions(System.IAsyncResult asyncResult) {
            // Waits for GetSegmentDefinitions and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSegmentDefinitionsAsync(System.Data.DataSet dSession, object userState) {
            // Creates the GetSegmentDefinitions delegate once.
            if ((this.GetSegmentDefinitionsOperationCompleted == null)) {
                // Binds to OnGetSegmentDefinitionsOperationCompleted.
                this.GetSegmentDefinitionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentDefinitionsOperationCompleted);
            }
            // Queues GetSegmentDefinitions.
            this.InvokeAsync("GetSegmentDefinitions", new object[] {
                        dSession}, this.GetSegmentDefinitionsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetSegmentDefinitionsAsync(System.Data.DataSet dSession) {
            // Null userState form.
            this.GetSegmentDefinitionsAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion handler for GetSegmentDefinitionsAsync.
        /// </summary>
        private void OnGetSegmentDefinitionsOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_GetSegmentDefinitionsCompleted.
            this.raise_GetSegmentDefinitionsCompleted(this, new GetSegmentDefinitionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateSegmentDefinitions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateSegmentDefinitions(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Sends definition changes as a DataSet diffgram.
            object[] results = this.Invoke("UpdateSegmentDefinitions", new object[] {
                        dSession,
                        updateSet});
            // Unboxes the int UpdateSegmentDefinitions result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateSegmentDefinitions(System.Data.DataSet dSession, System.Data.DataSet updateSet, System.AsyncCallback callback, object asyncState) {
            // Begins UpdateSegmentDefinitions.
            return this.BeginInvoke("UpdateSegmentDefinitions", new object[] {
                        dSession,
                        updateSet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateSegmentDefinitions(System.IAsyncResult asyncResult) {
            // Completes UpdateSegmentDefinitions and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSegmentDefinitionsAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            // Caches the UpdateSegmentDefinitions delegate.
            if ((this.UpdateSegmentDefinitionsOperationCompleted == null)) {
                // Targets OnUpdateSegmentDefinitionsOperationCompleted.
                this.UpdateSegmentDefinitionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSegmentDefinitionsOperationCompleted);
            }
            // Event-based UpdateSegmentDefinitions call.
            this.InvokeAsync("UpdateSegmentDefinitions", new object[] {
                        dSession,
                        updateSet}, this.UpdateSegmentDefinitionsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void UpdateSegmentDefinitionsAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Null userState overload.
            this.UpdateSegmentDefinitionsAsync(dSession, updateSet, null);
        }
        
        /// <summary>
        /// Runs when UpdateSegmentDefinitionsAsync completes.
        /// </summary>
        private void OnUpdateSegmentDefinitionsOperationCompleted(object arg) {
            // Casts to the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands the typed args to raise_UpdateSegmentDefinitionsCompleted.
            this.raise_UpdateSegmentDefinitionsCompleted(this, new UpdateSegmentDefinitionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RunCalculation", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RunCalculation(string strFormula) {
            // Sends a single formula string with no session DataSet. The answer also comes back as
            // a string.
            object[] results = this.Invoke("RunCalculation", new object[] {
                        strFormula});
            // Reference cast, so a missing or nil result arrives as null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRunCalculation(string strFormula, System.AsyncCallback callback, object asyncState) {
            // Starts RunCalculation asynchronously.
            return this.BeginInvoke("RunCalculation", new object[] {
                        strFormula}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRunCalculation(System.IAsyncResult asyncResult) {
            // Waits for RunCalculation and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RunCalculationAsync(string strFormula, object userState) {
            // Creates the RunCalculation delegate once.
            if ((this.RunCalculationOperationCompleted == null)) {
                // Binds to OnRunCalculationOperationCompleted.
                this.RunCalculationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRunCalculationOperationCompleted);
            }
            // Queues RunCalculation.
            this.InvokeAsync("RunCalculation", new object[] {
                        strFormula}, this.RunCalculationOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void RunCalculationAsync(string strFormula) {
            // Passes null for userState.
            this.RunCalculationAsync(strFormula, null);
        }
        
        /// <summary>
        /// Completion handler for RunCalculationAsync.
        /// </summary>
        private void OnRunCalculationOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_RunCalculationCompleted.
            this.raise_RunCalculationCompleted(this, new RunCalculationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PublishReport", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PublishReport(System.Data.DataSet dSession, int iReportID, decimal runDate, int iPublishFolder, bool bChartView, string strDisplayName) {
            // Six arguments. runDate is a decimal and is serialized as xsd:decimal text, so it
            // passes through without floating-point rounding.
            object[] results = this.Invoke("PublishReport", new object[] {
                        dSession,
                        iReportID,
                        runDate,
                        iPublishFolder,
                        bChartView,
                        strDisplayName});
            // Unboxes the int PublishReport result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublishReport(System.Data.DataSet dSession, int iReportID, decimal runDate, int iPublishFolder, bool bChartView, string strDisplayName, System.AsyncCallback callback, object asyncState) {
            // Begins PublishReport with the same six arguments.
            return this.BeginInvoke("PublishReport", new object[] {
                        dSession,
                        iReportID,
                        runDate,
                        iPublishFolder,
                        bChartView,
                        strDisplayName}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndPublishReport(System.IAsyncResult asyncResult) {
            // Completes PublishReport, rethrowing any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void PublishReportAsync(System.Data.DataSet dSession, int iReportID, decimal runDate, int iPublishFolder, bool bChartView, string strDisplayName, object userState) {
            // Caches the PublishReport delegate.
            if ((this.PublishReportOperationCompleted == null)) {
                // Targets OnPublishReportOperationCompleted.
                this.PublishReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishReportOperationCompleted);
            }
            // Event-based PublishReport call.
            this.InvokeAsync("PublishReport", new object[] {
                        dSession,
                        iReportID,
                        runDate,
                        iPublishFolder,
                        bChartView,
                        strDisplayName}, this.PublishReportOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void PublishReportAsync(System.Data.DataSet dSession, int iReportID, decimal runDate, int iPublishFolder, bool bChartView, string strDisplayName) {
            // Null userState overload.
            this.PublishReportAsync(dSession, iReportID, runDate, iPublishFolder, bChartView, strDisplayName, null);
        }
        
        /// <summary>
        /// Runs when PublishReportAsync ends.
        /// </summary>
        private void OnPublishReportOperationCompleted(object arg) {
            // Casts to reach results.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes the typed args to raise_PublishReportCompleted.
            this.raise_PublishReportCompleted(this, new PublishReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        public void CheckPayGradeUsageAsync(System.Data.DataSet dSession, int iInputDef, System.Guid pgUID, object userState) {
            // Creates the CheckPayGradeUsage delegate on the first event-based call.
            if ((this.CheckPayGradeUsageOperationCompleted == null)) {
                // Binds to OnCheckPayGradeUsageOperationCompleted.
                this.CheckPayGradeUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckPayGradeUsageOperationCompleted);
            }
            // Sends a System.Guid, which the serializer writes in its standard hyphenated text
            // form, after the session and an int.
            this.InvokeAsync("CheckPayGradeUsage", new object[] {
                        dSession,
                        iInputDef,
                        pgUID}, this.CheckPayGradeUsageOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CheckPayGradeUsageAsync(System.Data.DataSet dSession, int iInputDef, System.Guid pgUID) {
            // Forwards with null userState.
            this.CheckPayGradeUsageAsync(dSession, iInputDef, pgUID, null);
        }
        
        /// <summary>
        /// Completion handler for CheckPayGradeUsageAsync.
        /// </summary>
        private void OnCheckPayGradeUsageOperationCompleted(object arg) {
            // Reads the completion data.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands the typed args to raise_CheckPayGradeUsageCompleted.
            this.raise_CheckPayGradeUsageCompleted(this, new CheckPayGradeUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CheckCapitalTypeUsage", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckCapitalTypeUsage(System.Data.DataSet dSession, int iInputDef, System.Guid ctUID) {
            // Same shape as the pay-grade check, but with ctUID as the Guid and a blocking call.
            object[] results = this.Invoke("CheckCapitalTypeUsage", new object[] {
                        dSession,
                        iInputDef,
                        ctUID});
            // Unboxes the int CheckCapitalTypeUsage result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckCapitalTypeUsage(System.Data.DataSet dSession, int iInputDef, System.Guid ctUID, System.AsyncCallback callback, object asyncState) {
            // Begins CheckCapitalTypeUsage.
            return this.BeginInvoke("CheckCapitalTypeUsage", new object[] {
                        dSession,
                        iInputDef,
                        ctUID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCheckCapitalTypeUsage(System.IAsyncResult asyncResult) {
            // Waits for CheckCapitalTypeUsage and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckCapitalTypeUsageAsync(System.Data.DataSet dSession, int iInputDef, System.Guid ctUID, object userState) {
            // Caches the CheckCapitalTypeUsage delegate.
            if ((this.CheckCapitalTypeUsageOperationCompleted == null)) {
                // Targets OnCheckCapitalTypeUsageOperationCompleted.
                this.CheckCapitalTypeUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCapitalTypeUsageOperationCompleted);
            }
            // Event-based CheckCapitalTypeUsage call.
            this.InvokeAsync("CheckCapitalTypeUsage", new object[] {
                        dSession,
                        iInputDef,
                        ctUID}, this.CheckCapitalTypeUsageOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void CheckCapitalTypeUsageAsync(System.Data.DataSet dSession, int iInputDef, System.Guid ctUID) {
            // Null userState form.
            this.CheckCapitalTypeUsageAsync(dSession, iInputDef, ctUID, null);
        }
        
        /// <summary>
        /// Runs when CheckCapitalTypeUsageAsync completes.
        /// </summary>
        private void OnCheckCapitalTypeUsageOperationCompleted(object arg) {
            // Casts to the framework's args.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the typed args to raise_CheckCapitalTypeUsageCompleted.
            this.raise_CheckCapitalTypeUsageCompleted(this, new CheckCapitalTypeUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReleaseInputTempData", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReleaseInputTempData(System.Data.DataSet dSession, int iInputID, decimal runDate) {
            // Void operation taking session, input id and a decimal runDate. Errors still throw
            // from Invoke.
            this.Invoke("ReleaseInputTempData", new object[] {
                        dSession,
                        iInputID,
                        runDate});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReleaseInputTempData(System.Data.DataSet dSession, int iInputID, decimal runDate, System.AsyncCallback callback, object asyncState) {
            // Begins ReleaseInputTempData.
            return this.BeginInvoke("ReleaseInputTempData", new object[] {
                        dSession,
                        iInputID,
                        runDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndReleaseInputTempData(System.IAsyncResult asyncResult) {
            // EndInvoke returns nothing useful here but waits and rethrows any failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ReleaseInputTempDataAsync(System.Data.DataSet dSession, int iInputID, decimal runDate, object userState) {
            // Creates the ReleaseInputTempData delegate once.
            if ((this.ReleaseInputTempDataOperationCompleted == null)) {
                // Binds to OnReleaseInputTempDataOperationCompleted.
                this.ReleaseInputTempDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseInputTempDataOperationCompleted);
            }
            // Queues ReleaseInputTempData.
            this.InvokeAsync("ReleaseInputTempData", new object[] {
                        dSession,
                        iInputID,
                        runDate}, this.ReleaseInputTempDataOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ReleaseInputTempDataAsync(System.Data.DataSet dSession, int iInputID, decimal runDate) {
            // Passes null for userState.
            this.ReleaseInputTempDataAsync(dSession, iInputID, runDate, null);
        }
        
        /// <summary>
        /// Completion handler for ReleaseInputTempDataAsync; there is no result to expose.
        /// </summary>
        private void OnReleaseInputTempDataOperationCompleted(object arg) {
            // Reads Error, Cancelled and UserState.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Uses plain AsyncCompletedEventArgs because the operation is void.
            this.raise_ReleaseInputTempDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
        
        /// <summary>
        /// Unlike the raise_-based handlers above, this one reads the event field directly and
        /// skips all work when nobody is subscribed.
        /// </summary>
        private void OnGetUsersByLicenseTypeOperationCompleted(object arg) {
            // With no subscriber the typed args are never built, so a failed GetUsersByLicenseType
            // call goes unobserved.
            if ((this.GetUsersByLicenseTypeCompleted != null)) {
                // Cast happens only after a subscriber is known to exist.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Invokes the event delegate with this proxy as sender.
                this.GetUsersByLicenseTypeCompleted(this, new GetUsersByLicenseTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetEvents", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEvents(System.Data.DataSet dSession) {
            // Fetches events for the session as a DataSet.
            object[] results = this.Invoke("GetEvents", new object[] {
                        dSession});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEvents(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Starts GetEvents asynchronously.
            return this.BeginInvoke("GetEvents", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetEvents(System.IAsyncResult asyncResult) {
            // Waits for GetEvents and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventsAsync(System.Data.DataSet dSession, object userState) {
            // Creates the GetEvents delegate once.
            if ((this.GetEventsOperationCompleted == null)) {
                // Binds to OnGetEventsOperationCompleted.
                this.GetEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventsOperationCompleted);
            }
            // Queues GetEvents.
            this.InvokeAsync("GetEvents", new object[] {
                        dSession}, this.GetEventsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetEventsAsync(System.Data.DataSet dSession) {
            // Null userState overload.
            this.GetEventsAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion handler that raises GetEventsCompleted itself rather than going through a
        /// raise_ helper.
        /// </summary>
        private void OnGetEventsOperationCompleted(object arg) {
            // When nothing is subscribed, the result and any error are dropped.
            if ((this.GetEventsCompleted != null)) {
                // Cast is done only for a subscribed event.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires GetEventsCompleted with the typed args.
                this.GetEventsCompleted(this, new GetEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ClearEvents", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearEvents(System.Data.DataSet dSession, bool bClearAll, decimal deleteFromDate) {
            // Sends the session, the bClearAll flag and a decimal deleteFromDate; an int comes
            // back.
            object[] results = this.Invoke("ClearEvents", new object[] {
                        dSession,
                        bClearAll,
                        deleteFromDate});
            // Unboxes the int ClearEvents result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginClearEvents(System.Data.DataSet dSession, bool bClearAll, decimal deleteFromDate, System.AsyncCallback callback, object asyncState) {
            // Begins ClearEvents.
            return this.BeginInvoke("ClearEvents", new object[] {
                        dSession,
                        bClearAll,
                        deleteFromDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndClearEvents(System.IAsyncResult asyncResult) {
            // Completes ClearEvents, rethrowing on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ClearEventsAsync(System.Data.DataSet dSession, bool bClearAll, decimal deleteFromDate, object userState) {
            // Caches the ClearEvents delegate.
            if ((this.ClearEventsOperationCompleted == null)) {
                // Targets OnClearEventsOperationCompleted.
                this.ClearEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearEventsOperationCompleted);
            }
            // Event-based ClearEvents call.
            this.InvokeAsync("ClearEvents", new object[] {
                        dSession,
                        bClearAll,
                        deleteFromDate}, this.ClearEventsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ClearEventsAsync(System.Data.DataSet dSession, bool bClearAll, decimal deleteFromDate) {
            // Passes null for userState.
            this.ClearEventsAsync(dSession, bClearAll, deleteFromDate, null);
        }
        
        /// <summary>
        /// Completion handler raising ClearEventsCompleted directly.
        /// </summary>
        private void OnClearEventsOperationCompleted(object arg) {
            // Skips work entirely if no handler is attached.
            if ((this.ClearEventsCompleted != null)) {
                // Reads the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires ClearEventsCompleted.
                this.ClearEventsCompleted(this, new ClearEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetActivities", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetActivities(System.Data.DataSet dSession) {
            // Fetches activities for the session.
            object[] results = this.Invoke("GetActivities", new object[] {
                        dSession});
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetActivities(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Starts GetActivities asynchronously.
            return this.BeginInvoke("GetActivities", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetActivities(System.IAsyncResult asyncResult) {
            // Waits for GetActivities and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetActivitiesAsync(System.Data.DataSet dSession, object userState) {
            // Creates the GetActivities delegate once.
            if ((this.GetActivitiesOperationCompleted == null)) {
                // Binds to OnGetActivitiesOperationCompleted.
                this.GetActivitiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActivitiesOperationCompleted);
            }
            // Queues GetActivities.
            this.InvokeAsync("GetActivities", new object[] {
                        dSession}, this.GetActivitiesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetActivitiesAsync(System.Data.DataSet dSession) {
            // Null userState form.
            this.GetActivitiesAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion handler that raises GetActivitiesCompleted itself.
        /// </summary>
        private void OnGetActivitiesOperationCompleted(object arg) {
            // An unsubscribed event means the outcome is discarded.
            if ((this.GetActivitiesCompleted != null)) {
                // Casts the framework argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires GetActivitiesCompleted with typed args.
                this.GetActivitiesCompleted(this, new GetActivitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ClearActivities", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearActivities(System.Data.DataSet dSession, bool bClearAll, decimal deleteFromDate) {
            // Same parameter list as ClearEvents, aimed at the ClearActivities operation.
            object[] results = this.Invoke("ClearActivities", new object[] {
                        dSession,
                        bClearAll,
                        deleteFromDate});
            // Unboxes the int ClearActivities result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginClearActivities(System.Data.DataSet dSession, bool bClearAll, decimal deleteFromDate, System.AsyncCallback callback, object asyncState) {
            // Begins ClearActivities.
            return this.BeginInvoke("ClearActivities", new object[] {
                        dSession,
                        bClearAll,
                        deleteFromDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndClearActivities(System.IAsyncResult asyncResult) {
            // Completes ClearActivities and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ClearActivitiesAsync(System.Data.DataSet dSession, bool bClearAll, decimal deleteFromDate, object userState) {
            // Caches the ClearActivities delegate.
            if ((this.ClearActivitiesOperationCompleted == null)) {
                // Targets OnClearActivitiesOperationCompleted.
                this.ClearActivitiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearActivitiesOperationCompleted);
            }
            // Event-based ClearActivities call.
            this.InvokeAsync("ClearActivities", new object[] {
                        dSession,
                        bClearAll,
                        deleteFromDate}, this.ClearActivitiesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ClearActivitiesAsync(System.Data.DataSet dSession, bool bClearAll, decimal deleteFromDate) {
            // Null userState overload.
            this.ClearActivitiesAsync(dSession, bClearAll, deleteFromDate, null);
        }
        
        /// <summary>
        /// Completion handler raising ClearActivitiesCompleted directly.
        /// </summary>
        private void OnClearActivitiesOperationCompleted(object arg) {
            // Does nothing when no handler is attached.
            if ((this.ClearActivitiesCompleted != null)) {
                // Reads the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires ClearActivitiesCompleted.
                this.ClearActivitiesCompleted(this, new ClearActivitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/PrepareFeedbackSubmission", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrepareFeedbackSubmission(System.Data.DataSet dSession, System.Data.DataSet dReport) {
            // Sends a report DataSet with the session and gets a string back.
            object[] results = this.Invoke("PrepareFeedbackSubmission", new object[] {
                        dSession,
                        dReport});
            // Reference cast to string; null passes through.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPrepareFeedbackSubmission(System.Data.DataSet dSession, System.Data.DataSet dReport, System.AsyncCallback callback, object asyncState) {
            // Starts PrepareFeedbackSubmission asynchronously.
            return this.BeginInvoke("PrepareFeedbackSubmission", new object[] {
                        dSession,
                        dReport}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndPrepareFeedbackSubmission(System.IAsyncResult asyncResult) {
            // Waits for PrepareFeedbackSubmission and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void PrepareFeedbackSubmissionAsync(System.Data.DataSet dSession, System.Data.DataSet dReport, object userState) {
            // Creates the PrepareFeedbackSubmission delegate once.
            if ((this.PrepareFeedbackSubmissionOperationCompleted == null)) {
                // Binds to OnPrepareFeedbackSubmissionOperationCompleted.
                this.PrepareFeedbackSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareFeedbackSubmissionOperationCompleted);
            }
            // Queues PrepareFeedbackSubmission.
            this.InvokeAsync("PrepareFeedbackSubmission", new object[] {
                        dSession,
                        dReport}, this.PrepareFeedbackSubmissionOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void PrepareFeedbackSubmissionAsync(System.Data.DataSet dSession, System.Data.DataSet dReport) {
            // Passes null for userState.
            this.PrepareFeedbackSubmissionAsync(dSession, dReport, null);
        }
        
        /// <summary>
        /// Completion handler raising PrepareFeedbackSubmissionCompleted itself.
        /// </summary>
        private void OnPrepareFeedbackSubmissionOperationCompleted(object arg) {
            // Skipped entirely without a subscriber.
            if ((this.PrepareFeedbackSubmissionCompleted != null)) {
                // Casts the framework argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires PrepareFeedbackSubmissionCompleted.
                this.PrepareFeedbackSubmissionCompleted(this, new PrepareFeedbackSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ReportABug", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReportABug(System.Data.DataSet dSession, System.Data.DataSet reportSet, int iBugReport) {
            // Sends a report DataSet and an int; the int result comes back on the next line.
            object[] results = this.Invoke("ReportABug", new object[] {
                        dSession,
                        reportSet,
                        iBugReport});
            // Unboxes the int ReportABug result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReportABug(System.Data.DataSet dSession, System.Data.DataSet reportSet, int iBugReport, System.AsyncCallback callback, object asyncState) {
            // Begins ReportABug.
            return this.BeginInvoke("ReportABug", new object[] {
                        dSession,
                        reportSet,
                        iBugReport}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndReportABug(System.IAsyncResult asyncResult) {
            // Completes ReportABug, rethrowing on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReportABugAsync(System.Data.DataSet dSession, System.Data.DataSet reportSet, int iBugReport, object userState) {
            // Caches the ReportABug delegate.
            if ((this.ReportABugOperationCompleted == null)) {
                // Targets OnReportABugOperationCompleted.
                this.ReportABugOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportABugOperationCompleted);
            }
            // Event-based ReportABug call.
            this.InvokeAsync("ReportABug", new object[] {
                        dSession,
                        reportSet,
                        iBugReport}, this.ReportABugOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void ReportABugAsync(System.Data.DataSet dSession, System.Data.DataSet reportSet, int iBugReport) {
            // Null userState overload.
            this.ReportABugAsync(dSession, reportSet, iBugReport, null);
        }
        
        /// <summary>
        /// Completion handler raising ReportABugCompleted directly.
        /// </summary>
        private void OnReportABugOperationCompleted(object arg) {
            // No subscriber means no args are built.
            if ((this.ReportABugCompleted != null)) {
                // Reads the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires ReportABugCompleted.
                this.ReportABugCompleted(this, new ReportABugCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDashboard", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDashboard(System.Data.DataSet dSession, int iType, int iRole) {
            // Sends the session, a type and a role id; a DataSet comes back.
            object[] results = this.Invoke("GetDashboard", new object[] {
                        dSession,
                        iType,
                        iRole});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDashboard(System.Data.DataSet dSession, int iType, int iRole, System.AsyncCallback callback, object asyncState) {
            // Starts GetDashboard asynchronously.
            return this.BeginInvoke("GetDashboard", new object[] {
                        dSession,
                        iType,
                        iRole}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetDashboard(System.IAsyncResult asyncResult) {
            // Waits for GetDashboard and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDashboardAsync(System.Data.DataSet dSession, int iType, int iRole, object userState) {
            // Creates the GetDashboard delegate once.
            if ((this.GetDashboardOperationCompleted == null)) {
                // Binds to OnGetDashboardOperationCompleted.
                this.GetDashboardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDashboardOperationCompleted);
            }
            // Queues GetDashboard.
            this.InvokeAsync("GetDashboard", new object[] {
                        dSession,
                        iType,
                        iRole}, this.GetDashboardOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetDashboardAsync(System.Data.DataSet dSession, int iType, int iRole) {
            // Null userState form.
            this.GetDashboardAsync(dSession, iType, iRole, null);
        }
        
        /// <summary>
        /// Completion handler raising GetDashboardCompleted itself.
        /// </summary>
        private void OnGetDashboardOperationCompleted(object arg) {
            // Outcome is dropped when nobody listens.
            if ((this.GetDashboardCompleted != null)) {
                // Casts the framework argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires GetDashboardCompleted.
                this.GetDashboardCompleted(this, new GetDashboardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SaveDashboard", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveDashboard(System.Data.DataSet dSession, int iType, System.Data.DataSet dDashboard) {
            // The type id comes before the dashboard DataSet here, the reverse of the
            // DataSet-then-int order in SetUserAssignments.
            object[] results = this.Invoke("SaveDashboard", new object[] {
                        dSession,
                        iType,
                        dDashboard});
            // Unboxes the int SaveDashboard result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveDashboard(System.Data.DataSet dSession, int iType, System.Data.DataSet dDashboard, System.AsyncCallback callback, object asyncState) {
            // Begins SaveDashboard.
            return this.BeginInvoke("SaveDashboard", new object[] {
                        dSession,
                        iType,
                        dDashboard}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSaveDashboard(System.IAsyncResult asyncResult) {
            // Completes SaveDashboard and rethrows on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveDashboardAsync(System.Data.DataSet dSession, int iType, System.Data.DataSet dDashboard, object userState) {
            // Caches the SaveDashboard delegate.
            if ((this.SaveDashboardOperationCompleted == null)) {
                // Targets OnSaveDashboardOperationCompleted.
                this.SaveDashboardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDashboardOperationCompleted);
            }
            // Event-based SaveDashboard call.
            this.InvokeAsync("SaveDashboard", new object[] {
                        dSession,
                        iType,
                        dDashboard}, this.SaveDashboardOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void SaveDashboardAsync(System.Data.DataSet dSession, int iType, System.Data.DataSet dDashboard) {
            // Passes null for userState.
            this.SaveDashboardAsync(dSession, iType, dDashboard, null);
        }
        
        /// <summary>
        /// Completion handler raising SaveDashboardCompleted directly.
        /// </summary>
        private void OnSaveDashboardOperationCompleted(object arg) {
            // Skips work without a handler.
            if ((this.SaveDashboardCompleted != null)) {
                // Reads the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires SaveDashboardCompleted.
                this.SaveDashboardCompleted(this, new SaveDashboardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DoValidateLines", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet DoValidateLines(System.Data.DataSet dSession, int iSet, int iScenario) {
            // Sends set and scenario ids; the answer is a DataSet.
            object[] results = this.Invoke("DoValidateLines", new object[] {
                        dSession,
                        iSet,
                        iScenario});
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDoValidateLines(System.Data.DataSet dSession, int iSet, int iScenario, System.AsyncCallback callback, object asyncState) {
            // Starts DoValidateLines asynchronously.
            return this.BeginInvoke("DoValidateLines", new object[] {
                        dSession,
                        iSet,
                        iScenario}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndDoValidateLines(System.IAsyncResult asyncResult) {
            // Waits for DoValidateLines and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void DoValidateLinesAsync(System.Data.DataSet dSession, int iSet, int iScenario, object userState) {
            // Creates the DoValidateLines delegate once.
            if ((this.DoValidateLinesOperationCompleted == null)) {
                // Binds to OnDoValidateLinesOperationCompleted.
                this.DoValidateLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoValidateLinesOperationCompleted);
            }
            // Queues DoValidateLines.
            this.InvokeAsync("DoValidateLines", new object[] {
                        dSession,
                        iSet,
                        iScenario}, this.DoValidateLinesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DoValidateLinesAsync(System.Data.DataSet dSession, int iSet, int iScenario) {
            // Null userState overload.
            this.DoValidateLinesAsync(dSession, iSet, iScenario, null);
        }
        
        /// <summary>
        /// Completion handler raising DoValidateLinesCompleted itself.
        /// </summary>
        private void OnDoValidateLinesOperationCompleted(object arg) {
            // Nothing happens if no handler is attached.
            if ((this.DoValidateLinesCompleted != null)) {
                // Casts the framework argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires DoValidateLinesCompleted.
                this.DoValidateLinesCompleted(this, new DoValidateLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportGroupsList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportGroupsList(System.Data.DataSet dSession) {
            // Fetches the report group list as a DataSet.
            object[] results = this.Invoke("GetReportGroupsList", new object[] {
                        dSession});
            // Casts the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetReportGroupsList(System.Data.DataSet dSession, System.AsyncCallback callback, object asyncState) {
            // Begins GetReportGroupsList.
            return this.BeginInvoke("GetReportGroupsList", new object[] {
                        dSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetReportGroupsList(System.IAsyncResult asyncResult) {
            // Completes GetReportGroupsList, rethrowing on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetReportGroupsListAsync(System.Data.DataSet dSession, object userState) {
            // Caches the GetReportGroupsList delegate.
            if ((this.GetReportGroupsListOperationCompleted == null)) {
                // Targets OnGetReportGroupsListOperationCompleted.
                this.GetReportGroupsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportGroupsListOperationCompleted);
            }
            // Event-based GetReportGroupsList call.
            this.InvokeAsync("GetReportGroupsList", new object[] {
                        dSession}, this.GetReportGroupsListOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetReportGroupsListAsync(System.Data.DataSet dSession) {
            // Passes null for userState.
            this.GetReportGroupsListAsync(dSession, null);
        }
        
        /// <summary>
        /// Completion handler raising GetReportGroupsListCompleted directly.
        /// </summary>
        private void OnGetReportGroupsListOperationCompleted(object arg) {
            // Dropped if unsubscribed.
            if ((this.GetReportGroupsListCompleted != null)) {
                // Reads the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires GetReportGroupsListCompleted.
                this.GetReportGroupsListCompleted(this, new GetReportGroupsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetReportGroup", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportGroup(System.Data.DataSet dSession, int iGroup, bool bLock) {
            // Sends a group id and the bLock flag; the bool travels as true or false text.
            object[] results = this.Invoke("GetReportGroup", new object[] {
                        dSession,
                        iGroup,
                        bLock});
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetReportGroup(System.Data.DataSet dSession, int iGroup, bool bLock, System.AsyncCallback callback, object asyncState) {
            // Starts GetReportGroup asynchronously.
            return this.BeginInvoke("GetReportGroup", new object[] {
                        dSession,
                        iGroup,
                        bLock}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetReportGroup(System.IAsyncResult asyncResult) {
            // Waits for GetReportGroup and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetReportGroupAsync(System.Data.DataSet dSession, int iGroup, bool bLock, object userState) {
            // Creates the GetReportGroup delegate once.
            if ((this.GetReportGroupOperationCompleted == null)) {
                // Binds to OnGetReportGroupOperationCompleted.
                this.GetReportGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportGroupOperationCompleted);
            }
            // Queues GetReportGroup.
            this.InvokeAsync("GetReportGroup", new object[] {
                        dSession,
                        iGroup,
                        bLock}, this.GetReportGroupOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GetReportGroupAsync(System.Data.DataSet dSession, int iGroup, bool bLock) {
            // Null userState form.
            this.GetReportGroupAsync(dSession, iGroup, bLock, null);
        }
        
        /// <summary>
        /// Completion handler raising GetReportGroupCompleted itself.
        /// </summary>
        private void OnGetReportGroupOperationCompleted(object arg) {
            // No subscriber, no args.
            if ((this.GetReportGroupCompleted != null)) {
                // Casts the framework argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires GetReportGroupCompleted.
                this.GetReportGroupCompleted(this, new GetReportGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AddReportGroup", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddReportGroup(System.Data.DataSet dSession, string strName, string strLabel) {
            // Sends a name and a label string with the session; an int comes back.
            object[] results = this.Invoke("AddReportGroup", new object[] {
                        dSession,
                        strName,
                        strLabel});
            // Unboxes the int AddReportGroup result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddReportGroup(System.Data.DataSet dSession, string strName, string strLabel, System.AsyncCallback callback, object asyncState) {
            // Begins AddReportGroup.
            return this.BeginInvoke("AddReportGroup", new object[] {
                        dSession,
                        strName,
                        strLabel}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndAddReportGroup(System.IAsyncResult asyncResult) {
            // Completes AddReportGroup, rethrowing on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddReportGroupAsync(System.Data.DataSet dSession, string strName, string strLabel, object userState) {
            // Caches the AddReportGroup delegate.
            if ((this.AddReportGroupOperationCompleted == null)) {
                // Targets OnAddReportGroupOperationCompleted.
                this.AddReportGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddReportGroupOperationCompleted);
            }
            // Event-based AddReportGroup call.
            this.InvokeAsync("AddReportGroup", new object[] {
                        dSession,
                        strName,
                        strLabel}, this.AddReportGroupOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void AddReportGroupAsync(System.Data.DataSet dSession, string strName, string strLabel) {
            // Null userState overload.
            this.AddReportGroupAsync(dSession, strName, strLabel, null);
        }
        
        /// <summary>
        /// Completion handler raising AddReportGroupCompleted directly.
        /// </summary>
        private void OnAddReportGroupOperationCompleted(object arg) {
            // Skips work without a handler.
            if ((this.AddReportGroupCompleted != null)) {
                // Reads the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires AddReportGroupCompleted.
                this.AddReportGroupCompleted(this, new AddReportGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteReportGroup", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteReportGroup(System.Data.DataSet dSession, int iGroup) {
            // Sends only the session and group id.
            object[] results = this.Invoke("DeleteReportGroup", new object[] {
                        dSession,
                        iGroup});
            // Unboxes the int DeleteReportGroup result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteReportGroup(System.Data.DataSet dSession, int iGroup, System.AsyncCallback callback, object asyncState) {
            // Starts DeleteReportGroup asynchronously.
            return this.BeginInvoke("DeleteReportGroup", new object[] {
                        dSession,
                        iGroup}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteReportGroup(System.IAsyncResult asyncResult) {
            // Waits for DeleteReportGroup and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReportGroupAsync(System.Data.DataSet dSession, int iGroup, object userState) {
            // Creates the DeleteReportGroup delegate once.
            if ((this.DeleteReportGroupOperationCompleted == null)) {
                // Binds to OnDeleteReportGroupOperationCompleted.
                this.DeleteReportGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportGroupOperationCompleted);
            }
            // Queues DeleteReportGroup.
            this.InvokeAsync("DeleteReportGroup", new object[] {
                        dSession,
                        iGroup}, this.DeleteReportGroupOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void DeleteReportGroupAsync(System.Data.DataSet dSession, int iGroup) {
            // Passes null for userState.
            this.DeleteReportGroupAsync(dSession, iGroup, null);
        }
        
        /// <summary>
        /// Completion handler raising DeleteReportGroupCompleted itself.
        /// </summary>
        private void OnDeleteReportGroupOperationCompleted(object arg) {
            // Outcome is dropped when nobody listens.
            if ((this.DeleteReportGroupCompleted != null)) {
                // Casts the framework argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires DeleteReportGroupCompleted.
                this.DeleteReportGroupCompleted(this, new DeleteReportGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCatalogView", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCatalogView(System.Data.DataSet dSession) {
            // Blocking call that sends the session and returns the catalog view as a DataSet.
            object[] results = this.Invoke("GetCatalogView", new object[] {
                        dSession});
            // Reference cast to DataSet; a null result stays null.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
