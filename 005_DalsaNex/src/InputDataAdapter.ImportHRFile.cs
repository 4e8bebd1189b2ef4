/*
 * Loads an imported HR DataSet into two staging tables and then runs a stored procedure to process
 * them. ImportHRFile checks the options and import DataSets and reads the entity and user from the
 * session. It clears this entity's, definition's and user's earlier staging rows, then inserts one
 * row per employee through a single parameterized command whose values are replaced for each row.
 * When the "hr_periods" table has rows, the same command is rebuilt for the periods staging table.
 * A row that fails is logged and skipped, so the import carries on but reports IntegrationError;
 * the stored procedure runs only if at least one employee row was inserted.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace DalsaNex
{
	public sealed partial class InputDataAdapter	: GarvizaDataAdapter
	{
		#region ImportHRFile
		/// <summary>
		/// Imports HR file into the staging table.
		/// </summary>
		public static int ImportHRFile(
			DataSet dSessionSet,
			DataSet dOptionsSet,
			DataSet dImport,
			SqlConnection connection
		)
		{
			// Holds the statement currently being prepared or run; every catch block logs it, so
			// each step assigns its text here before executing.
			string strSql = "";
			int ret = GarvizaDataAdapter.IntegrationOK;

			// Check if the options DataSet is empty or invalid.
			if(dOptionsSet.Tables[0].TableName != "IntegrationOptions")
			{
				return GarvizaDataAdapter.IntegrationInvalidOptions; 
			}
			// An empty options table is rejected because row 0 supplies input_def_id and the
			// HasHireDate and HasYearsOfService flags used later.
			if(dOptionsSet.Tables["IntegrationOptions"].Rows.Count == 0)
			{
				return GarvizaDataAdapter.IntegrationInvalidOptions;
			}
			
			// Missing or empty employee data returns IntegrationNoData rather than
			// IntegrationInvalidOptions, and both checks return before any database work is done.
			if(dImport.Tables[0].TableName != ImportHRDataTableName)
			{
				return GarvizaDataAdapter.IntegrationNoData;
			}

			if(dImport.Tables[ImportHRDataTableName].Rows.Count == 0)
			{
				return GarvizaDataAdapter.IntegrationNoData;
			}

			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

			decimal currencyID;
			int entityID, userID;

			// If the session cannot be parsed, the import still proceeds with entity 0 and user
			// -1; these values then scope the deletes, the inserts and the stored procedure call
			// alike.
			if(!ParseSessionSet(dSessionSet, out currencyID, out entityID, out userID))
			{
				currencyID = 0;
				entityID = 0;
				userID = -1;
			}

			DataRow optionsRow = dOptionsSet.Tables["IntegrationOptions"].Rows[0];
			// This runs before the try block, so a missing or non-integer input_def_id throws out
			// of the method instead of being logged.
			int inputDefID = int.Parse(optionsRow["input_def_id"].ToString());

			#region HR Data
			// The column list and the values list are built in the same order so each column lines
			// up with its value; a new column must go at the same position in both lists, with its
			// parameter added below.
			strSql =  "insert into p_pln.hr_import_holding(entity_id, input_def_id,emp_id,emp_name,hire_date,";

			// Only indices below 10 get a leading zero, so i=3 gives segment_code03 and i=10 gives
			// segment_code10, eleven columns in all.
			for ( int i = 0 ; i < 11; i++ )
			{
				strSql += "segment_code";

				if(i<10)
				{
					strSql += "0";
				}
				strSql += i.ToString();
				strSql += ",";
			}
			strSql += "pay_grade_name,start_per,end_per, allocation,pay_rate,increase1,increase_period1, increase2, increase_period2,";

			// Column names are zero-padded (user_field05, user_field15) while the matching
			// parameters built below are @user0 to @user19 without padding; column and value are
			// paired only by their position in the two lists.
			for ( int i = 0 ; i < 20; i++ )
			{
				strSql += "user_field";

				if(i<10)
				{
					strSql += "0";
				}
				strSql += i.ToString();
				strSql += ",";
			}

            strSql += "bonus_accrued, bonus_even_spread, use_default_salary, use_default_increase, use_default_bonus,bonus,bonus_periods,comment,info2,revenue_portion,commission_rate,use_default_commission,";
			strSql += "overtime_percent,use_default_overtime,position_hc,user_id,years_of_service";

			// Add Default Bonus Strings
			strSql += ",bonus_amount1,bonus_amount2,bonus_amount3,bonus_amount4,bonus_periods1,bonus_periods2,bonus_periods3,bonus_periods4";
			strSql += ",use_default_bonus1,use_default_bonus2,use_default_bonus3,use_default_bonus4,profit_share_rate1,profit_share_rate2,profit_share_rate3,use_default_profit_share,profit_share_delay ";

			// The hire_date column is filled from @start_date, a text parameter converted with
			// style 120 (yyyy-mm-dd hh:mi:ss), so the source start_date text must be readable in
			// that form or that row's insert fails.
			strSql += ") values( @entity,@input_def_id,@emp_id,@emp_name,convert(datetime,@start_date,120),";

			for ( int i = 0 ; i < 11; i++ )
			{
				strSql += "@segment_code";

				if(i<10)
				{
					strSql += "0";
				}
				strSql += i.ToString();
				strSql += ",";
			}
			strSql += "@pay_grade_name,@start_per,@end_per, @allocation,@pay_rate,@increase1,@increase_period1, @increase2, @increase_period2,";

			// Here the index is not padded: i=5 gives @user5 and i=15 gives @user15, matching the
			// parameter names added to the command below.
			for ( int i = 0 ; i < 20; i++ )
			{
				strSql += "@user";
				strSql += i.ToString();
				strSql += ",";
			}

			strSql += "@bonus_accrued, @bonus_even_spread, @use_default_salary, @use_default_increase, @use_default_bonus,@bonus,@bonus_periods,@comment,@info2,@revenue_portion,@commission_rate,@use_default_commission,";
			strSql += "@overtime_percent,@use_default_overtime,@position_hc,@user_id,@years_of_service";

			// Add Default Bonus Strings
			strSql += ",@bonus_amount1,@bonus_amount2,@bonus_amount3,@bonus_amount4,@bonus_periods1,@bonus_periods2,@bonus_periods3,@bonus_periods4";
			strSql += ",@use_default_bonus1,@use_default_bonus2,@use_default_bonus3,@use_default_bonus4,@profit_share_rate1,@profit_share_rate2,@profit_share_rate3,@use_default_profit_share,@profit_share_delay)";

			// Kept because strSql is reassigned to each statement as it runs; the insert text is
			// restored from this copy after the delete.
			string insertStrSql = strSql;

			// Both deletes are limited to the current entity, input definition and user, so
			// staging rows of other users or definitions stay while a rerun of the same import
			// replaces its own earlier rows.
			string deleteStrSql = "delete p_pln.hr_import_holding where entity_id=@entity and input_def_id=@input_def_id and user_id=@user_id";


			string deleteStrSql2 = "delete p_pln.hr_import_periods_holding where entity_id=@entity and input_def_id=@input_def_id and user_id=@user_id";

			// Period rows carry only the employee key, the segment codes, a period number, an
			// allocation and a pay grade.
			string strSqlPeriods = "insert into p_pln.hr_import_periods_holding(entity_id, input_def_id, emp_id, ";

			for ( int i = 0 ; i < 11; i++ )
			{
				strSqlPeriods += "segment_code";

				if(i<10)
				{
					strSqlPeriods += "0";
				}
				strSqlPeriods += i.ToString();
				strSqlPeriods += ",";
			}

			strSqlPeriods += "period,allocation,user_id,pay_grade_name) values(@entity,@input_def_id,@emp_id,";

			for ( int i = 0 ; i < 11; i++ )
			{
				strSqlPeriods += "@segment_code";

				if(i<10)
				{
					strSqlPeriods += "0";
				}
				strSqlPeriods += i.ToString();
				strSqlPeriods += ",";
			}

			strSqlPeriods += "@period,@allocation,@user_id,@pay_grade_name)";
			#endregion

			// Starts at 0 and is set to IntegrationError by any failed row or step; later
			// successes never reset it, so a single failure anywhere decides the result.
			int errorNumber = 0;

			// Created with the insert text but first used for the delete; the same command object
			// is then reused for every insert so its parameters are declared once.
			SqlCommand sqlCommand = new SqlCommand(strSql, connection);

			try
			{
				// Only these three scoping parameters exist when the delete runs, since the delete
				// uses no others; the rest are added after it.
				sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
				sqlCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
				sqlCommand.Parameters.Add("@user_id", SqlDbType.Int);

				// Opened inside the try block so the finally clause closes it whether or not a
				// later step throws.
				connection.Open();

				sqlCommand.Parameters["@entity"].Value = entityID;
				sqlCommand.Parameters["@user_id"].Value = userID;
				sqlCommand.Parameters["@input_def_id"].Value = inputDefID;

				// Clear existing staging records.
				sqlCommand.CommandText  = strSql = deleteStrSql;
				sqlCommand.ExecuteNonQuery();

				#region HR Parameters
				// Each parameter's type and size are fixed once here and only the values change
				// per row; text sizes are 24 for ids, segment codes and user fields, 100 for the
				// name and bonus periods, and 250 for comments and start date.
				sqlCommand.Parameters.Add("@emp_id", SqlDbType.NVarChar, 24);
				sqlCommand.Parameters.Add("@emp_name", SqlDbType.NVarChar, 100);
	
				string anchor = "";
				// Adds @segment_code00 to @segment_code10 with the same padding rule as the SQL
				// text, so the names match the placeholders exactly.
				for ( int i = 0 ; i < 11; i++ )
				{
					anchor = "@segment_code";

					if(i<10)
					{
						anchor += "0";
					}
					anchor += i.ToString();
					sqlCommand.Parameters.Add(anchor, SqlDbType.NVarChar, 24);
				}

				sqlCommand.Parameters.Add("@pay_grade_name", SqlDbType.NVarChar, 24);
				sqlCommand.Parameters.Add("@start_per", SqlDbType.Int);
				sqlCommand.Parameters.Add("@end_per", SqlDbType.Int);
				sqlCommand.Parameters.Add("@allocation", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@pay_rate", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@increase1", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@increase_period1", SqlDbType.Int);
				sqlCommand.Parameters.Add("@increase2", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@increase_period2", SqlDbType.Int);

				for ( int i = 0 ; i < 20; i++ )
				{
					anchor = "@user";
					anchor += i.ToString();
					sqlCommand.Parameters.Add(anchor, SqlDbType.NVarChar, 24);
				}

				sqlCommand.Parameters.Add("@bonus_accrued", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@bonus_even_spread", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@use_default_salary", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@use_default_increase", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@use_default_bonus", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@bonus", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@bonus_periods", SqlDbType.NVarChar, 100);
                sqlCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                sqlCommand.Parameters.Add("@info2", SqlDbType.NVarChar, 250);
                sqlCommand.Parameters.Add("@revenue_portion", SqlDbType.Decimal);
                sqlCommand.Parameters.Add("@commission_rate", SqlDbType.Decimal);
                sqlCommand.Parameters.Add("@use_default_commission", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@overtime_percent", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@use_default_overtime", SqlDbType.SmallInt);
				// Declared as text, not as a date, because the insert statement does the
				// conversion itself.
				sqlCommand.Parameters.Add("@start_date", SqlDbType.NVarChar, 250);
				sqlCommand.Parameters.Add("@position_hc", SqlDbType.Int);
				sqlCommand.Parameters.Add("@years_of_service", SqlDbType.Int);

				// Default Bonus Parameters
				sqlCommand.Parameters.Add("@bonus_amount1", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@bonus_periods1", SqlDbType.NVarChar, 250);
				sqlCommand.Parameters.Add("@use_default_bonus1", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@bonus_amount2", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@bonus_periods2", SqlDbType.NVarChar, 250);
				sqlCommand.Parameters.Add("@use_default_bonus2", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@bonus_amount3", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@bonus_periods3", SqlDbType.NVarChar, 250);
				sqlCommand.Parameters.Add("@use_default_bonus3", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@bonus_amount4", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@bonus_periods4", SqlDbType.NVarChar, 250);
				sqlCommand.Parameters.Add("@use_default_bonus4", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@use_default_profit_share", SqlDbType.SmallInt);
				sqlCommand.Parameters.Add("@profit_share_rate1", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@profit_share_rate2", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@profit_share_rate3", SqlDbType.Decimal);
				sqlCommand.Parameters.Add("@profit_share_delay", SqlDbType.SmallInt);
				#endregion

				sqlCommand.CommandText  = strSql;
				int rowCount = 0;

				// Insert HR data rows.
				sqlCommand.CommandText = strSql = insertStrSql;

				// Each row has its own try block, so a bad value in one row is logged and the loop
				// moves on to the next row.
				for(int excelRow = 0; excelRow < dImport.Tables[ImportHRDataTableName].Rows.Count; excelRow++)
				{
					DataRow hr = dImport.Tables[ImportHRDataTableName].Rows[excelRow];

					try
					{
						// The name parameter reads the source column "name", not "emp_name".
						sqlCommand.Parameters["@emp_id"].Value =
							new SqlString(hr["emp_id"].ToString());

						sqlCommand.Parameters["@emp_name"].Value =
							new SqlString(hr["name"].ToString());
	
						// Source columns use the same padded names as the parameters without the
						// @, for example segment_code07; a missing column throws
						// ArgumentException, which the row's catch logs.
						for(int mapSeg = 0; mapSeg < 11; mapSeg++)
						{
							anchor = "segment_code";

							if(mapSeg<10)
							{
								anchor += "0";
							}
							anchor += mapSeg.ToString();

							sqlCommand.Parameters["@" + anchor].Value =
								new SqlString(hr[anchor].ToString());
						}

						// Pay Grade.
						sqlCommand.Parameters["@pay_grade_name"].Value =
							new SqlString(hr[ImportHRPayGradeNameField].ToString());

						// Start Period and End Period
						sqlCommand.Parameters["@start_per"].Value =
							SqlInt32.Parse(hr["start_per"].ToString());

						// The Sql*.Parse calls throw on empty or non-numeric text, so a blank
						// numeric cell fails the whole row and nothing of that row is inserted.
						sqlCommand.Parameters["@end_per"].Value =
							SqlInt32.Parse(hr["end_per"].ToString());

						// Salary
						sqlCommand.Parameters["@allocation"].Value =
							SqlDecimal.Parse(hr["allocation"].ToString());

						sqlCommand.Parameters["@pay_rate"].Value =
							SqlDecimal.Parse(hr["pay_rate"].ToString());

						sqlCommand.Parameters["@increase1"].Value =
							SqlDecimal.Parse(hr["increase1"].ToString());

						sqlCommand.Parameters["@increase_period1"].Value =
							SqlInt32.Parse(hr["increase_period1"].ToString());

						sqlCommand.Parameters["@increase2"].Value =
							SqlDecimal.Parse(hr["increase2"].ToString());

						sqlCommand.Parameters["@increase_period2"].Value =
							SqlInt32.Parse(hr["increase_period2"].ToString());
	
						// User-defined segments.
						for(int mapSeg = 0; mapSeg < 20; mapSeg++)
						{
							// The source row must have columns user0 to user19, unpadded, unlike
							// the user_field00 style of the target table.
							anchor = "user";
							anchor += mapSeg.ToString();

							sqlCommand.Parameters["@" + anchor].Value =
								new SqlString(hr[anchor].ToString());
						}

#region Bonus
						// Bonus Accrued
						sqlCommand.Parameters["@bonus_accrued"].Value =
							SqlInt16.Parse(hr["bonus_accrued"].ToString());

						// Bonus Even Spread
						sqlCommand.Parameters["@bonus_even_spread"].Value =
							SqlInt16.Parse(hr["bonus_even_spread"].ToString());

						// Use Default Salary
						sqlCommand.Parameters["@use_default_salary"].Value =
							SqlInt16.Parse(hr["use_default_salary"].ToString());

						// Use Default Increase
						sqlCommand.Parameters["@use_default_increase"].Value =
							SqlInt16.Parse(hr["use_default_increase"].ToString());

						// Use Default Bonus
						sqlCommand.Parameters["@use_default_bonus"].Value =
							SqlInt16.Parse(hr["use_default_bonus"].ToString());

						// Bonus Amount
						sqlCommand.Parameters["@bonus"].Value =
							SqlDecimal.Parse(hr["bonus"].ToString());

						// Bonus Periods
						sqlCommand.Parameters["@bonus_periods"].Value =
							new SqlString(hr["bonus_periods"].ToString());
#endregion

						// Comment
						sqlCommand.Parameters["@comment"].Value =
							new SqlString(hr["comment"].ToString());

						// Info2
						sqlCommand.Parameters["@info2"].Value =
							new SqlString(hr["info2"].ToString());

						// Revenue Portion
						sqlCommand.Parameters["@revenue_portion"].Value =
							SqlDecimal.Parse(hr["revenue_portion"].ToString());

						// Commission Rate
						sqlCommand.Parameters["@commission_rate"].Value =
							SqlDecimal.Parse(hr["commission_rate"].ToString());

						// Use Default Commission
						sqlCommand.Parameters["@use_default_commission"].Value =
							SqlInt16.Parse(hr["use_default_commission"].ToString());

						// Overtime Percent
						sqlCommand.Parameters["@overtime_percent"].Value =
							SqlDecimal.Parse(hr["overtime_percent"].ToString());

						// Use Default Overtime
						sqlCommand.Parameters["@use_default_overtime"].Value =
							SqlInt16.Parse(hr["use_default_overtime"].ToString());

						// Start Date
						sqlCommand.Parameters["@start_date"].Value =
							new SqlString(hr["start_date"].ToString());

						// Position headcount
						sqlCommand.Parameters["@position_hc"].Value =
							SqlInt32.Parse(hr["position_hc"].ToString());

						// Years of service
						sqlCommand.Parameters["@years_of_service"].Value =
							SqlInt32.Parse(hr["years_of_service"].ToString());

						// Use Default Bonus1
						sqlCommand.Parameters["@use_default_bonus1"].Value =
							SqlInt16.Parse(hr["use_default_bonus1"].ToString());

						// Bonus Amount1
						sqlCommand.Parameters["@bonus_amount1"].Value =
							SqlDecimal.Parse(hr["bonus_amount1"].ToString());

						// Bonus Periods1
						sqlCommand.Parameters["@bonus_periods1"].Value =
							new SqlString(hr["bonus_periods1"].ToString());

						// Use Default Bonus2
						sqlCommand.Parameters["@use_default_bonus2"].Value =
							SqlInt16.Parse(hr["use_default_bonus2"].ToString());

						// Bonus Amount2
						sqlCommand.Parameters["@bonus_amount2"].Value =
							SqlDecimal.Parse(hr["bonus_amount2"].ToString());

						// Bonus Periods2
						sqlCommand.Parameters["@bonus_periods2"].Value =
							new SqlString(hr["bonus_periods2"].ToString());

						// Use Default Bonus3
						sqlCommand.Parameters["@use_default_bonus3"].Value =
							SqlInt16.Parse(hr["use_default_bonus3"].ToString());

						// Bonus Amount3
						sqlCommand.Parameters["@bonus_amount3"].Value =
							SqlDecimal.Parse(hr["bonus_amount3"].ToString());

						// Bonus Periods3
						sqlCommand.Parameters["@bonus_periods3"].Value =
							new SqlString(hr["bonus_periods3"].ToString());

						// Use Default Bonus4
						sqlCommand.Parameters["@use_default_bonus4"].Value =
							SqlInt16.Parse(hr["use_default_bonus4"].ToString());

						// Bonus Amount4
						sqlCommand.Parameters["@bonus_amount4"].Value =
							SqlDecimal.Parse(hr["bonus_amount4"].ToString());

						// Bonus Periods4
						sqlCommand.Parameters["@bonus_periods4"].Value =
							new SqlString(hr["bonus_periods4"].ToString());

						// Use Default Profit Share
						sqlCommand.Parameters["@use_default_profit_share"].Value =
							SqlInt16.Parse(hr["use_default_profit_share"].ToString());
						// Profit Share Rate1
						sqlCommand.Parameters["@profit_share_rate1"].Value =
							SqlDecimal.Parse(hr["profit_share_rate1"].ToString());

						// Profit Share Rate2
						sqlCommand.Parameters["@profit_share_rate2"].Value =
							SqlDecimal.Parse(hr["profit_share_rate2"].ToString());

						// Profit Share Rate3
						sqlCommand.Parameters["@profit_share_rate3"].Value =
							SqlDecimal.Parse(hr["profit_share_rate3"].ToString());

						// Profit Share Delay
						sqlCommand.Parameters["@profit_share_delay"].Value =
							SqlInt16.Parse(hr["profit_share_delay"].ToString());
		
						// ExecuteNonQuery returns the rows inserted, normally 1, so rowCount
						// counts successful employee rows and decides below whether the stored
						// procedure runs.
						rowCount += sqlCommand.ExecuteNonQuery();
					}
					catch(System.Data.SqlClient.SqlException ex2)
					{
						// strSql holds the insert text here, so the log shows which statement was
						// being run when the row failed.
						string message = ex2.Message;
						LogEvent(dSessionSet, strSql, message,  "ImportHRFile", connection);

						// The error is recorded without rethrowing so the remaining rows are still
						// inserted.
						errorNumber = GarvizaDataAdapter.IntegrationError;
					}
					catch(System.ArgumentException ex2)
					{
						string message = ex2.Message;
						LogEvent(dSessionSet, strSql, message,  "ImportHRFile", connection);

						errorNumber = GarvizaDataAdapter.IntegrationError;
					}
					catch(Exception ex3)
					{
						// Covers anything not caught above, such as the FormatException a Parse
						// call throws on non-numeric text.
						string message = ex3.Message;
						LogEvent(dSessionSet, strSql, message,  "ImportHRFile", connection);

						errorNumber =  GarvizaDataAdapter.IntegrationError;
					}
				}
				
#region Periods
				// Import Periods
				if(dImport.Tables["hr_periods"].Rows.Count > 0)
				{
					// The periods insert uses a different parameter set, so all employee
					// parameters are dropped and the three scoping ones re-added; @allocation and
					// @pay_grade_name get fresh definitions below.
					sqlCommand.Parameters.Clear();
					sqlCommand.Parameters.Add("@entity", SqlDbType.Int);
					sqlCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
					sqlCommand.Parameters.Add("@user_id", SqlDbType.Int);

					// Opened only if it is not open at this point, since Open on an already open
					// connection throws.
					if(connection.State != System.Data.ConnectionState.Open)
					{
						connection.Open();
					}

					sqlCommand.Parameters["@entity"].Value = entityID;
					sqlCommand.Parameters["@user_id"].Value = userID;
					sqlCommand.Parameters["@input_def_id"].Value = inputDefID;

					// Clear existing staging records.
					sqlCommand.CommandText  = strSql = deleteStrSql2;
					// Period staging rows for this scope are cleared only when the import has
					// period rows; with none, earlier period rows remain.
					sqlCommand.ExecuteNonQuery();

					sqlCommand.Parameters.Add("@emp_id", SqlDbType.NVarChar, 24);

					anchor = "";
					for ( int i = 0 ; i < 11; i++ )
					{
						anchor = "@segment_code";

						if(i<10)
						{
							anchor += "0";
						}
						anchor += i.ToString();
						sqlCommand.Parameters.Add(anchor, SqlDbType.NVarChar, 24);
					}


					sqlCommand.Parameters.Add("@period", SqlDbType.Int);
					sqlCommand.Parameters.Add("@allocation", SqlDbType.Decimal);
					sqlCommand.Parameters.Add("@pay_grade_name", SqlDbType.NVarChar, 24);
					sqlCommand.CommandText  = strSql = strSqlPeriods;

					int periodRowCount = 0;

					// Insert Periods rows.
					for(int excelRow = 0; excelRow < dImport.Tables["hr_periods"].Rows.Count; excelRow++)
					{
						DataRow period = dImport.Tables["hr_periods"].Rows[excelRow];

						// Period rows fail one by one just as employee rows do: logged, result set
						// to IntegrationError, loop continuing.
						try
						{
							sqlCommand.Parameters["@emp_id"].Value =
								new SqlString(period["emp_id"].ToString());

							for(int mapSeg = 0; mapSeg < 11; mapSeg++)
							{
								anchor = "segment_code";

								if(mapSeg<10)
								{
									anchor += "0";
								}
								anchor += mapSeg.ToString();

								sqlCommand.Parameters["@" + anchor].Value =
									new SqlString(period[anchor].ToString());
							}

							// The target period column takes its value from col_seq in the source
							// row.
							sqlCommand.Parameters["@period"].Value =
								SqlInt32.Parse(period["col_seq"].ToString());

							sqlCommand.Parameters["@allocation"].Value =
								SqlDecimal.Parse(period["allocation"].ToString());

							sqlCommand.Parameters["@pay_grade_name"].Value =
								new SqlString(period[ImportHRPayGradeNameField].ToString());

							periodRowCount += sqlCommand.ExecuteNonQuery();
						}
						catch(System.Data.SqlClient.SqlException ex2)
						{
							string message = ex2.Message;
							LogEvent(dSessionSet, strSql, message,  "ImportHRFile", connection);

							errorNumber = GarvizaDataAdapter.IntegrationError;
						}
						catch(System.ArgumentException ex2)
						{
							string message = ex2.Message;
							LogEvent(dSessionSet, strSql, message,  "ImportHRFile", connection);

							errorNumber = GarvizaDataAdapter.IntegrationError;
						}
						catch(Exception ex3)
						{
							string message = ex3.Message;
							LogEvent(dSessionSet, strSql, message,  "ImportHRFile", connection);

							errorNumber = GarvizaDataAdapter.IntegrationError;
						}
					}
				}
#endregion


				// The procedure runs when at least one employee row was inserted, even if other
				// rows failed; if every employee row failed, it is skipped regardless of how many
				// period rows went in.
				if(rowCount > 0)
				{
					strSql =  "p_pln.import_hr_data";
			
					// CommandTimeout 0 lets the procedure run with no time limit.
					SqlCommand sqlCmd = new SqlCommand(strSql, connection) 
					{ 
						CommandText  = strSql, 
						CommandType = CommandType.StoredProcedure, 
						CommandTimeout = 0,
						Parameters =
						{
							{ "@entity", SqlDbType.Int },
							{ "@user_id", SqlDbType.Int },
							{ "@input_def_id", SqlDbType.Int },
							{ "@includes_hire_date", SqlDbType.SmallInt },
							{ "@includes_years_of_service", SqlDbType.SmallInt }
						}
					};


					sqlCmd.Parameters["@entity"].Value = entityID;
					sqlCmd.Parameters["@input_def_id"].Value = inputDefID;
					sqlCmd.Parameters["@user_id"].Value = userID;

					// HasHireDate and HasYearsOfService come from the options row and are parsed
					// as 16-bit integers, so non-numeric text throws and lands in the outer catch.
					sqlCmd.Parameters["@includes_hire_date"].Value = 
						SqlInt16.Parse(optionsRow["HasHireDate"].ToString());

					sqlCmd.Parameters["@includes_years_of_service"].Value = 
						SqlInt16.Parse(optionsRow["HasYearsOfService"].ToString());

					
					if(connection.State != System.Data.ConnectionState.Open)
					{
						connection.Open();
					}
					sqlCmd.ExecuteNonQuery();
					sqlCmd.Connection.Close();
				}

				// Reached even when individual rows failed, since those were caught inside the
				// loops; it is skipped only when a step outside the loops throws.
				LogActivity(dSessionSet, "HR Import", SupportedTransactions.Import, connection, false);
				sqlCommand.Connection.Close();
			}
			catch(System.Data.SqlClient.SqlException ex)
			{
				// Every exception at this level is logged and sets the result code to
				// IntegrationError.
				string message = ex.Message;
	
				LogEvent(dSessionSet, strSql, message, "ImportHRFile", connection);
				errorNumber = GarvizaDataAdapter.IntegrationError;
			}
			catch(System.ArgumentException ex)
			{
				// Logged and reported as an error.
				string message = ex.Message;
	
				LogEvent(dSessionSet, strSql, message, "ImportHRFile", connection);
				errorNumber = GarvizaDataAdapter.IntegrationError;
			}
			catch(Exception ex)
			{
				// Logged and reported as an error.
				string message = ex.Message;
	
				LogEvent(dSessionSet, strSql, message, "ImportHRFile", connection);
				errorNumber = GarvizaDataAdapter.IntegrationError;
			}
			finally
			{
				// Closes the connection however the try block ended, so it is closed when the
				// method returns.
				connection.Close();
			}
			// The result is whatever errorNumber holds: its starting value when every step
			// succeeded, or IntegrationError if any row or step failed.
			ret = errorNumber;

			return ret;
		}

		#endregion

	}
}
