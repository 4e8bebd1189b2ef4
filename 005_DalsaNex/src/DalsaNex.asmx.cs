/*
 * Exposes the middle tier as an ASMX web service in which each public web method forwards its
 * arguments, plus the shared SqlConnection field, to a static method on one of the data adapter
 * classes and returns that method's result. Most calls carry a DataSet named dSession that stands
 * for the caller's session. ASP.NET session state stays off on every method, because EnableSession
 * is either set to false or left at its false default, so that DataSet travels with each request
 * instead. Several endpoints reuse one adapter method for two variants by passing fixed values
 * such as -1, 0/1 or true/false. Some run update, insert and delete steps in a fixed order and
 * return the summed counts. About and RunCalculation also call the calculation engine through
 * NativeMethods.Calculate with a 5000-character text buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Configuration;

namespace DalsaNex
{
    /// <summary>
    /// The class holds no per-user state beyond the connection field and the version constant. ASMX
    /// creates a fresh instance of a WebService class for each request, so the field initializer
    /// below runs once per call and nothing is shared between calls through instance fields.
    /// </summary>
    [WebService(Namespace = "http://brivebex.com")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class DalsaNex : System.Web.Services.WebService
    {
        /// <summary>
        /// Built in the field initializer from the connection string in the application
        /// configuration. If that entry is missing, the ConnectionStrings indexer returns null and
        /// construction throws NullReferenceException before any web method body runs. Constructing
        /// a SqlConnection does not contact the server. No code in this class opens, closes or
        /// disposes the object; it is handed as the last argument to every adapter call below.
        /// </summary>
        public System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(
            ConfigurationManager.ConnectionStrings["ProsperoConnection"].ConnectionString);
	
        /// <summary>
        /// Kept as a decimal literal (M suffix) so GetVersion returns exactly these digits with no
        /// floating-point rounding. It is a compile-time constant and is separate from the
        /// database-side version that GetDatabaseVersion reads through the settings adapter.
        /// </summary>
        private const decimal middle_tier_version = 2.50327M;

        /// <summary>
        /// Needs no session dataset and touches neither the database nor the adapters. It still
        /// answers when the database server is unreachable, as long as the configured connection
        /// string exists so that the field initializer succeeds.
        /// </summary>
        [WebMethod(Description = "Returns the current version of the data service",
                            EnableSession = false)]
        public decimal GetVersion()
        {
            // returns the middle tier version number
            return middle_tier_version;
        }

        /// <summary>
        /// Returns nothing, so the client learns about the cleanup only if UserDataAdapter.LogOff
        /// throws. In that case ASMX reports the exception to the caller as a SOAP exception.
        /// </summary>
        [WebMethod(Description = "Runs session cleanup when user is logging off",
                    EnableSession = false)]
        public void Logoff(DataSet dSession)
        {
            UserDataAdapter.LogOff(dSession, connection);
        }

        [WebMethod(Description = "Runs periodically to tell the middle tier the session is still connected",
                    EnableSession = false)]
        public decimal KeepAlive(DataSet dSession, string host, int iUser)
        {
            // The decimal from GarvizaDataAdapter.KeepAlive is returned unchanged. The local only
            // names it as a millisecond count; no conversion or bounds check happens at this
            // layer, so zero or negative values reach the client as they are.
            decimal millisecondsToRestart =
              GarvizaDataAdapter.KeepAlive(dSession, host, connection);
            return millisecondsToRestart;
        }

        /// <summary>
        /// bCheckSession is passed straight through. The yes/no decision and any database lookup
        /// behind it are made entirely inside UserDataAdapter.CheckForceLogout.
        /// </summary>
        [WebMethod(Description = "Runs periodically to determine if clients are being forced to log out", EnableSession = false)]
        public bool CheckForceLogout(DataSet dSession, bool bCheckSession)
        {
            return UserDataAdapter.CheckForceLogout(dSession, bCheckSession, connection);
        }

        /// <summary>
        /// Shares UserDataAdapter.ForceLogOut with ForceEntityLogout below. This variant passes -1
        /// in the target-entity slot, while ForceEntityLogout passes the caller's iTargetEntity.
        /// The settings methods further down use the same -1-versus-entity convention.
        /// </summary>
        [WebMethod(Description = "Called to inform the logged-in clients that a lockout is pending", EnableSession = false)]
        public int ForceLogout(DataSet dSession, string strLockMessage, string strLogoutMessage)
        {
            return UserDataAdapter.ForceLogOut(dSession, strLockMessage, strLogoutMessage, -1, connection);
        }
        /// <summary>
        /// Differs from ForceLogout only in the fourth adapter argument. For example,
        /// ForceEntityLogout(s, lockMsg, outMsg, 7) reaches ForceLogOut(s, lockMsg, outMsg, 7,
        /// connection), where ForceLogout would send -1.
        /// </summary>
        [WebMethod(Description = "Called to inform the logged-in clients that a lockout is pending in a specific entity", EnableSession = false)]
        public int ForceEntityLogout(DataSet dSession, string strLockMessage, string strLogoutMessage,
                                     int iTargetEntity)
        {
            return UserDataAdapter.ForceLogOut(dSession, strLockMessage, strLogoutMessage, iTargetEntity, connection);
        }
        /// <summary>
        /// Takes the same two message strings as ForceLogout but calls UserDataAdapter.SendMessage,
        /// which has no target-entity argument. Both strings are forwarded even when null or empty.
        /// </summary>
        [WebMethod(Description = "Called to send message to logged in users", EnableSession = false)]
        public int SendMessage(DataSet dSession, string strLockMessage, string strLogoutMessage)
        {
            return UserDataAdapter.SendMessage(dSession, strLockMessage, strLogoutMessage, connection);
        }

        /// <summary>
        /// Returns the adapter's string as is. An empty string or null from the adapter reaches the
        /// client unchanged, so callers must treat both as possible answers.
        /// </summary>
        [WebMethod(Description = "Called to check for a message for the current user", EnableSession = false)]
        public string CheckMessage(DataSet dSession)
        {
            return UserDataAdapter.CheckMessage(dSession, connection);
        }
        /// <summary>
        /// Starts from the dataset returned by the settings adapter and appends one extra row for
        /// the calculation engine. It requires that dataset to hold a table named About with
        /// columns Bit and About. If the table is absent, theTable is null and the NewRow call
        /// throws NullReferenceException.
        /// </summary>
        [WebMethod(Description = "Returns information about the Prospero Middle Tier", EnableSession = false)]
        public DataSet About(DataSet dSession)
        {
            DataSet dPass = SettingsDataAdapter.GetAboutProspero(dSession, connection);
            // DataSet.Tables with a name returns null for a missing table instead of throwing, so
            // a wrong table name fails one line later at NewRow.
            DataTable theTable = dPass.Tables["About"];
            // Finally, the calculation engine
            DataRow theRow = theTable.NewRow();
            theRow["Bit"] = "Calculation Engine";
            // The capacity of 5000 matches the size argument passed to Calculate, so the builder
            // and the stated limit agree. Changing one without the other would mismatch them.
            StringBuilder sbResult = new StringBuilder("", 5000);
            // The literal "About" is passed in the formula slot. Whatever text the engine writes
            // into the builder becomes the row's About value; if the engine writes nothing, the
            // value is an empty string.
            NativeMethods.Calculate("About", sbResult, 5000);
            theRow["About"] = sbResult.ToString();
            // Rows.Add appends after the adapter's rows, so the calculation-engine entry is always
            // the last row of the About table in the returned dataset.
            theTable.Rows.Add(theRow);
            // The same dataset object from the adapter is returned, now carrying one more row. It
            // is not a copy.
            return dPass;
        }

        /// <summary>
        /// Takes an explicit iEntity. GetCurrencyDef below passes no entity at all, so there any
        /// entity scoping comes from dSession or the adapter.
        /// </summary>
        [WebMethod(Description = "Returns currency info for a specific entity", EnableSession = false)]
        public DataSet GetEntityCurrencyDef(DataSet dSession, int iEntity, bool bActiveOnly)
        {
            return EntitiesDataAdapter.GetEntityCurrencyDef(dSession, iEntity, bActiveOnly, connection);
        }
        [WebMethod(Description = "Returns currency info for a given entity", EnableSession = false)]
        public DataSet GetCurrencyDef(DataSet dSession, bool bActiveOnly)
        {
            return EntitiesDataAdapter.GetCurrencyDef(dSession, bActiveOnly, connection);
        }
        /// <summary>
        /// Returns the adapter's int unchanged. How the rows of dCurrencyDef are inserted, changed
        /// or removed is decided entirely in EntitiesDataAdapter.UpdateCurrencyDef.
        /// </summary>
        [WebMethod(Description = "Updates currency info for a given entity", EnableSession = false)]
        public int UpdateCurrencyDef(DataSet dSession, DataSet dCurrencyDef)
        {
            return EntitiesDataAdapter.UpdateCurrencyDef(dSession, dCurrencyDef, connection);
        }
        [WebMethod(Description = "Returns exchange Rate info for a given entity", EnableSession = false)]
        public DataSet GetExchangeRates(DataSet dSession)
        {
            return EntitiesDataAdapter.GetExchangeRates(dSession, connection);
        }
        /// <summary>
        /// Counterpart of GetExchangeRates. Both go to EntitiesDataAdapter with the same session
        /// and connection, and this one returns the adapter's int result unchanged.
        /// </summary>
        [WebMethod(Description = "Updates excchange rate info for a given entity", EnableSession = false)]
        public int UpdateExchangeRates(DataSet dSession, DataSet dRates)
        {
            return EntitiesDataAdapter.UpdateExchangeRates(dSession, dRates, connection);
        }

        /// <summary>
        /// Scoped only by dSession. No entity or set id is passed, so any narrowing to one entity
        /// happens in the adapter, based on what the session dataset carries.
        /// </summary>
        [WebMethod(Description = "Returns detail table columns info for a given entity", EnableSession = false)]
        public DataSet GetDetailColumns(DataSet dSession)
        {
            return EntitiesDataAdapter.GetDetailColumns(dSession, connection);
        }
        [WebMethod(Description = "Returns colors info for a given entity", EnableSession = false)]
        public DataSet GetColors(DataSet dSession)
        {
            return EntitiesDataAdapter.GetColors(dSession, connection);
        }
        /// <summary>
        /// Takes the whole edited color dataset in one call and returns the adapter's count. There
        /// is no separate insert or delete step here, unlike the update trios elsewhere in this
        /// class.
        /// </summary>
        [WebMethod(Description = "Updates color info for a given entity", EnableSession = false)]
        public int UpdateColors(DataSet dSession, DataSet dColors)
        {
            return EntitiesDataAdapter.UpdateColors(dSession, dColors, connection);
        }
        /// <summary>
        /// bFactoryDefault is forwarded unchanged. The choice between a factory reset and another
        /// default set is made inside EntitiesDataAdapter.ResetColors.
        /// </summary>
        [WebMethod(Description = "Resets colors for the given user in the given entity", EnableSession = false)]
        public int ResetColors(DataSet dSession, bool bFactoryDefault)
        {
            return EntitiesDataAdapter.ResetColors(dSession, bFactoryDefault, connection);
        }
        /// <summary>
        /// bAllUsers is forwarded unchanged. The description states the intent, but which users are
        /// affected is decided inside EntitiesDataAdapter.SetDefaultColors.
        /// </summary>
        [WebMethod(Description = "Set's the current user's color scheme as default for the entity", EnableSession = false)]
        public int SetDefaultColors(DataSet dSession, bool bAllUsers)
        {
            return EntitiesDataAdapter.SetDefaultColors(dSession, bAllUsers, connection);
        }
        [WebMethod(Description = "Returns calendar info for a given entity", EnableSession = false)]
        public DataSet GetCalendar(DataSet dSession)
        {
            return EntitiesDataAdapter.GetCalendar(dSession, connection);
        }
        /// <summary>
        /// Sends the edited calendar dataset and returns the adapter's int. No validation of
        /// periods or dates happens at this layer.
        /// </summary>
        [WebMethod(Description = "Updates calendar info for a given entity", EnableSession = false)]
        public int UpdateCalendar(DataSet dSession, DataSet dCalendar)
        {
            return EntitiesDataAdapter.UpdateCalendar(dSession, dCalendar, connection);
        }
        /// <summary>
        /// Period and year are forwarded as separate ints in that order. No range check is made
        /// here, so values such as period 0 or year -1 reach the adapter as they are.
        /// </summary>
        [WebMethod(Description = "Updates default period info for a given entity", EnableSession = false)]
        public int UpdateDefaultPeriod(DataSet dSession, int iPeriod, int iYear)
        {
            return EntitiesDataAdapter.UpdateDefaultPeriod(dSession, iPeriod, iYear, connection);
        }
        /// <summary>
        /// Takes nothing beyond dSession, so the calendar the adapter associates with the session
        /// is the one targeted. There is no filter by year or period.
        /// </summary>
        [WebMethod(Description = "Removes the Calendar", EnableSession = false)]
        public int RemoveAllCalendarItems(DataSet dSession)
        {
            return EntitiesDataAdapter.RemoveAllCalendarItems(dSession, connection);
        }
        /// <summary>
        /// Code is forwarded as received, including null or empty strings. The returned dataset
        /// comes straight from EntitiesDataAdapter.ResetCode.
        /// </summary>
        [WebMethod(Description = "Reset Code", EnableSession = false)]
        public DataSet ResetCode(DataSet dSession, String Code)
        {
            return EntitiesDataAdapter.ResetCode(dSession, Code, connection);
        }

        /// <summary>
        /// The three code strings and iType keep their positions when handed to the adapter.
        /// Because the first three share a type, swapping two of them would still compile but would
        /// send different values to each slot.
        /// </summary>
        [WebMethod(Description = "Admin Panel", EnableSession = false)]
        public DataSet GetAdminUserPanel(DataSet dSession, String Code1, String Code2, String Code3, Int32 iType)
        {
            return EntitiesDataAdapter.GetAdminUserPanel(dSession, Code1, Code2, Code3, iType, connection);
        }

        /// <summary>
        /// iOld and iNew are forwarded in that order after the three codes. The adapter's int
        /// result is returned without interpretation.
        /// </summary>
        [WebMethod(Description = "UpdateAdmin Panel", EnableSession = false)]
        public int UpdateAdminUserPanel(DataSet dSession, String Code1, String Code2, String Code3, Int32 iOld, Int32 iNew)
        {
            return EntitiesDataAdapter.UpdateAdminUserPanel(dSession, Code1, Code2, Code3, iOld, iNew, connection);
        }

        /// <summary>
        /// The argument order is Code1, then updateSet, then Code2 and Code3, mirroring the
        /// adapter's parameter order. Keep this interleaving when editing, since the three strings
        /// could otherwise be swapped without a compile error.
        /// </summary>
        [WebMethod(Description = "UpdateAdminUsers Panel", EnableSession = false)]
        public int AdminUserUpdate(DataSet dSession, String Code1, DataSet updateSet, String Code2, String Code3)
        {
            return EntitiesDataAdapter.AdminUserUpdate(dSession, Code1, updateSet, Code2, Code3, connection);
        }

        [WebMethod(Description = "Returns List of GL Links", EnableSession = false)]
        public DataSet GetGLLinks(DataSet dSession)
        {
            return EntitiesDataAdapter.GetGLLinks(dSession, connection);
        }

        [WebMethod(Description = "Returns List of GL integrations", EnableSession = false)]
        public DataSet GetGLIntegrations(DataSet dSession)
        {
            return EntitiesDataAdapter.GetGLIntegrations(dSession, connection);
        }

        /// <summary>
        /// Forwards the eleven link fields after dSession, from name through strSubID2, in the
        /// exact order the adapter call lists them. Many neighbours share the string type, so a
        /// reordering mistake would compile and store values in the wrong columns. The int result
        /// comes back unchanged.
        /// </summary>
        [WebMethod(Description = "Creates a new GL Link", EnableSession = false)]
        public int CreateGLLink(DataSet dSession, string name, string server, string dbname,
                                 int integration, bool same_server,
                                 string strGLUser, string strKey, string strClientID, string strClientSecret,
                                 string strSubID1, string strSubID2)
        {
            return EntitiesDataAdapter.CreateGLLink(dSession, name, server, dbname, integration, 
                                                        same_server, strGLUser, strKey, 
                                                        strClientID, strClientSecret, 
                                                        strSubID1, strSubID2, connection);
        }

        /// <summary>
        /// Takes the same field list as CreateGLLink, with iLink inserted right after dSession to
        /// pick the link being changed. The remaining arguments keep CreateGLLink's order.
        /// </summary>
        [WebMethod(Description = "Updates a GL Link", EnableSession = false)]
        public int UpdateGLLink(DataSet dSession, int iLink, string name, string server, string dbname,
                                     int integration, bool same_server, string strGLUser, string strKey,
                                    string strClientID, string strClientSecret, string strSubID1, string strSubID2)
        {
            return EntitiesDataAdapter.UpdateGLLink(dSession, iLink, name, server, dbname, integration, 
                                          same_server, strGLUser, strKey, strClientID, strClientSecret, 
                                          strSubID1, strSubID2, connection);
            
        }

        /// <summary>
        /// Only the link id and session are passed. Any check that the link is unused is left to
        /// EntitiesDataAdapter.RemoveGLLink.
        /// </summary>
        [WebMethod(Description = "Removes a GL Link", EnableSession = false)]
        public int RemoveGLLink(DataSet dSession, int iLink)
        {
            return EntitiesDataAdapter.RemoveGLLink(dSession, iLink, connection);
        }

        /// <summary>
        /// bEnabledOnly is forwarded unchanged. The dataset shape is whatever
        /// EntitiesDataAdapter.GetEntities builds.
        /// </summary>
        [WebMethod(Description = "Returns List of Entities", EnableSession = false)]
        public DataSet GetEntities(DataSet dSession, bool bEnabledOnly)
        {
            return EntitiesDataAdapter.GetEntities(dSession, bEnabledOnly, connection);
        }
        /// <summary>
        /// Exposed under a different name from the adapter method it calls, GetGLEntityLinks. The
        /// bEnabledOnly flag is passed straight through, as in GetEntities.
        /// </summary>
        [WebMethod(Description = "Returns List of Entities", EnableSession = false)]
        public DataSet GetEntityGLLinkList(DataSet dSession, bool bEnabledOnly)
        {
            return EntitiesDataAdapter.GetGLEntityLinks(dSession, bEnabledOnly, connection);
        }
        /// <summary>
        /// iType and strLookupUser are passed to the adapter in that order. A null or empty lookup
        /// user is not filtered out at this layer.
        /// </summary>
        [WebMethod(Description = "Returns List of Entities for a user", EnableSession = false)]
        public DataSet GetUserEntities(DataSet dSession, int iType, string strLookupUser)
        {
            return EntitiesDataAdapter.GetUserEntities(dSession, iType, strLookupUser, connection);
        }

        /// <summary>
        /// Returns raw bytes. ASMX serialises a byte array as base64 text in the SOAP response, so
        /// large images grow by about a third on the wire.
        /// </summary>
        [WebMethod(Description = "Gets an image from the entity", EnableSession = false)]
        public Byte[] GetEntityImage(DataSet dSession, int imageType)
        {
            return EntitiesDataAdapter.GetEntityImage(dSession, imageType, connection);
        }

        /// <summary>
        /// Runs three adapter steps on the same updateSet in a fixed order: CreateEntity, then
        /// UpdateEntity, then DeleteEntity. It returns the sum of their ints. iCopyFromEntity goes
        /// only to CreateEntity, buffer goes to the create and update steps, and the delete step
        /// receives neither.
        /// </summary>
        [WebMethod(Description = "Creates a new Entity, copying the specified entity", EnableSession = false)]
        public int UpdateEntity(DataSet dSession, int iCopyFromEntity, Byte[] buffer, DataSet updateSet)
        {
            // With results 1, 2 and 0, the client receives 3. A total of 1 could come from any
            // single step, so the caller cannot tell which step produced it from the return value
            // alone.
            return EntitiesDataAdapter.CreateEntity(dSession, iCopyFromEntity, updateSet, buffer, connection) +
                   EntitiesDataAdapter.UpdateEntity(dSession, updateSet, buffer, connection) +
                   EntitiesDataAdapter.DeleteEntity(dSession, updateSet, connection);
        }

        [WebMethod(Description = "Returns the license key", EnableSession = false)]
        public DataSet GetLicense(DataSet dSession)
        {
            return EntitiesDataAdapter.GetLicense(dSession, connection);
        }
        /// <summary>
        /// Calls EntitiesDataAdapter.UpdateLicenseKey with updateSet. The name mismatch with
        /// UpdateLicense is only at this layer.
        /// </summary>
        [WebMethod(Description = "Updates the license key", EnableSession = false)]
        public int UpdateLicense(DataSet dSession, DataSet updateSet)
        {
            return EntitiesDataAdapter.UpdateLicenseKey(dSession, updateSet, connection);
        }

        /// <summary>
        /// iUser is forwarded alongside the session. The int meaning of pass or fail is defined by
        /// UserDataAdapter.CheckUserLicense.
        /// </summary>
        [WebMethod(Description = "Checks Minimum License Requirements for a User", EnableSession = false)]
        public int CheckUserLicense(DataSet dSession, int iUser)
        {
            return UserDataAdapter.CheckUserLicense(dSession, iUser, connection);
        }
        /// <summary>
        /// bBudgeting and iStep are passed through unchanged. What each step value does is defined
        /// inside UserDataAdapter.SetupSession.
        /// </summary>
        [WebMethod(Description = "Sets up a session for a User", EnableSession = false)]
        public int SetupSession(DataSet dSession, bool bBudgeting, int iStep)
        {
            return UserDataAdapter.SetupSession(dSession, bBudgeting, iStep, connection);
        }

        /// <summary>
        /// One of the few methods that takes no session dataset. It receives an entity id, user
        /// name, password string and bIntegrated flag and hands all four to the adapter without
        /// change.
        /// </summary>
        [WebMethod(Description = "Returns User Data", EnableSession = false)]
        public DataSet GetUsersWithLogin(int iEntity, string strUser, string strPassword, bool bIntegrated)
        {
            return UserDataAdapter.GetUsersWithLogin(iEntity, strUser, strPassword, bIntegrated, connection);
        }

        /// <summary>
        /// Uses the bare attribute, which leaves EnableSession at its default of false, the same as
        /// the methods that set it explicitly. bMappedOnly is forwarded unchanged.
        /// </summary>
        [WebMethod]
        public DataSet GetUsers(DataSet dSession, bool bMappedOnly)
        {
            return UserDataAdapter.GetUsers(dSession, bMappedOnly, connection);
        }
        [WebMethod]
        public int AdminPasswordReset(DataSet dSession, int iUser, string strPassword)
        {
            // iUser and strPassword are forwarded as received. Any rules on password length or
            // content live in UserDataAdapter.AdminPasswordReset.
            return UserDataAdapter.AdminPasswordReset(dSession, iUser, strPassword, connection);
        }
        [WebMethod]
        public int UpdateUsers(DataSet dSession, DataSet updateSet)
        {
            // Runs update, insert and delete in that order and returns the sum, so results of 2, 1
            // and 0 give 3. These UserDataAdapter methods take updateSet before dSession, the
            // reverse of most adapter calls here, so keep that order when editing.
            return UserDataAdapter.UpdateUsers(updateSet, dSession, connection) +
                    UserDataAdapter.InsertUsers(updateSet, dSession, connection) +
                    UserDataAdapter.DeleteUsers(updateSet, dSession, connection);
        }
        [WebMethod]
        public DataSet GetUserMapping(DataSet dSession, int iUser)
        {
            // Fetches one user's mapping. UpdateUserMapping below sends a mapping dataset back to
            // the same adapter.
            return UserDataAdapter.GetUserMapping(dSession, iUser, connection);
        }
        [WebMethod]
        public int UpdateUserMapping(DataSet dSession, DataSet dUserMapping)
        {
            return UserDataAdapter.UpdateUserMapping(dSession, dUserMapping, connection);
        }
        [WebMethod]
        public DataSet GetUserAssignments(DataSet dSession, int iUser, int iActive, int iCompany)
        {
            // iUser, iActive and iCompany are all ints forwarded positionally, so the order here
            // must match the adapter's.
            return UserDataAdapter.GetUserAssignments(dSession, iUser, iActive, iCompany, connection);
        }
        [WebMethod]
        public int CheckUserAssignments(DataSet dSession, DataSet dAssignments)
        {
            // CheckUserAssignments passes no user id, while SetUserAssignments below passes iUser
            // after the assignments dataset. Both return the adapter's int unchanged.
            return UserDataAdapter.CheckUserAssignments(dSession, dAssignments, connection);
        }
        [WebMethod]
        public int SetUserAssignments(DataSet dSession, DataSet dAssignments, int iUser)
        {
            return UserDataAdapter.SetUserAssignments(dSession, dAssignments, iUser, connection);
        }
        [WebMethod]
        public void FlattenAssignments(DataSet dSession, int iUser)
        {
            // Returns nothing. The flattening happens inside UserDataAdapter.FlattenAssignments,
            // and only an exception would tell the client it failed.
            UserDataAdapter.FlattenAssignments(dSession, iUser, connection);
        }

        [WebMethod(Description = "Returns Roles Data", EnableSession = false)]
        public DataSet GetRolesWithPermissions(DataSet dSession)
        {
            return RolesDataAdapter.GetRolesWithPermissions(dSession, connection);
        }

        [WebMethod]
        public int UpdateRoles(DataSet dSession, DataSet updateSet)
        {
            // Update, insert and delete run in that order and their counts are summed. Results of
            // 1, 0 and 1, for example, give iResult 2.
            int iResult =
                RolesDataAdapter.UpdateRoles(dSession, updateSet, connection) +
                    RolesDataAdapter.InsertRoles(dSession, updateSet, connection) +
                    RolesDataAdapter.DeleteRoles(dSession, updateSet, connection);
            // Runs after all three role changes, whatever iResult is, so it works on roles as they
            // stand after the inserts and deletes. Its outcome is not added to the returned count.
            // This overload takes no report id, unlike the one in RemoveAllReportVisibility.
            ReportsDataAdapter.AddRoleReportVisibility(dSession, connection);
            return iResult;
        }

        [WebMethod]
        public int UpdatePermissions(DataSet dSession, DataSet updateSet)
        {
            return 0;
        }
        [WebMethod(Description = "Returns User's preferences", EnableSession = false)]
        public DataSet GetPreferences(DataSet dSession)
        {
            // Returns the user's preferences as built by SettingsDataAdapter.GetUserPreferences.
            // StorePreferences below writes them back through StoreUserPreferences.
            return SettingsDataAdapter.GetUserPreferences(dSession, connection);
        }
        [WebMethod]
        public int StorePreferences(DataSet dSession, DataSet dPreferences)
        {
            return SettingsDataAdapter.StoreUserPreferences(dSession, dPreferences, connection);
        }
        [WebMethod(Description = "Checks for system locks", EnableSession = false)]
        public DataSet GetSystemLock(DataSet dSession)
        {
            // Calls SettingsDataAdapter.CheckSystemLock and returns its dataset unchanged. No lock
            // is taken by this call itself.
            return SettingsDataAdapter.CheckSystemLock(dSession, connection);
        }
        [WebMethod(Description = "Returns Settings Data", EnableSession = false)]
        public DataSet GetSetting(DataSet dSession, int iSettingToGet)
        {
            // Passes -1 in the target-entity slot, while GetEntitySetting below passes
            // iTargetEntity. GetSetting(s, 12) therefore reaches GetSetting(s, 12, -1,
            // connection).
            return SettingsDataAdapter.GetSetting(dSession, iSettingToGet, -1, connection);
        }

        [WebMethod(Description = "Returns Settings Data for a given entity", EnableSession = false)]
        public DataSet GetEntitySetting(DataSet dSession, int iSettingToGet, int iTargetEntity)
        {
            return SettingsDataAdapter.GetSetting(dSession, iSettingToGet, iTargetEntity, connection);
        }

        [WebMethod]
        public DataSet GetSettings(DataSet dSession)
        {
            // Returns all settings the adapter exposes for the session. No setting id is passed,
            // unlike GetSetting.
            return SettingsDataAdapter.GetSettings(dSession, connection);
        }

        /// <summary>
        /// Four Store*Setting methods share the adapter's StoreSetting. The int and string forms
        /// are chosen by the compile-time type of the value argument, and the Entity variants pass
        /// iTargetEntity where the others pass -1. For example, StoreEntityIntSetting(s, 5, true,
        /// 10, 3) reaches StoreSetting(s, 5, true, 10, 3, connection).
        /// </summary>
        [WebMethod]
        public int StoreEntityIntSetting(DataSet dSession, int iSetting, bool bEnable, int iValue, int iTargetEntity)
        {
            return SettingsDataAdapter.StoreSetting(dSession, iSetting, bEnable, iValue, iTargetEntity, connection);
        }

        /// <summary>
        /// Same as StoreEntityIntSetting with -1 in the target-entity slot, so StoreIntSetting(s,
        /// 5, true, 10) reaches StoreSetting(s, 5, true, 10, -1, connection).
        /// </summary>
        [WebMethod]
        public int StoreIntSetting(DataSet dSession, int iSetting, bool bEnable, int iValue)
        {
            return SettingsDataAdapter.StoreSetting(dSession, iSetting, bEnable, iValue, -1, connection);
        }

        /// <summary>
        /// String overload with -1 as the target entity. A null strValue is forwarded as is.
        /// </summary>
        [WebMethod]
        public int StoreStringSetting(DataSet dSession, int iSetting, bool bEnable, string strValue)
        {
            return SettingsDataAdapter.StoreSetting(dSession, iSetting, bEnable, strValue, -1, connection);
        }

        /// <summary>
        /// String overload with an explicit target entity. It pairs with GetEntitySetting for
        /// reading the value back.
        /// </summary>
        [WebMethod]
        public int StoreEntityStringSetting(DataSet dSession, int iSetting, bool bEnable, string strValue, int iTargetEntity)
        {
            return SettingsDataAdapter.StoreSetting(dSession, iSetting, bEnable, strValue, iTargetEntity, connection);
        }

        [WebMethod]
        public int DeleteSetting(DataSet dSession, DataSet updateSet)
        {
            // Deletes the settings described by updateSet rather than taking a single setting id.
            return SettingsDataAdapter.DeleteSetting(dSession, updateSet, connection);
        }
        [WebMethod]
        public decimal GetDatabaseVersion(DataSet dSession)
        {
            // Reads a version from the database through CheckVersionsTable with a fixed string
            // key. GetVersion, by contrast, returns a compile-time constant.
            return SettingsDataAdapter.CheckVersionsTable(dSession, "prospero", connection);
        }

        [WebMethod(Description = "Returns account types", EnableSession = false)]
        public DataSet GetAccountTypes(DataSet dSession)
        {
            // Takes no filter flags; the account types come straight from
            // SegmentMasterDataAdapter.GetAccountTypes.
            return SegmentMasterDataAdapter.GetAccountTypes(dSession, connection);
        }
        [WebMethod(Description = "Returns book codes", EnableSession = false)]
        public DataSet GetBookCodes(DataSet dSession,Boolean bActiveOnly)
        {
            return BookCodesDataAdapter.GetBookCodes(dSession, bActiveOnly, connection);
        }
        [WebMethod]
        public int UpdateBookCodes(DataSet dSession, DataSet updateSet)
        {
            // Runs update, insert and delete in that order and returns the summed counts.
            // BookCodesDataAdapter takes dSession first, unlike UserDataAdapter's trio above.
            return BookCodesDataAdapter.UpdateBookCodes(dSession, updateSet, connection) +
                   BookCodesDataAdapter.InsertBookCodes(dSession, updateSet, connection) +
                   BookCodesDataAdapter.DeleteBookCodes(dSession, updateSet, connection);
        }

        [WebMethod(Description = "Determines if an item is in a given tree summary", EnableSession = false)]
        public bool FindInTree(DataSet dSession, int iSegmentSet, int iParent, int iChild)
        {
            // iParent and iChild are forwarded in that order, so swapping them asks the opposite
            // question. The boolean answer comes straight from the adapter.
            return SegmentMasterDataAdapter.FindInTree(dSession, iSegmentSet, iParent, iChild, connection);
        }
        [WebMethod(Description = "Returns Segments Data", EnableSession = false)]
        public DataSet GetSegments(DataSet dSession, int iSegmentSet, int iFilter)
        {
            // iSegmentSet and iFilter are forwarded unchanged to
            // SegmentMasterDataAdapter.GetSegments.
            return SegmentMasterDataAdapter.GetSegments(dSession, iSegmentSet, iFilter, connection);
        }
        [WebMethod(Description = "Returns Published Report Properties", EnableSession = false)]
        public DataSet GetPublishedReportProperties(DataSet dSession, int iNumSegs, int iReportID)
        {
            // Passes iNumSegs and iReportID to ReportsDataAdapter. The dataset is returned without
            // change.
            return ReportsDataAdapter.GetPublishedReportProperties(dSession, iNumSegs, iReportID, connection);
        }
        [WebMethod(Description = "Returns Published Segments Data", EnableSession = false)]
        public DataSet GetPublishedSegmentIDs(DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges,
                                                int iScenario, string strLookupSeg, bool bActiveOnly, bool bSystem,
                                                int iPublishedReport, int iCompany)
        {
            // Shares SegmentMasterDataAdapter.GetSegmentIDs with GetSegmentIDs below. This variant
            // fills the published-report slot with iPublishedReport and the flag after it with
            // true, while GetSegmentIDs passes -1 and false. For a published report 42 the call
            // ends (..., 42, true, iCompany, connection).
            return SegmentMasterDataAdapter.GetSegmentIDs(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges,
                                                iScenario, strLookupSeg, bActiveOnly,
                                                bSystem, iPublishedReport, true, iCompany, connection);
        }
        [WebMethod(Description = "Returns Segments Data", EnableSession = false)]
        public DataSet GetSegmentIDs(DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges,
                                                int iScenario, string strLookupSeg, bool bActiveOnly, bool bSystem, int iCompany)
        {
            // Uses -1 and false in the published-report pair, so the same adapter method serves
            // the unpublished case.
            return SegmentMasterDataAdapter.GetSegmentIDs(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges,
                                                iScenario, strLookupSeg, bActiveOnly,
                                                bSystem, -1, false, iCompany, connection);
        }
        [WebMethod(Description = "Returns Segment Data List", EnableSession = false)]
        public DataSet GetSegmentIDList(DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges,
                                                int iScenario, string strLookupSeg, string strCompanySeg,
                                                bool bActiveOnly, bool bSystem)
        {
            // Uses the same -1 and false pair in its last two slots before the connection. It
            // takes strCompanySeg as a string and has no iCompany argument.
            return SegmentMasterDataAdapter.GetSegmentIDList(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges,
                                                iScenario, strLookupSeg, strCompanySeg,
                                                bActiveOnly, bSystem, -1,false, connection);
        }
        [WebMethod(Description = "Returns Segments Data for a given entity", EnableSession = false)]

        public DataSet GetEntitySegmentIDs(DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges,
                                       int iScenario, string strLookupSeg, bool bActiveOnly, bool bSystem, int iLookupEntity)
        {
            // Goes to a separate adapter method that takes iLookupEntity in place of a company id.
            // It has no published-report pair.
            return SegmentMasterDataAdapter.GetEntitySegmentIDs(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges,
                                                     iScenario, strLookupSeg, bActiveOnly, bSystem, iLookupEntity, connection);
        }
        [WebMethod(Description = "Returns Segment Codes and Labels", EnableSession = false)]

        public DataSet GetSegmentCodes(DataSet dSession, int iSegmentSet, bool bNatural, bool bShowSummary, bool bShowRanges,
                                       int iScenario, int iLookupSeg, int iCompanySeg,
                                                bool bActiveOnly, bool bSystem)
        {
            // Takes the lookup and company segments as ints, where GetSegmentIDList takes them as
            // strings. All other flags are forwarded in the same order.
            return SegmentMasterDataAdapter.GetSegmentCodes(dSession, iSegmentSet, bNatural, bShowSummary, bShowRanges,
                                                iScenario, iLookupSeg, iCompanySeg,
                                                bActiveOnly, bSystem, connection);
        }
        [WebMethod(Description = "Returns a Range of IDs for a segment", EnableSession = false)]
        public DataSet GetSegmentRange(DataSet dSession, int iSegmentSet, string strStart,
                                        string strEnd, bool isRange)
        {
            // Exposed as GetSegmentRange but calls GetRange. The start and end strings and isRange
            // are passed without trimming or ordering checks.
            return SegmentMasterDataAdapter.GetRange(dSession, iSegmentSet,
                                                strStart, strEnd, isRange, connection);
        }
        [WebMethod(Description = "Returns user's permission to see 'all' Data", EnableSession = false)]
        public int CanSelectAllPrompt(DataSet dSession, int iSegmentSet)
        {
            // Calls GetAllPromptPermission and returns its int as the permission answer.
            return SegmentMasterDataAdapter.GetAllPromptPermission(dSession, iSegmentSet, connection);
        }
        [WebMethod]
        public int ImportSegmentItems(DataSet dSession, DataTable dSegments, int iSegment,
                                    bool bIgnoreDups, bool bUseCompany)
        {
            // bIgnoreDups and bUseCompany are forwarded unchanged, so how duplicate rows in
            // dSegments are handled is decided in the adapter. The count returned is the
            // adapter's.
            return SegmentMasterDataAdapter.ImportSegmentItems(dSession, dSegments, iSegment,
                                                              bIgnoreDups, bUseCompany, connection); 
        }
        [WebMethod]
        public int UpdateSegments(DataSet dSession, int iSegmentSet, DataSet updateSet, int iFilter, int iDefault, bool bUseCompany)
        {
            // Update and insert results are summed first. Their signs are kept as returned.
            int iReturn = 
                SegmentMasterDataAdapter.UpdateSegments(dSession, iSegmentSet, updateSet, iFilter, iDefault, bUseCompany, connection);
            iReturn +=
                SegmentMasterDataAdapter.InsertSegments(dSession, iSegmentSet, updateSet, bUseCompany, connection);
            // The delete step runs last, and its result is folded in separately so that a negative
            // value can mark the whole call.
            int iDelReturn = SegmentMasterDataAdapter.DeleteSegments(dSession, iSegmentSet, updateSet, bUseCompany, connection);
            // we return the delete errors as negative numbers
            int iSign = 1;
            // Update 3, insert 2 and delete -4 give iReturn 5 + 4 = 9 with iSign -1, so the method
            // returns -9. A delete of 4 gives +9, and a delete of 0 gives +5.
            if (iDelReturn < 0)
            {
                // Multiplying by -1 adds the delete count's magnitude, so the final sign alone
                // carries the error flag.
                iReturn += (iDelReturn * -1);
                iSign = -1;
            }
            else
            {
                iReturn += iDelReturn;
            }
            //Even if there's an error, we want to return the sign of it.
            return iReturn * iSign;
        }
        [WebMethod(Description = "Returns Segment Definition Data", EnableSession = false)]
        public DataSet GetSegmentDefinitions(DataSet dSession)
        {
            // Returns the segment definitions dataset unchanged. UpdateSegmentDefinitions below
            // writes one back.
            return SegmentMasterDataAdapter.GetSegmentDefinitions(dSession, connection);
        }
        [WebMethod]
        public int UpdateSegmentDefinitions(DataSet dSession, DataSet updateSet)
        {
            // The definitions are written first. Only this count is returned to the client.
            int iResult = SegmentMasterDataAdapter.UpdateSegmentDefinitions(dSession, updateSet, connection);
            // After the update, stores setting -9995 as enabled with int value 1 and -1 in the
            // target-entity slot, the same slot value StoreIntSetting uses. It runs whatever
            // iResult is, and its own return is discarded.
            SettingsDataAdapter.StoreSetting(dSession, 
                                            -9995, true, 
                                            1, -1, connection);
            return iResult;
        }

        /// <summary>
        /// Takes no session dataset and no connection. The formula string goes straight to the
        /// calculation engine, and the text the engine writes into the buffer is returned. About
        /// uses the same call with the fixed formula "About".
        /// </summary>
        [WebMethod]
        public String RunCalculation(String strFormula)
        {
            // The capacity of 5000 matches the size argument on the next line, keeping the builder
            // and the stated limit in step.
            StringBuilder sbResult = new StringBuilder("", 5000);
            NativeMethods.Calculate(strFormula, sbResult, 5000);
            return sbResult.ToString();
        }

        /// <summary>
        /// runDate travels as a Decimal, as in the other report methods. All arguments go to
        /// ReportDataDataAdapter.PublishReport in declaration order, and its int is returned.
        /// </summary>
        [WebMethod(Description = "Publish Report Data", EnableSession = false)]
        public int PublishReport(DataSet dSession, int iReportID, Decimal runDate, int iPublishFolder,
                                           bool bChartView, string strDisplayName)
        {
            // Do Publish
            return ReportDataDataAdapter.PublishReport(dSession, iReportID, runDate, iPublishFolder,
                                                bChartView, strDisplayName, connection);
        }

        [WebMethod(Description = "Get Report Library Folders", EnableSession = false)]
        public DataSet GetLibraryFolders(DataSet dSession)
        {
            // Returns the folder dataset unchanged. The library-folder editing calls further down
            // go to the same adapter class.
            return ReportsDataAdapter.GetLibraryFolders(dSession, connection);
        }
        [WebMethod]
        public int PreCheckReportData(DataSet dSession, int iReport,
                                       int iYear, int iPeriod, int scenario,
                                       int seg00, int seg01, int seg02, int seg03, int seg04,
                                       int seg05, int seg06, int seg07, int seg08, int seg09,
                                       int seg10, int iTransSupport)
        {
            // Forwards eleven segment ints, seg00 through seg10, followed by iTransSupport. Every
            // one of them is an int, so only the positions keep them apart.
            return ReportDataDataAdapter.PreCheckReportData(dSession, iReport,
                                                            iYear, iPeriod, scenario,
                                                                seg00, seg01, seg02, seg03, seg04,
                                                                seg05, seg06, seg07, seg08, seg09,
                                                                    seg10, iTransSupport, connection);
        }
        [WebMethod]
        public void LogReportActivity(DataSet dSession, string strReportID, bool bPublished)
        {
            // strReportID is a string here, unlike the int report ids elsewhere. bPublished is
            // passed beside it, and nothing is returned to the client.
            ReportDataDataAdapter.LogReportActivity(dSession, strReportID, bPublished, connection);
        }
        [WebMethod(Description = "Returns Report Data", EnableSession = false)]
        public DataSet GetReportData(DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, 
                                            int iPrompt0,
                                            int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                           int iYear, int iPeriod, int iBook, int iReverse, int iRounding,
                                           int iSuppressColumns, int iSuppressLines, Decimal runDate, bool bPublished, 
                                           int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew,
                                           bool bDrillToDetail, bool bUseFullAccountLabel, Decimal genDate,
                                           bool bShowCodeOnDrilldown, bool bShowCodeOnFullAccountView,
                                           int iSwitchToFull, int iAllowBudDetails)
        {
            // Forwards 36 scalar arguments after dSession, in the same order as the parameters,
            // with iPrompt0 through iPrompt10 between iTree and iYear. Nearly all are int or bool,
            // so swapping two of the same type compiles and silently changes the result. A new
            // parameter must take the same position here and in the adapter.
            return ReportDataDataAdapter.GetReportData(dSession, iReportID, iColumns, iLines, iTree, 
                                                iPrompt0,iPrompt1,iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, iSuppressColumns, iSuppressLines, runDate, bPublished,
                                                iIncludeTrans, iDrillType, iLabel, iAllowExpand, bNew, bDrillToDetail, 
                                                bUseFullAccountLabel, genDate, bShowCodeOnDrilldown,bShowCodeOnFullAccountView,
                                                iSwitchToFull, iAllowBudDetails, connection);
        }

        [WebMethod(Description = "Runs and publishes a report", EnableSession = false)]
        public void DirectPublish(DataSet dSession, int iReportID, int iColumns, int iLines, int iTree,
                                            int iPrompt0,
                                            int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                           int iYear, int iPeriod, int iBook, int iReverse, int iRounding,
                                           int iSuppressColumns, int iSuppressLines, Decimal runDate, bool bPublished, 
                                           int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew,
                                           bool bDrillToDetail, bool bUseFullAccountLabel, int iPublishFolder, 
                                           bool bViewChart, Decimal genDate,
                                           bool bShowCodeOnDrilldown,
                                           bool bShowCodeOnFullAccountView, int iSwitchToFull,
                                           int iAllowBudDetails)
        {
            // Takes GetReportData's list with iPublishFolder and bViewChart inserted after
            // bUseFullAccountLabel and before genDate. It returns nothing, so the client sees no
            // result except an exception thrown by the adapter.
            ReportDataDataAdapter.DirectPublishReport(dSession, iReportID, iColumns, iLines, iTree, 
                                                iPrompt0,iPrompt1,iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, iSuppressColumns, iSuppressLines, runDate, bPublished,
                                                iIncludeTrans, iDrillType, iLabel, iAllowExpand, bNew, bDrillToDetail, 
                                                bUseFullAccountLabel, iPublishFolder, bViewChart,
                                                genDate, bShowCodeOnDrilldown,
                                                bShowCodeOnFullAccountView,
                                                 iSwitchToFull, iAllowBudDetails, connection);
        }

        [WebMethod(Description = "Returns Report Drill-down Data", EnableSession = false)]
        public DataSet GetDrillDownData(DataSet dSession, int iReportID, int iDrillSegment, string strDrillOrder, int iColumns,
                                        int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2,
                                        int iPrompt3, int iPrompt4, int iPrompt5,
                                        int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                        int iYear, int iPeriod, int iBook, int iReverse, int iUseBeginningBalance,
                                        int iRounding, int iDrillOption,
                                        int iUseAltLabel, Decimal runDate,
                                        int iSwitchToFull,
                                        bool bLookup,
                                        Guid theLineGuid, bool bDoDPR,
                                        int iDPR0, int iDPR1, int iDPR2, int iDPR3, int iDPR4, int iDPR5,
                                        int iDPR6, int iDPR7, int iDPR8, int iDPR9, int iDPR10, int iDPRReverse)
        {
            // Adds iDrillSegment and strDrillOrder after iReportID, iUseBeginningBalance after
            // iReverse, and a Guid for the line. It also carries a second block of eleven ints,
            // iDPR0 through iDPR10, plus iDPRReverse next to the bDoDPR flag. Every value is
            // forwarded positionally.
            return ReportDataDataAdapter.GetDrillDownData(dSession, iReportID, iDrillSegment, strDrillOrder, iColumns,
                                            iLines, iTree,
                                iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                iYear, iPeriod, iBook, iReverse, iUseBeginningBalance, iRounding, iDrillOption,
                                iUseAltLabel, runDate, iSwitchToFull, bLookup, theLineGuid, bDoDPR,
                                iDPR0, iDPR1, iDPR2, iDPR3, iDPR4, iDPR5,
                                iDPR6, iDPR7, iDPR8, iDPR9, iDPR10,iDPRReverse, connection);
        }

        [WebMethod(Description = "Returns Report Drill-down Data", EnableSession = false)]
        public DataSet GetFormulaDrillDownData(DataSet dSession, int iReportID, int iColumns,
                                                int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2,
                                                int iPrompt3, int iPrompt4, int iPrompt5,
                                                int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                                int iYear, int iPeriod,
                                                int iBook, int iReverse, int iRounding, Decimal runDate)
        {
            // A reduced drill-down signature: there are no drill segment, drill order or suppress
            // arguments, and the call ends at iRounding and runDate.
            return ReportDataDataAdapter.GetFormulaDrillDownData(dSession, iReportID, iColumns,
                                            iLines, iTree,
                                iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                iYear, iPeriod, iBook, iReverse, 
                                iRounding, runDate, connection);
        }
        [WebMethod(Description = "Prepares drill down meta data for drilling on a formula row", EnableSession = false)]
        public void PrepareFormulaDrillDown(DataSet dSession, DataTable dFormulaTable)
        {
             // Returns nothing. dFormulaTable is handed over as a DataTable, not wrapped in a
             // DataSet.
             ReportDataDataAdapter.PrepareFormulaDrillDown(dSession, dFormulaTable, connection);
        }
        [WebMethod(Description = "Checks for Drill Down Viability", EnableSession = false)]
        public int GetDrillDownLookAhead(DataSet dSession, int iDrillSegment, int iNumSegs, string strDrillOrder, int iColumns,
                                        int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2,
                                        int iPrompt3, int iPrompt4, int iPrompt5,
                                        int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                        int iYear, int iPeriod,
                                        int iReport, Decimal runDate, int iSwitchToFull)
        {
            // Answers with an int rather than the drill data itself. It takes iNumSegs after
            // iDrillSegment and iReport near the end, not at the front as the other drill calls
            // do.
            return ReportDataDataAdapter.GetDrillDownLookAhead(dSession, iDrillSegment, iNumSegs, strDrillOrder, iColumns,
                                            iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                            iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                            iYear, iPeriod,
                                            iReport, runDate, iSwitchToFull, connection);
        }

        [WebMethod(Description = "Returns Report Full Account Detail Data", EnableSession = false)]
        public DataSet GetFullAccountDetail(DataSet dSession, int iReportID, int iColumns, int iLines, int iTree, 
                                            int iPrompt0,
                                            int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                           int iYear, int iPeriod, int iBook, int iReverse, int iRounding,
                                           int iSuppressColumns, int iSuppressLines, Decimal runDate, bool bPublished, 
                                           int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, bool bNew,
                                           bool bDrillToDetail, bool bUseFullAccountLabel, Decimal genDate)
        {
            // Uses the same first 32 arguments as GetReportData, ending at genDate. It omits the
            // two code-display flags, iSwitchToFull and iAllowBudDetails.
            return ReportDataDataAdapter.GetFullAccountDetail(dSession, iReportID, iColumns, iLines, iTree, iPrompt0,
                                                iPrompt1,iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, iSuppressColumns, iSuppressLines, runDate, bPublished,
                                                iIncludeTrans, iDrillType, iLabel, iAllowExpand, bNew, bDrillToDetail, 
                                                bUseFullAccountLabel, genDate, connection);
        }
        [WebMethod(Description = "Remove Report Reference", EnableSession = false)]
        public int RemoveReportReference(DataSet dSession, int iReport, Decimal runDate)
        {
            // Report variant of RemoveReference. RemoveInputReference below has the same shape but
            // calls InputDataAdapter.
            return ReportDataDataAdapter.RemoveReference(dSession, iReport, runDate, connection);
        }
        [WebMethod(Description = "Remove Input Reference", EnableSession = false)]
        public int RemoveInputReference(DataSet dSession, int iInput, Decimal runDate)
        {
            return InputDataAdapter.RemoveReference(dSession, iInput, runDate, connection);
        }
        [WebMethod(Description = "Returns Report Detail Drill-down Data", EnableSession = false)]
        public DataSet GetDetailDrillDownData(DataSet dSession, int iReportID, int iColumns, 
                                                int iPrompt0,
                                                int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                                int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                                int iYear, int iPeriod, int iRounding, int iReverse, Decimal runDate)
        {
            // Keeps iRounding before iReverse in both the parameter list and the adapter call, the
            // reverse of GetReportData's iReverse, iRounding. Both are ints, so this order must be
            // kept.
            return ReportDataDataAdapter.GetDetailDrillDownData(dSession, iReportID, iColumns,
                                                iPrompt0,iPrompt1,iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, 
                                                iRounding, iReverse, runDate, connection);
        }
        [WebMethod(Description = "Returns the Columns Tree", EnableSession = false)]
        public DataSet GetColumnsTree(DataSet dSession)
        {
            // Column-set tree for the session. The folder, header and rename calls below all go to
            // ColumnsDataAdapter.
            return ColumnsDataAdapter.GetColumnsTree(dSession, connection);
        }
        [WebMethod(Description = "Finds a Columns folder", EnableSession = false)]
        public int FindColumnsFolder(DataSet dSession, int iParentFolder, string strFolderName)
        {
            // Returns the adapter's int for a folder name under iParentFolder. No trimming or case
            // handling of strFolderName happens here.
            return ColumnsDataAdapter.FindFolder(dSession, iParentFolder, strFolderName, connection);
        }
        [WebMethod(Description = "Inserts a new Columns folder", EnableSession = false)]
        public int InsertColumnsFolder(DataSet dSession, int iParentFolder, String strNewFolderName)
        {
            return ColumnsDataAdapter.InsertFolder(dSession, iParentFolder, strNewFolderName, connection);
        }
        [WebMethod(Description = "Updates a Columns folder relationship", EnableSession = false)]
        public int UpdateColumnsFolder(DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder)
        {
            // isChildFolder is an int, not a bool, and is forwarded as given, together with the
            // new child and parent folder ids.
            return ColumnsDataAdapter.UpdateFolder(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, connection);
        }
        [WebMethod(Description = "Deletes  a Columns folder relationship", EnableSession = false)]
        public int DeleteColumnsFolder(DataSet dSession, int iFolder)
        {
            return ColumnsDataAdapter.DeleteFolder(dSession, iFolder, connection);
        }
        [WebMethod(Description = "Returns the Column Header", EnableSession = false)]
        public DataSet GetColumnHeader(DataSet dSession, int iSetID, bool bLock)
        {
            // bLock is forwarded so the read can also take an edit lock. ReleaseColumnLock passes
            // a set id of the same kind to ColumnsDataAdapter.ReleaseLock.
            return ColumnsDataAdapter.GetColumnHeader(dSession, iSetID, bLock, connection);
        }
        [WebMethod(Description = "Returns the ID of the requested Column", EnableSession = false)]
        public int LookupColumnHeader(DataSet dSession, String strColumnName)
        {
            // Overload of the adapter's GetColumnHeader chosen by the string argument. It returns
            // an int id instead of a dataset.
            return ColumnsDataAdapter.GetColumnHeader(dSession, strColumnName, connection);
        }
        [WebMethod(Description = "Releases the edit lock on a column set", EnableSession = false)]
        public int ReleaseColumnLock(DataSet dSession, int iSetID)
        {
            return ColumnsDataAdapter.ReleaseLock(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Inserts a new Column Header", EnableSession = false)]
        public int InsertColumnHeader(DataSet dSession, int iParentFolder, String strNewColumnID, String strNewColumnName)
        {
            return ColumnsDataAdapter.InsertColumnHeader(dSession, iParentFolder, strNewColumnID, strNewColumnName, connection);
        }

        [WebMethod(Description = "Creates a copy of a column set", EnableSession = false)]
        public int DuplicateColumns(DataSet dSession, int iParentFolder, string strNewColumnID, 
                                        string strNewColumnName, int iColumnToCopy)
        {
            // Copies column set iColumnToCopy under a new id and name inside iParentFolder. The
            // new int result comes from the adapter.
            return ColumnsDataAdapter.Duplicate(dSession, iParentFolder, strNewColumnID, 
                                                strNewColumnName, iColumnToCopy, connection);
        }
        [WebMethod(Description = "Renames a column set", EnableSession = false)]
        public int RenameColumnSet(DataSet dSession, int iItemID, string strItemName, string strItemLabel)
        {
            // Set rename: passes strItemName and false as the last flag before the connection.
            // RenameColumnFolder below passes an empty name and true.
            return ColumnsDataAdapter.Rename(dSession, iItemID, strItemName, strItemLabel, false, connection);
        }
        [WebMethod(Description = "Renames a column folder", EnableSession = false)]
        public int RenameColumnFolder(DataSet dSession, int iItemID, string strItemLabel)
        {
            // Folder rename with an empty string in the name slot and true in the flag slot, so
            // only the label is supplied.
            return ColumnsDataAdapter.Rename(dSession, iItemID, "", strItemLabel, true, connection);
        }

        [WebMethod(Description = "Update a Column Header", EnableSession = false)]
        public int UpdateColumnHeader(DataSet dSession, DataSet dColumnHeaderSet)
        {
            // Takes the edited column header dataset in one call. The adapter's int is returned
            // unchanged.
            return ColumnsDataAdapter.UpdateColumnHeader(dSession, dColumnHeaderSet, connection);
        }
        
        [WebMethod(Description = "Returns discovered attribute filters", EnableSession = false)]
        public DataSet GetAttributeFilterLookup(DataSet dSession, int iField, int iYear, string strFilter,
                                                int s0, int s1, int s2, int s3, int s4, int s5,
                                                int s6, int s7, int s8, int s9, int s10)
        {
            // Exposed under a different name from the adapter method it calls,
            // SearchTransactionAttributes. The eleven segment ints s0 through s10 follow strFilter
            // in positional order.
            return ReportDataDataAdapter.SearchTransactionAttributes(dSession, iField, iYear, strFilter, 
                                                s0, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, connection);
        }

        [WebMethod(Description = "Returns the Lines Tree", EnableSession = false)]
        public DataSet GetLinesTree(DataSet dSession)
        {
            // The line-set endpoints from here to ReleaseLineLock mirror the column-set ones
            // above, with LinesDataAdapter in place of ColumnsDataAdapter.
            return LinesDataAdapter.GetLinesTree(dSession, connection);
        }
        [WebMethod(Description = "Finds a Line folder", EnableSession = false)]
        public int FindLineFolder(DataSet dSession, int iParentFolder, string strFolderName)
        {
            return LinesDataAdapter.FindFolder(dSession, iParentFolder, strFolderName, connection);
        }
        [WebMethod(Description = "Inserts a new Lines folder", EnableSession = false)]
        public int InsertLinesFolder(DataSet dSession, int iParentFolder, String strNewFolderName)
        {
            return LinesDataAdapter.InsertFolder(dSession, iParentFolder, strNewFolderName, connection);
        }
        [WebMethod(Description = "Updates a Lines folder relationship", EnableSession = false)]
        public int UpdateLinesFolder(DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder)
        {
            return LinesDataAdapter.UpdateFolder(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, connection);
        }
        [WebMethod(Description = "Deletes  a Lines folder relationship", EnableSession = false)]
        public int DeleteLinesFolder(DataSet dSession, int iFolder)
        {
            return LinesDataAdapter.DeleteFolder(dSession, iFolder, connection);
        }
        [WebMethod(Description = "Returns the Lines Header", EnableSession = false)]
        public DataSet GetLineHeader(DataSet dSession, int iSetID, bool bLock)
        {
            return LinesDataAdapter.GetLinesHeader(dSession, iSetID, bLock, connection);
        }
        [WebMethod(Description = "Returns the ID of the requested Lines Header", EnableSession = false)]
        public int LookupLineHeader(DataSet dSession, String strLineName)
        {
            // String overload of GetLinesHeader, returning an int id instead of a dataset.
            return LinesDataAdapter.GetLinesHeader(dSession, strLineName, connection);
        }
        [WebMethod(Description = "Inserts a new Lines Header", EnableSession = false)]
        public int InsertLinesHeader(DataSet dSession, int iParentFolder, String strNewLineID, String strNewLineName)
        {
            return LinesDataAdapter.InsertLinesHeader(dSession, iParentFolder, strNewLineID, strNewLineName, connection);
        }

        [WebMethod(Description = "Creates a copy of a Lineset", EnableSession = false)]
        public int DuplicateLines(DataSet dSession, int iParentFolder, string strNewLineID,
                                        string strNewLineName, int iLineToCopy)
        {
            return LinesDataAdapter.Duplicate(dSession, iParentFolder, strNewLineID,
                                                strNewLineName, iLineToCopy, connection);
        }
        [WebMethod(Description = "Renames a line set", EnableSession = false)]
        public int RenameLineSet(DataSet dSession, int iItemID, string strItemName, string strItemLabel)
        {
            // Set rename with false in the flag slot. RenameLineFolder below uses an empty name
            // and true, as the column pair does.
            return LinesDataAdapter.Rename(dSession, iItemID, strItemName, strItemLabel, false, connection);
        }
        [WebMethod(Description = "Renames a line folder", EnableSession = false)]
        public int RenameLineFolder(DataSet dSession, int iItemID, string strItemLabel)
        {
            return LinesDataAdapter.Rename(dSession, iItemID, "", strItemLabel, true, connection);
        }
        [WebMethod(Description = "Update a Lines Header", EnableSession = false)]
        public int UpdateLinesHeader(DataSet dSession, DataSet dLineHeaderSet)
        {
            return LinesDataAdapter.UpdateLineHeader(dSession, dLineHeaderSet, connection);
        }
        [WebMethod(Description = "Releases the edit lock on a line set", EnableSession = false)]
        public int ReleaseLineLock(DataSet dSession, int iSetID)
        {
            return LinesDataAdapter.ReleaseLock(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Returns the current set locks", EnableSession = false)]
        public DataSet GetSetLocks(DataSet dSession,
                                               bool bAdmin)
        {
            // Shares GetLockedItems with GetInputLocks: this call passes 0 in the third slot and
            // GetInputLocks passes 1. bAdmin is forwarded in both.
            return EntitiesDataAdapter.GetLockedItems(dSession, bAdmin, 0, connection);
        }
        [WebMethod(Description = "Clears a current set lock", EnableSession = false)]
        public int ClearSetLocks(DataSet dSession, int iSetType, int iSetID)
        {
            // Calls ClearOrphanedLock with the set type and id. The int result is returned without
            // interpretation.
            return EntitiesDataAdapter.ClearOrphanedLock(dSession, iSetType, iSetID, connection);
        }
        [WebMethod(Description = "Returns the current input locks", EnableSession = false)]
        public DataSet GetInputLocks(DataSet dSession,
                                               bool bAdmin)
        {
            return EntitiesDataAdapter.GetLockedItems(dSession, bAdmin, 1, connection);
        }
        [WebMethod(Description = "Releases the input lock", EnableSession = false)]
        public int ReleaseInputScreenLock(DataSet dSession, int iLockID)
        {
            // Releases by lock id through InputDataAdapter.ReleaseLock. ReleaseInputLock further
            // down instead takes a set id and calls ReleaseInputDefLock.
            return InputDataAdapter.ReleaseLock(dSession, iLockID, connection);
        }
        [WebMethod(Description = "Returns the requested items from a source gl system", EnableSession = false)]
        public DataSet GetGLItems(DataSet dSession, int iLookupType, int iLink)
        {
            // iLookupType and iLink are forwarded in that order. The returned items come from the
            // GL link's source, as read by the adapter.
            return EntitiesDataAdapter.GetGLItems(dSession,iLookupType, iLink, connection);
        }
        [WebMethod(Description = "Returns the Input Definition List", EnableSession = false)]
        public DataSet GetInputList(DataSet dSession, int iRole, int iFilterType)
        {
            // GetInputList and GetInputTree take the same three arguments and differ only in the
            // adapter method called.
            return InputDataAdapter.GetInputList(dSession, iRole, iFilterType, connection);
        }
        [WebMethod(Description = "Returns the Input Definition Tree", EnableSession = false)]
        public DataSet GetInputTree(DataSet dSession, int iRole, int iFilterType)
        {
            return InputDataAdapter.GetInputTree(dSession, iRole, iFilterType, connection);
        }
        [WebMethod(Description = "Inserts a new Input folder", EnableSession = false)]
        public int InsertInputFolder(DataSet dSession, int iParentFolder, String strNewFolderName)
        {
            return InputDataAdapter.InsertFolder(dSession, iParentFolder, strNewFolderName, connection);
        }
        [WebMethod(Description = "Updates a Input folder relationship", EnableSession = false)]
        public int UpdateInputFolder(DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder)
        {
            // isChildFolder is an int, forwarded with the child and parent ids, as in the column
            // and line folder calls.
            return InputDataAdapter.UpdateFolder(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, connection);
        }
        [WebMethod(Description = "Deletes  an Input folder relationship", EnableSession = false)]
        public int DeleteInputFolder(DataSet dSession, int iFolder)
        {
            return InputDataAdapter.DeleteFolder(dSession, iFolder, connection);
        }
        [WebMethod(Description = "Deletes  an Input definition", EnableSession = false)]
        public int DeleteInput(DataSet dSession, int iInputID)
        {
            return InputDataAdapter.DeleteInput(dSession, iInputID, connection);
        }
        [WebMethod(Description = "Returns the Number of HR Periods in an Input Definition", EnableSession = false)]
        public int GetInputDetailPeriodCount(DataSet dSession, int iSetID)
        {
            // Returns the adapter's int count for the given set id.
            return InputDataAdapter.GetInputDetailPeriodCount(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Returns the Input Definitions", EnableSession = false)]
        public DataSet GetInputDefinitions(DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg)
        {
            // Passes false and 0 as fixed values in the two slots after bLock.
            // GetBasicInputDefinition below uses the same fixed pair with GetBasicInputs.
            return InputDataAdapter.GetInputs(dSession, iNumSegs, iSetID, bLock, false, 0, iNaturalSeg, connection);
        }
        [WebMethod(Description = "Returns basic info for Input Definitions", EnableSession = false)]
        public DataSet GetBasicInputDefinition(DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg)
        {
            return InputDataAdapter.GetBasicInputs(dSession, iNumSegs, iSetID, bLock, false, 0, iNaturalSeg, connection);
        }

        [WebMethod(Description = "Gets the audit history for a given input definition", EnableSession = false)]
        public DataSet GetAuditHistory(DataSet dSession, int iInputID,
                                        int iPrompt0,
                                        int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                        int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                       int iYear, int iPeriod,
                                       int iReverse, Decimal runDate)
        {
            // Exposed as GetAuditHistory but calls GetInputHistory. The eleven prompts, year,
            // period, iReverse and runDate are passed in declaration order.
            return InputDataAdapter.GetInputHistory(dSession, iInputID, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                       iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iReverse, runDate, connection);
        }
        [WebMethod(Description = "clears requested audit history for a given input definition", EnableSession = false)]
        public int ClearAuditHistory(DataSet dSession, int iInputID, bool bClearAll, Decimal deleteFromDate)
        {
            // bClearAll and deleteFromDate go through unchanged. The date is a Decimal, like
            // runDate elsewhere in this class.
            return InputDataAdapter.ClearAuditHistory(dSession, iInputID, bClearAll, deleteFromDate, connection);
        }
        [WebMethod(Description = "clears requested details for a given input definition", EnableSession = false)]
        public DataSet Zap(DataSet dSession, int iInputID, bool bClearAll, int iType, bool bRecalc)
        {
            // All four options are forwarded. A dataset, not a count, is returned from
            // InputDataAdapter.Zap.
            return InputDataAdapter.Zap(dSession, iInputID, bClearAll, iType, bRecalc, connection);
        }
        [WebMethod(Description = "Prepares the given Input Definitions for import", EnableSession = false)]
        public DataSet PrepareInputForImport(DataSet dSession, int iNumSegs, int iSetID, bool bLock, int iNaturalSeg)
        {
            return null;
        }
        [WebMethod(Description = "Returns the ID of the requested Input Def", EnableSession = false)]
        public int LookupInputDefinition(DataSet dSession, String strInputName)
        {
            // String lookup returning an int id. LookupInputDefinitionLabel below goes the other
            // way, from an id to its label string.
            return InputDataAdapter.LookupInputDefinition(dSession, strInputName, connection);
        }
        [WebMethod(Description = "Returns the LABEL of the requested Input Def", EnableSession = false)]
        public String LookupInputDefinitionLabel(DataSet dSession, int iInputDef)
        {
            return InputDataAdapter.GetInputDefinitionLabel(dSession, iInputDef, connection);
        }

        [WebMethod(Description = "Returns the employee list for a given entity", EnableSession = false)]
        public DataSet GetEmployeeList(DataSet dSession, int iInput)
        {
            // Exposed as GetEmployeeList but calls GetHREmployeeList, passing only the input id
            // with the session.
            return InputDataAdapter.GetHREmployeeList(dSession, iInput, connection);
        }
        [WebMethod(Description = "Annotate Input Data", EnableSession = false)]
        public int AnnotateInput(DataSet dSession, DataSet dAnnotationInfo)
        {
            // Annotation info travels as a dataset. RemoveInputAnnotation below takes the same
            // shape.
            return InputDataAdapter.AnnotateInput(dSession, dAnnotationInfo, connection);
        }
        [WebMethod(Description = "Remove Input Annotation", EnableSession = false)]
        public int RemoveInputAnnotation(DataSet dSession, DataSet dAnnotationInfo)
        {
            return InputDataAdapter.RemoveInputAnnotation(dSession, dAnnotationInfo, connection);
        }
        [WebMethod(Description = "Updates the Input Visibility Settings", EnableSession = false)]
        public int UpdateInputVisibility(DataSet dSession, DataSet dInputVisibility)
        {
            // Exposed as UpdateInputVisibility but calls StoreInputVisibility with the visibility
            // dataset.
            return InputDataAdapter.StoreInputVisibility(dSession, dInputVisibility, connection);
        }
        [WebMethod(Description = "Removes the Input Visibility Settings", EnableSession = false)]
        public int RemoveAllInputVisibility(DataSet dSession, int iInputID)
        {
            return InputDataAdapter.RemoveAllInputVisibility(dSession, iInputID, connection);
        }
        [WebMethod(Description = "Releases the edit lock on an input definition", EnableSession = false)]
        public int ReleaseInputLock(DataSet dSession, int iSetID)
        {
            // Set-id release through ReleaseInputDefLock, unlike ReleaseInputScreenLock, which
            // releases by lock id.
            return InputDataAdapter.ReleaseInputDefLock(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Inserts a new Input Definition", EnableSession = false)]
        public int InsertInputDefinitionHeader(DataSet dSession, int iParentFolder, String strNewReportID, String strNewReportName)
        {
            // The parameter names mention a report, but the values go to InsertInputDefinition as
            // the new input definition's id and name.
            return InputDataAdapter.InsertInputDefinition(dSession, iParentFolder, strNewReportID, strNewReportName, connection);
        }
        [WebMethod(Description = "Update Input Definitions", EnableSession = false)]
        public int UpdateInputDefinitionHeader(DataSet dSession, DataSet dInputDef)
        {
            return InputDataAdapter.UpdateInputDef(dSession, dInputDef, connection);
        }
        [WebMethod(Description = "Copies a plan's data", EnableSession = false)]
        public int CopyPlan(DataSet dSession, 
                            int iSourceBook, int iSourceDef, int iSourceYear,
                            int iDestBook, int iDestDef, int iDestYear,
                            bool bBalances, bool bLineItems, bool bHR, 
                            bool bCapital, bool bCustom)
        {
            // Forwards a source triple (book, definition, year), a destination triple in the same
            // shape, then five bool flags, all in positional order. Swapping source and
            // destination would compile because the types match.
            return InputDataAdapter.CopyPlan(dSession, 
                                             iSourceBook, iSourceDef, iSourceYear,
                                             iDestBook, iDestDef, iDestYear,
                                             bBalances, bLineItems, bHR, 
                                             bCapital, bCustom, connection);
        }
        [WebMethod(Description = "Copies an Input Definition", EnableSession = false)]
        public int DuplicateInput(DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy)
        {
            // Copies input iReportToCopy under a new id and name in iParentFolder.
            return InputDataAdapter.Duplicate(dSession, iParentFolder, strNewReportID, strNewReportName, iReportToCopy, connection);
        }
        [WebMethod(Description = "Renames an input", EnableSession = false)]
        public int RenameInput(DataSet dSession, int iItemID, string strItemName, string strItemLabel)
        {
            // InputDataAdapter.Rename takes two flags. An input rename passes false, false, and a
            // folder rename below passes an empty name with true, false.
            return InputDataAdapter.Rename(dSession, iItemID, strItemName, strItemLabel, false, false, connection);
        }
        [WebMethod(Description = "Renames a input folder", EnableSession = false)]
        public int RenameInputFolder(DataSet dSession, int iItemID, string strItemLabel)
        {
            return InputDataAdapter.Rename(dSession, iItemID, "", strItemLabel, true, false, connection);
        }

        [WebMethod]
        public int PreCheckInputData(DataSet dSession, int iType, int iInputDefID,
                                       int iYear, int iPeriod, int scenario,
                                       int seg00, int seg01, int seg02, int seg03, int seg04,
                                       int seg05, int seg06, int seg07, int seg08, int seg09,
                                        int seg10)
        {
            // Like PreCheckReportData but with iType and iInputDefID at the front and no
            // iTransSupport at the end.
            return InputDataAdapter.PreCheckInputData(dSession, iType, iInputDefID,
                                                            iYear, iPeriod, scenario,
                                                                seg00, seg01, seg02, seg03, seg04,
                                                                seg05, seg06, seg07, seg08, seg09,
                                                                    seg10, connection);
        }
        [WebMethod(Description = "Returns Input Data", EnableSession = false)]
        public DataSet GetInputData(DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, 
                                            int iPrompt0,
                                            int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                           int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, 
                                           Decimal runDate, int iLabel, int iAllowExpand, bool bNew)
        {
            // Forwards the input id, the layout ids, eleven prompts and the period, book and
            // display options in declaration order to InputDataAdapter.GetInputData.
            return InputDataAdapter.GetInputData(dSession, iInputID, iColumns, iLines, iTree, 
                                                iPrompt0,iPrompt1,iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, iSuppressLines, runDate, iLabel, iAllowExpand, bNew, connection);
        }
        [WebMethod(Description = "Returns Input Data", EnableSession = false)]

        public DataSet LookupInputData(DataSet dSession, int iInputID, int iColumns, int iLines, int iTree,
                                            int iYear, int iPeriod, int iBook, int iReverse, int iRounding,
                                           Decimal runDate, String strLookupSet, int rowSeg, int numSegs)
        {
            // Takes no prompt values. It adds strLookupSet, rowSeg and numSegs after runDate.
            return InputDataAdapter.LookupInputData(dSession, iInputID, iColumns, iLines, iTree,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, runDate, strLookupSet, rowSeg, numSegs, connection);
        }
        [WebMethod(Description = "Returns HR Management Data Records", EnableSession = false)]
        public DataSet GetHRMasterData(DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, 
                                            int iPrompt0,
                                            int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                           int iYear, int iPeriod, int iBook, int iReverse, int iRounding, 
                                           int iSuppressLines, Decimal runDate,
                                           int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster)
        {
            // Goes to LoadHRMasterData with bLoadMaster as the final flag before the connection.
            return InputDataAdapter.LoadHRMasterData(dSession, iInputID, iLines,
                                           iColumns, iTree, 
                                                iPrompt0,iPrompt1,iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, runDate, bLoadMaster, connection);
        }
        [WebMethod(Description = "Returns HR Detail Data Records", EnableSession = false)]
        public DataSet GetHRDetailData(DataSet dSession, Guid hr_uid, int iInputID, 
                                        int iColumns, int iLines, int iTree, 
                                            int iPrompt0,
                                            int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                           int iYear, int iPeriod, int iBook, int iReverse, int iRounding, 
                                           int iSuppressLines, Decimal runDate,
                                           int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster)
        {
            // Same shape as GetHRMasterData with the hr_uid Guid added after dSession and passed
            // first to LoadHRDetailData.
            return InputDataAdapter.LoadHRDetailData(dSession, hr_uid, iInputID, iLines, 
                                           iColumns, iTree, iPrompt0,iPrompt1,iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, runDate, bLoadMaster, connection);
        }
        [WebMethod(Description = "Returns HR Data", EnableSession = false)]
        public DataSet GetHRData(DataSet dSession, int iInputID, int iColumns, int iLines, int iTree,
                                            int iPrompt0,
                                            int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                           int iYear, int iPeriod, int iBook, int iReverse, int iRounding, 
                                           int iSuppressLines, Decimal runDate,
                                           int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster)
        {
            // Same arguments as GetHRMasterData but calls LoadHRData.
            return InputDataAdapter.LoadHRData(dSession, iInputID, iLines,
                                           iColumns, iTree, 
                                                iPrompt0,iPrompt1,iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, runDate, bLoadMaster, connection);
        }

        [WebMethod(Description = "Returns Capital Data", EnableSession = false)]
        public DataSet GetCapitalData(DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, 
                                           int iPrompt0,
                                            int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                          int iYear, int iPeriod, int iBook, int iReverse, int iRounding,
                                          int iSuppressLines, Decimal runDate,
                                          int iLabel, int iAllowExpand, bool bNew)
        {
            // Has no bLoadMaster parameter and passes the literal true in that slot of
            // GetCapitalData.
            return InputDataAdapter.GetCapitalData(dSession, iInputID, iLines,
                                           iColumns, iTree, iPrompt0,iPrompt1,iPrompt2, 
                                                iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, runDate, true, connection);
        }

        [WebMethod(Description = "Returns Custom Entry Data", EnableSession = false)]
        public DataSet GetCustomEntryData(DataSet dSession, int iInputID, int iColumns, int iLines, int iTree, 
                                            int iPrompt0,
                                            int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
                                           int iYear, int iPeriod, int iBook, int iReverse, int iRounding, 
                                           int iSuppressLines, Decimal runDate,
                                           int iLabel, int iAllowExpand, bool bNew, bool bLoadMaster)
        {
            // Calls LoadCustomData with the same argument pattern as the HR loaders, including
            // bLoadMaster.
            return InputDataAdapter.LoadCustomData(dSession, iInputID, iLines,
                                           iColumns, iTree, 
                                                iPrompt0,iPrompt1,iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                                iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10,
                                                iYear, iPeriod, iBook, iReverse,
                                                iRounding, runDate, bLoadMaster, connection);
        }

        [WebMethod(Description = "Saves changes on the HR Management scren", EnableSession = false)]
        public DataSet SaveHRManagement(DataSet dSession, DataSet dSave, bool bRecalc, bool bMaster, int iInputDef)
        {
            // Returns a dataset from the save. SaveCustomManagement below returns nothing for the
            // same kind of call.
            return InputDataAdapter.SaveHRManagement(dSession, dSave, bRecalc, bMaster, iInputDef, connection);
        }
        [WebMethod(Description = "Saves changes on the Custom Management scren", EnableSession = false)]
        public void SaveCustomManagement(DataSet dSession, DataSet dSave, bool bRecalc, bool bMaster, int iInputDef)
        {
            InputDataAdapter.SaveCustomManagement(dSession, dSave, bRecalc, bMaster, iInputDef, connection);
        }
        [WebMethod(Description = "Checks for usage of a given pay grade", EnableSession = false)]
        public int CheckPayGradeUsage(DataSet dSession, int iInputDef, Guid pgUID)
        {
            // The adapter takes the pay-grade Guid before the input definition id, the reverse of
            // this method's parameter order. CheckCapitalTypeUsage does the same.
            return InputDataAdapter.CheckPayGradeUsage(dSession, pgUID, iInputDef, connection);
        }
        [WebMethod(Description = "Checks for usage of a given capital type", EnableSession = false)]
        public int CheckCapitalTypeUsage(DataSet dSession, int iInputDef, Guid ctUID)
        {
            return InputDataAdapter.CheckCapitalTypeUsage(dSession, ctUID, iInputDef, connection);
        }

        [WebMethod(Description = "Frees Input Temp Data", EnableSession = false)]
        public void ReleaseInputTempData(DataSet dSession, int iInputID, Decimal runDate)
        {
            // Exposed as ReleaseInputTempData but calls ReleaseInputData, keyed by input id and
            // runDate. It returns nothing.
            InputDataAdapter.ReleaseInputData(dSession, iInputID, runDate, connection);
        }
        [WebMethod(Description = "Returns Input Lock Data", EnableSession = false)]
        public DataSet GetInputLock(DataSet dSession, int iInputID,
                                        int iPrompt0,
                                        int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
                                        int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10)
        {
            // Takes the input id and eleven prompt values, with no year or period.
            return InputDataAdapter.GetInputLock(dSession, iInputID, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5,
                                        iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, connection);
        }
        [WebMethod(Description = "Returns HR Management Lock Data", EnableSession = false)]
        public DataSet GetHRManagementLock(DataSet dSession, 
                                            bool bMaster, int iInputID)
        {
            // bMaster and iInputID are forwarded. The custom-management variant below has the same
            // signature against a different adapter method.
            return InputDataAdapter.GetHRManagementLock(dSession, bMaster, iInputID, connection);
        }
        [WebMethod(Description = "Returns Custom Management Lock Data", EnableSession = false)]
        public DataSet GetCustomManagementLock(DataSet dSession, 
                                            bool bMaster, int iInputID)
        {
            return InputDataAdapter.GetCustomManagementLock(dSession, bMaster, iInputID, connection);
        }
        [WebMethod(Description = "Returns the Report Collections Tree", EnableSession = false)]
        public DataSet GetCollectionsTree(DataSet dSession, int iRole)
        {
            // Exposed as GetCollectionsTree but calls GetReportCollectionTree with the role id.
            return ReportsDataAdapter.GetReportCollectionTree(dSession, iRole, connection);
        }
        [WebMethod(Description = "Returns the Collections List", EnableSession = false)]
        public DataSet GetCollectionsList(DataSet dSession)
        {
            return ReportsDataAdapter.GetCollectionsList(dSession, connection);
        }
        [WebMethod(Description = "Returns the ID of the requested Report Collection Header", EnableSession = false)]
        public int LookupCollectionHeader(DataSet dSession, String strCollectionName)
        {
            return ReportsDataAdapter.GetCollectionHeader(dSession, strCollectionName, connection);
        }
        [WebMethod(Description = "Returns the Report Library Tree", EnableSession = false)]
        public DataSet GetReportLibraryTree(DataSet dSession, int iRole)
        {
            // Shares GetReportsTree with GetReportsTree below: true here selects the library tree,
            // and false there the plain reports tree.
            return ReportsDataAdapter.GetReportsTree(dSession, iRole, true, connection);
        }
        [WebMethod(Description = "Returns the Reports Tree", EnableSession = false)]
        public DataSet GetReportsTree(DataSet dSession, int iRole)
        {
            return ReportsDataAdapter.GetReportsTree(dSession, iRole, false, connection);
        }
        [WebMethod(Description = "Returns the Reports List", EnableSession = false)]
        public DataSet GetReportList(DataSet dSession, int iRole)
        {
            // Passes 0 in the third slot. GetPublishedReportList below passes 1 to the same
            // GetReportList.
            return ReportsDataAdapter.GetReportList(dSession, iRole, 0, connection);
        }
        [WebMethod(Description = "Returns the Published Reports List", EnableSession = false)]
        public DataSet GetPublishedReportList(DataSet dSession, int iRole)
        {
            return ReportsDataAdapter.GetReportList(dSession, iRole, 1, connection);
        }

        [WebMethod(Description = "Returns a count of sets with the specified name", EnableSession = false)]
        public int GetItemCount(DataSet dSession, int iType, string strReport)
        {
            // Forwards the item type and name. The returned int is the adapter's count.
            return EntitiesDataAdapter.GetItemCount(dSession, iType, strReport, connection);
        }

        [WebMethod(Description = "Finds a Report Library folder", EnableSession = false)]
        public int FindReportLibraryFolder(DataSet dSession, int iParentFolder, string strFolderName)
        {
            // Report-library folder calls pass true in the flag slot before the connection. The
            // plain report-folder calls further down pass false to the same adapter methods.
            return ReportsDataAdapter.FindFolder(dSession, iParentFolder, strFolderName, true, connection);
        }
        [WebMethod(Description = "Inserts a new Report Library folder", EnableSession = false)]
        public int InsertReportLibraryFolder(DataSet dSession, int iParentFolder, String strNewFolderName)
        {
            return ReportsDataAdapter.InsertFolder(dSession, iParentFolder, strNewFolderName, true, connection);
        }
        [WebMethod(Description = "Updates a Report Library folder relationship", EnableSession = false)]
        public int UpdateReportLibraryFolder(DataSet dSession, int iNewChildFolder, 
                                             int iNewParentFolder, int isChildFolder)
        {
            return ReportsDataAdapter.UpdateFolder(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, true, connection);
        }
        [WebMethod(Description = "Deletes  a Report Library folder relationship", EnableSession = false)]
        public int DeleteReportLibraryFolder(DataSet dSession, int iFolder)
        {
            return ReportsDataAdapter.DeleteFolder(dSession, iFolder, true, connection);
        }
        [WebMethod(Description = "Deletes a Pubished Report definition", EnableSession = false)]
        public int DeleteReportLibraryReport(DataSet dSession, int iReportID)
        {
            // Deletes through DeleteReport with true, while DeleteReport below uses false for a
            // report definition.
            return ReportsDataAdapter.DeleteReport(dSession, iReportID, true, connection);
        }
        [WebMethod(Description = "Returns the Published Report Definitions", EnableSession = false)]
        public DataSet GetPublishedReportDefinitions(DataSet dSession, int iNumSegs, int iSetID, bool bLock,
                                                bool bLatest)
        {
            // Forwards iNumSegs, iSetID and bLatest to GetPublishedReports.
            return ReportsDataAdapter.GetPublishedReports(dSession, iNumSegs, iSetID, bLatest, connection);
        }
        [WebMethod(Description = "Returns the ID of the latetst Published version of a Report Definitions", EnableSession = false)]
        public int GetLatestPublishedReportID(DataSet dSession, int iSetID)
        {
            // Returns an int id from the adapter for the given set.
            return ReportsDataAdapter.GetLatestPublishedReportID(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Annotate Report Output", EnableSession = false)]
        public int AnnotateReport(DataSet dSession, DataSet dAnnotationInfo)
        {
            return ReportsDataAdapter.AnnotateReport(dSession, dAnnotationInfo, connection);
        }
        [WebMethod(Description = "Remove Report Annotation", EnableSession = false)]
        public int RemoveReportAnnotation(DataSet dSession, DataSet dAnnotationInfo)
        {
            return ReportsDataAdapter.RemoveReportAnnotation(dSession, dAnnotationInfo, connection);
        }
        [WebMethod(Description = "Finds a Report folder", EnableSession = false)]
        public int FindReportsFolder(DataSet dSession, int iParentFolder, string strFolderName)
        {
            // Plain report-folder variant: false in the same slot that the library calls set to
            // true.
            return ReportsDataAdapter.FindFolder(dSession, iParentFolder, strFolderName, false, connection);
        }
        [WebMethod(Description = "Inserts a new Reports folder", EnableSession = false)]
        public int InsertReportsFolder(DataSet dSession, int iParentFolder, String strNewFolderName)
        {
            return ReportsDataAdapter.InsertFolder(dSession, iParentFolder, strNewFolderName, false, connection);
        }
        [WebMethod(Description = "Updates a Reports folder relationship", EnableSession = false)]
        public int UpdateReportsFolder(DataSet dSession, int iNewChildFolder, int iNewParentFolder, int isChildFolder)
        {
            return ReportsDataAdapter.UpdateFolder(dSession, iNewChildFolder, iNewParentFolder, isChildFolder, false, connection);
        }
        [WebMethod(Description = "Deletes  a Report folder relationship", EnableSession = false)]
        public int DeleteReportFolder(DataSet dSession, int iFolder)
        {
            return ReportsDataAdapter.DeleteFolder(dSession, iFolder, false, connection);
        }
        [WebMethod(Description = "Deletes  a Report definition", EnableSession = false)]
        public int DeleteReport(DataSet dSession, int iReportID)
        {
            return ReportsDataAdapter.DeleteReport(dSession, iReportID, false, connection);
        }
        [WebMethod(Description = "Finds a Collection folder", EnableSession = false)]
        public int FindCollectionFolder(DataSet dSession, int iParentFolder, string strFolderName)
        {
            // Collection folders use dedicated adapter methods rather than the shared folder
            // methods with a flag.
            return ReportsDataAdapter.FindCollectionFolder(dSession, iParentFolder, strFolderName, connection);
        }
        [WebMethod(Description = "Inserts a new Collection folder", EnableSession = false)]
        public int InsertCollectionFolder(DataSet dSession, int iParentFolder, String strNewFolderName)
        {
            return ReportsDataAdapter.InsertCollectionFolder(dSession, iParentFolder, strNewFolderName, connection);
        }
        [WebMethod(Description = "Updates a Collection folder relationship", EnableSession = false)]
        public int UpdateCollectionFolder(DataSet dSession, int iNewChildFolder, int iNewParentFolder,
                                          int isChildFolder)
        {
            return ReportsDataAdapter.UpdateCollectionFolder(dSession, iNewChildFolder, iNewParentFolder,
                                                                isChildFolder, connection);
        }
        [WebMethod(Description = "Deletes a Collection folder relationship", EnableSession = false)]
        public int DeleteCollectionFolder(DataSet dSession, int iFolder)
        {
            return ReportsDataAdapter.DeleteCollectionFolder(dSession, iFolder, connection);
        }
        [WebMethod(Description = "Deletes  a Report Collection definition", EnableSession = false)]
        public int DeleteReportCollection(DataSet dSession, int iReportID)
        {
            // Calls DeleteReportGroup, the same adapter method that DeleteReportGroup further down
            // uses. Both pass an int id with the session.
            return ReportsDataAdapter.DeleteReportGroup(dSession, iReportID, connection);
        }
        [WebMethod(Description = "Returns the Report Generation Permission for Specified User/report", EnableSession = false)]
        public int CheckReportGeneration(DataSet dSession, int iSetID, int iRole)
        {
            // iSetID and iRole are forwarded, and the int answer is returned as is.
            return ReportsDataAdapter.CheckReportGeneration(dSession, iSetID, iRole, connection);
        }
        [WebMethod(Description = "Returns the Report Definitions", EnableSession = false)]
        public DataSet GetReportDefinitions(DataSet dSession, int iNumSegs, int iSetID, bool bLock)
        {
            // Passes false and two Decimal.Zero values as fixed arguments after bLock.
            return ReportsDataAdapter.GetReports(dSession, iNumSegs, iSetID, bLock, 
                                                false, Decimal.Zero, Decimal.Zero,connection);
        }
        [WebMethod(Description = "Returns the number of lines that have the expand feature enabled", EnableSession = false)]
        public int PreviewExpandLines(DataSet dSession, int iSetID)
        {
            // Returns the adapter's count for set iSetID. PreviewBudgetDetailLines below has the
            // same shape.
            return ReportsDataAdapter.PreviewExpandLines(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Returns the number of lines that have the budget detail feature enabled", EnableSession = false)]
        public int PreviewBudgetDetailLines(DataSet dSession, int iSetID)
        {
            return ReportsDataAdapter.PreviewBudgetDetailLines(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Releases the edit lock on a report definition", EnableSession = false)]
        public int ReleaseReportLock(DataSet dSession, int iSetID)
        {
            return ReportsDataAdapter.ReleaseLock(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Inserts a new Report Definition", EnableSession = false)]
        public int InsertReportDefinitionHeader(DataSet dSession, int iParentFolder, 
                                                String strNewReportID, String strNewReportName)
        {
            return ReportsDataAdapter.InsertReportDefinition(dSession, iParentFolder, strNewReportID, 
                                                            strNewReportName, connection);
        }
        [WebMethod(Description = "Copies a Report Definition", EnableSession = false)]
        public int DuplicateReport(DataSet dSession, int iParentFolder, string strNewReportID, string strNewReportName, int iReportToCopy)
        {
            return ReportsDataAdapter.Duplicate(dSession, iParentFolder, strNewReportID, strNewReportName, iReportToCopy, connection);
        }
        [WebMethod(Description = "Copies a Report Collection Definition", EnableSession = false)]
        public int DuplicateReportCollection(DataSet dSession, int iParentFolder, string strNewID, string strNewName, int iCollectionToCopy)
        {
            return ReportsDataAdapter.DuplicateCollection(dSession, iParentFolder, strNewID, strNewName, iCollectionToCopy, connection);
        }
        [WebMethod(Description = "Renames a report", EnableSession = false)]
        public int RenameReport(DataSet dSession, int iItemID, string strItemName, string strItemLabel)
        {
            // Rename takes two flags here. A report passes false, false, a report folder passes
            // true, false, and a library folder passes true, true, each with an empty name for
            // folders.
            return ReportsDataAdapter.Rename(dSession, iItemID, strItemName, strItemLabel, false, false, connection);
        }
        [WebMethod(Description = "Renames a report folder", EnableSession = false)]
        public int RenameReportFolder(DataSet dSession, int iItemID, string strItemLabel)
        {
            return ReportsDataAdapter.Rename(dSession, iItemID, "", strItemLabel, true, false, connection);
        }
        [WebMethod(Description = "Renames a report library folder", EnableSession = false)]
        public int RenameReportLibraryFolder(DataSet dSession, int iItemID, string strItemLabel)
        {
            return ReportsDataAdapter.Rename(dSession, iItemID, "", strItemLabel, true, true, connection);
        }
        [WebMethod(Description = "Renames a report library report", EnableSession = false)]
        public int RenameReportLibraryReport(DataSet dSession, int iItemID, string strItemLabel, Decimal rundate)
        {
            // Published reports are renamed through RenamePublishedReport, which also takes the
            // run date.
            return ReportsDataAdapter.RenamePublishedReport(dSession, iItemID, strItemLabel, rundate, connection);
        }
        [WebMethod(Description = "Releases the edit lock on a report collection", EnableSession = false)]
        public int ReleaseCollectionLock(DataSet dSession, int iSetID)
        {
            return ReportsDataAdapter.ReleaseCollectionLock(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Update Report Collection", EnableSession = false)]
        public int UpdateReportCollection(DataSet dSession, DataSet dCollectionSet)
        {
            return ReportsDataAdapter.UpdateCollection(dSession, dCollectionSet, connection);
        }
        [WebMethod(Description = "Renames a report collection", EnableSession = false)]
        public int RenameCollection(DataSet dSession, int iItemID, string strItemName, string strItemLabel)
        {
            // Collection rename passes false for a collection and, below, an empty name with true
            // for a collection folder.
            return ReportsDataAdapter.RenameCollection(dSession, iItemID, strItemName, strItemLabel, false, connection);
        }
        [WebMethod(Description = "Renames a report collection folder", EnableSession = false)]
        public int RenameCollectionFolder(DataSet dSession, int iItemID, string strItemLabel)
        {
            return ReportsDataAdapter.RenameCollection(dSession, iItemID, "", strItemLabel, true, connection);
        }

        [WebMethod(Description = "Update Report Definitions", EnableSession = false)]
        public int UpdateReportDefinitionHeader(DataSet dSession, DataSet dReportSet)
        {
            return ReportsDataAdapter.UpdateReports(dSession, dReportSet, connection);
        }
        [WebMethod(Description = "Updates the Report Visibility Settings", EnableSession = false)]
        public int UpdateReportVisibility(DataSet dSession, DataSet dReportVisibility)
        {
            return ReportsDataAdapter.StoreReportVisibility(dSession, dReportVisibility, connection);
        }
        [WebMethod(Description = "Removes the Report Visibility Settings", EnableSession = false)]
        public int RemoveAllReportVisibility(DataSet dSession, int iReportID)
        {
            // Clears the report's visibility settings first. This count is the only value
            // returned.
            int iResult = ReportsDataAdapter.RemoveAllReportVisibility(dSession, iReportID, connection);
            // Then re-adds role visibility for the same report id. Its result is discarded, and it
            // runs even when nothing was removed.
            ReportsDataAdapter.AddRoleReportVisibility(dSession, iReportID, connection);
            return iResult;
        }
        [WebMethod(Description = "Updates the Report Overrides", EnableSession = false)]
        public int UpdateReportOverrides(DataSet dSession, DataSet dReportOverrides)
        {
            return ReportsDataAdapter.UpdateReportOverrides(dSession, dReportOverrides, connection);
        }
        [WebMethod(Description = "Updates the Report Headers", EnableSession = false)]
        public int UpdateReportHeaders(DataSet dSession, DataSet dReportHeaders)
        {
            return ReportsDataAdapter.StoreReportHeader(dSession, dReportHeaders, connection);
        }
        [WebMethod(Description = "Removes the Report Headers", EnableSession = false)]
        public int RemoveAllReportHeaders(DataSet dSession, int iReportID)
        {
            return ReportsDataAdapter.RemoveAllReportHeader(dSession, iReportID, connection);
        }
        [WebMethod(Description = "Updates the Report Footers", EnableSession = false)]
        public int UpdateReportFooters(DataSet dSession, DataSet dReportFooters)
        {
            return ReportsDataAdapter.StoreReportFooter(dSession, dReportFooters, connection);
        }
        [WebMethod(Description = "Removes the Report Footers", EnableSession = false)]
        public int RemoveAllReportFooters(DataSet dSession, int iReportID)
        {
            return ReportsDataAdapter.RemoveAllReportFooter(dSession, iReportID, connection);
        }
        [WebMethod(Description = "Returns the Usage info for Columns", EnableSession = false)]
        public DataSet GetTreessWhereUsed(DataSet dSession, int iSegment, int iSetID, int iRole)
        {
            // Exposed as GetTreessWhereUsed but calls SegmentMasterDataAdapter.WhereUsed with
            // segment, set and role.
            return SegmentMasterDataAdapter.WhereUsed(dSession, iSegment, iSetID, iRole, connection);
        }
        [WebMethod(Description = "Returns the Tree info for a given report instance", EnableSession = false)]
        public DataSet GetReportSideTree(DataSet dSession,int iNumSegments, bool bSortByName, 
                                        int iReportID, bool bPublished, Decimal rundate)
        {
            // Forwards the segment count, sort flag, report id, published flag and run date in
            // that order.
            return SegmentMasterDataAdapter.GetReportSideTree(dSession, iNumSegments, bSortByName, iReportID, bPublished, rundate, connection);
        }
        [WebMethod(Description = "Returns the Rollups Tree", EnableSession = false)]
        public DataSet GetRollupsTree2(DataSet dSession,int iNumSegments, bool bSortByName)
        {
            return SegmentMasterDataAdapter.GetRollupsTree2(dSession, iNumSegments, bSortByName, connection);
        }
        [WebMethod(Description = "Removes a Rollup Tree", EnableSession = false)]
        public int DeleteTreeRoot(DataSet dSession, int iTreeID, string strTreeName, int iScenario, int iSegment, bool bUseCompany)
        {
            // Passes both the tree id and its name, together with scenario, segment and the
            // company flag.
            return SegmentMasterDataAdapter.DeleteTreeRoot(dSession, iTreeID, strTreeName, iScenario, iSegment, bUseCompany, connection);
        }
        [WebMethod(Description = "Inserts a new Scenario", EnableSession = false)]
        public int InsertTreeSet(DataSet dSession, int iCopySet, string strNewTreeName)
        {
            // Creates a tree set from iCopySet under the new name and returns the adapter's int.
            return SegmentMasterDataAdapter.InsertTreeSet(dSession, iCopySet, strNewTreeName, connection);
        }
        [WebMethod(Description = "Locks the requested tree for editing", EnableSession = false)]
        public DataSet LockTree(DataSet dSession, int iScenario, bool bLock)
        {
            // Returns a dataset, not a count. bLock is forwarded, and ReleaseTreeLock below takes
            // the tree id for the matching release call.
            return SegmentMasterDataAdapter.LockTree(dSession, iScenario, bLock, connection);
        }
        [WebMethod(Description = "Releases the edit lock on a tree set", EnableSession = false)]
        public int ReleaseTreeLock(DataSet dSession, int iTree)
        {
            return SegmentMasterDataAdapter.ReleaseLock(dSession, iTree, connection);
        }
        [WebMethod(Description = "Returns the requested Tree", EnableSession = false)]
        public DataSet GetTree(DataSet dSession, int iScenario, int iSegment, int iRoot, 
                                bool bCheckAssignments, int iCompany)
        {
            // Shares GetTree with GetPublishedTree: false and -1 here, true and iReport there, in
            // the two slots after iRoot.
            return SegmentMasterDataAdapter.GetTree(dSession, iScenario, iSegment, iRoot, 
                                                    false, -1, bCheckAssignments, iCompany, connection);
        }
        [WebMethod(Description = "Returns the requested publishedTree", EnableSession = false)]
        public DataSet GetPublishedTree(DataSet dSession, int iScenario, int iSegment, int iRoot, int iReport, 
                                        bool bCheckAssignments, int iCompany)
        {
            return SegmentMasterDataAdapter.GetTree(dSession, iScenario, iSegment, iRoot, 
                                                            true,iReport, bCheckAssignments, iCompany, connection);
        }
        [WebMethod(Description = "Returns the requested SubTree", EnableSession = false)]
        public DataSet GetSubTree(DataSet dSession, int iScenario, int iSegment, int iRoot)
        {
            // Forwards scenario, segment and root only.
            return SegmentMasterDataAdapter.GetSubTree(dSession, iScenario, iSegment, iRoot, connection);
        }
        [WebMethod(Description = "Returns the requested Tree scenario", EnableSession = false)]
        public DataSet GetTreeScenario(DataSet dSession, int iScenario)
        {
            return SegmentMasterDataAdapter.GetTreeScenario(dSession, iScenario, connection);
        }
        [WebMethod(Description = "Returns the ID of the requested Tree scenario", EnableSession = false)]
        public int LookupTreeScenario(DataSet dSession, String strTreeName)
        {
            // String overload of GetTreeScenario that returns an int id.
            return SegmentMasterDataAdapter.GetTreeScenario(dSession, strTreeName, connection);
        }
        [WebMethod(Description = "Stores a Tree for a specfic scenario and segment", EnableSession = false)]
        public int UpdateWildcardSummary(DataSet dSession, int iTree, int iSegment, int iID, string strCode,
                                            string strLabel, int iType)
        {
            // The adapter receives strCode and strLabel before iID, though this method's
            // parameters list iID first. Keep the call's order when editing.
            return SegmentMasterDataAdapter.UpdateWildcardSummary(dSession, iTree, iSegment, strCode, 
                                                                    strLabel, iID, iType, connection);
        }
        [WebMethod(Description = "Stores a Tree for a specfic scenario and segment", EnableSession = false)]
        public int AddRangeExceptions(DataSet dSession, int iTree, int iSegment, int iID, DataTable dExceptions)
        {
            // Exposed as AddRangeExceptions but calls RangeExceptions with the exceptions table.
            return SegmentMasterDataAdapter.RangeExceptions(dSession, iTree, iSegment, iID, dExceptions, connection);
        }
        [WebMethod(Description = "Stores a Tree for a specfic scenario and segment", EnableSession = false)]
        public int StoreTree(DataSet dSession, int iTree, int iSegment, int iRoot, DataSet TreeData, bool bUseCompany)
        {
            // Always passes true as the resummarise flag. StoreTree2 below lets the caller choose
            // it with bResum.
            return SegmentMasterDataAdapter.SaveTree(dSession, iTree, iSegment, iRoot, TreeData, bUseCompany, true, connection);
        }
        [WebMethod(Description = "Alternate: Stores a Tree for a specfic scenario and segment", EnableSession = false)]
        public int StoreTree2(DataSet dSession, int iTree, int iSegment, int iRoot, DataSet TreeData, bool bUseCompany, bool bResum)
        {
            return SegmentMasterDataAdapter.SaveTree(dSession, iTree, iSegment, iRoot, TreeData, bUseCompany, bResum, connection);
        }
        [WebMethod(Description = "Resummarizes the trees", EnableSession = false)]
        public int Resum(DataSet dSession, int iSegments)
        {
            // The adapter's outcome is not captured. The method returns 0 on every completed call.
            SegmentMasterDataAdapter.Resum(dSession, iSegments, connection);
            return 0;
        }
        [WebMethod(Description = "Rebuild indecies in the database", EnableSession = false)]
        public int Reindex(DataSet dSession)
        {
            // Same pattern as Resum: Reindex runs and the method returns 0 on every completed
            // call.
            EntitiesDataAdapter.Reindex(dSession, connection);
            return 0;
        }
        [WebMethod]
        public DataTable ImportSummaryItems(DataSet dSession,
                                            DataTable dSummaries, int iTree, int iSegment, bool bIgnoreDups,
                                            bool bUseCompany)
        {
            // Returns a DataTable rather than a count. The dup and company flags are forwarded
            // unchanged.
            return SegmentMasterDataAdapter.ImportSummaryItems(dSession, dSummaries, iTree, iSegment, 
                                                          bIgnoreDups, bUseCompany, connection);
        }
        [WebMethod]
        public int CleanupImportedSummaryItems(DataSet dSession, 
                                               DataTable dSummaries, int iTree, int iSegment)
        {
            // Takes the same summaries table, tree and segment as ImportSummaryItems, without the
            // flags.
            return SegmentMasterDataAdapter.CleanupImportedSummaryItems(dSession, dSummaries, iTree, iSegment, connection);
        }
        [WebMethod]
        public int DoImportTreeFromCatalog(DataSet dSession,
                                            int iTree, int iParent, DataTable dtItems, int iSegment)
        {
            return SegmentMasterDataAdapter.DoImportTreeFromCatalog(dSession, iTree, iParent, dtItems, iSegment, connection);
        }
        [WebMethod]
        public int DoImportTreeRangeFromCatalog(DataSet dSession,
                                            int iTree, int iParent, DataTable dtRangeItems, 
                                            DataTable dtExceptionItems,int iSegment)
        {
            // Range items and exception items arrive as two separate tables and are forwarded in
            // that order.
            return SegmentMasterDataAdapter.DoImportTreeRangeFromCatalog(dSession, iTree, iParent,
                                                                        dtRangeItems, dtExceptionItems,
                                                                        iSegment, connection);
        }
        [WebMethod(Description = "Stores the parents for a tree", EnableSession = false)]
        public DataSet StoreTreeParents(DataSet dSession, int iTree, int iSegment, int iRoot, DataSet ParentData, bool bUseCompany)
        {
            // Returns a dataset from StoreParents, not an int.
            return SegmentMasterDataAdapter.StoreParents(dSession, iTree, iSegment, iRoot, ParentData, bUseCompany, connection);
        }
        [WebMethod(Description = "Updates a tree scenario", EnableSession = false)]
        public int UpdateTreeScenario(DataSet dSession, int iScenarioID, DataSet updateSet)
        {
            // The scenario id comes before updateSet.
            return SegmentMasterDataAdapter.UpdateTreeScenario(dSession, iScenarioID, updateSet, connection);
        }
        [WebMethod(Description = "Returns the NumberFormats", EnableSession = false)]
        public DataSet GetNumberFormats(DataSet dSession, bool bActiveOnly)
        {
            return EntitiesDataAdapter.GetNumberFormats(dSession, bActiveOnly, connection);
        }
        [WebMethod(Description = "Updates the Number Formats", EnableSession = false)]
        public int UpdateNumberFormats(DataSet dSession, DataSet dNumberFormats)
        {
            // Runs update, insert and delete in that order and returns the summed counts, with
            // dSession first in each call.
            return EntitiesDataAdapter.UpdateNumberFormats(dSession, dNumberFormats, connection) +
                   EntitiesDataAdapter.InsertNumberFormats(dSession, dNumberFormats, connection) +
                   EntitiesDataAdapter.DeleteNumberFormats(dSession, dNumberFormats, connection);
        }

         [WebMethod(Description = "Returns the Usage info for Columns", EnableSession = false)]
        public DataSet GetColumnsWhereUsed(DataSet dSession, int iSetID, int iRole)
        {
            // Column where-used takes a set and role. GetLinesWhereUsed below has the same shape
            // for lines.
            return ColumnsDataAdapter.WhereUsed(dSession, iSetID, iRole, connection);
        }
        [WebMethod(Description = "Returns the Column Headers", EnableSession = false)]
        public DataSet GetColumnHeaders(DataSet dSession, int iSetID)
        {
            return ColumnsDataAdapter.GetColumnHeaders(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Returns the Columns", EnableSession = false)]
        public DataSet GetColumns(DataSet dSession, int iSetID)
        {
            return ColumnsDataAdapter.GetColumns(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Updates the Columns", EnableSession = false)]
        public int UpdateColumns(DataSet dSession, DataSet dColumns)
        {
            return ColumnsDataAdapter.UpdateColumns(dSession, dColumns, connection);
        }
        [WebMethod(Description = "Removes all Columns from the set", EnableSession = false)]
        public int RemoveAllColumns(DataSet dSession, int iSetID)
        {
            return ColumnsDataAdapter.RemoveAllColumns(dSession, iSetID, connection);
        }
        [WebMethod(Description = "Deletes a Column set", EnableSession = false)]
        public int DeleteColumns(DataSet dSession, int iColumns)
        {
            return ColumnsDataAdapter.DeleteColumns(dSession, iColumns, connection);
        }
        [WebMethod(Description = "Updates the Column Headers", EnableSession = false)]
        public int UpdateColumnHeaders(DataSet dSession, DataSet dColumnHeaders)
        {
            return ColumnsDataAdapter.UpdateColumnHeaders(dSession, dColumnHeaders, connection);
        }
         [WebMethod(Description = "Returns the Usage info for Lines", EnableSession = false)]
        public DataSet GetLinesWhereUsed(DataSet dSession, int iSetID, int iRole)
        {
            return LinesDataAdapter.WhereUsed(dSession, iSetID, iRole, connection);
        }
        [WebMethod(Description = "Returns the Lines", EnableSession = false)]
        public DataSet GetLines(DataSet dSession, int iSetID, int iNumSegments)
        {
            // iNumSegments is forwarded with the set id. UpdateLines below also takes it.
            return LinesDataAdapter.GetLines(dSession, iSetID, iNumSegments, connection);
        }
        [WebMethod(Description = "Returns the expanded Lines", EnableSession = false)]
        public DataSet GetExpandedLines(DataSet dSession, int iSetID, int iNumSegments, string strLineMask)
        {
            // strLineMask is forwarded as given. Any pattern interpretation happens in the
            // adapter.
            return LinesDataAdapter.GetExpandedLines(dSession, iSetID, iNumSegments, strLineMask, connection);
        }
        [WebMethod(Description = "Checks for an existing Converted FRx Account Set", EnableSession = false)]
        public string LookupConvertedAcctSet(DataSet dSession, string strLookup, int iSegment, int iTree, int iType)
        {
            // Forwards the lookup string, segment, tree and type and returns the adapter's string.
            return SegmentMasterDataAdapter.LookupConvertedAcctSet(dSession, strLookup, iSegment, iTree, iType, connection);
        }
        [WebMethod(Description = "Stores a Tree version of a formula entered in a line set",
                    EnableSession = false)]
        public int UpdateLineRangeFormula(DataSet dSession, int iTree, int iSegment,
                                             int iID, string strCode, DataTable dTable, int iParentSet)
        {
            // The adapter receives strCode and dTable before iID, then iParentSet, unlike this
            // method's parameter order.
            return SegmentMasterDataAdapter.UpdateLineRangeFormula(dSession, iTree, iSegment,
                                                                   strCode, dTable, iID, iParentSet, connection);
        }
        [WebMethod(Description = "Updates the Lines", EnableSession = false)]
        public int UpdateLines(DataSet dSession, DataSet dLines, int iNumSegments)
        {
            return LinesDataAdapter.UpdateLines(dSession, dLines, iNumSegments, connection);
        }
        [WebMethod(Description = "Removes all Lines from a set", EnableSession = false)]
        public int RemoveAllLines(DataSet dSession, int iLineSetID)
        {
            return LinesDataAdapter.RemoveAllLines(dSession, iLineSetID, connection);
        }
        [WebMethod(Description = "Deletes a Line set", EnableSession = false)]
        public int DeleteLines(DataSet dSession, int iLines)
        {
            return LinesDataAdapter.DeleteLines(dSession, iLines, connection);
        }
        [WebMethod(Description = "Stores Working Lines", EnableSession = false)]
        public int StoreWorkingLines(DataSet dSession, DataSet dLines, int iNumSegments, int iReportID, Decimal rundate)
        {
            // Stores working lines keyed by report id and run date, with the segment count.
            return LinesDataAdapter.StoreWorkingLines(dSession, dLines, iNumSegments, iReportID, rundate, connection);
        }
        [WebMethod(Description = "Runs GL-Integration routines", EnableSession = false)]
        public int Integrate(DataSet dSession, DataSet dOptionsSet)
        {
            // Passes false as the fixed third argument to EntitiesDataAdapter.Integrate.
            return EntitiesDataAdapter.Integrate(dSession, dOptionsSet, false, connection);
        }
        [WebMethod(Description = "Auto-Runs GL-Integration routines", EnableSession = false)]
        public int AutoIntegrate()
        {
            // Takes no session dataset and only the connection. It is one of four methods here,
            // with GetVersion, GetUsersWithLogin and RunCalculation, that take no dSession.
            return EntitiesDataAdapter.AutoIntegrate(connection);
        }
        [WebMethod(Description = "Get GL-Integration Settings", EnableSession = false)]
        public DataSet GetIntegrationSettings(DataSet dSession, int iLink)
        {
            return EntitiesDataAdapter.GetIntegrationSettings(dSession, iLink, connection);
        }

        [WebMethod(Description = "Get GL-Integration Segment Mapping", EnableSession = false)]
        public DataSet GetIntegrationMapping(DataSet dSession, int iLink)
        {
            return EntitiesDataAdapter.GetIntegrationMapping(dSession, iLink, connection);
        }
        [WebMethod(Description = "Store GL-Integration Segment Mapping", EnableSession = false)]
        public int StoreIntegrationMapping(DataSet dSession, DataSet dMappingSet)
        {
            // Writes the mapping dataset. GetIntegrationMapping above reads it by link id.
            return EntitiesDataAdapter.StoreIntegrationMapping(dSession, dMappingSet, connection);
        }

        [WebMethod(Description = "Runs Import routines", EnableSession = false)]
        public int ImportData(DataSet dSession, DataSet dOptionsSet, DataSet dImport)
        {
            // Calls ImportDataFile with the options and import datasets. The HR, line-item, custom
            // and capital imports below go to InputDataAdapter instead.
            return EntitiesDataAdapter.ImportDataFile( dSession, dOptionsSet, dImport, connection );
        }
        [WebMethod(Description = "Runs Import routines for HR", EnableSession = false)]
        public int ImportHRData(DataSet dSession, DataSet dOptionsSet, DataSet dImport)
        {
            return InputDataAdapter.ImportHRFile(dSession, dOptionsSet, dImport, connection);
        }
        [WebMethod(Description = "Runs Import routines for line items", EnableSession = false)]
        public int ImportLineItemData(DataSet dSession, DataSet dOptionsSet, DataSet dImport)
        {
            return InputDataAdapter.ImportLineItemFile(dSession, dOptionsSet, dImport, connection);
        }
        [WebMethod(Description = "Runs Import routines for line items", EnableSession = false)]
        public int ImportCustomItemData(DataSet dSession, DataSet dOptionsSet, DataSet dImport)
        {
            return InputDataAdapter.ImportCustomItemFile(dSession, dOptionsSet, dImport, connection);
        }
        [WebMethod(Description = "Runs Import routines for capital", EnableSession = false)]
        public int ImportCapitalData(DataSet dSession, DataSet dOptionsSet, DataSet dImport)
        {
            return InputDataAdapter.ImportCapitalFile(dSession, dOptionsSet, dImport, connection);
        }
        [WebMethod(Description = "Gets a list of Import specifications", EnableSession = false)]
        public DataSet GetImportSpecificationList(DataSet dSession, int iType)
        {
            // Passes an empty name, while LookupImportSpecification below passes strName to the
            // same GetImportSpecList.
            return EntitiesDataAdapter.GetImportSpecList(dSession, iType, "", connection);
        }
        [WebMethod(Description = "Gets info for a specificImport specification", EnableSession = false)]
        public DataSet LookupImportSpecification(DataSet dSession, int iType, String strName)
        {
            return EntitiesDataAdapter.GetImportSpecList(dSession, iType, strName, connection);
        }
        [WebMethod(Description = "Gets a saved Import specification", EnableSession = false)]
        public DataSet GetImportSpecification(DataSet dSession, Guid pgUID)
        {
            return EntitiesDataAdapter.GetImportSpec(dSession, pgUID, connection);
        }
        [WebMethod(Description = "Saves an Import spec", EnableSession = false)]
        public int StoreImportSpecification(DataSet dSession, DataSet dOptionsSet, Guid pgUID, int iType)
        {
            // Stores under the given Guid and type, and returns the adapter's int.
            return EntitiesDataAdapter.StoreImportSpec(dSession, dOptionsSet, pgUID, iType, connection);
        }
        [WebMethod(Description = "Removes batches of import data", EnableSession = false)]
        public int DeleteImportBatch(DataSet dSession, string strName)
        {
            // Batches are identified by name. GetImportBatch and GetImportBatchNames below read
            // them.
            return EntitiesDataAdapter.DeleteImportBatch(dSession, strName, connection);
        }
        [WebMethod(Description = "returns batches of import data", EnableSession = false)]
        public DataSet GetImportBatch(DataSet dSession, string strName)
        {
            return EntitiesDataAdapter.GetImportBatch(dSession, strName, connection);
        }
        [WebMethod(Description = "returns names of batches of import data", EnableSession = false)]
        public DataSet GetImportBatchNames(DataSet dSession)
        {
            return EntitiesDataAdapter.GetImportBatchNames(dSession, connection);
        }
        [WebMethod]
        public int RecalculateLineItems(DataSet dSession, DataSet dRecalc, int iInputDef, int iYear,
                                         int iNumSegs)
        {
            // Forwards the input definition, year and segment count with the recalc dataset.
            return InputDataAdapter.RecalculateLineItems(dSession, dRecalc, iInputDef, iYear, iNumSegs, connection);
        }
        [WebMethod(Description = "returns the user's dashboard selections", EnableSession = false)]
        public DataSet GetMyDashboardSettings(DataSet dSession, int iType)
        {
            // Reads dashboard settings through UserDataAdapter. GetDashboard further down uses
            // SettingsDataAdapter and also takes iRole.
            return UserDataAdapter.GetDashboard(dSession, iType, connection);
        }
        [WebMethod(Description = "sets the user's dashboard selections", EnableSession = false)]
        public int SetupMyDashboard(DataSet dSession, DataSet dDashboard)
        {
            return UserDataAdapter.SetDashboard(dSession, dDashboard, connection);
        }
        [WebMethod(Description = "Returns the list of active sessions", EnableSession = false)]
        public DataSet GetCurrentUsers(DataSet dSession, int iEntity)
        {
            // iEntity is forwarded to filter the active sessions.
            return UserDataAdapter.GetCurrentUsers(dSession, iEntity, connection);
        }
        [WebMethod(Description = "Returns the list of users with license info", EnableSession = false)]
        public DataSet GetUsersByLicenseType(DataSet dSession)
        {
            return UserDataAdapter.GetUsersByLicenseType(dSession, connection);
        }
        [WebMethod(Description = "Returns the list of events", EnableSession = false)]
        public DataSet GetEvents(DataSet dSession)
        {
            return SettingsDataAdapter.GetEvents(dSession, connection);
        }
        [WebMethod(Description = "Clears events", EnableSession = false)]
        public int ClearEvents(DataSet dSession, bool bClearAll, Decimal deleteFromDate)
        {
            // Same bClearAll and Decimal date pattern as ClearAuditHistory. ClearActivities below
            // follows it too.
            return SettingsDataAdapter.ClearEvents(dSession, bClearAll, deleteFromDate, connection);
        }
        [WebMethod(Description = "Returns the list of activities", EnableSession = false)]
        public DataSet GetActivities(DataSet dSession)
        {
            return SettingsDataAdapter.GetActivities(dSession, connection);
        }
        [WebMethod(Description = "Clears activities", EnableSession = false)]
        public int ClearActivities(DataSet dSession, bool bClearAll, Decimal deleteFromDate)
        {
            return SettingsDataAdapter.ClearActivities(dSession, bClearAll, deleteFromDate, connection);
        }
        [WebMethod(Description = "Called to prepare a feedback report for submission", EnableSession = false)]
        public string PrepareFeedbackSubmission(DataSet dSession, DataSet dReport)
        {
            // Returns the adapter's string for the prepared submission.
            return SettingsDataAdapter.PrepareFeedbackSubmission(dSession, dReport, connection);
        }
        [WebMethod(Description = "Submit a bug ticket", EnableSession = false)]
        public int ReportABug(DataSet dSession, DataSet reportSet, int iBugReport)
        {
            // Exposed as ReportABug but calls SubmitABug with the report dataset and id.
            return SettingsDataAdapter.SubmitABug(dSession, reportSet, iBugReport, connection);
        }

        [WebMethod(Description = "Gets Dashboard Selections", EnableSession = false)]
        public DataSet GetDashboard(DataSet dSession, int iType, int iRole)
        {
            return SettingsDataAdapter.GetDashboard(dSession, iType, iRole, connection);
        }
        [WebMethod(Description = "Stores the dashboard selections", EnableSession = false)]
        public int SaveDashboard(DataSet dSession, int iType, DataSet dDashboard)
        {
            // iType comes before the dashboard dataset.
            return SettingsDataAdapter.SaveDashboard(dSession, iType, dDashboard, connection);
        }

        [WebMethod(Description = "Checks Validity of Line Set", EnableSession = false)]
        public DataSet DoValidateLines(DataSet dSession, int iSet, int iScenario)
        {
            // Exposed as DoValidateLines but calls Validate with set and scenario.
            return LinesDataAdapter.Validate(dSession, iSet, iScenario, connection);
        }
        [WebMethod(Description = "Gets the List of Report Groups", EnableSession = false)]
        public DataSet GetReportGroupsList(DataSet dSession)
        {
            return ReportsDataAdapter.GetReportGroupsList(dSession, connection);
        }
        [WebMethod(Description = "Gets the List of Report Group Details", EnableSession = false)]
        public DataSet GetReportGroup(DataSet dSession, int iGroup, bool bLock)
        {
            // bLock is forwarded with the group id.
            return ReportsDataAdapter.GetReportGroup(dSession, iGroup, bLock, connection);
        }
        [WebMethod(Description = "Add Report Group", EnableSession = false)]
        public int AddReportGroup(DataSet dSession, string strName, string strLabel)
        {
            return ReportsDataAdapter.AddReportGroup(dSession, strName, strLabel, connection);
        }
        [WebMethod(Description = "Remove Report Group", EnableSession = false)]
        public int DeleteReportGroup(DataSet dSession, int iGroup)
        {
            return ReportsDataAdapter.DeleteReportGroup(dSession, iGroup, connection);
        }
        [WebMethod(Description = "Gets the Catalog View Data", EnableSession = false)]
        public DataSet GetCatalogView(DataSet dSession)
        {
            return ReportsDataAdapter.GetCatalogView(dSession, connection);
        }
        [WebMethod(Description = "Gets the Data to Export", EnableSession = false)]
        public DataSet GetCatlogExportData(DataSet dSession, DataSet dExport, bool bIncludeSegments)
        {
            // Exposed as GetCatlogExportData but calls CatalogExport with the export dataset and
            // bIncludeSegments.
            return ReportsDataAdapter.CatalogExport(dSession, dExport, bIncludeSegments, connection);
        }
        [WebMethod(Description = "Raw Data View", EnableSession = false)]
        public DataSet RawDataView(DataSet dSession,
                                   int iSegments, DataSet dFilterSet,
                                   int iYear, int iPeriod, int iBook, bool bTransactions)
        {
            // Forwards the segment count, filter dataset, year, period, book and transaction flag
            // in order.
            return ReportDataDataAdapter.RawDataView(dSession,
                                   iSegments, dFilterSet,
                                   iYear, iPeriod, iBook, bTransactions, connection);
        }

        [WebMethod(Description = "Save Input Data", EnableSession = false)]
        public int InputSave(DataSet dSession, DataSet dOptionsSet, DataSet dInput, int iInput, bool bHist)
        {
            // Calls InputDataAdapter.Save with the options, input data, id and bHist, and returns
            // its int.
            return InputDataAdapter.Save(dSession, dOptionsSet, dInput, iInput, bHist, connection);
        }
    }

}
