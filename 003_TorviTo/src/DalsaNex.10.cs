namespace TorviTo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    
    
    public partial class DalsaNex {
        
        /// <remarks/>
        public event GetUsersCompletedEventHandler GetUsersCompleted {
            // Synchronized on an instance accessor locks this whole proxy object, so every add and
            // remove in this class shares one lock. Code that also locks the proxy will contend
            // with event subscription.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eiu = (GetUsersCompletedEventHandler)Delegate.Combine(eiu, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eiu = (GetUsersCompletedEventHandler)Delegate.Remove(eiu, value); }
        }
        
        /// <summary>
        /// The handler list is read once into a local before the null test. A remove on another
        /// thread between the test and the call then cannot leave a null to invoke; handlers that
        /// unsubscribe during this call still receive this notice.
        /// </summary>
        protected void raise_GetUsersCompleted(object sender, GetUsersCompletedEventArgs e) {
            // Delegates are immutable, so this local keeps the list as it was at this moment even
            // if add or remove replaces the field.
            GetUsersCompletedEventHandler handler = eiu;
            // With no subscribers the completion is dropped silently, and nothing is queued for
            // handlers added later.
            if (handler != null) {
                // Handlers run synchronously on the raising thread, in subscription order. An
                // exception from one stops the rest and reaches the raiser.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event AdminPasswordResetCompletedEventHandler AdminPasswordResetCompleted {
            // Shares the lock on this with every other accessor in the class, so subscribing here
            // briefly blocks subscription to any other event on the same proxy.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eiv = (AdminPasswordResetCompletedEventHandler)Delegate.Combine(eiv, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eiv = (AdminPasswordResetCompletedEventHandler)Delegate.Remove(eiv, value); }
        }
        
        /// <summary>
        /// The same single read into a local as the other raise methods, so an unsubscribe racing
        /// with this call cannot cause a null invocation.
        /// </summary>
        protected void raise_AdminPasswordResetCompleted(object sender, AdminPasswordResetCompletedEventArgs e) {
            AdminPasswordResetCompletedEventHandler handler = eiv;
            // When no one is subscribed, the completion result of the reset is not seen by any
            // caller.
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateUsersCompletedEventHandler UpdateUsersCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eiw = (UpdateUsersCompletedEventHandler)Delegate.Combine(eiw, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eiw = (UpdateUsersCompletedEventHandler)Delegate.Remove(eiw, value); }
        }
        
        /// <summary>
        /// Handlers run in the order they were added; a throwing handler prevents later ones from
        /// running.
        /// </summary>
        protected void raise_UpdateUsersCompleted(object sender, UpdateUsersCompletedEventArgs e) {
            UpdateUsersCompletedEventHandler handler = eiw;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetUserMappingCompletedEventHandler GetUserMappingCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eix = (GetUserMappingCompletedEventHandler)Delegate.Combine(eix, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eix = (GetUserMappingCompletedEventHandler)Delegate.Remove(eix, value); }
        }
        
        /// <summary>
        /// Reads the list once so that a concurrent remove cannot null it between the check and the
        /// call.
        /// </summary>
        protected void raise_GetUserMappingCompleted(object sender, GetUserMappingCompletedEventArgs e) {
            GetUserMappingCompletedEventHandler handler = eix;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateUserMappingCompletedEventHandler UpdateUserMappingCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eiy = (UpdateUserMappingCompletedEventHandler)Delegate.Combine(eiy, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eiy = (UpdateUserMappingCompletedEventHandler)Delegate.Remove(eiy, value); }
        }
        
        /// <summary>
        /// A handler that removes itself inside the call is still invoked for this notice, because
        /// the list was captured first.
        /// </summary>
        protected void raise_UpdateUserMappingCompleted(object sender, UpdateUserMappingCompletedEventArgs e) {
            UpdateUserMappingCompletedEventHandler handler = eiy;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetUserAssignmentsCompletedEventHandler GetUserAssignmentsCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eiz = (GetUserAssignmentsCompletedEventHandler)Delegate.Combine(eiz, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eiz = (GetUserAssignmentsCompletedEventHandler)Delegate.Remove(eiz, value); }
        }
        
        /// <summary>
        /// With no subscribers the result of the call is discarded.
        /// </summary>
        protected void raise_GetUserAssignmentsCompleted(object sender, GetUserAssignmentsCompletedEventArgs e) {
            GetUserAssignmentsCompletedEventHandler handler = eiz;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event CheckUserAssignmentsCompletedEventHandler CheckUserAssignmentsCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eja = (CheckUserAssignmentsCompletedEventHandler)Delegate.Combine(eja, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eja = (CheckUserAssignmentsCompletedEventHandler)Delegate.Remove(eja, value); }
        }
        
        /// <summary>
        /// Runs the handlers synchronously; a slow handler delays the raising thread.
        /// </summary>
        protected void raise_CheckUserAssignmentsCompleted(object sender, CheckUserAssignmentsCompletedEventArgs e) {
            CheckUserAssignmentsCompletedEventHandler handler = eja;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SetUserAssignmentsCompletedEventHandler SetUserAssignmentsCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejb = (SetUserAssignmentsCompletedEventHandler)Delegate.Combine(ejb, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejb = (SetUserAssignmentsCompletedEventHandler)Delegate.Remove(ejb, value); }
        }
        
        /// <summary>
        /// Captures the list before testing it, as every raise method here does.
        /// </summary>
        protected void raise_SetUserAssignmentsCompleted(object sender, SetUserAssignmentsCompletedEventArgs e) {
            SetUserAssignmentsCompletedEventHandler handler = ejb;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event FlattenAssignmentsCompletedEventHandler FlattenAssignmentsCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejc = (FlattenAssignmentsCompletedEventHandler)Delegate.Combine(ejc, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejc = (FlattenAssignmentsCompletedEventHandler)Delegate.Remove(ejc, value); }
        }
        
        /// <summary>
        /// Unlike the other raise methods, this one takes plain AsyncCompletedEventArgs, so
        /// handlers get only error, cancellation and user state, with no result value.
        /// </summary>
        protected void raise_FlattenAssignmentsCompleted(object sender, AsyncCompletedEventArgs e) {
            FlattenAssignmentsCompletedEventHandler handler = ejc;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetRolesWithPermissionsCompletedEventHandler GetRolesWithPermissionsCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejd = (GetRolesWithPermissionsCompletedEventHandler)Delegate.Combine(ejd, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejd = (GetRolesWithPermissionsCompletedEventHandler)Delegate.Remove(ejd, value); }
        }
        
        /// <summary>
        /// Handlers see the list as it stood when the field was read; later adds wait for the next
        /// completion.
        /// </summary>
        protected void raise_GetRolesWithPermissionsCompleted(object sender, GetRolesWithPermissionsCompletedEventArgs e) {
            GetRolesWithPermissionsCompletedEventHandler handler = ejd;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateRolesCompletedEventHandler UpdateRolesCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eje = (UpdateRolesCompletedEventHandler)Delegate.Combine(eje, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eje = (UpdateRolesCompletedEventHandler)Delegate.Remove(eje, value); }
        }
        
        /// <summary>
        /// An exception from an earlier handler stops the later handlers for this notice.
        /// </summary>
        protected void raise_UpdateRolesCompleted(object sender, UpdateRolesCompletedEventArgs e) {
            UpdateRolesCompletedEventHandler handler = eje;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdatePermissionsCompletedEventHandler UpdatePermissionsCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejf = (UpdatePermissionsCompletedEventHandler)Delegate.Combine(ejf, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejf = (UpdatePermissionsCompletedEventHandler)Delegate.Remove(ejf, value); }
        }
        
        /// <summary>
        /// With no subscribers the completion is dropped without error.
        /// </summary>
        protected void raise_UpdatePermissionsCompleted(object sender, UpdatePermissionsCompletedEventArgs e) {
            UpdatePermissionsCompletedEventHandler handler = ejf;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetPreferencesCompletedEventHandler GetPreferencesCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejg = (GetPreferencesCompletedEventHandler)Delegate.Combine(ejg, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejg = (GetPreferencesCompletedEventHandler)Delegate.Remove(ejg, value); }
        }
        
        /// <summary>
        /// Captures the list once to avoid a race with remove.
        /// </summary>
        protected void raise_GetPreferencesCompleted(object sender, GetPreferencesCompletedEventArgs e) {
            GetPreferencesCompletedEventHandler handler = ejg;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StorePreferencesCompletedEventHandler StorePreferencesCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejh = (StorePreferencesCompletedEventHandler)Delegate.Combine(ejh, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejh = (StorePreferencesCompletedEventHandler)Delegate.Remove(ejh, value); }
        }
        
        /// <summary>
        /// Runs handlers in subscription order on the calling thread.
        /// </summary>
        protected void raise_StorePreferencesCompleted(object sender, StorePreferencesCompletedEventArgs e) {
            StorePreferencesCompletedEventHandler handler = ejh;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSystemLockCompletedEventHandler GetSystemLockCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eji = (GetSystemLockCompletedEventHandler)Delegate.Combine(eji, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eji = (GetSystemLockCompletedEventHandler)Delegate.Remove(eji, value); }
        }
        
        /// <summary>
        /// With no subscribers the lock state that was read is not delivered to anyone.
        /// </summary>
        protected void raise_GetSystemLockCompleted(object sender, GetSystemLockCompletedEventArgs e) {
            GetSystemLockCompletedEventHandler handler = eji;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSettingCompletedEventHandler GetSettingCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejj = (GetSettingCompletedEventHandler)Delegate.Combine(ejj, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejj = (GetSettingCompletedEventHandler)Delegate.Remove(ejj, value); }
        }
        
        /// <summary>
        /// Captures the list once before the null test.
        /// </summary>
        protected void raise_GetSettingCompleted(object sender, GetSettingCompletedEventArgs e) {
            GetSettingCompletedEventHandler handler = ejj;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEntitySettingCompletedEventHandler GetEntitySettingCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejk = (GetEntitySettingCompletedEventHandler)Delegate.Combine(ejk, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejk = (GetEntitySettingCompletedEventHandler)Delegate.Remove(ejk, value); }
        }
        
        /// <summary>
        /// A duplicate subscription is invoked once per occurrence.
        /// </summary>
        protected void raise_GetEntitySettingCompleted(object sender, GetEntitySettingCompletedEventArgs e) {
            GetEntitySettingCompletedEventHandler handler = ejk;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSettingsCompletedEventHandler GetSettingsCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejl = (GetSettingsCompletedEventHandler)Delegate.Combine(ejl, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejl = (GetSettingsCompletedEventHandler)Delegate.Remove(ejl, value); }
        }
        
        /// <summary>
        /// Captures the list once before the null test.
        /// </summary>
        protected void raise_GetSettingsCompleted(object sender, GetSettingsCompletedEventArgs e) {
            GetSettingsCompletedEventHandler handler = ejl;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StoreEntityIntSettingCompletedEventHandler StoreEntityIntSettingCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejm = (StoreEntityIntSettingCompletedEventHandler)Delegate.Combine(ejm, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejm = (StoreEntityIntSettingCompletedEventHandler)Delegate.Remove(ejm, value); }
        }
        
        /// <summary>
        /// With no subscribers the store result is dropped silently.
        /// </summary>
        protected void raise_StoreEntityIntSettingCompleted(object sender, StoreEntityIntSettingCompletedEventArgs e) {
            StoreEntityIntSettingCompletedEventHandler handler = ejm;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StoreIntSettingCompletedEventHandler StoreIntSettingCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejn = (StoreIntSettingCompletedEventHandler)Delegate.Combine(ejn, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejn = (StoreIntSettingCompletedEventHandler)Delegate.Remove(ejn, value); }
        }
        
        /// <summary>
        /// Captures the list once before the null test.
        /// </summary>
        protected void raise_StoreIntSettingCompleted(object sender, StoreIntSettingCompletedEventArgs e) {
            StoreIntSettingCompletedEventHandler handler = ejn;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StoreStringSettingCompletedEventHandler StoreStringSettingCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejo = (StoreStringSettingCompletedEventHandler)Delegate.Combine(ejo, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejo = (StoreStringSettingCompletedEventHandler)Delegate.Remove(ejo, value); }
        }
        
        /// <summary>
        /// A throwing handler stops the ones after it.
        /// </summary>
        protected void raise_StoreStringSettingCompleted(object sender, StoreStringSettingCompletedEventArgs e) {
            StoreStringSettingCompletedEventHandler handler = ejo;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StoreEntityStringSettingCompletedEventHandler StoreEntityStringSettingCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejp = (StoreEntityStringSettingCompletedEventHandler)Delegate.Combine(ejp, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejp = (StoreEntityStringSettingCompletedEventHandler)Delegate.Remove(ejp, value); }
        }
        
        /// <summary>
        /// Captures the list once before the null test.
        /// </summary>
        protected void raise_StoreEntityStringSettingCompleted(object sender, StoreEntityStringSettingCompletedEventArgs e) {
            StoreEntityStringSettingCompletedEventHandler handler = ejp;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event DeleteSettingCompletedEventHandler DeleteSettingCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejq = (DeleteSettingCompletedEventHandler)Delegate.Combine(ejq, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejq = (DeleteSettingCompletedEventHandler)Delegate.Remove(ejq, value); }
        }
        
        /// <summary>
        /// With no subscribers the delete result is dropped silently.
        /// </summary>
        protected void raise_DeleteSettingCompleted(object sender, DeleteSettingCompletedEventArgs e) {
            DeleteSettingCompletedEventHandler handler = ejq;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetDatabaseVersionCompletedEventHandler GetDatabaseVersionCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejr = (GetDatabaseVersionCompletedEventHandler)Delegate.Combine(ejr, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejr = (GetDatabaseVersionCompletedEventHandler)Delegate.Remove(ejr, value); }
        }
        
        /// <summary>
        /// Captures the list once before the null test.
        /// </summary>
        protected void raise_GetDatabaseVersionCompleted(object sender, GetDatabaseVersionCompletedEventArgs e) {
            GetDatabaseVersionCompletedEventHandler handler = ejr;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetAccountTypesCompletedEventHandler GetAccountTypesCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejs = (GetAccountTypesCompletedEventHandler)Delegate.Combine(ejs, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejs = (GetAccountTypesCompletedEventHandler)Delegate.Remove(ejs, value); }
        }
        
        /// <summary>
        /// Handlers run synchronously in subscription order.
        /// </summary>
        protected void raise_GetAccountTypesCompleted(object sender, GetAccountTypesCompletedEventArgs e) {
            GetAccountTypesCompletedEventHandler handler = ejs;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetBookCodesCompletedEventHandler GetBookCodesCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejt = (GetBookCodesCompletedEventHandler)Delegate.Combine(ejt, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejt = (GetBookCodesCompletedEventHandler)Delegate.Remove(ejt, value); }
        }
        
        /// <summary>
        /// Captures the list once before the null test.
        /// </summary>
        protected void raise_GetBookCodesCompleted(object sender, GetBookCodesCompletedEventArgs e) {
            GetBookCodesCompletedEventHandler handler = ejt;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateBookCodesCompletedEventHandler UpdateBookCodesCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { eju = (UpdateBookCodesCompletedEventHandler)Delegate.Combine(eju, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { eju = (UpdateBookCodesCompletedEventHandler)Delegate.Remove(eju, value); }
        }
        
        /// <summary>
        /// With no subscribers the update result is dropped silently.
        /// </summary>
        protected void raise_UpdateBookCodesCompleted(object sender, UpdateBookCodesCompletedEventArgs e) {
            UpdateBookCodesCompletedEventHandler handler = eju;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event FindInTreeCompletedEventHandler FindInTreeCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejv = (FindInTreeCompletedEventHandler)Delegate.Combine(ejv, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejv = (FindInTreeCompletedEventHandler)Delegate.Remove(ejv, value); }
        }
        
        /// <summary>
        /// Captures the list once before the null test.
        /// </summary>
        protected void raise_FindInTreeCompleted(object sender, FindInTreeCompletedEventArgs e) {
            FindInTreeCompletedEventHandler handler = ejv;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSegmentsCompletedEventHandler GetSegmentsCompleted {
            // Same instance lock as the other accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ejw = (GetSegmentsCompletedEventHandler)Delegate.Combine(ejw, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ejw = (GetSegmentsCompletedEventHandler)Delegate.Remove(ejw, value); }
        }
        
        /// <summary>
        /// Captures the list once; a handler that throws stops the rest.
        /// </summary>
        protected void raise_GetSegmentsCompleted(object sender, GetSegmentsCompletedEventArgs e) {
            GetSegmentsCompletedEventHandler handler = ejw;
            if (handler != null) {
                handler(sender, e);
            }
        }
    }
}
