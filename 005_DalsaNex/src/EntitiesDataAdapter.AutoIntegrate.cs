/*
 * Runs the scheduled auto-integration. It reads every scheduler row with schedule_type 0 under a
 * "System" non-user session. For each schedule it points the session row at the schedule's entity
 * and folds that entity's settings into one IntegrationOptions row per gl_link_id, then calls
 * Integrate. It then logs the session off and deletes day-old AutoIntegrate activity rows. The
 * connection is closed after the schedule read and reopened only for the final delete; the method
 * returns 1 whenever it finishes without throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
	public sealed partial class EntitiesDataAdapter : GarvizaDataAdapter
	{
		#region Constants


		#endregion
		#region Public interface

		public static int AutoIntegrate(SqlConnection connection)
		{
			DataSet dsSession = CreateNonUserSession(connection);

			int entityId = 0;
			// KeepAlive's returned id is copied into the session row on every schedule, so each
			// Integrate call runs with this live session id.
			decimal sessionId = KeepAlive(dsSession, "System", connection);

			SqlDataAdapter adapter	= new SqlDataAdapter();
			string query = "select * from p_base.scheduler where schedule_type=0";
			SqlCommand command	= new SqlCommand(query, connection);

			DataSet schedules = new DataSet();

			command.CommandText		= query;
			command.CommandType		= CommandType.Text;
			adapter.SelectCommand	= command;
			adapter.MissingSchemaAction	= MissingSchemaAction.AddWithKey;
			// Any failure while filling is only logged with the query text; the run continues with
			// no schedules, and nothing is rethrown to the caller.
			try
			{
				adapter.Fill(schedules, "Schedules");
			}
			catch(SqlException sqlexception)
			{
				string exception = sqlexception.Message;
				LogEvent(dsSession, query, exception, "AutoIntegrate", connection);
			}
			catch(ArgumentException argumentexception)
			{
				string exception = argumentexception.Message;
				LogEvent(dsSession, query, exception, "AutoIntegrate", connection);
			}
			catch(Exception argumentexception)
			{
				string exception = argumentexception.Message;
				LogEvent(dsSession, query, exception, "AutoIntegrate", connection);
			}
			finally
			{
				// The connection is closed whether or not the fill succeeded, so the final delete
				// must reopen it.
				connection.Close();
			}

			// If the schedule query failed, the exception is only logged and no "Schedules" table
			// exists in the DataSet, so the loop is skipped.
			if(schedules.Tables["Schedules"]!=null)
			foreach(DataRow schedule in schedules.Tables["Schedules"].Rows)
			{
				// int.Parse on a DBNull value gets an empty string and throws FormatException;
				// nothing in the loop catches it, so one bad row ends the whole run before
				// log-off.
				entityId = int.Parse(schedule["entity_id"].ToString());
				int triggerUserId = int.Parse(schedule["user_id"].ToString());
			
				// Row 0 is assumed to exist in the session table. Entity is written before
				// GetAutoIntegrateSettings and Integrate, so both receive a session row carrying
				// this schedule's entity.
				DataRow dr = dsSession.Tables[SessionTableName].Rows[0];
				dr.BeginEdit();
				if(decimal.Parse(dr["SessionId"].ToString())!=sessionId)
				{
					dr["SessionId"]	= sessionId;
				}	
				dr["Entity"] = entityId;
				dr.EndEdit();

				// Create a client dataset with integration options
				DataTable dtIntegrationOptions	= new DataTable("IntegrationOptions");

				DataColumn tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.Int32");
				tblCol.ColumnName = IntegrationOptionsRunFlag;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.Int32");
				tblCol.ColumnName = IntegrationOptionsLinkSeq;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.String");
				tblCol.ColumnName = "gl_entity_code";
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.String");
				tblCol.ColumnName = "batch_name";
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.String");
				tblCol.ColumnName = "integration_code";
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.Int32");
				tblCol.ColumnName = IntegrationOptionsIntegrateSegmentsField;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.Int32");
				tblCol.ColumnName = IntegrationOptionsIntegrateBalancesField;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.String");
				tblCol.ColumnName = IntegrationOptionsFilterYearField;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.String");
				tblCol.ColumnName = IntegrationOptionsFilterPeriodField;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.String");
				tblCol.ColumnName = IntegrationOptionsFilterBookField;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.Int32");
				tblCol.ColumnName = IntegrationOptionsClearPosted;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.Int32");
				tblCol.ColumnName = IntegrationOptionsReverseSigns;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.Int32");
				tblCol.ColumnName = "default_item";
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);

				tblCol = new DataColumn();
				tblCol.DataType = System.Type.GetType("System.Int32");
				tblCol.ColumnName = IntegrationOptionsRebuildDataMart;
				tblCol.ReadOnly	= false;
				tblCol.Unique = false;
				dtIntegrationOptions.Columns.Add(tblCol);
			
				DataSet integrationOptions = new DataSet();
				// Rows are added through integrationOptions.Tables["IntegrationOptions"] below,
				// never through dtIntegrationOptions directly.
				integrationOptions.Merge(dtIntegrationOptions);

				DataSet settings = GetAutoIntegrateSettings(dsSession, connection);

				int linkId = -1;
				DataRow drSetting = null;
				// Only consecutive rows with the same gl_link_id merge into one options row. Link
				// ids 5,5,7 give two rows, but 5,7,5 give three, with link 5 split in two.
				foreach(DataRow setting in settings.Tables[0].Rows)
				{
					int settingLinkId	= int.Parse(setting["gl_link_id"].ToString());
					if(settingLinkId!=linkId)
					{
						// The finished row for the previous link is stored only when a new link
						// starts; the last one is stored after the loop.
						if(linkId!=-1)
							integrationOptions.Tables["IntegrationOptions"].Rows.Add(drSetting);

						drSetting = integrationOptions.Tables["IntegrationOptions"].NewRow();

						drSetting[IntegrationOptionsLinkSeq] = settingLinkId;
						drSetting["batch_name"] = "AutoIntegrate";

						// Between 06:00 and 21:59 the run is incremental (rebuild 0), outside it
						// full (rebuild 1). For example, 21:59 gives 0, while 22:00 or 05:59 gives
						// 1.
						if(DateTime.Now.Hour>=6 && DateTime.Now.Hour<=21)
						{
							drSetting[IntegrationOptionsRebuildDataMart] = 0;
						}
						else
						{
							drSetting[IntegrationOptionsRebuildDataMart] = 1;
						}

						// A schedule_options value of 1 forces a full rebuild even during the
						// daytime window.
						if(int.Parse(schedule["schedule_options"].ToString())==1)
							drSetting[IntegrationOptionsRebuildDataMart] = 1;

						if(int.Parse(drSetting[IntegrationOptionsRebuildDataMart].ToString())==0)
							drSetting["batch_name"] = "AutoIntegrate(I)"; // incremental
						else
							drSetting["batch_name"] = "AutoIntegrate(F)"; // full integration

						drSetting["integration_code"] = "";
						// Segments and balances default to 1 and are replaced if an
						// IntegrateSegments or IntegrateBalances setting follows for the same
						// link.
						drSetting[IntegrationOptionsIntegrateSegmentsField] = 1;
						drSetting[IntegrationOptionsIntegrateBalancesField] = 1;
						drSetting[IntegrationOptionsClearPosted] = 1;
						drSetting[IntegrationOptionsReverseSigns] = 1;
						// default_item comes from the first settings row of each link group only.
						drSetting["default_item"] = int.Parse(setting[EntitiesGLCompanyItemField].ToString());

						linkId = settingLinkId;
					}
					int settingType = int.Parse(setting["setting_type"].ToString());
					// The numeric value is parsed for every setting, including string-typed ones
					// such as the chart of accounts, so it must be a valid integer on every row.
					int settingNumeric = int.Parse(setting[ImportSpecNumericValueField].ToString());
					string settingString = 	setting[ImportSpecStringValueField].ToString();

					// Setting types not listed here are ignored. A repeated type within one link
					// overwrites the earlier value.
					if(settingType==(int)DorraTra.ImportSpecificationSettingTypes.ChartOfAccounts)
					{
						drSetting[IntegrationOptionsFilterBookField] = settingString;
					}
					else if(settingType==(int)DorraTra.ImportSpecificationSettingTypes.Year)
					{
						drSetting[IntegrationOptionsFilterYearField] = settingString;
					}
					else if(settingType==(int)DorraTra.ImportSpecificationSettingTypes.Period)
					{
						drSetting[IntegrationOptionsFilterPeriodField] = settingString;
					}
					else if(settingType==(int)DorraTra.ImportSpecificationSettingTypes.IncludeInIntegration)
					{
						drSetting[IntegrationOptionsRunFlag] = settingNumeric;
					}
					else if(settingType==(int)DorraTra.ImportSpecificationSettingTypes.IntegrateSegments)
					{
						drSetting[IntegrationOptionsIntegrateSegmentsField] = settingNumeric;
					}
					else if(settingType==(int)DorraTra.ImportSpecificationSettingTypes.IntegrateBalances)
					{
						drSetting[IntegrationOptionsIntegrateBalancesField] = settingNumeric;
					}
				}
				if(linkId!=-1)
				{
					integrationOptions.Tables["IntegrationOptions"].Rows.Add(drSetting);
				}
				// A schedule with no settings is skipped, and the remaining schedules are still
				// integrated.
				if(integrationOptions.Tables["IntegrationOptions"].Rows.Count==0)
					continue;

				// Passing true along with the session and connection; Integrate runs once per
				// schedule with all link rows for that entity.
				Integrate(dsSession, integrationOptions, true, connection);
			}

			// Log-off happens only after every schedule is processed; an exception thrown inside
			// the loop skips it.
			UserDataAdapter.LogOff(dsSession, connection);
			
			// The LIKE 'AutoIntegrate%' pattern matches both batch names set above,
			// "AutoIntegrate(I)" and "AutoIntegrate(F)". Only rows older than one day from the
			// server's current time are removed.
			query = "delete activities where activity_date<DATEADD(DAY,-1,GETDATE()) and(feature like 'Integration%' or feature like 'Integrate%') and activity_string1 like 'AutoIntegrate%'";
			SqlCommand cmd2 = new SqlCommand(query, connection);
			cmd2.CommandType = CommandType.Text;
			// The finally block above closed the connection, so it is opened here unless Integrate
			// or LogOff left it open.
			if(cmd2.Connection.State!=ConnectionState.Open)
				cmd2.Connection.Open();

			cmd2.ExecuteNonQuery();
			cmd2.Connection.Close();

			return 1;
		}
		
		#endregion
	}
}
