/*
 * Reads and writes line sets in a SQL Server database through static methods. Each method takes
 * the caller's session DataSet and a SqlConnection. A line set is one line_definitions row plus
 * its rows in lines, line_calcs and line_attributes. GetLines merges all three into one DataSet,
 * and UpdateLines later deletes and rewrites them before UpdateLineCalcs and UpdateLineAttributes
 * insert the other two tables. Folder methods keep line_folder_master and linefolders in step, and
 * header methods take and release an edit lock held in edit_session. Working-line methods read and
 * store per-session, per-run copies, and most methods log database failures through LogEvent
 * instead of rethrowing them.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Services;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
namespace DalsaNex
{
	/// <summary>
	/// Includes both DataAdapter and Data Supply functionality
	/// </summary>
	public sealed class LinesDataAdapter : GarvizaDataAdapter
	{
		/// <summary>
		/// Parent id that marks the top of the folder tree. InsertFolderRelationship moves any link
		/// whose parent folder no longer exists to this value. The folder methods also start their
		/// return value at it, so -1 comes back whenever nothing was found or created.
		/// </summary>
		private const int TREE_ROOT_ID = -1;
        private const string LinesTreeTableName = "LinesTreeData";
        private const string ValidateTableName = "Validate";
        /// <summary>
        /// DataTable names given to Fill results. When GetLines and both of its nested reads
        /// succeed, the merged DataSet holds its tables in the order Lines, line_calcs,
        /// line_attributes. UpdateLines, UpdateLineCalcs and UpdateLineAttributes compare
        /// Tables[0], Tables[1] and Tables[2] against these names, so renaming one breaks that
        /// pairing and the update quietly returns 0.
        /// </summary>
        private const string LinesTableName = "Lines";
        private const string LineCalcsTableName = "line_calcs";
        private const string LineAttributesTableName= "line_attributes";
        private const string LinesHeaderTableName = "LinesHeader";

        /// <summary>
        /// Column names read from the DataRows that callers send back. Each must match a column of
        /// the Lines table that GetLines returns, because the update methods index rows by these
        /// strings. Indexing a row by a missing name throws ArgumentException inside the per-row
        /// try, which aborts that row.
        /// </summary>
        private const string LinesSetIDField = "set_id";
        private const string LinesSegment0Field = "segment_id0";
        private const string LinesSegment1Field = "segment_id1";
        private const string LinesSegment2Field = "segment_id2";
        private const string LinesSegment3Field = "segment_id3";
        private const string LinesSegment4Field = "segment_id4";
        private const string LinesSegment5Field = "segment_id5";
        private const string LinesSegment6Field = "segment_id6";
        private const string LinesSegment7Field = "segment_id7";
        private const string LinesSegment8Field = "segment_id8";
        private const string LinesSegment9Field = "segment_id9";
        private const string LinesBookCodeField = "book_code";
        private const string LinesYearField = "year";
        private const string LinesPeriodField = "period";
        private const string LinesSequenceField = "sequence";
        private const string LinesCodeField = "code";
        private const string LinesLabelField = "label";
        private const string LinesHeightField = "height";
        private const string LinesSuppressField = "suppress";
        private const string LinesNumberFormatField = "number_format";
        private const string LinesFontField = "row_font";
        private const string LinesForecolorField = "forecolor";
        private const string LinesBackcolorField = "backcolor";
        private const string LinesJustificationField = "justification";
        private const string LinesTopUnderlineTypeField = "top_underline_type";
        private const string LinesTopUnderlineColorField = "top_underline_color";
        private const string LinesBottomUnderlineTypeField = "bottom_underline_type";
        private const string LinesBottomUnderlineColorField = "bottom_underline_color";
        private const string LinesCustomUnderlineField = "custom_underline";
        private const string LinesSpanField = "span";
        private const string LinesPageBreakField = "page_break";
        private const string LinesSuppressWithField = "suppress_with";
        private const string LinesUseBeginningBalanceField = "use_beginning_balance";
        private const string LinesBaseRowField = "base_row";
        private const string LinesBaseRowCodeField = "base_row_code";
        private const string LinesUnderlinePositionField = "underline_position";
        private const string LinesIndentField = "indent";
        private const string LinesSuppressOnChartField = "suppress_on_chart";
        private const string LinesExpandFormatCustomField = "expand_format_custom";
        private const string LinesExpandHeightField = "expand_height";
        private const string LinesExpandSuppressField = "expand_suppress";
        private const string LinesExpandFontField = "expand_font";
        private const string LinesExpandForecolorField = "expand_forecolor";
        private const string LinesExpandBackcolorField = "expand_backcolor";
        private const string LinesExpandJustificationField = "expand_justification";
        private const string LinesExpandTopUnderlineTypeField = "expand_top_underline_type";
        private const string LinesExpandTopUnderlineColorField = "expand_top_underline_color";
        private const string LinesExpandBottomUnderlineTypeField = "expand_bottom_underline_type";
        private const string LinesExpandBottomUnderlineColorField = "expand_bottom_underline_color";
        private const string LinesExpandNumberFormatField = "expand_number_format";
        private const string LinesExpandDecimalsField = "expand_decimals";
        private const string LinesExpandUnderlinePositionField = "expand_underline_position";
        private const string LinesExpandIndentField = "expand_indent";
        private const string LinesExpandSuppressOnChartField = "expand_suppress_on_chart";
        private const string LinesSegMaskField = "seg_mask";
        private const string LinesNoDrilldownField = "no_drilldown";
        private const string LinesSortField = "sort";
        private const string LinesTopUnderlineStyle = "top_underline_style";
        private const string LinesBottomUnderlineStyle = "bottom_underline_style";
        private const string LinesExpandTopUnderlineStyle = "expand_top_underline_style";
        private const string LinesExpandBottomUnderlineStyle = "expand_bottom_underline_style";
        private const string LinesExpandSort = "expand_sort";
        private const string LinesExpandSegsField = "expand_segs";
        private const string LinesSuppressUnderlineField = "suppress_underline";
        private const string LinesCustomExpandSegsField = "custom_expand_segs";
        private const string LinesSuppressUnderlineWhenZeroField = "suppress_underline_when_zero";
        private const string LinesRoundingField = "rounding";
        private const string LinesLookupField = "lookup_val";
        private const string LinesDetailTypeField = "detail_type";
        private const string LinesDetailExpandField = "detail_expand";
        private const string LinesReadOnlyInputField = "read_only_input";
        private const string LinesSuppressOnDetailField = "suppress_on_detail";
        private const string LinesShowDetailField = "show_detail";
        private const string LinesExpandDetailTypeField = "expand_detail_type";
        private const string LinesAttributeFilterTypeField = "attribute_filter_type";
        private const string LinesAttributeFilterFieldField = "attribute_filter_field";
        private const string LinesAttributeStartField = "attribute_start";
        private const string LinesAttributeEndField = "attribute_end";
        private const string LinesNoValueColumnsField = "no_value_columns";
        private const string LinesAttributeLink = "attribute_link";
        private const string LinesAttributeSequenceField = "filter_sequence";
        private const string LinesForceShowOnDetail = "force_show_on_detail";
        private const string LinesOverlineTypeField = "overline_type";
        private const string LinesCustomOverlineField = "custom_overline";
        private const string LinesReverseSignField = "reverse_sign";
        private const string LinesCommentField = "comment";
        private const string LinesInactiveField = "inactive";
        private const string LinesRowTypeField = "row_type";
        private const string LinesBalTypeField = "bal_type";
        private const string LinesFormulaField = "line_formula";
        private const string LinesDecimalsField = "decimals";
        private const string LinesUseBasePeriod = "uses_base_period";
        private const string LinesUseBaseYear = "uses_base_year";
        private const string LinesExpand = "expand";
        private const string LinesExpandLevels = "levels";
        private const string LinesUseDefaultFontField = "use_default_font";
        private const string LinesOriginalSequenceField = "seq";

        /// <summary>
        /// Column names of the LinesHeader table filled by GetLinesHeader. UpdateLineHeader reads
        /// each row through these names. GetLinesHeader also clears ReadOnly on the mask, font,
        /// unlock code and comment columns using the same names.
        /// </summary>
        private const string LinesHeaderNameField = "name";
        private const string LinesHeaderLabelField = "label";
        private const string LinesHeaderSegmentMaskField = "segment_mask";
        private const string LinesHeaderFontField = "font";        
        private const string LinesHeaderUnlockCodeField = "unlock_code";
        private const string LinesHeaderCommentField = "comment";
        private const string LinesHeaderForecolorField = "forecolor";
        private const string LinesHeaderBackcolorField = "backcolor";
        private const string LinesHeaderNumberFormatField = "number_format";
        private const string LinesHeaderDecimalsField = "decimals";
        private const string LinesHeaderUseDefaultFontField = "use_default_font";
        private const string LinesHeaderEditSessionField = "edit_session";
        private const string LinesHeaderDisplayCodeField = "display_code";
        private const string LinesHeaderDisplayMaskField = "display_mask";
        private const string LinesHeaderUsesDateFilterField = "uses_date_filter";
        private const string LinesHeaderAssetRowField = "asset_row";
        private const string LinesHeaderLiabExpRowField = "liabexp_row";
        private const string LinesHeaderAdjustmentRowField = "adjustment_row";
        private const string LinesHeaderAdjustLimitField = "adjust_limit";
        private const string LinesHeaderRangeIncludeHiddenField = "range_include_hidden";
        private const string LinesHeaderRangeShowBalancingIndicator = "show_balancing_indicator";
        private const string LinesHeaderExpandSegmentsField = "expand_segments";
        private const string LinesHeaderExpandSegmentLabelsField = "expand_segment_label";


        /// <summary>
        /// Name of the table that WhereUsed fills from the stored procedure's result.
        /// </summary>
        private const string LinesWhereUsedTableName = "where_used";

        /// <summary>
        /// Column names of line_calcs rows. UpdateLineCalcs reads them from the second table of the
        /// DataSet. The comment name also serves UpdateLineAttributes, whose rows carry a column
        /// with the same text.
        /// </summary>
        private const string LineCalcsLineSequenceField = "line_sequence";
        private const string LineCalcsCalcSequenceField = "calc_sequence";
        private const string LineCalcsColumnCodeField = "column_code";
        private const string LineCalcsFormulaField = "formula";
        private const string LineCalcsCommentField = "comment";

		/// <summary>
		/// The private constructor keeps the class from being instantiated. Every member is static
		/// and receives its connection and session set as arguments, so no state is kept between
		/// calls.
		/// </summary>
		private LinesDataAdapter()
		{
		}
        /// <summary>
        /// Runs p_base.WhereUsed for one line set and returns its result sets under where_used. It
        /// passes the entity and user taken from the session set, the line set type and the
        /// caller's role. If ParseSessionSet fails, the call still goes ahead with entity 0 and
        /// user -1. Any error is logged, and an empty DataSet is returned in its place.
        /// </summary>
        public static DataSet WhereUsed(DataSet dSessionSet, int iSetID,int iRole, SqlConnection connection)
        {

            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            // ParseSessionSet yields the session id, entity and user. When it fails, these
            // fallbacks are used, so the query runs scoped to entity 0 instead of being skipped.
            if (!ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }


            SqlDataAdapter adapter = new SqlDataAdapter();

            string cmd = "";
            cmd = "p_base.WhereUsed";
           
            SqlCommand whereUsedCommand = new SqlCommand(cmd, connection);
            whereUsedCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            whereUsedCommand.Parameters["@entity_id"].Value = iEntity;
            whereUsedCommand.Parameters.Add("@lookup", SqlDbType.Int);
            whereUsedCommand.Parameters["@lookup"].Value = iSetID;
            whereUsedCommand.Parameters.Add("@setType", SqlDbType.Int);
            // SET_TYPE.LINE tells the shared procedure that the lookup id names a line set and not
            // another kind of set.
            whereUsedCommand.Parameters["@setType"].Value = (int)SET_TYPE.LINE;
            whereUsedCommand.Parameters.Add("@user_id", SqlDbType.Int);
            whereUsedCommand.Parameters["@user_id"].Value = iUserID;
            whereUsedCommand.Parameters.Add("@role_id", SqlDbType.Int);
            whereUsedCommand.Parameters["@role_id"].Value = iRole;
            // CommandType only has to be set before execution, so setting it after the parameters
            // makes no difference.
            whereUsedCommand.CommandType = CommandType.StoredProcedure;

            adapter.SelectCommand = whereUsedCommand;
            DataSet dSet = new DataSet();

            // AddWithKey copies key and constraint information from the result schema into the new
            // table. Row lookups by key and the Merge in GetLines then have a primary key to work
            // with wherever the result exposes one.
            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                // A procedure that returns several result sets fills where_used, where_used1 and
                // so on, all in dSet.
                adapter.Fill(dSet, LinesWhereUsedTableName);

            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "WhereUsed", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "WhereUsed", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "WhereUsed", connection);
            }
            finally
            {
                // This close runs even after a logged failure. Close on a connection that is
                // already closed does not throw, so the repeated closes in nested and outer
                // finally blocks across this class need no guard.
                connection.Close();
            }

            return dSet;
        }



        /// <summary>
        /// Builds a dynamic SELECT over line_calcs for one set. It returns the stored segment ids
        /// plus, for each of the first iNumSegments segments, the code that id resolves to. Ids are
        /// looked up in a union of the segment table and raw_tree_summary, so an id can name either
        /// an item or a summary node. Ids matching neither come back as the empty string. The
        /// result table is named line_calcs.
        /// </summary>
        public static DataSet GetLineCalcs(DataSet dSessionSet, int iSetID, int iNumSegments, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }


            SqlDataAdapter adapter = new SqlDataAdapter();

            // The fixed part always lists c.seg00 to c.seg10, the stored ids, before any code
            // columns are appended by the loop. UpdateLineCalcs later reads exactly these eleven
            // columns back.
            string cmd = "select set_id,line_sequence,calc_sequence,column_code,formula,c.comment,c.seg00,c.seg01,c.seg02,c.seg03,c.seg04,c.seg05,c.seg06,c.seg07,c.seg08,c.seg09,c.seg10";
            string segnum;
            // Segment numbers are zero-padded to two digits: n=3 gives alias s03 and column
            // seg03_id, and n=10 gives s10 and seg10_id. With iNumSegments 0, only the fixed
            // columns are returned and no joins are added.
            for (int n = 0; n < iNumSegments; n++)
            {
                cmd = cmd + ",";
                segnum = "";
                if (n < 10)
                {
                    segnum = "0";
                }
                cmd = cmd + "ISNULL(s" + segnum + n.ToString() + ".code,'') seg" + segnum + n.ToString() + "_id";
            }
            cmd = cmd + " from line_calcs c ";

            for (int n = 0; n < iNumSegments; n++)
            {
                segnum = "";
                if (n < 10)
                {
                    segnum = "0";
                }
                // Each segment gets its own derived table, aliased sNN and joined on the calc's
                // segNN column. The segment number in the raw_tree_summary filter is concatenated
                // into the text, while entity_id is bound as a parameter in both halves of the
                // union.
                cmd = cmd + " left join (select entity_id, item_id,code,label from segment" + segnum + n.ToString() + " where entity_id=@entity_id " +
                    " union all select entity_id,parent_id,code,label from raw_tree_summary where entity_id=@entity_id and segment_id=" + n.ToString() + ")";
                cmd = cmd + " s" + segnum + n.ToString() + " on s" + segnum + n.ToString() + ".item_id=c.seg" + segnum + n.ToString();

            }
            // Ordering by line, then by calc sequence, keeps each line's calculations together and
            // in their order.
            cmd = cmd + " where set_id=@set_id order by line_sequence,calc_sequence";


            // Only @set_id and @entity_id are parameters. The rest of the text comes from loop
            // counters, so iNumSegments decides the shape of the query. It has to stay within the
            // segNN columns and segmentNN tables that exist, 0 to 10 here.
            SqlCommand getLineCalcsCommand = new SqlCommand(cmd, connection);
            getLineCalcsCommand.Parameters.Add("@set_id", SqlDbType.Int);
            getLineCalcsCommand.Parameters["@set_id"].Value = iSetID;
            getLineCalcsCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getLineCalcsCommand.Parameters["@entity_id"].Value = iEntity;

            adapter.SelectCommand = getLineCalcsCommand;
            DataSet dSet = new DataSet();

            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                // Fill opens the closed connection, runs the query and closes it again. The
                // finally below still closes the connection in case it was already open on entry.
                adapter.Fill(dSet, LineCalcsTableName);

            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLineCalcs", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLineCalcs", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLineCalcs", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;

        }
        /// <summary>
        /// Returns every column of line_attributes for one set, ordered by attribute_link and then
        /// filter_sequence, so each line's filters come out together and in order. No entity filter
        /// is applied; the set id alone selects the rows.
        /// </summary>
        public static DataSet GetLineAttributes(DataSet dSessionSet, int iSetID, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }


            SqlDataAdapter adapter = new SqlDataAdapter();

            // select * means the columns follow the table definition. UpdateLineAttributes reads
            // attribute_link, filter_sequence, the filter type and field, start, end and comment
            // back from these rows.
            string cmd = "select * from line_attributes ";

            cmd = cmd + " where set_id=@set_id order by attribute_link,filter_sequence";


            SqlCommand getLineAttributesCommand = new SqlCommand(cmd, connection);
            getLineAttributesCommand.Parameters.Add("@set_id", SqlDbType.Int);
            getLineAttributesCommand.Parameters["@set_id"].Value = iSetID;

            adapter.SelectCommand = getLineAttributesCommand;
            DataSet dSet = new DataSet();

            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                adapter.Fill(dSet, LineAttributesTableName);

            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLineAttributes", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLineAttributes", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLineAttributes", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;

        }
        /// <summary>
        /// Loads a full line set into one DataSet: the lines rows with each segment id's code, then
        /// the line_calcs and line_attributes rows merged in. The lines query joins each segment to
        /// the union of its segment table and raw_tree_summary, as GetLineCalcs does. It also joins
        /// transaction_attr to name the attribute filter field. The DataSet returned here is the
        /// one UpdateLines expects back.
        /// </summary>
        public static DataSet GetLines(DataSet dSessionSet, int iSetID, int iNumSegments, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }


            SqlDataAdapter adapter = new SqlDataAdapter();

            string segnum = "";
            string cmd = "select l.set_id,";
            // Each segment adds its id column and a segment_codeNN alias, then a comma so the
            // fixed list can follow directly. iNumSegments 3 yields l.segment_id00 with
            // segment_code00 through l.segment_id02 with segment_code02.
            for (int n = 0; n < iNumSegments; n++)
            {
                segnum = "";
                if (n < 10)
                {
                    segnum = "0";
                }
                cmd = cmd + "l.segment_id" + segnum + n.ToString();
                cmd = cmd + ",ISNULL(s" + segnum + n.ToString() + ".code,'') segment_code" + segnum + n.ToString();
                cmd = cmd + ",";
            }
            // The fixed columns follow the segment pairs. The field constants at the top name the
            // ones that UpdateLines and StoreWorkingLines read back from each row.
            cmd = cmd + "l.book_code, l.year,l.period,l.sequence,l.code,l.label, l.height,l.suppress,l.number_format,l.row_font,";
            cmd = cmd + "l.forecolor,l.backcolor,l.justification,l.top_underline_type,l.custom_underline,l.overline_type,l.custom_overline,l.reverse_sign, l.comment, l.inactive,l.row_type,l.bal_type,l.decimals,l.uses_base_period,l.uses_base_year,l.line_formula,l.expand,l.levels,l.top_underline_color,l.use_default_font,l.span,l.page_break,l.use_beginning_balance,l.suppress_with,l.base_row,l.base_row_code,l.base_row_code,l.underline_position, ";
            cmd = cmd + "l.bottom_underline_type,l.bottom_underline_color,l.indent,l.suppress_on_chart,l.expand_format_custom,l.expand_height,l.expand_suppress,l.expand_font,l.expand_forecolor,l.expand_backcolor,l.expand_justification,l.expand_top_underline_type,l.expand_number_format,l.expand_decimals,l.expand_top_underline_color,l.expand_underline_position,l.expand_indent,l.expand_suppress_on_chart,l.expand_bottom_underline_type,l.expand_bottom_underline_color,l.seg_mask,l.no_drilldown,l.sort, ";
            cmd = cmd + "l.top_underline_style,l.bottom_underline_style,l.expand_top_underline_style,l.expand_bottom_underline_style,l.expand_sort,l.expand_segs,l.suppress_underline,l.custom_expand_segs,l.lookup_val,l.detail_type,l.detail_expand,l.read_only_input,l.sequence seq,l.suppress_on_detail,";
            cmd = cmd + "l.show_detail,l.expand_detail_type,l.attribute_filter_type,l.attribute_filter_field, l.attribute_start, l.attribute_end,l.no_value_columns,l.attribute_link,isnull(ta.name,'') filter_field_name ,l.force_show_on_detail,l.suppress_underline_when_zero,l.rounding ";
            // Starting from line_definitions ties the lines to an entity through their definition
            // row, which the WHERE clause then filters.
            cmd = cmd + " from line_definitions d inner join lines l on l.set_id=d.set_id ";
            // The transaction_attr derived table is limited to attr_type 0 and joined by col_num
            // to the line's attribute_filter_field. filter_field_name is therefore that attribute
            // column's name, or the empty string when nothing matches.
            cmd = cmd + " left join (select entity_id,4 attr_col,col_num,name from transaction_attr where entity_id=@entity_id and attr_type=0) ta on ta.entity_id=d.entity_id and ta.col_num=l.attribute_filter_field ";
            for (int n = 0; n < iNumSegments; n++)
            {
                segnum = "";
                if (n < 10)
                {
                    segnum = "0";
                }
                cmd = cmd + " left join (select entity_id, item_id,code,label from segment" + segnum + n.ToString() + " where entity_id=@entity_id " +
                    " union all select entity_id,parent_id,code,label from raw_tree_summary where entity_id=@entity_id and segment_id=" + n.ToString() + ")";
                // Unlike GetLineCalcs, each segment join here also matches entity_id against the
                // definition row.
                cmd = cmd + " s" + segnum + n.ToString() + " on s" + segnum + n.ToString() + ".item_id=l.segment_id" + segnum + n.ToString() + " and s" + segnum + n.ToString() + ".entity_id=d.entity_id";
            }
            // Filtering on the definition's entity_id means a set id that belongs to another
            // entity returns no rows.
            cmd = cmd + " where d.entity_id=@entity_id and d.set_id=@set_id";
            cmd = cmd + " order by sequence";

            SqlCommand getLinesCommand = new SqlCommand(cmd, connection);
            getLinesCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getLinesCommand.Parameters["@entity_id"].Value = iEntity;
            getLinesCommand.Parameters.Add("@set_id", SqlDbType.Int);
            getLinesCommand.Parameters["@set_id"].Value = iSetID;


            adapter.SelectCommand = getLinesCommand;
            DataSet dSet = new DataSet();

            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                // The first table of the DataSet is Lines; the merges below append the other two
                // after it.
                adapter.Fill(dSet, LinesTableName);

                // The nested reads run inside this try. Each one closes the connection in its own
                // finally, and Fill reopens the connection as needed, so no extra connection
                // handling is needed between the calls. A nested failure is logged by that method
                // and returns an empty DataSet, which merges in as nothing.
                DataSet dCalcSet = GetLineCalcs(dSessionSet, iSetID, iNumSegments, connection);
                
                dSet.Merge(dCalcSet);

                DataSet dLineAttrSet = GetLineAttributes(dSessionSet, iSetID, connection);

                dSet.Merge(dLineAttrSet);


            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLines", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLines", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLines", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;

        }

        /// <summary>
        /// Asks p_base.GetExpandedLineSetSQL for the expanded rows of one line set and returns them
        /// as the Lines table. The session id and user are passed along with the line mask. No
        /// segment-code joins or merged calcs are added on the client side.
        /// </summary>
        public static DataSet GetExpandedLines(DataSet dSessionSet, int iSetID, int iNumSegments, string strLineMask, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }


            SqlDataAdapter adapter = new SqlDataAdapter();

            string cmd = "p_base.GetExpandedLineSetSQL";



            SqlCommand getLinesCommand = new SqlCommand(cmd, connection);
            getLinesCommand.CommandType = CommandType.StoredProcedure;
            getLinesCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getLinesCommand.Parameters["@entity_id"].Value = iEntity;
            getLinesCommand.Parameters.Add("@line_id", SqlDbType.Int);
            getLinesCommand.Parameters["@line_id"].Value = iSetID;
            getLinesCommand.Parameters.Add("@user_id", SqlDbType.Int);
            getLinesCommand.Parameters["@user_id"].Value = iUserID;
            getLinesCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
            getLinesCommand.Parameters["@session_id"].Value = dSession;
            // The mask is declared as NVarChar(11), so a longer mask reaches the server cut to its
            // first 11 characters.
            getLinesCommand.Parameters.Add("@line_seg_mask", SqlDbType.NVarChar, 11);
            getLinesCommand.Parameters["@line_seg_mask"].Value = strLineMask;

            adapter.SelectCommand = getLinesCommand;
            DataSet dSet = new DataSet();


            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                adapter.Fill(dSet, LinesTableName);

            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLines", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLines", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "GetLines", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;
        }




        public static DataSet GetWorkingLines(DataSet dSessionSet, int iReportID, int iSetID,int iScenario, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iReverse, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }


            SqlDataAdapter adapter = new SqlDataAdapter();

            string cmd = "p_rpt.GetWorkingLines";


            SqlCommand getLinesCommand = new SqlCommand(cmd, connection);
            getLinesCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getLinesCommand.Parameters["@entity_id"].Value = iEntity;
            getLinesCommand.Parameters.Add("@report_id", SqlDbType.Int);
            getLinesCommand.Parameters["@report_id"].Value = iReportID;
            getLinesCommand.Parameters.Add("@session", SqlDbType.Decimal);
            getLinesCommand.Parameters["@session"].Value = dSession;
            getLinesCommand.Parameters.Add("@user_id", SqlDbType.Int);
            getLinesCommand.Parameters["@user_id"].Value = iUserID;
            // @lines carries the line set id, and @session passes the decimal session id from the
            // session set.
            getLinesCommand.Parameters.Add("@lines", SqlDbType.Int);
            getLinesCommand.Parameters["@lines"].Value = iSetID;
            getLinesCommand.Parameters.Add("@scenario", SqlDbType.Int);
            getLinesCommand.Parameters["@scenario"].Value = iScenario;
            getLinesCommand.Parameters.Add("@seg0_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg0_id"].Value = iPrompt0;
            getLinesCommand.Parameters.Add("@seg1_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg1_id"].Value = iPrompt1;
            getLinesCommand.Parameters.Add("@seg2_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg2_id"].Value = iPrompt2;
            getLinesCommand.Parameters.Add("@seg3_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg3_id"].Value = iPrompt3;
            getLinesCommand.Parameters.Add("@seg4_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg4_id"].Value = iPrompt4;
            getLinesCommand.Parameters.Add("@seg5_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg5_id"].Value = iPrompt5;
            getLinesCommand.Parameters.Add("@seg6_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg6_id"].Value = iPrompt6;
            getLinesCommand.Parameters.Add("@seg7_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg7_id"].Value = iPrompt7;
            getLinesCommand.Parameters.Add("@seg8_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg8_id"].Value = iPrompt8;
            getLinesCommand.Parameters.Add("@seg9_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg9_id"].Value = iPrompt9;
            getLinesCommand.Parameters.Add("@seg10_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg10_id"].Value = iPrompt10;
            getLinesCommand.Parameters.Add("@reverse", SqlDbType.Int);
            getLinesCommand.Parameters["@reverse"].Value = iReverse;
            getLinesCommand.CommandType = CommandType.StoredProcedure;
			// A CommandTimeout of 0 removes the client time limit, so a long procedure run blocks
			// the caller until the server finishes.
			getLinesCommand.CommandTimeout = 0;
            adapter.SelectCommand = getLinesCommand;
            DataSet dSet = new DataSet();

            
            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                adapter.Fill(dSet, LinesTableName);
			}
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "GetWorkingLines", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "GetWorkingLines", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "GetWorkingLines", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;
        }


        /// <summary>
        /// Clears the edit lock on one line set, but only where edit_session equals this caller's
        /// session. A lock held by another session is left alone, and the call then returns 0 rows.
        /// A negative set id returns 0 before KeepAlive or any database work. Otherwise the result
        /// is the number of definition rows unlocked.
        /// </summary>
        public static int ReleaseLock(DataSet dSessionSet, int iSetID, SqlConnection connection)
        {
            int iRows = 0;

            if (iSetID < 0)
                return iRows;


            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;

            if (!ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            // Setting edit_session back to 0 is exactly the state that GetLinesHeader's lock
            // statement tests for before it claims the row.
            string cmd = "update line_definitions set edit_session=0 where set_id=@set_id and edit_session=@sessionID";
            SqlDataAdapter adapter = new SqlDataAdapter();
            SqlCommand unlockCommand = new SqlCommand(cmd, connection);

            try
            {
                unlockCommand.Parameters.Add("@set_id", SqlDbType.Int);
                unlockCommand.Parameters["@set_id"].Value = iSetID;
                unlockCommand.Parameters.Add("@sessionID", SqlDbType.Decimal);
                unlockCommand.Parameters["@sessionID"].Value = dSession;
                
                adapter.UpdateCommand = unlockCommand;
                adapter.UpdateCommand.Connection = connection;
                // The connection is opened explicitly because ExecuteNonQuery, unlike Fill, needs
                // an open connection and does not open one itself.
                adapter.UpdateCommand.Connection.Open();
                iRows += adapter.UpdateCommand.ExecuteNonQuery();


            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "ReleaseLineLock", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "ReleaseLineLock", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "ReleaseLineLock", connection);
            }
            finally
            {
                connection.Close();
            }
            return iRows;

        }

        /// <summary>
        /// Returns header rows from line_definitions with user names resolved for the creator,
        /// modifier and owner, and for the session holding the edit lock. A set id of 0 or more
        /// returns that set only; a negative id returns all sets of the entity ordered by name.
        /// When bLock is true and one set is requested, the lock is attempted first. The same
        /// command then runs the SELECT, so locked_by shows who holds the lock after that attempt.
        /// </summary>
        public static DataSet GetLinesHeader(DataSet dSessionSet, int iSetID, bool bLock, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }
            SqlDataAdapter headerAdapter = new SqlDataAdapter();

            // ISNULL turns missing user names into a single space and missing text into the empty
            // string, so callers get non-null strings. For date columns, ISNULL keeps the date
            // type, so the empty string converts to the server's base date instead.
            string strHeaderCommand = "select l.entity_id,l.set_id,l.name,l.label,l.segment_mask,l.create_date,ISNULL(u.username,' ') created_by, ISNULL(l.modify_date,'') modify_date, ISNULL(um.username,' ') modify_by,l.is_public, ISNULL(uo.username,' ') owned_by,l.inactive,ISNULL(l.comment,'') comment,ISNULL(l.unlock_code,'') unlock_code, ISNULL(l.font,'') font, l.forecolor,l.backcolor,l.number_format,l.decimals, l.edit_session, ISNULL(us.username,' ') locked_by,l.use_default_font,l.display_code,l.uses_date_filter,l.display_mask,ISNULL(l.last_used_date,'') last_used_date, asset_row,liabexp_row, adjustment_row, adjust_limit,range_include_hidden,show_balancing_indicator,ISNULL(l.last_published_date,'') last_published_date,expand_segments,expand_segment_label";
            // usersession links edit_session to a session row of the same entity, and that
            // session's user becomes locked_by. An edit_session with no matching session row
            // yields a single space.
            strHeaderCommand = strHeaderCommand + " from line_definitions l left join users u on l.created_by =u.user_id left join users um on l.modify_by=um.user_id left join users uo on l.owner=uo.user_id left join usersession s on l.edit_session=s.session_id and l.entity_id=s.entity_id left join users us on us.user_id=s.user_id where l.entity_id=@entity_id";
            // ORDER BY is appended only in the all-sets case. The single-set case ends with the
            // set filter instead, since both suffixes cannot follow the WHERE together.
            if (iSetID >= 0)
                strHeaderCommand += " and l.set_id=@set_id";
            else
                strHeaderCommand += " order by l.name";

            // The lock succeeds only while edit_session is 0, so the conditional UPDATE lets one
            // session claim the row. A later claimant's update affects no rows. Its return value
            // is discarded, so the outcome shows only in the locked_by column of the result.
            string strLockCommand = "update line_definitions set edit_session=@sessionID where set_id=@set_id and entity_id=@entity_id and edit_session=0";
            // One command object serves both statements. It is created with the lock text and
            // these parameters, and its CommandText is swapped for the SELECT before Fill, so the
            // SELECT runs with the same parameter collection.
            SqlCommand getHeaderCommand = new SqlCommand(strLockCommand, connection);
            getHeaderCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getHeaderCommand.Parameters["@entity_id"].Value = iEntity;
            if (iSetID >= 0)
            {
                getHeaderCommand.Parameters.Add("@set_id", SqlDbType.Int);
                getHeaderCommand.Parameters["@set_id"].Value = iSetID;
            }
            // @sessionID is used only by the lock statement, but it stays attached when the SELECT
            // runs on the same command.
            if (iSetID >= 0)
            {
                getHeaderCommand.Parameters.Add("@sessionID", SqlDbType.Decimal);
                getHeaderCommand.Parameters["@sessionID"].Value = dSession;
            }

            headerAdapter.SelectCommand = getHeaderCommand;
            DataSet dSet = new DataSet();
			
            headerAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {

                if (iSetID >= 0)
                {
                    // CheckForOrphanedSessions is called before the lock attempt for every
                    // single-set request, whether or not bLock is set.
                    GarvizaDataAdapter.CheckForOrphanedSessions(connection);

                    // With bLock false, the lock text is never executed; the command is only
                    // retargeted to the SELECT below.
                    if (bLock)
                    {

                        headerAdapter.SelectCommand.Connection = connection;
                        // ExecuteNonQuery needs an open connection, so it is opened here if it is
                        // not open already.
                        if (headerAdapter.SelectCommand.Connection.State != ConnectionState.Open)
                        {
                            headerAdapter.SelectCommand.Connection.Open();
                        }
                        // need to lock file
                        headerAdapter.SelectCommand.ExecuteNonQuery();
                        // The connection is closed right away so that the following Fill opens and
                        // closes it itself.
                        headerAdapter.SelectCommand.Connection.Close();
                    }
                }
                // From here on strLockCommand holds the SELECT text. A failure logged after this
                // point therefore reports the SELECT, while an earlier one reports the lock
                // UPDATE.
                strLockCommand = strHeaderCommand;

                headerAdapter.SelectCommand.CommandText = strLockCommand;
                headerAdapter.Fill(dSet, LinesHeaderTableName);

                

                // Clearing ReadOnly lets callers edit these four columns in the returned table
                // before sending it to UpdateLineHeader.
                dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderSegmentMaskField].ReadOnly = false;
                dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderFontField].ReadOnly = false;
                dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderUnlockCodeField].ReadOnly = false;
                dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderCommentField].ReadOnly = false;
				
            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, strLockCommand, strError, "GetLinesHeader", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, strLockCommand, strError, "GetLinesHeader", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, strLockCommand, strError, "GetLinesHeader", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;
        }




        public static int GetLinesHeader(DataSet dSessionSet, string strLineName, SqlConnection connection)
        {

            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }
            int iLineID = -1;
            SqlDataAdapter headerAdapter = new SqlDataAdapter();

            string strHeaderCommands = "select @set_id=l.set_id from line_definitions l where l.entity_id=@entity_id and l.name=@line_name";

            SqlCommand getHeaderCommands = new SqlCommand(strHeaderCommands, connection);
            getHeaderCommands.Parameters.Add("@entity_id", SqlDbType.Int);
            getHeaderCommands.Parameters["@entity_id"].Value = iEntity;
            getHeaderCommands.Parameters.Add("@set_id", SqlDbType.Int);
            getHeaderCommands.Parameters["@set_id"].Direction = ParameterDirection.Output;           
            // The name is sent as NVarChar(40), so a longer name is compared using only its first
            // 40 characters.
            getHeaderCommands.Parameters.Add("@line_name", SqlDbType.NVarChar, 40);
            getHeaderCommands.Parameters["@line_name"].Value = strLineName;

            headerAdapter.SelectCommand = getHeaderCommands;
            DataSet dSet = new DataSet();

            headerAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                headerAdapter.Fill(dSet, LinesHeaderTableName);
				// An unmatched name leaves @set_id as DBNull, whose ToString is empty, so the
				// length test keeps -1. A match such as set 57 gives "57", and the boxed int is
				// cast back to 57.
				if(getHeaderCommands.Parameters["@set_id"].Value.ToString().Length >0)
					iLineID = (int)getHeaderCommands.Parameters["@set_id"].Value;
            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, strHeaderCommands, strError, "GetLinesHeader (name)", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, strHeaderCommands, strError, "GetLinesHeader (name)", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, strHeaderCommands, strError, "GetLinesHeader (name)", connection);
            }
            finally
            {
                connection.Close();
            }

            return iLineID;
        }



        /// <summary>
        /// Fetches the navigation tree through p_base.GetNavBarTree with NavBarID fixed at 0 and
        /// returns it as LinesTreeData. Only the entity from the session set is passed to the
        /// procedure.
        /// </summary>
        public static DataSet GetLinesTree(DataSet dSessionSet, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            SqlDataAdapter getLinesTreeAdapter = new SqlDataAdapter();
            string strLinesTreeStoredProcedure = "p_base.GetNavBarTree";
            SqlCommand getLinesTreeCommand = new SqlCommand(strLinesTreeStoredProcedure, connection);
            getLinesTreeCommand.CommandType = CommandType.StoredProcedure;
            getLinesTreeCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getLinesTreeCommand.Parameters["@entity_id"].Value = iEntity;
            getLinesTreeCommand.Parameters.Add("@NavBarID", SqlDbType.Int);
            getLinesTreeCommand.Parameters["@NavBarID"].Value = 0;
            getLinesTreeAdapter.SelectCommand = getLinesTreeCommand;
            DataSet dSet = new DataSet();
            getLinesTreeAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                getLinesTreeAdapter.Fill(dSet, LinesTreeTableName);
            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, strLinesTreeStoredProcedure, strError, "GetLinesTree", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, strLinesTreeStoredProcedure, strError, "GetLinesTree", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, strLinesTreeStoredProcedure, strError, "GetLinesTree", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;

        }

        /// <summary>
        /// Deletes a folder's master row, then hands the folder's children to its parent and
        /// removes its own link row through DeleteFolderRelationship. iReturnValue is not assigned
        /// after it is initialized, so -1 comes back in every case. The inner handlers catch errors
        /// from running the statements; the outer ones catch errors raised while building the
        /// command.
        /// </summary>
        public static int DeleteFolder(DataSet dSessionSet, int iFolder, SqlConnection connection)
        {
			KeepAlive(dSessionSet, connection);
			int iReturnValue = LinesDataAdapter.TREE_ROOT_ID;
			int iRows = 0;
			string strCmd = "";
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			try
			{
				// Only the master row is removed here. DeleteFolderRelationship reads the folder's
				// parent from its link row, so that row has to still exist when the helper runs.
				strCmd = "delete line_folder_master where fid=@child and entity_id=@entity";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand deleteFolderCmd = new SqlCommand(strCmd, connection);
				deleteFolderCmd.Parameters.Add("@child", SqlDbType.Int);
				deleteFolderCmd.Parameters.Add("@entity", SqlDbType.Int);
				deleteFolderCmd.Parameters["@entity"].Value = iEntity;
				deleteFolderCmd.Parameters["@child"].Value = iFolder;
				try
				{
					adapter.DeleteCommand = deleteFolderCmd;
					adapter.DeleteCommand.Connection = connection;
					adapter.DeleteCommand.Connection.Open();
					iRows += adapter.DeleteCommand.ExecuteNonQuery();
					// DeleteFolderRelationship reuses this connection. It is still open here, the
					// helper opens it only if it is closed, and the helper closes it in its own
					// finally.
					DeleteFolderRelationship(iEntity,iUserID,iFolder,true,connection);
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					LogEvent(dSessionSet, strCmd, strError, "DeleteLineFolder", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(dSessionSet, strCmd, strError, "DeleteLineFolder", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(dSessionSet, strCmd, strError, "DeleteLineFolder", connection);
				}
				finally
				{
					connection.Close();
				}
            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, strCmd, strError, "DeleteLineFolder", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, strCmd, strError, "DeleteLineFolder", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, strCmd, strError, "DeleteLineFolder", connection);
            }
            finally
            {
                connection.Close();
            }

            return iReturnValue;
        }
        /// <summary>
        /// Finds the id of a folder with a given name directly under a given parent. It joins the
        /// master table to the link rows marked as folders. The result is the folder id, or -1 when
        /// nothing matches or the query fails. If several folders share the name under that parent,
        /// the variable assignment keeps one of them, with no order defined.
        /// </summary>
        public static int FindFolder(DataSet dSessionSet, int iParentFolder, string strFolderName, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            int iReturnValue = LinesDataAdapter.TREE_ROOT_ID;
            int iRows = 0;
            string strCmd = "";
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            try
            {
                // child_is_folder=1 limits the match to folder links, so a line set with the same
                // name under that parent is not returned.
                strCmd = "select @folder_id=fid from line_folder_master m inner join linefolders r on m.entity_id=r.entity_id and m.fid=r.child where m.entity_id=@entity and child_is_folder=1 and parent=@parent and name=@name";
                SqlDataAdapter adapter = new SqlDataAdapter();
                SqlCommand findFolderCmd = new SqlCommand(strCmd, connection);
                // Folder names are declared as NVarChar(80), the same width InsertFolder and
                // Rename use for folder names.
                findFolderCmd.Parameters.Add("@name", SqlDbType.NVarChar, 80);
                findFolderCmd.Parameters.Add("@entity", SqlDbType.Int);
                findFolderCmd.Parameters.Add("@parent", SqlDbType.Int);
                findFolderCmd.Parameters.Add("@folder_id", SqlDbType.Int);
                findFolderCmd.Parameters["@folder_id"].Direction = ParameterDirection.Output;
                findFolderCmd.Parameters["@parent"].Value = iParentFolder;
                findFolderCmd.Parameters["@name"].Value = strFolderName;
                findFolderCmd.Parameters["@entity"].Value = iEntity;
                try
                {
                    adapter.SelectCommand = findFolderCmd;
                    adapter.SelectCommand.Connection = connection;
                    adapter.SelectCommand.Connection.Open();
                    iRows += adapter.SelectCommand.ExecuteNonQuery();
                    // No matching row leaves the output parameter as DBNull, which maps to -1.
                    // Casting DBNull to int would throw, which is why the check comes first.
                    if (findFolderCmd.Parameters["@folder_id"].Value == DBNull.Value)
                        iReturnValue = -1;
                    else
                        iReturnValue = (int)findFolderCmd.Parameters["@folder_id"].Value;

                }
                catch (SqlException se)
                {
                    string strError = se.Message;
                    LogEvent(dSessionSet, strCmd, strError, "FindLineFolder", connection);
                }
                catch (System.ArgumentException argex)
                {
                    string strError = argex.Message;
                    LogEvent(dSessionSet, strCmd, strError, "FindLineFolder", connection);
                }
                catch (Exception e)
                {
                    string strError = e.Message;
                    LogEvent(dSessionSet, strCmd, strError, "FindLineFolder", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, strCmd, strError, "FindLineFolder", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, strCmd, strError, "FindLineFolder", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, strCmd, strError, "FindLineFolder", connection);
            }
            finally
            {
                connection.Close();
            }

            return iReturnValue;
        }
		/// <summary>
		/// Creates a folder master row for the entity, reads its new id through SCOPE_IDENTITY into
		/// an output parameter, and links it under iParentFolder as a folder. It returns the new
		/// id, or -1 if the insert fails. Failures in the link step are logged by
		/// InsertFolderRelationship and do not change the returned id.
		/// </summary>
		public static int InsertFolder(DataSet dSessionSet, int iParentFolder, string strNewFolderName, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			int iReturnValue = LinesDataAdapter.TREE_ROOT_ID;
			int iRows = 0;
			string strCmd = "";
			try
			{
				// SCOPE_IDENTITY returns the identity generated by this batch's own insert, not
				// one made by a trigger or another session, so the id read back belongs to this
				// folder.
				strCmd = "insert into line_folder_master(entity_id,name) values(@entity,@name) select @folder_id=SCOPE_IDENTITY()";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand createFolderCmd = new SqlCommand(strCmd, connection);
				createFolderCmd.Parameters.Add("@name", SqlDbType.NVarChar, 80);
				createFolderCmd.Parameters.Add("@entity", SqlDbType.Int);
				createFolderCmd.Parameters.Add("@folder_id", SqlDbType.Int);
				createFolderCmd.Parameters["@folder_id"].Direction = ParameterDirection.Output;
				createFolderCmd.Parameters["@name"].Value = strNewFolderName;
				createFolderCmd.Parameters["@entity"].Value = iEntity;
				try
				{
					adapter.InsertCommand = createFolderCmd;
					adapter.InsertCommand.Connection = connection;
					adapter.InsertCommand.Connection.Open();
					iRows += adapter.InsertCommand.ExecuteNonQuery();
					// The output value is available once ExecuteNonQuery returns. The batch
					// assigns it whenever the insert succeeds, so it is cast straight to int.
					iReturnValue = (int)createFolderCmd.Parameters["@folder_id"].Value;
					// The new folder is linked as a folder, so a later DeleteFolder on it
					// reparents its children.
					InsertFolderRelationship(iEntity,iUserID,iReturnValue,iParentFolder,true,connection);
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					LogEvent(dSessionSet, strCmd, strError, "InsertLineFolder", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(dSessionSet, strCmd, strError, "InsertLineFolder", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(dSessionSet, strCmd, strError, "InsertLineFolder", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, strCmd, strError, "InsertLineFolder", connection);
			}
			catch(System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, strCmd, strError, "InsertLineFolder", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, strCmd, strError, "InsertLineFolder", connection);
			}
			finally
			{
				connection.Close();
			}

			return iReturnValue;
		}
		/// <summary>
		/// Moves an item in the folder tree by removing its current link row and inserting a new
		/// one under iNewParentFolder. isChildFolder 0 means the item is a line set; any other
		/// value means a folder. The same flag picks which link row to delete and how the new one
		/// is marked. The delete and the insert run as separate statements with no transaction
		/// around them, and -1 is returned in every case.
		/// </summary>
		public static int UpdateFolder(DataSet dSessionSet, int iNewChildFolder,int iNewParentFolder,int isChildFolder, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			int iReturnValue = LinesDataAdapter.TREE_ROOT_ID;
			int iRows = 0;
			string strCmd = "";
			try
			{
				//delete existing record in Linefolders - not the master file
				strCmd = "delete linefolders where child=@child and child_is_folder=@isFolder and entity_id=@entity";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand updateFolderCmd = new SqlCommand(strCmd, connection);
				updateFolderCmd.Parameters.Add("@child", SqlDbType.Int);
				updateFolderCmd.Parameters.Add("@entity", SqlDbType.Int);
				updateFolderCmd.Parameters.Add("@isFolder",SqlDbType.Int);
				updateFolderCmd.Parameters["@entity"].Value = iEntity;
				updateFolderCmd.Parameters["@child"].Value = iNewChildFolder;
				// Matching child_is_folder against the flag keeps a line set and a folder that
				// share a numeric id apart, so only the moving item's link is removed.
				updateFolderCmd.Parameters["@isFolder"].Value = isChildFolder;
				try
				{
					adapter.DeleteCommand = updateFolderCmd;
					adapter.DeleteCommand.Connection = connection;
					adapter.DeleteCommand.Connection.Open();
					iRows += adapter.DeleteCommand.ExecuteNonQuery();
					bool bIsFolder = false;
					// 0 maps to false and every other value maps to true, the form
					// InsertFolderRelationship takes.
					if(isChildFolder == 0)
						bIsFolder = false;
					else
						bIsFolder = true;

					// InsertFolderRelationship also resets to -1 any link whose parent is not an
					// existing folder. Moving an item under a missing folder id therefore puts it
					// at the root.
					InsertFolderRelationship(iEntity,iUserID,iNewChildFolder,iNewParentFolder,bIsFolder,connection);
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					LogEvent(dSessionSet, strCmd, strError, "UpdateLineFolder", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(dSessionSet, strCmd, strError, "UpdateLineFolder", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(dSessionSet, strCmd, strError, "UpdateLineFolder", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, strCmd, strError, "UpdateLineFolder", connection);
			}
			catch(System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, strCmd, strError, "UpdateLineFolder", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, strCmd, strError, "UpdateLineFolder", connection);
			}
			finally
			{
				connection.Close();
			}

			return iReturnValue;
		}
		private static void DeleteFolderRelationship(int iEntity, int iRequestingUser, int iFolder, bool bIsFolder, SqlConnection connection)
		{
			int iRows = 0;
			string strCmd = "";
			try
			{
				// The subquery reads the item's parent from the item's own link row, which is why
				// this UPDATE must run before the DELETE below. In the other order the subquery
				// would find no row and the children would get a NULL parent.
				strCmd = "update linefolders set parent=(select parent from linefolders where entity_id=@entity and child=@child and child_is_folder=@isFolder) where entity_id=@entity and parent=@child and @isFolder=1";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand folderRelationshipCmd = new SqlCommand(strCmd, connection);
				folderRelationshipCmd.Parameters.Add("@entity", SqlDbType.Int);
				folderRelationshipCmd.Parameters.Add("@child", SqlDbType.Int);
				folderRelationshipCmd.Parameters.Add("@isFolder", SqlDbType.Int);
				folderRelationshipCmd.Parameters["@entity"].Value = iEntity;
				folderRelationshipCmd.Parameters["@child"].Value = iFolder;
				// The flag is sent as 1 or 0 so it can be compared with child_is_folder and with
				// the literal 1 in the WHERE.
				if(bIsFolder)
					folderRelationshipCmd.Parameters["@isFolder"].Value = 1;
				else
					folderRelationshipCmd.Parameters["@isFolder"].Value = 0;
				try
				{
					// The command is stored as InsertCommand but runs an UPDATE and then a DELETE.
					// The adapter property only holds the command, and ExecuteNonQuery runs
					// whatever text is set.
					adapter.InsertCommand = folderRelationshipCmd;
					adapter.InsertCommand.Connection = connection;
					if (adapter.InsertCommand.Connection.State != ConnectionState.Open)
					{
						adapter.InsertCommand.Connection.Open();
					}
					iRows += adapter.InsertCommand.ExecuteNonQuery();
					// The DELETE reuses the same command and parameters. Only the link of this
					// item, with its folder flag, is removed.
					strCmd = "delete linefolders where entity_id=@entity and child=@child and child_is_folder=@isFolder";
					adapter.InsertCommand.CommandText = strCmd;
					adapter.InsertCommand.ExecuteNonQuery();
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					// This LogEvent overload takes the entity and user directly, because no
					// session set reaches this helper.
					LogEvent(iEntity, iRequestingUser, strCmd, strError, "DeleteLineFolderRelationship", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(iEntity, iRequestingUser, strCmd, strError, "DeleteLineFolderRelationship", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(iEntity, iRequestingUser, strCmd, strError, "DeleteLineFolderRelationship", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(iEntity, iRequestingUser, strCmd, strError, "DeleteLineFolderRelationship", connection);
			}
			catch(System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(iEntity, iRequestingUser, strCmd, strError, "DeleteLineFolderRelationship", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(iEntity, iRequestingUser, strCmd, strError, "DeleteLineFolderRelationship", connection);
			}
			finally
			{
				connection.Close();
			}


		}
		/// <summary>
		/// Adds a link row placing an item under a parent. It then sweeps every link of the entity
		/// and points any link whose parent is not a folder in line_folder_master to -1, the root.
		/// Example: a link under folder 42, whose master row was deleted, becomes a link under -1.
		/// Links already under -1 are rewritten to -1, since -1 has no master row.
		/// </summary>
		private static void InsertFolderRelationship(int iEntity, int iRequestingUser, int iNewFolder, int iParentFolder, bool bIsFolder, SqlConnection connection)
		{
			int iRows = 0;
			string strCmd = "";

			try
			{
				strCmd = "insert into linefolders(entity_id,parent,child,child_is_folder) values(@entity,@parent,@child,@isFolder)";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand folderRelationshipCmd = new SqlCommand(strCmd, connection);
				folderRelationshipCmd.Parameters.Add("@entity", SqlDbType.Int);
				folderRelationshipCmd.Parameters.Add("@parent", SqlDbType.Int);
				folderRelationshipCmd.Parameters.Add("@child", SqlDbType.Int);
				folderRelationshipCmd.Parameters.Add("@isFolder", SqlDbType.Int);
				folderRelationshipCmd.Parameters["@entity"].Value = iEntity;
				folderRelationshipCmd.Parameters["@parent"].Value = iParentFolder;
				folderRelationshipCmd.Parameters["@child"].Value = iNewFolder;
				if(bIsFolder)
					folderRelationshipCmd.Parameters["@isFolder"].Value = 1;
				else
					folderRelationshipCmd.Parameters["@isFolder"].Value = 0;
				try
				{
					adapter.InsertCommand = folderRelationshipCmd;
					adapter.InsertCommand.Connection = connection;
					// The caller may pass a connection it left open, so it is opened here only if
					// it is closed.
					if (adapter.InsertCommand.Connection.State != ConnectionState.Open)
					{
						adapter.InsertCommand.Connection.Open();
					}
					iRows += adapter.InsertCommand.ExecuteNonQuery();
					// The sweep covers all links of the entity, not just the new one, so it also
					// moves links left over from earlier folder deletes to the root.
					strCmd = "update linefolders set parent=-1 where entity_id=@entity and parent not in (select fid from line_folder_master where entity_id=@entity) ";
					adapter.InsertCommand.CommandText = strCmd;
					adapter.InsertCommand.ExecuteNonQuery();
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					LogEvent(iEntity, iRequestingUser, strCmd, strError, "InsertLineFolderRelationship", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(iEntity, iRequestingUser, strCmd, strError, "InsertLineFolderRelationship", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(iEntity, iRequestingUser, strCmd, strError, "InsertLineFolderRelationship", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(iEntity, iRequestingUser, strCmd, strError, "InsertLineFolderRelationship", connection);
			}
			catch(System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(iEntity, iRequestingUser, strCmd, strError, "InsertLineFolderRelationship", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(iEntity, iRequestingUser, strCmd, strError, "InsertLineFolderRelationship", connection);
			}
			finally
			{
				connection.Close();
			}

		}
		/// <summary>
		/// For a folder, sets the master row's name to strItemLabel. For a line set, sets name to
		/// strItemName and label to strItemLabel. strItemName is ignored on the folder branch. The
		/// result stays TREE_ROOT_ID whatever happens, so success shows only in the data.
		/// </summary>
		public static int Rename(DataSet dSessionSet, int iItemID, string strItemName,string strItemLabel, bool bIsFolder, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			int iReturnValue = LinesDataAdapter.TREE_ROOT_ID;
			int iRows = 0;
			string strCmd = "";
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			try
			{
				if(bIsFolder)
				{
					strCmd = "update line_folder_master set name=@name where entity_id=@entity and fid=@item_id";
				}
				else
				{
                    // On this branch @id takes the short name as NVarChar(24), so a line set name
                    // longer than 24 characters is stored cut to 24. The label goes through @name,
                    // which holds up to 80 characters.
                    strCmd = "update line_definitions set name=@id, label=@name where entity_id=@entity and set_id=@item_id";
				}
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand updateSetCmd = new SqlCommand(strCmd, connection);
				updateSetCmd.Parameters.Add("@name", SqlDbType.NVarChar, 80);
				updateSetCmd.Parameters.Add("@entity", SqlDbType.Int);
				updateSetCmd.Parameters.Add("@item_id", SqlDbType.Int);
				// @name carries strItemLabel on both branches; for a folder, that label becomes
				// the folder's name.
				updateSetCmd.Parameters["@name"].Value = strItemLabel;
				updateSetCmd.Parameters["@entity"].Value = iEntity;
				updateSetCmd.Parameters["@item_id"].Value = iItemID;
				if(!bIsFolder) 
				{
					updateSetCmd.Parameters.Add("@id", SqlDbType.NVarChar, 24);
					updateSetCmd.Parameters["@id"].Value = strItemName;
				}
				try
				{
					adapter.InsertCommand = updateSetCmd;
					adapter.InsertCommand.Connection = connection;
					adapter.InsertCommand.Connection.Open();
					iRows += adapter.InsertCommand.ExecuteNonQuery();
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					LogEvent(dSessionSet, strCmd, strError, "RenameLines", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(dSessionSet, strCmd, strError, "RenameLines", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(dSessionSet, strCmd, strError, "RenameLines", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, strCmd, strError, "RenameLines", connection);
			}
			catch(System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, strCmd, strError, "RenameLines", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, strCmd, strError, "RenameLines", connection);
			}
			finally
			{
				connection.Close();
			}

			return iReturnValue;
		}

        /// <summary>
        /// Copies a line set. It writes a new line_definitions row with the new name and label and
        /// the caller as creator, modifier and owner, then copies the lines, line_calcs and
        /// line_attributes rows under the new set id, then links the copy under iParentFolder. It
        /// returns the new id, or -1 if iLineToCopy is negative or the definition copy fails. The
        /// statements run one after another without a transaction.
        /// </summary>
        public static int Duplicate(DataSet dSessionSet, int iParentFolder, string strNewLineID, string strNewLineName, int iLineToCopy, SqlConnection connection)
        {
            if(iLineToCopy < 0)
                return -1;

            KeepAlive(dSessionSet, connection);
            int iReturnValue = -1;
            int iRows = 0;
            string strCmd = "";
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            try
            {
                strCmd = "insert into line_definitions(entity_id,name,label,created_by,modify_by,owner,segment_mask,is_public,inactive,comment,unlock_code,font,forecolor,backcolor,number_format,decimals,use_default_font,display_code,uses_date_filter,display_mask, asset_row,liabexp_row, adjustment_row, adjust_limit,range_include_hidden,show_balancing_indicator,expand_segments,expand_segment_label) ";
                // Every other header setting is copied from the source row by INSERT ... SELECT.
                // The source row is chosen by set_id alone, and SCOPE_IDENTITY then captures the
                // new id into @line_id.
                strCmd = strCmd + "select entity_id,@name,@label,@user,@user,@user,segment_mask,is_public,inactive,comment,unlock_code,font,forecolor,backcolor,number_format,decimals,use_default_font,display_code,uses_date_filter,display_mask, asset_row,liabexp_row, adjustment_row, adjust_limit,range_include_hidden,show_balancing_indicator,expand_segments,expand_segment_label from line_definitions where set_id=@source select @line_id=SCOPE_IDENTITY()";
                SqlDataAdapter adapter = new SqlDataAdapter();
                SqlCommand createLinesCmd = new SqlCommand(strCmd, connection);
                // The new name and label are sent as NVarChar(24) and NVarChar(80), so longer
                // values are cut to those widths.
                createLinesCmd.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                createLinesCmd.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                createLinesCmd.Parameters.Add("@source", SqlDbType.Int);
                createLinesCmd.Parameters.Add("@user", SqlDbType.Int);
                createLinesCmd.Parameters.Add("@line_id", SqlDbType.Int);
                createLinesCmd.Parameters["@line_id"].Direction = ParameterDirection.Output;
                createLinesCmd.Parameters["@name"].Value = strNewLineID;
                createLinesCmd.Parameters["@label"].Value = strNewLineName;
                createLinesCmd.Parameters["@user"].Value = iUserID;
                createLinesCmd.Parameters["@source"].Value = iLineToCopy;
                try
                {
                    adapter.InsertCommand = createLinesCmd;
                    adapter.InsertCommand.Connection = connection;
                    adapter.InsertCommand.Connection.Open();
                    iRows += adapter.InsertCommand.ExecuteNonQuery();
                    iReturnValue = (int)createLinesCmd.Parameters["@line_id"].Value;
                    // Switching @line_id from output to input and setting it to the new id lets
                    // the copy statements that follow, which run on the same command, key their
                    // rows to the new set.
                    createLinesCmd.Parameters["@line_id"].Direction = ParameterDirection.Input;
                    createLinesCmd.Parameters["@line_id"].Value = iReturnValue;
                    //create lines and lines calcs and copy
                    strCmd = "insert into lines select @line_id ";
                    string segnum = "";
                    // The lines copy lists segment_id00 to segment_id10 whatever the entity's
                    // segment count: n runs from 0 to 10, giving eleven columns.
                    for (int n = 0; n < 11; n++)
                    {
                        segnum = "";
                        if (n < 10)
                        {
                            segnum = "0";
                        }
                        strCmd = strCmd + ",segment_id" + segnum + n.ToString();
                    }
                    // These INSERT ... SELECT statements name no target columns, so each select
                    // list must match the column order of lines, line_calcs and line_attributes
                    // exactly. A column added to one of those tables has to be added here in the
                    // same position.
                    strCmd = strCmd + ",[book_code],[year],[period],[sequence],[code],[label],[height],[suppress],[row_font],[forecolor],[backcolor],[justification],[top_underline_type],[custom_underline],[overline_type],[custom_overline],[reverse_sign],[comment],[inactive],[row_type],[bal_type],[number_format],[decimals],[uses_base_period],[uses_base_year],[line_formula],[expand],[levels],[top_underline_color],[use_default_font],[span],[page_break],[use_beginning_balance],[suppress_with],[base_row],[base_row_code],[underline_position],";
                    strCmd = strCmd + "[bottom_underline_type],[bottom_underline_color],[indent],[suppress_on_chart],[expand_format_custom],[expand_height],[expand_suppress],[expand_font],[expand_forecolor],[expand_backcolor],[expand_justification],[expand_top_underline_type],[expand_number_format],[expand_decimals],[expand_top_underline_color],[expand_underline_position],[expand_indent],[expand_suppress_on_chart],[expand_bottom_underline_type],[expand_bottom_underline_color],[seg_mask],[no_drilldown],[sort],";
                    strCmd = strCmd + "[top_underline_style],[bottom_underline_style],[expand_top_underline_style],[expand_bottom_underline_style],[expand_sort],[expand_segs],[suppress_underline],[custom_expand_segs],[lookup_val],[detail_type],[detail_expand],[read_only_input],[suppress_on_detail] ";
                    strCmd = strCmd + ",[show_detail],[expand_detail_type],[attribute_filter_type],[attribute_filter_field],[attribute_start],[attribute_end],[no_value_columns],[force_show_on_detail],[attribute_link],[suppress_underline_when_zero],[rounding] ";

					strCmd = strCmd + " from lines where set_id=@source";
                    adapter.InsertCommand.CommandText = strCmd;
                    adapter.InsertCommand.ExecuteNonQuery();

                    // line_calcs rows keep their line_sequence, so each calc stays attached to the
                    // line with the same sequence in the copy.
                    strCmd = "insert into line_calcs select @line_id,line_sequence,calc_sequence,column_code,formula,comment,seg00,seg01,seg02,seg03,seg04,seg05,seg06,seg07,seg08,seg09,seg10 from line_calcs where set_id=@source";
                    adapter.InsertCommand.CommandText = strCmd;
                    adapter.InsertCommand.ExecuteNonQuery();

                    // Attribute rows keep their attribute_link GUIDs, which the copied lines also
                    // keep, so each line finds its filters in the new set.
                    strCmd = "insert into line_attributes select @line_id,attribute_link,filter_sequence,attribute_filter_type,attribute_filter_field,attribute_start,attribute_end,comment from line_attributes where set_id=@source";
                    adapter.InsertCommand.CommandText = strCmd;
                    adapter.InsertCommand.ExecuteNonQuery();

                    // The copy is linked as a line set, not a folder, so DeleteFolderRelationship
                    // later removes only its link and reparents nothing.
                    InsertFolderRelationship(iEntity, iUserID, iReturnValue, iParentFolder, false, connection);
                }
                catch (SqlException se)
                {
                    string strError = se.Message;
                    LogEvent(dSessionSet, strCmd, strError, "DuplicateLines", connection);
                }
                catch (System.ArgumentException argex)
                {
                    string strError = argex.Message;
                    LogEvent(dSessionSet, strCmd, strError, "DuplicateLines", connection);
                }
                catch (Exception e)
                {
                    string strError = e.Message;
                    LogEvent(dSessionSet, strCmd, strError, "DuplicateLines", connection);
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, strCmd, strError, "DuplicateLines", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, strCmd, strError, "DuplicateLines", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, strCmd, strError, "DuplicateLines", connection);
            }
            finally
            {
                connection.Close();
            }

            return iReturnValue;
        }

        /// <summary>
        /// Creates an empty line set definition with the given name and label, the caller as
        /// creator, modifier and owner, and a fixed twelve-character segment mask. It then links
        /// the new set under iParentFolder. It returns the new set id via SCOPE_IDENTITY, or -1 if
        /// the insert fails. No lines, calcs or attributes are written.
        /// </summary>
        public static int InsertLinesHeader(DataSet dSessionSet, int iParentFolder, string strNewLineID, string strNewLineName, SqlConnection connection)
        {
			KeepAlive(dSessionSet, connection);
			int iReturnValue = -1;
			int iRows = 0;
			string strCmd = "";
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			try
			{
                // The mask literal is twelve characters long, the same width as @segment_mask in
                // UpdateLineHeader.
                strCmd = "insert into line_definitions(entity_id,name,label,created_by,modify_by,owner,segment_mask) values(@entity,@name,@label,@user,@user,@user,'000000000000') select @line_id=SCOPE_IDENTITY()";
				SqlDataAdapter adapter = new SqlDataAdapter();
				SqlCommand createLinesCmd = new SqlCommand(strCmd, connection);
				createLinesCmd.Parameters.Add("@name", SqlDbType.NVarChar, 24);
				createLinesCmd.Parameters.Add("@label", SqlDbType.NVarChar, 80);
				createLinesCmd.Parameters.Add("@entity", SqlDbType.Int);
				createLinesCmd.Parameters.Add("@user", SqlDbType.Int);
				createLinesCmd.Parameters.Add("@line_id", SqlDbType.Int);
                createLinesCmd.Parameters["@line_id"].Direction = ParameterDirection.Output;
                createLinesCmd.Parameters["@name"].Value = strNewLineID;
                createLinesCmd.Parameters["@label"].Value = strNewLineName;
				createLinesCmd.Parameters["@user"].Value = iUserID;
				createLinesCmd.Parameters["@entity"].Value = iEntity;
				try
				{
					adapter.InsertCommand = createLinesCmd;
					adapter.InsertCommand.Connection = connection;
					adapter.InsertCommand.Connection.Open();
					iRows += adapter.InsertCommand.ExecuteNonQuery();
                    iReturnValue = (int)createLinesCmd.Parameters["@line_id"].Value;
					// The link is made only after the id is known, because the link row needs it
					// as its child.
					InsertFolderRelationship(iEntity,iUserID,iReturnValue,iParentFolder,false,connection);
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					LogEvent(dSessionSet, strCmd, strError, "InsertLineHeader", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(dSessionSet, strCmd, strError, "InsertLineHeader", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(dSessionSet, strCmd, strError, "InsertLineHeader", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, strCmd, strError, "InsertLineHeader", connection);
			}
			catch(System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, strCmd, strError, "InsertLineHeader", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, strCmd, strError, "InsertLineHeader", connection);
			}
			finally
			{
				connection.Close();
			}

			return iReturnValue;
		}
        /// <summary>
        /// Writes each row of a LinesHeader table back to line_definitions by set_id, stamping the
        /// caller as modifier and the server time as modify date. The first table must be named
        /// LinesHeader and hold at least one row; otherwise 0 is returned without touching the
        /// database. Each row is converted and saved in its own try, so a bad row is logged and
        /// skipped while the others are still saved. The result counts updated rows.
        /// </summary>
        public static int UpdateLineHeader(DataSet dSessionSet, DataSet dLineHeaderSet, SqlConnection connection)
        {
            // The DataSet must contain at least one table, because Tables[0] is read here before
            // any try block.
            if (dLineHeaderSet.Tables[0].TableName != LinesHeaderTableName)
                return 0;
            if (dLineHeaderSet.Tables[LinesHeaderTableName].Rows.Count < 1)
                return 0;

            KeepAlive(dSessionSet, connection);

            int iRows = 0;
            string strCmd = "";
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }

            try
            {
                strCmd = "update line_definitions set name=@name,label=@label,modify_by=@user,modify_date=GETDATE(),segment_mask=@segment_mask,comment=@comment,font=@font,forecolor=@forecolor,backcolor=@backcolor,";
                strCmd = strCmd + "unlock_code=@unlock_code,number_format=@number_format,decimals=@decimals,use_default_font=@use_default_font,display_code=@display_code,uses_date_filter=@uses_date_filter,display_mask=@display_mask, asset_row=@asset_row,liabexp_row=@liabexp_row, adjustment_row=@adjustment_row, adjust_limit=@adjust_limit,range_include_hidden=@range_include_hidden,show_balancing_indicator=@show_balancing_indicator,expand_segments=@expand_segments,expand_segment_label=@expand_segment_label where set_id=@set_id";
                SqlDataAdapter adapter = new SqlDataAdapter();
                SqlCommand updateLinesCmd = new SqlCommand(strCmd, connection);
                updateLinesCmd.Parameters.Add("@name", SqlDbType.NVarChar, 80);
                updateLinesCmd.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                // segment_mask and expand_segments are NVarChar(12), the width of the mask
                // InsertLinesHeader writes.
                updateLinesCmd.Parameters.Add("@segment_mask", SqlDbType.NVarChar, 12);
                updateLinesCmd.Parameters.Add("@user", SqlDbType.Int);
                updateLinesCmd.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                updateLinesCmd.Parameters.Add("@unlock_code", SqlDbType.NVarChar, 250);
                updateLinesCmd.Parameters.Add("@font", SqlDbType.NVarChar, 80);
                updateLinesCmd.Parameters.Add("@set_id", SqlDbType.Int);
                updateLinesCmd.Parameters.Add("@forecolor", SqlDbType.Int);
                updateLinesCmd.Parameters.Add("@backcolor", SqlDbType.Int);
                updateLinesCmd.Parameters.Add("@number_format", SqlDbType.Int);
                updateLinesCmd.Parameters.Add("@decimals", SqlDbType.Int);
                updateLinesCmd.Parameters.Add("@use_default_font", SqlDbType.SmallInt);
                updateLinesCmd.Parameters.Add("@display_code", SqlDbType.SmallInt);
                updateLinesCmd.Parameters.Add("@display_mask", SqlDbType.SmallInt);
                updateLinesCmd.Parameters.Add("@uses_date_filter", SqlDbType.SmallInt);
                updateLinesCmd.Parameters.Add("@asset_row", SqlDbType.NVarChar, 24);
                updateLinesCmd.Parameters.Add("@liabexp_row", SqlDbType.NVarChar, 24);
                updateLinesCmd.Parameters.Add("@adjustment_row", SqlDbType.NVarChar, 24);
                // adjust_limit is sent as decimal(28,9), so values keep up to nine decimal places
                // and up to nineteen digits before the point.
                updateLinesCmd.Parameters.Add("@adjust_limit", SqlDbType.Decimal);
                updateLinesCmd.Parameters["@adjust_limit"].Precision = 28;
                updateLinesCmd.Parameters["@adjust_limit"].Scale = 9;
                updateLinesCmd.Parameters.Add("@range_include_hidden", SqlDbType.SmallInt);
                updateLinesCmd.Parameters.Add("@show_balancing_indicator", SqlDbType.SmallInt);
                updateLinesCmd.Parameters.Add("@expand_segments", SqlDbType.NVarChar, 12);
                updateLinesCmd.Parameters.Add("@expand_segment_label", SqlDbType.NVarChar, 23);
                foreach (DataRow dRow in dLineHeaderSet.Tables[LinesHeaderTableName].Rows)
                {
                    try
                    {
                        // The unlock code is passed through NativeMethods.Mask into a
                        // 5000-character buffer. The buffer's contents, not the text from the row,
                        // are what gets stored.
                        StringBuilder sbCypherText = new StringBuilder("", 5000);
                        NativeMethods.Mask(dRow[LinesHeaderUnlockCodeField].ToString(), sbCypherText, 5000);
                        updateLinesCmd.Parameters["@set_id"].Value = System.Convert.ToInt32(dRow[LinesSetIDField].ToString());
                        updateLinesCmd.Parameters["@name"].Value = dRow[LinesHeaderNameField].ToString();
                        updateLinesCmd.Parameters["@label"].Value = dRow[LinesHeaderLabelField].ToString();
                        updateLinesCmd.Parameters["@segment_mask"].Value = dRow[LinesHeaderSegmentMaskField].ToString();
                        updateLinesCmd.Parameters["@comment"].Value = dRow[LinesHeaderCommentField].ToString();
                        updateLinesCmd.Parameters["@unlock_code"].Value = sbCypherText.ToString();
                        updateLinesCmd.Parameters["@font"].Value = dRow[LinesHeaderFontField].ToString();
                        // Numeric columns go through ToString and Convert, so a DBNull becomes the
                        // empty string and Convert.ToInt32 throws FormatException. The general
                        // catch logs that, and the row is not saved. Example: a row with an empty
                        // forecolor is skipped while the other rows still update.
                        updateLinesCmd.Parameters["@forecolor"].Value = System.Convert.ToInt32(dRow[LinesHeaderForecolorField].ToString());
                        updateLinesCmd.Parameters["@backcolor"].Value = System.Convert.ToInt32(dRow[LinesHeaderBackcolorField].ToString());
                        updateLinesCmd.Parameters["@number_format"].Value = System.Convert.ToInt32(dRow[LinesHeaderNumberFormatField].ToString());
                        updateLinesCmd.Parameters["@decimals"].Value = System.Convert.ToInt32(dRow[LinesHeaderDecimalsField].ToString());
                        updateLinesCmd.Parameters["@use_default_font"].Value = System.Convert.ToInt16(dRow[LinesHeaderUseDefaultFontField].ToString());
                        updateLinesCmd.Parameters["@display_code"].Value = System.Convert.ToInt16(dRow[LinesHeaderDisplayCodeField].ToString());
                        updateLinesCmd.Parameters["@display_mask"].Value = System.Convert.ToInt16(dRow[LinesHeaderDisplayMaskField].ToString());
                        updateLinesCmd.Parameters["@uses_date_filter"].Value = System.Convert.ToInt16(dRow[LinesHeaderUsesDateFilterField].ToString());
                        updateLinesCmd.Parameters["@asset_row"].Value = dRow[LinesHeaderAssetRowField].ToString();
                        updateLinesCmd.Parameters["@liabexp_row"].Value = dRow[LinesHeaderLiabExpRowField].ToString();
                        updateLinesCmd.Parameters["@adjustment_row"].Value = dRow[LinesHeaderAdjustmentRowField].ToString();
                        updateLinesCmd.Parameters["@adjust_limit"].Value = System.Convert.ToDecimal(dRow[LinesHeaderAdjustLimitField].ToString());
                        updateLinesCmd.Parameters["@range_include_hidden"].Value = System.Convert.ToInt16(dRow[LinesHeaderRangeIncludeHiddenField].ToString());
                        updateLinesCmd.Parameters["@show_balancing_indicator"].Value = System.Convert.ToInt16(dRow[LinesHeaderRangeShowBalancingIndicator].ToString());
                        updateLinesCmd.Parameters["@expand_segments"].Value = dRow[LinesHeaderExpandSegmentsField].ToString();
                        updateLinesCmd.Parameters["@expand_segment_label"].Value = dRow[LinesHeaderExpandSegmentLabelsField].ToString();

                        // The modifier is the session's user; if the session set cannot be parsed,
                        // that is -1.
                        updateLinesCmd.Parameters["@user"].Value = iUserID;
                        adapter.UpdateCommand = updateLinesCmd;
                        adapter.UpdateCommand.Connection = connection;
                        // The connection is opened for every row and closed in the finally below,
                        // so it has to be closed at the start of each pass, which that finally
                        // ensures.
                        adapter.UpdateCommand.Connection.Open();
                        iRows += adapter.UpdateCommand.ExecuteNonQuery();
                        // One activity entry is logged per saved row, recorded under the Lines
                        // table name.
                        LogActivityNew(dSessionSet, LinesTableName, (int)TRANSACTION_ACTION.SAVE, connection);
                    }
                    catch (SqlException se)
                    {
                        string strError = se.Message;
                        LogEvent(dSessionSet, strCmd, strError, "UpdateLineHeader", connection);

                    }
                    catch (System.ArgumentException argex)
                    {
                        string strError = argex.Message;
                        LogEvent(dSessionSet, strCmd, strError, "UpdateLineHeader", connection);
                    }
                    catch (Exception e)
                    {
                        string strError = e.Message;
                        LogEvent(dSessionSet, strCmd, strError, "UpdateLineHeader", connection);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, strCmd, strError, "UpdateLineHeader", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, strCmd, strError, "UpdateLineHeader", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, strCmd, strError, "UpdateLineHeader", connection);
            }
            finally
            {
                connection.Close();
            }

            return iRows;
        }

		/// <summary>
		/// Replaces all stored lines of a set with the rows of the DataSet's Lines table, in one
		/// transaction. On the first row it deletes the set's lines, line_calcs and
		/// line_attributes, then it inserts every row. Any failure rolls back, stops the loop and
		/// returns 0. After the commit it logs the save and calls UpdateLineCalcs and
		/// UpdateLineAttributes. The deletes use the first row's set id, so all rows should belong
		/// to one set.
		/// </summary>
		public static int UpdateLines(DataSet dSessionSet, DataSet dLines, int iNumSegments, SqlConnection connection)
		{
			if (dLines.Tables[0].TableName != LinesTableName)
				return 0;
			if (dLines.Tables[LinesTableName].Rows.Count < 1)
				return 0;

			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			SqlDataAdapter adapter = new SqlDataAdapter();

			string segnum = "";
			string cmd = "";
			// insertCmd holds the DELETE for lines and updateCmd holds the positional INSERT; the
			// statement text, not the variable name, decides what runs.
			string insertCmd = "delete lines where set_id=@set_id";
			string updateCmd = "insert into lines values (@set_id";
			string calcCmd = "";
			string attrCmd = "";
			// Only the first iNumSegments segment ids are bound as parameters; the next loop fills
			// the remaining positions up to eleven with the literal -1. Example: iNumSegments 4
			// gives @segment_id00 to @segment_id03 followed by seven -1 values.
			for (int n = 0; n < iNumSegments; n++)
			{
				segnum = "";
				if (n < 10)
				{
					segnum = "0";
				}
				updateCmd = updateCmd + ",@segment_id" + segnum + n.ToString();

			}
			for (int n = iNumSegments; n < 11; n++)
			{
				updateCmd = updateCmd + ",-1";
			}
			// The VALUES list has no column list, so its order must match the column order of the
			// lines table. Duplicate's copy uses the same order.
			updateCmd = updateCmd + ",@book_code,@year,@period,@sequence,@code,@label,@height,@suppress,@row_font,@forecolor,@backcolor,@justification,@top_underline_type,@custom_underline,@overline_type,@custom_overline,@reverse_sign,@comment,@inactive,@row_type,@bal_type,@number_format,@decimals,@uses_base_period,@uses_base_year,@line_formula,@expand,@levels,@top_underline_color,@use_default_font,@span,@page_break,@use_beginning_balance,@suppress_with,@base_row,@base_row_code,@underline_position";
			updateCmd = updateCmd + ",@bottom_underline_type,@bottom_underline_color,@indent,@suppress_on_chart,@expand_format_custom,@expand_height,@expand_suppress,@expand_font,@expand_forecolor,@expand_backcolor,@expand_justification,@expand_top_underline_type,@expand_number_format,@expand_decimals,@expand_top_underline_color,@expand_underline_position,@expand_indent,@expand_suppress_on_chart,@expand_bottom_underline_type,@expand_bottom_underline_color,@seg_mask,@no_drilldown,@sort,";
			updateCmd = updateCmd + "@top_underline_style,@bottom_underline_style,@expand_top_underline_style,@expand_bottom_underline_style,@expand_sort,@expand_segs,@suppress_underline,@custom_expand_segs,@lookup_val,@detail_type,@detail_expand,@read_only_input,@suppress_on_detail,@show_detail,@expand_detail_type,@attribute_filter_type,@attribute_filter_field,@attribute_start,@attribute_end,@no_value_columns,@force_show_on_detail,@attribute_link,@suppress_underline_when_zero,@rounding)";
            calcCmd = "delete line_calcs where set_id=@set_id";
			attrCmd = "delete line_attributes where set_id=@set_id";
			// One command carries all the parameters for the DELETE statements and the INSERT. The
			// DELETE statements ignore the extra parameters, and only CommandText changes between
			// statements.
			SqlCommand updateSetCommand = new SqlCommand(insertCmd, connection);
			updateSetCommand.Parameters.Add("@set_id", SqlDbType.Int);
			for (int n = 0; n < iNumSegments; n++)
			{
				segnum = "";
				if (n < 10)
				{
					segnum = "0";
				}
				string strParameter = "@segment_id" + segnum + n.ToString();
				updateSetCommand.Parameters.Add(strParameter, SqlDbType.Int);
			}
			updateSetCommand.Parameters.Add("@book_code", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@year", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@period", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@sequence", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
			updateSetCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
			updateSetCommand.Parameters.Add("@height", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@suppress", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@number_format", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@decimals", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@uses_base_period", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@uses_base_year", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@expand", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@levels", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@row_font", SqlDbType.NVarChar, 80);
			updateSetCommand.Parameters.Add("@forecolor", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@backcolor", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@justification", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@top_underline_type", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@top_underline_color", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@bottom_underline_type", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@bottom_underline_color", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@custom_underline", SqlDbType.NVarChar, 10);
			updateSetCommand.Parameters.Add("@underline_position", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@indent", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@suppress_on_chart", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@expand_format_custom", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@expand_height", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_suppress", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_font", SqlDbType.NVarChar, 80);
			updateSetCommand.Parameters.Add("@expand_forecolor", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_backcolor", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_justification", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@expand_top_underline_type", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_top_underline_color", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_bottom_underline_type", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_bottom_underline_color", SqlDbType.Int);
            updateSetCommand.Parameters.Add("@seg_mask", SqlDbType.NVarChar, 12);
			updateSetCommand.Parameters.Add("@expand_number_format", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_decimals", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_underline_position", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_indent", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_suppress_on_chart", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@overline_type", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@custom_overline", SqlDbType.NVarChar, 10);
			updateSetCommand.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
			updateSetCommand.Parameters.Add("@inactive", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@row_type", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@bal_type", SqlDbType.SmallInt);
            // Size -1 sends the formula as NVarChar(max), so long formulas are not cut.
            updateSetCommand.Parameters.Add("@line_formula", SqlDbType.NVarChar, -1);
			updateSetCommand.Parameters.Add("@use_default_font", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@span", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@page_break", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@base_row", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@base_row_code", SqlDbType.NVarChar, 24);
			updateSetCommand.Parameters.Add("@use_beginning_balance", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@suppress_with", SqlDbType.NVarChar, 24);
			updateSetCommand.Parameters.Add("@no_drilldown", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@sort", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@top_underline_style", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@bottom_underline_style", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_top_underline_style", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_bottom_underline_style", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_sort", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@expand_segs", SqlDbType.NVarChar, 12);
			updateSetCommand.Parameters.Add("@suppress_underline", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@custom_expand_segs", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@lookup_val", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@detail_type", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@detail_expand", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@read_only_input", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@suppress_on_detail", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@show_detail", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@expand_detail_type", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@attribute_filter_type", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@attribute_filter_field", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@attribute_start", SqlDbType.NVarChar, 250);
			updateSetCommand.Parameters.Add("@attribute_end", SqlDbType.NVarChar, 250);
            updateSetCommand.Parameters.Add("@no_value_columns", SqlDbType.NVarChar, 250);
			updateSetCommand.Parameters.Add("@force_show_on_detail", SqlDbType.SmallInt);
			// attribute_link is a GUID that ties the line to its line_attributes rows; each row's
			// value is parsed with Guid.Parse below.
			updateSetCommand.Parameters.Add("@attribute_link", SqlDbType.UniqueIdentifier);
			updateSetCommand.Parameters.Add("@suppress_underline_when_zero", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@rounding", SqlDbType.SmallInt);
			// t stays null until the first row reaches the delete step, and the check after the
			// loop relies on that.
			SqlTransaction t = null;
			// icount counts rows that reached the insert stage and makes the deletes run once.
			// icount1 sums the rows inserted and becomes the return value.
			int icount = 0;
			int icount1 = 0;
			foreach (DataRow dRow in dLines.Tables[LinesTableName].Rows)
			{
				try
				{
					updateSetCommand.Parameters["@set_id"].Value = System.Convert.ToInt32(dRow[LinesSetIDField].ToString());
					for (int n = 0; n < iNumSegments; n++)
					{
						segnum = "";
						if (n < 10)
						{
							segnum = "0";
						}
						string strParameter = "@segment_id" + segnum + n.ToString();
						string strSegment = "segment_id" + segnum + n.ToString();
						// Segment values come from the segment_idNN columns, which GetLines
						// returns for the first iNumSegments segments.
						updateSetCommand.Parameters[strParameter].Value = System.Convert.ToInt32(dRow[strSegment].ToString());
					}
					updateSetCommand.Parameters["@book_code"].Value = System.Convert.ToInt32(dRow[LinesBookCodeField].ToString());
					updateSetCommand.Parameters["@year"].Value = System.Convert.ToInt32(dRow[LinesYearField].ToString());
					updateSetCommand.Parameters["@period"].Value = System.Convert.ToInt32(dRow[LinesPeriodField].ToString());
					updateSetCommand.Parameters["@sequence"].Value = System.Convert.ToInt32(dRow[LinesSequenceField].ToString());
					updateSetCommand.Parameters["@code"].Value = dRow[LinesCodeField].ToString();
					updateSetCommand.Parameters["@label"].Value = dRow[LinesLabelField].ToString();
					updateSetCommand.Parameters["@height"].Value = System.Convert.ToInt32(dRow[LinesHeightField].ToString());
					updateSetCommand.Parameters["@suppress"].Value = System.Convert.ToInt32(dRow[LinesSuppressField].ToString());
					updateSetCommand.Parameters["@number_format"].Value = System.Convert.ToInt32(dRow[LinesNumberFormatField].ToString());
					updateSetCommand.Parameters["@decimals"].Value = System.Convert.ToInt32(dRow[LinesDecimalsField].ToString());
					updateSetCommand.Parameters["@uses_base_period"].Value = System.Convert.ToInt16(dRow[LinesUseBasePeriod].ToString());
					updateSetCommand.Parameters["@uses_base_year"].Value = System.Convert.ToInt16(dRow[LinesUseBaseYear].ToString());
					updateSetCommand.Parameters["@expand"].Value = System.Convert.ToInt16(dRow[LinesExpand].ToString());
					updateSetCommand.Parameters["@levels"].Value = System.Convert.ToInt32(dRow[LinesExpandLevels].ToString());
					updateSetCommand.Parameters["@row_font"].Value = dRow[LinesFontField].ToString();
					updateSetCommand.Parameters["@forecolor"].Value = System.Convert.ToInt32(dRow[LinesForecolorField].ToString());
					updateSetCommand.Parameters["@backcolor"].Value = System.Convert.ToInt32(dRow[LinesBackcolorField].ToString());
					updateSetCommand.Parameters["@justification"].Value = System.Convert.ToInt16(dRow[LinesJustificationField].ToString());
					updateSetCommand.Parameters["@top_underline_type"].Value = System.Convert.ToInt32(dRow[LinesTopUnderlineTypeField].ToString());
					updateSetCommand.Parameters["@top_underline_color"].Value = System.Convert.ToInt32(dRow[LinesTopUnderlineColorField].ToString());
					updateSetCommand.Parameters["@bottom_underline_type"].Value = System.Convert.ToInt32(dRow[LinesBottomUnderlineTypeField].ToString());
					updateSetCommand.Parameters["@bottom_underline_color"].Value = System.Convert.ToInt32(dRow[LinesBottomUnderlineColorField].ToString());
					updateSetCommand.Parameters["@underline_position"].Value = System.Convert.ToInt32(dRow[LinesUnderlinePositionField].ToString());
					updateSetCommand.Parameters["@custom_underline"].Value = dRow[LinesCustomUnderlineField].ToString();
					updateSetCommand.Parameters["@overline_type"].Value = System.Convert.ToInt32(dRow[LinesOverlineTypeField].ToString());
					updateSetCommand.Parameters["@custom_overline"].Value = dRow[LinesCustomOverlineField].ToString();
					updateSetCommand.Parameters["@reverse_sign"].Value = System.Convert.ToInt16(dRow[LinesReverseSignField].ToString());
					updateSetCommand.Parameters["@comment"].Value = dRow[LinesCommentField].ToString();
					updateSetCommand.Parameters["@inactive"].Value = System.Convert.ToInt16(dRow[LinesInactiveField].ToString());
					updateSetCommand.Parameters["@row_type"].Value = System.Convert.ToInt16(dRow[LinesRowTypeField].ToString());
					updateSetCommand.Parameters["@bal_type"].Value = System.Convert.ToInt16(dRow[LinesBalTypeField].ToString());
					updateSetCommand.Parameters["@line_formula"].Value = dRow[LinesFormulaField].ToString();
					updateSetCommand.Parameters["@use_default_font"].Value = System.Convert.ToInt16(dRow[LinesUseDefaultFontField].ToString());
					updateSetCommand.Parameters["@span"].Value = System.Convert.ToInt16(dRow[LinesSpanField].ToString());
					updateSetCommand.Parameters["@page_break"].Value = System.Convert.ToInt16(dRow[LinesPageBreakField].ToString());
					updateSetCommand.Parameters["@base_row"].Value = System.Convert.ToInt16(dRow[LinesBaseRowField].ToString());
					updateSetCommand.Parameters["@base_row_code"].Value = dRow[LinesBaseRowCodeField].ToString();
					updateSetCommand.Parameters["@use_beginning_balance"].Value = System.Convert.ToInt16(dRow[LinesUseBeginningBalanceField].ToString());
					updateSetCommand.Parameters["@suppress_with"].Value = dRow[LinesSuppressWithField].ToString();
					updateSetCommand.Parameters["@indent"].Value = System.Convert.ToInt32(dRow[LinesIndentField].ToString());
					updateSetCommand.Parameters["@suppress_on_chart"].Value = System.Convert.ToInt16(dRow[LinesSuppressOnChartField].ToString());
					updateSetCommand.Parameters["@expand_format_custom"].Value = System.Convert.ToInt16(dRow[LinesExpandFormatCustomField].ToString());
					updateSetCommand.Parameters["@expand_height"].Value = System.Convert.ToInt32(dRow[LinesExpandHeightField].ToString());
					updateSetCommand.Parameters["@expand_suppress"].Value = System.Convert.ToInt32(dRow[LinesExpandSuppressField].ToString());
					updateSetCommand.Parameters["@expand_font"].Value = dRow[LinesExpandFontField].ToString();
					updateSetCommand.Parameters["@expand_forecolor"].Value = System.Convert.ToInt32(dRow[LinesExpandForecolorField].ToString());
					updateSetCommand.Parameters["@expand_backcolor"].Value = System.Convert.ToInt32(dRow[LinesExpandBackcolorField].ToString());
					updateSetCommand.Parameters["@expand_justification"].Value = System.Convert.ToInt16(dRow[LinesExpandJustificationField].ToString());
					updateSetCommand.Parameters["@expand_top_underline_type"].Value = System.Convert.ToInt32(dRow[LinesExpandTopUnderlineTypeField].ToString());
					updateSetCommand.Parameters["@expand_top_underline_color"].Value = System.Convert.ToInt32(dRow[LinesExpandTopUnderlineColorField].ToString());
					updateSetCommand.Parameters["@expand_bottom_underline_type"].Value = System.Convert.ToInt32(dRow[LinesExpandBottomUnderlineTypeField].ToString());
					updateSetCommand.Parameters["@expand_bottom_underline_color"].Value = System.Convert.ToInt32(dRow[LinesExpandBottomUnderlineColorField].ToString());
					updateSetCommand.Parameters["@expand_number_format"].Value = System.Convert.ToInt32(dRow[LinesExpandNumberFormatField].ToString());
					updateSetCommand.Parameters["@expand_decimals"].Value = System.Convert.ToInt32(dRow[LinesExpandDecimalsField].ToString());
					updateSetCommand.Parameters["@expand_underline_position"].Value = System.Convert.ToInt32(dRow[LinesExpandUnderlinePositionField].ToString());
					updateSetCommand.Parameters["@expand_indent"].Value = System.Convert.ToInt32(dRow[LinesExpandIndentField].ToString());
					updateSetCommand.Parameters["@expand_suppress_on_chart"].Value = System.Convert.ToInt16(dRow[LinesExpandSuppressOnChartField].ToString());
					updateSetCommand.Parameters["@seg_mask"].Value = dRow[LinesSegMaskField].ToString();

					updateSetCommand.Parameters["@no_drilldown"].Value = System.Convert.ToInt16(dRow[LinesNoDrilldownField].ToString());
					updateSetCommand.Parameters["@sort"].Value = System.Convert.ToInt16(dRow[LinesSortField].ToString());
					updateSetCommand.Parameters["@top_underline_style"].Value = System.Convert.ToInt32(dRow[LinesTopUnderlineStyle].ToString());
					updateSetCommand.Parameters["@bottom_underline_style"].Value = System.Convert.ToInt32(dRow[LinesBottomUnderlineStyle].ToString());
					updateSetCommand.Parameters["@expand_top_underline_style"].Value = System.Convert.ToInt32(dRow[LinesExpandTopUnderlineStyle].ToString());
					updateSetCommand.Parameters["@expand_bottom_underline_style"].Value = System.Convert.ToInt32(dRow[LinesExpandBottomUnderlineStyle].ToString());
					updateSetCommand.Parameters["@expand_sort"].Value = System.Convert.ToInt16(dRow[LinesExpandSort].ToString());
					updateSetCommand.Parameters["@expand_segs"].Value = dRow[LinesExpandSegsField].ToString();
					updateSetCommand.Parameters["@suppress_underline"].Value = System.Convert.ToInt16(dRow[LinesSuppressUnderlineField].ToString());
					updateSetCommand.Parameters["@custom_expand_segs"].Value = System.Convert.ToInt16(dRow[LinesCustomExpandSegsField].ToString());
					updateSetCommand.Parameters["@lookup_val"].Value = System.Convert.ToInt16(dRow[LinesLookupField].ToString());
					updateSetCommand.Parameters["@detail_type"].Value = System.Convert.ToInt16(dRow[LinesDetailTypeField].ToString());
					updateSetCommand.Parameters["@detail_expand"].Value = System.Convert.ToInt16(dRow[LinesDetailExpandField].ToString());
					updateSetCommand.Parameters["@read_only_input"].Value = System.Convert.ToInt16(dRow[LinesReadOnlyInputField].ToString());
					updateSetCommand.Parameters["@suppress_on_detail"].Value = System.Convert.ToInt16(dRow[LinesSuppressOnDetailField].ToString());
					updateSetCommand.Parameters["@show_detail"].Value = System.Convert.ToInt16(dRow[LinesShowDetailField].ToString());
					updateSetCommand.Parameters["@expand_detail_type"].Value = System.Convert.ToInt16(dRow[LinesExpandDetailTypeField].ToString());
					updateSetCommand.Parameters["@attribute_filter_type"].Value = System.Convert.ToInt16(dRow[LinesAttributeFilterTypeField].ToString());
					updateSetCommand.Parameters["@attribute_filter_field"].Value = System.Convert.ToInt16(dRow[LinesAttributeFilterFieldField].ToString());
					updateSetCommand.Parameters["@attribute_start"].Value = dRow[LinesAttributeStartField].ToString();
					updateSetCommand.Parameters["@attribute_end"].Value = dRow[LinesAttributeEndField].ToString();
					updateSetCommand.Parameters["@no_value_columns"].Value = dRow[LinesNoValueColumnsField].ToString();
					updateSetCommand.Parameters["@force_show_on_detail"].Value = System.Convert.ToInt16(dRow[LinesForceShowOnDetail].ToString());
					// Guid.Parse throws FormatException on an empty or malformed value, which
					// rolls back the whole save. Every line row therefore needs a valid
					// attribute_link.
					updateSetCommand.Parameters["@attribute_link"].Value = System.Guid.Parse(dRow[LinesAttributeLink].ToString());
					updateSetCommand.Parameters["@suppress_underline_when_zero"].Value = System.Convert.ToInt16(dRow[LinesSuppressUnderlineWhenZeroField].ToString());
					updateSetCommand.Parameters["@rounding"].Value = System.Convert.ToInt16(dRow[LinesRoundingField].ToString());
					if (icount == 0)
					{
						// need to delete existing lines then add new set of lines, in one transaction
						// so that a row that fails leaves the stored lines, calcs and attributes as they were
						cmd = insertCmd;
						adapter.DeleteCommand = updateSetCommand;
						adapter.DeleteCommand.Connection = connection;
						adapter.DeleteCommand.Connection.Open();
						// BeginTransaction needs an open connection, so Open comes first. The
						// command must be given the transaction before it runs, because SqlClient
						// rejects a command without it while a local transaction is pending on the
						// same connection.
						t = connection.BeginTransaction();
						updateSetCommand.Transaction = t;
						// These three deletes use the @set_id bound from the first row only.
						adapter.DeleteCommand.ExecuteNonQuery();
						cmd = calcCmd;
						adapter.DeleteCommand = updateSetCommand;
						adapter.DeleteCommand.CommandText = cmd;
						adapter.DeleteCommand.Connection = connection;
						// The connection is still open from the first delete; these state checks
						// only guard against it having been closed in between.
						if (adapter.DeleteCommand.Connection.State != ConnectionState.Open)
						{
							adapter.DeleteCommand.Connection.Open();
						}
						adapter.DeleteCommand.ExecuteNonQuery();
						cmd = attrCmd;
						adapter.DeleteCommand = updateSetCommand;
						adapter.DeleteCommand.CommandText = cmd;
						adapter.DeleteCommand.Connection = connection;
						if (adapter.DeleteCommand.Connection.State != ConnectionState.Open)
						{
							adapter.DeleteCommand.Connection.Open();
						}
						adapter.DeleteCommand.ExecuteNonQuery();
					}
					icount++;
					try
					{
						// Every row after the first goes straight to this INSERT inside the
						// transaction opened on the first row.
						cmd = updateCmd;
						adapter.UpdateCommand = updateSetCommand;
						adapter.UpdateCommand.CommandText = cmd;
						adapter.UpdateCommand.Connection = connection;
						if (adapter.UpdateCommand.Connection.State != ConnectionState.Open)
						{
							adapter.UpdateCommand.Connection.Open();
						}
						icount1 += adapter.UpdateCommand.ExecuteNonQuery();

					}
					catch (SqlException se)
					{
						string strError = se.Message;
						// RollbackQuietly undoes the deletes and any inserts made so far, and
						// break stops the remaining rows, so the stored set stays as it was before
						// the call.
						RollbackQuietly(t);
						LogEvent(dSessionSet, cmd, strError, "UpdateLines", connection);
						break;

					}
					catch(System.ArgumentException argex)
					{
						string strError = argex.Message;
						RollbackQuietly(t);
						LogEvent(dSessionSet, cmd, strError, "UpdateLines", connection);
						break;
					}
					catch (Exception e)
					{
						string strError = e.Message;
						RollbackQuietly(t);
						LogEvent(dSessionSet, cmd, strError, "UpdateLines", connection);
						break;
					}
				}
				catch (SqlException se)
				{
					// The outer handlers catch conversion failures, such as a non-numeric value in
					// a row, and failures of the delete step; they also roll back and stop.
					string strError = se.Message;
					RollbackQuietly(t);
					LogEvent(dSessionSet, cmd, strError, "UpdateLines", connection);
					break;
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					RollbackQuietly(t);
					LogEvent(dSessionSet, cmd, strError, "UpdateLines", connection);
					break;
				}
				catch (Exception e)
				{
					string strError = e.Message;
					RollbackQuietly(t);
					LogEvent(dSessionSet, cmd, strError, "UpdateLines", connection);
					break;
				}
			}
			// t is null when the first row failed before the transaction began, and
			// SqlTransaction.Connection becomes null after a rollback. In both cases nothing was
			// committed and 0 is returned. Example: a first row with a non-numeric height never
			// starts the transaction.
			if (t == null || t.Connection == null)
				return 0;
			// Commit is reached only when the loop finished without an error.
			t.Commit();
			connection.Close();
			LogActivityNew(dSessionSet, LinesTableName, (int)TRANSACTION_ACTION.SAVE, connection);
			// Calcs and attributes are inserted after the commit and row by row. Their failures
			// are logged but do not undo the committed lines, and they go into tables that the
			// deletes above have already emptied for this set.
			UpdateLineCalcs(dSessionSet, dLines, connection);
			UpdateLineAttributes(dSessionSet, dLines, connection);

			return icount1;
		}
		/// <summary>
		/// Inserts each row of the DataSet's line_calcs table, which must be its second table, into
		/// line_calcs. It does not delete existing rows; it relies on UpdateLines having cleared
		/// the set first, so called on its own it adds rows. Each row is inserted separately, and a
		/// failing row is logged and skipped. The return value counts the rows inserted.
		/// </summary>
		public static int UpdateLineCalcs(DataSet dSessionSet, DataSet dLines, SqlConnection connection)
		{
			// The DataSet needs at least two tables here, because Tables[1] is read before any try
			// block.
			if (dLines.Tables[1].TableName != LineCalcsTableName)
				return 0;
			if (dLines.Tables[LineCalcsTableName].Rows.Count < 1)
				return 0;

			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			SqlDataAdapter adapter = new SqlDataAdapter();

            // VALUES is positional, so the parameter order must follow the column order of
            // line_calcs, the same order Duplicate copies.
            string cmd = "insert into line_calcs values (@set_id,@line_seq,@calc_seq,@column_code,@formula,@comment,@seg00,@seg01,@seg02,@seg03,@seg04,@seg05,@seg06,@seg07,@seg08,@seg09,@seg10)";

			SqlCommand updateSetCommand = new SqlCommand(cmd, connection);
			updateSetCommand.Parameters.Add("@set_id", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@line_seq", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@calc_seq", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@column_code", SqlDbType.NVarChar,24);
			updateSetCommand.Parameters.Add("@formula", SqlDbType.NVarChar,-1);
			updateSetCommand.Parameters.Add("@comment", SqlDbType.NVarChar,250);
			updateSetCommand.Parameters.Add("@seg00", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg01", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg02", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg03", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg04", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg05", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg06", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg07", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg08", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg09", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@seg10", SqlDbType.Int);
			int icount = 0;
			foreach (DataRow dRow in dLines.Tables[LineCalcsTableName].Rows)
			{
				try
				{
					updateSetCommand.Parameters["@set_id"].Value = System.Convert.ToInt32(dRow[LinesSetIDField].ToString());
					updateSetCommand.Parameters["@line_seq"].Value = System.Convert.ToInt32(dRow[LineCalcsLineSequenceField].ToString());
					updateSetCommand.Parameters["@calc_seq"].Value = System.Convert.ToInt32(dRow[LineCalcsCalcSequenceField].ToString());
					updateSetCommand.Parameters["@column_code"].Value = dRow[LineCalcsColumnCodeField].ToString();
					updateSetCommand.Parameters["@formula"].Value = dRow[LineCalcsFormulaField].ToString();
					updateSetCommand.Parameters["@comment"].Value = dRow[LineCalcsCommentField].ToString();
					// seg00 to seg10 are the stored segment item ids that GetLineCalcs returns,
					// not the segNN_id code columns it adds. All eleven are read whatever the
					// segment count.
					updateSetCommand.Parameters["@seg00"].Value = System.Convert.ToInt32(dRow["seg00"].ToString());
					updateSetCommand.Parameters["@seg01"].Value = System.Convert.ToInt32(dRow["seg01"].ToString());
					updateSetCommand.Parameters["@seg02"].Value = System.Convert.ToInt32(dRow["seg02"].ToString());
					updateSetCommand.Parameters["@seg03"].Value = System.Convert.ToInt32(dRow["seg03"].ToString());
					updateSetCommand.Parameters["@seg04"].Value = System.Convert.ToInt32(dRow["seg04"].ToString());
					updateSetCommand.Parameters["@seg05"].Value = System.Convert.ToInt32(dRow["seg05"].ToString());
					updateSetCommand.Parameters["@seg06"].Value = System.Convert.ToInt32(dRow["seg06"].ToString());
					updateSetCommand.Parameters["@seg07"].Value = System.Convert.ToInt32(dRow["seg07"].ToString());
					updateSetCommand.Parameters["@seg08"].Value = System.Convert.ToInt32(dRow["seg08"].ToString());
					updateSetCommand.Parameters["@seg09"].Value = System.Convert.ToInt32(dRow["seg09"].ToString());
					updateSetCommand.Parameters["@seg10"].Value = System.Convert.ToInt32(dRow["seg10"].ToString());
					try
					{
						adapter.InsertCommand = updateSetCommand;
						adapter.InsertCommand.CommandText = cmd;
						adapter.InsertCommand.Connection = connection;
						if (adapter.InsertCommand.Connection.State != ConnectionState.Open)
						{
							adapter.InsertCommand.Connection.Open();
						}
						icount += adapter.InsertCommand.ExecuteNonQuery();
					}
					catch (SqlException se)
					{
						string strError = se.Message;
						LogEvent(dSessionSet, cmd, strError, "UpdateLineCalcs", connection);

					}
					catch(System.ArgumentException argex)
					{
						string strError = argex.Message;
						LogEvent(dSessionSet, cmd, strError, "UpdateLineCalcs", connection);
					}
					catch (Exception e)
					{
						string strError = e.Message;
						LogEvent(dSessionSet, cmd, strError, "UpdateLineCalcs", connection);
					}
					finally
					{
						// The connection is closed after every row and reopened on the next one by
						// the state check above.
						connection.Close();
					}
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					LogEvent(dSessionSet, cmd, strError, "UpdateLineCalcs", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(dSessionSet, cmd, strError, "UpdateLineCalcs", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(dSessionSet, cmd, strError, "UpdateLineCalcs", connection);
				}
				finally
				{
					connection.Close();
				}
			}

			return icount;
		}
		/// <summary>
		/// Inserts each row of the DataSet's line_attributes table, which must be its third table,
		/// into line_attributes. Like UpdateLineCalcs, it adds rows without deleting, relying on
		/// UpdateLines' earlier delete. A failing row is logged and skipped, and the return value
		/// counts the rows inserted.
		/// </summary>
		public static int UpdateLineAttributes(DataSet dSessionSet, DataSet dLines, SqlConnection connection)
		{
			// The DataSet needs at least three tables here, because Tables[2] is read before any
			// try block.
			if (dLines.Tables[2].TableName != LineAttributesTableName)
				return 0;
			if (dLines.Tables[LineAttributesTableName].Rows.Count < 1)
				return 0;

			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			SqlDataAdapter adapter = new SqlDataAdapter();

            // VALUES is positional and must follow the column order of line_attributes, the same
            // order Duplicate copies.
            string cmd = "insert into line_attributes values (@set_id,@attribute_link,@filter_sequence,@attribute_filter_type,@attribute_filter_field,@attribute_start,@attribute_end,@comment)";

			SqlCommand updateSetCommand = new SqlCommand(cmd, connection);
			updateSetCommand.Parameters.Add("@set_id", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@attribute_link", SqlDbType.UniqueIdentifier);
			updateSetCommand.Parameters.Add("@filter_sequence", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@attribute_filter_type", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@attribute_filter_field", SqlDbType.SmallInt);
            updateSetCommand.Parameters.Add("@attribute_start", SqlDbType.NVarChar, 250);
            updateSetCommand.Parameters.Add("@attribute_end", SqlDbType.NVarChar, 250);
            updateSetCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
			int icount = 0;
			foreach (DataRow dRow in dLines.Tables[LineAttributesTableName].Rows)
			{
				try
				{
					updateSetCommand.Parameters["@set_id"].Value = System.Convert.ToInt32(dRow[LinesSetIDField].ToString());
					// An empty or malformed attribute_link throws FormatException; that attribute
					// row is logged and skipped, and the loop continues.
					updateSetCommand.Parameters["@attribute_link"].Value = System.Guid.Parse(dRow[LinesAttributeLink].ToString());
					updateSetCommand.Parameters["@filter_sequence"].Value = System.Convert.ToInt32(dRow[LinesAttributeSequenceField].ToString());
					updateSetCommand.Parameters["@attribute_filter_type"].Value = System.Convert.ToInt16(dRow[LinesAttributeFilterTypeField].ToString());
					updateSetCommand.Parameters["@attribute_filter_field"].Value = System.Convert.ToInt16(dRow[LinesAttributeFilterFieldField].ToString());
					updateSetCommand.Parameters["@attribute_start"].Value = dRow[LinesAttributeStartField].ToString();
					updateSetCommand.Parameters["@attribute_end"].Value = dRow[LinesAttributeEndField].ToString();
					// The comment constant from the line_calcs group names the column with the
					// same text in these rows.
					updateSetCommand.Parameters["@comment"].Value = dRow[LineCalcsCommentField].ToString();
					try
					{
						adapter.InsertCommand = updateSetCommand;
						adapter.InsertCommand.CommandText = cmd;
						adapter.InsertCommand.Connection = connection;
						if (adapter.InsertCommand.Connection.State != ConnectionState.Open)
						{
							adapter.InsertCommand.Connection.Open();
						}
						icount += adapter.InsertCommand.ExecuteNonQuery();
					}
					catch (SqlException se)
					{
						string strError = se.Message;
						LogEvent(dSessionSet, cmd, strError, "UpdateLineAttributes", connection);

					}
					catch(System.ArgumentException argex)
					{
						string strError = argex.Message;
						LogEvent(dSessionSet, cmd, strError, "UpdateLineAttributes", connection);
					}
					catch (Exception e)
					{
						string strError = e.Message;
						LogEvent(dSessionSet, cmd, strError, "UpdateLineAttributes", connection);
					}
					finally
					{
						connection.Close();
					}
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					LogEvent(dSessionSet, cmd, strError, "UpdateLineAttributes", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(dSessionSet, cmd, strError, "UpdateLineAttributes", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(dSessionSet, cmd, strError, "UpdateLineAttributes", connection);
				}
				finally
				{
					connection.Close();
				}
			}

			return icount;
		}
		public static int StoreWorkingLines(DataSet dSessionSet, DataSet dLines, int iNumSegments,int iReportID,decimal rundate, SqlConnection connection)
		{
			if (dLines.Tables[0].TableName != LinesTableName)
				return 0;
			if (dLines.Tables[LinesTableName].Rows.Count < 1)
				return 0;

			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			SqlDataAdapter adapter = new SqlDataAdapter();

			string segnum = "";
			string cmd = "p_rpt.SetAccountDetailLines";

			SqlCommand updateSetCommand = new SqlCommand(cmd, connection);
			updateSetCommand.CommandType = CommandType.StoredProcedure;
			updateSetCommand.Parameters.Add("@set_id", SqlDbType.Int);
			// Segment parameters here are named @seg0, @seg1 and so on without padding, while the
			// row columns are segment_id00, segment_id01 and so on. The padded segnum is used only
			// for the column name.
			for (int n = 0; n < iNumSegments; n++)
			{
				segnum = "";
				if (n < 10)
				{
					segnum = "0";
				}
				string strParameter = "@seg" + n.ToString();
				updateSetCommand.Parameters.Add(strParameter, SqlDbType.Int);
			}
			updateSetCommand.Parameters.Add("@book_code", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@year", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@period", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@sequence", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
			updateSetCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
			updateSetCommand.Parameters.Add("@suppress", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@number_format", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@decimals", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@uses_base_period", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@uses_base_year", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@row_font", SqlDbType.NVarChar, 80);
			updateSetCommand.Parameters.Add("@forecolor", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@backcolor", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@justification", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@top_underline_type", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@top_underline_color", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@bottom_underline_type", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@bottom_underline_color", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@underline_position", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@indent", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@suppress_on_chart", SqlDbType.SmallInt);

			updateSetCommand.Parameters.Add("@seg_mask", SqlDbType.NVarChar, 12);
			updateSetCommand.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@row_type", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@bal_type", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@use_default_font", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@span", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@page_break", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@base_row", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@base_row_code", SqlDbType.NVarChar, 24);
			updateSetCommand.Parameters.Add("@use_beginning_balance", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@suppress_with", SqlDbType.NVarChar, 24);
			updateSetCommand.Parameters.Add("@no_drilldown", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@sort", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@top_underline_style", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@bottom_underline_style", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@lookup_val", SqlDbType.SmallInt);
			// @pass takes the value 0, 1 or 2, set for each row further down.
			updateSetCommand.Parameters.Add("@pass", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@report_id", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
			updateSetCommand.Parameters.Add("@runDate", SqlDbType.Decimal);
			// The run date is sent as decimal(38,15); GetReportLines, GetReportLinesHeader and
			// GetReportLineCalcs pass a run date with the same precision and scale.
			updateSetCommand.Parameters["@runDate"].Precision = 38;
			updateSetCommand.Parameters["@runDate"].Scale = 15;
			updateSetCommand.Parameters.Add("@user", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand", SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@levels", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@expand_indent", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@row_seq", SqlDbType.Int);
			updateSetCommand.Parameters.Add("@suppress_underline_when_zero",SqlDbType.SmallInt);
			updateSetCommand.Parameters.Add("@rounding",SqlDbType.Int);


			int icount = 0;
			int icount1 = 0;
			string indexnum = "";
			foreach (DataRow dRow in dLines.Tables[LinesTableName].Rows)
			{
				try
				{
					updateSetCommand.Parameters["@set_id"].Value = System.Convert.ToInt32(dRow[LinesSetIDField].ToString());

					// These per-call values are the same for every row and come from the session
					// set and the method's arguments.
					updateSetCommand.Parameters["@session_id"].Value = dSession;
					updateSetCommand.Parameters["@runDate"].Value = rundate;

					updateSetCommand.Parameters["@entity_id"].Value = iEntity;
					updateSetCommand.Parameters["@report_id"].Value = iReportID;
					updateSetCommand.Parameters["@user"].Value = iUserID;
					bool setsegs = false;
					for (int n = 0; n < iNumSegments; n++)
					{
						segnum = "";
						indexnum = "";
						if (n < 10)
						{
							segnum = "0";
						}
						else indexnum = "";
						string strParameter = "@seg" + indexnum + n.ToString();
						string strSegment = "segment_id" + segnum + n.ToString();
						updateSetCommand.Parameters[strParameter].Value = System.Convert.ToInt32(dRow[strSegment].ToString());
						// If any segment after the first is -1, every segment parameter, segment 0
						// included, is reset to -1. Example: ids 5, 12, -1, 8 are sent as -1, -1,
						// -1, -1. Ids -1, 12, 8 are sent unchanged, because segment 0 is not
						// tested.
						if ((n > 0) && (System.Convert.ToInt32(dRow[strSegment].ToString()) == -1))
						{
							//rest of the segments will be set to -1 because
							//page 1 has item level set to -1 on a segment so the report will have other segments set to -1
							setsegs = true;
						}
					}
					if (setsegs)
					{
						for (int n = 0; n < iNumSegments; n++)
						{
							segnum = "";
							indexnum = "";
							if (n < 10)
							{
								segnum = "0";
							}
							else indexnum = "";
							string strParameter = "@seg" + indexnum + n.ToString();
							string strSegment = "segment_id" + segnum + n.ToString();
							updateSetCommand.Parameters[strParameter].Value = -1;
						}
					}
					updateSetCommand.Parameters["@book_code"].Value = System.Convert.ToInt32(dRow[LinesBookCodeField].ToString());
					updateSetCommand.Parameters["@year"].Value = System.Convert.ToInt32(dRow[LinesYearField].ToString());
					updateSetCommand.Parameters["@period"].Value = System.Convert.ToInt32(dRow[LinesPeriodField].ToString());
					updateSetCommand.Parameters["@sequence"].Value = System.Convert.ToInt32(dRow[LinesSequenceField].ToString());
					updateSetCommand.Parameters["@code"].Value = dRow[LinesCodeField].ToString();
					updateSetCommand.Parameters["@label"].Value = dRow[LinesLabelField].ToString();
					updateSetCommand.Parameters["@suppress"].Value = System.Convert.ToInt32(dRow[LinesSuppressField].ToString());
					updateSetCommand.Parameters["@number_format"].Value = System.Convert.ToInt32(dRow[LinesNumberFormatField].ToString());
					updateSetCommand.Parameters["@decimals"].Value = System.Convert.ToInt32(dRow[LinesDecimalsField].ToString());
					updateSetCommand.Parameters["@uses_base_period"].Value = System.Convert.ToInt16(dRow[LinesUseBasePeriod].ToString());
					updateSetCommand.Parameters["@uses_base_year"].Value = System.Convert.ToInt16(dRow[LinesUseBaseYear].ToString());
					updateSetCommand.Parameters["@row_font"].Value = dRow[LinesFontField].ToString();
					updateSetCommand.Parameters["@forecolor"].Value = System.Convert.ToInt32(dRow[LinesForecolorField].ToString());
					updateSetCommand.Parameters["@backcolor"].Value = System.Convert.ToInt32(dRow[LinesBackcolorField].ToString());
					updateSetCommand.Parameters["@justification"].Value = System.Convert.ToInt16(dRow[LinesJustificationField].ToString());
					updateSetCommand.Parameters["@top_underline_type"].Value = System.Convert.ToInt32(dRow[LinesTopUnderlineTypeField].ToString());
					updateSetCommand.Parameters["@top_underline_color"].Value = System.Convert.ToInt32(dRow[LinesTopUnderlineColorField].ToString());
					updateSetCommand.Parameters["@bottom_underline_type"].Value = System.Convert.ToInt32(dRow[LinesBottomUnderlineTypeField].ToString());
					updateSetCommand.Parameters["@bottom_underline_color"].Value = System.Convert.ToInt32(dRow[LinesBottomUnderlineColorField].ToString());
					updateSetCommand.Parameters["@underline_position"].Value = System.Convert.ToInt32(dRow[LinesUnderlinePositionField].ToString());
					updateSetCommand.Parameters["@reverse_sign"].Value = System.Convert.ToInt16(dRow[LinesReverseSignField].ToString());
					updateSetCommand.Parameters["@row_type"].Value = System.Convert.ToInt16(dRow[LinesRowTypeField].ToString());
					updateSetCommand.Parameters["@bal_type"].Value = System.Convert.ToInt16(dRow[LinesBalTypeField].ToString());
					updateSetCommand.Parameters["@use_default_font"].Value = System.Convert.ToInt16(dRow[LinesUseDefaultFontField].ToString());
					updateSetCommand.Parameters["@span"].Value = System.Convert.ToInt16(dRow[LinesSpanField].ToString());
					updateSetCommand.Parameters["@page_break"].Value = System.Convert.ToInt16(dRow[LinesPageBreakField].ToString());
					updateSetCommand.Parameters["@base_row"].Value = System.Convert.ToInt16(dRow[LinesBaseRowField].ToString());
					updateSetCommand.Parameters["@base_row_code"].Value = dRow[LinesBaseRowCodeField].ToString();
					updateSetCommand.Parameters["@use_beginning_balance"].Value = System.Convert.ToInt16(dRow[LinesUseBeginningBalanceField].ToString());
					updateSetCommand.Parameters["@suppress_with"].Value = dRow[LinesSuppressWithField].ToString();
					updateSetCommand.Parameters["@indent"].Value = System.Convert.ToInt32(dRow[LinesIndentField].ToString());
					updateSetCommand.Parameters["@suppress_on_chart"].Value = System.Convert.ToInt16(dRow[LinesSuppressOnChartField].ToString());
					updateSetCommand.Parameters["@seg_mask"].Value = dRow[LinesSegMaskField].ToString();
					updateSetCommand.Parameters["@no_drilldown"].Value = System.Convert.ToInt16(dRow[LinesNoDrilldownField].ToString());
					updateSetCommand.Parameters["@sort"].Value = System.Convert.ToInt16(dRow[LinesSortField].ToString());
					updateSetCommand.Parameters["@top_underline_style"].Value = System.Convert.ToInt32(dRow[LinesTopUnderlineStyle].ToString());
					updateSetCommand.Parameters["@bottom_underline_style"].Value = System.Convert.ToInt32(dRow[LinesBottomUnderlineStyle].ToString());
					updateSetCommand.Parameters["@lookup_val"].Value = System.Convert.ToInt16(dRow[LinesLookupField].ToString());
					updateSetCommand.Parameters["@expand"].Value = System.Convert.ToInt16(dRow[LinesExpand].ToString());
					updateSetCommand.Parameters["@levels"].Value = System.Convert.ToInt32(dRow[LinesExpandLevels].ToString());
					updateSetCommand.Parameters["@expand_indent"].Value = System.Convert.ToInt32(dRow[LinesExpandIndentField].ToString());
					// @row_seq takes the seq alias that GetLines adds, so rows passed here must
					// come from a query that includes it.
					updateSetCommand.Parameters["@row_seq"].Value = System.Convert.ToInt32(dRow[LinesOriginalSequenceField].ToString());
					updateSetCommand.Parameters["@suppress_underline_when_zero"].Value = System.Convert.ToInt16(dRow[LinesSuppressUnderlineWhenZeroField].ToString());
					updateSetCommand.Parameters["@rounding"].Value = System.Convert.ToInt32(dRow[LinesRoundingField].ToString());
					// Example with three rows: the first is sent with pass 0, the second with 1
					// and the third with 2. With a single row, the count check below replaces 0
					// with 2, so that row is sent once with pass 2.
					if (icount == 0)
					{
						updateSetCommand.Parameters["@pass"].Value = 0;
					}
					else
					{
						updateSetCommand.Parameters["@pass"].Value = 1;
					}
					icount++;
					if (icount == dLines.Tables[LinesTableName].Rows.Count)
					{
						updateSetCommand.Parameters["@pass"].Value = 2;
					}
					try
					{
						adapter.UpdateCommand = updateSetCommand;
						adapter.UpdateCommand.Connection = connection;
						// Open is called on every pass without a state check. The finally blocks
						// close the connection after each row, so it is closed again when the next
						// row starts.
						adapter.UpdateCommand.Connection.Open();
						adapter.UpdateCommand.ExecuteNonQuery();
					}
					catch (SqlException se)
					{
						string strError = se.Message;
						LogEvent(dSessionSet, cmd, strError, "StoreWorkingLines", connection);

					}
					catch(System.ArgumentException argex)
					{
						string strError = argex.Message;
						LogEvent(dSessionSet, cmd, strError, "StoreWorkingLines", connection);
					}
					catch (Exception e)
					{
						string strError = e.Message;
						LogEvent(dSessionSet, cmd, strError, "StoreWorkingLines", connection);
					}
					finally
					{
						connection.Close();
					}
				}
				catch (SqlException se)
				{
					string strError = se.Message;
					LogEvent(dSessionSet, cmd, strError, "StoreWorkingLines", connection);
				}
				catch(System.ArgumentException argex)
				{
					string strError = argex.Message;
					LogEvent(dSessionSet, cmd, strError, "StoreWorkingLines", connection);
				}
				catch (Exception e)
				{
					string strError = e.Message;
					LogEvent(dSessionSet, cmd, strError, "StoreWorkingLines", connection);
				}
				finally
				{
					connection.Close();
				}
			}

			return icount1;
		}

		/// <summary>
		/// Deletes only the lines rows of one set, leaving its definition, calcs, attributes and
		/// folder link in place, and logs the change as a save. It returns the number of rows
		/// deleted, or 0 on failure.
		/// </summary>
		public static int RemoveAllLines(DataSet dSessionSet,int iLinesID,SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			int iRows = 0;
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			SqlDataAdapter adapter = new SqlDataAdapter();

			string cmd = "";
			string insertCmd = "delete lines where set_id=@set_id";
			SqlCommand updateSetCommand = new SqlCommand(insertCmd, connection);
			updateSetCommand.Parameters.Add("@set_id", SqlDbType.Int);
			try
			{
				updateSetCommand.Parameters["@set_id"].Value = iLinesID;
				cmd = insertCmd;
				adapter.DeleteCommand = updateSetCommand;
				adapter.DeleteCommand.Connection = connection;
				// The DELETE runs on a connection opened here; the finally below closes it whether
				// or not the statement succeeded.
				adapter.DeleteCommand.Connection.Open();
				iRows = adapter.DeleteCommand.ExecuteNonQuery();
				LogActivityNew(dSessionSet,LinesTableName,(int)TRANSACTION_ACTION.SAVE,connection);

			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, cmd, strError, "RemoveAllLines", connection);
			}
			catch(System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, cmd, strError, "RemoveAllLines", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, cmd, strError, "RemoveAllLines", connection);
			}
			finally
			{
				connection.Close();
			}
			return iRows;
		}
		/// <summary>
		/// Removes a line set entirely: its lines, its definition row for this entity, its calcs,
		/// its attributes, and then its folder link. A negative id returns 0 at once. The returned
		/// count sums the rows removed from the four tables. The statements run in sequence with no
		/// transaction, so a failure part way leaves the earlier deletes in effect, and the failing
		/// statement's text is the one logged.
		/// </summary>
		public static int DeleteLines(DataSet dSessionSet,int iLines,SqlConnection connection)
		{
			if(iLines < 0)
			{
				return 0;
			}

			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			SqlDataAdapter adapter = new SqlDataAdapter();

			string cmd = "";
			string insertCmd = "delete lines where set_id=@set_id";
			string folderCmd = "delete line_definitions where set_id=@set_id and entity_id=@entity";
            string calcCmd = "delete line_calcs where set_id=@set_id";
			string attrCmd = "delete line_attributes where set_id=@set_id";
			SqlCommand updateSetCommand = new SqlCommand(insertCmd, connection);
			int iRows = 0;
			try
			{
				cmd = insertCmd;
				updateSetCommand.Parameters.Add("@set_id", SqlDbType.Int);
				updateSetCommand.Parameters["@set_id"].Value = iLines;
				adapter.DeleteCommand = updateSetCommand;
				adapter.DeleteCommand.Connection = connection;
				adapter.DeleteCommand.Connection.Open();
				iRows = adapter.DeleteCommand.ExecuteNonQuery();
				// @entity is added only after the lines delete. Later statements reuse the
				// command, so the definition delete can use it, and the calc and attribute deletes
				// ignore it.
				updateSetCommand.Parameters.Add("@entity", SqlDbType.Int);
				updateSetCommand.Parameters["@entity"].Value = iEntity;
				cmd = folderCmd;
				adapter.DeleteCommand = updateSetCommand;
				adapter.DeleteCommand.CommandText = cmd;
				adapter.DeleteCommand.Connection = connection;
				if (adapter.DeleteCommand.Connection.State != ConnectionState.Open)
				{
					adapter.DeleteCommand.Connection.Open();
				}
				iRows += adapter.DeleteCommand.ExecuteNonQuery();
				cmd = calcCmd;
				adapter.DeleteCommand = updateSetCommand;
				adapter.DeleteCommand.CommandText = cmd;
				adapter.DeleteCommand.Connection = connection;
				if (adapter.DeleteCommand.Connection.State != ConnectionState.Open)
				{
					adapter.DeleteCommand.Connection.Open();
				}
				iRows += adapter.DeleteCommand.ExecuteNonQuery();
				cmd = attrCmd;
				adapter.DeleteCommand = updateSetCommand;
				adapter.DeleteCommand.CommandText = cmd;
				adapter.DeleteCommand.Connection = connection;
				if (adapter.DeleteCommand.Connection.State != ConnectionState.Open)
				{
					adapter.DeleteCommand.Connection.Open();
				}
				iRows += adapter.DeleteCommand.ExecuteNonQuery();
				// The activity is logged as a delete, unlike the save entries used by UpdateLines
				// and RemoveAllLines.
				LogActivityNew(dSessionSet,LinesTableName,(int)TRANSACTION_ACTION.DELETE,connection);
				// Passing false makes DeleteFolderRelationship skip reparenting and remove only
				// the set's link row.
				DeleteFolderRelationship(iEntity,iUserID,iLines,false,connection);

			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, cmd, strError, "DeleteLines", connection);
			}
			catch(System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, cmd, strError, "DeleteLines", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, cmd, strError, "DeleteLines", connection);
			}
			finally
			{
				connection.Close();
			}
			return iRows;
		}
		/// <summary>
		/// Runs p_rpt.ValidateLineSet for one set and scenario with no client time limit and
		/// returns its result as the Validate table. The same table name serves as the label in
		/// logged errors.
		/// </summary>
		public static DataSet Validate(DataSet dSessionSet,int iSetID,int iScenario,SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}

			SqlDataAdapter adapter = new SqlDataAdapter();
			string cmd = "p_rpt.ValidateLineSet";
			SqlCommand getLinesCommand = new SqlCommand(cmd, connection);
			getLinesCommand.Parameters.Add("@entity", SqlDbType.Int);
			getLinesCommand.Parameters["@entity"].Value = iEntity;
			getLinesCommand.Parameters.Add("@session", SqlDbType.Decimal);
			getLinesCommand.Parameters["@session"].Value = dSession;
			getLinesCommand.Parameters.Add("@user", SqlDbType.Int);
			getLinesCommand.Parameters["@user"].Value = iUserID;
			getLinesCommand.Parameters.Add("@lines", SqlDbType.Int);
			getLinesCommand.Parameters["@lines"].Value = iSetID;
			getLinesCommand.Parameters.Add("@scenario", SqlDbType.Int);
			getLinesCommand.Parameters["@scenario"].Value = iScenario;

			getLinesCommand.CommandType = CommandType.StoredProcedure;
			getLinesCommand.CommandTimeout = 0;
			adapter.SelectCommand = getLinesCommand;
			DataSet dSet = new DataSet();


			adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				adapter.Fill(dSet, ValidateTableName);

			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, cmd, strError, ValidateTableName, connection);
			}
			catch (System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, cmd, strError, ValidateTableName, connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, cmd, strError, ValidateTableName, connection);
			}
			finally
			{
				connection.Close();
			}

			return dSet;
		}
        public static DataSet GetReportLines(DataSet dSessionSet, int iReportID, int iSetID, int iScenario, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iReverse,decimal runDate ,SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }


            SqlDataAdapter adapter = new SqlDataAdapter();

            string cmd = "";

			// A negative set id selects the full-detail procedure, and that same negative id is
			// still passed as @lines.
			if(iSetID < 0)
			{
                cmd = "p_rpt.GetWorkingLinesFullDetail";
			}
			else
			{
                cmd = "p_rpt.GetWorkingLines";
			}

            SqlCommand getLinesCommand = new SqlCommand(cmd, connection);
            getLinesCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getLinesCommand.Parameters["@entity_id"].Value = iEntity;
            getLinesCommand.Parameters.Add("@report_id", SqlDbType.Int);
            getLinesCommand.Parameters["@report_id"].Value = iReportID;
            getLinesCommand.Parameters.Add("@session", SqlDbType.Decimal);
            getLinesCommand.Parameters["@session"].Value = dSession;
            getLinesCommand.Parameters.Add("@user_id", SqlDbType.Int);
            getLinesCommand.Parameters["@user_id"].Value = iUserID;
            getLinesCommand.Parameters.Add("@lines", SqlDbType.Int);
            getLinesCommand.Parameters["@lines"].Value = iSetID;
            getLinesCommand.Parameters.Add("@scenario", SqlDbType.Int);
            getLinesCommand.Parameters["@scenario"].Value = iScenario;
            getLinesCommand.Parameters.Add("@seg0_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg0_id"].Value = iPrompt0;
            getLinesCommand.Parameters.Add("@seg1_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg1_id"].Value = iPrompt1;
            getLinesCommand.Parameters.Add("@seg2_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg2_id"].Value = iPrompt2;
            getLinesCommand.Parameters.Add("@seg3_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg3_id"].Value = iPrompt3;
            getLinesCommand.Parameters.Add("@seg4_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg4_id"].Value = iPrompt4;
            getLinesCommand.Parameters.Add("@seg5_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg5_id"].Value = iPrompt5;
            getLinesCommand.Parameters.Add("@seg6_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg6_id"].Value = iPrompt6;
            getLinesCommand.Parameters.Add("@seg7_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg7_id"].Value = iPrompt7;
            getLinesCommand.Parameters.Add("@seg8_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg8_id"].Value = iPrompt8;
            getLinesCommand.Parameters.Add("@seg9_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg9_id"].Value = iPrompt9;
            getLinesCommand.Parameters.Add("@seg10_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg10_id"].Value = iPrompt10;
            getLinesCommand.Parameters.Add("@reverse", SqlDbType.Int);
            getLinesCommand.Parameters["@reverse"].Value = iReverse;
            getLinesCommand.Parameters.Add("@runDate", SqlDbType.Decimal);
            getLinesCommand.Parameters["@runDate"].Precision = 38;
            getLinesCommand.Parameters["@runDate"].Scale = 15;
            getLinesCommand.Parameters["@runDate"].Value  = runDate;
            getLinesCommand.Parameters.Add("@create_lines",SqlDbType.Int);
            getLinesCommand.Parameters["@create_lines"].Value = 0;
            getLinesCommand.CommandType = CommandType.StoredProcedure;
			getLinesCommand.CommandTimeout = 0;

            
            adapter.SelectCommand = getLinesCommand;
            DataSet dSet = new DataSet();

            
            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
			adapter.Fill(dSet, LinesTableName);
			}
			catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "GetReportLines", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "GetReportLines", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "GetReportLines", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;
        }
		/// <summary>
		/// Reads header rows from workline_definitions instead of line_definitions, limited to the
		/// caller's session, the report and the run date, with the same user-name joins as
		/// GetLinesHeader. Nothing is locked here: strLockCommand is just a copy of the SELECT. A
		/// non-negative set id selects that set; a negative one returns all matching sets ordered
		/// by name.
		/// </summary>
		public static DataSet GetReportLinesHeader(DataSet dSessionSet,int iSetID,int iReport,decimal runDate,SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}
			SqlDataAdapter headerAdapter = new SqlDataAdapter();

			string strHeaderCommand = "select l.entity_id,l.set_id,l.name,l.label,l.segment_mask,l.create_date,ISNULL(u.username,' ') created_by, ISNULL(l.modify_date,'') modify_date, ISNULL(um.username,' ') modify_by,l.is_public, ISNULL(uo.username,' ') owned_by,l.inactive,ISNULL(l.comment,'') comment,ISNULL(l.unlock_code,'') unlock_code, ISNULL(l.font,'') font, l.forecolor,l.backcolor,l.number_format,l.decimals, l.edit_session, ISNULL(us.username,' ') locked_by,l.use_default_font,l.display_code,l.uses_date_filter,l.display_mask,ISNULL(l.last_used_date,'') last_used_date,l.asset_row,l.liabexp_row, l.adjustment_row, l.adjust_limit,l.range_include_hidden,l.show_balancing_indicator,ISNULL(l.last_published_date,'') last_published_date,l.expand_segments,l.expand_segment_label ";
			// locked_by here comes from the workline row's session_id, not from edit_session.
			strHeaderCommand = strHeaderCommand + " from workline_definitions l left join users u on l.created_by =u.user_id left join users um on l.modify_by=um.user_id left join users uo on l.owner=uo.user_id left join usersession s on l.session_id=s.session_id and l.entity_id=s.entity_id left join users us on us.user_id=s.user_id where l.entity_id=@entity_id";
			strHeaderCommand = strHeaderCommand + " and l.session_id=@session_id and l.report_id=@report_id and l.rundate=@rundate";
			if (iSetID >= 0)
				strHeaderCommand += " and l.set_id=@set_id";
			else
				strHeaderCommand += " order by l.name";
			string strLockCommand = strHeaderCommand;
			SqlCommand getHeaderCommand = new SqlCommand(strLockCommand, connection);
			getHeaderCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			getHeaderCommand.Parameters["@entity_id"].Value = iEntity;
			getHeaderCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
			getHeaderCommand.Parameters["@session_id"].Value = dSession;
			getHeaderCommand.Parameters.Add("@report_id", SqlDbType.Int);
			getHeaderCommand.Parameters["@report_id"].Value = iReport;
			getHeaderCommand.Parameters.Add("@rundate", SqlDbType.Decimal);
			getHeaderCommand.Parameters["@rundate"].Precision = 38;
			getHeaderCommand.Parameters["@rundate"].Scale = 15;
			// The run date has to equal the stored value exactly, so it is sent with the same
			// decimal(38,15) shape used when storing.
			getHeaderCommand.Parameters["@rundate"].Value = runDate;
			if (iSetID >= 0)
			{
				getHeaderCommand.Parameters.Add("@set_id", SqlDbType.Int);
				getHeaderCommand.Parameters["@set_id"].Value = iSetID;
			}
			if (iSetID >= 0)
			{
				getHeaderCommand.Parameters.Add("@sessionID", SqlDbType.Decimal);
				getHeaderCommand.Parameters["@sessionID"].Value = dSession;
			}

			headerAdapter.SelectCommand = getHeaderCommand;
			DataSet dSet = new DataSet();

			headerAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				headerAdapter.SelectCommand.CommandText = strHeaderCommand;
						headerAdapter.Fill(dSet, LinesHeaderTableName);
				// As in GetLinesHeader, these four columns are made writable so the returned table
				// can be edited.
				dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderSegmentMaskField].ReadOnly = false;
				dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderFontField].ReadOnly = false;
				dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderUnlockCodeField].ReadOnly = false;
				dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderCommentField].ReadOnly = false;
			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, strHeaderCommand, strError, "GetReportLinesHeader", connection);
			}
			catch (System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, strHeaderCommand, strError, "GetReportLinesHeader", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, strHeaderCommand, strError, "GetReportLinesHeader", connection);
			}
			finally
			{
				connection.Close();
			}

			return dSet;
		}
		/// <summary>
		/// Uses the same segment-code lookup as GetLineCalcs, but over workline_calcs and limited
		/// to the set, report, session and run date. Each segment's c.segNN column is listed beside
		/// its code inside the loop, so only the first iNumSegments segment ids come back, not a
		/// fixed eleven.
		/// </summary>
		public static DataSet GetReportLineCalcs(DataSet dSessionSet, int iSetID, int iReport,decimal runDate, int iNumSegments, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}


			SqlDataAdapter adapter = new SqlDataAdapter();

			string cmd = "select set_id,line_sequence,calc_sequence,column_code,formula,c.comment";
			string segnum;
			for (int n = 0; n < iNumSegments; n++)
			{
				cmd = cmd + ",";
				segnum = "";
				if (n < 10)
				{
					segnum = "0";
				}
				// Example: n=2 adds c.seg02 and ISNULL(s02.code,'') seg02_id.
				cmd = cmd + "c.seg" + segnum + n.ToString();
				cmd = cmd + ",ISNULL(s" + segnum + n.ToString() + ".code,'') seg" + segnum + n.ToString() + "_id";
			}
			cmd = cmd + " from workline_calcs c ";

			for (int n = 0; n < iNumSegments; n++)
			{
				segnum = "";
				if (n < 10)
				{
					segnum = "0";
				}
				cmd = cmd + " left join (select entity_id, item_id,code,label from segment" + segnum + n.ToString() + " where entity_id=@entity_id " +
					" union all select entity_id,parent_id,code,label from raw_tree_summary where entity_id=@entity_id and segment_id=" + n.ToString() + ")";
				cmd = cmd + " s" + segnum + n.ToString() + " on s" + segnum + n.ToString() + ".item_id=c.seg" + segnum + n.ToString();

			}
			// All four filters must match for a row to return, so calcs stored under another
			// session or run date are not seen.
			cmd = cmd + " where set_id=@set_id and report_id=@report_id and session_id=@session_id and rundate=@rundate order by line_sequence,calc_sequence";



			SqlCommand getLineCalcsCommand = new SqlCommand(cmd, connection);
			getLineCalcsCommand.Parameters.Add("@set_id", SqlDbType.Int);
			getLineCalcsCommand.Parameters["@set_id"].Value = iSetID;
			getLineCalcsCommand.Parameters.Add("@report_id", SqlDbType.Int);
			getLineCalcsCommand.Parameters["@report_id"].Value = iReport;
			getLineCalcsCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
			getLineCalcsCommand.Parameters["@session_id"].Value = dSession;
			getLineCalcsCommand.Parameters.Add("@rundate", SqlDbType.Decimal);
			getLineCalcsCommand.Parameters["@rundate"].Precision = 38;
			getLineCalcsCommand.Parameters["@rundate"].Scale = 15;
			getLineCalcsCommand.Parameters["@rundate"].Value =  runDate;
			getLineCalcsCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			getLineCalcsCommand.Parameters["@entity_id"].Value = iEntity;

			adapter.SelectCommand = getLineCalcsCommand;
			DataSet dSet = new DataSet();

			adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				adapter.Fill(dSet, LineCalcsTableName);

			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, cmd, strError, "GetReportLineCalcs", connection);
			}
			catch (System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, cmd, strError, "GetReportLineCalcs", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, cmd, strError, "GetReportLineCalcs", connection);
			}
			finally
			{
				connection.Close();
			}

			return dSet;

		}
		/// <summary>
		/// Returns every workline_attributes column for the set, report, session and run date, in
		/// the same attribute_link and filter_sequence order as GetLineAttributes.
		/// </summary>
		public static DataSet GetReportLineAttributes(DataSet dSessionSet, int iSetID, int iReport, decimal runDate, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dSession;
			int iEntity, iUserID;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
			{
				dSession = 0;
				iEntity = 0;
				iUserID = -1;
			}


			SqlDataAdapter adapter = new SqlDataAdapter();

			string cmd = "select * from workline_attributes ";

			cmd = cmd + " where set_id=@set_id and report_id=@report_id and session_id=@session_id and rundate=@rundate" +
				" order by attribute_link,filter_sequence";


			SqlCommand getCommand = new SqlCommand(cmd, connection);
			getCommand.Parameters.Add("@set_id", SqlDbType.Int);
			getCommand.Parameters["@set_id"].Value = iSetID;
			getCommand.Parameters.Add("@report_id", SqlDbType.Int);
			getCommand.Parameters["@report_id"].Value = iReport;
			getCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
			getCommand.Parameters["@session_id"].Value = dSession;
			getCommand.Parameters.Add("@rundate", SqlDbType.Decimal);
			getCommand.Parameters["@rundate"].Precision = 38;
			getCommand.Parameters["@rundate"].Scale = 15;
			getCommand.Parameters["@rundate"].Value = runDate;

			adapter.SelectCommand = getCommand;
			DataSet dSet = new DataSet();

			adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				adapter.Fill(dSet, LineAttributesTableName);

			}
			catch (SqlException se)
			{
				string strError = se.Message;
				LogEvent(dSessionSet, cmd, strError, "GetReportLineAttributes", connection);
			}
			catch (System.ArgumentException argex)
			{
				string strError = argex.Message;
				LogEvent(dSessionSet, cmd, strError, "GetReportLineAttributes", connection);
			}
			catch (Exception e)
			{
				string strError = e.Message;
				LogEvent(dSessionSet, cmd, strError, "GetReportLineAttributes", connection);
			}
			finally
			{
				connection.Close();
			}

			return dSet;

		}

        /// <summary>
        /// Input-form counterpart of GetReportLines. It calls p_pln.GetWorkingInputLines with the
        /// input definition id where a report id would go, plus the same prompt, reverse, run date
        /// and create_lines arguments. It has no full-detail branch, and it returns the rows as
        /// Lines with no client time limit.
        /// </summary>
        public static DataSet GetInputLines(DataSet dSessionSet, int iInputID, int iSetID, int iScenario, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5, int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iReverse, decimal runDate, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }


            SqlDataAdapter adapter = new SqlDataAdapter();

            string cmd = "p_pln.GetWorkingInputLines";


            SqlCommand getLinesCommand = new SqlCommand(cmd, connection);
            getLinesCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getLinesCommand.Parameters["@entity_id"].Value = iEntity;
            getLinesCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
            getLinesCommand.Parameters["@input_def_id"].Value = iInputID;
            getLinesCommand.Parameters.Add("@session", SqlDbType.Decimal);
            getLinesCommand.Parameters["@session"].Value = dSession;
            getLinesCommand.Parameters.Add("@user_id", SqlDbType.Int);
            getLinesCommand.Parameters["@user_id"].Value = iUserID;
            getLinesCommand.Parameters.Add("@lines", SqlDbType.Int);
            getLinesCommand.Parameters["@lines"].Value = iSetID;
            getLinesCommand.Parameters.Add("@scenario", SqlDbType.Int);
            getLinesCommand.Parameters["@scenario"].Value = iScenario;
            getLinesCommand.Parameters.Add("@seg0_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg0_id"].Value = iPrompt0;
            getLinesCommand.Parameters.Add("@seg1_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg1_id"].Value = iPrompt1;
            getLinesCommand.Parameters.Add("@seg2_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg2_id"].Value = iPrompt2;
            getLinesCommand.Parameters.Add("@seg3_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg3_id"].Value = iPrompt3;
            getLinesCommand.Parameters.Add("@seg4_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg4_id"].Value = iPrompt4;
            getLinesCommand.Parameters.Add("@seg5_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg5_id"].Value = iPrompt5;
            getLinesCommand.Parameters.Add("@seg6_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg6_id"].Value = iPrompt6;
            getLinesCommand.Parameters.Add("@seg7_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg7_id"].Value = iPrompt7;
            getLinesCommand.Parameters.Add("@seg8_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg8_id"].Value = iPrompt8;
            getLinesCommand.Parameters.Add("@seg9_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg9_id"].Value = iPrompt9;
            getLinesCommand.Parameters.Add("@seg10_id", SqlDbType.Int);
            getLinesCommand.Parameters["@seg10_id"].Value = iPrompt10;
            getLinesCommand.Parameters.Add("@reverse", SqlDbType.Int);
            getLinesCommand.Parameters["@reverse"].Value = iReverse;
            getLinesCommand.Parameters.Add("@runDate", SqlDbType.Decimal);
            getLinesCommand.Parameters["@runDate"].Precision = 38;
            getLinesCommand.Parameters["@runDate"].Scale = 15;
            getLinesCommand.Parameters["@runDate"].Value = runDate;
            getLinesCommand.Parameters.Add("@create_lines", SqlDbType.Int);
            getLinesCommand.Parameters["@create_lines"].Value = 0;
            getLinesCommand.CommandType = CommandType.StoredProcedure;
            getLinesCommand.CommandTimeout = 0;


            adapter.SelectCommand = getLinesCommand;
            DataSet dSet = new DataSet();


            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                adapter.Fill(dSet, LinesTableName);
            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "GetInputLines", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "GetInputLines", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "GetInputLines", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;
        }
        public static DataSet GetInputLinesHeader(DataSet dSessionSet, int iSetID, int iInput, decimal runDate, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }
            SqlDataAdapter headerAdapter = new SqlDataAdapter();

            string strHeaderCommand = "select l.entity_id,l.set_id,l.name,l.label,l.segment_mask,l.create_date,ISNULL(u.username,' ') created_by, ISNULL(l.modify_date,'') modify_date, ISNULL(um.username,' ') modify_by,l.is_public, ISNULL(uo.username,' ') owned_by,l.inactive,ISNULL(l.comment,'') comment,ISNULL(l.unlock_code,'') unlock_code, ISNULL(l.font,'') font, l.forecolor,l.backcolor,l.number_format,l.decimals, l.edit_session, ISNULL(us.username,' ') locked_by,l.use_default_font,l.display_code,l.uses_date_filter,l.display_mask,ISNULL(l.last_used_date,'') last_used_date,l.asset_row,l.liabexp_row, l.adjustment_row, l.adjust_limit,l.range_include_hidden,l.show_balancing_indicator,ISNULL(l.last_published_date,'') last_published_date ";
            strHeaderCommand = strHeaderCommand + " from workline_definitions l left join users u on l.created_by =u.user_id left join users um on l.modify_by=um.user_id left join users uo on l.owner=uo.user_id left join usersession s on l.session_id=s.session_id and l.entity_id=s.entity_id left join users us on us.user_id=s.user_id where l.entity_id=@entity_id";
            strHeaderCommand = strHeaderCommand + " and l.session_id=@session_id and l.report_id=@report_id and l.rundate=@rundate";
            if (iSetID >= 0)
                strHeaderCommand += " and l.set_id=@set_id";
            else
                strHeaderCommand += " order by l.name";
            string strLockCommand = strHeaderCommand;
            SqlCommand getHeaderCommand = new SqlCommand(strLockCommand, connection);
            getHeaderCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getHeaderCommand.Parameters["@entity_id"].Value = iEntity;
            getHeaderCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
            getHeaderCommand.Parameters["@session_id"].Value = dSession;
            getHeaderCommand.Parameters.Add("@report_id", SqlDbType.Int);
            // The input id fills the @report_id parameter, the column that this query filters on.
            getHeaderCommand.Parameters["@report_id"].Value = iInput;
            getHeaderCommand.Parameters.Add("@rundate", SqlDbType.Decimal);
            getHeaderCommand.Parameters["@rundate"].Precision = 38;
            getHeaderCommand.Parameters["@rundate"].Scale = 15;
            getHeaderCommand.Parameters["@rundate"].Value = runDate;
            if (iSetID >= 0)
            {
                getHeaderCommand.Parameters.Add("@set_id", SqlDbType.Int);
                getHeaderCommand.Parameters["@set_id"].Value = iSetID;
            }
            if (iSetID >= 0)
            {
                getHeaderCommand.Parameters.Add("@sessionID", SqlDbType.Decimal);
                getHeaderCommand.Parameters["@sessionID"].Value = dSession;
            }

            headerAdapter.SelectCommand = getHeaderCommand;
            DataSet dSet = new DataSet();

            headerAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                headerAdapter.SelectCommand.CommandText = strHeaderCommand;
                headerAdapter.Fill(dSet, LinesHeaderTableName);
                dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderSegmentMaskField].ReadOnly = false;
                dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderFontField].ReadOnly = false;
                dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderUnlockCodeField].ReadOnly = false;
                dSet.Tables[LinesHeaderTableName].Columns[LinesHeaderCommentField].ReadOnly = false;
            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, strHeaderCommand, strError, "GetInputLinesHeader", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, strHeaderCommand, strError, "GetInputLinesHeader", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, strHeaderCommand, strError, "GetInputLinesHeader", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;
        }
        public static DataSet GetInputLineCalcs(DataSet dSessionSet, int iSetID, int iInput, decimal runDate, int iNumSegments, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal dSession;
            int iEntity, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUserID))
            {
                dSession = 0;
                iEntity = 0;
                iUserID = -1;
            }


            SqlDataAdapter adapter = new SqlDataAdapter();

            string cmd = "select set_id,line_sequence,calc_sequence,column_code,formula,c.comment";
            string segnum;
            for (int n = 0; n < iNumSegments; n++)
            {
                cmd = cmd + ",";
                segnum = "";
                if (n < 10)
                {
                    segnum = "0";
                }
                cmd = cmd + "c.seg" + segnum + n.ToString();
                cmd = cmd + ",ISNULL(s" + segnum + n.ToString() + ".code,'') seg" + segnum + n.ToString() + "_id";
            }
            cmd = cmd + " from workline_calcs c ";

            for (int n = 0; n < iNumSegments; n++)
            {
                segnum = "";
                if (n < 10)
                {
                    segnum = "0";
                }
                cmd = cmd + " left join (select entity_id, item_id,code,label from segment" + segnum + n.ToString() + " where entity_id=@entity_id " +
                    " union all select entity_id,parent_id,code,label from raw_tree_summary where entity_id=@entity_id and segment_id=" + n.ToString() + ")";
                cmd = cmd + " s" + segnum + n.ToString() + " on s" + segnum + n.ToString() + ".item_id=c.seg" + segnum + n.ToString();

            }
            // report_id is compared with @input_id, so the calcs returned are the ones stored
            // under this input for the session and run date.
            cmd = cmd + " where set_id=@set_id and report_id=@input_id and session_id=@session_id and rundate=@rundate order by line_sequence,calc_sequence";



            SqlCommand getLineCalcsCommand = new SqlCommand(cmd, connection);
            getLineCalcsCommand.Parameters.Add("@set_id", SqlDbType.Int);
            getLineCalcsCommand.Parameters["@set_id"].Value = iSetID;
            getLineCalcsCommand.Parameters.Add("@input_id", SqlDbType.Int);
            getLineCalcsCommand.Parameters["@input_id"].Value = iInput;
            getLineCalcsCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
            getLineCalcsCommand.Parameters["@session_id"].Value = dSession;
            getLineCalcsCommand.Parameters.Add("@rundate", SqlDbType.Decimal);
            getLineCalcsCommand.Parameters["@rundate"].Precision = 38;
            getLineCalcsCommand.Parameters["@rundate"].Scale = 15;
            getLineCalcsCommand.Parameters["@rundate"].Value = runDate;
            getLineCalcsCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            getLineCalcsCommand.Parameters["@entity_id"].Value = iEntity;

            adapter.SelectCommand = getLineCalcsCommand;
            DataSet dSet = new DataSet();

            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                adapter.Fill(dSet, LineCalcsTableName);

            }
            catch (SqlException se)
            {
                string strError = se.Message;
                LogEvent(dSessionSet, cmd, strError, "GetInputLineCalcs", connection);
            }
            catch (System.ArgumentException argex)
            {
                string strError = argex.Message;
                LogEvent(dSessionSet, cmd, strError, "GetInputLineCalcs", connection);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, cmd, strError, "GetInputLineCalcs", connection);
            }
            finally
            {
                connection.Close();
            }

            return dSet;

        }
	}
}
