/*
 * Pulls general-ledger data from a remote OData service and hands each JSON page to the
 * integration stored procedure, which is called through one shared command with a numbered
 * @integrate_step, and finally runs the posting procedures. Configure must run first: it fills the
 * server addresses and credentials that every REST call uses, and each request fetches a fresh
 * bearer token through GetRequestAuthClient. Integrate drives a full run: it reads the link and
 * settings, builds the shared integrateCommand, then stages and applies segments, account types,
 * calendar, books and currencies. It then fetches transactions, balances and budgets per year and
 * calls p_base.RawPost and p_base.GLTransactionPost. The paging helpers share integrateCommand and
 * theReturnedJson, so Integrate or the integer GetSegmentDef must have created the command before
 * them. ExecuteCommand and ExecuteCommandLoop retry HTTP 429 answers after the Retry-After delay
 * and log each pause to the events table.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace DorraTra
{
    /// <summary>
    /// One instance holds both the connection settings filled by Configure and the per-run state
    /// set by Integrate, and every method reads these same fields, so calls on one instance depend
    /// on what earlier calls left behind.
    /// </summary>
    public class Elite3EConnector
    {
        /// <summary>
        /// Base address for every OData query. Configure makes it end in a forward slash so
        /// entity-set names such as GLAcct/ or UnitPeriod/ can be appended directly. It is empty
        /// until Configure runs.
        /// </summary>
        private string theODataServerName = "";
        /// <summary>
        /// Address that GetRequestAuthClient posts the client-credentials form to. Configure strips
        /// one trailing backslash from it but adds no slash.
        /// </summary>
        private string theAPIServerName = "";
        /// <summary>
        /// Sent as the scope value in the token request, not as a login name.
        /// </summary>
        private string theUserName = "";
        /// <summary>
        /// Sent on every data request as the value of the instance-id header.
        /// </summary>
        private string theAccessKey = "";
        /// <summary>
        /// theClientID and theClientSecret go into the token request body as client_id and
        /// client_secret.
        /// </summary>
        private string theClientID = "";
        private string theClientSecret = "";
        /// <summary>
        /// Added as the x-subscription-key header only when non-empty, so an empty value leaves the
        /// header out entirely.
        /// </summary>
        private string theSubscriptionKey = "";
        private string theReturnedJson = "";
        /// <summary>
        /// Segment number of the natural account. It is -1 until Integrate reads it from the
        /// segments table, and Integrate may overwrite it while rebuilding segments. LoadSegment
        /// compares source segment numbers against it.
        /// </summary>
        private int account_seg_id = -1;
        /// <summary>
        /// iGarvizaEntity and iGarvizaUser hold -1 until Integrate copies its arguments in.
        /// Throttle and error log rows, staging-length queries and the command built by the integer
        /// GetSegmentDef all read them.
        /// </summary>
        private int iGarvizaEntity = -1;
        private int iGarvizaUser = -1;
        /// <summary>
        /// Column names of the integration options row. Integrate reads default_item from the row
        /// it is given and reuses book_filter as the DataSet table name for the book settings.
        /// </summary>
        const string IntegrationOptionsTableName = "IntegrationOptions";
        const string IntegrationOptionsGLEntityCodeField = "gl_entity_code";
        const string IntegrationOptionsBatchNameField = "batch_name";
        const string IntegrationOptionsIntegrationCodeField = "integration_code";
        const string IntegrationOptionsIntegrateSegmentsField = "integrate_segments";
        const string IntegrationOptionsIntegrateBalancesField = "integrate_balances";
        const string IntegrationOptionsFilterYearField = "year_filter";
        const string IntegrationOptionsFilterBookField = "book_filter";
        const string IntegrationOptionsFilterPeriodField = "period_filter";
        const string IntegrationOptionsClearPosted = "clear_posted";
        const string IntegrationOptionsReverseSigns = "reverse_signs";
        const string IntegrationOptionsRemoveExistingItems = "RemoveExisting";
        const string IntegrationOptionsCompanyItemField = "default_item";
        const string IntegrationOptionsLinkSeq = "link_num";
        const string IntegrationOptionsRunFlag = "run";
        const string IntegrationOptionsInputDefIDField = "input_def_id";
        const string IntegrationOptionsRebuildDataMart = "reload_data_mart";
        /// <summary>
        /// Result codes returned by Integrate; negative values mark failure. A zero or -2 from the
        /// posting procedures maps to IntegrationOK.
        /// </summary>
        const int IntegrationOK = 0;
        const int IntegrationNotEnabled = -100;
        const int IntegrationNotConfigured = -200;
        const int IntegrationInvalidOptions = -300;
        const int IntegrationPostFailed = -400;
        const int IntegrationNoData = -500;
        const int IntegrationError = -99999;
        const int IntegrateStepPrepare = -99;
        const int IntegrateStepSegments = 90;
        const int IntegrateStepLoadFullAccount = 71;
        const int IntegrateStepFullAccount = 72;
        const int IntegrateStepBudgetLinesLoad = 75;
        const int IntegrateStepBookCodeLoad = 87;
        const int IntegrateStepAccountTypeLoad = 88;
        const int IntegrateStepLoadCalendar = 89;
        const int IntegrateStepBooks = 91;
        const int IntegrateStepCalendar = 92;
        const int IntegrateStepCurrency = 93;
        const int IntegrateStepTransactionDetailFields = 94;
        const int IntegrateStepData = 95;
        const int IntegrateStepAccountTypes = 96;
        const int IntegrateStepBudgetLoad = 97;
        const int IntegrateStepBalanceData = 98;
        const int IntegrateStepTransactionData = 99;
        const int IntegrateStepUnpostedTransactionData = 9999;
        /// <summary>
        /// Page size for $top and the stride for $skip in every paging loop. Configure also uses it
        /// as the buffer size for unmasked values. Example: the third page, loop index 2, requests
        /// $top=5000&amp;$skip=10000.
        /// </summary>
        const int iThrottleLimit = 5000;
        SqlCommand integrateCommand;
        /// <summary>
        /// Set by Integrate when gl_mapping has rows for this entity and link. It decides whether
        /// destination segment numbers are remapped in the segment loop.
        /// </summary>
        bool bUseMapping;
        /// <summary>
        /// Returns every unit as an item/info table, the layout also used by GetYears and GetBooks.
        /// item is the unit code and info its description. Only one request is made, with no
        /// paging, so all units must fit in a single response.
        /// </summary>
        public DataTable GetCompanies()
        {
            DataTable tblItems = new DataTable();
            tblItems.TableName = "gl_items_list";
            DataColumn theColumnItems;
            theColumnItems = new DataColumn();
            theColumnItems.DataType = System.Type.GetType("System.String");
            theColumnItems.ColumnName = "item";
            theColumnItems.ReadOnly = false;
            theColumnItems.Unique = false;
            tblItems.Columns.Add(theColumnItems);

            theColumnItems = new DataColumn();
            theColumnItems.DataType = System.Type.GetType("System.String");
            theColumnItems.ColumnName = "info";
            theColumnItems.ReadOnly = false;
            theColumnItems.Unique = false;
            tblItems.Columns.Add(theColumnItems);

            // The response is parsed dynamically and its value array is walked. Each element is
            // re-serialised and bound to the company type to read Code and Description.
            dynamic companyInfo = JsonConvert.DeserializeObject(new RestClient(theODataServerName + @"NxUnit/?$select=Code,Description").Execute(GetRequestAuthBasic()).Content.ToString());
            JArray valueArrayBooks = companyInfo["value"];
            var json_serializer_B = new JsonSerializer();
            foreach (JToken child in valueArrayBooks)
            {
                JObject bookInfo = (JObject)child;
                Elite3ECompany theOneItem = JsonConvert.DeserializeObject<Elite3ECompany>(bookInfo.ToString());
                DataRow newrowItems = tblItems.NewRow();
                newrowItems["item"] = theOneItem.Code;
                // An empty description falls back to the code so that info always has display
                // text. For example, a unit with Code U1 and no description shows U1 in both
                // columns.
                if (theOneItem.Description.Length == 0)
                    newrowItems["info"] = theOneItem.Code;
                else
                    newrowItems["info"] = theOneItem.Description;
                tblItems.Rows.Add(newrowItems);
            }
            return tblItems;
        }
        /// <summary>
        /// Reads Code, Description, Currency and FisStartMonthList of the requested unit from the
        /// unit query response.
        /// </summary>
        public Elite3ECompany GetCompany(string d365Company)
        {
            Elite3ECompany returnCompany = new Elite3ECompany();

            // The code is spliced into the $filter in single quotes, and only element [0] of value
            // is read. If no unit matches, the empty array makes that index throw before any field
            // is read.
            JObject companyInfo = (JObject)((JObject)JsonConvert.DeserializeObject(new RestClient(theODataServerName + @"NxUnit/?$select=Code,Description,Currency,FisStartMonthList&$filter=Code eq '" + d365Company + "'").Execute(GetRequestAuthBasic()).Content.ToString()))["value"][0];
            returnCompany.Code = companyInfo["Code"].ToString();
            returnCompany.Description = companyInfo["Description"].ToString();
            returnCompany.Currency = companyInfo["Currency"].ToString();
            returnCompany.FisStartMonthList = companyInfo["FisStartMonthList"].ToString();
            return returnCompany;
        }
        /// <summary>
        /// Stages the whole chart of accounts for one unit. Pages of index, unmasked alias and
        /// description go to the procedure under IntegrateStepLoadFullAccount, and Integrate
        /// applies them at the very end with IntegrateStepFullAccount.
        /// </summary>
        public void GetFullAccountList(string companyCode, SqlConnection connection)
        {
            string theCommand = theODataServerName + @"GLAcct/?$select=AcctIndex,UnMaskedAlias,Description";
            theCommand += "&$filter=NxUnit eq '" + companyCode + "'";
            ExecuteCommandLoop(theCommand, IntegrateStepLoadFullAccount, iThrottleLimit, connection);
        }
        /// <summary>
        /// Stages the unit's fiscal periods with their begin and end dates. They are ordered by
        /// year then period so that pages arrive in calendar order, and Integrate applies them
        /// afterwards with IntegrateStepCalendar.
        /// </summary>
        public void GetCalendar(string companyCode, SqlConnection connection)
        {
            string theCommand = theODataServerName + @"UnitPeriod/?$select=FiscalYear,PeriodNumber,PeriodNameLookup,BegDate,EndDate&$orderby=FiscalYear,PeriodNumber";
            theCommand += "&$filter=NxUnit eq '" + companyCode + "'";
            ExecuteCommandLoop(theCommand, IntegrateStepLoadCalendar, iThrottleLimit, connection);
        }

        /// <summary>
        /// Resolves the remote company code for an entity and link sequence from the local link
        /// tables, then delegates to the string overload.
        /// </summary>
        public DataTable GetYears(int iEntity, int iLink, SqlConnection connection)
        {
            string theCommand;
            // The query requires the entity to be GL-linked and the link's integration to be
            // installed. When nothing matches, the output parameter comes back as DBNull and
            // ToString below yields an empty code.
            theCommand = "select @gl_company_code = company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
                        + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand oneCommand = new SqlCommand(theCommand, connection);
            oneCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            oneCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            oneCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            oneCommand.Parameters["@link_seq"].Value = iLink;
            oneCommand.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            oneCommand.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            oneCommand.CommandText = theCommand;
            oneCommand.CommandType = CommandType.Text;
            oneCommand.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed) connection.Open();
            oneCommand.ExecuteNonQuery();
            string d365Company = oneCommand.Parameters["@gl_company_code"].Value.ToString();
            return GetYears(d365Company);
        }

        /// <summary>
        /// Lists the fiscal years of one unit as an item/info table, with the year in both columns.
        /// </summary>
        public DataTable GetYears(string d365Company)
        {
            DataTable tblItems = new DataTable();
            tblItems.TableName = "gl_items_list";
            DataColumn theColumnItems;
            theColumnItems = new DataColumn();
            theColumnItems.DataType = System.Type.GetType("System.String");
            theColumnItems.ColumnName = "item";
            theColumnItems.ReadOnly = false;
            theColumnItems.Unique = false;
            tblItems.Columns.Add(theColumnItems);

            theColumnItems = new DataColumn();
            theColumnItems.DataType = System.Type.GetType("System.String");
            theColumnItems.ColumnName = "info";
            theColumnItems.ReadOnly = false;
            theColumnItems.Unique = false;
            tblItems.Columns.Add(theColumnItems);

            // The $apply groupby on unit and fiscal year makes the service return one row per
            // distinct year instead of one per period. For example, twelve periods in each of two
            // years collapse to two rows, ordered by FiscalYear.
            dynamic companyInfo = JsonConvert.DeserializeObject(new RestClient(theODataServerName + @"UnitPeriod/?$orderby=FiscalYear&$apply=filter((NXUnit eq '" + d365Company + "'))/groupby((NxUnit,FiscalYear))").Execute(GetRequestAuthBasic()).Content.ToString());
            JArray valueArrayBooks = companyInfo["value"];
            var json_serializer_B = new JsonSerializer();
            foreach (JToken child in valueArrayBooks)
            {
                JObject yearInfo = (JObject)child;
                KineticYears theOneItem = JsonConvert.DeserializeObject<KineticYears>(yearInfo.ToString());
                var aYear = theOneItem.FiscalYear;
                DataRow newrowItems = tblItems.NewRow();
                newrowItems["item"] = aYear;
                newrowItems["info"] = aYear;
                tblItems.Rows.Add(newrowItems);
            }
            return tblItems;
        }

        public DataTable GetCurrencies(string companyCode, DateTime last_run, int iRefresh)
        {
            DataTable tblCurrencies = new DataTable();
            tblCurrencies.TableName = "currencies";
            DataColumn theColumnCurrencies;
            theColumnCurrencies = new DataColumn();
            theColumnCurrencies.DataType = System.Type.GetType("System.String");
            theColumnCurrencies.ColumnName = "id";
            theColumnCurrencies.ReadOnly = false;
            theColumnCurrencies.Unique = false;
            tblCurrencies.Columns.Add(theColumnCurrencies);

            theColumnCurrencies = new DataColumn();
            theColumnCurrencies.DataType = System.Type.GetType("System.String");
            theColumnCurrencies.ColumnName = "code";
            theColumnCurrencies.ReadOnly = false;
            theColumnCurrencies.Unique = false;
            tblCurrencies.Columns.Add(theColumnCurrencies);

            theColumnCurrencies = new DataColumn();
            theColumnCurrencies.DataType = System.Type.GetType("System.String");
            theColumnCurrencies.ColumnName = "displayName";
            theColumnCurrencies.ReadOnly = false;
            theColumnCurrencies.Unique = false;
            tblCurrencies.Columns.Add(theColumnCurrencies);

            theColumnCurrencies = new DataColumn();
            theColumnCurrencies.DataType = System.Type.GetType("System.String");
            theColumnCurrencies.ColumnName = "symbol";
            theColumnCurrencies.ReadOnly = false;
            theColumnCurrencies.Unique = false;
            tblCurrencies.Columns.Add(theColumnCurrencies);

            theColumnCurrencies = new DataColumn();
            theColumnCurrencies.DataType = System.Type.GetType("System.String");
            theColumnCurrencies.ColumnName = "amountDecimalPlaces";
            theColumnCurrencies.ReadOnly = false;
            theColumnCurrencies.Unique = false;
            tblCurrencies.Columns.Add(theColumnCurrencies);

            theColumnCurrencies = new DataColumn();
            // base is Int16 while the other columns are strings. Integrate compares its string
            // form with "1" to set the default-currency flag.
            theColumnCurrencies.DataType = System.Type.GetType("System.Int16");
            theColumnCurrencies.ColumnName = "base";
            theColumnCurrencies.ReadOnly = false;
            theColumnCurrencies.Unique = false;
            tblCurrencies.Columns.Add(theColumnCurrencies);

            string theCommand = theODataServerName + @"NxCurrencyCode/?$select=CurrCode,Description,Symbol,Rounding";

            var client = new RestClient(theCommand);
            DataRow newrowCurrencies = tblCurrencies.NewRow();
            newrowCurrencies["code"] = "USD";
            newrowCurrencies["displayName"] = "US Dollars";
            newrowCurrencies["symbol"] = "$";
            newrowCurrencies["amountDecimalPlaces"] = 2;
            newrowCurrencies["base"] = 1;
            tblCurrencies.Rows.Add(newrowCurrencies);

            return tblCurrencies;
        }

        /// <summary>
        /// Resolves the company code for an entity and link and returns the segment table from the
        /// string overload. If no integrateCommand exists yet, it first builds one and runs the
        /// prepare step, so that later paging calls on this instance have a command to reuse.
        /// </summary>
        public DataTable GetSegmentDef(int iEntity, int iLink, SqlConnection connection)
        {
            string theCommand;

            // The command is built only once per instance. A command already created by Integrate
            // is left as it is, with that run's values.
            if (integrateCommand == null)
            {
                theCommand = "p_rpt.gl_integration_Elite3EAPI";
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
                // This path sends a fixed integration code and @refresh 1, whereas Integrate takes
                // the code from the link row and the refresh flag from its caller.
                integrateCommand.Parameters["@integration_code"].Value = "~E3EA~";
                integrateCommand.Parameters.Add("@refresh", SqlDbType.SmallInt);
                integrateCommand.Parameters["@refresh"].Value = 1;
                integrateCommand.Parameters.Add("@json", SqlDbType.NVarChar, -1);
                integrateCommand.Parameters["@json"].Value = "";
                integrateCommand.Parameters.Add("@segSource", SqlDbType.SmallInt);

                // These are instance fields, so before any Integrate call the entity, user and
                // natural-segment values sent here are all -1 rather than the iEntity argument.
                // Only @link uses an argument.
                integrateCommand.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
                integrateCommand.Parameters["@seglabels"].Value = 1;
                integrateCommand.Parameters["@user_id"].Value = iGarvizaUser;
                integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
                integrateCommand.Parameters["@year"].Value = "";
                integrateCommand.Parameters["@company_item"].Value = -1;
                integrateCommand.Parameters["@link"].Value = iLink;
                integrateCommand.Parameters["@segSource"].Value = -1;
                if (connection.State == ConnectionState.Closed) connection.Open();
                integrateCommand.ExecuteNonQuery();
            }

            // This is the same company lookup as in GetYears and GetBooks. An unmatched entity or
            // link gives an empty code.
            theCommand = "select @gl_company_code = company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
                        + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand oneCommand = new SqlCommand(theCommand, connection);
            oneCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            oneCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            oneCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            oneCommand.Parameters["@link_seq"].Value = iLink;
            oneCommand.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            oneCommand.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            oneCommand.CommandText = theCommand;
            oneCommand.CommandType = CommandType.Text;
            oneCommand.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed) connection.Open();
            oneCommand.ExecuteNonQuery();
            string d365Company = oneCommand.Parameters["@gl_company_code"].Value.ToString();
            return GetSegmentDef(d365Company, connection);
        }

        /// <summary>
        /// Returns one row per segment from GLSegmentControl, ordered by seg_num. item is the
        /// description, info the length, source_seg and seg_num both the remote number, and Seglist
        /// the SegmentArch value.
        /// </summary>
        public DataTable GetSegmentDef(string d365Company, SqlConnection connection)
        {
            DataTable theSegmentListTable = new DataTable();
            theSegmentListTable.TableName = "gl_items_list";
            DataColumn theColumnSegments;
            theColumnSegments = new DataColumn();
            theColumnSegments.DataType = System.Type.GetType("System.String");
            theColumnSegments.ColumnName = "item";
            theColumnSegments.ReadOnly = false;
            theColumnSegments.Unique = false;
            theSegmentListTable.Columns.Add(theColumnSegments);

            theColumnSegments = new DataColumn();
            // info is Int32 because Integrate unboxes it with a direct (int) cast when writing
            // max_length. A string column there would make that cast throw.
            theColumnSegments.DataType = System.Type.GetType("System.Int32");
            theColumnSegments.ColumnName = "info";
            theColumnSegments.ReadOnly = false;
            theColumnSegments.Unique = false;
            theSegmentListTable.Columns.Add(theColumnSegments);

            theColumnSegments = new DataColumn();
            theColumnSegments.DataType = System.Type.GetType("System.Int32");
            theColumnSegments.ColumnName = "source_seg";
            theColumnSegments.ReadOnly = false;
            theColumnSegments.Unique = false;
            theSegmentListTable.Columns.Add(theColumnSegments);

            theColumnSegments = new DataColumn();
            theColumnSegments.DataType = System.Type.GetType("System.Int32");
            theColumnSegments.ColumnName = "seg_num";
            theColumnSegments.ReadOnly = false;
            theColumnSegments.Unique = false;
            theSegmentListTable.Columns.Add(theColumnSegments);

            theColumnSegments = new DataColumn();
            theColumnSegments.DataType = System.Type.GetType("System.String");
            theColumnSegments.ColumnName = "Seglist";
            theColumnSegments.ReadOnly = false;
            theColumnSegments.Unique = false;
            theSegmentListTable.Columns.Add(theColumnSegments);

            var client = new RestClient(theODataServerName + @"GLSegmentControl?$orderby=seg_num&$select=seg_num,seg_num,seg_desc,seg_length,SegmentArch");
            // Uses ExecuteCommand rather than a bare client, so this request gets the ten-minute
            // timeout and the 429 retry with event logging.
            dynamic companyInfo = JsonConvert.DeserializeObject(ExecuteCommand(theODataServerName + @"GLSegmentControl?$orderby=seg_num&$select=seg_num,seg_num,seg_desc,seg_length,SegmentArch", connection).Content.ToString());
            JArray valueArrayBooks = companyInfo["value"];

            int segCount = 0;
            foreach (JObject child in valueArrayBooks)
            {
                segCount += 1;
                var json_serializer_B = new JsonSerializer();
                // NullValueHandling.Ignore skips null JSON members, so a null seg_length or
                // SegmentArch leaves the property's default value instead of failing the bind.
                Elite3EDimensions theOneItem = JsonConvert.DeserializeObject<Elite3EDimensions>(child.ToString(), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                DataRow newrowItems = theSegmentListTable.NewRow();
                newrowItems["item"] = theOneItem.seg_desc;
                newrowItems["info"] = theOneItem.seg_length;
                // Both columns start out equal. Integrate treats source_seg as the remote number
                // and may replace the destination from gl_mapping.
                newrowItems["source_seg"] = theOneItem.seg_num;
                newrowItems["seg_num"] = theOneItem.seg_num;
                // Integrate passes this value to LoadSegment as the name of the entity set to
                // query for that segment's values.
                newrowItems["Seglist"] = theOneItem.SegmentArch;
                theSegmentListTable.Rows.Add(newrowItems);
            }
            return theSegmentListTable;
        }

        /// <summary>
        /// Counts the company's accounts, pages them into the procedure under step 1, then returns
        /// the longest code that reached staging segment 1 for this entity and user.
        /// integrateCommand must already exist, because each page is sent through it.
        /// </summary>
        public int GetAccounts(string d365Company, DateTime last_run, int iRefresh, SqlConnection connection)
        {
            DataTable tblDimensions = new DataTable();
            tblDimensions.TableName = "gl_account_list";
            DataColumn theColumn;
            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "number";
            theColumn.ReadOnly = false;
            theColumn.Unique = false;
            tblDimensions.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "displayName";
            theColumn.ReadOnly = false;
            theColumn.Unique = false;
            tblDimensions.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "category";
            theColumn.ReadOnly = false;
            theColumn.Unique = false;
            tblDimensions.Columns.Add(theColumn);

            string theCommand = theODataServerName + @"Company('" + d365Company + "')MSXAccounts";
            long iTotalRecords = 0;

            string theCountCommand = theCommand;
            string theFilter = "";

            // The count request is the entity path plus /$count?, and the service answers with a
            // bare number rather than JSON.
            theCountCommand += @"/$count?" + theFilter;

            var client = new RestClient(theCountCommand);
            string theResults = ExecuteCommand(theCountCommand, connection).Content;
            // \p{C} removes control and format characters such as CR, LF or a leading byte-order
            // mark, so that the bare count parses as a number.
            theResults = Regex.Replace(theResults, @"\p{C}+", string.Empty);

            try
            {
                theResults.Trim();
                iTotalRecords = long.Parse(theResults);
            }
            catch (Exception theError)
            {
                string s = theError.Message;
                iTotalRecords = Convert.ToInt64(theResults);
            }
            // Pages are counted by ceiling division. 12,001 records give 12001/5000 = 2, and since
            // 2 × 5000 = 10,000 is below 12,001 a third page is added, with skips 0, 5000 and
            // 10000. Any count up to 5000, including 0, keeps one page.
            long iThrottleCount = 1;
            if (iTotalRecords > iThrottleLimit)
            {
                iThrottleCount = iTotalRecords / iThrottleLimit;
                if ((iThrottleCount * iThrottleLimit) < iTotalRecords) iThrottleCount += 1;
            }
            for (int i = 0; i < iThrottleCount; i++)
            {
                theCommand = theODataServerName + @"Company('" + d365Company + "')MSXAccounts?$skip=";
                int iSkip = i * iThrottleLimit;
                // Each page rebuilds the URL from scratch with its own $skip and the fixed $top,
                // then appends the field selection.
                theCommand = theCommand + iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "& " + theFilter;
                theCommand += "&$select=No,Name,Account_Category,Account_Type";
                client = new RestClient(theCommand);
                string theJSON = ((JObject)JsonConvert.DeserializeObject(ExecuteCommand(theCommand, connection).Content.ToString()))["value"].ToString();
                theReturnedJson = theJSON;
                // Step 1 is passed as a literal here rather than as one of the step constants.
                integrateCommand.Parameters["@integrate_step"].Value = 1;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed) connection.Open();
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                theReturnedJson = "";
            }

            // Reads back the maximum code length written to staging segment 1 for this entity and
            // user, through an output parameter that is then parsed as an int.
            theCommand = "select @len=max(len(code)) from p_rpt.gl_segment_staging where seg_num=1 and entity_id = @garviza_entity_id and user_id=@user_id";
            SqlCommand theInsert = new SqlCommand(theCommand, connection);
            theInsert.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theInsert.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
            theInsert.Parameters.Add("@user_id", SqlDbType.Int);
            theInsert.Parameters["@user_id"].Value = iGarvizaUser;
            theInsert.Parameters.Add("@len", SqlDbType.Int);
            theInsert.Parameters["@len"].Direction = ParameterDirection.Output;
            theInsert.CommandText = theCommand;
            theInsert.CommandType = CommandType.Text;
            theInsert.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theInsert.ExecuteNonQuery();
            return int.Parse(theInsert.Parameters["@len"].Value.ToString());
        }
        /// <summary>
        /// Uses the same count-then-page pattern as GetAccounts for the values of one dimension.
        /// Pages are sent under step iSeg, and the method returns the longest staged code for that
        /// segment, or 0 when there is none.
        /// </summary>
        public int GetD365DimValues(string dimensionID, string d365Company, DateTime last_run, int iRefresh, int iSeg, SqlConnection connection)
        {
            DataTable tblDimensions = new DataTable();
            tblDimensions.TableName = "gl_dimension_list";
            DataColumn theColumn;
            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "id";
            theColumn.ReadOnly = false;
            theColumn.Unique = false;
            tblDimensions.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "code";
            theColumn.ReadOnly = false;
            theColumn.Unique = false;
            tblDimensions.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "displayName";
            theColumn.ReadOnly = false;
            theColumn.Unique = false;
            tblDimensions.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.DateTime");
            theColumn.ColumnName = "lastModifiedDateTime";
            theColumn.ReadOnly = false;
            theColumn.Unique = false;
            tblDimensions.Columns.Add(theColumn);

            string theCommand = theODataServerName + "companies(" + d365Company + ")/dimensions(" + dimensionID + ")/dimensionValues";
            long iTotalRecords = 0;

            string theCountCommand = theCommand;
            string theFilter = "";

            // Only an incremental run (iRefresh 0) narrows the request to values modified since
            // last_run, written in round-trip format with a Z appended. Any other iRefresh value
            // fetches all values.
            if (iRefresh == 0)
            {
                theFilter += "?$filter=lastModifiedDateTime ge " + last_run.ToString("o") + "Z";
            }
            theCountCommand += @"/$count?" + theFilter;

            var client = new RestClient(theCountCommand);
            string theResults = ExecuteCommand(theCountCommand, connection).Content;
            theResults = Regex.Replace(theResults, @"\p{C}+", string.Empty);

            try
            {
                theResults.Trim();
                iTotalRecords = long.Parse(theResults);
            }
            catch (Exception theError)
            {
                string s = theError.Message;
                iTotalRecords = Convert.ToInt64(theResults);
            }
            long iThrottleCount = 1;
            if (iTotalRecords > iThrottleLimit)
            {
                iThrottleCount = iTotalRecords / iThrottleLimit;
                if ((iThrottleCount * iThrottleLimit) < iTotalRecords) iThrottleCount += 1;
            }
            for (int i = 0; i < iThrottleCount; i++)
            {
                theCommand = theODataServerName + "companies(" + d365Company + ")/dimensions(" + dimensionID + ")/dimensionValues?$skip=";
                int iSkip = i * iThrottleLimit;
                theCommand = theCommand + iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "& " + theFilter;
                theCommand += "&$select=code,displayName";
                client = new RestClient(theCommand);
                string theJSON = ((JObject)JsonConvert.DeserializeObject(ExecuteCommand(theCommand, connection).Content.ToString()))["value"].ToString();
                theReturnedJson = theJSON;
                // The segment number doubles as the procedure step, so these values land in the
                // staging rows for that segment.
                integrateCommand.Parameters["@integrate_step"].Value = iSeg;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed) connection.Open();
                if (theReturnedJson.Length > 0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                theReturnedJson = "";
            }

            // iSeg is written into the SQL text as a number, while entity and user stay
            // parameters. isnull turns an empty segment into 0, so the parse below succeeds.
            theCommand = "select @len=isnull(max(len(code)),0)  from p_rpt.gl_segment_staging where seg_num=" + iSeg.ToString() + " and entity_id = @garviza_entity_id and user_id=@user_id";
            SqlCommand theInsert = new SqlCommand(theCommand, connection);
            theInsert.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theInsert.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
            theInsert.Parameters.Add("@user_id", SqlDbType.Int);
            theInsert.Parameters["@user_id"].Value = iGarvizaUser;
            theInsert.Parameters.Add("@len", SqlDbType.Int);
            theInsert.Parameters["@len"].Direction = ParameterDirection.Output;
            theInsert.CommandText = theCommand;
            theInsert.CommandType = CommandType.Text;
            theInsert.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theInsert.ExecuteNonQuery();
            return int.Parse(theInsert.Parameters["@len"].Value.ToString());
        }
        /// <summary>
        /// Looks up the company code, then calls the string overload, in the same way as GetYears.
        /// </summary>
        public DataTable GetBooks(int iEntity, int iLink, SqlConnection connection)
        {
            string theCommand;
            theCommand = "select @gl_company_code = company_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
                        + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            SqlCommand oneCommand = new SqlCommand(theCommand, connection);
            oneCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            oneCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            oneCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            oneCommand.Parameters["@link_seq"].Value = iLink;
            oneCommand.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            oneCommand.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            oneCommand.CommandText = theCommand;
            oneCommand.CommandType = CommandType.Text;
            oneCommand.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed) connection.Open();
            oneCommand.ExecuteNonQuery();
            string d365Company = oneCommand.Parameters["@gl_company_code"].Value.ToString();
            return GetBooks(d365Company);
        }
        /// <summary>
        /// Merges ledger types and budget codes into one item/info table with no duplicate codes.
        /// Ledger types come first, so whichever source lists a code first supplies its
        /// description.
        /// </summary>
        public DataTable GetBooks(string d365Company)
        {
            DataTable tblItems = new DataTable();
            tblItems.TableName = "gl_items_list";
            DataColumn theColumnItems;
            theColumnItems = new DataColumn();
            theColumnItems.DataType = System.Type.GetType("System.String");
            theColumnItems.ColumnName = "item";
            theColumnItems.ReadOnly = false;
            theColumnItems.Unique = false;
            tblItems.Columns.Add(theColumnItems);

            theColumnItems = new DataColumn();
            theColumnItems.DataType = System.Type.GetType("System.String");
            theColumnItems.ColumnName = "info";
            theColumnItems.ReadOnly = false;
            theColumnItems.Unique = false;
            tblItems.Columns.Add(theColumnItems);

            // Ledger types are read in one unpaged request, and their value array is also left in
            // theReturnedJson.
            string jsonResult = ((JObject)JsonConvert.DeserializeObject(new RestClient(theODataServerName + @"GLType/?$select=Code,Description").Execute(GetRequestAuthBasic()).Content.ToString()))["value"].ToString();
            theReturnedJson = jsonResult;

            JArray valueArrayBooks = JsonConvert.DeserializeObject<JArray>(jsonResult.ToString());
            ArrayList xBooks = new ArrayList();
            foreach (JToken child in valueArrayBooks)
            {
                JObject bookInfo = (JObject)child;
                var json_serializer_B = new JsonSerializer();
                Elite3EBooks theOneItem = JsonConvert.DeserializeObject<Elite3EBooks>(bookInfo.ToString());
                // Duplicates are found by a linear scan of the codes already added.
                // string.CompareTo is culture-aware, so equality here follows the current
                // culture's rules.
                bool found = false;
                foreach (var b in xBooks)
                {
                    if (((string)b).CompareTo(theOneItem.Code.ToString()) == 0)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    DataRow newrowItems = tblItems.NewRow();
                    newrowItems["item"] = theOneItem.Code.ToString();
                    newrowItems["info"] = theOneItem.Description.ToString();
                    tblItems.Rows.Add(newrowItems);
                    xBooks.Add(theOneItem.Code.ToString());
                }
            }

            // Budget versions come next. Several versions of one budget share its GLBudget code,
            // so only the first version's name becomes the label. Example: versions V1 and V2 of
            // budget B1 give one row, item B1 with info V1; a budget coded like an existing ledger
            // type adds nothing.
            jsonResult = ((JObject)JsonConvert.DeserializeObject(new RestClient(theODataServerName + @"GLBudgetVersion/?$select=GLBudgetVersionID,GLBudget,BudgetVersionName").Execute(GetRequestAuthBasic()).Content.ToString()))["value"].ToString();
            theReturnedJson = jsonResult;
            valueArrayBooks = JsonConvert.DeserializeObject<JArray>(jsonResult.ToString());
            foreach (JToken child in valueArrayBooks)
            {
                JObject bookInfo = (JObject)child;
                var json_serializer_B = new JsonSerializer();
                Elite3EBudgetCodes theOneItem = JsonConvert.DeserializeObject<Elite3EBudgetCodes>(bookInfo.ToString());
                bool found = false;
                foreach (var b in xBooks)
                {
                    if (((string)b).CompareTo(theOneItem.GLBudget.ToString()) == 0)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    DataRow newrowItems = tblItems.NewRow();
                    newrowItems["item"] = theOneItem.GLBudget.ToString();
                    newrowItems["info"] = theOneItem.BudgetVersionName.ToString();
                    tblItems.Rows.Add(newrowItems);
                    xBooks.Add(theOneItem.GLBudget.ToString());
                }
            }

            return tblItems;
        }

        /// <summary>
        /// Stages the account classes and categories of active natural accounts under
        /// IntegrateStepAccountTypeLoad. They are grouped so that each class and category pair
        /// appears only once.
        /// </summary>
        public void GetAccountTypes(string companyName, SqlConnection connection)
        {
            string theCommand = theODataServerName + @"GLNatural/?$orderby=GLAcctClass&$apply=filter((SegValTypeList eq 'NACT' and IsActive eq true))/groupby((GLAcctClass,GLAcctCategoryList))";
            ExecuteCommandLoop(theCommand, IntegrateStepAccountTypeLoad, iThrottleLimit, connection);
        }
        public void ExecuteCommandLoop(string strCommand, int iCommandStep, int iThrottle, SqlConnection connection)
        {
            bool bMore = true;
            int iLoop = 0;
            while (bMore)
            {
                int iSkip = iLoop * iThrottle;
                // The paging options are appended with &, so strCommand must already carry a ? and
                // at least one query option, as the $select, $filter or $orderby of every caller
                // does.
                RestClient client = new RestClient(strCommand + "&$top=" + iThrottle.ToString() + "&$skip=" + iSkip.ToString());

                IRestResponse response = client.Execute(GetRequestAuthBasic());
                // A 429 answer is retried on the same URL until some other status arrives, with no
                // retry limit. Each pause is logged before the wait.
                while ((int)response.StatusCode == 429)
                {
                    // Retry-After must be present and hold whole seconds. A missing header makes
                    // ToString throw, and a date form makes int.Parse throw; either exception
                    // leaves the loop.
                    string theHeaderValue = response.Headers.Where(x => x.Name == "Retry-After").Select(x => x.Value).FirstOrDefault().ToString();
                    int iPauseSeconds = int.Parse(theHeaderValue);
                    var theThrottleCommand = new SqlDataAdapter();
                    string thecommand = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                    SqlCommand theCommand = new SqlCommand(thecommand, connection);
                    string theWarning = "Throttling Pause - Retry-After: " + theHeaderValue;
                    theCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    theCommand.Parameters.Add("@user_id", SqlDbType.Int);
                    theCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                    theCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                    theCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                    theCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                    theCommand.Parameters["@user_id"].Value = iGarvizaUser;
                    theCommand.Parameters["@command_string"].Value = new SqlString(strCommand);
                    theCommand.Parameters["@error_string"].Value = new SqlString(theWarning);
                    theCommand.Parameters["@feature"].Value = "Elite3E";
                    theThrottleCommand.InsertCommand = theCommand;
                    theThrottleCommand.InsertCommand.Connection = connection;
                    if (theThrottleCommand.InsertCommand.Connection.State != ConnectionState.Open)
                        theThrottleCommand.InsertCommand.Connection.Open();
                    theThrottleCommand.InsertCommand.ExecuteNonQuery();
                    // The log insert closes the shared connection afterwards, so the procedure
                    // call below reopens it through its Closed check.
                    theThrottleCommand.InsertCommand.Connection.Close();

                    // Blocks the calling thread for the full delay.
                    Thread.Sleep(TimeSpan.FromSeconds(iPauseSeconds));
                    response = client.Execute(GetRequestAuthBasic());
                }
                // The body must be a JSON object with a value member, otherwise this line throws.
                string theJSON = ((JObject)JsonConvert.DeserializeObject(response.Content.ToString()))["value"].ToString();

                theReturnedJson = theJSON;
                integrateCommand.Parameters["@integrate_step"].Value = iCommandStep;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == ConnectionState.Closed) connection.Open();
                // JToken.ToString renders an empty array as exactly "[]", which ends the loop.
                // That page is not sent to the procedure, although @json already holds it.
                if (theReturnedJson.CompareTo("[]")!=0)
                {
                    integrateCommand.ExecuteNonQuery();
                }
                else bMore = false;
                iLoop += 1;
            }
            // Cleared so that later steps do not see a page left over from this loop.
            theReturnedJson = "";
        }

        /// <summary>
        /// Runs one GET with a fresh token and returns the response. While the service answers 429,
        /// it logs each pause to events and retries, in the same way as ExecuteCommandLoop.
        /// </summary>
        public IRestResponse ExecuteCommand(string strCommand, SqlConnection connection)
        {
            var client = new RestClient(strCommand);
            client.Timeout = 10000 * 60; // 10 min timeout
            IRestResponse response = client.Execute(GetRequestAuthBasic());
            while ((int)response.StatusCode == 429)
            {
                string theHeaderValue = response.Headers.Where(x => x.Name == "Retry-After").Select(x => x.Value).FirstOrDefault().ToString();
                int iPauseSeconds = int.Parse(theHeaderValue);
                var theThrottleCommand = new SqlDataAdapter();
                string thecommand = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand theCommand = new SqlCommand(thecommand, connection);
                string theWarning = "Throttling Pause - Retry-After: " + theHeaderValue;
                theCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                theCommand.Parameters.Add("@user_id", SqlDbType.Int);
                theCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                theCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                theCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                theCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                theCommand.Parameters["@user_id"].Value = iGarvizaUser;
                theCommand.Parameters["@command_string"].Value = new SqlString(strCommand);
                theCommand.Parameters["@error_string"].Value = new SqlString(theWarning);
                theCommand.Parameters["@feature"].Value = "Elite3E";
                theThrottleCommand.InsertCommand = theCommand;
                theThrottleCommand.InsertCommand.Connection = connection;
                if (theThrottleCommand.InsertCommand.Connection.State != ConnectionState.Open)
                    theThrottleCommand.InsertCommand.Connection.Open();
                theThrottleCommand.InsertCommand.ExecuteNonQuery();
                theThrottleCommand.InsertCommand.Connection.Close();

                Thread.Sleep(TimeSpan.FromSeconds(iPauseSeconds));
                response = client.Execute(GetRequestAuthBasic());
            }
            // Only 429 is handled. Any other error status is returned to the caller, which then
            // parses the body.
            return response;
        }

        /// <summary>
        /// Stages the values of one segment. The natural-account segment reads GLNatural with
        /// account category and class, and any other segment reads the entity set named by
        /// segCommand. Pages go to the procedure with destSegNum as the step.
        /// </summary>
        public string LoadSegment(string strCompanyCode, string segCommand, int sourceSegNum, int destSegNum, DateTime last_run_date, int iRefresh, SqlConnection connection)
        {
            string theCommand = theODataServerName;
            // The match is on the source number. For example, with account_seg_id 1 the row whose
            // source_seg is 1 reads GLNatural even if gl_mapping sends it to another destination.
            if (sourceSegNum == account_seg_id)
            {
                theCommand += "GLNatural/?$filter=SegValTypeList eq 'NACT'&$select=GLNat,Description,GLAcctCategoryList,GLAcctClass";
            }
            else
            {
                theCommand = theCommand + segCommand + @"/?$filter=SegValTypeList eq 'NACT'&$select=GLValue,Description";
            }

            // Both are set before paging because the procedure reads them on every page of this
            // segment. Integrate resets @segSource to -1 after the segment loop.
            integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
            integrateCommand.Parameters["@segSource"].Value = sourceSegNum;
            ExecuteCommandLoop(theCommand, destSegNum, iThrottleLimit, connection);

            // ExecuteCommandLoop clears theReturnedJson before returning, so after a normal finish
            // this is an empty string.
            return theReturnedJson;
        }

        /// <summary>
        /// Pulls the yearly firm summaries (opening and twelve period debit/credit pairs) for one
        /// fiscal year under step 98. Any failure is written to events with user 0 and rethrown.
        /// </summary>
        public void GetBalances(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            int iLoops = 1;

            if (iRefresh == 0)
            {
                iLoops = 1;
            }
            string theCommand = "";
            try
            {
                for (int a = 1; a <= iLoops; a++)
                {
                    theCommand = theODataServerName + @"GLFirmSumm?$select=GLAcct,GLType,Currency,FiscalYear,OpeningDR,OpeningCR,Period01DR,Period01CR,Period02DR,Period02CR,Period03DR,Period03CR,Period04DR,Period04CR,Period05DR,Period05CR,Period06DR,Period06CR,Period07DR,Period07CR,Period08DR,Period08CR,Period09DR,Period09CR,Period10DR,Period10CR,Period11DR,Period11CR,Period12DR,Period12CR";
                    string theCountCommand = theCommand;
                    string theFilter = "";
                    // The year goes into the filter unquoted and is compared as a number. Year
                    // 2023 gives ...Period12CR&$filter=FiscalYear eq 2023, to which the loop adds
                    // &$top=5000&$skip=0 and so on.
                    theFilter += "$filter=FiscalYear eq " + year;

                    long iThrottleCount = 1;
                    for (int i = 0; i < iThrottleCount; i++)
                    {
                        theCommand = theCountCommand;
                        theCommand = theCommand + "&" + theFilter;
                        // All pages of the year go through ExecuteCommandLoop under
                        // IntegrateStepBalanceData.
                        ExecuteCommandLoop(theCommand, IntegrateStepBalanceData, iThrottleLimit, connection);
                    }
                }
            }
            catch (Exception theError)
            {
                string error = theError.Message;

                var theLogCommand = new SqlDataAdapter();
                string logcommand = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand logCommand = new SqlCommand(logcommand, connection);
                logCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                logCommand.Parameters.Add("@user_id", SqlDbType.Int);
                logCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                int theLog = 0;
                logCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                logCommand.Parameters["@user_id"].Value = theLog;
                logCommand.Parameters["@command_string"].Value = new SqlString(theCommand);
                logCommand.Parameters["@error_string"].Value = new SqlString(error);
                logCommand.Parameters["@feature"].Value = "Elite3E";
                theLogCommand.InsertCommand = logCommand;

                // The insert closes the shared connection before the rethrow, so any caller that
                // catches the exception must reopen the connection itself.
                theLogCommand.InsertCommand.Connection = connection;
                if (theLogCommand.InsertCommand.Connection.State != ConnectionState.Open)
                    theLogCommand.InsertCommand.Connection.Open();
                theLog += theLogCommand.InsertCommand.ExecuteNonQuery();
                theLogCommand.InsertCommand.Connection.Close();
                throw;
            }
        }

        /// <summary>
        /// Pulls GL detail lines under step 99. An incremental run filters by posted date since
        /// last_run, a refresh filters by TranDate across the calendar year, and an empty year adds
        /// no filter. Failures are logged to events with user 0 and rethrown.
        /// </summary>
        public void GetTransactions(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            int iLoops = 1;

            if (iRefresh == 0)
            {
                iLoops = 1;
            }
            string theCommand = "";
            try
            {
                for (int a = 1; a <= iLoops; a++)
                {
                    theCommand = theODataServerName + @"GLDetail?$select=GLDetailIndex,LineNum,TranDate,PostDate,GLAcct,Description,GLType,Currency,TranDR,TranCR,LineType";
                    string theCountCommand = theCommand;
                    string theFilter = "";
                    // iRefresh 0 wins over the year, so an incremental run ignores the year
                    // argument. Integrate always passes 1 here, so its calls take the year branch.
                    if (iRefresh == 0)
                    {
                        theFilter += "$filter=GLJrnDtl_PostedDate ge " + last_run.ToString("o") + "Z";
                    }
                    else if (year.Length > 0)
                    {
                        // Example: year 2023 gives $filter=TranDate ge 2023-01-01 and TranDate le
                        // 2023-12-31, with both ends inclusive.
                        theFilter += "$filter=TranDate ge " + year + "-01-01 and TranDate le " + year + "-12-31";
                    }

                    long iThrottleCount = 1;
                    for (int i = 0; i < iThrottleCount; i++)
                    {
                        theCommand = theCountCommand;
                        theCommand = theCommand + "&" + theFilter;
                        // All pages go through ExecuteCommandLoop under
                        // IntegrateStepTransactionData.
                        ExecuteCommandLoop(theCommand, IntegrateStepTransactionData, iThrottleLimit, connection);
                    }
                }
            }
            catch (Exception theError)
            {
                string error = theError.Message;

                var theLogCommand = new SqlDataAdapter();
                string logcommand = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand logCommand = new SqlCommand(logcommand, connection);
                logCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                logCommand.Parameters.Add("@user_id", SqlDbType.Int);
                logCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                int theLog = 0;
                logCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                logCommand.Parameters["@user_id"].Value = theLog;
                logCommand.Parameters["@command_string"].Value = new SqlString(theCommand);
                logCommand.Parameters["@error_string"].Value = new SqlString(error);
                logCommand.Parameters["@feature"].Value = "Elite3E";
                theLogCommand.InsertCommand = logCommand;

                // As in GetBalances, the connection is closed after logging and before the
                // exception is rethrown.
                theLogCommand.InsertCommand.Connection = connection;
                if (theLogCommand.InsertCommand.Connection.State != ConnectionState.Open)
                    theLogCommand.InsertCommand.Connection.Open();
                theLog += theLogCommand.InsertCommand.ExecuteNonQuery();
                theLogCommand.InsertCommand.Connection.Close();
                throw;
            }
        }


        public void GetUnpostedTransactions(string companyCode, DataTable dtSegDef, string year, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
        }
        /// <summary>
        /// Finds the budget version ID for a budget code and fiscal year by expanding each
        /// version's year rows and filtering on them. It returns an empty string when nothing
        /// matches or the request fails.
        /// </summary>
        public string GetBudgetID(string companyCode, string budgetName, string syear, SqlConnection connection)
        {
            string theBudgetID = "";
            string theCommand = "";
            try
            {
                theCommand = theODataServerName + @"GLBudgetVersion/?$select=GLBudgetVersionID,GLBudget,BudgetVersionName&$expand=GLBudgetYearRel";
                string theCountCommand = theCommand;
                string theFilter = "";
                // Example: budgetName B1 and syear 2024 give $filter=GLBudget eq 'B1' and
                // GLBudgetYearRel/FiscalYear eq 2024. With only the year, the filter begins at the
                // year clause.
                if (budgetName.Length > 0)
                {
                    theFilter += "$filter=GLBudget eq '" + budgetName + "'";
                }
                if (syear.Length > 0)
                {
                    if (theFilter.Length > 0)
                        theFilter += " and GLBudgetYearRel/FiscalYear eq " + syear;
                    else
                        theFilter += "$filter=GLBudgetYearRel/FiscalYear eq " + syear;
                }
                theCommand = theCountCommand + "&" + theFilter;

                var client = new RestClient(theCommand);
                JArray valueArray2 = JsonConvert.DeserializeObject<JArray>(((JObject)JsonConvert.DeserializeObject(ExecuteCommand(theCommand, connection).Content.ToString()))["value"].ToString());
                foreach (JToken child in valueArray2)
                {
                    JObject costInfo = (JObject)child;
                    var json_serializer_B = new JsonSerializer();
                    Elite3EBudgetCodes oneDef = JsonConvert.DeserializeObject<Elite3EBudgetCodes>(costInfo.ToString());
                    // Each match overwrites the ID, so when several versions match, the last one
                    // in response order is returned.
                    theBudgetID = oneDef.GLBudgetVersionID.ToString();
                }
            }
            catch (Exception theError)
            {
                // Unlike the other fetchers, this handler does not rethrow. The failure is logged
                // with user 0, and the method returns whatever ID was found before it failed,
                // usually an empty string.
                string error = theError.Message;

                var theLogCommand = new SqlDataAdapter();
                string logcommand = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand logCommand = new SqlCommand(logcommand, connection);
                logCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                logCommand.Parameters.Add("@user_id", SqlDbType.Int);
                logCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                int theLog = 0;
                logCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                logCommand.Parameters["@user_id"].Value = theLog;
                logCommand.Parameters["@command_string"].Value = new SqlString(theCommand);
                logCommand.Parameters["@error_string"].Value = new SqlString(error);
                logCommand.Parameters["@feature"].Value = "Elite3E";
                theLogCommand.InsertCommand = logCommand;

                theLogCommand.InsertCommand.Connection = connection;
                if (theLogCommand.InsertCommand.Connection.State != ConnectionState.Open)
                    theLogCommand.InsertCommand.Connection.Open();
                theLog += theLogCommand.InsertCommand.ExecuteNonQuery();
                theLogCommand.InsertCommand.Connection.Close();
            }
            return theBudgetID;
        }
        /// <summary>
        /// Looks up the budget version first, then pages its budget amounts, with the expanded
        /// line, under step 97. Each block logs its own failure to events; a failed amounts page
        /// is rethrown.
        /// </summary>
        public void GetBudgets(string companyCode, DataTable dtSegDef, DataTable dDimSets, string year, DateTime last_run, int iRefresh, string strBook, SqlConnection connection)
        {
            int iLoops = 1;

            if (iRefresh == 0)
            {
                iLoops = 1;
            }
            string theCommand = "";
            // The version ID is looked up first because the amounts query below filters on it. An
            // empty ID drops that filter, and the amounts of every version are fetched.
            string strBudgetVersionID = GetBudgetID(companyCode, strBook, year, connection);

            try
            {
                for (int a = 1; a <= iLoops; a++)
                {
                    theCommand = theODataServerName + @"GLBudgetLines/?$select=GLBudgetLineID,GLBudget,GLAccount,Currency";
                    string theCountCommand = theCommand;
                    string theFilter = "";
                    if (strBook.Length > 0)
                    {
                        theFilter += "&$filter=GLBudget eq '" + strBook + "'";
                    }

                    int i = 1;
                    long iThrottleCount = 1;
                    for (i = 0; i < iThrottleCount; i++)
                    {
                        theCommand = theCountCommand;
                        if (theFilter.Length > 0)
                            theCommand = theCommand + "&" + theFilter;
                    }
                }
            }
            catch (Exception theError)
            {
                string error = theError.Message;

                var theLogCommand = new SqlDataAdapter();
                string logcommand = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand logCommand = new SqlCommand(logcommand, connection);
                logCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                logCommand.Parameters.Add("@user_id", SqlDbType.Int);
                logCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                int theLog = 0;
                logCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                logCommand.Parameters["@user_id"].Value = theLog;
                logCommand.Parameters["@command_string"].Value = new SqlString(theCommand);
                logCommand.Parameters["@error_string"].Value = new SqlString(error);
                logCommand.Parameters["@feature"].Value = "Elite3E";
                theLogCommand.InsertCommand = logCommand;

                theLogCommand.InsertCommand.Connection = connection;
                if (theLogCommand.InsertCommand.Connection.State != ConnectionState.Open)
                    theLogCommand.InsertCommand.Connection.Open();
                theLog += theLogCommand.InsertCommand.ExecuteNonQuery();
                theLogCommand.InsertCommand.Connection.Close();
            }
            try
            {
                for (int a = 1; a <= iLoops; a++)
                {
                    // Amounts are read with their budget line expanded, so each page carries
                    // period values and line details together under IntegrateStepBudgetLoad.
                    theCommand = theODataServerName + @"GLBudgetAmounts/?$select=Period01,Period02,Period03,Period04,Period05,Period06,Period07,Period08,Period09,Period10,Period11,Period12&$expand=GLBudgetLine1";
                    string theCountCommand = theCommand;
                    string theFilter = "";
                    if (strBudgetVersionID.Length > 0)
                    {
                        theFilter += "$filter=GLBudgetVersion eq " + strBudgetVersionID;
                    }

                    int i = 1;
                    long iThrottleCount = 1;
                    for (i = 0; i < iThrottleCount; i++)
                    {
                        theCommand = theCountCommand;
                        theCommand = theCommand + "&" + theFilter;
                        ExecuteCommandLoop(theCommand, IntegrateStepBudgetLoad, iThrottleLimit, connection);
                    }
                }
            }
            catch (Exception theError)
            {
                string error = theError.Message;

                var theLogCommand = new SqlDataAdapter();
                string logcommand = "insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)";
                SqlCommand logCommand = new SqlCommand(logcommand, connection);
                logCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                logCommand.Parameters.Add("@user_id", SqlDbType.Int);
                logCommand.Parameters.Add("@command_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@error_string", SqlDbType.NVarChar, 2000);
                logCommand.Parameters.Add("@feature", SqlDbType.NVarChar, 50);
                int theLog = 0;
                logCommand.Parameters["@entity_id"].Value = iGarvizaEntity;
                logCommand.Parameters["@user_id"].Value = theLog;
                logCommand.Parameters["@command_string"].Value = new SqlString(theCommand);
                logCommand.Parameters["@error_string"].Value = new SqlString(error);
                logCommand.Parameters["@feature"].Value = "Elite3E";
                theLogCommand.InsertCommand = logCommand;

                theLogCommand.InsertCommand.Connection = connection;
                if (theLogCommand.InsertCommand.Connection.State != ConnectionState.Open)
                    theLogCommand.InsertCommand.Connection.Open();
                theLog += theLogCommand.InsertCommand.ExecuteNonQuery();
                theLogCommand.InsertCommand.Connection.Close();
                throw;
            }
        }
        /// <summary>
        /// Runs one full integration for an entity and link. It reads the link and settings,
        /// rebuilds the shared procedure command, stages and applies segments, account types,
        /// calendar, books and currencies, and fetches transactions, balances and budgets for each
        /// year in strYear before posting. It returns IntegrationOK, IntegrationError,
        /// IntegrationPostFailed or a nonzero value passed through from the transaction post.
        /// Configure must have run first.
        /// </summary>
        public int Integrate(DataRow theRow, int iUser, int iEntity, int iLink, string strYear, int iRefresh, SqlConnection connection)
        {
            int bResult = 0;
            // Copied into the fields that logging and staging queries in other methods read.
            iGarvizaEntity = iEntity;
            iGarvizaUser = iUser;

            // strYear is a comma list split without trimming. For example, "2022,2023" gives two
            // years, but a space after a comma stays part of the following year.
            string[] theYears = strYear.Split(',');
            // The row's default_item must hold an integer. It is sent as @company_item to the
            // procedure and to the transaction post.
            int iDefCompanyItem = int.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());

            var theSelect = new SqlDataAdapter();
            // The count lands in @return_val, which stays on theCommand and serves as the output
            // slot for the settings reads below.
            string thecommand = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand theCommand = new SqlCommand(thecommand, connection);
            theCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            theCommand.Parameters.Add("@return_val", SqlDbType.Int);
            theCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;

            theCommand.CommandText = thecommand;
            theCommand.CommandType = CommandType.Text;
            theCommand.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theCommand.ExecuteNonQuery();
            bResult = (int)theCommand.Parameters["@return_val"].Value;
            if (bResult == -1)
            {
                return IntegrationError;
            }
            // last_run_date starts from gl_last_run, else last_run, else one day before now. It is
            // shifted from server local time to UTC by the whole-hour difference, then moved back
            // two minutes. Example: on a server five hours behind UTC, a gl_last_run of 10:00
            // becomes 15:00 and then 14:58.
            thecommand = "select @gl_company_code=company_code,@integration_code=proc_integration_tag,@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate())))))) from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id "
                        + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            // Parameters accumulate on this one command, so @garviza_entity_id and @return_val
            // from the first query are still bound for every later statement reusing theCommand.
            theCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            theCommand.Parameters["@link_seq"].Value = iLink;
            theCommand.Parameters.Add("@gl_company_code", SqlDbType.NVarChar, 50);
            theCommand.Parameters["@gl_company_code"].Direction = ParameterDirection.Output;
            theCommand.Parameters.Add("@integration_code", SqlDbType.NVarChar, 10);
            theCommand.Parameters["@integration_code"].Direction = ParameterDirection.Output;
            theCommand.Parameters.Add("@last_run_date", SqlDbType.DateTime);
            theCommand.Parameters["@last_run_date"].Direction = ParameterDirection.Output;
            theCommand.CommandText = thecommand;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theCommand.ExecuteNonQuery();
            string d365Company = theCommand.Parameters["@gl_company_code"].Value.ToString();
            d365Company = d365Company.Trim();
            string sIntegrationID = theCommand.Parameters["@integration_code"].Value.ToString();
            // If no linked, installed row matched, this output comes back as DBNull and the cast
            // throws, ending the run before any remote call.
            DateTime last_run_date = (DateTime)theCommand.Parameters["@last_run_date"].Value;
            last_run_date.AddMinutes(-1);

            // last_run is stamped only after the previous values were read, so this run's window
            // still starts from the earlier time.
            thecommand = "update entity_gl_link set last_run = GETDATE()";
            thecommand += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            theCommand.CommandText = thecommand;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theCommand.ExecuteNonQuery();

            // On an incremental run gl_last_run is moved up to the newly stamped last_run, so the
            // next incremental run starts from this point.
            if (iRefresh == 0)
            {
                thecommand = "update entity_gl_link set gl_last_run = last_run";
                thecommand += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            }

            theCommand.CommandText = thecommand;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theCommand.ExecuteNonQuery();

            // Determine if segments should be loaded
            thecommand = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";
            theCommand.CommandText = thecommand;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theCommand.ExecuteNonQuery();

            string sLoadSegments = theCommand.Parameters["@return_val"].Value.ToString();
            if (sLoadSegments.Length == 0) sLoadSegments = "0";

            // Determine if GL segment field labels should be added or updated during integration
            thecommand = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";
            theCommand.CommandText = thecommand;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theCommand.ExecuteNonQuery();
            string sAddLabels = theCommand.Parameters["@return_val"].Value.ToString();
            if (sAddLabels.Length == 0) sAddLabels = "0";

            // determine natural account segment num for entity
            thecommand = "select @return_val= segment_id from segments where entity_id = @garviza_entity_id and natural_account= 1";
            theCommand.CommandText = thecommand;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theCommand.ExecuteNonQuery();
            string sAccountSeg = theCommand.Parameters["@return_val"].Value.ToString();
            if (sAccountSeg.Length == 0) sAccountSeg = "1";
            account_seg_id = int.Parse(sAccountSeg);

            // The command is rebuilt even if the integer GetSegmentDef already made one, so this
            // run's entity, user, link, integration code and refresh flag replace any earlier
            // values before the prepare step runs.
            thecommand = "p_rpt.gl_integration_Elite3EAPI";
            integrateCommand = new SqlCommand(thecommand, connection);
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
            integrateCommand.Parameters["@integration_code"].Value = sIntegrationID;
            integrateCommand.Parameters.Add("@refresh", SqlDbType.SmallInt);
            integrateCommand.Parameters["@refresh"].Value = iRefresh;
            integrateCommand.Parameters.Add("@json", SqlDbType.NVarChar, -1);
            integrateCommand.Parameters["@json"].Value = "";
            integrateCommand.Parameters.Add("@segSource", SqlDbType.SmallInt);

            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            // @seglabels is 1 for any label setting other than "0"; a setting of "2", for example,
            // also turns it on.
            if (sAddLabels.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
            // @year first carries the whole strYear list. The year loop later replaces it with
            // single years.
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iDefCompanyItem;
            integrateCommand.Parameters["@link"].Value = iLink;
            integrateCommand.Parameters["@segSource"].Value = -1;
            if (connection.State == ConnectionState.Closed) connection.Open();
            integrateCommand.ExecuteNonQuery();

            // add segmentmaps here
            bUseMapping = false;
            SqlCommand theMapData = new SqlCommand(thecommand, connection);
            // gl_mapping is matched on gl_link_id using the link sequence value and is ordered by
            // destination. Map column 0 is dest_segment and column 1 is source_segment, as the
            // segment loop reads them.
            theMapData.CommandText = thecommand
                        = "select  dest_segment,source_segment from gl_mapping where entity_id = @garviza_entity_id and gl_link_id = @link_seq order by dest_segment";
            SqlDataAdapter theDataAdaptermap = new SqlDataAdapter();
            theMapData.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theMapData.Parameters["@garviza_entity_id"].Value = iEntity;
            theMapData.Parameters.Add("@link_seq", SqlDbType.Int);
            theMapData.Parameters["@link_seq"].Value = iLink;
            theDataAdaptermap.SelectCommand = theMapData;
            DataSet dstMap = new DataSet();
            theDataAdaptermap.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                theDataAdaptermap.Fill(dstMap, "glmap");
            }
            catch (SqlException error)
            {
                string theError = error.Message;
            }
            catch (ArgumentException errordef)
            {
                string theError = errordef.Message;
            }
            catch (Exception errordef)
            {
                string theError = errordef.Message;
            }
            // A single mapping row turns on remapping for every segment. Segments with no matching
            // row keep their own number, because the inner loop finds no match for them.
            if (dstMap.Tables["glmap"].Rows.Count > 0)
                bUseMapping = true;

            // Segment definitions are fetched once and reused both for the local segment rebuild
            // and for the per-segment value loads.
            DataTable dtSegDef = GetSegmentDef(d365Company, connection);

            // The prepare step runs a second time with the same parameters, now after the
            // definitions have been fetched.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            if (connection.State == ConnectionState.Closed) connection.Open();
            integrateCommand.ExecuteNonQuery();

            #region load_options
            // Book filter rows (setting_type 0) are joined with commas, and a "*" row replaces the
            // whole list and stops the scan. Example: ACTUAL then BUD1 gives "ACTUAL,BUD1", while
            // ACTUAL then * gives "*".
            theCommand.CommandText = thecommand = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
            theSelect.SelectCommand = theCommand;
            DataSet dstOptionsBook = new DataSet();
            theSelect.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                theSelect.Fill(dstOptionsBook, IntegrationOptionsFilterBookField);
            }
            catch (SqlException error)
            {
                string theError = error.Message;
            }
            catch (ArgumentException errordef)
            {
                string theError = errordef.Message;
            }
            catch (Exception errordef)
            {
                string theError = errordef.Message;
            }

            DataTable dtTableBook = dstOptionsBook.Tables[IntegrationOptionsFilterBookField];
            string strBook = "";
            foreach (DataRow theRowSet in dtTableBook.Rows)
            {
                string oneOption = theRowSet["string_value"].ToString();
                if (oneOption.CompareTo("*") == 0)
                {
                    strBook = "*";
                    break;
                }
                else
                {
                    if (strBook.Length > 0)
                        strBook += ",";
                    strBook += oneOption;
                }
            }

            // Period filter rows (setting_type 2) are joined the same way, except that a "*" row
            // only stops the scan and leaves whatever was gathered before it.
            theCommand.CommandText = thecommand = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";
            theSelect.SelectCommand = theCommand;
            DataSet dstOptionsPeriods = new DataSet();
            theSelect.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                theSelect.Fill(dstOptionsPeriods, "periods_filter");
            }
            catch (SqlException error)
            {
                string theError = error.Message;
            }
            catch (ArgumentException errordef)
            {
                string theError = errordef.Message;
            }
            catch (Exception errordef)
            {
                string theError = errordef.Message;
            }
            DataTable dtTablePeriods = dstOptionsPeriods.Tables["periods_filter"];
            string strPeriodsToLoad = "";
            foreach (DataRow theRowSet in dtTablePeriods.Rows)
            {
                string oneOption = theRowSet["string_value"].ToString();
                if (oneOption.CompareTo("*") == 0)
                {
                    break;
                }
                else
                {
                    if (strPeriodsToLoad.Length > 0)
                        strPeriodsToLoad += ",";
                    strPeriodsToLoad += oneOption;
                }
            }
            #endregion
            // Only link 0 may rebuild the local segment table and apply account types. Any other
            // link only stages account types.
            if (iLink == 0)
            {
                // Segments are rebuilt only while the load setting read earlier is "0", and the
                // rebuild ends by replacing that setting's row.
                if (sLoadSegments.CompareTo("0") == 0)
                {
                    // Every segment except 0 is first switched off and cleared of its natural,
                    // variable-length and drill-label marks, so segments missing from the remote
                    // definition stay inactive.
                    theCommand.CommandText = thecommand = "update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id and segment_id<>0";
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    theCommand.ExecuteNonQuery();
                    thecommand = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=@natural where entity_id=@garviza_entity_id and segment_id=@seg";
                    SqlCommand theUpdCls = new SqlCommand(thecommand, connection);
                    theUpdCls.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
                    theUpdCls.Parameters.Add("@seg", SqlDbType.Int);
                    theUpdCls.Parameters.Add("@name", SqlDbType.NVarChar, 24);
                    theUpdCls.Parameters.Add("@len", SqlDbType.Int);
                    theUpdCls.Parameters.Add("@natural", SqlDbType.SmallInt);

                    int iNumSeg = 0;
                    int iNatural = 0;

                    foreach (DataRow row in dtSegDef.Rows)
                    {
                        int iSegNum = int.Parse(row["source_seg"].ToString());
                        int iDestSeg = int.Parse(row["seg_num"].ToString());
                        iNatural = 0;
                        // The remote segment numbered 1 is taken as the natural account.
                        // account_seg_id moves to its destination number, which the segment0 count
                        // and LoadSegment then use.
                        if (iSegNum == 1)
                        {
                            iNatural = 1;
                            account_seg_id = iDestSeg;
                        }
                        theUpdCls.CommandText = thecommand;
                        theUpdCls.Parameters["@garviza_entity_id"].Value = iEntity;
                        theUpdCls.Parameters["@seg"].Value = iDestSeg;
                        // @name is NVarChar(24), and @len comes from the Int32 info column.
                        theUpdCls.Parameters["@name"].Value = row["item"].ToString();
                        theUpdCls.Parameters["@len"].Value = (int)row["info"];
                        theUpdCls.Parameters["@natural"].Value = iNatural;
                        if (connection.State == ConnectionState.Closed) connection.Open();
                        theUpdCls.ExecuteNonQuery();
                        iNumSeg += 1;
                    }

                    // The setting's row is deleted and inserted again through the same command,
                    // which reuses its entity parameter.
                    theUpdCls.CommandText = thecommand = "delete settings where entity_id = @garviza_entity_id and setting = -9995";
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    theUpdCls.ExecuteNonQuery();
                    theUpdCls.CommandText = thecommand = "insert into settings values(@garviza_entity_id,-9995,1,1,'')";
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    theUpdCls.ExecuteNonQuery();
                }

                // The table name is built from account_seg_id: 3 gives segment03 and 12 gives
                // segment012. If that table has no rows for this entity, every account type with
                // type_id 0 or above is deleted before reloading.
                theCommand.CommandText = thecommand = "select @return_val= COUNT(*) from segment0" + account_seg_id.ToString() + " where entity_id = @garviza_entity_id";
                if (connection.State == ConnectionState.Closed) connection.Open();
                theCommand.ExecuteNonQuery();

                if ((int)theCommand.Parameters["@return_val"].Value == 0)
                {
                    theCommand.CommandText = thecommand
                        = "delete account_types where entity_id = @garviza_entity_id and type_id>= 0";
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    theCommand.ExecuteNonQuery();
                }

                // Account types are staged and then applied with IntegrateStepAccountTypes. On
                // other links they are only staged.
                GetAccountTypes(d365Company, connection);
                theReturnedJson = "";
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;
                if (connection.State == ConnectionState.Closed) connection.Open();
                integrateCommand.ExecuteNonQuery();
            }
            else
            {
                GetAccountTypes(d365Company, connection);
            }
            // load segment definitions
            string theSeglist = "";
            int iSourceSeg = -1;
            int iDestSegNum = -1;
            // Each remote segment's values are loaded into their destination number. With mapping
            // on, the first gl_mapping row whose source_segment plus one equals the remote number
            // supplies the destination. Example: the row (dest 4, source 1) sends remote segment 2
            // into segment 4.
            foreach (DataRow row in dtSegDef.Rows)
            {
                iDestSegNum = int.Parse(row["seg_num"].ToString());
                iSourceSeg = int.Parse(row["source_seg"].ToString());

                if (bUseMapping)
                {
                    foreach (DataRow map in dstMap.Tables["glmap"].Rows)
                    {
                        if (int.Parse(map[1].ToString()) + 1 == iSourceSeg)
                        {
                            iDestSegNum = int.Parse(map[0].ToString());
                            break;
                        }
                    }
                }
                theSeglist = row["Seglist"].ToString();
                LoadSegment(d365Company, theSeglist, iSourceSeg, iDestSegNum, last_run_date, iRefresh, connection);
            }

            // After the loop @segSource returns to -1 and the other parameters are restated,
            // because account_seg_id may have moved during the rebuild. The segments step then
            // applies all the staged values.
            integrateCommand.Parameters["@segSource"].Value = -1;
            thecommand = "p_rpt.gl_integration_Elite3EAPI";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSegments;
            if (sAddLabels.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = 0;
            else
                integrateCommand.Parameters["@seglabels"].Value = 1;
            integrateCommand.Parameters["@user_id"].Value = iUser;
            integrateCommand.Parameters["@nat_seg"].Value = account_seg_id;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iDefCompanyItem;
            integrateCommand.Parameters["@link"].Value = iLink;
            if (connection.State == ConnectionState.Closed) connection.Open();
            integrateCommand.ExecuteNonQuery();

            // The full account list and the calendar are staged one after the other. Only the
            // calendar is applied now; the account list is applied at the end, after posting.
            GetFullAccountList(d365Company, connection);
            GetCalendar(d365Company, connection);

            theReturnedJson = "";
            integrateCommand.Parameters["@json"].Value = "";
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCalendar;
            if (connection.State == ConnectionState.Closed) connection.Open();
            integrateCommand.ExecuteNonQuery();

            DataTable dtBooks = GetBooks(d365Company);

            // The insert lists no columns, so values go in table column order: entity, book code,
            // label, user.
            thecommand = "insert into p_rpt.gl_books_staging values (@garviza_entity_id,@name,@label,@user)";

            SqlCommand theBooks = new SqlCommand(thecommand, connection);
            theBooks.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theBooks.Parameters.Add("@name", SqlDbType.NVarChar, 24);
            theBooks.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            theBooks.Parameters.Add("@user", SqlDbType.Int);

            foreach (DataRow row in dtBooks.Rows)
            {
                theBooks.CommandText = thecommand;
                theBooks.Parameters["@garviza_entity_id"].Value = iEntity;
                theBooks.Parameters["@name"].Value = row["item"].ToString();
                theBooks.Parameters["@label"].Value = row["info"].ToString();
                theBooks.Parameters["@user"].Value = iUser;
                if (connection.State == ConnectionState.Closed) connection.Open();
                theBooks.ExecuteNonQuery();
            }

            theReturnedJson = "";
            // Books are applied only after every row has been inserted.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBooks;
            integrateCommand.Parameters["@json"].Value = "";
            if (connection.State == ConnectionState.Closed) connection.Open();
            integrateCommand.ExecuteNonQuery();

            // theCurr starts out with the books insert text and is given its own insert below,
            // before it first executes.
            DataTable dtCurrencies = GetCurrencies(d365Company, last_run_date, iRefresh);
            SqlCommand theCurr = new SqlCommand(thecommand, connection);
            theCurr.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theCurr.Parameters.Add("@user", SqlDbType.Int);
            theCurr.Parameters.Add("@code", SqlDbType.NVarChar, 10);
            theCurr.Parameters.Add("@label", SqlDbType.NVarChar, 80);
            theCurr.Parameters.Add("@symbol", SqlDbType.NVarChar, 2);
            theCurr.Parameters.Add("@currency_unit", SqlDbType.Int);
            theCurr.Parameters.Add("@defcur", SqlDbType.SmallInt);
            int iUnits = 2;

            theCurr.CommandText = thecommand = "insert into p_rpt.gl_currency_staging values(@garviza_entity_id,@code,@label,@symbol,@currency_unit,@defcur,@user)";
            foreach (DataRow row in dtCurrencies.Rows)
            {
                theCurr.Parameters["@user"].Value = iUser;
                theCurr.Parameters["@garviza_entity_id"].Value = iEntity;
                theCurr.Parameters["@code"].Value = row["code"].ToString();
                theCurr.Parameters["@label"].Value = row["displayName"].ToString();
                theCurr.Parameters["@symbol"].Value = row["symbol"].ToString();
                // An empty decimal-places value counts as 0, and any other value must parse as an
                // integer. The USD row gives 2.
                string thedef = row["amountDecimalPlaces"].ToString();
                if (thedef.Length == 0)
                    iUnits = 0;
                else
                    iUnits = int.Parse(thedef);
                theCurr.Parameters["@currency_unit"].Value = iUnits;
                // Only a base value whose text is exactly "1" marks the default currency.
                if (row["base"].ToString().CompareTo("1") == 0)
                    theCurr.Parameters["@defcur"].Value = 1;
                else
                    theCurr.Parameters["@defcur"].Value = 0;

                if (connection.State == ConnectionState.Closed) connection.Open();
                theCurr.ExecuteNonQuery();
            }

            // Currencies are applied, then the transaction-detail-fields step runs with nothing
            // new fetched between the two.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCurrency;
            if (connection.State == ConnectionState.Closed) connection.Open();
            integrateCommand.ExecuteNonQuery();

            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
            if (connection.State == ConnectionState.Closed) connection.Open();
            integrateCommand.ExecuteNonQuery();

            // Segment defaults are read first. The same adapter then switches its command text to
            // book codes and fills a second table.
            thecommand = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";
            SqlCommand theDef = new SqlCommand(thecommand, connection);
            theDef.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theDef.Parameters["@garviza_entity_id"].Value = iEntity;
            theSelect.SelectCommand = theDef;
            DataSet dstSegDef = new DataSet();
            theSelect.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                theSelect.Fill(dstSegDef, "seg_defaults");
                theSelect.SelectCommand.CommandText = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                theSelect.Fill(dstSegDef, "books");
            }
            catch (SqlException error)
            {
                string theError = error.Message;
            }
            catch (ArgumentException errordef)
            {
                string theError = errordef.Message;
            }
            catch (Exception errordef)
            {
                string theError = errordef.Message;
            }
            bool bCheckUnposted = false;
            // Transactions and balances are fetched only when all books are selected or the book
            // list contains the text ACTUAL anywhere, case-sensitively. For example, "BUD1,ACTUAL"
            // qualifies and "BUD1" does not.
            if (strBook.CompareTo("*") == 0 || strBook.Contains("ACTUAL"))
            {
                bCheckUnposted = true;
            }
            // "*" splits into a single "*" element, which the book loop turns into an empty budget
            // code so that GetBudgets drops its GLBudget filter.
            string[] xBooks = strBook.Split(',');
            // From here the run is treated as a refresh whatever iRefresh the caller passed.
            // @refresh becomes 1, every fetch in the year loop takes its full-year branch, and the
            // transaction post also receives 1.
            iRefresh = 1;
            integrateCommand.Parameters["@refresh"].Value = iRefresh;
            foreach (var year in theYears)
            {
                if (bCheckUnposted)
                {
                    // Within each year, transactions are fetched before balances, and each pages
                    // straight into the procedure.
                    GetUnpostedTransactions(d365Company, dtSegDef, year, last_run_date, iRefresh, false, connection);
                    GetTransactions(d365Company, dtSegDef, year, last_run_date, iRefresh, false, connection);
                    GetBalances(d365Company, dtSegDef, year, last_run_date, iRefresh, false, connection);

                    if (iRefresh == 0)
                        bCheckUnposted = false;
                }

                // @year is set to the single year before the budget calls, so budget pages and the
                // data step carry it.
                integrateCommand.Parameters["@year"].Value = year;
                foreach (var book in xBooks)
                {
                    string str_bk = book;
                    if (str_bk.CompareTo("*") == 0)
                        str_bk = "";
                    GetBudgets(d365Company, dtSegDef, null, year, last_run_date, iRefresh, str_bk, connection);
                }
                // The data step runs once per year, after that year's pages have been staged.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepData;
                if (connection.State == ConnectionState.Closed) connection.Open();
                integrateCommand.ExecuteNonQuery();
            }
            // RawPost runs after all years are staged. A return of 0 or -2 counts as success. -1,
            // any other value or an exception gives IntegrationPostFailed and ends the run here.
            bResult = IntegrationPostFailed;
            thecommand = "p_base.RawPost";
            SqlCommand thePost = new SqlCommand(thecommand, connection);
            try
            {
                thePost.CommandText = thecommand;
                thePost.CommandType = CommandType.StoredProcedure;
                thePost.CommandTimeout = 0;
                thePost.Parameters.Add("@entity_id", SqlDbType.Int);
                thePost.Parameters.Add("@user_id", SqlDbType.Int);
                thePost.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                thePost.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
                thePost.Parameters.Add("@clear_posted", SqlDbType.SmallInt);
                thePost.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);

                thePost.Parameters.Add("@return_val", SqlDbType.Int);
                thePost.Parameters["@return_val"].Value = 0;
                thePost.Parameters["@return_val"].Direction = ParameterDirection.Output;

                thePost.Parameters["@entity_id"].Value = iEntity;
                thePost.Parameters["@user_id"].Value = iUser;
                thePost.Parameters["@integration_id"].Value = sIntegrationID;
                // The batch name is int_ followed by the current culture's short date, so it
                // varies by day and by the server's locale.
                thePost.Parameters["@batch_name"].Value = "int_" + DateTime.Now.ToShortDateString();
                // @clear_posted is always sent as 1.
                thePost.Parameters["@clear_posted"].Value = 1;

                thePost.Parameters["@reverse_sign"].Value = 0; // no reversals for Elite3E yet
                if (connection.State == ConnectionState.Closed) connection.Open();
                thePost.ExecuteNonQuery();
                bResult = (int)thePost.Parameters["@return_val"].Value;
                if (bResult == 0) bResult = 0;
                else if (bResult == -1) bResult = IntegrationPostFailed;
                else if (bResult == -2) bResult = 0;
                else bResult = IntegrationPostFailed;
                thePost.Connection.Close();
            }
            catch (SqlException error)
            {
                string theError = error.Message;
            }
            catch (ArgumentException errordef)
            {
                string theError = errordef.Message;
            }
            catch (Exception errordef)
            {
                string theError = errordef.Message;
            }
            finally
            {
                // The finally block closes the connection on success and failure alike. The
                // transaction post below reopens it.
                connection.Close();
            }

            // Stopping here also skips the transaction post and the full-account step.
            if (bResult != IntegrationOK) return bResult;

            // The transaction post's outcome decides the return value. Here only -1 and an
            // exception are mapped to a failure and -2 to success, while other nonzero values
            // are returned as they are.
            thecommand = "p_base.GLTransactionPost";
            bResult = IntegrationPostFailed;
            SqlCommand theTran = new SqlCommand(thecommand, connection);
            try
            {
                theTran.CommandText = thecommand;
                theTran.CommandType = CommandType.StoredProcedure;
                theTran.CommandTimeout = 0;
                theTran.Parameters.Add("@entity_id", SqlDbType.Int);
                theTran.Parameters.Add("@user_id", SqlDbType.Int);
                theTran.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                theTran.Parameters.Add("@company_item", SqlDbType.Int);
                // @company_item and @refresh are sent as well; @refresh is 1 after the override
                // before the year loop.
                theTran.Parameters["@company_item"].Value = iDefCompanyItem;
                theTran.Parameters.Add("@refresh", SqlDbType.Int);
                theTran.Parameters["@refresh"].Value = iRefresh;
                theTran.Parameters.Add("@return_val", SqlDbType.Int);
                theTran.Parameters["@return_val"].Value = 0;
                theTran.Parameters["@return_val"].Direction = ParameterDirection.Output;

                theTran.Parameters["@entity_id"].Value = iEntity;
                theTran.Parameters["@user_id"].Value = iUser;
                theTran.Parameters["@integration_id"].Value = sIntegrationID;

                if (connection.State == ConnectionState.Closed) connection.Open();
                theTran.ExecuteNonQuery();
                bResult = (int)theTran.Parameters["@return_val"].Value;
                if (bResult == 0) bResult = 0;
                if (bResult == -1) bResult = IntegrationPostFailed;
                if (bResult == -2) bResult = 0;
                theTran.Connection.Close();
            }
            catch (SqlException error)
            {
                string theError = error.Message;
            }
            catch (ArgumentException errordef)
            {
                string theError = errordef.Message;
            }
            catch (Exception errordef)
            {
                string theError = errordef.Message;
            }
            finally
            {
                connection.Close();
            }

            theReturnedJson = "";
            integrateCommand.Parameters["@json"].Value = "";
            // The full account list staged earlier is applied last, after both posts and whatever
            // the transaction post returned. This step reopens the connection that the finally
            // block closed.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepFullAccount;
            if (connection.State == ConnectionState.Closed) connection.Open();
            integrateCommand.ExecuteNonQuery();
            return bResult;
        }
        /// <summary>
        /// Loads the remote server addresses and credentials for an entity and link into the
        /// instance fields and returns true. Every REST method in the class depends on these
        /// fields.
        /// </summary>
        public bool Configure(int iEntity, int iLink, int iLookupType, SqlConnection connection)
        {
            var theSelect = new SqlDataAdapter();
            string thecommand = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand theCommand = new SqlCommand(thecommand, connection);
            theCommand.Parameters.Add("@garviza_entity_id", SqlDbType.Int);
            theCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            theCommand.Parameters.Add("@return_val", SqlDbType.Int);
            theCommand.Parameters["@return_val"].Direction = ParameterDirection.Output;

            theCommand.CommandText = thecommand;
            theCommand.CommandType = CommandType.Text;
            theCommand.CommandTimeout = 0;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theCommand.ExecuteNonQuery();
            if ((int)theCommand.Parameters["@return_val"].Value == -1)
            {
                return false;
            }

            // Lookup type 2 reads the link row directly by gl_link_id, using iLink as the id. Any
            // other type finds the row through the entity's link sequence, which also requires the
            // entity to be GL-linked.
            if (iLookupType != 2)
                thecommand = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret,@gl_sub_id1=gl_sub_id1 from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id"
                            + " where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            else
                thecommand = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret,@gl_sub_id1=gl_sub_id1 from gl_link g where g.integration_installed = 1 and g.gl_link_id= @link_seq";

            theCommand.Parameters.Add("@link_seq", SqlDbType.Int);
            theCommand.Parameters["@link_seq"].Value = iLink;

            theCommand.Parameters.Add("@gl_odata_server", SqlDbType.NVarChar, 250);
            theCommand.Parameters["@gl_odata_server"].Direction = ParameterDirection.Output;
            theCommand.Parameters.Add("@gl_api_server", SqlDbType.NVarChar, 250);
            theCommand.Parameters["@gl_api_server"].Direction = ParameterDirection.Output;
            theCommand.Parameters.Add("@gl_uid", SqlDbType.NVarChar, -1);
            theCommand.Parameters["@gl_uid"].Direction = ParameterDirection.Output;
            theCommand.Parameters.Add("@gl_key", SqlDbType.NVarChar, -1);
            theCommand.Parameters["@gl_key"].Direction = ParameterDirection.Output;
            theCommand.Parameters.Add("@gl_api_client_id", SqlDbType.NVarChar, -1);
            theCommand.Parameters["@gl_api_client_id"].Direction = ParameterDirection.Output;
            theCommand.Parameters.Add("@gl_api_client_secret", SqlDbType.NVarChar, -1);
            theCommand.Parameters["@gl_api_client_secret"].Direction = ParameterDirection.Output;
            theCommand.Parameters.Add("@gl_sub_id1", SqlDbType.NVarChar, -1);
            theCommand.Parameters["@gl_sub_id1"].Direction = ParameterDirection.Output;

            theCommand.CommandText = thecommand;
            if (connection.State == ConnectionState.Closed) connection.Open();
            theCommand.ExecuteNonQuery();
            string serverName = theCommand.Parameters["@gl_odata_server"].Value.ToString();
            // One trailing backslash is removed, then a slash is added if missing: srv\ becomes
            // srv/, srv becomes srv/, and srv/ stays as it is. An empty value makes Substring
            // throw.
            if (serverName.Substring(serverName.Length - 1, 1).CompareTo(@"\") == 0) serverName = serverName.Substring(0, serverName.Length - 1);
            if (serverName.Substring(serverName.Length - 1, 1).CompareTo("/") != 0) serverName = serverName + "/";

            // The API address loses only a trailing backslash, because GetRequestAuthClient posts
            // to it exactly as stored.
            string apiName = theCommand.Parameters["@gl_api_server"].Value.ToString();
            if (apiName.Substring(apiName.Length - 1, 1).CompareTo(@"\") == 0) apiName = apiName.Substring(0, apiName.Length - 1);

            string userName = theCommand.Parameters["@gl_uid"].Value.ToString();
            string accessKey = theCommand.Parameters["@gl_key"].Value.ToString();
            string clientID = theCommand.Parameters["@gl_api_client_id"].Value.ToString();
            string clientSecret = theCommand.Parameters["@gl_api_client_secret"].Value.ToString();
            string subKey = theCommand.Parameters["@gl_sub_id1"].Value.ToString();
            // The user name, access key, client secret and subscription key each pass through
            // NativeMethods.UnMask into a builder whose capacity, iThrottleLimit, is also passed
            // as the limit. The client ID is stored as read.
            StringBuilder theUserName = new StringBuilder("", iThrottleLimit);
            NativeMethods.UnMask(userName, theUserName, iThrottleLimit);
            StringBuilder theAccessKey = new StringBuilder("", iThrottleLimit);
            NativeMethods.UnMask(accessKey, theAccessKey, iThrottleLimit);
            StringBuilder theClientSecret = new StringBuilder("", iThrottleLimit);
            NativeMethods.UnMask(clientSecret, theClientSecret, iThrottleLimit);
            StringBuilder theSubKey = new StringBuilder("", iThrottleLimit);
            NativeMethods.UnMask(subKey, theSubKey, iThrottleLimit);

            // The fields are assigned only after every value has been read, so a failure partway
            // through leaves the previous configuration in place.
            this.theSubscriptionKey = theSubKey.ToString();
            this.theClientID = clientID;
            this.theClientSecret = theClientSecret.ToString();
            this.theODataServerName = serverName;
            this.theAPIServerName = apiName;
            this.theUserName = theUserName.ToString();
            this.theAccessKey = theAccessKey.ToString();
            return true;
        }
        /// <summary>
        /// Unwraps a single-entity response. When the text contains /$entity", the part from the
        /// first following property onward is kept as a bare object; text without that marker is
        /// returned unchanged.
        /// </summary>
        public string PrepareResult(string theString)
        {
            string theResult = theString.Replace("/$entity\",", "/$entity\", val{");
            if (theResult.CompareTo(theString) == 0)
            {
                theResult = theString;
            }
            else
            {
                int xpos = theResult.IndexOf(", val{");
                if (xpos >= 0)
                {
                    // Example: {"@odata.context":"u/$entity","Code":"A"} first becomes
                    // ...$entity", val{"Code":"A"}. Taking the substring from the index of ",
                    // val{" plus 5, which is the inserted brace, gives {"Code":"A"}.
                    theResult = theResult.Substring(xpos + 5);
                }
                theResult = theResult.Replace("}}", "}");
            }
            return theResult;
        }
        /// <summary>
        /// Fetches a fresh bearer token with a client-credentials POST and returns a GET request
        /// that carries it. Every REST call in the class comes through here, so each data request
        /// costs one extra token request.
        /// </summary>
        private RestRequest GetRequestAuthClient()
        {
            // SecurityProtocol is process-wide, so this also sets the TLS versions for every other
            // connection the process opens.
            System.Net.ServicePointManager.SecurityProtocol =
                System.Net.SecurityProtocolType.Tls |
                System.Net.SecurityProtocolType.Tls11 |
                System.Net.SecurityProtocolType.Tls12;
            var oauthClient = new RestClient(theAPIServerName);
            var tokenRequest = new RestRequest(Method.POST);
            tokenRequest.AddHeader("cache-control", "no-cache");
            tokenRequest.AddHeader("content-type", "application/x-www-form-urlencoded");
            // The form body carries theUserName as scope together with the client ID and secret,
            // joined as they are.
            tokenRequest.AddParameter("application/x-www-form-urlencoded", @"grant_type=client_credentials&scope=" + theUserName + "&client_id=" + theClientID + "&client_secret=" + theClientSecret, ParameterType.RequestBody);
            var tokenResponse = oauthClient.Execute(tokenRequest);
            // The reply must be JSON containing access_token; a non-JSON reply makes JObject.Parse
            // throw.
            dynamic tokenJsonResults = JObject.Parse(tokenResponse.Content);
            string accessToken = tokenJsonResults.access_token;

            var client = new RestRequest(Method.GET);
            client.AddHeader("authorization", "Bearer " + accessToken);
            client.AddHeader("cache-control", "no-cache");
            // The instance header carries theAccessKey on every data request.
            client.AddHeader("X-3E-InstanceId", theAccessKey);
            if (theSubscriptionKey != "")
            {
                client.AddHeader("x-subscription-key", theSubscriptionKey);
            }
            return client;
        }
        /// <summary>
        /// This is the entry point the data methods call, and it returns the client-credentials
        /// request unchanged.
        /// </summary>
        private RestRequest GetRequestAuthBasic()
        {
            return GetRequestAuthClient();
        }
    }
}
