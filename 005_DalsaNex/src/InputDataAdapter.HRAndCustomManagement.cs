/*
 * Loads and saves HR and custom-input records for one input definition against SQL Server. Each
 * method that builds its own command first calls KeepAlive and ParseSessionSet to get the session
 * id, entity and login id, and falls back to 0, 0 and -1. Loads run stored procedures through
 * SqlDataAdapter.Fill. LoadHRData and LoadCustomData merge several of those results into one
 * DataSet and rename tables so the master list and the detail rows end up in separate tables.
 * Saves walk a save table row by row and pick delete, insert or update from each row's status
 * column; errors go to LogEvent, and the passed connection is closed in finally blocks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
using System.Web.Security;
using System.Web.UI;
using DorraTra;

namespace DalsaNex
{
	public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {  
		// Row status values sent with saved rows
		private enum SaveRowStatus
		{
			/// <summary>
			/// These numbers are compared with int.Parse of each saved row's "status" text. A row
			/// whose status is none of the values a given save method checks matches no branch and
			/// is skipped without any database call.
			/// </summary>
			Added    = 1,
			Modified = 2,
			Deleted  = 3
		}

		// ----------------------------------------------------------------
		// ADAPTERS
		// ----------------------------------------------------------------
		#region Public Methods
		/// <summary>Gets HR data for update</summary>
		public static DataSet GetHRDetailData(
			DataSet dSessionSet,	//:
			Guid    hr_uid,
			int     iInputID,	//:	Input id of the request
			int     iLines,	//:	Number of segments used for account 0=None,1,2,3,4
			int     iColumns,	//:	Number of segments used for Column 0=None,1,2,3,4
			int     iTree,	//:	Reporting tree id
			int     iPrompt0,
			int     iPrompt1,
			int     iPrompt2,
			int     iPrompt3,
			int     iPrompt4,
			int     iPrompt5,
			int     iPrompt6,
			int     iPrompt7,
			int     iPrompt8,
			int     iPrompt9,
			int     iPrompt10,
			int     iYear,	//: year used for display
			int     iPeriod,	//:	Period used for display
			int     iBook,	//:	Book of input
			int     iReverse,	//:	0=don't reverse, 1=reverse the credits
			int     iRounding,	//:	0=nearest, 1=UP, -1=down
			decimal runDate,
			bool    bLoadMaster,
			SqlConnection connection
			)
		{
			// Setup seesion parameters
			KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int     entity;
			int     login_id;

			// If the session set can't be parsed, the lookup still runs, using session 0, entity 0
			// and user -1 instead of stopping.
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity, out login_id))
			{
				sessionID = 0;
				entity    = 0;
				login_id  = -1;
			}
			// Setup the adapter
			SqlDataAdapter myAdapter = new SqlDataAdapter();
			// The procedure name also serves as the source text passed to LogEvent when the fill
			// fails.
			string strProcedure = "p_pln.LookupHRDetailRecords";
			SqlCommand myCommand = new SqlCommand(strProcedure, connection);

			myCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
			myCommand.Parameters["@input_def_id"].Value = iInputID;

			myCommand.Parameters.Add("@entity", SqlDbType.Int);
			myCommand.Parameters["@entity"].Value = entity;

			myCommand.Parameters.Add("@user_id", SqlDbType.Int);
			myCommand.Parameters["@user_id"].Value = login_id;

			// The eleven prompt values are sent in order as @seg0_id to @seg10_id, so iPrompt3
			// becomes @seg3_id.
			myCommand.Parameters.Add("@seg0_id", SqlDbType.Int);
			myCommand.Parameters["@seg0_id"].Value = iPrompt0;

			myCommand.Parameters.Add("@seg1_id", SqlDbType.Int);
			myCommand.Parameters["@seg1_id"].Value = iPrompt1;

			myCommand.Parameters.Add("@seg2_id", SqlDbType.Int);
			myCommand.Parameters["@seg2_id"].Value = iPrompt2;

			myCommand.Parameters.Add("@seg3_id", SqlDbType.Int);
			myCommand.Parameters["@seg3_id"].Value = iPrompt3;

			myCommand.Parameters.Add("@seg4_id", SqlDbType.Int);
			myCommand.Parameters["@seg4_id"].Value = iPrompt4;

			myCommand.Parameters.Add("@seg5_id", SqlDbType.Int);
			myCommand.Parameters["@seg5_id"].Value = iPrompt5;

			myCommand.Parameters.Add("@seg6_id", SqlDbType.Int);
			myCommand.Parameters["@seg6_id"].Value = iPrompt6;

			myCommand.Parameters.Add("@seg7_id", SqlDbType.Int);
			myCommand.Parameters["@seg7_id"].Value = iPrompt7;

			myCommand.Parameters.Add("@seg8_id", SqlDbType.Int);
			myCommand.Parameters["@seg8_id"].Value = iPrompt8;

			myCommand.Parameters.Add("@seg9_id", SqlDbType.Int);
			myCommand.Parameters["@seg9_id"].Value = iPrompt9;

			myCommand.Parameters.Add("@seg10_id", SqlDbType.Int);
			myCommand.Parameters["@seg10_id"].Value = iPrompt10;

			myCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
			myCommand.Parameters["@session_id"].Value = sessionID;

			myCommand.Parameters.Add("@runDate", SqlDbType.Decimal);

			// Precision 38 and scale 15 are set explicitly so the run date keeps up to 15
			// fractional digits when it is sent as a decimal.
			myCommand.Parameters["@runDate"].Precision = 38;
			myCommand.Parameters["@runDate"].Scale     = 15;
			myCommand.Parameters["@runDate"].Value     = runDate;

			myCommand.Parameters.Add("@hr_uid", SqlDbType.UniqueIdentifier);
			myCommand.Parameters["@hr_uid"].Value = hr_uid;

			
			// The boolean is sent as a smallint flag: true becomes 1 and false becomes 0.
			myCommand.Parameters.Add("@is_master", SqlDbType.SmallInt);
			int isMaster = 0;
			if(bLoadMaster)
				isMaster = 1;

			myCommand.Parameters["@is_master"].Value = isMaster;

			myCommand.CommandType = CommandType.StoredProcedure;
			// A CommandTimeout of 0 lets the procedure run with no time limit.
			myCommand.CommandTimeout = 0;

			myAdapter.SelectCommand = myCommand;
			// Run the adapter
			DataSet dataSet = new DataSet();
			// AddWithKey also brings primary-key information into the filled table, which later
			// DataSet.Merge calls use to match rows.
			myAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			try
			{
				// The result table name depends on the flag: HRMasterTableName when loading the
				// master and InputHRItemsTableName otherwise. LoadHRData relies on this when it
				// renames tables.
				if(bLoadMaster)
					myAdapter.Fill(dataSet, HRMasterTableName);
				else
					myAdapter.Fill(dataSet, InputHRItemsTableName);
			}
			catch(SqlException ex)
			{
				// Every failure is logged and then swallowed. The caller still gets a DataSet, but
				// the target table may be missing or only partly filled.
				string str_error = ex.Message;
				LogEvent(dSessionSet, strProcedure, str_error, "GetHRDetailData", connection);
			}
			catch (ArgumentException ex)
			{
				string str_error = ex.Message;
				LogEvent(dSessionSet, strProcedure, str_error, "GetHRDetailData", connection);
			}
			catch (Exception ex)
			{
				string str_error = ex.Message;
				LogEvent(dSessionSet,strProcedure,str_error,"GetHRDetailData",connection);
			}
			finally
			{
				// The connection is closed even if the caller opened it before the call.
				connection.Close();
			}
			// Return result
			return dataSet;
		}

		/// <summary>
		/// Returns a new, empty DataSet in every case. Its real effect is the database writes, made
		/// either row by row through p_pln.SaveHRManagement or through SaveHRData and
		/// SaveHRPeriodData.
		/// </summary>
		public static DataSet SaveHRManagement(
			DataSet dSessionSet,
			DataSet dSave,
			bool    bRecalc,
			bool bMaster,
			int iInputDef,
			SqlConnection connection
			)
		{
			DataSet returnDataSet = new DataSet();

			// Setup seesion parameters
			KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int     entity;
			int     login_id;

			if (!ParseSessionSet(dSessionSet, out sessionID, out entity, out login_id))
			{
				sessionID = 0;
				entity    = 0;
				login_id  = -1;
			}
			// Setup the adapter
			SqlDataAdapter myAdapter = new SqlDataAdapter();

			String sql;

			myAdapter = new SqlDataAdapter();

			// Master saves go straight to the stored procedure, one ExecuteNonQuery per row. The
			// parameters are declared once here and only their values change from row to row.
			if(bMaster)
			{
				string strProcedure;

				// The same procedure text serves as the command text and as the source name in the
				// logs below.
				sql = strProcedure = "p_pln.SaveHRManagement";

				myAdapter.UpdateCommand = new SqlCommand(sql, connection);
				myAdapter.UpdateCommand.CommandType = CommandType.StoredProcedure;

				myAdapter.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
				myAdapter.UpdateCommand.Parameters.Add("@emp_id", SqlDbType.NVarChar,250);
				myAdapter.UpdateCommand.Parameters.Add("@name", SqlDbType.NVarChar,100);
				myAdapter.UpdateCommand.Parameters.Add("@start_date", SqlDbType.NVarChar,250);
				myAdapter.UpdateCommand.Parameters.Add("@user_id", SqlDbType.Int);
				myAdapter.UpdateCommand.Parameters.Add("@default_hr_uid", SqlDbType.UniqueIdentifier);
				myAdapter.UpdateCommand.Parameters.Add("@years_of_service", SqlDbType.Int);
				myAdapter.UpdateCommand.Parameters.Add("@inactive", SqlDbType.SmallInt);
				myAdapter.UpdateCommand.Parameters.Add("@return_val", SqlDbType.Int);
				myAdapter.UpdateCommand.Parameters.Add("@iStatus", SqlDbType.SmallInt);

				myAdapter.UpdateCommand.Parameters["@return_val"].Value	    =	0;
				myAdapter.UpdateCommand.Parameters["@return_val"].Direction	=	ParameterDirection.Output;    

				int result;
				result = 0;

				// Each row is handled on its own. A failing row is logged and the loop moves on,
				// so rows already sent stay written.
				foreach (DataRow row in dSave.Tables[InputSaveHRDataTable].Rows)
				{
					try
					{
						// A status that isn't numeric text, including an empty or DBNull value,
						// makes int.Parse throw; the catch below logs it. Added rows (status 1)
						// match neither branch and are not sent.
						if(int.Parse(row["status"].ToString()) == (int) SaveRowStatus.Deleted)
						{
							myAdapter.UpdateCommand.CommandText = sql;

							myAdapter.UpdateCommand.Parameters["@entity_id"].Value  =   entity;
							myAdapter.UpdateCommand.Parameters["@emp_id"].Value  =   new SqlString(row["emp_id"].ToString());
							myAdapter.UpdateCommand.Parameters["@name"].Value  =   new SqlString(row["name"].ToString());
							myAdapter.UpdateCommand.Parameters["@start_date"].Value  =   new SqlString(row["start_date"].ToString());

							// SqlGuid.Parse needs the master HR uid column to hold GUID text;
							// anything else throws, and the row is logged and skipped.
							myAdapter.UpdateCommand.Parameters["@default_hr_uid"].Value = SqlGuid.Parse(row[InputSaveMasterHRUIDField].ToString()); 
							myAdapter.UpdateCommand.Parameters["@user_id"].Value        = login_id;
							myAdapter.UpdateCommand.Parameters["@years_of_service"].Value      = SqlInt32.Parse(row["years_of_service"].ToString()); ;
							myAdapter.UpdateCommand.Parameters["@inactive"].Value       = 	SqlInt16.Parse(row["inactive"].ToString()); ;
							// The Deleted and Modified branches send the same fields. Only
							// @iStatus differs, and the procedure uses it to decide whether to
							// delete or update.
							myAdapter.UpdateCommand.Parameters["@iStatus"].Value       = (int)SaveRowStatus.Deleted;

							// Execute the procedure
							myAdapter.UpdateCommand.Connection = connection;

							// The finally block closes the connection after every row, so it is
							// reopened here for each row that reaches execution.
							if (myAdapter.UpdateCommand.Connection.State !=  ConnectionState.Open)
							{
								myAdapter.UpdateCommand.Connection.Open();
							}
							result += myAdapter.UpdateCommand.ExecuteNonQuery();
						}
						else if(int.Parse(row["status"].ToString()) == (int) SaveRowStatus.Modified)
						{
							myAdapter.UpdateCommand.CommandText = sql;

							myAdapter.UpdateCommand.Parameters["@entity_id"].Value  =   entity;
							myAdapter.UpdateCommand.Parameters["@emp_id"].Value  =   new SqlString(row["emp_id"].ToString());
							myAdapter.UpdateCommand.Parameters["@name"].Value  =   new SqlString(row["name"].ToString());
							myAdapter.UpdateCommand.Parameters["@start_date"].Value  =   new SqlString(row["start_date"].ToString());


							myAdapter.UpdateCommand.Parameters["@default_hr_uid"].Value = SqlGuid.Parse(row[InputSaveMasterHRUIDField].ToString()); 
							myAdapter.UpdateCommand.Parameters["@user_id"].Value        = login_id;
							myAdapter.UpdateCommand.Parameters["@years_of_service"].Value      = SqlInt32.Parse(row["years_of_service"].ToString()); ;
							myAdapter.UpdateCommand.Parameters["@inactive"].Value       = 	SqlInt16.Parse(row["inactive"].ToString()); ;
							myAdapter.UpdateCommand.Parameters["@iStatus"].Value       = (int)SaveRowStatus.Modified;

							// Execute the procedure
							myAdapter.UpdateCommand.Connection = connection;

							if (myAdapter.UpdateCommand.Connection.State !=  ConnectionState.Open)
							{
								myAdapter.UpdateCommand.Connection.Open();
							}
							result += myAdapter.UpdateCommand.ExecuteNonQuery();
						}
					}
					catch (SqlException ex)
					{
						// Errors are tagged "SaveHRData" in the log and are not rethrown, so
						// callers get no sign of a failed row.
						string str_error= ex.Message;
						LogEvent(dSessionSet,strProcedure,str_error,"SaveHRData",connection);
					}
					catch (ArgumentException ex )
					{
						string str_error = ex.Message;
						LogEvent(dSessionSet,strProcedure,str_error,"SaveHRData",connection);
					}
					catch (Exception ex)
					{
						string str_error = ex.Message;
						LogEvent(dSessionSet,strProcedure,str_error,"SaveHRData",connection);
					}
					finally
					{
						// Closing here runs after every row, whether it succeeded, failed or was
						// skipped.
						connection.Close();
					}
				}
			}
			else
			{
				// Non-master saves pass the whole save set to the detail save and then the period
				// save, both for the same input definition and with a null second argument.
				SaveHRData(dSessionSet, null, dSave, iInputDef, true, connection);
				SaveHRPeriodData(dSessionSet, null, dSave, iInputDef, true, connection);
			}
			// Return result
			return returnDataSet;
		}

		/// <summary>Saves Custom data for update</summary>	
		public static void SaveCustomManagement(
			DataSet dSessionSet,
			DataSet dSave,
			bool    bRecalc,
			bool bMaster,
			int iInputDef,
			SqlConnection connection
			)
		{
			// Setup seesion parameters
			KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int     entity;
			int     login_id;
			// Same session fallback as the load methods: entity 0 and user -1 are used when the
			// session set can't be parsed.
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity, out login_id))
			{
				sessionID = 0;
				entity    = 0;
				login_id  = -1;
			}

			SqlDataAdapter myAdapter = new SqlDataAdapter();

			// The delete matches only entity, input definition and custom id, so every
			// custom_input row sharing that custom id is removed, whatever its value uid.
			string deleteSQL = "delete p_pln.custom_input where entity_id=@entity_id and input_def_id=@input_def_id and custom_id=@custom_id";

			string insertSQL = "insert into p_pln.custom_input(entity_id,input_def_id,custom_id,name,label";

			// Builds eleven segment column names with a two-digit suffix. For example, iloop 0
			// gives segment_id00, iloop 9 gives segment_id09 and iloop 10 gives segment_id10,
			// because the "0" pad is added only below 10.
			for (int iloop=0;iloop<11;iloop++)
			{
				insertSQL += ",segment_id";

				if (iloop<10)
				{
					insertSQL += "0";
				}
				insertSQL += iloop.ToString();
			}


			insertSQL += ",start_per,end_per,year,cstm_type_uid,cstm_value_uid,units,information1,information2,rates) ";
			insertSQL += "values(@entity_id,@input_def_id,@custom_id,@name,@label";

			// Value placeholders have no padding, @seg0 to @seg10, and line up by position with
			// segment_id00 to segment_id10.
			for (int iloop=0;iloop<11;iloop++)
			{
				insertSQL += ",@seg";
				insertSQL += iloop.ToString();
			} 


			insertSQL += ",@start_per,@end_per,@year,@cstm_type_uid,@cstm_value_uid,@units,@information1,@information2,@rates)";


			string updateSQL = "update p_pln.custom_input set name=@name,label=@label";

			// Pairs each padded column with its unpadded parameter. For example, iloop 3 appends
			// ",segment_id03=@seg3".
			for (int iloop=0;iloop<11;iloop++)
			{
				updateSQL += ",segment_id";

				if (iloop<10)
				{
					updateSQL += "0";
				}
				updateSQL += iloop.ToString();
				updateSQL += "=@seg";
				updateSQL += iloop.ToString();
			}

			updateSQL += ",start_per=@start_per,end_per=@end_per,year=@year,cstm_type_uid=@cstm_type_uid,units=@units,rates=@rates,information1=@information1,information2=@information2";
			// The update is keyed on input definition, custom id and value uid, so it never
			// changes cstm_value_uid. The @entity_id parameter is bound but doesn't appear in this
			// text.
			updateSQL += " where input_def_id=@input_def_id and custom_id=@custom_id and cstm_value_uid=@cstm_value_uid";
 
			// Holds the text of the command last chosen, so a logged failure shows which statement
			// was involved.
			string sql = "";

			myAdapter.DeleteCommand = new SqlCommand(deleteSQL, connection);
			myAdapter.UpdateCommand = new SqlCommand(updateSQL, connection);
			myAdapter.InsertCommand = new SqlCommand(insertSQL, connection);

			// One-shot flags: each command's parameters are added the first time a row of that
			// kind appears and reused for later rows. createParams belongs to the delete command.
			int createParams = 0;
			int updateParams = 0;
			int insertParams = 0;
			int result = 0; 
			Exception failure = null;

			// Rows are handled one at a time with no transaction; a failing row is logged under
			// the text of the command it was using and the loop continues. The failure is raised
			// to the caller after the last row.
			foreach (DataRow row in dSave.Tables[InputSaveCustomEntryDetailTableName].Rows)
			{
				try
				{
					// The status is parsed before sql is set. If it is unreadable, the log entry
					// carries the previous row's statement, or an empty string for the first row.
					if(int.Parse(row["status"].ToString()) == (int) SaveRowStatus.Deleted)
					{
						sql = myAdapter.DeleteCommand.CommandText = deleteSQL;

						if (createParams == 0) 
						{
							myAdapter.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							myAdapter.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
							myAdapter.DeleteCommand.Parameters.Add("@custom_id", SqlDbType.UniqueIdentifier);
							createParams++;
						}

						// The custom id column must hold GUID text; anything else throws, and the
						// row is logged and skipped.
						myAdapter.DeleteCommand.Parameters["@custom_id"].Value =  SqlGuid.Parse(row[InputSaveCustomUniqueID].ToString());
											
						myAdapter.DeleteCommand.Parameters["@entity_id"].Value     = entity;						
						myAdapter.DeleteCommand.Parameters["@input_def_id"].Value     = iInputDef;

						myAdapter.DeleteCommand.Connection = connection;

						if (myAdapter.DeleteCommand.Connection.State !=  ConnectionState.Open)
						{
							myAdapter.DeleteCommand.Connection.Open();
						}
						result += myAdapter.DeleteCommand.ExecuteNonQuery();

						// One activity entry is written per deleted row, with the status code 3 as
						// its detail.
						LogActivity(dSessionSet, "Save Custom Management", (int) SaveRowStatus.Deleted, connection, false);
					} else if(int.Parse(row["status"].ToString()) == (int) SaveRowStatus.Added)	// Added rows
					{
						sql = myAdapter.InsertCommand.CommandText = insertSQL;

						if (insertParams == 0) 
						{
							myAdapter.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							myAdapter.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
							myAdapter.InsertCommand.Parameters.Add("@custom_id", SqlDbType.UniqueIdentifier);
							myAdapter.InsertCommand.Parameters.Add("@cstm_type_uid", SqlDbType.UniqueIdentifier);
							myAdapter.InsertCommand.Parameters.Add("@cstm_value_uid", SqlDbType.UniqueIdentifier);
							myAdapter.InsertCommand.Parameters.Add("@name", SqlDbType.NVarChar,24);
							myAdapter.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar,80);
							myAdapter.InsertCommand.Parameters.Add("@information1", SqlDbType.NVarChar,100);
							myAdapter.InsertCommand.Parameters.Add("@information2", SqlDbType.NVarChar,100);
							myAdapter.InsertCommand.Parameters.Add("@units", SqlDbType.Decimal);
							myAdapter.InsertCommand.Parameters.Add("@rates", SqlDbType.Decimal);
							myAdapter.InsertCommand.Parameters.Add("@start_per", SqlDbType.Int);
							myAdapter.InsertCommand.Parameters.Add("@end_per", SqlDbType.Int);
							myAdapter.InsertCommand.Parameters.Add("@year", SqlDbType.Int);


							// Declares @seg0 to @seg10 as ints to match the placeholders built
							// into insertSQL.
							for (int iloop=0;iloop<11;iloop++)
							{
								string resultValue="@seg"+iloop.ToString();
								myAdapter.InsertCommand.Parameters.Add(resultValue,SqlDbType.Int);
							}

							insertParams++;
						}


						myAdapter.InsertCommand.Parameters["@entity_id"].Value     = entity;						
						myAdapter.InsertCommand.Parameters["@input_def_id"].Value     = iInputDef;
						myAdapter.InsertCommand.Parameters["@custom_id"].Value = SqlGuid.Parse(row[InputSaveCustomUniqueID].ToString()); 
						myAdapter.InsertCommand.Parameters["@cstm_type_uid"].Value       = SqlGuid.Parse(row[InputSaveCustomTypeUID].ToString()); 
						myAdapter.InsertCommand.Parameters["@cstm_value_uid"].Value       = SqlGuid.Parse(row[InputSaveCustomRateFieldUID].ToString()); 
						myAdapter.InsertCommand.Parameters["@name"].Value        = new SqlString(row["name"].ToString());
						myAdapter.InsertCommand.Parameters["@label"].Value        =  new SqlString(row["label"].ToString());
						myAdapter.InsertCommand.Parameters["@information1"].Value   = new SqlString(row["information1"].ToString());
						myAdapter.InsertCommand.Parameters["@information2"].Value  = new SqlString(row["information2"].ToString());		
						myAdapter.InsertCommand.Parameters["@start_per"].Value   = SqlInt32.Parse(row["start_per"].ToString());
						myAdapter.InsertCommand.Parameters["@end_per"].Value    = SqlInt32.Parse(row["end_per"].ToString());		
						// Rates and units come from the configured rate-value and count columns
						// and must parse as decimals, or the row fails.
						myAdapter.InsertCommand.Parameters["@rates"].Value     = SqlDecimal.Parse(row[InputSaveCustomRateFieldValue].ToString()); 		
						myAdapter.InsertCommand.Parameters["@units"].Value     = SqlDecimal.Parse(row[InputSaveCustomCount].ToString()); 		
						myAdapter.InsertCommand.Parameters["@year"].Value       = SqlInt32.Parse(row["year"].ToString());						



						// Reads the row's padded segment columns. For example, iloop 3 fills @seg3
						// from InputScreenCustomSegmentSegmentField + "03", and iloop 10 reads the
						// suffix "10".
						for (int iloop=0;iloop<11;iloop++)
						{
							string prmValue="@seg"+iloop.ToString();
							string resultValue=InputScreenCustomSegmentSegmentField;

							if (iloop<10)
							{
								resultValue += "0";
							}

							resultValue += iloop.ToString();
							// An empty or DBNull segment value becomes empty text, which
							// SqlInt32.Parse rejects, so the whole row is skipped.
							myAdapter.InsertCommand.Parameters[prmValue].Value = SqlInt32.Parse(row[resultValue].ToString());
						}

						//  execute the insert procedur
						myAdapter.InsertCommand.Connection = connection;

						// The connection was closed in the previous row's finally block, so it is
						// reopened before each execute.
						if (myAdapter.InsertCommand.Connection.State !=  ConnectionState.Open)
						{
							myAdapter.InsertCommand.Connection.Open();
						}
						result += myAdapter.InsertCommand.ExecuteNonQuery();

						// One activity entry per inserted row, with status code 1.
						LogActivity(dSessionSet, "Save Custom Management", (int) SaveRowStatus.Added, connection, false);
					}
					else if(int.Parse(row["status"].ToString()) == (int) SaveRowStatus.Modified)
					{
						sql = myAdapter.UpdateCommand.CommandText = updateSQL;

						if (updateParams == 0) 
						{
							myAdapter.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							myAdapter.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
							myAdapter.UpdateCommand.Parameters.Add("@custom_id", SqlDbType.UniqueIdentifier);
							myAdapter.UpdateCommand.Parameters.Add("@cstm_type_uid", SqlDbType.UniqueIdentifier);
							myAdapter.UpdateCommand.Parameters.Add("@cstm_value_uid", SqlDbType.UniqueIdentifier);
							myAdapter.UpdateCommand.Parameters.Add("@name", SqlDbType.NVarChar,24);
							myAdapter.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar,80);
							myAdapter.UpdateCommand.Parameters.Add("@information1", SqlDbType.NVarChar,100);
							myAdapter.UpdateCommand.Parameters.Add("@information2", SqlDbType.NVarChar,100);
							myAdapter.UpdateCommand.Parameters.Add("@units", SqlDbType.Decimal);
							myAdapter.UpdateCommand.Parameters.Add("@rates", SqlDbType.Decimal);
							myAdapter.UpdateCommand.Parameters.Add("@start_per", SqlDbType.Int);
							myAdapter.UpdateCommand.Parameters.Add("@end_per", SqlDbType.Int);
							myAdapter.UpdateCommand.Parameters.Add("@year", SqlDbType.Int);


							for (int iloop=0;iloop<11;iloop++)
							{
								string resultValue="@seg"+iloop.ToString();
								myAdapter.UpdateCommand.Parameters.Add(resultValue,SqlDbType.Int);
							}

							updateParams++;
						}


						myAdapter.UpdateCommand.Parameters["@entity_id"].Value     = entity;						
						myAdapter.UpdateCommand.Parameters["@input_def_id"].Value     = iInputDef;
						// The values bound here for custom id and cstm_value_uid pick the row to
						// change; name, label, segments, periods, year, type, units, rates and
						// information texts are overwritten.
						myAdapter.UpdateCommand.Parameters["@custom_id"].Value = SqlGuid.Parse(row[InputSaveCustomUniqueID].ToString()); 
						myAdapter.UpdateCommand.Parameters["@cstm_type_uid"].Value       = SqlGuid.Parse(row[InputSaveCustomTypeUID].ToString()); 
						myAdapter.UpdateCommand.Parameters["@cstm_value_uid"].Value       = SqlGuid.Parse(row[InputSaveCustomRateFieldUID].ToString()); 
						myAdapter.UpdateCommand.Parameters["@name"].Value        = new SqlString(row["name"].ToString());
						myAdapter.UpdateCommand.Parameters["@label"].Value        = new SqlString(row["label"].ToString());
						myAdapter.UpdateCommand.Parameters["@information1"].Value   = new SqlString(row["information1"].ToString());
						myAdapter.UpdateCommand.Parameters["@information2"].Value  = new SqlString(row["information2"].ToString())      ;		
						myAdapter.UpdateCommand.Parameters["@start_per"].Value   = SqlInt32.Parse(row["start_per"].ToString());
						myAdapter.UpdateCommand.Parameters["@end_per"].Value    = SqlInt32.Parse(row["end_per"].ToString()) ;		
						myAdapter.UpdateCommand.Parameters["@rates"].Value     = SqlDecimal.Parse(row[InputSaveCustomRateFieldValue].ToString())  ;		
						myAdapter.UpdateCommand.Parameters["@units"].Value     = SqlDecimal.Parse(row[InputSaveCustomCount].ToString()) ;		
						myAdapter.UpdateCommand.Parameters["@year"].Value       = SqlInt32.Parse(row["year"].ToString());						



						for (int iloop=0;iloop<11;iloop++)
						{
							string prmValue="@seg"+iloop.ToString();
							string resultValue=InputScreenCustomSegmentSegmentField;

							if (iloop<10)
							{
								resultValue += "0";
							}

							resultValue += iloop.ToString();
							myAdapter.UpdateCommand.Parameters[prmValue].Value = SqlInt32.Parse(row[resultValue].ToString());
						}

						//  execute the update
						myAdapter.UpdateCommand.Connection = connection;

						if (myAdapter.UpdateCommand.Connection.State !=  ConnectionState.Open)
						{
							myAdapter.UpdateCommand.Connection.Open();
						}
						result += myAdapter.UpdateCommand.ExecuteNonQuery();

						// One activity entry per updated row, with status code 2.
						LogActivity(dSessionSet, "Save Custom Management", (int) SaveRowStatus.Modified, connection, false);
					}
				}
				catch (SqlException ex)
				{
					string str_error = ex.Message;
					LogEvent(dSessionSet,sql,str_error,"SaveCustomManagement",connection);
					// Each failure replaces the one held before, so only the last exception
					// survives the loop; earlier ones exist only in the log.
					failure = ex;
				}
				catch (ArgumentException ex)
				{
					string str_error = ex.Message;
					LogEvent(dSessionSet,sql,str_error,"SaveCustomManagement",connection);
					failure = ex;
				}
				catch (Exception ex)
				{
					string str_error = ex.Message;
					LogEvent(dSessionSet,sql,str_error,"SaveCustomManagement",connection);
					failure = ex;
				}
				finally
				{
					// The connection is closed after every row, successful or not.
					connection.Close();
				}
			}
			// The held exception is thrown only after all rows have been tried, so rows that
			// succeeded stay committed.
			if (failure != null)
				throw failure;
		}

		/// <summary>Loads data tabel of current HR matrix for an Input ID</summary>
		public static DataSet LoadHRData(
			DataSet dSessionSet,
			int     iInputID,	
			int     iLines,	
			int     iColumns,	
			int     iTree,	
			int     iPrompt0,
			int     iPrompt1,
			int     iPrompt2,
			int     iPrompt3,
			int     iPrompt4,
			int     iPrompt5,
			int     iPrompt6,
			int     iPrompt7,
			int     iPrompt8,
			int     iPrompt9,
			int     iPrompt10,
			int     iYear,	
			int     iPeriod,	
			int     iBook,	
			int     iReverse,	
			int     iRounding,
			decimal runDate,
			bool bLoadMaster,	
			SqlConnection connection
			)
		{	
			// Create return dataset
			DataSet result = new DataSet();

			// Get input annotations  
			DataSet inputAnnotations;
			// Annotations go in first, so later merges add to or match against those tables.
			inputAnnotations = GetInputAnnotations(dSessionSet, iInputID,   runDate, connection);

			result.Merge(inputAnnotations);

			// Get list of HR info
			DataSet hrMaster;

			// The master list is fetched with the same prompts, period settings and run date as
			// the detail fetch below.
			hrMaster = GetHRMasterData(dSessionSet, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6 , iPrompt7 , iPrompt8 , iPrompt9 , iPrompt10, iYear,iPeriod,iBook,iReverse,iRounding,  runDate, bLoadMaster, connection);

			result.Merge(hrMaster);

			// Without the master flag, the master fetch returns its rows as InputHRItemsTableName.
			// They are renamed to HRMasterTableName before the detail merge so the detail rows
			// don't merge into the same table.
			if(!bLoadMaster)
				result.Tables[InputHRItemsTableName].TableName = HRMasterTableName;

			// Get list of HR info
			DataSet hrInfo;
			
			// Guid.Empty is sent as @hr_uid for this detail lookup instead of one HR record's id.
			hrInfo   = GetHRDetailData(dSessionSet, Guid.Empty, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6 , iPrompt7 , iPrompt8 , iPrompt9 , iPrompt10, iYear,iPeriod,iBook,iReverse,iRounding,  runDate, bLoadMaster, connection);

			// With the master flag, GetHRDetailData fills HRMasterTableName, so it is renamed to
			// the items table before merging. Either way, detail ends up in InputHRItemsTableName.
			// The rename needs that table to exist, which holds only when the fill succeeded.
			if(bLoadMaster)
				hrInfo.Tables[HRMasterTableName].TableName = InputHRItemsTableName;

			// After this merge the result holds the annotations, the master list under
			// HRMasterTableName and the detail rows under InputHRItemsTableName.
			result.Merge(hrInfo);

			return result;
		}

		/// <summary>Gets the list of employees that can be added for an Input ID</summary>
		public static DataSet GetHREmployeeList(DataSet dSessionSet, int iInput, SqlConnection connection)
		{
			// Setup seesion parameters
			KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int     entity;
			int     login_id;
			// Same fallback as elsewhere: entity 0 is sent when the session set can't be parsed.
			if (!ParseSessionSet(dSessionSet, out sessionID, out entity, out login_id))
			{
				sessionID = 0;
				entity    = 0;
				login_id  = -1;
			}

			// Setup the adapter
			SqlDataAdapter myAdapter = new SqlDataAdapter();
			// Only the entity and input definition are sent; the procedure returns the employees
			// that can still be added.
			string strProcedure = "p_pln.GetEmployeeAddList";
			SqlCommand myCommand = new SqlCommand(strProcedure, connection);

			myCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			myCommand.Parameters["@entity_id"].Value = entity;
			myCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
			myCommand.Parameters["@input_def_id"].Value = iInput;


			myCommand.CommandType = CommandType.StoredProcedure;
			myCommand.CommandTimeout = 0;

			myAdapter.SelectCommand = myCommand;
			// Run the adapter
			DataSet dataSet = new DataSet();
			myAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			try
			{
				// The list lands under InputHRItemsTableName, the same name LoadHRData uses for
				// detail rows, so merging the two would combine them.
				myAdapter.Fill(dataSet, InputHRItemsTableName);
			}
			catch(SqlException ex)
			{
				// Failures are logged and swallowed; the caller may get an empty DataSet.
				string str_error = ex.Message;
				LogEvent(dSessionSet, strProcedure, str_error, "GetHREmployeeList", connection);
			}
			catch (ArgumentException ex)
			{
				string str_error = ex.Message;
				LogEvent(dSessionSet, strProcedure, str_error, "GetHREmployeeList", connection);
			}
			catch (Exception ex)
			{
				string str_error = ex.Message;
				LogEvent(dSessionSet,strProcedure,str_error,"GetHREmployeeList",connection);
			}
			finally
			{
				connection.Close();
			}
			// Return result
			return dataSet;
		}



		/// <summary>Loads Custom data for update</summary>	
		public static DataSet LoadCustomData(
			DataSet dSessionSet,
			int     iInputID,
			int     iLines,
			int     iColumns,
			int     iTree,
			int     iPrompt0,
			int     iPrompt1,
			int     iPrompt2,
			int     iPrompt3,
			int     iPrompt4,
			int     iPrompt5,
			int     iPrompt6,
			int     iPrompt7,
			int     iPrompt8,
			int     iPrompt9,
			int     iPrompt10,			
			int     iYear,
			int     iPeriod,
			int     iBook,
			int     iReverse,
			int     iRounding,
			decimal runDate,
			bool    bLoadMaster,
			SqlConnection connection
			)
		{
			// Create return dataset
			DataSet result = new DataSet();

			// Get input annotations  
			DataSet inputAnnotations;
			// Annotations are merged first, then the custom input rows, then the optional info
			// lists.
			inputAnnotations = GetInputAnnotations(dSessionSet, iInputID,   runDate, connection);

			result.Merge(inputAnnotations);

			// Get custom input data
			DataSet customData;
			
			// All prompts, period settings, run date and the master flag are passed straight
			// through to the custom data fetch.
			customData   = GetCustomInputData (dSessionSet, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6 , iPrompt7 , iPrompt8 , iPrompt9 , iPrompt10, iYear, iPeriod,   iBook,  iReverse,  iRounding,  runDate,  bLoadMaster, connection);

            result.Merge(customData);

            // Get info lists
            DataSet ds_info_lists = GetCustomInfoLists(dSessionSet, iInputID, -1, connection);
            // The info lists are fetched with -1 as their middle argument and merged only when at
            // least one table came back; otherwise the result holds just annotations and custom
            // data.
            if (ds_info_lists.Tables.Count > 0)
            { 
                result.Merge(ds_info_lists);
            }

			// No table renaming is done here, unlike LoadHRData; table names come as the fetch
			// methods produced them.
			return result;
		}

		#endregion
	}
}
