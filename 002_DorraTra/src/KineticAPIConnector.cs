/*
 * Pulls general-ledger data from an ERP OData service over HTTP and stages it in SQL Server,
 * handing each JSON page to the stored procedure p_rpt.gl_integration_KineticAPI together with a
 * step code. Configure must run first, because it loads the server address, credentials and secret
 * that the URL builders and GetRequestAuthBasic read from instance fields. Integrate then drives a
 * run in a fixed order: it resolves the company and last download time, builds the shared
 * integrateCommand, and loads segment definitions and values, account types, the calendar, books
 * and currencies. After that it loads transactions, balances and budgets for each year and finally
 * calls two posting procedures. Most loaders page through results with ExecuteCommandLoop, which
 * reuses integrateCommand and the theReturnedJson buffer, so they need integrateCommand to exist
 * before they are called. GetCompanies, GetYears, GetBooks and GetSegmentDef return DataTables
 * with item and info columns for callers to list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Data.SqlClient;
using System.Data;
using Newtonsoft.Json.Linq;
using RestSharp;


namespace DorraTra
{
    /// <summary>
    /// Instances carry state from one call to the next. Configure fills the connection fields;
    /// Integrate fills the entity, user and natural-segment fields and builds integrateCommand; the
    /// loaders then read them. theReturnedJson and integrateCommand are plain shared fields with no
    /// locking, so one instance serves one run at a time.
    /// </summary>
    public class KineticAPIConnector
    {
        /// <summary>
        /// Base of every OData URL. Configure sets it to the server value with a trailing "/"
        /// followed by the client ID, so server "srv" and client ID "c1" give "srv/c1", and most
        /// builders append their path with a leading "/".
        /// </summary>
        string theODataServerName = "";
        /// <summary>
        /// Token endpoint used only by GetRequestAuthClient. Configure sets it from the link's
        /// gl_db_name column, removing one trailing backslash and adding nothing.
        /// </summary>
        string theAPIServerName = "";
        /// <summary>
        /// Basic-auth user name and key. Configure stores the text NativeMethods.UnMask writes for
        /// the gl_uid and gl_uky columns, and GetRequestAuthBasic joins them as "user:key".
        /// </summary>
        string theUserName = "";
        string theAccessKey = "" ;
        /// <summary>
        /// The client ID is stored exactly as read and becomes the last part of theODataServerName.
        /// </summary>
        string theClientID = "";
        /// <summary>
        /// Configure stores the UnMask output of gl_client_secret here. Every OData URL carries it
        /// as the api-key query value, and the error loggers in the staging methods replace it with
        /// "****" before writing the command text.
        /// </summary>
        string theClientSecret = "";
        string theReturnedJson = "";
        int account_seg_id = -1;
        /// <summary>
        /// Entity and user ids that Integrate stores for later steps. The lazy command build in
        /// GetSegmentDef(int, ...) and the max-length lookups read them, so they send -1 until
        /// Integrate has run.
        /// </summary>
        int iGarvizaEntity = -1;
        int iGarvizaUser = -1;

        /// <summary>
        /// Option column and table names. Integrate reads IntegrationOptionsCompanyItemField from
        /// the options row, and uses IntegrationOptionsFilterBookField as the DataSet table name
        /// for the book filter query.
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
        /// Result codes Integrate can return. IntegrationOK means both posting procedures
        /// succeeded, IntegrationPostFailed means one reported failure or threw, and
        /// IntegrationError is returned when the entity check reads -1.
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
        private const int IntegrateStepBudgetLoad = 97;
        private const int IntegrateStepBalanceData = 98;
        private const int IntegrateStepTransactionData = 99;
        private const int IntegrateStepUnpostedTransactionData = 9999;
        /// <summary>
        /// Page size used by GetAccounts and GetD365DimValues. The callers of ExecuteCommandLoop
        /// pass their own size of 10000 instead.
        /// </summary>
        private const int iThrottleLimit = 100;
        SqlCommand integrateCommand = null;
        /// <summary>
        /// Integrate sets this when gl_mapping has rows for the entity and link. It then remaps
        /// each segment's destination number before that segment's values are loaded.
        /// </summary>
        private bool bUseMapping;

        /// <summary>
        /// Fetches the company list and returns one row per company. item holds Company1, and info
        /// holds Name, or Company1 again when Name is an empty string.
        /// </summary>
        public System.Data.DataTable GetCompanies()
        {
            DataTable theDataTable = new DataTable();
            theDataTable.TableName = "gl_items_list";

            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "item";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "info";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);
            // Each request is authenticated twice: by the Basic header from GetRequestAuthBasic
            // and by the api-key query value. The select keeps only the three fields that
            // KineticCompany is filled from.
            var client = new RestClient(theODataServerName + "/Erp.BO.CompanySvc/Companies/?$select=Company1,Name,FiscalCalendarID&api-key=" + theClientSecret);
            var request = GetRequestAuthBasic();
            // RestSharp's Execute reports transport and HTTP failures in the response instead of
            // throwing, so a failed call surfaces only when its Content is parsed below.
            IRestResponse response = client.Execute(request);

            // The top-level "value" array is serialized back to text and parsed again as a JArray.
            // A reply with no value property throws NullReferenceException here, and a body that
            // is not JSON throws from the parser.
            JArray jsonResult = (JArray)JsonConvert.DeserializeObject(((JObject)JsonConvert.DeserializeObject(response.Content.ToString()))["value"].ToString());
            foreach (JObject root in jsonResult)
            {
                // the following is how to parse all elements in the top level
                JsonSerializer s = new JsonSerializer();
                // Each element is re-serialized and bound to KineticCompany. Name's length is read
                // next, so Name has to arrive as a string.
                KineticCompany company = JsonConvert.DeserializeObject<KineticCompany>(root.ToString());
                DataRow theDataRow = theDataTable.NewRow();
                theDataRow["item"] = company.Company1;
                if (company.Name.Length == 0)
                {
                    theDataRow["info"] = company.Company1;
                }
                else
                {
                    theDataRow["info"] = company.Name;
                }
                theDataTable.Rows.Add(theDataRow);
            }
            return theDataTable;
        }
        /// <summary>
        /// Reads the company list and returns the entry whose Company1 matches. A company that is
        /// not in the list throws.
        /// </summary>
        public KineticCompany GetCompany(string d365Company)
        {
            KineticCompany company = new KineticCompany();

            var client = new RestClient(theODataServerName + "/Erp.BO.CompanySvc/Companies/?$select=Company1,Name,FiscalCalendarID&api-key=" + theClientSecret);
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            // First with a predicate matches Company1 by ordinal string equality, so a code that
            // differs only in case does not match. If a code is listed twice, the first entry is
            // used.
            JObject results = (JObject)((JArray)((JObject)JsonConvert.DeserializeObject(response.Content.ToString()))["value"]).First(c => c["Company1"].ToString() == d365Company);
            company.Company1 = results["Company1"].ToString();
            company.Name = results["Name"].ToString();
            company.FiscalCalendarID = results["FiscalCalendarID"].ToString();
            return company;
        }


        /// <summary>
        /// Stages the company's fiscal periods. ExecuteCommandLoop pages the period list 10000 rows
        /// at a time and sends each page to the staging procedure as step
        /// IntegrateStepLoadCalendar; nothing is returned.
        /// </summary>
        public void GetCalendar(string companyCode, SqlConnection connection)
        {
            // The URL already contains "?", so ExecuteCommandLoop can append its $top and $skip
            // options with "&".
            string strCommand = theODataServerName + "/Erp.BO.FiscalPerSearchSvc/List?$select=Company,FiscalCalendarID,FiscalYear,FiscalPeriod,StartDate,EndDate&api-key=" + theClientSecret;
            strCommand += "&$filter=Company eq '" + companyCode + "'";
            ExecuteCommandLoop(strCommand, IntegrateStepLoadCalendar, 10000, connection);

        }
        /// <summary>
        /// Finds the company code linked to the entity at link sequence iLink, then returns
        /// GetYears for that company. A row only qualifies when the entity is marked as linked and
        /// the link's integration is installed.
        /// </summary>
        public System.Data.DataTable GetYears(int iEntity, int iLink, System.Data.SqlClient.SqlConnection connection)
        {


            string strLookup = "select @gl_company_code = company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
        + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand theCommand = new SqlCommand(strLookup, connection);
            theCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            theCommand.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            theCommand.Parameters["@link_seq"].Value = iLink;

            theCommand.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            theCommand.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;
            theCommand.CommandText = strLookup;
            theCommand.CommandType = System.Data.CommandType.Text;
            // A CommandTimeout of 0 lets the command wait without limit.
            theCommand.CommandTimeout = 0;
            // The connection is opened only when it is closed. The posting steps and the error
            // loggers close it, so every later query has to be able to reopen it.
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            // ExecuteNonQuery is enough, because the select only assigns the output parameter and
            // returns no rows to read.
            theCommand.ExecuteNonQuery();
            string company = theCommand.Parameters["@gl_company_code"].Value.ToString();
            return GetYears(company);
        }

        /// <summary>
        /// Fetches one company's fiscal years and returns each as a row whose item and info both
        /// hold the year text, in the order the service returns them. Duplicates are kept.
        /// </summary>
        public System.Data.DataTable GetYears(string d365Company)
        {
            System.Data.DataTable theDataTable = new System.Data.DataTable();
            theDataTable.TableName = "gl_items_list";

            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "item";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "info";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);


            // Unlike GetCompanies, the reply is parsed once with JObject.Parse and the value array
            // is cast and read directly.
            var client = new RestClient(theODataServerName + "/Erp.BO.FiscalYrSearchSvc/List?$select=FiscalYear&api-key=" + theClientSecret + "&$filter=Company eq '" + d365Company + "'");
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            JObject results = JObject.Parse(response.Content);
            JArray jsonResult = (JArray)results["value"];
            int count = 0;
            foreach (JObject root in jsonResult)
            {
                // the following is how to parse all elements in the top level
                JsonSerializer s = new JsonSerializer();
                string year = JsonConvert.DeserializeObject<KineticYears>(root.ToString()).FiscalYear;
                DataRow theDataRow = theDataTable.NewRow();
                theDataRow["item"] = year;
                theDataRow["info"] = year;
                theDataTable.Rows.Add(theDataRow);
                count++;
            }
            return theDataTable;
        }

        /// <summary>
        /// Fetches the company's currencies and returns one row each, filling code, displayName,
        /// symbol, amountDecimalPlaces and base; the id column is left empty. Integrate copies
        /// these rows into p_rpt.gl_currency_staging.
        /// </summary>
        public System.Data.DataTable GetCurrencies(string companyCode, DateTime last_run, int iRefresh)
        {

            System.Data.DataTable theDataTable = new DataTable();
            theDataTable.TableName = "currencies";

            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "id";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "code";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "displayName";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "symbol";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "amountDecimalPlaces";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            col = new DataColumn();
            // base is an Int16 column. Integrate later tests its text against "1" to decide which
            // currency is the default.
            col.DataType = System.Type.GetType("System.Int16");
            col.ColumnName = "base";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);


            var client = new RestClient(theODataServerName + "/Erp.BO.CurrencySvc/List?$select=Company,CurrencyCode,CurrDesc,CurrSymbol,DecimalsGeneral,BaseCurr&api-key=" + theClientSecret + "&$filter=Company eq '" + companyCode + "'");
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);

            JArray jsonResult = (JArray)JsonConvert.DeserializeObject(((JObject)JsonConvert.DeserializeObject(response.Content.ToString()))["value"].ToString());
            foreach (JObject root in jsonResult)
            {
                // the following is how to parse all elements in the top level
                JsonSerializer s = new JsonSerializer();
                KineticCurrencies currency = JsonConvert.DeserializeObject<KineticCurrencies>(root.ToString());
                DataRow theDataRow = theDataTable.NewRow();
                theDataRow["code"] = currency.CurrencyCode;
                theDataRow["displayName"] = currency.CurrDesc;
                theDataRow["symbol"] = currency.CurrSymbol;
                // The decimal places go into a string column. Integrate parses them back to an int
                // and uses 0 when the text is empty.
                theDataRow["amountDecimalPlaces"] = currency.DecimalsGeneral;
                theDataRow["base"] = currency.BaseCurr;
                theDataTable.Rows.Add(theDataRow);
            }

            return theDataTable;
        }

        /// <summary>
        /// Finds the company code for an entity and link, then returns GetSegmentDef for that
        /// company. When integrateCommand is still null, it first builds the command and runs the
        /// prepare step with the stored entity field (not the iEntity argument), the stored user
        /// and natural-segment fields, the fixed integration code "~ACMT~" and refresh 1. If a
        /// command already exists, it is reused unchanged and no prepare step runs.
        /// </summary>
        public System.Data.DataTable GetSegmentDef(int iEntity, int iLink, System.Data.SqlClient.SqlConnection connection)
        {
            if (integrateCommand == null)
            {
                string strCommand = "p_rpt.gl_integration_KineticAPI";
                integrateCommand = new SqlCommand(strCommand, connection);
                integrateCommand.CommandTimeout = 0;
                integrateCommand.CommandType = CommandType.StoredProcedure;
                integrateCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                integrateCommand.Parameters.Add("@integrate_step", System.Data.SqlDbType.SmallInt);
                integrateCommand.Parameters.Add("@seglabels", System.Data.SqlDbType.SmallInt);
                integrateCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                integrateCommand.Parameters.Add("@nat_seg", System.Data.SqlDbType.Int);
                // @year holds at most six characters. Integrate's own build assigns the whole year
                // list to it first and the single current year later.
                integrateCommand.Parameters.Add("@year", System.Data.SqlDbType.NVarChar, 6);
                integrateCommand.Parameters.Add("@company_item", System.Data.SqlDbType.Int);
                integrateCommand.Parameters.Add("@link", System.Data.SqlDbType.Int);

                integrateCommand.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 10);
                integrateCommand.Parameters["@integration_code"].Value = "~ACMT~";

                integrateCommand.Parameters.Add("@refresh", System.Data.SqlDbType.SmallInt);
                integrateCommand.Parameters["@refresh"].Value = 1;

                // A size of -1 declares NVarChar(max), so a whole page of JSON fits in this one
                // parameter.
                integrateCommand.Parameters.Add("@json", System.Data.SqlDbType.NVarChar, -1);
                integrateCommand.Parameters["@json"].Value = "";

                integrateCommand.Parameters.Add("@segSource", System.Data.SqlDbType.SmallInt);

                integrateCommand.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
                integrateCommand.Parameters["@seglabels"].Value = 1;
                integrateCommand.Parameters["@user_id"].Value = iGarvizaUser;
                integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
                integrateCommand.Parameters["@year"].Value = "";
                integrateCommand.Parameters["@company_item"].Value = -1;
                integrateCommand.Parameters["@link"].Value = iLink;
                integrateCommand.Parameters["@segSource"].Value = -1;

                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                integrateCommand.ExecuteNonQuery();
            }
            // This is the same company lookup as in GetYears(int, ...): only a linked entity with
            // an installed integration at this link sequence qualifies.
            string strLookup = "select @gl_company_code = company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
    + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand theCommand = new SqlCommand(strLookup, connection);
            theCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            theCommand.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            theCommand.Parameters["@link_seq"].Value = iLink;

            theCommand.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            theCommand.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;
            theCommand.CommandText = strLookup;
            theCommand.CommandType = System.Data.CommandType.Text;
            theCommand.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            theCommand.ExecuteNonQuery();
            string company = theCommand.Parameters["@gl_company_code"].Value.ToString();


            return GetSegmentDef(company, connection);
        }

        /// <summary>
        /// Fetches the company's chart-of-accounts segments and returns one row per segment. item
        /// holds the abbreviation, or the segment name when the abbreviation is empty; info holds
        /// MaxLength; source_seg holds the service's SegmentNbr; seg_num holds the local segment
        /// number. Integrate uses source_seg to query values and seg_num as the staging
        /// destination.
        /// </summary>
        public System.Data.DataTable GetSegmentDef(string d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            System.Data.DataTable theDataTable = new DataTable();
            theDataTable.TableName = "gl_items_list";

            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "item";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Int32");
            col.ColumnName = "info";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Int32");
            col.ColumnName = "source_seg";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Int32");
            col.ColumnName = "seg_num";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "company";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);


            var client = new RestClient(theODataServerName + "/Erp.BO.COASegmentSearchSvc/List?$select=Company,COACode,SegmentNbr,SegmentName,Abbreviation,MaxLength,DisplayOrder,UseRefEntity,RefEntity,EntryControl&api-key=" + theClientSecret + "&$filter=Company eq '" + d365Company + "'");
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);

            JArray jsonResult = (JArray)JsonConvert.DeserializeObject(((JObject)JsonConvert.DeserializeObject(response.Content.ToString()))["value"].ToString());
            DataRow theDataRow;
            int count = 0;
            int seg_num = 0;
            int adjusted = 0;
            foreach (JObject root in jsonResult)
            {
                count++;
                // parse incrementally
                JsonSerializer s = new JsonSerializer();
                // With NullValueHandling.Include, JSON nulls are applied to the matching
                // properties instead of being skipped.
                KineticDimensions dim = JsonConvert.DeserializeObject<KineticDimensions>(root.ToString(),new JsonSerializerSettings{ NullValueHandling = NullValueHandling.Include});
                theDataRow = theDataTable.NewRow();

                string strLabel = dim.Abbreviation;
                if (strLabel.Length == 0)
                    theDataRow["item"] = dim.SegmentName;
                else
                    theDataRow["item"] = strLabel;
                theDataRow["info"] = dim.MaxLength;
                theDataRow["source_seg"] = dim.SegmentNbr;

                // seg_num starts from DisplayOrder. A row whose UseRefEntity text is exactly
                // "true" is shifted up by adjusted, which counts the other rows seen so far; every
                // other row keeps its DisplayOrder and increments adjusted. For example, rows (1,
                // false), (2, false) and (1, true) get seg_num 1, 2 and 3.
                seg_num = dim.DisplayOrder;
                if (dim.UseRefEntity.CompareTo("true") == 0 )
                {
                    seg_num = Convert.ToInt32(seg_num + adjusted);
                }
                else
                {
                    adjusted++;
                }

                theDataRow["seg_num"] = Convert.ToInt32(seg_num);
                theDataTable.Rows.Add(theDataRow);
            }
            return theDataTable;
        }
        /// <summary>
        /// Counts the company's account records and pages through them iThrottleLimit at a time,
        /// sending each page to the staging procedure as step 1. It then returns the longest code
        /// staged under segment 1 for the stored entity and user. integrateCommand must already
        /// exist.
        /// </summary>
        public int GetAccounts(string d365Company, DateTime last_run, int iRefresh, System.Data.SqlClient.SqlConnection connection)
        {

            System.Data.DataTable theDataTable = new System.Data.DataTable();
            theDataTable.TableName = "gl_account_list";

            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "number";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "displayName";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "category";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            // The server address ends with the client ID, as Configure builds it, so a "/" is
            // added before the path.
            string strCommand = theODataServerName + "/Company('" + d365Company + "')/MSXAccounts";
            long count = 0;
            //count all accounts
            string theBaseURL = strCommand;
            string theInfo = "";


            theInfo = theBaseURL + "/$count?" + theInfo;
            // An OData $count request returns a bare number as plain text, not a JSON document, so
            // the body is parsed as a number.
            var client = new RestClient(theBaseURL + "/$count?");
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            string value = response.Content;
            value = Regex.Replace(value, @"\p{C}+", string.Empty);
            try
            {
                value.Trim();
                count = long.Parse(value);
            }
            catch (Exception ex)
            {
                string mm = ex.Message;
                count = Convert.ToInt64( value);
            }
            // cycle is the page count rounded up. A count of 250 gives 250 / 100 = 2, and because
            // 2 * 100 < 250 one more page is added, giving three pages at skip 0, 100 and 200. A
            // count of 200 gives exactly two pages. Any count up to 100, zero included, still
            // makes one request.
            long cycle = 1;
            if (count > iThrottleLimit)
            {
                cycle = count / iThrottleLimit;
                if (cycle * iThrottleLimit < count)
                {
                    cycle = cycle + 1;
                }
            }

            for (int i = 0; i < cycle; i++)
            {
                theInfo = theBaseURL + "?$skip=";
                // skip is the offset of page i, so pages request consecutive, non-overlapping
                // windows of iThrottleLimit records.
                int skip = (i * iThrottleLimit);
                theInfo = theInfo + skip.ToString();
                theInfo = theInfo + "&$top=" + iThrottleLimit.ToString() + "& " + "";
                theInfo = theInfo + "&$select=No,Name,Account_Category,Account_Type";

                client = new RestClient(theInfo);
                request = GetRequestAuthBasic();
                response = client.Execute(request);
                JObject resultb = (JObject)JsonConvert.DeserializeObject(response.Content.ToString());

                string result = resultb["value"].ToString();
                theReturnedJson = (result);

                integrateCommand.Parameters["@integrate_step"].Value = 1;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // An empty page serializes as "[]", which has length 2, so it is still sent to the
                // procedure. Only an empty string is skipped.
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                theReturnedJson = "";

            }

            // Reads the widest segment-1 code staged for this entity and user. With no staged
            // rows, max returns NULL, the output text is empty, and int.Parse below throws
            // FormatException.
            string strLookup = "select @len=max(len(code)) from p_rpt.gl_segment_staging where seg_num=1 and entity_id = @garviza_entity_id and user_id=@user_id";
            SqlCommand theCommand = new SqlCommand(strLookup, connection);
            theCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
            theCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            theCommand.Parameters["@user_id"].Value = iGarvizaUser;
            theCommand.Parameters.Add("@len", System.Data.SqlDbType.Int);
            theCommand.Parameters["@len"].Direction = System.Data.ParameterDirection.Output;
            theCommand.CommandText = strLookup;
            theCommand.CommandType = System.Data.CommandType.Text;
            theCommand.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            theCommand.ExecuteNonQuery();
            return int.Parse(theCommand.Parameters["@len"].Value.ToString());
        }

        /// <summary>
        /// Pages one dimension's values the same way GetAccounts pages accounts, sending each page
        /// to the staging procedure with iSeg as the step code. It returns the widest code staged
        /// under seg_num iSeg, or 0 when there is none. When iRefresh is 0, both the count and the
        /// pages are limited to values modified at or after last_run.
        /// </summary>
        public int GetD365DimValues(string dimensionID, string d365Company, DateTime last_run, int iRefresh, int iSeg, System.Data.SqlClient.SqlConnection connection)
        {


            System.Data.DataTable theDataTable = new System.Data.DataTable();
            theDataTable.TableName = "gl_dimension_list";

            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "id";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "code";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "displayName";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.DateTime");
            col.ColumnName = "lastModifiedDateTime";
            col.ReadOnly = false;
            col.Unique = false;
            theDataTable.Columns.Add(col);


            string strCommand = theODataServerName + "companies(" + d365Company + ")/dimensions(" + dimensionID + ")/dimensionValues";
            long count = 0;
            //count all dimension values
            string theBaseURL = strCommand;
            string theInfo = "";
            if (iRefresh == 0)
            {
                // ToString("o") writes the round-trip form. For a value of unspecified kind it has
                // no offset, and the appended "Z" marks the time as UTC.
                theInfo = theInfo + @"$filter=lastModifiedDateTime ge " + last_run.ToString("o") + "Z";
            }

            strCommand = theBaseURL + "/$count?" + theInfo;
            var client = new RestClient(strCommand);
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            string value = response.Content;
            value = Regex.Replace(value, @"\p{C}+", string.Empty);
            try
            {
                value.Trim();
                count = long.Parse(value);
            }
            catch (Exception ex)
            {
                string mm = ex.Message;
                count = Convert.ToInt64(value);
            }
            long cycle = 1;
            if (count > iThrottleLimit)
            {
                cycle = count / iThrottleLimit;
                if (cycle * iThrottleLimit < count)
                {
                    cycle = cycle + 1;
                }
            }

            for (int i = 0; i < cycle; i++)
            {
                strCommand = theBaseURL + "?$skip=";
                // The offsets advance by iThrottleLimit, matching the cycle count computed from
                // the $count reply.
                int skip = (i * iThrottleLimit);
                strCommand = strCommand + skip.ToString();
                // The filter is appended after "&", so the same text serves both the $count and
                // paged URLs.
                strCommand = strCommand + "&$top=" + iThrottleLimit.ToString() + "&" + theInfo;
                strCommand = strCommand + "&$select=code,displayName";

                client = new RestClient(strCommand);
                request = GetRequestAuthBasic();
                response = client.Execute(request);
                JObject resultb = (JObject)JsonConvert.DeserializeObject(response.Content.ToString());

                string result = resultb["value"].ToString();
                theReturnedJson = (result);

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

            }
            //get max for width
            string strLookup = "select @len=isnull(max(len(code)),0)  from p_rpt.gl_segment_staging where seg_num=" + iSeg.ToString() + " and entity_id = @garviza_entity_id and user_id=@user_id";
            // iSeg is concatenated into the SQL text as a number, while entity and user go in as
            // parameters. isnull turns an empty staging set into 0 rather than NULL.
            SqlCommand theCommand = new SqlCommand(strLookup, connection);
            theCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
            theCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            theCommand.Parameters["@user_id"].Value = iGarvizaUser;
            theCommand.Parameters.Add("@len", System.Data.SqlDbType.Int);
            theCommand.Parameters["@len"].Direction = System.Data.ParameterDirection.Output;
            theCommand.CommandText = strLookup;
            theCommand.CommandType = System.Data.CommandType.Text;
            theCommand.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            theCommand.ExecuteNonQuery();
            return int.Parse(theCommand.Parameters["@len"].Value.ToString());
        }
        /// <summary>
        /// Finds the company code for the entity and link with the same linked-and-installed
        /// conditions as GetYears(int, ...), then returns GetBooks for it.
        /// </summary>
        public System.Data.DataTable GetBooks(int iEntity, int iLink, System.Data.SqlClient.SqlConnection connection)
        {

            var strLookup = "select @gl_company_code = company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
+ " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand theCommand = new SqlCommand(strLookup, connection);
            theCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            theCommand.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            theCommand.Parameters["@link_seq"].Value = iLink;

            theCommand.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            theCommand.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;
            theCommand.CommandText = strLookup;
            theCommand.CommandType = System.Data.CommandType.Text;
            theCommand.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            theCommand.ExecuteNonQuery();
            string company = theCommand.Parameters["@gl_company_code"].Value.ToString();
            return GetBooks(company);
        }

        /// <summary>
        /// Returns one row per distinct code: first the company's GL books, then its budget codes,
        /// with item holding the code and info its description. Codes are compared across both
        /// lists, so a budget code equal to a book ID is dropped and the book's description is
        /// kept. theReturnedJson is left holding the budget-code JSON.
        /// </summary>
        public System.Data.DataTable GetBooks(string d365Company)
        {
            System.Data.DataTable theDataTable = new DataTable();
            theDataTable.TableName = "gl_items_list";

            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "item";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "info";
            col.ReadOnly = false;
            col.Unique = false;

            theDataTable.Columns.Add(col);


            var client = new RestClient(theODataServerName + "/Erp.BO.GLBookSvc/List?$select=BookID,Description&api-key=" + theClientSecret + "&$filter=Company eq '" + d365Company + "'");
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            string strJson = JObject.Parse(response.Content)["value"].ToString();
            theReturnedJson = strJson;

            JArray jsonResult = (JArray)JsonConvert.DeserializeObject(strJson.ToString());
            // addedItems holds the codes already added. Each new element scans it in full with
            // CompareTo, which is case-sensitive, so "B1" and "b1" both become rows.
            ArrayList addedItems = new ArrayList();
            foreach (JObject root in jsonResult)
            {
                // parse incrementally
                JsonSerializer s = new JsonSerializer();
                KineticBooks info = JsonConvert.DeserializeObject<KineticBooks>(root.ToString());
                bool bNewItem = true;
                foreach (object existing in addedItems)
                {
                    if (((string)existing).CompareTo(info.BookID.ToString()) == 0)
                    {
                        bNewItem = false;
                        break;
                    }
                }
                if (bNewItem)
                {
                    DataRow theDataRow = theDataTable.NewRow();
                    theDataRow["item"] = info.BookID.ToString();
                    theDataRow["info"] = info.Description.ToString();
                    theDataTable.Rows.Add(theDataRow);
                    addedItems.Add(info.BookID.ToString());
                }
            }

            //BudgetCodeDesc and BudgetCodeID
            client = new RestClient(theODataServerName + "/Erp.BO.BudgetCodeSvc/List?$select=BudgetCodeID,BudgetCodeDesc&api-key=" + theClientSecret + "&$filter=Company eq '" + d365Company + "'");
            request = GetRequestAuthBasic();
            response = client.Execute(request);
            strJson = JObject.Parse(response.Content)["value"].ToString();
            theReturnedJson = strJson;

            jsonResult = (JArray)JsonConvert.DeserializeObject(strJson.ToString());
            foreach (JObject root in jsonResult)
            {
                // parse incrementally
                JsonSerializer s = new JsonSerializer();
                KineticBudgetCodes info = JsonConvert.DeserializeObject<KineticBudgetCodes>(root.ToString());
                bool bNewItem = true;
                foreach (object existing in addedItems)
                {
                    if (((string)existing).CompareTo(info.BudgetCodeID.ToString()) == 0)
                    {
                        bNewItem = false;
                        break;
                    }
                }
                if (bNewItem)
                {
                    DataRow theDataRow = theDataTable.NewRow();
                    theDataRow["item"] = info.BudgetCodeID.ToString();
                    theDataRow["info"] = info.BudgetCodeDesc.ToString();
                    theDataTable.Rows.Add(theDataRow);
                    addedItems.Add(info.BudgetCodeID.ToString());
                }
            }
            return theDataTable;
        }
        /// <summary>
        /// Stages the company's account categories in pages of 10000 as step
        /// IntegrateStepAccountTypeLoad. Integrate follows this with the IntegrateStepAccountTypes
        /// step only for link 0.
        /// </summary>
        public void GetAccountTypes(string companyName, System.Data.SqlClient.SqlConnection connection)
        {
            string strCommand = theODataServerName + "/Erp.BO.COAActCatSvc/List?$select=Company,COACode,CategoryID,Description,Type,NormalBalance&api-key=" + theClientSecret;
            strCommand += "&$filter=Company eq '" + companyName + "'";



            ExecuteCommandLoop(strCommand, IntegrateStepAccountTypeLoad, 10000, connection);
        }
        /// <summary>
        /// Pages a query until the service returns an empty array. Each pass appends $top=iThrottle
        /// and $skip=i*iThrottle, and every non-empty page goes to the staging procedure with
        /// iCommandStep. strCommand must already contain "?", because the options are appended with
        /// "&amp;". For example, with iThrottle 10000 and 25000 rows, skips 0, 10000 and 20000 are
        /// staged, and skip 30000 returns "[]" and ends the loop: four requests and three procedure
        /// calls.
        /// </summary>
        public void ExecuteCommandLoop(string strCommand, int iCommandStep, int iThrottle, System.Data.SqlClient.SqlConnection connection)
        {
            bool continueLoop = true;
            int i = 0;
            while (continueLoop)
            {
                int skip = (i * iThrottle);

                var client = new RestClient(strCommand + "&$top=" + iThrottle.ToString() + "&$skip=" + skip.ToString()); ;
                var request = GetRequestAuthBasic();
                IRestResponse response = client.Execute(request);
                // A failed request or a body without a value array throws here and leaves the
                // loop. GetBalances, GetTransactions, GetUnpostedTransactions and GetBudgets catch
                // that, log it and rethrow it.
                string result = JObject.Parse(response.Content)["value"].ToString();

                theReturnedJson = (result);

                integrateCommand.Parameters["@integrate_step"].Value = iCommandStep;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;

                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // The stop test compares the serialized page with "[]" exactly, which is the text
                // JArray.ToString gives for an empty array.
                if (theReturnedJson.CompareTo("[]") != 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                else
                {
                    continueLoop = false;
                }
                i++;
            }

            // Only the field is cleared. The @json parameter still holds the final "[]" page, and
            // the next integrateCommand call sends it unless that call resets @json.
            theReturnedJson = "";

        }
        public string LoadSegment(string strCompanyCode,  string segCommand, int sourceSegNum, int destSegNum, DateTime last_run_date, int iRefresh, System.Data.SqlClient.SqlConnection connection)
        {

            string strCommand = theODataServerName;
            strCommand += @"/Erp.BO.COASegValuesSvc/List?$select=Company,COACode,SegmentCode,SegmentName,SegmentDesc,Category,NormalBalance&$filter=SegmentNbr eq " + sourceSegNum.ToString() + " and Company eq '" + strCompanyCode + "'&api-key=" + theClientSecret;
            integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
            integrateCommand.Parameters["@segSource"].Value = sourceSegNum;

            ExecuteCommandLoop(strCommand, destSegNum, 10000, connection);
            return theReturnedJson;
        }

        /// <summary>
        /// Stages period balances for one year and optional book, excluding balance type 'S'. The
        /// month loop and the count loop each run exactly once. Errors are logged to events with
        /// the secret masked, the connection is then closed and the error rethrown.
        /// </summary>
        public void GetBalances(string companyCode, System.Data.DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, string strBook, System.Data.SqlClient.SqlConnection connection)
        {
            int startMonth = 1;
            if (iRefresh == 0)
            {
                startMonth = 1;
            }

            string strCommand = "";
            try
            {
                for (int iMonth = startMonth; iMonth <= startMonth; iMonth++)
                {
                    strCommand = theODataServerName + "/Erp.BO.GLPeriodBalanceSvc/GLPeriodBalances";
                    string theBaseURL = strCommand;
                    var strFilter = "";
                    
                    // The year is inserted unquoted as a number, and an empty strBook leaves the
                    // book clause out. For example, year N, book "B1" and company "C" give
                    // $filter=BalanceType ne 'S' and FiscalYear eq N and BookID eq 'B1' and
                    // Company eq 'C'.
                    strFilter += @"$filter=BalanceType ne 'S' and FiscalYear eq " + year;
 
                    if (strBook.Length > 0)
                        strFilter += @" and BookID eq '" + strBook + "'";

                    strFilter += @" and Company eq '" + companyCode + "'"; 

                    long count = 1; //cycle through this
                    for (int i = 0; i < count; i++)
                    {
                        // The api-key comes before the filter, and the filter is joined with "&".
                        // The string ends up with "?" in it, as ExecuteCommandLoop requires.
                        strCommand = theBaseURL + "?$select=Company,FiscalYear,FiscalPeriod,SegValue1,SegValue2,SegValue3,SegValue4,SegValue5,SegValue6,SegValue7,SegValue8,SegValue9,SegValue10,BookID,DebitAmt,CreditAmt,OpenBalance,BalanceAmt&api-key=" + theClientSecret;
                        strCommand += "&" + strFilter;
                        ExecuteCommandLoop(strCommand, IntegrateStepBalanceData, 10000, connection);
                    }
                }
            }
            catch (Exception ex)
            {
                string theMessage = ex.Message;

                SqlDataAdapter SqlDataAdapter1 = new SqlDataAdapter();
                SqlCommand cmd3 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                cmd3.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                cmd3.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                cmd3.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd3.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd3.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                // Entity and user are written as 0, not the run's ids, and the feature column gets
                // a fixed tag.
                cmd3.Parameters["@entity_id"].Value = 0;
                cmd3.Parameters["@user_id"].Value = 0;
                // The logged command has every occurrence of the secret replaced by "****". The
                // length check matters because string.Replace throws ArgumentException when asked
                // to replace an empty string.
                cmd3.Parameters["@command_string"].Value = (System.Data.SqlTypes.SqlString)(theClientSecret.Length > 0 ? strCommand.Replace(theClientSecret, "****") : strCommand);
                cmd3.Parameters["@error_string"].Value = (System.Data.SqlTypes.SqlString)(theMessage);
                cmd3.Parameters["@feature"].Value = (System.Data.SqlTypes.SqlString)"D365";
                SqlDataAdapter1.InsertCommand = cmd3;
                SqlDataAdapter1.InsertCommand.Connection = connection;
                int recAffected = 0;
                if (SqlDataAdapter1.InsertCommand.Connection.State != ConnectionState.Open)
                {
                    SqlDataAdapter1.InsertCommand.Connection.Open();
                }

                recAffected += SqlDataAdapter1.InsertCommand.ExecuteNonQuery();
                // The connection is closed before the error is rethrown. Every query in this class
                // checks the connection state first, so later calls reopen it.
                SqlDataAdapter1.InsertCommand.Connection.Close();




                throw;
            }
        }

        /// <summary>
        /// Stages posted journal detail lines as step IntegrateStepTransactionData. With iRefresh 0
        /// it selects lines posted at or after last_run; otherwise it selects lines in the given
        /// fiscal year. The book clause is optional and the company clause is always added. Errors
        /// are logged with the secret masked, the connection is closed and the error is rethrown,
        /// as in GetBalances.
        /// </summary>
        public void GetTransactions(string companyCode, System.Data.DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, string strBook, System.Data.SqlClient.SqlConnection connection)
        {
            int startMonth = 1;
            if (iRefresh == 0)
            {
                startMonth = 1;
            }

            string strCommand = "";
            try
            {
                for (int iMonth = startMonth; iMonth <= startMonth; iMonth++)
                {
                    strCommand = theODataServerName + "/BAQSVC/GARVIZA_GLJrnDtl/Data";
                    string theBaseURL = strCommand;

                    string strFilter = "";
                    if (iRefresh == 0)
                    {
                        // The round-trip text of a DateTime read from SQL has no offset, so the
                        // appended "Z" marks it as UTC. That matches the UTC-shifted last download
                        // time that Integrate computes in its lookup query.
                        strFilter += @"$filter=GLJrnDtl_PostedDate ge " + last_run.ToString("o") + "Z";
                    }
                    else if (year.Length > 0)
                    {
                        strFilter += @"$filter=GLJrnDtl_FiscalYear eq " + year;
                    }
                    // The book and company clauses are joined with " and " onto whichever date or
                    // year clause was chosen above.
                    if (strBook.Length > 0)
                        strFilter += @" and GLJrnDtl_BookID eq '" + strBook + "'";
                    strFilter += @" and GLJrnDtl_Company eq '" + companyCode + "'";

                    long count = 1; //cycle through this
                    for (int i = 0; i < count; i++)
                    {
                        // The select names the columns each page carries to the staging procedure.
                        // The api-key and then the filter follow, joined by "&".
                        strCommand = theBaseURL + "?$select=GLJrnDtl_Company,GLJrnDtl_FiscalYear,GLJrnDtl_FiscalPeriod,GLJrnDtl_JournalNum,GLJrnDtl_JournalLine,GLJrnDtl_Description,GLJrnDtl_JEDate,GLJrnDtl_GroupID,GLJrnDtl_Posted,GLJrnDtl_SourceModule,GLJrnDtl_VendorNum,GLJrnDtl_APInvoiceNum,GLJrnDtl_JournalCode,GLJrnDtl_ARInvoiceNum,GLJrnDtl_COACode,GLJrnDtl_SegValue1,GLJrnDtl_SegValue2,GLJrnDtl_SegValue3,GLJrnDtl_SegValue4,GLJrnDtl_SegValue5,GLJrnDtl_SegValue6,GLJrnDtl_SegValue7,GLJrnDtl_SegValue8,GLJrnDtl_SegValue9,GLJrnDtl_SegValue10,GLJrnDtl_BookID,GLJrnDtl_CurrencyCode,GLJrnDtl_DebitAmount,GLJrnDtl_CreditAmount,GLJrnDtl_PostedBy,GLJrnDtl_PostedDate&api-key=" + theClientSecret;
                        strCommand += "&" + strFilter;
                        ExecuteCommandLoop(strCommand, IntegrateStepTransactionData, 10000, connection);
                    }
                }
            }
            catch (Exception ex)
            {
                string theMessage = ex.Message;

                SqlDataAdapter SqlDataAdapter1 = new SqlDataAdapter();
                SqlCommand cmd3 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                cmd3.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                cmd3.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                cmd3.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd3.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd3.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                cmd3.Parameters["@entity_id"].Value = 0;
                cmd3.Parameters["@user_id"].Value = 0;
                cmd3.Parameters["@command_string"].Value = (System.Data.SqlTypes.SqlString)(theClientSecret.Length > 0 ? strCommand.Replace(theClientSecret, "****") : strCommand);
                cmd3.Parameters["@error_string"].Value = (System.Data.SqlTypes.SqlString)(theMessage);
                cmd3.Parameters["@feature"].Value = (System.Data.SqlTypes.SqlString)"D365";
                SqlDataAdapter1.InsertCommand = cmd3;
                SqlDataAdapter1.InsertCommand.Connection = connection;
                int recAffected = 0;
                if (SqlDataAdapter1.InsertCommand.Connection.State != ConnectionState.Open)
                {
                    SqlDataAdapter1.InsertCommand.Connection.Open();
                }

                recAffected += SqlDataAdapter1.InsertCommand.ExecuteNonQuery();
                SqlDataAdapter1.InsertCommand.Connection.Close();




                throw;
            }
        }

        /// <summary>
        /// Stages journal lines whose Posted flag is false, for the company and optionally one
        /// book, as step IntegrateStepUnpostedTransactionData. year, last_run and iRefresh do not
        /// enter the filter, so the result is the same for every year. Integrate calls it once per
        /// run. Errors are logged, the connection is closed and the error is rethrown, as in
        /// GetBalances.
        /// </summary>
        public void GetUnpostedTransactions(string companyCode, System.Data.DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, string strBook, System.Data.SqlClient.SqlConnection connection)
        {
            int startMonth = 1;
            if (iRefresh == 0)
            {
                startMonth = 1;
            }

            string strCommand = "";
            try
            {
                for (int iMonth = startMonth; iMonth <= startMonth; iMonth++)
                {
                    strCommand = theODataServerName + "/BAQSVC/GARVIZA_GLJrnDtlMnl/Data";
                    string theBaseURL = strCommand;

                    string strFilter = "";
                    // The company and the false Posted flag are always part of the filter; the
                    // book clause is added only when strBook is non-empty.
                    strFilter += @"$filter=GLJrnDtlMnl_Company eq '" + companyCode + "' and GLJrnDtlMnl_Posted eq false";
                    
                    if (strBook.Length > 0)
                        strFilter += @" and GLJrnDtlMnl_BookID eq '" + strBook + "'";

                    long count = 1; //cycle through this
                    for (int i = 0; i < count; i++)
                    {
                        strCommand = theBaseURL + "?$select=GLJrnDtlMnl_Company,GLJrnDtlMnl_FiscalYear,GLJrnDtlMnl_FiscalPeriod,GLJrnDtlMnl_JournalNum,GLJrnDtlMnl_JournalLine,GLJrnDtlMnl_Description,GLJrnDtlMnl_JEDate,GLJrnDtlMnl_GroupID,GLJrnDtlMnl_Posted,GLJrnDtlMnl_SourceModule,GLJrnDtlMnl_VendorNum,GLJrnDtlMnl_APInvoiceNum,GLJrnDtlMnl_JournalCode,GLJrnDtlMnl_ARInvoiceNum,GLJrnDtlMnl_COACode,GLJrnDtlMnl_SegValue1,GLJrnDtlMnl_SegValue2,GLJrnDtlMnl_SegValue3,GLJrnDtlMnl_SegValue4,GLJrnDtlMnl_SegValue5,GLJrnDtlMnl_SegValue6,GLJrnDtlMnl_SegValue7,GLJrnDtlMnl_SegValue8,GLJrnDtlMnl_SegValue9,GLJrnDtlMnl_SegValue10,GLJrnDtlMnl_BookID,GLJrnDtlMnl_CurrencyCode,GLJrnDtlMnl_DebitAmount,GLJrnDtlMnl_CreditAmount,GLJrnDtlMnl_PostedBy,GLJrnDtlMnl_PostedDate,GLJrnDtlMnl_TransAmt&api-key=" + theClientSecret;
                        strCommand += "&" + strFilter;
                        ExecuteCommandLoop(strCommand, IntegrateStepUnpostedTransactionData, 10000, connection);
                    }
                }
            }
            catch (Exception ex)
            {
                string theMessage = ex.Message;

                SqlDataAdapter SqlDataAdapter1 = new SqlDataAdapter();
                SqlCommand cmd3 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                cmd3.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                cmd3.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                cmd3.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd3.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd3.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                cmd3.Parameters["@entity_id"].Value = 0;
                cmd3.Parameters["@user_id"].Value = 0;
                cmd3.Parameters["@command_string"].Value = (System.Data.SqlTypes.SqlString)(theClientSecret.Length > 0 ? strCommand.Replace(theClientSecret, "****") : strCommand);
                cmd3.Parameters["@error_string"].Value = (System.Data.SqlTypes.SqlString)(theMessage);
                cmd3.Parameters["@feature"].Value = (System.Data.SqlTypes.SqlString)"D365";
                SqlDataAdapter1.InsertCommand = cmd3;
                SqlDataAdapter1.InsertCommand.Connection = connection;
                int recAffected = 0;
                if (SqlDataAdapter1.InsertCommand.Connection.State != ConnectionState.Open)
                {
                    SqlDataAdapter1.InsertCommand.Connection.Open();
                }

                recAffected += SqlDataAdapter1.InsertCommand.ExecuteNonQuery();
                SqlDataAdapter1.InsertCommand.Connection.Close();




                throw;
            }
        }

        /// <summary>
        /// Stages budget detail lines for the company with balance type 'D' as step
        /// IntegrateStepBudgetLoad, optionally limited to one budget code and one fiscal year.
        /// Errors are logged, the connection is closed and the error is rethrown, as in
        /// GetBalances.
        /// </summary>
        public void GetBudgets(string companyCode, System.Data.DataTable dtSegDef, System.Data.DataTable dDimSets, string year, DateTime last_run, int iRefresh, string strBook, System.Data.SqlClient.SqlConnection connection)
        {
            int startMonth = 1;
            if (iRefresh == 0)
            {
                startMonth = 1;
            }

            string strCommand = "";
            try
            {
                for (int iMonth = startMonth; iMonth <= startMonth; iMonth++)
                {
                    strCommand = theODataServerName + "/BAQSVC/GARVIZA_GLBudgetDtl/Data";
                    string theBaseURL = strCommand;

                    string strFilter = "";
                    // "$filter=" is added when a year or a book is given, and " and " joins them
                    // only when both are. For example, book "B1", year N and company "C" give
                    // $filter=GLBudgetDtl_BudgetCodeID eq 'B1' and GLBudgetDtl_FiscalYear eq N and
                    // GLBudgetDtl_Company eq 'C' and GLBudgetDtl_BalanceType eq 'D'.
                    if (year.Length > 0 || strBook.Length > 0)
                        strFilter += @"$filter=";
                    if (strBook.Length > 0)
                    {
                        strFilter += @"GLBudgetDtl_BudgetCodeID eq '" + strBook + "'";
                        if (year.Length > 0) { strFilter += " and "; };
                    }
                    if (year.Length > 0)
                        strFilter += @"GLBudgetDtl_FiscalYear eq " + year;
                    
                    strFilter += @" and GLBudgetDtl_Company eq '" + companyCode + "'";
                    strFilter += @" and GLBudgetDtl_BalanceType eq 'D'";

                    long count = 1; //cycle through this
                    for (int i = 0; i < count; i++)
                    {
                        // The select names the budget columns each page carries to the staging
                        // procedure, followed by the api-key and the filter.
                        strCommand = theBaseURL + "?$select=GLBudgetDtl_Company,GLBudgetDtl_FiscalYear,GLBudgetDtl_FiscalPeriod,GLBudgetDtl_BudgetCodeID,GLBudgetDtl_SegValue1,GLBudgetDtl_SegValue2,GLBudgetDtl_SegValue3,GLBudgetDtl_SegValue4,GLBudgetDtl_SegValue5,GLBudgetDtl_SegValue6,GLBudgetDtl_SegValue7,GLBudgetDtl_SegValue8,GLBudgetDtl_SegValue9,GLBudgetDtl_SegValue10,GLBudgetDtl_BudgetAmt&api-key=" + theClientSecret;
                        strCommand += "&" + strFilter;
                        ExecuteCommandLoop(strCommand, IntegrateStepBudgetLoad, 10000, connection);
                    }
                }
            }

            catch (Exception ex)
            {
                string theMessage = ex.Message;

                SqlDataAdapter SqlDataAdapter1 = new SqlDataAdapter();
                SqlCommand cmd3 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                cmd3.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                cmd3.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                cmd3.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd3.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                cmd3.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                cmd3.Parameters["@entity_id"].Value = 0;
                cmd3.Parameters["@user_id"].Value = 0;
                cmd3.Parameters["@command_string"].Value = (System.Data.SqlTypes.SqlString)(theClientSecret.Length > 0 ? strCommand.Replace(theClientSecret, "****") : strCommand);
                cmd3.Parameters["@error_string"].Value = (System.Data.SqlTypes.SqlString)(theMessage);
                cmd3.Parameters["@feature"].Value = (System.Data.SqlTypes.SqlString)"D365";
                SqlDataAdapter1.InsertCommand = cmd3;
                SqlDataAdapter1.InsertCommand.Connection = connection;
                int recAffected = 0;
                if (SqlDataAdapter1.InsertCommand.Connection.State != ConnectionState.Open)
                {
                    SqlDataAdapter1.InsertCommand.Connection.Open();
                }

                recAffected += SqlDataAdapter1.InsertCommand.ExecuteNonQuery();
                SqlDataAdapter1.InsertCommand.Connection.Close();




                throw;
            }
        }

        /// <summary>
        /// Runs a full import for one entity and link and returns a result code. Configure must
        /// have run first so that URLs and credentials are set. theRow supplies the default company
        /// item, and strYear is a comma-separated year list. Errors from the staging Get* methods
        /// propagate out of this method, while failures in the two posting procedures become
        /// IntegrationPostFailed. After the posting steps the connection is closed.
        /// </summary>
        public int Integrate(DataRow theRow, int iUser, int iEntity, int iLink, string strYear, int iRefresh, System.Data.SqlClient.SqlConnection connection)
        {
            int rtnCode = 0;
            iGarvizaEntity = iEntity;
            iGarvizaUser = iUser;
            // Split(',') keeps empty entries, so "A,,B" yields three years with an empty middle
            // one.
            string[] year = strYear.Split(',');

            // The company item comes from the options row's default_item column and must parse as
            // an int. It is passed on as @company_item and to GLTransactionPost2.
            int company = int.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());
            SqlDataAdapter SqlDataAdapter1 = new SqlDataAdapter();

            string strLookup = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand cmd1 = new SqlCommand(strLookup, connection);
            cmd1.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmd1.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd1.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            cmd1.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;
            cmd1.CommandText = strLookup;
            cmd1.CommandType = System.Data.CommandType.Text;
            cmd1.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd1.ExecuteNonQuery();

            rtnCode = (int)cmd1.Parameters["@return_val"].Value;
            //entity does not exist
            if (rtnCode == -1)
            {
                return IntegrationError;;
            }

            // Reads the company code, the integration tag and the last download time in one
            // statement. The time starts from gl_last_run, else last_run, else one day before now.
            // It is shifted by the whole-hour difference between server local time and UTC, then
            // moved back two minutes. For example, on a server at UTC+2 a gl_last_run of 12:00
            // local gives a difference of -2, so 10:00, and then 09:58.
            strLookup = @"select @gl_company_code=company_code,@integration_code=proc_integration_tag,@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate())))))) from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
                            + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            cmd1.CommandText = strLookup;
            // cmd1 keeps every parameter added to it, so the later statements run on it can use
            // @garviza_entity_id, @link_seq and @return_val without adding them again.
            cmd1.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmd1.Parameters["@link_seq"].Value = iLink;

            cmd1.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            cmd1.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;
            cmd1.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 10);
            cmd1.Parameters["@integration_code"].Direction = System.Data.ParameterDirection.Output;
            cmd1.Parameters.Add("@last_run_date", System.Data.SqlDbType.DateTime);
            cmd1.Parameters["@last_run_date"].Direction = System.Data.ParameterDirection.Output;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd1.ExecuteNonQuery();
            string company_code = cmd1.Parameters["@gl_company_code"].Value.ToString();
            // Trimming removes padding that would otherwise end up inside the quoted company
            // filters.
            company_code = company_code.Trim();
            // The tag becomes @integration_code for the staging procedure and @integration_id for
            // both posting procedures.
            string integrationCode = cmd1.Parameters["@integration_code"].Value.ToString();

            DateTime last_download = (DateTime)cmd1.Parameters["@last_run_date"].Value;
            last_download.AddMinutes(-1);

            // last_run is stamped with the current time before any data is fetched. On a refresh
            // of 0, gl_last_run is then copied from it, so the next incremental run starts from
            // here. Otherwise strLookup is unchanged and the last_run update simply runs a second
            // time.
            strLookup = "update entity_gl_link set last_run = GETDATE()";
            strLookup += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            cmd1.CommandText = strLookup;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd1.ExecuteNonQuery();
            if (iRefresh == 0)
            {
                strLookup = "update entity_gl_link set gl_last_run = last_run";
                strLookup += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            }
            cmd1.CommandText = strLookup;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd1.ExecuteNonQuery();

            // Setting -9995 decides below whether segment definitions are rewritten. An empty
            // result text counts as "0".
            strLookup = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";
            cmd1.CommandText = strLookup;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd1.ExecuteNonQuery();
            string new_segs = cmd1.Parameters["@return_val"].Value.ToString();
            if (new_segs.Length == 0)
            {
                new_segs = "0";
            }

            // Setting -9990 becomes @seglabels: the text "0" sends 0, and any other text sends 1.
            strLookup = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";
            cmd1.CommandText = strLookup;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd1.ExecuteNonQuery();
            string segLabels = cmd1.Parameters["@return_val"].Value.ToString();
            if (segLabels.Length == 0)
            {
                segLabels = "0";
            }
            // The natural-account segment id defaults to 1 when the query yields no text. It
            // becomes @nat_seg and may be replaced while segment definitions are rewritten.
            strLookup = "select @return_val= segment_id from segments where entity_id = @garviza_entity_id and natural_account= 1";
            cmd1.CommandText = strLookup;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd1.ExecuteNonQuery();
            string strNat = cmd1.Parameters["@return_val"].Value.ToString();
            if (strNat.Length == 0)
            {
                strNat = "1";
            }
            account_seg_id = int.Parse(strNat);

            // A new command replaces any integrateCommand left from an earlier call. Its @refresh
            // is the caller's iRefresh and its @integration_code is the tag read above. The
            // prepare step runs once here and again after the segment definitions have been
            // fetched.
            string strCommand = "p_rpt.gl_integration_KineticAPI";
            integrateCommand = new SqlCommand(strCommand, connection);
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
            integrateCommand.Parameters["@integration_code"].Value = integrationCode;

            integrateCommand.Parameters.Add("@refresh", System.Data.SqlDbType.SmallInt);
            integrateCommand.Parameters["@refresh"].Value = iRefresh;

            integrateCommand.Parameters.Add("@json", System.Data.SqlDbType.NVarChar, -1);
            integrateCommand.Parameters["@json"].Value = "";

            integrateCommand.Parameters.Add("@segSource", System.Data.SqlDbType.SmallInt);

            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            if (segLabels.CompareTo("0") == 0)
            {
                integrateCommand.Parameters["@seglabels"].Value = 0;
            }
            else
            {
                integrateCommand.Parameters["@seglabels"].Value = 1;
            }
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = company;
            integrateCommand.Parameters["@link"].Value = iLink;
            integrateCommand.Parameters["@segSource"].Value = -1;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            this.bUseMapping = false;
            // gl_mapping is filtered by gl_link_id equal to the link sequence and ordered by
            // dest_segment. Fill errors are caught and ignored, and bUseMapping turns on when any
            // row loads.
            SqlCommand command2 = new SqlCommand(strCommand, connection);
            command2.CommandText = "select  dest_segment,source_segment from gl_mapping where entity_id = @garviza_entity_id and gl_link_id = @link_seq order by dest_segment";
            SqlDataAdapter SqlDataAdapter2 = new SqlDataAdapter();
            command2.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command2.Parameters["@garviza_entity_id"].Value = iEntity;
            command2.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            command2.Parameters["@link_seq"].Value = iLink;
            SqlDataAdapter2.SelectCommand = command2;
            DataSet glSetting = new DataSet();
            // AddWithKey makes Fill add the columns together with their key information, not just
            // the rows.
            SqlDataAdapter2.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                SqlDataAdapter2.Fill(glSetting, "glmap");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                String theMessage = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                String theMessage = ex.Message;
            }
            catch (System.Exception ex)
            {
                String theMessage = ex.Message;
            }
            if (glSetting.Tables["glmap"].Rows.Count > 0)
            {
                this.bUseMapping = true;
            }

            //load with mapping applied
            System.Data.DataTable dtSegDef = GetSegmentDef(company_code, connection);
            // The prepare step runs a second time after the segment definitions have been fetched.
            // dtSegDef drives both the definition rewrite and the value loads for each segment
            // below.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            // Book filter rows (setting_type 0) are joined with commas, and a "*" row ends the
            // scan and replaces the text with "*". For example, rows "B1" and "B2" give "B1,B2";
            // rows "B1" and "*" give "*"; no rows give "", which later splits into one empty
            // filter meaning all books.
            strLookup = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            cmd1.CommandText = strLookup;
            SqlDataAdapter1.SelectCommand = cmd1;
            DataSet glSetting1 = new DataSet();
            SqlDataAdapter1.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                SqlDataAdapter1.Fill(glSetting1, IntegrationOptionsFilterBookField);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                String theMessage = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                String theMessage = ex.Message;
            }
            catch (System.Exception ex)
            {
                String theMessage = ex.Message;
            }
            System.Data.DataTable dtBook = glSetting1.Tables[IntegrationOptionsFilterBookField];
            string books_filter = "";
            foreach (DataRow dr in dtBook.Rows)
            {
                string this_book = dr["string_value"].ToString();
                if (this_book.CompareTo("*") == 0)
                {
                    books_filter = "*";
                    break;
                }
                if (books_filter.Length != 0)
                {
                    books_filter += ",";
                }
                books_filter += this_book;
            }

            //get periods filter
            strLookup = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";
            // Period rows (setting_type 2) are joined the same way, but "*" only stops the scan
            // and keeps what was joined so far. For example, rows "1", "2", "*" and "3" give
            // "1,2".
            cmd1.CommandText = strLookup;
            SqlDataAdapter1.SelectCommand = cmd1;
            DataSet glSetting2 = new DataSet();
            SqlDataAdapter1.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                SqlDataAdapter1.Fill(glSetting2, "periods_filter");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                String theMessage = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                String theMessage = ex.Message;
            }
            catch (System.Exception ex)
            {
                String theMessage = ex.Message;
            }
            System.Data.DataTable dtPeriods = glSetting2.Tables["periods_filter"];
            string periods_filter = "";
            foreach (DataRow dr in dtPeriods.Rows)
            {
                string this_period = dr["string_value"].ToString();
                if (this_period.CompareTo("*") == 0)
                {
                    break;
                }
                if (periods_filter.Length != 0)
                {
                    periods_filter += ",";
                }
                periods_filter += this_period;
            }
            //if this integration, begin setting up the segment information
            if (iLink == 0)
            {
                //only update the staging tables if (1)not first run (2) not accumulating segs
                if (new_segs.CompareTo("0") == 0)
                {
                    // Only link sequence 0 rewrites the segment setup, and only while setting
                    // -9995 reads "0". Every segment except segment 0 is first deactivated and
                    // cleared, so segments missing from dtSegDef stay inactive.
                    strLookup = "update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id and segment_id<>0";
                    cmd1.CommandText = strLookup;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    cmd1.ExecuteNonQuery();
                    // Each definition row updates its local segment (seg_num) with the label, the
                    // maximum length and the natural flag.
                    strLookup = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=@natural where entity_id=@garviza_entity_id and segment_id=@seg";
                    SqlCommand segDefs = new SqlCommand(strLookup, connection);

                    segDefs.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                    segDefs.Parameters.Add("@seg", System.Data.SqlDbType.Int);
                    segDefs.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 24);
                    segDefs.Parameters.Add("@len", System.Data.SqlDbType.Int);
                    segDefs.Parameters.Add("@natural", System.Data.SqlDbType.SmallInt);
                    String strMapInsert = "insert into p_rpt.gl_segdef_map values (@garviza_entity_id,@source,@dest,@user)";
                    // mapDefs is created with the update text, but its CommandText is set to the
                    // gl_segdef_map insert before each execution. It records one
                    // source-to-destination pair per definition row for this user.
                    SqlCommand mapDefs = new SqlCommand(strLookup, connection);
                    mapDefs.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                    mapDefs.Parameters.Add("@source", System.Data.SqlDbType.Int);
                    mapDefs.Parameters.Add("@dest", System.Data.SqlDbType.Int);
                    mapDefs.Parameters.Add("@user", System.Data.SqlDbType.Int);
                    int iSegCount = 0;
                    int nat = 0;
                    foreach (System.Data.DataRow dr in dtSegDef.Rows)
                    {
                        // Both values parse cleanly because GetSegmentDef stores them in Int32
                        // columns; the cast of info below relies on the same column type.
                        int ss = int.Parse(dr["source_seg"].ToString());
                        int ds = int.Parse(dr["seg_num"].ToString());
                        nat = 0;
                        // Source segment 1 is flagged as the natural account and its seg_num
                        // becomes account_seg_id. If several rows carry source_seg 1, the last one
                        // wins.
                        if (ss == 1)
                        {
                            nat = 1;
                            this.account_seg_id = ds;
                        }
                        segDefs.CommandText = strLookup;
                        segDefs.Parameters["@garviza_entity_id"].Value = iEntity;
                        segDefs.Parameters["@seg"].Value = ds;
                        segDefs.Parameters["@name"].Value = dr["item"].ToString();
                        segDefs.Parameters["@len"].Value = (int)dr["info"];
                        segDefs.Parameters["@natural"].Value = nat;
                        if (connection.State == ConnectionState.Closed)
                        {
                            connection.Open();
                        }
                        segDefs.ExecuteNonQuery();

                        mapDefs.CommandText = strMapInsert;
                        mapDefs.Parameters["@garviza_entity_id"].Value = iEntity;
                        mapDefs.Parameters["@source"].Value = ss;
                        mapDefs.Parameters["@dest"].Value = ds;
                        mapDefs.Parameters["@user"].Value = iUser;
                        if (connection.State == ConnectionState.Closed)
                        {
                            connection.Open();
                        }
                        mapDefs.ExecuteNonQuery();


                        iSegCount++;
                    }
                    //indicate this support has been utilized
                    segDefs.CommandText = strLookup = "delete settings where entity_id = @garviza_entity_id and setting = -9995";
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    segDefs.ExecuteNonQuery();
                    segDefs.CommandText = strLookup = "insert into settings values(@garviza_entity_id,-9995,1,1,'')";
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    segDefs.ExecuteNonQuery();
                }
                //if natural segment has changed, reset the account types table.
                strLookup = "select @return_val= COUNT(*) from segment0" + account_seg_id.ToString() + " where entity_id = @garviza_entity_id";
                // The table name is built from the number, so account_seg_id 3 reads segment03 and
                // 12 reads segment012. When that table has no rows for the entity, account types
                // with type_id 0 or above are deleted before they are reloaded.
                cmd1.CommandText = strLookup;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                cmd1.ExecuteNonQuery();
                if ((int)cmd1.Parameters["@return_val"].Value == 0)
                {
                    strLookup = "delete account_types where entity_id = @garviza_entity_id and type_id>= 0";
                    cmd1.CommandText = strLookup;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    cmd1.ExecuteNonQuery();
                }

                // GetAccountTypes stages the categories. The IntegrateStepAccountTypes step that
                // follows runs with @json still holding the final "[]" page, because only
                // theReturnedJson is cleared.
                GetAccountTypes(company_code, connection);

                theReturnedJson = "";
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                integrateCommand.ExecuteNonQuery();
            }
            else
            {
                // Other links reload the account categories but skip the segment setup and the
                // IntegrateStepAccountTypes step.
                GetAccountTypes(company_code, connection);
            }

            //if segments are needed, call
            string segCommand = "";
            // Each segment's values are loaded under its destination number. With mapping on, the
            // first gl_mapping row whose source_segment plus 1 equals the row's source_seg
            // supplies dest_segment instead. For example, a mapping row (dest 4, source 1) sends
            // source segment 2 to destination 4. Without a match, the row's own seg_num stays.
            int sourceSegNum = -1;
            int destSegNum = -1;
            foreach (System.Data.DataRow segRef in dtSegDef.Rows)
            {
                destSegNum = int.Parse(segRef["seg_num"].ToString());
                sourceSegNum = int.Parse(segRef["source_seg"].ToString());

                if (this.bUseMapping)
                {
                    foreach (System.Data.DataRow dr in glSetting.Tables["glmap"].Rows)
                    {
                        // dr[0] and dr[1] are dest_segment and source_segment, by their position
                        // in the select.
                        if (int.Parse(dr[1].ToString()) + 1 == sourceSegNum)
                        {
                            destSegNum = int.Parse(dr[0].ToString());
                            break;
                        }
                    }
                }
                LoadSegment(company_code, segCommand, sourceSegNum, destSegNum, last_download, iRefresh, connection);
            }

            // LoadSegment left @segSource at the last segment it loaded, so it is reset to -1. The
            // Segments step then runs with the current natural segment, year list and company
            // item.
            integrateCommand.Parameters["@segSource"].Value = -1;
            strCommand = "p_rpt.gl_integration_KineticAPI";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSegments;
            if (segLabels.CompareTo("0") == 0)
            {
                integrateCommand.Parameters["@seglabels"].Value = 0;
            }
            else
            {
                integrateCommand.Parameters["@seglabels"].Value = 1;
            }
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = company;
            integrateCommand.Parameters["@link"].Value = iLink;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();



            //load calendar
            GetCalendar(company_code, connection);





            
            // @json is cleared before the Calendar step, so the procedure receives an empty string
            // instead of the "[]" left by the last calendar page.
            theReturnedJson = ("");
            integrateCommand.Parameters["@json"].Value = "";
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCalendar;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            //load books
            System.Data.DataTable dtBooks = GetBooks(company_code);
            // Each book and budget code from GetBooks becomes a row of p_rpt.gl_books_staging for
            // this entity and user, inserted by column position. The Books step runs after that.
            strCommand = "insert into p_rpt.gl_books_staging values (@garviza_entity_id,@name,@label,@user)";
            SqlCommand bookDefs = new SqlCommand(strCommand, connection);
            bookDefs.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            bookDefs.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 24);
            bookDefs.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 80);
            bookDefs.Parameters.Add("@user", System.Data.SqlDbType.Int);
            foreach (System.Data.DataRow book in dtBooks.Rows)
            {
                bookDefs.CommandText = strCommand;
                bookDefs.Parameters["@garviza_entity_id"].Value = iEntity;
                bookDefs.Parameters["@name"].Value = book["item"].ToString();
                bookDefs.Parameters["@label"].Value = book["info"].ToString();
                bookDefs.Parameters["@user"].Value = iUser;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                bookDefs.ExecuteNonQuery();
            }
            theReturnedJson = "";
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBooks;
            integrateCommand.Parameters["@json"].Value = "";
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();

            //load curencies
            System.Data.DataTable dtCur = GetCurrencies(company_code, last_download, iRefresh);
            // curDefs is created with the book insert text, but its CommandText is replaced by the
            // currency insert before the loop runs.
            SqlCommand curDefs = new SqlCommand(strCommand, connection);
            curDefs.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            curDefs.Parameters.Add("@user", System.Data.SqlDbType.Int);
            curDefs.Parameters.Add("@code", System.Data.SqlDbType.NVarChar, 10);
            curDefs.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 80);
            curDefs.Parameters.Add("@symbol", System.Data.SqlDbType.NVarChar, 2);
            curDefs.Parameters.Add("@currency_unit", System.Data.SqlDbType.Int);
            curDefs.Parameters.Add("@defcur", System.Data.SqlDbType.SmallInt);

            // @currency_unit comes from the decimal places text, and is 0 when that text is empty.
            // @defcur is 1 only when the base column's text is "1". For example, a row with
            // amountDecimalPlaces "2" and base 1 is inserted with currency unit 2 and default flag
            // 1.
            int iCurUnit = 2;
            curDefs.CommandText = strCommand = "insert into p_rpt.gl_currency_staging values(@garviza_entity_id,@code,@label,@symbol,@currency_unit,@defcur,@user)";
            foreach (System.Data.DataRow book in dtCur.Rows)
            {
                curDefs.Parameters["@user"].Value = iUser;
                curDefs.Parameters["@garviza_entity_id"].Value = iEntity;
                curDefs.Parameters["@code"].Value = book["code"].ToString();
                curDefs.Parameters["@label"].Value = book["displayName"].ToString();
                curDefs.Parameters["@symbol"].Value = book["symbol"].ToString();
                string decimalPlaces = book["amountDecimalPlaces"].ToString();
                if (decimalPlaces.Length == 0)
                {
                    iCurUnit = 0;
                }
                else
                {
                    iCurUnit = int.Parse(decimalPlaces);
                }
                curDefs.Parameters["@currency_unit"].Value = iCurUnit;
                if (book["base"].ToString().CompareTo("1") == 0)
                {
                    curDefs.Parameters["@defcur"].Value = 1;
                }
                else
                {
                    curDefs.Parameters["@defcur"].Value = 0;
                }
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                curDefs.ExecuteNonQuery();
            }
            // The Currency and TransactionDetailFields steps run back to back, with @json still
            // empty from the Books step.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCurrency;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();
            //load TDTL fields

            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            integrateCommand.ExecuteNonQuery();


            //--now get default segment values
            //pull back defaults and table names
            strLookup = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";
            // Segment defaults and book codes are read into glSetting3 under the table names
            // seg_defaults and books. Fill errors are caught and ignored, which leaves whatever
            // was read before the failure.
            SqlCommand command4 = new SqlCommand(strLookup, connection);
            command4.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command4.Parameters["@garviza_entity_id"].Value = iEntity;
            SqlDataAdapter1.SelectCommand = command4;
            DataSet glSetting3 = new DataSet();
            SqlDataAdapter1.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                SqlDataAdapter1.Fill(glSetting3, "seg_defaults");
                SqlDataAdapter1.SelectCommand.CommandText = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                SqlDataAdapter1.Fill(glSetting3, "books");

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                String theMessage = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                String theMessage = ex.Message;
            }
            catch (System.Exception ex)
            {
                String theMessage = ex.Message;
            }


            // bClosing ends up true, so transactions and balances are loaded for every year.
            Boolean bClosing = false;

            bClosing = true;
            // An empty books_filter splits into one empty string, and each "*" becomes "" below;
            // both mean no book restriction. "B1,B2" runs each loader once per book.
            string[] arrFilters = books_filter.Split(',');

            // iRefresh is forced to 1 for the rest of the run, including @refresh and
            // GLTransactionPost2. As a result, GetTransactions filters by fiscal year and the
            // bClosing reset below is not reached.
            iRefresh = 1;
            integrateCommand.Parameters["@refresh"].Value = iRefresh;
            // bFirstOfYear is declared outside the year loop and is only ever turned off, so
            // unposted lines are fetched once per run, with the first year and the first book
            // filter.
            bool bFirstOfYear = true;
            // For each year the order is: for each book filter, posted transactions, the one-time
            // unposted pass and balances; then budgets for each filter; then the Data step. For
            // example, years "A,B" and filters "B1,B2" give, for A: transactions B1, unposted B1,
            // balances B1, transactions B2, balances B2, budgets B1 and B2, Data A. Year B repeats
            // this without the unposted pass.
            foreach (string theYear in year)
            {
                if (bClosing)
                {
                    foreach (string filter in arrFilters)
                    {
                        string strFilter = filter;
                        if (strFilter.CompareTo("*") == 0)
                        {
                            strFilter = "";
                        }
                        GetTransactions(company_code, dtSegDef, theYear, last_download, iRefresh, false, strFilter,connection );

                        if (bFirstOfYear)
                        {
                            GetUnpostedTransactions(company_code, dtSegDef, theYear, last_download, iRefresh, false, strFilter, connection);
                            bFirstOfYear = false;
                        }

                        GetBalances(company_code, dtSegDef, theYear, last_download, iRefresh, false, strFilter, connection);
                        if (iRefresh == 0)
                        { bClosing = false; }
                    }
                }

                foreach (string filter in arrFilters)
                {
                    string strFilter = filter;
                    if (strFilter.CompareTo("*") == 0)
                    {
                        strFilter = "";
                    }
                    GetBudgets(company_code, dtSegDef, null,  theYear, last_download, iRefresh, strFilter, connection);
                }
                // @year switches from the full list to the current single year before the Data
                // step, and keeps the last year after the loop.
                integrateCommand.Parameters["@year"].Value = theYear;
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepData;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                integrateCommand.ExecuteNonQuery();
            }

            //run raw post
            rtnCode = IntegrationPostFailed;
            // RawPost runs with clear_posted 1, reverse_sign 0 and a batch name of "int_" plus the
            // current short date in the thread's culture. rtnCode is preset to
            // IntegrationPostFailed, so a caught exception yields that code. A return value of 0
            // or -2 maps to IntegrationOK, and anything else to IntegrationPostFailed.
            strLookup = "p_base.RawPost";
            SqlCommand theCmd = new SqlCommand(strLookup, connection);
            try
            {
                theCmd.CommandText = strLookup;
                theCmd.CommandType = CommandType.StoredProcedure;
                theCmd.CommandTimeout = 0;
                theCmd.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                theCmd.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                theCmd.Parameters.Add("@integration_id", System.Data.SqlDbType.NVarChar, 10);
                theCmd.Parameters.Add("@batch_name", System.Data.SqlDbType.NVarChar, 24);
                theCmd.Parameters.Add("@clear_posted", System.Data.SqlDbType.SmallInt);
                theCmd.Parameters.Add("@reverse_sign", System.Data.SqlDbType.SmallInt);
                theCmd.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
                theCmd.Parameters["@return_val"].Value = 0;
                theCmd.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;
                theCmd.Parameters["@entity_id"].Value = iEntity;
                theCmd.Parameters["@user_id"].Value = iUser;
                theCmd.Parameters["@integration_id"].Value = integrationCode;
                theCmd.Parameters["@batch_name"].Value = "int_" + DateTime.Now.ToShortDateString();
                theCmd.Parameters["@clear_posted"].Value = 1;
                theCmd.Parameters["@reverse_sign"].Value = 0;

                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                theCmd.ExecuteNonQuery();
                rtnCode = (int)theCmd.Parameters["@return_val"].Value;
                if (rtnCode == 0)
                {
                    rtnCode = IntegrationOK;
                }
                else if (rtnCode == -1)
                {
                    rtnCode = IntegrationPostFailed;
                }
                else if (rtnCode == -2)
                {
                    rtnCode = IntegrationOK;
                }
                else
                {
                    rtnCode = IntegrationPostFailed;
                }
                theCmd.Connection.Close();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string theMessage = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                string theMessage = ex.Message;
            }
            catch (System.Exception ex)
            {
                string theMessage = ex.Message;
            }
            finally
            {
                // The finally block closes the connection whether the call succeeded or not, so
                // GLTransactionPost2 below reopens it.
                connection.Close();
            }
            // The run stops here without calling the second procedure unless RawPost succeeded.
            if (rtnCode != IntegrationOK)
            {
                return rtnCode;
            }

            // A failed RawPost has ended the run above. Of GLTransactionPost2's result only 0, -1
            // and -2 are translated; any other value is returned as the procedure gave it.
            rtnCode = IntegrationPostFailed;
            strLookup = "p_base.GLTransactionPost2";
            SqlCommand theCmd2 = new SqlCommand(strLookup, connection);
            try
            {
                theCmd2.CommandText = strLookup;
                theCmd2.CommandType = CommandType.StoredProcedure;
                theCmd2.CommandTimeout = 0;
                theCmd2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                theCmd2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                theCmd2.Parameters.Add("@integration_id", System.Data.SqlDbType.NVarChar, 10);
                // @company_item repeats the options-row company, and @refresh is 1 because
                // iRefresh was forced to 1 earlier.
                theCmd2.Parameters.Add("@company_item", System.Data.SqlDbType.Int);
                theCmd2.Parameters["@company_item"].Value= company;
                theCmd2.Parameters.Add("@refresh", System.Data.SqlDbType.Int);
                theCmd2.Parameters["@refresh"].Value = iRefresh;
                theCmd2.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
                theCmd2.Parameters["@return_val"].Value = 0;
                theCmd2.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;
                theCmd2.Parameters["@entity_id"].Value = iEntity;
                theCmd2.Parameters["@user_id"].Value = iUser;
                theCmd2.Parameters["@integration_id"].Value = integrationCode;

                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                theCmd2.ExecuteNonQuery();
                // If this call throws, rtnCode stays IntegrationPostFailed.
                rtnCode = (int)theCmd2.Parameters["@return_val"].Value;
                if (rtnCode == 0)
                {
                    rtnCode = IntegrationOK;
                }
                if (rtnCode == -1)
                {
                    rtnCode = IntegrationPostFailed;
                }
                if (rtnCode == -2)
                {
                    rtnCode = IntegrationOK;
                }
                theCmd2.Connection.Close();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string theMessage = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                string theMessage = ex.Message;
            }
            catch (System.Exception ex)
            {
                string theMessage = ex.Message;
            }
            finally
            {
                // The connection is closed here on every path, so the caller gets it back closed.
                connection.Close();
            }
            return rtnCode;
        }


        /// <summary>
        /// Loads the link's server addresses and credentials into the instance fields and returns
        /// true; it returns false only when the entity count reads -1. iLookupType 2 reads gl_link
        /// directly by gl_link_id = iLink. Any other value goes through the entity's link at
        /// sequence iLink and requires the entity to be linked and the integration installed.
        /// </summary>
        public bool Configure(int iEntity, int iLink, int iLookupType, System.Data.SqlClient.SqlConnection connection)
        {
            SqlDataAdapter SqlDataAdapter1 = new SqlDataAdapter();
            string strLookup = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand cmd1 = new SqlCommand(strLookup, connection);
            cmd1.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmd1.Parameters["@garviza_entity_id"].Value = iEntity;
            cmd1.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            cmd1.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;
            cmd1.CommandText = strLookup;
            cmd1.CommandType = System.Data.CommandType.Text;
            cmd1.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd1.ExecuteNonQuery();
            if ((int)cmd1.Parameters["@return_val"].Value == -1)
            {
                return false;
            }
            if (iLookupType != 2)
            {
                strLookup = @"select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
                                + "where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            }
            else
            {

                strLookup = @"select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from gl_link g where g.integration_installed = 1 and g.gl_link_id= @link_seq";
            }
            cmd1.CommandText = strLookup;
            // The NVarChar(-1) outputs take credential text of any length, and the server fields
            // hold up to 250 characters.
            cmd1.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmd1.Parameters["@link_seq"].Value = iLink;

            cmd1.Parameters.Add("@gl_odata_server", System.Data.SqlDbType.NVarChar, 250);
            cmd1.Parameters["@gl_odata_server"].Direction = System.Data.ParameterDirection.Output;
            cmd1.Parameters.Add("@gl_api_server", System.Data.SqlDbType.NVarChar, 250);
            cmd1.Parameters["@gl_api_server"].Direction = System.Data.ParameterDirection.Output;
            cmd1.Parameters.Add("@gl_uid", System.Data.SqlDbType.NVarChar, -1);
            cmd1.Parameters["@gl_uid"].Direction = System.Data.ParameterDirection.Output;
            cmd1.Parameters.Add("@gl_key", System.Data.SqlDbType.NVarChar, -1);
            cmd1.Parameters["@gl_key"].Direction = System.Data.ParameterDirection.Output;

            cmd1.Parameters.Add("@gl_api_client_id", System.Data.SqlDbType.NVarChar, -1);
            cmd1.Parameters["@gl_api_client_id"].Direction = System.Data.ParameterDirection.Output;
            cmd1.Parameters.Add("@gl_api_client_secret", System.Data.SqlDbType.NVarChar, -1);
            cmd1.Parameters["@gl_api_client_secret"].Direction = System.Data.ParameterDirection.Output;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            cmd1.ExecuteNonQuery();
            // The OData server value loses one trailing backslash and gains a trailing "/" when it
            // has none, so "srv\" and "srv" both become "srv/". The value must be non-empty,
            // because Substring at Length - 1 throws on an empty string.
            string strServer = cmd1.Parameters["@gl_odata_server"].Value.ToString();
            if (strServer.Substring(strServer.Length - 1, 1).CompareTo("\\") == 0)
            {
                strServer = strServer.Substring(0, strServer.Length - 1);
            }
            if (strServer.Substring(strServer.Length - 1, 1).CompareTo("/") != 0)
            {
                strServer += "/";
            }
            // The API server value only loses a trailing backslash; no "/" is added.
            string strAPIServer = cmd1.Parameters["@gl_api_server"].Value.ToString();
            if (strAPIServer.Substring(strAPIServer.Length - 1, 1).CompareTo("\\") == 0)
            {
                strAPIServer = strAPIServer.Substring(0, strAPIServer.Length - 1);
            }
            string strUid = cmd1.Parameters["@gl_uid"].Value.ToString();
            string strKey = cmd1.Parameters["@gl_key"].Value.ToString();

            // The client ID is used as stored. The user id, key and client secret are each passed
            // to NativeMethods.UnMask with a builder of capacity 5000, and the fields keep the
            // builder's text afterwards.
            string strClientId = cmd1.Parameters["@gl_api_client_id"].Value.ToString();
            string strClientSecret = cmd1.Parameters["@gl_api_client_secret"].Value.ToString();

            StringBuilder strUnMaskedUID = new StringBuilder("", 5000);
            NativeMethods.UnMask(strUid, strUnMaskedUID, 5000);
            StringBuilder strUnMaskedKey = new StringBuilder("", 5000);
            NativeMethods.UnMask(strKey, strUnMaskedKey, 5000);

            StringBuilder strUnMaskedClientSecret = new StringBuilder("", 5000);
            NativeMethods.UnMask(strClientSecret, strUnMaskedClientSecret, 5000);
            theClientID = strClientId;
            theClientSecret = strUnMaskedClientSecret.ToString();


            // The client ID goes after the server's trailing "/", giving for example "srv/c1". The
            // URL builders add their paths after that.
            theODataServerName = strServer + theClientID;
            theAPIServerName = strAPIServer;
            theUserName = strUnMaskedUID.ToString();
            theAccessKey = strUnMaskedKey.ToString();



            return true;
        }

        public string PrepareResult(string theString)
        {
            
            string rtnString = theString.Replace(@"/$entity"",", @"/$entity"", val{");
            if (rtnString.CompareTo(theString) != 0)
            {
                int last_pos =  rtnString.IndexOf(@", val{");
                if ( last_pos >= 0)
                {
                    // last_pos + 5 skips the five characters ", val" and keeps the "{" that
                    // follows them.
                    rtnString = rtnString.Substring(last_pos + 5);
                }
                rtnString = rtnString.Replace(@"}}",@"}");
            }
            return rtnString;

        }
        /// <summary>
        /// Obtains a bearer token with a password grant. It posts a form body with the user name,
        /// key, client ID and client secret to theAPIServerName, reads access_token from the JSON
        /// reply, and returns a new GET request that carries the token as its authorization header.
        /// </summary>
        private RestRequest GetRequestAuthClient()
        {

            // Setting SecurityProtocol changes the process-wide default for every later
            // connection, not just this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new RestClient(theAPIServerName);
            var request = new RestRequest(Method.POST);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/x-www-form-urlencoded");

            request.AddParameter("application/x-www-form-urlencoded", "grant_type=password&scope=api&username=" + theUserName + "&password=" + theAccessKey + "&client_id=" + theClientID + "&client_secret=" + theClientSecret, ParameterType.RequestBody);
            dynamic results = JObject.Parse(client.Execute(request).Content);
            string access_token = results.access_token;
            request = new RestRequest(Method.GET);
            request.AddHeader("authorization", "Bearer " + access_token);
            request.AddHeader("cache-control", "no-cache");
            
            return request;

        }
        /// <summary>
        /// Builds the GET request that every OData call here uses: a Basic Authorization header
        /// holding the base64 of "user:key" encoded as ISO-8859-1. For example, user "u" and key
        /// "k" give "u:k", which encodes to "dTpr". Characters outside Latin-1 become "?" before
        /// encoding.
        /// </summary>
        private RestRequest GetRequestAuthBasic()
        {

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var request = new RestRequest(Method.GET);
            string encoded = System.Convert.ToBase64String(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(theUserName + ":" + theAccessKey));
            request.AddHeader("Authorization", "Basic " + encoded);
            return request;

        }


    }
}
