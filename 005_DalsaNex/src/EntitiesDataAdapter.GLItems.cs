/*
 * Fetches general-ledger list items for the session's entity and a link, and reads lock lists.
 * GetGLItems first calls GetGLIntegrationCode to get a semicolon-joined string and takes its first
 * field as a procedure name. A substring in that name picks an external connector. If no substring
 * matches, the name is rewritten into a p_rpt list-items stored procedure, which is then run. For
 * some lookup types, each connector row is also written through p_rpt.D365CompanyMapper. Errors
 * are logged through LogEvent and not rethrown, so callers receive an empty or partial DataSet.
 * Most paths close the shared connection in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DalsaNex;

namespace DalsaNex
{
	/// <summary>
    /// Data adapter for entities table
    /// </summary>
    public sealed partial class EntitiesDataAdapter: GarvizaDataAdapter 
    {


		/// <summary>
		/// Runs p_rpt.LookupIntegrationYears for an entity and link and returns its text output
		/// parameter. Any exception is logged and the method returns an empty string. The
		/// connection is closed in finally even when the caller passed it in already open.
		/// </summary>
		private static string GetGLIntegrationYears(int iEntity, int iLink, SqlConnection connection)
		{
			string returnValue = "";

			string text = "p_rpt.LookupIntegrationYears";

			SqlCommand command = new SqlCommand(text, connection);
			command.CommandType = CommandType.StoredProcedure;

			command.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
			command.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);

			command.Parameters["@garviza_entity_id"].Value = iEntity;
			command.Parameters["@link_seq"].Value = iLink;

			// A size of -1 declares the output as nvarchar(max), so the returned text is not cut
			// to a fixed length.
			command.Parameters.Add("@return_val", System.Data.SqlDbType.NVarChar, -1);
			command.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;

			// The connection is opened only when it is not open, but the finally block closes it
			// in every case, so it always comes back closed.
			if (command.Connection.State != System.Data.ConnectionState.Open)
			{
				command.Connection.Open();
			}

			try
			{
				command.ExecuteNonQuery();
				// If the procedure leaves the output NULL, DBNull.Value.ToString() yields an empty
				// string, which is the same result as a failed call.
				returnValue = command.Parameters["@return_val"].Value.ToString();

			} 
			catch (SqlException oException)
			{
				string strErr = oException.Message;
				// No session set is passed to this method, so the fixed values 0 and -1 go to the
				// log call in place of session data.
				EntitiesDataAdapter.LogEvent(0, -1, text, strErr, "GetGLIntegrationYears", connection);
			}
			catch (ArgumentException oException)
			{
				string strErr = oException.Message;
				EntitiesDataAdapter.LogEvent(0, -1, text, strErr, "GetGLIntegrationYears", connection);
			}
			catch (Exception oException)
			{
				string strErr = oException.Message;
				EntitiesDataAdapter.LogEvent(0, -1, text, strErr, "GetGLIntegrationYears", connection);
			}

			finally
			{
				command.Connection.Close();
			}

			return returnValue;

		}

		/// <summary>
		/// Builds and runs a one-row SELECT that assigns a semicolon-joined description of a GL
		/// link to an output parameter. The first field is always proc_name, which GetGLItems
		/// splits off. If no row matches, the output stays NULL and the method returns an empty
		/// string. It also returns an empty string after logging any exception.
		/// </summary>
		private static string GetGLIntegrationCode(int iEntity, int iLink, SqlConnection connection)
		{
			string result = "";

			SqlDataAdapter dataAdapter = new SqlDataAdapter();

			string text = "";

			// iEntity of -1 selects the link-only query. Any other value, including an entity of 0
			// from an unparsed session, joins through entity_gl_link.
			if (iEntity != -1)
			{

				// Example result: "procA;tagB;labelC;some note;Source company: X1". A NULL comment
				// or gl_entity_code becomes empty text, so the field count stays at five.
				text = "select @integration_code=proc_name + ';' + proc_integration_tag + ';' + gl_link_label + ';' + isnull(l.comment,'') + ';Source company: ' + isnull(gl_entity_code,'') " +
					"from entity_gl_link g inner join gl_link l on g.gl_link_id=l.gl_link_id ";

				// Here @seq is matched against entity_gl_link.sequence, so iLink is a per-entity
				// sequence number on this path.
				text += " where g.entity_id=@garviza_entity_id and g.sequence=@seq";

			}
			else
			{
				// The fifth field repeats proc_integration_tag in place of a source company, and
				// no entity is involved.
				text = "select @integration_code=proc_name + ';' + proc_integration_tag + ';' + gl_link_label + ';' + isnull(comment,'') + ';' + isnull(proc_integration_tag,'') " +
					"from gl_link g ";

				// On this path @seq is a gl_link_id, and only links flagged
				// integration_installed=1 are returned.
				text += " where g.gl_link_id=@seq and g.integration_installed=1";
			}

			SqlCommand command = new SqlCommand(text, connection);

			command.Parameters.Add("@seq", System.Data.SqlDbType.Int);
			// The output is declared nvarchar(100), so a longer concatenation is cut to 100
			// characters when it is assigned in SQL.
			command.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 100);
			command.Parameters["@integration_code"].Direction = System.Data.ParameterDirection.Output;


			// The entity parameter is added only for the join query, because the link-only SQL
			// does not reference it.
			if (iEntity != -1)
			{
				command.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
				command.Parameters["@garviza_entity_id"].Value = iEntity;
			}

			command.Parameters["@seq"].Value = iLink;

			dataAdapter.SelectCommand = command;

			if (dataAdapter.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
			{
				dataAdapter.SelectCommand.Connection.Open();
			}

			dataAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

			try
			{
				// The adapter only holds the command here. The SELECT runs through
				// ExecuteNonQuery, and the value arrives in the output parameter, not in a result
				// set.
				dataAdapter.SelectCommand.ExecuteNonQuery();
				result = command.Parameters["@integration_code"].Value.ToString();
			}
			catch (SqlException oException)
			{
				string strErr = oException.Message;
				EntitiesDataAdapter.LogEvent(0, -1, text, strErr, "GetGLIntegrationCode", connection);
			}
			catch (ArgumentException oException)
			{
				string strErr = oException.Message;
				EntitiesDataAdapter.LogEvent(0, -1, text, strErr, "GetGLIntegrationCode", connection);
			}
			catch (Exception oException)
			{
				string strErr = oException.Message;
				EntitiesDataAdapter.LogEvent(0, -1, text, strErr, "GetGLIntegrationCode", connection);
			}

			finally
			{
				dataAdapter.SelectCommand.Connection.Close();
			}

			return result;
		}


		public static DataSet GetGLItems(DataSet dSessionSet, int iLookupType, int iLink, SqlConnection connection)
		{
			// The session is kept alive before it is parsed, using the same connection that is
			// later closed.
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

			decimal iSessionID;
			int iEntityID, iUserID;

			// If the session set cannot be parsed, entity 0 and user -1 are used, and the lookup
			// still runs with them.
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out iUserID))
			{
				iSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}

			var dataAdapter = new SqlDataAdapter();

			string text = "";

			// Type 2 looks the link up directly in gl_link by id instead of through the session
			// entity's link sequence.
			if (iLookupType != 2)
			{
				text = GetGLIntegrationCode(iEntityID, iLink, connection);
			}
			else
			{
				text = GetGLIntegrationCode(-1, iLink, connection);
			}

			// Split always yields at least one element, so spName[0] exists even when the lookup
			// returned an empty string.
			var spName = text.Split(';');
			text = "p_rpt." + spName[0];
			// Example: a proc_name of "gl_integration_sql" becomes "p_rpt.gl_integration_sql" and
			// then "p_rpt.gl_list_items_sql". The stored-procedure fallback runs this name.
			text = text.Replace("_integration_", "_list_items_");

			var interrimSet = new DataSet();

			// Branches are tested in order with case-sensitive substring checks, and the first
			// match wins. A name matching none of them, including an empty one, falls through to
			// the stored-procedure path.
			if (spName[0].Contains("Acumatica"))
			{
				try
				{
					DorraTra.AcumaticaConnector oConnector = new DorraTra.AcumaticaConnector();

					// When Configure reports false, an empty set is returned. The finally block
					// still closes the connection.
					if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection))
						return interrimSet;

					if (iLookupType == 2)
					{
						DataTable tabler = oConnector.GetCompanies();
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 3)
					{
						DataTable tabler = oConnector.GetYears(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 0)
					{
						DataTable tabler = oConnector.GetBooks(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 1)
					{
						// Each segment row is sent to the mapper procedure with maptype 1. One
						// command object is reused, and only its row-specific values change on
						// each pass.
						DataTable tabler = oConnector.GetSegmentDef(iEntityID, iLink, connection);

						text = "p_rpt.D365CompanyMapper";

						SqlCommand command3 = new SqlCommand(text, connection);
						command3.CommandType = CommandType.StoredProcedure;

						command3.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@d365ID", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 100);
						command3.Parameters.Add("@iPID", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@maptype", System.Data.SqlDbType.SmallInt);
						command3.Parameters.Add("@company_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@company_code", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters["@iPID"].Direction = System.Data.ParameterDirection.Output;

						command3.Parameters["@garviza_entity_id"].Value = iEntityID;
						command3.Parameters["@maptype"].Value = 1;

						foreach (System.Data.DataRow dr in tabler.Rows)
						{
							// The table must have item_source, item, d365Company and source_seg
							// columns. A missing column throws and skips the rest of the loop and
							// the merge.
							command3.Parameters["@d365ID"].Value = new System.Data.SqlTypes.SqlString(dr["item_source"].ToString());
							command3.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(dr["item"].ToString());
							command3.Parameters["@company_code"].Value = new System.Data.SqlTypes.SqlString(dr["d365Company"].ToString());
							// SqlInt32.Parse throws on non-numeric text. The outer catch then logs
							// the error, and rows already sent to the mapper stay written.
							command3.Parameters["@company_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["source_seg"].ToString()); ;

							dataAdapter.InsertCommand = command3;
							dataAdapter.InsertCommand.Connection = connection;

							// The state is checked on each row, and Open is called only from the
							// Closed state.
							if (dataAdapter.InsertCommand.Connection.State == System.Data.ConnectionState.Closed)
							{
								dataAdapter.InsertCommand.Connection.Open();
							}

							dataAdapter.InsertCommand.ExecuteNonQuery();

							// The cast throws if the procedure leaves @iPID NULL, and the outer
							// catch handles that like any other failure.
							var retVal = (int)command3.Parameters["@iPID"].Value;

						}

						interrimSet.Merge(tabler);

					}
				}
				catch (Exception ex)
				{
					string strErr = ex.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, "GetGLItems", strErr, "GetGLItems", connection);
				}
				finally
				{
					// connection is the same object that the insert command uses, so this also
					// ends the mapper session.
					connection.Close();
				}
			}
			else if (spName[0].Contains("Kinetic"))
			{
				try
				{
					DorraTra.KineticAPIConnector oConnector = new DorraTra.KineticAPIConnector();

					if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection))
						return interrimSet;

					if (iLookupType == 2)
					{
						DataTable tabler = oConnector.GetCompanies();
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 3)
					{
						DataTable tabler = oConnector.GetYears(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 0)
					{
						DataTable tabler = oConnector.GetBooks(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 1)
					{
						DataTable tabler = oConnector.GetSegmentDef(iEntityID, iLink, connection);

						text = "p_rpt.D365CompanyMapper";

						SqlCommand command3 = new SqlCommand(text, connection);
						command3.CommandType = CommandType.StoredProcedure;

						command3.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@d365ID", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 100);
						command3.Parameters.Add("@iPID", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@maptype", System.Data.SqlDbType.SmallInt);
						command3.Parameters.Add("@company_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@company_code", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters["@iPID"].Direction = System.Data.ParameterDirection.Output;

						command3.Parameters["@garviza_entity_id"].Value = iEntityID;
						command3.Parameters["@maptype"].Value = 1;

						foreach (System.Data.DataRow dr in tabler.Rows)
						{
							// Kinetic rows supply the company column as @d365ID, unlike the
							// item_source column used on the Acumatica path.
							command3.Parameters["@d365ID"].Value = new System.Data.SqlTypes.SqlString(dr["company"].ToString());
							command3.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(dr["item"].ToString());
							// seg_num goes through an int round trip, so "007" is sent as "7".
							// Non-numeric text throws FormatException, which the outer catch
							// handles.
							command3.Parameters["@company_code"].Value = new System.Data.SqlTypes.SqlString(int.Parse(dr["seg_num"].ToString()).ToString());
							command3.Parameters["@company_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr["source_seg"].ToString());

							dataAdapter.InsertCommand = command3;
							dataAdapter.InsertCommand.Connection = connection;

							if (dataAdapter.InsertCommand.Connection.State == System.Data.ConnectionState.Closed)
							{
								dataAdapter.InsertCommand.Connection.Open();
							}

							dataAdapter.InsertCommand.ExecuteNonQuery();
						}

						interrimSet.Merge(tabler);

					}
				}
				catch (Exception ex)
				{
					string strErr = ex.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, "GetGLItems", strErr, "GetGLItems", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			else if (spName[0].Contains("Elite"))
			{
				try
				{
					DorraTra.Elite3EConnector oConnector = new DorraTra.Elite3EConnector();

					if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection))
						return interrimSet;

					if (iLookupType == 2)
					{
						DataTable tabler = oConnector.GetCompanies();
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 3)
					{
						DataTable tabler = oConnector.GetYears(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 0)
					{
						DataTable tabler = oConnector.GetBooks(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 1)
					{
						DataTable tabler = oConnector.GetSegmentDef(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}

				}
				catch (Exception ex)
				{
					string strErr = ex.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, "GetGLItems", strErr, "GetGLItems", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			else if (spName[0].Contains("Lannetor"))
			{

				// This branch has no try, catch or finally. Exceptions from the connector reach
				// the caller, and this method does not close the connection on this path.
				DorraTra.LannetorEpicor7Connector oConnector = new DorraTra.LannetorEpicor7Connector();

				if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection))
					return interrimSet;

				if (iLookupType == 2)
				{
					DataTable tabler = oConnector.GetCompanies();
					interrimSet.Merge(tabler);
				}
				else if (iLookupType == 3)
				{
					// Unlike the other connectors, GetYears and GetBooks receive no entity, link
					// or connection here.
					DataTable tabler = oConnector.GetYears();
					interrimSet.Merge(tabler);
				}
				else if (iLookupType == 0)
				{
					DataTable tabler = oConnector.GetBooks("", null);
					interrimSet.Merge(tabler);
				}
				else if (iLookupType == 1)
				{
					DataTable tabler = oConnector.GetSegmentDef(iEntityID, connection);
					interrimSet.Merge(tabler);
				}

			}
			else if (spName[0].Contains("D365BC"))
			{

				try
				{
					DorraTra.D365BCIntegrator oConnector = new DorraTra.D365BCIntegrator();

					if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection))
						return interrimSet;

					// Companies get a writable string column named item, with "" as its default.
					// The loop fills it with the id that the mapper procedure returns.
					if (iLookupType == 2)
					{
						DataTable tabler = oConnector.GetCompanies();

						DataColumn totalColumn = new DataColumn();
						totalColumn.DataType = System.Type.GetType("System.String");
						totalColumn.ColumnName = "item";
						totalColumn.ReadOnly = false;
						totalColumn.Unique = false;
						totalColumn.DefaultValue = "";
						// If GetCompanies already returns an item column, Add throws
						// DuplicateNameException, and the outer catch logs it.
						tabler.Columns.Add(totalColumn);

						text = "p_rpt.D365CompanyMapper";

						SqlCommand command3 = new SqlCommand(text, connection);
						command3.CommandType = CommandType.StoredProcedure;

						command3.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@d365ID", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 100);
						command3.Parameters.Add("@iPID", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@maptype", System.Data.SqlDbType.SmallInt);
						command3.Parameters.Add("@company_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@company_code", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters["@iPID"].Direction = System.Data.ParameterDirection.Output;

						command3.Parameters["@garviza_entity_id"].Value = iEntityID;
						// Company rows use maptype 0 with a fixed company id of -1 and an empty
						// company code. Segment rows use maptype 1.
						command3.Parameters["@maptype"].Value = 0;
						command3.Parameters["@company_id"].Value = -1;
						command3.Parameters["@company_code"].Value = "";

						foreach (System.Data.DataRow dr in tabler.Rows)
						{
							command3.Parameters["@d365ID"].Value = new System.Data.SqlTypes.SqlString(dr["dItem"].ToString());
							command3.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(dr["info"].ToString());

							var retVal = -1;

							dataAdapter.InsertCommand = command3;
							dataAdapter.InsertCommand.Connection = connection;

							if (dataAdapter.InsertCommand.Connection.State == System.Data.ConnectionState.Closed)
							{
								dataAdapter.InsertCommand.Connection.Open();
							}

							dataAdapter.InsertCommand.ExecuteNonQuery();

							retVal = (int)command3.Parameters["@iPID"].Value;

							// Example: if the mapper returns @iPID 42 for a row, its item cell
							// becomes "42" before the table is merged.
							dr["item"] = retVal.ToString();
						}

						interrimSet.Merge(tabler);

					}
					else if (iLookupType == 3)
					{
						DataTable tabler = oConnector.GetYears(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 0)
					{
						DataTable tabler = oConnector.GetBooks(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 1)
					{
						DataTable tabler = oConnector.GetSegmentDef(iEntityID, iLink, connection);

						text = "p_rpt.D365CompanyMapper";

						SqlCommand command3 = new SqlCommand(text, connection);
						command3.CommandType = CommandType.StoredProcedure;

						command3.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@d365ID", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 100);
						command3.Parameters.Add("@iPID", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@maptype", System.Data.SqlDbType.SmallInt);
						command3.Parameters.Add("@company_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@company_code", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters["@iPID"].Direction = System.Data.ParameterDirection.Output;

						command3.Parameters["@garviza_entity_id"].Value = iEntityID;
						command3.Parameters["@maptype"].Value = 1;
						// On this path company_id is fixed at -1 for every segment row. The
						// Acumatica and Kinetic paths take it from source_seg.
						command3.Parameters["@company_id"].Value = -1;

						foreach (System.Data.DataRow dr in tabler.Rows)
						{
							command3.Parameters["@d365ID"].Value = new System.Data.SqlTypes.SqlString(dr["dItem"].ToString());
							command3.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(dr["item"].ToString());
							// Only the d365ID, label and company code change per row. The entity,
							// maptype and company id stay as set before the loop.
							command3.Parameters["@company_code"].Value = new System.Data.SqlTypes.SqlString(dr["d365Company"].ToString());

							dataAdapter.InsertCommand = command3;
							dataAdapter.InsertCommand.Connection = connection;

							if (dataAdapter.InsertCommand.Connection.State == System.Data.ConnectionState.Closed)
							{
								dataAdapter.InsertCommand.Connection.Open();
							}

							dataAdapter.InsertCommand.ExecuteNonQuery();

							var retVal = (int)command3.Parameters["@iPID"].Value;

						}

						interrimSet.Merge(tabler);
					}
				}
				catch (Exception ex)
				{
					string strErr = ex.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, "GetGLItems", strErr, "GetGLItems", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			else if (spName[0].Contains("D365FO"))
			{

				try
				{
					DorraTra.D365FOIntegrator oConnector = new DorraTra.D365FOIntegrator();

					if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection))
						return interrimSet;

					if (iLookupType == 2)
					{
						// This connector's GetCompanies takes the connection, unlike the
						// Acumatica, Kinetic and D365BC versions.
						DataTable tabler = oConnector.GetCompanies(connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 3)
					{
						DataTable tabler = oConnector.GetYears(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 0)
					{
						DataTable tabler = oConnector.GetBooks(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 1)
					{
						DataTable tabler = oConnector.GetSegmentDef(iEntityID, iLink, connection);

						text = "p_rpt.D365CompanyMapper";

						SqlCommand command3 = new SqlCommand(text, connection);
						command3.CommandType = CommandType.StoredProcedure;

						command3.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@d365ID", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 100);
						command3.Parameters.Add("@iPID", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@maptype", System.Data.SqlDbType.SmallInt);
						command3.Parameters.Add("@company_id", System.Data.SqlDbType.Int);
						command3.Parameters.Add("@company_code", System.Data.SqlDbType.NVarChar, 50);
						command3.Parameters["@iPID"].Direction = System.Data.ParameterDirection.Output;

						command3.Parameters["@garviza_entity_id"].Value = iEntityID;
						command3.Parameters["@maptype"].Value = 1;
						command3.Parameters["@company_id"].Value = -1;

						foreach (System.Data.DataRow dr in tabler.Rows)
						{
							command3.Parameters["@d365ID"].Value = new System.Data.SqlTypes.SqlString(dr["dItem"].ToString());
							command3.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(dr["item"].ToString());
							command3.Parameters["@company_code"].Value = new System.Data.SqlTypes.SqlString(dr["d365Company"].ToString());

							dataAdapter.InsertCommand = command3;
							dataAdapter.InsertCommand.Connection = connection;

							if (dataAdapter.InsertCommand.Connection.State == System.Data.ConnectionState.Closed)
							{
								dataAdapter.InsertCommand.Connection.Open();
							}

							dataAdapter.InsertCommand.ExecuteNonQuery();

							var retVal = (int)command3.Parameters["@iPID"].Value;
						}

						interrimSet.Merge(tabler);
					}
				}
				catch (Exception ex)
				{
					string strErr = ex.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, "GetGLItems", strErr, "GetGLItems", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			else if (spName[0].Contains("IFSAPI"))
			{
				try
				{
					DorraTra.IFSAPIConnector oConnector = new DorraTra.IFSAPIConnector();

					if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection))
						return interrimSet;

					if (iLookupType == 2)
					{
						DataTable tabler = oConnector.GetCompanies(connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 3)
					{
						DataTable tabler = oConnector.GetYears(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 0)
					{
						DataTable tabler = oConnector.GetBooks(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 1)
					{
						// IFS segment rows are merged as returned, without going through the
						// mapper procedure.
						DataTable tabler = oConnector.GetSegmentDef(iEntityID, iLink, connection);

						interrimSet.Merge(tabler);
					}
				}
				catch (Exception ex)
				{
					string strErr = ex.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, "GetGLItems", strErr, "GetGLItems", connection);
				}
				finally
				{
					connection.Close();
				}

			}
			else if (spName[0].Contains("ECLGAPI"))
			{
				try
				{
					DorraTra.ColleagueAPIConnector oConnector = new DorraTra.ColleagueAPIConnector();

					if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection))
						return interrimSet;

					if (iLookupType == 2)
					{
						DataTable tabler = oConnector.GetCompanies(connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 3)
					{
						DataTable tabler = oConnector.GetYears(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 0)
					{
						DataTable tabler = oConnector.GetBooks(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 1)
					{
						// Colleague segment rows are merged directly, without mapping.
						DataTable tabler = oConnector.GetSegmentDef(iEntityID, iLink, connection);

						interrimSet.Merge(tabler);
					}
				}
				catch (Exception ex)
				{
					string strErr = ex.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, "GetGLItems", strErr, "GetGLItems", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			else if (spName[0].Contains("VelvavanEthos"))
			{
				try
				{
					DorraTra.ColleagueEthosAPIConnector oConnector = new DorraTra.ColleagueEthosAPIConnector();

					if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection))
						return interrimSet;

					if (iLookupType == 2)
					{
						DataTable tabler = oConnector.GetCompanies(connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 3)
					{
						DataTable tabler = oConnector.GetYears(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 0)
					{
						DataTable tabler = oConnector.GetBooks(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 1)
					{
						// Ethos segment rows are also merged without mapping.
						DataTable tabler = oConnector.GetSegmentDef(iEntityID, iLink, connection);

						interrimSet.Merge(tabler);
					}
				}
				catch (Exception ex)
				{
					string strErr = ex.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, "GetGLItems", strErr, "GetGLItems", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			else if (spName[0].Contains("MIPAPI"))
			{
				try
				{
					DorraTra.MIPAPIConnector oConnector = new DorraTra.MIPAPIConnector();

					if (!oConnector.Configure(iEntityID, iLink, iLookupType, connection)) 
						return interrimSet;

					if (iLookupType == 2)
					{
						DataTable tabler = oConnector.GetCompanies(connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 3)
					{
						DataTable tabler = oConnector.GetYears(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 0)
					{
						DataTable tabler = oConnector.GetBooks(iEntityID, iLink, connection);
						interrimSet.Merge(tabler);
					}
					else if (iLookupType == 1)
					{
						// MIP segment rows are merged without mapping.
						DataTable tabler = oConnector.GetSegmentDef(iEntityID, iLink, connection);

						interrimSet.Merge(tabler);
					}
				}
				catch (Exception ex)
				{
					string strErr = ex.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, "GetGLItems", strErr, "GetGLItems", connection);
				}
				finally
				{
					connection.Close();
				}
			}
			else
			{
				// This path runs the rewritten p_rpt list-items procedure with user, entity,
				// lookup type and link. Its @return_val output is declared but not read here.
				SqlCommand command = new SqlCommand(text, connection);

				command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
				command.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
				command.Parameters.Add("@list_type", System.Data.SqlDbType.Int);
				command.Parameters.Add("@link_id", System.Data.SqlDbType.Int);
				command.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
				command.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;
				command.Parameters["@garviza_entity_id"].Value = iEntityID;
				command.Parameters["@link_id"].Value = iLink;
				command.Parameters["@user_id"].Value = iUserID;
				command.Parameters["@list_type"].Value = iLookupType;

				command.CommandText = text;

				command.CommandType = CommandType.StoredProcedure;
				// A CommandTimeout of 0 means the command waits with no time limit.
				command.CommandTimeout = 0;

				dataAdapter.SelectCommand = command;

				// AddWithKey also brings primary key information from the result into the filled
				// table.
				dataAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

				try
				{
					// Fill opens a closed connection itself. Additional result sets get numbered
					// table names after GLItemsListTableName.
					dataAdapter.Fill(interrimSet, GLItemsListTableName);
				}
				catch (SqlException oException)
				{
					string strErr = oException.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, text, strErr, "GetGLItems", connection);
				}
				catch (ArgumentException oException)
				{
					string strErr = oException.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, text, strErr, "GetGLItems", connection);
				}
				catch (Exception oException)
				{
					string strErr = oException.Message;
					EntitiesDataAdapter.LogEvent(dSessionSet, text, strErr, "GetGLItems", connection);
				}
				finally
				{
					connection.Close();
				}
			};


			// All paths end here except an early return from Configure and an exception on the
			// Lannetor path. The set may be empty.
			return interrimSet;
		}

		/// <summary>
		/// Returns lock rows for the session entity and user. iType 0 reads set locks and 1 reads
		/// input locks. Any other iType leaves the command text empty, so the fill fails, the error
		/// is logged and an empty set is returned. The connection is closed in finally.
		/// </summary>
		public static DataSet GetLockedItems(DataSet dSessionSet, Boolean bAdmin, int iType, SqlConnection connection)
		{
            GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

            decimal iSessionID;
            int iEntityID, iUserID;

			// If the session set cannot be parsed, the procedure runs with session 0, entity 0 and
			// user -1.
			if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out iUserID))
			{
				iSessionID = 0;
				iEntityID = 0;
				iUserID = -1;
			}


			var dataAdapter = new SqlDataAdapter();

			string text = "";

			if (iType == 0)
			{
				text = "p_base.GetSetLocks";
			}
			else if (iType == 1)
			{
				text = "p_pln.GetInputLocks";
			}
			
			SqlCommand command = new SqlCommand(text, connection);

			command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
			command.Parameters["@entity_id"].Value = iEntityID;

			command.Parameters.Add("@user", System.Data.SqlDbType.Int);
			command.Parameters["@user"].Value = iUserID;

			// The boolean flag is sent as a SmallInt: 1 for admin and 0 otherwise.
			command.Parameters.Add("@isAdmin", System.Data.SqlDbType.SmallInt);

			if (bAdmin)
			{
				command.Parameters["@isAdmin"].Value = 1;
			}
			else
			{
				command.Parameters["@isAdmin"].Value = 0;
			}

			// The session id is passed as a decimal, matching the type that ParseSessionSet
			// produces.
			command.Parameters.Add("@session_id", System.Data.SqlDbType.Decimal);
			command.Parameters["@session_id"].Value = iSessionID;

			command.CommandType = CommandType.StoredProcedure;

			dataAdapter.SelectCommand = command;

			DataSet interrimSet = new DataSet();

			// Add creates missing columns without key information, unlike the AddWithKey setting
			// in GetGLItems.
			dataAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.Add;

			try
			{
				// Results fill the table named by SetLocksTableName. On an exception the set may
				// be left empty.
				dataAdapter.Fill(interrimSet, SetLocksTableName);
			}
			catch (SqlException oException)
			{
				string strErr = oException.Message;
				EntitiesDataAdapter.LogEvent(dSessionSet, text, strErr, "GetLockedItems", connection);
			}
			catch (ArgumentException oException)
			{
				string strErr = oException.Message;
				EntitiesDataAdapter.LogEvent(dSessionSet, text, strErr, "GetLockedItems", connection);
			}
			catch (Exception oException)
			{
				string strErr = oException.Message;
				EntitiesDataAdapter.LogEvent(dSessionSet, text, strErr, "GetLockedItems", connection);
			}
			finally
			{
				connection.Close();
			}

			return interrimSet;
		}
   }

}
