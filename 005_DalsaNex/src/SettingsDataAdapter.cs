/*
 * Reads and writes settings, a system lock flag, version data, event and activity logs, user
 * preferences, a per-user dashboard and bug-report data in SQL Server through static ADO.NET
 * calls. Most public methods first keep the caller's session alive and parse the session DataSet
 * into session, entity and user ids, falling back to entity 0 and user -1 when parsing fails.
 * Reads fill a new DataSet under a fixed table name, and writes run one reused parameterized
 * command per input row. Exceptions are logged through LogEvent instead of being rethrown, so
 * callers get an empty DataSet, 0 or a partial count. Most methods close the connection they were
 * handed before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using System.Text;
using System.Web;

namespace DalsaNex
{
   /// <summary>
   /// Sealed with only a private constructor, so it is used through its static members alone. It
   /// inherits from GarvizaDataAdapter and calls that class's KeepAlive, ParseSessionSet and
   /// LogActivity, and it calls LogEvent and CheckForOrphanedSessions without a qualifier.
   /// </summary>
   public sealed class SettingsDataAdapter : GarvizaDataAdapter
   {
      /// <summary>
      /// GetSetting, GetSettings, CheckSystemLock and CheckVersionsTable fill a DataTable under
      /// this name. InsertSetting, UpdateSettings and DeleteSetting require this name on the first
      /// table of their input, so a DataSet read by GetSetting can be edited and passed straight
      /// back. GetUserPreferences also fills under this name.
      /// </summary>
      const string SettingsTableName="Settings"; 
      /// <summary>
      /// Column names used on rows filled by select * from settings. They must match the database
      /// columns, because StoreSetting writes into the filled row by these names and the write
      /// methods read each row by them.
      /// </summary>
      const string SettingsSettingField="setting"; 
      const string SettingsIsEnabledField="is_enabled"; 
      const string SettingsNumericValueField="numeric_value"; 
      const string SettingsStringValueField="string_value"; 
      const string SettingsEntityField="entity_id"; 
      const string EntitiesTableName="Entities"; 
      /// <summary>
      /// Public names for the two string columns of the About table. Each row pairs a label in the
      /// Bit column with its text in the About column, so callers read rows by these names.
      /// </summary>
      public const string AboutTableName="About"; 
      public const string AboutTableAboutFieldName="About"; 
      public const string AboutTableBitFieldName="Bit"; 
      const string EventLogTableName="Events"; 
      const string ActivityLogTableName="Activities"; 
      /// <summary>
      /// Setting number of the system lock, which StoreSetting compares against to call RemoveLock.
      /// The delete in RemoveLock hard-codes the same -9999 as lock_id, and CheckSystemLock
      /// hard-codes -9999 and -9998 in its join, so changing this constant alone leaves those
      /// queries on the old numbers.
      /// </summary>
      const int SettingSystemLock = -9999; 
      /// <summary>
      /// StoreUserPreferences requires this name on the first table of its input and reads rows
      /// from that table. The database table it writes is user_preferences, so this is only the
      /// DataSet-side name.
      /// </summary>
      const string PreferencesTableName="preferences"; 
      /// <summary>
      /// StoreUserPreferences parses these per-row columns as integers. The setting id and item,
      /// together with the session user, form the match key, and the value is what gets stored.
      /// </summary>
      const string PreferencesSettingIdField="setting_id"; 
      const string PreferencesSettingItemField="setting_item"; 
      const string PreferencesSettingValueField="setting_value"; 
      const string PreferencesStatusField="status"; 
      const int Preference_Default_Tree_Set = 12; 
      const string InsertBugUrl="https://bugtracker.example/insert_bug.aspx"; 
      /// <summary>
      /// Account name and password that PrepareFeedbackSubmission URL-encodes into the query string
      /// it returns. The projectid next to them is converted with Convert.ToString and is not
      /// encoded.
      /// </summary>
      const string ServiceUsername="Prospero.User"; 
      const string ServicePassword="<SERVICE_PASSWORD>"; 
      const int projectid=1; 
      /// <summary>
      /// PrepareFeedbackSubmission and SubmitABug read these names from the first row of the
      /// caller's report DataSet. A missing or empty table makes that row lookup throw, and neither
      /// method catches it there.
      /// </summary>
      const string BugReportTableName="BugReport"; 
      const string BugReportSubjectField="BugSubject"; 
      const string BugReportDescriptionField="BugDescription"; 
      const string BugReportTypeField="BugType"; 
      /// <summary>
      /// GetDashboard fills its result under this name and SaveDashboard reads rows from it, so a
      /// dashboard that a caller reads and edits can be saved back. The field names are the per-row
      /// columns SaveDashboard parses. A row lacking one of them throws inside the insert loop, is
      /// logged and is skipped.
      /// </summary>
      const string DashboardTablename = "MyDashboard"; 
      const string DashboardReportIDField = "report_id"; 
      const string DashboardReportSourceField = "source"; 
      const string DashboardReportUseLatestField = "use_latest"; 
      const string DashboardTypeField = "dashboard_type"; 
      const string DashboardTileSizeField = "tile_size"; 
      
      /// <summary>
      /// Private, so no instance can be created.
      /// </summary>
      private SettingsDataAdapter()
      {
      }
      #region "Settings"
      /// <summary>
      /// Returns a DataSet holding the settings rows for one setting number and one entity. The
      /// entity is chosen in a fixed order. Settings 0, 1, 2, 25 and 31 always use entity 0.
      /// Otherwise a target of -1 means the session's entity, and any other target is used as
      /// given. For example, setting 7 with target -1 and session entity 42 queries entity 42,
      /// while setting 25 queries entity 0 for any target. KeepAlive is conditional only here.
      /// </summary>
      public static DataSet GetSetting(DataSet dSessionSet, int theSetting, int iTargetEntity, SqlConnection connection)
      {
         decimal dSessionID;
         int iEntityID;
         int iUserID;

         // An unparseable session is treated as session 0, entity 0 and user -1, which also skips
         // the KeepAlive below.
         if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
         {
            dSessionID = (decimal)0;
            iEntityID = 0;
            iUserID = -1;
         }
         if (dSessionID != (decimal)0)
         {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
         }
        string strSQL = "select * from settings where setting= @Setting and entity_id=@Entity" ;
        SqlDataAdapter dataAdapter = new SqlDataAdapter() ;

        SqlCommand command=new SqlCommand(strSQL,connection);
        command.Parameters.Add("@Setting", SqlDbType.Int);
        command.Parameters["@Setting"].Value = theSetting;
        command.Parameters.Add("@Entity", SqlDbType.Int);
        // These setting numbers are shared at entity 0, so reads of them ignore both the session
        // entity and the target.
        if (theSetting == 0 || theSetting == 1 || theSetting == 2 || theSetting == 25 || theSetting == 31 )
        {
           command.Parameters["@Entity"].Value = 0;
        }
        else if (iTargetEntity == -1)
        {
           command.Parameters["@Entity"].Value = iEntityID;
        }
        else
        {
           command.Parameters["@Entity"].Value = iTargetEntity;
        }
        dataAdapter.SelectCommand=command; 
           
        DataSet table=new DataSet() ;
        // AddWithKey brings the key information into the filled table, which gives StoreSetting a
        // keyed row to edit in place.
        dataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey ;
        try
        {
				dataAdapter.Fill(table,SettingsTableName) ;
        }
        catch(SqlException sqlexc) 
        {
				// Any failure, including a failed connection, is logged with the SQL text and the
				// GetSetting label. Nothing is rethrown, and the DataSet is returned with whatever
				// Fill added.
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetSetting",connection);
        }
        catch(ArgumentException exc) 
        {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetSetting",connection);
        }
        catch(Exception exc)
        {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetSetting",connection);
        }
        finally
		{
				// The connection is closed even on success. Fill opens a closed connection by
				// itself, while the write methods that follow, such as UpdateSettings, open it
				// explicitly.
				connection.Close();
		}
        return table;
      }
      /// <summary>
      /// Returns every settings row for the session's entity, ordered by setting number. There is
      /// no target entity and nothing is forced to entity 0. The shared settings that GetSetting
      /// reads at entity 0 therefore appear here only when the session entity is 0, which is also
      /// where a failed session parse lands.
      /// </summary>
      public static DataSet GetSettings(DataSet dSessionSet,SqlConnection connection)
            {
                GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
                decimal dSessionID;
                int iEntityID;
                int iUserID;

                if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
                {
                    dSessionID = (decimal)0;
                    iEntityID = 0;
                    iUserID = -1;
                }
              
               SqlDataAdapter dataAdapter=new SqlDataAdapter();
               DataSet table=new DataSet();
               string strSQL="";
               try
               {
                   strSQL="select * from settings where entity_id=@Entity order by setting" ;
                   SqlCommand command=new SqlCommand(strSQL,connection) ;

                   command.Parameters.Add("@Entity",SqlDbType.Int);
                   command.Parameters["@Entity"].Value=iEntityID;
                      
                   dataAdapter.SelectCommand=command; 
                   
                   dataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey ;
                   dataAdapter.Fill(table,SettingsTableName) ;
               }
               catch(SqlException sqlexc) 
               {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetSettings",connection);
               }
               catch(ArgumentException exc) 
               {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetSettings",connection);
               }
               catch(Exception exc)
               {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetSettings",connection);
               }
            finally
			{
                if (connection != null)
                {
                    connection.Close();
                }
            }

               return table;
            }
       
      /// <summary>
      /// Inserts or updates one numeric setting and returns the row count the database reported.
      /// GetSetting finds the existing row, so its entity rules apply to the read. bEnable is
      /// stored as 1 or 0 and iValue as numeric_value, and an update leaves string_value as it was.
      /// Two side effects follow the write. Storing setting 0 while the session entity is 0 calls
      /// UserDataAdapter.ResetPasswordExpirationDays. Storing the lock setting calls RemoveLock for
      /// the session entity, whatever bEnable is.
      /// </summary>
      public static int StoreSetting(DataSet dSessionSet,int iSetting,bool bEnable, int iValue, int iTargetEntity, SqlConnection connection)
        {

            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
            {
                dSessionID = (decimal)0;
                iEntityID = 0;
                iUserID = -1;
            }
            int rows=0;

                DataSet dSettings=SettingsDataAdapter.GetSetting(dSessionSet,iSetting,iTargetEntity,connection);
                // Exactly one existing row means an update; any other count, including zero, takes
                // the insert path.
                if (dSettings.Tables[SettingsTableName].Rows.Count==1)
                {
                    DataRow r = dSettings.Tables[SettingsTableName].Rows[0];
                    r[SettingsNumericValueField]=iValue;
                    if (bEnable)
                    {
                        r[SettingsIsEnabledField]=1;
                    }
                    else
                    {
                        r[SettingsIsEnabledField]=0;
                    }
                    // UpdateSettings matches the row on its setting and entity_id, both of which
                    // came back from the database unchanged.
                    rows=SettingsDataAdapter.UpdateSettings(dSessionSet,dSettings,connection);
                }
                else
                {
                    // NewRow follows the schema that Fill loaded, so every settings column exists
                    // even when no row matched. string_value stays DBNull, whose ToString is
                    // empty, so InsertSetting stores an empty string for it.
                    DataRow r=dSettings.Tables[SettingsTableName].NewRow();
                    // On insert, a target of -1 stores the row under the session entity, and any
                    // other target is used as given.
                    if (iTargetEntity == -1)
                    {
                        r[SettingsEntityField]=iEntityID;
                    }
                    else
                    {
                        r[SettingsEntityField]=iTargetEntity;
                    }
                    r[SettingsSettingField]=iSetting;
                    r[SettingsNumericValueField]=iValue;
                    if (bEnable)
                    {
                        r[SettingsIsEnabledField]=1;
                    }
                    else
                    {
                        r[SettingsIsEnabledField]=0;
                    }
                    dSettings.Tables[SettingsTableName].Rows.Add(r);
                    rows=SettingsDataAdapter.InsertSetting(dSessionSet,dSettings,connection);
                }
            // Both tests use the session entity and the setting number, not the target. Storing
            // setting 0 from entity 0 therefore triggers the reset even when the target names
            // another entity.
            if(iEntityID == 0 && iSetting == 0)
            {
                UserDataAdapter.ResetPasswordExpirationDays();
            }
            // This runs after the write, so the lock row in settings is already saved when the
            // matching system_locks rows are deleted.
            if (iSetting == SettingSystemLock)
            {
               RemoveLock(dSessionSet,iEntityID,iSetting,connection);
            }
         
            return rows;
        }
      /// <summary>
      /// Deletes the system_locks rows whose lock_id is -9999 for one entity and returns how many
      /// were removed. It returns 0 when iSetting is not the lock setting or the delete fails.
      /// Errors are logged under the UpdateSetting label.
      /// </summary>
      private static int RemoveLock(DataSet dSessionSet, int iEntity, int iSetting,SqlConnection connection)
      {
         int rows=0;
         // Only the lock setting has lock rows to remove; any other number returns 0 without
         // touching the database.
         if (iSetting != SettingSystemLock)
         {
            return 0;
         }
   
         SqlDataAdapter dataAdapter=new SqlDataAdapter() ;
         string strCom="delete system_locks where lock_id=-9999 and entity_id=@Entity";
         SqlCommand command=new SqlCommand(strCom,connection) ;

         command.Parameters.Add("@Entity",SqlDbType.Int);
         command.Parameters["@Entity"].Value=iEntity.ToString();

         try
         {
            dataAdapter.DeleteCommand=command;

            dataAdapter.DeleteCommand.Connection=connection;
            // The delete runs through ExecuteNonQuery, which, unlike Fill, does not open the
            // connection by itself.
            dataAdapter.DeleteCommand.Connection.Open();

            rows=dataAdapter.DeleteCommand.ExecuteNonQuery();
            dataAdapter.DeleteCommand.Connection.Close();
         }
         catch(SqlException sqlexc) 
         {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strCom,s,"UpdateSetting",connection);
         }
         catch(ArgumentException exc) 
         {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"UpdateSetting",connection);
         }
         catch(Exception exc)
         {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"UpdateSetting",connection);
         }
            finally
		{
				connection.Close();
		}
                
         return rows;
      }
        /// <summary>
        /// Same insert-or-update as the numeric overload, but it writes strValue to string_value
        /// and forces numeric_value to 0 on both paths. Storing "abc" for setting 12 leaves that
        /// row with numeric 0 and string "abc". This overload has no password-expiry or lock side
        /// effects. The text is cut to 250 characters by the parameter size in InsertSetting and
        /// UpdateSettings.
        /// </summary>
        public static int StoreSetting(DataSet dSessionSet,int iSetting,bool bEnable, string strValue, int iTargetEntity, SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
            {
                dSessionID = (decimal)0;
                iEntityID = 0;
                iUserID = -1;
            }
            int rows=0;
            {
                DataSet dSettings=SettingsDataAdapter.GetSetting(dSessionSet,iSetting,iTargetEntity,connection);
                if (dSettings.Tables[SettingsTableName].Rows.Count==1)
                {
                    DataRow r = dSettings.Tables[SettingsTableName].Rows[0];
                    r[SettingsStringValueField]=strValue;
                    if (bEnable)
                    {
                        r[SettingsIsEnabledField]=1;
                    }
                    else
                    {
                        r[SettingsIsEnabledField]=0;
                    }
                    // The row therefore keeps no leftover number from an earlier numeric store of
                    // the same setting.
                    r[SettingsNumericValueField]=0;
                    rows=SettingsDataAdapter.UpdateSettings(dSessionSet,dSettings,connection);
                }
                else
                {
                    DataRow r = dSettings.Tables[SettingsTableName].NewRow();
                    r[SettingsSettingField]=iSetting;
                    r[SettingsStringValueField]=strValue;
                    if (bEnable)
                    {
                        r[SettingsIsEnabledField]=1;
                    }
                    else
                    {
                        r[SettingsIsEnabledField]=0;
                    }
                    if (iTargetEntity == -1)
                    {
                        r[SettingsEntityField]=iEntityID;
                    }
                    else
                    {
                        r[SettingsEntityField]=iTargetEntity;
                    }
                    r[SettingsNumericValueField]=0;
                    dSettings.Tables[SettingsTableName].Rows.Add(r);
                    rows=SettingsDataAdapter.InsertSetting(dSessionSet,dSettings,connection);
                }
            }
            return rows;
        }
      
        /// <summary>
        /// Inserts every row of the Settings table in insertSet, not only newly added ones, and
        /// returns the summed row count. It returns 0 at once when the first table has another name
        /// or the Settings table has no rows. Each column is turned into text and parsed with
        /// SqlInt32.Parse. A DBNull integer becomes an empty string that fails to parse, so that
        /// row is logged and skipped while the loop goes on.
        /// </summary>
        private static int InsertSetting(DataSet dSessionSet,DataSet insertSet,SqlConnection connection)
        {
            // Tables[0] must exist; a DataSet with no tables throws here, outside any try.
            if (insertSet.Tables[0].TableName != SettingsTableName)
            {
                return 0;
            }
            if (insertSet.Tables[SettingsTableName].Rows.Count == 0)
            {
                return 0;
            }
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            int rows=0;

            SqlDataAdapter dataAdapter=new SqlDataAdapter() ;
            string strCom="insert into settings(entity_id,setting,is_enabled,numeric_value,string_value) values (@Entity,@setting,@isEnabled,@numericValue,@stringValue)";
            SqlCommand command=new SqlCommand(strCom,connection) ;

            command.Parameters.Add("@setting",SqlDbType.Int);
            command.Parameters.Add("@numericValue",SqlDbType.Int);
            command.Parameters.Add("@isEnabled",SqlDbType.Int);
            // Text longer than 250 characters is cut to this size on the way to the server.
            command.Parameters.Add("@stringValue",SqlDbType.NVarChar,250);
            command.Parameters.Add("@Entity",SqlDbType.Int);

            foreach (DataRow row in insertSet.Tables[SettingsTableName].Rows)
            {
                try
                {
                    command.Parameters["@setting"].Value=SqlInt32.Parse(row[SettingsSettingField].ToString());
                    command.Parameters["@numericValue"].Value=SqlInt32.Parse(row[SettingsNumericValueField].ToString());
                    command.Parameters["@isEnabled"].Value=SqlInt32.Parse(row[SettingsIsEnabledField].ToString());
                    command.Parameters["@stringValue"].Value=new SqlString(row[SettingsStringValueField].ToString());
                    command.Parameters["@Entity"].Value=SqlInt32.Parse(row[SettingsEntityField].ToString());
                    // Each row opens and closes the connection around its own statement. The
                    // finally below closes it too, so the next row always starts from a closed
                    // connection.
                    dataAdapter.InsertCommand=command;
                    dataAdapter.InsertCommand.Connection=connection;
                    dataAdapter.InsertCommand.Connection.Open();
                        
                    rows=rows+dataAdapter.InsertCommand.ExecuteNonQuery();

                    dataAdapter.InsertCommand.Connection.Close();
                }
                catch(SqlException sqlexc) 
                {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strCom,s,"InsertSetting",connection);
                }
                catch(ArgumentException exc) 
                {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"InsertSetting",connection);
                }
                catch(Exception exc)
                {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"InsertSetting",connection);
                }
            finally
			{
				connection.Close();
			}
                }
            return rows;
        }
      /// <summary>
      /// Updates is_enabled, numeric_value and string_value for every row of the Settings table in
      /// updateSet, matching each row on setting and entity_id. It returns the summed count, and a
      /// row with no match adds 0. The guards, text parsing and per-row logging follow
      /// InsertSetting, with failures labelled UpdateSetting.
      /// </summary>
      private static int UpdateSettings(DataSet dSessionSet,DataSet updateSet,SqlConnection connection)
        {
            if (updateSet.Tables[0].TableName != SettingsTableName)
            {
                return 0;
            }
            if (updateSet.Tables[SettingsTableName].Rows.Count == 0)
            {
                return 0;
            }
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            int rows=0;

            SqlDataAdapter dataAdapter=new SqlDataAdapter() ;
          
            string strCom="update settings set is_enabled=@isEnabled,numeric_value=@numericValue,string_value=@stringValue WHERE setting=@setting and entity_id=@Entity";
            SqlCommand command=new SqlCommand(strCom,connection) ;
            command.Parameters.Add("@setting",SqlDbType.Int);
            command.Parameters.Add("@isEnabled",SqlDbType.Int);
            command.Parameters.Add("@numericValue",SqlDbType.Int);
            command.Parameters.Add("@stringValue",SqlDbType.NVarChar,250);
            command.Parameters.Add("@Entity",SqlDbType.Int);

            foreach (DataRow row in updateSet.Tables[SettingsTableName].Rows)
            {
                try
                {
                    command.Parameters["@setting"].Value=SqlInt32.Parse(row[SettingsSettingField].ToString());
                    command.Parameters["@isEnabled"].Value=SqlInt32.Parse(row[SettingsIsEnabledField].ToString());
                    command.Parameters["@numericValue"].Value=SqlInt32.Parse(row[SettingsNumericValueField].ToString());
                    command.Parameters["@stringValue"].Value=new SqlString(row[SettingsStringValueField].ToString());
                    command.Parameters["@Entity"].Value=SqlInt32.Parse(row[SettingsEntityField].ToString());

                    dataAdapter.UpdateCommand=command;
                    dataAdapter.UpdateCommand.Connection=connection;
                    dataAdapter.UpdateCommand.Connection.Open();
                    rows=rows+dataAdapter.UpdateCommand.ExecuteNonQuery();
                    dataAdapter.UpdateCommand.Connection.Close();
                }
                catch(SqlException sqlexc) 
                {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strCom,s,"UpdateSetting",connection);
                }
                catch(ArgumentException exc) 
                {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"UpdateSetting",connection);
                }
                catch(Exception exc)
                {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"UpdateSetting",connection);
                }
            finally
			{
				connection.Close();
			}
                }
            return rows;
        }
        /// <summary>
        /// Deletes by setting and entity_id for each row of deleteSet's Settings table, so only
        /// those two columns need values. It returns the total deleted, or 0 when the table-name or
        /// row-count guard fails. A row that throws is logged and skipped, and the remaining rows
        /// still run.
        /// </summary>
        public static int DeleteSetting(DataSet dSessionSet,DataSet deleteSet,SqlConnection connection)
        {
            if (deleteSet.Tables[0].TableName != SettingsTableName)
            {
                return 0;
            }
            if (deleteSet.Tables[SettingsTableName].Rows.Count == 0)
            {
                return 0;
            }
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            int rows=0;

            SqlDataAdapter dataAdapter=new SqlDataAdapter() ;
          
            string strCom="delete settings where setting=@setting and entity_id=@Entity";
            SqlCommand command=new SqlCommand(strCom,connection) ;
            command.Parameters.Add("@setting",SqlDbType.Int);
            command.Parameters.Add("@Entity",SqlDbType.Int);

            foreach (DataRow row in deleteSet.Tables[SettingsTableName].Rows)
            {
                try
                {
                    command.Parameters["@setting"].Value=SqlInt32.Parse(row[SettingsSettingField].ToString());
                    command.Parameters["@Entity"].Value=SqlInt32.Parse(row[SettingsEntityField].ToString());
                    dataAdapter.DeleteCommand=command;
                    dataAdapter.DeleteCommand.Connection=connection;
                    dataAdapter.DeleteCommand.Connection.Open();
                    rows=rows+dataAdapter.DeleteCommand.ExecuteNonQuery();
                    dataAdapter.DeleteCommand.Connection.Close();
                }
                catch(SqlException sqlexc) 
                {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strCom,s,"DeleteSetting",connection);
                }
                catch(ArgumentException exc) 
                {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"DeleteSetting",connection);
                }
                catch(Exception exc)
                {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"DeleteSetting",connection);
                }
            finally
			{
				connection.Close();
			}
                }
            return rows;
        }

        #endregion
        #region "System Lock/Version"
        /// <summary>
        /// Joins the entity-0 lock setting (-9999) with its message setting (-9998). lock_enabled
        /// and numeric_value come from the lock row, and message_enabled and string_value come from
        /// the message row. The inner join yields no row when either setting is missing at entity
        /// 0, so callers must treat an empty table as no lock data.
        /// </summary>
        public static DataSet CheckSystemLock(DataSet dSessionSet,  SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
            {
                dSessionID = (decimal)0;
                iEntityID = 0;
                iUserID = -1;
            }
              
            SqlDataAdapter dataAdapter=new SqlDataAdapter();
            DataSet table=new DataSet();
            string strSQL="";
            try
            {
               // s and x are the same settings table taken twice, once for each setting number,
               // and both are pinned to entity 0 through the join and the where clause.
               strSQL="select s.is_enabled lock_enabled, x.is_enabled message_enabled,s.numeric_value,x.string_value from settings s inner join settings x on s.entity_id=x.entity_id where s.entity_id=0  and s.setting=-9999 and x.setting=-9998" ;
               SqlCommand command=new SqlCommand(strSQL,connection) ;

               dataAdapter.SelectCommand=command; 
                   
               dataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey ;
               dataAdapter.Fill(table,SettingsTableName) ;
                   
            }
            catch(SqlException sqlexc) 
            {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strSQL,s,"CheckSystemLock",connection);
            }
            catch(ArgumentException exc) 
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"CheckSystemLock",connection);
            }
            catch(Exception exc)
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"CheckSystemLock",connection);
            }
            finally
			{
                if (connection != null)
                {
				    connection.Close();
                }
			}
            return table;
        }

        /// <summary>
        /// Looks up the version stored for the object name strVal and returns it as a decimal. It
        /// returns 0 when there is no row, the value is NULL or anything fails. When several rows
        /// match, the last one read wins. GetDecimal needs the column to be decimal. Any other type
        /// throws, is logged, and leaves the value at 0 or at a row read before.
        /// </summary>
        public static decimal CheckVersionsTable(DataSet dSessionSet, string strVal, SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
            {
                dSessionID = (decimal)0;
                iEntityID = 0;
                iUserID = -1;
            }
              
            SqlDataAdapter dataAdapter=new SqlDataAdapter();
            DataSet table=new DataSet();
            string strSQL="select version from versions where objectname=@Object" ;
            SqlCommand command=new SqlCommand(strSQL,connection);
            // Names longer than 24 characters are cut to this size before the lookup.
            command.Parameters.Add("@Object",SqlDbType.NVarChar,24);
            command.Parameters["@Object"].Value=new SqlString(strVal);

            dataAdapter.SelectCommand=command; 
            decimal iReturnValue=(decimal) 0;

            try
            {
                  
                dataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey ;
                dataAdapter.Fill(table,SettingsTableName) ;
            if (table.Tables.Count >0 && table.Tables[0].Rows.Count>0) 
            {
                // Reads back from the filled DataTable, not from the server.
                var r = table.Tables[0].CreateDataReader();

                try
                {
                    while (r.Read())
                    {
                        // A NULL version counts as 0.
                        iReturnValue = r.IsDBNull(0)? (decimal)0:r.GetDecimal(0);
                    }
                }
                catch(SqlException sqlexc) 
                {
				    string s = sqlexc.Message;
				    LogEvent(dSessionSet,strSQL,s,"CheckVersionsTable",connection);
                }
                catch(ArgumentException exc) 
                {
				    string s = exc.Message;
				    LogEvent(dSessionSet,strSQL,s,"CheckVersionsTable",connection);
                }
                catch(Exception exc)
                {
				    string s = exc.Message;
				    LogEvent(dSessionSet,strSQL,s,"CheckVersionsTable",connection);
                }
                finally
                {
                    if (r.IsClosed == false) r.Close();
                }

            }
            }
            catch(SqlException sqlexc) 
            {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strSQL,s,"CheckVersionsTable",connection);
            }
            catch(ArgumentException exc) 
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"CheckVersionsTable",connection);
            }
            catch(Exception exc)
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"CheckVersionsTable",connection);
            }
            finally
			{
				connection.Close();

			}
            return iReturnValue;
        }

        /// <summary>
        /// Builds a two-row About table. The Server row holds the executing assembly version and
        /// whether the process is 64-bit. The Database row holds the number CheckVersionsTable
        /// returns for a fixed object name. CheckVersionsTable turns its own failures into 0, so a
        /// failed lookup usually shows as 0. Unknown is set only when the call itself throws. The
        /// connection is closed afterwards.
        /// </summary>
        public static DataSet GetAboutProspero(DataSet dSessionSet, SqlConnection connection)
        {
            DataSet d = new DataSet();
            DataTable t = new DataTable(AboutTableName);
            DataColumn c= new DataColumn();
            // Type.GetType with this name yields the same type as typeof(string), so both columns
            // hold text.
            c.DataType = System.Type.GetType("System.String");
            c.ColumnName=AboutTableBitFieldName;
            c.ReadOnly=false;
            c.Unique=false;
            t.Columns.Add(c);
            c = new DataColumn();
            c.DataType = System.Type.GetType("System.String");
            c.ColumnName = AboutTableAboutFieldName;
            c.ReadOnly = false;
            c.Unique = false;
            t.Columns.Add(c);
            d.Tables.Add(t);

            DataRow r = t.NewRow();
            r[AboutTableBitFieldName] = "Server";
            if (Environment.Is64BitProcess)
            {
                r[AboutTableAboutFieldName] = "Prospero® Middle Tier, version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " (64-bit)";
            }
            else
            {
                r[AboutTableAboutFieldName] = "Prospero® Middle Tier, version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " (32-bit)";
            }
            t.Rows.Add(r);
            r = t.NewRow();
            r[AboutTableBitFieldName] = "Database";
            try
            {
                decimal iDatabaseVersion=CheckVersionsTable(dSessionSet, "prospero", connection);
                // Decimal ToString follows the current culture, so the decimal separator shown
                // depends on the server's settings.
                r[AboutTableAboutFieldName] = iDatabaseVersion.ToString();
            }
             catch(SqlException sqlexc) 
            {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,"",s,"CheckVersionsTable",connection);
                r[AboutTableAboutFieldName] = "Unknown";
            }
            catch(ArgumentException exc) 
            {
				string s = exc.Message;
				LogEvent(dSessionSet,"",s,"CheckVersionsTable",connection);
                r[AboutTableAboutFieldName] = "Unknown";
            }
            catch(Exception exc)
            {
				string s = exc.Message;
				LogEvent(dSessionSet,"",s,"CheckVersionsTable",connection);
                r[AboutTableAboutFieldName] = "Unknown";
            }
            finally
			{
				connection.Close();

			}
            t.Rows.Add(r);

            return d;
        }
        #endregion
        #region "Logs"
        /// <summary>
        /// Runs the stored procedure p_base.ClearHistoryItems for the session's entity and user
        /// with item_type 2. It returns the count ExecuteNonQuery reports for that procedure.
        /// bClearAll goes through as deleteAll 1 or 0 and deleteFromDate as a decimal; the
        /// procedure decides how to use them. An unparseable session returns 0 before any SQL runs,
        /// unlike the readers, which fall back to entity 0.
        /// </summary>
        public static int ClearEvents(DataSet dSessionSet, bool bClearAll, decimal deleteFromDate, SqlConnection connection)
        {
            int rows = 0;
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iUserID))
            {
                return 0 ;
            }
            string strSQL = "";
            SqlDataAdapter dataAdapter = new SqlDataAdapter();

            strSQL = "p_base.ClearHistoryItems";
            
            SqlCommand command = new SqlCommand(strSQL, connection);
            command.Parameters.Add("@deleteFromDate", SqlDbType.Decimal);
            // Precision 38 and scale 15 let the value carry up to 15 digits after the decimal
            // point.
            command.Parameters["@deleteFromDate"].Precision = 38;
            command.Parameters["@deleteFromDate"].Scale = 15;
            command.Parameters["@deleteFromDate"].Value = deleteFromDate;
            command.Parameters.Add("@deleteAll", SqlDbType.SmallInt);
            if (bClearAll)
            {
                command.Parameters["@deleteAll"].Value=1;
            }
            else
            {
                command.Parameters["@deleteAll"].Value=0;
            }
            command.Parameters.Add("@entity_id",SqlDbType.Int);
            command.Parameters.Add("@user_id",SqlDbType.Int);

            command.Parameters["@entity_id"].Value = iEntityID;
            command.Parameters["@user_id"].Value = iUserID;
            command.Parameters.Add("@item_type", SqlDbType.SmallInt);
            // item_type is the only value that differs from ClearActivities, which passes 1.
            command.Parameters["@item_type"].Value = 2;

            command.CommandType = CommandType.StoredProcedure;
            // A timeout of 0 lets the procedure run without a time limit.
            command.CommandTimeout = 0;

            dataAdapter.SelectCommand = command;
            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
 
            try
            {
                dataAdapter.DeleteCommand = command;
                dataAdapter.DeleteCommand.Connection = connection;
                dataAdapter.DeleteCommand.Connection.Open();
                rows = dataAdapter.DeleteCommand.ExecuteNonQuery();
               
            }
            catch (SqlException sqlexc)
            {
                string s = sqlexc.Message;
                LogEvent(dSessionSet, strSQL, s, "ClearEvents", connection);
            }
            catch (ArgumentException exc)
            {
                string s = exc.Message;
                LogEvent(dSessionSet, strSQL, s, "ClearEvents", connection);
            }
            catch (Exception exc)
            {
                string s = exc.Message;
                LogEvent(dSessionSet, strSQL, s, "ClearEvents", connection);
            }
            finally
            {
               dataAdapter.DeleteCommand.Connection.Close();
            }

            return rows;
         
        
        }
        /// <summary>
        /// Returns up to the 1000 newest events, joined to their entity name and user details, in a
        /// table named Events. A nonzero session entity limits the events to that entity. Entity 0
        /// adds a UNION of user_id -1 events from every entity instead, reported with username and
        /// fullname 'system' and an empty windows_id. CheckForOrphanedSessions runs first, inside
        /// the same try, so its errors are logged under GetEvents.
        /// </summary>
        public static DataSet GetEvents(DataSet dSessionSet, SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
            {
                dSessionID = (decimal)0;
                iEntityID = 0;
                iUserID = -1;
            }
              
            SqlDataAdapter dataAdapter=new SqlDataAdapter();
            DataSet table=new DataSet();
            string strSQL = "select TOP(1000) * from (select v.entity_id, event_date, feature, error_string, command_string, e.name, u.username,u.windows_id, u.fullname "+
                "from events v inner join entities e on e.entity_id=v.entity_id inner join users u on v.user_id=u.user_id ";
            // Entity 0 covers every entity because the filter is left out altogether, not because
            // anything matches 0.
            if (iEntityID != 0)
            {
                strSQL += " where e.entity_id=@entity_id";
            }
            else
            {
                // UNION drops duplicate rows across both branches, and the first branch's column
                // names name the merged result.
                strSQL += " union select v.entity_id, event_date, feature, error_string, command_string, e.name, 'system','', 'system' "+
                "from events v inner join entities e on e.entity_id=v.entity_id where v.user_id=-1";
            }
            // The outer TOP(1000) applies after the union, so the limit covers user and system
            // events together, newest first.
            strSQL += ") x order by event_date desc";


            SqlCommand command=new SqlCommand(strSQL,connection);   
              
            dataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey ;
          
            try
            {
                CheckForOrphanedSessions(connection);
                command.Parameters.Add("@entity_id",SqlDbType.Int);
                command.Parameters["@entity_id"].Value=iEntityID;
            
                dataAdapter.SelectCommand=command; 
                dataAdapter.Fill(table,EventLogTableName);
            }
            catch(SqlException sqlexc) 
            {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetEvents",connection);
            }
            catch(ArgumentException exc) 
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetEvents",connection);
            }
            catch(Exception exc)
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetEvents",connection);
            }
            finally
			{
				connection.Close();
			}

            return table;
        }


        /// <summary>
        /// Makes the same stored procedure call as ClearEvents but with item_type 1 and the
        /// ClearActivities label. An unparseable session again returns 0 before any SQL runs.
        /// </summary>
        public static int ClearActivities(DataSet dSessionSet, bool bClearAll, decimal deleteFromDate, SqlConnection connection)
        {
            int rows = 0;
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iUserID))
            {
                return 0 ;
            }
            string strSQL = "";
            SqlDataAdapter dataAdapter = new SqlDataAdapter();

            strSQL = "p_base.ClearHistoryItems";
            
            SqlCommand command = new SqlCommand(strSQL, connection);
            command.Parameters.Add("@deleteFromDate", SqlDbType.Decimal);
            command.Parameters["@deleteFromDate"].Precision = 38;
            command.Parameters["@deleteFromDate"].Scale = 15;
            command.Parameters["@deleteFromDate"].Value = deleteFromDate;
            command.Parameters.Add("@deleteAll", SqlDbType.SmallInt);
            if (bClearAll)
            {
                command.Parameters["@deleteAll"].Value=1;
            }
            else
            {
                command.Parameters["@deleteAll"].Value=0;
            }
            command.Parameters.Add("@entity_id",SqlDbType.Int);
            command.Parameters.Add("@user_id",SqlDbType.Int);

            command.Parameters["@entity_id"].Value = iEntityID;
            command.Parameters["@user_id"].Value = iUserID;
            command.Parameters.Add("@item_type", SqlDbType.SmallInt);
            command.Parameters["@item_type"].Value = 1;

            command.CommandType = CommandType.StoredProcedure;
            command.CommandTimeout = 0;

            dataAdapter.SelectCommand = command;
            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
 
            try
            {
                dataAdapter.DeleteCommand = command;
                dataAdapter.DeleteCommand.Connection = connection;
                dataAdapter.DeleteCommand.Connection.Open();
                rows = dataAdapter.DeleteCommand.ExecuteNonQuery();
               
            }
            catch (SqlException sqlexc)
            {
                string s = sqlexc.Message;
                LogEvent(dSessionSet, strSQL, s, "ClearActivities", connection);
            }
            catch (ArgumentException exc)
            {
                string s = exc.Message;
                LogEvent(dSessionSet, strSQL, s, "ClearActivities", connection);
            }
            catch (Exception exc)
            {
                string s = exc.Message;
                LogEvent(dSessionSet, strSQL, s, "ClearActivities", connection);
            }
            finally
            {
               connection.Close();
            }

            return rows;
        }
        /// <summary>
        /// Returns up to the 1000 newest activities for the session entity, or for every entity
        /// plus user -1 activities when the entity is 0, in a table named Activities. The query
        /// replaces the numeric activity_id with text: 0 Viewed, 1 Created, 2 Updated, 3 Deleted,
        /// any other value Unknown. A row with activity_id 2 therefore comes back as Updated.
        /// username comes from the activities row, and windows_id and fullname come from users, or
        /// are '' and 'system' for user -1.
        /// </summary>
        public static DataSet GetActivities(DataSet dSessionSet, SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
            {
                dSessionID = (decimal)0;
                iEntityID = 0;
                iUserID = -1;
            }
              
            SqlDataAdapter dataAdapter=new SqlDataAdapter();
            DataSet table=new DataSet();
            // The CASE is repeated in the union branch so that both halves return text in the
            // activity_id column.
            string strSQL = "select TOP(1000) * from "+
                "(select a.entity_id, activity_date,"+
                    "case a.activity_id when 0 then 'Viewed' when 1 then 'Created' when 2 then 'Updated' when 3 then 'Deleted' else 'Unknown' end as activity_id, "+
                    "feature, activity_string1,activity_string2, e.name, a.username,u.windows_id, u.fullname from activities a inner join entities e on "+
                    "e.entity_id=a.entity_id inner join users u on a.user_id=u.user_id ";
            if (iEntityID != 0)
            {
                strSQL += " where e.entity_id=@entity_id";
            }
            else
            {
                strSQL += " union select a.entity_id, activity_date, "+
                    "case a.activity_id when 0 then 'Viewed' when 1 then 'Created' when 2 then 'Updated' when 3 then 'Deleted' else 'Unknown' end as activity_id, "+
                    "feature, activity_string1, activity_string2, e.name, a.username,'', 'system' "+
                    "from activities a inner join entities e on e.entity_id=a.entity_id where a.user_id=-1 ";
            }
            strSQL += ") x order by activity_date desc";
            SqlCommand command=new SqlCommand(strSQL,connection);   
              
            dataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey ;
            try
            {
                CheckForOrphanedSessions(connection);
                command.Parameters.Add("@entity_id",SqlDbType.Int);
                command.Parameters["@entity_id"].Value=iEntityID;
            
                dataAdapter.SelectCommand=command; 
                dataAdapter.Fill(table,ActivityLogTableName);
            }
            catch(SqlException sqlexc) 
            {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetActivities",connection);
            }
            catch(ArgumentException exc) 
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetActivities",connection);
            }
            catch(Exception exc)
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetActivities",connection);
            }
            finally
			{
				connection.Close();
			}

            return table;
        }

        #endregion
        #region "Preferences"

        /// <summary>
        /// Returns the session user's user_preferences rows ordered by setting_id, using user -1
        /// after a failed session parse. The table is named by SettingsTableName, but
        /// StoreUserPreferences requires the name preferences. A result sent back for saving must
        /// be renamed first, or StoreUserPreferences returns 0.
        /// </summary>
        public static DataSet GetUserPreferences(DataSet dSessionSet, SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
            {
                dSessionID = (decimal)0;
                iEntityID = 0;
                iUserID = -1;
            }
              
            SqlDataAdapter dataAdapter=new SqlDataAdapter();
            DataSet table=new DataSet();
            string strSQL="";
            try
            {
               strSQL="select * from user_preferences where user_id=@user order by setting_id" ;
               SqlCommand command=new SqlCommand(strSQL,connection) ;

               command.Parameters.Add("@user",SqlDbType.Int);
               command.Parameters["@user"].Value=iUserID;
                      
               dataAdapter.SelectCommand=command; 
               dataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey ;
               dataAdapter.Fill(table,SettingsTableName) ;
            }
            catch(SqlException sqlexc) 
            {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetUserPreferences",connection);
            }
            catch(ArgumentException exc) 
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetUserPreferences",connection);
            }
            catch(Exception exc)
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetUserPreferences",connection);
            }
            finally
			{
                if (connection != null)
                {
				    connection.Close();
                }
			}

            return table;
        }

        /// <summary>
        /// Runs the stored procedure p_base.GetUserDashboard with the session user and entity, plus
        /// iType and iRole as small integers. Fill stores its result set under the name
        /// MyDashboard, and any further result sets get numbered names. Errors are logged under the
        /// GetUserDashboard label, and the DataSet is still returned.
        /// </summary>
        public static DataSet GetDashboard(DataSet dSessionSet, int iType, int iRole, SqlConnection connection)
            {
                GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
                decimal dSessionID;
                int iEntityID;
                int iUserID;

                if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
                {
                    dSessionID = (decimal)0;
                    iEntityID = 0;
                    iUserID = -1;
                }
              
               SqlDataAdapter dataAdapter=new SqlDataAdapter();
               DataSet table=new DataSet();
               string strSQL="";
               try
               {
                   strSQL="p_base.GetUserDashboard" ;
                   SqlCommand command=new SqlCommand(strSQL,connection) ;
                   command.CommandType = CommandType.StoredProcedure;
                   command.Parameters.Add("@user",SqlDbType.Int);
                  
                   command.Parameters["@user"].Value=iUserID;

                   command.Parameters.Add("@entity_id",SqlDbType.Int);
                  
                   command.Parameters["@entity_id"].Value=iEntityID;

                   command.Parameters.Add("@type",SqlDbType.SmallInt);

                   command.Parameters["@type"].Value = iType;
                   command.Parameters.Add("@role",SqlDbType.SmallInt);

                   command.Parameters["@role"].Value = iRole;
                   
                   dataAdapter.SelectCommand=command; 
                   dataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey ;
                   dataAdapter.Fill(table,DashboardTablename) ;
               }
               catch(SqlException sqlexc) 
               {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetUserDashboard",connection);
               }
               catch(ArgumentException exc) 
               {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetUserDashboard",connection);
               }
               catch(Exception exc)
               {
				string s = exc.Message;
				LogEvent(dSessionSet,strSQL,s,"GetUserDashboard",connection);
               }
               finally
			{
                if (connection != null)
                {   
                    connection.Close();
                }
			}

               return table;
            }
       
        /// <summary>
        /// Replaces the session user's dashboard at the session entity. It deletes that user's
        /// user_dashboard rows for the entity, logs a Save Quick Launch update activity, then
        /// inserts each row of dDashboard's MyDashboard table. The returned count adds deleted rows
        /// to inserted ones, so deleting 3 and inserting 2 returns 5. The delete runs outside any
        /// try, so its failure reaches the caller before anything is inserted. Each insert failure
        /// is logged and skipped.
        /// </summary>
        public static int SaveDashboard(DataSet dSessionSet,int iType,DataSet dDashboard, SqlConnection connection)
            {
                GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
                decimal dSessionID;
                int iEntityID;
                int iUserID;

                if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserID))
                {
                    dSessionID = (decimal)0;
                    iEntityID = 0;
                    iUserID = -1;
                }
                int rows = 0;
                // The delete is not limited by dashboard_type, so rows of every type for this user
                // and entity are removed before the new set is written.
                string strSQL = "delete user_dashboard where entity_id=@entity_id and user_id=@user_id";
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand command = new SqlCommand(strSQL, connection);
                command.Parameters.Add("@entity_id", SqlDbType.Int);

                command.Parameters["@entity_id"].Value = iEntityID;
                command.Parameters.Add("@user_id", SqlDbType.Int);

                command.Parameters["@user_id"].Value = iUserID;

                dataAdapter.DeleteCommand = command;
                dataAdapter.DeleteCommand.Connection = connection;
                dataAdapter.DeleteCommand.Connection.Open();

                rows = dataAdapter.DeleteCommand.ExecuteNonQuery();
                dataAdapter.DeleteCommand.Connection.Close();

                // The activity is logged right after the delete and before any insert, so it is
                // recorded even if every insert then fails.
                GarvizaDataAdapter.LogActivity(dSessionSet, "Save Quick Launch", (int)Audit_Item_Type.Update, connection, false);


                // The command object and its two parameters carry over from the delete. Only the
                // text changes, and the remaining parameters are added once, before the loop.
                strSQL = "insert into user_dashboard (entity_id,user_id,report_id,dashboard_id,dashboard_type,source,use_latest,u.tile_size) values (@entity_id,@user_id,@report_id,@dashboard_id,@type,@source,@use_latest,@tile_size)";
                command.CommandText = strSQL;
                command.Parameters.Add("@report_id", SqlDbType.Int);
                command.Parameters.Add("@dashboard_id", SqlDbType.Int);
                command.Parameters.Add("@source", SqlDbType.SmallInt);
                command.Parameters.Add("@use_latest", SqlDbType.SmallInt);
                command.Parameters.Add("@type", SqlDbType.SmallInt);
                command.Parameters.Add("@tile_size", SqlDbType.SmallInt);
                int iPosition = 0;

                foreach (DataRow row in dDashboard.Tables[DashboardTablename].Rows)
                {
                    try
                    {
                        // Rows with report_id -1 are skipped without using a position, so rows
                        // with report ids 7, -1 and 9 are stored at positions 0 and 1.
                        if (SqlInt32.Parse(row[DashboardReportIDField].ToString())==-1)
                        {
                            continue;
                        }
                        command.Parameters["@report_id"].Value = SqlInt32.Parse(row[DashboardReportIDField].ToString());

                        command.Parameters["@dashboard_id"].Value = iPosition;

                        // source, use_latest, type and tile_size are parsed as 16-bit values. A
                        // number outside that range throws, is logged, and drops the row.
                        command.Parameters["@source"].Value = SqlInt16.Parse(row[DashboardReportSourceField].ToString());
                        command.Parameters["@use_latest"].Value = SqlInt16.Parse(row[DashboardReportUseLatestField].ToString());
                        command.Parameters["@type"].Value = SqlInt16.Parse(row[DashboardTypeField].ToString());

                        command.Parameters["@tile_size"].Value = SqlInt16.Parse(row[DashboardTileSizeField].ToString());

                        dataAdapter.InsertCommand = command;
                        dataAdapter.InsertCommand.Connection = connection;
                        // Open throws on an already open connection, hence the state check. The
                        // finally below closes the connection after every row anyway.
                        if (dataAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            dataAdapter.InsertCommand.Connection.Open();
                        }

                        rows = rows + dataAdapter.InsertCommand.ExecuteNonQuery();

                        dataAdapter.InsertCommand.Connection.Close();
                        // The position advances only after a successful insert, so a failed row
                        // leaves no gap in dashboard_id.
                        iPosition ++;
                    }
                    catch (SqlException sqlexc)
                    {
                        string s = sqlexc.Message;
                        LogEvent(dSessionSet, strSQL, s, "SaveDashboard", connection);
                    }
                    catch (ArgumentException exc)
                    {
                        string s = exc.Message;
                        LogEvent(dSessionSet, strSQL, s, "SaveDashboard", connection);
                    }
                    catch (Exception exc)
                    {
                        string s = exc.Message;
                        LogEvent(dSessionSet, strSQL, s, "SaveDashboard", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                return rows;
            }
      /// <summary>
      /// Saves each row of the preferences table for the session user. An update is tried first,
      /// and when it changes no row the same values are inserted. It returns 0 at once when the
      /// first table is not named preferences or has no rows. The user id always comes from the
      /// session, never from the rows. A row that fails to parse or execute is logged with the
      /// statement that was running and skipped.
      /// </summary>
      public static int StoreUserPreferences(DataSet dSessionSet,DataSet dPreferences, SqlConnection connection)
            {
                int rows=0;

                if (dPreferences.Tables[0].TableName != PreferencesTableName)
                {
                    return 0;
                }
                if (dPreferences.Tables[PreferencesTableName].Rows.Count == 0)
                {
                    return 0;
                }
                GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
                decimal dSessionID;
                int iEntityID;
                int iUserID;

                if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID, out iEntityID,out iUserID))
                {
                    dSessionID = (decimal)0;
                    iEntityID = 0;
                    iUserID = -1;
                }
                SqlDataAdapter dataAdapter=new SqlDataAdapter() ;
                // setting_item is both set and matched from one parameter, so the update can only
                // change setting_value of an existing (user, setting_id, setting_item) row.
                string strUpd="update user_preferences set setting_item=@setting_item, setting_value=@setting_value WHERE user_id=@user and setting_id=@setting_id and setting_item=@setting_item" ;
                // The insert lists no columns, so the values must follow the table's column order:
                // user, setting_id, setting_item, setting_value.
                string strInsert="insert into user_preferences values(@user,@setting_id,@setting_item,@setting_value)" ;
                string strCom = strUpd;
                SqlCommand command=new SqlCommand(strCom,connection) ;
                command.Parameters.Add("@setting_item",SqlDbType.Int);
                command.Parameters.Add("@setting_value",SqlDbType.Int);
                command.Parameters.Add("@user",SqlDbType.Int);
                command.Parameters.Add("@setting_id",SqlDbType.Int);

                foreach (DataRow row in dPreferences.Tables[PreferencesTableName].Rows)
                {
                    // Reset for each row, because the previous row may have switched to the insert
                    // text.
                    strCom = strUpd;
                    try
                    {
                        command.Parameters["@setting_item"].Value=SqlInt32.Parse(row[PreferencesSettingItemField].ToString());
                        command.Parameters["@setting_value"].Value=SqlInt32.Parse(row[PreferencesSettingValueField].ToString());
                        command.Parameters["@user"].Value=iUserID;
                        command.Parameters["@setting_id"].Value=SqlInt32.Parse(row[PreferencesSettingIdField].ToString());
                        
                        dataAdapter.UpdateCommand=command;
                        dataAdapter.UpdateCommand.CommandText = strCom;

                        dataAdapter.UpdateCommand.Connection=connection;
                        dataAdapter.UpdateCommand.Connection.Open();
                        // A result of 0 means no row matched, and that switches this row to the
                        // insert.
                        if (dataAdapter.UpdateCommand.ExecuteNonQuery()==0)
                        {
                            // Assigning strCom as well means a failure in the insert is logged
                            // with the insert text.
                            dataAdapter.UpdateCommand.CommandText = strCom=strInsert;
                            dataAdapter.UpdateCommand.ExecuteNonQuery();
                        }
                        dataAdapter.UpdateCommand.Connection.Close();
                    }
                    catch(SqlException sqlexc) 
                    {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strCom,s,"StoreUserPreferences",connection);
                    }
                    catch(ArgumentException exc) 
                    {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"StoreUserPreferences",connection);
                    }
                    catch(Exception exc)
                    {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"StoreUserPreferences",connection);
                    }
            finally
			{
				connection.Close();
			}
                }
                return rows;
            }
        #endregion
        #region "MyTrac"

        /// <summary>
        /// Builds a URL-encoded query string for a bug submission from the first row of the
        /// report's BugReport table, without querying the database. The description is followed,
        /// with no separator, by a fixed middle-tier version text with the process bitness, then "
        /// on ", then whatever NativeMethods.Calculate writes for the key WinVer into a
        /// 5000-character buffer. HttpUtility.UrlEncode turns spaces into +, so the subject "Save
        /// fails" becomes Save+fails. The connection is not closed here.
        /// </summary>
        public static string PrepareFeedbackSubmission(DataSet dSessionSet, DataSet dReport, SqlConnection connection)
        {
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID, out iEntityID,out iUserID))
            {
                dSessionID = (decimal)0;
                iEntityID = 0;
                iUserID = -1;
            }
            // Only the first row is used; further rows are ignored.
            DataRow row = dReport.Tables[BugReportTableName].Rows[0];
            string strListingSubject = row[BugReportSubjectField].ToString(); 
            string strListingDescription = row[BugReportDescriptionField].ToString();
            if (Environment.Is64BitProcess)
            {
                strListingDescription += "Prospero® Middle Tier, version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " (64-bit)";
            }
            else
            {
                strListingDescription += "Prospero® Middle Tier, version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " (32-bit)";
            }
            strListingDescription += " on ";
            StringBuilder IDs = new StringBuilder("", 5000);
            NativeMethods.Calculate("WinVer", IDs, 5000);
            strListingDescription += IDs.ToString();
            string strBugType = row[BugReportTypeField].ToString();

            // Each supplied text is URL-encoded, so an & or = inside it cannot split the
            // name=value pairs.
            string username=HttpUtility.UrlEncode(ServiceUsername);
            string password = HttpUtility.UrlEncode(ServicePassword);
            // Convert.ToString of the constant yields plain digits, which need no encoding.
            string project= Convert.ToString(projectid);
            string subject = HttpUtility.UrlEncode(strListingSubject);
            string bugtype = HttpUtility.UrlEncode(strBugType);
            string comments = HttpUtility.UrlEncode(strListingDescription);
            string returl = "username=" + username +
                "&password=" + password +
                "&projectid=" + project +
                "&short_desc=" + subject +
                "&$CATEGORY$=" + bugtype +
                "&comment=" + comments;

            return returl;

        }
        /// <summary>
        /// Inserts one bug_reports row with the session entity and user, the iBugReport id and the
        /// report subject as title, and the date computed on the server. The values are positional,
        /// so they must match the table's column order. The title is cut to 200 characters by its
        /// parameter size. The report row is read before the try, so a missing or empty BugReport
        /// table throws to the caller, while insert failures are logged under SubmitABug.
        /// </summary>
        public static int SubmitABug(DataSet dSessionSet, DataSet dReport, int iBugReport, SqlConnection connection)
        {
            int rows=0;
            GarvizaDataAdapter.KeepAlive(dSessionSet,connection); //keep alive the session
            decimal dSessionID;
            int iEntityID;
            int iUserID;

            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet,out dSessionID, out iEntityID,out iUserID))
            {
                dSessionID = (decimal)0;
                iEntityID = 0;
                iUserID = -1;
            }
            DataRow row = dReport.Tables[BugReportTableName].Rows[0];

            SqlDataAdapter dataAdapter=new SqlDataAdapter() ;
            string strCom="insert into bug_reports values (@entity_id,@user_id,@bug_report_id,@title,GETDATE()-2)" ;
           
            SqlCommand command=new SqlCommand(strCom,connection) ;
            command.Parameters.Add("@entity_id",SqlDbType.Int);
            command.Parameters.Add("@user_id",SqlDbType.Int);
            command.Parameters.Add("@bug_report_id",SqlDbType.Int);
            command.Parameters.Add("@title",SqlDbType.NVarChar,200);
            try
            {
                command.Parameters["@entity_id"].Value=iEntityID;
                command.Parameters["@user_id"].Value=iUserID;
                command.Parameters["@bug_report_id"].Value=iBugReport;
                command.Parameters["@title"].Value=new SqlString(row[BugReportSubjectField].ToString());
                
                dataAdapter.InsertCommand = command;
                dataAdapter.InsertCommand.CommandText=strCom;

                dataAdapter.InsertCommand.Connection=connection;
                dataAdapter.InsertCommand.Connection.Open();
                        
                dataAdapter.InsertCommand.ExecuteNonQuery();

                dataAdapter.InsertCommand.Connection.Close();

            }
            catch(SqlException sqlexc) 
            {
				string s = sqlexc.Message;
				LogEvent(dSessionSet,strCom,s,"SubmitABug",connection);
            }
            catch(ArgumentException exc) 
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"SubmitABug",connection);
            }
            catch(Exception exc)
            {
				string s = exc.Message;
				LogEvent(dSessionSet,strCom,s,"SubmitABug",connection);
            }
            finally
			{
				connection.Close();
			}
            return rows;
        }
        #endregion
    }
}
