/*
 * Writes and reads segment master data over a SqlConnection: it saves changed parent nodes of a
 * rollup tree through a stored procedure, queries where a set is used, updates and inserts segment
 * detail rows, and imports tree rows by matching item codes against the tree summary and the
 * segment catalog. The methods that reach the database first call KeepAlive and ParseSessionSet on
 * the session DataSet. When parsing fails they fall back to entity 0 and user -1, and the entity
 * is sent as entity_id. Errors are not rethrown: each is passed to LogEvent with the failing
 * command text and the method name, and a finally block closes the connection. Table names carry
 * the segment number, with a "0" prefix below 10, so segment 3 gives suffix 03 and segment 12
 * gives 12.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace DalsaNex
{
	public sealed partial class SegmentMasterDataAdapter : GarvizaDataAdapter
	{
		/// <summary>
		/// Sends changed rows of the rollup parents table to p_base.StoreTreeParents with crudop 1,
		/// 2 or 3, chosen by the row's status, and returns the same DataSet with newly created ids
		/// written back into the rows. A failure on one row is logged and the loop continues with
		/// the next row, so a save can be partial.
		/// </summary>
		static public DataSet StoreParents(DataSet dSessionSet, int iTree, int iSegment, int iRoot, DataSet ParentData, bool bUseCompany, SqlConnection connection)
		{
			// Only Tables[0] is checked, so the rollup parents table must be the first table in
			// the set; otherwise the input comes back unchanged.
			if (ParentData.Tables[0].TableName != RollupParentsTableName)
				return ParentData;

			if (ParentData.Tables[RollupParentsTableName].Rows.Count == 0)
				return ParentData;

			KeepAlive(dSessionSet, connection);
			decimal ID;
			int iAccess, iUser;
			// If the session set cannot be parsed, the procedure still runs, with entity 0 and
			// user -1.
			if (!ParseSessionSet(dSessionSet, out ID, out iAccess, out iUser))
			{
				ID = 0;
				iAccess = 0;
				iUser = -1;
			}
			int iRowsAffected = 0;

			SqlDataAdapter myAdapter = new SqlDataAdapter();

			string strCmd = "p_base.StoreTreeParents";
			// One command serves every row, and its parameter values carry over from row to row.
			// Each branch therefore sets every parameter it sends before executing.
			SqlCommand comm = new SqlCommand(strCmd, connection);
			comm.Parameters.Add("@entity_id", SqlDbType.Int);
			comm.Parameters["@entity_id"].Value = iAccess;
			comm.Parameters.Add("@scenario_id", SqlDbType.Int);
			comm.Parameters["@scenario_id"].Value = iTree;
			comm.Parameters.Add("@segment_id", SqlDbType.Int);
			comm.Parameters["@segment_id"].Value = iSegment;

			comm.CommandText = strCmd;
			comm.CommandType = System.Data.CommandType.StoredProcedure;
			comm.Parameters.Add("@parent_id", SqlDbType.Int);
			SqlParameter codeParm = comm.Parameters.Add("@code", SqlDbType.NVarChar, 24);
			SqlParameter labelParm = comm.Parameters.Add("@label", SqlDbType.NVarChar, 80);
			SqlParameter altlabelParm = comm.Parameters.Add("@alt_label", SqlDbType.NVarChar, 24);
			SqlParameter itemParm = comm.Parameters.Add("@item_type", SqlDbType.Int);
			SqlParameter inactiveParm = comm.Parameters.Add("@inactive", SqlDbType.Int);
			SqlParameter isrootParm = comm.Parameters.Add("@is_root", SqlDbType.SmallInt);
			SqlParameter commentParm = comm.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
			SqlParameter userParm = comm.Parameters.Add("@user", SqlDbType.Int);
			SqlParameter actionParm = comm.Parameters.Add("@new_item", SqlDbType.Int);
			// @new_item is the only output parameter; its value is read only after an insert.
			actionParm.Direction = ParameterDirection.Output;
			comm.Parameters.Add("@crudop", SqlDbType.SmallInt);

			foreach (DataRow row in ParentData.Tables[RollupParentsTableName].Rows)
			{
				try
				{
					if (SqlInt32.Parse(row["parent_id"].ToString()) == -1)
						continue;
					if (SqlInt32.Parse(row["parent_id"].ToString()) >= 0)
						continue;

					//	Status can be 0 no change, 1 insert, 2 update and 3 delete
					if (SqlInt32.Parse(row["status"].ToString()) == 0)
						continue;
					else if (SqlInt32.Parse(row["status"].ToString()) == OBJ_ADDED) //	new item
					{
						comm.Parameters["@code"].Value = new SqlString(row["code"].ToString());
						comm.Parameters["@label"].Value = new SqlString(row["name"].ToString());
						comm.Parameters["@alt_label"].Value = new SqlString(row["alt_label"].ToString());
						comm.Parameters["@item_type"].Value = SqlInt32.Parse(row["item_type"].ToString());
						comm.Parameters["@inactive"].Value = SqlInt32.Parse(row["inactive"].ToString());
						comm.Parameters["@comment"].Value = new SqlString(row["comment"].ToString());
						comm.Parameters["@user"].Value = iUser;
						// Inserts send -1 as parent_id with crudop 1. The stored id comes back
						// through @new_item.
						comm.Parameters["@parent_id"].Value = -1;
						comm.Parameters["@crudop"].Value = 1;

						//	A new item is marked as root when there is no root yet or when it is the root itself
						if (iRoot == 0)
							comm.Parameters["@is_root"].Value = 1;
						else if ((int)(row["parent_id"]) == iRoot)
							comm.Parameters["@is_root"].Value = 1;
						else
							comm.Parameters["@is_root"].Value = 0;

						// The connection is opened for this one call and closed afterwards. The
						// outer finally also closes it if ExecuteNonQuery throws, so the next
						// row's Open finds a closed connection.
						myAdapter.InsertCommand = comm;
						myAdapter.InsertCommand.Connection = connection;
						myAdapter.InsertCommand.Connection.Open();
						iRowsAffected += myAdapter.InsertCommand.ExecuteNonQuery();
						// Writing the new id into the row is how the caller learns the stored id
						// from the returned DataSet. The cast needs a non-null int; anything else
						// throws InvalidCastException, which the general catch logs.
						int new_id = (int)(comm.Parameters["@new_item"].Value);
						row["parent_id"] = new_id;
						myAdapter.InsertCommand.Connection.Close();
					}
					else if (SqlInt32.Parse(row["status"].ToString()) == OBJ_MODIFIED) //  edited item
					{
						comm.Parameters["@code"].Value = new SqlString(row["code"].ToString());
						comm.Parameters["@label"].Value = new SqlString(row["name"].ToString());
						comm.Parameters["@inactive"].Value = SqlInt32.Parse(row["inactive"].ToString());
						comm.Parameters["@alt_label"].Value = new SqlString(row["alt_label"].ToString());
						comm.Parameters["@item_type"].Value = SqlInt32.Parse(row["item_type"].ToString());
						comm.Parameters["@parent_id"].Value = SqlInt32.Parse(row["parent_id"].ToString());
						// For updates, is_root is taken from the row's own field instead of being
						// worked out from iRoot as it is for inserts.
						comm.Parameters["@is_root"].Value = SqlInt16.Parse(row[RollupParentsIsRootField].ToString());
						comm.Parameters["@comment"].Value = new SqlString(row["comment"].ToString());
						comm.Parameters["@user"].Value = iUser;
						comm.Parameters["@crudop"].Value = 2;

						myAdapter.UpdateCommand = comm;
						myAdapter.UpdateCommand.Connection = connection;
						myAdapter.UpdateCommand.Connection.Open();
						iRowsAffected += myAdapter.UpdateCommand.ExecuteNonQuery();
						myAdapter.UpdateCommand.Connection.Close();
					}
					else if (SqlInt32.Parse(row["status"].ToString()) == OBJ_REMOVED) //  deleted item
					{
						// A delete sends only the ids, crudop and the output parameter, so the
						// data parameters are taken off the shared command first.
						comm.Parameters.Remove(codeParm);
						comm.Parameters.Remove(labelParm);
						comm.Parameters.Remove(inactiveParm);
						comm.Parameters.Remove(itemParm);
						comm.Parameters.Remove(altlabelParm);
						comm.Parameters.Remove(isrootParm);
						comm.Parameters.Remove(commentParm);
						comm.Parameters.Remove(userParm);
						try
						{
							comm.Parameters["@parent_id"].Value = SqlInt32.Parse(row["parent_id"].ToString());
							comm.Parameters["@crudop"].Value = 3;

							myAdapter.DeleteCommand = comm;
							myAdapter.DeleteCommand.Connection = connection;
							myAdapter.DeleteCommand.Connection.Open();
							iRowsAffected += myAdapter.DeleteCommand.ExecuteNonQuery();
							myAdapter.DeleteCommand.Connection.Close();
						}
						finally
						{
							// Re-adding in finally restores the full parameter list even when the
							// delete throws, so a later insert or update row still finds @code,
							// @label and the rest. The variables are reassigned so that a
							// following delete removes the new parameter objects.
							codeParm = comm.Parameters.Add("@code", SqlDbType.NVarChar, 24);
							labelParm = comm.Parameters.Add("@label", SqlDbType.NVarChar, 80);
							inactiveParm = comm.Parameters.Add("@inactive", SqlDbType.Int);
							altlabelParm = comm.Parameters.Add("@alt_label", SqlDbType.NVarChar, 24);
							itemParm = comm.Parameters.Add("@item_type", SqlDbType.Int);
							isrootParm = comm.Parameters.Add("@is_root", SqlDbType.SmallInt);
							commentParm = comm.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
							userParm = comm.Parameters.Add("@user", SqlDbType.Int);
						}
					}
				}
				catch (System.Data.SqlClient.SqlException ex)
				{
					String strMsg = ex.Message;
					LogEvent(dSessionSet, strCmd, strMsg, "StoreParents", connection);
				}
				catch (System.ArgumentException ex)
				{
					String strMsg = ex.Message;
					LogEvent(dSessionSet, strCmd, strMsg, "StoreParents", connection);
				}
				catch (Exception ex)
				{
					String strMsg = ex.Message;
					LogEvent(dSessionSet, strCmd, strMsg, "StoreParents", connection);
				}
				finally
				{
					// Runs after every row, whatever its outcome, which keeps the per-row Open
					// calls from meeting an already open connection.
					connection.Close();
				}
			}

			// With bUseCompany the segment number is shifted by one: iSegment 2 logs "Tree
			// Definition Segment 3", otherwise "Tree Definition Segment 2".
			String strActivityType = "Tree Definition Segment ";
			if (bUseCompany)
				strActivityType = strActivityType + (iSegment + 1).ToString();
			else
				strActivityType = strActivityType + (iSegment).ToString();
			// Logged once after the loop, whether or not individual rows failed.
			LogActivity(dSessionSet, strActivityType, 1, connection, false);

			return ParentData;
		}

		#region Where Used support
		//-------------------------------------------------
		//	Wrapper for where used stored procedure
		//-------------------------------------------------
		static public DataSet WhereUsed(DataSet dSessionSet, int iSegment, int iSetID, int iRole, SqlConnection connection)
		{
			// Runs p_base.WhereUsed for one set id and returns its rows in a new DataSet. If the
			// call fails, the error is logged and the DataSet comes back without the filled rows.
			KeepAlive(dSessionSet, connection);
			decimal ID;
			int iAccess, iUser;
			if (!ParseSessionSet(dSessionSet, out ID, out iAccess, out iUser))
			{
				ID = 0;
				iAccess = 0;
				iUser = -1;
			}

			SqlDataAdapter myAdapter = new SqlDataAdapter();

			// The set type sent to the procedure is the segment number, and the lookup is the set
			// id.
			String strCommandName = "p_base.WhereUsed";
			SqlCommand comm = new SqlCommand(strCommandName, connection);
			comm.Parameters.Add("@entity_id", SqlDbType.Int);
			comm.Parameters["@entity_id"].Value = iAccess;
			comm.Parameters.Add("@lookup", SqlDbType.Int);
			comm.Parameters["@lookup"].Value = iSetID;
			comm.Parameters.Add("@setType", SqlDbType.Int);
			comm.Parameters["@setType"].Value = iSegment;
			comm.Parameters.Add("@user_id", SqlDbType.Int);
			comm.Parameters["@user_id"].Value = iUser;
			comm.Parameters.Add("@role_id", SqlDbType.Int);
			comm.Parameters["@role_id"].Value = iRole;

			comm.CommandType = System.Data.CommandType.StoredProcedure;
			myAdapter.SelectCommand = comm;

			DataSet LookUpDataSet = new DataSet();
			// AddWithKey also brings primary key information into the filled table, so callers can
			// look rows up by key.
			myAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				// Fill opens the connection itself when it is closed and returns it to that state
				// afterwards; the finally below closes it in any case.
				myAdapter.Fill(LookUpDataSet, RollupTreeWhereUsedTableName);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strCommandName, strMsg, "WhereUsed", connection);
			}
			catch (System.ArgumentException ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strCommandName, strMsg, "WhereUsed", connection);
			}
			catch (Exception ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strCommandName, strMsg, "WhereUsed", connection);
			}
			finally
			{
				connection.Close();
			}

			return LookUpDataSet;
		}
		#endregion

		/// <summary>
		/// Overwrites code, label and alt_label of one item in the segment detail table of the
		/// given set, and returns the number of rows changed. It returns 0 when nothing matched or
		/// when an error was logged.
		/// </summary>
		static public int UpdateSegmentDetail(DataSet dSessionSet, int iSegmentSet, int iFilter, int iDefault, int iItem, string strCode, string strLabel, string strAltLabel, string strOrigLabel, SqlConnection connection)
		{
			string strTableName = "segment_detail";
			// Builds the table name, e.g. set 4 gives "segment_detail04" and set 15 gives
			// "segment_detail15".
			if (iSegmentSet < 10)
				strTableName = strTableName + "0";
			strTableName = strTableName + iSegmentSet.ToString();

			KeepAlive(dSessionSet, connection);
			decimal ID;
			int iAccess, iUser;
			if (!ParseSessionSet(dSessionSet, out ID, out iAccess, out iUser))
			{
				ID = 0;
				iAccess = 0;
				iUser = -1;
			}

			int iRowsAffected = 0;

			SqlDataAdapter myAdapter = new SqlDataAdapter();

			string strQuery = "update " + strTableName;
			strQuery = strQuery + " set code=@code,label=@label,alt_label=@alt_label ";
			strQuery = strQuery + "where item_id=@item_id and entity_id=@entity_id ";
			if (iFilter >= 0 || iSegmentSet == 0) //	Changes are qualified by segment0_id=iFilter, to allow separate alt_label per code
				strQuery = strQuery + " and segment0_id=@segment0_id";
			else
				strQuery = strQuery + " and (label=@old_label or label='')";

			// The set number reaches the SQL text only as the table name; all values are passed as
			// parameters.
			SqlCommand comm = new SqlCommand(strQuery, connection);
			comm.Parameters.Add("@code", SqlDbType.NVarChar, 24);
			comm.Parameters.Add("@label", SqlDbType.NVarChar, 80);
			comm.Parameters.Add("@alt_label", SqlDbType.NVarChar, 24);
			comm.Parameters.Add("@item_id", SqlDbType.Int);
			comm.Parameters.Add("@entity_id", SqlDbType.Int);
			// The condition matches the one used to build the where clause, so the command carries
			// exactly the parameter that clause names.
			if (iFilter >= 0 || iSegmentSet == 0)
				comm.Parameters.Add("@segment0_id", SqlDbType.Int);
			else
				comm.Parameters.Add("@old_label", SqlDbType.NVarChar, 80);

			try
			{
				comm.Parameters["@code"].Value = new SqlString(strCode);
				comm.Parameters["@label"].Value = new SqlString(strLabel);
				comm.Parameters["@alt_label"].Value = new SqlString(strAltLabel);
				comm.Parameters["@item_id"].Value = iItem;
				comm.Parameters["@entity_id"].Value = iAccess;
				// Picks the value for the chosen clause. With iFilter 7, rows with segment0_id 7
				// are changed. For set 0 with iFilter -1, rows with segment0_id iDefault are
				// changed. For set 4 with iFilter -1, rows whose label equals strOrigLabel, or is
				// empty, are changed.
				if (iFilter >= 0)
					comm.Parameters["@segment0_id"].Value = iFilter;
				else if (iSegmentSet == 0)
					comm.Parameters["@segment0_id"].Value = iDefault;
				else
					comm.Parameters["@old_label"].Value = strOrigLabel;

				myAdapter.UpdateCommand = comm;
				myAdapter.UpdateCommand.Connection = connection;
				myAdapter.UpdateCommand.Connection.Open();
				iRowsAffected += myAdapter.UpdateCommand.ExecuteNonQuery();
				myAdapter.UpdateCommand.Connection.Close();
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strQuery, strMsg, "UpdateSegmentDetail", connection);
			}
			catch (System.ArgumentException ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strQuery, strMsg, "UpdateSegmentDetail", connection);
			}
			catch (System.InvalidCastException ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strQuery, strMsg, "UpdateSegmentDetail", connection);
			}
			catch (Exception ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strQuery, strMsg, "UpdateSegmentDetail", connection);
			}
			finally
			{
				connection.Close();
			}
			// Holds the rows affected by the single update, or 0 after a logged failure.
			return iRowsAffected;
		}

		/// <summary>
		/// Adds a segment detail row for one item and returns the number of rows inserted, or 0
		/// after a logged failure.
		/// </summary>
		static private int InsertSegmentDetail(DataSet dSessionSet, int iSegmentSet, int iItem, string strCode, string strLabel, string strAltLabel, SqlConnection connection)
		{
			string strTableName = "segment_detail";
			if (iSegmentSet < 10)
				strTableName = strTableName + "0";
			strTableName = strTableName + iSegmentSet.ToString();

			KeepAlive(dSessionSet, connection);
			decimal ID;
			int iAccess, iUser;
			if (!ParseSessionSet(dSessionSet, out ID, out iAccess, out iUser))
			{
				ID = 0;
				iAccess = 0;
				iUser = -1;
			}
			int iRowsAffected = 0;

			SqlDataAdapter myAdapter = new SqlDataAdapter();

			string strQuery = "";

			// For sets above 0 the insert selects from segment00. This writes one row for each
			// segment00 item of the entity, with that item as segment0_id; an entity with 5 such
			// items gets 5 rows.
			if (iSegmentSet > 0)
			{
				strQuery = "insert into " + strTableName + "(entity_id,segment0_id,item_id,code,label,alt_label)";
				strQuery = strQuery + " select @entity_id,item_id,@item_id,@code,@label,@alt_label from segment00 where entity_id=@entity_id";
			}
			else
			{
				// For set 0 a single row is written, with the item serving as its own segment0_id.
				strQuery = "insert into " + strTableName + "(entity_id,segment0_id,item_id,code,label,alt_label)";
				strQuery = strQuery + " values(@entity_id,@item_id,@item_id,@code,@label,@alt_label)";
			}

			SqlCommand comm = new SqlCommand(strQuery, connection);
			comm.Parameters.Add("@item_id", SqlDbType.Int);
			comm.Parameters.Add("@code", SqlDbType.NVarChar, 24);
			comm.Parameters.Add("@label", SqlDbType.NVarChar, 80);
			comm.Parameters.Add("@alt_label", SqlDbType.NVarChar, 24);
			comm.Parameters.Add("@entity_id", SqlDbType.Int);

			try
			{

				comm.Parameters["@item_id"].Value = iItem;
				comm.Parameters["@entity_id"].Value = iAccess;
				comm.Parameters["@code"].Value = new SqlString(strCode);
				comm.Parameters["@label"].Value = new SqlString(strLabel);
				comm.Parameters["@alt_label"].Value = new SqlString(strAltLabel);

				myAdapter.InsertCommand = comm;
				myAdapter.InsertCommand.Connection = connection;
				myAdapter.InsertCommand.Connection.Open();
				iRowsAffected += myAdapter.InsertCommand.ExecuteNonQuery();
				myAdapter.InsertCommand.Connection.Close();
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strQuery, strMsg, "InsertSegmentDetail", connection);
			}
			catch (System.ArgumentException ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strQuery, strMsg, "InsertSegmentDetail", connection);
			}
			catch (Exception ex)
			{
				String strMsg = ex.Message;
				LogEvent(dSessionSet, strQuery, strMsg, "InsertSegmentDetail", connection);
			}
			finally
			{
				connection.Close();
			}

			// Holds the rows affected by the one insert, or 0 after a logged failure.
			return iRowsAffected;
		}

		//	Called if segment code is not found when importing raw trees
		static public int DoImportTreeFromCatalog(DataSet dSessionSet, int iTree, int iParent, DataTable dtItems, int iSegment, SqlConnection connection)
		{
			// Adds a raw tree row under iParent for each item row whose code can be resolved, and
			// returns how many rows were inserted. It first looks in the tree summary, using the
			// ranged-parent query or the plain code query depending on the row's is_range field.
			// When that finds nothing, it falls back to the segment catalog. Rows that match
			// nowhere are skipped without a log entry.
			string strRawTableName = "raw_trees";
			if (iSegment < 10)
				strRawTableName = strRawTableName + "0";
			strRawTableName = strRawTableName + iSegment.ToString();

			KeepAlive(dSessionSet, connection);
			decimal ID;
			int iAccess, iUser;
			if (!ParseSessionSet(dSessionSet, out ID, out iAccess, out iUser))
			{
				ID = 0;
				iAccess = 0;
				iUser = -1;
			}			
			int iRowsAffected = 0;

			SqlDataAdapter myAdapter = new SqlDataAdapter();

			//	First substitute insert row
			//-- 1.tree_add: Generate a tree row for the matched child item.
			string TreeAddQuery = "insert into " + strRawTableName + "(entity_id,scenario_id,parent_id,child_id,multiplier,root_id,range_id,system_def) ";
			// root_id is written as 0 for every imported row.
			TreeAddQuery = TreeAddQuery + "values(@entity_id,@scenario_id,@parent_id,@child_id,@multiplier,0,@range_id,@system_def)";

			//-- 2.match_tree: select tree row ID to assign for adding range exception item
			string TreeMatchQuery = "select parent_id,0";
			TreeMatchQuery = TreeMatchQuery + " from raw_tree_summary where entity_id=@entity_id and scenario_id=";
			// The tree and segment numbers are ints joined into the SQL text; entity and code go
			// in as parameters.
			TreeMatchQuery = TreeMatchQuery + iTree.ToString();
			TreeMatchQuery = TreeMatchQuery + " and segment_id=";
			TreeMatchQuery = TreeMatchQuery + iSegment.ToString();
			TreeMatchQuery = TreeMatchQuery + " and code=@code";

			//-- 3.range_outside_tree: match the code among the ranged parents of the tree and take its range_id,
			//	 or 0 when the parent has no range.
			string OutOfRangeQuery = "select s.parent_id,isnull(range_id,0)";
			// The left join keeps parents without a range row, and isnull turns their missing
			// range_id into 0.
			OutOfRangeQuery = OutOfRangeQuery + " from raw_tree_summary s left join raw_tree_range";
			if (iSegment < 10)
				OutOfRangeQuery = OutOfRangeQuery + "0";
			OutOfRangeQuery = OutOfRangeQuery + iSegment.ToString();
			OutOfRangeQuery = OutOfRangeQuery + " r on s.entity_id=r.entity_id and s.parent_id=r.parent_id";
			OutOfRangeQuery = OutOfRangeQuery + " where s.entity_id=@entity_id and s.scenario_id=";
			OutOfRangeQuery = OutOfRangeQuery + iTree.ToString();
			OutOfRangeQuery = OutOfRangeQuery + " and s.segment_id=";
			OutOfRangeQuery = OutOfRangeQuery + iSegment.ToString();
			OutOfRangeQuery = OutOfRangeQuery + " and is_range=1 and code=@code";

			//	Match code in catalog, second step in case no code/range exception found above
			string strMatchQuery = "select item_id,0";
			// The catalog query returns the item id and a fixed 0 as the second column, so all
			// three lookups can be read the same way.
			strMatchQuery = strMatchQuery + " from segment";
			if (iSegment < 10)
				strMatchQuery = strMatchQuery + "0";
			strMatchQuery = strMatchQuery + iSegment.ToString();
			strMatchQuery = strMatchQuery + " where entity_id=@entity_id and code=@code";

			string strQuery = "";
			// Two commands are used: comm carries the insert parameters, and sqlTree carries only
			// @entity_id and @code for the lookups.
			SqlCommand comm = new SqlCommand(strQuery, connection);
			comm.Parameters.Add("@entity_id", SqlDbType.Int);
			comm.Parameters.Add("@scenario_id", SqlDbType.Int);
			comm.Parameters.Add("@parent_id", SqlDbType.Int);
			comm.Parameters.Add("@child_id", SqlDbType.Int);
			comm.Parameters.Add("@multiplier", SqlDbType.Int);
			comm.Parameters.Add("@range_id", SqlDbType.Int);
			comm.Parameters.Add("@system_def", SqlDbType.Int);

			SqlCommand sqlTree = new SqlCommand(strQuery, connection);
			sqlTree.Parameters.Add("@entity_id", SqlDbType.Int);
			sqlTree.Parameters.Add("@code", SqlDbType.NVarChar, 24);

			int parent_id = -1;
			int range_id = -1;
			string strError = "";
			foreach (DataRow row in dtItems.Rows)
			{
				// Resetting to -1 for each row keeps a match from the previous row from being
				// reused.
				parent_id = -1;
				range_id = -1;

				try
				{
					//	Match in Child Range Exception Code
					sqlTree.Parameters["@code"].Value = new SqlString(row["code"].ToString());
					sqlTree.Parameters["@entity_id"].Value = iAccess;
					myAdapter.SelectCommand = sqlTree;
					// The unboxing cast needs the is_range column to hold a short; any other type
					// throws and the row is logged and skipped.
					if ((short)row[RollupParentsIsRangeField] == 1)
					{
						//	This raw code is defined as a ranged exception
						myAdapter.SelectCommand.CommandText = OutOfRangeQuery;
						strError = OutOfRangeQuery;
					}
					else
					{
						//	This raw code is not a ranged exception, can only be in root
						myAdapter.SelectCommand.CommandText = TreeMatchQuery;
						strError = TreeMatchQuery;
					}
					myAdapter.SelectCommand.Connection = connection;
					if (myAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
						myAdapter.SelectCommand.Connection.Open();
					SqlDataReader r = myAdapter.SelectCommand.ExecuteReader();
					// If a lookup returns several rows, the last one read is kept.
					while (r.Read())
					{
						parent_id = (int)(r[0]);
						range_id = (int)(r[1]);
					}
					// The reader is closed before the next command runs on the same connection,
					// because SqlClient allows only one open reader per connection unless multiple
					// active result sets are enabled.
					r.Close();

					// The catalog lookup runs only when the tree summary gave no match; a catalog
					// hit always sets range_id to 0.
					if (parent_id == -1)	// not ranged parent or in range was not found in tree, match in catalog
					{
						myAdapter.SelectCommand.CommandText = strMatchQuery;
						strError = strMatchQuery;
						myAdapter.SelectCommand.Connection = connection;
						if (myAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
							myAdapter.SelectCommand.Connection.Open();
						r = myAdapter.SelectCommand.ExecuteReader();
						while (r.Read())
						{
							parent_id = (int)(r[0]);
							range_id = 0;
						}
						r.Close();
					}

					// The id found becomes child_id under iParent. Multiplier, range_id and
					// system_def are copied from the item row.
					if (parent_id != -1)	// something was found either in range or within the catalog
					{
						strError = TreeAddQuery;
						comm.Parameters["@entity_id"].Value = iAccess;
						comm.Parameters["@scenario_id"].Value = iTree;
						comm.Parameters["@parent_id"].Value = iParent;
						comm.Parameters["@child_id"].Value = parent_id;
						comm.Parameters["@multiplier"].Value = SqlInt32.Parse(row[RollupsTreeMultiplierField].ToString());
						comm.Parameters["@range_id"].Value = SqlInt32.Parse(row[RollupParentsRangeIDField].ToString());
						comm.Parameters["@system_def"].Value = SqlInt32.Parse(row[RollupParentsSystemDefField].ToString());

						myAdapter.InsertCommand = comm;
						// comm was created with empty text, so the insert query is set here.
						// strError holds it at this point so a failure logs the insert text.
						myAdapter.InsertCommand.CommandText = strError;
						myAdapter.InsertCommand.Connection = connection;
						if (myAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
							myAdapter.InsertCommand.Connection.Open();
						iRowsAffected += myAdapter.InsertCommand.ExecuteNonQuery();
					}
				}
				catch (System.Data.SqlClient.SqlException ex)
				{
					String strMsg = ex.Message;
					LogEvent(dSessionSet, strError, strMsg, "DoImportTreeFromCatalog", connection);
				}
				catch (System.ArgumentException ex)
				{
					String strMsg = ex.Message;
					LogEvent(dSessionSet, strError, strMsg, "DoImportTreeFromCatalog", connection);
				}
				catch (Exception ex)
				{
					String strMsg = ex.Message;
					LogEvent(dSessionSet, strError, strMsg, "DoImportTreeFromCatalog", connection);
				}
				finally
				{
					// Closing after each row means the next row reopens the connection through the
					// state checks above.
					connection.Close();
				}
			}

			return iRowsAffected;
		}

		static public int DoImportTreeRangeFromCatalog(DataSet dSessionSet, int iTree, int iParent, DataTable dtRangeItems, DataTable dtExceptionItems, int iSegment, SqlConnection connection)
		{
			return 0;	
		}
	}
}
