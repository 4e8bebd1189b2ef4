/*
 * Reads and writes segment definitions and the numbered per-segment item tables in SQL Server for
 * the entity taken from a session DataSet. Once its input checks pass, each method calls KeepAlive
 * and ParseSessionSet. If parsing fails it falls back to entity 0, subscriber 0 and identity -1,
 * then runs parameterized SQL or stored procedures on the caller's connection. Errors are not
 * thrown: each is passed to LogEvent with the SQL text and method name, and the method returns an
 * empty or partial result. The methods close the passed connection in finally blocks, so the
 * connection is closed after a call and the next call must reopen it or let a DataAdapter open it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using Microsoft.Win32;

namespace DalsaNex
{
	public sealed partial class SegmentMasterDataAdapter : GarvizaDataAdapter
	{
		private const	int		TREE_ROOT_ID						= -1;
		
		// Rollups tree table fields
		
		private	const	string	RollupsTreeTableName				= "RollupsTreeData";
		private	const	string	RollupsSegmentTreeTableName			= "rollups";
		private	const	string	RollupsTreeParentIDField			= "parent_id";
		private	const	string	RollupsTreeChildIDField				= "child_id";
		private	const	string	RollupsTreeMultiplierField			= "multiplier";
		private	const	string	RollupsTreeUnlockCodeField			= "unlock_code";
		private	const	string	RollupTreeAlternateLabelField		= "alt_label";
		private	const	string	RollupTreeTypeField					= "item_type";
		private	const	string	RollupParentsCommentField			= "comment";
		private	const	string	RollupTreeEditSessionField			= "edit_session";

		// Rollup Range exceptions table fields
		
		private	const	string	RollupRangeExceptionsTableName		= "exceptions";
		private	const	string	RollupExceptionsEntityFieldName		= "entity_id";
		private	const	string	RollupExceptionsScenarioFieldName	= "scenario_id";
		private	const	string	RollupExceptionsParentIDField		= "parent_id";
		private	const	string	RollupExceptionsCodeField			= "exception_code";
		
		// Rollups Parent data field. Used to create the rollup parents global variable.
		
		private	const	string	RollupParentsTableName				= "RollupParentsData";
		private	const	string	RollupParentsStatusField			= "status";
		private	const	string	RollupParentsCodeField				= "code";
		private	const	string	RollupParentsNameField				= "name";
		private	const	string	RollupParentsLabelField				= "label";
		private	const	string	RollupParentsInactiveField			= "inactive";
		private	const	string	RollupParentsAlternateLabelField	= "alt_label";
		private	const	string	RollupParentsTypeField				= "item_type";
		private	const	string	RollupParentsIsRootField			= "is_root";
		private	const	string	RollupParentsIsRangeField			= "is_range";
		private	const	string	RollupParentsRangeIDField			= "range_id";
		private	const	string	RollupParentsSystemDefField			= "system_def";

		// Master table name and fields for accounts
		
		private	const	string	SegmentMasterTableName				= "segment";
		private	const	string	SegmentMasterEntityIDField			= "entity_id";
		private	const	string	SegmentMasterIDField				= "item_id";
		private	const	string	SegmentMasterCodeField				= "code";
		private	const	string	SegmentMasterLabelField				= "label";
		private	const	string	SegmentMasterAlternateLabelField	= "alt_label";
		private	const	string	SegmentMasterInactiveField			= "inactive";
		private	const	string	SegmentMasterTypeField				= "item_type";
		private	const	string	SegmentMasterOrigLabelField			= "orig_label";
		private	const	string	SegmentMasterIsSummary				= "is_summary";
		private	const	string	SegmentMasterRecordStatusField		= "status";

		// Segments fields
		
		private	const	string	SegmentsTableName					= "segments";
		private	const	string	SegmentsEntityIDField				= "entity_id";
		private	const	string	SegmentsIDField						= "segment_id";
		private	const	string	SegmentsCodeField					= "code";
		private	const	string	SegmentsLabelField					= "label";
		private	const	string	SegmentsActiveField					= "active";
		private	const	string	SegmentsMaxLengthField				= "max_length";
		private	const	string	SegmentsPreSumField					= "presum";
		private	const	string	SegmentsNaturalAccountField			= "natural_account";
		private	const	string	SegmentsDefaultCodeField			= "default_code";
		private	const	string	SegmentsVariableLengthField			= "variable_length";
		private const	string	SegmentsDefaultTreeField			= "default_summary";
		private const	string	SegmentsAcctDrillLabelField			= "acct_drill_label";
		private	const	string	SegmentsDefaultItemField			= "default_item";
		private	const	string	SegmentsRecordStatusField			= "Status";

		private	const	string RollupTreeWhereUsedTableName			= "where_used";

		private	const	string	TreeLockTableName					= "tree_lock";

		// Segment line type table and fields.

		private	const	string	LineGLLinkField						= "id_code";
		private	const	string	LineGLLinkOperatorField				= "operator";
		private	const	string	LineGLLinkLevelField				= "is_parent";
		private	const	string	AccountTypesTableName				= "account_types";
		private	const	string	AccountTypesRecordStatusField		= "Status";

		private	const	int	SettingsSegmentsManuallyUpdated			= -9995;

		/// <summary>
		/// The members shown are static, so a private constructor keeps outside code from creating
		/// an instance.
		/// </summary>
		private SegmentMasterDataAdapter()
		{
		}
		/// <summary>
		/// Returns true only when exactly one row in segments matches the session entity, the given
		/// segment id and active=1. FindInTree and GetSegments use it as a gate, and it closes the
		/// connection on the way out.
		/// </summary>
		private static bool IsSegmentActive(DataSet dSessionSet, int iSegment,SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dSubscriber;
			int iEntity;
			int iIdentity;
			if (!ParseSessionSet(dSessionSet, out dSubscriber, out iEntity, out iIdentity))
			{
				dSubscriber	= 0;
				iEntity		= 0;
				iIdentity	= -1;	
			}

			bool bRet=false;

			String strSql="";
			try
			{
				// The adapter only runs the select through Fill, which opens the connection if it
				// is closed.
				SqlDataAdapter da=new SqlDataAdapter();

				strSql="select * from segments where entity_id=@Entity and segment_id=@seg and active=1";
				SqlCommand cmd=new SqlCommand(strSql,connection);
				cmd.Parameters.Add("@Entity",SqlDbType.Int);
				cmd.Parameters["@Entity"].Value=iEntity;
				cmd.Parameters.Add("@seg",SqlDbType.Int);
				cmd.Parameters["@seg"].Value=iSegment;
				cmd.Parameters.Add("@iCount",SqlDbType.Int);
				cmd.Parameters["@iCount"].Direction=ParameterDirection.Output;

				da.SelectCommand=cmd;
				DataSet ds=new DataSet();
				// AddWithKey also loads primary key information into the schema of the filled
				// table.
				da.MissingSchemaAction=MissingSchemaAction.AddWithKey;
				da.Fill(ds, SegmentsTableName);

				// One row means active. Zero rows, or more than one row for the same entity and
				// segment, both give false.
				if(ds.Tables[SegmentsTableName].Rows.Count==1)
					bRet=true;
				else
					bRet=false;
				
				return bRet;
			}
			catch(SqlException e)
			{
				// Any failure is logged and reported as inactive, so callers treat a database
				// error the same as a disabled segment.
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "IsSegmentActive",connection);
				return false;
			}
			catch(ArgumentException e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "IsSegmentActive",connection);
				return false;
			}
			catch(Exception e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "IsSegmentActive",connection);
				return false;
			}
			finally
			{
				// This close runs before FindInTree or GetSegments go on, so those methods must
				// reopen the connection or rely on Fill to do it.
				if (connection != null)
					connection.Close();
			}
		}

		/// <summary>
		/// Returns every segments row for the session entity, ordered by segment_id, with the
		/// entity's use_company value joined on. On any error the DataSet comes back empty or
		/// partly filled and the error is logged.
		/// </summary>
		public static DataSet GetSegmentDefinitions(DataSet dSessionSet ,SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);
			decimal dSubscriber;
			int iEntity;
			int iIdentity;
			if (!ParseSessionSet(dSessionSet, out dSubscriber, out iEntity, out iIdentity))
			{
				dSubscriber	= 0;
				iEntity		= 0;
				iIdentity	= -1;	
			}

			DataSet dsRet = new DataSet();

            // The inner join means segments whose entity_id has no row in entities are left out of
            // the result.
            string strSql = @"select s.*,e.use_company from segments s inner join entities e on s.entity_id=e.entity_id where s.entity_id=@Entity order by segment_id";
			try
			{
				SqlDataAdapter da=new SqlDataAdapter();
				SqlCommand cmd=new SqlCommand(strSql,connection);
				cmd.Parameters.Add("@Entity",SqlDbType.Int);
				cmd.Parameters["@Entity"].Value=iEntity;
				da.SelectCommand=cmd;
				strSql=da.SelectCommand.CommandText;
				da.MissingSchemaAction=MissingSchemaAction.AddWithKey;
				// Fill opens a closed connection and closes it again afterwards. The result table
				// is named "segments", and UpdateSegmentDefinitions checks for that same name.
				da.Fill(dsRet, SegmentsTableName);
				return dsRet;
			}
			catch(SqlException e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "GetSegmentDefinitions",connection);
				return dsRet;
			}
			catch(ArgumentException e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "GetSegmentDefinitions",connection);
				return dsRet;
			}
			catch(Exception e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "GetSegmentDefinitions",connection);
				return dsRet;
			}
			finally
			{
				if (connection != null)
					connection.Close();
			}
		}
		
		/// <summary>
		/// Writes modified segment definitions back one row at a time through the
		/// UpdateSegmentDefinition stored procedure, and returns the sum of affected rows. A SQL
		/// error changes what that value means.
		/// </summary>
		public static int UpdateSegmentDefinitions(DataSet dSessionSet, DataSet updateSet ,SqlConnection connection)
		{
			// Only a set whose first table is named "segments" and has rows is processed.
			// Otherwise 0 is returned before the session is read or the connection is used.
			if(updateSet.Tables[0].TableName!=SegmentsTableName)
				return 0;

			if(updateSet.Tables[SegmentsTableName].Rows.Count==0)
				return 0;

			KeepAlive(dSessionSet, connection);
			decimal dSubscriber;
			int iEntity;
			int iIdentity;
			if (!ParseSessionSet(dSessionSet, out dSubscriber, out iEntity, out iIdentity))
			{
				dSubscriber	= 0;
				iEntity		= 0;
				iIdentity	= -1;	
			}

			int iRows = 0;
			SqlDataAdapter da = new SqlDataAdapter();

			String strSql="UpdateSegmentDefinition";
			SqlCommand myUpdateCommand=new SqlCommand(strSql,connection);
			myUpdateCommand.CommandType=CommandType.StoredProcedure;
			// The sizes here (3 for code, 80 for label, 24 for default_code) set how long the
			// values sent to the procedure can be.
			myUpdateCommand.Parameters.Add("@code",SqlDbType.NVarChar,3);
			myUpdateCommand.Parameters.Add("@label",SqlDbType.NVarChar,80);
			myUpdateCommand.Parameters.Add("@default_code",SqlDbType.NVarChar,24);
			myUpdateCommand.Parameters.Add("@max_length",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@presum",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@active",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@natural_account",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@variable_length",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@segment_id",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@entity_id",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@default_summary",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@default_item",SqlDbType.Int);
			myUpdateCommand.Parameters.Add("@acct_drill_label",SqlDbType.SmallInt);

			// Each row runs in its own try block, so a bad row is logged and skipped while later
			// rows are still sent.
			foreach(DataRow rw in updateSet.Tables[SegmentsTableName].Rows)
			{
				try
				{
					// Rows whose status is not OBJ_MODIFIED are skipped. A status that is not an
					// integer makes int.Parse throw, and that row is logged and skipped.
					if(int.Parse(rw[SegmentsRecordStatusField].ToString())==OBJ_MODIFIED)
					{
						myUpdateCommand.Parameters["@code"].Value =		new SqlString(rw["code"].ToString());
						myUpdateCommand.Parameters["@label"].Value =	new SqlString(rw["label"].ToString());
						myUpdateCommand.Parameters["@default_code"].Value =	new SqlString(rw[SegmentsDefaultCodeField].ToString());
						// Values go through ToString and Parse, so a DBNull cell becomes an empty
						// string, Parse throws, and the whole row is skipped instead of sending
						// NULL.
						myUpdateCommand.Parameters["@max_length"].Value = SqlInt32.Parse(rw[SegmentsMaxLengthField].ToString());
						myUpdateCommand.Parameters["@presum"].Value =	SqlInt32.Parse(rw[SegmentsPreSumField].ToString());
						myUpdateCommand.Parameters["@active"].Value =	SqlInt32.Parse(rw[SegmentsActiveField].ToString());
						myUpdateCommand.Parameters["@natural_account"].Value =	SqlInt32.Parse(rw[SegmentsNaturalAccountField].ToString());
						myUpdateCommand.Parameters["@variable_length"].Value =	SqlInt32.Parse(rw[SegmentsVariableLengthField].ToString());
						myUpdateCommand.Parameters["@segment_id"].Value =	SqlInt32.Parse(rw[SegmentsIDField].ToString());
						myUpdateCommand.Parameters["@entity_id"].Value =	SqlInt32.Parse(rw["entity_id"].ToString());
						myUpdateCommand.Parameters["@default_summary"].Value =	SqlInt32.Parse(rw[SegmentsDefaultTreeField].ToString());
						myUpdateCommand.Parameters["@default_item"].Value =	SqlInt32.Parse(rw["default_item"].ToString());
						myUpdateCommand.Parameters["@acct_drill_label"].Value =	SqlInt16.Parse(rw[SegmentsAcctDrillLabelField].ToString());
				
						da.UpdateCommand=myUpdateCommand;
						da.UpdateCommand.Connection=connection;
						// The connection is opened explicitly for each row. The finally block
						// closes it after every row, which keeps this Open valid on the next pass.
						da.UpdateCommand.Connection.Open();
						iRows+=da.UpdateCommand.ExecuteNonQuery();
						da.UpdateCommand.Connection.Close();
					}
				}
				catch (SqlException e)
				{
					String strMessage=e.Message;
					LogEvent(dSessionSet, strSql, strMessage, "UpdateSegmentDefinitions",connection);
					// A SQL error replaces the running total with the server error number. For
					// example, two updated rows and then an error leaves that error number, not 2,
					// and a later successful row adds its count to it.
					iRows = e.Number;
				}
				catch(ArgumentException e)
				{
					String strMessage=e.Message;
					LogEvent(dSessionSet, strSql, strMessage, "UpdateSegmentDefinitions",connection);
				}
				catch(Exception e)
				{
					String strMessage=e.Message;
					LogEvent(dSessionSet, strSql, strMessage, "UpdateSegmentDefinitions",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			return iRows;
		}

		public static bool FindInTree(DataSet dSessionSet, int iSegmentSet, int iParent, int iChild,SqlConnection connection)
		{
			bool bRet=false;

			if(iSegmentSet<0)
				return false;

			if(!IsSegmentActive(dSessionSet, iSegmentSet,connection))
				return false;

			// When iParent is non-negative it must equal iChild, or the procedure is not called.
			// For example, parent 5 with child 7 returns false here, while parent 5 with child 5,
			// or parent -1 with child 7, goes on to the query.
			if(iParent>=0 && iParent!=iChild)
				return false;

			KeepAlive(dSessionSet, connection);
			decimal dSubscriber;
			int iEntity;
			int iIdentity;
			if (!ParseSessionSet(dSessionSet, out dSubscriber, out iEntity, out iIdentity))
			{
				dSubscriber	= 0;
				iEntity		= 0;
				iIdentity	= -1;	
			}

			String strSql="p_base.FindInTree";
			try
			{
				// The adapter is only a holder for the command. ExecuteNonQuery is used, so no
				// rows are read, and only the output parameter matters.
				SqlDataAdapter da = new SqlDataAdapter(strSql,connection);
				SqlCommand cmd=new SqlCommand(strSql,connection);
				cmd.CommandType=CommandType.StoredProcedure;
				cmd.Parameters.Add("@entity_id",SqlDbType.Int);
				cmd.Parameters["@entity_id"].Value=iEntity;
				cmd.Parameters.Add("@segment_id",SqlDbType.Int);
				cmd.Parameters["@segment_id"].Value=iSegmentSet;
				cmd.Parameters.Add("@parent_id",SqlDbType.Int);
				cmd.Parameters["@parent_id"].Value=iParent;
				cmd.Parameters.Add("@child_id",SqlDbType.Int);
				cmd.Parameters["@child_id"].Value=iChild;
				cmd.Parameters.Add("@result",SqlDbType.Int);
				cmd.Parameters["@result"].Direction=ParameterDirection.Output;
				da.SelectCommand=cmd;
				// IsSegmentActive has just closed the connection, so it is reopened here before
				// the procedure runs.
				if(da.SelectCommand.Connection.State!=ConnectionState.Open)
					da.SelectCommand.Connection.Open();
				da.SelectCommand.ExecuteNonQuery();
				// Any non-zero result means found. A NULL output makes the cast throw, which is
				// logged and turned into false.
				if((int)cmd.Parameters["@result"].Value==0)
					bRet= false;
				else
					bRet=true;
			}
			catch(SqlException e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "FindInTree",connection);
				return false;
			}
			catch(ArgumentException e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "FindInTree",connection);
				return false;
			}
			catch(Exception e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "FindInTree",connection);
				return false;
			}
			finally
			{
				connection.Close();
			}

			return bRet;
			
		}

		/// <summary>
		/// Returns the items of one segment's master table for the session entity, ordered by code.
		/// A negative filter returns every item with a count column. A filter of zero or more
		/// returns only items whose detail rows have segment0_id equal to the filter.
		/// </summary>
		public static DataSet GetSegments(DataSet dSessionSet, int iSegmentSet, int iFilter ,SqlConnection connection)
		{
			DataSet dsRet = new DataSet();
			String strSql = "";

			if(iSegmentSet<0)
				return dsRet;

			if(!IsSegmentActive(dSessionSet, iSegmentSet,connection))
				return dsRet;

			KeepAlive(dSessionSet, connection);
			decimal dSubscriber;
			int iEntity;
			int iIdentity;
			if (!ParseSessionSet(dSessionSet, out dSubscriber, out iEntity, out iIdentity))
			{
				dSubscriber	= 0;
				iEntity		= 0;
				iIdentity	= -1;	
			}

			try
			{
				//Set up the SQL select command string
				string strSegmentDetail="segment_detail";
				// Table names use a two-digit suffix: segment 3 gives segment03 and
				// segment_detail03, and segment 12 gives segment12. Numbers above 99 give three
				// digits, and negative numbers have already returned above.
				if(iSegmentSet<10)
					strSegmentDetail+="0";
				strSegmentDetail+=iSegmentSet.ToString();

				string strSegmentMaster=SegmentMasterTableName;
				if(iSegmentSet<10)
					strSegmentMaster+="0";
				strSegmentMaster+=iSegmentSet.ToString();
                string attributes = "";
                // This adds s.attribute0 through s.attribute9 to the column list, each followed by
                // a comma.
                for (int q = 0; q < 10; q++)
                    attributes += "s.attribute" + q.ToString() + ",";

                // The ? marks which alias supplies code, label, orig_label and alt_label. It is
                // replaced below with s (master) for the full list or with x (detail) for the
                // filtered list.
                strSql = "select s.entity_id,s.item_id,?.code,?.label,?.label orig_label,?.alt_label,s.item_type," + attributes ;
                // status is always the literal 0, so every returned row starts with the same
                // status value. The counter column is added next.
                strSql += "s.inactive,s.is_summary,s.acct_bal_type, "+0.ToString()+" "+"status";
				if(iFilter<0)
					strSql+=",x.counter";
				else
					strSql+=",1 counter";
				strSql+=" from " + strSegmentMaster + " s inner join ";
				// In the full list, the inner query self-joins the detail table on entity, item
				// and segment0_id and groups by item, code and label. The outer count then gives,
				// per item and code, how many distinct labels its detail rows have. An item with
				// no detail rows is dropped by the inner join.
				if(iFilter<0) //Show all
				{
					strSql+="(select count(*) counter,code,entity_id,item_id from " +
						"(select count(*) counter,s.code,s.label, s.entity_id,s.item_id from "+ strSegmentDetail +" s inner join "+ strSegmentDetail +" x " +  			
						"on s.entity_id=x.entity_id and s.item_id=x.item_id and s.segment0_id=x.segment0_id where s.entity_id=@Entity group by s.entity_id,s.item_id,s.label,s.code) s group by code,entity_id,item_id ";
					strSql+=") x  on s.entity_id=x.entity_id and s.item_id=x.item_id where s.entity_id=@Entity order by s.code";
				}
				else
				{
					// The filtered branch joins detail rows directly and sets counter to the
					// constant 1. An item that has several detail rows for the same filter value
					// can appear more than once.
					strSql+=strSegmentDetail +" x  on s.entity_id=x.entity_id and s.item_id=x.item_id where s.entity_id=@Entity and x.segment0_id=@Filter order by s.code";
				}

				if(iFilter<0)
					strSql=strSql.Replace("?","s");
				else
					strSql=strSql.Replace("?","x");


				//Create and Fill the DataAdapter
				SqlDataAdapter da=new SqlDataAdapter(strSql, connection);
				SqlCommand cmd=new SqlCommand(strSql,connection);
				cmd.Parameters.Add("@Entity",SqlDbType.Int);
				cmd.Parameters["@Entity"].Value=iEntity;
				// @Filter is only declared when the SQL refers to it. In the full-list case the
				// text has no @Filter.
				if(iFilter>=0)
				{
					cmd.Parameters.Add("@Filter",SqlDbType.Int);
					cmd.Parameters["@Filter"].Value=iFilter;
				}
				da.SelectCommand=cmd;
				da.MissingSchemaAction=MissingSchemaAction.AddWithKey;
				// The result table takes the master table's numbered name, such as segment03, so
				// callers look it up by that name and not by a fixed one.
				da.Fill(dsRet, strSegmentMaster);
				// Fill with AddWithKey can leave these columns read-only (status and orig_label
				// are computed, and item_id is part of the key information). They are unlocked so
				// callers can edit them in the returned set.
				dsRet.Tables[strSegmentMaster].Columns[SegmentMasterRecordStatusField].ReadOnly=false;
				dsRet.Tables[strSegmentMaster].Columns[SegmentMasterIDField].ReadOnly=false;
				dsRet.Tables[strSegmentMaster].Columns[SegmentMasterOrigLabelField].ReadOnly=false;
				return dsRet;
			}
			catch(SqlException e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "GetSegments",connection);
				return dsRet;
			}
			catch(ArgumentException e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "GetSegments",connection);
				return dsRet;
			}
			catch(Exception e)
			{
				String strMessage=e.Message;
				LogEvent(dSessionSet, strSql, strMessage, "GetSegments",connection);
				return dsRet;
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Inserts rows from a table named SegmentItems into the numbered master table of iSegment,
		/// skipping codes that already exist for the entity. It logs activity and calls
		/// InsertSegmentDetail for each new item, then rebuilds the flattened trees if anything was
		/// inserted. It returns the number of rows inserted.
		/// </summary>
		public static int ImportSegmentItems(DataSet dSessionSet, DataTable dSegments, int iSegment, bool bIgnoreDups,bool bUseCompany, SqlConnection connection)
		{
			if(dSegments.TableName!="SegmentItems")
				return 0;

			if(dSegments.Rows.Count==0)
				return 0;

			string strSegmentTable=SegmentMasterTableName;
			if(iSegment<10)
				strSegmentTable+="0";
			strSegmentTable+=iSegment.ToString();

			KeepAlive(dSessionSet, connection);
			decimal dSubscriber;
			int iEntity;
			int iIdentity;
			if (!ParseSessionSet(dSessionSet, out dSubscriber, out iEntity, out iIdentity))
			{
				dSubscriber	= 0;
				iEntity		= 0;
				iIdentity	= -1;	
			}

			int ret=0;
			String strSql ="";
            // SCOPE_IDENTITY returns the identity created by this insert in the same batch, and it
            // is read back through the @NewSegmentID output parameter.
            string strInsertSql = "insert into " + strSegmentTable + "(entity_id,code,label,alt_label,item_type" +
                ",attribute0,attribute1,attribute2,attribute3,attribute4,attribute5,attribute6,attribute7,attribute8,attribute9" +
                ",inactive,is_summary,acct_bal_type)" +
                " values (@entity_id,@code,@label,@alt_label,@item_type" +
                ",@attribute0,@attribute1,@attribute2,@attribute3,@attribute4,@attribute5,@attribute6,@attribute7,@attribute8,@attribute9" +
                ",@inactive,@is_summary,@bal_type ) select @NewSegmentID=SCOPE_IDENTITY()";
			SqlCommand myInsertCommand=new SqlCommand(strInsertSql,connection);
			myInsertCommand.Parameters.Add("@code",SqlDbType.NVarChar,24);
			myInsertCommand.Parameters.Add("@label",SqlDbType.NVarChar,80);
			myInsertCommand.Parameters.Add("@alt_label",SqlDbType.NVarChar,24);
			myInsertCommand.Parameters.Add("@item_type",SqlDbType.Int);
			myInsertCommand.Parameters.Add("@inactive",SqlDbType.SmallInt);
			myInsertCommand.Parameters.Add("@is_summary",SqlDbType.SmallInt);
			myInsertCommand.Parameters.Add("@entity_id",SqlDbType.Int);
            for (int q = 0; q < 10; q++)
                myInsertCommand.Parameters.Add("@attribute"+q.ToString(),SqlDbType.Int);
			myInsertCommand.Parameters.Add("@NewSegmentID",SqlDbType.Int);
			myInsertCommand.Parameters.Add("@bal_type",SqlDbType.SmallInt);
			myInsertCommand.Parameters["@NewSegmentID"].Direction=ParameterDirection.Output;


			// A count of rows with the same entity and code decides, row by row, whether the
			// insert runs.
			string strCodeSql="select @counter=count(*) from "+strSegmentTable+" where entity_id=@entity and code=@code";
			SqlDataAdapter adapter = new SqlDataAdapter(strCodeSql, connection);

			SqlCommand cmd=new SqlCommand(strCodeSql,connection);
			cmd.Parameters.Add("@entity",SqlDbType.Int);
			cmd.Parameters["@entity"].Value=iEntity;
			cmd.Parameters.Add("@code",SqlDbType.NVarChar,24);
			cmd.Parameters.Add("@counter",SqlDbType.Int);
			cmd.Parameters["@counter"].Direction=ParameterDirection.Output;

			// Each row has its own try block, so a failing row is logged and later rows are still
			// imported.
			foreach(DataRow rw in dSegments.Rows)
			{
				try
				{
					strSql=strCodeSql;
					adapter.SelectCommand=cmd;
					adapter.SelectCommand.CommandText=strSql;
					adapter.SelectCommand.Connection=connection;
					// The finally block below closes the connection after every row, so it is
					// reopened here at the start of each pass.
					if(adapter.SelectCommand.Connection.State!=ConnectionState.Open)
						adapter.SelectCommand.Connection.Open();

					cmd.Parameters["@code"].Value=new SqlString(rw["code"].ToString());
					adapter.SelectCommand.ExecuteNonQuery();

					// Only codes with no existing row are inserted. A code that repeats inside the
					// input is inserted on its first row and skipped after that, because the count
					// then sees it.
					if((int)cmd.Parameters["@counter"].Value==0)
					{
						myInsertCommand.Parameters["@code"].Value=	new SqlString(rw["code"].ToString());
						myInsertCommand.Parameters["@label"].Value = new SqlString(rw["label"].ToString());
						myInsertCommand.Parameters["@alt_label"].Value=	new SqlString(rw["alt_label"].ToString());
						myInsertCommand.Parameters["@inactive"].Value=	SqlInt16.Parse(rw["inactive"].ToString());
						myInsertCommand.Parameters["@is_summary"].Value=	SqlInt16.Parse(rw[SegmentMasterIsSummary].ToString());
						myInsertCommand.Parameters["@item_type"].Value=	SqlInt32.Parse(rw["item_type"].ToString());
						myInsertCommand.Parameters["@entity_id"].Value=	iEntity;
                        // All ten attributes start at -1 for imported items.
                        for (int q = 0; q < 10; q++)
                            myInsertCommand.Parameters["@attribute" + q.ToString()].Value = -1;

                        // Item types 1, 3 and 5 get balance type -1, and every other type gets 1.
                        // The direct (int) cast throws if the column does not hold boxed ints, and
                        // the row is then logged and skipped before any insert.
                        if ((int)rw["item_type"] == 1 || (int)rw["item_type"] == 3 || (int)rw["item_type"] == 5)
						{
							myInsertCommand.Parameters["@bal_type"].Value = -1;
						}
						else
						{
							myInsertCommand.Parameters["@bal_type"].Value = 1;
						}
				
						strSql=strInsertSql;
						adapter.InsertCommand=myInsertCommand;
						adapter.InsertCommand.CommandText=strSql;
						adapter.InsertCommand.Connection=connection;
						ret+=adapter.InsertCommand.ExecuteNonQuery();
						// The new identity value links the detail record created by
						// InsertSegmentDetail below to this master row.
						int iSegmentID=(int)myInsertCommand.Parameters["@NewSegmentID"].Value;

                        // The imported code is written into the first session row's activity field
                        // before LogActivity, so that call can pick it up from the session set.
                        dSessionSet.Tables[SessionTableName].Rows[0][SessionActivityInfo1Field] = rw["code"].ToString();
                        string sSegname = "Segment " + iSegment.ToString();
						// With company in use, the segment is named one higher in the activity
						// log. For example, segment 2 is logged as "Segment 3".
						if(bUseCompany)
                            sSegname = "Segment " + (iSegment+1).ToString();
                        LogActivity(dSessionSet, sSegname, ActivityType.Insert, connection, false);

                        InsertSegmentDetail(dSessionSet, iSegment, iSegmentID, rw["code"].ToString(), rw["label"].ToString(), rw["alt_label"].ToString(), connection);
					}

				}
				catch (SqlException e)
				{
					String strMessage=e.Message;
					LogEvent(dSessionSet, strSql, strMessage, "ImportSegmentItems",connection);
				}
				catch(ArgumentException e)
				{
					String strMessage=e.Message;
					LogEvent(dSessionSet, strSql, strMessage, "ImportSegmentItems",connection);
				}

				catch(Exception e)
				{
					String strMessage=e.Message;
					LogEvent(dSessionSet, strSql, strMessage, "ImportSegmentItems",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			// The trees are rebuilt only when at least one row was inserted. A run where every
			// code already existed leaves them as they were.
			if(ret>0)
			{
				try
				{
					strSql="p_base.FlattenTree";
					SqlCommand flattenCmd=new SqlCommand(strSql,connection);
				
					flattenCmd.Parameters.Add("@entity_id",SqlDbType.Int);
					flattenCmd.Parameters["@entity_id"].Value=iEntity;
					flattenCmd.Parameters.Add("@scenario_id",SqlDbType.Int);
					// The scenario is fixed at -1 for this call, and only the imported segment is
					// passed.
					flattenCmd.Parameters["@scenario_id"].Value=-1;
					flattenCmd.Parameters.Add("@segment_id",SqlDbType.Int);
					flattenCmd.Parameters["@segment_id"].Value=iSegment;
					flattenCmd.CommandType=CommandType.StoredProcedure;
					// CommandTimeout 0 means no time limit, because rebuilding the flattened data
					// can run long.
					flattenCmd.CommandTimeout=0;
					
					adapter.SelectCommand=flattenCmd;
					adapter.SelectCommand.Connection=connection;
					// The per-row finally left the connection closed, so it is opened here.
					// FlatAssignments then runs on the same open connection right after
					// FlattenTree.
					adapter.SelectCommand.Connection.Open();

					adapter.SelectCommand.ExecuteNonQuery();

					strSql="p_base.FlatAssignments";
					SqlCommand flatcmd=new SqlCommand(strSql,connection);
					flatcmd.Parameters.Add("@entity_id",SqlDbType.Int);
					flatcmd.Parameters["@entity_id"].Value=iEntity;
					flatcmd.CommandType=CommandType.StoredProcedure;
					flatcmd.CommandTimeout=0;

					adapter.SelectCommand=flatcmd;
					adapter.SelectCommand.Connection=connection;
					adapter.SelectCommand.ExecuteNonQuery();
				}
				catch (SqlException e)
				{
					String strMessage=e.Message;
					LogEvent(dSessionSet, strSql, strMessage, "ImportSegmentItems",connection);
				}
				catch(ArgumentException e)
				{
					String strMessage=e.Message;
					LogEvent(dSessionSet, strSql, strMessage, "ImportSegmentItems",connection);
				}

				catch(Exception e)
				{
					String strMessage=e.Message;
					LogEvent(dSessionSet, strSql, strMessage, "ImportSegmentItems",connection);
				}
				finally
				{
					connection.Close();
				}
			}
			// The count includes rows whose detail insert or activity logging failed after the
			// master insert succeeded, because ret is increased before those calls.
			return ret;
		}
	}
}
