/*
 * Pulls general-ledger data from a remote REST service and hands it to SQL Server, either as
 * DataTables for pick lists or as raw JSON passed to a stored procedure one step at a time.
 * Configure must run first, because it fills the server names and client credentials that
 * ExecuteCommand and GetRequestAuthClient read. ExecuteCommand gets a fresh bearer token for every
 * request and waits out HTTP 429 replies. Integrate then builds the shared integrateCommand, which
 * the fetch methods reuse by changing only @integrate_step and @json, and finishes each requested
 * year with two posting procedures. Any method that touches integrateCommand fails unless
 * Integrate has created it first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Net;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace DorraTra
{
    /// <summary>
    /// One instance carries state from Configure into Integrate and its helper calls: server names,
    /// credentials, the entity and user written to event rows, the last JSON payload and the
    /// stored-procedure command. Calls on one instance therefore depend on each other's order.
    /// </summary>
    public class ColleagueAPIConnector
    {
        #region Constants
        /// <summary>
        /// Column names of an integration options row. Integrate reads the company item from the
        /// DataRow it receives through IntegrationOptionsCompanyItemField.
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
        /// Set by Configure. theODataServerName is the prefix of every data URL built in this
        /// class. theAPIServerName is the endpoint GetRequestAuthClient posts to for a token, and
        /// Configure always gives it a trailing slash.
        /// </summary>
        private string theODataServerName = "";
        private string theBaseURL = "";
        private string theAPIServerName = "";

        // server user name and key for OData access
        private string theUserName = "";
        /// <summary>
        /// Filled by Configure from the result UnMask writes for the stored gl_key value.
        /// </summary>
        private string theAccessKey = "";

        /// <summary>
        /// The client ID and secret sent in the form body of the client-credentials token request.
        /// Configure stores the ID as read from the table, and the secret as the result UnMask
        /// produces.
        /// </summary>
        private string theClientID = "";
        private string theClientSecret = "";

        /// <summary>
        /// Holds the most recent raw response body. GetAccountTypes only stores its payload here,
        /// and Integrate sends it afterwards at step 88. Several senders reset it to an empty
        /// string after use so that a later step does not resend old data.
        /// </summary>
        private string theReturnedJson = "";

        SqlCommand integrateCommand;

        /// <summary>
        /// Both start at -1 and are set at the start of Integrate. They are written as entity_id
        /// and user_id into every events row this class inserts, so events logged before Integrate
        /// runs carry -1.
        /// </summary>
        private int iGarvizaEntity = -1;
        private int iGarvizaUser = -1;

        private string theLegalEntityId = "";
        private string theFiscalCalendar = "";
        private string theReportingCurrency = "";
        private string theChartOfAccounts = "";
        private int[] iSegmentLengths = new int[11];
        /// <summary>
        /// Page size for GetMainAccounts. It is used both as the $top value and as the step between
        /// $skip offsets.
        /// </summary>
        private const int iThrottleLimit = 20000;
        private const string AccountTypesTableName = "account_types";
        #endregion

        private bool bUseMapping = false;

        private Boolean bDefaultsLoaded = false;
        private Int64 theLedgerRecId = 0;
        private SqlConnection theSQLConnection = null;

        /// <summary>
        /// Doubles every single quote so the value can sit inside an OData '...' literal; for
        /// example, O'Neil becomes O''Neil. A null value becomes an empty string, which produces an
        /// empty literal.
        /// </summary>
        private static string EscapeODataLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Replaces everything from token= up to the next &amp; (or the end) with token=***, so
        /// event rows never store the export token. For example, a=1&amp;token=abc&amp;b=2 becomes
        /// a=1&amp;token=***&amp;b=2. Null is returned unchanged.
        /// </summary>
        private static string MaskToken(string command)
        {
            if (command == null)
                return null;
            return Regex.Replace(command, "token=[^&]*", "token=***");
        }

        /// <summary>
        /// Returns a fixed single-row item/info table; the connection argument is not used.
        /// </summary>
        public DataTable GetCompanies(SqlConnection connection)
        {
            DataTable theTable = new DataTable();
            theTable.TableName = "gl_items_list";

            DataColumn aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "item";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "info";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            DataRow aRow;
            aRow = theTable.NewRow();
            aRow["item"] = "Zalsatia";
            aRow["info"] = "Zalsatia University";
            theTable.Rows.Add(aRow);

            return theTable;
        }

        /// <summary>
        /// Builds a period table from an OData reply of the form {"value":[...]}. Each array
        /// element is deserialized into VELVAVANAccountingPeriods, and its year, period, dates and
        /// description are copied into one row. The Type column is never filled, so it stays
        /// DBNull.
        /// </summary>
        public DataTable GetD365Calendar(string companyCode, SqlConnection connection)
        {
            DataTable theTable = new DataTable();
            theTable.TableName = "gl_items_list";

            DataColumn aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.DateTime");
            aColumn.ColumnName = "StartDate";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.DateTime");
            aColumn.ColumnName = "EndDate";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "PeriodName";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.Int32");
            aColumn.ColumnName = "FiscalYear";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.Int32");
            aColumn.ColumnName = "FiscalPeriod";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "Type";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            DataRow aRow;

            string theCommand;

            // The company code is filtered as an escaped OData string literal, and $select limits
            // the reply to the fields read below.
            theCommand = theODataServerName + "/AccountingPeriodsHandling.svc/Reference_AccPeriodLedgerInfo?" + "$select=Company,AccountingYear,AccountingPeriod,LedgerId,Description,PeriodStatus,DateFrom,DateUntil&" + "$filter=Company eq '" + EscapeODataLiteral(companyCode) + "'";
            IRestResponse aResponse = ExecuteCommand(theCommand, connection);

            // The body must be a JSON object whose "value" member is an array; otherwise the cast
            // or the ToString on a missing member throws, and the exception leaves the method.
            JObject theJSONResponse = (JObject)JsonConvert.DeserializeObject(aResponse.Content.ToString());
            JArray theOdataResult = (JArray)JsonConvert.DeserializeObject(theJSONResponse["value"].ToString());

            foreach (JToken record in theOdataResult)
            {
                JObject theObject = (JObject)record;
                JsonSerializer theSerializer = new JsonSerializer();
                VELVAVANAccountingPeriods theAccountingPeriod = JsonConvert.DeserializeObject<VELVAVANAccountingPeriods>(theObject.ToString());

                aRow = theTable.NewRow();
                aRow["FiscalYear"] = theAccountingPeriod.AccountingYear;
                aRow["FiscalPeriod"] = theAccountingPeriod.AccountingPeriod;
                aRow["StartDate"] = theAccountingPeriod.DateFrom;
                aRow["EndDate"] = theAccountingPeriod.DateUntil;
                aRow["PeriodName"] = theAccountingPeriod.Description;
                theTable.Rows.Add(aRow);
            }

            return theTable;
        }

        /// <summary>
        /// Fetches the JSON export and passes it to the stored procedure unparsed as step 80, using
        /// integrateCommand, so Integrate must have created that command first. The returned table
        /// has only a StartDate column and no rows. companyCode does not affect the request.
        /// </summary>
        public DataTable GetD365Calendar2(string companyCode, SqlConnection connection)
        {
            DataTable theTable = new DataTable();
            theTable.TableName = "gl_items_list";

            DataColumn aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.DateTime");
            aColumn.ColumnName = "StartDate";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            String theCommand;
            theCommand = theODataServerName + "/dbd37f9e-1e14-4535-897d-ef8a217695fa/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_FISCAL_YEARS_EXPORT_TOKEN";
            IRestResponse aResponse = ExecuteCommand(theCommand, connection);

            // Kept in theReturnedJson and not cleared afterwards, so it stays there until another
            // method overwrites it.
            theReturnedJson = aResponse.Content.ToString();

            integrateCommand.Parameters["@integrate_step"].Value = 80;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            // The connection may be closed here, because ExecuteCommand closes it after logging a
            // 429 pause.
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            // An empty body skips the procedure call, so step 80 runs only when data arrived.
            if (theReturnedJson.Length > 0)
                integrateCommand.ExecuteNonQuery();

            return theTable;
        }


        /// <summary>
        /// Only sets bDefaultsLoaded; both arguments are ignored.
        /// </summary>
        public void GetDefaultSetting(string d365Company, SqlConnection connection)
        {
            bDefaultsLoaded = true;
        }

        /// <summary>
        /// Resolves the linked company code for an entity and link sequence, then delegates to the
        /// string overload. A row matches only when the entity has is_gl_linked = 1 and the link
        /// has integration_installed = 1. With no match, the output parameter comes back as DBNull,
        /// whose ToString is an empty string, and that empty code is passed on.
        /// </summary>
        public DataTable GetYears(int iEntity, int iLink, SqlConnection connection)
        {
            string theLookupCommand;

            theLookupCommand = "select @gl_company_code=company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand theCommand = new SqlCommand(theLookupCommand, connection);
            theCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            theCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            theCommand.Parameters["@link_seq"].Value = iLink;
            theCommand.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            theCommand.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            theCommand.CommandText = theLookupCommand;

            theCommand.CommandType = CommandType.Text;
            // A timeout of 0 lets the lookup wait without limit.
            theCommand.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            // ExecuteNonQuery is enough, because the select assigns into the output parameter
            // instead of returning rows.
            theCommand.ExecuteNonQuery();
            string theGLCompanyCode = theCommand.Parameters["@gl_company_code"].Value.ToString();

            return GetYears(theGLCompanyCode, connection);
        }

        /// <summary>
        /// The fiscal-year export replies with a bare JSON array, not the {"value":[...]} wrapper
        /// used by the OData queries. Each element's fiscalYear goes into both item and info as
        /// text; for example, an element with fiscalYear 2024 yields item "2024" and info "2024".
        /// d365Company does not affect the request.
        /// </summary>
        public DataTable GetYears(string d365Company, SqlConnection connection)
        {
            DataTable theTable = new DataTable();
            theTable.TableName = "gl_items_list";

            DataColumn aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "item";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "info";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            string theCommand = theODataServerName + "/dbd37f9e-1e14-4535-897d-ef8a217695fa/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_FISCAL_YEARS_EXPORT_TOKEN";

            IRestResponse aResponse = ExecuteCommand(theCommand, connection);

            var theContent = aResponse.Content.ToString();

            JArray theOdataResult = (JArray)JsonConvert.DeserializeObject(theContent.ToString());

            // The raw reply stays in theReturnedJson after this call.
            theReturnedJson = theContent;

            foreach (JToken record in theOdataResult)
            {
                JObject theObject = (JObject)record;
                JsonSerializer theSerializer = new JsonSerializer();
                VELVAVANFiscalYears theYearRecord = JsonConvert.DeserializeObject<VELVAVANFiscalYears>(theObject.ToString());
                int theYear = theYearRecord.fiscalYear;
                DataRow aRow;
                aRow = theTable.NewRow();
                aRow["item"] = theYear.ToString();
                aRow["info"] = theYear.ToString();
                theTable.Rows.Add(aRow);
            }

            return theTable;
        }

        /// <summary>
        /// Reads currency codes for one company from an OData reply wrapped in "value".
        /// CurrencyRounding is stored as text in amountDecimalPlaces, and the symbol column is left
        /// DBNull because nothing fills it.
        /// </summary>
        public DataTable GetD365Currencies(string companyCode, SqlConnection connection)
        {
            DataTable theTable = new DataTable();
            theTable.TableName = "currencies";

            DataColumn aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "code";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "displayName";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "symbol";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "amountDecimalPlaces";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            DataRow aRow;

            string theCommand;
            theCommand = theODataServerName + "/CurrencyCodesHandling.svc/CurrencyCodeSet?" + "$select=Company,CurrencyCode,Description,CurrencyRounding&" + "$filter=Company eq '" + EscapeODataLiteral(companyCode) + "'";
            IRestResponse aResponse = ExecuteCommand(theCommand, connection);

            JObject theJSONResponse = (JObject)JsonConvert.DeserializeObject(aResponse.Content.ToString());
            JArray theOdataResult = (JArray)JsonConvert.DeserializeObject(theJSONResponse["value"].ToString());

            foreach (JToken record in theOdataResult)
            {
                JObject theObject = (JObject)record;
                JsonSerializer theSerializer = new JsonSerializer();
                VELVAVANCurrencies theCurrency = JsonConvert.DeserializeObject<VELVAVANCurrencies>(theObject.ToString());

                aRow = theTable.NewRow();
                aRow["code"] = theCurrency.CurrencyCode;
                aRow["displayName"] = theCurrency.Description;
                aRow["amountDecimalPlaces"] = theCurrency.CurrencyRounding;
                theTable.Rows.Add(aRow);
            }

            return theTable;
        }

        /// <summary>
        /// Same company-code lookup as GetYears(int,int), with the same DBNull-to-empty-string
        /// result when nothing matches, and then delegates to the string overload.
        /// </summary>
        public DataTable GetSegmentDef(int iEntity, int iLink, SqlConnection connection)
        {
            string theLookupCommand;

            theLookupCommand = "select @gl_company_code=company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand theCommand = new SqlCommand(theLookupCommand, connection);
            theCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            theCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            theCommand.Parameters["@link_seq"].Value = iLink;
            theCommand.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            theCommand.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            theCommand.CommandText = theLookupCommand;

            theCommand.CommandType = CommandType.Text;
            theCommand.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            theCommand.ExecuteNonQuery();
            string theGLCompanyCode = theCommand.Parameters["@gl_company_code"].Value.ToString();

            return GetSegmentDef(theGLCompanyCode, connection);
        }

        /// <summary>
        /// Returns a fixed segment layout and ignores the company code. item is the segment label,
        /// info is its maximum length as an Int32, and codepart is the short code. Row order
        /// matters: Integrate numbers segments 1 to 4 in this order, and GetD365DimValues picks its
        /// export URL by that number.
        /// </summary>
        public DataTable GetSegmentDef(string d365Company, SqlConnection connection)
        {
            DataTable theTable = new DataTable();
            theTable.TableName = "gl_items_list";

            DataColumn aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "item";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.Int32");
            aColumn.ColumnName = "info";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "codepart";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            DataRow aRow;

            // in concert with GetD365DimValues
            aRow = theTable.NewRow();
            // Integrate flags the row whose codepart is "OB" as the natural account. With this
            // order, Object is the third row, so theNatSeg becomes 3.
            aRow["item"] = "Fund";
            aRow["info"] = 2;
            aRow["codepart"] = "FD";
            theTable.Rows.Add(aRow);

            aRow = theTable.NewRow();
            aRow["item"] = "Department";
            aRow["info"] = 6;
            aRow["codepart"] = "UN";
            theTable.Rows.Add(aRow);

            aRow = theTable.NewRow();
            aRow["item"] = "Object";
            aRow["info"] = 5;
            aRow["codepart"] = "OB";
            theTable.Rows.Add(aRow);

            aRow = theTable.NewRow();
            aRow["item"] = "Special";
            aRow["info"] = 2;
            aRow["codepart"] = "LO";
            theTable.Rows.Add(aRow);

            return theTable;
        }

        public int GetD365DimValues(string dimensionID, int iSeg, string d365Company, SqlConnection connection)
        {
            int iDimensionCount = 0;
            String theCommand = "";

            if (iSeg == 1)
                theCommand = theODataServerName + "/4637b0ea-ec09-4fc1-b8c8-f5e338dc579a/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_SEGMENT1_EXPORT_TOKEN";
            else if (iSeg == 2)
                theCommand = theODataServerName + "/4db6a4ad-e16a-4d66-8a2c-13aac1a29005/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_SEGMENT2_EXPORT_TOKEN";
            else if (iSeg == 3)
                theCommand = theODataServerName + "/e8185301-2f26-49a5-9ba6-c4ca6e660252/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_SEGMENT3_EXPORT_TOKEN";
            else if(iSeg == 4)
                theCommand = theODataServerName + "/7c4ba6b8-a31e-4226-9c37-ca7037829dd9/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_SEGMENT4_EXPORT_TOKEN";

            IRestResponse aResponse = ExecuteCommand(theCommand, connection);

            theReturnedJson = aResponse.Content.ToString();
            // Step 1 is shared with GetMainAccounts, which also sends its pages as step 1.
            integrateCommand.Parameters["@integrate_step"].Value = iSeg;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            if (theReturnedJson.Length > 0)
                integrateCommand.ExecuteNonQuery();
            // Cleared so a later step that reads theReturnedJson does not pick up this segment's
            // payload.
            theReturnedJson = "";

            return iDimensionCount;
        }

        /// <summary>
        /// Same company-code lookup as GetYears(int,int), then delegates to the string overload.
        /// </summary>
        public DataTable GetBooks(int iEntity, int iLink, SqlConnection connection)
        {
            string theLookupCommand;

            theLookupCommand = "select @gl_company_code=company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand theCommand = new SqlCommand(theLookupCommand, connection);
            theCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            theCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            theCommand.Parameters["@link_seq"].Value = iLink;
            theCommand.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            theCommand.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            theCommand.CommandText = theLookupCommand;

            theCommand.CommandType = CommandType.Text;
            theCommand.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            theCommand.ExecuteNonQuery();
            string theGLCompanyCode = theCommand.Parameters["@gl_company_code"].Value.ToString();

            return GetBooks(theGLCompanyCode, connection);
        }

        /// <summary>
        /// Returns two fixed book codes regardless of company. Integrate inserts each row into the
        /// books staging table before running step 91.
        /// </summary>
        public DataTable GetBooks(string d365Company, SqlConnection connection)
        {

            DataTable theTable = new DataTable();
            theTable.TableName = "gl_items_list";

            DataColumn aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "item";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.DataType = Type.GetType("System.String");
            aColumn.ColumnName = "info";
            aColumn.ReadOnly = false;
            aColumn.Unique = false;
            theTable.Columns.Add(aColumn);

            DataRow aRow = theTable.NewRow();
            aRow["item"] = "ACTUAL";
            aRow["info"] = "ACTUAL";
            theTable.Rows.Add(aRow);

            aRow = theTable.NewRow();
            aRow["item"] = "BUDGET.ORIGINAL";
            aRow["info"] = "BUDGET.ORIGINAL";
            theTable.Rows.Add(aRow);

            return theTable;
        }

        /// <summary>
        /// Downloads the account-type export and only stores the body in theReturnedJson. Integrate
        /// relies on this, sending that stored value at step 88 right after calling it, so any new
        /// call placed between the two would replace the payload. companyName is not used.
        /// </summary>
        public void GetAccountTypes (string companyName, SqlConnection connection)
        {
            string theCommand = theODataServerName + "/62d6927c-089a-45b8-83b0-fb2c095dc8db/export/json?timezone=America%2FNew_York&applyFormatting=true&token=YOUR_ACCOUNT_TYPES_EXPORT_TOKEN";
            IRestResponse aResponse = ExecuteCommand(theCommand, connection);
            var theContent = aResponse.Content.ToString();
            theReturnedJson = theContent;
        }

        /// <summary>
        /// Counts the company's main-account values with $count, then fetches them in pages of
        /// iThrottleLimit and sends each page's value array to the procedure as step 1. It always
        /// returns 0, because iMainAccountCount never changes.
        /// </summary>
        public int GetMainAccounts(string companyName, SqlConnection connection)
        {
            int iMainAccountCount = 0;

            string theCommand = theODataServerName + "/CodePartValuesHandling.svc/Reference_AccountingCodePartValueLov";
            long iTotalRecords = 0;

            string tempCommand = theCommand;
            // The filter restricts the count to CodePart 'A' for the company, and the page
            // requests below use the same filter so the count and the pages agree.
            theCommand = tempCommand + "/$count?$filter=CodePart eq 'A' and Company eq '" + EscapeODataLiteral(companyName) + "'";
            var pagecount = ExecuteCommand(theCommand, connection).Content;
            // Removes control and format characters such as a byte-order mark, so the plain count
            // text can be parsed.
            pagecount = Regex.Replace(pagecount, @"\p{C}+", String.Empty);

            try
            {
                pagecount.Trim();
                iTotalRecords = Int64.Parse(pagecount);
            }
            catch (Exception theException)
            {
                string message = theException.Message;
                iTotalRecords = Convert.ToInt64(pagecount);
            }

            // Ceiling division. For 45,000 records: 45000 / 20000 = 2, and 2 × 20000 = 40000 <
            // 45000, so there are 3 pages at $skip 0, 20000 and 40000. At 20,000 records or fewer,
            // a single page is fetched.
            long iPages = 1;
            if (iTotalRecords > iThrottleLimit)
            {
                iPages = iTotalRecords / iThrottleLimit;
                if (iPages * iThrottleLimit < iTotalRecords)
                {
                    iPages++;
                }
            }

            for (int iPage = 0; iPage < iPages; iPage++)
            {
                theCommand = tempCommand + "?$skip=";
                int iStart;
                iStart = iPage * iThrottleLimit;
                theCommand += iStart.ToString();
                theCommand += "&$top=" + iThrottleLimit.ToString();
                theCommand += "&$filter=CodePart eq 'A' and Company eq '" + EscapeODataLiteral(companyName) + "'";
                theCommand += "&$select=Company,CodePart,CodePartValue,Description,AccntType";

                IRestResponse aResponse = ExecuteCommand(theCommand, connection);
                JObject theJSONResponse = (JObject)JsonConvert.DeserializeObject(aResponse.Content.ToString());
                // Only the "value" array is forwarded, not the OData wrapper object.
                string theResult = theJSONResponse["value"].ToString();
                theReturnedJson = theResult;

                integrateCommand.Parameters["@integrate_step"].Value = 1;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                // An empty page skips the procedure call, and the buffer is cleared after each
                // page so pages are never sent twice.
                if (theReturnedJson.Length > 0)
                    integrateCommand.ExecuteNonQuery();    
                theReturnedJson = "";
            }

            return iMainAccountCount;
        }

        /// <summary>
        /// Builds one row per dimension set, with Dimension_Set_ID as the primary key and one text
        /// column for each segment-definition row, named by its item. Entries are folded into rows
        /// by consecutive set IDs, so the reply must group entries for a set together. If an ID
        /// reappears after a different one, adding the second row with that key throws a
        /// ConstraintException.
        /// </summary>
        public DataTable GetD365DimensionSets(string companyCode, DataTable dtSegDef, SqlConnection connection)
        {
            // get the dimension sets and then the dimension values that comprise them
            String theCommand;
            DataTable theTable = new DataTable();

            theTable.TableName = "dimension_sets";
            DataColumn idColumn = new DataColumn();
            idColumn.DataType = Type.GetType("System.Int32");
            idColumn.ColumnName = "Dimension_Set_ID";
            idColumn.ReadOnly = false;
            idColumn.Unique = false;
            theTable.Columns.Add(idColumn);
            // Make the ID column the primary key column.
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = idColumn;

            // Column names come from the segment labels, so an entry's Dimension_Code must equal a
            // label exactly to be stored.
            foreach (var seg in dtSegDef.Rows)
            {
                string theCPart = ((DataRow)seg)["item"].ToString();
                DataColumn aColumn = new DataColumn();
                aColumn.DataType = Type.GetType("System.String");
                aColumn.ColumnName = theCPart;
                aColumn.ReadOnly = false;
                aColumn.Unique = false;
                theTable.Columns.Add(aColumn);
            }

            theTable.PrimaryKey = PrimaryKeyColumns;

            theCommand = theODataServerName + "Company('" + EscapeODataLiteral(companyCode) + "')/DimensionSetEntries";

            IRestResponse aResponse = ExecuteCommand(theCommand, connection);
            JObject theJSONResponse = (JObject)JsonConvert.DeserializeObject(aResponse.Content.ToString());
            JArray theOdataResult = (JArray)JsonConvert.DeserializeObject(theJSONResponse["value"].ToString());

            int iSetIDCur = -1;
            int iSetID = -1;
            DataRow aRow = null;

            foreach (JToken record in theOdataResult)
            {
                JObject theObject = (JObject)record;
                JsonSerializer theSerializer = new JsonSerializer();
                VELVAVANDimensionSet theSet = JsonConvert.DeserializeObject<VELVAVANDimensionSet>(theObject.ToString());

                iSetID = theSet.Dimension_Set_ID;

                // A change of set ID starts a new row with every segment column set to an empty
                // string. For example, entries (7, Fund, 10), (7, Object, 500) and (8, Fund, 20)
                // give row 7 with Fund 10 and Object 500, and row 8 with Fund 20; the other
                // columns of both rows stay empty.
                if (iSetID != iSetIDCur)
                {
                    aRow = theTable.NewRow();
                    aRow["Dimension_Set_ID"] = iSetID;

                    foreach (var seg in dtSegDef.Rows)
                    {
                        string theCPart = ((DataRow)seg)["item"].ToString();
                        aRow[theCPart] = "";
                    }
                    theTable.Rows.Add(aRow);

                    iSetIDCur = iSetID;
                }

                // Prevents writing to a null row. This matters only when the first entries carry
                // set ID -1: no row is created for them, because -1 equals the starting value of
                // iSetIDCur.
                if (iSetIDCur != -1)
                {
                    foreach (var seg in dtSegDef.Rows)
                    {
                        string theCPart = ((DataRow)seg)["item"].ToString();
                        // An entry whose Dimension_Code matches no segment label is dropped
                        // without error.
                        if (theCPart.CompareTo(theSet.Dimension_Code) == 0)
                        {
                            aRow[theCPart] = theSet.Dimension_Value_Code;
                            break;
                        }
                    }
                }
            }

            return theTable;
        }

        /// <summary>
        /// Sends a GET to the full URL with a fresh bearer token and a 600,000 ms (ten-minute)
        /// timeout. On HTTP 429 it logs an event, sleeps for the Retry-After seconds and retries
        /// with a new token, repeating until the status is anything other than 429. That final
        /// response is returned whatever its status, and callers check it themselves.
        /// </summary>
        public IRestResponse ExecuteCommand(string strCommand, SqlConnection connection)
        {
            RestClient aRequest = new RestClient(strCommand);
            aRequest.Timeout = 600000;
            IRestResponse aResponse;
            aResponse = aRequest.Execute(GetRequestAuthBasic());
            while (aResponse.StatusCode.Equals((System.Net.HttpStatusCode)429))
            {
                var retryAfter = aResponse.Headers.Where(x => x.Name == "Retry-After").Select(x => x.Value).FirstOrDefault();
                // Retry-After must be whole seconds. A missing header, or one in HTTP-date form,
                // makes this parse throw, and the exception leaves ExecuteCommand.
                int retryAfterSeconds = int.Parse(retryAfter.ToString());
                SqlDataAdapter theData = new SqlDataAdapter();

                SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                string theErrorMessage = "D365 Throttling Pause - Retry-After: " + retryAfter;
                insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

                insertCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                insertCommand.Parameters["@user_id"].Value = iGarvizaUser;
                // The logged URL goes through MaskToken, so the export token is stored as ***.
                insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(MaskToken(strCommand));
                insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErrorMessage);
                insertCommand.Parameters["@feature"].Value = "D365";
                theData.InsertCommand = insertCommand;
                theData.InsertCommand.Connection = connection;
                if (theData.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    theData.InsertCommand.Connection.Open();
                }
                theData.InsertCommand.ExecuteNonQuery();
                // The shared connection is closed after logging, even if the caller had opened it,
                // so code after ExecuteCommand reopens it before using it.
                theData.InsertCommand.Connection.Close();

                // For example, Retry-After: 30 blocks this thread for 30 seconds before the retry.
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(retryAfterSeconds));
                aResponse = aRequest.Execute(GetRequestAuthBasic());
            }

            return aResponse;
        }

        /// <summary>
        /// Fetches one year's transaction export and sends the body to the procedure as step 990.
        /// The year text is placed between quotes in the q parameter; companyCode, dtSegDef,
        /// last_run, iRefresh and bClosing do not change the request. A non-OK status or any
        /// exception is recorded as an events row instead of being thrown, so Integrate carries on
        /// with the next fetch.
        /// </summary>
        public void GetTransactions1(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            String theCommand = "";
            string status = "";
            try
            {
                theCommand = theODataServerName + "/ad758940-777e-42c2-a303-5071ba91a33f/export/json?timezone=America%2FNew_York&applyFormatting=true&q=year='" + year + "'&token=YOUR_TRANSACTIONS_EXPORT_TOKEN";

                IRestResponse aResponse = ExecuteCommand(theCommand, connection);

                if (aResponse.StatusCode != HttpStatusCode.OK)
                {
                    // status is filled only on this path. If the exception handler runs before
                    // this point, its message starts with an empty status.
                    status = ((HttpStatusCode)aResponse.StatusCode).ToString();
                    // If the response has no ErrorMessage, this ToString throws, and the catch
                    // block then logs the failure with status already set.
                    string errorMessage = aResponse.ErrorMessage.ToString();

                    // note failure for events
                    string theErrorMessage = "status: " + status + " " + errorMessage;
                    SqlDataAdapter theData = new SqlDataAdapter();

                    SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                    insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    insertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                    insertCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                    insertCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                    insertCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

                    insertCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                    insertCommand.Parameters["@user_id"].Value = iGarvizaUser;
                    insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(MaskToken(theCommand));
                    insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErrorMessage);
                    insertCommand.Parameters["@feature"].Value = "D365";

                    theData.InsertCommand = insertCommand;
                    Double recordsAffected = 0;
                    theData.InsertCommand.Connection = connection;

                    if (theData.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                    {
                        theData.InsertCommand.Connection.Open();
                    }

                    recordsAffected = theData.InsertCommand.ExecuteNonQuery();
                    // Closes the shared connection. Later callers reopen it, because each execute
                    // in this class checks the state first.
                    theData.InsertCommand.Connection.Close();
                }
                else
                {

                    var theContent = aResponse.Content.ToString();

                    theReturnedJson = theContent;
                    integrateCommand.Parameters["@integrate_step"].Value = 990;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    // An empty body skips step 990. Unlike the segment fetches, theReturnedJson is
                    // not cleared here.
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                string theErrorMessage = "status: " + status + " " + e.Message;
                // file event
                SqlDataAdapter theData = new SqlDataAdapter();

                SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

                insertCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                insertCommand.Parameters["@user_id"].Value = iGarvizaUser;
                insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(MaskToken(theCommand));
                insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErrorMessage);
                insertCommand.Parameters["@feature"].Value = "D365";

                theData.InsertCommand = insertCommand;
                Double recordsAffected = 0;
                theData.InsertCommand.Connection = connection;

                if (theData.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    theData.InsertCommand.Connection.Open();
                }

                recordsAffected = theData.InsertCommand.ExecuteNonQuery();
                theData.InsertCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Same flow as GetTransactions1 for the period-balance export, using step 991. Failures
        /// are logged to events instead of being thrown, and only the year changes the request.
        /// </summary>
        public void GetPeriodBalances(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            String theCommand = "";
            string status = "";
            try
            {
                theCommand = theODataServerName + "/da2ade38-6a3e-4883-ab0b-2d996270856d/export/json?timezone=America%2FNew_York&applyFormatting=true&q=year='" + year + "'&token=YOUR_PERIOD_BALANCES_EXPORT_TOKEN";

                IRestResponse aResponse = ExecuteCommand(theCommand, connection);

                if (aResponse.StatusCode != HttpStatusCode.OK)
                {
                    status = ((HttpStatusCode)aResponse.StatusCode).ToString();
                    string errorMessage = aResponse.ErrorMessage.ToString();

                    // note failure for events
                    string theErrorMessage = "status: " + status + " " + errorMessage;
                    SqlDataAdapter theData = new SqlDataAdapter();

                    SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                    insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    insertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                    insertCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                    insertCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                    insertCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

                    insertCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                    insertCommand.Parameters["@user_id"].Value = iGarvizaUser;
                    insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(MaskToken(theCommand));
                    insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErrorMessage);
                    insertCommand.Parameters["@feature"].Value = "D365";

                    theData.InsertCommand = insertCommand;
                    Double recordsAffected = 0;
                    theData.InsertCommand.Connection = connection;

                    if (theData.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                    {
                        theData.InsertCommand.Connection.Open();
                    }

                    recordsAffected = theData.InsertCommand.ExecuteNonQuery();
                    theData.InsertCommand.Connection.Close();
                }
                else
                {

                    var theContent = aResponse.Content.ToString();

                    theReturnedJson = theContent;
                    integrateCommand.Parameters["@integrate_step"].Value = 991;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                string theErrorMessage = "status: " + status + " " + e.Message;
                // file event
                SqlDataAdapter theData = new SqlDataAdapter();

                SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

                insertCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                insertCommand.Parameters["@user_id"].Value = iGarvizaUser;
                insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(MaskToken(theCommand));
                insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErrorMessage);
                insertCommand.Parameters["@feature"].Value = "D365";

                theData.InsertCommand = insertCommand;
                Double recordsAffected = 0;
                theData.InsertCommand.Connection = connection;

                if (theData.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    theData.InsertCommand.Connection.Open();
                }

                recordsAffected = theData.InsertCommand.ExecuteNonQuery();
                theData.InsertCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Same flow as GetTransactions1 for the beginning-balance export. The year is filtered
        /// through fiscalYear rather than year, and the body goes to step 992.
        /// </summary>
        public void GetPeriodBeginningBalances(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            String theCommand = "";
            string status = "";
            try
            {
                theCommand = theODataServerName + "/0f3b013d-e9ba-4c02-b5f8-9558bfcc608f/export/json?timezone=America%2FNew_York&applyFormatting=true&q=fiscalYear='" + year + "'&token=YOUR_BEGINNING_BALANCES_EXPORT_TOKEN";

                IRestResponse aResponse = ExecuteCommand(theCommand, connection);

                if (aResponse.StatusCode != HttpStatusCode.OK)
                {
                    status = ((HttpStatusCode)aResponse.StatusCode).ToString();
                    string errorMessage = aResponse.ErrorMessage.ToString();

                    // note failure for events
                    string theErrorMessage = "status: " + status + " " + errorMessage;
                    SqlDataAdapter theData = new SqlDataAdapter();

                    SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                    insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    insertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                    insertCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                    insertCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                    insertCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

                    insertCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                    insertCommand.Parameters["@user_id"].Value = iGarvizaUser;
                    insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(MaskToken(theCommand));
                    insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErrorMessage);
                    insertCommand.Parameters["@feature"].Value = "D365";

                    theData.InsertCommand = insertCommand;
                    Double recordsAffected = 0;
                    theData.InsertCommand.Connection = connection;

                    if (theData.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                    {
                        theData.InsertCommand.Connection.Open();
                    }

                    recordsAffected = theData.InsertCommand.ExecuteNonQuery();
                    theData.InsertCommand.Connection.Close();
                }
                else
                {

                    var theContent = aResponse.Content.ToString();

                    theReturnedJson = theContent;
                    integrateCommand.Parameters["@integrate_step"].Value = 992;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                string theErrorMessage = "status: " + status + " " + e.Message;
                // file event
                SqlDataAdapter theData = new SqlDataAdapter();

                SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

                insertCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                insertCommand.Parameters["@user_id"].Value = iGarvizaUser;
                insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(MaskToken(theCommand));
                insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErrorMessage);
                insertCommand.Parameters["@feature"].Value = "D365";

                theData.InsertCommand = insertCommand;
                Double recordsAffected = 0;
                theData.InsertCommand.Connection = connection;

                if (theData.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    theData.InsertCommand.Connection.Open();
                }

                recordsAffected = theData.InsertCommand.ExecuteNonQuery();
                theData.InsertCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Same flow as GetTransactions1 for the budget export. The year is filtered through
        /// fiscalYear, the body goes to step 993, and failures become events rows.
        /// </summary>
        public void GetBudgets(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            String theCommand = "";
            string status = "";
            try
            {
                theCommand = theODataServerName + "/021b4d94-f867-400a-83c6-0db97b55a914/export/json?timezone=America%2FNew_York&applyFormatting=true&q=fiscalYear='" + year + "'&token=YOUR_BUDGETS_EXPORT_TOKEN";

                IRestResponse aResponse = ExecuteCommand(theCommand, connection);

                if (aResponse.StatusCode != HttpStatusCode.OK)
                {
                    status = ((HttpStatusCode)aResponse.StatusCode).ToString();
                    string errorMessage = aResponse.ErrorMessage.ToString();

                    // note failure for events
                    string theErrorMessage = "status: " + status + " " + errorMessage;
                    SqlDataAdapter theData = new SqlDataAdapter();

                    SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                    insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    insertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                    insertCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                    insertCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                    insertCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

                    insertCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                    insertCommand.Parameters["@user_id"].Value = iGarvizaUser;
                    insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(MaskToken(theCommand));
                    insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErrorMessage);
                    insertCommand.Parameters["@feature"].Value = "D365";

                    theData.InsertCommand = insertCommand;
                    Double recordsAffected = 0;
                    theData.InsertCommand.Connection = connection;

                    if (theData.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                    {
                        theData.InsertCommand.Connection.Open();
                    }

                    recordsAffected = theData.InsertCommand.ExecuteNonQuery();
                    theData.InsertCommand.Connection.Close();
                }
                else
                {

                    var theContent = aResponse.Content.ToString();

                    theReturnedJson = theContent;
                    integrateCommand.Parameters["@integrate_step"].Value = 993;
                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    if (theReturnedJson.Length > 0)
                        integrateCommand.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                string theErrorMessage = "status: " + status + " " + e.Message;
                // file event
                SqlDataAdapter theData = new SqlDataAdapter();

                SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                insertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                insertCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                insertCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);

                insertCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                insertCommand.Parameters["@user_id"].Value = iGarvizaUser;
                insertCommand.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(MaskToken(theCommand));
                insertCommand.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(theErrorMessage);
                insertCommand.Parameters["@feature"].Value = "D365";

                theData.InsertCommand = insertCommand;
                Double recordsAffected = 0;
                theData.InsertCommand.Connection = connection;

                if (theData.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    theData.InsertCommand.Connection.Open();
                }

                recordsAffected = theData.InsertCommand.ExecuteNonQuery();
                theData.InsertCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Runs one full integration. It records the entity and user, reads the link settings,
        /// stamps run times and creates integrateCommand. It then sends the preparation,
        /// account-type, segment, book, calendar and detail-field steps. For each comma-separated
        /// year it sends the four yearly exports and calls RawPost and GLTransactionPost. The
        /// returned code is the one left by the last year's GLTransactionPost, or by an exception
        /// handler that replaced it.
        /// </summary>
        public int Integrate(DataRow theRow, int iUser, int iEntity, int iLink, string strYear, int iRefresh, SqlConnection connection)
        {
            iGarvizaEntity = iEntity;
            iGarvizaUser = iUser;
            // Each comma-separated year gets its own pass of the loop near the end; for example,
            // "2023,2024" yields two passes.
            string[] theYears = strYear.Split(',');
            // The company item must be numeric text; otherwise int.Parse throws before any
            // database work.
            int theCompany = int.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());

            SqlDataAdapter aData = new SqlDataAdapter();

            string theCommand;
            int iReturnCode = 0;

            theCommand = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand aCommand = new SqlCommand(theCommand, connection);
            aCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            aCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            aCommand.Parameters.Add("@return_val", SqlDbType.Int);
            aCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;
            aCommand.CommandText = theCommand;

            aCommand.CommandType = CommandType.Text;
            aCommand.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();
            iReturnCode = (int)aCommand.Parameters["@return_val"].Value;
            if (iReturnCode == -1)
                return IntegrationError;

            // Also derives the change window start. The base is gl_last_run, else last_run, else
            // one day before now; it is shifted by the server's local-to-UTC hour difference, and
            // two minutes are subtracted. For example, 10:00 local on a server five hours behind
            // UTC gives 15:00 − 2 min = 14:58, and the C# code below takes a further minute,
            // giving 14:57.
            theCommand = "select @gl_company_code=l.company_code,@integration_code=proc_integration_tag,@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate())))))) from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            // aCommand is reused for the following statements, so @garviza_entity_id and @link_seq
            // stay bound for every text assigned to it later.
            aCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            aCommand.Parameters["@link_seq"].Value = iLink;
            aCommand.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            aCommand.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            aCommand.Parameters.Add("@integration_code", SqlDbType.NVarChar, 10);
            aCommand.Parameters["@integration_code"].Direction = ParameterDirection.Output;
            aCommand.Parameters.Add("@last_run_date", SqlDbType.DateTime);
            aCommand.Parameters["@last_run_date"].Direction = ParameterDirection.Output;
            aCommand.CommandText = theCommand;

            aCommand.CommandType = CommandType.Text;
            aCommand.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();

            string theGLCompanyCode = aCommand.Parameters["@gl_company_code"].Value.ToString();
            string theIntegrationCode = aCommand.Parameters["@integration_code"].Value.ToString();
            // With no matching link row, this output is DBNull and the cast throws.
            DateTime last_run = (DateTime)aCommand.Parameters["@last_run_date"].Value;
            last_run = last_run.AddMinutes(-1.0);

            // Setting -9995 controls whether segment labels are rewritten for link 0. An empty
            // result is treated as "0", which is the value that triggers the rewrite.
            theCommand = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";
            aCommand.CommandText = theCommand;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();
            string setting_value = aCommand.Parameters["@return_val"].Value.ToString();
            if (setting_value.Length == 0)
                setting_value = "0";

            // last_run is stamped with the current time before any data is fetched.
            theCommand = "update entity_gl_link set last_run = GETDATE()";
            theCommand += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            aCommand.CommandText = theCommand;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();

            // With iRefresh 0, gl_last_run is moved to the time just stamped, so the next run
            // derives its window start from it.
            if (iRefresh == 0)
            {
                theCommand = "update entity_gl_link set gl_last_run = last_run";
                theCommand += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            }

            aCommand.CommandText = theCommand;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();

            // Setting -9990 becomes @seglabels: "0" sends 0 and any other value sends 1.
            theCommand = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";
            aCommand.CommandText = theCommand;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();
            string use_account_types = aCommand.Parameters["@return_val"].Value.ToString();
            if (use_account_types.Length == 0)
                use_account_types = "0";

            // When the entity has no segment01 rows, account_types rows with type_id >= 0 are
            // deleted further down, before new account types are loaded.
            theCommand = "select @return_val= count(*) from segment01 where entity_id = @garviza_entity_id";
            aCommand.CommandText = theCommand;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();
            string account_type_loaded = aCommand.Parameters["@return_val"].Value.ToString();
            if (account_type_loaded.Length == 0)
                account_type_loaded = "0";

            int i_account_type_loaded = int.Parse(account_type_loaded);

            theCommand = "p_rpt.gl_integration_ECLGAPI";
            // Stored in the field so the fetch methods can reuse it. @json is declared with size
            // -1, which is NVARCHAR(MAX), so large exports fit.
            integrateCommand = new SqlCommand(theCommand, connection);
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
            integrateCommand.Parameters.Add("@json", SqlDbType.NVarChar, -1);
            integrateCommand.Parameters["@json"].Value = "";

            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            if (use_account_types.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            // A placeholder for the preparation step; the segments step sends the actual
            // natural-account segment number.
            integrateCommand.Parameters["@nat_seg"].Value = 1;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = theCompany;
            integrateCommand.Parameters["@link"].Value = iLink;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            // The preparation step runs with an empty @json.
            integrateCommand.ExecuteNonQuery();

            if (i_account_type_loaded == 0)
            {
                theCommand = "delete account_types where entity_id = @garviza_entity_id and type_id>= 0";
                aCommand.CommandText = theCommand;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                aCommand.ExecuteNonQuery();
            }

            DataTable theSegDef = GetSegmentDef(theGLCompanyCode, connection);

            theCommand = "select @return_val= COUNT(*) from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            aCommand.CommandText = theCommand;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();

            // Builds a comma-separated book list, for example "ACTUAL,BUDGET". A "*" row replaces
            // the list with "*" and stops reading.
            theCommand = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            aCommand.CommandText = theCommand;

            aData.SelectCommand = aCommand;
            DataSet theData = new DataSet();
            aData.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                // Exceptions from Fill are caught here, and the code continues to read the table
                // named book_filter.
                aData.Fill(theData,"book_filter");
            }
            catch (SqlException theException)
            {
                var message = theException.Message;
            }
            catch (System.ArgumentException theException)
            {
                var message = theException.Message;
            }
            catch (Exception theException)
            {
                var message = theException.Message;
            }

            DataTable bookTable = theData.Tables["book_filter"];

            string theBookFilter = "";
            foreach (DataRow bookRow in bookTable.Rows)
            {
                string strBook = bookRow["string_value"].ToString();
                if (strBook.CompareTo("*") == 0)
                {
                    theBookFilter = "*";
                    break;
                }

                if (theBookFilter.Length != 0)
                    theBookFilter += ",";
                theBookFilter += strBook;
            }

            // Builds the period list in the same way, but a "*" row only stops reading. For
            // example, rows "1", "2", "*", "5" give "1,2".
            theCommand = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";
            aCommand.CommandText = theCommand;

            aData.SelectCommand = aCommand;
            DataSet theData2 = new DataSet();
            aData.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                aData.Fill(theData2, "periods_filter");
            }
            catch (SqlException theException)
            {
                var message = theException.Message;
            }
            catch (System.ArgumentException theException)
            {
                var message = theException.Message;
            }
            catch (Exception theException)
            {
                var message = theException.Message;
            }

            DataTable periodTable = theData2.Tables["periods_filter"];

            string thePeriodFilter = "";
            foreach (DataRow periodRow in periodTable.Rows)
            {
                string strPeriod = periodRow["string_value"].ToString();
                if (strPeriod.CompareTo("*") == 0)
                    break;

                if (thePeriodFilter.Length != 0)
                    thePeriodFilter += ",";
                thePeriodFilter += strPeriod;
            }

            // Must stay right before the branch below, which sends the stored account-type JSON as
            // step 88.
            GetAccountTypes(theGLCompanyCode, connection);

            // Link 0 may rewrite segment definitions and also runs the account-types step 96.
            // Other links only load the account-type JSON.
            if (iLink == 0)
            {
                if (setting_value.CompareTo("0") == 0)
                {
                    // All segments except segment 0 are first deactivated and cleared. The loop
                    // then reactivates one segment per definition row, so segments beyond the
                    // definition's count stay inactive.
                    theCommand = "update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id and segment_id<>0";
                    aCommand.CommandText = theCommand;
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    aCommand.ExecuteNonQuery();
                    theCommand = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity and segment_id=@seg";

                    SqlCommand segmentCommand = new SqlCommand(theCommand, connection);
                    segmentCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
                    segmentCommand.Parameters.Add("@seg", SqlDbType.Int);
                    segmentCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                    segmentCommand.Parameters.Add("@len", SqlDbType.Int);

                    // Segment numbers follow the definition rows in order, starting at 1. With the
                    // fixed layout, Fund is 1, Department 2, Object 3 and Special 4, and segment 3
                    // is marked natural_account.
                    int seg = 1;
                    foreach (var aRow in theSegDef.Rows)
                    {
                        // The "OB" segment is the natural account, as in the step call below.
                        if (((DataRow)aRow)["codepart"].ToString().CompareTo("OB") == 0)
                            theCommand = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        else
                            theCommand = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        segmentCommand.CommandText = theCommand;

                        segmentCommand.Parameters["@garviza_entity_id"].Value = iEntity;
                        segmentCommand.Parameters["@seg"].Value = seg;
                        segmentCommand.Parameters["@name"].Value = ((DataRow)aRow)["item"].ToString();
                        // The unboxing cast requires the info column to stay Int32, as
                        // GetSegmentDef declares it.
                        segmentCommand.Parameters["@len"].Value = (int)((DataRow)aRow)["info"];

                        if (connection.State == ConnectionState.Closed)
                            connection.Open();
                        segmentCommand.ExecuteNonQuery();

                        seg++;
                    }

                    // Delete and insert leave exactly one -9995 row with value 1, so later runs
                    // skip the segment rewrite.
                    theCommand = "delete settings where entity_id = @garviza_entity_id and setting = -9995";
                    segmentCommand.CommandText = theCommand;
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    segmentCommand.ExecuteNonQuery();

                    // A positional insert, so it depends on settings having exactly five columns
                    // in this order.
                    theCommand = "insert into settings values(@garviza_entity_id,-9995,1,1,'')";
                    segmentCommand.CommandText = theCommand;
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    segmentCommand.ExecuteNonQuery();
                }

                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypeLoad;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                // An empty account-type reply skips step 88, and the buffer is cleared either way.
                if (theReturnedJson.Length > 0)
                    integrateCommand.ExecuteNonQuery();    
                theReturnedJson = "";

                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                // Step 96 runs even when no account-type JSON arrived.
                integrateCommand.ExecuteNonQuery();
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

            // Loads each segment's values by position and records the position of the "OB" row as
            // the natural segment. With the fixed layout, theNatSeg ends at 3.
            int seg1 = 1;
            seg1 = 1;
            int theNatSeg = 1;

            foreach (var aRow in theSegDef.Rows)
            {
                GetD365DimValues(((DataRow)aRow)["codepart"].ToString(), seg1, theGLCompanyCode, connection);
                if (((DataRow)aRow)["codepart"].ToString().CompareTo("OB") == 0)
                    theNatSeg = seg1;
                seg1++;
            }


            theCommand = "p_rpt.gl_integration_D365BC";

            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            // The segments step runs after every segment's values have been sent, and carries the
            // natural segment found above.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSegments;
            if (use_account_types.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = theNatSeg;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = theCompany;
            integrateCommand.Parameters["@link"].Value = iLink;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            DataTable theBooks = GetBooks(theGLCompanyCode, connection);

            SqlCommand command1 = new SqlCommand(theCommand, connection);
            command1.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            command1.Parameters.Add("@user", SqlDbType.Int);
            command1.Parameters.Add("@name", SqlDbType.NVarChar, 24);
            command1.Parameters.Add("@description", SqlDbType.NVarChar, 80);

            foreach (var aRow in theBooks.Rows)
            {
                // A positional insert into the staging table. SQL cuts the description to 80
                // characters, and step 91 runs after every book has been staged.
                theCommand = "insert into p_rpt.gl_books_staging values(@garviza_entity_id,@name,substring(@description,1,80),@user)";
                command1.CommandText = theCommand;

                command1.Parameters["@garviza_entity_id"].Value = iEntity;
                command1.Parameters["@name"].Value = ((DataRow)aRow)["item"].ToString();
                command1.Parameters["@description"].Value = ((DataRow)aRow)["info"].ToString();
                command1.Parameters["@user"].Value = iUser;

                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                command1.ExecuteNonQuery();
            }

            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBooks;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            DataTable theCalendar;
            // Sends the calendar export as step 80 before the detail-fields step.
            theCalendar = GetD365Calendar2(theGLCompanyCode, connection);

            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            // A missing default_item is read as -1, and an empty default_code as NULL.
            theCommand = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";

            SqlCommand command2 = new SqlCommand(theCommand, connection);
            command2.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            command2.Parameters["@garviza_entity_id"].Value = iEntity;

            aData.SelectCommand = command2;
            DataSet theData1 = new DataSet();
            aData.MissingSchemaAction = MissingSchemaAction.AddWithKey; ;
            try
            {
                aData.Fill(theData1, "seg_defaults");

                // Reuses the adapter's command with only the text changed, so @garviza_entity_id
                // carries over.
                aData.SelectCommand.CommandText = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                aData.Fill(theData1, "books");

            }
            catch (SqlException theException)
            {
                var failure = theException.Message;
            }
            catch (System.ArgumentException theException)
            {
                var failure = theException.Message;
            }
            catch (Exception theException)
            {
                var failure = theException.Message;
            }

            // For each year, the four exports are fetched and each is sent to its own step. Their
            // failures only produce events rows, so the posting procedures run even when a fetch
            // failed.
            foreach (string strYear1 in theYears)
            {
                GetTransactions1(theGLCompanyCode, theSegDef, strYear1, last_run, iRefresh, false, connection);

                GetPeriodBalances(theGLCompanyCode, theSegDef, strYear1, last_run, iRefresh, false, connection);

                GetPeriodBeginningBalances(theGLCompanyCode, theSegDef, strYear1, last_run, iRefresh, false, connection);
                GetBudgets(theGLCompanyCode, theSegDef, strYear1, last_run, iRefresh, false, connection);

                integrateCommand.Parameters["@year"].Value = strYear1;

                // RawPost receives a batch name built from "int_" and the current date in the
                // current culture's short format, and it always clears posted data with sign
                // reversal off.
                theCommand = "p_base.RawPost";

                SqlCommand rawCommand = new SqlCommand(theCommand, connection);

                try
                {
                    rawCommand.CommandText = theCommand;
                    rawCommand.CommandType = CommandType.StoredProcedure;
                    rawCommand.CommandTimeout = 0;

                    rawCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    rawCommand.Parameters.Add("@user_id", SqlDbType.Int);
                    rawCommand.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                    rawCommand.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
                    rawCommand.Parameters.Add("@clear_posted", SqlDbType.SmallInt);
                    rawCommand.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
                    rawCommand.Parameters.Add("@return_val", SqlDbType.Int);
                    rawCommand.Parameters["@return_val"].Value = 0;
                    rawCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;

                    rawCommand.Parameters["@entity_id"].Value = iEntity;
                    rawCommand.Parameters["@user_id"].Value = iUser;
                    rawCommand.Parameters["@integration_id"].Value = theIntegrationCode;
                    rawCommand.Parameters["@batch_name"].Value = "int_" + DateTime.Now.ToShortDateString();
                    rawCommand.Parameters["@clear_posted"].Value = 1;
                    rawCommand.Parameters["@reverse_sign"].Value = 0;


                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    rawCommand.ExecuteNonQuery();

                    iReturnCode = (int)rawCommand.Parameters["@return_val"].Value;

                    // 0 and -2 map to IntegrationOK; -1 and any other value map to
                    // IntegrationPostFailed. This result is then replaced by GLTransactionPost's
                    // result below.
                    if (iReturnCode == 0)
                        iReturnCode = IntegrationOK;
                    else if (iReturnCode == -1)
                        iReturnCode = IntegrationPostFailed;
                    else if (iReturnCode == -2)
                        iReturnCode = IntegrationOK;
                    else
                        iReturnCode = IntegrationPostFailed;
                    rawCommand.Connection.Close();
                }
                catch (SqlException theException)
                {
                    string error = theException.Message;
                    iReturnCode = IntegrationError;
                }
                catch (System.ArgumentException theException)
                {
                    string error = theException.Message;
                }
                catch (Exception theException)
                {
                    string error = theException.Message;
                }
                finally
                {
                    connection.Close();
                }

                // Posts the year's transactions with the company item and refresh flag, and its
                // result is the code the year ends with.
                theCommand = "p_base.GLTransactionPost";

                SqlCommand postCommand = new SqlCommand(theCommand, connection);

                try
                {
                    postCommand.CommandText = theCommand;
                    postCommand.CommandType = CommandType.StoredProcedure;
                    postCommand.CommandTimeout = 0;

                    postCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    postCommand.Parameters.Add("@user_id", SqlDbType.Int);
                    postCommand.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                    postCommand.Parameters.Add("@company_item", SqlDbType.Int);
                    postCommand.Parameters["@company_item"].Value = theCompany;
                    postCommand.Parameters.Add("@refresh", SqlDbType.Int);
                    postCommand.Parameters["@refresh"].Value = iRefresh;
                    postCommand.Parameters.Add("@return_val", SqlDbType.Int);
                    postCommand.Parameters["@return_val"].Value = 0;
                    postCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;

                    postCommand.Parameters["@entity_id"].Value = iEntity;
                    postCommand.Parameters["@user_id"].Value = iUser;
                    postCommand.Parameters["@integration_id"].Value = theIntegrationCode;

                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    postCommand.ExecuteNonQuery();

                    iReturnCode = (int)postCommand.Parameters["@return_val"].Value;

                    // Only 0, -1 and -2 are remapped. Any other return value passes through
                    // unchanged; for example, a return of 5 makes Integrate return 5.
                    if (iReturnCode == 0)
                        iReturnCode = IntegrationOK;
                    if (iReturnCode == -1)
                        iReturnCode = IntegrationPostFailed;
                    if (iReturnCode == -2)
                        iReturnCode = IntegrationOK;
                    postCommand.Connection.Close();
                }
                catch (SqlException theException)
                {
                    string error = theException.Message;
                    iReturnCode = IntegrationError;
                }
                catch (System.ArgumentException theException)
                {
                    string error = theException.Message;
                }
                catch (Exception theException)
                {
                    string error = theException.Message;
                }
                finally
                {
                    connection.Close();
                }
            }

            return iReturnCode;
        }

        /// <summary>
        /// Sets the process-wide TLS protocol list, then posts a client-credentials form with the
        /// escaped client ID and secret to theAPIServerName. It reads access_token from the JSON
        /// reply and returns a new GET request carrying it as a Bearer header. A non-JSON reply
        /// makes JObject.Parse throw. One token request is made per call, and ExecuteCommand calls
        /// this once per request and once per retry.
        /// </summary>
        private RestRequest GetRequestAuthClient()
        {
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            RestClient aRequest = new RestClient(theAPIServerName);
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/x-www-form-urlencoded");
            request.AddParameter("application/x-www-form-urlencoded", "grant_type=client_credentials&scope=openid microprofile-jwt&client_id=" + Uri.EscapeDataString(theClientID) + "&client_secret=" + Uri.EscapeDataString(theClientSecret), ParameterType.RequestBody);

            IRestResponse aResponse = aRequest.Execute(request);
            var status = aResponse.StatusCode;

            dynamic theJSONResponse = JObject.Parse(aResponse.Content);
            string access_Token = theJSONResponse.access_token;

            request = new RestRequest(Method.GET);
            request.AddHeader("authorization", "Bearer " + access_Token);
            return request;
        }

        /// <summary>
        /// Returns the bearer-token request from GetRequestAuthClient; no other authentication
        /// scheme is built here.
        /// </summary>
        private RestRequest GetRequestAuthBasic()
        {
            return GetRequestAuthClient();
        }

        /// <summary>
        /// Loads the server names and credentials for a link into the instance fields, and must run
        /// before any method that calls ExecuteCommand. When iLookupType is 2, iLink is matched
        /// directly against gl_link_id. Any other value resolves the link through the entity and
        /// its link sequence. The method returns true once the fields are set.
        /// </summary>
        public bool Configure(int iEntity, int iLink, int  iLookupType, SqlConnection connection)
        {
            SqlDataAdapter aData = new SqlDataAdapter();

            string theCommand;
            int iReturnCode = 0;

            theCommand = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand aCommand = new SqlCommand(theCommand, connection);
            aCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            aCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            aCommand.Parameters.Add("@return_val", SqlDbType.Int);
            aCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;
            aCommand.CommandText = theCommand;

            aCommand.CommandType = CommandType.Text;
            aCommand.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();
            iReturnCode = (int)aCommand.Parameters["@return_val"].Value;
            if (iReturnCode == -1)
                return false;

            if (iLookupType != 2)
                theCommand = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            else
                theCommand = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from gl_link g where g.integration_installed = 1 and g.gl_link_id= @link_seq";
            aCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            aCommand.Parameters["@link_seq"].Value = iLink;
            aCommand.Parameters.Add("@gl_odata_server", SqlDbType.NVarChar, 250);
            aCommand.Parameters["@gl_odata_server"].Direction = ParameterDirection.Output;
            aCommand.Parameters.Add("@gl_api_server", SqlDbType.NVarChar, 250);
            aCommand.Parameters["@gl_api_server"].Direction = ParameterDirection.Output;
            aCommand.Parameters.Add("@gl_uid", SqlDbType.NVarChar, -1);
            aCommand.Parameters["@gl_uid"].Direction = ParameterDirection.Output;
            aCommand.Parameters.Add("@gl_key", SqlDbType.NVarChar, -1);
            aCommand.Parameters["@gl_key"].Direction = ParameterDirection.Output;
            aCommand.Parameters.Add("@gl_api_client_id", SqlDbType.NVarChar, -1);
            aCommand.Parameters["@gl_api_client_id"].Direction = ParameterDirection.Output;
            aCommand.Parameters.Add("@gl_api_client_secret", SqlDbType.NVarChar, -1);
            aCommand.Parameters["@gl_api_client_secret"].Direction = ParameterDirection.Output;
            aCommand.CommandText = theCommand;

            aCommand.CommandType = CommandType.Text;
            aCommand.CommandTimeout = 0;

            if (connection.State == ConnectionState.Closed)
                connection.Open();
            aCommand.ExecuteNonQuery();
            // These locals share names with fields. Only the this.-qualified assignments below
            // change the instance.
            string theClientID = aCommand.Parameters["@gl_api_client_id"].Value.ToString();
            string theClientSecret = aCommand.Parameters["@gl_api_client_secret"].Value.ToString();

            string theODataServerName = aCommand.Parameters["@gl_odata_server"].Value.ToString();
            // A trailing backslash is removed. An empty value, including a DBNull result, makes
            // Substring throw, because the start index becomes -1.
            if (theODataServerName.Substring(theODataServerName.Length - 1, 1).CompareTo("\\") == 0)
                theODataServerName = theODataServerName.Substring(0, theODataServerName.Length - 1);

            string theAPIServerName = aCommand.Parameters["@gl_api_server"].Value.ToString();
            if (theAPIServerName.Substring(theAPIServerName.Length - 1, 1).CompareTo("\\") == 0)
                theAPIServerName = theAPIServerName.Substring(0, theAPIServerName.Length - 1);
            // For example, a value ending in "\" has that character removed, and "/" is then
            // appended, so URLs can be built by simple concatenation.
            if (theAPIServerName.Substring(theAPIServerName.Length - 1, 1).CompareTo("/") != 0)
                theAPIServerName += "/";

            string gl_uid = aCommand.Parameters["@gl_uid"].Value.ToString();
            string gl_key = aCommand.Parameters["@gl_key"].Value.ToString();

            StringBuilder sb_password = new StringBuilder("", 5000);
            StringBuilder sb_key = new StringBuilder("", 5000);
            StringBuilder sb_secret = new StringBuilder("", 5000);
            // Each stored value is given to UnMask together with a builder of capacity 5000, and
            // the fields take the builders' contents. The client ID is used exactly as read from
            // the table.
            NativeMethods.UnMask(gl_uid, sb_password, 5000);
            NativeMethods.UnMask(gl_key, sb_key, 5000);
            NativeMethods.UnMask(theClientSecret, sb_secret, 5000);
            this.theClientID = theClientID;
            this.theClientSecret = sb_secret.ToString();
            this.theODataServerName = theODataServerName;
            this.theAPIServerName = theAPIServerName;
            // theUserName comes from the gl_uid result and theAccessKey from the gl_key result,
            // and theBaseURL is set to the same value as the data server name.
            theUserName = sb_password.ToString();
            theAccessKey = sb_key.ToString();
            theBaseURL = theODataServerName;

            return true;
        }
#region OData
#endregion OData
    }
}
