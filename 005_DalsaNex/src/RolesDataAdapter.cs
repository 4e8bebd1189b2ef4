/*
 * Reads, inserts, updates and deletes security roles and their 36 permission values in SQL Server,
 * taking the entity id from a session DataSet and logging through it. GetRolesWithPermissions
 * returns one wide row per role and a PermissionSorting table. Callers edit that set, set each
 * row's status to a SaveAction value, and pass it to InsertRoles, UpdateRoles or DeleteRoles; each
 * of these writes only the rows with its own status. Every method calls KeepAlive and then
 * ParseSessionSet, and scopes its SQL to the parsed entity id. Each row is written on its own, and
 * errors are logged with LogEvent and skipped. The read and the row loops close the passed
 * connection in finally blocks.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using DalsaNex;

namespace DalsaNex
{
	/// <summary>
	/// The DataAdapter for roles
	/// All methods are static. Dependancies are passed into every method call.
	/// </summary>
	public sealed class RolesDataAdapter:GarvizaDataAdapter	
	{
		#region RolesDataAdapter Table Name
		/// <summary>
		/// Name given to the DataTable filled by GetRolesWithPermissions. The write methods also
		/// require it as the name of the first table of the set they receive.
		/// </summary>
		public const string RolesTableName="Roles";
		#endregion
				
		#region RolesDataAdapter Field Names
		/// <summary>
		/// Column names shared by the filled Roles table and by the rows passed back to the write
		/// methods, which read each value by these names.
		/// </summary>
		public const string RolesEntityIDField				= "entity_id";
		/// <summary>
		/// Read by UpdateRoles and DeleteRoles to find the role to change. InsertRoles ignores it
		/// and takes the id the database generates instead.
		/// </summary>
		public const string RolesRoleIDField				= "role_Id";
		public const string RolesNameField					= "name";
		public const string RolesDisabledField				= "disabled";
		public const string RolesReadOnlyField				= "readOnly";
		public const string RolesMessageField				= "message";
		public const string RolesLicenseTypeField			= "license_type";
		/// <summary>
		/// Columns permission1 to permission36 hold the granted value for permission_id 0 to 35,
		/// shifted by one. For example, permission_id 21 is written from permission22. Each value
		/// is parsed as a SmallInt.
		/// </summary>
		public const string RolesPermission1Field			= "permission1";
		public const string RolesPermission2Field			= "permission2";
		public const string RolesPermission3Field			= "permission3";
		public const string RolesPermission4Field			= "permission4";
		public const string RolesPermission5Field			= "permission5";
		public const string RolesPermission6Field			= "permission6";
		public const string RolesPermission7Field			= "permission7";
		public const string RolesPermission8Field			= "permission8";
		public const string RolesPermission9Field			= "permission9";
		public const string RolesPermission10Field			= "permission10";
		public const string RolesPermission11Field			= "permission11";
		public const string RolesPermission12Field			= "permission12";
		public const string RolesPermission13Field			= "permission13";
		public const string RolesPermission14Field			= "permission14";
		public const string RolesPermission15Field			= "permission15";
		public const string RolesPermission16Field			= "permission16";
		public const string RolesPermission17Field			= "permission17";
		public const string RolesPermission18Field			= "permission18";
		public const string RolesPermission19Field			= "permission19";
		public const string RolesPermission20Field			= "permission20";
		public const string RolesPermission21Field			= "permission21";
		public const string RolesPermission22Field			= "permission22";
		public const string RolesPermission23Field			= "permission23";
		public const string RolesPermission24Field			= "permission24";
		public const string RolesPermission25Field			= "permission25";
		public const string RolesPermission26Field			= "permission26";
		public const string RolesPermission27Field			= "permission27";
		public const string RolesPermission28Field			= "permission28";
		public const string RolesPermission29Field			= "permission29";
		public const string RolesPermission30Field			= "permission30";
		public const string RolesPermission31Field			= "permission31";
		public const string RolesPermission32Field			= "permission32";
		public const string RolesPermission33Field			= "permission33";
		public const string RolesPermission34Field			= "permission34";
		public const string RolesPermission35Field			= "permission35";
		public const string RolesPermission36Field			= "permission36";
		/// <summary>
		/// Per-row save state, parsed as an int and compared with a SaveAction value. A row whose
		/// status is not numeric throws, and that exception is logged as an error for that row.
		/// </summary>
		public const string RolesRecordStatusField			= "status";
		#endregion
		
		#region RolesDataAdapter Private Variables
		private const int PermissionsMax = 36;
		#endregion
		
		#region Roles DataAdapter Private Methods
		/// <summary>
		/// Prevents a default instance of the RolesDataAdapter class from being created.
		/// </summary>
		private RolesDataAdapter()
		{			
		}
		#endregion
		
		#region RolesDataAdapter Data Manipulation Methods
				
		/// <summary>
		/// Get Roles from the database with their permissions
		/// </summary>
		/// <param name="dSessionSet">The DataSet object that carries the session information</param>
		/// <param name="connection">A Sql connection that has a valid session</param>
		/// <returns>the roles in a DataSet</returns>
		public static DataSet GetRolesWithPermissions(DataSet dSessionSet, SqlConnection connection)
		{
			// Called before the session set is parsed, and with the original arguments, whether or
			// not the parse succeeds.
			KeepAlive(dSessionSet,connection);			

			// Parse session set to get relevant information needed for Select Query
			decimal sessionID;
			int entityID;
			int userID;

			// If parsing fails, the query still runs, but with entity 0. A caller therefore cannot
			// tell a failed parse from a valid but empty result.
			if (!ParseSessionSet(dSessionSet, out sessionID, out entityID, out userID))
			{
				// if the session set was not parsed correctly return no records
				sessionID = 0;
				entityID = 0;
				userID = -1;
			}

			// Returned in every case. After a failure it may be empty, or it may hold Roles
			// without PermissionSorting.
			DataSet getRolesSet = new DataSet();

			// Holds the statement last sent, so that LogEvent records whichever of the two queries
			// failed.
			string strSQL = "";
			try
			{
				// Fill opens the connection if it is closed and leaves it as it found it. The
				// finally block below closes it in either case.
				SqlDataAdapter myDataAdapter = new SqlDataAdapter();

				strSQL = "GetRolesAndPermissions";

				SqlCommand selectCmd = new SqlCommand(strSQL, connection);
				// The stored procedure takes only the entity id. The session and user ids parsed
				// above are not passed to it.
				selectCmd.Parameters.Add("@entity", SqlDbType.Int);
				selectCmd.Parameters["@entity"].Value = entityID;
				selectCmd.CommandType = CommandType.StoredProcedure;

				myDataAdapter.SelectCommand = selectCmd;
				// AddWithKey loads key and column schema along with the data. This can mark result
				// columns read-only, which is why the next lines clear that flag.
				myDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				myDataAdapter.Fill(getRolesSet,RolesTableName);

				// Makes status and the 36 permission columns editable, so callers can change them
				// in the returned set before passing it back. If the procedure leaves out any of
				// these columns, the indexer returns null. The resulting exception is then logged,
				// and PermissionSorting is not filled.
				getRolesSet.Tables[RolesTableName].Columns[RolesRecordStatusField].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission1Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission2Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission3Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission4Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission5Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission6Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission7Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission8Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission9Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission10Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission11Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission12Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission13Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission14Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission15Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission16Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission17Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission18Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission19Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission20Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission21Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission22Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission23Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission24Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission25Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission26Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission27Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission28Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission29Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission30Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission31Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission32Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission33Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission34Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission35Field].ReadOnly = false;
				getRolesSet.Tables[RolesTableName].Columns[RolesPermission36Field].ReadOnly = false;
				
				// Reuses the same command as plain text. The @entity parameter stays attached but
				// this query does not use it. Rows with entity_id 0 and role_id 0 supply
				// permission_id and view_order into a separate PermissionSorting table.
				myDataAdapter.SelectCommand.CommandText = strSQL = "select permission_id,view_order from permissions where entity_id=0 and role_id=0";
				myDataAdapter.SelectCommand.CommandType = CommandType.Text;
				// Fill adds a second table to the same DataSet, so callers find both Roles and
				// PermissionSorting in one result.
				myDataAdapter.Fill(getRolesSet, "PermissionSorting");
			}
			catch(SqlException sqlEx)
			{
				string message = sqlEx.Message;
				// Every catch only logs, and the method returns the set as filled so far, so
				// errors never reach the caller.
				LogEvent(dSessionSet, strSQL, message, "GetRolesWithPermissions", connection);
			}
			catch(ArgumentException argEx)
			{
				string message = argEx.Message;
				LogEvent(dSessionSet, strSQL, message, "GetRolesWithPermissions", connection);
			}
			catch(Exception ex)
			{
				string message = ex.Message;
				LogEvent(dSessionSet, strSQL, message, "GetRolesWithPermissions", connection);
			}
			finally
			{
				// Closes the connection whether or not the read succeeded, so callers must reopen
				// it before using it again.
				if( connection!=null )
				{
					connection.Close();
				}
			}

			return getRolesSet;
		}
		
		/// <summary>
		/// Inserts new roles into the roles table
		/// </summary>
		/// <param name="dSessionSet">The DataSet object that carries the session information</param>
		/// <param name="insertSet">The roles to save</param>
		/// <param name="connection">A Sql connection that has a valid session</param>
		/// <returns>the number of records inserted or an error code</returns>
		public static int InsertRoles(DataSet dSessionSet, DataSet insertSet, SqlConnection connection)
		{		
			// check the tablename
			if (insertSet.Tables[0].TableName != RolesTableName)
			{
				// A set whose first table has another name is rejected with 0, the same value
				// returned when nothing was written.
				return 0;
			}
			// check there are some rows
			if (insertSet.Tables[RolesTableName].Rows.Count == 0)
			{
				return 0;
			}

			// KeepAlive runs only after the table checks pass, so a rejected set makes no database
			// call.
			KeepAlive(dSessionSet,connection);			

			// number of records added
			int recordCount = 0;

			// the roles belong to the entity of the session
			decimal sessionID;
			int entityID;
			int userID;

			// On a parse failure nothing is written and 0 is returned.
			if (!ParseSessionSet(dSessionSet, out sessionID, out entityID, out userID))
			{
				return 0;
			}
			
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();

		    // The insert and SCOPE_IDENTITY run as one batch. The new role's identity therefore
		    // comes back through the @NewRoleID output parameter in the same round trip.
		    String strSQL = "insert into roles(entity_id,name,message,readonly,disabled,license_type) "
						  + "values (@entity_id,@name,@message,@readonly,@disabled,@license_type) "
						  + "select @NewRoleID=SCOPE_IDENTITY()";
			
			// Built once and reused for every row. Only the parameter values and the transaction
			// change from row to row.
			SqlCommand insertCmd = new SqlCommand(strSQL, connection);
			
			insertCmd.Parameters.Add("@name",SqlDbType.NVarChar,100);
			insertCmd.Parameters.Add("@message",SqlDbType.NVarChar,250);
			insertCmd.Parameters.Add("@readonly",SqlDbType.SmallInt);
			insertCmd.Parameters.Add("@disabled",SqlDbType.SmallInt);
			insertCmd.Parameters.Add("@entity_id",SqlDbType.Int);
			insertCmd.Parameters.Add("@license_type",SqlDbType.Int);
			insertCmd.Parameters.Add("@NewRoleID",SqlDbType.Int);
			// Marked as output, so its value can be read after ExecuteNonQuery to key the
			// permission and layout inserts.
			insertCmd.Parameters["@NewRoleID"].Direction = ParameterDirection.Output;
			
			// Each row is handled independently in its own transaction. A failure rolls that row
			// back and is logged, and the loop moves on to the next row, so earlier rows stay
			// committed. No transaction spans the whole set.
			foreach(DataRow updateRow in insertSet.Tables[RolesTableName].Rows)
			{
				// Declared per row so that the catch blocks can roll back only this row's
				// transaction. It is still null if the failure happens before BeginTransaction.
				SqlTransaction transaction = null;
				// Rows written for this role only. It is added to the method total only after
				// Commit, so a rolled-back role contributes nothing.
				int rowCount = 0;
				try
				{
					// only write new records
					if (int.Parse(updateRow[RolesRecordStatusField].ToString()) != Convert.ToInt16(SaveAction.INSERTED))
					{
						// Skipping a row still runs the finally block, which closes the
						// connection.
						continue;
					}
				
					// ToString turns DBNull into an empty string, so a missing name or message is
					// stored as empty text rather than as NULL.
					insertCmd.Parameters["@name"].Value    = new SqlString(updateRow[RolesNameField].ToString());
					insertCmd.Parameters["@message"].Value = new SqlString(updateRow[RolesMessageField].ToString());
					insertCmd.Parameters["@readonly"].Value= SqlInt16.Parse(updateRow[RolesReadOnlyField].ToString());
					insertCmd.Parameters["@disabled"].Value= SqlInt16.Parse(updateRow[RolesDisabledField].ToString());
					// The entity always comes from the session, never from the row, so a role
					// cannot be inserted under another entity.
					insertCmd.Parameters["@entity_id"].Value= new SqlInt32(entityID);
					insertCmd.Parameters["@license_type"].Value= SqlInt32.Parse(updateRow[RolesLicenseTypeField].ToString());
				
					myDataAdapter.InsertCommand = insertCmd;
					
					myDataAdapter.InsertCommand.Connection = connection;
		
					// The connection is opened once for this row, and the finally block closes it
					// again. Each row therefore starts from a closed connection.
					myDataAdapter.InsertCommand.Connection.Open();	
					// The transaction covers three steps: the role insert, its 36 permission rows
					// and its layout rows.
					transaction = connection.BeginTransaction();
					// Assigned on every row because each row gets a new transaction. A command on
					// a connection with a pending local transaction must carry that transaction or
					// it will not execute.
					insertCmd.Transaction = transaction;
					rowCount += myDataAdapter.InsertCommand.ExecuteNonQuery();
		
					// get the role id
					int roleID = (int)insertCmd.Parameters["@NewRoleID"].Value;
					
					// log the action
					dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = updateRow["name"].ToString();
					
					// the connection stays open so the permissions join the role's transaction
									
					// create the associated permissions	
					SqlDataAdapter myDataAdapter2 = new SqlDataAdapter();

					// Positional insert with no column list, so the value order must match the
					// permissions table's column order: entity, role, permission id, granted, view
					// order, view group.
					strSQL = "insert into permissions values (@entity_id,@role_id,@permission_id,@granted,@view_order,@view_group)";
				
					// Created fresh for each row on the same open connection.
					SqlCommand insertCmd2 = new SqlCommand(strSQL, connection);
					insertCmd2.Parameters.Add("@role_id",SqlDbType.Int);
					insertCmd2.Parameters.Add("@permission_id",SqlDbType.Int);
					insertCmd2.Parameters.Add("@granted",SqlDbType.SmallInt);
					insertCmd2.Parameters.Add("@view_order",SqlDbType.Int);
					insertCmd2.Parameters.Add("@entity_id",SqlDbType.Int);
					insertCmd2.Parameters.Add("@view_group",SqlDbType.Int);
			
					myDataAdapter2.InsertCommand = insertCmd2;
					myDataAdapter2.InsertCommand.Connection = connection;	
			
					// Enlists the permission inserts in this row's transaction, so they commit or
					// roll back together with the role.
					myDataAdapter2.InsertCommand.Transaction = transaction;

					// Writes one permissions row per id, 0 to 35, whether or not that permission
					// is granted.
					for (int permissionID=0; permissionID < PermissionsMax; permissionID++)
					{
						// The new role id stays the same for all 36 inserts. It is reassigned on
						// each pass together with the id that changes.
						insertCmd2.Parameters["@role_id"].Value= SqlInt32.Parse(roleID.ToString());
						insertCmd2.Parameters["@permission_id"].Value= SqlInt32.Parse(permissionID.ToString());

						// Maps permission id n to column permission(n+1). For example, id 0 reads
						// permission1, and id 35 reads permission36.
						switch (permissionID)
						{
							case 0: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission1Field].ToString()); break;
							case 1: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission2Field].ToString()); break;
							case 2: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission3Field].ToString()); break;
							case 3: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission4Field].ToString()); break;
							case 4: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission5Field].ToString()); break;
							case 5: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission6Field].ToString()); break;
							case 6: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission7Field].ToString()); break;
							case 7: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission8Field].ToString()); break;
							case 8: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission9Field].ToString()); break;
							case 9: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission10Field].ToString()); break;
							case 10: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission11Field].ToString()); break;
							case 11: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission12Field].ToString()); break;
							case 12: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission13Field].ToString()); break;
							case 13: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission14Field].ToString()); break;
							case 14: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission15Field].ToString()); break;
							case 15: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission16Field].ToString()); break;
							case 16: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission17Field].ToString()); break;
							case 17: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission18Field].ToString()); break;
							case 18: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission19Field].ToString()); break;
							case 19: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission20Field].ToString()); break;
							case 20: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission21Field].ToString()); break;
							case 21: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission22Field].ToString()); break;
							case 22: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission23Field].ToString()); break;
							case 23: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission24Field].ToString()); break;
							case 24: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission25Field].ToString()); break;
							case 25: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission26Field].ToString()); break;
							case 26: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission27Field].ToString()); break;
							case 27: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission28Field].ToString()); break;
							case 28: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission29Field].ToString()); break;
							case 29: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission30Field].ToString()); break;
							case 30: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission31Field].ToString()); break;
							case 31: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission32Field].ToString()); break;
							case 32: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission33Field].ToString()); break;
							case 33: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission34Field].ToString()); break;
							case 34: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission35Field].ToString()); break;
							case 35: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission36Field].ToString()); break;

						}
						// Every new permissions row gets view order 0 and view group 0. The
						// ordering used by callers comes from the PermissionSorting rows that
						// GetRolesWithPermissions reads.
						insertCmd2.Parameters["@view_order"].Value= SqlInt32.Parse("0");
						insertCmd2.Parameters["@entity_id"].Value= new SqlInt32(entityID);
						insertCmd2.Parameters["@view_group"].Value= SqlInt32.Parse("0");

						// Each insert normally adds 1, so a complete pass adds 36 to rowCount.
						rowCount += myDataAdapter2.InsertCommand.ExecuteNonQuery();
					}

					// the layout rows below join the same transaction

					// give the new role permission to read the p_pln.input_def views
					// @field=0, view name
					// @field=1, view short description
					// @field=2, view long description
					// @field=3, view permissions
					// @field=4, view activity message
					SqlDataAdapter myDataAdapter3 = new SqlDataAdapter();

					// Inserts one layout row per input_def of this entity, and copies the granted
					// value of this role's permission_id 22 row. In the loop above, that row was
					// written from column permission23. The third selected value is the constant
					// 0.
					strSQL = "insert into p_pln.screen_layout select i.entity_id,input_def_id,0,role_id,@field,granted from p_pln.input_def i inner join permissions p on i.entity_id=p.entity_id where i.entity_id=@entity_id and p.permission_id=22 and p.role_id=@role_id";
				
					SqlCommand insertCmd3 = new SqlCommand(strSQL, connection);
					insertCmd3.Parameters.Add("@role_id",SqlDbType.Int);
					insertCmd3.Parameters.Add("@field",SqlDbType.Int);
					insertCmd3.Parameters.Add("@entity_id",SqlDbType.Int);
			
					myDataAdapter3.InsertCommand = insertCmd3;
					myDataAdapter3.InsertCommand.Connection = connection;	
			
					// Without this enlistment the layout inserts could not run on the connection
					// while the transaction is pending.
					myDataAdapter3.InsertCommand.Transaction = transaction;

					// Fields 0 to 4 match the list above. Each pass inserts one row per matching
					// input_def, so with 4 input_def rows the loop adds 20.
					for (int fieldID=0; fieldID < 5; fieldID++)
					{
						insertCmd3.Parameters["@role_id"].Value= SqlInt32.Parse(roleID.ToString());
						insertCmd3.Parameters["@field"].Value = fieldID;
						insertCmd3.Parameters["@entity_id"].Value= new SqlInt32(entityID);

						// ExecuteNonQuery returns how many rows the insert-select wrote. Zero is
						// possible when the entity has no input_def rows.
						rowCount += myDataAdapter3.InsertCommand.ExecuteNonQuery();
					}

					// Commit comes only after all three steps succeed. For example, with 4
					// input_def rows a role adds 1 + 36 + 20 = 57 to the total.
					transaction.Commit();
					recordCount += rowCount;

					// Logged after the commit while the connection is still open. The role name
					// was put into the session set above because that is where the log entry
					// reads it from.
					LogActivity(dSessionSet, "Security-Roles", Convert.ToInt32((EventTypes.Insert)), connection, false);

					// Closes the connection after logging. The finally block closes it again, and
					// a second Close on a SqlConnection has no effect.
					myDataAdapter3.InsertCommand.Connection.Close();
				}
				catch(SqlException sqlEx)
				{
					string message = sqlEx.Message;
					// Rolls back this row only. Roles committed earlier in the loop stay in the
					// database.
					RollbackQuietly(transaction);
					LogEvent(dSessionSet, strSQL, message, "InsertRoles", connection);
					// Replaces the running total with the SQL error number, and later rows keep
					// adding to it. For example, 57 from a first role, then error N, then another
					// 57, returns N + 57.
					recordCount = sqlEx.Number;
				}
				catch(ArgumentException argEx)
				{
					// ArgumentException and other exceptions are logged and rolled back but leave
					// recordCount unchanged.
					string message = argEx.Message;
					RollbackQuietly(transaction);
					LogEvent(dSessionSet, strSQL, message, "InsertRoles", connection);
				}
				catch(Exception ex)
				{
					string message = ex.Message;
					RollbackQuietly(transaction);
					LogEvent(dSessionSet, strSQL, message, "InsertRoles", connection);
				}
				finally
				{
					// Runs after every row, including skipped and failed ones, so the next row's
					// Open starts from a closed connection.
					connection.Close();
				}
			}
			// Either a sum of rows written, or an SQL error number plus whatever rows were added
			// after it. 0 means the set was rejected or nothing was written.
			return recordCount;
		}

		/// <summary>
		/// Updates roles in the database
		/// </summary>
		/// <param name="dSessionSet">The DataSet object that carries the session information</param>
		/// <param name="updateSet">The roles to update</param>
		/// <param name="connection">A Sql connection that has a valid session</param>
		/// <returns>the number of records updated or an error code</returns>
		public static int UpdateRoles(DataSet dSessionSet, DataSet updateSet, SqlConnection connection)
		{
			// check the tablename
			if (updateSet.Tables[0].TableName != RolesTableName)
			{
				// The same guards as InsertRoles. A mismatched or empty set returns 0 without
				// touching the database.
				return 0;
			}
			// check there are some rows
			if (updateSet.Tables[RolesTableName].Rows.Count == 0)
			{
				return 0;
			}

			KeepAlive(dSessionSet,connection);			

			// number of records updated
			int recordCount = 0;

			// the roles belong to the entity of the session
			decimal sessionID;
			int entityID;
			int userID;

			// On a parse failure no update is attempted and 0 is returned.
			if (!ParseSessionSet(dSessionSet, out sessionID, out entityID, out userID))
			{
				return 0;
			}
			
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();

		    // Both statements filter on entity_id from the session as well as role_id. A role id
		    // from another entity therefore matches no rows and adds 0.
		    String strSQL = "update roles set name=@name,message=@message,readonly=@readonly,disabled=@disabled,license_type=@license_type where entity_id=@entity_id and role_id=@role_id";
			string strSQL2 = "update permissions set granted=@granted where entity_id=@entity_id and role_id=@role_id and permission_id=@permission_id";			
			// Tracks whichever statement is current, so the catch blocks log the text of the one
			// that failed.
			string currentSQL = strSQL;
			
			SqlCommand insertCmd = new SqlCommand(currentSQL, connection);
			
			insertCmd.Parameters.Add("@name",SqlDbType.NVarChar,100);
			insertCmd.Parameters.Add("@message",SqlDbType.NVarChar,250);
			insertCmd.Parameters.Add("@readonly",SqlDbType.SmallInt);
			insertCmd.Parameters.Add("@disabled",SqlDbType.SmallInt);
			insertCmd.Parameters.Add("@role_id",SqlDbType.Int);
			insertCmd.Parameters.Add("@entity_id",SqlDbType.Int);
			insertCmd.Parameters.Add("@license_type",SqlDbType.Int);
			
			foreach(DataRow updateRow in updateSet.Tables[RolesTableName].Rows)
			{
				// Reset each row because the previous row ends with currentSQL pointing at the
				// permissions statement.
				currentSQL = strSQL;
				try
				{
					// only write modified records
					if (int.Parse(updateRow[RolesRecordStatusField].ToString()) != Convert.ToInt16(SaveAction.UPDATED))
					{
						// As in InsertRoles, skipping a row still runs the finally block that
						// closes the connection.
						continue;
					}
				
					insertCmd.Parameters["@name"].Value    = new SqlString(updateRow[RolesNameField].ToString());
					insertCmd.Parameters["@message"].Value = new SqlString(updateRow[RolesMessageField].ToString());
					insertCmd.Parameters["@readonly"].Value= SqlInt16.Parse(updateRow[RolesReadOnlyField].ToString());
					insertCmd.Parameters["@disabled"].Value= SqlInt16.Parse(updateRow[RolesDisabledField].ToString());
					// The role id comes from the row. This is what ties the update to an existing
					// role, unlike the insert path.
					insertCmd.Parameters["@role_id"].Value= SqlInt32.Parse(updateRow[RolesRoleIDField].ToString());
					insertCmd.Parameters["@entity_id"].Value= new SqlInt32(entityID);
					insertCmd.Parameters["@license_type"].Value= SqlInt32.Parse(updateRow[RolesLicenseTypeField].ToString());
				
					myDataAdapter.UpdateCommand = insertCmd;
					
					myDataAdapter.UpdateCommand.Connection = connection;
		
					// No transaction is used here. The role update is committed by itself before
					// any permission is touched.
					myDataAdapter.UpdateCommand.Connection.Open();
					
					// Adds 1 for a matched role and 0 if no role with this entity and role id
					// exists. Processing continues either way.
					recordCount += myDataAdapter.UpdateCommand.ExecuteNonQuery();
				
					// log the action
					dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = updateRow["name"].ToString();
					// The activity is logged before the permissions are updated. A later failure
					// in the permission loop leaves both the role change and this log entry in
					// place.
					LogActivity(dSessionSet, "Security-Roles", Convert.ToInt32((EventTypes.Update)), connection, false);
					
					// Closed here and reopened below for the permission updates. The two steps
					// therefore do not share a connection session.
					myDataAdapter.UpdateCommand.Connection.Close();
					
					// update the associated permissions	
					SqlDataAdapter myDataAdapter2 = new SqlDataAdapter();

					// Switching currentSQL here means any failure from this point is logged with
					// the permissions statement.
					currentSQL = strSQL2;
				
					SqlCommand insertCmd2 = new SqlCommand(currentSQL, connection);
					insertCmd2.Parameters.Add("@role_id",SqlDbType.Int);
					insertCmd2.Parameters.Add("@permission_id",SqlDbType.Int);
					insertCmd2.Parameters.Add("@granted",SqlDbType.SmallInt);
					insertCmd2.Parameters.Add("@entity_id",SqlDbType.Int);
			
					myDataAdapter2.UpdateCommand = insertCmd2;
					myDataAdapter2.UpdateCommand.Connection = connection;	
			
					// Each permission update below is committed on its own. A failure partway
					// through leaves the earlier permission ids already changed.
					myDataAdapter2.UpdateCommand.Connection.Open();
				
					for (int permissionID=0; permissionID < PermissionsMax; permissionID++)
					{
						// Uses the same shifted mapping as InsertRoles: id n is read from column
						// permission(n+1).
						switch (permissionID)
						{
							case 0: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission1Field].ToString()); break;
							case 1: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission2Field].ToString()); break;
							case 2: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission3Field].ToString()); break;
							case 3: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission4Field].ToString()); break;
							case 4: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission5Field].ToString()); break;
							case 5: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission6Field].ToString()); break;
							case 6: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission7Field].ToString()); break;
							case 7: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission8Field].ToString()); break;
							case 8: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission9Field].ToString()); break;
							case 9: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission10Field].ToString()); break;
							case 10: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission11Field].ToString()); break;
							case 11: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission12Field].ToString()); break;
							case 12: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission13Field].ToString()); break;
							case 13: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission14Field].ToString()); break;
							case 14: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission15Field].ToString()); break;
							case 15: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission16Field].ToString()); break;
							case 16: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission17Field].ToString()); break;
							case 17: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission18Field].ToString()); break;
							case 18: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission19Field].ToString()); break;
							case 19: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission20Field].ToString()); break;
							case 20: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission21Field].ToString()); break;
							case 21: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission22Field].ToString()); break;
							case 22: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission23Field].ToString()); break;
							case 23: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission24Field].ToString()); break;
							case 24: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission25Field].ToString()); break;
							case 25: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission26Field].ToString()); break;
							case 26: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission27Field].ToString()); break;
							case 27: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission28Field].ToString()); break;
							case 28: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission29Field].ToString()); break;
							case 29: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission30Field].ToString()); break;
							case 30: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission31Field].ToString()); break;
							case 31: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission32Field].ToString()); break;
							case 32: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission33Field].ToString()); break;
							case 33: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission34Field].ToString()); break;
							case 34: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission35Field].ToString()); break;
							case 35: 
								insertCmd2.Parameters["@granted"].Value= SqlInt16.Parse(updateRow[RolesPermission36Field].ToString()); break;
						}
						insertCmd2.Parameters["@role_id"].Value= SqlInt32.Parse(updateRow[RolesRoleIDField].ToString());
						insertCmd2.Parameters["@permission_id"].Value= SqlInt32.Parse(permissionID.ToString());
						insertCmd2.Parameters["@entity_id"].Value= new SqlInt32(entityID);

						// Only existing permissions rows are changed, because no row is inserted
						// for a missing id. A role that has all 36 rows adds 1 + 36 = 37 in total.
						recordCount += myDataAdapter2.UpdateCommand.ExecuteNonQuery();
					}
				}
				catch(SqlException sqlEx)
				{
					string message = sqlEx.Message;
					LogEvent(dSessionSet, currentSQL, message, "UpdateRoles", connection);
					// As in InsertRoles, an SQL error replaces the running total with its error
					// number. Later rows add to that number.
					recordCount = sqlEx.Number;
				}
				catch(ArgumentException argEx)
				{
					string message = argEx.Message;
					LogEvent(dSessionSet, currentSQL, message, "UpdateRoles", connection);
				}
				catch(Exception ex)
				{
					string message = ex.Message;
					LogEvent(dSessionSet, currentSQL, message, "UpdateRoles", connection);
				}
				finally
				{
					// Closes the connection after every row, whether the row was skipped,
					// succeeded or failed.
					connection.Close();
				}
			}
			return recordCount;
		}
		
		/// <summary>
		/// Delete roles from the database
		/// </summary>
		/// <param name="dSessionSet">The DataSet object that carries the session information</param>
		/// <param name="deleteSet">The roles to delete</param>
		/// <param name="connection">A Sql connection that has a valid session</param>
		/// <returns>the number of records deleted or an error code</returns>
		public static int DeleteRoles(DataSet dSessionSet, DataSet deleteSet, SqlConnection connection)
		{
			// check the tablename
			if (deleteSet.Tables[0].TableName != RolesTableName)
			{
				// Same guards as the other write methods: wrong table name or no rows returns 0.
				return 0;
			}
			// check there are some rows
			if (deleteSet.Tables[RolesTableName].Rows.Count == 0)
			{
				return 0;
			}

			KeepAlive(dSessionSet,connection);			

			// number of records deleted
			int recordCount = 0;

			// the roles belong to the entity of the session
			decimal sessionID;
			int entityID;
			int userID;

			// On a parse failure nothing is deleted and 0 is returned.
			if (!ParseSessionSet(dSessionSet, out sessionID, out entityID, out userID))
			{
				return 0;
			}
			
			SqlDataAdapter myDataAdapter = new SqlDataAdapter();

		    // Scoped by entity and role id, so only roles of the session's entity can be deleted.
		    String strSQL = "delete roles where entity_id=@entity_id and role_id=@role_id";			
			string currentSQL = strSQL;
			
			// A single command whose text is switched between the two delete statements within
			// each row.
			SqlCommand insertCmd = new SqlCommand(currentSQL, connection);
			
			insertCmd.Parameters.Add("@role_id",SqlDbType.Int);
			insertCmd.Parameters.Add("@entity_id",SqlDbType.Int);
			
			foreach(DataRow updateRow in deleteSet.Tables[RolesTableName].Rows)
			{
				currentSQL = strSQL;
				// Resets the command text, which the previous row left pointing at the
				// screen_layout delete.
				insertCmd.CommandText = currentSQL;
				try
				{
					// only write deleted records
					if (int.Parse(updateRow[RolesRecordStatusField].ToString()) != Convert.ToInt16(SaveAction.DELETED))
					{
						continue;
					}
				
					insertCmd.Parameters["@role_id"].Value= SqlInt32.Parse(updateRow[RolesRoleIDField].ToString());
					insertCmd.Parameters["@entity_id"].Value= new SqlInt32(entityID);

					myDataAdapter.DeleteCommand = insertCmd;
					
					myDataAdapter.DeleteCommand.Connection = connection;
		
					myDataAdapter.DeleteCommand.Connection.Open();

					// Only the roles delete counts toward the total. The layout delete below does
					// not add to it.
					recordCount += myDataAdapter.DeleteCommand.ExecuteNonQuery();
					// Removes the role's layout rows for the same entity and role id, using the
					// parameter values already set on the command.
					currentSQL = "delete p_pln.screen_layout where entity_id=@entity_id and role_id=@role_id";
					// Changes the command's text in place. The parameters stay bound, so both
					// deletes use the same @entity_id and @role_id values.
					myDataAdapter.DeleteCommand.CommandText = insertCmd.CommandText = currentSQL;

					// Runs on the same open connection without a transaction. If this step fails,
					// the role is already deleted and the error is logged with this statement's
					// text.
					myDataAdapter.DeleteCommand.ExecuteNonQuery();

					// log the action
					dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = updateRow["name"].ToString();
					// Logged only after both deletes succeed. The name is read from the row being
					// deleted, so the row must carry a name column.
					LogActivity(dSessionSet, "Security-Roles", Convert.ToInt32((EventTypes.Delete)), connection, false);
			
					// Closes after logging. The finally block closes again without effect.
					myDataAdapter.DeleteCommand.Connection.Close();
				}
				catch(SqlException sqlEx)
				{
					string message = sqlEx.Message;
					LogEvent(dSessionSet, currentSQL, message, "DeleteRoles", connection);
					// An SQL error replaces the running count with its error number, as in the
					// other write methods.
					recordCount = sqlEx.Number;
				}
				catch(ArgumentException argEx)
				{
					string message = argEx.Message;
					LogEvent(dSessionSet, currentSQL, message, "DeleteRoles", connection);
				}
				catch(Exception ex)
				{
					string message = ex.Message;
					LogEvent(dSessionSet, currentSQL, message, "DeleteRoles", connection);
				}
				finally
				{
					// Closes the connection after every row, so each row's Open starts from a
					// closed connection.
					connection.Close();
				}
			}
			// Counts deleted roles, or an SQL error number plus any deletes made after it.
			return recordCount;			
		}
		#endregion
	}
}
