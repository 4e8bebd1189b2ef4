/*
 * Reads, locks and rewrites rollup tree scenarios and the per-segment trees inside them. Each
 * public static method first calls KeepAlive, then reads the entity, user and session ids from the
 * session DataSet. It then runs parameterised SQL or stored procedures on the supplied connection
 * and closes that connection in a finally block, so the connection is closed on return whatever
 * its state was on entry. Errors are not rethrown: each catch sends the statement text held in
 * directSql to LogEvent and the method returns whatever it had built so far. LockTree and
 * ReleaseLock share the edit_session column of raw_tree_scenarios as a per-scenario edit lock, and
 * GetTree, GetSubTree and RangeExceptions build segment-numbered table and column names from the
 * segment id.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;

namespace DalsaNex
{
	/// <summary>
	/// The purpose of this class is to provide a Data Adapter to the web service. A data adapter uses
	/// a Select, Update, Insert, and Delete command  in order to retrieve data from and make Sets on the database.
	/// The UpdateSet is a parameter which is a DataSet that is sent by the client application to the web service.
	/// </summary>
	public sealed partial class SegmentMasterDataAdapter : GarvizaDataAdapter
	{
		/// <summary>
		/// The UpdateTreeScenario method accepts a 
		/// DataSet containing new and modified values 
		/// for the rollup tree scenario.
		/// </summary>
		/// <param name="dSessionSet">The DataSet object containing the session information for the entity.</param>
		/// <param name="iScenarioID">The rollup tree scenario.</param>
		/// <param name="UpdateSet">The DataSet containing only new and modified values for the raw_tree_scenarios table.</param>
		/// <param name="connection">Database connection information.</param>
		/// <returns>int</returns>
		public static int UpdateTreeScenario(
			System.Data.DataSet dSessionSet, int iScenarioID, 
			System.Data.DataSet UpdateSet, SqlConnection connection)
		{
			// Only the first table's name is checked, so an UpdateSet whose tree table sits at any
			// later index is ignored and 0 is returned without touching the database.
			if (UpdateSet.Tables[0].TableName != RollupsTreeTableName)
				return 0;
			// With no rows there is nothing to write, and this returns before KeepAlive so an
			// empty update does not refresh the session.
			if( UpdateSet.Tables[RollupsTreeTableName].Rows.Count== 0 )
				return 0;

			KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int entity_id;
			int user_id;
			// When the session cannot be parsed, the statements below still run, but with entity
			// 0, session 0 and user -1. An update then targets entity_id 0 instead of failing
			// early.
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity_id, out user_id))
			{
				sessionID= 0;
				entity_id= 0;
				user_id= -1;
			}

			int iUpdate= 0;
			SqlDataAdapter sqlDataAdapter1= new SqlDataAdapter();

			// Every row is written to the same key, the caller's scenario and the session's
			// entity. When UpdateSet holds several rows, each one overwrites the last and the
			// final row processed is what stays stored.
			string directSql =
				"update raw_tree_scenarios set unlock_code=@unlock_code,comment=@comment" +
				" WHERE entity_id=@entity_id and scenario_id=@scenario_id";
			SqlCommand Cmd= new SqlCommand(directSql, connection);

			Cmd.Parameters.Add("@entity_id", SqlDbType.Int);
			Cmd.Parameters.Add("@scenario_id", SqlDbType.Int);
			Cmd.Parameters.Add("@unlock_code", SqlDbType.NVarChar, 250);
			Cmd.Parameters.Add("@comment", SqlDbType.NVarChar, 250);

			// Each row gets its own try block, so a failing row is logged and the loop goes on to
			// the next one. The return value counts only the rows whose update completed.
			foreach (DataRow dRow in UpdateSet.Tables[RollupsTreeTableName].Rows)
			{
				try
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder("", 5000);
					// The unlock code is passed through NativeMethods.Mask into a buffer of
					// capacity 5000, and the result of that call is what gets stored, not the text
					// the client sent. The @unlock_code parameter is sized 250, so the stored
					// value is bound to that length.
					NativeMethods.Mask(dRow[SegmentMasterDataAdapter.RollupsTreeUnlockCodeField].ToString(), sb, 5000);

					// The single command and its four parameters are reused for every row, and
					// only the values change on each pass.
					Cmd.Parameters["@scenario_id"].Value= iScenarioID;
					Cmd.Parameters["@entity_id"].Value= entity_id;
					Cmd.Parameters["@unlock_code"].Value= new System.Data.SqlTypes.SqlString(sb.ToString());
					Cmd.Parameters["@comment"].Value= new System.Data.SqlTypes.SqlString(dRow["comment"].ToString());
					sqlDataAdapter1.UpdateCommand = Cmd;
					// Copying the command text back into directSql keeps the logged statement in
					// step with what actually ran, for the catch blocks below.
					directSql = sqlDataAdapter1.UpdateCommand.CommandText;
					sqlDataAdapter1.UpdateCommand.Connection = connection;
					sqlDataAdapter1.UpdateCommand.Connection.Open();
					// ExecuteNonQuery returns the rows matched by entity and scenario. A row whose
					// key matches nothing adds 0, so the total can be lower than the number of
					// rows sent.
					iUpdate+= sqlDataAdapter1.UpdateCommand.ExecuteNonQuery();
					sqlDataAdapter1.UpdateCommand.Connection.Close();
				}
					//Sql Exception
				catch(SqlException SQLexceptionErr)
				{
					string strErrMessage= SQLexceptionErr.Message;
					LogEvent(dSessionSet, directSql, strErrMessage, "UpdateTreeScenario", connection);
				}
					// Illegal Argument
				catch(ArgumentException  ArgumentexceptionErr)
				{
					string strErrMessage= ArgumentexceptionErr.Message;
					LogEvent(dSessionSet, directSql, strErrMessage, "UpdateTreeScenario", connection);
				}
					// Generic Exception
				catch(Exception  exceptionErr)
				{
					string strErrMessage= exceptionErr.Message;
					LogEvent(dSessionSet, directSql, strErrMessage, "UpdateTreeScenario", connection);
				}
				finally
				{
					// Closing here runs after every row, successful or not, so the Open at the top
					// of the next pass works on a closed connection.
					connection.Close();
				}
			}
			// Example: three rows where the second throws give 1 + 0 + 1 = 2, with one LogEvent
			// entry for the failure.
			return iUpdate;
		} // closing method UpdateTreeScenario

		/// <summary>
		/// Removes a tree definition through the RemoveTree procedure, then rebuilds the flattened
		/// tree for the scenario and segment and the flattened assignments for the entity. It
		/// always runs these in that order on the same connection.
		/// </summary>
		public static int DeleteTreeRoot(
			System.Data.DataSet dSessionSet, int iTree, string strTreeName, int iScenario, 
			int iSegment, bool bUseCompany, System.Data.SqlClient.SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			// Only tree ids below -1 go on to the delete. For example, iTree = -1 or 5 returns 0
			// at once, while iTree = -3 runs the three procedures.
			if( iTree >= -1 )
				return 0;

			int iDelete= -1;
			string directSql= "";

			decimal sessionID;
			int entity_id;
			int user_id;
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity_id, out user_id))
			{
				sessionID= 0;
				entity_id= 0;
				user_id= -1;
			}

			try
			{
				// directSql holds the name of the procedure currently running, so a failure is
				// logged under the step that raised it. If RemoveTree fails, the flatten steps are
				// skipped.
				directSql= "RemoveTree";

				SqlDataAdapter sqlDataAdapter1= new SqlDataAdapter();
				System.Data.SqlClient.SqlCommand Cmd= new System.Data.SqlClient.SqlCommand( directSql, connection);
				Cmd.Parameters.Add( "@entity_id", System.Data.SqlDbType.Int);
				Cmd.Parameters["@entity_id"].Value= entity_id;
				Cmd.Parameters.Add( "@tree_id", System.Data.SqlDbType.Int);
				Cmd.Parameters["@tree_id"].Value= iTree;
				Cmd.Parameters.Add( "@segment_id", System.Data.SqlDbType.Int);
				Cmd.Parameters["@segment_id"].Value= iSegment;
				Cmd.Parameters.Add( "@scenario_id", System.Data.SqlDbType.Int);
				Cmd.Parameters["@scenario_id"].Value= iScenario;
				Cmd.CommandType= System.Data.CommandType.StoredProcedure;
				sqlDataAdapter1.SelectCommand= Cmd;
				sqlDataAdapter1.SelectCommand.Connection= connection;
				sqlDataAdapter1.SelectCommand.Connection.Open();
				sqlDataAdapter1.SelectCommand.ExecuteNonQuery();

				// The segment number in the activity text is shifted by one when bUseCompany is
				// set. For example, iSegment 2 is written as "Tree Definition Segment 3" with
				// bUseCompany and "Tree Definition Segment 2" without it.
				string strComment= "Tree Definition Segment " ;
				if( bUseCompany )
					strComment+= (iSegment+ 1).ToString();
				else
					strComment+= iSegment.ToString();
				LogActivity( dSessionSet, strComment,  3, connection, false);
				LogActivity( dSessionSet, strComment,  3, connection, false);
				sqlDataAdapter1.SelectCommand.Connection.Close();

				// Flattening runs after the removal has been executed and the connection closed,
				// so it rebuilds from the tree table as it now stands for this scenario and
				// segment.
				directSql= "p_base.FlattenTree";
				System.Data.SqlClient.SqlCommand CmdFlatten= new System.Data.SqlClient.SqlCommand( directSql, connection);
				CmdFlatten.Parameters.Add( "@entity_id", System.Data.SqlDbType.Int);
				CmdFlatten.Parameters["@entity_id"].Value= entity_id;
				CmdFlatten.Parameters.Add( "@scenario_id", System.Data.SqlDbType.Int);
				CmdFlatten.Parameters["@scenario_id"].Value= iScenario;
				CmdFlatten.Parameters.Add( "@segment_id", System.Data.SqlDbType.Int);
				CmdFlatten.Parameters["@segment_id"].Value= iSegment;
				CmdFlatten.CommandType= System.Data.CommandType.StoredProcedure;
				// A CommandTimeout of 0 lets the flatten procedure run with no time limit, and the
				// assignment rebuild below does the same.
				CmdFlatten.CommandTimeout= 0;
				sqlDataAdapter1.SelectCommand= CmdFlatten;
				sqlDataAdapter1.SelectCommand.Connection= connection;
				sqlDataAdapter1.SelectCommand.Connection.Open();
				sqlDataAdapter1.SelectCommand.ExecuteNonQuery();
				sqlDataAdapter1.SelectCommand.Connection.Close();

				// The assignment rebuild takes only the entity id, so it works across every
				// scenario and segment of the entity, not just the one whose tree was removed.
				directSql= "p_base.FlatAssignments";
				System.Data.SqlClient.SqlCommand cmdFlatAssign= new System.Data.SqlClient.SqlCommand(directSql, connection);
				cmdFlatAssign.Parameters.Add( "@entity_id", System.Data.SqlDbType.Int);
				cmdFlatAssign.Parameters["@entity_id"].Value= entity_id;
				cmdFlatAssign.CommandType= System.Data.CommandType.StoredProcedure;
				cmdFlatAssign.CommandTimeout= 0;
				sqlDataAdapter1.SelectCommand= cmdFlatAssign;
				sqlDataAdapter1.SelectCommand.Connection= connection;
				sqlDataAdapter1.SelectCommand.Connection.Open();
				sqlDataAdapter1.SelectCommand.ExecuteNonQuery();
				sqlDataAdapter1.SelectCommand.Connection.Close();
			}
			//Sql Exception
			catch(SqlException SQLexceptionErr)
			{
				string strErrMessage= SQLexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "DeleteTreeRoot", connection);
			}
			// Illegal Argument
			catch(ArgumentException  ArgumentexceptionErr)
			{
				string strErrMessage= ArgumentexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "DeleteTreeRoot", connection);
			}
			// Generic Exception
			catch(Exception  exceptionErr)
			{
				string strErrMessage= exceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "DeleteTreeRoot", connection);
			}
			finally
			{
				connection.Close();
			}
			
			return iDelete;
		}

		/// <summary>
		/// The GetTreeScenario method creates a tree scenario
		/// DataSet and populates it with schema information and 
		/// existing data rows from the raw_tree_scenarios table.
		/// </summary>
		/// <returns>DataSet</returns>
		public static System.Data.DataSet GetTreeScenario(
			System.Data.DataSet dSessionSet, int iScenarioID, System.Data.SqlClient.SqlConnection connection)
		{
			// Returns raw_tree_scenarios rows for the session's entity in the table named
			// RollupsTreeTableName, with a null unlock_code turned into an empty string.
			KeepAlive(dSessionSet, connection);

			DataSet returnDS= new DataSet();
			decimal sessionID;
			int entity_id;
			int user_id;
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity_id, out user_id))
			{
				sessionID= 0;
				entity_id= 0;
				user_id= -1;
			}

			SqlDataAdapter sqlDataAdapter1= new SqlDataAdapter();
			string directSql=
				@"select t.scenario_id,t.name,t.inactive,ISNULL(t.unlock_code,'') unlock_code from raw_tree_scenarios t where t.entity_id=@entity_id";

			// A scenario id of 0 or more selects that single scenario. A negative id returns every
			// scenario of the entity, sorted by name.
			if( iScenarioID >= 0 )
				directSql+= " and t.scenario_id=@scenario_id";
			else
				directSql+= " order by t.name";

			SqlCommand sqlSelectCommand1= new SqlCommand(directSql, connection);
			sqlSelectCommand1.Parameters.Add( "@entity_id", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@entity_id"].Value= entity_id;
			if( iScenarioID >= 0 )
			{
				sqlSelectCommand1.Parameters.Add( "@scenario_id", System.Data.SqlDbType.Int);
				sqlSelectCommand1.Parameters["@scenario_id"].Value= iScenarioID;
			}
			sqlDataAdapter1.SelectCommand= sqlSelectCommand1;

			// AddWithKey brings the table's primary key into the DataSet schema, so the rows can
			// be matched by key when they come back to UpdateTreeScenario.
			sqlDataAdapter1.MissingSchemaAction= System.Data.MissingSchemaAction.AddWithKey;
			try
			{
				// Fill opens and closes the connection itself when it finds it closed. On an error
				// the DataSet is returned empty or partly filled, and the error is only logged.
				sqlDataAdapter1.Fill(returnDS, RollupsTreeTableName );
			}
			//Sql Exception
			catch(SqlException SQLexceptionErr)
			{
				string strErrMessage= SQLexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetTreeScenario", connection);
			}
			// Illegal Argument
			catch(ArgumentException  ArgumentexceptionErr)
			{
				string strErrMessage= ArgumentexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetTreeScenario", connection);
			}
			// Generic Exception
			catch(Exception  exceptionErr)
			{
				string strErrMessage= exceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetTreeScenario", connection);
			}
			finally
			{
				connection.Close();
			}
			return returnDS;
		} // closing method GetTreeScenario

		/// <summary>
		/// Looks up a scenario id by tree name for the session's entity, returning -1 when the
		/// lookup fails.
		/// </summary>
		public static int GetTreeScenario(
			System.Data.DataSet dSessionSet, string strTreeName, System.Data.SqlClient.SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			int iScenario= -1;

			DataSet returnDS= new DataSet();
			decimal sessionID;
			int entity_id;
			int user_id;
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity_id, out user_id))
			{
				sessionID= 0;
				entity_id= 0;
				user_id= -1;
			}

			SqlDataAdapter sqlDataAdapter1= new SqlDataAdapter();
			string directSql=
				@"select @scenario_id=t.scenario_id from raw_tree_scenarios t where t.entity_id=@entity_id and t.name=@tree_name";

			System.Data.SqlClient.SqlCommand sqlSelectCommand1= new System.Data.SqlClient.SqlCommand(directSql, connection);
			sqlSelectCommand1.Parameters.Add( "@entity_id", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@entity_id"].Value= entity_id;
			sqlSelectCommand1.Parameters.Add( "@scenario_id", System.Data.SqlDbType.Int);
			// @scenario_id is output-only and holds no input value. It is read back after Fill
			// completes.
			sqlSelectCommand1.Parameters["@scenario_id"].Direction= System.Data.ParameterDirection.Output;

			sqlSelectCommand1.Parameters.Add( "@tree_name", System.Data.SqlDbType.NVarChar, 40);
			sqlSelectCommand1.Parameters["@tree_name"].Value= strTreeName;
		
			sqlDataAdapter1.SelectCommand= sqlSelectCommand1;

			sqlDataAdapter1.MissingSchemaAction= System.Data.MissingSchemaAction.AddWithKey;
			try
			{
				sqlDataAdapter1.Fill(returnDS, RollupsTreeTableName );
				// When no scenario has this name, the output value is DBNull and this cast throws.
				// The generic catch logs it and the method returns -1.
				iScenario= (int)sqlSelectCommand1.Parameters["@scenario_id"].Value;
			}
				//Sql Exception
			catch(SqlException SQLexceptionErr)
			{
				string strErrMessage= SQLexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetTreeScenario (name)", connection);
			}
				// Illegal Argument
			catch(ArgumentException  ArgumentexceptionErr)
			{
				string strErrMessage= ArgumentexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetTreeScenario (name)", connection);
			}
				// Generic Exception
			catch(Exception  exceptionErr)
			{
				string strErrMessage= exceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetTreeScenario (name)", connection);
			}
			finally
			{
				connection.Close();
			}
			return iScenario;
		} // closing method

		/// <summary>
		/// Releases the edit lock on a tree scenario held by the calling session and returns the
		/// number of rows changed.
		/// </summary>
		public static int ReleaseLock(System.Data.DataSet dSessionSet, int iTreeScenario, SqlConnection connection)
		{
			int iUpdate= 0;

			// A negative scenario id returns 0 at once, without KeepAlive or any database call.
			if( iTreeScenario < 0 )
				return iUpdate;

			KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int entity_id;
			int user_id;
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity_id, out user_id))
			{
				sessionID= 0;
				entity_id= 0;
				user_id= -1;
			}

			// The edit_session filter means only the session holding the lock can release it. When
			// another session, or no session, holds it, nothing changes and 0 is returned.
			string directSql= @"update raw_tree_scenarios set edit_session=0 where scenario_id=@set_id and edit_session=@sessionID";
						
			SqlDataAdapter sqlDataAdapter1= new SqlDataAdapter();
			SqlCommand sqlCommand1= new SqlCommand( directSql, connection);
			try
			{
				sqlCommand1.Parameters.Add("@set_id", System.Data.SqlDbType.Int);
				sqlCommand1.Parameters["@set_id"].Value=  iTreeScenario;
				sqlCommand1.Parameters.Add("@sessionID", System.Data.SqlDbType.Decimal);
				sqlCommand1.Parameters["@sessionID"].Value=  sessionID;

				sqlDataAdapter1.UpdateCommand= sqlCommand1;
				sqlDataAdapter1.UpdateCommand.Connection= connection;
				sqlDataAdapter1.UpdateCommand.Connection.Open();
				// The command runs with ExecuteNonQuery directly. Assigning it as the adapter's
				// UpdateCommand only routes the call, and no DataSet is involved.
				iUpdate+= sqlDataAdapter1.UpdateCommand.ExecuteNonQuery();
			}
				//Sql Exception
			catch(System.Data.SqlClient.SqlException SQLexceptionErr)
			{
				string strErrMessage= SQLexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "ReleaseTreeLock", connection);
			}
				// Illegal Argument
			catch(ArgumentException  ArgumentexceptionErr)
			{
				string strErrMessage= ArgumentexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "ReleaseTreeLock", connection);
			}
				// Generic Exception
			catch(Exception  exceptionErr)
			{
				string strErrMessage= exceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "ReleaseTreeLock", connection);
			}
			finally
			{
				connection.Close();
			}
			return iUpdate;
		}

		/// <summary>
		/// Lock Tree.
		/// </summary>
		/// <param name="dSessionSet">The DataSet containing the session info for this entity.</param>
		/// <param name="iScenario">integer value for the tree scenario to be locked.</param>
		/// <param name="connection">Database connection information.</param>
		/// <returns>DataSet</returns> 
		public static System.Data.DataSet LockTree(
			System.Data.DataSet dSessionSet, int iScenario, bool bLock, System.Data.SqlClient.SqlConnection connection)
		{
			// Optionally claims the edit lock on a scenario for the current session, then returns
			// who holds the lock in the table named TreeLockTableName. With bLock false it only
			// reports.
			KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int entity_id;
			int user_id;
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity_id, out user_id))
			{
				sessionID= 0;
				entity_id= 0;
				user_id= -1;
			}

			// The lock is taken only when edit_session is 0 (free) or already equals this session.
			// While another session holds it, the update matches no row and that holder stays in
			// place.
			string directSql=
				@"update raw_tree_scenarios set edit_session=@sessionID where scenario_id=@set_id and (edit_session=0 or edit_session=@sessionID)";

			SqlDataAdapter sqlDataAdapter1= new SqlDataAdapter();
			SqlCommand sqlCommand1= new SqlCommand( directSql, connection);
			// @entity_id is not used by the update text, but the same command object is reused
			// below as the select, which filters on it.
			sqlCommand1.Parameters.Add( "@entity_id", System.Data.SqlDbType.Int);
			sqlCommand1.Parameters["@entity_id"].Value= entity_id;
			sqlCommand1.Parameters.Add( "@set_id", System.Data.SqlDbType.Int);
			sqlCommand1.Parameters["@set_id"].Value=  iScenario;
			sqlCommand1.Parameters.Add("@sessionID", System.Data.SqlDbType.Decimal);
			sqlCommand1.Parameters["@sessionID"].Value=  sessionID;

			sqlDataAdapter1.UpdateCommand= sqlCommand1;

			DataSet returnDS= new DataSet();
			sqlDataAdapter1.MissingSchemaAction= System.Data.MissingSchemaAction.AddWithKey;
			try
			{
				// Clear out orphan sessions (timed out sessions that were open for Pending/Opened data, but never completely closed).
				CheckForOrphanedSessions(connection);

				// Orphaned sessions are cleared before the claim, so a lock left by a session
				// already removed there can be taken in the same call.
				if( bLock )
				{
					sqlDataAdapter1.UpdateCommand.Connection= connection;
					if (sqlDataAdapter1.UpdateCommand.Connection.State != ConnectionState.Open)
						sqlDataAdapter1.UpdateCommand.Connection.Open();
					sqlDataAdapter1.UpdateCommand.ExecuteNonQuery();
					sqlDataAdapter1.UpdateCommand.Connection.Close();
				}

				// Return current edit session and username as a dataset
				directSql=
					@"select edit_session,isnull(u.username,'') locked_by from raw_tree_scenarios r inner join usersession us on r.entity_id=us.entity_id and r.edit_session=us.session_id inner join users u on  u.user_id=us.user_id where r.scenario_id=@set_id and r.entity_id=@entity_id";

				// The update command is reused as the select, and it keeps the @set_id, @entity_id
				// and @sessionID values already set.
				sqlDataAdapter1.SelectCommand= sqlCommand1;
				sqlDataAdapter1.SelectCommand.CommandText= directSql;
				sqlDataAdapter1.SelectCommand.Connection= connection;
				if (sqlDataAdapter1.SelectCommand.Connection.State != ConnectionState.Open)
					sqlDataAdapter1.SelectCommand.Connection.Open();
				// Both joins are inner joins, so a row comes back only when edit_session matches a
				// usersession row of the same entity with a known user. An empty table therefore
				// means no matching holder was found.
				sqlDataAdapter1.Fill(returnDS, TreeLockTableName);
				sqlDataAdapter1.SelectCommand.Connection.Close();
			} //Sql Exception
			catch(System.Data.SqlClient.SqlException SQLexceptionErr)
			{
				string strErrMessage= SQLexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "LockTree", connection);
			}
			// Illegal Argument
			catch(ArgumentException  ArgumentexceptionErr)
			{
				string strErrMessage= ArgumentexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "LockTree", connection);
			}
			// Generic Exception
			catch(Exception  exceptionErr)
			{
				string strErrMessage= exceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "LockTree", connection);
			}
			finally
			{
				connection.Close();
			}
			return returnDS;
		} // closing method LockTree

		/// <summary>
		/// Fills up to three tables for one segment tree: parent rows with a selectable flag, the
		/// tree from p_base.GetTree, and, for unpublished data only, the codes excluded from range
		/// nodes.
		/// </summary>
		public static System.Data.DataSet GetTree(
			System.Data.DataSet dSessionSet, int iScenario, int iSegment, int iRoot, 
			bool bPublished, int iReport, bool bCheckAssignments, int iCompany, 
			System.Data.SqlClient.SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			DataSet returnDS = new DataSet();
			decimal sessionID;
			int entity_id;
			int user_id;
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity_id, out user_id))
			{
				sessionID= 0;
				entity_id= 0;
				user_id= -1;
			}

			SqlDataAdapter sqlDataAdapter1= new SqlDataAdapter();
			string directSql= "";
			string strTable= "";
			string strSeg= "";
			// Segment numbers below 10 get a leading zero in the generated table and column names.
			// For example, segment 3 gives segment_id03 and raw_tree_range03, and segment 12 gives
			// segment_id12.
			if( iSegment < 10 )
				strSeg= "0";

			// bPublished switches the parent query to the reporting copy of the summary table, and
			// it also sets @source to 1 for the procedure below.
			if( bPublished )
			{
				strTable= "reportraw_tree_summary";
			}
			else
			{
				strTable= "raw_tree_summary";
			}

			// Only filters on net new; added "selectable" on 5/5/11 to return ancestors, but not allow selection
			directSql= @"select s.parent_id,s.parent_id child_id,s.code,s.label,s.alt_label,s.item_type, s.is_root, " +
				@"1 multiplier,s.is_range,s.comment,s.create_date, ISNULL(s.modify_date,'') modify_date, ISNULL(u.username,' ') created_by, ISNULL(um.username,' ') modify_by,s.system_def ";


			// With bCheckAssignments, selectable is the matched flat_assign segment value: the
			// parent id itself, or -1 for an assignment to the whole segment. When no assignment
			// matches, it is 0. Without assignment checks, every row gets 1.
			if (bCheckAssignments)
				directSql += ",convert(int,ISNULL(f.segment_id" +
					strSeg + iSegment.ToString() +
					",0)*1) selectable  ";
			else
				directSql += ", convert(int,1) selectable ";

			directSql = directSql + " from " + strTable +
				" s" +
				" left join users u on s.created_by =u.user_id " +
				"left join users um on s.modify_by=um.user_id " ;

			// The derived table keeps the distinct assignments of this user for the entity. A row
			// matches when its segment column equals the parent id or holds -1.
			if (bCheckAssignments)
				directSql = directSql +
					" left join (select distinct entity_id, segment_id" + strSeg + iSegment.ToString() +
					" from flat_assign where entity_id=@entity_id and user_id=" + user_id.ToString() + ") f" +
					" on f.entity_id=s.entity_id and (f.segment_id" + strSeg + iSegment.ToString() +
					"=s.parent_id or f.segment_id" + strSeg + iSegment.ToString() + "=-1) ";

			// The filter and sort are fixed on entity, scenario and segment. @root is added below
			// but is not referenced in this text.
			directSql = directSql+ " where s.entity_id=@entity_id and s.scenario_id=@scenario_id and s.segment_id=@segment_id order by s.code";

			System.Data.SqlClient.SqlCommand sqlSelectCommand1= new System.Data.SqlClient.SqlCommand(directSql, connection);
			sqlSelectCommand1.Parameters.Add( "@entity_id", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@entity_id"].Value= entity_id;
			sqlSelectCommand1.Parameters.Add( "@scenario_id", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@scenario_id"].Value= iScenario;
			sqlSelectCommand1.Parameters.Add( "@segment_id", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@segment_id"].Value= iSegment;
			sqlSelectCommand1.Parameters.Add( "@root", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@root"].Value= iRoot;
			sqlDataAdapter1.SelectCommand= sqlSelectCommand1;

			sqlDataAdapter1.MissingSchemaAction= System.Data.MissingSchemaAction.AddWithKey;
			try
			{
				// If this fill fails, the procedure and exception queries are skipped and the
				// DataSet is returned with whatever tables were already filled.
				sqlDataAdapter1.Fill(returnDS, SegmentMasterDataAdapter.RollupParentsTableName );

				// Retrieve Tree
				directSql= "p_base.GetTree";
				// The same command is reused for the procedure. It keeps @entity_id, @scenario_id,
				// @segment_id and @root from the select and gains the procedure-only parameters.
				sqlSelectCommand1.Parameters.Add( "@pubreport_id", System.Data.SqlDbType.Int);
				sqlSelectCommand1.Parameters["@pubreport_id"].Value= iReport;
				sqlSelectCommand1.Parameters.Add( "@source", System.Data.SqlDbType.Int);
				sqlSelectCommand1.Parameters.Add( "@assign", System.Data.SqlDbType.Int);
				if( bCheckAssignments )
					sqlSelectCommand1.Parameters["@assign"].Value= 1;
				else
					sqlSelectCommand1.Parameters["@assign"].Value= 0;
				sqlSelectCommand1.Parameters.Add( "@user_id", System.Data.SqlDbType.Int);
				sqlSelectCommand1.Parameters["@user_id"].Value= user_id;

				// @source is 1 for the published data and 0 for the raw data, the same choice that
				// picked the summary table above.
				if( bPublished )
					sqlSelectCommand1.Parameters["@source"].Value= 1;
				else
					sqlSelectCommand1.Parameters["@source"].Value= 0;
				sqlSelectCommand1.Parameters.Add( "@company", System.Data.SqlDbType.Int);
				sqlSelectCommand1.Parameters["@company"].Value= iCompany;
				sqlSelectCommand1.CommandType= System.Data.CommandType.StoredProcedure;
				sqlSelectCommand1.CommandTimeout= 0;

				// The text is replaced with the procedure name after CommandType was set to
				// StoredProcedure, so the second Fill calls p_base.GetTree with all the parameters
				// attached.
				sqlDataAdapter1.SelectCommand.CommandText= directSql;
				sqlDataAdapter1.Fill(returnDS, SegmentMasterDataAdapter.RollupsSegmentTreeTableName );

				// Retrieve exceptions...
				if( !bPublished )
				{
					// Picks the range nodes of this segment flagged has_exceptions=1 and
					// left-joins their stored exception codes. A flagged range with no codes still
					// yields one row with null scenario and code.
					directSql= @"select r.entity_id,e.scenario_id,r.parent_id,e.exception_code from (" +
						@"select r.entity_id,r.range_id,r.parent_id FROM raw_tree_summary s " +
						@"inner join raw_tree_range" + strSeg + iSegment.ToString() + @" r on s.entity_id=r.entity_id and s.parent_id=r.parent_id " +
						@"where s.segment_id=@segment_id and s.entity_id=@entity_id and s.scenario_id=@scenario_id and s.is_range=1 and r.has_exceptions=1) r " +
						@" left join raw_tree_exceptions" + strSeg + iSegment.ToString() + @" e on r.entity_id=e.entity_id and r.parent_id=e.range_id";

					sqlDataAdapter1.SelectCommand.CommandText= directSql;
					// CommandType has to be set back to Text, because the command was switched to
					// StoredProcedure for the previous fill.
					sqlDataAdapter1.SelectCommand.CommandType= CommandType.Text;
					sqlDataAdapter1.Fill(returnDS, SegmentMasterDataAdapter.RollupRangeExceptionsTableName );
				}
					
			} //Sql Exception
			catch(SqlException SQLexceptionErr)
			{
				string strErrMessage= SQLexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetTree", connection);
			}
			// Illegal Argument
			catch(ArgumentException  ArgumentexceptionErr)
			{
				string strErrMessage= ArgumentexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetTree", connection);
			}
			// Generic Exception
			catch(Exception  exceptionErr)
			{
				string strErrMessage= exceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetTree", connection);
			}
			finally
			{
				connection.Close();
			}

			return returnDS;
		} // closing method GetTree

		/// <summary>
		/// Calls p_base.GetTree for one root of a raw segment tree and fills only the table named
		/// RollupsSegmentTreeTableName.
		/// </summary>
		public static System.Data.DataSet GetSubTree(
			System.Data.DataSet dSessionSet, int iScenario, int iSegment, int iRoot, System.Data.SqlClient.SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			DataSet returnDS = new DataSet();
			decimal sessionID;
			int entity_id;
			int user_id;
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity_id, out user_id))
			{
				sessionID= 0;
				entity_id= 0;
				user_id= -1;
			}

			SqlDataAdapter sqlDataAdapter1= new SqlDataAdapter();

			string directSql= "p_base.GetTree";
			System.Data.SqlClient.SqlCommand sqlSelectCommand1= new System.Data.SqlClient.SqlCommand(directSql, connection);
			sqlSelectCommand1.Parameters.Add( "@entity_id", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@entity_id"].Value= entity_id;
			sqlSelectCommand1.Parameters.Add( "@scenario_id", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@scenario_id"].Value= iScenario;
			sqlSelectCommand1.Parameters.Add( "@segment_id", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@segment_id"].Value= iSegment;
			sqlSelectCommand1.Parameters.Add( "@root", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@root"].Value= iRoot;
			sqlSelectCommand1.Parameters.Add( "@pubreport_id", System.Data.SqlDbType.Int);
			// Compared with GetTree, the values here are fixed: no report (-1), raw source (0) and
			// no assignment filter (0). The @company parameter is not added.
			sqlSelectCommand1.Parameters["@pubreport_id"].Value= -1;
			sqlSelectCommand1.Parameters.Add( "@source", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters.Add( "@assign", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@assign"].Value= 0;
			sqlSelectCommand1.Parameters.Add( "@user_id", System.Data.SqlDbType.Int);
			sqlSelectCommand1.Parameters["@user_id"].Value= user_id;

			sqlSelectCommand1.Parameters["@source"].Value= 0;
			sqlSelectCommand1.CommandType= System.Data.CommandType.StoredProcedure;
			sqlSelectCommand1.CommandTimeout= 0;

			// Assigning the procedure name to CommandText again does not change the command, which
			// already holds that text from its constructor.
			sqlDataAdapter1.SelectCommand= sqlSelectCommand1;
			sqlDataAdapter1.SelectCommand.CommandText= directSql;
			sqlDataAdapter1.MissingSchemaAction= System.Data.MissingSchemaAction.AddWithKey;

			try
			{
				// Retrieve Tree
				sqlDataAdapter1.Fill(returnDS, SegmentMasterDataAdapter.RollupsSegmentTreeTableName );
			} //Sql Exception
			catch(SqlException SQLexceptionErr)
			{
				string strErrMessage= SQLexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetSubTree", connection);
			}
			// Illegal Argument
			catch(ArgumentException  ArgumentexceptionErr)
			{
				string strErrMessage= ArgumentexceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetSubTree", connection);
			}
			// Generic Exception
			catch(Exception  exceptionErr)
			{
				string strErrMessage= exceptionErr.Message;
				LogEvent(dSessionSet, directSql, strErrMessage, "GetSubTree", connection);
			}
			finally
			{
				connection.Close();
			}

			return returnDS;
		} // closing method

		/// <summary>
		/// Replaces the stored set of exception codes for one range node (iID) in tree scenario
		/// iTree, then records whether the range now has any. It returns the number of codes
		/// inserted, or -1.
		/// </summary>
		public static int RangeExceptions(
			System.Data.DataSet dSessionSet, int iTree, int iSegment, int iID,
			System.Data.DataTable dExceptions, System.Data.SqlClient.SqlConnection connection)
		{
			// An empty exceptions table returns -1 before any database work, so the stored codes
			// are not cleared. The caller gets the same value as for a failure.
			if( dExceptions.Rows.Count == 0 )
				return -1;

			string strSeg= "";
			if( iSegment < 10 )
				strSeg= "0";

			// The range table holds the has_exceptions flag and the exceptions table holds the
			// codes. Both carry the zero-padded segment suffix, for example raw_tree_range05 and
			// raw_tree_exceptions05 for segment 5.
			string strExceptionTable= "raw_tree_range"+ strSeg+ iSegment.ToString();
			string strTable= "raw_tree_exceptions"+ strSeg+ iSegment.ToString();

			KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int entity_id;
			int user_id;
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity_id, out user_id))
			{
				sessionID= 0;
				entity_id= 0;
				user_id= -1;
			}

			// Do updates to roll-up range exceptions (Combnary Block)...
			int iInsert= 0;
			SqlDataAdapter sqlDataAdapter1= new SqlDataAdapter();

			// The delete comes first, so the inserts below rebuild the range's code list from
			// scratch instead of adding to it.
			string directSql= "delete "+ strTable+ " where entity_id=@entity_id and range_id=@parent_id and scenario_id=@scenario_id";
			SqlTransaction transaction= null;
			try
			{
				SqlCommand sqlCommand1= new SqlCommand( directSql, connection);
				sqlCommand1.Parameters.Add( "@entity_id", System.Data.SqlDbType.Int);
				sqlCommand1.Parameters["@entity_id"].Value= entity_id;
				sqlCommand1.Parameters.Add( "@scenario_id", System.Data.SqlDbType.Int);
				sqlCommand1.Parameters["@scenario_id"].Value= iTree;
				sqlCommand1.Parameters.Add( "@parent_id", System.Data.SqlDbType.Int);
				sqlCommand1.Parameters["@parent_id"].Value= iID;

				sqlDataAdapter1.DeleteCommand= sqlCommand1;
				sqlDataAdapter1.DeleteCommand.Connection= connection;
				if (sqlDataAdapter1.DeleteCommand.Connection.State != ConnectionState.Open)
					sqlDataAdapter1.DeleteCommand.Connection.Open();
				// The delete, the inserts and the flag update run in one transaction so the stored
				// set is replaced as a whole or left as it was.
				transaction= connection.BeginTransaction();
				// The single command that carries the transaction is reused for the delete, each
				// insert and the flag update. A command run on a connection with a pending local
				// transaction must have its Transaction set, so reusing this one command keeps
				// that in place.
				sqlCommand1.Transaction= transaction;
				sqlDataAdapter1.DeleteCommand.ExecuteNonQuery();

				sqlCommand1.Parameters.Add( "@strCode", System.Data.SqlDbType.NVarChar, 24);
			
				// Insert all exceptions...
				directSql= "insert into "+ strTable+ " values(@entity_id,@scenario_id,@parent_id,@strCode)";
				// Each row adds one code under the same entity, scenario and range. Only the code
				// column of dExceptions is read.
				foreach(DataRow dRow in dExceptions.Rows )
				{
					sqlCommand1.Parameters["@strCode"].Value= new System.Data.SqlTypes.SqlString(dRow["code"].ToString());
					sqlDataAdapter1.InsertCommand= sqlCommand1;
					sqlDataAdapter1.InsertCommand.CommandText= directSql;
					sqlDataAdapter1.InsertCommand.Connection= connection;
					if (sqlDataAdapter1.InsertCommand.Connection.State != ConnectionState.Open)
						sqlDataAdapter1.InsertCommand.Connection.Open();
					iInsert+= sqlDataAdapter1.InsertCommand.ExecuteNonQuery();
				}

				// Update to remember range has exceptions...
				if( iInsert > 0 )
					directSql= "update "+ strExceptionTable+ " set has_exceptions=1 where entity_id=@entity_id and scenario_id=@scenario_id and parent_id=@parent_id";
				else
					directSql= "update "+ strExceptionTable+ " set has_exceptions=0 where entity_id=@entity_id and scenario_id=@scenario_id and parent_id=@parent_id";
				// has_exceptions is set to 1 when at least one insert affected a row, and to 0
				// otherwise. For example, three codes inserted set it to 1.
				sqlDataAdapter1.UpdateCommand= sqlCommand1;
				sqlDataAdapter1.UpdateCommand.CommandText= directSql;
				sqlDataAdapter1.UpdateCommand.Connection= connection;
				if (sqlDataAdapter1.UpdateCommand.Connection.State != ConnectionState.Open)
					sqlDataAdapter1.UpdateCommand.Connection.Open();
				sqlDataAdapter1.UpdateCommand.ExecuteNonQuery();
				// Commit happens only after the flag update, so the old codes, the new codes and
				// the flag are saved together or not at all.
				transaction.Commit();
				sqlDataAdapter1.UpdateCommand.Connection.Close();
			}
				//Sql Exception
			catch(SqlException SQLexceptionErr)
			{
				string strErrMessage= SQLexceptionErr.Message;
				// Any failure sets the result to -1 and rolls back before logging, so the earlier
				// delete is undone and the previous codes remain.
				iInsert= -1;
				RollbackQuietly(transaction);
				LogEvent(dSessionSet, directSql, strErrMessage, "RangeExceptions", connection);
			}
				// Illegal Argument
			catch(ArgumentException  ArgumentexceptionErr)
			{
				string strErrMessage= ArgumentexceptionErr.Message;
				iInsert= -1;
				RollbackQuietly(transaction);
				LogEvent(dSessionSet, directSql, strErrMessage, "RangeExceptions", connection);
			}
				// Generic Exception
			catch(Exception  exceptionErr)
			{
				string strErrMessage= exceptionErr.Message;
				iInsert= -1;
				RollbackQuietly(transaction);
				LogEvent(dSessionSet, directSql, strErrMessage, "RangeExceptions", connection);
			}
			finally
			{
				connection.Close();
			}

			// The return value is the number of exception rows inserted; if an error happens part
			// way through, the changes are rolled back and -1 is returned.
			return iInsert;
		} // closing method
	} // closing class SegmentMasterDataAdapter
} // closing namespace DalsaNex
