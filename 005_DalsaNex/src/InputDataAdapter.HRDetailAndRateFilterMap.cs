using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
	/// <summary>
	/// Main Input DataAdapter class
	/// </summary>
	public sealed partial class InputDataAdapter : GarvizaDataAdapter
	{
		//if user selected certain filter fields to be included, map those fields to the
		//given custom value and corresponding table

		/// <summary>
		/// Update the rate filter map
		/// </summary>
		public static int UpdateRateFilterMap(DataSet dSessionSet, DataSet dInputDef, DataRow dBenefitRow, SqlConnection connection)
		{
			//check to see if you even need to do this
			if (dInputDef.Tables.IndexOf(InputCustomRateFilterMapTableName) < 0)
				return 0;

			// If there are no map rows at all, nothing is deleted or inserted and 0 is returned.
			if (dInputDef.Tables[InputCustomRateFilterMapTableName].Rows.Count == 0)
				return 0;

			// check to see if the connection is still open or stale
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);
			
			decimal dclEntityID;
			int iEntityID; 
			int iSessionID;
			

			// When the session set cannot be parsed, entity 0 and session -1 are used, so the
			// delete and inserts still run, keyed on entity 0.
			if (!ParseSessionSet(dSessionSet, out dclEntityID, out iEntityID, out iSessionID))
			{
				dclEntityID = 0;
				iEntityID = 0;
				iSessionID = -1;				
			}
						
			string strDeleteQuery;
			string strSQLQuery;
				
			// prepare a data adapter to do all the work.
			SqlDataAdapter dataAdapter = new SqlDataAdapter();

			strDeleteQuery = "delete p_pln.custom_value_filter_map where entity_id=@entity_id and input_def_id=@input_def_id and custom_id=@custom_id";
			dataAdapter.DeleteCommand = new System.Data.SqlClient.SqlCommand(strDeleteQuery,connection);
			strSQLQuery = "insert into p_pln.custom_value_filter_map(entity_id,input_def_id,filter_field,custom_id,filter_id) ";
            strSQLQuery += "values(@entity_id,@input_def_id,@filter_field,@custom_id,@filter_id)";
			dataAdapter.InsertCommand = new System.Data.SqlClient.SqlCommand(strSQLQuery,connection);

			string strActiveCommand = "";

			// # of records added, deleted, or modified (allocate enough space)
			int iNew = 0;
			int iNewInsert = 0;
			int iNo = 0;
			int iResult = 0;

			// determin how the query responded
			int iUpdateVal = int.Parse(dBenefitRow["status"].ToString());


			// Set up the parameters for the command header.
			
			try
			{
				strActiveCommand = dataAdapter.DeleteCommand.CommandText = strDeleteQuery;

				// Parameters are added only on the first pass; later passes just set their values
				// on the same collection.
				if (iNew == 0)
				{

                    dataAdapter.DeleteCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    dataAdapter.DeleteCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int);
                    dataAdapter.DeleteCommand.Parameters.Add("@custom_id", System.Data.SqlDbType.UniqueIdentifier);
					iNew++;
				}

                dataAdapter.DeleteCommand.Parameters["@entity_id"].Value = iEntityID;
                // The delete is keyed on the benefit row's input_def_id, while each insert takes
                // input_def_id from its own map row.
                dataAdapter.DeleteCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dBenefitRow["input_def_id"].ToString());
                dataAdapter.DeleteCommand.Parameters["@custom_id"].Value = System.Data.SqlTypes.SqlGuid.Parse((dBenefitRow[InputCustomEntryValuesUIDField].ToString()));
				dataAdapter.DeleteCommand.Connection = connection;
				if (dataAdapter.DeleteCommand.Connection.State != ConnectionState.Open)
				{
					dataAdapter.DeleteCommand.Connection.Open();
				}

				iNo = dataAdapter.DeleteCommand.ExecuteNonQuery();
			}
			catch(SqlException e1)
			{
				string strErrorMessage = e1.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strActiveCommand, strErrorMessage, "UpdateRateFilterMap", connection);
			}
			catch(System.ArgumentException e2)
			{
				string strErrorMessage = e2.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strActiveCommand, strErrorMessage, "UpdateRateFilterMap", connection);
			}
			catch(System.Exception e3)
			{
				string strErrorMessage = e3.Message;
				GarvizaDataAdapter.LogEvent(dSessionSet, strActiveCommand, strErrorMessage, "UpdateRateFilterMap", connection);
			}
			finally
			{
				// The connection is closed after the delete. Each later command checks the state
				// and reopens it.
				connection.Close();
			}

            // pulling the filter map from the XML
            // Execute the queries, and aggregate the numbers of
            // records changed

            iNo = 0;
            
            // The delete count above is discarded, so the return value counts only inserted map
            // rows.
            foreach (DataRow row in dInputDef.Tables[InputCustomRateFilterMapTableName].Rows)
            {
                try
                {
                    // Find the rows pertaining to this benefit row
                    string strHeaderGUID, strRowGUID;
                    strHeaderGUID = dBenefitRow[InputCustomEntryValuesUIDField].ToString();
                    strRowGUID = row[InputCustomEntryValuesUIDField].ToString();

                    // Only map rows carrying the same custom value UID as the benefit row are
                    // written. Others in the table belong to different custom values.
                    if (strHeaderGUID.CompareTo(strRowGUID) != 0)
                        continue;

                    // A status of 3 writes nothing back, so that custom value is left with no
                    // filter map rows. The status field must hold an integer; it is parsed before
                    // any try block, so a non-numeric status throws out of the method.
                    if (iUpdateVal != 3)
                    {

                        strActiveCommand = dataAdapter.InsertCommand.CommandText = strSQLQuery;

                        // Set up the parameters for the command header.
                        if (iNewInsert == 0)
                        {

                            dataAdapter.InsertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                            dataAdapter.InsertCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int);
                            dataAdapter.InsertCommand.Parameters.Add("@filter_id", System.Data.SqlDbType.UniqueIdentifier);
                            dataAdapter.InsertCommand.Parameters.Add("@custom_id", System.Data.SqlDbType.UniqueIdentifier);
                            dataAdapter.InsertCommand.Parameters.Add("@filter_field", System.Data.SqlDbType.Int);
                            iNewInsert++;
                        }

                        dataAdapter.InsertCommand.Parameters["@entity_id"].Value = iEntityID;
                        dataAdapter.InsertCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(row["input_def_id"].ToString());
                        dataAdapter.InsertCommand.Parameters["@filter_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(row["filter_id"].ToString());
                        dataAdapter.InsertCommand.Parameters["@custom_id"].Value = System.Data.SqlTypes.SqlGuid.Parse((dBenefitRow[InputCustomEntryValuesUIDField].ToString()));
                        dataAdapter.InsertCommand.Parameters["@filter_field"].Value = System.Data.SqlTypes.SqlInt32.Parse(row["filter_field"].ToString());
						dataAdapter.InsertCommand.Connection = connection;
						if (dataAdapter.InsertCommand.Connection.State != ConnectionState.Open)
						{
							dataAdapter.InsertCommand.Connection.Open();
						}

						iResult = dataAdapter.InsertCommand.ExecuteNonQuery();
						iNo += iResult;
                    }
                }
				catch (SqlException e4)
				{
					string strErrorMessage = e4.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet, strActiveCommand, strErrorMessage, "UpdateRateFilterMap", connection);
					// A failing map row is logged and skipped, and the remaining rows are still
					// inserted.
					continue;
				}
				catch(System.ArgumentException e5)
				{
					string strErrorMessage = e5.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet, strActiveCommand, strErrorMessage, "UpdateRateFilterMap", connection);
					continue;
				}
				catch(System.Exception e6)
				{
					string strErrorMessage = e6.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet, strActiveCommand, strErrorMessage, "UpdateRateFilterMap", connection);
					continue;
				}
				finally
				{
					// The connection is closed after every row, successful or not, so the next row
					// reopens it.
					connection.Close();
				}

            }

            return iNo;
        }

        //Purpose: Saves scenario results based on the the given set
        //Inputs: dSessionSet - client information
        //dOptionsSet - The options XML (not used)
        //dInput - The input XML
        //iInput - active input
        //bHist - save history (not used)
        // Outputs:Returns the number of hr_detail records which were inserted or deleted, or
        // IntegrationError when a row fails and nothing is changed.

        /// <summary>
        /// Save the hr_detail_item data to the database
        /// </summary>
        public static int SaveHRDetailData(DataSet dSessionSet, DataSet dOptionsSet, DataSet dInput, int iInput, bool bHist, SqlConnection connection)
		{
			if (dInput.Tables.IndexOf(InputSaveHRDetailTable) < 0)
				return 0;

			// An existing but empty table returns IntegrationNoData, while a missing table returns
			// 0.
			if (dInput.Tables[InputSaveHRDetailTable].Rows.Count == 0)
				return IntegrationNoData;

			// check to see if the connection is still open or stale
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

			decimal dclEntityID;
			int iEntityID; 
			int iSessionID;
			

			if (!ParseSessionSet(dSessionSet, out dclEntityID, out iEntityID, out iSessionID))
			{
				dclEntityID = 0;
				iEntityID = 0;
				iSessionID = -1;				
			}
						
			string strDeleteQuery;
			string strSQLQuery;
			
			// prepare a data adapter to do all the work.
			SqlDataAdapter dataAdapter = new SqlDataAdapter();

			// gotta delete everything in there first

			int i;


			strDeleteQuery = "delete p_pln.hr_detail_item where entity_id=@entity_id and input_def_id=@input_def_id and hr_unique_id=@hr_unique_id ";
			dataAdapter.DeleteCommand = new System.Data.SqlClient.SqlCommand(strDeleteQuery,connection);
			strSQLQuery = "insert into p_pln.hr_detail_item(entity_id,input_def_id,hr_unique_id";
			

			// This builds column names segment_id00 through segment_id09 and then segment_id10.
			// For example, i=3 gives ",segment_id03" and i=10 gives ",segment_id10".
			for(i=0;i<11;i++)
			{
				strSQLQuery += ",segment_id";

				if (i < 10)
				{
					strSQLQuery += "0";
				}

				strSQLQuery += i.ToString();
			}
	
			strSQLQuery += ",book_code_id,year,period,amount,detail_type,detail_name,detail_desc)";


			strSQLQuery += " values(@entity_id,@input_def_id,@hr_unique_id";
			// Parameter names are not zero-padded (@seg0 to @seg10). Only the column and row field
			// names carry the padding.
			for(i=0;i<11;i++)
			{
				strSQLQuery +=  ",@seg";
				strSQLQuery += i.ToString();
			}
			strSQLQuery += ",@book_code_id,@year,@period,@amount,@detail_type,@detail_name,@detail_desc)";
		    
			dataAdapter.InsertCommand = new System.Data.SqlClient.SqlCommand(strSQLQuery,connection);
		
			string strActiveCommand = "";

			// # of records added, deleted, or modified (allocate enough space)
			int iNew = 0;
			int iNewInsert = 0;
			int iNo = 0;
			int iResult = 0;

			// deletion array (for the composite bin and guid keys)
			int iMax=1;
			if (dInput.Tables[InputSaveHRDetailTable].Rows.Count > 0)
			{
				iMax = dInput.Tables[InputSaveHRDetailTable].Rows.Count;
			}
			// The array is sized to the row count, and each row adds at most one entry, so it
			// cannot overflow. Unused slots stay null and never match a row's id string.
			string[] ArrRowGuids = new string[iMax];
			int iDeleteCount = 0;

			// The deletes and inserts run in one transaction, committed after the last row.
			if (connection.State != ConnectionState.Open)
				connection.Open();
			SqlTransaction trans = connection.BeginTransaction();
			dataAdapter.DeleteCommand.Transaction = trans;
			dataAdapter.InsertCommand.Transaction = trans;
			foreach (DataRow row in dInput.Tables[InputSaveHRDetailTable].Rows)
            {
                try
                {
					// handle deletes here
					string strRowGUID = row["hr_unique_id"].ToString();

					int iRowIndex = Array.IndexOf(ArrRowGuids,strRowGUID);
					bool bDelOK = false;

					// The delete runs only the first time an hr_unique_id appears in this call.
					// Later rows with the same id are inserted without wiping the rows just
					// inserted for it, so all detail lines for one id end up together.
					if (iRowIndex == -1)
					{
						ArrRowGuids[iDeleteCount]=strRowGUID;
						iDeleteCount++;
						bDelOK = true;
					}

					if (bDelOK)
					{      

						strActiveCommand = dataAdapter.DeleteCommand.CommandText = strDeleteQuery;

						// Parameters are added only once, because the same command object is
						// reused for every row.
						if (iNew == 0)
						{

							dataAdapter.DeleteCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
							dataAdapter.DeleteCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int);
							dataAdapter.DeleteCommand.Parameters.Add("@hr_unique_id", System.Data.SqlDbType.UniqueIdentifier);
							iNew++;
							}
						
						dataAdapter.DeleteCommand.Parameters["@hr_unique_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(row["hr_unique_id"].ToString());
						dataAdapter.DeleteCommand.Parameters["@entity_id"].Value = iEntityID;
						// Both delete and insert use the active input passed in, not any
						// input_def_id on the row.
						dataAdapter.DeleteCommand.Parameters["@input_def_id"].Value = iInput;

						dataAdapter.DeleteCommand.Connection = connection;
						if (dataAdapter.DeleteCommand.Connection.State != ConnectionState.Open)
						{
							dataAdapter.DeleteCommand.Connection.Open();
						}
	
						iResult = dataAdapter.DeleteCommand.ExecuteNonQuery();
						iNo += iResult;

					}

					strActiveCommand = dataAdapter.InsertCommand.CommandText = strSQLQuery;

					// Set up the parameters for the command header.
					if (iNewInsert == 0)
					{

						dataAdapter.InsertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
						dataAdapter.InsertCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int);
						dataAdapter.InsertCommand.Parameters.Add("@hr_unique_id", System.Data.SqlDbType.UniqueIdentifier);
						dataAdapter.InsertCommand.Parameters.Add("@book_code_id", System.Data.SqlDbType.Int);
						dataAdapter.InsertCommand.Parameters.Add("@year", System.Data.SqlDbType.Int);
						dataAdapter.InsertCommand.Parameters.Add("@period", System.Data.SqlDbType.Int);
						dataAdapter.InsertCommand.Parameters.Add("@detail_type", System.Data.SqlDbType.Int);
						// Name and description are sent as nvarchar(100); longer values are cut to
						// that size by the parameter.
						dataAdapter.InsertCommand.Parameters.Add("@detail_name", System.Data.SqlDbType.NVarChar,100);
						dataAdapter.InsertCommand.Parameters.Add("@detail_desc", System.Data.SqlDbType.NVarChar,100);
						dataAdapter.InsertCommand.Parameters.Add("@amount", System.Data.SqlDbType.Decimal);
						
						for(i=0;i<11;i++)
						{
							string strParamName = "@seg"+i.ToString();
							dataAdapter.InsertCommand.Parameters.Add(strParamName, System.Data.SqlDbType.Int);								
						}

						iNewInsert++;
					}

					dataAdapter.InsertCommand.Parameters["@entity_id"].Value = iEntityID;
					dataAdapter.InsertCommand.Parameters["@input_def_id"].Value = iInput;
					dataAdapter.InsertCommand.Parameters["@hr_unique_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(row["hr_unique_id"].ToString());
					dataAdapter.InsertCommand.Parameters["@year"].Value = System.Data.SqlTypes.SqlInt32.Parse(row["year"].ToString());
					dataAdapter.InsertCommand.Parameters["@book_code_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(row[InputSaveBookCodeIDField].ToString());
					dataAdapter.InsertCommand.Parameters["@detail_name"].Value = new System.Data.SqlTypes.SqlString(row["detail_name"].ToString());
					dataAdapter.InsertCommand.Parameters["@detail_desc"].Value = new System.Data.SqlTypes.SqlString(row["detail_desc"].ToString());
					dataAdapter.InsertCommand.Parameters["@period"].Value = System.Data.SqlTypes.SqlInt32.Parse(row["period"].ToString());
					dataAdapter.InsertCommand.Parameters["@detail_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(row["detail_type"].ToString());
					// The amount comes from the custom rates value field and must parse as a
					// decimal.
					dataAdapter.InsertCommand.Parameters["@amount"].Value = System.Data.SqlTypes.SqlDecimal.Parse(row[InputScreenCustomRatesValueField].ToString());

					// The row field name is the segment field constant plus a two-digit index,
					// matching the column names. Each of the 11 fields must be present and
					// numeric, or the save fails.
					for(i=0;i<11;i++)
					{
						string strParamName = "@seg"+i.ToString();
						string strSegmentName = InputScreenCustomSegmentSegmentField;
						if (i < 10)
							strSegmentName+= "0";
						strSegmentName+= i.ToString();
						dataAdapter.InsertCommand.Parameters[strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(row[strSegmentName].ToString());								
					}

					dataAdapter.InsertCommand.Connection = connection;
					if (dataAdapter.InsertCommand.Connection.State != ConnectionState.Open)
					{
						dataAdapter.InsertCommand.Connection.Open();
					}

					iResult = dataAdapter.InsertCommand.ExecuteNonQuery();
					iNo += iResult;
                }
				catch (SqlException e14)
				{
					string strErrorMessage = e14.Message;
					RollbackQuietly(trans);
					GarvizaDataAdapter.LogEvent(dSessionSet, strActiveCommand, strErrorMessage, "SaveHRData", connection);
					// A failing row takes back every delete and insert of this save, so the old
					// rows stay, and the save reports IntegrationError.
					return IntegrationError;
				}
                catch (System.ArgumentException e15)
				{
					string strErrorMessage = e15.Message;
					RollbackQuietly(trans);
					GarvizaDataAdapter.LogEvent(dSessionSet, strActiveCommand, strErrorMessage, "SaveHRData", connection);
					return IntegrationError;
				}
				catch (System.Exception e16)
				{
					string strErrorMessage = e16.Message;
					RollbackQuietly(trans);
					GarvizaDataAdapter.LogEvent(dSessionSet, strActiveCommand, strErrorMessage, "SaveHRData", connection);
					return IntegrationError;
				}

            }
			trans.Commit();
			// The connection is closed once, after the commit.
			connection.Close();

            // The result is deleted plus inserted row counts. For example, 2 old rows removed and
            // 3 new ones inserted returns 5.
            return iNo;
        }        
	}
}
