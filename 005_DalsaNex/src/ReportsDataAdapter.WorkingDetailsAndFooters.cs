/*
 * Stores and reads a report's header and footer rows, and reads working report data, using ADO.NET
 * commands against SQL Server. The two removal methods delete every report_headers or
 * report_footers row for one report id. StoreReportFooter replaces a report's footers by deleting
 * them and then inserting the rows a client sends. The GetWorking methods read rows scoped to a
 * session and a run date from the workreport tables, or from a stored procedure, into a new
 * DataSet. Before touching the database, each method calls KeepAlive and ParseSessionSet on the
 * session DataSet, falling back to session 0, entity 0 and user -1 when parsing fails. Database
 * errors are caught, passed to LogEvent with the SQL text and a label, and the connection passed
 * in is closed afterwards, so callers get 0 or an empty DataSet rather than an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace DalsaNex
{
	/// <summary>
	/// ReportsDataAdapter is used to store and retrieve report headers and footers.
	/// </summary>
	public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
	{
		/// <summary>
		/// Deletes every report_headers row whose report_id equals iReportID and returns the number
		/// of rows the delete affected. A report with no headers yields 0, and so does any failure
		/// after it is logged. The connection must arrive closed: Open on an already open
		/// SqlConnection throws InvalidOperationException, the general catch logs it, and the
		/// delete never runs.
		/// </summary>
		public static int RemoveAllReportHeader ( DataSet dSessionSet , int iReportID , SqlConnection connection )
		{
			KeepAlive (dSessionSet, connection);
			int ret=0;
			decimal ld_session_id;
			int li_entity_id, li_user_id;
			if (! ParseSessionSet (dSessionSet, out ld_session_id, out li_entity_id, out li_user_id))
			{
				ld_session_id = 0;
				li_entity_id = 0;
				li_user_id = -1;
			}
			SqlDataAdapter dDel = new SqlDataAdapter();
			string s1="";
			// Delete the headers of this report
			string delHeaders="delete report_headers where report_id=@report_id";
			SqlCommand cdelHeaders = new SqlCommand(delHeaders,connection);
			cdelHeaders.Parameters.Add("@report_id", SqlDbType.Int);
			try
			{
				cdelHeaders.Parameters["@report_id"].Value=iReportID;
				// s1 holds the SQL text passed to LogEvent. It is set before the Open, so a
				// failure to open still logs the delete statement rather than an empty string.
				s1 = delHeaders;
				dDel.DeleteCommand=cdelHeaders;
				dDel.DeleteCommand.Connection=connection;
				// The adapter's DeleteCommand serves only as a holder here; the statement runs
				// directly through ExecuteNonQuery, not through an adapter Update.
				dDel.DeleteCommand.Connection.Open();
				ret = dDel.DeleteCommand.ExecuteNonQuery();
			}
			catch (SqlException se)
			{
				//log the exception message
				string exmess = se.Message;
				// The handlers run from most to least specific, but all three log the same way, so
				// the returned 0 does not tell the caller which kind of failure happened.
				LogEvent (dSessionSet, s1, exmess,"RemoveAllReportHeader",connection);
			}
			catch (ArgumentException e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s1, exmess,"RemoveAllReportHeader",connection);
			}
			catch (Exception e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s1, exmess,"RemoveAllReportHeader",connection);
			}	
			finally
			{
				// Because this is a finally block, the connection is closed whether the delete
				// succeeded or not.
				connection.Close(); 
			}
			return ret;
		}

		//---------------------------------------------------------------------------------
		// StoreReportFooter
		// -----------------
		//	Returns the number of rows inserted
		//------------------------------------------------
		public static int StoreReportFooter(DataSet dSessionSet, DataSet dReportFooters, SqlConnection connection)
		{
			// Check to see if the passed table is the same as the one we expected the Client to send us
			if (dReportFooters.Tables[0].TableName != ReportsFooterTableName) return 0;

			// If there is no data to update, do not do anything
			if (dReportFooters.Tables[ReportsFooterTableName].Rows.Count == 0) return 0;

			// This runs only after two early returns. If the first table is not named
			// ReportsFooterTableName, or the footer table has no rows, the method returns 0
			// without touching the database or the existing footers. So sending an empty table
			// leaves the current footers in place; RemoveAllReportFooter is what clears them.
			KeepAlive (dSessionSet, connection);
			decimal ld_session_id;
			int li_entity_id, li_user_id;
			if (! ParseSessionSet (dSessionSet, out ld_session_id, out li_entity_id, out li_user_id))
			{
				ld_session_id = 0;
				li_entity_id = 0;
				li_user_id = -1;
			}

			SqlDataAdapter dMaster = new SqlDataAdapter();
			string s="";

			// Delete the existing footers of the report
			string delFooters="delete report_footers where report_id=@report_id";
			
			// Insert the footer rows
			string insFooters="insert into report_footers values (@report_id,@footer_row_num,@left_text,@left_font,@left_forecolor,@left_backcolor,@center_text,@center_font,@center_forecolor,@center_backcolor,@right_text,@right_font,@right_forecolor,@right_backcolor,0,'',@left_use_default_font,@center_use_default_font,@right_use_default_font,";
			// The insert has no column list, so its values bind by position to the physical column
			// order of report_footers. The literal 0 and the empty string fill the two columns
			// between right_backcolor and the use-default-font columns. Any change to that table's
			// columns must be mirrored in this sequence.
			insFooters += "@left_left_line_type,@left_left_line_thickness, @left_left_line_color,@left_right_line_type, @left_right_line_thickness,@left_right_line_color,@left_top_line_type, @left_top_line_thickness,@left_top_line_color,@left_bottom_line_type,@left_bottom_line_thickness, @left_bottom_line_color,";
			insFooters += "@center_left_line_type,@center_left_line_thickness, @center_left_line_color,@center_right_line_type, @center_right_line_thickness,@center_right_line_color,@center_top_line_type, @center_top_line_thickness,@center_top_line_color,@center_bottom_line_type,@center_bottom_line_thickness, @center_bottom_line_color,";
			insFooters += "@right_left_line_type,@right_left_line_thickness, @right_left_line_color,@right_right_line_type, @right_right_line_thickness,@right_right_line_color,@right_top_line_type, @right_top_line_thickness,@right_top_line_color,@right_bottom_line_type,@right_bottom_line_thickness, @right_bottom_line_color)";

			// One command object serves both statements. It starts with the delete text, and its
			// CommandText is switched to the insert text before the first insert, so the delete
			// must run before that switch. Every parameter is declared on it, including those the
			// delete text does not reference.
			SqlCommand cinsFooters = new SqlCommand(delFooters,connection);

			cinsFooters.Parameters.Add("@report_id", SqlDbType.Int);
			cinsFooters.Parameters.Add("@footer_row_num", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_text", SqlDbType.NVarChar, 250);
			cinsFooters.Parameters.Add("@left_font", SqlDbType.NVarChar, 80);
			cinsFooters.Parameters.Add("@left_forecolor", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_backcolor", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_use_default_font", SqlDbType.SmallInt);
			cinsFooters.Parameters.Add("@center_text", SqlDbType.NVarChar, 250);
			cinsFooters.Parameters.Add("@center_font", SqlDbType.NVarChar, 80);
			cinsFooters.Parameters.Add("@center_forecolor", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_backcolor", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_use_default_font", SqlDbType.SmallInt);
			cinsFooters.Parameters.Add("@right_text", SqlDbType.NVarChar, 250);
			cinsFooters.Parameters.Add("@right_font", SqlDbType.NVarChar, 80);
			cinsFooters.Parameters.Add("@right_forecolor", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_backcolor", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_use_default_font", SqlDbType.SmallInt);
			cinsFooters.Parameters.Add("@left_left_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_left_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_left_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_right_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_right_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_right_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_top_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_top_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_top_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_bottom_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_bottom_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@left_bottom_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_left_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_left_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_left_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_right_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_right_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_right_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_top_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_top_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_top_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_bottom_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_bottom_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@center_bottom_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_left_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_left_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_left_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_right_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_right_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_right_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_top_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_top_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_top_line_color", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_bottom_line_type", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_bottom_line_thickness", SqlDbType.Int);
			cinsFooters.Parameters.Add("@right_bottom_line_color", SqlDbType.Int);

			int ret=0;
			int count=0;
			
			// Each footer row is handled in its own try, so a bad row is logged and skipped while
			// the rest still insert, and ret counts only successful inserts. Example: with three
			// rows where the second has a non-numeric color, rows one and three are stored and ret
			// ends at 2.
			foreach(DataRow drow in dReportFooters.Tables[ReportsFooterTableName].Rows)
			{
				try
				{
					// Numeric cells go through ToString and SqlInt32.Parse. A DBNull cell becomes
					// an empty string, Parse throws FormatException, and the outer catch skips the
					// whole row. The report_id comes from each row rather than from a separate
					// argument.
					cinsFooters.Parameters["@report_id"].Value=SqlInt32.Parse(drow["report_id"].ToString());
					// The row number is read through ReportsHeadersFooterRowNumField, and every
					// other footer column through a ReportsHeaders constant, so the client's
					// footer table must use those column names.
					cinsFooters.Parameters["@footer_row_num"].Value=SqlInt32.Parse(drow[ReportsHeadersFooterRowNumField].ToString());
					// SqlString is built from ToString, so a DBNull text or font cell is stored as
					// an empty string, not as NULL.
					cinsFooters.Parameters["@left_text"].Value=new SqlString(drow[ReportsHeadersLeftTextField].ToString());
					cinsFooters.Parameters["@left_font"].Value=new SqlString(drow[ReportsHeadersLeftFontField].ToString());
					cinsFooters.Parameters["@left_forecolor"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftForeColorField].ToString());
					cinsFooters.Parameters["@left_backcolor"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftBackColorField].ToString());
					// The use-default-font flags are parsed as SqlInt16 to match their SmallInt
					// parameters. A value outside -32768..32767 throws OverflowException, and the
					// row is skipped.
					cinsFooters.Parameters["@left_use_default_font"].Value=SqlInt16.Parse(drow[ReportsHeadersLeftUseDefaultFont].ToString());
					cinsFooters.Parameters["@center_text"].Value=new SqlString(drow[ReportsHeadersCenterTextField].ToString());
					cinsFooters.Parameters["@center_font"].Value=new SqlString(drow[ReportsHeadersCenterFontField].ToString());
					cinsFooters.Parameters["@center_forecolor"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterForeColorField].ToString());
					cinsFooters.Parameters["@center_backcolor"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterBackColorField].ToString());
					cinsFooters.Parameters["@center_use_default_font"].Value=SqlInt16.Parse(drow[ReportsHeadersCenterUseDefaultFont].ToString());
					cinsFooters.Parameters["@right_text"].Value=new SqlString(drow[ReportsHeadersRightTextField].ToString());
					cinsFooters.Parameters["@right_font"].Value=new SqlString(drow[ReportsHeadersRightFontField].ToString());
					cinsFooters.Parameters["@right_forecolor"].Value=SqlInt32.Parse(drow[ReportsHeadersRightForeColorField].ToString());
					cinsFooters.Parameters["@right_backcolor"].Value=SqlInt32.Parse(drow[ReportsHeadersRightBackColorField].ToString());
					cinsFooters.Parameters["@right_use_default_font"].Value=SqlInt16.Parse(drow[ReportsHeadersRightUseDefaultFont].ToString());

					// Parameters are looked up by name, so these assignments need not follow the
					// order of the placeholders in the insert text.
					cinsFooters.Parameters["@left_left_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftLeftLineTypeField].ToString());
					cinsFooters.Parameters["@left_left_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftLeftLineThicknessField].ToString());
					cinsFooters.Parameters["@left_right_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftRightLineThicknessField].ToString());
					cinsFooters.Parameters["@left_top_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftTopLineThicknessField].ToString());
					cinsFooters.Parameters["@left_bottom_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftBottomLineThicknessField].ToString());

					cinsFooters.Parameters["@left_left_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftLeftLineColorField].ToString());
					cinsFooters.Parameters["@left_right_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftRightLineTypeField].ToString());
					cinsFooters.Parameters["@left_right_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftRightLineColorField].ToString());
					cinsFooters.Parameters["@left_top_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftTopLineTypeField].ToString());
					cinsFooters.Parameters["@left_top_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftTopLineColorField].ToString());
					cinsFooters.Parameters["@left_bottom_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftBottomLineTypeField].ToString());
					cinsFooters.Parameters["@left_bottom_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersLeftBottomLineColorField].ToString());
					
					cinsFooters.Parameters["@center_left_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterLeftLineTypeField].ToString());
					cinsFooters.Parameters["@center_left_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterLeftLineThicknessField].ToString());
					cinsFooters.Parameters["@center_right_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterRightLineThicknessField].ToString());
					cinsFooters.Parameters["@center_top_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterTopLineThicknessField].ToString());
					cinsFooters.Parameters["@center_bottom_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterBottomLineThicknessField].ToString());

					cinsFooters.Parameters["@center_left_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterLeftLineColorField].ToString());
					cinsFooters.Parameters["@center_right_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterRightLineTypeField].ToString());
					cinsFooters.Parameters["@center_right_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterRightLineColorField].ToString());
					cinsFooters.Parameters["@center_top_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterTopLineTypeField].ToString());
					cinsFooters.Parameters["@center_top_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterTopLineColorField].ToString());
					cinsFooters.Parameters["@center_bottom_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterBottomLineTypeField].ToString());
					cinsFooters.Parameters["@center_bottom_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersCenterBottomLineColorField].ToString());

					cinsFooters.Parameters["@right_left_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersRightLeftLineTypeField].ToString());
					cinsFooters.Parameters["@right_left_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersRightLeftLineThicknessField].ToString());
					cinsFooters.Parameters["@right_right_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersRightRightLineThicknessField].ToString());
					cinsFooters.Parameters["@right_top_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersRightTopLineThicknessField].ToString());
					cinsFooters.Parameters["@right_bottom_line_thickness"].Value=SqlInt32.Parse(drow[ReportsHeadersRightBottomLineThicknessField].ToString());

					cinsFooters.Parameters["@right_left_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersRightLeftLineColorField].ToString());
					cinsFooters.Parameters["@right_right_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersRightRightLineTypeField].ToString());
					cinsFooters.Parameters["@right_right_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersRightRightLineColorField].ToString());
					cinsFooters.Parameters["@right_top_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersRightTopLineTypeField].ToString());
					cinsFooters.Parameters["@right_top_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersRightTopLineColorField].ToString());
					cinsFooters.Parameters["@right_bottom_line_type"].Value=SqlInt32.Parse(drow[ReportsHeadersRightBottomLineTypeField].ToString());
					cinsFooters.Parameters["@right_bottom_line_color"].Value=SqlInt32.Parse(drow[ReportsHeadersRightBottomLineColorField].ToString());


					// Remove the existing footers before the first insert
					if (count==0)
					{
						// The delete runs inside the first row's try, after all of that row's
						// fields parse, and uses that row's report_id. Footers belonging to any
						// other report_id in the table are not deleted. If the first row fails to
						// parse, or the delete throws, count stays 0 and the delete is tried again
						// with the next row.
						s = delFooters;
						dMaster.DeleteCommand=cinsFooters;
						dMaster.DeleteCommand.Connection=connection;
						// The connection is opened for the delete and left open, so the first
						// insert finds it already open at the state check below.
						dMaster.DeleteCommand.Connection.Open();
						dMaster.DeleteCommand.ExecuteNonQuery();
					}

					// count is raised before the insert, so a failed first insert does not make
					// the delete run again on the next row.
					count++;
					try
					{
						s = insFooters;
						dMaster.UpdateCommand=cinsFooters;
						// From here on CommandText holds the insert text. Later rows skip the
						// delete block, so the command never switches back to the delete text.
						dMaster.UpdateCommand.CommandText = s;
						dMaster.UpdateCommand.Connection=connection;
						// This check avoids a second Open on the connection left open by the
						// delete. For later rows the finally blocks have already closed the
						// connection, so it is reopened for each row.
						if (dMaster.UpdateCommand.Connection.State != ConnectionState.Open)
							dMaster.UpdateCommand.Connection.Open();
						// Each successful insert affects one row, so ret grows by one for every
						// stored footer.
						ret += dMaster.UpdateCommand.ExecuteNonQuery();
					}
					catch (SqlException se)
					{
						//log the exception message
						string exmess = se.Message;
						// This inner handler covers only the insert; parse and delete failures
						// reach the outer handlers. Both log whatever SQL text was last put in s.
						// A parse failure on the first row therefore logs an empty string, and one
						// on a later row logs the insert text.
						LogEvent (dSessionSet, s, exmess,"StoreReportFooters",connection);
					}
					catch (ArgumentException e)
					{
						//log the exception message
						string exmess = e.Message;
						LogEvent (dSessionSet, s, exmess,"StoreReportFooters",connection);
					}
					catch (Exception e)
					{
						//log the exception message
						string exmess = e.Message;
						LogEvent (dSessionSet, s, exmess,"StoreReportFooters",connection);
					}	
					finally
					{
						// The connection is closed here and again in the outer finally, so it is
						// closed after every row. Closing an already closed SqlConnection does
						// nothing.
						connection.Close(); 
					}
				}
				catch (SqlException se)
				{
					//log the exception message
					string exmess = se.Message;
					LogEvent (dSessionSet, s, exmess,"StoreReportFooters",connection);
				}
				catch (ArgumentException e)
				{
					//log the exception message
					string exmess = e.Message;
					LogEvent (dSessionSet, s, exmess,"StoreReportFooters",connection);
				}
				catch (Exception e)
				{
					//log the exception message
					string exmess = e.Message;
					LogEvent (dSessionSet, s, exmess,"StoreReportFooters",connection);
				}	
				finally
				{
					connection.Close(); 
				}
			}
			// The return is the number of rows inserted, which can be fewer than the rows sent. If
			// the delete succeeded but every insert failed, the result is 0 and the report is left
			// with no footers.
			return ret;
		}

		/// <summary>
		/// Works like RemoveAllReportHeader but for report_footers. It returns the rows deleted,
		/// gives 0 when there were none or on any failure, and needs the connection to arrive
		/// closed for the same reason.
		/// </summary>
		public static int RemoveAllReportFooter ( DataSet dSessionSet , int iReportID , SqlConnection connection )
		{
			KeepAlive (dSessionSet, connection);
			int ret=0;
			decimal ld_session_id;
			int li_entity_id, li_user_id;
			if (! ParseSessionSet (dSessionSet, out ld_session_id, out li_entity_id, out li_user_id))
			{
				ld_session_id = 0;
				li_entity_id = 0;
				li_user_id = -1;
			}
			SqlDataAdapter dDel = new SqlDataAdapter();
			string s1="";
			// Delete the footers of this report
			string delHeaders="delete report_footers where report_id=@report_id";
			SqlCommand cdelHeaders = new SqlCommand(delHeaders,connection);
			cdelHeaders.Parameters.Add("@report_id", SqlDbType.Int);
			try
			{
				cdelHeaders.Parameters["@report_id"].Value=iReportID;
				s1 = delHeaders;
				dDel.DeleteCommand=cdelHeaders;
				dDel.DeleteCommand.Connection=connection;
				dDel.DeleteCommand.Connection.Open();
				ret = dDel.DeleteCommand.ExecuteNonQuery();
			}
			catch (SqlException se)
			{
				//log the exception message
				string exmess = se.Message;
				// Failures here are logged under the label RemoveAllReportFooter.
				LogEvent (dSessionSet, s1, exmess,"RemoveAllReportFooter",connection);
			}
			catch (ArgumentException e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s1, exmess,"RemoveAllReportFooter",connection);
			}
			catch (Exception e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s1, exmess,"RemoveAllReportFooter",connection);
			}	
			finally
			{
				connection.Close(); 
			}
			return ret;
		}

		
		//---------------------------------------------------------------------------------
		// GetWorkingReportHeaders
		// -------------------
		//
		//	Called by the Client to get the headers of a working Report
		//	Returns a dataset holding the header rows
		//------------------------------------------------------------------------------
		public static DataSet GetWorkingReportHeaders ( DataSet dSessionSet , int iReportID , decimal runDate , SqlConnection connection )
		{
			// Reads the working header rows for one report, scoped to the caller's session and to
			// runDate, into a new DataSet with one table named ReportsHeaderTableName. Rows must
			// match all three keys, so a session set that fails to parse queries with session 0
			// and finds only rows stored under that id. On an error, the DataSet is still
			// returned, empty or partly filled.
			KeepAlive (dSessionSet, connection);
			decimal ld_session_id;
			int li_entity_id, li_user_id;
			if (! ParseSessionSet (dSessionSet, out ld_session_id, out li_entity_id, out li_user_id))
			{
				ld_session_id = 0;
				li_entity_id = 0;
				li_user_id = -1;
			}

			SqlDataAdapter dMaster=new SqlDataAdapter ();

			// The selected columns keep their database names, so callers index the returned table
			// by them. These include header_row_num, inactive, comment, and a line type, thickness
			// and color for the left, right, top and bottom sides of each of the left, center and
			// right sections.
			string s = "select report_id,header_row_num,left_text,left_font,left_forecolor,left_backcolor,left_use_default_font,center_text,center_font,center_forecolor,center_backcolor,center_use_default_font,right_text,right_font,right_forecolor,right_backcolor,right_use_default_font,inactive,comment , ";
			s += "left_left_line_type,left_left_line_thickness, left_left_line_color,left_right_line_type, left_right_line_thickness,left_right_line_color,left_top_line_type, left_top_line_thickness,left_top_line_color,left_bottom_line_type,left_bottom_line_thickness, left_bottom_line_color,";
			s += "center_left_line_type,center_left_line_thickness, center_left_line_color,center_right_line_type, center_right_line_thickness,center_right_line_color,center_top_line_type, center_top_line_thickness,center_top_line_color,center_bottom_line_type,center_bottom_line_thickness, center_bottom_line_color,";
			s += "right_left_line_type,right_left_line_thickness, right_left_line_color,right_right_line_type, right_right_line_thickness,right_right_line_color,right_top_line_type, right_top_line_thickness,right_top_line_color,right_bottom_line_type,right_bottom_line_thickness, right_bottom_line_color";
			// Ordering by header_row_num returns the headers in row order, so callers can rely on
			// each row's position in the table.
			s += " FROM workreport_headers where report_id=@report_id and session_id=@session_id and rundate=@rundate order by header_row_num";
			SqlCommand sqlcSelMaster = new SqlCommand(s, connection);

			sqlcSelMaster.Parameters.Add("@report_id", SqlDbType.Int);
			sqlcSelMaster.Parameters["@report_id"].Value=iReportID;
			sqlcSelMaster.Parameters.Add("@session_id", SqlDbType.Decimal);
			sqlcSelMaster.Parameters["@session_id"].Value=ld_session_id;
			sqlcSelMaster.Parameters.Add("@rundate", SqlDbType.Decimal);
			// Precision 38 and scale 15 send runDate as a decimal with up to 15 fractional digits,
			// and a row matches only when its rundate equals this value exactly. Example: runDate
			// 45123.5 matches a stored 45123.500000000000000 but not 45123.5000001.
			sqlcSelMaster.Parameters["@rundate"].Precision=38;
			sqlcSelMaster.Parameters["@rundate"].Scale=15;
			sqlcSelMaster.Parameters["@rundate"].Value=runDate;

			dMaster.SelectCommand=sqlcSelMaster;
			DataSet dMasterSet=new DataSet();
			// AddWithKey makes Fill copy primary-key information from the database into the table
			// schema, so the returned table carries its key columns.
			dMaster.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				dMaster.SelectCommand.CommandText = s;
				// Fill opens a closed connection itself and closes it again afterwards. The
				// finally block covers the case where the connection arrived already open.
				dMaster.Fill(dMasterSet,ReportsHeaderTableName);
			}
			catch (SqlException se)
			{
				//log the exception message
				string exmess = se.Message;
				LogEvent (dSessionSet, s, exmess,"GetWorkingReportHeaders",connection);
			}
			catch (ArgumentException e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s, exmess,"GetWorkingReportHeaders",connection);
			}
			catch (Exception e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s, exmess,"GetWorkingReportHeaders",connection);
			}	
			finally
			{
				connection.Close(); 
			}
			return dMasterSet;
		}
		//---------------------------------------------------------------------------------
		// GetWorkingReportFooters
		// -------------------
		//
		//	Called by the Client to get the Footers of a working Report
		//	Returns a dataset holding the footer rows
		//------------------------------------------------------------------------------
		public static DataSet GetWorkingReportFooters ( DataSet dSessionSet , int iReportID , decimal runDate , SqlConnection connection )
		{
			// Works like GetWorkingReportHeaders but reads workreport_footers, ordered by
			// footer_row_num, into a table named ReportsFooterTableName. Rows are filtered by the
			// same report, session and rundate rules.
			KeepAlive (dSessionSet, connection);
			decimal ld_session_id;
			int li_entity_id, li_user_id;
			if (! ParseSessionSet (dSessionSet, out ld_session_id, out li_entity_id, out li_user_id))
			{
				ld_session_id = 0;
				li_entity_id = 0;
				li_user_id = -1;
			}

			SqlDataAdapter dMaster=new SqlDataAdapter ();

			string s = "select report_id,footer_row_num,left_text,left_font,left_forecolor,left_backcolor,left_use_default_font,center_text,center_font,center_forecolor,center_backcolor,center_use_default_font,right_text,right_font,right_forecolor,right_backcolor,right_use_default_font,inactive,comment , ";
			s += "left_left_line_type,left_left_line_thickness, left_left_line_color,left_right_line_type, left_right_line_thickness,left_right_line_color,left_top_line_type, left_top_line_thickness,left_top_line_color,left_bottom_line_type,left_bottom_line_thickness, left_bottom_line_color,";
			s += "center_left_line_type,center_left_line_thickness, center_left_line_color,center_right_line_type, center_right_line_thickness,center_right_line_color,center_top_line_type, center_top_line_thickness,center_top_line_color,center_bottom_line_type,center_bottom_line_thickness, center_bottom_line_color,";
			s += "right_left_line_type,right_left_line_thickness, right_left_line_color,right_right_line_type, right_right_line_thickness,right_right_line_color,right_top_line_type, right_top_line_thickness,right_top_line_color,right_bottom_line_type,right_bottom_line_thickness, right_bottom_line_color";
			s += " FROM workreport_footers where report_id=@report_id and session_id=@session_id and rundate=@rundate order by footer_row_num";
			SqlCommand sqlcSelMaster = new SqlCommand(s, connection);

			sqlcSelMaster.Parameters.Add("@report_id", SqlDbType.Int);
			sqlcSelMaster.Parameters["@report_id"].Value=iReportID;
			sqlcSelMaster.Parameters.Add("@session_id", SqlDbType.Decimal);
			sqlcSelMaster.Parameters["@session_id"].Value=ld_session_id;
			sqlcSelMaster.Parameters.Add("@rundate", SqlDbType.Decimal);
			sqlcSelMaster.Parameters["@rundate"].Precision=38;
			sqlcSelMaster.Parameters["@rundate"].Scale=15;
			sqlcSelMaster.Parameters["@rundate"].Value=runDate;

			dMaster.SelectCommand=sqlcSelMaster;
			DataSet dMasterSet=new DataSet();
			dMaster.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				dMaster.SelectCommand.CommandText = s;
				dMaster.Fill(dMasterSet,ReportsFooterTableName);
			}
			catch (SqlException se)
			{
				//log the exception message
				string exmess = se.Message;
				// Failures here are logged under the label GetReportFooters, not under this
				// method's own name, so search the log for that label.
				LogEvent (dSessionSet, s, exmess,"GetReportFooters",connection);
			}
			catch (ArgumentException e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s, exmess,"GetReportFooters",connection);
			}
			catch (Exception e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s, exmess,"GetReportFooters",connection);
			}	
			finally
			{
				connection.Close(); 
			}
			return dMasterSet;
		}
		//---------------------------------------------------------------------------------
		// GetWorkingHRDetails
		// -------------------
		//
		//	Called by the Client to get the header records and resultant numeric details for a Report
		//	Returns a dataset holding the detail rows
		//------------------------------------------------------------------------------
		public static DataSet GetWorkingHRDetails ( DataSet dSessionSet , int iReportID , decimal runDate , SqlConnection connection )
		{
			// Runs the stored procedure p_rpt.GetWorkingBudgetDetails with entity, user, detail
			// type, report, session and run date, and returns its result in a new DataSet. Entity
			// and user come from the session set and fall back to 0 and -1 when it cannot be
			// parsed.
			KeepAlive (dSessionSet, connection);
			decimal ld_session_id;
			int li_entity_id, li_user_id;
			if (! ParseSessionSet (dSessionSet, out ld_session_id, out li_entity_id, out li_user_id))
			{
				ld_session_id = 0;
				li_entity_id = 0;
				li_user_id = -1;
			}

			SqlDataAdapter dMaster=new SqlDataAdapter ();

			string s = "p_rpt.GetWorkingBudgetDetails";
			SqlCommand sqlcSelMaster = new SqlCommand(s, connection);

			sqlcSelMaster.Parameters.Add("@entity_id", SqlDbType.Int);
			sqlcSelMaster.Parameters["@entity_id"].Value=li_entity_id;
			sqlcSelMaster.Parameters.Add("@user_id", SqlDbType.Int);
			sqlcSelMaster.Parameters["@user_id"].Value=li_user_id;
			
			sqlcSelMaster.Parameters.Add("@detail_type", SqlDbType.SmallInt);
			sqlcSelMaster.Parameters["@detail_type"].Value=1;

			sqlcSelMaster.Parameters.Add("@report_id", SqlDbType.Int);
			sqlcSelMaster.Parameters["@report_id"].Value=iReportID;
			sqlcSelMaster.Parameters.Add("@session_id", SqlDbType.Decimal);
			sqlcSelMaster.Parameters["@session_id"].Value=ld_session_id;
			sqlcSelMaster.Parameters.Add("@rundate", SqlDbType.Decimal);
			sqlcSelMaster.Parameters["@rundate"].Precision=38;
			sqlcSelMaster.Parameters["@rundate"].Scale=15;
			sqlcSelMaster.Parameters["@rundate"].Value=runDate;
			// With StoredProcedure, the command text is treated as a procedure name. Parameters
			// then bind by name, so their names must match the procedure's, while their order does
			// not matter.
			sqlcSelMaster.CommandType=CommandType.StoredProcedure;

			// no timeout for this call
			sqlcSelMaster.CommandTimeout=0;

			// With CommandTimeout at 0, Fill waits as long as the procedure runs, holding the
			// calling thread and the connection until it finishes.
			dMaster.SelectCommand=sqlcSelMaster;
			DataSet dMasterSet=new DataSet();
			dMaster.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				dMaster.SelectCommand.CommandText = s;
				// Fill puts the first result set into ReportsHRDetailTableName. Any further result
				// sets from the procedure become extra tables named with 1, 2 and so on appended.
				dMaster.Fill(dMasterSet,ReportsHRDetailTableName);
			}
			catch (SqlException se)
			{
				//log the exception message
				string exmess = se.Message;
				// Failures here are logged under the label GetReportHRDetails, not under this
				// method's own name.
				LogEvent (dSessionSet, s, exmess,"GetReportHRDetails",connection);
			}
			catch (ArgumentException e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s, exmess,"GetReportHRDetails",connection);
			}
			catch (Exception e)
			{
				//log the exception message
				string exmess = e.Message;
				LogEvent (dSessionSet, s, exmess,"GetReportHRDetails",connection);
			}	
			finally
			{
				// The connection is closed here even when Fill has already closed it, so the
				// caller always gets it back closed.
				connection.Close(); 
			}
			return dMasterSet;
		}
	}
}
