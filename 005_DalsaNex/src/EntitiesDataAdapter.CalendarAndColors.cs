/*
 * Reads and writes per-entity color settings, the fiscal calendar and its current period, and two
 * code-gated stored procedure lookups. After any early input checks, each method calls KeepAlive
 * and takes entity and user from the session set, falling back to entity 0 and user -1. It then
 * runs parameterized SQL on the caller's connection, logs failures through LogEvent and closes the
 * connection in a finally block. Integer results sum affected rows or carry a SqlException number.
 * SetDefaultColors writes an entity's user -1 color rows, ResetColors copies from entity 0 user
 * -1, and the calendar methods share gl_calendar and gl_year.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace DalsaNex {
	public sealed partial class EntitiesDataAdapter : GarvizaDataAdapter {

		/// <summary>
		/// Writes the fore and back colors of each row in the update set onto the stored color with
		/// the same color_id for the session's entity and user, one UPDATE per row. A color_id with
		/// no stored match updates nothing and adds 0. The result is the total of affected rows.
		/// </summary>
		public static int UpdateColors(DataSet dSessionSet, DataSet updateSet, SqlConnection connection) {
			// Only the first table's name is checked. An update set with no tables throws here,
			// before any try block or logging.
			if(updateSet.Tables[0].TableName != ColorsTableName) return 0;

			if(updateSet.Tables[ColorsTableName].Rows.Count == 0) return 0;

			KeepAlive(dSessionSet, connection);

			decimal clientCode;
			int nEntityID, nUserID;
			if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out clientCode, out nEntityID, out nUserID)) {
				clientCode = 0;
				nEntityID = 0;
				nUserID = -1;
			}

			SqlDataAdapter cpUpdateCommand = new SqlDataAdapter();

			string update="update colors set forecolor=@forecolor"
				+ ",backcolor=@backcolor"
				+ " where entity_id=@entity_id and user_id=@user_id"
				+ " and color_id=@color_id";

			SqlCommand trUpdateCommand = new SqlCommand(update, connection);
			int iRowsAffected = 0;

			trUpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			trUpdateCommand.Parameters["@entity_id"].Value = nEntityID;
			trUpdateCommand.Parameters.Add("@user_id", SqlDbType.Int);
			// Entity 0 always pairs with user -1, whatever user the session holds. Any other
			// entity uses the session's user. ResetColors applies the same rule.
			if(nEntityID == 0) trUpdateCommand.Parameters["@user_id"].Value = -1;
			else trUpdateCommand.Parameters["@user_id"].Value = nUserID;
			trUpdateCommand.Parameters.Add("@color_id", SqlDbType.Int);
			trUpdateCommand.Parameters.Add("@forecolor", SqlDbType.Int);
			trUpdateCommand.Parameters.Add("@backcolor", SqlDbType.Int);

			try {
				foreach(DataRow r in updateSet.Tables[ColorsTableName].Rows) {
					try {
						// Each value is parsed from its string form, so a null or non-numeric cell
						// throws. That row is logged and skipped, and the loop goes on with the
						// next row.
						trUpdateCommand.Parameters["@color_id"].Value = SqlInt32.Parse(r[ColorsColorIDField].ToString());
						trUpdateCommand.Parameters["@forecolor"].Value = SqlInt32.Parse(r[ColorsForecolorField].ToString());
						trUpdateCommand.Parameters["@backcolor"].Value = SqlInt32.Parse(r[ColorsBackcolorField].ToString());

						// The adapter only holds the command. The command runs directly through
						// ExecuteNonQuery, not through the adapter's Update, here and in every
						// method below.
						cpUpdateCommand.UpdateCommand = trUpdateCommand;
						cpUpdateCommand.UpdateCommand.Connection = connection;
						// The connection is opened for each row and closed after it, so every row
						// starts from a closed connection.
						if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
						iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();
						cpUpdateCommand.UpdateCommand.Connection.Close();
					}
					catch(ArgumentException e) {
						String sMessage = e.Message;
						LogEvent(dSessionSet, update, sMessage, "UpdateColors", connection);
					}
					catch(SqlException sqle) {
						String sMessage = sqle.Message;
						LogEvent(dSessionSet, update, sMessage, "UpdateColors", connection);
						// The error number replaces the running count, and later rows still add to
						// it. For example, 2 rows, then an error numbered N, then 1 more row
						// returns N + 1.
						iRowsAffected = sqle.Number;
					}
					catch( Exception e ) {
						string sMessage = e.Message;
						LogEvent(dSessionSet, update, sMessage, "UpdateColors", connection);
					}
					finally {
						connection.Close();
					}
				}

				LogActivity(dSessionSet, "Updated Color Settings", 2, connection);
			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "UpdateColors", connection);
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, update, sMessage, "UpdateColors", connection);
				iRowsAffected = sqle.Number;
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "UpdateColors", connection);
			}
			finally {
				connection.Close();
			}

			return iRowsAffected;
		}

		/// <summary>
		/// Deletes every color row of the session's entity and user. With bFactoryDefault it then
		/// copies in the rows stored under entity 0 and user -1, relabelled with this entity and
		/// user. Without bFactoryDefault the user is left with no color rows. The result is rows
		/// deleted plus rows copied, so 10 deleted and 10 copied returns 20, unless a SqlException
		/// number replaces it.
		/// </summary>
		public static int ResetColors(DataSet dSessionSet, bool bFactoryDefault, SqlConnection connection) {
			KeepAlive(dSessionSet, connection);

			decimal clientCode;
			int nEntityID, nUserID;
			if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out clientCode, out nEntityID, out nUserID)) {
				clientCode=0;
				nEntityID=0;
				nUserID=-1;
			}

			SqlDataAdapter cpUpdateCommand = new SqlDataAdapter();

			string update="delete colors where entity_id=@entity_id and user_id=@user_id";
			SqlCommand trUpdateCommand = new SqlCommand(update, connection);
			int iRowsAffected = 0;

			trUpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			trUpdateCommand.Parameters["@entity_id"].Value = nEntityID;
			trUpdateCommand.Parameters.Add("@user_id", SqlDbType.Int);
			if(nEntityID == 0) trUpdateCommand.Parameters["@user_id"].Value = -1;
			else trUpdateCommand.Parameters["@user_id"].Value = nUserID;

			try {
				cpUpdateCommand.UpdateCommand = trUpdateCommand;
				cpUpdateCommand.UpdateCommand.Connection = connection;
				if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
				iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();
				cpUpdateCommand.UpdateCommand.Connection.Close();				

				LogActivity(dSessionSet, "Reset Color Settings", 2, connection);
			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "ResetColors", connection);
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, update, sMessage, "ResetColors", connection);
				iRowsAffected = sqle.Number;
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "ResetColors", connection);
			}
			finally {
				connection.Close();
			}

			if(bFactoryDefault) {
				// The select list follows the table's column order, with the two parameters taking
				// the place of entity_id and user_id. Each source row thus becomes a copy owned by
				// this entity and user.
				update="insert into colors select @entity_id,@user_id,color_id,label,forecolor,backcolor,sort_order,single_color,comment from colors where entity_id = 0 and user_id = -1";
				
				try {
					// The same command is reused with new text, so @entity_id and @user_id keep
					// the values set for the delete.
					cpUpdateCommand.UpdateCommand.CommandText = update;
					cpUpdateCommand.UpdateCommand.Connection = connection;
					if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
					iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();
					cpUpdateCommand.UpdateCommand.Connection.Close();

					LogActivity(dSessionSet, "Reset Color Settings", 2, connection);
				}
				catch(ArgumentException e) {
					String sMessage = e.Message;
					LogEvent(dSessionSet, update, sMessage, "ResetColors", connection);
				}
				catch(SqlException sqle) {
					String sMessage = sqle.Message;
					LogEvent(dSessionSet, update, sMessage, "ResetColors", connection);
					iRowsAffected = sqle.Number;
				}
				catch( Exception e ) {
					string sMessage = e.Message;
					LogEvent(dSessionSet, update, sMessage, "ResetColors", connection);
				}
				finally {
					connection.Close();
				}
			}
		
			return iRowsAffected;
		}

		/// <summary>
		/// Makes the session user's colors the entity's user -1 set: rows are deleted, then the
		/// user's rows are copied with user_id -1. With bAllUsers, the delete removes every entity
		/// row whose user differs from the session user, including the old user -1 rows and other
		/// users' own colors. Without it, only the user -1 rows go. For user 7 of entity 3 with
		/// bAllUsers, rows of all users but 7 are deleted, and user 7's rows are copied as user -1.
		/// </summary>
		public static int SetDefaultColors(DataSet dSessionSet, bool bAllUsers, SqlConnection connection) {
			KeepAlive(dSessionSet, connection);

			decimal clientCode;
			int nEntityID, nUserID;
			if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out clientCode, out nEntityID, out nUserID)) {
				clientCode=0;
				nEntityID=0;
				nUserID=-1;
			}

			SqlDataAdapter cpUpdateCommand = new SqlDataAdapter();

			string update="delete colors where entity_id=@entity_id and user_id";
			if(bAllUsers) update+="<>";
			else update+="=";
			update+="@user_id";
			
			SqlCommand trUpdateCommand = new SqlCommand(update, connection);
			int iRowsAffected = 0;

			trUpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			trUpdateCommand.Parameters["@entity_id"].Value = nEntityID;
			trUpdateCommand.Parameters.Add("@user_id", SqlDbType.Int);
			// The value must match the operator joined into the text: the session user for <>, and
			// -1 for =.
			if(bAllUsers) trUpdateCommand.Parameters["@user_id"].Value = nUserID;
			else trUpdateCommand.Parameters["@user_id"].Value = -1;

			try {
				cpUpdateCommand.UpdateCommand = trUpdateCommand;
				cpUpdateCommand.UpdateCommand.Connection = connection;
				if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
				iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();
				cpUpdateCommand.UpdateCommand.Connection.Close();				
			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "SetDefaultColors", connection);
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, update, sMessage, "SetDefaultColors", connection);
				iRowsAffected = sqle.Number;
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "SetDefaultColors", connection);
			}
			finally {
				connection.Close();
			}

			// entity_id comes from the source row and user_id is fixed at -1, so the copies stay
			// in the same entity.
			update="insert into colors select entity_id,-1,color_id,label,forecolor,backcolor,sort_order,single_color,comment from colors where entity_id = @entity_id and user_id = @user_id";
			// The copy reads the session user's rows, so @user_id becomes that user again,
			// whichever value the delete used.
			trUpdateCommand.Parameters["@user_id"].Value = nUserID;
			
			try {
				cpUpdateCommand.UpdateCommand.CommandText = update;
				cpUpdateCommand.UpdateCommand.Connection = connection;
				if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
				iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();
				cpUpdateCommand.UpdateCommand.Connection.Close();				

				LogActivity(dSessionSet, "Set Default Color Settings", 2, connection);
			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "SetDefaultColors", connection);
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, update, sMessage, "SetDefaultColors", connection);
				iRowsAffected = sqle.Number;
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "SetDefaultColors", connection);
			}
			finally {
				connection.Close();
			}
			
			return iRowsAffected;
		}

		/// <summary>
		/// Returns the session entity's calendar periods ordered by year and period, in a table
		/// named by CalendarTableName. If the query fails, the error is logged and the DataSet may
		/// come back empty.
		/// </summary>
		public static DataSet GetCalendar(DataSet dSessionSet, SqlConnection connection) {
			KeepAlive(dSessionSet, connection);

			decimal clientCode;
			int nEntityID, nUserID;
			if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out clientCode, out nEntityID, out nUserID)) {
				clientCode=0;
				nEntityID=0;
				nUserID=-1;
			}

			SqlDataAdapter cpSelectCommand = new SqlDataAdapter();

			// gl_default is 1 only on the period that its year's gl_year row names as
			// current_period, and 0 elsewhere. Years with current_period 0 are left out of the
			// join. month_name converts the int period_end_date to a datetime, which SQL Server
			// reads as a count of days from its base date.
			string select="select c.fiscal_period,c.fiscal_year,c.description,c.end_date,datename(month,convert(datetime,period_end_date)) month_name,isnull(y.gl_default,0) gl_default, c.period_end_date "
				+ " from gl_calendar c left join (select entity_id,1 gl_default,fiscal_year,current_period from gl_year where current_period<>0) y"
				+ " on c.entity_id=y.entity_id and c.fiscal_year=y.fiscal_year and c.fiscal_period=y.current_period"
				+ " where c.entity_id=@entity_id order by c.fiscal_year,c.fiscal_period";
			SqlCommand trSelectCommand = new SqlCommand(select, connection);

			trSelectCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			trSelectCommand.Parameters["@entity_id"].Value = nEntityID;

			cpSelectCommand.SelectCommand = trSelectCommand;
			DataSet dSet = new DataSet();
			cpSelectCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try {
				cpSelectCommand.Fill(dSet, CalendarTableName);				
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, select, sMessage, "GetCalendar", connection);
			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, select, sMessage, "GetCalendar", connection);
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, select, sMessage, "GetCalendar", connection);
			}
			finally {
				connection.Close();
			}

			return dSet;
		}

		/// <summary>
		/// Deletes every gl_calendar row of the session's entity and returns how many were removed,
		/// or 0 on any failure. gl_year rows are left as they are.
		/// </summary>
		public static int RemoveAllCalendarItems(DataSet dSessionSet, SqlConnection connection) {
			KeepAlive(dSessionSet, connection);

			int iResult = 0;
			decimal clientCode;
			int nEntityID, nUserID;
			if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out clientCode, out nEntityID, out nUserID)) {
				clientCode=0;
				nEntityID=0;
				nUserID=-1;
			}

			SqlDataAdapter cpDeleteCommand = new SqlDataAdapter();

			string delete="delete gl_calendar where entity_id=@entity_id";

			SqlCommand trDeleteCommand = new SqlCommand(delete, connection);

			trDeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			try {
				trDeleteCommand.Parameters["@entity_id"].Value = nEntityID;
				cpDeleteCommand.DeleteCommand = trDeleteCommand;
				cpDeleteCommand.DeleteCommand.Connection = connection;
				cpDeleteCommand.DeleteCommand.Connection.Open();
				iResult = cpDeleteCommand.DeleteCommand.ExecuteNonQuery();

				LogActivity(dSessionSet, "Calendar emptied", 2, connection);
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, delete, sMessage, "RemoveAllCalendarItems", connection);
			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, delete, sMessage, "RemoveAllCalendarItems", connection);
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, delete, sMessage, "RemoveAllCalendarItems", connection);
			}
			finally {
				connection.Close();
			}

			return iResult;
		}

		/// <summary>
		/// Replaces the entity's whole calendar with the update set's rows, then adds a gl_year row
		/// for each fiscal year that has periods but no year row. The result is rows deleted plus
		/// inserted plus years added, so 12 deleted, 12 inserted and 1 new year gives 25. A failed
		/// period insert rolls everything back and returns 0 or the SqlException number.
		/// </summary>
		public static int UpdateCalendar(DataSet dSessionSet, DataSet updateSet, SqlConnection connection) {
			// As in UpdateColors, only the first table's name is checked, and a set with no tables
			// throws before the try.
			if(updateSet.Tables[0].TableName != CalendarTableName) return 0;
			bool bHasRows = false;
			// bHasRows is set when the table is empty. That case commits the delete alone further
			// down, returns 0 and adds no gl_year rows.
			if(updateSet.Tables[CalendarTableName].Rows.Count == 0) {
				bHasRows = true;
			}

			KeepAlive(dSessionSet, connection);

			decimal clientCode;
			int nEntityID, nUserID;
			if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out clientCode, out nEntityID, out nUserID)) {
				clientCode=0;
				nEntityID=0;
				nUserID=-1;
			}

			SqlDataAdapter cpUpdateCommand = new SqlDataAdapter();
			string update="delete gl_calendar where "
				+ "entity_id=@entityid";
			SqlCommand trUpdateCommand = new SqlCommand(update, connection);
			int iRowsAffected = 0;

			trUpdateCommand.Parameters.Add("@entityid", SqlDbType.Int);
			trUpdateCommand.Parameters["@entityid"].Value = nEntityID;
			SqlTransaction transaction = null;

			try {
				cpUpdateCommand.UpdateCommand = trUpdateCommand;
				cpUpdateCommand.UpdateCommand.Connection = connection;
				if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
				// The delete and the periods' inserts are saved together or not at all.
				transaction = connection.BeginTransaction();
				// The command keeps this transaction when its text changes, so the period inserts
				// below run in it too.
				trUpdateCommand.Transaction = transaction;
				iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();

				if(bHasRows) {
					transaction.Commit();
					LogActivity(dSessionSet, "Calendar", 2, connection);
					return 0;
				}

				// Added once, after the delete. Only their values change for each row.
				trUpdateCommand.Parameters.Add("@period", SqlDbType.Int);
				trUpdateCommand.Parameters.Add("@year", SqlDbType.Int);
				trUpdateCommand.Parameters.Add("@description", SqlDbType.NVarChar, 250);
				trUpdateCommand.Parameters.Add("@enddate", SqlDbType.NVarChar, 250);
				trUpdateCommand.Parameters.Add("@period_end_date", SqlDbType.Int);
				
				// Style 120 makes SQL Server read @enddate as yyyy-mm-dd hh:mi:ss. End date text
				// in any other form fails the insert and rolls the calendar back. The values
				// follow the table's column order.
				update="insert into gl_calendar values(@entityid,@period,@year,@description,"
					+ "convert(datetime,@enddate,120)"
					+ ",@period_end_date"
					+")";

				cpUpdateCommand.UpdateCommand.CommandText = update;

			foreach(DataRow r in updateSet.Tables[CalendarTableName].Rows) {
				try {
					trUpdateCommand.Parameters["@description"].Value = new SqlString(r["description"].ToString());
					trUpdateCommand.Parameters["@enddate"].Value = new SqlString(r[CalendarEndDateField].ToString());
					trUpdateCommand.Parameters["@period"].Value = SqlInt32.Parse(r[CalendarPeriodField].ToString());
					trUpdateCommand.Parameters["@year"].Value = SqlInt32.Parse(r[CalendarYearField].ToString());
					// period_end_date goes in as an int, the day number that GetCalendar turns
					// back into a month name.
					trUpdateCommand.Parameters["@period_end_date"].Value = SqlInt32.Parse(r[CalendarPeriodEndDateField].ToString());

					cpUpdateCommand.UpdateCommand = trUpdateCommand;
					cpUpdateCommand.UpdateCommand.Connection = connection;
					if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
					iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();
				}
				catch(ArgumentException e) {
					// The message starts with the failing row's end date text, which identifies
					// the row in the log.
					String sMessage = trUpdateCommand.Parameters["@enddate"].Value.ToString() + " " + e.Message;
					// Any failing row rolls back the delete and all earlier inserts, then returns
					// at once. The outer finally still closes the connection.
					RollbackQuietly(transaction);
					LogEvent(dSessionSet, update, sMessage, "UpdateCalendar", connection);
					return 0;
				}
				catch(SqlException sqle) {
					String sMessage = trUpdateCommand.Parameters["@enddate"].Value.ToString() + " " + sqle.Message;
					RollbackQuietly(transaction);
					LogEvent(dSessionSet, update, sMessage, "UpdateCalendar", connection);
					iRowsAffected = sqle.Number;
					return iRowsAffected;
				}
				catch( Exception e ) {
					string sMessage = trUpdateCommand.Parameters["@enddate"].Value.ToString() + " " + e.Message;
					RollbackQuietly(transaction);
					LogEvent(dSessionSet, update, sMessage, "UpdateCalendar", connection);
					return 0;
				}
			}
			// From here the calendar is saved. The gl_year step runs after the commit, so its
			// failure is logged but does not undo the calendar.
			transaction.Commit();
			LogActivity(dSessionSet, "Calendar", 2, connection);

			// Builds one gl_year row per year, in gl_year's column order: the first of January of
			// fiscal_year, built from text, then the last period's end_date, the period count, 0,
			// that start again as a day number, and the last period's period_end_date.
			update="insert into gl_year select m.entity_id,m.fiscal_year,"
				+ "CONVERT(datetime,convert(nvarchar(4),m.fiscal_year)+'-01-01')"
					+",c.end_date,m.num,0,convert(int,CONVERT(datetime,convert(nvarchar(4),m.fiscal_year)+'-01-01'))"
					+",c.period_end_date ";
				// m groups the entity's periods by year, giving the highest period and the count.
				// The join back to gl_calendar fetches that period's dates. Periods 1 to 12 give
				// fperiod 12 and num 12.
				update+=" from (select entity_id,MAX(fiscal_period) fperiod,fiscal_year,COUNT(*) num from gl_calendar where entity_id=@entityid"
				+ " group by entity_id,fiscal_year) m"
				+ " inner join gl_calendar c on m.entity_id=c.entity_id and m.fiscal_year=c.fiscal_year and m.fperiod=c.fiscal_period ";
				// Only years with no gl_year row are added. Existing year rows, current_period
				// included, stay as they were.
				update+=" left join gl_year y on y.entity_id=m.entity_id and y.fiscal_year=m.fiscal_year where y.fiscal_year is null";

			try {
				cpUpdateCommand.UpdateCommand.CommandText = update;
				cpUpdateCommand.UpdateCommand.Connection = connection;
				if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
				iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();
				cpUpdateCommand.UpdateCommand.Connection.Close(); 
			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "UpdateCalendar", connection);
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, update, sMessage, "UpdateCalendar", connection);
				iRowsAffected = sqle.Number;
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "UpdateCalendar", connection);
			}
			finally {
				connection.Close();
			}

			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				RollbackQuietly(transaction);
				LogEvent(dSessionSet, update, sMessage, "UpdateCalendar", connection);
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				RollbackQuietly(transaction);
				LogEvent(dSessionSet, update, sMessage, "UpdateCalendar", connection);
				iRowsAffected = sqle.Number;
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				RollbackQuietly(transaction);
				LogEvent(dSessionSet, update, sMessage, "UpdateCalendar", connection);
			}
			finally {
				connection.Close();
			}

			return iRowsAffected;
		}

		/// <summary>
		/// Moves the entity's current period to iPeriod of iYear. First every year's current_period
		/// is set to 0, then the given year's row gets iPeriod, which GetCalendar flags with
		/// gl_default 1. The result is years cleared plus years set, so 3 cleared and 1 set gives
		/// 4.
		/// </summary>
		public static int UpdateDefaultPeriod(DataSet dSessionSet, int iPeriod, int iYear, SqlConnection connection) {
			KeepAlive(dSessionSet, connection);

			decimal clientCode;
			int nEntityID, nUserID;
			if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out clientCode, out nEntityID, out nUserID)) {
				clientCode=0;
				nEntityID=0;
				nUserID=-1;
			}

			SqlDataAdapter cpUpdateCommand = new SqlDataAdapter();
			string update="update gl_year set current_period=0 where entity_id=@entityid";
			SqlCommand trUpdateCommand = new SqlCommand(update, connection);
			int iRowsAffected = 0;

			trUpdateCommand.Parameters.Add("@entityid", SqlDbType.Int);
			trUpdateCommand.Parameters["@entityid"].Value = nEntityID;

			try {
				cpUpdateCommand.UpdateCommand = trUpdateCommand;
				cpUpdateCommand.UpdateCommand.Connection = connection;
				if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
				iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();
				cpUpdateCommand.UpdateCommand.Connection.Close();

				LogActivity(dSessionSet, "Current Period", 2, connection);

				trUpdateCommand.Parameters.Add("@period", SqlDbType.Int);
				trUpdateCommand.Parameters.Add("@year", SqlDbType.Int);
				
				// The two updates run separately, without a transaction. If this one fails or
				// matches no gl_year row, every year stays at 0.
				update="update gl_year set current_period=@period where entity_id=@entityid and fiscal_year=@year";

				cpUpdateCommand.UpdateCommand.CommandText = update;
				trUpdateCommand.Parameters["@period"].Value = iPeriod;
				trUpdateCommand.Parameters["@year"].Value = iYear;

						cpUpdateCommand.UpdateCommand = trUpdateCommand;
						cpUpdateCommand.UpdateCommand.Connection = connection;
						if(cpUpdateCommand.UpdateCommand.Connection.State != ConnectionState.Open) cpUpdateCommand.UpdateCommand.Connection.Open();
						iRowsAffected += cpUpdateCommand.UpdateCommand.ExecuteNonQuery();
						cpUpdateCommand.UpdateCommand.Connection.Close(); 

			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "UpdateDefaultPeriod", connection);
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, update, sMessage, "UpdateDefaultPeriod", connection);
				iRowsAffected = sqle.Number;
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, update, sMessage, "UpdateDefaultPeriod", connection);
			}
			finally {
				connection.Close();
			}

			return iRowsAffected;
		}

		/// <summary>
		/// Returns the empty DataSet unless Code equals the fixed request string under
		/// String.CompareTo, a culture-sensitive comparison that a null Code also fails. Otherwise
		/// GetResetCode runs with a key position from GetRandomNumber(1,5), and its rows come back
		/// in a table named resetcode.
		/// </summary>
		public static DataSet ResetCode(DataSet dSessionSet, string Code, SqlConnection connection ) {
			DataSet dReset = new DataSet();
			if("<REQUEST_ACCESS_CODE>".CompareTo(Code)!=0) return dReset;  // no frivolous requests!
			KeepAlive(dSessionSet, connection);

			decimal clientCode;
			int nEntityID, nUserID;
			if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out clientCode, out nEntityID, out nUserID)) {
				clientCode=0;
				nEntityID=0;
				nUserID=-1;
			}

			int nKeyIdentifier = GetRandomNumber(1,5);

			SqlDataAdapter cpSelectCommand = new SqlDataAdapter();

			string selectsql="GetResetCode";
			
			SqlCommand trSelectCommand = new SqlCommand(selectsql, connection);
			trSelectCommand.CommandType = CommandType.StoredProcedure;
			trSelectCommand.Parameters.Add("@keyPos", SqlDbType.Int);
			trSelectCommand.Parameters["@keyPos"].Value = nKeyIdentifier;
			
			cpSelectCommand.SelectCommand = trSelectCommand;
			cpSelectCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try {
				cpSelectCommand.Fill(dReset, "resetcode");

			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, selectsql, sMessage, "ResetCode", connection);
			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, selectsql, sMessage, "ResetCode", connection);
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, selectsql, sMessage, "ResetCode", connection);
			}
			finally {
				connection.Close();
			}

			return dReset;
		}

		public static DataSet GetAdminUserPanel(DataSet dSessionSet, string Code1, string Code2, string Code3, int iType, SqlConnection connection ) {
			DataSet dResults = new DataSet();
			if("<REQUEST_ACCESS_CODE>".CompareTo(Code1)!=0) return dResults;  // no frivolous requests!
			// Code2 and Code3 must be exactly 8 characters, the size of their parameters. A null
			// code throws here, outside any try.
			if(Code2.Length != 8) return dResults; 
			if(Code3.Length != 8) return dResults; 
			KeepAlive(dSessionSet, connection);

			decimal clientCode;
			int nEntityID, nUserID;
			if(!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out clientCode, out nEntityID, out nUserID)) {
				clientCode=0;
				nEntityID=0;
				nUserID=-1;
			}

			int nKeyIdentifier = GetRandomNumber(1,5);

			SqlDataAdapter cpSelectCommand = new SqlDataAdapter();

			string selectsql="GetAdminUserPanel";
			
			SqlCommand trSelectCommand = new SqlCommand(selectsql, connection);
			trSelectCommand.CommandType = CommandType.StoredProcedure;
			trSelectCommand.Parameters.Add("@requestCode", SqlDbType.NVarChar, 8);
			trSelectCommand.Parameters["@requestCode"].Value = Code2;
			trSelectCommand.Parameters.Add("@unlockCode", SqlDbType.NVarChar, 8);
			trSelectCommand.Parameters["@unlockCode"].Value = Code3;
			trSelectCommand.Parameters.Add("@onlyadmins", SqlDbType.SmallInt);
			trSelectCommand.Parameters["@onlyadmins"].Value = iType;
			
			cpSelectCommand.SelectCommand = trSelectCommand;
			cpSelectCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			try {
				cpSelectCommand.Fill(dResults, "adminPanel");
				// The second call reuses the same command and changes only @onlyadmins. If it
				// throws, the table already filled stays in dResults.
				if(iType == 1) {
					DataSet dNonAdminResults = new DataSet();
					trSelectCommand.Parameters["@onlyadmins"].Value = 0;
					cpSelectCommand.Fill(dNonAdminResults, "adminPanel2");
					dResults.Merge(dNonAdminResults);
				}
				
			}
			catch(SqlException sqle) {
				String sMessage = sqle.Message;
				LogEvent(dSessionSet, selectsql, sMessage, "GetAdminUserPanel", connection);
			}
			catch(ArgumentException e) {
				String sMessage = e.Message;
				LogEvent(dSessionSet, selectsql, sMessage, "GetAdminUserPanel", connection);
			}
			catch( Exception e ) {
				string sMessage = e.Message;
				LogEvent(dSessionSet, selectsql, sMessage, "GetAdminUserPanel", connection);
			}
			finally {
				connection.Close();
			}

			return dResults;
		}

	}
}
