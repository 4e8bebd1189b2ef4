/*
 * Fetches report data for one entity through a SQL Server connection and returns it as ADO.NET
 * DataSets: working-budget capital and line-item details, the report library folder tree, and the
 * report catalog. Each method first calls KeepAlive and ParseSessionSet on the session DataSet,
 * then binds the entity, user and session values to a command and fills a new DataSet. Errors are
 * not thrown to the caller; they are passed to LogEvent, and the DataSet comes back with whatever
 * was filled, possibly no tables. Every fill is followed by connection.Close(), so the caller's
 * connection is closed when a method returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
	public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
	{

		/// <summary>
		/// Runs p_rpt.GetWorkingBudgetDetails with detail type 2 and returns its rows in a table
		/// named by ReportsCapitalDetailTableName.
		/// </summary>
		public static DataSet GetWorkingCapitalDetails(DataSet dSessionSet, int iReportID, decimal runDate, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			int iEntityID, iUserID;
			decimal iSessionID;
			// When ParseSessionSet returns false, the query still runs, with session 0, entity 0
			// and user -1.
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out iUserID))
			{
				iSessionID = new decimal();
				iEntityID = 0;		//bad session, rollback to default
				iUserID = -1;
			}

			SqlDataAdapter myDataAdapter = new SqlDataAdapter();

			string storeProc = "p_rpt.GetWorkingBudgetDetails";

			// View - create the command
			SqlCommand myCommand = new SqlCommand(storeProc, connection);
			// add command text and parameters

			// entity id
			myCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			myCommand.Parameters["@entity_id"].Value = iEntityID;

			// user id
			myCommand.Parameters.Add("@user_id", SqlDbType.Int);
			myCommand.Parameters["@user_id"].Value = iUserID;

			// detail type
			myCommand.Parameters.Add("@detail_type", SqlDbType.SmallInt);
			// Only this value differs from GetWorkingLineItemDetails, which passes 3 to the same
			// procedure.
			myCommand.Parameters["@detail_type"].Value = 2;

			// report id
			myCommand.Parameters.Add("@report_id", SqlDbType.Int);
			myCommand.Parameters["@report_id"].Value = iReportID;

			// session id
			myCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
			myCommand.Parameters["@session_id"].Value = iSessionID;

			// run_date
			myCommand.Parameters.Add("@rundate", SqlDbType.Decimal);
			// Precision 38 and scale 15 give the decimal(38,15) shape that the folder query also
			// uses for its rundate column; a run date with more than 15 decimal places does not
			// fit this scale.
			myCommand.Parameters["@rundate"].Precision = 38;
			myCommand.Parameters["@rundate"].Scale = 15;

			myCommand.Parameters["@rundate"].Value = runDate;


			myCommand.CommandType = CommandType.StoredProcedure;
			// A timeout of 0 lets the procedure run with no time limit, so a slow report blocks
			// this call until the server returns.
			myCommand.CommandTimeout = 0;

			myDataAdapter.SelectCommand = myCommand;
			//Create the new dataset to fill it;
			DataSet returnDataSet = new DataSet();
			// AddWithKey also brings primary key information from the result into the new table.
			myDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				myDataAdapter.SelectCommand.CommandText = storeProc;
				// SqlDataAdapter.Fill opens a closed connection itself and closes it again, so the
				// caller need not open it first.
				myDataAdapter.Fill(returnDataSet, ReportsCapitalDetailTableName);
			}
			catch(SqlException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetReportCapitalDetails", connection);
			}
			catch(ArgumentException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetReportCapitalDetails", connection);
			}
			catch (Exception e)
			{
				string strEventDetails = e.Message.ToString();
				// Any failure ends here after logging under the label GetReportCapitalDetails; the
				// caller then gets the empty DataSet created above.
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetReportCapitalDetails", connection);
			}
			finally
			{
				// Runs on success and failure alike, so the connection is closed even if it was
				// open before the call.
				connection.Close();
			}

			return returnDataSet;
		}

		/// <summary>
		/// Same procedure and parameters as GetWorkingCapitalDetails except detail type 3, with
		/// rows going to the table named by ReportsLineItemDetailTableName.
		/// </summary>
		public static DataSet GetWorkingLineItemDetails(DataSet dSessionSet, int iReportID, decimal runDate, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			int iEntityID, iUserID;
			decimal iSessionID;
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out iUserID))
			{
				iSessionID = new decimal();
				iEntityID = 0;		//bad session, rollback to default
				iUserID = -1;
			}

			SqlDataAdapter myDataAdapter = new SqlDataAdapter();

			string storeProc = "p_rpt.GetWorkingBudgetDetails";

			// View - create the command
			SqlCommand myCommand = new SqlCommand(storeProc, connection);
			// add command text and parameters

			// entity id
			myCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			myCommand.Parameters["@entity_id"].Value = iEntityID;

			// user id
			myCommand.Parameters.Add("@user_id", SqlDbType.Int);
			myCommand.Parameters["@user_id"].Value = iUserID;

			// detail type
			myCommand.Parameters.Add("@detail_type", SqlDbType.SmallInt);
			// Detail type 3 selects line-item detail from the procedure that
			// GetWorkingCapitalDetails calls with 2.
			myCommand.Parameters["@detail_type"].Value = 3;

			// report id
			myCommand.Parameters.Add("@report_id", SqlDbType.Int);
			myCommand.Parameters["@report_id"].Value = iReportID;

			// session id
			myCommand.Parameters.Add("@session_id", SqlDbType.Decimal);
			myCommand.Parameters["@session_id"].Value = iSessionID;

			// run_date
			myCommand.Parameters.Add("@rundate", SqlDbType.Decimal);
			myCommand.Parameters["@rundate"].Precision = 38;
			myCommand.Parameters["@rundate"].Scale = 15;

			myCommand.Parameters["@rundate"].Value = runDate;


			myCommand.CommandType = CommandType.StoredProcedure;
			myCommand.CommandTimeout = 0;

			myDataAdapter.SelectCommand = myCommand;
			//Create the new dataset to fill it;
			DataSet returnDataSet = new DataSet();
			myDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				myDataAdapter.SelectCommand.CommandText = storeProc;
				myDataAdapter.Fill(returnDataSet, ReportsLineItemDetailTableName);
			}
			catch(SqlException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetReportLineItemDetails", connection);
			}
			catch(ArgumentException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetReportLineItemDetails", connection);
			}
			catch (Exception e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetReportLineItemDetails", connection);
			}
			finally
			{
				connection.Close();
			}

			return returnDataSet;
		}


		/// <summary>
		/// Returns the report library folder tree for the session's entity as one table named by
		/// ReportsTreeTableName, using inline SQL instead of a stored procedure.
		/// </summary>
		public static DataSet GetLibraryFolders(DataSet dSessionSet, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			int iEntityID, iUserID;
			decimal iSessionID;
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out iUserID))
			{
				iSessionID = new decimal();
				iEntityID = 0;		//bad session, rollback to default
				iUserID = -1;
			}

			SqlDataAdapter myDataAdapter = new SqlDataAdapter();

			// Each folder row has child = folder id and parent = its parent id, or -1 when no
			// parent link exists. The name fills both name and description. child_is_folder is
			// always 1 and rundate is always 0.
			string storeProc = "select f.fid child,f.name name,f.name description, ISNULL(cf.parent,-1) parent, 1 child_is_folder,convert(decimal(38,15),0) rundate ";
			// The left join keeps folders with no parent row, so a top-level folder with fid 5 and
			// no match in reportlibfolders comes back with parent -1.
			storeProc += "from reportlib_folder_master f left join reportlibfolders cf on f.fid=cf.child and cf.child_is_folder=1 and f.entity_id=cf.entity_id where f.entity_id=@entity_id";

			// View - create the command
			SqlCommand myCommand = new SqlCommand(storeProc, connection);
			// add command text and parameters

			// entity_id
			myCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			// The entity id is bound as a parameter rather than joined into the SQL text. With a
			// bad session it is 0.
			myCommand.Parameters["@entity_id"].Value = iEntityID;


			myDataAdapter.SelectCommand = myCommand;
			//Create the new dataset to fill it;
			DataSet returnDataSet = new DataSet();
			myDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				myDataAdapter.Fill(returnDataSet, ReportsTreeTableName);
				
			}
			catch(SqlException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetLibraryFolders", connection);
			}
			catch(ArgumentException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetLibraryFolders", connection);
			}
			catch (Exception e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetLibraryFolders", connection);
			}
			finally
			{
				connection.Close();
			}

			return returnDataSet;
		}

		public static DataSet GetCatalogView(DataSet dSessionSet, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			int iEntityID, iUserID;
			decimal iSessionID;
			if (!ParseSessionSet(dSessionSet, out iSessionID, out iEntityID, out iUserID))
			{
				iSessionID = new decimal();
				iEntityID = 0;		//bad session, rollback to default
				iUserID = -1;
			}

			SqlDataAdapter myDataAdapter = new SqlDataAdapter();

			string storeProc = "p_rpt.GetReportCatalog";

			// View - create the command
			SqlCommand myCommand = new SqlCommand(storeProc, connection);
			// add command text and parameters

			// entity_id
			myCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			myCommand.Parameters["@entity_id"].Value = iEntityID;

			// source
			myCommand.Parameters.Add("@source", SqlDbType.Int);
			// Source 0 returns the report list. The same parameter object is changed to 1 and 2
			// for the later calls.
			myCommand.Parameters["@source"].Value = 0;

			// user id
			myCommand.Parameters.Add("@user_id", SqlDbType.Int);
			myCommand.Parameters["@user_id"].Value = iUserID;

			myDataAdapter.SelectCommand = myCommand;
			//Create the new dataset to fill it;
			DataSet returnDataSet = new DataSet();
			myDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				// CommandType is set only here, inside the first try, and stays on the shared
				// command for the two later fills.
				myDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				myDataAdapter.Fill(returnDataSet, "ReportList");
			}
			catch(SqlException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetCatalogView", connection);
			}
			catch(ArgumentException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetCatalogView", connection);
			}
			catch (Exception e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetCatalogView", connection);
			}
			finally
			{
				// The connection is closed between runs; the next Fill reopens it by itself.
				connection.Close();
			}

			// ====================
			// grab the rows
			myCommand.Parameters["@source"].Value = 1;
			// A separate DataSet per run keeps each result under its own table name until the
			// merge.
			DataSet linesDataSet = new DataSet();
			myDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				myDataAdapter.Fill(linesDataSet, "LinesList");
			}
			catch(SqlException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetCatalogView", connection);
			}
			catch(ArgumentException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetCatalogView", connection);
			}
			catch (Exception e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetCatalogView", connection);
			}
			finally
			{
				connection.Close();
			}

			// ====================
			// grab the columns
			myCommand.Parameters["@source"].Value = 2;
			// Third run, with @source 2, fills the ColumnsList table.
			DataSet columnsDataSet = new DataSet();
			myDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try
			{
				myDataAdapter.Fill(columnsDataSet, "ColumnsList");
			}
			catch(SqlException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetCatalogView", connection);
			}
			catch(ArgumentException e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetCatalogView", connection);
			}
			catch (Exception e)
			{
				string strEventDetails = e.Message.ToString();
				LogEvent(dSessionSet, storeProc, strEventDetails, "GetCatalogView", connection);
			}
			finally
			{
				connection.Close();
			}

			// ====================
			returnDataSet.Merge(linesDataSet);
			// Merge adds ColumnsList after LinesList. If one run failed, its table is missing from
			// the result but the others are still returned.
			returnDataSet.Merge(columnsDataSet);
			return returnDataSet;
		}
	}
}
