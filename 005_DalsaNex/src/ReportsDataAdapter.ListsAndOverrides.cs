/*
 * Reads report footers, collection ids, report lists and per-report visibility rows from SQL
 * Server into DataSets, and writes report override rows back. Each method calls KeepAlive, then
 * ParseSessionSet to get the entity and user ids, falling back to entity 0 and user -1 when the
 * session cannot be parsed. It then builds a parameterized command and runs it inside a try block
 * whose errors go to LogEvent and are not rethrown. So a failed read may return an empty DataSet
 * or -1, and a failed write adds nothing to the count. Every method closes the caller's connection
 * in its finally block, so callers must expect it closed after any call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;

namespace DalsaNex
{
	public sealed partial class ReportsDataAdapter: GarvizaDataAdapter
	{
		/// <summary>
		/// Returns the footer rows of one report, ordered by footer_row_num, in the
		/// ReportsFooterTableName table. Each row holds text, font and colors for the left, center
		/// and right cells, plus type, thickness and color for each of the four border lines of
		/// every cell.
		/// </summary>
		public static DataSet GetReportFooters(DataSet dSessionSet, int iReportID, SqlConnection connection)
		{
			KeepAlive (dSessionSet, connection);

            // Fallback ids used when the session set cannot be parsed: entity 0 and user -1.
            decimal decHC;
            int iEntityID, iUserID;
            if (!ParseSessionSet(dSessionSet, out decHC, out iEntityID, out iUserID))
            {
                decHC = 0;
                iEntityID = 0;
                iUserID = -1;
            }

			//next try to get the financial footers
			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSelect="select report_id,footer_row_num,left_text,left_font,left_forecolor,left_backcolor,left_use_default_font,center_text,center_font,center_forecolor,center_backcolor,center_use_default_font,right_text,right_font,right_forecolor,right_backcolor,right_use_default_font,inactive,comment,";
			strSelect+="left_left_line_type,left_left_line_thickness, left_left_line_color,left_right_line_type, left_right_line_thickness,left_right_line_color,left_top_line_type, left_top_line_thickness,left_top_line_color,left_bottom_line_type,left_bottom_line_thickness, left_bottom_line_color,";
			strSelect+="center_left_line_type,center_left_line_thickness, center_left_line_color,center_right_line_type, center_right_line_thickness,center_right_line_color,center_top_line_type, center_top_line_thickness,center_top_line_color,center_bottom_line_type,center_bottom_line_thickness, center_bottom_line_color,";
			strSelect+="right_left_line_type,right_left_line_thickness, right_left_line_color,right_right_line_type, right_right_line_thickness,right_right_line_color,right_top_line_type, right_top_line_thickness,right_top_line_color,right_bottom_line_type,right_bottom_line_thickness, right_bottom_line_color";
			strSelect+=" FROM report_footers where report_id=@report_id order by footer_row_num";
			SqlCommand myCommandCommand=new SqlCommand(strSelect, connection);
			
			myCommandCommand.Parameters.Add("@report_id", SqlDbType.Int);
			myCommandCommand.Parameters["@report_id"].Value=iReportID;

			myCommand.SelectCommand=myCommandCommand;

			DataSet dReportFooters=new DataSet();

			// AddWithKey makes Fill add primary key information along with the columns when it
			// creates the table, so the returned table carries the key.
			myCommand.MissingSchemaAction=MissingSchemaAction.AddWithKey;

			// Any error is logged with the query text and swallowed; the caller gets whatever the
			// DataSet holds, possibly no table at all.
			try
			{
				myCommand.SelectCommand.CommandText=strSelect;
				myCommand.Fill(dReportFooters, ReportsFooterTableName);
			}
			catch (SqlException se)
			{
				string strErr=se.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetReportFooters", connection);
			}
			catch(System.ArgumentException ae)
			{
				string strErr=ae.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetReportFooters", connection);
			}
			catch(Exception ex)
			{
				string strErr=ex.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetReportFooters", connection);
			}
			finally
			{
				// Closes the connection passed in even after success, so a caller that reuses it
				// must reopen it.
				connection.Close();
			}


			return dReportFooters;
		}

		/// <summary>
		/// Looks up the report_group_id of the collection with the given name in the session's
		/// entity and returns it, or -1 when no row matches or the query fails.
		/// </summary>
		public static int GetCollectionHeader(DataSet dSessionSet, string strCollectionName, SqlConnection connection)
		{
			KeepAlive (dSessionSet, connection);

            decimal decHC;
            int iEntityID, iUserID;
            if (!ParseSessionSet(dSessionSet, out decHC, out iEntityID, out iUserID))
            {
                decHC = 0;
                iEntityID = 0;
                iUserID = -1;
            }

			int iCollectionID=-1;

			SqlDataAdapter myCommand=new SqlDataAdapter();
			// A select that only assigns a variable produces no result set, so Fill adds no table
			// here; the answer comes back through the @set_id output parameter. If several rows
			// match, the variable ends up holding the value from one of them.
			string strSelect="select @set_id=l.report_group_id from p_rpt.report_collections l where l.entity_id=@entity_id and l.name=@collection_name";
			SqlCommand myCommandCommand=new SqlCommand(strSelect, connection);
			
			myCommandCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			myCommandCommand.Parameters["@entity_id"].Value=iEntityID;

			myCommandCommand.Parameters.Add("@set_id", SqlDbType.Int);
			myCommandCommand.Parameters["@set_id"].Direction=ParameterDirection.Output;

			myCommandCommand.Parameters.Add("@collection_name", SqlDbType.NVarChar, 40);
			myCommandCommand.Parameters["@collection_name"].Value=strCollectionName;

			myCommand.SelectCommand=myCommandCommand;

			DataSet dReportHeader=new DataSet();

			myCommand.MissingSchemaAction=MissingSchemaAction.AddWithKey;

			try
			{
				myCommand.Fill(dReportHeader, ReportGroupsTableName);
                // With no matching row, @set_id stays NULL, its DBNull value converts to an empty
                // string, and -1 is kept; with a match such as 17, the boxed int is unboxed and
                // returned.
                if (myCommandCommand.Parameters["@set_id"].Value.ToString().Length > 0)
                    iCollectionID = (int)myCommandCommand.Parameters["@set_id"].Value;
            }
			catch(SqlException se)
			{
				string strErr=se.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetCollectionHeader (name)", connection);
			}
			catch(System.ArgumentException ae)
			{
				string strErr=ae.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetCollectionHeader (name)", connection);
			}
			catch(Exception ex)
			{
				string strErr=ex.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetCollectionHeader (name)", connection);
			}
			finally
			{
				connection.Close();
			}

			return iCollectionID;		


		}

		/// <summary>
		/// Runs p_rpt.GetReportList with role fixed at -1 and source fixed at 2; the query is the
		/// same as GetReportList(dSessionSet, -1, 2, connection), but errors are logged under the
		/// same "GetReportList" label.
		/// </summary>
		public static DataSet GetCollectionsList(DataSet dSessionSet, SqlConnection connection)
		{
			KeepAlive (dSessionSet, connection);

            decimal decHC;
            int iEntityID, iUserID;
            if (!ParseSessionSet(dSessionSet, out decHC, out iEntityID, out iUserID))
            {
                decHC = 0;
                iEntityID = 0;
                iUserID = -1;
            }

			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSelect = "p_rpt.GetReportList";
			SqlCommand myCommandCommand=new SqlCommand(strSelect, connection);
			
			myCommandCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			myCommandCommand.Parameters["@entity_id"].Value=iEntityID;
			
			myCommandCommand.Parameters.Add("@user_id", SqlDbType.Int);
			myCommandCommand.Parameters["@user_id"].Value=iUserID;
			
			myCommandCommand.Parameters.Add("@role_id", SqlDbType.Int);
			myCommandCommand.Parameters["@role_id"].Value=-1;
			
			myCommandCommand.Parameters.Add("@source", SqlDbType.Int);
			myCommandCommand.Parameters["@source"].Value=2;

			myCommand.SelectCommand=myCommandCommand;

			DataSet dReportList=new DataSet();

			myCommand.MissingSchemaAction=MissingSchemaAction.AddWithKey;

			try
			{
				myCommand.SelectCommand.CommandText=strSelect;
				// The StoredProcedure command type makes the text be called as a procedure with
				// the parameters bound to it; without it, the name would be sent as a plain text
				// batch.
				myCommand.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
				myCommand.Fill(dReportList, ReportsTableName);
			}
			catch (SqlException se)
			{
				string strErr=se.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetReportList", connection);
			}
			catch(System.ArgumentException ae)
			{
				string strErr=ae.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetReportList", connection);
			}
			catch(Exception ex)
			{
				string strErr=ex.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetReportList", connection);
			}
			finally
			{
				connection.Close();
			}


			return dReportList;
		}

		/// <summary>
		/// Runs p_rpt.GetReportList for the session's entity and user with a role and source chosen
		/// by the caller, returning its rows in the ReportsTableName table.
		/// </summary>
		public static DataSet GetReportList(DataSet dSessionSet, int iRole, int iSource, SqlConnection connection)
		{
			KeepAlive (dSessionSet, connection);

            decimal decHC;
            int iEntityID, iUserID;
            if (!ParseSessionSet(dSessionSet, out decHC, out iEntityID, out iUserID))
            {
                decHC = 0;
                iEntityID = 0;
                iUserID = -1;
            }

			SqlDataAdapter myCommand=new SqlDataAdapter();
			string strSelect = "p_rpt.GetReportList";
			SqlCommand myCommandCommand=new SqlCommand(strSelect, connection);
			
			myCommandCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			myCommandCommand.Parameters["@entity_id"].Value=iEntityID;
			
			myCommandCommand.Parameters.Add("@user_id", SqlDbType.Int);
			myCommandCommand.Parameters["@user_id"].Value=iUserID;
			
			myCommandCommand.Parameters.Add("@role_id", SqlDbType.Int);
			myCommandCommand.Parameters["@role_id"].Value=iRole;
			
			myCommandCommand.Parameters.Add("@source", SqlDbType.Int);
			myCommandCommand.Parameters["@source"].Value=iSource;

			myCommand.SelectCommand=myCommandCommand;

			DataSet dReportList=new DataSet();

			myCommand.MissingSchemaAction=MissingSchemaAction.AddWithKey;

			try
			{
				myCommand.SelectCommand.CommandText=strSelect;
				myCommand.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
				myCommand.Fill(dReportList, ReportsTableName);
			}
			catch (SqlException se)
			{
				string strErr=se.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetReportList", connection);
			}
			catch(System.ArgumentException ae)
			{
				string strErr=ae.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetReportList", connection);
			}
			catch(Exception ex)
			{
				string strErr=ex.Message;
				LogEvent(dSessionSet, strSelect, strErr, "GetReportList", connection);
			}
			finally
			{
				connection.Close();
			}


			return dReportList;
		}

		/// <summary>
		/// Applies the rows of the report overrides table to p_rpt.report_override, choosing
		/// delete, insert or update from each row's status, and returns the total rows affected. It
		/// returns 0 without touching the database when there is no table, the first table is not
		/// the overrides table, or that table has no rows. Rows whose status matches none of the
		/// three constants are skipped.
		/// </summary>
		public static int UpdateReportOverrides(DataSet dSessionSet, DataSet dReport, SqlConnection connection)
		{
			if (dReport.Tables.Count==0)
				return 0;

			// Only the first table's name is checked; after that the table is reached by name.
			if (dReport.Tables[0].TableName!=ReportOverridesTableName)
				return 0;

			if (dReport.Tables[ReportOverridesTableName].Rows.Count==0)
				return 0;

			KeepAlive (dSessionSet, connection);

            decimal decHC;
            int iEntityID, iUserID;
            if (!ParseSessionSet(dSessionSet, out decHC, out iEntityID, out iUserID))
            {
                decHC = 0;
                iEntityID = 0;
                iUserID = -1;
            }


			SqlDataAdapter myCommand=new SqlDataAdapter();

			//handle deletes first
			string strDelete="delete p_rpt.report_override where override_id=@override_id and entity_id=@entity_id";
			
			//inserts next
			string strInsert="insert into p_rpt.report_override(entity_id, report_id, alt_lines";
			
			string strEnd;
			// Adds eleven column pairs, padding single-digit indexes with a zero. For example, i=3
			// gives segment_id03 and expand_seg03, while i=10 gives segment_id10 and expand_seg10.
			// The same naming is used for the parameters and the row fields below, so all of them
			// must stay in step.
			for(int i=0; i<11; i++)
			{
				strEnd="";
				if (i<10)
					strEnd="0";

				strInsert=strInsert+",segment_id"+strEnd+i.ToString();
				strInsert=strInsert+",expand_seg"+strEnd+i.ToString();
			}

			strInsert+=",inactive, comment) values(@entity_id,@report_id,@alt_lines";

			for(int i=0; i<11; i++)
			{
				strEnd="";
				if (i<10)
					strEnd="0";

				strInsert=strInsert+",@segment_id"+strEnd+i.ToString();
				strInsert=strInsert+",@expand_seg"+strEnd+i.ToString();
			}

			// New overrides are always inserted with inactive set to 0; their entity comes from
			// the session, not from the row.
			strInsert+=",0,@comment)";


			//now updates
			string strUpdate="update p_rpt.report_override set alt_lines=@alt_lines";
			
			
			for(int i=0; i<11; i++)
			{
				strEnd="";
				if (i<10)
					strEnd="0";

				strUpdate=strUpdate+",segment_id"+strEnd+i.ToString()+"=@segment_id"+strEnd+i.ToString();
				strUpdate=strUpdate+",expand_seg"+strEnd+i.ToString()+"=@expand_seg"+strEnd+i.ToString();
			}

			// Update and delete both filter on the session's entity_id, so a row belonging to
			// another entity matches nothing and adds 0 to the count.
			strUpdate+=",comment=@comment where override_id=@override_id and entity_id=@entity_id";

			// Holds the text of the last command chosen, passed to LogEvent when a row fails; it
			// stays empty if the first row fails before a branch is picked.
			string strSQLCommand="";

			// The three commands are created once and reused for every row; only their parameter
			// values change from row to row.
			myCommand.DeleteCommand=new SqlCommand(strDelete, connection);
			myCommand.UpdateCommand=new SqlCommand(strUpdate, connection);
			myCommand.InsertCommand=new SqlCommand(strInsert, connection);
			
			//parameters
			int delCnt=0;
			// The three counters are used as flags: each command's parameters are added on the
			// first row of its kind and only reassigned afterwards, since adding them again would
			// duplicate the names.
			int insCnt=0;
			int updCnt=0;

			// Sum of the ExecuteNonQuery results across all rows.
			int retCnt=0;

			foreach(DataRow dr in dReport.Tables[ReportOverridesTableName].Rows)
			{

				try
				{     
					// The status cell is parsed as an int; an empty or non-numeric value throws,
					// the error is logged, and the loop moves on to the next row.
					if (int.Parse(dr["status"].ToString()) == OBJ_REMOVED)
					{
						strSQLCommand=myCommand.DeleteCommand.CommandText=strDelete;

						if (delCnt==0)
						{
							myCommand.DeleteCommand.Parameters.Add("@"+ReportOverrideIDField, SqlDbType.Int);
							myCommand.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							delCnt++;
						}
						
						// The id goes through its string form; an empty cell makes SqlInt32.Parse
						// throw, so that row is logged and skipped.
						myCommand.DeleteCommand.Parameters["@"+ReportOverrideIDField].Value=SqlInt32.Parse(dr[ReportOverrideIDField].ToString());
						myCommand.DeleteCommand.Parameters["@entity_id"].Value=iEntityID;

						myCommand.DeleteCommand.Connection =connection;
						// The connection has to be reopened here because the finally block of the
						// previous row closed it.
						if (myCommand.DeleteCommand.Connection.State!=ConnectionState.Open)
							myCommand.DeleteCommand.Connection.Open();

						retCnt+=myCommand.DeleteCommand.ExecuteNonQuery();

						// The activity code passed is 3 for delete, 1 for insert and 2 for update.
						LogActivity(dSessionSet, "Report Overrides", 3, connection, false);
					}
					else if (int.Parse(dr["status"].ToString()) == OBJ_ADDED)
					{
						strSQLCommand=myCommand.InsertCommand.CommandText=strInsert;

						if (insCnt==0)
						{
							myCommand.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							myCommand.InsertCommand.Parameters.Add("@report_id", SqlDbType.Int);
							myCommand.InsertCommand.Parameters.Add("@alt_lines", SqlDbType.Int);
							myCommand.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);

							for(int i=0; i<11; i++)
							{
								strEnd="";
								if (i<10)
									strEnd="0";

								string strParamName="@segment_id"+strEnd+i.ToString();
								myCommand.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);

								string strParamName2="@expand_seg"+strEnd+i.ToString();
								// Segment ids are sent as Int and expand flags as SmallInt,
								// matching the parse types used below.
								myCommand.InsertCommand.Parameters.Add(strParamName2, SqlDbType.SmallInt);
							}
															
							insCnt++;
						}
						
						myCommand.InsertCommand.Parameters["@entity_id"].Value=iEntityID;
						// report_id is set only on insert; updates leave the stored report_id
						// unchanged.
						myCommand.InsertCommand.Parameters["@report_id"].Value=SqlInt32.Parse(dr["report_id"].ToString());
						myCommand.InsertCommand.Parameters["@alt_lines"].Value=SqlInt32.Parse(dr[ReportOverridesAltLinesField].ToString());
					
						// A DBNull comment converts to an empty string, so it is stored as an
						// empty string rather than NULL.
						myCommand.InsertCommand.Parameters["@comment"].Value=new SqlString(dr["comment"].ToString());


						for(int i=0; i<11; i++)
						{
							strEnd="";
							if (i<10)
								strEnd="0";

							string strParamName="@segment_id"+strEnd+i.ToString();
							string strFieldName="segment_id"+strEnd+i.ToString();
							myCommand.InsertCommand.Parameters[strParamName].Value=SqlInt32.Parse(dr[strFieldName].ToString());

							string strParamName2="@expand_seg"+strEnd+i.ToString();
							string strFieldName2="expand_seg"+strEnd+i.ToString();
							// A value outside the Int16 range makes SqlInt16.Parse throw, and the
							// whole row is logged and skipped.
							myCommand.InsertCommand.Parameters[strParamName2].Value=SqlInt16.Parse(dr[strFieldName2].ToString());
						}

						myCommand.InsertCommand.Connection =connection;
						if (myCommand.InsertCommand.Connection.State!=ConnectionState.Open)
							myCommand.InsertCommand.Connection.Open();

						retCnt+=myCommand.InsertCommand.ExecuteNonQuery();

						LogActivity(dSessionSet, "Report Overrides", 1, connection, false);
					}
					else if (int.Parse(dr["status"].ToString()) == OBJ_MODIFIED)
					{
						strSQLCommand=myCommand.UpdateCommand.CommandText=strUpdate;

						if (updCnt==0)
						{
							// The update identifies the row by @override_id, filled from the
							// ReportOverrideIDField column of the data row.
							myCommand.UpdateCommand.Parameters.Add("@override_id", SqlDbType.Int);
							myCommand.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
							myCommand.UpdateCommand.Parameters.Add("@alt_lines", SqlDbType.Int);
							myCommand.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);

							for(int i=0; i<11; i++)
							{
								strEnd="";
								if (i<10)
									strEnd="0";

								string strParamName="@segment_id"+strEnd+i.ToString();
								myCommand.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);

								string strParamName2="@expand_seg"+strEnd+i.ToString();
								myCommand.UpdateCommand.Parameters.Add(strParamName2, SqlDbType.SmallInt);
							}
															
							updCnt++;
						}
						
						myCommand.UpdateCommand.Parameters["@override_id"].Value=SqlInt32.Parse(dr[ReportOverrideIDField].ToString());
						myCommand.UpdateCommand.Parameters["@entity_id"].Value=iEntityID;
						myCommand.UpdateCommand.Parameters["@alt_lines"].Value=SqlInt32.Parse(dr[ReportOverridesAltLinesField].ToString());

						myCommand.UpdateCommand.Parameters["@comment"].Value=new SqlString(dr["comment"].ToString());


						for(int i=0; i<11; i++)
						{
							strEnd="";
							if (i<10)
								strEnd="0";

							string strParamName="@segment_id"+strEnd+i.ToString();
							string strFieldName="segment_id"+strEnd+i.ToString();
							myCommand.UpdateCommand.Parameters[strParamName].Value=SqlInt32.Parse(dr[strFieldName].ToString());

							string strParamName2="@expand_seg"+strEnd+i.ToString();
							string strFieldName2="expand_seg"+strEnd+i.ToString();
							myCommand.UpdateCommand.Parameters[strParamName2].Value=SqlInt16.Parse(dr[strFieldName2].ToString());
						}

						myCommand.UpdateCommand.Connection =connection;
						if (myCommand.UpdateCommand.Connection.State!=ConnectionState.Open)
							myCommand.UpdateCommand.Connection.Open();

						retCnt+=myCommand.UpdateCommand.ExecuteNonQuery();

						LogActivity(dSessionSet, "Report Overrides", 2, connection, false);
					}
				}
				catch(SqlException se)
				{
					string strErr=se.Message;
					LogEvent(dSessionSet, strSQLCommand, strErr, "UpdateReportOverrides", connection); 
				}
				catch(System.ArgumentException ae)
				{
					string strErr=ae.Message;
					LogEvent(dSessionSet, strSQLCommand, strErr, "UpdateReportOverrides", connection);
				}
				catch(Exception ex)
				{
					string strErr=ex.Message;
					LogEvent(dSessionSet, strSQLCommand, strErr, "UpdateReportOverrides", connection);
				}
				finally
				{
					// Closes the connection after every row, whether that row succeeded or failed.
					connection.Close();
				}
			}
			
			return retCnt;
		}

		/// <summary>
		/// Returns the visibility element rows (element_type 1) of one report for the session's
		/// entity and user, read from p_rpt.GetReportElements, in the ReportVisibilityTableName
		/// table.
		/// </summary>
		private static DataSet GetReportVisibility(DataSet dSessionSet, int iReportID, SqlConnection connection)
		{
			KeepAlive (dSessionSet, connection);

            decimal decHC;
            int iEntityID, iUserID;
            if (!ParseSessionSet(dSessionSet, out decHC, out iEntityID, out iUserID))
            {
                decHC = 0;
                iEntityID = 0;
                iUserID = -1;
            }

			SqlDataAdapter myCommand=new SqlDataAdapter();
			
			string strSelect="p_rpt.GetReportElements";
			
			// Keeps the procedure name for LogEvent on failure.
			string strSQLCommand=strSelect;
			SqlCommand myCommandCommand=new SqlCommand(strSQLCommand, connection);
			
			myCommandCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			myCommandCommand.Parameters["@entity_id"].Value=iEntityID;
			
			myCommandCommand.Parameters.Add("@report_id", SqlDbType.Int);
			myCommandCommand.Parameters["@report_id"].Value=iReportID;
			
			myCommandCommand.Parameters.Add("@element_type", SqlDbType.SmallInt);
			myCommandCommand.Parameters["@element_type"].Value=1;
			
			myCommandCommand.Parameters.Add("@user_id", SqlDbType.Int);
			myCommandCommand.Parameters["@user_id"].Value=iUserID;
			
			//these options will get ALL reports with
			// the number of segments that they have as defined in the report overrides
			myCommandCommand.Parameters.Add("@num_segs", SqlDbType.Int);
			myCommandCommand.Parameters["@num_segs"].Value=-1;

			myCommand.SelectCommand=myCommandCommand;
			myCommand.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

			DataSet dReportVisibility=new DataSet();

			myCommand.MissingSchemaAction=MissingSchemaAction.AddWithKey;

			try
			{
				strSQLCommand=strSelect;
				myCommand.SelectCommand.CommandText=strSQLCommand;
				// After Fill, the report id, comment, user id and can-generate columns are made
				// writable so callers can edit them in the returned table. If one of those columns
				// is missing, the lookup yields null and the resulting exception is logged, but
				// the filled rows are still returned.
				myCommand.Fill(dReportVisibility, ReportVisibilityTableName);

				//due to stored procedure
				dReportVisibility.Tables[ReportVisibilityTableName].Columns[ReportsVisibilityReportIDField].ReadOnly=false;
				dReportVisibility.Tables[ReportVisibilityTableName].Columns["comment"].ReadOnly=false;
				dReportVisibility.Tables[ReportVisibilityTableName].Columns[ReportsVisibilityUserIDField].ReadOnly=false;
				dReportVisibility.Tables[ReportVisibilityTableName].Columns[ReportsVisibilityCanGenerateField].ReadOnly=false;
				
			}
			catch (SqlException se)
			{
				string strErr=se.Message;
				LogEvent(dSessionSet, strSQLCommand, strErr, "GetReportVisibility", connection);
			}
			catch(System.ArgumentException ae)
			{
				string strErr=ae.Message;
				LogEvent(dSessionSet, strSQLCommand, strErr, "GetReportVisibility", connection);
			}
			catch(Exception ex)
			{
				string strErr=ex.Message;
				LogEvent(dSessionSet, strSQLCommand, strErr, "GetReportVisibility", connection);
			}
			finally
			{
				// As in the other methods, the caller's connection is closed whether or not the
				// query succeeded.
				connection.Close();
			}


			return dReportVisibility;		
		}



	}
}
