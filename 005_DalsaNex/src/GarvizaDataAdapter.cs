/*
 * Static helpers keep sessions alive, log events and user activities, and post import batches to a
 * SQL Server database. They do this through stored procedures and parameterized inserts. Instance
 * members check whether the database compares text case-sensitively and return a matching
 * StringComparer. Session-aware methods read entity and user from a single-row SessionTable,
 * mostly through ParseSessionSet. The posting methods call KeepAlive first, then run their own
 * stored procedure and map its @return_val to the Integration* codes. Once they reach the
 * database, the static methods close the SqlConnection they were given in a finally block, and
 * errors go to LogEvent on that same connection.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Data.SqlTypes;
using NorneNia;
using System.Globalization;

namespace DalsaNex
{
  /// <summary>
  /// Static members take a SqlConnection on each call and keep no state between calls except the
  /// shared Random; instance members go through ConnectionAdapter and store the case-test answer in
  /// databaseCaseSensitivity.
  /// </summary>
  public class GarvizaDataAdapter
  {
    /// <summary>
    /// Three-state cache for the case test: NotDetermined is the field's default value, so a fresh
    /// instance has no answer until ValidateConnection or GetComparer runs the test.
    /// </summary>
    private enum DatabaseCaseSenitivity
    {
      NotDetermined = 0,
      DatabaseCaseSensitive = 1,
      DatabaseCaseInSensitive = 2
    }
    /// <summary>
    /// ValidateConnection rewrites this on every successful connect, while GetComparer runs the
    /// database test only when it still holds NotDetermined.
    /// </summary>
    private DatabaseCaseSenitivity databaseCaseSensitivity;

    /// <summary>
    /// Change-state codes 0 to 3 for an object: unchanged, added, modified or removed.
    /// </summary>
    public const int OBJ_NO_CHANGE = 0;

    public const int OBJ_ADDED = 1;
    /** Value for OBJ_MODIFIED */
    public const int OBJ_MODIFIED = 2;

    /** Value for OBJ_REMOVED */
    public const int OBJ_REMOVED = 3;

    public const int SEGMENT_MAX = 11;
    public const int BENEFIT_FILTER_MAX = 20;
    public const int RATE_FILTER_MAX = 11;

    /// <summary>
    /// Table and column names of the session DataSet; the session table must be the set's first
    /// table and hold exactly one row for ParseSessionSet and the activity loggers to read it.
    /// </summary>
    public const string SessionTableName = "SessionTable";
    private const string SessionIDField = "SessionId";
    private const string SessionEntityField = "Entity";
    private const string SessionUserField = "User";
    /// <summary>
    /// ActivityType in the session row steers LogActivity: -1 takes the caller's type, 0 suppresses
    /// the entry, and any other value is used as stored.
    /// </summary>
    public const string SessionActivityTypeField = "ActivityType";
    public const string SessionActivityInfo1Field = "ActivityString1";
    public const string SessionActivityInfo2Field = "ActivityString2";
    public const string SessionActivityFeatureField = "ActivityFeature";
    public const string SessionWindowsUerField = "WindowsUserName";

    /// <summary>
    /// Result codes for integration runs, with success at 0 and each failure a distinct negative
    /// number; the Post methods here produce IntegrationOK, IntegrationPostFailed (-400) and
    /// IntegrationError (-99999).
    /// </summary>
    public const string IntegrationOptionsTableName = "IntegrationOptions";
    public const int IntegrationOK = 0;
    public const int IntegrationNotEnabled = -100;
    public const int IntegrationNotConfigured = -200;
    public const int IntegrationInvalidOptions = -300;
    public const int IntegrationPostFailed = -400;
    public const int IntegrationNoData = -500;
    public const int IntegrationError = -99999;

    // delete item from books
    public const int DeleteItemBookCode = 11;
    public const int DeleteItemNumberFormat = 12;

    /* Import Table and field names */
    public const string ImportOptionsTableName = "IntegrationOptions";
    public const string ImportFileNameField = "file_name";
    public const string ImportBatchNameField = "batch_name";
    public const string ImportIntegrationCodeField = "integration_code";
    /// <summary>
    /// Table names for imported rows; PostTransactions reads a row's integration code through
    /// ImportIntegrationCodeField.
    /// </summary>
    public const string ImportDataTableName = "ImportFile";
    public const string ImportLineItemDataTableName = "ImportLineItems";
    public const string ImportDataIgnoreField = "ignore";

    /// <summary>
    /// Column names of the custom-data import table.
    /// </summary>
    public const string ImportCustomItemDataTableName = "ImportCustomData";
    public const string ImportCustomName = "name";
    public const string ImportCustomLabel = "label";
    public const string ImportCustomTypeName = "custom_type";
    public const string ImportCustomValueName = "custom_value_type";
    public const string ImportCustomYear = "year";
    public const string ImportCustomStartPeriod = "start_per";
    public const string ImportCustomEndPeriod = "end_per";
    public const string ImportCustomUnits = "units";
    public const string ImportCustomRates = "rate";
    public const string ImportCustomInformation1 = "information1";
    public const string ImportCustomInformation2 = "information2";

    /* Recalc info table - used to pass list of items whos balance was updated by the import */
    public const string RecalcLineItemBalanceTableName = "RecalcLineItems";

    /* Integration Options information */
    public const string IntegrationOptionsGLEntityCodeField = "gl_entity_code";
    /// <summary>
    /// Column names of the IntegrationOptions table; the batch_name and integration_code strings
    /// are shared with the import field constants above.
    /// </summary>
    public const string IntegrationOptionsBatchNameField = "batch_name";
    public const string IntegrationOptionsIntegrationCodeField = "integration_code";
    public const string IntegrationOptionsIntegrateSegmentsField = "integrate_segments";
    public const string IntegrationOptionsIntegrateBalancesField = "integrate_balances";
    public const string IntegrationOptionsFilterYearField = "year_filter";
    public const string IntegrationOptionsFilterBookField = "book_filter";
    public const string IntegrationOptionsFilterPeriodField = "period_filter";
    public const string IntegrationOptionsClearPosted = "clear_posted";
    public const string IntegrationOptionsReverseSigns = "reverse_signs";
    public const string IntegrationOptionsRemoveExistingItems = "RemoveExisting";
    public const string IntegrationOptionsCompanyItemField = "default_item";
    public const string IntegrationOptionsLinkSeq = "link_num";
    public const string IntegrationOptionsRunFlag = "run";
    public const string IntegrationOptionsInputDefIDField = "input_def_id";
    public const string IntegrationOptionsRebuildDataMart = "reload_data_mart";

    /* HR Import data table information */
    public const string ImportHRDataTableName = "ImportHRData";
    public const string ImportHRPeriodDataTableName = "hr_periods";

    /// <summary>
    /// Column names of the HR import table; status, name, start_per and end_per are the same
    /// strings as columns of the capital and custom import tables.
    /// </summary>
    public const string ImportHRStatusField = "status";
    public const string ImportHREmployeeIDField = "emp_id";
    public const string ImportHREmployeeNameField = "name";
    public const string ImportHREmployeeBaseSalaryField = "pay_rate";
    public const string ImportHREmployeeBonusAmountField = "bonus";
    public const string ImportHREmployeeBonusPeriodsField = "bonus_periods";
    public const string ImportHREmployeeIncreaseAmt1Field = "increase1";
    public const string ImportHREmployeeIncreasePeriod1Field = "increase_period1";
    public const string ImportHREmployeeIncreaseAmt2Field = "increase2";
    public const string ImportHREmployeeIncreasePeriod2Field = "increase_period2";
    public const string ImportHREmployeeBonusEvenlySpreadField = "bonus_even_spread";
    public const string ImportHREmployeeBonusAccruedField = "bonus_accrued";
    public const string ImportHREmployeeUseDefaultSalaryField = "use_default_salary";
    public const string ImportHREmployeeUseDefaultIncreaseField = "use_default_increase";
    public const string ImportHREmployeeUseDefaultBonusField = "use_default_bonus";
    public const string ImportHREmployeeStartPeriodField = "start_per";
    public const string ImportHREmployeeEndPeriodField = "end_per";
    public const string ImportHREmployeeAllocationField = "allocation";
    public const string ImportHRHireDateField = "start_date";
    public const string ImportHRPayGradeNameField = "pay_grade_name";
    public const string ImportHRRevenuePortionField = "revenue_portion";
    public const string ImportHRCommissionRateField = "commission_rate";
    public const string ImportHRUseDefaultCommissionField = "use_default_commission";
    public const string ImportHROvertimePercentField = "overtime_percent";
    public const string ImportHRUseDefaultOvertimeField = "use_default_overtime";
    public const string ImportHREmployeeCommentField = "comment";
    public const string ImportHREmployeeInfo2Field = "info2";
    public const string ImportHRPositionHeadcount = "position_hc";
    public const string ImportHRYearsOfServiceField = "years_of_service";
    public const string ImportHREmployeeUseDefaultBonus1Field = "use_default_bonus1";
    public const string ImportHREmployeeUseDefaultBonus2Field = "use_default_bonus2";
    public const string ImportHREmployeeUseDefaultBonus3Field = "use_default_bonus3";
    public const string ImportHREmployeeUseDefaultBonus4Field = "use_default_bonus4";

    /// <summary>
    /// Four numbered bonus slots, each an amount column plus a periods column, alongside the
    /// use_default_bonus1 to 4 flags above.
    /// </summary>
    public const string ImportHREmployeeBonusAmount1Field = "bonus_amount1";
    public const string ImportHREmployeeBonusPeriods1Field = "bonus_periods1";
    public const string ImportHREmployeeBonusAmount2Field = "bonus_amount2";
    public const string ImportHREmployeeBonusPeriods2Field = "bonus_periods2";
    public const string ImportHREmployeeBonusAmount3Field = "bonus_amount3";
    public const string ImportHREmployeeBonusPeriods3Field = "bonus_periods3";
    public const string ImportHREmployeeBonusAmount4Field = "bonus_amount4";
    public const string ImportHREmployeeBonusPeriods4Field = "bonus_periods4";

    /// <summary>
    /// Profit-sharing columns: one delay value, three rates with three matching limits, and one
    /// use-default flag.
    /// </summary>
    public const string ImportHREmployeeProfitSharingDelayField = "profit_share_delay";
    public const string ImportHREmployeeProfitSharingRate1Field = "profit_share_rate1";
    public const string ImportHREmployeeProfitSharingRate2Field = "profit_share_rate2";
    public const string ImportHREmployeeProfitSharingRate3Field = "profit_share_rate3";
    public const string ImportHREmployeeProfitSharingLimit1Field = "profit_share_limit1";
    public const string ImportHREmployeeProfitSharingLimit2Field = "profit_share_limit2";
    public const string ImportHREmployeeProfitSharingLimit3Field = "profit_share_limit3";
    public const string ImportHREmployeeUseDefaultProfitSharingField = "use_default_profit_share";


    /* Capital import data. */
    public const string ImportCapitalDataTableName = "ImportCapitalData";
    /// <summary>
    /// Column names of the capital import table; its status column matches ImportHRStatusField.
    /// </summary>
    public const string Import_Capital_Status_Field_Name = "status";
    public const string Import_Capital_ID = "capital_id";
    public const string Import_Capital_Name = "description";
    public const string Import_Capital_Price_Field = "purchase_price";
    public const string Import_Capital_Type_Field = "capital_type";
    public const string Import_Capital_Num_Field = "purchased_num";
    public const string Import_Capital_Purchased_Date_Field = "purchased_date";
    public const string Import_Capital_Depreciation_Start_Date_Field = "depreciation_start_date";
    public const string Import_Capital_Use_Default_Price_Field = "use_default_price";





    /// <summary>
    /// Source of connections for the instance members; it must be assigned before
    /// ValidateConnection or IsDatabaseCaseSensitive runs, and before GetComparer first runs,
    /// because each dereferences it without a null check.
    /// </summary>
    protected ConnectionAdapter ConnectionAdapter { get; set; }
    /// <summary>
    /// Shared by every call to GetRandomNumber for the life of the process.
    /// </summary>
    private static Random rnd = new Random();
    /// <summary>
    /// Returns a value from iMin up to but not including iMax, as Random.Next does; for example (1,
    /// 10) yields 1 to 9. Equal bounds return iMin, and iMin greater than iMax throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static int GetRandomNumber(int iMin, int iMax)
    {
      return rnd.Next(iMin, iMax);
    }

    /// <summary>
    /// Tests whether the value's string form parses as a double, allowing any number style under
    /// invariant culture, so "1,234.5" and "-3e2" pass while "abc" fails. A null argument becomes
    /// an empty string through Convert.ToString and returns false.
    /// </summary>
    public static bool IsNumeric(Object Expression)
    {
      double retNum;
      return Double.TryParse(Convert.ToString(Expression), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out retNum);
    }

    /// <summary>
    /// Outputs are set to -1 first, so a false return leaves -1 in all three. It returns false when
    /// the first table is not SessionTable or that table has zero or several rows; an empty DataSet
    /// throws at Tables[0] instead.
    /// </summary>
    public static Boolean ParseSessionSet(DataSet dSessionSet, out decimal dSessionId, out int iEntity, out int iRequestingUser)
    {
      iEntity = iRequestingUser = -1;
      dSessionId = (decimal)-1.00;

      // Only the first table is checked, so a session table placed later in the set is rejected.
      if (dSessionSet.Tables[0].TableName != SessionTableName)
      {
        return false;
      }

      if (dSessionSet.Tables[SessionTableName].Rows.Count != 1)
      {
        return false;
      }

      DataRow theRow = dSessionSet.Tables[SessionTableName].Rows[0];

      // These casts unbox, so the columns must hold exactly decimal and int values; a DBNull or
      // another numeric type throws InvalidCastException rather than returning false.
      dSessionId = (decimal)theRow[SessionIDField];
      iEntity = (int)theRow[SessionEntityField];
      iRequestingUser = (int)theRow[SessionUserField];

      return true;
    }

    /// <summary>
    /// On a successful connect it also runs the case test, so later GetComparer calls reuse the
    /// stored answer. A DbException from the case test propagates out of this method even though
    /// the connect itself succeeded.
    /// </summary>
    public virtual bool ValidateConnection(out string errorMessage)
    {
      bool toReturn = ConnectionAdapter.TryConnect(out errorMessage);
      if (toReturn)
      {
        if (IsDatabaseCaseSensitive())
        {
          databaseCaseSensitivity = DatabaseCaseSenitivity.DatabaseCaseSensitive;
        }
        else
        {
          databaseCaseSensitivity = DatabaseCaseSenitivity.DatabaseCaseInSensitive;
        }
      }
      // The message is cleared on success only, so callers keep the reason for a failed
      // connection.
      if (toReturn)
        errorMessage = "";
      return toReturn;
    }
    public static decimal KeepAlive(DataSet dSessionSet, String hostname, SqlConnection connection)
    {
      decimal dRetValue = 0.00m;
      decimal dSessionID;
      int iUser, iEntity;
      if (ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iUser) == false)
      {
        iEntity = 0;
        iUser = -1;
        dSessionID = (decimal)0.00;
      }

      // Leaves before touching the connection when no user is known, which covers every failed
      // parse (forced to -1) as well as a session row whose user is -1.
      if (iUser == -1)
      {
        return dRetValue;
      }
      String strCommand = "";

      try
      {
        SqlDataAdapter d = new SqlDataAdapter();
        strCommand = "KeepAlive";
        SqlCommand theCommand = new SqlCommand(strCommand, connection);
        theCommand.Parameters.Add("@entity", SqlDbType.Int);
        theCommand.Parameters["@entity"].Value = iEntity;
        theCommand.Parameters.Add("@userid", SqlDbType.Int);
        theCommand.Parameters["@userid"].Value = iUser;
        theCommand.Parameters.Add("@hostname", SqlDbType.NVarChar, 35);
        theCommand.Parameters["@hostname"].Value = hostname;
        theCommand.Parameters.Add("@session", SqlDbType.Decimal);
        theCommand.Parameters["@session"].Value = dSessionID;
        // Output parameter carrying the session value handed back to the caller.
        theCommand.Parameters.Add("@return_session", SqlDbType.Decimal);
        theCommand.Parameters["@return_session"].Direction = ParameterDirection.Output;
        theCommand.CommandType = CommandType.StoredProcedure;
        d.SelectCommand = theCommand;
        d.SelectCommand.Connection = connection;

        // Opens only a closed connection, since calling Open on an open SqlConnection throws
        // InvalidOperationException.
        if (d.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
        {
          d.SelectCommand.Connection.Open();
        }

        d.SelectCommand.ExecuteNonQuery();

        // A DBNull output fails this unboxing cast; the general catch below logs it and the method
        // returns 0.
        dRetValue = (decimal)theCommand.Parameters["@return_session"].Value;
      }
      catch (SqlException e)
      {
        String strError = e.Message;
        // LogEvent closes the connection when it finishes, so the cleanup in finally may find it
        // closed.
        LogEvent(iEntity, iUser, strCommand, strError, "KeepAlive", connection);
      }
      catch (ArgumentException e)
      {
        String strError = e.Message;
        LogEvent(iEntity, iUser, strCommand, strError, "KeepAlive", connection);
      }
      catch (Exception e)
      {
        String strError = e.Message;

        LogEvent(iEntity, iUser, strCommand, strError, "KeepAlive", connection);
      }
      finally
      {
        // Runs after each attempt that got past the user check; CheckForOrphanedSessions opens the
        // connection itself if a logging path left it closed, and the close below follows it.
        CheckForOrphanedSessions(connection);
        if (connection != null)
        {
          connection.Close();
        }
      }

      return dRetValue;
    }

    /// <summary>
    /// Same as the full overload with an empty host name; this is the form the Post methods call.
    /// </summary>
    public static decimal KeepAlive(DataSet dSessionSet, SqlConnection connection)
    {
      return KeepAlive(dSessionSet, "", connection);
    }

    /// <summary>
    /// Runs p_base.CleanSessions with CommandTimeout 0, which means no time limit, and closes the
    /// connection afterwards. Errors are logged under entity 0 and user -1 because no session set
    /// is available here.
    /// </summary>
    public static void CheckForOrphanedSessions(SqlConnection connection)
    {
      String strCommand = "";
      SqlDataAdapter d = new SqlDataAdapter();

      try
      {
        strCommand = "p_base.CleanSessions";
        SqlCommand theCommand = new SqlCommand(strCommand, connection);
        theCommand.CommandType = CommandType.StoredProcedure;
        d.SelectCommand = theCommand;
        theCommand.CommandTimeout = 0;
        d.SelectCommand.Connection = connection;

        if (d.SelectCommand.Connection.State != System.Data.ConnectionState.Open)
        {
          d.SelectCommand.Connection.Open();
        }

        d.SelectCommand.ExecuteNonQuery();
      }
      catch (SqlException e)
      {
        String strError = e.Message;

        LogEvent(0, -1, strCommand, strError, "CheckForOrphanedSessions", connection);
      }
      catch (ArgumentException e)
      {
        String strError = e.Message;

        LogEvent(0, -1, strCommand, strError, "CheckForOrphanedSessions", connection);
      }
      catch (Exception e)
      {
        String strError = e.Message;

        LogEvent(0, -1, strCommand, strError, "CheckForOrphanedSessions", connection);
      }
      finally
      {
        if (connection != null)
        {
          d.SelectCommand.Connection.Close();
        }
      }
    }

    /// <summary>
    /// Resolves entity and user from the session set and forwards to the core overload; a set that
    /// cannot be parsed is logged under entity 0 and user -1.
    /// </summary>
    public static void LogEvent(DataSet dSessionSet, String strCommand, String strError, String strFeature, SqlConnection connection)
    {
      decimal dSessionID;
      int iUser, iEntity;
      if (ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iUser) == false)
      {
        dSessionID = (decimal)0.00;
        iEntity = 0;
        iUser = -1;
      }
      LogEvent(iEntity, iUser, strCommand, strError, strFeature, connection);
    }

    /// <summary>
    /// Inserts one row into the events table using parameters and closes the connection in finally,
    /// including one the caller had opened. Exceptions raised inside the try are caught and not
    /// rethrown, so a failed insert does not reach the caller.
    /// </summary>
    public static void LogEvent(int entity, int user_id, String strCommand, String strError, String strFeature, SqlConnection connection)
    {
      SqlDataAdapter d = new SqlDataAdapter();
      String strComm = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
      SqlCommand theCommand = new SqlCommand(strComm, connection);

      // we need to add all params we'll insert.  The concern is someone trying to be funny and
      // messing with the data passed in the name value pairs.  Using parameters enforces data
      // types; inserts 'name' as 'name' and not executable SQL
      theCommand.Parameters.Add("@entity_id", SqlDbType.Int);
      theCommand.Parameters.Add("@user_id", SqlDbType.Int);
      theCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
      theCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
      theCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

      int iRowValue = 0;

      try
      {
        // Values are assigned inside the try, so a conversion failure is caught along with
        // database errors.
        theCommand.Parameters["@entity_id"].Value = SqlInt32.Parse(entity.ToString());
        theCommand.Parameters["@user_id"].Value = SqlInt32.Parse(user_id.ToString());
        theCommand.Parameters["@command_string"].Value = new SqlString(strCommand);
        theCommand.Parameters["@error_string"].Value = new SqlString(strError);
        theCommand.Parameters["@feature"].Value = new SqlString(strFeature);
        d.InsertCommand = theCommand;
        d.InsertCommand.Connection = connection;
        if (d.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
        {
          d.InsertCommand.Connection.Open();
        }
        iRowValue += d.InsertCommand.ExecuteNonQuery();
        d.InsertCommand.Connection.Close();
      }
      catch (SqlException e)
      {
        String strErr = e.Message;
        iRowValue = e.Number;
      }
      catch (InvalidOperationException e)
      {
        String strErr = e.Message;
        iRowValue = 0;
      }
      catch (ArgumentException e)
      {
        String strErr = e.Message;
        iRowValue = 0;
      }
      catch (Exception e)
      {
        String strErr = e.Message;
        iRowValue = 0;
      }
      finally
      {
        connection.Close();
      }
    }

    /// <summary>
    /// Writes one row to the activities table from the session row, which decides the activity type
    /// and, when non-empty, the feature. The connection is closed in finally, but the early returns
    /// for a malformed set or a zero activity type leave it untouched.
    /// </summary>
    public static void LogActivity(DataSet dSessionSet, String strFeature, int iTheType, SqlConnection connection, bool bOverrideType = false)
    {
      SqlDataAdapter d = new SqlDataAdapter();
      // Unlike ParseSessionSet, a wrong table name or row count simply returns and nothing is
      // logged.
      if (dSessionSet.Tables[0].TableName != SessionTableName)
      {
        return;
      }

      if (dSessionSet.Tables[SessionTableName].Rows.Count != 1)
      {
        return;
      }

      DataRow theRow = dSessionSet.Tables[SessionTableName].Rows[0];
      decimal dSessionID = (decimal)theRow[SessionIDField];
      int iEntity = (int)theRow[SessionEntityField];
      int iUser = (int)theRow[SessionUserField];
      int iActivityType = (int)theRow[SessionActivityTypeField];

      // Type resolution, traced: row type -1 with iTheType 7 gives 7; row type 5 gives 5, or 7
      // when bOverrideType is true. Row type 0 returns here before the override is checked, so 0
      // suppresses the entry even with the override set.
      if (iActivityType == -1)
      {
        iActivityType = iTheType;
      }
      else if (iActivityType == 0)
      {
        return;
      }

      if (bOverrideType)
        iActivityType = iTheType;

      String strActivity1 = theRow[SessionActivityInfo1Field].ToString();
      String strActivity2 = theRow[SessionActivityInfo2Field].ToString();
      String strSessionFeature = theRow[SessionActivityFeatureField].ToString();
      String strWindowsUser = theRow[SessionWindowsUerField].ToString();
      // A non-empty feature in the session row replaces the caller's strFeature; LogActivityNew
      // reverses this precedence.
      if (strSessionFeature.Length > 0)
      {
        strFeature = strSessionFeature;
      }

      String strInsert = "insert into activities(entity_id,user_id,activity_id,activity_string1,activity_string2,feature,username) values(@entity_id,@user_id,@activity_id,@activity_string1,@activity_string2,@feature,@username)";
      SqlCommand theCommand = new SqlCommand(strInsert, connection);

      // we need to add all params we'll insert.  The concern is someone trying to be funny and
      // messing with the data passed in the name value pairs.  Using parameters enforces data
      // types; inserts 'name' as 'name' and not executable SQL
      theCommand.Parameters.Add("@entity_id", SqlDbType.Int);
      theCommand.Parameters.Add("@user_id", SqlDbType.Int);
      theCommand.Parameters.Add("@activity_id", SqlDbType.Int);
      theCommand.Parameters.Add("@activity_string1", SqlDbType.NVarChar, 200);
      theCommand.Parameters.Add("@activity_string2", SqlDbType.NVarChar, 200);
      theCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
      theCommand.Parameters.Add("@username", SqlDbType.NVarChar, 200);

      int iRowValue = 0;

      try
      {
        theCommand.Parameters["@entity_id"].Value = SqlInt32.Parse(iEntity.ToString());
        theCommand.Parameters["@user_id"].Value = SqlInt32.Parse(iUser.ToString());
        theCommand.Parameters["@activity_id"].Value = SqlInt32.Parse(iActivityType.ToString());
        theCommand.Parameters["@activity_string1"].Value = new SqlString(strActivity1);
        theCommand.Parameters["@activity_string2"].Value = new SqlString(strActivity2);
        theCommand.Parameters["@feature"].Value = new SqlString(strFeature);
        theCommand.Parameters["@username"].Value = new SqlString(strWindowsUser);
        d.InsertCommand = theCommand;
        d.InsertCommand.Connection = connection;
        if (d.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
        {
          d.InsertCommand.Connection.Open();
        }
        iRowValue += d.InsertCommand.ExecuteNonQuery();
      }
      catch (SqlException e)
      {
        // Failures go to LogEvent on the same connection, which opens it if needed and closes it;
        // the finally below then closes it again, which does nothing to an already closed
        // connection.
        String strError = e.Message;
        iRowValue = e.Number;
        LogEvent(iEntity, iUser, strInsert, strError, "LogActivity", connection);
      }
      catch (InvalidOperationException e)
      {
        String strError = e.Message;
        LogEvent(iEntity, iUser, strInsert, strError, "LogActivity", connection);
      }
      catch (ArgumentException e)
      {
        String strError = e.Message;
        LogEvent(iEntity, iUser, strInsert, strError, "LogActivity", connection);
      }
      catch (Exception e)
      {
        String strError = e.Message;
        LogEvent(iEntity, iUser, strInsert, strError, "LogActivity", connection);
      }
      finally
      {
        connection.Close();
      }
    }


    /// <summary>
    /// Same insert as LogActivity, without the override flag and with the opposite feature rule.
    /// Row type -1 still takes iTheType and row type 0 still suppresses the entry.
    /// </summary>
    public static void LogActivityNew(DataSet dSessionSet, String strFeature, int iTheType, SqlConnection connection)
    {
      SqlDataAdapter d = new SqlDataAdapter();
      if (dSessionSet.Tables[0].TableName != SessionTableName)
      {
        return;
      }

      if (dSessionSet.Tables[SessionTableName].Rows.Count != 1)
      {
        return;
      }

      DataRow theRow = dSessionSet.Tables[SessionTableName].Rows[0];
      decimal dSessionID = (decimal)theRow[SessionIDField];
      int iEntity = (int)theRow[SessionEntityField];
      int iUser = (int)theRow[SessionUserField];
      int iActivityType = (int)theRow[SessionActivityTypeField];

      if (iActivityType == -1)
      {
        iActivityType = iTheType;
      }
      else if (iActivityType == 0)
      {
        return;
      }

      String strActivity1 = theRow[SessionActivityInfo1Field].ToString();
      String strActivity2 = theRow[SessionActivityInfo2Field].ToString();
      String strSessionFeature = theRow[SessionActivityFeatureField].ToString();
      String strWindowsUser = theRow[SessionWindowsUerField].ToString();
      // The caller's strFeature is kept unless it is empty, in which case the session row's
      // feature is used. It must not be null, since its Length is read here, outside the try.
      if (strFeature.Length == 0)
      {
        strFeature = strSessionFeature;
      }

      String strInsert = "insert into activities(entity_id,user_id,activity_id,activity_string1,activity_string2,feature,username) values(@entity_id,@user_id,@activity_id,@activity_string1,@activity_string2,@feature,@username)";
      SqlCommand theCommand = new SqlCommand(strInsert, connection);

      // we need to add all params we'll insert.  The concern is someone trying to be funny and
      // messing with the data passed in the name value pairs.  Using parameters enforces data
      // types; inserts 'name' as 'name' and not executable SQL
      theCommand.Parameters.Add("@entity_id", SqlDbType.Int);
      theCommand.Parameters.Add("@user_id", SqlDbType.Int);
      theCommand.Parameters.Add("@activity_id", SqlDbType.Int);
      theCommand.Parameters.Add("@activity_string1", SqlDbType.NVarChar, 200);
      theCommand.Parameters.Add("@activity_string2", SqlDbType.NVarChar, 200);
      theCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
      theCommand.Parameters.Add("@username", SqlDbType.NVarChar, 200);

      int iRowValue = 0;

      try
      {
        theCommand.Parameters["@entity_id"].Value = SqlInt32.Parse(iEntity.ToString());
        theCommand.Parameters["@user_id"].Value = SqlInt32.Parse(iUser.ToString());
        theCommand.Parameters["@activity_id"].Value = SqlInt32.Parse(iActivityType.ToString());
        theCommand.Parameters["@activity_string1"].Value = new SqlString(strActivity1);
        theCommand.Parameters["@activity_string2"].Value = new SqlString(strActivity2);
        theCommand.Parameters["@feature"].Value = new SqlString(strFeature);
        theCommand.Parameters["@username"].Value = new SqlString(strWindowsUser);
        d.InsertCommand = theCommand;
        d.InsertCommand.Connection = connection;
        if (d.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
        {
          d.InsertCommand.Connection.Open();
        }
        iRowValue += d.InsertCommand.ExecuteNonQuery();
      }
      catch (SqlException e)
      {
        String strError = e.Message;
        iRowValue = e.Number;
        LogEvent(iEntity, iUser, strInsert, strError, "LogActivity", connection);
      }
      catch (InvalidOperationException e)
      {
        String strError = e.Message;
        LogEvent(iEntity, iUser, strInsert, strError, "LogActivity", connection);
      }
      catch (ArgumentException e)
      {
        String strError = e.Message;
        LogEvent(iEntity, iUser, strInsert, strError, "LogActivity", connection);
      }
      catch (Exception e)
      {
        String strError = e.Message;
        LogEvent(iEntity, iUser, strInsert, strError, "LogActivity", connection);
      }
      finally
      {
        connection.Close();
      }
    }

    /// <summary>
    /// Posts an import batch through one of three stored procedures and returns an Integration*
    /// code. KeepAlive runs first. If the session set cannot be read, the post still runs with
    /// entity 0 and user -1.
    /// </summary>
    public static int PostData(DataSet dSessionSet, String strBatch, String strIntegrationID, short clear, short reverse, short PostType, int input_id, bool doHistory, int iActivityType, String strActivity1, String strActivity2, String strFeature, SqlConnection connection)
    {
      KeepAlive(dSessionSet, connection);
      decimal dSessionID;
      int iUser, iEntity;
      if (ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iUser) == false)
      {
        dSessionID = (decimal)0.00;
        iEntity = 0;
        iUser = -1;
      }
      // PostType picks the procedure: 1 is p_pln.InputSavePost, 2 is p_pln.InputSaveLineItemPost,
      // and any other value falls back to p_base.RawPost.
      string strComm = "p_base.RawPost";
      if (PostType == 1)
      {
        strComm = "p_pln.InputSavePost";
      }
      if (PostType == 2)
      {
        strComm = "p_pln.InputSaveLineItemPost";
      }
      SqlCommand theCommand = new SqlCommand(strComm, connection);

      int iRowValue = 0;

      try
      {
        theCommand.CommandText = strComm;
        theCommand.CommandType = CommandType.StoredProcedure;
        theCommand.CommandTimeout = 0;     // wait forever for these to load
        theCommand.Parameters.Add("@entity_id", SqlDbType.Int);
        theCommand.Parameters.Add("@user_id", SqlDbType.Int);
        theCommand.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
        theCommand.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
        theCommand.Parameters.Add("@clear_posted", SqlDbType.SmallInt);
        theCommand.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
        theCommand.Parameters.Add("@return_val", SqlDbType.Int);
        theCommand.Parameters["@return_val"].Value = 0;
        theCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;
        theCommand.Parameters["@entity_id"].Value = iEntity;
        theCommand.Parameters["@user_id"].Value = iUser;
        theCommand.Parameters["@integration_id"].Value = strIntegrationID;
        theCommand.Parameters["@batch_name"].Value = strBatch;
        theCommand.Parameters["@clear_posted"].Value = clear;
        theCommand.Parameters["@reverse_sign"].Value = reverse;
        // Only the two p_pln procedures receive the input id, activity details and history flag;
        // RawPost gets the base parameter set alone.
        if ((PostType == 1) || (PostType == 2))
        {
          theCommand.Parameters.Add("@input_id", SqlDbType.Int);
          theCommand.Parameters["@input_id"].Value = input_id;
          theCommand.Parameters.Add("@activity_type", SqlDbType.Int);
          theCommand.Parameters["@activity_type"].Value = iActivityType;
          // doHistory travels as a SmallInt of 1 or 0.
          theCommand.Parameters.Add("@do_hist", SqlDbType.SmallInt);
          if (doHistory)
          {
            theCommand.Parameters["@do_hist"].Value = 1;
          }
          else
          {
            theCommand.Parameters["@do_hist"].Value = 0;
          }
          theCommand.Parameters.Add("@activity_str1", SqlDbType.NVarChar, 250);
          theCommand.Parameters.Add("@activity_str2", SqlDbType.NVarChar, 250);
          theCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
          theCommand.Parameters["@activity_str1"].Value = strActivity1;
          theCommand.Parameters["@activity_str2"].Value = strActivity2;
          theCommand.Parameters["@feature"].Value = strFeature;
        }

        // Opened without a state check: KeepAlive leaves the connection closed once it has reached
        // the database, but if it is still open, Open throws and the catch turns the result into
        // IntegrationError.
        connection.Open();
        iRowValue += theCommand.ExecuteNonQuery();
        // The procedure's @return_val replaces the ExecuteNonQuery row count. Mapping: 0 and -2
        // become IntegrationOK (0), while -1 and every other value become IntegrationPostFailed
        // (-400); for example, a return of 3 yields -400.
        iRowValue = (int)theCommand.Parameters["@return_val"].Value;
        if (iRowValue == 0)
        {
          iRowValue = IntegrationOK;
        }
        else if (iRowValue == -1)
        {
          iRowValue = IntegrationPostFailed;   // need to delete events
        }
        else if (iRowValue == -2)
        {
          iRowValue = IntegrationOK;   // false alarm
        }
        else
        {
          iRowValue = IntegrationPostFailed;   // need to delete events
        }

        theCommand.Connection.Close();
      }
      catch (SqlException e)
      {
        // Each catch logs through the session-set overload of LogEvent under the feature name
        // PostData, which also closes the connection.
        String strError = e.Message;
        iRowValue = IntegrationError;
        LogEvent(dSessionSet, strComm, strError, "PostData", connection);
      }
      catch (ArgumentException e)
      {
        String strError = e.Message;
        iRowValue = IntegrationError;
        LogEvent(dSessionSet, strComm, strError, "PostData", connection);
      }
      catch (Exception e)
      {
        String strError = e.Message;
        iRowValue = IntegrationError;
        LogEvent(dSessionSet, strComm, strError, "PostData", connection);
      }
      finally
      {
        connection.Close();
      }
      // When an exception was caught, this returns IntegrationError.
      return iRowValue;
    }

    public static int PostLineItemImport(DataSet dSessionSet, String strBatch, String strIntegrationID, short clear, short reverse, short remove_existing, int input_id, bool doHistory, int iActivityType, String strActivity1, String strActivity2, String strFeature, SqlConnection connection)
    {
      KeepAlive(dSessionSet, connection);
      decimal dSessionID;
      int iUser, iEntity;
      if (ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iUser) == false)
      {
        dSessionID = (decimal)0.00;
        iEntity = 0;
        iUser = -1;
      }

      string strComm = "p_pln.import_line_items";
      SqlCommand theCommand = new SqlCommand(strComm, connection);

      int iRowValue = 0;

      try
      {
        theCommand.CommandText = strComm;
        theCommand.CommandType = CommandType.StoredProcedure;
        theCommand.CommandTimeout = 0;     // wait forever for these to load
        theCommand.Parameters.Add("@entity_id", SqlDbType.Int);
        theCommand.Parameters.Add("@user_id", SqlDbType.Int);
        theCommand.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
        theCommand.Parameters.Add("@remove_existing", SqlDbType.SmallInt);
        theCommand.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
        theCommand.Parameters.Add("@return_val", SqlDbType.Int);
        theCommand.Parameters["@return_val"].Value = 0;
        theCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;
        theCommand.Parameters["@entity_id"].Value = iEntity;
        theCommand.Parameters["@user_id"].Value = iUser;
        theCommand.Parameters["@batch_name"].Value = strBatch;
        theCommand.Parameters["@remove_existing"].Value = remove_existing;
        theCommand.Parameters["@reverse_sign"].Value = reverse;
        theCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
        theCommand.Parameters["@input_def_id"].Value = input_id;

        theCommand.Parameters.Add("@recalc", SqlDbType.Int);
        theCommand.Parameters["@recalc"].Value = 1;

        connection.Open();
        iRowValue += theCommand.ExecuteNonQuery();
        iRowValue = (int)theCommand.Parameters["@return_val"].Value;
        if (iRowValue == 0)
        {
          iRowValue = IntegrationOK;
        }
        else if (iRowValue == -1)
        {
          iRowValue = IntegrationPostFailed;   // need to delete events
        }
        else if (iRowValue == -2)
        {
          iRowValue = IntegrationOK;   // false alarm
        }
        else
        {
          iRowValue = IntegrationPostFailed;   // need to delete events
        }

        theCommand.Connection.Close();
      }
      catch (SqlException e)
      {
        String strError = e.Message;
        iRowValue = IntegrationError;
        LogEvent(dSessionSet, strComm, strError, "PostLineItemImport", connection);
      }
      catch (ArgumentException e)
      {
        String strError = e.Message;
        iRowValue = IntegrationError;
        LogEvent(dSessionSet, strComm, strError, "PostLineItemImport", connection);
      }
      catch (Exception e)
      {
        String strError = e.Message;
        iRowValue = IntegrationError;
        LogEvent(dSessionSet, strComm, strError, "PostLineItemImport", connection);
      }
      finally
      {
        connection.Close();
      }
      return iRowValue;
    }

    /// <summary>
    /// Posts GL transactions through p_base.GLTransactionPost for the integration code in theRow's
    /// integration_code column; a DBNull there is sent as an empty string through ToString. Like
    /// the other Post methods, it calls KeepAlive first and then opens the connection without a
    /// state check.
    /// </summary>
    public static int PostTransactions(DataSet dSessionSet, DataRow theRow, int company_item, int iRefresh, SqlConnection connection)
    {
      KeepAlive(dSessionSet, connection);
      decimal dSessionID;
      int iUser, iEntity;
      if (ParseSessionSet(dSessionSet, out dSessionID, out iEntity, out iUser) == false)
      {
        dSessionID = (decimal)0.00;
        iEntity = 0;
        iUser = -1;
      }

      string strComm = "p_base.GLTransactionPost";
      SqlCommand theCommand = new SqlCommand(strComm, connection);

      int iRowValue = 0;

      try
      {
        theCommand.CommandText = strComm;
        theCommand.CommandType = CommandType.StoredProcedure;
        theCommand.CommandTimeout = 0;     // wait forever for these to load
        theCommand.Parameters.Add("@entity_id", SqlDbType.Int);
        theCommand.Parameters.Add("@user_id", SqlDbType.Int);
        theCommand.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
        theCommand.Parameters.Add("@company_item", SqlDbType.Int);
        theCommand.Parameters["@company_item"].Value = company_item;
        theCommand.Parameters.Add("@refresh", SqlDbType.Int);
        theCommand.Parameters["@refresh"].Value = iRefresh;
        theCommand.Parameters.Add("@return_val", SqlDbType.Int);
        theCommand.Parameters["@return_val"].Value = 0;
        theCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;
        theCommand.Parameters["@entity_id"].Value = iEntity;
        theCommand.Parameters["@user_id"].Value = iUser;
        theCommand.Parameters["@integration_id"].Value = theRow[ImportIntegrationCodeField].ToString();

        connection.Open();
        iRowValue += theCommand.ExecuteNonQuery();
        // These are independent checks rather than a chain, so only three values are mapped: 0 and
        // -2 give IntegrationOK, -1 gives IntegrationPostFailed, and any other value, such as 5,
        // is returned unchanged.
        iRowValue = (int)theCommand.Parameters["@return_val"].Value;
        if (iRowValue == 0)
        {
          iRowValue = IntegrationOK;
        }
        if (iRowValue == -1)
        {
          iRowValue = IntegrationPostFailed;   // need to delete events
        }
        if (iRowValue == -2)
        {
          iRowValue = IntegrationOK;   // false alarm
        }

        theCommand.Connection.Close();
      }
      catch (SqlException e)
      {
        String strError = e.Message;
        iRowValue = IntegrationError;
        LogEvent(dSessionSet, strComm, strError, "PostTransactions", connection);
      }
      catch (ArgumentException e)
      {
        String strError = e.Message;
        iRowValue = IntegrationError;
        LogEvent(dSessionSet, strComm, strError, "PostTransactions", connection);
      }
      catch (Exception e)
      {
        String strError = e.Message;
        iRowValue = IntegrationError;
        LogEvent(dSessionSet, strComm, strError, "PostTransactions", connection);
      }
      finally
      {
        connection.Close();
      }
      return iRowValue;
    }



    /// <summary>
    /// Asks the database whether 'case test' equals 'CASE TEST' under its default collation. A
    /// case-insensitive database returns the row, so ExecuteScalar yields "case test" and the
    /// method returns false. A case-sensitive one returns no row, ExecuteScalar yields null, and
    /// the method returns true. It opens and closes its own connection, and a DbException is
    /// rethrown to the caller.
    /// </summary>
    public bool IsDatabaseCaseSensitive()
    {
      var sqlCommand = "SELECT 'case test' 'Case Sensitive' WHERE 'case test' = 'CASE TEST'";
      DbConnection conn = null;
      bool toReturn = true;

      try
      {
        conn = ConnectionAdapter.CreateAndOpenConnection();
        DbCommand command = conn.CreateCommand();
        command.CommandText = sqlCommand;
        command.CommandType = CommandType.Text;

        // The string cast accepts null, which is what an empty result produces.
        string answer = (string)command.ExecuteScalar();
        if (string.IsNullOrEmpty(answer))
        {
          toReturn = true;
        }
        else
        {
          toReturn = false;
        }
      }
      catch (DbException dbe)
      {
        String errorMessage = dbe.Message;
        throw;
      }
      finally
      {
        if (conn != null)
        {
          conn.Close();
        }
      }

      return toReturn;
    }

    /// <summary>
    /// Returns CurrentCulture for a case-sensitive database and CurrentCultureIgnoreCase otherwise,
    /// for in-memory matching that follows the database. On an instance that has not been
    /// validated, the first call runs the database test and stores the answer.
    /// </summary>
    public StringComparer GetComparer()
    {
      StringComparer toReturn = null;
      if (databaseCaseSensitivity == DatabaseCaseSenitivity.NotDetermined)
      {
        if (IsDatabaseCaseSensitive())
        {
          databaseCaseSensitivity = DatabaseCaseSenitivity.DatabaseCaseSensitive;
        }
        else
        {
          databaseCaseSensitivity = DatabaseCaseSenitivity.DatabaseCaseInSensitive;
        }
      }

      switch (this.databaseCaseSensitivity)
      {
        case DatabaseCaseSenitivity.DatabaseCaseSensitive:
          {
            toReturn = StringComparer.CurrentCulture;
            break;
          }
        case DatabaseCaseSenitivity.DatabaseCaseInSensitive:
          {
            toReturn = StringComparer.CurrentCultureIgnoreCase;
            break;
          }
        default:
          {
            toReturn = StringComparer.CurrentCulture;
            break;
          }
      }
      return toReturn;
    }
    /// <summary>
    /// Builds a provider-neutral parameter through the command's own CreateParameter, so it works
    /// with any DbCommand. Size is set only when a value is given, leaving the provider default for
    /// null. The parameter is returned whether or not it was added, so the caller can keep it to
    /// read an output value.
    /// </summary>
    static DbParameter CreateGenericParameter(DbCommand command, bool addParameterToCommand, string parameterName, DbType parameterType, ParameterDirection parameterDirection, object parameterValue, int? parameterSize)
    {
      DbParameter parameter = command.CreateParameter();
      parameter.ParameterName = parameterName;
      parameter.DbType = parameterType;
      parameter.Direction = parameterDirection;
      parameter.Value = parameterValue;
      if (parameterSize.HasValue)
      {
        parameter.Size = parameterSize.Value;
      }
      if (addParameterToCommand)
      {
        command.Parameters.Add(parameter);
      }

      return parameter;
    }

    /// <summary>
    /// Rolls back a transaction that is still open, before the caller logs its error on the same
    /// connection. A failed rollback is dropped, so the caller's own error is the one reported.
    /// </summary>
    protected static void RollbackQuietly(SqlTransaction transaction)
    {
      // A committed or rolled-back SqlTransaction reports a null Connection, so this check skips
      // finished transactions as well as a null argument.
      if (transaction == null || transaction.Connection == null)
      {
        return;
      }
      try
      {
        transaction.Rollback();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Rolls back the command's transaction only when asked and when one is attached, and rethrows
    /// a DbException raised by that rollback. The exception passed in is not rethrown here, so
    /// handling it is left to the caller.
    /// </summary>
    void ProcessException(System.Exception ex, DbCommand command, bool rollBackTransactionIfExists)
    {
      if ((command != null) && rollBackTransactionIfExists && command.Transaction != null)
      {
        DbTransaction transaction = command.Transaction;
        try
        {
          transaction.Rollback();
        }
        catch (DbException rlbex)
        {
          string errMsg = rlbex.Message;
          throw;
        }
      }
    }
  }
}
