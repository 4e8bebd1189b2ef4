/*
 * Reads and writes the number_formats rows of the entity held in the session DataSet. It also
 * offers three helpers that work across collections: clearing an edit lock, counting items that
 * share a name, and running a reindex. Every method except Reindex first calls KeepAlive and gets
 * the session, entity and user IDs from ParseSessionSet, falling back to 0, 0 and -1 when parsing
 * fails. GetNumberFormats returns rows with an editable status column. Callers mark rows
 * OBJ_MODIFIED, OBJ_ADDED or OBJ_REMOVED and pass the table to UpdateNumberFormats,
 * InsertNumberFormats or DeleteNumberFormats, each acting only on its own flag. Each method opens
 * the passed connection itself, closes it in finally, and logs exceptions through LogEvent instead
 * of rethrowing them.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace DalsaNex
{
	/// <summary>
	/// The EntitiesDataAdapter class contains methods for working with collections, including the
	/// number formats collection. The collections include:
	/// - Line definitions
	/// - Column definitions
	/// - Reports
	/// - Run scenarios
	/// </summary>
	public sealed partial class EntitiesDataAdapter : GarvizaDataAdapter
	{

        /// <summary>
        /// Sets edit_session to 0 on one item so no editing session holds it. iSetType picks the
        /// table: 1 line definitions, 2 column definitions, 3 reports, 4 raw tree scenarios, 5
        /// input definitions, 6 report collections. Returns ExecuteNonQuery's count of updated
        /// rows, or 0 when a guard rejects the input or the update fails.
        /// </summary>
        public static int ClearOrphanedLock(DataSet dSessionSet, int iSetType, int iSetID, SqlConnection connection)
		{
			int iRowsReturned = 0;
			// Checked before any database work, because a type outside 1..6 would leave
			// commandString empty.
			if ((iSetType<=0) || (iSetType>6)) return 0;
			// Negative IDs are rejected; an ID of 0 is let through.
			if (iSetID < 0) return 0;

			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int entityID;
			int userID;
			// A failed parse does not stop the method; it goes on with session 0, entity 0 and
			// user -1.
			if (!ParseSessionSet(dSessionSet,out sessionID,out entityID,out userID))
			{
				sessionID	= 0;
				entityID	= 0;
				userID	= -1;
			}

			string commandString = "";
			if (iSetType==1)
				commandString = "update line_definitions set edit_session=0 where set_id=@set_id";
			else if (iSetType==2)
				commandString = "update column_definitions set edit_session=0 where set_id=@set_id";
			else if (iSetType==3)
				commandString = "update reports set edit_session=0 where report_id=@set_id";
			else if (iSetType==4)
				commandString = "update raw_tree_scenarios set edit_session=0 where scenario_id=@set_id";
			else if (iSetType==5)
				commandString = "update p_pln.input_def set edit_session=0 where input_def_id=@set_id";
			else if (iSetType==6)
				commandString = "update p_rpt.report_collections set edit_session=0 where report_group_id=@set_id";

			SqlDataAdapter dataAdapter = new SqlDataAdapter();
			SqlCommand sqlUpdateCommand = new SqlCommand(commandString,connection);

			try
			{
				// Every branch's statement names @set_id, so this one parameter serves all six
				// tables.
				sqlUpdateCommand.Parameters.Add("@set_id",SqlDbType.Int);
				sqlUpdateCommand.Parameters["@set_id"].Value = iSetID;

				dataAdapter.UpdateCommand				= sqlUpdateCommand;
				dataAdapter.UpdateCommand.Connection	= connection;
	
				// Open is called without a state check. On an already open connection
				// SqlConnection.Open throws InvalidOperationException, which falls into the
				// general catch, so the method returns 0.
				dataAdapter.UpdateCommand.Connection.Open();
				iRowsReturned += dataAdapter.UpdateCommand.ExecuteNonQuery();

			}
			catch(SqlException exUpdateSql)
			{ string strErrMsg = exUpdateSql.Message;
				// All three catches do the same thing: log the SQL text and message, and leave the
				// result at 0.
				GarvizaDataAdapter.LogEvent(dSessionSet, commandString, strErrMsg, "ClearOrphanedLock", connection);
			}
			catch(ArgumentException exUpdateArg)
			{ string strErrMsg = exUpdateArg.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, commandString, strErrMsg, "ClearOrphanedLock", connection);
			}
			catch(Exception exUpdate)
			{ string strErrMsg = exUpdate.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, commandString, strErrMsg, "ClearOrphanedLock", connection);
			}
			finally
			{ connection.Close(); }

			return iRowsReturned;

		}

        /// <summary>
        /// Loads the session entity's number formats into a new table named NumberFormatsTableName,
        /// ordered by format_name. With bActiveOnly, only rows with inactive=0 are returned. If
        /// Fill fails, the error is logged and the DataSet comes back without that table.
        /// </summary>
        public static DataSet GetNumberFormats(DataSet dSessionSet, bool bActiveOnly, SqlConnection connection)
        {
			GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
			decimal sessionID;
			int entityID;
			int userID;
			if(!ParseSessionSet(dSessionSet,out sessionID,out entityID,out userID))
			{
				sessionID	= 0;
				entityID	= 0;
				userID	= -1;
			}

			SqlDataAdapter dataAdapter	= new SqlDataAdapter();
			string commandString		= "select entity_id,format_id, format_name, format_string,inactive,comment," ;
            // Adds a constant status column of 0 to every row, for callers to overwrite with
            // change flags.
            commandString				+= "0 status";
            commandString				+= " from number_formats where entity_id=@entity ";
			// The filter is appended before the order by clause so the statement stays valid.
			if (bActiveOnly)
				commandString			+= " and inactive=0";
			commandString				+= " order by format_name";
 			SqlCommand sqlCommand		= new SqlCommand(commandString,connection);
			sqlCommand.Parameters.Add("@entity",SqlDbType.Int);
			sqlCommand.Parameters["@entity"].Value = entityID;

			dataAdapter.SelectCommand	= sqlCommand;
			DataSet dResultSet			= new DataSet();

			// AddWithKey brings the source's primary key and column constraints into the filled
			// table.
			dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			try
			{
				dataAdapter.Fill(dResultSet,NumberFormatsTableName);
				// The computed status column arrives read-only in the schema. Lifting that lets
				// callers write OBJ_MODIFIED, OBJ_ADDED or OBJ_REMOVED into it.
				dResultSet.Tables[NumberFormatsTableName].Columns["status"].ReadOnly=false;
			}
			catch(SqlException exDataSql)
			{
				string strErrMsg = exDataSql.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"GetNumberFormats",connection);
			}
			catch(ArgumentException exDataArg)
			{
				string strErrMsg = exDataArg.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"GetNumberFormats",connection);
			}
			catch(Exception exData)
			{
				string strErrMsg = exData.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"GetNumberFormats",connection);
			}
			finally
			{ connection.Close();}

			return dResultSet;
		}


		/// <summary>
		/// Writes back each row whose status equals OBJ_MODIFIED, matching on format_id, and
		/// returns the summed rows affected. Rows are handled one at a time, each with its own
		/// open, activity log and close. A failing row is logged and the loop moves on to the next.
		/// </summary>
		public static int UpdateNumberFormats (DataSet dSessionSet, DataSet updateSet, SqlConnection connection)
		{
			// Only the first table's name is checked. A set whose first table has another name, or
			// whose table is empty, returns 0 without touching the database.
			if (updateSet.Tables[0].TableName!=NumberFormatsTableName)
				return 0;
			if (updateSet.Tables[NumberFormatsTableName].Rows.Count==0)
				return 0;

			GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
			decimal sessionID;
			int entityID;
			int userID;
			if(!ParseSessionSet(dSessionSet,out sessionID,out entityID,out userID))
			{
				sessionID	= 0;
				entityID	= 0;
				userID	= -1;
			}

			int iChangedRows=0;

			// Prepare the update command
			SqlDataAdapter dataAdapter	= new SqlDataAdapter();
			// entity_id in the WHERE clause comes from the session, not the row, so an update only
			// reaches formats of the session's entity.
			string commandString		= "update number_formats set format_name=@label, format_string=@format_string,inactive =@inactive,comment=@comment" +
											" WHERE entity_id=@entity_id and format_id=@format_id";
			SqlCommand sqlUpdateCommand	= new SqlCommand(commandString, connection);

			// The parameters are declared once, with lengths 24, 80 and 250, and refilled for
			// every row.
			sqlUpdateCommand.Parameters.Add("@label",SqlDbType.NVarChar,24);
			sqlUpdateCommand.Parameters.Add("@format_string",SqlDbType.NVarChar,80);
			sqlUpdateCommand.Parameters.Add("@comment",SqlDbType.NVarChar,250);
			sqlUpdateCommand.Parameters.Add("@inactive",SqlDbType.Int);
			sqlUpdateCommand.Parameters.Add("@format_id",SqlDbType.Int);
			sqlUpdateCommand.Parameters.Add("@entity_id",SqlDbType.Int);

			foreach(DataRow dr in updateSet.Tables[NumberFormatsTableName].Rows)
			{
				try
				{
					// status is parsed from its text. A DBNull or non-numeric value makes
					// int.Parse throw FormatException, which the general catch logs before the
					// loop continues.
					if (int.Parse(dr["status"].ToString())!=OBJ_MODIFIED)
						continue;

					sqlUpdateCommand.Parameters["@comment"].Value			= new SqlString(dr["comment"].ToString());
					sqlUpdateCommand.Parameters["@label"].Value				= new SqlString(dr[NumberFormatsNameField].ToString());
					sqlUpdateCommand.Parameters["@format_string"].Value		= new SqlString(dr[NumberFormatsFormatStringField].ToString());
					sqlUpdateCommand.Parameters["@inactive"].Value			= SqlInt32.Parse(dr["inactive"].ToString());
					sqlUpdateCommand.Parameters["@format_id"].Value			= SqlInt32.Parse(dr[NumberFormatsIDField].ToString());
					sqlUpdateCommand.Parameters["@entity_id"].Value			= new SqlInt32(entityID);

					dataAdapter.UpdateCommand			= sqlUpdateCommand;
					// Copied so that a logged error quotes the statement that was running.
					commandString						= dataAdapter.UpdateCommand.CommandText;
					dataAdapter.UpdateCommand.Connection= connection;
					dataAdapter.UpdateCommand.Connection.Open();

					iChangedRows+=dataAdapter.UpdateCommand.ExecuteNonQuery();
					// The format name is stored in the session row before LogActivity runs, so the
					// activity entry records which format changed. LogActivity receives the
					// still-open connection.
					dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field]=dr[NumberFormatsNameField].ToString();
					GarvizaDataAdapter.LogActivity(dSessionSet,"Number Formats",2,connection,false);
					dataAdapter.UpdateCommand.Connection.Close();

				}
				catch(SqlException exSql)
				{
					string strErrMsg = exSql.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"UpdateNumberFormats",connection);
					// The running count is replaced by the SQL error number, and later successful
					// rows add onto it. For example, two updates followed by a failure with number
					// N give N; one more success gives N+1.
					iChangedRows=exSql.Number;
				}
				catch(ArgumentException exArg)
				{
					string strErrMsg = exArg.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"UpdateNumberFormats",connection);
				}
				catch(Exception ex)
				{
					string strErrMsg = ex.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"UpdateNumberFormats",connection);
				}
				finally
				{ connection.Close();
				}
			}

			return iChangedRows;
		}

		/// <summary>
		/// Inserts each row whose status equals OBJ_ADDED as a new format for the session's entity,
		/// returning the summed rows inserted. format_id is not in the column list. Rows are
		/// handled one by one, with the same open, log and close steps as UpdateNumberFormats.
		/// </summary>
		public static int InsertNumberFormats (DataSet dSessionSet, DataSet updateSet, SqlConnection connection)
		{
			if (updateSet.Tables[0].TableName!=NumberFormatsTableName)
				return 0;
			if (updateSet.Tables[NumberFormatsTableName].Rows.Count==0)
				return 0;

			GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
			decimal sessionID;
			int entityID;
			int userID;
			if(!ParseSessionSet(dSessionSet,out sessionID,out entityID,out userID))
			{
				sessionID	= 0;
				entityID	= 0;
				userID	= -1;
			}

			int iChangedRows=0;

			// Prepare the insert command
			SqlDataAdapter dataAdapter	= new SqlDataAdapter();
			string commandString		=	"insert into number_formats(entity_id,format_name,format_string,inactive,comment)"+
											" values(@entity_id,@label,@format_string,@inactive,@comment)";
			SqlCommand sqlUpdateCommand	= new SqlCommand(commandString, connection);

			sqlUpdateCommand.Parameters.Add("@label",SqlDbType.NVarChar,24);
			sqlUpdateCommand.Parameters.Add("@format_string",SqlDbType.NVarChar,80);
			sqlUpdateCommand.Parameters.Add("@comment",SqlDbType.NVarChar,250);
			sqlUpdateCommand.Parameters.Add("@inactive",SqlDbType.Int);
			sqlUpdateCommand.Parameters.Add("@entity_id",SqlDbType.Int);

			foreach(DataRow dr in updateSet.Tables[NumberFormatsTableName].Rows)
			{
				try
				{
					if (int.Parse(dr["status"].ToString())!=OBJ_ADDED)
						continue;

					sqlUpdateCommand.Parameters["@comment"].Value			= new SqlString(dr["comment"].ToString());
					sqlUpdateCommand.Parameters["@label"].Value				= new SqlString(dr[NumberFormatsNameField].ToString());
					sqlUpdateCommand.Parameters["@format_string"].Value		= new SqlString(dr[NumberFormatsFormatStringField].ToString());
					sqlUpdateCommand.Parameters["@inactive"].Value			= SqlInt32.Parse(dr["inactive"].ToString());
					// As with updates, the entity comes from the session rather than the row.
					sqlUpdateCommand.Parameters["@entity_id"].Value			= new SqlInt32(entityID);

					dataAdapter.InsertCommand			= sqlUpdateCommand;
					commandString						= dataAdapter.InsertCommand.CommandText;

					dataAdapter.InsertCommand.Connection= connection;
					dataAdapter.InsertCommand.Connection.Open();
					iChangedRows+=dataAdapter.InsertCommand.ExecuteNonQuery();
					dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field]=dr[NumberFormatsNameField].ToString();
					// Passes 1 as the activity code, where the update passes 2 and the delete
					// passes 3.
					GarvizaDataAdapter.LogActivity(dSessionSet,"Number Formats",1,connection,false);
					dataAdapter.InsertCommand.Connection.Close();

				}
				catch(SqlException exSql)
				{
					string strErrMsg = exSql.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"InsertNumberFormats",connection);
					// As in UpdateNumberFormats, the count becomes the SQL error number and later
					// successes add to it.
					iChangedRows=exSql.Number;
				}
				catch(ArgumentException exArg)
				{
					string strErrMsg = exArg.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"InsertNumberFormats",connection);
				}
				catch(Exception ex)
				{
					string strErrMsg = ex.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"InsertNumberFormats",connection);
				}
				finally
				{ connection.Close();
				}
			}

			return iChangedRows;
		}

        /// <summary>
        /// Removes each row flagged OBJ_REMOVED by calling the DeleteItem stored procedure, with
        /// item type DeleteItemNumberFormat and the session ID. The result counts procedure calls
        /// that finished, not rows the server reports, because ExecuteNonQuery's return value is
        /// ignored.
        /// </summary>
        public static int DeleteNumberFormats(DataSet dSessionSet, DataSet deleteSet, SqlConnection connection)
		{
			if (deleteSet.Tables[0].TableName!=NumberFormatsTableName)
				return 0;
			if (deleteSet.Tables[NumberFormatsTableName].Rows.Count==0)
				return 0;

			GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
			decimal sessionID;
			int entityID;
			int userID;
			if(!ParseSessionSet(dSessionSet,out sessionID,out entityID,out userID))
			{
				sessionID	= 0;
				entityID	= 0;
				userID	= -1;
			}

			int iDeletedRows=0;

			// Prepare the delete command
			string commandString		= "DeleteItem";
			SqlCommand sqlDeleteCommand	= new SqlCommand(commandString, connection);

			// Entity, item type and session are fixed before the loop; only @item_id changes per
			// row.
			sqlDeleteCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlDeleteCommand.Parameters["@entity_id"].Value=entityID;
			sqlDeleteCommand.Parameters.Add("@item_type",SqlDbType.Int);
			sqlDeleteCommand.Parameters["@item_type"].Value=DeleteItemNumberFormat;
			sqlDeleteCommand.Parameters.Add("@item_id",SqlDbType.Int);
			sqlDeleteCommand.Parameters.Add("@session_id",SqlDbType.Decimal);
			sqlDeleteCommand.Parameters["@session_id"].Value = sessionID;
			sqlDeleteCommand.CommandType = CommandType.StoredProcedure;

			foreach(DataRow dr in deleteSet.Tables[NumberFormatsTableName].Rows)
			{
				try
				{
					if (int.Parse(dr["status"].ToString())!=OBJ_REMOVED)
						continue;

					sqlDeleteCommand.Parameters["@item_id"].Value			= SqlInt32.Parse(dr[NumberFormatsIDField].ToString());

					// The connection is opened directly; sqlDeleteCommand was built on this same
					// object.
					connection.Open();
					sqlDeleteCommand.ExecuteNonQuery();
					dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field]=dr[NumberFormatsNameField].ToString();
					GarvizaDataAdapter.LogActivity(dSessionSet,"Number Formats",3,connection,false);
					sqlDeleteCommand.Connection.Close();

					// The increment comes after the activity log and close, so only rows whose
					// whole sequence finished are counted.
					iDeletedRows++;

				}
				catch(SqlException exSql)
				{
					string strErrMsg = exSql.Message;
					// On error the text logged is the procedure name. The count is left unchanged,
					// unlike in the update and insert methods.
					GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"DeleteNumberFormats",connection);
				}
				catch(ArgumentException exArg)
				{
					string strErrMsg = exArg.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"DeleteNumberFormats",connection);
				}
				catch(Exception ex)
				{
					string strErrMsg = ex.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet,commandString,strErrMsg,"DeleteNumberFormats",connection);
				}
				finally
				{ connection.Close();
				}
			}

			return iDeletedRows;
		}


		//Counts the number of items of the given type that have the same name as the one that has
		//just been edited (so we know whether to warn the user that there is such a conflict)
		public static int GetItemCount(DataSet dSessionSet, int iSetType, string strItemID, SqlConnection connection)
		{
			// Returns 0 for an empty name, a type outside 1..4, or any failure. The numbering
			// differs from ClearOrphanedLock: here type 4 selects p_pln.input_def.
			int iResult=0;
			// A null strItemID throws here, before the try, so that exception reaches the caller
			// instead of being logged.
			if (strItemID.Length==0)
				return 0;
			if ((iSetType<1) || (iSetType>4))
				return 0;

			// Parse the session set to check the permissions
			GarvizaDataAdapter.KeepAlive(dSessionSet,connection);
			decimal sessionID;
			int entityID;
			int userID;
			if(!ParseSessionSet(dSessionSet,out sessionID,out entityID,out userID))
			{
				sessionID	= 0;
				entityID	= 0;
				userID	= -1;
			}

			string strCommand="";
			// Each statement counts rows of the session's entity whose name equals strItemID
			// exactly as the parameter passes it.
			if (iSetType==1)
				strCommand="select @counter=count(*) from line_definitions where entity_id=@entity and name=@strItemID";
			else if (iSetType==2)
				strCommand="select @counter=count(*) from column_definitions where entity_id=@entity and name=@strItemID";
			else if (iSetType==3)
				strCommand="select @counter=count(*) from reports where entity_id=@entity and name=@strItemID";
			else if (iSetType==4)
				strCommand="select @counter=count(*) from p_pln.input_def where entity_id=@entity and name=@strItemID";

			try
			{
				SqlDataAdapter dataAdapter;
				SqlCommand sqlCommand;
				// The adapter is built from the raw text, then its SelectCommand is swapped for
				// the parameterised command. Only that command is ever run.
				dataAdapter=new SqlDataAdapter(strCommand,connection);
				sqlCommand=new SqlCommand(strCommand,connection);
				sqlCommand.Parameters.Add("@entity",SqlDbType.Int);
				sqlCommand.Parameters["@entity"].Value=entityID;				
				sqlCommand.Parameters.Add("@strItemID",SqlDbType.NVarChar,24);
				sqlCommand.Parameters["@strItemID"].Value=strItemID;				
				sqlCommand.Parameters.Add("@counter",SqlDbType.Int);
				// The statement assigns the count to the @counter output parameter instead of
				// returning a row. That is why ExecuteNonQuery is enough and the value is read
				// back from the parameter.
				sqlCommand.Parameters["@counter"].Direction=ParameterDirection.Output;
				
				dataAdapter.SelectCommand				= sqlCommand;
				dataAdapter.SelectCommand.Connection	= connection;
				// Unlike the other methods, this one checks the state first, so an already open
				// connection is reused rather than causing an exception.
				if (dataAdapter.SelectCommand.Connection.State != ConnectionState.Open)
				{ dataAdapter.SelectCommand.Connection.Open();
				}
				dataAdapter.SelectCommand.ExecuteNonQuery();
				// count(*) always yields a number, so the output value can be cast to int once the
				// statement has run.
				iResult=(int)sqlCommand.Parameters["@counter"].Value;

				dataAdapter.SelectCommand.Connection.Close();
			}
			catch(SqlException exDataSql)
			{ string strErrMsg = exDataSql.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet,strCommand,strErrMsg,"GetItemCount",connection);
			}
			catch(ArgumentException exDataArg)
			{ string strErrMsg = exDataArg.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet,strCommand,strErrMsg,"GetItemCount",connection);
			}
			catch(Exception exData)
			{ string strErrMsg = exData.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet,strCommand,strErrMsg,"GetItemCount",connection);
			}
			finally
			{ connection.Close();}

			return iResult;
		}
		
		/// <summary>
		/// Runs the p_base.DoReindex stored procedure on the passed connection and logs it as a
		/// Reindex activity. It does no session parsing and no KeepAlive. Every exception is logged
		/// and swallowed, and finally still closes the connection after the early returns.
		/// </summary>
		public static void Reindex(DataSet dSessionSet, SqlConnection connection)
		{
			string		   strCommand	="";
						
			try  
			{    
				strCommand					="p_base.DoReindex";
				SqlCommand sqlCommand		= new SqlCommand(strCommand,connection);
				sqlCommand.CommandType		= CommandType.StoredProcedure;

				// Opens only when needed, so the caller may pass an open or a closed connection.
				if (sqlCommand.Connection.State != ConnectionState.Open)
				{ sqlCommand.Connection.Open();
				}
				sqlCommand.ExecuteNonQuery();
				// Logged with activity code 2 after the procedure returns. A failing procedure
				// skips this and goes to the catches instead.
				GarvizaDataAdapter.LogActivity(dSessionSet,"Reindex",2,connection,false);

				return;
			}
			catch(SqlException exSql)
			{ 
				string strErrMsg = exSql.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet,strCommand,strErrMsg,"Reindex",connection);
				int errorNum = exSql.Number;
				return;
			}
			catch(ArgumentException exArg)
			{ string strErrMsg = exArg.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet,strCommand,strErrMsg,"Reindex",connection);
				return;
			}
			catch(Exception ex)
			{ string strErrMsg = ex.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet,strCommand,strErrMsg,"Reindex",connection);
				return;
			}
			finally
			{ connection.Close();}
		}
	} // End of Class Entity Data Adapter
} //End of Namespace DalsaNex
