/*
 * Keeps a per-entity tree of input folders and input definitions in SQL Server. Folder rows live
 * in p_base.input_folder_master, definitions in p_pln.input_def, and p_base.inputfolders links
 * each child to a parent with a child_is_folder flag that tells folder from input. Each public
 * method, after any argument checks, calls KeepAlive and reads entity and user from the session
 * DataSet, falling back to entity 0 and user -1. It then opens the caller's connection, runs one
 * parameterized command and closes the connection again. Methods that create or move an item
 * finish with InsertFolderRelationship on the still-open connection. Exceptions inside the try
 * blocks go to LogEvent instead of propagating, so callers see only the returned id, 0 or -1.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web.Services.Protocols;

namespace DalsaNex
{
	public sealed partial class InputDataAdapter : GarvizaDataAdapter
	{
		#region Folder Methods

		/// <summary>
		/// Looks up the id of a subfolder by exact name under a given parent within the session's
		/// entity, returning -1 when none matches or when any error is logged. The connection must
		/// be closed on entry, because the method opens it itself; if Open fails, the error is
		/// logged, the connection is closed and -1 comes back.
		/// </summary>
		public static int FindFolder(System.Data.DataSet dSessionSet, int iParentFolder, System.String strFolderName, bool bLibrary, System.Data.SqlClient.SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			int iReturn = -1;
			int iRecordsAffected = 0;
			string strSQL = "";
			decimal dFiscalRuleID;
			int iSourceEntity;
			int iUserId;
			// When the session set cannot be parsed, the query runs against entity 0, so it can
			// match only folders stored under that entity id.
			if (!ParseSessionSet(dSessionSet, out dFiscalRuleID, out iSourceEntity, out iUserId))
			{
				dFiscalRuleID = 0;
				iSourceEntity = 0;
				iUserId = -1;
			}
			string strMaster = "p_base.input_folder_master";
			string strTable = "p_base.inputfolders";

			try
			{
				// The join keeps only folders that have a relationship row flagged as a folder
				// under @parent. A folder row with no link, or one linked under another parent, is
				// not found even if its name matches.
				strSQL += "select @folder_id=fid from " + strMaster + " m inner join " + strTable + " r on m.entity_id=r.entity_id and m.fid=r.child where m.entity_id=@entity and child_is_folder=1 and parent=@parent and name=@name";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand command = new SqlCommand(strSQL, connection);
				command.Parameters.Add("@name", SqlDbType.NVarChar, 80);
				command.Parameters.Add("@entity", SqlDbType.Int);
				command.Parameters.Add("@parent", SqlDbType.Int);
				// The id comes back through an output parameter assigned by the SELECT rather than
				// through a result set. This is why ExecuteNonQuery is enough here.
				command.Parameters.Add("@folder_id", SqlDbType.Int);
				command.Parameters["@folder_id"].Direction = ParameterDirection.Output;

				command.Parameters["@parent"].Value = iParentFolder;
				command.Parameters["@name"].Value = strFolderName;
				command.Parameters["@entity"].Value = iSourceEntity;
				try
				{
					adapter.SelectCommand = command;
					adapter.SelectCommand.Connection = connection;
					adapter.SelectCommand.Connection.Open();
					iRecordsAffected += adapter.SelectCommand.ExecuteNonQuery();
					// With no matching row the variable is never assigned and the output stays
					// DBNull, which maps to -1. With several matches the variable keeps the value
					// from one of them.
					if(command.Parameters["@folder_id"].Value == DBNull.Value)
						iReturn = -1;
					else
						iReturn = Convert.ToInt32(command.Parameters["@folder_id"].Value);
				}
				catch (SqlException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"FindInputFolder",connection);
				}
				catch (ArgumentException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"FindInputFolder",connection);
				}
				catch (Exception E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"FindInputFolder",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"FindInputFolder",connection);
			}
			catch (ArgumentException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"FindInputFolder",connection);
			}
			catch (Exception E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"FindInputFolder",connection);
			}
			finally
			{
				// Closing an already closed SqlConnection has no effect, so the inner and outer
				// finally blocks can both call Close.
				connection.Close();
			}
			return iReturn;
		}

		/// <summary>
		/// Creates a folder row for the session's entity and links it under iParentFolder. Returns
		/// the new folder id, or -1 if the insert or reading its id fails.
		/// </summary>
		public static int InsertFolder(System.Data.DataSet dSessionSet, int iParentFolder, System.String strNewFolderName, System.Data.SqlClient.SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dFiscalRuleID;
			int iSourceEntity;
			int iUserId;
			if (!ParseSessionSet(dSessionSet, out dFiscalRuleID, out iSourceEntity, out iUserId))
			{
				dFiscalRuleID = 0;
				iSourceEntity = 0;
				iUserId = -1;
			}
			int iReturn = -1;
			int iRecordsAffected = 0;
			string strMaster = "p_base.input_folder_master";

			string strSQL = "";
			try
			{
				// SCOPE_IDENTITY returns the identity generated by this insert in this batch. For
				// example, if the master table's last id was 57, @folder_id becomes 58 and that
				// value is linked and returned.
				strSQL += "insert into " + strMaster + "(entity_id,name) values(@entity,@name) select @folder_id=SCOPE_IDENTITY()";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand command = new SqlCommand(strSQL, connection);
				command.Parameters.Add("@name", SqlDbType.NVarChar, 80);
				command.Parameters.Add("@entity", SqlDbType.Int);
				command.Parameters.Add("@folder_id", SqlDbType.Int);
				command.Parameters["@folder_id"].Direction = ParameterDirection.Output;

				command.Parameters["@name"].Value = strNewFolderName;
				command.Parameters["@entity"].Value = iSourceEntity;
				try
				{
					adapter.InsertCommand = command;
					adapter.InsertCommand.Connection = connection;
					adapter.InsertCommand.Connection.Open();
					iRecordsAffected += adapter.InsertCommand.ExecuteNonQuery();
					iReturn = Convert.ToInt32(command.Parameters["@folder_id"].Value);
					// Runs on the connection opened above, because InsertFolderRelationship does
					// not open it. If the link insert fails, that failure is logged inside the
					// helper, the folder row stays in place without a link, and the new id is
					// still returned.
					InsertFolderRelationship(iSourceEntity,iUserId, iReturn, iParentFolder, true, connection);
				}
				catch (SqlException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputFolder",connection);
				}
				catch (ArgumentException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputFolder",connection);
				}
				catch (Exception E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputFolder",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputFolder",connection);
			}
			catch (ArgumentException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputFolder",connection);
			}
			catch (Exception E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputFolder",connection);
			}
			finally
			{
				connection.Close();
			}
			return iReturn;
		}

		/// <summary>
		/// Moves an item by deleting every relationship row for iNewChildFolder that has the given
		/// folder flag in this entity, then linking it under iNewParentFolder. Set isChildFolder to
		/// 0 for an input definition and to nonzero for a folder.
		/// </summary>
		public static int UpdateFolder(System.Data.DataSet dSessionSet, int iNewChildFolder, int iNewParentFolder, int isChildFolder, System.Data.SqlClient.SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dFiscalRuleID;
			int iSourceEntity;
			int iUserId;
			if (!ParseSessionSet(dSessionSet, out dFiscalRuleID, out iSourceEntity, out iUserId))
			{
				dFiscalRuleID = 0;
				iSourceEntity = 0;
				iUserId = -1;
			}
			int iReturn = -1;
			int iRecordsAffected = 0;
			string strTable = "p_base.inputfolders";

			string strSQL = "";
			try
			{
				// The delete does not filter on the old parent, so an item that has more than one
				// parent loses all of those links.
				strSQL += "delete " + strTable + " where child=@child and child_is_folder=@isFolder and entity_id=@entity";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand command = new SqlCommand(strSQL, connection);
				command.Parameters.Add("@child", SqlDbType.Int);
				command.Parameters.Add("@entity", SqlDbType.Int);
				command.Parameters.Add("@isFolder", SqlDbType.Int);

				command.Parameters["@entity"].Value = iSourceEntity;
				command.Parameters["@child"].Value = iNewChildFolder;
				command.Parameters["@isFolder"].Value = isChildFolder;
				try
				{
					adapter.DeleteCommand = command;
					adapter.DeleteCommand.Connection = connection;
					adapter.DeleteCommand.Connection.Open();
					iRecordsAffected += adapter.DeleteCommand.ExecuteNonQuery();
					// Any nonzero flag counts as a folder, and the new link is written with
					// child_is_folder 1.
					bool bIsFolder = false;
					if (isChildFolder != 0)
						bIsFolder = true;
					// If the delete succeeds but this insert fails, the item is left with no
					// relationship row at all.
					InsertFolderRelationship(iSourceEntity, iUserId, iNewChildFolder, iNewParentFolder, bIsFolder, connection);
				}
				catch (SqlException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"UpdateInputFolder",connection);
				}
				catch (ArgumentException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"UpdateInputFolder",connection);
				}
				catch (Exception E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"UpdateInputFolder",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"UpdateInputFolder",connection);
			}
			catch (ArgumentException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"UpdateInputFolder",connection);
			}
			catch (Exception E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"UpdateInputFolder",connection);
			}
			finally
			{
				connection.Close();
			}

			// iReturn is never assigned after its -1 initializer, so callers get -1 whether or not
			// the move succeeded.
			return iReturn;
		}

		/// <summary>
		/// Adds one parent/child link and then repairs links whose parent is not a folder of the
		/// entity. The connection must already be open, and this helper closes it before returning,
		/// so it has to be the last database step of its caller.
		/// </summary>
		private static void InsertFolderRelationship(int iEntity, int iRequestingUser, int iNewFolder, int iParentFolder, bool bIsFolder, System.Data.SqlClient.SqlConnection connection)
		{
			int iRecordsAffected = 0;
			string strSQL = "";
			string strMaster = "p_base.input_folder_master";
			string strTable = "p_base.inputfolders";
			try
			{
				// child_is_folder tells whether child is a folder id from the master table (1) or
				// an input_def id (0).
				strSQL += "insert into " + strTable + "(entity_id,parent,child,child_is_folder) values(@entity,@parent,@child,@isFolder)";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand command = new SqlCommand(strSQL, connection);
				command.Parameters.Add("@entity", SqlDbType.Int);
				command.Parameters.Add("@parent", SqlDbType.Int);
				command.Parameters.Add("@child", SqlDbType.Int);
				command.Parameters.Add("@isFolder", SqlDbType.Int);

				command.Parameters["@entity"].Value = iEntity;
				command.Parameters["@parent"].Value = iParentFolder;
				command.Parameters["@child"].Value = iNewFolder;
				if (bIsFolder)
					command.Parameters["@isFolder"].Value = 1;
				else
					command.Parameters["@isFolder"].Value = 0;
				try
				{
					adapter.InsertCommand = command;
					adapter.InsertCommand.Connection = connection;
					// There is no Open here; ExecuteNonQuery throws if the caller has not opened
					// the connection, and that exception is caught and logged below.
					iRecordsAffected += adapter.InsertCommand.ExecuteNonQuery();
					// Sets parent to -1 on any link of this entity whose parent is not a folder id
					// in the master table. For example, a link created under parent 0, or under a
					// folder id that no longer exists, ends up with parent -1.
					strSQL = "update " + strTable + " set parent=-1 where entity_id=@entity and parent not in (select fid from " + strMaster + " where entity_id=@entity ";
					strSQL += ")";
					// The same command object is reused, so @entity is still bound. The leftover
					// @parent, @child and @isFolder parameters are sent but not referenced by the
					// new text.
					adapter.InsertCommand.CommandText = strSQL;
					adapter.InsertCommand.ExecuteNonQuery();
				}
				catch (SqlException E)
				{
					string strErrorMessage = E.Message;
					// strSQL is reassigned before the second statement runs, so the logged text is
					// whichever statement actually failed. The entity and user are logged directly
					// because this helper has no session set.
					LogEvent(iEntity, iRequestingUser, strSQL, strErrorMessage,"InsertInputFolderRelationship",connection);
				}
				catch (ArgumentException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(iEntity,  iRequestingUser, strSQL, strErrorMessage,"InsertInputFolderRelationship",connection);
				}
				catch (Exception E)
				{
					string strErrorMessage = E.Message;
					LogEvent(iEntity,  iRequestingUser, strSQL, strErrorMessage,"InsertInputFolderRelationship",connection);
				}
				finally
				{
					// This closes the connection the caller opened; the caller's own finally
					// blocks then close it again, which does nothing.
					connection.Close();
				}
			}
			catch (SqlException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(iEntity,  iRequestingUser, strSQL, strErrorMessage,"InsertInputFolderRelationship",connection);
			}
			catch (ArgumentException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(iEntity,  iRequestingUser, strSQL, strErrorMessage,"InsertInputFolderRelationship",connection);
			}
			catch (Exception E)
			{
				string strErrorMessage = E.Message;
				LogEvent(iEntity,  iRequestingUser, strSQL, strErrorMessage,"InsertInputFolderRelationship",connection);
			}
			finally
			{
				connection.Close();
			}
		}

		#endregion
		
		#region Input Methods 

		/// <summary>
		/// Creates an input definition and files it under iParentFolder as a non-folder child.
		/// Returns 0 for an empty name, -1 on failure, and otherwise the new input_def_id.
		/// </summary>
		public static int InsertInputDefinition(System.Data.DataSet dSessionSet, int iParentFolder, System.String strInputID, System.String strInputName, System.Data.SqlClient.SqlConnection connection)
		{
			// This check runs before the try block, so a null strInputName throws
			// NullReferenceException to the caller instead of being logged.
			if (strInputName.Length <= 0)
				return 0;

			KeepAlive(dSessionSet, connection);
			int iInput = -1;

			int iRecordsAffected = 0;
			string strSQL = "";
			decimal dFiscalRuleID;
			int iSourceEntity;
			int iUserId;
			if (!ParseSessionSet(dSessionSet, out dFiscalRuleID, out iSourceEntity, out iUserId))
			{
				dFiscalRuleID = 0;
				iSourceEntity = 0;
				iUserId = -1;
			}

			try
			{
				// strInputID goes into the name column and strInputName into label. The session
				// user is written as both creator and modifier, inactive is 0, and period_option
				// is fixed at -1.
				strSQL = "insert into p_pln.input_def(entity_id,name,label,created_by,modify_by,inactive,modify_date,period_option) values(";
				strSQL += "@entity,";
				strSQL += "@name,";
				strSQL += "@label,";
				strSQL += "@user,";
				strSQL += "@user,@inactive,GETDATE(),-1) select @input_def_id=SCOPE_IDENTITY()";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand command = new SqlCommand(strSQL, connection);
				// The parameter sizes limit name to 24 characters and label to 80.
				command.Parameters.Add("@name", SqlDbType.NVarChar, 24);
				command.Parameters.Add("@label", SqlDbType.NVarChar, 80);
				command.Parameters.Add("@entity", SqlDbType.Int);
				command.Parameters.Add("@user", SqlDbType.Int);
				command.Parameters.Add("@input_def_id", SqlDbType.Int);
				command.Parameters["@input_def_id"].Direction = ParameterDirection.Output;
				command.Parameters.Add("@inactive", SqlDbType.SmallInt);

				command.Parameters["@user"].Value = iUserId;
				command.Parameters["@entity"].Value = iSourceEntity;
				command.Parameters["@name"].Value = strInputID;
				command.Parameters["@label"].Value = strInputName;
				command.Parameters["@inactive"].Value = 0;
				try
				{
					adapter.InsertCommand = command;
					adapter.InsertCommand.Connection = connection;
					adapter.InsertCommand.Connection.Open();
					iRecordsAffected += adapter.InsertCommand.ExecuteNonQuery();
					iInput = Convert.ToInt32(command.Parameters["@input_def_id"].Value);
					// The link is added with the folder flag false, so child_is_folder is 0 for
					// this row.
					InsertFolderRelationship(iSourceEntity, iUserId, iInput, iParentFolder, false, connection);
				}
				catch (SqlException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputDefinition",connection);
				}
				catch (ArgumentException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputDefinition",connection);
				}
				catch (Exception E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputDefinition",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputDefinition",connection);
			}
			catch (ArgumentException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputDefinition",connection);
			}
			catch (Exception E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"InsertInputDefinition",connection);
			}
			finally
			{
				connection.Close();
			}
			return iInput;
		}

		/// <summary>
		/// Renames a folder or an input definition identified by iItemID within the session's
		/// entity. It returns -1 in every case and does not report success.
		/// </summary>
		public static int Rename(System.Data.DataSet dSessionSet, int iItemID, System.String strItemName, System.String strItemLabel, bool bIsFolder, bool bLibrary, System.Data.SqlClient.SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			int iReturn = -1;
			int iRecordsAffected = 0;
			string strSQL = "";
			decimal dFiscalRuleID;
			int iSourceEntity;
			int iUserId;
			if (!ParseSessionSet(dSessionSet, out dFiscalRuleID, out iSourceEntity, out iUserId))
			{
				dFiscalRuleID = 0;
				iSourceEntity = 0;
				iUserId = -1;
			}
			try
			{
				// For a folder, only the master row's name changes, and it is set to strItemLabel;
				// strItemName is not used.
				if (bIsFolder)
				{
					strSQL = "update p_base.input_folder_master set name=@name where entity_id=@entity and fid=@item_id";
				}
				else
				{
					// For an input definition, the name column gets strItemName through @id, and
					// label gets strItemLabel through @name.
					strSQL = "update p_pln.input_def set name=@id, label=@name where entity_id=@entity and input_def_id=@item_id";
				}
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand command = new SqlCommand(strSQL, connection);
				command.Parameters.Add("@name", SqlDbType.NVarChar, 80);
				command.Parameters.Add("@entity", SqlDbType.Int);
				command.Parameters.Add("@item_id", SqlDbType.Int);

				// @name always carries the label text, even though the folder statement writes it
				// into the name column.
				command.Parameters["@name"].Value = strItemLabel;
				command.Parameters["@entity"].Value = iSourceEntity;
				command.Parameters["@item_id"].Value = iItemID;
				// @id is added only for input definitions because the folder statement has no @id
				// placeholder.
				if (!bIsFolder)
				{
					command.Parameters.Add("@id", SqlDbType.NVarChar, 24);
					command.Parameters["@id"].Value = strItemName;
				}
				try
				{
					// The command is placed in the adapter's InsertCommand slot although it is an
					// UPDATE. That has no effect here, because it is run directly with
					// ExecuteNonQuery.
					adapter.InsertCommand = command;
					adapter.InsertCommand.Connection = connection;
					adapter.InsertCommand.Connection.Open();
					iRecordsAffected += adapter.InsertCommand.ExecuteNonQuery();
				}
				catch (SqlException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage, "RenameInput",connection);
				}
				catch (ArgumentException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage, "RenameInput",connection);
				}
				catch (Exception E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage, "RenameInput",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage, "RenameInput",connection);
			}
			catch (ArgumentException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage, "RenameInput",connection);
			}
			catch (Exception E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage, "RenameInput",connection);
			}
			finally
			{
				connection.Close();
			}
			return iReturn;
		}

		/// <summary>
		/// Copies an existing input definition through a stored procedure under a new name and
		/// label, then files the copy under iParentFolder. Returns 0 for an empty label, -1 for a
		/// negative source id or on failure, and otherwise the new id.
		/// </summary>
		public static int Duplicate(System.Data.DataSet dSessionSet, int iParentFolder, System.String strNewInputID, System.String strInputName, int iInputToCopy, System.Data.SqlClient.SqlConnection connection)
		{
			if (strInputName.Length <= 0)
				return 0;

			// A negative source id returns -1 before KeepAlive or any database call, so the result
			// matches a failed copy.
			if (iInputToCopy < 0)
				return -1;

			KeepAlive(dSessionSet, connection);

			int iInput = -1;
			int iRecordsAffected = 0;
			string strSQL = "";
			decimal dFiscalRuleID;
			int iSourceEntity;
			int iUserId;
			if (!ParseSessionSet(dSessionSet, out dFiscalRuleID, out iSourceEntity, out iUserId))
			{
				dFiscalRuleID = 0;
				iSourceEntity = 0;
				iUserId = -1;
			}

			try
			{
				strSQL = @"p_pln.CopyInputDefinition";
				

				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand command = new SqlCommand(strSQL, connection);
				// The procedure receives the new name, label, user and source id, and returns the
				// new id through @input_def_id. The entity id is not passed to it, but the copy is
				// then linked under the session's entity.
				command.CommandType = CommandType.StoredProcedure;
				command.Parameters.Add("@name", SqlDbType.NVarChar, 24);
				command.Parameters.Add("@label", SqlDbType.NVarChar, 80);
				command.Parameters.Add("@user", SqlDbType.Int);
				command.Parameters.Add("@source", SqlDbType.Int);
				command.Parameters.Add("@input_def_id", SqlDbType.Int);
				command.Parameters["@input_def_id"].Direction = ParameterDirection.Output;

				command.Parameters["@user"].Value = iUserId;
				command.Parameters["@name"].Value = strNewInputID;
				command.Parameters["@label"].Value = strInputName;
				command.Parameters["@source"].Value = iInputToCopy;
				try
				{
					adapter.InsertCommand = command;
					adapter.InsertCommand.Connection = connection;
					adapter.InsertCommand.Connection.Open();
					iRecordsAffected += adapter.InsertCommand.ExecuteNonQuery();
					iInput = Convert.ToInt32(command.Parameters["@input_def_id"].Value);
					// The copy is linked as a non-folder child. If this step fails, the copied
					// definition exists with no folder link, and its id is still returned.
					InsertFolderRelationship(iSourceEntity,iUserId, iInput, iParentFolder, false, connection);
				}
				catch (SqlException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"DuplicateInputDefinition",connection);
				}
				catch (ArgumentException E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"DuplicateInputtDefinition",connection);
				}
				catch (Exception E)
				{
					string strErrorMessage = E.Message;
					LogEvent(dSessionSet, strSQL, strErrorMessage,"DuplicateInputDefinition",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"DuplicateInputDefinition",connection);
			}
			catch (ArgumentException E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"DuplicateInputDefinition",connection);
			}
			catch (Exception E)
			{
				string strErrorMessage = E.Message;
				LogEvent(dSessionSet, strSQL, strErrorMessage,"DuplicateInputDefinition",connection);
			}
			finally
			{
				connection.Close();
			}
			return iInput;
		}

		#endregion
	}
}
