using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace DalsaNex
{
	public sealed partial class InputDataAdapter : GarvizaDataAdapter
	{ 
		/// <summary>
		/// Saves each row of the custom entry detail table by its "status" value: 3 deletes, 1
		/// inserts and 2 updates. Any other status is skipped. The return value is the sum of rows
		/// affected. It is 0 when the table is absent and IntegrationNoData when the table has no
		/// rows.
		/// </summary>
		public static int SaveCustomEntryData( DataSet dSessionSet, DataSet dOptionsSet, DataSet dInput, 
			int iInput, bool bHist, SqlConnection connection )
		{
			if( dInput.Tables.IndexOf(InputSaveCustomEntryDetailTableName) < 0 )
			{
				return 0;	//we have nothing to save
			}

			if( dInput.Tables[InputSaveCustomEntryDetailTableName].Rows.Count == 0 )
			{
				return IntegrationNoData;	//nothing to save
			}

			//we avoid session's timeout
			KeepAlive( dSessionSet, connection );

			//we get the session identification
			decimal currentSession;
			int entityID;
			int userID;

			// When the session cannot be parsed, entity 0 and user -1 are used. The statements
			// still run, scoped to entity 0.
			if( !ParseSessionSet( dSessionSet, out currentSession, out entityID, out userID ) )
			{
				currentSession = 0;
				entityID = 0;
				userID = -1;
			}

			//we use the default instance to create the SqlDataAdapter
			SqlDataAdapter da = new SqlDataAdapter();
			//here we created the queries to insert, update and delete		
			string deleteSql = "delete p_pln.custom_input where entity_id=@entity_id and input_def_id=@input_def_id and custom_id=@custom_id";
			string insertSql = "insert into p_pln.custom_input(entity_id,input_def_id,custom_id,name,label";
			
			// Column names pad the index to two digits: i=3 gives segment_id03 and i=10 gives
			// segment_id10. The parameter names are not padded: @seg3, @seg10. Both loops must run
			// the same 11 times so that columns and values line up.
			for(int i=0; i<11; i++)
			{
				insertSql += ",segment_id";
				if( i < 10 )
				{
					insertSql += "0";
					
				}
				insertSql += i.ToString();
			}

			insertSql += ",start_per,end_per,year,cstm_type_uid,cstm_value_uid,units,rates,information1,information2) ";
			insertSql += "values(@entity_id,@input_def_id,@custom_id,@name,@label";
			
			// The values list must follow the same order as the column list built above, with the
			// eleven @seg parameters between label and start_per.
			for(int i=0; i<11; i++)
			{
				insertSql += ",@seg";
				insertSql += i.ToString();
			}
			
			insertSql += ",@start_per,@end_per,@year,@cstm_type_uid,@cstm_value_uid,@units,@rates,@information1,@information2)";

			string updateSql = "update p_pln.custom_input set name=@name,label=@label";

			// The same padding applies here: segment_id03=@seg3 and segment_id10=@seg10.
			for(int i=0; i<11; i++)
			{
				updateSql += ",segment_id";
				if( i < 10 )
				{
					updateSql += "0";					
				}

				updateSql += i.ToString();
				updateSql += "=@seg";
				updateSql += i.ToString();
			}

			updateSql += ",start_per=@start_per,end_per=@end_per,year=@year,cstm_type_uid=@cstm_type_uid,units=@units,rates=@rates,information1=@information1,information2=@information2";
			// cstm_value_uid is part of the WHERE clause and not of the SET list. An update
			// therefore changes nothing unless the row's value uid matches the stored one, and the
			// value uid itself never changes through this path.
			updateSql += " where entity_id=@entity_id and input_def_id=@input_def_id and custom_id=@custom_id and cstm_value_uid=@cstm_value_uid";

			string currentSql = "";

			//now we set the command
			da.DeleteCommand = new SqlCommand(deleteSql, connection);
			da.UpdateCommand = new SqlCommand(updateSql, connection );
			da.InsertCommand = new SqlCommand( insertSql, connection );
			//we need to add the parameters
			int inputsDone = 0;
			int inputsNoDone = 0;
			int inputsPartiallyDone = 0;
			int inputCode = 0;

			// Each row runs in its own try block. A failed row is logged and the loop goes on to
			// the next row, so the return value counts only the rows that succeeded.
			foreach(DataRow row in dInput.Tables[InputSaveCustomEntryDetailTableName].Rows)
			{				
				try
				{
					// The status is parsed from its string form. A missing or non-numeric status
					// throws, falls into the general catch, is logged, and the row is skipped.
					if( int.Parse(row["status"].ToString() ) == OBJ_REMOVED )
					{
						//here we assigned the delete sql to change the DB
						currentSql = da.DeleteCommand.CommandText = deleteSql;
						//once we assigned the paramters, we need to do it once per
						//updateCmd
						if( inputsDone == 0 )
						{
							da.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							da.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int );
							da.DeleteCommand.Parameters.Add("@custom_id", SqlDbType.UniqueIdentifier );
							inputsDone++;
						}

						//we assigned the entity id, input_def and id into the sql
						da.DeleteCommand.Parameters["@custom_id"].Value = SqlGuid.Parse(row[ InputSaveCustomUniqueID ].ToString() );						
						da.DeleteCommand.Parameters["@entity_id"].Value = entityID;
						da.DeleteCommand.Parameters["@input_def_id"].Value = iInput;
						da.DeleteCommand.Connection = connection;
						
						if( da.DeleteCommand.Connection.State != ConnectionState.Open )
						{
							da.DeleteCommand.Connection.Open();
						}
						
						// ExecuteNonQuery returns the number of rows affected. A delete that
						// matches nothing adds 0 without raising an error.
						inputCode += da.DeleteCommand.ExecuteNonQuery();
						
						//we log the save event
						LogActivity( dSessionSet, "Save Custom Entry", 3, connection, false );
					}
					else if( int.Parse( row["status"].ToString() ) == OBJ_ADDED )
					{
						//here we assigned the insert sql to change the DB
						currentSql = da.InsertCommand.CommandText = insertSql;
						//once we assigned the paramters, we need to do it once per
						//updateCmd
						if( inputsNoDone == 0 )
						{
							da.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							da.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int );
							da.InsertCommand.Parameters.Add("@custom_id", SqlDbType.UniqueIdentifier );
							da.InsertCommand.Parameters.Add("@cstm_type_uid", SqlDbType.UniqueIdentifier );
							da.InsertCommand.Parameters.Add("@cstm_value_uid", SqlDbType.UniqueIdentifier );
							// These sizes cap the text sent for each field. Name is sent as at
							// most 24 characters and label as at most 80.
							da.InsertCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24 );
							da.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80 );
							da.InsertCommand.Parameters.Add("@information1", SqlDbType.NVarChar, 100 );
							da.InsertCommand.Parameters.Add("@information2", SqlDbType.NVarChar, 100 );
							da.InsertCommand.Parameters.Add("@units", SqlDbType.Decimal );
							da.InsertCommand.Parameters.Add("@rates", SqlDbType.Decimal );
							da.InsertCommand.Parameters.Add("@start_per", SqlDbType.Int );
							da.InsertCommand.Parameters.Add("@end_per", SqlDbType.Int );
							da.InsertCommand.Parameters.Add("@year", SqlDbType.Int );

							for( int i=0; i<11; i++ )
							{
								string paramName = "@seg" + i.ToString();
								da.InsertCommand.Parameters.Add(paramName, SqlDbType.Int);
							}

							inputsNoDone++;						
						}

						//we assigned the entity id, input_def and id into the sql
						da.InsertCommand.Parameters["@entity_id"].Value = entityID;
						da.InsertCommand.Parameters["@input_def_id"].Value = iInput;
						// All three uid columns must hold GUID text, and the numeric columns must
						// hold parseable numbers. A single bad field drops the whole row.
						da.InsertCommand.Parameters["@custom_id"].Value = SqlGuid.Parse(row[ InputSaveCustomUniqueID ].ToString() );
						da.InsertCommand.Parameters["@cstm_type_uid"].Value = SqlGuid.Parse(row[ InputSaveCustomTypeUID ].ToString() );
						da.InsertCommand.Parameters["@cstm_value_uid"].Value = SqlGuid.Parse(row[ InputSaveCustomRateFieldUID ].ToString() );

						da.InsertCommand.Parameters["@name"].Value = new SqlString( row["name"].ToString() );
						da.InsertCommand.Parameters["@information1"].Value = new SqlString( row["information1"].ToString() );
						da.InsertCommand.Parameters["@information2"].Value = new SqlString( row["information2"].ToString() );
						da.InsertCommand.Parameters["@label"].Value = new SqlString( row["label"].ToString() );
						da.InsertCommand.Parameters["@start_per"].Value = SqlInt32.Parse( row["start_per"].ToString() );
						da.InsertCommand.Parameters["@end_per"].Value = SqlInt32.Parse( row["end_per"].ToString() );
						da.InsertCommand.Parameters["@rates"].Value = SqlDecimal.Parse( row[ InputSaveCustomRateFieldValue ].ToString() );
						da.InsertCommand.Parameters["@units"].Value = SqlDecimal.Parse( row[ InputSaveCustomCount ].ToString() );
						da.InsertCommand.Parameters["@year"].Value = SqlInt32.Parse( row["year"].ToString() );

						for( int i=0; i<11; i++ )
						{
							//this are the @seg parameters for parameter collection
							string paramName = "@seg" + i.ToString();
							//this is the real field name
							string segSetName = InputScreenCustomSegmentSegmentField;
							// The source field name uses the same two-digit padding as the table
							// columns. For example, i=4 reads the segment field name followed by
							// "04".
							if( i < 10 )
							{
								segSetName += "0";
							}
							
							segSetName += i.ToString();

							//here we set the parameters with segment values
							da.InsertCommand.Parameters[ paramName ].Value = SqlInt32.Parse( row[ segSetName ].ToString() );
						}

						//here we do the insert
						da.InsertCommand.Connection = connection;
						if( da.InsertCommand.Connection.State != ConnectionState.Open )
						{
							da.InsertCommand.Connection.Open();
						}
						
						inputCode += da.InsertCommand.ExecuteNonQuery();

						//we log the save event
						LogActivity( dSessionSet, "Custom Entry Save", 1, connection, false );
					}
					else if( int.Parse( row["status"].ToString() ) == OBJ_MODIFIED )
					{
						//here we assigned the update sql to change the DB
						currentSql = da.UpdateCommand.CommandText = updateSql;
						//once we assigned the paramters, we need to do it once per
						//updateCmd
						if( inputsPartiallyDone == 0 )
						{
							da.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							da.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int );
							da.UpdateCommand.Parameters.Add("@custom_id", SqlDbType.UniqueIdentifier );
							da.UpdateCommand.Parameters.Add("@cstm_type_uid", SqlDbType.UniqueIdentifier );
							da.UpdateCommand.Parameters.Add("@cstm_value_uid", SqlDbType.UniqueIdentifier );
							da.UpdateCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24 );
							da.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80 );
							da.UpdateCommand.Parameters.Add("@information1", SqlDbType.NVarChar, 100 );
							da.UpdateCommand.Parameters.Add("@information2", SqlDbType.NVarChar, 100 );
							da.UpdateCommand.Parameters.Add("@units", SqlDbType.Decimal );
							da.UpdateCommand.Parameters.Add("@rates", SqlDbType.Decimal );
							da.UpdateCommand.Parameters.Add("@start_per", SqlDbType.Int );
							da.UpdateCommand.Parameters.Add("@end_per", SqlDbType.Int );
							da.UpdateCommand.Parameters.Add("@year", SqlDbType.Int );

							for( int i=0; i<11; i++ )
							{
								string paramName = "@seg" + i.ToString();
								da.UpdateCommand.Parameters.Add(paramName, SqlDbType.Int);
							}

							inputsPartiallyDone++;						
						}

						//we assigned the entity id, input_def and id into the sql
						da.UpdateCommand.Parameters["@entity_id"].Value = entityID;
						da.UpdateCommand.Parameters["@input_def_id"].Value = iInput;
						da.UpdateCommand.Parameters["@custom_id"].Value = SqlGuid.Parse(row[ InputSaveCustomUniqueID ].ToString() );
						da.UpdateCommand.Parameters["@cstm_type_uid"].Value = SqlGuid.Parse(row[ InputSaveCustomTypeUID ].ToString() );
						da.UpdateCommand.Parameters["@cstm_value_uid"].Value = SqlGuid.Parse(row[ InputSaveCustomRateFieldUID ].ToString() );

						da.UpdateCommand.Parameters["@name"].Value = new SqlString( row["name"].ToString() );
						da.UpdateCommand.Parameters["@label"].Value = new SqlString( row["label"].ToString() );
						
						da.UpdateCommand.Parameters["@information1"].Value = new SqlString( row["information1"].ToString() );
						da.UpdateCommand.Parameters["@information2"].Value = new SqlString( row["information2"].ToString() );
						da.UpdateCommand.Parameters["@start_per"].Value = SqlInt32.Parse( row["start_per"].ToString() );
						da.UpdateCommand.Parameters["@end_per"].Value = SqlInt32.Parse( row["end_per"].ToString() );
						da.UpdateCommand.Parameters["@rates"].Value = SqlDecimal.Parse( row[ InputSaveCustomRateFieldValue ].ToString() );
						da.UpdateCommand.Parameters["@units"].Value = SqlDecimal.Parse( row[ InputSaveCustomCount ].ToString() );
						da.UpdateCommand.Parameters["@year"].Value = SqlInt32.Parse( row["year"].ToString() );

						for( int i=0; i<11; i++ )
						{
							//this are the @seg parameters for parameter collection
							string paramName = "@seg" + i.ToString();
							//this is the real field name
							string segSetName = InputScreenCustomSegmentSegmentField;
							// Same padding as the insert path. The row field for i=10 has no
							// leading zero.
							if( i < 10 )
							{
								segSetName += "0";
							}
							
							segSetName += i.ToString();

							//here we set the parameters with segment values
							da.UpdateCommand.Parameters[ paramName ].Value = SqlInt32.Parse( row[ segSetName ].ToString() );
						}

						//here we do the update
						da.UpdateCommand.Connection = connection;
						if( da.UpdateCommand.Connection.State != ConnectionState.Open )
						{
							da.UpdateCommand.Connection.Open();
						}
						
						inputCode += da.UpdateCommand.ExecuteNonQuery();
				
						//we log the save event
						LogActivity( dSessionSet, "Custom Entry Save", 2, connection, false );
					}
				}
				catch( SqlException ex)
				{
					string exMessage = ex.Message;
					// currentSql holds the text of the last command chosen. For a row that fails
					// before a command is chosen, it is the previous row's statement or an empty
					// string.
					LogEvent( dSessionSet, currentSql, exMessage, "SaveCustomEntryData", connection);
				}
				catch(ArgumentException ex )
				{
					string exMessage = ex.Message;
					LogEvent( dSessionSet, currentSql, exMessage, "SaveCustomEntryData", connection);
				}
				catch(Exception ex)
				{
					string exMessage = ex.Message;
					LogEvent( dSessionSet, currentSql, exMessage, "SaveCustomEntryData", connection);
				}
				finally
				{
					// The connection is closed after every row, success or failure. The State
					// checks before each ExecuteNonQuery reopen it for the next row, so those
					// checks must stay if this close stays.
					connection.Close();
				}
			}
			
			// Failures are only logged and never rethrown, so callers cannot tell a failed row
			// from a row that matched nothing.
			return inputCode;
		}

		/// <summary>
		/// This method updates the custom items with changes in the custom formulas
		/// according with the entity ID and input information.
		/// </summary>
		/// <param name="dSessionSet">Session information to validate entry.</param>
		/// <param name="iInputDefId">Input ID to update.</param>
		/// <param name="connection">Connection to the server.</param>
		public static void UpdateCustomItems( DataSet dSessionSet, int iInputDefId, SqlConnection connection )
		{
			//we avoid session's timeout
			KeepAlive( dSessionSet, connection );

			//we get the session identification
			decimal currentSession;
			int entityID;
			int userID;

			if( !ParseSessionSet( dSessionSet, out currentSession, out entityID, out userID ) )
			{
				currentSession = 0;
				entityID = 0;
				userID = -1;
			}

			//we use the default instance to create the SqlDataAdapter
			SqlDataAdapter da = new SqlDataAdapter();

			//here we created the queries to update the information
			string sql = "p_pln.VerifyCustomValues";
			
			//now we set the command
			da.UpdateCommand = new SqlCommand( sql, connection );
			// Without the StoredProcedure type, the text would be sent as a plain SQL batch with
			// no parameters bound to it.
			da.UpdateCommand.CommandType = CommandType.StoredProcedure;
			
			try
			{
				da.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
				da.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int );

				da.UpdateCommand.Parameters["@entity_id"].Value = entityID;
				da.UpdateCommand.Parameters["@input_def_id"].Value = iInputDefId;

				//we need to pass the user
				da.UpdateCommand.Parameters.Add("@user_id", SqlDbType.Int );
				da.UpdateCommand.Parameters["@user_id"].Value = userID;
				
				da.UpdateCommand.Connection = connection;
				if( da.UpdateCommand.Connection.State != ConnectionState.Open )
				{
					da.UpdateCommand.Connection.Open();
				}
				
				da.UpdateCommand.ExecuteNonQuery();
			}
			catch( SqlException ex)
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "UpdateCustomItems", connection);
			}
			catch(ArgumentException ex )
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "UpdateCustomItems", connection);
			}
			catch(Exception ex)
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "UpdateCustomItems", connection);
			}
			finally
			{
				// The caller's connection is always closed on return, even if it was open on
				// entry.
				connection.Close();
			}
		}

		/// <summary>
		/// This method searches all capital definitions for an input.
		/// </summary>
		/// <param name="dSessionSet">Session information.</param>
		/// <param name="iInputID">Input ID to consult.</param>
		/// <param name="iNaturalSeg">Natural segment.</param>
		/// <param name="iNumSegs">Number of segments.</param>
		/// <param name="connection">Connection to the server.</param>
		/// <returns>DataSet with the capital types.</returns>
		public static DataSet GetCapitalTypes( DataSet dSessionSet, int iInputID,
			int iNaturalSeg, int iNumSegs, SqlConnection connection )
		{
			//we avoid session's timeout
			KeepAlive( dSessionSet, connection );

			//we get the session identification
			decimal currentSession;
			int entityID;
			int userID;

			if( !ParseSessionSet( dSessionSet, out currentSession, out entityID, out userID ) )
			{
				currentSession = 0;
				entityID = 0;
				userID = -1;
			}

			//we use the default instance to create the SqlDataAdapter
			SqlDataAdapter da = new SqlDataAdapter();

			string sql = "p_pln.GetCapitalTypes";

			//here we create the SqlCommand to get the information
			SqlCommand voCommand = new SqlCommand( sql, connection );
			voCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@entity_id"].Value = entityID;
			voCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@input_def_id"].Value = iInputID;
			voCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@user_id"].Value = userID;

			//add parameters to identify the natural segment
			voCommand.Parameters.Add("@naturalSeg", System.Data.SqlDbType.Int );
			voCommand.Parameters["@naturalSeg"].Value = iNaturalSeg;
			voCommand.Parameters.Add("@numSegs", System.Data.SqlDbType.Int );
			voCommand.Parameters["@numSegs"].Value = iNumSegs;

			// Only the procedure name is sent, so the command type must stay StoredProcedure.
			voCommand.CommandType = System.Data.CommandType.StoredProcedure;
			
			//we set the query
			da.SelectCommand = voCommand;			

			//here we declare the object to return
			DataSet voResponse = new DataSet();

			//we add the table
			da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				// This resets the text to the procedure name that was already set, so it has no
				// effect.
				da.SelectCommand.CommandText = sql;
				da.Fill(voResponse, InputCapitalTypesTableName); 
			}
			catch( SqlException ex)
			{
				string exMessage = ex.Message;
				//we log the event
				LogEvent( dSessionSet, sql, exMessage, "GetCapitalTypes", connection);
			}
			catch(ArgumentException ex )
			{
				string exMessage = ex.Message;
				//we log the event
				LogEvent( dSessionSet, sql, exMessage, "GetCapitalTypes", connection);
			}
			catch(Exception ex)
			{
				string exMessage = ex.Message;
				//we log the event
				LogEvent( dSessionSet, sql, exMessage, "GetCapitalTypes", connection);
			}
			finally
			{
				connection.Close();
			}
			return voResponse;
		}

		/// <summary>
		/// This method brings the capital data for a specific set of prompts
		/// </summary>
		public static DataSet GetCapitalData( DataSet dSessionSet, int iInputID, 
			int iLines, int iColumns, int iTree,
			int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, 
			int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
			int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate,
			bool bLoadAnnotations, SqlConnection connection )
		{
			//we avoid session's timeout
			KeepAlive( dSessionSet, connection );

			//we get the session identification
			decimal currentSession;
			int entityID;
			int userID;

			if( !ParseSessionSet( dSessionSet, out currentSession, out entityID, out userID ) )
			{
				currentSession = 0;
				entityID = 0;
				userID = -1;
			}

			//we use the default instance to create the SqlDataAdapter
			SqlDataAdapter da = new SqlDataAdapter();

			//here we set the query to get the information
			string sql = "p_pln.LookupCapitalData";
			
			//here we create the SqlCommand to get the information
			SqlCommand voCommand = new SqlCommand( sql, connection );
			voCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@input_def_id"].Value = iInputID;
			// This procedure names the entity parameter @entity, not @entity_id.
			voCommand.Parameters.Add("@entity", System.Data.SqlDbType.Int );
			voCommand.Parameters["@entity"].Value = entityID;
			voCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@user_id"].Value = userID;
			// The prompts map in order: prompt 0 to @seg0_id through prompt 10 to @seg10_id.
			voCommand.Parameters.Add("@seg0_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg0_id"].Value = iPrompt0;
			voCommand.Parameters.Add("@seg1_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg1_id"].Value = iPrompt1;
			voCommand.Parameters.Add("@seg2_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg2_id"].Value = iPrompt2;
			voCommand.Parameters.Add("@seg3_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg3_id"].Value = iPrompt3;
			voCommand.Parameters.Add("@seg4_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg4_id"].Value = iPrompt4;
			voCommand.Parameters.Add("@seg5_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg5_id"].Value = iPrompt5;
			voCommand.Parameters.Add("@seg6_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg6_id"].Value = iPrompt6;
			voCommand.Parameters.Add("@seg7_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg7_id"].Value = iPrompt7;
			voCommand.Parameters.Add("@seg8_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg8_id"].Value = iPrompt8;
			voCommand.Parameters.Add("@seg9_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg9_id"].Value = iPrompt9;
			voCommand.Parameters.Add("@seg10_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg10_id"].Value = iPrompt10;
			voCommand.Parameters.Add("@session_id", System.Data.SqlDbType.Decimal );
			voCommand.Parameters["@session_id"].Value = currentSession;
			voCommand.Parameters.Add("@runDate", System.Data.SqlDbType.Decimal );
			// Precision 38 with scale 15 keeps up to 15 fractional digits of runDate. A value with
			// more digits is rounded on send.
			voCommand.Parameters["@runDate"].Precision = 38;
			voCommand.Parameters["@runDate"].Scale = 15;
			voCommand.Parameters["@runDate"].Value = runDate;
			voCommand.CommandType = System.Data.CommandType.StoredProcedure;
			// A timeout of 0 lets the lookup run without a time limit, so a slow procedure blocks
			// the caller indefinitely.
			voCommand.CommandTimeout = 0;
			da.SelectCommand = voCommand;
			DataSet voResponse = new DataSet();
			da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				da.Fill( voResponse, InputCapitalItemsTableName );

				// Annotations are loaded only after the main fill succeeds. A failed fill skips
				// them, and Merge adds their tables next to the capital items.
				if( bLoadAnnotations )
				{
					DataSet input_annotations = GetInputAnnotations( dSessionSet, iInputID, runDate, connection );
					voResponse.Merge(input_annotations);
				}
			}
			catch( SqlException ex)
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "GetCapitalData", connection);
			}
			catch(ArgumentException ex )
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "GetCapitalData", connection);
			}
			catch(Exception ex)
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "GetCapitalData", connection);
			}
			finally
			{
				connection.Close();
			}
			return voResponse;
		}

		/// <summary>
		/// Reads custom input data the same way GetCapitalData reads capital data, into the custom
		/// data table. It accepts the same unused layout arguments, and on error it returns
		/// whatever was filled before the failure.
		/// </summary>
		public static DataSet GetCustomInputData( DataSet dSessionSet, int iInputID, 
			int iLines, int iColumns, int iTree,
			int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, 
			int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10,
			int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate,
			bool bLoadAnnotations, SqlConnection connection )
		{
			//we avoid session's timeout
			KeepAlive( dSessionSet, connection );

			//we get the session identification
			decimal currentSession;
			int entityID;
			int userID;

			if( !ParseSessionSet( dSessionSet, out currentSession, out entityID, out userID ) )
			{
				currentSession = 0;
				entityID = 0;
				userID = -1;
			}

			//we use the default instance to create the SqlDataAdapter
			SqlDataAdapter da = new SqlDataAdapter();

			//here we set the query to get the information
			string sql = "p_pln.LookupCustomInputData";
			
			//here we create the SqlCommand to get the information
			SqlCommand voCommand = new SqlCommand( sql, connection );
			voCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@input_def_id"].Value = iInputID;
			voCommand.Parameters.Add("@entity", System.Data.SqlDbType.Int );
			voCommand.Parameters["@entity"].Value = entityID;
			voCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@user_id"].Value = userID;
			voCommand.Parameters.Add("@seg0_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg0_id"].Value = iPrompt0;
			voCommand.Parameters.Add("@seg1_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg1_id"].Value = iPrompt1;
			voCommand.Parameters.Add("@seg2_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg2_id"].Value = iPrompt2;
			voCommand.Parameters.Add("@seg3_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg3_id"].Value = iPrompt3;
			voCommand.Parameters.Add("@seg4_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg4_id"].Value = iPrompt4;
			voCommand.Parameters.Add("@seg5_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg5_id"].Value = iPrompt5;
			voCommand.Parameters.Add("@seg6_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg6_id"].Value = iPrompt6;
			voCommand.Parameters.Add("@seg7_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg7_id"].Value = iPrompt7;
			voCommand.Parameters.Add("@seg8_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg8_id"].Value = iPrompt8;
			voCommand.Parameters.Add("@seg9_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg9_id"].Value = iPrompt9;
			voCommand.Parameters.Add("@seg10_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@seg10_id"].Value = iPrompt10;
			voCommand.Parameters.Add("@session_id", System.Data.SqlDbType.Decimal );
			voCommand.Parameters["@session_id"].Value = currentSession;
			voCommand.Parameters.Add("@runDate", System.Data.SqlDbType.Decimal );
			voCommand.Parameters["@runDate"].Precision = 38;
			voCommand.Parameters["@runDate"].Scale = 15;
			voCommand.Parameters["@runDate"].Value = runDate;
			voCommand.CommandType = System.Data.CommandType.StoredProcedure;
			// A timeout of 0 means no time limit here as well.
			voCommand.CommandTimeout = 0;
			da.SelectCommand = voCommand;
			DataSet voResponse = new DataSet();
			da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				da.Fill( voResponse, InputCustomDataTableName );

				if( bLoadAnnotations )
				{
					DataSet input_annotations = GetInputAnnotations( dSessionSet, iInputID, runDate, connection );
					voResponse.Merge(input_annotations);
				}
			}
			catch( SqlException ex)
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "GetCustomInputData", connection);
			}
			catch(ArgumentException ex )
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "GetCustomInputData", connection);
			}
			catch(Exception ex)
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "GetCustomInputData", connection);
			}
			finally
			{
				connection.Close();
			}
			return voResponse;
		}
		
		/// <summary>
		/// Returns how many hr_input rows of the current entity and input use the given pay grade.
		/// Any error is logged and then rethrown to the caller.
		/// </summary>
		public static int CheckPayGradeUsage( DataSet dSessionSet, Guid pgUID, int iInputID, SqlConnection connection )
		{
			int nRow = 0;
			//we avoid session's timeout
			KeepAlive( dSessionSet, connection );

			//we get the session identification
			decimal currentSession;
			int entityID;
			int userID;

			if( !ParseSessionSet( dSessionSet, out currentSession, out entityID, out userID ) )
			{
				currentSession = 0;
				entityID = 0;
				userID = -1;
			}

			//we use the default instance to create the SqlDataAdapter
			SqlDataAdapter da = new SqlDataAdapter();

			//here we set the query to get the information
			string sql = "select * from p_pln.hr_input where entity_id=@entity_id and input_def_id=@input_def_id and paygrade_uid=@paygrade_uid";
			
			//here we create the SqlCommand to get the information
			SqlCommand voCommand = new SqlCommand( sql, connection );
			voCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@input_def_id"].Value = iInputID;
			voCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int );
			voCommand.Parameters["@entity_id"].Value = entityID;
			voCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier );
			voCommand.Parameters["@paygrade_uid"].Value = pgUID;

			voCommand.CommandType = System.Data.CommandType.Text;
			da.SelectCommand = voCommand;
			DataSet voResponse = new DataSet();
			da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				da.Fill( voResponse, HRMasterTableName );
				// If the query returns no rows, the table is still created by Fill, so Rows.Count
				// yields 0.
				nRow = voResponse.Tables[ HRMasterTableName ].Rows.Count;
			}
			catch( SqlException ex)
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "CheckPayGradeUsage", connection);
				throw;
			}
			catch(ArgumentException ex )
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "CheckPayGradeUsage", connection);
				throw;
			}
			catch(Exception ex)
			{
				string exMessage = ex.Message;
				LogEvent( dSessionSet, sql, exMessage, "CheckPayGradeUsage", connection);
				throw;
			}
			finally
			{
				connection.Close();
			}
			return nRow;
		}
	}
}
