/*
 * Backs the input screens: it prepares a working input definition through a stored procedure,
 * reads and writes annotations in p_pln.input_annotations, and saves entered figures. Every public
 * method turns the session dataset into a session id, entity and user. Each then runs
 * parameterised SQL on the caller's connection. Most failures are logged and turned into a
 * sentinel return value rather than thrown. Save first hands the optional detail tables to sibling
 * save methods, then stages the main data rows in period_data_holding inside a transaction, and
 * only then posts them. Any method that reaches its try block closes the supplied connection in
 * its finally block.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;
using System.Net;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace DalsaNex
{
    /// <summary>
    /// Data access for input screens: working definitions, annotations and saving input data.
    /// </summary>
    public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {
        #region Prepare Input definitions
        /// <summary>
        /// Prepare the working input definition. This copies the active input
        /// definition to a working definition and places it in the default pages
        /// for the input.
        /// </summary>
        /// <param name="dSessionSet">Session Data set.</param>
        /// <param name="iInputID">Input to prepare.</param>
        /// <param name="iYear">Input Year.</param>
        /// <param name="iPeriod">Input Period.</param>
        /// <param name="iBook">Default book code.</param>
        /// <param name="iReverse">REverse sign flag (1= reverse signs) uses input reverse flag (2).</param>
        /// <param name="iRounding">Rounding level (0=none,1=thousands,2=millions).</param>
        /// <param name="iSuppressColumns">Switch on column suppression.</param>
        /// <param name="iSuppressLines">Switch on un-assigned line suppression.</param>
        /// <param name="runDate">Load data as at this run date (work out latest post transactions).</param>
        /// <param name="bPublished">Published flag.</param>
        /// <param name="iIncludeTrans">Retrieve transactions.</param>
        /// <param name="iDrillType">Enable drilldown to transactions.</param>
        /// <param name="iLabel">Alternate row label to use.</param>
        /// <param name="iAllowExpand">Allow rows to contain multiple data elements.</param>
        /// <param name="connection">Database connection.</param>
        /// <returns>The override row number if an override has been specified.</returns>
        public static int PrepareWorkingInputDefinition
            (System.Data.DataSet dSessionSet,
             int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4,
             int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, 
             int iYear, int iPeriod, int iBook, int iReverse, int iRounding, 
             int iSuppressColumns, int iSuppressLines, decimal runDate, bool bPublished, int iIncludeTrans, int iDrillType, int iLabel, int iAllowExpand, 
             System.Data.SqlClient.SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal sessionGUID;
            int entityID;
            int userID;
            // If the session set cannot be parsed, the call still goes ahead with fallback values:
            // session 0, entity 0 and user -1. The other methods in this class use the same
            // fallback.
            if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionGUID, out entityID, out userID))
            {
                sessionGUID = 0m;
                entityID = 0;
                userID = -1;
            }
            string sQuery;
            // The procedure name is also the text passed to LogEvent on failure, so log entries
            // show which call failed.
            sQuery="p_pln.PrepareInputData";
            System.Data.SqlClient.SqlCommand command = new SqlCommand(sQuery,connection);
            IDbDataParameter param;
            param=command.Parameters.Add("@entity_id",System.Data.SqlDbType.Int);
            param.Value=entityID;
            param=command.Parameters.Add("@input_def_id",System.Data.SqlDbType.Int);
            param.Value=iInputID;
            param=command.Parameters.Add("@user_id",System.Data.SqlDbType.Int);
            param.Value=userID;
            // Prompt values 0 to 10 become @seg0_id to @seg10_id. With
            // CommandType.StoredProcedure, SqlClient binds parameters by name, so the order in
            // which they are added does not matter, but the names must match the procedure's.
            param=command.Parameters.Add("@seg0_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt0;
            param=command.Parameters.Add("@seg1_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt1;
            param=command.Parameters.Add("@seg2_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt2;
            param=command.Parameters.Add("@seg3_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt3;
            param=command.Parameters.Add("@seg4_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt4;
            param=command.Parameters.Add("@seg5_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt5;
            param=command.Parameters.Add("@seg6_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt6;
            param=command.Parameters.Add("@seg7_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt7;
            param=command.Parameters.Add("@seg8_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt8;
            param=command.Parameters.Add("@seg9_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt9;
            param=command.Parameters.Add("@seg10_id",System.Data.SqlDbType.Int);
            param.Value=iPrompt10;
            param=command.Parameters.Add("@def_year",System.Data.SqlDbType.Int);
            param.Value=iYear;
            param=command.Parameters.Add("@def_per",System.Data.SqlDbType.Int);
            param.Value=iPeriod;
            param=command.Parameters.Add("@def_book",System.Data.SqlDbType.Int);
            param.Value=iBook;
            param=command.Parameters.Add("@reverse",System.Data.SqlDbType.Int);
            param.Value=iReverse;
            param=command.Parameters.Add("@rounding",System.Data.SqlDbType.Int);
            param.Value=iRounding;
            param=command.Parameters.Add("@session_id",System.Data.SqlDbType.Decimal);
            param.Value=sessionGUID;
            // Precision 38 and scale 15 fix the decimal shape of the run date, leaving up to 23
            // integer digits and 15 fractional ones. Without them SqlClient infers precision and
            // scale from each value.
            param=command.Parameters.Add("@runDate",System.Data.SqlDbType.Decimal);
            param.Precision=38;
            param.Scale=15;
            param.Value=runDate;
            param=command.Parameters.Add("@suppressColumns",System.Data.SqlDbType.Int);
            param.Value=iSuppressColumns;
            param=command.Parameters.Add("@suppressLines",System.Data.SqlDbType.Int);
            param.Value=iSuppressLines;
            param=command.Parameters.Add("@trans",System.Data.SqlDbType.Int);
            param.Value=iIncludeTrans;
            param=command.Parameters.Add("@drilltype",System.Data.SqlDbType.Int);
            param.Value=iDrillType;
            param=command.Parameters.Add("@altLabel",System.Data.SqlDbType.Int);
            param.Value=iLabel;
            param=command.Parameters.Add("@allowexpand",System.Data.SqlDbType.Int);
            param.Value=iAllowExpand;            
            // This is the only output parameter, and it is read back once ExecuteNonQuery returns.
            param = command.Parameters.Add("@override_line", System.Data.SqlDbType.Int);
            param.Direction = ParameterDirection.Output;
            command.CommandType=CommandType.StoredProcedure;
            // A timeout of 0 means no limit, so a long preparation is never cut off by the client.
            command.CommandTimeout=0;
            // This -1 is what the caller receives after any failure, because every catch below
            // only logs.
            int result = -1;
            try
            {
                // Open is called without checking the connection state, so the connection must be
                // closed on arrival. An already open connection makes Open throw, and that
                // exception is logged here.
                connection.Open();
                command.ExecuteNonQuery();
                // If the procedure leaves @override_line NULL, Value is DBNull and the cast throws
                // InvalidCastException. The last catch then logs it and result stays -1.
                result = (int)command.Parameters["@override_line"].Value;
            }

            catch (WebException weba)
            {
                // Each catch logs the message together with the procedure name and this method's
                // name. None of them rethrows.
                string strError = weba.Message;
                LogEvent(dSessionSet, sQuery, strError, "PrepareWorkingInputDefinition", connection);
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                string strError = sqle.Message;
                LogEvent(dSessionSet, sQuery, strError, "PrepareWorkingInputDefinition", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, sQuery, strError, "PrepareWorkingInputDefinition", connection);
            }
            catch(Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, sQuery, strError, "PrepareWorkingInputDefinition", connection);
            }
            finally
            {
                // The connection is closed whether or not the call succeeded.
                connection.Close();
            }
            return result;
        }
        #endregion

        #region Input Annotations
        /// <summary>
        /// Retrieve annotations for the given input.
        /// </summary>
        /// <param name="dSessionSet">Session Data set.</param>
        /// <param name="iInputID">Input Unique Identifier.</param>
        /// <param name="runDate">Run date.</param>
        /// <param name="connection">Publisher Database connection.</param>
        /// <returns>Dataset containing all annotations.</returns>
        public static System.Data.DataSet GetInputAnnotations(
            System.Data.DataSet dSessionSet,
            int iInputID,
            decimal runDate,
			System.Data.SqlClient.SqlConnection connection)
        {
            // The same session fallback as above applies. Only entityID is used by the query
            // below.
            KeepAlive(dSessionSet, connection);
            decimal sessionGUID;
            int entityID;
            int userID;
            if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionGUID, out entityID, out userID))
            {
                sessionGUID = 0m;
                entityID = 0;
                userID = -1;
            }

            System.Data.SqlClient.SqlDataAdapter adapter = new SqlDataAdapter();
			string query = "select comment_id,a.rundate,a.input_id,row_num,column_num";
            // Appends the eleven prompt segment columns with two-digit suffixes. For example, iSeg
            // 3 gives prompt_segment_id03, while iSeg 10 is not below 10, gets no padding and
            // gives prompt_segment_id10.
            for (int iSeg = 0; iSeg < 11; iSeg++)
            {
                query += ",prompt_segment_id";
                if (iSeg < 10)
                {
                    query += "0";
                }
                query += iSeg.ToString();
            }
            // The left join keeps annotations whose author has no users row; isnull turns their
            // missing username into an empty comment_by. The numeric author id is returned
            // separately as comment_by_id. Rows are filtered by entity and input only.
            query += ",comment,isnull(u.username,'') comment_by,a.comment_by comment_by_id,comment_date,comment_type,comment_link_id from p_pln.input_annotations a left join users u on a.comment_by=u.user_id where a.entity_id=@entity_id and a.input_id=@input_id";
			// Newest annotations come first.
			query += " order by comment_date desc";
			SqlCommand command = new SqlCommand(query,connection);
			command.Parameters.Add("@input_id",System.Data.SqlDbType.Int);
			command.Parameters["@input_id"].Value=iInputID;
            command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
            command.Parameters["@entity_id"].Value = entityID;
			adapter.SelectCommand=command;

			System.Data.DataSet dAnnotations = new DataSet();
			// AddWithKey makes Fill also load primary key information into the table schema, so
			// callers can find rows by key in the returned table.
			adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				adapter.SelectCommand.CommandText =  query;
				// The table is named InputAnnotationsTable, which is the name AnnotateInput and
				// RemoveInputAnnotation check for on their first table. Fill opens a closed
				// connection itself, and the finally block closes it afterwards either way.
				adapter.Fill(dAnnotations, InputAnnotationsTable);
			}
			catch(System.Data.SqlClient.SqlException sqle)
			{
				string strError = sqle.Message;
                LogEvent(dSessionSet, query, strError, "GetInputAnnotations", connection);
			}
			catch(System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, query, strError, "GetInputAnnotations", connection);
			}
			catch(Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, query, strError, "GetInputAnnotations", connection);
			}
			finally
			{
				connection.Close();
			}
			// On failure the DataSet may hold no table at all, and it is returned anyway instead
			// of null.
			return dAnnotations;
		}
        #endregion
	
		#region Annotate input
		/// <summary>
		/// Save the given annotation.
		/// </summary>
		/// <param name="dSessionSet">Session Data set.</param>
		/// <param name="dAnnotationInfo">The annotation data.</param>
		/// <param name="connection">Publisher Database connection.</param>
		/// <returns>The comment id of the last saved annotation, or -1 on failure.</returns>
        public static int AnnotateInput(
            System.Data.DataSet dSessionSet,
            System.Data.DataSet dAnnotationInfo,
            System.Data.SqlClient.SqlConnection connection)
        {
            // The result stays -1 unless at least one row is written.
            int result = -1;

            // The first table must be the annotations table, or nothing is saved. This check sits
            // outside the try, so a dataset with no tables makes Tables[0] throw out of this
            // method.
            if (dAnnotationInfo.Tables[0].TableName != InputAnnotationsTable)
            {
                return -1;
            }
            // An empty annotations table returns before the session is read or the connection is
            // used.
            if (dAnnotationInfo.Tables[InputAnnotationsTable].Rows.Count == 0)
            {
                return -1;
            }
            KeepAlive(dSessionSet, connection);
            decimal sessionGUID;
            int entityID;
            int userID;
            if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionGUID, out entityID, out userID))
            {
                sessionGUID = 0m;
                entityID = 0;
                userID = -1;
            }

			System.Data.SqlClient.SqlDataAdapter adapter = new SqlDataAdapter();
			// The query starts empty, so a failure before the first statement is chosen logs an
			// empty query text.
			string query = "";
            try
            {
                int iCommentID = -1;

                // Each row is executed at once and without a transaction. If row two fails, row
                // one stays saved, and result holds row one's id.
                foreach (System.Data.DataRow annotationRow in dAnnotationInfo.Tables[InputAnnotationsTable].Rows)
                {
                    // A negative comment id marks a new annotation to insert, and any other value
                    // names an existing one to update. A blank or DBNull id makes int.Parse throw,
                    // which the last catch logs.
                    iCommentID = int.Parse(annotationRow[InputAnnotationsCommentIDField].ToString());

                    // The command is created with the previous query text. The real statement is
                    // set through CommandText just before execution.
                    SqlCommand command = new SqlCommand(query, connection);
                    command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    command.Parameters["@entity_id"].Value = entityID;
                    command.Parameters.Add("@input_id", System.Data.SqlDbType.Int);
                    command.Parameters["@input_id"].Value =
                        System.Data.SqlTypes.SqlInt32.Parse(annotationRow[InputAnnotationsInputIDField].ToString());
                    command.Parameters.Add("@comment_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@comment_by", System.Data.SqlDbType.Int);
                    // The author is always the session user, not a value taken from the row.
                    command.Parameters["@comment_by"].Value = userID;
                    command.Parameters.Add("@row_num", System.Data.SqlDbType.Int);
                    command.Parameters["@row_num"].Value =
                        System.Data.SqlTypes.SqlInt32.Parse(annotationRow[InputAnnotationsRowNumField].ToString());
                    command.Parameters.Add("@comment", System.Data.SqlDbType.NVarChar, 1000);
                    command.Parameters["@comment"].Value = new System.Data.SqlTypes.SqlString(annotationRow["comment"].ToString());
                    command.Parameters.Add("@comment_type", System.Data.SqlDbType.SmallInt);
                    command.Parameters["@comment_type"].Value =
                        System.Data.SqlTypes.SqlInt16.Parse(annotationRow[InputAnnotationsCommentTypeField].ToString());
                    // The link column must hold a GUID string, or SqlGuid.Parse throws and this
                    // and later rows are not saved.
                    command.Parameters.Add("@comment_link_id", System.Data.SqlDbType.UniqueIdentifier);
                    command.Parameters["@comment_link_id"].Value =
                        System.Data.SqlTypes.SqlGuid.Parse(annotationRow[InputAnnotationsCommentItemIDField].ToString());

                    // Only the insert path binds the eleven prompt segments. The update below uses
                    // just the comment, comment id and entity.
                    if (iCommentID < 0)
                    {
                        string iSegString = "";
                        // Each parameter name is the column name prefixed with @; for example, row
                        // column prompt_segment_id04 feeds @prompt_segment_id04.
                        for (int iSeg = 0; iSeg < 11; iSeg++)
                        {
                            iSegString = "prompt_segment_id";
                            if (iSeg < 10)
                            {
                                iSegString += "0";
                            }
                            iSegString += iSeg.ToString();
                            command.Parameters.Add("@" + iSegString, System.Data.SqlDbType.Int);
                            command.Parameters["@" + iSegString].Value =
                                System.Data.SqlTypes.SqlInt32.Parse(annotationRow[iSegString].ToString());
                        }
                        query = "insert into p_pln.input_annotations(entity_id,input_id,comment_by,row_num";
                        for (int iSeg = 0; iSeg < 11; iSeg++)
                        {
                            query += ",prompt_segment_id";
                            if (iSeg < 10)
                            {
                                query += "0";
                            }
                            query += iSeg.ToString();
                        }
                        query += ",comment,comment_date,comment_type,comment_link_id) values (@entity_id,@input_id,@comment_by,@row_num";
                        for (int iSeg = 0; iSeg < 11; iSeg++)
                        {
                            query += ",@prompt_segment_id";
                            if (iSeg < 10)
                            {
                                query += "0";
                            }
                            query += iSeg.ToString();
                        }
                        // GETDATE stamps the comment date on the server. SCOPE_IDENTITY then
                        // returns the identity of the row just inserted, and it comes back through
                        // the output parameter @comment_id.
                        query += ",@comment,GETDATE(),@comment_type,@comment_link_id) select @comment_id=SCOPE_IDENTITY()";
                        command.Parameters["@comment_id"].Direction = ParameterDirection.Output;
                    }
                    else
                    {
                        // An update changes only the comment text. Row number, type and link
                        // values bound above are not written on this path. The entity condition
                        // limits the update to the session's entity.
                        query = "update p_pln.input_annotations set comment=@comment where comment_id=@comment_id and entity_id=@entity_id";
                        command.Parameters["@comment_id"].Value = iCommentID;
                    }

                    // The adapter only holds the command here; the command runs through
                    // ExecuteNonQuery, not through adapter.Update.
                    adapter.UpdateCommand = command;
                    adapter.UpdateCommand.CommandText = query;
                    adapter.UpdateCommand.Connection = connection;
                    // The connection is opened only once across all rows and stays open until the
                    // finally block closes it.
                    if (adapter.UpdateCommand.Connection.State != ConnectionState.Open)
                    {
                        adapter.UpdateCommand.Connection.Open();
                    }
                    adapter.UpdateCommand.ExecuteNonQuery();

                    if (iCommentID < 0)
                    {
                        // For an insert, the new id comes from the output parameter. With several
                        // rows, the method returns the id of the last row processed.
                        result = (int)command.Parameters["@comment_id"].Value;
                    }
                    else
                    {
                        result = iCommentID;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                string strError = sqle.Message;
                LogEvent(dSessionSet, query, strError, "AnnotateInput", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, query, strError, "AnnotateInput", connection);
            }
            catch(Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, query, strError, "AnnotateInput", connection);
            }
            finally
            {
				connection.Close();
			}
			return result;
		}
		#endregion

		#region Remove Annotation
		/// <summary>
		/// Remove an annotation.
		/// </summary>
		/// <param name="dSessionSet">Session Data set.</param>
		/// <param name="dAnnotationInfo">The annotation data.</param>
		/// <param name="connection">Publisher Database connection.</param>
		/// <returns>The comment id of the last removed annotation, or -1 if none was removed.</returns>
        public static int RemoveInputAnnotation(
            System.Data.DataSet dSessionSet,
            System.Data.DataSet dAnnotationInfo,
            System.Data.SqlClient.SqlConnection connection)
        {
            int result = -1;

            // As in AnnotateInput, the first table must be the annotations table, and an empty
            // table returns -1 before any database work.
            if (dAnnotationInfo.Tables[0].TableName != InputAnnotationsTable)
            {
                return -1;
            }
            if (dAnnotationInfo.Tables[InputAnnotationsTable].Rows.Count == 0)
            {
                return -1;
            }
            KeepAlive(dSessionSet, connection);
            decimal sessionGUID;
            int entityID;
            int userID;
            if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionGUID, out entityID, out userID))
            {
                sessionGUID = 0m;
                entityID = 0;
                userID = -1;
            }

			System.Data.SqlClient.SqlDataAdapter adapter = new SqlDataAdapter();
			string query = "";
            try
            {
                int iCommentID = -1;

                foreach (System.Data.DataRow annotationRow in dAnnotationInfo.Tables[InputAnnotationsTable].Rows)
                {
                    // Rows whose comment id is negative were never stored, so the loop skips them
                    // without any statement.
                    iCommentID = int.Parse(annotationRow[InputAnnotationsCommentIDField].ToString());

                    SqlCommand command = new SqlCommand(query, connection);
                    command.Parameters.Add("@comment_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    command.Parameters["@entity_id"].Value = entityID;
                    if (iCommentID >= 0)
                    {
                        // The delete is limited to the session's entity. Each row is deleted
                        // immediately, with no surrounding transaction.
                        query = "delete p_pln.input_annotations where comment_id=@comment_id and entity_id=@entity_id";
                        command.Parameters["@comment_id"].Value = iCommentID;
                        adapter.DeleteCommand = command;
                        adapter.DeleteCommand.CommandText = query;
                        adapter.DeleteCommand.Connection = connection;
                        // The connection is opened only if it is not already open, so it stays
                        // open across rows and is closed once in finally.
                        if (adapter.DeleteCommand.Connection.State != ConnectionState.Open)
                        {
                            adapter.DeleteCommand.Connection.Open();
                        }
                        adapter.DeleteCommand.ExecuteNonQuery();
                        // The id is recorded without checking the affected row count, so an id
                        // with no matching row is still returned.
                        result = iCommentID;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                string strError = sqle.Message;
                LogEvent(dSessionSet, query, strError, "RemoveInputAnnotation", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, query, strError, "RemoveInputAnnotation", connection);
            }
            catch(Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, query, strError, "RemoveInputAnnotation", connection);
            }
            finally
            {
				connection.Close();
			}
			return result;
		}
		#endregion
		
		#region Save Input Data
		/// <summary>
		/// Save input data.
		/// </summary>
		/// <param name="dSessionSet">Session variables.</param>
		/// <param name="dOptionsSet">Options for the save.</param>
		/// <param name="dInput">Input data.</param>
		/// <param name="iInput">Input being saved.</param>
		/// <param name="bHist">Save historic data.</param>
		/// <param name="connection">Publisher Database connection.</param>
		/// <returns>0 if input data successfully saved. Otherwise an error code.</returns>
        public static int Save(
            System.Data.DataSet dSessionSet,
            System.Data.DataSet dOptionsSet,
            System.Data.DataSet dInput,
            int iInput,
            bool bHist,
            System.Data.SqlClient.SqlConnection connection)
        {
            // Counts rows in the main data table plus the optional tables. The optional tables are
            // recognised only at fixed positions 2 to 6 by name, and each present one adds its row
            // count.
            int iTotRows = 0;

            iTotRows += dInput.Tables[InputSaveDataTable].Rows.Count;
            // These positional lookups sit outside any try, so a dInput with fewer than seven
            // tables throws IndexOutOfRangeException out of Save.
            if (dInput.Tables[2].TableName == InputSaveLineItemsDataTable)
            {
                iTotRows += dInput.Tables[InputSaveLineItemsDataTable].Rows.Count;
            }
            if (dInput.Tables[3].TableName == InputSaveHRDataTable)
            {
                iTotRows += dInput.Tables[InputSaveHRDataTable].Rows.Count;
            }
            if (dInput.Tables[4].TableName == InputSaveCapitalDataTable)
            {
                iTotRows += dInput.Tables[InputSaveCapitalDataTable].Rows.Count;
            }
            if(dInput.Tables[5].TableName=="hr_periods")
            {
                iTotRows += dInput.Tables["hr_periods"].Rows.Count;
            }
            if (dInput.Tables[6].TableName == InputSaveCustomEntryDetailTableName)
            {
                iTotRows += dInput.Tables[InputSaveCustomEntryDetailTableName].Rows.Count;
            }

            // Nothing to save returns IntegrationNoData before the session or the connection is
            // touched.
            if (iTotRows == 0)
            {
                return IntegrationNoData;
            }

            KeepAlive(dSessionSet, connection);
            decimal sessionGUID;
            int entityID;
            int userID;
            if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionGUID, out entityID, out userID))
            {
                sessionGUID = 0m;
                entityID = 0;
                userID = -1;
            }
            // The sibling saves run before the main rows are staged, each one outside the
            // transaction started below. Their return values are not examined.
            if (dInput.Tables[2].TableName == InputSaveLineItemsDataTable)
            {
                SaveLineItems(dSessionSet, dOptionsSet, dInput, iInput, bHist, connection);
            }
            if (dInput.Tables[3].TableName == InputSaveHRDataTable)
            {
                SaveHRData(dSessionSet, dOptionsSet, dInput, iInput, bHist, connection);
            }
            if (dInput.Tables[4].TableName == InputSaveCapitalDataTable)
            {
                SaveCapitalData(dSessionSet, dOptionsSet, dInput, iInput, bHist, connection);
            }
            if(dInput.Tables[5].TableName=="hr_periods")
            {
                SaveHRPeriodData(dSessionSet, dOptionsSet, dInput, iInput, bHist, connection);
            }
            if (dInput.Tables[6].TableName == InputSaveCustomEntryDetailTableName)
            {
                SaveCustomEntryData(dSessionSet, dOptionsSet, dInput, iInput, bHist, connection);
            }
            // The HR and capital detail saves run on every save that has any rows, whatever tables
            // are present.
            SaveHRDetailData(dSessionSet, dOptionsSet, dInput, iInput, bHist, connection);
            SaveCapitalDetailData(dSessionSet, dOptionsSet, dInput, iInput, bHist, connection);

            string sQuery;
            // The column list and the values list are built side by side and joined once all
            // parameters exist. The status flag goes into extra_int_01.
            sQuery = "insert into period_data_holding (entity_id,user_id,extra_int_01";
            string subquery = ",integration_type) values( @entity,@user_id,@status_flag";
            SqlDataAdapter adapter = new SqlDataAdapter();
            SqlCommand command = new SqlCommand(sQuery, connection);
            int result = 0;
            IDataParameter param;

            sQuery += ",gl_book_code,period,year,amount,currency_code,gl_seg00,gl_seg01,gl_seg02,gl_seg03,gl_seg04,gl_seg05,gl_seg06,gl_seg07,gl_seg08,gl_seg09,gl_seg10";
            sQuery += ",prospero_book_code_id,prospero_seg00_id,prospero_seg01_id,prospero_seg02_id,prospero_seg03_id,prospero_seg04_id,prospero_seg05_id,prospero_seg06_id,prospero_seg07_id,prospero_seg08_id,prospero_seg09_id,prospero_seg10_id";
            subquery += ",@gl_book_code,@period,@year,@amount,@currency_code,@segment_code00,@segment_code01,@segment_code02,@segment_code03,@segment_code04,@segment_code05,@segment_code06,@segment_code07,@segment_code08,@segment_code09,@segment_code10";
            subquery += ",@prospero_book_code,@segment_id00,@segment_id01,@segment_id02,@segment_id03,@segment_id04,@segment_id05,@segment_id06,@segment_id07,@segment_id08,@segment_id09,@segment_id10";
            // The literal tag stored in integration_type is the same text later passed to PostData
            // as the interface name.
            subquery += ",'~INP_SAVE~' )";
            param = command.Parameters.Add("@entity", System.Data.SqlDbType.Int);
            param = command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            param = command.Parameters.Add("@gl_book_code", System.Data.SqlDbType.NVarChar, 24);
            param = command.Parameters.Add("@prospero_book_code", System.Data.SqlDbType.Int);
            param = command.Parameters.Add("@period", System.Data.SqlDbType.Int);
            param = command.Parameters.Add("@year", System.Data.SqlDbType.Int);
            param = command.Parameters.Add("@amount", System.Data.SqlDbType.Decimal);
            param = command.Parameters.Add("@currency_code", System.Data.SqlDbType.NVarChar, 24);
            param = command.Parameters.Add("@status_flag", System.Data.SqlDbType.Int);
            string sSegment;
            // Adds @segment_code00 to @segment_code10 as 24-character strings and @segment_id00 to
            // @segment_id10 as integers. For example, iSeg 7 adds @segment_code07 and
            // @segment_id07.
            for (int iSeg = 0; iSeg < 11; iSeg++)
            {
                sSegment = "@segment_code";
                if (iSeg < 10)
                {
                    sSegment += "0";
                }
                sSegment += iSeg.ToString();
                param = command.Parameters.Add(sSegment, System.Data.SqlDbType.NVarChar, 24);
                sSegment = "@segment_id";
                if (iSeg < 10)
                {
                    sSegment += "0";
                }
                sSegment += iSeg.ToString();
                param = command.Parameters.Add(sSegment, System.Data.SqlDbType.Int);
            }
            sQuery += subquery;
            // Entity and user are set once and shared by every staged row.
            command.Parameters["@entity"].Value = entityID;
            command.Parameters["@user_id"].Value = userID;
            {
                try
                {
                    command.CommandText = sQuery;
                    // Open is called without a state check, so the connection must be closed at
                    // this point.
                    connection.Open();
                    int rowsAffected = 0;
                    int iValid;
                    // The transaction covers only the staging inserts. The sibling saves above and
                    // the posting below are outside it.
                    SqlTransaction trans = connection.BeginTransaction();
                    command.Transaction = trans;
                    try
                    {
                    foreach (System.Data.DataRow row in dInput.Tables[InputSaveDataTable].Rows)
                    {
                        // For each segment, the code comes from column segment_codeNN. The id
                        // comes from a column named by InputScreenCustomSegmentSegmentField plus
                        // the two-digit suffix. That name, prefixed with @, must match one of the
                        // @segment_idNN parameters added above; otherwise the parameter indexer
                        // throws and the staged rows are rolled back.
                        for (int iSeg0 = 0; iSeg0 < 11; iSeg0++)
                        {
                            sSegment = "segment_code";
                            if (iSeg0 < 10)
                            {
                                sSegment += "0";
                            }
                            sSegment += iSeg0.ToString();
                            command.Parameters["@" + sSegment].Value =
                                new System.Data.SqlTypes.SqlString(row[sSegment].ToString());
                            sSegment = InputScreenCustomSegmentSegmentField;
                            if (iSeg0 < 10)
                            {
                                sSegment += "0";
                            }
                            sSegment += iSeg0.ToString();
                            command.Parameters["@" + sSegment].Value =
                                System.Data.SqlTypes.SqlInt32.Parse(row[sSegment].ToString());
                        }
                        command.Parameters["@gl_book_code"].Value =
                            new System.Data.SqlTypes.SqlString(row[InputSaveBookCodeField].ToString());
                        command.Parameters["@prospero_book_code"].Value =
                            System.Data.SqlTypes.SqlInt32.Parse(row[InputSaveBookCodeIDField].ToString());
                        command.Parameters["@year"].Value=
                            System.Data.SqlTypes.SqlInt32.Parse(row[InputSaveYearField].ToString());
                        command.Parameters["@period"].Value=
                            System.Data.SqlTypes.SqlInt32.Parse(row[InputSavePeriodField].ToString());
                        // The amount is parsed from its string form by SqlDecimal.Parse, so a
                        // blank or non-numeric value aborts the whole batch.
                        command.Parameters["@amount"].Value=
                            System.Data.SqlTypes.SqlDecimal.Parse(row[InputSaveAmountField].ToString());
                        command.Parameters["@currency_code"].Value=
                            new SqlString(row[InputSaveCurrencyCodeField].ToString());
                        // The status column of each row becomes extra_int_01 of its staged row.
                        command.Parameters["@status_flag"].Value =
                            System.Data.SqlTypes.SqlInt32.Parse(row["status"].ToString());
                        // Rows are staged in one transaction; a failure takes back the rows staged
                        // earlier, so none is left in the holding table for a later save to post.
                        rowsAffected += command.ExecuteNonQuery();
                    }
                    trans.Commit();
                    }
                    catch
                    {
                        // The rethrow hands the exception to the outer catches, which log it and
                        // return IntegrationError.
                        RollbackQuietly(trans);
                        throw;
                    }
                    // Posting happens only if at least one row was staged. When rows came only
                    // from optional tables, nothing is posted here and the result stays 0.
                    if (rowsAffected > 0)
                    {
                        string interfaceName = "~INP_SAVE~";
                        // Only the first row of the options table is read. Its integration_code is
                        // overwritten in the caller's own dataset.
                        DataRow dr = dOptionsSet.Tables[InputSaveOptionsTable].Rows[0];
                        dr["integration_code"] = interfaceName;
                        string batchName = dr["batch_name"].ToString();
                        // The delete flag is fixed at 1. The reverse-sign flag comes from the
                        // options row and must parse as a short.
                        short iDeleteFlag = 1;
                        short iReverseSigns = short.Parse(dr["reverse_signs"].ToString());
                        iValid = GarvizaDataAdapter.PostData(
                            dSessionSet, batchName, interfaceName,
                            iDeleteFlag, iReverseSigns, 1, iInput, bHist, 0,
                            "Save", "Save", "Save", connection);
                        // PostData results of 0 and -2 both give 0. -1 and any other value give
                        // IntegrationPostFailed; for example, a return of 3 gives
                        // IntegrationPostFailed.
                        if (iValid == 0)
                        {
                            result = 0;
                        }
                        else if (iValid == -1)
                        {
                            result = IntegrationPostFailed;
                        }
                        else if (iValid == -2)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = IntegrationPostFailed;
                        }
                    }
                    // The activity is logged once staging finishes without an exception, whether
                    // or not posting succeeded.
                    GarvizaDataAdapter.LogActivity(dSessionSet, "Input Screen Save", 1, connection, false);
                    command.Connection.Close();
                }
                catch (System.Data.SqlClient.SqlException sqle)
                {
                    string strError = sqle.Message;
                    // The log entry names the main data table rather than the method, and includes
                    // the full insert text.
                    GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, strError, InputSaveDataTable, connection);
                    // Any exception is logged and sets IntegrationError.
                    result = IntegrationError;
                }
                catch (System.ArgumentException argex)
                {
                    string strError = argex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, strError, InputSaveDataTable, connection);
                    result = IntegrationError;
                }
                catch (Exception e)
                {
                    string strError = e.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, strError, InputSaveDataTable, connection);
                    result = IntegrationError;
                }
                finally
                {
                    // The connection is closed even after a rolled-back batch or a failed post.
                    connection.Close();
                }
                return result;
            }
        }
        #endregion

    }
}
