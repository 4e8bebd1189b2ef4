/*
 * Turns each remote SOAP operation into local methods on DalsaNex, and every public operation here
 * takes a session DataSet as its first argument. The blocking form packs its arguments into an
 * object array in parameter order and passes it to the base class Invoke under the operation name.
 * It then unboxes the first result element as a DataSet or an int. The asynchronous form creates
 * one SendOrPostCallback per operation on first use and keeps it in a field, then passes the same
 * array to InvokeAsync. When the call finishes, that callback wraps the base class's
 * InvokeCompletedEventArgs in the operation's own event args and raises the matching Completed
 * event.
 */
#pragma warning disable 1591

namespace ProsperoIntegrationSchedulerService.TorviTo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs on completion of an asynchronous GetDetailColumns call. The arg is the
        /// InvokeCompletedEventArgs that the base class posts through the callback. When
        /// GetDetailColumnsCompleted has no subscriber, nothing is raised, so the result and any
        /// error or cancellation are dropped silently.
        /// </summary>
        private void OnGetDetailColumnsOperationCompleted(object arg) {
            if ((this.GetDetailColumnsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed on unchanged, so a handler
                // sees exactly what the base class recorded, including the whole result array
                // rather than only its first element.
                this.GetDetailColumnsCompleted(this, new GetDetailColumnsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first attribute argument becomes the SOAPAction header. With Literal use and Wrapped
        /// style, the XmlSerializer writes the parameters as children of a single element named
        /// after the operation in the request namespace, and it expects the reply wrapped the same
        /// way in the response namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetColors", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetColors(System.Data.DataSet dSession) {
            // Invoke blocks the calling thread until the reply is read. A server fault surfaces as
            // a SoapException instead of a result. The string must equal this method's own name,
            // because the base class finds the serialization metadata for the call by that name.
            object[] results = this.Invoke("GetColors", new object[] {
                        dSession});
            // The return value is the first element of the result array. A DataSet cast lets a
            // null reply through as null, so callers should expect null as well as an empty
            // DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completed event cannot tell apart several GetColors
        /// calls started this way.
        /// </summary>
        public void GetColorsAsync(System.Data.DataSet dSession) {
            this.GetColorsAsync(dSession, null);
        }
        
        /// <summary>
        /// The callback field is filled only on the first asynchronous call and reused afterward.
        /// Every later GetColors call therefore shares one delegate instance.
        /// </summary>
        public void GetColorsAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetColorsOperationCompleted == null)) {
                this.GetColorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColorsOperationCompleted);
            }
            // InvokeAsync returns at once. The completion is posted through the synchronization
            // context that was current when the call started, and with no such context, as in a
            // service, it runs on a thread-pool thread. Because InvokeAsync uses the metadata of
            // the blocking GetColors method, the argument array must match that method's
            // parameters.
            this.InvokeAsync("GetColors", new object[] {
                        dSession}, this.GetColorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the untyped arg into GetColorsCompletedEventArgs. The raise happens only while
        /// GetColorsCompleted has a handler attached at the moment the completion arrives.
        /// </summary>
        private void OnGetColorsOperationCompleted(object arg) {
            if ((this.GetColorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColorsCompleted(this, new GetColorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends two DataSets, session first and dColors second, and returns an int produced by the
        /// server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateColors", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateColors(System.Data.DataSet dSession, System.Data.DataSet dColors) {
            // Array order must follow the parameter list, because the serializer matches elements
            // to parameters by position. Swapping the two DataSets would still compile but would
            // send each one under the other's element name.
            object[] results = this.Invoke("UpdateColors", new object[] {
                        dSession,
                        dColors});
            // The (int) cast unboxes results[0]. A null first element throws
            // NullReferenceException and a non-int value throws InvalidCastException, so neither
            // case returns a default of zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the overload below with a null userState.
        /// </summary>
        public void UpdateColorsAsync(System.Data.DataSet dSession, System.Data.DataSet dColors) {
            this.UpdateColorsAsync(dSession, dColors, null);
        }
        
        /// <summary>
        /// Like every asynchronous overload here, this one checks its own callback field, so each
        /// operation's completions go only to that operation's event.
        /// </summary>
        public void UpdateColorsAsync(System.Data.DataSet dSession, System.Data.DataSet dColors, object userState) {
            if ((this.UpdateColorsOperationCompleted == null)) {
                this.UpdateColorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateColorsOperationCompleted);
            }
            // The two DataSets go in the same order as in the blocking UpdateColors, because the
            // asynchronous path uses that method's metadata.
            this.InvokeAsync("UpdateColors", new object[] {
                        dSession,
                        dColors}, this.UpdateColorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateColorsCompleted only when a handler is attached. The int result stays
        /// inside the results array carried by UpdateColorsCompletedEventArgs.
        /// </summary>
        private void OnUpdateColorsOperationCompleted(object arg) {
            if ((this.UpdateColorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateColorsCompleted(this, new UpdateColorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session plus one bool. The bool is serialized as an XML boolean element and
        /// reaches the server as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ResetColors", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ResetColors(System.Data.DataSet dSession, bool bFactoryDefault) {
            // The array holds a boxed bool at index 1. For example, ResetColors(s, true) sends {s,
            // true}.
            object[] results = this.Invoke("ResetColors", new object[] {
                        dSession,
                        bFactoryDefault});
            // As with every int-returning operation here, a missing or non-int first result throws
            // at this unbox.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the overload with a null userState.
        /// </summary>
        public void ResetColorsAsync(System.Data.DataSet dSession, bool bFactoryDefault) {
            this.ResetColorsAsync(dSession, bFactoryDefault, null);
        }
        
        public void ResetColorsAsync(System.Data.DataSet dSession, bool bFactoryDefault, object userState) {
            // The callback is created once and reused, so calling ResetColorsAsync many times does
            // not grow the number of delegates.
            if ((this.ResetColorsOperationCompleted == null)) {
                this.ResetColorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetColorsOperationCompleted);
            }
            // The completion runs later, on the captured synchronization context or on a
            // thread-pool thread, never inside this call.
            this.InvokeAsync("ResetColors", new object[] {
                        dSession,
                        bFactoryDefault}, this.ResetColorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished ResetColors call to ResetColorsCompleted. Without a subscriber the
        /// int result and any SoapException stored in Error are lost.
        /// </summary>
        private void OnResetColorsOperationCompleted(object arg) {
            if ((this.ResetColorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetColorsCompleted(this, new ResetColorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as ResetColors, a session and one bool returning an int, but under its own
        /// SOAPAction and wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/SetDefaultColors", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetDefaultColors(System.Data.DataSet dSession, bool bAllUsers) {
            // bAllUsers goes at index 1, and a false value is still sent rather than left out.
            object[] results = this.Invoke("SetDefaultColors", new object[] {
                        dSession,
                        bAllUsers});
            // Unboxes the server's int. Any meaning of particular values is decided by the server,
            // and this code passes them through untouched.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Uses a null userState, so completions of parallel calls look the same to the handler.
        /// </summary>
        public void SetDefaultColorsAsync(System.Data.DataSet dSession, bool bAllUsers) {
            this.SetDefaultColorsAsync(dSession, bAllUsers, null);
        }
        
        public void SetDefaultColorsAsync(System.Data.DataSet dSession, bool bAllUsers, object userState) {
            // Lazily binds OnSetDefaultColorsOperationCompleted, and the binding happens at most
            // once while the field stays non-null.
            if ((this.SetDefaultColorsOperationCompleted == null)) {
                this.SetDefaultColorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDefaultColorsOperationCompleted);
            }
            // Operation name and argument order mirror the blocking SetDefaultColors so that the
            // metadata lookup and the serialization match.
            this.InvokeAsync("SetDefaultColors", new object[] {
                        dSession,
                        bAllUsers}, this.SetDefaultColorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class args into SetDefaultColorsCompletedEventArgs and raises
        /// SetDefaultColorsCompleted, skipping the raise when no handler is attached.
        /// </summary>
        private void OnSetDefaultColorsOperationCompleted(object arg) {
            if ((this.SetDefaultColorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDefaultColorsCompleted(this, new SetDefaultColorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session and returns whatever DataSet the server sends back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetCalendar", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCalendar(System.Data.DataSet dSession) {
            // A one-element argument array. A null dSession is still placed in it and handed to
            // the serializer as null.
            object[] results = this.Invoke("GetCalendar", new object[] {
                        dSession});
            // The DataSet cast passes null through, so an absent reply reaches the caller as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts GetCalendar with no user state.
        /// </summary>
        public void GetCalendarAsync(System.Data.DataSet dSession) {
            this.GetCalendarAsync(dSession, null);
        }
        
        public void GetCalendarAsync(System.Data.DataSet dSession, object userState) {
            // Creates the completion callback only on the first call. Later calls reuse the field
            // unchanged.
            if ((this.GetCalendarOperationCompleted == null)) {
                this.GetCalendarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCalendarOperationCompleted);
            }
            // Sends the same one-element array as the blocking call. The DataSet arrives later
            // through GetCalendarCompleted.
            this.InvokeAsync("GetCalendar", new object[] {
                        dSession}, this.GetCalendarOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the finished GetCalendar result on to GetCalendarCompleted subscribers, or drops
        /// it when there are none.
        /// </summary>
        private void OnGetCalendarOperationCompleted(object arg) {
            if ((this.GetCalendarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCalendarCompleted(this, new GetCalendarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and a calendar DataSet in that order and returns an int from the
        /// server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateCalendar", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateCalendar(System.Data.DataSet dSession, System.Data.DataSet dCalendar) {
            // dCalendar must stay at index 1, since the serializer maps the second element to the
            // second parameter of UpdateCalendar.
            object[] results = this.Invoke("UpdateCalendar", new object[] {
                        dSession,
                        dCalendar});
            // Unboxing throws if the server's first result is null or not an int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void UpdateCalendarAsync(System.Data.DataSet dSession, System.Data.DataSet dCalendar) {
            this.UpdateCalendarAsync(dSession, dCalendar, null);
        }
        
        public void UpdateCalendarAsync(System.Data.DataSet dSession, System.Data.DataSet dCalendar, object userState) {
            // The null check keeps one SendOrPostCallback for all UpdateCalendar calls on this
            // client instance.
            if ((this.UpdateCalendarOperationCompleted == null)) {
                this.UpdateCalendarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCalendarOperationCompleted);
            }
            // The argument order is identical to the blocking form, and the result comes back as
            // an int inside the completed args.
            this.InvokeAsync("UpdateCalendar", new object[] {
                        dSession,
                        dCalendar}, this.UpdateCalendarOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateCalendarCompleted with the recorded result, error, cancel flag and user
        /// state.
        /// </summary>
        private void OnUpdateCalendarOperationCompleted(object arg) {
            if ((this.UpdateCalendarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCalendarCompleted(this, new UpdateCalendarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session plus two ints, iPeriod then iYear, and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateDefaultPeriod", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateDefaultPeriod(System.Data.DataSet dSession, int iPeriod, int iYear) {
            // Both numbers are int, so swapping them here would compile and silently send each
            // value under the other's name. With iPeriod 3 and iYear 7 the array is {session, 3,
            // 7}.
            object[] results = this.Invoke("UpdateDefaultPeriod", new object[] {
                        dSession,
                        iPeriod,
                        iYear});
            // The first result element is unboxed as the return value.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Keeps the same period and year order when it forwards with a null userState.
        /// </summary>
        public void UpdateDefaultPeriodAsync(System.Data.DataSet dSession, int iPeriod, int iYear) {
            this.UpdateDefaultPeriodAsync(dSession, iPeriod, iYear, null);
        }
        
        public void UpdateDefaultPeriodAsync(System.Data.DataSet dSession, int iPeriod, int iYear, object userState) {
            // Binds the UpdateDefaultPeriod completion callback on first use only.
            if ((this.UpdateDefaultPeriodOperationCompleted == null)) {
                this.UpdateDefaultPeriodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDefaultPeriodOperationCompleted);
            }
            // Uses the same order as the blocking call: session, iPeriod, iYear.
            this.InvokeAsync("UpdateDefaultPeriod", new object[] {
                        dSession,
                        iPeriod,
                        iYear}, this.UpdateDefaultPeriodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to UpdateDefaultPeriodCompleted when a handler exists.
        /// </summary>
        private void OnUpdateDefaultPeriodOperationCompleted(object arg) {
            if ((this.UpdateDefaultPeriodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDefaultPeriodCompleted(this, new UpdateDefaultPeriodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveAllCalendarItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAllCalendarItems(System.Data.DataSet dSession) {
            // The only data sent is the session DataSet, so the operation's scope depends solely
            // on that session and the server.
            object[] results = this.Invoke("RemoveAllCalendarItems", new object[] {
                        dSession});
            // Unboxes the server's int reply. A null or non-int reply throws instead of reading as
            // zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without user state.
        /// </summary>
        public void RemoveAllCalendarItemsAsync(System.Data.DataSet dSession) {
            this.RemoveAllCalendarItemsAsync(dSession, null);
        }
        
        public void RemoveAllCalendarItemsAsync(System.Data.DataSet dSession, object userState) {
            // A single cached callback serves every RemoveAllCalendarItems call made through this
            // instance.
            if ((this.RemoveAllCalendarItemsOperationCompleted == null)) {
                this.RemoveAllCalendarItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllCalendarItemsOperationCompleted);
            }
            // Returns before the server replies. The int result is delivered only through
            // RemoveAllCalendarItemsCompleted.
            this.InvokeAsync("RemoveAllCalendarItems", new object[] {
                        dSession}, this.RemoveAllCalendarItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the completion when no handler is attached, which includes any fault recorded in
        /// Error.
        /// </summary>
        private void OnRemoveAllCalendarItemsOperationCompleted(object arg) {
            if ((this.RemoveAllCalendarItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAllCalendarItemsCompleted(this, new RemoveAllCalendarItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and a string Code and returns a DataSet rather than an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ResetCode", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResetCode(System.Data.DataSet dSession, string Code) {
            // A null Code is passed to the serializer as null, so whether the string is written as
            // an empty or absent element depends on XmlSerializer, not on this method.
            object[] results = this.Invoke("ResetCode", new object[] {
                        dSession,
                        Code});
            // Casts the first result to DataSet, so a null reply passes through unchanged.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Supplies a null userState for the call.
        /// </summary>
        public void ResetCodeAsync(System.Data.DataSet dSession, string Code) {
            this.ResetCodeAsync(dSession, Code, null);
        }
        
        public void ResetCodeAsync(System.Data.DataSet dSession, string Code, object userState) {
            // The callback is created once and then reused.
            if ((this.ResetCodeOperationCompleted == null)) {
                this.ResetCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetCodeOperationCompleted);
            }
            // The argument order matches the blocking ResetCode: session, then Code.
            this.InvokeAsync("ResetCode", new object[] {
                        dSession,
                        Code}, this.ResetCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ResetCodeCompleted with the full result array, whose first element is the
        /// DataSet.
        /// </summary>
        private void OnResetCodeOperationCompleted(object arg) {
            if ((this.ResetCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetCodeCompleted(this, new ResetCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session, three strings and an int, and returns a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetAdminUserPanel", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAdminUserPanel(System.Data.DataSet dSession, string Code1, string Code2, string Code3, int iType) {
            // Code1, Code2 and Code3 all have the same type, so their order in this array is the
            // only thing that decides which element each value fills. iType is boxed at index 4.
            object[] results = this.Invoke("GetAdminUserPanel", new object[] {
                        dSession,
                        Code1,
                        Code2,
                        Code3,
                        iType});
            // The returned DataSet may be null when the reply holds none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards all five arguments unchanged together with a null userState.
        /// </summary>
        public void GetAdminUserPanelAsync(System.Data.DataSet dSession, string Code1, string Code2, string Code3, int iType) {
            this.GetAdminUserPanelAsync(dSession, Code1, Code2, Code3, iType, null);
        }
        
        public void GetAdminUserPanelAsync(System.Data.DataSet dSession, string Code1, string Code2, string Code3, int iType, object userState) {
            // Binds OnGetAdminUserPanelOperationCompleted the first time an asynchronous
            // GetAdminUserPanel starts.
            if ((this.GetAdminUserPanelOperationCompleted == null)) {
                this.GetAdminUserPanelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdminUserPanelOperationCompleted);
            }
            // Keeps the array order identical to the blocking call's parameter list.
            this.InvokeAsync("GetAdminUserPanel", new object[] {
                        dSession,
                        Code1,
                        Code2,
                        Code3,
                        iType}, this.GetAdminUserPanelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the finished call to GetAdminUserPanelCompleted subscribers.
        /// </summary>
        private void OnGetAdminUserPanelOperationCompleted(object arg) {
            if ((this.GetAdminUserPanelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAdminUserPanelCompleted(this, new GetAdminUserPanelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same three strings as GetAdminUserPanel, followed by two ints, iOld then iNew. Returns
        /// an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateAdminUserPanel", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateAdminUserPanel(System.Data.DataSet dSession, string Code1, string Code2, string Code3, int iOld, int iNew) {
            // iOld sits at index 4 and iNew at index 5. With iOld 1 and iNew 2 the array ends {…,
            // 1, 2}, and swapping them would reverse the values on the wire with no compile error.
            object[] results = this.Invoke("UpdateAdminUserPanel", new object[] {
                        dSession,
                        Code1,
                        Code2,
                        Code3,
                        iOld,
                        iNew});
            // Unboxes the int reply and throws on a null or non-int first result.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards the six arguments and a null userState.
        /// </summary>
        public void UpdateAdminUserPanelAsync(System.Data.DataSet dSession, string Code1, string Code2, string Code3, int iOld, int iNew) {
            this.UpdateAdminUserPanelAsync(dSession, Code1, Code2, Code3, iOld, iNew, null);
        }
        
        public void UpdateAdminUserPanelAsync(System.Data.DataSet dSession, string Code1, string Code2, string Code3, int iOld, int iNew, object userState) {
            // One callback instance is created and cached for every UpdateAdminUserPanel
            // completion.
            if ((this.UpdateAdminUserPanelOperationCompleted == null)) {
                this.UpdateAdminUserPanelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAdminUserPanelOperationCompleted);
            }
            // The argument order must match the blocking UpdateAdminUserPanel exactly, so that
            // iOld and iNew stay in place.
            this.InvokeAsync("UpdateAdminUserPanel", new object[] {
                        dSession,
                        Code1,
                        Code2,
                        Code3,
                        iOld,
                        iNew}, this.UpdateAdminUserPanelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to UpdateAdminUserPanelCompleted when it has a handler.
        /// </summary>
        private void OnUpdateAdminUserPanelOperationCompleted(object arg) {
            if ((this.UpdateAdminUserPanelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAdminUserPanelCompleted(this, new UpdateAdminUserPanelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Mixes types, in the order session, Code1, a second DataSet updateSet, Code2, Code3, and
        /// returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/AdminUserUpdate", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AdminUserUpdate(System.Data.DataSet dSession, string Code1, System.Data.DataSet updateSet, string Code2, string Code3) {
            // updateSet sits between Code1 and Code2, so it stays at index 2. Moving it would
            // misalign every later string as well.
            object[] results = this.Invoke("AdminUserUpdate", new object[] {
                        dSession,
                        Code1,
                        updateSet,
                        Code2,
                        Code3});
            // The int reply is unboxed from the first result element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards the arguments in their original order with a null userState.
        /// </summary>
        public void AdminUserUpdateAsync(System.Data.DataSet dSession, string Code1, System.Data.DataSet updateSet, string Code2, string Code3) {
            this.AdminUserUpdateAsync(dSession, Code1, updateSet, Code2, Code3, null);
        }
        
        public void AdminUserUpdateAsync(System.Data.DataSet dSession, string Code1, System.Data.DataSet updateSet, string Code2, string Code3, object userState) {
            // The callback field starts null and is filled on the first asynchronous
            // AdminUserUpdate.
            if ((this.AdminUserUpdateOperationCompleted == null)) {
                this.AdminUserUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdminUserUpdateOperationCompleted);
            }
            // The array matches the blocking call, with updateSet kept at index 2.
            this.InvokeAsync("AdminUserUpdate", new object[] {
                        dSession,
                        Code1,
                        updateSet,
                        Code2,
                        Code3}, this.AdminUserUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AdminUserUpdateCompleted with the base class's results and status.
        /// </summary>
        private void OnAdminUserUpdateOperationCompleted(object arg) {
            if ((this.AdminUserUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AdminUserUpdateCompleted(this, new AdminUserUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session and returns a DataSet from the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetGLLinks", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGLLinks(System.Data.DataSet dSession) {
            // A one-element argument array holding just the session.
            object[] results = this.Invoke("GetGLLinks", new object[] {
                        dSession});
            // A null reply comes back as null, because the DataSet cast does not throw on null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts GetGLLinks with no user state.
        /// </summary>
        public void GetGLLinksAsync(System.Data.DataSet dSession) {
            this.GetGLLinksAsync(dSession, null);
        }
        
        public void GetGLLinksAsync(System.Data.DataSet dSession, object userState) {
            // The completion callback is built only once per client instance.
            if ((this.GetGLLinksOperationCompleted == null)) {
                this.GetGLLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGLLinksOperationCompleted);
            }
            // The DataSet result reaches callers only through GetGLLinksCompleted.
            this.InvokeAsync("GetGLLinks", new object[] {
                        dSession}, this.GetGLLinksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the completion on to GetGLLinksCompleted subscribers, if there are any.
        /// </summary>
        private void OnGetGLLinksOperationCompleted(object arg) {
            if ((this.GetGLLinksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGLLinksCompleted(this, new GetGLLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A session-only call that returns a DataSet, serialized under its own operation name and
        /// SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetGLIntegrations", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGLIntegrations(System.Data.DataSet dSession) {
            // Sends the session DataSet as the single argument.
            object[] results = this.Invoke("GetGLIntegrations", new object[] {
                        dSession});
            // The first result element is cast to DataSet and returned, null included.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Uses a null userState.
        /// </summary>
        public void GetGLIntegrationsAsync(System.Data.DataSet dSession) {
            this.GetGLIntegrationsAsync(dSession, null);
        }
        
        public void GetGLIntegrationsAsync(System.Data.DataSet dSession, object userState) {
            // Binds the GetGLIntegrations callback on first use.
            if ((this.GetGLIntegrationsOperationCompleted == null)) {
                this.GetGLIntegrationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGLIntegrationsOperationCompleted);
            }
            // Has the same one-element array as the blocking form.
            this.InvokeAsync("GetGLIntegrations", new object[] {
                        dSession}, this.GetGLIntegrationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGLIntegrationsCompleted only while a handler is attached.
        /// </summary>
        private void OnGetGLIntegrationsOperationCompleted(object arg) {
            if ((this.GetGLIntegrationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGLIntegrationsCompleted(this, new GetGLIntegrationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends eight values, ending with two strings strGLUser and strKey, and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CreateGLLink", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateGLLink(System.Data.DataSet dSession, string name, string server, string dbname, int integration, bool same_server, string strGLUser, string strKey) {
            // Positions are fixed: name 1, server 2, dbname 3, integration 4, same_server 5,
            // strGLUser 6, strKey 7. Three strings sit next to each other, so reordering them
            // would compile and send the values under the wrong names.
            object[] results = this.Invoke("CreateGLLink", new object[] {
                        dSession,
                        name,
                        server,
                        dbname,
                        integration,
                        same_server,
                        strGLUser,
                        strKey});
            // Unboxes the server's int and throws if the reply lacks one.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards all eight arguments plus a null userState.
        /// </summary>
        public void CreateGLLinkAsync(System.Data.DataSet dSession, string name, string server, string dbname, int integration, bool same_server, string strGLUser, string strKey) {
            this.CreateGLLinkAsync(dSession, name, server, dbname, integration, same_server, strGLUser, strKey, null);
        }
        
        public void CreateGLLinkAsync(System.Data.DataSet dSession, string name, string server, string dbname, int integration, bool same_server, string strGLUser, string strKey, object userState) {
            // Creates the CreateGLLink completion callback only once.
            if ((this.CreateGLLinkOperationCompleted == null)) {
                this.CreateGLLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateGLLinkOperationCompleted);
            }
            // The order must match the blocking CreateGLLink, because the metadata for the call
            // comes from that method.
            this.InvokeAsync("CreateGLLink", new object[] {
                        dSession,
                        name,
                        server,
                        dbname,
                        integration,
                        same_server,
                        strGLUser,
                        strKey}, this.CreateGLLinkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the completion to CreateGLLinkCompleted, or drops it when no one listens.
        /// </summary>
        private void OnCreateGLLinkOperationCompleted(object arg) {
            if ((this.CreateGLLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateGLLinkCompleted(this, new CreateGLLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same fields as CreateGLLink with iLink inserted after the session. Every later
        /// field therefore sits one index higher than in CreateGLLink.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateGLLink", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateGLLink(System.Data.DataSet dSession, int iLink, string name, string server, string dbname, int integration, bool same_server, string strGLUser, string strKey) {
            // same_server is at index 6 here against 5 in CreateGLLink, so arrays cannot be copied
            // between the two calls without shifting them.
            object[] results = this.Invoke("UpdateGLLink", new object[] {
                        dSession,
                        iLink,
                        name,
                        server,
                        dbname,
                        integration,
                        same_server,
                        strGLUser,
                        strKey});
            // Returns the unboxed int from the first result element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards the nine arguments with a null userState.
        /// </summary>
        public void UpdateGLLinkAsync(System.Data.DataSet dSession, int iLink, string name, string server, string dbname, int integration, bool same_server, string strGLUser, string strKey) {
            this.UpdateGLLinkAsync(dSession, iLink, name, server, dbname, integration, same_server, strGLUser, strKey, null);
        }
        
        public void UpdateGLLinkAsync(System.Data.DataSet dSession, int iLink, string name, string server, string dbname, int integration, bool same_server, string strGLUser, string strKey, object userState) {
            // The callback is created on first use and kept for later UpdateGLLink calls.
            if ((this.UpdateGLLinkOperationCompleted == null)) {
                this.UpdateGLLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGLLinkOperationCompleted);
            }
            // Keeps iLink at index 1 so that it lines up with the blocking method's second
            // parameter.
            this.InvokeAsync("UpdateGLLink", new object[] {
                        dSession,
                        iLink,
                        name,
                        server,
                        dbname,
                        integration,
                        same_server,
                        strGLUser,
                        strKey}, this.UpdateGLLinkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateGLLinkCompleted with the recorded outcome.
        /// </summary>
        private void OnUpdateGLLinkOperationCompleted(object arg) {
            if ((this.UpdateGLLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGLLinkCompleted(this, new UpdateGLLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and one int, iLink, and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/RemoveGLLink", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveGLLink(System.Data.DataSet dSession, int iLink) {
            // iLink is boxed at index 1. A value that names no existing link is still sent, and
            // the server decides what happens.
            object[] results = this.Invoke("RemoveGLLink", new object[] {
                        dSession,
                        iLink});
            // The int reply is unboxed, and a null or non-int reply throws.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Supplies a null userState.
        /// </summary>
        public void RemoveGLLinkAsync(System.Data.DataSet dSession, int iLink) {
            this.RemoveGLLinkAsync(dSession, iLink, null);
        }
        
        public void RemoveGLLinkAsync(System.Data.DataSet dSession, int iLink, object userState) {
            // Binds the RemoveGLLink callback once per instance.
            if ((this.RemoveGLLinkOperationCompleted == null)) {
                this.RemoveGLLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveGLLinkOperationCompleted);
            }
            // Uses the same two-element array as the blocking call.
            this.InvokeAsync("RemoveGLLink", new object[] {
                        dSession,
                        iLink}, this.RemoveGLLinkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion to RemoveGLLinkCompleted when a handler is attached.
        /// </summary>
        private void OnRemoveGLLinkOperationCompleted(object arg) {
            if ((this.RemoveGLLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveGLLinkCompleted(this, new RemoveGLLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and a bool, bEnabledOnly, and returns a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetEntities", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEntities(System.Data.DataSet dSession, bool bEnabledOnly) {
            // The bool is sent as given at index 1, so false is sent explicitly.
            object[] results = this.Invoke("GetEntities", new object[] {
                        dSession,
                        bEnabledOnly});
            // Casts the first result to DataSet, letting null pass.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts GetEntities without user state.
        /// </summary>
        public void GetEntitiesAsync(System.Data.DataSet dSession, bool bEnabledOnly) {
            this.GetEntitiesAsync(dSession, bEnabledOnly, null);
        }
        
        public void GetEntitiesAsync(System.Data.DataSet dSession, bool bEnabledOnly, object userState) {
            // Creates the GetEntities callback the first time it is needed.
            if ((this.GetEntitiesOperationCompleted == null)) {
                this.GetEntitiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntitiesOperationCompleted);
            }
            // The order mirrors the blocking GetEntities.
            this.InvokeAsync("GetEntities", new object[] {
                        dSession,
                        bEnabledOnly}, this.GetEntitiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEntitiesCompleted when it has subscribers.
        /// </summary>
        private void OnGetEntitiesOperationCompleted(object arg) {
            if ((this.GetEntitiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntitiesCompleted(this, new GetEntitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same signature shape as GetEntities but a separate SOAP operation with its own wrapper
        /// element and action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetEntityGLLinkList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEntityGLLinkList(System.Data.DataSet dSession, bool bEnabledOnly) {
            // Sends the session and bEnabledOnly in that order.
            object[] results = this.Invoke("GetEntityGLLinkList", new object[] {
                        dSession,
                        bEnabledOnly});
            // The DataSet result is returned as is, including null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetEntityGLLinkListAsync(System.Data.DataSet dSession, bool bEnabledOnly) {
            this.GetEntityGLLinkListAsync(dSession, bEnabledOnly, null);
        }
        
        public void GetEntityGLLinkListAsync(System.Data.DataSet dSession, bool bEnabledOnly, object userState) {
            // Binds the GetEntityGLLinkList callback on first use.
            if ((this.GetEntityGLLinkListOperationCompleted == null)) {
                this.GetEntityGLLinkListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntityGLLinkListOperationCompleted);
            }
            // Argument order matches the blocking GetEntityGLLinkList.
            this.InvokeAsync("GetEntityGLLinkList", new object[] {
                        dSession,
                        bEnabledOnly}, this.GetEntityGLLinkListOperationCompleted, userState);
        }
        
        /// <summary>
        /// The last completion handler here. It raises GetEntityGLLinkListCompleted only when a
        /// handler exists, and otherwise drops the result and any error.
        /// </summary>
        private void OnGetEntityGLLinkListOperationCompleted(object arg) {
            if ((this.GetEntityGLLinkListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntityGLLinkListCompleted(this, new GetEntityGLLinkListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
