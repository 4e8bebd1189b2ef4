/*
 * Reads, updates, inserts and deletes book code rows for the entity named in a session data set.
 * The rows travel in a data set table whose extra status column says what each row needs.
 * GetBookCodes fills that table and sets the status of every row to the unchanged marker. The
 * caller then changes the status of some rows, and the three write methods each act only on rows
 * carrying their own marker. Every method first keeps the session alive and parses the session
 * set. After at least one successful write, each write method runs p_base.FlattenBooks for the
 * entity.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace DalsaNex
{
	//---------------------------------------------------------------------------------
	// Class BookCodesDataAdapter
	// Handles all (PROSPERO specific) database calls for Book Codes.
	//---------------------------------------------------------------------------------

	/// <summary>
	///  This class provides the Data Access methods for Books
	/// </summary>   
	public sealed class BookCodesDataAdapter : GarvizaDataAdapter
	{
		/// <summary>
		/// Constructors
		/// </summary>
		private BookCodesDataAdapter() { }

		/// <summary>
		/// Private constants
		/// </summary>
		private const string BookCodesTableName		= "bookcodes";
		/// <summary>
		/// Column names in the book_codes table, and the table name used inside the returned data
		/// set.
		/// </summary>
		private const string BookCodesEntityIDField	= "entity_id";
		private const string BookCodesCommentField	= "comment";
		private const string BookCodesLabelField	= "label";
		private const string BookCodesInactiveField	= "inactive";
		private const string BookCodesIDField		= "book_code_id";
		private const string BookCodesRecordStatusField = "status";
		/// <summary>
		/// Status markers written to the status column; they reuse the base class object-state
		/// constants, so callers must use the same values when flagging rows.
		/// </summary>
		private const int RecordUnchanged = OBJ_NO_CHANGE;
		private const int RecordNew = OBJ_ADDED;
		private const int RecordUpdated = OBJ_MODIFIED;
		private const int RecordDeleted = OBJ_REMOVED;
		private const string BookCodesIsDefaultField = "is_default";
        private const string BookCodesAllowDataEntryField = "allow_data_entry";
        private const string BookCodesOpenYearsField = "budget_open_years";

		//
		// ************************  BOOK CODES ***************************
		public static System.Data.DataSet GetBookCodes(System.Data.DataSet dSessionSet, bool bActiveOnly, System.Data.SqlClient.SqlConnection connection)
		{
			//Keep session alive
			KeepAlive(dSessionSet, connection);

			// Parse session SET
			decimal			dSessionId;
			int				iEntity;
			int				iUser;
			
			// ParseSessionSet yields the session id, entity and user; the entity scopes every
			// query and write below.
			if ( ParseSessionSet(dSessionSet, out dSessionId, out iEntity, out iUser)	== false )
			{		// Stop...
				// If the session set cannot be parsed, no query runs and an empty set is returned.
				dSessionId = 0;
				iEntity = 0;					
				iUser = -1;				
				return new System.Data.DataSet();
			}
			
			// Kept outside the try so the catch blocks can log the statement that failed.
			string	sqlCommand			= "";

			// Returned even when the query fails, so callers may get a data set with no book codes
			// table at all.
			System.Data.DataSet	dataSetFetch		= new System.Data.DataSet();

			//Retrieve list of books...
            sqlCommand = "select book_codes.*," + RecordUnchanged.ToString() + " " + BookCodesRecordStatusField + " from book_codes where entity_id=@Entity";

			// Without this filter, inactive book codes are included too.
			if (bActiveOnly)
				sqlCommand	+= " and inactive=0";

            // Rows come back sorted by label.
            sqlCommand += " order by label";

			try
			{
				SqlDataAdapter	sqlAdapter	= new SqlDataAdapter();
				// The statement only selects columns, so the status column holds the same constant
				// value in every row.
				SqlCommand		sqlSelect   = new SqlCommand(sqlCommand, connection);

				// The entity comes from the session, not from the caller, so one session can only
				// read its own entity's codes.
				sqlSelect.Parameters.Add("@Entity",	System.Data.SqlDbType.Int);
				sqlSelect.Parameters["@Entity"].Value = iEntity;

				sqlAdapter.SelectCommand = sqlSelect;
				// Keeps the exact text that ran, for the error log.
				sqlCommand = sqlAdapter.SelectCommand.CommandText;

				// AddWithKey also loads the primary key, so the table's key constraints match
				// book_codes.
				sqlAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

				// Fill opens a closed connection and closes it again itself; the finally block
				// also closes a connection the caller passed in already open.
				sqlAdapter.Fill(dataSetFetch, BookCodesTableName);

				//Ensure status field can be updated
				dataSetFetch.Tables[BookCodesTableName].Columns[BookCodesRecordStatusField].ReadOnly			= false;				
			}

			catch ( SqlException sqlError )
			{
				// SQL errors are logged with the full session set; other errors are logged with
				// only the entity and user.
				string strMessage = sqlError.Message;
				LogEvent(dSessionSet, sqlCommand, strMessage, "GetBookCodes", connection);		
			}

			catch ( ArgumentException argError)
			{
				string strMessage = argError.Message;
				LogEvent(iEntity, iUser, sqlCommand, strMessage, "GetBookCodes", connection);	
			}

			catch ( Exception error )
			{
				string strMessage = error.Message;
				LogEvent(iEntity, iUser, sqlCommand, strMessage, "GetBookCodes", connection);	
			}
			finally
			{
				// The connection is always closed on return, whether or not it was open on entry.
				if (connection != null) connection.Close(); 
			}

			//Return dataset
			return dataSetFetch;
		}

		/// <summary>
		/// Sends an UPDATE for each row whose status is the updated marker and returns the number
		/// of rows changed. If a SqlException occurs, the total is replaced by that error's server
		/// number.
		/// </summary>
		public static int UpdateBookCodes(System.Data.DataSet dSessionSet, System.Data.DataSet updateSet, System.Data.SqlClient.SqlConnection connection)
		{
			//Keep the session alive
			if (updateSet.Tables[0].TableName != BookCodesTableName)
				return 0;
			// An empty table, or a first table with another name, returns 0 before the session is
			// touched.
			if (updateSet.Tables[BookCodesTableName].Rows.Count == 0)
				return 0;
			
			// KeepAlive runs only once there is work to do.
			KeepAlive(dSessionSet, connection);

			// Parse session SET
			decimal			dSessionId;
			int				iEntity;
			int				iUser;
			
			if ( ParseSessionSet(dSessionSet, out dSessionId, out iEntity, out iUser)	== false )
			{		// Stop...
				dSessionId	= 0;
				iEntity					= 0;					
				iUser				= -1;				
				return 0;
			}

		
			// Sum of ExecuteNonQuery results; it also decides whether the flatten procedure runs.
			int iTotalRowsAffected = 0;	//store total rows affected 

			// The adapter only holds the command; each row is sent by ExecuteNonQuery, not by the
			// adapter's Update.
			SqlDataAdapter	sqlAdapter	= new SqlDataAdapter();

			// LABEL IS NVARCHAR(80)
			string updBookCode	= "update book_codes set label =@label, inactive =@inactive,comment=@comment,is_default=@is_default,allow_data_entry=@allow_data_entry,budget_open_years=@budget_open_years WHERE entity_id=@entity_id and book_code_id=@book_code_id";
			// The update matches on both entity_id and book_code_id, so a row id from another
			// entity changes nothing and adds 0 to the total.
			SqlCommand	paramBookCode = new SqlCommand(updBookCode, connection);
			
			// Declared sizes bound the text sent: label 80 and comment 250 characters.
			paramBookCode.Parameters.Add("@label",			System.Data.SqlDbType.NVarChar, 80);
			paramBookCode.Parameters.Add("@comment",		System.Data.SqlDbType.NVarChar, 250); 
			paramBookCode.Parameters.Add("@inactive",		System.Data.SqlDbType.Int);
			paramBookCode.Parameters.Add("@book_code_id",	System.Data.SqlDbType.Int);
			paramBookCode.Parameters.Add("@entity_id",		System.Data.SqlDbType.Int);
			paramBookCode.Parameters.Add("@is_default",		System.Data.SqlDbType.SmallInt);
            paramBookCode.Parameters.Add("@allow_data_entry", System.Data.SqlDbType.SmallInt);
            paramBookCode.Parameters.Add("@budget_open_years", System.Data.SqlDbType.NVarChar, -1); //nvarchar(max)

			// One command object is reused, and each matching row overwrites every parameter value
			// before it runs.
			foreach(System.Data.DataRow dataRowBookCode in updateSet.Tables[BookCodesTableName].Rows)
			{
				try
				{		
					// Rows with any other status are skipped. A status that is not an integer, for
					// example a DBNull that becomes "", throws FormatException, which is logged by
					// the general catch while the loop goes on.
					if ( int.Parse( dataRowBookCode[BookCodesRecordStatusField].ToString() ) == RecordUpdated )
					{					
						// The label and comment columns are read by their literal names; the
						// numeric columns must hold integer text, or the parse throws and the row
						// is skipped.
						paramBookCode.Parameters["@comment"].Value	= new SqlString(dataRowBookCode["comment"].ToString());
						paramBookCode.Parameters["@label"].Value	= new SqlString(dataRowBookCode["label"].ToString());	
						paramBookCode.Parameters["@inactive"].Value	= SqlInt32.Parse(dataRowBookCode[BookCodesInactiveField].ToString());
						paramBookCode.Parameters["@book_code_id"].Value	= SqlInt32.Parse(dataRowBookCode[BookCodesIDField].ToString());
						// The entity comes from the session, never from the row.
						paramBookCode.Parameters["@entity_id"].Value		= new SqlInt32(iEntity);
						paramBookCode.Parameters["@is_default"].Value		= SqlInt16.Parse(dataRowBookCode[BookCodesIsDefaultField].ToString());
                        paramBookCode.Parameters["@allow_data_entry"].Value = SqlInt16.Parse(dataRowBookCode[BookCodesAllowDataEntryField].ToString());
                        paramBookCode.Parameters["@budget_open_years"].Value = new SqlString(dataRowBookCode[BookCodesOpenYearsField].ToString());

						// Keeps the statement text for the error log.
						sqlAdapter.UpdateCommand					= paramBookCode;
						updBookCode = sqlAdapter.UpdateCommand.CommandText;
						sqlAdapter.UpdateCommand.Connection			= connection;
                        // The connection is opened per row and closed again in finally, because
                        // Open on an already open connection throws.
                        sqlAdapter.UpdateCommand.Connection.Open();
						
						int	rowsAffected = sqlAdapter.UpdateCommand.ExecuteNonQuery();
						iTotalRowsAffected += rowsAffected;
						
                        // An activity entry is written only when exactly one row matched.
                        if (rowsAffected == 1)      // Write activity lof for successful updates
						{
							//Record the book code
							dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = dataRowBookCode["label"].ToString();
							// Before LogActivity is called with the session set, the label goes
							// into the first session row's activity info field; each logged row
							// overwrites the previous label.
							LogActivity(dSessionSet, "Book Codes", ActivityActionID.Update, connection, false );
						}

                        sqlAdapter.UpdateCommand.Connection.Close();

					}
				}
				/////////////////////////////////////////////////////////////////////////////
				// Catch exception...log and continue
				catch ( SqlException sqlError )
				{
					string strMessage = sqlError.Message;
					LogEvent(dSessionSet, updBookCode, strMessage, "UpdateBookCodes", connection);		
					// Replaces the running count with the server error number; later successful
					// rows keep adding to that number.
					iTotalRowsAffected = sqlError.Number;
				}

				catch ( ArgumentException argError)
				{
					string strMessage = argError.Message;
					LogEvent(iEntity, iUser, updBookCode, strMessage, "UpdateBookCodes", connection);		
				}
				
				catch ( Exception error )
				{
					string strMessage = error.Message;
					LogEvent(iEntity, iUser, updBookCode, strMessage, "UpdateBookCodes", connection);	
				}
				finally
				{	
					// Closes the connection even after a failure, so the next row can open it
					// again.
					connection.Close();		
				}
			}	// for each data row

			// The flatten step runs only when the total is positive. A positive error number from
			// a SqlException also meets this test.
			if (iTotalRowsAffected > 0) {
			    try
			    {
                    // Reused for logging, so a failure here is logged under the procedure name.
                    updBookCode = "p_base.FlattenBooks";

			        SqlCommand sqlSelect = new SqlCommand(updBookCode, connection);

			        sqlSelect.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
			        sqlSelect.Parameters["@entity_id"].Value = iEntity;
			        sqlSelect.CommandType = System.Data.CommandType.StoredProcedure;
			        // A timeout of 0 makes the command wait for the procedure without limit.
			        sqlSelect.CommandTimeout = 0;

			        sqlAdapter.UpdateCommand = sqlSelect;
			        sqlAdapter.UpdateCommand.Connection = connection;
			        sqlAdapter.UpdateCommand.Connection.Open();

                    sqlAdapter.UpdateCommand.ExecuteNonQuery();

			        sqlAdapter.UpdateCommand.Connection.Close();
			    }
                /////////////////////////////////////////////////////////////////////////////
                // Catch exception...log and continue
                catch (SqlException sqlError)
                {
                    string strMessage = sqlError.Message;
                    LogEvent(dSessionSet, updBookCode, strMessage, "UpdateBookCodes", connection);
                    // A flatten failure also sets the returned value to the error number, even
                    // when row updates succeeded.
                    iTotalRowsAffected = sqlError.Number;
                }

                catch (ArgumentException argError)
                {
                    string strMessage = argError.Message;
                    LogEvent(iEntity, iUser, updBookCode, strMessage, "UpdateBookCodes", connection);
                }

                catch (Exception error)
                {
                    string strMessage = error.Message;
                    LogEvent(iEntity, iUser, updBookCode, strMessage, "UpdateBookCodes", connection);
                }
                finally
                {
                    connection.Close();
                }
			}
			// Example: three rows flagged as updated, each matching one record, return 3 after one
			// flatten call. With no flagged rows the result is 0 and no flatten runs.
			return(iTotalRowsAffected);
		}

		/// <summary>
		/// Same flow as UpdateBookCodes, but it inserts rows whose status is the new marker; the
		/// database assigns book_code_id, which is neither sent nor read back into the data set.
		/// </summary>
		public static int InsertBookCodes(System.Data.DataSet dSessionSet, System.Data.DataSet updateSet, System.Data.SqlClient.SqlConnection connection)
		{
			//Keep the session alive
			if (updateSet.Tables[0].TableName != BookCodesTableName)
				return 0;
			if (updateSet.Tables[BookCodesTableName].Rows.Count == 0)
				return 0;
			KeepAlive(dSessionSet, connection);

			// Parse session SET
			decimal			dSessionId;
			int				iEntity;
			int				iUser;
			
			if ( ParseSessionSet(dSessionSet, out dSessionId, out iEntity, out iUser)	== false )
			{		// Stop...
				dSessionId	= 0;
				iEntity					= 0;					
				iUser				= -1;					
				return 0;
			}

			int iTotalRowsAffected = 0;	//store total rows affected 

			SqlDataAdapter	sqlAdapter	= new SqlDataAdapter();

			// LABEL IS NVARCHAR(80)
			string updBookCode = "insert into book_codes(entity_id,label,inactive,comment,is_default,allow_data_entry,budget_open_years) values(@entity_id,@label,@inactive,@comment,@is_default,@allow_data_entry,@budget_open_years)";
			// Apart from the id, the parameter set matches the update; entity_id again comes from
			// the session.
			SqlCommand	paramBookCode = new SqlCommand(updBookCode, connection);
			
			paramBookCode.Parameters.Add("@label",			System.Data.SqlDbType.NVarChar, 80);
			paramBookCode.Parameters.Add("@comment",		System.Data.SqlDbType.NVarChar, 250); 
			paramBookCode.Parameters.Add("@inactive",		System.Data.SqlDbType.Int);
			paramBookCode.Parameters.Add("@entity_id",		System.Data.SqlDbType.Int);
			paramBookCode.Parameters.Add("@is_default",		System.Data.SqlDbType.SmallInt);
            paramBookCode.Parameters.Add("@allow_data_entry", System.Data.SqlDbType.SmallInt);
            paramBookCode.Parameters.Add("@budget_open_years", System.Data.SqlDbType.NVarChar, -1); //nvarchar(max)


			foreach(System.Data.DataRow dataRowBookCode in updateSet.Tables[BookCodesTableName].Rows)
			{
				try
				{		
					// Only rows carrying the new marker are inserted; a row flagged as updated is
					// left to UpdateBookCodes.
					if ( int.Parse( dataRowBookCode[BookCodesRecordStatusField].ToString() ) == RecordNew )
					{					
						paramBookCode.Parameters["@comment"].Value	= new SqlString(dataRowBookCode["comment"].ToString());
						paramBookCode.Parameters["@label"].Value	= new SqlString(dataRowBookCode["label"].ToString());	
						paramBookCode.Parameters["@inactive"].Value	= SqlInt32.Parse(dataRowBookCode[BookCodesInactiveField].ToString());
						paramBookCode.Parameters["@entity_id"].Value = new SqlInt32(iEntity);
						paramBookCode.Parameters["@is_default"].Value		= SqlInt16.Parse(dataRowBookCode[BookCodesIsDefaultField].ToString());
                        paramBookCode.Parameters["@allow_data_entry"].Value = SqlInt16.Parse(dataRowBookCode[BookCodesAllowDataEntryField].ToString());
                        paramBookCode.Parameters["@budget_open_years"].Value = new SqlString(dataRowBookCode[BookCodesOpenYearsField].ToString());

						sqlAdapter.InsertCommand					= paramBookCode;
						updBookCode = sqlAdapter.InsertCommand.CommandText;
						sqlAdapter.InsertCommand.Connection			= connection;
                        sqlAdapter.InsertCommand.Connection.Open();

						int rowsAffected =	sqlAdapter.InsertCommand.ExecuteNonQuery();
						iTotalRowsAffected += rowsAffected;

                        // A successful single-row insert logs an Insert activity with the row's
                        // label.
                        if (rowsAffected == 1)      // Write activity log for successful insertions
                        {
							//Record the book code
							dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = dataRowBookCode["label"].ToString();
							LogActivity(dSessionSet, "Book Codes", ActivityActionID.Insert, connection, false );
						}

                        sqlAdapter.InsertCommand.Connection.Close();
						
					}
				}
				
				/////////////////////////////////////////////////////////////////////////////
				// Catch exception...log and continue
				catch ( SqlException sqlError )
				{
					string strMessage = sqlError.Message;
					LogEvent(dSessionSet, updBookCode, strMessage, "InsertBookCodes", connection);		
					// As in the update path, the count becomes the SqlException's number and
					// carries on from there.
					iTotalRowsAffected = sqlError.Number;
				}

				catch ( ArgumentException argError)
				{
					string strMessage = argError.Message;
					LogEvent(iEntity, iUser, updBookCode, strMessage, "InsertBookCodes", connection);		
				}
				
				catch ( Exception error )
				{
					string strMessage = error.Message;
					LogEvent(iEntity, iUser, updBookCode, strMessage, "InsertBookCodes", connection);	
				}
				finally
				{	
					connection.Close();		
				}
			}	// for each data row

            // Flatten runs only after a positive total, as in UpdateBookCodes.
            if (iTotalRowsAffected > 0) {
			    try
			    {
                    updBookCode = "p_base.FlattenBooks";

			        SqlCommand sqlSelect = new SqlCommand(updBookCode, connection);

			        sqlSelect.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
			        sqlSelect.Parameters["@entity_id"].Value = iEntity;
			        sqlSelect.CommandType = System.Data.CommandType.StoredProcedure;
			        sqlSelect.CommandTimeout = 0;

			        sqlAdapter.UpdateCommand = sqlSelect;
			        sqlAdapter.UpdateCommand.Connection = connection;
			        sqlAdapter.UpdateCommand.Connection.Open();

			        sqlAdapter.UpdateCommand.ExecuteNonQuery();
                    sqlAdapter.UpdateCommand.Connection.Close();
			    }
                /////////////////////////////////////////////////////////////////////////////
                // Catch exception...log and continue
                catch (SqlException sqlError)
                {
                    string strMessage = sqlError.Message;
                    LogEvent(dSessionSet, updBookCode, strMessage, "InsertBookCodes", connection);
                    iTotalRowsAffected = sqlError.Number;
                }

                catch (ArgumentException argError)
                {
                    string strMessage = argError.Message;
                    LogEvent(iEntity, iUser, updBookCode, strMessage, "InsertBookCodes", connection);
                }

                catch (Exception error)
                {
                    string strMessage = error.Message;
                    LogEvent(iEntity, iUser, updBookCode, strMessage, "InsertBookCodes", connection);
                }
                finally
                {
                    connection.Close();
                }
			}
			// The count of inserted rows, or an error number after a SqlException.
			return(iTotalRowsAffected);
		}	// insert


		/// <summary>
		/// Removes each row whose status is the deleted marker by calling the DeleteItem procedure,
		/// then flattens. It returns how many rows it handled; SQL errors here are logged but do
		/// not change the count.
		/// </summary>
		public static int DeleteBookCodes(System.Data.DataSet dSessionSet, System.Data.DataSet deleteSet, System.Data.SqlClient.SqlConnection connection)
		{
			//Keep the session alive
			if (deleteSet.Tables[0].TableName != BookCodesTableName)
				return 0;
			if (deleteSet.Tables[BookCodesTableName].Rows.Count == 0)
				return 0;

			KeepAlive(dSessionSet, connection);

			// Parse session SET
			decimal			dSessionId;
			int				iEntity;
			int				iUser;
			
			if ( ParseSessionSet(dSessionSet, out dSessionId, out iEntity, out iUser)	== false )
			{		// Stop...
				dSessionId	= 0;
				iEntity					= 0;					
				iUser				= -1;					
				return 0;
			}

			int iTotalRowsAffected = 0;	//store total rows affected 

			SqlDataAdapter	sqlAdapter	= new SqlDataAdapter();

			// Create command to delete item
			string deleteitemProc	= "DeleteItem";
			// Entity, item type and session are fixed for the whole loop; only @item_id changes
			// from row to row.
			SqlCommand	paramDeleteBookCode = new SqlCommand(deleteitemProc, connection);
			paramDeleteBookCode.Parameters.Add("@entity_id",		System.Data.SqlDbType.Int);
			paramDeleteBookCode.Parameters["@entity_id"].Value	= iEntity;
			paramDeleteBookCode.Parameters.Add("@item_type",		System.Data.SqlDbType.Int);
			// The ItemType value tells DeleteItem that the id is a book code.
			paramDeleteBookCode.Parameters["@item_type"].Value	= (int) ItemType.BookCode;
			paramDeleteBookCode.Parameters.Add("@item_id",			System.Data.SqlDbType.Int);
			paramDeleteBookCode.Parameters.Add("@session_id",		System.Data.SqlDbType.Decimal);
			// The session id is passed to the procedure as well as the entity.
			paramDeleteBookCode.Parameters["@session_id"].Value	= dSessionId;
			paramDeleteBookCode.CommandType = System.Data.CommandType.StoredProcedure;

			foreach(System.Data.DataRow dataRowBookCode in deleteSet.Tables[BookCodesTableName].Rows)
			{
				try
				{		
					// Only rows carrying the deleted marker are sent; parse failures are logged
					// and the row is skipped.
					if ( int.Parse( dataRowBookCode[BookCodesRecordStatusField].ToString() ) == RecordDeleted )
					{
						paramDeleteBookCode.Parameters["@item_id"].Value  = SqlInt32.Parse(dataRowBookCode[BookCodesIDField].ToString());
						// The command shares the caller's connection, which finally closes after
						// each row.
						connection.Open();

						paramDeleteBookCode.ExecuteNonQuery();

						//Record the book code
						dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = dataRowBookCode["label"].ToString();
						// Unlike update and insert, the Delete activity is logged after every call
						// that does not throw, without checking rows affected.
						LogActivity(dSessionSet, "Book Codes", ActivityActionID.Delete, connection, false );

						paramDeleteBookCode.Connection.Close();
						// Counts procedure calls, not rows removed by the database.
						iTotalRowsAffected++;
					}
				}					
/////////////////////////////////////////////////////////////////////////////
				// Catch exception...log and continue
				catch ( SqlException sqlError )
				{
					string strMessage = sqlError.Message;
					// Every delete failure is logged with the session set; the count is left as it
					// was.
					LogEvent(dSessionSet, deleteitemProc, strMessage, "DeleteBookCodes", connection);		
				}

				catch ( ArgumentException argError)
				{
					string strMessage = argError.Message;
					LogEvent(dSessionSet, deleteitemProc, strMessage, "DeleteBookCodes", connection);		
				}
				
				catch ( Exception error )
				{
					string strMessage = error.Message;
					LogEvent(dSessionSet, deleteitemProc, strMessage, "DeleteBookCodes", connection);		
				}
				finally
				{	
					// Closing per row lets the next row's Open succeed after a failure.
					connection.Close();		
				}
			}	// for each data row
			
			// Flatten runs once if at least one DeleteItem call completed.
			if (iTotalRowsAffected > 0) {
			    try
			    {
                    deleteitemProc = "p_base.FlattenBooks";

			        SqlCommand sqlSelect = new SqlCommand(deleteitemProc, connection);

			        sqlSelect.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
			        sqlSelect.Parameters["@entity_id"].Value = iEntity;
			        sqlSelect.CommandType = System.Data.CommandType.StoredProcedure;
			        sqlSelect.CommandTimeout = 0;

			        sqlAdapter.UpdateCommand = sqlSelect;
			        sqlAdapter.UpdateCommand.Connection = connection;
			        sqlAdapter.UpdateCommand.Connection.Open();

			        sqlAdapter.UpdateCommand.ExecuteNonQuery();
			        sqlAdapter.UpdateCommand.Connection.Close();
			    }
                /////////////////////////////////////////////////////////////////////////////
                // Catch exception...log and continue
                catch (SqlException sqlError)
                {
                    string strMessage = sqlError.Message;
                    // A flatten failure here is only logged; the returned count is unchanged.
                    LogEvent(dSessionSet, deleteitemProc, strMessage, "DeleteBookCodes", connection);
                }

                catch (ArgumentException argError)
                {
                    string strMessage = argError.Message;
                    LogEvent(iEntity, iUser, deleteitemProc, strMessage, "DeleteBookCodes", connection);
                }

                catch (Exception error)
                {
                    string strMessage = error.Message;
                    LogEvent(iEntity, iUser, deleteitemProc, strMessage, "DeleteBookCodes", connection);
                }
                finally
                {
                    connection.Close();
                }
			}

			// Example: two flagged rows, one of which throws, return 1.
			return(iTotalRowsAffected);
		}	// delete
	}
}
