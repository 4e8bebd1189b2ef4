using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Concurrent;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using DorraTra;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Threading;

using System.Net;
using System.Linq;
using System.Text;

namespace DorraTra
{
    /// <summary>
    /// Keeps the server settings, the login token, the shared staging command and the current
    /// entity and user in instance fields. An instance therefore carries the state of one
    /// configured link from call to call, and Configure and Integrate must run on the same instance
    /// as the fetch methods they feed.
    /// </summary>
    public class MIPAPIConnector
    {
        public static class SafeLog
        {
            private static readonly object _lock = new object();
            private static readonly ConcurrentQueue<string> _queue = new ConcurrentQueue<string>();
            private static readonly AutoResetEvent _signal = new AutoResetEvent(false);
            private static volatile bool _running = false;

            public static void Start(string filePath)
            {
                
            }

            public static void Stop()
            {
                
            }

            private static long _lastLogTicks = 0;
            private static readonly long _minIntervalTicks = TimeSpan.FromMilliseconds(1).Ticks;

            public static void Log(string msg)
            {
                
            }
        }

        /// <summary>
        /// Builds the two-column item/info table in memory and returns it with one fixed row. No
        /// request is sent and no SQL runs.
        /// </summary>
        public System.Data.DataTable GetCompanies(System.Data.SqlClient.SqlConnection connection)
        {
            // Build a dummy record to return back to Garviza
            System.Data.DataColumn itemCol;
            System.Data.DataTable dtResults = new System.Data.DataTable();
            // Lookup tables returned to the caller share this table name and the item/info column
            // layout, so the caller can read them all the same way.
            dtResults.TableName = "gl_items_list";
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "item";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "info";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            System.Data.DataRow newRow1;
            newRow1 = dtResults.NewRow();
            newRow1["item"] = "1";
            newRow1["info"] = "Sample Nonprofit Organization";
            dtResults.Rows.Add(newRow1);
            return dtResults;
        }

        /// <summary>
        /// Requests the accounting periods of one company, filtered on Company through OData
        /// $filter, and copies year, period, start and end date and description of each element
        /// into a row. The Type column is created but not filled. A body without a value array
        /// makes the parse throw, and nothing here catches it, so the exception reaches the caller.
        /// </summary>
        public System.Data.DataTable GetD365Calendar(String companyCode, System.Data.SqlClient.SqlConnection connection)
        {
            var serializer = new Newtonsoft.Json.JsonSerializer();
            System.Data.DataColumn itemCol;
            System.Data.DataTable dtResults = new System.Data.DataTable();
            dtResults.TableName = "gl_items_list";
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.DateTime");
            itemCol.ColumnName = "StartDate";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.DateTime");
            itemCol.ColumnName = "EndDate";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "PeriodName";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.Int32");
            itemCol.ColumnName = "FiscalYear";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.Int32");
            itemCol.ColumnName = "FiscalPeriod";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "Type";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);

            string strComm = theODataServerName + "/AccountingPeriodsHandling.svc/Reference_AccPeriodLedgerInfo?$select=Company,AccountingYear,AccountingPeriod,LedgerId,Description,PeriodStatus,DateFrom,DateUntil&$filter=Company eq '" + companyCode + "'";
            IRestResponse response = ExecuteCommand(strComm, connection);
            // The body is parsed into a dynamic object only to reach its value member. That member
            // is turned back into text and parsed as a JArray so each element can be bound to the
            // typed period class one at a time.
            dynamic objectReturn = JsonConvert.DeserializeObject(response.Content.ToString());
            JArray array = JArray.Parse(objectReturn["value"].ToString());
            // Each element becomes one row. Its fields are assigned by name, so a field missing
            // from the JSON leaves the typed object's default value in the row.
            foreach (JObject output in array)
            {
                MIPAccountingPeriods ap = JsonConvert.DeserializeObject<MIPAccountingPeriods>(output.ToString());
                DataRow newRow;
                newRow = dtResults.NewRow();
                newRow["FiscalYear"] = ap.AccountingYear;
                newRow["FiscalPeriod"] = ap.AccountingPeriod;
                newRow["StartDate"] = ap.DateFrom;
                newRow["EndDate"] = ap.DateUntil;
                newRow["PeriodName"] = ap.Description;
                dtResults.Rows.Add(newRow);
            }
            return dtResults;
        }

        /// <summary>
        /// Pages through fiscal periods and hands each page's raw JSON to the stored procedure
        /// under IntegrateStepLoadCalendar. The returned table keeps only its StartDate column and
        /// gets no rows, so the periods reach the database only through staging. integrateCommand
        /// must exist before this runs, because each page is posted through it.
        /// </summary>
        public System.Data.DataTable GetD365Calendar2(String companyCode, System.Data.SqlClient.SqlConnection connection)
        {
            var serializer = new Newtonsoft.Json.JsonSerializer();
            System.Data.DataColumn itemCol;
            System.Data.DataTable dtResults = new System.Data.DataTable();
            dtResults.TableName = "gl_items_list";
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.DateTime");
            itemCol.ColumnName = "StartDate";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            // The relative path is appended straight to the server name, so the configured server
            // value must end with the separator this path expects.
            string strBaseCommand = theODataServerName + "api/fiscal-periods";

            // Paging starts at offset 0 with pages of 200. iCurrentPageSize is the size actually
            // requested and can fall below iPageSize after the service rejects a page.
            var iStartOffset = 0;
            var iPageSize = 200;
            var iCurrentPageSize = iPageSize;

            while (true)
            {
                bool bRetry = false;

                string strComm = strBaseCommand + "?offset=" + iStartOffset.ToString() + "&limit=" + iCurrentPageSize.ToString();
                IRestResponse response = ExecuteCommand(strComm, connection);

                // Loops until a 200 arrives. On a 400 the page is halved and retried at the same
                // offset, going 200, 100, 50, 25, 12, 6, 3, 1 by integer division. A 400 at size 1
                // skips that single offset. Any other status waits 10 seconds and repeats the same
                // URL, with no limit on attempts.
                while (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // A 400 is taken to mean that some record in the requested range cannot be
                    // served, so a smaller range is tried before anything is skipped.
                    if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // The page size is too big.
                        if (iCurrentPageSize == 1)
                        {
                            // The record at the offset is corrupt.
                            iStartOffset++;
                            // The flag is needed because break leaves only the inner loop. The
                            // flag makes the outer loop drop the failed response and request the
                            // next offset instead of staging an error body.
                            bRetry = true;
                            iCurrentPageSize = iPageSize;  // Reset the page size.
                            break;  // Try the next iteration of the while

                        }
                        else
                        {
                            // Example: a range of 25 that fails is retried as 12, and a range of 3
                            // as 1, because the division truncates.
                            iCurrentPageSize = (int)iCurrentPageSize / 2;
                            strComm = strBaseCommand + "?offset=" + iStartOffset.ToString() + "&limit=" + iCurrentPageSize.ToString();
                            response = ExecuteCommand(strComm, connection);
                            continue; // Retry the execution
                        }

                    }
                    else // Unknown error
                    {
                        // A fixed 10-second pause is used here. 429 responses never reach this
                        // branch, because ExecuteCommand has already waited them out.
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));
                        response = ExecuteCommand(strComm, connection);
                    }

                }
                // After a skip, control goes back to the top of the outer loop and builds a fresh
                // URL from the advanced offset and the restored page size of 200.
                if (bRetry)
                    continue;

                string Results = response.Content.ToString();
                // The loop ends only when the body is exactly the two characters []. Any other
                // body, including an empty one, counts as a page. An empty body is not posted but
                // still advances the offset.
                if (Results.CompareTo("[]") == 0)
                {
                    // We are done
                    theReturnedJson = "";
                    break;
                }

                // Advances by the size just requested. That size stays reduced for later pages and
                // returns to 200 only after a record is skipped. Example: after halving to 25 at
                // offset 0, the next request is offset 25 with limit 25.
                iStartOffset += iCurrentPageSize;

                // Time to load it up in the staging tables
                theReturnedJson = Results;
                // Only @integrate_step and @json are changed. The other parameters keep whatever
                // Integrate or an earlier step last set on the shared command.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepLoadCalendar;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                // ExecuteCommand closes the connection after logging a throttling pause, so the
                // connection state is checked again before every SQL call.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // An empty body is not sent to the procedure. The offset has already moved, so the
                // loop still progresses.
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }

            }

            return dtResults;
        }

        /// <summary>
        /// Fetches the whole sub-component list in one unpaged request and posts the body unchanged
        /// under IntegrateStepSubComponents on the shared command.
        /// </summary>
        public void GetAccountingSubComponents(String companyCode, System.Data.SqlClient.SqlConnection connection)
        {
            var serializer = new Newtonsoft.Json.JsonSerializer();

            string strBaseCommand = theODataServerName + "api/accounting-string-subcomponents";

            string strComm = strBaseCommand;
            IRestResponse response = ExecuteCommand(strComm, connection);

            // The body is taken as returned, with no check of the status code or the JSON shape
            // before it is staged.
            string Results = response.Content.ToString();
            theReturnedJson = Results;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSubComponents;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            if (theReturnedJson.Length > 0)
            {
                integrateCommand.ExecuteNonQuery();
            }

        }

        /// <summary>
        /// Pages through sub-component values with the same offset, limit, halving and skipping
        /// scheme as the fiscal-period loader, posting each page under
        /// IntegrateStepSubComponentValues. integrateCommand must already exist.
        /// </summary>
        public void GetAccountingSubComponentValues(String companyCode, System.Data.SqlClient.SqlConnection connection)
        {
            var serializer = new Newtonsoft.Json.JsonSerializer();

            string strBaseCommand = theODataServerName + "api/accounting-string-subcomponent-values";

            var iStartOffset = 0;
            var iPageSize = 200;
            var iCurrentPageSize = iPageSize;

            // Each outer pass requests one page. The pass ends either in a skip, which restarts
            // the pass, or in a staged page, after which the offset moves on.
            while (true)
            {
                bool bRetry = false;

                string strComm = strBaseCommand + "?offset=" + iStartOffset.ToString() + "&limit=" + iCurrentPageSize.ToString();
                IRestResponse response = ExecuteCommand(strComm, connection);

                // One unreadable record costs eight rejected requests before it is skipped: sizes
                // 200, 100, 50, 25, 12, 6, 3 and 1 all return 400 at the same offset.
                while (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // The page size is too big.
                        if (iCurrentPageSize == 1)
                        {
                            // The record at the offset is corrupt.
                            iStartOffset++;
                            // Restoring the full page size after a skip means the records after a
                            // bad one are read again in pages of 200.
                            bRetry = true;
                            iCurrentPageSize = iPageSize;  // Reset the page size.
                            break;  // Try the next iteration of the while

                        }
                        else
                        {
                            // The smaller URL is rebuilt at the same offset, so no record between
                            // the offset and the new limit is lost.
                            iCurrentPageSize = (int)iCurrentPageSize / 2;
                            strComm = strBaseCommand + "?offset=" + iStartOffset.ToString() + "&limit=" + iCurrentPageSize.ToString();
                            response = ExecuteCommand(strComm, connection);
                            continue; // Retry the execution
                        }

                    }
                    else // Unknown error
                    {
                        // The same URL, with the current offset and page size, is sent again after
                        // the pause.
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));
                        response = ExecuteCommand(strComm, connection);
                    }

                }
                if (bRetry)
                    continue;

                string Results = response.Content.ToString();
                // Only the exact text [] marks the end. Whitespace or an object wrapper around an
                // empty list keeps the loop running.
                if (Results.CompareTo("[]") == 0)
                {
                    // We are done
                    theReturnedJson = "";
                    break;
                }

                // Example: a page of 200 read from offset 400 moves the next request to offset
                // 600.
                iStartOffset += iCurrentPageSize;

                // Time to load it up in the staging tables
                theReturnedJson = Results;
                // The JSON is staged page by page, so a failure part way leaves the earlier pages
                // already in staging.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSubComponentValues;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }

            }

        }

        /// <summary>
        /// Only sets bDefaultsLoaded. GetBooks and GetBudgetSessions therefore enter it at most
        /// once per instance.
        /// </summary>
        public void GetDefaultSetting(String d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            bDefaultsLoaded = true;
        }

        /// <summary>
        /// Logs in, resolves the link's company code through an output parameter, delegates to the
        /// string overload and logs out. The query matches only an entity that is GL-linked, with
        /// an installed integration, at the given link sequence. With no match the output stays
        /// DBNull, and ToString turns it into an empty company code.
        /// </summary>
        public System.Data.DataTable GetYears(int iEntity, int iLink, System.Data.SqlClient.SqlConnection connection)
        {
            // RestLogin returns at once when a token is already held, so calling it here does not
            // log in twice.
            RestLogin();
            string strComm = 
                "select @gl_company_code=company_code " +
                "from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id " +
                "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            // The entity and sequence go in as typed parameters, and the company code comes back
            // as an output parameter limited to 50 characters.
            SqlCommand cmd = new SqlCommand(strComm, connection);
            cmd.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;
            cmd.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;

            cmd.CommandText = strComm;
            cmd.CommandType = CommandType.Text;
            // A timeout of 0 lets the query run without a client-side time limit.
            cmd.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();
            // The value is read after ExecuteNonQuery, because output parameters are filled only
            // once the statement has run.
            string d365Company = cmd.Parameters["@gl_company_code"].Value.ToString();

            System.Data.DataTable returnTable;
            // The token is released only after the overload returns. If the overload throws, the
            // logout is not reached and the token stays set.
            returnTable = GetYears(d365Company, connection);
            RestLogout();
            return returnTable;

        }

        /// <summary>
        /// Returns ten rows whose item and info both hold the year as text. The rows come only from
        /// the loop bounds, not from the service or the database.
        /// </summary>
        public System.Data.DataTable GetYears(String d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            System.Data.DataColumn itemCol;
            System.Data.DataRow newRow;
            System.Data.DataTable dtResults = new System.Data.DataTable();
            dtResults.TableName = "gl_items_list";
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "item";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "info";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            // The upper bound is exclusive, so the ten values start at the lower bound and end one
            // below the upper bound.
            for (int iYear = 2020; iYear < 2030; ++iYear)
            {
                newRow = dtResults.NewRow();
                newRow["item"] = iYear.ToString();
                newRow["info"] = iYear.ToString();
                dtResults.Rows.Add(newRow);
            }
            return dtResults;
        }

        /// <summary>
        /// Requests the company's currency codes with an OData filter and maps code, description
        /// and rounding into rows. The symbol column is created but not filled.
        /// </summary>
        public System.Data.DataTable GetD365Currencies(string companyCode, System.Data.SqlClient.SqlConnection connection)
        {
            var serializer = new Newtonsoft.Json.JsonSerializer();
            System.Data.DataColumn itemCol;
            System.Data.DataTable dtResults = new System.Data.DataTable();
            // This table is named currencies rather than sharing the item-list name used by the
            // other lookups.
            dtResults.TableName = "currencies";
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "code";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "displayName";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "symbol";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "amountDecimalPlaces";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);

            // The company code is placed inside single quotes in the $filter exactly as passed.
            string strComm = theODataServerName + "/CurrencyCodesHandling.svc/CurrencyCodeSet?$select=Company,CurrencyCode,Description,CurrencyRounding&$filter=Company eq '" + companyCode + "'";
            IRestResponse response = ExecuteCommand(strComm, connection);
            dynamic objectReturn = JsonConvert.DeserializeObject(response.Content.ToString());
            // A body without a value member makes this indexing or the parse throw, and the
            // exception goes to the caller.
            JArray array = JArray.Parse(objectReturn["value"].ToString());
            foreach (JObject output in array)
            {
                MIPCurrencies mc = JsonConvert.DeserializeObject<MIPCurrencies>(output.ToString());
                DataRow newRow;
                newRow = dtResults.NewRow();
                newRow["code"] = mc.CurrencyCode;
                newRow["displayName"] = mc.Description;
                newRow["amountDecimalPlaces"] = mc.CurrencyRounding;
                dtResults.Rows.Add(newRow);
            }
            return dtResults;

        }

        /// <summary>
        /// Resolves the company code for the entity link and returns the segment table built by the
        /// string overload. The logout at the start clears theToken, so the first data request
        /// afterwards logs in again through the request builder.
        /// </summary>
        public System.Data.DataTable GetSegmentDef(int iEntity, int iLink, System.Data.SqlClient.SqlConnection connection)
        {
            // Logging out here means the segment requests run on a token obtained just for them,
            // not on one left by an earlier call.
            RestLogout();
            // GetSegmentItemStaging stages through the command that Integrate makes; GetGLItems
            // comes here without it, so it is made (and the staging prepared) here.
            if (integrateCommand == null)
            {
                // Built only when Integrate has not already made one. It carries four parameters,
                // where Integrate's command carries eleven, so only steps that need nothing more
                // can run through it.
                integrateCommand = new SqlCommand("p_rpt.gl_integration_MIPAPI", connection);
                integrateCommand.CommandType = CommandType.StoredProcedure;
                // These values are read from the instance fields, which stay at -1 until Integrate
                // sets them. A call made before Integrate stages rows under entity -1.
                integrateCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int).Value = iGarvizaEntity;
                integrateCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int).Value = iGarvizaUser;
                integrateCommand.Parameters.Add("@integrate_step", System.Data.SqlDbType.SmallInt).Value = IntegrateStepPrepare;
                // A size of -1 declares nvarchar(max), so page bodies of any length fit.
                integrateCommand.Parameters.Add("@json", System.Data.SqlDbType.NVarChar, -1).Value = "";
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                // The prepare step runs at once, so the staging is set up before
                // GetSegmentItemStaging posts chart-of-accounts pages.
                integrateCommand.ExecuteNonQuery();
            }
            string strComm =
                "select @gl_company_code=company_code " +
                "from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id " +
                "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            SqlCommand cmd = new SqlCommand(strComm, connection);
            cmd.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;
            cmd.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;

            cmd.CommandText = strComm;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();
            // An empty string here means no matching link row was found. The overload still runs,
            // because its requests do not take the company code.
            string d365Company = cmd.Parameters["@gl_company_code"].Value.ToString();

            System.Data.DataTable returnTable;
            returnTable = GetSegmentDef(d365Company, connection);
            // Releases the token obtained during the segment requests.
            RestLogout();
            return returnTable;
        }

        /// <summary>
        /// Builds the segment table from the service's segment-id lookup, one row per element: item
        /// is the title, seg_num the id, order the display order, and info a default length of 24.
        /// GetSegmentItemStaging then replaces info with the longest code actually staged for each
        /// segment.
        /// </summary>
        public System.Data.DataTable GetSegmentDef(String d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            System.Data.DataColumn itemCol;
            System.Data.DataTable dtResults = new System.Data.DataTable();
            dtResults.TableName = "gl_items_list";
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "item";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);

            itemCol = new System.Data.DataColumn();
            // info holds the segment length as an integer. Integrate casts it to int when writing
            // max_length.
            itemCol.DataType = System.Type.GetType("System.Int32");
            itemCol.ColumnName = "info";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);

            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.Int32");
            itemCol.ColumnName = "seg_num";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);

            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.Int32");
            itemCol.ColumnName = "order";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);

            // The lookup answers with a data member holding the list of segments.
            string strComm = theODataServerName + "/api/v1/maintain/ChartOfAccounts/Lookups/SegmentIds";
            var serializer = new Newtonsoft.Json.JsonSerializer();
            IRestResponse response = ExecuteCommand(strComm, connection);
            dynamic objectReturn = JsonConvert.DeserializeObject(response.Content.ToString());
            // A body without a data member makes this line throw before any row is built.
            JArray array = JArray.Parse((objectReturn["data"].ToString()));

            DataRow newRow;
            newRow = dtResults.NewRow();
            foreach (JObject output in array)
            {
                // Each element is bound to the typed segment class and copied field by field. A
                // null title makes ToString throw.
                MIPSegDef MipData = JsonConvert.DeserializeObject<MIPSegDef>(output.ToString());
                newRow = dtResults.NewRow();
                newRow["item"] = MipData.title.ToString();
                // 24 is the length a segment keeps when staging holds no codes for it.
                newRow["info"] = 24;
                newRow["order"] = MipData.displayOrder;
                // seg_num is the id the service assigns. GetSegmentItemStaging matches staged
                // lengths on this value.
                newRow["seg_num"] = MipData.id;
                dtResults.Rows.Add(newRow);
            }

            // Get the number of segments
            dtResults.DefaultView.Sort = "order ASC";

            // Now get segment lengths which are stored in staging
            GetSegmentItemStaging(d365Company, dtResults, connection);

            // Rows leave in the order the service sent them. Only DefaultView is sorted by order,
            // so code that walks Rows, such as Integrate's segment numbering, sees the arrival
            // order rather than the display order.
            return dtResults;
        }

        /// <summary>
        /// Pages through the chart of accounts, 300 records per page starting at page 0, and posts
        /// each page's data array with step 180. It then reads the longest code per seg_num for the
        /// entity back from the segment staging table and writes that length into info of the
        /// matching segTable rows. integrateCommand must exist before this runs.
        /// </summary>
        public void GetSegmentItemStaging(String d365Company, System.Data.DataTable segTable, System.Data.SqlClient.SqlConnection connection)
        {
            var serializer = new Newtonsoft.Json.JsonSerializer();

            // The page number is appended to this base on each pass, so the page size of 300 is
            // fixed for the whole walk.
            String strBaseCommand = theODataServerName + "/api/v1/maintain/ChartOfAccounts?page[size]=300&page[number]=";
            int iPageNumber = 0;
            bool bMore = true;
            string strComm;

            // Runs until a page's data member is [] or empty. No request count or page total
            // bounds the loop.
            while (bMore)
            {
                strComm = strBaseCommand + iPageNumber.ToString();
                IRestResponse response = ExecuteCommand(strComm, connection);
                dynamic objectReturn = JsonConvert.DeserializeObject(response.Content.ToString());
                string jsonData = ((JObject)objectReturn).GetValue("data").ToString();
                // The check looks at the data member, not the whole body, so paging metadata
                // around an empty list still ends the walk.
                if ((jsonData == "[]") || (jsonData.Length == 0))
                {
                    bMore = false;
                    continue;
                }
                // Time to load it up in the staging tables
                theReturnedJson = jsonData;
                // Step 180 is written as a literal rather than through one of the named step
                // constants.
                integrateCommand.Parameters["@integrate_step"].Value = 180;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                // Cleared after each page, so the last chart page is not left behind for the next
                // staging call to pick up.
                theReturnedJson = "";

                // Loop to the next set of records
                iPageNumber++;
            }


            // First load up segment lengths
            System.Data.DataTable dtResults = new System.Data.DataTable();
            SqlDataAdapter da = new SqlDataAdapter();

            // Example: codes 4000 and 41000 under seg_num 1 give max_len 5, so the segTable row
            // with seg_num 1 gets info 5.
            strComm = "select seg_num,max(len(code)) max_len from p_rpt.gl_segment_staging where entity_id=@garviza_entity_id group by seg_num";
            SqlCommand cmd = new SqlCommand(strComm, connection);

            cmd.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            // This uses the entity stored in iGarvizaEntity, so Integrate must have set it.
            // Otherwise the query runs for entity -1 and every segment keeps length 24.
            cmd.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;

            cmd.CommandText = strComm;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            // AddWithKey also brings in key information, which Fill uses when it builds the
            // seg_lengths table.
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            // Exceptions from Fill are caught and not rethrown, and execution continues with
            // whatever ds holds.
            try
            {
                da.Fill(ds, "seg_lengths");
            }
            catch (SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            System.Data.DataTable rt = ds.Tables["seg_lengths"];
            // segLen starts at the default length, but each staged row overwrites it before use,
            // so it never leaks from one segment to another.
            int segLen = 24;
            foreach (System.Data.DataRow dr in rt.Rows)
            {
                int iSeg = int.Parse(dr["seg_num"].ToString());
                segLen = int.Parse(dr["max_len"].ToString());
                // Every segTable row whose seg_num matches is updated, so rows sharing an id all
                // get the same length. Segments with no staged codes keep 24.
                foreach (System.Data.DataRow sr in segTable.Rows)
                {
                    if (int.Parse(sr["seg_num"].ToString()) == iSeg)
                    {
                        // The text is stored into the Int32 info column, which DataTable converts
                        // on assignment. Integrate later reads it back with an int cast.
                        sr["info"] = segLen.ToString();
                    }
                }
            }
        }

        public int GetD365DimValues(String dimensionID, int iSeg, String d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            int retVal = 0;

            string strComm = "";
            // Each segment number has its own export address, kept in code rather than read from
            // settings.
            if (iSeg == 1)
            {
                strComm = theODataServerName + "/4637b0ea-ec09-4fc1-b8c8-f5e338dc579a/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_SEGMENT1_EXPORT_TOKEN"; 
            }
            if(iSeg == 2)
            {
                strComm = theODataServerName + "/4db6a4ad-e16a-4d66-8a2c-13aac1a29005/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_SEGMENT2_EXPORT_TOKEN";
            }
            if (iSeg == 3)
            {
                strComm = theODataServerName + "/e8185301-2f26-49a5-9ba6-c4ca6e660252/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_SEGMENT3_EXPORT_TOKEN";
            }
            if(iSeg == 4)
            {
                strComm = theODataServerName + "/7c4ba6b8-a31e-4226-9c37-ca7037829dd9/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_SEGMENT4_EXPORT_TOKEN";
            }

            // The export body is taken whole, with no paging, so one request carries all values
            // for the segment.
            IRestResponse response = ExecuteCommand(strComm, connection);
            string Results = response.Content.ToString();

            // Time to load it up in the staging tables
            theReturnedJson = Results;
            // The step number equals the segment number, so the procedure tells segment exports
            // apart by steps 1 to 4.
            integrateCommand.Parameters["@integrate_step"].Value = iSeg;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            if (theReturnedJson.Length > 0)
            {
                integrateCommand.ExecuteNonQuery();
            }
            theReturnedJson = "";
            // retVal is set once to 0 and not changed, so the method returns 0.
            return retVal;
        }

        /// <summary>
        /// Same shape as the year lookup: log in, resolve the link's company code, delegate to the
        /// string overload, log out.
        /// </summary>
        public System.Data.DataTable GetBooks(int iEntity, int iLink, System.Data.SqlClient.SqlConnection connection)
        {
            RestLogin();
            string strComm =
                "select @gl_company_code=company_code " +
                "from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id " +
                "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            SqlCommand cmd = new SqlCommand(strComm, connection);
            cmd.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;
            cmd.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;

            cmd.CommandText = strComm;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();
            // DBNull from an unmatched link becomes an empty company code here.
            string d365Company = cmd.Parameters["@gl_company_code"].Value.ToString();

            System.Data.DataTable returnTable;
            returnTable = GetBooks(d365Company,connection);
            RestLogout();
            return returnTable;
        }

        /// <summary>
        /// Returns a fixed first row for actual postings, followed by one row per budget version
        /// from the service, taking its display name and description. Defaults are loaded once per
        /// instance before the request.
        /// </summary>
        public System.Data.DataTable GetBooks(String d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            System.Data.DataColumn itemCol;
            System.Data.DataTable dtResults = new System.Data.DataTable();
            dtResults.TableName = "gl_items_list";
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "item";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.String");
            itemCol.ColumnName = "info";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);

            // The flag is checked first, so GetDefaultSetting runs only on the first call that
            // needs it.
            if (bDefaultsLoaded == false)
            {
                GetDefaultSetting(d365Company, connection);
            }

            // The budget-version list comes back in a data member, like the segment lookup.
            string strComm = theODataServerName + "/api/v1/administration/budgetversions";
            var serializer = new Newtonsoft.Json.JsonSerializer();
            IRestResponse response = ExecuteCommand(strComm, connection);
            dynamic objectReturn = JsonConvert.DeserializeObject(response.Content.ToString());
            JArray array = JArray.Parse((objectReturn["data"].ToString()));

            DataRow newRow;
            newRow = dtResults.NewRow();
            newRow = dtResults.NewRow();

            // This fixed row comes first, so Integrate stages it ahead of the budget versions.
            newRow["item"] = "Actual";
            newRow["info"] = "Posting Accounts";
            dtResults.Rows.Add(newRow);

            // A budget version with a null display name or description makes ToString throw and
            // stops the table build.
            foreach (JObject output in array)
            {
                MIPBudgetNames MipData = JsonConvert.DeserializeObject<MIPBudgetNames>(output.ToString());
                newRow = dtResults.NewRow();
                newRow["item"] = MipData.displayName.ToString();
                newRow["info"] = MipData.description.ToString();
                dtResults.Rows.Add(newRow);
            }
            return dtResults;

        }

        /// <summary>
        /// Pages through budget sessions dated after last_run, 1000 per page, and passes each
        /// session id to GetBudgetVersionSessions, which inserts one staging row per session. Ends
        /// when a page's data member is [].
        /// </summary>
        public void GetBudgetSessions(String d365Company, System.DateTime last_run, System.Data.SqlClient.SqlConnection connection)
        {
            if (bDefaultsLoaded == false)
            {
                GetDefaultSetting(d365Company, connection);
            }

            // iBegin is the page number sent to the service. iTotal is the page count worked out
            // from the reported total.
            int iBegin = 0;
            int iChunk = 1000;

            double actualItemsCount = 0;
            int iTotal = 1;

            // Only the date part of last_run goes into the filter, since it is formatted as
            // year-month-day.
            string strComm =
                theODataServerName + "/api/v1/transactions/budgettransactions/sessions" +
                "?filter[date][gt]=" + last_run.ToString("yyyy-MM-dd") +
                "&page[size]=" + iChunk.ToString() + "&page[number]=";

            while (true)
            {
                // The first request uses page number 0.
                string strComm2 = strComm + iBegin.ToString();
                IRestResponse response = ExecuteCommand(strComm2, connection);

                string content = response.Content.ToString();
                dynamic objectReturn = JsonConvert.DeserializeObject(content);
                string jsonData = ((JObject)objectReturn).GetValue("data").ToString();
                // total is read on every page. A missing or non-integer total makes this line
                // throw.
                actualItemsCount = int.Parse(((JObject)objectReturn).GetValue("total").ToString());
                // Example: total 2500 with chunks of 1000 gives 2 by integer division, then 3
                // after the increment.
                iTotal = (int)actualItemsCount / iChunk;
                iTotal++;
                // Trace with total 2500: page 0 is requested, iBegin moves to 1 here and to 2 at
                // the end of the pass, so the next request asks for page 2. With a total under
                // 1000, iTotal is 1 and the next request asks for page 1.
                if (iBegin == 0 && iTotal > 1)
                    iBegin++;
                // The end test comes after the paging arithmetic, so the last pass still parses
                // total before breaking.
                if (jsonData.CompareTo("[]") == 0)
                {
                    // We are done
                    theReturnedJson = "";
                    break;
                }

                // Each element of the page is handled on its own, and one detail request is sent
                // per session.
                var itemsArray = (JArray)JsonConvert.DeserializeObject(jsonData);
                for (var i = 0; i < itemsArray.Count; i++)
                {
                    var serializer = new Newtonsoft.Json.JsonSerializer();
                    JObject output = (JObject)itemsArray[i];
                    MIPBudgetSessions MipData = JsonConvert.DeserializeObject<MIPBudgetSessions>(output.ToString());
                    // Detail failures are caught inside the called method, so one bad session does
                    // not end this loop.
                    GetBudgetVersionSessions(MipData.sessionId.ToString(), connection);
                }

                // The page number moves on by one after each processed page.
                iBegin++;

            }
        }

        /// <summary>
        /// Fetches one session. On a 200 response it binds the data object to the session item type
        /// and inserts entity, budget version, session id and date into the budget-version staging
        /// table. Other statuses are ignored. Exceptions while parsing or inserting are caught and
        /// dropped, so GetBudgetSessions carries on with the next session.
        /// </summary>
        public void GetBudgetVersionSessions(String sessionId, System.Data.SqlClient.SqlConnection connection)
        {
            string strComm = theODataServerName + "/api/v1/transactions/budgettransactions/sessions/" + sessionId;
            IRestResponse response = ExecuteCommand(strComm, connection);
            // Only a 200 leads to an insert. Throttling has already been retried in
            // ExecuteCommand, and any other status leaves nothing staged for this session.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // The try covers parsing and the insert together, so a malformed session and a
                // failed insert are both dropped the same way.
                try
                {
                    var content = response.Content.ToString();
                    dynamic objectReturn = JsonConvert.DeserializeObject(content);
                    string jsonData = ((JObject)objectReturn).GetValue("data").ToString();
                    var itemsArray = (JObject)JsonConvert.DeserializeObject(jsonData.ToString());

                    // The insert lists no columns, so the four values must match the staging
                    // table's column order.
                    string strComm1 = "insert into p_rpt.gl_MIP_budver_staging" +
                                     " values (@garviza_entity_id,@budver,@session,@session_date)";

                    SqlCommand cmd = new SqlCommand(strComm1, connection);
                    cmd.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                    cmd.Parameters.Add("@budver", System.Data.SqlDbType.NVarChar, 31);
                    cmd.Parameters.Add("@session", System.Data.SqlDbType.NVarChar, 31);
                    cmd.Parameters.Add("@session_date", System.Data.SqlDbType.DateTime);


                    var serializer = new Newtonsoft.Json.JsonSerializer();
                    // The data object is turned back into text and bound to the typed session
                    // item.
                    MIPBudgetSessionItem MipData = JsonConvert.DeserializeObject<MIPBudgetSessionItem>(itemsArray.ToString());
                    cmd.CommandText = strComm1 = "insert into p_rpt.gl_MIP_budver_staging" +
                                     " values (@garviza_entity_id,@budver,@session,@session_date)";
                    // The entity comes from the instance field, so Integrate must have set it
                    // before sessions are staged.
                    cmd.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
                    cmd.Parameters["@budver"].Value = MipData.budgetVersion.ToString();
                    cmd.Parameters["@session"].Value = MipData.sessionId.ToString();
                    cmd.Parameters["@session_date"].Value = MipData.date;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    // One row is inserted per session. A session fetched twice is inserted twice.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    var msg = ex.Message;
                }
            }
        }

        /// <summary>
        /// Fetches the account type lookup and, on a 200 response, leaves its data array in
        /// theReturnedJson. Integrate then posts it under IntegrateStepAccountTypes. On any other
        /// status theReturnedJson keeps its earlier value.
        /// </summary>
        public void GetAccountTypes(string companyName,System.Data.SqlClient.SqlConnection connection)
        {
            // This call builds its own client and calls Execute directly rather than going through
            // ExecuteCommand, so a 429 is not waited out here.
            var client = new RestClient($"{theODataServerName}/api/v1/maintain/ChartOfAccounts/Lookups/AccountGLTypeIds");
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            string jsonData = "";
            // Only a 200 replaces theReturnedJson.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                jsonData = Newtonsoft.Json.Linq.JObject.Parse(response.Content).GetValue("data").ToString();
                theReturnedJson = jsonData;
            }
        }

        /// <summary>
        /// Counts the account code-part values for the company with an OData $count request. It
        /// then reads them in $skip/$top windows of iThrottleLimit, posting each window's value
        /// array with step 1 through the shared command, and returns 0.
        /// </summary>
        public int GetMainAccounts(string companyName, System.Data.SqlClient.SqlConnection connection)
        {
            int iReturn = 0;
            string accountCommand = theODataServerName + "/CodePartValuesHandling.svc/Reference_AccountingCodePartValueLov";
            var defs = new Newtonsoft.Json.JsonSerializer();
            var totalSize = 0L;

            var strBaseCommand = accountCommand;
            // The same filter is used for the count and for every window, so the windows cover
            // exactly the counted set.
            var strCondition = "$filter=CodePart eq 'A' and Company eq '" + companyName + "'";
            accountCommand = strBaseCommand + "/$count?" + strCondition;
            // $count answers with a bare number as text rather than JSON.
            var accountSegmentCount = ExecuteCommand(accountCommand, connection);

            var content = accountSegmentCount.Content;

            // \p{C} strips control and format characters, such as a byte-order mark, that would
            // stop the count text from parsing as a number.
            content = Regex.Replace(content, @"\p{C}+", string.Empty);
            try
            {
                content.Trim();
                // If long.Parse fails, Convert.ToInt64 is tried on the same text, and an exception
                // from it goes to the caller.
                totalSize = long.Parse(content);
            }
            catch (Exception ex) { string msg = ex.Message; totalSize = Convert.ToInt64(content); }
            // Example: 45000 records with a limit of 20000 give 2 steps by division, raised to 3
            // because 40000 is under 45000. The windows then start at 0, 20000 and 40000. A count
            // of 20000 or fewer needs one step.
            var iSteps = 1;
            if (totalSize > iThrottleLimit)
            {
                iSteps = (int)(totalSize / iThrottleLimit);
                if ((iSteps * iThrottleLimit) < totalSize)
                    iSteps++;
            }
            // Each pass requests one window, from startCount for up to iThrottleLimit records.
            for (var i = 0; i < iSteps; i++)
            {
                accountCommand = strBaseCommand + "?$skip=";
                var startCount = i * iThrottleLimit;
                // The skip is computed as an int, so the starting offsets stay exact up to the int
                // range.
                accountCommand = accountCommand + startCount.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + strCondition;
                accountCommand += "&$select=Company,CodePart,CodePartValue,Description,AccntType";

                var accountSegments = ExecuteCommand(accountCommand, connection);
                string jsonData = ((JObject)JsonConvert.DeserializeObject(accountSegments.Content.ToString())).GetValue("value").ToString();

                theReturnedJson = jsonData;
                // Step 1 is the same number the segment export uses for segment 1.
                integrateCommand.Parameters["@integrate_step"].Value = (int)(1);
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                theReturnedJson = "";
            }


            return iReturn;
        }

        /// <summary>
        /// Builds a table keyed by Dimension_Set_ID with one text column per segment title in
        /// dtSegDef. It then reads every dimension set entry for the company and fills, for each
        /// set, the column whose title equals the entry's dimension code with the entry's value
        /// code.
        /// </summary>
        public System.Data.DataTable GetD365DimensionSets(String companyCode, DataTable dtSegDef, System.Data.SqlClient.SqlConnection connection)
        {
            var serializer = new Newtonsoft.Json.JsonSerializer();
            System.Data.DataColumn itemCol;
            System.Data.DataTable dtResults = new System.Data.DataTable();
            dtResults.TableName = "dimension_sets";
            itemCol = new System.Data.DataColumn();
            itemCol.DataType = System.Type.GetType("System.Int32");
            itemCol.ColumnName = "Dimension_Set_ID";
            itemCol.ReadOnly = false;
            itemCol.Unique = false;
            dtResults.Columns.Add(itemCol);
            // The key column is remembered before the segment columns are added, and becomes the
            // primary key once they exist.
            System.Data.DataColumn[] keys = new System.Data.DataColumn[1];
            keys[0] = itemCol;
            // Column names come from segment titles, so two segments with the same title make
            // Columns.Add throw on the duplicate name.
            foreach (System.Data.DataRow rr in dtSegDef.Rows)
            {
                string segColumnName = rr["item"].ToString();


                itemCol = new System.Data.DataColumn();
                itemCol.DataType = System.Type.GetType("System.String");
                itemCol.ColumnName = segColumnName;
                itemCol.ReadOnly = false;
                itemCol.Unique = false;
                dtResults.Columns.Add(itemCol);
            }
            // With this key in place, adding a second row with an existing set id throws.
            dtResults.PrimaryKey = keys;

            // Read in all the entries
            string strComm = theODataServerName + "Company('" + companyCode + "')/DimensionSetEntries";
            // The whole entry list is read in one request, with no paging.
            IRestResponse response = ExecuteCommand(strComm, connection);
            string jsonData = ((JObject)JsonConvert.DeserializeObject(response.Content.ToString())).GetValue("value").ToString();
            JArray array = JArray.Parse(jsonData);

            // -1 marks that no set has been started yet.
            int currentDimension = -1;
            int lastDimension = -1;
            DataRow newRow = null;

            foreach (JObject output in array)
            {
                MIPDimensionSet ds = JsonConvert.DeserializeObject<MIPDimensionSet>(output.ToString());
                currentDimension = ds.Dimension_Set_ID;
                // A new row is started only when the set id changes from the previous entry, so
                // entries must arrive grouped by set id. An id that returns after another id would
                // add a row with a key that already exists, which the primary key rejects.
                if (currentDimension != lastDimension)
                {
                    newRow = dtResults.NewRow();
                    newRow["Dimension_Set_ID"] = currentDimension;
                    foreach (System.Data.DataRow rr in dtSegDef.Rows)
                    {
                        string segColumnName = rr["item"].ToString();
                        newRow[segColumnName] = "";
                    }
                    dtResults.Rows.Add(newRow);
                    lastDimension = currentDimension;
                }
                // newRow always refers to the row of the current set here, because a row is
                // started before this check whenever the id changes.
                if(lastDimension != -1)
                {
                    foreach (System.Data.DataRow rr in dtSegDef.Rows)
                    {
                        string segColumnName = rr["item"].ToString();
                        // The match is an exact ordinal comparison of title and code. Codes with
                        // no matching segment title are ignored, and the row keeps an empty string
                        // in those columns.
                        if (segColumnName.CompareTo(ds.Dimension_Code) == 0)
                        {
                            newRow[segColumnName] = ds.Dimension_Value_Code;
                            break;
                        }
                    }
                }
            }
            return dtResults;
        }

        /// <summary>
        /// Sends a GET to the full URL with the token header and no client timeout. While the
        /// answer is 429 it reads Retry-After as whole seconds, writes a row into events with the
        /// URL and the wait, closes the connection, sleeps, and resends with a freshly built
        /// request. Any other status is returned as is.
        /// </summary>
        public IRestResponse ExecuteCommand(string strCommand,SqlConnection connection)
        {
            RestClient client = new RestClient(strCommand);
            // -1 removes the client-side timeout, so a slow request waits as long as the service
            // takes.
            client.Timeout = -1;
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            // There is no cap on throttling rounds. The loop ends only when a response other than
            // 429 arrives.
            while (response.StatusCode == (HttpStatusCode)429)
            {
                // The header must be present and hold a whole number of seconds. A missing header
                // makes this line throw, and a date value makes the parse below throw. Either
                // exception goes to the caller.
                var headerUseRetryAfter = response.Headers.Where(x => x.Name == "Retry-After").Select(x => x.Value).FirstOrDefault().ToString();

                // Example: Retry-After 30 logs a row saying 30 and then sleeps 30 seconds before
                // trying again.
                int iThrottlePause = int.Parse(headerUseRetryAfter);   // Retry-After specifies seconds

                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                // Each pause is recorded in events with the entity, the user, the URL and the
                // header value, on the caller's connection.
                SqlCommand cmd = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                var detail2 = "Ethos Throttling Pause - Retry-After: " + headerUseRetryAfter;
                cmd.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                cmd.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                cmd.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                cmd.Parameters["@entity_id"].Value = iGarvizaEntity;
                cmd.Parameters["@user_id"].Value = iGarvizaUser;
                cmd.Parameters["@command_string"].Value = new SqlString(strCommand);
                cmd.Parameters["@error_string"].Value = new SqlString(detail2);
                cmd.Parameters["@feature"].Value = new SqlString("Ethos");
                dataAdapter.InsertCommand = cmd;
                dataAdapter.InsertCommand.Connection = connection;
                if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAdapter.InsertCommand.Connection.Open();
                }
                dataAdapter.InsertCommand.ExecuteNonQuery();
                // The connection is closed after the log row is written. Callers reopen it before
                // their next SQL call, which is why they check the state so often.
                dataAdapter.InsertCommand.Connection.Close();


                // The thread sleeps, blocking its worker when this runs under the parallel loader.
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(iThrottlePause));
                // A new request is built for each retry, so a token taken after a logout elsewhere
                // is picked up.
                response = client.Execute(GetRequestAuthBasic());
            }
            return response;
        }

        /// <summary>
        /// Pages through financial document types with the same offset, limit, halving and skipping
        /// scheme as the other offset-paged loaders, posting each page under
        /// IntegrateStepDocumentTypes. companyCode is not part of the request.
        /// </summary>
        public void GetDocumentTypes(string companyCode, System.Data.SqlClient.SqlConnection connection)
        {
            var serializer = new Newtonsoft.Json.JsonSerializer();

            string strBaseCommand = theODataServerName + "api/financial-document-types";
            var iStartOffset = 0;
            var iPageSize = 200;
            var iCurrentPageSize = iPageSize;

            while (true)
            {
                bool bRetry = false;

                string strComm = strBaseCommand + "?offset=" + iStartOffset.ToString() + "&limit=" + iCurrentPageSize.ToString();
                IRestResponse response = ExecuteCommand(strComm, connection);

                // The retry loop exits only on a 200 or on a skip at page size 1. Anything else
                // keeps retrying.
                while (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // The page size is too big.
                        if (iCurrentPageSize == 1)
                        {
                            // The record at the offset is corrupt.
                            iStartOffset++;
                            // After the skip the outer loop re-requests from the next offset with
                            // the full page size.
                            bRetry = true;
                            iCurrentPageSize = iPageSize;  // Reset the page size.
                            break;  // Try the next iteration of the while

                        }
                        else
                        {
                            iCurrentPageSize = (int)iCurrentPageSize / 2;
                            strComm = strBaseCommand + "?offset=" + iStartOffset.ToString() + "&limit=" + iCurrentPageSize.ToString();
                            response = ExecuteCommand(strComm, connection);
                            continue; // Retry the execution
                        }

                    }
                    else // Unknown error
                    {
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));
                        response = ExecuteCommand(strComm, connection);
                    }

                }
                if (bRetry)
                    continue;

                string Results = response.Content.ToString();
                // The exact text [] ends paging, and theReturnedJson is cleared on the way out.
                if (Results.CompareTo("[]") == 0)
                {
                    // We are done
                    theReturnedJson = "";
                    break;
                }

                // The offset advances by the possibly reduced page size, so paging continues at
                // that smaller size.
                iStartOffset += iCurrentPageSize;

                // Time to load it up in the staging tables
                theReturnedJson = Results;
                // Each page goes to the procedure as soon as it arrives, through the shared
                // command.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepDocumentTypes;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }

            }

        }

        /// <summary>
        /// Looks up the fiscal year's uid in the year staging table, then runs eight workers in
        /// parallel. Each worker opens its own connection from the same connection string and walks
        /// interleaved pages of 100 ledger activities through GetTransactionsThreads until one
        /// comes back empty. Exceptions, including the aggregate that Parallel.For throws, are
        /// logged to events and not rethrown.
        /// </summary>
        public void GetTransactionsMulti(string companyCode, System.Data.DataTable dtSegDef, string year, System.DateTime last_run,
            int iRefresh, bool bClosing, string strIntegrationCode, string updSegLabels, int iNatSeg, int iCompany, int iLink,
            System.Data.SqlClient.SqlConnection connection)
        {
            // With 8 workers of 100 records each, each round of pages covers 800 records.
            int workers = 8;
            string strComm = "";
            string yearGuid = "";

            try
            {
                // The uid comes back through an output parameter. With no staged year it stays
                // DBNull, and yearGuid becomes an empty string.
                strComm = "select @yearguid=uid from p_rpt.gl_year_staging where entity_id=@entity_id and fiscal_year=@year";
                SqlDataAdapter da = new SqlDataAdapter();
                SqlCommand cmd = new SqlCommand(strComm, connection);
                cmd.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                cmd.Parameters.Add("@year", System.Data.SqlDbType.Int);
                cmd.Parameters.Add("@yearguid", System.Data.SqlDbType.UniqueIdentifier);
                cmd.Parameters["@yearguid"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@entity_id"].Value = iGarvizaEntity;
                cmd.Parameters["@year"].Value = int.Parse(year); 
                // year must be an integer string, or int.Parse throws into the catch below.
                da.SelectCommand = cmd; da.SelectCommand.Connection = connection; if (da.SelectCommand.Connection.State != System.Data.ConnectionState.Open) { da.SelectCommand.Connection.Open(); } da.SelectCommand.ExecuteNonQuery();
                yearGuid = cmd.Parameters["@yearguid"].Value.ToString();
                // The shared connection is closed before the workers start. They each use their
                // own, so the shared connection stays closed during the parallel part.
                da.SelectCommand.Connection.Close();

                // Parallel.For returns only after every worker has finished or thrown.
                Parallel.For(0, workers, workerId =>
                {
                    const int WORKER_PAGE_SIZE = 100;
                    // Example: the stride is 800, so worker 3 reads offsets 300, 1100, 1900 and so
                    // on, and no two workers request the same page.
                    int workerStride = workers * WORKER_PAGE_SIZE;
                    // Worker n starts at n times 100, which gives the eight first pages offsets 0
                    // to 700.
                    int offset = workerId * WORKER_PAGE_SIZE;

                    SafeLog.Log($"Worker {workerId} starting at offset {offset}");

                    // SqlConnection is not meant to be shared across threads, so each worker opens
                    // its own and disposes it when its loop ends.
                    using (var conn = new SqlConnection(connection.ConnectionString))
                    {
                        conn.Open();
                        while (true)
                        {
                            // Handles Probe -> Fetch -> Read -> Bisect -> SQL Post
                            int recordsProcessed = GetTransactionsThreads(
                                yearGuid,
                                offset,
                                WORKER_PAGE_SIZE,
                                strIntegrationCode,
                                iRefresh,
                                year,
                                updSegLabels,
                                iNatSeg,
                                iCompany,
                                iLink,
                                conn);

                            // A count of 0 comes only from an empty or [] body, so each worker
                            // stops at the first page past the end of the data.
                            if (recordsProcessed == 0)
                            {
                                SafeLog.Log($"Worker {workerId} finished at offset {offset}");
                                break;
                            }

                            SafeLog.Log($"Worker {workerId} processed offset {offset} (records: {recordsProcessed})");
                            // A worker whose page hit bad records still moves on, because
                            // FetchPageSafe reports at least 1 for any non-empty page.
                            offset += workerStride;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // The message of an AggregateException is a summary line, not the inner worker
                // exceptions.
                string cmdStr = "status: " + ex.Message;
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand cmd1 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                cmd1.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                cmd1.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                cmd1.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd1.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd1.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                cmd1.Parameters["@entity_id"].Value = iGarvizaEntity;
                cmd1.Parameters["@user_id"].Value = iGarvizaUser;
                cmd1.Parameters["@command_string"].Value = new SqlString(strComm);
                cmd1.Parameters["@error_string"].Value = new SqlString(cmdStr);
                cmd1.Parameters["@feature"].Value = new SqlString("VelvaVanEthos");
                dataAdapter.InsertCommand = cmd1;
                dataAdapter.InsertCommand.Connection = connection;
                if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAdapter.InsertCommand.Connection.Open();
                }
                // The error row goes through the shared connection, which is opened here if needed
                // and closed after the insert.
                dataAdapter.InsertCommand.ExecuteNonQuery();
                dataAdapter.InsertCommand.Connection.Close();

            }



        }

        /// <summary>
        /// Fetches one page of ledger activities for the fiscal-year uid and sends each JSON piece
        /// that the fetch yields to ProcessJsonBatch on the worker's connection. Returns
        /// FetchPageSafe's count: 0 ends the worker, and any other value moves it one stride on.
        /// </summary>
        public int GetTransactionsThreads(string yearGuid, int offset, int pageSize,
                                  string strIntegrationCode, int iRefresh, string year,
                                  string updSegLabels, int iNatSeg, int iCompany, int iLink,
                                  SqlConnection connection)
        {
            // 1. Build the base link filtered on the fiscal year
            string baseLink = theODataServerName + "api/ledger-activities?fiscalYear={\"fiscalYear\":{\"id\":\"" + yearGuid + "\"}}";

            // 2. The Action to execute when bytes are downloaded
            Action<string> processor = (json) =>
            {
                // This runs N times if we split. Each call is an independent SQL write.
                SafeLog.Log($"SQL WRITE: offset={offset}");
                // A page that contains a bad record can call this twice, once for the records
                // before it and once for those after it, each as a separate stored-procedure call.
                ProcessJsonBatch(json, strIntegrationCode, iRefresh, year, updSegLabels, iNatSeg, iCompany, iLink, connection);
            };

            // 3. Fetch the page
            return FetchPageSafe(baseLink, offset, pageSize, connection, processor);
        }

        /// <summary>
        /// Requests one range. On a 200 it processes the body and returns limit. On a 400 it
        /// bisects the range to find one bad record, re-fetches the records on each side of it as
        /// two requests, processes whichever side succeeds, and returns the count written, with a
        /// minimum of 1. An empty or [] body returns 0.
        /// </summary>
        private int FetchPageSafe(string baseLink, int offset, int limit, SqlConnection conn, Action<string> processJson)
        {
            // First attempt to get this range
            SafeLog.Log($"FETCH: offset={offset}, limit={limit}");
            // baseLink already carries a query string, so offset and limit are joined with
            // ampersands.
            string url = $"{baseLink}&offset={offset}&limit={limit}";
            // ExecuteWithBackoff returns only once the status is 200 or 400.
            var response = ExecuteWithBackoff(url, conn);

            // CHECK EMPTY
            string content = response.Content ?? "";
            // This check runs before the status check, so an error response with an empty body
            // ends the worker just as the end of the data does.
            if (content == "[]" || content.Length == 0)
                return 0; // Dummy return indicating end of stream

            // SUCCESS CASE
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // The whole body goes to the processor in one call.
                processJson(content);
                // Returns the requested limit, not the number of records in the body. A short last
                // page still reports 100, and the worker's next stride then finds an empty page
                // and stops.
                return limit;
            }

            // FAILURE CASE (400)
            // Bad Request usually means one record in this range is corrupt.

            // --- BINARY SEARCH TO FIND EXACTLY THE BAD RECORD ---
            int left = offset;
            // The invariant is that [left, right) still holds a bad record. Example with offset 0,
            // limit 100 and record 37 bad: [0,50) fails, so right is 50; [0,25) passes, so left is
            // 25; [25,37) passes, so left is 37; [37,43), [37,40) and [37,38) fail, so right is 38
            // and left, 37, is the bad record. That took six probes.
            int right = offset + limit;
            int safety = 0;

            // Binary search for bad record
            while (right - left > 1)
            {
                // Twenty halvings narrow a range of about a million records to one, and a page of
                // 100 needs about seven.
                safety++;
                if (safety > 20)  // Prevent infinite loops
                {
                    SafeLog.Log($"Binary search safety break at offset {offset} (range {left}-{right})");
                    break;
                }

                // middle splits the open range in two, and only its left half is probed.
                int middle = left + (right - left) / 2;
                int leftSize = middle - left;

                if (leftSize <= 0)
                {
                    left = middle;
                    continue;
                }

                string left_url = $"{baseLink}&offset={left}&limit={leftSize}";
                var leftResp = ExecuteWithBackoff(left_url, conn);

                // A passing left half moves the search to the right half.
                if ((int)leftResp.StatusCode == 200)
                {
                    left = middle;
                }
                else if ((int)leftResp.StatusCode == 400)
                {
                    // A failing left half holds the bad record, so the search narrows to it.
                    right = middle;
                }
                else
                {
                    // 500s or 429s: Wait, then default to searching left half.
                    Thread.Sleep(500);
                    // A probe that answers with neither status counts the left half as good and
                    // moves on to the right half.
                    left = middle;
                }
            }

            // 'left' is now the index of the first bad record.
            // [offset ... left-1] = VALID DATA
            // [left] = BAD RECORD
            // [left+1 ... limit-1] = UNKNOWN STATUS

            SafeLog.Log($"Skipping corrupt record at offset {left}");
            // Counts only records whose side was fetched and processed again successfully.
            int totalProcessed = 0;

            // A. Process Valid Data Before Bad Record
            int leftCount = left - offset;
            if (leftCount > 0)
            {
                string left_url = $"{baseLink}&offset={offset}&limit={leftCount}";

                var leftResp = ExecuteWithBackoff(left_url, conn);
                if (leftResp.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // The left side is not split again if it fails a second time. It is dropped
                    // and not counted.
                    processJson(leftResp.Content);
                    totalProcessed += leftCount;
                }
            }

            // B. Process Remainder After Bad Record
            int rightOffset = left + 1;
            // The right side runs from just after the bad record to the end of the original range.
            // Records in it that were never probed are only known good if this request passes.
            int rightCount = (offset + limit) - rightOffset;
            if (rightCount > 0)
            {
                string right_url = $"{baseLink}&offset={rightOffset}&limit={rightCount}";

                var rightResp = ExecuteWithBackoff(right_url, conn);
                if (rightResp.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    processJson(rightResp.Content);
                    // A right side that contains another bad record fails as a whole and is
                    // dropped, along with its good records.
                    totalProcessed += rightCount;
                }
            }

            // Only the records actually written are counted, with a minimum of 1 so a page whose
            // records all failed still moves the worker to its next stride. The worker only stops
            // when a page comes back empty.
            return Math.Max(totalProcessed, 1);
        }

        /// <summary>
        /// Repeats the request until the status is 200 or 400, waiting 500 ms at first and doubling
        /// up to 8 seconds: 500, 1000, 2000, 4000, 8000, 8000 and so on. There is no attempt limit.
        /// 429 responses are already waited out inside ExecuteCommand.
        /// </summary>
        private IRestResponse ExecuteWithBackoff(string url, SqlConnection conn)
        {
            int delay = 500;
            // The first attempt goes out with no delay.
            var response = ExecuteCommand(url, conn);

            // 400 is passed back to the caller because FetchPageSafe treats it as a sign of bad
            // records rather than a passing fault.
            while (response.StatusCode != System.Net.HttpStatusCode.OK
                   && response.StatusCode != System.Net.HttpStatusCode.BadRequest)
            {
                Thread.Sleep(delay);
                // The cap keeps each pause at 8 seconds once the doubling reaches it.
                delay = Math.Min(delay * 2, 8000);
                response = ExecuteCommand(url, conn);
            }
            return response;
        }

        /// <summary>
        /// Posts one JSON batch under step 985 through a command built for this call on the given
        /// connection. The parallel workers therefore do not overwrite each other's parameter
        /// values on the shared integrateCommand. The parameter list matches the one Integrate
        /// builds.
        /// </summary>
        private void ProcessJsonBatch(string json, string strIntegrationCode, int iRefresh, string year,
                                      string updSegLabels, int iNatSeg, int iCompany, int iLink,
                                      SqlConnection connection)
        {
            // Empty or [] input returns before any SQL is prepared.
            if (string.IsNullOrEmpty(json) || json == "[]") return;

            // Create a dedicated command for this write operation
            using (SqlCommand cmd = new SqlCommand("p_rpt.gl_integration_MIPAPI", connection))
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int).Value = iGarvizaEntity;
                // 985 is the same step GetPostedTransactions uses, so batches from both paths are
                // handled by the same branch of the procedure.
                cmd.Parameters.Add("@integrate_step", SqlDbType.SmallInt).Value = 985;
                // Any value other than the exact text 0 turns segment labels on.
                cmd.Parameters.Add("@seglabels", SqlDbType.SmallInt).Value = (updSegLabels == "0") ? 0 : 1;
                cmd.Parameters.Add("@user_id", SqlDbType.Int).Value = iGarvizaUser;
                cmd.Parameters.Add("@nat_seg", SqlDbType.Int).Value = iNatSeg;
                cmd.Parameters.Add("@year", SqlDbType.NVarChar, 6).Value = year;
                cmd.Parameters.Add("@company_item", SqlDbType.Int).Value = iCompany;
                cmd.Parameters.Add("@link", SqlDbType.Int).Value = iLink;
                cmd.Parameters.Add("@integration_code", SqlDbType.NVarChar, 10).Value = strIntegrationCode;
                cmd.Parameters.Add("@refresh", SqlDbType.SmallInt).Value = iRefresh;
                cmd.Parameters.Add("@json", SqlDbType.NVarChar, -1).Value = json;

                // ExecuteCommand can close this connection after logging a throttling pause, so it
                // is reopened here if needed.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // Only batches that take more than 500 ms are reported.
                var sw = Stopwatch.StartNew();
                cmd.ExecuteNonQuery();
                sw.Stop();
                if (sw.ElapsedMilliseconds > 500)
                    SafeLog.Log($"SQL SLOW: {sw.ElapsedMilliseconds}ms for batch");
            }
        }

        /// <summary>
        /// Returns at once for a named book that lacks ACTUAL. Otherwise it pages through posted
        /// general-ledger transactions, 1000 per page starting at page 1, and posts each page's
        /// data array under step 985 through the shared command. Errors are logged to events and
        /// rethrown, so Integrate's run stops with the exception.
        /// </summary>
        public void GetPostedTransactions(string companyCode, System.Data.DataTable dtSegDef, string year, System.DateTime startPeriod, System.DateTime endPeriod, System.DateTime last_run,
            int iRefresh, bool bClosing, string strBook, System.Data.SqlClient.SqlConnection connection)
        {
            string strComm = "";
            string trackCommand = "";
            // Contains is case-sensitive, so only book names holding upper-case ACTUAL get past
            // this check. An empty book name, which Integrate passes for *, also proceeds.
            if (strBook.Length > 0 && !strBook.Contains("ACTUAL"))
                return;
            try
            {

                // The endpoint path starts with a slash and is appended straight to the server
                // name.
                strComm = theODataServerName + "/api/v1/recursiveTransactions/GeneralLedger/posted";
                // Page numbers here start at 1, unlike the budget sessions, which start at 0.
                int iPageNumber = 1;

                int itemsPerPage = 1000;
                // A run with iRefresh 0 asks for transactions posted at or after last_run. The o
                // format sends last_run in round-trip ISO 8601 form, with time and fractional
                // seconds.
                if (iRefresh == 0)
                {
                    strComm = strComm + "?filter[sessionPostedDate][Ge]=" + last_run.ToString("o") + "&page[size]=" + itemsPerPage.ToString() + "&page[number]=";
                }

                else
                {
                    // A refresh run asks instead for every transaction whose effective date lies
                    // between the start and end of the fiscal year, by date only.
                    strComm = strComm + "?filter[effectiveDate][Ge]=" + startPeriod.ToString("yyyy-MM-dd") + "&filter[effectiveDate][le]=" + endPeriod.ToString("yyyy-MM-dd") +
                        "&page[size]=" + itemsPerPage.ToString() + "&page[number]=";
                }

                while (true)
                {
                    // The page number is appended to the prepared query on each pass.
                    string strComm2 = strComm + iPageNumber.ToString();
                    IRestResponse response = ExecuteCommand(strComm2, connection);

                    string content = response.Content.ToString();
                    dynamic objectReturn = JsonConvert.DeserializeObject(content);
                    // The data member is read as text, so the end test below compares its
                    // serialized form.
                    string jsonData = ((JObject)objectReturn).GetValue("data").ToString();
                    var actualItemsCount = int.Parse(((JObject)objectReturn).GetValue("totalRecords").ToString());
                    var itemsHandledAll = itemsPerPage * iPageNumber;
                    if (actualItemsCount - itemsHandledAll >= 0)
                    {
                        int iTotal = (int)actualItemsCount / itemsPerPage;

                    }
                    // The loop ends on the first page whose data is [], whatever totalRecords
                    // reported.
                    if (jsonData.CompareTo("[]") == 0)
                    {
                        // We are done
                        theReturnedJson = "";
                        break;
                    }


                    // The page number moves before staging, so a staging failure is reported with
                    // the next page already counted.
                    iPageNumber += 1;

                    // Time to load it up in the staging tables
                    theReturnedJson = jsonData;
                    // Step 985 is set as a literal on the shared command, alongside whatever other
                    // parameter values Integrate left on it.
                    integrateCommand.Parameters["@integrate_step"].Value = 985;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                    {
                        integrateCommand.ExecuteNonQuery();
                    }

                }

            }
            catch (Exception ex)
            {
                // trackCommand stays empty, so the logged text is the status prefix followed by
                // the exception message, and strComm supplies the request base without the page
                // number.
                string errorString = "status: " + trackCommand + " " + ex.Message;
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand command = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command.Parameters["@entity_id"].Value = iGarvizaEntity;
                command.Parameters["@user_id"].Value = iGarvizaUser;
                command.Parameters["@command_string"].Value = new SqlString(strComm);
                command.Parameters["@error_string"].Value = new SqlString(errorString);
                command.Parameters["@feature"].Value = new SqlString("D365");
                dataAdapter.InsertCommand = command;
                dataAdapter.InsertCommand.Connection = connection;
                if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAdapter.InsertCommand.Connection.Open();
                }
                dataAdapter.InsertCommand.ExecuteNonQuery();
                dataAdapter.InsertCommand.Connection.Close();
                // The rethrow after logging propagates out of Integrate, which has no handler
                // around this call.
                throw;

            }
        }

        /// <summary>
        /// Uses the same paging loop as the posted-transaction loader, but on the budget endpoint.
        /// It always filters by effective date between startPeriod and endPeriod, takes no book
        /// filter, and posts each page under step 987. Errors are logged and rethrown.
        /// </summary>
        public void GetBudgetTransactions(string companyCode, System.Data.DataTable dtSegDef, string year, System.DateTime startPeriod, System.DateTime endPeriod, System.DateTime last_run,
            int iRefresh, bool bClosing, string strBook, System.Data.SqlClient.SqlConnection connection)
        {
            string strComm = "";
            string trackCommand = "";
            try
            {

                strComm = theODataServerName + "/api/v1/recursiveTransactions/Budget/posted";
                int iPageNumber = 1;

                int itemsPerPage = 1000;

                // iRefresh and last_run play no part here, so each call reads the whole
                // fiscal-year range again.
                strComm = strComm + "?filter[effectiveDate][Ge]=" + startPeriod.ToString("yyyy-MM-dd") + "&filter[effectiveDate][le]=" + endPeriod.ToString("yyyy-MM-dd") +
                        "&page[size]=" + itemsPerPage.ToString() + "&page[number]=";


                while (true)
                {
                    string strComm2 = strComm + iPageNumber.ToString();
                    IRestResponse response = ExecuteCommand(strComm2, connection);

                    string content = response.Content.ToString();
                    dynamic objectReturn = JsonConvert.DeserializeObject(content);
                    string jsonData = ((JObject)objectReturn).GetValue("data").ToString();
                    var actualItemsCount = int.Parse(((JObject)objectReturn).GetValue("totalRecords").ToString());
                    var itemsHandledAll = itemsPerPage * iPageNumber;
                    if (actualItemsCount - itemsHandledAll >= 0)
                    {
                        int iTotal = (int)actualItemsCount / itemsPerPage;

                    }
                    if (jsonData.CompareTo("[]") == 0)
                    {
                        // We are done
                        theReturnedJson = "";
                        break;
                    }


                    iPageNumber += 1;

                    // Time to load it up in the staging tables
                    theReturnedJson = jsonData;
                    // Step 987 keeps budget pages apart from posted transactions in the procedure.
                    integrateCommand.Parameters["@integrate_step"].Value = 987;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                    {
                        integrateCommand.ExecuteNonQuery();
                    }

                }

            }
            catch (Exception ex)
            {
                string errorString = "status: " + trackCommand + " " + ex.Message;
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand command = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command.Parameters["@entity_id"].Value = iGarvizaEntity;
                command.Parameters["@user_id"].Value = iGarvizaUser;
                command.Parameters["@command_string"].Value = new SqlString(strComm);
                command.Parameters["@error_string"].Value = new SqlString(errorString);
                command.Parameters["@feature"].Value = new SqlString("D365");
                dataAdapter.InsertCommand = command;
                dataAdapter.InsertCommand.Connection = connection;
                if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAdapter.InsertCommand.Connection.Open();
                }
                dataAdapter.InsertCommand.ExecuteNonQuery();
                dataAdapter.InsertCommand.Connection.Close();
                // As with posted transactions, the rethrow stops Integrate after the error row is
                // written.
                throw;

            }
        }

        /// <summary>
        /// Makes one export request filtered on year and, on a 200, posts the whole body under step
        /// 991. Any other status writes an events row with the status and the client's error
        /// message. Exceptions are logged the same way but not rethrown, so Integrate carries on to
        /// the next book or year.
        /// </summary>
        public void GetPeriodBalances(string companyCode, System.Data.DataTable dtSegDef, string year, System.DateTime last_run,
            int iRefresh, bool bClosing, System.Data.SqlClient.SqlConnection connection)
        {
            string strComm = "";
            string status = "";
            try
            {
                // The year is placed inside single quotes in the export's query text exactly as
                // passed.
                strComm = theODataServerName + "/da2ade38-6a3e-4883-ab0b-2d996270856d/export/json?timezone=America%2FNew_York&applyFormatting=true&" +
                    "q=year='" + year +"'" +
                    "&token=YOUR_PERIOD_BALANCES_EXPORT_TOKEN";

                IRestResponse response = ExecuteCommand(strComm, connection);
                // Only a 200 body is staged. Anything else is recorded and skipped.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // status is set before the message is built, so if building it throws, the
                    // catch below still reports which status came back.
                    status = response.StatusCode.ToString();
                    string errorString = "status: " + status + " " + response.ErrorMessage.ToString();
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    SqlCommand command = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                    command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                    command.Parameters["@entity_id"].Value = iGarvizaEntity;
                    command.Parameters["@user_id"].Value = iGarvizaUser;
                    command.Parameters["@command_string"].Value = new SqlString(strComm);
                    command.Parameters["@error_string"].Value = new SqlString(errorString);
                    command.Parameters["@feature"].Value = new SqlString("D365");
                    dataAdapter.InsertCommand = command;
                    dataAdapter.InsertCommand.Connection = connection;
                    if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                    {
                        dataAdapter.InsertCommand.Connection.Open();
                    }
                    dataAdapter.InsertCommand.ExecuteNonQuery();
                    dataAdapter.InsertCommand.Connection.Close();


                }
                else
                {

                    // The export body is posted whole, with no paging.
                    string Results = response.Content.ToString();

                    // Time to load it up in the staging tables
                    theReturnedJson = Results;
                    // Step 991 is set as a literal on the shared command.
                    integrateCommand.Parameters["@integrate_step"].Value = 991;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                    {
                        integrateCommand.ExecuteNonQuery();
                    }

                }
            }
            catch (Exception ex)
            {
                // The logged text holds the status when one was captured, and otherwise only the
                // exception message.
                string errorString = "status: " + status + " " + ex.Message;
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand command = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command.Parameters["@entity_id"].Value = iGarvizaEntity;
                command.Parameters["@user_id"].Value = iGarvizaUser;
                command.Parameters["@command_string"].Value = new SqlString(strComm);
                command.Parameters["@error_string"].Value = new SqlString(errorString);
                command.Parameters["@feature"].Value = new SqlString("D365");
                dataAdapter.InsertCommand = command;
                dataAdapter.InsertCommand.Connection = connection;
                if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAdapter.InsertCommand.Connection.Open();
                }
                dataAdapter.InsertCommand.ExecuteNonQuery();
                dataAdapter.InsertCommand.Connection.Close();

            }
        }

        /// <summary>
        /// Same single-request pattern as the period-balance export, on its own export address
        /// filtered by fiscalYear, staging under step 992. Failures are logged and not rethrown.
        /// </summary>
        public void GetPeriodBeginningBalances(string companyCode, System.Data.DataTable dtSegDef, string year, System.DateTime last_run,
            int iRefresh, bool bClosing, System.Data.SqlClient.SqlConnection connection)
        {
            string strComm = "";
            string status = "";
            try
            {
                // Here the filter field is fiscalYear rather than year, and the year is quoted as
                // passed.
                strComm = theODataServerName + "/0f3b013d-e9ba-4c02-b5f8-9558bfcc608f/export/json?timezone=America%2FNew_York&applyFormatting=true" +
                    "&q=fiscalYear='" + year + "'" +
                    "&token=YOUR_BEGINNING_BALANCES_EXPORT_TOKEN";

                IRestResponse response = ExecuteCommand(strComm, connection);
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    status = response.StatusCode.ToString();
                    string errorString = "status: " + status + " " + response.ErrorMessage.ToString();
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    SqlCommand command = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                    command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                    command.Parameters["@entity_id"].Value = iGarvizaEntity;
                    command.Parameters["@user_id"].Value = iGarvizaUser;
                    command.Parameters["@command_string"].Value = new SqlString(strComm);
                    command.Parameters["@error_string"].Value = new SqlString(errorString);
                    command.Parameters["@feature"].Value = new SqlString("D365");
                    dataAdapter.InsertCommand = command;
                    dataAdapter.InsertCommand.Connection = connection;
                    if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                    {
                        dataAdapter.InsertCommand.Connection.Open();
                    }
                    dataAdapter.InsertCommand.ExecuteNonQuery();
                    dataAdapter.InsertCommand.Connection.Close();


                }
                else
                {

                    string Results = response.Content.ToString();

                    // Time to load it up in the staging tables
                    theReturnedJson = Results;
                    // Step 992 is set as a literal on the shared command.
                    integrateCommand.Parameters["@integrate_step"].Value = 992;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                    {
                        integrateCommand.ExecuteNonQuery();
                    }

                }
            }
            catch (Exception ex)
            {
                string errorString = "status: " + status + " " + ex.Message;
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand command = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command.Parameters["@entity_id"].Value = iGarvizaEntity;
                command.Parameters["@user_id"].Value = iGarvizaUser;
                command.Parameters["@command_string"].Value = new SqlString(strComm);
                command.Parameters["@error_string"].Value = new SqlString(errorString);
                command.Parameters["@feature"].Value = new SqlString("D365");
                dataAdapter.InsertCommand = command;
                dataAdapter.InsertCommand.Connection = connection;
                if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAdapter.InsertCommand.Connection.Open();
                }
                dataAdapter.InsertCommand.ExecuteNonQuery();
                dataAdapter.InsertCommand.Connection.Close();

            }
        }

        /// <summary>
        /// Same single-request pattern again, on the budget export filtered by fiscalYear, staging
        /// under step 993. Failures are logged and not rethrown.
        /// </summary>
        public void GetBudgets(string companyCode, System.Data.DataTable dtSegDef, string year, System.DateTime last_run,
            int iRefresh, bool bClosing, System.Data.SqlClient.SqlConnection connection)
        {
            string strComm = "";
            string status = "";
            try
            {
                strComm = theODataServerName + "/021b4d94-f867-400a-83c6-0db97b55a914/export/json?timezone=America%2FNew_York&applyFormatting=true" +
                    "&q=fiscalYear='" + year + "'" +
                    "&token=YOUR_BUDGETS_EXPORT_TOKEN";

                IRestResponse response = ExecuteCommand(strComm, connection);
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    status = response.StatusCode.ToString();
                    string errorString = "status: " + status + " " + response.ErrorMessage.ToString();
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    SqlCommand command = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                    command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                    command.Parameters["@entity_id"].Value = iGarvizaEntity;
                    command.Parameters["@user_id"].Value = iGarvizaUser;
                    command.Parameters["@command_string"].Value = new SqlString(strComm);
                    command.Parameters["@error_string"].Value = new SqlString(errorString);
                    command.Parameters["@feature"].Value = new SqlString("D365");
                    dataAdapter.InsertCommand = command;
                    dataAdapter.InsertCommand.Connection = connection;
                    if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                    {
                        dataAdapter.InsertCommand.Connection.Open();
                    }
                    dataAdapter.InsertCommand.ExecuteNonQuery();
                    dataAdapter.InsertCommand.Connection.Close();


                }
                else
                {

                    string Results = response.Content.ToString();

                    // Time to load it up in the staging tables
                    theReturnedJson = Results;
                    // Step 993 is set as a literal on the shared command.
                    integrateCommand.Parameters["@integrate_step"].Value = 993;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                    {
                        integrateCommand.ExecuteNonQuery();
                    }

                }
            }
            catch (Exception ex)
            {
                string errorString = "status: " + status + " " + ex.Message;
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                SqlCommand command = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command.Parameters["@entity_id"].Value = iGarvizaEntity;
                command.Parameters["@user_id"].Value = iGarvizaUser;
                command.Parameters["@command_string"].Value = new SqlString(strComm);
                command.Parameters["@error_string"].Value = new SqlString(errorString);
                command.Parameters["@feature"].Value = new SqlString("D365");
                dataAdapter.InsertCommand = command;
                dataAdapter.InsertCommand.Connection = connection;
                if (dataAdapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAdapter.InsertCommand.Connection.Open();
                }
                dataAdapter.InsertCommand.ExecuteNonQuery();
                dataAdapter.InsertCommand.Connection.Close();

            }
        }

        /// <summary>
        /// Runs a full integration for one entity and link. It validates the entity, reads run
        /// settings, builds integrateCommand, stages segments, account types, books, calendar and
        /// budget sessions, then for each comma-separated year loads transactions and balances and
        /// calls the two posting procedures. Returns IntegrationError, IntegrationPostFailed, 0, or
        /// another value GLTransactionPost reported. Configure must have loaded the server settings
        /// first.
        /// </summary>
        public int Integrate(DataRow theRow, int iUser, int iEntity, int iLink, string strYear,
            int iRefresh, System.Data.SqlClient.SqlConnection connection)
        {
            int i_rows = 0;
            iGarvizaEntity = iEntity;
            iGarvizaUser = iUser;
            // A value holding two years separated by a comma gives two passes of the year loop.
            // There is no trimming, so spaces after commas stay in each year.
            string[] years = strYear.Split(',');

            // The company key comes from the default_item column of the options row and must parse
            // as an integer.
            int iCompanyKey = int.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());

            string strComm;

            // First query garviza to see if this is a valid entity
            SqlDataAdapter da = new SqlDataAdapter();
            // The entity check and the later statements share this one command, which keeps adding
            // parameters as it goes.
            strComm = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";

            SqlCommand cmd = new SqlCommand(strComm, connection);
            cmd.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            cmd.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;

            cmd.CommandText = strComm;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();

            i_rows = (int)cmd.Parameters["@return_val"].Value;
            // IntegrationError is returned here before any login or staging takes place.
            if (i_rows == -1)
            {
                //Entity has not been configured for integrations.
                return IntegrationError;
            }

            SafeLog.Start(@"c:\test\log.txt");
            // The token from this login is used by every request in the run, unless
            // GetSegmentDef's logout forces a new one.
            RestLogin();

            // This query will retrieve everything needed for the application to begin processing
            cmd.CommandText = strComm =
                "select @gl_company_code=l.company_code,"
                + "@integration_code=proc_integration_tag,"
                + "@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate())))))) "
                + "from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
                + "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            // cmd keeps @garviza_entity_id and @return_val from the entity check, so the
            // statements that follow can refer to both.
            cmd.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;
            cmd.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 10);
            cmd.Parameters["@integration_code"].Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@last_run_date", System.Data.SqlDbType.DateTime);
            cmd.Parameters["@last_run_date"].Direction = System.Data.ParameterDirection.Output;

            cmd.CommandText = strComm;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();
            // An unmatched link leaves these outputs DBNull, and ToString turns them into empty
            // strings.
            string gl_company_code = cmd.Parameters["@gl_company_code"].Value.ToString();
            string integration_code = cmd.Parameters["@integration_code"].Value.ToString();

            // The query shifts the stored time to UTC with the server's hour difference and
            // subtracts two minutes. Example: stored 10:00 on a server five hours behind UTC gives
            // 15:00, then 14:58. When neither gl_last_run nor last_run is set, it starts from one
            // day before the current time. An unmatched link makes this cast throw.
            DateTime last_run = (DateTime)cmd.Parameters["@last_run_date"].Value;
            // One more minute is taken off here, so the 10:00 example ends at 14:57.
            last_run = last_run.AddMinutes(-1);

            // Setting -9995 decides below whether the segment setup runs.
            cmd.CommandText = strComm = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();
            string num_value = cmd.Parameters["@return_val"].Value.ToString();
            // With no settings row the output stays DBNull, which gives an empty string, and that
            // is turned into 0.
            if (num_value.Length == 0)
                num_value = "0";

            // We need to capture the current time and give ourselves a 1 minute window for possible rounding
            cmd.CommandText = strComm = "update entity_gl_link set last_run = GETDATE()";
            // last_run records the start of this run. gl_last_run, which the next run reads first,
            // is copied from it only on a non-refresh run, so a refresh leaves the next
            // incremental run's starting point where it was.
            cmd.CommandText = strComm = cmd.CommandText + " where entity_id = @garviza_entity_id and sequence = @link_seq";
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();

            // When iRefresh is not 0 the command text is unchanged, so the last_run update runs a
            // second time.
            if (iRefresh == 0)
            {
                cmd.CommandText = strComm = "update entity_gl_link set gl_last_run = last_run";
                cmd.CommandText = strComm = cmd.CommandText + " where entity_id = @garviza_entity_id and sequence = @link_seq";
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            // The copy runs after last_run was set to the current time, so gl_last_run receives
            // this run's start time.
            cmd.ExecuteNonQuery();

            cmd.CommandText = strComm = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();
            // Setting -9990 holds the segment-label flag. Any text other than 0 turns labels on.
            string update_seg_labels = cmd.Parameters["@return_val"].Value.ToString();
            if (update_seg_labels.Length == 0)
                update_seg_labels = "0";

            // Setup the integration command
            strComm = "p_rpt.gl_integration_MIPAPI";
            // This command is shared by every later staging call in the run, including the fetch
            // methods. Each call changes only @integrate_step, @json and a few values, and leaves
            // the rest as set here.
            integrateCommand = new SqlCommand(strComm, connection);
            integrateCommand.CommandTimeout = 0;
            integrateCommand.CommandType = CommandType.StoredProcedure;
            integrateCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            integrateCommand.Parameters.Add("@integrate_step", System.Data.SqlDbType.SmallInt);
            integrateCommand.Parameters.Add("@seglabels", System.Data.SqlDbType.SmallInt);
            integrateCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            integrateCommand.Parameters.Add("@nat_seg", System.Data.SqlDbType.Int);
            integrateCommand.Parameters.Add("@year", System.Data.SqlDbType.NVarChar, 6);
            integrateCommand.Parameters.Add("@company_item", System.Data.SqlDbType.Int);
            integrateCommand.Parameters.Add("@link", System.Data.SqlDbType.Int);
            integrateCommand.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 10);
            integrateCommand.Parameters["@integration_code"].Value = integration_code;

            integrateCommand.Parameters.Add("@refresh", System.Data.SqlDbType.SmallInt);
            integrateCommand.Parameters["@refresh"].Value = iRefresh;
            integrateCommand.Parameters.Add("@json", System.Data.SqlDbType.NVarChar, -1);

            integrateCommand.Parameters["@json"].Value = "";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            // The prepare step runs first, with empty JSON, before any page is staged.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            // The flag is compared as text, so only the exact text 0 turns labels off.
            if (update_seg_labels.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            // The natural segment is not known yet, so 1 is sent until the segment step below sets
            // the real one.
            integrateCommand.Parameters["@nat_seg"].Value = 1;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iCompanyKey;
            integrateCommand.Parameters["@link"].Value = iLink;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            // Staging is prepared before GetSegmentDef, so that method finds integrateCommand
            // already built and does not make its own.
            integrateCommand.ExecuteNonQuery();

            /****************************************************
             * SEGMENTS
             */

            // populate the staging table.
            System.Data.DataTable dtSegDef = GetSegmentDef(gl_company_code, connection);
            // Segments are numbered from 1 by position in dtSegDef.Rows. The row titled exactly
            // Account # becomes the natural segment, and if none matches the natural segment stays
            // 1. With several matches the last one wins.
            int i_seg = 1;
            int iNaturalSegKey = 1;

            // Determine which segment is the natural account
            foreach (System.Data.DataRow sr in dtSegDef.Rows)
            {
                // The comparison is ordinal and case-sensitive.
                if (sr["item"].ToString().CompareTo("Account #") == 0)
                {
                    iNaturalSegKey = i_seg;
                }

                i_seg++;
            }

            // Now that we know which segment is reserved for natural segment
            // we can check to see if the activity types are still referred to
            cmd.CommandText = strComm = "select @return_val= count(*) from segment";
            // Example: natural segment 3 gives table segment03, and 12 gives segment12.
            if (iNaturalSegKey < 10)
                cmd.CommandText = strComm = cmd.CommandText + "0";
            cmd.CommandText = strComm = cmd.CommandText + iNaturalSegKey.ToString();
            cmd.CommandText = strComm = cmd.CommandText + " where entity_id = @garviza_entity_id";
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();
            string have_nat_seg = cmd.Parameters["@return_val"].Value.ToString();
            if (have_nat_seg.Length == 0)
                have_nat_seg = "0";

            // When the natural segment's table holds no rows for the entity, account types with
            // type_id 0 or more are deleted for the entity.
            if (int.Parse(have_nat_seg) == 0)
            {
                // The delete keeps any account types with negative ids.
                cmd.CommandText = strComm = "delete account_types where entity_id = @garviza_entity_id and type_id>= 0";
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                cmd.ExecuteNonQuery();
            }

            // Get the Account Types
            cmd.CommandText = strComm = "select @return_val= COUNT(*) from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();


            // Get budgets to filter
            cmd.CommandText = strComm = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            // Rows of setting_type 0 are joined with commas, and a * row replaces the list with *
            // and ends the scan. Example: rows A and B give A,B, while rows A, *, B give *. With
            // no rows the list stays empty, and the year loop still makes one book pass with an
            // empty name.
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                da.Fill(ds, IntegrationOptionsFilterBookField);
            }
            catch (SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            System.Data.DataTable rt = ds.Tables[IntegrationOptionsFilterBookField];
            // books is split on commas before the year loop, so a book name containing a comma
            // would be cut in two.
            var books = "";
            // Rows are read in the order the query returns them, which no ORDER BY fixes.
            foreach (System.Data.DataRow dr in rt.Rows)
            {
                string all_banks = dr["string_value"].ToString();
                if (all_banks.CompareTo("*") == 0)
                {
                    books = "*";
                    break;
                }
                else
                {
                    if (books.Length > 0)
                    {
                        books = books + ",";
                    }
                    books = books + all_banks;
                }
            }

            // Get periods to filter
            cmd.CommandText = strComm = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";
            da.SelectCommand = cmd;
            DataSet ds1 = new DataSet();
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                da.Fill(ds1, "periods_filter");
            }
            catch (SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            System.Data.DataTable rt1 = ds1.Tables["periods_filter"];
            // A * row ends this scan and leaves the list as built up to that point.
            var periods_selected = "";
            // Rows of setting_type 2 are joined the same way as the book rows.
            foreach (System.Data.DataRow dr in rt1.Rows)
            {
                string all_banks = dr["string_value"].ToString();
                if (all_banks.CompareTo("*") == 0)
                {
                    break;
                }
                else
                {
                    if (periods_selected.Length > 0)
                    {
                        periods_selected = periods_selected + ",";
                    }
                    periods_selected = periods_selected + all_banks;
                }
            }

            //Call our reusable classifications (Account Types) code
            GetAccountTypes(gl_company_code, connection);

            // The segment setup runs only for link 0, and only while setting -9995 reads 0. Other
            // links post only the account types.
            if (iLink == 0)
            {
                // Once the setup has run, the -9995 row written below decides whether later runs
                // repeat it.
                if (num_value.CompareTo("0") == 0)
                {
                    // Update the activity types
                    cmd.CommandText = strComm = "update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id and segment_id<>0";
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    cmd.ExecuteNonQuery();

                    // The text given at construction is replaced on each pass of the loop below
                    // before anything runs.
                    strComm = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity and segment_id=@seg";

                    SqlCommand command = new SqlCommand(strComm, connection);
                    command.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@seg", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 24);
                    command.Parameters.Add("@len", System.Data.SqlDbType.Int);
                    int iSegCounter = 1;
                    // Segment ids follow the row order from 1. label takes the title, limited to
                    // 24 characters by the parameter, and max_length takes the info length. Only
                    // the natural segment gets natural_account set to 1.
                    foreach (System.Data.DataRow sr in dtSegDef.Rows)
                    {
                        // The counter compared here is the same position count used to pick the
                        // natural segment above.
                        if (iSegCounter == iNaturalSegKey)
                        {
                            command.CommandText = strComm = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        }
                        else
                        {
                            command.CommandText = strComm = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        }

                        command.Parameters["@garviza_entity_id"].Value = iEntity;
                        command.Parameters["@seg"].Value = (int)iSegCounter;
                        command.Parameters["@name"].Value = sr["item"].ToString();
                        // info was filled from text by GetSegmentItemStaging, and the Int32 column
                        // hands it back as a boxed int, so the cast works.
                        command.Parameters["@len"].Value = (int)sr["info"];

                        if (connection.State == ConnectionState.Closed)
                        {
                            connection.Open();
                        }
                        command.ExecuteNonQuery();
                        iSegCounter++;
                    }
                    // The old -9995 row is removed first, so only one row for the setting remains.
                    command.CommandText = strComm = "delete settings where entity_id = @garviza_entity_id and setting = -9995";
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    command.ExecuteNonQuery();

                    // The insert lists no columns, so its five values must match the settings
                    // table's column order. The next run reads numeric_value of this row to decide
                    // whether to repeat the setup.
                    command.CommandText = strComm = "insert into settings values(@garviza_entity_id,-9995,1,1,'')";
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    command.ExecuteNonQuery();
                }

                // Execute the callback
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;
                // The account-type JSON that GetAccountTypes left in theReturnedJson goes to the
                // procedure here.
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // When the lookup failed or returned nothing, the step is skipped.
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                // theReturnedJson is cleared, but the @json parameter keeps the account-type JSON
                // until the calendar step sets it to empty.
                theReturnedJson = "";


            }
            else
            {
                //----- INTERLINK NATURAL ACCOUNTS ARE DIFFERENT
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;
                // The account types are posted the same way for links other than 0.
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                theReturnedJson = "";
            }

            // i_seg is reset here, but the steps that follow do not read it.
            i_seg = 1;

            // Dimension labels
            strComm = "p_rpt.gl_integration_MIPAPI";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            // The segment step runs with the real natural segment. Its @json still holds the
            // account-type JSON from the step above.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSegments;
            if (update_seg_labels.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            // From here on, @nat_seg keeps the natural segment for every later step in the run.
            integrateCommand.Parameters["@nat_seg"].Value = iNaturalSegKey;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iCompanyKey;
            integrateCommand.Parameters["@link"].Value = iLink;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            /****************************************************
             * BOOKS
             */

            DataTable dtBooks = this.GetBooks(gl_company_code, connection);
            // The command starts with the stored-procedure name as its text. The text is replaced
            // with the insert on each pass before it runs.
            SqlCommand cmdBooks = new SqlCommand(strComm, connection);
            cmdBooks.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdBooks.Parameters.Add("@user", System.Data.SqlDbType.Int);
            cmdBooks.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 24);
            cmdBooks.Parameters.Add("@description", System.Data.SqlDbType.NVarChar, 80);
            foreach (System.Data.DataRow br in dtBooks.Rows)
            {
                // Each book row is inserted with the entity, its name, its description cut to 80
                // characters and the user. The insert lists no columns, so these values must match
                // the books staging table's column order.
                cmdBooks.CommandText = strComm = "insert into p_rpt.gl_books_staging values(@garviza_entity_id,@name,substring(@description,1,80),@user)";
                cmdBooks.Parameters["@garviza_entity_id"].Value = iEntity;
                cmdBooks.Parameters["@name"].Value = br["item"].ToString();
                cmdBooks.Parameters["@description"].Value = br["info"].ToString();
                cmdBooks.Parameters["@user"].Value = iUser;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                cmdBooks.ExecuteNonQuery();
            }

            // Execute the callback
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBooks;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            /****************************************************
             * TIME
             */
            
            integrateCommand.Parameters["@json"].Value = "";
            // @json is cleared before this step, so the calendar step and the ones after it
            // receive empty JSON unless a loader sets it.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCalendar;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            /****************************************************
             * DATA ARGUMENTS
             */

            // Execute the callback
            integrateCommand.Parameters["@json"].Value = "";
            // This step runs once per run, before any transaction data is loaded.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();


            // Call back for defaults item numbers, codes, and book code names
            // We will need them for various integration needs
            strComm = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";
            // Segment defaults and book codes are read into a local DataSet. Errors from Fill are
            // caught and dropped.
            SqlCommand cmd1 = new SqlCommand(strComm, connection);
            cmd1.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmd1.Parameters["@garviza_entity_id"].Value = iEntity;
            da.SelectCommand = cmd1;
            DataSet ls1 = new DataSet();
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                da.Fill(ls1, "seg_defaults");
                da.SelectCommand.CommandText = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                da.Fill(ls1, "books");
            }
            catch (SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }

            // Get the budget sessions that have been applied
            // We will need this later when we prepare the data for import
            GetBudgetSessions(gl_company_code, last_run, connection);
            // An empty book list still splits into one empty name, so one book pass runs.
            var books1 = books.Split(',');

            foreach (string yearToCommit in years)
            {
                // Both dates stay at the current time unless CheckFiscalYear finds the year in
                // gl_year.
                DateTime startPeriod = DateTime.Now;
                DateTime endPeriod = DateTime.Now;
                DateTime fiscalEndDate = DateTime.Now;

                // The result code is not read. Only the two dates passed by ref are used.
                CheckFiscalYear(iEntity, yearToCommit, ref startPeriod, ref endPeriod, connection);

                /****************************************************
                 * DATA
                 */
                foreach (string bookToCommit_ in books1)
                {
                    // some calls using a division will look for ""
                    // instead of a *
                    var bookToCommit = bookToCommit_;
                    // * is turned into an empty name, which passes the ACTUAL check in
                    // GetPostedTransactions.
                    if (bookToCommit.CompareTo("*") == 0)
                    {
                        bookToCommit = "";
                    }

                    // For each book the order is: posted transactions, then the transaction-data
                    // step, then budget transactions, then period balances. The budget and balance
                    // loads sit inside the book loop, so they repeat once per book.
                    GetPostedTransactions(gl_company_code, dtSegDef, yearToCommit, startPeriod, endPeriod, last_run, iRefresh, false, bookToCommit, connection);
                    // Execute the callback
                    integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionData;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    // The transaction-data step follows each book's posted load, so the procedure
                    // handles each book's pages before the budget pages arrive.
                    integrateCommand.ExecuteNonQuery();

                    // Budget errors are rethrown, which ends the run just as a posted-transaction
                    // error does.
                    GetBudgetTransactions(gl_company_code, dtSegDef, yearToCommit, startPeriod, endPeriod,
                        last_run, iRefresh, false, bookToCommit, connection);

                    // Execute the callback to add in the account end balances
                    GetPeriodBalances(gl_company_code, dtSegDef, yearToCommit, last_run, iRefresh, false, connection);
                }

                // The data step runs once per year, after every book has been loaded.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepData;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                integrateCommand.ExecuteNonQuery();

                // Now we need to move data from the staging tables to the transaction and balance tables
                // Call the stored procedure in base that does the posting
                integrateCommand.Parameters["@year"].Value = yearToCommit;
                // RawPost moves staged data into the transaction and balance tables for the
                // integration code.
                strComm = "p_base.RawPost";

                bool bRawPostDone = false;
                SqlCommand rawPostCmd = new SqlCommand(strComm, connection);
                try
                {
                    rawPostCmd.CommandText = strComm;
                    rawPostCmd.CommandType = CommandType.StoredProcedure;
                    rawPostCmd.CommandTimeout = 0;
                    rawPostCmd.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    rawPostCmd.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    rawPostCmd.Parameters.Add("@integration_id", System.Data.SqlDbType.NVarChar, 10);
                    rawPostCmd.Parameters.Add("@batch_name", System.Data.SqlDbType.NVarChar, 24);
                    rawPostCmd.Parameters.Add("@clear_posted", System.Data.SqlDbType.SmallInt);
                    rawPostCmd.Parameters.Add("@reverse_sign", System.Data.SqlDbType.SmallInt);
                    rawPostCmd.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
                    rawPostCmd.Parameters["@return_val"].Value = 0;
                    rawPostCmd.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;
                    rawPostCmd.Parameters["@entity_id"].Value = iEntity;
                    rawPostCmd.Parameters["@user_id"].Value = iUser;
                    rawPostCmd.Parameters["@integration_id"].Value = integration_code;
                    // The batch name is int_ followed by the current short date text, and the
                    // parameter size caps it at 24 characters.
                    rawPostCmd.Parameters["@batch_name"].Value = "int_" + DateTime.Now.ToShortDateString();
                    rawPostCmd.Parameters["@clear_posted"].Value = 1;
                    rawPostCmd.Parameters["@reverse_sign"].Value = 0;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    rawPostCmd.ExecuteNonQuery();
                    // RawPost results map as follows: 0 and -2 become 0, while -1 and any other
                    // value become IntegrationPostFailed.
                    i_rows = (int)rawPostCmd.Parameters["@return_val"].Value;
                    if (i_rows == 0)
                    {
                        i_rows = 0;
                    }
                    else if (i_rows == -1)
                    {
                        /*"Integration encountered unexpected errors.";*/ i_rows = IntegrationPostFailed;
                    }
                    else if (i_rows == -2)
                    {
                        //"Garviza G/L not installed for this entity.";
                        i_rows = 0;
                    }
                    else
                    {
                        //"Integration encountered unexpected errors.";
                        i_rows = IntegrationPostFailed;
                    }
                    // A RawPost that fails or throws stops the run with IntegrationPostFailed
                    // before the posting step.
                    rawPostCmd.Connection.Close();
                    // Success means the mapped result is 0. An exception skips this line and
                    // leaves the flag false.
                    bRawPostDone = i_rows == 0;
                }
                catch (SqlException Ex)
                {
                    string msg = Ex.Message;
                }
                catch (ArgumentException Ex)
                {
                    string msg = Ex.Message;
                }
                catch (Exception Ex)
                {
                    string msg = Ex.Message;
                }
                finally
                {
                    // The connection is closed after the call whatever happened, and the next SQL
                    // call reopens it.
                    connection.Close();
                }
                // A failed RawPost ends the year loop, so the years after it are not processed.
                if (!bRawPostDone)
                {
                    i_rows = IntegrationPostFailed;
                    break;
                }

                strComm = "p_base.GLTransactionPost";
                // The failure code is set in advance, so an exception during the call leaves the
                // run marked as failed.
                i_rows = IntegrationPostFailed;
                SqlCommand postCmd = new SqlCommand(strComm, connection);
                try
                {
                    postCmd.CommandText = strComm;
                    postCmd.CommandType = CommandType.StoredProcedure;
                    postCmd.CommandTimeout = 0;
                    postCmd.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    postCmd.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    postCmd.Parameters.Add("@integration_id", System.Data.SqlDbType.NVarChar, 10);
                    postCmd.Parameters.Add("@company_item", SqlDbType.Int);
                    postCmd.Parameters["@company_item"].Value = iCompanyKey;
                    postCmd.Parameters.Add("@refresh", SqlDbType.Int);
                    postCmd.Parameters["@refresh"].Value = iRefresh;
                    postCmd.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
                    postCmd.Parameters["@return_val"].Value = 0;
                    postCmd.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;
                    postCmd.Parameters["@entity_id"].Value = iEntity;
                    postCmd.Parameters["@user_id"].Value = iUser;
                    postCmd.Parameters["@integration_id"].Value = integration_code;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    postCmd.ExecuteNonQuery();
                    i_rows = (int)postCmd.Parameters["@return_val"].Value;
                    // Unlike RawPost, a value other than 0, -1 or -2 is kept as returned. The last
                    // year's value is what Integrate returns.
                    if (i_rows == 0)
                    {
                        i_rows = 0;
                    }
                    if (i_rows == -1)
                    {
                        //"Integration encountered unexpected errors.";
                        i_rows = IntegrationPostFailed;
                    }
                    if (i_rows == -2)
                    {
                        //"Garviza G/L not installed for this entity.";
                        i_rows = 0;
                    }
                    // Closing here and again in finally leaves the connection closed for the next
                    // year's SQL calls, which reopen it.
                    postCmd.Connection.Close();
                }
                catch (SqlException Ex)
                {
                    string msg = Ex.Message;
                }
                catch (ArgumentException Ex)
                {
                    string msg = Ex.Message;
                }
                catch (Exception Ex)
                {
                    string msg = Ex.Message;
                }
                finally
                {
                    // The next year's first SQL call finds the connection closed and reopens it.
                    connection.Close();
                }


            }

            SafeLog.Stop();
            // The token is released only when the run reaches this point. An exception rethrown
            // from a loader skips the logout.
            RestLogout();
            // i_rows holds the last posting result, or IntegrationPostFailed if RawPost stopped
            // the loop.
            return i_rows;
        }

        /// <summary>
        /// Reads the begin and end dates of one fiscal year for the entity from gl_year into the
        /// ref arguments. Returns 1 when both were found and -1 otherwise, leaving the ref values
        /// unchanged in that case. The connection is closed before returning.
        /// </summary>
        public int CheckFiscalYear(int iEntity, string sYear, ref DateTime startDate, ref DateTime endDate, System.Data.SqlClient.SqlConnection connection)
        {
            SqlDataAdapter da = new SqlDataAdapter();

            // -1 stays the result unless both dates were read.
            int retVal = -1;

            string strComm = "select @stDt=begin_date,@eDt=end_date from gl_year where entity_id=@garviza_entity_id and fiscal_year=@fiscal_year";

            SqlCommand cmd = new SqlCommand(strComm, connection);
            cmd.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@fiscal_year", System.Data.SqlDbType.NVarChar, 20);
            // A null year is sent as DBNull, which matches no row.
            cmd.Parameters["@fiscal_year"].Value = (object)sYear ?? DBNull.Value;
            cmd.Parameters.Add("@stDt", System.Data.SqlDbType.DateTime);
            cmd.Parameters["@stDt"].Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@eDt", System.Data.SqlDbType.DateTime);
            cmd.Parameters["@eDt"].Direction = System.Data.ParameterDirection.Output;

            cmd.CommandText = strComm;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            // A missing year does not throw here. It leaves both outputs DBNull.
            cmd.ExecuteNonQuery();
            // Casting DBNull to DateTime throws InvalidCastException, which is caught, so the ref
            // arguments keep the values the caller passed in.
            try
            {
                startDate = (DateTime)cmd.Parameters["@stDt"].Value;
                endDate = (DateTime)cmd.Parameters["@eDt"].Value;
                retVal = 1;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            finally
            {
                // The connection is closed whether or not the dates were found.
                connection.Close();
            }

            // Integrate ignores this result and relies only on the ref dates.
            return retVal;
        }

        /// <summary>
        /// Loads the REST server addresses and credentials for an entity link into instance fields,
        /// and must run before any request. With iLookupType 2 the link is found directly by
        /// gl_link_id, ignoring the entity. Any other value goes through the entity's link at the
        /// given sequence. Returns true after loading the fields.
        /// </summary>
        public bool Configure(int iEntity, int iLink, int iLookupType, System.Data.SqlClient.SqlConnection connection)
        {
            SqlDataAdapter da = new SqlDataAdapter();

            // First query garviza to see if this is a valid entity
            string strComm = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand cmd = new SqlCommand(strComm, connection);
            cmd.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            cmd.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;

            cmd.CommandText = strComm;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();
            if ((int)cmd.Parameters["@return_val"].Value == -1)
            {
                //Entity has not been configured for integrations.
                return false;
            }

            // The same output parameters serve both queries. Only the FROM and WHERE clauses
            // differ.
            if (iLookupType != 2)
                cmd.CommandText = strComm = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret " +
                    "from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id " +
                    "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            else
                cmd.CommandText = strComm = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret " +
                    "from gl_link g where g.integration_installed = 1 and g.gl_link_id= @link_seq";

            // The link sequence is added to the command, which already holds the entity id from
            // the entity check.
            cmd.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;
            cmd.Parameters.Add("@gl_odata_server", System.Data.SqlDbType.NVarChar, 250);
            cmd.Parameters["@gl_odata_server"].Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@gl_api_server", System.Data.SqlDbType.NVarChar, 250);
            cmd.Parameters["@gl_api_server"].Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@gl_uid", System.Data.SqlDbType.NVarChar, -1);
            cmd.Parameters["@gl_uid"].Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@gl_key", System.Data.SqlDbType.NVarChar, -1);
            cmd.Parameters["@gl_key"].Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@gl_api_client_id", System.Data.SqlDbType.NVarChar, -1);
            cmd.Parameters["@gl_api_client_id"].Direction = System.Data.ParameterDirection.Output;
            cmd.Parameters.Add("@gl_api_client_secret", System.Data.SqlDbType.NVarChar, -1);
            cmd.Parameters["@gl_api_client_secret"].Direction = System.Data.ParameterDirection.Output;

            cmd.CommandText = strComm;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd.ExecuteNonQuery();

            // The client secret is read in masked form and unmasked below with the other
            // credentials.
            var theClientSecretMask = cmd.Parameters["@gl_api_client_secret"].Value.ToString();

            string odsName = cmd.Parameters["@gl_odata_server"].Value.ToString();
            // Only trailing backslashes are trimmed. A trailing forward slash stays, and request
            // paths are appended both with and without a leading slash.
            odsName = odsName.TrimEnd(new Char[] { '\\' });
            string apiName = cmd.Parameters["@gl_api_server"].Value.ToString();
            apiName = apiName.TrimEnd(new Char[] { '\\' });

            string uid = cmd.Parameters["@gl_uid"].Value.ToString();
            string key = cmd.Parameters["@gl_key"].Value.ToString();

            StringBuilder strSignOut = new StringBuilder("", 5000);
            // Each masked value is passed through NativeMethods.UnMask into a 5000-character
            // buffer, and the buffer's text becomes the field value.
            NativeMethods.UnMask(uid, strSignOut, 5000);

            StringBuilder strSignKey = new StringBuilder("", 5000);
            NativeMethods.UnMask(key, strSignKey, 5000);

            StringBuilder cs = new StringBuilder("", 5000);
            NativeMethods.UnMask(theClientSecretMask, cs, 5000);

            // theAPIServerName is the login address and theODataServerName the base for data
            // requests. theClientSecret is sent as org in the login body, and theClientID is left
            // empty.
            theClientID = "";
            theClientSecret = cs.ToString();
            // Every data URL in the class is built by appending to this value.
            theODataServerName = odsName;
            theAPIServerName = apiName;
            theUserName = strSignOut.ToString();
            theAccessKey = strSignKey.ToString();
            // theBaseURL is set to the same address as the data server.
            theBaseURL = theODataServerName;



            // An unmatched link still reaches this line. The fields then hold empty strings, and
            // the first request fails.
            return true;
        }

        /// <summary>
        /// Builds a GET request carrying the token in an authorization-token header, logging in
        /// first when no token is held. ExecuteCommand and GetAccountTypes take their requests from
        /// here, so each data request goes through this check.
        /// </summary>
        private RestRequest GetRequestAuthClient()
        {
            // ServicePointManager.SecurityProtocol is process-wide, so setting it here affects
            // every later connection in the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // A logout elsewhere clears the token, and the next request built here logs in again.
            if (theToken == "")
                RestLogin();

            var request = new RestRequest(Method.GET);
            request.AddHeader("authorization-token", theToken);
            request.AddHeader("Accept", "*/*");
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("cache-control", "no-cache");
            return request;
        }

        /// <summary>
        /// Returns at once if a token is held. Otherwise it posts the user name, access key and
        /// client secret as a JSON body to the API server address and stores the response's
        /// AccessToken as theToken. Returns true.
        /// </summary>
        private bool RestLogin()
        {
            // An existing token is reused without checking whether it still works.
            if (theToken != "")
                return true;

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            var client = new RestClient($"{theAPIServerName}");
            var request = new RestRequest(Method.POST);

            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/json");

            // The body is assembled by string concatenation from the unmasked credentials.
            var body = "{ \"username\": \"" + theUserName + "\", \"password\": \"" + theAccessKey + "\", \"org\": \"" + theClientSecret + "\" }" + "\n";

            request.AddJsonBody(body);
            IRestResponse response = client.Execute(request);
            var status = response.StatusCode;
            dynamic result = Newtonsoft.Json.Linq.JObject.Parse(response.Content);
            // The response status is not checked before the body is parsed, so a non-JSON error
            // body makes JObject.Parse throw to the caller.
            theToken = (string)(result.AccessToken);

            return true;
        }

        /// <summary>
        /// Posts to the logout path with the current token and then clears theToken, whatever the
        /// response. The next request therefore logs in again. Returns at once when no token is
        /// held.
        /// </summary>
        private bool RestLogout()
        {
            if (theToken == "")
                return true;

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Logout goes to the data server, while login goes to the API server address.
            var client = new RestClient($"{theODataServerName}/api/security/logout");
            var request = new RestRequest(Method.POST);

            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/json");
            request.AddHeader("authorization-token", theToken);
            IRestResponse response = client.Execute(request);
            var result = response.StatusCode;
            // The token is cleared even when the logout call failed.
            theToken = "";

            return true;
        }

        /// <summary>
        /// Forwards to GetRequestAuthClient, so both names build the same token-header GET request.
        /// </summary>
        private RestRequest GetRequestAuthBasic()
        {
            return GetRequestAuthClient();
        }

        /// <summary>
        /// Set by Configure. It is the base for every data URL and for the logout call.
        /// </summary>
        string theODataServerName = "";
        string theBaseURL = "";
        /// <summary>
        /// Set by Configure. It is the address the login request is posted to.
        /// </summary>
        string theAPIServerName = "";
        /// <summary>
        /// These credentials are filled by Configure from unmasked values and read only by
        /// RestLogin.
        /// </summary>
        string theUserName = "";
        string theAccessKey = "";
        string theClientID = "";
        string theClientSecret = "";
        /// <summary>
        /// Hand-off buffer between fetch methods and staging calls. GetAccountTypes leaves its JSON
        /// here for Integrate to post, and the loaders set and clear it around each staging call.
        /// The parallel workers pass JSON to ProcessJsonBatch directly rather than through this
        /// field.
        /// </summary>
        string theReturnedJson = "";
        /// <summary>
        /// -1 until Integrate stores the entity. Staging inserts, event rows and the segment-length
        /// query all read it.
        /// </summary>
        int iGarvizaEntity = -1;
        /// <summary>
        /// -1 until Integrate stores the user. Event rows and the stored-procedure parameters read
        /// it.
        /// </summary>
        int iGarvizaUser = -1;
        string theLegalEntityId = "";
        string theFiscalCalendar = "";
        string theReportingCurrency = "";
        string theChartOfAccounts = "";
        int[] iSegmentLengths = new int[11];
        private const string IntegrationOptionsTableName = "IntegrationOptions";

        private const string IntegrationOptionsGLEntityCodeField = "gl_entity_code";
        private const string IntegrationOptionsBatchNameField = "batch_name";
        private const string IntegrationOptionsIntegrationCodeField = "integration_code";
        private const string IntegrationOptionsIntegrateSegmentsField = "integrate_segments";
        private const string IntegrationOptionsIntegrateBalancesField = "integrate_balances";
        private const string IntegrationOptionsFilterYearField = "year_filter";
        private const string IntegrationOptionsFilterBookField = "book_filter";
        private const string IntegrationOptionsFilterPeriodField = "period_filter";
        private const string IntegrationOptionsClearPosted = "clear_posted";
        private const string IntegrationOptionsReverseSigns = "reverse_signs";
        private const string IntegrationOptionsRemoveExistingItems = "RemoveExisting";
        private const string IntegrationOptionsCompanyItemField = "default_item";
        private const string IntegrationOptionsLinkSeq = "link_num";
        private const string IntegrationOptionsRunFlag = "run";
        private const string IntegrationOptionsInputDefIDField = "input_def_id";
        private const string IntegrationOptionsRebuildDataMart = "reload_data_mart";
        private const string AccountTypesTableName = "account_types";


        /// <summary>
        /// An empty string means logged out. RestLogin, RestLogout and the request builder all test
        /// it against empty.
        /// </summary>
        private string theToken = "";

        /// <summary>
        /// Result codes Integrate can return are negative, apart from IntegrationOK, so callers can
        /// tell them apart from a row count.
        /// </summary>
        private const int IntegrationOK = 0;
        private const int IntegrationNotEnabled = -100;
        private const int IntegrationNotConfigured = -200;
        private const int IntegrationInvalidOptions = -300;
        /// <summary>
        /// Returned when a posting procedure reports failure or throws.
        /// </summary>
        private const int IntegrationPostFailed = -400;
        private const int IntegrationNoData = -500;
        /// <summary>
        /// Returned when the entity check fails, before any login.
        /// </summary>
        private const int IntegrationError = -99999;

        /// <summary>
        /// The shared staging command, created by Integrate or, if missing, by GetSegmentDef. It
        /// stays bound to the connection it was built with, and the loaders post through it.
        /// </summary>
        private SqlCommand integrateCommand;

        private bool bUseMapping;
        /// <summary>
        /// Set by GetDefaultSetting and checked by GetBooks and GetBudgetSessions.
        /// </summary>
        private bool bDefaultsLoaded = false;
        private long theLedgerRecId;
        private System.Data.SqlClient.SqlConnection theSQLConnection;

        // Destinations
        private const int IntegrateStepPrepare = -99;
        private const int IntegrateStepSegments = 90;
        private const int IntegrateStepSubComponents = 80;
        private const int IntegrateStepSubComponentValues = 81;
        private const int IntegrateStepDocumentTypes = 82;
        private const int IntegrateStepYearStaging = 86;
        private const int IntegrateStepBookCodeLoad = 87;
        private const int IntegrateStepAccountTypeLoad = 88;
        private const int IntegrateStepLoadCalendar = 89;
        private const int IntegrateStepBooks = 91;
        private const int IntegrateStepCalendar = 92;
        private const int IntegrateStepCurrency = 93;
        private const int IntegrateStepTransactionDetailFields = 94;
        private const int IntegrateStepData = 95;
        /// <summary>
        /// Integrate posts the account-type JSON under this step.
        /// </summary>
        private const int IntegrateStepAccountTypes = 96;  // This is just used in the MIP-AP Connector...please do not use this callback elsewhere
        private const int IntegrateStepBeginningBalance = 98;
        private const int IntegrateStepTransactionData = 990;
        /// <summary>
        /// Window size for the $skip/$top reads of account code-part values.
        /// </summary>
        private const int iThrottleLimit = 20000;
    }
}
