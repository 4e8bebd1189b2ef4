/*
 * Pulls data for each selected row of the IntegrationOptions table and posts it, returning one
 * status code. For each row it reads the link's code string and year list through
 * GetGLIntegrationCode and GetGLIntegrationYears, splits the code string on ';', and picks a
 * connector class by substring match on the first part; when nothing matches, it runs a stored
 * procedure named by that part once per four-character year. Each successful pull then takes the
 * same tail: stamp integration_code on the row, call PostData with a batch name, then
 * PostTransactions, and fold both statuses into returnVal. The shared connection is closed after
 * each link, and returnVal keeps only the result of the last link or year processed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using DorraTra;

namespace DalsaNex
{
	public sealed partial class EntitiesDataAdapter : GarvizaDataAdapter
	{ 
        #region Integration
        /// <summary>
        /// integrate GL data for the selected integration links
        /// </summary>
        public static int Integrate(DataSet dSessionSet, DataSet dOptionsSet, bool bAuto, SqlConnection connection)
        {
            // returnVal is overwritten by each link or year processed, so the caller sees the
            // status of the last one only. For example, if the first row ends as
            // IntegrationPostFailed and the second as IntegrationOK, the method returns
            // IntegrationOK. If no row is selected because every run flag is 0 in a manual run,
            // the initial 0 is returned unchanged.
            int returnVal = 0;

            // These checks run before the try block. The first table's name is compared
            // case-sensitively. A DataSet with no tables makes Tables[0] throw, and that exception
            // goes straight to the caller rather than becoming a status code.
            if (dOptionsSet.Tables[0].TableName != "IntegrationOptions")
                return IntegrationInvalidOptions;

            // An options table without rows is rejected with the same IntegrationInvalidOptions
            // code as a wrong table name, so a caller cannot tell the two cases apart from the
            // result.
            if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count == 0)
                return IntegrationInvalidOptions;

            // KeepAlive here, and SaveIntegrationSettings below, run only for manual calls.
            // Automatic runs skip both and also ignore each row's run flag in the loop.
            if (!bAuto)
                KeepAlive(dSessionSet, connection);

            // These values come from ParseSessionSet or from the fallback below. entity_id and
            // user_id are passed on to every connector, helper lookup and procedure call in the
            // loop.
            decimal session_id;
            int entity_id;
            int user_id;
            // If the session cannot be parsed, the run still goes ahead as entity 0 with user -1.
            // Every later lookup then uses entity 0.
            if (!ParseSessionSet(dSessionSet, out session_id, out entity_id, out user_id))
            {
                session_id = 0;
                entity_id = 0;
                user_id = -1;
            }

            // Settings are saved from the options set before any row is processed, so they are
            // stored even if every link later fails or the run stops early.
            if (!bAuto)
            {
                // This call receives both data sets and the connection before the command or any
                // connector touches them.
                SaveIntegrationSettings(dSessionSet, dOptionsSet, connection);
            }

            // Splitting an empty string yields a one-element array holding an empty string, so
            // these arrays start non-null. Each selected row replaces both values before they are
            // read.
            string sqlSelect = "";
            string[] integrationNameCode = sqlSelect.Split(';');

            // sql holds the last stored procedure name built in the procedure branch. The outer
            // catch blocks log it, so when only connector links ran it is still empty at that
            // point.
            string sql = "";
            string integrationCode = "";

            // One command bound to the shared connection is reused for every procedure call across
            // all rows and years; only its text and parameter values change each time.
            SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, connection);

            // company_item is reset for each selected row and later passed to PostTransactions;
            // its value depends on which branch the row takes.
            int company_item = 0;
            string yearSet = "";
            // years is rebuilt for each row from yearSet; only the Lannetor loop and the procedure
            // loop iterate over it.
            string[] years = yearSet.Split(',');

            // linkSeq stays -1 until a row is selected. It then feeds both helper lookups, each
            // Configure call, the batch-name suffix and the @link_seq parameter.
            int linkSeq = -1;

            try {

                linkSeq = -1;

                // Parameters are declared once, outside the loop, and only assigned values later.
                // With CommandType.StoredProcedure, SqlClient binds them by name, so the order of
                // these Add calls does not matter.
                cmd.Parameters.Add("@user_id", SqlDbType.Int);
                cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
                cmd.Parameters.Add("@return_val", SqlDbType.Int);
                cmd.Parameters.Add("@integrateSegments", SqlDbType.Int);
                cmd.Parameters.Add("@integrateBalances", SqlDbType.Int);
                cmd.Parameters.Add("@company_item", SqlDbType.Int);
                cmd.Parameters.Add("@link_seq", SqlDbType.Int);

                // @return_val is the only output parameter. The procedure branch casts its value
                // straight to int after execution, so the procedure must set it; a DBNull there
                // would make the cast throw into the outer catch.
                cmd.Parameters["@return_val"].Direction = ParameterDirection.Output;
                // Size 6 fits the wrapped year sent later: four year characters plus the two
                // parentheses added around them come to exactly six characters.
                cmd.Parameters.Add("@year", SqlDbType.NVarChar, 6);
                cmd.Parameters.Add("@refresh", SqlDbType.Int);

                // Rows are processed in table order. An exception that escapes an inner try, or
                // any exception raised in the procedure branch, lands in the outer catch and ends
                // the loop, so later rows are not processed.
                foreach (DataRow Row in dOptionsSet.Tables["IntegrationOptions"].Rows)
                {
                    // In automatic mode every row runs. Otherwise the run flag is parsed as an
                    // int; an empty or non-numeric value throws FormatException, which the general
                    // outer catch turns into IntegrationError for the whole call.
                    if (bAuto || int.Parse(Row[IntegrationOptionsRunFlag].ToString()) != 0)
                    {
                        // linkSeq is read from the row itself, not from the row's position in the
                        // table, and both helper lookups use it together with entity_id.
                        linkSeq = int.Parse(Row[IntegrationOptionsLinkSeq].ToString());
                        sqlSelect = GetGLIntegrationCode(entity_id, linkSeq, connection);
                        yearSet = GetGLIntegrationYears(entity_id, linkSeq, connection);
                        // A rebuild flag of 0 narrows the year set to the current year only, and
                        // that single year then goes to the connectors and the procedure loop. Any
                        // other value keeps the year list returned by GetGLIntegrationYears.
                        int rebuildDataMart = int.Parse(Row[IntegrationOptionsRebuildDataMart].ToString());
                        if (rebuildDataMart == 0)
                            yearSet = DateTime.Today.Year.ToString();
                        // Splitting is on ',' alone, without trimming. A list written with a space
                        // after each comma gives entries of five characters after the first one,
                        // and the four-character checks in the Lannetor and procedure loops skip
                        // them.
                        years = yearSet.Split(',');
                        // -1 is the company item passed to PostTransactions for connector links.
                        // Only the Lannetor and procedure branches replace it with the row's
                        // default_item.
                        company_item = -1;

                        // The code string must split into at least five parts, since parts 0, 1, 2
                        // and 4 are read and part 3 is not read here. Part 0 picks the branch,
                        // part 1 is the integration code, and parts 2 and 4 form the activity
                        // text. With fewer parts the index throws: inside a connector's try this
                        // is only logged, but in the procedure branch it ends the run.
                        integrationNameCode = sqlSelect.Split(';');

                        // Branches are tried in order with case-sensitive substring matches, so
                        // the first name found in part 0 wins. A part 0 containing both Acumatica
                        // and Kinetic takes only this branch. A part 0 that matches none of the
                        // names falls through to the stored procedure branch at the end.
                        if (integrationNameCode[0].Contains("Acumatica"))
                        {
                            try
                            {
                                AcumaticaConnector oIntegrationConnector = new AcumaticaConnector();
                                // A false Configure result returns IntegrationError at once from
                                // the whole method. The inner and outer finally blocks still close
                                // the connection, results from earlier rows are discarded, and the
                                // remaining rows are not processed.
                                if (!oIntegrationConnector.Configure(entity_id, linkSeq, -1, connection))
                                    return IntegrationError;
                                // The connector's return value is ignored here. Only an exception
                                // stops this link, and it then skips the session fields, the
                                // activity log and posting for this row.
                                oIntegrationConnector.Integrate(Row, user_id, entity_id, linkSeq, yearSet, rebuildDataMart, connection);
                                // The session table must have at least one row. The activity
                                // fields are written into its first row before LogActivity is
                                // called with the same session set.
                                DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                // Example: a code string whose parts 2 and 4 are Name and Src
                                // gives the activity text Name(Src).
                                sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                integrationCode = integrationNameCode[1];
                                // The activity is logged right after the connector run and before
                                // posting, so the log entry does not reflect whether posting later
                                // succeeds.
                                if (rebuildDataMart == 0)
                                    LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                else
                                    LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                // IntegrationNotEnabled marks a link whose code string has an empty second
                                // part, so nothing is posted for it.
                                if (integrationCode == "")
                                    returnVal = IntegrationNotEnabled;
                                else
                                {
                                    // integration_code is stamped on the options row before
                                    // PostTransactions, which receives this same row. EndEdit then
                                    // ends any edit left open on the row.
                                    Row["integration_code"] = integrationCode;
                                    Row.EndEdit();

                                    // The suffix uses linkSeq + 1, not the row's position, and is
                                    // added only when the options table has more than one row.
                                    // Example: batch_name GL with linkSeq 2 in a three-row table
                                    // gives GL_3; in a one-row table the name stays GL.
                                    string batchName = Row["batch_name"].ToString();
                                    if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                        batchName = batchName + "_" + (linkSeq + 1).ToString();

                                    // Both flags are parsed as short. An empty or out-of-range
                                    // value throws and is caught by this branch's catch, which
                                    // leaves returnVal as it was and skips posting.
                                    short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                    short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                    // Every call site in this method passes the same fixed
                                    // trailing arguments; only the batch name, the integration
                                    // code and the two row flags vary.
                                    returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                    // Only 0 and -2 count as success here. -1 and every other
                                    // result, positive values included, become
                                    // IntegrationPostFailed.
                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    else if (returnVal == -1) //old batch still exists, was not deleted
                                        returnVal = IntegrationPostFailed;
                                    else if (returnVal == -2) //there was nothing to post
                                        returnVal = IntegrationOK;
                                    else
                                        returnVal = IntegrationPostFailed;

                                    // PostTransactions runs even when PostData failed, so
                                    // transactions can still be posted while the batch result is a
                                    // failure.
                                    int ret = 0;
                                    ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                    // These are separate ifs rather than an else chain, so values
                                    // other than 0, -1 and -2 pass through unchanged as the
                                    // transaction status.
                                    if (ret == 0)
                                        ret = IntegrationOK;
                                    if (ret == -1) //post failed
                                        ret = IntegrationPostFailed;
                                    if (ret == -2) //there was nothing to post
                                        ret = IntegrationOK;
                                    // A PostData failure takes precedence. Example: PostData
                                    // returns -2, mapped to IntegrationOK, and PostTransactions
                                    // returns -1, so the result is IntegrationPostFailed. If
                                    // PostData returns -1 instead, the result stays
                                    // IntegrationPostFailed whatever PostTransactions returns.
                                    if (returnVal == IntegrationOK)
                                        returnVal = ret;
                                }
                            }
                            catch (Exception e)
                            {
                                // The exception is logged but returnVal is not changed. A failure
                                // before PostData leaves the previous row's status, or the initial
                                // 0, in place, and the loop moves on to the next row.
                                string msg = e.Message;
                                LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                            }
                            finally
                            {
                                // The connection is closed after every connector link, whether it
                                // succeeded or not. Calling Close on an already closed
                                // SqlConnection does not throw, so the later closes are harmless.
                                connection.Close();
                            }
                        }

                        else if (integrationNameCode[0].Contains("Kinetic"))
                        {
                            try
                            {
                                // This branch is reached only when part 0 does not contain
                                // Acumatica. Apart from the connector class it repeats the
                                // Acumatica steps, so any change to the posting tail has to be
                                // made in each branch alike.
                                KineticAPIConnector oIntegrationConnector = new KineticAPIConnector();
                                if (!oIntegrationConnector.Configure(entity_id, linkSeq, -1, connection))
                                    return IntegrationError;
                                // yearSet goes to the connector whole, as the comma-separated list
                                // or the current year. The per-year Lannetor and procedure loops
                                // work differently.
                                oIntegrationConnector.Integrate(Row, user_id, entity_id, linkSeq, yearSet, rebuildDataMart, connection);
                                DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                integrationCode = integrationNameCode[1];
                                if (rebuildDataMart == 0)
                                    LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                else
                                    LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                // An empty part 1 skips posting, but by this point the connector
                                // has already run and the activity has already been logged.
                                if (integrationCode == "")
                                    returnVal = IntegrationNotEnabled;
                                else
                                {
                                    Row["integration_code"] = integrationCode;
                                    Row.EndEdit();

                                    string batchName = Row["batch_name"].ToString();
                                    if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                        batchName = batchName + "_" + (linkSeq + 1).ToString();

                                    short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                    short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                    // clearPosted and reverseSigns go from the options row
                                    // straight to PostData. This method checks nothing about them
                                    // beyond what short.Parse accepts.
                                    returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    else if (returnVal == -1) //old batch still exists, was not deleted
                                        returnVal = IntegrationPostFailed;
                                    else if (returnVal == -2) //there was nothing to post
                                        returnVal = IntegrationOK;
                                    else
                                        returnVal = IntegrationPostFailed;

                                    int ret = 0;
                                    ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                    if (ret == 0)
                                        ret = IntegrationOK;
                                    if (ret == -1) //post failed
                                        ret = IntegrationPostFailed;
                                    if (ret == -2) //there was nothing to post
                                        ret = IntegrationOK;
                                    if (returnVal == IntegrationOK)
                                        returnVal = ret;
                                }
                            }
                            catch (Exception e)
                            {
                                string msg = e.Message;
                                LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }

                        else if (integrationNameCode[0].Contains("Elite3E"))
                        {
                            try
                            {
                                // Elite3E is checked only after neither Acumatica nor Kinetic
                                // matched part 0.
                                Elite3EConnector oIntegrationConnector = new Elite3EConnector();
                                if (!oIntegrationConnector.Configure(entity_id, linkSeq, -1, connection))
                                    return IntegrationError;
                                // If Integrate throws, execution jumps to the catch, so neither
                                // the session fields nor integration_code are updated for this
                                // row.
                                oIntegrationConnector.Integrate(Row, user_id, entity_id, linkSeq, yearSet, rebuildDataMart, connection);
                                DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                integrationCode = integrationNameCode[1];
                                if (rebuildDataMart == 0)
                                    LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                else
                                    LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                if (integrationCode == "")
                                    returnVal = IntegrationNotEnabled;
                                else
                                {
                                    Row["integration_code"] = integrationCode;
                                    Row.EndEdit();

                                    string batchName = Row["batch_name"].ToString();
                                    if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                        batchName = batchName + "_" + (linkSeq + 1).ToString();

                                    short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                    short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                    returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    else if (returnVal == -1) //old batch still exists, was not deleted
                                        returnVal = IntegrationPostFailed;
                                    else if (returnVal == -2) //there was nothing to post
                                        returnVal = IntegrationOK;
                                    else
                                        returnVal = IntegrationPostFailed;

                                    int ret = 0;
                                    // rebuildDataMart goes to PostTransactions as well as to the
                                    // connector, so both receive the same flag value from the row.
                                    ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                    if (ret == 0)
                                        ret = IntegrationOK;
                                    if (ret == -1) //post failed
                                        ret = IntegrationPostFailed;
                                    if (ret == -2) //there was nothing to post
                                        ret = IntegrationOK;
                                    if (returnVal == IntegrationOK)
                                        returnVal = ret;
                                }
                            }
                            catch (Exception e)
                            {
                                string msg = e.Message;
                                LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }
                        else if (integrationNameCode[0].Contains("Lannetor"))
                        {
                            // Lannetor is the only connector called once per year. Each call passes
                            // a single four-character year instead of the whole set.
                            foreach (string year in years)
                            {
                                // The length check applies to each entry. If no entry has four
                                // characters, the connector is never configured or run, and
                                // returnVal keeps its earlier value.
                                if (year.Length == 4)
                                {
                                    try
                                    {
                                        // A new connector is created and configured for each year,
                                        // so a false Configure on any year ends the whole method,
                                        // even after earlier years have posted.
                                        LannetorEpicor7Connector oEpicor7Connector = new LannetorEpicor7Connector();
                                        if (!oEpicor7Connector.Configure(entity_id, linkSeq, -1, connection))
                                            return IntegrationError;
                                        // Unlike the other connectors, this return value is kept.
                                        // A negative value skips logging and posting for that
                                        // year, and if it comes from the last year, that raw
                                        // negative value is what returnVal holds afterwards.
                                        returnVal = oEpicor7Connector.Integrate(Row, user_id, entity_id, linkSeq, year, rebuildDataMart, connection);
                                        // continue inside the try still runs the finally block, so
                                        // the connection is closed before the next year starts.
                                        if (returnVal < 0)
                                            continue;
                                        DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                        sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                        sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                        integrationCode = integrationNameCode[1];
                                        if (rebuildDataMart == 0)
                                            LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                        else
                                            LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                        if (integrationCode == "")
                                            returnVal = IntegrationNotEnabled;
                                        else
                                        {
                                            Row["integration_code"] = integrationCode;
                                            Row.EndEdit();

                                            // Every year posts under the same batch name, because
                                            // the suffix depends only on linkSeq.
                                            string batchName = Row["batch_name"].ToString();
                                            if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                                batchName = batchName + "_" + (linkSeq + 1).ToString();

                                            // Unlike the other connectors, Lannetor posts
                                            // transactions against the row's default_item. It
                                            // throws if that value is empty.
                                            company_item = int.Parse(Row["default_item"].ToString());
                                            short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                            short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                            returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                            if (returnVal == 0)
                                                returnVal = IntegrationOK;
                                            else if (returnVal == -1) //old batch still exists, was not deleted
                                                returnVal = IntegrationPostFailed;
                                            else if (returnVal == -2) //there was nothing to post
                                                returnVal = IntegrationOK;
                                            else
                                                returnVal = IntegrationPostFailed;

                                            int ret = 0;
                                            // PostTransactions runs once per year with the same
                                            // row and company_item; the year itself is not passed
                                            // to it.
                                            ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                            if (ret == 0)
                                                ret = IntegrationOK;
                                            if (ret == -1) //post failed
                                                ret = IntegrationPostFailed;
                                            if (ret == -2) //there was nothing to post
                                                ret = IntegrationOK;
                                            if (returnVal == IntegrationOK)
                                                returnVal = ret;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failure in one year is logged, and the loop goes on
                                        // with the next year of the same link.
                                        string msg = e.Message;
                                        LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                                    }
                                    finally
                                    {
                                        connection.Close();
                                    }
                                }
                            }
                        }
                        else if (integrationNameCode[0].Contains("D365BC"))
                        {
                            try
                            {
                                // D365BC is checked before D365FO, so a part 0 containing both
                                // strings uses this integrator.
                                D365BCIntegrator oIntegrationConnector = new D365BCIntegrator();
                                if (!oIntegrationConnector.Configure(entity_id, linkSeq, -1, connection))
                                    return IntegrationError;
                                // D365BCIntegrator receives the same arguments as the other
                                // connectors, including the full yearSet string and the raw
                                // rebuild flag.
                                oIntegrationConnector.Integrate(Row, user_id, entity_id, linkSeq, yearSet, rebuildDataMart, connection);
                                DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                integrationCode = integrationNameCode[1];
                                if (rebuildDataMart == 0)
                                    LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                else
                                    LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                if (integrationCode == "")
                                    returnVal = IntegrationNotEnabled;
                                else
                                {
                                    Row["integration_code"] = integrationCode;
                                    Row.EndEdit();

                                    string batchName = Row["batch_name"].ToString();
                                    if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                        batchName = batchName + "_" + (linkSeq + 1).ToString();

                                    short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                    short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                    returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    else if (returnVal == -1) //old batch still exists, was not deleted
                                        returnVal = IntegrationPostFailed;
                                    else if (returnVal == -2) //there was nothing to post
                                        returnVal = IntegrationOK;
                                    else
                                        returnVal = IntegrationPostFailed;

                                    int ret = 0;
                                    ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                    if (ret == 0)
                                        ret = IntegrationOK;
                                    if (ret == -1) //post failed
                                        ret = IntegrationPostFailed;
                                    if (ret == -2) //there was nothing to post
                                        ret = IntegrationOK;
                                    if (returnVal == IntegrationOK)
                                        returnVal = ret;
                                }
                            }
                            catch (Exception e)
                            {
                                string msg = e.Message;
                                // The inner catch blocks pass the literal Integrate where the
                                // outer catch passes sql, so a logged connector failure carries
                                // only the exception message as detail.
                                LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }
                        else if (integrationNameCode[0].Contains("D365FO"))
                        {
                            try
                            {
                                // This branch is reached only if none of the earlier names, D365BC
                                // included, occur in part 0.
                                D365FOIntegrator oIntegrationConnector = new D365FOIntegrator();
                                if (!oIntegrationConnector.Configure(entity_id, linkSeq, -1, connection))
                                    return IntegrationError;
                                oIntegrationConnector.Integrate(Row, user_id, entity_id, linkSeq, yearSet, rebuildDataMart, connection);
                                DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                integrationCode = integrationNameCode[1];
                                if (rebuildDataMart == 0)
                                    LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                else
                                    LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                if (integrationCode == "")
                                    returnVal = IntegrationNotEnabled;
                                else
                                {
                                    Row["integration_code"] = integrationCode;
                                    Row.EndEdit();

                                    string batchName = Row["batch_name"].ToString();
                                    if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                        batchName = batchName + "_" + (linkSeq + 1).ToString();

                                    short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                    short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                    returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    else if (returnVal == -1) //old batch still exists, was not deleted
                                        returnVal = IntegrationPostFailed;
                                    else if (returnVal == -2) //there was nothing to post
                                        returnVal = IntegrationOK;
                                    else
                                        returnVal = IntegrationPostFailed;

                                    int ret = 0;
                                    ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                    if (ret == 0)
                                        ret = IntegrationOK;
                                    if (ret == -1) //post failed
                                        ret = IntegrationPostFailed;
                                    if (ret == -2) //there was nothing to post
                                        ret = IntegrationOK;
                                    if (returnVal == IntegrationOK)
                                        returnVal = ret;
                                }
                            }
                            catch (Exception e)
                            {
                                string msg = e.Message;
                                LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }
                        else if (integrationNameCode[0].Contains("IFSAPI"))
                        {
                            try
                            {
                                // Part 0 is matched on the substring IFSAPI, checked after both
                                // D365 names.
                                IFSAPIConnector oIntegrationConnector = new IFSAPIConnector();
                                if (!oIntegrationConnector.Configure(entity_id, linkSeq, -1, connection))
                                    return IntegrationError;
                                // Configure and Integrate both receive the shared connection;
                                // whatever state they leave it in, the finally below closes it.
                                oIntegrationConnector.Integrate(Row, user_id, entity_id, linkSeq, yearSet, rebuildDataMart, connection);
                                DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                integrationCode = integrationNameCode[1];
                                if (rebuildDataMart == 0)
                                    LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                else
                                    LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                if (integrationCode == "")
                                    returnVal = IntegrationNotEnabled;
                                else
                                {
                                    Row["integration_code"] = integrationCode;
                                    Row.EndEdit();

                                    string batchName = Row["batch_name"].ToString();
                                    if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                        batchName = batchName + "_" + (linkSeq + 1).ToString();

                                    short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                    short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                    returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    else if (returnVal == -1) //old batch still exists, was not deleted
                                        returnVal = IntegrationPostFailed;
                                    else if (returnVal == -2) //there was nothing to post
                                        returnVal = IntegrationOK;
                                    else
                                        returnVal = IntegrationPostFailed;

                                    int ret = 0;
                                    ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                    if (ret == 0)
                                        ret = IntegrationOK;
                                    if (ret == -1) //post failed
                                        ret = IntegrationPostFailed;
                                    if (ret == -2) //there was nothing to post
                                        ret = IntegrationOK;
                                    if (returnVal == IntegrationOK)
                                        returnVal = ret;
                                }
                            }
                            catch (Exception e)
                            {
                                string msg = e.Message;
                                LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }
                        else if (integrationNameCode[0].Contains("ECLGAPI"))
                        {
                            try
                            {
                                // Part 0 is matched on ECLGAPI here, while the class created is
                                // ColleagueAPIConnector; searching for the class name will not
                                // find the matching code string.
                                ColleagueAPIConnector oIntegrationConnector = new ColleagueAPIConnector();
                                if (!oIntegrationConnector.Configure(entity_id, linkSeq, -1, connection))
                                    return IntegrationError;
                                // As in the other connector branches, an exception here skips the
                                // session fields, the activity log and posting, and the loop goes
                                // on with the next row.
                                oIntegrationConnector.Integrate(Row, user_id, entity_id, linkSeq, yearSet, rebuildDataMart, connection);
                                DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                integrationCode = integrationNameCode[1];
                                if (rebuildDataMart == 0)
                                    LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                else
                                    LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                if (integrationCode == "")
                                    returnVal = IntegrationNotEnabled;
                                else
                                {
                                    Row["integration_code"] = integrationCode;
                                    Row.EndEdit();

                                    string batchName = Row["batch_name"].ToString();
                                    if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                        batchName = batchName + "_" + (linkSeq + 1).ToString();

                                    short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                    short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                    returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    else if (returnVal == -1) //old batch still exists, was not deleted
                                        returnVal = IntegrationPostFailed;
                                    else if (returnVal == -2) //there was nothing to post
                                        returnVal = IntegrationOK;
                                    else
                                        returnVal = IntegrationPostFailed;

                                    int ret = 0;
                                    ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                    if (ret == 0)
                                        ret = IntegrationOK;
                                    if (ret == -1) //post failed
                                        ret = IntegrationPostFailed;
                                    if (ret == -2) //there was nothing to post
                                        ret = IntegrationOK;
                                    if (returnVal == IntegrationOK)
                                        returnVal = ret;
                                }
                            }
                            catch (Exception e)
                            {
                                string msg = e.Message;
                                LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }
                        else if (integrationNameCode[0].Contains("VelvavanEthos"))
                        {
                            try
                            {
                                // This branch is reached only after ECLGAPI did not match. Part 0
                                // is matched on VelvavanEthos, while the class created is
                                // ColleagueEthosAPIConnector.
                                ColleagueEthosAPIConnector oIntegrationConnector = new ColleagueEthosAPIConnector();
                                if (!oIntegrationConnector.Configure(entity_id, linkSeq, -1, connection))
                                    return IntegrationError;
                                oIntegrationConnector.Integrate(Row, user_id, entity_id, linkSeq, yearSet, rebuildDataMart, connection);
                                DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                // If the connector succeeds but part 2 or part 4 is missing, the
                                // index error is caught and logged, and this row is not posted
                                // even though the connector has already run.
                                sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                integrationCode = integrationNameCode[1];
                                if (rebuildDataMart == 0)
                                    LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                else
                                    LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                if (integrationCode == "")
                                    returnVal = IntegrationNotEnabled;
                                else
                                {
                                    Row["integration_code"] = integrationCode;
                                    Row.EndEdit();

                                    string batchName = Row["batch_name"].ToString();
                                    if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                        batchName = batchName + "_" + (linkSeq + 1).ToString();

                                    short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                    short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                    returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    else if (returnVal == -1) //old batch still exists, was not deleted
                                        returnVal = IntegrationPostFailed;
                                    else if (returnVal == -2) //there was nothing to post
                                        returnVal = IntegrationOK;
                                    else
                                        returnVal = IntegrationPostFailed;

                                    int ret = 0;
                                    ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                    if (ret == 0)
                                        ret = IntegrationOK;
                                    if (ret == -1) //post failed
                                        ret = IntegrationPostFailed;
                                    if (ret == -2) //there was nothing to post
                                        ret = IntegrationOK;
                                    if (returnVal == IntegrationOK)
                                        returnVal = ret;
                                }
                            }
                            catch (Exception e)
                            {
                                string msg = e.Message;
                                LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }
                        else if (integrationNameCode[0].Contains("MIPAPI"))
                        {
                            try
                            {
                                // MIPAPI is the last connector name tested; a part 0 that fails
                                // this check is treated as a stored procedure name.
                                MIPAPIConnector oIntegrationConnector = new MIPAPIConnector();
                                if (!oIntegrationConnector.Configure(entity_id, linkSeq, -1, connection))
                                    return IntegrationError;
                                oIntegrationConnector.Integrate(Row, user_id, entity_id, linkSeq, yearSet, rebuildDataMart, connection);
                                DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                integrationCode = integrationNameCode[1];
                                if (rebuildDataMart == 0)
                                    LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                else
                                    LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                if (integrationCode == "")
                                    returnVal = IntegrationNotEnabled;
                                else
                                {
                                    Row["integration_code"] = integrationCode;
                                    Row.EndEdit();

                                    string batchName = Row["batch_name"].ToString();
                                    if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                        batchName = batchName + "_" + (linkSeq + 1).ToString();

                                    short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                    short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                    returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    else if (returnVal == -1) //old batch still exists, was not deleted
                                        returnVal = IntegrationPostFailed;
                                    else if (returnVal == -2) //there was nothing to post
                                        returnVal = IntegrationOK;
                                    else
                                        returnVal = IntegrationPostFailed;

                                    int ret = 0;
                                    ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                    if (ret == 0)
                                        ret = IntegrationOK;
                                    if (ret == -1) //post failed
                                        ret = IntegrationPostFailed;
                                    if (ret == -2) //there was nothing to post
                                        ret = IntegrationOK;
                                    if (returnVal == IntegrationOK)
                                        returnVal = ret;
                                }
                            }
                            catch (Exception e)
                            {
                                string msg = e.Message;
                                LogEvent(dSessionSet, "Integrate", msg, "Integrate", connection);
                            }
                            finally
                            {
                                connection.Close();
                            }
                        }
                        else
                        {
                            // Any part 0 not matched above is taken as a stored procedure name in
                            // the p_rpt schema and run once per four-character year. This branch
                            // has no inner try, so any exception here, a bad index into the code
                            // string included, ends the whole run through the outer catch with
                            // IntegrationError.
                            foreach (string year in years)
                            {
                                if (year.Length == 4)
                                {
                                    // yearSet is reused to hold the wrapped year. years was
                                    // already split, so the loop is not affected. Example: a year
                                    // written as yyyy is sent as (yyyy), six characters, which
                                    // matches the @year size.
                                    yearSet = "(" + year + ")";
                                    cmd.Parameters["@year"].Value = yearSet;
                                    // The procedure name is p_rpt. followed by part 0, so part 0
                                    // must hold the bare procedure name. sql also supplies the
                                    // name that the outer catch logs.
                                    sql = "p_rpt." + integrationNameCode[0];
                                    integrationCode = integrationNameCode[1];
                                    cmd.CommandText = sql;
                                    cmd.Parameters["@garviza_entity_id"].Value = entity_id;
                                    cmd.Parameters["@user_id"].Value = user_id;
                                    // SqlInt32.Parse throws on empty or non-numeric row values,
                                    // which ends the run through the outer catch.
                                    cmd.Parameters["@integrateSegments"].Value = SqlInt32.Parse(Row[IntegrationOptionsIntegrateSegmentsField].ToString());
                                    cmd.Parameters["@integrateBalances"].Value = SqlInt32.Parse(Row[IntegrationOptionsIntegrateBalancesField].ToString());
                                    // default_item is parsed twice, once for the procedure
                                    // parameter and once into company_item for PostTransactions,
                                    // so it must hold an integer.
                                    cmd.Parameters["@company_item"].Value = SqlInt32.Parse(Row["default_item"].ToString());
                                    // @refresh gets the raw rebuild flag from the row; with a flag
                                    // of 0, the procedure is run for the current year only.
                                    cmd.Parameters["@refresh"].Value = SqlInt32.Parse(Row[IntegrationOptionsRebuildDataMart].ToString());
                                    company_item = int.Parse(Row["default_item"].ToString());
                                    cmd.Parameters["@link_seq"].Value = linkSeq;

                                    cmd.CommandText = sql;
                                    // CommandTimeout 0 lets the procedure run without a time
                                    // limit.
                                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                    cmd.CommandTimeout = 0;

                                    // Only this branch opens the connection explicitly before
                                    // executing the shared command.
                                    connection.Open();
                                    cmd.ExecuteNonQuery();

                                    // Each year replaces returnVal with its own procedure status,
                                    // so results from earlier years are lost.
                                    returnVal = (int)cmd.Parameters["@return_val"].Value;

                                    if (returnVal == 0)
                                        returnVal = IntegrationOK;
                                    // Procedure statuses are mapped as follows: -1 becomes
                                    // IntegrationError, -2 becomes IntegrationNotConfigured, and -3
                                    // becomes IntegrationInvalidOptions. Any other non-zero value passes
                                    // through as it is and stops posting.
                                    if (returnVal == -1)
                                        returnVal = IntegrationError;
                                    if (returnVal == -2)
                                        returnVal = IntegrationNotConfigured;
                                    if (returnVal == -3)
                                        returnVal = IntegrationInvalidOptions;
                                    // Posting runs only after a successful procedure call. On any
                                    // error status the row is neither stamped nor posted, but the
                                    // activity below is still logged.
                                    if (returnVal == IntegrationOK)
                                    {
                                        if (integrationCode == "")
                                            returnVal = IntegrationNotEnabled;
                                        else
                                        {
                                            Row["integration_code"] = integrationCode;
                                            Row.EndEdit();

                                            string batchName = Row["batch_name"].ToString();
                                            if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count > 1)
                                                batchName = batchName + "_" + (linkSeq + 1).ToString();

                                            short clearPosted = short.Parse(Row[IntegrationOptionsClearPosted].ToString());
                                            short reverseSigns = short.Parse(Row[IntegrationOptionsReverseSigns].ToString());
                                            returnVal = PostData(dSessionSet, batchName, integrationCode, clearPosted, reverseSigns, 0, -1, false, 0, "", "", "", connection);

                                            if (returnVal == 0)
                                                returnVal = IntegrationOK;
                                            else if (returnVal == -1) //old batch still exists, was not deleted
                                                returnVal = IntegrationPostFailed;
                                            else if (returnVal == -2) //there was nothing to post
                                                returnVal = IntegrationOK;
                                            else
                                                returnVal = IntegrationPostFailed;

                                            int ret = 0;
                                            // Here company_item is the row's default_item set
                                            // above, not -1.
                                            ret = PostTransactions(dSessionSet, Row, company_item, rebuildDataMart, connection);
                                            if (ret == 0)
                                                ret = IntegrationOK;
                                            if (ret == -1) //post failed
                                                ret = IntegrationPostFailed;
                                            if (ret == -2) //there was nothing to post
                                                ret = IntegrationOK;
                                            if (returnVal == IntegrationOK)
                                                returnVal = ret;
                                        }
                                    }

                                    // Unlike the connector branches, the session fields and
                                    // activity log are written after posting, once for every
                                    // four-character year, whatever that year's status.
                                    DataRow sessionRow = dSessionSet.Tables[SessionTableName].Rows[0];
                                    sessionRow[SessionActivityInfo1Field] = Row["batch_name"].ToString();
                                    sessionRow[SessionActivityInfo2Field] = integrationNameCode[2] + "(" + integrationNameCode[4] + ")";
                                    if (rebuildDataMart == 0)
                                        LogActivity(dSessionSet, "Integrate(I)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);
                                    else
                                        LogActivity(dSessionSet, "Integrate(F)", (int)LOG_ACTIVITIES.INTEGRATE, connection, false);

                                }
                            }
                        }
                        // cmd.Connection is the same connection passed in, so this closes it once
                        // more after each selected row, whichever branch ran.
                        cmd.Connection.Close();
                    }
                }
            }
            catch (SqlException err)
            {
                // All three catch blocks act alike: the run stops, IntegrationError is returned,
                // and sql is logged with the message; sql is the last procedure name built or an
                // empty string. A bad run flag lands in the last catch, since FormatException is
                // neither a SqlException nor an ArgumentException.
                returnVal = IntegrationError;
                string msg = err.Message;
                LogEvent(dSessionSet, sql, msg, "Integrate", connection);
            }
            catch (ArgumentException err)
            {
                returnVal = IntegrationError;
                string msg = err.Message;
                LogEvent(dSessionSet, sql, msg, "Integrate", connection);
            }
            catch (Exception err)
            {
                returnVal = IntegrationError;
                string msg = err.Message;
                LogEvent(dSessionSet, sql, msg, "Integrate", connection);
            }
            finally
            {
                // The connection is closed on every exit path, including the early
                // IntegrationError returns after a failed Configure.
                connection.Close();
            }
            // The result is the last link's or year's status, or IntegrationError when an
            // exception reached the outer catch.
            return returnVal;
        }
        #endregion
    }
}
