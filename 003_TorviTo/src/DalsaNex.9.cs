#pragma warning disable 1591

namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Runtime.CompilerServices;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Copying the delegate field into a local before the null test means a handler removed on
        /// another thread between the test and the call cannot turn the field null under us;
        /// reading the field twice could throw NullReferenceException. Every raise method in this
        /// class repeats this pattern for the same reason.
        /// </summary>
        protected void raise_GetExchangeRatesCompleted(object sender, GetExchangeRatesCompletedEventArgs e) {
            GetExchangeRatesCompletedEventHandler handler = ehq;
            if (handler != null) {
                // Handlers run on the caller's thread, in subscription order. If one throws, later
                // handlers in the multicast list are not invoked and the exception propagates to
                // whoever called this method.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateExchangeRatesCompletedEventHandler UpdateExchangeRatesCompleted {
            // Synchronized locks on the proxy instance for the whole accessor, so concurrent add
            // and remove calls cannot lose each other's updates to the combined delegate. It does
            // not cover raise methods, which rely on the local copy instead.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ehr = (UpdateExchangeRatesCompletedEventHandler)Delegate.Combine(ehr, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ehr = (UpdateExchangeRatesCompletedEventHandler)Delegate.Remove(ehr, value); }
        }
        
        /// <summary>
        /// With no subscribers the field is null and the completion is silently dropped; a caller
        /// that starts the asynchronous call without subscribing never learns the result or any
        /// error carried in the event arguments.
        /// </summary>
        protected void raise_UpdateExchangeRatesCompleted(object sender, UpdateExchangeRatesCompletedEventArgs e) {
            UpdateExchangeRatesCompletedEventHandler handler = ehr;
            // The null test is on the local copy, never on ehr directly, so removal racing with
            // this call cannot fault it.
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetDetailColumnsCompletedEventHandler GetDetailColumnsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ehs = (GetDetailColumnsCompletedEventHandler)Delegate.Combine(ehs, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ehs = (GetDetailColumnsCompletedEventHandler)Delegate.Remove(ehs, value); }
        }
        
        /// <summary>
        /// Same snapshot-then-invoke rule as the other raise methods; the event arguments object is
        /// passed through untouched to every handler.
        /// </summary>
        protected void raise_GetDetailColumnsCompleted(object sender, GetDetailColumnsCompletedEventArgs e) {
            GetDetailColumnsCompletedEventHandler handler = ehs;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetColorsCompletedEventHandler GetColorsCompleted {
            // Delegate.Combine with a null field returns the value itself, so the first subscriber
            // needs no special case; subscribing the same handler twice adds it twice and it then
            // runs twice per completion.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eht = (GetColorsCompletedEventHandler)Delegate.Combine(eht, value); }
            // Delegate.Remove drops only the last matching occurrence, so a handler added twice
            // must be removed twice, and removing one never added leaves the list unchanged rather
            // than throwing.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eht = (GetColorsCompletedEventHandler)Delegate.Remove(eht, value); }
        }
        
        /// <summary>
        /// Each colour operation has its own field and handler type, so a subscriber to one colour
        /// event never sees completions of the others.
        /// </summary>
        protected void raise_GetColorsCompleted(object sender, GetColorsCompletedEventArgs e) {
            GetColorsCompletedEventHandler handler = eht;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateColorsCompletedEventHandler UpdateColorsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ehu = (UpdateColorsCompletedEventHandler)Delegate.Combine(ehu, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ehu = (UpdateColorsCompletedEventHandler)Delegate.Remove(ehu, value); }
        }
        
        protected void raise_UpdateColorsCompleted(object sender, UpdateColorsCompletedEventArgs e) {
            UpdateColorsCompletedEventHandler handler = ehu;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ResetColorsCompletedEventHandler ResetColorsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ehv = (ResetColorsCompletedEventHandler)Delegate.Combine(ehv, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ehv = (ResetColorsCompletedEventHandler)Delegate.Remove(ehv, value); }
        }
        
        /// <summary>
        /// Reset and default-setting completions are raised through separate events; handlers for
        /// one are not called for the other even though both concern colours.
        /// </summary>
        protected void raise_ResetColorsCompleted(object sender, ResetColorsCompletedEventArgs e) {
            ResetColorsCompletedEventHandler handler = ehv;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SetDefaultColorsCompletedEventHandler SetDefaultColorsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ehw = (SetDefaultColorsCompletedEventHandler)Delegate.Combine(ehw, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ehw = (SetDefaultColorsCompletedEventHandler)Delegate.Remove(ehw, value); }
        }
        
        protected void raise_SetDefaultColorsCompleted(object sender, SetDefaultColorsCompletedEventArgs e) {
            SetDefaultColorsCompletedEventHandler handler = ehw;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetCalendarCompletedEventHandler GetCalendarCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ehx = (GetCalendarCompletedEventHandler)Delegate.Combine(ehx, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ehx = (GetCalendarCompletedEventHandler)Delegate.Remove(ehx, value); }
        }
        
        protected void raise_GetCalendarCompleted(object sender, GetCalendarCompletedEventArgs e) {
            GetCalendarCompletedEventHandler handler = ehx;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateCalendarCompletedEventHandler UpdateCalendarCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ehy = (UpdateCalendarCompletedEventHandler)Delegate.Combine(ehy, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ehy = (UpdateCalendarCompletedEventHandler)Delegate.Remove(ehy, value); }
        }
        
        protected void raise_UpdateCalendarCompleted(object sender, UpdateCalendarCompletedEventArgs e) {
            UpdateCalendarCompletedEventHandler handler = ehy;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateDefaultPeriodCompletedEventHandler UpdateDefaultPeriodCompleted {
            // Locking per instance means a proxy shared across threads serialises all subscription
            // changes on it, including unrelated events.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ehz = (UpdateDefaultPeriodCompletedEventHandler)Delegate.Combine(ehz, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ehz = (UpdateDefaultPeriodCompletedEventHandler)Delegate.Remove(ehz, value); }
        }
        
        protected void raise_UpdateDefaultPeriodCompleted(object sender, UpdateDefaultPeriodCompletedEventArgs e) {
            UpdateDefaultPeriodCompletedEventHandler handler = ehz;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveAllCalendarItemsCompletedEventHandler RemoveAllCalendarItemsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eia = (RemoveAllCalendarItemsCompletedEventHandler)Delegate.Combine(eia, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eia = (RemoveAllCalendarItemsCompletedEventHandler)Delegate.Remove(eia, value); }
        }
        
        /// <summary>
        /// Removing all calendar items reports through its own event; handlers of
        /// UpdateCalendarCompleted are not notified.
        /// </summary>
        protected void raise_RemoveAllCalendarItemsCompleted(object sender, RemoveAllCalendarItemsCompletedEventArgs e) {
            RemoveAllCalendarItemsCompletedEventHandler handler = eia;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ResetCodeCompletedEventHandler ResetCodeCompleted {
            // The cast after Combine or Remove cannot fail because both operands are always this
            // event's own handler type.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eib = (ResetCodeCompletedEventHandler)Delegate.Combine(eib, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eib = (ResetCodeCompletedEventHandler)Delegate.Remove(eib, value); }
        }
        
        protected void raise_ResetCodeCompleted(object sender, ResetCodeCompletedEventArgs e) {
            ResetCodeCompletedEventHandler handler = eib;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetAdminUserPanelCompletedEventHandler GetAdminUserPanelCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eic = (GetAdminUserPanelCompletedEventHandler)Delegate.Combine(eic, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eic = (GetAdminUserPanelCompletedEventHandler)Delegate.Remove(eic, value); }
        }
        
        /// <summary>
        /// As elsewhere, a null handler list means the result is discarded without any signal.
        /// </summary>
        protected void raise_GetAdminUserPanelCompleted(object sender, GetAdminUserPanelCompletedEventArgs e) {
            GetAdminUserPanelCompletedEventHandler handler = eic;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateAdminUserPanelCompletedEventHandler UpdateAdminUserPanelCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eid = (UpdateAdminUserPanelCompletedEventHandler)Delegate.Combine(eid, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eid = (UpdateAdminUserPanelCompletedEventHandler)Delegate.Remove(eid, value); }
        }
        
        protected void raise_UpdateAdminUserPanelCompleted(object sender, UpdateAdminUserPanelCompletedEventArgs e) {
            UpdateAdminUserPanelCompletedEventHandler handler = eid;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event AdminUserUpdateCompletedEventHandler AdminUserUpdateCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eie = (AdminUserUpdateCompletedEventHandler)Delegate.Combine(eie, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eie = (AdminUserUpdateCompletedEventHandler)Delegate.Remove(eie, value); }
        }
        
        protected void raise_AdminUserUpdateCompleted(object sender, AdminUserUpdateCompletedEventArgs e) {
            AdminUserUpdateCompletedEventHandler handler = eie;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetGLLinksCompletedEventHandler GetGLLinksCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eif = (GetGLLinksCompletedEventHandler)Delegate.Combine(eif, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eif = (GetGLLinksCompletedEventHandler)Delegate.Remove(eif, value); }
        }
        
        protected void raise_GetGLLinksCompleted(object sender, GetGLLinksCompletedEventArgs e) {
            GetGLLinksCompletedEventHandler handler = eif;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetGLIntegrationsCompletedEventHandler GetGLIntegrationsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eig = (GetGLIntegrationsCompletedEventHandler)Delegate.Combine(eig, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eig = (GetGLIntegrationsCompletedEventHandler)Delegate.Remove(eig, value); }
        }
        
        protected void raise_GetGLIntegrationsCompleted(object sender, GetGLIntegrationsCompletedEventArgs e) {
            GetGLIntegrationsCompletedEventHandler handler = eig;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event CreateGLLinkCompletedEventHandler CreateGLLinkCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eih = (CreateGLLinkCompletedEventHandler)Delegate.Combine(eih, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eih = (CreateGLLinkCompletedEventHandler)Delegate.Remove(eih, value); }
        }
        
        protected void raise_CreateGLLinkCompleted(object sender, CreateGLLinkCompletedEventArgs e) {
            CreateGLLinkCompletedEventHandler handler = eih;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateGLLinkCompletedEventHandler UpdateGLLinkCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eii = (UpdateGLLinkCompletedEventHandler)Delegate.Combine(eii, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eii = (UpdateGLLinkCompletedEventHandler)Delegate.Remove(eii, value); }
        }
        
        protected void raise_UpdateGLLinkCompleted(object sender, UpdateGLLinkCompletedEventArgs e) {
            UpdateGLLinkCompletedEventHandler handler = eii;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveGLLinkCompletedEventHandler RemoveGLLinkCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eij = (RemoveGLLinkCompletedEventHandler)Delegate.Combine(eij, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eij = (RemoveGLLinkCompletedEventHandler)Delegate.Remove(eij, value); }
        }
        
        /// <summary>
        /// The sender passed in is forwarded as is; handlers should not assume it is this proxy
        /// unless every caller passes this.
        /// </summary>
        protected void raise_RemoveGLLinkCompleted(object sender, RemoveGLLinkCompletedEventArgs e) {
            RemoveGLLinkCompletedEventHandler handler = eij;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEntitiesCompletedEventHandler GetEntitiesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eik = (GetEntitiesCompletedEventHandler)Delegate.Combine(eik, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eik = (GetEntitiesCompletedEventHandler)Delegate.Remove(eik, value); }
        }
        
        protected void raise_GetEntitiesCompleted(object sender, GetEntitiesCompletedEventArgs e) {
            GetEntitiesCompletedEventHandler handler = eik;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEntityGLLinkListCompletedEventHandler GetEntityGLLinkListCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eil = (GetEntityGLLinkListCompletedEventHandler)Delegate.Combine(eil, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eil = (GetEntityGLLinkListCompletedEventHandler)Delegate.Remove(eil, value); }
        }
        
        protected void raise_GetEntityGLLinkListCompleted(object sender, GetEntityGLLinkListCompletedEventArgs e) {
            GetEntityGLLinkListCompletedEventHandler handler = eil;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetUserEntitiesCompletedEventHandler GetUserEntitiesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eim = (GetUserEntitiesCompletedEventHandler)Delegate.Combine(eim, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eim = (GetUserEntitiesCompletedEventHandler)Delegate.Remove(eim, value); }
        }
        
        protected void raise_GetUserEntitiesCompleted(object sender, GetUserEntitiesCompletedEventArgs e) {
            GetUserEntitiesCompletedEventHandler handler = eim;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEntityImageCompletedEventHandler GetEntityImageCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ein = (GetEntityImageCompletedEventHandler)Delegate.Combine(ein, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ein = (GetEntityImageCompletedEventHandler)Delegate.Remove(ein, value); }
        }
        
        /// <summary>
        /// Any payload carried by the event arguments is shared by all handlers, since one
        /// arguments object is passed to each in turn.
        /// </summary>
        protected void raise_GetEntityImageCompleted(object sender, GetEntityImageCompletedEventArgs e) {
            GetEntityImageCompletedEventHandler handler = ein;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateEntityCompletedEventHandler UpdateEntityCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eio = (UpdateEntityCompletedEventHandler)Delegate.Combine(eio, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eio = (UpdateEntityCompletedEventHandler)Delegate.Remove(eio, value); }
        }
        
        protected void raise_UpdateEntityCompleted(object sender, UpdateEntityCompletedEventArgs e) {
            UpdateEntityCompletedEventHandler handler = eio;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetLicenseCompletedEventHandler GetLicenseCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eip = (GetLicenseCompletedEventHandler)Delegate.Combine(eip, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eip = (GetLicenseCompletedEventHandler)Delegate.Remove(eip, value); }
        }
        
        protected void raise_GetLicenseCompleted(object sender, GetLicenseCompletedEventArgs e) {
            GetLicenseCompletedEventHandler handler = eip;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateLicenseCompletedEventHandler UpdateLicenseCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eiq = (UpdateLicenseCompletedEventHandler)Delegate.Combine(eiq, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eiq = (UpdateLicenseCompletedEventHandler)Delegate.Remove(eiq, value); }
        }
        
        protected void raise_UpdateLicenseCompleted(object sender, UpdateLicenseCompletedEventArgs e) {
            UpdateLicenseCompletedEventHandler handler = eiq;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event CheckUserLicenseCompletedEventHandler CheckUserLicenseCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eir = (CheckUserLicenseCompletedEventHandler)Delegate.Combine(eir, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eir = (CheckUserLicenseCompletedEventHandler)Delegate.Remove(eir, value); }
        }
        
        /// <summary>
        /// If this is raised while a handler is being removed on another thread, the removed
        /// handler may still run once because the snapshot was taken first.
        /// </summary>
        protected void raise_CheckUserLicenseCompleted(object sender, CheckUserLicenseCompletedEventArgs e) {
            CheckUserLicenseCompletedEventHandler handler = eir;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SetupSessionCompletedEventHandler SetupSessionCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eis = (SetupSessionCompletedEventHandler)Delegate.Combine(eis, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eis = (SetupSessionCompletedEventHandler)Delegate.Remove(eis, value); }
        }
        
        /// <summary>
        /// Session setup completion follows the same rules; subscribe before starting the call,
        /// since a completion arriving with no subscribers is lost.
        /// </summary>
        protected void raise_SetupSessionCompleted(object sender, SetupSessionCompletedEventArgs e) {
            SetupSessionCompletedEventHandler handler = eis;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetUsersWithLoginCompletedEventHandler GetUsersWithLoginCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eit = (GetUsersWithLoginCompletedEventHandler)Delegate.Combine(eit, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eit = (GetUsersWithLoginCompletedEventHandler)Delegate.Remove(eit, value); }
        }
        
        /// <summary>
        /// The last event in this class; new events added here need their own field, synchronized
        /// accessors and a raise method that snapshots that field.
        /// </summary>
        protected void raise_GetUsersWithLoginCompleted(object sender, GetUsersWithLoginCompletedEventArgs e) {
            GetUsersWithLoginCompletedEventHandler handler = eit;
            if (handler != null) {
                handler(sender, e);
            }
        }
    }
}
#pragma warning restore 1591
