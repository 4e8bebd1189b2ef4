using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;

namespace DalsaNex
{
	/// <summary>
	/// Static data access for input screens: saving and posting line items, storing and clearing
	/// input visibility, and loading the pay grade, pay type, benefit and custom entry tables. Each
	/// public method refreshes the session with KeepAlive first, logs any exception through
	/// LogEvent instead of rethrowing it, and closes the connection it was given before returning.
	/// </summary>
	public sealed partial class InputDataAdapter : GarvizaDataAdapter
	{
		// supporting names for different tables used for Input Processing

		// supporting strings for input Line Integration

		#region Saving of Line Item Contents

		// supporting table and field names for input custom parameters
		
		/// <summary>
		/// this method receives a dataset from the input save screen,
		/// stores the line items in the 'period_data_holding' table and posts them as a batch
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="dOptionsSet">dataset containing screen integration setting values</param>
		/// <param name="dInput">contains line item records to be saved</param>
		/// <param name="iInput">the input ID of the input the items belong to</param>
		/// <param name="bHist">when true, the data saved is HISTORIC data</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>0 in event of successful transaction, otherwise an integration error code</returns>
		public static int SaveLineItems(DataSet dSessionSet, DataSet dOptionsSet, DataSet dInput, 
			int iInput, bool bHist, 
			SqlConnection connection)
		{
			int iRetValue = 0;

			// An empty line item table returns IntegrationNoData before the session is touched or
			// anything is written.
			if (dInput.Tables[InputSaveLineItemsDataTable].Rows.Count == 0)
				return IntegrationNoData;

			KeepAlive(dSessionSet, connection);

			decimal decSessionID;
			int iEntityID;
			int iUserID;
			// When the session set cannot be parsed, rows are still written, with entity 0 and
			// user -1.
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			// The column list and the value list are built in parallel and matched by position.
			// Every column added to strSQL needs a value at the same place in strValues.
			// data_type_code is always written as the literal 1.
			String strSQL = "insert into period_data_holding (entity_id,user_id";
			strSQL += ",extra_string_00,extra_string_01,upid,extra_int_01,data_type_code";
			String strValues = ",integration_type) values( @entity,@user_id";
			strValues += ",@line_id,@line_label,@line_item_id,@status_flag,1";

			SqlDataAdapter myCommand = new SqlDataAdapter();
			// The command is created with only part of the statement. Its CommandText is replaced
			// with the finished statement inside the try block, after the value list has been
			// joined on.
			SqlCommand cmdPostLines = new SqlCommand(strSQL, connection);
			int iResult = 0;

			strSQL += ",gl_book_code,period,year,amount,currency_code,gl_seg00,gl_seg01,gl_seg02,gl_seg03,gl_seg04,gl_seg05,gl_seg06,gl_seg07,gl_seg08,gl_seg09,gl_seg10";
			strSQL += ",prospero_book_code_id,prospero_seg00_id,prospero_seg01_id,prospero_seg02_id,prospero_seg03_id,prospero_seg04_id,prospero_seg05_id,prospero_seg06_id,prospero_seg07_id,prospero_seg08_id,prospero_seg09_id,prospero_seg10_id";
			strValues += ",@gl_book_code,@period,@year,@amount,@currency_code,@segment_code00,@segment_code01,@segment_code02,@segment_code03,@segment_code04,@segment_code05,@segment_code06,@segment_code07,@segment_code08,@segment_code09,@segment_code10";
			strValues += ",@garviza_book_code,@segment_id00,@segment_id01,@segment_id02,@segment_id03,@segment_id04,@segment_id05,@segment_id06,@segment_id07,@segment_id08,@segment_id09,@segment_id10";
			// integration_type is written as the literal '~LNI_SAVE~'. This must stay equal to
			// strIntegrationPrefixValue below, because that value is the prefix handed to PostData
			// for this batch.
			strValues += ",'~LNI_SAVE~' )";

			cmdPostLines.Parameters.Add("@entity", SqlDbType.Int);
			cmdPostLines.Parameters.Add("@user_id", SqlDbType.Int);
			cmdPostLines.Parameters.Add("@gl_book_code", SqlDbType.NVarChar, 24);
			cmdPostLines.Parameters.Add("@garviza_book_code", SqlDbType.Int);
			cmdPostLines.Parameters.Add("@period", SqlDbType.Int);
			cmdPostLines.Parameters.Add("@year", SqlDbType.Int);
			cmdPostLines.Parameters.Add("@amount", SqlDbType.Decimal);
			cmdPostLines.Parameters.Add("@currency_code", SqlDbType.NVarChar, 24);
			cmdPostLines.Parameters.Add("@line_id", SqlDbType.NVarChar, 24);
			cmdPostLines.Parameters.Add("@line_label", SqlDbType.NVarChar, 80);
			cmdPostLines.Parameters.Add("@status_flag", SqlDbType.Int);
			cmdPostLines.Parameters.Add("@line_item_id", SqlDbType.UniqueIdentifier);
			String strSeg;
			// Declares both parameter families for segments 0 through 10, giving 11 pairs. Indexes
			// below 10 are zero-padded, so i=0 gives "@segment_code00"/"@segment_id00" and i=10
			// gives "@segment_code10"/"@segment_id10". These names must match the placeholders in
			// strValues.
			for (int i = 0; i < 11; i++)
			{
				strSeg = "@segment_code";
				if (i < 10)
					strSeg += "0";
				strSeg += i.ToString();
				cmdPostLines.Parameters.Add(strSeg, SqlDbType.NVarChar, 24);
				strSeg = "@segment_id";
				if (i < 10)
					strSeg += "0";
				strSeg += i.ToString();
				cmdPostLines.Parameters.Add(strSeg, SqlDbType.Int);
			}
			// Join the value list only after all column names have been appended, so the two lists
			// line up.
			strSQL += strValues;

			// default values for parameters
			cmdPostLines.Parameters["@entity"].Value = iEntityID;
			cmdPostLines.Parameters["@user_id"].Value = iUserID;

			try
			{
				cmdPostLines.CommandText = strSQL;
				
				// Open is called without checking the current state, so the connection must be
				// closed when this method is entered.
				connection.Open();
				SqlTransaction trans = connection.BeginTransaction();
				cmdPostLines.Transaction = trans;
				try
				{
				foreach (DataRow r in dInput.Tables[InputSaveLineItemsDataTable].Rows)
				{
					// set the source values
					for (int i = 0; i < 11; i++)
					{
						strSeg = "segment_code";
						if (i < 10)
							strSeg += "0";
						strSeg += i.ToString();
						// The row column name is the parameter name without "@". This works only
						// because both use the same "segment_code" spelling.
						cmdPostLines.Parameters["@" + strSeg].Value = new SqlString(r[strSeg].ToString());
						strSeg = InputScreenCustomSegmentSegmentField;
						if (i < 10)
							strSeg += "0";
						strSeg += i.ToString();
						// InputScreenCustomSegmentSegmentField plus the padded index is
						// "segment_id00".."segment_id10", matching the "@segment_idNN" parameters
						// declared above.
						cmdPostLines.Parameters["@" + strSeg].Value = SqlInt32.Parse(r[strSeg].ToString());
					}
					cmdPostLines.Parameters["@gl_book_code"].Value = new SqlString(r[InputSaveBookCodeField].ToString());
					cmdPostLines.Parameters["@garviza_book_code"].Value = SqlInt32.Parse(r[InputSaveBookCodeIDField].ToString());
					cmdPostLines.Parameters["@line_id"].Value = new SqlString(r["name"].ToString());
					cmdPostLines.Parameters["@line_label"].Value = new SqlString(r["label"].ToString());
					// status, BookID, Year and Period must parse as integers, Amount as a decimal,
					// and line_item_id as a GUID. Any failure stops the loop at that row.
					cmdPostLines.Parameters["@status_flag"].Value = SqlInt32.Parse(r["status"].ToString());
					cmdPostLines.Parameters["@line_item_id"].Value = SqlGuid.Parse(r[InputSaveInternalIDFlag].ToString());

					cmdPostLines.Parameters["@year"].Value = SqlInt32.Parse(r[InputSaveYearField].ToString());
					cmdPostLines.Parameters["@period"].Value = SqlInt32.Parse(r[InputSavePeriodField].ToString());
					cmdPostLines.Parameters["@amount"].Value = SqlDecimal.Parse(r[InputSaveAmountField].ToString());
					cmdPostLines.Parameters["@currency_code"].Value = new SqlString(r[InputSaveCurrencyCodeField].ToString());
					// Sums the rows affected across all inserts. Posting below happens only when
					// at least one row was written.
					iResult += cmdPostLines.ExecuteNonQuery();
				}
				trans.Commit();
				}
				catch
				{
					RollbackQuietly(trans);
					throw;
				}

				// report result
				if (iResult > 0)
				{
					String strIntegrationPrefixValue = "~LNI_SAVE~";
					// The options set must have at least one row in InputSaveOptions. The
					// integration code is written back into that row before posting, so the
					// caller's dataset is changed.
					DataRow rBasicSave = dOptionsSet.Tables[InputSaveOptionsTable].Rows[0];
					rBasicSave["integration_code"] = strIntegrationPrefixValue;
					String strSaveBatch = rBasicSave["batch_name"].ToString();
					// Auto-post is always on for a screen save. The sign inversion flag comes from
					// the caller's reverse_signs column and must parse as a 16-bit integer.
					short iAutoPostFlag = 1;
					short iInvertFlag = Int16.Parse(rBasicSave["reverse_signs"].ToString());
					// pass in 0 for iMaxData in order to prevent the LiveIntegr() process from aborting
					// if someone launches lots of one-to-one inputs with zero's, which they almost certainly will
					iRetValue = PostData(dSessionSet, 
											strSaveBatch, 
											strIntegrationPrefixValue,
											iAutoPostFlag, iInvertFlag,
											2, //UNKNOWN user seg click level, but this number will only get flagged into a log anyway
											iInput, bHist, 0, //max_data = no constraint; since this is not a feature of on-the-fly input
											"Save", "Save", "Save",	// unknown, needed only to disambuiguate field headings, NA here
											connection);
					// Maps PostData results to this method's codes. 0 and -2 both count as
					// success; -2 is accepted because the lines are already saved even when the
					// posting checks do not all pass. -1 and any other value become
					// IntegrationPostFailed.
					if (iRetValue == 0)
						iRetValue = 0;	// did it succeed
					else if (iRetValue == -1)
						iRetValue = IntegrationPostFailed; // no data nor posting records
					else if (iRetValue == -2)
						iRetValue = 0;	// couldn't pass all posting checks, can consider a successful save
					else
						iRetValue = IntegrationPostFailed;	// other internal errors
				}
				// The save is logged whether or not posting took place.
				LogActivity(dSessionSet, "Input Screen Save", 1, connection, false);
				cmdPostLines.Connection.Close();
			}
			catch (SqlException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSQL, strError, "SaveLineItems", connection);
				// Any exception is logged and sets IntegrationError.
				iRetValue = IntegrationError;
			}
			catch (ArgumentException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSQL, strError, "SaveLineItems", connection);
				iRetValue = IntegrationError;
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSQL, strError, "SaveLineItems", connection);
				iRetValue = IntegrationError;
			}
			finally
			{
				connection.Close();
			}
			return iRetValue;
		}
		#endregion

		#region Input visibility passing
		/// <summary>
		/// stores a dataset of input assignments and generate indicators
		/// so that the invoking applet can keep track of enabled/disabled inputs 
		/// for management preview purposes
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="dInputVisibility">dataset of input visibility records to be stored</param>
		/// <param name="connection">the DB connection to use when storing data</param>
		/// <returns>number of records affected; 0 when a row fails and nothing is changed</returns>
		public static int StoreInputVisibility(DataSet dSessionSet, DataSet dInputVisibility, SqlConnection connection)
		{
			// The first table of the set must be named "Visibility"; otherwise nothing is cleared
			// or stored and 0 is returned.
			if (dInputVisibility.Tables[0].TableName != InputVisibilityTableName)
				return 0;
			// No rows means nothing is cleared, so existing assignments survive an empty
			// submission.
			if (dInputVisibility.Tables[InputVisibilityTableName].Rows.Count == 0)
				return 0;

			KeepAlive(dSessionSet, connection);
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter myCommand = new SqlDataAdapter();
			String strSQL = "";
			// The delete filters only on input_id, not on entity or user, so it removes every
			// assignment for that input.
			String strVisibilityClear = "delete p_pln.input_assign where input_id=@input_id";
			String strVisibilityStore = "insert into p_pln.input_assign(entity_id,user_id,input_id,assign_type,inactive,comment,can_generate) values (@entity_id,@user_id,@input_id,1,0,@comment,@can_generate)";
			// One command object serves both the delete and the inserts. Parameters the delete
			// text does not use are still declared on it, so the insert can reuse the same
			// collection after its CommandText is swapped.
			SqlCommand cmdDeleteVisibility = new SqlCommand(strVisibilityClear, connection);
			cmdDeleteVisibility.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdDeleteVisibility.Parameters.Add("@input_id", SqlDbType.Int);
			cmdDeleteVisibility.Parameters.Add("@user_id", SqlDbType.Int);
			cmdDeleteVisibility.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
			cmdDeleteVisibility.Parameters.Add("@can_generate", SqlDbType.SmallInt);

			// iClear counts rows that got past parameter binding. While it is 0 the clear step has
			// not yet run.
			int iClear=0, iResult = 0;
			// The clear and the inserts run in one transaction, committed after the last row.
			SqlTransaction trans = null;

			foreach(DataRow r in dInputVisibility.Tables[InputVisibilityTableName].Rows)
			{
				try
				{
					// Values are bound before the clear step, so a first row whose fields fail to
					// parse stops the save before anything is cleared.
					cmdDeleteVisibility.Parameters["@entity_id"].Value = iEntityID;
					cmdDeleteVisibility.Parameters["@input_id"].Value = SqlInt32.Parse(r[InputVisibilityInputIDField].ToString());
					cmdDeleteVisibility.Parameters["@user_id"].Value = SqlInt32.Parse(r[InputVisibilityUserIDField].ToString());
					cmdDeleteVisibility.Parameters["@comment"].Value = new SqlString(r["comment"].ToString());
					cmdDeleteVisibility.Parameters["@can_generate"].Value = SqlInt16.Parse(r[InputVisibilityCanGenerateField].ToString());
					// The delete runs once, with the input_id of the first row that binds
					// successfully. Rows for other input ids in the same set do not have their old
					// assignments cleared.
					if (iClear == 0)
					{
						strSQL = strVisibilityClear;
						myCommand.DeleteCommand = cmdDeleteVisibility;
						myCommand.DeleteCommand.Connection = connection;
						// Open is called unconditionally, because the connection arrives closed.
						myCommand.DeleteCommand.Connection.Open();			
						trans = connection.BeginTransaction();
						cmdDeleteVisibility.Transaction = trans;
						myCommand.DeleteCommand.ExecuteNonQuery();
					}
					iClear++;
					try
					{
						// store the rows
						
						strSQL = strVisibilityStore;
						// Switching the text to the insert here is permanent for this command.
						// That is harmless only because the delete never runs again in this call.
						myCommand.UpdateCommand = cmdDeleteVisibility;
						myCommand.UpdateCommand.CommandText = strSQL;
						myCommand.UpdateCommand.Connection = connection;
						// The delete on the first row left the connection open, and it stays open
						// until the commit after the last row.
						if (myCommand.UpdateCommand.Connection.State != ConnectionState.Open)
							myCommand.UpdateCommand.Connection.Open();
						// Only inserted rows are counted; rows removed by the clear step are not
						// included in the return value.
						iResult += myCommand.UpdateCommand.ExecuteNonQuery();
					}
					catch (SqlException ex)
					{
						String strError = ex.Message;
						RollbackQuietly(trans);
						LogEvent(dSessionSet, strSQL, strError, "StoreInputVisibility", connection);
						return 0;
					}
					catch (ArgumentException ex)
					{
						String strError = ex.Message;
						RollbackQuietly(trans);
						LogEvent(dSessionSet, strSQL, strError, "StoreInputVisibility", connection);
						return 0;
					}
					catch (Exception ex)
					{
						String strError = ex.Message;
						RollbackQuietly(trans);
						LogEvent(dSessionSet, strSQL, strError, "StoreInputVisibility", connection);
						return 0;
					}
				}
				catch (SqlException ex)
				{
					string strError = ex.Message;
					RollbackQuietly(trans);
					LogEvent(dSessionSet, strSQL, strError, "StoreInputVisibility", connection);
					// A failing row takes back the clear and the rows stored before it, so the
					// old assignments stay, and 0 is returned.
					return 0;
				}
				catch (ArgumentException ex)
				{
					string strError = ex.Message;
					RollbackQuietly(trans);
					LogEvent(dSessionSet, strSQL, strError, "StoreInputVisibility", connection);
					return 0;
				}
				catch (Exception ex)
				{
					string strError = ex.Message;
					RollbackQuietly(trans);
					LogEvent(dSessionSet, strSQL, strError, "StoreInputVisibility", connection);
					return 0;
				}
			}
			trans.Commit();
			connection.Close();
			return iResult;
		}

		/// <summary>
		/// (for SFA Garviza Web Services) - removes 'all' input visibility for a certain input id; uses the
		/// input_assign table and removes a particular input
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="iInputID">ID of the input to remove assignments for</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>the number of rows affected in the input_assign table</returns>
		public static int RemoveAllInputVisibility(DataSet dSessionSet, int iInputID, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			int iResult = 0;
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter myCommand = new SqlDataAdapter();
			String strSQL = "";
			// Removes assignments for the input across all entities and users; the session's
			// entity is parsed but not used in the filter.
			String strVisibilityClear = "delete p_pln.input_assign where input_id=@input_id";
			SqlCommand cmdDeleteVisibility = new SqlCommand(strVisibilityClear, connection);
			cmdDeleteVisibility.Parameters.Add("@input_id", SqlDbType.Int);

			try
			{
				cmdDeleteVisibility.Parameters["@input_id"].Value = iInputID;
				strSQL = strVisibilityClear;
				myCommand.DeleteCommand = cmdDeleteVisibility;
				myCommand.DeleteCommand.Connection = connection;
				myCommand.DeleteCommand.Connection.Open();			
				// Returns the rows deleted, or 0 when the delete throws, since the failure is only
				// logged.
				iResult = myCommand.DeleteCommand.ExecuteNonQuery();
			}
			catch (SqlException ex)
			{
				String strError = ex.Message;
				LogEvent(dSessionSet, strSQL, strError, "RemoveAllInputVisibility", connection);
			}
			catch (ArgumentException ex)
			{
				String strError = ex.Message;
				LogEvent(dSessionSet, strSQL, strError, "RemoveAllInputVisibility", connection);
			}
			catch (Exception ex)
			{
				String strError = ex.Message;
				LogEvent(dSessionSet, strSQL, strError, "RemoveAllInputVisibility", connection);
			}
			finally
			{
				connection.Close();
			}
			return iResult;
		}
		#endregion

		#region Input Parameter retrieval routines
		/// <summary>
		/// get the MASTER HR PAY GRADES, these are identified automatically by the number of segments
		/// the all use and this is actually the 'correct' choice for Pay Grade Evaluation for reaching
		/// multiple project disbursements
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>a dataset with a maximum of 1 tables (grade definitions)</returns>
		public static DataSet GetMasterPayGrades(DataSet dSessionSet, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter myCommand = new SqlDataAdapter();
			String strSP = "p_pln.GetPayGrades";
			SqlCommand cmdGetPayGrades = new SqlCommand(strSP, connection);
			cmdGetPayGrades.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdGetPayGrades.Parameters["@entity_id"].Value = iEntityID;
			cmdGetPayGrades.Parameters.Add("@input_def_id", SqlDbType.Int);
			// -1 for both the input id and the segment count, together with @master=1, asks the
			// procedure for the master grade list instead of one screen's grades.
			cmdGetPayGrades.Parameters["@input_def_id"].Value = -1;
			cmdGetPayGrades.Parameters.Add("@numSegs", SqlDbType.Int);
			cmdGetPayGrades.Parameters["@numSegs"].Value = -1;
			cmdGetPayGrades.Parameters.Add("@master", SqlDbType.SmallInt);
			cmdGetPayGrades.Parameters["@master"].Value=1;
			cmdGetPayGrades.CommandType = CommandType.StoredProcedure;

			myCommand.SelectCommand = cmdGetPayGrades;
			DataSet dCustomParams = new DataSet();
			// AddWithKey brings primary key information from the result into the filled table, so
			// callers can find rows by key.
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;		
			try
			{
				// get loads of crap here
				myCommand.SelectCommand.CommandText = strSP;
				// Fill opens and closes the connection itself when it is closed on entry. On
				// failure the returned dataset is empty or only partly filled, never null.
				myCommand.Fill(dCustomParams, InputPayGradeMasterTableName);
			}
			catch (SqlException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetMasterPayGrades", connection);
			}
			catch (ArgumentException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetMasterPayGrades", connection);
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetMasterPayGrades", connection);
			}
			finally
			{
				connection.Close();
			}
			return dCustomParams;
		}

		/// <summary>
		/// get all available & defined CUSTOM ENTRY DEFS, populates a dataset with the specific item types associated
		/// with printing the given element
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="iInputID">the input identifier for grabbing custom types</param>
		/// <param name="iNumSegs">the number of segments & CC groups used by the output variables; used
		/// to figure out which needed ccgroups to return</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>a dataset with a maximum of 3 tables (entry definitions, info lists, entry value defaults)</returns>
		public static DataSet GetCustomEntryTypes(DataSet dSessionSet, int iInputID, int iNumSegs, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter myCommand = new SqlDataAdapter();
			String strSP = "p_pln.GetCustomEntryData";
			SqlCommand cmdGetEntryTypes = new SqlCommand(strSP, connection);
			cmdGetEntryTypes.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdGetEntryTypes.Parameters["@entity_id"].Value = iEntityID;
			cmdGetEntryTypes.Parameters.Add("@input_def_id", SqlDbType.Int);
			cmdGetEntryTypes.Parameters["@input_def_id"].Value=iInputID;
			cmdGetEntryTypes.Parameters.Add("@type", SqlDbType.SmallInt);
			// @type selects what p_pln.GetCustomEntryData returns: 0 here for entry types, 1 for
			// entry values and 2 for info lists in the methods below.
			cmdGetEntryTypes.Parameters["@type"].Value=0;
			cmdGetEntryTypes.CommandType = CommandType.StoredProcedure;

			myCommand.SelectCommand = cmdGetEntryTypes;
			DataSet dCustomParams = new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;		
			try
			{
				// get loads of crap here
				myCommand.SelectCommand.CommandText = strSP;
				myCommand.Fill(dCustomParams, InputCustomEntryTypesTableName);
			}
			catch (SqlException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetCustomEntryTypes", connection);
			}
			catch (ArgumentException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetCustomEntryTypes", connection);
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetCustomEntryTypes", connection);
			}
			finally
			{
				connection.Close();
			}
			return dCustomParams;
		}

		/// <summary>
		/// get all available & defined CUSTOM ENTRY DEFS, populates a dataset with the specific item types associated
		/// with printing the given element
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="iInputID">the input identifier for grabbing custom types</param>
		/// <param name="iNumSegs">the number of segments & CC groups used by the output variables; used
		/// to figure out which needed ccgroups to return</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>a dataset with a maximum of 1 tables</returns>
		public static DataSet GetCustomEntryValues(DataSet dSessionSet, int iInputID, int iNumSegs, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter myCommand = new SqlDataAdapter();
			String strSP = "p_pln.GetCustomEntryData";
			SqlCommand cmdGetEntryValues = new SqlCommand(strSP, connection);
			cmdGetEntryValues.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdGetEntryValues.Parameters["@entity_id"].Value = iEntityID;
			cmdGetEntryValues.Parameters.Add("@input_def_id", SqlDbType.Int);
			cmdGetEntryValues.Parameters["@input_def_id"].Value=iInputID;
			cmdGetEntryValues.Parameters.Add("@type", SqlDbType.SmallInt);
			// Same procedure as GetCustomEntryTypes, with @type 1 for the entry value rows.
			cmdGetEntryValues.Parameters["@type"].Value=1;
			cmdGetEntryValues.CommandType = CommandType.StoredProcedure;

			myCommand.SelectCommand = cmdGetEntryValues;
			DataSet dCustomParams = new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;		
			try
			{
				// get loads of crap here
				myCommand.SelectCommand.CommandText = strSP;
				myCommand.Fill(dCustomParams, InputCustomEntryValuesTableName);
			}
			catch (SqlException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetCustomEntryValues", connection);
			}
			catch (ArgumentException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetCustomEntryValues", connection);
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetCustomEntryValues", connection);
			}
			finally
			{
				connection.Close();
			}
			return dCustomParams;
		}

		/// <summary>
		/// get all available & defined CUSTOM ENTRY DEFS, populates a dataset with the specific item types associated
		/// with printing the given element
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="iInputID">the input identifier for grabbing custom types</param>
		/// <param name="iNumSegs">the number of segments & CC groups used by the output variables; used
		/// to figure out which needed ccgroups to return</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>a dataset with a maximum of 2 tables (info lists and info list values)</returns>
		public static DataSet GetCustomInfoLists(DataSet dSessionSet, int iInputID, int iNumSegs, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter myCommand = new SqlDataAdapter();
			String strSP = "p_pln.GetCustomEntryData";
			SqlCommand cmdGetEntryInfo = new SqlCommand(strSP, connection);
			cmdGetEntryInfo.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdGetEntryInfo.Parameters["@entity_id"].Value = iEntityID;
			cmdGetEntryInfo.Parameters.Add("@input_def_id", SqlDbType.Int);
			cmdGetEntryInfo.Parameters["@input_def_id"].Value=iInputID;
			cmdGetEntryInfo.Parameters.Add("@type", SqlDbType.SmallInt);
			// Same procedure again, with @type 2 for the info list rows.
			cmdGetEntryInfo.Parameters["@type"].Value=2;
			cmdGetEntryInfo.CommandType = CommandType.StoredProcedure;

			myCommand.SelectCommand = cmdGetEntryInfo;
			DataSet dCustomParams = new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;		
			try
			{
				// get loads of crap here
				myCommand.SelectCommand.CommandText = strSP;
				myCommand.Fill(dCustomParams, InputCustomInfoListsTableName);
			}
			catch (SqlException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetCustomInfoLists", connection);
			}
			catch (ArgumentException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetCustomInfoLists", connection);
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetCustomInfoLists", connection);
			}
			finally
			{
				connection.Close();
			}
			return dCustomParams;
		}
		#endregion

		#region Even Newer Input Parameter retrieval routines

		/// <summary>
		/// get all input parameters for job pay grades - sends back input definitions
		/// of user-defined grade outputs
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="iInputID">the input identifier to get</param>
		/// <param name="iNumSegs">number of segments defined, or some bogus number</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>a dataset with a maximum of 1 tables (input pay grades)</returns>
		public static DataSet GetPayGrades(DataSet dSessionSet, int iInputID, int iNumSegs, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter myCommand = new SqlDataAdapter();
			String strSP = "p_pln.GetPayGrades";
			SqlCommand cmdGetPayGrades = new SqlCommand(strSP, connection);
			cmdGetPayGrades.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdGetPayGrades.Parameters["@entity_id"].Value = iEntityID;
			cmdGetPayGrades.Parameters.Add("@input_def_id", SqlDbType.Int);
			cmdGetPayGrades.Parameters["@input_def_id"].Value = iInputID;
			cmdGetPayGrades.Parameters.Add("@numSegs", SqlDbType.Int);
			cmdGetPayGrades.Parameters["@numSegs"].Value = iNumSegs;
			cmdGetPayGrades.Parameters.Add("@master", SqlDbType.SmallInt);
			// @master=0 asks for the grades defined for this input, the counterpart of the master
			// call above.
			cmdGetPayGrades.Parameters["@master"].Value=0;
			cmdGetPayGrades.CommandType = CommandType.StoredProcedure;

			myCommand.SelectCommand = cmdGetPayGrades;
			DataSet dCustomParams = new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;		
			try
			{
				// get loads of crap here
				myCommand.SelectCommand.CommandText = strSP;
				myCommand.Fill(dCustomParams, InputPayGradeDefTableName);
			}
			catch (SqlException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetPayGrades", connection);
			}
			catch (ArgumentException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetPayGrades", connection);
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetPayGrades", connection);
			}
			finally
			{
				connection.Close();
			}
			return dCustomParams;
		}

		/// <summary>
		/// get all input parameters for pay types - sends back input definitions
		/// of user-defined pay type merit overrides & other per-input overrides
		/// determined to the user
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="iInputID">the input id to retrieve pay types for</param>
		/// <param name="iNumSegs">number of segments defined, or some bogus number</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>a dataset with a maximum of 1 tables</returns>
		public static DataSet GetPayTypes(DataSet dSessionSet, int iInputID, int iNumSegs, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter myCommand = new SqlDataAdapter();
			String strSP = "p_pln.GetPayTypes";
			SqlCommand cmdGetPayGrades = new SqlCommand(strSP, connection);
			cmdGetPayGrades.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdGetPayGrades.Parameters["@entity_id"].Value = iEntityID;
			cmdGetPayGrades.Parameters.Add("@input_def_id", SqlDbType.Int);
			cmdGetPayGrades.Parameters["@input_def_id"].Value = iInputID;
			cmdGetPayGrades.Parameters.Add("@user_id", SqlDbType.Int);
			// Only this loader passes the user id. It is -1 when the session set cannot be parsed.
			cmdGetPayGrades.Parameters["@user_id"].Value = iUserID;
			cmdGetPayGrades.Parameters.Add("@numSegs", SqlDbType.Int);
			cmdGetPayGrades.Parameters["@numSegs"].Value = iNumSegs;
			cmdGetPayGrades.CommandType = CommandType.StoredProcedure;

			myCommand.SelectCommand = cmdGetPayGrades;
			DataSet dCustomParams = new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;		
			try
			{
				// get loads of crap here
				myCommand.SelectCommand.CommandText = strSP;
				myCommand.Fill(dCustomParams, InputPayTypesTableName);
			}
			catch (SqlException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetPayTypes", connection);
			}
			catch (ArgumentException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetPayTypes", connection);
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetPayTypes", connection);
			}
			finally
			{
				connection.Close();
			}
			return dCustomParams;
		}


		/// <summary>
		/// get all users hr benefit type definitions for the screen
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="iInputID">the input id to retrieve hr benefits for</param>
		/// <param name="iNumSegs">number of segments defined, or some bogus number</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>a dataset with a maximum of 1 tables</returns>
		public static DataSet GetHRBenefits(DataSet dSessionSet, int iInputID, int iNumSegs, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}
			
			SqlDataAdapter myCommand = new SqlDataAdapter();
			String strSP = "p_pln.GetHRBenefits";
			SqlCommand cmdGetHRBenefits = new SqlCommand(strSP, connection);
			cmdGetHRBenefits.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdGetHRBenefits.Parameters["@entity_id"].Value = iEntityID;
			cmdGetHRBenefits.Parameters.Add("@input_def_id", SqlDbType.Int);
			cmdGetHRBenefits.Parameters["@input_def_id"].Value = iInputID;
			cmdGetHRBenefits.Parameters.Add("@numSegs", SqlDbType.Int);
			cmdGetHRBenefits.Parameters["@numSegs"].Value = iNumSegs;
			cmdGetHRBenefits.CommandType = CommandType.StoredProcedure;

			myCommand.SelectCommand = cmdGetHRBenefits;
			DataSet dCustomParams = new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;		
			try
			{
				// get loads of crap here
				myCommand.SelectCommand.CommandText = strSP;
				myCommand.Fill(dCustomParams, InputHRBenefitsDefTableName);
			}
			catch (SqlException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetHRBenefits", connection);
			}
			catch (ArgumentException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetHRBenefits", connection);
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSP, strError, "GetHRBenefits", connection);
			}
			finally
			{
				connection.Close();
			}
			return dCustomParams;
		}

		#endregion

		#region Get Benefit Type Filter Mappings, which match views with "Filter Fields" according tot the fields available

		/// <summary>
		/// get all the filter criteria mapping available for hr benefit names and fields
		/// can determine which fields and filter criterias to use in the benefit union of
		/// queries dynamically at screen invocation
		/// </summary>
		/// <param name="dSessionSet">Garviza session set containing key KeepAlive() values</param>
		/// <param name="iInputID">the input id to retrieve hr benefits for</param>
		/// <param name="iFilterField">integer values represents the names of fields in the benefit table
		/// that may be criteria definitions, this parameter specificies which ones are requested, the actual names are obtained during dataset read in</param>
		/// <param name="connection">the DB connection to use when retrieving data</param>
		/// <returns>a dataset with a maximum of 1 tables - filter criteria mappings; updated to be CLUSTER FREF. SAFE</returns>
		public static DataSet GetBenefitFilterMap(DataSet dSessionSet, int iInputID, int iFilterField, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal decSessionID;
			int iEntityID;
			int iUserID;
			if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter myCommand = new SqlDataAdapter();
			// Plain text query rather than a procedure; rows are limited to the session's entity
			// and the given input.
			String strSQL = "select * from p_pln.hr_benefit_filter_map where entity_id=@entity_id and input_def_id=@input_def_id";
			SqlCommand cmdGetBnftMap = new SqlCommand(strSQL, connection);
			cmdGetBnftMap.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdGetBnftMap.Parameters["@entity_id"].Value = iEntityID;
			cmdGetBnftMap.Parameters.Add("@input_def_id", SqlDbType.Int);
			cmdGetBnftMap.Parameters["@input_def_id"].Value = iInputID;
			cmdGetBnftMap.CommandType = CommandType.Text;

			myCommand.SelectCommand = cmdGetBnftMap;
			DataSet dCustomParams = new DataSet();
			myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;		
			try
			{
				// get loads of crap here
				myCommand.Fill(dCustomParams, InputHRBenefitFilterMapTableName);
			}
			catch (SqlException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSQL, strError, "GetBenefitFilterMap", connection);
			}
			catch (ArgumentException ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSQL, strError, "GetBenefitFilterMap", connection);
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				LogEvent(dSessionSet, strSQL, strError, "GetBenefitFilterMap", connection);
			}
			finally
			{
				connection.Close();
			}
			return dCustomParams;
		}
		#endregion
	}
}
