/*
 * Writes edits held in an input-definition DataSet back to three SQL Server tables: custom entry
 * types, custom entry values and screen layouts. Each public method returns 0 at once if its table
 * is absent or empty, reads entity and user from the session set, builds parameterized SQL text,
 * then walks the rows and picks delete, insert or update from each row's status column. Every row
 * runs in its own try block on the shared connection, which is opened on demand and closed in the
 * finally block, so a failing row is passed to LogEvent and the loop goes on. Each method returns
 * the summed ExecuteNonQuery counts; the value method also calls UpdateRateFilterMap per row and
 * UpdateCustomItems once after the loop, while screen layouts are cleared and rewritten rather
 * than diffed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DorraTra;
using System.Web.Security;

namespace DalsaNex
{
	public sealed partial class InputDataAdapter : GarvizaDataAdapter
	{
		/// <summary>
		/// Applies row-by-row changes from the custom entry types table to p_pln.customtype_def and
		/// returns the total rows the database reports as affected. For example, one removed row
		/// matching one record plus one added row gives 2; a row whose statement throws adds
		/// nothing. Rows whose status matches none of OBJ_REMOVED, OBJ_ADDED or OBJ_MODIFIED are
		/// passed over with no statement run.
		/// </summary>
		public static int UpdateInputDefCustomTypes
			(DataSet dSessionSet, 
			 DataSet dInputDef, 
			 SqlConnection connection)
		{
			// Holds the text of the statement chosen for the current row so the catch blocks can
			// pass it to LogEvent. A failure before a branch sets it, such as an unparsable
			// status, logs the previous row's text, or the empty string on the first row.
			string strSQL="";

			// A missing or empty table returns 0 before KeepAlive runs, so callers may pass any
			// input-definition set.
			if(dInputDef.Tables.IndexOf(InputCustomEntryTypesTableName)<0)
			{
				return 0;
			}
			if(dInputDef.Tables[InputCustomEntryTypesTableName].Rows.Count==0)
			{
				return 0;
			}

			// Called only once there is work to do, before the session set is parsed.
			KeepAlive(dSessionSet,connection);
		
			decimal dSession;
			int dEntityID;
			int dUser;
			// Each of i, j and k guards one command so its parameters are added on the first row
			// of that kind only; later rows just overwrite the values.
			int i=0;
			int j=0;
			int k=0;
			int RecordsAffected=0;

			// If the session set cannot be parsed, the writes go on with entity 0 and user -1, so
			// rows are still inserted or updated under those values.
			if(!ParseSessionSet(dSessionSet, out dSession, out dEntityID, out dUser))
			{
				dSession=0;
				dEntityID=0;
				dUser=-1;
			}

			// The adapter only holds three commands, which are run directly with ExecuteNonQuery;
			// its Update method is never called here.
			SqlDataAdapter dTypes=new SqlDataAdapter();

			// Deletes match on the type's unique id alone, not on entity or input definition.
			string deleteSQL="delete p_pln.customtype_def where cstm_type_uid=@cstm_type_uid";

			// The column list and the values list are in the same order, nineteen entries each:
			// keys, code, label, creator, comment, inactive flag and eleven account columns
			// acct_00 to acct_10.
			string insertSQL="insert into p_pln.customtype_def(entity_id, input_def_id, cstm_type_uid,code,label,created_by,comment,";
			insertSQL+="inactive,acct_00,acct_01,acct_02,acct_03,acct_04,acct_05,acct_06,acct_07,acct_08,acct_09,acct_10) ";
			insertSQL+= " values(@entity_id,@input_def_id,@cstm_type_uid,@code,@label,@created_by,@comment,";
			insertSQL+="@inactive,@acct_00,@acct_01,@acct_02,@acct_03,@acct_04,@acct_05,@acct_06,@acct_07,@acct_08,@acct_09,@acct_10)";

			// modify_date is set by the server with GETDATE(), so no parameter is bound for it;
			// the where clause matches on the unique id only.
			string updateSQL="update p_pln.customtype_def set code=@code,label=@label,";
			updateSQL+="modify_date=GETDATE(),modify_by=@modify_by,comment=@comment,inactive=@inactive,";
			updateSQL+="acct_00=@acct_00,acct_01=@acct_01,acct_02=@acct_02,acct_03=@acct_03,";
			updateSQL+="acct_04=@acct_04,acct_05=@acct_05,acct_06=@acct_06,acct_07=@acct_07,";
			updateSQL+="acct_08=@acct_08,acct_09=@acct_09,acct_10=@acct_10 ";
			updateSQL+=" where cstm_type_uid=@cstm_type_uid";

			strSQL="";

			dTypes.DeleteCommand = new SqlCommand(deleteSQL,connection);
			dTypes.UpdateCommand = new SqlCommand(updateSQL,connection);
			dTypes.InsertCommand = new SqlCommand(insertSQL,connection);

							
			// Each row's status column decides its statement; int.Parse throws on a missing or
			// non-numeric status, and the general catch below logs it.
			foreach (DataRow row in dInputDef.Tables[InputCustomEntryTypesTableName].Rows) 
			{
				try
				{
					if(int.Parse(row["status"].ToString())==OBJ_REMOVED)// remove
					{
						strSQL=dTypes.DeleteCommand.CommandText=deleteSQL; 
						// Adding parameters only on the first removed row keeps the collection at
						// one @cstm_type_uid entry across rows.
						if(i==0)
						{
							dTypes.DeleteCommand.Parameters.Add("@cstm_type_uid", SqlDbType.UniqueIdentifier);
							i++;
						}					
						// The uid cell goes through its string form into SqlGuid.Parse, so a null
						// or malformed id throws and the row is logged and skipped.
						dTypes.DeleteCommand.Parameters["@cstm_type_uid"].Value=System.Data.SqlTypes.SqlGuid.Parse(row[InputCustomEntryTypesUIDField].ToString());

						dTypes.DeleteCommand.Connection=connection;

						// The finally block closes the connection after every row, so this reopen
						// runs on each row after the first; three rows give three open and close
						// pairs.
						if(dTypes.DeleteCommand.Connection.State!=ConnectionState.Open)
						{
							dTypes.DeleteCommand.Connection.Open();
						}
						// Adds the count the server reports, which can be 0 when no stored record
						// has this uid.
						RecordsAffected=RecordsAffected+dTypes.DeleteCommand.ExecuteNonQuery();	
						
						// The activity code here is 3, after a delete; inserts log 1 and updates
						// log 2.
						LogActivity(dSessionSet, "Custom Input Types Definition", 3,  connection,true);
					}
					else if(int.Parse(row["status"].ToString())==OBJ_ADDED)// insert
					{
						// Setting CommandText again to the same text serves only to record it in
						// strSQL for error logging.
						strSQL=dTypes.InsertCommand.CommandText=insertSQL; 


						// Nineteen parameters, one per placeholder in insertSQL; a placeholder
						// with no parameter would make the insert fail.
						if(j==0)
						{
							dTypes.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@cstm_type_uid",SqlDbType.UniqueIdentifier);
							dTypes.InsertCommand.Parameters.Add("@code", SqlDbType.NVarChar,24);
							dTypes.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar,80);
							dTypes.InsertCommand.Parameters.Add("@inactive", SqlDbType.SmallInt);
							dTypes.InsertCommand.Parameters.Add("@created_by", SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@comment",SqlDbType.NVarChar,250);
							dTypes.InsertCommand.Parameters.Add("@acct_00",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_01",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_02",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_03",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_04",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_05",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_06",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_07",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_08",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_09",SqlDbType.Int);
							dTypes.InsertCommand.Parameters.Add("@acct_10",SqlDbType.Int);
							j++;
						}
						
						// Entity and creator come from the session, not the row, so every inserted
						// type is stamped with the caller's entity and user.
						dTypes.InsertCommand.Parameters["@entity_id"].Value=dEntityID;
						dTypes.InsertCommand.Parameters["@input_def_id"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["input_def_id"].ToString()); 
						dTypes.InsertCommand.Parameters["@created_by"].Value=dUser;
						// A DBNull comment, code or label turns into an empty string through
						// ToString, so these columns get "" rather than NULL.
						dTypes.InsertCommand.Parameters["@comment"].Value=new System.Data.SqlTypes.SqlString(row["comment"].ToString());
						dTypes.InsertCommand.Parameters["@code"].Value=new System.Data.SqlTypes.SqlString(row["code"].ToString());
						dTypes.InsertCommand.Parameters["@label"].Value=new System.Data.SqlTypes.SqlString(row["label"].ToString());
						dTypes.InsertCommand.Parameters["@cstm_type_uid"].Value=System.Data.SqlTypes.SqlGuid.Parse(row[InputCustomEntryTypesUIDField].ToString());
						// inactive is parsed as a 16-bit value to match the SmallInt parameter;
						// anything outside that range or non-numeric throws and the row is
						// skipped.
						dTypes.InsertCommand.Parameters["@inactive"].Value=System.Data.SqlTypes.SqlInt16.Parse(row["inactive"].ToString());
						// Each of the eleven account cells must hold an integer string; an empty
						// or null cell yields "" and makes the parse throw, so the whole row is
						// skipped.
						dTypes.InsertCommand.Parameters["@acct_00"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_00"].ToString());
						dTypes.InsertCommand.Parameters["@acct_01"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_01"].ToString());
						dTypes.InsertCommand.Parameters["@acct_02"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_02"].ToString());
						dTypes.InsertCommand.Parameters["@acct_03"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_03"].ToString());
						dTypes.InsertCommand.Parameters["@acct_04"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_04"].ToString());
						dTypes.InsertCommand.Parameters["@acct_05"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_05"].ToString());
						dTypes.InsertCommand.Parameters["@acct_06"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_06"].ToString());
						dTypes.InsertCommand.Parameters["@acct_07"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_07"].ToString());
						dTypes.InsertCommand.Parameters["@acct_08"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_08"].ToString());
						dTypes.InsertCommand.Parameters["@acct_09"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_09"].ToString());
						dTypes.InsertCommand.Parameters["@acct_10"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_10"].ToString());

					

						// Reassigning the connection each time keeps the command bound to the
						// caller's connection.
						dTypes.InsertCommand.Connection=connection;

						if(dTypes.InsertCommand.Connection.State!=ConnectionState.Open)
						{
							dTypes.InsertCommand.Connection.Open();
						}
						RecordsAffected=RecordsAffected+dTypes.InsertCommand.ExecuteNonQuery();	
					
						// Logged only after a successful insert, since an exception above jumps
						// past this call.
						LogActivity(dSessionSet, "Custom Input Types Definition", 1,  connection,true);

					}
					else if(int.Parse(row["status"].ToString())==OBJ_MODIFIED)// update
					{
						// Updates bind the same fields as inserts except entity, input definition
						// and creator, which stay as stored; modify_by takes the session user
						// instead.
						strSQL=dTypes.UpdateCommand.CommandText=updateSQL; 

						// Seventeen parameters, matching the placeholders in updateSQL.
						if(k==0)
						{
							dTypes.UpdateCommand.Parameters.Add("@cstm_type_uid",SqlDbType.UniqueIdentifier);
							dTypes.UpdateCommand.Parameters.Add("@code", SqlDbType.NVarChar,24);
							dTypes.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar,80);
							dTypes.UpdateCommand.Parameters.Add("@inactive", SqlDbType.SmallInt);
							dTypes.UpdateCommand.Parameters.Add("@modify_by", SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@comment",SqlDbType.NVarChar,250);
							dTypes.UpdateCommand.Parameters.Add("@acct_00",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_01",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_02",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_03",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_04",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_05",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_06",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_07",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_08",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_09",SqlDbType.Int);
							dTypes.UpdateCommand.Parameters.Add("@acct_10",SqlDbType.Int);
							k++;
						}
						
						dTypes.UpdateCommand.Parameters["@modify_by"].Value=dUser;
						dTypes.UpdateCommand.Parameters["@comment"].Value=new System.Data.SqlTypes.SqlString(row["comment"].ToString());
						dTypes.UpdateCommand.Parameters["@code"].Value=new System.Data.SqlTypes.SqlString(row["code"].ToString());
						dTypes.UpdateCommand.Parameters["@label"].Value=new System.Data.SqlTypes.SqlString(row["label"].ToString());
						// The uid is the only match key, so an update whose uid is not stored
						// affects 0 rows without error.
						dTypes.UpdateCommand.Parameters["@cstm_type_uid"].Value=System.Data.SqlTypes.SqlGuid.Parse(row[InputCustomEntryTypesUIDField].ToString());
						dTypes.UpdateCommand.Parameters["@inactive"].Value=System.Data.SqlTypes.SqlInt16.Parse(row["inactive"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_00"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_00"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_01"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_01"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_02"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_02"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_03"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_03"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_04"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_04"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_05"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_05"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_06"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_06"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_07"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_07"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_08"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_08"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_09"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_09"].ToString());
						dTypes.UpdateCommand.Parameters["@acct_10"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["acct_10"].ToString());

					

						dTypes.UpdateCommand.Connection=connection;

						if(dTypes.UpdateCommand.Connection.State!=ConnectionState.Open)
						{
							dTypes.UpdateCommand.Connection.Open();
						}
						RecordsAffected=RecordsAffected+dTypes.UpdateCommand.ExecuteNonQuery();	
						
						LogActivity(dSessionSet, "Custom Input Types Definition", 2,  connection,true);

					}  

				}
				catch(SqlException ex)
				{
					// All three catch blocks do the same thing: log the message with the current
					// statement text and method name, then go on to the next row, so no exception
					// leaves this method from inside the loop.
					string sError=ex.Message;
					LogEvent(dSessionSet,strSQL,sError, "UpdateInputDefCustomTypes", connection);
				}
				catch(ArgumentException ex)
				{
					string sError=ex.Message;
					LogEvent(dSessionSet,strSQL,sError, "UpdateInputDefCustomTypes", connection);
				}
				catch(Exception ex)
				{
					string sError=ex.Message;
					LogEvent(dSessionSet,strSQL,sError, "UpdateInputDefCustomTypes", connection);
				}
				finally
				{
					// Runs even after a failure, so each row starts with a closed connection and
					// the caller gets it back closed.
					connection.Close();
				}
			}

			// The count covers only statements that completed; failed rows appear only in the
			// event log.
			return RecordsAffected;
		
		}

		/// <summary>
		/// Applies row changes from the custom entry values table to p_pln.customvalue_def, updates
		/// the rate filter map for each row, then refreshes custom items for the last input
		/// definition handled. Returns the summed affected-row count.
		/// </summary>
		public static int UpdateInputDefCustomValueDef
			(DataSet dSessionSet, 
			 DataSet dInputDef, 
			 SqlConnection connection)
		{
			string strSQL="";

			// Returns 0 before UpdateCustomItems is reached, so an absent or empty table skips
			// that refresh.
			if(dInputDef.Tables.IndexOf(InputCustomEntryValuesTableName)<0)
			{
				return 0;
			}
			if(dInputDef.Tables[InputCustomEntryValuesTableName].Rows.Count==0)
			{
				return 0;
			}

			KeepAlive(dSessionSet,connection);
		
			decimal dSession;
			int dEntityID;
			int dUser;
			int i=0;
			int m=0;
			int p=0;
			int RecordsAffected=0;
			// Ends as the input_def_id of the last row that got through without an exception, or 0
			// if none did; UpdateCustomItems receives it.
			int nInputDefID=0;
			string strParamName;
			int ii;

			if(!ParseSessionSet(dSessionSet, out dSession, out dEntityID, out dUser))
			{
				dSession=0;
				dEntityID=0;
				dUser=-1;
			}

			SqlDataAdapter dValueDef=new SqlDataAdapter();

			// Unlike the types table, deletes here match on both the value uid and the input
			// definition.
			string deleteSQL="delete p_pln.customvalue_def where cstm_value_uid=@cstm_value_uid and input_def_id=@input_def_id";

			// The rest of the column list is built by loops, so the eleven result-account columns
			// appear in the insert, the update and the parameter set with the same names.
			string insertSQL="insert into p_pln.customvalue_def(entity_id, input_def_id, cstm_value_uid,code,label";

			string strPad="";
			// Pads one digit to two: ii from 0 to 9 gets a leading "0", giving result_account_00
			// to result_account_09, and ii = 10 stays unpadded as result_account_10.
			for(ii=0;ii<11;ii++)
			{
				strPad="";
				if(ii<10)
				{
					strPad="0";
				}
				insertSQL=insertSQL+",result_account_"+strPad+ii.ToString();
			}

			// Closes the column list with four more columns and opens the values list in the same
			// order, so each column lines up with its placeholder.
			insertSQL=insertSQL+",created_by,inactive, comment,rate) values(@entity_id,@input_def_id,@cstm_value_uid,@code,@label";

			for(ii=0;ii<11;ii++)
			{
				strPad="";
				if(ii<10)
				{
					strPad="0";
				}
				insertSQL=insertSQL+",@result_account_"+strPad+ii.ToString();
			}



			// The finished insert has twenty columns and twenty placeholders: five keys and
			// labels, eleven result accounts, creator, inactive, comment and rate.
			insertSQL=insertSQL+",@created_by,@inactive,@comment,@rate)";

			string updateSQL="update p_pln.customvalue_def set code=@code,label=@label";

			strPad="";
			for(ii=0;ii<11;ii++)
			{
				strPad="";
				if(ii<10)
				{
					strPad="0";
				}
				// For ii = 3 this appends ",result_account_03=@result_account_03".
				updateSQL=updateSQL+",result_account_"+strPad+ii.ToString()+"=@result_account_"+strPad+ii.ToString();
			}

			updateSQL=updateSQL+",modify_by=@modify_by,modify_date=GETDATE(),inactive=@inactive,";
			updateSQL=updateSQL+"comment=@comment,rate=@rate";
			
			// Both keys in the where clause mean the update needs @input_def_id bound as well as
			// the uid.
			updateSQL=updateSQL+" where cstm_value_uid=@cstm_value_uid and input_def_id=@input_def_id";
		
			strSQL="";

			dValueDef.DeleteCommand = new SqlCommand(deleteSQL,connection);
			dValueDef.UpdateCommand = new SqlCommand(updateSQL,connection);
			dValueDef.InsertCommand = new SqlCommand(insertSQL,connection);

							
			foreach (DataRow row in dInputDef.Tables[InputCustomEntryValuesTableName].Rows) 
			{
				try
				{
					// Status decides the statement, but the rate filter map call and the
					// nInputDefID capture below run for every row that gets past this point,
					// whatever its status.
					if(int.Parse(row["status"].ToString())==OBJ_REMOVED)// remove
					{
						strSQL=dValueDef.DeleteCommand.CommandText=deleteSQL; 
						// Two parameters, added on the first removed row only and reused after
						// that.
						if(i==0)
						{
							dValueDef.DeleteCommand.Parameters.Add("@cstm_value_uid", SqlDbType.UniqueIdentifier);
							dValueDef.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
							i++;
						}					
						dValueDef.DeleteCommand.Parameters["@cstm_value_uid"].Value=System.Data.SqlTypes.SqlGuid.Parse(row[InputCustomEntryValuesUIDField].ToString());
						dValueDef.DeleteCommand.Parameters["@input_def_id"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["input_def_id"].ToString());
						dValueDef.DeleteCommand.Connection=connection;

						if(dValueDef.DeleteCommand.Connection.State!=ConnectionState.Open)
						{
							dValueDef.DeleteCommand.Connection.Open();
						}
						RecordsAffected=RecordsAffected+dValueDef.DeleteCommand.ExecuteNonQuery();	
						
						LogActivity(dSessionSet, "Custom Input Value Definitions", 3,  connection,true);
					}
					else if(int.Parse(row["status"].ToString())==OBJ_ADDED)// insert
					{
						strSQL=dValueDef.InsertCommand.CommandText=insertSQL; 
						// Twenty parameters: nine named here and eleven result accounts from the
						// loop.
						if(m==0)
						{
							dValueDef.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							dValueDef.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
							dValueDef.InsertCommand.Parameters.Add("@inactive", SqlDbType.SmallInt);
							dValueDef.InsertCommand.Parameters.Add("@comment",SqlDbType.NVarChar,250);
							dValueDef.InsertCommand.Parameters.Add("@code", SqlDbType.NVarChar,24);
							dValueDef.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar,80);
							dValueDef.InsertCommand.Parameters.Add("@cstm_value_uid",SqlDbType.UniqueIdentifier);
							dValueDef.InsertCommand.Parameters.Add("@created_by", SqlDbType.Int);
							// A Decimal parameter for the rate; the cell is parsed through
							// SqlDecimal below.
							dValueDef.InsertCommand.Parameters.Add("@rate", SqlDbType.Decimal);
							// Builds the same padded names as the SQL text, so the eleven
							// parameters match their placeholders.
							for(ii=0;ii<11;ii++)
							{
								strPad="";
								if(ii<10)
								{
									strPad="0";
								}
								strParamName="@result_account_"+strPad+ii.ToString();
								dValueDef.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
							}
							m++;
						}
						
						dValueDef.InsertCommand.Parameters["@entity_id"].Value=dEntityID;
						dValueDef.InsertCommand.Parameters["@input_def_id"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["input_def_id"].ToString()); 
						dValueDef.InsertCommand.Parameters["@inactive"].Value=System.Data.SqlTypes.SqlInt16.Parse(row["inactive"].ToString());
						dValueDef.InsertCommand.Parameters["@comment"].Value=new System.Data.SqlTypes.SqlString(row["comment"].ToString());
						dValueDef.InsertCommand.Parameters["@code"].Value=new System.Data.SqlTypes.SqlString(row["code"].ToString());
						dValueDef.InsertCommand.Parameters["@label"].Value=new System.Data.SqlTypes.SqlString(row["label"].ToString());
						dValueDef.InsertCommand.Parameters["@cstm_value_uid"].Value=System.Data.SqlTypes.SqlGuid.Parse(row[InputCustomEntryValuesUIDField].ToString());
						dValueDef.InsertCommand.Parameters["@created_by"].Value=dUser;
						// A null or non-numeric rate cell makes the parse throw, which skips the
						// rest of the row, including the rate filter map call.
						dValueDef.InsertCommand.Parameters["@rate"].Value=System.Data.SqlTypes.SqlDecimal.Parse(row["rate"].ToString());


						// The row's column names are the parameter names without the "@", so each
						// cell is copied to its matching parameter; a missing column throws and
						// the row is logged and skipped.
						for(ii=0;ii<11;ii++)
						{
							strPad="";
							if(ii<10)
							{
								strPad="0";
							}
							strParamName="@result_account_"+strPad+ii.ToString();
							string strFieldName="result_account_"+strPad+ii.ToString();
							dValueDef.InsertCommand.Parameters[strParamName].Value=System.Data.SqlTypes.SqlInt32.Parse(row[strFieldName].ToString()); 
						}
					

						dValueDef.InsertCommand.Connection=connection;

						if(dValueDef.InsertCommand.Connection.State!=ConnectionState.Open)
						{
							dValueDef.InsertCommand.Connection.Open();
						}
						RecordsAffected=RecordsAffected+dValueDef.InsertCommand.ExecuteNonQuery();	
						LogActivity(dSessionSet, "Custom Input Value Definitions", 1,  connection,true);

					}
					else if(int.Parse(row["status"].ToString())==OBJ_MODIFIED)// update
					{
						strSQL=dValueDef.UpdateCommand.CommandText=updateSQL; 

						// Twenty parameters: the insert's set with modify_by in place of entity
						// and creator, and input_def_id bound for the where clause.
						if(p==0)
						{
							dValueDef.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
							dValueDef.UpdateCommand.Parameters.Add("@inactive", SqlDbType.SmallInt);
							dValueDef.UpdateCommand.Parameters.Add("@comment",SqlDbType.NVarChar,250);
							dValueDef.UpdateCommand.Parameters.Add("@code", SqlDbType.NVarChar,24);
							dValueDef.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar,80);
							dValueDef.UpdateCommand.Parameters.Add("@cstm_value_uid",SqlDbType.UniqueIdentifier);
							dValueDef.UpdateCommand.Parameters.Add("@modify_by", SqlDbType.Int);
							dValueDef.UpdateCommand.Parameters.Add("@rate", SqlDbType.Decimal);
							for(ii=0;ii<11;ii++)
							{
								strPad="";
								if(ii<10)
								{
									strPad="0";
								}
								strParamName="@result_account_"+strPad+ii.ToString();
								dValueDef.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
							}
							p++;
						}
						
						// Here input_def_id is used only as a match key; it is never written.
						dValueDef.UpdateCommand.Parameters["@input_def_id"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["input_def_id"].ToString()); 
						dValueDef.UpdateCommand.Parameters["@inactive"].Value=System.Data.SqlTypes.SqlInt16.Parse(row["inactive"].ToString());
						dValueDef.UpdateCommand.Parameters["@comment"].Value=new System.Data.SqlTypes.SqlString(row["comment"].ToString());
						dValueDef.UpdateCommand.Parameters["@code"].Value=new System.Data.SqlTypes.SqlString(row["code"].ToString());
						dValueDef.UpdateCommand.Parameters["@label"].Value=new System.Data.SqlTypes.SqlString(row["label"].ToString());
						dValueDef.UpdateCommand.Parameters["@cstm_value_uid"].Value=System.Data.SqlTypes.SqlGuid.Parse(row[InputCustomEntryValuesUIDField].ToString());
						dValueDef.UpdateCommand.Parameters["@modify_by"].Value=dUser;
						dValueDef.UpdateCommand.Parameters["@rate"].Value=System.Data.SqlTypes.SqlDecimal.Parse(row["rate"].ToString());

						// Fills the eleven result accounts the same way as the insert branch.
						for(ii=0;ii<11;ii++)
						{
							strPad="";
							if(ii<10)
							{
								strPad="0";
							}
							strParamName="@result_account_"+strPad+ii.ToString();
							string strFieldName="result_account_"+strPad+ii.ToString();
							dValueDef.UpdateCommand.Parameters[strParamName].Value=System.Data.SqlTypes.SqlInt32.Parse(row[strFieldName].ToString()); 
						}

						dValueDef.UpdateCommand.Connection=connection;

						if(dValueDef.UpdateCommand.Connection.State!=ConnectionState.Open)
						{
							dValueDef.UpdateCommand.Connection.Open();
						}
						RecordsAffected=RecordsAffected+dValueDef.UpdateCommand.ExecuteNonQuery();	
						
						LogActivity(dSessionSet, "Custom Input Value Definitions", 2,  connection,true);

					}

					// Runs after any branch, or none, so every row that gets this far also updates
					// the rate filter map; if this throws after a write, the write stays counted.
					UpdateRateFilterMap(dSessionSet, dInputDef, row, connection);
					// Captured last, so only rows that get through every step set it.
					nInputDefID=int.Parse(row["input_def_id"].ToString()); 
				}
				catch(SqlException ex)
				{
					// As in the types method, all three catches log and go on; a failure leaves
					// nInputDefID at the last good row's value.
					string sError=ex.Message;
					LogEvent(dSessionSet,strSQL,sError, "UpdateInputDefCustomValueDef", connection);
				}
				catch(ArgumentException ex)
				{
					string sError=ex.Message;
					LogEvent(dSessionSet,strSQL,sError, "UpdateInputDefCustomValueDef", connection);
				}
				catch(Exception ex)
				{
					string sError=ex.Message;
					LogEvent(dSessionSet,strSQL,sError, "UpdateInputDefCustomValueDef", connection);
				}
				finally
				{
					// Closing here means UpdateCustomItems after the loop starts with a closed
					// connection.
					connection.Close();
				}
			}
			
			// Runs once for one input definition only, the last one captured, and runs even if
			// every row failed, with 0 in that case.
			UpdateCustomItems(dSessionSet, nInputDefID, connection);

			return RecordsAffected;
		
		}

		/// <summary>
		/// Replaces the screen layout rows for one input definition: on the first row it deletes
		/// every stored layout row for the entity and that row's input_def_id, then inserts each
		/// table row. Returns deleted plus inserted row counts; for example, 4 stored rows replaced
		/// by 5 gives 9.
		/// </summary>
		public static int UpdateInputDefScreenLayouts
			(DataSet dSessionSet, 
			 DataSet dInputDef, 
			 SqlConnection connection)
		{
			string strSQL="";

			if(dInputDef.Tables.IndexOf(InputScreenLayoutTableName)<0)
			{
				return 0;
			}
			if(dInputDef.Tables[InputScreenLayoutTableName].Rows.Count==0)
			{
				return 0;
			}

			KeepAlive(dSessionSet,connection);
		
			decimal dSession;
			int dEntityID;
			int dUser;
			int n=0;
			int i=0;
			int RecordsAffected=0;

			if(!ParseSessionSet(dSessionSet, out dSession, out dEntityID, out dUser))
			{
				dSession=0;
				dEntityID=0;
				dUser=-1;
			}

			SqlDataAdapter dScreenLayout =new SqlDataAdapter();

			// Removes all layout rows for the entity and input definition, not single rows, so
			// every row in the table is inserted fresh.
			string deleteSQL="delete p_pln.screen_layout where entity_id=@entity_id and input_def_id=@input_def_id";

			// No column list is given, so the values must match the table's column order: entity,
			// input definition, screen, role, field, enabled.
			string insertSQL="insert into p_pln.screen_layout values(@entity_id,@input_def_id,@screen_id,@role_id,";
			insertSQL=insertSQL+"@field_id,";
			insertSQL=insertSQL+"@enabled)";

			strSQL="";

			dScreenLayout.DeleteCommand = new SqlCommand(deleteSQL,connection);
			dScreenLayout.InsertCommand = new SqlCommand(insertSQL,connection);

							
			foreach (DataRow row in dInputDef.Tables[InputScreenLayoutTableName].Rows) 
			{
				try
				{
					// n is 0 only on the first row, so the delete runs at most once and uses that
					// row's input_def_id; later rows are taken to share it.
					if(n==0)
					{
						strSQL=dScreenLayout.DeleteCommand.CommandText=deleteSQL; 
						dScreenLayout.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
						dScreenLayout.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
						// n is bumped before the input_def_id is parsed, so if the first row's
						// value fails to parse, the delete is not tried again on later rows.
						n++;
						
						dScreenLayout.DeleteCommand.Parameters["@entity_id"].Value=dEntityID;
						dScreenLayout.DeleteCommand.Parameters["@input_def_id"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["input_def_id"].ToString());

						dScreenLayout.DeleteCommand.Connection=connection;

						if(dScreenLayout.DeleteCommand.Connection.State!=ConnectionState.Open)
						{
							dScreenLayout.DeleteCommand.Connection.Open();
						}
						RecordsAffected=RecordsAffected+dScreenLayout.DeleteCommand.ExecuteNonQuery();	
					}

					
					// Unlike the other two methods, rows carry no status here; every row is
					// inserted.
					strSQL=dScreenLayout.InsertCommand.CommandText=insertSQL; 
					if(i==0)
					{
						dScreenLayout.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
						dScreenLayout.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
						dScreenLayout.InsertCommand.Parameters.Add("@screen_id", SqlDbType.SmallInt);
						dScreenLayout.InsertCommand.Parameters.Add("@field_id", SqlDbType.Int);
						dScreenLayout.InsertCommand.Parameters.Add("@role_id", SqlDbType.Int);
						dScreenLayout.InsertCommand.Parameters.Add("@enabled", SqlDbType.SmallInt);
						i++;
					}
						
					
					// Six parameters, added on the first row only, with each value taken from the
					// current row except entity, which comes from the session.
					dScreenLayout.InsertCommand.Parameters["@entity_id"].Value=dEntityID;
					dScreenLayout.InsertCommand.Parameters["@input_def_id"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["input_def_id"].ToString()); 
					dScreenLayout.InsertCommand.Parameters["@field_id"].Value=System.Data.SqlTypes.SqlInt32.Parse(row[InputScreenLayoutFieldIDField].ToString());
					dScreenLayout.InsertCommand.Parameters["@role_id"].Value=System.Data.SqlTypes.SqlInt32.Parse(row["role_id"].ToString());
					// Screen id and enabled are parsed as 16-bit values to match their SmallInt
					// parameters.
					dScreenLayout.InsertCommand.Parameters["@screen_id"].Value=System.Data.SqlTypes.SqlInt16.Parse(row[InputScreenLayoutScreenIDField].ToString());
					dScreenLayout.InsertCommand.Parameters["@enabled"].Value=System.Data.SqlTypes.SqlInt16.Parse(row[InputScreenLayoutEnabledField].ToString());

					
					dScreenLayout.InsertCommand.Connection=connection;

					if(dScreenLayout.InsertCommand.Connection.State!=ConnectionState.Open)
					{
						dScreenLayout.InsertCommand.Connection.Open();
					}
					RecordsAffected=RecordsAffected+dScreenLayout.InsertCommand.ExecuteNonQuery();	
					
				}
				catch(SqlException ex)
				{
					string sError=ex.Message;
					// The method name logged here, UpdateInputScreenLayouts, differs from the
					// method's own name, so log searches should use this string.
					LogEvent(dSessionSet,strSQL,sError, "UpdateInputScreenLayouts", connection);
				}
				catch(ArgumentException ex)
				{
					string sError=ex.Message;
					LogEvent(dSessionSet,strSQL,sError, "UpdateInputScreenLayouts", connection);
				}
				catch(Exception ex)
				{
					string sError=ex.Message;
					LogEvent(dSessionSet,strSQL,sError, "UpdateInputScreenLayouts", connection);
				}
				finally
				{
					// Closed after every row, as in the other methods, so the activity log below
					// is called with the connection closed.
					connection.Close();
				}
			}
			// Logs one activity with code 2 for the whole replace, and only when the delete and
			// inserts together touched at least one row.
			if(RecordsAffected>0)
			{
				LogActivity(dSessionSet, "Input Screen Layouts", 2,  connection,false);
			}

			return RecordsAffected;
		
		}
	}
}
