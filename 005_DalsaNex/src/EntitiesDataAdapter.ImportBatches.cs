/*
 * Reads and writes import-related rows in SQL Server through ADO.NET: entity images, items of
 * segment 0 in segment00 and segment_detail00, import batch rows, and import specification sets.
 * Every public method first resolves the entity from the session DataSet through ParseSessionSet,
 * and falls back to entity 0 and user -1 when parsing fails. It then runs parameterized commands
 * on the caller's SqlConnection. Each method opens that shared connection itself and closes it in
 * finally, so one connection should not serve two of these calls at once. Errors raised inside the
 * try blocks are logged through LogEvent with the SQL text and the method name, then turned into a
 * return value or a possibly empty DataSet instead of being rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;

namespace DalsaNex
{
	#region Medium layer data access	
	public sealed partial class EntitiesDataAdapter : GarvizaDataAdapter
	{
		#region Private members

		/// <summary>
		/// Replaces an entity's type-0 image with buffer. The result adds the row counts of the
		/// delete and the insert: replacing an existing image gives 1 + 1 = 2, and a first image
		/// gives 0 + 1 = 1. A SqlException replaces the sum with its error Number. Argument and
		/// other exceptions are logged and leave the sum as it was. A null buffer returns 0 before
		/// KeepAlive runs and touches no rows.
		/// </summary>
		static private int UpdateEntityImageFile(DataSet dSessionSet, DataSet updateSet, int iEntity,
            byte[] buffer, SqlConnection connection)
		{
            if (buffer == null)
            {
                return 0;
            }

			KeepAlive(dSessionSet,connection);

			SqlDataAdapter adapShow = new SqlDataAdapter();

			string strSQL="";

            string delQry = "delete entity_images where entity_id=@entityid and image_type=0";
            // The insert lists no columns, so its four values must follow the column order of
            // entity_images: entity id, image type 0, data length, then the bytes.
            string insQry = "insert into entity_images values(@entityid,0,@data_len,@image_data)";
			SqlCommand deleteImgCommand = new SqlCommand(delQry, connection);
			SqlCommand insertImgCommand = new SqlCommand(insQry, connection);

            deleteImgCommand.Parameters.Add("@entityid", SqlDbType.Int);
            insertImgCommand.Parameters.Add("@entityid", SqlDbType.Int);
            // Size -1 declares varbinary(max), so the buffer is sent whole at any length.
            insertImgCommand.Parameters.Add("@image_data", SqlDbType.VarBinary,-1);
            insertImgCommand.Parameters.Add("@data_len", SqlDbType.Int);

			int iRes=0;
			string strErr = "";
			bool bDeleted = false;

			try
			{
				deleteImgCommand.Parameters["@entityid"].Value = iEntity;
                strSQL = delQry;
                adapShow.DeleteCommand = deleteImgCommand;
				adapShow.DeleteCommand.Connection = connection;
				// The connection is opened here and closed again in finally, so it is closed on
				// every path before the insert opens it a second time.
				adapShow.DeleteCommand.Connection.Open();
				iRes +=	adapShow.DeleteCommand.ExecuteNonQuery();
				// Set only once ExecuteNonQuery has returned. A delete that matches no row still
				// counts as done, so the insert also runs for an entity that had no image yet.
				bDeleted = true;
				adapShow.DeleteCommand.Connection.Close();
			}
            catch (ArgumentException argexcp)
            {
                string strArgErr = argexcp.Message;
                LogEvent(dSessionSet, strSQL, strArgErr, "UpdateEntityImageFile", connection);
            }
            catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
                LogEvent(dSessionSet, strErr, strSQLErr, "UpdateEntityImageFile", connection);
				// When the delete itself fails, bDeleted is still false, so this error number is
				// what the method returns.
				iRes=sqlexcp.Number;
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
                LogEvent(dSessionSet, strSQL, strGenErr, "UpdateEntityImageFile", connection);
			}
			finally
			{
				connection.Close();
			}

            // The insert runs in its own try block, and only when the delete succeeded, so an
            // entity keeps a single type-0 row.
            if (!bDeleted)
            {
                return iRes;
            }

            try
            {
                insertImgCommand.Parameters["@entityid"].Value = iEntity;
                insertImgCommand.Parameters["@image_data"].Value = buffer;
                // The stored length is the array's byte count, e.g. 2048 for a 2048-byte buffer.
                insertImgCommand.Parameters["@data_len"].Value = buffer.Length;
                strSQL = insQry;
                adapShow.InsertCommand = insertImgCommand;
				adapShow.InsertCommand.Connection = connection;
				adapShow.InsertCommand.Connection.Open();
				iRes += adapShow.InsertCommand.ExecuteNonQuery();
				adapShow.InsertCommand.Connection.Close();
			}
            catch (ArgumentException argexcp)
            {
                string strArgErr = argexcp.Message;
                LogEvent(dSessionSet, strSQL, strArgErr, "UpdateEntityImageFile", connection);
            }
            catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
                LogEvent(dSessionSet, strErr, strSQLErr, "UpdateEntityImageFile", connection);
				iRes=sqlexcp.Number;
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
                LogEvent(dSessionSet, strSQL, strGenErr, "UpdateEntityImageFile", connection);
			}
			finally
			{
				connection.Close();
			}

            return iRes;
		}

		/// <summary>
		/// Adds or renames an item for code in the entity's segment 0 and returns its item id, or
		/// -1. A code already present is updated in place. Otherwise a row whose code is "~000" is
		/// taken over and renamed. Only when neither exists is a new row inserted into segment00
		/// and segment_detail00. A negative entity or an empty code returns -1 before any database
		/// call.
		/// </summary>
		static private int AddNewCompanyItem(DataSet dSessionSet, int iEntity,string strCode,string strLabel,SqlConnection connection)
		{
			if(iEntity<0)
			{
				return -1;
			}

			if(strCode.Length==0)
			{
				return -1;
			}

			SqlDataAdapter adapAdd = new SqlDataAdapter();

			// The insert batch returns the new identity through the @NewItem output parameter via
			// SCOPE_IDENTITY. New rows get item_type 0, inactive 0, is_summary 0 and acct_bal_type
			// 1. alt_label keeps the first 24 characters of label, so a 30-character label is cut
			// to 24.
			string strInsertSQL1=@"insert into segment00(entity_id,code,label,alt_label,item_type,inactive,is_summary,acct_bal_type) values(@entityid,@code,@label,substring(@label,1,24),0,0,0,1) select @NewItem=SCOPE_IDENTITY()";
			// The detail row uses the new identity for both segment0_id and item_id, so it can
			// only be written after the first insert has filled @NewItem.
			string strInsertSQL2=@"insert into segment_detail00(entity_id,segment0_id,item_id,code,label,alt_label) values(@entityid,@NewItem,@NewItem,@code,@label,substring(@label,1,24))";

			string strUpdateSQL1 =@"update segment00 set code=@code,label=@label,alt_label=substring(@label,1,24) where entity_id=@entityid and item_id=@item_id";

            string strUpdateSQL2 = @"update segment_detail00 set code=@code,label=@label,alt_label=substring(@label,1,24) where entity_id=@entityid and item_id=@item_id";

            // count(*) always yields a number, so the int cast after the first lookup has a value
            // even when the code is absent. The item_id query is run only once the count is above
            // 0.
            string strSelectSQL = @"select @NewItem=count(*) from segment00 where entity_id=@entityid and code=@code";

			SqlCommand checkCodeCommand = new SqlCommand(strSelectSQL,connection);

            checkCodeCommand.Parameters.Add("@entityid", SqlDbType.Int);
            checkCodeCommand.Parameters.Add("@NewItem", SqlDbType.Int);
			// Output direction brings the select's assignment to @NewItem back to the client after
			// ExecuteNonQuery. The same parameter is reused by every lookup below.
			checkCodeCommand.Parameters["@NewItem"].Direction = ParameterDirection.Output;
			checkCodeCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);

			int iRes=0;
			int iRunningID=-1;
			int iRetID=-1;
			bool bIsUpdate=false;

			try
			{
				checkCodeCommand.Parameters["@entityid"].Value = iEntity;
				checkCodeCommand.Parameters["@code"].Value = strCode;
				adapAdd.SelectCommand=checkCodeCommand;
				adapAdd.SelectCommand.Connection = connection;
				adapAdd.SelectCommand.Connection.Open();
				iRes += adapAdd.SelectCommand.ExecuteNonQuery();
				iRunningID=(int)checkCodeCommand.Parameters["@NewItem"].Value;
				adapAdd.SelectCommand.Connection.Close();

				// A count above 0 means the code exists. The same command is re-pointed at an
				// item_id query with the same parameters, and the item is then updated rather than
				// added.
				if(iRunningID>0)
				{
					strSelectSQL = @"select @NewItem=item_id from segment00 where entity_id=@entityid and code=@code";

					adapAdd.SelectCommand.Connection = connection;
					adapAdd.SelectCommand.CommandText=strSelectSQL;
					adapAdd.SelectCommand.Connection.Open();
					iRes += adapAdd.SelectCommand.ExecuteNonQuery();
					iRunningID=(int)checkCodeCommand.Parameters["@NewItem"].Value;
					adapAdd.SelectCommand.Connection.Close();
					bIsUpdate=true;
				}
				else
				{
					// With no match, the count is repeated for the code "~000". If such a row
					// exists, its id is taken, and the update path renames that row to the
					// requested code and label.
					checkCodeCommand.Parameters["@code"].Value="~000";
					adapAdd.SelectCommand.Connection.Open();
					iRes +=	adapAdd.SelectCommand.ExecuteNonQuery();
					iRunningID=(int)checkCodeCommand.Parameters["@NewItem"].Value;
					adapAdd.SelectCommand.Connection.Close();

					if(iRunningID>0)
					{
						strSelectSQL = @"select @NewItem=item_id from segment00 where entity_id=@entityid and code=@code";

						adapAdd.SelectCommand.Connection = connection;
						adapAdd.SelectCommand.CommandText=strSelectSQL;
						adapAdd.SelectCommand.Connection.Open();
						iRes += adapAdd.SelectCommand.ExecuteNonQuery();
						iRunningID=(int)checkCodeCommand.Parameters["@NewItem"].Value;
						adapAdd.SelectCommand.Connection.Close();
						bIsUpdate=true;
					}
				
				}
			}
			catch(ArgumentException argexcp)
			{
				string strArgErr=argexcp.Message;
                LogEvent(dSessionSet, strSelectSQL, strArgErr, "AddNewCompanyItem", connection);
				return -1;
			}
			catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
                LogEvent(dSessionSet, strSelectSQL, strSQLErr, "AddNewCompanyItem", connection);
				iRes=sqlexcp.Number;
				return -1;
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
                LogEvent(dSessionSet, strSelectSQL, strGenErr, "AddNewCompanyItem", connection);
				return -1;
			}
			finally
			{
				// If a lookup fails, the method returns -1 and nothing is written.
				connection.Close();
			}


			// bIsUpdate picks the statement pair and the parameters each one needs. The update
			// pair matches rows by @item_id. The insert pair reads @NewItem back from the first
			// statement.
			if(bIsUpdate==true)
			{
				strSelectSQL = strUpdateSQL1;
			}
			else
			{
				strSelectSQL = strInsertSQL1;
			}

			SqlCommand cmd1 = new SqlCommand(strSelectSQL,connection);

			if(bIsUpdate==true)
			{
                cmd1.Parameters.Add("@entityid", SqlDbType.Int);
                cmd1.Parameters.Add("@item_id", SqlDbType.Int);
				cmd1.Parameters["@item_id"].Value = iRunningID;
                cmd1.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                cmd1.Parameters.Add("@label", SqlDbType.NVarChar, 80);
			}
			else
			{
                cmd1.Parameters.Add("@entityid", SqlDbType.Int);
                cmd1.Parameters.Add("@NewItem", SqlDbType.Int);
				// Only the segment00 insert declares @NewItem as output. The detail command
				// receives the same id as an ordinary input value, copied over after the first
				// statement has run.
				cmd1.Parameters["@NewItem"].Direction = ParameterDirection.Output;
                cmd1.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                cmd1.Parameters.Add("@label", SqlDbType.NVarChar, 80);
			}

			string strQry2="";

			if(bIsUpdate==true)
			{
				strQry2 = strUpdateSQL2;
			}
			else
			{
				strQry2 = strInsertSQL2;
			}

			SqlCommand insertSegDetailCommand = new SqlCommand(strQry2,connection);

			if(bIsUpdate==true)
			{
                insertSegDetailCommand.Parameters.Add("@entityid", SqlDbType.Int);
                insertSegDetailCommand.Parameters.Add("@item_id", SqlDbType.Int);
				insertSegDetailCommand.Parameters["@item_id"].Value = iRunningID;
                insertSegDetailCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                insertSegDetailCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
			}
			else
			{
                insertSegDetailCommand.Parameters.Add("@entityid", SqlDbType.Int);
                insertSegDetailCommand.Parameters.Add("@NewItem", SqlDbType.Int);
                insertSegDetailCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                insertSegDetailCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
			}

			// iRetID keeps the looked-up id, or the last count, which is 0 on the insert path. If
			// a later step fails, the caller gets -1 instead. iRunningID is set again only
			// by a successful insert, and that gates the rebuild.
			iRes=0;
			iRetID=iRunningID;
			iRunningID=-1;

			try
			{
				cmd1.Parameters["@entityid"].Value = iEntity;
				cmd1.Parameters["@code"].Value = strCode;
				cmd1.Parameters["@label"].Value = strLabel;
				adapAdd.InsertCommand=cmd1;
				adapAdd.InsertCommand.Connection = connection;
				adapAdd.InsertCommand.Connection.Open();
				// Runs either the segment00 update or the insert batch. On the insert path the
				// returned identity becomes both the id to return and the trigger for the tree
				// rebuild below.
				iRes +=	adapAdd.InsertCommand.ExecuteNonQuery();
				if(bIsUpdate==false)
				{
					iRunningID = iRetID = (int) cmd1.Parameters["@NewItem"].Value;
				}
				adapAdd.InsertCommand.Connection.Close();

				insertSegDetailCommand.Parameters["@entityid"].Value = iEntity;
				insertSegDetailCommand.Parameters["@code"].Value = strCode;
				insertSegDetailCommand.Parameters["@label"].Value = strLabel;

				if(bIsUpdate==false)
				{
					insertSegDetailCommand.Parameters["@NewItem"].Value = iRunningID;
				}

				strSelectSQL = strInsertSQL2;

				adapAdd.UpdateCommand = insertSegDetailCommand;
				// insertSegDetailCommand was built on the same connection, so its Connection is
				// already set when it is opened here.
				adapAdd.UpdateCommand.Connection.Open();
				iRes +=	adapAdd.UpdateCommand.ExecuteNonQuery();
				adapAdd.UpdateCommand.Connection.Close();

				// Only a rename, whether matched by code or taken over from "~000", writes the
				// code into segments.default_code for segment 0 of the entity. An insert leaves
				// default_code unchanged.
				if(bIsUpdate==true)
				{
					strSelectSQL="update segments set default_code=@code where segment_id=0 and entity_id=@entityid";
					SqlCommand cmdx = new SqlCommand(strSelectSQL,connection);

	                cmdx.Parameters.Add("@entityid", SqlDbType.Int);
					cmdx.Parameters["@entityid"].Value = iEntity;
	                cmdx.Parameters.Add("@code", SqlDbType.NVarChar, 24);
					cmdx.Parameters["@code"].Value = strCode;

					adapAdd.UpdateCommand=cmdx;
					adapAdd.UpdateCommand.Connection.Open();
					adapAdd.UpdateCommand.ExecuteNonQuery();
					adapAdd.UpdateCommand.Connection.Close();
				}

				// iRunningID is -1 here unless the insert path stored a new identity, so
				// p_base.FlattenTree runs only after a new item is added. It is called with
				// scenario -1 and segment 0, and CommandTimeout 0 gives it no client time limit.
				if(iRunningID!=-1)
				{
					strSelectSQL="p_base.FlattenTree";
					SqlCommand cmdx = new SqlCommand(strSelectSQL,connection);

	                cmdx.Parameters.Add("@entity_id", SqlDbType.Int);
					cmdx.Parameters["@entity_id"].Value = iEntity;
	                cmdx.Parameters.Add("@scenario_id", SqlDbType.Int);
					cmdx.Parameters["@scenario_id"].Value = -1;
	                cmdx.Parameters.Add("@segment_id", SqlDbType.Int);
					cmdx.Parameters["@segment_id"].Value = 0;
					cmdx.CommandType = CommandType.StoredProcedure;
					cmdx.CommandTimeout=0;

					adapAdd.UpdateCommand = cmdx;
					adapAdd.UpdateCommand.Connection = connection;
					adapAdd.UpdateCommand.Connection.Open();
					adapAdd.UpdateCommand.ExecuteNonQuery();
					adapAdd.UpdateCommand.Connection.Close();
				}
			}
			catch(ArgumentException argexcp)
			{
				string strArgErr=argexcp.Message;
                LogEvent(dSessionSet, strSelectSQL, strArgErr, "AddNewCompanyItem", connection);
				iRetID=-1;
			}
			catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
                LogEvent(dSessionSet, strSelectSQL, strSQLErr, "AddNewCompanyItem", connection);
				iRes=sqlexcp.Number;
				iRetID=-1;
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
                LogEvent(dSessionSet, strSelectSQL, strGenErr, "AddNewCompanyItem", connection);
				iRetID=-1;
			}
			finally
			{
				connection.Close();
			}

			return iRetID;
		}
		#endregion

		#region Import Delete

		/// <summary>
		/// Deletes every row of the named batch for the session's entity and returns the number of
		/// rows removed, e.g. 250 for a batch of 250 lines. A name with no rows gives 0, and a
		/// failed delete is logged and also gives 0.
		/// </summary>
		static public int DeleteImportBatch(DataSet dSessionSet, string strName, SqlConnection connection)
		{
			KeepAlive(dSessionSet,connection);

			decimal dSessionID;
			int iEntity;
			int iUser;
			if(ParseSessionSet(dSessionSet,out dSessionID,out iEntity,out iUser) == false)
			{
				dSessionID = new Decimal(0);
				iEntity = 0;
				iUser = -1;
			}
			int iReturn = 0;
			SqlDataAdapter adapDel = new SqlDataAdapter();
			string strDel = "delete import_batch_data where entity_id=@entity and name=@name";
			SqlCommand deleteCommand = new SqlCommand(strDel,connection);

            deleteCommand.Parameters.Add("@entity", SqlDbType.Int);
            deleteCommand.Parameters.Add("@name", SqlDbType.NVarChar, 50);
			deleteCommand.Parameters["@entity"].Value=iEntity;
			deleteCommand.Parameters["@name"].Value=strName;

			try
			{
				adapDel.DeleteCommand = deleteCommand;
				adapDel.DeleteCommand.Connection.Open();
				iReturn = adapDel.DeleteCommand.ExecuteNonQuery();
				// LogActivity is called only after ExecuteNonQuery has returned, so a failed
				// delete writes no activity entry here.
				LogActivity(dSessionSet,"Import Batch",3,connection,false);
				adapDel.DeleteCommand.Connection.Close();
			}
			catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
                LogEvent(dSessionSet, strDel, strSQLErr, "DeleteImportBatch", connection);
			}
			catch (ArgumentException argexcp)
			{
				string strArgErr=argexcp.Message;
                LogEvent(dSessionSet, strDel, strArgErr, "DeleteImportBatch", connection);
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
                LogEvent(dSessionSet, strDel, strGenErr, "DeleteImportBatch", connection);
			}
			finally
			{
				connection.Close();
			}

			return iReturn;
		}

		/// <summary>
		/// Returns all rows of the named batch for the session's entity in the table
		/// BatchTableName, with the creator and modifier user ids replaced by usernames.
		/// </summary>
		static public DataSet GetImportBatch(DataSet dSessionSet, string strName, SqlConnection connection)
		{
			KeepAlive(dSessionSet,connection);

			decimal dSessionID;
			int iEntity;
			int iUser;
			if(ParseSessionSet(dSessionSet,out dSessionID,out iEntity,out iUser) == false)
			{
				dSessionID = new Decimal(0);
				iEntity = 0;
				iUser = -1;
			}

			SqlDataAdapter adapDel = new SqlDataAdapter();

			string strSelect = @"select i.entity_id,i.name,i.seg00_code,i.seg01_code,i.seg02_code,i.seg03_code,i.seg04_code,i.seg05_code,i.seg06_code,i.seg07_code,i.seg08_code,i.seg09_code,i.seg10_code,";
			// The trailing +0 appends the digit 0 to the string, and the next two lines add a
			// space and status. The select therefore reads "..., modify_by, 0 status from ...",
			// which gives every row a constant 0 in a column named status. ISNULL turns a missing
			// username into a single space.
			strSelect += "i.book_code,i.period,i.year,i.amount,i.native_amount,i.currency_code,i.integration_type,i.error_code,i.posted,i.create_date,ISNULL(u.username,' ') created_by, ISNULL(i.modify_date,'') modify_date, ISNULL(um.username,' ') modify_by, "+0;
			strSelect += " ";
			strSelect += "status";
			// Both joins are left joins, so a batch row whose creator or modifier has no users row
			// is still returned.
			strSelect += " from import_batch_data i left join users u on i.created_by =u.user_id left join users um on i.modify_by=um.user_id ";
			strSelect += " where entity_id=@entity and name=@name";

			SqlCommand selectCommand = new SqlCommand(strSelect,connection);

            selectCommand.Parameters.Add("@entity", SqlDbType.Int);
            selectCommand.Parameters.Add("@name", SqlDbType.NVarChar, 50);
			selectCommand.Parameters["@entity"].Value=iEntity;
			selectCommand.Parameters["@name"].Value=strName;

			adapDel.SelectCommand=selectCommand;
			DataSet dsBatches = new DataSet();
			// AddWithKey also brings key and column constraints from the source into the table.
			// After the fill, ReadOnly is cleared on the status column so callers can set it per
			// row.
			adapDel.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				adapDel.Fill(dsBatches,BatchTableName);
				dsBatches.Tables[BatchTableName].Columns["status"].ReadOnly = false;
			}
			catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
                LogEvent(dSessionSet, strSelect, strSQLErr, "GetImportBatch", connection);
			}
			catch (ArgumentException argexcp)
			{
				string strArgErr=argexcp.Message;
                LogEvent(dSessionSet, strSelect, strArgErr, "GetImportBatch", connection);
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
                LogEvent(dSessionSet, strSelect, strGenErr, "GetImportBatch", connection);
			}
			finally
			{
				connection.Close();
			}

			// After an error the DataSet is still returned, possibly without the BatchTableName
			// table, so callers should check that the table exists before reading it.
			return dsBatches;
		}

		/// <summary>
		/// Lists each distinct batch name of the session's entity once, sorted by name, in a
		/// one-column table named BatchTableName.
		/// </summary>
		static public DataSet GetImportBatchNames(DataSet dSessionSet, SqlConnection connection)
		{
			KeepAlive(dSessionSet,connection);

			decimal dSessionID;
			int iEntity;
			int iUser;
			if(ParseSessionSet(dSessionSet,out dSessionID,out iEntity,out iUser) == false)
			{
				dSessionID = new Decimal(0);
				iEntity = 0;
				iUser = -1;
			}

			SqlDataAdapter adapSel = new SqlDataAdapter();
			string strSelect = "select distinct name from import_batch_data where entity_id=@entity order by name";

			SqlCommand selectCommand = new SqlCommand(strSelect,connection);

            selectCommand.Parameters.Add("@entity", SqlDbType.Int);
			selectCommand.Parameters["@entity"].Value=iEntity;

			adapSel.SelectCommand=selectCommand;
			DataSet dsBatches = new DataSet();
			adapSel.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				adapSel.Fill(dsBatches,BatchTableName);
			}
			catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
                LogEvent(dSessionSet, strSelect, strSQLErr, "GetImportBatchNames", connection);
			}
			catch (ArgumentException argexcp)
			{
				string strArgErr=argexcp.Message;
                LogEvent(dSessionSet, strSelect, strArgErr, "GetImportBatchNames", connection);
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
                LogEvent(dSessionSet, strSelect, strGenErr, "GetImportBatchNames", connection);
			}
			finally
			{
				connection.Close();
			}

			return dsBatches;
		}

		#endregion

		#region Import specifications
		
		/// <summary>
		/// Returns the id and name of each specification header of type iType for the session's
		/// entity. An empty strName lists every name of that type. A non-empty one adds a name
		/// filter and its parameter together. strName must not be null, because its Length is read
		/// outside the try block.
		/// </summary>
		static public DataSet GetImportSpecList(DataSet dSessionSet,int iType,string strName,SqlConnection connection)
		{
			KeepAlive(dSessionSet,connection);

			DataSet dsSpecs = new DataSet();

			decimal dSessionID;
			int iEntity=-1;
			int iUser;
			if(ParseSessionSet(dSessionSet,out dSessionID,out iEntity,out iUser) == false)
			{
				dSessionID = new Decimal(0);
				iEntity = 0;
				iUser = -1;
			}

			SqlDataAdapter adapSpec = new SqlDataAdapter();
			string strSpecSQL = "select specification_set_id,specification_name from import_spec_header where entity_id=@entity_id and specification_type=@specification_type";
			if(strName.Length>0)
			{
				strSpecSQL+=" and specification_name=@specification_name";
			}
			SqlCommand cmdSpecSQL = new SqlCommand(strSpecSQL,connection);

            cmdSpecSQL.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdSpecSQL.Parameters["@entity_id"].Value = iEntity;

            cmdSpecSQL.Parameters.Add("@specification_type", SqlDbType.SmallInt);
			cmdSpecSQL.Parameters["@specification_type"].Value = iType;
			if(strName.Length>0)
			{
                // Specification names are nvarchar(24), the same size StoreImportSpec uses when it
                // writes them.
                cmdSpecSQL.Parameters.Add("@specification_name", SqlDbType.NVarChar, 24);
				cmdSpecSQL.Parameters["@specification_name"].Value = strName;
			}

			adapSpec.SelectCommand=cmdSpecSQL;
			adapSpec.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				adapSpec.Fill(dsSpecs,ImportSpecListTableName);
			}
			catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
                LogEvent(dSessionSet, strSpecSQL, strSQLErr, "GetImportSpecList", connection);
			}
			catch (ArgumentException argexcp)
			{
				string strArgErr=argexcp.Message;
                LogEvent(dSessionSet, strSpecSQL, strArgErr, "GetImportSpecList", connection);
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
                LogEvent(dSessionSet, strSpecSQL, strGenErr, "GetImportSpecList", connection);
			}
			finally
			{
				connection.Close();
			}

			return dsSpecs;
		}
		
		/// <summary>
		/// Loads every column of each detail row of one specification set, matched by its guid and
		/// the session's entity, into ImportSpecificationTableName. That is the table name
		/// StoreImportSpec checks for when it stores a set.
		/// </summary>
		static public DataSet GetImportSpec(DataSet dSessionSet,Guid pgUID,SqlConnection connection)
		{
			KeepAlive(dSessionSet,connection);

			DataSet dsSpecs = new DataSet();

			decimal dSessionID;
			int iEntity=-1;
			int iUser;
			if(ParseSessionSet(dSessionSet,out dSessionID,out iEntity,out iUser) == false)
			{
				dSessionID = new Decimal(0);
				iEntity = 0;
				iUser = -1;
			}

			SqlDataAdapter adapSpec = new SqlDataAdapter();
			string strSpecSQL = "select * from import_specifications where entity_id=@entity_id and specification_set_id=@specification_set_id";
			SqlCommand cmdSpecSQL = new SqlCommand(strSpecSQL,connection);

            cmdSpecSQL.Parameters.Add("@entity_id", SqlDbType.Int);
			cmdSpecSQL.Parameters["@entity_id"].Value = iEntity;

            cmdSpecSQL.Parameters.Add("@specification_set_id", SqlDbType.UniqueIdentifier);
			cmdSpecSQL.Parameters["@specification_set_id"].Value = pgUID;

			adapSpec.SelectCommand=cmdSpecSQL;
			adapSpec.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				adapSpec.Fill(dsSpecs,ImportSpecificationTableName);
			}
			catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
                LogEvent(dSessionSet, strSpecSQL, strSQLErr, "GetImportSpec", connection);
			}
			catch (ArgumentException argexcp)
			{
				string strArgErr=argexcp.Message;
                LogEvent(dSessionSet, strSpecSQL, strArgErr, "GetImportSpec", connection);
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
                LogEvent(dSessionSet, strSpecSQL, strGenErr, "GetImportSpec", connection);
			}
			finally
			{
				connection.Close();
			}

			return dsSpecs;

		}

		/// <summary>
		/// Replaces a whole specification set. Existing detail rows and the header are deleted
		/// first, then the header is written from the first row and the detail rows are inserted,
		/// all in one transaction. The method returns 1 when the set is stored. It returns 0 when
		/// nothing was left to store, and 0 after an error, which is logged and leaves the stored
		/// set as it was.
		/// </summary>
		static public int StoreImportSpec(DataSet dSessionSet,DataSet dOptionsSet,Guid pgUID,int iType,SqlConnection connection)
		{
			SqlDataAdapter adapCopy = new SqlDataAdapter();

			decimal dSessionID;
			int iEntity;
			int iUser;
			if(ParseSessionSet(dSessionSet,out dSessionID,out iEntity,out iUser) == false)
			{
				dSessionID = new Decimal(0);
				iEntity = 0;
				iUser = -1;
			}

			string strDelSQL = "delete import_specifications where entity_id=@entity and specification_set_id=@specification_set_id";
			string strPrfDel = "delete import_spec_header where entity_id=@entity and specification_set_id=@specification_set_id";
			string strInsSQL = "insert into import_specifications values(@entity,@specification_set_id,@specification_name,@specification_item,@specification_subitem,@numeric_value,@string_value,@item_type)";
			string strPrfSQL = "insert into import_spec_header values(@entity,@specification_set_id,@specification_name,@specification_type)";

			// Clear batch
			string strSQL=strDelSQL;
			// One SqlCommand carries every statement in this method. Its CommandText changes per
			// step, and parameters are added as steps need them, so the order of the steps decides
			// which parameters exist when each statement runs.
			SqlCommand cmdDeleteCommand = new SqlCommand(strSQL,connection);

            cmdDeleteCommand.Parameters.Add("@entity", SqlDbType.Int);
			cmdDeleteCommand.Parameters["@entity"].Value = iEntity;

            cmdDeleteCommand.Parameters.Add("@specification_set_id", SqlDbType.UniqueIdentifier);
			// The guid reaches the parameter as a SqlGuid parsed from its string form. This
			// parameter stays on the command for every later statement.
			cmdDeleteCommand.Parameters["@specification_set_id"].Value = System.Data.SqlTypes.SqlGuid.Parse(pgUID.ToString());

			SqlTransaction transaction = null;
			try
			{
				strSQL=strDelSQL;
				cmdDeleteCommand.CommandText=strSQL;
				if(connection.State!=ConnectionState.Open)
				{
					connection.Open();
				}
				// The transaction starts before the first delete, and each later statement runs on
				// the same command inside it, so the deletions and inserts commit or roll back
				// together.
				transaction = connection.BeginTransaction();
				cmdDeleteCommand.Transaction = transaction;
				cmdDeleteCommand.ExecuteNonQuery();
				strSQL=strPrfDel;
				cmdDeleteCommand.CommandText=strSQL;
				if(connection.State!=ConnectionState.Open)
				{
					connection.Open();
				}
				cmdDeleteCommand.ExecuteNonQuery();

				// Each of these three exits commits the deletes first. A call with no tables, a
				// first table of another name, or a table with no rows therefore removes the
				// stored set, e.g. passing an empty DataSet clears the specification.
				if(dOptionsSet.Tables.Count==0)
				{
					transaction.Commit();
					return 0;
				}

				if(dOptionsSet.Tables[0].TableName!= ImportSpecificationTableName)
				{
					transaction.Commit();
					return 0;
				}

				if(dOptionsSet.Tables[ImportSpecificationTableName].Rows.Count==0)
				{
					transaction.Commit();
					return 0;
				}

				int index = 0;

				// Store batch
				foreach(DataRow dr in dOptionsSet.Tables[ImportSpecificationTableName].Rows)
				{
					// The first row supplies the specification name for the header and for every
					// detail row. Names in later rows are not read.
					if(index == 0)
					{
                        cmdDeleteCommand.Parameters.Add("@specification_name", SqlDbType.NVarChar, 24);
						cmdDeleteCommand.Parameters["@specification_name"].Value = new SqlString(dr[ImportSpecNameField].ToString());
					}
					if(index==0)
					{
                        // The type parameter serves only the header insert and is removed after
                        // it. The name parameter stays because the detail insert uses it too. The
                        // five detail parameters are added once, so later rows only overwrite
                        // their values.
                        SqlParameter pr = cmdDeleteCommand.Parameters.Add("@specification_type", SqlDbType.SmallInt);
						cmdDeleteCommand.Parameters["@specification_type"].Value = iType;
						
						strSQL = cmdDeleteCommand.CommandText = strPrfSQL;
						if (connection.State != ConnectionState.Open)
						{
							connection.Open();
						}
						cmdDeleteCommand.ExecuteNonQuery();
						cmdDeleteCommand.Parameters.Remove(pr);
                        cmdDeleteCommand.Parameters.Add("@specification_item", SqlDbType.Int);
                        cmdDeleteCommand.Parameters.Add("@specification_subitem", SqlDbType.Int);
                        cmdDeleteCommand.Parameters.Add("@numeric_value", SqlDbType.Int);
                        cmdDeleteCommand.Parameters.Add("@string_value", SqlDbType.NVarChar, 24);
                        cmdDeleteCommand.Parameters.Add("@item_type", SqlDbType.SmallInt);
					}
					// Each field is parsed from its string form. A null or non-numeric value makes
					// Parse throw, which stops the loop and rolls the whole set back.
					cmdDeleteCommand.Parameters["@specification_item"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[ImportSpecItemField].ToString());
					cmdDeleteCommand.Parameters["@specification_subitem"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[ImportSpecSubItemField].ToString());
					cmdDeleteCommand.Parameters["@numeric_value"].Value = System.Data.SqlTypes.SqlInt32.Parse(dr[ImportSpecNumericValueField].ToString());
					cmdDeleteCommand.Parameters["@string_value"].Value = new SqlString(dr[ImportSpecStringValueField].ToString());
					cmdDeleteCommand.Parameters["@item_type"].Value = System.Data.SqlTypes.SqlInt16.Parse(dr[ImportSpecItemTypeField].ToString());

					// The detail insert lists no columns, so its eight values must follow the
					// column order of import_specifications.
					strSQL = strInsSQL;
					cmdDeleteCommand.CommandText=strSQL;
					if(connection.State!=ConnectionState.Open)
					{
						connection.Open();
					}
					cmdDeleteCommand.ExecuteNonQuery();
					index++;
				}

				if(index == 0)
				{
					strSQL=cmdDeleteCommand.CommandText = strPrfDel;
					if(connection.State!=ConnectionState.Open)
					{
						connection.Open();
					}
					cmdDeleteCommand.ExecuteNonQuery();
				}

				transaction.Commit();
				cmdDeleteCommand.Connection.Close();
			}
			catch (SqlException sqlexcp)
			{
				string strSQLErr=sqlexcp.Message;
				RollbackQuietly(transaction);
                LogEvent(dSessionSet, strSQL, strSQLErr, "StoreImportSpec", connection);
				return 0;
			}
			catch (ArgumentException argexcp)
			{
				string strArgErr=argexcp.Message;
				RollbackQuietly(transaction);
                LogEvent(dSessionSet, strSQL, strArgErr, "StoreImportSpec", connection);
				return 0;
			}
			catch (Exception excp)
			{
				string strGenErr=excp.Message;
				RollbackQuietly(transaction);
                LogEvent(dSessionSet, strSQL, strGenErr, "StoreImportSpec", connection);
				return 0;
			}
			finally
			{
				connection.Close();
			}

			// Reached only after the commit. Each error path returns 0 from its own catch block
			// instead.
			return 1;
		}
		
		#endregion

	}
	#endregion

}
