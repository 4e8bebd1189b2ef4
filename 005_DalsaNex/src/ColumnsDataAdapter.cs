using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Web.Services; 

namespace DalsaNex {
	/// <summary>
	/// The class holds only constants and static methods, so nothing is shared between calls except
	/// what is in the database; each method receives its SqlConnection from the caller and does not
	/// keep it.
	/// </summary>
	public sealed class ColumnsDataAdapter : GarvizaDataAdapter {

        /// <summary>
        /// Id used for the top of the folder tree, and returned by the folder methods when no
        /// folder was found or created. InsertFolderRelationship's SQL writes the same -1 as a
        /// literal, so the two must change together.
        /// </summary>
        private const int TREE_ROOT_ID = -1;
        /// <summary>
        /// DataSet table name that GetColumnsTree fills with the navigation tree rows.
        /// </summary>
        private const string ColumnsTreeTableName = "ColumnsTreeData";
        /// <summary>
        /// Table name that GetColumns, GetReportColumns and GetInputColumns fill and that
        /// UpdateColumns requires as the first table of its input; it is also the name passed to
        /// LogActivityNew for every write.
        /// </summary>
        private const string ColumnsTableName = "Columns";
        /// <summary>
        /// Table name for the definition rows filled by GetColumnHeader and the working-copy header
        /// readers; UpdateColumnHeader refuses any DataSet whose first table has a different name.
        /// </summary>
        private const string ColumnsHeaderTableName = "ColumnsHeader";
        //Columns table
        private const string ColumnsSetIDField = "set_id";
        private const string ColumnsSegment0Field = "segment_id0";
        private const string ColumnsSegment1Field = "segment_id1";
        private const string ColumnsSegment2Field = "segment_id2";
        private const string ColumnsSegment3Field = "segment_id3";
        private const string ColumnsSegment4Field = "segment_id4";
        private const string ColumnsSegment5Field = "segment_id5";
        private const string ColumnsSegment6Field = "segment_id6";
        private const string ColumnsSegment7Field = "segment_id7";
        private const string ColumnsSegment8Field = "segment_id8";
        private const string ColumnsSegment9Field = "segment_id9";
        /// <summary>
        /// From here down, the field names are the keys UpdateColumns reads from each DataRow, so
        /// they must match the column aliases produced by the select in GetColumns. Renaming one
        /// side without the other makes the row lookup throw, and the whole save is rolled back.
        /// </summary>
        private const string ColumnsBookCodeField = "book_code";
        private const string ColumnsYearField = "year";
        private const string ColumnsPeriodField = "period";
        private const string ColumnsSequenceField = "sequence";
        private const string ColumnsCodeField = "code";
        private const string ColumnsLabelField = "label";
        private const string ColumnsWidthField = "width";
        private const string ColumnsSuppressField = "suppress";
        private const string ColumnsNumberFormatField = "number_format";
        private const string ColumnsFontField = "col_font";
        private const string ColumnsForecolorField = "forecolor";
        private const string ColumnsBackcolorField = "backcolor";
        private const string ColumnsJustificationField = "justification";
        private const string ColumnsSortField = "sort";
        private const string ColumnsCommentField = "comment";
        private const string ColumnsInactiveField = "inactive";
        private const string ColumnsColTypeField = "col_type";
        private const string ColumnsBalTypeField = "bal_type";
        private const string ColumnsFormulaField = "col_formula";
        private const string ColumnsReverseField = "reverse";
        private const string ColumnsDecimalsField = "decimals";
        private const string ColumnsUseBasePeriod = "uses_base_period";
        private const string ColumnsUseBaseYear = "uses_base_year";
        private const string ColumnsUseDefaultFont = "use_default_font";
        private const string ColumnsStartDate = "start_date";
        private const string ColumnsEndDate = "end_date";
        private const string ColumnsStartDateFlag = "start_date_flag";
        private const string ColumnsEndDateFlag = "end_date_flag";
        private const string ColumnsStartDatePeriod = "start_date_period";
        private const string ColumnsEndDatePeriod = "end_date_period";
        private const string ColumnsLeftVertLineType = "left_vert_line_type";
        private const string ColumnsRightVertLineColor = "right_vert_line_color";
        private const string ColumnsRightVertLineType = "right_vert_line_type";
        private const string ColumnsLeftVertLineColor = "left_vert_line_color";
        private const string ColumnsVertLinePosition = "vertline_position";
        private const string ColumnsPeriodStart = "per_start";
        private const string ColumnsPeriodEnd = "per_end";
        private const string ColumnsStartPeriodBase = "start_per_base";
        private const string ColumnsEndPeriodbase = "end_per_base";
        private const string ColumnsSuppressOnChart = "suppress_on_chart";
        private const string ColumnsExtraSpace = "extra_space";
        private const string ColumnsDetailCol = "detail_col";
        private const string ColumnsCurrencyCode = "curr_code";
        private const string ColumnsCurrencyField = "curr_field";
        private const string ColumnsEndPerYear = "end_per_year";
        private const string ColumnsLeftVertLineStyle = "left_vert_line_style";
        private const string ColumnsRightVertLineStyle = "right_vert_line_style";
        private const string ColumnsReadOnlyInput = "read_only_input";
        private const string ColumnsHRInput = "hr_input";

       //Columns Header Table
        private const string ColumnsHeaderNameField = "name";
        /// <summary>
        /// Keys UpdateColumnHeader reads from each definition row; they match the aliases in the
        /// GetColumnHeader select, including the ISNULL-wrapped ones such as comment, font and
        /// unlock_code.
        /// </summary>
        private const string ColumnsHeaderLabelField = "label";
        private const string ColumnsHeaderSegmentMaskField = "segment_mask";
        private const string ColumnsHeaderFontField = "font";
        /// <summary>
        /// The unlock code is read from the row as plain text and passed through NativeMethods.Mask
        /// before it is written, so the database stores the masked result rather than what the row
        /// held.
        /// </summary>
        private const string ColumnsHeaderUnlockCodeField = "unlock_code";
        private const string ColumnsHeaderCommentField = "comment";
        private const string ColumnsHeaderForecolorField = "forecolor";
        private const string ColumnsHeaderBackcolorField = "backcolor";
        private const string ColumnsHeaderNumberFormatField = "number_format";
        private const string ColumnsHeaderDecimalsField = "decimals";
        private const string ColumnsHeaderEditSessionField = "edit_session";
        private const string ColumnsHeaderUseDefaultFont = "use_default_font";
        private const string ColumnsHeaderDisplayCodeField = "display_code";
        private const string ColumnsHeaderDisplayMaskField = "display_mask";
        private const string ColumnsHeaderUsesDateFilterField = "uses_date_filter";
        private const string ColumnsHeaderRangeIncludeHiddenField = "range_include_hidden";

        /// <summary>
        /// Table name used both when filling header cells and as the required first table in
        /// UpdateColumnHeaders.
        /// </summary>
        private const string ColumnHeadersTableName = "Column_Headers";
        //Column header table
        private const string ColumnHeadersSetIDField = "set_id";
        /// <summary>
        /// UpdateColumnHeader also uses this constant to read set_id from definition rows, which
        /// works because both tables name the key set_id.
        /// </summary>
        private const string ColumnHeadersRowNumField = "header_row_num";
        private const string ColumnHeadersColumnNumField = "column_num";
        private const string ColumnHeadersColSpanStartField = "col_span_start";
        private const string ColumnHeadersColSpanEndField = "col_span_end";
        private const string ColumnHeadersLabelField = "label";
        private const string ColumnHeadersFontField = "head_font";
        private const string ColumnHeadersForeColorField = "forecolor";
        private const string ColumnHeadersBackColorField = "backcolor";
        private const string ColumnHeadersJustificationField = "justification";
        private const string ColumnHeadersUseDefaultFontField = "use_default_font";
        private const string ColumnHeadersSpanStartBaseField = "span_start_base";
        private const string ColumnHeadersSpanEndBaseField = "span_end_base";
        private const string ColumnHeadersLeftLineTypeField = "left_line_type";
        private const string ColumnHeadersLeftLineThicknessField = "left_line_thickness";
        private const string ColumnHeadersLeftLineColorField = "left_line_color";
        private const string ColumnHeadersRightLineTypeField = "right_line_type";
        private const string ColumnHeadersRightLineThicknessField = "right_line_thickness";
        private const string ColumnHeadersRightLineColorField = "right_line_color";
        private const string ColumnHeadersTopLineTypeField = "top_line_type";
        private const string ColumnHeadersTopLineThicknessField = "top_line_thickness";
        private const string ColumnHeadersTopLineColorField = "top_line_color";
        private const string ColumnHeadersBottomLineTypeField = "bottom_line_type";
        private const string ColumnHeadersBottomLineThicknessField = "bottom_line_thickness";
        private const string ColumnHeadersBottomLineColorField = "bottom_line_color";

        /// <summary>
        /// Table name that WhereUsed gives to the result of p_base.WhereUsed. When the call fails,
        /// the returned DataSet has no table by this name at all.
        /// </summary>
        private const string ColumnsWhereUsedTableName = "where_used";

		/// <summary>
		/// Kept private so the class is used only through its static methods.
		/// </summary>
		ColumnsDataAdapter() {

		}
        public static DataSet WhereUsed(DataSet dSessionSet, int iSetID, int iRole, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            // When the session DataSet can't be parsed, the method still runs with session 0,
            // entity 0 and user -1. Every method here that parses the session uses the same
            // fallback, so a bad session produces queries scoped to entity 0 rather than an error.
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }

            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            // The procedure name is also the command text written to the event log if the call
            // fails.
            string commandString = "p_base.WhereUsed";
            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityID;
            cmdSelect.Parameters.Add("@lookup", SqlDbType.Int);
            cmdSelect.Parameters["@lookup"].Value = iSetID;                       
            cmdSelect.Parameters.Add("@setType", SqlDbType.Int);
            // The enum is cast to int because the parameter is declared as SqlDbType.Int.
            cmdSelect.Parameters["@setType"].Value = (int)SetType.ColumnSet;
            cmdSelect.Parameters.Add("@user_id", SqlDbType.Int);
            cmdSelect.Parameters["@user_id"].Value = iRequestingUser;
            cmdSelect.Parameters.Add("@role_id", SqlDbType.Int);
            cmdSelect.Parameters["@role_id"].Value = iRole;

            cmdSelect.CommandType = CommandType.StoredProcedure;


            dataAdapter.SelectCommand = cmdSelect;

            DataSet whereUsedDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {
                // With MissingSchemaAction.AddWithKey, Fill also brings over key and read-only
                // information for the new table, not only column names and types. Fill opens the
                // closed connection itself for the call.
                dataAdapter.Fill(whereUsedDataSet, ColumnsWhereUsedTableName);
            } //end of try
            catch (SqlException se) {
                // The three catch blocks do the same thing: log the message with the command text
                // and a method label, then fall through so the method returns whatever was filled,
                // possibly nothing.
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "WhereUsed",connection);
            } //end of catch
            catch (System.ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "WhereUsed", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "WhereUsed", connection);
            } //end of catch
            finally { 
                // Runs after success and after a logged failure alike, so the caller always gets
                // the connection back closed from this method.
                connection.Close();
            }
            return whereUsedDataSet;
        } //end of whereUsed




		/// <summary>
		/// Builds one select over a set's column rows, joins each of the 11 segment slots to a
		/// lookup of codes and balance types, and returns the rows ordered by sequence in a table
		/// named Columns. The text is built in two strings: commandString gathers the select list
		/// and sCommandString gathers the from and join clauses. They are joined only after both
		/// loops finish, because the reverse_factor expression has to close the select list before
		/// the from clause starts.
		/// </summary>
		public static DataSet GetColumns(DataSet dSessionSet, int iSetID, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }

            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            // The select list starts with set_id and then gets, for each segment slot, the raw id
            // and its looked-up code.
            string commandString = "select c.set_id,";
            string pad = "";
            // The loop covers eleven slots, 0 to 10. Slots below 10 get a leading zero, so i=3
            // gives column segment_id03 and alias s03, while i=10 gives segment_id10 and s10.
            for(int i=0;i<11;i++)
            {
                pad = "";
	            if(i<10)
		            pad = "0";
                commandString +=  "c.segment_id" + pad + i.ToString();
                // A slot with no matching segment row yields an empty segment_code instead of
                // null; the alias is segment_code plus the padded number, for example
                // segment_code03.
                commandString += ",ISNULL(s" + pad + i.ToString() + ".code,'') segment_code" + pad + i.ToString();

                commandString +=",";
            }
            // The fixed columns follow the segments and end with a comma, which the reverse_factor
            // product built below completes. detail_name comes from the ta join and is empty when
            // no attribute matches.
            commandString += "c.book_code,c.year,c.period,c.sequence,c.code,c.label,c.width,c.suppress,c.number_format,col_font,c.forecolor,c.backcolor,justification,sort,c.comment,c.inactive, col_type,c.bal_type,c.decimals,c.uses_base_period,c.uses_base_year,c.col_formula,c.reverse, c.use_default_font,c.start_date_flag,c.end_date_flag,c.start_date_period,c.end_date_period,c.start_date,c.end_date,c.left_vert_line_type, c.left_vert_line_color,c.per_start,c.per_end,c.start_per_base,c.end_per_base,c.vertline_position,c.suppress_on_chart,c.right_vert_line_type,c.right_vert_line_color,c.extra_space,c.detail_col,isnull(ta.name,'') detail_name,c.curr_code,c.curr_field,c.end_per_year,c.left_vert_line_style,c.right_vert_line_style,c.read_only_input,c.hr_input,";
            
            // column_definitions is the inner-joined driver, so a set id that has no definition
            // row for this entity returns no rows at all.
            string sCommandString = " from column_definitions d inner join columns c on c.set_id=d.set_id ";
            // ta gathers attribute names from four sources, each tagged with a constant attr_col.
            // A column row picks the entry whose attr_col equals its col_type and whose col_num
            // equals its detail_col. The three budget_attr branches read entity 0 rows but relabel
            // them with @entity_id, so the join on d.entity_id still matches them.
            sCommandString += " left join (select entity_id,4 attr_col,col_num,name from transaction_attr where entity_id=@entity_id and attr_type=0 union all select @entity_id,6 attr_col,col_num,name from p_pln.budget_attr where entity_id=0 and attr_type=1 union all select @entity_id,7 attr_col,col_num,name from p_pln.budget_attr where entity_id=0 and attr_type=2 union all select @entity_id,8 attr_col,col_num,name from p_pln.budget_attr where entity_id=0 and attr_type=3) ta on ta.entity_id=d.entity_id and ta.col_num=c.detail_col and c.col_type=ta.attr_col";
            // This second pass over the same 11 slots appends one factor per slot to the select
            // list and one left join per slot to the from clause, so slot i's factor and alias
            // line up with slot i's join.
            for(int i=0;i<11;i++)
            {
                pad = "";
	            if(i<10)
		            pad = "0";
                // The multiplication sign goes before every factor except the first, which gives
                // f00*f01*...*f10 with no leading or trailing operator.
                if (i>0)
                    commandString +="*";
                // A slot with no match, or a match whose acct_bal_type is null, contributes 1. For
                // example, if only s02 matches and its acct_bal_type is -1, the product is
                // 1*1*(-1)*1*... = -1; if two matched slots each give -1, the product is 1.
                commandString +=  "ISNULL(s" + pad + i.ToString() +".acct_bal_type,1)";
                
                sCommandString += " left join (";
	            // Each sNN lookup unions the leaf rows of segmentNN with the summary nodes in
	            // raw_tree_summary for that segment number, where parent_id takes the place of
	            // item_id. A column can therefore point at either a leaf or a summary node.
	            sCommandString += "select entity_id, item_id,code,label,acct_bal_type from segment" + pad + i.ToString() + " where entity_id=@entity_id union all "; 
	            // The summary filter uses the unpadded number, so slot 3 reads segment_id=3 here,
	            // while the table name and alias above use 03.
	            sCommandString += "select entity_id,parent_id,code,label,acct_bal_type from raw_tree_summary where entity_id=@entity_id and segment_id=" + i.ToString();
	            // The join needs both the id match and the entity match, so codes that belong to
	            // another entity but share an item id never attach.
	            sCommandString += ") s" + pad + i.ToString() +" on s" + pad + i.ToString() +".item_id=c.segment_id" + pad + i.ToString() + " and s" + pad + i.ToString() + ".entity_id=d.entity_id";

            }

            // Closes the select list with the alias for the product built above; this must happen
            // before sCommandString is appended.
            commandString +=" reverse_factor";
            commandString += sCommandString;
            // The entity check goes through d, so a set id that belongs to another entity returns
            // no rows.
            commandString += " where d.entity_id=@entity_id and c.set_id=@set_id";
            // Rows come back in sequence order, and each row carries its own sequence value, which
            // UpdateColumns later re-inserts unchanged.
            commandString +=" order by sequence";

            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityID;
            cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
            cmdSelect.Parameters["@set_id"].Value = iSetID;

            dataAdapter.SelectCommand = cmdSelect;

            DataSet columnsDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {
                dataAdapter.Fill(columnsDataSet, ColumnsTableName);

                // hack to allow editing of dates on grid
                columnsDataSet.Tables[ColumnsTableName].Columns["start_date"].ReadOnly = false; ;
                // The AddWithKey schema copy can mark columns read-only, so start_date and
                // end_date are switched back to writable and their values can be changed in the
                // returned table. If either column were missing, the indexer would return null;
                // the resulting exception lands in the generic catch after the rows are already
                // loaded.
                columnsDataSet.Tables[ColumnsTableName].Columns[ColumnsEndDate].ReadOnly = false; ;
            } //end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumns", connection);
            } //end of catch
            catch (System.ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumns", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumns", connection);
            } //end of catch
            finally { 
                connection.Close();
            }
            return columnsDataSet;
        } //end of getColumns
        /// <summary>
        /// Reads every header cell of one column set from column_headers into a table named
        /// Column_Headers, ordered by header row and then by column. Unlike GetColumns it filters
        /// only by set id, with no entity check.
        /// </summary>
        public static DataSet GetColumnHeaders(DataSet dSessionSet, int iSetID, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }

            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            string commandString = "select set_id,header_row_num,column_num,col_span_start,col_span_end,label,head_font,forecolor,backcolor,justification,use_default_font,span_start_base,span_end_base,left_line_type,left_line_thickness,left_line_color,right_line_type,right_line_thickness,right_line_color,top_line_type,top_line_thickness,top_line_color,bottom_line_type,bottom_line_thickness,bottom_line_color from column_headers where set_id=@set_id";
            
            
            // Row-then-column order is the layout order; UpdateColumnHeaders later re-inserts rows
            // in whatever order the table holds them.
            commandString +=" order by header_row_num,column_num";

            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
            cmdSelect.Parameters["@set_id"].Value = iSetID;
            dataAdapter.SelectCommand = cmdSelect;

            DataSet tableHeaderDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                dataAdapter.Fill(tableHeaderDataSet, ColumnHeadersTableName);
            } //end of try
            catch (SqlException se)
            {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumnHeaders", connection);
            } //end of catch
            catch (System.ArgumentException ae)
            {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumnHeaders", connection);
            } //end of catch
            catch (Exception e)
            {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumnHeaders", connection);
            } //end of catch
            finally
            {
                connection.Close();
            }
            return tableHeaderDataSet;
        } //end of getColumnHeaders
		/// <summary>
		/// Clears the edit lock on a column set, but only when the lock belongs to the caller's
		/// session. A lock held by another session, or no lock at all, updates no row. Returns the
		/// number of rows changed, which is 0 in those cases and also when the update fails and is
		/// logged.
		/// </summary>
		public static int ReleaseLock(DataSet dSessionSet,
				int iSetID,
				SqlConnection connection) {
            int iRecordsUpdated = 0;
            // A negative id stands for a set that has not been saved yet, so there is nothing to
            // unlock; the method returns 0 before touching the session or the connection.
            if (iSetID < 0) return iRecordsUpdated;
            KeepAlive(dSessionSet, connection);

			decimal dSessionID;
			int iEntityID;
			int iRequestingUser;
			if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
				dSessionID = 0;
				iEntityID = 0;
				iRequestingUser = -1;
			}

			// The edit_session=@sessionID condition is what ties the release to ownership of the
			// lock.
			string commandString = @"update column_definitions set edit_session=0 where set_id=@set_id and edit_session=@sessionID";

			SqlDataAdapter dataAdapter = new SqlDataAdapter();

			SqlCommand cmdUpdate = new SqlCommand(commandString, connection);

			try
			{
				cmdUpdate.Parameters.Add("@set_id", SqlDbType.Int);
				cmdUpdate.Parameters["@set_id"].Value = iSetID;
				cmdUpdate.Parameters.Add("@sessionID", SqlDbType.Decimal);
				cmdUpdate.Parameters["@sessionID"].Value = dSessionID;

				dataAdapter.UpdateCommand = cmdUpdate;
				dataAdapter.UpdateCommand.Connection = connection;
				// Open is called without a state check, so the connection must be closed on entry;
				// an already open connection throws, and the exception is caught and logged.
				dataAdapter.UpdateCommand.Connection.Open();
				// Counts the rows whose lock was cleared; the count stays 0 when the lock was
				// absent or held by another session.
				iRecordsUpdated += dataAdapter.UpdateCommand.ExecuteNonQuery();
			}

			//end of try
			catch (SqlException se)
			{
				string strMessage = se.Message;
				LogEvent(dSessionSet, commandString, strMessage, "ReleaseColumnLock", connection);
			} //end of catch
			catch (System.ArgumentException ae)
			{
				string strMessage = ae.Message;
				LogEvent(dSessionSet, commandString, strMessage, "ReleaseColumnLock", connection);
			} //end of catch
			catch (Exception e)
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet, commandString, strMessage, "ReleaseColumnLock", connection);
			} //end of catch
			finally
			{
				//always close your connection.
				connection.Close();
			}

			return iRecordsUpdated;
		} //end of ReleaseLock
		/// <summary>
		/// Reads the definition row of one column set, or of every set in the entity when iSetID is
		/// negative. With bLock set, it also tries to claim the set for editing by writing this
		/// session into edit_session. The returned table includes who created, changed, owns and
		/// locks each set, through left joins to users and usersession, so the caller can see
		/// whether the lock went to this session or to someone else.
		/// </summary>
		public static DataSet GetColumnHeader(DataSet dSessionSet, int iSetID, bool bLock, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
			// ISNULL turns missing user names into a single space and missing text fields into
			// empty strings, so the grid receives values instead of nulls. locked_by comes from
			// the session that currently holds edit_session.
			string commandString = @"select c.entity_id,c.set_id,c.name,c.label,c.segment_mask,c.create_date," + 
				@"ISNULL(u.username,' ') created_by, " +
				@"ISNULL(c.modify_date,'') modify_date, " +
				@"ISNULL(um.username,' ') modify_by," + 
				@"c.is_public, " + 
				@"ISNULL(uo.username,' ') owned_by," + 
				@"c.inactive," + 
				@"ISNULL(c.comment,'') comment," + 
				@"ISNULL(c.unlock_code,'') unlock_code, " + 
				@"ISNULL(c.font,'') font, " + 
				@"c.forecolor,c.backcolor,c.number_format,c.decimals, " + 
				@"c.edit_session, " + 
				@"ISNULL(us.username,' ') locked_by," +
                @"c.use_default_font,c.display_code,c.uses_date_filter,c.display_mask," +
                @"ISNULL(c.last_used_date,'') last_used_date," +
                @"c.range_include_hidden," +
                @"ISNULL(c.last_published_date,'') last_published_date " +
				@"from column_definitions c " + 
				@"left join users u on c.created_by =u.user_id " +
				@"left join users um on c.modify_by=um.user_id " + 
				@"left join users uo on c.owner=uo.user_id " + 
				@"left join usersession s on c.edit_session=s.session_id and c.entity_id=s.entity_id " +
				@"left join users us on us.user_id=s.user_id " +
				@"where c.entity_id=@entity_id";


            // A non-negative id narrows the result to one set. A negative id lists every set in
            // the entity sorted by name, which is why the order by is added only in that branch.
            if (iSetID >= 0)
            {
                commandString += " and c.set_id=@set_id";
            } //end of if the set ID is not new

            else
            {
             	commandString += @" order by c.name"; 
            } //end of else the set ID is new

			// The claim succeeds only when edit_session is 0, so a set already locked by any
			// session, this one included, is left untouched.
			string updateCommandString = @"update column_definitions set edit_session=@sessionID where set_id=@set_id and entity_id=@entity_id and edit_session=0";
 
            // The command is created with the lock update's text and later reused for the select
            // by swapping CommandText, so it must carry the parameters that both statements need.
            SqlCommand cmdSelect = new SqlCommand(updateCommandString, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityID;

            if (iSetID >= 0)
            {
                cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
                cmdSelect.Parameters["@set_id"].Value = iSetID;
            } //end of if the set ID is not new

            // @sessionID is referenced only by the lock update, which runs only for an existing
            // set, so the parameter is added only in that case.
            if (iSetID >= 0)
            {

                cmdSelect.Parameters.Add("@sessionID", SqlDbType.Decimal);
                cmdSelect.Parameters["@sessionID"].Value = dSessionID;
            } //end of if the set ID is not new

            dataAdapter.SelectCommand = cmdSelect;

            DataSet tableHeaderDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			try
			{
				if (iSetID >= 0)
				{
					// Runs before the lock attempt for every existing set, even when bLock is
					// false.
					CheckForOrphanedSessions(connection);
					if (bLock) 
					{
						dataAdapter.SelectCommand.Connection = connection;
						if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
						{
							dataAdapter.SelectCommand.Connection.Open();
						}
						// The affected-row count is not read, so whether the claim succeeded can
						// be seen only from edit_session and locked_by in the rows read next.
						dataAdapter.SelectCommand.ExecuteNonQuery();
						// The connection is closed here so that the Fill below opens and closes it
						// on its own.
						dataAdapter.SelectCommand.Connection.Close();
					} // end if we are locking this table
				}
				// If we are new info, just do the select
				updateCommandString = commandString;
				// updateCommandString is overwritten as well, so a failed Fill logs the select
				// text rather than the update text.
				dataAdapter.SelectCommand.CommandText = updateCommandString;
				// For a negative id this is the only statement that runs: no orphan check and no
				// lock.
				dataAdapter.Fill(tableHeaderDataSet, ColumnsHeaderTableName);
                // These four columns are made writable after the AddWithKey schema copy, so the
                // mask, font, unlock code and comment can be edited in the returned table before
                // it goes back to UpdateColumnHeader.
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderSegmentMaskField].ReadOnly = false;
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderFontField].ReadOnly = false;
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderUnlockCodeField].ReadOnly = false;
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderCommentField].ReadOnly = false;
            } //end of try
			catch (SqlException se)
			{
				string strMessage = se.Message;
				// Failures in the orphan check or in the lock update are logged with the update
				// text, because the swap above has not happened yet.
				LogEvent(dSessionSet, updateCommandString, strMessage, "GetColumnHeader", connection);
			} //end of catch
			catch (System.ArgumentException ae)
			{
				string strMessage = ae.Message;
				LogEvent(dSessionSet, updateCommandString, strMessage, "GetColumnHeader", connection);
			} //end of catch
			catch (Exception e)
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet, updateCommandString, strMessage, "GetColumnHeader", connection);
			}
			finally
			{
				connection.Close();
			}
			return tableHeaderDataSet;
		}

        /// <summary>
        /// Looks up a column set by name within the caller's entity and returns its set id. It
        /// returns -1 when no set has that name or when the lookup fails. The id comes back through
        /// an output parameter, not a result set.
        /// </summary>
        public static int GetColumnHeader(DataSet dSessionSet, string strColumnName, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            int iSetId = -1;
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            // Assigning a variable in the select produces no result rows, so Fill adds no table
            // and serves only to run the statement.
            string commandString = @"select @set_id=c.set_id from column_definitions c where c.entity_id=@entity_id and c.name=@column_name";
            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityID;
            cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
            // Declared as output only, so no value is sent in; SQL Server fills it after the
            // select.
            cmdSelect.Parameters["@set_id"].Direction = System.Data.ParameterDirection.Output;
            // The parameter size of 40 cuts longer names before the comparison, so two names that
            // share their first 40 characters look the same.
            cmdSelect.Parameters.Add("@column_name", SqlDbType.NVarChar, 40);
            cmdSelect.Parameters["@column_name"].Value = strColumnName;
            dataAdapter.SelectCommand = cmdSelect;

            DataSet tableHeaderDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {

                // If we are new info, just do the select
                dataAdapter.Fill(tableHeaderDataSet, ColumnsHeaderTableName);
                // With no matching name, the output stays null; DBNull's text is empty, so the
                // length test leaves iSetId at -1. With a match such as set 42, the text is "42"
                // and the boxed int unboxes to 42.
                if (cmdSelect.Parameters["@set_id"].Value.ToString().Length != 0) {
                    iSetId = (int)cmdSelect.Parameters["@set_id"].Value;
                }
             } //end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumnHeader (name)", connection);
            } //end of catch
            catch (System.ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumnHeader (name)", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumnHeader (name)", connection);
            }
            finally {
                connection.Close();
            }
            return iSetId;
        }


        /// <summary>
        /// Asks p_base.GetNavBarTree for the entity's navigation tree, limited to the Columns bar,
        /// and returns it in a table named ColumnsTreeData. An empty DataSet means the call failed
        /// and was logged.
        /// </summary>
        public static DataSet GetColumnsTree(DataSet dSessionSet, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }

            SqlDataAdapter dataAdapter = new SqlDataAdapter();


            string commandString = @"p_base.GetNavBarTree";
            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.CommandType = CommandType.StoredProcedure;
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityID;
            cmdSelect.Parameters.Add("@NavBarID", SqlDbType.Int);
            // The enum value selects which bar's tree the procedure returns; it is cast to match
            // the Int parameter.
            cmdSelect.Parameters["@NavBarID"].Value = (int)NavbarType.Columns;

            dataAdapter.SelectCommand = cmdSelect;

            DataSet columnsTreeDataSet = new DataSet();
            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {

                dataAdapter.Fill(columnsTreeDataSet, ColumnsTreeTableName);

            }//end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumnsTree", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumnsTree", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetColumnsTree", connection);
            } //end of catch
            finally {
                connection.Close();
            }
            return columnsTreeDataSet;
        } //end of getColumnsTree

        /// <summary>
        /// Returns the id of the folder named strFolderName directly under iParentFolder. It
        /// returns TREE_ROOT_ID when no such folder exists and also when the lookup fails, so a -1
        /// result can't tell "not found" apart from "error".
        /// </summary>
        public static int FindFolder(DataSet dSessionSet, int iParentFolder, string strFolderName, SqlConnection connection) {

            KeepAlive(dSessionSet, connection);

            int iFolderID = TREE_ROOT_ID;

            int iRecords = 0;
            string commandString = "";

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            try {

                // A folder is found only when its master row and its link row agree: the same
                // entity, a link that marks the child as a folder, and the given parent. If
                // several folders share the name under one parent, the variable ends up holding
                // one of their ids.
                commandString = @"select @folder_id=fid from column_folder_master m inner join columnfolders r on m.entity_id=r.entity_id and m.fid=r.child where m.entity_id=@entity and child_is_folder=1 and parent=@parent and name=@name";

                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmdInsert = new SqlCommand(commandString, connection);

                cmdInsert.Parameters.Add("@name", SqlDbType.NVarChar, 80);
                cmdInsert.Parameters.Add("@entity", SqlDbType.Int);
                cmdInsert.Parameters.Add("@parent", SqlDbType.Int);
                cmdInsert.Parameters.Add("@folder_id", SqlDbType.Int);
                // The id is read back through this output parameter after the statement runs.
                cmdInsert.Parameters["@folder_id"].Direction = System.Data.ParameterDirection.Output;

                cmdInsert.Parameters["@parent"].Value = iParentFolder;
                cmdInsert.Parameters["@name"].Value = strFolderName;
                cmdInsert.Parameters["@entity"].Value = iEntityID;

                try {
                    dataAdapter.SelectCommand = cmdInsert;
                    dataAdapter.SelectCommand.Connection = connection;
                    // Open is called without a state check, so the connection must arrive closed;
                    // if it is already open, the exception is caught and logged, and -1 is
                    // returned.
                    dataAdapter.SelectCommand.Connection.Open();
                    iRecords += dataAdapter.SelectCommand.ExecuteNonQuery();
					// When no row matches, the output is DBNull; it maps to the root id here
					// instead of failing in the cast.
					if ( cmdInsert.Parameters["@folder_id"].Value == System.DBNull.Value ) {
						iFolderID = TREE_ROOT_ID;
					}
					else {
						iFolderID = (int)cmdInsert.Parameters["@folder_id"].Value;
					}
                }//end of try
                catch (SqlException se) {
                    string strMessage = se.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "FindColumnFolder", connection);
                } //end of catch
                catch (ArgumentException ae) {
                    string strMessage = ae.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "FindColumnFolder", connection);
                } //end of catch
                catch (Exception e) {
                    string strMessage = e.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "FindColumnFolder", connection);
                } //end of catch
                finally {
                    // The inner finally closes the connection through the command, and the outer
                    // finally closes it again, which does nothing on a connection that is already
                    // closed.
                    dataAdapter.SelectCommand.Connection.Close();
                } //end of finally
            }//end of try

            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "FindColumnFolder", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "FindColumnFolder", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "FindColumnFolder", connection);
            } //end of catch
            finally {
                //always close your connection.
                connection.Close();
            } //end of finally
            return iFolderID;
        } //end of findFolder




        /// <summary>
        /// Creates a folder named strNewFolderName for the entity, links it under iParentFolder,
        /// and returns the new folder id, or TREE_ROOT_ID if the insert fails. The master row is
        /// written first because the link row needs its identity value.
        /// </summary>
        public static int InsertFolder(DataSet dSessionSet, int iParentFolder, string strNewFolderName, SqlConnection connection) {

            KeepAlive(dSessionSet, connection);

            int iFolderID = TREE_ROOT_ID;

            int iRecords = 0;
            string commandString = "";

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            try {

                // Both statements run as one batch on one command, so SCOPE_IDENTITY sees the
                // insert just made and passes its id to the output parameter.
                commandString = @"insert into column_folder_master(entity_id,name) values(@entity,@name) select @folder_id=SCOPE_IDENTITY()";

                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmdInsert = new SqlCommand(commandString, connection);

                cmdInsert.Parameters.Add("@name", SqlDbType.NVarChar, 80);
                cmdInsert.Parameters.Add("@entity", SqlDbType.Int);
                cmdInsert.Parameters.Add("@folder_id", SqlDbType.Int);
                cmdInsert.Parameters["@folder_id"].Direction = System.Data.ParameterDirection.Output;

                cmdInsert.Parameters["@name"].Value = strNewFolderName;
                cmdInsert.Parameters["@entity"].Value = iEntityID;

                try {
                    dataAdapter.InsertCommand = cmdInsert;
                    dataAdapter.InsertCommand.Connection = connection;
                    dataAdapter.InsertCommand.Connection.Open();
                    iRecords += dataAdapter.InsertCommand.ExecuteNonQuery();
                    // SCOPE_IDENTITY yields a numeric value, but assigning it to the Int output
                    // parameter converts it, so the boxed value here is an int.
                    iFolderID = (int)cmdInsert.Parameters["@folder_id"].Value;
                    // The link is written on the connection opened above, and
                    // InsertFolderRelationship closes it when done. If the link insert fails, that
                    // method logs the failure instead of throwing, so the folder row stays without
                    // a link and its id is still returned.
                    InsertFolderRelationship(iEntityID, iRequestingUser, iFolderID, iParentFolder, true, connection);
                }//end of try
                catch (SqlException se) {
                    string strMessage = se.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "InsertColumnFolder", connection);
                } //end of catch
                catch (ArgumentException ae) {
                    string strMessage = ae.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "InsertColumnFolder", connection);
                } //end of catch
                catch (Exception e) {
                    string strMessage = e.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "InsertColumnFolder", connection);
                } //end of catch
                finally {
                    connection.Close();
                } //end of finally
            }//end of try

            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "InsertColumnFolder", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "InsertColumnFolder", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "InsertColumnFolder", connection);
            } //end of catch
            finally {
                //always close your connection.
                connection.Close();
            } //end of finally
            return iFolderID;
        } //end of insertFolder

        /// <summary>
        /// Renames either a folder or a column set, depending on bIsFolder. A folder takes
        /// strItemLabel as its name and ignores strItemName. A set takes strItemName as its name
        /// and strItemLabel as its label.
        /// </summary>
        public static int Rename(DataSet dSessionSet, int iItemID, string strItemName, 
            string strItemLabel, bool bIsFolder,SqlConnection connection) {

            KeepAlive(dSessionSet, connection);

            int iFolderID = TREE_ROOT_ID;

            int iRecords = 0;
            string commandString = "";

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            try {
                if(bIsFolder)
                {
                    commandString = @"update column_folder_master set name=@name where entity_id=@entity and fid=@item_id";
                }
                else //is a report item
                {
                    // In this statement, @id carries the new name and @name carries the label, so
                    // the parameter names don't match the columns they set.
                    commandString = @"update column_definitions set name=@id, label=@name where entity_id=@entity and set_id=@item_id";
                }
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmdInsert = new SqlCommand(commandString, connection);

                cmdInsert.Parameters.Add("@name", SqlDbType.NVarChar, 80);
                cmdInsert.Parameters.Add("@entity", SqlDbType.Int);
                cmdInsert.Parameters.Add("@item_id", SqlDbType.Int);
                // @name always holds strItemLabel, which becomes the folder name in one branch and
                // the set label in the other.
                cmdInsert.Parameters["@name"].Value = strItemLabel;
                cmdInsert.Parameters["@entity"].Value = iEntityID;
                cmdInsert.Parameters["@item_id"].Value = iItemID;
                if (!bIsFolder)
                {
                    // @id exists only for sets, since the folder statement never references it;
                    // its size of 24 cuts longer names.
                    cmdInsert.Parameters.Add("@id", SqlDbType.NVarChar, 24);
                    cmdInsert.Parameters["@id"].Value = strItemName;
                }

                try {
                    // The update is placed in the adapter's InsertCommand slot only so it can be
                    // run; the adapter's Update method is never called.
                    dataAdapter.InsertCommand = cmdInsert;
                    dataAdapter.InsertCommand.Connection = connection;
                    dataAdapter.InsertCommand.Connection.Open();
                    iRecords += dataAdapter.InsertCommand.ExecuteNonQuery();
                }//end of try
                catch (SqlException se) {
                    string strMessage = se.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "RenameColumns", connection);
                } //end of catch
                catch (ArgumentException ae) {
                    string strMessage = ae.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "RenameColumns", connection);
                } //end of catch
                catch (Exception e) {
                    string strMessage = e.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "RenameColumns", connection);
                } //end of catch
                finally {
                    connection.Close();
                } //end of finally
            }//end of try

            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "RenameColumns", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "RenameColumns", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "RenameColumns", connection);
            } //end of catch
            finally {
                //always close your connection.
                connection.Close();
            } //end of finally
            return iFolderID;
        } //end of rename





        /// <summary>
        /// Moves a folder or a set to a new parent. Every existing link row for that child and kind
        /// is deleted, then one new link is inserted under iNewParentFolder. The child's kind
        /// arrives as an int, where 0 means a set and any other value means a folder.
        /// </summary>
        public static int UpdateFolder(DataSet dSessionSet, int iNewChildFolder, int iNewParentFolder, int isChildFolder, SqlConnection connection) {

            KeepAlive(dSessionSet, connection);

            int iFolderID = TREE_ROOT_ID;

            int iRecords = 0;
            string commandString = "";

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            try {

                // Because the delete runs first, a child linked under several parents ends up with
                // only the new link after the insert.
                commandString = @"delete columnfolders where child=@child and child_is_folder=@isFolder and entity_id=@entity";

                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmdInsert = new SqlCommand(commandString, connection);

                cmdInsert.Parameters.Add("@child", SqlDbType.Int);
                cmdInsert.Parameters.Add("@entity", SqlDbType.Int);
                cmdInsert.Parameters.Add("@isFolder", SqlDbType.Int);
                cmdInsert.Parameters["@entity"].Value = iEntityID;
                cmdInsert.Parameters["@child"].Value = iNewChildFolder;
                cmdInsert.Parameters["@isFolder"].Value = isChildFolder;

                try {
                    dataAdapter.DeleteCommand = cmdInsert;
                    dataAdapter.DeleteCommand.Connection = connection;
                    dataAdapter.DeleteCommand.Connection.Open();
                    // The delete and the insert are separate statements with no transaction, so if
                    // the insert fails, the child is left with no link row at all.
                    iRecords += dataAdapter.DeleteCommand.ExecuteNonQuery();
                    bool bIsFolder;

                    // Any non-zero isChildFolder counts as a folder; 1 and 2 both give true.
                    if (isChildFolder == 0)
                        bIsFolder = false;
                    else
                        bIsFolder = true;

                    // This call reuses the open connection and closes it on exit.
                    InsertFolderRelationship(iEntityID, iRequestingUser, iNewChildFolder, iNewParentFolder, bIsFolder, connection);
                }//end of try
                catch (SqlException se) {
                    string strMessage = se.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnFolder", connection);
                } //end of catch
                catch (ArgumentException ae) {
                    string strMessage = ae.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnFolder", connection);
                } //end of catch
                catch (Exception e) {
                    string strMessage = e.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnFolder", connection);
                } //end of catch
                finally {
                    connection.Close();
                } //end of finally
            }//end of try

            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnFolder", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnFolder", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnFolder", connection);
            } //end of catch
            finally {
                //always close your connection.
                connection.Close();
            } //end of finally
            return iFolderID;
        } //end of updateFolder

        /// <summary>
        /// Deletes a folder's master row, then passes its children to its own parent and removes
        /// its link. The master row goes first, and the link row still exists afterward, so
        /// DeleteFolderRelationship can still read the old parent from it.
        /// </summary>
        public static int DeleteFolder(DataSet dSessionSet, int iFolder, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            int iFolderID = TREE_ROOT_ID;

            int iRecords = 0;
            string commandString = "";

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }

            try {

                // The entity condition limits the delete to folder ids that belong to the caller's
                // entity.
                commandString = @"delete column_folder_master where fid=@child and entity_id=@entity";

                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmdInsert = new SqlCommand(commandString, connection);

                cmdInsert.Parameters.Add("@child", SqlDbType.Int);
                cmdInsert.Parameters.Add("@entity", SqlDbType.Int);
                cmdInsert.Parameters["@entity"].Value = iEntityID;
                cmdInsert.Parameters["@child"].Value = iFolder;

                try {
                    dataAdapter.DeleteCommand = cmdInsert;
                    dataAdapter.DeleteCommand.Connection = connection;
                    dataAdapter.DeleteCommand.Connection.Open();
                    iRecords += dataAdapter.DeleteCommand.ExecuteNonQuery();

                    // Runs on the connection left open by the delete above; the relationship
                    // method closes it.
                    DeleteFolderRelationship(iEntityID, iRequestingUser, iFolder, true, connection);
                }//end of try

                catch (SqlException se) {
                    string strMessage = se.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "DeleteColumnFolder", connection);
                } //end of catch
                catch (ArgumentException ae) {
                    string strMessage = ae.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "DeleteColumnFolder", connection);
                } //end of catch
                catch (Exception e) {
                    string strMessage = e.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "DeleteColumnFolder", connection);
                } //end of catch
                finally {
                    connection.Close();
                } //end of finally
            }//end of try

            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "DeleteColumnFolder", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "DeleteColumnFolder", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "DeleteColumnFolder", connection);
            } //end of catch
            finally {
                //always close your connection.
                connection.Close();
            } //end of finally
            return iFolderID;
        } //end of deleteFolder


        /// <summary>
        /// Removes one item from the folder tree. For a folder, its direct children are first
        /// re-linked to the folder's own parent, and then the folder's own link row is deleted; for
        /// a set, only the delete applies. For example, deleting folder 7 under parent 3 with
        /// children 9 and 10 leaves 9 and 10 under 3 and no link row for 7.
        /// </summary>
        private static void DeleteFolderRelationship(int iEntity, int iRequestingUser, int iFolder, bool bIsFolder, 
			SqlConnection connection ) {

            int iRecords = 0;
            string commandString = "";

            try {

                // The subquery reads the parent from the link row that is deleted next, so this
                // update must run first. The @isFolder=1 term turns the whole update into a no-op
                // for sets, whose ids could otherwise collide with folder ids used as parents.
                commandString = @"update columnfolders set parent=(select parent from columnfolders where entity_id=@entity and child=@child and child_is_folder=@isFolder) where entity_id=@entity and parent=@child and @isFolder=1";

                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmdInsert = new SqlCommand(commandString, connection);

                cmdInsert.Parameters.Add("@entity", SqlDbType.Int);
                cmdInsert.Parameters.Add("@child", SqlDbType.Int);
                cmdInsert.Parameters.Add("@isFolder", SqlDbType.Int);

                cmdInsert.Parameters["@entity"].Value = iEntity;
                cmdInsert.Parameters["@child"].Value = iFolder;
                // The bool is stored as 1 or 0 so that it compares directly with child_is_folder.
                if (bIsFolder)
                    cmdInsert.Parameters["@isFolder"].Value = 1;
                else
                    cmdInsert.Parameters["@isFolder"].Value = 0;

                try {
                    dataAdapter.InsertCommand = cmdInsert;
                    dataAdapter.InsertCommand.Connection = connection;
                    // Unlike most public methods, this method opens the connection only when
                    // needed, because its callers pass in a connection they have already opened.
                    if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open) {
                        dataAdapter.InsertCommand.Connection.Open();
                    }
                    iRecords += dataAdapter.InsertCommand.ExecuteNonQuery();



                    // Reuses the same command and parameters with new text; both statements share
                    // @entity, @child and @isFolder.
                    commandString = @"delete columnfolders where entity_id=@entity and child=@child and child_is_folder=@isFolder";

                    dataAdapter.InsertCommand.CommandText = commandString;
                    dataAdapter.InsertCommand.ExecuteNonQuery();

                }//end of try
                catch (SqlException se) {
                    string strMessage = se.Message;
					LogEvent(iEntity, iRequestingUser, commandString, strMessage, "DeleteFolderRelationship", connection);
                } //end of catch
                catch (ArgumentException ae) {
                    string strMessage = ae.Message;
					LogEvent(iEntity, iRequestingUser, commandString, strMessage, "DeleteFolderRelationship", connection);
                } //end of catch
                catch (Exception e) {
                    string strMessage = e.Message;
					LogEvent(iEntity, iRequestingUser, commandString, strMessage, "DeleteFolderRelationship", connection);
                } //end of catch
                finally {
                    // Closing here means the caller's connection is closed when this method
                    // returns, so nothing else can run on it without reopening.
                    connection.Close();
                } //end of finally
            }//end of try
            catch (SqlException se) {
                string strMessage = se.Message;
				LogEvent(iEntity, iRequestingUser, commandString, strMessage, "DeleteFolderRelationship", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
				LogEvent(iEntity, iRequestingUser, commandString, strMessage, "DeleteFolderRelationship", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
				LogEvent(iEntity, iRequestingUser, commandString, strMessage, "DeleteFolderRelationship", connection);
            } //end of catch
            finally {
                //always close your connection.
                connection.Close();
            } //end of finally
        } //end of deleteFolderRelationship



        /// <summary>
        /// Writes one link row that places a folder or set under a parent, then re-points every
        /// link in the entity whose parent is not an existing folder to the root, -1. It relies on
        /// the caller to leave the connection open, and it closes the connection in finally.
        /// </summary>
        private static void InsertFolderRelationship(int iEntity, int iRequestingUser, int iNewFolder, int iParentFolder, bool bIsFolder, 
			SqlConnection connection) {

            int iRecords = 0;
            string commandString = "";

            try {

                // child_is_folder is stored as 1 for folders and 0 for sets, which matches the
                // filters in FindFolder and DeleteFolderRelationship.
                commandString = @"insert into columnfolders(entity_id,parent,child,child_is_folder) values(@entity,@parent,@child,@isFolder)";

                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmdInsert = new SqlCommand(commandString, connection);

                cmdInsert.Parameters.Add("@entity", SqlDbType.Int);
                cmdInsert.Parameters.Add("@parent", SqlDbType.Int);
                cmdInsert.Parameters.Add("@child", SqlDbType.Int);
                cmdInsert.Parameters.Add("@isFolder", SqlDbType.Int);

                cmdInsert.Parameters["@entity"].Value = iEntity;
                cmdInsert.Parameters["@parent"].Value = iParentFolder;
                cmdInsert.Parameters["@child"].Value = iNewFolder;
                if (bIsFolder)
                    cmdInsert.Parameters["@isFolder"].Value = 1;
                else
                    cmdInsert.Parameters["@isFolder"].Value = 0;

                try {
                    dataAdapter.InsertCommand = cmdInsert;
                    dataAdapter.InsertCommand.Connection = connection;
                    // The command runs without opening the connection first, so it depends on the
                    // caller's open connection; a closed connection throws, and the failure is
                    // logged.
                    iRecords += dataAdapter.InsertCommand.ExecuteNonQuery();

                    // Links under a deleted or unknown folder are moved to the root. Since -1 has
                    // no master row, links already at the root also match and are simply set to -1
                    // again. For example, if iParentFolder is 12 and folder 12 no longer exists,
                    // the new row ends up at the root.
                    commandString = @"update columnfolders set parent=-1 where entity_id=@entity and parent not in (select fid from column_folder_master where entity_id=@entity) ";

                    dataAdapter.InsertCommand.CommandText = commandString;
                    dataAdapter.InsertCommand.ExecuteNonQuery();

                }//end of try
                catch (SqlException se) {
                    string strMessage = se.Message;
                    LogEvent(iEntity, iRequestingUser, commandString, strMessage, "InsertColumnFolderRelationship", connection);
                } //end of catch
                catch (ArgumentException ae) {
                    string strMessage = ae.Message;
                    LogEvent(iEntity, iRequestingUser, commandString, strMessage, "InsertColumnFolderRelationship", connection);
                } //end of catch
                catch (Exception e) {
                    string strMessage = e.Message;
                    LogEvent(iEntity, iRequestingUser, commandString, strMessage, "InsertColumnFolderRelationship", connection);
                } //end of catch
                finally {
                    //always close your connection.
                    connection.Close();
                } //end of finally
            }//end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(iEntity, iRequestingUser, commandString, strMessage, "InsertColumnFolderRelationship", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(iEntity, iRequestingUser, commandString, strMessage, "InsertColumnFolderRelationship", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(iEntity, iRequestingUser, commandString, strMessage, "InsertColumnFolderRelationship", connection);
            } //end of catch
            finally {
                //always close your connection.
                connection.Close();
            } //end of finally
        } //end of InsertFolderRelationship





        /// <summary>
        /// Creates an empty column set named strNewColumnID with the label strNewColumnName, owned
        /// and last changed by the caller. It links the set under iParentFolder as a non-folder
        /// item and returns its set id, or -1 if the insert fails.
        /// </summary>
        public static int InsertColumnHeader(DataSet dSessionSet, int iParentFolder, string strNewColumnID, string strNewColumnName, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            int iSetID = -1;

            int iRecords = 0;
            string commandString = "";

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            try {

                // The new set starts with a twelve-character segment mask of zeros, which matches
                // the 12-character size UpdateColumnHeader uses for segment_mask.
                commandString = @"insert into column_definitions(entity_id,name,label,created_by,modify_by,owner,segment_mask) values(@entity,@name,@label,@user,@user,@user,'000000000000') select @column_id=SCOPE_IDENTITY()";

                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmdInsert = new SqlCommand(commandString, connection);

                // The parameter sizes limit the name to 24 characters and the label to 80.
                cmdInsert.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                cmdInsert.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                cmdInsert.Parameters.Add("@entity", SqlDbType.Int);
                cmdInsert.Parameters.Add("@user", SqlDbType.Int);
                cmdInsert.Parameters.Add("@column_id", SqlDbType.Int);
                cmdInsert.Parameters["@column_id"].Direction = System.Data.ParameterDirection.Output;

                cmdInsert.Parameters["@name"].Value = strNewColumnID;
                cmdInsert.Parameters["@label"].Value = strNewColumnName;
                cmdInsert.Parameters["@user"].Value = iRequestingUser;
                cmdInsert.Parameters["@entity"].Value = iEntityID;

                try {
                    dataAdapter.InsertCommand = cmdInsert;
                    dataAdapter.InsertCommand.Connection = connection;
                    dataAdapter.InsertCommand.Connection.Open();
                    iRecords += dataAdapter.InsertCommand.ExecuteNonQuery();
                    // The identity comes back through the output parameter and is converted to int
                    // by the parameter's Int type.
                    iSetID = (int)cmdInsert.Parameters["@column_id"].Value;
                    // Passing false marks the child as a set in the link table.
                    InsertFolderRelationship(iEntityID, iRequestingUser, iSetID, iParentFolder, false, connection);
                }//end of try
                catch (SqlException se) {
                    string strMessage = se.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
                } //end of catch
                catch (ArgumentException ae) {
                    string strMessage = ae.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
                } //end of catch
                catch (Exception e) {
                    string strMessage = e.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
                } //end of catch
                finally {
                    connection.Close();
                } //end of finally
            }//end of try

            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
            } //end of catch
            finally {
                connection.Close();
            } //end of finally
            return iSetID;
        }
        /// <summary>
        /// Copies column set iColumnToCopy into a new set: first the definition row, with a new
        /// name, a new label and the caller as creator, then all of its column rows and header
        /// cells. It then links the copy under iParentFolder. Returns the new id, or -1 when the
        /// source id is negative or a step fails; steps that already finished are not undone.
        /// </summary>
        public static int Duplicate(DataSet dSessionSet, int iParentFolder, string strNewColumnID, string strNewColumnName, int iColumnToCopy, SqlConnection connection) {
            // A negative source id can't refer to a stored set, so the method returns before it
            // touches the session or the connection.
            if (iColumnToCopy < 0)
                return -1;

            KeepAlive(dSessionSet, connection);

            int iSetID = -1;

            int iRecords = 0;
            string commandString = "";

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            try {

                // Every definition setting is copied from the source except name, label and the
                // creator, modifier and owner fields, which take the new values.
                commandString = @"insert into column_definitions(entity_id,name,label,created_by,modify_by,owner,segment_mask,is_public,inactive,comment,unlock_code,font,forecolor,backcolor,number_format,decimals,use_default_font,display_code,uses_date_filter,display_mask,range_include_hidden) ";
                // The definition copy filters on both set id and entity. A source from another
                // entity therefore inserts nothing, SCOPE_IDENTITY is null, the int cast throws,
                // and iSetID stays -1.
                commandString += " select entity_id,@name,@label,@user,@user,@user,segment_mask,is_public,inactive,comment,unlock_code,font,forecolor,backcolor,number_format,decimals,use_default_font,display_code,uses_date_filter,display_mask,range_include_hidden from column_definitions where set_id=@source and entity_id=@entity select @column_id=SCOPE_IDENTITY()";
                
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmdInsert = new SqlCommand(commandString, connection);

                cmdInsert.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                cmdInsert.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                cmdInsert.Parameters.Add("@source", SqlDbType.Int);
                cmdInsert.Parameters.Add("@entity", SqlDbType.Int);
                cmdInsert.Parameters.Add("@user", SqlDbType.Int);
                cmdInsert.Parameters.Add("@column_id", SqlDbType.Int);
                cmdInsert.Parameters["@column_id"].Direction = System.Data.ParameterDirection.Output;

                cmdInsert.Parameters["@name"].Value = strNewColumnID;
                cmdInsert.Parameters["@label"].Value = strNewColumnName;
                cmdInsert.Parameters["@user"].Value = iRequestingUser;
                cmdInsert.Parameters["@source"].Value = iColumnToCopy;
                cmdInsert.Parameters["@entity"].Value = iEntityID;

                try {
                    dataAdapter.InsertCommand = cmdInsert;
                    dataAdapter.InsertCommand.Connection = connection;
                    dataAdapter.InsertCommand.Connection.Open();
                    iRecords += dataAdapter.InsertCommand.ExecuteNonQuery();
                    iSetID = (int)cmdInsert.Parameters["@column_id"].Value;

                    // The same command is reused: @column_id switches from output to input so the
                    // following inserts can stamp the new set id on every copied row.
                    cmdInsert.Parameters["@column_id"].Direction = System.Data.ParameterDirection.Input;
                    cmdInsert.Parameters["@column_id"].Value = iSetID;

                    // This insert lists no target columns, so the order of the select list must
                    // match the column order of the columns table exactly.
                    commandString = @"insert into columns select @column_id ";
                    string pad = "";
                    for (int i = 0; i < 11; i++)
                    {
                        pad = "";
                        if (i < 10)
                            pad = "0";
                        // Uses the same padded naming as GetColumns, segment_id00 through
                        // segment_id10.
                        commandString += ",segment_id" + pad + i.ToString();
                    }
                    commandString += ",[book_code],[year],[period],[sequence],[code],[label],[width],[suppress],[col_font],[forecolor],[backcolor],[justification],[sort],[comment],[inactive],[col_type],[bal_type],[number_format],[decimals],[uses_base_period],[uses_base_year],[col_formula],[reverse],[use_default_font],[start_date_flag],[end_date_flag],[start_date_period],[end_date_period],[start_date],[end_date],[left_vert_line_type],[left_vert_line_color],[per_start],[per_end],[start_per_base],[end_per_base],[vertline_position],[right_vert_line_type],[right_vert_line_color],[suppress_on_chart],[extra_space],[detail_col],[curr_code],[curr_field],[end_per_year],[left_vert_line_style],[right_vert_line_style],[read_only_input],[hr_input]";
                    // Only the source set's column rows are read, and the leading @column_id puts
                    // the new set id in place of the old set_id.
                    commandString += " from columns where set_id=@source";
                    
                    cmdInsert.CommandText = commandString;
                    // Copies all of the source's column rows in one statement.
                    cmdInsert.ExecuteNonQuery();

                    // Header cells are copied the same way: by position, with the new id first.
                    commandString = @"insert into column_headers select @column_id,[header_row_num],[column_num],[col_span_start],[col_span_end],[label],[head_font],[forecolor],[backcolor],[justification],[use_default_font],[span_start_base],[span_end_base] ";
                    commandString += ",left_line_type,left_line_thickness,left_line_color,right_line_type,right_line_thickness,right_line_color,top_line_type,top_line_thickness,top_line_color,bottom_line_type,bottom_line_thickness,bottom_line_color ";
                    commandString += " from column_headers where set_id=@source";
                    cmdInsert.CommandText = commandString;
                    cmdInsert.ExecuteNonQuery();

                    // The link is written last, after every row exists, and the relationship
                    // method then closes the connection.
                    InsertFolderRelationship(iEntityID, iRequestingUser, iSetID, iParentFolder, false, connection);
                }//end of try
                catch (SqlException se) {
                    string strMessage = se.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
                } //end of catch
                catch (ArgumentException ae) {
                    string strMessage = ae.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
                } //end of catch
                catch (Exception e) {
                    string strMessage = e.Message;
                    LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
                } //end of catch
                finally {
                    connection.Close();
                } //end of finally
            }//end of try

            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "InsertColumnHeader", connection);
            } //end of catch
            finally {
                connection.Close();
            } //end of finally
            return iSetID;
        }


        /// <summary>
        /// Saves edited definition rows from a ColumnsHeader table back to column_definitions, one
        /// update per row, and returns the total number of rows changed. Each row is handled on its
        /// own: a row that fails to parse or update is logged and skipped while the rest continue,
        /// so a partial save is possible.
        /// </summary>
        public static int UpdateColumnHeader(DataSet dSessionSet, DataSet dColumnHeaderSet, SqlConnection connection) {

            // The first table must be the ColumnsHeader table and must contain rows; otherwise
            // nothing is done, and 0 is returned before the session is touched.
            if (dColumnHeaderSet.Tables[0].TableName != ColumnsHeaderTableName)
                return 0;
            if (dColumnHeaderSet.Tables[ColumnsHeaderTableName].Rows.Count == 0)
                return 0;

            KeepAlive(dSessionSet, connection);

            int iRecordsChanged = 0;
            string commandString = "";

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            try {
                // Every definition field the editor can change is overwritten, modify_by and
                // modify_date are refreshed, and the entity condition keeps the update inside the
                // caller's entity.
                commandString = @"update column_definitions set name=@name,label=@label,modify_by=@user,modify_date=GETDATE(),segment_mask=@segment_mask,comment=@comment,font=@font,forecolor=@forecolor,backcolor=@backcolor,unlock_code=@unlock_code,number_format=@number_format,decimals=@decimals,use_default_font=@use_default_font,display_code=@display_code,uses_date_filter=@uses_date_filter,display_mask=@display_mask,range_include_hidden=@range_include_hidden where set_id=@set_id and entity_id=@entity_id";

                SqlDataAdapter dataAdapter = new SqlDataAdapter();

                SqlCommand cmdUpdate = new SqlCommand(commandString, connection);
                cmdUpdate.Parameters.Add("@name", SqlDbType.NVarChar, 80);
                cmdUpdate.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                // Twelve characters, the same width as the mask that InsertColumnHeader writes.
                cmdUpdate.Parameters.Add("@segment_mask", SqlDbType.NVarChar, 12);
                cmdUpdate.Parameters.Add("@user", SqlDbType.Int);
                cmdUpdate.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                cmdUpdate.Parameters.Add("@unlock_code", SqlDbType.NVarChar, 250);
                cmdUpdate.Parameters.Add("@font", SqlDbType.NVarChar, 80);
                cmdUpdate.Parameters.Add("@set_id", SqlDbType.Int);
                cmdUpdate.Parameters.Add("@forecolor", SqlDbType.Int);
                cmdUpdate.Parameters.Add("@backcolor", SqlDbType.Int);
                cmdUpdate.Parameters.Add("@number_format", SqlDbType.Int);
                cmdUpdate.Parameters.Add("@decimals", SqlDbType.Int);
                cmdUpdate.Parameters.Add("@use_default_font", SqlDbType.SmallInt);
                cmdUpdate.Parameters.Add("@display_code", SqlDbType.SmallInt);
                cmdUpdate.Parameters.Add("@display_mask", SqlDbType.SmallInt);
                cmdUpdate.Parameters.Add("@uses_date_filter", SqlDbType.SmallInt);
                cmdUpdate.Parameters.Add("@range_include_hidden", SqlDbType.SmallInt);
                cmdUpdate.Parameters.Add("@entity_id", SqlDbType.Int);
                cmdUpdate.Parameters["@entity_id"].Value = iEntityID;


                // The command and its parameters are built once, and only their values change for
                // each row.
                foreach (DataRow rowCurrent in dColumnHeaderSet.Tables[ColumnsHeaderTableName].Rows) {

                    try {

                        //scramble the mask
                        System.Text.StringBuilder target = new System.Text.StringBuilder("", 5000);
                        // The row's raw unlock code goes through NativeMethods.Mask into target,
                        // with 5000 passed as its size; only target's contents reach the database.
                        NativeMethods.Mask(rowCurrent[ColumnsHeaderUnlockCodeField].ToString(), target, 5000);

                        // SqlInt32.Parse works on text, so a null field becomes an empty string
                        // and throws FormatException, which lands in the generic catch and skips
                        // that row.
                        cmdUpdate.Parameters["@set_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersSetIDField].ToString());
                        cmdUpdate.Parameters["@name"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsHeaderNameField].ToString());
                        cmdUpdate.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsHeaderLabelField].ToString());
                        cmdUpdate.Parameters["@segment_mask"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsHeaderSegmentMaskField].ToString());
                        cmdUpdate.Parameters["@comment"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsHeaderCommentField].ToString());
                        cmdUpdate.Parameters["@unlock_code"].Value = new System.Data.SqlTypes.SqlString(target.ToString());
                        cmdUpdate.Parameters["@font"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsHeaderFontField].ToString());
                        cmdUpdate.Parameters["@forecolor"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsHeaderForecolorField].ToString());
                        cmdUpdate.Parameters["@backcolor"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsHeaderBackcolorField].ToString());
                        cmdUpdate.Parameters["@number_format"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsHeaderNumberFormatField].ToString());
                        cmdUpdate.Parameters["@decimals"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsHeaderDecimalsField].ToString());
                        cmdUpdate.Parameters["@use_default_font"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent["use_default_font"].ToString());
                        cmdUpdate.Parameters["@display_code"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsHeaderDisplayCodeField].ToString());
                        cmdUpdate.Parameters["@display_mask"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsHeaderDisplayMaskField].ToString());
                        cmdUpdate.Parameters["@uses_date_filter"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsHeaderUsesDateFilterField].ToString());
                        cmdUpdate.Parameters["@range_include_hidden"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsHeaderRangeIncludeHiddenField].ToString());
                        cmdUpdate.Parameters["@user"].Value = iRequestingUser;

                        dataAdapter.UpdateCommand = cmdUpdate;
                        dataAdapter.UpdateCommand.Connection = connection;
                        // The connection is opened at the start of each row and closed in that
                        // row's finally, so the next row's Open always starts from a closed
                        // connection.
                        dataAdapter.UpdateCommand.Connection.Open();

                        // Adds the number of rows the update touched, which is 0 for a set id
                        // outside the caller's entity.
                        iRecordsChanged += dataAdapter.UpdateCommand.ExecuteNonQuery();
                        // Activity is logged under the Columns table name after each row update
                        // that succeeds.
                        LogActivityNew(dSessionSet, ColumnsTableName, (int)TransactionType.Update, connection);

                    }//end of try

                    catch (SqlException se) {
                        string strMessage = se.Message;
                        LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeader", connection);
                    } //end of catch
                    catch (ArgumentException ae) {
                        string strMessage = ae.Message;
                        LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeader", connection);
                    } //end of catch
                    catch (Exception e) {
                        string strMessage = e.Message;
                        LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeader", connection);
                    } //end of catch
                    finally {
                        //always close your connection.
                        connection.Close();
                    } //end of finally
                } //end of foreach currentRow in table

            }//end of try

            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeader", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeader", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeader", connection);
            } //end of catch
            finally {
                //always close your connection.
                connection.Close();
            } //end of finally
            return iRecordsChanged;
        }



        /// <summary>
        /// Replaces all header cells of a column set with the rows of a Column_Headers table. The
        /// first row triggers one delete of the set's existing cells inside a new transaction,
        /// every row with a non-negative header_row_num is then inserted, and the transaction
        /// commits only if no row failed. Returns the number of cells inserted, or 0 when the input
        /// is empty or when a failure rolls everything back.
        /// </summary>
        public static int UpdateColumnHeaders(DataSet dSessionSet, DataSet dColumnHeaders, SqlConnection connection) {
            if (dColumnHeaders.Tables[0].TableName != ColumnHeadersTableName)
                return 0;
            if (dColumnHeaders.Tables[ColumnHeadersTableName].Rows.Count == 0)
                return 0;

            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }

			SqlDataAdapter dataAdapter = new SqlDataAdapter();
			
			string commandString = "";
			// Both the delete and the insert check that the set belongs to the caller's entity.
			// For a set in another entity, the delete removes nothing and the inserts add nothing,
			// and no error is raised.
			string deleteCommandString = "delete column_headers where set_id=@set_id and exists (select 1 from column_definitions d where d.set_id=@set_id and d.entity_id=@entity_id)";
			// This is a positional insert, so its select list must match the column order of
			// column_headers.
			string insertCommandString = @"insert into column_headers select @set_id,@row_num,@col_num,@span_start,@span_end,@label,@head_font,@forecolor,@backcolor,@justification,@use_default_font,@span_start_base,@span_end_base,@left_line_type,@left_line_thickness,@left_line_color,@right_line_type,@right_line_thickness,@right_line_color,@top_line_type,@top_line_thickness,@top_line_color,@bottom_line_type,@bottom_line_thickness,@bottom_line_color where exists (select 1 from column_definitions d where d.set_id=@set_id and d.entity_id=@entity_id)";
 
			// One command object serves as both the delete and the insert. It declares every
			// insert parameter up front, the delete text simply doesn't reference them, and
			// swapping CommandText later keeps both the parameters and the transaction.
			SqlCommand deleteCommand = new SqlCommand(deleteCommandString, connection);

			deleteCommand.Parameters.Add("@set_id",SqlDbType.Int);
			deleteCommand.Parameters.Add("@row_num",SqlDbType.Int);
			deleteCommand.Parameters.Add("@col_num",SqlDbType.Int);
			deleteCommand.Parameters.Add("@span_start",SqlDbType.Int);
			deleteCommand.Parameters.Add("@span_end",SqlDbType.Int);
			deleteCommand.Parameters.Add("@label",SqlDbType.NVarChar,80);
			deleteCommand.Parameters.Add("@head_font",SqlDbType.NVarChar,80);
			deleteCommand.Parameters.Add("@forecolor",SqlDbType.Int);
			deleteCommand.Parameters.Add("@backcolor",SqlDbType.Int);
			deleteCommand.Parameters.Add("@justification",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@use_default_font",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@span_start_base",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@span_end_base",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@left_line_type",SqlDbType.Int);
			deleteCommand.Parameters.Add("@left_line_thickness",SqlDbType.Int);
			deleteCommand.Parameters.Add("@left_line_color",SqlDbType.Int);
			deleteCommand.Parameters.Add("@right_line_type",SqlDbType.Int);
			deleteCommand.Parameters.Add("@right_line_thickness",SqlDbType.Int);
			deleteCommand.Parameters.Add("@right_line_color",SqlDbType.Int);
			deleteCommand.Parameters.Add("@top_line_type",SqlDbType.Int);
			deleteCommand.Parameters.Add("@top_line_thickness",SqlDbType.Int);
			deleteCommand.Parameters.Add("@top_line_color",SqlDbType.Int);
			deleteCommand.Parameters.Add("@bottom_line_type",SqlDbType.Int);
			deleteCommand.Parameters.Add("@bottom_line_thickness",SqlDbType.Int);
			deleteCommand.Parameters.Add("@bottom_line_color",SqlDbType.Int);
			deleteCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			deleteCommand.Parameters["@entity_id"].Value = iEntityID;

			// Stays null until the first row reaches the delete, which is what the check after the
			// loop relies on.
			SqlTransaction t = null;
			int iDeleteCalled = 0;
			int iRecordsChanged = 0;
			// Holds the current row's header_row_num and is -1 before any row is read.
			int iRowNumber = -1;
			foreach (DataRow rowCurrent in dColumnHeaders.Tables[ColumnHeadersTableName].Rows) 
			{
				try
				{
					// The set id is read from every row, but the delete runs only for the first
					// one, so all rows are expected to belong to the same set.
					deleteCommand.Parameters["@set_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersSetIDField].ToString());
					deleteCommand.Parameters["@row_num"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersRowNumField].ToString());
					// Parsed separately from the parameter; a non-numeric value throws
					// FormatException, and the whole save is rolled back.
					iRowNumber = int.Parse(rowCurrent[ColumnHeadersRowNumField].ToString());
					deleteCommand.Parameters["@col_num"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersColumnNumField].ToString());
					deleteCommand.Parameters["@span_start"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersColSpanStartField].ToString());
					deleteCommand.Parameters["@span_end"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersColSpanEndField].ToString());
					deleteCommand.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnHeadersLabelField].ToString());
					deleteCommand.Parameters["@head_font"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnHeadersFontField].ToString());
					deleteCommand.Parameters["@forecolor"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersForeColorField].ToString());
					deleteCommand.Parameters["@backcolor"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersBackColorField].ToString());
					deleteCommand.Parameters["@justification"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnHeadersJustificationField].ToString());
					deleteCommand.Parameters["@use_default_font"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent["use_default_font"].ToString());
					deleteCommand.Parameters["@span_start_base"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnHeadersSpanStartBaseField].ToString());
					deleteCommand.Parameters["@span_end_base"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnHeadersSpanEndBaseField].ToString());
					deleteCommand.Parameters["@left_line_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersLeftLineTypeField].ToString());
					deleteCommand.Parameters["@left_line_thickness"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersLeftLineThicknessField].ToString());
					deleteCommand.Parameters["@right_line_thickness"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersRightLineThicknessField].ToString());
					deleteCommand.Parameters["@top_line_thickness"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersTopLineThicknessField].ToString());
					deleteCommand.Parameters["@bottom_line_thickness"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersBottomLineThicknessField].ToString());

					deleteCommand.Parameters["@left_line_color"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersLeftLineColorField].ToString());
					deleteCommand.Parameters["@right_line_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersRightLineTypeField].ToString());
					deleteCommand.Parameters["@right_line_color"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersRightLineColorField].ToString());
					deleteCommand.Parameters["@top_line_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersTopLineTypeField].ToString());
					deleteCommand.Parameters["@top_line_color"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersTopLineColorField].ToString());
					deleteCommand.Parameters["@bottom_line_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersBottomLineTypeField].ToString());
					deleteCommand.Parameters["@bottom_line_color"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnHeadersBottomLineColorField].ToString());

					// Only the first row deletes: the set's stored cells are wiped once, and later
					// rows only insert.
					if (iDeleteCalled == 0) {
						commandString = deleteCommandString;
						dataAdapter.DeleteCommand = deleteCommand;
						dataAdapter.DeleteCommand.Connection = connection;
						dataAdapter.DeleteCommand.Connection.Open();
						// the delete and the inserts run in one transaction, so a row that fails
						// leaves the stored headers as they were
						t = connection.BeginTransaction();
						// After BeginTransaction, every command on this connection must carry the
						// transaction; since every statement runs through this one command,
						// setting it once also covers the inserts.
						deleteCommand.Transaction = t;
						dataAdapter.DeleteCommand.ExecuteNonQuery();
					}// end if we are deleting

					// Counts every row that got past parsing, including rows that are not
					// inserted.
					iDeleteCalled++;
					try
					{
						commandString = insertCommandString;
						// The insert runs through the UpdateCommand slot, which holds the same
						// command; only the text changes.
						dataAdapter.UpdateCommand = deleteCommand;
						dataAdapter.UpdateCommand.CommandText = commandString;
						
						// Rows with a negative header_row_num are left out of the save. For rows
						// numbered 0, 1 and -1, the set is emptied once and two cells are
						// inserted, so 2 is returned. If every row is -1, the set ends up with no
						// header cells and 0 is returned.
						if(iRowNumber >= 0)
						{
							dataAdapter.UpdateCommand.Connection = connection;
							if (dataAdapter.UpdateCommand.Connection.State != System.Data.ConnectionState.Open) {
								dataAdapter.UpdateCommand.Connection.Open();
							}
							iRecordsChanged += dataAdapter.UpdateCommand.ExecuteNonQuery();
						}
						
					}

					//end of try
					catch (SqlException se)
					{
						string strMessage = se.Message;
						// Any failure rolls back the delete and the inserts made so far, logs the
						// error, and stops the loop, so no later row is tried.
						RollbackQuietly(t);
						LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeaders", connection);
						break;
					} //end of catch
					catch (System.ArgumentException ae)
					{
						string strMessage = ae.Message;
						RollbackQuietly(t);
						LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeaders", connection);
						break;
					} //end of catch
					catch (Exception e)
					{
						string strMessage = e.Message;
						RollbackQuietly(t);
						LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeaders", connection);
						break;
					} //end of catch
				}

				//end of try
				catch (SqlException se)
				{
					string strMessage = se.Message;
					RollbackQuietly(t);
					LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeaders", connection);
					break;
				} //end of catch
				catch (System.ArgumentException ae)
				{
					string strMessage = ae.Message;
					RollbackQuietly(t);
					LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeaders", connection);
					break;
				} //end of catch
				catch (Exception e)
				{
					string strMessage = e.Message;
					RollbackQuietly(t);
					LogEvent(dSessionSet, commandString, strMessage, "UpdateColumnHeaders", connection);
					break;
				} //end of catch
			} //end of foreach currentRow in table

			// A rolled-back transaction no longer has a connection, so this test covers both
			// "never started" and "rolled back" and returns 0 instead of committing.
			if (t == null || t.Connection == null)
				return 0;
			// Commit makes the delete and all the inserts permanent together.
			t.Commit();
			//always close your connection.
			connection.Close();
			return iRecordsChanged;
		}
		/// <summary>
		/// Deletes every column row of a set but leaves its definition row and header cells in
		/// place. Returns the number of rows removed, or 0 on failure.
		/// </summary>
		public static int RemoveAllColumns(DataSet dSessionSet, int iSetID, SqlConnection connection) {
			KeepAlive(dSessionSet, connection);

			int iRecordsChanged = 0;

			decimal dSessionID;
			int iEntityID;
			int iRequestingUser;
			if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
				dSessionID = 0;
				iEntityID = 0;
				iRequestingUser = -1;
			}
			SqlDataAdapter dataAdapter = new SqlDataAdapter();

			string commandString = "";
			// The exists clause ties the delete to the caller's entity, so for another entity's
			// set, 0 rows are removed.
			string deleteCommandString = "delete columns where set_id=@set_id and exists (select 1 from column_definitions d where d.set_id=@set_id and d.entity_id=@entity_id)";
 
			SqlCommand deleteCommand = new SqlCommand(deleteCommandString, connection);

			deleteCommand.Parameters.Add("@set_id",SqlDbType.Int);
			
			try
			{
				deleteCommand.Parameters["@set_id"].Value =  iSetID;
				deleteCommand.Parameters.Add("@entity_id",SqlDbType.Int);
				deleteCommand.Parameters["@entity_id"].Value = iEntityID;
				commandString = deleteCommandString;
				dataAdapter.DeleteCommand = deleteCommand;
				dataAdapter.DeleteCommand.Connection = connection;
				dataAdapter.DeleteCommand.Connection.Open();
				// Activity is logged only after the delete has returned its count.
				iRecordsChanged = dataAdapter.DeleteCommand.ExecuteNonQuery();
				LogActivityNew(dSessionSet, ColumnsTableName, (int)TransactionType.Update, connection);
			}

			//end of try
			catch (SqlException se)
			{
				string strMessage = se.Message;
				LogEvent(dSessionSet, commandString, strMessage, "RemoveAllColumns", connection);
			} //end of catch
			catch (System.ArgumentException ae)
			{
				string strMessage = ae.Message;
				LogEvent(dSessionSet, commandString, strMessage, "RemoveAllColumns", connection);
			} //end of catch
			catch (Exception e)
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet, commandString, strMessage, "RemoveAllColumns", connection);
			} //end of catch
			finally
			{
				//always close your connection.
				connection.Close();
			}

			return iRecordsChanged;
		}

		/// <summary>
		/// Replaces all column rows of a set with the rows of a Columns table, the counterpart of
		/// GetColumns. As in UpdateColumnHeaders, the first row deletes the stored rows in a new
		/// transaction, every row is then inserted, and any failure rolls back the whole save.
		/// Returns the number of inserted rows, or 0. Unlike UpdateColumnHeaders, there is no
		/// row-number filter here, so every row is inserted.
		/// </summary>
		public static int UpdateColumns(DataSet dSessionSet, DataSet dColumns, SqlConnection connection) {
			if (dColumns.Tables[0].TableName != ColumnsTableName)
				return 0;
			if (dColumns.Tables[ColumnsTableName].Rows.Count == 0)
				return 0;

			KeepAlive(dSessionSet, connection);

			decimal dSessionID;
			int iEntityID;
			int iRequestingUser;
			if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
				dSessionID = 0;
				iEntityID = 0;
				iRequestingUser = -1;
			}

			SqlDataAdapter dataAdapter = new SqlDataAdapter();
			
			string commandString = "";
			string deleteCommandString = "delete columns where set_id=@set_id and exists (select 1 from column_definitions d where d.set_id=@set_id and d.entity_id=@entity_id)";
			// The insert is positional, so its value list must keep the exact column order of the
			// columns table.
			string insertCommandString = @"insert into columns select @set_id";
			string pad = "";
			// Adds @segment_id00 through @segment_id10 after @set_id, using the same padding as
			// GetColumns.
			for(int i=0;i<11;i++)
			{
				pad = "";
				if(i<10)
					pad = "0";
				insertCommandString +=",@segment_id" + pad + i.ToString();
			}
			// Ends with the same ownership check as the delete, so a set belonging to another
			// entity receives no rows.
			insertCommandString += ",@book_code,@year,@period,@sequence,@code,@label,@width,@suppress,@col_font,@forecolor,@backcolor,@justification,@sort,@comment,@inactive,@col_type,@bal_type,@number_format,@decimals,@uses_base_period,@uses_base_year,@col_formula,@reverse,@use_default_font,@start_date_flag,@end_date_flag,@start_date_period,@end_date_period,@start_date,@end_date,@left_vert_line_type,@left_vert_line_color,@per_start,@per_end,@start_per_base,@end_per_base,@vertline_position,@right_vert_line_type,@right_vert_line_color,@suppress_on_chart,@extra_space,@detail_col,@curr_code,@curr_field,@end_per_year,@left_vert_line_style,@right_vert_line_style,@read_only_input,@hr_input where exists (select 1 from column_definitions d where d.set_id=@set_id and d.entity_id=@entity_id)";

			SqlCommand deleteCommand = new SqlCommand(deleteCommandString, connection);

			// Every insert parameter is declared on the delete command, which later carries the
			// insert text as well.
			deleteCommand.Parameters.Add("@set_id",SqlDbType.Int);
			for(int i=0;i<11;i++)
			{
				pad = "";
				if(i<10)
					pad = "0";
				string strParam = "@segment_id" + pad + i.ToString();
				deleteCommand.Parameters.Add(strParam,SqlDbType.Int);
			}

			deleteCommand.Parameters.Add("@book_code",SqlDbType.Int);
			deleteCommand.Parameters.Add("@year",SqlDbType.Int);
			deleteCommand.Parameters.Add("@period",SqlDbType.NVarChar,24);
			deleteCommand.Parameters.Add("@sequence",SqlDbType.Int);
			deleteCommand.Parameters.Add("@code",SqlDbType.NVarChar,24);
			deleteCommand.Parameters.Add("@label",SqlDbType.NVarChar,80);
			deleteCommand.Parameters.Add("@width",SqlDbType.Int);
			deleteCommand.Parameters.Add("@suppress",SqlDbType.Int);
			deleteCommand.Parameters.Add("@number_format",SqlDbType.Int);
			deleteCommand.Parameters.Add("@decimals",SqlDbType.Int);
			deleteCommand.Parameters.Add("@uses_base_period",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@uses_base_year",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@col_font",SqlDbType.NVarChar,80);
			deleteCommand.Parameters.Add("@forecolor",SqlDbType.Int);
			deleteCommand.Parameters.Add("@backcolor",SqlDbType.Int);

			deleteCommand.Parameters.Add("@justification",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@sort",SqlDbType.Int);
			deleteCommand.Parameters.Add("@comment",SqlDbType.NVarChar,250);
			deleteCommand.Parameters.Add("@inactive",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@col_type",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@bal_type",SqlDbType.SmallInt);
			// A size of -1 declares an NVARCHAR(MAX) parameter, so formulas are not cut.
			deleteCommand.Parameters.Add("@col_formula",SqlDbType.NVarChar,-1);
			deleteCommand.Parameters.Add("@reverse",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@use_default_font",SqlDbType.SmallInt);
			// Dates are passed here as integers, not as date types, and parsed with SqlInt32 like
			// the other numbers.
			deleteCommand.Parameters.Add("@start_date",SqlDbType.Int);
			deleteCommand.Parameters.Add("@end_date",SqlDbType.Int);
			deleteCommand.Parameters.Add("@start_date_flag",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@end_date_flag",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@start_date_period", SqlDbType.Int);
			deleteCommand.Parameters.Add("@end_date_period", SqlDbType.Int);
			deleteCommand.Parameters.Add("@left_vert_line_type", SqlDbType.Int);
			deleteCommand.Parameters.Add("@left_vert_line_color", SqlDbType.Int);
			deleteCommand.Parameters.Add("@right_vert_line_type", SqlDbType.Int);
			deleteCommand.Parameters.Add("@right_vert_line_color", SqlDbType.Int);
			deleteCommand.Parameters.Add("@vertline_position", SqlDbType.Int);
			deleteCommand.Parameters.Add("@suppress_on_chart",SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@extra_space", SqlDbType.Int);
			deleteCommand.Parameters.Add("@detail_col", SqlDbType.Int);

			deleteCommand.Parameters.Add("@curr_code", SqlDbType.NVarChar, 10);
			deleteCommand.Parameters.Add("@curr_field", SqlDbType.Int);
			deleteCommand.Parameters.Add("@end_per_year", SqlDbType.Int);

			deleteCommand.Parameters.Add("@per_start", SqlDbType.Int);
			deleteCommand.Parameters.Add("@per_end", SqlDbType.Int);
			deleteCommand.Parameters.Add("@start_per_base", SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@end_per_base", SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@left_vert_line_style",SqlDbType.Int);
			deleteCommand.Parameters.Add("@right_vert_line_style", SqlDbType.Int);
			deleteCommand.Parameters.Add("@read_only_input", SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@hr_input", SqlDbType.SmallInt);
			deleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			deleteCommand.Parameters["@entity_id"].Value = iEntityID;

			

			SqlTransaction t = null;
			int iDeleteCalled = 0;
			int iRecordsChanged = 0;
			foreach (DataRow rowCurrent in dColumns.Tables[ColumnsTableName].Rows) 
			{
				try
				{
					// set_id is read from each row, but only the first row's value drives the
					// delete.
					deleteCommand.Parameters["@set_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsSetIDField].ToString());
					for(int i=0;i<11;i++)
					{
						pad = "";
						if(i<10)
							pad = "0";
						string strParam = "@segment_id" + pad + i.ToString();
						string strField = "segment_id" + pad + i.ToString();
						// Reads segment_id00 through segment_id10 from the row, the names
						// GetColumns produces; the segment_code columns that GetColumns also
						// returns are not read.
						deleteCommand.Parameters[strParam].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[strField].ToString());
					}
					
					deleteCommand.Parameters["@book_code"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsBookCodeField].ToString());
					deleteCommand.Parameters["@year"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsYearField].ToString());
					// Text fields are wrapped as SqlString and cut to their parameter sizes, for
					// example 24 characters for period and code, 80 for label and 250 for comment.
					deleteCommand.Parameters["@period"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsPeriodField].ToString());
					deleteCommand.Parameters["@sequence"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsSequenceField].ToString());
					deleteCommand.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsCodeField].ToString());
					deleteCommand.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsLabelField].ToString());
					deleteCommand.Parameters["@width"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsWidthField].ToString());
					deleteCommand.Parameters["@suppress"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsSuppressField].ToString());
					deleteCommand.Parameters["@number_format"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsNumberFormatField].ToString());
					deleteCommand.Parameters["@decimals"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsDecimalsField].ToString());
					deleteCommand.Parameters["@uses_base_period"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsUseBasePeriod].ToString());
					deleteCommand.Parameters["@uses_base_year"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsUseBaseYear].ToString());
					deleteCommand.Parameters["@col_font"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsFontField].ToString());
					deleteCommand.Parameters["@forecolor"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsForecolorField].ToString());
					deleteCommand.Parameters["@backcolor"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsBackcolorField].ToString());
					deleteCommand.Parameters["@justification"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsJustificationField].ToString());
					deleteCommand.Parameters["@sort"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsSortField].ToString());
					deleteCommand.Parameters["@comment"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsCommentField].ToString());
					deleteCommand.Parameters["@inactive"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsInactiveField].ToString());
					deleteCommand.Parameters["@col_type"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsColTypeField].ToString());
					deleteCommand.Parameters["@bal_type"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsBalTypeField].ToString());
					deleteCommand.Parameters["@col_formula"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsFormulaField].ToString());
					deleteCommand.Parameters["@reverse"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsReverseField].ToString());
					deleteCommand.Parameters["@use_default_font"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent["use_default_font"].ToString());
					deleteCommand.Parameters["@start_date"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent["start_date"].ToString());
					deleteCommand.Parameters["@end_date"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsEndDate].ToString());
					deleteCommand.Parameters["@start_date_flag"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsStartDateFlag].ToString());
					deleteCommand.Parameters["@end_date_flag"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsEndDateFlag].ToString());
					deleteCommand.Parameters["@start_date_period"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsStartDatePeriod].ToString());
					deleteCommand.Parameters["@end_date_period"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsEndDatePeriod].ToString());
					deleteCommand.Parameters["@left_vert_line_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsLeftVertLineType].ToString());
					deleteCommand.Parameters["@left_vert_line_color"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsLeftVertLineColor].ToString());
					deleteCommand.Parameters["@right_vert_line_type"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsRightVertLineType].ToString());
					deleteCommand.Parameters["@right_vert_line_color"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsRightVertLineColor].ToString());
					deleteCommand.Parameters["@vertline_position"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsVertLinePosition].ToString());
					deleteCommand.Parameters["@per_start"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsPeriodStart].ToString());
					deleteCommand.Parameters["@per_end"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsPeriodEnd].ToString());
					deleteCommand.Parameters["@start_per_base"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsStartPeriodBase].ToString());
					deleteCommand.Parameters["@end_per_base"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsEndPeriodbase].ToString());
					deleteCommand.Parameters["@suppress_on_chart"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsSuppressOnChart].ToString());
					deleteCommand.Parameters["@extra_space"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsExtraSpace].ToString());
					deleteCommand.Parameters["@detail_col"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsDetailCol].ToString());
					deleteCommand.Parameters["@curr_code"].Value = new System.Data.SqlTypes.SqlString(rowCurrent[ColumnsCurrencyCode].ToString());
					deleteCommand.Parameters["@curr_field"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsCurrencyField].ToString());
					deleteCommand.Parameters["@end_per_year"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsEndPerYear].ToString());
					deleteCommand.Parameters["@left_vert_line_style"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsLeftVertLineStyle].ToString());
					deleteCommand.Parameters["@right_vert_line_style"].Value = System.Data.SqlTypes.SqlInt32.Parse(rowCurrent[ColumnsRightVertLineStyle].ToString());
					deleteCommand.Parameters["@read_only_input"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsReadOnlyInput].ToString());
					deleteCommand.Parameters["@hr_input"].Value = System.Data.SqlTypes.SqlInt16.Parse(rowCurrent[ColumnsHRInput].ToString());


					// Only the first row deletes and opens the transaction, and the delete uses
					// that row's set id.
					if (iDeleteCalled == 0) {
						commandString = deleteCommandString;
						dataAdapter.DeleteCommand = deleteCommand;
						dataAdapter.DeleteCommand.Connection = connection;
						dataAdapter.DeleteCommand.Connection.Open();
						// the delete and the inserts run in one transaction, so a row that fails
						// leaves the stored columns as they were
						t = connection.BeginTransaction();
						deleteCommand.Transaction = t;
						dataAdapter.DeleteCommand.ExecuteNonQuery();
					}// end if we are deleting

					iDeleteCalled++;
					try
					{
						commandString = insertCommandString;
						// The insert runs through the same command, which already holds the
						// transaction and every parameter.
						dataAdapter.UpdateCommand = deleteCommand;
						dataAdapter.UpdateCommand.CommandText = commandString;
						dataAdapter.UpdateCommand.Connection = connection;
						if (dataAdapter.UpdateCommand.Connection.State != System.Data.ConnectionState.Open) {
							dataAdapter.UpdateCommand.Connection.Open();
						}
						// Counts inserted rows; a row whose set fails the ownership check adds 0
						// and raises no error.
						iRecordsChanged += dataAdapter.UpdateCommand.ExecuteNonQuery();
					}

					//end of try
					catch (SqlException se)
					{
						string strMessage = se.Message;
						// Rolls back the delete and the earlier inserts, so the stored columns
						// stay as they were before the call.
						RollbackQuietly(t);
						LogEvent(dSessionSet, commandString, strMessage, "UpdateColumns", connection);
						break;
					} //end of catch
					catch (System.ArgumentException ae)
					{
						string strMessage = ae.Message;
						RollbackQuietly(t);
						LogEvent(dSessionSet, commandString, strMessage, "UpdateColumns", connection);
						break;
					} //end of catch
					catch (Exception e)
					{
						string strMessage = e.Message;
						RollbackQuietly(t);
						LogEvent(dSessionSet, commandString, strMessage, "UpdateColumns", connection);
						break;
					} //end of catch
				}

				//end of try
				catch (SqlException se)
				{
					string strMessage = se.Message;
					RollbackQuietly(t);
					LogEvent(dSessionSet, commandString, strMessage, "UpdateColumns", connection);
					break;
				} //end of catch
				catch (System.ArgumentException ae)
				{
					string strMessage = ae.Message;
					RollbackQuietly(t);
					LogEvent(dSessionSet, commandString, strMessage, "UpdateColumns", connection);
					break;
				} //end of catch
				catch (Exception e)
				{
					string strMessage = e.Message;
					RollbackQuietly(t);
					LogEvent(dSessionSet, commandString, strMessage, "UpdateColumns", connection);
					break;
				} //end of catch
			} //end of foreach currentRow in table

			// The same test as in UpdateColumnHeaders: with no transaction, or a rolled-back one,
			// nothing is committed and 0 is returned.
			if (t == null || t.Connection == null)
				return 0;
			t.Commit();
			//always close your connection.
			connection.Close();
			LogActivityNew(dSessionSet, ColumnsTableName, (int)TransactionType.Update, connection);
			return iRecordsChanged;
		}

		/// <summary>
		/// Removes a column set completely: its column rows, then its header cells, then its
		/// definition row, and finally its folder link. Returns the total number of rows removed by
		/// the three table deletes, or whatever had been counted before a failure. The steps run
		/// without a transaction, so a failure part way through leaves the earlier deletes in
		/// place.
		/// </summary>
		public static int DeleteColumns(DataSet dSessionSet, int iColumns, SqlConnection connection) {
            if (iColumns < 0)
                return 0;

			KeepAlive(dSessionSet, connection);

			decimal dSessionID;
			int iEntityID;
			int iRequestingUser;
			if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
				dSessionID = 0;
				iEntityID = 0;
				iRequestingUser = -1;
			}
			SqlDataAdapter dataAdapter = new SqlDataAdapter();
			
			string commandString = "";
			// The two child deletes check ownership through column_definitions, so they must run
			// before the definition row is removed; in the reverse order they would find no owner
			// and delete nothing.
			string deleteCommandString = "delete columns where set_id=@set_id and exists (select 1 from column_definitions d where d.set_id=@set_id and d.entity_id=@entity)";
			string headerCommandString = "delete column_headers where set_id=@set_id and exists (select 1 from column_definitions d where d.set_id=@set_id and d.entity_id=@entity)";
			string folderCommandString = "delete column_definitions where set_id=@set_id and entity_id=@entity";
 
			SqlCommand cmdDelete = new SqlCommand(deleteCommandString, connection);
			int iRecordsChanged = 0;
			try
			{
				commandString = deleteCommandString;
				cmdDelete.Parameters.Add("@set_id",SqlDbType.Int);
				cmdDelete.Parameters["@set_id"].Value = iColumns;
				cmdDelete.Parameters.Add("@entity",SqlDbType.Int);
				cmdDelete.Parameters["@entity"].Value = iEntityID;
				dataAdapter.DeleteCommand = cmdDelete;
				dataAdapter.DeleteCommand.Connection = connection;
				dataAdapter.DeleteCommand.Connection.Open();
				iRecordsChanged = dataAdapter.DeleteCommand.ExecuteNonQuery();

				commandString = headerCommandString;
				dataAdapter.DeleteCommand = cmdDelete;
				// The same command is reused with new text, and @set_id and @entity carry over.
				dataAdapter.DeleteCommand.CommandText = commandString;
				dataAdapter.DeleteCommand.Connection = connection;
				if (dataAdapter.DeleteCommand.Connection.State != System.Data.ConnectionState.Open) {
					dataAdapter.DeleteCommand.Connection.Open();
				}
				iRecordsChanged += dataAdapter.DeleteCommand.ExecuteNonQuery();

				commandString = folderCommandString;
				dataAdapter.DeleteCommand = cmdDelete;
				dataAdapter.DeleteCommand.CommandText = commandString;
				dataAdapter.DeleteCommand.Connection = connection;
				if (dataAdapter.DeleteCommand.Connection.State != System.Data.ConnectionState.Open) {
					dataAdapter.DeleteCommand.Connection.Open();
				}
				// The definition row goes last; once it is gone, no later ownership check can
				// match this set id.
				iRecordsChanged += dataAdapter.DeleteCommand.ExecuteNonQuery();
				LogActivityNew(dSessionSet, ColumnsTableName, (int)TransactionType.Delete, connection);

				// Passing false makes the relationship method skip re-parenting and only delete
				// the set's link row; that method also closes the connection.
				DeleteFolderRelationship(iEntityID, iRequestingUser, iColumns, false, connection);

			}

			//end of try
			catch (SqlException se)
			{
				string strMessage = se.Message;
				LogEvent(dSessionSet, commandString, strMessage, "DeleteColumns", connection);
			} //end of catch
			catch (System.ArgumentException ae)
			{
				string strMessage = ae.Message;
				LogEvent(dSessionSet, commandString, strMessage, "DeleteColumns", connection);
			} //end of catch
			catch (Exception e)
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet, commandString, strMessage, "DeleteColumns", connection);
			} //end of catch
			finally
			{
				//always close your connection.
				connection.Close();
			}

			return iRecordsChanged;
		}

        /// <summary>
        /// Runs p_rpt.GetWorkingColumns to get the column rows of set iSetID as used by report
        /// iReportID for this session and run date. They are returned in a Columns table, shaped
        /// for the same grid as the output of GetColumns.
        /// </summary>
        public static DataSet GetReportColumns(DataSet dSessionSet, int iSetID, int iReportID, decimal runDate, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            string commandString = "p_rpt.GetWorkingColumns";

            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityID;
            cmdSelect.Parameters.Add("@report_id", SqlDbType.Int);
            cmdSelect.Parameters["@report_id"].Value = iReportID;
            cmdSelect.Parameters.Add("@session_id", SqlDbType.Decimal);
            cmdSelect.Parameters["@session_id"].Value = dSessionID;
            cmdSelect.Parameters.Add("@columns_id", SqlDbType.Int);
            cmdSelect.Parameters["@columns_id"].Value = iSetID;
            // The precision and scale of the run date are fixed at 38 and 15 rather than taken
            // from the value.
            cmdSelect.Parameters.Add("@runDate", SqlDbType.Decimal);
            cmdSelect.Parameters["@runDate"].Precision = 38;
            cmdSelect.Parameters["@runDate"].Scale = 15;
            cmdSelect.Parameters["@runDate"].Value = runDate;

            cmdSelect.CommandType = CommandType.StoredProcedure;
            // A timeout of 0 lets the procedure run with no time limit.
            cmdSelect.CommandTimeout = 0;

            dataAdapter.SelectCommand = cmdSelect;

            DataSet columnsDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {
                dataAdapter.Fill(columnsDataSet, ColumnsTableName);

                // hack to allow editing of dates on grid
                columnsDataSet.Tables[ColumnsTableName].Columns["start_date"].ReadOnly = false; ;
                // The same read-only reset as in GetColumns, so the two date columns can be edited
                // in the result.
                columnsDataSet.Tables[ColumnsTableName].Columns[ColumnsEndDate].ReadOnly = false; ;
            } //end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetReportColumns", connection);
            } //end of catch
            catch (System.ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetReportColumns", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetReportColumns", connection);
            } //end of catch
            finally {
                connection.Close();
            }
            return columnsDataSet;
        } //end of getReportColumns

        /// <summary>
        /// Reads the working copy of a set's definition row for this session, report iReportID and
        /// run date from workcolumn_definitions. It uses the same columns and aliases as
        /// GetColumnHeader, so code that reads that table can read this one. It never locks
        /// anything, and locked_by comes from the working row's own session.
        /// </summary>
        public static DataSet GetReportColumnHeader(DataSet dSessionSet, int iSetID, int iReportID, decimal runDate, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            string commandString = @"select c.entity_id,c.set_id,c.name,c.label,c.segment_mask,c.create_date," +
                @"ISNULL(u.username,' ') created_by, " +
                @"ISNULL(c.modify_date,'') modify_date, " +
                @"ISNULL(um.username,' ') modify_by," +
                @"c.is_public, " +
                @"ISNULL(uo.username,' ') owned_by," +
                @"c.inactive," +
                @"ISNULL(c.comment,'') comment," +
                @"ISNULL(c.unlock_code,'') unlock_code, " +
                @"ISNULL(c.font,'') font, " +
                @"c.forecolor,c.backcolor,c.number_format,c.decimals, " +
                @"c.edit_session, " +
                @"ISNULL(us.username,' ') locked_by," +
                @"c.use_default_font,c.display_code,c.uses_date_filter,c.display_mask," +
                @"ISNULL(c.last_used_date,'') last_used_date," + 
				@"range_include_hidden," +
				@"ISNULL(c.last_published_date,'') last_published_date " +
                @"from workcolumn_definitions c " +
                @"left join users u on c.created_by =u.user_id " +
                @"left join users um on c.modify_by=um.user_id " +
                @"left join users uo on c.owner=uo.user_id " +
                @"left join usersession s on c.session_id=s.session_id and c.entity_id=s.entity_id " +
                @"left join users us on us.user_id=s.user_id " +
                @"where c.entity_id=@entity_id";
            // All three keys are required, so working rows from other sessions, or from other runs
            // of the same report, never get mixed in.
            commandString += " and c.session_id=@session_id and c.report_id=@report_id and c.rundate=@run_date";

            // As in GetColumnHeader, a negative id lists every working set for the run, sorted by
            // name.
            if (iSetID >= 0) {
                commandString += " and c.set_id=@set_id";
            } //end of if the set ID is not new

            else {
                commandString += @" order by c.name";
            } //end of else the set ID is new


            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityID;
            cmdSelect.Parameters.Add("@session_id", SqlDbType.Decimal);
            cmdSelect.Parameters["@session_id"].Value = dSessionID;
            cmdSelect.Parameters.Add("@report_id", SqlDbType.Int);
            cmdSelect.Parameters["@report_id"].Value = iReportID;
            cmdSelect.Parameters.Add("@run_date", SqlDbType.Decimal);
            cmdSelect.Parameters["@run_date"].Value = runDate;

            if (iSetID >= 0) {
                cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
                cmdSelect.Parameters["@set_id"].Value = iSetID;
            } //end of if the set ID is not new

            if (iSetID >= 0) {

                cmdSelect.Parameters.Add("@sessionID", SqlDbType.Decimal);
                cmdSelect.Parameters["@sessionID"].Value = dSessionID;
            } //end of if the set ID is not new

            dataAdapter.SelectCommand = cmdSelect;

            DataSet tableHeaderDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {
                // If we are new info, just do the select
                dataAdapter.Fill(tableHeaderDataSet, ColumnsHeaderTableName);
                // Makes the same four columns writable as GetColumnHeader does.
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderSegmentMaskField].ReadOnly = false;
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderFontField].ReadOnly = false;
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderUnlockCodeField].ReadOnly = false;
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderCommentField].ReadOnly = false;
            } //end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetReportColumnHeader", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetReportColumnHeader", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetReportColumnHeader", connection);
            }
            finally {
                connection.Close();
            }
            return tableHeaderDataSet;
        } //end of getReportColumnHeader
        /// <summary>
        /// Reads the working header cells of one set for this session, report and run date into a
        /// Column_Headers table, ordered the same way as GetColumnHeaders.
        /// </summary>
        public static DataSet GetReportColumnHeaders(DataSet dSessionSet, int iSetID, int iReportID, decimal runDate, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }


            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            string commandString = "select set_id,header_row_num,column_num,col_span_start,col_span_end,label,head_font,forecolor,backcolor,justification,use_default_font,span_start_base,span_end_base,left_line_type,left_line_thickness,left_line_color,right_line_type,right_line_thickness,right_line_color,top_line_type,top_line_thickness,top_line_color,bottom_line_type,bottom_line_thickness,bottom_line_color from workcolumn_headers where set_id=@set_id";
            // All three keys must match in addition to set_id, as with the working definition
            // rows.
            commandString += " and session_id=@session_id and report_id=@report_id and rundate=@run_date";

            commandString += " order by header_row_num,column_num";

            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
            cmdSelect.Parameters["@set_id"].Value = iSetID;
            cmdSelect.Parameters.Add("@session_id", SqlDbType.Decimal);
            cmdSelect.Parameters["@session_id"].Value = dSessionID;
            cmdSelect.Parameters.Add("@report_id", SqlDbType.Int);
            cmdSelect.Parameters["@report_id"].Value = iReportID;
            cmdSelect.Parameters.Add("@run_date", SqlDbType.Decimal);
            cmdSelect.Parameters["@run_date"].Value = runDate;
            dataAdapter.SelectCommand = cmdSelect;

            DataSet tableHeaderDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {
                dataAdapter.Fill(tableHeaderDataSet, ColumnHeadersTableName);
            } //end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetReportColumnHeaders", connection);
            } //end of catch
            catch (System.ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetReportColumnHeaders", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetReportColumnHeaders", connection);
            } //end of catch
            finally {
                connection.Close();
            }
            return tableHeaderDataSet;
        } //end of getReportColumnHeaders

        /// <summary>
        /// Runs p_pln.GetWorkingInputColumns for set iSetID and input definition iInputID and
        /// returns the working column rows in a Columns table. It is the input-side counterpart of
        /// GetReportColumns, with the same run-date precision and unlimited timeout.
        /// </summary>
        public static DataSet GetInputColumns(DataSet dSessionSet, int iSetID, int iInputID, decimal runDate, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            string commandString = "p_pln.GetWorkingInputColumns";

            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityID;
            cmdSelect.Parameters.Add("@input_def_id", SqlDbType.Int);
            cmdSelect.Parameters["@input_def_id"].Value = iInputID;
            cmdSelect.Parameters.Add("@session_id", SqlDbType.Decimal);
            cmdSelect.Parameters["@session_id"].Value = dSessionID;
            cmdSelect.Parameters.Add("@columns_id", SqlDbType.Int);
            cmdSelect.Parameters["@columns_id"].Value = iSetID;
            cmdSelect.Parameters.Add("@runDate", SqlDbType.Decimal);
            cmdSelect.Parameters["@runDate"].Precision = 38;
            cmdSelect.Parameters["@runDate"].Scale = 15;
            cmdSelect.Parameters["@runDate"].Value = runDate;

            cmdSelect.CommandType = CommandType.StoredProcedure;
            cmdSelect.CommandTimeout = 0;

            dataAdapter.SelectCommand = cmdSelect;

            DataSet columnsDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {
                dataAdapter.Fill(columnsDataSet, ColumnsTableName);

                // hack to allow editing of dates on grid
                columnsDataSet.Tables[ColumnsTableName].Columns["start_date"].ReadOnly = false; ;
                // Makes the same two date columns writable as GetColumns does.
                columnsDataSet.Tables[ColumnsTableName].Columns[ColumnsEndDate].ReadOnly = false; ;
            } //end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetInputColumns", connection);
            } //end of catch
            catch (System.ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetInputColumns", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetInputColumns", connection);
            } //end of catch
            finally {
                connection.Close();
            }
            return columnsDataSet;
        } //end of getInputColumns

        /// <summary>
        /// Reads the working definition row for an input run from the same workcolumn_definitions
        /// table that GetReportColumnHeader uses, with iInputID placed in the report_id filter.
        /// Working rows for inputs and for reports are therefore told apart only by that id value.
        /// </summary>
        public static DataSet GetInputColumnHeader(DataSet dSessionSet, int iSetID, int iInputID, decimal runDate, SqlConnection connection) {

            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }

            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            string commandString = @"select c.entity_id,c.set_id,c.name,c.label,c.segment_mask,c.create_date," +
                @"ISNULL(u.username,' ') created_by, " +
                @"ISNULL(c.modify_date,'') modify_date, " +
                @"ISNULL(um.username,' ') modify_by," +
                @"c.is_public, " +
                @"ISNULL(uo.username,' ') owned_by," +
                @"c.inactive," +
                @"ISNULL(c.comment,'') comment," +
                @"ISNULL(c.unlock_code,'') unlock_code, " +
                @"ISNULL(c.font,'') font, " +
                @"c.forecolor,c.backcolor,c.number_format,c.decimals, " +
                @"c.edit_session, " +
                @"ISNULL(us.username,' ') locked_by," +
                @"c.use_default_font,c.display_code,c.uses_date_filter,c.display_mask," +
                @"ISNULL(c.last_used_date,'') last_used_date," +
                @"range_include_hidden," +
                @"ISNULL(c.last_published_date,'') last_published_date " +
                @"from workcolumn_definitions c " +
                @"left join users u on c.created_by =u.user_id " +
                @"left join users um on c.modify_by=um.user_id " +
                @"left join users uo on c.owner=uo.user_id " +
                @"left join usersession s on c.session_id=s.session_id and c.entity_id=s.entity_id " +
                @"left join users us on us.user_id=s.user_id " +
                @"where c.entity_id=@entity_id";
            commandString += " and c.session_id=@session_id and c.report_id=@report_id and c.rundate=@run_date";
            if (iSetID >= 0) {
                commandString += " and c.set_id=@set_id";
            } //end of if the set ID is not new

            else {
                commandString += @" order by c.name";
            } //end of else the set ID is new


            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@entity_id", SqlDbType.Int);
            cmdSelect.Parameters["@entity_id"].Value = iEntityID;
            cmdSelect.Parameters.Add("@session_id", SqlDbType.Decimal);
            cmdSelect.Parameters["@session_id"].Value = dSessionID;
            cmdSelect.Parameters.Add("@report_id", SqlDbType.Int);
            // The input id is matched against the report_id column.
            cmdSelect.Parameters["@report_id"].Value = iInputID;
            cmdSelect.Parameters.Add("@run_date", SqlDbType.Decimal);
            cmdSelect.Parameters["@run_date"].Value = runDate;

            if (iSetID >= 0) {
                cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
                cmdSelect.Parameters["@set_id"].Value = iSetID;
            } //end of if the set ID is not new

            if (iSetID >= 0) {

                cmdSelect.Parameters.Add("@sessionID", SqlDbType.Decimal);
                cmdSelect.Parameters["@sessionID"].Value = dSessionID;
            } //end of if the set ID is not new

            dataAdapter.SelectCommand = cmdSelect;

            DataSet tableHeaderDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {

                // If we are new info, just do the select
                dataAdapter.Fill(tableHeaderDataSet, ColumnsHeaderTableName);
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderSegmentMaskField].ReadOnly = false;
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderFontField].ReadOnly = false;
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderUnlockCodeField].ReadOnly = false;
                tableHeaderDataSet.Tables[ColumnsHeaderTableName].Columns[ColumnsHeaderCommentField].ReadOnly = false;

            } //end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetInputColumnHeader", connection);
            } //end of catch
            catch (ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetInputColumnHeader", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetInputColumnHeader", connection);
            }
            finally {
                connection.Close();
            }
            return tableHeaderDataSet;
        } //end of getInputColumnHeader
        /// <summary>
        /// Reads the working header cells for an input run from workcolumn_headers, matching
        /// iInputID against report_id exactly as GetReportColumnHeaders matches a report id.
        /// </summary>
        public static DataSet GetInputColumnHeaders(DataSet dSessionSet, int iSetID, int iInputID, decimal runDate, SqlConnection connection) {
            KeepAlive(dSessionSet, connection);

            decimal dSessionID;
            int iEntityID;
            int iRequestingUser;
            if (!ParseSessionSet(dSessionSet, out dSessionID, out iEntityID, out iRequestingUser)) {
                dSessionID = 0;
                iEntityID = 0;
                iRequestingUser = -1;
            }


            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            string commandString = "select set_id,header_row_num,column_num,col_span_start,col_span_end,label,head_font,forecolor,backcolor,justification,use_default_font,span_start_base,span_end_base,left_line_type,left_line_thickness,left_line_color,right_line_type,right_line_thickness,right_line_color,top_line_type,top_line_thickness,top_line_color,bottom_line_type,bottom_line_thickness,bottom_line_color from workcolumn_headers where set_id=@set_id";
            commandString += " and session_id=@session_id and report_id=@report_id and rundate=@run_date";

            commandString += " order by header_row_num,column_num";

            SqlCommand cmdSelect = new SqlCommand(commandString, connection);
            cmdSelect.Parameters.Add("@set_id", SqlDbType.Int);
            cmdSelect.Parameters["@set_id"].Value = iSetID;
            cmdSelect.Parameters.Add("@session_id", SqlDbType.Decimal);
            cmdSelect.Parameters["@session_id"].Value = dSessionID;
            cmdSelect.Parameters.Add("@report_id", SqlDbType.Int);
            cmdSelect.Parameters["@report_id"].Value = iInputID;
            cmdSelect.Parameters.Add("@run_date", SqlDbType.Decimal);
            cmdSelect.Parameters["@run_date"].Value = runDate;
            dataAdapter.SelectCommand = cmdSelect;

            DataSet tableHeaderDataSet = new DataSet();

            // Populate the DataSet by running the DataAdapter's Fill
            // method, passing in the DataSet and name for the table.
            // The Fill method loads the data from the data source into 
            // an extracted sub-set of the data that matches the specified criteria.

            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try {
                dataAdapter.Fill(tableHeaderDataSet, ColumnHeadersTableName);
            } //end of try
            catch (SqlException se) {
                string strMessage = se.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetInputColumnHeaders", connection);
            } //end of catch
            catch (System.ArgumentException ae) {
                string strMessage = ae.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetInputColumnHeaders", connection);
            } //end of catch
            catch (Exception e) {
                string strMessage = e.Message;
                LogEvent(dSessionSet, commandString, strMessage, "GetInputColumnHeaders", connection);
            } //end of catch
            finally {
                connection.Close();
            }
            return tableHeaderDataSet;
        } //end of getInputColumnHeaders
	} //end of ColumnsDataAdapter
} //end of namespace DalsaNex
