/*
 * Defines one completion event per remote operation of this client class, each paired with a
 * protected method that fires it. Each event keeps its subscribers in its own delegate field. Its
 * add and remove accessors rebuild that list while holding the instance lock, so concurrent
 * subscriptions cannot overwrite each other. Each raise method reads its field once into a local,
 * returns quietly when nothing is subscribed, and otherwise calls every handler in turn with the
 * sender and arguments it was given. The events share no state, and a handler only receives a call
 * if it was added before the matching raise method reads the field.
 */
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
            // MethodImplOptions.Synchronized makes this accessor lock this instance for its whole
            // body. Without it, two threads adding handlers at once could both read the old list,
            // and the second write would discard the first thread's handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getUsersCompleted = (GetUsersCompletedEventHandler)Delegate.Combine(getUsersCompleted, value); }
            // Delegate.Remove takes out the last matching occurrence only. Removing a handler that
            // was never added returns the list unchanged, and removing the sole handler leaves the
            // field null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getUsersCompleted = (GetUsersCompletedEventHandler)Delegate.Remove(getUsersCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetUsersCompleted synchronously on the calling thread. Being protected, it can
        /// only be called from this class or a derived one, so outside code can subscribe but
        /// cannot raise the event.
        /// </summary>
        protected void raise_GetUsersCompleted(object sender, GetUsersCompletedEventArgs e) {
            // The field is read once into a local. Delegates are immutable, so even if another
            // thread removes the last handler right after this read, the null check and the call
            // below still work on the same snapshot. The read takes no lock.
            GetUsersCompletedEventHandler handler = getUsersCompleted;
            // An empty event has a null field, so with no subscribers the completion is dropped
            // and nothing is kept for handlers added later.
            if (handler != null) {
                // Handlers run in the order they were added. If A was added twice and B once, this
                // call runs A, A, B. An exception from any handler skips the rest and propagates
                // to whoever called this method.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event AdminPasswordResetCompletedEventHandler AdminPasswordResetCompleted {
            // Delegate.Combine(null, h) returns h, and Combine(list, null) returns the list
            // unchanged, so adding a null handler has no effect. The cast back is needed because
            // Combine returns the base Delegate type.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { adminPasswordResetCompleted = (AdminPasswordResetCompletedEventHandler)Delegate.Combine(adminPasswordResetCompleted, value); }
            // Removal uses the same instance lock as add, so an add and a remove racing on this
            // event are applied one after the other and neither is lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { adminPasswordResetCompleted = (AdminPasswordResetCompletedEventHandler)Delegate.Remove(adminPasswordResetCompleted, value); }
        }
        
        /// <summary>
        /// Follows the same snapshot, null-check and invoke pattern as the other raise methods,
        /// here passing AdminPasswordResetCompletedEventArgs to each subscriber unchanged.
        /// </summary>
        protected void raise_AdminPasswordResetCompleted(object sender, AdminPasswordResetCompletedEventArgs e) {
            // A handler added or removed on another thread after this read does not change this
            // call; it only affects later raises.
            AdminPasswordResetCompletedEventHandler handler = adminPasswordResetCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateUsersCompletedEventHandler UpdateUsersCompleted {
            // Adding the same handler twice stores it twice, so it runs twice on each raise until
            // it is removed twice.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateUsersCompleted = (UpdateUsersCompletedEventHandler)Delegate.Combine(updateUsersCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateUsersCompleted = (UpdateUsersCompletedEventHandler)Delegate.Remove(updateUsersCompleted, value); }
        }
        
        /// <summary>
        /// The same arguments object is handed to every subscriber. Anything one handler changes on
        /// it is seen by the handlers that run after it.
        /// </summary>
        protected void raise_UpdateUsersCompleted(object sender, UpdateUsersCompletedEventArgs e) {
            UpdateUsersCompletedEventHandler handler = updateUsersCompleted;
            if (handler != null) {
                // The call happens inline, so this method returns only after the last handler
                // returns. A slow handler delays both the caller and every handler after it.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetUserMappingCompletedEventHandler GetUserMappingCompleted {
            // The lock is held only while the new list is built and stored. Handlers never run
            // under it, because the raise method reads the field outside the accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getUserMappingCompleted = (GetUserMappingCompletedEventHandler)Delegate.Combine(getUserMappingCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getUserMappingCompleted = (GetUserMappingCompletedEventHandler)Delegate.Remove(getUserMappingCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetUserMappingCompleted with whatever sender the caller supplies; the sender is
        /// not forced to be this instance.
        /// </summary>
        protected void raise_GetUserMappingCompleted(object sender, GetUserMappingCompletedEventArgs e) {
            GetUserMappingCompletedEventHandler handler = getUserMappingCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateUserMappingCompletedEventHandler UpdateUserMappingCompleted {
            // Each add builds a new invocation list, so a snapshot taken earlier by a raise method
            // stays valid while this assignment replaces the field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateUserMappingCompleted = (UpdateUserMappingCompletedEventHandler)Delegate.Combine(updateUserMappingCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateUserMappingCompleted = (UpdateUserMappingCompletedEventHandler)Delegate.Remove(updateUserMappingCompleted, value); }
        }
        
        /// <summary>
        /// Same pattern. With one subscriber the handler runs once, with three they run in order,
        /// and with none this method returns without doing anything.
        /// </summary>
        protected void raise_UpdateUserMappingCompleted(object sender, UpdateUserMappingCompletedEventArgs e) {
            UpdateUserMappingCompletedEventHandler handler = updateUserMappingCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetUserAssignmentsCompletedEventHandler GetUserAssignmentsCompleted {
            // Each event keeps its own field, so subscribing here has no effect on the other
            // completion events, although all of them share the same instance lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getUserAssignmentsCompleted = (GetUserAssignmentsCompletedEventHandler)Delegate.Combine(getUserAssignmentsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getUserAssignmentsCompleted = (GetUserAssignmentsCompletedEventHandler)Delegate.Remove(getUserAssignmentsCompleted, value); }
        }
        
        /// <summary>
        /// Passes GetUserAssignmentsCompletedEventArgs through to the handlers. This method neither
        /// reads nor checks any value inside the arguments.
        /// </summary>
        protected void raise_GetUserAssignmentsCompleted(object sender, GetUserAssignmentsCompletedEventArgs e) {
            GetUserAssignmentsCompletedEventHandler handler = getUserAssignmentsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event CheckUserAssignmentsCompletedEventHandler CheckUserAssignmentsCompleted {
            // Because the lock is on this instance, code elsewhere that locks the same object will
            // wait while an add or remove runs here.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { checkUserAssignmentsCompleted = (CheckUserAssignmentsCompletedEventHandler)Delegate.Combine(checkUserAssignmentsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { checkUserAssignmentsCompleted = (CheckUserAssignmentsCompletedEventHandler)Delegate.Remove(checkUserAssignmentsCompleted, value); }
        }
        
        /// <summary>
        /// Same snapshot pattern as the other raise methods. If a handler removes itself during the
        /// call, it still finishes this round because the snapshot already includes it.
        /// </summary>
        protected void raise_CheckUserAssignmentsCompleted(object sender, CheckUserAssignmentsCompletedEventArgs e) {
            CheckUserAssignmentsCompletedEventHandler handler = checkUserAssignmentsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event SetUserAssignmentsCompletedEventHandler SetUserAssignmentsCompleted {
            // If value is itself a multicast delegate, Combine appends its whole invocation list,
            // and each method in it is called in turn.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { setUserAssignmentsCompleted = (SetUserAssignmentsCompletedEventHandler)Delegate.Combine(setUserAssignmentsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { setUserAssignmentsCompleted = (SetUserAssignmentsCompletedEventHandler)Delegate.Remove(setUserAssignmentsCompleted, value); }
        }
        
        /// <summary>
        /// Fires SetUserAssignmentsCompleted. Any handlers added while the call is running are not
        /// part of the snapshot, so they first receive the next raise.
        /// </summary>
        protected void raise_SetUserAssignmentsCompleted(object sender, SetUserAssignmentsCompletedEventArgs e) {
            SetUserAssignmentsCompletedEventHandler handler = setUserAssignmentsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event FlattenAssignmentsCompletedEventHandler FlattenAssignmentsCompleted {
            // The accessors follow the same pattern as every other event here, so they keep the
            // same lock and ordering rules.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { flattenAssignmentsCompleted = (FlattenAssignmentsCompletedEventHandler)Delegate.Combine(flattenAssignmentsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { flattenAssignmentsCompleted = (FlattenAssignmentsCompletedEventHandler)Delegate.Remove(flattenAssignmentsCompleted, value); }
        }
        
        /// <summary>
        /// Unlike its neighbours, this method takes the base AsyncCompletedEventArgs. Handlers
        /// therefore get only the Error, Cancelled and UserState members defined there, with no
        /// result value.
        /// </summary>
        protected void raise_FlattenAssignmentsCompleted(object sender, AsyncCompletedEventArgs e) {
            FlattenAssignmentsCompletedEventHandler handler = flattenAssignmentsCompleted;
            if (handler != null) {
                // A null e is passed through without a check; what happens then depends entirely
                // on the handlers.
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetRolesWithPermissionsCompletedEventHandler GetRolesWithPermissionsCompleted {
            // Removing a handler that was added after others keeps the order of the remaining
            // handlers. For example, with A, B, C subscribed, removing B leaves A, C.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getRolesWithPermissionsCompleted = (GetRolesWithPermissionsCompletedEventHandler)Delegate.Combine(getRolesWithPermissionsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getRolesWithPermissionsCompleted = (GetRolesWithPermissionsCompletedEventHandler)Delegate.Remove(getRolesWithPermissionsCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetRolesWithPermissionsCompleted with the caller's arguments.
        /// </summary>
        protected void raise_GetRolesWithPermissionsCompleted(object sender, GetRolesWithPermissionsCompletedEventArgs e) {
            GetRolesWithPermissionsCompletedEventHandler handler = getRolesWithPermissionsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateRolesCompletedEventHandler UpdateRolesCompleted {
            // Synchronized locks the whole instance rather than one lock per event, so adds on
            // different events of the same object also wait for each other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateRolesCompleted = (UpdateRolesCompletedEventHandler)Delegate.Combine(updateRolesCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateRolesCompleted = (UpdateRolesCompletedEventHandler)Delegate.Remove(updateRolesCompleted, value); }
        }
        
        /// <summary>
        /// Same pattern: a null check on the snapshot, then a synchronous call of every handler.
        /// </summary>
        protected void raise_UpdateRolesCompleted(object sender, UpdateRolesCompletedEventArgs e) {
            UpdateRolesCompletedEventHandler handler = updateRolesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdatePermissionsCompletedEventHandler UpdatePermissionsCompleted {
            // Combine and Remove build a new list instead of changing the old one. That is why
            // assigning the result back to the field inside the lock is the only write needed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updatePermissionsCompleted = (UpdatePermissionsCompletedEventHandler)Delegate.Combine(updatePermissionsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updatePermissionsCompleted = (UpdatePermissionsCompletedEventHandler)Delegate.Remove(updatePermissionsCompleted, value); }
        }
        
        /// <summary>
        /// An exception from a handler here is not caught. Handlers later in the list are skipped
        /// and the exception reaches the caller.
        /// </summary>
        protected void raise_UpdatePermissionsCompleted(object sender, UpdatePermissionsCompletedEventArgs e) {
            UpdatePermissionsCompletedEventHandler handler = updatePermissionsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetPreferencesCompletedEventHandler GetPreferencesCompleted {
            // The accessors for the preference events work the same way, keeping one handler list
            // per event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getPreferencesCompleted = (GetPreferencesCompletedEventHandler)Delegate.Combine(getPreferencesCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getPreferencesCompleted = (GetPreferencesCompletedEventHandler)Delegate.Remove(getPreferencesCompleted, value); }
        }
        
        /// <summary>
        /// Hands GetPreferencesCompletedEventArgs to each subscriber in the order they were added.
        /// </summary>
        protected void raise_GetPreferencesCompleted(object sender, GetPreferencesCompletedEventArgs e) {
            GetPreferencesCompletedEventHandler handler = getPreferencesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StorePreferencesCompletedEventHandler StorePreferencesCompleted {
            // Removing the same handler twice when it was added twice takes out both copies, one
            // on each call, and the field becomes null once the list is empty.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { storePreferencesCompleted = (StorePreferencesCompletedEventHandler)Delegate.Combine(storePreferencesCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { storePreferencesCompleted = (StorePreferencesCompletedEventHandler)Delegate.Remove(storePreferencesCompleted, value); }
        }
        
        /// <summary>
        /// Fires StorePreferencesCompleted.
        /// </summary>
        protected void raise_StorePreferencesCompleted(object sender, StorePreferencesCompletedEventArgs e) {
            StorePreferencesCompletedEventHandler handler = storePreferencesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSystemLockCompletedEventHandler GetSystemLockCompleted {
            // The lock on add and remove does not cover invocation, so a handler may be removed
            // while the raise method is already calling an older snapshot.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getSystemLockCompleted = (GetSystemLockCompletedEventHandler)Delegate.Combine(getSystemLockCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getSystemLockCompleted = (GetSystemLockCompletedEventHandler)Delegate.Remove(getSystemLockCompleted, value); }
        }
        
        /// <summary>
        /// Same pattern: with no subscribers, GetSystemLockCompleted is dropped without error.
        /// </summary>
        protected void raise_GetSystemLockCompleted(object sender, GetSystemLockCompletedEventArgs e) {
            GetSystemLockCompletedEventHandler handler = getSystemLockCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSettingCompletedEventHandler GetSettingCompleted {
            // Each setting-related event keeps its own list. Subscribing to GetSettingCompleted
            // does not subscribe to GetEntitySettingCompleted or GetSettingsCompleted.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getSettingCompleted = (GetSettingCompletedEventHandler)Delegate.Combine(getSettingCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getSettingCompleted = (GetSettingCompletedEventHandler)Delegate.Remove(getSettingCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetSettingCompleted with its arguments unchanged.
        /// </summary>
        protected void raise_GetSettingCompleted(object sender, GetSettingCompletedEventArgs e) {
            GetSettingCompletedEventHandler handler = getSettingCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetEntitySettingCompletedEventHandler GetEntitySettingCompleted {
            // The add and remove pair here follows the same locking and Combine/Remove rules as
            // the events above.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getEntitySettingCompleted = (GetEntitySettingCompletedEventHandler)Delegate.Combine(getEntitySettingCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getEntitySettingCompleted = (GetEntitySettingCompletedEventHandler)Delegate.Remove(getEntitySettingCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetEntitySettingCompleted.
        /// </summary>
        protected void raise_GetEntitySettingCompleted(object sender, GetEntitySettingCompletedEventArgs e) {
            GetEntitySettingCompletedEventHandler handler = getEntitySettingCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSettingsCompletedEventHandler GetSettingsCompleted {
            // Same synchronized add as the other events.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getSettingsCompleted = (GetSettingsCompletedEventHandler)Delegate.Combine(getSettingsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getSettingsCompleted = (GetSettingsCompletedEventHandler)Delegate.Remove(getSettingsCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetSettingsCompleted using the same snapshot and null check.
        /// </summary>
        protected void raise_GetSettingsCompleted(object sender, GetSettingsCompletedEventArgs e) {
            GetSettingsCompletedEventHandler handler = getSettingsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StoreEntityIntSettingCompletedEventHandler StoreEntityIntSettingCompleted {
            // The four store-setting events (entity int, int, string, entity string) each keep a
            // separate list, so a handler must subscribe to each one it needs.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { storeEntityIntSettingCompleted = (StoreEntityIntSettingCompletedEventHandler)Delegate.Combine(storeEntityIntSettingCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { storeEntityIntSettingCompleted = (StoreEntityIntSettingCompletedEventHandler)Delegate.Remove(storeEntityIntSettingCompleted, value); }
        }
        
        /// <summary>
        /// Fires StoreEntityIntSettingCompleted.
        /// </summary>
        protected void raise_StoreEntityIntSettingCompleted(object sender, StoreEntityIntSettingCompletedEventArgs e) {
            StoreEntityIntSettingCompletedEventHandler handler = storeEntityIntSettingCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StoreIntSettingCompletedEventHandler StoreIntSettingCompleted {
            // Same locking pattern as above.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { storeIntSettingCompleted = (StoreIntSettingCompletedEventHandler)Delegate.Combine(storeIntSettingCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { storeIntSettingCompleted = (StoreIntSettingCompletedEventHandler)Delegate.Remove(storeIntSettingCompleted, value); }
        }
        
        /// <summary>
        /// Fires StoreIntSettingCompleted.
        /// </summary>
        protected void raise_StoreIntSettingCompleted(object sender, StoreIntSettingCompletedEventArgs e) {
            StoreIntSettingCompletedEventHandler handler = storeIntSettingCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StoreStringSettingCompletedEventHandler StoreStringSettingCompleted {
            // Same locking pattern as above.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { storeStringSettingCompleted = (StoreStringSettingCompletedEventHandler)Delegate.Combine(storeStringSettingCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { storeStringSettingCompleted = (StoreStringSettingCompletedEventHandler)Delegate.Remove(storeStringSettingCompleted, value); }
        }
        
        /// <summary>
        /// Fires StoreStringSettingCompleted.
        /// </summary>
        protected void raise_StoreStringSettingCompleted(object sender, StoreStringSettingCompletedEventArgs e) {
            StoreStringSettingCompletedEventHandler handler = storeStringSettingCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event StoreEntityStringSettingCompletedEventHandler StoreEntityStringSettingCompleted {
            // Same locking pattern as above.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { storeEntityStringSettingCompleted = (StoreEntityStringSettingCompletedEventHandler)Delegate.Combine(storeEntityStringSettingCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { storeEntityStringSettingCompleted = (StoreEntityStringSettingCompletedEventHandler)Delegate.Remove(storeEntityStringSettingCompleted, value); }
        }
        
        /// <summary>
        /// Fires StoreEntityStringSettingCompleted.
        /// </summary>
        protected void raise_StoreEntityStringSettingCompleted(object sender, StoreEntityStringSettingCompletedEventArgs e) {
            StoreEntityStringSettingCompletedEventHandler handler = storeEntityStringSettingCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event DeleteSettingCompletedEventHandler DeleteSettingCompleted {
            // Same add pattern; adding a null handler leaves the list unchanged.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { deleteSettingCompleted = (DeleteSettingCompletedEventHandler)Delegate.Combine(deleteSettingCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { deleteSettingCompleted = (DeleteSettingCompletedEventHandler)Delegate.Remove(deleteSettingCompleted, value); }
        }
        
        /// <summary>
        /// Fires DeleteSettingCompleted with the caller's arguments.
        /// </summary>
        protected void raise_DeleteSettingCompleted(object sender, DeleteSettingCompletedEventArgs e) {
            DeleteSettingCompletedEventHandler handler = deleteSettingCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetDatabaseVersionCompletedEventHandler GetDatabaseVersionCompleted {
            // Same locking pattern as above.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getDatabaseVersionCompleted = (GetDatabaseVersionCompletedEventHandler)Delegate.Combine(getDatabaseVersionCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getDatabaseVersionCompleted = (GetDatabaseVersionCompletedEventHandler)Delegate.Remove(getDatabaseVersionCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetDatabaseVersionCompleted.
        /// </summary>
        protected void raise_GetDatabaseVersionCompleted(object sender, GetDatabaseVersionCompletedEventArgs e) {
            GetDatabaseVersionCompletedEventHandler handler = getDatabaseVersionCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetAccountTypesCompletedEventHandler GetAccountTypesCompleted {
            // Same locking pattern as above.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getAccountTypesCompleted = (GetAccountTypesCompletedEventHandler)Delegate.Combine(getAccountTypesCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getAccountTypesCompleted = (GetAccountTypesCompletedEventHandler)Delegate.Remove(getAccountTypesCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetAccountTypesCompleted.
        /// </summary>
        protected void raise_GetAccountTypesCompleted(object sender, GetAccountTypesCompletedEventArgs e) {
            GetAccountTypesCompletedEventHandler handler = getAccountTypesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetBookCodesCompletedEventHandler GetBookCodesCompleted {
            // The two book-code events are separate. A handler on GetBookCodesCompleted is not
            // called when UpdateBookCodesCompleted fires.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getBookCodesCompleted = (GetBookCodesCompletedEventHandler)Delegate.Combine(getBookCodesCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getBookCodesCompleted = (GetBookCodesCompletedEventHandler)Delegate.Remove(getBookCodesCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetBookCodesCompleted.
        /// </summary>
        protected void raise_GetBookCodesCompleted(object sender, GetBookCodesCompletedEventArgs e) {
            GetBookCodesCompletedEventHandler handler = getBookCodesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event UpdateBookCodesCompletedEventHandler UpdateBookCodesCompleted {
            // Same locking pattern as above.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateBookCodesCompleted = (UpdateBookCodesCompletedEventHandler)Delegate.Combine(updateBookCodesCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateBookCodesCompleted = (UpdateBookCodesCompletedEventHandler)Delegate.Remove(updateBookCodesCompleted, value); }
        }
        
        /// <summary>
        /// Fires UpdateBookCodesCompleted.
        /// </summary>
        protected void raise_UpdateBookCodesCompleted(object sender, UpdateBookCodesCompletedEventArgs e) {
            UpdateBookCodesCompletedEventHandler handler = updateBookCodesCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event FindInTreeCompletedEventHandler FindInTreeCompleted {
            // Same locking pattern as above.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { findInTreeCompleted = (FindInTreeCompletedEventHandler)Delegate.Combine(findInTreeCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { findInTreeCompleted = (FindInTreeCompletedEventHandler)Delegate.Remove(findInTreeCompleted, value); }
        }
        
        /// <summary>
        /// Fires FindInTreeCompleted with its arguments unchanged.
        /// </summary>
        protected void raise_FindInTreeCompleted(object sender, FindInTreeCompletedEventArgs e) {
            FindInTreeCompletedEventHandler handler = findInTreeCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetSegmentsCompletedEventHandler GetSegmentsCompleted {
            // Same locking pattern, for the last event in this class.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { getSegmentsCompleted = (GetSegmentsCompletedEventHandler)Delegate.Combine(getSegmentsCompleted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { getSegmentsCompleted = (GetSegmentsCompletedEventHandler)Delegate.Remove(getSegmentsCompleted, value); }
        }
        
        /// <summary>
        /// Fires GetSegmentsCompleted. As with every raise method here, it returns only after all
        /// handlers have run, or as soon as one of them throws.
        /// </summary>
        protected void raise_GetSegmentsCompleted(object sender, GetSegmentsCompletedEventArgs e) {
            GetSegmentsCompletedEventHandler handler = getSegmentsCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }
    }
}
