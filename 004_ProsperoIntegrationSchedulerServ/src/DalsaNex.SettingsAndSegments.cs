/*
 * Wraps a remote SOAP service so callers can read and change permissions, preferences, a system
 * lock, settings (global or per entity, integer or string), the database version, account types,
 * book codes, segment trees and published report properties. Each remote operation has a blocking
 * method that calls Invoke and casts the first reply value, plus two async overloads. The shorter
 * async overload forwards to the longer one with a null userState. The longer one creates its
 * operation's callback on first use and then calls InvokeAsync; a private handler turns the
 * finished call into that operation's typed event args and raises its Completed event. Every
 * method sends the session DataSet as its first parameter.
 */
namespace ProsperoIntegrationSchedulerService.TorviTo {
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdatePermissions", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePermissions(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Blocks until the reply arrives. Invoke finds the calling method by the name string
            // and serializes the array against that method's parameters by position, so the string
            // must match the method name and the array must keep the parameter order. A SOAP fault
            // or transport failure comes out of Invoke as an exception, and no value is returned.
            object[] results = this.Invoke("UpdatePermissions", new object[] {
                        dSession,
                        updateSet});
            // The first element of the reply array holds the operation's return value. Unboxing it
            // straight to int throws if the reply carries null or a value of another type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePermissionsAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Passes null as userState. The completed event then reports a null UserState, so a
            // caller that starts several of these calls at once cannot tell their results apart by
            // it.
            this.UpdatePermissionsAsync(dSession, updateSet, null);
        }
        
        /// <remarks/>
        public void UpdatePermissionsAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            // The callback is built on the first async call and kept in the field, so later calls
            // on this instance reuse the same delegate instead of allocating one per call.
            if ((this.UpdatePermissionsOperationCompleted == null)) {
                this.UpdatePermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePermissionsOperationCompleted);
            }
            // Returns at once without waiting for the server. When the call ends, the base class
            // calls the cached callback with an InvokeCompletedEventArgs that holds the reply
            // array, any error, the cancelled flag and the userState passed here.
            this.InvokeAsync("UpdatePermissions", new object[] {
                        dSession,
                        updateSet}, this.UpdatePermissionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class passes the InvokeCompletedEventArgs it built for the finished call as
        /// arg, which is why the cast below holds. If no handler is attached to the event, nothing
        /// is raised, and the result and any error of that call are not reported anywhere.
        /// </summary>
        private void OnUpdatePermissionsOperationCompleted(object arg) {
            if ((this.UpdatePermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged, so a subscriber
                // sees the same error or cancellation that the base class recorded.
                this.UpdatePermissionsCompleted(this, new UpdatePermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPreferences", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPreferences(System.Data.DataSet dSession) {
            // Sends only the session and returns the DataSet the server replies with; the call is
            // synchronous and blocks the calling thread.
            object[] results = this.Invoke("GetPreferences", new object[] {
                        dSession});
            // Casting to DataSet lets a null reply through as null, unlike the int casts elsewhere
            // in this class, so callers should expect a possible null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPreferencesAsync(System.Data.DataSet dSession) {
            // Forwards with a null userState, so the result can only be matched to its call if no
            // other GetPreferences call is pending at the same time.
            this.GetPreferencesAsync(dSession, null);
        }
        
        /// <remarks/>
        public void GetPreferencesAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetPreferencesOperationCompleted == null)) {
                // Binds the callback to this instance's handler. The field is set only while it is
                // still null, so it is assigned once per client instance.
                this.GetPreferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPreferencesOperationCompleted);
            }
            // The single-element array matches the one parameter of GetPreferences; the reply
            // comes back through the callback and not through a return value.
            this.InvokeAsync("GetPreferences", new object[] {
                        dSession}, this.GetPreferencesOperationCompleted, userState);
        }
        
        private void OnGetPreferencesOperationCompleted(object arg) {
            // The event is raised only when someone has subscribed; the preferences DataSet then
            // reaches the subscriber through the typed args built from the reply array.
            if ((this.GetPreferencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPreferencesCompleted(this, new GetPreferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StorePreferences", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StorePreferences(System.Data.DataSet dSession, System.Data.DataSet dPreferences) {
            // Sends the session and the preferences DataSet in that order and waits for the
            // server's integer reply.
            object[] results = this.Invoke("StorePreferences", new object[] {
                        dSession,
                        dPreferences});
            // Unboxes the reply as int. A null or non-integer first element throws here instead of
            // returning a value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StorePreferencesAsync(System.Data.DataSet dSession, System.Data.DataSet dPreferences) {
            // Same as the userState overload with null state, so the completed event carries a
            // null UserState.
            this.StorePreferencesAsync(dSession, dPreferences, null);
        }
        
        /// <remarks/>
        public void StorePreferencesAsync(System.Data.DataSet dSession, System.Data.DataSet dPreferences, object userState) {
            if ((this.StorePreferencesOperationCompleted == null)) {
                // Created on the first call and reused after that; each operation keeps its own
                // callback field, so StorePreferences completions never reach another operation's
                // handler.
                this.StorePreferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStorePreferencesOperationCompleted);
            }
            // The array order session then preferences must match the parameter order of
            // StorePreferences, because the values are serialized by position.
            this.InvokeAsync("StorePreferences", new object[] {
                        dSession,
                        dPreferences}, this.StorePreferencesOperationCompleted, userState);
        }
        
        private void OnStorePreferencesOperationCompleted(object arg) {
            // Skips all work when the event has no subscribers, so the integer result is then
            // lost.
            if ((this.StorePreferencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StorePreferencesCompleted(this, new StorePreferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSystemLock", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSystemLock(System.Data.DataSet dSession) {
            // Sends only the session and blocks until the server returns the lock information as a
            // DataSet.
            object[] results = this.Invoke("GetSystemLock", new object[] {
                        dSession});
            // A null reply passes through the DataSet cast unchanged.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSystemLockAsync(System.Data.DataSet dSession) {
            // Forwards to the overload below with a null userState.
            this.GetSystemLockAsync(dSession, null);
        }
        
        /// <remarks/>
        public void GetSystemLockAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetSystemLockOperationCompleted == null)) {
                // Lazily creates the callback once per instance so repeated GetSystemLockAsync
                // calls share it.
                this.GetSystemLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSystemLockOperationCompleted);
            }
            // Queues the call and returns; the outcome is delivered through the callback to the
            // handler below.
            this.InvokeAsync("GetSystemLock", new object[] {
                        dSession}, this.GetSystemLockOperationCompleted, userState);
        }
        
        private void OnGetSystemLockOperationCompleted(object arg) {
            if ((this.GetSystemLockCompleted != null)) {
                // The cast holds because the base class always hands this callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSystemLockCompleted(this, new GetSystemLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSetting(System.Data.DataSet dSession, int iSettingToGet) {
            // Sends the session and the integer setting identifier. For example
            // GetSetting(session, 5) serializes the array { session, 5 } as the two wrapped
            // parameters in that order.
            object[] results = this.Invoke("GetSetting", new object[] {
                        dSession,
                        iSettingToGet});
            // Returns whatever DataSet the server produced for the requested setting, or null if
            // the reply holds none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSettingAsync(System.Data.DataSet dSession, int iSettingToGet) {
            // Forwards with a null userState, so concurrent GetSetting calls cannot be told apart
            // in the completed event.
            this.GetSettingAsync(dSession, iSettingToGet, null);
        }
        
        /// <remarks/>
        public void GetSettingAsync(System.Data.DataSet dSession, int iSettingToGet, object userState) {
            if ((this.GetSettingOperationCompleted == null)) {
                // The callback is built on first use and reused for every later GetSettingAsync
                // call on this instance.
                this.GetSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSettingOperationCompleted);
            }
            // The array must list the session before the setting identifier to match the method's
            // parameter order.
            this.InvokeAsync("GetSetting", new object[] {
                        dSession,
                        iSettingToGet}, this.GetSettingOperationCompleted, userState);
        }
        
        private void OnGetSettingOperationCompleted(object arg) {
            // Without a subscriber, the setting DataSet returned by the server is discarded.
            if ((this.GetSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSettingCompleted(this, new GetSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetEntitySetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEntitySetting(System.Data.DataSet dSession, int iSettingToGet, int iTargetEntity) {
            // Sends session, setting identifier and target entity in that order. Swapping the last
            // two in the array would send the entity number as the setting identifier and the
            // setting identifier as the entity, since the values are bound by position.
            object[] results = this.Invoke("GetEntitySetting", new object[] {
                        dSession,
                        iSettingToGet,
                        iTargetEntity});
            // The reply DataSet is returned as is; a null reply stays null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetEntitySettingAsync(System.Data.DataSet dSession, int iSettingToGet, int iTargetEntity) {
            // Forwards to the four-argument overload with a null userState.
            this.GetEntitySettingAsync(dSession, iSettingToGet, iTargetEntity, null);
        }
        
        /// <remarks/>
        public void GetEntitySettingAsync(System.Data.DataSet dSession, int iSettingToGet, int iTargetEntity, object userState) {
            if ((this.GetEntitySettingOperationCompleted == null)) {
                // Created once per instance, then reused for each later GetEntitySettingAsync
                // call.
                this.GetEntitySettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntitySettingOperationCompleted);
            }
            // The three values keep the same positional order as in the synchronous method.
            this.InvokeAsync("GetEntitySetting", new object[] {
                        dSession,
                        iSettingToGet,
                        iTargetEntity}, this.GetEntitySettingOperationCompleted, userState);
        }
        
        private void OnGetEntitySettingOperationCompleted(object arg) {
            // Raises the entity-setting event only when a handler is attached.
            if ((this.GetEntitySettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntitySettingCompleted(this, new GetEntitySettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSettings", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSettings(System.Data.DataSet dSession) {
            // Requests the whole settings DataSet with only the session, unlike GetSetting, which
            // asks for one setting by its identifier.
            object[] results = this.Invoke("GetSettings", new object[] {
                        dSession});
            // Null replies pass through the cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSettingsAsync(System.Data.DataSet dSession) {
            // Uses a null userState.
            this.GetSettingsAsync(dSession, null);
        }
        
        /// <remarks/>
        public void GetSettingsAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetSettingsOperationCompleted == null)) {
                // The callback is made on the first async call and kept for reuse.
                this.GetSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSettingsOperationCompleted);
            }
            // Returns immediately; the settings arrive later through the event raised by the
            // handler below.
            this.InvokeAsync("GetSettings", new object[] {
                        dSession}, this.GetSettingsOperationCompleted, userState);
        }
        
        private void OnGetSettingsOperationCompleted(object arg) {
            // With no handler attached, the completed call produces no notification.
            if ((this.GetSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSettingsCompleted(this, new GetSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreEntityIntSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreEntityIntSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, int iTargetEntity) {
            // Five values are sent in a fixed order: session, setting identifier, enable flag,
            // integer value and target entity. For example StoreEntityIntSetting(session, 3, true,
            // 10, 7) sends { session, 3, true, 10, 7 }.
            object[] results = this.Invoke("StoreEntityIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue,
                        iTargetEntity});
            // Unboxes the server's integer reply; a null or non-integer first element throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreEntityIntSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, int iTargetEntity) {
            // Forwards all five arguments plus a null userState.
            this.StoreEntityIntSettingAsync(dSession, iSetting, bEnable, iValue, iTargetEntity, null);
        }
        
        /// <remarks/>
        public void StoreEntityIntSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, int iTargetEntity, object userState) {
            if ((this.StoreEntityIntSettingOperationCompleted == null)) {
                // Created once per instance and reused, so repeated calls do not allocate new
                // delegates.
                this.StoreEntityIntSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreEntityIntSettingOperationCompleted);
            }
            // The array mirrors the synchronous method's parameter order; reordering it would bind
            // the values to the wrong parameters.
            this.InvokeAsync("StoreEntityIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue,
                        iTargetEntity}, this.StoreEntityIntSettingOperationCompleted, userState);
        }
        
        private void OnStoreEntityIntSettingOperationCompleted(object arg) {
            // Converts the finished call into the typed args and raises the event only when it has
            // subscribers.
            if ((this.StoreEntityIntSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreEntityIntSettingCompleted(this, new StoreEntityIntSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreIntSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreIntSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue) {
            // Same shape as StoreEntityIntSetting but without the target entity, so only four
            // values are sent: session, setting, enable flag and value.
            object[] results = this.Invoke("StoreIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue});
            // Unboxing to int throws if the reply is null or of another type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreIntSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue) {
            // Passes null as userState to the full overload.
            this.StoreIntSettingAsync(dSession, iSetting, bEnable, iValue, null);
        }
        
        /// <remarks/>
        public void StoreIntSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, int iValue, object userState) {
            if ((this.StoreIntSettingOperationCompleted == null)) {
                // The callback is assigned only while the field is null, so it is assigned once
                // per instance.
                this.StoreIntSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreIntSettingOperationCompleted);
            }
            // The four values keep the synchronous method's order.
            this.InvokeAsync("StoreIntSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        iValue}, this.StoreIntSettingOperationCompleted, userState);
        }
        
        private void OnStoreIntSettingOperationCompleted(object arg) {
            // Skipped entirely when no handler is attached.
            if ((this.StoreIntSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreIntSettingCompleted(this, new StoreIntSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreStringSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreStringSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue) {
            // Like StoreIntSetting, but the value travels as a string; the four values are sent as
            // session, setting, enable flag and string value.
            object[] results = this.Invoke("StoreStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue});
            // The integer reply is unboxed directly and throws on a null or non-integer value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreStringSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue) {
            // Forwards with a null userState.
            this.StoreStringSettingAsync(dSession, iSetting, bEnable, strValue, null);
        }
        
        /// <remarks/>
        public void StoreStringSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, object userState) {
            if ((this.StoreStringSettingOperationCompleted == null)) {
                // Created on first use and reused after that.
                this.StoreStringSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreStringSettingOperationCompleted);
            }
            // Keeps the same positional order as the synchronous method.
            this.InvokeAsync("StoreStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue}, this.StoreStringSettingOperationCompleted, userState);
        }
        
        private void OnStoreStringSettingOperationCompleted(object arg) {
            // The outcome reaches callers only through this event; without subscribers it is
            // dropped.
            if ((this.StoreStringSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreStringSettingCompleted(this, new StoreStringSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/StoreEntityStringSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int StoreEntityStringSetting(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, int iTargetEntity) {
            // The entity form of StoreStringSetting: a target entity is appended as the fifth
            // value after the string value.
            object[] results = this.Invoke("StoreEntityStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue,
                        iTargetEntity});
            // Unboxes the integer reply; a null or non-integer reply throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreEntityStringSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, int iTargetEntity) {
            // Forwards all arguments with a null userState.
            this.StoreEntityStringSettingAsync(dSession, iSetting, bEnable, strValue, iTargetEntity, null);
        }
        
        /// <remarks/>
        public void StoreEntityStringSettingAsync(System.Data.DataSet dSession, int iSetting, bool bEnable, string strValue, int iTargetEntity, object userState) {
            if ((this.StoreEntityStringSettingOperationCompleted == null)) {
                // The callback is built once per instance and reused.
                this.StoreEntityStringSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreEntityStringSettingOperationCompleted);
            }
            // Five values in the synchronous method's order; the string value comes before the
            // target entity.
            this.InvokeAsync("StoreEntityStringSetting", new object[] {
                        dSession,
                        iSetting,
                        bEnable,
                        strValue,
                        iTargetEntity}, this.StoreEntityStringSettingOperationCompleted, userState);
        }
        
        private void OnStoreEntityStringSettingOperationCompleted(object arg) {
            // Raises the event only if it has subscribers.
            if ((this.StoreEntityStringSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreEntityStringSettingCompleted(this, new StoreEntityStringSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/DeleteSetting", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteSetting(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Takes an update DataSet instead of a setting identifier, so the settings to delete
            // are described by that DataSet's contents.
            object[] results = this.Invoke("DeleteSetting", new object[] {
                        dSession,
                        updateSet});
            // The reply is unboxed as int; a null or non-integer value throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteSettingAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Passes a null userState to the full overload.
            this.DeleteSettingAsync(dSession, updateSet, null);
        }
        
        /// <remarks/>
        public void DeleteSettingAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            if ((this.DeleteSettingOperationCompleted == null)) {
                // Created on the first async call and kept for reuse.
                this.DeleteSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSettingOperationCompleted);
            }
            // Session first, then the update DataSet, matching the parameter order.
            this.InvokeAsync("DeleteSetting", new object[] {
                        dSession,
                        updateSet}, this.DeleteSettingOperationCompleted, userState);
        }
        
        private void OnDeleteSettingOperationCompleted(object arg) {
            // Without a subscriber, the deletion result and any error are not reported.
            if ((this.DeleteSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSettingCompleted(this, new DeleteSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetDatabaseVersion", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetDatabaseVersion(System.Data.DataSet dSession) {
            // Sends only the session and blocks for the version reply.
            object[] results = this.Invoke("GetDatabaseVersion", new object[] {
                        dSession});
            // Unboxing requires the first reply value to be a boxed decimal exactly; an int,
            // double or null there throws instead of converting.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetDatabaseVersionAsync(System.Data.DataSet dSession) {
            // Forwards with a null userState.
            this.GetDatabaseVersionAsync(dSession, null);
        }
        
        /// <remarks/>
        public void GetDatabaseVersionAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetDatabaseVersionOperationCompleted == null)) {
                // Lazily built once per instance.
                this.GetDatabaseVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDatabaseVersionOperationCompleted);
            }
            // Returns immediately; the version arrives through the completed event.
            this.InvokeAsync("GetDatabaseVersion", new object[] {
                        dSession}, this.GetDatabaseVersionOperationCompleted, userState);
        }
        
        private void OnGetDatabaseVersionOperationCompleted(object arg) {
            // Raises the version event only when a handler is attached.
            if ((this.GetDatabaseVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDatabaseVersionCompleted(this, new GetDatabaseVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetAccountTypes", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccountTypes(System.Data.DataSet dSession) {
            // Sends only the session and returns the account types DataSet.
            object[] results = this.Invoke("GetAccountTypes", new object[] {
                        dSession});
            // A null reply passes through the DataSet cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountTypesAsync(System.Data.DataSet dSession) {
            // Uses a null userState.
            this.GetAccountTypesAsync(dSession, null);
        }
        
        /// <remarks/>
        public void GetAccountTypesAsync(System.Data.DataSet dSession, object userState) {
            if ((this.GetAccountTypesOperationCompleted == null)) {
                // The callback is created on first use and then reused.
                this.GetAccountTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountTypesOperationCompleted);
            }
            // Queues the request and returns; completion goes through the handler below.
            this.InvokeAsync("GetAccountTypes", new object[] {
                        dSession}, this.GetAccountTypesOperationCompleted, userState);
        }
        
        private void OnGetAccountTypesOperationCompleted(object arg) {
            // Skips raising when no handler is attached.
            if ((this.GetAccountTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountTypesCompleted(this, new GetAccountTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetBookCodes", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBookCodes(System.Data.DataSet dSession, bool bActiveOnly) {
            // The boolean flag is sent unchanged as the second value; which codes it filters is
            // decided by the server.
            object[] results = this.Invoke("GetBookCodes", new object[] {
                        dSession,
                        bActiveOnly});
            // Returns the DataSet reply, possibly null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetBookCodesAsync(System.Data.DataSet dSession, bool bActiveOnly) {
            // Forwards the flag with a null userState.
            this.GetBookCodesAsync(dSession, bActiveOnly, null);
        }
        
        /// <remarks/>
        public void GetBookCodesAsync(System.Data.DataSet dSession, bool bActiveOnly, object userState) {
            if ((this.GetBookCodesOperationCompleted == null)) {
                // Created once per instance and reused.
                this.GetBookCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBookCodesOperationCompleted);
            }
            // Session then flag, matching the method's parameter order.
            this.InvokeAsync("GetBookCodes", new object[] {
                        dSession,
                        bActiveOnly}, this.GetBookCodesOperationCompleted, userState);
        }
        
        private void OnGetBookCodesOperationCompleted(object arg) {
            // The book codes reach callers only through this event when it has subscribers.
            if ((this.GetBookCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBookCodesCompleted(this, new GetBookCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/UpdateBookCodes", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateBookCodes(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Sends the session and an update DataSet and waits for the integer reply.
            object[] results = this.Invoke("UpdateBookCodes", new object[] {
                        dSession,
                        updateSet});
            // Unboxes the reply as int; a null or non-integer value throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateBookCodesAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet) {
            // Forwards with a null userState.
            this.UpdateBookCodesAsync(dSession, updateSet, null);
        }
        
        /// <remarks/>
        public void UpdateBookCodesAsync(System.Data.DataSet dSession, System.Data.DataSet updateSet, object userState) {
            if ((this.UpdateBookCodesOperationCompleted == null)) {
                // Assigned only while the field is null, so it is built once per instance.
                this.UpdateBookCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBookCodesOperationCompleted);
            }
            // The update DataSet follows the session, as in the synchronous call.
            this.InvokeAsync("UpdateBookCodes", new object[] {
                        dSession,
                        updateSet}, this.UpdateBookCodesOperationCompleted, userState);
        }
        
        private void OnUpdateBookCodesOperationCompleted(object arg) {
            // Raises the event only when a handler is attached.
            if ((this.UpdateBookCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBookCodesCompleted(this, new UpdateBookCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/FindInTree", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FindInTree(System.Data.DataSet dSession, int iSegmentSet, int iParent, int iChild) {
            // Sends the segment set, parent and child identifiers after the session, in that
            // order, and returns the server's boolean answer. Swapping parent and child in the
            // array would reverse the relation the server checks.
            object[] results = this.Invoke("FindInTree", new object[] {
                        dSession,
                        iSegmentSet,
                        iParent,
                        iChild});
            // Unboxing to bool throws if the reply is null or not a boolean, so a missing answer
            // never reads as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void FindInTreeAsync(System.Data.DataSet dSession, int iSegmentSet, int iParent, int iChild) {
            // Forwards all four arguments with a null userState.
            this.FindInTreeAsync(dSession, iSegmentSet, iParent, iChild, null);
        }
        
        /// <remarks/>
        public void FindInTreeAsync(System.Data.DataSet dSession, int iSegmentSet, int iParent, int iChild, object userState) {
            if ((this.FindInTreeOperationCompleted == null)) {
                // Built on the first async call and reused.
                this.FindInTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindInTreeOperationCompleted);
            }
            // The positional order must stay the same as in the synchronous FindInTree.
            this.InvokeAsync("FindInTree", new object[] {
                        dSession,
                        iSegmentSet,
                        iParent,
                        iChild}, this.FindInTreeOperationCompleted, userState);
        }
        
        private void OnFindInTreeOperationCompleted(object arg) {
            // The boolean answer reaches callers only through this event.
            if ((this.FindInTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindInTreeCompleted(this, new FindInTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSegments", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSegments(System.Data.DataSet dSession, int iSegmentSet, int iFilter) {
            // Sends the segment set and filter after the session and returns the DataSet reply;
            // how the filter value is interpreted is up to the server.
            object[] results = this.Invoke("GetSegments", new object[] {
                        dSession,
                        iSegmentSet,
                        iFilter});
            // A null reply passes through the cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSegmentsAsync(System.Data.DataSet dSession, int iSegmentSet, int iFilter) {
            // Uses a null userState.
            this.GetSegmentsAsync(dSession, iSegmentSet, iFilter, null);
        }
        
        /// <remarks/>
        public void GetSegmentsAsync(System.Data.DataSet dSession, int iSegmentSet, int iFilter, object userState) {
            if ((this.GetSegmentsOperationCompleted == null)) {
                // Created on first use and reused for later GetSegmentsAsync calls.
                this.GetSegmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentsOperationCompleted);
            }
            // Keeps the session, segment set, filter order.
            this.InvokeAsync("GetSegments", new object[] {
                        dSession,
                        iSegmentSet,
                        iFilter}, this.GetSegmentsOperationCompleted, userState);
        }
        
        private void OnGetSegmentsOperationCompleted(object arg) {
            // Without a subscriber, the segments DataSet is dropped.
            if ((this.GetSegmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSegmentsCompleted(this, new GetSegmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetPublishedReportProperties", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPublishedReportProperties(System.Data.DataSet dSession, int iNumSegs, int iReportID) {
            // Sends the session, the segment count and the report identifier in that order and
            // returns the reply DataSet.
            object[] results = this.Invoke("GetPublishedReportProperties", new object[] {
                        dSession,
                        iNumSegs,
                        iReportID});
            // The DataSet cast lets a null reply through unchanged.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPublishedReportPropertiesAsync(System.Data.DataSet dSession, int iNumSegs, int iReportID) {
            // Forwards with a null userState.
            this.GetPublishedReportPropertiesAsync(dSession, iNumSegs, iReportID, null);
        }
        
        /// <remarks/>
        public void GetPublishedReportPropertiesAsync(System.Data.DataSet dSession, int iNumSegs, int iReportID, object userState) {
            if ((this.GetPublishedReportPropertiesOperationCompleted == null)) {
                // The callback is assigned once per instance and reused for later calls.
                this.GetPublishedReportPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedReportPropertiesOperationCompleted);
            }
            // The array order matches the synchronous method; swapping the two integers would send
            // the report identifier as the segment count.
            this.InvokeAsync("GetPublishedReportProperties", new object[] {
                        dSession,
                        iNumSegs,
                        iReportID}, this.GetPublishedReportPropertiesOperationCompleted, userState);
        }
        
        private void OnGetPublishedReportPropertiesOperationCompleted(object arg) {
            // Like the other handlers, it raises the event only when a handler is attached and
            // forwards results, error, cancellation and userState unchanged.
            if ((this.GetPublishedReportPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPublishedReportPropertiesCompleted(this, new GetPublishedReportPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
