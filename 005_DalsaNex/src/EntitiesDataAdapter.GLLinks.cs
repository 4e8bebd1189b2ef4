/*
 * Static data-access methods on the shared entities adapter, each taking the caller's session
 * DataSet and an SqlConnection. Most start by calling KeepAlive and ParseSessionSet, falling back
 * to fixed defaults when the session cannot be parsed. They then build parameterized SQL, run it
 * on the given connection, and log any exception through LogEvent along with the statement that
 * was running. Every method closes the connection in a finally block. Exceptions inside the try
 * blocks never reach the caller, who instead gets 0, -1, null or a DataSet without the expected
 * table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace DalsaNex
{
    public sealed partial class EntitiesDataAdapter : GarvizaDataAdapter
    {
        /// <summary>
        /// Adds a user from the first row of the AdminAddUser table, links that user to every
        /// entity, and gives role 0 on entity 0. Returns the new user id, or 0 if a guard rejects
        /// the call or the first insert fails. The id is stored in ret right after the insert, so a
        /// later failure in the linking steps still returns it, and that failure is only logged.
        /// </summary>
        public static int AdminUserUpdate(
        DataSet dSessionSet,
        string Code1,
        DataSet updateSet,
        string Code2,
        string Code3,
        SqlConnection connection)
        {
            int ret = 0;
            // Code1 must match the fixed string exactly, meaning CompareTo returns 0. A null Code1
            // makes CompareTo return a nonzero value, so the method returns 0.
            if ("<admin-code>".CompareTo(Code1) != 0)
                return ret;
                // Only the lengths of Code2 and Code3 are checked here. These checks run outside
                // the try block, so a null code throws NullReferenceException to the caller
                // instead of being logged.
                if (Code2.Length != 8)
                    return ret;
                if (Code3.Length != 8)
                    return ret;
			// Also outside the try block: a DataSet with no tables throws from Tables[0] rather
			// than returning 0.
			if (updateSet.Tables[0].TableName != "AdminAddUser")
				return 0;
			if (updateSet.Tables["AdminAddUser"].Rows.Count == 0)
				return 0;
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
            decimal iActivityID;
            int iUser, iEntityID;
            // If the session row cannot be parsed, the method continues with activity 0, user 0
            // and entity -1 instead of stopping.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out iActivityID,out iUser, out iEntityID))
            {
                iActivityID = 0;
                iUser = 0;
                iEntityID = -1;
            }
            int iRandom;
            iRandom = GarvizaDataAdapter.GetRandomNumber(1,5);

            string strUpdateLink;
            // The insert and SELECT SCOPE_IDENTITY run as one batch, so @user_id receives the
            // identity created by this insert and not one from a trigger or another session.
            // sce_code and license_type are fixed to 1 and 2 inside the SQL text.
            string CommandText = "insert into users(username,windows_id,fullname,pw_expired,sc,sce_code,license_type) values (@username,@windows_id,@fullname,@pw_expired,@password,1,2) select @user_id=SCOPE_IDENTITY()";
			// Inserts one userentity row per row in entities, all for @User. @User must already
			// hold the new id when this statement runs.
			string strInitialAssoc = "insert into userentity(entity_id,user_id) select entity_id,@User from entities";
			// Only the association for entity 0 gets role 0. The other rows created by the
			// previous statement keep the column default.
			string strInitialRole = "update userentity set role_id=0 where entity_id=0 and user_id=@User";
            strUpdateLink = CommandText;
            // A single command object carries all three statements. Its parameters are declared
            // once and sent with each CommandText, which is why @User is declared here even though
            // the first statement does not use it.
            SqlCommand cmd = new SqlCommand(strUpdateLink,connection);

            cmd.Parameters.Add("@username", SqlDbType.NVarChar,100);
            // A size of -1 maps @windows_id to nvarchar(max), so the masked SID is not cut to a
            // fixed length.
            cmd.Parameters.Add("@windows_id", SqlDbType.NVarChar,-1);
            cmd.Parameters.Add("@fullname", SqlDbType.NVarChar,250);
            cmd.Parameters.Add("@pw_expired", SqlDbType.SmallInt);
            cmd.Parameters.Add("@password", SqlDbType.NVarChar,250);
            cmd.Parameters.Add("@role",SqlDbType.Int);
            cmd.Parameters.Add("@entity",SqlDbType.Int);
			cmd.Parameters.Add("@user_id",SqlDbType.Int);
			// An output parameter, read back after ExecuteNonQuery to obtain the new user id.
			cmd.Parameters["@user_id"].Direction = ParameterDirection.Output;
			cmd.Parameters.Add("@User", SqlDbType.Int);
			cmd.Parameters.Add("@license_type",SqlDbType.Int);
            SqlDataAdapter da = new SqlDataAdapter();
            try
            {
                // Only the first row is used; any further rows in AdminAddUser are ignored.
                DataRow dr = updateSet.Tables["AdminAddUser"].Rows[0];
                cmd.Parameters["@username"].Value = new System.Data.SqlTypes.SqlString(dr["UserID"].ToString());
                System.Text.StringBuilder sbWindowsID = new System.Text.StringBuilder("",5000);
                // The SID goes through NativeMethods.Mask into a buffer with capacity 5000, and
                // the masked text is what gets stored in windows_id.
                NativeMethods.Mask( dr["SID"].ToString() , sbWindowsID, 5000);
                cmd.Parameters["@windows_id"].Value = new System.Data.SqlTypes.SqlString(sbWindowsID.ToString());
                cmd.Parameters["@fullname"].Value = new System.Data.SqlTypes.SqlString(dr["Name"].ToString());
                // The value depends on whether SID is empty. For example, a row with SID "" gets
                // pw_expired 1, and a row with any non-empty SID gets 0.
                if (dr["SID"].ToString().Length == 0)
                    cmd.Parameters["@pw_expired"].Value = 1;
                else
                    cmd.Parameters["@pw_expired"].Value = 0;
                System.Text.StringBuilder sbOutput = new System.Text.StringBuilder("",5000);
                // The sce column is masked the same way before it is written to the sc column
                // through @password.
                NativeMethods.Mask( dr["sce"].ToString() , sbOutput, 5000);
                cmd.Parameters["@password"].Value = new System.Data.SqlTypes.SqlString(sbOutput.ToString());
                cmd.Parameters["@role"].Value = 0;
                cmd.Parameters["@entity"].Value = 0;
                cmd.Parameters["@license_type"].Value = 3;
                cmd.Parameters["@User"].Value = -1;
                da.InsertCommand  = cmd;
                da.InsertCommand.Connection = connection; 
                // Open is called unconditionally, so the connection must be closed on entry. An
                // already-open connection throws InvalidOperationException, which the general
                // catch logs, and the method returns 0.
                da.InsertCommand.Connection.Open();
                da.InsertCommand.ExecuteNonQuery();
				// Storing the id in @User lets the two follow-up statements target the user that
				// was just created.
				ret = (int)cmd.Parameters["@user_id"].Value;
				cmd.Parameters["@User"].Value = ret;
                // log the activity in the session database.

                DataRow drSession = dSessionSet.Tables[SessionTableName].Rows[0];
                // The user id and display name go into the session row before LogActivity receives
                // the same session set, tagged as activity type 1.
                drSession[SessionActivityInfo1Field] = dr["UserID"].ToString();
                drSession[SessionActivityInfo2Field] = dr["Name"].ToString();
                drSession[SessionActivityTypeField] = 1; // Add user

                // Logging happens before the entity links are made, so the add is logged even if
                // the later statements fail.
                GarvizaDataAdapter.LogActivity(dSessionSet,"Security", 1 /* Add user */, connection, false);
                strUpdateLink = strInitialAssoc;
                cmd.CommandText = strInitialAssoc;
                // The connection is reopened here if it is no longer open after the logging call.
                if (da.InsertCommand.Connection.State != ConnectionState.Open)
                    da.InsertCommand.Connection.Open();
                da.InsertCommand.ExecuteNonQuery();
                // strUpdateLink always holds the statement about to run, so a catch block logs the
                // SQL that actually failed.
                strUpdateLink = strInitialRole;
                cmd.CommandText = strInitialRole;
                if (da.InsertCommand.Connection.State != ConnectionState.Open)
                    da.InsertCommand.Connection.Open();
                da.InsertCommand.ExecuteNonQuery();
                // Puts the shared command back to its insert text and the -1 placeholder for
                // @User.
                cmd.CommandText = CommandText;
                cmd.Parameters["@User"].Value = -1;

            }
            catch (SqlException se)
            {
                // All three catch blocks do the same thing: record the message and the current
                // statement, then swallow the exception so the caller only sees ret.
                String ErrorMessage = se.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "AdminUserUpdate", connection);
            }
            catch (ArgumentException ae)
            {
                String ErrorMessage = ae.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "AdminUserUpdate", connection);
            }
            catch (Exception ex)
            {
                String ErrorMessage = ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "AdminUserUpdate", connection);
            }
            	finally 
				{
					// Closes the connection the caller passed in, whatever the outcome.
					connection.Close();
				}
           
            return ret;
        }
        /// <summary>
        /// Runs the stored procedure p_base.AdminUserPanelUpdate with Code2 and Code3 as request
        /// and unlock codes plus the old and new ids. Returns 1 once the procedure finishes without
        /// an exception and 0 otherwise. The guards on Code1, Code2 and Code3 work as in
        /// AdminUserUpdate and also run outside the try block.
        /// </summary>
        public static int UpdateAdminUserPanel(
        DataSet dSessionSet,
        string Code1,
        string Code2,
        string Code3,
        int iOld,
        int iNew,
        SqlConnection connection)
        {
            int ret = 0;
            if ("<admin-code>".CompareTo(Code1) != 0)
                return ret;
                if (Code2.Length != 8)
                    return ret;
                if (Code3.Length != 8)
                    return ret;
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
            decimal iActivityID;
            int iUser, iEntityID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out iActivityID,out iUser, out iEntityID))
            {
                iActivityID = 0;
                iUser = 0;
                iEntityID = -1;
            }
            int iRandom;
            iRandom = GarvizaDataAdapter.GetRandomNumber(1,5);

			string strUpdateLink = "p_base.AdminUserPanelUpdate";
			SqlCommand cmd = new SqlCommand(strUpdateLink, connection);
			// StoredProcedure makes the command text be treated as a procedure name, and the
			// parameters are bound to that procedure by name.
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			// Both codes are declared as nvarchar(8), matching the length check above.
			cmd.Parameters.Add("@requestCode", SqlDbType.NVarChar,8);
			cmd.Parameters["@requestCode"].Value = Code2;
			cmd.Parameters.Add("@unlockCode", SqlDbType.NVarChar,8);
			cmd.Parameters["@unlockCode"].Value = Code3;
			cmd.Parameters.Add("@old_id",SqlDbType.Int);
			cmd.Parameters["@old_id"].Value = iOld;
			cmd.Parameters.Add("@new_id",SqlDbType.Int);
			cmd.Parameters["@new_id"].Value = iNew;
			try
			{
				// Unlike AdminUserUpdate, the connection is opened only if it is not already open,
				// so an open connection on entry is accepted.
				if (cmd.Connection.State != ConnectionState.Open)
					cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				// Success means only that the call did not throw. The number of rows the procedure
				// affected is not checked.
				ret = 1;
			}
			catch (SqlException se)
			{
				String ErrorMessage = se.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink, ErrorMessage, "GetAdminUserPanel", connection);
			}
			catch (ArgumentException ae)
			{
				String ErrorMessage = ae.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink, ErrorMessage, "GetAdminUserPanel", connection);
			}
			catch (Exception ex)
			{
				String ErrorMessage = ex.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink, ErrorMessage, "GetAdminUserPanel", connection);
			}
			finally
			{
					connection.Close();
			}
			
            return ret;
        }
        /// <summary>
        /// Loads the installed rows of gl_integrations into the GLIntegrationsTableName table of a
        /// new DataSet. If the query fails, the error is logged and the DataSet comes back without
        /// that table.
        /// </summary>
        public static DataSet GetGLIntegrations(
        DataSet dSessionSet,
        SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
            decimal iActivityID;
            int iUser, iEntityID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out iActivityID,out iUser, out iEntityID))
            {
                iActivityID = 0;
                iUser = 0;
                iEntityID = -1;
            }
            SqlDataAdapter da = new SqlDataAdapter();
            String CommandText = "select * from gl_integrations where integration_installed=1";
            SqlCommand cmd = new SqlCommand(CommandText, connection);
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            // AddWithKey also loads the table's primary key, so callers can find rows by key and
            // merge sets without creating duplicates.
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                // Fill opens a closed connection by itself and restores its state afterwards. The
                // finally block closes it in any case.
                da.Fill(ds, GLIntegrationsTableName);

            }
            catch (SqlException se)
            {
                String ErrorMessage = se.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetGLIntegrations", connection);
            }
            catch (ArgumentException ae)
            {
                String ErrorMessage = ae.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetGLIntegrations", connection);
            }
            catch (Exception ex)
            {
                String ErrorMessage =  ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetGLIntegrations", connection);
            }
            finally
            {
                connection.Close();
            }

            return ds;
        }
        /// <summary>
        /// Loads installed GL links into GLLinkTableName, each with code_req taken from the
        /// matching integration.
        /// </summary>
        public static DataSet GetGLLinks(
        DataSet dSessionSet,
        SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
            decimal iActivityID;
            int iUser, iEntityID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out iActivityID,out iUser, out iEntityID))
            {
                iActivityID = 0;
                iUser = 0;
                iEntityID = -1;
            }
            SqlDataAdapter da = new SqlDataAdapter();
            // The left join matches on integration tag, procedure name and installed flag
            // together. A link with no matching integration still appears, with code_req set to
            // NULL.
            String CommandText = "select l.*,i.code_req from gl_link l left join gl_integrations i on l.proc_integration_tag=i.integration_tag and l.proc_name=i.proc_name and l.integration_installed=i.integration_installed where l.integration_installed=1";
            SqlCommand cmd = new SqlCommand(CommandText, connection);
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                da.Fill(ds, GLLinkTableName);

            }
            catch (SqlException se)
            {
                String ErrorMessage = se.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetGLLinks", connection);
            }
            catch (ArgumentException ae)
            {
                String ErrorMessage = ae.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetGLLinks", connection);
            }
            catch (Exception ex)
            {
                String ErrorMessage =  ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetGLLinks", connection);
            }
            finally
            {
                connection.Close();
            }

            return ds;
        }
        /// <summary>
        /// Inserts one gl_link row built from the arguments plus the tag and procedure name of the
        /// chosen integration. Returns the new gl_link_id, or -1 on failure.
        /// </summary>
        public static int CreateGLLink(
        DataSet dSessionSet,
        string name,
        string server,
        string dbname,
        int integration,
        bool same_server,
        string strGLUser,
        string strKey,
        string strClientID,
        string strClientSecret,
        string strSubID1,
        string strSubID2,
        SqlConnection connection)
        {

            decimal iActivityID;
            int iUser,iEntityID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out iActivityID, out iUser, out iEntityID))
            {
                iActivityID = 0;
                iUser = 0;
                iEntityID = -1;
            }
            // INSERT ... SELECT copies integration_tag and proc_name from gl_integrations. If
            // @integration matches no row, nothing is inserted and SCOPE_IDENTITY returns NULL.
            // The cast of @NewLinkID then throws InvalidCastException, which is logged, and -1 is
            // returned. The @label value fills both gl_link_label and comment.
            string strUpdateLink ="insert into gl_link(gl_db_server,gl_db_name,gl_link_label,comment,proc_integration_tag,integration_installed,proc_name,same_server,gl_uid,gl_uky,gl_client_id,gl_client_secret,gl_sub_id1,gl_sub_id2) select @server,@db,@label,@label,integration_tag,1,proc_name,@same_server,@gl_uid,@gl_uky,@gl_client_id,@gl_client_secret,@gl_sub_id1,@gl_sub_id2 from gl_integrations where gl_integrations_id=@integration select @NewLinkID=SCOPE_IDENTITY()";

            SqlCommand cmd = new SqlCommand(strUpdateLink, connection);

            cmd.Parameters.Add("@server", SqlDbType.NVarChar, 250);
            cmd.Parameters["@server"].Value = server;

            cmd.Parameters.Add("@db", SqlDbType.NVarChar, 250);
            cmd.Parameters["@db"].Value = dbname;

            cmd.Parameters.Add("@label", SqlDbType.NVarChar, 100);
            cmd.Parameters["@label"].Value = name;

            cmd.Parameters.Add("@integration", SqlDbType.Int);
            cmd.Parameters["@integration"].Value = integration;

            cmd.Parameters.Add("@same_server", SqlDbType.SmallInt);
            cmd.Parameters["@same_server"].Value = same_server;

            cmd.Parameters.Add("@NewLinkID", SqlDbType.Int);
            cmd.Parameters["@NewLinkID"].Direction = ParameterDirection.Output;

			cmd.Parameters.Add("@gl_uid", SqlDbType.NVarChar, 250);
			System.Text.StringBuilder sbOutput = new System.Text.StringBuilder("", 5000);
			// The GL user, key, client secret and both sub ids are each masked through their own
			// buffer of capacity 5000 before binding. The client id is bound as passed.
			NativeMethods.Mask(strGLUser, sbOutput, 5000);
			cmd.Parameters["@gl_uid"].Value = new System.Data.SqlTypes.SqlString(sbOutput.ToString());
			System.Text.StringBuilder sbOutput2 = new System.Text.StringBuilder("", 5000);
			NativeMethods.Mask(strKey, sbOutput2, 5000);
			cmd.Parameters.Add("@gl_uky", SqlDbType.NVarChar, 250);
			cmd.Parameters["@gl_uky"].Value = new System.Data.SqlTypes.SqlString(sbOutput2.ToString());

            cmd.Parameters.Add("@gl_client_id", SqlDbType.NVarChar, 250);

            cmd.Parameters.Add("@gl_client_secret", SqlDbType.NVarChar, 250);
            System.Text.StringBuilder sbOutput3 = new System.Text.StringBuilder("", 5000);
            NativeMethods.Mask(strClientSecret, sbOutput3, 5000);

            cmd.Parameters["@gl_client_id"].Value = strClientID;
            cmd.Parameters["@gl_client_secret"].Value = new System.Data.SqlTypes.SqlString(sbOutput3.ToString());

            cmd.Parameters.Add("@gl_sub_id1", SqlDbType.NVarChar, 250);
            System.Text.StringBuilder sbOutput4 = new System.Text.StringBuilder("", 5000);
            NativeMethods.Mask(strSubID1, sbOutput4, 5000);

            cmd.Parameters["@gl_sub_id1"].Value = new System.Data.SqlTypes.SqlString(sbOutput4.ToString());

            cmd.Parameters.Add("@gl_sub_id2", SqlDbType.NVarChar, 250);
            System.Text.StringBuilder sbOutput5 = new System.Text.StringBuilder("", 5000);
            NativeMethods.Mask(strSubID2, sbOutput5, 5000);

            cmd.Parameters["@gl_sub_id2"].Value = new System.Data.SqlTypes.SqlString(sbOutput5.ToString());

            SqlDataAdapter da = new SqlDataAdapter();
            int NewLinkID = -1;
            try
            {
                da.InsertCommand  = cmd;
                da.InsertCommand.Connection = connection; 
                // Open is unconditional here too, so the connection must be closed on entry or the
                // insert is skipped and the failure logged.
                da.InsertCommand.Connection.Open();
                da.InsertCommand.ExecuteNonQuery();
                NewLinkID = (int)cmd.Parameters["@NewLinkID"].Value;


            }
            catch (SqlException se)
            {
                String ErrorMessage = se.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "CreateGLLink", connection);
            }
            catch (ArgumentException ae)
            {
                String ErrorMessage = ae.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "CreateGLLink", connection);
            }
            catch (Exception ex)
            {
                String ErrorMessage = ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "CreateGLLink", connection);
            }
            finally
            {
                connection.Close();
            }

            return NewLinkID;
        }

        /// <summary>
        /// Rewrites every column of one gl_link row in two steps. First it reads the tag and
        /// procedure name of the chosen integration, then it runs the update with those values.
        /// Returns the number of rows the update changed: 0 when iLink matches nothing or an error
        /// occurs, and normally 1.
        /// </summary>
        public static int UpdateGLLink(
        DataSet dSessionSet,
        int iLink,
        string name,
        string server,
        string dbname,
        int integration,
        bool same_server,
        string strGLUser,
        string strKey,
        string strClientID,
        string strClientSecret,
        string strSubID1,
        string strSubID2,
        SqlConnection connection)
        {

            decimal iActivityID;
            int iUser, iEntityID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out iActivityID, out iUser, out iEntityID))
            {
                iActivityID = 0;
                iUser = 0;
                iEntityID = -1;
            }
            // The SELECT assigns into output variables instead of returning a result set, so
            // ExecuteNonQuery is enough to run it.
            string strUpdateLink ="select @tag=integration_tag, @proc=proc_name from gl_integrations where gl_integrations_id=@integration";

            SqlCommand cmd = new SqlCommand(strUpdateLink, connection);

            cmd.Parameters.Add("@integration", SqlDbType.Int);
            cmd.Parameters["@integration"].Value = integration;

			cmd.Parameters.Add("@proc", SqlDbType.NVarChar, 100);
			cmd.Parameters["@proc"].Direction = ParameterDirection.Output;

			cmd.Parameters.Add("@tag", SqlDbType.NVarChar, 100);
            cmd.Parameters["@tag"].Direction = ParameterDirection.Output;

            SqlDataAdapter da = new SqlDataAdapter();
            int iRows = 0;
            try
            {
                // The adapter only holds the commands; nothing is filled through it.
                da.SelectCommand = cmd;
                da.SelectCommand.Connection = connection; 
                da.SelectCommand.Connection.Open();
                da.SelectCommand.ExecuteNonQuery();
				// If no integration matches, the output parameters stay DBNull and ToString gives
				// "". The link is then updated with an empty proc_name and proc_integration_tag
				// rather than failing.
				String proc = cmd.Parameters["@proc"].Value.ToString();
                String tag = cmd.Parameters["@tag"].Value.ToString();
                strUpdateLink ="update gl_link set gl_db_server=@server,gl_db_name=@db,gl_link_label=@label,comment=@label,proc_name=@proc,proc_integration_tag=@tag,same_server=@same_server,gl_uid=@gl_uid,gl_uky=@gl_uky,gl_client_id=@gl_client_id,gl_client_secret=@gl_client_secret,gl_sub_id1=@gl_sub_id1,gl_sub_id2=@gl_sub_id2 where gl_link_id=@link";

                // A second command is needed because @proc and @tag are output parameters on the
                // first one, while the update needs them as inputs.
                SqlCommand cmdUPD = new SqlCommand(strUpdateLink, connection);

                cmdUPD.Parameters.Add("@server", SqlDbType.NVarChar, 250);
                cmdUPD.Parameters["@server"].Value = server;

                cmdUPD.Parameters.Add("@db", SqlDbType.NVarChar, 250);
                cmdUPD.Parameters["@db"].Value = dbname;

                cmdUPD.Parameters.Add("@label", SqlDbType.NVarChar, 100);
                cmdUPD.Parameters["@label"].Value = name;

                cmdUPD.Parameters.Add("@link", SqlDbType.Int);
                cmdUPD.Parameters["@link"].Value = iLink;

                cmdUPD.Parameters.Add("@proc", SqlDbType.NVarChar, 100);
                cmdUPD.Parameters["@proc"].Value = proc;

                cmdUPD.Parameters.Add("@tag", SqlDbType.NVarChar, 100);
                cmdUPD.Parameters["@tag"].Value = tag;

                cmdUPD.Parameters.Add("@same_server", SqlDbType.SmallInt);
                cmdUPD.Parameters["@same_server"].Value = same_server;

                cmdUPD.Parameters.Add("@gl_uid", SqlDbType.NVarChar, 250);
                System.Text.StringBuilder sbOutput = new System.Text.StringBuilder("", 5000);
                NativeMethods.Mask(strGLUser, sbOutput, 5000);
                cmdUPD.Parameters["@gl_uid"].Value = new System.Data.SqlTypes.SqlString(sbOutput.ToString());
                System.Text.StringBuilder sbOutput2 = new System.Text.StringBuilder("", 5000);
                NativeMethods.Mask(strKey, sbOutput2, 5000);
                cmdUPD.Parameters.Add("@gl_uky", SqlDbType.NVarChar, 250);
                cmdUPD.Parameters["@gl_uky"].Value = new System.Data.SqlTypes.SqlString(sbOutput2.ToString());

                cmdUPD.Parameters.Add("@gl_client_id", SqlDbType.NVarChar, 250);

                cmdUPD.Parameters.Add("@gl_client_secret", SqlDbType.NVarChar, 250);
                System.Text.StringBuilder sbOutput3 = new System.Text.StringBuilder("", 5000);
                NativeMethods.Mask(strClientSecret, sbOutput3, 5000);

                cmdUPD.Parameters["@gl_client_id"].Value = strClientID;
                cmdUPD.Parameters["@gl_client_secret"].Value = new System.Data.SqlTypes.SqlString(sbOutput3.ToString());

                cmdUPD.Parameters.Add("@gl_sub_id1", SqlDbType.NVarChar, 250);
                System.Text.StringBuilder sbOutput4 = new System.Text.StringBuilder("", 5000);
                NativeMethods.Mask(strSubID1, sbOutput4, 5000);

                cmdUPD.Parameters["@gl_sub_id1"].Value = new System.Data.SqlTypes.SqlString(sbOutput4.ToString());

                cmdUPD.Parameters.Add("@gl_sub_id2", SqlDbType.NVarChar, 250);
                System.Text.StringBuilder sbOutput5 = new System.Text.StringBuilder("", 5000);
                NativeMethods.Mask(strSubID2, sbOutput5, 5000);

                cmdUPD.Parameters["@gl_sub_id2"].Value = new System.Data.SqlTypes.SqlString(sbOutput5.ToString());

                da.UpdateCommand  = cmdUPD;
                da.UpdateCommand.Connection = connection; 
                // The connection is normally still open from the lookup, so Open is skipped. The
                // check guards the case where it has been closed.
                if (da.UpdateCommand.Connection.State != ConnectionState.Open)
                    da.UpdateCommand.Connection.Open();
                iRows = da.UpdateCommand.ExecuteNonQuery();

            }
            catch (SqlException se)
            {
                String ErrorMessage = se.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "UpdateGLLink", connection);
            }
            catch (ArgumentException ae)
            {
                String ErrorMessage = ae.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "UpdateGLLink", connection);
            }
            catch (Exception ex)
            {
                String ErrorMessage = ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "UpdateGLLink", connection);
            }
            finally
            {
                connection.Close();
            }

            return iRows;
        }
        /// <summary>
        /// Deletes one gl_link row, then detaches every entity that pointed to it. Returns the
        /// count from the delete only.
        /// </summary>
        public static int RemoveGLLink(
        DataSet dSessionSet,
        int iLink,
        SqlConnection connection)
        {

            decimal iActivityID;
            int iUser, iEntityID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out iActivityID, out iUser, out iEntityID))
            {
                iActivityID = 0;
                iUser = 0;
                iEntityID = -1;
            }
            string strUpdateLink ="delete gl_link where gl_link_id=@link";

            SqlCommand cmdDel = new SqlCommand(strUpdateLink, connection);

            cmdDel.Parameters.Add("@link", SqlDbType.Int);
            // @link stays bound to the command, so the second statement reuses it after only
            // CommandText is changed.
            cmdDel.Parameters["@link"].Value = iLink;
            SqlDataAdapter da = new SqlDataAdapter();
            int iRows = 0;
            try
            {
                da.DeleteCommand  = cmdDel;
                da.DeleteCommand.Connection = connection; 
                da.DeleteCommand.Connection.Open();
                iRows = da.DeleteCommand.ExecuteNonQuery();

                // Runs even when the delete removed no rows. Matching entities get is_gl_linked 0
                // and gl_link_id -1. A failure here still leaves the delete done and iRows set.
                strUpdateLink ="update entities set is_gl_linked=0,gl_link_id=-1 where gl_link_id=@link";
                da.DeleteCommand.CommandText =strUpdateLink;
                da.DeleteCommand.ExecuteNonQuery();

            }
            catch (SqlException se)
            {
                String ErrorMessage = se.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "RemoveGLLink", connection);
            }
            catch (ArgumentException ae)
            {
                String ErrorMessage = ae.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "RemoveGLLink", connection);
            }
            catch (Exception ex)
            {
                String ErrorMessage = ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, strUpdateLink,ErrorMessage, "RemoveGLLink", connection);
            }
            finally
            {
                connection.Close();
            }

            return iRows;
        }
        /// <summary>
        /// Returns the image_data bytes for the session's entity and the given image type. Returns
        /// null when no row matches or on error.
        /// </summary>
        public static byte[] GetEntityImage(
        DataSet dSessionSet,
        int imageType,
        SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
            decimal iActivityID;
            int iUser, iEntityID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out iActivityID,out iEntityID, out iUser))
            {
                // The fallback uses entity 0, so an unparsable session looks up images stored
                // under entity_id 0.
                iActivityID = 0;
                iEntityID = 0;
                iUser = -1;
            }
            String CommandText = "select image_data from entity_images where entity_id=@entity_id and image_type=@imageType";
            SqlCommand cmd = new SqlCommand(CommandText, connection);
            cmd.Parameters.Add("@entity_id", SqlDbType.Int);
            cmd.Parameters.Add("@imageType", SqlDbType.Int);
            cmd.Parameters["@entity_id"].Value = iEntityID;
            cmd.Parameters["@imageType"].Value = imageType;
            byte[] ret = null;
            try
            {
                cmd.Connection.Open();
                // ExecuteScalar returns null when there is no row, and the cast leaves ret null. A
                // DBNull value makes the cast throw InvalidCastException, which is logged, and
                // null is returned.
                ret = (byte[])cmd.ExecuteScalar();


            }
            catch (SqlException se)
            {
                String ErrorMessage = se.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetEntityImage", connection);
            }
            catch (ArgumentException ae)
            {
                String ErrorMessage = ae.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetEntityImage", connection);
            }
            catch (Exception ex)
            {
                String ErrorMessage =  ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetEntityImage", connection);
            }
            finally
            {
                connection.Close();
            }

            return ret;
        }
        /// <summary>
        /// Builds a DataSet holding the entity list with its lock and message settings and default
        /// currency, the enabled roles, and the GL entity links from GetGLEntityLinks. If a
        /// SqlException occurs, it retries the entity query in a reduced form.
        /// </summary>
        public static DataSet GetEntities(
        DataSet dSessionSet,
        bool bEnabledOnly,
        SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
            decimal iActivityID;
            int iUser, iEntityID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out iActivityID,out iEntityID, out iUser))
            {
                iActivityID = 0;
                iEntityID = 0;
                iUser = -1;
            }
            SqlDataAdapter da = new SqlDataAdapter();
            // The fixed select list keeps the table's columns and adds computed ones. isnull turns
            // a missing default_bgfile_name into "", and dbeid is converted to a 36-character
            // string.
            String CommandText = "select e.entity_id,e.entity_code,e.name,e.license_key,e.readonly,e.disabled,e.message,e.admin_role,e.is_gl_linked,e.gl_link_id,e.gl_entity,isnull(e.default_bgfile_name,'') default_bgfile_name, e.current_tree_scenario_id,e.archive_tree_scenario_id,gl_entity_code,convert(nvarchar(36),dbeid) dbeid,gl_segment_separator,custom_separator,use_company,helpdesk_role,";
            // Joined together, these pieces give "0 status", a constant column named status with
            // value 0 on every row.
            CommandText             += "0";
            CommandText             += " ";
            CommandText             += "status";
            CommandText             += ",isnull(locked,0) locked, isnull(lock_message,'') lock_message, isnull(message_enabled,0) message_enabled,c.code currency_default from entities e ";

			// Each left join adds at most one settings-based column per entity. Entities without
			// the setting still appear, and the isnull calls in the select list turn the missing
			// values into 0 or "".
			CommandText				+= "left join (select entity_id,numeric_value locked from settings where is_enabled=1 and setting=-9999) s on e.entity_id=s.entity_id ";
			CommandText				+= "left join (select entity_id,string_value lock_message from settings where setting=-9998) s2 on e.entity_id=s2.entity_id ";
			CommandText				+= " left join (select entity_id,is_enabled message_enabled from settings where setting=-9998) s3 on e.entity_id=s3.entity_id ";
			// Only currencies flagged as default are joined, so currency_default is NULL for an
			// entity without one.
			CommandText				+= " left join (select entity_id,code from currency_definition where currency_default=1) c on c.entity_id=e.entity_id ";

            if (bEnabledOnly)
            { 
                // Keeps enabled entities plus the session's own entity if its disabled value is
                // -1. For example, an iEntityID of 7 appends "where disabled=0 or (disabled=-1 and
                // e.entity_id=7)".
                CommandText += " where disabled=0 or (disabled=-1 and e.entity_id=" + iEntityID.ToString() + ") ";
			}
            CommandText += " order by entity_id";
            SqlCommand cmd = new SqlCommand(CommandText, connection);
            da.SelectCommand = cmd;
            DataSet ret = new DataSet();
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                da.Fill(ret, EntitiesTableName);
				// Columns loaded with schema can come back read-only. These two are made writable
				// so callers can change status and the background file name in the returned set.
				ret.Tables[EntitiesTableName].Columns["status"].ReadOnly = false;
				ret.Tables[EntitiesTableName].Columns[EntitiesDefaultBGImageField].ReadOnly = false;
				// The same adapter is reused with new text, so the roles of all entities land in a
				// second table of the same DataSet, ordered by entity and role.
				CommandText				= "select entity_id,role_id,name,license_type from roles where disabled=0 order by entity_id, role_id";
				da.SelectCommand.CommandText = CommandText;
                da.Fill(ret, EntityRolesTableName);
                DataSet ds = GetGLEntityLinks(dSessionSet, bEnabledOnly, connection);
                // Only the EntityGLLinkTableName table from the returned set is merged into ret.
                ret.Merge(ds.Tables[EntityGLLinkTableName]);

            }
            catch (SqlException se)
            {
                String ErrorMessage = se.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetEntities", connection);
                // The fallback query drops the currency join, sets use_company to the constant 1
                // and sorts by name. It keeps the same enabled-only filter. Because ret may
                // already hold entity rows from the first Fill, this Fill adds its rows to that
                // same table.
                CommandText = "select e.entity_id,e.entity_code,e.name,e.license_key,e.readonly,e.disabled,e.message,e.admin_role,e.is_gl_linked,e.gl_link_id,e.gl_entity,isnull(e.default_bgfile_name,'') default_bgfile_name, e.current_tree_scenario_id,e.archive_tree_scenario_id,gl_entity_code,convert(nvarchar(36),dbeid) dbeid,gl_segment_separator,custom_separator,convert(smallint,1) use_company,helpdesk_role,";
				CommandText				+= "0";
				CommandText				+= " ";
				CommandText				+= "status";
				CommandText				+= ",isnull(locked,0) locked, isnull(lock_message,'') lock_message, isnull(message_enabled,0) message_enabled from entities e ";

				CommandText          += "left join (select entity_id,numeric_value locked from settings where is_enabled=1 and setting=-9999) s on e.entity_id=s.entity_id ";
				CommandText          += "left join (select entity_id,string_value lock_message from settings where setting=-9998) s2 on e.entity_id=s2.entity_id ";
				CommandText          += " left join (select entity_id,is_enabled message_enabled from settings where setting=-9998) s3 on e.entity_id=s3.entity_id ";
				if (bEnabledOnly)
					CommandText += " where disabled=0 or (disabled=-1 and e.entity_id=" + iEntityID.ToString() + ") ";
                CommandText += "order by name";
                try
                {
                    da.SelectCommand.CommandText = CommandText;
                    da.Fill(ret, EntitiesTableName);
                }
                catch (SqlException se2)
                {
                    // A second failure is only logged, and ret is returned with whatever tables it
                    // already holds.
                    String ErrorMessage2 = se2.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, CommandText, ErrorMessage2, "GetEntities", connection);
                }
            }
            catch (ArgumentException ae)
            {
                String ErrorMessage = ae.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetEntities", connection);
            }
            catch (Exception ex)
            {
                String ErrorMessage = ex.Message;
                GarvizaDataAdapter.LogEvent(dSessionSet, CommandText,ErrorMessage, "GetEntities", connection);
            }
            finally
            {
                // Closes the connection even when GetGLEntityLinks ran on it inside the try block.
                connection.Close();
            }

            return ret;
        }

    }
}
