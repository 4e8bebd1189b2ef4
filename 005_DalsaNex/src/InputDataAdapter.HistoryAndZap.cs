/*
 * Runs SQL Server queries and stored procedures for one input definition: counting capital type
 * usage, a batch pre-lookup check, loading input history, counting detail period columns, clearing
 * audit history, and a two-phase zap. Each method resolves the session number, entity id and user
 * id from the session DataSet through ParseSessionSet, falls back to 0, 0 and -1 when parsing
 * fails, and binds these as parameters. Every method closes the caller's connection in its finally
 * block, so callers must not expect it to stay open. Errors are logged through LogEvent with the
 * SQL text and method name; only CheckCapitalTypeUsage rethrows, while the rest return 0 or
 * whatever DataSet was filled.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
    public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {
        /// <summary>
        /// Returns how many capital_input rows in the session's entity use this capital type for
        /// the given input definition. Any error is logged and then rethrown to the caller.
        /// </summary>
        public static int CheckCapitalTypeUsage(DataSet dSessionSet, Guid ctUID, int iInputID, SqlConnection connection)
        {
            // Stays 0 only if an exception is thrown, and that exception is rethrown, so a
            // returned 0 always means no matching rows.
            int count = 0;

            KeepAlive(dSessionSet, connection);
            decimal sessionNum;
            int iKeyID, iUserID;
            // With the fallback entity of 0 the query filters on entity_id=0 rather than failing.
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionNum, out iKeyID, out iUserID))
            {
                sessionNum = 0;
                iKeyID = 0;
                iUserID = -1;
            }
            SqlDataAdapter da = new SqlDataAdapter();
            // All columns are fetched, but only the row count is used.
            string sSQLText = "select * from p_pln.capital_input where entity_id=@entity_id and input_def_id=@input_def_id and capital_type_uid=@capital_type_uid";
            SqlCommand sqlCmd = new SqlCommand(sSQLText, connection);
            // specify parameters 
            sqlCmd.Parameters.Add("@input_def_id", SqlDbType.Int);
            sqlCmd.Parameters["@input_def_id"].Value = iInputID;
            sqlCmd.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCmd.Parameters["@entity_id"].Value = iKeyID;
            sqlCmd.Parameters.Add("@capital_type_uid", SqlDbType.UniqueIdentifier);
            sqlCmd.Parameters["@capital_type_uid"].Value = ctUID;
            sqlCmd.CommandType = CommandType.Text;
            da.SelectCommand = sqlCmd;
            DataSet ds = new DataSet();
            // AddWithKey also loads primary key information into the filled table's schema.
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            try
            {
                // Fill opens a closed connection itself and closes it again afterwards, so no
                // explicit Open is needed here.
                da.Fill(ds, InputCapitalTypesTableName);
                count = ds.Tables[InputCapitalTypesTableName].Rows.Count;

            }
            catch (SqlException sqlException)
            {
                string err = sqlException.Message;
                LogEvent(dSessionSet, sSQLText, err, "CheckCapitalTypeUsage", connection);
                // A bare throw keeps the original stack trace, and the finally block still closes
                // the connection before the exception reaches the caller.
                throw;

            }
            catch (ArgumentException f)
            {
                string err = f.Message;
                LogEvent(dSessionSet, sSQLText, err, "CheckCapitalTypeUsage", connection);
                throw;

            }
            catch (Exception exc)
            {
                string err = exc.Message;
                LogEvent(dSessionSet, sSQLText, err, "CheckCapitalTypeUsage", connection);
                throw;

            }
            finally
            {
                connection.Close();
            }
            return count;
        }

        public static int PreCheckInputData(DataSet dSession, int iType, int iInputDef, int iYear, int iPeriod, int scenario,
            int seg00, int seg01, int seg02, int seg03, int seg04, int seg05, int seg06, int seg07, int seg08, int seg09, int seg10, SqlConnection connection)
        {
            decimal sessionNum;
            int iKeyID, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSession, out sessionNum, out iKeyID, out iUserID))
            {
                sessionNum = 0;
                iKeyID = 0;
                iUserID = -1;
            }
            int result = 0;
            SqlDataAdapter da = new SqlDataAdapter();
            string sSQLText = "";

            sSQLText = "p_base.BatchPreLookup";
            SqlCommand sqlCmd = new SqlCommand(sSQLText, connection);
            sqlCmd.Parameters.Add("@entity", SqlDbType.Int);
            sqlCmd.Parameters["@entity"].Value = iKeyID;
            sqlCmd.Parameters.Add("@lookup_id", SqlDbType.Int);
            sqlCmd.Parameters["@lookup_id"].Value = iInputDef;
            sqlCmd.Parameters.Add("@lookup_type", SqlDbType.Int);
            sqlCmd.Parameters["@lookup_type"].Value = iType;
            sqlCmd.Parameters.Add("@year", SqlDbType.Int);
            sqlCmd.Parameters["@year"].Value = iYear;
            sqlCmd.Parameters.Add("@period", SqlDbType.Int);
            sqlCmd.Parameters["@period"].Value = iPeriod;
            sqlCmd.Parameters.Add("@scenario", SqlDbType.Int);
            sqlCmd.Parameters["@scenario"].Value = scenario;
            // @trans is always sent as 0, and @transok is declared as an output but its value is
            // not read back.
            sqlCmd.Parameters.Add("@trans", SqlDbType.Int);
            sqlCmd.Parameters["@trans"].Value = 0;
            sqlCmd.Parameters.Add("@transok", System.Data.SqlDbType.SmallInt);
            sqlCmd.Parameters["@transok"].Direction = System.Data.ParameterDirection.Output;
            sqlCmd.Parameters.Add("@result", SqlDbType.Int);
            sqlCmd.Parameters["@result"].Direction = ParameterDirection.Output;

            // Holds the segment value for the current loop pass; it is always overwritten because
            // the switch covers every index from 0 to 10.
            int s = -1;
            // Binds @s0 through @s10 from seg00 through seg10 in order. For example, when i is 3,
            // parameter @s3 is added and receives seg03.
            for (int i = 0; i < 11; i++)
            {
                sqlCmd.Parameters.Add("@s" + i.ToString(), SqlDbType.Int);
                switch (i)
                {
                    case 0:
                        s = seg00;
                        break;
                    case 1:
                        s = seg01;
                        break;
                    case 2:
                        s = seg02;
                        break;
                    case 3:
                        s = seg03;
                        break;
                    case 4:
                        s = seg04;
                        break;
                    case 5:
                        s = seg05;
                        break;
                    case 6:
                        s = seg06;
                        break;
                    case 7:
                        s = seg07;
                        break;
                    case 8:
                        s = seg08;
                        break;
                    case 9:
                        s = seg09;
                        break;
                    case 10:
                        s = seg10;
                        break;
                }
                sqlCmd.Parameters["@s" + i.ToString()].Value = s;
            }

            try
            {
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // A CommandTimeout of 0 makes ADO.NET wait without limit for the procedure to
                // finish.
                sqlCmd.CommandTimeout = 0;
                da.SelectCommand = sqlCmd;
                da.SelectCommand.Connection = connection;
                // ExecuteNonQuery needs an open connection, and opening only when it is not
                // already open avoids the exception Open throws on an open connection.
                if (da.SelectCommand.Connection.State != ConnectionState.Open)
                {
                    da.SelectCommand.Connection.Open();
                }
                da.SelectCommand.ExecuteNonQuery();
                // If the procedure leaves @result NULL, the value is DBNull and the int cast
                // throws; the general catch logs it and 0 is returned.
                result = (int)sqlCmd.Parameters["@result"].Value;
            }
            catch (SqlException sqlException)
            {
                string err = sqlException.Message;
                LogEvent(dSession, sSQLText, err, "PreCheckInputData", connection);

            }
            catch (ArgumentException f)
            {
                string err = f.Message;
                LogEvent(dSession, sSQLText, err, "PreCheckInputData", connection);

            }
            catch (Exception exc)
            {
                string err = exc.Message;
                LogEvent(dSession, sSQLText, err, "PreCheckInputData", connection);

            }
            finally
            {
                connection.Close();
            }
            return result;
        }


        /// <summary>
        /// Loads the history rows for an input definition from p_pln.GetInputHistory into a table
        /// named by InputHistoryTableName, filtered by entity, session, eleven segment ids, year,
        /// period, a reverse flag and a run date. On error the failure is logged and the DataSet is
        /// still returned, possibly without that table, so callers should check that the table
        /// exists before indexing it.
        /// </summary>
        public static DataSet GetInputHistory(DataSet dSessionSet, int iInputID, int iPrompt0, int iPrompt1, int iPrompt2, int iPrompt3, int iPrompt4, int iPrompt5,
            int iPrompt6, int iPrompt7, int iPrompt8, int iPrompt9, int iPrompt10, int iYear, int iPeriod, int iReverse, decimal runDate, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);
            decimal sessionNum;
            int iKeyID, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionNum, out iKeyID, out iUserID))
            {
                sessionNum = 0;
                iKeyID = 0;
                iUserID = -1;
            }

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            string sSQLText = "";

            sSQLText = "p_pln.GetInputHistory";
            SqlCommand sqlCmd = new SqlCommand(sSQLText, connection);
            sqlCmd.Parameters.Add("@input_def_id", SqlDbType.Int);
            sqlCmd.Parameters["@input_def_id"].Value = iInputID;
            // runDate is sent as decimal(38,15), so its fractional digits beyond the scale are
            // rounded off by the parameter.
            sqlCmd.Parameters.Add("@runDate", SqlDbType.Decimal);
            sqlCmd.Parameters["@runDate"].Precision = 38;
            sqlCmd.Parameters["@runDate"].Scale = 15;
            sqlCmd.Parameters["@runDate"].Value = runDate;
            sqlCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            sqlCmd.Parameters["@session_id"].Value = sessionNum;
            sqlCmd.Parameters.Add("@entity", SqlDbType.Int);
            sqlCmd.Parameters["@entity"].Value = iKeyID;
            sqlCmd.Parameters.Add("@seg0_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg0_id"].Value = iPrompt0;
            sqlCmd.Parameters.Add("@seg1_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg1_id"].Value = iPrompt1;
            sqlCmd.Parameters.Add("@seg2_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg2_id"].Value = iPrompt2;
            sqlCmd.Parameters.Add("@seg3_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg3_id"].Value = iPrompt3;
            sqlCmd.Parameters.Add("@seg4_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg4_id"].Value = iPrompt4;
            sqlCmd.Parameters.Add("@seg5_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg5_id"].Value = iPrompt5;
            sqlCmd.Parameters.Add("@seg6_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg6_id"].Value = iPrompt6;
            sqlCmd.Parameters.Add("@seg7_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg7_id"].Value = iPrompt7;
            sqlCmd.Parameters.Add("@seg8_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg8_id"].Value = iPrompt8;
            sqlCmd.Parameters.Add("@seg9_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg9_id"].Value = iPrompt9;
            sqlCmd.Parameters.Add("@seg10_id", SqlDbType.Int);
            sqlCmd.Parameters["@seg10_id"].Value = iPrompt10;
            sqlCmd.Parameters.Add("@def_year", SqlDbType.Int);
            sqlCmd.Parameters["@def_year"].Value = iYear;
            sqlCmd.Parameters.Add("@def_per", SqlDbType.Int);
            sqlCmd.Parameters["@def_per"].Value = iPeriod;
            sqlCmd.Parameters.Add("@reverse", SqlDbType.Int);
            sqlCmd.Parameters["@reverse"].Value = iReverse;
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandTimeout = 0;
            da.SelectCommand = sqlCmd;
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            try
            {
                // Fill opens and closes the connection itself when it arrives closed.
                da.Fill(ds, InputHistoryTableName);

            }
            catch (SqlException sqlException)
            {
                string err = sqlException.Message;
                LogEvent(dSessionSet, sSQLText, err, "GetInputHistory", connection);

            }
            catch (ArgumentException f)
            {
                string err = f.Message;
                LogEvent(dSessionSet, sSQLText, err, "GetInputHistory", connection);

            }
            catch (Exception exc)
            {
                string err = exc.Message;
                LogEvent(dSessionSet, sSQLText, err, "GetInputHistory", connection);

            }
            finally
            {
                connection.Close();
            }
            return ds;
        }


        /// <summary>
        /// Counts the columns of a set that have hr_input=1 by reading a count into an output
        /// parameter. A negative set id returns 0 straight away, and that early return happens
        /// before the try block, so on that path the connection is not closed. Failures are logged
        /// and give 0.
        /// </summary>
        public static int GetInputDetailPeriodCount(DataSet dSessionSet, int iSetID, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            // KeepAlive has already run at this point, even for a negative set id.
            if (iSetID < 0)
                return 0;

            decimal sessionNum;
            int iKeyID, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionNum, out iKeyID, out iUserID))
            {
                sessionNum = 0;
                iKeyID = 0;
                iUserID = -1;
            }
            SqlDataAdapter da = new SqlDataAdapter();

            string sSQLText = "";

            // The SELECT assigns its aggregate into @num_details, so the value comes back through
            // the output parameter and no result set is read.
            sSQLText = "select @num_details=count(*) from columns where set_id=@set_id and hr_input=1";
            SqlCommand sqlCmd = new SqlCommand(sSQLText, connection);
            sqlCmd.Parameters.Add("@set_id", SqlDbType.Int);
            sqlCmd.Parameters["@set_id"].Value = iSetID;
            sqlCmd.Parameters.Add("@num_details", SqlDbType.Int);
            sqlCmd.Parameters["@num_details"].Direction = ParameterDirection.Output;
            sqlCmd.CommandType = CommandType.Text;
            sqlCmd.CommandTimeout = 0;
            da.SelectCommand = sqlCmd;
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            int count = 0;
            try
            {
                da.SelectCommand.Connection = connection;

                // Open is called unconditionally, so the connection must be closed on entry; an
                // already open connection makes Open throw, which is logged and yields 0.
                da.SelectCommand.Connection.Open();
                da.SelectCommand.ExecuteNonQuery();
                // DBNull.ToString() is empty, so this check skips the int cast when the output
                // came back NULL.
                if (sqlCmd.Parameters["@num_details"].Value.ToString().Length > 0)
                    count = (int)sqlCmd.Parameters["@num_details"].Value;
            }
            catch (SqlException sqlException)
            {
                string err = sqlException.Message;
                LogEvent(dSessionSet, sSQLText, err, "GetInputDetailPeriodCount", connection);

            }
            catch (ArgumentException f)
            {
                string err = f.Message;
                LogEvent(dSessionSet, sSQLText, err, "GetInputDetailPeriodCount", connection);

            }
            catch (Exception exc)
            {
                string err = exc.Message;
                LogEvent(dSessionSet, sSQLText, err, "GetInputDetailPeriodCount", connection);

            }
            finally
            {
                connection.Close();
            }
            return count;
        }

        /// <summary>
        /// Calls p_base.ClearHistoryItems to delete history for an input definition, either all of
        /// it or from a given decimal date, scoped to the session's entity and user. It returns the
        /// value of ExecuteNonQuery, which ADO.NET reports as -1 when the procedure suppresses row
        /// counts. It returns 0 when an error was caught and logged.
        /// </summary>
        public static int ClearAuditHistory(DataSet dSessionSet, int iInputID, bool bClearAll, decimal deleteFromDate, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal sessionNum;
            int iKeyID, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionNum, out iKeyID, out iUserID))
            {
                sessionNum = 0;
                iKeyID = 0;
                iUserID = -1;
            }
            SqlDataAdapter da = new SqlDataAdapter();

            string sSQLText = "";

            sSQLText = "p_base.ClearHistoryItems";
            SqlCommand sqlCmd = new SqlCommand(sSQLText, connection);
            sqlCmd.Parameters.Add("@input_def_id", SqlDbType.Int);
            sqlCmd.Parameters["@input_def_id"].Value = iInputID;
            sqlCmd.Parameters.Add("@deleteFromDate", SqlDbType.Decimal);
            sqlCmd.Parameters["@deleteFromDate"].Precision = 38;
            sqlCmd.Parameters["@deleteFromDate"].Scale = 15;
            sqlCmd.Parameters["@deleteFromDate"].Value = deleteFromDate;
            sqlCmd.Parameters.Add("@deleteAll", SqlDbType.SmallInt);
            // The flag is passed as SmallInt 1 or 0 rather than as a bit.
            if (bClearAll)
                sqlCmd.Parameters["@deleteAll"].Value = 1;
            else
                sqlCmd.Parameters["@deleteAll"].Value = 0;
            sqlCmd.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
            sqlCmd.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            sqlCmd.Parameters["@entity_id"].Value = iKeyID;
            sqlCmd.Parameters["@user_id"].Value = iUserID;
            sqlCmd.Parameters.Add("@item_type", System.Data.SqlDbType.SmallInt);
            // Item type 0 is fixed here, whereas Zap passes the caller's type.
            sqlCmd.Parameters["@item_type"].Value = 0;
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandTimeout = 0;
            da.SelectCommand = sqlCmd;
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            int rowsAffected = 0;
            try
            {
                // The same command object serves as SelectCommand and DeleteCommand, and the
                // adapter is used only to hold it; the procedure runs through ExecuteNonQuery.
                da.DeleteCommand = sqlCmd;
                da.DeleteCommand.Connection = connection;

                // Open is unconditional, so the connection must be closed when this method is
                // called.
                da.DeleteCommand.Connection.Open();
                rowsAffected = da.DeleteCommand.ExecuteNonQuery();
            }
            catch (SqlException sqlException)
            {
                string err = sqlException.Message;
                LogEvent(dSessionSet, sSQLText, err, "ClearAuditHistory", connection);

            }
            catch (ArgumentException f)
            {
                string err = f.Message;
                LogEvent(dSessionSet, sSQLText, err, "ClearAuditHistory", connection);

            }
            catch (Exception exc)
            {
                string err = exc.Message;
                LogEvent(dSessionSet, sSQLText, err, "ClearAuditHistory", connection);

            }
            finally
            {
                connection.Close();
            }
            return rowsAffected;
        }

        public static DataSet Zap(DataSet dSessionSet, int iInputID, bool bClearAll, int iType, bool bRecalc, SqlConnection connection)
        {
            KeepAlive(dSessionSet, connection);

            decimal sessionNum;
            int iKeyID, iUserID;
            if (!GarvizaDataAdapter.ParseSessionSet(dSessionSet, out sessionNum, out iKeyID, out iUserID))
            {
                sessionNum = 0;
                iKeyID = 0;
                iUserID = -1;
            }
            SqlDataAdapter da = new SqlDataAdapter();

            string sSQLText = "";

            sSQLText = "p_base.Zap";
            SqlCommand sqlCmd = new SqlCommand(sSQLText, connection);
            sqlCmd.Parameters.Add("@input_def_id", SqlDbType.Int);
            sqlCmd.Parameters["@input_def_id"].Value = iInputID;
            sqlCmd.Parameters.Add("@session_id", SqlDbType.Decimal);
            sqlCmd.Parameters["@session_id"].Value = sessionNum;
            sqlCmd.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCmd.Parameters.Add("@user_id", SqlDbType.Int);
            sqlCmd.Parameters["@entity_id"].Value = iKeyID;
            sqlCmd.Parameters["@user_id"].Value = iUserID;
            sqlCmd.Parameters.Add("@item_type", SqlDbType.SmallInt);
            sqlCmd.Parameters["@item_type"].Value = iType;
            sqlCmd.Parameters.Add("@recalc", SqlDbType.SmallInt);
            // Recalc is sent as SmallInt 1 or 0.
            if (bRecalc)
                sqlCmd.Parameters["@recalc"].Value = 1;
            else
                sqlCmd.Parameters["@recalc"].Value = 0;

            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandTimeout = 0;
            da.SelectCommand = sqlCmd;

            // The label is used only in the log entry; a type outside 1 to 5 leaves it empty,
            // giving an action of "Zap - ".
            string sLogAction = "";
            if (iType == 1)
                sLogAction = "Line Items";
            else if (iType == 2)
                sLogAction = "HR";
            else if (iType == 3)
                sLogAction = "Capital";
            else if (iType == 4)
                sLogAction = "Custom Details";
            else if (iType == 5)
                sLogAction = "Balances";

            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            DataSet ds = new DataSet();
            da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

            // @prep is added after the other parameters and is reassigned between the two phases.
            sqlCmd.Parameters.Add("@prep", SqlDbType.SmallInt);
            try
            {
                sqlCmd.Parameters["@prep"].Value = 1;

                // SelectCommand and DeleteCommand refer to the same SqlCommand, so parameter
                // changes made through either one apply to both phases.
                da.DeleteCommand = sqlCmd;
                da.DeleteCommand.Connection = connection;

                // The connection is opened here and must be closed on entry; because it is already
                // open, Fill leaves it open for the ExecuteNonQuery that follows.
                da.DeleteCommand.Connection.Open();
                // For type 5 the preview is skipped and only the execute phase runs.
                if (iType != 5)
                    da.Fill(ds, "Zap");

                // This and the following assignment set the same parameter object, since
                // DeleteCommand is sqlCmd.
                sqlCmd.Parameters["@prep"].Value = 0;

                da.DeleteCommand.Parameters["@prep"].Value = 0;
                // If the preview Fill throws, control goes straight to a catch and this execute
                // phase never runs.
                da.DeleteCommand.ExecuteNonQuery();
            }
            catch (SqlException sqlException)
            {
                string err = sqlException.Message;
                LogEvent(dSessionSet, sSQLText, err, "Zap - " + sLogAction, connection);

            }
            catch (ArgumentException f)
            {
                string err = f.Message;
                LogEvent(dSessionSet, sSQLText, err, "Zap - " + sLogAction, connection);

            }
            catch (Exception exc)
            {
                string err = exc.Message;
                LogEvent(dSessionSet, sSQLText, err, "Zap - " + sLogAction, connection);

            }
            finally
            {
                connection.Close();
            }
            return ds;

        }
    }
}
