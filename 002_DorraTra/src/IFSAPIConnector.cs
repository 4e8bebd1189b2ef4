/*
 * Pulls general-ledger reference data, code-part values, voucher rows and balances from OData
 * services and writes them into SQL Server. Results go one of three ways: as DataTables returned
 * to callers, as rows in p_rpt staging tables, or as raw JSON passed to the stored procedure
 * p_rpt.gl_integration_IFS together with a step code. Configure must run first, because it sets
 * the OData root, the token server and the credentials that every request uses. Integrate then
 * drives a whole run. It reads link settings, builds the shared integrateCommand, and loads
 * segments, account types, segment values, books, calendar and currencies. For each year it then
 * fetches transactions and balances and posts them through p_base.RawPost and
 * p_base.GLTransactionPost.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using RestSharp;
using RestSharp.Authenticators;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorraTra
{
    /// <summary>
    /// State is filled in stages on one instance. Configure sets the server names and credentials,
    /// and Integrate sets the entity and user ids and creates integrateCommand. Several methods
    /// hand JSON to integrateCommand: GetD365Calendar2, GetD365DimValues, GetMainAccounts,
    /// GetTransactions1, GetPeriodBalances and GetPeriodBalances2. They can only work once
    /// Integrate has built that command on the same instance.
    /// </summary>
    public class IFSAPIConnector
    {
        #region "Variable Declarations"

        /// <summary>
        /// Root of every OData URL built here. Configure sets it with any trailing backslash
        /// removed. Most query paths appended to it start with a slash; the dimension-set and
        /// budget paths are appended directly.
        /// </summary>
        private string theODataServerName = "";

        private string theBaseURL = "";

        /// <summary>
        /// Address of the token endpoint that GetRequestAuthClient posts to. Configure strips a
        /// trailing backslash and makes sure the name ends with a slash.
        /// </summary>
        private string theAPIServerName = "";

        private string theUserName = "";

        private string theAccessKey = "";

        private string theClientID = "";

        private string theClientSecret = "";

        /// <summary>
        /// Shared buffer holding the JSON array last read from a service. GetAccountTypes fills it,
        /// and Integrate later sends it as step 88, so no other fetch may run between those two
        /// points.
        /// </summary>
        private string theReturnedJson = "";
        /// <summary>
        /// Entity and user ids written into every events row. They stay -1 until Integrate assigns
        /// them, so a throttling or error entry logged before any Integrate call carries -1 for
        /// both.
        /// </summary>
        private int iGarvizaEntity = -1;
        private int iGarvizaUser = -1;
        private string theLegalEntityId = "";


        private string theFiscalCalendar = "";
        /// <summary>
        /// Currency code that Integrate stages as the default currency row. While it is empty,
        /// Integrate sets it to USD just before that insert.
        /// </summary>
        private string theReportingCurrency = "";
        private string theChartOfAccounts = "";

        private int[] iSegmentLengths = new int[11];

        private SqlCommand integrateCommand;
        private bool bUseMapping;
        /// <summary>
        /// Set only by GetDefaultSetting, which does nothing else. GetYears and Integrate call that
        /// method only while this flag is false, so after the first call it is skipped.
        /// </summary>
        private bool bDefaultsLoaded;
        private long theLedgerRecId;
        private SqlConnection theSQLConnection;

        //gl_integrate_d365bc
        private const string IntegrationOptionsTableName = "IntegrationOptions";
        /// <summary>
        /// Column names for the options row passed to Integrate. In this class only default_item is
        /// read from that row. book_filter is reused as the DataSet table name for the book filter
        /// query.
        /// </summary>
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

        /// <summary>
        /// Integrate returns IntegrationOK, IntegrationPostFailed or IntegrationError, or passes on
        /// any other value reported by p_base.GLTransactionPost. The remaining codes here are not
        /// returned by this class.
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
        private const int IntegrateStepBookCodeLoad = 87;
        private const int IntegrateStepAccountTypeLoad = 88;
        private const int IntegrateStepLoadCalendar = 89;
        private const int IntegrateStepBooks = 91;
        private const int IntegrateStepCalendar = 92;
        private const int IntegrateStepCurrency = 93;
        private const int IntegrateStepTransactionDetailFields = 94;
        private const int IntegrateStepData = 95;
        private const int IntegrateStepAccountTypes = 96;
        private const int IntegrateStepBeginningBalance = 98;
        private const int IntegrateStepTransactionData = 99;
        /// <summary>
        /// Page size for paged OData reads. Each page asks for $top=20000, with $skip set to the
        /// page index times 20000.
        /// </summary>
        private const int iThrottleLimit = 20000;

        private const string AccountTypesTableName = "account_types";

        #endregion

        /// <summary>
        /// Lists the companies as item (company id) and info (name) rows. The body is parsed as a
        /// JSON object whose value member holds the array. A reply without value, such as an error
        /// body, makes GetValue return null, and the ToString call then throws. Each element is
        /// deserialized into IFSCompany, and only Company and Name are copied.
        /// </summary>
        public DataTable GetCompanies(SqlConnection connection)
        {

            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";

            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "item";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "info";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            //iFS Company Master
            string iCommand = theODataServerName + "/CompanyHandling.svc/CompanySet?$select=Company,Name";

            IRestResponse result = ExecuteCommand(iCommand, connection);
            string theJson = result.Content.ToString();

            IFSCompany curIFSCompany;
            JsonSerializer serializer = new JsonSerializer();
            JObject jObject = JsonConvert.DeserializeObject<JObject>(theJson);
            string empData = jObject.GetValue("value").ToString();

            JArray companyArray = JsonConvert.DeserializeObject<JArray>(empData.ToString());



            foreach (JToken jAccount in companyArray)
            {
                JObject jObjectSingle = (JObject)jAccount;
                curIFSCompany = JsonConvert.DeserializeObject<IFSCompany>(jObjectSingle.ToString());
                DataRow nr = dt.NewRow();
                nr["item"] = curIFSCompany.Company;
                nr["info"] = curIFSCompany.Name;
                dt.Rows.Add(nr);
            }


            return dt;


        }


        /// <summary>
        /// Reads the accounting periods for one company and returns one row per period: year,
        /// period number, start and end dates, and description. The Type column is never filled and
        /// stays DBNull. Integrate feeds these rows into p_rpt.gl_calendar_staging and unboxes
        /// StartDate and EndDate there, so a period returned without dates stops the run at that
        /// cast.
        /// </summary>
        public DataTable GetD365Calendar(string companyCode, SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";

            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "StartDate";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "EndDate";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PeriodName";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "FiscalYear";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "FiscalPeriod";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Type";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            //iFS Accounting Periods
            string iCommand = theODataServerName + "/AccountingPeriodsHandling.svc/Reference_AccPeriodLedgerInfo?$select=Company,AccountingYear,AccountingPeriod,LedgerId,Description,PeriodStatus,DateFrom,DateUntil&$filter=Company eq '" + companyCode + "'";

            IRestResponse result = ExecuteCommand(iCommand, connection);
            string theJson = result.Content.ToString();

            IFSAccountingPeriods curIFSAccountingPeriods;
            JsonSerializer serializer = new JsonSerializer();
            JObject jObject = JsonConvert.DeserializeObject<JObject>(theJson);
            string empData = jObject.GetValue("value").ToString();

            JArray periodArray = JsonConvert.DeserializeObject<JArray>(empData.ToString());



            foreach (JToken jAccount in periodArray)
            {
                JObject jObjectSingle = (JObject)jAccount;
                curIFSAccountingPeriods = JsonConvert.DeserializeObject<IFSAccountingPeriods>(jObjectSingle.ToString());
                DataRow dr = dt.NewRow();
                dr["FiscalYear"] = curIFSAccountingPeriods.AccountingYear;
                dr["FiscalPeriod"] = curIFSAccountingPeriods.AccountingPeriod;
                dr["StartDate"] = curIFSAccountingPeriods.DateFrom;
                dr["EndDate"] = curIFSAccountingPeriods.DateUntil;
                dr["PeriodName"] = curIFSAccountingPeriods.Description;
                dt.Rows.Add(dr);
            }


            return dt;
        }

        /// <summary>
        /// Sends the same period query as GetD365Calendar straight to the procedure as step 921,
        /// instead of mapping it to rows. The returned table has only a StartDate column and no
        /// rows. The JSON is also left in theReturnedJson.
        /// </summary>
        public DataTable GetD365Calendar2(string companyCode, SqlConnection connection)
        {
            DataTable dt = new DataTable
            {
                TableName = "gl_items_list"
            };

            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "StartDate";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);


            //iFS Period Details
            string iCommand = theODataServerName + "/AccountingPeriodsHandling.svc/Reference_AccPeriodLedgerInfo?$select=Company,AccountingYear,AccountingPeriod,LedgerId,Description,PeriodStatus,DateFrom,DateUntil&$filter=Company eq '" + companyCode + "'";

            IRestResponse result = ExecuteCommand(iCommand, connection);
            string theJson = ((JObject)JsonConvert.DeserializeObject(result.Content.ToString()))["value"].ToString();
            theReturnedJson = theJson.ToString();

            JArray curValueArray = JsonConvert.DeserializeObject<JArray>(theJson.ToString());
            integrateCommand.Parameters["@integrate_step"].Value = 921;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            // An empty value text skips the procedure call. An empty array still serializes as []
            // (length 2), so it is sent.
            if (theReturnedJson.Length > 0)
            {
                integrateCommand.ExecuteNonQuery();
            }


            return dt;
        }
        
        /// <summary>
        /// Only marks defaults as loaded. The company code and connection are not read, so later
        /// GetYears and Integrate calls skip this method.
        /// </summary>
        public void GetDefaultSetting(string d365Company, SqlConnection connection)
        {

            bDefaultsLoaded = true;
            return;
        }

        /// <summary>
        /// Resolves the company code for an entity and link sequence through entities,
        /// entity_gl_link and gl_link, then returns GetYears for that code. Only a GL-linked entity
        /// whose link has integration_installed set matches. With no matching row, the output stays
        /// DBNull, which reads back as an empty company code.
        /// </summary>
        public DataTable GetYears(int iEntity, int iLink, SqlConnection connection)
        {

            string iCommand = @"select @gl_company_code=company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            SqlCommand cmd = new SqlCommand(iCommand, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@link_seq", SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;

            cmd.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;


            cmd.CommandText = iCommand;
            cmd.CommandType = CommandType.Text;
            // A timeout of 0 lets the lookup run without a time limit.
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            cmd.ExecuteNonQuery();
            string d365Company = cmd.Parameters["@gl_company_code"].Value.ToString();

            return GetYears(d365Company, connection);
        }

        /// <summary>
        /// Returns the distinct accounting years of a company as item/info pairs, both holding the
        /// year as text. The filter puts the company code inside single quotes in the OData
        /// $filter.
        /// </summary>
        public DataTable GetYears(string d365Company, SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";

            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "item";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "info";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            if (bDefaultsLoaded == false)
            {
                GetDefaultSetting(d365Company, connection);
            }

            //iFS Fiscal Years
            string iCommand = theODataServerName + "/AccountingPeriodsHandling.svc/AccountingYearSet?$select=AccountingYear&$filter=Company eq '" + d365Company + "'";

            IRestResponse result = ExecuteCommand(iCommand, connection);
            string theJson = result.Content.ToString();

            JsonSerializer serializer = new JsonSerializer();
            JObject jObject = JsonConvert.DeserializeObject<JObject>(theJson);
            string empData = jObject.GetValue("value").ToString();

            JArray yearArray = JsonConvert.DeserializeObject<JArray>(empData.ToString());

            // Years already seen are kept in foundList and checked by a linear scan, so the
            // first-seen order is kept. A reply listing years Y1, Y2, Y1 gives two rows, Y1 then
            // Y2.
            ArrayList foundList = new ArrayList();

            foreach (JToken jAccount in yearArray)
            {
                JObject jObjectSingle = (JObject)jAccount;

                IFSFiscalYears fiscalYear = JsonConvert.DeserializeObject<IFSFiscalYears>(jObjectSingle.ToString());
                bool bFound = false;
                Int32 iY = fiscalYear.AccountingYear;
                foreach (Int32 iFound in foundList)
                {
                    if (iFound == iY)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (bFound == false)
                {
                    DataRow dr = dt.NewRow();
                    dr["item"] = iY.ToString();
                    dr["info"] = iY.ToString();

                    dt.Rows.Add(dr);
                    foundList.Add(iY);
                }
            }

            return dt;
        }

        /// <summary>
        /// Lists the company's currency codes with their description, storing CurrencyRounding as
        /// amountDecimalPlaces. The symbol column is created but never filled, so Integrate reads
        /// it back as an empty string. Integrate later uses the part of amountDecimalPlaces before
        /// the first colon as the currency unit.
        /// </summary>
        public DataTable GetD365Currencies(string companyCode, SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "currencies";

            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "code";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "displayName";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);


            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "symbol";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);


            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "amountDecimalPlaces";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);






            //iFS Currency Defs
            string iCommand = theODataServerName + "/CurrencyCodesHandling.svc/CurrencyCodeSet?$select=Company,CurrencyCode,Description,CurrencyRounding&$filter=Company eq '" + companyCode + "'";

            IRestResponse result = ExecuteCommand(iCommand, connection);
            string theJson = result.Content.ToString();

            IFSCurrencies curIFSCurrencies;
            JsonSerializer serializer = new JsonSerializer();
            JObject jObject = JsonConvert.DeserializeObject<JObject>(theJson);
            string empData = jObject.GetValue("value").ToString();

            JArray currencyArray = JsonConvert.DeserializeObject<JArray>(empData.ToString());

            foreach (JToken jAccount in currencyArray)
            {
                JObject jObjectSingle = (JObject)jAccount;
                curIFSCurrencies = JsonConvert.DeserializeObject<IFSCurrencies>(jObjectSingle.ToString());
                DataRow dr = dt.NewRow();
                dr["code"] = curIFSCurrencies.CurrencyCode;
                dr["displayName"] = curIFSCurrencies.Description;
                dr["amountDecimalPlaces"] = curIFSCurrencies.CurrencyRounding;
                dt.Rows.Add(dr);
            }


            return dt;
        }

        /// <summary>
        /// Uses the same company lookup as GetYears(int,int), then returns GetSegmentDef for the
        /// resolved code.
        /// </summary>
        public DataTable GetSegmentDef(int iEntity, int iLink, SqlConnection connection)
        {

            string iCommand = @"select @gl_company_code=company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            SqlCommand cmd = new SqlCommand(iCommand, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@link_seq", SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;

            cmd.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;


            cmd.CommandText = iCommand;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            cmd.ExecuteNonQuery();
            string d365Company = cmd.Parameters["@gl_company_code"].Value.ToString();

            return GetSegmentDef(d365Company, connection);
        }

        /// <summary>
        /// Describes the company's code parts: item is CodeName, info is the maximum character
        /// count, and codepart is the key used for value queries. Integrate numbers segments by row
        /// position starting at 1. The order the service returns is therefore the segment order,
        /// and the first row is treated as the natural account.
        /// </summary>
        public DataTable GetSegmentDef(string d365Company, SqlConnection connection)
        {

            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";

            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "item";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "info";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "codepart";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);


            //iFS Dimension Defs
            string iCommand = theODataServerName + "/DefineCodeStringHandling.svc/AccountingCodePartsSet?$select=Company,CodePart,CodeName,Description,CodePartUsed,MaxNumberOfChar&$filter=Company eq '" + d365Company + "'";

            IRestResponse result = ExecuteCommand(iCommand, connection);
            string theJson = result.Content.ToString();

            IFSDimensions curIFSDimensions;
            JsonSerializer serializer = new JsonSerializer();
            JObject jObject = JsonConvert.DeserializeObject<JObject>(theJson);
            string empData = jObject.GetValue("value").ToString();

            // Null JSON values are skipped rather than assigned, so an IFSDimensions property
            // whose field arrives as null keeps its default value.
            JArray dimensionArray = JsonConvert.DeserializeObject<JArray>(empData.ToString(), new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });

            foreach (JToken jAccount in dimensionArray)
            {
                JObject jObjectSingle = (JObject)jAccount;
                curIFSDimensions = JsonConvert.DeserializeObject<IFSDimensions>(jObjectSingle.ToString(), new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                DataRow dr = dt.NewRow();
                dr["item"] = curIFSDimensions.CodeName;
                dr["info"] = curIFSDimensions.MaxNumberOfChar;
                dr["codepart"] = curIFSDimensions.CodePart;
                dt.Rows.Add(dr);
            }


            return dt;
        }


        public Int32 GetD365DimValues(string dimensionID, Int32 iSeg, string d365Company, SqlConnection connection)
        {
            Int32 iCounter = 0;

            string iCommand1 = theODataServerName + "/CodePartValuesHandling.svc/Reference_AccountingCodePartValueLov";
            IRestResponse result1;
            Int64 iTotalCount = 0;

            string theUrl = @"$filter=CodePart eq '" + dimensionID + "' and Company eq '" + d365Company + "'";
            result1 = ExecuteCommand(iCommand1 + @"/$count?" + theUrl, connection);
            string theCount = result1.Content;

            // Removes every Unicode control or format character from the count text. A reply
            // holding a byte-order mark followed by 1234 becomes 1234, which Int64.Parse accepts.
            theCount = System.Text.RegularExpressions.Regex.Replace(theCount, @"\p{C}+", string.Empty);

            // If Int64.Parse fails, Convert.ToInt64 is tried on the same text. When that also
            // throws, the exception leaves this method.
            try
            {
                theCount.Trim();
                iTotalCount = Int64.Parse(theCount);
            }
            catch (Exception e1)
            {
                string theErr = e1.Message;
                iTotalCount = System.Convert.ToInt64(theCount);
            }

            // The page count is the ceiling of total over 20000. For 45000 rows, 45000 / 20000
            // gives 2; since 2 × 20000 = 40000 is below 45000, the count becomes 3, with skips of
            // 0, 20000 and 40000. Any total up to 20000 is read in one page.
            Int64 iLoopCount = 1;
            if (iTotalCount > iThrottleLimit)
            {
                iLoopCount = iTotalCount / iThrottleLimit;
                if ((iLoopCount * iThrottleLimit) < iTotalCount)
                {
                    iLoopCount++;
                }
            }


            for (int iThrottleLoop = 0; iThrottleLoop < iLoopCount; iThrottleLoop++)
            {
                string iCommand = iCommand1 + "?$skip=";
                Int32 iSkipT = (iThrottleLoop * iThrottleLimit);
                iCommand = iCommand + iSkipT.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + theUrl;
                iCommand = iCommand + "&$select=Company,CodePart,CodePartValue,Description";
                //iFS Account Set
                IRestResponse result = ExecuteCommand(iCommand, connection);
                string theJson = ((JObject)JsonConvert.DeserializeObject(result.Content.ToString()))["value"].ToString();
                theReturnedJson = theJson.ToString();
                // The step value is the segment number, so every page of one code part arrives
                // under the same step. The other integrateCommand parameters keep what Integrate
                // set.
                integrateCommand.Parameters["@integrate_step"].Value = iSeg;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;

                // ExecuteCommand closes the connection after logging a 429 pause, so the
                // connection is reopened here before the procedure call.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                // Cleared after each page so the shared buffer does not carry code-part JSON into
                // a later step.
                theReturnedJson = "";
            }

            return iCounter;
        }



        /// <summary>
        /// Uses the same company lookup as the other int overloads, then delegates to
        /// GetBooks(string).
        /// </summary>
        public DataTable GetBooks(int iEntity, int iLink, SqlConnection connection)
        {

            string iCommand = @"select @gl_company_code=company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            SqlCommand cmd = new SqlCommand(iCommand, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@link_seq", SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;

            cmd.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;


            cmd.CommandText = iCommand;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            cmd.ExecuteNonQuery();
            string d365Company = cmd.Parameters["@gl_company_code"].Value.ToString();

            return GetBooks(d365Company, connection);
        }

        /// <summary>
        /// Returns a single fixed ACTUAL book for any company, without calling a service.
        /// </summary>
        public DataTable GetBooks(string d365Company, SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";

            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "item";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "info";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            DataRow dr = dt.NewRow();
            dr["item"] = "ACTUAL";
            dr["info"] = "ACTUAL";
            dt.Rows.Add(dr);
            return dt;
        }

        /// <summary>
        /// Reads the company's account types and leaves the value array in theReturnedJson instead
        /// of returning it. Integrate relies on that buffer when it runs step 88 soon after.
        /// </summary>
        public void GetAccountTypes(string companyName, SqlConnection connection)
        {

            string iCommand = theODataServerName + "/AccountTypesHandling.svc/AccountTypes?$select=Company,AccntType,LogicalAccountType,Description&$filter=Company eq '" + companyName + "'";

            IRestResponse result = ExecuteCommand(iCommand, connection);
            string theJson = ((JObject)JsonConvert.DeserializeObject(result.Content.ToString()))["value"].ToString();
            theReturnedJson = theJson.ToString();
        }

        /// <summary>
        /// Loads the values of code part A, including AccntType, in pages of 20000 and sends each
        /// page to the procedure as step 1. Integrate calls it for the first segment, so segment 1
        /// is always filled from code part A, whatever code part the first GetSegmentDef row holds.
        /// </summary>
        public Int32 GetMainAccounts(string companyName, SqlConnection connection)
        {
            Int32 iCounter = 0;
            string iCommand1 = theODataServerName + "/CodePartValuesHandling.svc/Reference_AccountingCodePartValueLov";
            IRestResponse result1;
            Int64 iTotalCount = 0;

            string theUrl = @"$filter=CodePart eq 'A' and Company eq '" + companyName + "'";
            result1 = ExecuteCommand(iCommand1 + @"/$count?" + theUrl, connection);
            string theCount = result1.Content;


            theCount = System.Text.RegularExpressions.Regex.Replace(theCount, @"\p{C}+", string.Empty);

            try
            {
                theCount.Trim();
                iTotalCount = Int64.Parse(theCount);
            }
            catch (Exception e1)
            {
                string theErr = e1.Message;
                iTotalCount = System.Convert.ToInt64(theCount);
            }

            Int64 iLoopCount = 1;
            if (iTotalCount > iThrottleLimit)
            {
                iLoopCount = iTotalCount / iThrottleLimit;
                if ((iLoopCount * iThrottleLimit) < iTotalCount)
                {
                    iLoopCount++;
                }
            }


            for (int iThrottleLoop = 0; iThrottleLoop < iLoopCount; iThrottleLoop++)
            {
                string iCommand = iCommand1 + "?$skip=";
                Int32 iSkipT = (iThrottleLoop * iThrottleLimit);
                iCommand = iCommand + iSkipT.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + theUrl;
                iCommand = iCommand + "&$select=Company,CodePart,CodePartValue,Description,AccntType";


                //iFS Account Set
                IRestResponse result = ExecuteCommand(iCommand, connection);
                string theJson = ((JObject)JsonConvert.DeserializeObject(result.Content.ToString()))["value"].ToString();
                theReturnedJson = theJson.ToString();
                integrateCommand.Parameters["@integrate_step"].Value = 1;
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
            return iCounter;
        }

        /// <summary>
        /// Builds one row per dimension set, keyed by Dimension_Set_ID, with a string column for
        /// each segment name in dtSegDef. Each service entry names one dimension code and its value
        /// inside a set, and entries are folded into their set's row. The path
        /// Company('code')/DimensionSetEntries is appended to the OData root as is and read in one
        /// request.
        /// </summary>
        public DataTable GetD365DimensionSets(string companyCode, DataTable dtSegDef, System.Data.SqlClient.SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "dimension_sets";

            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "Dimension_Set_ID";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            DataColumn[] keys = new DataColumn[1];
            keys[0] = dc;

            foreach (var row in dtSegDef.Rows)
            {
                string theSeg = (((DataRow)row)["item"]).ToString();

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = theSeg;
                dc.ReadOnly = false;
                dc.Unique = false;
                dt.Columns.Add(dc);
            }


            // The primary key lets GetBudgets look up a set with Rows.Find. It also makes Rows.Add
            // throw if the same set ID gets a second row.
            dt.PrimaryKey = keys;

            //iFS Dimension Sets
            string iCommand = theODataServerName + "Company('" + companyCode + @"')/DimensionSetEntries";

            IRestResponse result = ExecuteCommand(iCommand, connection);
            string theJson = ((JObject)JsonConvert.DeserializeObject(result.Content.ToString()))["value"].ToString();

            IFSDimensionSet curIFSDimensionSet;
            JsonSerializer serializer = new JsonSerializer();

            JArray dimensionArray = JsonConvert.DeserializeObject<JArray>(theJson.ToString());
            int iDimSetID = -1;
            int iCurDimSetID = -1;
            DataRow nr = null;

            // A new row starts only when the set ID differs from the previous entry's, so all
            // entries of one set must arrive together. For entries (7, DEPT, 100), (7, AREA, N1)
            // and (9, DEPT, 200), set 7 gets DEPT 100 and AREA N1. Set 9 gets DEPT 200, with every
            // other segment left as an empty string.
            foreach (JToken jAccount in dimensionArray)
            {
                JObject jObjectSingle = (JObject)jAccount;
                curIFSDimensionSet = JsonConvert.DeserializeObject<IFSDimensionSet>(jObjectSingle.ToString());
                iDimSetID = curIFSDimensionSet.Dimension_Set_ID;
                if (iDimSetID != iCurDimSetID)
                {
                    nr = dt.NewRow();

                    nr["Dimension_Set_ID"] = iDimSetID;

                    foreach (var row in dtSegDef.Rows)
                    {
                        string theSeg = (((DataRow)row)["item"]).ToString();

                        nr[theSeg] = "";

                    }

                    dt.Rows.Add(nr);
                    iCurDimSetID = iDimSetID;
                }

                // Before any row exists, iCurDimSetID is -1. Leading entries whose set ID is -1
                // therefore start no row, and this check skips them while nr is still null.
                if (iCurDimSetID != -1)
                {
                    foreach (var result2 in dtSegDef.Rows)
                    {
                        string theSeg = (((DataRow)result2)["item"]).ToString();

                        // The dimension code must compare equal to a segment name. Codes that
                        // match no segment column are ignored.
                        if (theSeg.CompareTo(curIFSDimensionSet.Dimension_Code) == 0)
                        {
                            nr[theSeg] = curIFSDimensionSet.Dimension_Value_Code;
                            break;
                        }

                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Sends one authenticated GET to the full URL in strCommand and returns the response
        /// whatever its status, except that HTTP 429 replies are retried. The connection argument
        /// is used only to log throttling pauses in the events table.
        /// </summary>
        public RestSharp.IRestResponse ExecuteCommand(string strCommand, SqlConnection connection)
        {
            // The whole URL, query included, becomes the client's base address. The request from
            // GetRequestAuthBasic carries no resource path, so it goes to exactly this URL.
            RestSharp.RestClient _client = new RestSharp.RestClient(strCommand);
            // RestSharp's timeout is in milliseconds, so each call may wait up to 600000 ms, which
            // is ten minutes.
            _client.Timeout = 600000;


            // Every call fetches a new access token first, so one OData read costs two HTTP round
            // trips.
            RestSharp.RestRequest _request = GetRequestAuthBasic();

            var response = _client.Execute(_request);

            // Retries for as long as the service answers 429. Each pause is logged, then the
            // thread sleeps for Retry-After seconds and the request is sent again with a freshly
            // fetched token.
            while (response.StatusCode == (System.Net.HttpStatusCode)429)
            {
                // Retry-After must be present and hold a whole number of seconds, since it is read
                // through FirstOrDefault and parsed with Int32.Parse. A value of 30 sleeps 30
                // seconds.
                string stTime = (response.Headers.Where(x => x.Name == "Retry-After").Select(x => x.Value).FirstOrDefault()).ToString();
                int iSleep = Int32.Parse(stTime);
                SqlDataAdapter theAdapter = new SqlDataAdapter();
                SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                string theErr = "D365 Throttling Pause - Retry-After: " + stTime;
                insertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                insertCommand.Parameters["@entity_id"].Value = this.iGarvizaEntity;
                insertCommand.Parameters["@user_id"].Value = this.iGarvizaUser;
                insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(strCommand);
                insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErr);
                insertCommand.Parameters["@feature"].Value = "D365";

                theAdapter.InsertCommand = insertCommand;

                theAdapter.InsertCommand.Connection = connection;
                if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open) theAdapter.InsertCommand.Connection.Open();
                theAdapter.InsertCommand.ExecuteNonQuery();
                // The connection is closed after the log insert whether or not it was open before.
                // That is why callers check for Closed before their next SQL command.
                theAdapter.InsertCommand.Connection.Close();
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(iSleep));
                response = _client.Execute(GetRequestAuthBasic());
            }

            return response;
        }

        /// <summary>
        /// Reads voucher rows for a company and sends each page to the procedure as step 990. With
        /// iRefresh 0 it reads rows entered since last_run; otherwise it reads one accounting year.
        /// Failed pages and exceptions are written to events rather than thrown, so Integrate
        /// carries on with balances and posting even when this fetch fails.
        /// </summary>
        public void GetTransactions1(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {

            Int32 x = 1;

            if (iRefresh == 0)
            {
                x = 1;
            }

            var stResult = "";
            var stCommand = "";
            try
            {
                for (Int32 theLoop = 1; theLoop <= x; theLoop++)
                {

                    string iCommand1 = theODataServerName + "/GLVoucherRowsAnalysis.svc/GenLedVoucherRows";
                    IRestResponse result1;
                    Int64 iTotalCount = 0;

                    string theUrl;



                    theUrl = "";
                    // A refresh value of 0 is incremental: rows are filtered on EntryDate from the
                    // date part of last_run. Otherwise a non-empty year filters on AccountingYear,
                    // and an empty year leaves only the company filter.
                    if (iRefresh == 0)
                    {
                        // The short date pattern of a copied en-US culture is set to
                        // year-month-day. Format "d" then writes a four-digit year, month and day
                        // joined by hyphens, the form an OData date literal takes.
                        System.Globalization.CultureInfo enUS = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                        enUS.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
                        theUrl = theUrl + @"$filter=EntryDate ge " + last_run.Date.ToString("d", enUS);
                    }
                    else
                    {
                        if (year.Length > 0)
                        {
                            theUrl = theUrl + @"$filter=AccountingYear eq " + year;
                        }
                    }
                    // Joins the company condition with " and " when a filter already exists, or
                    // starts the filter with it otherwise. On a full refresh with an empty year,
                    // the query becomes $filter=Company eq 'code'.
                    theUrl = theUrl + (theUrl.Length > 0 ? " and " : "$filter=") + "Company eq '" + companyCode + "'";

                    // The $count request returns only the number of matching rows as text, and
                    // that number sets the page count.
                    string theCommand = iCommand1 + @"/$count?" + theUrl;
                    stCommand = theCommand;
                    result1 = ExecuteCommand(theCommand, connection);
                    string theCount = result1.Content;

                    theCount = System.Text.RegularExpressions.Regex.Replace(theCount, @"\p{C}+", string.Empty);

                    try
                    {
                        theCount.Trim();
                        iTotalCount = Int64.Parse(theCount);
                    }
                    catch (Exception e1)
                    {
                        string theErr = e1.Message;
                        iTotalCount = System.Convert.ToInt64(theCount);
                    }

                    Int64 iLoopCount = 1;
                    if (iTotalCount > iThrottleLimit)
                    {
                        iLoopCount = iTotalCount / iThrottleLimit;
                        if ((iLoopCount * iThrottleLimit) < iTotalCount)
                        {
                            iLoopCount++;
                        }
                    }

                    // A zero count sets the loop count to 0, so no page request is made.
                    if (iTotalCount == 0)
                    {
                        iLoopCount = 0;
                    }

                    for (int iThrottleLoop = 0; iThrottleLoop < iLoopCount; iThrottleLoop++)
                    {
                        string iCommand = iCommand1 + "?$skip=";
                        Int32 iSkipT = (iThrottleLoop * iThrottleLimit);
                        iCommand = iCommand + iSkipT.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + theUrl;
                        iCommand = iCommand + "&$select=Company,VoucherType,AccountingYear,AccountingPeriod,VoucherNo,RowNo,YearPeriodKey,VoucherDate,Account,CodeB,CodeC,CodeD,CodeE,CodeF,CodeG,CodeH,CodeI,CodeJ,TransCode,CurrencyAmount,Amount,CurrencyCode,Quantity,Text,PartyTypeId,ReferenceSerie,ReferenceNumber,EntryDate,PartyName";
                        stCommand = iCommand;

                        //iFS Actual Transaction AnalysisSet
                        result1 = ExecuteCommand(iCommand, connection);
                        // A failed page is logged with its status and error message, and its rows
                        // are not sent. The loop goes on with the next page.
                        if (result1.StatusCode != System.Net.HttpStatusCode.OK)
                        {
                            stResult = result1.StatusCode.ToString();
                            var stErr = "status: " + stResult + " err: " + result1.ErrorMessage;
                            SqlDataAdapter theAdapter = new SqlDataAdapter();
                            SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                            insertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                            insertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                            insertCommand.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                            insertCommand.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                            insertCommand.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                            insertCommand.Parameters["@entity_id"].Value = this.iGarvizaEntity;
                            insertCommand.Parameters["@user_id"].Value = this.iGarvizaUser;
                            insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(iCommand);
                            insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(stErr);
                            insertCommand.Parameters["@feature"].Value = "D365";

                            theAdapter.InsertCommand = insertCommand;

                            theAdapter.InsertCommand.Connection = connection;
                            if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open) theAdapter.InsertCommand.Connection.Open();
                            theAdapter.InsertCommand.ExecuteNonQuery();
                            theAdapter.InsertCommand.Connection.Close();

                        }
                        else
                        {
                            string theJson = ((JObject)JsonConvert.DeserializeObject(result1.Content.ToString()))["value"].ToString();
                            theReturnedJson = theJson.ToString();
                            // Step 990 marks the JSON as voucher rows. The same integrateCommand
                            // instance carries the entity, user and refresh values that Integrate
                            // set.
                            integrateCommand.Parameters["@integrate_step"].Value = 990;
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
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the fetch, including count parsing and JSON errors. It is
                // logged with the last URL tried and the last failed status, which stays empty if
                // no page failed, and it is not rethrown.
                var stErr = "status: " + stResult + " " + ex.Message;
                SqlDataAdapter theAdapter = new SqlDataAdapter();
                SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                insertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                insertCommand.Parameters["@entity_id"].Value = this.iGarvizaEntity;
                insertCommand.Parameters["@user_id"].Value = this.iGarvizaUser;
                insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(stCommand);
                insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(stErr);
                insertCommand.Parameters["@feature"].Value = "D365";

                theAdapter.InsertCommand = insertCommand;

                theAdapter.InsertCommand.Connection = connection;
                if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open) theAdapter.InsertCommand.Connection.Open();
                theAdapter.InsertCommand.ExecuteNonQuery();
                theAdapter.InsertCommand.Connection.Close();
            }
        }



        /// <summary>
        /// Reads GL balances for one company and accounting year in pages and sends them to the
        /// procedure as step 991. last_run, iRefresh and dtSegDef do not change the query. Failures
        /// are logged to events as in GetTransactions1 and are not thrown.
        /// </summary>
        public void GetPeriodBalances(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            Int32 x = 1;

            if (iRefresh == 0)
            {
                x = 1;
            }

            var stResult = "";
            var stEr = "";
            var stCommand = "";
            try
            {

                for (Int32 theLoop = 1; theLoop <= x; theLoop++)
                {

                    string iCommand1 = theODataServerName + @"/CGlBalanceHandling.svc/GLBalances";
                    IRestResponse result1;
                    Int64 iTotalCount = 0;

                    string theUrl;



                    // The year is placed in the filter without quotes, so it must be numeric text
                    // such as a four-digit year.
                    theUrl = "$filter=Company eq '" + companyCode + "' and AccountingYear eq " + year;
                    string theCommand = iCommand1 + @"/$count?" + theUrl;
                    stCommand = theCommand;
                    result1 = ExecuteCommand(theCommand, connection);
                    string theCount = result1.Content;

                    theCount = System.Text.RegularExpressions.Regex.Replace(theCount, @"\p{C}+", string.Empty);

                    try
                    {
                        theCount.Trim();
                        iTotalCount = Int64.Parse(theCount);
                    }
                    catch (Exception e1)
                    {
                        string theErr = e1.Message;
                        iTotalCount = System.Convert.ToInt64(theCount);
                    }

                    Int64 iLoopCount = 1;
                    // Here the zero check comes before the paging check. A zero total skips the
                    // loop, and a total above 20000 replaces the 1 with the computed page count.
                    if (iTotalCount == 0)
                    {
                        iLoopCount = 0;
                    }
                    if (iTotalCount > iThrottleLimit)
                    {
                        iLoopCount = iTotalCount / iThrottleLimit;
                        if ((iLoopCount * iThrottleLimit) < iTotalCount)
                        {
                            iLoopCount++;
                        }
                    }


                    for (int iThrottleLoop = 0; iThrottleLoop < iLoopCount; iThrottleLoop++)
                    {
                        string iCommand = iCommand1 + "?$skip=";
                        Int32 iSkipT = (iThrottleLoop * iThrottleLimit);
                        iCommand = iCommand + iSkipT.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + theUrl;
                        iCommand = iCommand + "&$select=Company,AccountingYear,AccountingPeriod,PostingCombinationId,SimulationVoucher,YearPeriodKey,Account,CodeB,CodeC,CodeD,CodeE,CodeF,CodeG,CodeH,CodeI,CodeJ,CurrAmountBalance,AmountBalance,CurrencyCode";
                        stCommand = iCommand;

                        result1 = ExecuteCommand(iCommand, connection);
                        if (result1.StatusCode != System.Net.HttpStatusCode.OK)
                        {
                            stResult = result1.StatusCode.ToString();
                            stEr = result1.ErrorMessage;
                            var stErr = "status: " + stResult + " " + stEr;
                            SqlDataAdapter theAdapter = new SqlDataAdapter();
                            SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                            insertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                            insertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                            insertCommand.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                            insertCommand.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                            insertCommand.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                            insertCommand.Parameters["@entity_id"].Value = this.iGarvizaEntity;
                            insertCommand.Parameters["@user_id"].Value = this.iGarvizaUser;
                            insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(iCommand);
                            insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(stErr);
                            insertCommand.Parameters["@feature"].Value = "D365";

                            theAdapter.InsertCommand = insertCommand;

                            theAdapter.InsertCommand.Connection = connection;
                            if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open) theAdapter.InsertCommand.Connection.Open();
                            theAdapter.InsertCommand.ExecuteNonQuery();
                            theAdapter.InsertCommand.Connection.Close();
                        }
                        else
                        {
                            string theJson = ((JObject)JsonConvert.DeserializeObject(result1.Content.ToString()))["value"].ToString();
                            theReturnedJson = theJson.ToString();
                            JArray balanceArray = JsonConvert.DeserializeObject<JArray>(theJson.ToString());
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
                }
            }
            catch (Exception ex)
            {
                var stErr = "status: " + stResult + " " + ex.Message;
                SqlDataAdapter theAdapter = new SqlDataAdapter();
                SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                insertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                insertCommand.Parameters["@entity_id"].Value = this.iGarvizaEntity;
                insertCommand.Parameters["@user_id"].Value = this.iGarvizaUser;
                insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(stCommand);
                insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(stErr);
                insertCommand.Parameters["@feature"].Value = "D365";

                theAdapter.InsertCommand = insertCommand;

                theAdapter.InsertCommand.Connection = connection;
                if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open) theAdapter.InsertCommand.Connection.Open();
                theAdapter.InsertCommand.ExecuteNonQuery();
                theAdapter.InsertCommand.Connection.Close();
            }
        }


        /// <summary>
        /// Reads consolidation balances for one master company across the periods of a year and
        /// sends them as step 992. Paging, error logging and the no-throw behaviour match
        /// GetPeriodBalances.
        /// </summary>
        public void GetPeriodBalances2(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            iRefresh = 1;
            Int32 x = 1;

            if (iRefresh == 0)
            {
                x = 1;
            }

            var stResult = "";
            var stEr = "";
            var stCommand = "";
            try
            {

                for (Int32 theLoop = 1; theLoop <= x; theLoop++)
                {

                    string iCommand1 = theODataServerName + @"/ConsolidationBalanceAnalysis.svc/ConsolBalancesSecuredQuerySet";
                    IRestResponse result1;
                    Int64 iTotalCount = 0;

                    string theUrl;



                    // Periods are compared as text. Year Y selects YearPeriod values from 'Y-01'
                    // to 'Y-12' inclusive, so only two-digit month suffixes of that year fall
                    // inside.
                    theUrl = "$filter=MasterCompany eq '" + companyCode + "' and (YearPeriod ge '" + year + "-01' and YearPeriod le '" + year + "-12')";
                    string theCommand = iCommand1 + @"/$count?" + theUrl;
                    stCommand = theCommand;
                    result1 = ExecuteCommand(theCommand, connection);
                    string theCount = result1.Content;

                    theCount = System.Text.RegularExpressions.Regex.Replace(theCount, @"\p{C}+", string.Empty);

                    try
                    {
                        theCount.Trim();
                        iTotalCount = Int64.Parse(theCount);
                    }
                    catch (Exception e1)
                    {
                        string theErr = e1.Message;
                        iTotalCount = System.Convert.ToInt64(theCount);
                    }

                    Int64 iLoopCount = 1;
                    if (iTotalCount == 0)
                    {
                        iLoopCount = 0;
                    }
                    if (iTotalCount > iThrottleLimit)
                    {
                        iLoopCount = iTotalCount / iThrottleLimit;
                        if ((iLoopCount * iThrottleLimit) < iTotalCount)
                        {
                            iLoopCount++;
                        }
                    }


                    for (int iThrottleLoop = 0; iThrottleLoop < iLoopCount; iThrottleLoop++)
                    {
                        string iCommand = iCommand1 + "?$skip=";
                        Int32 iSkipT = (iThrottleLoop * iThrottleLimit);
                        iCommand = iCommand + iSkipT.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + theUrl;
                        iCommand = iCommand + "&$select=MasterCompany,YearPeriod,Account,CodeB,CodeC,CodeD,CodeE,CodeF,CodeG,CodeH,CodeI,CodeJ,CurrBalanceAmount,BalanceAmount,CurrencyCode";
                        stCommand = iCommand;

                        result1 = ExecuteCommand(iCommand, connection);
                        if (result1.StatusCode != System.Net.HttpStatusCode.OK)
                        {
                            stResult = result1.StatusCode.ToString();
                            stEr = result1.ErrorMessage;
                            var stErr = "status: " + stResult + " " + stEr;
                            SqlDataAdapter theAdapter = new SqlDataAdapter();
                            SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                            insertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                            insertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                            insertCommand.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                            insertCommand.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                            insertCommand.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                            insertCommand.Parameters["@entity_id"].Value = this.iGarvizaEntity;
                            insertCommand.Parameters["@user_id"].Value = this.iGarvizaUser;
                            insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(iCommand);
                            insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(stErr);
                            insertCommand.Parameters["@feature"].Value = "D365";

                            theAdapter.InsertCommand = insertCommand;

                            theAdapter.InsertCommand.Connection = connection;
                            if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open) theAdapter.InsertCommand.Connection.Open();
                            theAdapter.InsertCommand.ExecuteNonQuery();
                            theAdapter.InsertCommand.Connection.Close();
                        }
                        else
                        {
                            string theJson = ((JObject)JsonConvert.DeserializeObject(result1.Content.ToString()))["value"].ToString();
                            theReturnedJson = theJson.ToString();
                            JArray balanceArray = JsonConvert.DeserializeObject<JArray>(theJson.ToString());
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
                }
            }
            catch (Exception ex)
            {
                var stErr = "status: " + stResult + " " + ex.Message;
                SqlDataAdapter theAdapter = new SqlDataAdapter();
                SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                insertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                insertCommand.Parameters["@entity_id"].Value = this.iGarvizaEntity;
                insertCommand.Parameters["@user_id"].Value = this.iGarvizaUser;
                insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(stCommand);
                insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(stErr);
                insertCommand.Parameters["@feature"].Value = "D365";

                theAdapter.InsertCommand = insertCommand;

                theAdapter.InsertCommand.Connection = connection;
                if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open) theAdapter.InsertCommand.Connection.Open();
                theAdapter.InsertCommand.ExecuteNonQuery();
                theAdapter.InsertCommand.Connection.Close();
            }
        }



        /// <summary>
        /// Lists budget entries with entry number, budget name, account, business unit, date and
        /// amount. It also adds one column per segment, filled from the entry's dimension set.
        /// dDimSets must be keyed on the set ID, as GetD365DimensionSets builds it, and must hold a
        /// column for each segment name in dtSegDef.
        /// </summary>
        public DataTable GetBudgets(string companyCode, DataTable dtSegDef, DataTable dDimSets, SqlConnection connection)
        {
            DataTable dt = new DataTable();
            dt.TableName = "budgets";

            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "Entry_No";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);


            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Budget_Name";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "G_L_Account_No";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Business_Unit_Code";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "Date";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "Amount";
            dc.ReadOnly = false;
            dc.Unique = false;
            dt.Columns.Add(dc);

            foreach (var row in dtSegDef.Rows)
            {
                string theSeg = (((DataRow)row)["item"]).ToString();

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = theSeg;
                dc.ReadOnly = false;
                dc.Unique = false;
                dt.Columns.Add(dc);
            }


            //iFS Budget_Ledger_Entries
            string iCommand = theODataServerName + "Company('" + companyCode + @"')/G_LBudgetEntries";

            // The path Company('code')/G_LBudgetEntries is appended to the OData root as is and
            // read in a single request, without $count or paging.
            IRestResponse result = ExecuteCommand(iCommand, connection);
            string theJson = ((JObject)JsonConvert.DeserializeObject(result.Content.ToString()))["value"].ToString();

            IFSBudgetEntries curIFSBudgetEntries;
            JsonSerializer serializer = new JsonSerializer();

            JArray budgetEntriesArray = JsonConvert.DeserializeObject<JArray>(theJson.ToString());

            foreach (JToken jAccount in budgetEntriesArray)
            {
                JObject jObjectSingle = (JObject)jAccount;
                curIFSBudgetEntries = JsonConvert.DeserializeObject<IFSBudgetEntries>(jObjectSingle.ToString());
                DataRow nr = dt.NewRow();
                nr["Entry_No"] = curIFSBudgetEntries.Entry_No;
                nr["Budget_Name"] = curIFSBudgetEntries.Budget_Name;
                nr["G_L_Account_No"] = curIFSBudgetEntries.G_L_Account_No;
                nr["Business_Unit_Code"] = curIFSBudgetEntries.Business_Unit_Code;
                nr["Date"] = curIFSBudgetEntries.Date;
                nr["Amount"] = curIFSBudgetEntries.Amount;

                // Segment cells start as empty strings. Entries without a set, or with a set
                // missing from dDimSets, still get a value in every segment column.
                foreach (var row in dtSegDef.Rows)
                {
                    string theSeg = (((DataRow)row)["item"]).ToString();

                    nr[theSeg] = "";

                }

                // A set ID of 0 means the entry has no dimension set, and the lookup is skipped.
                if (curIFSBudgetEntries.Dimension_Set_ID != 0)
                {
                    DataRow drDim = dDimSets.Rows.Find(curIFSBudgetEntries.Dimension_Set_ID);
                    if (drDim != null)
                    {
                        foreach (var row in dtSegDef.Rows)
                        {
                            string theSeg = (((DataRow)row)["item"]).ToString();

                            nr[theSeg] = drDim[theSeg];

                        }
                    }
                }
                dt.Rows.Add(nr);
            }


            return dt;
        }


        /// <summary>
        /// Runs a full integration for one entity and link and returns a result code. Every
        /// stored-procedure step reuses the integrateCommand created here, so the sequence below is
        /// also the order in which the procedure receives its steps. strYear is a comma-separated
        /// list of years, and transactions, balances and posting repeat for each year.
        /// </summary>
        public Int32 Integrate(System.Data.DataRow theRow, int iUser, int iEntity, int iLink, string strYear, Int32 iRefresh, System.Data.SqlClient.SqlConnection connection)
        {
            Int32 x = IntegrationOK;
            // Stored so that events rows logged by ExecuteCommand and the fetch methods during
            // this run carry the real entity and user.
            iGarvizaEntity = iEntity;
            iGarvizaUser = iUser;

            // Years are split on commas without trimming. "Y1,Y2" runs the per-year loop twice,
            // and a space after a comma stays part of the next year's text.
            string[] theYears = strYear.Split(',');

            // default_item in the options row must hold an integer. It is sent as @company_item to
            // the procedure and to GLTransactionPost.
            int iCompanyItem = Int32.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());

            SqlDataAdapter theAdapter = new SqlDataAdapter();
            string iCommand = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";

            SqlCommand lookupCommand = new SqlCommand(iCommand, connection);
            lookupCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            lookupCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            lookupCommand.Parameters.Add("@return_val", SqlDbType.Int);
            lookupCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;

            lookupCommand.CommandText = iCommand;
            lookupCommand.CommandType = CommandType.Text;
            lookupCommand.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            lookupCommand.ExecuteNonQuery();

            x = (int)lookupCommand.Parameters["@return_val"].Value;


            if (x == -1)
            {
                return IntegrationError;
            }


            // Reads the company code, the integration tag and the start of the incremental window.
            // The window starts at gl_last_run, else last_run, else a day before now. It is
            // shifted by the server's hour offset to UTC and then moved back 2 minutes. For
            // example, 10:00 local on a server five hours behind UTC becomes 15:00 minus 2
            // minutes, which is 14:58.
            iCommand = "select @gl_company_code=l.company_code,@integration_code=proc_integration_tag,@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate())))))) from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            lookupCommand.CommandText = iCommand;
            lookupCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            lookupCommand.Parameters["@link_seq"].Value = iLink;

            lookupCommand.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            lookupCommand.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            lookupCommand.Parameters.Add("@integration_code", SqlDbType.NVarChar, 10);
            lookupCommand.Parameters["@integration_code"].Direction = ParameterDirection.Output;
            lookupCommand.Parameters.Add("@last_run_date", SqlDbType.DateTime);
            lookupCommand.Parameters["@last_run_date"].Direction = ParameterDirection.Output;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            lookupCommand.ExecuteNonQuery();
            string d365Company = lookupCommand.Parameters["@gl_company_code"].Value.ToString();
            string theIntegrationCode = lookupCommand.Parameters["@integration_code"].Value.ToString();
            // The cast needs a matching linked entity row. With none, the output is DBNull and the
            // cast throws.
            DateTime last_run = (DateTime)lookupCommand.Parameters["@last_run_date"].Value;

            last_run.AddMinutes(-1);

            if (bDefaultsLoaded == false)
            {
                GetDefaultSetting(d365Company, connection);
            }

            // Setting -9995 is written as 1 once segment labels have been set further down. A NULL
            // or missing value reads as an empty string here and is treated as 0.
            lookupCommand.CommandText = iCommand = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            lookupCommand.ExecuteNonQuery();
            string do_integrate_segments = lookupCommand.Parameters["@return_val"].Value.ToString();
            if (do_integrate_segments.Length == 0) do_integrate_segments = "0";

            //update timestamps
            iCommand = "update entity_gl_link set last_run = GETDATE()";
            iCommand = iCommand + " where " +
                                    " entity_id = @garviza_entity_id " +
                                    " and sequence = @link_seq";
            lookupCommand.CommandText = iCommand;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            // last_run is stamped with the current time only after the window start was read, so
            // this run still uses the previous value.
            lookupCommand.ExecuteNonQuery();

            // Only on an incremental run (refresh 0) is gl_last_run copied from the just-stamped
            // last_run, which makes it the start of the next incremental window.
            if (iRefresh == 0)
            {
                iCommand = "update entity_gl_link set gl_last_run = last_run";
                iCommand = iCommand + " where " +
                                        " entity_id = @garviza_entity_id " +
                                        " and sequence = @link_seq";
            }
            lookupCommand.CommandText = iCommand;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            lookupCommand.ExecuteNonQuery();


            // Setting -9990 chooses @seglabels: 0 when the setting is 0 or missing, and 1 for any
            // other value.
            lookupCommand.CommandText = iCommand = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            lookupCommand.ExecuteNonQuery();
            string do_load_integration_files = lookupCommand.Parameters["@return_val"].Value.ToString();
            if (do_load_integration_files.Length == 0) do_load_integration_files = "0";


            // A zero count of segment01 rows for the entity sends the run down the first-load path
            // below. On that path, account types are deleted and placeholder segment values are
            // staged.
            lookupCommand.CommandText = iCommand = "select @return_val= count(*) from segment01 where entity_id = @garviza_entity_id";

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            lookupCommand.ExecuteNonQuery();
            string do_do_integration_files = lookupCommand.Parameters["@return_val"].Value.ToString();
            if (do_do_integration_files.Length == 0) do_do_integration_files = "0";

            Int32 iDoDuplicatesExist = Int32.Parse(do_do_integration_files);

            //integrate segments and books
            iCommand = "p_rpt.gl_integration_IFS";

            // Created once per run and reused by every step below and by the fetch methods. The
            // parameters added here are therefore the full set the procedure receives on each
            // call.
            integrateCommand = new SqlCommand(iCommand, connection);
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
            integrateCommand.Parameters["@integration_code"].Value = theIntegrationCode;
            integrateCommand.Parameters.Add("@refresh", SqlDbType.SmallInt);
            integrateCommand.Parameters["@refresh"].Value = iRefresh;
            // Size -1 makes @json an nvarchar(max) parameter, so a whole page of up to 20000 rows
            // fits.
            integrateCommand.Parameters.Add("@json", SqlDbType.NVarChar, -1);
            integrateCommand.Parameters["@json"].Value = "";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            // The prepare step runs first, with an empty @json and the seglabels, user, year,
            // company item and link values set below.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            if (do_load_integration_files.CompareTo("0") == 0)
            {
                integrateCommand.Parameters["@seglabels"].Value = 0;
            }
            else
            {
                integrateCommand.Parameters["@seglabels"].Value = 1;
            }
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = 1;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iCompanyItem;
            integrateCommand.Parameters["@link"].Value = iLink;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            // On a first load, account types with type_id 0 or above are removed before the
            // account-type steps run.
            if (iDoDuplicatesExist == 0)
            {
                lookupCommand.CommandText = iCommand = "delete account_types where entity_id = @garviza_entity_id and type_id>= 0";


                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                lookupCommand.ExecuteNonQuery();
            }

            //load d365 segment/codepart
            DataTable dtSegDef = GetSegmentDef(d365Company, connection);

            #region beningNoXML
            lookupCommand.CommandText = iCommand = "select @return_val= COUNT(*) from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            lookupCommand.ExecuteNonQuery();

            lookupCommand.CommandText = iCommand = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            theAdapter.SelectCommand = lookupCommand;
            DataSet dsBookFilter = new DataSet();
            theAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                theAdapter.Fill(dsBookFilter, IntegrationOptionsFilterBookField);

            }
            catch (SqlException ex1)
            {
                string strEr = ex1.Message;
            }
            catch (System.ArgumentException ex)
            {
                string strEr = ex.Message;
            }
            catch (System.Exception ex)
            {
                string strEr = ex.Message;
            }
            DataTable dtBookFilter = dsBookFilter.Tables[IntegrationOptionsFilterBookField];
            string theBookFilter = "";
            // Builds the book filter from setting_type 0 rows joined by commas; a "*" row replaces
            // the whole filter with "*". Rows B1, B2 give "B1,B2", and rows B1, * give "*". Fill
            // errors above are caught and ignored.
            foreach (var row in dtBookFilter.Rows)
            {
                string st;
                st = (((DataRow)row)["string_value"]).ToString();
                if (st.CompareTo("*") == 0)
                {
                    theBookFilter = "*";
                    break;
                }
                if (theBookFilter.Length != 0)
                {
                    theBookFilter = theBookFilter + ",";
                }
                theBookFilter = theBookFilter + st;

            }

            lookupCommand.CommandText = iCommand = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";
            theAdapter.SelectCommand = lookupCommand;
            DataSet dsPeriodsFilter = new DataSet();
            theAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                theAdapter.Fill(dsPeriodsFilter, "periods_filter");

            }
            catch (SqlException ex1)
            {
                string strEr = ex1.Message;
            }
            catch (System.ArgumentException ex)
            {
                string strEr = ex.Message;
            }
            catch (System.Exception ex)
            {
                string strEr = ex.Message;
            }

            DataTable dtPeriodFilter = dsPeriodsFilter.Tables["periods_filter"];
            string thePeriodFilter = "";
            // The period filter works like the book filter, except that "*" only stops the scan
            // and keeps earlier values. Rows P1, *, P2 give "P1".
            foreach (var row in dtPeriodFilter.Rows)
            {
                string st;
                st = (((DataRow)row)["string_value"]).ToString();
                if (st.CompareTo("*") == 0)
                {
                    break;
                }
                if (thePeriodFilter.Length != 0)
                {
                    thePeriodFilter = thePeriodFilter + ",";
                }
                thePeriodFilter = thePeriodFilter + st;
            }

            // Fills theReturnedJson with the account-type array. Nothing touches that buffer
            // before step 88 reads it.
            GetAccountTypes(d365Company, connection);

            // Link 0 may also set segment labels, and it runs account-type step 96. Other links
            // only send the account-type JSON.
            if (iLink == 0)
            {

                // Runs while setting -9995 is 0 or missing. All segments except id 0 are reset,
                // then one segment per code part is labelled and activated.
                if (do_integrate_segments.CompareTo("0") == 0)
                {
                    lookupCommand.CommandText = iCommand = "update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id and segment_id<>0";
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    lookupCommand.ExecuteNonQuery();
                    iCommand = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity and segment_id=@seg";
                    SqlCommand segCommand = new SqlCommand(iCommand, connection);
                    segCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
                    segCommand.Parameters.Add("@seg", SqlDbType.Int);
                    segCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                    segCommand.Parameters.Add("@len", SqlDbType.Int);
                    int iRow = 1;
                    // Segment ids are assigned by position, starting at 1 for the first code part,
                    // and only segment 1 is marked as the natural account. A code part named X
                    // with 10 characters in third position updates segment 3 with label X and
                    // max_length 10.
                    foreach (DataRow row in dtSegDef.Rows)
                    {
                        if (iRow == 1)
                        {
                            iCommand = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        }
                        else
                        {
                            iCommand = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        }

                        segCommand.CommandText = iCommand;
                        segCommand.Parameters["@garviza_entity_id"].Value = iEntity;
                        segCommand.Parameters["@seg"].Value = iRow;

                        segCommand.Parameters["@name"].Value = row["item"].ToString();
                        // info is an Int32 column filled from MaxNumberOfChar, so the unboxing
                        // cast works directly.
                        segCommand.Parameters["@len"].Value = (int)row["info"];

                        if (connection.State == ConnectionState.Closed)
                        {
                            connection.Open();
                        }
                        segCommand.ExecuteNonQuery();

                        iRow = iRow + 1;
                    }

                    // Replacing setting -9995 with value 1 makes later runs skip this labelling
                    // block.
                    segCommand.CommandText = iCommand = "delete settings where entity_id = @garviza_entity_id and setting = -9995";
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    segCommand.ExecuteNonQuery();
                    segCommand.CommandText = iCommand = "insert into settings values(@garviza_entity_id,-9995,1,1,'')";
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    segCommand.ExecuteNonQuery();
                }

                // Step 88 receives the account-type JSON. The call is skipped when the buffer is
                // empty.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypeLoad;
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

                // @json still holds the account-type JSON, because clearing theReturnedJson does
                // not change the parameter's value.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;

                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }

                integrateCommand.ExecuteNonQuery();
            }
            else
            {
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypeLoad;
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

            int ia = 1;
            // First load only: stages one placeholder value per segment after the first, labelled
            // {none}, with a number made of underscores as long as the segment. A segment of
            // length 4 gets "____", and a length of 0 gets an empty number. Segment 1 is skipped.
            if (iDoDuplicatesExist == 0)
            {
                //load segment values-d365
                ia = 1;
                SqlCommand segDataCommand = new SqlCommand(iCommand, connection);
                segDataCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
                segDataCommand.Parameters.Add("@seg", SqlDbType.Int);
                segDataCommand.Parameters.Add("@user", SqlDbType.Int);
                segDataCommand.Parameters.Add("@number", SqlDbType.NVarChar, 24);
                segDataCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                segDataCommand.Parameters.Add("@item_type", SqlDbType.NVarChar, 24);
                foreach (DataRow row in dtSegDef.Rows)
                {
                    if (ia == 1)
                    {
                        ia = ia + 1;
                    }
                    else
                    {
                        segDataCommand.CommandText = iCommand = "insert into p_rpt.gl_segment_staging values(@garviza_entity_id,@seg,@number,substring(@label,1,80),substring(@label,1,24),-1,@item_type,1,@user)";
                        string iD = "";
                        int ILength = Int32.Parse(row["info"].ToString());
                        if (ILength > 0)
                        {
                            for (int i = 0; i < ILength; i++)
                            {
                                iD = iD + "_";
                            }
                        }
                        segDataCommand.Parameters["@garviza_entity_id"].Value = iEntity;
                        segDataCommand.Parameters["@number"].Value = iD;
                        segDataCommand.Parameters["@label"].Value = "{none}";
                        segDataCommand.Parameters["@item_type"].Value = "";
                        segDataCommand.Parameters["@seg"].Value = ia;
                        segDataCommand.Parameters["@user"].Value = iUser;

                        if (connection.State == ConnectionState.Closed)
                        {
                            connection.Open();
                        }
                        segDataCommand.ExecuteNonQuery();

                        ia = ia + 1;
                    }
                }
            }
            // Loads values for every segment in order. The first goes through GetMainAccounts as
            // step 1. Each later one goes through GetD365DimValues, with its code part and its
            // position as the step.
            ia = 1;
            foreach (var row in dtSegDef.Rows)
            {
                if (ia == 1)
                {
                    GetMainAccounts(d365Company, connection);
                }
                else
                {
                    GetD365DimValues(((((DataRow)row)["codepart"]).ToString()), ia, d365Company, connection);
                }
                ia++;
            }
            #endregion

            ///Do_Books

            iCommand = "p_rpt.gl_integration_D365BC";

            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            // Step 90 runs after the values of every segment have been passed to the procedure.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSegments;
            if (do_load_integration_files.CompareTo("0") == 0)
            {
                integrateCommand.Parameters["@seglabels"].Value = 0;
            }
            else
            {
                integrateCommand.Parameters["@seglabels"].Value = 1;
            }
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = 1;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iCompanyItem;
            integrateCommand.Parameters["@link"].Value = iLink;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();
            //load books
            DataTable dtBooks = GetBooks(d365Company, connection);
            SqlCommand bookCommand = new SqlCommand(iCommand, connection);
            bookCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            bookCommand.Parameters.Add("@user", SqlDbType.Int);

            bookCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24);
            bookCommand.Parameters.Add("@description", SqlDbType.NVarChar, 80);
            // Stages each book from GetBooks, which is the single ACTUAL book, then runs step 91.
            foreach (DataRow row in dtBooks.Rows)
            {
                bookCommand.CommandText = iCommand = "insert into p_rpt.gl_books_staging values(@garviza_entity_id,@name,substring(@description,1,80),@user)";
                bookCommand.Parameters["@garviza_entity_id"].Value = iEntity;
                bookCommand.Parameters["@name"].Value = row["item"].ToString();
                bookCommand.Parameters["@description"].Value = row["info"].ToString();
                bookCommand.Parameters["@user"].Value = iUser;

                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                bookCommand.ExecuteNonQuery();
            }

            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBooks;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            //load calendar
            DataTable dtCalendar = GetD365Calendar(d365Company, connection);
            SqlCommand calCommand = new SqlCommand(iCommand, connection);
            calCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            calCommand.Parameters.Add("@user", SqlDbType.Int);
            calCommand.Parameters.Add("@name", SqlDbType.NVarChar, 80);
            calCommand.Parameters.Add("@year", SqlDbType.Int);
            calCommand.Parameters.Add("@period", SqlDbType.Int);
            calCommand.Parameters.Add("@start", System.Data.SqlDbType.DateTime);
            calCommand.Parameters.Add("@end", System.Data.SqlDbType.DateTime);
            Int32 iPeriod = 1;
            Int32 iYear = 0;
            // Stages one row per accounting period. FiscalYear and FiscalPeriod are parsed from
            // their text, and the dates are unboxed directly.
            foreach (DataRow row in dtCalendar.Rows)
            {
                calCommand.CommandText = iCommand = "insert into p_rpt.gl_calendar_staging values(@garviza_entity_id,@year,@period,@start,@end,@name,@user)";

                DateTime dateStart = (DateTime)row["StartDate"];
                iPeriod = Int32.Parse(row["FiscalPeriod"].ToString());
                iYear = Int32.Parse(row["FiscalYear"].ToString());
                DateTime dateEnd = (DateTime)row["EndDate"];
                calCommand.Parameters["@user"].Value = iUser;
                calCommand.Parameters["@garviza_entity_id"].Value = iEntity;
                calCommand.Parameters["@name"].Value = row["PeriodName"].ToString();
                calCommand.Parameters["@year"].Value = iYear;
                calCommand.Parameters["@period"].Value = iPeriod;
                calCommand.Parameters["@start"].Value = dateStart;
                calCommand.Parameters["@end"].Value = dateEnd;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                calCommand.ExecuteNonQuery();
                iPeriod++;
            }

            // Step 92 runs once every period row is staged.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCalendar;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            //load currency
            DataTable dtCurrency = GetD365Currencies(d365Company, connection);
            SqlCommand curCommand = new SqlCommand(iCommand, connection);
            curCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            curCommand.Parameters.Add("@user", SqlDbType.Int);
            curCommand.Parameters.Add("@code", SqlDbType.NVarChar, 10);
            curCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            curCommand.Parameters.Add("@symbol", SqlDbType.NVarChar, 2);
            curCommand.Parameters.Add("@currency_unit", SqlDbType.Int);
            curCommand.Parameters.Add("@defcur", SqlDbType.SmallInt);
            // The default currency row is staged first, with unit 2 and @defcur 1. Every currency
            // from the service follows with @defcur 0.
            Int32 iCurrencyUnit = 2;
            curCommand.CommandText = iCommand = "insert into p_rpt.gl_currency_staging values(@garviza_entity_id,@code,@label,@symbol,@currency_unit,@defcur,@user)";
            if (theReportingCurrency == "")
            {
                theReportingCurrency = "USD";
            }
            curCommand.Parameters["@user"].Value = iUser;
            curCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            curCommand.Parameters["@code"].Value = theReportingCurrency;
            curCommand.Parameters["@label"].Value = theReportingCurrency;
            curCommand.Parameters["@symbol"].Value = "";
            curCommand.Parameters["@currency_unit"].Value = iCurrencyUnit;
            curCommand.Parameters["@defcur"].Value = 1;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            curCommand.ExecuteNonQuery();

            foreach (DataRow row in dtCurrency.Rows)
            {
                curCommand.Parameters["@user"].Value = iUser;
                curCommand.Parameters["@garviza_entity_id"].Value = iEntity;

                curCommand.Parameters["@code"].Value = row["code"].ToString();
                curCommand.Parameters["@label"].Value = row["displayName"].ToString();
                curCommand.Parameters["@symbol"].Value = row["symbol"].ToString();

                string theDecimals = row["amountDecimalPlaces"].ToString(); ;

                // The currency unit is the text before the first colon of amountDecimalPlaces. "2"
                // gives 2, "2:3" gives 2 and an empty value gives 0. Non-numeric text makes
                // Int32.Parse throw.
                if (theDecimals.Length == 0)
                {
                    iCurrencyUnit = 0;
                }
                else
                {
                    iCurrencyUnit = Int32.Parse(theDecimals.Split(':')[0].ToString());
                }

                curCommand.Parameters["@currency_unit"].Value = iCurrencyUnit;
                curCommand.Parameters["@defcur"].Value = 0;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                curCommand.ExecuteNonQuery();
            }

            // Currency step 93 and transaction-detail step 94 run back to back once all currencies
            // are staged.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCurrency;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();



            // Loads segment defaults and book codes for the entity into ds. Errors during either
            // fill are caught and ignored.
            iCommand = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";
            SqlCommand segDefCommand = new SqlCommand(iCommand, connection);
            segDefCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            segDefCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            theAdapter.SelectCommand = segDefCommand;
            DataSet ds = new DataSet();
            theAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                theAdapter.Fill(ds, "seg_defaults");
                theAdapter.SelectCommand.CommandText = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                theAdapter.Fill(ds, "books");

            }
            catch (SqlException ex1)
            {
                string strEr = ex1.Message;
            }
            catch (System.ArgumentException ex)
            {
                string strEr = ex.Message;
            }
            catch (System.Exception ex)
            {
                string strEr = ex.Message;
            }

            Int32 iPostFailure = IntegrationOK;
            // Each year in the list is fetched, balanced and posted on its own. Each year's posts
            // update x and, on failure, iPostFailure.
            foreach (string curYear in theYears)
            {

                //fetch transactions
                GetTransactions1(d365Company, dtSegDef, curYear, last_run, iRefresh, false, connection);

                //fetch balance
                if (iRefresh == 0)
                {
                    //fetch balance year by year
                    iCommand = "select distinct year from transaction_data_holding where entity_id = @garviza_entity_id and user_id=@user";
                    // On an incremental run, balances are read for every distinct year found in
                    // transaction_data_holding for this entity and user, rather than for curYear.
                    SqlCommand yearCommand = new SqlCommand(iCommand, connection);
                    yearCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
                    yearCommand.Parameters["@garviza_entity_id"].Value = iEntity;
                    yearCommand.Parameters.Add("@user", SqlDbType.Int);
                    yearCommand.Parameters["@user"].Value = iUser;
                    theAdapter.SelectCommand = yearCommand;
                    DataSet dsYear = new DataSet();
                    theAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                    try
                    {
                        theAdapter.Fill(dsYear, "theYears");

                    }
                    catch (SqlException ex1)
                    {
                        string strEr = ex1.Message;
                    }
                    catch (System.ArgumentException ex)
                    {
                        string strEr = ex.Message;
                    }
                    catch (System.Exception ex)
                    {
                        string strEr = ex.Message;
                    }

                    // Both balance sources are read for each year: GL balances as step 991 and
                    // consolidation balances as step 992.
                    foreach (var row in dsYear.Tables["theYears"].Rows)
                    {
                        string objYear = (((DataRow)row)["year"]).ToString();

                        GetPeriodBalances(d365Company, dtSegDef, objYear, last_run, iRefresh, false, connection);
                        GetPeriodBalances2(d365Company, dtSegDef, objYear, last_run, iRefresh, false, connection);

                    }
                }
                else
                {
                    //fetch balance
                    GetPeriodBalances(d365Company, dtSegDef, curYear, last_run, iRefresh, false, connection);
                    // On a full refresh, both balance sources are read for curYear only.
                    GetPeriodBalances2(d365Company, dtSegDef, curYear, last_run, iRefresh, false, connection);
                }

                integrateCommand.Parameters["@year"].Value = curYear;

                iCommand = "p_base.RawPost";
                using (SqlCommand cmdRP = new SqlCommand(iCommand, connection))
                {
                    try
                    {
                        cmdRP.CommandText = iCommand;
                        cmdRP.CommandType = CommandType.StoredProcedure;
                        cmdRP.CommandTimeout = 0;

                        cmdRP.Parameters.Add("@entity_id", SqlDbType.Int);
                        cmdRP.Parameters.Add("@user_id", SqlDbType.Int);
                        cmdRP.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                        cmdRP.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
                        cmdRP.Parameters.Add("@clear_posted", SqlDbType.SmallInt);
                        cmdRP.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
                        cmdRP.Parameters.Add("@return_val", SqlDbType.Int);

                        cmdRP.Parameters["@return_val"].Value = 0;
                        cmdRP.Parameters["@return_val"].Direction = ParameterDirection.Output;

                        cmdRP.Parameters["@entity_id"].Value = iEntity;
                        cmdRP.Parameters["@user_id"].Value = iUser;
                        cmdRP.Parameters["@integration_id"].Value = theIntegrationCode;
                        // The batch name is int_ followed by the current date as a short date
                        // string in the thread's culture.
                        cmdRP.Parameters["@batch_name"].Value = "int_" + DateTime.Now.ToShortDateString();
                        cmdRP.Parameters["@clear_posted"].Value = 1;
                        cmdRP.Parameters["@reverse_sign"].Value = 0;

                        if (connection.State == ConnectionState.Closed)
                        {
                            connection.Open();
                        }
                        cmdRP.ExecuteNonQuery();

                        // RawPost results 0 and -2 count as success. -1 and every other value
                        // become IntegrationPostFailed.
                        x = (int)cmdRP.Parameters["@return_val"].Value;
                        if (x == 0)
                        {
                            x = IntegrationOK;
                        }
                        else if (x == -1)
                        {
                            x = IntegrationPostFailed;
                        }
                        else if (x == -2)
                        {
                            x = IntegrationOK;
                        }
                        else
                        {
                            x = IntegrationPostFailed;
                        }
                        cmdRP.Connection.Close();
                    }

                    catch (SqlException ex)
                    {
                        string strEr = ex.Message;
                        iPostFailure = x = IntegrationPostFailed;
                        continue;
                    }
                    catch (System.ArgumentException ex)
                    {
                        string strEr = ex.Message;
                        iPostFailure = x = IntegrationPostFailed;
                        continue;
                    }
                    catch (System.Exception ex)
                    {
                        string strEr = ex.Message;
                        iPostFailure = x = IntegrationPostFailed;
                        continue;
                    }
                    finally
                    {
                        // The connection is always closed after each post, even on error. The next
                        // command reopens it through its Closed check. An exception marks the post
                        // as failed and skips GLTransactionPost for this year.
                        connection.Close();
                    }
                }

                iCommand = "p_base.GLTransactionPost";
                using (SqlCommand cmdRP = new SqlCommand(iCommand, connection))
                {
                    try
                    {
                        cmdRP.CommandText = iCommand;
                        cmdRP.CommandType = CommandType.StoredProcedure;
                        cmdRP.CommandTimeout = 0;

                        cmdRP.Parameters.Add("@entity_id", SqlDbType.Int);
                        cmdRP.Parameters.Add("@user_id", SqlDbType.Int);
                        cmdRP.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                        cmdRP.Parameters.Add("@company_item", SqlDbType.Int);
                        cmdRP.Parameters["@company_item"].Value = iCompanyItem;
                        cmdRP.Parameters.Add("@refresh", SqlDbType.Int);
                        cmdRP.Parameters["@refresh"].Value = iRefresh;
                        cmdRP.Parameters.Add("@return_val", SqlDbType.Int);

                        cmdRP.Parameters["@return_val"].Value = 0;
                        cmdRP.Parameters["@return_val"].Direction = ParameterDirection.Output;

                        cmdRP.Parameters["@entity_id"].Value = iEntity;
                        cmdRP.Parameters["@user_id"].Value = iUser;
                        cmdRP.Parameters["@integration_id"].Value = theIntegrationCode;

                        if (connection.State == ConnectionState.Closed)
                        {
                            connection.Open();
                        }
                        cmdRP.ExecuteNonQuery();
                        // For GLTransactionPost, 0 and -2 become IntegrationOK and -1 becomes
                        // IntegrationPostFailed. Other values pass through unchanged, so a return
                        // of 5 stays 5 and is recorded as a failure below. Exceptions here are
                        // swallowed, leaving x at the RawPost result.
                        x = (int)cmdRP.Parameters["@return_val"].Value;
                        if (x == 0)
                        {
                            x = IntegrationOK;
                        }

                        if (x == -1)
                        {
                            x = IntegrationPostFailed;
                        }
                        if (x == -2)
                        {
                            x = IntegrationOK;
                        }


                        cmdRP.Connection.Close();
                    }

                    catch (SqlException ex)
                    {
                        string strEr = ex.Message;
                    }
                    catch (System.ArgumentException ex)
                    {
                        string strEr = ex.Message;
                    }
                    catch (System.Exception ex)
                    {
                        string strEr = ex.Message;
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
                if (x != IntegrationOK) iPostFailure = x;

            }

            // The last failed post result from any year is returned, otherwise the result of the
            // last post for the last year in the list.
            if (iPostFailure != IntegrationOK) x = iPostFailure;
            return x;
        }

        /// <summary>
        /// Loads the server names and credentials for a link into the fields that every request
        /// uses, then returns true. iLookupType 2 treats iLink as a gl_link_id and reads gl_link
        /// directly. Any other value finds the link through the entity and its link sequence.
        /// </summary>
        public bool Configure(int iEntity, int iLink, int iLookupType, System.Data.SqlClient.SqlConnection connection)
        {
            SqlDataAdapter theAdapter = new SqlDataAdapter();
            string iCommand = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";

            SqlCommand lookupCommand = new SqlCommand(iCommand, connection);
            lookupCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            lookupCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            lookupCommand.Parameters.Add("@return_val", SqlDbType.Int);
            lookupCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;

            lookupCommand.CommandText = iCommand;
            lookupCommand.CommandType = CommandType.Text;
            lookupCommand.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            lookupCommand.ExecuteNonQuery();

            if ((int)lookupCommand.Parameters["@return_val"].Value == -1)
            {
                return false;
            }

            if (iLookupType != 2)
            {
                iCommand = @"select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            }
            else
            {
                iCommand = @"select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from gl_link g where g.integration_installed = 1 and g.gl_link_id= @link_seq";
            }
            lookupCommand.CommandText = iCommand;
            lookupCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            lookupCommand.Parameters["@link_seq"].Value = iLink;

            lookupCommand.Parameters.Add("@gl_odata_server", SqlDbType.NVarChar, 250);
            lookupCommand.Parameters["@gl_odata_server"].Direction = ParameterDirection.Output;
            lookupCommand.Parameters.Add("@gl_api_server", SqlDbType.NVarChar, 250);
            lookupCommand.Parameters["@gl_api_server"].Direction = ParameterDirection.Output;
            lookupCommand.Parameters.Add("@gl_uid", SqlDbType.NVarChar, -1);
            lookupCommand.Parameters["@gl_uid"].Direction = ParameterDirection.Output;
            lookupCommand.Parameters.Add("@gl_key", SqlDbType.NVarChar, -1);
            lookupCommand.Parameters["@gl_key"].Direction = ParameterDirection.Output;
            lookupCommand.Parameters.Add("@gl_api_client_id", SqlDbType.NVarChar, -1);
            lookupCommand.Parameters["@gl_api_client_id"].Direction = ParameterDirection.Output;
            lookupCommand.Parameters.Add("@gl_api_client_secret", SqlDbType.NVarChar, -1);
            lookupCommand.Parameters["@gl_api_client_secret"].Direction = ParameterDirection.Output;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            lookupCommand.ExecuteNonQuery();
            string clientID = lookupCommand.Parameters["@gl_api_client_id"].Value.ToString();
            string theSecret = lookupCommand.Parameters["@gl_api_client_secret"].Value.ToString();
            string odataServerName = lookupCommand.Parameters["@gl_odata_server"].Value.ToString();
            // Both server names must be non-empty, because the last character is read with
            // Substring before any length check. A trailing backslash is dropped, and the token
            // server name then gets a trailing slash: srv\ becomes srv and then srv/.
            if (odataServerName.Substring(odataServerName.Length - 1, 1).CompareTo("\\") == 0)
            {
                odataServerName = odataServerName.Substring(0, odataServerName.Length - 1);
            }
            string apiServerName = lookupCommand.Parameters["@gl_api_server"].Value.ToString();
            if (apiServerName.Substring(apiServerName.Length - 1, 1).CompareTo("\\") == 0)
            {
                apiServerName = apiServerName.Substring(0, apiServerName.Length - 1);
            }

            if (apiServerName.Length == 0 || apiServerName.Substring(apiServerName.Length - 1, 1).CompareTo("/") != 0)
            {
                apiServerName = apiServerName + "/";
            }
            string gl_user_id = lookupCommand.Parameters["@gl_uid"].Value.ToString();
            string gl_key = lookupCommand.Parameters["@gl_key"].Value.ToString();

            // The stored user id, key and client secret are passed through NativeMethods.UnMask
            // along with a 5000-capacity builder each. The builder's text after the call is what
            // the fields receive. The client id is stored as read.
            System.Text.StringBuilder _gl_user_id, _gl_key, _secret;
            _gl_user_id = new System.Text.StringBuilder("", 5000);
            NativeMethods.UnMask(gl_user_id, _gl_user_id, 5000);

            _gl_key = new System.Text.StringBuilder("", 5000);
            NativeMethods.UnMask(gl_key, _gl_key, 5000);

            _secret = new System.Text.StringBuilder("", 5000);
            NativeMethods.UnMask(theSecret, _secret, 5000);
            theClientID = clientID;
            theClientSecret = _secret.ToString();
            theODataServerName = odataServerName;
            theAPIServerName = apiServerName;
            theUserName = _gl_user_id.ToString();
            theAccessKey = _gl_key.ToString();

            // theBaseURL takes the same OData root as theODataServerName.
            theBaseURL = theODataServerName;
            return true;
        }

        /// <summary>
        /// Gets an access token through the OAuth client-credentials grant from theAPIServerName.
        /// It returns a GET request carrying that token as a Bearer authorization header. It is
        /// called for every ExecuteCommand and every throttling retry, so no token is cached
        /// between calls.
        /// </summary>
        private RestSharp.RestRequest GetRequestAuthClient()
        {

            // ServicePointManager.SecurityProtocol is a process-wide setting, so enabling TLS 1.0,
            // 1.1 and 1.2 here applies to all later connections the process opens, not only this
            // client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            var client = new RestSharp.RestClient(theAPIServerName);

            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/x-www-form-urlencoded");
            // The form body holds the grant type, the openid and microprofile-jwt scopes, the
            // client id as stored and the URL-escaped client secret.
            request.AddParameter("application/x-www-form-urlencoded", "grant_type=client_credentials&scope=openid microprofile-jwt&client_id=" + theClientID + "&client_secret=" + Uri.EscapeDataString(theClientSecret) + "", RestSharp.ParameterType.RequestBody);
            RestSharp.IRestResponse response_tk = client.Execute(request);
            var StatusCodeTK = response_tk.StatusCode;
            // The token is read from the access_token member of the JSON reply. A reply that is
            // not JSON makes JObject.Parse throw.
            dynamic tk_obj = Newtonsoft.Json.Linq.JObject.Parse(response_tk.Content);
            string _token = tk_obj.access_token;

            // A fresh GET request replaces the token POST. The caller gets a request with only the
            // authorization header and no resource path.
            request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.AddHeader("authorization", "Bearer " + _token + "");

            return request;
        }

        /// <summary>
        /// Forwards to GetRequestAuthClient, so every request built in ExecuteCommand uses a
        /// client-credentials token.
        /// </summary>
        private RestSharp.RestRequest GetRequestAuthBasic()
        {
            return GetRequestAuthClient();
        }

    }
}
