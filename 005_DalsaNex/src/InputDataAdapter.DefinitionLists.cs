using System;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
	/// <summary>
	/// Data adapter enabling access to input information from the Prosper database
	/// </summary>
	public sealed partial class InputDataAdapter: GarvizaDataAdapter
	{
		#region public member functions
		/// <summary>
		/// Returns all overrides associated with the Plan/Noplan input definition
		/// </summary>
		/// <param name="dSessionSet">Dataset that contains the session information</param>
		/// <param name="iInputDef">input def id</param>
		/// <param name="iNumSegs">number of model segments</param>
		/// <param name="connection">open connection to be used when opening commands</param>
		/// <returns>a DataSet that contains overrides of an input definitions</returns>
		public static DataSet GetInputOverrides(DataSet dSessionSet, int iInputDef, int iNumSegs, SqlConnection connection)
		{
			// KeepAlive is given the session before anything is read from it. It uses the same
			// connection that the finally block below closes.
			KeepAlive(dSessionSet, connection);
			decimal dWebSessionID;
			int iEntityID;
			int iUserID;
			// If the session set cannot be parsed, the query still runs, with entity 0 and user
			// -1, instead of failing here.
			if(!ParseSessionSet(dSessionSet, out dWebSessionID,out iEntityID,out iUserID))
			{
				dWebSessionID=System.Decimal.Zero;
				iEntityID = 0;
				iUserID = -1;
			}

			// All generated segment names are zero-padded to two digits, so segment 3 gives
			// segment_id03 and segment_code03, while segment 10 gives segment_id10.
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			string sqlText  = "select override_id,alt_lines,";
			string strIndex = "";
			
			for (int i=0; i < iNumSegs; i++)
			{
				strIndex = "";
				if (i < 10)
				{
					strIndex = "0";
				}
				// Each live segment adds its id plus the code of the joined item. ISNULL turns an
				// unmatched item into an empty code rather than NULL.
				sqlText = sqlText + "o.segment_id"+ strIndex + i ;
				sqlText = sqlText + ",ISNULL(s"+ strIndex + i + ".code,'') segment_code" + strIndex + i;
				sqlText += ",";
			} // end of for loop

			// do the rest of the segments but with empty values
			for (int i=iNumSegs; i < 11; i++)
			{
				strIndex = "";
				if (i < 10)
				{
					strIndex = "0";
				}
				sqlText = sqlText + "o.segment_id"+ strIndex + i;
				sqlText = sqlText + ",'' segment_code" + strIndex + i;
				sqlText += ",";
			}
			
			sqlText += " ISNULL(l.name,'') lines_name, ISNULL(l.label,'') lines_label, o.inactive, o.comment,";
			// A constant 0 is returned under the name status, so the table always carries a status
			// column alongside the stored fields.
			sqlText += "0";
			sqlText += " ";
			sqlText += "status";
			// The left join keeps overrides that have no matching line set; their name and label
			// come back as ''.
			sqlText += " from p_pln.input_override o left join line_definitions l on o.entity_id=l.entity_id and o.alt_lines=l.set_id ";
			// Only the live segments get a join. The padded segments above read their code as a
			// literal, so they need no alias s05 and so on.
			for (int i=0; i < iNumSegs; i++)
			{
				strIndex = "";
				if (i < 10)
				{
					strIndex = "0";
				}

				sqlText = sqlText + " left join (";
				// An item id can name either a leaf in the segment table or a summary node in
				// raw_tree_summary, where parent_id plays the part of item_id. The union lets one
				// join resolve both.
				sqlText += "select entity_id, item_id,code,label from segment" + strIndex + i + " where entity_id=@entity_id";
				sqlText += " union all ";
				// The raw_tree_summary filter uses the unpadded index (segment_id=3), unlike the
				// padded table and alias names (segment03, s03).
				sqlText += "select entity_id,parent_id,code,label from raw_tree_summary where entity_id=@entity_id and segment_id=" + i + ")";
				sqlText += " s" + strIndex + i;
				// Matching on entity_id as well as item_id keeps a code from another entity off
				// the override row.
				sqlText += " on s" + strIndex + i + ".item_id=o.segment_id" + strIndex + i + " and s" + strIndex + i + ".entity_id=o.entity_id";
			}
			sqlText += " where o.entity_id=@entity_id and o.input_def_id=@input_def_id";

			SqlCommand sqlCommand = new SqlCommand(sqlText,connection);
			sqlCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityID;
			sqlCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
			sqlCommand.Parameters["@input_def_id"].Value=iInputDef;
			sqlDataAdapter.SelectCommand = sqlCommand;
			DataSet dSchemaSet = new DataSet();
			// AddWithKey brings the key and column constraints into the new table. This is why
			// some columns arrive read-only and are unlocked further down.
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			try
			{
				sqlDataAdapter.SelectCommand.CommandText = sqlText;
				// Every failure is logged and swallowed, so callers get an empty DataSet with no
				// table instead of an exception.
				sqlDataAdapter.Fill(dSchemaSet,InputOverridesTableName);
			}
			catch (SqlException se)
			{
				string ssMsg = se.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputOverrides", connection);
			}
			catch (ArgumentException ae)
			{
				string ssMsg = ae.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputOverrides", connection);
			}
			catch(System.Exception e)
			{
				string ssMsg = e.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputOverrides", connection);
			}
			finally
			{
				// The connection is closed on every path, including success. A caller that goes on
				// to use it must reopen it.
				connection.Close();
			} // end of try

			return dSchemaSet;
		} // end of GetInputOverrides

		/// <summary>
		/// Returns all spread methods associated with the Plan/Noplan input definition
		/// </summary>
		/// <param name="dSessionSet">Dataset that contains the session information</param>
		/// <param name="iInputDef">input def id</param>
		/// <param name="connection">open connection to be used when opening commands</param>
		/// <returns>a DataSet that contains spread methods of an input definition</returns>
		public static DataSet GetInputSpreadMethods(DataSet dSessionSet, int iInputDef, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dWebSessionID;
			int iEntityID;
			int iUserID;
			if(!ParseSessionSet(dSessionSet, out dWebSessionID,out iEntityID,out iUserID))
			{
				dWebSessionID=System.Decimal.Zero;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			string sqlText  = "select name,spread_method_uid,col_seq,value,comment,num_periods,use_for_hr,";
			sqlText += "0";
			sqlText += " ";
			sqlText += "status";
			// Rows are ordered by name and then col_seq, so each spread method's values are
			// contiguous and in column order.
			sqlText += " from p_pln.spread_methods where entity_id=@entity_id and input_def_id=@input_def_id order by name,col_seq";

			SqlCommand sqlCommand = new SqlCommand(sqlText,connection);
			sqlCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityID;
			sqlCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
			sqlCommand.Parameters["@input_def_id"].Value=iInputDef;
			sqlDataAdapter.SelectCommand = sqlCommand;
			DataSet dSchemaSet = new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			try
			{
				sqlDataAdapter.SelectCommand.CommandText = sqlText;
				sqlDataAdapter.Fill(dSchemaSet,InputSpreadMethodsTableName);
			}
			catch (SqlException se)
			{
				string ssMsg = se.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputSpreadMethods", connection);
			}
			catch (ArgumentException ae)
			{
				string ssMsg = ae.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputSpreadMethods", connection);
			}
			catch(System.Exception e)
			{
				string ssMsg = e.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputSpreadMethods", connection);
			}
			finally
			{
				connection.Close();
			} // end of try

			return dSchemaSet;
		} // end of GetInputSpreadMethods

		/// <summary>
		/// Returns a list of input screen layouts for user
		/// </summary>
		/// <param name="dSessionSet">Dataset that contains the session information</param>
		/// <param name="iInputDef">Input def id</param>
		/// <param name="iDefine">Flag if to return lines + segments (0) or lines + definition (1) + segments</param>
		/// <param name="connection">reference to database connection</param>
		/// <returns>a DataSet that contains segments, lines and definition</returns>
		public static DataSet GetInputScreenLayouts(DataSet dSessionSet, int iInputDef, int iDefine, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dWebSessionID;
			int iEntityID;
			int iUserID;
			if(!ParseSessionSet(dSessionSet, out dWebSessionID,out iEntityID,out iUserID))
			{
				dWebSessionID=System.Decimal.Zero;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			string sqlText = "p_pln.GetInputScreenLayout";

			SqlCommand sqlCommand = new SqlCommand(sqlText,connection);
			// Filtering and user rules for layouts are done inside the stored procedure; only the
			// parameters below are passed.
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityID;
			sqlCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
			sqlCommand.Parameters["@input_def_id"].Value=iInputDef;
			sqlCommand.Parameters.Add("@user_id",SqlDbType.Int);
			sqlCommand.Parameters["@user_id"].Value=iUserID;
			// @define is SmallInt, so iDefine has to fit in -32768..32767 or setting the parameter
			// fails when the command runs.
			sqlCommand.Parameters.Add("@define",SqlDbType.SmallInt);
			sqlCommand.Parameters["@define"].Value=iDefine;
			sqlDataAdapter.SelectCommand = sqlCommand;
			DataSet dSchemaSet = new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			try
			{
				sqlDataAdapter.SelectCommand.CommandText = sqlText;
				sqlDataAdapter.Fill(dSchemaSet,InputScreenLayoutTableName);
			}
			catch (SqlException se)
			{
				string ssMsg = se.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputScreenLayouts", connection);
			}
			catch (ArgumentException ae)
			{
				string ssMsg = ae.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputScreenLayouts", connection);
			}
			catch(System.Exception e)
			{
				string ssMsg = e.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputScreenLayouts", connection);
			}
			finally
			{
				connection.Close();
			} // end of try

			return dSchemaSet;

		} // end of GetInputScreenLayouts

		/// <summary>
		/// Returns a list of input screen formats for user
		/// </summary>
		/// <param name="dSessionSet">Dataset that contains the session information</param>
		/// <param name="iInputDef">Input def id</param>
		/// <param name="iDefine">Flag if to return lines + segments (0) or lines + definition (1) + segments</param>
		/// <param name="connection">reference to database connection</param>
		/// <returns>a DataSet that contains segments, lines and definition</returns>
		public static DataSet GetInputScreenFormats(DataSet dSessionSet, int iInputDef, int iDefine, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dWebSessionID;
			int iEntityID;
			int iUserID;
			if(!ParseSessionSet(dSessionSet, out dWebSessionID,out iEntityID,out iUserID))
			{
				dWebSessionID=System.Decimal.Zero;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			string sqlText = "p_pln.GetInputScreenFormats";

			SqlCommand sqlCommand = new SqlCommand(sqlText,connection);
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityID;
			sqlCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
			sqlCommand.Parameters["@input_def_id"].Value=iInputDef;
			sqlDataAdapter.SelectCommand = sqlCommand;
			DataSet dSchemaSet = new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			try
			{
				sqlDataAdapter.SelectCommand.CommandText = sqlText;
				sqlDataAdapter.Fill(dSchemaSet,InputScreenFormatsTableName);
			}
			catch (SqlException se)
			{
				string ssMsg = se.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputScreenFormats", connection);
			}
			catch (ArgumentException ae)
			{
				string ssMsg = ae.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputScreenFormats", connection);
			}
			catch(System.Exception e)
			{
				string ssMsg = e.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputScreenFormats", connection);
			}
			finally
			{
				connection.Close();
			} // end of try

			return dSchemaSet;

		} // end of GetInputScreenFormats

		/// <summary>
		/// Returns a set of input benefit types
		/// </summary>
		/// <param name="dSessionSet">Dataset that contains the session information</param>
		/// <param name="iInputDef">input def id</param>
		/// <param name="connection">open database connection</param>
		/// <returns>a DataSet that contains benefit types</returns>
		public static DataSet GetInputBenefitTypes(DataSet dSessionSet, int iInputDef, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dWebSessionID;
			int iEntityID;
			int iUserID;
			if(!ParseSessionSet(dSessionSet, out dWebSessionID,out iEntityID,out iUserID))
			{
				dWebSessionID=System.Decimal.Zero;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			string sqlText = "p_pln.GetHRBenefitTypes";

			SqlCommand sqlCommand = new SqlCommand(sqlText,connection);
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityID;
			sqlCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
			sqlCommand.Parameters["@input_def_id"].Value=iInputDef;
			sqlDataAdapter.SelectCommand = sqlCommand;
			DataSet dSchemaSet = new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			try
			{
				sqlDataAdapter.SelectCommand.CommandText = sqlText;
				sqlDataAdapter.Fill(dSchemaSet,InputBenefitTypesTableName);
				// The status column is made writable so callers can mark rows in the returned
				// table. If the procedure returns no status column, this line throws and the
				// general handler below logs it.
				dSchemaSet.Tables[InputBenefitTypesTableName].Columns["status"].ReadOnly=false;
			}
			catch (SqlException se)
			{
				string ssMsg = se.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputBenefitTypes", connection);
			}
			catch (ArgumentException ae)
			{
				string ssMsg = ae.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputBenefitTypes", connection);
			}
			catch(System.Exception e)
			{
				string ssMsg = e.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputBenefitTypes", connection);
			}
			finally
			{
				connection.Close();
			} // end of try

			return dSchemaSet;
		} // end of GetInputBenefitTypes

		/// <summary>
		/// Returns a custom segment table
		/// </summary>
		/// <param name="dSessionSet">Dataset that contains the session information</param>
		/// <param name="iInputDef">input def id</param>
		/// <param name="connection">open connection to be used when opening commands</param>
		/// <returns>a DataSet that contains custom segment items</returns>
		public static DataSet GetCustomSegment(DataSet dSessionSet, int iInputDef, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dWebSessionID;
			int iEntityID;
			int iUserID;
			if(!ParseSessionSet(dSessionSet, out dWebSessionID,out iEntityID,out iUserID))
			{
				dWebSessionID=System.Decimal.Zero;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			string sqlText = "p_pln.GetCustomSegmentItems";

			SqlCommand sqlCommand = new SqlCommand(sqlText,connection);
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityID;
			sqlCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
			sqlCommand.Parameters["@input_def_id"].Value=iInputDef;
			sqlCommand.Parameters.Add("@user_id",SqlDbType.Int);
			sqlCommand.Parameters["@user_id"].Value=iUserID;
			sqlDataAdapter.SelectCommand = sqlCommand;
			DataSet dSchemaSet = new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			try
			{
				sqlDataAdapter.SelectCommand.CommandText = sqlText;
				string ssTblName = InputScreenCustomSegmentTableName;
				// The table is named ssTblName so callers can find the custom segment items by the
				// shared table name constant.
				sqlDataAdapter.Fill(dSchemaSet,ssTblName);
			}
			catch (SqlException se)
			{
				string ssMsg = se.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetCustomSegment", connection);
			}
			catch (ArgumentException ae)
			{
				string ssMsg = ae.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetCustomSegment", connection);
			}
			catch(System.Exception e)
			{
				string ssMsg = e.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetCustomSegment", connection);
			}
			finally
			{
				connection.Close();
			} // end of try

			return dSchemaSet;
		} // end of GetCustomSegment

		/// <summary>
		/// Returns a set of custom rates for input definition
		/// </summary>
		/// <param name="dSessionSet">Dataset that contains the session information</param>
		/// <param name="iInputDef">input def id</param>
		/// <param name="connection">open connection to be used when opening commands</param>
		/// <returns>a DataSet that contains custom rates</returns>
		public static DataSet GetCustomRates(DataSet dSessionSet, int iInputDef, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dWebSessionID;
			int iEntityID;
			int iUserID;
			if(!ParseSessionSet(dSessionSet, out dWebSessionID,out iEntityID,out iUserID))
			{
				dWebSessionID=System.Decimal.Zero;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			string sqlText = "p_pln.GetCustomRates";

			SqlCommand sqlCommand = new SqlCommand(sqlText,connection);
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityID;
			sqlCommand.Parameters.Add("@input_def_id",SqlDbType.Int);
			sqlCommand.Parameters["@input_def_id"].Value=iInputDef;
			sqlCommand.Parameters.Add("@user_id",SqlDbType.Int);
			sqlCommand.Parameters["@user_id"].Value=iUserID;
			sqlDataAdapter.SelectCommand = sqlCommand;
			DataSet dSchemaSet = new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			try
			{
				sqlDataAdapter.SelectCommand.CommandText = sqlText;
				string ssTblName = InputScreenCustomRatesTableName;
				sqlDataAdapter.Fill(dSchemaSet,ssTblName);
			}
			catch (SqlException se)
			{
				string ssMsg = se.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetCustomRates", connection);
			}
			catch (ArgumentException ae)
			{
				string ssMsg = ae.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetCustomRates", connection);
			}
			catch(System.Exception e)
			{
				string ssMsg = e.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetCustomRates", connection);
			}
			finally
			{
				connection.Close();
			} // end of try

			return dSchemaSet;
		} // end of GetCustomRates

		#endregion // public member functions

		#region private member functions
		/// <summary>
		/// Returns a list of input huis for user
		/// </summary>
		/// <param name="dSessionSet">Dataset that contains the session information</param>
		/// <param name="iRole">line item, stat line, currency, capital inputs</param>
		/// <param name="connection">reference to database connection</param>
		/// <returns>a DataSet that contains segments, lines and definition</returns>
		public static DataSet GetInputList(DataSet dSessionSet, int iRole, int iFilterType, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dWebSessionID;
			int iEntityID;
			int iUserID;
			if(!ParseSessionSet(dSessionSet, out dWebSessionID,out iEntityID,out iUserID))
			{
				dWebSessionID=System.Decimal.Zero;
				iEntityID = 0;
				iUserID = -1;
			}
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			// With iRole of 0 or less there is no assignment join, so every input definition of
			// the entity is listed.
			string sqlText  = "select i.input_def_id, i.name, i.label,i.read_only from p_pln.input_def i";
			if (iRole > 0)
			{
				sqlText += " inner join p_pln.input_assign a on i.input_def_id=a.input_id and i.entity_id=a.entity_id ";
			}
			sqlText += " where i.entity_id=@entity_id ";
			if (iRole > 0)
			{
				// Assignments store a role as a negative user_id and "everyone" as -32768. For
				// role 5 a row matches on the current user, on -5, or on -32768. These values are
				// placed in the text, not passed as parameters.
				sqlText += " and (a.user_id=" + iUserID + " or a.user_id=" + (iRole * -1) + " or a.user_id=-32768) ";
			}
			// Filter types are 0 for HR, 1 for line items, 2 for capital and 3 for custom. Any
			// other value adds no filter.
			if (iFilterType == 0) 
			{
				sqlText += " and i.use_hr=1";
			} 
			if (iFilterType == 1) 
			{
				sqlText += " and i.use_line_items=1";
			}
			if (iFilterType == 2) 
			{
				sqlText += " and i.use_capital=1";
			}
			if (iFilterType == 3) 
			{
				sqlText += " and i.use_custom=1";
			}
			sqlText += " order by i.name";
			SqlCommand sqlCommand = new SqlCommand(sqlText,connection);
			sqlCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityID;
			sqlDataAdapter.SelectCommand = sqlCommand;
			DataSet dSchemaSet = new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			try
			{
				sqlDataAdapter.SelectCommand.CommandText = sqlText;
				sqlDataAdapter.Fill(dSchemaSet,InputDefTableName);
			}
			catch (SqlException se)
			{
				string ssMsg = se.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputList", connection);
			}
			catch (ArgumentException ae)
			{
				string ssMsg = ae.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputList", connection);
			}
			catch(System.Exception e)
			{
				string ssMsg = e.Message;
				LogEvent(dSessionSet, sqlText, ssMsg, "GetInputList", connection);
			}
			finally
			{
				connection.Close();
			} // end of try

			return dSchemaSet;
		} // end of GetInputList

		/// <summary>
		/// Returns a set of input visibilities
		/// </summary>
		/// <param name="dSessionSet">Dataset that contains the session information</param>
		/// <param name="iInputID">input id</param>
		/// <param name="connection">open connection to be used when opening commands</param>
		/// <returns>a DataSet that contains visibilities</returns>
		private static DataSet GetInputVisibility(DataSet dSessionSet, int iInputID, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dWebSessionID;
			int iEntityID;
			int iUserID;
			if(!ParseSessionSet(dSessionSet, out dWebSessionID,out iEntityID,out iUserID))
			{
				dWebSessionID=System.Decimal.Zero;
				iEntityID = 0;
				iUserID = -1;
			}

			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			// The three branches list user, role and all-user assignments. The column names come
			// from this first branch, so the later selects must keep the same column count and
			// order.
			string sqlText  = "select 'User' vistype, i.input_id item_id,u.user_id,u.username,u.fullname,i.comment, i.assign_type,i.can_generate from p_pln.input_assign i inner join userentity ue on ue.entity_id=i.entity_id and ue.user_id=i.user_id inner join users u on u.user_id=ue.user_id ";
			sqlText += " where i.input_id=@input_id and ue.entity_id=@entity_id union all ";
			// Role assignments hold the negated role id, so multiplying by -1 joins a user_id of
			// -5 to role 5. The role name fills both the username and fullname columns.
			sqlText += "select 'Role' vistype, i.input_id item_id,i.user_id,u.name,u.name,i.comment, i.assign_type,i.can_generate from p_pln.input_assign i inner join roles u on u.entity_id=i.entity_id and u.role_id=i.user_id*-1 ";
			sqlText += " where i.input_id=@input_id and u.entity_id=@entity_id";
			// The catch-all assignment has no name, so it returns empty strings in the name
			// columns.
			sqlText += " union all select 'All' vistype, i.input_id item_id,i.user_id,'','',i.comment, i.assign_type,i.can_generate from p_pln.input_assign i where i.input_id=@input_id and i.entity_id=@entity_id and i.user_id=-32768 ";
			// Sorting on vistype groups the rows alphabetically as All, Role and then User.
			// Username is the column name taken from the first branch.
			sqlText += " order by vistype, username";
			string strSQL = sqlText;

			SqlCommand sqlCommand = new SqlCommand(strSQL,connection);
			sqlCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityID;
			sqlCommand.Parameters.Add("@input_id",SqlDbType.Int);
			sqlCommand.Parameters["@input_id"].Value=iInputID;
			sqlDataAdapter.SelectCommand = sqlCommand;
			DataSet dSchemaSet = new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			try
			{
				strSQL = sqlText;
				sqlDataAdapter.SelectCommand.CommandText = strSQL;
				sqlDataAdapter.Fill(dSchemaSet,InputVisibilityTableName);
				// These columns are unlocked so callers can edit the assignments in place. A
				// renamed or missing column here makes the fill look failed, and the error is only
				// logged.
				dSchemaSet.Tables[InputVisibilityTableName].Columns[InputVisibilityInputIDField].ReadOnly=false;
				dSchemaSet.Tables[InputVisibilityTableName].Columns["comment"].ReadOnly=false;
                dSchemaSet.Tables[InputVisibilityTableName].Columns[InputVisibilityUserIDField].ReadOnly = false;
                dSchemaSet.Tables[InputVisibilityTableName].Columns[InputVisibilityCanGenerateField].ReadOnly = false;
            }
			catch (SqlException se)
			{
				string ssMsg = se.Message;
				LogEvent(dSessionSet, strSQL, ssMsg, "GetInputVisibility", connection);
			}
			catch (ArgumentException ae)
			{
				string ssMsg = ae.Message;
				LogEvent(dSessionSet, strSQL, ssMsg, "GetInputVisibility", connection);
			}
			catch(System.Exception e)
			{
				string ssMsg = e.Message;
				LogEvent(dSessionSet, strSQL, ssMsg, "GetInputVisibility", connection);
			}
			finally
			{
				connection.Close();
			} // end of try

			return dSchemaSet;
		} // end of GetInputVisibility
		#endregion // private member functions

	}// end of class InputDataAdapter

}// end of namespace DalsaNex
