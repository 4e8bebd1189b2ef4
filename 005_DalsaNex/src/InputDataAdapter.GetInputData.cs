/*
 * Builds and fills the DataSets that drive an input screen, and deletes a session's working rows
 * for an input when it is released. Each public method first calls KeepAlive, then reads session,
 * entity and user ids from the session DataSet, falling back to 0, 0 and -1 when that fails. It
 * then sends those ids with the caller's arguments to a stored procedure or a delete statement on
 * the caller's connection. GetInputData is the main path: it can prepare a working definition,
 * merges columns, lines, annotations, layouts and formats, fills the main input table, and then
 * merges line items, HR, capital and custom data. Every method logs database and argument errors
 * through LogEvent instead of throwing, and closes the shared connection in its finally block.
 * Later calls therefore rely on SqlDataAdapter.Fill reopening it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using DorraTra;
using NorneNia;

namespace DalsaNex
{
	public sealed partial class InputDataAdapter : GarvizaDataAdapter
	{
        #region ReleaseInputData
        /// <summary>
        /// Deletes the working rows for one input definition, entity, session and run date from the
        /// session's own work table. Nothing is returned, and failures are only logged, so the
        /// caller cannot see whether any rows were removed.
        /// </summary>
        public static void ReleaseInputData(DataSet dSessionSet, int iInputID, decimal runDate, System.Data.SqlClient.SqlConnection connection)
		{
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity, iUser;

            // When the session set cannot be parsed, the delete still runs with session 0, entity
            // 0 and user -1. It then targets the table ending in _0 and only matches rows stored
            // under those values.
            if (!ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUser))
            {
                dSession = 0;
                iEntity = 0;
                iUser = -1;
            }

            // delete this report's working data
            string strDelete = "delete p_work.workperiod_data_" + dSession.ToString();
			// Only the table name is built by concatenation, from the session id's text form; for
			// example, session 4711 gives p_work.workperiod_data_4711. The filter values below go
			// in as typed parameters.
			strDelete += " where report_id=@input_def_id and entity_id=@entity_id and session_id=@session_id and rundate=@runDate";

			SqlCommand dCommand = new SqlCommand(strDelete, connection);
			dCommand.Parameters.Add("@session_id", System.Data.SqlDbType.Decimal );
			dCommand.Parameters["@session_id"].Value = dSession;

			dCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@input_def_id"].Value = iInputID;

			dCommand.Parameters.Add("@runDate", System.Data.SqlDbType.Decimal );
			// Precision 38 and scale 15 are set explicitly so the decimal run date reaches the
			// server with up to 15 fractional digits. The same settings are repeated in every
			// command in this file so the values match the stored rows.
			dCommand.Parameters["@runDate"].Precision = 38;
			dCommand.Parameters["@runDate"].Scale = 15;
			dCommand.Parameters["@runDate"].Value = runDate;

			dCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@entity_id"].Value = iEntity;

			// Create an SqlDataAdapter
			SqlDataAdapter dAdapter = new SqlDataAdapter();
			// The command is run through the adapter's DeleteCommand, but only ExecuteNonQuery is
			// used. The adapter is just a holder here, and no DataSet update takes place.
			try
			{
				dAdapter.DeleteCommand = dCommand;
				dAdapter.DeleteCommand.CommandText = strDelete;
				dAdapter.DeleteCommand.Connection = connection;
				// ExecuteNonQuery needs an open connection, unlike Fill, which opens a closed
				// connection by itself. The state check avoids calling Open on a connection that
				// is already open, which would throw.
				if (dAdapter.DeleteCommand.Connection.State != ConnectionState.Open)
				{
					dAdapter.DeleteCommand.Connection.Open();
				}
				// The affected row count is discarded, so deleting zero rows looks the same as
				// deleting many.
				dAdapter.DeleteCommand.ExecuteNonQuery();
			}
			catch (SqlException dXcp)
			{
                // SqlException and ArgumentException must come before the general Exception catch,
                // or the compiler rejects them. All three do the same thing: they log the delete
                // text and message under this method's name and let the method return normally.
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, strDelete, strMsg, "ReleaseInputData", connection);
			}
			catch (ArgumentException dXcp)
			{
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, strDelete, strMsg, "ReleaseInputData", connection);
			}
			catch (Exception dXcp)
			{
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, strDelete, strMsg, "ReleaseInputData", connection);
			}
			finally
			{
				// The caller's connection is closed whether or not it was open on entry, so a
				// caller that keeps using it must reopen it or use Fill, which opens it again.
				connection.Close();
			}
		}
		#endregion ReleaseInputData

		#region LookupInputData

		/// <summary>
		/// Returns the annotation tables merged with the rows p_pln.LookupWorkingInputData returns
		/// for the given lookup items, row segment and segment count. Book is not passed to the
		/// procedure, and the compare column is fixed at -1.
		/// </summary>
		public static DataSet LookupInputData(DataSet dSessionSet, int iInputID, int iColumns, int iLines, int iTree, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, string strLookupSet, int rowSeg, int numSegs, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity, iUser;

            // This uses the same fallback as the other methods: session 0, entity 0, user -1 when
            // the session set cannot be read.
            if (!ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUser))
            {
                dSession = 0;
                iEntity = 0;
                iUser = -1;
            }

            SqlDataAdapter dAdapter = new SqlDataAdapter();
			DataSet dData = new DataSet();

            // Get Annotations
            DataSet dAnnotationSet = GetInputAnnotations(dSessionSet, iInputID, runDate, connection);
            // Annotations are merged before the lookup runs, so they are still in the result if
            // the stored procedure fails and only a log entry is written.
            dData.Merge(dAnnotationSet);

            string stalias;
            stalias = "";

            // The lookup list is normalised to comma-separated form, with at most one leading and
            // one trailing comma removed. For example, ";12;15;" becomes ",12,15," and then
            // "12,15", while ",,5" only loses one comma and becomes ",5". strLookupSet must not be
            // null, since Replace runs outside the try block.
            strLookupSet = strLookupSet.Replace(';', ',');
            // The Length checks keep Substring from running on an empty string, for example when
            // the input was just ";" and the first strip left it empty.
            if (strLookupSet.Length > 0 && strLookupSet.Substring(0, 1) == ",")
                strLookupSet = strLookupSet.Substring(1);
            if (strLookupSet.Length > 0 && strLookupSet.Substring(strLookupSet.Length - 1, 1) == ",")
                strLookupSet = strLookupSet.Substring(0, strLookupSet.Length - 1);

            // stalias holds the procedure name so that the catch blocks log which procedure was
            // called.
            stalias = "p_pln.LookupWorkingInputData";

            SqlCommand dCommand = new SqlCommand(stalias, connection);

            dCommand.Parameters.Add("@session_id", System.Data.SqlDbType.Decimal);
            dCommand.Parameters["@session_id"].Value = dSession;

            dCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@input_def_id"].Value = iInputID;

            dCommand.Parameters.Add("@runDate", System.Data.SqlDbType.Decimal);
            dCommand.Parameters["@runDate"].Precision = 38;
            dCommand.Parameters["@runDate"].Scale = 15;
            dCommand.Parameters["@runDate"].Value = runDate;

            dCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@entity_id"].Value = iEntity;

            dCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@user_id"].Value = iUser;

            dCommand.Parameters.Add("@line_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@line_id"].Value = iLines;

            dCommand.Parameters.Add("@entry_column_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@entry_column_id"].Value = iColumns;

            dCommand.Parameters.Add("@compare_column_id", System.Data.SqlDbType.Int);
            // The compare column is always sent as -1 by this lookup, whatever the caller passes.
            dCommand.Parameters["@compare_column_id"].Value = -1;

            dCommand.Parameters.Add("@tree_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@tree_id"].Value = iTree;

            dCommand.Parameters.Add("@year", System.Data.SqlDbType.Int);
            dCommand.Parameters["@year"].Value = iYear;

            dCommand.Parameters.Add("@period", System.Data.SqlDbType.Int);
            dCommand.Parameters["@period"].Value = iPeriod;

            dCommand.Parameters.Add("@reverse", System.Data.SqlDbType.Int);
            dCommand.Parameters["@reverse"].Value = iReverse;

            dCommand.Parameters.Add("@rounding", System.Data.SqlDbType.Int);
            dCommand.Parameters["@rounding"].Value = iRounding;

            // Size -1 makes this an nvarchar(max) parameter, so a long lookup list is not cut off
            // at a fixed length.
            dCommand.Parameters.Add("@lookup_items", System.Data.SqlDbType.NVarChar, -1);
            dCommand.Parameters["@lookup_items"].Value = strLookupSet;

            // rowseg and numsegs are passed through unchanged; any splitting of the rows into
            // segments happens inside the procedure.
            dCommand.Parameters.Add("@rowseg", System.Data.SqlDbType.Int);
            dCommand.Parameters["@rowseg"].Value = rowSeg;

            dCommand.Parameters.Add("@numsegs", System.Data.SqlDbType.Int);
            dCommand.Parameters["@numsegs"].Value = numSegs;

            dCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // A timeout of 0 lets the command wait with no limit, so a slow procedure blocks this
            // call instead of raising a timeout error.
            dCommand.CommandTimeout = 0;

            dAdapter.SelectCommand = dCommand;

            // AddWithKey copies primary key information into the DataSet, which lets Merge match
            // rows by key rather than appending duplicates.
            dAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // Fill opens the closed connection itself and puts the rows into the table named
                // by InputTableName within dData, next to the annotation tables.
                dAdapter.Fill(dData, InputTableName);
            }
            catch (SqlException dXcp)
            {
                // Any failure is logged with the procedure name and swallowed, and dData is still
                // returned, possibly holding only the annotations.
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, stalias, strMsg, "LookupInputData", connection);
            }
            catch (ArgumentException dXcp)
            {
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, stalias, strMsg, "LookupInputData", connection);
            }
            catch (Exception dXcp)
            {
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, stalias, strMsg, "LookupInputData", connection);
            }
            finally
			{
				// This closes the caller's connection on every path, including after a successful
				// Fill.
				connection.Close();
			}

			return dData;
		}
		#endregion LookupInputData

		#region GetInputData

        /// <summary>
        /// Builds the full data set for one input screen by chaining many lookups on one
        /// connection. Each helper closes the connection when it finishes, and the next Fill
        /// reopens it. Only the part from the main Fill onward is inside this method's try block,
        /// so an exception raised by an earlier helper is not caught here.
        /// </summary>
        public static DataSet GetInputData(DataSet dSessionSet, int iInputID, int iColumns, int iLines, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, int iSuppressLines, decimal runDate, int iLabel, int iAllowExpand, bool bNewReportRun, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity, iUser;

            if (!ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUser))
            {
                dSession = 0;
                iEntity = 0;
                iUser = -1;
            }

            SqlDataAdapter dAdapter = new SqlDataAdapter();
			DataSet dData = new DataSet();

            // 15May2020 - shift prepare into this function now. (Ideally shouldn't need to, but
            //             do it to avoid significant code changes. Could modify later.)
            string stalias;
            stalias = "";

            int iNewLines = -1;
            // Preparation runs only for a new report run. It passes 0 and false for the arguments
            // this method does not expose, and returns a replacement lines id or -1.
            if (bNewReportRun)
            {
                // Prepare the working input definition
                iNewLines = PrepareWorkingInputDefinition(dSessionSet, iInputID, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook,
                                                          iReverse, iRounding, 0, iSuppressLines, runDate, false, 0, 0, iLabel, iAllowExpand, connection);
            }

            // -1 means keep the caller's lines id. Any other value replaces iLines for every
            // lookup after this point, including the main procedure and line items. For example,
            // if iLines is 7 and preparation returns 12, all the later calls use 12.
            if (iNewLines != -1)
                iLines = iNewLines;

            // Get Column Definitions
            DataSet dColumnSet = ColumnsDataAdapter.GetInputColumns(dSessionSet, iColumns, iInputID, runDate, connection);
			// The definition tables are merged one after another into dData. Tables with the same
			// name from different helpers are combined by Merge, matching rows on primary keys
			// when the tables have keys.
			dData.Merge(dColumnSet);

			// Get Column Header
			DataSet dColumnHeaderSet = ColumnsDataAdapter.GetInputColumnHeader(dSessionSet, iColumns, iInputID, runDate, connection);
			dData.Merge(dColumnHeaderSet);

			DataSet dHeaderSet = ColumnsDataAdapter.GetInputColumnHeaders(dSessionSet, iColumns, iInputID, runDate, connection);
			dData.Merge(dHeaderSet);

			DataSet dLineSet = LinesDataAdapter.GetInputLines(dSessionSet, iInputID, iLines, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iReverse, runDate, connection);
			dData.Merge(dLineSet);

            // 08Oct2020 - get all line calcs - pass 11 for bandHeader - No bands currently for manually entered Report Runs
            DataSet dLineCalcSet = LinesDataAdapter.GetInputLineCalcs(dSessionSet, iLines, iInputID, runDate, 11, connection);
            dData.Merge(dLineCalcSet);

            DataSet dLineHeaderSet = LinesDataAdapter.GetInputLinesHeader(dSessionSet, iLines, iInputID, runDate, connection);
			dData.Merge(dLineHeaderSet);
			
			// Get Annotations
			DataSet dAnnotationSet = GetInputAnnotations(dSessionSet, iInputID, runDate, connection);
			dData.Merge(dAnnotationSet);

			// Get Screen Layouts  no page required
            DataSet dScreenLayouts = GetInputScreenLayouts(dSessionSet, iInputID, 0, connection);
            dData.Merge(dScreenLayouts);

            // Get Benefit Types
            DataSet dBenefitTypes = GetInputBenefitTypes(dSessionSet, iInputID, connection);
            dData.Merge(dBenefitTypes);

            // Get Screen Formats  no page required
            DataSet dScreenFormats = GetInputScreenFormats(dSessionSet, iInputID, 0, connection);
            dData.Merge(dScreenFormats);

            // The procedure name is set only here, so failures caught below are logged as
            // p_pln.GetInputData even when they come from the later helper calls in the same try
            // block.
            stalias = "p_pln.GetInputData";

            SqlCommand dCommand = new SqlCommand(stalias, connection);

            dCommand.Parameters.Add("@session_id", System.Data.SqlDbType.Decimal);
			dCommand.Parameters["@session_id"].Value = dSession;

            dCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int);
			dCommand.Parameters["@input_def_id"].Value = iInputID;

			dCommand.Parameters.Add("@runDate", System.Data.SqlDbType.Decimal);
			dCommand.Parameters["@runDate"].Precision = 38;
			dCommand.Parameters["@runDate"].Scale = 15;
			dCommand.Parameters["@runDate"].Value = runDate;

			dCommand.Parameters.Add("@entity", System.Data.SqlDbType.Int );
			dCommand.Parameters["@entity"].Value = iEntity;

			dCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@user_id"].Value = iUser;

			dCommand.Parameters.Add("@lines_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@lines_id"].Value = iLines;

			dCommand.Parameters.Add("@entry_columns_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@entry_columns_id"].Value = iColumns;

			dCommand.Parameters.Add("@compare_columns_id", System.Data.SqlDbType.Int );
			// As in the lookup, the compare columns id is always -1.
			dCommand.Parameters["@compare_columns_id"].Value = -1;

			dCommand.Parameters.Add("@tree_scenario", System.Data.SqlDbType.Int );
			dCommand.Parameters["@tree_scenario"].Value = iTree;

			dCommand.Parameters.Add("@seg0_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg0_id"].Value = iPrompt0;

			dCommand.Parameters.Add("@seg1_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg1_id"].Value = iPrompt1;

			dCommand.Parameters.Add("@seg2_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg2_id"].Value = iPrompt2;

			dCommand.Parameters.Add("@seg3_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg3_id"].Value = iPrompt3;

			dCommand.Parameters.Add("@seg4_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg4_id"].Value = iPrompt4;

			dCommand.Parameters.Add("@seg5_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg5_id"].Value = iPrompt5;

			dCommand.Parameters.Add("@seg6_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg6_id"].Value = iPrompt6;

			dCommand.Parameters.Add("@seg7_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg7_id"].Value = iPrompt7;

			dCommand.Parameters.Add("@seg8_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg8_id"].Value = iPrompt8;

			dCommand.Parameters.Add("@seg9_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg9_id"].Value = iPrompt9;

			dCommand.Parameters.Add("@seg10_id", System.Data.SqlDbType.Int );
			dCommand.Parameters["@seg10_id"].Value = iPrompt10;

			dCommand.Parameters.Add("@def_year", System.Data.SqlDbType.Int);
			dCommand.Parameters["@def_year"].Value = iYear;

			dCommand.Parameters.Add("@def_per", System.Data.SqlDbType.Int);
			dCommand.Parameters["@def_per"].Value = iPeriod;

			// Here the caller's book is passed on, whereas GetLineItems always sends -1 for the
			// same parameter.
			dCommand.Parameters.Add("@def_book", System.Data.SqlDbType.Int);
			dCommand.Parameters["@def_book"].Value = iBook;

			dCommand.Parameters.Add("@reverse", System.Data.SqlDbType.Int);
			dCommand.Parameters["@reverse"].Value = iReverse;

			dCommand.Parameters.Add("@rounding", System.Data.SqlDbType.Int);
			dCommand.Parameters["@rounding"].Value = iRounding;

			dCommand.CommandType = System.Data.CommandType.StoredProcedure;
            dCommand.CommandTimeout = 0;

            dAdapter.SelectCommand = dCommand;

			// Key information is needed so the many Merge calls that follow can line up rows by
			// primary key.
			dAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			try
			{
				// The main input rows go into InputTableName. If this Fill throws, none of the
				// merges below run, and the method returns the definition tables gathered so far.
				dAdapter.Fill(dData, InputTableName);

                // 28Mar2017 - added GetInputLineItems
                DataSet dLineItemsSet = GetLineItems(dSessionSet, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, connection);
                dData.Merge(dLineItemsSet);

                // 19Apr2017 - moved from ReportsDataAdapter
                // Get HR Master Records
                DataSet dHRMasterSet = GetHRMasterData(dSessionSet, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, false, connection);
                // GetHRMasterData with bLoadMaster false fills InputHRItemsTableName. That table
                // is renamed to HRMasterTableName inside dData after the merge. The Tables.Count
                // check skips both the merge and the rename when nothing came back, so the indexer
                // does not meet a missing table.
                if (dHRMasterSet.Tables.Count > 0)
                {
                    dData.Merge(dHRMasterSet);
                    dData.Tables[InputHRItemsTableName].TableName = HRMasterTableName;
                }

                // 07May2017 - added HR Detail data
                Guid noHR = Guid.Empty;
                // Guid.Empty is passed as the HR identifier to request detail data without naming
                // one HR record.
                DataSet dHRDetailSet = GetHRDetailData(dSessionSet, noHR, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, false, connection);
                if (dHRDetailSet.Tables.Count > 0)
                {
                    dData.Merge(dHRDetailSet);
                }

                // 09Oct2017 - added source HR master records, for updating back
                DataSet dMasterRecordsSet = GetHRDetailData(dSessionSet, noHR, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, true, connection);
                // With bLoadMaster true, the same detail call is asked for the source master
                // records.
                if (dMasterRecordsSet.Tables.Count > 0)
                {
                    // The first table is renamed before the merge so these rows land in a table
                    // called hr_input_master_records in dData, not under the name GetHRDetailData
                    // gave it.
                    dMasterRecordsSet.Tables[0].TableName = "hr_input_master_records";
                    dData.Merge(dMasterRecordsSet);
                }

                // 02Jul2020 - moved from ReportsDataAdapter
                // Get Capital Master Records
                DataSet dCapitalSet = GetCapitalData(dSessionSet, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, false, connection);
                if (dCapitalSet.Tables.Count > 0)
                {
                    dData.Merge(dCapitalSet);
                }

                // 01Oct2018 - added custom data
                DataSet dCustomDataSet = GetCustomInputData(dSessionSet, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, false, connection);
                if (dCustomDataSet.Tables.Count > 0)
                {
                    dData.Merge(dCustomDataSet);
                }

                // 25Sep2018 - get all custom SQLs for a custom info list type 10, -1 gets all
                DataSet dCustomSQLsSet = GetCustomInfoLists(dSessionSet, iInputID, -1, connection);
                // Each optional set is merged only when it holds at least one table, so an empty
                // result adds nothing to dData.
                if (dCustomSQLsSet.Tables.Count > 0)
                {
                    dData.Merge(dCustomSQLsSet);
                }
            }
            catch (SqlException dXcp)
			{
                // All three catches log under GetInputData and swallow the error. Tables already
                // merged stay in dData, and the caller gets no sign that later steps were skipped.
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, stalias, strMsg, "GetInputData", connection);
            }
            catch (ArgumentException dXcp)
			{
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, stalias, strMsg, "GetInputData", connection);
            }
            catch (Exception dXcp)
			{
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, stalias, strMsg, "GetInputData", connection);
            }
            finally
			{
				// This closes the caller's connection even though the earlier helpers have already
				// closed and reopened it several times.
				connection.Close();
			}

			return dData;
		}

        /// <summary>
        /// Returns the rows of p_pln.LookupLineItems in a table named by InputLineItemsTableName.
        /// It uses the same session, segment, period and rounding parameters as the main input
        /// procedure.
        /// </summary>
        public static DataSet GetLineItems(DataSet dSessionSet, int iInputID, int iLines, int iColumns, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity, iUser;

            if (!ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUser))
            {
                dSession = 0;
                iEntity = 0;
                iUser = -1;
            }

            SqlDataAdapter dAdapter = new SqlDataAdapter();
            string strSQL = "p_pln.LookupLineItems";

            SqlCommand dCommand = new SqlCommand(strSQL, connection);

            dCommand.Parameters.Add("@session_id", System.Data.SqlDbType.Decimal);
            dCommand.Parameters["@session_id"].Value = dSession;

            dCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@input_def_id"].Value = iInputID;

            dCommand.Parameters.Add("@runDate", System.Data.SqlDbType.Decimal);
            dCommand.Parameters["@runDate"].Precision = 38;
            dCommand.Parameters["@runDate"].Scale = 15;
            dCommand.Parameters["@runDate"].Value = runDate;

            dCommand.Parameters.Add("@entity", System.Data.SqlDbType.Int);
            dCommand.Parameters["@entity"].Value = iEntity;

            dCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@user_id"].Value = iUser;

            dCommand.Parameters.Add("@lines_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@lines_id"].Value = iLines;

            dCommand.Parameters.Add("@entry_columns_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@entry_columns_id"].Value = iColumns;

            dCommand.Parameters.Add("@compare_columns_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@compare_columns_id"].Value = -1;

            dCommand.Parameters.Add("@tree_scenario", System.Data.SqlDbType.Int);
            dCommand.Parameters["@tree_scenario"].Value = iTree;

            dCommand.Parameters.Add("@seg0_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg0_id"].Value = iPrompt0;

            dCommand.Parameters.Add("@seg1_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg1_id"].Value = iPrompt1;

            dCommand.Parameters.Add("@seg2_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg2_id"].Value = iPrompt2;

            dCommand.Parameters.Add("@seg3_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg3_id"].Value = iPrompt3;

            dCommand.Parameters.Add("@seg4_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg4_id"].Value = iPrompt4;

            dCommand.Parameters.Add("@seg5_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg5_id"].Value = iPrompt5;

            dCommand.Parameters.Add("@seg6_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg6_id"].Value = iPrompt6;

            dCommand.Parameters.Add("@seg7_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg7_id"].Value = iPrompt7;

            dCommand.Parameters.Add("@seg8_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg8_id"].Value = iPrompt8;

            dCommand.Parameters.Add("@seg9_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg9_id"].Value = iPrompt9;

            dCommand.Parameters.Add("@seg10_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg10_id"].Value = iPrompt10;

            dCommand.Parameters.Add("@def_year", System.Data.SqlDbType.Int);
            dCommand.Parameters["@def_year"].Value = iYear;

            dCommand.Parameters.Add("@def_per", System.Data.SqlDbType.Int);
            dCommand.Parameters["@def_per"].Value = iPeriod;

            dCommand.Parameters.Add("@def_book", System.Data.SqlDbType.Int);
            // The book parameter is always -1 here, whatever iBook the caller passes.
            dCommand.Parameters["@def_book"].Value = -1;

            dCommand.Parameters.Add("@reverse", System.Data.SqlDbType.Int);
            dCommand.Parameters["@reverse"].Value = iReverse;

            dCommand.Parameters.Add("@rounding", System.Data.SqlDbType.Int);
            dCommand.Parameters["@rounding"].Value = iRounding;

            dCommand.CommandType = System.Data.CommandType.StoredProcedure;
            dCommand.CommandTimeout = 0;

            dAdapter.SelectCommand = dCommand;

            DataSet dLineItems = new DataSet();
            dAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // Fill opens the connection if needed. On failure, the empty DataSet is still
                // returned after logging.
                dAdapter.Fill(dLineItems, InputLineItemsTableName);
            }

            catch (SqlException dXcp)
            {
                // The error is logged with the procedure name and swallowed; GetInputData then
                // merges whatever came back, which may be an empty set.
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, strSQL, strMsg, "GetLineItems", connection);
            }
            catch (ArgumentException dXcp)
            {
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, strSQL, strMsg, "GetLineItems", connection);
            }
            catch (Exception dXcp)
            {
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, strSQL, strMsg, "GetLineItems", connection);
            }
            finally
            {
                // The connection is closed here, so GetInputData's next helper call depends on its
                // own Fill to reopen it.
                connection.Close();
            }
            return dLineItems;
        }
        #endregion GetInputData

        #region GetHRMasterData
        /// <summary>
        /// Copies the result of GetHRMasterData into a new DataSet by merging, so the caller
        /// receives a separate DataSet object holding the same tables and rows.
        /// </summary>
        public static DataSet LoadHRMasterData(DataSet dSessionSet, int iInputID, int iLines, int iColumns, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, bool bLoadMaster, SqlConnection connection)
        {
            DataSet dHRMaster = new DataSet();

            DataSet dHRMasterSet = GetHRMasterData(dSessionSet, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, bLoadMaster, connection);
            // Merging into an empty set carries over the schema, including the keys added by
            // AddWithKey.
            dHRMaster.Merge(dHRMasterSet);

            return dHRMaster;
        }

        public static DataSet GetHRMasterData(DataSet dSessionSet, int iInputID, int iLines, int iColumns, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, bool bLoadMaster, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal dSession;
            int iEntity, iUser;

            if (!ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUser))
            {
                dSession = 0;
                iEntity = 0;
                iUser = -1;
            }

            SqlDataAdapter dAdapter = new SqlDataAdapter();
            string stalias = "p_pln.LookupHRMasterRecords";

            SqlCommand dCommand = new SqlCommand(stalias, connection);

            dCommand.Parameters.Add("@input_def_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@input_def_id"].Value = iInputID;

            dCommand.Parameters.Add("@entity", System.Data.SqlDbType.Int);
            dCommand.Parameters["@entity"].Value = iEntity;

            dCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@user_id"].Value = iUser;

            // The boolean is sent as an int flag: 1 when master records are requested, 0
            // otherwise.
            dCommand.Parameters.Add("@ismaster", System.Data.SqlDbType.Int);
            if (bLoadMaster)
                dCommand.Parameters["@ismaster"].Value = 1;
            else
                dCommand.Parameters["@ismaster"].Value = 0;

            dCommand.Parameters.Add("@seg0_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg0_id"].Value = iPrompt0;

            dCommand.Parameters.Add("@seg1_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg1_id"].Value = iPrompt1;

            dCommand.Parameters.Add("@seg2_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg2_id"].Value = iPrompt2;

            dCommand.Parameters.Add("@seg3_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg3_id"].Value = iPrompt3;

            dCommand.Parameters.Add("@seg4_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg4_id"].Value = iPrompt4;

            dCommand.Parameters.Add("@seg5_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg5_id"].Value = iPrompt5;

            dCommand.Parameters.Add("@seg6_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg6_id"].Value = iPrompt6;

            dCommand.Parameters.Add("@seg7_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg7_id"].Value = iPrompt7;

            dCommand.Parameters.Add("@seg8_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg8_id"].Value = iPrompt8;

            dCommand.Parameters.Add("@seg9_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg9_id"].Value = iPrompt9;

            dCommand.Parameters.Add("@seg10_id", System.Data.SqlDbType.Int);
            dCommand.Parameters["@seg10_id"].Value = iPrompt10;

            dCommand.Parameters.Add("@session_id", System.Data.SqlDbType.Decimal);
            dCommand.Parameters["@session_id"].Value = dSession;

            dCommand.Parameters.Add("@runDate", System.Data.SqlDbType.Decimal);
            dCommand.Parameters["@runDate"].Precision = 38;
            dCommand.Parameters["@runDate"].Scale = 15;
            dCommand.Parameters["@runDate"].Value = runDate;

            dCommand.CommandType = System.Data.CommandType.StoredProcedure;
            dCommand.CommandTimeout = 0;

            dAdapter.SelectCommand = dCommand;

            DataSet dHRMaster = new DataSet();
            dAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                // The result table is named HRMasterTableName for master loads and
                // InputHRItemsTableName otherwise. GetInputData relies on the second name when it
                // renames the table after merging.
                if (bLoadMaster)
                    dAdapter.Fill(dHRMaster, HRMasterTableName);
                else
                    dAdapter.Fill(dHRMaster, InputHRItemsTableName);
            }

            catch (SqlException dXcp)
            {
                // Errors are logged and swallowed. The returned set may then have no tables, which
                // is what the Tables.Count checks in GetInputData test for.
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, stalias, strMsg, "GetHRMasterData", connection);
            }
            catch (ArgumentException dXcp)
            {
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, stalias, strMsg, "GetHRMasterData", connection);
            }
            catch (Exception dXcp)
            {
                string strMsg = dXcp.Message;
                LogEvent(dSessionSet, stalias, strMsg, "GetHRMasterData", connection);
            }
            finally
                    {
                        // The caller's connection is closed after every lookup, whatever the
                        // outcome.
                        connection.Close();
        }

            return dHRMaster;
        }
        #endregion

        #region GetHRDetailData
        /// <summary>
        /// Copies the result of GetHRDetailData for the given HR identifier into a new DataSet
        /// through Merge. The caller gets its own DataSet holding the same tables, with bLoadMaster
        /// passed through unchanged.
        /// </summary>
        public static DataSet LoadHRDetailData(DataSet dSessionSet, Guid hr_uid, int iInputID, int iLines, int iColumns, int iTree, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iBook, int iReverse, int iRounding, decimal runDate, bool bLoadMaster, SqlConnection connection)
        {
            DataSet dHRDetail = new DataSet();

            DataSet dHRDetailSet = GetHRDetailData(dSessionSet, hr_uid, iInputID, iLines, iColumns, iTree, iPrompt0, iPrompt1, iPrompt2, iPrompt3, iPrompt4, iPrompt5, iPrompt6, iPrompt7, iPrompt8, iPrompt9, iPrompt10, iYear, iPeriod, iBook, iReverse, iRounding, runDate, bLoadMaster, connection);
            // Merging into a fresh, empty set copies every table and its schema, so an empty
            // detail result gives an empty DataSet rather than null.
            dHRDetail.Merge(dHRDetailSet);

            return dHRDetail;
        }
        #endregion

    }
}
