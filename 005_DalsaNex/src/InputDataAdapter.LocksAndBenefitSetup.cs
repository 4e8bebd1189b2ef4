/*
 * Writes pay-grade and HR benefit rows from an input DataSet to SQL Server tables, reads
 * management locks through one stored procedure, and runs a cleanup procedure for input data.
 * Every method first calls KeepAlive and ParseSessionSet on the session DataSet. When parsing
 * fails, it falls back to entity 0, session 0 and user -1, then works on the caller's
 * SqlConnection. The write methods walk the table rows one at a time and reuse one parameterized
 * command per statement kind. They open the connection when it is not open and close it again
 * after each row. Exceptions are never rethrown: each one goes to LogEvent with the query text and
 * a method label, and processing carries on. The three lock readers differ only in the lock type
 * and segment values they send.
 */
using System;
using System.Web;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace DalsaNex
{
public sealed partial class InputDataAdapter:GarvizaDataAdapter
{
	/// <summary>
	/// Inserts a pay-grade master row for each table row whose status field equals
	/// MasterStatus.Modify and returns the summed affected-row counts. It returns 0 without using
	/// the connection when the pay-grade table is missing from dInputDef or has no rows.
	/// </summary>
	public static int AddPayGradeMaster(DataSet dSessionSet,DataSet dInputDef,SqlConnection connection)
	{
		if(dInputDef.Tables.IndexOf(InputPayGradeDefTableName)<0)
			return 0;
		if(dInputDef.Tables[InputPayGradeDefTableName].Rows.Count==0)
			return 0;
		KeepAlive(dSessionSet,connection);
		decimal dSessionID;
		int iEntityID;
		int iUserAlias;
		// If the session set can't be parsed, the method does not stop: rows are written with
		// entity_id 0 and created_by -1.
		if(!ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserAlias))
		{
			dSessionID=0;
			iEntityID=0;
			iUserAlias=-1;
		}
		// Only the adapter's InsertCommand is used, as a holder for a single command that is
		// reused for every row.
		SqlDataAdapter cmdGeneral=new SqlDataAdapter();

		string sQuery="insert into p_pln.pay_grade_master(entity_id,paygrade_uid,code,label,created_by)";
		sQuery+="values(@entity_id,@paygrade_uid,@code,@label,@user_id)";
		// The paygrade_uid value is later taken from the row column paygrade_master_uid, while
		// entity_id and created_by come from the session.
		cmdGeneral.InsertCommand=new SqlCommand(sQuery,connection);

		// iParams makes sure the five parameters are created only for the first qualifying row;
		// later rows just overwrite the values on the same parameter objects.
		int iParams=0;
		// sCode holds the code of the last row sent to the insert, and a row is skipped when its
		// code equals that value, even if non-qualifying rows lie between them. Example with all
		// rows at Modify: codes A, A, B, A insert A, B, A, so only adjacent repeats are dropped.
		string sCode="";
		int iTotalRows=0;
		foreach(DataRow dr in dInputDef.Tables[InputPayGradeDefTableName].Rows)
		{
			try
			{
				// The code comparison runs first and short-circuits, so a repeated code is skipped
				// without parsing its status. For other rows, a non-numeric status makes int.Parse
				// throw FormatException, which the general catch logs.
				if(sCode !=dr["code"].ToString() && int.Parse(dr[InputPayGradeMasterStatusField].ToString())==(int)DataConstants.Set.MasterStatus.Modify)
				{
					if(iParams==0)
					{
						cmdGeneral.InsertCommand.Parameters.Add("@entity_id",SqlDbType.Int);
						cmdGeneral.InsertCommand.Parameters.Add("@code",SqlDbType.NVarChar,24);
						cmdGeneral.InsertCommand.Parameters.Add("@label",SqlDbType.NVarChar,80);
						cmdGeneral.InsertCommand.Parameters.Add("@paygrade_uid",SqlDbType.UniqueIdentifier);

						cmdGeneral.InsertCommand.Parameters.Add("@user_id",SqlDbType.Int);
						iParams++;
					}
					cmdGeneral.InsertCommand.Parameters["@entity_id"].Value=iEntityID;
					cmdGeneral.InsertCommand.Parameters["@code"].Value=new SqlString(dr["code"].ToString());
					cmdGeneral.InsertCommand.Parameters["@label"].Value=new SqlString(dr["label"].ToString());
					// SqlGuid.Parse throws on text that is not a GUID. The row is then logged and
					// skipped, and nothing is added to the total.
					cmdGeneral.InsertCommand.Parameters["@paygrade_uid"].Value=SqlGuid.Parse(dr["paygrade_master_uid"].ToString());
					cmdGeneral.InsertCommand.Parameters["@user_id"].Value=iUserAlias;
					// sCode is updated before the insert runs, so a row whose insert fails still
					// causes an immediately following row with the same code to be skipped.
					sCode=dr["code"].ToString();
					cmdGeneral.InsertCommand.Connection=connection;
					// The finally block closes the connection after every row, so this check
					// reopens it for each qualifying row.
					if(cmdGeneral.InsertCommand.Connection.State !=System.Data.ConnectionState.Open) 
						cmdGeneral.InsertCommand.Connection.Open();
					// Adds the affected-row count that SQL Server reports for this insert.
					iTotalRows +=cmdGeneral.InsertCommand.ExecuteNonQuery();
					// One activity entry is logged per successful insert. Because it comes after
					// ExecuteNonQuery, a failed insert writes no activity entry.
					GarvizaDataAdapter.LogActivity(dSessionSet,"Pay Grades",(int)DataConstants.Set.MasterStatus.Modify,connection,false);
				}
			}
			catch(SqlException ex)
			{
				// Any exception for a row is logged with the insert text, and the loop continues
				// with the next row, so one bad row does not stop the others. The three catch
				// blocks do identical work.
				string sErr=ex.Message;
				LogEvent(dSessionSet,sQuery,sErr,"AddPayGradeMaster",connection);				
			}			
			catch(System.ArgumentException ex)
			{
				string sErr=ex.Message;
				LogEvent(dSessionSet,sQuery,sErr,"AddPayGradeMaster",connection);				
			}
			catch(Exception ex)
			{
				string sErr=ex.Message;
				LogEvent(dSessionSet,sQuery,sErr,"AddPayGradeMaster",connection);				
			}
			finally
			{
				// The close runs for every row, including rows that were skipped without touching
				// the database.
				connection.Close();
			}
		}
		return iTotalRows;
	}

	/// <summary>
	/// For each row of the benefits table, runs a delete, insert or update against
	/// p_pln.hr_benefits chosen by the row's numeric status column, then calls
	/// UpdateBenefitFilterMap for that row. Returns the summed affected-row counts, or 0 when the
	/// table is missing or has no rows.
	/// </summary>
	public static int UpdateInputDefBenefitSetup(DataSet dSessionSet,DataSet dInputDef,SqlConnection connection)
	{
		if(dInputDef.Tables.IndexOf(InputHRBenefitsDefTableName)<0)
			return 0;
		if(dInputDef.Tables[InputHRBenefitsDefTableName].Rows.Count==0)
			return 0;
		KeepAlive(dSessionSet,connection);
		decimal dSessionID;
		int iEntityID;
		int iUserAlias;
		if(!ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserAlias))
		{
			dSessionID=0;
			iEntityID=0;
			iUserAlias=-1;
		}
		SqlDataAdapter cmdGeneral=new SqlDataAdapter();

		// The delete matches entity, input definition and benefit GUID. The update below matches
		// only input definition and benefit GUID.
		string sDeleteQuery="delete p_pln.hr_benefits where entity_id=@entity_id and input_def_id=@input_def_id and benefit_uid=@benefit_uid";
		string sInsertQuery="insert into p_pln.hr_benefits(entity_id,input_def_id,code,label,benefit_type_uid";
		// Builds the eleven result-account column names. Indices below 10 get a leading zero, so
		// i=3 gives result_account_03 and i=10 gives result_account_10.
		for(int i=0;i<11;i++)
		{
			sInsertQuery +=",result_account_";
			if(i<10)
				sInsertQuery +="0";
			sInsertQuery +=i.ToString();
		}
		sInsertQuery +=",rate,is_fixed_rate,increment,salary_limit,benefit_limit,user_field00,user_field01,user_field02,user_field03,user_field04,user_field05,user_field06,user_field07,user_field08,user_field09,user_field10,benefit_uid,created_by,fte_or_headcount) ";
		sInsertQuery +="values(@entity_id,@input_def_id,@code,@label,@benefit_type_uid";
		// The same loop builds the parameter names, which keeps the values list aligned, position
		// by position, with the column list above.
		for(int i=0;i<11;i++)
		{
			sInsertQuery +=",@result_account_";
			if(i<10)
				sInsertQuery +="0";
			sInsertQuery +=i.ToString();
		}
		sInsertQuery +=",@rate,@is_fixed_rate,@increment,@salary_limit,@benefit_limit,@user_field00,@user_field01,@user_field02,@user_field03,@user_field04,@user_field05,@user_field06,@user_field07,@user_field08,@user_field09,@user_field10,@benefit_uid,@user_id,@fte_or_headcount)";

		// The update sets the same columns as the insert from the same parameters, and also sets
		// modify_by from @user_id and modify_date from the server clock.
		string sUpdateQuery="update p_pln.hr_benefits set entity_id=@entity_id,code=@code,label=@label,benefit_type_uid=@benefit_type_uid";
		// Each pass appends a pair such as ",result_account_07=@result_account_07".
		for(int i=0;i<11;i++)
		{
			sUpdateQuery +=",result_account_";
			if(i<10)
				sUpdateQuery +="0";
			sUpdateQuery +=i.ToString();
			sUpdateQuery +="=@result_account_";
			if(i<10)
				sUpdateQuery +="0";
			sUpdateQuery +=i.ToString();
		}
		sUpdateQuery +=",rate=@rate,is_fixed_rate=@is_fixed_rate,";
		sUpdateQuery +="increment=@increment,salary_limit=@salary_limit,benefit_limit=@benefit_limit,user_field00=@user_field00,user_field01=@user_field01,user_field02=@user_field02,user_field03=@user_field03,user_field04=@user_field04,user_field05=@user_field05,user_field06=@user_field06,user_field07=@user_field07,user_field08=@user_field08,user_field09=@user_field09,user_field10=@user_field10,";
		sUpdateQuery +="benefit_uid=@benefit_uid,modify_by=@user_id,modify_date=GETDATE(),fte_or_headcount=@fte_or_headcount where input_def_id=@input_def_id and benefit_uid=@benefit_uid";

		// sQuery records which statement the current row used, so the catch blocks log the right
		// text. Until a branch sets it, it is empty; after that it keeps the last statement taken,
		// even for a later row that fails before reaching a branch.
		string sQuery="";

		// Each statement kind has its own command and parameter collection, so each is set up
		// once, whatever order the statuses arrive in.
		cmdGeneral.DeleteCommand=new SqlCommand(sDeleteQuery,connection);
		cmdGeneral.UpdateCommand=new SqlCommand(sUpdateQuery,connection);
		cmdGeneral.InsertCommand=new SqlCommand(sInsertQuery,connection);

		// Each counter moves from 0 to 1 when its command's parameters are first created; later
		// rows with the same status only assign values.
		int iInsertParams=0;
		int iUpdateParams=0;
		int iDeleteParams=0;

		int iTotalRows=0;
		foreach(DataRow dr in dInputDef.Tables[InputHRBenefitsDefTableName].Rows)
		{
			try
			{
				// A non-numeric status throws FormatException at this first test. The row is then
				// logged and skipped, including its filter-map call.
				if(int.Parse(dr["status"].ToString())==(int)DataConstants.Set.ItemStatus.Delete)
				{
					// Assigning the same text again leaves the command unchanged; the assignment
					// also copies the text into sQuery for logging.
					sQuery=cmdGeneral.DeleteCommand.CommandText=sDeleteQuery;
					if(iDeleteParams==0)
					{
						cmdGeneral.DeleteCommand.Parameters.Add("@entity_id",SqlDbType.Int);
						cmdGeneral.DeleteCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
						cmdGeneral.DeleteCommand.Parameters.Add("@benefit_uid",SqlDbType.UniqueIdentifier);
						iDeleteParams++;
					}
					// The benefit GUID is read from the column named by InputBenefitUniqueIDField,
					// the same key that the insert and update branches use.
					cmdGeneral.DeleteCommand.Parameters["@benefit_uid"].Value=SqlGuid.Parse(dr[InputBenefitUniqueIDField].ToString());
					cmdGeneral.DeleteCommand.Parameters["@entity_id"].Value=iEntityID;
					cmdGeneral.DeleteCommand.Parameters["@input_def_id"].Value=SqlInt32.Parse(dr["input_def_id"].ToString());
					cmdGeneral.DeleteCommand.Connection=connection;
					if(cmdGeneral.DeleteCommand.Connection.State !=System.Data.ConnectionState.Open) 
						cmdGeneral.DeleteCommand.Connection.Open();
					iTotalRows +=cmdGeneral.DeleteCommand.ExecuteNonQuery();
					GarvizaDataAdapter.LogActivity(dSessionSet,"HR Benefit",(int)DataConstants.Set.ItemStatus.Delete,connection,false);
				}
				else if(int.Parse(dr["status"].ToString())==(int)DataConstants.Set.ItemStatus.New)
				{
					sQuery=cmdGeneral.InsertCommand.CommandText=sInsertQuery;
					string sAttr="";
					if(iInsertParams==0)
					{
						cmdGeneral.InsertCommand.Parameters.Add("@entity_id",SqlDbType.Int);
						cmdGeneral.InsertCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
						cmdGeneral.InsertCommand.Parameters.Add("@code",SqlDbType.NVarChar,24);
						cmdGeneral.InsertCommand.Parameters.Add("@label",SqlDbType.NVarChar,80);
						cmdGeneral.InsertCommand.Parameters.Add("@rate",SqlDbType.Decimal);
						cmdGeneral.InsertCommand.Parameters.Add("@increment",SqlDbType.Decimal);
						cmdGeneral.InsertCommand.Parameters.Add("@salary_limit",SqlDbType.Decimal);
						cmdGeneral.InsertCommand.Parameters.Add("@is_fixed_rate",SqlDbType.SmallInt);
						cmdGeneral.InsertCommand.Parameters.Add("@benefit_limit",SqlDbType.Decimal);
						// Adds @result_account_00 through @result_account_10 as Int parameters,
						// matching the eleven placeholders in the insert text.
						for(int i=0;i<11;i++)
						{
							sAttr="@result_account_";
							if(i<10)
								sAttr +="0";
							sAttr +=i.ToString();
							cmdGeneral.InsertCommand.Parameters.Add(sAttr,SqlDbType.Int);
						}
						cmdGeneral.InsertCommand.Parameters.Add("@benefit_type_uid",SqlDbType.UniqueIdentifier);
						cmdGeneral.InsertCommand.Parameters.Add("@benefit_uid",SqlDbType.UniqueIdentifier);
						cmdGeneral.InsertCommand.Parameters.Add("@user_id",SqlDbType.Int);
						cmdGeneral.InsertCommand.Parameters.Add("@fte_or_headcount",SqlDbType.SmallInt);
						// Adds NVarChar(24) user-field parameters with zero-padded names, for
						// example i=4 gives @user_field04.
						for(int i=0;i<20;i++)
						{
							sAttr="@user_field";
							if(i<10)
								sAttr +="0";
							sAttr +=i.ToString();
							cmdGeneral.InsertCommand.Parameters.Add(sAttr,SqlDbType.NVarChar,24);
						}
						iInsertParams++;
					}
					// entity_id comes from the session rather than from the row, while
					// input_def_id is parsed from the row.
					cmdGeneral.InsertCommand.Parameters["@entity_id"].Value=iEntityID;
					cmdGeneral.InsertCommand.Parameters["@input_def_id"].Value=SqlInt32.Parse(dr["input_def_id"].ToString());
					cmdGeneral.InsertCommand.Parameters["@code"].Value=new SqlString(dr["code"].ToString());
					cmdGeneral.InsertCommand.Parameters["@label"].Value=new SqlString(dr["label"].ToString());
					// SqlDecimal.Parse throws on empty or non-numeric text, and a DBNull cell
					// turns into empty text through ToString. So every numeric column needs a
					// parseable value, or the row is logged and skipped.
					cmdGeneral.InsertCommand.Parameters["@rate"].Value=SqlDecimal.Parse(dr["rate"].ToString());
					cmdGeneral.InsertCommand.Parameters["@increment"].Value=SqlDecimal.Parse(dr[InputBenefitIncrementField].ToString());
					cmdGeneral.InsertCommand.Parameters["@salary_limit"].Value=SqlDecimal.Parse(dr[InputBenefitSalaryLimitField].ToString());
					cmdGeneral.InsertCommand.Parameters["@benefit_limit"].Value=SqlDecimal.Parse(dr[InputBenefitBenefitLimitField].ToString());
					for(int i=0;i<11;i++)
					{
						sAttr="result_account_";
						if(i<10)
							sAttr +="0";
						sAttr +=i.ToString();
						// Reads each row column by the same zero-padded name and parses it as an
						// integer; for example, i=0 copies column result_account_00 into
						// @result_account_00.
						cmdGeneral.InsertCommand.Parameters["@"+sAttr].Value=SqlInt32.Parse(dr[sAttr].ToString());
					}
					cmdGeneral.InsertCommand.Parameters["@is_fixed_rate"].Value=SqlInt16.Parse(dr[InputBenefitIsFixedRateField].ToString());
					cmdGeneral.InsertCommand.Parameters["@benefit_type_uid"].Value=SqlGuid.Parse(dr["benefit_type_uid"].ToString());
					cmdGeneral.InsertCommand.Parameters["@benefit_uid"].Value=SqlGuid.Parse(dr[InputBenefitUniqueIDField].ToString());
					// fte_or_headcount and is_fixed_rate are parsed as 16-bit integers, so values
					// outside the Int16 range throw.
					cmdGeneral.InsertCommand.Parameters["@fte_or_headcount"].Value=SqlInt16.Parse(dr[InputBenefitFTEorHeadcount].ToString());
					cmdGeneral.InsertCommand.Parameters["@user_id"].Value=iUserAlias;
					for(int i=0;i<20;i++)
					{
						sAttr="user_field";
						if(i<10)
							sAttr +="0";
						sAttr +=i.ToString();
						// User fields are sent as text. A DBNull cell becomes an empty string
						// through ToString, not a database NULL.
						cmdGeneral.InsertCommand.Parameters["@"+sAttr].Value=new SqlString(dr[sAttr].ToString());
					}
					cmdGeneral.InsertCommand.Connection=connection;
					if(cmdGeneral.InsertCommand.Connection.State !=System.Data.ConnectionState.Open) 
						cmdGeneral.InsertCommand.Connection.Open();
					// Adds the affected-row count of this insert to the total.
					iTotalRows +=cmdGeneral.InsertCommand.ExecuteNonQuery();
					GarvizaDataAdapter.LogActivity(dSessionSet,"HR Benefits",(int)DataConstants.Set.ItemStatus.New,connection,false);
				}
				else if(int.Parse(dr["status"].ToString())==(int)DataConstants.Set.ItemStatus.Update)
				{
					string sAttr="";
					sQuery=cmdGeneral.UpdateCommand.CommandText=sUpdateQuery;
					if(iUpdateParams==0)
					{
						cmdGeneral.UpdateCommand.Parameters.Add("@entity_id",SqlDbType.Int);
						cmdGeneral.UpdateCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
						cmdGeneral.UpdateCommand.Parameters.Add("@code",SqlDbType.NVarChar,24);
						cmdGeneral.UpdateCommand.Parameters.Add("@label",SqlDbType.NVarChar,80);
						cmdGeneral.UpdateCommand.Parameters.Add("@rate",SqlDbType.Decimal);
						cmdGeneral.UpdateCommand.Parameters.Add("@increment",SqlDbType.Decimal);
						cmdGeneral.UpdateCommand.Parameters.Add("@salary_limit",SqlDbType.Decimal);
						cmdGeneral.UpdateCommand.Parameters.Add("@is_fixed_rate",SqlDbType.SmallInt);
						cmdGeneral.UpdateCommand.Parameters.Add("@benefit_limit",SqlDbType.Decimal);
						for(int i=0;i<11;i++)
						{
							sAttr="@result_account_";
							if(i<10)
								sAttr +="0";
							sAttr +=i.ToString();
							cmdGeneral.UpdateCommand.Parameters.Add(sAttr,SqlDbType.Int);
						}
						cmdGeneral.UpdateCommand.Parameters.Add("@benefit_type_uid",SqlDbType.UniqueIdentifier);
						cmdGeneral.UpdateCommand.Parameters.Add("@benefit_uid",SqlDbType.UniqueIdentifier);
						cmdGeneral.UpdateCommand.Parameters.Add("@user_id",SqlDbType.Int);
						cmdGeneral.UpdateCommand.Parameters.Add("@fte_or_headcount",SqlDbType.SmallInt);
						for(int i=0;i<20;i++)
						{
							sAttr="@user_field";
							if(i<10)
								sAttr +="0";
							sAttr +=i.ToString();
							cmdGeneral.UpdateCommand.Parameters.Add(sAttr,SqlDbType.NVarChar,24);
						}
						iUpdateParams++;
					}
					// Values are bound exactly as in the insert branch, so any change to how a
					// column is read must be made in both branches.
					cmdGeneral.UpdateCommand.Parameters["@entity_id"].Value=iEntityID;
					cmdGeneral.UpdateCommand.Parameters["@input_def_id"].Value=SqlInt32.Parse(dr["input_def_id"].ToString());
					cmdGeneral.UpdateCommand.Parameters["@code"].Value=new SqlString(dr["code"].ToString());
					cmdGeneral.UpdateCommand.Parameters["@label"].Value=new SqlString(dr["label"].ToString());
					cmdGeneral.UpdateCommand.Parameters["@rate"].Value=SqlDecimal.Parse(dr["rate"].ToString());
					cmdGeneral.UpdateCommand.Parameters["@increment"].Value=SqlDecimal.Parse(dr[InputBenefitIncrementField].ToString());
					cmdGeneral.UpdateCommand.Parameters["@salary_limit"].Value=SqlDecimal.Parse(dr[InputBenefitSalaryLimitField].ToString());
					cmdGeneral.UpdateCommand.Parameters["@benefit_limit"].Value=SqlDecimal.Parse(dr[InputBenefitBenefitLimitField].ToString());
					for(int i=0;i<11;i++)
					{
						sAttr="result_account_";
						if(i<10)
							sAttr +="0";
						sAttr +=i.ToString();
						cmdGeneral.UpdateCommand.Parameters["@"+sAttr].Value=SqlInt32.Parse(dr[sAttr].ToString());
					}
					cmdGeneral.UpdateCommand.Parameters["@is_fixed_rate"].Value=SqlInt16.Parse(dr[InputBenefitIsFixedRateField].ToString());
					cmdGeneral.UpdateCommand.Parameters["@benefit_type_uid"].Value=SqlGuid.Parse(dr["benefit_type_uid"].ToString());
					// @benefit_uid both selects the row in the WHERE clause and writes the same
					// value back to that column.
					cmdGeneral.UpdateCommand.Parameters["@benefit_uid"].Value=SqlGuid.Parse(dr[InputBenefitUniqueIDField].ToString());
					cmdGeneral.UpdateCommand.Parameters["@user_id"].Value=iUserAlias;
					cmdGeneral.UpdateCommand.Parameters["@fte_or_headcount"].Value=SqlInt16.Parse(dr[InputBenefitFTEorHeadcount].ToString());
					for(int i=0;i<20;i++)
					{
						sAttr="user_field";
						if(i<10)
							sAttr +="0";
						sAttr +=i.ToString();
						cmdGeneral.UpdateCommand.Parameters["@"+sAttr].Value=new SqlString(dr[sAttr].ToString());
					}
					cmdGeneral.UpdateCommand.Connection=connection;
					if(cmdGeneral.UpdateCommand.Connection.State !=System.Data.ConnectionState.Open) 
						cmdGeneral.UpdateCommand.Connection.Open();
					// An update that matches no row adds 0 and raises no error.
					iTotalRows +=cmdGeneral.UpdateCommand.ExecuteNonQuery();
					GarvizaDataAdapter.LogActivity(dSessionSet,"HR Benefits",(int)DataConstants.Set.ItemStatus.Update,connection,false);
				}
				// Runs for every row whose status parses, including statuses that match none of
				// the three branches. It does not run when the branch threw first, and it receives
				// the connection in whatever state the branch left it.
				UpdateBenefitFilterMap(dSessionSet,dInputDef,dr,connection);
			}
			catch(SqlException ex)
			{
				// Failures in the branch or in UpdateBenefitFilterMap are logged with the last
				// statement text and the row loop continues.
				string sErr=ex.Message;
				LogEvent(dSessionSet,sQuery,sErr,"UpdateInputDefBenefitSetup",connection);				
			}			
			catch(System.ArgumentException ex)
			{
				string sErr=ex.Message;
				LogEvent(dSessionSet,sQuery,sErr,"UpdateInputDefBenefitSetup",connection);				
			}
			catch(Exception ex)
			{
				string sErr=ex.Message;
				LogEvent(dSessionSet,sQuery,sErr,"UpdateInputDefBenefitSetup",connection);				
			}
			finally
			{
				// Because the connection is closed after each row, each branch checks its state
				// and reopens it.
				connection.Close();
			}
		}
		return iTotalRows;
	}

	/// <summary>
	/// Reads the HR management lock for one input definition by calling p_pln.GetInputLock with the
	/// session ID, iInputID and lock type HR. The result comes back in a new DataSet under
	/// InputTableName. On an error the DataSet is still returned, possibly without that table.
	/// </summary>
	public static DataSet GetHRManagementLock(DataSet dSessionSet,bool bMaster,int iInputID,SqlConnection connection)
	{

		KeepAlive(dSessionSet,connection);
		decimal dSessionID;
		int iEntityID;
		int iUserAlias;
		if(!ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserAlias))
		{
			dSessionID=0;
			iEntityID=0;
			iUserAlias=-1;
		}
		SqlDataAdapter cmdGeneral=new SqlDataAdapter();
		DataSet dInputLookup=new DataSet();
		// The procedure name also serves as the query text that is logged on failure.
		string sQuery="p_pln.GetInputLock";
		SqlCommand cmdSelect=new SqlCommand(sQuery,connection);
		cmdSelect.Parameters.Add("@session_id",SqlDbType.Decimal);
		cmdSelect.Parameters["@session_id"].Value=dSessionID;
		cmdSelect.Parameters.Add("@input_def_id",SqlDbType.Int);
		cmdSelect.Parameters["@input_def_id"].Value=iInputID;
		cmdSelect.Parameters.Add("@locktype",SqlDbType.Int);
		// Only the session, the input and the lock type are sent; the segment parameters that
		// GetInputLock supplies are left out here.
		cmdSelect.Parameters["@locktype"].Value=(int)DataConstants.Set.ManagementLockType.HR;
		cmdSelect.CommandType=System.Data.CommandType.StoredProcedure;
		// A CommandTimeout of 0 lets the call wait without a time limit.
		cmdSelect.CommandTimeout=0;
		cmdGeneral.SelectCommand=cmdSelect;
		// AddWithKey brings primary-key information from the result schema into the filled table,
		// so callers can look rows up by key.
		cmdGeneral.MissingSchemaAction=System.Data.MissingSchemaAction.AddWithKey;
		try
		{
			// Fill opens a closed connection and closes it again by itself; the finally block also
			// closes a connection that was already open on entry.
			cmdGeneral.Fill(dInputLookup,InputTableName);
		}
		catch(SqlException ex)
		{
			string sErr=ex.Message;
			LogEvent(dSessionSet,sQuery,sErr,"GetHRManagementLock",connection);				
		}			
		catch(System.ArgumentException ex)
		{
			string sErr=ex.Message;
			LogEvent(dSessionSet,sQuery,sErr,"GetHRManagementLock",connection);				
		}
		catch(Exception ex)
		{
			string sErr=ex.Message;
			LogEvent(dSessionSet,sQuery,sErr,"GetHRManagementLock",connection);				
		}
		finally
		{
			connection.Close();
		}
		return dInputLookup;
	}

	/// <summary>
	/// Works like GetHRManagementLock, except that the lock type sent is Custom. The result table
	/// is likewise named InputTableName, and on failure it can be missing.
	/// </summary>
	public static DataSet GetCustomManagementLock(DataSet dSessionSet,bool bMaster,int iInputID,SqlConnection connection)
	{

		KeepAlive(dSessionSet,connection);
		decimal dSessionID;
		int iEntityID;
		int iUserAlias;
		if(!ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserAlias))
		{
			dSessionID=0;
			iEntityID=0;
			iUserAlias=-1;
		}
		SqlDataAdapter cmdGeneral=new SqlDataAdapter();
		DataSet dInputLookup=new DataSet();
		string sQuery="p_pln.GetInputLock";
		SqlCommand cmdSelect=new SqlCommand(sQuery,connection);
		cmdSelect.Parameters.Add("@session_id",SqlDbType.Decimal);
		cmdSelect.Parameters["@session_id"].Value=dSessionID;
		cmdSelect.Parameters.Add("@input_def_id",SqlDbType.Int);
		cmdSelect.Parameters["@input_def_id"].Value=iInputID;
		cmdSelect.Parameters.Add("@locktype",SqlDbType.Int);
		cmdSelect.Parameters["@locktype"].Value=(int)DataConstants.Set.ManagementLockType.Custom;
		cmdSelect.CommandType=System.Data.CommandType.StoredProcedure;
		cmdSelect.CommandTimeout=0;
		cmdGeneral.SelectCommand=cmdSelect;
		cmdGeneral.MissingSchemaAction=System.Data.MissingSchemaAction.AddWithKey;
		try
		{
			cmdGeneral.Fill(dInputLookup,InputTableName);
		}
		catch(SqlException ex)
		{
			string sErr=ex.Message;
			LogEvent(dSessionSet,sQuery,sErr,"GetCustomManagementLock",connection);				
		}			
		catch(System.ArgumentException ex)
		{
			string sErr=ex.Message;
			LogEvent(dSessionSet,sQuery,sErr,"GetCustomManagementLock",connection);				
		}
		catch(Exception ex)
		{
			string sErr=ex.Message;
			LogEvent(dSessionSet,sQuery,sErr,"GetCustomManagementLock",connection);				
		}
		finally
		{
			connection.Close();
		}
		return dInputLookup;
	}

	public static DataSet GetInputLock(DataSet dSessionSet,int iInputID,
			int iPrompt0,int iPrompt1,int iPrompt2,int iPrompt3,int iPrompt4,
			int iPrompt5,int iPrompt6,int iPrompt7,int iPrompt8,int iPrompt9,
			int iPrompt10,SqlConnection connection)
	{
		KeepAlive(dSessionSet,connection);
	    decimal dSessionID;
	    int iEntityID;
	    int iUserAlias;
	    if(!ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserAlias))
	    {
		    dSessionID=0;
		    iEntityID=0;
		    iUserAlias=-1;
	    }
	    SqlDataAdapter cmdGeneral=new SqlDataAdapter();
	    DataSet dInputLookup=new DataSet();
	    string sQuery="p_pln.GetInputLock";
	    SqlCommand cmdSelect=new SqlCommand(sQuery,connection);
	    cmdSelect.Parameters.Add("@session_id",SqlDbType.Decimal);
	    cmdSelect.Parameters["@session_id"].Value=dSessionID;
	    cmdSelect.Parameters.Add("@input_def_id",SqlDbType.Int);
	    cmdSelect.Parameters["@input_def_id"].Value=iInputID;
	    cmdSelect.Parameters.Add("@seg0_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg0_id"].Value=iPrompt0;
	    cmdSelect.Parameters.Add("@seg1_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg1_id"].Value=iPrompt1;
	    cmdSelect.Parameters.Add("@seg2_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg2_id"].Value=iPrompt2;
	    cmdSelect.Parameters.Add("@seg3_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg3_id"].Value=iPrompt3;
	    cmdSelect.Parameters.Add("@seg4_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg4_id"].Value=iPrompt4;
	    cmdSelect.Parameters.Add("@seg5_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg5_id"].Value=iPrompt5;
	    cmdSelect.Parameters.Add("@seg6_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg6_id"].Value=iPrompt6;
	    cmdSelect.Parameters.Add("@seg7_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg7_id"].Value=iPrompt7;
	    cmdSelect.Parameters.Add("@seg8_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg8_id"].Value=iPrompt8;
	    cmdSelect.Parameters.Add("@seg9_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg9_id"].Value=iPrompt9;
	    cmdSelect.Parameters.Add("@seg10_id",SqlDbType.Int);
	    cmdSelect.Parameters["@seg10_id"].Value=iPrompt10;
	    cmdSelect.Parameters.Add("@locktype",SqlDbType.Int);
	    // The lock type is what separates this call from the HR and Custom readers, since all
	    // three use the same procedure.
	    cmdSelect.Parameters["@locktype"].Value=(int)DataConstants.Set.ManagementLockType.Generic;
	    cmdSelect.CommandType=System.Data.CommandType.StoredProcedure;
	    cmdSelect.CommandTimeout=0;
	    cmdGeneral.SelectCommand=cmdSelect;
	    cmdGeneral.MissingSchemaAction=System.Data.MissingSchemaAction.AddWithKey;
	    try
	    {
		    // As in the other readers, errors are logged under this method's name and the possibly
		    // empty DataSet is returned.
		    cmdGeneral.Fill(dInputLookup,InputTableName);
	    }
	    catch(SqlException ex)
	    {
		    string sErr=ex.Message;
		    LogEvent(dSessionSet,sQuery,sErr,"GetInputLock",connection);				
	    }			
	    catch(System.ArgumentException ex)
	    {
		    string sErr=ex.Message;
		    LogEvent(dSessionSet,sQuery,sErr,"GetInputLock",connection);				
	    }
	    catch(Exception ex)
	    {
		    string sErr=ex.Message;
		    LogEvent(dSessionSet,sQuery,sErr,"GetInputLock",connection);				
	    }
	    finally
	    {
		    connection.Close();
	    }
	    return dInputLookup;
    }
	public static int RemoveReference(DataSet dSessionSet,int iReport,
									decimal runDate,SqlConnection connection)
	{
		KeepAlive(dSessionSet,connection);
		decimal dSessionID;
		int iEntityID;
		int iUserAlias;
		if(!ParseSessionSet(dSessionSet,out dSessionID,out iEntityID,out iUserAlias))
		{
			dSessionID=0;
			iEntityID=0;
			iUserAlias=-1;
		}
		int iRows=-1;
		SqlDataAdapter cmdGeneral=new SqlDataAdapter();
		string sQuery="";
		sQuery="p_pln.CleanInputData";
		SqlCommand cmdSelect=new SqlCommand(sQuery,connection);
		cmdSelect.Parameters.Add("@entity_id",SqlDbType.Int);
		cmdSelect.Parameters["@entity_id"].Value=iEntityID;
		cmdSelect.Parameters.Add("@session_id",SqlDbType.Decimal);
		cmdSelect.Parameters["@session_id"].Value=dSessionID;
		// @runDate is declared as decimal with precision 38 and scale 15, so runDate keeps up to
		// 15 fractional digits and up to 23 integer digits.
		cmdSelect.Parameters.Add("@runDate",SqlDbType.Decimal);
		cmdSelect.Parameters["@runDate"].Precision=38;
		cmdSelect.Parameters["@runDate"].Scale=15;
		cmdSelect.Parameters["@runDate"].Value=runDate;
		cmdSelect.Parameters.Add("@input_id",SqlDbType.Int);
		cmdSelect.Parameters["@input_id"].Value=iReport;
		cmdSelect.CommandType=System.Data.CommandType.StoredProcedure;
		cmdSelect.CommandTimeout=0;
		cmdGeneral.SelectCommand=cmdSelect;
		try
		{
			// Requires a closed connection: opening an already open SqlConnection throws
			// InvalidOperationException, which the general catch logs, and the procedure does not
			// run.
			connection.Open();
			cmdSelect.ExecuteNonQuery();
		}
		catch(SqlException ex)
		{
			string sErr=ex.Message;
			LogEvent(dSessionSet,sQuery,sErr,"RemoveInputReference",connection);				
		}			
		catch(System.ArgumentException ex)
		{
			string sErr=ex.Message;
			LogEvent(dSessionSet,sQuery,sErr,"RemoveInputReference",connection);				
		}
		catch(Exception ex)
		{
			string sErr=ex.Message;
			LogEvent(dSessionSet,sQuery,sErr,"RemoveInputReference",connection);				
		}
		finally
		{
			// The connection is closed whether or not the procedure succeeded.
			connection.Close();
		}
		return iRows;
	}

}
}
