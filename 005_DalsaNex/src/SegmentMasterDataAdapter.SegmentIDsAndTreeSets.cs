/*
 * Static data-access methods that load segment items, segment codes, code ranges and rollup tree
 * structures from SQL Server, count prompt-permission rows, and create a new tree scenario. Most
 * methods follow one pattern: reject bad input early, call KeepAlive, read session, entity and
 * user ids from the session DataSet (falling back to 0, 0 and -1), build a command on the caller's
 * connection, then fill a DataSet or read an output parameter. Failures are passed to LogEvent and
 * swallowed, so callers get an empty DataSet, 0 or -1 instead of an exception. Every method closes
 * the caller's connection before it returns, so callers must reopen it before using it again.
 * Segment-master table and column names end in the segment number padded to two digits.
 */
using System;
using System.Web;
using System.Data;
using System.Web.Services;
using System.Data.SqlClient;
using NorneNia;
using DorraTra;

namespace DalsaNex
{
	/// <summary>
	/// Summary description for SegmentMasterDataAdapter.
	/// </summary>
	public sealed partial class SegmentMasterDataAdapter : GarvizaDataAdapter
    {
        /// <summary>
        /// getSegmentIDList
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="iSegmentSet"></param>
        /// <param name="bNatural"></param>
        /// <param name="bShowSummary"></param>
        /// <param name="bShowRanges"></param>
        /// <param name="iScenario"></param>
        /// <param name="strSeg"></param>
        /// <param name="bActiveOnly"></param>
        /// <param name="bSystem"></param>
        /// <param name="iReport"></param>
        /// <param name="bPublished"></param>
        /// <returns></returns>
        public static DataSet GetSegmentIDList(
			DataSet dSessionSet,
			int iSegmentSet,
			bool bNatural,
			bool bShowSummary,
			bool bShowRanges,
            int iScenario,
            string strSeg,
            string strCompanySeg,
            bool bActiveOnly,
            bool bSystem,
            int iReport,
            bool bPublished, 
            SqlConnection connection
		)
		{
			// Stays empty, with no tables, on every early return and on any caught exception, so
			// an empty DataSet can mean no permission, an inactive segment, no rows or a logged
			// failure.
			DataSet dsReturnDataSet = new DataSet();

			// A negative segment set means the user has no permission, so this returns before any
			// database call.
			if(iSegmentSet < 0)
			{
				// User does not have permission on this segment.
				return dsReturnDataSet;
			}
			// The active check comes before KeepAlive, so an inactive segment returns an empty
			// DataSet without that call being made.
			if(!IsSegmentActive(dSessionSet, iSegmentSet,connection))
			{
				return dsReturnDataSet;
			}

			// Runs on the same connection before the procedure call; the finally block below
			// closes that connection whatever KeepAlive left open.
			KeepAlive(dSessionSet,connection);

			decimal decSessionID;
            int iEntityID, iUserID;
			// If the session set cannot be parsed, the query still runs with entity 0 and user -1
			// instead of stopping; the session id is not used by this method.
			if(!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
                iUserID = -1;
			}

			// Held in a variable so that every catch block can pass the procedure name to
			// LogEvent.
			string strSQLStatement = "p_base.GetSegmentIDList";
			try
			{
				// create SqlCommand object with parameter for SELECTing all the rows
				SqlCommand selectCommand = new SqlCommand(strSQLStatement, connection);
                // The report id is passed through unchanged, unlike GetEntitySegmentIDs, which
                // always sends -1.
                selectCommand.Parameters.Add("@pubreport_id", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@pubreport_id"].Value = iReport;
                selectCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@entity_id"].Value = iEntityID;
                selectCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@user_id"].Value = iUserID;
                selectCommand.Parameters.Add("@scenario_id", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@scenario_id"].Value = iScenario;
                // Each bool flag goes to the procedure as a SmallInt of 1 or 0; the same mapping
                // is repeated for every flag below.
                selectCommand.Parameters.Add("@isNatural", System.Data.SqlDbType.SmallInt);
				if(bNatural)
				{
					selectCommand.Parameters["@isNatural"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@isNatural"].Value = 0;
				}
                selectCommand.Parameters.Add("@showSummary", System.Data.SqlDbType.SmallInt);
				if(bShowSummary)
				{
					selectCommand.Parameters["@showSummary"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@showSummary"].Value = 0;
				}
                selectCommand.Parameters.Add("@segmentID", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@segmentID"].Value = iSegmentSet;
                selectCommand.Parameters.Add("@includeRanges", System.Data.SqlDbType.SmallInt);
				if(bShowRanges)
				{
					selectCommand.Parameters["@includeRanges"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@includeRanges"].Value = 0;
				}
				selectCommand.Parameters.Add("@showSystem", System.Data.SqlDbType.SmallInt); 
				if(bSystem)
				{
					selectCommand.Parameters["@showSystem"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@showSystem"].Value = 0;
				}
                selectCommand.Parameters.Add("@ActiveOnly", System.Data.SqlDbType.SmallInt);
				if(bActiveOnly)
				{
					selectCommand.Parameters["@ActiveOnly"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@ActiveOnly"].Value = 0;
				}
                // A size of -1 maps to nvarchar(max), so the segment and company codes are sent
                // without truncation.
                selectCommand.Parameters.Add("@strSegCode", System.Data.SqlDbType.NVarChar,-1);
                selectCommand.Parameters["@strSegCode"].Value = strSeg; 
                selectCommand.Parameters.Add("@strCompanyCode", System.Data.SqlDbType.NVarChar, -1);
                selectCommand.Parameters["@strCompanyCode"].Value = strCompanySeg;
                selectCommand.Parameters.Add("@source", System.Data.SqlDbType.Int);
				// A published request maps to source 1 and anything else to 0; GetReportSideTree
				// uses the same convention.
				if(bPublished)
				{
					selectCommand.Parameters["@source"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@source"].Value = 0;
				}
                selectCommand.CommandType = CommandType.StoredProcedure;
                // A timeout of 0 means no limit, so the call waits for as long as the procedure
                // runs.
                selectCommand.CommandTimeout = 0;
                // create SqlDataAdapter and assign the SqlCommand
                SqlDataAdapter dataAdapter = new SqlDataAdapter(strSQLStatement, connection);
                dataAdapter.SelectCommand = selectCommand;
                // AddWithKey copies key and schema information from the result into the DataTable,
                // so the table arrives with a primary key when the result provides one.
                dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				// The table name is the master table name plus the segment set padded to two
				// digits. For example, set 3 gives the name followed by "03" and set 12 gives the
				// name followed by "12". Negative sets were already rejected, so no minus sign can
				// appear.
				string strDataTable = SegmentMasterTableName; 
				if(iSegmentSet<10)
				{
					strDataTable += "0";
				}
				strDataTable += iSegmentSet.ToString(); 

				// Fill opens the connection itself when it is closed; the finally block closes it
				// in either case.
				dataAdapter.Fill(dsReturnDataSet,strDataTable);
			}
			catch (SqlException exSql)
			{
				// Errors are logged with the procedure name and swallowed, so the caller receives
				// whatever the DataSet held when the exception happened.
				string strMessage = exSql.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetSegmentIDList", connection);
			}
			catch (ArgumentException exArgument)
			{
				string strMessage = exArgument.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetSegmentIDList", connection);
			}
			catch(Exception exception)
			{
				string strMessage = exception.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetSegmentIDList", connection);
			}
			finally
			{
				// This closes a connection the caller supplied, so any later use needs an explicit
				// Open.
				connection.Close();
			}

			return dsReturnDataSet;
		}

        /// <summary>
        /// getSegmentIDList
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="iSegmentSet"></param>
        /// <param name="bNatural"></param>
        /// <param name="bShowSummary"></param>
        /// <param name="bShowRanges"></param>
        /// <param name="iScenario"></param>
        /// <param name="strSeg"></param>
        /// <param name="bActiveOnly"></param>
        /// <param name="bSystem"></param>
        /// <returns></returns>
        public static DataSet GetEntitySegmentIDs(
            DataSet dSessionSet,
            int iSegmentSet,
            bool bNatural,
            bool bShowSummary,
            bool bShowRanges,
            int iScenario,
            string strSeg,
            bool bActiveOnly,
            bool bSystem,
            int iLookupEntity,
            SqlConnection connection
        )
        {
            // Returned empty for a negative segment set or any logged failure; unlike
            // GetSegmentIDList, this method has no IsSegmentActive check.
            DataSet dsReturnDataSet = new DataSet();

            if (iSegmentSet < 0)
            {
                // User does not have permission on this segment.
                return dsReturnDataSet;
            }

            // Called without any check that the segment is active, which differs from the
            // neighbouring list methods.
            KeepAlive(dSessionSet, connection);

            decimal decSessionID;
            int iEntityID, iUserID;
            // Only the user id from the session is used here; the entity sent to the procedure
            // comes from iLookupEntity.
            if (!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
            {
                decSessionID = 0;
                iEntityID = 0;
                iUserID = -1;
            }

            // This procedure differs from GetSegmentIDList's, and so does its parameter set: there
            // is a @company parameter and no company code.
            string strSQLStatement = "p_base.GetSegmentIDs";
            try
            {
                // create SqlCommand object with parameter for SELECTing all the rows
                SqlCommand selectCommand = new SqlCommand(strSQLStatement, connection);
                selectCommand.Parameters.Add("@pubreport_id", System.Data.SqlDbType.Int);
                // No report is involved, so -1 is always sent as the report id.
                selectCommand.Parameters["@pubreport_id"].Value = -1;
                selectCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                // The looked-up entity replaces the session entity, which lets a caller list
                // segment ids for an entity other than its own session's.
                selectCommand.Parameters["@entity_id"].Value = iLookupEntity;
                selectCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@user_id"].Value = iUserID;
                selectCommand.Parameters.Add("@scenario_id", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@scenario_id"].Value = iScenario;
                selectCommand.Parameters.Add("@isNatural", System.Data.SqlDbType.SmallInt);
                if (bNatural)
                {
                    selectCommand.Parameters["@isNatural"].Value = 1;
                }
                else
                {
                    selectCommand.Parameters["@isNatural"].Value = 0;
                }
                selectCommand.Parameters.Add("@showSummary", System.Data.SqlDbType.SmallInt);
                if (bShowSummary)
                {
                    selectCommand.Parameters["@showSummary"].Value = 1;
                }
                else
                {
                    selectCommand.Parameters["@showSummary"].Value = 0;
                }
                selectCommand.Parameters.Add("@segmentID", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@segmentID"].Value = iSegmentSet;
                selectCommand.Parameters.Add("@includeRanges", System.Data.SqlDbType.SmallInt);
                if (bShowRanges)
                {
                    selectCommand.Parameters["@includeRanges"].Value = 1;
                }
                else
                {
                    selectCommand.Parameters["@includeRanges"].Value = 0;
                }
                selectCommand.Parameters.Add("@showSystem", System.Data.SqlDbType.SmallInt);
                if (bSystem)
                {
                    selectCommand.Parameters["@showSystem"].Value = 1;
                }
                else
                {
                    selectCommand.Parameters["@showSystem"].Value = 0;
                }
                selectCommand.Parameters.Add("@ActiveOnly", System.Data.SqlDbType.SmallInt);
                if (bActiveOnly)
                {
                    selectCommand.Parameters["@ActiveOnly"].Value = 1;
                }
                else
                {
                    selectCommand.Parameters["@ActiveOnly"].Value = 0;
                }
                // Sized at 24, so a segment code longer than 24 characters is cut to that length
                // when sent, unlike the nvarchar(max) used in GetSegmentIDList.
                selectCommand.Parameters.Add("@strSegCode", System.Data.SqlDbType.NVarChar, 24);
                selectCommand.Parameters["@strSegCode"].Value = strSeg;
                selectCommand.Parameters.Add("@source", System.Data.SqlDbType.Int);
                // The source is always 0 and the company always -1; the caller cannot change
                // either one.
                selectCommand.Parameters["@source"].Value = 0;
                selectCommand.Parameters.Add("@company", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@company"].Value = -1;
                selectCommand.CommandType = CommandType.StoredProcedure;
                selectCommand.CommandTimeout = 0;
                // create SqlDataAdapter and assign the SqlCommand
                SqlDataAdapter dataAdapter = new SqlDataAdapter(strSQLStatement, connection);
                dataAdapter.SelectCommand = selectCommand;
                dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                string strDataTable = SegmentMasterTableName;
                if (iSegmentSet < 10)
                {
                    strDataTable += "0";
                }
                strDataTable += iSegmentSet.ToString();

                dataAdapter.Fill(dsReturnDataSet, strDataTable);
                // Returns from inside the try, but the finally block still closes the connection
                // first.
                return dsReturnDataSet;
            }
            catch (SqlException exSql)
            {
                string strMessage = exSql.Message;
                LogEvent(dSessionSet, strSQLStatement, strMessage, "GetEntitySegmentIDs", connection);
            }
            catch (ArgumentException exArgument)
            {
                string strMessage = exArgument.Message;
                LogEvent(dSessionSet, strSQLStatement, strMessage, "GetEntitySegmentIDs", connection);
            }
            catch (Exception exception)
            {
                string strMessage = exception.Message;
                LogEvent(dSessionSet, strSQLStatement, strMessage, "GetEntitySegmentIDs", connection);
            }
            finally
            {
                connection.Close();
            }

            // Reached only after an exception was logged; the DataSet may hold a partly filled
            // table or nothing.
            return dsReturnDataSet;
        }
		
		/// <summary>
		/// getSegmentCodes
		/// </summary>
		/// <param name="dSessionSet"></param>
		/// <param name="iSegmentSet"></param>
		/// <param name="bNatural"></param>
		/// <param name="bShowSummary"></param>
		/// <param name="bShowRanges"></param>
		/// <param name="iScenario"></param>
		/// <param name="iLookupSeg"></param>
		/// <param name="bActiveOnly"></param>
		/// <param name="bSystem"></param>
		/// <returns></returns>
		public static DataSet GetSegmentCodes(
			DataSet dSessionSet,
			int iSegmentSet,
			bool bNatural,
			bool bShowSummary,
			bool bShowRanges,
			int iScenario,
			int iLookupSeg,
            int iCompany,
			bool bActiveOnly,
			bool bSystem, 
            SqlConnection connection
		)
		{
			// Returned empty after a rejected segment set, an inactive segment or a logged
			// failure.
			DataSet dsReturnDataSet = new DataSet();

			if(iSegmentSet < 0)
			{
				// User does not have permission on this segment.
				return dsReturnDataSet;
			}
			if(!IsSegmentActive(dSessionSet, iSegmentSet,connection))
			{
				return dsReturnDataSet;
			}

			KeepAlive(dSessionSet,connection);

			decimal decSessionID;
            int iEntityID, iUserID;
			// Only the entity and user ids are sent; the session id is parsed but not used.
			if(!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
                iUserID = -1;
			}

			string strSQLStatement = "p_base.GetSegmentCodes";
			try
			{
				// create SqlCommand object with parameter for SELECTing all the rows
				SqlCommand selectCommand = new SqlCommand(strSQLStatement, connection);
                // Unlike the two methods above, this procedure takes no report id; the entity
                // comes from the session.
                selectCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
				selectCommand.Parameters["@entity_id"].Value = iEntityID;
                selectCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
				selectCommand.Parameters["@user_id"].Value = iUserID;
                selectCommand.Parameters.Add("@scenario_id", System.Data.SqlDbType.Int);
				selectCommand.Parameters["@scenario_id"].Value = iScenario;
                selectCommand.Parameters.Add("@isNatural", System.Data.SqlDbType.SmallInt);
				if(bNatural)
				{
					selectCommand.Parameters["@isNatural"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@isNatural"].Value = 0;
				}
                selectCommand.Parameters.Add("@showSummary", System.Data.SqlDbType.SmallInt);
				if(bShowSummary)
				{
					selectCommand.Parameters["@showSummary"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@showSummary"].Value = 0;
				}
                selectCommand.Parameters.Add("@segmentID", System.Data.SqlDbType.Int);
				selectCommand.Parameters["@segmentID"].Value = iSegmentSet;
                selectCommand.Parameters.Add("@includeRanges", System.Data.SqlDbType.SmallInt);
				if(bShowRanges)
				{
					selectCommand.Parameters["@includeRanges"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@includeRanges"].Value = 0;
				}
				selectCommand.Parameters.Add("@showSystem", System.Data.SqlDbType.SmallInt); 
				if(bSystem)
				{
					selectCommand.Parameters["@showSystem"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@showSystem"].Value = 0;
				}
                selectCommand.Parameters.Add("@ActiveOnly", System.Data.SqlDbType.SmallInt);
				if(bActiveOnly)
				{
					selectCommand.Parameters["@ActiveOnly"].Value = 1;
				}
				else
				{
					selectCommand.Parameters["@ActiveOnly"].Value = 0;
				}
                // @SegID carries the segment being looked up, which is separate from @segmentID
                // (the segment set that also names the result table).
                selectCommand.Parameters.Add("@SegID", System.Data.SqlDbType.Int);
				selectCommand.Parameters["@SegID"].Value = iLookupSeg;
                selectCommand.Parameters.Add("@CompanyID", System.Data.SqlDbType.Int);
                // The company id is passed through unchanged, with no translation of negative or
                // zero values.
                selectCommand.Parameters["@CompanyID"].Value = iCompany;
                selectCommand.CommandType = CommandType.StoredProcedure;
                selectCommand.CommandTimeout = 0;
                // create SqlDataAdapter and assign the SqlCommand
                SqlDataAdapter dataAdapter = new SqlDataAdapter(strSQLStatement, connection);
                dataAdapter.SelectCommand = selectCommand;
                dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				string strDataTable = SegmentMasterTableName; 
				// Same two-digit padding as the other methods, so the table name matches the one
				// that GetSegmentIDList produces for the same set.
				if(iSegmentSet < 10)
				{
					strDataTable += "0";
				}
				strDataTable += iSegmentSet.ToString(); 

				dataAdapter.Fill(dsReturnDataSet,strDataTable);
			}
			catch (SqlException exSql)
			{
				string strMessage = exSql.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetSegmentCodes", connection);
			}
			catch (ArgumentException exArgument)
			{
				string strMessage = exArgument.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetSegmentCodes", connection);
			}
			catch(Exception exception)
			{
				string strMessage = exception.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetSegmentCodes", connection);
			}
			finally
			{
				connection.Close();
			}

			return dsReturnDataSet;
		}
				
		/// <summary>
		/// getRange
		/// </summary>
		/// <param name="dSessionSet"></param>
		/// <param name="iSegmentSet"></param>
		/// <param name="strStart"></param>
		/// <param name="strEnd"></param>
		/// <param name="isRange"></param>
		/// <returns></returns>
		public static DataSet GetRange(
			DataSet dSessionSet,
			int iSegmentSet, 
			string strStart, 
			string strEnd, 
			bool isRange, 
            SqlConnection connection
		)
		{
			// Empty results come back both for rejected input and for logged query failures.
			DataSet dsReturnDataSet = new DataSet();

			if(iSegmentSet < 0)
			{
				// User does not have permission on this segment.
				return dsReturnDataSet;
			}
			if(!IsSegmentActive(dSessionSet, iSegmentSet,connection))
			{
				return dsReturnDataSet;
			}

			// In between mode (isRange false), both bounds must be non-empty and different. For
			// example, "100" to "100" returns nothing. In pattern mode only the start string is
			// required and strEnd is ignored. These checks run before the try, so a null string
			// here throws to the caller and is not logged.
			if(!isRange)
			{
				if(strStart.Length == 0 || strEnd.Length == 0)
				{
					return dsReturnDataSet;
				}
				// CompareTo is culture-sensitive, so two strings that compare as equal under the
				// current culture are treated as the same single-code range and rejected.
				if(strStart.CompareTo(strEnd) == 0)
				{
					return dsReturnDataSet;
				}
			}
			else
			{
				if(strStart.Length == 0)
				{
					return dsReturnDataSet;
				}
			}

            // Called only after the input checks pass, so rejected ranges make no database call at
            // all.
            KeepAlive(dSessionSet, connection);
		    
			decimal decSessionID;
			int iEntityID, iUserID;
			if(!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			// Stays empty until the query is built, so a failure before that point is logged with
			// an empty statement.
			string strSQLStatement = "";

			try
			{
                // Built from the integer segment set in the same way as the other methods, so the
                // FROM clause names the padded segment-master table, for example the prefix
                // followed by "07".
                string strDataTable = SegmentMasterTableName; 
				if(iSegmentSet<10)
				{
					strDataTable += "0";
				}
                strDataTable += iSegmentSet.ToString();

                // DISTINCT removes duplicate rows with the same id, code, label, type and balance
                // type; the alias s is used by the entity filter that follows.
                strSQLStatement = "select distinct item_id, code, label, item_type,acct_bal_type from "+ strDataTable + " s "; 
                // Rows are limited to the session entity, or to entity 0 when the session could
                // not be parsed.
                strSQLStatement += " where s.entity_id=@Entity ";

                if (!isRange)
                {
                    // BETWEEN includes both ends and compares the code strings under the column's
                    // collation, so "10" to "20" also matches "100" and "1999".
                    strSQLStatement += " and code between @strStart and @strEnd ";
                }
                else
                {
                    // Wildcards are translated to LIKE syntax, where ? matches one character and *
                    // matches any run. For example, "4?0*" becomes "4_0%" and matches "410" and
                    // "4505". An underscore or percent sign typed by the user already acts as a
                    // wildcard.
                    strStart = strStart.Replace("?", "_");
                    strStart = strStart.Replace("*", "%");
                    strSQLStatement += " and code like @strStart ";
                }
                // Each preceding fragment ends in a space, so the ORDER BY joins cleanly in both
                // modes.
                strSQLStatement += "order by code";

			    SqlDataAdapter myDataAdapter = new SqlDataAdapter(strSQLStatement, connection);
                SqlCommand selectCommand = new SqlCommand(strSQLStatement, connection);
                selectCommand.Parameters.Add("@Entity", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@Entity"].Value = iEntityID;
                // The start value is sent as nvarchar(24), so a longer code or pattern is cut to
                // 24 characters.
                selectCommand.Parameters.Add("@strStart", System.Data.SqlDbType.NVarChar, 24);
                selectCommand.Parameters["@strStart"].Value = strStart;
                // @strEnd is added only when the SQL text refers to it; in pattern mode the
                // command has just two parameters.
                if (!isRange)
                {
                    selectCommand.Parameters.Add("@strEnd", System.Data.SqlDbType.NVarChar, 24);
                    selectCommand.Parameters["@strEnd"].Value = strEnd;
                }
                // create SqlDataAdapter and assign the SqlCommand
                myDataAdapter.SelectCommand = selectCommand;
                myDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                // No CommandTimeout is set here, so the SqlCommand default of 30 seconds applies,
                // unlike the procedure calls above.
                myDataAdapter.Fill(dsReturnDataSet,strDataTable); 
			}
			catch (SqlException exSql)
			{
				string strMessage = exSql.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetRange", connection);
			}
			catch (ArgumentException exArgument)
			{
				string strMessage = exArgument.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetRange", connection);
			}
			catch(Exception exception)
			{
				string strMessage = exception.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetRange", connection);
			}
			finally
			{
				connection.Close();
			}

			return dsReturnDataSet;
		}

		/// <summary>
		/// Returns the number of flat_assign rows for the session entity and user whose column for
		/// this segment equals -32768. It returns 0 for a rejected or inactive segment and for any
		/// logged error, so 0 does not tell these cases apart.
		/// </summary>
		public static int GetAllPromptPermission(
			DataSet dSessionSet,
			int iSegmentSet,
            SqlConnection connection
		)
		{
			// Remains 0 unless the query succeeds and sets the output parameter.
			int iPermissions = 0;

			if(iSegmentSet < 0)
			{
				// User does not have permission on this segment.
				return iPermissions;
			}
			if(!IsSegmentActive(dSessionSet, iSegmentSet,connection))
			{
				return iPermissions;
			}

			KeepAlive(dSessionSet,connection);

			decimal decSessionID;
			int iEntityID, iUserID;
			if(!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			// The column name is assembled from the segment number, padded to two digits. For
			// example, set 5 produces the column segment_id05 compared with -32768, and set 11
			// produces segment_id11.
			string strSQLStatement = "select @counter=count(*) from flat_assign where entity_id=@entity and user_id=@user and segment_id";
			if(iSegmentSet < 10)
			{
				strSQLStatement += "0";
			}
			strSQLStatement += iSegmentSet.ToString() + "=-32768";

			try
			{
				// create SqlCommand object with parameter for SELECTing all the rows
				SqlDataAdapter myDataAdapter = new SqlDataAdapter(strSQLStatement, connection);
                SqlCommand selectCommand = new SqlCommand(strSQLStatement, connection);
                selectCommand.Parameters.Add("@entity", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@entity"].Value = iEntityID;
                selectCommand.Parameters.Add("@user", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@user"].Value = iUserID; 
				selectCommand.Parameters.Add("@counter", System.Data.SqlDbType.Int);
				// The count comes back through this output parameter rather than a result set, so
				// ExecuteNonQuery is enough.
				selectCommand.Parameters["@counter"].Direction = ParameterDirection.Output;
				myDataAdapter.SelectCommand = selectCommand;
				myDataAdapter.SelectCommand.Connection = connection;
				// Open is skipped when the connection is already open; calling Open on an open
				// connection would throw.
				if(myDataAdapter.SelectCommand.Connection.State != ConnectionState.Open)
					myDataAdapter.SelectCommand.Connection.Open();
				myDataAdapter.SelectCommand.ExecuteNonQuery();
				// count(*) never returns NULL, so the output is always an integer once the
				// statement has run.
				iPermissions = (int)selectCommand.Parameters["@counter"].Value;
				myDataAdapter.SelectCommand.Connection.Close();
			}
			catch (SqlException exSql)
			{
				string strMessage = exSql.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetAllPromptPermission", connection);
			}
			catch (ArgumentException exArgument)
			{
				string strMessage = exArgument.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetAllPromptPermission", connection);
			}
			catch(Exception exception)
			{
				string strMessage = exception.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetAllPromptPermission", connection);
			}
			finally
			{
				connection.Close();
			}

			return iPermissions;
		}


		/// <summary>
		/// getReportSideTree
		/// </summary>
		/// <param name="dSessionSet"></param>
		/// <param name="iNumSegments"></param>
		/// <param name="bSortByName"></param>
		/// <param name="iReportID"></param>
		/// <param name="bPublished"></param>
		/// <param name="rundate"></param>
		/// <returns></returns>
		/// 
		public static DataSet GetReportSideTree(
			DataSet dSessionSet,
			int iNumSegments,
			bool bSortByName,
			int iReportID,
			bool bPublished, 
			decimal rundate, 
            SqlConnection connection
		)
		{
			// This method has no segment checks, so KeepAlive always runs first.
			KeepAlive(dSessionSet,connection);

			decimal decSessionID;
			int iEntityID, iUserID;
			if(!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}
			
			// The adapter is built without a command, and the stored-procedure command is attached
			// below.
			SqlDataAdapter dataAdapter = new SqlDataAdapter();

			string strSQLStatement;
			strSQLStatement = "p_base.GetTreeBarTrees";

			SqlCommand UserSelectCommand = new SqlCommand(strSQLStatement, connection);
			UserSelectCommand.CommandType = CommandType.StoredProcedure;
            UserSelectCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
            UserSelectCommand.Parameters["@entity_id"].Value = iEntityID;
            UserSelectCommand.Parameters.Add("@isPrompt", System.Data.SqlDbType.SmallInt);
            // The prompt flag is always 1 here.
            UserSelectCommand.Parameters["@isPrompt"].Value = 1; 
            // The number of segments is passed through unchanged; the procedure decides how to use
            // it.
            UserSelectCommand.Parameters.Add("@numSegs", System.Data.SqlDbType.Int);
            UserSelectCommand.Parameters["@numSegs"].Value = iNumSegments;

            UserSelectCommand.Parameters.Add("@sort_by_name", System.Data.SqlDbType.SmallInt);
			// Sorting by name maps to 1 and anything else to 0, matching the bool-to-SmallInt
			// mapping used elsewhere in this file.
			int iSort_by_name = 0;
			if(bSortByName)
			{
				iSort_by_name = 1;
			}
			UserSelectCommand.Parameters["@sort_by_name"].Value = iSort_by_name;

            UserSelectCommand.Parameters.Add("@source", System.Data.SqlDbType.Int);
			int iSource = 0;
			if(bPublished)
			{
				iSource = 1;
			}
			UserSelectCommand.Parameters["@source"].Value = iSource;

            UserSelectCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
			UserSelectCommand.Parameters["@user_id"].Value = iUserID;

            UserSelectCommand.Parameters.Add("@runDate", System.Data.SqlDbType.Decimal);
			// The run date is a decimal declared as (38,15), so the value keeps up to 15
			// fractional digits when sent.
			UserSelectCommand.Parameters["@runDate"].Precision = 38;
			UserSelectCommand.Parameters["@runDate"].Scale = 15;
			UserSelectCommand.Parameters["@runDate"].Value= rundate;

            UserSelectCommand.Parameters.Add("@report_id", System.Data.SqlDbType.Int);
			UserSelectCommand.Parameters["@report_id"].Value = iReportID;

            UserSelectCommand.Parameters.Add("@session_id", System.Data.SqlDbType.Decimal);
			// This is the only method in this file that sends the session id, which becomes 0 when
			// the session set cannot be parsed.
			UserSelectCommand.Parameters["@session_id"].Value = decSessionID;

			dataAdapter.SelectCommand = UserSelectCommand;
			DataSet dsReturnDataSet = new DataSet();
			dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			// Only the fill and the column change are inside the try; errors while building the
			// command propagate to the caller. After the fill, the unlock-code column is made
			// writable because a fill with AddWithKey can mark columns read-only. If that column
			// is missing, the resulting error is logged like a query failure.
			try
			{
				// Fill the DataSet.
				dataAdapter.Fill(dsReturnDataSet,RollupsTreeTableName);
				// RollupsTreeUnlockCodeField
				dsReturnDataSet.Tables[RollupsTreeTableName].Columns[RollupsTreeUnlockCodeField].ReadOnly = false;
				
			}
			catch (SqlException exSql)
			{
				string strMessage = exSql.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetReportSideTree", connection);
			}
			catch (ArgumentException exArgument)
			{
				string strMessage = exArgument.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetReportSideTree", connection);
			}
			catch(Exception exception)
			{
				string strMessage = exception.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetReportSideTree", connection);
			}
			finally
			{
				connection.Close();
			}
			// A failed fill still returns a DataSet, possibly without the rollups table, so
			// callers should check that the table exists.
			return dsReturnDataSet;
		}
		
		/// <summary>
		/// getRollupsTree2
		/// </summary>
		/// <param name="dSessionSet"></param>
		/// <param name="iNumSegments"></param>
		/// <param name="bSortByName"></param>
		/// <returns></returns>
		public static DataSet GetRollupsTree2(
			DataSet dSessionSet,
			int iNumSegments,
            bool bSortByName, 
            SqlConnection connection
		)
		{
			// The rollups tree is built in the order scenarios, then segment headers per scenario,
			// then root summary nodes, all combined into one UNION ALL query.
			KeepAlive(dSessionSet,connection);

			decimal decSessionID;
			int iEntityID, iUserID;
			if(!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}
			
			// The command is attached after the SQL text is assembled.
			SqlDataAdapter dataAdapter = new SqlDataAdapter();
  
			string strSQLStatement;
			// The first branch returns the entity's current tree scenario as a top-level folder
			// whose parent is -1. An empty unlock code becomes '' so that the column is never
			// NULL.
			strSQLStatement = "select -1 parent, s.scenario_id child,'' code,s.name name, 1 child_is_folder,0 segment_header,ISNULL(s.unlock_code,'') unlock_code,s.comment, 0 sorter,'' create_date, '' modify_date, ' ' created_by, ' ' modify_by,convert(smallint,1) multiplier,convert(smallint,0) system_def, convert(int,1) selectable  from raw_tree_scenarios s inner join entities e on e.entity_id=s.entity_id where s.entity_id=@entity_id and (scenario_id=e.current_tree_scenario_id) ";
			strSQLStatement += "UNION ALL ";
			// The second branch files every other non-negative scenario, except the current and
			// archive ones, under the archive scenario's id.
			strSQLStatement += "select e.archive_tree_scenario_id parent, s.scenario_id child,'' code,s.name name, 1 child_is_folder,0 segment_header,ISNULL(s.unlock_code,'') unlock_code,s.comment, 0 sorter,'' create_date, '' modify_date, ' ' created_by, ' ' modify_by,convert(smallint,1) multiplier,convert(smallint,0) system_def, convert(int,1) selectable   from raw_tree_scenarios s inner join entities e on e.entity_id=s.entity_id where s.entity_id=@entity_id and (scenario_id<>e.current_tree_scenario_id and scenario_id<>e.archive_tree_scenario_id and scenario_id>=0) ";
			strSQLStatement += "UNION ALL ";
			// The third branch adds one header folder per active segment in each non-archive,
			// non-negative scenario. The child id is scenario*10 plus segment, so scenario 7,
			// segment 3 gives 73, and the name is the segment digit followed by its label. Segment
			// 0 appears only when the entity uses company.
			strSQLStatement += "select s.scenario_id parent,(s.scenario_id*10)+segments.segment_id child,'' code,(convert(nvarchar(1),segments.segment_id) + label) name, 1 child_is_folder,1 segment_header,ISNULL(s.unlock_code,'') unlock_code,s.comment, 0 sorter,'' create_date, '' modify_date, ' ' created_by, ' ' modify_by,convert(smallint,1) multiplier,convert(smallint,0) system_def, convert(int,1) selectable   from segments, raw_tree_scenarios s, entities e where s.entity_id=@entity_id and segments.entity_id=@entity_id and e.entity_id=@entity_id and segments.active=1 and s.scenario_id<>e.archive_tree_scenario_id  and s.scenario_id>=0 and (segments.segment_id>0 or (segments.segment_id=0 and e.use_company=1)) ";

			// Each segment from 0 to iNumSegments-1 adds a branch for the root summary nodes of
			// raw_tree_summary, parented at scenario*10 plus segment so that they sit under the
			// header rows above. With iNumSegments 0, only the folder branches remain.
			for ( int i =0 ;i< iNumSegments ;i++)	
			{
				strSQLStatement += "UNION ALL ";
				strSQLStatement +=" select distinct (r.scenario_id*10)+r.segment_id parent_id, r.parent_id child_id, r.code code, r.label,0 child_is_folder,0 segment_header,'' unlock_code, r.comment comment, 0 sorter,create_date, ISNULL(modify_date,'') modify_date, ISNULL(u.username,' ') created_by, ISNULL(um.username,' ') modify_by,convert(smallint,1) multiplier,system_def, convert(int,1) selectable  FROM entities e inner join raw_tree_summary r on e.entity_id =r.entity_id ";
				// The segment number is written into the SQL as an integer literal, so each branch
				// filters on one fixed segment.
				strSQLStatement += " left join users u on created_by =u.user_id left join users um on modify_by=um.user_id where r.segment_id=" + i.ToString() + " and r.entity_id=@entity_id and r.is_root=1 "; 
				// Segment 0 rows are kept only for entities with use_company set, which matches
				// the header filter in the third branch.
				if(i == 0)
				{
					strSQLStatement += " and e.use_company=1 ";
				}
			}
			
			// This ORDER BY sorts the whole union. Folders come first, then non-header rows before
			// header rows, then parent and sorter, then name or code. The column names come from
			// the first SELECT.
			strSQLStatement += " order by child_is_folder desc,segment_header,parent,sorter,";
			if(bSortByName)
			{
				strSQLStatement += "name";
			}
			else
			{
				strSQLStatement += "code";
			}

			// The command type is left at its default of Text because the query is plain SQL, not
			// a procedure name.
			SqlCommand UserSelectCommand = new SqlCommand(strSQLStatement, connection);
            UserSelectCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
			UserSelectCommand.Parameters["@entity_id"].Value = iEntityID;
			dataAdapter.SelectCommand = UserSelectCommand;
			DataSet dsReturnDataSet = new DataSet();
			dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				// Fill the DataSet.
				dataAdapter.Fill(dsReturnDataSet,RollupsTreeTableName);
				// RollupsTreeUnlockCodeField
				dsReturnDataSet.Tables[RollupsTreeTableName].Columns[RollupsTreeUnlockCodeField].ReadOnly = false;
				
			}
			catch (SqlException exSql)
			{
				string strMessage = exSql.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetRollupsTree2", connection);
			}
			catch (ArgumentException exArgument)
			{
				string strMessage = exArgument.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetRollupsTree2", connection);
			}
			catch(Exception exception)
			{
				string strMessage = exception.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "GetRollupsTree2", connection);
			}
			finally
			{
				connection.Close();
			}
			// Returned even after a logged failure, so the rollups table may be missing.
			return dsReturnDataSet;
		}

        /// <summary>
        /// InsertTreeSet
        /// </summary>
        /// <param name="dSessionSet"></param>
        /// <param name="iCopyTree"></param>
        /// <param name="strNewTreeName"></param>
        /// <returns></returns>
		public static int InsertTreeSet(
			DataSet dSessionSet, 
			int iCopyTree, 
			string strNewTreeName, 
            SqlConnection connection
		)
		{
			// KeepAlive runs before the session is parsed, so the new scenario is created for
			// entity 0 if parsing fails.
			KeepAlive(dSessionSet,connection);

			// Stays -1 unless the insert succeeds and returns the new id, so -1 signals that
			// nothing was created.
			int iOffset = -1;
			int iCount=0;

			string strSQLStatement = "";

			decimal decSessionID;
			int iEntityID, iUserID;
			if(!ParseSessionSet(dSessionSet, out decSessionID, out iEntityID, out iUserID))
			{
				decSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			try
			{
				// The insert and SCOPE_IDENTITY run in a single batch, so the id returned is the
				// identity generated by this insert in this scope.
				strSQLStatement = "insert into raw_tree_scenarios(entity_id,name) values(@entity,@name) select @tree_id=SCOPE_IDENTITY()";
				SqlDataAdapter dataAdapter = new SqlDataAdapter();
				SqlCommand insertCommand = new SqlCommand(strSQLStatement, connection);
                insertCommand.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 80);
                insertCommand.Parameters.Add("@entity", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@tree_id", System.Data.SqlDbType.Int);
				insertCommand.Parameters["@tree_id"].Direction = ParameterDirection.Output;

                insertCommand.Parameters["@name"].Value = strNewTreeName;
                insertCommand.Parameters["@entity"].Value = iEntityID;
				try
				{
					dataAdapter.InsertCommand = insertCommand;
					dataAdapter.InsertCommand.Connection = connection;
					// Open throws if the connection is already open, in which case the inner catch
					// logs it and iOffset stays -1.
					dataAdapter.InsertCommand.Connection.Open(); 
					iCount+=dataAdapter.InsertCommand.ExecuteNonQuery(); 
					// The new scenario id is read from the output parameter once the batch has
					// run.
					iOffset = (int)insertCommand.Parameters["@tree_id"].Value;
					// The connection is closed here so that each FlattenTree call below can open
					// it again for itself.
					dataAdapter.InsertCommand.Connection.Close();

					// FlattenTree runs eleven times on the new scenario, for segments 0 to 10,
					// whatever the entity's segment count. If one call fails, the remaining
					// segments are skipped, but iOffset already holds the new id and is still
					// returned.
					for (int i = 0; i < 11; i++)
					{
						strSQLStatement = "p_base.FlattenTree";                     
						SqlCommand selectCommand = new SqlCommand(strSQLStatement, connection);
                        selectCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
						selectCommand.Parameters["@entity_id"].Value = iEntityID;
                        selectCommand.Parameters.Add("@scenario_id", System.Data.SqlDbType.Int);
						selectCommand.Parameters["@scenario_id"].Value =iOffset;
                        selectCommand.Parameters.Add("@segment_id", System.Data.SqlDbType.Int);
						selectCommand.Parameters["@segment_id"].Value = i;
                        selectCommand.CommandType = CommandType.StoredProcedure;
                        // Flattening can run long, so the timeout is removed, as it is for the
                        // list procedures.
                        selectCommand.CommandTimeout = 0;

						dataAdapter.SelectCommand = selectCommand;
						dataAdapter.SelectCommand.Connection = connection;
						dataAdapter.SelectCommand.Connection.Open(); 
						dataAdapter.SelectCommand.ExecuteNonQuery();
						dataAdapter.SelectCommand.Connection.Close();
					}

				}
				catch (SqlException sxException)
				{
					// Failures inside the insert-and-flatten sequence are logged here; the outer
					// handlers only see errors thrown while the insert command is being built.
					string strMessage = sxException.Message;
					LogEvent(dSessionSet, strSQLStatement, strMessage, "InsertTreeSet", connection);
				}
				catch (ArgumentException exArgument)
				{
					string strMessage = exArgument.Message;
					LogEvent(dSessionSet, strSQLStatement, strMessage, "InsertTreeSet", connection);
				}
				catch(Exception exception)
				{
					string strMessage = exception.Message;
					LogEvent(dSessionSet, strSQLStatement, strMessage, "InsertTreeSet", connection);
				}
				finally
				{
					// Closes the connection after the inner sequence whether it succeeded or not;
					// the outer finally closes it again.
					connection.Close();
				}
			}
			catch (SqlException sxException)
			{
				string strMessage = sxException.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "InsertTreeSet", connection);
			}
			catch (ArgumentException exArgument)
			{
				string strMessage = exArgument.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "InsertTreeSet", connection);
			}
			catch(Exception exception)
			{
				string strMessage = exception.Message;
				LogEvent(dSessionSet, strSQLStatement, strMessage, "InsertTreeSet", connection);
			}
			finally
			{
				connection.Close();
			}
			
			// Returns the new scenario id, or -1 if the insert did not complete.
			return iOffset;
		}
	}
}
