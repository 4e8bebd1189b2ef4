/*
 * Reads, creates, updates and deletes entity records and their GL link and default-currency rows
 * through ADO.NET commands on a connection the caller passes in. Each public method first calls
 * KeepAlive, builds parameterised SQL or stored-procedure calls, and opens and closes the shared
 * connection around each statement. The write methods walk the first table of an update dataset
 * and act only on rows whose "status" column holds the matching Proutility.RowStatus value. For
 * each entity they write, they then call the private helpers that rewrite its GL links, default
 * currency and image file. Errors are caught, logged through LogEvent and not rethrown, so callers
 * see only counts or a possibly partial dataset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;

namespace DalsaNex
{
    public sealed partial class EntitiesDataAdapter : GarvizaDataAdapter
    {
        /////////////////////////////////////////////////////////////////////
        // GetGLEntityLinks
        // Return the GL Entity Links for the current user as a dataset
        /////////////////////////////////////////////////////////////////////
        public static System.Data.DataSet GetGLEntityLinks(System.Data.DataSet dSessionSet, bool bEnabledOnly, System.Data.SqlClient.SqlConnection connection) 
        {
            KeepAlive(dSessionSet, connection);
            decimal sessionID;
            int entityID;
            int userID;
            // If the session set cannot be parsed, entityID falls back to 0, and the filter below
            // is then left out, so links for every entity are returned.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionID, out entityID, out userID)) 
            {
                sessionID = 0;
                entityID = 0;
                userID = -1;
            }
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            string sqlText = "select e.entity_id,sequence,e.gl_link_id,gl_entity_code,";
            sqlText += "ISNULL(gl_link_label,'') gl_link_label, isnull(e.comment,'') gl_link_comment,e.inactive,e.company_code,e.company_item,isnull(e.last_run,'') last_run,i.code_req, s.label company_label ";
            sqlText += " from entity_gl_link e left join gl_link gl on e.gl_link_id=gl.gl_link_id ";
            sqlText += " left join gl_integrations i on gl.proc_integration_tag=i.integration_tag and gl.proc_name=i.proc_name and gl.integration_installed=i.integration_installed ";
            sqlText += " left join segment00 s on s.entity_id=e.entity_id and s.item_id=e.company_item";
            // The gl_link join is a left join, but this condition on one of its columns drops any
            // link row with no installed gl_link match.
            sqlText += " where gl.integration_installed=1 ";
            if (entityID != 0) 
            {
                // The @entity_id parameter is added further down under the same entityID test, so
                // the SQL text and the parameter list always agree.
                sqlText += " and e.entity_id=@entity_id ";
            }
            sqlText += " order by entity_id, sequence";
            
            SqlCommand myselCommand = new SqlCommand(sqlText,connection);
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            // AddWithKey also loads primary-key information into the filled table, so later Fill
            // calls on the same table merge rows by key instead of appending duplicates.
            myDataAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            try 
            {
                if (entityID != 0) 
                {
                    myselCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    myselCommand.Parameters["@entity_id"].Value = entityID;
                }

                myDataAdapter.SelectCommand = myselCommand;
                myDataAdapter.SelectCommand.CommandText = sqlText;
                // Fill opens the connection itself if it is closed; the result goes into a table
                // named by EntityGLLinkTableName, ordered by entity and then sequence.
                myDataAdapter.Fill(myDataSet, EntityGLLinkTableName);
            }
            catch(System.Data.SqlClient.SqlException SQLe) 
            {
                // Every failure is logged and swallowed, so the caller gets an empty or partly
                // filled dataset instead of an exception.
                string strReason = SQLe.Message;
                LogEvent(dSessionSet,sqlText,strReason,"GetGLEntityLinks",connection);
            }
            catch(System.ArgumentException ARe) 
            {
                string strReason = ARe.Message;
                LogEvent(dSessionSet,sqlText,strReason,"GetGLEntityLinks",connection);
            }
            catch(System.Exception e) 
            {        
                string strReason = e.Message;
                LogEvent(dSessionSet,sqlText,strReason,"GetGLEntityLinks",connection);
            }
            finally 
            {
                // The shared connection is closed on every path, including after a failure.
                connection.Close();
            }

            return myDataSet;
        }

        /////////////////////////////////////////////////////////////////////
        // GetUserEntities
        // Build the Entities dataset
        // And return it
        /////////////////////////////////////////////////////////////////////
        public static System.Data.DataSet GetUserEntities(System.Data.DataSet dSessionSet, int iType, string strLookupUser, System.Data.SqlClient.SqlConnection connection) 
        {
            KeepAlive(dSessionSet, connection);
            UserDataAdapter.UpdateEncryption(connection);
            decimal sessionID;
            int entityID;
            int userID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionID, out entityID, out userID)) 
            {
                sessionID = 0;
                entityID = 0;
                userID = -1;
            }
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            string strLookupValue = strLookupUser;
            // The select list is built in several pieces because the status value is spliced in as
            // a number rather than read from a column.
            string sqlText = "select e.entity_id,e.entity_code,e.name,e.license_key,e.readonly,e.disabled,e.message,e.admin_role,e.is_gl_linked,e.gl_link_id,e.gl_entity,isnull(e.default_bgfile_name,'') default_bgfile_name, e.current_tree_scenario_id,e.archive_tree_scenario_id,gl_entity_code,convert(nvarchar(36),dbeid) dbeid,gl_segment_separator,custom_separator,use_company,helpdesk_role,";
            // The integer value of Utilities.EntityStatus.Active is written into the SQL as a
            // literal aliased "status", so every returned row reports that same status whatever is
            // stored in the table.
            sqlText += ((int) Utilities.EntityStatus.Active).ToString();
            sqlText += " ";
            sqlText += "status";
            sqlText += ",isnull(locked,0) locked, isnull(lock_message,'') lock_message, isnull(message_enabled,0) message_enabled,c.code currency_default from entities e ";
            // The user joins are added only for a non-empty lookup, so an empty string returns all
            // entities. A null lookup throws here, before the try block, and is not logged.
            if (strLookupUser.Length > 0) 
            {
                sqlText += " inner join userentity ue on e.entity_id=ue.entity_id inner join users u on u.user_id=ue.user_id ";
            }
            // Always add locked status, the settings macro relies on this field.
            sqlText += "left join (select entity_id,numeric_value locked from settings where is_enabled=1 and setting=-9999) s on e.entity_id=s.entity_id ";
            sqlText += "left join (select entity_id,string_value lock_message from settings where setting=-9998) s2 on e.entity_id=s2.entity_id ";
            sqlText += " left join (select entity_id,is_enabled message_enabled from settings where setting=-9998) s3 on e.entity_id=s3.entity_id ";
            // The currency subquery supplies currency_default, which UpdateEntityDefaultCurrency
            // later reads back from the same row when the dataset is saved.
            sqlText += " left join (select entity_id,code from currency_definition where currency_default=1) c on c.entity_id=e.entity_id ";
            if (strLookupUser.Length>0) 
            {
                sqlText += " where ue.mapped=1 ";

                // An iType of 0 matches on windows_id and any other value matches on username;
                // both compare against the same @lookup_user parameter.
                if (iType == 0) 
                {
                    // The lookup is passed through NativeMethods.Mask into a buffer of 5000
                    // characters, and the masked text, not the raw input, becomes the parameter
                    // value.
                    StringBuilder strLookupUserSb = new StringBuilder("", 5000);
                    NativeMethods.Mask( strLookupUser, strLookupUserSb, 5000);

                    strLookupValue = strLookupUserSb.ToString();
                    sqlText += " and u.windows_id=@lookup_user";
                }
                else 
                {
                    sqlText += " and u.username=@lookup_user";
                }
            }
            sqlText += " order by e.name";
            
            SqlCommand myselCommand = new SqlCommand(sqlText,connection);
            // The parameter is always added, even when the SQL text does not reference it; unused
            // parameters are sent without affecting the query.
            myselCommand.Parameters.AddWithValue("@lookup_user", strLookupValue);
            myDataAdapter.SelectCommand = myselCommand;
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            myDataAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            try 
            {
                myDataAdapter.Fill(myDataSet, EntitiesTableName);

                // Columns computed in the select can come back read-only under AddWithKey; status
                // and the background-image column are unlocked so callers can edit them in the
                // returned dataset.
                myDataSet.Tables[EntitiesTableName].Columns["status"].ReadOnly = false;
                myDataSet.Tables[EntitiesTableName].Columns[EntitiesDefaultBGImageField].ReadOnly = false;

                // The roles and GL link queries reuse the same command, including its @lookup_user
                // parameter, and neither is filtered by user or entity, so they return data for
                // all entities.
                sqlText = "select entity_id,role_id,name from roles where disabled=0 order by entity_id, role_id";
                myDataAdapter.SelectCommand.CommandText = sqlText;
                myDataAdapter.Fill(myDataSet, EntityRolesTableName);

                // This repeats the GetGLEntityLinks query without the entity filter, so rows for
                // every entity land in EntityGLLinkTableName.
                sqlText = "select e.entity_id,sequence,e.gl_link_id,gl_entity_code,";
                sqlText += "ISNULL(gl_link_label,'') gl_link_label, isnull(e.comment,'') gl_link_comment,e.inactive,e.company_code,e.company_item,isnull(e.last_run,'') last_run,i.code_req, s.label company_label ";
                sqlText += " from entity_gl_link e left join gl_link gl on e.gl_link_id=gl.gl_link_id ";
                sqlText += " left join gl_integrations i on gl.proc_integration_tag=i.integration_tag and gl.proc_name=i.proc_name and gl.integration_installed=i.integration_installed ";
                sqlText += " left join segment00 s on s.entity_id=e.entity_id and s.item_id=e.company_item";
                sqlText += " where gl.integration_installed=1 order by entity_id, sequence";
                myDataAdapter.SelectCommand.CommandText = sqlText;
                myDataAdapter.Fill(myDataSet, EntityGLLinkTableName);
            }
            catch(System.Data.SqlClient.SqlException SQLe) 
            {
                // Any SqlException from the three fills lands here, and the method then retries
                // the entities query once in the reduced form below.
                string strReason = SQLe.Message;
                LogEvent(dSessionSet,sqlText,strReason,"GetEntities",connection);

                // This is an old N suite DB, so some columns may not exist. Simply use what exists...
                sqlText = "select e.entity_id,e.entity_code,e.name,e.license_key,e.readonly,e.disabled,e.message,e.admin_role,e.is_gl_linked,e.gl_link_id,e.gl_entity,isnull(e.default_bgfile_name,'') default_bgfile_name, e.current_tree_scenario_id,e.archive_tree_scenario_id,gl_entity_code,convert(nvarchar(36),dbeid) dbeid,gl_segment_separator,custom_separator,convert(smallint,1) use_company,helpdesk_role,";
                sqlText += ((int) Utilities.EntityStatus.Active).ToString();
                sqlText += " ";
                sqlText += "status";
                sqlText += ",isnull(locked,0) locked, isnull(lock_message,'') lock_message, isnull(message_enabled,0) message_enabled from entities e ";
                sqlText += " inner join userentity ue on e.entity_id=ue.entity_id inner join users u on u.user_id=ue.user_id ";
                // Always add locked status, the settings macro relies on this field.
                sqlText += "left join (select entity_id,numeric_value locked from settings where is_enabled=1 and setting=-9999) s on e.entity_id=s.entity_id ";
                sqlText += "left join (select entity_id,string_value lock_message from settings where setting=-9998) s2 on e.entity_id=s2.entity_id ";
                sqlText += " left join (select entity_id,is_enabled message_enabled from settings where setting=-9998) s3 on e.entity_id=s3.entity_id ";
                sqlText += " where ue.mapped=1 ";

                // Mask reads the original strLookupUser again, so the value is masked once, not
                // twice, even if the first pass already set strLookupValue.
                if (iType == 0) 
                {
                    StringBuilder strLookupUserSb = new StringBuilder("", 5000);
                    NativeMethods.Mask( strLookupUser, strLookupUserSb, 5000);

                    strLookupValue = strLookupUserSb.ToString();
                    sqlText += " and u.windows_id=@lookup_user";
                }
                else 
                {
                    sqlText += " and u.username=@lookup_user";
                }
                sqlText += " order by e.name";
                try 
                {
                    // Only the text and the parameter value change; the adapter and command from
                    // the first attempt are reused.
                    myDataAdapter.SelectCommand.CommandText = sqlText;
                    myDataAdapter.SelectCommand.Parameters["@lookup_user"].Value = strLookupValue;
                    // If the first attempt had already filled the entities table, this Fill merges
                    // into it by primary key rather than creating a second table.
                    myDataAdapter.Fill(myDataSet, EntitiesTableName);
                }
                catch(System.Data.SqlClient.SqlException SQLex) 
                {
                    // A failure of the retry is logged as well, and the dataset is returned with
                    // whatever tables were filled before.
                    string strEx = SQLex.Message;
                    LogEvent(dSessionSet,sqlText,strEx,"GetEntities",connection);
                }
            }
            catch(System.ArgumentException AEx) 
            {
                // Argument and other exceptions skip the retry entirely and are only logged.
                string strEx = AEx.Message;
                LogEvent(dSessionSet,sqlText,strEx,"GetEntities",connection);
            }
            catch(System.Exception e) 
            {        
                string strReason = e.Message;
                LogEvent(dSessionSet,sqlText,strReason,"GetEntities",connection);
            }
            finally 
            {
                // The connection is closed after both attempts, and also if an exception escapes
                // the inner catch.
                connection.Close();
            }

            return myDataSet;
        }

        /////////////////////////////////////////////////////////////////////
        // CreateEntity
        // Create the rows in the Entity table
        /////////////////////////////////////////////////////////////////////
        public static int CreateEntity(System.Data.DataSet dSessionSet, int iCopyFromEntity, System.Data.DataSet updateSet, byte[] buffer, System.Data.SqlClient.SqlConnection connection) 
        {
            // The first table must be the entities table and hold rows, otherwise nothing is
            // written and 0 is returned. A dataset with no tables throws here instead.
            if (updateSet.Tables[0].TableName != EntitiesTableName) 
            {
                return 0;
            }

            if (updateSet.Tables[EntitiesTableName].Rows.Count==0) 
            {
                return 0;
            }

            KeepAlive(dSessionSet, connection);
            decimal sessionID;
            int entityID;
            int userID;
            // userID of -1 from a failed parse is passed on unchanged to the stored procedure as
            // the admin user.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionID, out entityID, out userID)) 
            {
                sessionID = 0;	
                entityID = 0;
                userID = -1;
            }

            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            // The insert and SCOPE_IDENTITY run in one batch, so the output parameter receives the
            // identity generated by this insert and not one created by triggers in other scopes.
            string sqlText = "insert into entities(entity_code,name,license_key,readonly,disabled,message,is_gl_linked,default_bgfile_name,custom_separator,use_company) values(@entity_code,@name,@licensekey,@readonly,@disabled,@message,@is_gl_linked,@bg_file_name,@custom_separator,@use_company) select @NewEntityID=SCOPE_IDENTITY()";

            SqlCommand myinsCommand = new SqlCommand(sqlText,connection);
            myinsCommand.Parameters.Add("@entity_code", System.Data.SqlDbType.NVarChar,24);
            myinsCommand.Parameters.Add("@name", System.Data.SqlDbType.NVarChar,250);
            myinsCommand.Parameters.Add("@licensekey", System.Data.SqlDbType.NVarChar,250);
            myinsCommand.Parameters.Add("@message", System.Data.SqlDbType.NVarChar,250);
            myinsCommand.Parameters.Add("@readonly", System.Data.SqlDbType.SmallInt);
            myinsCommand.Parameters.Add("@disabled", System.Data.SqlDbType.SmallInt);
            myinsCommand.Parameters.Add("@is_gl_linked", System.Data.SqlDbType.SmallInt);
            myinsCommand.Parameters.Add("@use_company", System.Data.SqlDbType.SmallInt);
            // The separator parameter's Size is set to one character in a separate step, after it
            // is added without a size.
            myinsCommand.Parameters.Add("@custom_separator", System.Data.SqlDbType.NVarChar);
            myinsCommand.Parameters["@custom_separator"].Size=1;
            myinsCommand.Parameters.Add("@bg_file_name", System.Data.SqlDbType.NVarChar,250);
            myinsCommand.Parameters.Add("@NewEntityID", System.Data.SqlDbType.Int);
            // The new identity comes back only through this output parameter, which is read after
            // ExecuteNonQuery.
            myinsCommand.Parameters["@NewEntityID"].Direction = ParameterDirection.Output;

            int iRowsAffected=0;
            // Each row is handled in its own try block, so one bad row is logged and skipped while
            // later rows are still processed.
            foreach (System.Data.DataRow myRow in updateSet.Tables[EntitiesTableName].Rows) 
            {
                try 
                {			
                    // Only rows marked RowStatus.New are inserted. A status that is empty or not
                    // numeric makes int.Parse throw, and the row is logged and skipped.
                    if (int.Parse(myRow["status"].ToString()) != (int) Proutility.RowStatus.New)
                    {
                        continue;
                    }
                    myinsCommand.Parameters["@entity_code"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesCodeField].ToString());
                    myinsCommand.Parameters["@name"].Value = new System.Data.SqlTypes.SqlString(myRow["name"].ToString());
                    myinsCommand.Parameters["@licensekey"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesLicenseKeyField].ToString());
                    myinsCommand.Parameters["@message"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesMessageField].ToString());
                    // The flag columns are parsed from their text form, so a DBNull value becomes
                    // an empty string and throws a FormatException before anything is written for
                    // that row.
                    myinsCommand.Parameters["@readonly"].Value  = System.Data.SqlTypes.SqlInt16.Parse(myRow[EntitiesReadOnlyField].ToString());
                    myinsCommand.Parameters["@disabled"].Value  = System.Data.SqlTypes.SqlInt16.Parse(myRow[EntitiesDisabledField].ToString());
                    myinsCommand.Parameters["@use_company"].Value  = System.Data.SqlTypes.SqlInt16.Parse(myRow[EntitiesUseCompanyField].ToString());
                    myinsCommand.Parameters["@bg_file_name"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesDefaultBGImageField].ToString());
                    myinsCommand.Parameters["@is_gl_linked"].Value = System.Data.SqlTypes.SqlInt16.Parse(myRow[EntitiesIsGLLinkedField].ToString());
                    myinsCommand.Parameters["@custom_separator"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesCustomSeparatorField].ToString());
                    myDataAdapter.InsertCommand = myinsCommand;
                    myDataAdapter.InsertCommand.Connection = connection;
                    // The connection is opened by hand because ExecuteNonQuery, unlike Fill, needs
                    // an open connection.
                    connection.Open();

                    // ExecuteNonQuery adds the number of rows touched by the insert batch,
                    // normally 1 per entity, to the count.
                    iRowsAffected += myDataAdapter.InsertCommand.ExecuteNonQuery();

                    // The new id is written back into the row because UpdateEntityDefaultCurrency,
                    // called below, finds its row by comparing entity_id with the id it is given.
                    // Without this, a new row would still hold its client-side id and would not
                    // match.
                    int newEntityIdentity = (int) myinsCommand.Parameters["@NewEntityID"].Value;
                    myRow["entity_id"]=newEntityIdentity;
                    myDataAdapter.InsertCommand.Connection.Close();

                    // Create the base structure for the new entity
                    SqlCommand myprocCommand = new SqlCommand();
                    myprocCommand.Connection = connection;
                    myprocCommand.CommandText = "p_base.CreateEntity";
                    myprocCommand.CommandType = CommandType.StoredProcedure;
                    myprocCommand.Parameters.Add("@newEntity", SqlDbType.Int);
                    myprocCommand.Parameters.Add("@sourceEntity", SqlDbType.Int);
                    myprocCommand.Parameters.Add("@adminUser", SqlDbType.Int);
                    // The ids are converted to SqlInt32 by formatting and parsing; for example, an
                    // identity of 17 becomes "17" and then SqlInt32 17.
                    myprocCommand.Parameters["@newEntity"].Value=SqlInt32.Parse(newEntityIdentity.ToString());
                    myprocCommand.Parameters["@sourceEntity"].Value=SqlInt32.Parse(iCopyFromEntity.ToString());
                    // p_base.CreateEntity receives the new id, the entity given by
                    // iCopyFromEntity, and the session user.
                    myprocCommand.Parameters["@adminUser"].Value=userID;
                    connection.Open();
                    myprocCommand.ExecuteNonQuery();
                    myprocCommand.Connection.Close();

                    // Only the table count is checked here; UpdateEntityGLLink itself checks the
                    // second table's name, but only after it has deleted the entity's existing
                    // links.
                    if (updateSet.Tables.Count>1) 
                    {
                        UpdateEntityGLLink(dSessionSet, updateSet, newEntityIdentity, connection);
                    }

                    // The id is read back from the row, which now holds newEntityIdentity, so both
                    // helpers work on the entity just created.
                    UpdateEntityDefaultCurrency(dSessionSet, updateSet, int.Parse(myRow["entity_id"].ToString()), connection);
                    UpdateEntityImageFile(dSessionSet, updateSet, int.Parse(myRow["entity_id"].ToString()), buffer, connection);
                }
                catch(System.Data.SqlClient.SqlException SQLe) 
                {
                    // If a later step fails, the inserted entity and its count remain; the failure
                    // is only logged.
                    string strEx = SQLe.Message;
                    LogEvent(dSessionSet,sqlText,strEx,"CreateEntity",connection);
                }
                catch(System.ArgumentException AEx) 
                {
                    string strEx = AEx.Message;
                    LogEvent(dSessionSet,sqlText,strEx,"CreateEntity",connection);
                }
                catch (System.Exception e) 
                {	
                    string strReason = e.Message;
                    LogEvent(dSessionSet,sqlText,strReason,"CreateEntity",connection);
                }
                finally 
                {
                    // The connection is closed after each row whether it succeeded or not, so the
                    // next row starts from a closed connection.
                    connection.Close();
                }
            }
            // The count covers only the entity inserts; the stored procedure and helper calls add
            // nothing to it.
            return iRowsAffected;
        }

        /////////////////////////////////////////////////////////////////////
        // UpdateEntity
        // Update the rows that were amended in the dataset
        /////////////////////////////////////////////////////////////////////
        public static int UpdateEntity(System.Data.DataSet dSessionSet, System.Data.DataSet updateSet, byte[] buffer, System.Data.SqlClient.SqlConnection connection) 
        {
            // Same guards as CreateEntity: the first table must be the entities table and must
            // hold rows.
            if (updateSet.Tables[0].TableName != EntitiesTableName) 
            {
                return 0;
            }
            if (updateSet.Tables[EntitiesTableName].Rows.Count==0) 
            {
                return 0;
            }
            KeepAlive(dSessionSet, connection);
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            // Unlike the insert, the update also writes admin_role and keys each row on its
            // entity_id.
            string sqlText = "update entities set entity_code=@entity_code,name=@name,license_key=@licensekey,readonly=@readonly,disabled=@disabled,message=@message,admin_role=@admin_role,default_bgfile_name=@bg_file_name,is_gl_linked=@is_gl_linked,custom_separator=@custom_separator,use_company=@use_company where entity_id=@entityid";

            SqlCommand mysqlCommand = new SqlCommand(sqlText,connection);
            mysqlCommand.Parameters.Add("@entity_code", System.Data.SqlDbType.NVarChar,24);
            mysqlCommand.Parameters.Add("@name", System.Data.SqlDbType.NVarChar,250);
            mysqlCommand.Parameters.Add("@bg_file_name", System.Data.SqlDbType.NVarChar,250);
            mysqlCommand.Parameters.Add("@licensekey", System.Data.SqlDbType.NVarChar,250);
            mysqlCommand.Parameters.Add("@message", System.Data.SqlDbType.NVarChar,250);
            mysqlCommand.Parameters.Add("@readonly", System.Data.SqlDbType.SmallInt);
            mysqlCommand.Parameters.Add("@disabled", System.Data.SqlDbType.SmallInt);
            mysqlCommand.Parameters.Add("@use_company", System.Data.SqlDbType.SmallInt);
            mysqlCommand.Parameters.Add("@admin_role", System.Data.SqlDbType.Int);
            mysqlCommand.Parameters.Add("@entityid", System.Data.SqlDbType.Int);
            mysqlCommand.Parameters.Add("@is_gl_linked", System.Data.SqlDbType.SmallInt);
            mysqlCommand.Parameters.Add("@custom_separator", System.Data.SqlDbType.NVarChar);
            mysqlCommand.Parameters["@custom_separator"].Size=1;

            int iRowsAffected = 0;
            string updateCommandText = "";
            foreach (System.Data.DataRow myRow in updateSet.Tables[EntitiesTableName].Rows) 
            {
                try 
                {			
                    // Only rows marked RowStatus.Modified are updated; every other row is skipped
                    // without touching the database.
                    if (int.Parse(myRow["status"].ToString()) != (int) Proutility.RowStatus.Modified)
                    {
                        continue;
                    }
                    mysqlCommand.Parameters["@entity_code"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesCodeField].ToString());
                    mysqlCommand.Parameters["@name"].Value = new System.Data.SqlTypes.SqlString(myRow["name"].ToString());
                    mysqlCommand.Parameters["@licensekey"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesLicenseKeyField].ToString());
                    mysqlCommand.Parameters["@message"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesMessageField].ToString());
                    mysqlCommand.Parameters["@readonly"].Value  = System.Data.SqlTypes.SqlInt16.Parse(myRow[EntitiesReadOnlyField].ToString());
                    mysqlCommand.Parameters["@disabled"].Value  = System.Data.SqlTypes.SqlInt16.Parse(myRow[EntitiesDisabledField].ToString());
                    mysqlCommand.Parameters["@use_company"].Value  = System.Data.SqlTypes.SqlInt16.Parse(myRow[EntitiesUseCompanyField].ToString());
                    // admin_role must parse as a 32-bit integer; an empty value throws and the row
                    // is skipped.
                    mysqlCommand.Parameters["@admin_role"].Value = System.Data.SqlTypes.SqlInt32.Parse(myRow[EntitiesAdminRoleField].ToString());
                    mysqlCommand.Parameters["@bg_file_name"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesDefaultBGImageField].ToString());
                    mysqlCommand.Parameters["@entityid"].Value = System.Data.SqlTypes.SqlInt32.Parse(myRow["entity_id"].ToString());
                    mysqlCommand.Parameters["@is_gl_linked"].Value  = System.Data.SqlTypes.SqlInt16.Parse(myRow[EntitiesIsGLLinkedField].ToString());
                    mysqlCommand.Parameters["@custom_separator"].Value = new System.Data.SqlTypes.SqlString(myRow[EntitiesCustomSeparatorField].ToString());


                    myDataAdapter.UpdateCommand = mysqlCommand;
                    myDataAdapter.UpdateCommand.Connection = connection;
                    myDataAdapter.UpdateCommand.Connection.Open();
                    // The command text is kept so that a SqlException can log the statement
                    // actually run. It stays empty if the failure comes before this line on the
                    // first row.
                    updateCommandText=myDataAdapter.UpdateCommand.CommandText;

                    // Each matched entity_id normally adds 1; an id with no row in the table adds
                    // 0 without raising an error.
                    iRowsAffected += myDataAdapter.UpdateCommand.ExecuteNonQuery();
                    myDataAdapter.UpdateCommand.Connection.Close();
                
                    // Links are rewritten only when a second table exists and is named as the GL
                    // link table. Otherwise the entity's existing links stay untouched.
                    if (updateSet.Tables.Count>1 && updateSet.Tables[1].TableName == EntityGLLinkTableName) 
                    {
                        UpdateEntityGLLink(dSessionSet, updateSet, int.Parse(myRow["entity_id"].ToString()), connection);
                    }
                    UpdateEntityDefaultCurrency(dSessionSet, updateSet, int.Parse(myRow["entity_id"].ToString()), connection);
                    UpdateEntityImageFile(dSessionSet, updateSet, int.Parse(myRow["entity_id"].ToString()), buffer, connection);
                }
                catch(System.ArgumentException AEx) 
                {
                    string strEx = AEx.Message;
                    LogEvent(dSessionSet,sqlText,strEx,"UpdateEntity",connection);
                }
                catch (System.Data.SqlClient.SqlException SQLe) 
                {
                    string strEx = SQLe.Message;
                    LogEvent(dSessionSet,updateCommandText,strEx,"UpdateEntity",connection);
                    // On a SQL error the running count is replaced by the error number, and later
                    // successful rows add to that number.
                    iRowsAffected = SQLe.Number;
                }
                catch (System.Exception e) 
                {
                    string strReason = e.Message;
                    LogEvent(dSessionSet,sqlText,strReason,"UpdateEntity",connection);
                }
                finally 
                {
                    connection.Close();
                }
            }
            return iRowsAffected;
        }

        /////////////////////////////////////////////////////////////////////
        // DeleteEntity
        // Delete the rows that still exist in the dataset and are marked for delete
        /////////////////////////////////////////////////////////////////////
        public static int DeleteEntity(System.Data.DataSet dSessionSet, System.Data.DataSet updateSet, System.Data.SqlClient.SqlConnection connection) 
        {
            if (updateSet.Tables[0].TableName != EntitiesTableName) 
            {
                return 0;
            }
            if (updateSet.Tables[EntitiesTableName].Rows.Count==0) 
            {
                return 0;
            }

            KeepAlive(dSessionSet, connection);

            // Deletion is done by the p_base.RemoveEntity stored procedure, one call per row.
            string sqlText = "p_base.RemoveEntity";

            SqlCommand mysqlCommand = new SqlCommand(sqlText,connection);
            mysqlCommand.Parameters.Add("@deleteEntity", System.Data.SqlDbType.Int);
            mysqlCommand.CommandType = CommandType.StoredProcedure;
            // A CommandTimeout of 0 lets the procedure run with no time limit.
            mysqlCommand.CommandTimeout = 0;
            int iRowsAffected=0;
            
            foreach (System.Data.DataRow myRow in updateSet.Tables[EntitiesTableName].Rows) 
            {
                try 
                {			
                    // Only rows marked RowStatus.Deleted are removed; their entity_id is passed as
                    // @deleteEntity.
                    if (int.Parse(myRow["status"].ToString()) != (int) Proutility.RowStatus.Deleted)
                    {
                        continue;
                    }
                    // A missing or non-numeric entity_id throws here and the row is logged and
                    // skipped.
                    mysqlCommand.Parameters["@deleteEntity"].Value = System.Data.SqlTypes.SqlInt32.Parse(myRow["entity_id"].ToString());

                    connection.Open();
                    mysqlCommand.ExecuteNonQuery();
                    mysqlCommand.Connection.Close();
                }
                catch(System.Data.SqlClient.SqlException SQLe) 
                {
                    string strEx = SQLe.Message;
                    LogEvent(dSessionSet,sqlText,strEx,"DeleteEntity",connection);
                }
                catch(System.ArgumentException AEx) 
                {
                    string strEx = AEx.Message;
                    LogEvent(dSessionSet,sqlText,strEx,"DeleteEntity",connection);
                }
                catch (System.Exception e) 
                {
                    string strReason = e.Message;
                    LogEvent(dSessionSet,sqlText,strReason,"DeleteEntity",connection);
                }
                finally 
                {
                    connection.Close();
                }
            }

            return iRowsAffected;
        }
        
        /////////////////////////////////////////////////////////////////////
        // UpdateEntityGLLink
        // Update the rows that were amended in the dataset
        /////////////////////////////////////////////////////////////////////
        private static int UpdateEntityGLLink(System.Data.DataSet dSessionSet, System.Data.DataSet updateSet, int iEntity, System.Data.SqlClient.SqlConnection connection) 
        {
            // Replaces every GL link of one entity: all stored links are deleted first, then each
            // row of the link table in updateSet is inserted for iEntity.
            KeepAlive(dSessionSet, connection);
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();

            string sqlText = "";

            // First delete all of the existing entity links
            string sqlDel = "delete entity_gl_link where entity_id=@entityid";
            // The SQL trims spaces from both ends of the entity and company codes as they are
            // inserted, so the stored codes can differ from the values bound to the parameters.
            string sqlIns = "insert into entity_gl_link(entity_id,sequence,gl_link_id,gl_entity_code,inactive,comment,company_code,company_item) values(@entityid,@sequence,@gl_link_id,LTRIM(RTRIM(@gl_entity_code)),@inactive,@comment,LTRIM(RTRIM(@company_code)),@company_item)";

            SqlCommand mydelCommand = new SqlCommand(sqlDel, connection);
            SqlCommand myinsCommand = new SqlCommand(sqlIns, connection);

            mydelCommand.Parameters.Add("@entityid", System.Data.SqlDbType.Int);

            myinsCommand.Parameters.Add("@entityid", System.Data.SqlDbType.Int);
            myinsCommand.Parameters.Add("@sequence", System.Data.SqlDbType.Int);
            myinsCommand.Parameters.Add("@gl_link_id", System.Data.SqlDbType.Int);
            myinsCommand.Parameters.Add("@gl_entity_code", System.Data.SqlDbType.NVarChar, 24);
            myinsCommand.Parameters.Add("@comment", System.Data.SqlDbType.NVarChar);
            myinsCommand.Parameters["@comment"].Size=250;
            myinsCommand.Parameters.Add("@inactive", System.Data.SqlDbType.SmallInt);
            myinsCommand.Parameters.Add("@company_item", System.Data.SqlDbType.Int);
            myinsCommand.Parameters.Add("@company_code", System.Data.SqlDbType.NVarChar, 24);

            int iRowsAffected=0;
            try 
            {
                // Delete all of the entity links
                mydelCommand.Parameters["@entityid"].Value = iEntity;
                // sqlText records the statement being run so the Argument and general handlers can
                // log it.
                sqlText = sqlDel;
                myDataAdapter.DeleteCommand = mydelCommand;

                myDataAdapter.DeleteCommand.Connection = connection;
                myDataAdapter.DeleteCommand.Connection.Open();
                // The number of deleted links is counted, so the result adds deletes and inserts
                // together.
                iRowsAffected += myDataAdapter.DeleteCommand.ExecuteNonQuery();
                myDataAdapter.DeleteCommand.Connection.Close();
            }
            catch(System.ArgumentException AEx) 
            {
                string strEx = AEx.Message;
                LogEvent(dSessionSet,sqlText,strEx,"UpdateEntityGLLink",connection);
            }
            catch (System.Data.SqlClient.SqlException SQLe) 
            {
                string strEx = SQLe.Message;
                LogEvent(dSessionSet,"",strEx,"UpdateEntityGLLink",connection);
                // As in UpdateEntity, a SQL error sets the count to the error number.
                iRowsAffected = SQLe.Number;
            }
            catch (System.Exception e) 
            {
                string strReason = e.Message;
                LogEvent(dSessionSet,sqlText,strReason,"UpdateEntityGLLink",connection);
            }
            finally 
            {
                connection.Close();
            }

            // Now add in the list provided
        
            if (updateSet.Tables.Count>1) 
            {
                // Returning here comes after the delete has already run, so the entity is left
                // with no links at all when the second table is missing or has another name.
                if (updateSet.Tables[1].TableName != EntityGLLinkTableName) 
                {
                    return 0;
                }
            } 
            else 
            {
                return 0;
            }

            int segmentItemID;
            string strGLEntityCode;
            string strCompanyLabel;
            // Every row of the link table is inserted under iEntity; rows are not filtered by
            // their own entity_id or by a status column.
            foreach (System.Data.DataRow myRow in updateSet.Tables[EntityGLLinkTableName].Rows) 
            {
                try 
                {
                    // First extract the details from the dataset row, as we may need to take action before insert to the database
                    segmentItemID = int.Parse(myRow[EntitiesGLCompanyItemField].ToString());
                    // The parsed company item above is replaced by AddNewCompanyItem's result, but
                    // a non-numeric value still throws there and skips the row.
                    strGLEntityCode = myRow[EntitiesGLCompanyCodeField].ToString();
                    strCompanyLabel = myRow[EntitiesGLCompanyLabelField].ToString();

                    // If this is a new entry, then add it to the segment table ...
                    segmentItemID = AddNewCompanyItem(dSessionSet, iEntity, strGLEntityCode, strCompanyLabel, connection);

                    // Dataset row created as a grid control is not recognised as a valid ADO.Net dataset so prepare for insert  

                    myinsCommand.Parameters["@entityid"].Value = iEntity;            
                    // Sequence and gl_link_id must parse as integers, and inactive as a 16-bit
                    // integer, or the row is skipped.
                    myinsCommand.Parameters["@sequence"].Value = System.Data.SqlTypes.SqlInt32.Parse(myRow[EntityGLLinkSequenceField].ToString());
                    myinsCommand.Parameters["@gl_link_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(myRow["gl_link_id"].ToString());
                    myinsCommand.Parameters["@gl_entity_code"].Value = new System.Data.SqlTypes.SqlString(myRow["gl_entity_code"].ToString());
                    myinsCommand.Parameters["@inactive"].Value = System.Data.SqlTypes.SqlInt16.Parse(myRow["inactive"].ToString());
                    myinsCommand.Parameters["@comment"].Value = new System.Data.SqlTypes.SqlString(myRow[EntityGLCommentField].ToString());
                    // The company item bound to the insert is the id returned by
                    // AddNewCompanyItem, not the value held in the row.
                    myinsCommand.Parameters["@company_item"].Value = segmentItemID;
                    // The company code is bound as the raw string from the row; the trimming
                    // happens in the SQL.
                    myinsCommand.Parameters["@company_code"].Value = strGLEntityCode;
                            
                    sqlText = sqlIns;
                    myDataAdapter.InsertCommand = myinsCommand;

                    myDataAdapter.InsertCommand.Connection = connection;
                    myDataAdapter.InsertCommand.Connection.Open();
                    // Each successful insert adds its row count to the total returned.
                    iRowsAffected += myDataAdapter.InsertCommand.ExecuteNonQuery();
                    myDataAdapter.InsertCommand.Connection.Close();

                }
                catch(System.ArgumentException AEx) 
                {
                    string strEx = AEx.Message;
                    LogEvent(dSessionSet,sqlText,strEx,"UpdateEntityGLLink",connection);
                }
                catch (System.Data.SqlClient.SqlException SQLe) 
                {
                    string strEx = SQLe.Message;
                    LogEvent(dSessionSet,"",strEx,"UpdateEntityGLLink",connection);
                    // Insert failures also replace the running total with the SQL error number,
                    // then later rows keep adding to it.
                    iRowsAffected = SQLe.Number;
                }
                catch (System.Exception e) 
                {
                    string strReason = e.Message;
                    LogEvent(dSessionSet,sqlText,strReason,"UpdateEntityGLLink",connection);
                }
                finally 
                {
                    connection.Close();
                }
            }
            return iRowsAffected;
        }

        /////////////////////////////////////////////////////////////////////
        // UpdateEntityDefaultCurrency
        // Update the default entity currency based on the value in the update dataset
        // Note that this is not something that the user can configure - it's not really
        // appropriate for an N suite application so the original dataset is retained
        /////////////////////////////////////////////////////////////////////
        private static int UpdateEntityDefaultCurrency(System.Data.DataSet dSessionSet, System.Data.DataSet updateSet, int iEntity, System.Data.SqlClient.SqlConnection connection) 
        {
            // Clears the default flag on every currency of the entity, then sets it on the
            // currency whose code matches the currency_default value of that entity's row.
            KeepAlive(dSessionSet, connection);
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();

            string sqlText = "";

            // First reset all currencies flagged of default
            string sqlReset = "update currency_definition set currency_default=0 where entity_id=@entityid";
            // If no currency of the entity has the given code, this updates nothing and the entity
            // is left with no default currency.
            string sqlSet = "update currency_definition set currency_default=1 where entity_id=@entityid and code=@currencyCode";

            SqlCommand myresetCommand = new SqlCommand(sqlReset, connection);
            SqlCommand mysetCommand = new SqlCommand(sqlSet, connection);

            myresetCommand.Parameters.Add("@entityid", System.Data.SqlDbType.Int);

            mysetCommand.Parameters.Add("@entityid", System.Data.SqlDbType.Int);
            mysetCommand.Parameters.Add("@currencyCode", System.Data.SqlDbType.NVarChar, 24);

            int iRowsAffected=0;
                            
            try 
            {
                // The reset runs even when updateSet has no matching row, so a missing row still
                // clears all flags.
                sqlText = sqlReset;
                // Reset all of the currency flags
                myresetCommand.Parameters["@entityid"].Value = iEntity;
                myDataAdapter.UpdateCommand = myresetCommand;

                myDataAdapter.UpdateCommand.Connection = connection;
                myDataAdapter.UpdateCommand.Connection.Open();
                // The count starts with the number of currencies reset.
                iRowsAffected += myDataAdapter.UpdateCommand.ExecuteNonQuery();
                myDataAdapter.UpdateCommand.Connection.Close();
            }
            catch(System.ArgumentException AEx) 
            {
                string strEx = AEx.Message;
                LogEvent(dSessionSet,sqlText,strEx,"UpdateEntityDefaultCurrency",connection);
            }
            catch (System.Data.SqlClient.SqlException SQLe) 
            {
                string strEx = SQLe.Message;
                LogEvent(dSessionSet,"",strEx,"UpdateEntityDefaultCurrency",connection);
                iRowsAffected = SQLe.Number;
            }
            catch (System.Exception e) 
            {
                string strReason = e.Message;
                LogEvent(dSessionSet,sqlText,strReason,"UpdateEntityDefaultCurrency",connection);
            }
            finally 
            {
                connection.Close();
            }

            // Now set the required currency flag
        
            foreach (System.Data.DataRow myRow in updateSet.Tables[EntitiesTableName].Rows) 
            {
                try 
                {
                    // Ids are compared as text; for example, iEntity 42 gives "42", which matches
                    // a row whose entity_id prints as "42".
                    if (myRow["entity_id"].ToString() != iEntity.ToString())
                    {
                        continue;
                    }
                    mysetCommand.Parameters["@entityid"].Value = iEntity;
                    // A row without a currency_default column, such as one loaded by the fallback
                    // query in GetUserEntities, throws an ArgumentException here. That is logged,
                    // and the flags stay cleared.
                    mysetCommand.Parameters["@currencyCode"].Value = new System.Data.SqlTypes.SqlString(myRow["currency_default"].ToString());
                            
                    sqlText = sqlSet;
                    myDataAdapter.UpdateCommand = mysetCommand;

                    myDataAdapter.UpdateCommand.Connection = connection;
                    myDataAdapter.UpdateCommand.Connection.Open();
                    // The set statement adds the number of currencies flagged, normally 0 or 1, to
                    // the count.
                    iRowsAffected += myDataAdapter.UpdateCommand.ExecuteNonQuery();
                    myDataAdapter.UpdateCommand.Connection.Close();

                }
                catch(System.ArgumentException AEx) 
                {
                    string strEx = AEx.Message;
                    LogEvent(dSessionSet,sqlText,strEx,"UpdateEntityDefaultCurrency",connection);
                }
                catch (System.Data.SqlClient.SqlException SQLe) 
                {
                    string strEx = SQLe.Message;
                    LogEvent(dSessionSet,"",strEx,"UpdateEntityDefaultCurrency",connection);
                    iRowsAffected = SQLe.Number;
                }
                catch (System.Exception e) 
                {
                    string strReason = e.Message;
                    LogEvent(dSessionSet,sqlText,strReason,"UpdateEntityDefaultCurrency",connection);
                }
                finally 
                {
                    connection.Close();
                }
            }
            // The total counts reset rows plus set rows, unless a SQL error number replaced it
            // along the way.
            return iRowsAffected;
        }
    }
}
