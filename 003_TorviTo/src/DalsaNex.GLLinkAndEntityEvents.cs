#pragma warning disable 1591

namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Runtime.CompilerServices;
    
    
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Invokes whatever delegate getExchangeRatesCompletedHandler holds at the moment of the
        /// call. Sender and e are passed through untouched, so handlers see exactly the objects the
        /// caller supplied.
        /// </summary>
        protected void raise_GetExchangeRatesCompleted(object sender, GetExchangeRatesCompletedEventArgs e) {
            // Delegates are immutable, so this local holds a fixed invocation list. A handler
            // added after this read is not called this time, and a handler removed after it still
            // gets this one call.
            GetExchangeRatesCompletedEventHandler handler = getExchangeRatesCompletedHandler;
            // With no subscribers the field is null and the method returns without doing anything.
            // Raising a notification that nobody listens to is not an error.
            if (handler != null) {
                // A multicast delegate calls its targets one after another on the calling thread,
                // in subscription order. If one target throws, the rest are skipped and the
                // exception propagates out of this method to its caller.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateExchangeRatesCompletedEventHandler UpdateExchangeRatesCompleted {
            // Synchronized on an instance accessor locks the client object itself. This add and
            // the matching remove therefore cannot interleave and drop a handler, and any other
            // code that locks on this instance waits for them.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateExchangeRatesCompleted = (UpdateExchangeRatesCompletedEventHandler)Delegate.Combine(updateExchangeRatesCompleted, value); }
            // Delegate.Remove drops the last matching entry. For example, with handlers A, B, A
            // attached, removing A leaves A, B. Removing a handler that was never added leaves the
            // field unchanged, and removing the only handler sets the field to null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateExchangeRatesCompleted = (UpdateExchangeRatesCompletedEventHandler)Delegate.Remove(updateExchangeRatesCompleted, value); }
        }
        
        /// <summary>
        /// Protected, so only this class and its subclasses can fire this notification. Outside
        /// code can only subscribe or unsubscribe.
        /// </summary>
        protected void raise_UpdateExchangeRatesCompleted(object sender, UpdateExchangeRatesCompletedEventArgs e) {
            UpdateExchangeRatesCompletedEventHandler handler = updateExchangeRatesCompleted;
            // The null test is on the local copy, never on updateExchangeRatesCompleted directly, so removal racing with
            // this call cannot fault it.
            if (handler != null) {
                // Handlers run synchronously before this method returns, so a slow handler delays
                // whichever code raised the notification.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetDetailColumnsCompletedEventHandler GetDetailColumnsCompleted {
            // Combine appends to the end of the invocation list, so handlers run in the order they
            // were added. Adding the same handler twice makes it run twice on each raise.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getDetailColumnsCompleted = (GetDetailColumnsCompletedEventHandler)Delegate.Combine(getDetailColumnsCompleted, value); }
            // The casts are required because Combine and Remove return the base Delegate type.
            // Because value already has the field's delegate type, the cast back always succeeds.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getDetailColumnsCompleted = (GetDetailColumnsCompletedEventHandler)Delegate.Remove(getDetailColumnsCompleted, value); }
        }
        
        /// <summary>
        /// The field is read into a local exactly once. Reading it twice could find a handler at
        /// the null test and then null at the call.
        /// </summary>
        protected void raise_GetDetailColumnsCompleted(object sender, GetDetailColumnsCompletedEventArgs e) {
            GetDetailColumnsCompletedEventHandler handler = getDetailColumnsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetColorsCompletedEventHandler GetColorsCompleted {
            // Passing null as value to this add does no harm, because Combine with a null second
            // argument returns the current list unchanged.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getColorsCompleted = (GetColorsCompletedEventHandler)Delegate.Combine(getColorsCompleted, value); }
            // Each remove builds a new delegate object instead of editing the old one. That is why
            // a snapshot already taken by a raise_ method stays intact.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getColorsCompleted = (GetColorsCompletedEventHandler)Delegate.Remove(getColorsCompleted, value); }
        }
        
        /// <summary>
        /// Only handlers that are present when the field is read receive this notification. The
        /// method returns nothing, so its result reaches subscribers only through e.
        /// </summary>
        protected void raise_GetColorsCompleted(object sender, GetColorsCompletedEventArgs e) {
            GetColorsCompletedEventHandler handler = getColorsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateColorsCompletedEventHandler UpdateColorsCompleted {
            // The lock is held only while the new list is computed and stored. The raise_ methods
            // never take it, so handlers never run under it.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateColorsCompleted = (UpdateColorsCompletedEventHandler)Delegate.Combine(updateColorsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateColorsCompleted = (UpdateColorsCompletedEventHandler)Delegate.Remove(updateColorsCompleted, value); }
        }
        
        /// <summary>
        /// This method holds no lock while it calls handlers, so a handler may subscribe or
        /// unsubscribe on this client from inside the call without blocking.
        /// </summary>
        protected void raise_UpdateColorsCompleted(object sender, UpdateColorsCompletedEventArgs e) {
            UpdateColorsCompletedEventHandler handler = updateColorsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ResetColorsCompletedEventHandler ResetColorsCompleted {
            // Detaching a lambda needs the same delegate instance that was attached. A separately
            // written lambda has a different method, so Remove finds no match and the original
            // handler stays attached.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { resetColorsCompleted = (ResetColorsCompletedEventHandler)Delegate.Combine(resetColorsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { resetColorsCompleted = (ResetColorsCompletedEventHandler)Delegate.Remove(resetColorsCompleted, value); }
        }
        
        /// <summary>
        /// Subscribers learn about this completion only through this call. If no one has
        /// subscribed, e is simply discarded.
        /// </summary>
        protected void raise_ResetColorsCompleted(object sender, ResetColorsCompletedEventArgs e) {
            ResetColorsCompletedEventHandler handler = resetColorsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SetDefaultColorsCompletedEventHandler SetDefaultColorsCompleted {
            // Every accessor in this class locks the same client object. An add on one event
            // therefore also waits for a remove on any other event of this client, because the
            // lock is per instance, not per event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { setDefaultColorsCompleted = (SetDefaultColorsCompletedEventHandler)Delegate.Combine(setDefaultColorsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { setDefaultColorsCompleted = (SetDefaultColorsCompletedEventHandler)Delegate.Remove(setDefaultColorsCompleted, value); }
        }
        
        /// <summary>
        /// Nothing here catches or logs a handler's exception. It propagates to whoever called
        /// raise_SetDefaultColorsCompleted.
        /// </summary>
        protected void raise_SetDefaultColorsCompleted(object sender, SetDefaultColorsCompletedEventArgs e) {
            SetDefaultColorsCompletedEventHandler handler = setDefaultColorsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetCalendarCompletedEventHandler GetCalendarCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getCalendarCompleted = (GetCalendarCompletedEventHandler)Delegate.Combine(getCalendarCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getCalendarCompleted = (GetCalendarCompletedEventHandler)Delegate.Remove(getCalendarCompleted, value); }
        }
        
        /// <summary>
        /// The method forwards whatever sender the caller passes, null included, and it does not
        /// check e for null either.
        /// </summary>
        protected void raise_GetCalendarCompleted(object sender, GetCalendarCompletedEventArgs e) {
            GetCalendarCompletedEventHandler handler = getCalendarCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateCalendarCompletedEventHandler UpdateCalendarCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateCalendarCompleted = (UpdateCalendarCompletedEventHandler)Delegate.Combine(updateCalendarCompleted, value); }
            // When value is itself multicast, Remove takes it out only if its whole list appears
            // as one contiguous run. For example, with A, B, C attached, removing the combination
            // A+C leaves all three.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateCalendarCompleted = (UpdateCalendarCompletedEventHandler)Delegate.Remove(updateCalendarCompleted, value); }
        }
        
        protected void raise_UpdateCalendarCompleted(object sender, UpdateCalendarCompletedEventArgs e) {
            UpdateCalendarCompletedEventHandler handler = updateCalendarCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateDefaultPeriodCompletedEventHandler UpdateDefaultPeriodCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateDefaultPeriodCompleted = (UpdateDefaultPeriodCompletedEventHandler)Delegate.Combine(updateDefaultPeriodCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateDefaultPeriodCompleted = (UpdateDefaultPeriodCompletedEventHandler)Delegate.Remove(updateDefaultPeriodCompleted, value); }
        }
        
        /// <summary>
        /// If a handler unsubscribes during a raise, only later raises are affected. The call
        /// already running keeps going through the snapshot it started with.
        /// </summary>
        protected void raise_UpdateDefaultPeriodCompleted(object sender, UpdateDefaultPeriodCompletedEventArgs e) {
            UpdateDefaultPeriodCompletedEventHandler handler = updateDefaultPeriodCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveAllCalendarItemsCompletedEventHandler RemoveAllCalendarItemsCompleted {
            // Like every add here, this runs under the instance lock, so two threads subscribing
            // at the same moment both end up in the list.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { removeAllCalendarItemsCompleted = (RemoveAllCalendarItemsCompletedEventHandler)Delegate.Combine(removeAllCalendarItemsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { removeAllCalendarItemsCompleted = (RemoveAllCalendarItemsCompletedEventHandler)Delegate.Remove(removeAllCalendarItemsCompleted, value); }
        }
        
        protected void raise_RemoveAllCalendarItemsCompleted(object sender, RemoveAllCalendarItemsCompletedEventArgs e) {
            RemoveAllCalendarItemsCompletedEventHandler handler = removeAllCalendarItemsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event ResetCodeCompletedEventHandler ResetCodeCompleted {
            // Subscribing stores the handler, and with it the handler's target object, in this
            // client. That target stays reachable for as long as the field holds the handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { resetCodeCompleted = (ResetCodeCompletedEventHandler)Delegate.Combine(resetCodeCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { resetCodeCompleted = (ResetCodeCompletedEventHandler)Delegate.Remove(resetCodeCompleted, value); }
        }
        
        /// <summary>
        /// Both the null test and the call use the local, so the outcome rests on one consistent
        /// view of the subscriber list.
        /// </summary>
        protected void raise_ResetCodeCompleted(object sender, ResetCodeCompletedEventArgs e) {
            ResetCodeCompletedEventHandler handler = resetCodeCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetAdminUserPanelCompletedEventHandler GetAdminUserPanelCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getAdminUserPanelCompleted = (GetAdminUserPanelCompletedEventHandler)Delegate.Combine(getAdminUserPanelCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getAdminUserPanelCompleted = (GetAdminUserPanelCompletedEventHandler)Delegate.Remove(getAdminUserPanelCompleted, value); }
        }
        
        /// <summary>
        /// A handler attached after this call returns never sees this notification, because earlier
        /// raises are not replayed.
        /// </summary>
        protected void raise_GetAdminUserPanelCompleted(object sender, GetAdminUserPanelCompletedEventArgs e) {
            GetAdminUserPanelCompletedEventHandler handler = getAdminUserPanelCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateAdminUserPanelCompletedEventHandler UpdateAdminUserPanelCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateAdminUserPanelCompleted = (UpdateAdminUserPanelCompletedEventHandler)Delegate.Combine(updateAdminUserPanelCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateAdminUserPanelCompleted = (UpdateAdminUserPanelCompletedEventHandler)Delegate.Remove(updateAdminUserPanelCompleted, value); }
        }
        
        protected void raise_UpdateAdminUserPanelCompleted(object sender, UpdateAdminUserPanelCompletedEventArgs e) {
            UpdateAdminUserPanelCompletedEventHandler handler = updateAdminUserPanelCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event AdminUserUpdateCompletedEventHandler AdminUserUpdateCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { adminUserUpdateCompleted = (AdminUserUpdateCompletedEventHandler)Delegate.Combine(adminUserUpdateCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { adminUserUpdateCompleted = (AdminUserUpdateCompletedEventHandler)Delegate.Remove(adminUserUpdateCompleted, value); }
        }
        
        /// <summary>
        /// This field is separate from updateAdminUserPanelCompleted. The two notifications keep
        /// separate subscriber lists even though their names are similar.
        /// </summary>
        protected void raise_AdminUserUpdateCompleted(object sender, AdminUserUpdateCompletedEventArgs e) {
            AdminUserUpdateCompletedEventHandler handler = adminUserUpdateCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetGLLinksCompletedEventHandler GetGLLinksCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getGLLinksCompleted = (GetGLLinksCompletedEventHandler)Delegate.Combine(getGLLinksCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getGLLinksCompleted = (GetGLLinksCompletedEventHandler)Delegate.Remove(getGLLinksCompleted, value); }
        }
        
        /// <summary>
        /// Every raiser in this class has this same shape and differs only in its field and types.
        /// A notification for a new operation needs a public event with both accessors, a delegate
        /// field, and a raiser that follows this pattern.
        /// </summary>
        protected void raise_GetGLLinksCompleted(object sender, GetGLLinksCompletedEventArgs e) {
            GetGLLinksCompletedEventHandler handler = getGLLinksCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetGLIntegrationsCompletedEventHandler GetGLIntegrationsCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getGLIntegrationsCompleted = (GetGLIntegrationsCompletedEventHandler)Delegate.Combine(getGLIntegrationsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getGLIntegrationsCompleted = (GetGLIntegrationsCompletedEventHandler)Delegate.Remove(getGLIntegrationsCompleted, value); }
        }
        
        /// <summary>
        /// Handlers receive the typed GetGLIntegrationsCompletedEventArgs, not plain EventArgs, so
        /// they can read its members without a cast.
        /// </summary>
        protected void raise_GetGLIntegrationsCompleted(object sender, GetGLIntegrationsCompletedEventArgs e) {
            GetGLIntegrationsCompletedEventHandler handler = getGLIntegrationsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event CreateGLLinkCompletedEventHandler CreateGLLinkCompleted {
            // Combining a null field with value returns value itself, so the first subscriber
            // becomes the field's value directly.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { createGLLinkCompleted = (CreateGLLinkCompletedEventHandler)Delegate.Combine(createGLLinkCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { createGLLinkCompleted = (CreateGLLinkCompletedEventHandler)Delegate.Remove(createGLLinkCompleted, value); }
        }
        
        protected void raise_CreateGLLinkCompleted(object sender, CreateGLLinkCompletedEventArgs e) {
            CreateGLLinkCompletedEventHandler handler = createGLLinkCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateGLLinkCompletedEventHandler UpdateGLLinkCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateGLLinkCompleted = (UpdateGLLinkCompletedEventHandler)Delegate.Combine(updateGLLinkCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateGLLinkCompleted = (UpdateGLLinkCompletedEventHandler)Delegate.Remove(updateGLLinkCompleted, value); }
        }
        
        protected void raise_UpdateGLLinkCompleted(object sender, UpdateGLLinkCompletedEventArgs e) {
            UpdateGLLinkCompletedEventHandler handler = updateGLLinkCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveGLLinkCompletedEventHandler RemoveGLLinkCompleted {
            // Once the last handler is removed the field is null again, and that null is what
            // makes raise_RemoveGLLinkCompleted skip the call.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { removeGLLinkCompleted = (RemoveGLLinkCompletedEventHandler)Delegate.Combine(removeGLLinkCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { removeGLLinkCompleted = (RemoveGLLinkCompletedEventHandler)Delegate.Remove(removeGLLinkCompleted, value); }
        }
        
        protected void raise_RemoveGLLinkCompleted(object sender, RemoveGLLinkCompletedEventArgs e) {
            RemoveGLLinkCompletedEventHandler handler = removeGLLinkCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEntitiesCompletedEventHandler GetEntitiesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getEntitiesCompleted = (GetEntitiesCompletedEventHandler)Delegate.Combine(getEntitiesCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getEntitiesCompleted = (GetEntitiesCompletedEventHandler)Delegate.Remove(getEntitiesCompleted, value); }
        }
        
        /// <summary>
        /// Every subscriber receives the same e. The call order matches the order of the add calls
        /// that are still attached.
        /// </summary>
        protected void raise_GetEntitiesCompleted(object sender, GetEntitiesCompletedEventArgs e) {
            GetEntitiesCompletedEventHandler handler = getEntitiesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEntityGLLinkListCompletedEventHandler GetEntityGLLinkListCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getEntityGLLinkListCompleted = (GetEntityGLLinkListCompletedEventHandler)Delegate.Combine(getEntityGLLinkListCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getEntityGLLinkListCompleted = (GetEntityGLLinkListCompletedEventHandler)Delegate.Remove(getEntityGLLinkListCompleted, value); }
        }
        
        /// <summary>
        /// If this is called again while handlers from an earlier call are still running on another
        /// thread, the two invocation lists run concurrently, because nothing here serialises
        /// raises.
        /// </summary>
        protected void raise_GetEntityGLLinkListCompleted(object sender, GetEntityGLLinkListCompletedEventArgs e) {
            GetEntityGLLinkListCompletedEventHandler handler = getEntityGLLinkListCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetUserEntitiesCompletedEventHandler GetUserEntitiesCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getUserEntitiesCompleted = (GetUserEntitiesCompletedEventHandler)Delegate.Combine(getUserEntitiesCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getUserEntitiesCompleted = (GetUserEntitiesCompletedEventHandler)Delegate.Remove(getUserEntitiesCompleted, value); }
        }
        
        /// <summary>
        /// A subscriber added twice and removed once is still called once per raise, since each
        /// Remove takes out only one occurrence.
        /// </summary>
        protected void raise_GetUserEntitiesCompleted(object sender, GetUserEntitiesCompletedEventArgs e) {
            GetUserEntitiesCompletedEventHandler handler = getUserEntitiesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEntityImageCompletedEventHandler GetEntityImageCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getEntityImageCompleted = (GetEntityImageCompletedEventHandler)Delegate.Combine(getEntityImageCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getEntityImageCompleted = (GetEntityImageCompletedEventHandler)Delegate.Remove(getEntityImageCompleted, value); }
        }
        
        protected void raise_GetEntityImageCompleted(object sender, GetEntityImageCompletedEventArgs e) {
            GetEntityImageCompletedEventHandler handler = getEntityImageCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateEntityCompletedEventHandler UpdateEntityCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateEntityCompleted = (UpdateEntityCompletedEventHandler)Delegate.Combine(updateEntityCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateEntityCompleted = (UpdateEntityCompletedEventHandler)Delegate.Remove(updateEntityCompleted, value); }
        }
        
        /// <summary>
        /// The null test guards only the empty case. A handler that was attached with a null target
        /// method cannot exist, because Combine stores only the delegates actually passed in.
        /// </summary>
        protected void raise_UpdateEntityCompleted(object sender, UpdateEntityCompletedEventArgs e) {
            UpdateEntityCompletedEventHandler handler = updateEntityCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetLicenseCompletedEventHandler GetLicenseCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getLicenseCompleted = (GetLicenseCompletedEventHandler)Delegate.Combine(getLicenseCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getLicenseCompleted = (GetLicenseCompletedEventHandler)Delegate.Remove(getLicenseCompleted, value); }
        }
        
        /// <summary>
        /// The raise reads getLicenseCompleted without the accessor lock. That is sound here only
        /// because the accessors replace the field with a whole new delegate rather than changing
        /// one in place.
        /// </summary>
        protected void raise_GetLicenseCompleted(object sender, GetLicenseCompletedEventArgs e) {
            GetLicenseCompletedEventHandler handler = getLicenseCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateLicenseCompletedEventHandler UpdateLicenseCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateLicenseCompleted = (UpdateLicenseCompletedEventHandler)Delegate.Combine(updateLicenseCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateLicenseCompleted = (UpdateLicenseCompletedEventHandler)Delegate.Remove(updateLicenseCompleted, value); }
        }
        
        protected void raise_UpdateLicenseCompleted(object sender, UpdateLicenseCompletedEventArgs e) {
            UpdateLicenseCompletedEventHandler handler = updateLicenseCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event CheckUserLicenseCompletedEventHandler CheckUserLicenseCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { checkUserLicenseCompleted = (CheckUserLicenseCompletedEventHandler)Delegate.Combine(checkUserLicenseCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { checkUserLicenseCompleted = (CheckUserLicenseCompletedEventHandler)Delegate.Remove(checkUserLicenseCompleted, value); }
        }
        
        /// <summary>
        /// If a subscriber throws, the subscribers after it in the list are never told about this
        /// completion.
        /// </summary>
        protected void raise_CheckUserLicenseCompleted(object sender, CheckUserLicenseCompletedEventArgs e) {
            CheckUserLicenseCompletedEventHandler handler = checkUserLicenseCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SetupSessionCompletedEventHandler SetupSessionCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { setupSessionCompleted = (SetupSessionCompletedEventHandler)Delegate.Combine(setupSessionCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { setupSessionCompleted = (SetupSessionCompletedEventHandler)Delegate.Remove(setupSessionCompleted, value); }
        }
        
        /// <summary>
        /// The method itself has no side effects beyond the handlers, so calling it twice delivers
        /// the same e twice to every subscriber.
        /// </summary>
        protected void raise_SetupSessionCompleted(object sender, SetupSessionCompletedEventArgs e) {
            SetupSessionCompletedEventHandler handler = setupSessionCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetUsersWithLoginCompletedEventHandler GetUsersWithLoginCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getUsersWithLoginCompleted = (GetUsersWithLoginCompletedEventHandler)Delegate.Combine(getUsersWithLoginCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getUsersWithLoginCompleted = (GetUsersWithLoginCompletedEventHandler)Delegate.Remove(getUsersWithLoginCompleted, value); }
        }
        
        protected void raise_GetUsersWithLoginCompleted(object sender, GetUsersWithLoginCompletedEventArgs e) {
            GetUsersWithLoginCompletedEventHandler handler = getUsersWithLoginCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
    }
}
#pragma warning restore 1591
