/*
 * Pulls general-ledger data from an OData service through RestSharp and passes it, as raw JSON
 * text, to the SQL Server procedure p_rpt.gl_integration_Acumatica one step at a time. Configure
 * must run first: it reads the service URLs and credentials for an entity link into fields that
 * every REST call depends on, and each request fetches a new bearer token through
 * GetRequestAuthClient. Integrate then runs the whole job on one SqlConnection, builds the shared
 * integrateCommand, and between calls changes mainly @integrate_step and @json for segments,
 * calendar, books, currencies, transactions, balances and budgets. Several Get methods leave their
 * last reply array in theReturnedJson, which Integrate reads right after calling them, so call
 * order matters. After each year's data step it runs two posting procedures and folds their return
 * codes into one result.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Net;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;
using RestSharp;
using RestSharp.Authenticators;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorraTra
{
    public class AcumaticaConnector
    {
        /// <summary>
        /// Column and table names for integration options; Integrate reads the company item from
        /// the options row through IntegrationOptionsCompanyItemField and uses
        /// IntegrationOptionsFilterBookField as the DataSet table name for the book filter.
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
        /// Result codes Integrate returns: 0 on success and negative values on failure; an unmapped
        /// code from GLTransactionPost can also pass through as it stands.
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
        /// <summary>
        /// Page size for $top in the paged loops; their page-count arithmetic repeats 20000 as a
        /// literal, so both must change together or pages overlap or get skipped.
        /// </summary>
        private const int iThrottleLimit = 20000;

        /// <summary>
        /// Shared procedure command. Integrate or GetSegmentDef(int,int,...) creates it, and
        /// GetAccounts, GetD365DimValues, GetBalances, GetTransactions and GetBudgets use it
        /// without a null check, so one of the two must run first.
        /// </summary>
        private SqlCommand integrateCommand;
        private bool bUseMapping;

        /// <summary>
        /// Base OData URL; after Configure it always ends in "/", and the REST methods append
        /// entity names straight to it.
        /// </summary>
        private string theODataServerName="";
        /// <summary>
        /// Token endpoint used by GetRequestAuthClient; Configure removes only a trailing backslash
        /// from it.
        /// </summary>
        private string theAPIServerName="";
        /// <summary>
        /// Credentials set by Configure; user name, access key and client secret hold the text that
        /// NativeMethods.UnMask returned.
        /// </summary>
        private string theUserName="";
        private string theAccessKey="";
        private string theClientID="";
        private string theClientSecret = "";
        /// <summary>
        /// Account codes from the GL setup, filled by GetEarningsAccounts with trailing spaces
        /// removed.
        /// </summary>
        private string theRetainedEarningsAccount = "";
        private string theYTDIncomeAccount = "";
        /// <summary>
        /// Numeric ids that Integrate matches to those codes; they stay -1 when no lookup row
        /// matches, and GetBalances and the map rows use them as they are.
        /// </summary>
        private int theRetainedEarningsAcctID = -1;
        private int theYTDIncomeAcctID = -1;
        private string theReturnedJson = "";
        private int account_seg_id = -1;
	    /// <summary>
	    /// Entity and user of the current run, set at the top of Integrate and used by the staging
	    /// queries in GetAccounts and GetD365DimValues; they stay -1 until Integrate runs.
	    /// </summary>
	    private int iGarvizaEntity = -1;
	    private int iGarvizaUser = -1;

        public AcumaticaConnector()
        {
        }

        /// <summary>
        /// Returns one row per company: item is AcctCD and info is AcctName, or LegalName when
        /// AcctName is empty. Only the first reply is read; there is no paging.
        /// </summary>
        public DataTable GetCompanies() {
            DataTable dtReturn=new DataTable();
            dtReturn.TableName = "gl_items_list";
            DataColumn dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "item";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "info";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);

            var client = new RestClient(theODataServerName + "/company/?$select=AcctCD,AcctName,LegalName");

            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            // The reply is an object whose "value" array holds the records; taking "value" as text
            // and deserializing it again gives the JArray the loop casts. A reply without "value"
            // makes the indexer return null, and ToString then throws.
            var stringResponse = JsonConvert.DeserializeObject(Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString());
            foreach (JObject value in (JArray)stringResponse)
            {
                JsonSerializer serializer = new JsonSerializer();
                ACCompany stu =
                    JsonConvert.DeserializeObject<ACCompany>(value.ToString());

                DataRow drNew = dtReturn.NewRow();
                drNew["item"] = stu.AcctCD;
                // An empty AcctName falls back to LegalName, so info always carries some name when
                // one is set.
                if(stu.AcctName.Length==0)
                    drNew["info"] = stu.LegalName;
                else
                    drNew["info"] = stu.AcctName;
                dtReturn.Rows.Add(drNew);
            } // foreach

            return dtReturn;
        }
        /// <summary>
        /// Reads one company by key; the code goes in quotes as OData key syntax, and each property
        /// is read from the parsed object, so a missing property throws when ToString runs on null.
        /// </summary>
        public ACCompany GetCompany(string d365Company)
        {
            ACCompany stu =
                new ACCompany();

            var client = new RestClient(theODataServerName + "/company('" + d365Company + "')/?$select=AcctCD,AcctName,LegalName,BaseCuryID");

            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            JObject c =
                (JObject)JsonConvert.DeserializeObject(stringContent);

            stu.AcctCD = c["AcctCD"].ToString();
            stu.AcctName = c["AcctName"].ToString();
            stu.LegalName = c["LegalName"].ToString();
            stu.BaseCuryID = c["BaseCuryID"].ToString();

            return stu;
        }
        /// <summary>
        /// Returns the master financial periods as string columns; companyCode is not part of the
        /// URL. It also leaves the raw "value" array in theReturnedJson, and Integrate depends on
        /// that for the calendar load step.
        /// </summary>
        public DataTable GetCalendar(string companyCode)
        {
            DataTable dtReturn=new DataTable();
            DataColumn dcInfo;
            dtReturn.TableName = "gl_items_list";
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "FinYear";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "PeriodNbr";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "Descr";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "StartDate";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "FinDate";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);

            // The URL has no company key, so every company reads the same master calendar.
            var client = new RestClient(theODataServerName + "PX_Objects_GL_FinPeriods_MasterFinPeriod/?$select=FinYear,PeriodNbr,Descr,StartDate,FinDate");

            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            var stringResponse = Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString();
            // Integrate does not use the returned table, only this stored text, so this assignment
            // must stay before the method returns.
            theReturnedJson = stringResponse;
            
           JArray jsonResponse = (JArray)JsonConvert.DeserializeObject(stringResponse.ToString());
            foreach (JObject value in jsonResponse)
            {
                JsonSerializer serializer = new JsonSerializer();
                ACAccountingPeriods stu =
                    JsonConvert.DeserializeObject<ACAccountingPeriods>(value.ToString());

                DataRow drNew = dtReturn.NewRow();
                drNew["FinYear"] = stu.FinYear;
                drNew["PeriodNbr"]=stu.PeriodNbr;
                drNew["Descr"]=stu.Descr;
                // DateTime values go into string columns, so the DataRow stores them converted to
                // text.
                drNew["StartDate"]=stu.StartDate;
                drNew["FinDate"]=stu.FinDate;
                dtReturn.Rows.Add(drNew);
            } // foreach

            return dtReturn;
        }

        /// <summary>
        /// Finds the ERP company code for the entity's link through gl_d365companymap and then
        /// calls GetYears with it; GetBooks and GetSegmentDef(int,int,...) use the same lookup.
        /// </summary>
        public DataTable GetYears(int iEntity, int iLink, SqlConnection connection)
        {
            // The join keeps only linked entities with an installed integration and the given link
            // sequence, and map rows of type 0 with entity_id 0. With no match the output stays
            // DBNull, whose ToString gives an empty code.
            string strText = "select @gl_company_code=d.d365ID from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join "
                        + " gl_link g on l.gl_link_id = g.gl_link_id inner join p_rpt.gl_d365companymap d on d.d365ID=l.gl_entity_code "
                        + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq and d.map_type=0 and d.entity_id=0";
            SqlCommand cmdProcLookup = new SqlCommand(strText, connection);
            cmdProcLookup.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@garviza_entity_id"].Value = iEntity;
            cmdProcLookup.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@link_seq"].Value = iLink;
            cmdProcLookup.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            cmdProcLookup.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            cmdProcLookup.CommandText = strText;
            cmdProcLookup.CommandType = CommandType.Text;
            // A timeout of 0 lets the query run with no time limit; the same holds for every
            // command that sets it here.
            cmdProcLookup.CommandTimeout = 0;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();

            string d365Company = cmdProcLookup.Parameters["@gl_company_code"].Value.ToString();

            return GetYears(d365Company);

        }
        /// <summary>
        /// Lists fiscal years with item and info both set to Year; the company argument is not part
        /// of the request.
        /// </summary>
        public DataTable GetYears(string d365Company)
        {
            DataTable dtReturn=new DataTable();
            dtReturn.TableName = "gl_items_list";
            DataColumn dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "item";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "info";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);

            var client = new RestClient(theODataServerName + "PX_Objects_GL_FinPeriods_MasterFinYear/?$select=Year");
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            var stringResponse = JsonConvert.DeserializeObject(Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString());
            
           JArray jsonResponse = (JArray)stringResponse;
            foreach (JObject value in jsonResponse)
            {
                JsonSerializer serializer = new JsonSerializer();
                ACYears stu =
                    JsonConvert.DeserializeObject<ACYears>(value.ToString());

                DataRow drNew = dtReturn.NewRow();
                drNew["item"] = stu.Year;
                drNew["info"] = stu.Year;
                dtReturn.Rows.Add(drNew);
            } // foreach

            return dtReturn;
        }

        /// <summary>
        /// Returns currency rows with code, displayName, symbol and amountDecimalPlaces; the id
        /// column stays empty, and last_run and iRefresh do not change the request.
        /// </summary>
        public DataTable GetCurrencies(string companyCode, DateTime last_run, int iRefresh)
        {
            DataTable dtReturn=new DataTable();
            dtReturn.TableName = "currencies";
            DataColumn dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "id";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "code";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "displayName";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");   
            dcInfo.ColumnName = "symbol";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");    
            dcInfo.ColumnName = "amountDecimalPlaces";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);

            // The whole currency list comes back in one reply; Integrate stages every row.
            var client = new RestClient(theODataServerName + "Currency/?$select=CuryID,Description,CurySymbol,DecimalPlaces");

            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            var stringResponse = JsonConvert.DeserializeObject(Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString());
            
           JArray jsonResponse = (JArray)stringResponse;
            foreach (JObject value in jsonResponse)
            {
                JsonSerializer serializer = new JsonSerializer();
                ACCurrencies stu =
                    JsonConvert.DeserializeObject<ACCurrencies>(value.ToString());

                DataRow drNew = dtReturn.NewRow();
                drNew["code"] = stu.CuryID;
                drNew["displayName"]=stu.Description;
                drNew["symbol"]=stu.CurySymbol;
                drNew["amountDecimalPlaces"]=stu.DecimalPlaces;
                dtReturn.Rows.Add(drNew);
            } // foreach

            return dtReturn;
        }
        
        /// <summary>
        /// Builds integrateCommand on first use and runs the prepare step once, then resolves the
        /// company code and returns GetSegmentDef for it. The entity, user and segment fields go in
        /// as they stand, which is -1 until Integrate has set them, along with a fixed integration
        /// code and refresh 1.
        /// </summary>
        public DataTable GetSegmentDef(int iEntity, int iLink, SqlConnection connection)
        {
            // If integrateCommand already exists, the prepare step is skipped and its parameters
            // stay as the last caller left them.
            if (integrateCommand == null)
            {
                string strCommand = "p_rpt.gl_integration_Acumatica";
                integrateCommand = new SqlCommand(strCommand, connection);
                integrateCommand.CommandTimeout = 0;
                integrateCommand.CommandType = System.Data.CommandType.StoredProcedure;
                integrateCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                integrateCommand.Parameters.Add("@integrate_step", System.Data.SqlDbType.SmallInt);
                integrateCommand.Parameters.Add("@seglabels", System.Data.SqlDbType.SmallInt);
                integrateCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                integrateCommand.Parameters.Add("@nat_seg", System.Data.SqlDbType.Int);
                integrateCommand.Parameters.Add("@year", System.Data.SqlDbType.NVarChar, 6);
                integrateCommand.Parameters.Add("@company_item", System.Data.SqlDbType.Int);
                integrateCommand.Parameters.Add("@link", System.Data.SqlDbType.Int);
                integrateCommand.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 10);
                integrateCommand.Parameters["@integration_code"].Value = "~ACMT~";
                integrateCommand.Parameters.Add("@refresh", System.Data.SqlDbType.SmallInt);
                integrateCommand.Parameters["@refresh"].Value = 1;
                // Size -1 maps to nvarchar(max), so a whole reply array fits in one parameter.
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
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();
           }

            // Same company lookup as GetYears(int,...), run every time whether or not the command
            // was just built.
            string strText = "select @gl_company_code=d.d365ID from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join "
                        + " gl_link g on l.gl_link_id = g.gl_link_id inner join p_rpt.gl_d365companymap d on d.d365ID=l.gl_entity_code "
                        + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq and d.map_type=0 and d.entity_id=0";
            SqlCommand cmdProcLookup = new SqlCommand(strText, connection);
            cmdProcLookup.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@garviza_entity_id"].Value = iEntity;
            cmdProcLookup.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@link_seq"].Value = iLink;
            cmdProcLookup.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            cmdProcLookup.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            cmdProcLookup.CommandText = strText;
            cmdProcLookup.CommandType = CommandType.Text;
            cmdProcLookup.CommandTimeout = 0;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();

            string d365Company = cmdProcLookup.Parameters["@gl_company_code"].Value.ToString();

            return GetSegmentDef(d365Company, connection);
       }

        /// <summary>
        /// Reads the GL setup for the retained-earnings and YTD net income account codes. The URL
        /// swaps "ODatav4" for "OData" in the base, so this call reaches a different path on the
        /// same host. Each row in "value" overwrites both fields, so the last row wins, and an
        /// empty array leaves them unchanged. Integrate calls this before it looks up the matching
        /// account ids.
        /// </summary>
        public void GetEarningsAccounts()
        {
            var client = new RestClient(theODataServerName.Replace("ODatav4","OData")+"MSXGLSetup");
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            var stringResponse = JsonConvert.DeserializeObject(Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString());
 
            JArray jsonResponse = (JArray)stringResponse;
            foreach (JObject value in jsonResponse)
            {
                JsonSerializer serializer = new JsonSerializer();
                GLSetup stu =
                    Newtonsoft.Json.JsonConvert.DeserializeObject<GLSetup>(value.ToString(),new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
                theRetainedEarningsAccount = stu.RetainedEarningsAccount;
                theYTDIncomeAccount = stu.YTDNetIncomeAccount;
                // Trimming matters because Integrate compares these codes with lookup codes
                // ignoring case but not padding, so "1000  " would not match "1000".
                theRetainedEarningsAccount = theRetainedEarningsAccount.TrimEnd();
                theYTDIncomeAccount = theYTDIncomeAccount.TrimEnd();
            } // foreach
        }
        /// <summary>
        /// Describes the segment layout: one row per dimension (Branch, Account, SubAccount), then
        /// one row per SubAccount segment. source_seg marks the kind: -2 for the SubAccount
        /// dimension, -1 for other dimensions, and the SegmentID for segment rows; info holds the
        /// length. Integrate turns source_seg into a load step and uses item as the segment label.
        /// </summary>
        public DataTable GetSegmentDef(string d365Company, SqlConnection connection)
        {
            DataTable dtReturn=new DataTable();
            dtReturn.TableName = "gl_items_list";
            DataColumn dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "item";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "item_source";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.Int32");
            dcInfo.ColumnName = "info";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.Int32");
            dcInfo.ColumnName = "source_seg";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");   
            dcInfo.ColumnName = "d365Company";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);

            // Rows keep the reply order; Integrate later finds the Branch and Account rows by
            // item_source, not by position.
            var client = new RestClient(theODataServerName + "Dimension/?$filter=DimensionID eq 'SubAccount' or DimensionID eq 'Account' or DimensionID eq 'Branch'");

            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            var stringResponse = JsonConvert.DeserializeObject(Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString());
            JArray jsonResponse = (JArray)stringResponse;
            DataRow drNew;
            int iSeg = 0;
            foreach (JObject value in jsonResponse)
            {
                iSeg++;
                JsonSerializer serializer = new JsonSerializer();
                ACDimensions stu =
                    JsonConvert.DeserializeObject<ACDimensions>(value.ToString(),new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore});
                drNew = dtReturn.NewRow();
                drNew["item"] = stu.Descr;
                drNew["item_source"] = stu.DimensionID;
                drNew["info"] = stu.Length;
                // The comparison ignores case, so "SubAccount" and "subaccount" both get -2.
                if(String.Compare(stu.DimensionID,"SubAccount",true)==0)
                    drNew["source_seg"] = -2;
                else
                    drNew["source_seg"] = -1;
                drNew["d365Company"] = d365Company;
                dtReturn.Rows.Add(drNew);
            } // foreach

            // Second request: the separate segments that make up a subaccount, each with its own
            // SegmentID and length.
            client = new RestClient(theODataServerName + "Segment/?$filter=DimensionID eq 'SubAccount'");

            request = GetRequestAuthBasic();
            response = client.Execute(request);
            stringContent = response.Content.ToString();
            stringResponse = JsonConvert.DeserializeObject(Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString());

            jsonResponse = (JArray)stringResponse;
            foreach (JObject value in jsonResponse)
            {
                iSeg++;
                JsonSerializer serializer = new JsonSerializer();
                ACSegmentKey stu =
                    JsonConvert.DeserializeObject<ACSegmentKey>(value.ToString(), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
 
                drNew = dtReturn.NewRow();
                drNew["item"] = stu.Descr;
                drNew["item_source"] = stu.DimensionID;
                drNew["info"] = stu.Length;
                // Example: a segment with SegmentID 2 and length 4 gives source_seg 2 and info 4,
                // and Integrate loads it with step 3.
                drNew["source_seg"] = stu.SegmentID;
                drNew["d365Company"] = d365Company;
                dtReturn.Rows.Add(drNew);
            } // foreach

            return dtReturn;
        }
        /// <summary>
        /// Counts the company's accounts, fetches them in pages and sends each page to the
        /// procedure as step 1, then returns the longest staged code length for segment 1 of the
        /// current entity and user.
        /// </summary>
        public int GetAccounts(string d365Company, DateTime last_run, int iRefresh, SqlConnection connection)
        {
            DataTable dtSegmentStage = new DataTable();
            dtSegmentStage.TableName = "gl_account_list";
            DataColumn dcInfo = new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "number";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtSegmentStage.Columns.Add(dcInfo);
            dcInfo = new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "displayName";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtSegmentStage.Columns.Add(dcInfo);
            dcInfo = new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "category";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtSegmentStage.Columns.Add(dcInfo);

            // theString2 keeps the collection URL; the count request and each page rebuild their
            // full URL from it.
            string theString = "" + theODataServerName + "Company('" + d365Company + "')/MSXAccounts";
            long theCount = 0;
            string theString2 = theString;
            string strFilter="";
            theString = theString2 + "/$count?" + strFilter;
            var client = new RestClient(theString);
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content;
            // \p{C} strips control and format characters such as a byte-order mark, so the bare
            // count text can be parsed as a number.
            stringContent = Regex.Replace(stringContent, @"\p{C}+", string.Empty);
            try
            {
                stringContent.Trim();
                theCount = long.Parse(stringContent);
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                theCount = Convert.ToInt64(stringContent);
            }
            long seqCount = 1;
            // Page count is count divided by 20000, rounded up: 45000 gives 2, and since 2×20000 <
            // 45000 it becomes 3 pages at $skip 0, 20000 and 40000. A count of 0 or less still
            // makes one page.
            if (theCount > 20000)
            {
                seqCount = theCount / 20000;
                if ((seqCount * 20000) < theCount)
                    seqCount++;
            }
            for (int ii = 0; ii < seqCount; ii++)
            {
                theString = theString2 + "?$skip=";
                int iISave = ii * iThrottleLimit;
                theString += iISave.ToString();
                // strFilter is empty here, so the URL carries "& " before $select.
                theString += "&$top=" + iThrottleLimit.ToString() + "& " + strFilter;
                theString += "&$select=No,Name,Account_Category,Account_Type";
                var client1 = new RestClient(theString);
                var request1 = GetRequestAuthBasic();
                IRestResponse response1 = client1.Execute(request1);
                var stringContent1 = response1.Content.ToString();
                // Only the "value" array is kept, so the procedure receives a JSON array rather
                // than the OData envelope.
                var stringResponse1 = Newtonsoft.Json.Linq.JObject.Parse(stringContent1)["value"].ToString();
                theReturnedJson = stringResponse1;
                // Only @integrate_step and @json change; every other parameter keeps the value
                // from the last setup of the shared command.
                integrateCommand.Parameters["@integrate_step"].Value = 1;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                // An empty page string skips the procedure call, and the field is cleared after
                // each page so no page is sent twice.
                if(theReturnedJson.Length>0)
                    integrateCommand.ExecuteNonQuery();
                theReturnedJson = "";
            } // for iPages

            // Reads back what the procedure staged, limited to this entity and user, so other
            // users' runs do not change the result.
            string strText = "select @len=max(len(code)) from p_rpt.gl_segment_staging where seg_num=1 and entity_id = @garviza_entity_id and user_id=@user_id";
            SqlCommand cmdProcLookup = new SqlCommand(strText, connection);
            cmdProcLookup.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
            cmdProcLookup.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@user_id"].Value = iGarvizaUser;
            cmdProcLookup.Parameters.Add("@len", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@len"].Direction = ParameterDirection.Output;
            cmdProcLookup.CommandText = strText;
            cmdProcLookup.CommandType = CommandType.Text;
            cmdProcLookup.CommandTimeout = 0;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();

            return int.Parse(cmdProcLookup.Parameters["@len"].Value.ToString());
        }
        /// <summary>
        /// Same paging pattern as GetAccounts for one dimension's values; with iRefresh 0 only
        /// values changed since last_run are counted and fetched. Each page goes to the procedure
        /// with step iSeg, and the result is the longest staged code for that segment, or 0 when
        /// none is staged.
        /// </summary>
        public int GetD365DimValues(string dimensionID, string d365Company, DateTime last_run, int iRefresh, int iSeg, SqlConnection connection)
        {
            DataTable dtSegmentStage1 = new DataTable();
            dtSegmentStage1.TableName = "gl_dimension_list";

            DataColumn dcInfo = new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "id";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtSegmentStage1.Columns.Add(dcInfo);
            dcInfo = new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "code";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtSegmentStage1.Columns.Add(dcInfo);
            dcInfo = new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "displayName";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtSegmentStage1.Columns.Add(dcInfo);
            dcInfo = new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.DateTime");
            dcInfo.ColumnName = "lastModifiedDateTime";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtSegmentStage1.Columns.Add(dcInfo);

            // The company and dimension ids go unquoted inside the parentheses, so they must
            // already be in the key form the service expects.
            string theString = "" + theODataServerName + "companies(" + d365Company + ")/dimensions(" + dimensionID + ")/dimensionValues";
            long theCount = 0;
            string theString2 = theString;
            string strFilter="";
            if (iRefresh == 0)
            {
                // The "o" format of a DateTime of unspecified kind has no offset, so the added "Z"
                // marks it as UTC, which matches the UTC shift Integrate applies to last_run.
                // Example: 14:58:00 becomes …T14:58:00.0000000Z.
                strFilter += "?$filter=lastModifiedDateTime ge " + last_run.ToString("o") + "Z";
            }
            theString = theString2 + "/$count?" + strFilter;
            var client = new RestClient(theString);
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content;
            stringContent = Regex.Replace(stringContent, @"\p{C}+", string.Empty);
            try
            {
                stringContent.Trim();
                theCount = long.Parse(stringContent);
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                theCount = Convert.ToInt64(stringContent);
            }
            long seqCount = 1;
            if (theCount > 20000)
            {
                seqCount = theCount / 20000;
                if ((seqCount * 20000) < theCount)
                    seqCount++;
            }
            // Pages run in order of $skip, and each one is sent before the next is fetched, so
            // memory holds one page at a time.
            for (int ii = 0; ii < seqCount; ii++)
            {
                theString = theString2 + "?$skip=";
                int iISave = ii * iThrottleLimit;
                theString += iISave.ToString();
                theString += "&$top=" + iThrottleLimit.ToString() + "& " + strFilter;
                theString += "&$select=code,displayName";
                var client1 = new RestClient(theString);
                var request1 = GetRequestAuthBasic();
                IRestResponse response1 = client1.Execute(request1);
                var stringContent1 = response1.Content.ToString();
                var stringResponse1 = Newtonsoft.Json.Linq.JObject.Parse(stringContent1)["value"].ToString();
                theReturnedJson = stringResponse1;
                // Each page is tagged with the segment number, so the procedure stages the values
                // under that segment.
                integrateCommand.Parameters["@integrate_step"].Value = iSeg;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                if(theReturnedJson.Length>0)
                    integrateCommand.ExecuteNonQuery();
                theReturnedJson = "";
            } // for iPages

            // iSeg is written into the SQL text as a number; isnull makes the result 0 when
            // nothing is staged for that segment.
            string strText = "select @len=isnull(max(len(code)),0)  from p_rpt.gl_segment_staging where seg_num=" + iSeg.ToString() + " and entity_id = @garviza_entity_id and user_id=@user_id";
            SqlCommand cmdProcLookup = new SqlCommand(strText, connection);
            cmdProcLookup.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
            cmdProcLookup.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@user_id"].Value = iGarvizaUser;
            cmdProcLookup.Parameters.Add("@len", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@len"].Direction = ParameterDirection.Output;
            cmdProcLookup.CommandText = strText;
            cmdProcLookup.CommandType = CommandType.Text;
            cmdProcLookup.CommandTimeout = 0;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();

            return int.Parse(cmdProcLookup.Parameters["@len"].Value.ToString());
        }

        /// <summary>
        /// Same company lookup as GetYears(int,...), then GetBooks for the found code.
        /// </summary>
        public DataTable GetBooks(int iEntity, int iLink, SqlConnection connection)
        {
            string strText = "select @gl_company_code=d.d365ID from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join "
                        + " gl_link g on l.gl_link_id = g.gl_link_id inner join p_rpt.gl_d365companymap d on d.d365ID=l.gl_entity_code "
                        + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq and d.map_type=0 and d.entity_id=0";
            SqlCommand cmdProcLookup = new SqlCommand(strText, connection);
            cmdProcLookup.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@garviza_entity_id"].Value = iEntity;
            cmdProcLookup.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@link_seq"].Value = iLink;
            cmdProcLookup.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            cmdProcLookup.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            cmdProcLookup.CommandText = strText;
            cmdProcLookup.CommandType = CommandType.Text;
            cmdProcLookup.CommandTimeout = 0;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();

            string d365Company = cmdProcLookup.Parameters["@gl_company_code"].Value.ToString();

            return GetBooks(d365Company);

        }
        /// <summary>
        /// Lists ledgers with item LedgerCD, info Descr and id LedgerID, and leaves the raw array
        /// in theReturnedJson for Integrate's book load step.
        /// </summary>
        public DataTable GetBooks(string d365Company)
        {
            DataTable dtReturn=new DataTable();
            dtReturn.TableName = "gl_items_list";
            DataColumn dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "item";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "info";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.Int32");
            dcInfo.ColumnName = "id";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);

            var client = new RestClient(theODataServerName + "Ledger?$select=LedgerID,LedgerCD,Descr");

            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            var stringResponse = Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString();
            theReturnedJson = stringResponse;
            
           JArray jsonResponse = (JArray)JsonConvert.DeserializeObject(stringResponse.ToString());
            foreach (JObject value in jsonResponse)
            {
                JsonSerializer serializer = new JsonSerializer();
                ACBooks stu =
                    JsonConvert.DeserializeObject<ACBooks>(value.ToString());
                DataRow drNew = dtReturn.NewRow();
                // LedgerID arrives as text and goes into an Int32 column, so the DataRow converts
                // it; non-numeric text raises an exception.
                drNew["id"] = stu.LedgerID;
                drNew["item"]=stu.LedgerCD.ToString();
                drNew["info"]=stu.Descr.ToString();
                dtReturn.Rows.Add(drNew);
            } // foreach

            return dtReturn;
        }

        /// <summary>
        /// Lists account classes with their id, description and type; companyName is not part of
        /// the request, and the raw array is left in theReturnedJson.
        /// </summary>
        public DataTable GetAccountTypes(string companyName)
        {
            DataTable dtReturn=new DataTable();
            dtReturn.TableName = "account_types";
            DataColumn dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "AccountClassID";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "Descr";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "Type";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);

            var client = new RestClient(theODataServerName + "AccountClass/?$select=AccountClassID,Descr,Type,CreatedDateTime");

            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            var stringResponse = Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString();
            theReturnedJson = stringResponse;
            
           JArray jsonResponse = (JArray)JsonConvert.DeserializeObject(stringResponse.ToString());
            DataRow drData = dtReturn.NewRow();
            foreach (JObject value in jsonResponse)
            {
                JsonSerializer serializer = new JsonSerializer();
                ACAccountCategories stu =
                    JsonConvert.DeserializeObject<ACAccountCategories>(value.ToString());
                drData = dtReturn.NewRow();
                drData["AccountClassID"] = stu.AccountClassID;
                drData["Descr"]=stu.Descr.ToString();
                drData["Type"]=stu.Type.ToString();
                dtReturn.Rows.Add(drData);
            } // foreach

            return dtReturn;
        }

        /// <summary>
        /// Picks the OData entity for one segment, fetches it, stores the raw "value" array in
        /// theReturnedJson and returns it. Branch and Account each use their own entity; Subaccount
        /// with segNum ≤ 0 loads whole subaccounts, while a positive segNum loads only that
        /// segment's values. Names compare ignoring case, and any other name leaves the bare base
        /// URL; last_run_date and iRefresh do not change the request.
        /// </summary>
        public string LoadSegment(string segCommand, int segNum,DateTime last_run_date,int iRefresh)
        {
            string getRequest = theODataServerName;
            if (String.Compare(segCommand, "Branch", true) == 0)
                getRequest += "PX_Objects_GL_Branch/?$select=BranchID,BranchCD,AcctName";
            else if (String.Compare(segCommand, "Account", true) == 0)
                getRequest += "PX_Objects_GL_Account/?$select=AccountID,AccountCD,Description,Type";
            else if (String.Compare(segCommand, "Subaccount", true) == 0)
            {
                // Example: segNum 2 requests SegmentValue filtered to SegmentID eq 2, and segNum
                // -2 (the SubAccount dimension row) requests PX_Objects_GL_Sub.
                if(segNum<=0)
                    getRequest += "PX_Objects_GL_Sub/?$select=SubID,SubCD,Description";
                else
                    getRequest += "SegmentValue/?$select=SegmentID,Value,Descr&$filter=DimensionID eq 'Subaccount' and SegmentID eq " + segNum.ToString();

            }
		    var client = new RestClient(getRequest);
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            var stringResponse = Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString();
            theReturnedJson = stringResponse;
            return theReturnedJson;
        }
 
        /// <summary>
        /// Builds a keyed table with Dimension_Set_ID plus one string column per segment definition
        /// row, named by its item. It requests DimensionSetEntries but returns the table without
        /// rows. Two definition rows with the same item text make Columns.Add throw a
        /// DuplicateNameException.
        /// </summary>
        public DataTable GetD365DimensionSets(string companyCode, DataTable dtSegDef)
        {
            DataTable dtReturn=new DataTable();
            dtReturn.TableName = "dimension_sets";
            DataColumn dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.Int32");
            dcInfo.ColumnName = "Dimension_Set_ID";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            DataColumn[] keys = new DataColumn[1];
            keys[0] = dcInfo;
            foreach (DataRow row in dtSegDef.Rows)
            {
                string theName = row["item"].ToString();
                dcInfo = new DataColumn();
                dcInfo.DataType = System.Type.GetType("System.String");
                dcInfo.ColumnName = theName;
                dcInfo.ReadOnly = false;
                dcInfo.Unique = false;
                dtReturn.Columns.Add(dcInfo);
            }
            // The key is set after the loop, so the key column is already in the table when the
            // primary key is assigned.
            dtReturn.PrimaryKey = keys;
            var client = new RestClient(theODataServerName + "Company('" + companyCode + "')/DimensionSetEntries");
            var request = GetRequestAuthBasic();
            IRestResponse response = client.Execute(request);
            var stringContent = response.Content.ToString();
            var stringResponse = Newtonsoft.Json.Linq.JObject.Parse(stringContent)["value"].ToString();
            JArray jsonResponse = (JArray)JsonConvert.DeserializeObject(stringResponse.ToString());

            return dtReturn;
        }
        /// <summary>
        /// Sends GLHistory rows to the procedure with the balance step. With iRefresh 0 the filter
        /// takes records changed since last_run; otherwise, for a non-empty year, it takes the
        /// year-end window when bClosing is set, or only the retained-earnings and YTD accounts. On
        /// any exception it writes the URL and message to the events table, closes the connection
        /// and rethrows.
        /// </summary>
        public void GetBalances(string companyCode, DataTable dtSegDef, string year,DateTime last_run, int iRefresh,bool bClosing,SqlConnection connection)
        {
            // iRepeat is 1 on both branches, so the outer loop runs once.
            int iRepeat = 1;
            if (iRefresh == 0)
                iRepeat = 1;
            string theString = "";
            try
            {
                for (int ii = 1; ii <= iRepeat; ii++)
                {
                    theString = theODataServerName + "GLHistory";
                    string theString1 = theString;
                    string strFilter = "";
                    if (iRefresh == 0)
                    {
                        strFilter += "$filter=lastModifiedDateTime ge " + last_run.ToString("o") + "Z";
                    }
                    else
                    {
                        if(year.Length>0)
                        {
                            if (bClosing)
                            {
                                // Example: year "2023" with bClosing gives TranDate gt
                                // 2023-12-31T23:59:59.00Z and TranDate lt 2024-01-01T00:00:00.00Z;
                                // the year must parse as an integer or int.Parse throws.
                                strFilter += "$filter=TranDate gt " + year + "-12-31T23:59:59.00Z and TranDate ";
                                int i = int.Parse(year);
                                i++;
                                strFilter += "lt " + i.ToString() + "-01-01T00:00:00.00Z";
                            }
                            else
                            {
                                // Uses the ids Integrate found; if none matched, the filter
                                // compares AccountID against -1.
                                strFilter += "$filter=(AccountID eq " + theRetainedEarningsAcctID.ToString() + " or AccountID eq " + theYTDIncomeAcctID.ToString() + ")";
                            }
                        }
                    }
                    long theCount = 1;
                    long seqCount = 1;
                    // theCount is fixed at 1, so this rounding always gives a single request.
                    if (theCount > 20000)
                    {
                        seqCount = theCount / 20000;
                        if ((seqCount * 20000) < theCount)
                            seqCount++;
                    }
                    for (int jj = 0; jj < seqCount; jj++)
                    {
                        theString = theString1 + "?$select=LedgerID,BranchID,AccountID,SubID,FinPtdCredit,FinPtdDebit,FinBegBalance,CuryFinPtdCredit,CuryFinPtdDebit,CuryFinBegBalance,FinPeriodID,FinYear,CuryID";
                        // With iRefresh not 0 and an empty year, strFilter is empty and the URL
                        // ends with "&".
                        theString += "&" + strFilter;
                        var client1 = new RestClient(theString);
                        var request1 = GetRequestAuthBasic();
                        IRestResponse response1 = client1.Execute(request1);
                        var stringContent1 = response1.Content.ToString();
                        var stringResponse1 = Newtonsoft.Json.Linq.JObject.Parse(stringContent1)["value"].ToString();
                        theReturnedJson = stringResponse1;
                        // The balance step uses the shared command, so @year and the other
                        // parameters keep what Integrate last set.
                        integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBalanceData;
                        integrateCommand.Parameters["@json"].Value = theReturnedJson;
                        if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();
                        if (theReturnedJson.Length>0)
                            integrateCommand.ExecuteNonQuery();
                    } // for iPages
                } // iRepeat
	       }
            catch(Exception ex)
            {
                string msg=ex.Message;
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
		        // Logs with entity and user 0 and feature "D365"; theString holds the last URL
		        // built, so the log shows which request was being made.
		        SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
		        insertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
		        insertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
		        insertCommand.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
		        insertCommand.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
		        insertCommand.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                int iReturn = 0;
		        insertCommand.Parameters["@entity_id"].Value = iReturn;
		        insertCommand.Parameters["@user_id"].Value = iReturn;
		        string thex=theString;
		        insertCommand.Parameters["@command_string"].Value = new SqlString(thex);
		        insertCommand.Parameters["@error_string"].Value = new SqlString(msg);
		        insertCommand.Parameters["@feature"].Value="D365";
		        dataAdapter.InsertCommand = insertCommand;
		        dataAdapter.InsertCommand.Connection = connection;
		        if (dataAdapter.InsertCommand.Connection.State != ConnectionState.Open)
		        {
			        dataAdapter.InsertCommand.Connection.Open();
		        }
                iReturn += dataAdapter.InsertCommand.ExecuteNonQuery();
		        // Closing here means the caller's connection is closed when the rethrown exception
		        // reaches it.
		        dataAdapter.InsertCommand.Connection.Close();
                // A bare throw keeps the original exception and stack trace after logging.
                throw;
            }
        }
        /// <summary>
        /// Sends GL transactions to the procedure with the transaction step, one request per fiscal
        /// period. The trans_detail table it returns holds only the column layout, including dim_0
        /// to dim_10, and no rows. Errors are logged to events, the connection is closed and the
        /// exception rethrown, as in GetBalances.
        /// </summary>
        public DataTable GetTransactions(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            DataTable dtReturn=new DataTable();
            dtReturn.TableName = "trans_detail";
            DataColumn dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.Int32");
            dcInfo.ColumnName = "id";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.DateTime");
            dcInfo.ColumnName = "postingDate";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "documentNumber";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "documentType";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "accountId";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "accountNumber";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "description";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.Decimal");
            dcInfo.ColumnName = "debitAmount";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.Decimal");
            dcInfo.ColumnName = "creditAmount";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.DateTime");
            dcInfo.ColumnName = "lastModifiedDateTime";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            for (int ii = 0; ii < 11; ii++)
            {
                string theName = "dim_" + ii.ToString();
                dcInfo = new DataColumn();
                dcInfo.DataType = System.Type.GetType("System.String");
                dcInfo.ColumnName = theName;
                dcInfo.ReadOnly = false;
                dcInfo.Unique = false;
                dtReturn.Columns.Add(dcInfo);
            }
	        // Twelve passes cover periods 01 to 12; with iRefresh 0 a single pass uses the
	        // last-modified filter instead.
	        int iPeriods=12;
	        if(iRefresh==0)	// ytd balance only transactions
		        iPeriods=1;
	        string theString="";
	        try
	        {
		        for(int ii=1;ii<=iPeriods;ii++)
		        {
                    theString = theODataServerName + "GLTransaction";
                    string theString1 = theString;
                    string strFilter = "";
                    if (iRefresh == 0)
                    {
                        strFilter += "$filter=lastModifiedDateTime ge " + last_run.ToString("o") + "Z";
                    }
                    else
                    {
                        if(year.Length>0)
                        {
                            if (bClosing)
                            {
                                strFilter += "$filter=TranDate gt " + year + "-12-31T23:59:59.00Z and TranDate ";
                                int i = int.Parse(year);
                                i++;
                                strFilter += "lt " + i.ToString() + "-01-01T00:00:00.00Z";
                            }
                            else
                            {
                                // Example: year "2023" and ii 3 give TranPeriodID ge '202303' and
                                // TranPeriodID lt '202304'; ii 12 gives lt '202401'. The leading
                                // zero keeps the text periods in the right order when compared as
                                // strings.
                                strFilter += "$filter=TranPeriodID ge '" + year;
                                if (ii < 10)
                                    strFilter += "0";
                                strFilter += ii.ToString();
                                strFilter += "' and TranPeriodID ";
                                int i = int.Parse(year);
                                i++;
                                if (ii == 12)
                                    strFilter += "lt '" + i.ToString() + "01'";
                                else
                                {
                                    strFilter += "lt '" + year;
                                    if ((ii + 1) < 10)
                                        strFilter += "0";
                                    strFilter += (ii + 1).ToString();
                                    strFilter += "'";
                                }
                            }
                        }
                    }
                    long theCount = 1;
                    long seqCount = 1;
                    if (theCount > 20000)
                    {
                        seqCount = theCount / 20000;
                        if ((seqCount * 20000) < theCount)
                            seqCount++;
                    }
                    for (int jj = 0; jj < seqCount; jj++)
                    {
                        theString = theString1 + "?$select=BranchID,Module,BatchNbr,LineNbr,LedgerID,AccountID,SubID,RefNbr,DebitAmt,CreditAmt,CuryDebitAmt,CuryCreditAmt,Posted,TranType,TranClass,TranDesc,TranDate,FinPeriodID,TranPeriodID";
                        // Every request excludes transactions with TranType 'CON' and TranClass
                        // 'C'.
                        theString += "&" + strFilter + " and TranType ne 'CON' and TranClass ne 'C'";
                        var client1 = new RestClient(theString);
                        var request1 = GetRequestAuthBasic();
                        IRestResponse response1 = client1.Execute(request1);
                        var stringContent1 = response1.Content.ToString();
                        var stringResponse1 = Newtonsoft.Json.Linq.JObject.Parse(stringContent1)["value"].ToString();
                        theReturnedJson = stringResponse1;
                        // Each period's array goes to the procedure separately, so one call stages
                        // one period.
                        integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionData;
                        integrateCommand.Parameters["@json"].Value = theReturnedJson;
                        if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();
                        if(theReturnedJson.Length>0)
                            integrateCommand.ExecuteNonQuery();
                    } // for iPages
                } // iRepeat
            }
            catch(Exception ex)
            {
                string msg=ex.Message;
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
		        // Same event logging as GetBalances, with feature "D365" and the last URL as the
		        // command string.
		        SqlCommand insertCommand = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
		        insertCommand.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
		        insertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
		        insertCommand.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
		        insertCommand.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
		        insertCommand.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                int iReturn = 0;
		        insertCommand.Parameters["@entity_id"].Value = iReturn;
		        insertCommand.Parameters["@user_id"].Value = iReturn;
		        string thex=theString;
		        insertCommand.Parameters["@command_string"].Value = new SqlString(thex);
		        insertCommand.Parameters["@error_string"].Value = new SqlString(msg);
		        insertCommand.Parameters["@feature"].Value="D365";
		        dataAdapter.InsertCommand = insertCommand;
		        dataAdapter.InsertCommand.Connection = connection;
		        if (dataAdapter.InsertCommand.Connection.State != ConnectionState.Open)
		        {
			        dataAdapter.InsertCommand.Connection.Open();
		        }
                iReturn += dataAdapter.InsertCommand.ExecuteNonQuery();
		        dataAdapter.InsertCommand.Connection.Close();
                throw;
            }
            // Returned without rows; the data went to the procedure instead.
            return dtReturn;
        }
        /// <summary>
        /// Fetches GLBudgetLineDetail rows filtered by budget name and fiscal year and sends them
        /// with the budget step in one request. The returned budgets table holds only columns.
        /// </summary>
        public DataTable GetBudgets(string companyCode, DataTable dtSegDef, DataTable dDimSets, string year,DateTime last_run, int iRefresh,string strBook,SqlConnection connection)
        {
            DataTable dtReturn=new DataTable();
            dtReturn.TableName = "budgets";
            DataColumn dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.Int32");
            dcInfo.ColumnName = "Entry_No";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "Budget_Name";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "G_L_Account_No";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.String");
            dcInfo.ColumnName = "Business_Unit_Code";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.DateTime");
            dcInfo.ColumnName = "Date";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            dcInfo=new DataColumn();
            dcInfo.DataType = System.Type.GetType("System.Decimal");
            dcInfo.ColumnName = "Amount";
            dcInfo.ReadOnly = false;
            dcInfo.Unique = false;
            dtReturn.Columns.Add(dcInfo);
            string theString1 = theODataServerName + "/GLBudgetLineDetail";
	        string strFilter="";
	        // Example: strBook "B1" and year "2023" give "$filter=Budget_Name eq 'B1' and FinYear
	        // eq '2023'"; both empty leave no filter, and one alone adds no "and".
	        if (year.Length > 0 || strBook.Length>0)
	            strFilter += "$filter=";
	        if (strBook.Length > 0)
	        {
	            strFilter += "Budget_Name eq '" + strBook + "'";
	            if (year.Length > 0)
	                strFilter += " and ";
	        }
	        if (year.Length > 0)
	        {
	           strFilter += "FinYear eq '" + year + "'";
	        }

            // seqCount is 1, so one request fetches every matching budget line.
            long seqCount = 1;
            for (int ii = 0; ii < seqCount; ii++)
            {
		        string theString = theString1 + "?$select=BranchID,LedgerID,AccountID,SubID,FinPeriodID,Amount,LastModifiedDateTime";
		        theString += "&" + strFilter;
                var client1 = new RestClient(theString);
                var request1=GetRequestAuthBasic();

                IRestResponse response1 = client1.Execute(request1);
                var stringContent1 = response1.Content.ToString();
                var stringResponse1 = Newtonsoft.Json.Linq.JObject.Parse(stringContent1)["value"].ToString();
                theReturnedJson = stringResponse1;
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBudgetLoad;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                if(theReturnedJson.Length>0)
                    integrateCommand.ExecuteNonQuery();
            } // for iPages
            
            return dtReturn;
        }

        /// <summary>
        /// Runs one full integration for an entity link. It reads link settings, rebuilds segment
        /// setup when asked, loads segment values, calendar, the account map, books and currencies,
        /// then for each year in strYear loads transactions, balances and budgets, runs the data
        /// step and posts. Configure must have run for this link, and theRow must hold a numeric
        /// default_item. Returns IntegrationOK, a post failure code or IntegrationError.
        /// </summary>
        public int Integrate(DataRow theRow, int iUser,int iEntity, int iLink, string strYear, int iRefresh,SqlConnection connection)
        {
            int iReturn = 0;
 
            // The REST helpers read these fields for their staging queries, so they must be set
            // before any load below.
            iGarvizaEntity=iEntity;
	        iGarvizaUser=iUser;

            // Example: "2022,2023" gives two passes of the year loop; an empty string still gives
            // one pass with an empty year.
            string[] years = strYear.Split(',');
            // int.Parse throws when the column is empty or not numeric, before anything is
            // written.
            int company_item = int.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());

            SqlDataAdapter dataAdapter = new SqlDataAdapter();

            string strText = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";

            SqlCommand cmdProcLookup = new SqlCommand(strText, connection);
            cmdProcLookup.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@garviza_entity_id"].Value = iEntity;
            cmdProcLookup.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@return_val"].Direction = ParameterDirection.Output;
            cmdProcLookup.CommandText = strText;
            cmdProcLookup.CommandType = CommandType.Text;
            cmdProcLookup.CommandTimeout = 0;
            if (connection.State == System.Data.ConnectionState.Closed)
               connection.Open();
            cmdProcLookup.ExecuteNonQuery();
            iReturn = (int)cmdProcLookup.Parameters["@return_val"].Value;
            if (iReturn == -1)	// error -- garviza entity_id is zero
            {
                return IntegrationError;
            }
            // The last run time is gl_last_run, else last_run, else one day before now, moved by
            // the server's whole-hour gap between local and UTC time and then moved back two
            // minutes. Example: a server at UTC−5 with gl_last_run 10:00 gives 15:00, then 14:58.
            strText = "select @gl_company_code='',@integration_code=proc_integration_tag,@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate())))))) from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join "
                        + " gl_link g on l.gl_link_id = g.gl_link_id "
                        + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            // cmdProcLookup is reused and Add keeps earlier parameters, so later queries on it can
            // use @garviza_entity_id, @link_seq and @return_val.
            cmdProcLookup.CommandText = strText;
            cmdProcLookup.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@link_seq"].Value = iLink;
            cmdProcLookup.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            cmdProcLookup.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            cmdProcLookup.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 10);
            cmdProcLookup.Parameters["@integration_code"].Direction = ParameterDirection.Output;
            cmdProcLookup.Parameters.Add("@last_run_date", System.Data.SqlDbType.DateTime);
            cmdProcLookup.Parameters["@last_run_date"].Direction = ParameterDirection.Output;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();
		    string d365Company = cmdProcLookup.Parameters["@gl_company_code"].Value.ToString();
	        d365Company=d365Company.Trim();
            string integrationCode = cmdProcLookup.Parameters["@integration_code"].Value.ToString();
            // Casting to DateTime throws when no link row matched, because the output is then
            // DBNull.
            DateTime last_run = (DateTime)(cmdProcLookup.Parameters["@last_run_date"].Value);
            last_run.AddMinutes(-1);
            // Stamps last_run with the current time before any data is fetched.
            strText = "update entity_gl_link set last_run = GETDATE()";
	        strText += " where entity_id = @garviza_entity_id and sequence = @link_seq";
	        cmdProcLookup.CommandText=strText;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();
            // Only an incremental run (iRefresh 0) copies last_run into gl_last_run; otherwise
            // strText still holds the last_run update, which runs a second time.
            if (iRefresh == 0)
            {
                strText = "update entity_gl_link set gl_last_run = last_run";
                strText += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            }
            cmdProcLookup.CommandText=strText;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();
            // Setting -9995 decides whether the segment setup below is rebuilt; an empty value is
            // treated as "0".
            strText = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";
            cmdProcLookup.CommandText=strText;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();
            string iRefreshSegs = cmdProcLookup.Parameters["@return_val"].Value.ToString();
            if (iRefreshSegs.Length == 0)
                iRefreshSegs = "0";
            // Setting -9990 drives @seglabels: "0" sends 0 and any other text sends 1.
            strText = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";
            cmdProcLookup.CommandText=strText;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();
            string iSegLabels = cmdProcLookup.Parameters["@return_val"].Value.ToString();
            if (iSegLabels.Length == 0)
                iSegLabels = "0";
            strText = "select @return_val= segment_id from segments where entity_id = @garviza_entity_id and natural_account= 1";
            cmdProcLookup.CommandText=strText;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            cmdProcLookup.ExecuteNonQuery();
            string natSegment = cmdProcLookup.Parameters["@return_val"].Value.ToString();
            if (natSegment.Length == 0)
                natSegment = "1";
            account_seg_id = 1;			// S/B - always the first segment

            // Builds a new integrateCommand for this run, replacing any command left by
            // GetSegmentDef(int,int,...); its parameters stay bound for every later step.
            string strCommand = "p_rpt.gl_integration_Acumatica";
            integrateCommand = new SqlCommand(strCommand,connection);
            integrateCommand.CommandTimeout = 0;
            integrateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            integrateCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            integrateCommand.Parameters.Add("@integrate_step", System.Data.SqlDbType.SmallInt);
            integrateCommand.Parameters.Add("@seglabels", System.Data.SqlDbType.SmallInt);
            integrateCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            integrateCommand.Parameters.Add("@nat_seg", System.Data.SqlDbType.Int);
            integrateCommand.Parameters.Add("@year", System.Data.SqlDbType.NVarChar,6);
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
            if (iSegLabels.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
            // @year gets the whole comma list here; the year loop sets a single year before each
            // data step.
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = company_item;
            integrateCommand.Parameters["@link"].Value = iLink;
            integrateCommand.Parameters["@segSource"].Value = -1;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            // Reads active segments in id order into glmap. The catches only swallow errors, so a
            // failed fill leaves no table, and the Rows access below then throws.
            SqlCommand cmdProcLookup1 = new SqlCommand(strCommand,connection);
            cmdProcLookup1.CommandText = strText = "select segment_id,label from segments where entity_id=@garviza_entity_id and active=1 order by segment_id";
            SqlDataAdapter dataAdapter1 = new SqlDataAdapter();
            cmdProcLookup1.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdProcLookup1.Parameters["@garviza_entity_id"].Value = iEntity;
            cmdProcLookup1.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            cmdProcLookup1.Parameters["@link_seq"].Value = iLink;
            dataAdapter1.SelectCommand = cmdProcLookup1;
            DataSet ds = new DataSet();
            dataAdapter1.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                dataAdapter1.Fill(ds, "glmap");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
            }
            DataTable dtGLMap = ds.Tables["glmap"];
            int iMapped = dtGLMap.Rows.Count;
            // Order matters: GetEarningsAccounts sets the account codes used by the lookup further
            // down, and GetSegmentDef supplies the rows for the segment rebuild and the segment
            // loads.
            GetEarningsAccounts();
            DataTable dtSegDef = GetSegmentDef(d365Company, connection);
            // A second prepare call runs once the segment definitions are known.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();
            // Book filter: setting_type 0 rows are joined with commas, and a "*" row ends the loop
            // with budgetBooks set to "*". Example: rows "ACTUAL" and "B1" give "ACTUAL,B1".
            cmdProcLookup.CommandText = strText = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            dataAdapter.SelectCommand = cmdProcLookup;
            DataSet ds1 = new DataSet();
            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                dataAdapter.Fill(ds1,IntegrationOptionsFilterBookField);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
            }

            DataTable dtBookFilter = ds1.Tables[IntegrationOptionsFilterBookField];
            string budgetBooks="";
            foreach (DataRow row in dtBookFilter.Rows)
            {
                string iFilter = row["string_value"].ToString();
                if (iFilter.CompareTo("*") == 0)
                {
                    budgetBooks = "*";
                    break;
                }
                if (budgetBooks.Length != 0)
                    budgetBooks += ",";
                budgetBooks += iFilter;
            }
            // Period filter rows (setting_type 2) are joined the same way, but "*" stops the loop
            // and keeps what was collected before it.
            cmdProcLookup.CommandText = strText = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";
            dataAdapter.SelectCommand = cmdProcLookup;
            DataSet ds2 = new DataSet();
            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                dataAdapter.Fill(ds2, "periods_filter");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
            }

            DataTable dfPeriodsFilter = ds2.Tables["periods_filter"];
            string periods_filter="";
            foreach (DataRow row in dfPeriodsFilter.Rows)
            {
                string iFilter = row["string_value"].ToString();
                if (iFilter.CompareTo("*") == 0)
                {
                    break;
                }
                if (periods_filter.Length != 0)
                    periods_filter += ",";
                periods_filter += iFilter;
            }
            // Rebuilds the segments table only for link 0 when -9995 reads "0". All segments are
            // cleared, then Branch becomes segment 0, Account becomes segment 1 and the natural
            // account, and each SubAccount row whose item is not "Subaccount" takes the next
            // number. Example: Branch, Account and two subaccount segments map to 0, 1, 2 and 3.
            if(iLink==0 && iRefreshSegs.CompareTo("0")==0)
            {
                cmdProcLookup.CommandText=strText="update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id";
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                cmdProcLookup.ExecuteNonQuery();
                strText="update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=@natural where entity_id=@garviza_entity_id and segment_id=@seg";
                SqlCommand cmdProcLookup2 = new SqlCommand(strText,connection);
                cmdProcLookup2.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                cmdProcLookup2.Parameters.Add("@seg", System.Data.SqlDbType.Int);
                cmdProcLookup2.Parameters.Add("@name", System.Data.SqlDbType.NVarChar,24);
                cmdProcLookup2.Parameters.Add("@len", System.Data.SqlDbType.Int);
                cmdProcLookup2.Parameters.Add("@natural", System.Data.SqlDbType.SmallInt);
                int seg = 0;
                int natVal=0;
                // Only the first Branch row is used because of break; with no Branch row seg stays
                // 0 and Account takes segment 0.
                foreach (DataRow row in dtSegDef.Rows)
                {
                    if(String.Compare(row["item_source"].ToString(),"Branch",true)==0)
                    {
                        natVal=0;
                        cmdProcLookup2.CommandText = strText;
                        cmdProcLookup2.Parameters["@garviza_entity_id"].Value = iEntity;
                        cmdProcLookup2.Parameters["@seg"].Value = seg;
                        cmdProcLookup2.Parameters["@name"].Value = row["item"].ToString();
                        cmdProcLookup2.Parameters["@len"].Value = (int)row["info"];
                        cmdProcLookup2.Parameters["@natural"].Value = natVal;
                        if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();
                        cmdProcLookup2.ExecuteNonQuery();
                        seg++;
                        break;
                    }
                }
                foreach (DataRow row in dtSegDef.Rows)
                {
                    if(String.Compare(row["item_source"].ToString(),"Account",true)==0)
                    {
                        natVal=1;
                        cmdProcLookup2.CommandText = strText;
                        cmdProcLookup2.Parameters["@garviza_entity_id"].Value = iEntity;
                        cmdProcLookup2.Parameters["@seg"].Value = seg;
                        cmdProcLookup2.Parameters["@name"].Value = row["item"].ToString();
                        cmdProcLookup2.Parameters["@len"].Value = (int)row["info"];
                        cmdProcLookup2.Parameters["@natural"].Value = natVal;
                        if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();
                        cmdProcLookup2.ExecuteNonQuery();
                        seg++;
                        break;
                    }
                }
                foreach (DataRow row in dtSegDef.Rows)
                {
                    string source = row["item_source"].ToString();
                    string name = row["item"].ToString();
                    // The name check skips the row whose description is "Subaccount" itself, in
                    // any case, so only the separate segments become subaccount segments.
                    if (String.Compare(source, "Subaccount", true) == 0 && String.Compare(name,"Subaccount",true)!=0)
                    {
                        natVal=0;
                        cmdProcLookup2.CommandText = strText;
                        cmdProcLookup2.Parameters["@garviza_entity_id"].Value = iEntity;
                        cmdProcLookup2.Parameters["@seg"].Value = seg;
                        cmdProcLookup2.Parameters["@name"].Value = row["item"].ToString();
                        cmdProcLookup2.Parameters["@len"].Value = (int)row["info"];
                        cmdProcLookup2.Parameters["@natural"].Value = natVal;
                        if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();
                        cmdProcLookup2.ExecuteNonQuery();
                        seg++;
                    }
                }
                // Replaces the entity's -9995 settings row with a new one; that setting is what
                // gates this block on later runs.
                cmdProcLookup2.CommandText=strText="delete settings where entity_id = @garviza_entity_id and setting = -9995";
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                cmdProcLookup2.ExecuteNonQuery();
                cmdProcLookup2.CommandText=strText="insert into settings values(@garviza_entity_id,-9995,1,1,'')";
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                cmdProcLookup2.ExecuteNonQuery();
            }
            
            cmdProcLookup.CommandText = strText = "select * from p_rpt.gl_d365companymap where entity_id = @garviza_entity_id and map_type=1";
            dataAdapter.SelectCommand = cmdProcLookup;
            DataSet ds3 = new DataSet();
            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                dataAdapter.Fill(ds3, "segmentLoad");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
            }
            DataTable dtManual = ds3.Tables["segmentLoad"];
            string src = "";
            int segment_value = -1;
            int seg_num = -1;
            // Loads every segment definition row. The step is 0 for Branch, 1 for Account and 1 +
            // source_seg otherwise: the SubAccount dimension row (source_seg -2) loads whole
            // subaccounts as step -1, and a segment with SegmentID 2 loads its values as step 3.
            // @segSource carries source_seg as well.
            foreach (DataRow row in dtSegDef.Rows)
            {
                src = row["item_source"].ToString();
                segment_value = int.Parse(row["source_seg"].ToString());
                if (String.Compare(src, "Branch", true) == 0)
                    seg_num = 0;
                else if (String.Compare(src, "Account", true) == 0)
                    seg_num = 1;
                else
                    seg_num = 1 + segment_value;
                string theJson=LoadSegment(src,segment_value, last_run, iRefresh);
                integrateCommand.Parameters["@integrate_step"].Value = seg_num;
                integrateCommand.Parameters["@json"].Value = theJson;
                integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
                integrateCommand.Parameters["@segSource"].Value = segment_value;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                // LoadSegment also wrote theReturnedJson, so this check tests the JSON just
                // loaded.
                if(theReturnedJson.Length>0)
                    integrateCommand.ExecuteNonQuery();
            }
            // Resets @segSource so later steps do not carry the last segment's source.
            integrateCommand.Parameters["@segSource"].Value = -1;

            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            // The segments step runs after every segment's values are staged, with the labels flag
            // and other parameters set again.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSegments;
            if (iSegLabels.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = company_item;
            integrateCommand.Parameters["@link"].Value = iLink;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            // Only the side effect is used: GetCalendar leaves the period array in theReturnedJson
            // for the calendar load step, and the field is cleared afterward so later checks do
            // not resend it.
            GetCalendar(d365Company);
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepLoadCalendar;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            if(theReturnedJson.Length>0)
                integrateCommand.ExecuteNonQuery();
            theReturnedJson = "";
            
            integrateCommand.Parameters["@json"].Value = "";
            // The calendar step then runs with empty JSON, after the load step has staged the
            // periods.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCalendar;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            // Two more parameters go onto the reused lookup command and stay on it for the map
            // inserts below.
            cmdProcLookup.Parameters.Add("@re_account", System.Data.SqlDbType.NVarChar, -1);
            cmdProcLookup.Parameters["@re_account"].Value = theRetainedEarningsAccount;
            cmdProcLookup.Parameters.Add("@ytd_account", System.Data.SqlDbType.NVarChar, -1);
            cmdProcLookup.Parameters["@ytd_account"].Value = theYTDIncomeAccount;
            // The segment step above has recorded the ERP's account ids, which this lookup reads
            // for the two map rows below.
            cmdProcLookup.CommandText = strText = "select item_id,code from p_rpt.gl_ac_dimension_lookup where entity_id = @garviza_entity_id and seg_num=1 and code in (@re_account,@ytd_account)";
            dataAdapter.SelectCommand = cmdProcLookup;
            DataSet ds4=new DataSet();
            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                dataAdapter.Fill(ds4,"accounts");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
            }
            // The account ids found here are what GetBalances uses to filter GLHistory down to the
            // retained-earnings and YTD accounts, and what the map rows below record.
            foreach (DataRow row in ds4.Tables["accounts"].Rows)
            {
                if(String.Compare(row["code"].ToString(),theRetainedEarningsAccount,true)==0)
                    theRetainedEarningsAcctID=int.Parse(row["item_id"].ToString());
                if(String.Compare(row["code"].ToString(),theYTDIncomeAccount,true)==0)
                    theYTDIncomeAcctID=int.Parse(row["item_id"].ToString());
            }
            // The entity's map_type 2 and 3 rows of an earlier run are replaced, so each run
            // leaves one row of each.
            cmdProcLookup.CommandText=strText="delete p_rpt.gl_d365companymap where entity_id=@garviza_entity_id and map_type in (2,3)";
            cmdProcLookup.ExecuteNonQuery();
            // The entity id and account ids are written into the SQL text while the codes go in as
            // parameters; company_id holds -1 when no id was found.
            cmdProcLookup.CommandText=strText="insert into p_rpt.gl_d365companymap(entity_id,d365ID,name,map_type,company_id,company_code) values ("+iGarvizaEntity.ToString()+",@ytd_account,'YTD Net Income Account',2,"+theYTDIncomeAcctID.ToString()+",@ytd_account)";
            cmdProcLookup.ExecuteNonQuery();
            cmdProcLookup.CommandText=strText="insert into p_rpt.gl_d365companymap(entity_id,d365ID,name,map_type,company_id,company_code) values ("+iGarvizaEntity.ToString()+",@re_account,'Retained Earnings Account',3,"+theRetainedEarningsAcctID.ToString()+",@re_account)";
            cmdProcLookup.ExecuteNonQuery();


            // GetBooks leaves the ledger array in theReturnedJson for the book code load step;
            // then the books step runs with empty JSON.
            GetBooks(d365Company);
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBookCodeLoad;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            if(theReturnedJson.Length>0)
                integrateCommand.ExecuteNonQuery();
            theReturnedJson = "";

            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBooks;
            integrateCommand.Parameters["@json"].Value = "";
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();
            // The currency rows are staged by direct inserts here rather than through the
            // procedure's JSON parameter.
            DataTable dtCurrency = GetCurrencies(d365Company, last_run, iRefresh);

            SqlCommand cmdCurrency = new SqlCommand(strText,connection);
            cmdCurrency.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdCurrency.Parameters.Add("@user", System.Data.SqlDbType.Int);
            cmdCurrency.Parameters.Add("@code", System.Data.SqlDbType.NVarChar,10);
            cmdCurrency.Parameters.Add("@label", System.Data.SqlDbType.NVarChar,80);
            cmdCurrency.Parameters.Add("@symbol", System.Data.SqlDbType.NVarChar,2);
            cmdCurrency.Parameters.Add("@currency_unit", System.Data.SqlDbType.Int);
            cmdCurrency.Parameters.Add("@defcur", System.Data.SqlDbType.SmallInt);
            int iCurrencyUnit = 2;
            // The insert names no columns, so the value order must match the column order of
            // gl_currency_staging.
            cmdCurrency.CommandText=strText = "insert into p_rpt.gl_currency_staging values(@garviza_entity_id,@code,@label,@symbol,@currency_unit,@defcur,@user)";
            foreach (DataRow row in dtCurrency.Rows)
            {
                cmdCurrency.Parameters["@user"].Value = iUser;
                cmdCurrency.Parameters["@garviza_entity_id"].Value = iEntity;
                cmdCurrency.Parameters["@code"].Value = row["code"].ToString();
                cmdCurrency.Parameters["@label"].Value = row["displayName"].ToString();
                cmdCurrency.Parameters["@symbol"].Value = row["symbol"].ToString();
                string strCU=row["amountDecimalPlaces"].ToString();
                // Empty decimal places become 0; other text is parsed, so "2" gives 2 and
                // non-numeric text throws.
                if (strCU.Length==0)
		            iCurrencyUnit=0;
	            else
		            iCurrencyUnit=int.Parse(strCU);
                cmdCurrency.Parameters["@currency_unit"].Value = iCurrencyUnit;
                // Only the exact, case-sensitive code "USD" gets the default-currency flag 1.
                if(String.Compare(row["code"].ToString(),"USD")==0)
                    cmdCurrency.Parameters["@defcur"].Value = 1;
                else
                    cmdCurrency.Parameters["@defcur"].Value = 0;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                cmdCurrency.ExecuteNonQuery();
            }
            // The currency and detail-field steps run with @json still empty from the books step.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCurrency;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();
            
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            integrateCommand.ExecuteNonQuery();

            strText="select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";
            SqlCommand cmdProcLookup3 = new SqlCommand(strText,connection);
            cmdProcLookup3.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdProcLookup3.Parameters["@garviza_entity_id"].Value = iEntity;
            dataAdapter.SelectCommand = cmdProcLookup3;
            DataSet dsData = new DataSet();
            dataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                dataAdapter.Fill(dsData,"seg_defaults");
                // The second query reuses the adapter by changing its command text and fills a
                // separate table in the same DataSet.
                dataAdapter.SelectCommand.CommandText = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                dataAdapter.Fill(dsData,"books");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string msg = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                string msg = ex.Message;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
            }

            // Actual transactions and balances load only when the book filter is "*" or contains
            // "ACTUAL" as a substring. With no filter rows budgetBooks is empty, so neither loads
            // and books holds one empty name.
            bool bActual = false;
	        if(budgetBooks.CompareTo("*")==0 || budgetBooks.Contains("ACTUAL"))
		        bActual=true;
	        string[] books=budgetBooks.Split(',');
	
	        iRefresh=1;	// for transactions and balances period range is provided.
	        integrateCommand.Parameters["@refresh"].Value = iRefresh;
            int iPostFailure = IntegrationOK;
	        // Each year runs its loads, the data step and both posts before the next year starts.
	        foreach(string year in years)
	        {
                if (bActual) // from blank books on down
		        {
			        GetTransactions(d365Company, dtSegDef, year, last_run, iRefresh,false,connection);
                    GetBalances(d365Company, dtSegDef, year, last_run, iRefresh,false,connection);
			        if(iRefresh==0)
				        bActual=false;
		        }
		        // Each book gets its own budget request; "*" turns into an empty name, which means
		        // no book filter.
		        foreach(string book in books)
		        {
			        string thebook=book;
			        if(thebook.CompareTo("*")==0)
		                thebook = "";
                    GetBudgets(d365Company, dtSegDef, null, year, last_run, iRefresh,thebook,connection);
		        }
                // The data step runs per year, after all loads for that year.
                integrateCommand.Parameters["@year"].Value = year;
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepData;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();


                // RawPost codes: 0 and -2 become IntegrationOK, and -1 and any other code become
                // IntegrationPostFailed. A SqlException also gives PostFailed, while other
                // exceptions leave iReturn as it was. The finally block closes the connection, and
                // the next command reopens it when needed.
                strText = "p_base.RawPost";
                SqlCommand cmdProcLookup4 = new SqlCommand(strText, connection);
                try
                {
                    cmdProcLookup4.CommandText = strText;
                    cmdProcLookup4.CommandType = CommandType.StoredProcedure;
                    cmdProcLookup4.CommandTimeout = 0;
                    cmdProcLookup4.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    cmdProcLookup4.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    cmdProcLookup4.Parameters.Add("@integration_id", System.Data.SqlDbType.NVarChar, 10);
                    cmdProcLookup4.Parameters.Add("@batch_name", System.Data.SqlDbType.NVarChar, 24);
                    cmdProcLookup4.Parameters.Add("@clear_posted", System.Data.SqlDbType.SmallInt);
                    cmdProcLookup4.Parameters.Add("@reverse_sign", System.Data.SqlDbType.SmallInt);
                    cmdProcLookup4.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
                    cmdProcLookup4.Parameters["@return_val"].Value = 0;
                    cmdProcLookup4.Parameters["@return_val"].Direction = ParameterDirection.Output;
                    cmdProcLookup4.Parameters["@entity_id"].Value = iEntity;
                    cmdProcLookup4.Parameters["@user_id"].Value = iUser;
                    cmdProcLookup4.Parameters["@integration_id"].Value = integrationCode;
                    // The batch name is "int_" plus the local short date text, which depends on
                    // the machine's culture; @batch_name holds 24 characters.
                    cmdProcLookup4.Parameters["@batch_name"].Value = "int_" + DateTime.Now.ToShortDateString();
                    cmdProcLookup4.Parameters["@clear_posted"].Value = 1;
                    cmdProcLookup4.Parameters["@reverse_sign"].Value = 0;
                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();
                    cmdProcLookup4.ExecuteNonQuery();
                    // A failed post of any year is kept in iPostFailure, so a later post's
                    // success does not hide it.
                    iReturn = (int)cmdProcLookup4.Parameters["@return_val"].Value;
                    if (iReturn == 0) // success
                    {
                        iReturn = 0;
                    }
                    else if(iReturn==-1)	// error -- failed to post
                    {
                        iReturn = IntegrationPostFailed;
                    }
                    else if(iReturn==-2)	// nothing to post, not an error.
                    {
                        iReturn = IntegrationOK;
                    }
                    else	// general error
                    {
                        iReturn = IntegrationPostFailed;
                    }
                    cmdProcLookup4.Connection.Close();
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    iReturn = IntegrationPostFailed;
                }
                catch (System.ArgumentException)
                {
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    connection.Close();
                }
                if (iReturn != IntegrationOK) iPostFailure = iReturn;

                // GLTransactionPost maps 0 and -2 to 0 and -1 to PostFailed, but other codes pass
                // through: -3 stays -3 and is then recorded as a failure.
                strText = "p_base.GLTransactionPost";
                SqlCommand cmdProcLookup5 = new SqlCommand(strText, connection);
                try
                {
                    cmdProcLookup5.CommandText = strText;
                    cmdProcLookup5.CommandType = CommandType.StoredProcedure;
                    cmdProcLookup5.CommandTimeout = 0;
                    cmdProcLookup5.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    cmdProcLookup5.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    cmdProcLookup5.Parameters.Add("@integration_id", System.Data.SqlDbType.NVarChar, 10);
                    cmdProcLookup5.Parameters.Add("@company_item", System.Data.SqlDbType.Int);
                    cmdProcLookup5.Parameters["@company_item"].Value = company_item;
                    cmdProcLookup5.Parameters.Add("@refresh", System.Data.SqlDbType.Int);
                    cmdProcLookup5.Parameters["@refresh"].Value = iRefresh;
                    cmdProcLookup5.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
                    cmdProcLookup5.Parameters["@return_val"].Value = 0;
                    cmdProcLookup5.Parameters["@return_val"].Direction = ParameterDirection.Output;
                    cmdProcLookup5.Parameters["@entity_id"].Value = iEntity;
                    cmdProcLookup5.Parameters["@user_id"].Value = iUser;
                    cmdProcLookup5.Parameters["@integration_id"].Value = integrationCode;
                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();
                    cmdProcLookup5.ExecuteNonQuery();
                    iReturn = (int)cmdProcLookup5.Parameters["@return_val"].Value;
                    if (iReturn == 0) // success
                    {
                        iReturn = 0;
                    }
                    if (iReturn == -1)	// error -- failed to post
                    {
                        iReturn = IntegrationPostFailed;
                    }
                    if (iReturn == -2)	// nothing to post, not an error.
                    {
                        iReturn = 0;
                    }
                    cmdProcLookup5.Connection.Close();
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    iReturn = IntegrationPostFailed;
                }
                catch (System.ArgumentException)
                {
                    // ignore error
                }
                catch (System.Exception)
                {
                    // ignore error
                }
                finally
                {
                    connection.Close();
                }
                if (iReturn != IntegrationOK) iPostFailure = iReturn;
            } // foreach fiscal year
            // With no failure, the result is the last year's GLTransactionPost outcome, which is
            // then 0.
            if (iPostFailure != IntegrationOK) iReturn = iPostFailure;
            return iReturn;
        }

        /// <summary>
        /// Loads the service URLs and credentials for a link into the fields every REST call uses.
        /// iLookupType 2 reads the gl_link row directly, with iLink as its gl_link_id; other values
        /// go through the entity's link with sequence iLink. Returns false only when the entity
        /// check yields -1, otherwise true once the fields are set.
        /// </summary>
        public bool Configure(int iEntity,int iLink,int iLookupType, SqlConnection connection)
        {
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
 
            string strText = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";

            SqlCommand cmdProcLookup = new SqlCommand(strText, connection);
            cmdProcLookup.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@garviza_entity_id"].Value = iEntity;
            cmdProcLookup.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            cmdProcLookup.Parameters["@return_val"].Direction = ParameterDirection.Output;
            cmdProcLookup.CommandText = strText;
            cmdProcLookup.CommandType = CommandType.Text;
            cmdProcLookup.CommandTimeout = 0;
            if (connection.State == System.Data.ConnectionState.Closed)
               connection.Open();
            cmdProcLookup.ExecuteNonQuery();
            if ((int)cmdProcLookup.Parameters["@return_val"].Value == -1)	// error -- garviza entity_id is zero
            {
                return false;
            }

            if (iLookupType != 2)
            {
                strText = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join "
                            + " gl_link g on l.gl_link_id = g.gl_link_id "
                            + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            }
            else
            {
                strText = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from gl_link g "
                            + " where g.integration_installed = 1 and g.gl_link_id= @link_seq";
            }
	            cmdProcLookup.CommandText=strText;
                cmdProcLookup.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
                cmdProcLookup.Parameters["@link_seq"].Value = iLink;
                cmdProcLookup.Parameters.Add("@gl_odata_server", System.Data.SqlDbType.NVarChar, 250);
                cmdProcLookup.Parameters["@gl_odata_server"].Direction = ParameterDirection.Output;
                cmdProcLookup.Parameters.Add("@gl_api_server", System.Data.SqlDbType.NVarChar, 250);
                cmdProcLookup.Parameters["@gl_api_server"].Direction = ParameterDirection.Output;
                cmdProcLookup.Parameters.Add("@gl_uid", System.Data.SqlDbType.NVarChar, -1);
                cmdProcLookup.Parameters["@gl_uid"].Direction = ParameterDirection.Output;
                cmdProcLookup.Parameters.Add("@gl_key", System.Data.SqlDbType.NVarChar, -1);
                cmdProcLookup.Parameters["@gl_key"].Direction = ParameterDirection.Output;
                cmdProcLookup.Parameters.Add("@gl_api_client_id", System.Data.SqlDbType.NVarChar, -1);
                cmdProcLookup.Parameters["@gl_api_client_id"].Direction = ParameterDirection.Output;
                cmdProcLookup.Parameters.Add("@gl_api_client_secret", System.Data.SqlDbType.NVarChar, -1);
                cmdProcLookup.Parameters["@gl_api_client_secret"].Direction = ParameterDirection.Output;
	            if (connection.State == System.Data.ConnectionState.Closed)
	               connection.Open();
                cmdProcLookup.ExecuteNonQuery();

            // A trailing backslash is dropped and a trailing "/" is added, so "x\" becomes "x/"
            // and "x/" stays; an empty value makes Substring throw.
            string odataServerName = cmdProcLookup.Parameters["@gl_odata_server"].Value.ToString();
            if (odataServerName.Substring(odataServerName.Length - 1, 1).CompareTo("\\") == 0)
                odataServerName = odataServerName.Substring(0, odataServerName.Length - 1);
		    if (odataServerName.Substring(odataServerName.Length - 1, 1).CompareTo("/") != 0)
			    odataServerName+="/";
            // The API URL only loses a trailing backslash and gets no "/" added.
            string apiServerName = cmdProcLookup.Parameters["@gl_api_server"].Value.ToString();
            if (apiServerName.Substring(apiServerName.Length - 1, 1).CompareTo("\\") == 0)
                apiServerName = apiServerName.Substring(0, apiServerName.Length - 1);
            string userName = cmdProcLookup.Parameters["@gl_uid"].Value.ToString();
            string accessKey = cmdProcLookup.Parameters["@gl_key"].Value.ToString();
            string clientID = cmdProcLookup.Parameters["@gl_api_client_id"].Value.ToString();
            string clientSecret = cmdProcLookup.Parameters["@gl_api_client_secret"].Value.ToString();
            // Each masked value is passed through NativeMethods.UnMask into a 5000-character
            // buffer, and the buffer's text is stored; the client id is stored as read.
            StringBuilder sb1 = new StringBuilder("",5000);
		    NativeMethods.UnMask(userName,sb1,5000);
		    StringBuilder sb2 = new StringBuilder("",5000);
		    NativeMethods.UnMask(accessKey,sb2,5000);
            StringBuilder sb3 = new StringBuilder("", 5000);
            NativeMethods.UnMask(clientSecret, sb3, 5000);

            theClientID = clientID;
            theClientSecret = sb3.ToString();
            theODataServerName = odataServerName;
            theAPIServerName = apiServerName;
            theUserName = sb1.ToString();
            theAccessKey = sb2.ToString();

            return true;
        }
        public string PrepareResult(string theString)
        {
            string theReturnString = theString.Replace("/$entity\",", "/$entity\", val{");
            if (theReturnString.CompareTo(theString) == 0)
            {
                theReturnString = theString;
            }
            else
            {
                int theDelimIndex = theReturnString.IndexOf(", val{");
                if (theDelimIndex >= 0)
                    theReturnString = theReturnString.Substring(theDelimIndex + 5);
                theReturnString = theReturnString.Replace("}}", "}");

            }
            return theReturnString;
        }
        /// <summary>
        /// Posts a password grant with user, key, client id and secret, each URL-encoded, to
        /// theAPIServerName, reads access_token from the reply, and returns a new GET request that
        /// carries it as a bearer header. Every REST method calls this once per request, so each
        /// call costs a token round trip.
        /// </summary>
        private RestSharp.RestRequest GetRequestAuthClient()
        {
            // SecurityProtocol is process-wide, so setting it here affects every later connection
            // in the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            var client1 = new RestSharp.RestClient(theAPIServerName);
            var request1 = new RestRequest(Method.POST);
            request1.AddHeader("cache-control", "no-cache");
            request1.AddHeader("content-type", "application/x-www-form-urlencoded");
            request1.AddParameter("application/x-www-form-urlencoded", "grant_type=password&scope=api&username=" + Uri.EscapeDataString(theUserName) + "&password=" + Uri.EscapeDataString(theAccessKey) + "&client_id=" + Uri.EscapeDataString(theClientID) + "&client_secret=" + Uri.EscapeDataString(theClientSecret), ParameterType.RequestBody);
            // A reply that is not JSON makes Parse throw; a reply without access_token leaves the
            // header as "Bearer " with nothing after it.
            dynamic tokenResponse = Newtonsoft.Json.Linq.JObject.Parse(client1.Execute(request1).Content);
            string authToken = tokenResponse.access_token;
            request1 = new RestSharp.RestRequest(Method.GET);
            request1.AddHeader("authorization", "Bearer " + authToken);
            request1.AddHeader("cache-control", "no-cache");
            return request1;
        }

        /// <summary>
        /// Forwards to GetRequestAuthClient; every REST method gets its request through here.
        /// </summary>
        private RestSharp.RestRequest GetRequestAuthBasic()
        {
            return GetRequestAuthClient();
        }
    }
}
