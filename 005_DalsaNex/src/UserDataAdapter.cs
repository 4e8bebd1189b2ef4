/*
 * Reads and writes user accounts, per-entity user settings, sessions, pending messages, segment
 * assignments and dashboard rows in a SQL Server database through static methods that all use the
 * SqlConnection passed in by the caller. Most public methods decode the caller's session DataSet
 * with ParseSessionSet and call KeepAlive. They then run parameterized SQL or a stored procedure
 * and close the connection in a finally block, logging failures through LogEvent instead of
 * throwing. Write methods take a DataSet whose first table name selects the operation and whose
 * rows carry a status column compared with DBActionType, so one set can mix inserts, updates and
 * deletes. Password and Windows id values are written through NativeMethods.Mask, and sce_code
 * separates masked rows (1) from raw rows (0). Every login first calls UpdateEncryption to convert
 * raw rows before it checks credentials.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;

namespace DalsaNex
{
	/// <summary>
	/// Holds only static members; the only state this class keeps between calls is the cached
	/// PasswordExpirationDays, and every method works on the connection it receives.
	/// </summary>
	public sealed class UserDataAdapter : GarvizaDataAdapter
	{

		/// <summary>
		/// Name Fill gives to user result tables; it is also the first-table name that InsertUsers,
		/// UpdateUsers, DeleteUsers and SetDashboard require before doing anything.
		/// </summary>
		private const string UsersTableName = "Users";
		private const string UsersUserNameField = "username";
		private const string UsersFullNameField = "fullname";
		/// <summary>
		/// Column holding the stored password value; this class only ever writes it masked, and
		/// login checks match it masked or raw depending on sce_code.
		/// </summary>
		private const string UsersPasswordField = "sc";
		private const string UsersEmailField = "email";
private const string UsersUserIdField = "user_id";
private const string UsersPasswordLastUpdatedField = "pw_last_updated";
private const string UsersPasswordExpiredField = "pw_expired";
private const string UsersWindowsIdField = "windows_id";
/// <summary>
/// Name of the literal 0 column added to user result sets; callers set it to a DBActionType value
/// to choose what the write methods do with each row.
/// </summary>
private const string UsersRecordStatusField = "status";
/// <summary>
/// Column that is 1 once sc and windows_id hold masked values and 0 while they are raw;
/// UpdateEncryption moves rows from 0 to 1.
/// </summary>
private const string UsersSCECodeField = "sce_code";
private const string UserLicenseTypeField = "license_type";

		/// <summary>
		/// Table name a caller uses to request a password change instead of a user edit;
		/// UpdateUsers and SetDashboard route a set with this first table to UpdatePassword.
		/// </summary>
		private const string UsersSCTableName = "PasswordTable";
		/// <summary>
		/// Columns of the PasswordTable row: the requestor's current password, checked by
		/// CheckUser, and the replacement, stored by UpdatePassword.
		/// </summary>
		private const string UsersSCOldName ="OldPassword";
		private const string UsersSCNewName ="NewPassword";

		private const string UserEntityTableName = "UserEntity";
		private const string UserEntityEntityIDField = "entity_id";
private const string UserEntityMessageField = "message";
private const string UserEntityRoleField = "role_id";
private const string UserEntityDisabledField= "disabled";
		private const string UserEntityReadOnlyField = "readonly";
		private const string UserEntityUserIdField = "user_id";
private const string UserEntityLastLoginField = "last_login";
private const string UserEntityLastLogoutField = "last_logout";
private const string UserEntityRecordStatusField = "status";

private const string DashboardTableName= "dashboard";

private const string CurrentUsersTableName= "CurrentUsers";
private const string UserMappingTableName = "UserMapping";
/// <summary>
/// Column in userentity that GetUsersWithLogin requires to be nonzero, so a user not mapped to the
/// entity gets no row at login.
/// </summary>
private const string UserMappingMappedField = "mapped";
private const string LockMessageTable = "LockMessage";
private const string LockMessageField = "message";
/// <summary>
/// Role stored when UpdateUserMapping clears a mapping; GetUsers with bMappedOnly filters on the
/// same value written as a literal.
/// </summary>
private const int UserUnassignedRoleID = -3;
private const string UserAssignmentRecordStatusField = "status";
private const string UserAssignmentTableName="UserAssignments";

		/// <summary>
		/// Prevents instances; callers use the class only through its static members.
		/// </summary>
		private UserDataAdapter()
		{
		}

		/// <summary>
		/// Sets the cache back to its unloaded state, so the next UpdateUserPasswordExpiration call
		/// rereads the setting from the database.
		/// </summary>
		public static void ResetPasswordExpirationDays()
		{
			PasswordExpirationDays=-1;
		}

		/// <summary>
		/// Marks iUser's password as expired when it is older than the configured number of days.
		/// The day count is read once from settings (entity 0, setting 0) into
		/// PasswordExpirationDays and reused by later calls until ResetPasswordExpirationDays
		/// clears it. Errors are logged and never thrown to the caller.
		/// </summary>
		private static void UpdateUserPasswordExpiration(int iUser,System.Data.SqlClient.SqlConnection connection)
		{
			string strSQL;
			SqlDataAdapter myCommand;
			SqlCommand mySelectCommand;
			DataSet myDataSet;


			// Negative ids come from a failed CheckLogin; nothing is updated for them.
			if (iUser<0)
				return;
			// -1 means the setting is not cached yet; a read that throws leaves it at -1, so the
			// query is repeated on the next call.
			if (PasswordExpirationDays<0)
			{
				myCommand=new SqlDataAdapter();
				// The product is 0 when the setting is disabled, so a disabled setting and a zero
				// day count both turn expiration off.
				strSQL="select numeric_value*is_enabled from settings where entity_id=0 and setting=0";
				mySelectCommand=new SqlCommand(strSQL,connection);
				myCommand.SelectCommand=mySelectCommand;
				myDataSet=new DataSet();
				myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                // Fill opens a closed connection itself and closes it again, so no explicit Open
                // is needed for this select.
                myCommand.Fill(myDataSet, UsersTableName);
				if (myDataSet.Tables.Count > 0 && myDataSet.Tables[0].Rows.Count > 0)
				{
					// The reader walks the filled DataTable in memory, not the server; if several
					// settings rows matched, the last one read sets the cache.
					DbDataReader myReader = myDataSet.Tables[0].CreateDataReader();
					try
					{
						while (myReader.Read())
						{
							try
							{
								// A NULL product caches 0; a value that is not an Int32 throws, is
								// logged, and leaves the cache at -1.
								PasswordExpirationDays= myReader.IsDBNull(0) ? 0 : (int)myReader.GetInt32(0);
							}
							catch (SqlException e)
							{ 
								string strErrMsg=e.Message;
                                LogEvent(0,-1,strSQL,strErrMsg,"UpdateUserPasswordExpiration",connection);
							}
							catch (ArgumentException e)     
							{
								string strErrMsg=e.Message;
                                LogEvent(0,-1,strSQL,strErrMsg,"UpdateUserPasswordExpiration",connection);
							}
							catch (Exception e)     
							{
								string strErrMsg=e.Message;
                                LogEvent(0,-1,strSQL,strErrMsg,"UpdateUserPasswordExpiration",connection);
							}
							finally
							{
								// Closes the connection after each cached row; the update below
								// opens it again explicitly.
								connection.Close();
							}
						}
					}
					catch (SqlException e)
					{ 
						string strErrMsg=e.Message;
                        LogEvent(0,-1,strSQL,strErrMsg,"UpdateUserPasswordExpiration",connection);
					}
					catch (ArgumentException e)     
					{
						string strErrMsg=e.Message;
                        LogEvent(0,-1,strSQL,strErrMsg,"UpdateUserPasswordExpiration",connection);
					}
					catch (Exception e)     
					{
						string strErrMsg=e.Message;
                        LogEvent(0,-1,strSQL,strErrMsg,"UpdateUserPasswordExpiration",connection);
					}
					finally
					{
						if (!myReader.IsClosed)
							myReader.Close();
					}
				}
				else
					PasswordExpirationDays = 0;
			}
			if (PasswordExpirationDays > 0)  
			{
				// With 90 days cached, a user whose pw_last_updated is 100 days old gives DATEDIFF
				// 100 > 90 and gets pw_expired=1; at exactly 90 days nothing changes. Users with a
				// non-empty windows_id are never expired by this statement.
				strSQL="update users set pw_expired=1 WHERE user_id=@user_id and (windows_id is null or windows_id='') and DATEDIFF(d,pw_last_updated,GETDATE())>@PassExpireDays";
				try 
				{
					myCommand=new SqlDataAdapter();
					mySelectCommand=new SqlCommand(strSQL,connection);

					mySelectCommand.Parameters.Add("@user_id",SqlDbType.Int);
					mySelectCommand.Parameters["@user_id"].Value =iUser;

					mySelectCommand.Parameters.Add("@PassExpireDays",SqlDbType.Int);
					mySelectCommand.Parameters["@PassExpireDays"].Value =PasswordExpirationDays;
			
					myCommand.UpdateCommand=mySelectCommand;
					myCommand.UpdateCommand.Connection = connection;
					// The select path left connection handling to Fill, so the update must open
					// the connection itself.
					myCommand.UpdateCommand.Connection.Open();
					myCommand.UpdateCommand.ExecuteNonQuery();
					myCommand.UpdateCommand.Connection.Close();
					return;
				}
				catch(SqlException e) {LogEvent(0,-1,strSQL,e.Message,"UpdateUserPasswordExpiration",connection);}
				catch (ArgumentException e)     {LogEvent(0,-1,strSQL,e.Message,"UpdateUserPasswordExpiration",connection);}
				catch (Exception e)     {LogEvent(0,-1,strSQL,e.Message,"UpdateUserPasswordExpiration",connection);}
				finally
				{
					connection.Close();
				}
			}
		}

		/// <summary>
		/// Converts every user row with sce_code 0 to masked form. For each row it masks the
		/// password read at ordinal 4 and the windows_id at ordinal 1, writes both and sets
		/// sce_code to 1, keyed by the user id at ordinal 0. These ordinals follow the column order
		/// that select * returns from users. Each row's update has its own try, so a failure is
		/// logged and the loop moves to the next row. CheckLogin calls this before every login.
		/// </summary>
		public static void UpdateEncryption(System.Data.SqlClient.SqlConnection connection)
		{
			string strSQL;
			SqlDataAdapter myCommand;
			SqlCommand mySelectCommand,myUpdateCommand;
			DataSet myDataSet;
 			// Capacity 5000 matches the buffer length passed to NativeMethods.Mask for the masked
 			// output.
 			StringBuilder builder=new StringBuilder("",5000);
 			StringBuilder windows_id_builder=new StringBuilder("",5000);
			
			myCommand=new SqlDataAdapter();
			strSQL="select * from users where sce_code=0";
			mySelectCommand=new SqlCommand(strSQL,connection);
			// Created with the select text only so it can own the parameters; its CommandText is
			// replaced on each row before it runs. It is stored as the adapter's InsertCommand but
			// executed directly, never through an adapter Update.
			myUpdateCommand=new SqlCommand(strSQL,connection);
			
			myUpdateCommand.Parameters.Add("@sce",SqlDbType.NVarChar,250);
			// Size -1 declares an nvarchar(max) parameter, so masked Windows ids are not
			// truncated, while the masked password is bound at 250 characters.
			myUpdateCommand.Parameters.Add("@windows_id",SqlDbType.NVarChar,-1);
			myUpdateCommand.Parameters.Add("@user_id",SqlDbType.Int);
			myCommand.SelectCommand=mySelectCommand;
			myCommand.InsertCommand=myUpdateCommand;

			myDataSet=new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            // Fill leaves the connection closed, so each row's update below reopens it.
            myCommand.Fill(myDataSet, UsersTableName);
			if (myDataSet.Tables.Count > 0 && myDataSet.Tables[0].Rows.Count > 0)
			{
				DbDataReader myReader = myDataSet.Tables[0].CreateDataReader();
				try
				{
					while (myReader.Read())
					{
						try
						{
							// The statement is rebuilt for each row; it starts with sce_code=1 and
							// gains one assignment per masked column.
							strSQL="update users set sce_code=1";
							// A NULL password is masked as an empty string rather than skipped.
							string strPassword= myReader.IsDBNull(4) ? "" : myReader.GetString(4);

							strSQL+=", "+UsersPasswordField+"=@sce";
							NativeMethods.Mask(strPassword, builder, 5000);
							myUpdateCommand.Parameters["@sce"].Value=builder.ToString();

							string strWindowsId="";
							// A NULL windows_id is likewise masked from an empty string, so after
							// conversion the column holds a masked string instead of NULL.
							if(!myReader.IsDBNull(1))
							{
								strWindowsId= myReader.GetString(1);
							}
							strSQL+=","+UsersWindowsIdField+"=@windows_id";
							NativeMethods.Mask(strWindowsId, windows_id_builder, 5000);
							myUpdateCommand.Parameters["@windows_id"].Value=windows_id_builder.ToString();
							
							int iUserID= myReader.IsDBNull(0) ? 0 : (int)myReader.GetInt32(0);
							myUpdateCommand.Parameters["@user_id"].Value =iUserID;

							strSQL+=" where user_id=@user_id";
							myUpdateCommand.CommandText=strSQL ;
							// The finally block below closes the connection after every row, so it
							// is reopened here on each iteration.
							if (myCommand.InsertCommand.Connection.State !=System.Data.ConnectionState.Open)
								myCommand.InsertCommand.Connection.Open();
							myUpdateCommand.ExecuteNonQuery();
						}
						catch (SqlException e)
						{ 
							string strErrMsg=e.Message;
                            LogEvent(0,-1,strSQL,strErrMsg,"UpdateEncryption",connection);
						}
						catch (ArgumentException e)     
						{
							string strErrMsg=e.Message;
                            LogEvent(0,-1,strSQL,strErrMsg,"UpdateEncryption",connection);
						}
						catch (Exception e)     
						{
							string strErrMsg=e.Message;
                            LogEvent(0,-1,strSQL,strErrMsg,"UpdateEncryption",connection);
						}
						finally
						{
							connection.Close();
						}
					}
				}
				catch (SqlException e)
				{ 
					string strErrMsg=e.Message;
                    LogEvent(0,-1,strSQL,strErrMsg,"UpdateEncryption",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
                    LogEvent(0,-1,strSQL,strErrMsg,"UpdateEncryption",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
                    LogEvent(0,-1,strSQL,strErrMsg,"UpdateEncryption",connection);
				}
				finally
				{
					if (!myReader.IsClosed)
						myReader.Close();
				}
			}
		}

		/// <summary>
		/// Returns the user_id matching the credentials, or -1. Password logins match the username
		/// plus either the masked password on converted rows or the raw password on unconverted
		/// rows. Integrated logins match windows_id in raw or masked form. UpdateEncryption runs
		/// first, so the raw branches only matter for rows it could not convert. Errors are logged
		/// and leave whatever id was last assigned.
		/// </summary>
		private static int CheckLogin(string strUser,string strPassword,bool bIntegrated,System.Data.SqlClient.SqlConnection connection)
		{
			int iUser=-1;
			string strSQL;
			SqlDataAdapter myCommand=new SqlDataAdapter();

			// Runs on every login so rows stored unmasked are converted before the lookup.
			UpdateEncryption(connection);
			strSQL="";
			if (!bIntegrated)
				strSQL="select * from users where username = @User and ((sc= @PasswordMask and sce_code=1) or (sc= @Password and sce_code=0))";
			else
				strSQL="select * from users where ((windows_id=@User and sce_code=0) or (windows_id=@MaskedUser and sce_code=1))";
			SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);
			StringBuilder maskedpassword=new StringBuilder("",5000);
			// The password is masked even for integrated logins, where the masked value is not
			// bound.
			NativeMethods.Mask(strPassword,maskedpassword,5000);

			// Bound at 100 characters, the same size InsertUsers and UpdateUsers use for username.
			mySelectCommand.Parameters.Add("@User",SqlDbType.NVarChar,100);
			mySelectCommand.Parameters["@User"].Value=strUser;
			// Integrated logins compare windows_id, which may be stored raw or masked, so the
			// masked form is bound as a second parameter.
			if (bIntegrated)
			{
				StringBuilder maskeduser=new StringBuilder("",5000);
				NativeMethods.Mask(strUser,maskeduser,5000);
				mySelectCommand.Parameters.Add("@MaskedUser",SqlDbType.NVarChar,-1);
				mySelectCommand.Parameters["@MaskedUser"].Value=maskeduser.ToString();
			}
			if (!bIntegrated)
			{
				mySelectCommand.Parameters.Add("@PasswordMask",SqlDbType.NVarChar,250);
				mySelectCommand.Parameters.Add("@Password",SqlDbType.NVarChar,250);
				mySelectCommand.Parameters["@PasswordMask"].Value=maskedpassword.ToString();
				mySelectCommand.Parameters["@Password"].Value=strPassword;
			}
			myCommand.SelectCommand=mySelectCommand;
			DataSet myDataSet=new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                myCommand.Fill(myDataSet, UsersTableName);
				if (myDataSet.Tables.Count > 0 && myDataSet.Tables[0].Rows.Count > 0)
				{
					DbDataReader myReader = myDataSet.Tables[0].CreateDataReader();
					try
					{
						while (myReader.Read())
						{
							try
							{
								// If several rows match, the last row read decides the result.
								iUser = myReader.IsDBNull(0) ? 0 : (int)myReader.GetInt32(0);
								if (!bIntegrated)
								{
									string strPwd = myReader.IsDBNull(4) ? "" : myReader.GetString(4);
									// For a row matched through the raw branch, where the int at
									// ordinal 8 is 0, the stored value must equal the input
									// ordinally. A match the database comparison allowed but
									// ordinal comparison does not, such as one differing only in
									// case, is rejected with -1.
									if ((myReader.IsDBNull(8) ? 0 : (int)myReader.GetInt32(8)) == 0 && !strPwd.Equals(strPassword.ToString(), StringComparison.Ordinal))
										iUser = -1;
								}
							}
							catch (SqlException e)
							{
								string strErrMsg = e.Message;
								LogEvent(0, -1, strSQL, strErrMsg, "CheckLogin", connection);
							}
							catch (ArgumentException e)
							{
								string strErrMsg = e.Message;
								LogEvent(0, -1, strSQL, strErrMsg, "CheckLogin", connection);
							}
							catch (Exception e)
							{
								string strErrMsg = e.Message;
								LogEvent(0, -1, strSQL, strErrMsg, "CheckLogin", connection);
							}
							finally
							{
								connection.Close();
							}
						}
					}
					catch (SqlException e)
					{
						string strErrMsg = e.Message;
						LogEvent(0, -1, strSQL, strErrMsg, "CheckLogin", connection);
					}
					catch (ArgumentException e)
					{
						string strErrMsg = e.Message;
						LogEvent(0, -1, strSQL, strErrMsg, "CheckLogin", connection);
					}
					catch (Exception e)
					{
						string strErrMsg = e.Message;
						LogEvent(0, -1, strSQL, strErrMsg, "CheckLogin", connection);
					}
					finally
					{
						if (!myReader.IsClosed)
							myReader.Close();
					}
				}
				else iUser = -1;
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
                LogEvent(0,-1,strSQL,strErrMsg,"CheckLogin",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
                LogEvent(0,-1,strSQL,strErrMsg,"CheckLogin",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
                LogEvent(0,-1,strSQL,strErrMsg,"CheckLogin",connection);
			}
			finally
			{
				connection.Close();
			}
			return iUser;
		}

		public static int CheckUserLicense(DataSet dSessionSet,int iUser,System.Data.SqlClient.SqlConnection connection)
		{
			int iResult=0;
			
			KeepAlive(dSessionSet, connection);
			
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
			{
				iSession=decimal.Zero;
				iEntity=0;
				iRequestorid=-1;
			}
			string strSQL="p_base.RequestMetaData";
			try
			{
				SqlDataAdapter myCommand=new SqlDataAdapter();
				SqlCommand myCommand2=new SqlCommand(strSQL,connection);
		
				myCommand2.CommandType =  CommandType.StoredProcedure;

				myCommand2.Parameters.Add("@user_id",SqlDbType.Int);
				myCommand2.Parameters["@user_id"].Value =iUser;
            
				myCommand2.Parameters.Add("@entity_id",SqlDbType.Int);
				myCommand2.Parameters["@entity_id"].Value =iEntity;

				myCommand2.Parameters.Add("@lookup",SqlDbType.Int);
				// The lookup code sent is the integer value of LicensingInfo.Administrator.
				myCommand2.Parameters["@lookup"].Value =(int)LicensingInfo.Administrator;

				myCommand2.Parameters.Add("@ret_val",SqlDbType.Int);
				myCommand2.Parameters["@ret_val"].Direction=ParameterDirection.Output;

				myCommand.SelectCommand =  myCommand2 ;
				myCommand.SelectCommand.Connection = connection;
				myCommand.SelectCommand.Connection.Open();
				myCommand.SelectCommand.ExecuteNonQuery();
				// The output is read only after ExecuteNonQuery; a DBNull output fails this cast,
				// which is logged and leaves 0.
				iResult=(int)myCommand2.Parameters["@ret_val"].Value;
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
                LogEvent(dSessionSet,strSQL,strErrMsg,"GetUsers",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
                LogEvent(dSessionSet,strSQL,strErrMsg,"GetUsers",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
                LogEvent(dSessionSet,strSQL,strErrMsg,"GetUsers",connection);
			}
			finally
			{
				if (connection != null)
					connection.Close();
			}
			return iResult;
		}
		
		
		public static int SetupSession(DataSet dSessionSet,bool bBudgeting,int iStep,System.Data.SqlClient.SqlConnection connection)
		{
			int iResult=0;
            decimal iSession;
            int iEntity;
            int iUser;

			// Unlike the read methods, an unparsable session set is not replaced with defaults
			// here; -1 tells the caller that setup did not run.
			if (!ParseSessionSet(dSessionSet,out iSession, out iEntity, out iUser))
				return -1;
			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSQL="p_base.SetupUserSession";

			SqlCommand myCommand2=new SqlCommand(strSQL,connection);
			// 0 disables the command timeout, so the call waits however long the procedure runs.
			myCommand2.CommandTimeout = 0;

			try
			{
				myCommand2.Parameters.Add( "@session",SqlDbType.Decimal);
				myCommand2.Parameters["@session"].Value =iSession;
            
				myCommand2.Parameters.Add("@entity_id",SqlDbType.Int);
				myCommand2.Parameters["@entity_id"].Value =iEntity;

				myCommand2.Parameters.Add("@user_id",SqlDbType.Int);
				myCommand2.Parameters["@user_id"].Value =iUser;

				myCommand2.Parameters.Add("@budgeting_license",SqlDbType.SmallInt);
				if (bBudgeting)
					myCommand2.Parameters["@budgeting_license"].Value =1;
				else
					myCommand2.Parameters["@budgeting_license"].Value =0;

				myCommand2.Parameters.Add("@setup_step",SqlDbType.SmallInt);
				myCommand2.Parameters["@setup_step"].Value =iStep;

				myCommand2.Parameters.Add("@result",SqlDbType.Int);
				myCommand2.Parameters["@result"].Direction=ParameterDirection.Output;

				myCommand2.CommandType =  CommandType.StoredProcedure ;
				myCommand.SelectCommand =  myCommand2 ;
				myCommand.SelectCommand.Connection = connection;
				// Opened only when closed, because the caller's connection may already be open.
				if (myCommand.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
					myCommand.SelectCommand.Connection.Open();
				myCommand.SelectCommand.ExecuteNonQuery();
				iResult=(int)myCommand2.Parameters["@result"].Value;
				// Uses the same connection after the procedure; the activity below is logged only
				// if both calls succeed, since any exception jumps to the catch.
				GarvizaDataAdapter.CheckForOrphanedSessions(connection);
				// LogActivity receives the whole session set, so the two activity text fields on
				// its first session row are filled before the call.
				DataRow rToLog=dSessionSet.Tables[SessionTableName].Rows[0]; 
				rToLog[SessionActivityInfo1Field]="Log In";
				rToLog[SessionActivityInfo2Field]="Log In";
				LogActivity(dSessionSet,"Access",(int)AccessActivity.LogInOut,connection,false);
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"SetupSession",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"SetupSession",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"SetupSession",connection);
			}
			finally
			{
				connection.Close();
			}
			return iResult;
		}

		/// <summary>
		/// Authenticates, refreshes the expiration flag, then returns the user's row for iEntity,
		/// joined from users and userentity. Failed credentials still return a DataSet with an
		/// empty Users table that has the full schema, so callers can test the row count. A login
		/// counts only when exactly one row comes back. Then last_login is stamped on both
		/// userentity and users, and users.last_entity is set to iEntity.
		/// </summary>
		public static DataSet GetUsersWithLogin(int iEntity,string strUser,string strPassword,bool bIntegrated,System.Data.SqlClient.SqlConnection connection)
		{
			SqlDataAdapter myCommand=new SqlDataAdapter();
			int iUser=CheckLogin(strUser,strPassword,bIntegrated,connection);
			// Runs before the select so the returned pw_expired already reflects the expiration
			// setting.
			if (iUser>=0)
				UpdateUserPasswordExpiration(iUser,connection);
			// windows_id is returned as an empty string instead of NULL.
			string strSQL="select entity_id,u.user_id,ISNULL(u.windows_id,'') "+UsersWindowsIdField;
			strSQL+=", u.username, u.fullname, u.sc,u.pw_last_updated,u.pw_expired,"+" u.email,u.sce_code,u.license_type,";
			// The literal 0 becomes the status column that callers later set to a DBActionType for
			// the write methods.
			strSQL+="e.role_id, isnull(e.last_login,'') last_login, e.readonly,e.disabled,e.message, "+0.ToString()+" "+UserEntityRecordStatusField;
			strSQL+=" from users u inner join userentity e on u.user_id=e.user_id ";
			if (iUser >= 0)
				strSQL+=" where u.user_id= @User and e.entity_id=@Entity and e.mapped<>0";
			else
				strSQL+=" where 1=0";
			SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);
			mySelectCommand.Parameters.Add("@User",SqlDbType.Int);
			mySelectCommand.Parameters["@User"].Value=iUser;
			mySelectCommand.Parameters.Add("@Entity",SqlDbType.Int);
			mySelectCommand.Parameters["@Entity"].Value=iEntity;
			myCommand.SelectCommand=mySelectCommand;
			DataSet myDataSet=new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                myCommand.Fill(myDataSet, UsersTableName);
                // With MissingSchemaAction.AddWithKey, computed columns such as the literal status
                // and the ISNULL windows_id come back read-only; they are unlocked so callers can
                // edit them.
                myDataSet.Tables[UsersTableName].Columns[UsersRecordStatusField].ReadOnly = false;
                myDataSet.Tables[UsersTableName].Columns[UsersWindowsIdField].ReadOnly = false;
				// Zero rows means the login failed or the user is not mapped to this entity; only
				// a single row counts as a successful login.
				if (myDataSet.Tables[UsersTableName].Rows.Count==1)
				{
					strSQL="update userentity set last_login=GETDATE() where user_id=@User and entity_id=@Entity";
					try
					{
						// Fill left the connection closed, so it is opened here for the two
						// updates, which reuse the @User and @Entity parameters already bound.
						connection.Open();
						mySelectCommand.CommandText=strSQL;
						mySelectCommand.ExecuteNonQuery();
						strSQL="update users set last_login=GETDATE(),last_entity=@Entity where user_id=@User";
						mySelectCommand.CommandText=strSQL;
						mySelectCommand.ExecuteNonQuery();
					}
					catch(SqlException e) 
					{
						string strErrMsg=e.Message;
						LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetUsersWithLogin",connection);
					}
					catch (ArgumentException e)     
					{
						string strErrMsg=e.Message;
						LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetUsersWithLogin",connection);
					}
					catch (Exception e)     
					{
						string strErrMsg=e.Message;
						LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetUsersWithLogin",connection);
					}
					finally
					{
						connection.Close();
					}
				}
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
                LogEvent(iEntity, iUser, strSQL, strErrMsg, "GetUsersWithLogin", connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
                LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetUsersWithLogin",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
                LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetUsersWithLogin",connection);
			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}

		/// <summary>
		/// Lists every user linked to the session's entity, ordered by username, in the same column
		/// layout as GetUsersWithLogin. If the session set cannot be parsed, entity 0 is used. For
		/// entity 0 the query adds last_login_anywhere from users and, through a left join on
		/// entities, the name of the user's last entity.
		/// </summary>
		public static DataSet GetUsers(DataSet dSessionSet,bool bMappedOnly,System.Data.SqlClient.SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorId))
			{
				iSession=decimal.Zero;
				iEntity=0;
				iRequestorId=-1;
			}
			
			DataSet myDataSet=new DataSet();
			string strSQL="";
			try
			{
				strSQL="select e.entity_id,u.user_id,ISNULL(u.windows_id,'') "+UsersWindowsIdField;
				strSQL+=", u.username, u.fullname, u.sc,u.pw_last_updated,u.pw_expired,"+" u.email,u.sce_code,u.license_type,";
				strSQL+="e.role_id, isnull(e.last_login,'') last_login, e.readonly,e.disabled,e.message,";
				if (iEntity==0)
					strSQL+="isnull(u.last_login,'') last_login_anywhere,"+"x.name last_entity, ";
				strSQL+=0.ToString()+" "+UserEntityRecordStatusField;
				strSQL+=" from users u inner join userentity e on u.user_id=e.user_id ";
				if (iEntity==0)
					strSQL+=" left join entities x on x.entity_id=u.last_entity ";
				strSQL+=" where e.entity_id=@Entity ";
				// -3 is the role UpdateUserMapping writes when a mapping is cleared, so this keeps
				// only mapped users.
				if (bMappedOnly)
					strSQL+=" and role_id<>-3 ";
				strSQL+="order by u.username";
				
				SqlDataAdapter myCommand=new SqlDataAdapter();
				SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);
				mySelectCommand.Parameters.Add("@Entity",SqlDbType.Int);
				mySelectCommand.Parameters["@Entity"].Value=iEntity;
				myCommand.SelectCommand=mySelectCommand;
				myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                try
                {
                    myCommand.Fill(myDataSet, UsersTableName);
                    myDataSet.Tables[UsersTableName].Columns[UsersRecordStatusField].ReadOnly = false;
                    myDataSet.Tables[UsersTableName].Columns[UsersWindowsIdField].ReadOnly = false;
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"GetUsers",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"GetUsers",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"GetUsers",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
                LogEvent(dSessionSet, strSQL, strErrMsg, "GetUsers", connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
                LogEvent(dSessionSet,strSQL,strErrMsg,"GetUsers",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
                LogEvent(dSessionSet,strSQL,strErrMsg,"GetUsers",connection);
			}
			finally
			{
				if (connection != null)
					connection.Close();
			}
			return myDataSet;
		}

		/// <summary>
		/// Creates users from rows whose status equals DBActionType.Insert and returns how many
		/// users were inserted. Per row it inserts into users with masked windows_id and password
		/// and sce_code 1, then reads the new id from SCOPE_IDENTITY and logs an AddUser activity.
		/// It then links the user to every entity and sets message, role, readonly and disabled on
		/// the link for the row's own entity. Each row has its own try, so a failure is logged and
		/// the next row proceeds.
		/// </summary>
		public static int InsertUsers(DataSet insertSet,DataSet dSessionSet,System.Data.SqlClient.SqlConnection connection)
		{
			// The first table's name picks the operation; any other name returns 0 without
			// touching the database.
			if (insertSet.Tables[0].TableName != UsersTableName)
				return 0;

			if (insertSet.Tables[UsersTableName].Rows.Count==0)
				return 0;
			KeepAlive(dSessionSet, connection);
			int iResult=0;
			SqlDataAdapter myCommand=new SqlDataAdapter();

			string strSQL="insert into users(username"+",windows_id"+",email,fullname,pw_expired,"+UsersPasswordField+","+UsersSCECodeField+","+UserLicenseTypeField+") values (@username,@windows_id,@email,@fullname,@pw_expired,@password,1,@license_type) select @user_id=SCOPE_IDENTITY()";
			string strSQL2="insert into userentity(entity_id,user_id) select entity_id,@User from entities";
			string strSQL3="update userentity set message=@message,role_id=@role,readonly=@readonly,disabled=@disabled where entity_id=@entity and user_id=@User";

			string strStatement="";

			// One command carries the parameters of all three statements; only CommandText changes
			// between them, and a statement simply does not reference the parameters it does not
			// need.
			SqlCommand myInsertCommand=new SqlCommand(strSQL,connection);

			myInsertCommand.Parameters.Add("@username",SqlDbType.NVarChar,100);
			myInsertCommand.Parameters.Add("@email",SqlDbType.NVarChar,250);
			myInsertCommand.Parameters.Add("@windows_id", SqlDbType.NVarChar, -1);
			myInsertCommand.Parameters.Add("@fullname",SqlDbType.NVarChar,250);
			myInsertCommand.Parameters.Add("@pw_expired",SqlDbType.SmallInt);
			myInsertCommand.Parameters.Add("@password",SqlDbType.NVarChar,250);
			myInsertCommand.Parameters.Add("@message",SqlDbType.NVarChar,250);
			myInsertCommand.Parameters.Add("@readonly",SqlDbType.SmallInt);
			myInsertCommand.Parameters.Add("@disabled",SqlDbType.SmallInt);
			myInsertCommand.Parameters.Add("@role",SqlDbType.Int);
			myInsertCommand.Parameters.Add("@entity",SqlDbType.Int);
			// Output parameter that receives SCOPE_IDENTITY() from the same batch, which is the
			// new user's id.
			myInsertCommand.Parameters.Add("@user_id",SqlDbType.Int);
			myInsertCommand.Parameters.Add("@license_type",SqlDbType.Int);
			myInsertCommand.Parameters["@user_id"].Direction=ParameterDirection.Output;
			
			myInsertCommand.Parameters.Add("@User",SqlDbType.Int);

			foreach (DataRow r in insertSet.Tables[UsersTableName].Rows)
			{
				try
				{
					strStatement=strSQL;
					// Rows whose status is not Insert are skipped; a non-numeric status throws, is
					// logged, and that row is skipped.
					if (int.Parse(r[UsersRecordStatusField].ToString()) != (int)DBActionType.Insert)
						continue;
					myInsertCommand.Parameters["@username"].Value=new SqlString(r[UsersUserNameField].ToString());
						
					StringBuilder builder=new StringBuilder("",5000);
					// Windows ids are masked on insert and sce_code is written as 1, so new rows
					// never need UpdateEncryption.
					NativeMethods.Mask(r[UsersWindowsIdField].ToString(), builder, 5000);
					myInsertCommand.Parameters["@windows_id"].Value=new SqlString(builder.ToString());

					myInsertCommand.Parameters["@email"].Value=new SqlString(r[UsersEmailField].ToString());
					myInsertCommand.Parameters["@fullname"].Value=new SqlString(r[UsersFullNameField].ToString());
					// Flag columns are parsed from their string form; an empty value throws and
					// the row is logged and skipped.
					myInsertCommand.Parameters["@pw_expired"].Value=SqlInt16.Parse(r[UsersPasswordExpiredField].ToString());
					
					StringBuilder mybuilder2=new StringBuilder("",5000);
					NativeMethods.Mask(r[UsersPasswordField].ToString(),mybuilder2,5000);
					myInsertCommand.Parameters["@password"].Value=new SqlString(mybuilder2.ToString());
					
					myInsertCommand.Parameters["@message"].Value=new SqlString(r[UserEntityMessageField].ToString());
					myInsertCommand.Parameters["@readonly"].Value=SqlInt16.Parse(r[UserEntityReadOnlyField].ToString());
					myInsertCommand.Parameters["@disabled"].Value=SqlInt16.Parse(r[UserEntityDisabledField].ToString());
					myInsertCommand.Parameters["@role"].Value=SqlInt32.Parse(r[UserEntityRoleField].ToString());
					myInsertCommand.Parameters["@entity"].Value=SqlInt32.Parse(r[UserEntityEntityIDField].ToString());
					myInsertCommand.Parameters["@license_type"].Value=SqlInt32.Parse(r[UserLicenseTypeField].ToString());
					// @User is not referenced by the users insert; it holds -1 until the new id is
					// known.
					myInsertCommand.Parameters["@User"].Value=-1;
					myCommand.InsertCommand=myInsertCommand;
					myCommand.InsertCommand.Connection = connection;
					myCommand.InsertCommand.Connection.Open();
					// Only the users insert adds to the result; the two userentity statements do
					// not.
					iResult+=myCommand.InsertCommand.ExecuteNonQuery();
					// The output parameter holds its value once ExecuteNonQuery has returned.
					int iUser=(int)myInsertCommand.Parameters["@user_id"].Value;
					myInsertCommand.Parameters["@User"].Value=iUser;
					// The activity fields carry the new username and full name for the AddUser
					// entry.
					DataRow rToLog=dSessionSet.Tables[SessionTableName].Rows[0]; 
					rToLog[SessionActivityInfo1Field]=r[UsersUserNameField].ToString();
					rToLog[SessionActivityInfo2Field]=r[UsersFullNameField].ToString();
					LogActivity(dSessionSet,"Security",(int)SecurityActivity.AddUser,connection,false);
					strStatement=strSQL2;
					// Creates one userentity row per entity for the new user.
					myInsertCommand.CommandText=strSQL2;
					if (myCommand.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
						myCommand.InsertCommand.Connection.Open();
					myCommand.InsertCommand.ExecuteNonQuery();
					strStatement=strSQL3;
					// Only the link for the entity named in the row gets the row's message, role
					// and flags; links to other entities keep the values the insert gave them.
					myInsertCommand.CommandText=strSQL3;
					if (myCommand.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
						myCommand.InsertCommand.Connection.Open();
					myCommand.InsertCommand.ExecuteNonQuery();
					// Restores the insert text and the -1 placeholder so the next row starts from
					// the first statement.
					myInsertCommand.CommandText=strSQL;
					myInsertCommand.Parameters["@User"].Value=-1;
					continue;
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
                    LogEvent(dSessionSet,strStatement,strErrMsg,"InsertUsers",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
                    LogEvent(dSessionSet,strStatement,strErrMsg,"InsertUsers",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
                    LogEvent(dSessionSet,strStatement,strErrMsg,"InsertUsers",connection);
				}
				finally
				{
					// Closes after every row, which is why the opens above check the state before
					// opening.
					connection.Close();
				}
			}
			return iResult;
		}

		/// <summary>
		/// Cached expiration days shared by every caller in the process: -1 means not loaded, 0
		/// means expiration is off, and a positive value is the day limit
		/// UpdateUserPasswordExpiration uses.
		/// </summary>
		private static int PasswordExpirationDays=-1;
		/// <summary>
		/// Sets iUser's password to the masked strPassword and sets pw_expired to 1, so the user is
		/// flagged to change it; pw_last_updated is stamped now and sce_code set to 1. No
		/// old-password or history check is made. Returns the number of rows updated, which is 0
		/// when the user id matches nothing or the update fails.
		/// </summary>
		public static int AdminPasswordReset(DataSet dSessionSet,int iUser,string strPassword,System.Data.SqlClient.SqlConnection connection)
		{
			decimal iSession;
			int iEntity;
			int iRequestorid;
			if (!ParseSessionSet(dSessionSet,out iSession, out iEntity, out iRequestorid))
			{
				iSession=decimal.Zero;
				iEntity=0;
				iRequestorid=-1;
			}

			// KeepAlive runs only with a real session, so the method also works with a session set
			// that does not parse.
			if (iSession!=decimal.Zero)
				KeepAlive(dSessionSet, connection);

			int iResult=0;
			SqlDataAdapter myCommand=new SqlDataAdapter();

			string strSQL="update users set "+UsersPasswordField+"=@sc,"+UsersPasswordExpiredField+"=1,"+UsersSCECodeField+"=1,"+UsersPasswordLastUpdatedField+"=GETDATE() WHERE "+UsersUserIdField+"=@user_id";
			SqlCommand myUpdateCommand=new SqlCommand(strSQL,connection);
			try
			{
				StringBuilder builder=new StringBuilder("",5000);
				NativeMethods.Mask(strPassword,builder,5000);

				myUpdateCommand.Parameters.Add("@sc",SqlDbType.NVarChar,250);
				myUpdateCommand.Parameters["@sc"].Value= new SqlString(builder.ToString());

				myUpdateCommand.Parameters.Add("@user_id",SqlDbType.Int);
				myUpdateCommand.Parameters["@user_id"].Value=iUser;

				myCommand.UpdateCommand=myUpdateCommand;
				myCommand.UpdateCommand.Connection = connection;
				myCommand.UpdateCommand.Connection.Open();
				iResult+=myCommand.UpdateCommand.ExecuteNonQuery();
				myCommand.UpdateCommand.Connection.Close();
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
                LogEvent(0,iRequestorid,strSQL,strErrMsg,"AdminPasswordReset",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
                LogEvent(0,iRequestorid,strSQL,strErrMsg,"AdminPasswordReset",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
                LogEvent(0,iRequestorid,strSQL,strErrMsg,"AdminPasswordReset",connection);
			}
			finally
			{
				connection.Close();
			}
			return iResult;
		}

		/// <summary>
		/// Verifies the OldPassword in the first PasswordTable row against the requesting user's
		/// own stored password in the row's entity. A masked match is accepted on converted rows
		/// and a raw match on unconverted rows. It returns true only when exactly one row matches,
		/// and false for a wrong table name or an empty table. The target user named in the row is
		/// not consulted, so any change needs the requestor's current password.
		/// </summary>
		private static bool CheckUser(DataSet dSet,int iRequestingUser,System.Data.SqlClient.SqlConnection connection)
		{
			bool bResult=false;
			if (dSet.Tables[0].TableName != UsersSCTableName)
				return false;

			if (dSet.Tables[UsersSCTableName].Rows.Count==0)
				return false;

			DataRow r=dSet.Tables[UsersSCTableName].Rows[0];

			SqlDataAdapter myCommand=new SqlDataAdapter();

			string strSQL="select * from users u inner join userentity e on u.user_id=e.user_id where entity_id=@Entity and u.user_id= @user_id and ((sc= @PasswordMask and sce_code=1) or (sc= @Password and sce_code=0))";
			SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);

			StringBuilder maskedpassword=new StringBuilder("",5000);
			NativeMethods.Mask(r[UsersSCOldName].ToString(),maskedpassword,5000);
			// The row's entity_id must hold an int; this unboxing cast is outside the try, so
			// another type throws to the caller.
			int iEntity= (int)r[UserEntityEntityIDField];

			mySelectCommand.Parameters.Add("@user_id",SqlDbType.Int);
			mySelectCommand.Parameters.Add("@Entity",SqlDbType.Int);
			mySelectCommand.Parameters["@user_id"].Value =iRequestingUser;
			mySelectCommand.Parameters["@Entity"].Value =iEntity;
			mySelectCommand.Parameters.Add("@Password",SqlDbType.NVarChar,250);
			mySelectCommand.Parameters["@Password"].Value= new SqlString(r[UsersSCOldName].ToString());
			mySelectCommand.Parameters.Add("@PasswordMask",SqlDbType.NVarChar,250);
			mySelectCommand.Parameters["@PasswordMask"].Value=maskedpassword.ToString();
			myCommand.SelectCommand=mySelectCommand;
			DataSet myDataSet=new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                myCommand.Fill(myDataSet, UsersTableName);
            }
            catch (SqlException e)
            {
                string strErrMsg = e.Message;
                LogEvent(iEntity, iRequestingUser, strSQL, strErrMsg, "CheckUser", connection);
            }
            catch (ArgumentException e)
            {
                string strErrMsg = e.Message;
                LogEvent(iEntity, iRequestingUser, strSQL, strErrMsg, "CheckUser", connection);
            }
            catch (Exception e)
            {
                string strErrMsg = e.Message;
                LogEvent(iEntity, iRequestingUser, strSQL, strErrMsg, "CheckUser", connection);
            }
            finally
            {
                connection.Close();
            }
			if (myDataSet.Tables[UsersTableName].Rows.Count==1)
				bResult=true;
			else
				bResult=false;
			return bResult;
		}

		/// <summary>
		/// Returns false when strPassword equals one of the user's recent stored passwords, and
		/// true otherwise. Entries with history_item 0 and a sequence up to the setting-2 limit are
		/// unmasked and compared. When that setting is disabled, the subquery yields NULL, no row
		/// qualifies, and any password passes. Errors are logged and also return true.
		/// </summary>
		private static bool CheckUserPasswordHistory(int iRequestingUser,string strPassword,System.Data.SqlClient.SqlConnection connection)
		{
			bool bResult=true;
			SqlDataAdapter myCommand=new SqlDataAdapter();

			string strSQL="select data0 from user_history where user_id=@userID and history_item=0 and sequence <= (select numeric_value from settings where entity_id=0 and setting=2 and is_enabled=1)";
			SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);

			mySelectCommand.Parameters.Add("@userID",SqlDbType.Int);
			mySelectCommand.Parameters["@userID"].Value=iRequestingUser;
			myCommand.SelectCommand=mySelectCommand;
			DataSet myDataSet=new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				myCommand.Fill(myDataSet,"history");
				foreach (DataRow r in myDataSet.Tables["history"].Rows)
				{
					string strMask=r["data0"].ToString();
					StringBuilder password=new StringBuilder("",5000);
					NativeMethods.UnMask(strMask,password,5000);
					// CompareTo is a culture-sensitive comparison, so its notion of equal may
					// differ from the ordinal check in CheckLogin.
					if (strPassword.CompareTo(password.ToString())==0)
						return false;
				}
			}
			catch (SqlException e)
			{
				string strErrMsg=e.Message;
                LogEvent(0,iRequestingUser,strSQL,strErrMsg,"CheckUserPasswordHistory",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
                LogEvent(0,iRequestingUser,strSQL,strErrMsg,"CheckUserPasswordHistory",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
                LogEvent(0,iRequestingUser,strSQL,strErrMsg,"CheckUserPasswordHistory",connection);
			}
			finally
			{
				connection.Close();
			}
			return bResult;
		}

		/// <summary>
		/// Changes the password of the user named in the PasswordTable row once CheckUser confirms
		/// the requestor's old password. When requestors change their own password, the history
		/// check applies and a reused password returns -1; a requestor changing another user's
		/// password skips it. On success it stores the masked value with pw_expired 0 and then
		/// maintains user_history. Returns 0 when the table or requestor is rejected, otherwise the
		/// rows changed by the users update.
		/// </summary>
		private static int UpdatePassword(DataSet updateSet,DataSet dSessionSet,System.Data.SqlClient.SqlConnection connection)
		{
			if (updateSet.Tables[0].TableName != UsersSCTableName)
				return 0;

			if (updateSet.Tables[UsersSCTableName].Rows.Count==0)
				return 0;
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
			{
				iSession=decimal.Zero;
				iEntity=0;
				iRequestorid=-1;
			}

			if (iSession!=decimal.Zero)
				KeepAlive(dSessionSet, connection);
			int iResult=0;

			if (!CheckUser(updateSet,iRequestorid,connection))
				return 0;
			DataRow r=updateSet.Tables[UsersSCTableName].Rows[0];
			if (iRequestorid==(int)r[UsersUserIdField])
			{
				// Only a change to the requestor's own password is checked against history.
				if (!CheckUserPasswordHistory(iRequestorid,r[UsersSCNewName].ToString(),connection))
							return -1;
			}
			SqlDataAdapter myCommand=new SqlDataAdapter();

			string strSQL="update users set "+UsersPasswordField+"=@sc,"+UsersPasswordExpiredField+"=0,"+UsersSCECodeField+"=1,"+UsersPasswordLastUpdatedField+"=GETDATE() WHERE "+UsersUserIdField+"=@user_id";
			SqlCommand myUpdateCommand=new SqlCommand(strSQL,connection);
			try
			{
				StringBuilder builder=new StringBuilder("",5000);
				// The new password is masked before storing, and the same @sc value is reused as
				// the history entry below.
				NativeMethods.Mask(r[UsersSCNewName].ToString(),builder,5000);
				myUpdateCommand.Parameters.Add("@sc",SqlDbType.NVarChar,250);
				myUpdateCommand.Parameters["@sc"].Value=new SqlString(builder.ToString());
				myUpdateCommand.Parameters.Add("@user_id",SqlDbType.Int);
				myUpdateCommand.Parameters["@user_id"].Value=SqlInt32.Parse(r[UsersUserIdField].ToString());

				myCommand.UpdateCommand=myUpdateCommand;
				myCommand.UpdateCommand.Connection = connection;
				myCommand.UpdateCommand.Connection.Open();
				// Only this first statement's count is returned; the history statements below
				// reuse the same command with its @user_id and @sc parameters.
				iResult += myCommand.UpdateCommand.ExecuteNonQuery();
				
				// Worked example with a limit of 3 and entries numbered 1, 2, 3: the new entry
				// starts at 0, the increment makes them 1, 2, 3, 4, and the delete removes 4. The
				// newest three passwords remain for CheckUserPasswordHistory to compare against.
				strSQL="insert into user_history values(@user_id,0,0,@sc)";
				myCommand.UpdateCommand.CommandText=strSQL ;
				myCommand.UpdateCommand.ExecuteNonQuery();

				strSQL="update user_history set sequence=sequence+1 where user_id=@user_id";
				myCommand.UpdateCommand.CommandText=strSQL ;
				myCommand.UpdateCommand.ExecuteNonQuery();

				// When setting 2 is disabled the subquery is NULL, the comparison is never true,
				// and nothing is deleted.
				strSQL="delete user_history where user_id=@user_id and sequence>(select numeric_value from settings where entity_id=0 and setting=2 and is_enabled=1)";
				myCommand.UpdateCommand.CommandText=strSQL ;
				myCommand.UpdateCommand.ExecuteNonQuery();
				myCommand.UpdateCommand.Connection.Close();
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
                LogEvent(0,iRequestorid,strSQL,strErrMsg,"UpdatePassword",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
                LogEvent(0,iRequestorid,strSQL,strErrMsg,"UpdatePassword",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
                LogEvent(0,iRequestorid,strSQL,strErrMsg,"UpdatePassword",connection);
			}
			finally
			{
				connection.Close();
			}
			return iResult;
		}
		
		/// <summary>
		/// Applies edits from rows whose status is DBActionType.Update. It first updates the users
		/// columns (username, email, full name, pw_expired, license type), then the userentity
		/// settings for the row's entity. Both row counts are added, so a fully applied row adds 2.
		/// A first table named PasswordTable is handed to UpdatePassword instead. Each row is
		/// logged as an UpdateUser activity and has its own try.
		/// </summary>
		public static int UpdateUsers(DataSet updateSet,DataSet dSessionSet,System.Data.SqlClient.SqlConnection connection)
		{
			if (updateSet.Tables[0].TableName == UsersSCTableName)
				return UpdatePassword(updateSet,dSessionSet,connection);
			
			if (updateSet.Tables[0].TableName != UsersTableName)
				return 0;

			if (updateSet.Tables[UsersTableName].Rows.Count==0)
				return 0;

			KeepAlive(dSessionSet, connection);
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
			{
				iSession=decimal.Zero;
				iEntity=0;
				iRequestorid=-1;
			}

			int iResult=0;
			SqlDataAdapter myCommand=new SqlDataAdapter();

			string strStatement="";
			// Neither password nor windows_id is in this statement, so changing those columns in
			// the row has no effect here.
			string strSQL="update users set "+UsersUserNameField+"=@username,"+UsersEmailField+"=@email,"+UsersFullNameField+"=@fullname,"+UsersPasswordExpiredField+"=@pw_expired,"+UserLicenseTypeField+"=@license_type"+" WHERE "+UsersUserIdField+"=@user_id";
			string strSQL2="update userentity set message=@message,role_id=@role,readonly=@readonly,disabled=@disabled WHERE "+UserEntityEntityIDField+"=@entity_id and "+UsersUserIdField+"=@user_id";
			SqlCommand myUpdateCommand;

			myUpdateCommand=new SqlCommand(strSQL,connection);
			myUpdateCommand.Parameters.Add("@username",SqlDbType.NVarChar,100);
			myUpdateCommand.Parameters.Add("@message",SqlDbType.NVarChar,250);
			myUpdateCommand.Parameters.Add("@email",SqlDbType.NVarChar,250);
			myUpdateCommand.Parameters.Add("@fullname",SqlDbType.NVarChar,250);
			myUpdateCommand.Parameters.Add("@readonly",SqlDbType.SmallInt);
			myUpdateCommand.Parameters.Add("@disabled",SqlDbType.SmallInt);
			myUpdateCommand.Parameters.Add("@role",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@user_id",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@license_type",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@pw_expired",SqlDbType.SmallInt);

			foreach (DataRow r in updateSet.Tables[UsersTableName].Rows)
			{
				try
				{
					if (int.Parse(r[UsersRecordStatusField].ToString()) != (int)DBActionType.Update)
						continue;
					myUpdateCommand.Parameters["@username"].Value=new SqlString(r[UsersUserNameField].ToString());
					myUpdateCommand.Parameters["@message"].Value=new SqlString(r[UserEntityMessageField].ToString());
					myUpdateCommand.Parameters["@email"].Value=new SqlString(r[UsersEmailField].ToString());
					myUpdateCommand.Parameters["@fullname"].Value=new SqlString(r[UsersFullNameField].ToString());
					myUpdateCommand.Parameters["@readonly"].Value=SqlInt16.Parse(r[UserEntityReadOnlyField].ToString());
					myUpdateCommand.Parameters["@disabled"].Value=SqlInt16.Parse(r[UserEntityDisabledField].ToString());
					myUpdateCommand.Parameters["@role"].Value=SqlInt32.Parse(r[UserEntityRoleField].ToString());
					myUpdateCommand.Parameters["@user_id"].Value=SqlInt32.Parse(r[UsersUserIdField].ToString());
					myUpdateCommand.Parameters["@pw_expired"].Value=SqlInt16.Parse(r[UsersPasswordExpiredField].ToString());
					myUpdateCommand.Parameters["@entity_id"].Value=SqlInt32.Parse(r[UserEntityEntityIDField].ToString());
					myUpdateCommand.Parameters["@license_type"].Value=SqlInt32.Parse(r[UserLicenseTypeField].ToString());
					myCommand.UpdateCommand=myUpdateCommand;
					myCommand.UpdateCommand.Connection = connection;
					myCommand.UpdateCommand.Connection.Open();
					iResult+=myCommand.UpdateCommand.ExecuteNonQuery();

					// The same command switches to the userentity statement; its parameters are
					// already bound.
					myUpdateCommand.CommandText =strSQL2 ;
					iResult += myCommand.UpdateCommand.ExecuteNonQuery();

					DataRow rToLog=dSessionSet.Tables[SessionTableName].Rows[0]; 
					rToLog[SessionActivityInfo1Field]=r[UsersUserNameField].ToString();
					rToLog[SessionActivityInfo2Field]=r[UsersFullNameField].ToString();
					LogActivity(dSessionSet,"Security",(int)SecurityActivity.UpdateUser,connection,false);
					// Restores the users statement for the next row.
					myUpdateCommand.CommandText=strSQL;
					continue;
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
                    LogEvent(0,iRequestorid,strStatement,strErrMsg,"UpdateUsers",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
                    LogEvent(0,iRequestorid,strStatement,strErrMsg,"UpdateUsers",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
                    LogEvent(0,iRequestorid,strStatement,strErrMsg,"UpdateUsers",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			return iResult;
		}

		/// <summary>
		/// For each row whose status is DBActionType.Delete, calls the RemoveUser stored procedure
		/// and sums the affected counts. It passes the user, the row's entity, and the session and
		/// requestor from the session set. The removal itself is done by that procedure. Each
		/// deletion is logged as a DeleteUser activity with the user id in the first activity
		/// field.
		/// </summary>
		public static int DeleteUsers(DataSet deleteSet,DataSet dSessionSet,System.Data.SqlClient.SqlConnection connection)
		{
			if (deleteSet.Tables[0].TableName != UsersTableName)
				return 0;
			if (deleteSet.Tables[UsersTableName].Rows.Count==0)
				return 0;
			int iResult=0;
			KeepAlive(dSessionSet, connection);
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
			{
				iSession=decimal.Zero;
				iEntity=0;
				iRequestorid=-1;
			}
      
			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSQL="RemoveUser";
			SqlCommand myDeleteCommand=new SqlCommand(strSQL,connection);
			myDeleteCommand.Parameters.Add("@user_id",SqlDbType.Int);
			myDeleteCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			myDeleteCommand.Parameters.Add("@session",SqlDbType.Decimal);
			myDeleteCommand.Parameters.Add("@requesting_user",SqlDbType.Int);
			foreach (DataRow r in deleteSet.Tables[UsersTableName].Rows)
			{
				try
				{
					if (int.Parse(r[UsersRecordStatusField].ToString()) != (int)DBActionType.Delete)
						continue;
					
					myDeleteCommand.Parameters["@user_id"].Value=SqlInt32.Parse(r[UsersUserIdField].ToString());
					myDeleteCommand.Parameters["@entity_id"].Value=SqlInt32.Parse(r[UserEntityEntityIDField].ToString());
					myDeleteCommand.Parameters["@session"].Value=iSession;
					myDeleteCommand.Parameters["@requesting_user"].Value=iRequestorid;
                    // Makes the command text RemoveUser run as a procedure name rather than as a
                    // SQL statement.
                    myDeleteCommand.CommandType = CommandType.StoredProcedure;
					myCommand.DeleteCommand=myDeleteCommand;
					myCommand.DeleteCommand.Connection = connection;
					if (myCommand.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
						myCommand.DeleteCommand.Connection.Open();
					iResult+=myCommand.DeleteCommand.ExecuteNonQuery();
					// Only the first activity field is set, so the second keeps whatever value an
					// earlier call left there.
					dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field]=r[UsersUserIdField].ToString();
					LogActivity(dSessionSet,"Security",(int)SecurityActivity.DeleteUser,connection,false);
					continue;
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
                    LogEvent(0,iRequestorid,strSQL,strErrMsg,"DeleteUsers",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
                    LogEvent(0,iRequestorid,strSQL,strErrMsg,"DeleteUsers",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
                    LogEvent(0,iRequestorid,strSQL,strErrMsg,"DeleteUsers",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			return iResult;
		}

		/// <summary>
		/// Ends the session. It deletes the usersession row and runs CheckForOrphanedSessions, then
		/// discards the user's pending system messages for the entity. Next it stamps last_logout
		/// on userentity and users and logs a 'Log Off' access activity. Nothing happens when the
		/// session set cannot be parsed, and a failure stops the sequence at that statement and is
		/// logged.
		/// </summary>
		public static void LogOff(DataSet dSessionSet,System.Data.SqlClient.SqlConnection connection)
		{
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iUser))
				return;
			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSQL="delete usersession where session_id=@session_id";
			SqlCommand myDeleteCommand=new SqlCommand(strSQL,connection);
			
			try
			{
				myDeleteCommand.Parameters.Add("@session_id",SqlDbType.Decimal);
				myDeleteCommand.Parameters["@session_id"].Value= iSession;
				myCommand.DeleteCommand=myDeleteCommand;
				myCommand.DeleteCommand.Connection = connection;
				myCommand.DeleteCommand.Connection.Open();
				myCommand.DeleteCommand.ExecuteNonQuery();
                // It receives the same connection, so each later statement reopens the connection
                // if it is no longer open.
                GarvizaDataAdapter.CheckForOrphanedSessions(connection);
				strSQL="delete p_base.system_messages where user_id=@user and entity_id=@entity";
				myCommand.DeleteCommand.CommandText =strSQL;
				// The first delete only needed @session_id; @entity and @user are added now for
				// the three following statements, which share the command.
				myDeleteCommand.Parameters.Add("@entity",SqlDbType.Int);
				myDeleteCommand.Parameters["@entity"].Value= iEntity;
				myDeleteCommand.Parameters.Add("@user",SqlDbType.Int);
				myDeleteCommand.Parameters["@user"].Value= iUser;
				if (myCommand.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
					myCommand.DeleteCommand.Connection.Open();
				myCommand.DeleteCommand.ExecuteNonQuery();

				strSQL="update userentity set last_logout=GETDATE() where user_id=@user and entity_id=@entity";
				myCommand.DeleteCommand.CommandText =strSQL;
				if (myCommand.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
					myCommand.DeleteCommand.Connection.Open();
				myCommand.DeleteCommand.ExecuteNonQuery();

				strSQL="update users set last_logout=GETDATE() where user_id=@user";
				myCommand.DeleteCommand.CommandText =strSQL;
				if (myCommand.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
					myCommand.DeleteCommand.Connection.Open();
				myCommand.DeleteCommand.ExecuteNonQuery();
				DataRow rToLog=dSessionSet.Tables[SessionTableName].Rows[0]; 
				rToLog[SessionActivityInfo1Field]="Log Off";
				rToLog[SessionActivityInfo2Field]="Log Off";
				LogActivity(dSessionSet,"Access",(int)AccessActivity.LogInOut,connection,false);
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
                LogEvent(iEntity,iUser,strSQL,strErrMsg,"LogOff",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
                LogEvent(iEntity,iUser,strSQL,strErrMsg,"LogOff",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
                LogEvent(iEntity,iUser,strSQL,strErrMsg,"LogOff",connection);
			}
			finally
			{
				// Closes through the command's connection, which is the same object as connection.
				myCommand.DeleteCommand.Connection.Close();
			}			
		}

        public static bool CheckForceLogout(DataSet dSessionSet, bool bCheckSession, System.Data.SqlClient.SqlConnection connection)
		{
			bool bResult=false;
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iUser))
				return false;
			SqlDataAdapter myCommand=new SqlDataAdapter();
            string strSQL = "select @result=count(*) from usersession where entity_id=@entity and user_id=@user and session_id=@session and force_logout=1";
			SqlCommand myCommand2=new SqlCommand(strSQL,connection);
			
			try
			{
				myCommand2.Parameters.Add("@entity",SqlDbType.Int);
				myCommand2.Parameters["@entity"].Value= iEntity;

				myCommand2.Parameters.Add("@session",SqlDbType.Decimal);
				myCommand2.Parameters["@session"].Value= iSession;

				myCommand2.Parameters.Add("@user",SqlDbType.Int);
				myCommand2.Parameters["@user"].Value= iUser;

				myCommand2.Parameters.Add("@result",SqlDbType.Int);
				myCommand2.Parameters["@result"].Direction=ParameterDirection.Output;

				myCommand2.CommandType = CommandType.Text;
				myCommand.SelectCommand=myCommand2;
				myCommand.SelectCommand.Connection = connection;
				if (myCommand.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
					myCommand.SelectCommand.Connection.Open();
				myCommand.SelectCommand.ExecuteNonQuery();
				// Zero matching rows means no forced logout; any positive count means one is
				// pending.
				if ((int)myCommand2.Parameters["@result"].Value==0)
					bResult=false;
				else
					bResult=true;
                GarvizaDataAdapter.CheckForOrphanedSessions(connection);
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"ForceLogOut",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"ForceLogOut",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"ForceLogOut",connection);
			}
			finally
			{
				connection.Close();
			}			
			return bResult;
		}

		public static int ForceLogOut(DataSet dSessionSet,string strLockMessage,string strLogoutMessage,int iTargetEntity,System.Data.SqlClient.SqlConnection connection)
		{
			int iResult=0;
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iUser))
				return -1;
			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSQL="p_base.ForceLogout";
			SqlCommand myCommand2=new SqlCommand(strSQL,connection);
			
			try
			{
				myCommand2.Parameters.Add("@session",SqlDbType.Decimal);
				myCommand2.Parameters["@session"].Value= iSession;

				myCommand2.Parameters.Add("@lock_message",SqlDbType.NVarChar,250);
				myCommand2.Parameters["@lock_message"].Value= strLockMessage;

				myCommand2.Parameters.Add("@logout_message",SqlDbType.NVarChar,250);
				myCommand2.Parameters["@logout_message"].Value= strLogoutMessage;
				
				myCommand2.Parameters.Add("@lock",SqlDbType.Int);
				myCommand2.Parameters["@lock"].Value= 1;
				
				myCommand2.Parameters.Add("@target_entity",SqlDbType.Int);
				myCommand2.Parameters["@target_entity"].Value= iTargetEntity;

				myCommand2.Parameters.Add("@result",SqlDbType.Int);
				myCommand2.Parameters["@result"].Direction=ParameterDirection.Output;


				myCommand2.CommandType = CommandType.StoredProcedure;
				myCommand.SelectCommand=myCommand2;
				myCommand.SelectCommand.Connection = connection;
				if (myCommand.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
					myCommand.SelectCommand.Connection.Open();
				myCommand.SelectCommand.ExecuteNonQuery();
				iResult=(int)myCommand2.Parameters["@result"].Value;
                GarvizaDataAdapter.CheckForOrphanedSessions(connection);
				
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"ForceLogOut",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"ForceLogOut",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"ForceLogOut",connection);
			}
			finally
			{
				connection.Close();
			}			
			return iResult;
		}

		public static int SendMessage(DataSet dSessionSet,string strLockMessage,string strMessage,System.Data.SqlClient.SqlConnection connection)
		{
			int iResult=0;
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iUser))
				return -1;
			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSQL="p_base.SendMessage";
			SqlCommand myCommand2=new SqlCommand(strSQL,connection);
			
			try
			{
				myCommand2.Parameters.Add("@session",SqlDbType.Decimal);
				myCommand2.Parameters["@session"].Value= iSession;

				myCommand2.Parameters.Add("@message",SqlDbType.NVarChar,250);
				myCommand2.Parameters["@message"].Value= strMessage;

				myCommand2.Parameters.Add("@result",SqlDbType.Int);
				myCommand2.Parameters["@result"].Direction=ParameterDirection.Output;


				myCommand2.CommandType = CommandType.StoredProcedure;
				myCommand.SelectCommand=myCommand2;
				myCommand.SelectCommand.Connection = connection;
				if (myCommand.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
					myCommand.SelectCommand.Connection.Open();
				myCommand.SelectCommand.ExecuteNonQuery();
				iResult=(int)myCommand2.Parameters["@result"].Value;
                GarvizaDataAdapter.CheckForOrphanedSessions(connection);
				
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"SendMessage",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"SendMessage",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"SendMessage",connection);
			}
			finally
			{
				connection.Close();
			}			
			return iResult;
		}

		public static string CheckMessage(DataSet dSessionSet,System.Data.SqlClient.SqlConnection connection)
		{
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iUser))
				return null;
			KeepAlive(dSessionSet,connection);
			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strReturn="";
			
			// Assigning variables in a select takes the values of the last row SQL Server
			// processes, so with several pending messages one is returned per call.
			string strSQL="select @message_text=message_text,@message_id=message_id,@msg_from=msg_from from p_base.system_messages where entity_id=@entity and user_id=@user";
			SqlCommand myCommand2=new SqlCommand(strSQL,connection);
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				myCommand2.Parameters.Add("@user",SqlDbType.Int);
				myCommand2.Parameters["@user"].Value= iUser;

				myCommand2.Parameters.Add("@entity",SqlDbType.Int);
				myCommand2.Parameters["@entity"].Value= iEntity;

				myCommand2.Parameters.Add("@message_id",SqlDbType.Int);
				myCommand2.Parameters["@message_id"].Direction=ParameterDirection.Output;

				myCommand2.Parameters.Add("@message_text",SqlDbType.NVarChar,250);
				myCommand2.Parameters["@message_text"].Direction=ParameterDirection.Output;

				myCommand2.Parameters.Add("@msg_from",SqlDbType.NVarChar,250);
				myCommand2.Parameters["@msg_from"].Direction=ParameterDirection.Output;

				myCommand.SelectCommand=myCommand2;
				myCommand.SelectCommand.Connection = connection;
				if (myCommand.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
					myCommand.SelectCommand.Connection.Open();
				myCommand.SelectCommand.ExecuteNonQuery();
				// With no matching row the outputs stay DBNull, whose ToString is empty, so
				// nothing is returned or deleted.
				if (!string.IsNullOrEmpty(myCommand2.Parameters["@message_text"].Value.ToString()))
				{
					int imsg=(int)myCommand2.Parameters["@message_id"].Value;
					strReturn="/*";
					strReturn+=myCommand2.Parameters["@msg_from"].Value.ToString();
					strReturn+="*/";
					strReturn+=myCommand2.Parameters["@message_text"].Value.ToString();
					// The @user parameter is reused to carry the message id into the delete
					// statement.
					myCommand2.Parameters["@user"].Value= imsg;
					strSQL="delete p_base.system_messages where message_id=@user";
					myCommand.SelectCommand.CommandText =strSQL;
					if (myCommand.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
						myCommand.SelectCommand.Connection.Open();
					myCommand.SelectCommand.ExecuteNonQuery();
				}
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"CheckMessage",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"CheckMessage",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"CheckMessage",connection);
			}
			finally
			{
				connection.Close();
			}			
			return strReturn;
		}

		/// <summary>
		/// Returns one row per entity linked to iUser, ordered by entity_id, in a table named
		/// UserMapping. Each row holds the mapped flag, the role, and the user's license type,
		/// which is -1 when NULL. Returns null when the session set cannot be parsed.
		/// </summary>
		public static DataSet GetUserMapping(DataSet dSessionSet,int iUser,System.Data.SqlClient.SqlConnection connection)
		{
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
				return null;
			KeepAlive(dSessionSet, connection);
			SqlDataAdapter myCommand=new SqlDataAdapter();

			DataSet myDataSet=new DataSet();
			string strSQL="select e.entity_id,ue.mapped,ue.role_id,isnull(u.license_type,-1) license_type from entities e inner join userentity ue on e.entity_id=ue.entity_id inner join users u on u.user_id = ue.user_id left join roles r on ue.entity_id=r.entity_id and ue.role_id=r.role_id where ue.user_id=@userID";
			strSQL+=" order by e.entity_id"; 

			SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				mySelectCommand.Parameters.Add("@userID",SqlDbType.Int);
				mySelectCommand.Parameters["@userID"].Value=iUser;
				myCommand.SelectCommand=mySelectCommand;
				myCommand.Fill(myDataSet,UserMappingTableName);
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iRequestorid,strSQL,strErrMsg,"GetUserMapping",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iRequestorid,strSQL,strErrMsg,"GetUserMapping",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iRequestorid,strSQL,strErrMsg,"GetUserMapping",connection);
			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}

		/// <summary>
		/// Writes mapped and role_id for every row of the UserMapping table, with no status filter,
		/// and returns the number of rows updated. Each row needs user_id, entity_id, mapped and
		/// role_id columns. A mapped value of 0 forces the role to -3: mapped 0 with role 4 stores
		/// -3, while mapped 1 with role 4 stores 4.
		/// </summary>
		public static int UpdateUserMapping(DataSet dSessionSet,DataSet dUserMapping,System.Data.SqlClient.SqlConnection connection)
		{
			if (dUserMapping.Tables[0].TableName != UserMappingTableName)
				return 0;

			if (dUserMapping.Tables[UserMappingTableName].Rows.Count==0)
				return 0;
			KeepAlive(dSessionSet,connection);
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
			{
				iSession=decimal.Zero;
				iEntity=0;
				iRequestorid=-1;
			}

			int iResult=0;
			SqlDataAdapter myCommand=new SqlDataAdapter();

			string strSQL="update userentity set "+UserMappingMappedField+"=@mapped, "+UserEntityRoleField+"=@role_id"+" WHERE "+UserEntityEntityIDField+"=@entity_id and "+UsersUserIdField+"=@user_id";
			SqlCommand myUpdateCommand;

			myUpdateCommand=new SqlCommand(strSQL,connection);
			myUpdateCommand.Parameters.Add("@mapped",SqlDbType.SmallInt);
			myUpdateCommand.Parameters.Add("@role_id",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@user_id",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@entity_id",SqlDbType.Int);

			foreach (DataRow r in dUserMapping.Tables[UserMappingTableName].Rows)
			{
				try
				{
					myUpdateCommand.Parameters["@mapped"].Value=SqlInt16.Parse(r[UserMappingMappedField].ToString());
					myUpdateCommand.Parameters["@user_id"].Value=SqlInt32.Parse(r[UsersUserIdField].ToString());
					if (int.Parse(r[UserMappingMappedField].ToString())==0)
						myUpdateCommand.Parameters["@role_id"].Value=UserUnassignedRoleID;
					else
						myUpdateCommand.Parameters["@role_id"].Value=SqlInt32.Parse(r[UserEntityRoleField].ToString());
					myUpdateCommand.Parameters["@entity_id"].Value=SqlInt32.Parse(r[UserEntityEntityIDField].ToString());
					myCommand.UpdateCommand=myUpdateCommand;
					myCommand.UpdateCommand.Connection = connection;
					myCommand.UpdateCommand.Connection.Open();
					iResult+=myCommand.UpdateCommand.ExecuteNonQuery();
					myCommand.UpdateCommand.Connection.Close();
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
					LogEvent(0,iRequestorid,strSQL,strErrMsg,"UpdateUserMapping",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
					LogEvent(0,iRequestorid,strSQL,strErrMsg,"UpdateUserMapping",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
					LogEvent(0,iRequestorid,strSQL,strErrMsg,"UpdateUserMapping",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			return iResult;
		}

		public static DataSet GetCurrentUsers(DataSet dSessionSet,int iRequestedEntity,System.Data.SqlClient.SqlConnection connection)
		{
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iUser))
				return null;
			KeepAlive(dSessionSet, connection);
			SqlDataAdapter myCommand=new SqlDataAdapter();

			DataSet myDataSet=new DataSet();

			// windows_id is returned as stored, so converted rows show the masked form.
			string strSQL="select s.session_id,s.hostname,e.entity_id, e.name, u.username,u.windows_id, u.fullname,u.sce_code, isnull(ue.last_login,'') last_login";
			strSQL+=" from entities e inner join usersession s on s.entity_id=e.entity_id inner join userentity ue on s.entity_id=ue.entity_id and s.user_id=ue.user_id inner join users u on s.user_id=u.user_id";
			if (iEntity != 0 || (iEntity==0 && iRequestedEntity!=0))
				strSQL+=" where e.entity_id=@entity_id";
			strSQL+=" order by e.entity_id,u.fullname"; 

			SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				// Runs before the query, on the same connection.
				GarvizaDataAdapter.CheckForOrphanedSessions(connection);
				mySelectCommand.Parameters.Add("@entity_id",SqlDbType.Int);
				if (iEntity!=0)
					mySelectCommand.Parameters["@entity_id"].Value=iEntity;
				else 
					mySelectCommand.Parameters["@entity_id"].Value=iRequestedEntity;
				myCommand.SelectCommand=mySelectCommand;
				myCommand.Fill(myDataSet,CurrentUsersTableName);
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetCurrentUsers",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetCurrentUsers",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetCurrentUsers",connection);
			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}

		/// <summary>
		/// Runs p_base.GetUsersByLicenseType with no parameters and returns its results, the first
		/// in a table named CurrentUsers. The session values serve only KeepAlive and error
		/// logging.
		/// </summary>
		public static DataSet GetUsersByLicenseType(DataSet dSessionSet,System.Data.SqlClient.SqlConnection connection)
		{
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iUser))
				return null;
			KeepAlive(dSessionSet, connection);
			SqlDataAdapter myCommand=new SqlDataAdapter();

			DataSet myDataSet=new DataSet();

			string strSQL= "p_base.GetUsersByLicenseType";
			SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			mySelectCommand.CommandType = CommandType.StoredProcedure;
			try
			{
				myCommand.SelectCommand=mySelectCommand;
				myCommand.Fill(myDataSet, CurrentUsersTableName);
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetUsersByLicenseType",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetUsersByLicenseType",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetUsersByLicenseType",connection);
			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}




		/// <summary>
		/// Returns iUser's assignments in the session's entity. For each active segment the result
		/// holds the segment id, the code and a label, followed by inactive, type, comment and a
		/// writable status column, ordered by the segment codes. Labels for segments after the
		/// first prefer the segment_detail label tied to the assignment's first segment. Returns
		/// null when the session set cannot be parsed.
		/// </summary>
		public static DataSet GetUserAssignments(DataSet dSessionSet,int iUser,int iActiveSegs,int iCompany,System.Data.SqlClient.SqlConnection connection)
		{
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
				return null;
			KeepAlive(dSessionSet, connection);
			SqlDataAdapter myCommand=new SqlDataAdapter();
			DataSet myDataSet=new DataSet();
			// The segment count is clamped: below 0 or above 11 becomes 11, so at most segments 00
			// to 10 are read.
			if (iActiveSegs <0 || iActiveSegs>11)
				iActiveSegs=11;
			string strSQL="select assign_id,all_data,";
			string strseglist="";
			string strsubscript="";
			for (int i=0;i<iActiveSegs;i++)
			{
				strsubscript="";
				// Indexes below 10 get a leading zero, so names run segment_id00 to segment_id09
				// and then segment_id10.
				if (i<10)
					strsubscript="0";
				strSQL+=" segment_id"+strsubscript+i.ToString();
				strSQL+=",s"+strsubscript+i.ToString()+".code segment_code"+strsubscript+i.ToString();
				// Example with iActiveSegs 2: segment 00 gives segment_id00, s00.code
				// segment_code00, s00.label segment_label00. Segment 01 gives segment_id01,
				// s01.code segment_code01, isnull(sd01.label,s01.label) segment_label01. Segment
				// 00 never takes a detail label.
				if (i>0)
					strSQL+=",isnull(sd"+strsubscript+i.ToString()+".label";
				strSQL+= ",s"+strsubscript+i.ToString()+".label";
				if (i>0)
					strSQL+=")";
				strSQL+=" segment_label"+strsubscript+i.ToString();
				strSQL+=",";
				if (i>0)
					strseglist+=",";
				// The code aliases form the order by list, e.g. segment_code00, segment_code01.
				strseglist+=" segment_code"+strsubscript+i.ToString();
			}
			// The status column is a literal 0 that callers change to a DBActionType before
			// SetUserAssignments.
			strSQL+="inactive,type,comment,"+0.ToString()+" "+UserAssignmentRecordStatusField;
			strSQL+=" from user_assign u ";
			for (int i=0;i<iActiveSegs;i++)
			{
				strsubscript="";
				if (i<10)
					strsubscript="0";
				// Each segment's lookup is a union of its own items and the raw_tree_summary rows
				// for that segment, whose parent_id serves as the item id. raw_tree_summary is
				// filtered by the unpadded number, 1 rather than 01.
				strSQL+=" left join (select entity_id, item_id,code,label from segment"+strsubscript+i.ToString()+"  where entity_id=@entity_id union all select entity_id,parent_id,code,label from raw_tree_summary where entity_id=@entity_id and segment_id="+i.ToString()+")";
				strSQL+=" s"+strsubscript+i.ToString()+" on s"+strsubscript+i.ToString()+".item_id=u.segment_id"+strsubscript+i.ToString()+" and s"+strsubscript+i.ToString()+".entity_id=u.entity_id";
				if (i>0)
				{
					// Detail labels are keyed on the assignment's segment_id00, so the same item
					// can show a different label under a different first segment.
					strSQL+=" left join segment_detail"+strsubscript+i.ToString()+" sd"+strsubscript+i.ToString()+" on s"+strsubscript+i.ToString()+".entity_id=sd"+strsubscript+i.ToString()+".entity_id and s"+strsubscript+i.ToString()+".item_id=sd"+strsubscript+i.ToString()+".item_id and sd"+strsubscript+i.ToString()+".segment0_id=u.segment_id00 ";
				}
			}
			strSQL+=" where u.user_id=@userID and u.entity_id=@entity_id order by ";
			strSQL+=strseglist;
			SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				mySelectCommand.Parameters.Add("@userID",SqlDbType.Int);
				mySelectCommand.Parameters["@userID"].Value=iUser;
				mySelectCommand.Parameters.Add("@entity_id",SqlDbType.Int);
				mySelectCommand.Parameters["@entity_id"].Value=iEntity;
				myCommand.SelectCommand=mySelectCommand;
				myCommand.Fill(myDataSet,UserAssignmentTableName);
				// Unlocked so callers can mark rows for insert, update or delete.
				myDataSet.Tables[UserAssignmentTableName].Columns[UserAssignmentRecordStatusField].ReadOnly=false;
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iRequestorid,strSQL,strErrMsg,"GetUserAssignments",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iRequestorid,strSQL,strErrMsg,"GetUserAssignments",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iRequestorid,strSQL,strErrMsg,"GetUserAssignments",connection);
			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}

		/// <summary>
		/// Applies inserts, updates and deletes from one assignment set in that order, since C#
		/// evaluates the sum left to right. It then runs FlattenAssignments even when no row
		/// changed. The sum mixes row counts with whatever DeleteUserAssignments returns, which
		/// after a SQL error is the error number.
		/// </summary>
		public static int SetUserAssignments(DataSet dSessionSet,DataSet dAssignments, int iUser,System.Data.SqlClient.SqlConnection connection)
		{
			int iResult=	InsertUserAssignments(dSessionSet,dAssignments, iUser,connection)+
				UpdateUserAssignments(dSessionSet,dAssignments, iUser,connection)+
				DeleteUserAssignments(dSessionSet,dAssignments, iUser,connection);
			FlattenAssignments(dSessionSet,iUser,connection);
			return iResult;
		}

		/// <summary>
		/// Runs p_base.FlatAssignments for iUser in the session's entity, using entity 0 if the
		/// session set cannot be parsed. The command has no timeout. Failures are logged and
		/// nothing is returned.
		/// </summary>
		public static void FlattenAssignments(DataSet dSessionSet,int iUser,System.Data.SqlClient.SqlConnection connection)
		{
			if (!ParseSessionSet(dSessionSet, out decimal iSession, out int iEntity, out int iRequestorid))
			{
				iSession = decimal.Zero;
				iEntity = 0;
				iRequestorid = -1;
			}

			SqlDataAdapter myDataAdapter = new SqlDataAdapter();
			string strSQL = "";
			try
			{
				strSQL = "p_base.FlatAssignments";
				SqlCommand myCommand = new SqlCommand(strSQL, connection);

				myCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
				myCommand.Parameters["@entity_id"].Value = iEntity;

				myCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
				myCommand.Parameters["@user_id"].Value = iUser;

				myCommand.CommandType = System.Data.CommandType.StoredProcedure;
				myCommand.CommandTimeout = 0;

				myDataAdapter.SelectCommand = myCommand;
				myDataAdapter.SelectCommand.Connection = connection;
				myDataAdapter.SelectCommand.Connection.Open();
				myDataAdapter.SelectCommand.ExecuteNonQuery();
			}
			catch (SqlException e)
			{
				string strErrMsg = e.Message;
                LogEvent(dSessionSet, strSQL, strErrMsg, "FlattenAssignments", connection);
			}
			catch (ArgumentException e)
			{
				string strErrMsg = e.Message;
                LogEvent(dSessionSet, strSQL, strErrMsg, "FlattenAssignments", connection);
			}
			catch (Exception e)
			{
				string strErrMsg = e.Message;
                LogEvent(dSessionSet, strSQL, strErrMsg, "FlattenAssignments", connection);
			}
			finally
			{
				connection.Close();
			}
		}

		public static int CheckUserAssignments(DataSet dSessionSet,DataSet dAssignments, System.Data.SqlClient.SqlConnection connection)
		{
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
			{
				iSession=decimal.Zero;
				iEntity=0;
				iRequestorid=-1;
			}

			int iResult=0;
			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSQL="";
			
			strSQL="p_base.CheckUserAssignments";
			SqlCommand myProc=new SqlCommand(strSQL,connection);
			myProc.Parameters.Add("@entity_id",SqlDbType.Int);
			myProc.Parameters["@entity_id"].Value=iEntity;
			myProc.Parameters.Add("@user_id",SqlDbType.Int);
			myProc.Parameters["@user_id"].Value=iRequestorid;
			myProc.Parameters.Add("@return_val",SqlDbType.Int);
			myProc.Parameters["@return_val"].Direction=ParameterDirection.Output;
			// Unlike the other assignment methods, names here are unpadded: @seg0_id to @seg10_id
			// read columns segment_id0 to segment_id10, so the CheckAssignments table must use
			// those names.
			for (int i=0;i<11;i++)
				myProc.Parameters.Add("@seg"+i.ToString()+"_id",SqlDbType.Int);
			// The table lookup is outside the per-row try, so a set without a CheckAssignments
			// table throws to the caller.
			foreach (DataRow row in dAssignments.Tables["CheckAssignments"].Rows)
			{
				try
				{
					for (int i=0;i<11;i++)
						myProc.Parameters["@seg"+i.ToString()+"_id"].Value=SqlInt32.Parse(row["segment_id"+i.ToString()].ToString());

					myProc.CommandType =  CommandType.StoredProcedure;
					myProc.CommandTimeout = 0;
					myCommand.SelectCommand = myProc;
					myCommand.SelectCommand.Connection = connection;
					if (myCommand.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
					{
						myCommand.SelectCommand.Connection.Open();
					}
					myCommand.SelectCommand.ExecuteNonQuery();
					iResult=(int)myProc.Parameters["@return_val"].Value;
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"CheckUserAssignments",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"CheckUserAssignments",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"CheckUserAssignments",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			return iResult;
		}

		/// <summary>
		/// Inserts each row whose status is DBActionType.Insert into user_assign for iUser in the
		/// session's entity. It writes all 11 segment ids plus inactive and comment, then stores
		/// the new SCOPE_IDENTITY id in the row's assign_id. Returns the number of rows inserted.
		/// It returns 0 early for a wrong table name, an empty table or an unparsable session set.
		/// </summary>
		private static int InsertUserAssignments(DataSet dSessionSet,DataSet dAssignments, int iUser,System.Data.SqlClient.SqlConnection connection)
		{
			if (dAssignments.Tables[0].TableName != UserAssignmentTableName)
				return 0;

			if (dAssignments.Tables[UserAssignmentTableName].Rows.Count==0)
				return 0;
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
				return 0;
			KeepAlive(dSessionSet, connection);

			SqlDataAdapter myCommand=new SqlDataAdapter();

			int iResult=0;
			string strSQL="insert into user_assign (entity_id,user_id,";
			string strsubscript="";
			for (int i=0;i<11;i++)
			{
				strsubscript="";
				if (i<10)
					strsubscript="0";
				strSQL+=" segment_id"+strsubscript+i.ToString();
				strSQL+=",";
			}
			strSQL+= "inactive,comment) values(@entity_id,@user_id,";
			for (int i=0;i<11;i++)
			{
				strsubscript="";
				if (i<10)
					strsubscript="0";
				strSQL+="@segment_id"+strsubscript+i.ToString();
				strSQL+=",";
			}
			// The insert and the SCOPE_IDENTITY read run in one batch, so the id returned belongs
			// to this insert.
			strSQL+="@inactive,@comment) select @assign_id=SCOPE_IDENTITY()";

			SqlCommand myUpdateCommand=new SqlCommand(strSQL,connection);
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			for (int i=0;i<11;i++)
			{
				strsubscript="";
				if (i<10)
					strsubscript="0";
				myUpdateCommand.Parameters.Add("@segment_id"+strsubscript+i.ToString(),SqlDbType.Int);
			}
			myUpdateCommand.Parameters.Add("@inactive",SqlDbType.SmallInt);
			myUpdateCommand.Parameters.Add("@comment",SqlDbType.NVarChar,250);
			myUpdateCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			myUpdateCommand.Parameters["@entity_id"].Value=iEntity;
			myUpdateCommand.Parameters.Add("@assign_id",SqlDbType.Int);
			myUpdateCommand.Parameters["@assign_id"].Direction=ParameterDirection.Output;
			myUpdateCommand.Parameters.Add("@user_id",SqlDbType.Int);
			myUpdateCommand.Parameters["@user_id"].Value=iUser;
			
			foreach (DataRow r in dAssignments.Tables[UserAssignmentTableName].Rows)
			{
				try
				{
					if (int.Parse(r[UserAssignmentRecordStatusField].ToString()) !=(int)DBActionType.Insert)
						continue;
					for (int i=0;i<11;i++)
					{
						strsubscript="";
						if (i<10)
							strsubscript="0";
						myUpdateCommand.Parameters["@segment_id"+strsubscript+i.ToString()].Value=SqlInt32.Parse(r["segment_id"+strsubscript+i.ToString()].ToString());
					}
					myUpdateCommand.Parameters["@inactive"].Value=SqlInt16.Parse(r["inactive"].ToString());
					// The comment column name comes from the inherited
					// ImportHREmployeeCommentField constant.
					myUpdateCommand.Parameters["@comment"].Value=new SqlString(r[ImportHREmployeeCommentField].ToString());
					myCommand.UpdateCommand=myUpdateCommand;
					myCommand.UpdateCommand.Connection = connection;
					myCommand.UpdateCommand.Connection.Open();
					iResult+=myCommand.UpdateCommand.ExecuteNonQuery();
					myCommand.UpdateCommand.Connection.Close();
					int iassign=(int)myUpdateCommand.Parameters["@assign_id"].Value;
					// Writing the id back identifies the new assignment in the caller's set;
					// because its status stays Insert, the update and delete passes in
					// SetUserAssignments skip it.
					r["assign_id"]=iassign;
					continue;
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"InsertUserAssignments",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"InsertUserAssignments",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"InsertUserAssignments",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			return iResult;
		}

		/// <summary>
		/// Deletes user_assign rows by assign_id for rows marked DBActionType.Delete, limited to
		/// iUser and the session's entity, so an id outside that scope matches nothing. It returns
		/// the deleted count. An SqlException replaces the running total with its error number, and
		/// later rows add to that value.
		/// </summary>
		private static int DeleteUserAssignments(DataSet dSessionSet,DataSet dAssignments, int iUser,System.Data.SqlClient.SqlConnection connection)
		{
			if (dAssignments.Tables[0].TableName != UserAssignmentTableName)
				return 0;

			if (dAssignments.Tables[UserAssignmentTableName].Rows.Count==0)
				return 0;
			KeepAlive(dSessionSet,connection);
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
				return 0;

			int iResult=0;
			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSQL="delete user_assign where entity_id=@entity_id and user_id=@user_id and assign_id=@assign_id";

			SqlCommand myDeleteCommand=new SqlCommand(strSQL,connection);
			myDeleteCommand.Parameters.Add("@user_id",SqlDbType.Int);
			myDeleteCommand.Parameters["@user_id"].Value=iUser;

			myDeleteCommand.Parameters.Add("@assign_id",SqlDbType.Int);
			myDeleteCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			myDeleteCommand.Parameters["@entity_id"].Value=iEntity;
			foreach (DataRow r in dAssignments.Tables[UserAssignmentTableName].Rows)
			{
				try
				{
					if (int.Parse(r[UserAssignmentRecordStatusField].ToString()) !=(int)DBActionType.Delete)
						continue;
					myDeleteCommand.Parameters["@assign_id"].Value=SqlInt32.Parse(r["assign_id"].ToString());
					myCommand.DeleteCommand=myDeleteCommand;
					myCommand.DeleteCommand.Connection = connection;
					myCommand.DeleteCommand.Connection.Open();
					iResult+=myCommand.DeleteCommand.ExecuteNonQuery();
					myCommand.DeleteCommand.Connection.Close();
					continue;
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"DeleteUserAssignments",connection);
					iResult = e.Number;
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"DeleteUserAssignments",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"DeleteUserAssignments",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			return iResult;
		}

		/// <summary>
		/// Rewrites all 11 segment ids, inactive and comment for each row marked
		/// DBActionType.Update, matched by assign_id, iUser and the session's entity, and returns
		/// the number of rows updated.
		/// </summary>
		private static int UpdateUserAssignments(DataSet dSessionSet,DataSet dAssignments, int iUser,System.Data.SqlClient.SqlConnection connection)
		{
			if (dAssignments.Tables[0].TableName != UserAssignmentTableName)
				return 0;

			if (dAssignments.Tables[UserAssignmentTableName].Rows.Count==0)
				return 0;
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
				return 0;
			KeepAlive(dSessionSet, connection);
			SqlDataAdapter myCommand=new SqlDataAdapter();

			int iResult=0;
			string strSQL="update user_assign set ";
			string strsubscript="";
			for (int i=0;i<11;i++)
			{
				strsubscript="";
				if (i<10)
					strsubscript="0";
				strSQL+=" segment_id"+strsubscript+i.ToString();
				strSQL+="=@segment_id"+strsubscript+i.ToString();
				strSQL+=",";
			}
			// user_id and entity_id in the WHERE clause come from the arguments rather than the
			// row, so a row can only change iUser's assignments in this entity.
			strSQL+= "inactive=@inactive,comment=@comment where user_id=@userID and entity_id=@entity_id and assign_id=@assign_id";

			SqlCommand myUpdateCommand=new SqlCommand(strSQL,connection);
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			for (int i=0;i<11;i++)
			{
				strsubscript="";
				if (i<10)
					strsubscript="0";
				myUpdateCommand.Parameters.Add("@segment_id"+strsubscript+i.ToString(),SqlDbType.Int);
			}
			myUpdateCommand.Parameters.Add("@inactive",SqlDbType.SmallInt);
			myUpdateCommand.Parameters.Add("@comment",SqlDbType.NVarChar,250);
			myUpdateCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			myUpdateCommand.Parameters["@entity_id"].Value=iEntity;
			myUpdateCommand.Parameters.Add("@assign_id",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@userID",SqlDbType.Int);
			myUpdateCommand.Parameters["@userID"].Value=iUser;

			foreach (DataRow r in dAssignments.Tables[UserAssignmentTableName].Rows)
			{
				try
				{
					if (int.Parse(r[UserAssignmentRecordStatusField].ToString()) !=(int)DBActionType.Update)
						continue;
					for (int i=0;i<11;i++)
					{
						strsubscript="";
						if (i<10)
							strsubscript="0";
						// Every row must carry all 11 padded segment columns; an empty or absent
						// value makes the parse throw, and that row is logged and skipped.
						myUpdateCommand.Parameters["@segment_id"+strsubscript+i.ToString()].Value=SqlInt32.Parse(r["segment_id"+strsubscript+i.ToString()].ToString());
					}
					myUpdateCommand.Parameters["@inactive"].Value=SqlInt16.Parse(r["inactive"].ToString());
					myUpdateCommand.Parameters["@comment"].Value=new SqlString(r[ImportHREmployeeCommentField].ToString());
					myUpdateCommand.Parameters["@assign_id"].Value=SqlInt32.Parse(r["assign_id"].ToString());
					myCommand.UpdateCommand=myUpdateCommand;
					myCommand.UpdateCommand.Connection = connection;
					myCommand.UpdateCommand.Connection.Open();
					iResult+=myCommand.UpdateCommand.ExecuteNonQuery();
					myCommand.UpdateCommand.Connection.Close();
					continue;
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"UpdateUserAssignments",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"UpdateUserAssignments",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
					LogEvent(dSessionSet,strSQL,strErrMsg,"UpdateUserAssignments",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			return iResult;
		}


		/// <summary>
		/// Returns the user_dashboard rows for the session's user and entity with the given
		/// dashboard type, ordered by dashboard_id, in a table named dashboard. Returns null when
		/// the session set cannot be parsed. CheckForOrphanedSessions runs first on the same
		/// connection.
		/// </summary>
		public static DataSet GetDashboard(DataSet dSessionSet,int iType, System.Data.SqlClient.SqlConnection connection)
		{
			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iUser))
				return null;
			
			KeepAlive(dSessionSet,connection);
			SqlDataAdapter myCommand=new SqlDataAdapter();

			DataSet myDataSet=new DataSet();
			string strSQL="select * from user_dashboard where entity_id=@entity_id and dashboard_type=@type and user_id=@user_id";
			strSQL+=" order by dashboard_id"; 

			SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				GarvizaDataAdapter.CheckForOrphanedSessions(connection);
				mySelectCommand.Parameters.Add("@entity_id",SqlDbType.Int);
				mySelectCommand.Parameters["@entity_id"].Value=iEntity;
				mySelectCommand.Parameters.Add("@user_id",SqlDbType.Int);
				mySelectCommand.Parameters["@user_id"].Value=iUser;
				mySelectCommand.Parameters.Add("@type",SqlDbType.SmallInt);
				mySelectCommand.Parameters["@type"].Value=iType;
				myCommand.SelectCommand=mySelectCommand;
				myCommand.Fill(myDataSet,DashboardTableName);
			}
			catch(SqlException e) 
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetDashboard",connection);
			}
			catch (ArgumentException e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetDashboard",connection);
			}
			catch (Exception e)     
			{
				string strErrMsg=e.Message;
				LogEvent(iEntity,iUser,strSQL,strErrMsg,"GetDashboard",connection);
			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}

		/// <summary>
		/// Writes users and userentity the same way as UpdateUsers, except that license_type is not
		/// set. Rows marked DBActionType.Update get username, email, full name and pw_expired, then
		/// the entity's message, role and flags, and both counts are summed. A first table named
		/// PasswordTable goes to UpdatePassword. Any other name than Users returns 0, so
		/// user_dashboard is never written by this method.
		/// </summary>
		public static int SetDashboard(DataSet dSessionSet,DataSet dDashboard,System.Data.SqlClient.SqlConnection connection)
		{
			if (dDashboard.Tables[0].TableName == UsersSCTableName)
				return UpdatePassword(dDashboard,dSessionSet,connection);
			
			if (dDashboard.Tables[0].TableName != UsersTableName)
				return 0;

			if (dDashboard.Tables[UsersTableName].Rows.Count==0)
				return 0;

			KeepAlive(dSessionSet, connection);

			if (!ParseSessionSet(dSessionSet,out decimal iSession, out int iEntity, out int iRequestorid))
			{
				iSession=decimal.Zero;
				iEntity=0;
				iRequestorid=-1;
			}

			int iResult=0;
			SqlDataAdapter myCommand=new SqlDataAdapter();

			string strStatement="";
			string strSQL="update users set "+UsersUserNameField+"=@username,"+UsersEmailField+"=@email,"+UsersFullNameField+"=@fullname,"+UsersPasswordExpiredField+"=@pw_expired"+" WHERE "+UsersUserIdField+"=@user_id";
			string strSQL2="update userentity set message=@message,role_id=@role,readonly=@readonly,disabled=@disabled WHERE "+UserEntityEntityIDField+"=@entity_id and "+UsersUserIdField+"=@user_id";
			SqlCommand myUpdateCommand;

			myUpdateCommand=new SqlCommand(strSQL,connection);
			myUpdateCommand.Parameters.Add("@username",SqlDbType.NVarChar,100);
			myUpdateCommand.Parameters.Add("@message",SqlDbType.NVarChar,250);
			myUpdateCommand.Parameters.Add("@email",SqlDbType.NVarChar,250);
			myUpdateCommand.Parameters.Add("@fullname",SqlDbType.NVarChar,250);
			myUpdateCommand.Parameters.Add("@readonly",SqlDbType.SmallInt);
			myUpdateCommand.Parameters.Add("@disabled",SqlDbType.SmallInt);
			myUpdateCommand.Parameters.Add("@role",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@user_id",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@pw_expired",SqlDbType.SmallInt);

			foreach (DataRow r in dDashboard.Tables[UsersTableName].Rows)
			{
				try
				{
					if (int.Parse(r[UsersRecordStatusField].ToString()) != (int)DBActionType.Update)
						continue;
					myUpdateCommand.Parameters["@username"].Value=new SqlString(r[UsersUserNameField].ToString());
					myUpdateCommand.Parameters["@message"].Value=new SqlString(r[UserEntityMessageField].ToString());
					myUpdateCommand.Parameters["@email"].Value=new SqlString(r[UsersEmailField].ToString());
					myUpdateCommand.Parameters["@fullname"].Value=new SqlString(r[UsersFullNameField].ToString());
					myUpdateCommand.Parameters["@readonly"].Value=SqlInt16.Parse(r[UserEntityReadOnlyField].ToString());
					myUpdateCommand.Parameters["@disabled"].Value=SqlInt16.Parse(r[UserEntityDisabledField].ToString());
					myUpdateCommand.Parameters["@role"].Value=SqlInt32.Parse(r[UserEntityRoleField].ToString());
					myUpdateCommand.Parameters["@user_id"].Value=SqlInt32.Parse(r[UsersUserIdField].ToString());
					myUpdateCommand.Parameters["@pw_expired"].Value=SqlInt16.Parse(r[UsersPasswordExpiredField].ToString());
					myUpdateCommand.Parameters["@entity_id"].Value=SqlInt32.Parse(r[UserEntityEntityIDField].ToString());
					myCommand.UpdateCommand=myUpdateCommand;
					myCommand.UpdateCommand.Connection = connection;
					myCommand.UpdateCommand.Connection.Open();
					iResult+=myCommand.UpdateCommand.ExecuteNonQuery();

					myUpdateCommand.CommandText =strSQL2 ;
					iResult+=myCommand.UpdateCommand.ExecuteNonQuery();

					DataRow rToLog=dSessionSet.Tables[SessionTableName].Rows[0]; 
					rToLog[SessionActivityInfo1Field]=r[UsersUserNameField].ToString();
					rToLog[SessionActivityInfo2Field]=r[UsersFullNameField].ToString();
					LogActivity(dSessionSet,"Security",(int)SecurityActivity.UpdateUser,connection,false);
					myUpdateCommand.CommandText=strSQL;
					continue;
				}
				catch(SqlException e) 
				{
					string strErrMsg=e.Message;
					LogEvent(0,iRequestorid,strStatement,strErrMsg,"SetDashboard",connection);
				}
				catch (ArgumentException e)     
				{
					string strErrMsg=e.Message;
					LogEvent(0,iRequestorid,strStatement,strErrMsg,"SetDashboard",connection);
				}
				catch (Exception e)     
				{
					string strErrMsg=e.Message;
					LogEvent(0,iRequestorid,strStatement,strErrMsg,"SetDashboard",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			return iResult;
		}
	}
}
