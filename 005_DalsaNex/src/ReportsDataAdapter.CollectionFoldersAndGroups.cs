/*
 * Reads and writes report collections, their ordered report lists and the folder tree that holds
 * them, using parameterized SQL on a SqlConnection the caller passes in. Each public method first
 * calls KeepAlive and ParseSessionSet to get the entity, user and session, then runs its
 * statements and closes the connection in a finally block. Errors are passed to LogEvent and not
 * rethrown, so callers only see a default result: -1, 0, or an empty or partly filled DataSet.
 * GetReportGroup can claim the edit lock, loads the collection row and then merges in the rows
 * from GetReportGroupDetail. DeleteCollectionFolder removes the folder row and then relinks its
 * children through DeleteCollectionFolderRelationship.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
	/// <summary>
	/// Contains logic for manipulating report groups.
	/// </summary>
	public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
	{
		/// <summary>
		/// Retrieves a report collection with its details, optionally locking it for the current session.
		/// </summary>
		public static DataSet GetReportGroup(DataSet dSessionSet, int iGroupID, Boolean bLock, SqlConnection connection)
		{
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);

			decimal sessionID;
			int  iEntity;
			int iCurrentUser;
			// If the session set cannot be parsed, the method carries on with entity 0, user -1
			// and session 0, so every later query filters on entity 0 and does not fail outright.
			if(!ParseSessionSet(dSessionSet, out sessionID, out iEntity, out iCurrentUser))
			{
				sessionID =0;
				iEntity=0;
				iCurrentUser=-1;
			}
			string strCommand;
			SqlDataAdapter da = new SqlDataAdapter();
			// The users table is joined under four aliases (creator, last modifier, last user and
			// lock holder), and each is defaulted by ISNULL. Usernames default to a single space
			// and the other nullable columns to an empty string, so callers get no DBNull in those
			// columns.
			strCommand="select g.entity_id,g.report_group_id, g.name, g.label,g.create_date,ISNULL(u.username,' ') created_by, ISNULL(g.modify_date,'') modify_date, ISNULL(um.username,' ') modify_by,g.inactive,ISNULL(g.comment,'') comment,ISNULL(g.unlock_code,'') unlock_code ";
			strCommand+=",g.no_runtime_options,g.edit_session, ISNULL(us.username,' ') locked_by,ISNULL(g.last_used_date,'') last_used_date, ISNULL(ul.username,' ') last_used_by, g.default_library_folder, isnull(lf.fullpath,'') library_name,g.excel_options,g.output_device,g.output_filename,";
			// The concatenated literal 0 sits directly before "status", so the query returns a
			// constant column named status with the value 0. It does not read a stored status
			// value.
			strCommand+="rpt_year, rpt_period,rpt_use_current_year,rpt_use_current_period,rpt_use_default_yr_per,use_datestamp_folder,include_detail_view,single_file,"+0+" ";
			strCommand+="status";
			strCommand+=" from p_rpt.report_collections g ";
			strCommand+=" left join reportlib_folder_master lf on lf.entity_id=g.entity_id and lf.fid=g.default_library_folder ";			
			strCommand+="left join users u on g.created_by =u.user_id left join users um on g.modify_by=um.user_id left join users ul on g.last_used_by=ul.user_id ";
			// The lock holder is found through the session row whose id equals edit_session for
			// the same entity, and then through that session's user.
			strCommand+="left join usersession s on g.edit_session=s.session_id and g.entity_id=s.entity_id left join users us on us.user_id=s.user_id ";
			strCommand+=" where g.entity_id=@entity_id and g.report_group_id=@report_group_id order by g.name";

			// The update sets edit_session only where it is still 0. A collection that another
			// session has already claimed keeps its lock, and the statement then changes no rows.
			string strCommand2="update p_rpt.report_collections set edit_session=@sessionID where entity_id=@entity_id and report_group_id=@report_group_id and edit_session=0";
			SqlCommand cmd=new SqlCommand(strCommand2,connection);



			cmd.Parameters.Add("@entity_id",SqlDbType.Int);
			cmd.Parameters["@entity_id"].Value=iEntity;				
			// With iGroupID equal to -1, @report_group_id is never declared, even though both
			// statements reference it.
			if(iGroupID!=-1)
			{
				cmd.Parameters.Add("@report_group_id",SqlDbType.Int);
				cmd.Parameters["@report_group_id"].Value=iGroupID;
			}
			// @sessionID is added only for non-negative ids. The lock update also runs only under
			// the same iGroupID>=0 test below, so the two conditions must stay in step.
			if(iGroupID>=0)
			{
				cmd.Parameters.Add("@sessionID",SqlDbType.Decimal);
				cmd.Parameters["@sessionID"].Value=sessionID;
			}
			da.SelectCommand=cmd;
			DataSet da1 = new DataSet();
			// AddWithKey brings key and read-only information into the filled table. Computed
			// columns such as the ISNULL results and the constant status then arrive read-only,
			// which is why some of them are unlocked after the fill.
			da.MissingSchemaAction=MissingSchemaAction.AddWithKey;
   
			try 
			{

				if(iGroupID>=0)
				{
					//release any any sessions which are
					//already attached
					GarvizaDataAdapter.CheckForOrphanedSessions(connection);
					// Locking is a separate write that runs before the read. When it succeeds, the
					// locked_by and edit_session values returned by the select already show this
					// session.
					if(bLock)
					{
					
						da.SelectCommand.Connection=connection;
						// The connection is opened only if it is not already open, and it is
						// closed straight after the update. Fill below then manages the connection
						// state on its own.
						if (da.SelectCommand.Connection.State!=ConnectionState.Open) da.SelectCommand.Connection.Open();
						da.SelectCommand.ExecuteNonQuery();
						da.SelectCommand.Connection.Close();
					}
				}

				// The same command object is reused with its text replaced by the select. It keeps
				// @entity_id, @report_group_id and @sessionID, which the select does not use.
				strCommand2=strCommand;
				da.SelectCommand.CommandText=strCommand2;
				da.Fill(da1,ReportGroupsTableName);
				// The caller may need to edit these columns in the returned table, so their
				// ReadOnly flags are cleared after the fill.
				da1.Tables[ReportGroupsTableName].Columns["status"].ReadOnly=false;
				da1.Tables[ReportGroupsTableName].Columns["comment"].ReadOnly=false;
				da1.Tables[ReportGroupsTableName].Columns[ReportsUnlockCodeField].ReadOnly=false;


				// The detail rows come from a second query with its own adapter. Merge adds that
				// table to the same DataSet, so a caller gets the collection row and its ordered
				// reports in one result.
				DataSet dDetails=GetReportGroupDetail(dSessionSet,iGroupID,connection);
				da1.Merge(dDetails);
			}
			catch(SqlException sqlEx1) 
			{
				string strErrMsg=sqlEx1.Message;
				LogEvent(dSessionSet,strCommand2,strErrMsg,"GetReportGroup",connection);				
			}
			catch(System.ArgumentException argEx)
			{
				string strErrMsg=argEx.Message;
				LogEvent(dSessionSet,strCommand2,strErrMsg,"GetReportGroup",connection);				
			}
			catch(Exception err1)
			{
				string strErrMsg=err1.Message;
				LogEvent(dSessionSet,strCommand2,strErrMsg,"GetReportGroup",connection);	
			}
			finally 
			{
				// On any failure the DataSet is still returned. It may be empty, or it may hold
				// the collection row without the merged detail table.
				connection.Close();
			}
			return da1;
		}
		/// <summary>
		/// Returns the details for a report collection.
		/// </summary>
		public static DataSet GetReportGroupDetail(DataSet dSessionSet, int iGroupID, SqlConnection connection)
		{
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);
			decimal sessionID;
			int  iEntity;
			int iCurrentUser;
			if(!ParseSessionSet(dSessionSet, out sessionID, out iEntity, out iCurrentUser))
			{
				sessionID =0;
				iEntity=0;
				iCurrentUser=-1;
			}

			string strCommand;
			SqlDataAdapter da = new SqlDataAdapter();
			// Report name and label come from an inner join with reports. A detail row whose
			// report_id has no matching report for the entity is therefore left out of the result.
			strCommand="select g.report_group_id,g.report_id,r.name, r.label,g.sequence ";
			strCommand+=" from p_rpt.report_collection_detail g inner join reports r on g.entity_id=r.entity_id and g.report_id=r.report_id ";
			// Rows are ordered by sequence, so table order matches the order in which the
			// collection lists its reports.
			strCommand+=" where g.entity_id=@entity_id and g.report_group_id=@report_group_id order by g.sequence";

			SqlCommand cmd=new SqlCommand(strCommand,connection);

			cmd.Parameters.Add("@entity_id",SqlDbType.Int);
			cmd.Parameters["@entity_id"].Value=iEntity;				
			if(iGroupID!=-1)
			{
				cmd.Parameters.Add("@report_group_id",SqlDbType.Int);
				cmd.Parameters["@report_group_id"].Value=iGroupID;
			}

			da.SelectCommand=cmd;
			DataSet da1 = new DataSet();
			da.MissingSchemaAction=MissingSchemaAction.AddWithKey;
   
			try 
			{
				da.SelectCommand.CommandText=strCommand;
				da.Fill(da1,ReportGroupDetailTableName);
			}
			catch(SqlException sqlEx1) 
			{
				string strErrMsg=sqlEx1.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"GetReportGroupDetail",connection);
				
			}
			catch(System.ArgumentException argEx)
			{
				string strErrMsg=argEx.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"GetReportGroupDetail",connection);
				
			}
			catch(Exception err1)
			{
				string strErrMsg=err1.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"GetReportGroupDetail",connection);
				
			}
			finally 
			{
				connection.Close();
			}
			return da1;
		}
		/// <summary>
		/// Adds a new report collection with a given name and description.
		/// </summary>
		/// <returns> Returns group id of new report collection.</returns>
		public static int AddReportGroup(DataSet dSessionSet, string strName, string strLabel, SqlConnection connection)
		{
			// An empty name returns 0 without touching the database. Any failure after this point
			// returns -1.
			if(strName.Length==0) return 0;
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);
			int iID=-1;
			int iRows=0;
			string strCommand="";		
			decimal sessionID;
			int  iEntity;
			int iCurrentUser;
			if(!ParseSessionSet(dSessionSet, out sessionID, out iEntity, out iCurrentUser))
			{
				sessionID =0;
				iEntity=0;
				iCurrentUser=-1;
			}

			try 
			{
				// SCOPE_IDENTITY runs in the same batch as the insert and is written to the output
				// parameter. That gives the identity created by this insert, even if other
				// sessions insert at the same time.
				strCommand="insert into p_rpt.report_collections(entity_id,name,label,created_by,modify_by,inactive,modify_date,comment) values(@entity,@name,@label,@user,@user,@inactive,GETDATE(),@comment) select @report_group_id=SCOPE_IDENTITY()";
				SqlDataAdapter da = new SqlDataAdapter();
				SqlCommand cmd=new SqlCommand(strCommand,connection);
				// The parameter sizes cap the name at 24 characters, the label at 80 and the
				// comment at 250.
				cmd.Parameters.Add("@name",SqlDbType.NVarChar,24);
				cmd.Parameters.Add("@label",SqlDbType.NVarChar,80);
				cmd.Parameters.Add("@entity",SqlDbType.Int);
				cmd.Parameters.Add("@user",SqlDbType.Int);
				cmd.Parameters.Add("@comment",SqlDbType.NVarChar,250);
				cmd.Parameters.Add("@report_group_id",SqlDbType.Int);
				cmd.Parameters["@report_group_id"].Direction=ParameterDirection.Output;
				cmd.Parameters.Add("@inactive",SqlDbType.SmallInt);
				// The current user fills both created_by and modify_by, and modify_date is set by
				// GETDATE() on the server.
				cmd.Parameters["@user"].Value=iCurrentUser;
				cmd.Parameters["@entity"].Value=iEntity;
				cmd.Parameters["@name"].Value=strName;
				cmd.Parameters["@label"].Value=strLabel;
				cmd.Parameters["@inactive"].Value=0;
				cmd.Parameters["@comment"].Value="";		
				try 
				{


					da.InsertCommand=cmd;				
					da.InsertCommand.Connection=connection;
					da.InsertCommand.Connection.Open();
					iRows=iRows+da.InsertCommand.ExecuteNonQuery();
					// iID is assigned only after ExecuteNonQuery succeeds, so an exception leaves
					// it at -1.
					iID=(int)cmd.Parameters["@report_group_id"].Value;
					//log this activity
					GarvizaDataAdapter.LogActivity(dSessionSet,"Report Collection",1,connection);
				}
				catch(SqlException sqlEx1) 
				{
					string strErrMsg=sqlEx1.Message;
					LogEvent(dSessionSet, strCommand, strErrMsg,"AddReportGroup",connection);				
				}
				catch(System.ArgumentException argEx)
				{
					string strErrMsg=argEx.Message;
					LogEvent(dSessionSet, strCommand, strErrMsg,"AddReportGroup",connection);				
				}
				catch(Exception err1)
				{
					string strErrMsg=err1.Message;
					LogEvent(dSessionSet, strCommand, strErrMsg,"AddReportGroup",connection);

				}
				finally 
				{
					connection.Close();
				}
			}
			catch(SqlException sqlEx1) 
			{
				string strErrMsg=sqlEx1.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"AddReportGroup",connection);				
			}
			catch(System.ArgumentException argEx)
			{
				string strErrMsg=argEx.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"AddReportGroup",connection);				
			}
			catch(Exception err1)
			{
				string strErrMsg=err1.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"AddReportGroup",connection);
			}
			finally 
			{
				connection.Close();
			}
			return iID;
		}

		/// <summary>
		/// Replaces the reports of a report group with the rows of the detail save table in the given dataset.
		/// </summary>
		/// <returns> Returns 0.</returns>
		public static int UpdateReportGroupDetails(DataSet dSessionSet, DataSet dDetails, int iReportGroupID, SqlConnection connection)
		{
			SqlDataAdapter da = new SqlDataAdapter();
			// The save table must be the second or third table of dDetails. For example, tables
			// [groups, save] or [groups, detail, save] pass, but a save table at index 0 or 3
			// makes the method return 0 with nothing changed.
			if((dDetails.Tables.Count<2||dDetails.Tables[1].TableName!=ReportGroupDetailSaveTableName)&&(dDetails.Tables.Count<3||dDetails.Tables[2].TableName!=ReportGroupDetailSaveTableName)) return 0;
			// An empty save table returns 0 before the delete runs. Such a call therefore leaves
			// the existing list unchanged and cannot empty a collection.
			if(dDetails.Tables[ReportGroupDetailSaveTableName].Rows.Count==0) return 0;
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);
			int  iEntity;
			int iCurrentUser;
			decimal iSessionToken;
			if(!ParseSessionSet(dSessionSet, out iSessionToken, out iEntity, out iCurrentUser))
			{
				iSessionToken =0;
				iEntity=0;
				iCurrentUser=-1;
			}
			

			string strCommand;
			// The update replaces the list in full: every detail row of the group is deleted, then
			// one row is inserted for each row of the save table.
			string strCommand2="delete p_rpt.report_collection_detail where entity_id=@entity and report_group_id=@report_group_id";
			string strCommand3="insert into p_rpt.report_collection_detail (entity_id,report_group_id,report_id,sequence) values(@entity,@report_group_id,@report_id,@sequence)";			

			strCommand=strCommand2;
			SqlCommand cmd=new SqlCommand(strCommand,connection);
			da.DeleteCommand=cmd;
			da.DeleteCommand.CommandText=strCommand;

			da.DeleteCommand.Parameters.Add("@report_group_id",SqlDbType.Int);		
			da.DeleteCommand.Parameters.Add("@entity",SqlDbType.Int);

			//get the id of the report group
			//pass as a parameter to the dalHandler			
			da.DeleteCommand.Parameters["@report_group_id"].Value=iReportGroupID;
			da.DeleteCommand.Parameters["@entity"].Value=iEntity;

			// The delete and the inserts are separate commands with no transaction. If the delete
			// fails, the error is logged and the inserts still run.
			try 
			{				
				da.DeleteCommand.Connection=connection;
				if (da.DeleteCommand.Connection.State!=ConnectionState.Open) da.DeleteCommand.Connection.Open();	
				da.DeleteCommand.ExecuteNonQuery();

			}
			catch(SqlException sqlEx1) 
			{
				string strErrMsg=sqlEx1.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"UpdateReportGroupDetails",connection);				
			}
			catch(System.ArgumentException argEx)
			{
				string strErrMsg=argEx.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"UpdateReportGroupDetails",connection);				
			}
			catch(Exception err1)
			{
				string strErrMsg=err1.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"UpdateReportGroupDetails",connection);			
			}
			finally 
			{
				connection.Close();
			}


			// iRows is never incremented, so the method returns 0 on every path.
			int iRows=0;
			strCommand=strCommand3;
			SqlCommand con=new SqlCommand(strCommand,connection);
			da.InsertCommand=con;

			da.InsertCommand.CommandText=strCommand;

			da.InsertCommand.Parameters.Add("@report_group_id",SqlDbType.Int);		
			da.InsertCommand.Parameters.Add("@entity",SqlDbType.Int);

			da.InsertCommand.Parameters.Add("@report_id",SqlDbType.Int);		
			da.InsertCommand.Parameters.Add("@sequence",SqlDbType.Int);

						
			// Each row is inserted on its own. A row that fails is logged and skipped, and the
			// loop goes on with the next one. The finally block closes the connection after every
			// row, and the open-state check reopens it for the next.
			foreach(DataRow dInfo in dDetails.Tables[ReportGroupDetailSaveTableName].Rows)
			{
				try 
				{
			
					da.InsertCommand.Connection=connection;
					//get the id of the report group
					//pass as a parameter to the dalHandler					
					da.InsertCommand.Parameters["@report_group_id"].Value=iReportGroupID;
					da.InsertCommand.Parameters["@entity"].Value=iEntity;

					// The values are parsed from their string form. A DBNull or non-numeric
					// report_id or sequence makes Parse throw, and that row is then logged and
					// skipped.
					da.InsertCommand.Parameters["@report_id"].Value=System.Data.SqlTypes.SqlInt32.Parse(dInfo["report_id"].ToString());
					da.InsertCommand.Parameters["@sequence"].Value=System.Data.SqlTypes.SqlInt32.Parse(dInfo[ReportGroupDetailsSequenceField].ToString());
					
					if (da.InsertCommand.Connection.State!=ConnectionState.Open) da.InsertCommand.Connection.Open();	
					da.InsertCommand.ExecuteNonQuery();
				}
				catch(SqlException sqlEx1) 
				{
					string strErrMsg=sqlEx1.Message;
					LogEvent(dSessionSet, strCommand, strErrMsg,"UpdateReportGroupDetails",connection);				
				}
				catch(System.ArgumentException argEx)
				{
					string strErrMsg=argEx.Message;
					LogEvent(dSessionSet, strCommand, strErrMsg,"UpdateReportGroupDetails",connection);				
				}
				catch(Exception err1)
				{
					string strErrMsg=err1.Message;
					LogEvent(dSessionSet, strCommand, strErrMsg,"UpdateReportGroupDetails",connection);			
				}
				finally 
				{
					connection.Close();
				}

			}
					
			return iRows;
		}
		/// <summary>
		/// Delete a report group
		/// </summary>
		/// <param name="iGroup">The ID of the group to be deleted.  Must be an ID of a group</param>
		/// <returns>Number of changed rows (should be 1)</returns>
		public static int DeleteReportGroup(DataSet dSessionSet, int iGroup, SqlConnection connection) {
			// A negative id returns 0 before any database work.
			if(iGroup<0) return 0;
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);
			decimal sessionID;
			int  iEntity;
			int iCurrentUser;
			if(!ParseSessionSet(dSessionSet, out sessionID, out iEntity, out iCurrentUser))
			{
				sessionID =0;
				iEntity=0;
				iCurrentUser=-1;
			}
		
			SqlDataAdapter da = new SqlDataAdapter();
			// Detail rows are deleted before the collection row, using the same command and
			// parameters. This way no detail rows are left pointing at a removed collection.
			string strCommand="delete p_rpt.report_collection_detail where entity_id=@entity_id and report_group_id=@report_group_id";
			SqlCommand cmd=new SqlCommand(strCommand,connection);
			cmd.CommandType=CommandType.Text;
			// A CommandTimeout of 0 lets both deletes run without a time limit.
			cmd.CommandTimeout=0;
			int iRows=0;
			try 
			{	
				cmd.Parameters.Add("@report_group_id",SqlDbType.Int);
				cmd.Parameters["@report_group_id"].Value=iGroup;
				cmd.Parameters.Add("@entity_id",SqlDbType.Int);
				cmd.Parameters["@entity_id"].Value=iEntity;

				da.DeleteCommand=cmd;
				da.DeleteCommand.Connection=connection;
				da.DeleteCommand.Connection.Open();			


				// iRows is overwritten by the second delete. The result therefore counts only
				// removed collection rows: 1 if the collection existed, 0 if not.
				iRows=da.DeleteCommand.ExecuteNonQuery();

				strCommand="delete p_rpt.report_collections where entity_id=@entity_id and report_group_id=@report_group_id";
				da.DeleteCommand.CommandText=strCommand;
				iRows=da.DeleteCommand.ExecuteNonQuery();	
				GarvizaDataAdapter.LogActivity(dSessionSet,"Report Collection",3,connection);

			}

			catch(SqlException sqlEx1) 
			{
				string strErrMsg=sqlEx1.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"DeleteReportGroup",connection);				
			}
			catch(System.ArgumentException argEx)
			{
				string strErrMsg=argEx.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"DeleteReportGroup",connection);				
			}
			catch(Exception err1)
			{
				string strErrMsg=err1.Message;
				LogEvent(dSessionSet, strCommand, strErrMsg,"DeleteReportGroup",connection);
			}
			finally 
			{
				connection.Close();
			}
			return iRows;
		}
		/// <summary>
		/// Retrieves the default report tree 
		/// </summary>
		public static DataSet GetReportCollectionTree(DataSet dSessionSet, int iRole , SqlConnection connection)
		{
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);
			decimal sessionID;
			int  iEntity;
			int iCurrentUser;
			if(!ParseSessionSet(dSessionSet, out sessionID, out iEntity, out iCurrentUser))
			{
				sessionID =0;
				iEntity=0;
				iCurrentUser=-1;
			}

			SqlDataAdapter da = new SqlDataAdapter();
			// The tree comes from a stored procedure. The navigation bar id is fixed at 5, and the
			// role and current user are passed as given.
			string strCommand="p_base.GetNavBarTree";
			SqlCommand cmd=new SqlCommand(strCommand,connection);
			cmd.Parameters.Add("@entity_id",SqlDbType.Int);
			cmd.Parameters["@entity_id"].Value=iEntity;
			cmd.Parameters.Add("@NavBarID",SqlDbType.Int);
			cmd.Parameters["@NavBarID"].Value=5;
	
			cmd.Parameters.Add("@role_id",SqlDbType.Int);
			cmd.Parameters["@role_id"].Value=iRole;
			cmd.Parameters.Add("@user_id",SqlDbType.Int);
			cmd.Parameters["@user_id"].Value=iCurrentUser;

			cmd.CommandType=CommandType.StoredProcedure;
			// A CommandTimeout of 0 lets the procedure run without a time limit.
			cmd.CommandTimeout=0;
			da.SelectCommand=cmd;
			DataSet da1 = new DataSet();
			da.MissingSchemaAction=MissingSchemaAction.AddWithKey;
   
			try 
			{
				// The result is loaded into a table named by ReportsTreeTableName. An exception
				// leaves the returned DataSet empty.
				da.Fill(da1,ReportsTreeTableName);
			}
			catch(SqlException sqlEx1) 
			{
				string strErrMsg=sqlEx1.Message;
				LogEvent(dSessionSet,strCommand,strErrMsg,"GetReportCollectionTree",connection);				
			}
			catch(System.ArgumentException argEx)
			{
				string strErrMsg=argEx.Message;
				LogEvent(dSessionSet,strCommand,strErrMsg,"GetReportCollectionTree",connection);				
			}
			catch(Exception err1)
			{
				string strErrMsg=err1.Message;
				LogEvent(dSessionSet,strCommand,strErrMsg,"GetReportCollectionTree",connection);	
			}
			finally 
			{
				connection.Close();
			}
			return da1;
		}
		/// <summary>
		/// This method does work only when bIsFolder is true; with false it runs nothing. It first
		/// points every child of the folder at the folder's own parent, found by subquery, and then
		/// deletes the folder's own link row. The order matters: deleting the link first would
		/// leave the subquery with no row, so the children would get a NULL parent. For example,
		/// with links A→B and B→C, removing B makes C's parent A and then drops A→B.
		/// </summary>
		private static void DeleteCollectionFolderRelationship(int iEntity,int iRequestingUser,int iFolder, bool bIsFolder, SqlConnection connection) {
			int iRows=0;
			string strCommand="";
			string strRelationshipTable="reportgroupfolders";
			try 
			{
				if(bIsFolder) {
					strCommand="update "+strRelationshipTable+" set parent=(select parent from "+strRelationshipTable+" where entity_id=@entity and child=@child and child_is_folder=@isFolder) where entity_id=@entity and parent=@child";
					SqlDataAdapter da = new SqlDataAdapter();
					SqlCommand cmd=new SqlCommand(strCommand,connection);
					cmd.Parameters.Add("@entity",SqlDbType.Int);					
					cmd.Parameters.Add("@child",SqlDbType.Int);
					cmd.Parameters.Add("@isFolder",SqlDbType.Int);
					cmd.Parameters["@entity"].Value=iEntity;
					cmd.Parameters["@child"].Value=iFolder;
					// This test is always true inside the outer bIsFolder branch, so @isFolder is
					// always 1 here.
					if(bIsFolder) {
						cmd.Parameters["@isFolder"].Value=1;
					}
					else {
						cmd.Parameters["@isFolder"].Value=0;
					}				
					try 
					{
						da.InsertCommand=cmd;				
						da.InsertCommand.Connection=connection;
						// The caller DeleteCollectionFolder reaches this point with the connection
						// still open, so the state check reuses that connection and does not open
						// it again.
						if (da.InsertCommand.Connection.State!=ConnectionState.Open) da.InsertCommand.Connection.Open();					
						iRows=iRows+da.InsertCommand.ExecuteNonQuery();	
						// The second statement reuses the same command and parameters, including
						// @entity, which the re-parenting update also filters on.
						strCommand="delete "+strRelationshipTable+" where entity_id=@entity and child=@child and child_is_folder=@isFolder";
						da.InsertCommand.CommandText=strCommand;
						da.InsertCommand.ExecuteNonQuery();

					}
					catch(SqlException sqlEx1) 
					{
						string strErrMsg=sqlEx1.Message;
						// This logging overload takes the entity and user directly, because this
						// helper gets no session DataSet.
						LogEvent(iEntity,iRequestingUser,strCommand,strErrMsg,"DeleteCollectionFolderRelationship",connection);				
					}
					catch(System.ArgumentException argEx)
					{
						string strErrMsg=argEx.Message;
						LogEvent(iEntity,iRequestingUser,strCommand,strErrMsg,"DeleteCollectionFolderRelationship",connection);				
					}
					catch(Exception err1)
					{
						string strErrMsg=err1.Message;
						LogEvent(iEntity,iRequestingUser,strCommand,strErrMsg,"DeleteCollectionFolderRelationship",connection);
					}
					finally 
					{
						connection.Close();
					}
				}
			}
			catch(SqlException sqlEx1) 
			{
				string strErrMsg=sqlEx1.Message;
				LogEvent(iEntity,iRequestingUser,strCommand,strErrMsg,"DeleteCollectionFolderRelationship",connection);				
			}
			catch(System.ArgumentException argEx)
			{
				string strErrMsg=argEx.Message;
				LogEvent(iEntity,iRequestingUser,strCommand,strErrMsg,"DeleteCollectionFolderRelationship",connection);				
			}
			catch(Exception err1)
			{
				string strErrMsg=err1.Message;
				LogEvent(iEntity,iRequestingUser,strCommand,strErrMsg,"DeleteCollectionFolderRelationship",connection);
			}
			finally 
			{
				connection.Close();
			}
		}
		public static int DeleteCollectionFolder(DataSet dSessionSet,int iFolder, SqlConnection connection) {
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);
			int iResult=-1;
			int iRows=0;
			string strCommand="";		

			decimal sessionID;
			int  iEntity;
			int iCurrentUser;
			if(!ParseSessionSet(dSessionSet, out sessionID, out iEntity, out iCurrentUser))
			{
				sessionID =0;
				iEntity=0;
				iCurrentUser=-1;
			}

			string strDeleteFolderTable="report_group_folder_master"; 
			try 
			{				
				// Only the folder master row is removed here. Its children and its own link row
				// are handled next by DeleteCollectionFolderRelationship.
				strCommand="delete "+strDeleteFolderTable+" where fid=@child and entity_id=@entity";
				SqlDataAdapter da = new SqlDataAdapter();
				SqlCommand cmd=new SqlCommand(strCommand,connection);
				cmd.Parameters.Add("@child",SqlDbType.Int);					
				cmd.Parameters.Add("@entity",SqlDbType.Int);
				cmd.Parameters["@entity"].Value=iEntity;
				cmd.Parameters["@child"].Value=iFolder;
				try 
				{
					da.DeleteCommand=cmd;				
					da.DeleteCommand.Connection=connection;
					// Open is called without checking the connection state, unlike the lock path
					// in GetReportGroup.
					da.DeleteCommand.Connection.Open();
					iRows=iRows+da.DeleteCommand.ExecuteNonQuery();	
					//Delete Collection-Folder relationship
					DeleteCollectionFolderRelationship(iEntity,iCurrentUser,iFolder,true,connection);
				}
				catch(SqlException sqlEx1) 
				{
					string strErrMsg=sqlEx1.Message;
					LogEvent(dSessionSet,strCommand,strErrMsg,"DeleteCollectionFolder",connection);				
				}
				catch(System.ArgumentException argEx)
				{
					string strErrMsg=argEx.Message;
					LogEvent(dSessionSet,strCommand,strErrMsg,"DeleteCollectionFolder",connection);				
				}
				catch(Exception err1)
				{
					string strErrMsg=err1.Message;
					LogEvent(dSessionSet,strCommand,strErrMsg,"DeleteCollectionFolder",connection);
				}
				finally 
				{
					connection.Close();
				}
			}
			catch(SqlException sqlEx1) 
			{
				string strErrMsg=sqlEx1.Message;
				LogEvent(dSessionSet,strCommand,strErrMsg,"DeleteCollectionFolder",connection);				
			}
			catch(System.ArgumentException argEx)
			{
				string strErrMsg=argEx.Message;
				LogEvent(dSessionSet,strCommand,strErrMsg,"DeleteCollectionFolder",connection);				
			}
			catch(Exception err1)
			{
				string strErrMsg=err1.Message;
				LogEvent(dSessionSet,strCommand,strErrMsg,"DeleteCollectionFolder",connection);
			}
			finally 
			{
				connection.Close();
			}
			// iResult is never assigned after its initial value, so the method returns -1 whatever
			// the outcome.
			return iResult;
			

		}

		/// <summary>
		/// Finds the id of a folder with the given parent and name
		/// </summary>
		/// <returns> id of the folder which matches the given criteria; -1 otherwise.</returns>
		public static int FindCollectionFolder(DataSet dSessionSet, int iParentFolder, string strFolderName, SqlConnection connection)
		{
			GarvizaDataAdapter.KeepAlive(dSessionSet, connection);
			int iFolderID=-1;
			int iRows=0;
			string strCommand="";
			decimal sessionID;
			int  iEntity;
			int iCurrentUser;
			if(!ParseSessionSet(dSessionSet, out sessionID, out iEntity, out iCurrentUser))
			{
				sessionID =0;
				iEntity=0;
				iCurrentUser=-1;
			}

			string strFolderTable="report_group_folder_master";//Location of Folder Data
			string strRelationshipTable="reportgroupfolders";//Location of Relationship
			try 
			{
				// The match must be a folder link (child_is_folder=1) under the given parent, with
				// the given name in the same entity. The id is returned through an output variable
				// and not as a result set.
				strCommand="select @folder_id=fid from "+strFolderTable+" m inner join "+strRelationshipTable+" r on m.entity_id=r.entity_id and m.fid=r.child where m.entity_id=@entity and child_is_folder=1 and parent=@parent and name=@name";
				SqlDataAdapter da = new SqlDataAdapter();
				SqlCommand cmd=new SqlCommand(strCommand,connection);
				cmd.Parameters.Add("@name",SqlDbType.NVarChar,80);
				cmd.Parameters.Add("@entity",SqlDbType.Int);
				cmd.Parameters.Add("@parent",SqlDbType.Int);
				cmd.Parameters.Add("@folder_id",SqlDbType.Int);
				cmd.Parameters["@folder_id"].Direction=ParameterDirection.Output;

				cmd.Parameters["@parent"].Value=iParentFolder;
				cmd.Parameters["@name"].Value=strFolderName;
				cmd.Parameters["@entity"].Value=iEntity;
				try 
				{
					da.SelectCommand=cmd;				
					da.SelectCommand.Connection=connection;
					da.SelectCommand.Connection.Open();
					// ExecuteNonQuery is used because the select only assigns @folder_id and
					// returns no rows to read.
					iRows=iRows+da.SelectCommand.ExecuteNonQuery();	
					// When no row matches, the output parameter stays DBNull and the method
					// returns -1. If several rows match, only one id comes back.
					if((cmd.Parameters["@folder_id"].Value)==System.DBNull.Value) {
						iFolderID=-1;
					}
					else {
						iFolderID=(int)cmd.Parameters["@folder_id"].Value;
					}
				}
				catch(SqlException sqlEx1) 
				{
					string strErrMsg=sqlEx1.Message;
					// Errors here are logged under the name FindCollectionReportFolder, not under
					// this method's own name.
					LogEvent(dSessionSet,strCommand,strErrMsg,"FindCollectionReportFolder",connection);				
				}
				catch(System.ArgumentException argEx)
				{
					string strErrMsg=argEx.Message;
					LogEvent(dSessionSet,strCommand,strErrMsg,"FindCollectionReportFolder",connection);				
				}
				catch(Exception err1)
				{
					string strErrMsg=err1.Message;
					LogEvent(dSessionSet,strCommand,strErrMsg,"FindCollectionReportFolder",connection);				
				}
				finally 
				{
					connection.Close();
				}
			}
			catch(SqlException sqlEx1) 
			{
				string strErrMsg=sqlEx1.Message;
				LogEvent(dSessionSet,strCommand,strErrMsg,"FindCollectionReportFolder",connection);				
			}
			catch(System.ArgumentException argEx)
			{
				string strErrMsg=argEx.Message;
				LogEvent(dSessionSet,strCommand,strErrMsg,"FindCollectionReportFolder",connection);				
			}
			catch(Exception err1)
			{
				string strErrMsg=err1.Message;
				LogEvent(dSessionSet,strCommand,strErrMsg,"FindCollectionReportFolder",connection);				
			}
			finally 
			{
				connection.Close();
			}
			// Any exception leaves iFolderID at -1, so callers cannot tell a failed lookup from a
			// folder that does not exist.
			return iFolderID;
		}
	}



}
