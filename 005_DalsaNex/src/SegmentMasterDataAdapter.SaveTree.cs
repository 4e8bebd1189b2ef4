/*
 * Persists rollup trees for one numbered segment to SQL Server and maintains the summary items
 * that belong to them. SaveTree replaces each listed parent's child edges in a per-segment tree
 * table whose name is built from the segment number. When asked, it also prunes orphaned summary,
 * edge and range rows, recomputes root flags and runs the flattening stored procedures.
 * ImportSummaryItems inserts summary items whose code is not yet stored and returns a table
 * mapping each caller-side parent_id to the id the database assigned; CleanupImportedSummaryItems
 * removes imported codes that ended up with no edges. GetAccountTypes reads the entity's account
 * types with an extra editable Status column. Each method takes the entity and screen ids from the
 * session DataSet, logs failures caught in its try blocks through LogEvent rather than rethrowing,
 * and closes the shared connection in finally blocks after its database work.
 */
namespace DalsaNex 
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Data.Common;

	public sealed partial class SegmentMasterDataAdapter : GarvizaDataAdapter
	{
		#region Custom Methods

		/// <summary>
		/// Returns the number of edge rows deleted plus inserted by the first two loops. The
		/// optional bResum pass neither changes that count nor rethrows its failures. A row whose
		/// parse or command fails is logged and skipped, so both loops carry on past a bad row.
		/// </summary>
		public static int SaveTree(DataSet dSessionSet, int iTree, int iSegment, int iRoot, DataSet treeData, bool bUseCompany, bool bResum, SqlConnection connection)
		{
			// Only a DataSet whose first table is the rollup tree table is accepted; otherwise, or
			// when that table is empty, nothing is written and 0 is returned. The edges come from
			// that table, while the parents to clear come from the RollupParentsTableName table of
			// the same DataSet.
			if (treeData.Tables[0].TableName != RollupsTreeTableName)
			{
				return 0;
			}

			if (treeData.Tables[RollupsTreeTableName].Rows.Count == 0)
			{
				return 0;
			}

			string sKey = "";

			// Segment numbers below 10 get a leading zero so table names carry at least two
			// digits: segment 3 gives raw_trees03 and raw_tree_range03, and segment 12 gives
			// raw_trees12 and raw_tree_range12.
			if (iSegment < 10)
			{
				sKey = "0";
			}

			string sTreesTable = "raw_trees" + sKey + iSegment.ToString();
			string sRangesTable = "raw_tree_range" + sKey + iSegment.ToString();


            KeepAlive(dSessionSet, connection);

            decimal sessionId;
            int entityId;
            int screenId;
			// If the session set cannot be parsed, work proceeds with entity 0 and screen -1, so
			// rows are written under entity 0.
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityId, out screenId))
            {
                sessionId = 0;
                entityId = 0;
                screenId = -1;
            }
			int iRows = 0;
			SqlDataAdapter dataAdapter = new SqlDataAdapter();

			// One command object is reused: first as the per-parent delete, then, after its text
			// is swapped and two parameters are added, as the insert. @entity_id and @scenario_id
			// (the tree number) keep their values across both uses.
			string sQuery = "delete " + sTreesTable + " where entity_id=@entity_id and scenario_id=@scenario_id and parent_id=@parent_id";

			SqlCommand deleteCommand = new SqlCommand(sQuery, connection);

			deleteCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int); 
			deleteCommand.Parameters["@entity_id"].Value = entityId;

			deleteCommand.Parameters.Add("@scenario_id", System.Data.SqlDbType.Int); 
			deleteCommand.Parameters["@scenario_id"].Value = iTree;

			deleteCommand.Parameters.Add("@parent_id", System.Data.SqlDbType.Int);

			// Clears the existing edges of every parent listed in the parents table before the new
			// edges are inserted, so a parent's children are replaced rather than merged, unless
			// that parent's delete fails. A parent_id of -1 is skipped and has nothing deleted.
			foreach (DataRow drRows in treeData.Tables[RollupParentsTableName].Rows) 
				{
					try
					{
						// SqlInt32.Parse works on the cell's text, so a null or non-numeric value
						// throws, and the catches below log it before moving to the next row.
						if (SqlInt32.Parse(drRows["parent_id"].ToString())== -1)
						{
							continue;
						}

						deleteCommand.Parameters["@parent_id"].Value = SqlInt32.Parse(drRows["parent_id"].ToString());
						dataAdapter.DeleteCommand = deleteCommand;
						dataAdapter.DeleteCommand.Connection = connection;
						// The connection is opened and closed around every statement. The finally
						// block closes it again so that, when a failure left it open, the next
						// row's Open does not throw on an already-open connection.
						dataAdapter.DeleteCommand.Connection.Open();	
						iRows += dataAdapter.DeleteCommand.ExecuteNonQuery();
						dataAdapter.DeleteCommand.Connection.Close();
						continue;
					}
					catch (SqlException objExcep)
					{
						string sErrMessage = objExcep.Message;
						GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "SaveTree", connection);
						continue;
					}
					catch (ArgumentException objRE)
					{
                        string sErrMessage = objRE.Message;
						GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "SaveTree", connection);
						continue;
					}
					catch (Exception ex)
					{
                        string sErrMessage = ex.Message;
						GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "SaveTree", connection);
						continue;
					}
					finally
					{
						connection.Close();
					}




				}

			// The insert reuses @parent_id from the delete loop and adds @child_id and
			// @multiplier.
			sQuery = "insert into " + sTreesTable + "(entity_id,scenario_id,parent_id,child_id,multiplier) values (@entity_id,@scenario_id,@parent_id,@child_id,@multiplier)";
			deleteCommand.CommandText = sQuery;

			deleteCommand.Parameters.Add("@child_id", System.Data.SqlDbType.Int);
			deleteCommand.Parameters.Add("@multiplier", System.Data.SqlDbType.Int);


			// Inserts one edge per row of the tree table, leaving out rows whose parent or child
			// is -1. Example: a row with parent_id 40, child 41 and multiplier -1 inserts (entity,
			// tree, 40, 41, -1); only the ids are filtered, never the multiplier.
			foreach (DataRow drRows in treeData.Tables[RollupsTreeTableName].Rows) 
			{
					try
					{
						if (SqlInt32.Parse(drRows["parent_id"].ToString())== -1)
						{
							continue;
						}

						if ( SqlInt32.Parse(drRows[RollupsTreeChildIDField].ToString())== -1)
						{
							continue;
						}

						deleteCommand.Parameters["@parent_id"].Value = SqlInt32.Parse(drRows["parent_id"].ToString());
						deleteCommand.Parameters["@child_id"].Value = SqlInt32.Parse(drRows[RollupsTreeChildIDField].ToString());
						deleteCommand.Parameters["@multiplier"].Value = SqlInt32.Parse(drRows[RollupsTreeMultiplierField].ToString());
						dataAdapter.InsertCommand = deleteCommand;
						dataAdapter.InsertCommand.Connection = connection;
						dataAdapter.InsertCommand.Connection.Open();
						iRows += dataAdapter.InsertCommand.ExecuteNonQuery();
						dataAdapter.InsertCommand.Connection.Close();

						continue;
					}
					catch (SqlException objExcep)
					{
						string sErrMessage = objExcep.Message;
						GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "SaveTree", connection);
						continue;
					}
					catch (ArgumentException objRE)
					{
						string sErrMessage = objRE.Message;
						GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "SaveTree", connection);
						continue;
					}
					catch (Exception ex)
					{
						string sErrMessage = ex.Message;
						GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "SaveTree", connection);
						continue;
					}
					finally
					{
						connection.Close();
					}
				

			}


			// When bResum is set, the stored tree for this entity, tree number and segment is
			// reconciled with raw_tree_summary over one open connection. A failing statement
			// aborts the remaining steps and is logged under the text of the statement that
			// failed.
			if (bResum)
			{
				try 
				{
					// All root flags are cleared first so that the later update can set them
					// afresh from the pruned edges.
					sQuery = "update raw_tree_summary set is_root=0 where entity_id=@entity_id and segment_id=@segment_id and scenario_id=@scenario_id";

					SqlCommand selectCommand = new SqlCommand(sQuery, connection);


					selectCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int); 
					selectCommand.Parameters["@entity_id"].Value = entityId;

					selectCommand.Parameters.Add("@scenario_id", System.Data.SqlDbType.Int); 
					selectCommand.Parameters["@scenario_id"].Value = iTree;

					selectCommand.Parameters.Add("@segment_id", System.Data.SqlDbType.Int); 
					selectCommand.Parameters["@segment_id"].Value = iSegment;

					dataAdapter.SelectCommand = selectCommand;
					dataAdapter.SelectCommand.Connection = connection;
					dataAdapter.SelectCommand.Connection.Open();


					dataAdapter.SelectCommand.ExecuteNonQuery();

					// Removes range summary rows (is_range=1) that no longer appear as a child
					// anywhere in this tree.
					sQuery = "delete raw_tree_summary where entity_id=@entity_id and segment_id=@segment_id and scenario_id=@scenario_id and is_range=1 ";
					sQuery += "and parent_id not in (select distinct child_id from " + sTreesTable + " where entity_id=@entity_id and scenario_id=@scenario_id)";
					selectCommand.CommandText = sQuery;
					dataAdapter.SelectCommand.ExecuteNonQuery();

					// Drops edges and range rows whose parent is no longer a summary item of this
					// segment and tree. Because this runs after the previous delete, edges under
					// the range rows just removed go as well.
					sQuery = "delete " + sTreesTable + " where entity_id=@entity_id and scenario_id=@scenario_id ";
					sQuery += "and parent_id not in (select distinct parent_id from raw_tree_summary where entity_id=@entity_id and segment_id=@segment_id and scenario_id=@scenario_id)";
					selectCommand.CommandText = sQuery;
					dataAdapter.SelectCommand.ExecuteNonQuery();

					sQuery = "delete " + sRangesTable + " where entity_id=@entity_id and scenario_id=@scenario_id ";
					sQuery += "and parent_id not in (select distinct parent_id from raw_tree_summary where entity_id=@entity_id and segment_id=@segment_id and scenario_id=@scenario_id)";
					selectCommand.CommandText = sQuery;
					dataAdapter.SelectCommand.ExecuteNonQuery();

					// A root is a summary item that is a parent in the pruned tree but never a
					// child. Example: edges 10→20 and 20→30 mark only 10 as root, since 20 is a
					// child and 30 is never a parent.
					sQuery = "update raw_tree_summary set is_root=1 where entity_id=@entity_id and segment_id=@segment_id and scenario_id=@scenario_id ";
					sQuery += "and parent_id in (select distinct parent_id from " + sTreesTable + " where entity_id=@entity_id and scenario_id=@scenario_id) ";
					sQuery += "and parent_id not in (select distinct child_id from " + sTreesTable + " where entity_id=@entity_id and scenario_id=@scenario_id)";
					selectCommand.CommandText = sQuery;
					dataAdapter.SelectCommand.ExecuteNonQuery();

					// The same command switches to calling p_base.FlattenTree, so the procedure
					// receives the three parameters already attached: @entity_id, @scenario_id and
					// @segment_id. CommandTimeout 0 lets it run without a client-side timeout.
					sQuery = "p_base.FlattenTree";
					selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
					selectCommand.CommandTimeout = 0;
					selectCommand.CommandText = sQuery;
					dataAdapter.SelectCommand = selectCommand;
					dataAdapter.SelectCommand.ExecuteNonQuery();

					// p_base.FlatAssignments gets its own command carrying only @entity_id.
					sQuery = "p_base.FlatAssignments";

					SqlCommand command = new SqlCommand(sQuery, connection);
					command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int); 
					command.Parameters["@entity_id"].Value = entityId;

					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandTimeout = 0;

					dataAdapter.SelectCommand = command;
					dataAdapter.SelectCommand.Connection = connection;
					dataAdapter.SelectCommand.ExecuteNonQuery();

					// Example: for segment 2, "Tree Definition Segment 3" is logged when
					// bUseCompany is set and "Tree Definition Segment 2" otherwise.
					string sLogMesg = "Tree Definition Segment ";

					if (bUseCompany)
					{
						sLogMesg += (iSegment+1).ToString();
					}
					else
					{
						sLogMesg += iSegment.ToString();
					}

					LogActivity(dSessionSet, sLogMesg, 2, connection, false);

     				
					LogActivity(dSessionSet, sLogMesg, 2, connection, false);

					dataAdapter.SelectCommand.Connection.Close();

				}
				catch (SqlException objExcep)
				{
					string sErrMessage = objExcep.Message;

					GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "SaveTree", connection);
				}
				catch (ArgumentException objRE)
				{
					string sErrMessage = objRE.Message;

					GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "SaveTree", connection);
				}
				catch (Exception ex)
				{
					string sErrMessage = ex.Message;

					GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "SaveTree", connection);
				}
				finally
				{
					connection.Close();
				}

			}


			return iRows;
		}

        /// <summary>
        /// Reads the entity's account types, ordered by type_id, into the AccountTypesTableName
        /// table of a new DataSet. On a failure the error is logged and the DataSet is returned as
        /// filled so far, which may lack that table.
        /// </summary>
        public static DataSet GetAccountTypes(DataSet dSessionSet, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal sessionId;
            int entityId;
            int screenId;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityId, out screenId))
            {
                sessionId = 0;
                entityId = 0;
                screenId = -1;
            }

            DataSet dsRetVal = new DataSet();


            // The text built is "select *,0 Status from account_types where entity_id=@Entity
            // order by type_id", which gives every row an extra Status column holding 0.
            string sQuery = "select *,";
            sQuery+= 0.ToString();
            sQuery+= " "; 
            sQuery+= "Status";
            sQuery+= " from account_types where entity_id=@Entity";
            sQuery+= " order by type_id";
            try
            {

                SqlDataAdapter dataAdapter = new SqlDataAdapter();


                SqlCommand selectCommand = new SqlCommand(sQuery, connection);

                selectCommand.Parameters.Add("@Entity", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@Entity"].Value = entityId;

                dataAdapter.SelectCommand = selectCommand;

                sQuery = dataAdapter.SelectCommand.CommandText;

                // AddWithKey also brings over key information, so the filled table carries the
                // source table's primary key.
                dataAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

                dataAdapter.Fill(dsRetVal, AccountTypesTableName);

                // Status comes from a constant expression, so the schema may mark it read-only;
                // clearing the flag lets callers change it per row.
                dsRetVal.Tables[AccountTypesTableName].Columns["Status"].ReadOnly=false;
 


            }
            catch (SqlException objExcep)
            {
                string sErrMessage = objExcep.Message;

                GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "GetAccountTypes", connection);
            }
            catch (ArgumentException objRE)
            {
                // These two catches log through the overload that takes the entity and screen ids
                // rather than the session set.
                string sErrMessage = objRE.Message;

                GarvizaDataAdapter.LogEvent(entityId, screenId, sQuery, sErrMessage, "GetAccountTypes", connection);
            }
            catch (Exception ex)
            {
				string sErrMessage = ex.Message;

				GarvizaDataAdapter.LogEvent(entityId, screenId, sQuery, sErrMessage, "GetAccountTypes", connection);
            }
            finally
            {
                if (connection != null)
                    connection.Close();
            }

            return dsRetVal;


        }

        /// <summary>
        /// Returns a table named AddedRoots with one row per newly created summary item, holding
        /// the database id in parent_id and the caller's id in old_parent_id so the caller can
        /// remap its edges. Items whose code already exists for this entity, segment and tree
        /// produce no row and are left unchanged.
        /// </summary>
        public static DataTable ImportSummaryItems(DataSet dSessionSet, DataTable dSummaries, int iTree, int iSegment, bool bIgnoreDups, bool bUseCompany, SqlConnection connection)
        {
            // The result columns are built before the input is checked, so an input not named
            // SummaryItems, or one with no rows, still returns an empty table with this schema.
            DataTable dtRetVal = new DataTable("AddedRoots");

            DataColumn column;

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "parent_id";
            column.ReadOnly = false;
            column.Unique = false;

            dtRetVal.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "old_parent_id";
            column.ReadOnly = false;
            column.Unique = false;

            dtRetVal.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "code";
            column.ReadOnly = false;
            column.Unique = false;

            dtRetVal.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "label";
            column.ReadOnly = false;
            column.Unique = false;

            dtRetVal.Columns.Add(column);

		
			column = new DataColumn();
			column.DataType = System.Type.GetType("System.Int16");
			column.ColumnName = RollupParentsIsRangeField;
			column.ReadOnly = false;
			column.Unique = false;

			dtRetVal.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "item_type";
            column.ReadOnly = false;
            column.Unique = false;

            dtRetVal.Columns.Add(column);
            if (dSummaries.TableName != "SummaryItems")
            {
                return dtRetVal;
            }
            if (dSummaries.Rows.Count == 0)
            {
                return dtRetVal;
            }

            KeepAlive(dSessionSet, connection);

            decimal sessionId;
            int entityId;
            int screenId;
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityId, out screenId))
            {
                sessionId = 0;
                entityId = 0;
                screenId = -1;
            }
            int iError = 0;

            // The insert reads back the identity generated in the same scope through
            // SCOPE_IDENTITY() into the output parameter @parent_id.
            string sQuery = "insert into raw_tree_summary(entity_id,scenario_id,segment_id,code,label,inactive,alt_label,item_type,acct_bal_type,is_root,is_range,comment,created_by) values(@entity_id,@scenario_id,@segment_id,@code,@label,@inactive,@alt_label,@item_type,@bal_type,@is_root,@is_range,@comment,@modify_by) select @parent_id=SCOPE_IDENTITY()";

            string sNonQuery = sQuery;

            // deleteCommand carries the insert. Entity, scenario (the tree number) and segment
            // stay fixed for the whole import, while the other parameters are set per row;
            // @modify_by feeds created_by and receives the screen id.
            SqlCommand deleteCommand = new SqlCommand(sNonQuery, connection);

            deleteCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
            deleteCommand.Parameters["@entity_id"].Value = entityId;

            deleteCommand.Parameters.Add("@scenario_id", System.Data.SqlDbType.Int);
            deleteCommand.Parameters["@scenario_id"].Value = iTree;

            deleteCommand.Parameters.Add("@segment_id", System.Data.SqlDbType.Int);
            deleteCommand.Parameters["@segment_id"].Value = iSegment;

            deleteCommand.CommandText = sNonQuery;

			deleteCommand.Parameters.Add("@parent_id", System.Data.SqlDbType.Int);
            deleteCommand.Parameters.Add("@code", System.Data.SqlDbType.NVarChar, 24);
            deleteCommand.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 80);
            deleteCommand.Parameters.Add("@alt_label", System.Data.SqlDbType.NVarChar, 24);
            deleteCommand.Parameters.Add("@item_type", System.Data.SqlDbType.Int);
            deleteCommand.Parameters.Add("@inactive", System.Data.SqlDbType.Int);
            deleteCommand.Parameters.Add("@bal_type", System.Data.SqlDbType.SmallInt);
            deleteCommand.Parameters.Add("@is_root", System.Data.SqlDbType.SmallInt);
            deleteCommand.Parameters.Add("@is_range", System.Data.SqlDbType.SmallInt);
            deleteCommand.Parameters.Add("@comment", System.Data.SqlDbType.NVarChar, 250);
            deleteCommand.Parameters.Add("@modify_by", System.Data.SqlDbType.Int);

            // Counts existing summary rows with the same code in this entity, segment and tree,
            // and returns the count through the output parameter @counter.
            string sCheckQuery = "select @counter=count(*) from raw_tree_summary where entity_id=@entity and segment_id=@seg and scenario_id=@scenario and code=@code";

            SqlDataAdapter dataAdapter = new SqlDataAdapter(sCheckQuery, connection);

            SqlCommand checkCommand = new SqlCommand(sCheckQuery, connection);

            checkCommand.Parameters.Add("@entity", System.Data.SqlDbType.Int);
            checkCommand.Parameters["@entity"].Value = entityId;
			
			checkCommand.Parameters.Add("@seg", System.Data.SqlDbType.Int); 
			checkCommand.Parameters["@seg"].Value = iSegment;

			checkCommand.Parameters.Add("@scenario", System.Data.SqlDbType.Int); 
			checkCommand.Parameters["@scenario"].Value = iTree;

            checkCommand.Parameters.Add("@code", System.Data.SqlDbType.NVarChar, 24);
            checkCommand.Parameters.Add("@counter", System.Data.SqlDbType.Int);
            checkCommand.Parameters["@counter"].Direction = System.Data.ParameterDirection.Output;

            // Each row is handled on its own: check the code, then either create a range item or
            // insert a plain item. A failing row is logged with the text of the last command set
            // up and is skipped.
            foreach (DataRow drSummary in dSummaries.Rows)
            {
                try
                {
                    sNonQuery = sCheckQuery;
                    dataAdapter.SelectCommand = checkCommand;

                    dataAdapter.SelectCommand.CommandText = sNonQuery;
                    dataAdapter.SelectCommand.Connection = connection;
                    if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
                    {
                        dataAdapter.SelectCommand.Connection.Open();
                    }


                    checkCommand.Parameters["@code"].Value = new SqlString(drSummary["code"].ToString());

                    dataAdapter.SelectCommand.ExecuteNonQuery();

                    // Only codes not yet stored go on; a row whose code already exists is left out
                    // of the result.
                    if ((int)checkCommand.Parameters["@counter"].Value == 0)
                    {
                        // Rows flagged as ranges are created by UpdateWildcardSummary with the
                        // code, name, -1 and item type, and its return value is recorded as the
                        // new parent_id.
                        if (int.Parse(drSummary[RollupParentsIsRangeField].ToString())==1)
                        {
                            int iRC =UpdateWildcardSummary(dSessionSet, 
                                iTree, 
                                iSegment, 
                                drSummary["code"].ToString(),
                                drSummary["name"].ToString(),
								-1,
                                int.Parse(drSummary["item_type"].ToString()),
                                connection);
                            DataRow newRow = dtRetVal.NewRow();
                            newRow["parent_id"] = iRC;
							// old_parent_id keeps the id the caller used, so the result maps old
							// ids to new ones. Example: an input row with parent_id 7 whose insert
							// yields identity 512 produces parent_id 512 and old_parent_id 7.
							int iOldRC = int.Parse(drSummary["parent_id"].ToString());
							newRow["old_parent_id"] = iOldRC;
							newRow["label"] = new SqlString(drSummary["name"].ToString());
							newRow[RollupParentsIsRangeField] = int.Parse(drSummary[RollupParentsIsRangeField].ToString());
							newRow["item_type"] = int.Parse(drSummary["item_type"].ToString());
							string sCode = drSummary["code"].ToString();
							newRow["code"] = sCode;
							dtRetVal.Rows.Add(newRow);
						}
						else
						{
							sNonQuery = deleteCommand.CommandText = sQuery;

							// The output direction is what lets the SCOPE_IDENTITY value come back
							// in @parent_id after ExecuteNonQuery.
							deleteCommand.Parameters["@parent_id"].Direction = System.Data.ParameterDirection.Output;
							deleteCommand.Parameters["@code"].Value = new SqlString(drSummary["code"].ToString());
							deleteCommand.Parameters["@label"].Value = new SqlString(drSummary["name"].ToString());
							deleteCommand.Parameters["@alt_label"].Value = new SqlString(drSummary["alt_label"].ToString());
							deleteCommand.Parameters["@item_type"].Value = SqlInt32.Parse(drSummary["item_type"].ToString());
							deleteCommand.Parameters["@inactive"].Value = SqlInt32.Parse(drSummary["inactive"].ToString());
							deleteCommand.Parameters["@comment"].Value = new SqlString(drSummary["comment"].ToString());
							deleteCommand.Parameters["@modify_by"].Value = screenId;
							// Root and range flags are parsed as 16-bit values to match the
							// SmallInt parameters.
							deleteCommand.Parameters["@is_root"].Value = SqlInt16.Parse(drSummary[RollupParentsIsRootField].ToString());
							deleteCommand.Parameters["@is_range"].Value = SqlInt16.Parse(drSummary[RollupParentsIsRangeField].ToString());

							// These are unboxing casts, so item_type must hold Int32 values; any
							// other stored type throws, and the row is logged and skipped. Item
							// types 1, 3 and 5 get balance type -1 and every other type gets 1;
							// for example, item_type 4 stores 1.
							if ((int)drSummary["item_type"] == 1 || (int)drSummary["item_type"] == 3 || (int)drSummary["item_type"] == 5)
							{
								deleteCommand.Parameters["@bal_type"].Value = -1;
							}
							else
							{
								deleteCommand.Parameters["@bal_type"].Value = 1;
							}
					
							dataAdapter.InsertCommand = deleteCommand;

							dataAdapter.InsertCommand.Connection = connection;
							if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
							{
								dataAdapter.InsertCommand.Connection.Open();
							}

							iError += dataAdapter.InsertCommand.ExecuteNonQuery();
							// The new identity is read from the output parameter after execution;
							// when the insert fails, this line is not reached and no result row is
							// added.
							int iRC = (int)deleteCommand.Parameters["@parent_id"].Value;
							dataAdapter.InsertCommand.Connection.Close();
							DataRow newRow = dtRetVal.NewRow();
							newRow["parent_id"] = iRC;
							int iOldRC = int.Parse(drSummary["parent_id"].ToString());
							newRow["old_parent_id"] = iOldRC;
							newRow["label"] = new SqlString(drSummary["name"].ToString());
							// is_range is taken from the parameter just sent, so the result row
							// matches what was stored.
							newRow[RollupParentsIsRangeField] = int.Parse(deleteCommand.Parameters["@is_range"].Value.ToString());
							newRow["item_type"] =  int.Parse(drSummary["item_type"].ToString());
							string sCode = drSummary["code"].ToString();
  							newRow["code"] = sCode;
							dtRetVal.Rows.Add(newRow);
						}
					}

				}
                catch (SqlException objExcep)
                {
                    string sErrMessage = objExcep.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sNonQuery, sErrMessage, "ImportSummaryItems", connection);
                    continue;
                }
                catch (ArgumentException objRE)
                {
                    string sErrMessage = objRE.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sNonQuery, sErrMessage, "ImportSummaryItems", connection);
                    continue;
                }
                catch (Exception ex)
                {
                    string sErrMessage = ex.Message;
                    GarvizaDataAdapter.LogEvent(dSessionSet, sNonQuery, sErrMessage, "ImportSummaryItems", connection);
                    continue;
                }
                finally
                {
                    // The connection is closed after each row, and the State checks above reopen
                    // it for the next one.
                    connection.Close();
                }
            }

            string sLogMesg = "Tree Definition Segment ";

            if (bUseCompany)
            {
                sLogMesg += (iSegment+1).ToString();
            }
            else
            {
                sLogMesg += iSegment.ToString();
            }

            // The message follows the same segment-numbering rule as SaveTree, but the third
            // argument here is 1 rather than 2.
            LogActivity(dSessionSet, sLogMesg, 1, connection, false);

            return dtRetVal;
        }

#endregion


			/// <summary>
			/// Runs p_base.FlattenTree for the segment, then deletes, for each code in the input
			/// table, the summary rows of this entity and segment whose parent_id is not a parent
			/// of any edge in the segment's tree table. Returns the number of rows deleted, or 0
			/// without touching the database when the table is not named SummaryItems or has no
			/// rows.
			/// </summary>
			public static int CleanupImportedSummaryItems(DataSet dSessionSet, DataTable dSummaries, int iTree, int iSegment, SqlConnection connection)
			{

			int iRC = 0;

				if (dSummaries.TableName != "SummaryItems")
				{
					return iRC;
				}
				if (dSummaries.Rows.Count == 0)
				{
					return iRC;
				}

				KeepAlive(dSessionSet, connection);

				decimal sessionId;
				int entityId;
				int screenId;
				if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionId, out entityId, out screenId))
				{
					sessionId = 0;
					entityId = 0;
					screenId = -1;
				}

			string sQuery = "p_base.FlattenTree";

			// A failure in the flatten step is logged and does not stop the deletes that follow.
			try
				{
					SqlDataAdapter dataAdapter = new SqlDataAdapter(sQuery, connection);

					SqlCommand selectCommand = new SqlCommand(sQuery, connection);

				// The procedure receives the entity, a scenario of -1 and this segment.
				selectCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int); 
				selectCommand.Parameters["@entity_id"].Value = entityId;

				selectCommand.Parameters.Add("@scenario_id", System.Data.SqlDbType.Int); 
				selectCommand.Parameters["@scenario_id"].Value = -1;

				selectCommand.Parameters.Add("@segment_id", System.Data.SqlDbType.Int); 

				selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
				selectCommand.CommandTimeout = 0;

					dataAdapter.SelectCommand = selectCommand;

					dataAdapter.SelectCommand.Connection = connection;

					if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
					{
						dataAdapter.SelectCommand.Connection.Open();
					}

					selectCommand.Parameters["@segment_id"].Value = iSegment;
        
					dataAdapter.SelectCommand.ExecuteNonQuery();

					dataAdapter.SelectCommand.Connection.Close();


				}
				catch (SqlException objExcep)
				{
					string sErrMessage = objExcep.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "CleanupImportedSummaryItems", connection);
				}
				catch (ArgumentException objRE)
				{
					string sErrMessage = objRE.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "CleanupImportedSummaryItems", connection);
				}
				catch (Exception ex)
				{
					string sErrMessage = ex.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "CleanupImportedSummaryItems", connection);
				}
				finally
				{
					connection.Close();
				}				



			// Example: segment 4 builds "... from raw_trees04 where entity_id=@entity_id)",
			// following the same naming rule as SaveTree. The delete has no scenario filter, so a
			// summary row survives whenever its parent_id occurs as a parent in that table for the
			// entity, in any tree.
			sQuery = "delete raw_tree_summary where entity_id=@entity_id and segment_id=@segment_id and code=@code and parent_id not in (select distinct parent_id from raw_trees";

			if (iSegment < 10)
			{
				sQuery += "0";
			}

			sQuery += iSegment.ToString();

			sQuery += " where entity_id=@entity_id)";

			SqlCommand deleteCommand = new SqlCommand(sQuery, connection);




			deleteCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
			deleteCommand.Parameters["@entity_id"].Value = entityId;

			deleteCommand.Parameters.Add("@segment_id", System.Data.SqlDbType.Int);
			deleteCommand.Parameters["@segment_id"].Value = iSegment;

			deleteCommand.CommandText = sQuery;

			deleteCommand.Parameters.Add("@code", System.Data.SqlDbType.NVarChar, 24);


			SqlDataAdapter deleteAdapter = new SqlDataAdapter(sQuery, connection);


			// Runs one delete per input row, keyed only by its code. iRC sums rows affected, so a
			// code that matches several summary rows counts each of them.
			foreach (DataRow drSummary in dSummaries.Rows)
			{
				try
				{


					deleteAdapter.DeleteCommand = deleteCommand;
					deleteAdapter.DeleteCommand.CommandText = sQuery;
					deleteAdapter.DeleteCommand.Connection = connection;
					if (deleteAdapter.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
					{
						deleteAdapter.DeleteCommand.Connection.Open();
					}


					deleteCommand.Parameters["@code"].Value = new SqlString(drSummary["code"].ToString());

					
					iRC += deleteAdapter.DeleteCommand.ExecuteNonQuery();

				}
				catch (SqlException objExcep)
				{
					string sErrMessage = objExcep.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "CleanupImportedSummaryItems", connection);
					continue;
				}
				catch (ArgumentException objRE)
				{
					string sErrMessage = objRE.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "CleanupImportedSummaryItems", connection);
					continue;
				}
				catch (Exception ex)
				{
					string sErrMessage = ex.Message;
					GarvizaDataAdapter.LogEvent(dSessionSet, sQuery, sErrMessage, "CleanupImportedSummaryItems", connection);
					continue;
				}
				finally
				{
					// As in the other loops, the connection is closed after every row and reopened
					// by the State check at the top of the next one.
					connection.Close();
				}
			}

			return iRC;

			}

	}
}
