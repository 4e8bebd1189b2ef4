/*
 * Copies general-ledger reference data and ledger activity from a REST API into SQL Server,
 * passing each JSON body as @json to p_rpt.gl_integration_VelvavanEthos along with an
 * @integrate_step number. Configure must run first, since it loads the addresses and unmasked
 * credentials that every request reads. Integrate then builds the shared integrateCommand that
 * many fetch methods fill and execute. It runs the steps in a fixed order: setup, segments, books,
 * years, calendar and document types, then for each year a parallel transaction fetch and two
 * posting procedures. theReturnedJson carries a body from a fetch method to the step that sends
 * it.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace DorraTra
{
    /// <summary>
    /// Keeps the API settings, the Garviza entity and user ids and the shared stored-procedure
    /// command as instance fields, so the methods work only after Configure and Integrate have set
    /// them. Integrate overwrites these fields on each call, so two runs on one instance would
    /// share the same command and ids.
    /// </summary>
    public class ColleagueEthosAPIConnector
    {
        //API variables
        private string theODataServerName = "";
        /// <summary>
        /// Receives a copy of theODataServerName in Configure. Request URLs are built from
        /// theODataServerName itself, with each path appended as is and no separator added, so a
        /// path such as "api/fiscal-years" needs the stored base to end in a slash.
        /// </summary>
        private string theBaseURL = "";
        /// <summary>
        /// Address that GetRequestAuthClient posts to for an access token before every request;
        /// Configure loads it from gl_link.gl_db_name with trailing backslashes removed.
        /// </summary>
        private string theAPIServerName = "";
        /// <summary>
        /// Filled by Configure with the text NativeMethods.UnMask produces from gl_uid; the access
        /// key below comes from gl_uky the same way.
        /// </summary>
        private string theUserName = "";
        private string theAccessKey = "";
        /// <summary>
        /// Configure always sets this to an empty string.
        /// </summary>
        private string theClientID = "";
        /// <summary>
        /// Configure fills this from gl_client_secret through NativeMethods.UnMask;
        /// GetRequestAuthClient sends it as the bearer value of the token request.
        /// </summary>
        private string theClientSecret = "";
        private System.Data.SqlClient.SqlCommand integrateCommand;


        /* integration options table 
		 * that stores the configuration
		 */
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
        private string theReturnedJson = "";
        /// <summary>
        /// Codes Integrate can return: IntegrationOK, IntegrationPostFailed or IntegrationError, or
        /// a GLTransactionPost return value that it passes on unmapped.
        /// </summary>
        private const int IntegrationOK = 0;
        private const int IntegrationNotEnabled = -100;
        private const int IntegrationNotConfigured = -200;
        private const int IntegrationInvalidOptions = -300;
        private const int IntegrationPostFailed = -400;
        private const int IntegrationNoData = -500;
        private const int IntegrationError = -99999;

        private const int IntegrateStepPrepare = -99;
        private const int IntegrateStepSegments = 90;
        private const int IntegrateStepSubComponents = 80;
        private const int IntegrateStepSubComponentValues = 81;
        private const int IntegrateStepDocumentTypes = 82;
        private const int IntegrateStepYearStaging = 86; //gl_year_staging;
        private const int IntegrateStepBookCodeLoad = 87;
        private const int IntegrateStepAccountTypeLoad = 88;
        private const int IntegrateStepLoadCalendar = 89;
        private const int IntegrateStepBooks = 91; //gl_books_staging
        private const int IntegrateStepCalendar = 92;
        private const int IntegrateStepCurrency = 93;
        private const int IntegrateStepTransactionDetailFields = 94;
        private const int IntegrateStepData = 95;
        private const int IntegrateStepAccountTypes = 96;
        private const int IntegrateStepBeginningBalance = 98;
        private const int IntegrateStepTransactionData = 990;
        /// <summary>
        /// Page size for GetMainAccounts, used both as the $top value and as the stride of $skip.
        /// </summary>
        private const int iThrottleLimit = 20000;
        private const string AccountTypesTableName = "account_types";
        bool bUseMapping = false;
        /// <summary>
        /// Set to true by GetDefaultSetting.
        /// </summary>
        bool bDefaultsLoaded = false;
        long theLedgerRecId = 0;
        private string theLegalEntityId = "";
        private string theFiscalCalendar = "";
        private string theReportingCurrency = "";
        private string theChartOfAccounts = "";

        int[] iSegmentLengths = new int[11];
        /// <summary>
        /// Garviza entity and user ids, -1 until Integrate sets them. They go into every events
        /// row, the ProcessJsonBatch parameters and the fiscal-year uid lookups, so anything logged
        /// before Integrate runs carries -1.
        /// </summary>
        int iGarvizaEntity = -1;
        int iGarvizaUser = -1;
		System.Data.SqlClient.SqlConnection theSQLConnection = null;

        /// <summary>
        /// Lists the entries of api/institution-employers as item/info rows, with info holding each
        /// entry's title. The body is parsed as a JSON array without a status check, so an error
        /// body that is not an array makes JArray.Parse throw.
        /// </summary>
        public DataTable GetCompanies(SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "item";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "info";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            string strCommand = this.theODataServerName + "api/institution-employers";
            IRestResponse response = this.ExecuteCommand(strCommand, connection);
            var jsonResponse = response.Content.ToString();
            foreach (JToken entity in JArray.Parse(jsonResponse))
            {
               
                JObject entityObj = (JObject)entity;
                JsonSerializer serializer = new JsonSerializer();
                ColleagueEthosCompany Att = JsonConvert.DeserializeObject<ColleagueEthosCompany>(entityObj.ToString());
                DataRow row = dt.NewRow();
                // item is the constant "1" on every row, so rows differ only in info.
                row["item"] = "1";
                row["info"] = Att.title;
                dt.Rows.Add(row);

            }
            return dt;

        }

        /// <summary>
        /// Reads accounting periods from an OData-style service whose body wraps the rows in a
        /// "value" array, and maps year, period, dates and description into a six-column table. The
        /// Type column is never filled, so it stays DBNull on every row.
        /// </summary>
        public DataTable GetD365Calendar(string companyCode, SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.DateTime");
            column.ColumnName = "StartDate";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.DateTime");
            column.ColumnName = "EndDate";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "PeriodName";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "FiscalYear";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "FiscalPeriod";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Type";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            string strCommand = this.theODataServerName + "/AccountingPeriodsHandling.svc/Reference_AccPeriodLedgerInfo?$select=Company,AccountingYear,AccountingPeriod,LedgerId,Description,PeriodStatus,DateFrom,DateUntil&$filter=Company eq '" + companyCode + "'";
            IRestResponse response = this.ExecuteCommand(strCommand, connection);
            // The body must be a JSON object with a "value" property; a bare array fails the
            // JObject cast.
            var jobject = (JObject)JsonConvert.DeserializeObject(response.Content.ToString());
            string command = jobject["value"].ToString();
            foreach (JToken prop in JArray.Parse(command.ToString()).Children())
            {
                JObject entity = (JObject)prop;
                JsonSerializer serializer = new JsonSerializer();
                ColleagueEthosAccountingPeriods cap = JsonConvert.DeserializeObject<ColleagueEthosAccountingPeriods>(entity.ToString());
                DataRow row = dt.NewRow();
                row["FiscalYear"] = cap.AccountingYear;
                row["FiscalPeriod"] = cap.AccountingPeriod;
                row["StartDate"] = cap.DateFrom;
                row["EndDate"] = cap.DateUntil;
                row["PeriodName"] = cap.Description;
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// The useful output is a side effect: every page of api/fiscal-periods is sent to the
        /// stored procedure as step 89. The returned table has only a StartDate column and no rows.
        /// </summary>
        public DataTable GetD365Calendar2(string companyCode, SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.DateTime");
            column.ColumnName = "StartDate";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            string strCommand = this.theODataServerName + "api/fiscal-periods";
            // iStart is a record offset and iLimit the page size, starting at iMax. iLimit goes
            // back to iMax only after a record is skipped, so once it has been halved, later pages
            // keep the smaller size.
            int iStart = 0;
            int iMax = 200;
            int iLimit = iMax;
            while (true)
            {
                // Reset on each round; true means the round ended by skipping one record, so
                // nothing is sent and the next request restarts at the new offset with the full
                // limit.
                bool bOffSet = false;
                string newCommand = strCommand + "?offset=" + iStart.ToString() + "&limit=" + iLimit.ToString();
                IRestResponse response = this.ExecuteCommand(newCommand, connection);
                // Page-size fallback used by every offset/limit loop in this class. On 400 the
                // limit halves: 200 → 100 → 50 → 25 → 12 → 6 → 3 → 1. At 1 the single record at
                // iStart is taken as bad and skipped, and the limit goes back to 200. Any other
                // 4xx status throws. Any other non-200 status waits 10 s and asks again, with no
                // limit on tries.
                while (response.StatusCode != HttpStatusCode.OK)
                {
                    if ((response.StatusCode == HttpStatusCode.BadRequest))
                    {
                        if (iLimit == 1)
                        {
                            // increment past bad record
                            iStart += 1;
                            bOffSet = true;
                            iLimit = iMax;
                            break;
                        }
                        iLimit = iLimit / 2;
                        newCommand = strCommand + "?offset=" + iStart.ToString() + "&limit=" + iLimit.ToString();
                        response = this.ExecuteCommand(newCommand, connection);
                    }
                    else
                    {
                        ThrowIfFailed(response, false);
                        Thread.Sleep(TimeSpan.FromSeconds(10));
                        response = this.ExecuteCommand(newCommand, connection);
                    }
                }
                if (bOffSet == false)
                {
                    string command = response.Content.ToString();
                    // Paging ends only on a body that is exactly "[]".
                    if (command.CompareTo("[]") == 0)
                    {
                        this.theReturnedJson = "";
                        break;
                    }
                    // The offset moves on by the limit actually used. Example: offset 0 with limit
                    // 200 answers 400, then limit 100 succeeds, so the next request is offset 100,
                    // limit 100.
                    iStart += iLimit;
                    this.theReturnedJson = command;
                    integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepLoadCalendar;
                    integrateCommand.Parameters["@json"].Value = this.theReturnedJson;
                    // ExecuteCommand closes this connection after logging a 429 pause, so the
                    // state is checked and the connection reopened before each execute.
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
            return dt;
        }

        /// <summary>
        /// Fetches api/accounting-string-subcomponents in one unpaged request and passes the whole
        /// body as step 80.
        /// </summary>
        public void GetAccountingSubComponents(string companyCode, SqlConnection connection)
        {
            string strCommand = theODataServerName + "api/accounting-string-subcomponents";
            IRestResponse response = ExecuteCommand(strCommand, connection);
            string command = response.Content.ToString();
            theReturnedJson = command;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSubComponents;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            if (theReturnedJson.Length > 0)
                integrateCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Pages through api/accounting-string-subcomponent-values with the same page-size fallback
        /// as GetD365Calendar2 and sends each page as step 81, returning on the first "[]" body.
        /// </summary>
        public void GetAccountingSubComponentValues(string companyCode, SqlConnection connection)
        {
            string strCommand = theODataServerName + "api/accounting-string-subcomponent-values";
            int iStart = 0;
            int iMax = 200;
            int iLimit = iMax;
            while (true)
            {
                bool bOffSet = false;
                string newCommand = strCommand + "?offset=" + iStart.ToString() + "&limit=" + iLimit.ToString();
                IRestResponse response = ExecuteCommand(newCommand, connection);
                while (response.StatusCode != HttpStatusCode.OK)
                {
                    if ((response.StatusCode == HttpStatusCode.BadRequest))
                    {
                        if (iLimit == 1)
                        {
                            // increment past bad record
                            iStart += 1;
                            bOffSet = true;
                            iLimit = iMax;
                            break;
                        }
                        iLimit = iLimit / 2;
                        newCommand = strCommand + "?offset=" + iStart.ToString() + "&limit=" + iLimit.ToString();
                        response = ExecuteCommand(newCommand, connection);
                    }
                    else
                    {
                        ThrowIfFailed(response, false);
                        Thread.Sleep(TimeSpan.FromSeconds(10));
                        response = ExecuteCommand(newCommand, connection);
                    }
                }
                if (bOffSet == false)
                {
                    string command = response.Content.ToString();
                    if (command.CompareTo("[]") == 0)
                    {
                        theReturnedJson = "";
                        return;
                    }
                    iStart += iLimit;
                    theReturnedJson = command;
                    integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSubComponentValues;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Only sets bDefaultsLoaded; it makes no request and reads nothing.
        /// </summary>
        public void GetDefaultSetting(string d365Company, SqlConnection connection)
        {
            bDefaultsLoaded = true;
        }


        /// <summary>
        /// Finds the company code for an entity and link sequence, then calls the string overload.
        /// The match needs is_gl_linked = 1 on the entity and integration_installed = 1 on the
        /// link; if no row matches, the output stays DBNull and its ToString gives an empty company
        /// code.
        /// </summary>
        public DataTable GetYears(int iEntity, int iLink,SqlConnection connection)
        {
            string companyCodeQuery = "select @gl_company_code=company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand command = new SqlCommand(companyCodeQuery, connection);
            command.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            command.Parameters["@garviza_entity_id"].Value = iEntity;
            command.Parameters.Add("@link_seq", SqlDbType.Int);
            command.Parameters["@link_seq"].Value = iLink;
            command.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            command.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            command.CommandText = companyCodeQuery;
            command.CommandType = CommandType.Text;
            // In ADO.NET a timeout of 0 removes the command time limit.
            command.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            string companyCode = command.Parameters["@gl_company_code"].Value.ToString();
            return GetYears(companyCode,connection);
        }

        /// <summary>
        /// Turns api/fiscal-years into one row per fiscal year, with item and info both holding the
        /// calendar year of endOn, so a year that ends in June is named after the calendar year
        /// that June falls in.
        /// </summary>
        public DataTable GetYears(string d365Company,SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "item";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "info";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            string strCommand = theODataServerName + "api/fiscal-years";
            IRestResponse response = ExecuteCommand(strCommand, connection);
            string fiscalYearsJson = response.Content.ToString();
            JArray fiscalYears = JArray.Parse(fiscalYearsJson);
            // Integrate discards the table this method returns and uses only this stored body,
            // which it sends as step 86.
            theReturnedJson = fiscalYearsJson;
            foreach (JToken prop in fiscalYears)
            {
                JObject fiscalYear = (JObject)prop;
                JsonSerializer serializer = new JsonSerializer();
                ColleagueEthosFiscalYears cap = JsonConvert.DeserializeObject<ColleagueEthosFiscalYears>(fiscalYear.ToString());
                int endYear = cap.endOn.Year;
                var row = dt.NewRow();
                row["item"]= endYear.ToString();
                row["info"] = endYear.ToString();
                dt.Rows.Add(row);
            }
            return dt;
        }


        /// <summary>
        /// Reads currency codes from an OData-style "value" array and fills code, displayName and
        /// amountDecimalPlaces; symbol is left DBNull.
        /// </summary>
        public DataTable GetD365Currencies(string companyCode, SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "currencies";
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "code";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "displayName";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "symbol";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "amountDecimalPlaces";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            string strCommand = this.theODataServerName + "/CurrencyCodesHandling.svc/CurrencyCodeSet?$select=Company,CurrencyCode,Description,CurrencyRounding&$filter=Company eq '" + companyCode + "'";
            IRestResponse response = this.ExecuteCommand(strCommand, connection);
            var jobject = (JObject)JsonConvert.DeserializeObject(response.Content.ToString());
            string command = jobject["value"].ToString();
            foreach (JToken prop in JArray.Parse(command.ToString()).Children())
            {

                JObject entity = (JObject)prop;
                JsonSerializer serializer = new JsonSerializer();
                ColleagueEthosCurrencies Att = JsonConvert.DeserializeObject<ColleagueEthosCurrencies>(entity.ToString());
                DataRow row = dt.NewRow();
                row["code"] = Att.CurrencyCode;
                row["displayName"] = Att.Description;
                row["amountDecimalPlaces"] = Att.CurrencyRounding;
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// Same company-code lookup as GetYears, followed by the string overload.
        /// </summary>
        public DataTable GetSegmentDef(int iEntity, int iLink, SqlConnection connection)
        {
            string companyCodeQuery = "select @gl_company_code=company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand command = new SqlCommand(companyCodeQuery, connection);
            command.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            command.Parameters["@garviza_entity_id"].Value = iEntity;
            command.Parameters.Add("@link_seq", SqlDbType.Int);
            command.Parameters["@link_seq"].Value = iLink;
            command.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            command.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            command.CommandText = companyCodeQuery;
            command.CommandType = CommandType.Text;
            command.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            string companyCode = command.Parameters["@gl_company_code"].Value.ToString();
            return GetSegmentDef(companyCode,connection);
        }

        /// <summary>
        /// Builds the segment list from the MajorComponents of api/configuration/general-ledger,
        /// sorted by StartPosition, with each name upper-cased in item and its length in info.
        /// Integrate relies on this order: a row's 1-based position becomes its segment number, and
        /// the row named OBJECT marks the natural segment.
        /// </summary>
        public DataTable GetSegmentDef(string d365Company,SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "item";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "info";
            column.ReadOnly = false;
            column.Unique = false;
            dt.Columns.Add(column);
            string strCommand = this.theODataServerName + "api/configuration/general-ledger";
            IRestResponse response = this.ExecuteCommand(strCommand, connection);
            var jobject = (JObject)JsonConvert.DeserializeObject(response.Content.ToString());
            JsonSerializer serializer = new JsonSerializer();
            ColleagueEthosGeneralLedgerConfig glConfig = JsonConvert.DeserializeObject<ColleagueEthosGeneralLedgerConfig>(jobject.ToString());
            foreach (ColleagueEthosGlComponent c in glConfig.MajorComponents.OrderBy(c => c.StartPosition))
            {
                DataRow row = dt.NewRow();
                row["item"] = c.ComponentName.ToUpper();
                // The column converts the string back to Int32 on assignment, which is what lets
                // Integrate cast row["info"] straight to int.
                row["info"] = c.ComponentLength.ToString();
                dt.Rows.Add(row);
            }
            return dt;
        }

        public int GetD365DimValues(string dimensionID, int iSeg, string d365Company, SqlConnection connection)
        {
            int records = 0;
            string strCommand = "";
            if (iSeg == 1)
                strCommand = theODataServerName + "/4637b0ea-ec09-4fc1-b8c8-f5e338dc579a/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_EXPORT_TOKEN";
            else if (iSeg == 2)
                strCommand = theODataServerName + "/4db6a4ad-e16a-4d66-8a2c-13aac1a29005/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_EXPORT_TOKEN";
            else if (iSeg == 3)
                strCommand = theODataServerName + "/e8185301-2f26-49a5-9ba6-c4ca6e660252/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_EXPORT_TOKEN";
            else if (iSeg == 4)
                strCommand = theODataServerName + "/7c4ba6b8-a31e-4226-9c37-ca7037829dd9/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_EXPORT_TOKEN";

            IRestResponse response = ExecuteCommand(strCommand, connection);
            string command = response.Content.ToString();
            theReturnedJson = command;
            integrateCommand.Parameters["@integrate_step"].Value = iSeg;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            if (theReturnedJson.Length > 0)
                integrateCommand.ExecuteNonQuery();
            // Cleared after sending, so that a later step reading theReturnedJson does not pick
            // the body up again.
            theReturnedJson = "";
            return records;
        }

        /// <summary>
        /// Same company-code lookup as GetYears, followed by the string overload.
        /// </summary>
        public DataTable GetBooks(int iEntity, int iLink,SqlConnection connection)
        {
            string companyCodeQuery = "select @gl_company_code=company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand command = new SqlCommand(companyCodeQuery, connection);
            command.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            command.Parameters["@garviza_entity_id"].Value = iEntity;
            command.Parameters.Add("@link_seq", SqlDbType.Int);
            command.Parameters["@link_seq"].Value = iLink;
            command.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            command.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            command.CommandText = companyCodeQuery;
            command.CommandType = CommandType.Text;
            command.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            string companyCode = command.Parameters["@gl_company_code"].Value.ToString();
            return GetBooks(companyCode, connection);
        }

        /// <summary>
        /// Makes no request. It returns the two fixed books ACTUAL and BUDGET.ORIGINAL, which
        /// Integrate inserts into p_rpt.gl_books_staging before step 91.
        /// </summary>
        public DataTable GetBooks(string d365Company,SqlConnection connection)
        {
            DataTable books = new DataTable();
            books.TableName = "gl_items_list";
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "item";
            column.ReadOnly = false;
            column.Unique = false;
            books.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "info";
            column.ReadOnly = false;
            column.Unique = false;
            books.Columns.Add(column);
            DataRow row = books.NewRow();
            row["item"] = "ACTUAL";
            row["info"] = "ACTUAL";
            books.Rows.Add(row);
            row = books.NewRow();
            row["item"] = "BUDGET.ORIGINAL";
            row["info"] = "BUDGET.ORIGINAL";
            books.Rows.Add(row);
            return books;
        }

        /// <summary>
        /// Makes no request. It puts a fixed JSON list of six account types into theReturnedJson:
        /// codes 1 to 6, each with a description and a debit or credit normal balance. Integrate
        /// sends it as step 96 right after this call.
        /// </summary>
        public void GetAccountTypes(string companyName, SqlConnection connection)
        {
            string command = "[{\"acctType\": \"1\",\"description\": \"Asset\",\"normalBalance\": \"debit\"},{\"acctType\": \"2\",\"description\": \"Liability\",\"normalBalance\": \"credit\"},{\"acctType\": \"3\",\"description\": \"Equity\",\"normalBalance\": \"credit\"},{\"acctType\": \"4\",\"description\": \"Revenue\",\"normalBalance\": \"credit\"},{\"acctType\": \"5\",\"description\": \"Expense\",\"normalBalance\": \"debit\"},{\"acctType\": \"6\",\"description\": \"Transfer\",\"normalBalance\": \"debit\"}]";
            theReturnedJson = command;
        }

        /// <summary>
        /// Counts the matching values first, then reads them in pages of iThrottleLimit with OData
        /// $skip/$top and sends each page's "value" array as step 1. The returned records value
        /// stays 0.
        /// </summary>
        public int GetMainAccounts(string companyName, SqlConnection connection)
        {

            int records = 0;
            string strCommand = theODataServerName+"/CodePartValuesHandling.svc/Reference_AccountingCodePartValueLov";
            long result=0;
            string resourceName = strCommand;
            string filter = "$filter=CodePart eq 'A' and Company eq '" + companyName + "'";
            string apiUrl = resourceName + "/$count" + "?" + filter;
            IRestResponse countResponse = ExecuteCommand(apiUrl, connection);
            var count = countResponse.Content;
            // Removes control and format characters, such as a byte-order mark, so that the count
            // text can be parsed.
            count = Regex.Replace(count, @"\p{C}+", String.Empty);
            try
            {
                count.Trim();
                result = long.Parse(count);
            }
            catch (Exception ex)
            {
                var whyme = ex.Message;
                result = Convert.ToInt64(count);
            }
            // pages is the count divided by 20000, rounded up. Example: 45000 gives 2, and since 2
            // × 20000 = 40000 is below 45000 it becomes 3, read at $skip 0, 20000 and 40000. A
            // count of 20000 or less, zero included, gives one page.
            long pages = 1;
            if(result>iThrottleLimit)
            {
                pages = result / iThrottleLimit;
                if((pages*iThrottleLimit)<result)
                    pages++; 
            }
            for (int i=0;i<pages;i++)
            {
                
                apiUrl = resourceName + "?$skip=";
                int start = i * iThrottleLimit;
                apiUrl += start.ToString()+"&$top=" + iThrottleLimit.ToString()+"&"+filter;
                apiUrl += "&$select=Company,CodePart,CodePartValue,Description,AccntType";
                var response = ExecuteCommand(apiUrl, connection);
                var jobject = (JObject)JsonConvert.DeserializeObject(response.Content.ToString());
                string command = jobject["value"].ToString();
                theReturnedJson = command;
                integrateCommand.Parameters["@integrate_step"].Value = 1;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                if (theReturnedJson.Length > 0)
                    integrateCommand.ExecuteNonQuery();
                theReturnedJson = "";
            }
            return records;
        }

        /// <summary>
        /// Pivots dimension-set entries into one row per Dimension_Set_ID, with one string column
        /// per segment name from dtSegDef. A new row starts whenever the ID differs from the
        /// previous entry, so entries must arrive grouped by ID; an ID that comes back after
        /// another ID would clash with the primary key, and Rows.Add would throw a
        /// ConstraintException.
        /// </summary>
        public DataTable GetD365DimensionSets(string companyCode, DataTable dtSegDef, SqlConnection connection)
        {
            DataTable tableOut = new DataTable();
            tableOut.TableName = "dimension_sets";
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "Dimension_Set_ID";
            column.ReadOnly = false;
            column.Unique = false;
            tableOut.Columns.Add(column);
            DataColumn[] keys = new DataColumn[1];
            keys[0] = column;
            foreach (DataRow row in dtSegDef.Rows)
            {
                string strCol = ((DataRow)row)["item"].ToString();
                column = new DataColumn();
                column.DataType = Type.GetType("System.String");
                column.ColumnName = strCol;
                column.ReadOnly = false;
                column.Unique = false;
                tableOut.Columns.Add(column);
            }
            tableOut.PrimaryKey = keys;
            string strCommand = theODataServerName + "Company('" + companyCode + "')/DimensionSetEntries";
            IRestResponse response = ExecuteCommand(strCommand, connection);
            var jobject = (JObject)JsonConvert.DeserializeObject(response.Content.ToString());
            string command = jobject["value"].ToString();
            int iCurrentDimension_Set_ID = -1;
            int iLastDimension_Set_ID = -1;
            DataRow rowNow = null;
            foreach (JToken prop in JArray.Parse(command.ToString()).Children())
            {
                JObject entity = (JObject)prop;
                JsonSerializer serializer = new JsonSerializer();
                ColleagueEthosDimensionSet Att = JsonConvert.DeserializeObject<ColleagueEthosDimensionSet>(entity.ToString());
                iCurrentDimension_Set_ID = Att.Dimension_Set_ID;
                if (iCurrentDimension_Set_ID != iLastDimension_Set_ID)
                {
                    rowNow = tableOut.NewRow();
                    rowNow["Dimension_Set_ID"] = iCurrentDimension_Set_ID;
                    foreach (DataRow row in dtSegDef.Rows)
                    {
                        string strCol = ((DataRow)row)["item"].ToString();
                        // Every segment column starts as an empty string, so a set that lacks a
                        // dimension holds "" rather than DBNull.
                        rowNow[strCol] = "";
                    }
                    tableOut.Rows.Add(rowNow);
                    iLastDimension_Set_ID = iCurrentDimension_Set_ID;
                }
                if (iLastDimension_Set_ID != -1)
                {
                    foreach (DataRow row in dtSegDef.Rows)
                    {
                        string strCol = ((DataRow)row)["item"].ToString();
                        // Exact, case-sensitive match against the segment names, which
                        // GetSegmentDef upper-cases; entries whose Dimension_Code matches no
                        // column are dropped.
                        if (strCol.CompareTo(Att.Dimension_Code) == 0)
                        {
                            rowNow[strCol] = Att.Dimension_Value_Code;
                            break;
                        }
                    }
                }
            }
            return tableOut;
        }

        /// <summary>
        /// Sends a GET to the full URL with a freshly built authorized request. While the answer is
        /// 429, it logs a throttling event, waits the number of seconds in Retry-After and asks
        /// again with a new request, with no limit on tries; any other status goes back to the
        /// caller. Each attempt goes through GetRequestAuthBasic, so each one first posts for a new
        /// token.
        /// </summary>
        public IRestResponse ExecuteCommand(string strCommand, SqlConnection connection)
        {
            var client = new RestClient(strCommand);
            client.Timeout = -1;
            IRestResponse response = client.Execute(GetRequestAuthBasic());
            while (response.StatusCode == (System.Net.HttpStatusCode)429)
            {
                var time = response.Headers.Where(x => x.Name == "Retry-After").Select(x => x.Value).FirstOrDefault().ToString();
                // The first Retry-After value is read as a whole number of seconds, whatever the
                // variable name says: "30" sleeps 30 seconds.
                Int32 unixTimestamp = Int32.Parse(time);
                SqlDataAdapter adapter2 = new SqlDataAdapter();
                // The throttling event is written with the entity and user ids that Integrate set,
                // and with the full URL as command_string.
                SqlCommand command2 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                string theerror = "Ethos Throttling Pause - Retry-After: " + time;
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command2.Parameters["@entity_id"].Value = iGarvizaEntity;
                command2.Parameters["@user_id"].Value = iGarvizaUser;
                command2.Parameters["@command_string"].Value = new SqlString(strCommand);
                command2.Parameters["@error_string"].Value = new SqlString(theerror);
                command2.Parameters["@feature"].Value = "Ethos";
                adapter2.InsertCommand = command2;
                adapter2.InsertCommand.Connection = connection;
                if ((adapter2.InsertCommand.Connection.State != System.Data.ConnectionState.Open))
                {
                    adapter2.InsertCommand.Connection.Open();
                }
                adapter2.InsertCommand.ExecuteNonQuery();
                // This closes the caller's connection, which is why callers check the state and
                // reopen it before their next execute.
                adapter2.InsertCommand.Connection.Close();
                Thread.Sleep(TimeSpan.FromSeconds(unixTimestamp));
                response = client.Execute(GetRequestAuthBasic());
            }
            return response;
        }

        /// <summary>
        /// Pages through api/financial-document-types with the same page-size fallback as
        /// GetD365Calendar2 and sends each page as step 82, stopping at the first "[]" body.
        /// </summary>
        public void GetDocumentTypes(string companyCode, SqlConnection connection)
        {
            string strCommand = theODataServerName + "api/financial-document-types";
            int iStart = 0;
            int iMax = 200;
            int iLimit = iMax;
            while (true)
            {
                bool bOffSet = false;
                string newCommand = strCommand + "?offset=" + iStart.ToString() + "&limit=" + iLimit.ToString();
                IRestResponse response = ExecuteCommand(newCommand, connection);
                while (response.StatusCode != HttpStatusCode.OK)
                {
                    if ((response.StatusCode == HttpStatusCode.BadRequest))
                    {
                        if (iLimit == 1)
                        {
                            // increment past bad record
                            iStart += 1;
                            bOffSet = true;
                            iLimit = iMax;
                            break;
                        }
                        iLimit = iLimit / 2;
                        newCommand = strCommand + "?offset=" + iStart.ToString() + "&limit=" + iLimit.ToString();
                        response = ExecuteCommand(newCommand, connection);
                    }
                    else
                    {
                        ThrowIfFailed(response, false);
                        Thread.Sleep(TimeSpan.FromSeconds(10));
                        response = ExecuteCommand(newCommand, connection);
                    }
                }
                if (bOffSet == false)
                {
                    string command = response.Content.ToString();
                    if (command.CompareTo("[]") == 0)
                    {
                        theReturnedJson = "";
                        break;
                    }
                    iStart += iLimit;
                    theReturnedJson = command;
                    integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepDocumentTypes;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads all ledger activity for one fiscal year with eight parallel workers. It first
        /// looks up the year's uid in p_rpt.gl_year_staging for the entity and year. Each worker
        /// then pages with its own SqlConnection and sends each good page through ProcessJsonBatch
        /// as step 985. Any exception, including the AggregateException from Parallel.For, is
        /// logged to events and rethrown, and Integrate does not catch it.
        /// </summary>
        public void GetTransactionsMulti(string companyCode, DataTable dtSegDef,
                        string year, DateTime last_run, int iRefresh, bool bClosing, string strIntegrationCode
                        , string updSegLabels, int iNatSeg, int iCompany, int iLink,SqlConnection connection)
        {
            
            // Number of parallel workers; together with batch it sets the stride that each worker
            // jumps by.
            int workers = 8; // tune: 4–16
            string strCommand = "";
            string yearGuid = "";
            try 
            {
                strCommand = "select @yearguid=uid from p_rpt.gl_year_staging where entity_id=@entity_id and fiscal_year=@year";
                SqlDataAdapter adapter = new SqlDataAdapter();
                SqlCommand command = new SqlCommand(strCommand, connection);
                command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@year", System.Data.SqlDbType.Int);
                command.Parameters.Add("@yearguid", System.Data.SqlDbType.UniqueIdentifier);
                command.Parameters["@yearguid"].Direction = ParameterDirection.Output;
                command.Parameters["@entity_id"].Value = iGarvizaEntity;
                command.Parameters["@year"].Value = int.Parse(year);
                adapter.SelectCommand = command;
                adapter.SelectCommand.Connection = connection;
                if (adapter.SelectCommand.Connection.State != ConnectionState.Open)
                {
                    adapter.SelectCommand.Connection.Open();
                }
                adapter.SelectCommand.ExecuteNonQuery();
                yearGuid = command.Parameters["@yearguid"].Value.ToString();
                // The shared connection is closed before the workers start. They never use it:
                // each opens its own connection from the same connection string.
                adapter.SelectCommand.Connection.Close();
                // Parallel.For returns only after every worker has returned; if a worker throws,
                // the error comes out as an AggregateException once the running workers have
                // finished.
                Parallel.For(0, workers, workerId =>
                {
                    const int batch = 100; // tune per API limits
                    // Workers interleave pages. With 8 workers and pages of 100 the stride is 800,
                    // so worker 0 reads offsets 0, 800, 1600 and so on, while worker 3 reads 300,
                    // 1100, 1900. Each worker stops at its own first empty page.
                    int stride = workers * batch;
                    int offset = workerId * batch;
                    SafeLog.Log($"Worker {workerId} starting at offset {offset}");
                    using (var conn = new SqlConnection(connection.ConnectionString))
                    {
                        // Each worker opens its own connection, because one SqlConnection cannot
                        // serve commands from several threads at once.
                        conn.Open();
                        while (true)
                        {
                            var records = GetTransactionsThreads(yearGuid, offset, batch, strIntegrationCode, iRefresh, year, updSegLabels, iNatSeg, iCompany, iLink, conn);
                            // After a successful page, FetchPageSafe returns the page limit rather
                            // than the row count. A short last page of 37 rows therefore still
                            // counts as 100, and the worker asks once more before it sees "[]".
                            if (records == 0)
                            {
                                SafeLog.Log($"Worker {workerId} finished at offset {offset}");
                                break;
                            }
                            SafeLog.Log($"Worker {workerId} processed offset {offset} (records: {records})");
                            offset += stride;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // command_string gets the year-lookup SQL text held in strCommand.
                SqlDataAdapter adapter = new SqlDataAdapter();
                string theerrorstring = "status: " + ex.Message;
                string strTemp2 = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand command2 = new SqlCommand(strTemp2, connection);
                command2.Parameters.Add("@entity_id", SqlDbType.Int);
                command2.Parameters.Add("@user_id", SqlDbType.Int);
                command2.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                command2.Parameters["@entity_id"].Value = iGarvizaEntity;
                command2.Parameters["@user_id"].Value = iGarvizaUser;
                command2.Parameters["@command_string"].Value = new SqlString(strCommand);
                command2.Parameters["@error_string"].Value = new SqlString(theerrorstring);
                command2.Parameters["@feature"].Value = "VelvaVanEthos";
                adapter.InsertCommand = command2;
                adapter.InsertCommand.Connection = connection;
                if ((adapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open))
                {
                    adapter.InsertCommand.Connection.Open();
                }
                adapter.InsertCommand.ExecuteNonQuery();
                adapter.InsertCommand.Connection.Close();
                // Rethrows after logging, so Integrate stops and no later year or posting step
                // runs.
                throw;

            }
        }

        
        /// <summary>
        /// Builds the ledger-activities URL filtered by the fiscal-year uid and hands FetchPageSafe
        /// a callback that writes each good JSON body through ProcessJsonBatch on this worker's
        /// connection. The fiscalYear filter is already the first query parameter, so FetchPageSafe
        /// appends offset and limit with "&amp;".
        /// </summary>
        public int GetTransactionsThreads(string yearGuid, int offset, int pageSize, string strIntegrationCode, int iRefresh, string year, string updSegLabels, int iNatSeg, int iCompany, int iLink, SqlConnection connection)
        {
            string strCommand = "";
                strCommand = theODataServerName + "api/ledger-activities?fiscalYear={\"fiscalYear\":{\"id\":\"" + yearGuid + "\"}}";
                Action<string> jsonProcessor =
            json => {
                SafeLog.Log($"SQL WRITE: offset={offset}");
                ProcessJsonBatch(json, strIntegrationCode, iRefresh, year, updSegLabels, iNatSeg, iCompany, iLink, connection);
            };
                return FetchPageSafe(strCommand, offset, pageSize, connection, jsonProcessor);
        }

        /// <summary>
        /// Fetches one page and returns how many records it counts as handled. A 200 page is
        /// processed whole. For a 400 page, the method searches for the first bad record and skips
        /// it, then fetches and processes the records before and after it separately; if the part
        /// after it still fails, a recursive call handles that part. Only 200 and 400 answers reach
        /// this method, since ExecuteWithBackoff throws on any other final answer.
        /// </summary>
        private int FetchPageSafe( string baseLink, int offset, int limit, SqlConnection conn, Action<string> processJson)
    {
            SafeLog.Log($"FETCH: offset={offset}, limit={limit}");
            string url = $"{baseLink}&offset={offset}&limit={limit}";
            var response = ExecuteWithBackoff(url, conn);
            string result = response.Content ?? "";
            // An empty body or "[]" counts as the end of data before the status is checked, and
            // returns 0 so that the worker stops.
            if (result == "[]" || result.Length == 0) return 0;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                processJson(result);
                // Returns the requested limit, not the number of rows the page held.
                return limit; // Success
            }
            // Error? Binary Search for bad record
            int low = offset;
            // Search bounds: the records before low lie in slices that answered 200, and [low,
            // high) holds a bad record, since the whole page answered 400. Each round tests the
            // slice [low, mid): 200 moves low to mid, and 400 moves high to mid. When high − low
            // is 1, low is the first bad record.
            int high = offset + limit;
            // Caps the search at 20 rounds. A page of 100 needs at most 7 halvings, so the cap
            // only comes into play for far larger limits.
            int guard = 0;
            while (high - low > 1)
            {
                guard++;
                if (guard > 20) { 
                    SafeLog.Log($"Binary search safety break at offset {offset} (range {low}-{high})");
                    break; }
                // Worked example with offset 0, limit 100 and a bad record at 37: [0,50) gives
                // 400, so high = 50; [0,25) gives 200, so low = 25; [25,37) gives 200, so low =
                // 37; [37,43), [37,40) and [37,38) give 400, which ends the search with low 37 and
                // high 38.
                int mid = low + (high - low) / 2;
                int rangeToTest = mid - low;
                if (rangeToTest <= 0) { low = mid; continue; }
                string sliceUrl = $"{baseLink}&offset={low}&limit={rangeToTest}";
                int status = (int)ExecuteWithBackoff(sliceUrl, conn).StatusCode;
                if (status == 200) low = mid;
                else if (status == 400) high = mid;
                else { Thread.Sleep(500); low = mid; } // Network glitch: skip to be safe
            }
            SafeLog.Log($"Skipping corrupt record at offset {low}");
            // Fetch previous part before the error point
            int saved = 0;
            // In the example, the records before the bad one are fetched with offset 0 and limit
            // 37, and the rest with offset 38 and limit 62, so saved becomes 99.
            int len1 = low - offset;
            if (len1 > 0)
            {
                string u1 = $"{baseLink}&offset={offset}&limit={len1}";
                var r1 = ExecuteWithBackoff(u1, conn);
                if (r1.StatusCode == HttpStatusCode.OK)
                {
                    processJson(r1.Content);
                    saved += len1;
                }
            }
            // Fetch next part after the error point
            int nextOffset = low + 1;
            int lenRemainder = (offset + limit) - nextOffset;
            if (lenRemainder > 0)
            {
                string u2 = $"{baseLink}&offset={nextOffset}&limit={lenRemainder}";
                var r2 = ExecuteWithBackoff(u2, conn);
                if (r2.StatusCode == HttpStatusCode.OK)
                {
                    processJson(r2.Content);
                    saved += lenRemainder;
                }
                else
                {
                    // A remainder that still fails goes through the same search, so several bad
                    // records in one page are each skipped in turn.
                    saved += FetchPageSafe(baseLink, nextOffset, lenRemainder, conn, processJson);
                }
            }
            return saved;
        }
        /// <summary>
        /// Retries until the API answers 200 or 400. The pause doubles from 500 ms up to a cap of 8
        /// s: 500, 1000, 2000, 4000, 8000, 8000… Any other 4xx status throws at once, and any other
        /// status throws when it is still the answer after 20 tries.
        /// </summary>
        private IRestResponse ExecuteWithBackoff(string url, SqlConnection conn)
        {
            int delay = 500;
            int tries = 1;
            var r = ExecuteCommand(url, conn);
            while (r.StatusCode != HttpStatusCode.OK && r.StatusCode != HttpStatusCode.BadRequest)
            {
                // ThrowIfFailed throws on the 20th failing answer, before a 20th pause. The 19
                // pauses before it add up to 500 + 1000 + 2000 + 4000 + 15 × 8000 = 127,500 ms.
                ThrowIfFailed(r, tries == 20);
                Thread.Sleep(delay);
                delay = Math.Min(delay * 2, 8000);
                r = ExecuteCommand(url, conn);
                tries++;
            }
            return r;
        }

        /// <summary>
        /// Throws for a 4xx answer, which asking again will not change, and for any answer on the
        /// last try.
        /// </summary>
        private static void ThrowIfFailed(IRestResponse response, bool lastTry)
        {
            // Status 429 falls in the 4xx range but never gets here, because ExecuteCommand keeps
            // retrying it itself. A 404 therefore throws at once, while a 503 throws only when
            // lastTry is true; with lastTry false, as in the paging loops, a 5xx never throws.
            if (lastTry || ((int)response.StatusCode >= 400 && (int)response.StatusCode < 500))
                throw new Exception("Ethos request failed with status " + response.StatusCode.ToString());
        }

        private void ProcessJsonBatch(string json, string strIntegrationCode, int iRefresh, string year, string updSegLabels, int iNatSeg, int iCompany, int iLink, SqlConnection connection)
        {

            // Empty and "[]" bodies are ignored, which covers a remainder fetch in FetchPageSafe
            // that runs past the last record and still answers 200.
            if (string.IsNullOrEmpty(json) || json == "[]") return;
            using (var cmd = new SqlCommand("p_rpt.gl_integration_VelvavanEthos", connection))
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int).Value = iGarvizaEntity;
                cmd.Parameters.Add("@integrate_step", SqlDbType.SmallInt).Value = 985;
                // Same mapping as Integrate: "0" sends 0, and any other text sends 1.
                cmd.Parameters.Add("@seglabels", SqlDbType.SmallInt).Value = (updSegLabels == "0") ? 0 : 1;
                cmd.Parameters.Add("@user_id", SqlDbType.Int).Value = iGarvizaUser;
                cmd.Parameters.Add("@nat_seg", SqlDbType.Int).Value = iNatSeg;
                cmd.Parameters.Add("@year", SqlDbType.NVarChar, 6).Value = year;
                cmd.Parameters.Add("@company_item", SqlDbType.Int).Value = iCompany;
                cmd.Parameters.Add("@link", SqlDbType.Int).Value = iLink;
                cmd.Parameters.Add("@integration_code", SqlDbType.NVarChar, 10).Value = strIntegrationCode;
                cmd.Parameters.Add("@refresh", SqlDbType.SmallInt).Value = iRefresh;
                cmd.Parameters.Add("@json", SqlDbType.NVarChar, -1).Value = json;
                // A 429 pause in ExecuteCommand closes this worker's connection, so it is reopened
                // here when needed.
                if (connection.State == ConnectionState.Closed) connection.Open();
                var sw = Stopwatch.StartNew();
                cmd.ExecuteNonQuery();
                sw.Stop();
                // Batches that take longer than 500 ms are reported through SafeLog.
                if (sw.ElapsedMilliseconds > 500) SafeLog.Log($"SQL SLOW: {sw.ElapsedMilliseconds}ms for batch");
            }
        }


        /// <summary>
        /// Static, so one set of fields is shared by every instance and every worker thread.
        /// Integrate calls Start and Stop around a run, and the transaction workers call Log.
        /// </summary>
        public static class SafeLog
        {
            private static readonly object _lock = new object();
            private static readonly ConcurrentQueue<string> _queue = new ConcurrentQueue<string>();
            private static readonly AutoResetEvent _signal = new AutoResetEvent(false);
            private static volatile bool _running = false;
            private static long _lastLogTicks = 0;
            /// <summary>
            /// One millisecond expressed in ticks, which is 10,000 ticks.
            /// </summary>
            private static readonly long _minIntervalTicks = TimeSpan.FromMilliseconds(1).Ticks;
            public static void Start(string filePath)
            {
            }

            public static void Stop()
            {
            }
            public static void Log(string msg)
            {


            }
        }
        /// <summary>
        /// Single-threaded counterpart of GetTransactionsMulti. It looks up the same year uid, then
        /// pages ledger-activities with a starting page size of 100 and the fallback described in
        /// GetD365Calendar2, and sends each page as step 985 through the shared integrateCommand.
        /// Errors are logged to events with feature D365 and are not rethrown, so the caller
        /// carries on.
        /// </summary>
        public void GetTransactions1(string companyCode, DataTable dtSegDef,
                        string year, DateTime last_run, int iRefresh, bool bClosing,SqlConnection connection)
        {
            string baseURL = theODataServerName + "api/ledger-activities";
            string strCommand = "";
            string strError = "";
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter();
                string yearGuid = "";
                string strTemp = "select @yearguid=uid from p_rpt.gl_year_staging where entity_id=@entity_id and fiscal_year=@year";
                SqlCommand command = new SqlCommand(strTemp, connection);
                command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command.Parameters.Add("@year", System.Data.SqlDbType.Int);
                command.Parameters.Add("@yearguid", System.Data.SqlDbType.UniqueIdentifier);
                command.Parameters["@yearguid"].Direction = ParameterDirection.Output;
                command.Parameters["@entity_id"].Value = iGarvizaEntity;
                command.Parameters["@year"].Value = int.Parse(year);
                adapter.SelectCommand = command;
                adapter.SelectCommand.Connection = connection;
                if (adapter.SelectCommand.Connection.State != ConnectionState.Open)
                {
                    adapter.SelectCommand.Connection.Open();
                }
                adapter.SelectCommand.ExecuteNonQuery();
                yearGuid = command.Parameters["@yearguid"].Value.ToString();
                adapter.SelectCommand.Connection.Close();
                strCommand = baseURL + "?fiscalYear={\"fiscalYear\":{\"id\":\"" + yearGuid + "\"}}";
                int iStart = 0;
                int iMax = 100;
                int iLimit = iMax;
                while (true)
                {
                    bool bOffSet = false;
                    // strCommand already carries "?fiscalYear=", so offset and limit are joined
                    // with "&". Starting from 100, the halving runs 100, 50, 25, 12, 6, 3, 1.
                    string newCommand = strCommand + "&offset=" + iStart.ToString() + "&limit=" + iLimit.ToString();
                    IRestResponse response = ExecuteCommand(newCommand, connection);
                    while (response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        if ((response.StatusCode == System.Net.HttpStatusCode.BadRequest))
                        {
                            if (iLimit == 1)
                            {
                                // increment past bad record
                                iStart += 1;
                                bOffSet = true;
                                iLimit = iMax;
                                break;
                            }
                            iLimit = iLimit / 2;
                            newCommand = strCommand + "&offset=" + iStart.ToString() + "&limit=" + iLimit.ToString();
                            response = ExecuteCommand(newCommand, connection);
                        }
                        else
                        {
                            ThrowIfFailed(response, false);
                            Thread.Sleep(TimeSpan.FromSeconds(10));
                            response = ExecuteCommand(newCommand, connection);
                        }
                    }
                    if (bOffSet == false)
                    {
                        string content = response.Content.ToString();
                        if (content.CompareTo("[]") == 0)
                        {
                            theReturnedJson = "";
                            break;
                        }
                        iStart += iLimit;
                        theReturnedJson = content;
                        // Step 985, the same code ProcessJsonBatch sends, but here it goes through
                        // the shared command and connection.
                        integrateCommand.Parameters["@integrate_step"].Value = 985;
                        integrateCommand.Parameters["@json"].Value = theReturnedJson;
                        if (connection.State == ConnectionState.Closed)
                        {
                            connection.Open();
                        }
                        if (theReturnedJson.Length > 0)
                            integrateCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                SqlDataAdapter adapter2 = new SqlDataAdapter();
                string theerrorstring = "status: " + strError + " " + ex.Message;
                string strTemp2 = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand command2 = new SqlCommand(strTemp2, connection);
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command2.Parameters["@entity_id"].Value = iGarvizaEntity;
                command2.Parameters["@user_id"].Value = iGarvizaUser;
                command2.Parameters["@command_string"].Value = new SqlString(strCommand);
                command2.Parameters["@error_string"].Value = new SqlString(theerrorstring);
                command2.Parameters["@feature"].Value = "D365";
                adapter2.InsertCommand = command2;
                adapter2.InsertCommand.Connection = connection;
                if ((adapter2.InsertCommand.Connection.State != System.Data.ConnectionState.Open))
                {
                    adapter2.InsertCommand.Connection.Open();
                }
                adapter2.InsertCommand.ExecuteNonQuery();
                adapter2.InsertCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Reads one export filtered by the year and sends the body as step 991. A non-200 answer
        /// is logged to events with its status and error message, and nothing is sent; an exception
        /// is logged with feature D365 and swallowed.
        /// </summary>
        public void GetPeriodBalances(string companyCode, DataTable dtSegDef,
                string year, DateTime last_run, int iRefresh, bool bClosing,SqlConnection connection)
        {
            string strCommand = "";
            string strError = "";
            try
            {
                strCommand = this.theODataServerName + "/da2ade38-6a3e-4883-ab0b-2d996270856d/export/json?timezone=America%2FNew_York&applyFormatting=true&q=year='" + year + "'&token=YOUR_EXPORT_TOKEN";
                IRestResponse response = ExecuteCommand(strCommand, connection);
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    strError = response.StatusCode.ToString();
                    string theerrorlog = response.ErrorMessage.ToString();
                    string theerrorstring = "status: " + strError + " " + theerrorlog;
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    string strTemp = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                    SqlCommand command = new SqlCommand(strTemp, connection);
                    command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                    command.Parameters["@entity_id"].Value = iGarvizaEntity;
                    command.Parameters["@user_id"].Value = iGarvizaUser;
                    command.Parameters["@command_string"].Value = new SqlString(strCommand);
                    command.Parameters["@error_string"].Value = new SqlString(theerrorstring);
                    command.Parameters["@feature"].Value = "D365";
                    adapter.InsertCommand = command;
                    adapter.InsertCommand.Connection = connection;
                    if ((adapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open))
                    {
                        adapter.InsertCommand.Connection.Open();
                    }
                    adapter.InsertCommand.ExecuteNonQuery();
                    adapter.InsertCommand.Connection.Close();
                }
                else
                {
                    string command = response.Content.ToString();
                    theReturnedJson = command;
                    integrateCommand.Parameters["@integrate_step"].Value = 991;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SqlDataAdapter adapter2 = new SqlDataAdapter();
                string theerrorstring = "status: " + strError + " " + ex.Message;
                string strTemp2 = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand command2 = new SqlCommand(strTemp2, connection);
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command2.Parameters["@entity_id"].Value = iGarvizaEntity;
                command2.Parameters["@user_id"].Value = iGarvizaUser;
                command2.Parameters["@command_string"].Value = new SqlString(strCommand);
                command2.Parameters["@error_string"].Value = new SqlString(theerrorstring);
                command2.Parameters["@feature"].Value = "D365";
                adapter2.InsertCommand = command2;
                adapter2.InsertCommand.Connection = connection;
                if ((adapter2.InsertCommand.Connection.State != System.Data.ConnectionState.Open))
                {
                    adapter2.InsertCommand.Connection.Open();
                }
                adapter2.InsertCommand.ExecuteNonQuery();
                adapter2.InsertCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Same shape as GetPeriodBalances, but with a different export filtered on fiscalYear; it
        /// sends the body as step 992.
        /// </summary>
        public void GetPeriodBeginningBalances(string companyCode, DataTable dtSegDef,
                        string year, DateTime last_run, int iRefresh, bool bClosing,SqlConnection connection)
        {
            string strCommand = "";
            string strError = "";
            try
            {
                strCommand = this.theODataServerName + "/0f3b013d-e9ba-4c02-b5f8-9558bfcc608f/export/json?timezone=America%2FNew_York&applyFormatting=true&q=fiscalYear='" + year + "'&token=YOUR_EXPORT_TOKEN";
                IRestResponse response = ExecuteCommand(strCommand, connection);
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    strError = response.StatusCode.ToString();
                    string theerrorlog = response.ErrorMessage.ToString();
                    string theerrorstring = "status: " + strError + " " + theerrorlog;
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    string strTemp = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                    SqlCommand command = new SqlCommand(strTemp, connection);
                    command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                    command.Parameters["@entity_id"].Value = iGarvizaEntity;
                    command.Parameters["@user_id"].Value = iGarvizaUser;
                    command.Parameters["@command_string"].Value = new SqlString(strCommand);
                    command.Parameters["@error_string"].Value = new SqlString(theerrorstring);
                    command.Parameters["@feature"].Value = "D365";
                    adapter.InsertCommand = command;
                    adapter.InsertCommand.Connection = connection;
                    if ((adapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open))
                    {
                        adapter.InsertCommand.Connection.Open();
                    }
                    adapter.InsertCommand.ExecuteNonQuery();
                    adapter.InsertCommand.Connection.Close();
                }
                else
                {
                    string command = response.Content.ToString();
                    theReturnedJson = command;
                    integrateCommand.Parameters["@integrate_step"].Value = 992;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SqlDataAdapter adapter2 = new SqlDataAdapter();
                string theerrorstring = "status: " + strError + " " + ex.Message;
                string strTemp2 = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand command2 = new SqlCommand(strTemp2, connection);
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command2.Parameters["@entity_id"].Value = iGarvizaEntity;
                command2.Parameters["@user_id"].Value = iGarvizaUser;
                command2.Parameters["@command_string"].Value = new SqlString(strCommand);
                command2.Parameters["@error_string"].Value = new SqlString(theerrorstring);
                command2.Parameters["@feature"].Value = "D365";
                adapter2.InsertCommand = command2;
                adapter2.InsertCommand.Connection = connection;
                if ((adapter2.InsertCommand.Connection.State != System.Data.ConnectionState.Open))
                {
                    adapter2.InsertCommand.Connection.Open();
                }
                adapter2.InsertCommand.ExecuteNonQuery();
                adapter2.InsertCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Same shape as GetPeriodBalances, but with a different export filtered on fiscalYear; it
        /// sends the body as step 993.
        /// </summary>
        public void GetBudgets(string companyCode, DataTable dtSegDef,
                string year, DateTime last_run, int iRefresh, bool bClosing,SqlConnection connection)
        {
            string strCommand = "";
            string strError = "";
            try
            {
                strCommand = this.theODataServerName + "/021b4d94-f867-400a-83c6-0db97b55a914/export/json?timezone=America%2FNew_York&applyFormatting=true&q=fiscalYear='" + year + "'&token=YOUR_EXPORT_TOKEN";
                IRestResponse response = ExecuteCommand(strCommand, connection);
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    strError = response.StatusCode.ToString();
                    string theerrorlog = response.ErrorMessage.ToString();
                    string theerrorstring = "status: " + strError + " " + theerrorlog;
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    string strTemp = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                    SqlCommand command = new SqlCommand(strTemp, connection);
                    command.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    command.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                    command.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                    command.Parameters["@entity_id"].Value = iGarvizaEntity;
                    command.Parameters["@user_id"].Value = iGarvizaUser;
                    command.Parameters["@command_string"].Value = new SqlString(strCommand);
                    command.Parameters["@error_string"].Value = new SqlString(theerrorstring);
                    command.Parameters["@feature"].Value = "D365";
                    adapter.InsertCommand = command;
                    adapter.InsertCommand.Connection = connection;
                    if ((adapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open))
                    {
                        adapter.InsertCommand.Connection.Open();
                    }
                    adapter.InsertCommand.ExecuteNonQuery();
                    adapter.InsertCommand.Connection.Close();
                }
                else
                {
                    string command = response.Content.ToString();
                    theReturnedJson = command;
                    integrateCommand.Parameters["@integrate_step"].Value = 993;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SqlDataAdapter adapter2 = new SqlDataAdapter();
                string theerrorstring = "status: " + strError + " " + ex.Message;
                string strTemp2 = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand command2 = new SqlCommand(strTemp2, connection);
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                command2.Parameters["@entity_id"].Value = iGarvizaEntity;
                command2.Parameters["@user_id"].Value = iGarvizaUser;
                command2.Parameters["@command_string"].Value = new SqlString(strCommand);
                command2.Parameters["@error_string"].Value = new SqlString(theerrorstring);
                command2.Parameters["@feature"].Value = "D365";
                adapter2.InsertCommand = command2;
                adapter2.InsertCommand.Connection = connection;
                if ((adapter2.InsertCommand.Connection.State != System.Data.ConnectionState.Open))
                {
                    adapter2.InsertCommand.Connection.Open();
                }
                adapter2.InsertCommand.ExecuteNonQuery();
                adapter2.InsertCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Runs one whole integration for an entity and link. It reads the company code,
        /// integration tag and last-run time, stamps the link's run times and builds
        /// integrateCommand, then sends the staging steps in order. After that it loops over each
        /// year in strYear for transactions and posting. Errors from the Fill calls and the posting
        /// procedures are swallowed and turned into result codes, while errors thrown by the fetch
        /// methods it calls end the run. The return value is the mapped result of the last
        /// GLTransactionPost call.
        /// </summary>
        public int Integrate(DataRow theRow, int iUser, int iEntity, int iLink, string strYear, int iRefresh, SqlConnection connection)
        {
            int result = IntegrationOK;
            this.iGarvizaEntity = iEntity;
            this.iGarvizaUser = iUser;
            string[] years;
            // strYear is a comma-separated list of years; each entry gets its own transaction and
            // posting pass, in list order.
            years = strYear.Split(',');
            // The company item comes from the options row's default_item column and is sent as
            // @company_item in every step.
            int iCompany = int.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());
            SqlDataAdapter adapter = new SqlDataAdapter();
            string strTemp = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand command = new SqlCommand(strTemp, connection);
            command.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command.Parameters["@garviza_entity_id"].Value = iEntity;
            command.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            command.Parameters["@return_val"].Direction = ParameterDirection.Output;
            command.CommandText = strTemp;
            command.CommandType = CommandType.Text;
            command.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            result = (int)command.Parameters["@return_val"].Value;
            if (result == -1)
                return IntegrationError;
            SafeLog.Start("c:\\test\\log.txt");
            // last_run comes from gl_last_run, else last_run, else one day before now. It is moved
            // from server time to UTC by the whole-hour gap between getdate and getutcdate, then
            // two minutes are taken off. Example: on a server five hours behind UTC, a gl_last_run
            // of 10:00 gives 14:58.
            command.CommandText = strTemp = "select @gl_company_code=l.company_code,@integration_code=proc_integration_tag,@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate())))))) from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            // The new parameters join the ones already on this command, and the same command is
            // reused for the later settings and segment queries, so @garviza_entity_id, @link_seq
            // and @return_val stay bound throughout.
            command.Parameters.Add("@link_seq", SqlDbType.Int);
            command.Parameters["@link_seq"].Value = iLink;
            command.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            command.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            command.Parameters.Add("@integration_code", SqlDbType.NVarChar, 10);
            command.Parameters["@integration_code"].Direction = ParameterDirection.Output;
            command.Parameters.Add("@last_run_date", SqlDbType.DateTime);
            command.Parameters["@last_run_date"].Direction = ParameterDirection.Output;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            string d365Company = command.Parameters["@gl_company_code"].Value.ToString();
            string strIntCode = command.Parameters["@integration_code"].Value.ToString();
            DateTime last_run = (DateTime)command.Parameters["@last_run_date"].Value;
            last_run.AddMinutes(-1);
            // Setting -9995 is written as 1 further down once the main company's segments have
            // been set up. If no row matches, @return_val comes back DBNull, whose text is empty,
            // hence the fallback to "0".
            command.CommandText = strTemp = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            string objectsubsegnum = command.Parameters["@return_val"].Value.ToString();
            if (objectsubsegnum.Length == 0)
                objectsubsegnum = "0";
            // The link's last_run is stamped with the current time before any data is fetched.
            strTemp = "update entity_gl_link set last_run = GETDATE()";
            strTemp += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            command.CommandText = strTemp;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            // With iRefresh 0, gl_last_run is copied from the last_run value just stamped.
            // Otherwise strTemp still holds the last_run update, which simply runs a second time.
            if (iRefresh == 0)
            {
                strTemp = "update entity_gl_link set gl_last_run = last_run";
                strTemp += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            }
            command.CommandText = strTemp;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            // Setting -9990 decides @seglabels: "0", which includes the missing-row case, sends 0,
            // and any other value sends 1.
            command.CommandText = strTemp = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            string segLabels = command.Parameters["@return_val"].Value.ToString();
            if (segLabels.Length == 0)
                segLabels = "0";
            // A single command object is shared for every staging step. Each step changes only
            // @integrate_step and @json, so the other parameters keep whatever was set last. This
            // includes @year, which holds the whole list until the first year's transaction steps
            // set it to one year.
            strTemp = "p_rpt.gl_integration_VelvavanEthos";
            integrateCommand = new SqlCommand(strTemp,connection);
            integrateCommand.CommandTimeout = 0;
            integrateCommand.CommandType = CommandType.StoredProcedure;
            integrateCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            integrateCommand.Parameters.Add("@integrate_step", SqlDbType.SmallInt);
            integrateCommand.Parameters.Add("@seglabels", SqlDbType.SmallInt);
            integrateCommand.Parameters.Add("@user_id", SqlDbType.Int);
            integrateCommand.Parameters.Add("@nat_seg", SqlDbType.Int);
            integrateCommand.Parameters.Add("@year", SqlDbType.NVarChar, 6);
            integrateCommand.Parameters.Add("@company_item", SqlDbType.Int);
            integrateCommand.Parameters.Add("@link", SqlDbType.Int);
            integrateCommand.Parameters.Add("@integration_code", SqlDbType.NVarChar, 10);
            integrateCommand.Parameters["@integration_code"].Value = strIntCode;
            integrateCommand.Parameters.Add("@refresh", SqlDbType.SmallInt);
            integrateCommand.Parameters["@refresh"].Value = iRefresh;
            integrateCommand.Parameters.Add("@json", SqlDbType.NVarChar, -1);
            integrateCommand.Parameters["@json"].Value = "";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            // Step -99 goes first, with @json empty and @nat_seg set to 1 until the natural
            // segment is known.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            if (segLabels.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = 1;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iCompany;
            integrateCommand.Parameters["@link"].Value = iLink;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();
            //get segment defs
            DataTable dtSegDef = GetSegmentDef(d365Company,connection);
            // Finds the natural segment as the 1-based position of the component named OBJECT.
            // Example: FUND, OBJECT, UNIT gives 2. With no OBJECT it stays 1, and with several,
            // the last one wins.
            int iSeg = 1;
            int natseg = 1;
            foreach (DataRow row in dtSegDef.Rows)
            {
                string strCol = ((DataRow)row)["item"].ToString();
                if (strCol.CompareTo("OBJECT") == 0)
                {
                    natseg = iSeg;
                }
                iSeg++;
            }
            // Builds a two-digit table name: natseg 2 reads segment02, and natseg 12 reads
            // segment12.
            strTemp = "select @return_val= count(*) from segment";
            if (natseg < 10)
                strTemp += "0";
            strTemp += natseg.ToString();
            strTemp += " where entity_id = @garviza_entity_id";
            command.CommandText = strTemp;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            string recordCount = command.Parameters["@return_val"].Value.ToString();
            if (recordCount.Length == 0)
                recordCount = "0";
            // When that segment table has no rows for the entity, account types with type_id 0 or
            // above are deleted first.
            if (int.Parse(recordCount) == 0)
            {
                command.CommandText = strTemp = "delete account_types where entity_id = @garviza_entity_id and type_id>= 0";
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                command.ExecuteNonQuery();
            }
            command.CommandText = strTemp = "select @return_val= COUNT(*) from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            // Book filter from setting_type 0 rows: a "*" row makes the list "*"; otherwise the
            // values are joined with commas.
            SqlDataAdapter bookadapter = new SqlDataAdapter();
            command.CommandText = strTemp = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            bookadapter.SelectCommand = command;
            DataSet books = new DataSet();
            bookadapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                bookadapter.Fill(books, IntegrationOptionsFilterBookField);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string theerror = ex.Message;
            }
            catch (ArgumentException ex)
            {
                string theerror = ex.Message;
            }
            catch (Exception ex)
            {
                string theerror = ex.Message;
            }
            DataTable theTable = books.Tables[IntegrationOptionsFilterBookField];
            string bookGuidList = "";
            foreach (DataRow row in theTable.Rows)
            {
                var bookCode = row["string_value"].ToString();
                if (bookCode.CompareTo("*") == 0)
                {
                    bookGuidList = "*";
                    break;
                }
                if (bookGuidList.Length != 0)
                    bookGuidList += ",";
                bookGuidList += bookCode;
            }
            // Period filter from setting_type 2 rows. Unlike the book filter, "*" only stops the
            // loop and keeps what has been gathered so far, so rows A, *, B give "A".
            SqlDataAdapter padapter = new SqlDataAdapter();
            command.CommandText = strTemp = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";
            padapter.SelectCommand = command;
            DataSet periods = new DataSet();
            padapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                padapter.Fill(periods, "periods_filter");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string theerror = ex.Message;
            }
            catch (ArgumentException ex)
            {
                string theerror = ex.Message;
            }
            catch (Exception ex)
            {
                string theerror = ex.Message;
            }
            DataTable theTablet = periods.Tables["periods_filter"];
            string periodsGuidList = "";
            foreach (DataRow row in theTablet.Rows)
            {
                var columnVal = row["string_value"].ToString();
                if (columnVal.CompareTo("*") == 0)
                    break;
                if (periodsGuidList.Length != 0)
                    periodsGuidList += ",";
                periodsGuidList += columnVal;
            }
            // Fills theReturnedJson with the fixed account-type list that both branches below send
            // as step 96.
            GetAccountTypes(d365Company, connection);
            // With iLink 0, segments are rebuilt from dtSegDef only while setting -9995 is still
            // "0", and the setting is then written as 1 so that later runs skip the rebuild.
            if(iLink==0)
            {
                //only happens for the main company; sets the main company up
                if (objectsubsegnum.CompareTo("0") == 0)
                {
                    // Every segment except segment_id 0 is first turned off and cleared of its
                    // flags, so segments missing from dtSegDef stay inactive.
                    command.CommandText = strTemp = "update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id and segment_id<>0";
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    command.ExecuteNonQuery();
                    strTemp = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity and segment_id=@seg";
                    SqlCommand command3 = new SqlCommand(strTemp, connection);
                    command3.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
                    command3.Parameters.Add("@seg", SqlDbType.Int);
                    command3.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                    command3.Parameters.Add("@len", SqlDbType.Int);
                    int theCount = 1;
                    foreach (DataRow row in dtSegDef.Rows)
                    {
                        // Segment numbers follow the dtSegDef row order from 1, and only the row
                        // at natseg gets natural_account = 1.
                        if(theCount==natseg)
                            strTemp = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        else
                            strTemp = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        command3.CommandText = strTemp;
                        command3.Parameters["@garviza_entity_id"].Value = iEntity;
                        command3.Parameters["@seg"].Value = theCount;
                        command3.Parameters["@name"].Value = row["item"].ToString();
                        // info is an Int32 column in GetSegmentDef, so the cast works directly.
                        command3.Parameters["@len"].Value = (int)row["info"];
                        if (connection.State == ConnectionState.Closed)
                            connection.Open();
                        command3.ExecuteNonQuery();
                        theCount++;
                    }
                    command3.CommandText = strTemp = "delete settings where entity_id = @garviza_entity_id and setting = -9995";
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    command3.ExecuteNonQuery();
                    // Positional insert: the entity, setting -9995, then 1, 1 and an empty string
                    // for the remaining columns in table order.
                    command3.CommandText = strTemp = "insert into settings values(@garviza_entity_id,-9995,1,1,'')";
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    command3.ExecuteNonQuery();

                }
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;
                integrateCommand.Parameters["@json"].Value = this.theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                if (theReturnedJson.Length > 0)
                    integrateCommand.ExecuteNonQuery();
                // Cleared so that a later step reading theReturnedJson does not resend the
                // account-type JSON.
                theReturnedJson = "";
            }
            else
            {

                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;
                integrateCommand.Parameters["@json"].Value = this.theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                if (theReturnedJson.Length > 0)
                    integrateCommand.ExecuteNonQuery();
                theReturnedJson = "";
            }
            iSeg = 1;
            // Steps 80 and 81 run before step 90, which is the first step sent with the real
            // natural segment in @nat_seg.
            GetAccountingSubComponents(d365Company, connection);
            GetAccountingSubComponentValues(d365Company, connection);
            strTemp = "p_rpt.gl_integration_VelvavanEthos";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSegments;
            if (segLabels.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = natseg;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iCompany;
            integrateCommand.Parameters["@link"].Value = iLink;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();
            var Books = GetBooks(d365Company, connection);
            // Created with the procedure name as its text, but each pass of the loop replaces the
            // text with the insert before executing.
            SqlCommand command2 = new SqlCommand(strTemp, connection);
            command2.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command2.Parameters.Add("@user", SqlDbType.Int);
            command2.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 24);
            command2.Parameters.Add("@description", System.Data.SqlDbType.NVarChar, 80);
            foreach (DataRow row in Books.Rows)
            {
                // SQL cuts the description to its first 80 characters, matching the 80-character
                // parameter.
                command2.CommandText = strTemp = "insert into p_rpt.gl_books_staging values(@garviza_entity_id,@name,substring(@description,1,80),@user)";
                command2.Parameters["@garviza_entity_id"].Value = iEntity;
                command2.Parameters["@name"].Value = row["item"].ToString();
                command2.Parameters["@description"].Value = row["info"].ToString();
                command2.Parameters["@user"].Value = iUser;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                command2.ExecuteNonQuery();
            }
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBooks;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();
            // Only the side effect is used: GetYears leaves the raw fiscal-years body in
            // theReturnedJson for step 86, and the table it returns is discarded.
            GetYears(iGarvizaEntity, iLink, connection);
            //real data, years
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepYearStaging;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();
            integrateCommand.Parameters["@json"].Value = "";

            // The pages go out as step 89 inside this call. When it ends, theReturnedJson is
            // empty, so step 92 runs with an empty @json.
            GetD365Calendar2(d365Company, connection);
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCalendar;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();
            integrateCommand.Parameters["@json"].Value = "";
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();
            // Loads segment defaults and book codes into a DataSet, catching and ignoring any
            // error; the second Fill reuses the same command after changing its text.
            strTemp = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";
            command2 = new SqlCommand(strTemp, connection);
            command2.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command2.Parameters["@garviza_entity_id"].Value = iEntity;
            adapter.SelectCommand = command2;
            DataSet idd = new DataSet();
            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                adapter.Fill(idd, "seg_defaults");
                adapter.SelectCommand.CommandText = strTemp = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                adapter.Fill(idd, "books");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string theerror = ex.Message;
            }
            catch (ArgumentException ex)
            {
                string theerror = ex.Message;
            }
            catch (Exception ex)
            {
                string theerror = ex.Message;
            }
            // Document types go out as step 82, one call per page, before the year loop starts.
            GetDocumentTypes(d365Company, connection);
            foreach (string singleYear in years)
            {
                // Any exception from the parallel fetch ends Integrate here, before steps 990 and
                // 95 and before posting for this or any later year.
                GetTransactionsMulti(d365Company, dtSegDef, singleYear, last_run, iRefresh, false, strIntCode, segLabels, natseg, iCompany, iLink, connection);
                // From here on @year holds a single year, for steps 990 and 95 of this pass.
                integrateCommand.Parameters["@year"].Value = singleYear;
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionData;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepData;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();
                strTemp = "p_base.RawPost";
                SqlCommand command4 = new SqlCommand(strTemp, connection);
                try
                {
                    command4.CommandText = strTemp;
                    command4.CommandType = CommandType.StoredProcedure;
                    command4.CommandTimeout = 0;
                    command4.Parameters.Add("@entity_id", SqlDbType.Int);
                    command4.Parameters.Add("@user_id", SqlDbType.Int);
                    command4.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                    command4.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
                    command4.Parameters.Add("@clear_posted", SqlDbType.SmallInt);
                    command4.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
                    command4.Parameters.Add("@return_val", SqlDbType.Int);
                    command4.Parameters["@return_val"].Value = 0;
                    command4.Parameters["@return_val"].Direction = ParameterDirection.Output;
                    command4.Parameters["@entity_id"].Value = iEntity;
                    command4.Parameters["@user_id"].Value = iUser;
                    command4.Parameters["@integration_id"].Value = strIntCode;
                    // The batch name follows the current culture's short date format.
                    command4.Parameters["@batch_name"].Value = "int_" + (DateTime.Now).ToShortDateString();
                    command4.Parameters["@clear_posted"].Value = 1;
                    command4.Parameters["@reverse_sign"].Value = 0;
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    command4.ExecuteNonQuery();
                    // RawPost return values map as 0 → 0, -1 → -400, -2 → 0 and anything else →
                    // -400. GLTransactionPost below overwrites this result.
                    result = (int)command4.Parameters["@return_val"].Value;
                    if (result == IntegrationOK)
                        result = (int)IntegrationOK;
                    else if (result == -1)
                        result = (int)IntegrationPostFailed;
                    else if (result == -2)
                        result = (int)IntegrationOK;
                    else
                        result = (int)IntegrationPostFailed;
                    command4.Connection.Close();
                }
                catch (SqlException ex)
                {
                    string theerror = ex.Message;
                    result = IntegrationPostFailed;
                }
                catch (ArgumentException ex)
                {
                    string theerror = ex.Message;
                    result = IntegrationPostFailed;
                }
                catch (Exception ex)
                {
                    string theerror = ex.Message;
                    result = IntegrationPostFailed;
                }
                finally
                {
                    // The connection is closed after each posting call, whether the call worked or
                    // not; the next call reopens it.
                    connection.Close();
                }
                strTemp = "p_base.GLTransactionPost";
                SqlCommand command5 = new SqlCommand(strTemp, connection);
                try
                {
                    command5.CommandText = strTemp;
                    command5.CommandType = CommandType.StoredProcedure;
                    command5.CommandTimeout = 0;
                    command5.Parameters.Add("@entity_id", SqlDbType.Int);
                    command5.Parameters.Add("@user_id", SqlDbType.Int);
                    command5.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                    command5.Parameters.Add("@company_item", SqlDbType.Int);
                    command5.Parameters["@company_item"].Value = iCompany;
                    command5.Parameters.Add("@refresh", SqlDbType.Int);
                    command5.Parameters["@refresh"].Value = iRefresh;
                    command5.Parameters.Add("@return_val", SqlDbType.Int);
                    command5.Parameters["@return_val"].Value = 0;
                    command5.Parameters["@return_val"].Direction = ParameterDirection.Output;
                    command5.Parameters["@entity_id"].Value = iEntity;
                    command5.Parameters["@user_id"].Value = iUser;
                    command5.Parameters["@integration_id"].Value = strIntCode;
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    command5.ExecuteNonQuery();
                    // Unlike RawPost, values other than 0, -1 and -2 pass through unchanged, so 5
                    // stays 5. With several years, only the last year's value is returned.
                    result = (int)command5.Parameters["@return_val"].Value;
                    if (result == IntegrationOK)
                        result = (int)IntegrationOK;
                    if (result == -1)
                        result = (int)IntegrationPostFailed;
                    if (result == -2)
                        result = (int)IntegrationOK;
                    command5.Connection.Close();
                }
                catch (SqlException ex)
                {
                    string theerror = ex.Message;
                    result = IntegrationPostFailed;
                }
                catch (ArgumentException ex)
                {
                    string theerror = ex.Message;
                    result = IntegrationPostFailed;
                }
                catch (Exception ex)
                {
                    string theerror = ex.Message;
                    result = IntegrationPostFailed;
                }
                finally
                {
                    connection.Close();
                }
            }
            SafeLog.Stop();
            return result;
        }

        /// <summary>
        /// Loads the API addresses and credentials for a link into the instance fields that all
        /// requests read. With iLookupType 2, iLink is matched directly as gl_link.gl_link_id.
        /// Otherwise iLink is the link sequence of a GL-linked entity on a link with
        /// integration_installed = 1.
        /// </summary>
        public bool Configure(int iEntity, int iLink, int iLookupType,SqlConnection connection)
        {
            SqlDataAdapter adapter = new SqlDataAdapter();
            string strTemp = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand command = new SqlCommand(strTemp, connection);
            command.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command.Parameters["@garviza_entity_id"].Value = iEntity;
            command.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            command.Parameters["@return_val"].Direction = ParameterDirection.Output;
            command.CommandText = strTemp;
            command.CommandType = CommandType.Text;
            command.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            if ((int)command.Parameters["@return_val"].Value == -1)
                return false;
            if (iLookupType != 2)
                command.CommandText = strTemp = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            else
                command.CommandText = strTemp = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from gl_link g where g.integration_installed = 1 and g.gl_link_id= @link_seq";
            command.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            command.Parameters["@link_seq"].Value = iLink;
            command.Parameters.Add("@gl_odata_server", System.Data.SqlDbType.NVarChar, 250);
            command.Parameters["@gl_odata_server"].Direction = ParameterDirection.Output;
            command.Parameters.Add("@gl_api_server", System.Data.SqlDbType.NVarChar, 250);
            command.Parameters["@gl_api_server"].Direction = ParameterDirection.Output;
            command.Parameters.Add("@gl_uid", System.Data.SqlDbType.NVarChar, -1);
            command.Parameters["@gl_uid"].Direction = ParameterDirection.Output;
            command.Parameters.Add("@gl_key", System.Data.SqlDbType.NVarChar, -1);
            command.Parameters["@gl_key"].Direction = ParameterDirection.Output;
            command.Parameters.Add("@gl_api_client_id", System.Data.SqlDbType.NVarChar, -1);
            command.Parameters["@gl_api_client_id"].Direction = ParameterDirection.Output;
            command.Parameters.Add("@gl_api_client_secret", System.Data.SqlDbType.NVarChar, -1);
            command.Parameters["@gl_api_client_secret"].Direction = ParameterDirection.Output;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            command.ExecuteNonQuery();
            string clientID = command.Parameters["@gl_api_client_id"].Value.ToString();
            string clientSecret = command.Parameters["@gl_api_client_secret"].Value.ToString();
            string odataserveraddress = command.Parameters["@gl_odata_server"].Value.ToString();
            // Only trailing backslashes are removed, so a trailing forward slash stays, and
            // request paths are appended to it as is.
            odataserveraddress = odataserveraddress.TrimEnd('\\');
            string servername = command.Parameters["@gl_api_server"].Value.ToString();
            servername = servername.TrimEnd('\\');
            string external_uid = command.Parameters["@gl_uid"].Value.ToString();
            string external_uky = command.Parameters["@gl_key"].Value.ToString();
            StringBuilder itemout = new StringBuilder("", 5000);
            // Each masked value is unmasked into its own buffer of 5000 characters.
            NativeMethods.UnMask(external_uid, itemout, 5000);
            StringBuilder itemout2 = new StringBuilder("", 5000);
            NativeMethods.UnMask(external_uky, itemout2, 5000);
            StringBuilder itemout3 = new StringBuilder("", 5000);
            NativeMethods.UnMask(clientSecret, itemout3, 5000);
            theClientID = "";
            theClientSecret = itemout3.ToString();
            theODataServerName = odataserveraddress;
            theAPIServerName = servername;
            theUserName = itemout.ToString();
            theAccessKey = itemout2.ToString();
            theBaseURL = this.theODataServerName;
            return true;
        }

        /// <summary>
        /// Gets a token by posting to theAPIServerName with the client secret as the bearer value,
        /// then builds the GET request that carries the token. The whole response body is used as
        /// the token text, with no JSON parsing, so the endpoint must answer with the bare token.
        /// This runs once for every request ExecuteCommand sends, retries included.
        /// </summary>
        private RestRequest GetRequestAuthClient()
        {
            // This sets the protocol for the whole process, not just for this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
            var client = new RestClient(this.theAPIServerName);
            var request2 = new RestRequest(Method.POST);
            request2.AddHeader("cache-control", "no-cache");
            request2.AddHeader("authorization", "Bearer " + theClientSecret);
            IRestResponse response = client.Execute(request2);
            var result = response.StatusCode;
            dynamic token = response.Content;
            string access_token = token;
            var restRequest = new RestRequest(Method.GET);
            restRequest.AddHeader("authorization", "Bearer " + access_token);
            restRequest.AddHeader("Accept", "*/*");
            restRequest.AddHeader("Content-Type", "application/json");
            // The version header with value 1 goes on every data request.
            restRequest.AddHeader("X-Ethos-API-Version", "1");
            restRequest.AddHeader("cache-control", "no-cache");
            return restRequest;
        }

        /// <summary>
        /// Every ExecuteCommand attempt gets its request through here, so each attempt triggers a
        /// fresh token request.
        /// </summary>
        private RestRequest GetRequestAuthBasic()
        {
            return GetRequestAuthClient();
        }
    }
}
