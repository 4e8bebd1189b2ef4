/*
 * Calls a remote SOAP service's segment lookup, range, prompt and import operations, and sends a
 * caller-supplied session DataSet as the first value of every request. Most operations come in
 * several shapes that share one argument list: a blocking call that returns the reply, a Begin/End
 * pair built on IAsyncResult, and an event-based Async call. For the event-based call, completion
 * goes through a per-operation SendOrPostCallback field to a private handler, which raises the
 * matching Completed event. Those callback fields are created on first use and reused afterwards.
 * A Begin call must be paired with its End call on the same IAsyncResult, and Completed handlers
 * must be attached before an event-based call finishes or its outcome is dropped.
 */
namespace TorviTo {
    using System.Data;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Sends the GetSegmentIDs request and blocks until the reply arrives. The attribute fixes
        /// the SOAP action and the request and response namespaces. With wrapped, literal style,
        /// the parameters become child elements of one request element and are named after the C#
        /// parameter names, so renaming a parameter here changes the XML the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSegmentIDs", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSegmentIDs(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, string strLookupSeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, int iCompany) {
            // The array must list the values in the method's parameter order, because Invoke pairs
            // each value with the parameter at the same position when it builds the request.
            // Swapping two of the bools would still compile but would send each value under the
            // other's element.
            object[] results = this.Invoke("GetSegmentIDs", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        bActiveOnly,
                        bSystem,
                        iCompany});
            // Element zero holds the operation's return value. The cast throws
            // InvalidCastException if the reply deserializes to some other type, while a null
            // value passes through as null, so callers should check the result before reading its
            // tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns only a handle. The callback runs
        /// when the call completes, and asyncState travels with the IAsyncResult, so the DataSet
        /// itself is obtained only by handing this result to EndGetSegmentIDs.
        /// </summary>
        public System.IAsyncResult BeginGetSegmentIDs(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, string strLookupSeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, int iCompany, System.AsyncCallback callback, object asyncState) {
            // Uses the same argument order as the blocking call. Adding or moving a parameter
            // means changing the matching list in the blocking, Begin and event-based forms
            // together.
            return this.BeginInvoke("GetSegmentIDs", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        bActiveOnly,
                        bSystem,
                        iCompany}, callback, asyncState);
        }

        /// <summary>
        /// Completes a call started by BeginGetSegmentIDs and must receive the IAsyncResult that
        /// call returned.
        /// </summary>
        public System.Data.DataSet EndGetSegmentIDs(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the reply has not arrived yet, and a failure during the call,
            // such as a SOAP fault or a network error, is thrown here rather than from
            // BeginGetSegmentIDs.
            object[] results = this.EndInvoke(asyncResult);
            // Same extraction as the blocking call: the first result cast to DataSet, or null when
            // the deserialized value is null.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Returns at once and reports the outcome later through the GetSegmentIDs completion
        /// event. userState is handed back unchanged in the event arguments, so a caller with
        /// several calls in flight can tell them apart.
        /// </summary>
        public void GetSegmentIDsAsync(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, string strLookupSeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, int iCompany, object userState) {
            // The delegate is built only on the first event-based call and kept in this field, so
            // later calls reuse it instead of allocating a new one each time.
            if ((this.GetSegmentIDsOperationCompleted == null)) {
                this.GetSegmentIDsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentIDsOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context and posts completion to
            // it, so OnGetSegmentIDsOperationCompleted runs there, for example on the UI thread of
            // a forms application, rather than on a network thread.
            this.InvokeAsync("GetSegmentIDs", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        bActiveOnly,
                        bSystem,
                        iCompany}, this.GetSegmentIDsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Overload whose bools carry no MarshalAs marks. It forwards every argument unchanged and
        /// passes a null userState, so the completion event reports null in UserState.
        /// </summary>
        public void GetSegmentIDsAsync(DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges, int iScenario, string strLookupSeg, bool bActiveOnly, bool bSystem, int iCompany) {
            this.GetSegmentIDsAsync(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges, iScenario, strLookupSeg, bActiveOnly, bSystem, iCompany, null);
        }
        
        /// <summary>
        /// Receives what InvokeAsync posts and re-wraps its Results, Error, Cancelled and UserState
        /// into the typed GetSegmentIDsCompletedEventArgs, then raises the event with this proxy as
        /// sender.
        /// </summary>
        private void OnGetSegmentIDsOperationCompleted(object arg) {
            // If no handler is attached, the completion is discarded along with any Error, so a
            // failure from a call made before a handler was attached is not reported anywhere.
            if ((this.getSegmentIDsCompleted != null)) {
                // The argument arrives typed as object because SendOrPostCallback takes object; it
                // is the InvokeCompletedEventArgs that InvokeAsync posted.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed through whole; the typed event arguments pick the DataSet out
                // of it, and reading that result after an Error or cancellation is handled by
                // those arguments.
                this.raise_GetSegmentIDsCompleted(this, new GetSegmentIDsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetSegmentIDList differs from GetSegmentIDs in its arguments. A string strCompanySeg
        /// sits between strLookupSeg and bActiveOnly, and there is no trailing int, so the two
        /// operations cannot take each other's argument lists even though both return a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSegmentIDList", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSegmentIDList(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, string strLookupSeg, string strCompanySeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem) {
            // Ten values, with strCompanySeg in eighth place. The list must line up with the
            // parameters by position, or bActiveOnly and bSystem land on the wrong elements.
            object[] results = this.Invoke("GetSegmentIDList", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        strCompanySeg,
                        bActiveOnly,
                        bSystem});
            // Returns the first result as a DataSet, or null when the deserialized value is null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetSegmentIDList. The callback and asyncState go to BeginInvoke unchanged,
        /// and the DataSet is read later through EndGetSegmentIDList.
        /// </summary>
        public System.IAsyncResult BeginGetSegmentIDList(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, string strLookupSeg, string strCompanySeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, System.AsyncCallback callback, object asyncState) {
            // Keep this list identical in order to the blocking GetSegmentIDList call, including
            // strCompanySeg before bActiveOnly.
            return this.BeginInvoke("GetSegmentIDList", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        strCompanySeg,
                        bActiveOnly,
                        bSystem}, callback, asyncState);
        }

        /// <summary>
        /// Ends a GetSegmentIDList call started by BeginGetSegmentIDList, using that call's
        /// IAsyncResult.
        /// </summary>
        public System.Data.DataSet EndGetSegmentIDList(System.IAsyncResult asyncResult) {
            // Any failure from the request is thrown from EndInvoke here, after it has waited for
            // the reply if needed.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Event-based GetSegmentIDList. Completion goes through its own callback field and
        /// handler, so its results are raised only on the GetSegmentIDList event and not on the
        /// GetSegmentIDs event.
        /// </summary>
        public void GetSegmentIDListAsync(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, string strLookupSeg, string strCompanySeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, object userState) {
            // Created on first use and then reused by every later GetSegmentIDListAsync call on
            // this proxy.
            if ((this.GetSegmentIDListOperationCompleted == null)) {
                this.GetSegmentIDListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentIDListOperationCompleted);
            }
            // Completion is posted to the synchronization context captured here, and userState
            // comes back in the event arguments.
            this.InvokeAsync("GetSegmentIDList", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        strCompanySeg,
                        bActiveOnly,
                        bSystem}, this.GetSegmentIDListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Convenience overload that forwards all ten values and a null userState.
        /// </summary>
        public void GetSegmentIDListAsync(DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges, int iScenario, string strLookupSeg, string strCompanySeg, bool bActiveOnly, bool bSystem) {
            this.GetSegmentIDListAsync(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges, iScenario, strLookupSeg, strCompanySeg, bActiveOnly, bSystem, null);
        }
        
        /// <summary>
        /// Relays the posted InvokeCompletedEventArgs into GetSegmentIDListCompletedEventArgs and
        /// raises the event.
        /// </summary>
        private void OnGetSegmentIDListOperationCompleted(object arg) {
            // Nothing happens unless a GetSegmentIDList handler is attached, so an error from an
            // unobserved call is dropped.
            if ((this.getSegmentIDListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are copied as they are, so a handler must check them before
                // reading the result.
                this.raise_GetSegmentIDListCompleted(this, new GetSegmentIDListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same argument shape as GetSegmentIDs, except that the final int is iLookupEntity
        /// instead of iCompany. Because the types match, a call written against one operation also
        /// compiles against the other, so the method has to be chosen by its name, not by its
        /// signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetEntitySegmentIDs", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEntitySegmentIDs(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, string strLookupSeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, int iLookupEntity) {
            // Same order as GetSegmentIDs, with iLookupEntity in the last position.
            object[] results = this.Invoke("GetEntitySegmentIDs", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        bActiveOnly,
                        bSystem,
                        iLookupEntity});
            // Casts the first result to DataSet; a null value comes back as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of GetEntitySegmentIDs; pair it with EndGetEntitySegmentIDs on the
        /// returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetEntitySegmentIDs(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, string strLookupSeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, int iLookupEntity, System.AsyncCallback callback, object asyncState) {
            // Must keep the same order as the blocking GetEntitySegmentIDs call.
            return this.BeginInvoke("GetEntitySegmentIDs", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        bActiveOnly,
                        bSystem,
                        iLookupEntity}, callback, asyncState);
        }

        /// <summary>
        /// Finishes a BeginGetEntitySegmentIDs call.
        /// </summary>
        public System.Data.DataSet EndGetEntitySegmentIDs(System.IAsyncResult asyncResult) {
            // Waits for the reply if it has not arrived yet, and throws any fault or transport
            // failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Event-based GetEntitySegmentIDs. The result is delivered later through the
        /// GetEntitySegmentIDs completion event, together with userState.
        /// </summary>
        public void GetEntitySegmentIDsAsync(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, string strLookupSeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, int iLookupEntity, object userState) {
            // The delegate is made once and reused by later calls.
            if ((this.GetEntitySegmentIDsOperationCompleted == null)) {
                this.GetEntitySegmentIDsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntitySegmentIDsOperationCompleted);
            }
            // The reply is posted back through the context captured at this call.
            this.InvokeAsync("GetEntitySegmentIDs", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        strLookupSeg,
                        bActiveOnly,
                        bSystem,
                        iLookupEntity}, this.GetEntitySegmentIDsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards every argument with a null userState.
        /// </summary>
        public void GetEntitySegmentIDsAsync(DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges, int iScenario, string strLookupSeg, bool bActiveOnly, bool bSystem, int iLookupEntity) {
            this.GetEntitySegmentIDsAsync(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges, iScenario, strLookupSeg, bActiveOnly, bSystem, iLookupEntity, null);
        }
        
        /// <summary>
        /// Turns the posted completion into GetEntitySegmentIDsCompletedEventArgs for subscribers.
        /// </summary>
        private void OnGetEntitySegmentIDsOperationCompleted(object arg) {
            // Without a subscriber, the result and any Error are discarded.
            if ((this.getEntitySegmentIDsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with this proxy as sender; the handler runs on the context captured by
                // GetEntitySegmentIDsAsync.
                this.raise_GetEntitySegmentIDsCompleted(this, new GetEntitySegmentIDsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the lookup and company segments as ints, iLookupSeg and iCompanySeg, where
        /// GetSegmentIDList takes strings in the same positions. The remaining parameters match
        /// GetSegmentIDList in type and order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSegmentCodes", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSegmentCodes(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, int iLookupSeg, int iCompanySeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem) {
            // iLookupSeg and iCompanySeg sit seventh and eighth, the same slots the string
            // segments use in GetSegmentIDList.
            object[] results = this.Invoke("GetSegmentCodes", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        iLookupSeg,
                        iCompanySeg,
                        bActiveOnly,
                        bSystem});
            // Returns the first result cast to DataSet, or null when the deserialized value is
            // null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetSegmentCodes; callback and asyncState go straight to BeginInvoke.
        /// </summary>
        public System.IAsyncResult BeginGetSegmentCodes(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, int iLookupSeg, int iCompanySeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, System.AsyncCallback callback, object asyncState) {
            // Keep this order in step with the blocking GetSegmentCodes call.
            return this.BeginInvoke("GetSegmentCodes", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        iLookupSeg,
                        iCompanySeg,
                        bActiveOnly,
                        bSystem}, callback, asyncState);
        }

        /// <summary>
        /// Completes a call started by BeginGetSegmentCodes and needs that call's IAsyncResult.
        /// </summary>
        public System.Data.DataSet EndGetSegmentCodes(System.IAsyncResult asyncResult) {
            // Errors from the request are thrown here, not from the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Event-based GetSegmentCodes; the outcome arrives through its own completion event,
        /// carrying userState.
        /// </summary>
        public void GetSegmentCodesAsync(System.Data.DataSet dSession, int iSegmentSet, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNatural, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSummary, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowRanges, 
                    int iScenario, int iLookupSeg, int iCompanySeg, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActiveOnly, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSystem, object userState) {
            // Built on first use and reused afterwards.
            if ((this.GetSegmentCodesOperationCompleted == null)) {
                this.GetSegmentCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentCodesOperationCompleted);
            }
            // Queues the request and returns at once; completion is posted to the captured
            // context.
            this.InvokeAsync("GetSegmentCodes", new object[] {
                        dSession,
                        iSegmentSet,
                        bNatural,
                        bShowSummary,
                        bShowRanges,
                        iScenario,
                        iLookupSeg,
                        iCompanySeg,
                        bActiveOnly,
                        bSystem}, this.GetSegmentCodesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void GetSegmentCodesAsync(DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges, int iScenario, int iLookupSeg, int iCompanySeg, bool bActiveOnly, bool bSystem) {
            this.GetSegmentCodesAsync(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges, iScenario, iLookupSeg, iCompanySeg, bActiveOnly, bSystem, null);
        }
        
        /// <summary>
        /// Rewraps the posted completion as GetSegmentCodesCompletedEventArgs.
        /// </summary>
        private void OnGetSegmentCodesOperationCompleted(object arg) {
            // Skips raising the event when no handler is attached, which also discards any Error.
            if ((this.getSegmentCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives Results, Error, Cancelled and UserState exactly as
                // InvokeAsync reported them.
                this.raise_GetSegmentCodesCompleted(this, new GetSegmentCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a five-value request: the session, the segment set, strStart and strEnd as given,
        /// and isRange. The bounds are not checked against each other here before they are sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/GetSegmentRange", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSegmentRange(System.Data.DataSet dSession, int iSegmentSet, string strStart, string strEnd, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool isRange) {
            // Values are sent in this order, so strStart and strEnd must not be swapped.
            object[] results = this.Invoke("GetSegmentRange", new object[] {
                        dSession,
                        iSegmentSet,
                        strStart,
                        strEnd,
                        isRange});
            // Casts the first result to DataSet; null passes through.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of GetSegmentRange; read the DataSet later with EndGetSegmentRange.
        /// </summary>
        public System.IAsyncResult BeginGetSegmentRange(System.Data.DataSet dSession, int iSegmentSet, string strStart, string strEnd, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool isRange, System.AsyncCallback callback, object asyncState) {
            // Same five values in the same order as the blocking call.
            return this.BeginInvoke("GetSegmentRange", new object[] {
                        dSession,
                        iSegmentSet,
                        strStart,
                        strEnd,
                        isRange}, callback, asyncState);
        }

        /// <summary>
        /// Finishes a BeginGetSegmentRange call with its IAsyncResult.
        /// </summary>
        public System.Data.DataSet EndGetSegmentRange(System.IAsyncResult asyncResult) {
            // Waits for the reply if needed and throws any failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Event-based GetSegmentRange; the result comes through the completion event, along with
        /// userState.
        /// </summary>
        public void GetSegmentRangeAsync(System.Data.DataSet dSession, int iSegmentSet, string strStart, string strEnd, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool isRange, object userState) {
            // The delegate is created once and reused by later GetSegmentRangeAsync calls.
            if ((this.GetSegmentRangeOperationCompleted == null)) {
                this.GetSegmentRangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSegmentRangeOperationCompleted);
            }
            // Posts completion to the context captured here.
            this.InvokeAsync("GetSegmentRange", new object[] {
                        dSession,
                        iSegmentSet,
                        strStart,
                        strEnd,
                        isRange}, this.GetSegmentRangeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell overlapping GetSegmentRange calls apart
        /// from this overload.
        /// </summary>
        public void GetSegmentRangeAsync(System.Data.DataSet dSession, int iSegmentSet, string strStart, string strEnd, bool isRange) {
            this.GetSegmentRangeAsync(dSession, iSegmentSet, strStart, strEnd, isRange, null);
        }
        
        /// <summary>
        /// Converts the posted completion into GetSegmentRangeCompletedEventArgs.
        /// </summary>
        private void OnGetSegmentRangeOperationCompleted(object arg) {
            // Drops the completion, including any Error, when no handler is attached.
            if ((this.getSegmentRangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with this proxy as sender.
                this.raise_GetSegmentRangeCompleted(this, new GetSegmentRangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an int rather than a DataSet and needs only the session and the segment set.
        /// What the number means is defined by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/CanSelectAllPrompt", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CanSelectAllPrompt(System.Data.DataSet dSession, int iSegmentSet) {
            // Two values, session then segment set, in the order the parameters declare them.
            object[] results = this.Invoke("CanSelectAllPrompt", new object[] {
                        dSession,
                        iSegmentSet});
            // The cast unboxes the returned object. A null result would throw
            // NullReferenceException, and any type other than a boxed int would throw
            // InvalidCastException, because unboxing needs the exact boxed type.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of CanSelectAllPrompt; the int is read later through EndCanSelectAllPrompt.
        /// </summary>
        public System.IAsyncResult BeginCanSelectAllPrompt(System.Data.DataSet dSession, int iSegmentSet, System.AsyncCallback callback, object asyncState) {
            // Callback and asyncState pass through to BeginInvoke unchanged.
            return this.BeginInvoke("CanSelectAllPrompt", new object[] {
                        dSession,
                        iSegmentSet}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginCanSelectAllPrompt call with that call's IAsyncResult.
        /// </summary>
        public int EndCanSelectAllPrompt(System.IAsyncResult asyncResult) {
            // Waits if the reply is still pending and throws any failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the first result under the same rules as the blocking call.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Event-based CanSelectAllPrompt; the int arrives later through the completion event, with
        /// userState.
        /// </summary>
        public void CanSelectAllPromptAsync(System.Data.DataSet dSession, int iSegmentSet, object userState) {
            // Builds the completion delegate only once and reuses it.
            if ((this.CanSelectAllPromptOperationCompleted == null)) {
                this.CanSelectAllPromptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCanSelectAllPromptOperationCompleted);
            }
            // Returns at once; completion is posted to the captured context.
            this.InvokeAsync("CanSelectAllPrompt", new object[] {
                        dSession,
                        iSegmentSet}, this.CanSelectAllPromptOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CanSelectAllPromptAsync(System.Data.DataSet dSession, int iSegmentSet) {
            this.CanSelectAllPromptAsync(dSession, iSegmentSet, null);
        }
        
        /// <summary>
        /// Rewraps the posted completion as CanSelectAllPromptCompletedEventArgs.
        /// </summary>
        private void OnCanSelectAllPromptOperationCompleted(object arg) {
            // Without a subscriber, the outcome and any Error are discarded.
            if ((this.canSelectAllPromptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed on as they are, so handlers must check them
                // before reading the int.
                this.raise_CanSelectAllPromptCompleted(this, new CanSelectAllPromptCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a DataTable of items to import, the target iSegment, and two flags, bIgnoreDups
        /// and bUseCompany, then returns an int from the service. It is a single blocking call, so
        /// the calling thread waits for the whole import to finish.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://brivebex.com/ImportSegmentItems", RequestNamespace="http://brivebex.com", ResponseNamespace="http://brivebex.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ImportSegmentItems(System.Data.DataSet dSession, System.Data.DataTable dSegments, int iSegment, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIgnoreDups, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseCompany) {
            // dSegments is serialized into the request body. A DataTable whose TableName is not
            // set cannot be serialized, so the call fails with an exception during serialization.
            object[] results = this.Invoke("ImportSegmentItems", new object[] {
                        dSession,
                        dSegments,
                        iSegment,
                        bIgnoreDups,
                        bUseCompany});
            // Unboxes the int reply; a null or non-int result throws, as in CanSelectAllPrompt.
            return ((int)(results[0]));
        }
    }
}
