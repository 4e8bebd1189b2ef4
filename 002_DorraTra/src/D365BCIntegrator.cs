using System;
using System.Collections;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Net;
using System.Security;
using System.Security.Permissions;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace DorraTra
{
    /// <summary>
    /// interfaces with D365 BC API services
    /// </summary>
    /// 
    public class D365BCIntegrator
    {
        #region Private Subroutines & Functions
        /// <summary>
        /// Root URL for every data call. Configure sets it to the normalised OData server name,
        /// which ends in "/", followed by "v2.0/" and the two unmasked values, each with a trailing
        /// slash. Callers therefore append relative paths such as "api/v2.0/companies" or
        /// "ODataV4/Company(...)" directly.
        /// </summary>
        private string theODataServerName = "";
        /// <summary>
        /// The OData server name as Configure normalised it, before the path segments are added. It
        /// only serves as the prefix of the OAuth scope, which becomes this value followed by
        /// ".default".
        /// </summary>
        private string theBaseURL = "";
        /// <summary>
        /// Token endpoint. GetRequestAuthClient posts the client-credentials form to this URL.
        /// Configure copies it from the link's gl_db_name column and makes sure it ends in "/".
        /// </summary>
        private string theAPIServerName = "";
        /// <summary>
        /// Filled by Configure from unmasked link data. Together with theAccessKey it becomes a
        /// path segment of theODataServerName; it is not sent as a header.
        /// </summary>
        private string theUserName = "";
        private string theAccessKey = "";
        /// <summary>
        /// Client id and unmasked client secret that go into the token request body. The secret is
        /// URL-escaped there; the id is sent as stored.
        /// </summary>
        private string theClientID = "";
        private string theClientSecret = "";
        private string theReturnedJson = "";

        /// <summary>
        /// Column names of the integration options row. Of these, the shown code reads only
        /// default_item, the company item number in Integrate, and uses book_filter as the name of
        /// a DataSet table.
        /// </summary>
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
        /// <summary>
        /// Result codes for Integrate. It returns 0 on success and IntegrationInvalidOptions when
        /// the BC company lookup gives no display name. When a posting step does not report
        /// success, it returns IntegrationPostFailed or another non-zero post result.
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
        private const int IntegrateStepCalculateOpeningBalances = 97;
        private const int IntegrateStepBeginningBalance = 98;
        private const int IntegrateStepTransactionData = 99;
        /// <summary>
        /// Page size for every paged read, used both as $top and as the $skip step; Configure also
        /// uses it as the capacity of the unmask buffers. Example: 12001 rows give 12001/5000 = 2
        /// pages, and because 2*5000 &lt; 12001 a third page is added, with skips 0, 5000 and
        /// 10000.
        /// </summary>
        private const int iThrottleLimit = 5000;
        private SqlCommand integrateCommand;
        private bool bUseMapping;
        /// <summary>
        /// Entity and user ids used by the staging queries and the error logging. They stay -1
        /// until Integrate assigns them, so methods called on their own before Integrate query and
        /// tag rows with -1.
        /// </summary>
        private int iGarvizaEntity = -1;
        private int iGarvizaUser = -1;
        
        /// <summary>
        /// Fetches a client-credentials token and returns a new GET request that carries it as a
        /// bearer header. Every REST call in this class comes through here first, so each data
        /// request costs one extra token request. The returned request is executed against whatever
        /// URL the caller's RestClient holds.
        /// </summary>
        private RestRequest GetRequestAuthClient()
        {
            // new tls protocols 
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            // authorize the client
            var __auth_client = new RestClient(theAPIServerName);
            // The token request posts a form-encoded body carrying grant_type, scope, client id
            // and the escaped secret.
            var __auth_request = new RestRequest(Method.POST);
            __auth_request.AddHeader("cache-control", "no-cache");
            __auth_request.AddHeader("content-type", "application/x-www-form-urlencoded");
            // The scope is theBaseURL with ".default" appended, so a base S ending in "/" gives
            // "S/.default" minus the duplicate, i.e. S followed by ".default". Only the secret
            // goes through Uri.EscapeDataString, so characters such as "&" or "+" in it cannot
            // split or alter the form fields.
            __auth_request.AddParameter("application/x-www-form-urlencoded", "grant_type=client_credentials&scope=" + theBaseURL + ".default&client_id=" + theClientID + "&client_secret=" + Uri.EscapeDataString(theClientSecret), ParameterType.RequestBody);
            IRestResponse authResponse = __auth_client.Execute(__auth_request);
            HttpStatusCode statusCode = authResponse.StatusCode;
            // The token response body is parsed as a JSON object. A body that is not a JSON object
            // makes JObject.Parse throw, and the exception goes to the caller.
            dynamic __returnedJson = JObject.Parse(authResponse.Content);
            string accessToken = __returnedJson.access_token;

            // create new request for API calls
            var __request = new RestRequest(Method.GET);
            // The returned request is GET only. Callers pass it to RestClient.Execute, so the URL
            // and query string come from the client, not from this request.
            __request.AddHeader("authorization", "Bearer " + accessToken);
            return __request;
        }

        /// <summary>
        /// Pass-through so that all data calls go through one method; it returns the same
        /// client-credentials request.
        /// </summary>
        private RestRequest GetRequestAuthBasic()
        {
            return GetRequestAuthClient();
        }
        #endregion

        #region Public subroutines & functions
        /// <summary>
        /// returns the companies in the environment
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetCompanies()
        {
            // Lists the companies the credentials can see: one row per element of the "value"
            // array, with the company id in dItem and a label in info.
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "gl_items_list";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "dItem";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "info";
            col2.ReadOnly = false;
            col2.Unique = false;
            returnTable.Columns.Add(col2);

            // The companies endpoint is built on theODataServerName, so Configure must already
            // have run.
            var __client = new RestClient(theODataServerName + "api/v2.0/companies");
            IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
            var __content = authResponse.Content.ToString();
            dynamic __returnedJson = JObject.Parse(__content);
            var __serializer = new JsonSerializer();
            foreach (var __jtoken in JArray.Parse(__returnedJson.value.ToString()))
            {
                var __jObject = (JObject)__jtoken;
                var __returnedObj = (BCCompany)JsonConvert.DeserializeObject<BCCompany>(__jObject.ToString());
                DataRow theRow = returnTable.NewRow();
                theRow["dItem"] = __returnedObj.id;
                // displayName is preferred; when it is empty, the company's name is used instead
                // so that info always gets some label.
                if (__returnedObj.displayName.Length == 0)
                    theRow["info"] = __returnedObj.name;
                else
                    theRow["info"] = __returnedObj.displayName;
                returnTable.Rows.Add(theRow);
            }

            return returnTable;
        }

        public BCCompanyInfo GetD365Company(string d365Company)
        {
            // Returns the companyInformation record of one company. The company id is placed
            // unquoted inside the parentheses of the URL.
            BCCompanyInfo retObj = new BCCompanyInfo();

            var __client = new RestClient(theODataServerName + "api/v2.0/companies(" + d365Company + ")/companyInformation");
            IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
            var __content = authResponse.Content.ToString();
            dynamic __returnedJson = JObject.Parse(__content);
            var __serializer = new JsonSerializer();
            // If the array holds several elements, the last one is kept. An empty array leaves the
            // newly constructed object, which Integrate rejects when its displayName is null or
            // empty.
            foreach (var __jtoken in JArray.Parse(__returnedJson.value.ToString()))
            {
                var __jObject = (JObject)__jtoken;
                retObj = (BCCompanyInfo)JsonConvert.DeserializeObject<BCCompanyInfo>(__jObject.ToString());
            }
            return retObj;
        }

        /// <summary>
        /// Reads the accounting periods that start on or after BCCalendarDate and leaves their raw
        /// JSON in theReturnedJson for the calendar load step in Integrate. The returned table is
        /// what Integrate sorts when it checks fiscal-year starts. Only Starting_Date, Name and
        /// New_Fiscal_Year are filled; the other five columns stay DBNull.
        /// </summary>
        public System.Data.DataTable GetCalendar(string companyCode, DateTime BCCalendarDate)
        {
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "gl_items_list";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.DateTime");
            col1.ColumnName = "Starting_Date";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "Name";
            col2.ReadOnly = false;
            col2.Unique = false;
            returnTable.Columns.Add(col2);

            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.Int16");
            col3.ColumnName = "New_Fiscal_Year";
            col3.ReadOnly = false;
            col3.Unique = false;
            returnTable.Columns.Add(col3);

            DataColumn col4 = new DataColumn();
            col4.DataType = System.Type.GetType("System.Int16");
            col4.ColumnName = "Closed";
            col4.ReadOnly = false;
            col4.Unique = false;
            returnTable.Columns.Add(col4);

            DataColumn col5 = new DataColumn();
            col5.DataType = System.Type.GetType("System.Int16");
            col5.ColumnName = "Date_Locked";
            col5.ReadOnly = false;
            col5.Unique = false;
            returnTable.Columns.Add(col5);

            DataColumn col6 = new DataColumn();
            col6.DataType = System.Type.GetType("System.Int16");
            col6.ColumnName = "InvtPeriod_IsInvtPeriodClosed_Starting_Date";
            col6.ReadOnly = false;
            col6.Unique = false;
            returnTable.Columns.Add(col6);

            DataColumn col7 = new DataColumn();
            col7.DataType = System.Type.GetType("System.String");
            col7.ColumnName = "Average_Cost_Period";
            col7.ReadOnly = false;
            col7.Unique = false;
            returnTable.Columns.Add(col7);

            DataColumn col8 = new DataColumn();
            col8.DataType = System.Type.GetType("System.String");
            col8.ColumnName = "Average_Cost_Calc_Type";
            col8.ReadOnly = false;
            col8.Unique = false;
            returnTable.Columns.Add(col8);

            // $select limits the reply to the three fields that the table uses.
            string theCommand = theODataServerName + "/ODataV4/Company('" + companyCode + "')/MSXAccountingPeriods?$select=Starting_Date,Name,New_Fiscal_Year";

            // The filter date is written as yyyy-MM-dd by hand. Month and day below 10 get a
            // leading zero, so month 3 and day 5 are written "03" and "05".
            theCommand += "&$filter=Starting_Date ge " + BCCalendarDate.Year.ToString() + "-";
            if (BCCalendarDate.Month < 10)
                theCommand += "0";
            theCommand += BCCalendarDate.Month.ToString() + "-";
            if (BCCalendarDate.Day < 10)
                theCommand += "0";
            theCommand += BCCalendarDate.Day.ToString();

            var __client = new RestClient(theCommand);

            IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
            var __content = authResponse.Content.ToString();
            dynamic __returnedJson = JObject.Parse(__content);

            var theData = __returnedJson.value.ToString();
            // Kept for Integrate, which sends it with IntegrateStepLoadCalendar right after this
            // call. Any other reader called in between would overwrite it.
            theReturnedJson = theData;

            var array = (JArray)JsonConvert.DeserializeObject(theData.ToString());
            var __serializer = new JsonSerializer();
            // Each element is deserialized on its own into BCAccountingPeriods, so any fields that
            // type does not declare are ignored.
            foreach (var __jtoken in array)
            {
                var __jObject = (JObject)__jtoken;
                var __returnedObj = (BCAccountingPeriods)JsonConvert.DeserializeObject<BCAccountingPeriods>(__jObject.ToString());

                DataRow theRow = returnTable.NewRow();
                theRow["Starting_Date"] = __returnedObj.Starting_Date;
                theRow["Name"] = __returnedObj.Name;
                theRow["New_Fiscal_Year"] = __returnedObj.New_Fiscal_Year;
                returnTable.Rows.Add(theRow);
            }

            return returnTable;
        }

        /// <summary>
        /// Resolves the BC company id for an entity and link sequence, then lists the fiscal years
        /// of that company.
        /// </summary>
        public System.Data.DataTable GetYears(int iEntity, int iLink, SqlConnection connection)
        {
            string sCommand;
            // The output parameter receives d365ID from the company map row with map_type 0 and
            // entity_id 0 whose pID, converted to text of up to four characters, equals the link's
            // gl_entity_code. Only linked entities with an installed integration match. If no row
            // matches, the output stays DBNull.
            sCommand = "select @gl_company_code=d.d365ID " +
            "from entities e " +
            "inner join entity_gl_link l on e.entity_id = l.entity_id " +
            "inner join gl_link g on l.gl_link_id = g.gl_link_id " +
            "inner join p_rpt.gl_d365companymap d on convert(nvarchar(4),d.pID)=l.gl_entity_code " +
            "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq and d.map_type=0 and d.entity_id=0";

            SqlCommand cmd = new SqlCommand(sCommand, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;

            cmd.Parameters.Add("@link_seq", SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;

            cmd.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;

            cmd.CommandText = sCommand;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            // A DBNull output gives "" here, and the BC call is then made with an empty company
            // id.
            string d365ID = cmd.Parameters["@gl_company_code"].Value.ToString();

            return GetYears(d365ID);

        }

        /// <summary>
        /// Builds the list of fiscal years from the company's accounting periods, one row per
        /// distinct year, with the year text in both item and info. A year begins at a period
        /// flagged New_Fiscal_Year. If that period does not start in January, the year is numbered
        /// one above the calendar year in which it starts.
        /// </summary>
        public System.Data.DataTable GetYears(string d365Company)
        {
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "gl_items_list";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "item";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "info";
            col2.ReadOnly = false;
            col2.Unique = false;
            returnTable.Columns.Add(col2);
            
            // There is no filter or paging; all accounting periods are read in one request.
            var __client = new RestClient(theODataServerName + "ODataV4/Company('" + d365Company + "')/MSXAccountingPeriods");
            IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
            var __content = authResponse.Content.ToString();
            dynamic __returnedJson = JObject.Parse(__content);
            var theArray = JArray.Parse(__returnedJson.value.ToString());
            ArrayList theyears = new ArrayList();
            Boolean baddFiscalYear = false;
            var __serializer = new JsonSerializer();
            foreach (var __jtoken in theArray)
            {
                var __jObject = (JObject)__jtoken;
                var __link = (BCAccountingPeriods)JsonConvert.DeserializeObject<BCAccountingPeriods>(__jObject.ToString());

                // The year starts as the calendar year of the period start. Once baddFiscalYear is
                // on, every unflagged period is shifted up by one as well. Tracing monthly periods
                // from month 7 of year Y: months 7 to 12 give Y+1, and periods of calendar year
                // Y+1 give Y+2 until the next flagged period.
                DateTime ddate = __link.Starting_Date;
                int idate = ddate.Year;
                // A flagged period outside January turns baddFiscalYear on, and it stays on for
                // all later periods; the period itself counts as the next year. Example: a flagged
                // period starting in month 7 of year Y yields Y+1, while a flagged January period
                // keeps its own year.
                if (__link.New_Fiscal_Year == true)
                {
                    if (ddate.Month != 1) 
                    { 
                        baddFiscalYear = true;
                        idate = idate + 1;
                    }
                }
                else
                    if (baddFiscalYear == true) idate = idate + 1;

                // bFound is true when the year is not yet in the list, meaning "add it". The
                // ArrayList holds the years already emitted, so each year appears once.
                Boolean bFound = true;
                foreach (int thisyear in theyears)
                {
                    if (thisyear == idate)
                    {
                        bFound = false;
                        break;
                    }
                }

                // With shifted years, the year before is also added if it is missing. In the trace
                // above, the first flagged period adds Y first and then Y+1 further down.
                if (baddFiscalYear)
                {
                    Boolean bFindit = true;
                    foreach (int thisyear in theyears)
                    {
                        if (thisyear == idate - 1)
                        {
                            bFindit = false;
                            break;
                        }
                    }

                    if (bFindit)
                    {
                        DataRow theRow = returnTable.NewRow();
                        theRow["item"] = (idate - 1).ToString();
                        theRow["info"] = (idate - 1).ToString();
                        returnTable.Rows.Add(theRow);
                        theyears.Add(idate - 1);
                    }

 
                }

                // Rows are added in the order the periods arrive, so the table follows the API's
                // order rather than a numeric sort.
                if (bFound)
                {

                    DataRow theRow = returnTable.NewRow();
                    theRow["item"] = idate.ToString();
                    theRow["info"] = idate.ToString();
                    returnTable.Rows.Add(theRow);

                    theyears.Add(idate);
                }
            }

            return returnTable;
        }
        
        /// <summary>
        /// Returns the company's currencies; with iRefresh 0 only those modified since last_run.
        /// The company's own currency is not in this list; Integrate adds it separately.
        /// </summary>
        public System.Data.DataTable GetCurrencies(string companyCode, DateTime last_run, int iRefresh)
        {
            System.Data.DataTable theReturnTable = new System.Data.DataTable();
            theReturnTable.TableName = "currencies";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "id";
            col1.ReadOnly = false;
            col1.Unique = false;
            theReturnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "code";
            col2.ReadOnly = false;
            col2.Unique = false;
            theReturnTable.Columns.Add(col2);

            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "displayName";
            col3.ReadOnly = false;
            col3.Unique = false;
            theReturnTable.Columns.Add(col3);

            DataColumn col4 = new DataColumn();
            col4.DataType = System.Type.GetType("System.String");
            col4.ColumnName = "symbol";
            col4.ReadOnly = false;
            col4.Unique = false;
            theReturnTable.Columns.Add(col4);

            DataColumn col5 = new DataColumn();
            col5.DataType = System.Type.GetType("System.String");
            col5.ColumnName = "amountDecimalPlaces";
            col5.ReadOnly = false;
            col5.Unique = false;
            theReturnTable.Columns.Add(col5);

            DataColumn col6 = new DataColumn();
            col6.DataType = System.Type.GetType("System.String");
            col6.ColumnName = "amountRoundingPrecision";
            col6.ReadOnly = false;
            col6.Unique = false;
            theReturnTable.Columns.Add(col6);

            DataColumn col7 = new DataColumn();
            col7.DataType = System.Type.GetType("System.DateTime");
            col7.ColumnName = "lastModifiedDateTime";
            col7.ReadOnly = false;
            col7.Unique = false;
            theReturnTable.Columns.Add(col7);

            var theCommand = theODataServerName + "api/v2.0/companies(" + companyCode + ")/currencies";
            // The "o" format of a DateTime with unspecified kind carries no offset, so "Z" is
            // appended to mark it as UTC. The last_run from Integrate has already been shifted to
            // UTC in SQL. A DateTime of kind Utc would already end in "Z" and would get a second
            // one.
            if (iRefresh == 0)
                theCommand = theCommand + "?$filter=lastModifiedDateTime ge " + last_run.ToString("o") + "Z";
            // construct URL
            var __client = new RestClient(theCommand);

            //get request
            IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
            var __content = authResponse.Content.ToString();

            // response body
            dynamic __returnedJson = JObject.Parse(__content);
            var __serializer = new JsonSerializer();
            // The table is filled from "value" only. There is no paging, so only what the endpoint
            // returns in one reply is read.
            foreach (var __jtoken in JArray.Parse(__returnedJson.value.ToString()))
            {
                var __jObject = (JObject)__jtoken;
                var __returnedObj = (BCCurrencies)JsonConvert.DeserializeObject<BCCurrencies>(__jObject.ToString());
                DataRow theRow = theReturnTable.NewRow();
                theRow["id"] = __returnedObj.id;
                theRow["code"] = __returnedObj.code;
                theRow["displayName"] = __returnedObj.displayName;
                theRow["symbol"] = __returnedObj.symbol;
                theRow["amountDecimalPlaces"] = __returnedObj.amountDecimalPlaces;
                theRow["amountRoundingPrecision"] = __returnedObj.amountRoundingPrecision;
                theRow["lastModifiedDateTime"] = __returnedObj.lastModifiedDateTime;
                theReturnTable.Rows.Add(theRow);
            }
            return theReturnTable;
        }

        /// <summary>
        /// Gets the segment definitions from D365BC
        /// </summary>
        /// <param name="iEntity">the Garviza entity</param>
        /// <param name="iLink">the GL link sequence</param>
        /// <returns></returns>
        public System.Data.DataTable GetSegmentDef(int iEntity, int iLink, SqlConnection connection)
        {
            // Builds the shared stored-procedure command on first use and runs the prepare step
            // once, with the fixed integration code "~D365BC~", refresh 1 and segment labels on.
            // It sends iGarvizaEntity and iGarvizaUser rather than iEntity, and these are -1
            // unless Integrate has already set them. If Integrate already built the command, this
            // block is skipped.
            if (integrateCommand == null)
            {
                string __cmdText;
                __cmdText = "p_rpt.gl_integration_D365BC";
                integrateCommand = new SqlCommand(__cmdText, connection);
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
                integrateCommand.Parameters["@integration_code"].Value = "~D365BC~";
                integrateCommand.Parameters.Add("@refresh", SqlDbType.SmallInt);
                integrateCommand.Parameters["@refresh"].Value = 1;
                integrateCommand.Parameters.Add("@json", SqlDbType.NVarChar, -1);
                integrateCommand.Parameters["@json"].Value = "";
                integrateCommand.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
                integrateCommand.Parameters["@seglabels"].Value = 1;
                integrateCommand.Parameters["@user_id"].Value = iGarvizaUser;
                integrateCommand.Parameters["@nat_seg"].Value = 1;
                integrateCommand.Parameters["@year"].Value = "";
                integrateCommand.Parameters["@company_item"].Value = -1;
                integrateCommand.Parameters["@link"].Value = iLink;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                int rowCount = integrateCommand.ExecuteNonQuery();
            }

            string sCommand;
            // Same company-id lookup as in GetYears(int, ...). The id found is passed to the
            // string overload below.
            sCommand = "select @gl_company_code=d.d365ID " +
            "from entities e " +
            "inner join entity_gl_link l on e.entity_id = l.entity_id " +
            "inner join gl_link g on l.gl_link_id = g.gl_link_id " +
            "inner join p_rpt.gl_d365companymap d on convert(nvarchar(4),d.pID)=l.gl_entity_code " +
            "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq and d.map_type=0 and d.entity_id=0";

            SqlCommand cmd = new SqlCommand(sCommand, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;

            cmd.Parameters.Add("@link_seq", SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;

            cmd.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;

            cmd.CommandText = sCommand;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            string d365ID = cmd.Parameters["@gl_company_code"].Value.ToString();
          
            // The string overload needs integrateCommand to exist, which the block above
            // guarantees.
            return GetSegmentDef(d365ID, connection);
        }

        /// <summary>
        /// Gets the segment definitions from D365BC
        /// </summary>
        /// <param name="d365Company">the D365BC Company</param>
        /// <returns></returns>
        public System.Data.DataTable GetSegmentDef(string d365Company, SqlConnection connection)
        {
            // Returns one row per segment: first the chart of accounts, then one per BC dimension.
            // info holds the length of the longest code, so Integrate can set segment widths.
            // Finding those lengths stages every account and dimension value through
            // integrateCommand, so that command must be built before this method is called.
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "gl_items_list";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "dItem";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "item";
            col2.ReadOnly = false;
            col2.Unique = false;
            returnTable.Columns.Add(col2);

            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.Int32");
            col3.ColumnName = "info";
            col3.ReadOnly = false;
            col3.Unique = false;
            returnTable.Columns.Add(col3);

            DataColumn col4 = new DataColumn();
            col4.DataType = System.Type.GetType("System.Int32");
            col4.ColumnName = "source_seg";
            col4.ReadOnly = false;
            col4.Unique = false;
            returnTable.Columns.Add(col4);

            DataColumn col5 = new DataColumn();
            col5.DataType = System.Type.GetType("System.String");
            col5.ColumnName = "d365Company";
            col5.ReadOnly = false;
            col5.Unique = false;
            returnTable.Columns.Add(col5);

            // Dimensions are read in one request, without paging.
            var __client = new RestClient(theODataServerName + "api/v2.0/companies(" + d365Company + ")/dimensions");
            IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
            var __content = authResponse.Content.ToString();
            dynamic __returnedJson = JObject.Parse(__content);
            var theArray = JArray.Parse(__returnedJson.value.ToString());
            // The account row comes first, with a fixed sentinel id in dItem that Integrate later
            // uses to tell it apart from dimension rows. source_seg is -1 for every row.
            DataRow theRow = returnTable.NewRow();
            int iSegNum = -1;
            theRow["dItem"] = "00000000-0000-0000-0000-000000000000";
            theRow["item"] = "Account";
            theRow["source_seg"] = iSegNum;
            theRow["d365Company"] = d365Company;
            returnTable.Rows.Add(theRow);
            // GetAccounts stages all accounts as segment 1 and returns the length of the longest
            // staged account code. Its info value is set after the row is already in the table,
            // which a DataRow allows.
            int iLen = GetAccounts(d365Company, DateTime.Now, 1, connection);
            theRow["info"] = iLen;
            // j numbers the dimensions as segments. It starts at 1 and is raised before each
            // dimension, so the first dimension is segment 2 and the second is 3, matching the
            // account as segment 1.
            int j = 1;
            var __serializer = new JsonSerializer();
            foreach (var __jtoken in theArray)
            {
                var __jObject = (JObject)__jtoken;
                j = j+1;
                var __returnedObj = (BCDimensions)JsonConvert.DeserializeObject<BCDimensions>(__jObject.ToString());
                theRow = returnTable.NewRow();
                theRow["dItem"] = __returnedObj.id;
                theRow["item"] = __returnedObj.code;
                theRow["source_seg"] = iSegNum;
                theRow["d365Company"] = d365Company;
                returnTable.Rows.Add(theRow);

                // Stages this dimension's values as segment j and returns the length of the
                // longest code among them.
                iLen = GetD365DimValues(__returnedObj.id, d365Company, DateTime.Now, 1, j, connection);
                // A dimension with no values reports 0, which is raised to 1 so the segment still
                // gets a positive length. The string is converted back to Int32 by the column,
                // which is why Integrate can cast info to int directly.
                if (iLen == 0)
                    iLen = 1;
                theRow["info"] = iLen.ToString();
            }
            return returnTable;
        }

        /// <summary>
        /// Sends the whole chart of accounts, page by page, to the stored procedure as step 1, and
        /// returns the length of the longest code staged for segment 1 for this entity and user. It
        /// relies on integrateCommand being built, and on iGarvizaEntity and iGarvizaUser matching
        /// the ids the procedure stores rows under.
        /// </summary>
        public int GetAccounts(string d365Company, DateTime last_run, int iRefresh, SqlConnection connection)
        {

            var theTable = new System.Data.DataTable("gl_account_list");
            var __serializer = new JsonSerializer();

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "number";
            col1.ReadOnly = false;
            col1.Unique = false;
            theTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "displayName";
            col2.ReadOnly = false;
            col2.Unique = false;
            theTable.Columns.Add(col2);

            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "category";
            col3.ReadOnly = false;
            col3.Unique = false;
            theTable.Columns.Add(col3);

            // construct URL
            var theCommand = theODataServerName + "ODataV4/Company('" + d365Company + "')/Chart_of_Accounts";
            // get the row count (we have to bring back based on the throttle)
            long returned_rows = 0;
            var __client2 = theCommand;
            var restOfCmd = "";
            // restOfCmd is empty, so the count URL ends in "/$count?" with no filter. For the same
            // reason the page URLs below contain "&&" between $top and $select.
            theCommand = __client2 + "/$count?" + restOfCmd;
            var __request_rowcount = new RestClient(theCommand);
            IRestResponse authResponse_rowcount = __request_rowcount.Execute(GetRequestAuthBasic());
            string __content_rowCount = authResponse_rowcount.Content;
            // \p{C} removes control and format characters, such as line breaks or a byte-order
            // mark, so the count body is reduced to bare digits for long.Parse.
            __content_rowCount = System.Text.RegularExpressions.Regex.Replace(__content_rowCount, @"\p{C}+", string.Empty);
            try
            {
                __content_rowCount.Trim();
                returned_rows = long.Parse(__content_rowCount);
            }
            catch (Exception e)
            {
                var theMsg = e.Message;
                returned_rows = System.Convert.ToInt64(__content_rowCount);
            }

            // get the total number of pages
            long iPages = 1;
            // With zero rows, or up to 5000, one page is read, so at least one request is made
            // even for an empty chart.
            if (returned_rows > iThrottleLimit)
            {
                iPages = returned_rows / iThrottleLimit;
                if (iPages * iThrottleLimit < returned_rows) iPages++;
            }

            // for each page... read it in
            for (int i = 0; i < iPages; i++)
            {
                // construct URL
                theCommand = __client2;
                int iSkip = i * iThrottleLimit;
                // Pages are selected by $skip and $top; $select limits each row to number, name
                // and the category fields.
                theCommand = theCommand + "?$skip=" + iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + restOfCmd + "&$select=No,Name,Account_Category,Account_Type,Account_Subcategory_Descript";
                var __client = new RestClient(theCommand);

                IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
                var __content = authResponse.Content.ToString();
                dynamic __returnedJson = JObject.Parse(__content);

                // add to table... format is handled in sp
                var theData = __returnedJson.value.ToString();

                theReturnedJson = theData;

                // we need to send the json to the server
                integrateCommand.Parameters["@integrate_step"].Value = 1;
                // The page's "value" array goes to the procedure as the @json text; step 1 was set
                // on the line above.
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                // An empty string is not sent. The command's other parameters keep the values they
                // had from earlier steps.
                if (theReturnedJson.Length > 0)
                    integrateCommand.ExecuteNonQuery();

                // The buffer is cleared after each page, but the @json parameter keeps the last
                // page's text until something overwrites it.
                theReturnedJson = "";
            }


            string __cmdText;

            // Reads the longest code staged as segment 1 for this entity and user. Unlike the
            // dimension query there is no isnull, so with nothing staged the output is DBNull, its
            // ToString is "", and Int32.Parse below throws FormatException.
            __cmdText = "select @len=max(len(code)) from p_rpt.gl_segment_staging where seg_num=1 and entity_id = @garviza_entity_id and user_id=@user_id";
            SqlCommand cmd = new SqlCommand(__cmdText, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
            cmd.Parameters.Add("@user_id", SqlDbType.Int);
            cmd.Parameters["@user_id"].Value = iGarvizaUser;

            cmd.Parameters.Add("@len", SqlDbType.Int);
            cmd.Parameters["@len"].Direction = ParameterDirection.Output;
            
            cmd.CommandText = __cmdText;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            // The value comes back through the output parameter, so ExecuteNonQuery is enough and
            // no reader is opened.
            int maxLen = Int32.Parse(cmd.Parameters["@len"].Value.ToString());
            return maxLen;
        }

        /// <summary>
        /// Sends all values of one dimension, page by page, to the stored procedure with iSeg as
        /// the step, then returns the length of the longest code staged under that segment number,
        /// or 0 if there is none. With iRefresh 0, only values modified since last_run are counted
        /// and sent.
        /// </summary>
        public int GetD365DimValues(string dimensionID, string d365Company, DateTime last_run, int iRefresh,int iSeg, SqlConnection connection)
        {

            var theTable = new System.Data.DataTable("gl_dimension_list");
            var __serializer = new JsonSerializer();

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "id";
            col1.ReadOnly = false;
            col1.Unique = false;
            theTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "code";
            col2.ReadOnly = false;
            col2.Unique = false;
            theTable.Columns.Add(col2);

            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "displayName";
            col3.ReadOnly = false;
            col3.Unique = false;
            theTable.Columns.Add(col3);

            DataColumn col4 = new DataColumn();
            col4.DataType = System.Type.GetType("System.DateTime");
            col4.ColumnName = "lastModifiedDateTime";
            col4.ReadOnly = false;
            col4.Unique = false;
            theTable.Columns.Add(col4);

            // construct URL
            var theCommand = theODataServerName + "api/v1.0/companies(" + d365Company + ")/dimensions(" + dimensionID + ")/dimensionValues";

            // get the row count (we have to bring back based on the throttle)
            long returned_rows = 0;
            var __client2 = theCommand;
            var restOfCmd = "";
            // The refresh filter is used for both the count and the pages, so the page count
            // matches the filtered set.
            if (iRefresh == 0)
                restOfCmd = restOfCmd + "$filter=lastModifiedDateTime ge " + last_run.ToString("o") + "Z";

            // The count URL reuses the filter; without a filter it ends in "?".
            theCommand = __client2 + "/$count?" + restOfCmd;
            var __request_rowcount = new RestClient(theCommand);
            IRestResponse authResponse_rowcount = __request_rowcount.Execute(GetRequestAuthBasic());
            string __content_rowCount = authResponse_rowcount.Content;
            __content_rowCount = System.Text.RegularExpressions.Regex.Replace(__content_rowCount, @"\p{C}+", string.Empty);
            try
            {
                __content_rowCount.Trim();
                returned_rows = long.Parse(__content_rowCount);
            }
            catch (Exception e)
            {
                var theMsg = e.Message;
                returned_rows = System.Convert.ToInt64(__content_rowCount);
            }

            // get the total number of pages
            long iPages = 1;
            if (returned_rows > iThrottleLimit)
            {
                iPages = returned_rows / iThrottleLimit;
                if (iPages * iThrottleLimit < returned_rows) iPages++;
            }

            // for each page... read it in
            for (int i = 0; i < iPages; i++)
            {
                // construct URL
                theCommand = __client2;
                int iSkip = i * iThrottleLimit;
                // $skip and $top come first and the filter follows. When restOfCmd is empty the
                // URL contains "&&" before $select.
                theCommand = theCommand + "?$skip=" + iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + restOfCmd;

                theCommand += "&$select=code,displayName";

                var __client = new RestClient(theCommand);

                IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
                var __content = authResponse.Content.ToString();
                dynamic __returnedJson = JObject.Parse(__content);

                // add to table
                var theData = __returnedJson.value.ToString();

                theReturnedJson = theData;

                // we need to send the json to the server
                integrateCommand.Parameters["@integrate_step"].Value = iSeg;
                // The step value is the segment number, and the length query below reads
                // gl_segment_staging at that same seg_num.
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                if (theReturnedJson.Length > 0)
                    integrateCommand.ExecuteNonQuery();

                theReturnedJson = "";
            }

            string __cmdText;

            // iSeg is concatenated into the SQL as an integer. isnull turns an empty segment into
            // 0, which GetSegmentDef then raises to 1.
            __cmdText = "select @len=isnull(max(len(code)),0)  from p_rpt.gl_segment_staging where seg_num=" + iSeg.ToString() + " and entity_id = @garviza_entity_id and user_id=@user_id";
            SqlCommand cmd = new SqlCommand(__cmdText, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
            cmd.Parameters.Add("@user_id", SqlDbType.Int);
            cmd.Parameters["@user_id"].Value = iGarvizaUser;

            cmd.Parameters.Add("@len", SqlDbType.Int);
            cmd.Parameters["@len"].Direction = ParameterDirection.Output;

            cmd.CommandText = __cmdText;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            int maxLen = Int32.Parse(cmd.Parameters["@len"].Value.ToString());
            return maxLen;
        }

        /// <summary>
        /// Resolves the BC company id for the entity and link through the same map lookup as
        /// GetYears(int, ...), and returns that company's books.
        /// </summary>
        public System.Data.DataTable GetBooks(int iEntity, int iLink, SqlConnection connection)
        {
            string sCommand;
            sCommand = "select @gl_company_code=d.d365ID " +
            "from entities e " +
            "inner join entity_gl_link l on e.entity_id = l.entity_id " +
            "inner join gl_link g on l.gl_link_id = g.gl_link_id " +
            "inner join p_rpt.gl_d365companymap d on convert(nvarchar(4),d.pID)=l.gl_entity_code " +
            "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq and d.map_type=0 and d.entity_id=0";

            SqlCommand cmd = new SqlCommand(sCommand, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;

            cmd.Parameters.Add("@link_seq", SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;

            cmd.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;

            cmd.CommandText = sCommand;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            string d365ID = cmd.Parameters["@gl_company_code"].Value.ToString();
            return GetBooks(d365ID);
        }

        /// <summary>
        /// Gets the books from D365BC
        /// </summary>
        /// <param name="d365Company">the D365BC Company</param>
        /// <returns></returns>
        public System.Data.DataTable GetBooks(string d365Company)
        {
            // Returns "ACTUAL" followed by one row per budget name, and leaves the budget names'
            // raw JSON in theReturnedJson for the book-code load step in Integrate.
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "gl_items_list";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "item";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "info";
            col2.ReadOnly = false;
            col2.Unique = false;
            returnTable.Columns.Add(col2);

            // Only Name and Description are selected.
            var __client = new RestClient(theODataServerName + "ODataV4/Company('" + d365Company + "')/MSXBudgetNames?$select=Name,Description");
            IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
            var __content = authResponse.Content.ToString();
            dynamic __returnedJson = JObject.Parse(__content);
            var theBudgets = __returnedJson.value.ToString();

            // Integrate sends this with IntegrateStepBookCodeLoad immediately after calling this
            // method.
            theReturnedJson = theBudgets;
            var theBudgetArray = JArray.Parse(theBudgets.ToString());

            // ACTUAL is added by the code itself and is not part of the JSON handed on.
            DataRow theRow = returnTable.NewRow();
            theRow["item"] = "ACTUAL";
            theRow["info"] = "ACTUAL";
            returnTable.Rows.Add(theRow);

            var __serializer = new JsonSerializer();
            foreach (var __jtoken in theBudgetArray)
            {
                var __jObject = (JObject)__jtoken;
                var __link = (BCBudgetNames)JsonConvert.DeserializeObject<BCBudgetNames>(__jObject.ToString());

                theRow = returnTable.NewRow();
                theRow["item"] = __link.name.ToString();
                theRow["info"] = __link.description.ToString();
                returnTable.Rows.Add(theRow);
            }

            return returnTable;
        }
        /// <summary>
        /// Returns the BC account categories (entry number, description and category). On HTTP 200
        /// it also leaves their raw JSON in theReturnedJson, which Integrate sends with
        /// IntegrateStepAccountTypeLoad. On any other status the table comes back empty and the
        /// buffer is left as it was.
        /// </summary>
        public System.Data.DataTable GetAccountTypes(string companyName)
        {
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "account_types";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.Int32");
            col1.ColumnName = "entry_no";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "description";
            col2.ReadOnly = false;
            col2.Unique = false;
            returnTable.Columns.Add(col2);

            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "category";
            col3.ReadOnly = false;
            col3.Unique = false;
            returnTable.Columns.Add(col3);

            // construct URL
            var __client = new RestClient(theODataServerName + "ODataV4/Company('" + companyName + "')/MSXAccountCategories");

            //get request
            IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
            // The body is parsed before the status is checked, so an error body that is not a JSON
            // object makes this line throw.
            dynamic __returnedJson = JObject.Parse(authResponse.Content.ToString());

            // response body
            var theData = "";
            var status = authResponse.StatusCode.ToString();

            // Only a 200 reply fills the table and the buffer.
            if (authResponse.StatusCode == HttpStatusCode.OK)
            {
                theData = __returnedJson.value.ToString();
                theReturnedJson = theData;
                var array = (JArray)JsonConvert.DeserializeObject(theData.ToString());
                DataRow theRow = returnTable.NewRow();
                var __serializer = new JsonSerializer();
                foreach (var __jtoken in array)
                {
                    var __jObject = (JObject)__jtoken;
                    var __returnedObj = (BCAccountCategories)JsonConvert.DeserializeObject<BCAccountCategories>(__jObject.ToString());
                    theRow = returnTable.NewRow();
                    theRow["entry_no"] = __returnedObj.Entry_No;
                    theRow["description"] = __returnedObj.Description.ToString();
                    theRow["category"] = __returnedObj.Account_Category.ToString();
                    returnTable.Rows.Add(theRow);
                }
            }
            else
            {
                var theResponse = "error: " + authResponse.StatusCode.ToString();
            }
            return returnTable;
        }
     
        /// <summary>
        /// Builds one row per BC dimension set, keyed by Dimension_Set_ID. There is one string
        /// column per segment definition row, named after its item (for example "Account" and each
        /// dimension code), holding that set's value code or "". GetBudgets looks rows up by this
        /// key to fill in budget dimensions.
        /// </summary>
        public System.Data.DataTable GetD365DimensionSets(string companyCode, System.Data.DataTable dtSegDef)
        {
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "dimension_sets";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.Int32");
            col1.ColumnName = "Dimension_Set_ID";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = col1;

            // Column names come from dtSegDef's item values; two rows with the same item would
            // make Columns.Add throw DuplicateNameException.
            foreach (DataRow dr in dtSegDef.Rows)
            {
                var theSegDefDim = dr["item"].ToString();
                DataColumn col = new DataColumn();
                col.DataType = System.Type.GetType("System.String");
                col.ColumnName = theSegDefDim;
                col.ReadOnly = false;
                col.Unique = false;
                returnTable.Columns.Add(col);
            }

            // The primary key is what lets GetBudgets call Rows.Find with a set id.
            returnTable.PrimaryKey = PrimaryKeyColumns;

            // All set entries are read in one request, without paging.
            var __client = new RestClient(theODataServerName + "ODataV4/Company('" + companyCode + "')/DimensionSetEntries");
            IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());

            var __content = authResponse.Content.ToString();
            dynamic __returnedJson = JObject.Parse(__content);

            var theArray = JArray.Parse(__returnedJson.value.ToString());

            int lDim = -1;
            int lLastDim = -1;
            DataRow theRow = null;
            var __serializer = new JsonSerializer();

           foreach (var __jtoken in theArray)
            {

                var __jObject = (JObject)__jtoken;
                var __linkIn = (BCDimensionSet)JsonConvert.DeserializeObject<BCDimensionSet>(__jObject.ToString());

                lDim = __linkIn.Dimension_Set_ID;
                // A new row starts only when the set id differs from the previous entry's, so all
                // entries of one set must arrive next to each other. If a set id reappears after
                // another set, Rows.Add is called with a key that is already present and throws
                // ConstraintException.
                if (lDim != lLastDim)
                {
                    theRow = returnTable.NewRow();
                    theRow["Dimension_Set_ID"] = lDim;

                    foreach (DataRow dr in dtSegDef.Rows)
                    {
                        var theSegDefDim = dr["item"].ToString();
                        // Every segment column starts as "", so a set without a value for some
                        // dimension still has a string in that column.
                        theRow[theSegDefDim] = "";
                    }
                    returnTable.Rows.Add(theRow);

                    lLastDim = lDim;
                }

                // Entries are applied to the current row once one has been started.
                if (lLastDim != -1)
                {
                    foreach (DataRow dr in dtSegDef.Rows)
                    {
                        var theSegDefDim = dr["item"].ToString();

                        // The entry's dimension code is matched against the column names with
                        // String.CompareTo, which is case-sensitive. A code that matches no
                        // segment column is dropped.
                        if (theSegDefDim.CompareTo(__linkIn.Dimension_Code) == 0)
                        {
                            theRow[theSegDefDim] = __linkIn.Dimension_Value_Code;
                            break;
                        }
                    }
                }
            }

            return returnTable;
        }
     
        /// <summary>
        /// Replays the transaction load for each year listed for the entity in
        /// p_rpt.gl_D365BC_integration_periods. For each year it looks up the dates with
        /// CheckFiscalYear and calls GetTransactions with them. Integrate calls this with bClosing
        /// true when iRefresh is 0, so the opening-balance window of every listed year is sent, not
        /// only the current one. The returned table has just an id column and no rows.
        /// </summary>
        public System.Data.DataTable GetTransactions3(string companyCode, System.Data.DataTable dtSegDef, string year, DateTime startPeriod, DateTime endPeriod, DateTime last_run, int iRefresh, Boolean bClosing, DateTime BCBeginDate, SqlConnection connection)
        {
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "trans_detail";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.Int32");
            col1.ColumnName = "id";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            string __cmdText;
            // distinct gives each year once. The query filters on iGarvizaEntity, which Integrate
            // sets.
            __cmdText = "select distinct year from p_rpt.gl_D365BC_integration_periods where entity_id=@garviza_entity_id";
            SqlCommand cmd = new SqlCommand(__cmdText, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;

            SqlDataAdapter sqlDa = new SqlDataAdapter();
            sqlDa.SelectCommand = cmd;
            sqlDa.SelectCommand.Connection = connection;
            if (sqlDa.SelectCommand.Connection.State != ConnectionState.Open)
            {
                sqlDa.SelectCommand.Connection.Open();
            }
            DataSet ds = new DataSet();
            sqlDa.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                // Fill errors are caught and only their message is kept.
                sqlDa.Fill(ds, "years");
            }
            catch (SqlException SQLexc)
            {
                var theMsg = SQLexc.Message;
            }
            catch (ArgumentException Argexc)
            {
                var theMsg = Argexc.Message;
            }
            catch (Exception exc)
            {
                var theMsg = exc.Message;
            }

           

            foreach (DataRow drow in ds.Tables["years"].Rows)
            {
                var theYear = drow["year"].ToString();
                System.DateTime theStartDate = DateTime.Now, theEndDate = DateTime.Now;
                // If no gl_year row exists, both dates stay DateTime.Now. CheckFiscalYear closes
                // the connection in its finally block, and GetTransactions reopens it before each
                // database use.
                CheckFiscalYear(iGarvizaEntity, theYear, ref theStartDate, ref theEndDate, connection);
                // iRefresh is forced to 1 so that the fiscal-year date filter applies instead of
                // the lastModifiedDateTime filter.
                var theTrans = GetTransactions(companyCode, dtSegDef, theYear, theStartDate, theEndDate, last_run,1,bClosing,BCBeginDate, connection);
            }

            return returnTable;
        }
        
        /// <summary>
        /// Sends general-ledger entries with their dimension set lines to the stored procedure,
        /// page by page: as IntegrateStepTransactionData, or as IntegrateStepBeginningBalance when
        /// bClosing is set. The returned table only defines a schema and gets no rows; the data
        /// reaches SQL only through integrateCommand. Failed pages and exceptions are written to
        /// the events table rather than thrown.
        /// </summary>
        public System.Data.DataTable GetTransactions(string companyCode, System.Data.DataTable dtSegDef, string year, DateTime startPeriod, DateTime endPeriod, DateTime last_run, int iRefresh, Boolean bClosing,DateTime BCBeginDate,SqlConnection connection)
        {
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "trans_detail";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.Int32");
            col1.ColumnName = "id";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.DateTime");
            col2.ColumnName = "postingDate";
            col2.ReadOnly = false;
            col2.Unique = false;
            returnTable.Columns.Add(col2);

            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "documentNumber";
            col3.ReadOnly = false;
            col3.Unique = false;
            returnTable.Columns.Add(col3);

            DataColumn col4 = new DataColumn();
            col4.DataType = System.Type.GetType("System.String");
            col4.ColumnName = "documentType";
            col4.ReadOnly = false;
            col4.Unique = false;
            returnTable.Columns.Add(col4);

            DataColumn col5 = new DataColumn();
            col5.DataType = System.Type.GetType("System.String");
            col5.ColumnName = "accountId";
            col5.ReadOnly = false;
            col5.Unique = false;
            returnTable.Columns.Add(col5);

            DataColumn col6 = new DataColumn();
            col6.DataType = System.Type.GetType("System.String");
            col6.ColumnName = "accountNumber";
            col6.ReadOnly = false;
            col6.Unique = false;
            returnTable.Columns.Add(col6);

            DataColumn col7 = new DataColumn();
            col7.DataType = System.Type.GetType("System.String");
            col7.ColumnName = "description";
            col7.ReadOnly = false;
            col7.Unique = false;
            returnTable.Columns.Add(col7);

            DataColumn col8 = new DataColumn();
            col8.DataType = System.Type.GetType("System.Decimal");
            col8.ColumnName = "debitAmount";
            col8.ReadOnly = false;
            col8.Unique = false;
            returnTable.Columns.Add(col8);

          
            DataColumn col9 = new DataColumn();
            col9.DataType = System.Type.GetType("System.Decimal");
            col9.ColumnName = "creditAmount";
            col9.ReadOnly = false;
            col9.Unique = false;
            returnTable.Columns.Add(col9);

            DataColumn col11 = new DataColumn();
            col11.DataType = System.Type.GetType("System.DateTime");
            col11.ColumnName = "lastModifiedDateTime";
            col11.ReadOnly = false;
            col11.Unique = false;
            returnTable.Columns.Add(col11);

            // Eleven dimension columns, dim_0 to dim_10.
            for (var __ii = 0; __ii < 11; __ii++)
            {
                string colName = "dim_" + __ii.ToString();
                DataColumn col10 = new DataColumn();
                col10.DataType = System.Type.GetType("System.String");
                col10.ColumnName = colName;
                col10.ReadOnly = false;
                col10.Unique = false;
                returnTable.Columns.Add(col10);

            }

            // Both cases give 1, so the outer loop runs once.
            int iPages = 1;
            if (iRefresh == 0) iPages = 1;
            // create the URI
            string __codeUnit = "";
            string __cmd = "";
            try
            {
                for (int kk=1;kk<=iPages;kk++)
                { 
                    long returned_rows = 0;
                    __codeUnit = theODataServerName + "api/v2.0/companies(" + companyCode + ")/generalLedgerEntries";
                    var __client2 = __codeUnit;
                    // $expand=dimensionSetLines makes each entry carry its dimension set lines
                    // inside the same JSON sent to the procedure. The trailing "&" separates it
                    // from the filter.
                    var restOfCmd = "$expand=dimensionSetLines&";

                    // param if refreshing; just bring back what's been modified since last time
                    if (iRefresh == 0)
                        restOfCmd = restOfCmd + "$filter=lastModifiedDateTime ge " + last_run.ToString("o") + "Z";
                    else
                    {
                        // With iRefresh not 0 and an empty year, no $filter is written, and the
                        // begin-date clause added below follows the "&" directly, starting with "
                        // and ".
                        if (year.Length > 0)
                        {
                            if (bClosing)
                            {
                                // The closing window lies after the last second of endPeriod and
                                // before midnight of the next day. Example: an endPeriod on day 31
                                // of month 12 of year Y gives "postingDate gt Y-12-31T23:59:59.00Z
                                // and postingDate lt (Y+1)-01-01T00:00:00.00Z"; AddDays handles
                                // the month and year rollover.
                                DateTime endp1 = endPeriod.AddDays(1);
                                restOfCmd = restOfCmd + "$filter=postingDate gt " + endPeriod.Year.ToString() + "-";
                                if (endPeriod.Month < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + endPeriod.Month.ToString() + "-";
                                if (endPeriod.Day < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + endPeriod.Day.ToString() + "T23:59:59.00Z";


                                restOfCmd = restOfCmd + " and postingDate lt " + endp1.Year.ToString() + "-";
                                if (endp1.Month < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + endp1.Month.ToString() + "-";
                                if (endp1.Day < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + endp1.Day.ToString() + "T00:00:00.00Z";
                            }
                            else
                            {

                                // The regular window runs from startPeriod at midnight to
                                // endPeriod at 23:59:59, with both dates zero-padded to
                                // yyyy-MM-dd. The time part of the DateTime arguments is ignored.
                                restOfCmd = restOfCmd + "$filter=postingDate ge " + startPeriod.Year.ToString() + "-";
                                if (startPeriod.Month < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + startPeriod.Month.ToString() + "-";
                                if (startPeriod.Day < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + startPeriod.Day.ToString() + "T00:00:00.00Z";

                                restOfCmd = restOfCmd + " and postingDate ";

                                restOfCmd = restOfCmd + "le " + endPeriod.Year.ToString() + "-";
                                if (endPeriod.Month < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + endPeriod.Month.ToString() + "-";
                                if (endPeriod.Day < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + endPeriod.Day.ToString() + "T23:59:59.00Z";
                            }
                        }
                    }

                    // then always ensure the dates are >= the begin date in BC
                    restOfCmd = restOfCmd + " and postingDate ge " + BCBeginDate.Year.ToString() + "-";
                    if (BCBeginDate.Month < 10)
                        restOfCmd = restOfCmd + "0";
                    restOfCmd = restOfCmd + BCBeginDate.Month.ToString() + "-";
                    if (BCBeginDate.Day < 10)
                        restOfCmd = restOfCmd + "0";
                    restOfCmd = restOfCmd + BCBeginDate.Day.ToString() + "T00:00:00.00Z";

                    // The count request uses the same filter as the pages, so the page count
                    // matches what the pages return.
                    __codeUnit = __client2 + "/$count?" + restOfCmd;
                    var __request_rowcount = new RestClient(__codeUnit);
                    IRestResponse authResponse_rowcount = __request_rowcount.Execute(GetRequestAuthBasic());
                    string __content_rowCount = authResponse_rowcount.Content;
                    // Control and format characters are removed so the count body is reduced to
                    // digits. A body that is still not a number, such as an error text, makes both
                    // parses throw, which lands in the outer catch.
                    __content_rowCount = System.Text.RegularExpressions.Regex.Replace(__content_rowCount, @"\p{C}+", string.Empty);
                    try
                    {
                        __content_rowCount.Trim();
                        returned_rows = long.Parse(__content_rowCount);
                    }
                    catch (Exception e)
                    {
                        var theMsg = e.Message;
                        returned_rows = System.Convert.ToInt64(__content_rowCount);
                    }

                    // Pages are rounded up: 10000 rows give 2 pages and 10001 rows give 3.
                    long nPages = 1;
                    if (returned_rows > iThrottleLimit)
                    {
                        nPages = returned_rows / iThrottleLimit;
                        if (nPages * iThrottleLimit < returned_rows) nPages++;
                    }
                    // Unlike the account and dimension readers, a zero count skips the page loop,
                    // so neither a page request nor a procedure call is made.
                    if (returned_rows == 0) nPages = 0;

                    for (int i = 0; i < nPages; i++)
                    {

                        __codeUnit = __client2;
                        int iSkip = i * iThrottleLimit;
                        // Each page repeats the whole filter after $skip and $top.
                        __codeUnit = __codeUnit + "?$skip=" + iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + restOfCmd;

                        // execute get
                        var __client = new RestClient(__codeUnit);
                        authResponse_rowcount = __client.Execute(GetRequestAuthBasic());
                        // A page with a non-200 status is logged and skipped, and the loop moves
                        // on to the next page, so one bad page leaves a gap rather than stopping
                        // the load.
                        if (authResponse_rowcount.StatusCode != HttpStatusCode.OK)
                        {
                            __cmd = authResponse_rowcount.StatusCode.ToString();
                            var theerror1 = "status: " + __cmd;

                            SqlDataAdapter sqlDaInsert1 = new SqlDataAdapter();
                            SqlCommand sqlCmd1 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                            sqlCmd1.Parameters.Add("@entity_id", SqlDbType.Int);
                            sqlCmd1.Parameters.Add("@user_id", SqlDbType.Int);
                            sqlCmd1.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                            sqlCmd1.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                            sqlCmd1.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                            int lRetValue1 = 0;
                            // This log row stores 0 as both entity and user id, with the page URL
                            // as the command text and the status as the error.
                            sqlCmd1.Parameters["@entity_id"].Value = lRetValue1;
                            sqlCmd1.Parameters["@user_id"].Value = lRetValue1;
                            sqlCmd1.Parameters["@command_string"].Value = new SqlString(__codeUnit);
                            sqlCmd1.Parameters["@error_string"].Value = new SqlString(theerror1);
                            sqlCmd1.Parameters["@feature"].Value = "D365";
                            sqlDaInsert1.InsertCommand = sqlCmd1;
                            sqlDaInsert1.InsertCommand.Connection = connection;
                            if (sqlDaInsert1.InsertCommand.Connection.State != ConnectionState.Open)
                            {
                                sqlDaInsert1.InsertCommand.Connection.Open();
                            }
                            lRetValue1 = lRetValue1 + sqlDaInsert1.InsertCommand.ExecuteNonQuery();
                            // The connection is closed after logging; the next page's procedure
                            // call reopens it.
                            sqlDaInsert1.InsertCommand.Connection.Close();
                        }
                        else
                        {
                            string __content;
                            __content = authResponse_rowcount.Content;
                            dynamic __returnedJson = JObject.Parse(__content.ToString());
                            var theData = __returnedJson.value.ToString();
                            // theReturnedJson still holds the last page's array when this method
                            // returns; it is not cleared here.
                            theReturnedJson = theData;
                            JArray __theDimArray;
                           
                            // The cast to JArray throws if value is not an array, and the catch
                            // below logs that.
                            __theDimArray = (JArray)JsonConvert.DeserializeObject(theData.ToString());
                   
                            // we need to send the json to the server
                            if (bClosing)
                                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBeginningBalance;
                            else
                                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionData;
                            // @integrate_step was chosen above from bClosing. Every other
                            // parameter keeps what Integrate last set, including @year.
                            integrateCommand.Parameters["@json"].Value = theReturnedJson;
                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            if (theReturnedJson.Length > 0)
                                integrateCommand.ExecuteNonQuery();
                        }
                    }
                }   
            }
            catch (Exception e)
            {
                // Any exception ends this call's whole load. The URL in __codeUnit shows which
                // request was being prepared or sent when it happened.
                var theerror = "status: " + __cmd + " " + e.Message;
                SqlDataAdapter sqlDaInsert = new SqlDataAdapter();
                SqlCommand sqlCmd = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                sqlCmd.Parameters.Add("@entity_id", SqlDbType.Int);
                sqlCmd.Parameters.Add("@user_id", SqlDbType.Int);
                sqlCmd.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                sqlCmd.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                sqlCmd.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                int lRetValue = 0;
                // This path logs the entity and user fields, unlike the page-status path above,
                // which logs 0.
                sqlCmd.Parameters["@entity_id"].Value = iGarvizaEntity;
                sqlCmd.Parameters["@user_id"].Value = iGarvizaUser;
                sqlCmd.Parameters["@command_string"].Value = new SqlString(__codeUnit);
                sqlCmd.Parameters["@error_string"].Value = new SqlString(theerror);
                sqlCmd.Parameters["@feature"].Value = "D365";
                sqlDaInsert.InsertCommand = sqlCmd;
                sqlDaInsert.InsertCommand.Connection = connection;
                if (sqlDaInsert.InsertCommand.Connection.State != ConnectionState.Open)
                {
                    sqlDaInsert.InsertCommand.Connection.Open();
                }
                lRetValue = lRetValue + sqlDaInsert.InsertCommand.ExecuteNonQuery();
                sqlDaInsert.InsertCommand.Connection.Close();


            }
            return returnTable;
       }
        
        /// <summary>
        /// Same flow as GetTransactions, but with different date windows. Without bClosing it sends
        /// every entry posted before startPeriod (and on or after BCBeginDate). With bClosing it
        /// sends only the one-second gap just before midnight of startPeriod. Integrate uses the
        /// first form for a year whose fiscal start comes before the earliest calendar period.
        /// </summary>
        public System.Data.DataTable GetTransactions2(string companyCode, System.Data.DataTable dtSegDef, string year, DateTime startPeriod, DateTime endPeriod, DateTime last_run, int iRefresh, Boolean bClosing, DateTime BCBeginDate, SqlConnection connection)
        {
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "trans_detail";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.Int32");
            col1.ColumnName = "id";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.DateTime");
            col2.ColumnName = "postingDate";
            col2.ReadOnly = false;
            col2.Unique = false;
            returnTable.Columns.Add(col2);

            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "documentNumber";
            col3.ReadOnly = false;
            col3.Unique = false;
            returnTable.Columns.Add(col3);

            DataColumn col4 = new DataColumn();
            col4.DataType = System.Type.GetType("System.String");
            col4.ColumnName = "documentType";
            col4.ReadOnly = false;
            col4.Unique = false;
            returnTable.Columns.Add(col4);

            DataColumn col5 = new DataColumn();
            col5.DataType = System.Type.GetType("System.String");
            col5.ColumnName = "accountId";
            col5.ReadOnly = false;
            col5.Unique = false;
            returnTable.Columns.Add(col5);

            DataColumn col6 = new DataColumn();
            col6.DataType = System.Type.GetType("System.String");
            col6.ColumnName = "accountNumber";
            col6.ReadOnly = false;
            col6.Unique = false;
            returnTable.Columns.Add(col6);

            DataColumn col7 = new DataColumn();
            col7.DataType = System.Type.GetType("System.String");
            col7.ColumnName = "description";
            col7.ReadOnly = false;
            col7.Unique = false;
            returnTable.Columns.Add(col7);

            DataColumn col8 = new DataColumn();
            col8.DataType = System.Type.GetType("System.Decimal");
            col8.ColumnName = "debitAmount";
            col8.ReadOnly = false;
            col8.Unique = false;
            returnTable.Columns.Add(col8);


            DataColumn col9 = new DataColumn();
            col9.DataType = System.Type.GetType("System.Decimal");
            col9.ColumnName = "creditAmount";
            col9.ReadOnly = false;
            col9.Unique = false;
            returnTable.Columns.Add(col9);

            DataColumn col11 = new DataColumn();
            col11.DataType = System.Type.GetType("System.DateTime");
            col11.ColumnName = "lastModifiedDateTime";
            col11.ReadOnly = false;
            col11.Unique = false;
            returnTable.Columns.Add(col11);

            for (var __ii = 0; __ii < 11; __ii++)
            {
                string colName = "dim_" + __ii.ToString();
                DataColumn col10 = new DataColumn();
                col10.DataType = System.Type.GetType("System.String");
                col10.ColumnName = colName;
                col10.ReadOnly = false;
                col10.Unique = false;
                returnTable.Columns.Add(col10);

            }

            int iPages = 1;
            if (iRefresh == 0) iPages = 1;
            // create the URI
            string __codeUnit = "";
            string __cmd = "";
            try
            {
                for (int kk = 1; kk <= iPages; kk++)
                {
                    long returned_rows = 0;
                    __codeUnit = theODataServerName + "api/v2.0/companies(" + companyCode + ")/generalLedgerEntries";
                    var __client2 = __codeUnit;
                    var restOfCmd = "$expand=dimensionSetLines&";

                    // param if refreshing; just bring back what's been modified since last time
                    if (iRefresh == 0)
                        restOfCmd = restOfCmd + "$filter=lastModifiedDateTime ge " + last_run.ToString("o") + "Z";
                    else
                    {
                        if (year.Length > 0)
                        {
                            if (bClosing)
                            {
                                // The closing window ends where startPeriod begins: after 23:59:59
                                // of the day before and before 00:00:00 of startPeriod. For a
                                // startPeriod on day 1 of month 7 of year Y this is "gt
                                // Y-06-30T23:59:59.00Z and lt Y-07-01T00:00:00.00Z".
                                DateTime endp1 = startPeriod.AddDays(-1);
                                restOfCmd = restOfCmd + "$filter=postingDate gt " + endp1.Year.ToString() + "-";
                                if (endp1.Month < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + endp1.Month.ToString() + "-";
                                if (endp1.Day < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + endp1.Day.ToString() + "T23:59:59.00Z";


                                restOfCmd = restOfCmd + " and postingDate lt " + startPeriod.Year.ToString() + "-";
                                if (startPeriod.Month < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + startPeriod.Month.ToString() + "-";
                                if (startPeriod.Day < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + startPeriod.Day.ToString() + "T00:00:00.00Z";
                            }
                            else
                            {

                                // The open window is only an upper bound, covering all entries
                                // before startPeriod. The begin-date clause below adds BCBeginDate
                                // as the lower bound.
                                restOfCmd = restOfCmd + "$filter=postingDate lt " + startPeriod.Year.ToString() + "-";
                                if (startPeriod.Month < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + startPeriod.Month.ToString() + "-";
                                if (startPeriod.Day < 10)
                                    restOfCmd = restOfCmd + "0";
                                restOfCmd = restOfCmd + startPeriod.Day.ToString() + "T00:00:00.00Z";
                            }
                        }
                    }

                    // then always ensure the dates are >= the begin date in BC
                    restOfCmd = restOfCmd + " and postingDate ge " + BCBeginDate.Year.ToString() + "-";
                    if (BCBeginDate.Month < 10)
                        restOfCmd = restOfCmd + "0";
                    restOfCmd = restOfCmd + BCBeginDate.Month.ToString() + "-";
                    if (BCBeginDate.Day < 10)
                        restOfCmd = restOfCmd + "0";
                    restOfCmd = restOfCmd + BCBeginDate.Day.ToString() + "T00:00:00.00Z";

                    __codeUnit = __client2 + "/$count?" + restOfCmd;
                    var __request_rowcount = new RestClient(__codeUnit);
                    IRestResponse authResponse_rowcount = __request_rowcount.Execute(GetRequestAuthBasic());
                    string __content_rowCount = authResponse_rowcount.Content;
                    __content_rowCount = System.Text.RegularExpressions.Regex.Replace(__content_rowCount, @"\p{C}+", string.Empty);
                    try
                    {
                        __content_rowCount.Trim();
                        returned_rows = long.Parse(__content_rowCount);
                    }
                    catch (Exception e)
                    {
                        var theMsg = e.Message;
                        returned_rows = System.Convert.ToInt64(__content_rowCount);
                    }

                    long nPages = 1;
                    if (returned_rows > iThrottleLimit)
                    {
                        nPages = returned_rows / iThrottleLimit;
                        if (nPages * iThrottleLimit < returned_rows) nPages++;
                    }
                    // Zero rows skip every page request.
                    if (returned_rows == 0) nPages = 0;

                    for (int i = 0; i < nPages; i++)
                    {

                        __codeUnit = __client2;
                        int iSkip = i * iThrottleLimit;
                        __codeUnit = __codeUnit + "?$skip=" + iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + restOfCmd;

                        // execute get
                        var __client = new RestClient(__codeUnit);
                        authResponse_rowcount = __client.Execute(GetRequestAuthBasic());
                        if (authResponse_rowcount.StatusCode != HttpStatusCode.OK)
                        {
                            __cmd = authResponse_rowcount.StatusCode.ToString();
                            var theerror1 = "status: " + __cmd;

                            SqlDataAdapter sqlDaInsert1 = new SqlDataAdapter();
                            SqlCommand sqlCmd1 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                            sqlCmd1.Parameters.Add("@entity_id", SqlDbType.Int);
                            sqlCmd1.Parameters.Add("@user_id", SqlDbType.Int);
                            sqlCmd1.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                            sqlCmd1.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                            sqlCmd1.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                            int lRetValue1 = 0;
                            // Both ids are logged as 0 here.
                            sqlCmd1.Parameters["@entity_id"].Value = lRetValue1;
                            sqlCmd1.Parameters["@user_id"].Value = lRetValue1;
                            sqlCmd1.Parameters["@command_string"].Value = new SqlString(__codeUnit);
                            sqlCmd1.Parameters["@error_string"].Value = new SqlString(theerror1);
                            sqlCmd1.Parameters["@feature"].Value = "D365";
                            sqlDaInsert1.InsertCommand = sqlCmd1;
                            sqlDaInsert1.InsertCommand.Connection = connection;
                            if (sqlDaInsert1.InsertCommand.Connection.State != ConnectionState.Open)
                            {
                                sqlDaInsert1.InsertCommand.Connection.Open();
                            }
                            lRetValue1 = lRetValue1 + sqlDaInsert1.InsertCommand.ExecuteNonQuery();
                            sqlDaInsert1.InsertCommand.Connection.Close();
                        }
                        else
                        {
                            string __content;
                            __content = authResponse_rowcount.Content;
                            dynamic __returnedJson = JObject.Parse(__content.ToString());
                            var theData = __returnedJson.value.ToString();
                            theReturnedJson = theData;
                            JArray __theDimArray;

                            __theDimArray = (JArray)JsonConvert.DeserializeObject(theData.ToString());

                            // we need to send the json to the server
                            if (bClosing)
                                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBeginningBalance;
                            else
                                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionData;
                            integrateCommand.Parameters["@json"].Value = theReturnedJson;
                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            if (theReturnedJson.Length > 0)
                                integrateCommand.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                var theerror = "status: " + __cmd + " " + e.Message;
                SqlDataAdapter sqlDaInsert = new SqlDataAdapter();
                SqlCommand sqlCmd = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                sqlCmd.Parameters.Add("@entity_id", SqlDbType.Int);
                sqlCmd.Parameters.Add("@user_id", SqlDbType.Int);
                sqlCmd.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                sqlCmd.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                sqlCmd.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                int lRetValue = 0;
                // In this method the exception log also stores 0 for entity and user, unlike
                // GetTransactions, which logs the fields.
                sqlCmd.Parameters["@entity_id"].Value = lRetValue;
                sqlCmd.Parameters["@user_id"].Value = lRetValue;
                sqlCmd.Parameters["@command_string"].Value = new SqlString(__codeUnit);
                sqlCmd.Parameters["@error_string"].Value = new SqlString(theerror);
                sqlCmd.Parameters["@feature"].Value = "D365";
                sqlDaInsert.InsertCommand = sqlCmd;
                sqlDaInsert.InsertCommand.Connection = connection;
                if (sqlDaInsert.InsertCommand.Connection.State != ConnectionState.Open)
                {
                    sqlDaInsert.InsertCommand.Connection.Open();
                }
                lRetValue = lRetValue + sqlDaInsert.InsertCommand.ExecuteNonQuery();
                sqlDaInsert.InsertCommand.Connection.Close();


            }
            return returnTable;
        }
      
        /// <summary>
        /// Reads budget entries, optionally filtered by budget name and by a date range, and
        /// returns one row per entry with its segment values filled from dDimSets. Unlike the other
        /// readers it sends no JSON to the procedure; Integrate inserts the returned rows itself.
        /// </summary>
        public System.Data.DataTable GetBudgets(string companyCode, System.Data.DataTable dtSegDef, System.Data.DataTable dDimSets, string year, DateTime startPeriod, DateTime endPeriod, DateTime last_run, int iRefresh, string strBook)
        {
            System.Data.DataTable returnTable = new System.Data.DataTable();
            returnTable.TableName = "budgets";

            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.Int32");
            col1.ColumnName = "Entry_No";
            col1.ReadOnly = false;
            col1.Unique = false;
            returnTable.Columns.Add(col1);

            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "Budget_Name";
            col2.ReadOnly = false;
            col2.Unique = false;
            returnTable.Columns.Add(col2);

            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "G_L_Account_No";
            col3.ReadOnly = false;
            col3.Unique = false;
            returnTable.Columns.Add(col3);

            DataColumn col4 = new DataColumn();
            col4.DataType = System.Type.GetType("System.String");
            col4.ColumnName = "Business_Unit_Code";
            col4.ReadOnly = false;
            col4.Unique = false;
            returnTable.Columns.Add(col4);

            DataColumn col5 = new DataColumn();
            col5.DataType = System.Type.GetType("System.DateTime");
            col5.ColumnName = "Date";
            col5.ReadOnly = false;
            col5.Unique = false;
            returnTable.Columns.Add(col5);

            DataColumn col6 = new DataColumn();
            col6.DataType = System.Type.GetType("System.Decimal");
            col6.ColumnName = "Amount";
            col6.ReadOnly = false;
            col6.Unique = false;
            returnTable.Columns.Add(col6);

            // One string column per segment definition item, with the same names
            // GetD365DimensionSets uses, so values can be copied across by name.
            foreach (DataRow dr in dtSegDef.Rows)
            {
                var theSegDefDim = dr["item"].ToString();
                DataColumn col = new DataColumn();
                col.DataType = System.Type.GetType("System.String");
                col.ColumnName = theSegDefDim;
                col.ReadOnly = false;
                col.Unique = false;
                returnTable.Columns.Add(col);
            }
            long returned_rows = 0;
            // for budget... just bring back everything... there won't be more than a few entries.
            var theCommand = theODataServerName + "ODataV4/Company('" + companyCode + "')/G_LBudgetEntries";
            var __client2 = theCommand;
            var restOfCmd = "";
            // $filter is written when either a year or a book is given. With neither, restOfCmd
            // stays empty and all entries are read.
            if (year.Length > 0 || strBook.Length > 0) restOfCmd = restOfCmd + "$filter=";
            if (strBook.Length > 0)
            {
                // The book name is quoted as an OData string literal, so a quote inside it is
                // doubled: A'B becomes 'A''B'.
                restOfCmd = restOfCmd + "Budget_Name eq '" + strBook.Replace("'", "''") + "'";
                if (year.Length > 0) restOfCmd += " and ";
            }
            if (year.Length > 0)
            {
                // The budget range uses dates only, with no time part, and includes both
                // startPeriod and endPeriod. When CheckFiscalYear found no year in Integrate, both
                // dates are DateTime.Now.
                restOfCmd = restOfCmd + "Date ge " + startPeriod.Year.ToString() + "-";
                if (startPeriod.Month < 10)
                    restOfCmd = restOfCmd + "0";
                restOfCmd = restOfCmd + startPeriod.Month.ToString() + "-";
                if (startPeriod.Day < 10)
                    restOfCmd = restOfCmd + "0";
                restOfCmd = restOfCmd + startPeriod.Day.ToString();

                restOfCmd = restOfCmd + " and Date le " + endPeriod.Year.ToString() + "-";
                if (endPeriod.Month < 10)
                    restOfCmd = restOfCmd + "0";
                restOfCmd = restOfCmd + endPeriod.Month.ToString() + "-";
                if (endPeriod.Day < 10)
                    restOfCmd = restOfCmd + "0";
                restOfCmd = restOfCmd + endPeriod.Day.ToString();
            }
            // get the row count (we have to bring back based on the throttle)
            theCommand = __client2 + "/$count?" + restOfCmd;
            var __request_rowcount = new RestClient(theCommand);
            IRestResponse authResponse_rowcount = __request_rowcount.Execute(GetRequestAuthBasic());
            string __content_rowCount = authResponse_rowcount.Content;
            __content_rowCount = System.Text.RegularExpressions.Regex.Replace(__content_rowCount, @"\p{C}+", string.Empty);
            try
            {
                __content_rowCount.Trim();
                returned_rows = long.Parse(__content_rowCount);
            }
            catch (Exception e)
            {
                var theMsg = e.Message;
                returned_rows = System.Convert.ToInt64(__content_rowCount);
            }
            // A zero count still reads one page, since nPages is not set to 0 here.
            long nPages = 1;
            if (returned_rows > iThrottleLimit)
            {
                nPages = returned_rows / iThrottleLimit;
                if (nPages * iThrottleLimit < returned_rows) nPages++;
            }
            for (int i = 0; i < nPages; i++)
            {

                theCommand = __client2;
                int iSkip = i * iThrottleLimit;
                // Without a filter the URL ends with an "&" that has nothing after it.
                theCommand = theCommand + "?$skip=" + iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + restOfCmd;

                var __client = new RestClient(theCommand);
                IRestResponse authResponse = __client.Execute(GetRequestAuthBasic());
                var __content = authResponse.Content.ToString();
                dynamic __returnedJson = JObject.Parse(__content);
                var theData = __returnedJson.value.ToString();

                var theDataArray = JArray.Parse(theData.ToString());

                var __serializer = new JsonSerializer();
                foreach (var __jtoken in theDataArray)
                {
                    var __jObject = (JObject)__jtoken;
                    var __link = (BCBudgetEntries)JsonConvert.DeserializeObject<BCBudgetEntries>(__jObject.ToString());

                    DataRow theRow = returnTable.NewRow();
                    theRow["Entry_No"] = __link.Entry_No;
                    theRow["Budget_Name"] = __link.Budget_Name;
                    theRow["G_L_Account_No"] = __link.G_L_Account_No;
                    theRow["Business_Unit_Code"] = __link.Business_Unit_Code;
                    theRow["Date"] = __link.Date;
                    theRow["Amount"] = __link.Amount;

                    // Every segment column starts as "", so entries without a dimension set still
                    // have values.
                    foreach (DataRow dr in dtSegDef.Rows)
                    {
                        var theSegDefDim = dr["item"].ToString();
                        theRow[theSegDefDim] = "";
                    }

                    // Set id 0 is treated as no dimensions. Other ids are looked up through the
                    // primary key that GetD365DimensionSets set; an id that is not found leaves
                    // the columns "".
                    if (__link.Dimension_Set_ID != 0)
                    {
                        DataRow theDim = dDimSets.Rows.Find(__link.Dimension_Set_ID);
                        if (theDim != null)
                        {
                            foreach (DataRow dr in dtSegDef.Rows)
                            {
                                var theSegDefDim = dr["item"].ToString();

                                // Copies every segment value of the set, including the Account
                                // column, into the column of the same name.
                                theRow[theSegDefDim] = theDim[theSegDefDim];
                            }
                        }
                    }

                    returnTable.Rows.Add(theRow);
                }
            }

            return returnTable;
        }
        #endregion public routines

        // runs the bc integration
        public int Integrate(DataRow theRow, int iUser, int iEntity, int iLink, string strYear, int iRefresh, SqlConnection connection)
        {
            // iCommandResult holds the latest step's mapped result. iPostFailure keeps the latest
            // non-zero one, so an earlier failure is not lost when a later post succeeds.
            int iCommandResult = 0;
            int iPostFailure = 0;

            // These fields must be set before GetSegmentDef and GetAccounts run below, because
            // their staging queries filter on them.
            iGarvizaEntity = iEntity;
            iGarvizaUser = iUser;

            // strYear may list several fiscal years separated by commas; the main loop processes
            // each one in turn.
            var aYears = strYear.Split(',');
            // The default company item comes from the options row's default_item column; a value
            // that is not an integer makes Int32.Parse throw.
            int iDefaultCompanyItem = Int32.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());

            SqlDataAdapter sqlDa = new SqlDataAdapter();

            // get the company code
            var __cmdText = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand cmd = new SqlCommand(__cmdText, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@return_val", SqlDbType.Int);
            cmd.Parameters["@return_val"].Direction = ParameterDirection.Output;

            cmd.CommandText = __cmdText;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();
            iCommandResult = (int)cmd.Parameters["@return_val"].Value;

            if (iCommandResult == -1)
            {
                return (IntegrationError);
            }

            // BC_BeginDate is read from entity setting -9983 and becomes the lower bound for
            // posting dates in every transaction request. If no row exists, the default
            // constructed below is kept; with several rows, the last one read wins.
            __cmdText = "select cast(string_value as datetime) startdate from settings where entity_id=@garviza_entity_id and setting=-9983";
            SqlCommand cmd1 = new SqlCommand(__cmdText, connection);
            cmd1.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd1.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd1.CommandText = __cmdText;
            cmd1.CommandType = CommandType.Text;
            cmd1.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            DateTime BC_BeginDate = new DateTime(2000, 1, 1);
            SqlDataReader dRdr1 = cmd1.ExecuteReader();
            while (dRdr1.Read())
            {
                BC_BeginDate = (DateTime)dRdr1[0];
            }
            dRdr1.Close();

            // calendarStart comes from setting -9982 and is the earliest period start that
            // GetCalendar asks for. The same default and last-row rule apply as above.
            __cmdText = "select cast(string_value as datetime) startdate from settings where entity_id=@garviza_entity_id and setting=-9982";
            SqlCommand cmd2 = new SqlCommand(__cmdText, connection);
            cmd2.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd2.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd2.CommandText = __cmdText;
            cmd2.CommandType = CommandType.Text;
            cmd2.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            DateTime calendarStart = new DateTime(2000, 1, 1);
            SqlDataReader dRdr = cmd2.ExecuteReader();
            while (dRdr.Read())
            {
                calendarStart = (DateTime)dRdr[0];
            }
            dRdr.Close();

            // One query returns the BC company id, the integration tag, the link's company code
            // and the incremental start time. That time is gl_last_run, or else last_run, or else
            // one day ago. It is shifted from server time to UTC by the hour difference and then
            // moved back two minutes. Example: on a server five hours behind UTC, 10:00 local
            // becomes 15:00 and then 14:58. The command still carries @return_val from before;
            // this statement just does not assign it.
            cmd.CommandText = __cmdText = "select @gl_company_code=d.d365ID,@integration_code=proc_integration_tag,@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate())))))),@company_code=l.company_code " +
            "from entities e " +
            "inner join entity_gl_link l on e.entity_id = l.entity_id " +
            "inner join gl_link g on l.gl_link_id = g.gl_link_id " +
            "inner join p_rpt.gl_d365companymap d on convert(nvarchar(4),d.pID)=l.gl_entity_code " +
            "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq and d.map_type=0 and d.entity_id=0";

            cmd.Parameters.Add("@link_seq", SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;

            cmd.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            cmd.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;

            cmd.Parameters.Add("@company_code", SqlDbType.NVarChar, 50);
            cmd.Parameters["@company_code"].Direction = ParameterDirection.Output;

            cmd.Parameters.Add("@integration_code", SqlDbType.NVarChar, 10);
            cmd.Parameters["@integration_code"].Direction = ParameterDirection.Output;

            cmd.Parameters.Add("@last_run_date", SqlDbType.DateTime);
            cmd.Parameters["@last_run_date"].Direction = ParameterDirection.Output;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            string companyCode = cmd.Parameters["@company_code"].Value.ToString();
            string d365Company = cmd.Parameters["@gl_company_code"].Value.ToString();
            string integration_code = cmd.Parameters["@integration_code"].Value.ToString();
            // If no link row matched, the output is DBNull and this cast throws
            // InvalidCastException.
            DateTime last_run = (DateTime)cmd.Parameters["@last_run_date"].Value;

            // validate that the company name exists in D365
            BCCompanyInfo CompanyInfo = GetD365Company(d365Company);
            // The company is checked in BC before anything is written. A missing display name ends
            // the run with IntegrationInvalidOptions and leaves last_run unchanged.
            if (string.IsNullOrEmpty(CompanyInfo.displayName))
            {
                return (IntegrationInvalidOptions);
            }

            // last_run is stamped after last_run_date was read above, so this run still uses the
            // previous value as its incremental start.
            __cmdText = "update entity_gl_link set last_run = GETDATE()";
            __cmdText += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            cmd.CommandText = __cmdText;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            // When iRefresh is 0, gl_last_run is set to the time just stored, so the next such run
            // starts from this one. Otherwise __cmdText still holds the last_run update, and that
            // same statement runs again.
            if (iRefresh == 0)
            {
                __cmdText = "update entity_gl_link set gl_last_run = last_run";
                __cmdText += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            }
            cmd.CommandText = __cmdText;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            // check to see if we are creating segment labels from D365 (for setup)
            cmd.CommandText = __cmdText = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();
            // With no matching setting row the output stays DBNull, whose text is "", and that is
            // treated as "0". The value is compared as text later on.
            string isetup = cmd.Parameters["@return_val"].Value.ToString();
            if (isetup.Length == 0) isetup = "0";

            // check to see if we are only using segment 0
            cmd.CommandText = __cmdText = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();
            // Same rule for setting -9990: a missing row counts as "0".
            string ionly_one = cmd.Parameters["@return_val"].Value.ToString();
            if (ionly_one.Length == 0) ionly_one = "0";
              
            // Rebuilt on every run, with @integration_code taken from the link's
            // proc_integration_tag and @refresh from iRefresh. This replaces any values left from
            // an earlier run or from GetSegmentDef(int, ...).
            __cmdText = "p_rpt.gl_integration_D365BC";
            integrateCommand = new SqlCommand(__cmdText, connection);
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
            integrateCommand.Parameters["@integration_code"].Value = integration_code;
            integrateCommand.Parameters.Add("@refresh", SqlDbType.SmallInt);
            integrateCommand.Parameters["@refresh"].Value = iRefresh;
            integrateCommand.Parameters.Add("@json", SqlDbType.NVarChar, -1);
            integrateCommand.Parameters["@json"].Value = "";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            // @seglabels is 0 when setting -9990 is missing or 0, and 1 otherwise. The same rule
            // is applied again before the segments step.
            if (ionly_one.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = 1;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iDefaultCompanyItem;
            integrateCommand.Parameters["@link"].Value = iLink;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            // First procedure call of the run: the prepare step, with the full year list in @year
            // and an empty @json.
            integrateCommand.ExecuteNonQuery();

            // Reading the segment definition has side effects: it stages every account (step 1)
            // and every dimension value (steps 2 and up) through integrateCommand. It also yields
            // the code lengths in info.
            var theSegmentDefinition = this.GetSegmentDef(d365Company, connection);

            // The prepare step then runs twice more. @year is still strYear, and @json still holds
            // the last page GetSegmentDef sent, because the readers clear theReturnedJson but not
            // the parameter.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            // get and load book filters
            cmd.CommandText = __cmdText = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            // Book filter rows for this entity and link (setting_type 0). The link value is
            // compared with gl_link_id.
            sqlDa.SelectCommand = cmd;
            System.Data.DataSet theDataSet = new System.Data.DataSet();
            sqlDa.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                sqlDa.Fill(theDataSet, IntegrationOptionsFilterBookField);
            }
            catch (SqlException SQLexc)
            {
                var theMsg = SQLexc.Message;
            }
            catch (ArgumentException Argexc)
            {
                var theMsg = Argexc.Message;
            }
            catch (Exception exc)
            {
                var theMsg = exc.Message;
            }
            System.Data.DataTable theBooksTable = theDataSet.Tables[IntegrationOptionsFilterBookField];
            string theBookList = "";
            foreach (DataRow theRow1 in theBooksTable.Rows)
            {
                string theStrBook = theRow1["string_value"].ToString();
                // A "*" row anywhere replaces the whole list with "*" and stops the reading.
                // Otherwise the names are joined with commas. Example: rows ACTUAL and B1 give
                // "ACTUAL,B1", while rows B1 and * give "*".
                if (theStrBook.CompareTo("*") == 0)
                {
                    theBookList = "*";
                    break;
                }
                else
                {
                    if (theBookList.Length > 0)
                        theBookList = theBookList + ",";
                    theBookList = theBookList + theStrBook;
                }
            }

            /////////// load periods filter
            cmd.CommandText = __cmdText = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";
            sqlDa.SelectCommand = cmd;
            DataSet theDataSetPeriods = new System.Data.DataSet();
            sqlDa.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                sqlDa.Fill(theDataSetPeriods, "periods_filter");
            }
            catch (SqlException SQLexc)
            {
                var theMsg = SQLexc.Message;
            }
            catch (ArgumentException Argexc)
            {
                var theMsg = Argexc.Message;
            }
            catch (Exception exc)
            {
                var theMsg = exc.Message;
            }
            System.Data.DataTable theTable1 = theDataSetPeriods.Tables["periods_filter"];
            string theFilteredPeriodList = "";
            foreach (DataRow theRow1 in theTable1.Rows)
            {
                string theStrPeriod = theRow1["string_value"].ToString();
                if (theStrPeriod.CompareTo("*") == 0) break;
                if (theFilteredPeriodList.Length > 0) theFilteredPeriodList = theFilteredPeriodList + ",";
                theFilteredPeriodList = theFilteredPeriodList + theStrPeriod;
            }

            // Dimension sets keyed by id, with one column per segment item; GetBudgets uses them
            // to fill budget segments.
            var theDimSets = this.GetD365DimensionSets(d365Company, theSegmentDefinition);
            // GetAccountTypes must be the last reader before the account-type load step below,
            // because that step sends whatever it left in theReturnedJson.
            var theAccountTypes = this.GetAccountTypes(d365Company);

            // get the company naming convention

            __cmdText = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";
            // seg_defaults holds one row per segment of the entity, with its default item (-1 when
            // null) and default code (null when empty). Later code picks rows from it by position.
            SqlCommand cmd1a = new SqlCommand(__cmdText, connection);
            cmd1a.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd1a.Parameters["@garviza_entity_id"].Value = iEntity;

            sqlDa.SelectCommand = cmd1a;
            DataSet theDataSet1a = new System.Data.DataSet();
            sqlDa.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                sqlDa.Fill(theDataSet1a, "seg_defaults");
            }
            catch (SqlException SQLexc)
            {
                var theMsg = SQLexc.Message;
            }
            catch (ArgumentException Argexc)
            {
                var theMsg = Argexc.Message;
            }
            catch (Exception exc)
            {
                var theMsg = exc.Message;
            }

            // Only link sequence 0 can set up segment labels and account types; other links only
            // run the account-type load.
            if (iLink == 0)
            {
                // load the labels into the segment names for the first time
                if (isetup.CompareTo("0") == 0)
                {
                    // Setup resets every segment except segment 0 before the labels from BC are
                    // written. It runs only while setting -9995 reads 0.
                    cmd.CommandText = __cmdText = "update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id and segment_id<>0";
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    cmd.ExecuteNonQuery();
                    // This first text names @garviza_entity, which is never added. It is always
                    // replaced inside the loop before execution.
                    __cmdText = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity and segment_id=@seg";
                    SqlCommand cmdSeg = new SqlCommand(__cmdText, connection);
                    cmdSeg.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
                    cmdSeg.Parameters.Add("@seg", SqlDbType.Int);
                    cmdSeg.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                    cmdSeg.Parameters.Add("@len", SqlDbType.Int);
                    int theCounter = 1;
                    // Segment numbers follow the order of the segment definition: the account row
                    // becomes segment 1 and is marked as the natural account, then each dimension
                    // takes 2, 3 and so on. This is the same numbering GetSegmentDef used when
                    // staging.
                    foreach (DataRow theRow1 in theSegmentDefinition.Rows)
                    {
                        if (theCounter == 1)
                            __cmdText = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        else
                            __cmdText = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        cmdSeg.CommandText = __cmdText;

                        cmdSeg.Parameters["@garviza_entity_id"].Value = iEntity;
                        cmdSeg.Parameters["@seg"].Value = theCounter;
                        cmdSeg.Parameters["@name"].Value = theRow1["item"].ToString();
                        // info is cast to int directly. Dimension rows hold a string that was set
                        // into an Int32 column, which the column already converted.
                        cmdSeg.Parameters["@len"].Value = (int)theRow1["info"];
                        if (connection.State == ConnectionState.Closed)
                            connection.Open();
                        cmdSeg.ExecuteNonQuery();
                        theCounter = theCounter + 1;
                    }

                    // The -9995 setting row is deleted and written again with the values in this
                    // statement, replacing the row that isetup was read from.
                    cmdSeg.CommandText = __cmdText = "delete settings where entity_id = @garviza_entity_id and setting = -9995";
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    cmdSeg.ExecuteNonQuery();

                    cmdSeg.CommandText = __cmdText = "insert into settings values(@garviza_entity_id,-9995,1,1,'')";
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    cmdSeg.ExecuteNonQuery();
                }

                // load account types
                cmd.CommandText = __cmdText = "select @return_val= COUNT(*) from segment01 where entity_id = @garviza_entity_id";
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                cmd.ExecuteNonQuery();
                // Account types with type_id 0 or above are cleared only when segment01 has no
                // rows for the entity.
                if ((int)cmd.Parameters["@return_val"].Value == 0)
                {
                    cmd.CommandText = __cmdText = "delete account_types where entity_id = @garviza_entity_id and type_id>= 0";
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    cmd.ExecuteNonQuery();
                }
                
                // Sends the account-category JSON left by GetAccountTypes; if it is empty, the
                // step is skipped.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypeLoad;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                if (theReturnedJson.Length > 0)
                    integrateCommand.ExecuteNonQuery();

                theReturnedJson = "";

                // Runs the account-types step. @json still holds the account-category text set for
                // the previous step, because only the buffer was cleared.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();

                // check to see if we are using the glmap.  Then we need to load the old labels into an array
            }
            else
            {
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypeLoad;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                if (theReturnedJson.Length > 0)
                    integrateCommand.ExecuteNonQuery();

                theReturnedJson = "";
            }

            Boolean bGLMap = false;
            cmd = new SqlCommand(__cmdText, connection);
            // Active segments in segment_id order; their labels are matched against BC dimension
            // codes below.
            cmd.CommandText = __cmdText = "select segment_id,label from segments where entity_id=@garviza_entity_id and active=1 order by segment_id";
            sqlDa = new SqlDataAdapter();
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@link_seq", SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;
            sqlDa.SelectCommand = cmd;
            DataSet tempDS = new System.Data.DataSet();
            sqlDa.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                sqlDa.Fill(tempDS, "glmap");
            }
            catch (SqlException SQLexc)
            {
                var theMsg = SQLexc.Message;
            }
            catch (ArgumentException Argexc)
            {
                var theMsg = Argexc.Message;
            }
            catch (Exception exc)
            {
                var theMsg = exc.Message;
            }

            // bGLMap is true whenever any segment is active, and dimensions are then mapped to
            // segments by label rather than by position.
            if (tempDS.Tables["glmap"].Rows.Count > 0)
            {
                bGLMap = true;
            }

            int seg = 1;

             // next the account master
            var theAccounts = GetAccounts(d365Company, last_run, iRefresh, connection);

            // The account master was staged again as segment 1 on the line above; seg becomes 2,
            // the first dimension's number when no label map is used.
            seg++;
            // cmd3 is reused for the placeholder inserts; its text is set inside the loop.
            SqlCommand cmd3 = new SqlCommand(__cmdText, connection);
            cmd3.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd3.Parameters.Add("@seg", SqlDbType.Int);
            cmd3.Parameters.Add("@user", SqlDbType.Int);
            cmd3.Parameters.Add("@number", SqlDbType.NVarChar, 24);
            cmd3.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            cmd3.Parameters.Add("@item_type", SqlDbType.NVarChar, 24);

            // run through all the segments and dimensions for those
            int iSegCount = 1;
            foreach (DataRow theRow1 in theSegmentDefinition.Rows)
            {
                iSegCount++;
                var longid = theRow1["dItem"].ToString();
                // Skips the account row, recognised by the sentinel id GetSegmentDef gave it, so
                // only dimension rows are processed here.
                if (longid.CompareTo("00000000-0000-0000-0000-000000000000") != 0)
                {
                    var strTest = theRow1["item"].ToString();
                    var save_seg = seg;
                    var bFound = false;
                    // With a label map, the dimension code and each active segment label are
                    // compared in upper case, and the first match supplies the segment id. A
                    // dimension with no matching segment is skipped, and seg is not advanced for
                    // it.
                    if (bGLMap == true)
                    {
                        // find a match
                        foreach (DataRow theRow2 in tempDS.Tables["glmap"].Rows)
                        {
                            int seg2 = int.Parse(theRow2["segment_id"].ToString());
                            var strTest2 = theRow2["label"].ToString();

                            strTest = strTest.ToUpper();
                            strTest2 = strTest2.ToUpper();
                           if (strTest.CompareTo(strTest2) == 0)
                            {

                                save_seg = seg2;
                                bFound = true;
                                break;
                            }
                        }
                        if (!bFound)
                            continue;
                    }

                    // Stages this dimension's values again under the mapped segment number, with
                    // the incremental filter when iRefresh is 0.
                    var theValues = GetD365DimValues(longid, d365Company, last_run, iRefresh,save_seg, connection);
                    // The default item comes from the seg_defaults row at position save_seg, so
                    // that result must hold at least save_seg + 1 rows.
                    int theDefaultItem = int.Parse(theDataSet1a.Tables["seg_defaults"].Rows[save_seg]["item"].ToString());
                    string theDefaultCode = theDataSet1a.Tables["seg_defaults"].Rows[save_seg]["code"].ToString();

                    // A segment without a default item gets a "{none}" staging row whose code is a
                    // string of underscores as long as info. Example: info 4 gives "____" and info
                    // 0 gives "".
                    if (theDefaultItem == -1)
                    {
                        cmd3.CommandText = __cmdText = "insert into p_rpt.gl_segment_staging values(@garviza_entity_id,@seg,@number,substring(@label,1,80),substring(@label,1,24),-1,@item_type,1,@user)";

                        var theCode = "";
                        int iLen = int.Parse(theRow1["info"].ToString());
                        if (iLen > 0)
                        {
                            for (var ii = 0; ii < iLen; ii++)
                                theCode += "_";
                        }

                        cmd3.Parameters["@garviza_entity_id"].Value = iEntity;
                        cmd3.Parameters["@number"].Value = theCode;
                        cmd3.Parameters["@label"].Value = "{none}";
                        cmd3.Parameters["@item_type"].Value = "";
                        cmd3.Parameters["@seg"].Value = save_seg;
                        cmd3.Parameters["@user"].Value = iUser;
                        if (connection.State == ConnectionState.Closed)
                            connection.Open();
                        cmd3.ExecuteNonQuery();
                    }
                    // seg advances only for processed dimensions, so it counts positions, not
                    // matched segment ids.
                    seg = seg + 1;
                }
            }


            // update the segment labels based on what we found
            __cmdText = "p_rpt.gl_integration_D365BC";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            // Runs the segments step after all values and placeholders have been staged. The other
            // parameters are set again to the same values as at prepare, and @json still holds the
            // last dimension page.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSegments;
            if (ionly_one.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = 1;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iDefaultCompanyItem;
            integrateCommand.Parameters["@link"].Value = iLink;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            // Calendar periods from calendarStart onward. GetCalendar leaves their JSON in
            // theReturnedJson for the next step, and the returned table is kept for the year loop.
            var theCalendar = this.GetCalendar(d365Company, calendarStart);
                                 

            // load into the staging calendar table
            __cmdText = "p_rpt.gl_integration_D365BC";
            // Sends the period JSON with IntegrateStepLoadCalendar; an empty buffer skips the
            // step.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepLoadCalendar;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            if (theReturnedJson.Length > 0)
                integrateCommand.ExecuteNonQuery();
            theReturnedJson = "";

            SqlCommand cmdCal = new SqlCommand(__cmdText, connection);
            cmdCal.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmdCal.Parameters.Add("@user", SqlDbType.Int);
            cmdCal.Parameters.Add("@name", SqlDbType.NVarChar, 80);
            cmdCal.Parameters.Add("@year", SqlDbType.Int);
            cmdCal.Parameters.Add("@period", SqlDbType.Int);
            cmdCal.Parameters.Add("@start", SqlDbType.DateTime);
            int lPeriod = 1;
            Boolean bNewYear = false;
            int iNewYear = 0;
            foreach (DataRow theRow1 in theCalendar.Rows)
            {
                cmdCal.CommandText = __cmdText = "insert into p_rpt.gl_calendar_staging values(@garviza_entity_id,@year,@period,@start,@start,@name,@user)";

                if (theRow1["New_Fiscal_Year"].ToString().CompareTo("1") == 0)
                    bNewYear = true;
                else
                    bNewYear = false;
                DateTime tempDate1 = (DateTime)theRow1["Starting_Date"];
                if (bNewYear)
                {

                    lPeriod = 0;

                    iNewYear = tempDate1.Year;
                    // consider a new year as one that starts in jan but has new_year flag set

                    if (tempDate1.Month != 1)
                        iNewYear = iNewYear + 1;

                    cmdCal.Parameters["@user"].Value = iUser;
                    cmdCal.Parameters["@garviza_entity_id"].Value = iEntity;
                    cmdCal.Parameters["@name"].Value = "Beginning Balance " + iNewYear;
                    cmdCal.Parameters["@year"].Value = iNewYear;
                    cmdCal.Parameters["@period"].Value = lPeriod;
                    cmdCal.Parameters["@start"].Value = tempDate1;

                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    lPeriod = lPeriod + 1;
                }
            }

            // get rid of JSON
            integrateCommand.Parameters["@json"].Value = "";

            // now insert the data into the staging calendar table in the connector database
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCalendar;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            // load the books
            var theBooks = GetBooks(d365Company);

            // first, load the book codes
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBookCodeLoad;
            // Sends the budget-name JSON left by GetBooks. The ACTUAL row that GetBooks adds to
            // its table is not part of it.
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            if (theReturnedJson.Length > 0)
                integrateCommand.ExecuteNonQuery();
            theReturnedJson = "";

            // then load the books
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBooks;
            integrateCommand.Parameters["@json"].Value = "";
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            // Books step, with @json emptied.
            integrateCommand.ExecuteNonQuery();

            // load the currency section
            System.Data.DataTable theCurrencies = GetCurrencies(d365Company,last_run,iRefresh);
            // The company currency is staged first, as the default (defcur 1), with 2 decimals and
            // its code as the label. The BC currency list follows with defcur 0.
            SqlCommand cmdCurrency = new SqlCommand(__cmdText, connection);
            cmdCurrency.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmdCurrency.Parameters.Add("@user", SqlDbType.Int);
            cmdCurrency.Parameters.Add("@code", SqlDbType.NVarChar,10);
            cmdCurrency.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            cmdCurrency.Parameters.Add("@symbol", SqlDbType.NVarChar, 2);
            cmdCurrency.Parameters.Add("@currency_unit", SqlDbType.Int);
            cmdCurrency.Parameters.Add("@defcur", SqlDbType.SmallInt);
            int lUnit = 2;
            cmdCurrency.CommandText = __cmdText = "insert into p_rpt.gl_currency_staging values(@garviza_entity_id,@code,@label,@symbol,@currency_unit,@defcur,@user)";
            cmdCurrency.Parameters["@user"].Value = iUser;
            cmdCurrency.Parameters["@garviza_entity_id"].Value = iEntity;
            // currencyCode comes from the companyInformation record that was fetched to validate
            // the company.
            cmdCurrency.Parameters["@code"].Value = CompanyInfo.currencyCode;
            cmdCurrency.Parameters["@label"].Value = CompanyInfo.currencyCode;
            cmdCurrency.Parameters["@symbol"].Value = "";
            cmdCurrency.Parameters["@currency_unit"].Value = lUnit;
            cmdCurrency.Parameters["@defcur"].Value = 1;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmdCurrency.ExecuteNonQuery();

            // When iRefresh is 0, theCurrencies holds only currencies modified since last_run.
            foreach (DataRow theRow1 in theCurrencies.Rows)
            {
                cmdCurrency.Parameters["@user"].Value = iUser;
                cmdCurrency.Parameters["@garviza_entity_id"].Value = iEntity;
                cmdCurrency.Parameters["@code"].Value = theRow1["code"].ToString();
                cmdCurrency.Parameters["@label"].Value = theRow1["displayName"].ToString();
                cmdCurrency.Parameters["@symbol"].Value = theRow1["symbol"].ToString();
                // currency_unit is the part of amountDecimalPlaces before ":", so "2:5" gives 2
                // and "2" also gives 2. An empty value gives 0.
                var value = theRow1["amountDecimalPlaces"].ToString();
                if (value.Length == 0) lUnit = 0;
                else
                    lUnit = int.Parse(value.Split(':')[0].ToString());
                cmdCurrency.Parameters["@currency_unit"].Value = lUnit;
                cmdCurrency.Parameters["@defcur"].Value = 0;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                cmdCurrency.ExecuteNonQuery();
            }

            // load the currency section
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCurrency;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            // fill in the rest of the fields for the transaction data section
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();


            // Segment defaults are read again here for the budget inserts. The books table maps
            // each book label to its book_code_id.
            __cmdText = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";
            SqlCommand cmdDefs = new SqlCommand(__cmdText, connection);
            cmdDefs.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmdDefs.Parameters["@garviza_entity_id"].Value = iEntity;

            sqlDa.SelectCommand = cmdDefs;
            DataSet dsDefs = new System.Data.DataSet();
            sqlDa.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                // Both fills share one try block, so if the first fails, the books table is not
                // loaded either.
                sqlDa.Fill(dsDefs, "seg_defaults");
                sqlDa.SelectCommand.CommandText = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                sqlDa.Fill(dsDefs, "books");

            }
            catch (SqlException SQLexc)
            {
                var theMsg = SQLexc.Message;
            }
            catch (ArgumentException Argexc)
            {
                var theMsg = Argexc.Message;
            }
            catch (Exception exc)
            {
                var theMsg = exc.Message;
            }
          

            // With an empty book list the array holds one empty string, which GetBudgets treats as
            // no book filter.
            string[] theBooksArray = theBookList.Split(',');


            // @refresh is set again before the year loop.
            integrateCommand.Parameters["@refresh"].Value = iRefresh;
            // bFirstPageCheck decides whether entries older than the calendar are loaded for a
            // year. It starts true and is recomputed for each year that loads actuals.
            Boolean bFirstPageCheck = true;
            foreach (var theFiscalYear in aYears)
            {
                var bGetData = false;
                // Actuals are loaded when all books are selected or the list contains ACTUAL.
                // Contains is a substring test on the joined list.
                if (theBookList.CompareTo("*") == 0 || theBookList.Contains("ACTUAL")) // actual
                {
                    bGetData = true;
                }

                DateTime theStartDate = DateTime.Now;
                DateTime theEndDate = DateTime.Now;
                DateTime theBegin = DateTime.Now;
                DateTime theEnd = DateTime.Now;
                iNewYear = 0;
                int theMaxPeriod = 0;
                
                // Sorting by Starting_Date puts the earliest calendar period first; only that
                // first row is examined below.
                theCalendar.DefaultView.Sort = "Starting_Date ASC";
                DataTable sortedDate = theCalendar.DefaultView.ToTable();
                // A fiscal year with no gl_year row turns the actuals off. The dates then stay
                // DateTime.Now and are still used for the budgets below.
                if (CheckFiscalYear(iEntity, theFiscalYear, ref theStartDate, ref theEndDate, connection) == -1)
                    bGetData = false;

                if (bGetData == true)
                {
                    // Only the first sorted row is checked. If the earliest period starts on or
                    // before the fiscal year start, the first-page load is off; otherwise it is
                    // on. An empty calendar leaves the previous value in place.
                    foreach (DataRow R in sortedDate.Rows)
                    {
                        if ((DateTime)R["Starting_Date"] <= theStartDate)
                        {
                            bFirstPageCheck = false;
                            break;
                        }
                        bFirstPageCheck = true;
                        break;
                    }
                }


                if (bGetData == true)
                {
                    if (bFirstPageCheck)
                    {
                        // Loads all entries posted before the fiscal year start, and not before
                        // BC_BeginDate, as transaction data, so activity older than the calendar
                        // is posted as well.
                        GetTransactions2(d365Company, theSegmentDefinition, theFiscalYear, theStartDate, theEndDate, last_run, iRefresh, false, BC_BeginDate, connection);
                        bFirstPageCheck = false;

                        // @year becomes "0" here, since theMaxPeriod is 0. It keeps that value
                        // while this year's entries are sent below, until it is set to
                        // theFiscalYear before the later data step.
                        integrateCommand.Parameters["@year"].Value = theMaxPeriod.ToString();

                        integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepData;
                        if (connection.State == ConnectionState.Closed)
                            connection.Open();
                        integrateCommand.ExecuteNonQuery();
                        // we must post this no matter waht so there is an account for the raw data....
                        __cmdText = "p_base.RawPost";
                        SqlCommand cmdPost1 = new SqlCommand(__cmdText, connection);
                        try
                        {
                            cmdPost1.CommandText = __cmdText;
                            cmdPost1.CommandType = CommandType.StoredProcedure;
                            cmdPost1.CommandTimeout = 0;

                            cmdPost1.Parameters.Add("@entity_id", SqlDbType.Int);
                            cmdPost1.Parameters.Add("@user_id", SqlDbType.Int);
                            cmdPost1.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                            cmdPost1.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
                            cmdPost1.Parameters.Add("@clear_posted", SqlDbType.SmallInt);
                            cmdPost1.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
                            cmdPost1.Parameters.Add("@return_val", SqlDbType.Int);
                            cmdPost1.Parameters["@return_val"].Value = 0;
                            cmdPost1.Parameters["@return_val"].Direction = ParameterDirection.Output;

                            cmdPost1.Parameters["@entity_id"].Value = iEntity;
                            cmdPost1.Parameters["@user_id"].Value = iUser;
                            cmdPost1.Parameters["@integration_id"].Value = integration_code;
                            // The batch name is "int_" plus the short date in the current culture,
                            // which fits the 24-character parameter.
                            cmdPost1.Parameters["@batch_name"].Value = "int_" + System.DateTime.Now.ToShortDateString();                          
                            cmdPost1.Parameters["@clear_posted"].Value = 1;
                            cmdPost1.Parameters["@reverse_sign"].Value = 0;

                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            cmdPost1.ExecuteNonQuery();

                            // RawPost results map as follows: 0 stays 0, -2 becomes 0, and -1 or
                            // any other non-zero value becomes IntegrationPostFailed.
                            iCommandResult = (int)cmdPost1.Parameters["@return_val"].Value;
                            if (iCommandResult == 0)
                            {
                                iCommandResult = 0; // Post saved with some errors on import.....they will be fixed further down in loop...post2, post3
                            }
                            else
                            {
                                if (iCommandResult == -1)
                                {
                                    iCommandResult = IntegrationPostFailed;
                                }
                                else
                                {
                                    if (iCommandResult == -2)
                                    {
                                        iCommandResult = 0; // asset specific error....ignore
                                    }
                                    else
                                        iCommandResult = IntegrationPostFailed;
                                }
                            }
                            cmdPost1.Connection.Close();

                        }
                        catch (SqlException theException)
                        {
                            var theMessage = theException.Message;
                            iCommandResult = IntegrationPostFailed;

                        }
                        catch (ArgumentException theException)
                        {
                            var theMessage = theException.Message;
                            iCommandResult = IntegrationPostFailed;
                        }
                        catch (Exception theException)
                        {
                            var theMessage = theException.Message;
                            iCommandResult = IntegrationPostFailed;
                        }
                        finally
                        {
                            // The connection is closed whether or not the post worked; the next
                            // call reopens it.
                            connection.Close();

                        }
                        if (iCommandResult != 0) iPostFailure = iCommandResult;

                        // GLTransactionPost runs even if RawPost failed.
                        __cmdText = "p_base.GLTransactionPost";
                        SqlCommand cmdPost2 = new SqlCommand(__cmdText, connection);
                        try
                        {
                            cmdPost2.CommandText = __cmdText;
                            cmdPost2.CommandType = CommandType.StoredProcedure;
                            cmdPost2.CommandTimeout = 0;

                            cmdPost2.Parameters.Add("@entity_id", SqlDbType.Int);
                            cmdPost2.Parameters.Add("@user_id", SqlDbType.Int);
                            cmdPost2.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                            cmdPost2.Parameters.Add("@company_item", SqlDbType.Int);
                            cmdPost2.Parameters["@company_item"].Value = iDefaultCompanyItem;
                            cmdPost2.Parameters.Add("@refresh", SqlDbType.Int);
                            cmdPost2.Parameters["@refresh"].Value = iRefresh;
                            cmdPost2.Parameters.Add("@return_val", SqlDbType.Int);
                            cmdPost2.Parameters["@return_val"].Value = 0;
                            cmdPost2.Parameters["@return_val"].Direction = ParameterDirection.Output;

                            cmdPost2.Parameters["@entity_id"].Value = iEntity;
                            cmdPost2.Parameters["@user_id"].Value = iUser;
                            cmdPost2.Parameters["@integration_id"].Value = integration_code;

                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            cmdPost2.ExecuteNonQuery();

                            // Here only -1 and -2 are mapped, and other non-zero values pass
                            // through unchanged. An exception before the result is read leaves
                            // iCommandResult as RawPost set it.
                            iCommandResult = (int)cmdPost2.Parameters["@return_val"].Value;
                            if (iCommandResult == 0)
                            {
                                iCommandResult = 0;
                            }
                            if (iCommandResult == -1)
                            {
                                iCommandResult = IntegrationPostFailed;
                            }
                            if (iCommandResult == -2)
                            {
                                iCommandResult = 0; // post succedded but there may be an error with a specific asset...ignore
                            }
                            cmdPost2.Connection.Close();

                        }
                        catch (SqlException theException)
                        {
                            var theMessage = theException.Message;

                        }
                        catch (ArgumentException theException)
                        {
                            var theMessage = theException.Message;
                        }
                        catch (Exception theException)
                        {
                            var theMessage = theException.Message;
                        }
                        finally
                        {
                            connection.Close();

                        }
                        if (iCommandResult != 0) iPostFailure = iCommandResult;
                    }


                        // Sends this year's entries as transaction data. When iRefresh is 0 the
                        // filter is lastModifiedDateTime, so the fiscal-year dates do not narrow
                        // the request, and each year of the loop sends the same modified entries.
                        GetTransactions(d365Company, theSegmentDefinition, theFiscalYear, theStartDate, theEndDate, last_run, iRefresh, false, BC_BeginDate, connection);
                        if (iRefresh == 0)
                        {
                            // we must post the opening balances.
                            GetTransactions3(d365Company, theSegmentDefinition, theFiscalYear, theStartDate, theEndDate, last_run, iRefresh, true, BC_BeginDate, connection);
                        }
                        else
                        {
                            // When iRefresh is not 0, the opening-balance window is read only for
                            // this year. When it is 0, GetTransactions3 above covers every year
                            // listed in p_rpt.gl_D365BC_integration_periods.
                            GetTransactions(d365Company, theSegmentDefinition, theFiscalYear, theStartDate, theEndDate, last_run, iRefresh, true, BC_BeginDate, connection);
                        }
                        // skip budgeting if refresh mode
                        if (iRefresh == 0)
                            bGetData = false;
                    
                }

                // now loop for each budget (they are universal across years)
                foreach (var theBook in theBooksArray)
                {
                    // Budgets are processed for each book in the list whether or not actuals were
                    // loaded. "*" becomes "", so no Budget_Name filter is written.
                    var theBookTemp = theBook;
                    if (theBookTemp.CompareTo("*") == 0) theBookTemp = "";

                    // Each book gets its own request, filtered by that book and by the fiscal
                    // year's date range; "" reads all books.
                    var theBudgets = GetBudgets(d365Company, theSegmentDefinition, theDimSets, theFiscalYear, theStartDate, theEndDate, last_run, iRefresh, theBookTemp);
                    SqlCommand cmdBudget = new SqlCommand(__cmdText, connection);
                    cmdBudget.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
                    cmdBudget.Parameters.Add("@user_id", SqlDbType.Int);
                    cmdBudget.Parameters.Add("@seg0", SqlDbType.NVarChar,24);
                    cmdBudget.Parameters.Add("@garviza_seg0", SqlDbType.Int);
                    // One @segN and @garviza_segN pair is declared for each active segment other
                    // than 0, numbered from 1 in segment order.
                    seg = 1;
                    foreach (DataRow theRow2 in tempDS.Tables["glmap"].Rows)
                    {
                        if (int.Parse(theRow2["segment_id"].ToString()) != 0)
                        {
                            var theSegField = "@seg" + seg.ToString();
                            cmdBudget.Parameters.Add(theSegField, SqlDbType.NVarChar, 24);
                            theSegField = "@garviza_seg" + seg.ToString();
                            cmdBudget.Parameters.Add(theSegField, SqlDbType.Int);
                            seg = seg + 1;
                        }

                    }
                    cmdBudget.Parameters.Add("@book", SqlDbType.NVarChar, 24);
                    cmdBudget.Parameters.Add("@garviza_book", SqlDbType.Int);
                    cmdBudget.Parameters.Add("@amount", SqlDbType.Decimal);
                    cmdBudget.Parameters.Add("@native_amount", SqlDbType.Decimal);
                    cmdBudget.Parameters.Add("@description", SqlDbType.NVarChar, 250);
                    cmdBudget.Parameters.Add("@date_applied", SqlDbType.DateTime);
                    cmdBudget.Parameters.Add("@currency", SqlDbType.NVarChar, 24);
                    cmdBudget.Parameters.Add("@unique_id", SqlDbType.NVarChar, 250);

                    // The column list mirrors the parameters. gl_segNN and garviza_segNN_id are
                    // zero-padded to two digits, so seg 3 gives gl_seg03 and seg 12 gives
                    // gl_seg12, while the parameter names stay unpadded (@seg3).
                    __cmdText = "insert into transaction_data_holding(entity_id,user_id,gl_seg00,garviza_seg00_id";
                    seg = 1;
                    foreach (DataRow theRow2 in tempDS.Tables["glmap"].Rows)
                    {
                        if (int.Parse(theRow2["segment_id"].ToString()) != 0)
                        {
                            __cmdText = __cmdText + ",gl_seg";
                            if (seg < 10)
                                __cmdText = __cmdText + "0";
                            __cmdText = __cmdText + seg.ToString() + ",garviza_seg";
                            if (seg < 10)
                                __cmdText = __cmdText + "0";
                            __cmdText = __cmdText + seg.ToString() + "_id";
                            seg = seg + 1;
                        }
                    }
                    __cmdText = __cmdText + ",gl_book_code,garviza_book_code_id,period,year,amount,native_amount,description,date_applied,currency_code,integration_type";
                    __cmdText = __cmdText + ",status,unique_id) values (@garviza_entity_id,@user_id,@seg0,@garviza_seg0";
                    seg = 1;
                    foreach (DataRow theRow2 in tempDS.Tables["glmap"].Rows)
                    {
                        if (int.Parse(theRow2["segment_id"].ToString()) != 0)
                        {
                            __cmdText = __cmdText + ",@seg";
                            __cmdText = __cmdText + seg.ToString();
                            __cmdText = __cmdText + ",@garviza_seg";
                            __cmdText = __cmdText + seg.ToString();
                            seg = seg + 1;
                        }
                    }
                    // Period and year are inserted as -1, integration_type as "~D365BC~" and
                    // status as "B".
                    __cmdText = __cmdText + ",@book,@garviza_book,-1,-1,@amount,@native_amount,@description,@date_applied,@currency,'~D365BC~','B',@unique_id)";
                    cmdBudget.CommandText = __cmdText;

                    foreach (DataRow theRow1 in theBudgets.Rows)
                    {
                        cmdBudget.Parameters["@garviza_entity_id"].Value = iEntity;
                        cmdBudget.Parameters["@user_id"].Value = iUser;

                        int theDefaultItem = int.Parse(dsDefs.Tables["seg_defaults"].Rows[0]["item"].ToString());
                        string theDefaultCode = dsDefs.Tables["seg_defaults"].Rows[0]["code"].ToString();

                        // Segment 0 is the link's company code, paired with the default company
                        // item from the options row.
                        cmdBudget.Parameters["@seg0"].Value = companyCode;
                        cmdBudget.Parameters["@garviza_seg0"].Value = iDefaultCompanyItem;

                        int tempSeg = 1;
                        // tempSeg walks the same non-zero segments in the same order as when the
                        // parameters were declared, so @segN matches the Nth segment column.
                        foreach (DataRow theRow2 in tempDS.Tables["glmap"].Rows)
                        {
                            if (int.Parse(theRow2["segment_id"].ToString()) != 0)
                            {
                                // The default is taken from the seg_defaults row at position
                                // tempSeg; a negative default item means no default code.
                                theDefaultItem = int.Parse(dsDefs.Tables["seg_defaults"].Rows[tempSeg]["item"].ToString());
                                if (theDefaultItem >= 0)
                                    theDefaultCode = dsDefs.Tables["seg_defaults"].Rows[tempSeg]["code"].ToString();
                                else
                                    theDefaultCode = "";

                                var theSegField = "@seg" + tempSeg.ToString();
                                var theSegLabel = theRow2["label"].ToString();
                                // Segment 1 reads the budget's G/L account column. The other
                                // segments read the column named after the segment label, which
                                // exists when the label matches a dimension code.
                                if (tempSeg == 1)
                                    theSegLabel = "G_L_Account_No";
                                var originalGood = "";
                                try
                                {
                                    // A label with no matching column throws; the exception is
                                    // caught, and the value stays "".
                                    originalGood = theRow1[theSegLabel].ToString();
                                }
                                catch (Exception E)
                                {
                                    var theMsg = E.Message;
                                }
                                // An empty value falls back to the segment's default code and
                                // item, while a value found in BC is sent with item -1.
                                if (originalGood.Length == 0)
                                {
                                    originalGood = theDefaultCode;
                                    cmdBudget.Parameters[theSegField].Value = originalGood;
                                    theSegField = "@garviza_seg" + tempSeg.ToString();
                                    cmdBudget.Parameters[theSegField].Value = theDefaultItem;
                                }
                                else
                                {
                                    cmdBudget.Parameters[theSegField].Value = originalGood;
                                    theSegField = "@garviza_seg" + tempSeg.ToString();
                                    cmdBudget.Parameters[theSegField].Value = -1;
                                }
                                tempSeg = tempSeg + 1;

                            }

                        }
                        //convert value
                        {
                            var originalBook = theRow1["Budget_Name"].ToString();


                            cmdBudget.Parameters["@book"].Value = originalBook;

                            var garvizaBook = -1;
                            // The budget name is matched exactly, with case, against the book
                            // labels; no match gives -1.
                            foreach (DataRow theBookRow in dsDefs.Tables["books"].Rows)
                            {
                                if (theBookRow["code"].ToString().CompareTo(originalBook) == 0)
                                {
                                    garvizaBook = int.Parse(theBookRow["item"].ToString());
                                    break;
                                }
                            }
                            cmdBudget.Parameters["@garviza_book"].Value = garvizaBook;

                            decimal tempAmt = 0;
                            // The amount is parsed from its string form in the current culture and
                            // used for both amount and native amount.
                            tempAmt = decimal.Parse(theRow1["Amount"].ToString());
                            cmdBudget.Parameters["@amount"].Value = tempAmt;
                            cmdBudget.Parameters["@native_amount"].Value = tempAmt;
                            cmdBudget.Parameters["@description"].Value = "";
                            cmdBudget.Parameters["@date_applied"].Value = theRow1["Date"];
                            // Budget amounts are staged in the company's currency, and the native amount
                            // equals the amount.
                            cmdBudget.Parameters["@currency"].Value = CompanyInfo.currencyCode;
                            // unique_id joins the budget name and the entry number, for example
                            // "B1_42".
                            cmdBudget.Parameters["@unique_id"].Value = originalBook + "_" + theRow1["Entry_No"].ToString();

                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            cmdBudget.ExecuteNonQuery();
                        }
                    }

                }
                // @year is set to this fiscal year only here; during the transaction pushes above
                // it held whatever was last assigned.
                integrateCommand.Parameters["@year"].Value = theFiscalYear;

                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepData;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();

                // Posts the year's staged data with RawPost; the result mapping is the same as for
                // the first-page post.
                __cmdText = "p_base.RawPost";
                SqlCommand cmdPost;
                {
                    cmdPost = new SqlCommand(__cmdText, connection);
                    try
                    {
                        cmdPost.CommandText = __cmdText;
                        cmdPost.CommandType = CommandType.StoredProcedure;
                        cmdPost.CommandTimeout = 0;

                        cmdPost.Parameters.Add("@entity_id", SqlDbType.Int);
                        cmdPost.Parameters.Add("@user_id", SqlDbType.Int);
                        cmdPost.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                        cmdPost.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
                        cmdPost.Parameters.Add("@clear_posted", SqlDbType.SmallInt);
                        cmdPost.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
                        cmdPost.Parameters.Add("@return_val", SqlDbType.Int);
                        cmdPost.Parameters["@return_val"].Value = 0;
                        cmdPost.Parameters["@return_val"].Direction = ParameterDirection.Output;

                        cmdPost.Parameters["@entity_id"].Value = iEntity;
                        cmdPost.Parameters["@user_id"].Value = iUser;

                        cmdPost.Parameters["@integration_id"].Value = integration_code;
                        cmdPost.Parameters["@batch_name"].Value = "int_" + System.DateTime.Now.ToShortDateString();
                        
                        cmdPost.Parameters["@clear_posted"].Value = 1;
                        cmdPost.Parameters["@reverse_sign"].Value = 0;
                        if (connection.State == ConnectionState.Closed)
                            connection.Open();
                        cmdPost.ExecuteNonQuery();

                        iCommandResult = (int)cmdPost.Parameters["@return_val"].Value;
                        if (iCommandResult == 0)
                        {
                            iCommandResult = 0;
                        }
                        else
                        {
                            if (iCommandResult == -1)
                            {
                                iCommandResult = IntegrationPostFailed;
                            }
                            else
                            {
                                if (iCommandResult == -2)
                                {
                                    iCommandResult = 0; // asset specific error....ignore
                                }
                                else
                                    iCommandResult = IntegrationPostFailed;
                            }
                        }
                        cmdPost.Connection.Close();

                    }
                    catch (SqlException theException)
                    {
                        var theMessage = theException.Message;
                        iCommandResult = IntegrationPostFailed;

                    }
                    catch (ArgumentException theException)
                    {
                        var theMessage = theException.Message;
                        iCommandResult = IntegrationPostFailed;
                    }
                    catch (Exception theException)
                    {
                        var theMessage = theException.Message;
                        iCommandResult = IntegrationPostFailed;
                    }
                    finally
                    {
                        // The connection is closed either way; a failure is recorded in
                        // iPostFailure just below.
                        connection.Close();

                    }
                    if (iCommandResult != 0) iPostFailure = iCommandResult;
                    // When iRefresh is 0, opening balances are calculated (step 97) and posted in
                    // a separate batch named "intbb_" plus the short date, before the final GL
                    // post.
                    if (iRefresh == 0)
                    {
                        integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCalculateOpeningBalances;
                        if (connection.State == ConnectionState.Closed)
                            connection.Open();
                        integrateCommand.ExecuteNonQuery();

                        __cmdText = "p_base.RawPost";
                        SqlCommand cmdPostBB = new SqlCommand(__cmdText, connection);
                        int iCmdResultBB = 0;
                        try
                        {
                            cmdPostBB.CommandText = __cmdText;
                            cmdPostBB.CommandType = CommandType.StoredProcedure;
                            cmdPostBB.CommandTimeout = 0;

                            cmdPostBB.Parameters.Add("@entity_id", SqlDbType.Int);
                            cmdPostBB.Parameters.Add("@user_id", SqlDbType.Int);
                            cmdPostBB.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                            cmdPostBB.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
                            cmdPostBB.Parameters.Add("@clear_posted", SqlDbType.SmallInt);
                            cmdPostBB.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
                            cmdPostBB.Parameters.Add("@return_val", SqlDbType.Int);
                            cmdPostBB.Parameters["@return_val"].Value = 0;
                            cmdPostBB.Parameters["@return_val"].Direction = ParameterDirection.Output;

                            cmdPostBB.Parameters["@entity_id"].Value = iEntity;
                            cmdPostBB.Parameters["@user_id"].Value = iUser;

                            cmdPostBB.Parameters["@integration_id"].Value = integration_code;
                            cmdPostBB.Parameters["@batch_name"].Value = "intbb_" + System.DateTime.Now.ToShortDateString();
                           
                            cmdPostBB.Parameters["@clear_posted"].Value = 1;
                            cmdPostBB.Parameters["@reverse_sign"].Value = 0;
                            if (connection.State == ConnectionState.Closed)
                                connection.Open();
                            cmdPostBB.ExecuteNonQuery();

                            iCmdResultBB = (int)cmdPostBB.Parameters["@return_val"].Value;
                            if (iCmdResultBB == 0)
                            {
                                iCmdResultBB = 0;
                            }
                            else
                            {
                                if (iCmdResultBB == -1)
                                {
                                    iCmdResultBB = IntegrationPostFailed;
                                }
                                else
                                {
                                    if (iCmdResultBB == -2)
                                    {
                                        iCmdResultBB = 0; // asset specific error....ignore
                                    }
                                    else
                                        iCmdResultBB = IntegrationPostFailed;
                                }
                            }
                            cmdPostBB.Connection.Close();

                        }
                        catch (SqlException theException)
                        {
                            var theMessage = theException.Message;

                        }
                        catch (ArgumentException theException)
                        {
                            var theMessage = theException.Message;
                        }
                        catch (Exception theException)
                        {
                            var theMessage = theException.Message;
                        }
                        finally
                        {
                            connection.Close();

                        }
                    }

                    // again, we have to post this even if it's zero
                    __cmdText = "p_base.GLTransactionPost";
                    // The final GL post runs for every year regardless of the earlier results,
                    // with the same -1 and -2 mapping as the first GLTransactionPost.
                    SqlCommand cmdPost3 = new SqlCommand(__cmdText, connection);
                    try
                    {
                        cmdPost3.CommandText = __cmdText;
                        cmdPost3.CommandType = CommandType.StoredProcedure;
                        cmdPost3.CommandTimeout = 0;
   
                        cmdPost3.Parameters.Add("@entity_id", SqlDbType.Int);
                        cmdPost3.Parameters.Add("@user_id", SqlDbType.Int);
                        cmdPost3.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                        cmdPost3.Parameters.Add("@company_item", SqlDbType.Int);
                        cmdPost3.Parameters["@company_item"].Value = iDefaultCompanyItem;
                        cmdPost3.Parameters.Add("@refresh", SqlDbType.Int);
                        cmdPost3.Parameters["@refresh"].Value = iRefresh;     
                        cmdPost3.Parameters.Add("@return_val", SqlDbType.Int);
                        cmdPost3.Parameters["@return_val"].Value = 0;
                        cmdPost3.Parameters["@return_val"].Direction = ParameterDirection.Output;

                        cmdPost3.Parameters["@entity_id"].Value = iEntity;
                        cmdPost3.Parameters["@user_id"].Value = iUser;
                        cmdPost3.Parameters["@integration_id"].Value = integration_code;

                        if (connection.State == ConnectionState.Closed)
                            connection.Open();
                        cmdPost3.ExecuteNonQuery();

                        iCommandResult = (int)cmdPost3.Parameters["@return_val"].Value;
                        if (iCommandResult == 0)
                        {
                            iCommandResult = 0;
                        }
                        if (iCommandResult == -1)
                        {
                            iCommandResult = IntegrationPostFailed;
                        }
                        if (iCommandResult == -2)
                        {
                            iCommandResult = 0; // post succedded but there may be an error with a specific asset...ignore
                        }
                        cmdPost3.Connection.Close();

                    }
                    catch (SqlException theException)
                    {
                        var theMessage = theException.Message;

                    }
                    catch (ArgumentException theException)
                    {
                        var theMessage = theException.Message;
                    }
                    catch (Exception theException)
                    {
                        var theMessage = theException.Message;
                    }
                    finally
                    {
                        connection.Close();

                    }
                    // Each year's final post result overwrites iCommandResult, and any non-zero
                    // result is also kept in iPostFailure.
                    if (iCommandResult != 0) iPostFailure = iCommandResult;

                }

            }

            // This is the last failed post result from any year, otherwise the result of the
            // last year's final post.
            if (iPostFailure != 0) iCommandResult = iPostFailure;
            return iCommandResult;
        }

        /// <summary>
        /// Configure a D365BC target
        /// </summary>
        /// <param name="iEntity">the Garviza entity</param>
        /// <param name="iLink">the GL link sequence, or the GL link id when iLookupType is 2</param>
        /// <param name="iLookupType">2 = read the GL link directly, otherwise through the entity's link</param>
        /// <returns>False indicates it failed</returns>
        public Boolean Configure(int iEntity, int iLink, int iLookupType, SqlConnection connection)
        {

            // Loads the link's server names and credentials, unmasks the masked values, and sets
            // the fields that every REST call builds on. It returns true once they are set.
            SqlDataAdapter sqlDa = new SqlDataAdapter();

            // get the company code
            var __cmdText = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand cmd = new SqlCommand(__cmdText, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@return_val", SqlDbType.Int);
            cmd.Parameters["@return_val"].Direction = ParameterDirection.Output;

            cmd.CommandText = __cmdText;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            if ((int)cmd.Parameters["@return_val"].Value == -1)
            {
                return (false);
            }

            // With lookup type 2 the link is read directly by gl_link_id and the entity join is
            // skipped; otherwise it is read through the entity's link with that sequence.
            if (iLookupType != 2)
            {
                cmd.CommandText = __cmdText = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret " +
                "from entities e " +
                "inner join entity_gl_link l on e.entity_id = l.entity_id " +
                "inner join gl_link g on l.gl_link_id = g.gl_link_id " +
                "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            }
            else
            {
                cmd.CommandText = __cmdText = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret " +
                "from gl_link g " +
                "where g.integration_installed = 1 and g.gl_link_id= @link_seq";
            }

            cmd.Parameters.Add("@link_seq", SqlDbType.Int);
            cmd.Parameters["@link_seq"].Value = iLink;

            cmd.Parameters.Add("@gl_odata_server", SqlDbType.NVarChar, 250);
            cmd.Parameters["@gl_odata_server"].Direction = ParameterDirection.Output;

            cmd.Parameters.Add("@gl_api_server", SqlDbType.NVarChar, 250);
            cmd.Parameters["@gl_api_server"].Direction = ParameterDirection.Output;

            cmd.Parameters.Add("@gl_uid", SqlDbType.NVarChar, -1);
            cmd.Parameters["@gl_uid"].Direction = ParameterDirection.Output;

            cmd.Parameters.Add("@gl_key", SqlDbType.NVarChar, -1);
            cmd.Parameters["@gl_key"].Direction = ParameterDirection.Output;

            cmd.Parameters.Add("@gl_api_client_id", SqlDbType.NVarChar, -1);
            cmd.Parameters["@gl_api_client_id"].Direction = ParameterDirection.Output;

            cmd.Parameters.Add("@gl_api_client_secret", SqlDbType.NVarChar, -1);
            cmd.Parameters["@gl_api_client_secret"].Direction = ParameterDirection.Output;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            // The outputs are read as text; a missing row leaves them DBNull, whose text is "".
            cmd.ExecuteNonQuery();

            string theClientID = cmd.Parameters["@gl_api_client_id"].Value.ToString();
            string theClientSecret = cmd.Parameters["@gl_api_client_secret"].Value.ToString();

            // format the servers properly
            string theGLODataServerName = cmd.Parameters["@gl_odata_server"].Value.ToString();
            // A trailing backslash is dropped, and a slash is added when missing, so a name ending
            // in "\" ends up ending in "/" and one already ending in "/" is kept. An empty name
            // makes Substring throw ArgumentOutOfRangeException.
            if (theGLODataServerName.Substring(theGLODataServerName.Length - 1, 1).CompareTo("\\") == 0)
                theGLODataServerName = theGLODataServerName.Substring(0, theGLODataServerName.Length - 1);
            if (theGLODataServerName.Substring(theGLODataServerName.Length - 1, 1).CompareTo("/") != 0)
                theGLODataServerName = theGLODataServerName + "/";

            string theGLAPIServerName = cmd.Parameters["@gl_api_server"].Value.ToString();
            if (theGLAPIServerName.Substring(theGLAPIServerName.Length - 1, 1).CompareTo("\\") == 0)
                theGLAPIServerName = theGLAPIServerName.Substring(0, theGLAPIServerName.Length - 1);
            if (theGLAPIServerName.Substring(theGLAPIServerName.Length - 1, 1).CompareTo("/") != 0)
                theGLAPIServerName = theGLAPIServerName + "/";

            // encryption
            string theUID = cmd.Parameters["@gl_uid"].Value.ToString();
            string theUKY = cmd.Parameters["@gl_key"].Value.ToString();

            // Output buffers for NativeMethods.UnMask, each created with capacity iThrottleLimit,
            // which is also the size passed to UnMask.
            StringBuilder buffer2 = new StringBuilder("", iThrottleLimit);
            StringBuilder buffer3 = new StringBuilder("", iThrottleLimit);
            StringBuilder buffer4 = new StringBuilder("", iThrottleLimit);


            // The user value, the key and the client secret are unmasked; the client id is used as
            // stored.
            NativeMethods.UnMask(theUID, buffer2, iThrottleLimit);
            NativeMethods.UnMask(theUKY, buffer3, iThrottleLimit);
            NativeMethods.UnMask(theClientSecret, buffer4, iThrottleLimit);

            this.theClientID = theClientID;
            this.theClientSecret = buffer4.ToString();

            // theODataServerName first holds the normalised OData name, so the lines below can
            // derive both the scope base and the data root from it.
            this.theODataServerName = theGLODataServerName;
            this.theAPIServerName = theGLAPIServerName;


            this.theUserName = buffer2.ToString();
            this.theAccessKey = buffer3.ToString();

            // used for oda URLs
            this.theBaseURL = theODataServerName;
            // theBaseURL keeps the plain name for the token scope. The data root becomes that name
            // followed by "v2.0/", the user value, "/", the key and "/"; for a name S and values U
            // and K that is S + "v2.0/U/K/".
            this.theODataServerName = theODataServerName + "v2.0/" + theUserName + "/" + theAccessKey + "/";

            return (true);
        }

        
        /// <summary>
        /// Reads the begin and end dates of the given fiscal year.
        /// </summary>
        /// <returns>1 if the dates were found, otherwise -1</returns>
        public int CheckFiscalYear(int iEntity, string sYear, ref DateTime startDate, ref DateTime endDate, SqlConnection connection)
        {
            SqlDataAdapter sqlDa = new SqlDataAdapter();
            int iReturn = -1;
            // Returns the gl_year begin and end dates through the ref parameters. The SQL assigns
            // output parameters, so ExecuteNonQuery is enough.
            string theCommand = "select @stDt=begin_date,@eDt=end_date from gl_year where entity_id=@garviza_entity_id and fiscal_year=@fiscal_year";
            SqlCommand cmd = new SqlCommand(theCommand, connection);
            cmd.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            cmd.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd.Parameters.Add("@fiscal_year", SqlDbType.NVarChar, 50);
            cmd.Parameters["@fiscal_year"].Value = sYear;
            cmd.Parameters.Add("@stDt", SqlDbType.DateTime);
            cmd.Parameters["@stDt"].Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@eDt", SqlDbType.DateTime);
            cmd.Parameters["@eDt"].Direction = ParameterDirection.Output;

            cmd.CommandText = theCommand;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            cmd.ExecuteNonQuery();

            try
            {
                // Without a matching row the outputs are DBNull and the casts throw
                // InvalidCastException. The catch then leaves both ref values as they were and the
                // method returns -1.
                startDate = (DateTime)cmd.Parameters["@stDt"].Value;
                endDate = (DateTime)cmd.Parameters["@eDt"].Value;
                iReturn = 1;
            }
            catch (Exception exc)
            {
                var theMsg = exc.Message;
            }
            finally
            {
                // The connection is closed on every path, so callers reopen it before their next
                // command.
                connection.Close();
            }

            return (iReturn);
        }

    }
}
